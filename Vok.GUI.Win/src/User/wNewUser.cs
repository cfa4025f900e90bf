/*
 * Runs the dialog where a first or new user enters name, shortcut, optional password, interface
 * language and color scheme, or where an existing user edits them. The form handles only the
 * controls; the uNewUser object in mU holds the logic and the result. The constructor builds the
 * controls, resolves texts and colors, and calls mU.New2. Show then hands the arguments to
 * mU.PrepareShow, fills the controls, shows the form modally and returns mU.Result once OKCall or
 * Cancel has hidden it. The flags mbInitializeDone, mbChangingCboUI and mbChangingCboColors stop
 * event handlers from acting on changes the code makes itself.
 */
#region Using

using System;
using System.Windows.Forms;
using Vok.Core.Lang;
using Vok.Core;
using Vok.Core.Access;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.GUI.Win;
using Vok.Data.Win;

#endregion Using

namespace Vok.GUI.Win.User
{
    internal partial class wNewUser : Form
    {

        internal const nForm meForm = nForm.NewUser;

        /// <summary>
        /// Holds the dialog logic and result; it is created in the constructor before
        /// InitializeComponent, so it exists when the first events fire.
        /// </summary>
        private uNewUser mU;
        private bool InstanceFieldsInitialized;
        /// <summary>
        /// While this is false, the name and shortcut TextChanged handlers and the combo handlers
        /// do nothing, so cmdOK keeps the Enabled = false set by the designer. The Size and
        /// ClientSize setters also pass it on.
        /// </summary>
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        /// <summary>
        /// Stays null until Show runs, so UIChanged during construction falls back to the texts for
        /// an existing user.
        /// </summary>
        private uNewUser.cShowArgs mShowArgs;
        private bool mbChangingCboUI;
        private bool mbChangingCboColors;

        internal wNewUser(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;

            // A fresh instance always has this flag false, so mU is created exactly once, here.
            if (!InstanceFieldsInitialized)
            {
                mU = new uNewUser(mSession);
                InstanceFieldsInitialized = true;
            }

            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // Initialisierungen nach InitializeComponent ()
            cMonoProblemWin.InitializeComponent2(this);

            // mControlsV7-Objekt
            mControlsV7 = new cControlsV7Win(this);

            // UI und Colors setzen
            UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
            // The flag is set from cMonoProblemWin between the two resolve calls, so ColorsChanged
            // and any size changes it causes see that value rather than false.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);

            // Anwendereigenschaften festlegen
            mU.New2();

            // cmdOK.Enabled = False wird zuverlässig zu Show gebracht
            mbInitializeDone = true;
        }

        /// <summary>
        /// Hides Form.Show. The call blocks in ShowModalForm until the form is hidden, then reads
        /// the result that mU.OK or mU.Cancel2 left behind.
        /// </summary>
        internal new uNewUser.nResult Show(uNewUser.cShowArgs vArgs)
        {
            mShowArgs = vArgs;

            mU.PrepareShow(vArgs);

            // frm
            UIChanged(cUI.nResolveMode.RefreshFromTag);

            // Keeps cboColors_SelectedIndexChanged from forwarding to mU while the list is
            // rebuilt.
            mbChangingCboColors = true;
            cboColors.Items.Clear();
            cboColors.Items.AddRange(mU.ColorFiles());
            mbChangingCboColors = false;

            // The shortcut can only be typed for a first or new user; otherwise it is shown
            // read-only.
            TxtShortcutSetText(vArgs.UserShortcut, !vArgs.IsFirstOrNewUser);
            txtName.Text = vArgs.UserName;
            // Both password fields get the stored password, so an unchanged password already
            // counts as confirmed.
            TxtsPasswordText = vArgs.UserPassword;

            CurUserInterfaceLang = vArgs.UserInterfaceIsoLang;
            CboColorsSelectedItem = vArgs.UserColors;

            // The method receives whether the list holds more than one entry; the label and combo
            // are shown or hidden together.
            bool bVisible = vArgs.ColorSelectionVisible(mSession, cboColors.Items.Count > 1);
            cboColors.Visible = bVisible;
            lblColors.Visible = bVisible;

            // Diese Form modal anzeigen
            mSession.W.ShowModalForm(nForm.NewUser, this);

            return mU.Result;
        }

        new public System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }

            set
            {
                // Because this hides the base property, only calls made through the wNewUser type
                // pass through here. The helper receives the new size and whether initialization
                // is done before the base applies it.
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.NewUser);
                base.Size = value;
            }
        }

        public new System.Drawing.Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }

            set
            {
                // The designer's ClientSize assignment in InitializeComponent comes through here
                // while mbInitializeDone is still false.
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.NewUser);
                base.ClientSize = value;
            }
        }

        private void Form_Activated(object sender, System.EventArgs e)
        {
            cFormsWin.FormActivated(this, nForm.NewUser);
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, nForm.NewUser);

            // Expliziter Aufruf wichtig wenn Dialog von modalem Dialog aufgerufen wird
            gM.OS.CursorSetDefault();

            // Hilfethema setzen
            mSession.SetHelpTopic(this, cHelp.nTopic.NewUser);

            // So liegt der Return-Fokus auf dem ersten Feld, und man kann mit Return weiterschalten.
            if (mShowArgs.IsFirstOrNewUser)
            {
                // For an existing user the shortcut is read-only, so focus goes to the language
                // combo instead of the name.
                gF.SecureSetFocus(txtName);
            }
            else
            {
                gF.SecureSetFocus(cboUserInterfaceLang);
            }
        }

        private void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPreview is on, so the form sees keys first. Return submits only while cmdOK is
            // enabled; Escape (27) cancels.
            if (e.KeyChar == '\r')
            {
                if (cmdOK.Enabled)
                {
                    OKCall();
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == (char)27)
            {
                // Cancel
                Cancel();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user is turned into Cancel, which hides the form through the session;
            // the close itself is stopped.
            if (gF.UserIsClosing(e))
            {
                Cancel();
                // Close abbrechen, ansonsten gibt es Boom
                e.Cancel = true;
            }
        }

        private void txtName_TextChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone) CmdOKEnable();
        }

        private void txtName_Enter(object sender, System.EventArgs e)
        {
            gF.TxtEnter(sender, e);
        }

        private void txtName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Return moves focus from name to shortcut instead of submitting.
            if (e.KeyChar == '\r' && Visible && Enabled)
            {
                // txtShortcut muss Focus setzen, weil man sonst mit Tab nicht weiterspringen kann
                gF.SecureSetFocus(txtShortcut);
                // Keypress löschen, sonst mit NumPad-Enter von diesem Control zum Ende-CmdButton
                e.Handled = true;
            }
        }

        private void txtPassword_Enter(object sender, System.EventArgs e)
        {
            gF.TxtEnter(sender, e);
        }

        private void txtPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && Visible && Enabled)
            {
                // txtPassword2 muss Focus setzen, sonst springt Tab nicht weiter
                gF.SecureSetFocus(txtPassword2);
                e.Handled = true;
            }
            else if (mU.TxtPasswordContainsOldPassword(txtPassword.Text))
            {
                txtPassword.Text = "";
            }
        }

        private void txtPassword2_Enter(object sender, System.EventArgs e)
        {
            gF.TxtEnter(sender, e);
        }

        private void txtPassword2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                OKCall();
                e.Handled = true;
            }
        }

        private void txtShortcut_TextChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone) CmdOKEnable();
        }

        private void CmdOKEnable()
        {
            // Both name and shortcut must have content; for example, name "abc" with an empty
            // shortcut leaves OK disabled.
            cmdOK.Enabled = gV.StrHasContent(txtName.Text) && gV.StrHasContent(txtShortcut.Text);
        }

        private void txtShortcut_Enter(object sender, System.EventArgs e)
        {
            gF.TxtEnter(sender, e);
        }

        private void txtShortcut_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;

                OKCall();
            }
            else if (mU.CharIsInvalid(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void cmdOK_Click(System.Object sender, System.EventArgs e)
        {
            OKCall();
        }

        private void OKCall()
        {
            gF.ValidateControls(this);

            // Entry 0 of cboColors stands for no color file and is sent as ""; any other entry is
            // sent by its text. This matches CboColorsSelectedItem, which maps "" back to entry 0.
            string sColorFile = cboColors.SelectedIndex == 0 ? "" : cboColors.Text;

            // On PasswordWrong both password fields are cleared and the dialog stays open for a
            // new try. On Success the form is hidden, which ends the modal Show. Any other result
            // leaves the form unchanged.
            switch (mU.OK((txtShortcut.Text), (txtName.Text), (txtPassword.Text), (txtPassword2.Text), cboKeyboardLang.Text, sColorFile, CurUserInterfaceLang, CurProgramLevel))
            {
                case uNewUser.nOkResult.PasswordWrong:
                    TxtsPasswordText = "";
                    break;

                case uNewUser.nOkResult.Success:
                    gM.OS.CursorSetDefault();
                    HideForm();
                    break;
            }
        }

        private void cmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            Cancel();
        }

        private void Cancel()
        {
            gF.ValidateControls(this);

            // mU records the cancellation, and Show returns its result after the form is hidden.
            mU.Cancel2();

            HideForm();
        }

        /// <summary>
        /// F1 und Hilfe-Ereignis der Titelleiste
        /// </summary>
        private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession, false);
            e.Cancel = true;
        }

        private void cboUserInterfaceLang_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 after Items.Clear, so that case is skipped along with changes
            // made by the code itself.
            if (mbInitializeDone && !mbChangingCboUI && cboUserInterfaceLang.SelectedIndex >= 0)
            {
                mU.CboUserInterfaceLang_SelectedIndexChanged(CurUserInterfaceLang);

                // Resolves all texts again in the new language; RefreshFromTag keeps the user's
                // current choice when the list is rebuilt.
                UIChanged(cUI.nResolveMode.RefreshFromTag);
            }
        }

        private void cboColors_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone && !mbChangingCboColors)
            {
                // mU gets both index and text, since entry 0 means no color file.
                mU.CboColors_SelectedIndexChanged(cboColors.SelectedIndex, cboColors.Text);

                // frm
                ColorsChanged(cColors.nResolveMode.RefreshFromTag);
            }
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            // Passwort-2-Felder nur anzeigen, wenn ein Passwort eingegeben ist
            bool bVisible = gV.StrHasContent(txtPassword.Text);
            lblPassword2.Visible = bVisible;
            // Hiding the confirmation field does not clear its text.
            txtPassword2.Visible = bVisible;
        }

        private void HideForm()
        {
            // Clearing first means a reused instance starts empty; the emptied language list is
            // refilled by the next Show.
            ClearControls();

            mSession.W.FormHide(this, nForm.NewUser, true);
        }

        private string CboColorsSelectedItem
        {
            set
            {
                mbChangingCboColors = true;
                // Empty or null selects entry 0. An unknown name gives IndexOf -1, and Math.Max
                // turns that into 0, so a missing file also falls back to entry 0.
                if (string.IsNullOrEmpty(value))
                {
                    gF.SetCbo(cboColors, 0);
                }
                else
                {
                    gF.SetCbo(cboColors, Math.Max(cboColors.Items.IndexOf(value), 0));
                }
                mbChangingCboColors = false;
            }
        }

        private void TxtShortcutSetText(string vsText, bool vbReadOnly)
        {
            txtShortcut.Text = vsText;

            txtShortcut.ReadOnly = vbReadOnly;
            // A read-only shortcut takes the system control colors, so it looks different from an
            // editable field.
            if (vbReadOnly)
            {
                txtShortcut.BackColor = mSession.mColors.Col(cColors.nType.SystemControl);
                txtShortcut.ForeColor = mSession.mColors.Col(cColors.nType.SystemControlText);
            }
            else
            {
                txtShortcut.BackColor = mSession.mColors.Col(cColors.nType.SystemWindow);
                txtShortcut.ForeColor = mSession.mColors.Col(cColors.nType.SystemWindowText);
            }
        }

        private string TxtsPasswordText
        {
            set
            {
                txtPassword.Text = value;
                txtPassword2.Text = value;
            }
        }

        internal void ClearControls()
        {
            txtName.Text = "";
            txtShortcut.Text = "";
            txtPassword.Text = "";
            txtPassword2.Text = "";
            cboKeyboardLang.Text = "";

            mbChangingCboUI = true;
            cboUserInterfaceLang.Items.Clear();
            mbChangingCboUI = false;
        }

        private cIsoLang CurUserInterfaceLang
        {
            get
            {
                try
                {
                    // With nothing selected, or if the item is not a cIsoLangCboItem, the
                    // session's current language is returned instead.
                    if (cboUserInterfaceLang.SelectedItem != null)
                    {
                        return ((cIsoLangCboItem)cboUserInterfaceLang.SelectedItem).IsoLang;
                    }
                    else
                    {
                        return mUI.CurIsoLang;
                    }
                }
                catch (Exception)
                {
                    return mUI.CurIsoLang;
                }
            }
            set
            {
                // Anwendersprache bei Neuanmeldung
                if (cboUserInterfaceLang.Items.Count == 0) return;

                try
                {
                    int iC;
                    for (iC = 0; iC < cboUserInterfaceLang.Items.Count; iC++)
                    {
                        cIsoLangCboItem liItem = (cIsoLangCboItem)cboUserInterfaceLang.Items[iC];
                        // Linear search for the first matching language; if none matches, the
                        // selection stays as it was.
                        if (liItem.IsoLang.IsEqual(value, true))
                        {
                            cboUserInterfaceLang.SelectedIndex = iC;
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    // Platz 0 ist vorgegeben
                }
            }
        }

        private cShow.nLevel CurProgramLevel
        {
            get
            {
                // The level sent to mU.OK is always L2, whatever cboLevel shows.
                return cShow.nLevel.L2;
            }
            set
            {
            }
        }

        public void ColorsChanged(cColors.nResolveMode veMode)
        {
            mSession.W.ResolveColors(this, nForm.NewUser, veMode);
        }

        public void UIChanged(cUI.nResolveMode veMode)
        {
            cUI UI = mU.CurUI;

            cUIWin.Res(mSession, this, ToolTip1, nForm.NewUser, "", veMode, UI);

            // mShowArgs is null during construction, so the texts for existing users are used
            // then.
            bool bFirstOrNewUser = mShowArgs != null && mShowArgs.IsFirstOrNewUser;
            // Titelzeile und Info
            string sT = bFirstOrNewUser ? UI.Res(2420, "Neuer Anwender") : UI.Res(6008, "Anwendereinstellungen");
            cFormsWin.SetFrmTitle(this, nForm.NewUser, sT);
            lblNewUserWelcome.Text = bFirstOrNewUser ? UI.Res(6007, "Herzlich willkommen zum+V+trainer!") : UI.Res(6009, "Anwendereinstellungen");

            var sbX = new System.Text.StringBuilder();
            if (bFirstOrNewUser)
            {
                sbX.AppendLine(UI.Res(2421, "Damit das Programm Ihre persönlichen Lernergebnisse für Sie festhalten kann, geben Sie bitte Ihren Namen und ein Kürzel ein (z.B. Ihre Initialen), mit dem Sie sich bei jedem Programmstart identifizieren können!"));
                sbX.AppendLine().Append(UI.Res(2422, "Wenn Sie Ihre Ergebnisse vor dem Zugriff anderer schützen wollen, geben Sie außerdem ein Passwort ein und wiederholen Sie es im zweiten Feld zur Bestätigung."));
            }
            else
            {
                sbX.AppendLine(UI.Res(6010, "Mit diesem Menü können Sie Namen und Menü-Sprache ändern. Das Kürzel, mit dem Sie sich beim Programmstart identifizieren, kann nicht verändert werden!"));
                sbX.AppendLine().Append(UI.Res(6011, "Durch Eingaben in den Passwort-Feldern können Sie Ihre Lernergebnisse vor dem Zugriff anderer schützen; wenn Sie die Felder löschen, wird der Passwortschutz aufgehoben."));
            }
            lblInfoShortcut.Text = sbX.ToString();
            // Info Name und Kürzel
            lblTitleName.Text = UI.Res(6012, "Wie möchten Sie vom+V+trainer angesprochen werden?");
            lblTitleShortcut.Text = UI.Res(6013, "Wie möchten Sie sich beim Starten des+V+trainers anmelden?");
            // Cancel-Button
            bool bFirstUser = mShowArgs != null && mShowArgs.IsFirstUser;
            // The very first user gets a different label for the cancel button.
            cmdCancel.Text = bFirstUser ? UI.Res(7463, "B&eenden") : UI.Res(7464, "&Abbrechen");

            // cboUserInterfaceLang
            cIsoLang SelectedIsoLang = veMode == cUI.nResolveMode.RefreshFromTag ? CurUserInterfaceLang : mSession.mUI.CurIsoLang;
            // Without this flag the rebuild would fire cboUserInterfaceLang_SelectedIndexChanged,
            // which calls UIChanged again.
            mbChangingCboUI = true;
            // Late binding, weil Liste erst in PrepareShow in mSession.mLang gesetzt wird
            cIsoLangCboItem[] aItems = mU.UserInterfaces();
            cboUserInterfaceLang.Items.Clear();
            cboUserInterfaceLang.Items.AddRange(aItems);
            CurUserInterfaceLang = SelectedIsoLang;
            mbChangingCboUI = false;
        }
    } // end Class
}
