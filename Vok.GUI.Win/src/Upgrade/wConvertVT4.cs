using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Upgrade;
using Vok.Core.Settings;
using Vok.Core.UI;

namespace Vok.GUI.Win.Upgrade
{
	internal partial class wConvertVT4 : Form
	{
		private const cForms.nForm meForm = cForms.nForm.ConvertVT4;
		private uConvertVT4 mU;
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		private gM.nVersion meVSource;
		private cFileListBoxUI mFilMain;
		private cFileListBoxUI mFilVoc;
		private cConvertStatusUI mStatus;
		private bool mbChangingTab;
		
		internal wConvertVT4(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			// mu erst jetzt initialisieren, weil vSession sonst noch nicht gesetzt ist
			mU = new uConvertVT4(mSession);
			
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mFilMain = new cFileListBoxWin(txtMainDiry, cmdMainDiry, null, "", false);
			mFilVoc =  new cFileListBoxWin(txtVocDiry, cmdVocDiry, null, "", true);
			mStatus = new cConvertStatusWin(lblStatus, picProgress, ToolTip1, mSession.mColors);
			mControlsV7 = new cControlsV7Win(this, null, new Button[0]);
			
			cUIWin.Res(mSession, this, ToolTip1, meForm, "");
			gF.CboFill(cboInstalledMediaAction, mUI.Res(8603, "Kopieren#Verschieben#"));
			gF.CboFill(cboPublicMediaAction, mUI.Res(8604, "Kopieren#Verschieben#"), 1);
			gF.CboFill(cboPrivateMediaAction, mUI.Res(8605, "Kopieren#Verschieben#"), 1);
			if (gM.Skin.V7) {
				chkInstalledData.Text = mUI.Res(10404, "Wörterbücher");
			}
			
			mSession.W.ResolveColors(this, cForms.nForm.ConvertVT4);
			
			mU.New2();
			
			mbInitializeDone = true;
		}

		internal void Show(uConvertVT4.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			
			// The folder is reset to the expected one only when the source version changes.
			// Showing the same version again keeps the folder the user set.
			if (vArgs.SourceVersion != meVSource) {
				meVSource = vArgs.SourceVersion;
				mFilMain.Diry = vArgs.ExpectedDiry;
			}
			
			cFormsWin.SetFrmTitle(this, cForms.nForm.ConvertVT4, gV.Tx(mUI.Res(8600, "Datenimport aus Version ~1"), cInstallInfo.MainVersionString(meVSource)));
			
			lblEnterDiry.Text = gV.Tx(mUI.Res(8601, "Bitte stellen Sie den Ordner ein, in dem sich die alte Version des+V+trainers (Version ~1) befindet:"), cInstallInfo.MainVersionString(meVSource));
			
			lblInfoData.Text = gV.Tx(mUI.Res(8602, "Bitte wählen Sie aus, welche Daten aus Version ~1 kopiert und ins Datenformat von Version ~2 umgewandelt werden sollen. Beim ersten Start von Version ~2 sollten Sie alle Daten übertragen. Version ~1 kann anschließend deinstalliert werden."), cInstallInfo.MainVersionString(meVSource), cInstallInfo.MainVersionString(gM.nVersion.V6));
			
			lblPrivate.Text = gV.Tx(mUI.Res(8606, "Persönliche Daten für ~1:"), Environment.UserName);
			
			lblAccountInfo.Text = gV.Tx(mUI.Res(8607, "Bitte markieren Sie oben, welche Anwenderkonten übertragen werden sollen, um unter dem aktuellen Windows-Benutzerkonto '~1' zur Verfügung zu stehen. Für die markierten Anwender werden übertragen:"), Environment.UserName);
			
			// Loads the saved options of this source version before the dialog appears.
			FromOpt();
			
			mSession.W.ShowModalForm(cForms.nForm.ConvertVT4, this);
		}
		
		public new Size Size {
			get { return base.Size; }
			set {
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, cForms.nForm.ConvertVT4);
				// The base setter runs only after the helper. Because these properties hide rather
				// than override, the helper runs only for calls made through a wConvertVT4
				// reference.
				base.Size = value;
			}
		}
		
		public new Size ClientSize {
			get { return base.ClientSize; }
			set {
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, cForms.nForm.ConvertVT4);
				base.ClientSize = value;
			}
		}

		private void Form_Activated(object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, cForms.nForm.ConvertVT4);
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, cForms.nForm.ConvertVT4);
			gM.OS.CursorSetDefault();
			switch (meVSource) {
				case gM.nVersion.V4:
					mSession.SetHelpTopic(this, cHelp.nTopic.ConvertVT4);
					break;
				case gM.nVersion.V5:
					mSession.SetHelpTopic(this, cHelp.nTopic.ConvertVT5);
					break;
				case gM.nVersion.V6:
					mSession.SetHelpTopic(this, cHelp.nTopic.ConvertVT6);
					break;
				default:
					// An unexpected version still gets the general conversion help.
					gM.UnexpectedCase();
					mSession.SetHelpTopic(this, cHelp.nTopic.Convert);
					break;
			}
		}

		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (gF.UserIsClosing(e)) {
				// Cancel only runs while no conversion is active. The close is refused in every
				// case, because the form is only hidden, through Cancel.
				if (cmdCancel.Enabled)
					Cancel();
				e.Cancel = true;
			}
		}
		
		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Setting Cancel suppresses the default help-pointer mode, so only the hint is shown.
			e.Cancel = true;
		}

		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar == (char)27) && cmdCancel.Enabled) {
				Cancel();
				e.Handled = true;
			}
		}

		private void HideForm(bool vbClose)
		{
			mSession.W.FormHide(this, cForms.nForm.ConvertVT4, vbClose);
		}
		
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			Cancel();
		}
		
		private void cmdCancelConvertVoc_Click(object sender, EventArgs e)
		{
			// The caption changes first, so the user sees that the request was taken while the
			// conversion stops.
			cmdCancelConvertVoc.Text = mUI.Res(8608, "{{Umwandlungsvorgang}} wird abgebrochen...");
			mU.CancelConvertVoc2();
		}
		
		private void cmdCancelConvertData_Click(object sender, EventArgs e)
		{
			cmdCancelConvertData.Text = mUI.Res(8609, "{{Umwandlungsvorgang}} wird abgebrochen...");
			mU.CancelConvertData2();
		}
		
		private void cmdAllVFs_Click(object sender, EventArgs e)
		{
			gF.LstCheck(lstVoc, true);
		}
		
		private void cmdNoVFs_Click(object sender, EventArgs e)
		{
			gF.LstCheck(lstVoc, false);
		}
		
		private void cmdAllAccounts_Click(object sender, EventArgs e)
		{
			gF.LstCheck(lstAccounts, true);
		}
		
		private void cmdNoAccounts_Click(object sender, EventArgs e)
		{
			gF.LstCheck(lstAccounts, false);
		}
		
		private void lblPublicVFInfo_Click(object sender, EventArgs e)
		{
			optPublicVF.Checked = true;
		}
		
		private void lblPrivateVFInfo_Click(object sender, EventArgs e)
		{
			optPrivateVF.Checked = true;
		}
		
		private void chkInstalledMedia_CheckedChanged(object sender, EventArgs e)
		{
			cboInstalledMediaAction.Enabled = chkInstalledMedia.Checked;
		}
		
		private void chkPublicMedia_CheckedChanged(object sender, EventArgs e)
		{
			cboPublicMediaAction.Enabled = chkPublicMedia.Checked;
		}
		
		private void chkPrivateMedia_CheckedChanged(object sender, EventArgs e)
		{
			cboPrivateMediaAction.Enabled = chkPrivateMedia.Checked;
		}
		
		private void cmdConvertData_Click(object sender, EventArgs e)
		{
			// A fresh option object is filled from the controls, so the conversion uses the
			// current choices without changing the saved options.
			var ws = new cWinOptConvertVTX(meVSource);
			ToWinOpt(ws);
			// The convert buttons and Cancel stay locked while CmdConvertData runs between these
			// two calls.
			ConvertDataShowControls(true);
			mU.CmdConvertData(gF.LstCheckedArray(lstAccounts), ws, mStatus);
			ConvertDataShowControls(false);
		}
		
		private void cmdConvertVoc_Click(object sender, EventArgs e)
		{
			var ws = new cWinOptConvertVTX(meVSource);
			ToWinOpt(ws);
			ConvertVocShowControls(true);
			// LstVocUncheckItem lets the conversion uncheck list entries by their text.
			mU.CmdConvertVoc(gF.LstCheckedArray(lstVoc), lstVoc.Items.Count, ws, LstVocUncheckItem, mStatus);
			ConvertVocShowControls(false);
		}
		
		private void txtMainDiry_TextChanged(object sender, EventArgs e)
		{
			// Ignored while this handler switches tabs itself, so changing SelectedTab cannot run
			// the folder check again.
			if (mbChangingTab) return;
			var r = mU.TxtMainDiry_TextChanged(mFilMain.Diry);
			// Null means there is nothing to update.
			if (r == null) return;
			
			if (r.DataFound) {
				lstAccounts.Items.Clear();
				lstAccounts.Items.AddRange(r.AccountNames);
				gF.LstCheck(lstAccounts, r.PreselectAccounts);
			}
			
			// An empty VFDiry leaves the vocabulary folder unchanged.
			if (gV.StrHasContent(r.VFDiry)) mFilVoc.Diry = r.VFDiry;
			
			if (r.SuggestPublicDestVFs == gV.nTriState.True) {
				optPublicVF.Checked = true;
			}
			
			// The page is remembered only while the tab control is visible, because a hidden one
			// holds a stale selection.
			var vTabBefore = (tabConvert.Visible? tabConvert.SelectedTab: null);
			
			// Pages are rebuilt in a fixed order, data first.
			tabConvert.TabPages.Clear();
			if (r.DataFound) tabConvert.TabPages.Add(tpgData);
			if (r.VFsFound) tabConvert.TabPages.Add(tpgVF);
			// A page is only chosen when both exist. Otherwise the single page is selected anyway.
			if (r.DataAndVFsFound) {
				mbChangingTab = true;
				if ((vTabBefore != null) && tabConvert.TabPages.Contains(vTabBefore)) {
					tabConvert.SelectedTab = vTabBefore;
				}
				else {
					tabConvert.SelectedTab = ((r.DefaultVFConversion)? tpgVF: tpgData);
				}
				mbChangingTab = false;
			}
			// Hidden when the folder holds neither data nor vocabulary files.
			tabConvert.Visible = r.DataOrVFsFound;
		}
		
		private void txtVocDiry_TextChanged(object sender, EventArgs e)
		{
			if (mbChangingTab) return;
			var r = mU.TxtVocDiry_TextChanged(mFilVoc.Diry);
			if (r == null) return;
			
			cCheckedListWin<string>.ToLst(r.VFileNames, lstVoc, true);
			if (r.SuggestPublicDestVFs == gV.nTriState.True) {
				optPublicVF.Checked = true;
			}
			else if (r.SuggestPublicDestVFs == gV.nTriState.False) {
				optPrivateVF.Checked = true;
			}
			
			// The list, its buttons and the options only appear when there are files to convert.
			bool vb = (lstVoc.Items.Count > 0);
			lblVoc.Visible = vb;
			lstVoc.Visible = vb;
			cmdAllVFs.Visible = vb;
			cmdNoVFs.Visible = vb;
			pnlOptions.Visible = vb;
			cmdConvertVoc.Visible = vb;
		}
		
		internal void FromOpt()
		{
			switch (meVSource) {
				// An unknown source version leaves the controls as they are.
				default:
					return;
				case gM.nVersion.V4:
					FromWinOpt(mSession.mWinOpt.mConvertVT4);
					break;
				case gM.nVersion.V5:
					FromWinOpt(mSession.mWinOpt.mConvertVT5);
					break;
				case gM.nVersion.V6:
					FromWinOpt(mSession.mWinOpt.mConvertVT6);
					break;
			}
		}
		
		internal void ToWinOpt()
		{
			switch (meVSource) {
				// An unknown source version stores nothing.
				default:
					return;
				case gM.nVersion.V4:
					ToWinOpt(mSession.mWinOpt.mConvertVT4);
					break;
				case gM.nVersion.V5:
					ToWinOpt(mSession.mWinOpt.mConvertVT5);
					break;
				case gM.nVersion.V6:
					ToWinOpt(mSession.mWinOpt.mConvertVT6);
					break;
			}
		}

		private void FromWinOpt(cWinOptConvertVTX vOpt)
		{
			// The folder is set first because txtMainDiry_TextChanged fills lstAccounts. The
			// account loop below depends on that list.
			mFilMain.Diry = vOpt.msDirMain;
			mFilVoc.Diry = vOpt.msDirVoc;
			
			txtMainDiry.Text = vOpt.msDirMain;
			// txtMainDiry ruft txtMainDiry_TextChanged auf, wo schon diverse Checkboxes eingestellt wurden
			
			optPrivateVF.Checked = vOpt.mbVocPrivateVF;
			// Both buttons are set explicitly, so the saved choice wins over any suggestion made
			// while the folders were being set.
			optPublicVF.Checked = ! vOpt.mbVocPrivateVF;
			
			chkInstalledVF.Checked = vOpt.mbInstalledVF;
			chkInstalledMedia.Checked = vOpt.mbInstalledMedia;
			gF.SetCbo(cboInstalledMediaAction, vOpt.miInstalledMediaAction);
			chkInstalledData.Checked = vOpt.mbInstalledData;
			
			chkPublicVF.Checked = vOpt.mbCommonVF;
			chkPublicMedia.Checked = vOpt.mbCommonMedia;
			gF.SetCbo(cboPublicMediaAction, vOpt.miCommonMediaAction);
			chkPublicData.Checked = vOpt.mbCommonData;
			
			chkPrivateVF.Checked = vOpt.mbPrivateVF;
			chkPrivateMedia.Checked = vOpt.mbPrivateMedia;
			gF.SetCbo(cboPrivateMediaAction, vOpt.miPrivateMediaAction);
			chkPrivateData.Checked = vOpt.mbPrivateData;
			chkPrivateTraining.Checked = vOpt.mbPrivateTraining;
			
			// Without saved accounts, the preselection made by txtMainDiry_TextChanged stays.
			if (vOpt.AnyAccountActivated) {
				for (int i = 0; i < lstAccounts.Items.Count; i++) {
					// Saved accounts are matched to list items by their text.
					lstAccounts.SetItemChecked(i, vOpt.AccountActivated(gV.ObjStr(lstAccounts.Items[i], "")));
				}
			}
		}
		
		private void ToWinOpt(cWinOptConvertVTX vOpt)
		{
			vOpt.msDirMain = mFilMain.Diry;
			vOpt.msDirVoc = mFilVoc.Diry;
			
			// txtMainDiry_TextChanged können wir nicht aufrufen, weil wir
			// keine checkboxes neu einstellen wollen.
			
			vOpt.mbVocPrivateVF = optPrivateVF.Checked;
			
			vOpt.mbInstalledVF = chkInstalledVF.Checked;
			vOpt.mbInstalledMedia = chkInstalledMedia.Checked;
			vOpt.miInstalledMediaAction = cboInstalledMediaAction.SelectedIndex;
			vOpt.mbInstalledData = chkInstalledData.Checked;
			
			vOpt.mbCommonVF = chkPublicVF.Checked;
			vOpt.mbCommonMedia = chkPublicMedia.Checked;
			vOpt.miCommonMediaAction = cboPublicMediaAction.SelectedIndex;
			vOpt.mbCommonData = chkPublicData.Checked;
			
			vOpt.mbPrivateVF = chkPrivateVF.Checked;
			vOpt.mbPrivateMedia = chkPrivateMedia.Checked;
			vOpt.miPrivateMediaAction = cboPrivateMediaAction.SelectedIndex;
			vOpt.mbPrivateData = chkPrivateData.Checked;
			vOpt.mbPrivateTraining = chkPrivateTraining.Checked;
			
			var abld = new cWinOptConvertAccountBuilder();
			// ab 1 wegen "Negativauswahl alle außer:"
			for (int i = 1; i < lstAccounts.Items.Count; i++) {
				abld.Add(gV.ObjStr(lstAccounts.Items[i], ""), lstAccounts.GetItemChecked(i));
			}
			vOpt.SetAccounts(abld);
		}

		private void ConvertDataShowControls(bool vbInProgress)
		{
			lblConvertDataInfo.Visible = vbInProgress;
			mStatus.LabelVisible = vbInProgress;
			
			// With cmdCancel disabled, Escape and closing the window do nothing while a conversion
			// runs.
			cmdConvertVoc.Enabled = ! vbInProgress;
			cmdConvertData.Enabled = ! vbInProgress;
			cmdCancel.Enabled = ! vbInProgress;
			
			cmdCancelConvertData.Visible = vbInProgress;
			if (vbInProgress) {
				// The caption is reset because an earlier cancel left the "wird abgebrochen" text
				// on the button.
				cmdCancelConvertData.Text = mUI.Res(8610, "&Abbrechen");
				// The clicked convert button has just been disabled, so focus moves to the tab
				// control.
				gF.SecureSetFocus(tabConvert);
			}
		}

		private void ConvertVocShowControls(bool vbInProgress)
		{
			lblConvertVocInfo.Visible = vbInProgress;
			mStatus.LabelVisible = vbInProgress;
			
			cmdConvertVoc.Enabled = ! vbInProgress;
			cmdConvertData.Enabled = ! vbInProgress;
			cmdCancel.Enabled = ! vbInProgress;
			
			cmdCancelConvertVoc.Visible = vbInProgress;
			if (vbInProgress) {
				cmdCancelConvertVoc.Text = mUI.Res(8632, "&Abbrechen");
				gF.SecureSetFocus(tabConvert);
			}
		}
		
		private void LstVocUncheckItem(string vsItemText)
		{
			gF.LstCheckedSetItemChecked(lstVoc, vsItemText, false);
		}
		
		private void Cancel()
		{
			// Validates pending edits before the options are stored.
			gF.ValidateControls(this);
			
			// alle Einstellungen speichern, ohne sie zu übernehmen!
			switch (meVSource) {
				case gM.nVersion.V4:
					ToWinOpt(mSession.mWinOpt.mConvertVT4);
					break;
				case gM.nVersion.V5:
					ToWinOpt(mSession.mWinOpt.mConvertVT5);
					break;
				case gM.nVersion.V6:
					ToWinOpt(mSession.mWinOpt.mConvertVT6);
					break;
				default:
					// An unexpected version stores nothing, but the form is still hidden.
					gM.UnexpectedCase();
					break;
			}
			
			HideForm(true);
		}
	}
}
