using System.Collections.Generic;

namespace Vok.Core.VF
{
    /// <summary> object containing column identifier and sort direction of a VF column </summary>
    public class cVFField
    {

        // constants to identify columns:
        // VocID: Nr
        // VocEntry: L1, L2
        // VocBaseSort VF column "baseSort", VF column 0 sorted by value, kept sorted via InsertPart
        // VocCapt: C1, C2
        // RefCont: CatTableName + "_Ref"
        // RefContName: CatTableName + "_Name"
        // UserFilter and UserSort fields
        // UserBook: field with name of the book with user results (deprecated in VF 4.7, used to be UserBook_Name)
        // ResultsAge: results age
        // TutBox: tutorial box
        // RandomVar regenerated when tutorial contents changes (TutorialEquivs)
        // RandomFix generated on column creation
        // Export columns
        // REPEAT: Numeric value 1,2,3,4... for marking rows for repeat testing, not refreshed
        // VocEdited: V1, V2, V3 (V = "voc "), display voc only
        // SelRef: display single voc given voc id list, SelNum display voc list of voc numbers, SelText: display voc list of texts

        // role of VFField class when writing user views:
        // previously (before 2011-09-19) VFField class and subclasses provided AsStyleRow to identify single columns and write to VF file VTable section.
        //   VTable section now obsolete because .vok files do not support it and VF files > 4.7.0 save all view information in VProperty section.
        // VFField class is used to identify columns sorted in VF file and columns in Toc in cVFUserOpt
        // VFField class is used to identify author fields (with same functionality) in cVF.UserViews
        //   only difficulty was the difference between "RefCont;AddQuotedUnique;Cat1" and "RefCont;Cat1" to realize the Cat1
        //   field in a single code base, therefore meFT and mCatTableName

        protected internal cVFField(cVFField vModel)
        {
            meFT = vModel.meFT;
            msCatTableName = vModel.msCatTableName;
            mbDescending = vModel.mbDescending;
        }
        internal cVFField(cVFField vModel, bool vbDescending)
        {
            meFT = vModel.meFT;
            msCatTableName = vModel.msCatTableName;
            mbDescending = vbDescending;
        }

        internal cVFField(string vsCatTableName, gM.nFT veFT, bool vbDescending = false)
        {
            gM.AssertTrue(veFT == gM.nFT.CatRef || veFT == gM.nFT.CatName);
            meFT = veFT;
            msCatTableName = vsCatTableName;
            mbDescending = vbDescending;
        }

        internal cVFField(gM.nFT veFT, bool vbDescending = false)
        {
            gM.AssertFalse(veFT == gM.nFT.CatRef || veFT == gM.nFT.CatName);
            meFT = veFT;
            mbDescending = vbDescending;
            msCatTableName = null;
        }

        public bool Descending => mbDescending;
        public gM.nFT FieldType => meFT;

        public string CatTableName => msCatTableName;

        /// <summary> translate the text value written in the VF file </summary>
        internal static cVFField FromText(string vsText)
        {
            // The " DESC" suffix is detected and stripped before the lookup, so "L1 DESC" resolves
            // to VocEntry1 with descending set.
            bool lDED = gV.StrEndsWithB(vsText, msDESC);
            vsText = gV.NoSuffixB(vsText, msDESC);
            // Fixed column names are checked before the suffixes, so a fixed name ending in "_Ref"
            // or "_Name" would never be read as a category column.
            if (mdicFieldTypeOfColumnName.ContainsKey(vsText))
                return new cVFField(mdicFieldTypeOfColumnName[vsText], lDED);
            // The category table name is whatever precedes the suffix, for example "Cat1_Ref"
            // gives table "Cat1" with type CatRef.
            if (gV.StrEndsWithB(vsText, msCOL_CAT_REF_SUFFIX))
                return new cVFField(gV.NoSuffixB(vsText, msCOL_CAT_REF_SUFFIX), gM.nFT.CatRef, lDED);
            if (gV.StrEndsWithB(vsText, msCOL_CAT_NAME_SUFFIX))
                return new cVFField(gV.NoSuffixB(vsText, msCOL_CAT_NAME_SUFFIX), gM.nFT.CatName, lDED);
            else
            {
                // Text that matches no known name and no suffix yields null, and callers must skip
                // null entries.
                gM.UnexpectedCase("");
                return null;
            }
        }

        /// <summary> translate the internal text value written in the VF 4.5 or older file </summary>
        /// <remarks>
        /// called by <see cref="cVFFieldList.FieldListFromVT4"/>; vsColsKnown is needed to decide
        /// whether a field is read as CatName or as CatRef
        /// </remarks>
        internal static cVFField FromTextVT4(string vsText, string vsColsKnown, bool vbDescending)
        {
            // In the old format, "1" and "2" are aliases for the caption columns, and Filter, Sort
            // and Edited are not fields, so null is returned for them.
            switch (vsText)
            {
                case "Filter":
                case "Sort":
                case "Edited":
                    return null;
                case "1": return new cVFField(gM.nFT.VocCapt1, vbDescending);
                case "2": return new cVFField(gM.nFT.VocCapt2, vbDescending);
                default:
                {
                    if (mdicFieldTypeOfColumnName.ContainsKey(vsText))
                        return new cVFField(mdicFieldTypeOfColumnName[vsText], vbDescending);
                    break;
                }
            }
            // An old ID reference column maps to CatRef on its table, using the table name that
            // IDRefColumn derives from it.
            if (Upgrade.cVFVT4.IsIDRefColumn(vsText) == true)
            {
                return new cVFField(Upgrade.cVFVT4.TableOfIDRefColumn(vsText), gM.nFT.CatRef, vbDescending);
            }
            // A plain table name counts as CatName only when its ID reference column appears in
            // brackets in the known-columns list; otherwise it falls back to CatRef.
            if (vsColsKnown.Contains("[" + Upgrade.cVFVT4.IDRefColumn(vsText) + "]"))
            {
                return new cVFField(vsText, gM.nFT.CatName, vbDescending);
            }
            return new cVFField(vsText, gM.nFT.CatRef, vbDescending);
        }

        /// <summary> convert this field to a text identifier, can be read by <see cref="FromText"/> </summary>
        internal string ToInternalText
        {
            get
            {
                string lsText = "";
                switch (meFT)
                {
                    case gM.nFT.CatName:
                        lsText = CatNameColumn(msCatTableName);
                        break;
                    case gM.nFT.CatRef:
                        lsText = CatRefColumn(msCatTableName);
                        break;
                    default:
                        // Every field type except the two category types must have a fixed column
                        // name, or the lookup below throws.
                        gM.AssertTrue(mdicColumnNameOfFieldType.ContainsKey(meFT));
                        lsText = mdicColumnNameOfFieldType[meFT];
                        break;
                }
                // Descending is written as a suffix so that FromText can read it back.
                if (mbDescending)
                    return lsText + msDESC;
                else
                    return lsText;
            }
        }

        /// <summary> get base-level column name from vsTableName </summary>
        internal static string ColumnName(gM.nFT veFT, string vsCatTableName = "")
        {
            switch (veFT)
            {
                case gM.nFT.CatRef: return CatRefColumn(vsCatTableName);
                case gM.nFT.CatName: return CatNameColumn(vsCatTableName);
                default:
                    {
                        if (mdicColumnNameOfFieldType.ContainsKey(veFT))
                            return mdicColumnNameOfFieldType[veFT];
                        else
                        {
                            gM.UnexpectedCase("");
                            return "";
                        }
                    }
            }
        }

        /// <summary> get grid column name of this instance </summary>
        public string GridColumnName => GridColumnNameInternal(meFT, msCatTableName);

        /// <summary> get grid column name using vsCatTableName for category columns </summary>
        public static string GridColumnNameInternal(gM.nFT veFT, string vsCatTableName = "")
        {
            // Unknown, Group, UserFilter, UserSort and the OLD_ types have no grid column, so they
            // raise UnexpectedCase and return "".
            switch (veFT)
            {
                case gM.nFT.Unknown:
                    gM.UnexpectedCase("");
                    return "";
                case gM.nFT.OLD_RefCont:
                case gM.nFT.Group:
                case gM.nFT.OLD_VocEntry:
                case gM.nFT.UserFilter:
                case gM.nFT.OLD_VocEdited:
                case gM.nFT.UserSort:
                case gM.nFT.OLD_VocCapt:
                case gM.nFT.OLD_SelRef:
                case gM.nFT.OLD_SelNum:
                case gM.nFT.OLD_SelText:
                case gM.nFT.OLD_SelAttr:
                    gM.UnexpectedCase("");
                    return "";
                case gM.nFT.CatName:
                    return CatNameColumn(vsCatTableName);
                case gM.nFT.CatRef:
                    return CatRefColumn(vsCatTableName);
                default:
                    gM.AssertTrue(mdicColumnNameOfFieldType.ContainsKey(veFT) == true);
                    return mdicColumnNameOfFieldType[veFT];
            }
        }

        /// <summary>
        /// Only valid for VocEntry1 and VocEntry2; any other type reports an unexpected case and
        /// returns 0.
        /// </summary>
        internal int Lang
        {
            get
            {
                switch (meFT)
                {
                    case gM.nFT.VocEntry1: return 1;
                    case gM.nFT.VocEntry2: return 2;
                    default:
                        gM.UnexpectedCase("");
                        return 0;
                }
            }
        }
        internal bool IsVocCapt1Or2
        {
            get { return meFT == gM.nFT.VocCapt1 || meFT == gM.nFT.VocCapt2; }
        }
        internal bool IsVocEntry
        {
            get { return meFT == gM.nFT.VocEntry1 || meFT == gM.nFT.VocEntry2; }
        }

        internal static string CatRefColumn(string vsTableName)
        {
            return vsTableName + msCOL_CAT_REF_SUFFIX;
        }

        internal static string CatNameColumn(string vsTableName)
        {
            return vsTableName + msCOL_CAT_NAME_SUFFIX;
        }

        /// <summary>
        /// This must hold one entry per non-category field type, and the names must be unique,
        /// because the reverse dictionary is built from it with Add.
        /// </summary>
        private static Dictionary<gM.nFT, string> InitDicColumnNameOfFieldType()
        {
            return new Dictionary<gM.nFT, string>
                {
                    { gM.nFT.VocID, msCOL_VOC_ID },
                    { gM.nFT.VocBaseSort, msCOL_VOC_BASE_SORT },
                    { gM.nFT.VocHash, msCOL_VOC_HASH },
                    { gM.nFT.VocCreated, msCOL_VOC_CREATED },
                    { gM.nFT.VocChanged, msCOL_VOC_CHANGED },
                    { gM.nFT.VocEntry1, msCOL_VOC_ENT1 },
                    { gM.nFT.VocEntry2, msCOL_VOC_ENT2 },
                    { gM.nFT.VocCapt1, msCOL_VOC_C1 },
                    { gM.nFT.VocCapt2,msCOL_VOC_C2 },
                    { gM.nFT.ResultsValue, msCOL_RESULTS_VALUE },
                    { gM.nFT.ResultsAge, msCOL_RESULTS_AGE },
                    { gM.nFT.ResultsFirstLearned, msCOL_RESULTS_FIRST_LEARNED },
                    { gM.nFT.ResultsLastLearned, msCOL_RESULTS_LAST_LEARNED },
                    { gM.nFT.ResultsUnits, msCOL_RESULTS_UNITS },
                    { gM.nFT.UserBook, msCOL_USER_BOOK },
                    { gM.nFT.TutBox, msCOL_TUT_BOX },
                    { gM.nFT.TutPos, msCOL_TUT_POS },
                    { gM.nFT.TutNextDate, msCOL_TUT_NEXT_DATE },
                    { gM.nFT.ExportNum, msEXPORT_NUM },
                    { gM.nFT.ExportUnderscore, msEXPORT_UNDERSCORE },
                    { gM.nFT.ImportEllipsis, msIMPORT_ELLIPSIS },
                    { gM.nFT.RandomVar, msSORT_RANDOM_VAR },
                    { gM.nFT.RandomFix, msSORT_RANDOM_FIX }
                };
        }

        private static Dictionary<string, gM.nFT> InitDicFieldTypeOfColumnName()
        {
            // Add throws on a duplicate key, so two field types sharing a column name would break
            // type initialization.
            Dictionary<string, gM.nFT> ldic = new Dictionary<string, gM.nFT>(mdicColumnNameOfFieldType.Count);
            foreach (KeyValuePair<gM.nFT, string> lKVP in mdicColumnNameOfFieldType)
            {
                ldic.Add(lKVP.Value, lKVP.Key);
            }
            return ldic;
        }

        internal bool IsSortField
        {
            get
            {
                // Lists the results, tutorial, user book and random columns. RemoveOldFields keeps
                // these even when the file no longer allows them.
                switch (meFT)
                {
                    case gM.nFT.TutNextDate:
                    case gM.nFT.ResultsUnits:
                    case gM.nFT.TutPos:
                    case gM.nFT.TutBox:
                    case gM.nFT.UserBook:

                    case gM.nFT.RandomFix:
                    case gM.nFT.RandomVar:
                    case gM.nFT.ResultsValue:
                    case gM.nFT.ResultsLastLearned:
                    case gM.nFT.ResultsFirstLearned:
                    case gM.nFT.ResultsAge:
                        return true;
                    case gM.nFT.ImportEllipsis:
                    case gM.nFT.ExportNum:
                    case gM.nFT.Group:
                    default:
                        return false;
                }
            }
        }

        /// <summary> identifies results columns </summary>
        internal bool IsResult
        {
            get
            {
                switch (meFT)
                {
                    case gM.nFT.ResultsValue:
                    case gM.nFT.ResultsLastLearned:
                    case gM.nFT.ResultsFirstLearned:
                    case gM.nFT.ResultsAge:
                    case gM.nFT.ResultsUnits:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Any name ending in these suffixes would be read back as a category column by FromText.
        /// </summary>
        private static string[] msRESERVED_FIELD_SUFFICES =
            { msCOL_CAT_REF_SUFFIX, msCOL_CAT_NAME_SUFFIX };

        private static string[] msRESERVED_FIELD_NAMES_ADD =
            {
                "Filter",
                "Sort",
                "Edited",
                "Voc",
                "Style",
                "VProperty",
                "Alias",
                "Min",
                "Max",
                "Min",
                "Max"
            };

        /// <summary> returns true if vsField is not allowed to be used as a tag but reserved, e.g. Nr or C1 </summary>
        internal static bool FieldNameIsReserved(string vsField, cUI vUI)
        {
            // Fixed column names are matched exactly here, but the additional names below are
            // matched case-insensitively.
            if (mdicFieldTypeOfColumnName.ContainsKey(vsField))
                return true;
            foreach (string lsf in msRESERVED_FIELD_NAMES_ADD)
            {
                if (string.Compare(vsField, lsf, System.StringComparison.OrdinalIgnoreCase) == 0)
                    return true;
            }
            foreach (string lss in msRESERVED_FIELD_SUFFICES)
            {
                // The suffix test uses StrEndsWithT, while FromText uses StrEndsWithB.
                if (gV.StrEndsWithT(vsField, lss))
                    return true;
            }
            //compare against the captions of the export columns
            if (string.Compare(vsField,
                cVFFieldUI.GetCaption(gM.nFT.ExportUnderscore, cVFFieldUI.nContext.Default, vUI), System.StringComparison.OrdinalIgnoreCase) == 0)
                return true;

            if (string.Compare(vsField, cVFFieldUI.GetCaption(gM.nFT.ExportNum, cVFFieldUI.nContext.PrintList, vUI), System.StringComparison.OrdinalIgnoreCase) ==
                0)
                return true;

            return false;
        }

        /// <summary>
        /// By default the sort direction is ignored, so "L1" matches "L1 DESC".
        /// </summary>
        internal bool Matches(cVFField vModel, bool vbTestDescending = false)
        {
            return Matches(vModel.meFT, vModel.msCatTableName, vModel.mbDescending, vbTestDescending);
        }

        /// <summary>
        /// test whether field properties are equal
        /// </summary>
        /// <param name="vbTestDescending">true to also compare the sort direction</param>
        internal bool Matches(gM.nFT veFT, string vsCatTableName = "", bool vbDescending = false, bool vbTestDescending = false)
        {
            if (meFT != veFT)
                return false;
            if (vbTestDescending && mbDescending != vbDescending)
                return false;
            // A null table name and an empty one are treated as equal, so non-category fields
            // (whose table name is null) match the "" default.
            if (string.IsNullOrEmpty(msCatTableName) && string.IsNullOrEmpty(vsCatTableName))
                return true;
            // The comparison is ordinal and case-sensitive.
            return msCatTableName == vsCatTableName;
        }

        //field name (and VFTable column name)
        // "Nr"
        internal const string msCOL_VOC_ID = "Nr";
        // "BaseSort"
        private const string msCOL_VOC_BASE_SORT = "BaseSort";
        // "Hash"
        internal const string msCOL_VOC_HASH = "Hash";
        // "DateCreated"
        internal const string msCOL_VOC_CREATED = "DateCreated";
        // "DateChanged"
        internal const string msCOL_VOC_CHANGED = "DateChanged";
        // "L1"
        internal const string msCOL_VOC_ENT1 = "L1";
        // "L2"
        internal const string msCOL_VOC_ENT2 = "L2";
        // "C1"
        private const string msCOL_VOC_C1 = "C1";
        // "C2"
        private const string msCOL_VOC_C2 = "C2";

        private const string msCOL_CAT_REF_SUFFIX = "_Ref";
        private const string msCOL_CAT_NAME_SUFFIX = "_Name";

        private const string msEXPORT_NUM = "Export_Num";
        private const string msEXPORT_UNDERSCORE = "Export_Underscore";
        private const string msIMPORT_ELLIPSIS = "Import_Ellipsis";

        //sort columns, also identifies the results lists
        private const string msSORT_RANDOM_VAR = "Rnd-Var";
        private const string msSORT_RANDOM_FIX = "Rnd-Fix";
        private const string msCOL_USER_BOOK = "User_Book";

        //user test results. alaways leads to a learner results list instead of a tutorial results list. note LR-29
        //note wording: "Values" could be misunderstood;
        private const string msCOL_RESULTS_VALUE = "User_Value";
        private const string msCOL_RESULTS_AGE = "User_Age";
        private const string msCOL_RESULTS_FIRST_LEARNED = "User_FirstLearned";
        private const string msCOL_RESULTS_LAST_LEARNED = "User_LastLearned";
        private const string msCOL_RESULTS_UNITS = "User_Units";

        //tutorial results
        private const string msCOL_TUT_BOX = "User_TutBox";
        private const string msCOL_TUT_POS = "User_TutPos";
        //field has not long ago been renamed from User_TutDoneDate
        private const string msCOL_TUT_NEXT_DATE = "User_TutNextDate";

        private const string msVOC_LANG_1_FIELD_ALIAS = "1";
        private const string msVOC_LANG_2_FIELD_ALIAS = "2";

        //category column definitions
        public const string msCAT_COL_SCOPE = "Scope";
        public const string msCAT_COL_NAME = "Name";

        //sort direction suffix "DESC" (note leading space)
        private const string msDESC = " DESC";

        /// <summary>
        /// The declaration order matters: static initializers run in textual order, and the reverse
        /// dictionary below reads this one.
        /// </summary>
        static private Dictionary<gM.nFT, string> mdicColumnNameOfFieldType = InitDicColumnNameOfFieldType();
        static private Dictionary<string, gM.nFT> mdicFieldTypeOfColumnName = InitDicFieldTypeOfColumnName();

        private gM.nFT meFT;
        private bool mbDescending = false;
        private string msCatTableName = null;

    }
}
