namespace Vok.GUI.Win.Settings
{
   partial class wSaveSettings
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ToolTip ToolTip1;
      private System.Windows.Forms.Button cmdCancel;
      private System.Windows.Forms.Button cmdOK;
      private System.Windows.Forms.Label lblSettingsFile;
      private System.Windows.Forms.TextBox txtDescription;
      private System.Windows.Forms.TextBox txtFileBase;
      private System.Windows.Forms.Label lblSettingsDescript;
      private System.Windows.Forms.Label lblTitle;

      [System.Diagnostics.DebuggerNonUserCode]
      protected override void Dispose(bool disposing)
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

      [System.Diagnostics.DebuggerStepThrough]
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
         this.lblSettingsFile = new System.Windows.Forms.Label();
         this.lblSettingsDescript = new System.Windows.Forms.Label();
         this.lblTitle = new System.Windows.Forms.Label();
         this.cmdCancel = new System.Windows.Forms.Button();
         this.cmdOK = new System.Windows.Forms.Button();
         this.txtDescription = new System.Windows.Forms.TextBox();
         this.txtFileBase = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // lblSettingsFile
         // 
         this.lblSettingsFile.AutoSize = true;
         this.lblSettingsFile.BackColor = System.Drawing.SystemColors.Highlight;
         this.lblSettingsFile.Cursor = System.Windows.Forms.Cursors.Default;
         this.lblSettingsFile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblSettingsFile.ForeColor = System.Drawing.SystemColors.HighlightText;
         this.lblSettingsFile.Location = new System.Drawing.Point(24, 48);
         this.lblSettingsFile.Name = "lblSettingsFile";
         this.lblSettingsFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.lblSettingsFile.Size = new System.Drawing.Size(118, 14);
         this.lblSettingsFile.TabIndex = 1;
         this.lblSettingsFile.Text = "Speichern als:§07894§";
         this.ToolTip1.SetToolTip(this.lblSettingsFile, "Einstellungen speichern als:§02694§");
         // 
         // lblSettingsDescript
         // 
         this.lblSettingsDescript.AutoSize = true;
         this.lblSettingsDescript.BackColor = System.Drawing.SystemColors.Highlight;
         this.lblSettingsDescript.Cursor = System.Windows.Forms.Cursors.Default;
         this.lblSettingsDescript.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblSettingsDescript.ForeColor = System.Drawing.SystemColors.HighlightText;
         this.lblSettingsDescript.Location = new System.Drawing.Point(24, 76);
         this.lblSettingsDescript.Name = "lblSettingsDescript";
         this.lblSettingsDescript.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.lblSettingsDescript.Size = new System.Drawing.Size(119, 14);
         this.lblSettingsDescript.TabIndex = 3;
         this.lblSettingsDescript.Text = "Beschreibung:§07895§";
         this.ToolTip1.SetToolTip(this.lblSettingsDescript, "Beschreibung der Einstellungen:§02695§");
         // 
         // lblTitle
         // 
         this.lblTitle.AutoSize = true;
         this.lblTitle.BackColor = System.Drawing.SystemColors.Highlight;
         this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
         this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
         this.lblTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
         this.lblTitle.Location = new System.Drawing.Point(24, 16);
         this.lblTitle.Name = "lblTitle";
         this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.lblTitle.Size = new System.Drawing.Size(265, 16);
         this.lblTitle.TabIndex = 0;
         this.lblTitle.Text = "Aktuelle Einstellungen speichern§09716§";
         // 
         // cmdCancel
         // 
         this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
         this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
         this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
         this.cmdCancel.Location = new System.Drawing.Point(355, 151);
         this.cmdCancel.Name = "cmdCancel";
         this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.cmdCancel.Size = new System.Drawing.Size(96, 25);
         this.cmdCancel.TabIndex = 6;
         this.cmdCancel.Text = "&Abbrechen§09717§";
         this.cmdCancel.UseVisualStyleBackColor = false;
         this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
         // 
         // cmdOK
         // 
         this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
         this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
         this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
         this.cmdOK.Location = new System.Drawing.Point(251, 151);
         this.cmdOK.Name = "cmdOK";
         this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.cmdOK.Size = new System.Drawing.Size(96, 25);
         this.cmdOK.TabIndex = 5;
         this.cmdOK.Text = "&OK§09718§";
         this.cmdOK.UseVisualStyleBackColor = false;
         this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
         // 
         // txtDescription
         // 
         this.txtDescription.AcceptsReturn = true;
         this.txtDescription.BackColor = System.Drawing.SystemColors.Window;
         this.txtDescription.Cursor = System.Windows.Forms.Cursors.IBeam;
         this.txtDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtDescription.ForeColor = System.Drawing.SystemColors.WindowText;
         this.txtDescription.Location = new System.Drawing.Point(144, 73);
         this.txtDescription.MaxLength = 0;
         this.txtDescription.Multiline = true;
         this.txtDescription.Name = "txtDescription";
         this.txtDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.txtDescription.Size = new System.Drawing.Size(305, 62);
         this.txtDescription.TabIndex = 4;
         this.txtDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSettingsDescription_KeyPress);
         // 
         // txtFileBase
         // 
         this.txtFileBase.AcceptsReturn = true;
         this.txtFileBase.BackColor = System.Drawing.SystemColors.Window;
         this.txtFileBase.Cursor = System.Windows.Forms.Cursors.IBeam;
         this.txtFileBase.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtFileBase.ForeColor = System.Drawing.SystemColors.WindowText;
         this.txtFileBase.Location = new System.Drawing.Point(144, 45);
         this.txtFileBase.MaxLength = 0;
         this.txtFileBase.Name = "txtFileBase";
         this.txtFileBase.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.txtFileBase.Size = new System.Drawing.Size(144, 20);
         this.txtFileBase.TabIndex = 2;
         this.txtFileBase.Enter += new System.EventHandler(this.txtSettingsFile_Enter);
         this.txtFileBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSettingsFile_KeyPress);
         this.txtFileBase.Validating += new System.ComponentModel.CancelEventHandler(this.txtSettingsFile_Validating);
         // 
         // wSaveSettings
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.BackColor = System.Drawing.SystemColors.Highlight;
         this.ClientSize = new System.Drawing.Size(475, 193);
         this.Controls.Add(this.lblTitle);
         this.Controls.Add(this.lblSettingsFile);
         this.Controls.Add(this.txtDescription);
         this.Controls.Add(this.txtFileBase);
         this.Controls.Add(this.lblSettingsDescript);
         this.Controls.Add(this.cmdCancel);
         this.Controls.Add(this.cmdOK);
         this.ForeColor = System.Drawing.SystemColors.HighlightText;
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.HelpButton = true;
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "wSaveSettings";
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
