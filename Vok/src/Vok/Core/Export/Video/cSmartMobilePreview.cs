/*
 * Collects the items of a preview run, with a limit of miNEntry entries. Items are appended with
 * Add, and StopCreation turns true once miIEntry reaches the limit. miIEntry is only reset here,
 * so the code that advances it decides when creation stops, and a limit of 0 or less stops it at
 * once.
 */
#region ========== Using ========================================================

using System.Collections.Generic;

#endregion

namespace Vok.Core.Export.Video {
    internal class cSmartMobilePreview {

      // ---------- Fields ---------------------------------------------------------------

        internal int miNEntry,
                     miIEntry;
        internal List<cSmartMobilePreviewItem> mItems = new List<cSmartMobilePreviewItem>();

      // ---------- Constructor ----------------------------------------------------------

        internal cSmartMobilePreview (int viNEntry) {
            miNEntry = viNEntry;
            miIEntry = 0;
            mItems.Clear();
        }


      // ---------- Methods --------------------------------------------------------------

        internal void Add (cSmartMobilePreviewItem vNewItem) {
            mItems.Add(vNewItem);
        }

        internal int ItemCount {
            get {
                return mItems.Count;
            }
        }

        internal bool StopCreation {
            get {
                return miIEntry >= miNEntry;
            }
        }
    }
}
