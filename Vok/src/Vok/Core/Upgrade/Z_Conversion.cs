/*
 * Holds the data types that the upgrade conversion passes between its steps and its user
 * interface. Two result classes carry what a scan of a main directory or of a vocabulary directory
 * found. A status UI base class combines a task and a file name into one label text. An upgrade
 * category strips enclosing double quotes from its scopes, either from all of them or from none. A
 * field type table keeps field names mapped to their types during conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Vok.Core.Upgrade {

    public class cConvert {

        /// <summary>
        /// Result of scanning a main directory. All values are set once in the internal constructor
        /// and are only read afterwards.
        /// </summary>
        public class cMainDiryChangedResult {
            public string[] AccountNames { get; private set; }
            public bool DataFound { get; private set; }
            public bool VFsFound { get; private set; }
            public bool DataOrVFsFound { get { return DataFound || VFsFound; } }
            public bool DataAndVFsFound { get { return DataFound && VFsFound; } }
            public gV.nTriState SuggestPublicDestVFs { get; private set; }
            public string VFDiry { get; private set; }
            bool mbCalledFromMenu;

            /// <summary>
            /// PreselectAccounts and DefaultVFConversion are always opposite. When called from the
            /// menu, accounts are not preselected but vocabulary file conversion is on by default,
            /// and otherwise the reverse holds.
            /// </summary>
            public bool PreselectAccounts { get { return !mbCalledFromMenu; } }
            public bool DefaultVFConversion { get { return mbCalledFromMenu; } }

            internal cMainDiryChangedResult(bool vbCalledFromMenu, string[] vsAccounts, bool vbShowData, bool vbShowVFs, gV.nTriState vtriSuggestPublicDestVFs, string vsVFDiry) {
                mbCalledFromMenu = vbCalledFromMenu;
                AccountNames = vsAccounts;
                DataFound = vbShowData;
                VFsFound = vbShowVFs;
                SuggestPublicDestVFs = vtriSuggestPublicDestVFs;
                VFDiry = vsVFDiry;
            }
        }

        public class cVocDiryChangedResult {
            public Vok.Core.UI.cCheckedList<string> VFileNames { get; private set; }
            public gV.nTriState SuggestPublicDestVFs { get; private set; }

            internal cVocDiryChangedResult(Vok.Core.UI.cCheckedList<string> vVFileNames, gV.nTriState vtriSuggestPublicDestVFs) {
                VFileNames = vVFileNames;
                SuggestPublicDestVFs = vtriSuggestPublicDestVFs;
            }
        }

    }

    /// <summary>
    /// Subclasses supply the label and picture members. This base keeps the current task and file
    /// and rebuilds the label text from them on every change.
    /// </summary>
    public abstract class cConvertStatusUI {
        public abstract bool LabelVisible { set; }
        protected abstract string LabelText { set; }
        protected abstract void LabelRefresh();
        protected internal abstract bool PicVisible { set; }

        internal Vok.Core.UI.cProgressUI mProgress { get; private set; }
        private string msTask = "";
        private string msFile = "";

        protected cConvertStatusUI(Vok.Core.UI.cProgressUI vProgress) {
            mProgress = vProgress;
        }

        internal void Clear() {
            msTask = "";
            msFile = "";
            Refresh();
        }

        /// <summary>
        /// Setting a new task clears the file, so a file name left from the previous task is never
        /// shown next to the new one.
        /// </summary>
        internal string Task {
            set {
                msTask = value;
                msFile = "";
                Refresh();
            }
        }

        internal string File {
            set {
                msFile = value;
                Refresh();
            }
        }

        internal void LabelSetVisible(bool vbVisible) {
            LabelVisible = vbVisible;
        }

        /// <summary>
        /// Writes the text directly and makes the label visible, but repaints only when vbRefresh
        /// is true. The next Task or File change overwrites this text through Refresh.
        /// </summary>
        internal void LabelSetText(string vsText, bool vbRefresh = false) {
            LabelText = vsText;
            LabelVisible = true;
            if (vbRefresh) {
                LabelRefresh();
            }
        }

        internal void HideControls_UNUSED() {
            mProgress.PicVisible = false;
            LabelVisible = false;
        }

        /// <summary>
        /// Joins task and file with a colon when both are set, so task "Copy" and file "a.txt" give
        /// "Copy: a.txt". With only one of them set it shows that one, and with neither it shows an
        /// empty string.
        /// </summary>
        private void Refresh() {
            string sStatus;
            if (string.IsNullOrEmpty(msTask)) {
                sStatus = msFile;
            } else if (string.IsNullOrEmpty(msFile)) {
                sStatus = msTask;
            } else {
                sStatus = msTask + ": " + msFile;
            }
            LabelText = sStatus;
            LabelRefresh();
        }

        /// <summary>
        /// Yields the task prefix exactly as Refresh prints it before a file, for example "Copy: ",
        /// or an empty string when no task is set.
        /// </summary>
        internal string StatusWithoutFile {
            get { return string.IsNullOrEmpty(msTask) ? "" : msTask + ": "; }
        }

        internal bool ProgressVisible {
            set { mProgress.PicVisible = value; }
        }

        public delegate void UncheckItem(string vsItem);
    }

    internal class cUpgradeCat : Vok.Core.VF.cCat {
        internal bool QuotMarksRemoved { get; private set; }
        internal gM.nFT OriginalFT { get; private set; }

        internal cUpgradeCat(string vsName, gM.nFT veOriginalFT) : base(vsName) {
            OriginalFT = veOriginalFT;
        }

        /// <summary>
        /// Works all or nothing. The first pass checks that every non-empty scope is at least two
        /// characters long and enclosed in double quotes, and returns false without changing
        /// anything if one is not. Empty scopes never block the change.
        /// </summary>
        internal bool RemoveQuotMarks() {
            bool bAllQuoted = true;
            foreach (Vok.Core.VF.cCatItem xItem in Items) {
                string sScope = xItem.ScopeInternal;
                if (!string.IsNullOrEmpty(sScope)) {
                    if (sScope.Length < 2 || !sScope.StartsWith("\"") || !sScope.EndsWith("\"")) {
                        bAllQuoted = false;
                        break;
                    }
                }
            }
            if (!bAllQuoted) return false;

            // The index is invalidated before the second pass rewrites scopes, and only scopes
            // that actually change are written back through the display setter.
            InvalidateIndex();
            foreach (Vok.Core.VF.cCatItem xItem in Items) {
                string sOld = xItem.ScopeInternal;
                string sNew = RemoveQuotMarks(sOld, false);
                if (sNew != sOld) {
                    xItem.ScopeTextForDisplayEditAndExport = sNew;
                }
            }
            QuotMarksRemoved = true;
            return true;
        }

        /// <summary>
        /// Text shorter than two characters, or not both starting and ending with a double quote,
        /// comes back unchanged. For references every double quote is dropped, so "a"b" becomes ab;
        /// otherwise only the outer pair is removed, giving a"b.
        /// </summary>
        internal static string RemoveQuotMarks(string vsText, bool vbIsRef) {
            if (string.IsNullOrEmpty(vsText) || vsText.Length < 2 || !vsText.StartsWith("\"") || !vsText.EndsWith("\"")) {
                return vsText;
            }
            if (vbIsRef) {
                return vsText.Replace("\"", "");
            }
            return vsText.Substring(1, vsText.Length - 2);
        }
    }

    /// <summary>
    /// Linear list of name and type pairs. Lookups compare names with case-sensitive == and return
    /// the first match, so a name that was added twice is only ever found in its first entry.
    /// </summary>
    internal class cVFFieldTypes {
        internal List<cVFFieldVT4> mVFFields = new List<cVFFieldVT4>();

        /// <summary>
        /// A missing old name is reported through gM.UnexpectedCase, and the list then stays
        /// unchanged.
        /// </summary>
        internal void RenameField(string vsFieldNameOld, string vsFieldNameNew) {
            cVFFieldVT4 xField = VFFieldOfName(vsFieldNameOld);
            if (xField == null) {
                gM.UnexpectedCase("");
                return;
            }
            xField.msName = vsFieldNameNew;
        }

        /// <summary>
        /// The value is converted with gV.DataInt and cast to the field type. Any exception during
        /// that conversion yields Unknown, and Unknown types are never stored.
        /// </summary>
        internal void Add(string vsColumnName, string vsValue) {
            gM.nFT eFT;
            try {
                eFT = (gM.nFT)gV.DataInt(vsValue, 0);
            } catch {
                eFT = gM.nFT.Unknown;
            }
            if (eFT != gM.nFT.Unknown) {
                Add(vsColumnName, eFT);
            }
        }

        /// <summary>
        /// Appends without checking whether an entry of the same name already exists.
        /// </summary>
        internal void Add(string vsColumnName, gM.nFT veFT) {
            mVFFields.Add(new cVFFieldVT4(vsColumnName, veFT));
        }

        /// <summary>
        /// Names that are not in the list give Unknown.
        /// </summary>
        internal gM.nFT GetFieldType(string vsColumnName) {
            cVFFieldVT4 xField = VFFieldOfName(vsColumnName);
            return xField != null ? xField.meType : gM.nFT.Unknown;
        }

        /// <summary>
        /// Updates the type of an existing field, or adds the field when the name is not yet
        /// present.
        /// </summary>
        internal void SetFieldType(string vsColumnName, gM.nFT veValue) {
            cVFFieldVT4 xField = VFFieldOfName(vsColumnName);
            if (xField == null) {
                Add(vsColumnName, veValue);
            } else {
                xField.meType = veValue;
            }
        }

        private cVFFieldVT4 VFFieldOfName(string vsColumnName) {
            foreach (cVFFieldVT4 xField in mVFFields) {
                if (xField.msName == vsColumnName) return xField;
            }
            return null;
        }

        internal class cVFFieldVT4 {
            internal string msName;
            internal gM.nFT meType;

            internal cVFFieldVT4(string vsName, gM.nFT veType) {
                msName = vsName;
                meType = veType;
            }
        }
    }

}
