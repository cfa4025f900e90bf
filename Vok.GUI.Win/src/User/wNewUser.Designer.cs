using System.Drawing;

namespace Vok.GUI.Win.User
{
    internal partial class wNewUser
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblShortcutAsterisk = new System.Windows.Forms.Label();
            this.lblNameAsterisk = new System.Windows.Forms.Label();
            this.txtPassword2 = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtShortcut = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblShortcut = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblInfoShortcut = new System.Windows.Forms.Label();
            this.lblNewUserWelcome = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pnlNewUser = new System.Windows.Forms.Panel();
            this.cboColors = new System.Windows.Forms.ComboBox();
            this.lblColors = new System.Windows.Forms.Label();
            this.cboUserInterfaceLang = new System.Windows.Forms.ComboBox();
            this.lblTitleShortcut = new System.Windows.Forms.Label();
            this.lblTitleName = new System.Windows.Forms.Label();
            this.lblUserInterfaceLang = new System.Windows.Forms.Label();
            this.cboLevel = new System.Windows.Forms.ComboBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.cboKeyboardLang = new System.Windows.Forms.ComboBox();
            this.lblKeyboardLang = new System.Windows.Forms.Label();
            this.pnlNewUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblShortcutAsterisk
            // 
            this.lblShortcutAsterisk.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblShortcutAsterisk.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblShortcutAsterisk.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShortcutAsterisk.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblShortcutAsterisk.Location = new System.Drawing.Point(348, 68);
            this.lblShortcutAsterisk.Name = "lblShortcutAsterisk";
            this.lblShortcutAsterisk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblShortcutAsterisk.Size = new System.Drawing.Size(17, 25);
            this.lblShortcutAsterisk.TabIndex = 9;
            this.lblShortcutAsterisk.Text = "* ";
            this.lblShortcutAsterisk.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ToolTip1.SetToolTip(this.lblShortcutAsterisk, "Eingabe erforderlich§02411§");
            // 
            // lblNameAsterisk
            // 
            this.lblNameAsterisk.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblNameAsterisk.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNameAsterisk.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameAsterisk.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblNameAsterisk.Location = new System.Drawing.Point(92, 68);
            this.lblNameAsterisk.Name = "lblNameAsterisk";
            this.lblNameAsterisk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNameAsterisk.Size = new System.Drawing.Size(17, 25);
            this.lblNameAsterisk.TabIndex = 1;
            this.lblNameAsterisk.Text = "* ";
            this.lblNameAsterisk.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ToolTip1.SetToolTip(this.lblNameAsterisk, "Eingabe erforderlich§02412§");
            // 
            // txtPassword2
            // 
            this.txtPassword2.AcceptsReturn = true;
            this.txtPassword2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPassword2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPassword2.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtPassword2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPassword2.Location = new System.Drawing.Point(360, 118);
            this.txtPassword2.MaxLength = 0;
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.PasswordChar = '*';
            this.txtPassword2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPassword2.Size = new System.Drawing.Size(152, 20);
            this.txtPassword2.TabIndex = 15;
            this.ToolTip1.SetToolTip(this.txtPassword2, "Bitte wiederholen Sie das Passwort in diesem Feld§07117§");
            this.txtPassword2.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.AcceptsReturn = true;
            this.txtPassword.BackColor = System.Drawing.SystemColors.Window;
            this.txtPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPassword.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtPassword.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPassword.Location = new System.Drawing.Point(360, 92);
            this.txtPassword.MaxLength = 0;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPassword.Size = new System.Drawing.Size(152, 20);
            this.txtPassword.TabIndex = 13;
            // 
            // txtShortcut
            // 
            this.txtShortcut.AcceptsReturn = true;
            this.txtShortcut.BackColor = System.Drawing.SystemColors.Window;
            this.txtShortcut.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtShortcut.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtShortcut.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtShortcut.Location = new System.Drawing.Point(360, 66);
            this.txtShortcut.MaxLength = 8;
            this.txtShortcut.Name = "txtShortcut";
            this.txtShortcut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtShortcut.Size = new System.Drawing.Size(152, 20);
            this.txtShortcut.TabIndex = 11;
            // 
            // txtName
            // 
            this.txtName.AcceptsReturn = true;
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtName.Font = new System.Drawing.Font("Arial", 8.25f);
            this.txtName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtName.Location = new System.Drawing.Point(104, 66);
            this.txtName.MaxLength = 0;
            this.txtName.Name = "txtName";
            this.txtName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtName.Size = new System.Drawing.Size(152, 20);
            this.txtName.TabIndex = 3;
            // 
            // lblPassword2
            // 
            this.lblPassword2.AutoSize = true;
            this.lblPassword2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPassword2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPassword2.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblPassword2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPassword2.Location = new System.Drawing.Point(280, 120);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPassword2.Size = new System.Drawing.Size(99, 14);
            this.lblPassword2.TabIndex = 14;
            this.lblPassword2.Text = "Pass&wort:§02413§";
            this.lblPassword2.Visible = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPassword.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPassword.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblPassword.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPassword.Location = new System.Drawing.Point(280, 94);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPassword.Size = new System.Drawing.Size(99, 14);
            this.lblPassword.TabIndex = 12;
            this.lblPassword.Text = "&Passwort:§02414§";
            // 
            // lblShortcut
            // 
            this.lblShortcut.AutoSize = true;
            this.lblShortcut.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblShortcut.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblShortcut.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblShortcut.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblShortcut.Location = new System.Drawing.Point(280, 68);
            this.lblShortcut.Name = "lblShortcut";
            this.lblShortcut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblShortcut.Size = new System.Drawing.Size(83, 14);
            this.lblShortcut.TabIndex = 10;
            this.lblShortcut.Text = "&Kürzel:§02415§";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblName.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblName.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblName.Location = new System.Drawing.Point(24, 68);
            this.lblName.Name = "lblName";
            this.lblName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblName.Size = new System.Drawing.Size(79, 14);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "&Name:§02416§";
            // 
            // lblInfoShortcut
            // 
            this.lblInfoShortcut.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfoShortcut.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfoShortcut.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblInfoShortcut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfoShortcut.Location = new System.Drawing.Point(24, 64);
            this.lblInfoShortcut.Name = "lblInfoShortcut";
            this.lblInfoShortcut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfoShortcut.Size = new System.Drawing.Size(552, 88);
            this.lblInfoShortcut.TabIndex = 1;
            this.lblInfoShortcut.Text = "#";
            // 
            // lblNewUserWelcome
            // 
            this.lblNewUserWelcome.AutoSize = true;
            this.lblNewUserWelcome.BackColor = System.Drawing.SystemColors.Control;
            this.lblNewUserWelcome.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNewUserWelcome.Font = new System.Drawing.Font("Arial", 11.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewUserWelcome.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNewUserWelcome.Location = new System.Drawing.Point(24, 32);
            this.lblNewUserWelcome.Name = "lblNewUserWelcome";
            this.lblNewUserWelcome.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNewUserWelcome.Size = new System.Drawing.Size(16, 18);
            this.lblNewUserWelcome.TabIndex = 0;
            this.lblNewUserWelcome.Text = "#";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.Enabled = false;
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(361, 353);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(104, 25);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "&OK§02418§";
            this.cmdOK.UseVisualStyleBackColor = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(473, 353);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(104, 25);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "&Abbrechen§02419§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            // 
            // pnlNewUser
            // 
            this.pnlNewUser.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlNewUser.Controls.Add(this.cboColors);
            this.pnlNewUser.Controls.Add(this.lblColors);
            this.pnlNewUser.Controls.Add(this.txtName);
            this.pnlNewUser.Controls.Add(this.lblName);
            this.pnlNewUser.Controls.Add(this.txtShortcut);
            this.pnlNewUser.Controls.Add(this.lblShortcut);
            this.pnlNewUser.Controls.Add(this.txtPassword2);
            this.pnlNewUser.Controls.Add(this.txtPassword);
            this.pnlNewUser.Controls.Add(this.cboUserInterfaceLang);
            this.pnlNewUser.Controls.Add(this.lblNameAsterisk);
            this.pnlNewUser.Controls.Add(this.lblTitleShortcut);
            this.pnlNewUser.Controls.Add(this.lblTitleName);
            this.pnlNewUser.Controls.Add(this.lblUserInterfaceLang);
            this.pnlNewUser.Controls.Add(this.lblShortcutAsterisk);
            this.pnlNewUser.Controls.Add(this.lblPassword);
            this.pnlNewUser.Controls.Add(this.lblPassword2);
            this.pnlNewUser.Font = new System.Drawing.Font("Arial", 8.25f);
            this.pnlNewUser.Location = new System.Drawing.Point(24, 152);
            this.pnlNewUser.Name = "pnlNewUser";
            this.pnlNewUser.Size = new System.Drawing.Size(552, 168);
            this.pnlNewUser.TabIndex = 2;
            // 
            // cboColors
            // 
            this.cboColors.DropDownHeight = 240;
            this.cboColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColors.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cboColors.FormattingEnabled = true;
            this.cboColors.IntegralHeight = false;
            this.cboColors.Location = new System.Drawing.Point(104, 117);
            this.cboColors.Name = "cboColors";
            this.cboColors.Size = new System.Drawing.Size(152, 22);
            this.cboColors.TabIndex = 7;
            this.cboColors.Visible = false;
            // 
            // lblColors
            // 
            this.lblColors.AutoSize = true;
            this.lblColors.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblColors.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblColors.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblColors.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblColors.Location = new System.Drawing.Point(24, 120);
            this.lblColors.Name = "lblColors";
            this.lblColors.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblColors.Size = new System.Drawing.Size(112, 14);
            this.lblColors.TabIndex = 6;
            this.lblColors.Text = "&Farbschema:§06427§";
            this.lblColors.Visible = false;
            // 
            // cboUserInterfaceLang
            // 
            this.cboUserInterfaceLang.DropDownHeight = 240;
            this.cboUserInterfaceLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserInterfaceLang.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cboUserInterfaceLang.FormattingEnabled = true;
            this.cboUserInterfaceLang.IntegralHeight = false;
            this.cboUserInterfaceLang.Location = new System.Drawing.Point(104, 91);
            this.cboUserInterfaceLang.Name = "cboUserInterfaceLang";
            this.cboUserInterfaceLang.Size = new System.Drawing.Size(152, 22);
            this.cboUserInterfaceLang.Sorted = true;
            this.cboUserInterfaceLang.TabIndex = 5;
            // 
            // lblTitleShortcut
            // 
            this.lblTitleShortcut.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTitleShortcut.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitleShortcut.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
            this.lblTitleShortcut.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTitleShortcut.Location = new System.Drawing.Point(280, 20);
            this.lblTitleShortcut.Name = "lblTitleShortcut";
            this.lblTitleShortcut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitleShortcut.Size = new System.Drawing.Size(240, 44);
            this.lblTitleShortcut.TabIndex = 8;
            this.lblTitleShortcut.Text = "#";
            // 
            // lblTitleName
            // 
            this.lblTitleName.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTitleName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitleName.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
            this.lblTitleName.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTitleName.Location = new System.Drawing.Point(24, 20);
            this.lblTitleName.Name = "lblTitleName";
            this.lblTitleName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitleName.Size = new System.Drawing.Size(240, 44);
            this.lblTitleName.TabIndex = 0;
            this.lblTitleName.Text = "#";
            // 
            // lblUserInterfaceLang
            // 
            this.lblUserInterfaceLang.AutoSize = true;
            this.lblUserInterfaceLang.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblUserInterfaceLang.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUserInterfaceLang.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblUserInterfaceLang.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblUserInterfaceLang.Location = new System.Drawing.Point(24, 94);
            this.lblUserInterfaceLang.Name = "lblUserInterfaceLang";
            this.lblUserInterfaceLang.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUserInterfaceLang.Size = new System.Drawing.Size(93, 14);
            this.lblUserInterfaceLang.TabIndex = 4;
            this.lblUserInterfaceLang.Text = "&Sprache:§06006§";
            // 
            // cboLevel
            // 
            this.cboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLevel.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cboLevel.FormattingEnabled = true;
            this.cboLevel.Location = new System.Drawing.Point(128, 360);
            this.cboLevel.Name = "cboLevel";
            this.cboLevel.Size = new System.Drawing.Size(168, 22);
            this.cboLevel.TabIndex = 6;
            this.cboLevel.Visible = false;
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLevel.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLevel.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblLevel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLevel.Location = new System.Drawing.Point(32, 363);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLevel.Size = new System.Drawing.Size(134, 14);
            this.lblLevel.TabIndex = 5;
            this.lblLevel.Text = "Funktions&umfang:§07118§";
            this.lblLevel.Visible = false;
            // 
            // cboKeyboardLang
            // 
            this.cboKeyboardLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKeyboardLang.Font = new System.Drawing.Font("Arial", 8.25f);
            this.cboKeyboardLang.FormattingEnabled = true;
            this.cboKeyboardLang.Location = new System.Drawing.Point(128, 336);
            this.cboKeyboardLang.Name = "cboKeyboardLang";
            this.cboKeyboardLang.Size = new System.Drawing.Size(168, 22);
            this.cboKeyboardLang.TabIndex = 4;
            this.cboKeyboardLang.Visible = false;
            // 
            // lblKeyboardLang
            // 
            this.lblKeyboardLang.AutoSize = true;
            this.lblKeyboardLang.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblKeyboardLang.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblKeyboardLang.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblKeyboardLang.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblKeyboardLang.Location = new System.Drawing.Point(32, 339);
            this.lblKeyboardLang.Name = "lblKeyboardLang";
            this.lblKeyboardLang.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblKeyboardLang.Size = new System.Drawing.Size(92, 14);
            this.lblKeyboardLang.TabIndex = 3;
            this.lblKeyboardLang.Text = "&Tastatur:§06005§";
            this.lblKeyboardLang.Visible = false;
            // 
            // wNewUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(602, 393);
            this.Controls.Add(this.cboLevel);
            this.Controls.Add(this.pnlNewUser);
            this.Controls.Add(this.lblLevel);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblInfoShortcut);
            this.Controls.Add(this.lblNewUserWelcome);
            this.Controls.Add(this.lblKeyboardLang);
            this.Controls.Add(this.cboKeyboardLang);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(51, 9);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wNewUser";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.pnlNewUser.ResumeLayout(false);
            this.pnlNewUser.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            this.txtPassword.Enter += new System.EventHandler(this.txtPassword_Enter);
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            this.txtPassword2.Enter += new System.EventHandler(this.txtPassword2_Enter);
            this.txtPassword2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword2_KeyPress);
            this.txtShortcut.TextChanged += new System.EventHandler(this.txtShortcut_TextChanged);
            this.txtShortcut.Enter += new System.EventHandler(this.txtShortcut_Enter);
            this.txtShortcut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShortcut_KeyPress);
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.cboUserInterfaceLang.SelectedIndexChanged += new System.EventHandler(this.cboUserInterfaceLang_SelectedIndexChanged);
            this.cboColors.SelectedIndexChanged += new System.EventHandler(this.cboColors_SelectedIndexChanged);
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
        }

        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.TextBox txtPassword2;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtShortcut;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblShortcutAsterisk;
        private System.Windows.Forms.Label lblNameAsterisk;
        private System.Windows.Forms.Label lblPassword2;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblShortcut;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblInfoShortcut;
        private System.Windows.Forms.Label lblNewUserWelcome;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Panel pnlNewUser;
        private System.Windows.Forms.Label lblKeyboardLang;
        private System.Windows.Forms.Label lblUserInterfaceLang;
        private System.Windows.Forms.ComboBox cboKeyboardLang;
        private System.Windows.Forms.ComboBox cboUserInterfaceLang;
        private System.Windows.Forms.Label lblTitleShortcut;
        private System.Windows.Forms.Label lblTitleName;
        private System.Windows.Forms.ComboBox cboColors;
        private System.Windows.Forms.Label lblColors;
        private System.Windows.Forms.ComboBox cboLevel;
        private System.Windows.Forms.Label lblLevel;
    }
}
