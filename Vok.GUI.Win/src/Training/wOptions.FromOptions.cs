/*
 * Handles the events of the training options dialog and copies a cTrainOpt into its controls. Most
 * change handlers return early while mbInitializeDone is false, so FromOpt can fill checkboxes,
 * combos (through gF.SetCbo) and numeric wrappers (the mTxt fields) without setting off label or
 * enable-state updates. FromOpt also fills the per-language speech arrays mhTmpHapiGarbage_HAPI
 * and mhTmpHapiLimit_HAPI, with row 0 for Abf and row 1 for Conn. The Validating handlers later
 * write into the column of the language picked in cboHapiLangEdit. The OK button reads the
 * controls back with OptionsGet before it calls mU.OK2 and hides the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Vok.Core;
using Vok.Core.Training;
using Vok.Core.Training.Hapi;
using Vok.Core.UI;

using gV = Vok.Core.gV;
using nMT = Vok.Core.gM.nMT;

namespace Vok.GUI.Win.Training
{
	internal partial class wOptions : System.Windows.Forms.Form
	{
		#region lokals

		#region Events

		/// <summary>
		/// The chosen file is added only when the returned path has content, and the new list entry
		/// starts checked.
		/// </summary>
		private void cmdMusicAdd_Click(System.Object sender, System.EventArgs e)
		{
			string sPath = mU.AddMusicFile();
			if (gV.StrHasContent(sPath))
				lstMusic_1.Items.Add(sPath, true);
		}

		/// <summary>
		/// OptionsGet must read the controls before mU.OK2 runs and the form is hidden, so that the
		/// confirmed values are the ones the user entered.
		/// </summary>
		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			OptionsGet();
			mU.OK2();
			HideForm();
		}

		/// <summary>
		/// OptionsSet runs only if mU.ConfirmSetPrefs returns true; otherwise the controls stay as
		/// they are.
		/// </summary>
		private void cmdPrefs_Click(System.Object sender, System.EventArgs e)
		{
			if (mU.ConfirmSetPrefs())
				OptionsSet();
		}

		private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 27 is Escape; setting Handled stops any further processing of the key
			// press.
			if (e.KeyChar == 27)
			{
				Cancel();
				e.Handled = true;
			}
		}
		
		private void txtAutoSaveUnitMin_TextChanged(object sender, EventArgs e)
		{
			// The guard stops the label from being rewritten while FromOpt is still filling the
			// form.
			if (!mbInitializeDone)
				return;

			// The singular resource is used only when the value is exactly 1; for example 0 or 5
			// give the plural text.
			lblAutoSaveUnitMin.Text = mTxtAutoSaveUnitMin.IntValue == 1 ? mUI.Res(2633, "Minute") : mUI.Res(2634, "Minuten");
		}

		private void txtBreakMin_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (!mbInitializeDone)
				return;
			// As with the auto-save label, only the value 1 picks the singular text and every
			// other value picks the plural text.
			lblBreakMin.Text = mTxtBreakMin.IntValue == 1 ? mUI.Res(2641, "{{Lernpausen vorschlagen nach 1}} Minute für {{Y Sekunden}}") : mUI.Res(2642, "{{Lernpausen vorschlagen nach X}} Minuten für {{Y Sekunden}}");
		}

		private void txtHapiGarbageAbf_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stores the Abf garbage value in row 0, in the column of the language mapped from the
			// combo index through meHapiLangOfCboLI_HAPI. The text value is mapped with v*2-100,
			// so 0 becomes -100, 50 becomes 0 and 75 becomes 50. Nothing is stored when no
			// language is selected (index -1).
			if (gV.Confirm(true))
			{
				mTxtHapiGarbageAbf_HAPI.Validating();
				if (cboHapiLangEdit.SelectedIndex >= 0)
					mhTmpHapiGarbage_HAPI[0, (int)meHapiLangOfCboLI_HAPI[cboHapiLangEdit.SelectedIndex]] = Convert.ToInt16(Convert.ToSingle(mTxtHapiGarbageAbf_HAPI.SngValue) * 2f - 100f);
			}
		}

		private void txtHapiGarbageConn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Does the same for the Conn garbage value in row 1, with the same v*2-100 mapping;
			// for example 25 is stored as -50.
			if (gV.Confirm(true))
			{
				mTxtHapiGarbageConn_HAPI.Validating();
				if (cboHapiLangEdit.SelectedIndex >= 0)
					mhTmpHapiGarbage_HAPI[1, (int)meHapiLangOfCboLI_HAPI[cboHapiLangEdit.SelectedIndex]] = Convert.ToInt16(Convert.ToSingle(mTxtHapiGarbageConn_HAPI.SngValue) * 2 - 100);
			}
		}

		private void txtHapiLimitAbf_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Limits are copied unchanged as shorts into row 0 for the selected language; no
			// scaling applies, unlike the garbage values.
			if (gV.Confirm(true))
			{
				mTxtHapiLimitAbf_HAPI.Validating();
				if (cboHapiLangEdit.SelectedIndex >= 0)
					mhTmpHapiLimit_HAPI[0, (int)meHapiLangOfCboLI_HAPI[cboHapiLangEdit.SelectedIndex]] = mTxtHapiLimitAbf_HAPI.ShoValue;
			}
		}

		private void txtHapiLimitConn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Copies the Conn limit unchanged into row 1 for the selected language.
			if (gV.Confirm(true))
			{
				mTxtHapiLimitConn_HAPI.Validating();
				if (cboHapiLangEdit.SelectedIndex >= 0)
					mhTmpHapiLimit_HAPI[1, (int)meHapiLangOfCboLI_HAPI[cboHapiLangEdit.SelectedIndex]] = mTxtHapiLimitConn_HAPI.ShoValue;
			}
		}

		private void txtBreakSec_TextChanged(object sender, EventArgs e)
		{
			// gV.SingOrPl chooses between the singular and plural second labels from the current
			// integer value.
			if (mbInitializeDone)
				lblBreakSec.Text = gV.SingOrPl(mUI.Res(2643, "Sekunde"), mUI.Res(2644, "Sekunden"), mTxtBreakSec.IntValue);
		}

		private void cmdMusicSelAll0_Click(System.Object sender, System.EventArgs e)
		{
			// Index 0 and index 1 of lstMusic are separate lists, each with its own pair of
			// all/none buttons.
			gF.LstCheck(lstMusic[0], true);
		}

		private void cmdMusicSelNone0_Click(System.Object sender, System.EventArgs e)
		{
			gF.LstCheck(lstMusic[0], false);
		}

		private void cmdMusicSelAll1_Click(System.Object sender, System.EventArgs e)
		{
			gF.LstCheck(lstMusic[1], true);
		}

		private void cmdMusicSelNone1_Click(System.Object sender, System.EventArgs e)
		{
			gF.LstCheck(lstMusic[1], false);
		}

		private void lstMusic_1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete removes the selected music entry only if mU.DeleteMusicFile agrees. The index
			// is saved before removal so that gF.SetLst can set the selection back near the old
			// position.
			if (e.KeyCode == Keys.Delete && lstMusic[1].SelectedItem != null)
			{
				int IPos = lstMusic[1].SelectedIndex;
				if (mU.DeleteMusicFile(IPos, lstMusic[1].SelectedItem.ToString()))
				{
					lstMusic[1].Items.Remove(lstMusic[1].SelectedItem);
					gF.SetLst(lstMusic[1], IPos);
					gF.SecureSetFocus(lstMusic[1]);
				}
			}
		}

		private void cmdHapiTest_Click(object sender, EventArgs e)
		{
			// The report path is fetched first, and nothing happens unless the user confirms the
			// test for that path.
			string Pth = mSession.mUser.HapiTestPth(true, mUI);
			if (!mU.ConfirmHapiTest(Pth))
				return;

			// The button is disabled and the timer is enabled only for the length of the Test
			// call; both are restored after it returns.
			cmdHapiTest.Enabled = false;
			tmrHapiTest.Enabled = true;
			mtHapiTestStart = DateTime.Now;

			// The test gets a fresh cTrainOpt filled from the current controls, so it uses values
			// that may not have been saved yet.
			cTrainOpt Opt = new cTrainOpt();
			this.ToOpt(Opt, mSession.mMusic);

			gM.mHapi.Test(mSession, Pth, gM.mInstallInfo, Opt, new cHapi.FormRefresh(FormRefresh));
			tmrHapiTest.Enabled = false;

			cmdHapiTest.Text    = mUI.Res(7998, "Spracherkennung: Testbericht erstellen");
			cmdHapiTest.Enabled = true;
			mU.ShowHapiTestResult(Pth);
		}
		
		private void tmrHapiTest_Tick(object sender, System.EventArgs e)
		{
			// Elapsed seconds go into the caption placeholder with one decimal, for example 12.34
			// s becomes 12.3. Refresh repaints the button at once.
			double S = DateTime.Now.Subtract(mtHapiTestStart).TotalSeconds;
			cmdHapiTest.Text = gV.Tx(mUI.Res(7999, "Test läuft: ~1 Sek. {{Statusanzeige}}"), new string[] { gV.CultStr(S, 1, true, false) });
			cmdHapiTest.Refresh();
		}

		private void cmdRecordNoise_Click(object sender, System.EventArgs e)
		{
			// A negative result means no noise level was recorded; only a value of zero or more
			// updates the field and the recording time.
			float N = mU.CmdRecordNoise(mTxtNoise.SngValue, cboMicrophone.Text);
			if (N >= 0)
			{
				mtNoiseRecorded = DateTime.Now;
				mTxtNoise.SngValue = N;
			}
		}

		private void hscTrazMISCSpeed_Scroll(object sender, ScrollEventArgs e)
		{
			// Scroll and ValueChanged both refresh the speed label, so dragging and changes made
			// in code both update it.
			RefreshLblTrazSpeed();
		}

		private void hscTrazMISCSpeed_ValueChanged(object sender, EventArgs e)
		{
			RefreshLblTrazSpeed();
		}
		#endregion

		#endregion

		#region tmpOptions -> Form

		/// <summary>
		/// Copies every option in vOpt into the matching control. It runs while mbInitializeDone
		/// guards the change handlers, so enable states that those handlers would normally keep are
		/// set here directly. It can write back to vOpt: a negative mhMcLayout is replaced by a
		/// derived value.
		/// </summary>
		private void FromOpt(cTrainOpt vOpt)
		{
			//==========================================================
			//  Fensterpositionen und Drop-Down-Listenwerte setzenn
			// =========================================================

			chkShowBox.Checked = vOpt.mbShowBox;
			chkShowStat.Checked = vOpt.mbShowStat;
			chkPosQADict.Checked = vOpt.mbPosQaDict;
			chkTrazMaximize.Checked = vOpt.mbTrazMaximize;
			chkSlowScrollUse.Checked = vOpt.mbSlowScrollUse;
			chkAlignSent.Checked = vOpt.mbAlignSent;
			chkBoxAnim.Checked = vOpt.mbBoxAnim;
			chkBoxShowNums.Checked = vOpt.mbBoxShowNums;
			chkInfoSymbols.Checked = vOpt.mbInfoSymbols;
			chkShowChapter.Checked = vOpt.mbShowChapter;
			chkMCSort.Checked = vOpt.mbMcSort;
			chkAdjustPhrYPos.Checked = vOpt.mbAdjustPhrYPos;
			chkAvoidLineBreaksInVLin.Checked = vOpt.mbAvoidLineBreaksInVLin;
			chkTranslationActive.Checked = vOpt.mbTranslationActive;
			chkTranslationIfSolved.Checked = vOpt.mbTranslationIfSolved;
			chkHideIpaPhr.Checked = vOpt.mbHideIpaPhr;
			chkInputOn.Checked = vOpt.InputOn;
			chkInputMarkPerm.Checked = vOpt.mbInputMarkPerm;
			chkInputMarkShEnter.Checked = vOpt.mbInputMarkShEnter;
			chkShowSpecialChar.Checked = vOpt.mbSpecialCharVisible;
			chkAnswerLinesShow.Checked = vOpt.mbAnswerLinesShow;
			chkRateCapitals.Checked = vOpt.mbRateCapitals;
			chkRateAccents.Checked = vOpt.mbRateAccents;
			chkRateLimitUse.Checked = vOpt.RateLimitUse;
			chkRatePart.Checked = vOpt.RatePart;
			chkRateTwins.Checked = vOpt.mbRateTwins;

			chkInputForms.Checked = vOpt.mbInputForms;
			chkJumpImmediately.Checked = vOpt.mbJumpImmediately;
			chkSplitFate.Checked = vOpt.mbSplitFate;
			chkSolveOmit.Checked = vOpt.mbSolveOmit;
			chkShowLearned.Checked = vOpt.LearnedVisible;
			chkConnectAlphaKeys.Checked = vOpt.mbConnectAlphaKeys;
			chkSolveShowsSent.Checked = vOpt.mbSolveShowsSent;
			chkSolveShowsInfo.Checked = vOpt.mbSolveShowsInfo;
			chkControlsBackFwd.Checked = vOpt.mbControlsBackFwd;
			chkCrossSkipChars.Checked = vOpt.mbCrossSkipChars;
			chkControlVisEdgesExam.Checked = vOpt.mbControlVisEdgesExam;
			chkPlayPicStretch.Checked = vOpt.mbPlayPicStretch;
			chkFrmMedShowMove.Checked = vOpt.mbFrmMedShowMove;
			txtSuppressAudioLang.Text = vOpt.msSuppressAudioLang;

			chkAlwaysDecodeMP3.Checked = vOpt.mbAlwaysDecodeMP3;
			
			chkShowMedSymbolAud.Checked = vOpt.mbShowMedSymbolAud;
			chkSuperDelayWhilePlaying.Checked = vOpt.mbSuperDelayWhilePlaying;
			chkConnectFinishPlayingQu.Checked = vOpt.mbConnectFinishPlayingQu;
			chkViewPlayAll.Checked = vOpt.mbViewPlayAll;
			chkPlayMx2Too.Checked = vOpt.mbPlayMx2Too;
			chkPlayGrammarInfos.Checked = vOpt.mbPlayGrammarInfos;
			chkUseDirectXForWav.Checked = vOpt.mbUseDirectXForWav;

			chkBreakOn.Checked = vOpt.mbBreakOn;
			chkBreakGong.Checked = vOpt.mbBreakGong;
			chkSysChange.Checked = vOpt.mbSysChange;
			chkSysChangeShow.Checked = vOpt.mbSysChangeShow;
			chkSysChangeSave.Checked = vOpt.mbSysChangeSave;
			chkMisThrowBack.Checked = vOpt.mbMisThrowBack;
			chkMisExtra.Checked = vOpt.mbMisExtra;
			chkMixMain.Checked = vOpt.mbMixMain;
			chkAutoSaveUnit.Checked = vOpt.mbAutoSaveUnit;
			
			gF.SetCbo(cboSortWrdAndPhr, vOpt.miSortWrdAndPhr);

			chkMusicTrain.Checked = vOpt.mbMusicTrain;
			chkMusicHapi.Checked = vOpt.mbMusicHapi;
			chkMusicBreak.Checked = vOpt.mbMusicBreak;
			chkMusicBreakFinish.Checked = vOpt.mbMusicBreakFinish;
			chkMusicSession.Checked = vOpt.mbMusicSession;

			mTxtMusicVolumeTrain.IntValue            = vOpt.miMusicVolumeTrain;
			// The Hapi volume comes from the MusicVolumeHapi(false) method rather than from a
			// field like the other three volumes.
			mTxtMusicVolumeHapi.IntValue             = vOpt.MusicVolumeHapi(false);
			mTxtMusicVolumeBreak.IntValue            = vOpt.miMusicVolumeBreak;
			mTxtMusicVolumeSession.IntValue          = vOpt.miMusicVolumeSession;
			
			// ShowMusicControls runs before the loop. The loop checks at most the first ten items
			// and skips indices beyond the current item count of lstMusicTrainType.
			ShowMusicControls();
			for (int i = 0; i <= 9; i++)
			{
				if (i < lstMusicTrainType.Items.Count)
				{
					lstMusicTrainType.SetItemChecked(i, vOpt.mbMusicTrainType[i]);
				}
			}

			gF.SetCbo(cboPosControl, vOpt.mhPosControlAbf);
			gF.SetCbo(cboPosQA, vOpt.mhPosQa);
			// LoadCboPosRtf runs just before its combo is set, so the value being selected is
			// already in that list.
			LoadCboPosRtf();
			gF.SetCbo(cboPosRtf, vOpt.mhPosRtf);
			gF.SetCbo(cboPosMC, vOpt.mhPosMc);
			
			gF.SetCbo(cboPosBox, vOpt.mhPosBoxAbf);
			gF.SetCbo(cboPosStat, vOpt.mhPosStatAbf);
			LoadCboPos();

			//==========================================================
			//  Darstellungsstile setzenn
			// =========================================================
			gF.SetCbo(cboStyleQA, vOpt.mhStyleAbfQ);
			gF.SetCbo(cboStyleRtf, vOpt.mhStyleRtf);
			gF.SetCbo(cboStyleMC, vOpt.mhStyleMc);
			gF.SetCbo(cboStyleBox, vOpt.mhStyleBox);
			gF.SetCbo(cboStyleStat, vOpt.mhStyleStat);

			
			mTxtMCSizeH.ShoValue = vOpt.mhMcSizeH;
			mTxtMCSizeV.ShoValue = vOpt.mhMcSizeV;

			// A negative layout means it was never set and is derived from the older fields. With
			// columns it is miMcCols-1, so 3 columns give 2. Otherwise it is miMcRows+2, so 2 rows
			// give 4.
			if (vOpt.mhMcLayout < 0)
				vOpt.mhMcLayout = vOpt.mbUseMcCols ? (short)(vOpt.miMcCols - 1) : (short)(vOpt.miMcRows + 2);

			gF.SetCbo(cboMCLayout, vOpt.mhMcLayout);

			mTxtSpeakHapiSize.ShoValue = vOpt.mhSpeakHapiSize;

			gF.SetCbo(cboAlignQAbf, vOpt.mhAlignQAbf);
			gF.SetCbo(cboAlignQCon, vOpt.mhAlignQCon);
			gF.SetCbo(cboAlignQGap, vOpt.mhAlignQGap);
			gF.SetCbo(cboAlignAAbf, vOpt.mhAlignAAbf);
			gF.SetCbo(cboAlignACon, vOpt.mhAlignACon);
			gF.SetCbo(cboAlignAGap, vOpt.mhAlignAGap);

			gF.SetCbo(cboDispInfoAbf, vOpt.mhDispInfoAbf);
			gF.SetCbo(cboDispInfoCon, vOpt.mhDispInfoCon);
			gF.SetCbo(cboDispInfoGap, vOpt.mhDispInfoGap);
			gF.SetCbo(cboDispSentAbf, vOpt.mhDispSentAbf);
			gF.SetCbo(cboDispSentCon, vOpt.mhDispSentCon);
			gF.SetCbo(cboDispSentGap, vOpt.mhDispSentGap);

			mTxtDeskSizeXCon.ShoValue = vOpt.mhDeskSizeXCon;
			mTxtDeskSizeYCon.ShoValue = vOpt.mhDeskSizeYCon;
			mTxtDeskSizeXAbf.ShoValue = vOpt.mhDeskSizeXAbf;
			mTxtDeskSizeYAbf.ShoValue = vOpt.mhDeskSizeYAbf;
			mTxtDeskSizeXGap.ShoValue = vOpt.mhDeskSizeXGap;
			mTxtDeskSizeYGap.ShoValue = vOpt.mhDeskSizeYGap;

			gF.SetCbo(cboEqualizeScale, vOpt.mhEqualizeScale);
			gF.SetCbo(cboRateStyle, vOpt.mhRateStyle);
			mTxtRateLimit.ShoValue = vOpt.RateLimit;
			gF.SetCbo(cboControlVisSymbol, vOpt.mhControlVisSymbols);

			gF.SetCbo(cboControlVisEdgesFormGap, vOpt.mhControlVisEdgesFormGap);

			gF.SetCbo(cboAbfMisMode, (int)vOpt.AbfMisMode);

			// Thirteen audio play-mode combos, indexes 0 to 12, are filled one-to-one from
			// mhAudioPlayMode.
			for (int i = 0; i <= 12; i++)
				gF.SetCbo(cboAudioPlayMode[i], vOpt.mhAudioPlayMode[i]);

			// Only the Pic, Vid and Txt modes have a play-mode combo filled here;
			// all other indices are skipped.
			for (int i = 0; i <= 4; i++)
			{
				switch ((nMT)i)
				{
					case nMT.Pic:
					case nMT.Vid:
					case nMT.Txt:
					    break;
					default:
				    	continue;
				}
				gF.SetCbo(cboPlayMode[i], vOpt.mhPlayMode[i]);
			}

			gF.SetCbo(cboFrmMedShowPos, vOpt.mhFrmMedShowPos);
			mTxtFrmMedShowSize.ShoValue = vOpt.mhFrmMedShowSize;

			//==========================================================
			//  sonstige Optionen
			// =========================================================

			mTxtBreakMin.SngValue = vOpt.mfBreakMin;
			mTxtBreakSec.SngValue = vOpt.mfBreakSec;

			mTxtSysChangeGoal.ShoValue = vOpt.mhSysChangeGoal;
			gF.SetCbo(cboMisCountFirst, vOpt.mhMisCountFirst);
			mTxtSpellMisMin.ShoValue = vOpt.mhSpellMisMin;
			mTxtSpellMisMax.ShoValue = vOpt.mhSpellMisMax;
			
			gF.SetCbo(cboWindowMaximize, vOpt.mhWindowMaximize);
			mTxtAutoSaveUnitMin.ShoValue = vOpt.mhAutoSaveUnitMin;
			gF.SetCbo(cboSortWrdAndPhr, vOpt.miSortWrdAndPhr);

			gF.SetHsc(hscTrazBallSpeed, vOpt.miTrazBallSpeed);
			gF.SetHsc(hscTrazBatSpeed, vOpt.miTrazBatSpeed);

			gF.SetCbo(cboWavFilePaintStyle, (int)vOpt.meWavFilePaintStyle);

			mTxtExpMinAbf.SngValue = vOpt.mfExpMinAbf;
			mTxtExpMaxAbf.SngValue = vOpt.mfExpMaxAbf;
			mTxtExpMinCon.SngValue = vOpt.mfExpMinCon;
			mTxtExpMaxCon.SngValue = vOpt.mfExpMaxCon;
			mTxtExpMinGap.SngValue = vOpt.mfExpMinGap;
			mTxtExpMaxGap.SngValue = vOpt.mfExpMaxGap;
			// The stored time is multiplied by 100 and rounded down for display; for example 0.257
			// shows as 25.
			mTxtSlowScrollTime.DblValue = Math.Floor(100.0 * vOpt.mfSlowScrollTime);
			mTxtBoxAnimLen.SngValue = vOpt.mfBoxAnimLen;
			mTxtRtfInputFontSize.SngValue = vOpt.mfRtfInputFontSize;
			mTxtEnlargeButtonsX.SngValue = vOpt.mfEnlargeButtonsX;
			mTxtEnlargeButtonsY.SngValue = vOpt.mfEnlargeButtonsY;
			mTxtPlayAudioDelay.SngValue = vOpt.mfPlayAudioDelay;
			mTxtPlayAudioDelayClick.SngValue = vOpt.mfPlayAudioDelayClick;
			mTxtPlayAudioDelayBetween.SngValue = vOpt.mfPlayAudioDelayBetween;

			mTxtNoise.SngValue = vOpt.mfNoise;
			mTxtGateCloseWidth.SngValue = vOpt.mfGateCloseWidth;
			// The noise timestamp is kept in a form field; cmdRecordNoise_Click replaces it after
			// each successful recording.
			mtNoiseRecorded = vOpt.mtNoiseRecorded;
			cboMicrophone.Text = vOpt.msMicrophone;
			
			// Sets these enable states directly because chkSysChange_CheckStateChanged returns
			// early until initialization is done.
			chkSysChangeShow.Enabled = vOpt.mbSysChange;
			chkSysChangeSave.Enabled = vOpt.mbSysChange;

			//==========================================================
			//  Hapi
			// =========================================================
			if (gV.Confirm(true))
			{

				// Six language columns are copied per row. Row 0 holds the Abf values and row 1
				// the Conn values, the same layout the Validating handlers write into.
				for (int i = 0; i <= 5; i++)
				{
					mhTmpHapiGarbage_HAPI[0, i] = vOpt.mhHapiGarbageAbf[i];
					mhTmpHapiLimit_HAPI[0, i] = vOpt.mhHapiLimitAbf[i];
					mhTmpHapiGarbage_HAPI[1, i] = vOpt.mhHapiGarbageConn[i];
					mhTmpHapiLimit_HAPI[1, i] = vOpt.mhHapiLimitConn[i];
				}
			}

			// The two game timing values are shown as doubles, without the scaling used for the
			// scroll time.
			mTxtTrazKeyLock.DblValue = vOpt.mdTrazKeyLock;
			mTxtTrazGameSleep.DblValue = vOpt.mdTrazGameSleep;
		}
		#endregion

		private void chkSysChange_CheckStateChanged(System.Object sender, System.EventArgs e)
		{

			if (!mbInitializeDone)
				return;

			// The goal textbox follows the checkbox here, unlike in FromOpt, which sets only the
			// two dependent checkboxes.
			chkSysChangeShow.Enabled = chkSysChange.Checked;
			chkSysChangeSave.Enabled = chkSysChange.Checked;
			txtSysChangeGoal.Enabled = chkSysChange.Checked;

			// Turning the option off also clears the save checkbox; turning it back on does not
			// restore that checkbox.
			if (!chkSysChange.Checked)
				chkSysChangeSave.Checked = false;
		}

		private void chkInputOn_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			// EnableInputControls applies the input-related enable states once the form has been
			// filled.
			if (mbInitializeDone)
				EnableInputControls();
		}

		private void chkShowBox_CheckStateChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
				return;

			// The animation checkbox, its length field and its label follow the box checkbox
			// together.
			chkBoxAnim.Enabled = chkShowBox.Checked;
			txtBoxAnimLen.Enabled = chkShowBox.Checked;
			lblAnimation.Enabled = chkShowBox.Checked;
		}

		private void chkSysChangeShow_CheckStateChanged(object sender, EventArgs e)
		{
			// Checking the show option forces animation off; unchecking it later leaves animation
			// unchecked.
			if (mbInitializeDone && chkSysChangeShow.Checked)
				chkBoxAnim.Checked = false;
		}
	}
}
