/*
 * Runs the dialog that imports data from an older program version into the current one. The
 * constructor ties the designer's folder boxes, status label and progress box to helper objects,
 * fills captions and combos, and hands setup to mU. Show restores the stored options before the
 * dialog opens modally. Editing the main folder rebuilds the account list and decides which tab
 * pages appear, and editing the vocabulary folder refills the file list and shows or hides the
 * controls that act on it. Both convert buttons copy the current choices into a fresh options
 * object, lock the other buttons around the call, and unlock them when it returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.Upgrade;
using Vok.Core.UI;
namespace Vok.GUI.Win.Upgrade
{
	internal partial class wConvertVT3
	{
		/// <summary>
		/// Form identifier passed to every resource, colour, layout, show and hide call, so those
		/// calls address this dialog.
		/// </summary>
		private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.ConvertVT3;
        private uConvertVT3 mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        
        /// <summary>
        /// Source version; MainVersionString turns it into the text that replaces the ~1
        /// placeholder in the title and labels.
        /// </summary>
        private const gM.nVersion meVSource = gM.nVersion.V3;
        private cFileListBoxUI mFilMain;
        private cFileListBoxUI mFilVoc;
        
        private cConvertStatusUI mStatus;
        /// <summary>
        /// Both text-changed handlers return at once while this is true. It is set only around the
        /// tab selection in txtMainDiry_TextChanged.
        /// </summary>
        private bool mbChangingTab;

		

		internal wConvertVT3(cSessionWin vSession) : base()
		{
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uConvertVT3(mSession);

			InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
			
			// Starts with the early flag and becomes true only at the end of the constructor, so
			// the Size and ClientSize setters can tell whether they run during setup.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			mFilMain = new cFileListBoxWin(txtMainDiry, cmdMainDiry);
			mFilVoc = new cFileListBoxWin(txtVocDiry, cmdVocDiry, null, "", true);
			
			mStatus = new cConvertStatusWin(lblStatus, picProgress, ToolTip1, mSession.mColors);

            mControlsV7 = new cControlsV7Win(this);
			
            cUIWin.Res(mSession, this, ToolTip1, meForm, gV.Tx(mUI.Res(7029, "Datenimport aus Version ~1"), cInstallInfo.MainVersionString(meVSource)));
			
            lblEnterDiry.Text = gV.Tx(mUI.Res(7030, "Bitte stellen Sie den Ordner ein, in dem sich die alte Version des+V+trainers (Version ~1) befindet:"), cInstallInfo.MainVersionString(meVSource));
            lblInfoData.Text = gV.Tx(mUI.Res(7031, "Bitte wählen Sie aus, welche Daten aus Version ~1 kopiert und ins Datenformat von Version ~2 umgewandelt werden sollen. Beim ersten Start von Version ~2 sollten Sie alle Daten übertragen. Version ~1 kann anschließend deinstalliert werden."), cInstallInfo.MainVersionString(meVSource), cInstallInfo.MainVersionString(gM.nVersion.V6));
            // The combo items come from '#'-separated resource strings. The last argument is 0 for
            // the installed-data combo but 1 for the public and private combos.
            gF.CboFill(cboInstalledMediaAction, mUI.Res(7032, "Kopieren#Verschieben#"), 0);
            gF.CboFill(cboPublicMediaAction, mUI.Res(7033, "Kopieren#Verschieben#"), 1);
            gF.CboFill(cboPrivateMediaAction, mUI.Res(7034, "Kopieren#Verschieben#"), 1);
            // With the V7 skin, the installed-data checkbox gets a shorter caption that names only
            // dictionaries.
            if (gM.Skin.V7)
            {
                chkInstalledData.Text = mUI.Res(10403, "Wörterbücher");
            }

			mSession.W.ResolveColors(this, meForm);
			
			// Only a starting value: Show later overwrites both folders with the stored options
			// through FromWinOpt.
			mFilMain.Diry = uConvertVT3.ExpectedDiry();

            mU.New2();
			
			mbInitializeDone = true;
		}

        /// <summary>
        /// Order matters: mU is prepared first, then stored options are applied, then labels that
        /// name the current Windows user are filled. The modal call comes last, so everything is
        /// set before the user sees it.
        /// </summary>
        internal void Show(uConvertVT3.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            FromWinOpt(mSession.mWinOpt.mConvertVT3);
            lblPrivate.Text = gV.Tx(mUI.Res(7035, "Persönliche Daten für ~1:"), Environment.UserName);
            lblAccountInfo.Text = gV.Tx(mUI.Res(7414, "Bitte markieren Sie oben, welche Anwenderkonten übertragen werden sollen, um unter dem aktuellen Windows-Benutzerkonto '~1' zur Verfügung zu stehen. Für die markierten Anwender werden übertragen:"), Environment.UserName);
            
            mSession.W.ShowModalForm(meForm, this);
        }

		/// <summary>
		/// Hides the base property so cFormsWin can adjust the auto-scale mode before the new size
		/// is applied. ClientSize below does the same.
		/// </summary>
		public new Size Size {
			get { return base.Size; }
			set { cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                  base.Size = value;
		        }
		}
		
		public new Size ClientSize {
			get { return base.ClientSize; }
			set { cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                  base.ClientSize = value;
		        }
		}
        private void Form_Activated(object sender, System.EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        private void Form_Shown(object sender, System.EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.Convert);
        }

        /// <summary>
        /// A close started by the user is always cancelled. When cmdCancel is enabled, its handler
        /// saves options and hides the form instead. While a conversion runs, cmdCancel is
        /// disabled, so the request is simply refused. Closes not started by the user pass through
        /// untouched.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e)) {
                if (cmdCancel.Enabled)
                    cmdCancel_Click(null, null);
                e.Cancel = true;
            }
        }

        private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession);
            e.Cancel = true;
        }

        private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 27 is Escape. It acts like the close button only while that button is
            // enabled; otherwise the key stays unhandled.
            if (e.KeyChar == 27 && cmdCancel.Enabled) {
                cmdCancel_Click(null, null);
                e.Handled = true;
            }
        }

        public void HideForm(bool vbClose)
        {
            mSession.W.FormHide(this, meForm, vbClose);
        }

		private void cmdCancel_Click(object sender, EventArgs e)
		{
            // Controls are validated before their values are copied, so a pending edit is included
            // in the saved options.
            gF.ValidateControls(this);
			ToWinOpt(mSession.mWinOpt.mConvertVT3);
			HideForm(true);
		}

		private void cmdCancelConvertVoc_Click(object sender, EventArgs e)
		{
			// The caption changes before the cancel request goes out, so the button already shows
			// the cancelling text. ConvertVocShowControls restores the caption at the next run.
			cmdCancelConvertVoc.Text = mUI.Res(7037, "{{Umwandlungsvorgang}} wird abgebrochen...");
			mU.CancelConvertVoc2();
		}

		private void cmdCancelConvertData_Click(object sender, EventArgs e)
		{
			cmdCancelConvertData.Text = mUI.Res(7038, "{{Umwandlungsvorgang}} wird abgebrochen...");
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
			// Each media-action combo is usable only while its media checkbox is checked. Because
			// FromWinOpt sets Checked, restoring options updates the combos as well whenever the
			// value changes.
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

        private void cmdConvertData_Click(object sender, System.EventArgs e)
        {
            // A new options object is used, so running a conversion does not change the session's
            // stored options. In this class only cmdCancel_Click writes those.
            cWinOptConvertVT3 lWinOpt = new cWinOptConvertVT3();
            ToWinOpt(lWinOpt);
            
            ConvertDataShowControls(true);
            mU.CmdConvertData(gF.LstCheckedArray(lstAccounts), lWinOpt, mStatus);
            ConvertDataShowControls(false);
        }

        private void cmdConvertVoc_Click(object sender, EventArgs e)
        {
            cWinOptConvertVT3 lWinOpt = new cWinOptConvertVT3();
            ToWinOpt(lWinOpt);
            
            ConvertVocShowControls(true);
            // Passes the checked file names, the total entry count, and a callback that unchecks
            // one list entry by its text.
            mU.CmdConvertVoc(gF.LstCheckedArray(lstVoc), lstVoc.Items.Count, lWinOpt, LstVocUncheckItem, mStatus);
            ConvertVocShowControls(false);
        }

        private void txtMainDiry_TextChanged(object sender, System.EventArgs e)
        {
            if (mbChangingTab) {
                return;
            }
            
            // A null result leaves the whole dialog unchanged.
            cConvert.cMainDiryChangedResult lResult = mU.TxtMainDiry_TextChanged(mFilMain.Diry);
            if (lResult == null) {
                return;
            }

            // The account list is replaced only when data was found. Otherwise the previous
            // entries stay.
            if (lResult.DataFound) {
                lstAccounts.Items.Clear();
                lstAccounts.Items.AddRange(lResult.AccountNames);
                gF.LstCheck(lstAccounts, lResult.PreselectAccounts);
            }
            if (gV.StrHasContent(lResult.VFDiry))
            {
                mFilVoc.Diry = lResult.VFDiry;
            }
            // Only a True suggestion changes the choice here. Unlike the vocabulary handler, False
            // does not select the private option.
            if (lResult.SuggestPublicDestVFs == gV.nTriState.True)
            {
                optPublicVF.Checked = true;
            }
            
            // The previous tab is remembered only if the tab control was visible. Example: the
            // user was on tpgVF and the new folder has both kinds. Both pages are re-added and
            // tpgVF stays selected. If the control was hidden, DefaultVFConversion picks the page.
            TabPage lTabSelected = tabConvert.Visible ? tabConvert.SelectedTab : null;
            tabConvert.TabPages.Clear();
            if (lResult.DataFound) {
                tabConvert.TabPages.Add(tpgData);
            }
            if (lResult.VFsFound) {
                tabConvert.TabPages.Add(tpgVF);
            }
            // With only one kind found, just that page exists, so no selection is needed.
            if (lResult.DataAndVFsFound)
            {
                mbChangingTab = true;
                if (lTabSelected != null && tabConvert.TabPages.Contains(lTabSelected)) {
                    tabConvert.SelectedTab = lTabSelected;
                } else {
                    tabConvert.SelectedTab = lResult.DefaultVFConversion ? tpgVF : tpgData;
                }
                mbChangingTab = false;
            }
            // If neither kind is found, the whole tab area is hidden.
            tabConvert.Visible = lResult.DataOrVFsFound;
        }

        private void txtVocDiry_TextChanged(object sender, System.EventArgs e)
        {
            if (mbChangingTab) {
                return;
            }
            
            cConvert.cVocDiryChangedResult lResult = mU.TxtVocDiry_TextChanged(mFilVoc.Diry);
            if (lResult == null) {
                return;
            }
            
            cCheckedListWin<string>.ToLst(lResult.VFileNames, lstVoc, true);
            // The suggestion is a tri-state: True picks public, False picks private, and any other
            // value keeps the user's current choice.
            if (lResult.SuggestPublicDestVFs == gV.nTriState.True)
            {
                optPublicVF.Checked = true;
            }
            else if (lResult.SuggestPublicDestVFs == gV.nTriState.False)
            {
                optPrivateVF.Checked = true;
            }
            // An empty list hides the heading, the list, both marking buttons, the options panel
            // and the convert button. The cancel button and info label are left as they are.
            bool lbVJAvailable = lstVoc.Items.Count > 0;
            
            lblVoc.Visible = lbVJAvailable;
            lstVoc.Visible = lbVJAvailable;
            cmdAllVFs.Visible = lbVJAvailable;
            cmdNoVFs.Visible = lbVJAvailable;
            pnlOptions.Visible = lbVJAvailable;
            cmdConvertVoc.Visible = lbVJAvailable;
        }

        private void FromWinOpt(cWinOptConvertVT3 vOpt)
        {
            // Both folder helpers are set, and the main text box is also written directly with the
            // same value.
            mFilMain.Diry = vOpt.msDirMain;
            mFilVoc.Diry = vOpt.msDirVoc;
            txtMainDiry.Text = vOpt.msDirMain;
            
            // Both radio buttons are set explicitly, so the pair always matches the stored flag.
            optPrivateVF.Checked = vOpt.mbVocPrivateVF;
            optPublicVF.Checked = !vOpt.mbVocPrivateVF;
            
            chkInstalledVF.Checked = vOpt.mbInstalledVF;
            chkInstalledMedia.Checked = vOpt.mbInstalledMedia;
            gF.SetCbo(cboInstalledMediaAction, vOpt.miInstalledMediaAction);
            chkInstalledData.Checked = vOpt.mbInstalledData;
            
            chkPublicVF.Checked = vOpt.mbPublicVF;
            chkPublicMedia.Checked = vOpt.mbPublicMedia;
            gF.SetCbo(cboPublicMediaAction, vOpt.miPublicMediaAction);
            chkPublicData.Checked = vOpt.mbPublicData;
            
            chkPrivateVF.Checked = vOpt.mbPrivateVF;
            chkPrivateMedia.Checked = vOpt.mbPrivateMedia;
            gF.SetCbo(cboPrivateMediaAction, vOpt.miPrivateMediaAction);
            chkPrivateData.Checked = vOpt.mbPrivateData;
            chkPrivateTraining.Checked = vOpt.mbPrivateTraining;
            
            // Account check states are restored only if the stored options activate at least one
            // account. Otherwise the checks already in the list are kept. Entries are matched by
            // their text.
            if (vOpt.AnyAccountActivated) {
                for (int I = 0; I < lstAccounts.Items.Count; I++) {
                    lstAccounts.SetItemChecked(I, vOpt.AccountActivated(gV.ObjStr(lstAccounts.Items[I])));
                }
            }
        }

        private void ToWinOpt(cWinOptConvertVT3 vOpt)
        {
            vOpt.msDirMain = mFilMain.Diry;
            vOpt.msDirVoc = mFilVoc.Diry;
            
            vOpt.mbVocPrivateVF = optPrivateVF.Checked;
            
            vOpt.mbInstalledVF = chkInstalledVF.Checked;
            vOpt.mbInstalledMedia = chkInstalledMedia.Checked;
            // SelectedIndex is stored as is, so a combo with no selection gives -1.
            vOpt.miInstalledMediaAction = cboInstalledMediaAction.SelectedIndex;
            vOpt.mbInstalledData = chkInstalledData.Checked;
            
            vOpt.mbPublicVF = chkPublicVF.Checked;
            vOpt.mbPublicMedia = chkPublicMedia.Checked;
            vOpt.miPublicMediaAction = cboPublicMediaAction.SelectedIndex;
            vOpt.mbPublicData = chkPublicData.Checked;
            
            vOpt.mbPrivateVF = chkPrivateVF.Checked;
            vOpt.mbPrivateMedia = chkPrivateMedia.Checked;
            vOpt.miPrivateMediaAction = cboPrivateMediaAction.SelectedIndex;
            vOpt.mbPrivateData = chkPrivateData.Checked;
            vOpt.mbPrivateTraining = chkPrivateTraining.Checked;
            
            // Every account is recorded with its check state, not only the checked ones.
            cWinOptConvertAccountBuilder lAccounts = new cWinOptConvertAccountBuilder();
            for (int I = 0; I < lstAccounts.Items.Count; I++) {
                lAccounts.Add(gV.ObjStr(lstAccounts.Items[I]), lstAccounts.GetItemChecked(I));
            }
            vOpt.SetAccounts(lAccounts);
        }

        /// <summary>
        /// While running, both convert buttons and the close button are disabled. That blocks a
        /// second conversion and also blocks the Escape and window-close paths. The cancel caption
        /// is reset because its click handler replaces it.
        /// </summary>
        private void ConvertDataShowControls(bool vbInProgress)
        {
            lblConvertDataInfo.Visible = vbInProgress;
            mStatus.LabelVisible = vbInProgress;
            
            cmdConvertVoc.Enabled = ! vbInProgress;
            cmdConvertData.Enabled = ! vbInProgress;
            cmdCancel.Enabled = ! vbInProgress;
            
            cmdCancelConvertData.Visible = vbInProgress;
            if (vbInProgress)
            {
                cmdCancelConvertData.Text = mUI.Res(7039, "&Abbrechen");
                gF.SecureSetFocus(tabConvert);
            }
        }

        /// <summary>
        /// Same as ConvertDataShowControls, but it uses the vocabulary info label and cancel
        /// button.
        /// </summary>
        private void ConvertVocShowControls(bool vbInProgress)
        {
            lblConvertVocInfo.Visible = vbInProgress;
            mStatus.LabelVisible = vbInProgress;
            
            cmdConvertVoc.Enabled = ! vbInProgress;
            cmdConvertData.Enabled = ! vbInProgress;
            cmdCancel.Enabled = ! vbInProgress;
            
            cmdCancelConvertVoc.Visible = vbInProgress;
            if (vbInProgress)
            {
                cmdCancelConvertVoc.Text = mUI.Res(7061, "&Abbrechen");
                gF.SecureSetFocus(tabConvert);
            }
        }

        /// <summary>
        /// Callback given to CmdConvertVoc. It clears the check of the lstVoc entry whose text
        /// equals vsItemText.
        /// </summary>
        private void LstVocUncheckItem(string vsItemText)
        {
            gF.LstCheckedSetItemChecked(lstVoc, vsItemText, false);
        }
	}
}
