using System.Collections.Generic;
using System.Text;

namespace Vok.Core.VF
{
    /// <summary> a list of VF Fields, used by <see cref="cVFFieldLists"/> to store VF column definitions. </summary>
    public class cVFFieldList
    {
        internal const string msSEP = ";";
        /// <summary>
        /// Version numbers below this value use the old bracketed format parsed by
        /// FieldListFromVT4.
        /// </summary>
        internal const int miREQ_VERSION_NEW_FORMAT = 40102;
        private const char maTABLE_BRACK_1_VT4 = '{';
        private const char maTABLE_BRACK_2_VT4 = '}';
        internal const char maFIELD_BRACK_1_VT4 = '[';
        internal const char maFIELD_BRACK_2_VT4 = ']';
        private const char maTABLE_SEP_VT4 = '.';

        public List<cVFField> mFields = new List<cVFField>();

        public cVFFieldList() { }

        public cVFFieldList(cVFFieldList vModel)
        {
            CopyFrom(vModel);
        }

        /// <param name="vsText">text as loaded from VF file, format determined by <paramref name="viFileVersion">VF version</paramref></param>
        /// <param name="viFileVersion">VF version</param>
        /// <param name="vsSEP">one ";" for new format (VF >= 4.7), two ";;" for old format</param>
        public cVFFieldList(string vsText, int viFileVersion, string vsSEP = ";")
        {
            gM.AssertTrue(viFileVersion >= miREQ_VERSION_NEW_FORMAT);
            if (string.IsNullOrEmpty(vsText))
                return;
            // Empty entries are removed, so a doubled or trailing separator adds no field.
            string[] lasFields = vsText.Split(new string[] { vsSEP },
                System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i <= lasFields.Length - 1; i++)
            {
                // Unreadable entries come back as null and are skipped rather than stored.
                cVFField lFF = cVFField.FromText(lasFields[i]);
                if (lFF != null)
                    mFields.Add(lFF);
            }
        }

        /// <param name="vsText">text as loaded from VF file, format determined by <paramref name="viFileVersion">VF version</paramref></param>
        /// <param name="vbIsColsKnown">true if it is the list of known fields. if true, additional fields
        ///                                         that are not written to file are added automatically</param>
        /// <param name="viFileVersion">VF version</param>
        /// <param name="vsColsKnown">the list of valid cols specified in file. needed to decide whether CatNames or CatRefs
        /// values are used for sorting because in old VF 4.5 and earlier, CatRef values could not be used for sorting. (LR-29)</param>
        /// <remarks>
        /// vbIsColsKnown allows to store user views easily. We can store the special VF fields that are displayed but not always useful for sorting. When loading the user view, these fields are added properly.
        /// </remarks>
        public cVFFieldList(string vsText, string vsColsKnown, bool vbIsColsKnown, int viFileVersion)
        {
            gM.AssertTrue(viFileVersion < miREQ_VERSION_NEW_FORMAT);
            if (string.IsNullOrEmpty(vsText))
                return;
            // The group size found while parsing is discarded, because field lists hold no group
            // size.
            mFields = FieldListFromVT4(vsText, vsColsKnown, out int liGroup);
            if (vbIsColsKnown)
            {
                // The known-fields list always gets VocBaseSort, which old files did not write.
                if (!Contains(gM.nFT.VocBaseSort))
                {
                    mFields.Add(new cVFField(gM.nFT.VocBaseSort, false));
                }
            }
            else
            {
                //allow sort by nFT.VocBaseSort
                for (int i = 0; i < mFields.Count; i++)
                {
                    if (mFields[i].FieldType == gM.nFT.VocCreated)
                    {
                        mFields[i] = new cVFField(gM.nFT.VocBaseSort, mFields[i].Descending);
                    }
                }
            }
        }

        /// <summary>parse VT4 field list, called from tabel list constructor to also get available fields (cVFFields objects) </summary>
        public static List<cVFField> FieldListFromVT4(string vsText, string vsColsKnown, out int riGroupSize)
        {
            List<cVFField> result = new List<cVFField>();
            riGroupSize = -1;
            int liPos = 0;
            // The text is scanned one character at a time. "{...}" holds a field item, "[...]"
            // holds a group line, and anything else is skipped.
            while (liPos < vsText.Length)
            {
                if (vsText[liPos] == maTABLE_BRACK_1_VT4)
                {
                    liPos += 1;
                    int liCloseBrace = vsText.IndexOf(maTABLE_BRACK_2_VT4, liPos);
                    // A missing closing bracket stops the parse, and the fields collected so far
                    // are returned.
                    if (liCloseBrace < 0) { gM.UnexpectedCase(""); break; }
                    string lsItem = vsText.Substring(liPos, liCloseBrace - liPos);
                    liPos = liCloseBrace + 1;

                    int liStartOfField = lsItem.IndexOf(maFIELD_BRACK_1_VT4);
                    if (liStartOfField < 0)
                    {
                        gM.UnexpectedCase("");
                        break;
                    }
                    // Inside an item, the field in brackets is either at the start or preceded by
                    // the table separator '.', for example "{Tab.[Field] DESC}".
                    if (liStartOfField > 0 && lsItem[liStartOfField - 1] != maTABLE_SEP_VT4)
                        gM.UnexpectedCase("");
                    int liPosField = liStartOfField + 1;
                    int liCloseBracket = lsItem.IndexOf(maFIELD_BRACK_2_VT4, liPosField);
                    if (liCloseBracket < 0) { gM.UnexpectedCase(""); break; }
                    string lsField = lsItem.Substring(liPosField, liCloseBracket - liPosField);

                    // The direction is taken from the whole item text, so " DESC" must come last
                    // inside the braces.
                    bool lbDescending = gV.StrEndsWithB(lsItem, " DESC");

                    cVFField lFTemp = cVFField.FromTextVT4(lsField, vsColsKnown, lbDescending);
                    if (lFTemp != null)
                        result.Add(lFTemp);
                }
                else if (vsText[liPos] == maFIELD_BRACK_1_VT4) //group line
                {
                    liPos += 1;
                    int liCloseBrace = vsText.IndexOf(maFIELD_BRACK_2_VT4, liPos);
                    if (liCloseBrace < 0) { gM.UnexpectedCase(""); break; }
                    string lsItem = vsText.Substring(liPos, liCloseBrace - liPos);
                    if (cVFTableList.ItemIsGroupX(lsItem))
                    {
                        // ItemGroupSize returns -1 when the size cannot be read; in that case
                        // riGroupSize keeps its previous value, initially -1.
                        int liGroup = cVFTableList.ItemGroupSize(lsItem);
                        if (liGroup == -1)
                            gM.UnexpectedCase("");
                        else
                            riGroupSize = liGroup;
                    }
                    else
                    {
                        gM.UnexpectedCase("");
                    }
                    liPos = liCloseBrace + 1;
                }
                else //continue search
                {
                    liPos += 1;
                }
            }
            return result;
        }

        public bool IsEmpty
        {
            get { return mFields.Count == 0; }
        }

        internal int FieldCount
        {
            get { return mFields.Count; }
        }

        internal bool Contains(cVFField vField)
        {
            foreach (cVFField lField in mFields)
            {
                // Direction is ignored, so a field counts as present whatever its sort direction.
                if (lField.Matches(vField, false))
                    return true;
            }
            return false;
        }

        internal bool Contains(gM.nFT veFT, string vsCatTableName = "")
        {
            foreach (cVFField lField in mFields)
            {
                if (lField.Matches(veFT, vsCatTableName, false))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// return fields name list
        /// </summary>
        /// <param name="vsSep">should be ";" to match <see cref="cVFTableList.cVFTableList"/> </param>
        internal string ToFieldNameList(string vsSep)
        {
            StringBuilder lsb = new StringBuilder();
            foreach (cVFField lField in mFields)
            {
                if (lsb.Length > 0)
                    lsb.Append(vsSep);
                lsb.Append(lField.ToInternalText);
            }
            return lsb.ToString();
        }

        internal string ToText
        {
            get { return ToFieldNameList(msSEP); }
        }

        public void Add(cVFField vNewField)
        {
            mFields.Add(vNewField);
        }
        internal void Remove(cVFField vModel)
        {
            // The loop runs backwards so that RemoveAt does not shift entries that have not been
            // visited yet. All matching duplicates are removed.
            for (int i = mFields.Count - 1; i >= 0; i--)
            {
                if (mFields[i].Matches(vModel, false))
                    mFields.RemoveAt(i);
            }
        }
        internal void Remove(gM.nFT veFT, string vsCatTableName = "")
        {
            for (int i = mFields.Count - 1; i >= 0; i--)
            {
                if (mFields[i].Matches(veFT, vsCatTableName))
                    mFields.RemoveAt(i);
            }
        }

        /// <summary> test whether all fields are equal, in a case-sensitive manner </summary>
        /// <remarks> used to test whether views in current VF are modified when new view created </remarks>
        internal bool Matches(cVFFieldList vModel, bool vbTestDescending = true)
        {
            // The comparison depends on order: the same fields in a different order do not match.
            if (FieldCount != vModel.FieldCount)
                return false;
            for (int i = 0; i < mFields.Count; i++)
            {
                if (mFields[i].Matches(vModel.mFields[i], vbTestDescending) == false)
                    return false;
            }
            return true;
        }

        /// <summary> copy object data from vModel, creating copied of contained values </summary>
        internal void CopyFrom(cVFFieldList vModel)
        {
            mFields.Clear();
            foreach (cVFField lVFF in vModel.mFields)
            {
                // Each field is copied, so later edits to this list's fields never reach vModel.
                mFields.Add(new cVFField(lVFF));
            }
        }

        internal void RemoveOldFields(cVFFieldList vAllowInVF, cVFFieldList vKnownInVF)
        {
            // A field is dropped when the file no longer knows or allows it, but sort fields are
            // always kept.
            for (int i = mFields.Count - 1; i >= 0; i--)
            { //do not remove sort columns (undocumented)
                cVFField lField = mFields[i];
                if (vKnownInVF.Contains(lField) == false ||
                    vAllowInVF.Contains(lField) == false)
                {
                    if (lField.IsSortField == false)
                        mFields.RemoveAt(i);
                }
            }
        }

        internal void AddIfAllowed(cVFField vField, cVFFieldList vAllow)
        {
            if (vAllow.Contains(vField) && !Contains(vField))
                Add(new cVFField(vField));
        }

        internal cVFField FieldOfFT(gM.nFT veFT)
        {
            foreach (cVFField lField in mFields)
            {
                if (lField.FieldType == veFT)
                    return lField;
            }
            return null;
        }

        /// <summary>
        /// Add CatName fields after the CatRef fields they stem from.
        /// </summary>
        internal void AddMissingCatNameFields()
        {
            // A new list is built because mFields cannot be changed while it is being enumerated.
            // Each missing CatName is inserted directly after its CatRef.
            List<cVFField> leNew = new List<cVFField>();
            foreach (cVFField lField in mFields)
            {
                leNew.Add(lField);
                if (lField.FieldType == gM.nFT.CatRef)
                {
                    // Contains checks the old list, so if two CatRefs share a table, two CatName
                    // fields get added.
                    if (Contains(gM.nFT.CatName, lField.CatTableName) == false)
                        leNew.Add(new cVFField(lField.CatTableName, gM.nFT.CatName));
                }
            }
            mFields = leNew;
        }

        private static string msTABLE_SEP_FIELD_BRACK_1_VT4 = maTABLE_SEP_VT4.ToString() + maFIELD_BRACK_1_VT4;

    }
}
