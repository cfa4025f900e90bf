using System;
using System.Drawing;
using System.Diagnostics;
using Vok.Core;
using System.Windows.Forms;
using Vok.Core.UI;
namespace Vok.GUI.Win.Online
{
	partial class wUpdateCheck
	{
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		 //Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblInfoFree;
		private System.Windows.Forms.Label lblInfoContent;
		private System.Windows.Forms.Label lblInfoFrequency;
		private System.Windows.Forms.Label lblInfoSource;
		private System.Windows.Forms.Label lblInfoNoSubmission;
		private System.Windows.Forms.Button cmdUpdateCheck;
		private System.Windows.Forms.Label lblSuggestSearch;
		private System.Windows.Forms.Label lblLastCheckedCapt;
		private System.Windows.Forms.Timer tmrBlink;
		private System.Windows.Forms.Label lblLastChecked;
		private System.Windows.Forms.Label lblInfoCheckAtLogin;
		 // NOTE: The following procedure is required by the Windows Form Designer
		 // It can be modified using the Windows Form Designer.  
		 // Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdCancel = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblInfoFree = new System.Windows.Forms.Label();
			this.lblInfoContent = new System.Windows.Forms.Label();
			this.lblInfoFrequency = new System.Windows.Forms.Label();
			this.lblInfoSource = new System.Windows.Forms.Label();
			this.lblInfoNoSubmission = new System.Windows.Forms.Label();
			this.cmdUpdateCheck = new System.Windows.Forms.Button();
			this.lblSuggestSearch = new System.Windows.Forms.Label();
			this.lblLastCheckedCapt = new System.Windows.Forms.Label();
			this.tmrBlink = new System.Windows.Forms.Timer(this.components);
			this.lblLastChecked = new System.Windows.Forms.Label();
			this.lblInfoCheckAtLogin = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//cmdCancel
			//
			this.cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F);
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(376, 216);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(88, 32);
			this.cmdCancel.TabIndex = 19;
			this.cmdCancel.Text = "S&chließen§03998§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			//
			//lblTitle
			//
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
			this.lblTitle.Location = new System.Drawing.Point(24, 24);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(203, 16);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Info: V+trainer-Updates§03999§";
			//
			//lblInfoFree
			//
			this.lblInfoFree.AutoSize = true;
			this.lblInfoFree.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.lblInfoFree.Location = new System.Drawing.Point(24, 52);
			this.lblInfoFree.Name = "lblInfoFree";
			this.lblInfoFree.Size = new System.Drawing.Size(13, 14);
			this.lblInfoFree.TabIndex = 1;
			this.lblInfoFree.Text = "#";
			//
			//lblInfoContent
			//
			this.lblInfoContent.AutoSize = true;
			this.lblInfoContent.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.lblInfoContent.Location = new System.Drawing.Point(24, 70);
			this.lblInfoContent.Name = "lblInfoContent";
			this.lblInfoContent.Size = new System.Drawing.Size(13, 14);
			this.lblInfoContent.TabIndex = 2;
			this.lblInfoContent.Text = "#";
			//
			//lblInfoFrequency
			//
			this.lblInfoFrequency.AutoSize = true;
			this.lblInfoFrequency.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.lblInfoFrequency.Location = new System.Drawing.Point(24, 88);
			this.lblInfoFrequency.Name = "lblInfoFrequency";
			this.lblInfoFrequency.Size = new System.Drawing.Size(13, 14);
			this.lblInfoFrequency.TabIndex = 3;
			this.lblInfoFrequency.Text = "#";
			//
			//lblInfoSource
			//
			this.lblInfoSource.AutoSize = true;
			this.lblInfoSource.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.lblInfoSource.Location = new System.Drawing.Point(24, 106);
			this.lblInfoSource.Name = "lblInfoSource";
			this.lblInfoSource.Size = new System.Drawing.Size(13, 14);
			this.lblInfoSource.TabIndex = 4;
			this.lblInfoSource.Text = "#";
			//
			//lblInfoNoSubmission
			//
			this.lblInfoNoSubmission.AutoSize = true;
			this.lblInfoNoSubmission.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.lblInfoNoSubmission.Location = new System.Drawing.Point(24, 124);
			this.lblInfoNoSubmission.Name = "lblInfoNoSubmission";
			this.lblInfoNoSubmission.Size = new System.Drawing.Size(13, 14);
			this.lblInfoNoSubmission.TabIndex = 5;
			this.lblInfoNoSubmission.Text = "#";
			//
			//cmdUpdateCheck
			//
			this.cmdUpdateCheck.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdUpdateCheck.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdUpdateCheck.Font = new System.Drawing.Font("Arial", 8.25F);
			this.cmdUpdateCheck.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdUpdateCheck.Location = new System.Drawing.Point(24, 216);
			this.cmdUpdateCheck.Name = "cmdUpdateCheck";
			this.cmdUpdateCheck.Size = new System.Drawing.Size(144, 32);
			this.cmdUpdateCheck.TabIndex = 16;
			this.cmdUpdateCheck.Text = "Neues Update suchen§04011§";
			this.cmdUpdateCheck.UseVisualStyleBackColor = false;
			this.cmdUpdateCheck.Click += new System.EventHandler(this.cmdUpdateCheck_Click);
			//
			//lblSuggestSearch
			//
			this.lblSuggestSearch.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblSuggestSearch.BackColor = System.Drawing.SystemColors.Control;
			this.lblSuggestSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSuggestSearch.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.lblSuggestSearch.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSuggestSearch.Location = new System.Drawing.Point(24, 158);
			this.lblSuggestSearch.Name = "lblSuggestSearch";
			this.lblSuggestSearch.Size = new System.Drawing.Size(440, 44);
			this.lblSuggestSearch.TabIndex = 15;
			this.lblSuggestSearch.Text = "#";
			this.lblSuggestSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSuggestSearch.Visible = false;
			this.lblSuggestSearch.Click += new System.EventHandler(this.lblSuggestSearch_Click);
			//
			//lblLastCheckedCapt
			//
			this.lblLastCheckedCapt.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lblLastCheckedCapt.AutoSize = true;
			this.lblLastCheckedCapt.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.lblLastCheckedCapt.Location = new System.Drawing.Point(176, 218);
			this.lblLastCheckedCapt.Name = "lblLastCheckedCapt";
			this.lblLastCheckedCapt.Size = new System.Drawing.Size(146, 14);
			this.lblLastCheckedCapt.TabIndex = 17;
			this.lblLastCheckedCapt.Text = "Letzte Überprüfung:§04014§";
			//
			//tmrBlink
			//
			this.tmrBlink.Interval = 800;
			this.tmrBlink.Tick += new System.EventHandler(this.tmrBlink_Tick);
			//
			//lblLastChecked
			//
			this.lblLastChecked.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lblLastChecked.AutoSize = true;
			this.lblLastChecked.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.lblLastChecked.Location = new System.Drawing.Point(176, 233);
			this.lblLastChecked.Name = "lblLastChecked";
			this.lblLastChecked.Size = new System.Drawing.Size(260, 14);
			this.lblLastChecked.TabIndex = 18;
			this.lblLastChecked.Text = "{{Letzte Überprüfung:}} vor ~1 Tagen am ~2§04015§";
			//
			//lblInfoCheckAtLogin
			//
			this.lblInfoCheckAtLogin.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblInfoCheckAtLogin.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			this.lblInfoCheckAtLogin.Location = new System.Drawing.Point(24, 158);
			this.lblInfoCheckAtLogin.Name = "lblInfoCheckAtLogin";
			this.lblInfoCheckAtLogin.Size = new System.Drawing.Size(440, 44);
			this.lblInfoCheckAtLogin.TabIndex = 20;
			this.lblInfoCheckAtLogin.Text = "#";
			this.lblInfoCheckAtLogin.Visible = false;
			//
			//wUpdateCheck
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(490, 261);
			this.Controls.Add(this.lblSuggestSearch);
			this.Controls.Add(this.cmdUpdateCheck);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.lblLastChecked);
			this.Controls.Add(this.lblLastCheckedCapt);
			this.Controls.Add(this.lblInfoNoSubmission);
			this.Controls.Add(this.lblInfoSource);
			this.Controls.Add(this.lblInfoFrequency);
			this.Controls.Add(this.lblInfoContent);
			this.Controls.Add(this.lblInfoFree);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblInfoCheckAtLogin);
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wUpdateCheck";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
