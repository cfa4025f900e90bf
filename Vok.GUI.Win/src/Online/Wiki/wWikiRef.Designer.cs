namespace Vok.GUI.Win.Online.Wiki
{
    internal class wWikiRef : global::System.Windows.Forms.Form
    {
        private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.WikiRef;
        internal wWikiRef(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            {
                mU = new Vok.Core.Online.Wiki.uWikiRef(mSession);
            }
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            txtCaption.MaxLength = 32;
            gF.CboFill(cboLocation, mUI.Res(8871, "Für alle Anwender auf diesem Computer sichtbar#Nur unter Ihrem Anwender-Kürzel sichtbar"));
            LblUrlCreateAccountForeColorMouseOver = false;
            mU.New2();
            mbInitializeDone = true;
        }

        private cSessionWin mSession;
        private Vok.Core.cUI mUI;
        private cControlsV7Win mControlsV7;
        private Vok.Core.Online.Wiki.uWikiRef mU;

        internal bool Show(Vok.Core.Online.Wiki.uWikiRef.cShowArgs vShowArgs)
        {
            var rOpt = mU.PrepareShow(vShowArgs);
            cFormsWin.SetFrmTitle(this, meForm, vShowArgs.Title(mUI));
            txtBaseUrl.Text = vShowArgs.BaseUrl;
            txtCaption.Text = vShowArgs.Caption;
            txtDescription.Text = vShowArgs.Description;
            gF.SetCbo(cboLocation, vShowArgs.IsPersonal ? 1 : 0);
            FromWikiAccount(rOpt);
            txtBaseUrl.ReadOnly = !vShowArgs.IsCreateNew;
            txtCaption.ReadOnly = vShowArgs.IsOfficial;
            txtDescription.ReadOnly = vShowArgs.IsOfficial;
            cboLocation.Enabled = !vShowArgs.IsOfficial;
            cmdDelete.Visible = vShowArgs.IsUserGenerated;
            mSession.W.ShowModalForm(meForm, this);
            return mU.Result;
        }

        public global::System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                base.Size = value;
            }
        }

        public global::System.Drawing.Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }
            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                base.ClientSize = value;
            }
        }

        private void Form_Activated(object sender, global::System.EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        private void Form_Shown(object sender, global::System.EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            Vok.Core.gM.OS.CursorSetDefault();
            if (mU.IsWikiRefTypeCreateNew)
            {
                mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.WikiRef_New);
                gF.SecureSetFocus(txtBaseUrl);
                txtBaseUrl.SelectionStart = txtBaseUrl.Text.Length;
            }
            else
            {
                mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.WikiRef_Settings);
                gF.SecureSetFocus(txtUserName);
            }
        }

        private void Form_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                if (gF.IsClickable(cmdCancel))
                {
                    mU.Cancel();
                    HideForm();
                    e.Handled = true;
                }
            }
        }

        private void Form_HelpButtonClicked(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession);
            e.Cancel = true;
        }

        private void cmdCancel_Click(object sender, global::System.EventArgs e)
        {
            mU.Cancel();
            HideForm();
        }

        private void cmdDelete_Click(object sender, global::System.EventArgs e)
        {
            mU.CmdDelete(txtCaption.Text);
            HideForm();
        }

        private void cmdOK_Click(object sender, global::System.EventArgs e)
        {
            bool bLocationPersonal = (cboLocation.SelectedIndex == 1);
            var ro = mU.OK(CurBaseUrl, CurWikiCaption, txtUserName.Text, txtPassword.Text, txtDescription.Text, bLocationPersonal);
            if (ro.HasMessage)
            {
                mUI.MsgBoxWithProgramTitle(ro.Message);
            }
            switch (ro.Action)
            {
                case Vok.Core.Online.Wiki.uWikiRef.cOkResult.nAction.FocusBaseUrl:
                    {
                        gF.SecureSetFocus(txtBaseUrl);
                        break;
                    }

                case Vok.Core.Online.Wiki.uWikiRef.cOkResult.nAction.FocusCaption:
                    {
                        gF.SecureSetFocus(txtCaption);
                        break;
                    }

                case Vok.Core.Online.Wiki.uWikiRef.cOkResult.nAction.FocusPassword:
                    {
                        gF.SecureSetFocus(txtPassword);
                        break;
                    }

                case Vok.Core.Online.Wiki.uWikiRef.cOkResult.nAction.FocusUserName:
                    {
                        gF.SecureSetFocus(txtUserName);
                        break;
                    }

                case Vok.Core.Online.Wiki.uWikiRef.cOkResult.nAction.HideForm:
                    {
                        HideForm();
                        break;
                    }

                case Vok.Core.Online.Wiki.uWikiRef.cOkResult.nAction.None:
                    {
                        break;
                    }
                // Nichts gefunden, was geändert werden muss
                // Nur Meldung anzeigen (ist oben schon erledigt) und nichts weiter tun

                default:
                    {
                        Vok.Core.gM.UnexpectedCase("");
                        break;
                    }
            }
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, false);
        }

        private void lblUrlPublisher_Click(object sender, global::System.EventArgs e)
        {
            mU.LblUrlPublisher_Click(CurBaseUrl);
        }

        private void lblUrlPublisher_MouseEnter(object sender, global::System.EventArgs e)
        {
            LblUrlCreateAccountForeColorMouseOver = true;
        }

        private void lblUrlPublisher_MouseLeave(object sender, global::System.EventArgs e)
        {
            LblUrlCreateAccountForeColorMouseOver = false;
        }

        private void cmdDeleteWikiAccount_Click(object sender, global::System.EventArgs e)
        {
            mU.CmdDeleteWikiAccount(CurBaseUrl);
            FromWikiAccount(null);
        }

        private void cmdOpenWiki_Click(object sender, global::System.EventArgs e)
        {
            mU.CmdOpenWiki(CurBaseUrl);
        }

        private void cmdWikiTest_Click(object sender, global::System.EventArgs e)
        {
            mU.CmdWikiTest(CurBaseUrl);
        }

        private void cmdUserTest_Click(object sender, global::System.EventArgs e)
        {
            Vok.Core.gM.OS.CursorSetHourglass();
            var ro = mU.CmdUserTest(CurBaseUrl, txtUserName.Text, txtPassword.Text);
            Vok.Core.gM.OS.CursorSetDefault();
            if (ro.HasMessage)
            {
                mUI.MsgBoxWithProgramTitle(ro.Message);
            }
            switch (ro.Action)
            {
                case Vok.Core.Online.Wiki.uWikiRef.cUserTestResult.nAction.FocusPassword:
                    {
                        gF.SecureSetFocus(txtPassword);
                        break;
                    }

                case Vok.Core.Online.Wiki.uWikiRef.cUserTestResult.nAction.FocusUserName:
                    {
                        gF.SecureSetFocus(txtUserName);
                        break;
                    }

                case Vok.Core.Online.Wiki.uWikiRef.cUserTestResult.nAction.None:
                    {
                        break;
                    }

                default:
                    {
                        Vok.Core.gM.UnexpectedCase("");
                        break;
                    }
            }
        }

        private void txtCaption_TextChanged(object sender, global::System.EventArgs e)
        {
            lblAccountTitle.Text = mU.AccountTitle(CurWikiCaption);
        }

        private bool mbInitializeDone;

        private void FromWikiAccount(Vok.Core.Online.Wiki.cWikiAccount vOpt)
        {
            txtUserName.Text = vOpt == null ? "" : vOpt.msUserName;
            txtPassword.Text = vOpt == null ? "" : vOpt.msPassword;
        }

        internal bool LblUrlCreateAccountForeColorMouseOver
        {
            set
            {
                Vok.Core.UI.cColors.nType nType = value ? Vok.Core.UI.cColors.nType.UrlMouseOver : Vok.Core.UI.cColors.nType.Url;
                lblUrlCreateAccount.ForeColor = mSession.mColors.Col(nType);
            }
        }

        private string CurWikiCaption
        {
            get
            {
                return mU.CorrectCaption(txtCaption.Text);
            }
        }

        private string CurBaseUrl
        {
            get
            {
                return Vok.Core.Online.Wiki.cWikiRef.CorrectUrl(txtBaseUrl.Text);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()] protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private global::System.ComponentModel.IContainer components;
        [global::System.Diagnostics.DebuggerStepThrough()] private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            txtCaption = new System.Windows.Forms.TextBox();
            cmdOpenWiki = new System.Windows.Forms.Button();
            cmdDelete = new System.Windows.Forms.Button();
            cmdWikiTest = new System.Windows.Forms.Button();
            cmdUserTest = new System.Windows.Forms.Button();
            cmdDeleteWikiAccount = new System.Windows.Forms.Button();
            txtDescription = new System.Windows.Forms.TextBox();
            cmdCancel = new System.Windows.Forms.Button();
            cmdOK = new System.Windows.Forms.Button();
            cboLocation = new System.Windows.Forms.ComboBox();
            lblUrl = new System.Windows.Forms.Label();
            txtBaseUrl = new System.Windows.Forms.TextBox();
            lblCaption = new System.Windows.Forms.Label();
            txtUserName = new System.Windows.Forms.TextBox();
            lblUserName = new System.Windows.Forms.Label();
            txtPassword = new System.Windows.Forms.TextBox();
            lblPassword = new System.Windows.Forms.Label();
            lblAccountTitle = new System.Windows.Forms.Label();
            lblCreateAccount = new System.Windows.Forms.Label();
            lblUrlCreateAccount = new System.Windows.Forms.Label();
            lblLoginData = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            lblLocation = new System.Windows.Forms.Label();
            lblDescription = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // txtCaption
            // 
            txtCaption.Font = new System.Drawing.Font("Arial", 8.25F);
            txtCaption.Location = new System.Drawing.Point(128, 77);
            txtCaption.Name = "txtCaption";
            txtCaption.Size = new System.Drawing.Size(200, 20);
            txtCaption.TabIndex = 5;
            ToolTip1.SetToolTip(txtCaption, "Dieser Text wird im+V+trainer als Name für das Wiki verwendet§08846§");
            txtCaption.TextChanged += new System.EventHandler(txtCaption_TextChanged);
            // 
            // cmdOpenWiki
            // 
            cmdOpenWiki.BackColor = System.Drawing.SystemColors.Highlight;
            cmdOpenWiki.Cursor = System.Windows.Forms.Cursors.Default;
            cmdOpenWiki.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdOpenWiki.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdOpenWiki.Location = new System.Drawing.Point(336, 51);
            cmdOpenWiki.Name = "cmdOpenWiki";
            cmdOpenWiki.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdOpenWiki.Size = new System.Drawing.Size(72, 25);
            cmdOpenWiki.TabIndex = 3;
            cmdOpenWiki.Text = "Öffnen§08847§";
            ToolTip1.SetToolTip(cmdOpenWiki, "Öffnet die Startseite des angegebenen Wiki im Browser§08848§");
            cmdOpenWiki.UseVisualStyleBackColor = false;
            cmdOpenWiki.Click += new System.EventHandler(cmdOpenWiki_Click);
            // 
            // cmdDelete
            // 
            cmdDelete.BackColor = System.Drawing.SystemColors.Highlight;
            cmdDelete.Cursor = System.Windows.Forms.Cursors.Default;
            cmdDelete.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdDelete.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdDelete.Location = new System.Drawing.Point(264, 180);
            cmdDelete.Name = "cmdDelete";
            cmdDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdDelete.Size = new System.Drawing.Size(144, 25);
            cmdDelete.TabIndex = 11;
            cmdDelete.Text = "Verweis löschen§08849§";
            cmdDelete.UseVisualStyleBackColor = false;
            cmdDelete.Visible = false;
            cmdDelete.Click += new System.EventHandler(cmdDelete_Click);
            // 
            // cmdWikiTest
            // 
            cmdWikiTest.BackColor = System.Drawing.SystemColors.Highlight;
            cmdWikiTest.Cursor = System.Windows.Forms.Cursors.Default;
            cmdWikiTest.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdWikiTest.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdWikiTest.Location = new System.Drawing.Point(128, 180);
            cmdWikiTest.Name = "cmdWikiTest";
            cmdWikiTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdWikiTest.Size = new System.Drawing.Size(128, 25);
            cmdWikiTest.TabIndex = 10;
            cmdWikiTest.Text = "Zugriff testen§08852§";
            cmdWikiTest.UseVisualStyleBackColor = false;
            cmdWikiTest.Click += new System.EventHandler(cmdWikiTest_Click);
            // 
            // cmdUserTest
            // 
            cmdUserTest.BackColor = System.Drawing.SystemColors.Highlight;
            cmdUserTest.Cursor = System.Windows.Forms.Cursors.Default;
            cmdUserTest.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdUserTest.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdUserTest.Location = new System.Drawing.Point(128, 444);
            cmdUserTest.Name = "cmdUserTest";
            cmdUserTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdUserTest.Size = new System.Drawing.Size(128, 25);
            cmdUserTest.TabIndex = 20;
            cmdUserTest.Text = "Anmeldung testen§08854§";
            cmdUserTest.UseVisualStyleBackColor = false;
            cmdUserTest.Click += new System.EventHandler(cmdUserTest_Click);
            // 
            // cmdDeleteWikiAccount
            // 
            cmdDeleteWikiAccount.BackColor = System.Drawing.SystemColors.Highlight;
            cmdDeleteWikiAccount.Cursor = System.Windows.Forms.Cursors.Default;
            cmdDeleteWikiAccount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdDeleteWikiAccount.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdDeleteWikiAccount.Location = new System.Drawing.Point(264, 444);
            cmdDeleteWikiAccount.Name = "cmdDeleteWikiAccount";
            cmdDeleteWikiAccount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdDeleteWikiAccount.Size = new System.Drawing.Size(144, 25);
            cmdDeleteWikiAccount.TabIndex = 21;
            cmdDeleteWikiAccount.Text = "Anmeldeinfo löschen§08856§";
            cmdDeleteWikiAccount.UseVisualStyleBackColor = false;
            cmdDeleteWikiAccount.Visible = false;
            cmdDeleteWikiAccount.Click += new System.EventHandler(cmdDeleteWikiAccount_Click);
            // 
            // txtDescription
            // 
            txtDescription.Font = new System.Drawing.Font("Arial", 8.25F);
            txtDescription.Location = new System.Drawing.Point(128, 101);
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtDescription.Size = new System.Drawing.Size(280, 44);
            txtDescription.TabIndex = 7;
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
            cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdCancel.Location = new System.Drawing.Point(312, 502);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdCancel.Size = new System.Drawing.Size(96, 25);
            cmdCancel.TabIndex = 23;
            cmdCancel.Text = "&Abbrechen§08858§";
            cmdCancel.UseVisualStyleBackColor = false;
            cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
            // 
            // cmdOK
            // 
            cmdOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
            cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdOK.Location = new System.Drawing.Point(208, 502);
            cmdOK.Name = "cmdOK";
            cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdOK.Size = new System.Drawing.Size(96, 25);
            cmdOK.TabIndex = 22;
            cmdOK.Text = "&OK§08859§";
            cmdOK.UseVisualStyleBackColor = false;
            cmdOK.Click += new System.EventHandler(cmdOK_Click);
            // 
            // cboLocation
            // 
            cboLocation.BackColor = System.Drawing.SystemColors.Window;
            cboLocation.Cursor = System.Windows.Forms.Cursors.Default;
            cboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboLocation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cboLocation.ForeColor = System.Drawing.SystemColors.WindowText;
            cboLocation.FormattingEnabled = true;
            cboLocation.Location = new System.Drawing.Point(128, 149);
            cboLocation.Name = "cboLocation";
            cboLocation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cboLocation.Size = new System.Drawing.Size(280, 22);
            cboLocation.TabIndex = 9;
            // 
            // lblUrl
            // 
            lblUrl.AutoSize = true;
            lblUrl.BackColor = System.Drawing.SystemColors.Highlight;
            lblUrl.Cursor = System.Windows.Forms.Cursors.Default;
            lblUrl.Font = new System.Drawing.Font("Arial", 8.25F);
            lblUrl.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblUrl.Location = new System.Drawing.Point(24, 56);
            lblUrl.Name = "lblUrl";
            lblUrl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblUrl.Size = new System.Drawing.Size(103, 14);
            lblUrl.TabIndex = 1;
            lblUrl.Text = "Basis-URL:§08860§";
            // 
            // txtBaseUrl
            // 
            txtBaseUrl.Font = new System.Drawing.Font("Arial", 8.25F);
            txtBaseUrl.Location = new System.Drawing.Point(128, 53);
            txtBaseUrl.Name = "txtBaseUrl";
            txtBaseUrl.Size = new System.Drawing.Size(200, 20);
            txtBaseUrl.TabIndex = 2;
            // 
            // lblCaption
            // 
            lblCaption.AutoSize = true;
            lblCaption.BackColor = System.Drawing.SystemColors.Highlight;
            lblCaption.Cursor = System.Windows.Forms.Cursors.Default;
            lblCaption.Font = new System.Drawing.Font("Arial", 8.25F);
            lblCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblCaption.Location = new System.Drawing.Point(24, 80);
            lblCaption.Name = "lblCaption";
            lblCaption.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCaption.Size = new System.Drawing.Size(118, 14);
            lblCaption.TabIndex = 4;
            lblCaption.Text = "Anzeigename:§08861§";
            // 
            // txtUserName
            // 
            txtUserName.Font = new System.Drawing.Font("Arial", 8.25F);
            txtUserName.Location = new System.Drawing.Point(128, 389);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new System.Drawing.Size(128, 20);
            txtUserName.TabIndex = 17;
            // 
            // lblUserName
            // 
            lblUserName.AutoSize = true;
            lblUserName.BackColor = System.Drawing.SystemColors.Highlight;
            lblUserName.Cursor = System.Windows.Forms.Cursors.Default;
            lblUserName.Font = new System.Drawing.Font("Arial", 8.25F);
            lblUserName.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblUserName.Location = new System.Drawing.Point(24, 392);
            lblUserName.Name = "lblUserName";
            lblUserName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblUserName.Size = new System.Drawing.Size(122, 14);
            lblUserName.TabIndex = 16;
            lblUserName.Text = "Benutzername:§08862§";
            // 
            // txtPassword
            // 
            txtPassword.Font = new System.Drawing.Font("Arial", 8.25F);
            txtPassword.Location = new System.Drawing.Point(128, 413);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new System.Drawing.Size(128, 20);
            txtPassword.TabIndex = 19;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.BackColor = System.Drawing.SystemColors.Highlight;
            lblPassword.Cursor = System.Windows.Forms.Cursors.Default;
            lblPassword.Font = new System.Drawing.Font("Arial", 8.25F);
            lblPassword.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblPassword.Location = new System.Drawing.Point(24, 416);
            lblPassword.Name = "lblPassword";
            lblPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblPassword.Size = new System.Drawing.Size(99, 14);
            lblPassword.TabIndex = 18;
            lblPassword.Text = "Passwort:§08863§";
            // 
            // lblAccountTitle
            // 
            lblAccountTitle.AutoSize = true;
            lblAccountTitle.BackColor = System.Drawing.SystemColors.Highlight;
            lblAccountTitle.Cursor = System.Windows.Forms.Cursors.Default;
            lblAccountTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            lblAccountTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblAccountTitle.Location = new System.Drawing.Point(24, 232);
            lblAccountTitle.Name = "lblAccountTitle";
            lblAccountTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblAccountTitle.Size = new System.Drawing.Size(246, 16);
            lblAccountTitle.TabIndex = 12;
            lblAccountTitle.Text = "Benutzerkonto für dieses Wiki§08864§";
            // 
            // lblCreateAccount
            // 
            lblCreateAccount.BackColor = System.Drawing.SystemColors.Highlight;
            lblCreateAccount.Cursor = System.Windows.Forms.Cursors.Default;
            lblCreateAccount.Font = new System.Drawing.Font("Arial", 8.25F);
            lblCreateAccount.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblCreateAccount.Location = new System.Drawing.Point(24, 264);
            lblCreateAccount.Name = "lblCreateAccount";
            lblCreateAccount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCreateAccount.Size = new System.Drawing.Size(384, 32);
            lblCreateAccount.TabIndex = 13;
            lblCreateAccount.Text = "Um Wortschätze im Wiki veröffentlichen oder bearbeiten zu können, müssen Sie zunächst online ein Benutzerkonto anlegen:§08865§";
            // 
            // lblUrlCreateAccount
            // 
            lblUrlCreateAccount.AutoSize = true;
            lblUrlCreateAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            lblUrlCreateAccount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            lblUrlCreateAccount.Location = new System.Drawing.Point(24, 304);
            lblUrlCreateAccount.Name = "lblUrlCreateAccount";
            lblUrlCreateAccount.Size = new System.Drawing.Size(216, 14);
            lblUrlCreateAccount.TabIndex = 14;
            lblUrlCreateAccount.Text = "Neues Benutzerkonto anlegen§08866§";
            lblUrlCreateAccount.Click += new System.EventHandler(lblUrlPublisher_Click);
            lblUrlCreateAccount.MouseEnter += new System.EventHandler(lblUrlPublisher_MouseEnter);
            lblUrlCreateAccount.MouseLeave += new System.EventHandler(lblUrlPublisher_MouseLeave);
            // 
            // lblLoginData
            // 
            lblLoginData.BackColor = System.Drawing.SystemColors.Highlight;
            lblLoginData.Cursor = System.Windows.Forms.Cursors.Default;
            lblLoginData.Font = new System.Drawing.Font("Arial", 8.25F);
            lblLoginData.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblLoginData.Location = new System.Drawing.Point(24, 336);
            lblLoginData.Name = "lblLoginData";
            lblLoginData.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblLoginData.Size = new System.Drawing.Size(384, 48);
            lblLoginData.TabIndex = 15;
            lblLoginData.Text = "Übertragen Sie Ihre Anmelde-Informationen anschließend in die folgenden beiden Felder, um V+dateien direkt vom+V+trainer aus ins Wiki hochladen zu können:§08867§";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.BackColor = System.Drawing.SystemColors.Highlight;
            Label3.Cursor = System.Windows.Forms.Cursors.Default;
            Label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            Label3.ForeColor = System.Drawing.SystemColors.HighlightText;
            Label3.Location = new System.Drawing.Point(24, 24);
            Label3.Name = "Label3";
            Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label3.Size = new System.Drawing.Size(245, 16);
            Label3.TabIndex = 0;
            Label3.Text = "Grundeinstellungen zum Wiki§08868§";
            // 
            // lblLocation
            // 
            lblLocation.AutoSize = true;
            lblLocation.BackColor = System.Drawing.SystemColors.Highlight;
            lblLocation.Cursor = System.Windows.Forms.Cursors.Default;
            lblLocation.Font = new System.Drawing.Font("Arial", 8.25F);
            lblLocation.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblLocation.Location = new System.Drawing.Point(24, 152);
            lblLocation.Name = "lblLocation";
            lblLocation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblLocation.Size = new System.Drawing.Size(108, 14);
            lblLocation.TabIndex = 8;
            lblLocation.Text = "Sichtbarkeit:§08869§";
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.BackColor = System.Drawing.SystemColors.Highlight;
            lblDescription.Cursor = System.Windows.Forms.Cursors.Default;
            lblDescription.Font = new System.Drawing.Font("Arial", 8.25F);
            lblDescription.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblDescription.Location = new System.Drawing.Point(24, 104);
            lblDescription.Name = "lblDescription";
            lblDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblDescription.Size = new System.Drawing.Size(119, 14);
            lblDescription.TabIndex = 6;
            lblDescription.Text = "Beschreibung:§08870§";
            // 
            // wWikiRef
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.SystemColors.Highlight;
            ClientSize = new System.Drawing.Size(434, 540);
            Controls.Add(txtDescription);
            Controls.Add(txtPassword);
            Controls.Add(txtUserName);
            Controls.Add(txtCaption);
            Controls.Add(txtBaseUrl);
            Controls.Add(cboLocation);
            Controls.Add(cmdDeleteWikiAccount);
            Controls.Add(cmdUserTest);
            Controls.Add(cmdWikiTest);
            Controls.Add(lblDescription);
            Controls.Add(cmdDelete);
            Controls.Add(lblLocation);
            Controls.Add(cmdOpenWiki);
            Controls.Add(Label3);
            Controls.Add(lblLoginData);
            Controls.Add(lblUrlCreateAccount);
            Controls.Add(lblCreateAccount);
            Controls.Add(lblAccountTitle);
            Controls.Add(lblPassword);
            Controls.Add(lblUserName);
            Controls.Add(lblCaption);
            Controls.Add(lblUrl);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            ForeColor = System.Drawing.SystemColors.HighlightText;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            HelpButton = true;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wWikiRef";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Activated += new System.EventHandler(Form_Activated);
            Shown += new System.EventHandler(Form_Shown);
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form_KeyPress);
            HelpButtonClicked += new System.ComponentModel.CancelEventHandler(Form_HelpButtonClicked);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblAccountTitle;
        private System.Windows.Forms.Label lblCreateAccount;
        private System.Windows.Forms.Label lblUrlCreateAccount;
        private System.Windows.Forms.Label lblLoginData;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Button cmdOpenWiki;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.TextBox txtBaseUrl;
        private System.Windows.Forms.TextBox txtCaption;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Button cmdWikiTest;
        private System.Windows.Forms.Button cmdUserTest;
        private System.Windows.Forms.Button cmdDeleteWikiAccount;
        private System.Windows.Forms.ComboBox cboLocation;
        private System.Windows.Forms.TextBox txtDescription;
    }
}
