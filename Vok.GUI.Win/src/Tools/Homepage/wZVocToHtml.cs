/*
 * Builds a fixed-size dialog with two sections of controls, each with a folder box, a "..." button
 * and a list. The upper section also has file-name, count and status fields, a checkbox and two
 * buttons. The lower section has a location drop-down and one button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Tools.Homepage
{
    /// <summary>
    /// Fixed-size dialog in two sections: converting vocabulary files above the one-pixel divider
    /// line, building the download index below it.
    /// </summary>
    internal class wZVocToHtml : Form
    {
        /// <summary>
        /// Created in InitializeComponent. Dispose checks it for null, so disposing before setup
        /// has run does not throw.
        /// </summary>
        private IContainer components;

        private global::System.Windows.Forms.ToolTip ToolTip1;

        /// <summary>
        /// A DropDownList only allows items that have been added to it, and none are added here, so
        /// it starts empty.
        /// </summary>
        private global::System.Windows.Forms.ComboBox _cboLocation;

        private global::System.Windows.Forms.Button _cmdStartWebDir;

        private global::System.Windows.Forms.Button _cmdEnd;

        private global::System.Windows.Forms.Button _cmdStart;

        private global::System.Windows.Forms.CheckBox _chkContinue;

        private global::System.Windows.Forms.Label Label4;

        /// <summary>
        /// The label has no text; its one-pixel height and HighlightText fill on the
        /// Highlight-colored form make it draw as the line.
        /// </summary>
        private global::System.Windows.Forms.Label _lblLin1;

        private global::System.Windows.Forms.Label Label3;

        /// <summary>
        /// This label and lblStatus are right-aligned, bordered boxes that start with no text.
        /// </summary>
        private global::System.Windows.Forms.Label lblNVoc;

        private global::System.Windows.Forms.Label lblStatus;

        private global::System.Windows.Forms.Label lblStatusCapt;

        private global::System.Windows.Forms.Label Label2;

        private global::System.Windows.Forms.Label lblFileName;

        private global::System.Windows.Forms.Label Label1;

        private global::System.Windows.Forms.Button _cmdVocFolder;

        /// <summary>
        /// It is anchored left and right, but FixedDialog stops users from resizing, so it keeps
        /// its designed width.
        /// </summary>
        private global::System.Windows.Forms.TextBox txtVocFolder;

        private global::System.Windows.Forms.Label lblVocFolder;

        private global::System.Windows.Forms.ListBox _lstVoc;

        private global::System.Windows.Forms.ListBox _lstWebDir;

        private global::System.Windows.Forms.Button _cmdWebDirDiry;

        private global::System.Windows.Forms.TextBox txtWebDirDiry;

        private global::System.Windows.Forms.Label lblWebDirDiry;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // Only the ToolTip is registered in components; the other controls are disposed
            // through the Controls collection by the base call.
            if (disposing && this.components != null)
                this.components.Dispose();
            // Runs even when disposing is false, so the form still releases its window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until every control is configured and added, so it is calculated
        /// only once.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._cboLocation = new System.Windows.Forms.ComboBox();
            this._cmdStartWebDir = new System.Windows.Forms.Button();
            this._cmdEnd = new System.Windows.Forms.Button();
            this._cmdStart = new System.Windows.Forms.Button();
            this._chkContinue = new System.Windows.Forms.CheckBox();
            this.Label4 = new System.Windows.Forms.Label();
            this._lblLin1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblNVoc = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStatusCapt = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this._cmdVocFolder = new System.Windows.Forms.Button();
            this.txtVocFolder = new System.Windows.Forms.TextBox();
            this.lblVocFolder = new System.Windows.Forms.Label();
            this._lstVoc = new System.Windows.Forms.ListBox();
            this._lstWebDir = new System.Windows.Forms.ListBox();
            this._cmdWebDirDiry = new System.Windows.Forms.Button();
            this.txtWebDirDiry = new System.Windows.Forms.TextBox();
            this.lblWebDirDiry = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this._cboLocation.BackColor = System.Drawing.SystemColors.Window;
            this._cboLocation.Cursor = System.Windows.Forms.Cursors.Default;
            this._cboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboLocation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this._cboLocation.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cboLocation.Location = new System.Drawing.Point(504, 464);
            this._cboLocation.Name = "cboLocation";
            this._cboLocation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._cboLocation.Size = new System.Drawing.Size(185, 22);
            this._cboLocation.TabIndex = 20;
            this._cmdStartWebDir.BackColor = System.Drawing.SystemColors.Highlight;
            this._cmdStartWebDir.Cursor = System.Windows.Forms.Cursors.Default;
            this._cmdStartWebDir.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this._cmdStartWebDir.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cmdStartWebDir.Location = new System.Drawing.Point(504, 496);
            this._cmdStartWebDir.Name = "cmdStartWebDir";
            this._cmdStartWebDir.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._cmdStartWebDir.Size = new System.Drawing.Size(185, 33);
            this._cmdStartWebDir.TabIndex = 21;
            this._cmdStartWebDir.Text = "webdir.dat erstellen§§§§";
            this._cmdStartWebDir.UseVisualStyleBackColor = false;
            this._cmdEnd.BackColor = System.Drawing.SystemColors.Highlight;
            this._cmdEnd.Cursor = System.Windows.Forms.Cursors.Default;
            this._cmdEnd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this._cmdEnd.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cmdEnd.Location = new System.Drawing.Point(504, 216);
            this._cmdEnd.Name = "cmdEnd";
            this._cmdEnd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._cmdEnd.Size = new System.Drawing.Size(185, 33);
            this._cmdEnd.TabIndex = 12;
            this._cmdEnd.Text = "Programm beenden§§§§";
            this._cmdEnd.UseVisualStyleBackColor = false;
            this._cmdStart.BackColor = System.Drawing.SystemColors.Highlight;
            this._cmdStart.Cursor = System.Windows.Forms.Cursors.Default;
            this._cmdStart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this._cmdStart.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cmdStart.Location = new System.Drawing.Point(504, 176);
            this._cmdStart.Name = "cmdStart";
            this._cmdStart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._cmdStart.Size = new System.Drawing.Size(185, 33);
            this._cmdStart.TabIndex = 11;
            this._cmdStart.Text = "Umwandlung beginnen§§§§";
            this._cmdStart.UseVisualStyleBackColor = false;
            this._chkContinue.AutoSize = true;
            this._chkContinue.BackColor = System.Drawing.SystemColors.Highlight;
            this._chkContinue.Cursor = System.Windows.Forms.Cursors.Default;
            this._chkContinue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this._chkContinue.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._chkContinue.Location = new System.Drawing.Point(504, 144);
            this._chkContinue.Name = "chkContinue";
            this._chkContinue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._chkContinue.Size = new System.Drawing.Size(204, 18);
            this._chkContinue.TabIndex = 10;
            this._chkContinue.Text = "Automatisch zur nächsten Datei§§§§";
            this._chkContinue.UseVisualStyleBackColor = false;
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.Label4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label4.Location = new System.Drawing.Point(504, 440);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(222, 14);
            this.Label4.TabIndex = 19;
            this.Label4.Text = "Speicherort der vp2-Dateien im Internet:§§§§";
            this._lblLin1.BackColor = System.Drawing.SystemColors.HighlightText;
            this._lblLin1.Cursor = System.Windows.Forms.Cursors.Default;
            this._lblLin1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this._lblLin1.ForeColor = System.Drawing.SystemColors.Highlight;
            this._lblLin1.Location = new System.Drawing.Point(24, 264);
            this._lblLin1.Name = "lblLin1";
            this._lblLin1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._lblLin1.Size = new System.Drawing.Size(664, 1);
            this._lblLin1.TabIndex = 13;
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.Label3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label3.Location = new System.Drawing.Point(24, 280);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(507, 14);
            this.Label3.TabIndex = 14;
            this.Label3.Text = "webdir.dat erstellen (Verzeichnis muss .vt2- und .vp2-Dateien enthalten; außerdem \"Data\\DpM.txt\")§§§§";
            this.lblNVoc.BackColor = System.Drawing.SystemColors.Window;
            this.lblNVoc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNVoc.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNVoc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblNVoc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNVoc.Location = new System.Drawing.Point(504, 88);
            this.lblNVoc.Name = "lblNVoc";
            this.lblNVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNVoc.Size = new System.Drawing.Size(89, 17);
            this.lblNVoc.TabIndex = 7;
            this.lblNVoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblStatus.BackColor = System.Drawing.SystemColors.Window;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatus.Location = new System.Drawing.Point(600, 88);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStatus.Size = new System.Drawing.Size(89, 17);
            this.lblStatus.TabIndex = 9;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblStatusCapt.AutoSize = true;
            this.lblStatusCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblStatusCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStatusCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblStatusCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblStatusCapt.Location = new System.Drawing.Point(600, 72);
            this.lblStatusCapt.Name = "lblStatusCapt";
            this.lblStatusCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStatusCapt.Size = new System.Drawing.Size(65, 14);
            this.lblStatusCapt.TabIndex = 8;
            this.lblStatusCapt.Text = "Status:§§§§";
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.Label2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label2.Location = new System.Drawing.Point(504, 72);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(92, 14);
            this.Label2.TabIndex = 6;
            this.Label2.Text = "Vokabelzahl:§§§§";
            this.lblFileName.BackColor = System.Drawing.SystemColors.Window;
            this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFileName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFileName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileName.Location = new System.Drawing.Point(504, 48);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFileName.Size = new System.Drawing.Size(185, 17);
            this.lblFileName.TabIndex = 5;
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.Label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label1.Location = new System.Drawing.Point(504, 24);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(84, 14);
            this.Label1.TabIndex = 4;
            this.Label1.Text = "Dateiname:§§§§";
            this._cmdVocFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._cmdVocFolder.BackColor = System.Drawing.SystemColors.Highlight;
            this._cmdVocFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this._cmdVocFolder.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this._cmdVocFolder.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cmdVocFolder.Location = new System.Drawing.Point(456, 23);
            this._cmdVocFolder.Name = "cmdVocFolder";
            this._cmdVocFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._cmdVocFolder.Size = new System.Drawing.Size(32, 22);
            this._cmdVocFolder.TabIndex = 2;
            this._cmdVocFolder.Text = "...";
            this._cmdVocFolder.UseVisualStyleBackColor = false;
            this.txtVocFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtVocFolder.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtVocFolder.Location = new System.Drawing.Point(96, 24);
            this.txtVocFolder.Name = "txtVocFolder";
            this.txtVocFolder.Size = new System.Drawing.Size(352, 20);
            this.txtVocFolder.TabIndex = 1;
            this.lblVocFolder.AutoSize = true;
            this.lblVocFolder.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblVocFolder.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocFolder.Location = new System.Drawing.Point(24, 24);
            this.lblVocFolder.Name = "lblVocFolder";
            this.lblVocFolder.Size = new System.Drawing.Size(86, 14);
            this.lblVocFolder.TabIndex = 0;
            this.lblVocFolder.Text = "Ordner:§07224§";
            this._lstVoc.Font = new System.Drawing.Font("Arial", 8.25F);
            this._lstVoc.FormattingEnabled = true;
            this._lstVoc.ItemHeight = 14;
            this._lstVoc.Location = new System.Drawing.Point(96, 48);
            this._lstVoc.Name = "lstVoc";
            this._lstVoc.Size = new System.Drawing.Size(224, 200);
            this._lstVoc.TabIndex = 3;
            this._lstWebDir.Font = new System.Drawing.Font("Arial", 8.25F);
            this._lstWebDir.FormattingEnabled = true;
            this._lstWebDir.ItemHeight = 14;
            this._lstWebDir.Location = new System.Drawing.Point(96, 328);
            this._lstWebDir.Name = "lstWebDir";
            this._lstWebDir.Size = new System.Drawing.Size(224, 200);
            this._lstWebDir.TabIndex = 18;
            this._cmdWebDirDiry.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._cmdWebDirDiry.BackColor = System.Drawing.SystemColors.Highlight;
            this._cmdWebDirDiry.Cursor = System.Windows.Forms.Cursors.Default;
            this._cmdWebDirDiry.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this._cmdWebDirDiry.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._cmdWebDirDiry.Location = new System.Drawing.Point(456, 303);
            this._cmdWebDirDiry.Name = "cmdWebDirDiry";
            this._cmdWebDirDiry.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._cmdWebDirDiry.Size = new System.Drawing.Size(32, 22);
            this._cmdWebDirDiry.TabIndex = 17;
            this._cmdWebDirDiry.Text = "...";
            this._cmdWebDirDiry.UseVisualStyleBackColor = false;
            this.txtWebDirDiry.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtWebDirDiry.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtWebDirDiry.Location = new System.Drawing.Point(96, 304);
            this.txtWebDirDiry.Name = "txtWebDirDiry";
            this.txtWebDirDiry.Size = new System.Drawing.Size(352, 20);
            this.txtWebDirDiry.TabIndex = 16;
            this.lblWebDirDiry.AutoSize = true;
            this.lblWebDirDiry.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblWebDirDiry.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblWebDirDiry.Location = new System.Drawing.Point(24, 304);
            this.lblWebDirDiry.Name = "lblWebDirDiry";
            this.lblWebDirDiry.Size = new System.Drawing.Size(86, 14);
            this.lblWebDirDiry.TabIndex = 15;
            this.lblWebDirDiry.Text = "Ordner:§07225§";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(716, 540);
            this.Controls.Add(this._lstWebDir);
            this.Controls.Add(this._cmdWebDirDiry);
            this.Controls.Add(this.txtWebDirDiry);
            this.Controls.Add(this.lblWebDirDiry);
            this.Controls.Add(this._lstVoc);
            this.Controls.Add(this._cmdVocFolder);
            this.Controls.Add(this.txtVocFolder);
            this.Controls.Add(this.lblVocFolder);
            this.Controls.Add(this._cboLocation);
            this.Controls.Add(this._cmdStartWebDir);
            this.Controls.Add(this._cmdEnd);
            this.Controls.Add(this._cmdStart);
            this.Controls.Add(this._chkContinue);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this._lblLin1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.lblNVoc);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblStatusCapt);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.Label1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(3, 22);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wZVocToHtml";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public wZVocToHtml()
        {
            // Every control field stays null until this call creates it.
            this.InitializeComponent();
        }
    }
}
