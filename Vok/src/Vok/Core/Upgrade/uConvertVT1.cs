/*
 * Converts data left by version 1 of the program into the current format. The dialog first hands
 * directories to TxtMainDiry_TextChanged and TxtVocDiry_TextChanged, which store the main, data
 * and conversion paths in fields for the later commands. CmdConvertVoc runs ConvertVoc once per
 * selected file; that method parses the binary V1 layout, sets the per-file shortcut marker
 * fields, then rewrites each entry through NewShortcuts and saves a new vocabulary file through
 * cAct. CmdConvertData chains ConvertUser, ConvertLearn, ConvertPrinter and a media folder copy.
 * Cancel flags, set by the Cancel methods, are only checked between files or between steps.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Training;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.Med;
using Vok.Core.Online;

namespace Vok.Core.Upgrade
{
    /// <summary>
    /// Holds one conversion session; the directory fields and the marker fields are overwritten by
    /// each directory change and by each converted file.
    /// </summary>
    public class uConvertVT1
    {
        private cSession mSession;
        private cUI mUI;
        /// <summary>
        /// Source version of this converter, exposed through VSource.
        /// </summary>
        private const gM.nVersion meVSource = gM.nVersion.V1;

        /// <summary>
        /// Arguments for PrepareShow; the menu flag is copied into mbCall_FromMenu there.
        /// </summary>
        public class cShowArgs
        {
            internal bool mbFromMenu { get; private set; }

            internal cShowArgs(bool vbFromMenu)
            {
                mbFromMenu = vbFromMenu;
            }
        }
        /// <summary>
        /// Result of TxtMainDiry_TextChanged, telling the dialog whether V1 data and/or V1
        /// vocabulary files were found under the chosen folder.
        /// </summary>
        public class cMainDiryChangedResult
        {
            public bool HasFoundData { get; private set; }
            public string VFDiry { get; private set; }

            internal cMainDiryChangedResult(bool vbDataFound, string vsVFDiry = "")
            {
                HasFoundData = vbDataFound;
                VFDiry = vsVFDiry;
            }
            public bool HasFoundDataOrVFiles { get { return HasFoundData || HasFoundVFiles; } }
            /// <summary>
            /// An empty VFDiry means no folder with V1 vocabulary files was found.
            /// </summary>
            public bool HasFoundVFiles { get { return gV.StrHasContent(VFDiry); } }
        }

        private bool mbCall_FromMenu;
        private const string msSfCS = "-";
        /// <summary>
        /// Category names are used both when the categories are created and in SetRef on each
        /// entry, so the two uses must stay identical.
        /// </summary>
        private const string msTABLE_KAPITEL = "Kapitel";
        private const string msTABLE_ATTRIBUT = "Attribut";
        /// <summary>
        /// Set by TxtVocDiry_TextChanged and cleared there when the folder holds no V1 files;
        /// CmdConvertVoc reads source files from it.
        /// </summary>
        private string msConvertDiry;
        /// <summary>
        /// Main folder plus the V1 data folder name with a trailing separator; cleared when the
        /// main folder holds no V1 data.
        /// </summary>
        private string msDataDiry;
        /// <summary>
        /// Reset at the start of CmdConvertVoc and set by CancelConvertVoc2 or by a cancelled
        /// overwrite prompt in ConvertVoc; checked after each file.
        /// </summary>
        private bool mbCancelConvertVoc;
        /// <summary>
        /// Reset at the start of CmdConvertData and set by CancelConvertData2; checked only between
        /// the conversion steps.
        /// </summary>
        private bool mbCancelConvertData;
        private string msMainDiry;
        /// <summary>
        /// The five marker strings are built per file in ConvertVoc as font char, symbol, font
        /// char; with font char F the opening bracket is "F(F". NewShortcuts reads them, so it may
        /// only run after ConvertVoc has set them.
        /// </summary>
        private string msScBrack1;
        private string msScBrack2;
        /// <summary>
        /// Shortcut font char; a three-char shortcut starts and ends with it.
        /// </summary>
        private char maScFont;
        private string msScInfo;
        private string msScSent;
        private string msScMed;
        /// <summary>
        /// Apostrophe text passed to the entry builder; defaults to "°" per file and may be
        /// replaced by the tail of the A-side special chars.
        /// </summary>
        private string msApostr;
        /// <summary>
        /// Loaded in PrepareShow; ConvertVoc asks it for a target folder and file name through
        /// GetFolderFile.
        /// </summary>
        private cVT1Files mVT1Files = new cVT1Files();

        /// <summary>
        /// Keeps the session and caches its UI object for resource strings and message boxes.
        /// </summary>
        public uConvertVT1(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }
        public void New2()
        {
        }

        internal gM.nVersion VSource
        {
            get { return meVSource; }
        }

        /// <summary>
        /// Must run before any vocabulary conversion, because ConvertVoc relies on mVT1Files having
        /// been loaded here.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            if (gV.Confirm(false)) gM.UnexpectedCase("");
            mbCall_FromMenu = vArgs.mbFromMenu;
            mVT1Files.Load(gM.nVersion.V6, gM.mInstallInfo.File(cFile.nType.VT1Files, null), mUI);
        }

        /// <summary>
        /// Reads the rest of one V1 user record, positioned after index, shortcut and first name.
        /// Statistic and edit counters are added only while mbConvertedV1 is false, so a second
        /// conversion does not add them twice, but the training settings below are overwritten
        /// every time. The read order defines the record layout and must match ConvertUserSkip
        /// exactly, or every later user record would be misread.
        /// </summary>
        private void ConvertUserInput(cInput vInput)
        {
            cTrainOpt mTrainOpt = mSession.mTrainOpt;
            int hT, tT, tT_Correct, tT_Fault, tT_Sec, tT_UnitCount, tT_EditCount;

            hT = vInput.ReadInt();
            tT = vInput.ReadInt();
            tT_Correct = vInput.ReadInt();
            tT_Fault = vInput.ReadInt();
            tT_UnitCount = vInput.ReadInt();
            tT_Sec = vInput.ReadInt();
            tT_EditCount = vInput.ReadInt();
            if (!mSession.mUser.mbConvertedV1)
            {
                mSession.mUser.miSession = mSession.mUser.miSession + hT;
                // The unit count is multiplied by 80 before it is passed on; for example 5 units
                // become 400.
                mSession.mUser.AddToStat(tT, tT_Correct, tT_Fault, 80 * tT_UnitCount, tT_Sec, true, false, false, false, false, gM.nTT.None);
            }

            int eT, eT_Abf;
            eT = vInput.ReadInt();
            eT_Abf = vInput.ReadInt();
            if (!mSession.mUser.mbConvertedV1)
            {
                mSession.mUser.miEditVoc = mSession.mUser.miEditVoc + eT;
                mSession.mUser.miEditPoints = mSession.mUser.miEditPoints + eT_Abf;
            }

            // Eight string pairs that are not converted but must be read to keep the stream
            // position.
            for (int i = 1; i <= 8; i++)
            {
                vInput.ReadStrWithoutRestore();
                vInput.ReadStrWithoutRestore();
            }

            // Seventy-three shorts, indices 0 to 72; only some indices are mapped to options
            // below, the rest are read only to keep the layout.
            short[] asTy_Sho = new short[73];
            for (int i = 0; i <= 72; i++)
            {
                asTy_Sho[i] = vInput.ReadSho();
            }

            string[] asTy_Str = new string[5];
            for (int i = 0; i <= 4; i++)
            {
                asTy_Str[i] = vInput.ReadStrWithoutRestore();
            }

            // Five floats; indices 1 and 2 supply the break minutes and seconds.
            float[] asTy_Sng = new float[5];
            for (int i = 0; i <= 4; i++)
            {
                asTy_Sng[i] = vInput.ReadSng();
            }


            #region Settings

            mTrainOpt.mbShowBox = gV2.BlnOfShoVT1(asTy_Sho[2]);

            // Statistics are shown when either of the two V1 flags at indices 3 and 4 is set.
            mTrainOpt.mbShowStat = gV2.BlnOfShoVT1(asTy_Sho[3]) || gV2.BlnOfShoVT1(asTy_Sho[4]);

            // One V1 flag drives both the Abf and the Con question style: 2 when set, 1 otherwise.
            // The next block does the same for the answer styles.
            if (gV2.BlnOfShoVT1(asTy_Sho[6]))
            {
                mTrainOpt.mhStyleAbfQ = 2;
                mTrainOpt.mhStyleConQ = 2;
            }
            else
            {
                mTrainOpt.mhStyleAbfQ = 1;
                mTrainOpt.mhStyleConQ = 1;
            }

            if (gV2.BlnOfShoVT1(asTy_Sho[7]))
            {
                mTrainOpt.mhStyleAbfA = 2;
                mTrainOpt.mhStyleConA = 2;
            }
            else
            {
                mTrainOpt.mhStyleAbfA = 1;
                mTrainOpt.mhStyleConA = 1;
            }

            // Two flags are combined into a value 0 to 3: flag 19 contributes 2 and flag 8
            // contributes 1; for example flag 19 set and flag 8 clear gives 2.
            if (gV2.BlnOfShoVT1(asTy_Sho[19]))
            {
                mTrainOpt.mhPosQa = (short)(gV2.BlnOfShoVT1(asTy_Sho[8]) ? 3 : 2);
            }
            else
            {
                mTrainOpt.mhPosQa = (short)(gV2.BlnOfShoVT1(asTy_Sho[8]) ? 1 : 0);
            }

            mTrainOpt.mbMixAbf_OLD = gV2.BlnOfShoVT1(asTy_Sho[21]);

            mTrainOpt.mbMisThrowBack = gV2.BlnOfShoVT1(asTy_Sho[9]);

            mTrainOpt.mbSysChange = gV2.BlnOfShoVT1(asTy_Sho[10]);

            // The V1 value is passed to MinMaxSho with the bounds 10 and 90 before it is stored.
            mTrainOpt.mhSysChangeGoal = gV.MinMaxSho(asTy_Sho[20], 10, 90);

            mTrainOpt.mbSysChangeSave = gV2.BlnOfShoVT1(asTy_Sho[11]);

            mTrainOpt.mbBreakOn = gV2.BlnOfShoVT1(asTy_Sho[12]);

            // Break minutes and seconds come from floats 1 and 2, passed through MinMaxSng with
            // the bounds 1 and 999.
            mTrainOpt.mfBreakMin = gV.MinMaxSng(asTy_Sng[1], 1f, 999f);

            mTrainOpt.mfBreakSec = gV.MinMaxSng(asTy_Sng[2], 1f, 999f);

            mTrainOpt.mbBoxAnim = gV2.BlnOfShoVT1(asTy_Sho[22]);

            // Stored as read, without bounds.
            mTrainOpt.mfBoxAnimLen = asTy_Sho[23];

            mTrainOpt.mbSysChangeShow = gV2.BlnOfShoVT1(asTy_Sho[24]);

            // Value 3 when flag 26 is clear; otherwise flag 27 chooses 1 (set) or 2 (clear).
            if (gV2.BlnOfShoVT1(asTy_Sho[26]))
            {
                mTrainOpt.mhDispInfoAbf = (short)(gV2.BlnOfShoVT1(asTy_Sho[27]) ? 1 : 2);
            }
            else
            {
                mTrainOpt.mhDispInfoAbf = 3;
            }

            mSession.mWinOpt.mEditOpt.mbInsertFont = gV2.BlnOfShoVT1(asTy_Sho[30]);

            mSession.mWinOpt.mEditOpt.mbCorrectSGreek = gV2.BlnOfShoVT1(asTy_Sho[31]);
            #endregion

            #region -- InputBox Options
            mTrainOpt.InputOn = gV2.BlnOfShoVT1(asTy_Sho[48]);

            mTrainOpt.mbInputMarkPerm = gV2.BlnOfShoVT1(asTy_Sho[49]);

            mTrainOpt.mbInputMarkShEnter = gV2.BlnOfShoVT1(asTy_Sho[50]);

            mTrainOpt.mbSpecialCharVisible = gV2.BlnOfShoVT1(asTy_Sho[51]);

            mTrainOpt.mhRateStyle = gV.MinMaxSho(asTy_Sho[52], 0, 3);

            mTrainOpt.mbRateCapitals = gV2.BlnOfShoVT1(asTy_Sho[53]);

            mTrainOpt.RateLimitUse = gV2.BlnOfShoVT1(asTy_Sho[54]);

            mTrainOpt.RateLimit = gV.MinMaxSho(asTy_Sho[55], 0, 100);

            mTrainOpt.RatePart = gV2.BlnOfShoVT1(asTy_Sho[56]);

            mTrainOpt.mhMisCountFirst = gV.MinMaxSho(asTy_Sho[57], 0, 2);

            // Alignment is composed from two V1 values: index 59 gives a base of 0, 6 or 3 (any
            // other value also 3), and index 58 adds 0, 2 or 1 (any other value adds 1). For
            // example 59 = 1 and 58 = 2 give 7, which is stored for both question and answer
            // alignment.
            short hA = 0;
            switch (asTy_Sho[59])
            {
                case 0:
                    hA = 0;
                    break;
                case 1:
                    hA = 6;
                    break;
                case 2:
                    hA = 3;
                    break;
                default:
                    hA = 3;
                    break;
            }
            switch (asTy_Sho[58])
            {
                case 0:
                    // ignore
                    break;
                case 1:
                    hA += 2;
                    break;
                case 2:
                    hA += 1;
                    break;
                default:
                    hA += 1;
                    break;
            }
            mTrainOpt.mhAlignQAbf = hA;
            mTrainOpt.mhAlignAAbf = hA;

            // Play-mode slots are filled in an uneven order: slot 0 from index 60 as 0 or 1, slot
            // 2 from index 61 and slot 1 from index 62, each as 1 or 2.
            mTrainOpt.mhPlayMode[0] = (short)(gV2.BlnOfShoVT1(asTy_Sho[60]) ? 1 : 0);

            mTrainOpt.mhPlayMode[2] = (short)(gV2.BlnOfShoVT1(asTy_Sho[61]) ? 2 : 1);

            mTrainOpt.mhPlayMode[1] = (short)(gV2.BlnOfShoVT1(asTy_Sho[62]) ? 2 : 1);

            mTrainOpt.mbPlayPicStretch = gV2.BlnOfShoVT1(asTy_Sho[63]);

            mTrainOpt.mbSolveOmit = gV2.BlnOfShoVT1(asTy_Sho[64]);

            mTrainOpt.mbControlsBackFwd = gV2.BlnOfShoVT1(asTy_Sho[65]);

            mTrainOpt.mbAlignSent = gV2.BlnOfShoVT1(asTy_Sho[67]);

            mTrainOpt.mbTutRemarkOn_OLD = gV2.BlnOfShoVT1(asTy_Sho[68]);

            mTrainOpt.mbShowChapter = gV2.BlnOfShoVT1(asTy_Sho[72]);
            #endregion


            // The remaining thirteen strings, five ints and three groups of string, float and
            // three shorts are read only so that the stream ends right after this record, where
            // ConvertUser expects the next one.
            for (int i = 0; i <= 12; i++)
            {
                vInput.ReadStrWithoutRestore();
            }
            for (int i = 0; i <= 4; i++)
            {
                vInput.ReadInt();
            }
            for (int i = 0; i <= 2; i++)
            {
                vInput.ReadStrWithoutRestore();
                vInput.ReadSng();
                vInput.ReadSho();
                vInput.ReadSho();
                vInput.ReadSho();
            }
        }
        /// <summary>
        /// Advances past one V1 user record without using it. The reads must cover exactly the same
        /// bytes as ConvertUserInput: nine ints here stand for its seven stat ints plus the two
        /// edit ints, and five ints below stand for its five trailing ints. Any change to one
        /// layout has to be mirrored in the other.
        /// </summary>
        private static void ConvertUserSkip(cInput vInput)
        {
            vInput.ReadInt();
            vInput.ReadInt();
            vInput.ReadInt();
            vInput.ReadInt();
            vInput.ReadInt();
            vInput.ReadInt();
            vInput.ReadInt();
            vInput.ReadInt();
            vInput.ReadInt();
            for (int i = 1; i <= 8; i++)
            {
                vInput.ReadStrWithoutRestore();
                vInput.ReadStrWithoutRestore();
            }
            // The blocks from here on repeat those in ConvertUserInput one for one, in the same
            // order.
            for (int i = 0; i <= 72; i++)
            {
                vInput.ReadSho();
            }

            for (int i = 0; i <= 4; i++)
            {
                vInput.ReadStrWithoutRestore();
            }
            for (int i = 0; i <= 4; i++)
            {
                vInput.ReadSng();
            }
            for (int i = 0; i <= 12; i++)
            {
                vInput.ReadStrWithoutRestore();
            }
            for (int i = 0; i <= 4; i++)
            {
                vInput.ReadInt();
            }
            for (int i = 0; i <= 2; i++)
            {
                vInput.ReadStrWithoutRestore();
                vInput.ReadSng();
                vInput.ReadSho();
                vInput.ReadSho();
                vInput.ReadSho();
            }
        }
        /// <summary>
        /// Turns one V1 entry text with inline three-char shortcuts into the current entry format
        /// through cConvertVT1EntryBuilder and feeds the built entry to vTrainCont. It first moves
        /// markers next to the text, then rewrites sentence markers according to mhLearnHelp, and
        /// then splits the text at shortcuts. The marker fields set in ConvertVoc must already hold
        /// this file's values.
        /// </summary>
        private string NewShortcuts(int viLang, string vsText, string vsMMed, short vhMainCS, cWinOptConvertVT1 vOpt, cTrainCont vTrainCont)
        {
            string[] asNonCaptions = { msScMed, msScInfo, msScSent };
            // Each separator followed by a media, info or sentence marker is turned into the
            // marker followed by the separator, e.g. ", F*F" becomes "F*F, ". The double line
            // break is handled before the single one, so "\r\n\r\nF*F" becomes "F*F\r\n\r\n" in
            // one step instead of leaving one line break in front of the marker.
            string[] asSpaceOrCRLFs = { ", ", "; ", "\r\n\r\n", "\r\n" };

            foreach (string sNC in asNonCaptions)
            {
                foreach (string sSpOrC in asSpaceOrCRLFs)
                {
                    vsText = gV.SReplace(vsText, sSpOrC + sNC, sNC + sSpOrC, false);
                }
            }

            // Mode 0 keeps sentence markers, mode 1 turns every sentence marker into an info
            // marker, and any other mode does so only when the separator after the marker holds no
            // line break, so sentences that start on a new line stay sentences.
            switch (vOpt.mhLearnHelp)
            {
                case 0:
                    {
                        break;
                    }
                case 1:
                    {
                        vsText = gV.SReplace(vsText, msScSent, msScInfo, false);
                        break;
                    }
                default:
                    {
                        int iSPos = 0;
                        while (iSPos >= 0)
                        {
                            iSPos = vsText.IndexOf(msScSent, iSPos, StringComparison.Ordinal);
                            if (iSPos >= 0)
                            {
                                int iSPos2 = iSPos + msScSent.Length;
                                // A style shortcut right after the marker has a font char at
                                // offsets 0 and 2; it is skipped only when it is not one of the
                                // five structural markers, so IdentifySep inspects the text that
                                // follows it.
                                bool bIsWMShortcut = iSPos2 + 2 < vsText.Length && vsText[iSPos2] == maScFont && vsText[iSPos2 + 2] == maScFont;
                                if (bIsWMShortcut)
                                {
                                    string sRest = vsText.Substring(iSPos2, 3);
                                    bIsWMShortcut = sRest != msScBrack1 && sRest != msScBrack2 && sRest != msScMed && sRest != msScInfo && sRest != msScSent;
                                }
                                if (bIsWMShortcut)
                                {
                                    iSPos2 += 3;
                                }
                                string sSep = cConvertVT1EntryBuilder.IdentifySep(vsText, iSPos2);
                                if (!gV.StrContains(sSep, '\r') && !gV.StrContains(sSep, '\n'))
                                {
                                    // The info marker has the same length as the sentence marker,
                                    // so the positions found so far stay valid after the
                                    // overwrite.
                                    vsText = gV.StrReplaceMids(vsText, iSPos, msScInfo);
                                }
                                // Moves past the three-char marker; the loop ends once IndexOf
                                // returns -1.
                                iSPos += 3;
                            }
                        }

                        break;
                    }
            }

            // The builder collects text and structure; its result and its mVEntry are read after
            // the loop.
            cConvertVT1EntryBuilder oEBld = new cConvertVT1EntryBuilder(viLang, vsMMed, vhMainCS, msApostr, vOpt);
            int iLastPos = 0;
            bool bStop = false;
            int iPos = -1;
            // Walks the text from shortcut to shortcut. Plain text between shortcuts is appended,
            // each shortcut drives the builder, and when no font char is left, iPos is set to the
            // text length so the final text is appended and the last level is written.
            while (!bStop)
            {
                iPos = vsText.IndexOf(maScFont, iPos + 1);
                if (iPos < 0)
                {
                    iPos = vsText.Length;
                }
                else if (iPos + 2 >= vsText.Length || !gV.StrContainsAtB(vsText, iPos + 2, maScFont))
                {
                    // A font char without a second font char two places later is not a shortcut;
                    // the search resumes at the next char, and because iLastPos is unchanged, the
                    // char ends up inside the next appended text.
                    continue;
                }

                if (iPos > iLastPos)
                {
                    oEBld.AppendText(vsText.Substring(iLastPos, iPos - iLastPos));
                }
                if (iPos >= vsText.Length)
                {
                    oEBld.WriteNextVMedsLevel();
                    bStop = true;
                }
                else
                {
                    // For a shortcut at position 10, iLastPos becomes 13 and iPos 12, so the next
                    // IndexOf starts at 13, right after the closing font char.
                    string sSc = vsText.Substring(iPos, 3);
                    iLastPos = iPos + 3;
                    iPos += 2;
                    switch (sSc)
                    {
                        // The markers are per-file fields rather than constants, so they are
                        // matched with guarded patterns instead of plain case labels.
                        case var @case when @case == msScBrack1:
                            {
                                // [...]
                                oEBld.GapStart();

                                break;
                            }

                        case var case1 when case1 == msScBrack2:
                            {
                                oEBld.GapEnd();

                                break;
                            }

                        case var case2 when case2 == msScMed:
                            {
                                // Each structural marker first closes the pending media level
                                // before a new element is started.
                                oEBld.WriteNextVMedsLevel();
                                oEBld.CreateNewVLinOrVAddInfElem();

                                break;
                            }

                        case var case3 when case3 == msScInfo:
                            {
                                oEBld.WriteNextVMedsLevel();
                                oEBld.CreateNewVAddInfElem();

                                break;
                            }

                        case var case4 when case4 == msScSent:
                            {
                                oEBld.WriteNextVMedsLevel();
                                // With a main character set above zero, the new phrase starts with
                                // style "0".
                                if (vhMainCS > 0)
                                {
                                    oEBld.SetStySc("0");
                                }
                                oEBld.CreateNewVLinPhr();

                                break;
                            }

                        default:
                            {
                                // Any other three-char shortcut is a style change taken from its
                                // middle char; "F3F" sets style "3".
                                oEBld.SetStySc(sSc[1].ToString());
                                break;
                            }
                    }
                }
            }

            // The result and the entry are read before Dispose; Calc uses oEBld.mVEntry, so it
            // must run before the builder is disposed.
            string sResult = oEBld.Result();
            vTrainCont.Calc(viLang, oEBld.mVEntry);

            oEBld.Dispose();

            return sResult;
        }

        /// <summary>
        /// Reloads learning systems, tutorial systems, training options and printer settings from
        /// their stored files, so the in-memory state again matches what is saved.
        /// </summary>
        public void Cancel2()
        {
            mSession.mLearnSystems.Load(mUI, gM.mInstallInfo, true, mSession.mUser);
            mSession.mTutSystems.Load(mUI, gM.mInstallInfo, true, mSession.mUser);
            mSession.mTrainOpt.Load(mUI, gM.mInstallInfo, mSession.mUser);
            mSession.mPrinter.Load(mUI, gM.mInstallInfo, true, mSession.mUser);
        }

        /// <summary>
        /// Only sets the flag; CmdConvertVoc reads it after each file.
        /// </summary>
        public void CancelConvertVoc2()
        {
            mbCancelConvertVoc = true;
        }

        /// <summary>
        /// Only sets the flag; CmdConvertData reads it between its steps, so a step already running
        /// still finishes.
        /// </summary>
        public void CancelConvertData2()
        {
            mbCancelConvertData = true;
        }

        /// <summary>
        /// Runs up to four steps in a fixed order (user data, learning systems, printer, media
        /// folder), each enabled by its option and skipped once the cancel flag is set. Returns an
        /// empty string when access is refused, otherwise a finished or cancelled message. The data
        /// paths come from an earlier TxtMainDiry_TextChanged call.
        /// </summary>
        public string CmdConvertData(cWinOptConvertVT1 vOpt, gM.ShowStatusSimple vdelShowStatus, gM.ShowStatus vdelShowStatusFile, gM.SetVisible vdelSetStatusFileVisible)
        {
            if (!gM.mAccess.AllowsConvertData(gM.nVersion.V1, true, mUI)) return "";
            mbCancelConvertData = false;
            if (vOpt.mbUser)
            {
                vdelShowStatus(mUI.Res(300, "Anwenderdaten"));
                ConvertUser(msDataDiry);
            }
            if (!mbCancelConvertData)
            {
                if (vOpt.mbLearnGiven || vOpt.mbLearnOwn)
                {
                    vdelShowStatus(mUI.Res(301, "Lernsysteme"));
                    // Learning systems are converted when either the given or the own systems are
                    // selected; both options are passed on.
                    ConvertLearn(msDataDiry + cFile.FileName(gM.nVersion.V1, cFile.nType.Systems_Learn), vOpt);
                }
                if (!mbCancelConvertData)
                {
                    if (vOpt.mbPrinter)
                    {
                        vdelShowStatus(mUI.Res(302, "Druckereinstellungen"));
                        ConvertPrinter(msDataDiry + cFile.FileName(gM.nVersion.V1, cFile.nType.Printer));
                    }
                    if (!mbCancelConvertData)
                    {
                        if (vOpt.mbFolder[0])
                        {
                            vdelShowStatus(mUI.Res(303, "Media-Dateien"));
                            // Copies the V1 media folder into the user's media folder, passing the
                            // negated move option and NeverOverwrite, with the two delegates for
                            // file status.
                            gIO.FolderCopy(msMainDiry + cInstallInfo.FolderNameMedia(gM.nVersion.V1) + gIO.DirSep, mSession.mUser.msDiryMedia, true, !vOpt.mbFolderMove[0], gIO.nOverwriteMode.NeverOverwrite, mUI, vdelShowStatusFile, vdelSetStatusFileVisible, "", true, gIO.nFileListMode.None, null);
                        }
                    }
                }
            }

            if (mbCancelConvertData)
            {
                return mUI.Res(8806, "Die Übertragung der Daten wurde abgebrochen.");
            }
            return mUI.Res(305, "Übertragung der Daten beendet.");
        }


        /// <summary>
        /// Converts the selected V1 vocabulary files one by one from msConvertDiry. "No files in
        /// the folder" is reported before "none selected", and the access check comes only after
        /// both. Each file is unchecked in the list after its attempt, whatever its outcome, but
        /// only successful files are counted. DoEvents lets a cancel click set the flag, which
        /// stops the loop after the current file.
        /// </summary>
        public string CmdConvertVoc(string[] vsFiles, int viTotalFileCount, cWinOptConvertVT1 vOpt, cConvertStatusUI.UncheckItem vdelUncheckItem, gM.ShowStatusSimple vdelShowStatus, cProgressUI vProgress)
        {
            if (viTotalFileCount == 0)
            {
                return mUI.Res(306, "In dem von Ihnen eingestellten Verzeichnis konnten keine V+dateien gefunden werden!");
            }
            if (vsFiles == null || vsFiles.Length == 0)
            {
                return mUI.Res(307, "Bitte markieren Sie die V+dateien, die Sie übertragen möchten!");
            }

            if (!gM.mAccess.Convert_Allow(gM.nVersion.V1, true, mUI)) return "";

            mbCancelConvertVoc = false;

            int iCountTotal = 0;

            for (int i = 0, loopTo = vsFiles.Length - 1; i <= loopTo; i++)
            {
                string sFile = vsFiles[i];


                // The name without the V1 suffix serves both as the source base name and as the
                // default name of the new file.
                string sFile_Orig = gIO.NoExtension(sFile, gM.msSUFFIX_VT(gM.nVersion.V1));
                vdelShowStatus(sFile_Orig);
                vProgress.Value = 0;
                vProgress.PicVisible = true;

                cFile.nLocation eNewLocation = vOpt.mbPrivate ? cFile.nLocation.Personal : cFile.nLocation.Common;
                // The private option chooses the personal or the common location.
                gM.nVFOpenError nErrorOfVF = ConvertVoc(msConvertDiry, sFile_Orig, eNewLocation, mSession.mUser, sFile_Orig, vOpt.mbPrivate, vOpt, vProgress);

                if (vdelUncheckItem != null)
                {
                    vdelUncheckItem(vsFiles[i]);
                }

                if (nErrorOfVF == gM.nVFOpenError.None)
                {
                    iCountTotal++;
                }

                gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                if (mbCancelConvertVoc)
                {
                    break;
                }
            }

            vProgress.PicVisible = false;

            // Stays empty when no file was converted, even after a cancel.
            string sStatusT = "";
            if (iCountTotal != 0)
            {
                // For 3 converted files, "~1" in the plural text is filled with the culture string
                // of 3; a cancel adds a second paragraph.
                sStatusT = (iCountTotal == 1 ? mUI.Res(310, "1 V+datei wurde erfolgreich übertragen.") : gV.Tx(mUI.Res(311, "~1 V+dateien wurden erfolgreich übertragen."), gV.CultStr(iCountTotal)));
                if (mbCancelConvertVoc)
                {
                    sStatusT = sStatusT + "\r\n" + "\r\n" + mUI.Res(8807, "Die Übertragung der V+dateien wurde abgebrochen.");
                }
            }

            return sStatusT;
        }

        /// <summary>
        /// Reads one V1 vocabulary file sequentially (header, style block, entries as two strings
        /// plus a cConvertVT1Voc record each, chapter records, four chapter-state strings), then
        /// chooses the target folder and name, creates a cAct and fills and saves its vocabulary
        /// file. Returns None only on success. Other is returned for a too-old file, for a cancel
        /// at the overwrite prompt (which also sets mbCancelConvertVoc) and for any exception,
        /// which is reported before the input is closed and the act disposed.
        /// </summary>
        private gM.nVFOpenError ConvertVoc(string vsDiry, string vsFile, cFile.nLocation veNewLocation, User.cUser vUser, string vsNewFile, bool vbIsPrivate, cWinOptConvertVT1 vOpt, cProgressUI vProgress)
        {
            cAct oAct = null;
            cTrainCont oTrainCont = new cTrainCont();

            // Default shortcut font char and font names, which header data may replace below.
            const char sScFont = (char)129;
            string[] asFonts =
        {
            "Arial",
            "Arial"
        };
            string sNewPth = "";
            cInput oInput = null;
            try
            {
                DateTime tCreate;
                // Every converted entry gets the same creation and change time: either today's
                // date with no time part or the current time.
                if (gV.Confirm(true))
                {
                    tCreate = DateTime.Now.Date;
                }
                else
                {
                    tCreate = DateTime.Now;
                }

                vsDiry = gIO.WithDirSep(vsDiry);
                oTrainCont.Reset();

                oInput = gM.OS.CreateInput(gIO.PthCombine(vsDiry, gIO.WithExtension(vsFile, gM.msSUFFIX_VT(gM.nVersion.V1))));
                string sCaption = oInput.ReadStrWithoutRestore();
                int iVocCount = oInput.ReadInt();
                int iChapterCount = oInput.ReadInt();
                // Files whose version short is below 35 are rejected before anything is written;
                // the user is told to resave them with version 1.
                if (oInput.ReadSho() < 35)
                {
                    cInput.Close(oInput);
                    string sMsg = gV.Tx(mUI.Res(316, "Die V+datei ~1 ist mit einer alten Version des Programms erstellt worden."), gIO.WithExtension(vsFile, gM.msSUFFIX_VT(gM.nVersion.V1))) + " ";
                    sMsg = sMsg + mUI.Res(317, "Bevor Sie sie in die neue Version importieren können, müssen Sie sie aktualisieren, indem Sie sie mit Version 1 des+V+trainers laden und abspeichern.");
                    mUI.MsgBoxWithProgramTitle(sMsg);
                    return gM.nVFOpenError.Other;
                }
                short hForDemo = oInput.ReadSho();
                string sMediaDiryAud = oInput.ReadStrWithoutRestore();
                oInput.ReadStrWithoutRestore();
                string sMediaDiryPic = oInput.ReadStrWithoutRestore();
                string sMediaDiryVid = oInput.ReadStrWithoutRestore();
                string sLangA = oInput.ReadStrWithoutRestore();
                string sLangB = oInput.ReadStrWithoutRestore();
                gM.nDirecSel hDirec = (gM.nDirecSel)oInput.ReadSho();
                oInput.ReadSho();
                string sSpChars_A = oInput.ReadStrWithoutRestore();
                string sSpChars_B = oInput.ReadStrWithoutRestore();
                oInput.ReadSho();
                oInput.ReadSho();
                short hCodePage = oInput.ReadSho();
                int[] aiStyHasStyCode = { 1, 1, 1 };
                // Main character sets per side: index 1 for A, index 2 for B, index 0 copied from
                // A.
                short[] ahMainCSs =
                {
                    0,
                    0,
                    0
                };

                // Reset for every file so that values from a previous file cannot carry over when
                // this header has no tail.
                maScFont = sScFont;
                msApostr = "°";

                var asFNs = new string[]
                {
                asFonts[0],
                asFonts[1]
                };

                // If the A-side special chars end with char code 1 plus one more char, that last
                // char yields the main character set (via SecureAscO, bounds 0 to 255, with 255
                // treated as 0), and both trailing chars are removed. The B side below does the
                // same without copying to index 0.
                if ((sSpChars_A.Length) >= 2 && sSpChars_A[sSpChars_A.Length - 2] == 1)
                {
                    ahMainCSs[1] = gV.MinMaxSho((short)gV.SecureAscO(sSpChars_A[sSpChars_A.Length - 1].ToString(), 0), 0, 255);
                    if (ahMainCSs[1] == 255)
                    {
                        ahMainCSs[1] = 0;
                    }

                    sSpChars_A = sSpChars_A.Substring(0, sSpChars_A.Length - 2);
                    ahMainCSs[0] = ahMainCSs[1];
                }

                if ((sSpChars_B.Length) >= 2 && sSpChars_B[sSpChars_B.Length - 2] == 1)
                {
                    ahMainCSs[2] = gV.MinMaxSho((short)gV.SecureAscO(sSpChars_B[sSpChars_B.Length - 1].ToString(), 0), 0, 255);
                    if (ahMainCSs[2] == 255)
                    {
                        ahMainCSs[2] = 0;
                    }

                    sSpChars_B = sSpChars_B.Substring(0, sSpChars_B.Length - 2);
                }

                string sScWeird = "#";

                if (gV.StrHasContent(sSpChars_A))
                {
                    int iPos = sSpChars_A.LastIndexOf('\u0002');
                    if (iPos >= 0)
                    {
                        // <WEIRD><SCFONT>                       <FONT 1>       <FONT 2>
                        string sRest = sSpChars_A.Substring(iPos + 1);
                        sSpChars_A = sSpChars_A.Substring(0, iPos);
                        if (sRest.Length > 0)
                        {
                            char cT = sRest[0];
                            sScWeird = cT.ToString();
                        }
                        if (sRest.Length > 1)
                        {
                            maScFont = sRest[1];
                            sRest = sRest.Substring(2);
                        }
                        else
                        {
                            sRest = "";
                        }
                        iPos = sRest.IndexOf('\u0003');
                        if (iPos >= 0)
                        {
                            asFNs[0] = sRest.Substring(0, iPos);
                            sRest = sRest.Substring(iPos + 1);
                            iPos = sRest.IndexOf('\u0003');
                            if (iPos >= 0)
                            {
                                asFNs[1] = sRest.Substring(0, iPos);
                                sRest = sRest.Substring(iPos + 1);
                            }
                        }
                        msApostr = sRest;
                    }
                    if (string.IsNullOrEmpty(sScWeird)) sScWeird = "#";
                    if (string.IsNullOrEmpty(asFNs[0])) asFNs[0] = asFonts[0];
                    if (string.IsNullOrEmpty(asFNs[1])) asFNs[1] = asFonts[1];
                }
                // Built only after the font char is final; with F they are "F+F", "F!F", "F*F",
                // "F(F" and "F)F".
                msScSent = maScFont.ToString() + "+" + maScFont;
                msScInfo = maScFont.ToString() + "!" + maScFont;
                msScMed = maScFont.ToString() + "*" + maScFont;
                msScBrack1 = maScFont.ToString() + "(" + maScFont;
                msScBrack2 = maScFont.ToString() + ")" + maScFont;

                // Empty special char lists fall back to the defaults for the language name.
                if (string.IsNullOrEmpty(sSpChars_A))
                {
                    sSpChars_A = gM.mLangInfos.SpecialChar(sLangA, mUI, null);
                }
                if (string.IsNullOrEmpty(sSpChars_B))
                {
                    sSpChars_B = gM.mLangInfos.SpecialChar(sLangB, mUI, null);
                }

                var oSty = new VEntry.Sty.cStys();

                // The style block follows the header in the stream, so it must be read before the
                // entries.
                oSty.LoadVT1(oInput, mUI);

                for (int iSt = 0; iSt <= 1; iSt++)
                {
                    if (!string.IsNullOrEmpty(asFNs[iSt]))
                    {
                        for (int iStyI = 0; iStyI <= oSty.miStyAdd1; iStyI++)
                        {
                            if (oSty.mSty[iStyI].msFontName.ToLower() == asFNs[iSt])
                            {
                                aiStyHasStyCode[iSt + 1] = iStyI;
                                break;
                            }
                        }
                    }
                }


                // Each flag is set once any entry's original media string on its side is non-empty
                // and does not start with '$'; if neither is set, dictation is disabled further
                // down.
                bool bMcVocMask = false;
                bool bDictVocMask = false;

                // Sized count + 1 and filled from index 1; index 0 stays null.
                cConvertVT1Voc[] aVocelVT1 = new cConvertVT1Voc[iVocCount + 1];
                cConvertVT1Chap[] aKapitelVT1 = new cConvertVT1Chap[iChapterCount + 1];

                vProgress.Value = 0;

                for (int iV = 1; iV <= iVocCount; iV++)
                {
                    // Parsing fills the first 40 of the progress range; entry 50 of 200 gives 10.
                    vProgress.Value = gV.MinMaxDbl(((double)iV) / ((double)iVocCount) * 40, 0, 40);

                    string sA = oInput.ReadStrWithoutRestore();
                    string sB = oInput.ReadStrWithoutRestore();

                    // '€' in V1 texts is replaced by '"' before the shortcuts are rewritten.
                    sA = gV.SReplace(sA, '€', '"', false);
                    sB = gV.SReplace(sB, '€', '"', false);
                    var oVoc = new cConvertVT1Voc(oInput);

                    string sA_MedOrig = oVoc.msWord;
                    string sB_MedOrig = oVoc.msMean;

                    if (!(bMcVocMask) && gV.StrHasContent(sA_MedOrig) && !gV.StrBeginsWithB(sA_MedOrig, '$'))
                    {
                        bMcVocMask = true;
                    }
                    if (!(bDictVocMask) && gV.StrHasContent(sB_MedOrig) && !gV.StrBeginsWithB(sB_MedOrig, '$'))
                    {
                        bDictVocMask = true;
                    }

                    // The original media strings are kept before msWord and msMean are overwritten
                    // with the rewritten entries.
                    oVoc.msWord = NewShortcuts(1, sA, sA_MedOrig, ahMainCSs[1], vOpt, oTrainCont);
                    oVoc.msMean = NewShortcuts(2, sB, sB_MedOrig, ahMainCSs[2], vOpt, oTrainCont);

                    aVocelVT1[iV] = oVoc;
                }

                vProgress.Value = 40;

                for (int iCh = 1; iCh <= iChapterCount; iCh++)
                {
                    aKapitelVT1[iCh] = new cConvertVT1Chap(oInput);
                }

                // Chapter state strings, applied to the options only when results are converted.
                string sChapLevel = oInput.ReadStrWithoutRestore();
                string sChapOpen = oInput.ReadStrWithoutRestore();
                string sChapSelect = oInput.ReadStrWithoutRestore();
                string sChapVisible = oInput.ReadStrWithoutRestore();

                cInput.Close(oInput);

                // The last chapter record receives the entry count as its mhVMax.
                aKapitelVT1[iChapterCount].mhVMax = (short)iVocCount;

                // A folder and name from the V1 file list take priority. Otherwise the folder is
                // named after side A's language, unless A contains the current UI language name
                // (default "Deutsch") and B does not; then B is used. For example A "Deutsch" and
                // B "Englisch" give a folder from "Englisch".
                var oFolderFile = mVT1Files.GetFolderFile(vsFile, sLangA, sLangB, iVocCount, iChapterCount, gM.mLangInfos, mUI);
                Lang.cLanguage oFolder = null;
                if (oFolderFile != null && oFolderFile.mNewFolder != null)
                {
                    oFolder = oFolderFile.mNewFolder;
                    vsNewFile = oFolderFile.msNewFile;
                }
                else
                {
                    string curLangOfVT_In = "";
                    if (mUI.CurIsoLang != null)
                    {
                        curLangOfVT_In = gM.mLangInfos.FirstName(mUI.CurIsoLang, Lang.cLangInfo.nDisplayLang.German, false, mUI);
                    }
                    if (string.IsNullOrEmpty(curLangOfVT_In)) curLangOfVT_In = "Deutsch";

                    string sLangA_OF_WORD = sLangA;

                    if (sLangA.ToLowerInvariant().Contains(curLangOfVT_In.ToLowerInvariant()) && !sLangB.ToLowerInvariant().Contains(curLangOfVT_In.ToLowerInvariant()))
                    {
                        sLangA_OF_WORD = sLangB;
                    }

                    oFolder = new Lang.cLanguage(sLangA_OF_WORD, gM.mLangInfos, mUI);
                }

                // The folder caption is passed through FileNameOfStr with a limit of 32 before it
                // names a directory.
                oFolder = new Lang.cLanguage(gIO.FileNameOfStr(oFolder.Caption, false, 32, true), oFolder.IsoLang);

                string sDiryOfVF_New = gM.mInstallInfo.Diry(veNewLocation, cFile.nFolder.Voc, vUser);
                if (gV.StrHasContent(oFolder.Caption))
                {
                    sDiryOfVF_New = gIO.DiryCombine(sDiryOfVF_New, oFolder.Caption);
                }
                sDiryOfVF_New = gIO.WithDirSep(sDiryOfVF_New);
                gIO.CreateDiry(sDiryOfVF_New);

                sNewPth = gIO.PthCombine(sDiryOfVF_New, gM.WithSuffixVTCur(vsNewFile));
                // On an existing target, Yes deletes it; if the deletion fails, the No path
                // follows with an explanation in front. No looks for the first free name with _2,
                // _3 and so on (e.g. "Verbs" with "Verbs_2" taken offers "Verbs_3") and asks
                // again; any answer but Yes there becomes Cancel, which sets the cancel flag and
                // returns Other.
                if (gIO.FileExists(sNewPth))
                {
                    string sExtraShow = string.IsNullOrEmpty(oFolder.Caption) ? "" : oFolder.Caption + " - ";
                    cOS.DialogResult eButton = gM.OS.MsgBox(gV.Tx(mUI.Res(320, "Die V+datei ~1 existiert bereits. Soll sie überschrieben werden?"), sExtraShow + vsNewFile), mUI.Res(321, "V+datei überschreiben?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2);
                    string sMsgStart = "";
                    if (eButton == cOS.DialogResult.Yes)
                    {
                        if (gIO.SecureKill(sNewPth) < 0)
                        {
                            sMsgStart = gV.Tx(mUI.Res(322, "Die V+datei ~1 kann nicht gelöscht werden."), sNewPth) + " ";
                            sMsgStart = sMsgStart + mUI.Res(323, "Sie ist bereits von einer anderen Anwendung oder einem anderen Anwender geöffnet, ist schreibgeschützt oder befindet sich in einem Verzeichnis, auf das Sie keinen Schreibzugriff haben.") + "\r\n" + "\r\n";
                            eButton = cOS.DialogResult.No;
                        }
                    }
                    if (eButton == cOS.DialogResult.No)
                    {
                        int iNr = 1;
                        string sVFCurNoSuffix;
                        do
                        {
                            iNr = iNr + 1;
                            sVFCurNoSuffix = gM.NoSuffixVTCur(vsNewFile) + "_" + gV.DataStr(iNr);
                        }
                        while (gIO.FileExists(sDiryOfVF_New, gM.WithSuffixVTCur(sVFCurNoSuffix)));
                        sMsgStart = sMsgStart + gV.Tx(mUI.Res(324, "Möchten Sie die V+datei unter dem Namen '~1' speichern?"), sExtraShow + sVFCurNoSuffix);
                        if (gM.OS.MsgBox(sMsgStart, mUI.Res(325, "V+datei umbenennen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes)
                        {
                            eButton = cOS.DialogResult.Cancel;
                        }
                        vsNewFile = sVFCurNoSuffix;
                    }
                    if (eButton == cOS.DialogResult.Cancel)
                    {
                        mbCancelConvertVoc = true;
                        return gM.nVFOpenError.Other;
                    }
                }

                // Recomputed because vsNewFile may have been renamed above.
                sNewPth = gIO.PthCombine(sDiryOfVF_New, gM.WithSuffixVTCur(vsNewFile));
                var oVF_Lang_A_OF_DICT_1 = new Lang.cLanguage(sLangA, gM.mLangInfos, mUI);
                var oVF_Lang_A_OF_DICT_2 = new Lang.cLanguage(sLangB, gM.mLangInfos, mUI);

                oAct = new cAct(mSession.mUser, veNewLocation, sNewPth, oFolder, null, gM.WithSuffixVTCur(vsNewFile), oVF_Lang_A_OF_DICT_1, oVF_Lang_A_OF_DICT_2, false, mUI, "", false);

                var oVF = oAct.mVF;
                var oVfOpt = oAct.mOpt;

                // The common styles come from the V1 style block; no user styles are kept.
                oVF.StysCommon.CopyFrom(oSty, mUI);


                oVF.StysUser = null;

                // Any result other than None throws, so the catch block reports the error and
                // returns Other.
                var nErr = oVF.SetWriteAccess(veNewLocation, sNewPth, mUI);

                switch (nErr)
                {
                    case (gM.nVFOpenError.None):
                        {
                            break;
                        }

                    case (gM.nVFOpenError.NoWrite):
                        {
                            oVF.Dispose();
                            throw new ApplicationException();
                        }

                    default:
                        {
                            throw new ApplicationException();
                        }
                }

                // The fixed notice text is removed from the caption before the caption is stored
                // as the file comment.
                sCaption = gV.SReplace(sCaption, "\r\n" + mUI.Res(326, "HINWEIS: Diese V+einträge können nur mit der Version 1.1 des+V+trainers oder einer höheren Version richtig angezeigt werden.") + " " + gV.Tx(mUI.Res(327, "Ein aktuelles, kostenloses Update steht auf ~1 zum Download bereit."), cUrl.UpdatePage(gM.nVersion.V1)), "", false);

                oVF.meHapiLangs[1] = gM.nHapiLang.None;
                oVF.meHapiLangs[2] = gM.nHapiLang.None;
                oVF.msComment = sCaption;

                oVF.miFileVersion = 40143;
                oVF.mbForDemo = gV2.BlnOfShoVT1(hForDemo);
                oVF.meAuthorType = gM.mAccess.NewVFAuthorType;

                // Both language sides get their own source set with the same three V1 media
                // folders.
                for (int iLeB = 1; iLeB <= 2; iLeB++)
                {
                    cMediaSources oMedSouSet = new cMediaSources();

                    oMedSouSet.SourcesOfType(gM.nMT.Aud).AddSource(cMediaTypeSource.nType.Folder, false, sMediaDiryAud);
                    oMedSouSet.SourcesOfType(gM.nMT.Pic).AddSource(cMediaTypeSource.nType.Folder, false, sMediaDiryPic);
                    oMedSouSet.SourcesOfType(gM.nMT.Vid).AddSource(cMediaTypeSource.nType.Folder, false, sMediaDiryVid);
                    oVF.mMediaSources[iLeB] = oMedSouSet;
                }

                oVF.meDirection = hDirec;
                oVF.msSpecialChar[1] = sSpChars_A;
                oVF.msSpecialChar[2] = sSpChars_B;

                // Groups 0 to 2 get default styles 0 and the main character sets taken from the
                // header.
                for (int iLangGrp = 0; iLangGrp <= 2; iLangGrp++)
                {
                    oVF.miDefStyWrd[iLangGrp] = 0;
                    oVF.miDefStyPhr[iLangGrp] = 0;
                    oVF.miDefStyAddInf[iLangGrp] = 0;
                    oVF.mhMainCS[iLangGrp] = ahMainCSs[iLangGrp];
                }
                oVF.mbEnterAuthor = false;
                oVF.meFilterSort = cVF.nFilterSort.ByBaseSort;
                oVF.SetAllowsAllTrainTypes(true);
                if (!bMcVocMask && !bDictVocMask)
                    oVF.SetAllowsTrainType(gM.nTT.Dictation, false);
                oVF.msTrainCont = oTrainCont.ToStringV();



                // The chapter category is always created; the attribute category only when at
                // least one entry has an attribute.
                cCat mVocCat_NewKapitelCat = oVF.AddCat(new cCat(msTABLE_KAPITEL), cVF.nCatVis.Show, cVF.nCatVis.Show);



                for (int iV = 1; iV <= iVocCount; iV++)
                {
                    if ((gV.StrHasContent(aVocelVT1[iV].msAttr)))
                    {
                        oVF.AddCat(new cCat(msTABLE_ATTRIBUT), cVF.nCatVis.MayShow, cVF.nCatVis.Show);
                        break;
                    }
                }

                // Chapters 1 to count - 1 become category items with scopes from their index; the
                // last chapter record is not added as an item.
                for (int iCh = 1; iCh < (iChapterCount); iCh++)
                {

                    string sChapNew = aKapitelVT1[iCh].msName;
                    // An empty chapter name is stored as a single space.
                    if (string.IsNullOrEmpty(sChapNew)) sChapNew = " ";
                    mVocCat_NewKapitelCat.Add(sChapNew, cCatItem.ScopeFromInt(iCh), "");
                }


                #region Results
                // bHasResult becomes true only when results are selected and at least one entry is
                // starred or marked; the options are loaded or created whenever results are
                // selected.
                bool bHasResult = false;
                var tNow = DateTime.Now;
                if (vOpt.mbResults)
                {
                    for (int iV = 1; iV <= (iVocCount); iV++)
                    {
                        if (aVocelVT1[iV].mhStar != 0 || aVocelVT1[iV].mhMark != 0)
                        {
                            bHasResult = true;
                            break;
                        }
                    }
                    oAct.LoadOrCreateVFOpt(mSession.mWinOpt, mUI);
                }
                #endregion Results


                for (int iV = 1, loopTo1 = iVocCount; iV <= loopTo1; iV++)
                {
                    var oVocEl = aVocelVT1[iV];

                    // Building fills the remaining 60 of the progress range; entry 50 of 200 gives
                    // 40 + 15 = 55.
                    vProgress.Value = 40 + gV.MinMaxDbl(gV.DivFloor(60 * iV, iVocCount), 0, 60);
                    var oVoc = oVF.NewVoc();

                    oVoc.SetVEntries(oVocEl.msWord, oVocEl.msMean);

                    // Uses the same ScopeFromInt numbering as the chapter items added above, so
                    // entries point at their chapter.
                    oVoc.SetRef(msTABLE_KAPITEL, cCatItem.ScopeFromInt(oVocEl.mhChap));

                    oVoc.mtCreated = tCreate;
                    oVoc.mtChanged = tCreate;

                    // The attribute reference is set only when the header code page is above zero.
                    if (hCodePage > 0)
                    {
                        oVoc.SetRef(msTABLE_ATTRIBUT, oVocEl.msAttr);
                    }

                    oVF.AddVoc(oVoc, -1);



                    if (bHasResult)
                    {


                        // The hash is read after the entry has been filled and added.
                        long lHash = oVoc.Hash;

                        // Only train-result items that already exist for this hash are
                        // overwritten, with value 80, one unit, the basic weight at index 2, and
                        // today as first and last learned date; starred entries without an item
                        // get none.
                        if (oVocEl.mhStar != 0 && mSession.mUser.mTrainResults.HasItemOfHash(lHash))
                        {
                            var oItem = mSession.mUser.mTrainResults.ItemOfHash(lHash, true);
                            oItem.Value = 80;
                            oItem.UnitCount = 1;
                            oItem.BasicWeightAvg = (byte)mSession.mWinOpt.mEvaluate.mhBasicWeight_100[2];
                            oItem.LastLearned = tNow.Date;
                            oItem.FirstLearned = tNow.Date;
                        }

                        // Once results apply, every entry gets a filter flag that is set exactly
                        // when it was marked in V1.
                        oAct.mFilterSorts.ItemOfVocID(oVoc.ID, true).Filter = oVocEl.mhMark != 0;
                    }
                }

                #region Other
                // The chapter state, the options and the tutorial are saved only when results were
                // found.
                if (bHasResult)
                {
                    oVfOpt.msChapLevel = sChapLevel;
                    oVfOpt.msChapOpen = sChapOpen;
                    oVfOpt.msChapSelect = sChapSelect;
                    oVfOpt.msChapVisib = sChapVisible;
                    oAct.SaveVFOpt(mUI, true);
                    oAct.SaveTutorial(mUI);
                }
                #endregion


                if (vOpt.mbRemoveOldAudPho)
                {
                    // Sources are refreshed before the removal so that RemoveOldAudPho sees the
                    // media folders set above.
                    oVF.RefreshDynamicSources();
                    oVF.RemoveOldAudPho(true, true, null, vProgress, null);
                }
                oAct.SaveVF(mUI, false);

                // The counters are raised only after a successful save; a failed file changes
                // neither.
                mSession.DirChanged(false);
                oAct.Dispose();


                mSession.mUser.miConvertFiles += 1;
                mSession.mUser.miConvertVocs = mSession.mUser.miConvertVocs + iVocCount;
                return gM.nVFOpenError.None;
            }
            catch (Exception ex)
            {
                // The message names both the source path and the target path; the target may still
                // be empty if the failure came before it was chosen.
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, gV.Tx(mUI.Res(328, "~1 oder ~2"), gIO.PthCombine(vsDiry, gIO.WithExtension(vsFile, gM.msSUFFIX_VT(gM.nVersion.V1))), sNewPth), "");
                cInput.Close(oInput);
                if (oAct != null)
                {
                    oAct.Dispose();
                }
                return gM.nVFOpenError.Other;
            }

        }

        /// <summary>
        /// Loads the current learning systems first so that the V1 systems are read into them; if
        /// LoadVT1 fails, they are reloaded to drop partial changes. The personal copy is saved in
        /// both cases.
        /// </summary>
        private void ConvertLearn(string vsPth, cWinOptConvertVT1 vOpt)
        {
            var oSys = new Training.Sys.cSystems(gM.nSysType.Learn);
            oSys.Load(mUI, gM.mInstallInfo, true, mSession.mUser);

            if (!oSys.LoadVT1(vsPth, vOpt.mbLearnGiven, vOpt.mbLearnOwn))
            {
                oSys.Load(mUI, gM.mInstallInfo, true, mSession.mUser);
            }

            oSys.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser);
        }
        /// <summary>
        /// Reads the V1 user file: version, count, then per record an index, shortcut and first
        /// name. Versions below 30 are rejected. Records of other users are passed over with
        /// ConvertUserSkip to keep the stream aligned. A record whose shortcut matches the session
        /// user's ignoring case is converted, then the user is saved and the training options are
        /// saved and reloaded. The loop goes on after a match, so a later record with the same
        /// shortcut overwrites the settings again but, with mbConvertedV1 now set, adds no
        /// statistics.
        /// </summary>
        private void ConvertUser(string vsOldDiry)
        {
            cInput oInput = null;
            try
            {
                oInput = gM.OS.CreateInput(gIO.PthCombine(vsOldDiry, cFile.FileName(gM.nVersion.V1, cFile.nType.User)));
                int iVersion = oInput.ReadInt();
                int iCount = oInput.ReadInt();
                if (iVersion < 30)
                {

                    mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(329, "Die Datei ~1 wurde von einer zu alten Programmversion erstellt und kann nicht geladen werden."), vsOldDiry + cFile.FileName(gM.nVersion.V1, cFile.nType.User)));
                    cInput.Close(oInput);
                    return;
                }

                bool bFound = false;
                if (iCount > 0)
                {
                    for (int iUser = 1; iUser <= iCount; iUser++)
                    {
                        int iIndx = oInput.ReadInt();

                        string sShortcut = oInput.ReadStrWithoutRestore();
                        string sFirstName = oInput.ReadStrWithoutRestore();
                        if (sShortcut.ToLower() != mSession.mUser.Shortcut.ToLower())
                        {
                            ConvertUserSkip(oInput);
                            continue;
                        }

                        bFound = true;
                        ConvertUserInput(oInput);
                        mSession.mUser.mbConvertedV1 = true;
                        mSession.SaveUser();
                        mSession.mTrainOpt.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser, mUI);
                        mSession.mTrainOpt.Load(mUI, gM.mInstallInfo, mSession.mUser);
                    }
                }
                // Reported when no record matched, including an empty file.
                if (!bFound)
                {
                    mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(330, "Ein Anwender mit dem Kürzel '~1' konnte in Version 1 nicht gefunden werden! Es konnten keine Anwenderdaten übertragen werden."), mSession.mUser.Shortcut));
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, gIO.PthCombine(vsOldDiry, cFile.FileName(gM.nVersion.V1, cFile.nType.User)), "");
            }

            cInput.Close(oInput);
        }

        /// <summary>
        /// Loads the current printer settings, applies the V1 printer file over them and saves the
        /// result to the personal location.
        /// </summary>
        private void ConvertPrinter(string vsSrcPth)
        {
            mSession.mPrinter.Load(mUI, gM.mInstallInfo, true, mSession.mUser);
            mSession.mPrinter.LoadVT1(vsSrcPth);
            mSession.mPrinter.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser);
        }

        /// <summary>
        /// Chooses one of three outcomes. A V1 data folder containing the strings file gives
        /// HasFoundData and, if the vocabulary subfolder holds V1 files, that folder. Otherwise V1
        /// files directly in the main folder give that folder and clear the data path. Otherwise
        /// both paths are cleared. A missing folder or an exception returns an empty result without
        /// changing the fields.
        /// </summary>
        public cMainDiryChangedResult TxtMainDiry_TextChanged(string vsNewDiry)
        {
            try
            {
                if (!gIO.DiryExists(vsNewDiry))
                {
                    return new cMainDiryChangedResult(false, "");
                }
                msMainDiry = gIO.WithDirSep(vsNewDiry);
                msDataDiry = msMainDiry + cInstallInfo.FolderNameData(gM.nVersion.V1) + gIO.DirSep;
                if (gIO.FileExists(gIO.PthCombine(msDataDiry, cFile.FileName(gM.nVersion.V1, cFile.nType.Strings_OLD))))
                {
                    string sVFDiry = gIO.DiryCombine(msMainDiry, cInstallInfo.FolderNameVoc(gM.nVersion.V1));
                    if (!gIO.FileExists(sVFDiry, "*" + gM.msSUFFIX_VT(gM.nVersion.V1)))
                    {
                        sVFDiry = "";
                    }
                    return new cMainDiryChangedResult(true, sVFDiry);
                }
                if (gIO.FileExists(msMainDiry, "*" + gM.msSUFFIX_VT(gM.nVersion.V1)))
                {
                    msDataDiry = "";
                    return new cMainDiryChangedResult(false, msMainDiry);
                }
                msDataDiry = "";
                msMainDiry = "";
                return new cMainDiryChangedResult(false, "");
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", "");
            }
            return new cMainDiryChangedResult(false, "");
        }

        /// <summary>
        /// Returns the bare names of the V1 vocabulary files in the folder, an empty array when
        /// there are none (the conversion path is then cleared), and null for a missing folder or
        /// an exception.
        /// </summary>
        public string[] TxtVocDiry_TextChanged(string vsNewDiry)
        {
            try
            {
                if (!gIO.DiryExists(vsNewDiry))
                {
                    return null;
                }
                msConvertDiry = gIO.WithDirSep(vsNewDiry);
                List<string> asResult = new List<string>();
                string[] asFiles = gIO.SecureGetFiles(msConvertDiry, "*" + gM.msSUFFIX_VT(gM.nVersion.V1), false);
                if (asFiles != null && asFiles.Length != 0)
                {
                    foreach (string sFile in asFiles)
                    {
                        asResult.Add(gIO.FileOf(sFile));
                    }
                }
                else
                {
                    msConvertDiry = "";
                }
                return asResult.ToArray();
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", "");
            }
            return null;
        }
    }
}
