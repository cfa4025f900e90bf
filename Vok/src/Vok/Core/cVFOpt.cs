/*
 * Copies the settings of a vocabulary file object (cVF) to and from the numbered slot arrays (mbX,
 * mhX, miX, mfX, msX, mtX) of the cOpt base, and fills mOpt with the file's unit option objects.
 * Init must run before any conversion: it binds the cVF and user and splits the file path once
 * into directory, folder and file name, which every media-source conversion reuses. WriteToArrays
 * and ReadFromArrays use the same fixed slot indices, and reading supplies defaults for fields
 * that files older than version 40141 do not contain. Deinit, also called from Dispose, drops the
 * cVF and user references.
 */
using System.Diagnostics.CodeAnalysis;
using Vok.Core.Lang;
using Vok.Core.User;
using static Vok.Core.VP.cVP;

namespace Vok.Core
{
    namespace VF {
        public class cVFOpt : cOpt {
            //Precond: if vbRemoveWikiRefs then vVF must be valid.
            //  (vVF's existence is required because: in vVF.ToV7Text, it is possible that
            //  reference to a non-existant Wiki-page exists)
            private cVF mVF;
            /// <summary>
            /// Directory, folder and file name of the vocabulary file, computed once in Init and
            /// passed to every FromStringV and ToStringV call for media sources.
            /// </summary>
            private string msVFDiry;
            private string msVFFolder;
            private string msVFFile;
            private cFile.nLocation meVFLocation;
            private cUser mUser;
            /// <summary>
            /// Set by Init, replaced by ReadFromArrays from miX[26] and written back to the same
            /// slot, so after a read it holds the file's value rather than the Init argument.
            /// </summary>
            private int miVocCountInfo;
            /// <summary>
            /// Affects only writing: when true, WriteToArrays stores "" for the five wiki strings
            /// and gV.DtmMinValue for the wiki refresh time, while the cVF itself keeps its values.
            /// </summary>
            private bool mbRemoveWikiRefs;

            /// <summary>
            /// Both properties read through mVF, so they can be used only between Init and Deinit.
            /// </summary>
            internal cIsoLang IsoLang1 { get { return mVF.Lang(1).IsoLang; } }
            internal cIsoLang IsoLang2 { get { return mVF.Lang(2).IsoLang; } }
            //Precond: none
            internal cVFOpt() : base(cOpt.nSepLevel_OLD.L1, 12, 0, 7, 26, 0, 0, 2, 0, 4, 0, 0,
                58, 0, 41, cOpt.nLoadPreparation.Clear, gM.nVersion.V7, true) { }
            //Precond: none
            internal void Init(cVF vVF, string vsVFPth, cFile.nLocation veVFLocation, cUser
                vUser, int viVocCountInfo = 0, bool vbRemoveWikiRefs = false) {
                //note: we store the directory for better ToText performance (avoids that
                //it must be identified over and over again:
                mVF = vVF;
                // The folder is derived from the directory, not from the full path, so this line
                // must run before the next one.
                msVFDiry = gIO.DiryOf(vsVFPth);
                msVFFolder = gIO.FolderOfDiry(msVFDiry);
                msVFFile = gIO.FileOf(vsVFPth);
                meVFLocation = veVFLocation;
                mUser = vUser;
                miVocCountInfo = viVocCountInfo;
                mbRemoveWikiRefs = vbRemoveWikiRefs;
            }
            //Precond: none
            internal void Deinit() {
                // Only the object references are cleared; the cached path parts stay until the
                // next Init, and SetObjects, ReadFromArrays and WriteToArrays fail their assertion
                // until Init is called again.
                mVF = null;
                mUser = null;
            }
            //Precond: none
            [SuppressMessage("ReSharper", "RedundantOverridenMember")]
            internal override void Dispose() {
                // The base is disposed first, while mVF is still set, and the references are
                // released afterwards.
                base.Dispose();
                Deinit();
            }
            //Precond: none
            protected override void SetObjects() {
                //Postcond: see WriteToArrays
                gM.AssertTrue(mVF != null);
                // Slot 1 holds the single unit option object; slots 2 to 21 hold the 10 by 2
                // per-unit options at index 2 + 2i + j, for example unit 3, column 1 lands in
                // mOpt[9].
                mOpt[1] = mVF.mUnitOptOnce;
                for (int i = 0; i < 10; i++) {
                    for (int j = 0; j < 2; j += 1)
                        mOpt[2 + 2 * i + j] = mVF.mUnitOptEach[i, j];
                }
            }

            //Precond: see ReadFromArrays
            public override void SetPrefs() { gM.UnexpectedCase(""); }

            //Precond: none
            protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
                //Postcond: see WriteToArrays
                gM.AssertTrue(mVF != null);
                // Boolean slots 1 to 8 exist in every supported file version, so they are read
                // without a version check.
                mVF.mbForDemo = mbX[1];
                mVF.mbImeSupport[1] = mbX[2];
                mVF.mbImeSupport[2] = mbX[3];
                mVF.mbAlignMirror[1] = mbX[4];
                mVF.mbAlignMirror[2] = mbX[5];
                mVF.mbTableOrientationVertical = mbX[6];
                mVF.mbEditMessageVisible = mbX[7];
                mVF.mbEnterAuthor = mbX[8]; 
                // Files below version 40141 do not carry slots 9 to 12, so the override flags
                // default to false instead of being read.
                if (viFileVersion < 40141) {  //before, not in file:
                    mVF.mbOverridePosQA = false;
                    mVF.mbOverrideStyleQA = false;
                    mVF.mbOverrideExp = false;
                    mVF.mbExpandDeskSize = false;
                } else {
                    mVF.mbOverridePosQA = mbX[9];
                    mVF.mbOverrideStyleQA = mbX[10];
                    mVF.mbOverrideExp = mbX[11];
                    mVF.mbExpandDeskSize = mbX[12];
                }
                // mhMainCS[0..2] come from mhX[1..3]; the override and desk-size values in slots 4
                // to 7 follow the same version rule as the flags above.
                for (int i = 0; i <= 2; i++)
                    mVF.mhMainCS[i] = mhX[1 + i];
                if (viFileVersion < 40141) {
                    mVF.mhPosQAOverride =       2;
                    mVF.mhStyleQAOverride =     2;
                    mVF.mhDeskSizeXMinExpand =  1600;
                    mVF.mhDeskSizeYMinExpand =  1200;
                } else {
                    mVF.mhPosQAOverride =       mhX[4];
                    mVF.mhStyleQAOverride =     mhX[5];
                    mVF.mhDeskSizeXMinExpand =  mhX[6];
                    mVF.mhDeskSizeYMinExpand =  mhX[7];
                }
                try {
                    mVF.meAuthorType = ( gM.nAuthorType ) miX[1];
                } catch { mVF.meAuthorType = gM.nAuthorType.Unknown; }

                try {
                    mVF.meHapiLangs[1] = ( gM.nHapiLang ) miX[2];
                    mVF.meHapiLangs[2] = ( gM.nHapiLang ) miX[3];
                } catch {
                    mVF.meHapiLangs[1] = gM.nHapiLang.None;
                    mVF.meHapiLangs[2] = gM.nHapiLang.None;
                }

                // Three style indices per kind: word styles in miX[4..6], phrase styles in
                // miX[7..9], additional-info styles in miX[10..12]; for example i = 2 reads slots
                // 6, 9 and 12.
                for (int i = 0; i <= 2; i++) {
                    mVF.miDefStyWrd[i] = miX[4 + i];
                    mVF.miDefStyPhr[i] = miX[7 + i];
                    mVF.miDefStyAddInf[i] = miX[10 + i];
                }

                // i runs 0..1 for languages 1 and 2; each language owns one slot in every pair:
                // symbol 13/14, form 15/16, comment 17/18, additional info 19/20, phrase 21/22.
                for (int i = 0; i < 2; i++) {
                    int iL = i + 1;
                    try {
                        mVF.meAddInfSymbol[iL] = ( nAddInfSymbol ) miX[13 + i];
                    } catch {
                        mVF.meAddInfSymbol[iL] = nAddInfSymbol.Normal;
                    }
                    cVocCapt g = mVF.mVocCapt[iL];
                    try {
                        g.meForm = ( cVocCapt.nForm ) miX[15 + i];
                        g.meComment = ( cVocCapt.nComment ) miX[17 + i];
                        g.meAddInf = ( cVocCapt.nAddInf ) miX[19 + i];
                        g.mePhr = ( cVocCapt.nPhr ) miX[21 + i];
                    } catch { g.SetPrefs(); }
                }

                mVF.meCurTrainType = gM.ValidTrainType(miX[23], true);
                try {
                    mVF.meDirection = ( gM.nDirecSel ) miX[24];
                } catch { mVF.meDirection = gM.nDirecSel.Lang1ToLang2; }

                try {
                    mVF.meFilterSort = ( cVF.nFilterSort ) miX[25];
                } catch { mVF.meFilterSort = cVF.nFilterSort.ByBaseSort; }

                // Overwrites the count given to Init with the stored one.
                miVocCountInfo = miX[26];

                if (viFileVersion < 40141) { //before, not in file:
                    mVF.mfExpMinOverride = 10F;
                    mVF.mfExpMaxOverride = 24F;
                } else {
                    mVF.mfExpMinOverride = mfX[1];
                    mVF.mfExpMaxOverride = mfX[2];
                }

                mVF.msWikiBaseUrl = msX[1]; 
                mVF.msWikiPageName = msX[2];
                mVF.msWikiPageUrl = msX[3]; 
                mVF.msWikiRevisionID = msX[4]; 
                mVF.msWikiTimeStamp = msX[5];
                // Each language is rebuilt from a caption and ISO-code pair: language 1 from slots
                // 6/7, language 2 from 8/9, folder from 10/11 and target group from 12/13, the
                // same order WriteToArrays uses.
                mVF.SetLang(1, new cLanguage(msX[6], msX[7]));
                mVF.SetLang(2, new cLanguage(msX[8], msX[9]));
                mVF.Folder = new cLanguage(msX[10], msX[11]);
                mVF.TargetGroup = new cLanguage(msX[12], msX[13]);
                // Ten media collection codes at msX[14 + 2i + j] cover slots 14 to 23; for example
                // i = 4, j = 1 reads msX[23] into column 2 of row 4.
                for (int i = 0; i < 5; i++) {
                    for (int j = 0; j < 2; j ++)
                        mVF.mUseMediaColls[i, j + 1] = new cIsoLang(msX[14 + 2 * i + j]);
                }
                mVF.msSpecialChar[1] = msX[24]; 
                mVF.msSpecialChar[2] = msX[25];

                //MediaSources:

                mVF.mbMediaSourcesChanged = false;
                // The loop runs per language, then per media type; the slot is 26 + 2 * type + iL,
                // so type 2 of language 2 reads msX[31], and slots 26 to 35 are used in all.
                for (int iL = 0; iL <= 1; iL++) {
                    int i = iL + 1;
                    for (int j = 0; j < 5; j++)
                        mVF.mMediaSources[i].SourcesOfType((gM.nMT)j).FromStringV(veVersion, msX[26 + 2
                            * j + iL], msVFDiry, msVFFolder, msVFFile, meVFLocation, mUser);
                    // Dynamic sources are added only after all five stored source types of that
                    // language have been parsed.
                    mVF.mMediaSources[i].AddDynamicSources(mVF, i, gM.mInstallInfo); 
                }

                mVF.msTrainTypes = msX[36]; 
                mVF.msTrainCont = msX[37]; 
                mVF.msEditMessage = msX[38];
                // Field lists receive the file version so their parsers can handle the stored
                // format of that version.
                mVF.mFieldsKnown = new cVFFieldList(msX[39], viFileVersion, ";");
                // The six allow lists come from msX[40..45] and the six set lists from
                // msX[46..51], each in the order Sort, SortTut, Toc, EditVoc, EditAdd, EditCat,
                // matching WriteToArrays.
                mVF.mFieldListsAllow.FromString(msX[40], msX[41], msX[42], msX[43], msX[44],
                    msX[45], viFileVersion);
                mVF.mFieldListsSet.FromString(msX[46], msX[47], msX[48], msX[49], msX[50],
                    msX[51], viFileVersion);
                mVF.msAuthor = msX[52]; 
                mVF.msCopyright = msX[53];
                mVF.msContents = msX[54]; 
                mVF.msComment = msX[55]; 
                // msX[56] is skipped on reading; WriteToArrays always stores an empty string
                // there.
                mVF.msTrainFile = msX[57]; 
                // Old files and an empty stored value both give the default string "11", built
                // from two '1' characters.
                if (viFileVersion < 40141
                    || string.IsNullOrEmpty(msX[58])) {
                    mVF.msTrainTypeVariants = new string('1', 2);
                } else {
                    mVF.msTrainTypeVariants = msX[58];
                }
                //since 4.1:
                mVF.mtDateTimeCreated = mtX[1];
                mVF.mtDateTimeChanged = mtX[2];
                mVF.mtDateTimeChangedIndex = mtX[3];
                mVF.mtWikiLastRefresh = mtX[4];
            }
            //Precond: none
            protected override void WriteToArrays() {
                //Postcond: (for each opt used to store data in this model)
                //  vOpt.BoolCnt and vOpt.IntCnt are enough throughout the whole history of the
                //    model, even with future additions (now assured by FormMain.Constructor)
                gM.AssertTrue(mVF != null);
                // Every slot index here must match the one ReadFromArrays uses; moving a field in
                // one method without the other would shift data into the wrong fields.
                mbX[1] = mVF.mbForDemo;
                mbX[2] = mVF.mbImeSupport[1]; 
                mbX[3] = mVF.mbImeSupport[2];
                mbX[4] = mVF.mbAlignMirror[1]; 
                mbX[5] = mVF.mbAlignMirror[2];
                mbX[6] = mVF.mbTableOrientationVertical;
                mbX[7] = mVF.mbEditMessageVisible; 
                mbX[8] = mVF.mbEnterAuthor; 
                //since 7001 (before, not in file):
                mbX[9] = mVF.mbOverridePosQA; 
                mbX[10] = mVF.mbOverrideStyleQA; 
                mbX[11] = mVF.mbOverrideExp;
                mbX[12] = mVF.mbExpandDeskSize;
                for (int i = 0; i <= 2; i++)
                    mhX[1 + i] = mVF.mhMainCS[i];
                //since 7001 (before, not in file):
                mhX[4] = mVF.mhPosQAOverride; 
                mhX[5] = mVF.mhStyleQAOverride; 
                mhX[6] = mVF.mhDeskSizeXMinExpand;
                mhX[7] = mVF.mhDeskSizeYMinExpand;
                // Enum values are stored as their integer values and cast back in ReadFromArrays.
                miX[1] = ( int ) mVF.meAuthorType;
                miX[2] = ( int ) mVF.meHapiLangs[1]; 
                miX[3] = ( int ) mVF.meHapiLangs[2];
                for (int i = 0; i <= 2; i++) {
                    miX[4 + i] = mVF.miDefStyWrd[i];
                    miX[7 + i] = mVF.miDefStyPhr[i];
                    miX[10 + i] = mVF.miDefStyAddInf[i];
                }
                for (int i = 0; i < 2; i++) {
                    int iL = i + 1;
                    miX[13 + i] = ( int ) mVF.meAddInfSymbol[iL];
                    cVocCapt g = mVF.mVocCapt[iL];
                    miX[15 + i] = ( int ) g.meForm;
                    miX[17 + i] = ( int ) g.meComment;
                    miX[19 + i] = ( int ) g.meAddInf;
                    miX[21 + i] = ( int ) g.mePhr;
                }

                miX[23] = ( int ) mVF.meCurTrainType;
                miX[24] = ( int ) mVF.meDirection; 
                miX[25] = ( int ) mVF.meFilterSort; 
                miX[26] = miVocCountInfo;

                //since 7001 (before, not in file):
                mfX[1] = mVF.mfExpMinOverride;
                mfX[2] = mVF.mfExpMaxOverride;
                // With mbRemoveWikiRefs set, all five wiki strings are written as empty, so the
                // saved file keeps no reference to a wiki page.
                msX[1] = mbRemoveWikiRefs ? "" : mVF.msWikiBaseUrl;
                msX[2] = mbRemoveWikiRefs ? "" : mVF.msWikiPageName;
                msX[3] = mbRemoveWikiRefs ? "" : mVF.msWikiPageUrl;
                msX[4] = mbRemoveWikiRefs ? "" : mVF.msWikiRevisionID;
                msX[5] = mbRemoveWikiRefs ? "" : mVF.msWikiTimeStamp;
                msX[6] = mVF.Lang(1).Caption; 
                msX[7] = mVF.Lang(1).IsoLangCodeOrEmpty;
                msX[8] = mVF.Lang(2).Caption; 
                msX[9] = mVF.Lang(2).IsoLangCodeOrEmpty;
                msX[10] = mVF.Folder.Caption; 
                msX[11] = mVF.Folder.IsoLangCodeOrEmpty;
                msX[12] = mVF.TargetGroup.Caption; 
                msX[13] = mVF.TargetGroup.IsoLangCodeOrEmpty;
                for (int i = 0; i < 5; i++) {
                    for (int j = 0; j < 2; j++) {
                        cIsoLang l = mVF.mUseMediaColls[i, j + 1];
                        // A missing collection is written as "", which ReadFromArrays turns into a
                        // cIsoLang built from an empty string.
                        msX[14 + 2 * i + j] = l == null ? "" : l.Code(true); 
                    }
                }
                msX[24] = mVF.msSpecialChar[1]; 
                msX[25] = mVF.msSpecialChar[2];

                // The loop order is the reverse of the reading loop (type outer, language inner),
                // but the index 26 + 2i + j is the same formula, so every source lands in the slot
                // the reader expects.
                for (int i = 0; i < 5; i++) {
                    for (int j = 0; j < 2; j ++)
                        msX[26 + 2 * i + j] = mVF.mMediaSources[j + 1].SourcesOfType((gM.nMT)i)
                            .ToStringV(msVFDiry, msVFFolder, msVFFile, meVFLocation, mUser, false);
                }

                msX[36] = mVF.msTrainTypes; 
                msX[37] = mVF.msTrainCont; 
                msX[38] = mVF.msEditMessage; 
                msX[39] = mVF.mFieldsKnown.ToText;
                msX[40] = mVF.mFieldListsAllow.mSort.ToText;
                msX[41] = mVF.mFieldListsAllow.mSortTut.ToText;
                msX[42] = mVF.mFieldListsAllow.mToc.ToText; 
                msX[43] = mVF.mFieldListsAllow.mEditVoc.ToText;
                msX[44] = mVF.mFieldListsAllow.mEditAdd.ToText; 
                msX[45] = mVF.mFieldListsAllow.mEditCat.ToText;
                msX[46] = mVF.mFieldListsSet.mSort.ToText; 
                msX[47] = mVF.mFieldListsSet.mSortTut.ToText;
                msX[48] = mVF.mFieldListsSet.mToc.ToText; 
                msX[49] = mVF.mFieldListsSet.mEditVoc.ToText;
                msX[50] = mVF.mFieldListsSet.mEditAdd.ToText; 
                msX[51] = mVF.mFieldListsSet.mEditCat.ToText;
                msX[52] = mVF.msAuthor; 
                msX[53] = mVF.msCopyright;
                msX[54] = mVF.msContents; 
                msX[55] = mVF.msComment; 
                // Kept as an empty placeholder so that slots 57 and 58 stay at the indices the
                // reader expects.
                msX[56] = "";
                msX[57] = mVF.msTrainFile; 
                msX[58] = mVF.msTrainTypeVariants;

                //since 3.2 (before DateTime.Parse …):
                mtX[1] = mVF.mtDateTimeCreated; 
                mtX[2] = mVF.mtDateTimeChanged; 
                mtX[3] = mVF.mtDateTimeChangedIndex;
                //since 4.1:
                mtX[4] = mbRemoveWikiRefs ? gV.DtmMinValue : mVF.mtWikiLastRefresh;
            }

            //Precond: none
            protected override void UpgradeFrom(int viFileVersion) { }
        }
    }
}
