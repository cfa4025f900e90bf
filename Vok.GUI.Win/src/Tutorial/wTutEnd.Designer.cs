namespace Vok.GUI.Win.Tutorial
{
	
	partial class wTutEnd
	{
		
		[System.Diagnostics.DebuggerNonUserCode()]protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//NOTE: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.
        //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOK = new System.Windows.Forms.Button();
            this.lblLearned = new System.Windows.Forms.Label();
            this.lblAsked = new System.Windows.Forms.Label();
            this.lblStars = new System.Windows.Forms.Label();
            this.lblAskd = new System.Windows.Forms.Label();
            this.lblFinished = new System.Windows.Forms.Label();
            this.lblPoints = new System.Windows.Forms.Label();
            this.pnlTutEnd = new System.Windows.Forms.Panel();
            this.pnlTutEnd.SuspendLayout();
            this.SuspendLayout();
            //
            //cmdOK
            //
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(440, 224);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(104, 25);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "&Schließen§03552§";
            this.cmdOK.UseVisualStyleBackColor = false;
            //
            //lblLearned
            //
            this.lblLearned.BackColor = System.Drawing.SystemColors.Control;
            this.lblLearned.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLearned.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLearned.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblLearned.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLearned.Location = new System.Drawing.Point(40, 60);
            this.lblLearned.Name = "lblLearned";
            this.lblLearned.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLearned.Size = new System.Drawing.Size(65, 25);
            this.lblLearned.TabIndex = 4;
            this.lblLearned.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            //lblAsked
            //
            this.lblAsked.BackColor = System.Drawing.SystemColors.Control;
            this.lblAsked.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAsked.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAsked.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblAsked.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAsked.Location = new System.Drawing.Point(40, 20);
            this.lblAsked.Name = "lblAsked";
            this.lblAsked.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAsked.Size = new System.Drawing.Size(65, 25);
            this.lblAsked.TabIndex = 2;
            this.lblAsked.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            //lblStars
            //
            this.lblStars.AutoSize = true;
            this.lblStars.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblStars.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStars.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblStars.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblStars.Location = new System.Drawing.Point(112, 64);
            this.lblStars.Name = "lblStars";
            this.lblStars.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStars.Size = new System.Drawing.Size(661, 18);
            this.lblStars.TabIndex = 5;
            this.lblStars.Text = "{{X V+einträge wurden abgefragt; Y}} davon haben das Tutorium komplett durchlaufe" +
    "n.§03553§";
            //
            //lblAskd
            //
            this.lblAskd.AutoSize = true;
            this.lblAskd.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAskd.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAskd.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblAskd.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAskd.Location = new System.Drawing.Point(112, 24);
            this.lblAskd.Name = "lblAskd";
            this.lblAskd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAskd.Size = new System.Drawing.Size(376, 18);
            this.lblAskd.TabIndex = 3;
            this.lblAskd.Text = "{{X}} V+einträge hat Sie der Tutor abgefragt;§03554§";
            //
            //lblFinished
            //
            this.lblFinished.BackColor = System.Drawing.SystemColors.Control;
            this.lblFinished.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFinished.Font = new System.Drawing.Font("Arial", 13.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblFinished.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFinished.Location = new System.Drawing.Point(48, 24);
            this.lblFinished.Name = "lblFinished";
            this.lblFinished.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFinished.Size = new System.Drawing.Size(473, 33);
            this.lblFinished.TabIndex = 0;
            this.lblFinished.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblPoints
            //
            this.lblPoints.AutoSize = true;
            this.lblPoints.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPoints.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPoints.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.lblPoints.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPoints.Location = new System.Drawing.Point(40, 104);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPoints.Size = new System.Drawing.Size(430, 18);
            this.lblPoints.TabIndex = 6;
            this.lblPoints.Text = "Sie haben insgesamt 0 Punkte{{points}} gesammelt.§03555§";
            //
            //pnlTutEnd
            //
            this.pnlTutEnd.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlTutEnd.Controls.Add(this.lblPoints);
            this.pnlTutEnd.Controls.Add(this.lblLearned);
            this.pnlTutEnd.Controls.Add(this.lblAsked);
            this.pnlTutEnd.Controls.Add(this.lblStars);
            this.pnlTutEnd.Controls.Add(this.lblAskd);
            this.pnlTutEnd.Font = new System.Drawing.Font("Arial", 8.25f);
            this.pnlTutEnd.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlTutEnd.Location = new System.Drawing.Point(24, 64);
            this.pnlTutEnd.Name = "pnlTutEnd";
            this.pnlTutEnd.Size = new System.Drawing.Size(521, 153);
            this.pnlTutEnd.TabIndex = 8;
            //
            //wTutEnd
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(569, 267);
            this.Controls.Add(this.pnlTutEnd);
            this.Controls.Add(this.lblFinished);
            this.Controls.Add(this.cmdOK);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(32, 24);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wTutEnd";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlTutEnd.ResumeLayout(false);
            this.pnlTutEnd.PerformLayout();
            this.ResumeLayout(false);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label lblLearned;
        private System.Windows.Forms.Label lblAsked;
        private System.Windows.Forms.Label lblStars;
        private System.Windows.Forms.Label lblAskd;
        private System.Windows.Forms.Label lblFinished;
        private System.Windows.Forms.Label lblPoints;
        private System.Windows.Forms.Panel pnlTutEnd;
    }
}
