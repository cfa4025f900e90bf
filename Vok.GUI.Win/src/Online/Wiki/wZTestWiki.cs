/*
 * Designer-built test window. A panel on the top right holds user name, password, page title and
 * text inputs with login, logout, info, show and post buttons, and a large multiline box below
 * holds responses.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Online.Wiki
{
	internal class wZTestWiki : Form
	{

	    // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
	    [System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The components container owns the ToolTip, so disposing it also releases the
			// ToolTip.
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				// Runs in finally so the base form is always disposed, even if disposing
				// components throws.
				base.Dispose(disposing);
			}
		}
		//Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;

		// Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
		// Sie kann mit dem Windows Form-Designer modifiziert werden.  
		// Die Verwendung des Code-Editors ist nicht möglich.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.cmdTestSubmit = new System.Windows.Forms.Button();
            this.txtResponse = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.cmdPageInfo = new System.Windows.Forms.Button();
            this.cmdLogin = new System.Windows.Forms.Button();
            this.cmdPost = new System.Windows.Forms.Button();
            this.cmdDisplay = new System.Windows.Forms.Button();
            this.cmdUserInfo = new System.Windows.Forms.Button();
            this.cmdSiteInfo = new System.Windows.Forms.Button();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.chkDisplayPostReponse = new System.Windows.Forms.CheckBox();
            this.cmdLogout = new System.Windows.Forms.Button();
            this.pnlTestWiki = new System.Windows.Forms.Panel();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTestWiki.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdTestSubmit
            // 
            this.cmdTestSubmit.Location = new System.Drawing.Point(304, 32);
            this.cmdTestSubmit.Name = "cmdTestSubmit";
            this.cmdTestSubmit.Size = new System.Drawing.Size(75, 23);
            this.cmdTestSubmit.TabIndex = 5;
            this.cmdTestSubmit.Text = "TestSubmit";
            this.cmdTestSubmit.UseVisualStyleBackColor = true;
            this.cmdTestSubmit.Visible = false;
            // 
            // txtResponse
            // 
            this.txtResponse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtResponse.Location = new System.Drawing.Point(400, 200);
            this.txtResponse.Multiline = true;
            this.txtResponse.Name = "txtResponse";
            this.txtResponse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResponse.Size = new System.Drawing.Size(376, 324);
            this.txtResponse.TabIndex = 12;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(8, 64);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(152, 20);
            this.txtTitle.TabIndex = 6;
            this.txtTitle.Text = "Englisch";
            // 
            // cmdPageInfo
            // 
            this.cmdPageInfo.Location = new System.Drawing.Point(232, 64);
            this.cmdPageInfo.Name = "cmdPageInfo";
            this.cmdPageInfo.Size = new System.Drawing.Size(75, 23);
            this.cmdPageInfo.TabIndex = 8;
            this.cmdPageInfo.Text = "PageInfo";
            this.cmdPageInfo.UseVisualStyleBackColor = true;
            // 
            // cmdLogin
            // 
            this.cmdLogin.Location = new System.Drawing.Point(168, 8);
            this.cmdLogin.Name = "cmdLogin";
            this.cmdLogin.Size = new System.Drawing.Size(56, 24);
            this.cmdLogin.TabIndex = 2;
            this.cmdLogin.Text = "Login";
            this.cmdLogin.UseVisualStyleBackColor = true;
            // 
            // cmdPost
            // 
            this.cmdPost.Location = new System.Drawing.Point(312, 96);
            this.cmdPost.Name = "cmdPost";
            this.cmdPost.Size = new System.Drawing.Size(56, 64);
            this.cmdPost.TabIndex = 10;
            this.cmdPost.Text = "Post";
            this.cmdPost.UseVisualStyleBackColor = true;
            // 
            // cmdDisplay
            // 
            this.cmdDisplay.Location = new System.Drawing.Point(168, 64);
            this.cmdDisplay.Name = "cmdDisplay";
            this.cmdDisplay.Size = new System.Drawing.Size(56, 23);
            this.cmdDisplay.TabIndex = 7;
            this.cmdDisplay.Text = "Show";
            this.cmdDisplay.UseVisualStyleBackColor = true;
            // 
            // cmdUserInfo
            // 
            this.cmdUserInfo.Location = new System.Drawing.Point(232, 32);
            this.cmdUserInfo.Name = "cmdUserInfo";
            this.cmdUserInfo.Size = new System.Drawing.Size(75, 23);
            this.cmdUserInfo.TabIndex = 4;
            this.cmdUserInfo.Text = "CurUser";
            this.cmdUserInfo.UseVisualStyleBackColor = true;
            // 
            // cmdSiteInfo
            // 
            this.cmdSiteInfo.Location = new System.Drawing.Point(232, 8);
            this.cmdSiteInfo.Name = "cmdSiteInfo";
            this.cmdSiteInfo.Size = new System.Drawing.Size(75, 23);
            this.cmdSiteInfo.TabIndex = 3;
            this.cmdSiteInfo.Text = "SiteInfo";
            this.cmdSiteInfo.UseVisualStyleBackColor = true;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(8, 8);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(152, 20);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.Text = "TestUser";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(8, 32);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(152, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.Text = "TestUserPsw";
            // 
            // txtText
            // 
            this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtText.Location = new System.Drawing.Point(8, 96);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.Size = new System.Drawing.Size(296, 62);
            this.txtText.TabIndex = 9;
            // 
            // chkDisplayPostReponse
            // 
            this.chkDisplayPostReponse.AutoSize = true;
            this.chkDisplayPostReponse.Location = new System.Drawing.Point(8, 168);
            this.chkDisplayPostReponse.Name = "chkDisplayPostReponse";
            this.chkDisplayPostReponse.Size = new System.Drawing.Size(154, 17);
            this.chkDisplayPostReponse.TabIndex = 11;
            this.chkDisplayPostReponse.Text = "POST-Rückgabe anzeigen";
            this.chkDisplayPostReponse.UseVisualStyleBackColor = true;
            // 
            // cmdLogout
            // 
            this.cmdLogout.Location = new System.Drawing.Point(168, 32);
            this.cmdLogout.Name = "cmdLogout";
            this.cmdLogout.Size = new System.Drawing.Size(56, 24);
            this.cmdLogout.TabIndex = 13;
            this.cmdLogout.Text = "Logout";
            this.cmdLogout.UseVisualStyleBackColor = true;
            // 
            // pnlTestWiki
            // 
            this.pnlTestWiki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTestWiki.Controls.Add(this.cmdLogout);
            this.pnlTestWiki.Controls.Add(this.chkDisplayPostReponse);
            this.pnlTestWiki.Controls.Add(this.txtText);
            this.pnlTestWiki.Controls.Add(this.txtPassword);
            this.pnlTestWiki.Controls.Add(this.txtUserName);
            this.pnlTestWiki.Controls.Add(this.cmdSiteInfo);
            this.pnlTestWiki.Controls.Add(this.cmdUserInfo);
            this.pnlTestWiki.Controls.Add(this.cmdDisplay);
            this.pnlTestWiki.Controls.Add(this.cmdPost);
            this.pnlTestWiki.Controls.Add(this.cmdLogin);
            this.pnlTestWiki.Controls.Add(this.cmdPageInfo);
            this.pnlTestWiki.Controls.Add(this.txtTitle);
            this.pnlTestWiki.Controls.Add(this.cmdTestSubmit);
            this.pnlTestWiki.Location = new System.Drawing.Point(400, 8);
            this.pnlTestWiki.Name = "pnlTestWiki";
            this.pnlTestWiki.Size = new System.Drawing.Size(383, 189);
            this.pnlTestWiki.TabIndex = 14;
            // 
            // wZTestWiki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(784, 530);
            this.Controls.Add(this.pnlTestWiki);
            this.Controls.Add(this.txtResponse);
            this.Name = "wZTestWiki";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlTestWiki.ResumeLayout(false);
            this.pnlTestWiki.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		private System.Windows.Forms.Button cmdTestSubmit;
		private System.Windows.Forms.TextBox txtResponse;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Button cmdPageInfo;
		private System.Windows.Forms.Button cmdLogin;
		private System.Windows.Forms.Button cmdPost;
		private System.Windows.Forms.Button cmdDisplay;
		private System.Windows.Forms.Button cmdUserInfo;
		private System.Windows.Forms.Button cmdSiteInfo;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.CheckBox chkDisplayPostReponse;
		private System.Windows.Forms.Button cmdLogout;
		private System.Windows.Forms.Panel pnlTestWiki;
		private System.Windows.Forms.ToolTip ToolTip1;

	    public wZTestWiki()
		{
		}
	}
}
