/*
 * Holds the state behind a window that composes media collections: the session, the option object,
 * a reference table of key/folder-file pairs and the suggested destination file names. The calls
 * go in order: the constructor, then New2 to attach the language selector, then PrepareShow with
 * the call's arguments, then Form_Shown to build the VF and media collection lists. After that the
 * window queries and edits the state, ToOpt2 copies the table and the tools destination names into
 * an option object, and EndShow drops the arguments. RefreshDestFileBaseTools2 derives the tools
 * destination name from language, version index, product and filter, and stores a validity flag
 * that IsDestFileValid reads later. The reference table can be filled from the clipboard, from
 * text files or from media file names, sorted by column, and cleared or reduced by row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Med.Play;
using Vok.Core.Tools.Audio;
using Vok.Core.UI;
using Vok.Core.VF;


namespace Vok.Core.Export.MedColl {

    public class uMediaCompose {

        #region CLASS cShowArgs

        /// <summary>
        /// Carries the per-call settings handed to PrepareShow. The defaults are a Personal tools
        /// destination, an empty DatabaseDiry and false for FromAudioMain. In this class only
        /// meDestLocationTools is read, by ToOpt2.
        /// </summary>
        public class cShowArgs {

            internal cFile.nLocation meDestLocationTools { get; private set; }
            public string DatabaseDiry { get; private set; }
            public bool FromAudioMain { get; private set; }

            internal cShowArgs(cFile.nLocation veDestLocationTools = cFile.nLocation.Personal, string vsDatabaseDiry = "", bool vbFromAudioMain = false) {
                meDestLocationTools = veDestLocationTools;
                DatabaseDiry = vsDatabaseDiry;
                FromAudioMain = vbFromAudioMain;
            }
        } // cShowArgs

        #endregion CLASS cShowArgs

        #region SORT

        // > > > Für 1-malige Verwendung; nicht als spezielle KlassenDatei!

        private class cCompareByKey : IComparer<cMediaComposeRefItem> {
            internal const bool mbSORT_BY_CPM = false;

            private cCompareInfo mCompareInfo;

            /// <summary>
            /// Comparisons follow the language passed in, so sorting by key uses the rules of the
            /// language that is current when the column is clicked.
            /// </summary>
            internal cCompareByKey(cIsoLang vCurIsoLang) {
                mCompareInfo = new cCompareInfo(vCurIsoLang);
            }

            /// <summary>
            /// Orders items by msKey alone; two items with equal keys compare as 0, whatever their
            /// folder-file values.
            /// </summary>
            public int Compare(cMediaComposeRefItem x, cMediaComposeRefItem y) {
                //  < 0 x is less than y
                //  = 0	x equals y
                //  > 0 x is greater than y
                return mCompareInfo.Compare(x.msKey, y.msKey);
            }
        } // cCompareByKey

        /// <summary>
        /// Orders items by their msFolderFile path, either by ordinal character codes or
        /// case-insensitively under the invariant culture, as chosen at construction.
        /// </summary>
        private class cCompareByFolderFile : IComparer<cMediaComposeRefItem> {
            private bool mbCompareBinary;

            internal cCompareByFolderFile(bool vbCompareBinary) {
                mbCompareBinary = vbCompareBinary;
            }

            public int Compare(cMediaComposeRefItem x, cMediaComposeRefItem y) {
                //  < 0 x is less than y
                //  = 0	x equals y
                //  > 0 x is greater than y

                if (mbCompareBinary) {
                    // Math.Sign turns any negative ordinal result into -1 and any positive one
                    // into 1.
                    return Math.Sign(String.CompareOrdinal(x.msFolderFile, y.msFolderFile));
                } else {
                    //Ascending
                    return String.Compare(x.msFolderFile, y.msFolderFile, StringComparison.InvariantCultureIgnoreCase);
                }
            }
        } // cCompareByFolderFile

        #endregion SORT


        #region Members

        private cSession mSession;
        private cUI mUI;

        /// <summary>
        /// Option object exposed through Opt; RefreshLists reads its ChangesCommonMedColls flag.
        /// </summary>
        private cMediaComposeOpt mOpt = new cMediaComposeOpt();

        /// <summary>
        /// Offset added to a positive version combo index to get the nVersion value, e.g. index 2
        /// gives (gM.nVersion)5.
        /// </summary>
        public const int miCBO_VERSION_START = 3;
        /// <summary>
        /// Set by PrepareShow and cleared by EndShow; ToOpt2 dereferences it, so ToOpt2 must run
        /// between those two calls.
        /// </summary>
        private cShowArgs mShowArgs; //AKTUELL

        /// <summary>
        /// Supplies the current language for CurIsoLang and CurLanguage; attached by New2, which
        /// must run before PrepareShow uses it.
        /// </summary>
        private cIsoLangSelUI mLangUI; //AKTUELL
        private cVFList mVFList;
        private cMediaCollList mMediaCollList;

        /// <summary>
        /// Reference table shown in a virtual list. Clearing and deleting replace the list object
        /// rather than changing it in place.
        /// </summary>
        private List<cMediaComposeRefItem> mRefItems = new List<cMediaComposeRefItem>();

        /// <summary>
        /// Base of the user destination name last produced by RefreshDestFileBase2; null until that
        /// method first runs.
        /// </summary>
        private string msDestFileBase;
        /// <summary>
        /// Tools destination names from RefreshDestFileBaseTools2. Both hold the same string unless
        /// separate TWord and TSent names were derived, and ToOpt2 copies them into the options.
        /// </summary>
        private string msDestFileToolsTWord;
        private string msDestFileToolsTSent;
        /// <summary>
        /// Validity of the last tools destination derived; PrepareShow resets it to false and
        /// IsDestFileValid reads it.
        /// </summary>
        private bool mbDestFileIsValid;

        #endregion Members

        public uMediaCompose(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        /// <summary>
        /// Must be called before PrepareShow, before the CurIsoLang setter and before any other
        /// call that needs the language selector, since mLangUI is only set here.
        /// </summary>
        public void New2(cIsoLangSelUI vLangUI) {
            mLangUI = vLangUI;
        }

        /// <summary>
        /// Starts a new showing. It marks the destination invalid until RefreshDestFileBaseTools2
        /// accepts the inputs, and it clears the language selector so no choice carries over.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs) {
            mShowArgs = vArgs;

            mbDestFileIsValid = false;

            gM.mMediaCollManager.CloseAll(mUI); //0.6.7 close database if open

            mLangUI.Clear(); //0.6.6: language from previous dialogue session
        }

        /// <summary>
        /// ToOpt2 reads mShowArgs, so it may only be called before this.
        /// </summary>
        public void EndShow() {
            mShowArgs = null;
        }


        public cMediaComposeOpt Opt {
            [System.Diagnostics.DebuggerStepThrough()]
            get => mOpt;
        }

        /// <summary>
        /// Builds the VF list and the media collection list for V6 with the caller's status
        /// delegate. Until this runs, VFListItems and MedTypeOrLangChanged2 return null, and
        /// Summary has no lists to read.
        /// </summary>
        public void Form_Shown(gM.ShowStatus vdelShowStatus) {
            gM.OS.CursorSetHourglass();

            mVFList = new cVFList(gM.mInstallInfo, gM.mLangInfos, mSession.mUser, mUI, gM.nVersion.V6, vdelShowStatus, "", true, cVFList.nCaptionStyle.FolderPrefixFile);
            mMediaCollList = new cMediaCollList(gM.mInstallInfo, gM.mLangInfos, mSession.mUser, mUI, gM.nVersion.V6, vdelShowStatus, true);
        }

        public cIsoLangCboItem[] IsoLangCboItems() {
            // Passes mVFList, so the language entries offered depend on the list built in
            // Form_Shown or RefreshLists.
            return gM.mLangInfos.GetIsoLangCboItemArray(cLangInfo.nDisplayLang.Current, mUI, true, true, false, mVFList);
        }

        public void Cancel2() {
            //0.6.26i: restore dynamic sources for vab & group and media manager if this dialog was called from audio main
            if (mSession.ActVF != null) {
                // Nothing happens when the session has no active VF.
                mSession.ActVF.RefreshDynamicSources();
            }
        }

        /// <summary>
        /// Returns null before the list exists. Otherwise it filters the list to the current
        /// language and passes whether tools access is granted.
        /// </summary>
        public cVFListItem[] VFListItems() {
            if (mVFList == null) {
                return null;
            } else {
                bool bToolsAccess = gM.mAccess.Tools;
                return mVFList.ToVFileArray(CurIsoLang, bToolsAccess);
            }
        }

        /// <summary>
        /// Builds three selections of media collections for one media type and the current
        /// language. They differ only in the two flags passed to Select.
        /// </summary>
        public cMedTypeOrLangChangedResult MedTypeOrLangChanged2(gM.nMT veMedType) {
            if (mMediaCollList == null) {
                return null;
            } else {
                cIsoLang delIsoLang = CurIsoLang;

                // The ignore list always uses (true, false). At tools level Voc or above, the
                // source list uses (true, false) and the append list (false, false); below Voc,
                // both use (false, true).
                bool bIgnoreAdmin = true;
                bool bSourceAdmin = gM.mAccess.ToolsLevel >= Access.cAccessConstructor.nToolsLevel.Voc;
                bool bSourceTools = false;
                bool bDestAdmin = gM.mAccess.ToolsLevel < Access.cAccessConstructor.nToolsLevel.Voc;

                List<cMediaCollInfo> delIgnore = mMediaCollList.Select(veMedType, delIsoLang, bIgnoreAdmin, false);
                List<cMediaCollInfo> delSourceMedColls = mMediaCollList.Select(veMedType, delIsoLang, bSourceAdmin, bDestAdmin);
                List<cMediaCollInfo> delDestFileAppend = mMediaCollList.Select(veMedType, delIsoLang, bSourceTools, bDestAdmin);

                return new cMedTypeOrLangChangedResult(delIgnore, delSourceMedColls, delDestFileAppend);
            }
        }

        /// <summary>
        /// Bundles the three lists from MedTypeOrLangChanged2 so the caller gets all of them from
        /// one call.
        /// </summary>
        public class cMedTypeOrLangChangedResult {
            public List<cMediaCollInfo> Ignore { get; private set; }
            public List<cMediaCollInfo> SourceMedColls { get; private set; }
            public List<cMediaCollInfo> DestFileAppend { get; private set; }
            internal cMedTypeOrLangChangedResult(List<cMediaCollInfo> vIgnore, List<cMediaCollInfo> vSourceMedColls, List<cMediaCollInfo> vDestFileAppend) {
                Ignore = vIgnore;
                SourceMedColls = vSourceMedColls;
                DestFileAppend = vDestFileAppend;
            }
        }


        /// <summary>
        /// Joins the names of the speakers in cAudioTableFile.mSPEAKERS whose language matches
        /// vIsoLang, separated by ", ". Two matching speakers A and B give "A, B"; no match gives
        /// "".
        /// </summary>
        public string SpeakerNames(cIsoLang vIsoLang) {
            if (cAudioTableFile.mSPEAKERS == null) {
                return ""; //not yet run one time, e.g., in cAudioTableFileTest
            }

            System.Text.StringBuilder sdelSpeakerNames = new System.Text.StringBuilder();
            foreach (cZAudioSpeaker zSpkr in cAudioTableFile.mSPEAKERS) {
                if (zSpkr.IsoLang.IsEqual(vIsoLang, true)) {
                    if (sdelSpeakerNames.Length > 0) {
                        sdelSpeakerNames.Append(", ");
                    }
                    sdelSpeakerNames.Append(zSpkr.Name);
                }
            } //next zSpkr
            return sdelSpeakerNames.ToString();
        }


        /// <summary>
        /// Only database sources can be rejected: for any other source this returns true even when
        /// the stored flag is false. For a database source with an invalid name it returns false,
        /// showing a message first if vbShowMsg is set.
        /// </summary>
        public bool IsDestFileValid(bool vbShowMsg, cMediaComposeOpt.nSource veSource) {
            if (!mbDestFileIsValid) {
                if (cMediaComposeOpt.SourceIsDatabase(veSource)) {
                    //error is prevented by GUI control
                    if (vbShowMsg) {
                        mUI.MsgBoxWithProgramTitle(mUI.Res(7385, "Der Dateiname der Zieldatei ist ungültig. Bitte ändern Sie die Einstellungen zum Dateinamen."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    }
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Rebuilds both lists as Form_Shown does, reloads media collection info and then calls
        /// mSession.DirChanged(true).
        /// </summary>
        public void RefreshLists(gM.ShowStatus vdelShowStatus) {
            mVFList = new cVFList(gM.mInstallInfo, gM.mLangInfos, mSession.mUser, mUI, gM.nVersion.V6, vdelShowStatus, "", true, cVFList.nCaptionStyle.FolderPrefixFile);
            mMediaCollList = new cMediaCollList(gM.mInstallInfo, gM.mLangInfos, mSession.mUser, mUI, gM.nVersion.V6, vdelShowStatus, true);

            //just in case the MedColl were changed
            if (mOpt.ChangesCommonMedColls) {
                gM.mInstallInfo.LoadMediaColls(); //ignores, if already refreshed since last change
            }
            gM.mInstallInfo.LoadMediaCollsUser(mSession.mUser); //ignores, if already refreshed since last change

            mSession.DirChanged(true);
        }


        /// <summary>
        /// Empty without tools access; otherwise it combines the summaries of both lists, which
        /// must already exist.
        /// </summary>
        public string Summary() {
            if (!gM.mAccess.Tools) {
                return "";
            }
            return gV.Tx("~1 / ~2", mVFList.Summary(mUI), mMediaCollList.Summary(mUI));
        }

        /// <summary>
        /// Returns true only when the answer is Yes; No and Cancel both leave the settings alone
        /// and return false.
        /// </summary>
        public bool CmdPrefs() {
            if (gM.OS.MsgBox(mUI.Res(7395, "Möchten Sie alle Einstellungen in diesem Menü auf die Voreinstellungen zurücksetzen?"),
                    mUI.Res(7396, "Voreinstellungen"),
                    cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) {
                return false;
            }

            //Änderungen sind erst nach "Store" wirksam
            mSession.mWinOpt.mMediaCompose.SetPrefs();
            return true;
        }


        /// <summary>
        /// Keeps the user-typed suffix while replacing the generated base. If the stored base is
        /// non-empty, vsDestFileNew starts with it and vsDestFileNew is longer, the rest is kept;
        /// otherwise "Main" is used. E.g. stored base "XY" and new name "XYold" keep "old", giving
        /// the fresh suggestion for veMedType and the current language followed by "old". On the
        /// first call the base is empty, so the suffix is "Main".
        /// </summary>
        public string RefreshDestFileBase2(string vsDestFileNew, gM.nMT veMedType) {
            string sdelAppendix = "";
            if (gV.StrHasContent(msDestFileBase) && gV.StrBeginsWithB(vsDestFileNew, msDestFileBase) && vsDestFileNew.Length > msDestFileBase.Length) {
                sdelAppendix = vsDestFileNew.Substring(msDestFileBase.Length);
            } else {
                sdelAppendix = "Main";
            }

            // The new base is stored before returning so the next call can strip it again.
            msDestFileBase = cMediaCollInfo.SuggestNameUser(veMedType, CurIsoLang);
            return msDestFileBase + sdelAppendix;
        }


        /// <summary>
        /// Result of RefreshDestFileBaseTools2. It holds error texts for language, version, source
        /// VF and filter (each empty when fine), whether the product choice is shown, the name to
        /// display and its validity.
        /// </summary>
        public class cDestFileBaseToolsResult {
            public string LangError { get; internal set; }
            public string VersionError { get; internal set; }
            public string SourceVFError { get; internal set; }
            public string FilterError { get; internal set; }
            public bool ProductVisible { get; internal set; }
            public string DestFile { get; internal set; }
            public bool IsDestFileValid { get; internal set; }

            internal cDestFileBaseToolsResult() {
                LangError = "";
                VersionError = "";
                SourceVFError = "";
                FilterError = "";
                ProductVisible = true;
                DestFile = "";
                IsDestFileValid = false;
            }
        } // cDestFileBaseToolsResult

        /// <summary>
        /// Derives the tools destination name or names and stores them in msDestFileToolsTWord and
        /// msDestFileToolsTSent. It also records in mbDestFileIsValid whether the inputs were
        /// acceptable.
        /// </summary>
        public cDestFileBaseToolsResult RefreshDestFileBaseTools2(cMediaComposeOpt.nSource veSource, cMediaComposeOpt.nFilter veFilter, cIsoLang vIsoLang, gM.nMT veMT, int viVersionIndex, cMediaCollInfo.nSource veProductType, cInstallInfo.nProduct veProduct, string vsProductName, bool vbSeparateTWordAndTSentChecked, cCheckedList<cVFListItem> vSourceVFs) {

            cDestFileBaseToolsResult delResult = new cDestFileBaseToolsResult();
            if (!cMediaComposeOpt.SourceIsDatabase(veSource)) {
                // For non-database sources the result keeps its defaults: empty DestFile and
                // IsDestFileValid false. Neither the stored names nor mbDestFileIsValid change.
                return delResult; //.File: MUST be empty: currently required in gM.MediaCompose_Start
            }


            //LANG****************************************************
            if (vIsoLang == null) {
                // Returning here also leaves mbDestFileIsValid and the stored names unchanged.
                delResult.LangError = mUI.Res(7397, "Bitte wählen Sie eine Sprache aus!");
                return delResult;
            }

            bool bIsOK = true;

            //VERSION
            gM.nVersion eVersion = gM.nVersion.V1;
            // Index -1 keeps V1. A positive index is shifted by miCBO_VERSION_START, e.g. 1
            // becomes (gM.nVersion)4. Index 0, or any other negative index, is reported as unknown
            // and makes the result invalid.
            if (viVersionIndex != -1) {
                if (viVersionIndex > 0) {
                    eVersion = (gM.nVersion)(viVersionIndex + miCBO_VERSION_START);
                } else {
                    bIsOK = false;
                    delResult.VersionError = mUI.Res(7398, "Unbekannte Versionsnummer!");
                    gM.UnexpectedCase();
                }
            }


            //PRODUKT & VERSION
            cInstallInfo.nProduct eProduct = veProduct;
            string sdelProductName = ""; //wird dann an {Product] angehängt
            // A free-text product name is used only when no product enum value is chosen. It gets
            // a leading '-' if it lacks one, e.g. "Pro" becomes "-Pro", and is then passed through
            // cMediaCollInfo.NoMediaCollSep.
            if (eProduct == cInstallInfo.nProduct.None) {
                sdelProductName = vsProductName;
                if (gV.StrHasContent(sdelProductName) && !gV.StrBeginsWithB(sdelProductName, '-')) {
                    sdelProductName = "-" + sdelProductName;
                }
                sdelProductName = cMediaCollInfo.NoMediaCollSep(sdelProductName);
            }
            // Common, Web_OLD, File, User and Tools drop any product and hide the product choice.
            // Demo, Test and Full need either a product or a non-empty name. Unknown changes
            // nothing, and any other value is unexpected and makes the result invalid.
            switch (veProductType) {
                case cMediaCollInfo.nSource.Common:
                case cMediaCollInfo.nSource.Web_OLD:
                case cMediaCollInfo.nSource.File:
                case cMediaCollInfo.nSource.User:
                case cMediaCollInfo.nSource.Tools:
                    eProduct = cInstallInfo.nProduct.None;
                    sdelProductName = "";

                    //keine Product auswahl
                    delResult.ProductVisible = false;
                    break;
                case cMediaCollInfo.nSource.Demo:
                case cMediaCollInfo.nSource.Test:
                case cMediaCollInfo.nSource.Full:
                    if ((eProduct == cInstallInfo.nProduct.None)) {
                        if (string.IsNullOrEmpty(sdelProductName)) {
                            bIsOK = false;
                        }
                    }
                    delResult.ProductVisible = true;
                    break;
                case cMediaCollInfo.nSource.Unknown:
                    break;
                default:
                    gM.UnexpectedCase();
                    bIsOK = false;
                    break;
            }


            //Version & VF: aendert destfiletools + bIsOK
            if (veProductType == cMediaCollInfo.nSource.File || veProductType == cMediaCollInfo.nSource.Web_OLD) {

                string sdelFolder = "";
                string sdelFile = "";
                if (veFilter != cMediaComposeOpt.nFilter.VF || vSourceVFs.CheckedCount != 1) {
                    string sdelMsg = mUI.Res(7401, "Media-Sammlungen für das Download-Angebot können nur für einzelne V+dateien erstellt werden!");
                    bIsOK = false;
                    // With the VF filter the fault lies in the count of checked VFs, so the text
                    // goes to SourceVFError; with any other filter it goes to FilterError. A name
                    // is still built, with empty folder and file.
                    if ((veFilter == cMediaComposeOpt.nFilter.VF)) {
                        delResult.SourceVFError = sdelMsg;
                    } else {
                        delResult.FilterError = sdelMsg;
                    }
                } else {
                    cVFListItem delVFListItem = vSourceVFs.FirstCheckedItem.Item;
                    sdelFolder = delVFListItem.msFolder;
                    // The folder and file of the checked VF are passed on, with the file stripped
                    // of its V6 suffix.
                    sdelFile = gIO.NoExtension(delVFListItem.msFile, gM.msSUFFIX_VT(gM.nVersion.V6));
                }

                // With an empty product name the enum overload of SuggestName is used; otherwise
                // the name takes the product's place.
                if (string.IsNullOrEmpty(sdelProductName)) {
                    msDestFileToolsTWord = cMediaCollInfo.SuggestName(veMT, vIsoLang, eVersion, eProduct, veProductType, sdelFolder, sdelFile);
                } else {
                    msDestFileToolsTWord = cMediaCollInfo.SuggestName(veMT, vIsoLang, eVersion, sdelProductName, veProductType, sdelFolder, sdelFile);
                }
                msDestFileToolsTSent = msDestFileToolsTWord;
            } else {

                // For other types, separate TWord and TSent names are built when separation is
                // checked and the filter is not AllCorrections. Without a product name, the
                // AllTWords and AllTSents filters also force separate names. In every other case
                // one combined name serves both, flagged when the filter is AllCorrections.
                bool bDelWordsOnly = (veFilter == cMediaComposeOpt.nFilter.AllCorrections);
                if (string.IsNullOrEmpty(sdelProductName)) {
                    // && binds tighter than ||, so the checkbox matters only in the first part;
                    // AllTWords or AllTSents force separate names even when separation is
                    // unchecked.
                    if ((!bDelWordsOnly && vbSeparateTWordAndTSentChecked || veFilter == cMediaComposeOpt.nFilter.AllTWords || veFilter == cMediaComposeOpt.nFilter.AllTSents)) {
                        msDestFileToolsTWord = cMediaCollInfo.SuggestName(veMT, vIsoLang, eVersion, eProduct, veProductType, "", "", true, false, false);
                        msDestFileToolsTSent = cMediaCollInfo.SuggestName(veMT, vIsoLang, eVersion, eProduct, veProductType, "", "", false, true, false);
                    } else {
                        msDestFileToolsTWord = cMediaCollInfo.SuggestName(veMT, vIsoLang, eVersion, eProduct, veProductType, "", "", true, true, veFilter == cMediaComposeOpt.nFilter.AllCorrections);
                        msDestFileToolsTSent = msDestFileToolsTWord;
                    }
                } else {
                    if ((!bDelWordsOnly && vbSeparateTWordAndTSentChecked)) {
                        msDestFileToolsTWord = cMediaCollInfo.SuggestName(veMT, vIsoLang, eVersion, sdelProductName, veProductType, "", "", true, false, false);
                        msDestFileToolsTSent = cMediaCollInfo.SuggestName(veMT, vIsoLang, eVersion, sdelProductName, veProductType, "", "", false, true, false);
                    } else {
                        msDestFileToolsTWord = cMediaCollInfo.SuggestName(veMT, vIsoLang, eVersion, sdelProductName, veProductType, "", "", true, true, veFilter == cMediaComposeOpt.nFilter.AllCorrections);
                        msDestFileToolsTSent = msDestFileToolsTWord;
                    }
                }
            }

            // The displayed name is the single name when both agree, the one matching an AllTWords
            // or AllTSents filter, or else both joined by " / ".
            if ((msDestFileToolsTWord == msDestFileToolsTSent)) {
                delResult.DestFile = msDestFileToolsTWord; //Twort/TSent/Twortsent/TwortDel
            } else if ((veFilter == cMediaComposeOpt.nFilter.AllTWords)) {
                delResult.DestFile = msDestFileToolsTWord;
            } else if ((veFilter == cMediaComposeOpt.nFilter.AllTSents)) {
                delResult.DestFile = msDestFileToolsTSent;
            } else {
                delResult.DestFile = msDestFileToolsTWord + " / " + msDestFileToolsTSent; //TwortTSent
            }


            //INFO/MESSAGE (unabhängig von IsOK)
            delResult.IsDestFileValid = bIsOK;
            // This stored flag is what IsDestFileValid reads later.
            mbDestFileIsValid = bIsOK;
            return delResult;
        }


        /// <summary>
        /// Column 0 sorts by key under the current language's rules; any other column sorts by
        /// folder-file ordinally.
        /// </summary>
        public void LvwRefTable_ColumnClick(int viColumn) {
            if (viColumn == 0) {
                cSort<cMediaComposeRefItem>.Sort(mRefItems, new cCompareByKey(CurIsoLang));
            } else {
                cSort<cMediaComposeRefItem>.Sort(mRefItems, new cCompareByFolderFile(true));
            }
        }

        /// <summary>
        /// Returns the display strings for one row. Out-of-range indices and null slots yield two
        /// empty strings, so a row can always be drawn.
        /// </summary>
        public string[] RefItem(int viIRefItem) {
            //LvwRefTable_RetrieveVirtualItem
            if (viIRefItem < 0 || viIRefItem >= mRefItems.Count) {
                return new string[] { "", "" }; //muss
            }

            if (mRefItems[viIRefItem] == null) {
                return new string[] { "", "" }; //muss
            }

            return mRefItems[viIRefItem].ToStringArray();
        }


        public int RefItemCount { get => mRefItems.Count; }

        /// <summary>
        /// Returns false when the table is already empty or the answer is not Yes. It returns true
        /// after swapping in an empty list, so the caller knows to refresh.
        /// </summary>
        public bool CmdRefTableClear() {

            if (mRefItems.Count == 0) {
                return false;
            }
            if (gM.OS.MsgBox(gV.Tx(mUI.Res(7836, "Sind Sie sicher, dass Sie alle ~1 Einträge der Zuordnungstabelle löschen möchten?"), gV.CultStr(mRefItems.Count)),
                    mUI.Res(7837, "Zuordnungstabelle löschen?"),
                    cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) {
                return false;
            }

            mRefItems = new List<cMediaComposeRefItem>(); //0.5.9: ByVal otherwise calling procedure does not see any change!
            return true;
        }


        /// <summary>
        /// Parses text into pairs. It splits at the strings in gM.msCR1_ARRAY, then splits each
        /// piece at tabs; pieces with at least two fields add their trimmed first and second
        /// fields, further fields are ignored and shorter pieces are skipped. It returns -1 for
        /// null or empty text and otherwise the number added, e.g. a piece "k1\tf1.mp3" plus a
        /// piece "junk" adds 1.
        /// </summary>
        private int RefTableAdd(string vsText) {
            //Return items added

            if (string.IsNullOrEmpty(vsText)) {
                return -1;
            }
            string[] sdelItems = vsText.Split(gM.msCR1_ARRAY, StringSplitOptions.None);

            if (sdelItems == null || sdelItems.Length == 0) {
                return -1;
            }

            // The count before adding makes the return value cover only new entries. Existing
            // entries are kept and duplicates are not checked.
            int iItemsStart = mRefItems.Count;

            for (int i = 0; i < sdelItems.Length; i++) {
                string[] sdelKeyFolderFile = sdelItems[i].Split('\t');
                if (sdelKeyFolderFile != null && sdelKeyFolderFile.Length >= 2) {
                    mRefItems.Add(new cMediaComposeRefItem(sdelKeyFolderFile[0].Trim(), sdelKeyFolderFile[1].Trim()));
                }
            }

            return mRefItems.Count - iItemsStart;
        }

        public void CmdRefTableAddClipboard() {
            //Import from Clipboard

            gM.OS.CursorSetHourglass(); //for loops
            int iItemsAdded = RefTableAdd(gM.OS.ClipboardGetText());

            gM.OS.CursorSetDefault();

            // -1 means the clipboard text was null or empty and 0 means no line had two
            // tab-separated fields; each case gets its own message.
            switch (iItemsAdded) {
                case -1:
                    mUI.MsgBoxWithProgramTitle(mUI.Res(7838, "Die Zwischenablage ist leer! Bitte kopieren Sie zunächst eine Zuordnungstabelle (Format: Text<TAB>Dateiname<ENTER>) in die Zwischenablage!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    break;
                case 0:
                    mUI.MsgBoxWithProgramTitle(mUI.Res(7839, "Der Text in der Zwischenablage konnte nicht bearbeitet werden. Bitte kopieren Sie eine Zuordnungstabelle im Format Text<TAB>Dateiname<ENTER> in die Zwischenablage!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    break;
                case 1:
                    mUI.MsgBoxWithProgramTitle(mUI.Res(7840, "Die Zuordnungstabelle wurde um 1 Eintrag aus der Zwischenablage erweitert."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    break;
                default:
                    mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(7841, "Die Zuordnungstabelle wurde um ~1 Einträge aus der Zwischenablage erweitert."), gV.CultStr(iItemsAdded)), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    break;
            }
        }


        #region FILES

        /// <summary>
        /// Valid means non-empty and an existing folder as gIO.DiryExists reports it; on failure a
        /// message is shown only when vbShowMessage is set.
        /// </summary>
        public bool MedDiryIsValid(string vsMedDiry, bool vbShowMessage) {
            if (string.IsNullOrEmpty(vsMedDiry) || !gIO.DiryExists(vsMedDiry)) {
                if (vbShowMessage) {
                    mUI.MsgBoxWithProgramTitle(mUI.Res(7842, "Bitte stellen Sie zunächst einen gültigen Quellordner ein, in dem sich die Quell-Media-Dateien befinden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                }
                return false;
            } else {
                return true;
            }
        }


        /// <summary>
        /// Summary of one CmdRefTableAddFile run. FilesFailedCount counts files that were empty,
        /// parsed to nothing or threw while reading. Files not found appear only in ResultMessage,
        /// so TotalFileCount leaves them out.
        /// </summary>
        public class cAddFilesToRefTableResult {

            public int ItemsAddedCount { get; private set; }
            public int FilesFailedCount { get; private set; }
            public int FilesSuccessfulCount { get; private set; }
            public string ResultMessage { get; private set; }

            public int TotalFileCount => FilesFailedCount + FilesSuccessfulCount;
            internal cAddFilesToRefTableResult(int viItemsAddedCount, int viFilesFailedCount, int viFilesSuccessfulCount, string vsResultMessage) {
                ItemsAddedCount = viItemsAddedCount;
                FilesFailedCount = viFilesFailedCount;
                FilesSuccessfulCount = viFilesSuccessfulCount;
                ResultMessage = vsResultMessage;
            }
        } // cAddFilesToRefTableResult

        /// <summary>
        /// Appends the pairs of each picked text file through RefTableAdd. It returns null when the
        /// dialog is not confirmed or yields no files; otherwise it returns the counts plus one
        /// message line per file.
        /// </summary>
        public cAddFilesToRefTableResult CmdRefTableAddFile() {
            //Import from Textdatei mit Zuordnungstabelle
            string sdelFilter = gV.Tx("~1 (*.txt)|*.txt|~2 (*.*)|*.*",
                    mUI.Res(7843, "Textdateien {{anzeigen}}"),
                    mUI.Res(7844, "Alle Dateien {{anzeigen}}"));
            cOS.cOpenFileDialogResult tdelOpen = gM.OS.ShowOpenFileDialog(mUI.Res(7845, "Textdatei mit Zuordnungen öffnen"), null, null, ".txt", sdelFilter, 0, true, true, true);
            if (!tdelOpen.OK) {
                return null;
            }

            string[] sdelSourceFiles = tdelOpen.FileNames;
            if (sdelSourceFiles == null || sdelSourceFiles.Length == 0) {
                return null;
            }


            //FILES==================================================
            System.Text.StringBuilder sdelMessages = new System.Text.StringBuilder();

            int iSingleItemCount = 0;
            gM.OS.CursorSetHourglass();

            int iFilesWithEmptyData = 0, iSuccessfulFiles = 0;
            foreach (string sSourceFile in sdelSourceFiles) {
                string sSourceFileOnly = gIO.FileOf(sSourceFile);

                if (!gIO.FileExists(sSourceFile)) {
                    sdelMessages.AppendLine(gV.Tx(mUI.Res(7846, "Datei '~1' nicht gefunden."), sSourceFileOnly));
                } else {
                    // A read failure is caught per file, so the remaining files are still
                    // processed, and entries added from earlier files stay in the table.
                    try {
                        string sdelTextFile = System.IO.File.ReadAllText(sSourceFile, gIO.GetTextFileEncoding(sSourceFile));

                        int iReadCount = RefTableAdd(sdelTextFile);
                        switch (iReadCount) {
                            case -1:
                                sdelMessages.AppendLine(gV.Tx(mUI.Res(7847, "Die Datei '~1' ist leer. Bitte verwenden Sie Textdateien mit dem Format Text<TAB>Dateiname<ENTER>."),
                                    sSourceFileOnly));
                                iFilesWithEmptyData += 1;
                                break;
                            case 0:
                                sdelMessages.AppendLine(gV.Tx(mUI.Res(7848, "Der Text in der Datei '~1' ist leer. Bitte verwenden Sie Textdateien mit dem Format Text<TAB>Dateiname<ENTER>."),
                                    sSourceFileOnly));
                                iFilesWithEmptyData += 1;
                                break;
                            case 1:
                                sdelMessages.AppendLine(gV.Tx(mUI.Res(7849, "Die Zuordnungstabelle wurde um 1 Eintrag aus der Datei '~1' erweitert."), sSourceFileOnly));
                                // iSingleItemCount sums entries over all successful files, e.g.
                                // files with 1 and 4 entries give 5.
                                iSingleItemCount += iReadCount;
                                iSuccessfulFiles += 1;
                                break;
                            default:
                                sdelMessages.AppendLine(gV.Tx(mUI.Res(7850, "Die Zuordnungstabelle wurde um ~1 Einträge aus der Datei '~2' erweitert."), gV.CultStr(iReadCount), sSourceFileOnly));
                                iSingleItemCount += iReadCount;
                                iSuccessfulFiles += 1;
                                break;
                        }
                    } catch (Exception ex) {
                        gM.ErrorMsgDev(ex); //ok
                        sdelMessages.AppendLine(gV.Tx(mUI.Res(7851, "Fehler{{error}} beim Öffnen der Datei '~1'."), gIO.FileOf(sSourceFile)));
                        iFilesWithEmptyData += 1;
                    }
                }
            }

            gM.OS.CursorSetDefault();

            // The total line is added only when at least two files succeeded; with one file, its
            // own line already gives the count.
            if (iSuccessfulFiles > 1) {
                sdelMessages.AppendLine();
                sdelMessages.AppendLine(gV.Tx(mUI.Res(7852, "Insgesamt konnten ~1 Zuordnungen aus ~2 Dateien eingelesen werden."), gV.CultStr(iSingleItemCount), gV.CultStr(iSuccessfulFiles)));
            }

            return new cAddFilesToRefTableResult(iSingleItemCount, iFilesWithEmptyData, iSuccessfulFiles, sdelMessages.ToString());
        }  // CmdRefTableAddFile


        /// <summary>
        /// Returns -1 when cancelled and otherwise the number of entries added. Yes searches
        /// subfolders; No or any other answer searches only the folder itself.
        /// </summary>
        public int CmdRefTableAddFilenames(gM.nMT veMedType, string vsMedDiry) {
            //Return no of fenames added
            bool bResursive = false;

            cOS.DialogResult eDlgResult = gM.OS.MsgBox(gV.Tx(mUI.Res(7854, "Sollen auch die Unterordner von '~1' nach Media-Dateien durchsucht werden?"), vsMedDiry),
                            mUI.Res(7855, "Zuordnungstabelle aus Dateinamen erstellen"),
                            cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);

            switch (eDlgResult) {
                case cOS.DialogResult.Yes:
                    bResursive = true;
                    break;
                case cOS.DialogResult.Cancel:
                    return -1;
                default:
                    if (eDlgResult == cOS.DialogResult.No) {
                        bResursive = false;
                    }
                    break;
            }

            gM.OS.CursorSetHourglass(); //gFD.GetFiles

            // Each found path has this prefix cut off to form the folder-file part. E.g. with
            // folder "C:\m", file "C:\m\sub\a.mp3" and suffix ".mp3", the key is "a" and the
            // folder-file is "sub\a.mp3", if gIO.WithDirSep yields "C:\m\".
            string sMedDiryWS = gIO.WithDirSep(vsMedDiry);
            cMedType delMedType = gM.mMedType[(int)veMedType];
            int iMediaFileNameCount = 0;
            // One search runs per suffix of the media type. Entries are appended without checking
            // for existing ones, so running this twice lists each file twice.
            foreach (string ext in delMedType.mSuffices) {
                string sext = "*" + ext;
                string[] sdelFiles = gIO.SecureGetFiles(vsMedDiry, sext, bResursive);
                if (sdelFiles != null && sdelFiles.Length > 0) {
                    foreach (string fileFull in sdelFiles) {
                        string sKey = gIO.NoExtension(gIO.FileOf(fileFull), ext).Trim();
                        string sFolderFile = fileFull.Substring(sMedDiryWS.Length);
                        mRefItems.Add(new cMediaComposeRefItem(sKey, sFolderFile));
                        iMediaFileNameCount += 1;
                    } //next fileFull
                }
            } //next ext

            gM.OS.CursorSetDefault();
            return iMediaFileNameCount;
        }


        #endregion FILES

        /// <summary>
        /// Removes the rows at the given indices and returns the top row index to restore. It
        /// returns -1 when nothing is selected or the table ends up empty.
        /// </summary>
        public int CmdRefTableDelEntry(int[] vjSelectedIndices, int viTopItemIndex) {
            if (vjSelectedIndices == null || vjSelectedIndices.Length == 0) {
                mUI.MsgBoxWithProgramTitle(mUI.Res(7858, "Kein Eintrag markiert."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return -1; //NOP
            }

            //Multiselektion möglich
            int i = 0;
            // Slots are nulled first and compacted afterwards, so earlier removals don't shift the
            // indices still to be processed. Each index must lie within the table; a repeated
            // index just nulls the same slot again.
            for (i = 0; i < vjSelectedIndices.Length; i++) {
                int iIRefItem = vjSelectedIndices[i];
                mRefItems[iIRefItem] = null;
            } //next i

            List<cMediaComposeRefItem> tdelNew = new List<cMediaComposeRefItem>();
            foreach (var refItem in mRefItems) {
                if (refItem != null) {
                    tdelNew.Add(refItem);
                }
            } //next refItem
            mRefItems = tdelNew;

            if (mRefItems.Count > 0) {
                // Clamped to the new count, e.g. top index 8 after shrinking to 5 entries gives 5.
                return Math.Min(viTopItemIndex, mRefItems.Count);
            }
            return -1;
        }


        public string DestFileBase {
            [System.Diagnostics.DebuggerStepThrough()]
            get => msDestFileBase;
        }

        public void ToOpt2(cMediaComposeOpt vOpt) {
            // The list is assigned, not copied. Because clearing and deleting swap in new list
            // objects, options filled earlier keep the old list, so call this after the last edit.
            vOpt.mRefItems = mRefItems; //Might have changed!

            vOpt.meDestLocationTools = mShowArgs.meDestLocationTools;
            vOpt.msDestFileToolsTWord = msDestFileToolsTWord;
            vOpt.msDestFileToolsTSent = msDestFileToolsTSent;
        }

        /// <summary>
        /// Both getters return null while no language selector is attached; the setter needs one.
        /// </summary>
        public cLanguage CurLanguage { get => mLangUI?.SelectedLanguage; }
        public cIsoLang CurIsoLang {
            get => mLangUI?.SelectedIsoLang;
            set => mLangUI.SetCurrentItem(value, mUI, false, cIsoLangCboItem.nPurpose.Other);
        }


        #region OtherForms

        public uCompileMediaInfo.cShowArgsCompose WCompileMediaInfoShowArgs(gM.nAuthorType veAuthorType) {
            // Wraps Opt and the author type with the MediaCompose call agent.
            return new uCompileMediaInfo.cShowArgsCompose(cCompileMediaInfo.nCallAgent.MediaCompose, Opt, veAuthorType);
        }

        public uMedShow.cShowArgsText WMedShowShowArgs(string vsAddFilesToRefTableResultMsg) {
            // Puts the result message from CmdRefTableAddFile into text show args with a fixed
            // title.
            return new uMedShow.cShowArgsText(vsAddFilesToRefTableResultMsg, mUI.Res(7853, "Textdatei zu Zuordnungstabelle ergänzen"), gV.nTriState.False, true, 0, 0, null);
        }

        #endregion
    }
}
