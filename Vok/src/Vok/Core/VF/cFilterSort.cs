/*
 * Holds one item's view settings: a filter flag, a bookmark flag and a sort number. They are
 * written to and read from storage in a fixed binary order. String captions turn each flag into
 * "X" or " " for display, and their setters parse user input back. Static helpers clear or count
 * the filter flags across a cVocIDItems collection. CopyFrom and ImportFromResult fill the fields
 * from another instance or an older result object, optionally along with the inherited mlLastHash.
 */
using System;

namespace Vok.Core.VF
{
    public class cFilterSort : cVocIDItem
    {
        // ****************************************************************************************
        // this class keeps the parameters of the Vok view
        // it is stored  in the DB per chapter / exercise
        // and hence keeps the current view after application restart
        // ****************************************************************************************

        const string msBOOKMARK_ON = "X";
        const string msBOOKMARK_OFF = " ";
        const string msFILTER_ON = "X";
        const string msFILTER_OFF = " ";

        /// <summary>
        /// Both flags are stored as bytes. Only the value 1 reads as true, so any other loaded byte
        /// counts as off.
        /// </summary>
        byte myFilter;
        byte myBook;
        int miSort; // sorting per criterion by moving; internally used for sorting and presentation to the user     

        internal static bool FilterDefault { get { return false; } }
        /// <summary>
        /// FilterDefault is false, so this always yields the off caption " ".
        /// </summary>
        internal static string FilterDefaultCaption { get { if (!FilterDefault) return msFILTER_OFF; else return msFILTER_ON; } }

        internal static bool BookmarkDefault { get { return false; } }
        internal static string BookmarkDefaultCaption { get { if (!BookmarkDefault) return msBOOKMARK_OFF; else return msBOOKMARK_ON; } }
        
        internal static int SortDefault { get { return 0; } }
        internal static string SortDefaultCaption { get { return gV.CultStr(SortDefault); } }

        public cFilterSort() : base() { Clear(); }

        internal void Clear()
        {
            myFilter = 0;
            myBook = 0;
            miSort = 0;
        }

        /// <summary>
        /// The hash is copied only on request, so a copy can keep its own hash.
        /// </summary>
        internal void CopyFrom(cFilterSort vSource, bool vbCopyHash)
        {
            myFilter = vSource.myFilter;
            myBook = vSource.myBook;
            miSort = vSource.miSort;
            if (vbCopyHash) mlLastHash = vSource.mlLastHash;
        }

        /// <summary>
        /// Writing true stores 1 and false stores 0, so values from the setter round-trip exactly
        /// through Save and Load.
        /// </summary>
        internal bool Filter {get{return myFilter == 1;} set{myFilter = (value ? (byte)1 : (byte)0);}}
        internal string FilterCaption
        {
            get { if (!Filter) { return msFILTER_OFF; } else { return msFILTER_ON; } }
            set
            {
                // Input is trimmed and uppercased first, so "x " matches "X". The off caption " "
                // trims to "", so text read from FilterCaption parses back. Unmatched input leaves
                // Filter unchanged.
                value = value.Trim().ToUpper();
                if (value == "X".Trim().ToUpper() || value == "X" || value == "+" || value == "Y" || value == "J") { Filter = true; return; }
                if (value == " ".Trim().ToUpper() || String.IsNullOrEmpty(value) || value == "-" || value == "N") { Filter = false; return; }
                // default if not accepted:
                // no warning here, since a specific message SHOULD have been sent from UI side @ 1st place, if inputvalue not accepted
            }
        }

        public bool Bookmark { get { return myBook == 1; } set { myBook = (value ? (byte)1 : (byte)0); } }
        internal string BookmarkCaption
        {
            get { if (!Bookmark) { return msBOOKMARK_OFF; } else { return msBOOKMARK_ON; } }
            set
            {
                value = value.Trim().ToUpper();
                // Unlike FilterCaption, this setter also accepts "1" for on and "0" for off.
                if (value == "X".Trim().ToUpper() || value == "X" || value == "1" || value == "+" || value == "Y" || value == "J") { Bookmark = true; return; }
                if (value == " ".Trim().ToUpper() || String.IsNullOrEmpty(value) || value == "0" || value == "-" || value == "N") { Bookmark = false; return; }
                // default if not accepted:
                // no warning here, since a specific message SHOULD have been sent from UI side @ 1st place, if inputvalue not accepted
            }
        }

        internal int Sort { get { return miSort; } set { miSort = value; } }
        internal string SortCaption
        {
            get { return gV.CultStr(miSort); }
            set { miSort = gV.CultInt(value, cFilterSort.SortDefault); }
        }

        /// <summary>
        /// Reads byte, byte, then Int32, the exact order Save writes. Changing one method without
        /// the other misreads stored data.
        /// </summary>
        internal override void Load(cDataReader vDrd)
        {
            myFilter = vDrd.ReadByte();
            myBook = vDrd.ReadByte();
            miSort = vDrd.ReadInt32();
        }

        internal override void Save(cDataWriter vDwr)
        {
            vDwr.Write(myFilter);
            vDwr.Write(myBook);
            vDwr.Write(miSort);
        }

        /// <summary>
        /// Turns off the filter flag of each item and leaves bookmarks and sort numbers untouched.
        /// A null or empty collection returns without change.
        /// </summary>
        static internal void ClearAllFilters(cVocIDItems<cFilterSort> vFilterSorts)
        {
            if (vFilterSorts==null)
            {
                return;
            }
            if (vFilterSorts.Count == 0)
            {
                return;
            }
            for (int i = 0; i < vFilterSorts.Count; i++)
            {
                vFilterSorts.ItemOfIndex(i).Filter = false;
            }
        }

        /// <summary>
        /// Returns how many items have Filter true, and 0 for a null or empty collection.
        /// </summary>
        static internal int FilterCount(cVocIDItems<cFilterSort> vFilterSorts)
        {
            if (vFilterSorts==null) return 0;
            if (vFilterSorts.Count == 0) return 0;
            int iCount = 0;
            for (int i = 0; i <vFilterSorts.Count; i++)
            {
                cFilterSort fs = vFilterSorts.ItemOfIndex(i);
                if (fs.Filter) iCount++;
            }
            return iCount;
        }

        /// <summary>
        /// Copies the raw bytes and sort number unchanged, then sets the hash from the caller
        /// instead of from the source.
        /// </summary>
        internal void ImportFromResult(Vok.Core.Upgrade.cResult_OLD vResult, long vlLastHash)
        {
            myFilter = vResult.myFilter;
            myBook = vResult.myBook;
            miSort = vResult.miSort;
            mlLastHash = vlLastHash;
        }
    }
}
