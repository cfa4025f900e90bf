using Vok.Core;

namespace Vok.GUI.Win.Med
{
    /// <summary>
    /// One entry of a media type combo box: the media type and the name the box shows.
    /// </summary>
    internal class cMedTypeItem
    {
        private readonly gM.nMT meMedType;
        private readonly string msName;

        internal cMedTypeItem(gM.nMT veMedType, string vsName)
        {
            meMedType = veMedType;
            msName = vsName;
        }

        internal gM.nMT MedType { get { return meMedType; } }

        public override string ToString()
        {
            return msName;
        }
    }
}
