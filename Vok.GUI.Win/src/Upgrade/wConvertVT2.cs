/*
 * The dialog keeps an old-installation folder and a file folder, sends each to mU for a scan, and
 * rebuilds its account list, file list and tab pages from the results. The constructor builds the
 * folder, status and layout helpers and sets a default folder. Show then gives mU its arguments,
 * restores the remembered choices and shows the form modally. Each start button copies the current
 * choices into a new options object and passes them to mU. Close, Escape and a user close all end
 * in Cancel, which stores the choices in the session options and hides the form. The flag
 * mbChangingTab is shared by both folder handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Core = Vok.Core;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.Upgrade;


namespace Vok.GUI.Win.Upgrade
{
	
	/// <summary>
	/// Dialog that transfers data from an older installation into the current format. The data tab
	/// works per account and category, the file tab per single file. The choices are written to the
	/// session options when the dialog is closed.
	/// </summary>
	internal class wConvertVT2 : Form
	{
		/// <summary>
		/// Identifies this dialog to the shared helpers for resources, colours, auto-scaling,
		/// activation, showing and hiding.
		/// </summary>
		private const cForms.nForm meForm = cForms.nForm.ConvertVT2;
		/// <summary>
		/// Holds the logic behind the form: every folder scan, transfer and cancel request goes
		/// through it.
		/// </summary>
		private uConvertVT2 mU;
		private bool InstanceFieldsInitialized;
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		/// <summary>
		/// The old version whose version string and folder names fill the labels set in the
		/// constructor.
		/// </summary>
		private const gM.nVersion meVSource = gM.nVersion.V5;
		/// <summary>
		/// Reading Diry gives the folder that txtMainDiry_TextChanged passes to mU for scanning.
		/// </summary>
		private cFileListBoxUI mFilMain;
		private cFileListBoxUI mFilVoc;
		/// <summary>
		/// Drives lblStatus and picProgress, and is handed to each transfer so it can report
		/// progress.
		/// </summary>
		private cConvertStatusWin mStatus;
		/// <summary>
		/// Set only in txtMainDiry_TextChanged while it picks a tab page; both folder handlers
		/// return at once while it is true.
		/// </summary>
		private bool mbChangingTab;

		private IContainer components;
		private ToolTip ToolTip1;
		private Label lblVoc;
		private Button cmdConvertVoc;
		private RadioButton optPublicVF;
		private RadioButton optPrivateVF;
		private Label lblPrivateVFInfo;
		private Label lblPublicVFInfo;
		private Panel pnlOptions;
		private Button cmdCancelConvertVoc;
		private Label lblPublic;
		private CheckBox chkPublicVF;
		private CheckBox chkPublicData;
		private CheckBox chkPrivateTraining;
		private CheckBox chkPublicMedia;
		private CheckBox chkPrivateText;
		private Button cmdConvertData;
		private Button cmdCancelConvertData;
		private CheckBox chkPrivateVF;
		private TabControl tabConvert;
		private Label lblEnterDiry;
		private TabPage tpgVF;
		private TabPage tpgData;
		private ComboBox cboPublicMediaAction;
		private Label lblPrivate;
		private CheckBox chkPrivateData;
		private CheckBox chkPrivateMedia;
		private ComboBox cboPrivateMediaAction;
		private CheckedListBox lstAccounts;
		private Label lblAccountInfo;
		private Label lblInfoData;
		private CheckedListBox lstVoc;
		private Button cmdAllAccounts;
		private Button cmdNoAccounts;
		private Button cmdNoVFs;
		private Button cmdAllVFs;
		private Label lblConvertDataInfo;
		private Label lblConvertVocInfo;
		private Button cmdCancel;
		private CheckBox chkRemoveOldAudPhoData;
		private CheckBox chkRemoveOldAudPhoVF;
		private PictureBox picProgress;
		private Label lblStatus;
		private Button cmdMainDiry;
		private TextBox txtMainDiry;
		private Button cmdVocDiry;
		private TextBox txtVocDiry;
		
		internal wConvertVT2(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			if (!InstanceFieldsInitialized) {
				mU = new uConvertVT2(mSession);
				InstanceFieldsInitialized = true;
			}
			if (gV.Confirm(false)) {
				gM.UnexpectedCase();
			}
			InitializeComponent();
			// InitializeComponent runs before mbInitializeDone is first assigned, so the
			// ClientSize of 794 by 540 set there reaches the auto-scale helper with false.
			cMonoProblemWin.InitializeComponent2(this);
			// While this is false, size changes count as part of initialization. It is set true at
			// the end of the constructor.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mFilMain = new cFileListBoxWin(txtMainDiry, cmdMainDiry, null, "", false);
			mFilVoc = new cFileListBoxWin(txtVocDiry, cmdVocDiry, null, "", true);
			mStatus = new cConvertStatusWin(lblStatus, picProgress, ToolTip1, mSession.mColors);
			mControlsV7 = new cControlsV7Win(this, null, new Button[0]);
			cUIWin.Res(mSession, this, ToolTip1, meForm, 
				gV.Tx(mUI.Res(6987, "Datenimport aus Version ~1"), new string[] { cInstallInfo.MainVersionString(meVSource) }));
			lblEnterDiry.Text = gV.Tx(mUI.Res(6988, "Bitte stellen Sie den Ordner ein, in dem sich die alte Version des+V+trainers (Version ~1) befindet:"), 
				new string[] { cInstallInfo.MainVersionString(meVSource) });
			// The text holds the placeholders ~1 and ~2, and the array supplies them in that
			// order: the old version string, then the V6 string.
			lblInfoData.Text = gV.Tx(mUI.Res(6989, "Bitte wählen Sie aus, welche Daten aus Version ~1 kopiert und ins Datenformat von Version ~2 umgewandelt werden sollen. Beim ersten Start von Version ~2 sollten Sie alle Daten übertragen. Version ~1 kann anschließend deinstalliert werden."), 
				new string[] { cInstallInfo.MainVersionString(meVSource), cInstallInfo.MainVersionString(gM.nVersion.V6) });
			lblAccountInfo.Text = gV.Tx(mUI.Res(6990, "Bitte markieren Sie unten, welche Anwenderkonten übertragen werden sollen, um unter dem aktuellen Windows-Benutzerkonto '~1' zur Verfügung zu stehen. Für die markierten Anwender werden übertragen:"), 
				new string[] { Environment.UserName });
			chkPrivateMedia.Text = gV.Tx(mUI.Res(8212, "Media-Dateien (Unterordner '~1')"), 
				new string[] { cInstallInfo.FolderNameMedia(meVSource) });
			chkPublicMedia.Text = gV.Tx(mUI.Res(8213, "Media-Dateien (Unterordner '~1')"), 
				new string[] { cInstallInfo.FolderNameMedia(meVSource) });
			chkPrivateText.Text = gV.Tx(mUI.Res(8214, "Textdateien (Unterordner '~1')"), 
				new string[] { cInstallInfo.FolderNameText_OLD(meVSource) });
			gF.CboFill(cboPublicMediaAction, mUI.Res(372, "Kopieren#Verschieben#"), 1);
			gF.CboFill(cboPrivateMediaAction, mUI.Res(373, "Kopieren#Verschieben#"), 1);
			// With the V7 skin the public data box gets a shorter label than the one set in the
			// designer.
			if (gM.Skin.V7) {
				chkPublicData.Text = mUI.Res(10401, "Wörterbücher");
			}
			// Colours are resolved after all texts and list entries are set.
			mSession.W.ResolveColors(this, meForm);

			// A default old folder is set before New2. FromWinOpt later replaces it with the
			// remembered folder.
			mFilMain.Diry = uConvertVT2.ExpectedDiry();
			mU.New2();
			mbInitializeDone = true;
		}
		
		//Entwurfshinweis: Vorbelegung der Controls und anschließendes Show
		internal void Show(uConvertVT2.cShowArgs vArgs)
		{
			// The remembered choices are applied on every Show, after mU has its arguments and
			// before the form appears.
			mU.PrepareShow(vArgs);
			FromWinOpt(mSession.mWinOpt.mConvertVT2);
			mSession.W.ShowModalForm(meForm, this);
		}

		/// <summary>
		/// This hides the base property rather than overriding it. Only calls through this type,
		/// such as the ClientSize set in InitializeComponent, adjust the auto-scale mode.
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
		/// Hides the base property in the same way as Size, so only calls through this type reach
		/// the auto-scale helper.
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
		
		private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// A user close is turned into Cancel while Close is enabled, which stores the current
			// choices before hiding.
			// The close itself is cancelled so that hiding goes only through HideForm.
			if (gF.UserIsClosing(e)) {
				if (cmdCancel.Enabled) {
					Cancel();
				}
				// The close is cancelled even while Close is disabled, so the window cannot be
				// closed by the user during a transfer.
				e.Cancel = true;
			}
		}
		
		private void Form_Activated(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}
		
		private void Form_Shown(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			// The cursor is reset to the default once the form is on screen.
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.ConvertVT2);
		}
		
		private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Escape works only while Close is enabled, so it is ignored during a transfer.
			// KeyPreview lets the form see the key before the focused control.
			if (e.KeyChar == (char)Keys.Escape && cmdCancel.Enabled) {
				Cancel();
				e.Handled = true;
			}
		}
		
		private void HideForm(bool vbClose)
		{
			// Every caller in this class passes true.
			mSession.W.FormHide(this, meForm, vbClose);
		}
		
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			Cancel();
		}
		
		private void cmdCancelConvertVoc_Click(System.Object sender, System.EventArgs e)
		{
			// The label shows that cancelling is pending. It is reset to its normal text when the
			// next transfer starts.
			mU.CancelConvertVoc2();
			cmdCancelConvertVoc.Text = mUI.Res(374, "wird abgebrochen...");
		}
		
		private void cmdCancelConvertData_Click(System.Object sender, System.EventArgs e)
		{
			// Mirrors the file-tab cancel button, with its own resource text.
			mU.CancelConvertData2();
			cmdCancelConvertData.Text = mUI.Res(375, "wird abgebrochen...");
		}
		
		private void cmdAllVFs_Click(System.Object sender, System.EventArgs e)
		{
			gF.LstCheck(lstVoc, true);
		}
		
		private void cmdNoVFs_Click(System.Object sender, System.EventArgs e)
		{
			gF.LstCheck(lstVoc, false);
		}
		
		private void cmdAllAccounts_Click(System.Object sender, System.EventArgs e)
		{
			gF.LstCheck(lstAccounts, true);
		}
		
		private void cmdNoAccounts_Click(System.Object sender, System.EventArgs e)
		{
			gF.LstCheck(lstAccounts, false);
		}
		
		private void lblPublicVFInfo_Click(System.Object sender, System.EventArgs e)
		{
			// Clicking either explanatory label selects its radio button, so the label acts as
			// part of the option.
			optPublicVF.Checked = true;
		}
		
		private void lblPrivateVFInfo_Click(System.Object sender, System.EventArgs e)
		{
			optPrivateVF.Checked = true;
		}
		
		private void chkPublicMedia_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// This fires only when the value changes. While the box stays ticked, the list keeps
			// the enabled state it had from the designer.
			cboPublicMediaAction.Enabled = chkPublicMedia.Checked;
		}
		
		private void chkPrivateMedia_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			cboPrivateMediaAction.Enabled = chkPrivateMedia.Checked;
		}
		
		private void cmdConvertData_Click(System.Object sender, System.EventArgs e)
		{
			// A fresh options object carries this run's choices, so starting a transfer does not
			// touch the remembered options. Only Cancel writes those.
			var lWinOpt = new cWinOptConvertVT2();
			ToWinOpt(lWinOpt);
			// Closing, Escape and both start buttons stay disabled until CmdConvertData returns.
			ConvertDataShowControls(true);
			// Only the ticked accounts go in this array. The options object lists every account
			// together with its ticked state.
			mU.CmdConvertData(gF.LstCheckedArray(lstAccounts), lWinOpt, mStatus);
			ConvertDataShowControls(false);
		}
		
		private void cmdConvertVoc_Click(System.Object sender, System.EventArgs e)
		{
			var lWinOpt = new cWinOptConvertVT2();
			ToWinOpt(lWinOpt);
			ConvertVocShowControls(true);
			// The callback lets the transfer uncheck a file in the list by its item text.
			mU.CmdConvertVoc(gF.LstCheckedArray(lstVoc), lstVoc.Items.Count, lWinOpt, LstVocUncheckItem, mStatus);
			ConvertVocShowControls(false);
		}
		
		private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Cancelling the event stops the Windows Forms question-mark help cursor, because help
			// is shown directly instead.
			e.Cancel = true;
		}
		
		private void txtMainDiry_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (mbChangingTab) {
				return;
			}
			// A null result leaves the lists, the tabs and their visibility exactly as they were.
			cConvert.cMainDiryChangedResult Result = mU.TxtMainDiry_TextChanged(mFilMain.Diry);
			if (Result == null) {
				return;
			}
			// When no data is found, the old account names stay in the list.
			if (Result.DataFound) {
				lstAccounts.Items.Clear();
				lstAccounts.Items.AddRange(Result.AccountNames);
				gF.LstCheck(lstAccounts, Result.PreselectAccounts);
			}
			// An empty folder from the scan keeps the file folder that is already set.
			if (gV.StrHasContent(Result.VFDiry)) {
				mFilVoc.Diry = Result.VFDiry;
			}
			// Only a True suggestion changes the radio buttons here. False and other values leave
			// the user's choice, unlike the file folder handler.
			if (Result.SuggestPublicDestVFs == gV.nTriState.True) {
				optPublicVF.Checked = true;
			}
			// The selection is read before Clear, because clearing the pages drops it. A hidden
			// tab control counts as no earlier choice.
			TabPage PrevTab = (tabConvert.Visible) ? tabConvert.SelectedTab : null;
			// Pages are rebuilt so only the kinds of data found are offered, always with data
			// first and then single files.
			tabConvert.TabPages.Clear();
			// Example: with DataFound false and VFsFound true, only tpgVF is added, and the tab
			// control shows that page alone if DataOrVFsFound is true.
			if (Result.DataFound) {
				tabConvert.TabPages.Add(tpgData);
			}
			if (Result.VFsFound) {
				tabConvert.TabPages.Add(tpgVF);
			}
			if (Result.DataAndVFsFound) {
				// Both text-change handlers return at once while this flag is set, so selecting a
				// page here cannot start a second folder scan.
				mbChangingTab = true;
				if ((PrevTab != null) && (tabConvert.TabPages.Contains(PrevTab))) {
					tabConvert.SelectedTab = PrevTab;
				} else {
					// Used only when the previous page is gone or was never visible.
					tabConvert.SelectedTab = (Result.DefaultVFConversion) ? tpgVF : tpgData;
				}
				mbChangingTab = false;
			}
			// When nothing is found, the control is hidden, so on the next call PrevTab is null
			// and the default page is chosen.
			tabConvert.Visible = Result.DataOrVFsFound;
		}
		
		private void txtVocDiry_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (mbChangingTab) {
				return;
			}
			cConvert.cVocDiryChangedResult Result = mU.TxtVocDiry_TextChanged(mFilVoc.Diry);
			if (Result == null) {
				return;
			}
			cCheckedListWin<string>.ToLst(Result.VFileNames, lstVoc, true);
			// Unlike the main folder handler, a False suggestion here selects private files.
			if (Result.SuggestPublicDestVFs == gV.nTriState.True) {
				optPublicVF.Checked = true;
			} else if (Result.SuggestPublicDestVFs == gV.nTriState.False) {
				optPrivateVF.Checked = true;
			}
			// Only the controls for choosing and converting files are hidden when the list is
			// empty. txtVocDiry and its button stay visible, so another folder can be chosen.
			bool bVocsFound = lstVoc.Items.Count > 0;
			lblVoc.Visible = bVocsFound;
			lstVoc.Visible = bVocsFound;
			cmdAllVFs.Visible = bVocsFound;
			cmdNoVFs.Visible = bVocsFound;
			pnlOptions.Visible = bVocsFound;
			cmdConvertVoc.Visible = bVocsFound;
			chkRemoveOldAudPhoVF.Visible = bVocsFound;
		}
		
		private void FromWinOpt(cWinOptConvertVT2 vOpt)
		{
			if (!gM.AssertTrue(true)) {
				return;
			}
			// The folders are set before the account ticks. Any account list refilled by the
			// folder change is therefore in place when the loop below runs.
			mFilMain.Diry = vOpt.msDirMain;
			mFilVoc.Diry = vOpt.msDirVoc;
			optPrivateVF.Checked = vOpt.mbVocPrivateVF;
			// Both radio buttons are set, and the public one always gets the opposite of the
			// stored private flag.
			optPublicVF.Checked = !vOpt.mbVocPrivateVF;
			chkPublicVF.Checked = vOpt.mbPublicVF;
			chkPublicMedia.Checked = vOpt.mbPublicMedia;
			// The stored index is given back to the list, including the -1 that ToWinOpt writes
			// when nothing is selected.
			gF.SetCbo(cboPublicMediaAction, vOpt.miPublicMediaAction);
			chkPublicData.Checked = vOpt.mbPublicData;
			chkPrivateVF.Checked = vOpt.mbPrivateVF;
			chkPrivateMedia.Checked = vOpt.mbPrivateMedia;
			gF.SetCbo(cboPrivateMediaAction, vOpt.miPrivateMediaAction);
			chkPrivateTraining.Checked = vOpt.mbPrivateTraining;
			chkPrivateData.Checked = vOpt.mbPrivateData;
			chkPrivateText.Checked = vOpt.mbPrivateText;
			// Saved account ticks are applied only if at least one saved account was active.
			// Otherwise the preselection from the folder scan stays.
			if (vOpt.AnyAccountActivated) {
				for (int i = 0; i < lstAccounts.Items.Count; i++) {
					lstAccounts.SetItemChecked(i, vOpt.AccountActivated(gV.ObjStr(lstAccounts.Items[i])));
				}
			}
			chkRemoveOldAudPhoData.Checked = vOpt.mbRemoveOldAudPhoData;
			chkRemoveOldAudPhoVF.Checked = vOpt.mbRemoveOldAudPhoVF;
		}
		
		private void ToWinOpt(cWinOptConvertVT2 vOpt)
		{
			if (!gM.AssertTrue(true)) {
				return;
			}
			vOpt.msDirMain = mFilMain.Diry;
			vOpt.msDirVoc = mFilVoc.Diry;
			// Only the private choice is stored. FromWinOpt derives the public radio button from
			// it.
			vOpt.mbVocPrivateVF = optPrivateVF.Checked;
			vOpt.mbPublicVF = chkPublicVF.Checked;
			vOpt.mbPublicMedia = chkPublicMedia.Checked;
			// SelectedIndex is -1 if no entry is selected.
			vOpt.miPublicMediaAction = cboPublicMediaAction.SelectedIndex;
			vOpt.mbPublicData = chkPublicData.Checked;
			vOpt.mbPrivateVF = chkPrivateVF.Checked;
			vOpt.mbPrivateMedia = chkPrivateMedia.Checked;
			vOpt.miPrivateMediaAction = cboPrivateMediaAction.SelectedIndex;
			vOpt.mbPrivateTraining = chkPrivateTraining.Checked;
			vOpt.mbPrivateData = chkPrivateData.Checked;
			vOpt.mbPrivateText = chkPrivateText.Checked;
			// Every listed account is recorded, unchecked ones too, with its checked state.
			var AB = new cWinOptConvertAccountBuilder();
			for (int i = 0; i < lstAccounts.Items.Count; i++) {
				AB.Add(gV.ObjStr(lstAccounts.Items[i]), lstAccounts.GetItemChecked(i));
			}
			vOpt.SetAccounts(AB);
			vOpt.mbRemoveOldAudPhoData = chkRemoveOldAudPhoData.Checked;
			vOpt.mbRemoveOldAudPhoVF = chkRemoveOldAudPhoVF.Checked;
		}
		
		private void ConvertDataShowControls(bool vbInProgress)
		{
			lblConvertDataInfo.Visible = vbInProgress;
			// The status label is shared by both tabs, so each mode shows and hides it.
			mStatus.LabelVisible = vbInProgress;
			
			cmdConvertVoc.Enabled = !vbInProgress;
			cmdConvertData.Enabled = !vbInProgress;
			cmdCancel.Enabled = !vbInProgress;
			cmdCancelConvertData.Visible = vbInProgress;
			if (vbInProgress) {
				// Focus is moved to the tab control because the start button that was clicked has
				// just been disabled.
				gF.SecureSetFocus(tabConvert);
				cmdCancelConvertData.Text = mUI.Res(377, "&Abbrechen");
			}
		}
		
		/// <summary>
		/// Same steps as ConvertDataShowControls, using the file tab's info label and cancel
		/// button.
		/// </summary>
		private void ConvertVocShowControls(bool vbInProgress)
		{
			lblConvertVocInfo.Visible = vbInProgress;
			mStatus.LabelVisible = vbInProgress;
			
			cmdConvertVoc.Enabled = !vbInProgress;
			cmdConvertData.Enabled = !vbInProgress;
			cmdCancel.Enabled = !vbInProgress;
			cmdCancelConvertVoc.Visible = vbInProgress;
			if (vbInProgress) {
				gF.SecureSetFocus(tabConvert);
				cmdCancelConvertVoc.Text = mUI.Res(399, "&Abbrechen");
			}
		}
		
		
		private void LstVocUncheckItem(string vsItemText)
		{
			// The item is found by its text, which is the same text mU receives in the ticked
			// list.
			gF.LstCheckedSetItemChecked(lstVoc, vsItemText, false);
		}
		
		private void Cancel()
		{
			// Pending control edits are validated first, so the stored options reflect them.
			gF.ValidateControls(this);
			// The choices go into the session's remembered options, which FromWinOpt reads on the
			// next Show.
			ToWinOpt(mSession.mWinOpt.mConvertVT2);
			HideForm(true);
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// components owns ToolTip1, so disposing it also releases the tooltip.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires every event handler. tabConvert, both cancel buttons, the
		/// info labels, the status label and the progress bar start hidden. Both folder text boxes
		/// are read-only, so their text changes only through their browse buttons or the Diry
		/// setter, and each change fires the matching TextChanged handler.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new Container();
			ToolTip1 = new ToolTip(components);
			optPublicVF = new RadioButton();
			optPrivateVF = new RadioButton();
			chkRemoveOldAudPhoData = new CheckBox();
			chkRemoveOldAudPhoVF = new CheckBox();
			cmdMainDiry = new Button();
			tabConvert = new TabControl();
			tpgData = new TabPage();
			lblConvertDataInfo = new Label();
			cmdNoAccounts = new Button();
			cmdAllAccounts = new Button();
			lblInfoData = new Label();
			lblAccountInfo = new Label();
			lstAccounts = new CheckedListBox();
			cboPrivateMediaAction = new ComboBox();
			chkPrivateData = new CheckBox();
			chkPrivateMedia = new CheckBox();
			cboPublicMediaAction = new ComboBox();
			lblPrivate = new Label();
			lblPublic = new Label();
			chkPublicVF = new CheckBox();
			chkPublicData = new CheckBox();
			chkPrivateTraining = new CheckBox();
			chkPublicMedia = new CheckBox();
			chkPrivateText = new CheckBox();
			cmdConvertData = new Button();
			cmdCancelConvertData = new Button();
			chkPrivateVF = new CheckBox();
			tpgVF = new TabPage();
			cmdVocDiry = new Button();
			txtVocDiry = new TextBox();
			lblConvertVocInfo = new Label();
			cmdNoVFs = new Button();
			cmdAllVFs = new Button();
			lstVoc = new CheckedListBox();
			lblVoc = new Label();
			cmdConvertVoc = new Button();
			pnlOptions = new Panel();
			lblPrivateVFInfo = new Label();
			lblPublicVFInfo = new Label();
			cmdCancelConvertVoc = new Button();
			lblEnterDiry = new Label();
			cmdCancel = new Button();
			picProgress = new PictureBox();
			lblStatus = new Label();
			txtMainDiry = new TextBox();
			tabConvert.SuspendLayout();
			tpgData.SuspendLayout();
			tpgVF.SuspendLayout();
			pnlOptions.SuspendLayout();
			((ISupportInitialize)picProgress).BeginInit();
			this.SuspendLayout();
			//
			//optPublicVF
			//
			optPublicVF.AutoSize = true;
			optPublicVF.BackColor = SystemColors.Highlight;
			optPublicVF.Cursor = Cursors.Default;
			optPublicVF.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			optPublicVF.ForeColor = SystemColors.HighlightText;
			optPublicVF.Location = new Point(0, -1);
			optPublicVF.Name = "optPublicVF";
			optPublicVF.RightToLeft = RightToLeft.No;
			optPublicVF.Size = new Size(189, 18);
			optPublicVF.TabIndex = 0;
			optPublicVF.Text = "Als &öffentliche V+dateien§00331§";
			ToolTip1.SetToolTip(optPublicVF, "Öffentliche V+dateien sind allen Anwendern auf diesem System zugänglich§00332§");
			optPublicVF.UseVisualStyleBackColor = false;
			//
			//optPrivateVF
			//
			optPrivateVF.AutoSize = true;
			optPrivateVF.BackColor = SystemColors.Highlight;
			optPrivateVF.Checked = true;
			optPrivateVF.Cursor = Cursors.Default;
			optPrivateVF.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			optPrivateVF.ForeColor = SystemColors.HighlightText;
			optPrivateVF.Location = new Point(0, 48);
			optPrivateVF.Name = "optPrivateVF";
			optPrivateVF.RightToLeft = RightToLeft.No;
			optPrivateVF.Size = new Size(194, 18);
			optPrivateVF.TabIndex = 2;
			optPrivateVF.TabStop = true;
			optPrivateVF.Text = "Als &persönliche V+dateien§00333§";
			ToolTip1.SetToolTip(optPrivateVF, "Persönliche V+dateien werden unter Ihrem Kürzel gespeichert und sind daher nur Ihnen zugänglich§00334§");
			optPrivateVF.UseVisualStyleBackColor = false;
			//
			//chkRemoveOldAudPhoData
			//
			chkRemoveOldAudPhoData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkRemoveOldAudPhoData.AutoSize = true;
			chkRemoveOldAudPhoData.BackColor = SystemColors.Highlight;
			chkRemoveOldAudPhoData.Checked = true;
			chkRemoveOldAudPhoData.CheckState = CheckState.Checked;
			chkRemoveOldAudPhoData.Cursor = Cursors.Default;
			chkRemoveOldAudPhoData.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkRemoveOldAudPhoData.ForeColor = SystemColors.HighlightText;
			chkRemoveOldAudPhoData.Location = new Point(24, 376);
			chkRemoveOldAudPhoData.Name = "chkRemoveOldAudPhoData";
			chkRemoveOldAudPhoData.RightToLeft = RightToLeft.No;
			chkRemoveOldAudPhoData.Size = new Size(293, 18);
			chkRemoveOldAudPhoData.TabIndex = 12;
			chkRemoveOldAudPhoData.Text = "Auf neue Media-Dateien umstellen (empfohlen)§00335§";
			ToolTip1.SetToolTip(chkRemoveOldAudPhoData, "Entfernt beim Umwandeln von V+dateien alle Verweise auf alte Vertonungs-Dateien, zu denen eine neue (in dieser Version mitgelieferte) Vertonung vorliegt§10506§");
			chkRemoveOldAudPhoData.UseVisualStyleBackColor = false;
			//
			//chkRemoveOldAudPhoVF
			//
			chkRemoveOldAudPhoVF.AutoSize = true;
			chkRemoveOldAudPhoVF.BackColor = SystemColors.Highlight;
			chkRemoveOldAudPhoVF.Checked = true;
			chkRemoveOldAudPhoVF.CheckState = CheckState.Checked;
			chkRemoveOldAudPhoVF.Cursor = Cursors.Default;
			chkRemoveOldAudPhoVF.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkRemoveOldAudPhoVF.ForeColor = SystemColors.HighlightText;
			chkRemoveOldAudPhoVF.Location = new Point(280, 192);
			chkRemoveOldAudPhoVF.Name = "chkRemoveOldAudPhoVF";
			chkRemoveOldAudPhoVF.RightToLeft = RightToLeft.No;
			chkRemoveOldAudPhoVF.Size = new Size(293, 18);
			chkRemoveOldAudPhoVF.TabIndex = 7;
			chkRemoveOldAudPhoVF.Text = "Auf neue Media-Dateien umstellen (empfohlen)§06980§";
			ToolTip1.SetToolTip(chkRemoveOldAudPhoVF, "Entfernt beim Umwandeln alle Verweise auf alte Vertonungs-Dateien, zu denen eine neue (in dieser Version mitgelieferte) Vertonung vorliegt§00338§");
			chkRemoveOldAudPhoVF.UseVisualStyleBackColor = false;
			//
			//cmdMainDiry
			//
			cmdMainDiry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdMainDiry.BackColor = SystemColors.Control;
			cmdMainDiry.Cursor = Cursors.Default;
			cmdMainDiry.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMainDiry.ForeColor = SystemColors.ControlText;
			cmdMainDiry.Location = new Point(736, 31);
			cmdMainDiry.Name = "cmdMainDiry";
			cmdMainDiry.RightToLeft = RightToLeft.No;
			cmdMainDiry.Size = new Size(32, 22);
			cmdMainDiry.TabIndex = 2;
			cmdMainDiry.Text = "...";
			ToolTip1.SetToolTip(cmdMainDiry, "Dateiordner einstellen§06981§");
			cmdMainDiry.UseVisualStyleBackColor = false;
			//
			//tabConvert
			//
			tabConvert.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabConvert.Controls.Add(tpgData);
			tabConvert.Controls.Add(tpgVF);
			tabConvert.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			tabConvert.ForeColor = SystemColors.ControlText;
			tabConvert.ItemSize = new Size(42, 18);
			tabConvert.Location = new Point(24, 64);
			tabConvert.Name = "tabConvert";
			tabConvert.SelectedIndex = 0;
			tabConvert.Size = new Size(752, 428);
			tabConvert.TabIndex = 3;
			tabConvert.Visible = false;
			//
			//tpgData
			//
			tpgData.BackColor = SystemColors.Highlight;
			tpgData.Controls.Add(chkRemoveOldAudPhoData);
			tpgData.Controls.Add(lblConvertDataInfo);
			tpgData.Controls.Add(cmdNoAccounts);
			tpgData.Controls.Add(cmdAllAccounts);
			tpgData.Controls.Add(lblInfoData);
			tpgData.Controls.Add(lblAccountInfo);
			tpgData.Controls.Add(lstAccounts);
			tpgData.Controls.Add(cboPrivateMediaAction);
			tpgData.Controls.Add(chkPrivateData);
			tpgData.Controls.Add(chkPrivateMedia);
			tpgData.Controls.Add(cboPublicMediaAction);
			tpgData.Controls.Add(lblPrivate);
			tpgData.Controls.Add(lblPublic);
			tpgData.Controls.Add(chkPublicVF);
			tpgData.Controls.Add(chkPublicData);
			tpgData.Controls.Add(chkPrivateTraining);
			tpgData.Controls.Add(chkPublicMedia);
			tpgData.Controls.Add(chkPrivateText);
			tpgData.Controls.Add(cmdConvertData);
			tpgData.Controls.Add(cmdCancelConvertData);
			tpgData.Controls.Add(chkPrivateVF);
			tpgData.ForeColor = SystemColors.HighlightText;
			tpgData.Location = new Point(4, 22);
			tpgData.Name = "tpgData";
			tpgData.Size = new Size(744, 402);
			tpgData.TabIndex = 1;
			tpgData.Text = "&Alle Daten übertragen§00339§";
			//
			//lblConvertDataInfo
			//
			lblConvertDataInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblConvertDataInfo.BackColor = SystemColors.Highlight;
			lblConvertDataInfo.Cursor = Cursors.Default;
			lblConvertDataInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblConvertDataInfo.ForeColor = SystemColors.HighlightText;
			lblConvertDataInfo.Location = new Point(408, 316);
			lblConvertDataInfo.Name = "lblConvertDataInfo";
			lblConvertDataInfo.RightToLeft = RightToLeft.No;
			lblConvertDataInfo.Size = new Size(320, 37);
			lblConvertDataInfo.TabIndex = 18;
			lblConvertDataInfo.Text = "Die ausgewählten Daten werden umgewandelt. Das kann mehrere Minuten dauern; bitte haben Sie etwas Geduld.§00340§";
			lblConvertDataInfo.TextAlign = ContentAlignment.BottomLeft;
			lblConvertDataInfo.Visible = false;
			//
			//cmdNoAccounts
			//
			cmdNoAccounts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cmdNoAccounts.BackColor = SystemColors.Highlight;
			cmdNoAccounts.Cursor = Cursors.Default;
			cmdNoAccounts.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdNoAccounts.ForeColor = SystemColors.HighlightText;
			cmdNoAccounts.Location = new Point(192, 172);
			cmdNoAccounts.Name = "cmdNoAccounts";
			cmdNoAccounts.RightToLeft = RightToLeft.No;
			cmdNoAccounts.Size = new Size(160, 25);
			cmdNoAccounts.TabIndex = 4;
			cmdNoAccounts.Text = "Kein Anwenderkonto§07697§";
			cmdNoAccounts.UseVisualStyleBackColor = false;
			cmdNoAccounts.Click += new EventHandler(cmdNoAccounts_Click);
			//
			//cmdAllAccounts
			//
			cmdAllAccounts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cmdAllAccounts.BackColor = SystemColors.Highlight;
			cmdAllAccounts.Cursor = Cursors.Default;
			cmdAllAccounts.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdAllAccounts.ForeColor = SystemColors.HighlightText;
			cmdAllAccounts.Location = new Point(24, 172);
			cmdAllAccounts.Name = "cmdAllAccounts";
			cmdAllAccounts.RightToLeft = RightToLeft.No;
			cmdAllAccounts.Size = new Size(160, 25);
			cmdAllAccounts.TabIndex = 3;
			cmdAllAccounts.Text = "Alle Anwenderkonten§07698§";
			cmdAllAccounts.UseVisualStyleBackColor = false;
			cmdAllAccounts.Click += new EventHandler(cmdAllAccounts_Click);
			//
			//lblInfoData
			//
			lblInfoData.BackColor = SystemColors.Highlight;
			lblInfoData.Cursor = Cursors.Default;
			lblInfoData.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblInfoData.ForeColor = SystemColors.HighlightText;
			lblInfoData.Location = new Point(24, 12);
			lblInfoData.Name = "lblInfoData";
			lblInfoData.RightToLeft = RightToLeft.No;
			lblInfoData.Size = new Size(704, 36);
			lblInfoData.TabIndex = 0;
			lblInfoData.Text = "#";
			//
			//lblAccountInfo
			//
			lblAccountInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblAccountInfo.BackColor = SystemColors.Highlight;
			lblAccountInfo.Cursor = Cursors.Default;
			lblAccountInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblAccountInfo.ForeColor = SystemColors.HighlightText;
			lblAccountInfo.Location = new Point(24, 200);
			lblAccountInfo.Name = "lblAccountInfo";
			lblAccountInfo.RightToLeft = RightToLeft.No;
			lblAccountInfo.Size = new Size(328, 72);
			lblAccountInfo.TabIndex = 5;
			lblAccountInfo.Text = "#";
			//
			//lstAccounts
			//
			lstAccounts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			lstAccounts.CheckOnClick = true;
			lstAccounts.ColumnWidth = 120;
			lstAccounts.FormattingEnabled = true;
			lstAccounts.IntegralHeight = false;
			lstAccounts.Location = new Point(24, 88);
			lstAccounts.MultiColumn = true;
			lstAccounts.Name = "lstAccounts";
			lstAccounts.Size = new Size(328, 81);
			lstAccounts.Sorted = true;
			lstAccounts.TabIndex = 2;
			//
			//cboPrivateMediaAction
			//
			cboPrivateMediaAction.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cboPrivateMediaAction.DropDownStyle = ComboBoxStyle.DropDownList;
			cboPrivateMediaAction.FormattingEnabled = true;
			cboPrivateMediaAction.Location = new Point(234, 294);
			cboPrivateMediaAction.Name = "cboPrivateMediaAction";
			cboPrivateMediaAction.Size = new Size(104, 22);
			cboPrivateMediaAction.TabIndex = 8;
			//
			//chkPrivateData
			//
			chkPrivateData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkPrivateData.AutoSize = true;
			chkPrivateData.BackColor = SystemColors.Highlight;
			chkPrivateData.Checked = true;
			chkPrivateData.CheckState = CheckState.Checked;
			chkPrivateData.Cursor = Cursors.Default;
			chkPrivateData.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkPrivateData.ForeColor = SystemColors.HighlightText;
			chkPrivateData.Location = new Point(24, 336);
			chkPrivateData.Name = "chkPrivateData";
			chkPrivateData.RightToLeft = RightToLeft.No;
			chkPrivateData.Size = new Size(336, 18);
			chkPrivateData.TabIndex = 10;
			chkPrivateData.Text = "Einstellungen (Lernsysteme, Tutorsysteme, Menüs etc.)§00344§";
			chkPrivateData.UseVisualStyleBackColor = false;
			//
			//chkPrivateMedia
			//
			chkPrivateMedia.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkPrivateMedia.AutoSize = true;
			chkPrivateMedia.BackColor = SystemColors.Highlight;
			chkPrivateMedia.Checked = true;
			chkPrivateMedia.CheckState = CheckState.Checked;
			chkPrivateMedia.Cursor = Cursors.Default;
			chkPrivateMedia.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkPrivateMedia.ForeColor = SystemColors.HighlightText;
			chkPrivateMedia.Location = new Point(24, 296);
			chkPrivateMedia.Name = "chkPrivateMedia";
			chkPrivateMedia.RightToLeft = RightToLeft.No;
			chkPrivateMedia.Size = new Size(136, 18);
			chkPrivateMedia.TabIndex = 7;
			chkPrivateMedia.Text = "Media-Dateien§00345§";
			chkPrivateMedia.UseVisualStyleBackColor = false;
			chkPrivateMedia.CheckedChanged += new EventHandler(chkPrivateMedia_CheckedChanged);
			//
			//cboPublicMediaAction
			//
			cboPublicMediaAction.DropDownStyle = ComboBoxStyle.DropDownList;
			cboPublicMediaAction.FormattingEnabled = true;
			cboPublicMediaAction.Location = new Point(624, 104);
			cboPublicMediaAction.Name = "cboPublicMediaAction";
			cboPublicMediaAction.Size = new Size(104, 22);
			cboPublicMediaAction.TabIndex = 16;
			//
			//lblPrivate
			//
			lblPrivate.AutoSize = true;
			lblPrivate.BackColor = SystemColors.Highlight;
			lblPrivate.Cursor = Cursors.Default;
			lblPrivate.Font = new Font("Arial", 9.75f, FontStyle.Bold);
			lblPrivate.ForeColor = SystemColors.HighlightText;
			lblPrivate.Location = new Point(21, 64);
			lblPrivate.Name = "lblPrivate";
			lblPrivate.RightToLeft = RightToLeft.No;
			lblPrivate.Size = new Size(177, 16);
			lblPrivate.TabIndex = 1;
			lblPrivate.Text = "Persönliche Daten:§00346§";
			//
			//lblPublic
			//
			lblPublic.AutoSize = true;
			lblPublic.BackColor = SystemColors.Highlight;
			lblPublic.Cursor = Cursors.Default;
			lblPublic.Font = new Font("Arial", 9.75f, FontStyle.Bold);
			lblPublic.ForeColor = SystemColors.HighlightText;
			lblPublic.Location = new Point(405, 64);
			lblPublic.Name = "lblPublic";
			lblPublic.RightToLeft = RightToLeft.No;
			lblPublic.Size = new Size(171, 16);
			lblPublic.TabIndex = 13;
			lblPublic.Text = "Öffentliche Daten:§00347§";
			//
			//chkPublicVF
			//
			chkPublicVF.AutoSize = true;
			chkPublicVF.BackColor = SystemColors.Highlight;
			chkPublicVF.Checked = true;
			chkPublicVF.CheckState = CheckState.Checked;
			chkPublicVF.Cursor = Cursors.Default;
			chkPublicVF.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkPublicVF.ForeColor = SystemColors.HighlightText;
			chkPublicVF.Location = new Point(408, 88);
			chkPublicVF.Name = "chkPublicVF";
			chkPublicVF.RightToLeft = RightToLeft.No;
			chkPublicVF.Size = new Size(117, 18);
			chkPublicVF.TabIndex = 14;
			chkPublicVF.Text = "V+dateien§00350§";
			chkPublicVF.UseVisualStyleBackColor = false;
			//
			//chkPublicData
			//
			chkPublicData.AutoSize = true;
			chkPublicData.BackColor = SystemColors.Highlight;
			chkPublicData.Checked = true;
			chkPublicData.CheckState = CheckState.Checked;
			chkPublicData.Cursor = Cursors.Default;
			chkPublicData.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkPublicData.ForeColor = SystemColors.HighlightText;
			chkPublicData.Location = new Point(408, 128);
			chkPublicData.Name = "chkPublicData";
			chkPublicData.RightToLeft = RightToLeft.No;
			chkPublicData.Size = new Size(207, 18);
			chkPublicData.TabIndex = 17;
			chkPublicData.Text = "Wörterbücher und Spracherkenner§10402§";
			chkPublicData.UseVisualStyleBackColor = false;
			//
			//chkPrivateTraining
			//
			chkPrivateTraining.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkPrivateTraining.AutoSize = true;
			chkPrivateTraining.BackColor = SystemColors.Highlight;
			chkPrivateTraining.Checked = true;
			chkPrivateTraining.CheckState = CheckState.Checked;
			chkPrivateTraining.Cursor = Cursors.Default;
			chkPrivateTraining.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkPrivateTraining.ForeColor = SystemColors.HighlightText;
			chkPrivateTraining.Location = new Point(24, 316);
			chkPrivateTraining.Name = "chkPrivateTraining";
			chkPrivateTraining.RightToLeft = RightToLeft.No;
			chkPrivateTraining.Size = new Size(325, 18);
			chkPrivateTraining.TabIndex = 9;
			chkPrivateTraining.Text = "Lernergebnisse, Tutorien und gespeicherte Lektionen§00352§";
			chkPrivateTraining.UseVisualStyleBackColor = false;
			//
			//chkPublicMedia
			//
			chkPublicMedia.AutoSize = true;
			chkPublicMedia.BackColor = SystemColors.Highlight;
			chkPublicMedia.Checked = true;
			chkPublicMedia.CheckState = CheckState.Checked;
			chkPublicMedia.Cursor = Cursors.Default;
			chkPublicMedia.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkPublicMedia.ForeColor = SystemColors.HighlightText;
			chkPublicMedia.Location = new Point(408, 108);
			chkPublicMedia.Name = "chkPublicMedia";
			chkPublicMedia.RightToLeft = RightToLeft.No;
			chkPublicMedia.Size = new Size(136, 18);
			chkPublicMedia.TabIndex = 15;
			chkPublicMedia.Text = "Media-Dateien§00353§";
			chkPublicMedia.UseVisualStyleBackColor = false;
			chkPublicMedia.CheckedChanged += new EventHandler(chkPublicMedia_CheckedChanged);
			//
			//chkPrivateText
			//
			chkPrivateText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkPrivateText.AutoSize = true;
			chkPrivateText.BackColor = SystemColors.Highlight;
			chkPrivateText.Checked = true;
			chkPrivateText.CheckState = CheckState.Checked;
			chkPrivateText.Cursor = Cursors.Default;
			chkPrivateText.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkPrivateText.ForeColor = SystemColors.HighlightText;
			chkPrivateText.Location = new Point(24, 356);
			chkPrivateText.Name = "chkPrivateText";
			chkPrivateText.RightToLeft = RightToLeft.No;
			chkPrivateText.Size = new Size(123, 18);
			chkPrivateText.TabIndex = 11;
			chkPrivateText.Text = "Textdateien§00354§";
			chkPrivateText.UseVisualStyleBackColor = false;
			chkPrivateText.Visible = false;
			//
			//cmdConvertData
			//
			cmdConvertData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cmdConvertData.BackColor = SystemColors.Highlight;
			cmdConvertData.Cursor = Cursors.Default;
			cmdConvertData.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			cmdConvertData.ForeColor = SystemColors.HighlightText;
			cmdConvertData.Location = new Point(528, 364);
			cmdConvertData.Name = "cmdConvertData";
			cmdConvertData.RightToLeft = RightToLeft.No;
			cmdConvertData.Size = new Size(192, 25);
			cmdConvertData.TabIndex = 20;
			cmdConvertData.Text = "&Übertragung beginnen§00355§";
			cmdConvertData.UseVisualStyleBackColor = false;
			cmdConvertData.Click += new EventHandler(cmdConvertData_Click);
			//
			//cmdCancelConvertData
			//
			cmdCancelConvertData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cmdCancelConvertData.BackColor = SystemColors.Highlight;
			cmdCancelConvertData.Cursor = Cursors.Default;
			cmdCancelConvertData.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdCancelConvertData.ForeColor = SystemColors.HighlightText;
			cmdCancelConvertData.Location = new Point(408, 364);
			cmdCancelConvertData.Name = "cmdCancelConvertData";
			cmdCancelConvertData.RightToLeft = RightToLeft.No;
			cmdCancelConvertData.Size = new Size(120, 25);
			cmdCancelConvertData.TabIndex = 19;
			cmdCancelConvertData.Text = "&Abbrechen§00356§";
			cmdCancelConvertData.UseVisualStyleBackColor = false;
			cmdCancelConvertData.Visible = false;
			cmdCancelConvertData.Click += new EventHandler(cmdCancelConvertData_Click);
			//
			//chkPrivateVF
			//
			chkPrivateVF.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkPrivateVF.AutoSize = true;
			chkPrivateVF.BackColor = SystemColors.Highlight;
			chkPrivateVF.Checked = true;
			chkPrivateVF.CheckState = CheckState.Checked;
			chkPrivateVF.Cursor = Cursors.Default;
			chkPrivateVF.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkPrivateVF.ForeColor = SystemColors.HighlightText;
			chkPrivateVF.Location = new Point(24, 276);
			chkPrivateVF.Name = "chkPrivateVF";
			chkPrivateVF.RightToLeft = RightToLeft.No;
			chkPrivateVF.Size = new Size(176, 18);
			chkPrivateVF.TabIndex = 6;
			chkPrivateVF.Text = "Persönliche V+dateien§00357§";
			chkPrivateVF.UseVisualStyleBackColor = false;
			//
			//tpgVF
			//
			tpgVF.BackColor = SystemColors.Highlight;
			tpgVF.Controls.Add(cmdVocDiry);
			tpgVF.Controls.Add(txtVocDiry);
			tpgVF.Controls.Add(chkRemoveOldAudPhoVF);
			tpgVF.Controls.Add(lblConvertVocInfo);
			tpgVF.Controls.Add(cmdNoVFs);
			tpgVF.Controls.Add(cmdAllVFs);
			tpgVF.Controls.Add(lstVoc);
			tpgVF.Controls.Add(lblVoc);
			tpgVF.Controls.Add(cmdConvertVoc);
			tpgVF.Controls.Add(pnlOptions);
			tpgVF.Controls.Add(cmdCancelConvertVoc);
			tpgVF.ForeColor = SystemColors.HighlightText;
			tpgVF.Location = new Point(4, 22);
			tpgVF.Name = "tpgVF";
			tpgVF.Size = new Size(744, 402);
			tpgVF.TabIndex = 0;
			tpgVF.Text = "&Einzelne V+dateien übertragen§00358§";
			//
			//cmdVocDiry
			//
			cmdVocDiry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdVocDiry.BackColor = SystemColors.Control;
			cmdVocDiry.Cursor = Cursors.Default;
			cmdVocDiry.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdVocDiry.ForeColor = SystemColors.ControlText;
			cmdVocDiry.Location = new Point(688, 39);
			cmdVocDiry.Name = "cmdVocDiry";
			cmdVocDiry.RightToLeft = RightToLeft.No;
			cmdVocDiry.Size = new Size(32, 22);
			cmdVocDiry.TabIndex = 2;
			cmdVocDiry.Text = "...";
			cmdVocDiry.UseVisualStyleBackColor = false;
			//
			//txtVocDiry
			//
			txtVocDiry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtVocDiry.Font = new Font("Arial", 8.25f);
			txtVocDiry.Location = new Point(24, 40);
			txtVocDiry.Name = "txtVocDiry";
			txtVocDiry.ReadOnly = true;
			txtVocDiry.Size = new Size(656, 20);
			txtVocDiry.TabIndex = 1;
			txtVocDiry.TextChanged += new EventHandler(txtVocDiry_TextChanged);
			//
			//lblConvertVocInfo
			//
			lblConvertVocInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblConvertVocInfo.BackColor = SystemColors.Highlight;
			lblConvertVocInfo.Cursor = Cursors.Default;
			lblConvertVocInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblConvertVocInfo.ForeColor = SystemColors.HighlightText;
			lblConvertVocInfo.Location = new Point(408, 276);
			lblConvertVocInfo.Name = "lblConvertVocInfo";
			lblConvertVocInfo.RightToLeft = RightToLeft.No;
			lblConvertVocInfo.Size = new Size(304, 72);
			lblConvertVocInfo.TabIndex = 8;
			lblConvertVocInfo.Text = "Die ausgewählten V+dateien werden umgewandelt. Das kann mehrere Minuten dauern; bitte haben Sie etwas Geduld.§00359§";
			lblConvertVocInfo.TextAlign = ContentAlignment.BottomLeft;
			lblConvertVocInfo.Visible = false;
			//
			//cmdNoVFs
			//
			cmdNoVFs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cmdNoVFs.BackColor = SystemColors.Highlight;
			cmdNoVFs.Cursor = Cursors.Default;
			cmdNoVFs.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdNoVFs.ForeColor = SystemColors.HighlightText;
			cmdNoVFs.Location = new Point(144, 364);
			cmdNoVFs.Name = "cmdNoVFs";
			cmdNoVFs.RightToLeft = RightToLeft.No;
			cmdNoVFs.Size = new Size(120, 25);
			cmdNoVFs.TabIndex = 5;
			cmdNoVFs.Text = "Nichts markieren§06984§";
			cmdNoVFs.UseVisualStyleBackColor = false;
			cmdNoVFs.Click += new EventHandler(cmdNoVFs_Click);
			//
			//cmdAllVFs
			//
			cmdAllVFs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cmdAllVFs.BackColor = SystemColors.Highlight;
			cmdAllVFs.Cursor = Cursors.Default;
			cmdAllVFs.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdAllVFs.ForeColor = SystemColors.HighlightText;
			cmdAllVFs.Location = new Point(24, 364);
			cmdAllVFs.Name = "cmdAllVFs";
			cmdAllVFs.RightToLeft = RightToLeft.No;
			cmdAllVFs.Size = new Size(120, 25);
			cmdAllVFs.TabIndex = 4;
			cmdAllVFs.Text = "Alles markieren§06985§";
			cmdAllVFs.UseVisualStyleBackColor = false;
			cmdAllVFs.Click += new EventHandler(cmdAllVFs_Click);
			//
			//lstVoc
			//
			lstVoc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			lstVoc.CheckOnClick = true;
			lstVoc.FormattingEnabled = true;
			lstVoc.IntegralHeight = false;
			lstVoc.Location = new Point(24, 72);
			lstVoc.Name = "lstVoc";
			lstVoc.Size = new Size(240, 284);
			lstVoc.Sorted = true;
			lstVoc.TabIndex = 3;
			//
			//lblVoc
			//
			lblVoc.AutoSize = true;
			lblVoc.BackColor = SystemColors.Highlight;
			lblVoc.Cursor = Cursors.Default;
			lblVoc.Font = new Font("Arial", 9.75f, FontStyle.Bold);
			lblVoc.ForeColor = SystemColors.HighlightText;
			lblVoc.Location = new Point(21, 16);
			lblVoc.Name = "lblVoc";
			lblVoc.RightToLeft = RightToLeft.No;
			lblVoc.Size = new Size(443, 16);
			lblVoc.TabIndex = 0;
			lblVoc.Text = "Markierte V+dateien werden in die neue Version übertragen:§00362§";
			lblVoc.Visible = false;
			//
			//cmdConvertVoc
			//
			cmdConvertVoc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cmdConvertVoc.BackColor = SystemColors.Highlight;
			cmdConvertVoc.Cursor = Cursors.Default;
			cmdConvertVoc.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			cmdConvertVoc.ForeColor = SystemColors.HighlightText;
			cmdConvertVoc.Location = new Point(528, 364);
			cmdConvertVoc.Name = "cmdConvertVoc";
			cmdConvertVoc.RightToLeft = RightToLeft.No;
			cmdConvertVoc.Size = new Size(192, 25);
			cmdConvertVoc.TabIndex = 10;
			cmdConvertVoc.Text = "&Übertragung beginnen§00364§";
			cmdConvertVoc.UseVisualStyleBackColor = false;
			cmdConvertVoc.Click += new EventHandler(cmdConvertVoc_Click);
			//
			//pnlOptions
			//
			pnlOptions.BackColor = SystemColors.Highlight;
			pnlOptions.Controls.Add(optPublicVF);
			pnlOptions.Controls.Add(optPrivateVF);
			pnlOptions.Controls.Add(lblPrivateVFInfo);
			pnlOptions.Controls.Add(lblPublicVFInfo);
			pnlOptions.Cursor = Cursors.Default;
			pnlOptions.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			pnlOptions.ForeColor = SystemColors.HighlightText;
			pnlOptions.Location = new Point(280, 72);
			pnlOptions.Name = "pnlOptions";
			pnlOptions.RightToLeft = RightToLeft.No;
			pnlOptions.Size = new Size(448, 104);
			pnlOptions.TabIndex = 6;
			pnlOptions.Visible = false;
			//
			//lblPrivateVFInfo
			//
			lblPrivateVFInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblPrivateVFInfo.BackColor = SystemColors.Highlight;
			lblPrivateVFInfo.Cursor = Cursors.Default;
			lblPrivateVFInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblPrivateVFInfo.ForeColor = SystemColors.HighlightText;
			lblPrivateVFInfo.Location = new Point(16, 65);
			lblPrivateVFInfo.Name = "lblPrivateVFInfo";
			lblPrivateVFInfo.RightToLeft = RightToLeft.No;
			lblPrivateVFInfo.Size = new Size(424, 31);
			lblPrivateVFInfo.TabIndex = 3;
			lblPrivateVFInfo.Text = "(nur unter Ihrem Kürzel zugänglich)§00365§";
			lblPrivateVFInfo.Click += new EventHandler(lblPrivateVFInfo_Click);
			//
			//lblPublicVFInfo
			//
			lblPublicVFInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblPublicVFInfo.BackColor = SystemColors.Highlight;
			lblPublicVFInfo.Cursor = Cursors.Default;
			lblPublicVFInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblPublicVFInfo.ForeColor = SystemColors.HighlightText;
			lblPublicVFInfo.Location = new Point(16, 16);
			lblPublicVFInfo.Name = "lblPublicVFInfo";
			lblPublicVFInfo.RightToLeft = RightToLeft.No;
			lblPublicVFInfo.Size = new Size(424, 31);
			lblPublicVFInfo.TabIndex = 1;
			lblPublicVFInfo.Text = "(allen Anwendern auf diesem System zugänglich)§00366§";
			lblPublicVFInfo.Click += new EventHandler(lblPublicVFInfo_Click);
			//
			//cmdCancelConvertVoc
			//
			cmdCancelConvertVoc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cmdCancelConvertVoc.BackColor = SystemColors.Highlight;
			cmdCancelConvertVoc.Cursor = Cursors.Default;
			cmdCancelConvertVoc.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdCancelConvertVoc.ForeColor = SystemColors.HighlightText;
			cmdCancelConvertVoc.Location = new Point(408, 364);
			cmdCancelConvertVoc.Name = "cmdCancelConvertVoc";
			cmdCancelConvertVoc.RightToLeft = RightToLeft.No;
			cmdCancelConvertVoc.Size = new Size(120, 25);
			cmdCancelConvertVoc.TabIndex = 9;
			cmdCancelConvertVoc.Text = "&Abbrechen§00367§";
			cmdCancelConvertVoc.UseVisualStyleBackColor = false;
			cmdCancelConvertVoc.Visible = false;
			cmdCancelConvertVoc.Click += new EventHandler(cmdCancelConvertVoc_Click);
			//
			//lblEnterDiry
			//
			lblEnterDiry.AutoSize = true;
			lblEnterDiry.BackColor = SystemColors.Control;
			lblEnterDiry.Cursor = Cursors.Default;
			lblEnterDiry.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblEnterDiry.ForeColor = SystemColors.ControlText;
			lblEnterDiry.Location = new Point(24, 16);
			lblEnterDiry.Name = "lblEnterDiry";
			lblEnterDiry.RightToLeft = RightToLeft.No;
			lblEnterDiry.Size = new Size(13, 14);
			lblEnterDiry.TabIndex = 0;
			lblEnterDiry.Text = "#";
			//
			//cmdCancel
			//
			cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cmdCancel.BackColor = SystemColors.Control;
			cmdCancel.Cursor = Cursors.Default;
			cmdCancel.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdCancel.ForeColor = SystemColors.ControlText;
			cmdCancel.Location = new Point(640, 504);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = RightToLeft.No;
			cmdCancel.Size = new Size(104, 25);
			cmdCancel.TabIndex = 5;
			cmdCancel.Text = "Schließen§00369§";
			cmdCancel.UseVisualStyleBackColor = false;
			cmdCancel.Click += new EventHandler(cmdCancel_Click);
			//
			//picProgress
			//
			picProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			picProgress.BackColor = SystemColors.Control;
			picProgress.BorderStyle = BorderStyle.Fixed3D;
			picProgress.Cursor = Cursors.Default;
			picProgress.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			picProgress.ForeColor = SystemColors.ControlText;
			picProgress.Location = new Point(24, 520);
			picProgress.Name = "picProgress";
			picProgress.RightToLeft = RightToLeft.No;
			picProgress.Size = new Size(608, 16);
			picProgress.TabIndex = 23;
			picProgress.TabStop = false;
			picProgress.Visible = false;
			//
			//lblStatus
			//
			lblStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblStatus.BackColor = SystemColors.Control;
			lblStatus.Cursor = Cursors.Default;
			lblStatus.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblStatus.ForeColor = SystemColors.ControlText;
			lblStatus.Location = new Point(24, 500);
			lblStatus.Name = "lblStatus";
			lblStatus.RightToLeft = RightToLeft.No;
			lblStatus.Size = new Size(608, 17);
			lblStatus.TabIndex = 4;
			lblStatus.Text = "Dateiname§06986§";
			lblStatus.Visible = false;
			//
			//txtMainDiry
			//
			txtMainDiry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtMainDiry.Font = new Font("Arial", 8.25f);
			txtMainDiry.Location = new Point(24, 32);
			txtMainDiry.Name = "txtMainDiry";
			txtMainDiry.ReadOnly = true;
			txtMainDiry.Size = new Size(704, 20);
			txtMainDiry.TabIndex = 1;
			txtMainDiry.TextChanged += new EventHandler(txtMainDiry_TextChanged);
			//
			//wConvertVT2
			//
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(794, 540);
			this.Controls.Add(cmdMainDiry);
			this.Controls.Add(txtMainDiry);
			this.Controls.Add(picProgress);
			this.Controls.Add(lblStatus);
			this.Controls.Add(cmdCancel);
			this.Controls.Add(tabConvert);
			this.Controls.Add(lblEnterDiry);
			this.Cursor = Cursors.Default;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.Location = new Point(-4, -4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wConvertVT2";
			this.RightToLeft = RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.HelpButtonClicked += new CancelEventHandler(Form_HelpButtonClicked);
			this.Activated += new EventHandler(Form_Activated);
			this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
			this.Shown += new EventHandler(Form_Shown);
			this.KeyPress += new KeyPressEventHandler(Form_KeyPress);
			tabConvert.ResumeLayout(false);
			tpgData.ResumeLayout(false);
			tpgData.PerformLayout();
			tpgVF.ResumeLayout(false);
			tpgVF.PerformLayout();
			pnlOptions.ResumeLayout(false);
			pnlOptions.PerformLayout();
			((ISupportInitialize)picProgress).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
	
}
