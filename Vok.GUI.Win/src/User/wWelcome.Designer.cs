using System.Windows.Forms;
using Vok.GUI.Win.Frame;

namespace Vok.GUI.Win.User
{
	partial class wWelcome : System.Windows.Forms.UserControl, IwFrameChild
	{
		//UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Für den Designer erforderlich.
		private System.ComponentModel.IContainer components;

		//HINWEIS: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
		//Das Bearbeiten ist mit dem Windows Form-Designer möglich.
		//Das Bearbeiten mit dem Code-Editor ist nicht möglich.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolTip1 = new System.Windows.Forms.ToolTip(components);
			lblProgramTitle = new System.Windows.Forms.Label();
			pnlFirstUpdate = new System.Windows.Forms.Panel();
			cmdCancelUpdateLoad = new System.Windows.Forms.Button();
			picFirstUpdateProgress = new System.Windows.Forms.PictureBox();
			cmdSkipFirstUpdate = new System.Windows.Forms.Button();
			cmdInstallFirstUpdate = new System.Windows.Forms.Button();
			lblFirstUpdateInfo = new System.Windows.Forms.Label();
			picLogo = new System.Windows.Forms.PictureBox();
			picWelcome = new System.Windows.Forms.PictureBox();
			pnlConvert = new System.Windows.Forms.Panel();
			cboConvertSource = new System.Windows.Forms.ComboBox();
			cmdSkipConvert = new System.Windows.Forms.Button();
			cmdConvert = new System.Windows.Forms.Button();
			lblConvertInfo = new System.Windows.Forms.Label();
			tmrFirstUpdateCheck = new System.Windows.Forms.Timer(components);
			pnlLogin = new System.Windows.Forms.Panel();
			cmdVersionHistory = new System.Windows.Forms.Button();
			lblUpdateInstalled = new System.Windows.Forms.Label();
			picLoginCancelPassword = new System.Windows.Forms.PictureBox();
			cmdInstallUpdate = new System.Windows.Forms.Button();
			cmdNewUser = new System.Windows.Forms.Button();
			picLogin = new System.Windows.Forms.PictureBox();
			cboUserName = new System.Windows.Forms.ComboBox();
			lblUpdateAvailable = new System.Windows.Forms.Label();
			lblLoginInfo = new System.Windows.Forms.Label();
			txtPassword = new System.Windows.Forms.TextBox();
			pnlNewUser = new System.Windows.Forms.Panel();
			cboNewUserUILang = new System.Windows.Forms.ComboBox();
			picNewUserCancel = new System.Windows.Forms.PictureBox();
			lblNewUserUILang = new System.Windows.Forms.Label();
			lblNameUnavailable = new System.Windows.Forms.Label();
			lblNewUserNameUnderline = new System.Windows.Forms.Label();
			picCreateNewUser = new System.Windows.Forms.PictureBox();
			txtNewUserName = new System.Windows.Forms.TextBox();
			lblNewUserInfo = new System.Windows.Forms.Label();
			tmrLoginUpdateCheck = new System.Windows.Forms.Timer(components);
			tmrLicence = new System.Windows.Forms.Timer(components);
			picHint = new System.Windows.Forms.PictureBox();
			pnlFirstUpdate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picFirstUpdateProgress).BeginInit();
			((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
			((System.ComponentModel.ISupportInitialize)picWelcome).BeginInit();
			pnlConvert.SuspendLayout();
			pnlLogin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picLoginCancelPassword).BeginInit();
			((System.ComponentModel.ISupportInitialize)picLogin).BeginInit();
			pnlNewUser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picNewUserCancel).BeginInit();
			((System.ComponentModel.ISupportInitialize)picCreateNewUser).BeginInit();
			((System.ComponentModel.ISupportInitialize)picHint).BeginInit();
			SuspendLayout();
			// 
			// lblProgramTitle
			// 
			lblProgramTitle.AutoSize = true;
			lblProgramTitle.Font = new System.Drawing.Font("Arial", 20.0f, System.Drawing.FontStyle.Bold);
			lblProgramTitle.Location = new System.Drawing.Point(50, 244);
			lblProgramTitle.Name = "lblProgramTitle";
			lblProgramTitle.Size = new System.Drawing.Size(250, 32);
			lblProgramTitle.TabIndex = 4;
			lblProgramTitle.Text = "Vokabeltrainer 7.0";
			// 
			// pnlFirstUpdate
			// 
			pnlFirstUpdate.Controls.Add(cmdCancelUpdateLoad);
			pnlFirstUpdate.Controls.Add(picFirstUpdateProgress);
			pnlFirstUpdate.Controls.Add(cmdSkipFirstUpdate);
			pnlFirstUpdate.Controls.Add(cmdInstallFirstUpdate);
			pnlFirstUpdate.Controls.Add(lblFirstUpdateInfo);
			pnlFirstUpdate.Font = new System.Drawing.Font("Arial", 8.25f);
			pnlFirstUpdate.Location = new System.Drawing.Point(-129, 78);
			pnlFirstUpdate.Name = "pnlFirstUpdate";
			pnlFirstUpdate.Size = new System.Drawing.Size(480, 240);
			pnlFirstUpdate.TabIndex = 0;
			pnlFirstUpdate.Visible = false;
			// 
			// cmdCancelUpdateLoad
			// 
			cmdCancelUpdateLoad.Font = new System.Drawing.Font("Arial", 11.0f);
			cmdCancelUpdateLoad.Location = new System.Drawing.Point(168, 132);
			cmdCancelUpdateLoad.Name = "cmdCancelUpdateLoad";
			cmdCancelUpdateLoad.Size = new System.Drawing.Size(144, 33);
			cmdCancelUpdateLoad.TabIndex = 4;
			cmdCancelUpdateLoad.Text = "Abbrechen§10040§";
			cmdCancelUpdateLoad.UseVisualStyleBackColor = true;
			cmdCancelUpdateLoad.Click += new System.EventHandler(cmdCancelUpdateLoad_Click);
			// 
			// picFirstUpdateProgress
			// 
			picFirstUpdateProgress.BackColor = System.Drawing.SystemColors.Window;
			picFirstUpdateProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			picFirstUpdateProgress.Location = new System.Drawing.Point(30, 90);
			picFirstUpdateProgress.Name = "picFirstUpdateProgress";
			picFirstUpdateProgress.Size = new System.Drawing.Size(420, 16);
			picFirstUpdateProgress.TabIndex = 3;
			picFirstUpdateProgress.TabStop = false;
			// 
			// cmdSkipFirstUpdate
			// 
			cmdSkipFirstUpdate.Font = new System.Drawing.Font("Arial", 11.0f);
			cmdSkipFirstUpdate.Location = new System.Drawing.Point(108, 132);
			cmdSkipFirstUpdate.Name = "cmdSkipFirstUpdate";
			cmdSkipFirstUpdate.Size = new System.Drawing.Size(264, 33);
			cmdSkipFirstUpdate.TabIndex = 2;
			cmdSkipFirstUpdate.Text = "Jetzt nicht§10041§";
			cmdSkipFirstUpdate.UseVisualStyleBackColor = true;
			cmdSkipFirstUpdate.Click += new System.EventHandler(cmdSkipFirstUpdate_Click);
			// 
			// cmdInstallFirstUpdate
			// 
			cmdInstallFirstUpdate.Font = new System.Drawing.Font("Arial", 11.0f, System.Drawing.FontStyle.Bold);
			cmdInstallFirstUpdate.Location = new System.Drawing.Point(108, 85);
			cmdInstallFirstUpdate.Name = "cmdInstallFirstUpdate";
			cmdInstallFirstUpdate.Size = new System.Drawing.Size(264, 33);
			cmdInstallFirstUpdate.TabIndex = 1;
			cmdInstallFirstUpdate.Text = "Jetzt installieren (empfohlen)§10042§";
			cmdInstallFirstUpdate.UseVisualStyleBackColor = true;
			cmdInstallFirstUpdate.Click += new System.EventHandler(cmdInstallFirstUpdate_Click);
			// 
			// lblFirstUpdateInfo
			// 
			lblFirstUpdateInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblFirstUpdateInfo.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold);
			lblFirstUpdateInfo.Location = new System.Drawing.Point(0, 33);
			lblFirstUpdateInfo.Name = "lblFirstUpdateInfo";
			lblFirstUpdateInfo.Size = new System.Drawing.Size(480, 38);
			lblFirstUpdateInfo.TabIndex = 0;
			lblFirstUpdateInfo.Text = "Suche nach Updates...";
			lblFirstUpdateInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// picLogo
			// 
			picLogo.Location = new System.Drawing.Point(390, 601);
			picLogo.Name = "picLogo";
			picLogo.Size = new System.Drawing.Size(60, 60);
			picLogo.TabIndex = 2;
			picLogo.TabStop = false;
			// 
			// picWelcome
			// 
			picWelcome.Location = new System.Drawing.Point(49, 52);
			picWelcome.Name = "picWelcome";
			picWelcome.Size = new System.Drawing.Size(559, 172);
			picWelcome.TabIndex = 0;
			picWelcome.TabStop = false;
			// 
			// pnlConvert
			// 
			pnlConvert.Controls.Add(cboConvertSource);
			pnlConvert.Controls.Add(cmdSkipConvert);
			pnlConvert.Controls.Add(cmdConvert);
			pnlConvert.Controls.Add(lblConvertInfo);
			pnlConvert.Font = new System.Drawing.Font("Arial", 8.25f);
			pnlConvert.Location = new System.Drawing.Point(-129, 324);
			pnlConvert.Name = "pnlConvert";
			pnlConvert.Size = new System.Drawing.Size(480, 240);
			pnlConvert.TabIndex = 1;
			pnlConvert.Visible = false;
			// 
			// cboConvertSource
			// 
			cboConvertSource.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			cboConvertSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboConvertSource.Font = new System.Drawing.Font("Arial", 11.0f);
			cboConvertSource.FormattingEnabled = true;
			cboConvertSource.Location = new System.Drawing.Point(24, 89);
			cboConvertSource.Name = "cboConvertSource";
			cboConvertSource.Size = new System.Drawing.Size(158, 25);
			cboConvertSource.TabIndex = 1;
			// 
			// cmdSkipConvert
			// 
			cmdSkipConvert.Font = new System.Drawing.Font("Arial", 11.0f);
			cmdSkipConvert.Location = new System.Drawing.Point(193, 124);
			cmdSkipConvert.Name = "cmdSkipConvert";
			cmdSkipConvert.Size = new System.Drawing.Size(264, 33);
			cmdSkipConvert.TabIndex = 3;
			cmdSkipConvert.Text = "#";
			cmdSkipConvert.UseVisualStyleBackColor = true;
			cmdSkipConvert.Click += new System.EventHandler(cmdSkipConvert_Click);
			// 
			// cmdConvert
			// 
			cmdConvert.Font = new System.Drawing.Font("Arial", 11.0f, System.Drawing.FontStyle.Bold);
			cmdConvert.Location = new System.Drawing.Point(193, 85);
			cmdConvert.Name = "cmdConvert";
			cmdConvert.Size = new System.Drawing.Size(264, 33);
			cmdConvert.TabIndex = 2;
			cmdConvert.Text = "#";
			cmdConvert.UseVisualStyleBackColor = true;
			cmdConvert.Click += new System.EventHandler(cmdConvert_Click);
			// 
			// lblConvertInfo
			// 
			lblConvertInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblConvertInfo.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold);
			lblConvertInfo.Location = new System.Drawing.Point(0, 33);
			lblConvertInfo.Name = "lblConvertInfo";
			lblConvertInfo.Size = new System.Drawing.Size(480, 38);
			lblConvertInfo.TabIndex = 0;
			lblConvertInfo.Text = "#";
			lblConvertInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tmrFirstUpdateCheck
			// 
			tmrFirstUpdateCheck.Tick += new System.EventHandler(tmrFirstUpdate_Tick);
			// 
			// pnlLogin
			// 
			pnlLogin.Controls.Add(cmdVersionHistory);
			pnlLogin.Controls.Add(picLoginCancelPassword);
			pnlLogin.Controls.Add(cmdNewUser);
			pnlLogin.Controls.Add(picLogin);
			pnlLogin.Controls.Add(cboUserName);
			pnlLogin.Controls.Add(lblLoginInfo);
			pnlLogin.Controls.Add(txtPassword);
			pnlLogin.Controls.Add(lblUpdateInstalled);
			pnlLogin.Controls.Add(lblUpdateAvailable);
			pnlLogin.Controls.Add(cmdInstallUpdate);
			pnlLogin.Font = new System.Drawing.Font("Arial", 8.25f);
			pnlLogin.Location = new System.Drawing.Point(357, 78);
			pnlLogin.Name = "pnlLogin";
			pnlLogin.Size = new System.Drawing.Size(480, 240);
			pnlLogin.TabIndex = 2;
			pnlLogin.Visible = false;
			// 
			// cmdVersionHistory
			// 
			cmdVersionHistory.AutoSize = true;
			cmdVersionHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			cmdVersionHistory.FlatAppearance.BorderSize = 0;
			cmdVersionHistory.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			cmdVersionHistory.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			cmdVersionHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cmdVersionHistory.Font = new System.Drawing.Font("Arial", 11.0f);
			cmdVersionHistory.Location = new System.Drawing.Point(273, 194);
			cmdVersionHistory.Name = "cmdVersionHistory";
			cmdVersionHistory.Size = new System.Drawing.Size(161, 27);
			cmdVersionHistory.TabIndex = 18;
			cmdVersionHistory.Text = "Versionsgeschichte§10516§";
			cmdVersionHistory.UseVisualStyleBackColor = true;
			cmdVersionHistory.Click += new System.EventHandler(cmdVersionHistory_Click);
			// 
			// lblUpdateInstalled
			// 
			lblUpdateInstalled.AutoSize = true;
			lblUpdateInstalled.Font = new System.Drawing.Font("Arial", 11.0f);
			lblUpdateInstalled.Location = new System.Drawing.Point(77, 199);
			lblUpdateInstalled.Name = "lblUpdateInstalled";
			lblUpdateInstalled.Size = new System.Drawing.Size(259, 17);
			lblUpdateInstalled.TabIndex = 17;
			lblUpdateInstalled.Text = "Update 7.0.138 erfolgreich installiert.§10517§";
			lblUpdateInstalled.Visible = false;
			// 
			// picLoginCancelPassword
			// 
			picLoginCancelPassword.Location = new System.Drawing.Point(92, 90);
			picLoginCancelPassword.Name = "picLoginCancelPassword";
			picLoginCancelPassword.Size = new System.Drawing.Size(23, 23);
			picLoginCancelPassword.TabIndex = 16;
			picLoginCancelPassword.TabStop = false;
			picLoginCancelPassword.Visible = false;
			picLoginCancelPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(picLoginCancelPassword_MouseDown);
			// 
			// cmdInstallUpdate
			// 
			cmdInstallUpdate.AutoSize = true;
			cmdInstallUpdate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			cmdInstallUpdate.FlatAppearance.BorderSize = 0;
			cmdInstallUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			cmdInstallUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			cmdInstallUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cmdInstallUpdate.Font = new System.Drawing.Font("Arial", 11.0f, System.Drawing.FontStyle.Bold);
			cmdInstallUpdate.Location = new System.Drawing.Point(273, 194);
			cmdInstallUpdate.Name = "cmdInstallUpdate";
			cmdInstallUpdate.Size = new System.Drawing.Size(192, 28);
			cmdInstallUpdate.TabIndex = 4;
			cmdInstallUpdate.Text = "Jetzt installieren§10046§";
			cmdInstallUpdate.UseVisualStyleBackColor = true;
			cmdInstallUpdate.Click += new System.EventHandler(cmdInstallUpdate_Click);
			// 
			// cmdNewUser
			// 
			cmdNewUser.FlatAppearance.BorderSize = 0;
			cmdNewUser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			cmdNewUser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			cmdNewUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cmdNewUser.Font = new System.Drawing.Font("Arial", 11.0f);
			cmdNewUser.Location = new System.Drawing.Point(152, 127);
			cmdNewUser.Name = "cmdNewUser";
			cmdNewUser.Size = new System.Drawing.Size(176, 28);
			cmdNewUser.TabIndex = 2;
			cmdNewUser.Text = @"+ Neuer Anwender§10047§";
			cmdNewUser.UseVisualStyleBackColor = true;
			cmdNewUser.Click += new System.EventHandler(cmdNewUser_Click);
			// 
			// picLogin
			// 
			picLogin.Location = new System.Drawing.Point(363, 90);
			picLogin.Name = "picLogin";
			picLogin.Size = new System.Drawing.Size(26, 23);
			picLogin.TabIndex = 6;
			picLogin.TabStop = false;
			picLogin.MouseDown += new System.Windows.Forms.MouseEventHandler(picLogin_MouseDown);
			// 
			// cboUserName
			// 
			cboUserName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboUserName.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold);
			cboUserName.FormattingEnabled = true;
			cboUserName.Location = new System.Drawing.Point(121, 88);
			cboUserName.MaxDropDownItems = 20;
			cboUserName.Name = "cboUserName";
			cboUserName.Size = new System.Drawing.Size(236, 27);
			cboUserName.TabIndex = 1;
			cboUserName.SelectedIndexChanged += new System.EventHandler(cboUserName_SelectedIndexChanged);
			// 
			// lblUpdateAvailable
			// 
			lblUpdateAvailable.AutoSize = true;
			lblUpdateAvailable.Font = new System.Drawing.Font("Arial", 11.0f, System.Drawing.FontStyle.Bold);
			lblUpdateAvailable.Location = new System.Drawing.Point(77, 199);
			lblUpdateAvailable.Name = "lblUpdateAvailable";
			lblUpdateAvailable.Size = new System.Drawing.Size(256, 18);
			lblUpdateAvailable.TabIndex = 3;
			lblUpdateAvailable.Text = "Es sind Updates verfügbar.§10048§";
			lblUpdateAvailable.Visible = false;
			// 
			// lblLoginInfo
			// 
			lblLoginInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblLoginInfo.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold);
			lblLoginInfo.Location = new System.Drawing.Point(0, 33);
			lblLoginInfo.Name = "lblLoginInfo";
			lblLoginInfo.Size = new System.Drawing.Size(480, 38);
			lblLoginInfo.TabIndex = 0;
			lblLoginInfo.Text = "Bitte wählen Sie Ihren Anwendernamen";
			lblLoginInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtPassword
			// 
			txtPassword.AcceptsReturn = true;
			txtPassword.BackColor = System.Drawing.SystemColors.Window;
			txtPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtPassword.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold);
			txtPassword.ForeColor = System.Drawing.SystemColors.WindowText;
			txtPassword.Location = new System.Drawing.Point(121, 89);
			txtPassword.MaxLength = 0;
			txtPassword.Name = "txtPassword";
			txtPassword.PasswordChar = '*';
			txtPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtPassword.Size = new System.Drawing.Size(236, 26);
			txtPassword.TabIndex = 9;
			txtPassword.Visible = false;
			txtPassword.TextChanged += new System.EventHandler(txtPassword_TextChanged);
			txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtPassword_KeyPress);
			// 
			// pnlNewUser
			// 
			pnlNewUser.Controls.Add(cboNewUserUILang);
			pnlNewUser.Controls.Add(picNewUserCancel);
			pnlNewUser.Controls.Add(lblNewUserUILang);
			pnlNewUser.Controls.Add(lblNameUnavailable);
			pnlNewUser.Controls.Add(lblNewUserNameUnderline);
			pnlNewUser.Controls.Add(picCreateNewUser);
			pnlNewUser.Controls.Add(txtNewUserName);
			pnlNewUser.Controls.Add(lblNewUserInfo);
			pnlNewUser.Font = new System.Drawing.Font("Arial", 8.25f);
			pnlNewUser.Location = new System.Drawing.Point(357, 324);
			pnlNewUser.Name = "pnlNewUser";
			pnlNewUser.Size = new System.Drawing.Size(480, 240);
			pnlNewUser.TabIndex = 3;
			pnlNewUser.Visible = false;
			// 
			// cboNewUserUILang
			// 
			cboNewUserUILang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboNewUserUILang.Font = new System.Drawing.Font("Arial", 9.5f);
			cboNewUserUILang.FormattingEnabled = true;
			cboNewUserUILang.Location = new System.Drawing.Point(221, 146);
			cboNewUserUILang.Name = "cboNewUserUILang";
			cboNewUserUILang.Size = new System.Drawing.Size(168, 24);
			cboNewUserUILang.TabIndex = 5;
			cboNewUserUILang.SelectedIndexChanged += new System.EventHandler(cboNewUserUILang_SelectedIndexChanged);
			// 
			// picNewUserCancel
			// 
			picNewUserCancel.Location = new System.Drawing.Point(92, 90);
			picNewUserCancel.Name = "picNewUserCancel";
			picNewUserCancel.Size = new System.Drawing.Size(23, 23);
			picNewUserCancel.TabIndex = 15;
			picNewUserCancel.TabStop = false;
			picNewUserCancel.Visible = false;
			picNewUserCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(picNewUserCancel_MouseDown);
			// 
			// lblNewUserUILang
			// 
			lblNewUserUILang.AutoSize = true;
			lblNewUserUILang.Font = new System.Drawing.Font("Arial", 9.5f);
			lblNewUserUILang.Location = new System.Drawing.Point(92, 149);
			lblNewUserUILang.Name = "lblNewUserUILang";
			lblNewUserUILang.Size = new System.Drawing.Size(174, 16);
			lblNewUserUILang.TabIndex = 4;
			lblNewUserUILang.Text = "Sprache der Menüs:§10049§";
			// 
			// lblNameUnavailable
			// 
			lblNameUnavailable.AutoSize = true;
			lblNameUnavailable.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			lblNameUnavailable.Location = new System.Drawing.Point(144, 124);
			lblNameUnavailable.Name = "lblNameUnavailable";
			lblNameUnavailable.Size = new System.Drawing.Size(229, 14);
			lblNameUnavailable.TabIndex = 3;
			lblNameUnavailable.Text = "Dieser Name wird bereits verwendet!§10050§";
			lblNameUnavailable.Visible = false;
			// 
			// lblNewUserNameUnderline
			// 
			lblNewUserNameUnderline.BackColor = System.Drawing.SystemColors.ControlText;
			lblNewUserNameUnderline.Location = new System.Drawing.Point(92, 116);
			lblNewUserNameUnderline.Name = "lblNewUserNameUnderline";
			lblNewUserNameUnderline.Size = new System.Drawing.Size(296, 5);
			lblNewUserNameUnderline.TabIndex = 2;
			// 
			// picCreateNewUser
			// 
			picCreateNewUser.Location = new System.Drawing.Point(363, 90);
			picCreateNewUser.Name = "picCreateNewUser";
			picCreateNewUser.Size = new System.Drawing.Size(26, 23);
			picCreateNewUser.TabIndex = 10;
			picCreateNewUser.TabStop = false;
			picCreateNewUser.Visible = false;
			picCreateNewUser.MouseDown += new System.Windows.Forms.MouseEventHandler(picCreateNewUser_MouseDown);
			// 
			// txtNewUserName
			// 
			txtNewUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			txtNewUserName.Font = new System.Drawing.Font("Arial", 18.0f, System.Drawing.FontStyle.Bold);
			txtNewUserName.Location = new System.Drawing.Point(121, 87);
			txtNewUserName.Name = "txtNewUserName";
			txtNewUserName.Size = new System.Drawing.Size(236, 28);
			txtNewUserName.TabIndex = 1;
			txtNewUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			txtNewUserName.TextChanged += new System.EventHandler(txtNewUserName_TextChanged);
			txtNewUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtNewUserName_KeyPress);
			// 
			// lblNewUserInfo
			// 
			lblNewUserInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblNewUserInfo.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold);
			lblNewUserInfo.Location = new System.Drawing.Point(0, 33);
			lblNewUserInfo.Name = "lblNewUserInfo";
			lblNewUserInfo.Size = new System.Drawing.Size(480, 38);
			lblNewUserInfo.TabIndex = 0;
			lblNewUserInfo.Text = "Wie möchten Sie angesprochen werden?§10051§";
			lblNewUserInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tmrLoginUpdateCheck
			// 
			tmrLoginUpdateCheck.Tick += new System.EventHandler(tmrLoginUpdateCheck_Tick);
			// 
			// tmrLicence
			// 
			tmrLicence.Tick += new System.EventHandler(tmrLicence_Tick);
			// 
			// picHint
			// 
			picHint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			picHint.Cursor = System.Windows.Forms.Cursors.Default;
			picHint.Location = new System.Drawing.Point(821, 3);
			picHint.Name = "picHint";
			picHint.Size = new System.Drawing.Size(16, 16);
			picHint.TabIndex = 67;
			picHint.TabStop = false;
			picHint.Click += new System.EventHandler(imgHint_Click);
			// 
			// wWelcome
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			Controls.Add(picHint);
			Controls.Add(pnlNewUser);
			Controls.Add(pnlLogin);
			Controls.Add(pnlConvert);
			Controls.Add(pnlFirstUpdate);
			Controls.Add(picLogo);
			Controls.Add(lblProgramTitle);
			Controls.Add(picWelcome);
			Name = "wWelcome";
			Size = new System.Drawing.Size(840, 691);
			Paint += new System.Windows.Forms.PaintEventHandler(wWelcome_Paint);
			KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form_KeyPress);
			KeyUp += new System.Windows.Forms.KeyEventHandler(Form_KeyUp);
			Layout += new System.Windows.Forms.LayoutEventHandler(Form_Layout);
			pnlFirstUpdate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)picFirstUpdateProgress).EndInit();
			((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
			((System.ComponentModel.ISupportInitialize)picWelcome).EndInit();
			pnlConvert.ResumeLayout(false);
			pnlLogin.ResumeLayout(false);
			pnlLogin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picLoginCancelPassword).EndInit();
			((System.ComponentModel.ISupportInitialize)picLogin).EndInit();
			pnlNewUser.ResumeLayout(false);
			pnlNewUser.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picNewUserCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)picCreateNewUser).EndInit();
			((System.ComponentModel.ISupportInitialize)picHint).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.PictureBox picWelcome;
		private System.Windows.Forms.Label lblProgramTitle;
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.Panel pnlFirstUpdate;
		private System.Windows.Forms.Label lblFirstUpdateInfo;
		private System.Windows.Forms.Panel pnlConvert;
		private System.Windows.Forms.Label lblConvertInfo;
		private System.Windows.Forms.Button cmdSkipFirstUpdate;
		private System.Windows.Forms.Button cmdInstallFirstUpdate;
		private System.Windows.Forms.PictureBox picFirstUpdateProgress;
		private System.Windows.Forms.Timer tmrFirstUpdateCheck;
		private System.Windows.Forms.Panel pnlLogin;
		private System.Windows.Forms.Label lblLoginInfo;
		private System.Windows.Forms.Panel pnlNewUser;
		private System.Windows.Forms.Label lblNewUserInfo;
		private System.Windows.Forms.Button cmdSkipConvert;
		private System.Windows.Forms.Button cmdConvert;
		private System.Windows.Forms.ComboBox cboConvertSource;
		private System.Windows.Forms.Label lblUpdateAvailable;
		private System.Windows.Forms.ComboBox cboUserName;
		private System.Windows.Forms.Timer tmrLoginUpdateCheck;
		private System.Windows.Forms.PictureBox picLogin;
		private System.Windows.Forms.PictureBox picCreateNewUser;
		private System.Windows.Forms.TextBox txtNewUserName;
		private System.Windows.Forms.ComboBox cboNewUserUILang;
		private System.Windows.Forms.Label lblNewUserNameUnderline;
		private System.Windows.Forms.Label lblNameUnavailable;
		private System.Windows.Forms.Label lblNewUserUILang;
		private System.Windows.Forms.PictureBox picNewUserCancel;
		private System.Windows.Forms.Button cmdNewUser;
		private System.Windows.Forms.Button cmdInstallUpdate;
		private System.Windows.Forms.Timer tmrLicence;
		private System.Windows.Forms.TextBox txtPassword;

		private Button cmdCancelUpdateLoad;

		private PictureBox picLoginCancelPassword;
		private PictureBox picHint;
		private Button cmdVersionHistory;
		private Label lblUpdateInstalled;
	}
}
