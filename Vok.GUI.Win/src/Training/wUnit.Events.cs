/*
 * Connects the unit-setup form's control events to the unit object mU, reads options back from the
 * form, and lays the form out again after a change. Most handlers do nothing until
 * mbInitializeDone is set. The counter miChanging is raised while the code itself writes to
 * controls (ShowControls, OptionsSet), so that handlers fired by those writes skip reading options
 * back through OptionsGet or OptionsGet2. ShowControls builds option snapshots and a set of
 * show-helper objects from the current train type, content and learn mode. It uses them to set
 * control visibility, stack panels vertically and decide which tab pages appear. FromUnitOptOnce
 * goes the other way and copies stored options into the controls.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Training;
using Vok.Core.Training.Puzzle;
using Vok.Core.UI;
using Vok.Core.VEntry;
using nAbfCont = Vok.Core.gM.nAbfCont;
using nContBlock = Vok.Core.gM.nContBlock;
using nLearnMode = Vok.Core.gM.nLearnMode;
using nTT = Vok.Core.gM.nTT;

namespace Vok.GUI.Win.Training
{

    partial class wUnit {
        
		#region Learn/Test Time
		
        /// <summary>
        /// A radio button also raises CheckedChanged when it is unchecked, so the Checked test
        /// makes each switch run the shared handler only once, for the newly checked button of this
        /// mode.
        /// </summary>
        private void optTimePartUseLearn_CheckedChanged(object sender, 
        		System.EventArgs e) {
            if (!mbInitializeDone || !((RadioButton)sender).Checked) { return; }
            OptTimePartUse_CheckedChanged(nLearnMode.Learn);
        }
        
        private void optTimePartUseExam_CheckedChanged(object sender, System.EventArgs e) {
            if (!mbInitializeDone || !((RadioButton)sender).Checked) { return; }
            OptTimePartUse_CheckedChanged(nLearnMode.Exam);
        }
        
        private void optTimePartUseTraz_CheckedChanged(object sender, System.EventArgs e) {
            if (!mbInitializeDone || !((RadioButton)sender).Checked) { return; }
            OptTimePartUse_CheckedChanged(nLearnMode.Traz);
        }
        
        /// <summary>
        /// TxtTimeEnable runs before the miChanging test, so the time boxes are updated even during
        /// programmatic changes; only reading options back is skipped while the form itself is
        /// writing controls.
        /// </summary>
        private void OptTimePartUse_CheckedChanged(nLearnMode veLearnMode) {
            TxtTimeEnable(veLearnMode, false);
            if (miChanging != 0) { return; }
            OptionsGet2();
        }
        
        #endregion
        
        #region Settings
        
        #region Chrash Courses
        
        /// <summary>
        /// Reacts only when the system tab page becomes the selected page; the page-count test
        /// comes first because SelectedTab is null on an empty tab control and Equals would then
        /// fail.
        /// </summary>
        private void tabUnit_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (!mbInitializeDone || tabUnit.TabPages.Count < 1 || 
            		!tabUnit.SelectedTab.Equals(tpgSys)) { return; }
            CboLearnSys_SelectedIndexChanged();
        }
        
        /// <summary>
        /// A selected tutorial system group is shown as an info text in place of the picture box;
        /// otherwise the picture box returns and, if mU.RefreshGraph reports false, the method
        /// stops before reading options.
        /// </summary>
        private void CboLearnSys_SelectedIndexChanged() {
            if (mU.IsTutSysGroupSelected) {
                lblInfoSysGroup.Text = mU.TutSysGroupInfoText;
                gF.SetCtrVisible(lblInfoSysGroup, true);
                gF.SetCtrVisible(picBox, false);
            } else {
                gF.SetCtrVisible(lblInfoSysGroup, false);
                gF.SetCtrVisible(picBox, true);
                if (!mU.RefreshGraph()) { return; }
            }
            if (miChanging != 0) { return; }
            OptionsGet2();
        }
        
        #endregion
        
        /// <summary>
        /// While typing, the bound is a flat 20; Validating narrows it to 20 minus the pair count,
        /// so the tighter limit only applies once the box is left.
        /// </summary>
        private void txtConWrongL_KeyDown(object sender, KeyEventArgs e) {
            mTxtConWrongL.MaxValue = 20;
            mTxtConWrongL.KeyDown(sender, e);
        }
        
        private void txtConWrongR_KeyDown(object sender, KeyEventArgs e) {
            mTxtConWrongR.MaxValue = 20;
            mTxtConWrongR.KeyDown(sender, e);
        }
        
        /// <summary>
        /// Example: with 12 connect pairs the left wrong-count box is bounded to 20 - 12 = 8 when
        /// validated.
        /// </summary>
        private void txtConWrongL_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            mTxtConWrongL.MaxValue = 20 - mNudConPairs.ShoValue;
            mTxtConWrongL.Validating();
            TxtConWrong_Validating();
        }
        
        private void txtConWrongR_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            mTxtConWrongR.MaxValue = 20 - mNudConPairs.ShoValue;
            mTxtConWrongR.Validating();
            TxtConWrong_Validating();
        }
        
        /// <summary>
        /// Both wrong-count boxes end here, so any change is read into the options and the layout
        /// is refreshed afterwards.
        /// </summary>
        private void TxtConWrong_Validating() {
            OptionsGet2();
            ShowControls();
        }
        
        /// <summary>
        /// When the wrapper's KeyDownChange returns true, the time limit for this mode is switched
        /// on; the whole-time boxes pass true to ActivateTime, while the sentence and vocabulary
        /// boxes further down pass false.
        /// </summary>
        private void txtTimeAllLearn_KeyDown(object sender, KeyEventArgs e) {
            if (mTxtTimeAll[(int)nLearnMode.Learn].KeyDownChange(sender, e)) {
                ActivateTime(nLearnMode.Learn, true);
            }
        }
        
        private void txtTimeAllExam_KeyDown(object sender, KeyEventArgs e) {
            if (mTxtTimeAll[(int)nLearnMode.Exam].KeyDownChange(sender, e)) {
                ActivateTime(nLearnMode.Exam, true);
            }
        }
        
        private void txtTimeAllTraz_KeyDown(object sender, KeyEventArgs e) {
            if (mTxtTimeAll[(int)nLearnMode.Traz].KeyDownChange(sender, e)) {
                ActivateTime(nLearnMode.Traz, true);
            }
        }
        
        private void txtTimeSentLearn_KeyDown(object sender, KeyEventArgs e) {
            if (mTxtTimeSent[(int)nLearnMode.Learn].KeyDownChange(sender, e)) {
                ActivateTime(nLearnMode.Learn, false);
            }
        }
        
        private void txtTimeSentExam_KeyDown(object sender, KeyEventArgs e) {
            if (mTxtTimeSent[(int)nLearnMode.Exam].KeyDownChange(sender, e)) {
                ActivateTime(nLearnMode.Exam, false);
            }
        }
        
        private void txtTimeSentTraz_KeyDown(object sender, KeyEventArgs e) {
            if (mTxtTimeSent[(int)nLearnMode.Traz].KeyDownChange(sender, e)) {
                ActivateTime(nLearnMode.Traz, false);
            }
        }
        
        private void txtTimeVocLearn_KeyDown(object sender, KeyEventArgs e) {
            if (mTxtTimeVoc[(int)nLearnMode.Learn].KeyDownChange(sender, e)) {
                ActivateTime(nLearnMode.Learn, false);
            }
        }
        
        private void txtTimeVocExam_KeyDown(object sender, KeyEventArgs e) {
            if (mTxtTimeVoc[(int)nLearnMode.Exam].KeyDownChange(sender, e)) {
                ActivateTime(nLearnMode.Exam, false);
            }
        }
        
        private void txtTimeVocTraz_KeyDown(object sender, KeyEventArgs e) {
            if (mTxtTimeVoc[(int)nLearnMode.Traz].KeyDownChange(sender, e)) {
                ActivateTime(nLearnMode.Traz, false);
            }
        }
        
        /// <summary>
        /// KeyPress activates the time without any condition, so every typed character in a time
        /// box turns its mode's time limit on.
        /// </summary>
        private void txtTimeAllLearn_KeyPress(object sender, KeyPressEventArgs e) {
            ActivateTime(nLearnMode.Learn, true);
        }
        
        private void txtTimeAllExam_KeyPress(object sender, KeyPressEventArgs e) {
            ActivateTime(nLearnMode.Exam, true);
        }
        
        private void txtTimeAllTraz_KeyPress(object sender, KeyPressEventArgs e) {
            ActivateTime(nLearnMode.Traz, true);
        }
        
        /// <summary>
        /// chkTimeUse, optTimeAllUse and optTimePartUse take the mode and return that mode's
        /// control. Setting Checked on a radio button raises its CheckedChanged event, so choosing
        /// the part option can lead into OptTimePartUse_CheckedChanged.
        /// </summary>
        private void ActivateTime(nLearnMode veLearnMode, bool vbAll) {
            chkTimeUse(veLearnMode).Checked = true;
            if (vbAll) {
                optTimeAllUse(veLearnMode).Checked = true;
            } else {
                optTimePartUse(veLearnMode).Checked = true;
            }
        }
        
        private void txtTimeSentLearn_KeyPress(object sender, KeyPressEventArgs e) {
            ActivateTime(nLearnMode.Learn, false);
        }
        
        private void txtTimeSentExam_KeyPress(object sender, KeyPressEventArgs e) {
            ActivateTime(nLearnMode.Exam, false);
        }
        
        private void txtTimeSentTraz_KeyPress(object sender, KeyPressEventArgs e) {
            ActivateTime(nLearnMode.Traz, false);
        }
        
        private void txtTimeVocLearn_KeyPress(object sender, KeyPressEventArgs e) {
            ActivateTime(nLearnMode.Learn, false);
        }
        
        private void txtTimeVocExam_KeyPress(object sender, KeyPressEventArgs e) {
            ActivateTime(nLearnMode.Exam, false);
        }
        
        private void txtTimeVocTraz_KeyPress(object sender, KeyPressEventArgs e) {
            ActivateTime(nLearnMode.Traz, false);
        }
        
        /// <summary>
        /// gF.ValidateControls runs before the unit is started; if StartUnit succeeds the form is
        /// hidden, otherwise the dialog is cancelled.
        /// </summary>
        private void cmdStartUnit_Click(object sender, System.EventArgs e) {
            gF.ValidateControls(this);
            CmdStartUnit();
        }
        
        private void CmdStartUnit() {
            if (StartUnit()) {
                HideForm();
            } else {
                Cancel();
            }
        }
        
        /// <summary>
        /// Drawing of the picture box is left entirely to mU, using the event's Graphics object.
        /// </summary>
        private void picBox_Paint(object sender, PaintEventArgs e) {
            mU.PicBox_Paint(e.Graphics);
        }
        
        /// <summary>
        /// Order matters here: the pair count is validated first, and then both wrong-count bounds
        /// are recomputed from it and revalidated, so existing wrong counts are checked against the
        /// new limit. Example: raising the pairs to 15 bounds each wrong count to 5. Options are
        /// read with OptionsGet here, not OptionsGet2.
        /// </summary>
        private void nudConPairs_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (!mbInitializeDone) { return; }
            mNudConPairs.Validating();
            mTxtConWrongL.MaxValue = 20 - mNudConPairs.ShoValue;
            mTxtConWrongL.Validating();
            mTxtConWrongR.MaxValue = 20 - mNudConPairs.ShoValue;
            mTxtConWrongR.Validating();
            OptionsGet();
            ShowControls();
        }
        
        /// <summary>
        /// The value change goes through the same validation path with a fresh CancelEventArgs, so
        /// the spinner arrows take effect at once; the cancel result is not looked at.
        /// </summary>
        private void nudConPairs_ValueChanged(object sender, System.EventArgs e) {
            if (mbInitializeDone) { nudConPairs_Validating(sender, new System.ComponentModel.CancelEventArgs()); }
        }
        
        /// <summary>
        /// The view pair count is validated and read into the options, with no layout refresh.
        /// </summary>
        private void nudViewPairs_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (mbInitializeDone) { mNudViewPairs.Validating(); OptionsGet(); }
        }
        
        private void nudViewPairs_ValueChanged(object sender, System.EventArgs e) {
            if (mbInitializeDone) { 
                nudViewPairs_Validating(sender, new System.ComponentModel.CancelEventArgs()); }
        }
        
        /// <summary>
        /// When gF.UserIsClosing is true, the close is turned into Cancel() and the form is kept,
        /// so closing by the user follows the same path as the cancel button.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e) {
            if (gF.UserIsClosing(e)) { Cancel(); e.Cancel = true; }
        }
        
        private void cmdCancel_Click(object sender, System.EventArgs e) {
            Cancel();
        }
        
        /// <summary>
        /// Setting e.Cancel stops the default help-cursor mode, so the button only shows the
        /// session hint.
        /// </summary>
        private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) {
            mSession.mHelp.ShowHint(mSession, false);
            e.Cancel = true;
        }
        
        /// <summary>
        /// The three scroll bar values are passed to mU together, and the three returned strings
        /// are written to the matching labels by index. The labels are updated even during
        /// programmatic changes; only reading options back waits for miChanging to be zero.
        /// </summary>
        private void hscGapPerc_ValueChanged(object sender, System.EventArgs e) {
            if (!mbInitializeDone) { return; }
            int[] s_Values = new int[3];
            for (int i = 0; i < 3; i++) {	s_Values[i] = hscGapPerc[i].Value; }
            string[] s = mU.HscGapPerc_ValueChanged(s_Values);
            for (int i = 0; i < 3; i++) { lblGapPerc[i].Text = s[i]; }
            if (miChanging != 0) { return; }
            OptionsGet2();
        }
        
        #endregion
        
        /// <summary>
        /// After mU switches the content, OptionsSet(false) reloads the controls from the stored
        /// options for that content without resetting content and block; ShowControls then lays the
        /// form out again.
        /// </summary>
        private void cboContBlock_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (!mbInitializeDone || miChanging != 0) { return; }
            mU.SetContOfContBlock(CurContBlock);
            OptionsSet(false);
            ShowControls();
        }
        
        /// <summary>
        /// The combo's position in the cboDirec array gives the block index under which its
        /// direction type is stored. With no selected item, the old stored type stays in place.
        /// Focus is then moved to the tab control before the relayout.
        /// </summary>
        private void cboDirec_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (!mbInitializeDone || miChanging != 0) { return; }
            ComboBox cbo = (ComboBox)sender;
            if (cbo.SelectedItem != null) {
                int i = Array.IndexOf(cboDirec, sender);
                meDirecType[i] = ((cUnitDirec)cbo.SelectedItem).meType;
            }
            OptionsGet2();
            gF.SecureSetFocus(tabUnit);
            ShowControls();
        }
        
		#region Content
		
		/// <summary>
		/// The learn mode goes to mU first, so the options read and the layout that follow use the
		/// new mode.
		/// </summary>
		private void cboLearnMode_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (!mbInitializeDone || miChanging != 0) { return; }
			mU.SetLearnMode(CurLearnMode);
			OptionsGet2();
			ShowControls();
		}
		
		/// <summary>
		/// A dialect change only affects which controls are shown, so no options are read here.
		/// </summary>
		private void cboDialect_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (!mbInitializeDone || miChanging != 0) { return; }
			ShowControls();
		}
		

#endregion
        
		#region Settings
		
		#region Puzzle
		
		/// <summary>
		/// Puzzle type and the MISC check box only change visibility, so only a relayout is needed.
		/// </summary>
		private void cboPuzzleType_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (!mbInitializeDone) { return; }
			ShowControls();
		}
		
		private void chkPuzzleMISC_CheckStateChanged(object sender, System.EventArgs e) {
			if (!mbInitializeDone) { return; }
			ShowControls();
		}

		#endregion
		
		#region Connect
		
		/// <summary>
		/// The record-noise button is handled entirely by mU.
		/// </summary>
		private void cmdRecordNoise_Click(object sender, System.EventArgs e) {
			mU.CmdRecordNoise();
		}
		

#endregion
		

#endregion

        #region Methods

        /// <summary>
        /// The title is cleared before the session's window handling hides the form.
        /// </summary>
        private void HideForm() {
            lblTitle.Text = "";
            mSession.W.FormHide(this, cForms.nForm.Unit, false);
        }

        /// <summary>
        /// Returns false when the content block is None (after reporting an unexpected case) or
        /// when the form offers nothing to choose. Layout of the form and its tab pages is
        /// suspended throughout and miChanging is raised, so events fired by the control changes
        /// below do not read options back.
        /// </summary>
        private bool ShowControls() {
            nContBlock veContBlock = CurContBlock;
            if (veContBlock == nContBlock.None) {
                gM.UnexpectedCase("");
                return false;
            }
            // SetContOfContBlock and SetLearnModeOfTrainType return the content and learn mode
            // that the option snapshots and the show helpers below are built from.
            nTT vet = mU.CurTrainType;
            nAbfCont veCont = mU.SetContOfContBlock(veContBlock);
            nLearnMode veLearnMode = mU.SetLearnModeOfTrainType(vet);
            SuspendLayout();
            tabUnit.SuspendLayout();
            tpgContent.SuspendLayout();
            tpgView.SuspendLayout();
            tpgSys.SuspendLayout();
            tpgLimit.SuspendLayout();
            tpgSettings.SuspendLayout();
            // Fresh option objects are passed through ToUnitOpt2, and these objects, rather than
            // the stored options, drive the show helpers below.
            cUnitOptOnce optOnce = new cUnitOptOnce();
            cVDataTypes dataTypes = mU.DataTypes;
            ToUnitOpt2(optOnce, vet, veCont, dataTypes);
            cUnitOptEach optEach = new cUnitOptEach(vet, veCont);
            ToUnitOpt2(optEach, mShowArgs.IsTutUnit, veLearnMode);
            // miChanging is a counter rather than a flag, so increments and decrements from
            // ShowControls and OptionsSet balance out when they overlap.
            miChanging = miChanging + 1;
            lblTitle.Text = mU.CurTitle;
            int viContBlockCount = cboContBlock.Items.Count;
            cUnitDirec.nType[] aeDirecType = new cUnitDirec.nType[2];
            // The direction types are read before the direction combos are cleared and refilled
            // further down, which would lose their selection.
            for (int i = 0; i <= 1; i++) { aeDirecType[i] = CboDirecValue(i); }
            bool vbFirstDialect = cboDialect.SelectedIndex == 0;
            bool vbSingleContBlock = viContBlockCount == 1;
            // A single content block is shown as plain label text instead of a combo with one
            // entry.
            if (vbSingleContBlock) {
                lblContBlock.Text = cboContBlock.Items[0].ToString();
            }
            cboContBlock.Visible = !vbSingleContBlock;
            lblContBlock.Visible = vbSingleContBlock;
            // viTop is the running vertical position: each visible panel is placed at viTop, and
            // viTop then moves to that panel's bottom plus 8 scaled pixels, so hidden panels take
            // no space. Example: if pnlCont ends at 40, the direction panel starts at 40 + Pix(8).
            bool vbContVis = viContBlockCount >= 1;
            pnlCont.Visible = vbContVis;
            int viTop = vbContVis ? pnlCont.Bottom + cOS.Pix(8) : pnlCont.Top;
            // The caption reads "language direction" for translation content other than dictation
            // and "language" otherwise; the German texts are fallbacks for the resource ids.
            if (veCont == nAbfCont.Translation && vet != nTT.Dictation) {
                lblDirecTitle.Text = mUI.Res(7144, "Sprachrichtung") + ":";
            } else {
                lblDirecTitle.Text = mUI.Res(7145, "Sprache") + ":";
            }
            // abBlockVis holds one visibility flag for each of the two blocks, and it feeds both
            // the direction and the view helpers.
            bool[] abBlockVis = uUnit.SCBlockVis(veContBlock);
            cUnitShowDirec[] showDirec = new cUnitShowDirec[2];
            for (int i = 0; i <= 1; i++) {
                showDirec[i] = new cUnitShowDirec(vet, veCont, i, abBlockVis[i], mU.SCTrainCont(i), 
                	aeDirecType[i], mShowArgs.Lang1Caption, mShowArgs.Lang2Caption, mUI);
                lblDirecBlock[i].Text = showDirec[i].msBlockCapt;
                lblMod[i].Text = showDirec[i].msBlockCapt;
            }
            bool vbDirecVis = showDirec[0].mbDirecVis || showDirec[1].mbDirecVis;
            pnlDirec.Visible = vbDirecVis;
            if (vbDirecVis) {
                pnlDirec.Top = viTop;
                viTop = pnlDirec.Bottom + cOS.Pix(8);
            }
            // The second direction row sits below the first label plus 12 scaled pixels only when
            // the first row is visible; otherwise it moves up into the first row's place.
            int[] aiDirecTop = new int[2];
            aiDirecTop[0] = lblDirecBlock[0].Top;
            aiDirecTop[1] = showDirec[0].mbDirecVis ? lblDirecBlock[0].Bottom + cOS.Pix(12) : lblDirecBlock[0].Top;
            for (int i = 0; i <= 1; i++) {
                cUnitShowDirec sd = showDirec[i];
                bool vbVis = sd.mbDirecVis;
                if (vbVis) {
                    lblDirec[i].Top = aiDirecTop[i];
                    lblDirecBlock[i].Top = aiDirecTop[i];
                    cboDirec[i].Top = aiDirecTop[i] - cOS.Pix(3);
                }
                // Block captions appear only when both direction rows are visible, because only
                // then is there anything to tell apart.
                lblDirecBlock[i].Visible = showDirec[0].mbDirecVis && showDirec[1].mbDirecVis;
                cboDirec[i].Visible = vbVis;
                // Items are rebuilt from the helper's direction slots 1 to 4, and null slots are
                // skipped. A saved selection is restored only if at least one direction exists.
                // With exactly one direction, a label shows it in place of the combo.
                cboDirec[i].Items.Clear();
                for (int j = 1; j <= 4; j++) {
                    cUnitDirec direc = sd.mDirec[j];
                    if (direc != null) { cboDirec[i].Items.Add(direc); }
                }
                if (sd.miNDirec > 0) { CboDirecSetValue(i, sd.meNewDirecType, true); }
                ToolTip1.SetToolTip(cboDirec[i], sd.msToolTip);
                bool vbSingleDirec = sd.miNDirec == 1;
                if (vbSingleDirec) { lblDirec[i].Text = sd.mFirstDirec.ToString(); }
                cboDirec[i].Visible = vbVis && !vbSingleDirec;
                lblDirec[i].Visible = vbVis && vbSingleDirec;
            }
            // The learn mode, Hapi and puzzle panels that follow use the same viTop stacking as
            // the direction panel.
            bool vbLearnModeVis = mU.SCPnlLearnModeVis(vet);
            pnlLearnMode.Visible = vbLearnModeVis;
            if (vbLearnModeVis) {
                pnlLearnMode.Top = viTop;
                viTop = pnlLearnMode.Bottom + cOS.Pix(8);
            }
            // The Hapi helper is given the direction types just chosen by the direction helpers,
            // so the Hapi panel follows the directions shown above it.
            cUnitShowHapi showHapi = new cUnitShowHapi(vet, veLearnMode, dataTypes, optEach.mbUseHapi, 
            	abBlockVis, vbFirstDialect, showDirec[0].meNewDirecType, showDirec[1].meNewDirecType, 
            	mShowArgs.VFHapiLangs, mSession.mShow);
            bool vbHapiVis = showHapi.mbPnlHapiVis;
            pnlHapi.Visible = vbHapiVis;
            if (vbHapiVis) {
                pnlHapi.Top = viTop;
                viTop = pnlHapi.Bottom + cOS.Pix(8);
            }
            cboDialect.Visible = showHapi.mbCboDialectVis;
            cUnitShowPuzzle showPuzzle = new cUnitShowPuzzle(vet, optOnce, mUI, mSession.mShow);
            // The tooltip is set only when the puzzle helper supplies text, so an empty result
            // keeps the previous tooltip.
            if (gV.StrHasContent(showPuzzle.msPuzzleFieldFormToolTip)) {
                ToolTip1.SetToolTip(cboPuzzleFieldForm, showPuzzle.msPuzzleFieldFormToolTip);
            }
            pnlPuzzleForm.Visible = showPuzzle.mbPnlPuzzleFormVis;
            if (showPuzzle.mbPnlPuzzleFormVis) {
                pnlPuzzleForm.Top = viTop;
                viTop = pnlPuzzleForm.Bottom + cOS.Pix(8);
            }
            pnlPuzzleFieldSize.Visible = showPuzzle.mbPnlPuzzleSizeVis;
            if (showPuzzle.mbPnlPuzzleSizeVis) {
                pnlPuzzleFieldSize.Top = viTop;
                viTop = pnlPuzzleFieldSize.Bottom + cOS.Pix(8);
            }
            // The view helper supplies one block of flags and texts for each of the two sides, and
            // each is applied to the controls at the same index.
            cUnitShowView showView = new cUnitShowView(dataTypes, vet, veCont, abBlockVis, optEach, mUI, mSession.mShow);
            for (int i = 0; i <= 1; i++) {
                cUnitShowViewBlock block = showView.mBlock[i];
                lblMod[i].Visible = block.mbLblModVis;
                pnlShowAdd[i].Visible = block.mbPnlShowAddVisB;
                lblShowAdd[i].Visible = block.mbLblShowAddVis;
                chkShowForms[i].Text = block.msShowFormsText;
                chkShowForms[i].Visible = block.mbChkShowFormsVis;
                chkShowOtherBlock[i].Visible = block.mbChkShowOtherBlockVis;
                chkShowOtherBlockF[i].Visible = block.mbChkShowOtherBlockFVis;
                pnlAsk[i].Visible = block.mbPnlAskVisB;
                lblAsk[i].Visible = block.mbLblAskVis;
                chkLimitUse[i].Visible = block.mbLimitUseVis;
                txtLimit[i].Visible = block.mbLimitUseVis;
                chkLimitFirst[i].Visible = block.mbChkLimitFirstVis;
                chkAskSeply[i].Visible = block.mbChkAskSeplyVis;
                chkShowRest[i].Visible = block.mbChkShowRestVis;
                chkLimitFirst[i].Text = block.msChkLimitFirstText;
            }
            lblDispSent.Visible = showView.mbLblDispSentVis;
            cUnitShowSys showSys = new cUnitShowSys(vet, veLearnMode, mSession.mShow);
            cUnitShowLimit showLimit = new cUnitShowLimit(vet, veLearnMode, mUI, mSession.mShow);
            // When the limit panels are present, the mix check box is placed under the exam time
            // panel; when only the check box is shown, it goes to a fixed 16 scaled pixels from
            // the top.
            if (showLimit.mbTpgLimitVis) {
                tpgLimit.Text = showLimit.msTpgLimitText;
                if (showLimit.mbLimit && showLimit.mbChkMixAbfExamVis) {
                    chkMixAbfExam.Top = pnlTimeExam.Bottom + cOS.Pix(8);
                } else if (showLimit.mbChkMixAbfExamVis) {
                    chkMixAbfExam.Top = cOS.Pix(16);
                }
            }
            pnlTimeLearn.Visible = showLimit.mbPnlTimeLearnVis;
            pnlTimeExam.Visible = showLimit.mbPnlTimeExamVis;
            pnlTimeTraz.Visible = showLimit.mbPnlTimeTrazVis;
            chkMixAbfExam.Visible = showLimit.mbChkMixAbfExamVis;
            cUnitShowSettings showSettings = new cUnitShowSettings(vet, veCont, optOnce, mSession.mShow);
            pnlView.Visible = showSettings.mbPnlViewVis;
            pnlSuper.Visible = showSettings.mbPnlSuperVis;
            pnlWritten.Visible = showSettings.mbPnlWrittenVis;
            pnlConnect.Visible = showSettings.mbPnlConnectVis;
            pnlWrong.Visible = showSettings.mbPnlWrongVis;
            pnlMChoice.Visible = showSettings.mbPnlMChoiceVis;
            lblAltWrong.Visible = showSettings.mbPnlWrongVis;
            // For multiple choice and connect, the wrong alternatives come from other entries when
            // the content is translation, and from other gaps of the same entry otherwise.
            if (vet == nTT.MChoice || vet == nTT.Connect) {
                if (veCont == nAbfCont.Translation) {
                    optAltOtherEntries.Text = mUI.Res(3987, "Von anderen V+einträgen nehmen");
                } else {
                    optAltOtherEntries.Text = mUI.Res(3988, "Von anderen Lücken (desselben V+eintrags) nehmen");
                }
            }
            lblMisGenWarn.Visible = showSettings.mbLblMisGenWarnVis;
            pnlPuzzle.Visible = showSettings.mbPnlPuzzleVis;
            // Only for the Train type does this check box follow the mis-generation option; for
            // other types its visibility is left as it was.
            if (vet == nTT.Train) {
                chkGapMisGenIfNec.Visible = optOnce.mbGapMisGenUse;
            }
            chkAltIfNec.Visible = showSettings.mbChkAltIfNecVis;
            lblCatMatch.Visible = showSettings.mbLblCatMatchVis;
            lstCatMatch.Visible = showSettings.mbLstCatMatchVis;
            // "No options" is shown when the content page has nothing visible. The tab control
            // itself is hidden only when none of the five pages has anything to show.
            bool vbContentVis = vbContVis || vbDirecVis || vbLearnModeVis || vbHapiVis || showPuzzle.AnyPnlVis();
            lblNoOptions.Visible = !vbContentVis;
            tabUnit.Visible = vbContentVis || showView.mbTpgViewVis || showSys.mbTpgSysVis || 
            	showLimit.mbTpgLimitVis || showSettings.mbTpgSettingsVis;
            bool vbUseHapi = vbHapiVis && optEach.mbUseHapi;
            string sWarning = mU.SCWarning(vet, veCont, veContBlock, dataTypes, vbUseHapi, optOnce);
            bool vbWarning = gV.StrHasContent(sWarning);
            lblWarning.Text = sWarning;
            lblWarning.Visible = vbWarning;
            // The pages must stay in the order content, view, sys, limit, settings, but
            // TabPages.Add appends at the end. Once a missing page has been added, vbReorder makes
            // every later page be removed and added again if visible. Example: with content and
            // sys present, adding view gives content, sys, view; sys is then re-added after view.
            bool vbReorder = false;
            for (int i = 0; i <= 4; i++) {
                TabPage tpg = null;
                bool vbVis = false;
                switch (i) {
                    case 0:
                        tpg = tpgContent;
                        vbVis = vbContentVis;
                        break;
                    case 1:
                        tpg = tpgView;
                        vbVis = showView.mbTpgViewVis;
                        break;
                    case 2:
                        tpg = tpgSys;
                        vbVis = showSys.mbTpgSysVis;
                        break;
                    case 3:
                        tpg = tpgLimit;
                        vbVis = showLimit.mbTpgLimitVis;
                        break;
                    case 4:
                        tpg = tpgSettings;
                        vbVis = showSettings.mbTpgSettingsVis;
                        break;
                    default:
                        gM.UnexpectedCase("");
                        continue;
                }
                if (vbReorder) {
                    tabUnit.TabPages.Remove(tpg);
                    if (vbVis) { tabUnit.TabPages.Add(tpg); }
                } else if (tabUnit.TabPages.Contains(tpg)) {
                    if (!vbVis) { tabUnit.TabPages.Remove(tpg); }
                } else if (vbVis) {
                    tabUnit.TabPages.Add(tpg);
                    vbReorder = true;
                }
            }
            // Whether Hapi may be used and its init text are kept in fields for use outside this
            // layout pass.
            mbMayUseHapi = vbHapiVis;
            msHapiInitSum_HAPI = showHapi.msHapiInitSum_HAPI;
            // No choice is offered when only the content page remains, every visible combo has a
            // single entry, no learn mode, Hapi or puzzle panel is shown and there is no warning.
            bool vbAnyChoice = true;
            if (tabUnit.TabPages.Count == 1 && tabUnit.TabPages[0] == tpgContent &&
            		(!vbContVis || viContBlockCount == 1) &&
            		(!showDirec[0].mbDirecVis || showDirec[0].miNDirec == 1) &&
            		(!showDirec[1].mbDirecVis || showDirec[1].miNDirec == 1) &&
            		!(vbLearnModeVis || vbHapiVis) && !showPuzzle.AnyPnlVis() && !vbWarning) {
                vbAnyChoice = false;
            }
            // Layout resumes in the reverse order of the suspends, inner pages first, and
            // miChanging drops back afterwards.
            tpgSettings.ResumeLayout();
            tpgLimit.ResumeLayout();
            tpgSys.ResumeLayout();
            tpgView.ResumeLayout();
            tpgContent.ResumeLayout();
            tabUnit.ResumeLayout();
            ResumeLayout();
            miChanging = miChanging - 1;
            return vbAnyChoice;
        }

        /// <summary>
        /// Writes the stored options into the controls with miChanging raised, so change events
        /// fired by these writes do not read options back. With vbSetContAndBlockToo, the content
        /// is first set from the train type and a valid content block is selected. The learn mode
        /// is taken from the options only when gM.Skin.V4To6 holds. Any exception ends the writing
        /// early, but the counter is still lowered.
        /// </summary>
        private void OptionsSet(bool vbSetContAndBlockToo) {
            miChanging = miChanging + 1;
            try {
                if (vbSetContAndBlockToo) {
                    mU.SetContOfTrainType();
                }
                FromUnitOptOnce();
                cUnitOptEach opt = mU.CurUnitOptEach;
                if (gM.Skin.V4To6) {
                    mU.SetLearnMode(opt.meLearnMode);
                }
                if (vbSetContAndBlockToo) {
                    CurContBlock = mU.ValidContBlock(opt);
                }
                FromUnitOptEach(opt);
            } catch {
            }
            miChanging = miChanging - 1;
        }

        /// <summary>
        /// Copies the per-train-type options into the controls. Inactive options are reported and
        /// given their public preferences before use. Per-content arrays are indexed by the current
        /// content cast to int.
        /// </summary>
        private void FromUnitOptOnce() {
            cUnitOptOnce opt = mU.CurUnitOptOnce;
            nTT vet = mU.CurTrainType;
            int viCont = (int)mU.CurCont;
            if (!opt.IsActive) { gM.UnexpectedCase(""); opt.SetPrefsPublic(); }
			// The dialect combo is set to index 0 when mhUkus is zero and to index 1 for any other
			// value.
			gF.SetCbo(cboDialect, opt.mhUkus == 0 ? 0 : 1);
            chkMixAbfLearn.Checked = opt.mbMixAbfLearn;
            chkMixAbfExam.Checked = opt.mbMixAbfExam;
            switch (vet) {
                case nTT.Speak: break;
                case nTT.View:
                    nudViewPairs.Value = Convert.ToDecimal(opt.mhViewPairs);
                    break;
                case nTT.Super:
                    chkSuperKeepQu.Checked = opt.mbSuperKeepQu;
                    for (int i = 0; i < 6; i++) { 
                        // Super times are stored in hundredths; example: a stored 250 is shown as
                        // 2.5.
                        mTxtSuperTime[i].DblValue = opt.mhSuperTime[i] / 100d; }
                    break;
                case nTT.Train:
                    for (int i = 0; i < 3; i++) {
                        gF.SetHsc(hscGapPerc[i], opt.mhGapPerc[i]);
                    }
                    chkGapFixAltNumUse.Checked = opt.mbGapFixAltNumUse;
                    txtGapFixAltNum.Text = gV.CultStr(opt.mhGapFixAltNum);
                    chkGapAddWrongUse.Checked = opt.mbGapAddWrongUse;
                    txtGapAddWrong.Text = gV.CultStr(opt.mhGapAddWrong);
                    chkGapMisGenUse.Checked = opt.mbGapMisGenUse;
                    chkGapMisGenIfNec.Checked = opt.mbGapMisGenIfNec;
                    break;
                case nTT.Connect:
                    // When gV.Confirm(false) holds, a zero pair count for the current content is
                    // reported as unexpected; the value is still written to the spinner.
                    if (gV.Confirm(false) && (opt.mhConPairs[viCont] == 0)) {
                        gM.UnexpectedCase("");
                    }
                    nudConPairs.Value = Convert.ToDecimal(opt.mhConPairs[viCont]);
                    txtConWrongL.Text = gV.CultStr(opt.mhConWrongL[viCont]);
                    txtConWrongR.Text = gV.CultStr(opt.mhConWrongR[viCont]);
                    chkConOnlyOne.Checked = opt.mbConOnlyOne[viCont];
                    chkAltWrong.Checked = opt.mbConAltWrong;
                    optAltMisGen.Checked = opt.mbConAltMisGen;
                    optAltOtherEntries.Checked = opt.mbConAltOtherEntries;
                    chkAltIfNec.Checked = opt.mbConAltIfNec;
                    break;
                case nTT.MChoice:
                    txtMCnAlt.Text = gV.CultStr(opt.mhMCnAlt[viCont]);
                    chkAltWrong.Checked = opt.mbMcAltWrong;
                    optAltMisGen.Checked = opt.mbMcAltMisGen;
                    optAltOtherEntries.Checked = opt.mbMcAltOtherEntries;
                    chkAltIfNec.Checked = opt.mbMcAltIfNec;
                    // Each category item is checked when its string form is active in the category
                    // match of the options.
                    if (lstCatMatch.Items.Count > 0) {
                        for (int i = 0; i < lstCatMatch.Items.Count; i++) {
                            lstCatMatch.SetItemChecked(i,
                            	opt.IsCatActiveInCatMatch(
                            		gV.ObjStr(lstCatMatch.Items[i], "", "")));
                        }
                    }
                    break;
                case nTT.Search:
                case nTT.Cross:
                    // Search and Cross keep separate puzzle settings, selected through the index
                    // that PuzzleIndex gives for the train type.
                    int viPI = cUnitOptOnce.PuzzleIndex(vet);
                    // The field form maps to combo items in a fixed order: square is 0, hexagon
                    // is 1, octagon is 2.
                    switch (opt.mePuzzleFieldForm[viPI]) {
                        case cCrossField.nType.Square:
                            gF.SetCbo(cboPuzzleFieldForm, 0);
                            break;
                        case cCrossField.nType.Hexagon:
                            gF.SetCbo(cboPuzzleFieldForm, 1);
                            break;
                        case cCrossField.nType.Octagon:
                            gF.SetCbo(cboPuzzleFieldForm, 2);
                            break;
                        // An unknown field form is reported and leaves the combo selection
                        // unchanged.
                        default: gM.UnexpectedCase(""); break;
                    }
                    txtPuzzleFieldSizeX.Text = gV.CultStr(opt.miPuzzleFieldSizeX[viPI]);
                    txtPuzzleFieldSizeY.Text = gV.CultStr(opt.miPuzzleFieldSizeY[viPI]);
                    chkPuzzleUseAll.Checked = opt.mbPuzzleUseAll[viPI];
                    chkPuzzleCapitals.Checked = opt.mbPuzzleCapitals[viPI];
                    chkPuzzleReverse.Checked = opt.mbPuzzleReverse[viPI];
                    chkPuzzleStyleSens.Checked = opt.mbPuzzleStyleSens[viPI];
                    chkPuzzleAllowTwins.Checked = opt.mbPuzzleAllowTwins[viPI];
                    chkPuzzleCutComma.Checked = opt.mbPuzzleCutComma[viPI];
                    break;
            }
        }

        /// <summary>
        /// Reads the controls into vOpt for the current train type, content and data types by going
        /// through the same ToUnitOpt2 that ShowControls uses.
        /// </summary>
        private void ToUnitOptOnce(cUnitOptOnce vOpt) {
            ToUnitOpt2(vOpt, mU.CurTrainType, mU.CurCont, mU.DataTypes);
        }

        #endregion
    }
}
