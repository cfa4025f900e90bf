using Microsoft.VisualBasic;
using System.Diagnostics;


namespace Vok.GUI.Win.Online
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	internal partial class wInternet : System.Windows.Forms.Form
	{

		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label lblImportWeb;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblUrlPublisher;
		private System.Windows.Forms.Label lblUpdate;
		private System.Windows.Forms.Label lblUrlDeveloper;
		private System.Windows.Forms.Label lblDeveloper;
		private System.Windows.Forms.Label lblPublisher;
		//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
		//Sie kann mit dem Windows Form-Designer modifiziert werden.  
		//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdCancel = new System.Windows.Forms.Button();
			this.lblImportWeb = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblUrlPublisher = new System.Windows.Forms.Label();
			this.lblUpdate = new System.Windows.Forms.Label();
			this.lblUrlDeveloper = new System.Windows.Forms.Label();
			this.lblDeveloper = new System.Windows.Forms.Label();
			this.lblPublisher = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//cmdCancel
			//
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(304, 296);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(96, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "S&chließen§02113§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			//
			//lblImportWeb
			//
			this.lblImportWeb.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblImportWeb.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblImportWeb.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImportWeb.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblImportWeb.Location = new System.Drawing.Point(16, 168);
			this.lblImportWeb.Name = "lblImportWeb";
			this.lblImportWeb.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblImportWeb.Size = new System.Drawing.Size(384, 49);
			this.lblImportWeb.TabIndex = 3;
			this.lblImportWeb.Text = "#";
			//
			//lblInfo
			//
			this.lblInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfo.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblInfo.Location = new System.Drawing.Point(16, 16);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfo.Size = new System.Drawing.Size(384, 33);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "#";
			//
			//lblUrlPublisher
			//
			this.lblUrlPublisher.AutoSize = true;
			this.lblUrlPublisher.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUrlPublisher.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUrlPublisher.Location = new System.Drawing.Point(24, 84);
			this.lblUrlPublisher.Name = "lblUrlPublisher";
			this.lblUrlPublisher.Size = new System.Drawing.Size(81, 16);
			this.lblUrlPublisher.TabIndex = 4;
			this.lblUrlPublisher.Text = "http://www.";
			//
			//lblUpdate
			//
			this.lblUpdate.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblUpdate.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblUpdate.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdate.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblUpdate.Location = new System.Drawing.Point(16, 232);
			this.lblUpdate.Name = "lblUpdate";
			this.lblUpdate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblUpdate.Size = new System.Drawing.Size(384, 49);
			this.lblUpdate.TabIndex = 5;
			this.lblUpdate.Text = "#";
			//
			//lblUrlDeveloper
			//
			this.lblUrlDeveloper.AutoSize = true;
			this.lblUrlDeveloper.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUrlDeveloper.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUrlDeveloper.Location = new System.Drawing.Point(24, 132);
			this.lblUrlDeveloper.Name = "lblUrlDeveloper";
			this.lblUrlDeveloper.Size = new System.Drawing.Size(81, 16);
			this.lblUrlDeveloper.TabIndex = 6;
			this.lblUrlDeveloper.Text = "http://www.";
			//
			//lblDeveloper
			//
			this.lblDeveloper.AutoSize = true;
			this.lblDeveloper.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDeveloper.Font = new System.Drawing.Font("Arial", 9.75f);
			this.lblDeveloper.Location = new System.Drawing.Point(24, 112);
			this.lblDeveloper.Name = "lblDeveloper";
			this.lblDeveloper.Size = new System.Drawing.Size(240, 16);
			this.lblDeveloper.TabIndex = 8;
			this.lblDeveloper.Text = "Seite des Software-Entwicklers:§02114§";
			//
			//lblPublisher
			//
			this.lblPublisher.AutoSize = true;
			this.lblPublisher.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPublisher.Font = new System.Drawing.Font("Arial", 9.75f);
			this.lblPublisher.Location = new System.Drawing.Point(24, 64);
			this.lblPublisher.Name = "lblPublisher";
			this.lblPublisher.Size = new System.Drawing.Size(181, 16);
			this.lblPublisher.TabIndex = 7;
			this.lblPublisher.Text = "Seite des Herstellers:§02115§";
			//
			//wInternet
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(418, 337);
			this.Controls.Add(this.lblDeveloper);
			this.Controls.Add(this.lblPublisher);
			this.Controls.Add(this.lblUrlDeveloper);
			this.Controls.Add(this.lblUpdate);
			this.Controls.Add(this.lblUrlPublisher);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.lblImportWeb);
			this.Controls.Add(this.lblInfo);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(3, 22);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wInternet";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "";
			this.Activated += Form_Activated;
			this.Shown += Form_Shown;
			this.FormClosing += Form_FormClosing;
			this.KeyPress += Form_KeyPress;
			this.HelpButtonClicked += Form_HelpButtonClicked;
			this.cmdCancel.Click += cmdCancel_Click;
			this.lblUrlPublisher.Click += lblUrlPublisher_Click;
			this.lblUrlPublisher.MouseEnter += lblUrlPublisher_MouseEnter;
			this.lblUrlPublisher.MouseLeave += lblUrlPublisher_MouseLeave;
			this.lblUrlDeveloper.Click += lblUrlDeveloper_Click;
			this.lblUrlDeveloper.MouseEnter += lblUrlDeveloper_MouseEnter;
			this.lblUrlDeveloper.MouseLeave += lblUrlDeveloper_MouseLeave;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
