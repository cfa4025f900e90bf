/*
 * Records one preview picture: the entry id, the picture definition, its folder and file name, and
 * the vertical paint offset at which its content was drawn.
 */
namespace Vok.Core.Export.Video {
    public class cSmartMobilePreviewItem {

      // ---------- Fields ---------------------------------------------------------------

        internal int            miVocID,
                                miPaintOffsetY_px;
        internal cSmartMobile.cPic   mPic;
        public   string         msFolderFile;


      // ---------- Constructor ----------------------------------------------------------

        internal cSmartMobilePreviewItem (int viVocID, cSmartMobile.cPic vPic, int viLang, string vsFolderFile, bool vbFurtherOffsetRequired, int viPaintOffsetY_px) {
            this.miVocID = viVocID;
            this.mPic = vPic;
            this.msFolderFile = vsFolderFile;
            this.miPaintOffsetY_px = viPaintOffsetY_px;
        }
    }
}
