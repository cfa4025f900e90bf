/*
 * Drives a two-step login over uLogin: first the shortcut is checked, then, if uLogin asks for it,
 * the password. Each Show overload calls PrepareShow, and ShowCommon fills the user list with a
 * suggested name and opens the form modally. After the form closes, EndShowLogin runs and the
 * result is read from uLogin: Result for a normal login, ResultMemo when called from Memo.
 * mbPasswordMode decides which step OK performs, and SetPasswordMode switches the controls and
 * clears the password each time. Enter triggers OK, while Escape, the Cancel button and a user
 * close all go through Cancel.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.User;

namespace Vok.GUI.Win.User
{
    /// <summary>
    /// Login: the user picks or types a shortcut, enters the password where the user has one, and
    /// uLogin checks both and the licence. From Memo it asks for a fellow player instead, and an
    /// empty shortcut makes a guest player. The result is read from uLogin after the form is
    /// hidden.
    /// </summary>
    internal class wLogin : Form
    {
        const cForms.nForm meForm = cForms.nForm.Login;
        uLogin mU;
        cSessionWin mSession;
        cUI mUI;
        /// <summary>
        /// Set on each show; it hides the new-user button and decides what Cancel does.
        /// </summary>
        bool mbFromMemo;
        /// <summary>
        /// While true, the shortcut box is locked and OK checks the password instead of the
        /// shortcut.
        /// </summary>
        bool mbPasswordMode;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblUser;
        private ComboBox cboUser;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button cmdNewUser;
        private Button cmdOK;
        private Button cmdCancel;

        internal wLogin(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uLogin(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            // The constructor uses the first-time modes; UIChanged and ColorsChanged are internal
            // and can be called again later with other modes.
            UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
            ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);
            mU.New2();
        }

        internal uLogin.nResult Show(uLogin.cShowArgsNormal vArgs)
        {
            mU.PrepareShow(vArgs);
            ShowCommon(vArgs);
            return mU.Result;
        }

        internal uLogin.cLoginResult Show(uLogin.cShowArgsMemo vArgs)
        {
            mU.PrepareShow(vArgs);
            ShowCommon(vArgs);
            return mU.ResultMemo;
        }

        private void ShowCommon(uLogin.cShowArgs vArgs)
        {
            mbFromMemo = vArgs.FromMemo;
            string[] sUserNames = mU.UserNames();
            cboUser.Items.Clear();
            cboUser.Items.AddRange(sUserNames);
            // The suggestion is chosen from the same list that was just loaded into the box.
            cboUser.Text = mU.SuggestedUserName(sUserNames);
            // Each show starts at the shortcut step with an empty password.
            SetPasswordMode(false);
            cmdNewUser.Visible = !mbFromMemo;
            mSession.W.ShowModalForm(meForm, this);
            // Runs after the modal show returns and before either Show overload reads its result.
            mU.EndShowLogin();
        }

        internal void UIChanged(cUI.nResolveMode veMode)
        {
            // Re-read from the session so that later uses see the session's current cUI.
            mUI = mSession.mUI;
            cUIWin.Res(mSession, this, ToolTip1, meForm, "Anmelden", veMode);
            mU.UIChanged2();
        }

        internal void ColorsChanged(cColors.nResolveMode veMode)
        {
            mSession.W.ResolveColors(this, meForm, veMode);
        }

        void SetPasswordMode(bool vbOn)
        {
            mbPasswordMode = vbOn;
            // The password is cleared on every switch, both into and out of password mode.
            txtPassword.Text = "";
            lblPassword.Visible = vbOn;
            txtPassword.Visible = vbOn;
            // Locking the box keeps the text fixed, so OK passes Login the same shortcut that
            // uLogin accepted.
            cboUser.Enabled = !vbOn;
        }

        void cmdOK_Click(object sender, EventArgs e)
        {
            OK();
        }

        void OK()
        {
            // Trimmed, so "  ab " reaches uLogin as "ab" and a shortcut of only spaces arrives
            // empty.
            string sShortcut = cboUser.Text.Trim();
            if (mbPasswordMode)
            {
                switch (mU.EnterPassword2(txtPassword.Text))
                {
                    case uLogin.nEnterPasswordResult.Accepted:
                        Login(sShortcut);
                        break;
                    case uLogin.nEnterPasswordResult.WrongCanRetry:
                        txtPassword.Text = "";
                        gF.SecureSetFocus(txtPassword);
                        break;
                    default:
                        // No retry left: back to the choice of user.
                        SetPasswordMode(false);
                        gF.SecureSetFocus(cboUser);
                        break;
                }
                return;
            }

            switch (mU.EnterUser2(sShortcut))
            {
                case uLogin.nEnterUserResult.PasswordRequired:
                    SetPasswordMode(true);
                    gF.SecureSetFocus(txtPassword);
                    break;
                case uLogin.nEnterUserResult.Accepted:
                    Login(sShortcut);
                    break;
                case uLogin.nEnterUserResult.NewUser:
                    // uLogin's result is now CreateNewUser.
                    HideForm();
                    break;
                case uLogin.nEnterUserResult.Memo:
                    // From Memo, the fellow player is created and accepted here directly, without
                    // going through Login.
                    mU.CreateNewMemoUser(sShortcut);
                    mU.AcceptUser2();
                    HideForm();
                    break;
                // Any other answer keeps the form open at the shortcut step.
                default:
                    gF.SecureSetFocus(cboUser);
                    break;
            }
        }

        /// <summary>
        /// A user whom the licence refuses stays on the login.
        /// </summary>
        void Login(string vsShortcut)
        {
            if (!mU.IsLoginAllowed())
            {
                // Back to the shortcut step, with the password cleared.
                SetPasswordMode(false);
                return;
            }
            // The last user is saved only when the login is allowed, and before the user is
            // accepted.
            mU.SaveLastUser(vsShortcut);
            mU.AcceptUser2();
            HideForm();
        }

        void cmdNewUser_Click(object sender, EventArgs e)
        {
            // When uLogin refuses, the form stays open.
            if (!mU.CanCreateNewUser(true)) return;
            mU.CmdNewUser();
            HideForm();
        }

        void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// From Memo the fellow player is dropped; otherwise the program shuts down.
        /// </summary>
        void Cancel()
        {
            if (mbFromMemo)
                mU.CancelMemo();
            else
                mU.Form_FormClosing();
            HideForm();
        }

        void HideForm()
        {
            mSession.W.FormHide(this, meForm, false);
        }

        void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.Login);
            gF.SecureSetFocus(cboUser);
        }

        void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter acts as OK from any control, because KeyPreview is on.
            if (e.KeyChar == '\r')
            {
                OK();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                Cancel();
                e.Handled = true;
            }
        }

        void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                Cancel();
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.lblUser = new Label();
            this.cboUser = new ComboBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.cmdNewUser = new Button();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            //
            // lblUser
            //
            this.lblUser.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblUser.Location = new System.Drawing.Point(12, 14);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(90, 18);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "&Kürzel:";
            //
            // cboUser
            //
            this.cboUser.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboUser.Location = new System.Drawing.Point(106, 12);
            this.cboUser.Name = "cboUser";
            this.cboUser.Size = new System.Drawing.Size(206, 21);
            this.cboUser.TabIndex = 1;
            //
            // lblPassword
            //
            this.lblPassword.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblPassword.Location = new System.Drawing.Point(12, 44);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(90, 18);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "&Passwort:";
            //
            // txtPassword
            //
            this.txtPassword.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtPassword.Location = new System.Drawing.Point(106, 42);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(206, 20);
            this.txtPassword.TabIndex = 3;
            //
            // cmdNewUser
            //
            this.cmdNewUser.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdNewUser.Location = new System.Drawing.Point(12, 76);
            this.cmdNewUser.Name = "cmdNewUser";
            this.cmdNewUser.Size = new System.Drawing.Size(120, 25);
            this.cmdNewUser.TabIndex = 4;
            this.cmdNewUser.Text = "&Neuer Anwender";
            //
            // cmdOK
            //
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdOK.Location = new System.Drawing.Point(144, 76);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(81, 25);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "&OK";
            //
            // cmdCancel
            //
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdCancel.Location = new System.Drawing.Point(231, 76);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(81, 25);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Abbrechen";
            //
            // wLogin
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(324, 113);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.cboUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cmdNewUser);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.cmdNewUser.Click += new EventHandler(this.cmdNewUser_Click);
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.Activated += new EventHandler(this.Form_Activated);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        }
    }
}
