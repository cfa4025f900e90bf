/*
 * Edits the training systems kept by uSys (mU) through a system list, name and info fields, a box
 * count, a drawing in picSysEdit where each box's right and wrong target boxes and delays are set,
 * and a preview graph in picBox. The form holds no system data; each event is passed to mU, and
 * ShowSys copies mU.CurSys back into the controls. Show runs mU.PrepareShow, refills the lists and
 * opens the form modally; OK, Cancel and a user close all end in mU calls and hide the form. The
 * flags mbInitializeDone and mbChanging let handlers tell user edits from changes made by code,
 * and mjLastIndex tracks the shown system's list entry for save prompts. Any edit shows
 * cmdTakeOver, and switching systems or pressing OK offers to save pending edits.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Training.Sys;
using Vok.Core.UI;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Training.Sys {
	class wSys : Form {
		
		/// <summary>
		/// Identifies this form to the shared helpers in cFormsWin, cUIWin and mSession.W, which
		/// handle title, colours, size scaling, showing and hiding.
		/// </summary>
		const cForms.nForm meForm = cForms.nForm.Sys;
		uSys mU;
		/// <summary>
		/// Starts from cMonoProblemWin.EarlyInitializeDone and becomes true at the end of the
		/// constructor. The Size and ClientSize setters pass it on, and most handlers do nothing
		/// while it is false.
		/// </summary>
		bool mbInitializeDone;
		cSessionWin mSession;
		cUI mUI;
		cControlsV7Win mControlsV7;
		cTxtNum mTxtBoxRight;
		cTxtNum mTxtBoxWrong;
		/// <summary>
		/// The Learn and Tut wrappers of a pair both wrap one TextBox. Handlers pick one by
		/// mU.IsSysTypeLearn, so only that one reads the value, takes keys and validates.
		/// </summary>
		cTxtNumWin mTxtDelayRightLearn;
		cTxtNumWin mTxtDelayRightTut;
		cTxtNumWin mTxtDelayWrongLearn;
		cTxtNumWin mTxtDelayWrongTut;
		cTxtNum mNudBoxCount;
		/// <summary>
		/// List index, not system index, of the system shown in the edit fields; -1 means none is
		/// shown. Separators make the two indexes differ.
		/// </summary>
		int mjLastIndex;
		/// <summary>
		/// Set around every change made by code. Handlers return early while it is set, and
		/// SetChanged ignores it, so filling the controls never counts as a user edit.
		/// </summary>
		bool mbChanging;
		/// <summary>
		/// Draws the box editor, hit-tests clicks and drags on it, and supplies the pixel positions
		/// used to place the delay fields.
		/// </summary>
		cSysEdit mSysEdit = new cSysEdit();
		
		// Init
		
		internal wSys(cSessionWin vSession) {
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uSys(mSession);
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			// The wrappers need the TextBoxes that InitializeComponent creates, so they are built
			// after it.
			mTxtBoxRight = new cTxtNumWin(txtBoxRight, true, false, false, -1, -1, 1, 1, -1, false, "", "");
			mTxtBoxWrong = new cTxtNumWin(txtBoxWrong, true, false, false, 1, -1, 1, 1, -1, false, "", "");
			// The right and wrong delay fields each get a Learn and a Tut wrapper with identical
			// settings apart from the control.
			mTxtDelayRightLearn = new cTxtNumWin(txtDelayRight, true, false, false, 3, 1000, 1, 10, 10, false,"","",false);
			mTxtDelayRightTut = new cTxtNumWin(txtDelayRight, true, false, false, 0.5, 1000, 0.1, 1, 3, 	false,"","",false);
			mTxtDelayWrongLearn = new cTxtNumWin(txtDelayWrong, true, false, false, 3, 1000, 1, 10, 10, 	false,"","",false);
			mTxtDelayWrongTut = new cTxtNumWin(txtDelayWrong, true, false, false, 0.5,1000, 0.1, 1, 3, 		false,"","",false);
			mNudBoxCount = new cTxtNumWin(nudBoxCount, true, true, true, 1, 16, 1, 2, 3, false, "", ""); 
			// Replaces the designer maximum of 20 so the control matches the 1 to 16 range of
			// mNudBoxCount.
			nudBoxCount.Maximum = 16;
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mControlsV7 = new cControlsV7Win(this, cmdOK);
			cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(3327, "Systeme bearbeiten"));
			mSession.W.ResolveColors(this, meForm);
			// The simulation button is hidden in the designer and only becomes visible when
			// gV.Confirm() returns true.
			if (gV.Confirm()) {
				cmdSimulation.Visible = true;
			}
			// Both graphs draw into picBox and go to mU.New2; picBox_Paint later passes the paint
			// Graphics to mU.PicBox_Paint.
			var vSysGraph = cSkinWin.CreateGraph(picBox, ToolTip1, mSession.mColors.Col(cColors.nType.TrainPicSys), cGraphWinBase.nContentAlignX.Center);
			var vBoxsGraph = cSkinWin.CreateGraph(picBox, ToolTip1, mSession.mColors.Col(cColors.nType.TrainPicSys), cGraphWinBase.nContentAlignX.Center);
			mU.New2(vSysGraph, vBoxsGraph);
			// Until this point, handlers that check mbInitializeDone ignore events raised while
			// the controls are set up.
			mbInitializeDone = true;
		}
		
		internal void Show(uSys.cShowArgs vArgs) {
			//	prepare
			mU.PrepareShow(vArgs);
			// RefreshForm fills the lists from mU, so it runs after mU.PrepareShow has taken
			// vArgs.
			RefreshForm();
			//	show form
			cFormsWin.SetFrmTitle(this, meForm, vArgs.Title(mUI));
			lblSysList.Text = vArgs.SysListTitle(mUI);
			lblInfo.Text = vArgs.Info(mUI);
			ToolTip1.SetToolTip(picBox, vArgs.BoxToolTip(mUI));
			// The learn-system picker and its label are only shown when vArgs describes a tutorial
			// system type.
			lblLearnSys.Visible = vArgs.IsSysTypeTut;
			cboLearnSys.Visible = vArgs.IsSysTypeTut;
			mSession.W.ShowModalForm(meForm, this);
		}

		/// <summary>
		/// Hides Form.Size so assignments through a wSys reference first go through cFormsWin with
		/// mbInitializeDone. Assignments through a plain Form reference skip this setter, as with
		/// any new member.
		/// </summary>
		public new Size Size {
			get {
				return base.Size;
			}
			set {
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
		}
		
		/// <summary>
		/// Same pattern as Size, for the client area.
		/// </summary>
		public new Size ClientSize {
			get {
				return base.ClientSize;
			}
			set {
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}
		
		// Sub-routines
		
		#region Win-Form Events
		
		void Form_Activated(object sender, EventArgs e) {
			cFormsWin.FormActivated(this, meForm);
		}
		
		void Form_Shown(object sender, EventArgs e) {
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			// The help topic follows the system type being edited.
			if (mU.IsSysTypeLearn) {
				mSession.SetHelpTopic(this, cHelp.nTopic.Systems_Training);
			} else {
				mSession.SetHelpTopic(this, cHelp.nTopic.Systems_Tutorial);
			}
			gF.SecureSetFocus(lstSys);
		}
		
		void Form_FormClosing(object sender, FormClosingEventArgs e) {
			// Only a close by the user is turned into Cancel. Cancelling the close keeps the form
			// alive, so Cancel only hides it.
			if (gF.UserIsClosing(e)) {
				Cancel();
				e.Cancel = true;
			}
		}
		
		void Form_HelpButtonClicked(object sender, CancelEventArgs e) {
			mSession.mHelp.ShowHint(this.mSession);
			// Cancelling stops the form from entering its own help mode after the hint is shown.
			e.Cancel = true;
		}
		
		#endregion
		
		/// <summary>
		/// Has no mbChanging check of its own; SetChanged returns under mbChanging.
		/// </summary>
		void cboLearnSys_TextChanged(object sender, EventArgs e) {
			if (mbInitializeDone)  SetChanged();
		}
		
		void cboLearnSys_SelectedIndexChanged(object sender, EventArgs e) {
			if (!mbInitializeDone | mbChanging)  return;
			int vi = cboLearnSys.SelectedIndex;
			// A separator in the learn-system list is skipped the same way, by selecting the entry
			// below it.
			if (cSysList.ListIndexIsSep(gM.nSysType.Learn, vi)) {
				gF.SetCbo(cboLearnSys, vi + 1);
			} else {
				// mU gets the learn system's index, converted from the combo position so
				// separators are not counted.
				mU.LearnSysChanged(CboLearnSysSelectedSysIndex);
				SetChanged();
			}
		}
		
		void cmdAdd_Click(object sender, EventArgs e) {
			// mU.CmdAdd gets the form's caption.
			var vsName = mU.CmdAdd(Text);
			// Empty means no system was added.
			if (gV.StrHasContent(vsName)) {
				var viIndex = lstSys.Items.Add(vsName);
				// Selecting the new last entry raises SelectedIndexChanged, which offers to save
				// the previous system and then shows the new one.
				gF.SetLst(lstSys, viIndex);
			}
		}
		
		void cmdCancel_Click(object sender, EventArgs e) {
			Cancel();
		}
		
		void cmdDelete_Click(object sender, EventArgs e) {
			// Read before the entry is removed, because the conversion uses the current selection.
			var viSys = LstSysSelectedSysIndex;
			if (!mU.ConfirmDelete(viSys, lstSys.Text))  return;
			// The removal runs with mbChanging set, so the SelectedIndexChanged it raises returns
			// early instead of running TestSaveChanges against the removed entry.
			mbChanging = true;
			lstSys.Items.RemoveAt(lstSys.SelectedIndex);
			mbChanging = false;
			mU.DeleteSys(viSys);
			// mjLastIndex is reset to -1 before reselecting, so the TestSaveChanges inside
			// SelectedSysChanged returns at once and never offers to save the system just deleted.
			var viIndex = mjLastIndex;
			mjLastIndex = -1;
			gF.SetLst(lstSys, viIndex);
			SelectedSysChanged();
		}
		
		void cmdOK_Click(object sender, EventArgs e) {
			// Pending edits to the shown system are offered for saving before mU.OK.
			TestSaveChanges();
			mU.OK();
			// Cleared under mbChanging, so emptying the list starts no selection handling.
			LstSysClear();
			HideForm();
		}
		
		void cmdPrefs_Click(object sender, EventArgs e) {
			// The list and picker are reloaded only when mU.CmdPrefs returns true.
			if (mU.CmdPrefs())  RefreshForm();
		}
		
		void cmdSimulation_Click(object sender, EventArgs e) {
			mU.CmdSimulation();
		}
		
		void cmdTakeOver_Click(object sender, EventArgs e) {
			// Writes the pending edits of the shown system without asking and hides cmdTakeOver
			// again.
			SaveChanges();
		}
		
		void lstSys_SelectedIndexChanged(object sender, EventArgs e) {
			SelectedSysChanged();
		}
		
		/// <summary>
		/// Runs from the list's selection event and directly from cmdDelete_Click.
		/// </summary>
		void SelectedSysChanged() {
			if (!mbInitializeDone | mbChanging)  return;
			int i = lstSys.SelectedIndex;
			// List entries can be separators. Selecting one moves on to the entry below it, which
			// raises this event again for a real system.
			if (cSysList.ListIndexIsSep(mU.CurSysType, i)) {
				gF.SetLst(lstSys, i + 1);
			} else {
				// This must run before mjLastIndex is overwritten, because TestSaveChanges and
				// SaveChanges use mjLastIndex to find the previously shown system's list entry.
				TestSaveChanges();
				cmdTakeOver.Visible = false;
				mjLastIndex = i;
				int viSys = LstSysSelectedSysIndex;
				mU.CurSysChanged(viSys);
				// Systems that mU reports as fixed cannot be deleted.
				cmdDelete.Enabled = !mU.IsSysFixed(viSys);
				ShowSys();
			}
		}
		
		void lstSys_KeyDown(object sender, KeyEventArgs e) {
			// PURPOSE: better keyboard handling
			switch (e.KeyCode) {
					case System.Windows.Forms.Keys.Up:
					int vi = LstSysSelectedSysIndex;
					// The arrows step by system index, not list index, so separators are skipped.
					// Systems run from 1 to mU.SysCount. Handled is set only on a move, so at
					// either end the ListBox keeps its own handling.
					if (vi > 1) {
						// Setting the property selects through gF.SetLst, so the selection event
						// shows the new system.
						LstSysSelectedSysIndex = vi - 1;
						e.Handled = true;
					}
					break;
				case System.Windows.Forms.Keys.Down:
					vi = LstSysSelectedSysIndex;
					if (vi < mU.SysCount) {
						LstSysSelectedSysIndex = vi + 1;
						e.Handled = true;
					}
					break;
			}
		}
		
		void txtBoxRight_TextChanged(object sender, EventArgs e) {
			if (!mbInitializeDone | mbChanging)  return;
			// mU returns true only when it takes the value. ShowSys(false) then redraws the graph
			// and editor but leaves the text fields alone, so the typed text is not replaced.
			if (mU.RBoxChanged((int)mTxtBoxRight.ShoValue)) {
				ShowSys(false);
				SetChanged();
			}
		}
		
		void txtBoxWrong_TextChanged(object sender, EventArgs e) {
			if (!mbInitializeDone | mbChanging)  return;
			if (mU.WBoxChanged((int)	mTxtBoxWrong.ShoValue)) {
				ShowSys(false);
				SetChanged();
			}
		}
		
		void txtBoxRight_KeyDown(object sender, KeyEventArgs e) {
			// mU decides what the key does and returns whether it used it.
			e.Handled = mU.TxtBoxRight_KeyDown(mTxtBoxRight, cTxtNumWin.GetKey(e));
		}
		
		void txtBoxWrong_KeyDown(object sender, KeyEventArgs e) {
			e.Handled = mU.TxtBoxWrong_KeyDown(mTxtBoxWrong, cTxtNumWin.GetKey(e));
		}
		
		void txtBoxRight_Validating(object sender, CancelEventArgs e) {
			mU.TxtBoxRight_Validating(mTxtBoxRight);
		}
		
		void txtBoxWrong_Validating(object sender, CancelEventArgs e) {
			mU.TxtBoxWrong_Validating(mTxtBoxWrong);
		}
		
		void txtDelayRight_TextChanged(object sender, EventArgs e) {
			if (!mbInitializeDone | mbChanging | txtDelayRight.ReadOnly) {
				return;
			}
			float vsngValue;
			// Each delay field has two number wrappers. Learn systems step by 1 from 3, tutorial
			// systems by 0.1 from 0.5; the current system type picks one.
			if (mU.IsSysTypeLearn) {
				// A default of 0 makes empty text read as a zero delay. A read-only field belongs
				// to a box without that delay and is ignored.
				mTxtDelayRightLearn.DefaultValue = 0d;
				vsngValue = mTxtDelayRightLearn.SngValue;
			} else {
				mTxtDelayRightTut.DefaultValue = 0d;
				vsngValue = mTxtDelayRightTut.SngValue;
			}
			mU.RDelayChanged(vsngValue);
			// Only the graph is refreshed. Rewriting the text would overwrite what the user is
			// typing.
			ShowSys(false, false);
			SetChanged();
		}
		
		void txtDelayWrong_TextChanged(object sender, EventArgs e) {
			// see txtDelayRight_TextChanged
			if (!mbInitializeDone | mbChanging | txtDelayWrong.ReadOnly) {
				return;
			}
			float vsngValue;
			if (mU.IsSysTypeLearn) {
				mTxtDelayWrongLearn.DefaultValue = 0d;
				vsngValue = mTxtDelayWrongLearn.SngValue;
			} else {
				mTxtDelayWrongTut.DefaultValue = 0d;
				vsngValue = mTxtDelayWrongTut.SngValue;
			}
			mU.WDelayChanged(vsngValue);
			ShowSys(false, false);
			SetChanged();
		}
		
		void txtDelayRight_KeyDown(object sender, KeyEventArgs e) {
			e.Handled = TxtDelayKeyDown(GetKey(e));
			// Ctrl+arrows go to TxtDelayKeyDown. Other keys, and Ctrl+arrows it did not use, go to
			// the wrapper for the current system type, but only while the field is editable.
			if (!e.Handled & !txtDelayRight.ReadOnly) {
				if (mU.IsSysTypeLearn) {
					mTxtDelayRightLearn.KeyDown(sender, e);
				} else {
					mTxtDelayRightTut.KeyDown(sender, e);
				}
			}
		}
		
		void txtDelayWrong_KeyDown(object sender, KeyEventArgs e) {
			e.Handled = TxtDelayKeyDown(GetKey(e));
			if (!e.Handled & !txtDelayWrong.ReadOnly) {
				if (mU.IsSysTypeLearn) {
					mTxtDelayWrongLearn.KeyDown(sender, e);
				} else {
					mTxtDelayWrongTut.KeyDown(sender, e);
				}
			}
		}
		
		/// <summary>
		/// Ctrl+Left and Ctrl+Right move to the neighbouring box. Ctrl+Up and Ctrl+Down switch
		/// between the right and wrong delay fields.
		/// </summary>
		bool TxtDelayKeyDown(uSys.nKeys veKeys) {
			// Returns true when the key was used. When mU cannot move to a neighbouring box, false
			// lets the key fall through to the wrapper.
			switch (veKeys) {
				case uSys.nKeys.None:
					return false;
				
				case uSys.nKeys.MoveToPreviousBox:
					if (mU.MoveDelayToPreviousBox()) {
						// A full ShowSys is needed here, because the fields now belong to another
						// box and must be refilled and moved.
						ShowSys();
						return true;
					}
					return false;
				case uSys.nKeys.MoveToNextBox:
					if (mU.MoveDelayToNextBox()) {
						ShowSys();
						return true;
					}
					return false;
				
				case uSys.nKeys.MoveToUpperControls:
					gF.SecureSetFocus(txtDelayRight);
					return true;
				case uSys.nKeys.MoveToLowerControls:
					gF.SecureSetFocus(txtDelayWrong);
					return true;
				
				default:
					gM.UnexpectedCase();
					return false;
			}
		}
		
		uSys.nKeys GetKey(KeyEventArgs e) {
			// Without Ctrl no key is claimed here, so plain arrows reach the number wrapper's own
			// KeyDown.
			if (!e.Control)  return uSys.nKeys.None;
			switch (e.KeyCode) {
				case Keys.Left:
					return uSys.nKeys.MoveToPreviousBox;
				case Keys.Right:
					return uSys.nKeys.MoveToNextBox;
				case Keys.Up:
					return uSys.nKeys.MoveToUpperControls;
				case Keys.Down:
					return uSys.nKeys.MoveToLowerControls;
				default:
					return uSys.nKeys.None;
			}
		}
		
		void txtDelayRight_Validating(object sender, CancelEventArgs e) {
			// The wrapper's Validating only runs when mU.TxtDelayRight_Validating returns true.
			// e.Cancel is never set, so focus always leaves the field.
			if (mU.TxtDelayRight_Validating()) {
				if (mU.IsSysTypeLearn) {
					mTxtDelayRightLearn.Validating();
				} else {
					mTxtDelayRightTut.Validating();
				}
			}
		}
		
		void txtDelayWrong_Validating(object sender, CancelEventArgs e) {
			if (mU.IsSysTypeLearn) {
				mTxtDelayWrongLearn.Validating();
			} else {
				mTxtDelayWrongTut.Validating();
			}
		}
		
		void txtInfo_TextChanged(object sender, EventArgs e) {
			// Only marks a change; the text reaches mU in txtInfo_Validating when the field loses
			// focus.
			if (mbInitializeDone)  SetChanged();
		}
		
		void txtInfo_Enter(object sender, EventArgs e) {
			gF.TxtEnter(sender, e);
		}
		
		void txtInfo_Validating(object sender, CancelEventArgs e) {
			mU.InfoChanged(txtInfo.Text);
		}
		
		void txtName_TextChanged(object sender, EventArgs e) {
			if (mbInitializeDone)  SetChanged();
		}
		
		void txtName_Enter(object sender, EventArgs e) {
			gF.TxtEnter(sender, e);
		}
		
		void txtName_Validating(object sender, CancelEventArgs e) {
			// The name reaches mU only here, when the field loses focus; TextChanged just shows
			// cmdTakeOver.
			mU.NameChanged(txtName.Text);
		}
		
		void picBox_Paint(object sender, PaintEventArgs e) {
			mU.PicBox_Paint(e.Graphics);
		}
		
		void nudBoxCount_ValueChanged(object sender, EventArgs e) {
			if (!mbInitializeDone | mbChanging)  return;
			// Refreshes everything, because the box count changes the drawing and the delay
			// fields' positions.
			if (mU.BoxCountChanged(mNudBoxCount.IntValue)) {
				ShowSys();
				SetChanged();
			}
		}
		
		void HideForm() {
			mSession.W.FormHide(this, meForm);
		}
		
		void SetChanged() {
			// cmdTakeOver only appears when a change comes from the user.
			if (mbChanging)  return;
			cmdTakeOver.Visible = true;
		}
		
		void LstSysClear() {
			// Clearing under mbChanging keeps the selection event from running SelectedSysChanged
			// on an empty list.
			mbChanging = true;
			lstSys.Items.Clear();
			mbChanging = false;
		}
		
		int LstSysSelectedSysIndex {
			get {
				// cSysList converts between list positions, which include separators, and system
				// numbers for the current type. The setter selects through gF.SetLst and so raises
				// the selection event.
				return cSysList.SysOfListIndex(mU.CurSysType, lstSys.SelectedIndex);
			}
			set {
				gF.SetLst(lstSys, cSysList.ListIndexOfSys(mU.CurSysType, value));
			}
		}
		
		int CboLearnSysSelectedSysIndex {
			get {
				return cSysList.SysOfListIndex(gM.nSysType.Learn, cboLearnSys.SelectedIndex);
			}
			set {
				// Set under mbChanging so that showing a tutorial box's learn system is not taken
				// as a user choice.
				mbChanging = true;
				gF.SetCbo(cboLearnSys, cSysList.ListIndexOfSys(gM.nSysType.Learn, value));
				mbChanging = false;
			}
		}
		
		void Cancel() {
			// Goes straight to mU.Cancel2 without TestSaveChanges, so pending edits are not
			// offered for saving.
			mU.Cancel2();
			LstSysClear();
			HideForm();
		}
		
		void TestSaveChanges() {
			// A negative mjLastIndex means no system is shown yet, so there is nothing to save.
			if (mjLastIndex < 0 | !mU.HasSysChanged()) {
				return;
			}
			// The prompt gets the name now typed in txtName, which mU may not have received yet.
			if (mU.ConfirmSaveChanges(txtName.Text))  SaveChanges();
		}
		
		void SaveChanges() {
			if (mjLastIndex < 0)  return;
			// mU returns the saved system's name, which then replaces the entry at mjLastIndex.
			var vsName = mU.SaveChanges2();
			mbChanging = true;
			// Replacing the item can raise selection events, so it runs under mbChanging.
			lstSys.Items[mjLastIndex] = vsName;
			mbChanging = false;
			// The list is redrawn so the renamed entry shows at once.
			lstSys.Refresh();
			cmdTakeOver.Visible = false;
		}
		
		void RefreshForm() {
			int viSys;
			// Index and system are read before Clear, which drops the selection. If nothing was
			// selected, Math.Max below selects the first entry.
			mjLastIndex = lstSys.SelectedIndex;
			viSys = LstSysSelectedSysIndex;
			// Clearing and refilling the lists would raise selection events; mbChanging keeps
			// those handlers from running until refill is complete.
			mbChanging = true;
			lstSys.Items.Clear();
			lstSys.Items.AddRange(mU.CurSysNames);
			if (mU.IsSysTypeTut) {
				cboLearnSys.Items.Clear();
				cboLearnSys.Items.AddRange(mU.LearnSysNames);
			}
			mbChanging = false;
			// mU gets the system number that was selected before the lists were reloaded.
			mU.RefreshForm2(viSys);
			// Restores the old list position; with no earlier selection mjLastIndex is -1 and
			// Math.Max gives 0.
			gF.SetLst(lstSys, Math.Max(mjLastIndex, 0));
		}
		
		/// <summary>
		/// The flags choose what to refresh. ShowSys() refreshes all; ShowSys(false, false) from a
		/// delay edit redraws only the preview graph and leaves the fields where they are.
		/// </summary>
		void ShowSys(bool vbRefreshText = true, bool vbRefreshSysEdit = true,
					  bool vbRefreshGraph = true) {
			if (vbRefreshText) {
				// mU refreshes its text data before CurSys and CurBox are read.
				mU.RefreshText();
				cSys vSys = mU.CurSys;
				int viBox = mU.CurBox;
				// The fields are written under mbChanging so their TextChanged and ValueChanged
				// handlers do not write these values back or show cmdTakeOver.
				mbChanging = true;
				txtName.Text = vSys.NameUntranslated;
				txtInfo.Text = vSys.InfoUntranslated;
				mNudBoxCount.IntValue = vSys.BoxCount;
				mTxtBoxRight.IntValue = vSys.RBox(viBox);
				mTxtBoxWrong.IntValue = vSys.WBox(viBox);
				// A box without a delay gets a read-only field, which the delay TextChanged and
				// KeyDown handlers then ignore.
				txtDelayRight.ReadOnly = !vSys.HasRDelay(viBox);
				txtDelayRight.Text = vSys.RDelayCaption(viBox);
				txtDelayWrong.ReadOnly = !vSys.HasWDelay(viBox);
				txtDelayWrong.Text = vSys.WDelayCaption(viBox);
				mbChanging = false;
				// The learn-system picker and its label only apply to tutorial systems. The label
				// text comes from gV.Tx, given the current box number as text from gV.CultStr.
				if (vSys.Type == gM.nSysType.Tut) {
					CboLearnSysSelectedSysIndex = vSys.LearnSys(viBox);
					lblLearnSys.Text = gV.Tx(mUI.Res(3347, "Fläche ~1: Lernsystem für die Tutoriumslektion:"), gV.CultStr(viBox));
				}
			}
			if (vbRefreshGraph)  mU.RefreshGraph();
			if (vbRefreshSysEdit) {
				mSysEdit.Refresh();
				picSysEdit.Invalidate();
			}
			if (vbRefreshText | vbRefreshSysEdit) {
				MoveTxtDelay();
			}
		}
		
		void picSysEdit_MouseDown(object sender, MouseEventArgs e) {
			// The result gives the newly selected box and whether a delay field should get focus.
			cSysEdit.cMouseDownResult vSysEditResult = 
				mSysEdit.MouseDown(this.mSession, e.X, e.Y);
			// Null means the click changed nothing.
			if (vSysEditResult == null) {
				return;
			}
			mU.CurBoxChanged(vSysEditResult.NewBox);
			// Only the current box changed, so the preview graph is not redrawn.
			ShowSys(true, true, false);
			if (vSysEditResult.FocusRDelay) {
				gF.SecureSetFocus(txtDelayRight);
			} else if (vSysEditResult.FocusWDelay) {
				gF.SecureSetFocus(txtDelayWrong);
			}
		}
		
		void picSysEdit_MouseMove(object sender, MouseEventArgs e) {
			// The editor is only redrawn when MouseMove reports a change; the flag tells it
			// whether the left button is down.
			if (mSysEdit.MouseMove(e.X, e.Y, e.Button == MouseButtons.Left)) {
				picSysEdit.Invalidate();
			}
		}
		
		void picSysEdit_MouseUp(object sender, MouseEventArgs e) {
			cSysEdit.cMouseUpResult vSysEditResult;
			// mU.CurBox is passed so the editor knows which box a drag started from.
			vSysEditResult = mSysEdit.MouseUp(this.mSession, e.X,
											   mU.CurBox);
			if (vSysEditResult != null) {
				// A single release changes at most one target, the right box first. Both count as
				// user edits.
				if (vSysEditResult.HasNewRBox) {
					mU.RBoxChanged(vSysEditResult.NewRBox);
					SetChanged();
				} else if (vSysEditResult.HasNewWBox) {
					mU.WBoxChanged(vSysEditResult.NewWBox);
					SetChanged();
				}
			}
			// Runs even when the release changed nothing, to clear any drag state drawn during
			// MouseMove.
			ShowSys(true, true, true);
		}
		
		void picSysEdit_Paint(object sender, PaintEventArgs e) {
			Font vFont;
			// Ten or more boxes use 8 point instead of 9, and the delay fields take the same font
			// as the drawing.
			var vFontSize = mU.CurSys.BoxCount < 10 ?  9 : 8;
			// A new font is built on every paint from the right delay field's font, with only the
			// size changed.
			vFont = gV.NewSecureFont(txtDelayRight.Font.Name, vFontSize, txtDelayRight.Font.Style, GraphicsUnit.Point, txtDelayRight.Font.GdiCharSet);
			txtDelayRight.Font = vFont;
			txtDelayWrong.Font = vFont;
			// The editor is drawn at the picture box's current client size, so the positions that
			// MoveTxtDelay reads come from the latest paint.
			mSysEdit.Paint(mSession, e.Graphics, picSysEdit.ClientRectangle.Width, picSysEdit.ClientRectangle.Height, mU.CurSys, mU.CurBox, vFont);
			
			// The fields are repositioned after every paint so they follow the drawn layout.
			MoveTxtDelay();
		}
				
		void MoveTxtDelay() {
			// The field is centred on the box's column. For example, Left 320, column 100 and
			// width 32 give 320 + 100 - 16 = 404. The right field's bottom and the wrong field's
			// top are aligned to edges given by mSysEdit.
			int viLeft = picSysEdit.Left + mSysEdit.TxtDelayLeft_px(mU.CurBox) - gV.HalfFloor(txtDelayRight.Width);
			// Both fields use the same left edge; only their vertical positions differ.
			gF.SetBoundsLocation(txtDelayRight, viLeft, picSysEdit.Top + mSysEdit.TxtRDelayBotton_px - txtDelayRight.Height);
			// BringToFront keeps the fields drawn above picSysEdit, which they overlap.
			txtDelayRight.BringToFront();
			
			gF.SetBoundsLocation(txtDelayWrong, viLeft, picSysEdit.Top + mSysEdit.TxtWDelayTop_px);
			txtDelayWrong.BringToFront();
		}
		
		#region  Windows Form Designer generated code 
		
		[DebuggerNonUserCode()]protected override void Dispose(bool disposing) {
			// components holds ToolTip1, so disposing it also releases the tooltip.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.ToolTip ToolTip1;
		internal System.Windows.Forms.TextBox txtInfo;
		internal System.Windows.Forms.TextBox txtDelayWrong;
		internal System.Windows.Forms.TextBox txtDelayRight;
		internal System.Windows.Forms.Button cmdPrefs;
		internal System.Windows.Forms.Button cmdDelete;
		internal System.Windows.Forms.Button cmdAdd;
		internal System.Windows.Forms.Button cmdSimulation;
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.TextBox txtBoxWrong;
		internal System.Windows.Forms.TextBox txtBoxRight;
		internal System.Windows.Forms.Button cmdTakeOver;
		internal System.Windows.Forms.PictureBox picBox;
		internal System.Windows.Forms.ComboBox cboLearnSys;
		internal System.Windows.Forms.TextBox txtName;
		internal System.Windows.Forms.ListBox lstSys;
		internal System.Windows.Forms.PictureBox picSysEdit;
		internal System.Windows.Forms.PictureBox picHint;
		internal System.Windows.Forms.Label lblInfo;
		internal System.Windows.Forms.Label lblInfoCapt;
		internal System.Windows.Forms.Label lblLearnSys;
		internal System.Windows.Forms.Label lblSysList;
		internal System.Windows.Forms.Label lblCurBox;
		internal System.Windows.Forms.Label lblName;
		internal System.Windows.Forms.NumericUpDown nudBoxCount;
		//Required by the Windows Form Designer
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(components);
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.txtDelayWrong = new System.Windows.Forms.TextBox();
			this.txtDelayRight = new System.Windows.Forms.TextBox();
			this.cmdPrefs = new System.Windows.Forms.Button();
			this.cmdDelete = new System.Windows.Forms.Button();
			this.cmdAdd = new System.Windows.Forms.Button();
			this.cmdSimulation = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.txtBoxWrong = new System.Windows.Forms.TextBox();
			this.txtBoxRight = new System.Windows.Forms.TextBox();
			this.cmdTakeOver = new System.Windows.Forms.Button();
			this.picBox = new System.Windows.Forms.PictureBox();
			this.cboLearnSys = new System.Windows.Forms.ComboBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lstSys = new System.Windows.Forms.ListBox();
			this.picSysEdit = new System.Windows.Forms.PictureBox();
			this.picHint = new System.Windows.Forms.PictureBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblInfoCapt = new System.Windows.Forms.Label();
			this.lblLearnSys = new System.Windows.Forms.Label();
			this.lblSysList = new System.Windows.Forms.Label();
			this.lblCurBox = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.nudBoxCount = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picSysEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picHint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBoxCount)).BeginInit();
			this.SuspendLayout();
			this.txtInfo.AcceptsReturn = true;
			this.txtInfo.BackColor = System.Drawing.SystemColors.Window;
			this.txtInfo.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.txtInfo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtInfo.Location = new System.Drawing.Point(72, 248);
			this.txtInfo.MaxLength = 0;
			this.txtInfo.Multiline = true;
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInfo.Size = new System.Drawing.Size(225, 37);
			this.txtInfo.TabIndex = 8;
			this.ToolTip1.SetToolTip(this.txtInfo, "In diesem Feld können Sie eine genauere Beschreibung zu dem System eingeben§03315§");
			this.txtInfo.TextChanged += txtInfo_TextChanged;
			this.txtInfo.Enter += txtInfo_Enter;
			this.txtInfo.Validating += txtInfo_Validating;
			this.txtDelayWrong.AcceptsReturn = true;
			this.txtDelayWrong.BackColor = System.Drawing.SystemColors.Window;
			this.txtDelayWrong.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDelayWrong.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDelayWrong.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.txtDelayWrong.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDelayWrong.Location = new System.Drawing.Point(320, 368);
			this.txtDelayWrong.MaxLength = 0;
			this.txtDelayWrong.Name = "txtDelayWrong";
			this.txtDelayWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDelayWrong.Size = new System.Drawing.Size(32, 14);
			this.txtDelayWrong.TabIndex = 14;
			this.txtDelayWrong.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDelayWrong.TextChanged += txtDelayWrong_TextChanged;
			this.txtDelayWrong.KeyDown += txtDelayWrong_KeyDown;
			this.txtDelayWrong.Validating += txtDelayWrong_Validating;
			this.txtDelayRight.AcceptsReturn = true;
			this.txtDelayRight.BackColor = System.Drawing.SystemColors.Window;
			this.txtDelayRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDelayRight.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDelayRight.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.txtDelayRight.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDelayRight.Location = new System.Drawing.Point(320, 312);
			this.txtDelayRight.MaxLength = 0;
			this.txtDelayRight.Name = "txtDelayRight";
			this.txtDelayRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDelayRight.Size = new System.Drawing.Size(32, 14);
			this.txtDelayRight.TabIndex = 13;
			this.txtDelayRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDelayRight.TextChanged += txtDelayRight_TextChanged;
			this.txtDelayRight.KeyDown += txtDelayRight_KeyDown;
			this.txtDelayRight.Validating += txtDelayRight_Validating;
			this.cmdPrefs.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdPrefs.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdPrefs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.cmdPrefs.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdPrefs.Location = new System.Drawing.Point(200, 176);
			this.cmdPrefs.Name = "cmdPrefs";
			this.cmdPrefs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdPrefs.Size = new System.Drawing.Size(97, 25);
			this.cmdPrefs.TabIndex = 4;
			this.cmdPrefs.Text = "&Zurücksetzen§03316§";
			this.cmdPrefs.UseVisualStyleBackColor = false;
			this.cmdPrefs.Click += cmdPrefs_Click;
			this.cmdDelete.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdDelete.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdDelete.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.cmdDelete.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdDelete.Location = new System.Drawing.Point(112, 176);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdDelete.Size = new System.Drawing.Size(89, 25);
			this.cmdDelete.TabIndex = 3;
			this.cmdDelete.Text = "&Löschen§03317§";
			this.cmdDelete.UseVisualStyleBackColor = false;
			this.cmdDelete.Click += cmdDelete_Click;
			this.cmdAdd.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdAdd.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdAdd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.cmdAdd.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdAdd.Location = new System.Drawing.Point(16, 176);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAdd.Size = new System.Drawing.Size(97, 25);
			this.cmdAdd.TabIndex = 2;
			this.cmdAdd.Text = "&Hinzufügen§03318§";
			this.cmdAdd.UseVisualStyleBackColor = false;
			this.cmdAdd.Click += cmdAdd_Click;
			this.cmdSimulation.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSimulation.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSimulation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.cmdSimulation.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSimulation.Location = new System.Drawing.Point(512, 504);
			this.cmdSimulation.Name = "cmdSimulation";
			this.cmdSimulation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSimulation.Size = new System.Drawing.Size(57, 25);
			this.cmdSimulation.TabIndex = 18;
			this.cmdSimulation.Text = "Sim!§§§§";
			this.cmdSimulation.UseVisualStyleBackColor = false;
			this.cmdSimulation.Visible = false;
			this.cmdSimulation.Click += cmdSimulation_Click;
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(576, 504);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(97, 25);
			this.cmdCancel.TabIndex = 19;
			this.cmdCancel.Text = "&Abbrechen§03319§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += cmdCancel_Click;
			this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdOK.Location = new System.Drawing.Point(680, 504);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(97, 25);
			this.cmdOK.TabIndex = 20;
			this.cmdOK.Text = "&OK§03320§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += cmdOK_Click;
			this.txtBoxWrong.AcceptsReturn = true;
			this.txtBoxWrong.BackColor = System.Drawing.SystemColors.Window;
			this.txtBoxWrong.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtBoxWrong.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.txtBoxWrong.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBoxWrong.Location = new System.Drawing.Point(352, 528);
			this.txtBoxWrong.MaxLength = 0;
			this.txtBoxWrong.Name = "txtBoxWrong";
			this.txtBoxWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtBoxWrong.Size = new System.Drawing.Size(33, 20);
			this.txtBoxWrong.TabIndex = 24;
			this.txtBoxWrong.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBoxWrong.Visible = false;
			this.txtBoxWrong.TextChanged += txtBoxWrong_TextChanged;
			this.txtBoxWrong.KeyDown += txtBoxWrong_KeyDown;
			this.txtBoxWrong.Validating += txtBoxWrong_Validating;
			this.txtBoxRight.AcceptsReturn = true;
			this.txtBoxRight.BackColor = System.Drawing.SystemColors.Window;
			this.txtBoxRight.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtBoxRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.txtBoxRight.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBoxRight.Location = new System.Drawing.Point(320, 528);
			this.txtBoxRight.MaxLength = 0;
			this.txtBoxRight.Name = "txtBoxRight";
			this.txtBoxRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtBoxRight.Size = new System.Drawing.Size(33, 20);
			this.txtBoxRight.TabIndex = 23;
			this.txtBoxRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBoxRight.Visible = false;
			this.txtBoxRight.TextChanged += txtBoxRight_TextChanged;
			this.txtBoxRight.KeyDown += txtBoxRight_KeyDown;
			this.txtBoxRight.Validating += txtBoxRight_Validating;
			this.cmdTakeOver.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdTakeOver.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdTakeOver.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.cmdTakeOver.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdTakeOver.Location = new System.Drawing.Point(320, 504);
			this.cmdTakeOver.Name = "cmdTakeOver";
			this.cmdTakeOver.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdTakeOver.Size = new System.Drawing.Size(185, 25);
			this.cmdTakeOver.TabIndex = 17;
			this.cmdTakeOver.Text = "&Änderungen übernehmen§03321§";
			this.cmdTakeOver.UseVisualStyleBackColor = false;
			this.cmdTakeOver.Visible = false;
			this.cmdTakeOver.Click += cmdTakeOver_Click;
			this.picBox.BackColor = System.Drawing.SystemColors.Highlight;
			this.picBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.picBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.picBox.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.picBox.Location = new System.Drawing.Point(320, 8);
			this.picBox.Name = "picBox";
			this.picBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picBox.Size = new System.Drawing.Size(455, 193);
			this.picBox.TabIndex = 17;
			this.picBox.TabStop = false;
			this.picBox.Paint += picBox_Paint;
			this.cboLearnSys.BackColor = System.Drawing.SystemColors.Window;
			this.cboLearnSys.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboLearnSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLearnSys.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.cboLearnSys.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboLearnSys.Location = new System.Drawing.Point(16, 504);
			this.cboLearnSys.Name = "cboLearnSys";
			this.cboLearnSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboLearnSys.Size = new System.Drawing.Size(281, 22);
			this.cboLearnSys.TabIndex = 16;
			this.cboLearnSys.Visible = false;
			this.cboLearnSys.SelectedIndexChanged += cboLearnSys_SelectedIndexChanged;
			this.cboLearnSys.TextChanged += cboLearnSys_TextChanged;
			this.txtName.AcceptsReturn = true;
			this.txtName.BackColor = System.Drawing.SystemColors.Window;
			this.txtName.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.txtName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtName.Location = new System.Drawing.Point(72, 224);
			this.txtName.MaxLength = 0;
			this.txtName.Name = "txtName";
			this.txtName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtName.Size = new System.Drawing.Size(225, 20);
			this.txtName.TabIndex = 6;
			this.txtName.TextChanged += txtName_TextChanged;
			this.txtName.Enter += txtName_Enter;
			this.txtName.Validating += txtName_Validating;
			this.lstSys.BackColor = System.Drawing.SystemColors.Window;
			this.lstSys.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstSys.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lstSys.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstSys.IntegralHeight = false;
			this.lstSys.ItemHeight = 14;
			this.lstSys.Location = new System.Drawing.Point(16, 32);
			this.lstSys.Name = "lstSys";
			this.lstSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstSys.Size = new System.Drawing.Size(281, 138);
			this.lstSys.TabIndex = 1;
			this.lstSys.SelectedIndexChanged += lstSys_SelectedIndexChanged;
			this.lstSys.KeyDown += lstSys_KeyDown;
			this.picSysEdit.BackColor = System.Drawing.SystemColors.Highlight;
			this.picSysEdit.Cursor = System.Windows.Forms.Cursors.Default;
			this.picSysEdit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.picSysEdit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.picSysEdit.Location = new System.Drawing.Point(320, 208);
			this.picSysEdit.Name = "picSysEdit";
			this.picSysEdit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picSysEdit.Size = new System.Drawing.Size(455, 297);
			this.picSysEdit.TabIndex = 18;
			this.picSysEdit.TabStop = false;
			this.picSysEdit.Paint += picSysEdit_Paint;
			this.picSysEdit.MouseDown += picSysEdit_MouseDown;
			this.picSysEdit.MouseMove += picSysEdit_MouseMove;
			this.picSysEdit.MouseUp += picSysEdit_MouseUp;
			this.picHint.Cursor = System.Windows.Forms.Cursors.Default;
			this.picHint.Location = new System.Drawing.Point(776, 0);
			this.picHint.Name = "picHint";
			this.picHint.Size = new System.Drawing.Size(16, 16);
			this.picHint.TabIndex = 25;
			this.picHint.TabStop = false;
			this.lblInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblInfo.Location = new System.Drawing.Point(16, 328);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfo.Size = new System.Drawing.Size(281, 145);
			this.lblInfo.TabIndex = 11;
			this.lblInfo.Text = "#";
			this.lblInfoCapt.AutoSize = true;
			this.lblInfoCapt.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblInfoCapt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfoCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblInfoCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblInfoCapt.Location = new System.Drawing.Point(12, 251);
			this.lblInfoCapt.Name = "lblInfoCapt";
			this.lblInfoCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfoCapt.Size = new System.Drawing.Size(73, 14);
			this.lblInfoCapt.TabIndex = 7;
			this.lblInfoCapt.Text = "&Info:§03322§";
			this.lblLearnSys.AutoSize = true;
			this.lblLearnSys.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLearnSys.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLearnSys.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblLearnSys.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLearnSys.Location = new System.Drawing.Point(16, 484);
			this.lblLearnSys.Name = "lblLearnSys";
			this.lblLearnSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLearnSys.Size = new System.Drawing.Size(270, 14);
			this.lblLearnSys.TabIndex = 15;
			this.lblLearnSys.Text = "Fläche 1: Lernsystem für die Tutoriumslektion:§03323§";
			this.lblSysList.AutoSize = true;
			this.lblSysList.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSysList.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSysList.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblSysList.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSysList.Location = new System.Drawing.Point(12, 8);
			this.lblSysList.Name = "lblSysList";
			this.lblSysList.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSysList.Size = new System.Drawing.Size(189, 16);
			this.lblSysList.TabIndex = 0;
			this.lblSysList.Text = "Verfügbare Systeme:§03324§";
			this.lblCurBox.AutoSize = true;
			this.lblCurBox.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblCurBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCurBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblCurBox.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblCurBox.Location = new System.Drawing.Point(16, 297);
			this.lblCurBox.Name = "lblCurBox";
			this.lblCurBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCurBox.Size = new System.Drawing.Size(204, 14);
			this.lblCurBox.TabIndex = 9;
			this.lblCurBox.Text = "Anzahl der Abfrage-&Flächen:§03325§";
			this.lblName.AutoSize = true;
			this.lblName.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblName.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblName.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblName.Location = new System.Drawing.Point(13, 227);
			this.lblName.Name = "lblName";
			this.lblName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblName.Size = new System.Drawing.Size(83, 14);
			this.lblName.TabIndex = 5;
			this.lblName.Text = "&Name:§03326§";
			this.nudBoxCount.Font = new System.Drawing.Font("Arial", 8.25F);
			this.nudBoxCount.InterceptArrowKeys = false;
			this.nudBoxCount.Location = new System.Drawing.Point(224, 296);
			this.nudBoxCount.Maximum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.nudBoxCount.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudBoxCount.Name = "nudBoxCount";
			this.nudBoxCount.Size = new System.Drawing.Size(40, 20);
			this.nudBoxCount.TabIndex = 10;
			this.nudBoxCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudBoxCount.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudBoxCount.ValueChanged += nudBoxCount_ValueChanged;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(794, 540);
			this.Controls.Add(this.nudBoxCount);
			this.Controls.Add(this.txtDelayWrong);
			this.Controls.Add(this.txtDelayRight);
			this.Controls.Add(this.txtBoxWrong);
			this.Controls.Add(this.txtBoxRight);
			this.Controls.Add(this.txtInfo);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.cmdPrefs);
			this.Controls.Add(this.cmdDelete);
			this.Controls.Add(this.cmdAdd);
			this.Controls.Add(this.cmdSimulation);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdTakeOver);
			this.Controls.Add(this.picBox);
			this.Controls.Add(this.cboLearnSys);
			this.Controls.Add(this.lstSys);
			this.Controls.Add(this.picSysEdit);
			this.Controls.Add(this.picHint);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblInfoCapt);
			this.Controls.Add(this.lblLearnSys);
			this.Controls.Add(this.lblSysList);
			this.Controls.Add(this.lblCurBox);
			this.Controls.Add(this.lblName);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(-1, 25);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wSys";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += Form_HelpButtonClicked;
			this.Activated += Form_Activated;
			this.FormClosing += Form_FormClosing;
			this.Shown += Form_Shown;
			((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSysEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picHint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBoxCount)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
	}
}
