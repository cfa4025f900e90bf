/*
 * Declares the layout of a fixed-size dialog: a menu bar, a thin overview strip above three
 * 128-pixel waveform boxes, info labels, a read-only detail list and a 20 ms timer.
 * InitializeComponent creates each control, anchors them to widen with the form, and adds them to
 * Controls. Dispose releases the components container.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Tools.Audio
{
	internal class wZWavClicks : System.Windows.Forms.Form
	{
public wZWavClicks()
{
}

        #region " Vom Windows Form Designer generierter Code "

        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Runs only on explicit disposal; `is object` is a null check on the container.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Sits in finally so the base form is released even if the container's disposal
                // throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Owns ToolTip1 and tmrPlay, because both are constructed with it, so disposing it frees
        /// both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.PictureBox picWav;
        private System.Windows.Forms.Label lblInfo1;
        private System.Windows.Forms.Label lblInfo2;
        private System.Windows.Forms.PictureBox picWavCorrected;
        private System.Windows.Forms.PictureBox picWavOverview;
        private System.Windows.Forms.Label lblCurClicksInfo;
        private System.Windows.Forms.MenuStrip mnsMain;
        private System.Windows.Forms.Label lblCurClicksInfoProbability;
        /// <summary>
        /// Ticks every 20 ms once enabled; Enabled is not set, so it starts stopped.
        /// </summary>
        private System.Windows.Forms.Timer tmrPlay;
        private System.Windows.Forms.ToolStripMenuItem mmuSettings;
        /// <summary>
        /// Starts checked and toggles itself on each click through CheckOnClick.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mmuSettingsFadeInAndOut;
        private System.Windows.Forms.ToolStripMenuItem mmuFile;
        private System.Windows.Forms.ToolStripMenuItem mmuFileOK;
        private System.Windows.Forms.ToolStripMenuItem mmuFileCancel;
        private System.Windows.Forms.ToolStripMenuItem mmuInfo;
        private System.Windows.Forms.ToolStripMenuItem mmuInfoKeyShortcuts;
        private System.Windows.Forms.PictureBox picWavMaxZoom;
        /// <summary>
        /// Disabled and in Details view with no columns added here, so it only displays rows.
        /// </summary>
        private System.Windows.Forms.ListView lvwCurClicksInfoDetailed;
        // WICHTIG: Für den Windows Form-Designer erforderlich
        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        // Sie kann mit dem Windows Form-Designer modifiziert werden.  
        // Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.picWav = new System.Windows.Forms.PictureBox();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this.picWavCorrected = new System.Windows.Forms.PictureBox();
            this.picWavOverview = new System.Windows.Forms.PictureBox();
            this.lblCurClicksInfo = new System.Windows.Forms.Label();
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.mmuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuFileOK = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuFileCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSettingsFadeInAndOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInfoKeyShortcuts = new System.Windows.Forms.ToolStripMenuItem();
            this.lblCurClicksInfoProbability = new System.Windows.Forms.Label();
            this.tmrPlay = new System.Windows.Forms.Timer(this.components);
            this.picWavMaxZoom = new System.Windows.Forms.PictureBox();
            this.lvwCurClicksInfoDetailed = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)this.picWav).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picWavCorrected).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picWavOverview).BeginInit();
            this.mnsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picWavMaxZoom).BeginInit();
            this.SuspendLayout();
            // 
            // picWav
            // 
            this.picWav.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.picWav.BackColor = System.Drawing.SystemColors.Window;
            this.picWav.Location = new System.Drawing.Point(12, 212);
            this.picWav.Name = "picWav";
            this.picWav.Size = new System.Drawing.Size(760, 128);
            this.picWav.TabIndex = 0;
            this.picWav.TabStop = false;
            // 
            // lblInfo1
            // 
            this.lblInfo1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblInfo1.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblInfo1.Location = new System.Drawing.Point(12, 600);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(760, 18);
            this.lblInfo1.TabIndex = 4;
            this.lblInfo1.Text = "#";
            // 
            // lblInfo2
            // 
            this.lblInfo2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblInfo2.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblInfo2.Location = new System.Drawing.Point(12, 618);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(760, 18);
            this.lblInfo2.TabIndex = 5;
            this.lblInfo2.Text = "#";
            // 
            // picWavCorrected
            // 
            this.picWavCorrected.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.picWavCorrected.BackColor = System.Drawing.SystemColors.Window;
            this.picWavCorrected.Location = new System.Drawing.Point(12, 346);
            this.picWavCorrected.Name = "picWavCorrected";
            this.picWavCorrected.Size = new System.Drawing.Size(760, 128);
            this.picWavCorrected.TabIndex = 6;
            this.picWavCorrected.TabStop = false;
            // 
            // picWavOverview
            // 
            this.picWavOverview.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.picWavOverview.BackColor = System.Drawing.SystemColors.Window;
            this.picWavOverview.Location = new System.Drawing.Point(12, 53);
            this.picWavOverview.Name = "picWavOverview";
            this.picWavOverview.Size = new System.Drawing.Size(760, 19);
            this.picWavOverview.TabIndex = 7;
            this.picWavOverview.TabStop = false;
            // 
            // lblCurClicksInfo
            // 
            this.lblCurClicksInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblCurClicksInfo.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblCurClicksInfo.Location = new System.Drawing.Point(12, 32);
            this.lblCurClicksInfo.Name = "lblCurClicksInfo";
            this.lblCurClicksInfo.Size = new System.Drawing.Size(760, 18);
            this.lblCurClicksInfo.TabIndex = 9;
            this.lblCurClicksInfo.Text = "#";
            // 
            // mnsMain
            // 
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mmuFile, this.mmuSettings, this.mmuInfo });
            this.mnsMain.Location = new System.Drawing.Point(0, 0);
            this.mnsMain.Name = "mnsMain";
            this.mnsMain.Size = new System.Drawing.Size(794, 24);
            this.mnsMain.TabIndex = 10;
            this.mnsMain.Text = "mnsMain";
            // 
            // mmuFile
            // 
            this.mmuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mmuFileOK, this.mmuFileCancel });
            this.mmuFile.Name = "mmuFile";
            this.mmuFile.Size = new System.Drawing.Size(86, 20);
            this.mmuFile.Text = "&Datei§09943§";
            // 
            // mmuFileOK
            // 
            this.mmuFileOK.Name = "mmuFileOK";
            this.mmuFileOK.Size = new System.Drawing.Size(172, 22);
            this.mmuFileOK.Text = "&OK§09944§";
            // 
            // mmuFileCancel
            // 
            this.mmuFileCancel.Name = "mmuFileCancel";
            this.mmuFileCancel.Size = new System.Drawing.Size(172, 22);
            this.mmuFileCancel.Text = "&Abbrechen§09945§";
            // 
            // mmuSettings
            // 
            this.mmuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mmuSettingsFadeInAndOut });
            this.mmuSettings.Name = "mmuSettings";
            this.mmuSettings.Size = new System.Drawing.Size(130, 20);
            this.mmuSettings.Text = "&Einstellungen§09946§";
            // 
            // mmuSettingsFadeInAndOut
            // 
            this.mmuSettingsFadeInAndOut.Checked = true;
            this.mmuSettingsFadeInAndOut.CheckOnClick = true;
            this.mmuSettingsFadeInAndOut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mmuSettingsFadeInAndOut.Name = "mmuSettingsFadeInAndOut";
            this.mmuSettingsFadeInAndOut.Size = new System.Drawing.Size(265, 22);
            this.mmuSettingsFadeInAndOut.Text = "Audio-Abschnitte &ein-/ausfaden§§§§";
            // 
            // mmuInfo
            // 
            this.mmuInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mmuInfoKeyShortcuts });
            this.mmuInfo.Name = "mmuInfo";
            this.mmuInfo.Size = new System.Drawing.Size(80, 20);
            this.mmuInfo.Text = "&Info§09947§";
            // 
            // mmuInfoKeyShortcuts
            // 
            this.mmuInfoKeyShortcuts.Name = "mmuInfoKeyShortcuts";
            this.mmuInfoKeyShortcuts.Size = new System.Drawing.Size(206, 22);
            this.mmuInfoKeyShortcuts.Text = "&Tastaturbelegung§09948§";
            // 
            // lblCurClicksInfoProbability
            // 
            this.lblCurClicksInfoProbability.AutoSize = true;
            this.lblCurClicksInfoProbability.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblCurClicksInfoProbability.Location = new System.Drawing.Point(12, 481);
            this.lblCurClicksInfoProbability.Name = "lblCurClicksInfoProbability";
            this.lblCurClicksInfoProbability.Size = new System.Drawing.Size(13, 14);
            this.lblCurClicksInfoProbability.TabIndex = 11;
            this.lblCurClicksInfoProbability.Text = "#";
            // 
            // tmrPlay
            // 
            this.tmrPlay.Interval = 20;
            // 
            // picWavMaxZoom
            // 
            this.picWavMaxZoom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.picWavMaxZoom.BackColor = System.Drawing.SystemColors.Window;
            this.picWavMaxZoom.Location = new System.Drawing.Point(12, 78);
            this.picWavMaxZoom.Name = "picWavMaxZoom";
            this.picWavMaxZoom.Size = new System.Drawing.Size(760, 128);
            this.picWavMaxZoom.TabIndex = 12;
            this.picWavMaxZoom.TabStop = false;
            // 
            // lvwCurClicksInfoDetailed
            // 
            this.lvwCurClicksInfoDetailed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvwCurClicksInfoDetailed.Enabled = false;
            this.lvwCurClicksInfoDetailed.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lvwCurClicksInfoDetailed.FullRowSelect = true;
            this.lvwCurClicksInfoDetailed.GridLines = true;
            this.lvwCurClicksInfoDetailed.LabelWrap = false;
            this.lvwCurClicksInfoDetailed.Location = new System.Drawing.Point(12, 498);
            this.lvwCurClicksInfoDetailed.MultiSelect = false;
            this.lvwCurClicksInfoDetailed.Name = "lvwCurClicksInfoDetailed";
            this.lvwCurClicksInfoDetailed.Size = new System.Drawing.Size(760, 99);
            this.lvwCurClicksInfoDetailed.TabIndex = 13;
            this.lvwCurClicksInfoDetailed.TabStop = false;
            this.lvwCurClicksInfoDetailed.UseCompatibleStateImageBehavior = false;
            this.lvwCurClicksInfoDetailed.View = System.Windows.Forms.View.Details;
            // 
            // wZWavClicks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(794, 645);
            this.Controls.Add(this.lvwCurClicksInfoDetailed);
            this.Controls.Add(this.picWavMaxZoom);
            this.Controls.Add(this.lblCurClicksInfoProbability);
            this.Controls.Add(this.lblCurClicksInfo);
            this.Controls.Add(this.picWavOverview);
            this.Controls.Add(this.picWavCorrected);
            this.Controls.Add(this.lblInfo2);
            this.Controls.Add(this.lblInfo1);
            this.Controls.Add(this.picWav);
            this.Controls.Add(this.mnsMain);
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnsMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wZWavClicks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "#";
            ((System.ComponentModel.ISupportInitialize)this.picWav).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picWavCorrected).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picWavOverview).EndInit();
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.picWavMaxZoom).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
