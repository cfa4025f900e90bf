#region Using


using Vok.Core.Med;
using Vok.Core.VF;

#endregion Using

namespace Vok.Core.VEntry
{
    /// <summary>
    /// A media entry for media types (audio, picture, video, text, phonetics), linked to one lin, gap, or addelem.
    /// </summary>
    public class cVMedElem
    {
        /// <summary>
        /// Non-null from construction until Dispose; ParentMeds and IndexInType dereference it, so
        /// both throw after Dispose.
        /// </summary>
        private cVMedType mParentMedType;
        /// <summary>
        /// Auto texts are generated rather than entered, and cVMedType.ToStringV never writes them
        /// out.
        /// </summary>
        internal bool mbIsAutoText;

        internal cVMedType ParentMedType
        {
            get { return mParentMedType; }
        }

        internal cVMeds ParentMeds
        {
            get { return mParentMedType.ParentMeds; }
        }

        internal string msText = "";

        #region Constructors

        private cVMedElem()
        {
            // do not allow default constructor (by having it be private)
        }

        internal cVMedElem(cVMedType vParentMedType, string vsText, bool vbIsAutoText)
        {
            mParentMedType = vParentMedType;
            msText = vsText;
            mbIsAutoText = vbIsAutoText;
        }

        /// <summary>
        /// The new element belongs to vParentMedType, not to the model's parent, so a copy can move
        /// into another media type.
        /// </summary>
        internal cVMedElem(cVMedType vParentMedType, cVMedElem vModel)
        {
            // copy constructor
            mParentMedType = vParentMedType;
            msText = vModel.msText;
            mbIsAutoText = vModel.mbIsAutoText;
        }

        #endregion Constructors

        /// <summary>
        /// Clears only the parent link; the text stays readable, but ParentMeds and IndexInType
        /// throw afterwards.
        /// </summary>
        internal virtual void Dispose()
        {
            mParentMedType = null;
        }

        /// <summary>
        /// Gets/sets text for the element.
        /// - Audio type, for linked audio clip: Name of corresponding audio clip in Vid file.
        /// - Picture type, for linked picture: Name of corresponding image file.
        /// - Video type, for linked video: File path with filename of video file (relative to Vid folder).
        /// - Text type: The text itself.
        /// </summary>
        public string Text
        {
            get { return msText; }
            set { msText = value; }
        }

        // Producing V+ strings

        internal string ToStringV()
        {
            return cVData.InsertTagBr(msText);
        }

        internal int IndexInType
        {
            // Returns -1 if the element has been removed from its media type.
            get { return mParentMedType.IndexOfElem(this); }
        }
    }
}
