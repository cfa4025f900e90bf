/*
 * Moves training options between the controls of the options form and the session's option
 * objects. ToOpt reads each control into a cTrainOpt and the two music lists into a cMusic, and
 * OptionsGet uses it to write back before restarting music. OptionsSet loads the stored options
 * and rebuilds the HAPI language combo along with meHapiLangOfCboLI_HAPI, the array that later
 * tells ToOpt which HAPI values to copy. The remaining helpers refill position combos whose
 * wording depends on other selections, show or enable controls from checkbox states and colour
 * highlighted controls. While a combo is refilled, the miChanging counter stays raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using Vok.Core;
using Vok.Core.Med.Play;
using Vok.Core.Med.Wav;
using Vok.Core.Settings;
using Vok.Core.Training;
using Vok.Core.UI;

using gM = Vok.Core.gM;
using gV = Vok.Core.gV;
using gF = Vok.GUI.Win.gF;

namespace Vok.GUI.Win.Training {
    partial class wOptions {
        /// <summary>
        /// Copies the form's state into vOpt field by field and reads the music lists into vMusic.
        /// Checkboxes become booleans and combo SelectedIndex values are cast to short, so an empty
        /// selection is stored as -1. Numeric text boxes supply IntValue, ShoValue, SngValue or
        /// DblValue to match the field's type.
        /// </summary>
        private void ToOpt(cTrainOpt vOpt, cMusic vMusic) {
            vOpt.mbShowBox = chkShowBox.Checked;
            vOpt.mbShowStat = chkShowStat.Checked;
            vOpt.mbPosQaDict = chkPosQADict.Checked;
            vOpt.mbTrazMaximize = chkTrazMaximize.Checked;
            vOpt.mbSlowScrollUse = chkSlowScrollUse.Checked;
            vOpt.mbAlignSent = chkAlignSent.Checked;
            vOpt.mbBoxAnim = chkBoxAnim.Checked;
            vOpt.mbBoxShowNums = chkBoxShowNums.Checked;
            vOpt.mbInfoSymbols = chkInfoSymbols.Checked;
            vOpt.mbShowChapter = chkShowChapter.Checked;
            vOpt.mbMcSort = chkMCSort.Checked;
            vOpt.mbAdjustPhrYPos = chkAdjustPhrYPos.Checked;
            vOpt.mbAvoidLineBreaksInVLin = chkAvoidLineBreaksInVLin.Checked;
            vOpt.mbTranslationActive = chkTranslationActive.Checked;
            vOpt.mbTranslationIfSolved = chkTranslationIfSolved.Checked;
            vOpt.mbHideIpaPhr = chkHideIpaPhr.Checked;

            vOpt.InputOn = chkInputOn.Checked;
            vOpt.mbInputMarkPerm = chkInputMarkPerm.Checked;
            vOpt.mbInputMarkShEnter = chkInputMarkShEnter.Checked;
            vOpt.mbSpecialCharVisible = chkShowSpecialChar.Checked;
            vOpt.mbAnswerLinesShow = chkAnswerLinesShow.Checked;

            vOpt.mbRateCapitals = chkRateCapitals.Checked;
            vOpt.mbRateAccents = chkRateAccents.Checked;
            vOpt.RateLimitUse = chkRateLimitUse.Checked;
            vOpt.RatePart = chkRatePart.Checked;
            vOpt.mbRateTwins = chkRateTwins.Checked;

            vOpt.mbInputForms = chkInputForms.Checked;

            vOpt.mbJumpImmediately = chkJumpImmediately.Checked;

            vOpt.mbSplitFate = chkSplitFate.Checked;
            vOpt.mbSolveOmit = chkSolveOmit.Checked;
            vOpt.LearnedVisible = chkShowLearned.Checked;
            vOpt.mbConnectAlphaKeys = chkConnectAlphaKeys.Checked;
            vOpt.mbSolveShowsSent = chkSolveShowsSent.Checked;
            vOpt.mbSolveShowsInfo = chkSolveShowsInfo.Checked;
            vOpt.mbControlsBackFwd = chkControlsBackFwd.Checked;
            vOpt.mbCrossSkipChars = chkCrossSkipChars.Checked;
            vOpt.mbControlVisEdgesExam = chkControlVisEdgesExam.Checked;
            vOpt.mbPlayPicStretch = chkPlayPicStretch.Checked;
            vOpt.mbFrmMedShowMove = chkFrmMedShowMove.Checked;

            vOpt.msSuppressAudioLang = txtSuppressAudioLang.Text;
            vOpt.mbAlwaysDecodeMP3 = chkAlwaysDecodeMP3.Checked;
            vOpt.mbShowMedSymbolAud = chkShowMedSymbolAud.Checked;
            vOpt.mbSuperDelayWhilePlaying = chkSuperDelayWhilePlaying.Checked;
            vOpt.mbConnectFinishPlayingQu = chkConnectFinishPlayingQu.Checked;
            vOpt.mbViewPlayAll = chkViewPlayAll.Checked;
            vOpt.mbPlayMx2Too = chkPlayMx2Too.Checked;
            vOpt.mbPlayGrammarInfos = chkPlayGrammarInfos.Checked;
            vOpt.mbUseDirectXForWav = chkUseDirectXForWav.Checked;

            vOpt.mbBreakOn = chkBreakOn.Checked;
            vOpt.mbBreakGong = chkBreakGong.Checked;
            vOpt.mbSysChange = chkSysChange.Checked;
            vOpt.mbSysChangeShow = chkSysChangeShow.Checked;
            vOpt.mbSysChangeSave = chkSysChangeSave.Checked;
            vOpt.mbMisThrowBack = chkMisThrowBack.Checked;
            vOpt.mbMisExtra = chkMisExtra.Checked;
            vOpt.mbMixMain = chkMixMain.Checked;
            vOpt.mbAutoSaveUnit = chkAutoSaveUnit.Checked;
            vOpt.mbMusicTrain = chkMusicTrain.Checked;
            vOpt.mbMusicHapi = chkMusicHapi.Checked;
            vOpt.mbMusicBreak = chkMusicBreak.Checked;
            vOpt.mbMusicBreakFinish = chkMusicBreakFinish.Checked;
            vOpt.mbMusicSession = chkMusicSession.Checked;
            vOpt.miMusicVolumeTrain = mTxtMusicVolumeTrain.IntValue;
            // The HAPI volume is set through a method call, unlike the other three volumes, which
            // are written straight to fields.
            vOpt.SetMusicVolumeHapi(mTxtMusicVolumeHapi.IntValue);
            vOpt.miMusicVolumeBreak = mTxtMusicVolumeBreak.IntValue;
            vOpt.miMusicVolumeSession = mTxtMusicVolumeSession.IntValue;

            // Ten slots are fixed here. If the list has fewer items, the higher slots keep their
            // old values. If it has more than ten, the extra items are ignored.
            for (int ha = 0; ha < 10; ha++) {
                if (ha < lstMusicTrainType.Items.Count) {
                    vOpt.mbMusicTrainType[ha] = lstMusicTrainType.GetItemChecked(ha);
                }
            }

            // One combo feeds both the Abf and the Con field. The box and statistics positions
            // below follow the same pattern, so the two modes always get the same position from
            // this form.
            vOpt.mhPosControlAbf = (short)cboPosControl.SelectedIndex;
            vOpt.mhPosControlCon = (short)cboPosControl.SelectedIndex;
            vOpt.mhPosQa = (short)cboPosQA.SelectedIndex;
            vOpt.mhPosRtf = (short)cboPosRtf.SelectedIndex;
            vOpt.mhPosMc = (short)cboPosMC.SelectedIndex;
            vOpt.mhPosBoxAbf = (short)cboPosBox.SelectedIndex;
            vOpt.mhPosBoxCon = (short)cboPosBox.SelectedIndex;
            vOpt.mhPosStatAbf = (short)cboPosStat.SelectedIndex;
            vOpt.mhPosStatCon = (short)cboPosStat.SelectedIndex;

            // A single question/answer style combo sets all four Q and A style fields at once.
            vOpt.mhStyleAbfQ = (short)cboStyleQA.SelectedIndex;
            vOpt.mhStyleAbfA = (short)cboStyleQA.SelectedIndex;
            vOpt.mhStyleConQ = (short)cboStyleQA.SelectedIndex;
            vOpt.mhStyleConA = (short)cboStyleQA.SelectedIndex;
            vOpt.mhStyleRtf = (short)cboStyleRtf.SelectedIndex;
            vOpt.mhStyleMc = (short)cboStyleMC.SelectedIndex;
            vOpt.mhStyleBox = (short)cboStyleBox.SelectedIndex;
            vOpt.mhStyleStat = (short)cboStyleStat.SelectedIndex;

            vOpt.mhMcSizeH = mTxtMCSizeH.ShoValue;
            vOpt.mhMcSizeV = mTxtMCSizeV.ShoValue;
            vOpt.mhMcLayout = (short)cboMCLayout.SelectedIndex;
            // The layout index selects columns or rows. Indices 0 to 4 mean column mode with index
            // + 1 columns, so index 2 gives 3 columns. Index 5 and above means row mode with index
            // - 2 rows, so index 5 gives 3 rows. With no selection (-1), mbUseMcCols, miMcCols and
            // miMcRows keep their previous values.
            if (vOpt.mhMcLayout != -1) {
                if (vOpt.mhMcLayout < 5) {
                    vOpt.mbUseMcCols = true;
                    vOpt.miMcCols = vOpt.mhMcLayout + 1;
                } else {
                    vOpt.mbUseMcCols = false;
                    vOpt.miMcRows = (vOpt.mhMcLayout - 2);
                }
            }
            vOpt.mhSpeakHapiSize = mTxtSpeakHapiSize.ShoValue;

            vOpt.mhAlignQAbf = (short)cboAlignQAbf.SelectedIndex;
            vOpt.mhAlignQCon = (short)cboAlignQCon.SelectedIndex;
            vOpt.mhAlignQGap = (short)cboAlignQGap.SelectedIndex;
            vOpt.mhAlignAAbf = (short)cboAlignAAbf.SelectedIndex;
            vOpt.mhAlignACon = (short)cboAlignACon.SelectedIndex;
            vOpt.mhAlignAGap = (short)cboAlignAGap.SelectedIndex;

            vOpt.mhDispInfoAbf = (short)cboDispInfoAbf.SelectedIndex;
            vOpt.mhDispInfoCon = (short)cboDispInfoCon.SelectedIndex;
            vOpt.mhDispInfoGap = (short)cboDispInfoGap.SelectedIndex;

            vOpt.mhDispSentAbf = (short)cboDispSentAbf.SelectedIndex;
            vOpt.mhDispSentCon = (short)cboDispSentCon.SelectedIndex;
            vOpt.mhDispSentGap = (short)cboDispSentGap.SelectedIndex;

            vOpt.mhDeskSizeXCon = mTxtDeskSizeXCon.ShoValue;
            vOpt.mhDeskSizeYCon = mTxtDeskSizeYCon.ShoValue;

            vOpt.mhDeskSizeXAbf = mTxtDeskSizeXAbf.ShoValue;
            vOpt.mhDeskSizeYAbf = mTxtDeskSizeYAbf.ShoValue;

            vOpt.mhDeskSizeXGap = mTxtDeskSizeXGap.ShoValue;
            vOpt.mhDeskSizeYGap = mTxtDeskSizeYGap.ShoValue;

            vOpt.mhEqualizeScale = (short)cboEqualizeScale.SelectedIndex;

            // Both cboAudioPlayMode and mhAudioPlayMode must hold at least 13 entries, or this
            // loop throws IndexOutOfRangeException.
            for (int ha = 0; ha < 13; ha++) {
                vOpt.mhAudioPlayMode[ha] = (short)cboAudioPlayMode[ha].SelectedIndex;
            }

            // Only Pic, Vid and Txt are copied; any other value lying between Pic and Txt in the enum is
            // passed over by the switch.
            for (gM.nMT nMT = gM.nMT.Pic; nMT <= gM.nMT.Txt; nMT++) {
                switch (nMT) {
                    case gM.nMT.Pic:
                    case gM.nMT.Vid:
                    case gM.nMT.Txt: {
                            // The enum value indexes both the combo array and the option array, so
                            // both must be laid out by enum position.
                            vOpt.mhPlayMode[(int)nMT] = (short)cboPlayMode[(int)nMT].SelectedIndex;
                            break;
                        }
                }
            }

            vOpt.mhFrmMedShowPos = (short)cboFrmMedShowPos.SelectedIndex;
            vOpt.mhFrmMedShowSize = mTxtFrmMedShowSize.ShoValue;
            vOpt.mhRateStyle = (short)cboRateStyle.SelectedIndex;
            vOpt.RateLimit = mTxtRateLimit.ShoValue;
            vOpt.mhControlVisSymbols = (short)cboControlVisSymbol.SelectedIndex;
            vOpt.mhControlVisEdgesFormGap = (short)cboControlVisEdgesFormGap.SelectedIndex;

            vOpt.AbfMisMode = (short)cboAbfMisMode.SelectedIndex;

            vOpt.mfBreakMin = mTxtBreakMin.SngValue;
            vOpt.mfBreakSec = mTxtBreakSec.SngValue;
            vOpt.mhSysChangeGoal = mTxtSysChangeGoal.ShoValue;
            vOpt.mhMisCountFirst = (short)cboMisCountFirst.SelectedIndex;
            vOpt.mhSpellMisMin = mTxtSpellMisMin.ShoValue;
            vOpt.mhSpellMisMax = mTxtSpellMisMax.ShoValue;
            vOpt.mhWindowMaximize = (short)cboWindowMaximize.SelectedIndex;
            vOpt.mhAutoSaveUnitMin = mTxtAutoSaveUnitMin.ShoValue;
            vOpt.miSortWrdAndPhr = cboSortWrdAndPhr.SelectedIndex;
            vOpt.miTrazBallSpeed = hscTrazBallSpeed.Value;
            vOpt.miTrazBatSpeed = hscTrazBatSpeed.Value;

            try {
                // The combo's item order must match the order of nPaintStyle, because the index is
                // cast straight to the enum. The catch falls back to mePAINT_STYLE_DEFAULT.
                vOpt.meWavFilePaintStyle = (cWavFile.nPaintStyle)cboWavFilePaintStyle.SelectedIndex;
            } catch (Exception) {
                vOpt.meWavFilePaintStyle = cWavFile.mePAINT_STYLE_DEFAULT;
            }

            vOpt.mfExpMinAbf = mTxtExpMinAbf.SngValue;
            vOpt.mfExpMaxAbf = mTxtExpMaxAbf.SngValue;
            vOpt.mfExpMinCon = mTxtExpMinCon.SngValue;
            vOpt.mfExpMaxCon = mTxtExpMaxCon.SngValue;
            vOpt.mfExpMinGap = mTxtExpMinGap.SngValue;
            vOpt.mfExpMaxGap = mTxtExpMaxGap.SngValue;
            // The scroll time is entered in hundredths, so an entry of 150 is stored as 1.5.
            vOpt.mfSlowScrollTime = mTxtSlowScrollTime.SngValue / 100f;
            vOpt.mfBoxAnimLen = mTxtBoxAnimLen.SngValue;
            vOpt.mfRtfInputFontSize = mTxtRtfInputFontSize.SngValue;
            vOpt.mfEnlargeButtonsX = mTxtEnlargeButtonsX.SngValue;
            vOpt.mfEnlargeButtonsY = mTxtEnlargeButtonsY.SngValue;

            vOpt.mfPlayAudioDelay = mTxtPlayAudioDelay.SngValue;
            vOpt.mfPlayAudioDelayClick = mTxtPlayAudioDelayClick.SngValue;
            vOpt.mfPlayAudioDelayBetween = mTxtPlayAudioDelayBetween.SngValue;
            vOpt.mfNoise = mTxtNoise.SngValue;
            vOpt.mfGateCloseWidth = mTxtGateCloseWidth.SngValue;
            // mtNoiseRecorded is a field of the form, not a control, so the recorded noise
            // measurement passes straight through.
            vOpt.mtNoiseRecorded = mtNoiseRecorded;
            vOpt.msMicrophone = cboMicrophone.Text;

            // Index 0 pairs with flag false and index 1 with flag true. For each pair, the
            // on-screen list is converted to a cCheckedList and read into vMusic, and then the
            // disabled summary for that flag is stored. DisabledSum must run after LstRead so the
            // summary reflects the list just read.
            for (int ha = 0; ha <= 1; ha++) {
                bool hb = ha == 1;
                cCheckedList<string> hc = cCheckedListWin<string>.FromLst(lstMusic[ha], false, -1, false);
                vMusic.LstRead(hc, hb);
                vOpt.msMusicDisable[ha] = vMusic.DisabledSum(hb);
            }

            // This runs under the same gV.Confirm(true) condition under which OptionsSet builds
            // the language mapping. Row 0 of the temporary HAPI arrays goes to the Abf fields and
            // row 1 to the Conn fields.
            if (gV.Confirm(true)) {
                for (int ha = 0; ha < 6; ha++) {
                    // Languages with no combo entry keep their stored values. OptionsSet fills
                    // this mapping from the languages actually available.
                    if (Array.IndexOf(meHapiLangOfCboLI_HAPI, (gM.nHapiLang)ha) >= 0) {
                        vOpt.mhHapiGarbageAbf[ha] = mhTmpHapiGarbage_HAPI[0, ha];
                        vOpt.mhHapiLimitAbf[ha] = mhTmpHapiLimit_HAPI[0, ha];
                        vOpt.mhHapiGarbageConn[ha] = mhTmpHapiGarbage_HAPI[1, ha];
                        vOpt.mhHapiLimitConn[ha] = mhTmpHapiLimit_HAPI[1, ha];
                    }
                }
            }
            vOpt.mdTrazKeyLock = mTxtTrazKeyLock.DblValue;
            vOpt.mdTrazGameSleep = mTxtTrazGameSleep.DblValue;
        }

        /// <summary>
        /// Restores the highlight checkbox and the HAPI edit language selection. ToWinOpt below
        /// writes the same two values back.
        /// </summary>
        private void FromWinOpt(cWinOptOptions vOpt) {
            chkHighlight.Checked = vOpt.mbHighlight;
            gF.SetCbo(cboHapiLangEdit, vOpt.mhHapiLangEdit);
        }

        /// <summary>
        /// Stores the raw SelectedIndex, so the value keeps its meaning only while the combo holds
        /// the same items, which OptionsSet builds from the available HAPI languages.
        /// </summary>
        private void ToWinOpt(cWinOptOptions vOpt) {
            vOpt.mbHighlight = chkHighlight.Checked;
            vOpt.mhHapiLangEdit = (short)cboHapiLangEdit.SelectedIndex;
        }

        /// <summary>
        /// Hides the form through the session's window manager, identifying it as the Options form.
        /// </summary>
        private void HideForm() {
            mSession.W.FormHide(this, cForms.nForm.Options, false);
        }

        /// <summary>
        /// Refills the box-position and statistics-position combos, whose wording depends on the
        /// control position (2 or 3 use above/below texts, others left/right) and on the box
        /// position. Box indices 1 and 4 get their own statistics lists. miChanging is raised for
        /// the duration of the refill so that other code can tell the selection changes come from
        /// here.
        /// </summary>
        private void LoadCboPos() {
            // Both indices are captured before anything is refilled, because CboFill replaces the
            // items and with them the selection.
            int iPosBox = cboPosBox.SelectedIndex;
            int iPosStat = cboPosStat.SelectedIndex;
            miChanging++;
            int iPosControl = cboPosControl.SelectedIndex;
            if (iPosControl == 2 || iPosControl == 3) {
                gF.CboFill(cboPosBox, mUI.Res(2645, "{{Position der Kärtchen-Grafik:}} Über Steuerung und Statistik#Oben und vergrößert#Zwischen Steuerung und Statistik#Unter Steuerung und Statistik#Unten und vergrößert"), -2);
                switch (iPosBox) {
                    case 1: {
                            gF.CboFill(cboPosStat, mUI.Res(2646, "{{Position der Statistik:}} Über Grafik / Steuerung#Links von Steuerung#Rechts von Steuerung"), -2);
                            break;
                        }
                    case 4: {
                            gF.CboFill(cboPosStat, mUI.Res(2647, "Links von Steuerung#Rechts von Steuerung#Unter Grafik / Steuerung"), -2);
                            break;
                        }
                    default: {
                            gF.CboFill(cboPosStat, mUI.Res(2648, "Über Grafik / Steuerung#Zwischen Grafik / Steuerung#Unter Grafik / Steuerung"), -2);
                            break;
                        }
                }
            } else {
                gF.CboFill(cboPosBox, mUI.Res(2649, "Links von Steuerung und Statistik#Links und vergrößert#Zwischen Steuerung und Statistik#Rechts von Steuerung und Statistik#Rechts und vergrößert"), -2);
                switch (iPosBox) {
                    case 1: {
                            gF.CboFill(cboPosStat, mUI.Res(2650, "Links von Grafik / Steuerung#Über Steuerung#Unter Steuerung"), -2);
                            break;
                        }
                    case 4: {
                            gF.CboFill(cboPosStat, mUI.Res(2651, "Über Steuerung#Unter Steuerung#Rechts von Grafik / Steuerung"), -2);
                            break;
                        }
                    default: {
                            gF.CboFill(cboPosStat, mUI.Res(2652, "Links von Grafik / Steuerung#Zwischen Grafik / Steuerung#Rechts von Grafik / Steuerung"), -2);
                            break;
                        }
                }
            }
            // The old indices are put back by position. If the statistics list has changed with
            // the box position, the same index can now show a different text.
            gF.SetCbo(cboPosBox, iPosBox);
            gF.SetCbo(cboPosStat, iPosStat);
            miChanging--;
        }

        /// <summary>
        /// Question/answer positions 0 and 1 offer three input-field positions, and 2 and 3 offer
        /// two. Any other value leaves the list as it was. Unlike LoadCboPos, the old selection is
        /// restored after miChanging has been lowered again.
        /// </summary>
        private void LoadCboPosRtf() {
            int selectedIndex = cboPosRtf.SelectedIndex;
            miChanging++;
            int iPosQA = cboPosQA.SelectedIndex;
            if (iPosQA == 0 | iPosQA == 1) {
                gF.CboFill(cboPosRtf, mUI.Res(2653, "{{Position des Eingabefelds:}} Über Frage / Antwort#Unter Frage / Antwort#Zwischen Frage / Antwort"), -2);
            } else if (iPosQA == 2 | iPosQA == 3) {
                gF.CboFill(cboPosRtf, mUI.Res(2654, "Über Frage / Antwort#Unter Frage / Antwort"), -2);
            }
            miChanging--;
            gF.SetCbo(cboPosRtf, selectedIndex);
        }

        /// <summary>
        /// The HAPI volume controls appear only when both training music and HAPI music are
        /// checked. The volume header shows if any volume box is visible, and the training-type
        /// list follows the training checkbox.
        /// </summary>
        private void ShowMusicControls() {
            bool bShowTrain = chkMusicTrain.Checked;
            bool bShowHapi = false;
            if (bShowTrain) {
                bShowHapi = chkMusicHapi.Checked;
            }
            bool bShowBreak = chkMusicBreak.Checked;
            bool bShowSession = chkMusicSession.Checked;
            txtMusicVolumeTrain.Visible = bShowTrain;
            lblMusicVolumeTrainPerc.Visible = bShowTrain;
            txtMusicVolumeHapi.Visible = bShowHapi;
            lblMusicVolumeHapiPerc.Visible = bShowHapi;
            txtMusicVolumeBreak.Visible = bShowBreak;
            lblMusicVolumeBreakPerc.Visible = bShowBreak;
            txtMusicVolumeSession.Visible = bShowSession;
            lblMusicVolumeSessionPerc.Visible = bShowSession;
            lblVolumeHeader.Visible = bShowTrain || bShowHapi || bShowBreak || bShowSession;
            lstMusicTrainType.Visible = bShowTrain;
            lblMusicTrainType.Visible = bShowTrain;
        }

        /// <summary>
        /// Does the reverse of the music loop in ToOpt, filling lstMusic[0] and lstMusic[1] from
        /// the session music for flags false and true.
        /// </summary>
        private void LstMusicRefresh() {
            for (int ha = 0; ha <= 1; ha++) {
                bool hb = ha == 1;
                cCheckedListWin<string>.ToLst(mSession.mMusic.ToCheckedList(hb), lstMusic[ha], true);
            }
        }

        /// <summary>
        /// Every input and rating control listed here is enabled only while input is switched on,
        /// so those settings cannot be edited while they have no effect.
        /// </summary>
        private void EnableInputControls() {
            bool input = chkInputOn.Checked;
            chkInputMarkPerm.Enabled = input;
            chkInputMarkShEnter.Enabled = input;
            chkShowSpecialChar.Enabled = input;
            chkAnswerLinesShow.Enabled = input;
            cboRateStyle.Enabled = input;
            chkRateCapitals.Enabled = input;
            chkRateAccents.Enabled = input;
            chkRateLimitUse.Enabled = input;
            txtRateLimit.Enabled = input;
            chkRatePart.Enabled = input;
            chkRateTwins.Enabled = input;
            cboAbfMisMode.Enabled = input;
        }

        /// <summary>
        /// Applies or removes the highlight colours on a fixed set of controls, depending on the
        /// highlight checkbox.
        /// </summary>
        private void ShowHighlight() {
            bool bHighlight = chkHighlight.Checked;
            ShowHighlight(chkRateTwins, bHighlight);
            ShowHighlight(lblPosControl, bHighlight);
            ShowHighlight(lblPosQ, bHighlight);
            ShowHighlight(lblColChangeInfo, bHighlight);
            ShowHighlight(lblExpMin, bHighlight);
            ShowHighlight(lblDispSent, bHighlight);
            ShowHighlight(lblDeskSize, bHighlight);
            ShowHighlight(lblEqualizeScale, bHighlight);
            ShowHighlight(chkSolveShowsInfo, bHighlight);
            ShowHighlight(chkSolveShowsSent, bHighlight);
            ShowHighlight(chkInputOn, bHighlight);
            ShowHighlight(lblInputTypes, bHighlight);
            ShowHighlight(lblRateStyle, bHighlight);
            ShowHighlight(lblMedia, bHighlight);
            ShowHighlight(chkBreakOn, bHighlight);
            ShowHighlight(chkMisThrowBack, bHighlight);
            ShowHighlight(chkMusicTrain, bHighlight);
        }

        /// <summary>
        /// The background is always set from the session colours. The foreground is changed only
        /// when gM.Skin.V4To6 is true, in either branch.
        /// </summary>
        void ShowHighlight(Control vctrControl, bool vbHighlight) {
            if (vbHighlight) {
                vctrControl.BackColor = mSession.mColors.Col(cColors.nType.SystemHighlight);
                if (gM.Skin.V4To6) {
                    vctrControl.ForeColor = mSession.mColors.Col(cColors.nType.SystemHighlightText);
                    return;
                }
            } else {
                vctrControl.BackColor = mSession.mColors.Col(cColors.nType.SystemControl);
                if (gM.Skin.V4To6) {
                    vctrControl.ForeColor = mSession.mColors.Col(cColors.nType.SystemControlText);
                }
            }
        }

        /// <summary>
        /// Shows the current scrollbar values as culture-formatted text next to the speed bars.
        /// </summary>
        private void RefreshLblTrazSpeed() {
            lblTrazBallSpeed.Text = gV.CultStr(hscTrazBallSpeed.Value, true);
            lblTrazBatSpeed.Text = gV.CultStr(hscTrazBatSpeed.Value, true);
        }

        /// <summary>
        /// Returns the colour picked in the dialog only when the dialog reports OK, and the old
        /// colour otherwise. Any exception is reported through gM.ErrorMsgDev and the old colour is
        /// returned, so callers always receive a usable colour.
        /// </summary>
        static Color ChangeColor(Color voOldColor) {
            try {
                cOS.cColorDialogResult cDR = gM.OS.ShowColorDialog(voOldColor, true, false, false, false);
                return cDR.OK ? cDR.Color : voOldColor;
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex, "", "");
                return voOldColor;
            }
        }

        /// <summary>
        /// Exposes the selected tab index to code outside the form.
        /// </summary>
        internal int TabOptSelectedIndex {
            get { return tabOpt.SelectedIndex; }
        }

        void FormRefresh() {
            Refresh();
        }

        /// <summary>
        /// The order of steps matters. ToOpt first writes the form into the session's training
        /// options and music lists. PlayAgain then runs so that playback uses the new settings, and
        /// the window options come last.
        /// </summary>
        void OptionsGet() {
            ToOpt(mSession.mTrainOpt, mSession.mMusic);
            mSession.mMusic.PlayAgain(mSession);
            ToWinOpt(mSession.mWinOpt.mOptions);
        }

        /// <summary>
        /// Loads the stored training options into the form. When gV.Confirm(true) is true, it also
        /// rebuilds the HAPI language combo and its mapping. FromWinOpt runs last, so its SetCbo on
        /// cboHapiLangEdit sees the rebuilt items.
        /// </summary>
        void OptionsSet() {
            FromOpt(mSession.mTrainOpt);
            if (gV.Confirm(true)) {
                cboHapiLangEdit.Items.Clear();
                // All six mapping slots are reset to None first, so that languages no longer
                // available cannot keep a stale slot.
                for (int ha = 0; ha < 6; ha++) {
                    meHapiLangOfCboLI_HAPI[ha] = gM.nHapiLang.None;
                }
                for (int ha = 0; ha < 6; ha++) {
                    gM.nHapiLang meHapiLang = (gM.nHapiLang)ha;
                    // Each language that gM.mHapi reports is added, and its enum value is stored
                    // at the new item's index. For example, if only languages 1 and 4 exist, items
                    // 0 and 1 map to 1 and 4, and slots 2 to 5 stay None. ToOpt then copies HAPI
                    // values only for languages 1 and 4.
                    if (gM.mHapi.HasLang(meHapiLang)) {
                        int hb = cboHapiLangEdit.Items.Add(mU.HapiLangName(meHapiLang));
                        meHapiLangOfCboLI_HAPI[hb] = meHapiLang;
                    }
                }
            }
            RefreshLblTrazSpeed();
            LstMusicRefresh();
            EnableInputControls();
            FromWinOpt(mSession.mWinOpt.mOptions);
        }

        /// <summary>
        /// Calls mU.Cancel2 and then hides the form without writing any control values back.
        /// </summary>
        void Cancel() {
            mU.Cancel2();
            HideForm();
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
