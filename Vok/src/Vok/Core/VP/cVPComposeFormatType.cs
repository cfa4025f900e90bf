using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.VP
{
    /// <summary>
    /// class to hold the settings for a type, used in cVPComposeFormat.
    /// </summary>
    internal class cVPComposeFormatType
    {
        //the below elements may always occur within a lin, the order in mTypes does not change this
        internal enum nElem
        {
            Wrd,
            Phr,
            AddGiv,
            AddRig,
            AddWro,
            AddInf,
            AddPuz,
            MedAud,
            MedPic,
            MedVid,
            MedTxt,
            MedPhoHapi,
            MedPhoIpa,
        }
        internal nElem meElem = nElem.Wrd;

        internal bool mbEnforce = false;
        internal bool mbStyAdd = false;
        internal cVBits mPre = new cVBits();          // preceding text
        internal bool mbPreAppendExistingSep = false;
        internal cVBits mMid = new cVBits();          // the separator
        internal bool mbMidAppendExistingSep = false;
        internal cVBits mPost = new cVBits();         // the ending text
        internal int miFrom;
        internal int miTo;
        internal bool mbUseMatrix = false;
        /// <summary>
        /// Only one of these is in effect: the range miFrom..miTo when mbUseMatrix is false, and
        /// msMx otherwise.
        /// </summary>
        internal string msMx = "";                       //a string consisting 0 (display item), 1 (don't display item), 2 (display item if no corr item is already displayed). Occurs only for type AddInf (entry Av)

        //must always be the first item type in a lin
        internal bool mbAtBeginning = false;

        /// <summary>
        /// Loop state is not copied by CopyFrom; it is set per layout pass by SetLoopMinMax.
        /// </summary>
        internal int miILoop = 0;
        internal int miLoopMin = 0;
        internal int miLoopMax = 0;

        internal cVPComposeFormatType(nElem veElem, bool vbEnforce, bool vbStyAdd, string vsPre, bool vbPreAppendExistingSep, string vsMid, bool vbMidAppendExistingSep, string vsPost, int viFrom, int viTo, bool vbAtBeginning = false)
        {
            this.meElem = veElem;
            this.mbEnforce = vbEnforce;
            this.mbStyAdd = vbStyAdd;
            this.mPre = cVPComposeFormat.VBitsOfTaggedText(vsPre);
            this.mbPreAppendExistingSep = vbPreAppendExistingSep;
            this.mMid = cVPComposeFormat.VBitsOfTaggedText(vsMid);
            this.mbMidAppendExistingSep = vbMidAppendExistingSep;
            this.mPost = cVPComposeFormat.VBitsOfTaggedText(vsPost);
            this.miFrom = viFrom;
            this.miTo = viTo;
            this.mbUseMatrix = false;
            this.msMx = "";
            this.mbAtBeginning = vbAtBeginning;
        }
        //uses a visibility matrix instead of a from-to range
        internal cVPComposeFormatType(nElem veElem, bool vbEnforce, bool vbStyAdd, string vsPrePlainText, bool vbPreAppendExistingSep, string vsMidPlainText, bool vbMidAppendExistingSep, string vsPostPlainText, string vsMx)
        {
            this.meElem = veElem;
            this.mbEnforce = vbEnforce;
            this.mbStyAdd = vbStyAdd;
            this.mPre = cVPComposeFormat.VBitsOfTaggedText(vsPrePlainText);
            this.mbPreAppendExistingSep = vbPreAppendExistingSep;
            this.mMid = cVPComposeFormat.VBitsOfTaggedText(vsMidPlainText);
            this.mbMidAppendExistingSep = vbMidAppendExistingSep;
            this.mPost = cVPComposeFormat.VBitsOfTaggedText(vsPostPlainText);
            // -1 marks the range as unused; SetLoopMinMax then runs from 1 to viLoopMax.
            this.miFrom = -1;
            this.miTo = -1;
            this.msMx = vsMx;
            this.mbUseMatrix = true;
            this.mbAtBeginning = false;
        }

        /// <summary>
        /// The bit lists are copied, not shared, so changing a copy does not alter the source
        /// template.
        /// </summary>
        internal cVPComposeFormatType(cVPComposeFormatType vSource)
        {
            CopyFrom(vSource);
        }

        internal void CopyFrom(cVPComposeFormatType vSource)
        {
            this.meElem = vSource.meElem;
            this.mbEnforce = vSource.mbEnforce;
            this.mbStyAdd = vSource.mbStyAdd;
            this.mPre = new cVBits(vSource.mPre);
            this.mbPreAppendExistingSep = vSource.mbPreAppendExistingSep;
            this.mMid = new cVBits(vSource.mMid);
            this.mbMidAppendExistingSep = vSource.mbMidAppendExistingSep;
            this.mPost = new cVBits(vSource.mPost);
            this.miFrom = vSource.miFrom;
            this.miTo = vSource.miTo;
            this.msMx = vSource.msMx;
            this.mbUseMatrix = vSource.mbUseMatrix;
            this.mbAtBeginning = vSource.mbAtBeginning;
        }

        internal void SetLoopMinMax(int viLoopMax)
        {
            if (this.mbUseMatrix)
            {
                this.miLoopMin = 1;
                this.miLoopMax = viLoopMax;
            }
            else
            {
                this.miLoopMin = this.miFrom;
                // The upper loop bound is miTo clamped to the range miFrom..viLoopMax. For
                // example, miFrom 1, miTo 1000000 and viLoopMax 4 give the loop 1..4.
                this.miLoopMax = gV.MinMaxInt(this.miTo, this.miFrom, viLoopMax);
            }
        }

        /// <summary>
        /// viILin is 1-based. The matrix character at viILin-1 is converted to its digit, and 0, 1
        /// and 2 map onto the visibility values. An index beyond msMx throws.
        /// </summary>
        internal cVP.nComposeVisibility LinVisibility(int viILin)
        {
            if (this.mbUseMatrix == true)
            {
                return (cVP.nComposeVisibility)gV.DataInt(this.msMx[viILin - 1]);
                //these attributes refer totilin, but get copied to dlScrLayout given for the right lins
            }
            else
            {
                return cVP.nComposeVisibility.Visible;
            }
        }
    }
}
