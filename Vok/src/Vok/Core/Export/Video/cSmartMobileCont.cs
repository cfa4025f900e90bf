/*
 * Pairs a content block, a direction and a four-pictures flag with a display caption for selection
 * lists. ToString gives the caption, and Matches finds the entry equal to a stored setting.
 */
#region ========== Using ========================================================


#endregion

namespace Vok.Core.Export.Video {
    public class cSmartMobileCont {

      // ---------- Fields ---------------------------------------------------------------

        internal string                 msCaption;
        public   gM.nContBlock          meCont;
        public   gM.nDirecSel           meDirec;
        public   bool                   mbFourPics;


      // ---------- Constructor ----------------------------------------------------------

        public cSmartMobileCont (gM.nContBlock veCont, gM.nDirecSel veDirec, string vsCaption, bool vbFourPics = false) {
            this.msCaption = vsCaption;
            this.meCont = veCont;
            this.meDirec = veDirec;
            this.mbFourPics = vbFourPics;
        }


      // ---------- Methods --------------------------------------------------------------

        public override string ToString() {
            return msCaption;
        }

        /// <summary>
        /// All three values must agree, so entries that differ only in mbFourPics stay distinct;
        /// unlike the constructor, vbFourPics has no default here.
        /// </summary>
        public bool Matches (gM.nContBlock veContBlock, gM.nDirecSel veDirec, bool vbFourPics) {
            return meCont == veContBlock && meDirec == veDirec && mbFourPics == vbFourPics;
        }
    }
}
