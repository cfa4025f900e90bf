using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Lang;

namespace Vok.Core
{
    namespace VF
    {
        //Description:
        //  Prerequisite: one instance per Cat-table in each cVFFieldList
        public class cVFTableList
        {
            //attribute--------------------------------------------
            internal const string msSEP = ";";

            /// <summary>
            /// Group size is stored as an extra list item with this prefix, e.g. "A;B;*Group-3"
            /// means tables A and B with group size 3.
            /// </summary>
            private const string msGROUP_X = "*Group-";
            internal const int miNO_GROUP = -1;

            /// <summary>
            /// Texts from file versions at or above this use the separated format; older ones go
            /// through the VT4 constructor.
            /// </summary>
            internal const int miREQ_VERSION_NEW_FORMAT = 40102; 

            private List<string> mTableNames = new List<string>();
            /// <summary>
            /// -1 means no grouping; GroupSize turns any value of zero or less into this.
            /// </summary>
            private int miGroup = miNO_GROUP;
            //-----------------------------------------------attribute

            //constructor--------------------------------------------
            public cVFTableList() { } 
            public cVFTableList(cVFTableList vModel) { CopyFrom(vModel); }

            //Precond: vsText may be ""
            //  vText must be of this syntax:
            //    TableName1{; TableName2…};GroupSize
            //Constructor from text. 
            public cVFTableList(string vsText, int viFileVersion, string vsSEP = msSEP) {
                // Only the new format is accepted here; an older file version must use the
                // constructor that takes known columns.
                gM.AssertTrue(viFileVersion >= miREQ_VERSION_NEW_FORMAT);
                if (string.IsNullOrEmpty(vsText)) { return; }
                // Empty entries are dropped, so doubled or trailing separators add no blank table
                // names.
                string[] saTableNames = vsText.Split(new string[] { vsSEP }, StringSplitOptions
                    .RemoveEmptyEntries);
                //cumbersome, but quite safe approach:
                foreach (string s in saTableNames) {
                    if (ItemIsGroupX(s)) {
                        // If several group items appear, the last one wins; a bad number yields -1
                        // and so no group.
                        GroupSize = ItemGroupSize(s);
                    } else {
                        // Add skips duplicates, so repeated names keep only their first position.
                        Add(s);
                    }
                }
            }
            //Precond: vsText may be ""
            //Constructor from text. 
            public cVFTableList(string vsText, string vsColsKnown, int viFileVersion) {
                gM.AssertTrue(viFileVersion < miREQ_VERSION_NEW_FORMAT);
                if ( string.IsNullOrEmpty(vsText) ) { return; }
                int iGroupSize = -1;
                foreach (cVFField f in cVFFieldList.FieldListFromVT4(vsText, vsColsKnown, out
                    iGroupSize)) {
                    Add(f.CatTableName);
                }
                // iGroupSize stays -1 unless the VT4 parser sets it, and the setter maps any
                // non-positive result to no group.
                GroupSize = iGroupSize;                
            }
            //---------------------------------------constructor

            //statics and conversion-----------------------------
            //Postcond: Result is table list for given VT4.2-compatible Cat-match
            //  iff vsCatMatch is valid VT4.2- or VT4.2-compatible CatMatch
            //  (may contain matches others than with "C"-prefix)
            internal static cVFTableList FromVT4CatMatch(string vsCatMatch) {
                cVFTableList TableList = new cVFTableList();
                if ( string.IsNullOrEmpty(vsCatMatch) ) { return TableList; }
                // Cat matches are '/'-separated; ID reference columns are mapped to their table
                // before being added.
                gV.cSplit Split = new gV.cSplit(vsCatMatch, '/');
                do {
                    string sCat = Split.NextStr();
                    if (Vok.Core.Upgrade.cVFVT4.IsIDRefColumn(sCat)) {
                        sCat = Vok.Core.Upgrade.cVFVT4.TableOfIDRefColumn(sCat); 
                    }
                    // Empty pieces are skipped, so "A//B" yields just A and B.
                    if (gV.StrHasContent(sCat)) { TableList.Add(sCat); }
                } while (!( Split.Done ));
                return TableList;
            }

            //Precond: none
            internal void Clear() { mTableNames.Clear(); miGroup = miNO_GROUP; }
            //Precond: none
            internal void CopyFrom(cVFTableList vModel) {
                Clear();
                // Names are copied one by one, so the two lists share no List instance.
                foreach (string s in vModel.mTableNames) { mTableNames.Add(s); }
                miGroup = vModel.miGroup;
            }

            //Precond: none
            //Postcond: Result is true iff  vsItem is text representation of group structure
            // element
            internal static bool ItemIsGroupX(string vsItem) {
                return gV.StrBeginsWithB(vsItem, msGROUP_X); }
            //Precond: ItemIsGroupX(vsItem)
            //Postcond: Result is group size given by vsItem
            internal static int ItemGroupSize(string vsItem) {
                // The prefix is stripped and the rest parsed, e.g. "*Group-3" gives 3; unparsable
                // text gives -1.
                return gV.DataInt(vsItem.Substring(msGROUP_X.Length), miNO_GROUP); }
            //-------------------------statics and conversion
            
            //setter and getter----------------------------------
            //Postcond: Result is true iff table list has group structure
            internal bool HasGroup { get { return miGroup != miNO_GROUP; } }
            internal int GroupSize {
                get { return miGroup; }
                set { miGroup = value > 0 ? value : miNO_GROUP; }
            }

            //Postcond: Result is true iff model contains no table names and no group structure
            public bool IsEmpty { get { return mTableNames.Count == 0 && miGroup == miNO_GROUP; } }
            //Postcond: Result is true iff model contains no table names, but does 
            //  contain group structure
            internal bool IsGroupOnly { get { return mTableNames.Count == 0
                && miGroup != miNO_GROUP; } }
            //Postcond: Result is number of table names in model
            internal int TableCount { get { return mTableNames.Count; } }
            /// <summary>
            /// Returns the live list; callers changing it bypass the duplicate check in Add.
            /// </summary>
            public List<string> TableNames { get { return mTableNames; } }
            //Postcond: Result is text representation of model with ";" as separator
            internal string ToText { get { return ToTableNameList(msSEP); } }

            //Postcond: Result is text representation of model
            internal string ToTableNameList(string vsSep) {
                StringBuilder B = new StringBuilder();
                foreach (string s in mTableNames) {
                    if (B.Length > 0) { B.Append(vsSep); }
                    B.Append(s);
                }
                if (HasGroup) {
                    // The group item is always joined with ";" even when vsSep differs, so it
                    // parses back only with ";" as separator.
                    if (B.Length > 0) { B.Append(msSEP); }
                    B.Append(msGROUP_X).Append(gV.DataStr(miGroup)); 
                }
                return B.ToString();
            }
            //Precond: none
            //Postcond: Result is list of text representations of model with 
            //  group structure elements
            internal cTocFieldUIItem[] ToList(cVF vVF, cUI vUI) {
                List<cTocFieldUIItem> Result = new List<cTocFieldUIItem>();
                foreach (string s in mTableNames)
                    Result.Add(new cTocFieldUIItem(new cVFFieldUI(gM.nFT.CatRef, s, cVFFieldUI
                        .nContext.CatList, vUI)));
                if (HasGroup) {
                    // The group entry is appended after all table entries, matching the order in
                    // the text form.
                    Result.Add(new cTocFieldUIItem(GroupSize, 
                        cTocGroup.GroupName(GroupSize, vVF, vUI)));
                }
                return Result.ToArray();
            }
            //-------------------------------setter and getter
            
            //public functions-----------------------------------
            internal void AddIfAllowed(string vsTableName, cVFTableList vAllow) {
                // Adds only names present in vAllow and not yet here, keeping this list a
                // duplicate-free subset of vAllow.
                if ( vAllow.Contains(vsTableName) && !( Contains(vsTableName) ) ) {
                    Add(vsTableName); } }
            //Precond: none
            public void Add(string vsTableName) { if (!Contains(vsTableName)) {
                    mTableNames.Add(vsTableName); } }
            //Precond: none
            internal void AddRange(IEnumerable<string> vsTableNames) {
                if (vsTableNames == null) { return; }
                foreach (string s in vsTableNames) { Add(s); }
            }
            //Precond: none
            //Postcond: Result is true iff model contains vsName
            internal bool Contains(string vsTableName) { return mTableNames.Contains(vsTableName); }
            //Precond: none
            //Postcond: Model does not contain vsName
            public void Remove(string vsTableName) { mTableNames.Remove(vsTableName); }
            //Precond: none
            //Postcond: all cats in model that are not in vVF or that are not allowed in
            //  vAllowInVF are removed
            internal void RemoveInvalidCats(cVFTableList vAllowInVF, cVF vVF) {
                // Iterates backwards so RemoveAt does not shift entries not yet checked.
                for (int i = mTableNames.Count - 1; i >= 0; i--) {
                    string sCatTable = mTableNames[i];
                    // A name is dropped if it is missing from either the file or the allowed list;
                    // the group size is left untouched.
                    if ( !( vVF.ContainsCat(sCatTable) ) || !( vAllowInVF.Contains(sCatTable) ) ) {
                        mTableNames.RemoveAt(i); }
                }
            }
            //--------------------------------public functions
        }
        //------------------------------------------------------------------------cVFTableList
    }
}
