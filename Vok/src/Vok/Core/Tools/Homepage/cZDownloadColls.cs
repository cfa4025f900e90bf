/*
 * Holds the download collections in the list mColls, and Count reports the size of that list.
 * cPossSizes_DEV.AddCollections walks this list to compare each collection with its recorded size
 * history.
 */
using System.Collections.Generic;
using Vok.Core.Online;
using Vok.Core.Upgrade;

namespace Vok.Core.Tools.Homepage
{
    internal class cZDownloadColls
    {

        public cZDownloadColls()
        {
        }

        internal int Count
        {
            get
            {
                return this.mColls.Count;
            }
        }

        internal void CreateDataPacks(string vsCreateDiry, string vsDestDiry, bool vbSetDateOfNewestFile, int viCurVersion, gM.ShowStatusSimple vdelShowFile)
        {
        }

        internal void ToWebDir(gM.nVersion veVersion, cWebDir vWebDir, cUI vUI)
        {
        }

        internal List<cZDownloadColl> mColls = new List<cZDownloadColl>();

        private static string msPACKAGE_CAPT = cUI.NoRes("Paket");

        private const int miLANG_PACK_FILE_COUNT_MIN = 3;

        private const string msPACKAGE_SEP = "_";
    }

}
