/*
 * Keeps one list of grammar-info entries gathered from the personal, common and installed
 * locations, plus a set of entry hashes the user has deactivated. Load clears both and appends
 * each location's file in turn, then sorts. Save writes only the entries of one location, and adds
 * the deactivation set only for the personal file. CompileAudio takes the leading and trailing
 * text of a vocabulary line whose style is marked for automatic audio deletion. It scans those two
 * pieces for the best-matching entries and looks up German audio for each match, sorting the
 * results into two lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;


namespace Vok.Core.Med {
    /// <summary>
    /// Entries from every location share one list, so any code that writes a file filters by each
    /// entry's meLocation.
    /// </summary>
    internal class cGrammarInfos {

        // INTERFACE ==============================================================================

        internal const string msMETA_BRACKET_1 = "{";
        internal const string msMETA_BRACKET_2 = "}";

        /// <summary>
        /// Each entry records its own meLocation, which Count and Save filter on.
        /// </summary>
        internal List<cGrammarInfo> mInfos = new List<cGrammarInfo>();
        /// <summary>
        /// Keyed by the entry Hash; persisted only in the personal file, after the entries.
        /// </summary>
        internal cHashItems<cGrammarInfosInactiveHashItem> mInactive
                                                             = new cHashItems<cGrammarInfosInactiveHashItem>();


        /// <summary>
        /// Save writes this count as the record count ahead of the entries, so it must use the same
        /// filter as Save's loop or LoadAppend would read the wrong number of entries.
        /// </summary>
        internal int Count(cFile.nLocation veLocation) {
            int result = 0;
            foreach (cGrammarInfo lInfo in mInfos) {
                if (lInfo.meLocation == veLocation) {
                   result++;
                }
            }
            return result;
        }

        internal void Add(cGrammarInfo vNewInfo) {
            mInfos.Add(vNewInfo);
        }

        /// <summary>
        /// List.Remove drops the first equal occurrence and does nothing if the entry is absent.
        /// </summary>
        internal void Remove(cGrammarInfo vInfo) {
            mInfos.Remove(vInfo);
        }

        /// <summary>
        /// Returns -1 when the entry is not in the list.
        /// </summary>
        internal int IndexOf(cGrammarInfo vInfo) {
            return mInfos.IndexOf(vInfo);
        }

        /// <summary>
        /// Clears the deactivation set too, so Load discards deactivations before rereading them
        /// from the personal file.
        /// </summary>
        internal void Clear() {
            mInfos.Clear();
            mInactive.Clear();
        }

        internal void Dispose() {
            this.Clear();
        }

        internal void Save(cFile.nLocation veLocationFilter, cUser vUser = null) {
            cFile lFile = new cFile(gM.mInstallInfo, veLocationFilter, cFile.nType.GrammarInfo, 
                                    vUser, true);
            this.Save(lFile, veLocationFilter);
        }
        
        /// <summary>
        /// File layout is the count, then each entry of this location, then, for the personal file
        /// only, the deactivation set; LoadAppend reads in exactly this order. Exceptions are
        /// reported as high-level errors and the writer is closed in finally.
        /// </summary>
        internal void Save(cFile vFile, cFile.nLocation veLocationFilter) {
            cDataWriter lDwr = null;

            try {
                vFile.CreateDiry();
                lDwr = gM.Data.CreateDataWriter(vFile.Pth, miREQ_VERSION, 
                                                cData.nFormat.InferFromVersion, gM.nVersion.V6);
                lDwr.Write(Count(veLocationFilter));
                foreach (cGrammarInfo lInfo in mInfos) {
                    if (lInfo.meLocation == veLocationFilter) {
                        lInfo.Save(lDwr);
                    }
                }
                // Deactivations belong only to the personal file; LoadAppend reads them under the
                // same condition.
                if (veLocationFilter == cFile.nLocation.Personal) {
                    mInactive.Save(lDwr);
                }
            } catch (Exception e) {
                gM.ErrorMsg(gM.nErrorLevel.High, e, vFile.Pth, "");
            } finally {
                cData.SecureClose(lDwr);
            }
        }

        /// <summary>
        /// One line per entry via the entry's own text form, so FromText_DEV can parse it back line
        /// by line.
        /// </summary>
        internal string ToText_DEV(cLangInfo.nDisplayLang veDisplayLang, 
                                   string[] vsAbbrevTypeCaption) {
            StringBuilder lBld = new StringBuilder();

            foreach (cGrammarInfo lInfo in mInfos) {
               lBld.AppendLine(lInfo.ToText_DEV(veDisplayLang, vsAbbrevTypeCaption, true));
            }
 
            return lBld.ToString();
        }
 
        /// <summary>
        /// Replaces the entry list but leaves deactivations untouched. Lines whose parse yields no
        /// description are skipped. A line matching an existing entry is merged into the first
        /// match by adding its abbreviations instead of creating a duplicate. For example, two
        /// lines for the same entry with different abbreviations end up as one entry carrying both.
        /// </summary>
        internal void FromText_DEV(string vsText, cLangInfo.nDisplayLang veDisplayLang, cUI vUI, 
                                   string[] vsAbbrevTypeCaption) {
            mInfos.Clear();

            string[] lsLines = vsText.Split(gM.msCR1_ARRAY, StringSplitOptions.None);
            if ((lsLines == null) || (lsLines.Length == 0)) {
                return;
            }

            foreach (string lsLine in lsLines) {
                cBoxedBoolean lbAnyDescription = new cBoxedBoolean(false);
                cGrammarInfo lNewInfo = new cGrammarInfo(lsLine, veDisplayLang, vUI, 
                                                vsAbbrevTypeCaption, lbAnyDescription);
                if (!lbAnyDescription.mbValue) {
                    continue;
                }
                bool lbFound = false;
                foreach (cGrammarInfo lInfo in mInfos) {
                    if (lInfo.Matches_DEV(lNewInfo, false)) {
                        lbFound = true;
                        lInfo.AddAbbrevs_DEV(lNewInfo);
                        break;
                    }
                }
                if (!lbFound) {
                    mInfos.Add(lNewInfo);
                }
            }
        }

        /// <summary>
        /// The larger of this collection's own requirement and the entry format's requirement, so
        /// the file version covers both.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { 40047, cGrammarInfo.miREQ_VERSION });
        
        /// <summary>
        /// Personal is read first, and only its file supplies deactivations; after all three
        /// locations are appended, Sort sets the final order.
        /// </summary>
        internal void Load(cUI vUI, cInstallInfo vInstallInfo, cUser vUser) {
            Clear();
            LoadAppend(vUI, vInstallInfo, cFile.nLocation.Personal, vUser);
            LoadAppend(vUI, vInstallInfo, cFile.nLocation.Common, vUser);
            LoadAppend(vUI, vInstallInfo, cFile.nLocation.Installed, vUser);
            Sort(vUI);
        }   
        
        /// <summary>
        /// A missing file for the location is skipped silently, leaving the list as it was.
        /// </summary>
        internal void LoadAppend(cUI vUI, cInstallInfo vInstallInfo, 
                                 cFile.nLocation veLocation, cUser vUser = null) {
            cFile lFile = new cFile(vInstallInfo, veLocation, cFile.nType.GrammarInfo, vUser,
                                    false);
            if (lFile.Found) {
                LoadAppend(vInstallInfo.meVersion, lFile.Pth, veLocation, vUI);
            }
        }   

        /// <summary>
        /// Returns 0 on success and -1 for a missing file, a version error or an exception. On an
        /// exception the whole list is cleared, so entries appended earlier from other locations
        /// are dropped too.
        /// </summary>
        internal int LoadAppend(gM.nVersion veVersion, string vsPth, cFile.nLocation veLocation, 
                                cUI vUI) {
            if (!gIO.FileExists(vsPth)) {
                return -1;
            }

            int liResult = -1;

            cDataReader lDrd = null;
            try {
                lDrd = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                // Returns before reading anything; finally still closes the reader.
                if (lDrd.VersionError(true, vUI)) {
                    return -1;
                }
                int liCount = lDrd.ReadInt32();
                for (int li = 0; li < liCount; li++) {
                    mInfos.Add(new cGrammarInfo(lDrd, veLocation));
                }
                if (veLocation == cFile.nLocation.Personal) {
                    mInactive.Load(lDrd);
                }
                
                liResult = 0;
            } catch (Exception e) {
                gM.ErrorMsgDev(e, vsPth, "");
                mInfos.Clear();
            } finally {
                cData.SecureClose(lDrd);
            }     
            
            return liResult;
        }   

        /// <summary>
        /// CalcSort fills each entry's msSort using the UI, the list is ordered by that key, and
        /// DisposeSort releases the keys afterwards, so msSort is only meaningful during this call.
        /// </summary>
        internal void Sort(cUI vUI) {
            foreach(cGrammarInfo lInfo in mInfos) {
                lInfo.CalcSort(vUI);
            }
            cSort<cGrammarInfo>.Sort(mInfos, new cCompareBySort()); 
            foreach(cGrammarInfo lInfo in mInfos) {
                lInfo.DisposeSort();
            }
        }

        internal bool GetDeactivated(cGrammarInfo vInfo) {
            return mInactive.HasItemOfHash(vInfo.Hash);
        }

        /// <summary>
        /// True registers the entry's hash in the deactivation set and false removes it; Save
        /// persists the change only when writing the personal file.
        /// </summary>
        internal void SetDeactivated(cGrammarInfo vInfo, bool vbValue) {
            if (vbValue) {
                mInactive.ItemOfHash(vInfo.Hash, true);
            } else {
                mInactive.RemoveItemOfHash(vInfo.Hash); 
            }
        }
 
        /// <summary>
        /// An empty rendering of the line gives an empty result. The prefix is scanned with
        /// vbIsPrefix true and the suffix with false. The main text itself is never scanned and is
        /// used only to build the optional spelling.
        /// </summary>
        internal cGrammarInfoResults CompileAudio(cVLin vVLin, cStys vStys, 
                                                  cIsoLang vIsoLangOfVLin, 
                                                  cIsoLang vOtherIsoLang, cIsoLang vVFTargetIsoLang,
                                                  cMediaTypeSources.nAudioFormat veAudioFormat, 
                                                  cTrainOpt vTrainOpt, cUser vUser,
                                                  nSpellMode veSpellMode = nSpellMode.None) {
            cGrammarInfoResults result = new cGrammarInfoResults();

            cRtf lRtf = new cRtf();
            lRtf.FromVocFormat(vVLin.mCont, 0, true, false, true, vStys);
            if (lRtf.Length == 0) {
                return result;
            }

            cTextBits lBits = CompileAudioGetBits(lRtf, vStys);
            // Spelling exists only for old Hebrew and old Greek; any other language is reported as
            // unexpected and nothing is appended.
            if (veSpellMode != nSpellMode.None) {
                string lsSpell = "";
                string lsVTextMain = vStys.VocCapt(cVBits.FromVText(lBits.msVTextMain), null,
                                                   vIsoLangOfVLin, gV.nTriState.True);
                if (vIsoLangOfVLin.IsOldHebrew) {
                    lsSpell = cTheoFonts.SpellUnicodeHebrew(lsVTextMain, veSpellMode, " ");
                } else if (vIsoLangOfVLin.IsOldGreek) {
                    lsSpell = cTheoFonts.SpellUnicodeGreek(lsVTextMain, veSpellMode, " ");
                } else {
                    gM.UnexpectedCase("");
                }
                if (lsSpell.StrHasContent()) {
                    // Appended to the suffix, so the spelled letters are scanned and routed like
                    // suffix text.
                    lBits.msText2 += lsSpell;
                }
            }

            CompileAudioTreatBit(lBits.msText1, true, vIsoLangOfVLin, vOtherIsoLang, vVFTargetIsoLang,
                                 veAudioFormat, vTrainOpt, vUser, result);
            CompileAudioTreatBit(lBits.msText2, false, vIsoLangOfVLin, vOtherIsoLang, vVFTargetIsoLang,
                                 veAudioFormat, vTrainOpt, vUser, result);
            return result;
        }
    
        /// <summary>
        /// Holds the stripped prefix, the remaining main text in V-text form, and the stripped
        /// suffix.
        /// </summary>
        internal class cTextBits {
            internal string msText1;
            internal string msVTextMain;
            internal string msText2;

            internal cTextBits(string vsText1, string vsVTextMain, string vsText2) {
                this.msText1 = vsText1;
                this.msVTextMain = vsVTextMain;
                this.msText2 = vsText2;
            }
        }
        
        /// <summary>
        /// Counts leading characters whose style has mbAutoAudDel, then trailing ones. For example,
        /// with "(m) " and " (pl)" styled that way in "(m) Haus (pl)", the prefix is "(m)" and the
        /// suffix "(pl)". Removing 3 and then 4 characters and trimming leaves "Haus". If every
        /// character is deletable, the first loop ends without reaching its break, so no prefix is
        /// taken. The second loop then does not run either, and the text stays whole.
        /// </summary>
        internal static cTextBits CompileAudioGetBits(cRtf vRtf, cStys vStys) {
            int liPrefixLength = 0;
            string lsPrefix = "";
            while (liPrefixLength < vRtf.Length) {
                if (vStys.ValidSty(vRtf.msSty[liPrefixLength]).mbAutoAudDel) {
                    liPrefixLength++;
                } else {
                    if (liPrefixLength > 0) {
                        lsPrefix = vRtf.msText.Substring(0, liPrefixLength).Trim();
                    }
                    break;
                }
            }
            
            // The backward scan stops at the prefix end, so prefix and suffix never overlap.
            int liSuffixStart = vRtf.Length - 1;
            string lsSuffix = "";
            while (liSuffixStart > liPrefixLength) {
                if (vStys.ValidSty(vRtf.msSty[liSuffixStart]).mbAutoAudDel) {
                    liSuffixStart--;
                } else {
                    if (liSuffixStart < vRtf.Length - 1) {
                        lsSuffix = vRtf.msText.Substring(liSuffixStart + 1).Trim();
                    }
                    break;
                }
            }
            
            if (lsPrefix.StrHasContent()) {
                vRtf.Remove(0, lsPrefix.Length);
            }
            if (lsSuffix.StrHasContent()) {
                vRtf.Remove(vRtf.Length - lsSuffix.Length, lsSuffix.Length);
            }
            vRtf.Trim();
            
            string lsVTextMain = vRtf.ToVText(vStys, true, true);
            
            return new cTextBits(lsPrefix, lsVTextMain, lsSuffix);
        }
        
        /// <summary>
        /// Greedy left-to-right scan. At each position every entry is tried, and the highest score
        /// wins; because the comparison is strict, ties go to the earlier entry in the list. A
        /// match must have non-empty text and a score above zero. Without a match, a whole run of
        /// letters or digits is skipped, or else a single character. After either case, separators
        /// (space, comma, semicolon, colon, closing parenthesis, period) are skipped.
        /// </summary>
        private void CompileAudioTreatBit(string vsText, bool vbIsPrefix,
                                          cIsoLang vIsoLangOfVLin, cIsoLang vOtherIsoLang, cIsoLang vVFTargetIsoLang, 
                                          cMediaTypeSources.nAudioFormat veAudioFormat, 
                                          cTrainOpt vTrainOpt, cUser vUser,
                                          cGrammarInfoResults vResults) {
            if (string.IsNullOrEmpty(vsText)) {
                return;
            }
            
            int liPos = 0;
            while (liPos < vsText.Length) {
                cGrammarInfo lBestInfo = null;
                string lsBestText = "";
                int liBestScore = 0;
                foreach (cGrammarInfo lInfo in mInfos) {
                    cGrammarInfo.cMatchResult lMatchResult = lInfo.CalcMatchText(vsText, liPos, 
                                                                vIsoLangOfVLin, vOtherIsoLang, vVFTargetIsoLang);
                    if (lMatchResult.msText.StrHasContent() && (lMatchResult.miScore > liBestScore)) {
                        lBestInfo = lInfo;
                        liBestScore = lMatchResult.miScore;
                        lsBestText = lMatchResult.msText;
                    }
                }

                if (lBestInfo != null) {  
                    // BeforeMainText always goes to list 1; Normal goes to list 1 only when found
                    // in the prefix; every other case goes to list 2.
                    switch (lBestInfo.meSpeakPosition) {
                        case cGrammarInfo.nSpeakPosition.BeforeMainText:
                        case cGrammarInfo.nSpeakPosition.Normal when vbIsPrefix:
                            vResults.mList1.Add(CompileAudioCreateItem(lBestInfo, lsBestText, 
                                                                       veAudioFormat, vTrainOpt, vUser));
                            break;
                        default:
                            vResults.mList2.Add(CompileAudioCreateItem(lBestInfo, lsBestText, 
                                                                       veAudioFormat, vTrainOpt, vUser));
                            break;
                    }
                    liPos += lsBestText.Length; // as we replace FDID etc, length not necessarily ok
                } else if (char.IsLetterOrDigit(vsText, liPos)) {
                    do {
                        liPos++;
                        if (liPos >= vsText.Length) {
                            break;
                        }
                    } while (char.IsLetterOrDigit(vsText, liPos));
                } else {
                    liPos++;
                }
                
                while ((liPos < vsText.Length) && (" ,;:).".IndexOf(vsText[liPos]) >= 0)) {
                        liPos++;
                }
            }
        }

        /// <summary>
        /// Returns null when no German audio sources exist or when no file is found for either form
        /// tried.
        /// </summary>
        private static cGrammarInfoResultListItem  CompileAudioCreateItem(
                                                              cGrammarInfo vGrammarInfo, 
                                                              string vsAbbrevUsed, 
                                                              cMediaTypeSources.nAudioFormat veAudioFormat, 
                                                              cTrainOpt vTrainOpt, cUser vUser) {
            // currently GrammarInfo audio uses German entagonistic voice
            cMediaTypeSources lGerSrcs = gM.mInstallInfo.MediaSourcesOfLangAndType(cIsoLang.German, 
                                                                                   gM.nMT.Aud);
            // Without any German audio sources there is nothing to look up, so no item is built.
            if (lGerSrcs == null) {
                return null;
            }
            // For example, a speak text of "pl" is first looked up as "{pl}" and only then as
            // "pl".
            string lsSpeakText = vGrammarInfo.SpeakText;

            // at first try meta version, i.e. incl. {..}, in order to control possible numeric readings
            if (!lsSpeakText.StrBeginsWithB(msMETA_BRACKET_1) 
                && !lsSpeakText.StrEndsWithB(msMETA_BRACKET_2)) {
                string lsFnMeta = lGerSrcs.GetFile(msMETA_BRACKET_1 + lsSpeakText + msMETA_BRACKET_2,
                                         vUser.TempDiry, veAudioFormat, vUser, vTrainOpt, 
                                         cMediaTypeSources.nAllowSources.All);
                if (lsFnMeta.StrHasContent()) {
                    return new cGrammarInfoResultListItem(vGrammarInfo, vsAbbrevUsed, lsFnMeta);
                }
            }
            
            // if meta version unavailable, fall back on non-meta version
            string lsFn = lGerSrcs.GetFile(lsSpeakText, vUser.TempDiry, veAudioFormat, 
                                           vUser, vTrainOpt, cMediaTypeSources.nAllowSources.All);
            if (string.IsNullOrEmpty(lsFn)) {
                return null;
            }
            return new cGrammarInfoResultListItem(vGrammarInfo, vsAbbrevUsed, lsFn);
        }
        
        /// <summary>
        /// Ordinal comparison keeps the order independent of culture; Math.Sign reduces the
        /// difference to -1, 0 or 1.
        /// </summary>
        private class cCompareBySort : IComparer<cGrammarInfo> {
            public int Compare(cGrammarInfo x, cGrammarInfo y) {
                return Math.Sign(string.CompareOrdinal(x.msSort, y.msSort));
            }
        }

        /// <summary>
        /// None skips spelling in CompileAudio; the other values are passed unchanged to the Hebrew
        /// or Greek spelling routine.
        /// </summary>
        internal enum nSpellMode {
            None = 0,
            OnlyConfusable = 1,
            AllLetters = 2,
            AllLettersAndAccents = 3,
        }
    }

    /// <summary>
    /// Both overrides have empty bodies, so each item adds nothing to the stream beyond what
    /// cHashItem and cHashItems handle.
    /// </summary>
    internal class cGrammarInfosInactiveHashItem : cHashItem {
        internal override void Save(cDataWriter vDwr) {
        }

        internal override void Load(cDataReader vDrd) {
        }
    }

}
