/*
 * Keeps a named catalog of items that vocabulary entries refer to, each item with a display name
 * and a scope string of one or more IDs or ID ranges. cCat owns the ordered item list and a lookup
 * index that is built from that list on the first query. Additions, scope changes and removals
 * reach the index only once it exists, and InvalidateIndex or Clear drop it so the next query
 * rebuilds it. cCatItem normalizes scopes on assignment, asks its parent to re-index, and expands
 * leading backslashes in names from the previous item's chapter path. Catalogs are saved and
 * loaded in binary, exported as wiki or tab-separated text, and imported from Excel tables, where
 * a missing catalog table is rebuilt from the vocabulary rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Vok.Core.Tools;
using Vok.Core.Tools.Import;
using Vok.Core.Upgrade;

namespace Vok.Core.VF
{
    #region cCat - CATALOG
    /// <summary> A catalog of items with scope/ID and names that can be referenced from voc items.
    /// Attention:   
    ///     - the names need not be unique
    ///     - but the reference must be so for the use in the vocabulary   
    ///     - the indices may also may be used for golden and empty index fields of vocabularies</summary> 
    public class cCat
    {
        /// <summary>
        /// Catalog name; it also serves as the table name, appears in exported captions and is the
        /// stem for item names generated during import.
        /// </summary>
        internal string msName;
        /// <summary>
        /// Items in catalog order; each item's IndexInCat must equal its position here, which
        /// RefreshItemIndices restores after removals.
        /// </summary>
        protected List<cCatItem> mItems = new List<cCatItem>();
        /// <summary>
        /// Lookup index over mItems; it is kept in step only while non-null, so code that changes
        /// items without going through Add, Update or RemoveItem has to call InvalidateIndex.
        /// </summary>
        protected cCatIndex mIndex = null; // created on demand
        internal cCat ( string vsName ) { msName = vsName; }

        public string TableName { get { return msName; } }


        /// <summary> Creates a catalogues from a list of name strings. Used only within programming.</summary>
        /// <param name="viScopeDigitsMin"> -1: Indicates a number equal to number of entries. Otherwise, fill indices with leading zeroes to viScopeDigitsMin   
        ///                                     0 = no leading zeroes, i.e. simple integer sequence starting with 1.</param> 
        internal cCat ( string vsName, string[] vsItemNames, int viScopeDigitsMin = -1)
        {
            msName = vsName;
            // With the default of -1, the pad width is the number of digits in the name count: 12
            // names give width 2, so a free scope 3 becomes 03.
            AddRange(vsItemNames, viScopeDigitsMin);
        }


        internal cCat ( string vsName, string[] vsItemScopes, string[] vsItemNames)
        {
            msName = vsName;
            // Scopes and names are paired by position, so both arrays must have the same length.
            gM.AssertTrue(vsItemScopes.Length == vsItemNames.Length);
            for (int i = 0; i < vsItemScopes.Length; i ++)
            Add(vsItemNames[i], vsItemScopes[i]);
        }


        internal cCat ( cCat vModel)
        {
            msName = vModel.msName;
            mItems = new List<cCatItem>(vModel.ItemCount);
            foreach (cCatItem item in vModel.mItems)
                mItems.Add(new cCatItem(this, mItems.Count, item));
            mIndex = null; 
        }

        internal cCat ( cBinaryReader vBrd, int viFileVersion ) // factory from binary file
        {
            // Load sets the name and replaces the item list.
            Load(vBrd, viFileVersion) ;
        }
           
        public cCatItem this[int vjIndex] 
        { get { return  (vjIndex >= 0 && vjIndex < mItems.Count ? mItems[vjIndex] : null);  } 
          // Items can't be replaced through the indexer; the setter only reports
          // gM.UnexpectedCase.
          set { gM.UnexpectedCase(""); } 
        }

        /// <summary>
        /// The index is updated only if it already exists; otherwise it is built later from mItems
        /// and picks the item up then.
        /// </summary>
        protected void Add ( cCatItem vItem) { mItems.Add(vItem);  if (mIndex != null) mIndex.Add(vItem); }


        internal cCatItem Add ( string vsName, string vsScope = "", string vsMed = "")
        {
            // Without a scope, a scope not yet used in this catalog is generated, which also
            // builds the index.
            if (String.IsNullOrEmpty(vsScope)) 
                vsScope = GetFreeScope();
            // The new item's index is the current count, which is its future position; the item's
            // constructor reads the previous item's name through it, so this order matters.
            cCatItem item = new cCatItem(this, mItems.Count, vsScope, vsName, vsMed);
            Add(item);                                                             
            return item;
        }


        /// <summary> Adds items from a '|'-separated list of names, each optionally followed by '=' and its scope.
        /// Missing scopes are generated automatically. Used only for predefined catalogs</summary>
        internal cCatItem[] AddList( string vsList  )
        { 
            // Returns null, not an empty array, for null or empty input.
            if (String.IsNullOrEmpty(vsList)) return null;
            // Empty entries, as from '||', are skipped; for 'Noun=3|Verb=4|Adj' Noun gets scope 3,
            // Verb gets scope 4 and Adj a generated scope.
            string[]parts = vsList.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
            List<cCatItem> items = new List<cCatItem>(parts.Length);
            foreach (string part in parts)
            {
                // Only the first '=' separates name from scope; anything after it stays in the
                // scope.
                int p = part.IndexOf('=');
                if (p < 0) items.Add(Add(part));
                else
                {
                    string name = part.Remove(p);
                    string scope = part.Substring(p + 1);
                    items.Add(Add(name, scope));
                }
            }
            return items.ToArray();
        }

        /// <summary> Adds the item names with automatically generated numbers as scope, no grouping.</summary>
        internal cCatItem[] AddRange( string[] vsNames, int viScopeDigitsMin = 0 ) 
        { 
            if (vsNames == null) return null;
            // -1 derives the width from the name count; widths of 0 or 1 leave the scope unpadded.
            if (viScopeDigitsMin < 0 ) viScopeDigitsMin = vsNames.Length.ToString().Length;
            List<cCatItem> items = new List<cCatItem>(vsNames.Length);
            foreach (string name in vsNames)
            {
                // Each call sees the items added so far, so consecutive names get different free
                // scopes.
                string scope = GetFreeScope();
                if (viScopeDigitsMin > 1) scope = scope.PadLeft(viScopeDigitsMin, '0');
                items.Add(Add(name, scope));
            }
            return items.ToArray(); 
        }


        /// <summary> Updates a catalogue item that has already been added</summary>
        /// <remarks> Call an update afer changing the scope!</remarks>
        internal void Update ( cCatItem vItem ) { if (mIndex != null) mIndex.Update(vItem); } 

        /// <summary> Removes an item</summary>
        /// <returns> True, if item has been found and deleted</returns> 
        internal bool Remove(cCatItem vItem)
        {
            // Items are found by reference, since cCatItem doesn't override Equals.
            int index = mItems.IndexOf(vItem);
            if (index < 0) return false;
            RemoveItem(index, vItem);
            return true;
        } 

        ///<summary>Removes an item that has been  identified by its index</summary>
        public void RemoveAt(int vjIndex)
        {
            // An out-of-range index is ignored silently.
            if (vjIndex < 0 || vjIndex >= mItems.Count) return;
            RemoveItem(vjIndex, mItems[vjIndex]);
        }

        protected void RemoveItem ( int vjIndex, cCatItem vItem) 
        {
            // The index entry is removed before the list changes; afterwards the remaining items
            // are renumbered so that IndexInCat matches list positions again.
            if (mIndex != null) mIndex.Remove(vItem, true);
            mItems.RemoveAt(vjIndex); RefreshItemIndices();
        }

        protected void RefreshItemIndices () 
        {
            // Renumbering keeps new items' indices unique, since Add uses the count as the index,
            // and keeps cSortByIndex in catalog order.
            for (int i = 0; i < mItems.Count; i++)
                mItems[i].IndexInCat = i;
        }

        /// <summary>
        /// The index is dropped and rebuilt on the next lookup.
        /// </summary>
        public void Clear()  { mItems.Clear(); mIndex = null; }


        internal void Save(cBinaryWriter vBwr)
        {
            // Format: name, item count, then each item's scope, name and third string; Load reads
            // them back in exactly this order.
            vBwr.Write(msName);
            vBwr.Write(mItems.Count);
            foreach (cCatItem item in mItems)
                item.Save(vBwr);
        }


        internal void Load(cBinaryReader vBrd, int viFileVersion)
        {
            msName = vBrd.ReadString();
            int iCount = vBrd.ReadInt32();
            // Items get their list position as index and this catalog as parent; their strings are
            // taken as stored, without scope validation or name expansion.
            mItems = new List<cCatItem>(iCount);
            for (int i = 0; i < iCount; i++)
                mItems.Add(new cCatItem(this, i, vBrd, viFileVersion));
        }


        /// <summary> Returns a scope that is not yet used in this catalogue</summary>       
        internal string GetFreeScope()
        {
            // The index chooses the free scope, given the current item count.
            CreateIndexIfNull();
            return mIndex.GetFreeScope(ItemCount);
        }

        protected void CreateIndexIfNull()
        { if (mIndex == null) mIndex = new cCatIndex(mItems); }

        internal void InvalidateIndex()
        {
            // The next query rebuilds the index from mItems; ImportFromExcel calls this before it
            // adds rows.
            if (mIndex != null) mIndex.Dispose(); mIndex = null;
        }

        internal IEnumerable<cCatItem> Items { get { return mItems; } }

        internal int ItemCount { get { return mItems.Count;  } }


        internal int[] GetItemIndicesOf ( cCatRef vRef, bool vbSortResult, out int riInvalidRefBitCount)
        {
            riInvalidRefBitCount = 0;
            CreateIndexIfNull();
            return mIndex.GetItemIndicesOf(vRef, vbSortResult, out riInvalidRefBitCount);
        }

        internal List<cCatItem> GetItemsOf(cCatRef vRef, bool vbSortResult, out int iInvalidRefBitCount)
        {
            CreateIndexIfNull();
            iInvalidRefBitCount = 0;
            return mIndex.GetItemsOf(vRef, vbSortResult, out iInvalidRefBitCount);
        }

        internal List<cCatItem> GetItemsOf (cCatRefBit vBit, bool vbSortResult)
        {
            CreateIndexIfNull();
            return mIndex.GetItemsOf(vBit, vbSortResult);
        }

        internal cCatItem GetFirstItemOf(cCatRef vRef)
        {
            CreateIndexIfNull();
            return mIndex.GetFirstItemOf(vRef);
        }

        internal cCatItem GetFirstItemOf(cCatRefBit vBit)
        {
            CreateIndexIfNull();
            return mIndex.GetFirstItemOf(vBit); 
        }

        internal string GetItemNameListOf(cCatRef vRef, bool vbSortResult, string vsSeparator, 
                                          bool vbCompressSubChapters, int viMaxLength = -1 )
        {
            // An empty reference yields an empty string without building the index.
            if (vRef.IsEmpty)  return "";
            CreateIndexIfNull();
            return mIndex.GetItemNameListOf(vRef, vbSortResult, vsSeparator, 
                                            vbCompressSubChapters, viMaxLength);
        }

        internal bool ContainsKey ( string vsExplicitRef )
        {
            CreateIndexIfNull();
            return mIndex.ContainsKey(vsExplicitRef);
        }

        internal cCatItem FindItemOfName( string vsName)
        {
            // A linear scan with exact, case-sensitive comparison; because names need not be
            // unique, the first match wins.
            foreach(cCatItem item in mItems)
                if (item.Name == vsName) return item;
           return null;
        }

        public cCatItem[] ToCatItemArray () { return mItems.ToArray(); }


        public bool HasOnlySingleNumericAndUniqueScopes
        {
            get
            {
                CreateIndexIfNull();
                // Every item needs exactly one scope bit that is all digits and not a range, and
                // the index must report AllScopesLeadToDistinctItems; for example '12' passes,
                // while '3;4', '1--5' and 'A' fail.
                if (!mIndex.AllScopesLeadToDistinctItems) return false;
                foreach (cCatItem item in mItems)
                {
                    string[] scopes = item.ScopeBits;
                    // A single item without any scope makes the whole catalog fail the test.
                    if (scopes == null || scopes.Length != 1) return false;
                    string scope = scopes[0];
                    if (scope.Contains(";") || scope.Contains("--") 
                        || !scope.StrConsistsOfDigits()) return false;  
                }
                return true;
            }
        }


        internal bool HasOnlySingleAndUniqueScopes
        {
            get
            {
                CreateIndexIfNull();
                // Same test as HasOnlySingleNumericAndUniqueScopes, except that any single
                // non-range scope such as 'A' passes.
                if (!mIndex.AllScopesLeadToDistinctItems) return false;
                foreach (cCatItem item in mItems)
                {
                    string[] scopes = item.ScopeBits;
                    if (scopes == null || scopes.Length != 1) return false;
                    string scope = scopes[0];
                    if (scope.Contains(";") || scope.Contains("--")) return false;
                }
                return true;
            }
        }


        internal string ToTextForWiki(cUI vUI)
        {
            StringBuilder vsb = new StringBuilder();
            // Opens a MediaWiki table with a grey header row that holds the scope and name
            // captions.
            vsb.Append("\r\n{| class=\"prettytable\"\r\n|- bgcolor=#e0e0e0");
            vsb.Append(Online.Wiki.cWiki.HeaderCell("", Online.Wiki.cWiki.WikiText(cVFFieldUI.GetCaptionCatColScope(msName, vUI), false, true), "SCOPE"));
            vsb.Append(Online.Wiki.cWiki.HeaderCell("", Online.Wiki.cWiki.WikiText(cVFFieldUI.GetCaptionCatColName(msName, vUI) + " ", false, true), "TEXT")); // Leerzeichen wegen Wiki-Template
            foreach (cCatItem item in mItems)
            {
                vsb.Append("\r\n|- ");
                // One row per item: the display form of the scope, then the name, both passed
                // through WikiText.
                Online.Wiki.cWiki.ExportAddStringCell(vsb, Online.Wiki.cWiki.WikiText(item.ScopeTextForDisplayEditAndExport, false, true) );
                Online.Wiki.cWiki.ExportAddStringCell(vsb, Online.Wiki.cWiki.WikiText(item.Name, false, true));
            }
            vsb.Append("\r\n|}");
            return vsb.ToString();
        }

        internal string ToTextForExcel(cUI vUI)
        {
            StringBuilder vsb = new StringBuilder();
            // The header line has a scope caption and a name caption separated by a tab; each item
            // then follows on its own line as scope, tab, name.
            vsb.Append(gV.Tx("~1-~2 ~3", new string[] { msName, vUI.Res(10006, "Verweise"), "(SCOPE)" }));  
            vsb.Append('\t').Append(msName).Append(' ').Append("(TEXT)");
            vsb.AppendLine();
            foreach (cCatItem item in mItems) {
                // The scope is written in display form, such as '1; 3 -- 5', which ValidateScope
                // turns back into '1;3--5' when the text is imported.
                vsb.Append(item.ScopeTextForDisplayEditAndExport);
                vsb.Append('\t').Append(item.Name);
                vsb.AppendLine();
            }
            return vsb.ToString();
        }

        internal string TableNameWithRefSuffix ( cUI vUI ) { return gV.Tx(vUI.Res(10007, "~1-Verweis"), new string[] { msName }); }

        internal void ImportFromExcel( cExcelCatColumns vCatColumns, cUI vUI, cToolsLog vLog)
        {
            // Rows are appended to the existing items; the index is dropped first so that
            // duplicate checks see the current list.
            InvalidateIndex();
            if (vCatColumns.mdtabCat == null)
                ImportFromExcelInferFromVocTable( vCatColumns, vUI, vLog );  // Fehlerhaftes Vt5, Kategorietabelle fehlt, aber Verweise sind in den Vokabeln.
            else
            {
                // Row numbers in log messages start at 1.
                int iRowNr = 0;
                foreach (DataRow row in vCatColumns.mdtabCat.Rows)
                {
                    iRowNr ++;
                    string name = row[vCatColumns.mdcolCatText].ObjStr(); 
                    // Without a scope column, the row number becomes the scope, with no check for
                    // empty or duplicate values.
                    if (vCatColumns.mdcolCatScope == null) Add(name, iRowNr.ToString()); // old data =  cat items without scope are possible
                    else
                    {
                        string scope = row[vCatColumns.mdcolCatScope].ObjStr();
                        // Rows with neither name nor scope are skipped without a message.
                        if (!String.IsNullOrEmpty(name.Trim()) || !String.IsNullOrEmpty(scope.Trim())) // ignore empty text too, if excel did not write back the table for cleanliness
                        {
                            // A named row without a scope is logged and skipped; if its scope is
                            // already present, the row is logged and skipped, so the first row
                            // with that scope wins.
                            if (String.IsNullOrEmpty(scope))
                                vLog.AppendLineCat(cToolsLog.nType.Err, msName, iRowNr,
                                                   vCatColumns.mdcolCatScope, vUI.Res(7228, "Leere Zeile oder fehlende ID! Die Zeile konnte nicht eingelesen werden. Bitte löschen Sie diese Zeile bzw. ergänzen Sie eine ID."));
                            else if  (ContainsKey(scope))
                                vLog.AppendLineCat(cToolsLog.nType.Err, msName, iRowNr,vCatColumns.mdcolCatScope, 
                                    gV.Tx(vUI.Res(4248, "Der Wert ~1 kommt in dieser Spalte mehrfach vor! Nur die erste Zeile mit diesem Wert konnte eingelesen werden."), new string[] { scope }));                        
                            else
                                Add(name, scope);
                        }
                    }
                }
            }
        }
        /// <summary> Fehlerhaftes Vt5 ohne Katalog. Versuche, das Fehlende aus den Vokabeln herzustellen.</summary>
        private void ImportFromExcelInferFromVocTable(cExcelCatColumns vCatColumns, cUI vUI, cToolsLog vLog)
        {
            // Case with no name column: each distinct scope found in the reference column gets a
            // generated name from the catalog name and the next count, e.g. 'Lesson 3' when two
            // items already exist.
            if (vCatColumns.mdcolVocRefCont == null) // Ziemlich fehlerhaft: auch kein Vokabelliengenschaftenbeschreibung mit Namen vorhanden, dann Namen als Nummern(!) verwenden
            {
                foreach (DataRow vokRow in vCatColumns.mdtabVoc.Rows )
                {
                    // References are split on ';' and ', ' and trimmed before lookup.
                    string[] scopes = vokRow[vCatColumns.mdcolVocRef].ObjStr().Split(cCatItem.msSPLIT_SEPS_FOR_EDIT, StringSplitOptions.RemoveEmptyEntries);
                    foreach ( string scope in scopes ) { if ( !this.ContainsKey(scope.Trim()) ) this.Add(msName + " " + (ItemCount+1), scope.Trim()); }
                }
                return;
            }
            if (vCatColumns.mdcolVocRef == null) // Sehr fehlerhaft: auch kein Vokabelregisterbindewert vorhanden, dann nach dem Namen gehen
            {
                // Case with no reference column: an Int32 reference column is added to the
                // vocabulary table and filled from the names.
                vCatColumns.mdcolVocRef = new DataColumn( cVFVT4.IDRefColumn ( msName), System.Type.GetType("System.Int32"));
                vCatColumns.mdtabVoc.Columns.Add(vCatColumns.mdcolVocRef);
                foreach (DataRow vokRow in vCatColumns.mdtabVoc.Rows)
                {
                    string contents = vokRow[vCatColumns.mdcolVocRefCont].ObjStr().Trim();
                    if (!gV.StrHasContent(contents)) continue;
                    // Rows with equal names map to the same item; an unknown name is added with a
                    // generated scope.
                    cCatItem catItem = this.FindItemOfName(contents);
                    if (catItem == null) 
                        catItem = Add(contents); // auto-Vergabe der Verweise
                    // The new column receives the item's SuggestedRef, its first plain scope.
                    vokRow[vCatColumns.mdcolVocRef] = catItem.SuggestedRef;
                }
                return;
            }
            // Normal: Sowohl Tab.Kat. als auch die von Vokabel-benutzten Bindungsspalten zu finden.
            int iRowNr = 0;
            // Case with both columns present: the scopes and names in a row are paired by
            // position.
            foreach (DataRow vokRow in vCatColumns.mdtabVoc.Rows)
            {
                iRowNr ++;
                string[] scopes = vokRow[vCatColumns.mdcolVocRef].ObjStr().Split(cCatItem.msSPLIT_SEPS_FOR_EDIT, StringSplitOptions.RemoveEmptyEntries);
                string[] names =  vokRow[vCatColumns.mdcolVocRefCont].ObjStr().Trim().Split(cCatItem.msSPLIT_SEPS_FOR_EDIT, StringSplitOptions.RemoveEmptyEntries);
                // A row whose scope count differs from its name count is logged and adds nothing.
                if ( scopes.Length != names.Length ) 
                    vLog.AppendLineVoc(cToolsLog.nType.Err, iRowNr, vCatColumns.mdcolVocRef, gV.Tx(vUI.Res(10008, "Die Anzahl der Verweise stimmt nicht mit der Anzahl der ~1-Namen überein!"), new string[] { msName }));
                else for (int i = 0; i < scopes.Length; i++)
                {
                    string scope = scopes[i].Trim();
                    string name = names[i].Trim();
                    // An unknown scope is added with its name; a known scope with a different name
                    // is logged, and the first name is kept.
                    cCatItem catItem =  GetFirstItemOf ( cCatRefBit.FromString ( scope ) );
                    if (catItem == null)
                        Add(name, scope);
                    else if ( catItem.Name != name)
                        vLog.AppendLineVoc(cToolsLog.nType.Err, iRowNr, vCatColumns.mdcolVocRef, gV.Tx(vUI.Res(10009, "Unter dem Verweis '~1' wurde aus einer früheren Zeile bereits ein anderer Wert (Spalte '~2') in die Zusatztabelle gespeichert!"), new string[] { scope, vCatColumns.mdcolVocRef.Caption }));
                }
            }
        }

        internal void  Dispose ()
        {
            mItems.Clear();
            if (mIndex != null) mIndex.Dispose();
        }

        internal bool ContainsSingleMinusInScopes
        {
            get
            {
                foreach (cCatItem item in mItems)
                {
                    // Looks in the raw scope for a '-' that is not part of the doubled range
                    // separator.
                    string si = item.ScopeInternal;
                    if (string.IsNullOrEmpty(si)) continue;
                    // After a '--' pair, i += 2 moves past it; '1--5' has no single minus, '1-5'
                    // has one at position 1, and '1---5' has one at position 3.
                    for ( int i = 0; i < si.Length; i += 2)
                    {
                        i = si.IndexOf('-', i);
                        if (i < 0) break;
                        // A trailing '-' counts as a single minus.
                        if (i == si.Length - 1 || si[i+1] != '-') 
                            return true;
                    }
                }
                return false;
            }
        }
    } // class



    /// <summary> Class to denote one catalog Item</summary> 
    public class cCatItem
    {
        /// <summary>
        /// Internal separator between the several scopes of one item.
        /// </summary>
        internal const string msSEP = ";";
        internal const  string msSEP_FOR_EDIT = "; ";
        internal static string[] msSPLIT_SEPS = new string[] { msSEP};
        /// <summary>
        /// Edit input may separate scopes with ';' or ', '; ValidateScope trims the spaces left
        /// around the parts.
        /// </summary>
        internal static string[] msSPLIT_SEPS_FOR_EDIT = new string[] { msSEP, ", " };
        /// <summary>
        /// Placed between scope text and name in ScopeTextAndName: two no-break spaces, an en dash,
        /// two no-break spaces.
        /// </summary>
        internal const string msCAT_ITEM_NAME_PREFIX = "\u00A0\u00A0–\u00A0\u00A0";
        internal const string msCAT_ITEM_NAME_SUFFIX = "";
        internal const string msRANGE_SEP = "--"; // kein Leerzeichen, Typischerweise 1--5
        private const  string msRANGE_SEP_FOR_EDIT = " -- "; // mit Leerzeichen, Typischerweise 1 -- 5
        /// <summary>
        /// A leading backslash in a new name takes over chapter levels from the previous item's
        /// name; see the Name setter.
        /// </summary>
        internal const char maCHAP_LEVEL_SEP = '\\';
        protected cCat mParentCat;
        /// <summary>
        /// Position in the parent's list, kept in step by cCat.RefreshItemIndices.
        /// </summary>
        protected int mjIndexInCat;
        /// <summary>
        /// Normalized internal scope such as '1;3--5'; only the setter of
        /// ScopeTextForDisplayEditAndExport validates it.
        /// </summary>
        protected string msScope;
        protected string msName;
        protected string msMed_UNUSED;
 
        /// <summary> constructor without parent, needed for polymorph instantiation in children</summary>
        public cCatItem() { }
        
        internal cCatItem ( cCat vParentCat, int vjIndexInCat, string vsScope, string vsName, 
                            string vsMed = "")
        {
            // The scope is set while mParentCat is still null, so the catalog's Update isn't
            // called here; cCat.Add indexes the item afterwards.
            ScopeTextForDisplayEditAndExport = vsScope;
            mjIndexInCat = vjIndexInCat;
            mParentCat = vParentCat;
            // Name is set last because its setter reads the previous item through the parent and
            // index assigned above.
            Name = vsName;  
            msMed_UNUSED = vsMed;
        }

        /// <summary> Clone constructor</summary>
        internal cCatItem ( cCat vParentCat, int vjIndexInCat, cCatItem vModel )
        { 
            // Fields are copied directly, so the scope isn't validated again and the name isn't
            // expanded again.
            msScope = vModel.msScope;
            msName = vModel.msName;
            msMed_UNUSED = vModel.msMed_UNUSED;
            mjIndexInCat = vjIndexInCat;
            mParentCat = vParentCat;
        }
 
        internal cCatItem ( cCat vParentCat, int vjIndexInCat, cBinaryReader vBrd, int viFileVersion) 
        {
            // Stored strings are taken as they are; parent and index are set after reading.
            Load(vBrd, viFileVersion) ;
            mjIndexInCat = vjIndexInCat;
            mParentCat = vParentCat;
        } 

        /// <summary>
        /// Numeric bounds are rendered by DataStr and joined with the range separator.
        /// </summary>
        internal static string ScopeFromRange ( int viMin, int viMax) 
            { return viMin.DataStr()+ msRANGE_SEP + viMax.DataStr(); }
        internal static string ScopeFromRange( float vfMin, float vfMax)
            { return vfMin.DataStr() + msRANGE_SEP + vfMax.DataStr(); }
        /// <summary>
        /// Bounds are trimmed, so (" 1 ", "5") gives '1--5'.
        /// </summary>
        internal static string ScopeFromRange(string vsMin, string vsMax)
            { return vsMin.Trim() + msRANGE_SEP + vsMax.Trim(); }
        /// <summary>
        /// Null or empty gives an empty scope; otherwise the alias is trimmed.
        /// </summary>
        internal static string ScopeFromAlias(string vsAlias) 
            { return (!String.IsNullOrEmpty(vsAlias) ? vsAlias.Trim() : ""); }
        internal static string ScopeFromInt ( int viScope) { return viScope.DataStr(); }

        /// <summary>Index of item in its catalogue</summary> 
        internal int IndexInCat { get { return mjIndexInCat; } set { mjIndexInCat = value; } }


        /// <summary> Methods reading and writing in stream</summary>

        internal void Save(cBinaryWriter vBwr)
        {
            // The order must match Load: scope, name, third string.
            vBwr.Write(msScope); 
            vBwr.Write(msName);
            vBwr.Write(msMed_UNUSED);
        }
        internal void Load(cBinaryReader vBrd, int viFileVersion)
        {
            msScope = vBrd.ReadString();
            msName = vBrd.ReadString();
            msMed_UNUSED = vBrd.ReadString();
        }

        /// <summary> Scope text followed by the name of the item</summary>
        internal string ScopeTextAndName
        {
            // A null Name counts as empty in the concatenation; a result looks like '3 -- 5', then
            // the prefix, then 'Verbs'.
            get { return ScopeTextForDisplayEditAndExport + msCAT_ITEM_NAME_PREFIX + Name ?? "";}
        }
	
        /// <summary> Scope text of the item as used for display, editing and export</summary> 
        public string ScopeTextForDisplayEditAndExport
	    {
            get
            {
                string scope = msScope; // all (one or more) scopes separated by ';'
                // Display form: '1;3--5' becomes '1; 3 -- 5'.
                scope = scope.Replace(msSEP, msSEP_FOR_EDIT); // replace pure sep. by sep + ' ' for better readableness 
                scope = scope.Replace(msRANGE_SEP, msRANGE_SEP_FOR_EDIT); // replace '--' by sep. with spaces for reading
                return scope;
            }
            set
            {
                // The display form is accepted back: '1; 3 -- 5' normalizes to '1;3--5'.
                string newScope = ValidateScope(value, true);
                // An unchanged scope skips the index update.
                if (msScope == newScope) 
                    return;
                msScope = newScope;
                // The parent's index is updated only if a parent exists; an item without a parent
                // just stores the scope.
                if (mParentCat != null) mParentCat.Update(this); // update index
            }
	    }

        internal string ScopeInternal { get { return msScope; } }

        internal string[] ScopeBits 
        { 
            get 
            {
                // Splits on ';' only, and returns null rather than an empty array for an item
                // without a scope.
                return string.IsNullOrEmpty(msScope) ? null : msScope.Split(msSPLIT_SEPS, StringSplitOptions.RemoveEmptyEntries);  
            } 
        }


      /// <summary> Strips the scope of unneccessary spaces and normalizes scope text pieces to SCOPE_SEP.
      /// There may be only single separators and spaces in the scope</summary> 
      internal static string ValidateScope(string vsScope, bool vbMayContainRanges )
      {
            if (String.IsNullOrEmpty(vsScope)) return "";
            string[] scoParts = vsScope.Split(msSPLIT_SEPS_FOR_EDIT, StringSplitOptions.RemoveEmptyEntries);
            if (scoParts.Length == 0) return "";
            // Duplikate aussortieren, Originalfolge belassen
            List<string> parts = new List<string>(scoParts.Length);  
            foreach (string item in scoParts)
            {
                string irem = item.Trim();
                if (vbMayContainRanges)
                {// prüfung auf Mod von Bindestrichen
                    // Only a '--' after the first character is normalized; a part that starts with
                    // '--' is kept as it is.
                    int ind = irem.IndexOf(msRANGE_SEP, StringComparison.Ordinal);
                    if (ind > 0)
                    {
                        string left = irem.Remove(ind).Trim();
                        string right = irem.Substring(ind + msRANGE_SEP.Length).Trim();
                        // A missing upper bound collapses the range, so '3 --' becomes '3', while
                        // '3 -- 5' becomes '3--5'.
                        if (String.IsNullOrEmpty(left)) irem = right;
                        else if (String.IsNullOrEmpty(right)) irem = left;
                        else irem = left + msRANGE_SEP + right;
                    } 
                }
                // Duplicates are dropped and the first-occurrence order is kept, so '2, 1; 2'
                // becomes '2;1'.
                if (!parts.Contains(irem)) parts.Add(irem);
            }
            // A single part is returned without separators.
            if (parts.Count == 1) return parts[0];
            StringBuilder sb = new StringBuilder();
            foreach (string item in parts)
            {
                if (sb.Length > 0) sb.Append(msSEP);
                sb.Append(item);
            }
            return sb.ToString();       
      }
      

        /// <summary> Index or line number of item in its catalogue</summary>
        public virtual int LineNum { get { return mjIndexInCat + 1; } }
        
        /// <summary> Name of item in its catalogue</summary>
        public string Name
        { get { return msName; }
            set { msName = value.Trim();
                  // Leading '\'; entfernen, aber höhere bzw. gleiche Gliederungsebenen übernehmen
                  int iBackslashCount = 0;
                  // Counts the leading backslashes after trimming.
                  while  (iBackslashCount < msName.Length && msName[iBackslashCount] == cCatItem.maCHAP_LEVEL_SEP)
                  { iBackslashCount++; }
                  if (iBackslashCount == 0) return;
            // The backslashes are removed; without a parent, or for the first item, the name stays
            // as it is.
            msName = msName.Substring(iBackslashCount).TrimStart();
            if (mParentCat != null && mjIndexInCat > 0)
            {
            string formerText = mParentCat[mjIndexInCat-1]?.Name;
                if (gV.StrHasContent(formerText))
                {
                string[] parts = formerText.Split(new char[]{maCHAP_LEVEL_SEP}, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length != 0) {
                    // Takes as many leading chapter parts of the previous name as backslashes were
                    // given: after 'Unit 1\Lesson 2', the input '\Exercise' gives 'Unit
                    // 1\Exercise' and '\\Exercise' gives 'Unit 1\Lesson 2\Exercise'.
                    string prefix = string.Join(maCHAP_LEVEL_SEP.ToString(), parts, 0, Math.Min(parts.Length, iBackslashCount));
                    msName = prefix + maCHAP_LEVEL_SEP + msName; } } } }
        }
	
        public override string ToString () { return Name; }

        /// <summary> The most suitable scope text to compare with in a comparison gadget</summary> 
        internal string SuggestedRef
        {
            get
            {
                string[] sca = ScopeBits;
                if ( sca == null) return ""; // tritt erzwingbar mit Test mit Catname ohne Verweise auf, also  völlig leerer Datei, und CatItems leer, aber auch bei keiner Eingabe in den Catitems
                else 
                {
                    // Prefers the first scope bit that isn't a range, so '3--5;7' yields '7'.
                    foreach(string sc in sca) { if (!sc.Contains(msRANGE_SEP) )return sc; }
                    // If every bit is a range, the result is the lower bound of the first one, so
                    // '3--5' yields '3'.
                    int ind = sca[0].IndexOf(msRANGE_SEP);
                    if (ind >= 0) return sca[0].Remove(ind);
                    else return "";
                }
            }
        }
	
        /// <summary>
        /// Only sets the parent; it doesn't add the item to the catalog or change its index.
        /// </summary>
        internal void SetParent ( cCat vCat ) { mParentCat = vCat; }

        /// <summary>
        /// Orders items by their position in the catalog, ascending.
        /// </summary>
        internal class cSortByIndex : IComparer<cCatItem>
        {
            public int Compare(cCatItem x, cCatItem y)
            {
                if (x.IndexInCat < y.IndexInCat) return -1;
                else if (x.IndexInCat > y.IndexInCat) return 1;
                else return 0;
            }
        }

    } // class  

    #endregion
    
} // namespace
