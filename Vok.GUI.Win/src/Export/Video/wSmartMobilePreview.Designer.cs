using Vok.Core;

namespace Vok.GUI.Win.Export.Video
{
	partial class wSmartMobilePreview : System.Windows.Forms.Form
	{

		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
                components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.PictureBox picHint;
		private System.Windows.Forms.ToolTip ToolTip1;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Button cmdFirst;
    private System.Windows.Forms.PictureBox picCanvas;
    private System.Windows.Forms.Button cmdPrevious;
    private System.Windows.Forms.Button cmdNext;
    private System.Windows.Forms.Button cmdLast;
    private System.Windows.Forms.Label lblKeys;
    private System.Windows.Forms.Label lblFolderFile;
    private System.Windows.Forms.SplitContainer spcMove;

    //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
    //Sie kann mit dem Windows Form-Designer modifiziert werden.
    //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
    [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.picHint = new System.Windows.Forms.PictureBox();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdFirst = new System.Windows.Forms.Button();
            this.cmdPrevious = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdLast = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCanvas = new System.Windows.Forms.PictureBox();
            this.lblKeys = new System.Windows.Forms.Label();
            this.lblFolderFile = new System.Windows.Forms.Label();
            this.spcMove = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.picHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCanvas)).BeginInit();
            this.spcMove.Panel1.SuspendLayout();
            this.spcMove.Panel2.SuspendLayout();
            this.spcMove.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdCancel.Location = new System.Drawing.Point(112, 0);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(48, 32);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "&OK§08766§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // picHint
            // 
            this.picHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picHint.Cursor = System.Windows.Forms.Cursors.Default;
            this.picHint.Location = new System.Drawing.Point(335, 8);
            this.picHint.Name = "picHint";
            this.picHint.Size = new System.Drawing.Size(16, 16);
            this.picHint.TabIndex = 14;
            this.picHint.TabStop = false;
            this.picHint.Click += new System.EventHandler(this.imgHint_Click);
            // 
            // cmdFirst
            // 
            this.cmdFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFirst.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdFirst.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdFirst.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.cmdFirst.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdFirst.Location = new System.Drawing.Point(80, 0);
            this.cmdFirst.Name = "cmdFirst";
            this.cmdFirst.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdFirst.Size = new System.Drawing.Size(40, 32);
            this.cmdFirst.TabIndex = 0;
            this.cmdFirst.Text = "|<<";
            this.ToolTip1.SetToolTip(this.cmdFirst, "Erstes Bild§08767§");
            this.cmdFirst.UseVisualStyleBackColor = false;
            this.cmdFirst.Click += new System.EventHandler(this.cmdFirst_Click);
            // 
            // cmdPrevious
            // 
            this.cmdPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPrevious.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdPrevious.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPrevious.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.cmdPrevious.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdPrevious.Location = new System.Drawing.Point(128, 0);
            this.cmdPrevious.Name = "cmdPrevious";
            this.cmdPrevious.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPrevious.Size = new System.Drawing.Size(48, 32);
            this.cmdPrevious.TabIndex = 1;
            this.cmdPrevious.Text = "<";
            this.ToolTip1.SetToolTip(this.cmdPrevious, "Voriges Bild§08768§");
            this.cmdPrevious.UseVisualStyleBackColor = false;
            this.cmdPrevious.Click += new System.EventHandler(this.cmdPrevious_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdNext.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdNext.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdNext.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.cmdNext.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdNext.Location = new System.Drawing.Point(0, 0);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdNext.Size = new System.Drawing.Size(48, 32);
            this.cmdNext.TabIndex = 0;
            this.cmdNext.Text = ">";
            this.ToolTip1.SetToolTip(this.cmdNext, "Nächstes Bild§08769§");
            this.cmdNext.UseVisualStyleBackColor = false;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdLast
            // 
            this.cmdLast.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLast.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdLast.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.cmdLast.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdLast.Location = new System.Drawing.Point(56, 0);
            this.cmdLast.Name = "cmdLast";
            this.cmdLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdLast.Size = new System.Drawing.Size(40, 32);
            this.cmdLast.TabIndex = 1;
            this.cmdLast.Text = ">>|";
            this.ToolTip1.SetToolTip(this.cmdLast, "Letztes Bild§08770§");
            this.cmdLast.UseVisualStyleBackColor = false;
            this.cmdLast.Click += new System.EventHandler(this.cmdLast_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(13, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(15, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "#";
            // 
            // picCanvas
            // 
            this.picCanvas.BackColor = System.Drawing.SystemColors.Window;
            this.picCanvas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picCanvas.Cursor = System.Windows.Forms.Cursors.Default;
            this.picCanvas.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.picCanvas.ForeColor = System.Drawing.SystemColors.WindowText;
            this.picCanvas.Location = new System.Drawing.Point(16, 56);
            this.picCanvas.Name = "picCanvas";
            this.picCanvas.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picCanvas.Size = new System.Drawing.Size(322, 242);
            this.picCanvas.TabIndex = 18;
            this.picCanvas.TabStop = false;
            this.picCanvas.Visible = false;
            this.picCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.picCanvas_Paint);
            this.picCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCanvas_MouseDown);
            // 
            // lblKeys
            // 
            this.lblKeys.AutoSize = true;
            this.lblKeys.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblKeys.Location = new System.Drawing.Point(12, 34);
            this.lblKeys.Name = "lblKeys";
            this.lblKeys.Size = new System.Drawing.Size(210, 14);
            this.lblKeys.TabIndex = 1;
            this.lblKeys.Text = "(Bild auf / Bild ab = durchblättern)§08771§";
            this.lblKeys.Visible = false;
            // 
            // lblFolderFile
            // 
            this.lblFolderFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFolderFile.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblFolderFile.Location = new System.Drawing.Point(16, 308);
            this.lblFolderFile.Name = "lblFolderFile";
            this.lblFolderFile.Size = new System.Drawing.Size(322, 14);
            this.lblFolderFile.TabIndex = 2;
            this.lblFolderFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblFolderFile.Visible = false;
            // 
            // spcMove
            // 
            this.spcMove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spcMove.Font = new System.Drawing.Font("Arial", 8.25F);
            this.spcMove.Location = new System.Drawing.Point(0, 328);
            this.spcMove.Name = "spcMove";
            // 
            // spcMove.Panel1
            // 
            this.spcMove.Panel1.Controls.Add(this.cmdFirst);
            this.spcMove.Panel1.Controls.Add(this.cmdPrevious);
            // 
            // spcMove.Panel2
            // 
            this.spcMove.Panel2.Controls.Add(this.cmdNext);
            this.spcMove.Panel2.Controls.Add(this.cmdLast);
            this.spcMove.Panel2.Controls.Add(this.cmdCancel);
            this.spcMove.Size = new System.Drawing.Size(354, 32);
            this.spcMove.SplitterDistance = 177;
            this.spcMove.SplitterWidth = 2;
            this.spcMove.TabIndex = 3;
            this.spcMove.Visible = false;
            // 
            // wSmartMobilePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(355, 376);
            this.Controls.Add(this.spcMove);
            this.Controls.Add(this.lblFolderFile);
            this.Controls.Add(this.lblKeys);
            this.Controls.Add(this.picCanvas);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picHint);
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "wSmartMobilePreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.wPreview_FormClosing);
            this.Load += new System.EventHandler(this.wPreview_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.wPreview_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.picHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCanvas)).EndInit();
            this.spcMove.Panel1.ResumeLayout(false);
            this.spcMove.Panel2.ResumeLayout(false);
            this.spcMove.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}

}
