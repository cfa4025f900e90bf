using Vok.Core.UI;

namespace Vok.GUI.Win.Access
{
	partial class wFullVersion
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.Label lblPar1;
		private System.Windows.Forms.Label lblFullVersion;
		private System.Windows.Forms.Label lblWellerel;
		private System.Windows.Forms.Label lblPar2;
		private System.Windows.Forms.Label lblPar3;
		private System.Windows.Forms.Button cmdUserLevel_3;
		private System.Windows.Forms.Button cmdDict;
		private System.Windows.Forms.Panel pnlLinks;
		private System.Windows.Forms.Panel pnlContact;
		private System.Windows.Forms.Label lblContactFax;
		private System.Windows.Forms.Label lblContactTel;
		private System.Windows.Forms.Label lblContactUrl;
		private System.Windows.Forms.Label lblContactEmailCapt;
		private System.Windows.Forms.Label lblContactFaxCapt;
		private System.Windows.Forms.Label lblContactTelCapt;
		private System.Windows.Forms.Label lblContactName;
		private System.Windows.Forms.Label lblContactEmail;
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region "Code généré par le Concepteur Windows Form "
		
		/// <summary>
		/// Méthode appelée par le constructeur pour effectuer l'initialisation.
		/// REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		/// Elle peut être modifiée en utilisant le Concepteur Windows Form.
		/// Ne la modifier pas en utilisant l'éditeur de code.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(components);
			this.cmdOK = new System.Windows.Forms.Button();
			this.lblAddress = new System.Windows.Forms.Label();
			this.lblPar1 = new System.Windows.Forms.Label();
			this.lblFullVersion = new System.Windows.Forms.Label();
			this.lblWellerel = new System.Windows.Forms.Label();
			this.lblPar2 = new System.Windows.Forms.Label();
			this.lblPar3 = new System.Windows.Forms.Label();
			this.cmdUserLevel_3 = new System.Windows.Forms.Button();
			this.cmdDict = new System.Windows.Forms.Button();
			this.pnlLinks = new System.Windows.Forms.Panel();
			this.pnlContact = new System.Windows.Forms.Panel();
			this.lblContactFax = new System.Windows.Forms.Label();
			this.lblContactTel = new System.Windows.Forms.Label();
			this.lblContactUrl = new System.Windows.Forms.Label();
			this.lblContactEmailCapt = new System.Windows.Forms.Label();
			this.lblContactFaxCapt = new System.Windows.Forms.Label();
			this.lblContactTelCapt = new System.Windows.Forms.Label();
			this.lblContactName = new System.Windows.Forms.Label();
			this.lblContactEmail = new System.Windows.Forms.Label();
			this.pnlLinks.SuspendLayout();
			this.pnlContact.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(342, 365);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(96, 32);
			this.cmdOK.TabIndex = 0;
			this.cmdOK.Text = "S&chließen§01916§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			this.cmdOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			// 
			// lblAddress
			// 
			this.lblAddress.Location = new System.Drawing.Point(24, 24);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(422, 24);
			this.lblAddress.TabIndex = 1;
			this.lblAddress.Text = "#";
			this.lblAddress.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblAddress.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblAddress.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblPar1
			// 
			this.lblPar1.Location = new System.Drawing.Point(24, 56);
			this.lblPar1.Name = "lblPar1";
			this.lblPar1.Size = new System.Drawing.Size(422, 128);
			this.lblPar1.TabIndex = 2;
			this.lblPar1.Text = "#";
			this.lblPar1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblPar1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPar1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPar1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblFullVersion
			// 
			this.lblFullVersion.AutoSize = true;
			this.lblFullVersion.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblFullVersion.Location = new System.Drawing.Point(32, 8);
			this.lblFullVersion.Name = "lblFullVersion";
			this.lblFullVersion.Size = new System.Drawing.Size(223, 16);
			this.lblFullVersion.TabIndex = 1;
			this.lblFullVersion.Text = "Hier geht’s zur Vollversion§01918§";
			this.lblFullVersion.Click += new System.EventHandler(this.lblFullVersion_Click);
			this.lblFullVersion.MouseEnter += new System.EventHandler(this.lblMISC_MouseEnter);
			this.lblFullVersion.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			this.lblFullVersion.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFullVersion.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFullVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblWellerel
			// 
			this.lblWellerel.AutoSize = true;
			this.lblWellerel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblWellerel.Location = new System.Drawing.Point(32, 100);
			this.lblWellerel.Name = "lblWellerel";
			this.lblWellerel.Size = new System.Drawing.Size(15, 16);
			this.lblWellerel.TabIndex = 4;
			this.lblWellerel.Text = "#";
			this.lblWellerel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblWellerel.Click += new System.EventHandler(this.lblWellerel_Click);
			this.lblWellerel.MouseEnter += new System.EventHandler(this.lblMISC_MouseEnter);
			this.lblWellerel.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			this.lblWellerel.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblWellerel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblWellerel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblPar2
			// 
			this.lblPar2.Location = new System.Drawing.Point(8, 48);
			this.lblPar2.Name = "lblPar2";
			this.lblPar2.Size = new System.Drawing.Size(422, 48);
			this.lblPar2.TabIndex = 2;
			this.lblPar2.Text = "Übrigens: Weitere Wellerel-Produkte für Englisch, Französisch, Spanisch, Italienisch und Business Englisch finden Sie hier:§01920§";
			this.lblPar2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblPar2.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPar2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPar2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblPar3
			// 
			this.lblPar3.Location = new System.Drawing.Point(8, 140);
			this.lblPar3.Name = "lblPar3";
			this.lblPar3.Size = new System.Drawing.Size(422, 32);
			this.lblPar3.TabIndex = 5;
			this.lblPar3.Text = "Alles per Download bei Softwareload!§01921§";
			this.lblPar3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblPar3.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPar3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPar3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// cmdUserLevel_3
			// 
			this.cmdUserLevel_3.Location = new System.Drawing.Point(24, 0);
			this.cmdUserLevel_3.Name = "cmdUserLevel_3";
			this.cmdUserLevel_3.Size = new System.Drawing.Size(38, 37);
			this.cmdUserLevel_3.TabIndex = 0;
			this.cmdUserLevel_3.Visible = false;
			this.cmdUserLevel_3.Click += new System.EventHandler(this.cmdUserLevel3_Click);
			this.cmdUserLevel_3.UseVisualStyleBackColor = true;
			this.cmdUserLevel_3.Font = new System.Drawing.Font("Arial", 8.25F);
			// 
			// cmdDict
			// 
			this.cmdDict.Location = new System.Drawing.Point(24, 88);
			this.cmdDict.Name = "cmdDict";
			this.cmdDict.Size = new System.Drawing.Size(38, 37);
			this.cmdDict.TabIndex = 3;
			this.cmdDict.Visible = false;
			this.cmdDict.Click += new System.EventHandler(this.cmdDict_Click);
			this.cmdDict.UseVisualStyleBackColor = true;
			this.cmdDict.Font = new System.Drawing.Font("Arial", 8.25F);
			// 
			// pnlLinks
			// 
			this.pnlLinks.Controls.Add(this.cmdDict);
			this.pnlLinks.Controls.Add(this.cmdUserLevel_3);
			this.pnlLinks.Controls.Add(this.lblPar3);
			this.pnlLinks.Controls.Add(this.lblPar2);
			this.pnlLinks.Controls.Add(this.lblWellerel);
			this.pnlLinks.Controls.Add(this.lblFullVersion);
			this.pnlLinks.Location = new System.Drawing.Point(16, 184);
			this.pnlLinks.Name = "pnlLinks";
			this.pnlLinks.Size = new System.Drawing.Size(440, 176);
			this.pnlLinks.TabIndex = 3;
			this.pnlLinks.Visible = false;
			this.pnlLinks.Font = new System.Drawing.Font("Arial", 8.25F);
			// 
			// pnlContact
			// 
			this.pnlContact.Controls.Add(this.lblContactFax);
			this.pnlContact.Controls.Add(this.lblContactTel);
			this.pnlContact.Controls.Add(this.lblContactUrl);
			this.pnlContact.Controls.Add(this.lblContactEmailCapt);
			this.pnlContact.Controls.Add(this.lblContactFaxCapt);
			this.pnlContact.Controls.Add(this.lblContactTelCapt);
			this.pnlContact.Controls.Add(this.lblContactName);
			this.pnlContact.Controls.Add(this.lblContactEmail);
			this.pnlContact.Location = new System.Drawing.Point(16, 184);
			this.pnlContact.Name = "pnlContact";
			this.pnlContact.Size = new System.Drawing.Size(440, 176);
			this.pnlContact.TabIndex = 4;
			this.pnlContact.Visible = false;
			this.pnlContact.Font = new System.Drawing.Font("Arial", 8.25F);
			// 
			// lblContactFax
			// 
			this.lblContactFax.AutoSize = true;
			this.lblContactFax.Location = new System.Drawing.Point(96, 56);
			this.lblContactFax.Name = "lblContactFax";
			this.lblContactFax.Size = new System.Drawing.Size(15, 16);
			this.lblContactFax.TabIndex = 4;
			this.lblContactFax.Text = "#";
			this.lblContactFax.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblContactFax.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblContactFax.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblContactFax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblContactTel
			// 
			this.lblContactTel.AutoSize = true;
			this.lblContactTel.Location = new System.Drawing.Point(96, 32);
			this.lblContactTel.Name = "lblContactTel";
			this.lblContactTel.Size = new System.Drawing.Size(15, 16);
			this.lblContactTel.TabIndex = 2;
			this.lblContactTel.Text = "#";
			this.lblContactTel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblContactTel.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblContactTel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblContactTel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblContactUrl
			// 
			this.lblContactUrl.AutoSize = true;
			this.lblContactUrl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblContactUrl.Location = new System.Drawing.Point(8, 112);
			this.lblContactUrl.Name = "lblContactUrl";
			this.lblContactUrl.Size = new System.Drawing.Size(15, 16);
			this.lblContactUrl.TabIndex = 7;
			this.lblContactUrl.Text = "#";
			this.lblContactUrl.Click += new System.EventHandler(this.lblContactUrl_Click);
			this.lblContactUrl.MouseEnter += new System.EventHandler(this.lblMISC_MouseEnter);
			this.lblContactUrl.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			this.lblContactUrl.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblContactUrl.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblContactUrl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblContactEmailCapt
			// 
			this.lblContactEmailCapt.AutoSize = true;
			this.lblContactEmailCapt.Location = new System.Drawing.Point(8, 80);
			this.lblContactEmailCapt.Name = "lblContactEmailCapt";
			this.lblContactEmailCapt.Size = new System.Drawing.Size(98, 16);
			this.lblContactEmailCapt.TabIndex = 5;
			this.lblContactEmailCapt.Text = "E-Mail:§09549§";
			this.lblContactEmailCapt.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblContactEmailCapt.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblContactEmailCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblContactEmailCapt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblContactFaxCapt
			// 
			this.lblContactFaxCapt.AutoSize = true;
			this.lblContactFaxCapt.Location = new System.Drawing.Point(8, 56);
			this.lblContactFaxCapt.Name = "lblContactFaxCapt";
			this.lblContactFaxCapt.Size = new System.Drawing.Size(83, 16);
			this.lblContactFaxCapt.TabIndex = 3;
			this.lblContactFaxCapt.Text = "Fax:§09550§";
			this.lblContactFaxCapt.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblContactFaxCapt.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblContactFaxCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblContactFaxCapt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblContactTelCapt
			// 
			this.lblContactTelCapt.AutoSize = true;
			this.lblContactTelCapt.Location = new System.Drawing.Point(8, 32);
			this.lblContactTelCapt.Name = "lblContactTelCapt";
			this.lblContactTelCapt.Size = new System.Drawing.Size(81, 16);
			this.lblContactTelCapt.TabIndex = 1;
			this.lblContactTelCapt.Text = "Tel.:§09551§";
			this.lblContactTelCapt.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblContactTelCapt.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblContactTelCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblContactTelCapt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblContactName
			// 
			this.lblContactName.AutoSize = true;
			this.lblContactName.Location = new System.Drawing.Point(8, 0);
			this.lblContactName.Name = "lblContactName";
			this.lblContactName.Size = new System.Drawing.Size(15, 16);
			this.lblContactName.TabIndex = 0;
			this.lblContactName.Text = "#";
			this.lblContactName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblContactName.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblContactName.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblContactName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lblContactEmail
			// 
			this.lblContactEmail.AutoSize = true;
			this.lblContactEmail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblContactEmail.Location = new System.Drawing.Point(96, 80);
			this.lblContactEmail.Name = "lblContactEmail";
			this.lblContactEmail.Size = new System.Drawing.Size(15, 16);
			this.lblContactEmail.TabIndex = 6;
			this.lblContactEmail.Text = "#";
			this.lblContactEmail.Click += new System.EventHandler(this.lblContactEmail_Click);
			this.lblContactEmail.MouseEnter += new System.EventHandler(this.lblMISC_MouseEnter);
			this.lblContactEmail.MouseLeave += new System.EventHandler(this.lblMISC_MouseLeave);
			this.lblContactEmail.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblContactEmail.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblContactEmail.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// wFullVersion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(463, 415);
			this.Controls.Add(this.lblPar1);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.pnlLinks);
			this.Controls.Add(this.pnlContact);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wFullVersion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.pnlLinks.ResumeLayout(false);
			this.pnlLinks.PerformLayout();
			this.pnlContact.ResumeLayout(false);
			this.pnlContact.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
