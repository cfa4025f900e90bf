using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Online
{
	partial class wUpdateLoad : Form
	{
		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;

		//Für den Windows Form-Designer ist die folgende Prozedur erforderlich.
		//Sie kann mit dem Windows Form-Designer modifiziert werden.
		//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolTip1 = new ToolTip(components);
			cmdCancel = new Button();
			cmdLoadUpdate = new Button();
			txtUpdateVersion = new TextBox();
			txtCurVersion = new TextBox();
			lblUpdateVersion = new Label();
			lblCurVersion = new Label();
			chkShowHistory = new CheckBox();
			picProgress = new PictureBox();
			cmdCancelDownload = new Button();
			((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
			this.SuspendLayout();
			//
			//cmdCancel
			//
			cmdCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			cmdCancel.Font = new Font("Arial", 8.25f);
			cmdCancel.Location = new Point(592, 410);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new Size(144, 26);
			cmdCancel.TabIndex = 1;
			cmdCancel.Text = "S&chließen§04027§";
			cmdCancel.UseVisualStyleBackColor = false;
			//
			//cmdLoadUpdate
			//
			cmdLoadUpdate.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			cmdLoadUpdate.Font = new Font("Arial", 8.25f, FontStyle.Bold);
			cmdLoadUpdate.Location = new Point(366, 410);
			cmdLoadUpdate.Name = "cmdLoadUpdate";
			cmdLoadUpdate.Size = new Size(226, 26);
			cmdLoadUpdate.TabIndex = 6;
			cmdLoadUpdate.Text = "Update laden und installieren§04028§";
			cmdLoadUpdate.UseVisualStyleBackColor = false;
			//
			//txtUpdateVersion
			//
			txtUpdateVersion.Font = new Font("Arial", 8.25f);
			txtUpdateVersion.Location = new Point(560, 13);
			txtUpdateVersion.Name = "txtUpdateVersion";
			txtUpdateVersion.ReadOnly = true;
			txtUpdateVersion.Size = new Size(184, 20);
			txtUpdateVersion.TabIndex = 3;
			txtUpdateVersion.Text = "Version 3.0.0 vom 1.10.2006§04029§";
			txtUpdateVersion.TextAlign = HorizontalAlignment.Center;
			//
			//txtCurVersion
			//
			txtCurVersion.Font = new Font("Arial", 8.25f);
			txtCurVersion.Location = new Point(160, 13);
			txtCurVersion.Name = "txtCurVersion";
			txtCurVersion.ReadOnly = true;
			txtCurVersion.Size = new Size(184, 20);
			txtCurVersion.TabIndex = 1;
			txtCurVersion.Text = "Version 3.0.0 vom 1.10.2006§04030§";
			txtCurVersion.TextAlign = HorizontalAlignment.Center;
			//
			//lblUpdateVersion
			//
			lblUpdateVersion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblUpdateVersion.Location = new Point(350, 16);
			lblUpdateVersion.Name = "lblUpdateVersion";
			lblUpdateVersion.Size = new Size(204, 14);
			lblUpdateVersion.TabIndex = 2;
			lblUpdateVersion.Text = "Im Internet verfügbares Update:§04031§";
			lblUpdateVersion.TextAlign = ContentAlignment.TopRight;
			//
			//lblCurVersion
			//
			lblCurVersion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblCurVersion.Location = new Point(8, 16);
			lblCurVersion.Name = "lblCurVersion";
			lblCurVersion.Size = new Size(146, 14);
			lblCurVersion.TabIndex = 0;
			lblCurVersion.Text = "Gegenwärtig installiert:§04032§";
			lblCurVersion.TextAlign = ContentAlignment.TopRight;
			//
			//chkShowHistory
			//
			chkShowHistory.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
			chkShowHistory.AutoSize = true;
			chkShowHistory.Font = new Font("Arial", 8.25f);
			chkShowHistory.Location = new Point(16, 407);
			chkShowHistory.Name = "chkShowHistory";
			chkShowHistory.Size = new Size(211, 18);
			chkShowHistory.TabIndex = 5;
			chkShowHistory.Text = "Versionsgeschichte anzeigen§04033§";
			chkShowHistory.UseVisualStyleBackColor = true;
			chkShowHistory.Visible = false;
			//
			//picProgress
			//
			picProgress.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			picProgress.BackColor = SystemColors.Control;
			picProgress.BorderStyle = BorderStyle.Fixed3D;
			picProgress.Cursor = Cursors.Default;
			picProgress.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			picProgress.ForeColor = SystemColors.ControlText;
			picProgress.Location = new Point(16, 414);
			picProgress.Name = "picProgress";
			picProgress.RightToLeft = RightToLeft.No;
			picProgress.Size = new Size(344, 19);
			picProgress.TabIndex = 20;
			picProgress.TabStop = false;
			picProgress.Visible = false;
			//
			//cmdCancelDownload
			//
			cmdCancelDownload.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			cmdCancelDownload.Font = new Font("Arial", 8.25f);
			cmdCancelDownload.Location = new Point(592, 410);
			cmdCancelDownload.Name = "cmdCancelDownload";
			cmdCancelDownload.Size = new Size(144, 26);
			cmdCancelDownload.TabIndex = 7;
			cmdCancelDownload.Text = "Download &abbrechen§04034§";
			cmdCancelDownload.UseVisualStyleBackColor = false;
			cmdCancelDownload.Visible = false;
			//
			//Vok.GUI.Win.Online.wUpdateLoad
			//
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			BackColor = SystemColors.Highlight;
			ClientSize = new Size(752, 446);
			Controls.Add(cmdLoadUpdate);
			Controls.Add(picProgress);
			Controls.Add(chkShowHistory);
			Controls.Add(txtUpdateVersion);
			Controls.Add(txtCurVersion);
			Controls.Add(lblCurVersion);
			Controls.Add(lblUpdateVersion);
			Controls.Add(cmdCancelDownload);
			Controls.Add(cmdCancel);
			ForeColor = SystemColors.HighlightText;
			MinimizeBox = false;
			Name = "wUpdateLoad";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			WindowState = FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label lblCurVersion;
		private System.Windows.Forms.Label lblUpdateVersion;
		private System.Windows.Forms.TextBox txtUpdateVersion;
		private System.Windows.Forms.TextBox txtCurVersion;
		private System.Windows.Forms.Button cmdLoadUpdate;
		private System.Windows.Forms.CheckBox chkShowHistory;
		private System.Windows.Forms.PictureBox picProgress;
		private System.Windows.Forms.Button cmdCancelDownload;
	}
}
