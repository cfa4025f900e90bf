/*
 * Converts a vocabulary file stored as an XML DataSet into a cVF object, and tells such files
 * apart by their first bytes. The DataSet holds the tables Voc, Style and VProperty plus one table
 * per category. A cVFVT4 is built from a path or a memory stream, which loads the DataSet. ToVF
 * then binds the three main tables and reads file-wide settings from the key/value property table
 * through GetProp. After that it loads styles, turns each other table with a known field type into
 * a cUpgradeCat, reads every vocabulary row into a cVoc, and applies version-dependent fixes. The
 * static FileIsDataSet overloads only inspect the leading bytes and never load the DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.VP;
namespace Vok.Core.Upgrade
{
    /// <summary>
    /// Single-use loader: a constructor fills mdset, ToVF copies its content into a destination,
    /// and Dispose releases the DataSet and the bound tables.
    /// </summary>
    class cVFVT4
    {
        #region InitAutoTextDelStylesInBracksSuggest
        /// <summary>
        /// Maps train-file names to false; LoadProp looks up the loaded file's TrainFile here, and
        /// any name not listed keeps the default of true for deleting styles in brackets in auto
        /// texts.
        /// </summary>
        private static Dictionary<string, bool> InitAutoTextDelStylesInBracksSuggest()
        {
            // Every entry has the value false, so only membership of a name changes the result.
            Dictionary<string, bool> ret = new Dictionary<string, bool>() {
            { "Eng-Bus-20020202-020202-LKG", false },
            { "Eng-Bus-20020202-020202-LKG-Demo",false},
            { "Eng-Gru-20020202-020202-LKG",false},
            { "Eng-Gru-20020202-020202-LKG-Demo",false},
            { "Fra-Gru-20020202-020202-LKG",false},
            { "Fra-Gru-20020202-020202-LKG-Demo",false},
            { "Ita-Gru-20020202-020202-LKG",false},
            { "Ita-Gru-20020202-020202-LKG-Demo",false},
            { "Spa-Gru-20020202-020202-LKG",false},
            { "Spa-Gru-20020202-020202-LKG-Demo",false},
            { "Eng-Der-20020202-020202-LKG",false},
            { "Fra-Der-20020202-020202-LKG",false},
            { "Ita-Der-20020202-020202-LKG",false},
            { "Spa-Der-20020202-020202-LKG", false } };
            return ret;
        }

        #endregion

        #region Variablen
        /// <summary>
        /// Optional prefix that FileIsDataSet skips before it compares the start tags.
        /// </summary>
        private static byte[] myBYTE_ORDER_MARKS_UTF8 = { 0xEF, 0xBB, 0xBF };
        /// <summary>
        /// First of two start tags; a file counts as a DataSet if either one sits right after the
        /// optional prefix.
        /// </summary>
        private static byte[] myOLD_FORMAT_START_TAG_XML_X = { 0x3C, 0x3F, 0x78, 0x6D, 0x6C };
        private static byte[] myOLD_FORMAT_START_TAG_VOKABELDATEI = { 0x3C, 0x56, 0x6F, 0x6B, 0x61, 0x62, 0x65, 0x6C, 0x64, 0x61, 0x74, 0x65, 0x69, 0x3E };
        /// <summary>
        /// Length of the prefix plus the longer tag: 3 + Math.Max(5, 14) = 17 bytes, so even a file
        /// holding only the shorter tag must be at least 17 bytes long to be recognised.
        /// </summary>
        private static int miOLD_FORMAT_START_TAG_MAX_LENGTH = myBYTE_ORDER_MARKS_UTF8.Length + Math.Max(myOLD_FORMAT_START_TAG_XML_X.Length, myOLD_FORMAT_START_TAG_VOKABELDATEI.Length);
         internal const int miREQ_VERSION = 40000; // FileVersion 4.0
        
        internal const string msDATA_SET_NAME = "Vokabeldatei";

        /// <summary>
        /// Names of the three fixed tables; ToVF skips these when it turns the remaining tables
        /// into categories.
        /// </summary>
        internal const string msTABLE_VOC = "Voc";
        internal const string msTABLE_STY = "Style";
        internal const string msTABLE_PROP = "VProperty";

        public const string msCOL_CAT_ALIAS = "Alias";
        /// <summary>
        /// Numeric and text category tables share the column names Min and Max; CreateNewCat
        /// chooses how to read them from the table's field type.
        /// </summary>
        public const string msCOL_CAT_NUM_MIN = "Min";
        public const string msCOL_CAT_NUM_MAX = "Max";
        public const string msCOL_CAT_TEXT_MIN = "Min";
        public const string msCOL_CAT_TEXT_MAX = "Max";

        /// <summary>
        /// Suffix that marks a reference column in the Voc table, e.g. table Unit is referenced by
        /// column Unit_Nr.
        /// </summary>
        internal const string msID_SUFFIX = "_Nr";

        /// <summary>
        /// Column names of the property table, which stores one setting per row as a key/value
        /// pair.
        /// </summary>
        private const string msCOL_PROP_KEY = "Key";
        private const string msCOL_PROP_VALUE = "Value";

        internal const string msPROP_FIELD_TYPE = "FieldType";

        /// <summary>
        /// Filled by a constructor and read by ToVF; the three tables below are only bound inside
        /// ToVF, so GetProp and SetProp need ToVF to have begun first.
        /// </summary>
        DataSet mdset;
        DataTable mdtabVoc;
        DataTable mdtabSty;
        DataTable mdtabProp;

        /// <summary>
        /// Replaced in LoadProp with the FieldType_ properties of the Voc columns, and read by ToVF
        /// afterwards to decide which extra tables become categories.
        /// </summary>
        internal cVFFieldTypes mFieldTypes = new cVFFieldTypes();

        /// <summary>
        /// Rotating search cursors for SetProp and GetProp; each search starts right after the row
        /// found last, so keys read in stored order are found after one step.
        /// </summary>
        int miSetPropRow = 0;
        int miGetPropRow = 0;

        /// <summary>
        /// Built once per process from the static initializer above and shared by all instances.
        /// </summary>
        private static Dictionary<string, bool> mdicAutoTextDelStylesInBracks = InitAutoTextDelStylesInBracksSuggest();


        #endregion

        #region Konstruktion u Destruktion

        /// <summary>
        /// Returns the ID suffix without its leading character, so "_Nr" gives "Nr" whatever table
        /// name is passed.
        /// </summary>
        public static string IDColumn(string vsTableName)
        {
            return msID_SUFFIX.Substring(1);
        }
        /// <summary>
        /// Appends the suffix: IDRefColumn("Unit") gives "Unit_Nr".
        /// </summary>
        public static string IDRefColumn(string vsTableName)
        {
            return vsTableName + msID_SUFFIX;
        }
        /// <summary>
        /// Cuts off as many characters as the suffix has, so "Unit_Nr" gives "Unit"; the name must
        /// end with the suffix, and a name shorter than three characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string TableOfIDRefColumn(string vsIDRefColumnName)
        {
            return vsIDRefColumnName.Substring(0, vsIDRefColumnName.Length - msID_SUFFIX.Length);
        }
        internal static bool IsIDRefColumn(string vsColumnName)
        {
            return gV.StrEndsWithT(vsColumnName, msID_SUFFIX);
        }
        /// <summary>
        /// Compares case-insensitively by lowering both sides, so "NR", "nr" and "Nr" all match.
        /// </summary>
        internal static bool IsIDColumn(string vsColumnName)
        {
            return (vsColumnName.ToLower() == "Nr".ToLower());
        }

        internal static string IDSuffix { get { return msID_SUFFIX; } }

        /// <summary>
        /// Loads data and schema together, so column types come from the file's inline schema
        /// rather than being inferred.
        /// </summary>
        internal cVFVT4(string vsPth)
        {
            mdset = new DataSet(cVFVT4.msDATA_SET_NAME);
            mdset.ReadXml(vsPth, XmlReadMode.ReadSchema);
        }

        internal cVFVT4(MemoryStream vmst)
        {
            // Rewinds first, because the stream may have been read before, e.g. by FileIsDataSet.
            vmst.Position = 0;
            mdset = new DataSet(cVFVT4.msDATA_SET_NAME);
            mdset.ReadXml(vmst, XmlReadMode.ReadSchema);
        }

        /// <summary>
        /// Fills vVFDest and returns Other only when LoadProp rejects the required version; on
        /// success it returns None. With vbSettingsOnly set, the properties, styles and categories
        /// are loaded but no vocabulary rows, and no hash table is created.
        /// </summary>
        internal gM.nVFOpenError ToVF(cVF vVFDest, gM.nVersion veVersion, string vsVFPth, cFile.nLocation veVFLocation, cUser vUser, cUI vUI
            ,bool vbShowErrorMsg
                        , bool vbShowFontMissingMsg
            , bool vbSettingsOnly = false
            )
        {
            // Clears vocabularies and categories first, so categories and vocs added below are not
            // mixed with earlier content.
            vVFDest.ClearVocsAndCats(null);

            // These bindings must come before LoadProp, since GetProp searches mdtabProp and
            // LoadProp walks the columns of mdtabVoc.
            this.mdtabVoc = mdset.Tables[msTABLE_VOC];
            this.mdtabSty = mdset.Tables[msTABLE_STY];
            this.mdtabProp = mdset.Tables[msTABLE_PROP];

            vVFDest.mbMediaSourcesChanged = false;

            // Properties are read first because they supply the file version that LoadSty and the
            // later fixes branch on, and they rebuild mFieldTypes, which TableType needs in the
            // loop below.
            int iFileVersion = LoadProp(vVFDest, veVersion, false, vUI, vsVFPth, veVFLocation, vUser);
            // LoadProp returns -1 when the file requires a newer reader; it returns 0 for V1/V2
            // without loading anything, and that still passes this check.
            if (iFileVersion < 0) return gM.nVFOpenError.Other;

            LoadSty(vVFDest, veVersion, vbShowFontMissingMsg, iFileVersion, vUser, vUI);

            // Each table other than the three fixed ones becomes a category, unless its name, or
            // its name with the ID suffix, has no field type recorded in the properties.
            foreach (DataTable dtab in mdset.Tables)
            {
                if (dtab.TableName == msTABLE_VOC) continue;
                if (dtab.TableName == msTABLE_STY) continue;
                if (dtab.TableName == msTABLE_PROP) continue;
                gM.nFT eType = TableType(dtab.TableName, mFieldTypes);
                if (eType == gM.nFT.Unknown) continue;
                cUpgradeCat cat = CreateNewCat(dtab, eType);
                vVFDest.AddCatInternal(cat);
            }

            cHashConversionTable hashWriteAccess = null;
            if (!vbSettingsOnly) {
                // Mapping from each row's old Hash to the new voc.Hash; it is saved at the end and
                // handed to vUser.UpdateTrainResults.
                hashWriteAccess = cHashConverter.GetWriteAccessTable(vUI);

                // Older files may lack a Hash column; then no mapping entries are added and the
                // old hash stays 0.
                bool hasHashCol = mdtabVoc.Columns.Contains("Hash");

                // Read all vocs
                foreach (DataRow drow in mdtabVoc.Rows)
                {
                    int iNr = gV.ObjInt(drow["Nr"], 0, 0);

                    int old_hash = hasHashCol ? gV.ObjInt(drow["Hash"], 0, 0) : 0;
                    // The voc keeps the row's Nr, so SelRef references stored as numbers in other
                    // rows stay valid.
                    cVoc voc = vVFDest.NewVoc(iNr);
                    voc.mtCreated = gV.ObjDtm(drow["DateCreated"]);
                    voc.mtChanged = gV.ObjDtm(drow["DateChanged"]);
                    string caption1 = gV.ObjStr(drow["L1"], "", "");
                    string caption2 = gV.ObjStr(drow["L2"], "", "");
                    // Both sides are converted from the stored text format before being set as the
                    // entries.
                    voc.SetVEntries(cVDataVT4.ConvertToVT7(caption1, false), cVDataVT4.ConvertToVT7(caption2, false));
                    // Runs over all categories added above, so each voc gets one reference per
                    // category table.
                    foreach (cUpgradeCat cat in vVFDest.Cats)
                    {
                        SetRef(drow, cat, voc);
                    }

                    if (hasHashCol)
                        hashWriteAccess.Add(old_hash, voc.Hash);

                    vVFDest.AddVoc(voc, -1);
                }
            }

            // Runs after all vocs are added, because one of its fixes rewrites voc entries.
            UpdateToV40028(vVFDest, iFileVersion);
            // LoadEnd comes before the hash table is saved and the train results are updated, so
            // those steps see the fully loaded file.
            vVFDest.LoadEnd(vUI);
            if (hashWriteAccess != null) hashWriteAccess.SaveIfChanged(vUI);

            if (vUser != null)
            {
                vUser.UpdateTrainResults(hashWriteAccess, true, vUI);
            }
            return gM.nVFOpenError.None;
        }
        /// <summary>
        /// Builds one cUpgradeCat from a category table: each row gives an item whose caption comes
        /// from the column named like the table and whose scope depends on the field type. Example:
        /// a SelNum row with Min 1 and Max 5 gets a scope built by ScopeFromRange(1, 5).
        /// </summary>
        internal static cUpgradeCat CreateNewCat(DataTable dtab, gM.nFT veTableType)
        {
            string sTableName = dtab.TableName;
            cUpgradeCat ret = new cUpgradeCat(sTableName, veTableType);
            foreach (DataRow drow in dtab.Rows)
            {
                string caption = gV.ObjStr(drow[sTableName], "", "");
                string scope = "";
                switch (veTableType)
                {
                    case gM.nFT.OLD_SelRef:
                        // For SelRef tables the scope comes from the row's Nr column, since
                        // IDColumn always yields "Nr".
                        scope = cCatItem.ScopeFromInt(gV.ObjInt(drow[IDColumn(sTableName)], 0, 0));
                        break;
                    case gM.nFT.OLD_SelAttr:
                        scope = cCatItem.ScopeFromAlias(gV.ObjStr(drow[cVFVT4.msCOL_CAT_ALIAS], "", ""));
                        break;
                    case gM.nFT.OLD_SelNum:
                        scope = cCatItem.ScopeFromRange(gV.ObjSng(drow[cVFVT4.msCOL_CAT_NUM_MIN], 0, 0), gV.ObjSng(drow[cVFVT4.msCOL_CAT_NUM_MAX], 0, 0));
                        break;
                    case gM.nFT.OLD_SelText:
                        scope = cCatItem.ScopeFromRange(gV.ObjStr(drow[cVFVT4.msCOL_CAT_TEXT_MIN], "", ""), gV.ObjStr(drow[cVFVT4.msCOL_CAT_TEXT_MAX], "", ""));
                        break;
                    default:
                        gM.UnexpectedCase("");
                        // Rows of an unhandled type are skipped entirely, so no item is added for
                        // them.
                        continue;
                }
                ret.Add(caption, scope, "");
            }
            // Quote marks are removed after all items are added; SetRef checks QuotMarksRemoved so
            // that voc values are stripped the same way and still match the captions.
            ret.RemoveQuotMarks();
            return ret;
        }

        /// <summary>
        /// Copies one voc row's value for a category into the voc. SelRef reads the number from the
        /// &lt;table&gt;_Nr column; the other types read the column named like the table, e.g. Unit
        /// for table Unit.
        /// </summary>
        internal static void SetRef(DataRow vdrow, cUpgradeCat vCat, cVoc vVoc)
        {
            string sField_Tit = vCat.TableName;
            gM.nFT type = vCat.OriginalFT;
            switch (type)
            {
                case gM.nFT.OLD_SelRef:
                    int iNr = gV.ObjInt(vdrow[IDRefColumn(sField_Tit)], 0, 0);
                    vVoc.SetRef(sField_Tit, iNr);
                    break;
                case gM.nFT.OLD_SelAttr:
                    string s = gV.ObjStr(vdrow[sField_Tit], "", "");
                    // Only done when the category's own captions lost their quote marks, keeping
                    // both sides comparable.
                    if (vCat.QuotMarksRemoved) s = cUpgradeCat.RemoveQuotMarks(s, true);
                    vVoc.SetRef(sField_Tit, s);
                    break;
                case gM.nFT.OLD_SelNum:
                    float sng = gV.ObjSng(vdrow[sField_Tit], 0, 0);
                    vVoc.SetRef(sField_Tit, sng);
                    break;
                case gM.nFT.OLD_SelText:
                    string sValue = gV.ObjStr(vdrow[sField_Tit], "", "");
                    vVoc.SetRef(sField_Tit, sValue);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
        }

        /// <summary>
        /// Looks up the table name itself first and, if unknown, the reference column name, e.g.
        /// Unit and then Unit_Nr, because SelRef tables are registered under their reference
        /// column.
        /// </summary>
        private static gM.nFT TableType(string vsTableName, cVFFieldTypes vFieldTypes)
        {
            gM.nFT ret = vFieldTypes.GetFieldType(vsTableName);
            if (ret == gM.nFT.Unknown)
            {
                ret = vFieldTypes.GetFieldType(IDRefColumn(vsTableName));
            }
            return ret;
        }

        /// <summary>
        /// Applies fixes that depend on the file version and the TrainFile property; it must run
        /// after the vocs are loaded.
        /// </summary>
        internal static void UpdateToV40028(cVF vVFDest, int viFileVersion)
        {
            string sTit;
            // Files older than 30903 with one of two specific train-file names have their first
            // side converted by LoadFileEndConvertTheo.
            if (viFileVersion < 30903)
            {
                sTit = vVFDest.msTrainFile;
                if (sTit == "Gri-Reh-20050315-120000-VR" || sTit == "Heb-Stä-20050315-120000-VR")
                {
                    LoadFileEndConvertTheo(vVFDest);
                }
            }


            // For files older than 40028 with one of the listed train-file names and a target
            // group that is not German, each German side gets the German special characters,
            // unless it already has some.
            if (viFileVersion < 40028)
            {
                sTit = vVFDest.msTrainFile;
                if (sTit == "Deu-LA1-ELL_20091201-120000-LKG" || sTit == "Deu-LA1-ENG_20091201-120000-LKG" || sTit == "Deu-LA1-ITA_20091201-120000-LKG" || sTit == "Deu-LA1-SPA_20091201-120000-LKG" || sTit == "Deu-LA1-TUR_20091201-120000-LKG")
                {
                    if (!vVFDest.TargetGroup.IsoLang.IsGerman)
                    {
                        for (int i = 1; i <= 2; i++)
                        {
                            if (vVFDest.Lang(i).IsoLang.IsGerman)
                            {
                                if (string.IsNullOrEmpty(vVFDest.msSpecialChar[i])) vVFDest.msSpecialChar[i] = "äöüß";
                            }
                        }
                    }
                }
            }

        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the DataSet and the bound tables and sets each field to null, so repeated calls
        /// do nothing.
        /// </summary>
        internal void Dispose()
        {
            if (mdset != null)
            {
                mdset.Dispose();
                mdset = null;
            }
            if (mdtabVoc != null)
            {
                mdtabVoc.Dispose();
                mdtabVoc = null;
            }
            if (mdtabSty != null)
            {
                mdtabSty.Dispose();
                mdtabSty = null;
            }
            if (mdtabProp != null)
            {
                mdtabProp.Dispose();
                mdtabProp = null;
            }
        }
        #endregion
        #region Properties (VF) - ErstellerTel
        /// <summary>
        /// Stores an ISO language as its code from Code(true), or as an empty string when the
        /// language is null.
        /// </summary>
        private void SetProp(string vsKey, cIsoLang vIsoLang)
        {
            string sValue = vIsoLang == null ? "" : vIsoLang.Code(true);
            SetProp(vsKey, sValue);
        }

        /// <summary>
        /// Updates the value of an existing key, or appends a new row when the key is absent. The
        /// search starts after miSetPropRow and wraps around: with 3 rows and the cursor at 1, it
        /// checks rows 2, 0 and then 1, stopping when it is back at the start.
        /// </summary>
        internal void SetProp(string vsKey, string vsValue)
        {
            bool fRowExists = false;
            if (mdtabProp.Rows.Count > 0)
            {
                // Resets a cursor that is out of range after rows were removed, so the first index
                // used stays valid.
                if (miSetPropRow >= mdtabProp.Rows.Count) miSetPropRow = 0;
                int iStop = miSetPropRow;
                do
                {
                    miSetPropRow = miSetPropRow + 1;
                    if (miSetPropRow >= mdtabProp.Rows.Count) miSetPropRow = 0;
                    if (gV.ObjStr(mdtabProp.Rows[miSetPropRow][msCOL_PROP_KEY], "", "") == vsKey)
                    {
                        fRowExists = true;
                        break;
                    }
                } while (miSetPropRow != iStop);
            }
            // On a match the cursor is left on the found row, so the next search starts just after
            // it.
            if (fRowExists)
            {
                mdtabProp.Rows[miSetPropRow][msCOL_PROP_VALUE] = vsValue;
            }
            else
            {
                DataRow drow = mdtabProp.NewRow();
                drow[msCOL_PROP_KEY] = vsKey;
                drow[msCOL_PROP_VALUE] = vsValue;
                mdtabProp.Rows.Add(drow);
            }
        }

        /// <summary>
        /// Returns the value for vsKey, or "" when no row has that key; it uses the same
        /// wrap-around search as SetProp, but with its own cursor.
        /// </summary>
        internal string GetProp(string vsKey)
        {
            bool fFound = false;
            if (miGetPropRow >= mdtabProp.Rows.Count) miGetPropRow = 0;
            int iStop = miGetPropRow;
            do
            {
                miGetPropRow = miGetPropRow + 1;
                if (miGetPropRow >= mdtabProp.Rows.Count) miGetPropRow = 0;
                if (gV.ObjStr(mdtabProp.Rows[miGetPropRow][msCOL_PROP_KEY], "", "") == vsKey)
                {
                    fFound = true;
                    break;
                }
            } while (miGetPropRow != iStop);
            // A missing key and a key with an empty value both yield "", so callers cannot tell
            // them apart.
            if (!fFound) return "";
            return gV.ObjStr(mdtabProp.Rows[miGetPropRow][msCOL_PROP_VALUE], "", "");
        }

        /// <summary>
        /// Deletes only the first row with vsKey and reports whether one was removed; any exception
        /// also gives false.
        /// </summary>
        private bool RemoveProp(string vsKey)
        {
            try
            {
                int iCount = mdtabProp.Rows.Count;
                for (int i = 0; i < iCount; i++)
                {
                    if (gV.ObjStr(mdtabProp.Rows[i][msCOL_PROP_KEY], "", "") == vsKey)
                    {
                        mdtabProp.Rows.Remove(mdtabProp.Rows[i]);
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads all file-wide settings from the property table into vVFDest and returns the
        /// FileVersion, or -1 when ReqVersion is higher than this reader supports. Many settings
        /// are read differently depending on how old the file is; missing keys come back as "" and
        /// are converted from there. With vbPeekOnly set, media sources are not built and no
        /// version error is shown.
        /// </summary>
        private int LoadProp(cVF vVFDest, gM.nVersion veVersion, bool vbPeekOnly, cUI vUI
            , string vsVFPth = "", cFile.nLocation veVFLocation = cFile.nLocation.NotFound, cUser vUser = null)
        {
            // V1 and V2 are not handled here; they return 0 without loading anything.
            if (veVersion == gM.nVersion.V1 | veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase("");
                return 0;
            }
            // Both versions are stored as text properties, converted to int; ReqVersion is kept on
            // vVFDest before the check.
            vVFDest.miReqVersion = gV.DataInt(GetProp("ReqVersion"));
            int iFileVersion = gV.DataInt(GetProp("FileVersion"));
            vVFDest.miFileVersion = iFileVersion;

            if (40143 < vVFDest.miReqVersion)
            {
                if (!vbPeekOnly) vUI.VersionError(vsVFPth, vVFDest.miReqVersion);
                return -1;
            }
            int iVocCount = gV.DataInt(GetProp("VocCount"));

            // Before 30907 languages were stored by name only and are resolved through the
            // language infos; later files also store an ISO code.
            if (iFileVersion < 30907)
            {
                vVFDest.SetLang(1, new cLanguage(GetProp("Lang_1"), gM.mLangInfos, vUI));
                vVFDest.SetLang(2, new cLanguage(GetProp("Lang_2"), gM.mLangInfos, vUI));
            }
            else
            {
                vVFDest.SetLang(1, new cLanguage(GetProp("Lang_1"), GetProp("LangISO_1")));
                vVFDest.SetLang(2, new cLanguage(GetProp("Lang_2"), GetProp("LangISO_2")));
            }
            vVFDest.miDefStyWrd[0] = gV.DataInt(GetProp("MainSty"));
            if (iFileVersion < 40012)
            {
                vVFDest.miDefStyWrd[1] = gV.DataInt(GetProp("MainSty_1"));
                vVFDest.miDefStyWrd[2] = gV.DataInt(GetProp("MainSty_2"));
                                                                          // MainSty for phrases and add info was not available as FileSettings option in older versions of Vok Trainer, but was identical to MainSty
                vVFDest.miDefStyPhr[1] = vVFDest.miDefStyWrd[1];
                vVFDest.miDefStyPhr[2] = vVFDest.miDefStyWrd[2];
                vVFDest.miDefStyAddInf[1] = vVFDest.miDefStyWrd[1];
                vVFDest.miDefStyAddInf[2] = vVFDest.miDefStyWrd[2];
            }
            else
            {
                vVFDest.miDefStyWrd[1] = gV.DataInt(GetProp("DefStyWrd_1"));
                vVFDest.miDefStyWrd[2] = gV.DataInt(GetProp("DefStyWrd_2"));
                vVFDest.miDefStyPhr[1] = gV.DataInt(GetProp("DefStyPhr_1"));
                vVFDest.miDefStyPhr[2] = gV.DataInt(GetProp("DefStyPhr_2"));
                vVFDest.miDefStyAddInf[1] = gV.DataInt(GetProp("DefStyAddInf_1"));
                vVFDest.miDefStyAddInf[2] = gV.DataInt(GetProp("DefStyAddInf_2"));
            }

            // Index 0 holds the file-wide value, indexes 1 and 2 the two language sides, as with
            // the default style arrays above.
            vVFDest.mhMainCS[0] = gV.DataSho(GetProp("MainCS"));
            vVFDest.mhMainCS[1] = gV.DataSho(GetProp("MainCS_1"));
            vVFDest.mhMainCS[2] = gV.DataSho(GetProp("MainCS_2"));

            vVFDest.msSpecialChar[1] = GetProp("SpecialChar_1");
            vVFDest.msSpecialChar[2] = GetProp("SpecialChar_2");

            vVFDest.mbImeSupport[1] = gV.DataBln(GetProp("IMESupport_1"));
            vVFDest.mbImeSupport[2] = gV.DataBln(GetProp("IMESupport_2"));
            vVFDest.mbAlignMirror[1] = gV.DataBln(GetProp("AlignMirror_1"));
            vVFDest.mbAlignMirror[2] = gV.DataBln(GetProp("AlignMirror_2"));

            // Chooses the media collection language for each of the two sides. From 30911 all five
            // media types are stored separately; before that only audio and a Pho entry exist.
            for (int i = 1; i <= 2; i++)
            {
                try
                {
                    if (iFileVersion >= 30911)
                    {
                        vVFDest.mUseMediaColls[0, i] = new cIsoLang(GetProp("UseMediaCollsAud_" + gV.DataStr(i)));
                        vVFDest.mUseMediaColls[1, i] = new cIsoLang(GetProp("UseMediaCollsPic_" + gV.DataStr(i)));
                        vVFDest.mUseMediaColls[2, i] = new cIsoLang(GetProp("UseMediaCollsVid_" + gV.DataStr(i)));
                        vVFDest.mUseMediaColls[3, i] = new cIsoLang(GetProp("UseMediaCollsTxt_" + gV.DataStr(i)));
                        vVFDest.mUseMediaColls[(int)gM.nMT.Pho, i] = new cIsoLang(GetProp("UseMediaCollsPho_" + gV.DataStr(i)));
                    }
                    else
                    {
                        // Below 30906 the value is an old enum number that FromMediaCollLang_OLD
                        // converts; from 30906 it is an ISO string.
                        if (iFileVersion < 30906)
                        {
                            vVFDest.mUseMediaColls[0, i] = cIsoLang.FromMediaCollLang_OLD((cIsoLang.nMediaCollLang_OLD)gV.DataInt(GetProp("UseInstalledAud_" + gV.DataStr(i)), 0));
                            vVFDest.mUseMediaColls[(int)gM.nMT.Pho, i] = cIsoLang.FromMediaCollLang_OLD((cIsoLang.nMediaCollLang_OLD)gV.DataInt(GetProp("UseInstalledPho_" + gV.DataStr(i)), 0));
                        }
                        else
                        {
                            vVFDest.mUseMediaColls[0, i] = new cIsoLang(GetProp("UseInstalledAud_" + gV.DataStr(i)));
                            vVFDest.mUseMediaColls[(int)gM.nMT.Pho, i] = new cIsoLang(GetProp("UseInstalledPho_" + gV.DataStr(i)));
                        }
                        // A missing audio setting falls back to the side's language, and picture,
                        // video and text share the audio value.
                        if (vVFDest.mUseMediaColls[0, i] == null) vVFDest.mUseMediaColls[0, i] = vVFDest.Lang(i).IsoLang;
                        vVFDest.mUseMediaColls[1, i] = vVFDest.mUseMediaColls[0, i];
                        vVFDest.mUseMediaColls[2, i] = vVFDest.mUseMediaColls[0, i];
                        vVFDest.mUseMediaColls[3, i] = vVFDest.mUseMediaColls[0, i];
                        if (vVFDest.mUseMediaColls[4, i] == null) vVFDest.mUseMediaColls[4, i] = vVFDest.Lang(i).IsoLang;
                        // The old keys are removed from the property table once they have been
                        // converted.
                        RemoveProp("UseInstalledAud_" + gV.DataStr(i));
                        RemoveProp("UseInstalledPho_" + gV.DataStr(i));
                    }
                }
                catch
                {
                    // Any exception leaves all five collections of that side null.
                    for (int j = 0; j < 5; j++)
                        vVFDest.mUseMediaColls[j, i] = null;
                }
            }

            try
            {
                // Invalid values make the catch fall back to None for both sides; files older than
                // 30003 are overwritten further down anyway.
                vVFDest.meHapiLangs[1] = (gM.nHapiLang)(gV.DataInt(GetProp("HAPILang_1"), 0));
                vVFDest.meHapiLangs[2] = (gM.nHapiLang)(gV.DataInt(GetProp("HAPILang_2"), 0));
            }
            catch
            {
                vVFDest.meHapiLangs[1] = gM.nHapiLang.None;
                vVFDest.meHapiLangs[2] = gM.nHapiLang.None;
            }
            vVFDest.mtDateTimeChanged = gV.DataDtm(GetProp("DateTimeChanged"));
            vVFDest.mtDateTimeChangedIndex = gV.DataDtm(GetProp("DateTimeChangedIndex"));
            vVFDest.mtDateTimeCreated = gV.DataDtm(GetProp("DateTimeCreated"));
            vVFDest.msAuthor = GetProp("Author");
            vVFDest.meAuthorType = (gM.nAuthorType)gV.DataInt(GetProp("AuthorType"));
            vVFDest.msCopyright = GetProp("Copyright");
            vVFDest.mbEnterAuthor = gV.DataBln(GetProp("EnterAuthor"));
            vVFDest.msContents = GetProp("Content");
            vVFDest.msComment = GetProp("Comment");
            string abbRtf = GetProp("Abbreviations");
            // Abbreviations are only parsed from RTF for files older than 40102.
            if (iFileVersion < 40102) vVFDest.Abbrevs = cAbbrevs.FromRtf(abbRtf);
            // Edit messages did not exist before 40015, so older files start with a hidden, empty
            // message.
            if (iFileVersion < 40015)
            {
                vVFDest.mbEditMessageVisible = false;
                vVFDest.msEditMessage = "";
            }
            else
            {
                vVFDest.mbEditMessageVisible = gV.DataBln(gV.ObjStr(GetProp("ShowEditMessage"), "", ""));
                vVFDest.msEditMessage = gV.ObjStr(GetProp("EditMessage"), "", "");
            }
            vVFDest.mbForDemo = gV.DataBln(GetProp("FileType"));


            string sVFDiry = gIO.DiryOf(vsVFPth);
            string sVFFold = gIO.FolderOfDiry(gIO.DiryOf(vsVFPth));
            string sVFFile = gIO.FileOf(vsVFPth);
            // Media sources are built from the stored path strings, resolved against the file's
            // directory, folder and name, with dynamic sources added afterwards; a peek-only read
            // skips this.
            if (!vbPeekOnly)
            {
                for (int i = 1; i <= 2; i++)
                {
                    cMediaSources medSrcs = new cMediaSources();
                    medSrcs.SourcesOfType(gM.nMT.Aud).FromStringV(veVersion, GetProp("MedPathAud_" + gV.DataStr(i)), sVFDiry, sVFFold, sVFFile, veVFLocation, vUser);
                    medSrcs.SourcesOfType(gM.nMT.Pic).FromStringV(veVersion, GetProp("MedPathPic_" + gV.DataStr(i)), sVFDiry, sVFFold, sVFFile, veVFLocation, vUser);
                    medSrcs.SourcesOfType(gM.nMT.Vid).FromStringV(veVersion, GetProp("MedPathVid_" + gV.DataStr(i)), sVFDiry, sVFFold, sVFFile, veVFLocation, vUser);
                    medSrcs.SourcesOfType(gM.nMT.Txt).FromStringV(veVersion, GetProp("MedPathTxt_" + gV.DataStr(i)), sVFDiry, sVFFold, sVFFile, veVFLocation, vUser);
                    medSrcs.SourcesOfType(gM.nMT.Pho).FromStringV(veVersion, GetProp("MedPathPho_" + gV.DataStr(i)), sVFDiry, sVFFold, sVFFile, veVFLocation, vUser);
                    medSrcs.AddDynamicSources(vVFDest, i, gM.mInstallInfo);
                    vVFDest.mMediaSources[i] = medSrcs;
                }
            }

            // Before 30907 only the folder name was stored, so the target group is inferred; later
            // files store folder and target group with ISO codes.
            if (iFileVersion < 30907)
            {
                vVFDest.Folder = new cLanguage(GetProp("Folder"), gM.mLangInfos, vUI);
                vVFDest.InferTargetGroup();
            }
            else
            {
                vVFDest.Folder = new cLanguage(GetProp("Folder"), GetProp("FolderISO"));
                vVFDest.TargetGroup = new cLanguage(GetProp("TargetGroup"), GetProp("TargetGroupISO"));
            }
            vVFDest.msTrainFile = GetProp("TrainFile");
            // All train types are allowed first, before TrainTypes is read.
            vVFDest.SetAllowsAllTrainTypes(true);
            vVFDest.msTrainTypes = GetProp("TrainTypes");
            vVFDest.msTrainCont = GetProp("TrainCont");
            // CurTrain is stored one-based, so 1 is subtracted before ValidTrainType checks it.
            vVFDest.meCurTrainType = gM.ValidTrainType(gV.DataInt(GetProp("CurTrain")) - 1);
            vVFDest.meDirection = (gM.nDirecSel)gV.DataInt(GetProp("Direction"));
            vVFDest.mUnitOptOnce.FromStringV(veVersion, GetProp("UnitOptCommon"), vUI);
            // Slots 1 to 9 for each of the two sides; the key is built from u + 1 and i, so slot u
            // reads the entry numbered one higher.
            for (int u = 1; u < 10; u++)
                for (int i = 0; i < 2; i++)
                    vVFDest.mUnitOptEach[u, i].FromStringV(veVersion, GetProp("UnitOptSpecific_" + gV.DataStr(u + 1) + "_" + gV.DataStr(i)), vUI);

            // Before 30911 no orientation was stored; only files whose special settings are
            // VerbTables become vertical.
            if (iFileVersion < 30911)
            {
                if (vVFDest.SpecialSettings == cVF.nSpecialSettings.VerbTables) vVFDest.mbTableOrientationVertical = true;
                else vVFDest.mbTableOrientationVertical = false;
            }
            else vVFDest.mbTableOrientationVertical = gV.DataBln(GetProp("TableOrientationVertical"));

            // The same known-column string serves as both field lists of mFieldsKnown and as the
            // reference for the set and allow lists.
            string sColsKnown = GetProp("ColsKnown");
            vVFDest.mFieldsKnown = new cVFFieldList(sColsKnown, sColsKnown, true, iFileVersion);

            vVFDest.mFieldListsSet.FromStringVT4(
                GetProp("SetSort"), GetProp("SetSortTut"), GetProp("SetChapDir"), GetProp("SetEditVoc"), GetProp("SetEditAdd"), GetProp("SetEditCat")
                , iFileVersion, sColsKnown);
            vVFDest.mFieldListsAllow.FromStringVT4(
                GetProp("AllowSort"), GetProp("AllowSortTut"), GetProp("AllowChapDir"), GetProp("AllowEditVoc"), GetProp("AllowEditAdd"), GetProp("AllowEditCat")
                , iFileVersion, sColsKnown);
            vVFDest.meFilterSort = (cVF.nFilterSort)gV.DataInt(GetProp("FilterSort"));
            vVFDest.msWikiBaseUrl = GetProp("WikiBaseURL");
            vVFDest.msWikiPageName = GetProp("WikiPageName");
            vVFDest.msWikiPageUrl = GetProp("WikiPageURL");
            vVFDest.msWikiRevisionID = GetProp("WikiRevisionID");
            vVFDest.msWikiTimeStamp = GetProp("WikiTimeStamp");
            vVFDest.mtWikiLastRefresh = gV.DataDtm(GetProp("WikiLastRefresh"));

            // Rebuilt from FieldType_<column> properties for every Voc column, so only columns
            // with a non-empty entry get a type; ToVF uses this to recognise category tables.
            mFieldTypes = new cVFFieldTypes();
            foreach (DataColumn column in mdtabVoc.Columns)
            {
                string s = GetProp("FieldType_" + column.ColumnName);
                if (gV.StrHasContent(s)) mFieldTypes.Add(column.ColumnName, s);
                // For V3 files the field type is also removed from the column's extended
                // properties; failures there are ignored.
                if (veVersion == gM.nVersion.V3)
                {
                    try
                    {
                        if (column.ExtendedProperties.Contains(msPROP_FIELD_TYPE))
                        {
                            column.ExtendedProperties.Remove(msPROP_FIELD_TYPE);
                        }
                    }
                    catch { }
                }
            }

            // True unless the train file is listed in mdicAutoTextDelStylesInBracks, where every
            // entry is false.
            bool fDelStylesInBracks = true;
            if (mdicAutoTextDelStylesInBracks.ContainsKey(vVFDest.msTrainFile))
            {
                fDelStylesInBracks = mdicAutoTextDelStylesInBracks[vVFDest.msTrainFile];
            }

            for (int i = 1; i <= 2; i++)
            {
                // Each side's auto texts receive this instance along with its language and the
                // flag.
                vVFDest.AutoTexts(i).LoadVT4(veVersion, this, i, vVFDest.Lang(i).IsoLang, fDelStylesInBracks);
            }


            // Files older than 30003 get their HAPI languages from the language captions,
            // replacing the values read above.
            if (iFileVersion < 30003)
            {
                for (int i = 1; i <= 2; i++)
                {
                    vVFDest.meHapiLangs[i] = gM.mLangInfos.HapiLang(vVFDest.Lang(i).Caption, vUI);
                }
            }

            // For files older than 30005, each static folder source equal to the installed media
            // folder is moved under the common media folder. A source equal to the common or user
            // media folder gets the file's folder and suffix-less file name appended. Both sides
            // get a trailing separator and are compared case-insensitively through ToUpper.
            if (iFileVersion < 30005)
            {
                for (int i = 1; i <= 2; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        cMediaTypeSources cSrcs = vVFDest.mMediaSources[i].SourcesOfType((gM.nMT)j);
                        if (cSrcs.mSources.Count != 0)
                        {
                            foreach (cMediaTypeSource s in cSrcs.mSources)
                            {
                                if (s.meSourceType == cMediaTypeSource.nType.Folder)
                                {
                                    if (s.mbIsDynamic == false)
                                    {
                                        string sDiry = gIO.WithDirSep(s.msSource);
                                        if (sDiry.ToUpper() == gM.mInstallInfo.DiryInstalled(cFile.nFolder.Media).ToUpper())
                                        {
                                            s.msSource = gM.mInstallInfo.DiryCommon(cFile.nFolder.Media) + sVFFold + gIO.DirSep + gM.NoSuffixVTCur(sVFFile) + gIO.DirSep;
                                        }
                                        else if (sDiry.ToUpper() == gM.mInstallInfo.DiryCommon(cFile.nFolder.Media).ToUpper())
                                        {
                                            s.msSource = sDiry + sVFFold + gIO.DirSep + gM.NoSuffixVTCur(sVFFile) + gIO.DirSep;
                                        }
                                        else if (vUser != null && sDiry.ToUpper() == vUser.msDiryMedia.ToUpper())
                                        {
                                            s.msSource = sDiry + sVFFold + gIO.DirSep + gM.NoSuffixVTCur(sVFFile) + gIO.DirSep;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Before 40012 the additional-info symbol was not stored, so both sides use Normal;
            // invalid values also fall back to Normal.
            if (iFileVersion < 40012)
            {
                vVFDest.meAddInfSymbol[1] = cVP.nAddInfSymbol.Normal;
                vVFDest.meAddInfSymbol[2] = cVP.nAddInfSymbol.Normal;
            }
            else
            {
                try
                {
                    vVFDest.meAddInfSymbol[1] = (cVP.nAddInfSymbol)gV.DataInt(GetProp("AddInfSymbol_1"));
                    vVFDest.meAddInfSymbol[2] = (cVP.nAddInfSymbol)gV.DataInt(GetProp("AddInfSymbol_2"));
                }
                catch
                {
                    vVFDest.meAddInfSymbol[1] = cVP.nAddInfSymbol.Normal;
                    vVFDest.meAddInfSymbol[2] = cVP.nAddInfSymbol.Normal;
                }
            }

            // Older files, or a failed read, get the preset caption settings through SetPrefs
            // instead of stored values.
            if (iFileVersion < 40015)
            {
                vVFDest.mVocCapt[1].SetPrefs();
                vVFDest.mVocCapt[2].SetPrefs();
            }
            else
            {
                try
                {
                    for (int i = 1; i <= 2; i++)
                    {
                        vVFDest.mVocCapt[i].meForm = (cVocCapt.nForm)gV.DataInt(GetProp("VocCaptForm_" + gV.DataStr(i)));
                        vVFDest.mVocCapt[i].meComment = (cVocCapt.nComment)gV.DataInt(GetProp("VocCaptComment_" + gV.DataStr(i)));
                        vVFDest.mVocCapt[i].meAddInf = (cVocCapt.nAddInf)gV.DataInt(GetProp("VocCaptAddInf_" + gV.DataStr(i)));
                    }
                }
                catch
                {
                    vVFDest.mVocCapt[1].SetPrefs();
                    vVFDest.mVocCapt[2].SetPrefs();
                }
            }

            // Phrase captions were added in 40017; older files or a failed read hide them.
            if (iFileVersion < 40017)
            {
                vVFDest.mVocCapt[1].mePhr = cVocCapt.nPhr.Hide;
                vVFDest.mVocCapt[2].mePhr = cVocCapt.nPhr.Hide;
            }
            else
            {
                try
                {
                    for (int i = 1; i <= 2; i++)
                    {
                        vVFDest.mVocCapt[i].mePhr = (cVocCapt.nPhr)gV.DataInt(GetProp("VocCaptPhr_" + gV.DataStr(i)));
                    }
                }
                catch
                {
                    vVFDest.mVocCapt[1].mePhr = cVocCapt.nPhr.Hide;
                    vVFDest.mVocCapt[2].mePhr = cVocCapt.nPhr.Hide;
                }
            }
            // Files older than 40018 allow Speak training exactly when Dictation is allowed.
            if (iFileVersion < 40018)
            {
                vVFDest.SetAllowsTrainType(gM.nTT.Speak, vVFDest.AllowsTrainType(gM.nTT.Dictation));
            }
            return iFileVersion;
        }

        /// <summary>
        /// Switches side 1 from modern to old Greek or Hebrew, keeping the caption, and points all
        /// five media collections of that side at the new language. It then converts the audio
        /// texts of each voc's first entry. Files whose first language is neither Greek nor Hebrew
        /// are left unchanged.
        /// </summary>
        private static void LoadFileEndConvertTheo(cVF vVFDest)
        {
            cIsoLang iso;
            if (vVFDest.Lang(1).IsoLang.IsModernGreek) iso = cIsoLang.OldGreek;
            else if (vVFDest.Lang(1).IsoLang.IsModernHebrew) iso = cIsoLang.OldHebrew;
            else return;

            vVFDest.SetLang(1, new cLanguage(vVFDest.Lang(1).Caption, iso));
            for (int med = 0; med < 5; med++)
            {
                vVFDest.mUseMediaColls[med, 1] = iso;
            }

            foreach (cVoc voc in vVFDest.Vocs)
            {
                // Works on a copy of the entry and writes it back only when some audio text was
                // converted.
                cVEntry ve = new cVEntry(1, voc.VEntry(1));
                bool bChanged = false;
                foreach (cVLin x in ve.mVLins)
                {
                    bChanged |= LoadFileEndConvertTheoMed(x.mVMeds, iso);
                    // Audio attached to additional info is converted as well, but only when the
                    // line has an additional-info part.
                    if (x.mVAdds != null)
                    {
                        if (x.mVAdds.HasInf)
                        {
                            foreach (cVAddElem ai in x.mVAdds.TypeInf.mElems)
                            {
                                bChanged |= LoadFileEndConvertTheoMed(ai.mVMeds, iso);
                            }
                        }
                    }
                }

                if (bChanged) voc.SetVEntry(1, ve.ToStringV(false));
            }
        }

        /// <summary>
        /// Rewrites each non-empty audio text of vVMeds for the given old language and returns true
        /// if any was rewritten, even if a text ends up unchanged. It returns false when there is
        /// no audio or all texts are empty.
        /// </summary>
        private static bool LoadFileEndConvertTheoMed(cVMeds vVMeds, cIsoLang vIsoLang)
        {
            if (!vVMeds.HasAud) return false;
            bool med = false;
            foreach (cVMedElem ae in vVMeds.TypeAud.mElems)
            {
                if (!string.IsNullOrEmpty(ae.msText))
                {
                    string sText = ae.msText;
                    // The bracket replacements come before the font conversion, so the converter
                    // sees real brackets.
                    sText = gV.SReplace(sText, "[H61]", "[");
                    sText = gV.SReplace(sText, "[H63]", "]");

                    if (vIsoLang.IsOldHebrew)
                    {
                        sText = cMediaColl.CorrectOldHebrewBWHEB(sText);
                        sText = cTheoFonts.UnicodeOfBwHeb(sText, true);
                    }
                    else if (vIsoLang.IsOldGreek)
                    {
                        sText = cTheoFonts.UnicodeOfBwGrk(sText, true);
                    }
                    else
                    {
                        gM.UnexpectedCase("");
                        // Any other language leaves the text as it is and does not count as a
                        // change.
                        continue;
                    }
                    ae.msText = sText;
                    med = true;
                }
            }
            return med;
        }
        #endregion

        #region Static methods (FileIsDataSet)
        /// <summary>
        /// Reads only the first 17 bytes; files that are shorter, cannot be opened or fail to read
        /// give false. The reader is closed in every case.
        /// </summary>
        internal static bool FileIsDataSet(string vsPth)
        {
            cChunkReader cr = null;
            try
            {
                cr = gM.Data.CreateChunkReader(vsPth);
                if (cr.BaseStreamLength < miOLD_FORMAT_START_TAG_MAX_LENGTH) return false;
                return FileIsDataSet(cr.ReadBytes(miOLD_FORMAT_START_TAG_MAX_LENGTH));
            }
            catch
            {
                return false;
            }
            finally
            {
                if (cr != null) cr.Close();
            }
        }


        internal static bool FileIsDataSet(MemoryStream vmstFile)
        {
            try
            {
                if (vmstFile.Length < miOLD_FORMAT_START_TAG_MAX_LENGTH) return false;
                // Rewinds before reading and again afterwards, so the stream can be passed on from
                // its start.
                vmstFile.Position = 0;
                byte[] yBegin = new byte[miOLD_FORMAT_START_TAG_MAX_LENGTH];
                int i = vmstFile.Read(yBegin, 0, miOLD_FORMAT_START_TAG_MAX_LENGTH);
                vmstFile.Position = 0;
                // A short read also gives false, even when the stream is long enough.
                if (i < miOLD_FORMAT_START_TAG_MAX_LENGTH) return false;
                return FileIsDataSet(yBegin);
            }
            catch
            {
                return false;
            }
        }


        private static bool FileIsDataSet(byte[] vyBegin)
        {
            // If the optional prefix is present, both tags are compared right after it, otherwise
            // at offset 0; a match with either tag is enough.
            int iStart = gV.BytArrayContainsAt(vyBegin, 0, myBYTE_ORDER_MARKS_UTF8) ? myBYTE_ORDER_MARKS_UTF8.Length : 0;
            return (gV.BytArrayContainsAt(vyBegin, iStart, myOLD_FORMAT_START_TAG_XML_X)
                || gV.BytArrayContainsAt(vyBegin, iStart, myOLD_FORMAT_START_TAG_VOKABELDATEI));
        }
        #endregion

        /// <summary>
        /// Clears the common styles and reloads them from the Style table, using counts and options
        /// from the properties. The four compose formats default to Bracks, except phrase IPA with
        /// LfBracks; from 40011 they are read from the file. If a read throws partway, the formats
        /// read before the failure keep their new values.
        /// </summary>
        private void LoadSty(cVF vVFDest, gM.nVersion veVersion, bool vbShowFontMissingMsg, int viFileVersion, cUser vUser, cUI vUI)
        {
            vVFDest.StysCommon.Clear();
            int iCount = gV.DataInt(GetProp("StyCount"), 0);
            int iAdd1 = gV.DataInt(GetProp("StyAdd1"), 0);
            string sPa = GetProp("ParaFact");
            string sPi = GetProp("PicStyles");

            cStys.nComposeFormat eComposeFormatWrdInf = cStys.nComposeFormat.Bracks;
            cStys.nComposeFormat eComposeFormatPhrInf = cStys.nComposeFormat.Bracks;
            cStys.nComposeFormat eComposeFormatWrdIpa = cStys.nComposeFormat.Bracks;
            cStys.nComposeFormat eComposeFormatPhrIpa = cStys.nComposeFormat.LfBracks;

            if (viFileVersion >= 40011)
            {
                try
                {
                    eComposeFormatWrdInf = (cStys.nComposeFormat)gV.DataInt(GetProp("StyComposeFormatWrdInf"), 0);
                    eComposeFormatPhrInf = (cStys.nComposeFormat)gV.DataInt(GetProp("StyComposeFormatPhrInf"), 0);
                    eComposeFormatWrdIpa = (cStys.nComposeFormat)gV.DataInt(GetProp("StyComposeFormatWrdIpa"), 0);
                    eComposeFormatPhrIpa = (cStys.nComposeFormat)gV.DataInt(GetProp("StyComposeFormatPhrIpa"), 0);
                }
                catch
                {

                }
            }
            vVFDest.StysCommon.LoadVT4(veVersion, mdtabSty, iCount, iAdd1, sPa, sPi,
                eComposeFormatWrdInf, eComposeFormatPhrInf, eComposeFormatWrdIpa, eComposeFormatPhrIpa
                , vbShowFontMissingMsg, viFileVersion, vUser, vUI);
        }

        /// <summary>
        /// Returns false for the same train-file names that mdicAutoTextDelStylesInBracks lists,
        /// and true for any other name, including an empty one.
        /// </summary>
        private static bool AutoTextDelStylesInBracksSuggest(string vsTrainFile)
        {
            bool ret = false;
            if (vsTrainFile != "Eng-Bus-20020202-020202-LKG"
                && vsTrainFile != "Eng-Bus-20020202-020202-LKG-Demo"
                && vsTrainFile != "Eng-Gru-20020202-020202-LKG"
                && vsTrainFile != "Eng-Gru-20020202-020202-LKG-Demo"
                && vsTrainFile != "Fra-Gru-20020202-020202-LKG"
                && vsTrainFile != "Fra-Gru-20020202-020202-LKG-Demo"
                && vsTrainFile != "Ita-Gru-20020202-020202-LKG"
                && vsTrainFile != "Ita-Gru-20020202-020202-LKG-Demo"
                && vsTrainFile != "Spa-Gru-20020202-020202-LKG"
                && vsTrainFile != "Spa-Gru-20020202-020202-LKG-Demo"
                && vsTrainFile != "Eng-Der-20020202-020202-LKG"
                && vsTrainFile != "Fra-Der-20020202-020202-LKG"
                && vsTrainFile != "Ita-Der-20020202-020202-LKG"
                && vsTrainFile != "Spa-Der-20020202-020202-LKG")
            {
                ret = true;
            }
            return ret;
        }
    }
}
