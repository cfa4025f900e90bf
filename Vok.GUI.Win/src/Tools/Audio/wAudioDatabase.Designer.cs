using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Med;
using Vok.Core.Settings;
using Vok.Core.Lang;
using Vok.Core.Tools;
using Vok.Core.Tools.Audio;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.AudioVideo.Win;
using Vok.Data.Win;
using Vok.GUI.Win;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Tools.Audio
{
    partial class wAudioDatabase : Form
    {
        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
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

        //Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;
        //HINWEIS: Der folgende Prozeduraufruf ist für den Windows Form-Designer erforderlich.
        //Die Bearbeitung ist mit dem Windows Form-Designer möglich.  
        //Die Bearbeitung mit dem Code-Editor ist nicht möglich.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtAdd2 = new System.Windows.Forms.TextBox();
            this.txtAdd3 = new System.Windows.Forms.TextBox();
            this.txtCopyright = new System.Windows.Forms.TextBox();
            this.cboRegion = new System.Windows.Forms.ComboBox();
            this.lblTwinCount = new System.Windows.Forms.Label();
            this.cboAddOn = new System.Windows.Forms.ComboBox();
            this.cboAdd1 = new System.Windows.Forms.ComboBox();
            this.cboSpeaker = new System.Windows.Forms.ComboBox();
            this.cboSex = new System.Windows.Forms.ComboBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.cmdStart = new System.Windows.Forms.Button();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblProspectiveEnd = new System.Windows.Forms.Label();
            this.txtDestFolderFile = new System.Windows.Forms.TextBox();
            this.lblDestPthCapt = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtSourcePth = new System.Windows.Forms.TextBox();
            this.lblProgress = new System.Windows.Forms.Label();
            this.txtEntry = new System.Windows.Forms.TextBox();
            this.lblSourcePth = new System.Windows.Forms.Label();
            this.lblEntryCapt = new System.Windows.Forms.Label();
            this.lblWavToMP3 = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblTotalDuration = new System.Windows.Forms.Label();
            this.lblTotalSizeMP3 = new System.Windows.Forms.Label();
            this.lblTotalSizeWav = new System.Windows.Forms.Label();
            this.lblDurationCapt = new System.Windows.Forms.Label();
            this.lblTotalDurationCapt = new System.Windows.Forms.Label();
            this.lblTotalSizeMP3Capt = new System.Windows.Forms.Label();
            this.lblTotalSizeWavCapt = new System.Windows.Forms.Label();
            this.pnlStat = new System.Windows.Forms.Panel();
            this.lblTwinCountCapt = new System.Windows.Forms.Label();
            this.lblWavCount = new System.Windows.Forms.Label();
            this.lblWavCountCapt = new System.Windows.Forms.Label();
            this.lstSourceColls = new System.Windows.Forms.CheckedListBox();
            this.lblSourceColls = new System.Windows.Forms.Label();
            this.cmdSourceCollAll = new System.Windows.Forms.Button();
            this.cmdSourceCollNone = new System.Windows.Forms.Button();
            this.lblRegion = new System.Windows.Forms.Label();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblSpeaker = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblAdd1 = new System.Windows.Forms.Label();
            this.lblAdd2 = new System.Windows.Forms.Label();
            this.lblAdd3 = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.cboLang = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.chkSaveOldFolderFile = new System.Windows.Forms.CheckBox();
            this.cmdConvertAll = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.pnlStatus.SuspendLayout();
            this.pnlStat.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtAdd2
            // 
            this.txtAdd2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdd2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtAdd2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdd2.Location = new System.Drawing.Point(504, 188);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Size = new System.Drawing.Size(264, 20);
            this.txtAdd2.TabIndex = 20;
            this.ToolTip1.SetToolTip(this.txtAdd2, "Zusatzfeld für künftige Erweiterungen§06931§");
            // 
            // txtAdd3
            // 
            this.txtAdd3.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdd3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtAdd3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdd3.Location = new System.Drawing.Point(504, 212);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Size = new System.Drawing.Size(264, 20);
            this.txtAdd3.TabIndex = 22;
            this.ToolTip1.SetToolTip(this.txtAdd3, "Zusatzfeld für künftige Erweiterungen§06932§");
            // 
            // txtCopyright
            // 
            this.txtCopyright.BackColor = System.Drawing.SystemColors.Window;
            this.txtCopyright.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtCopyright.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCopyright.Location = new System.Drawing.Point(504, 140);
            this.txtCopyright.Name = "txtCopyright";
            this.txtCopyright.Size = new System.Drawing.Size(264, 20);
            this.txtCopyright.TabIndex = 16;
            this.ToolTip1.SetToolTip(this.txtCopyright, "Copyright / Quelle der Vertonung§06933§");
            // 
            // cboRegion
            // 
            this.cboRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegion.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboRegion.FormattingEnabled = true;
            this.cboRegion.Location = new System.Drawing.Point(504, 44);
            this.cboRegion.Name = "cboRegion";
            this.cboRegion.Size = new System.Drawing.Size(264, 22);
            this.cboRegion.TabIndex = 8;
            this.ToolTip1.SetToolTip(this.cboRegion, "Region (z.B. BE für britisches Englisch, AE für amerikanisches Englisch)§06934§");
            this.cboRegion.SelectedIndexChanged += new System.EventHandler(this.cboMISC_SelectedIndexChanged);
            this.cboRegion.TextChanged += new System.EventHandler(this.ctrMISC_TextChanged);
            // 
            // lblTwinCount
            // 
            this.lblTwinCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblTwinCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTwinCount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTwinCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTwinCount.Location = new System.Drawing.Point(136, 56);
            this.lblTwinCount.Name = "lblTwinCount";
            this.lblTwinCount.Size = new System.Drawing.Size(80, 17);
            this.lblTwinCount.TabIndex = 4;
            this.lblTwinCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ToolTip1.SetToolTip(this.lblTwinCount, "Gibt die Anzahl der Dateien an, die nicht neu umgewandelt wurden, weil sie bereits vorhanden waren (geprüft wird Vertonungstext, Dateigröße und RMS-Wert)§07936§");
            // 
            // cboAddOn
            // 
            this.cboAddOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAddOn.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboAddOn.FormattingEnabled = true;
            this.cboAddOn.Location = new System.Drawing.Point(680, 20);
            this.cboAddOn.Name = "cboAddOn";
            this.cboAddOn.Size = new System.Drawing.Size(88, 22);
            this.cboAddOn.TabIndex = 6;
            this.ToolTip1.SetToolTip(this.cboAddOn, "Zusatz zum Sprachcode§07402§");
            this.cboAddOn.SelectedIndexChanged += new System.EventHandler(this.cboMISC_SelectedIndexChanged);
            this.cboAddOn.TextChanged += new System.EventHandler(this.ctrMISC_TextChanged);
            // 
            // cboAdd1
            // 
            this.cboAdd1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboAdd1.FormattingEnabled = true;
            this.cboAdd1.Location = new System.Drawing.Point(504, 163);
            this.cboAdd1.Name = "cboAdd1";
            this.cboAdd1.Size = new System.Drawing.Size(264, 22);
            this.cboAdd1.TabIndex = 18;
            this.ToolTip1.SetToolTip(this.cboAdd1, "Zusatzfeld für künftige Erweiterungen§06930§");
            // 
            // cboSpeaker
            // 
            this.cboSpeaker.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboSpeaker.FormattingEnabled = true;
            this.cboSpeaker.Location = new System.Drawing.Point(504, 91);
            this.cboSpeaker.Name = "cboSpeaker";
            this.cboSpeaker.Size = new System.Drawing.Size(264, 22);
            this.cboSpeaker.TabIndex = 12;
            this.cboSpeaker.SelectedIndexChanged += new System.EventHandler(this.cboSpeaker_SelectedIndexChanged);
            // 
            // cboSex
            // 
            this.cboSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSex.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboSex.FormattingEnabled = true;
            this.cboSex.Location = new System.Drawing.Point(504, 115);
            this.cboSex.Name = "cboSex";
            this.cboSex.Size = new System.Drawing.Size(264, 22);
            this.cboSex.TabIndex = 14;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdCancel.Location = new System.Drawing.Point(676, 507);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(96, 25);
            this.cmdCancel.TabIndex = 27;
            this.cmdCancel.Text = "S&chließen§06936§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // picProgress
            // 
            this.picProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.picProgress.BackColor = System.Drawing.SystemColors.Control;
            this.picProgress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picProgress.Cursor = System.Windows.Forms.Cursors.Default;
            this.picProgress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.picProgress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picProgress.Location = new System.Drawing.Point(136, 36);
            this.picProgress.Name = "picProgress";
            this.picProgress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picProgress.Size = new System.Drawing.Size(624, 19);
            this.picProgress.TabIndex = 59;
            this.picProgress.TabStop = false;
            // 
            // cmdStart
            // 
            this.cmdStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdStart.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdStart.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdStart.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdStart.Location = new System.Drawing.Point(488, 507);
            this.cmdStart.Name = "cmdStart";
            this.cmdStart.Size = new System.Drawing.Size(184, 25);
            this.cmdStart.TabIndex = 26;
            this.cmdStart.Text = "Übertragung starten§07937§";
            this.cmdStart.UseVisualStyleBackColor = false;
            this.cmdStart.Click += new System.EventHandler(this.cmdStart_Click);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStatus.Controls.Add(this.lblProspectiveEnd);
            this.pnlStatus.Controls.Add(this.txtDestFolderFile);
            this.pnlStatus.Controls.Add(this.lblDestPthCapt);
            this.pnlStatus.Controls.Add(this.lblTitle);
            this.pnlStatus.Controls.Add(this.txtSourcePth);
            this.pnlStatus.Controls.Add(this.lblProgress);
            this.pnlStatus.Controls.Add(this.txtEntry);
            this.pnlStatus.Controls.Add(this.lblSourcePth);
            this.pnlStatus.Controls.Add(this.lblEntryCapt);
            this.pnlStatus.Controls.Add(this.picProgress);
            this.pnlStatus.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlStatus.Location = new System.Drawing.Point(8, 280);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(784, 132);
            this.pnlStatus.TabIndex = 24;
            this.pnlStatus.Visible = false;
            // 
            // lblProspectiveEnd
            // 
            this.lblProspectiveEnd.AutoSize = true;
            this.lblProspectiveEnd.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblProspectiveEnd.Location = new System.Drawing.Point(496, 8);
            this.lblProspectiveEnd.Name = "lblProspectiveEnd";
            this.lblProspectiveEnd.Size = new System.Drawing.Size(246, 14);
            this.lblProspectiveEnd.TabIndex = 1;
            this.lblProspectiveEnd.Text = "Voraussichtliches Ende der Berechnung:§07403§";
            this.lblProspectiveEnd.Visible = false;
            // 
            // txtDestFolderFile
            // 
            this.txtDestFolderFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestFolderFile.BackColor = System.Drawing.SystemColors.Control;
            this.txtDestFolderFile.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtDestFolderFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtDestFolderFile.Location = new System.Drawing.Point(136, 84);
            this.txtDestFolderFile.Name = "txtDestFolderFile";
            this.txtDestFolderFile.ReadOnly = true;
            this.txtDestFolderFile.Size = new System.Drawing.Size(624, 20);
            this.txtDestFolderFile.TabIndex = 6;
            // 
            // lblDestPthCapt
            // 
            this.lblDestPthCapt.AutoSize = true;
            this.lblDestPthCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblDestPthCapt.Location = new System.Drawing.Point(16, 84);
            this.lblDestPthCapt.Name = "lblDestPthCapt";
            this.lblDestPthCapt.Size = new System.Drawing.Size(92, 14);
            this.lblDestPthCapt.TabIndex = 5;
            this.lblDestPthCapt.Text = "Zieldatei:§06965§";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTitle.Location = new System.Drawing.Point(16, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(405, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Die Dateien werden umgewandelt. Bitte haben Sie etwas Geduld!§06938§";
            // 
            // txtSourcePth
            // 
            this.txtSourcePth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSourcePth.BackColor = System.Drawing.SystemColors.Control;
            this.txtSourcePth.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtSourcePth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSourcePth.Location = new System.Drawing.Point(136, 60);
            this.txtSourcePth.Name = "txtSourcePth";
            this.txtSourcePth.ReadOnly = true;
            this.txtSourcePth.Size = new System.Drawing.Size(624, 20);
            this.txtSourcePth.TabIndex = 4;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblProgress.Location = new System.Drawing.Point(16, 36);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(110, 14);
            this.lblProgress.TabIndex = 2;
            this.lblProgress.Text = "Fortschritt:§06939§";
            // 
            // txtEntry
            // 
            this.txtEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntry.BackColor = System.Drawing.SystemColors.Control;
            this.txtEntry.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtEntry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtEntry.Location = new System.Drawing.Point(136, 108);
            this.txtEntry.Name = "txtEntry";
            this.txtEntry.ReadOnly = true;
            this.txtEntry.Size = new System.Drawing.Size(624, 20);
            this.txtEntry.TabIndex = 8;
            // 
            // lblSourcePth
            // 
            this.lblSourcePth.AutoSize = true;
            this.lblSourcePth.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblSourcePth.Location = new System.Drawing.Point(16, 60);
            this.lblSourcePth.Name = "lblSourcePth";
            this.lblSourcePth.Size = new System.Drawing.Size(99, 14);
            this.lblSourcePth.TabIndex = 3;
            this.lblSourcePth.Text = "Quelldatei:§06940§";
            // 
            // lblEntryCapt
            // 
            this.lblEntryCapt.AutoSize = true;
            this.lblEntryCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblEntryCapt.Location = new System.Drawing.Point(16, 108);
            this.lblEntryCapt.Name = "lblEntryCapt";
            this.lblEntryCapt.Size = new System.Drawing.Size(143, 14);
            this.lblEntryCapt.TabIndex = 7;
            this.lblEntryCapt.Text = "Aktuelle Vertonung:§06941§";
            // 
            // lblWavToMP3
            // 
            this.lblWavToMP3.AutoSize = true;
            this.lblWavToMP3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblWavToMP3.Location = new System.Drawing.Point(16, 8);
            this.lblWavToMP3.Name = "lblWavToMP3";
            this.lblWavToMP3.Size = new System.Drawing.Size(328, 14);
            this.lblWavToMP3.TabIndex = 0;
            this.lblWavToMP3.Text = "Statistik für die neu umgewandelten Vertonungen:§06943§";
            // 
            // lblDuration
            // 
            this.lblDuration.BackColor = System.Drawing.SystemColors.Control;
            this.lblDuration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDuration.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblDuration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDuration.Location = new System.Drawing.Point(368, 56);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(80, 17);
            this.lblDuration.TabIndex = 8;
            this.lblDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalDuration
            // 
            this.lblTotalDuration.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotalDuration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalDuration.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTotalDuration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalDuration.Location = new System.Drawing.Point(368, 32);
            this.lblTotalDuration.Name = "lblTotalDuration";
            this.lblTotalDuration.Size = new System.Drawing.Size(80, 17);
            this.lblTotalDuration.TabIndex = 6;
            this.lblTotalDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalSizeMP3
            // 
            this.lblTotalSizeMP3.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotalSizeMP3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalSizeMP3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTotalSizeMP3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalSizeMP3.Location = new System.Drawing.Point(608, 56);
            this.lblTotalSizeMP3.Name = "lblTotalSizeMP3";
            this.lblTotalSizeMP3.Size = new System.Drawing.Size(96, 17);
            this.lblTotalSizeMP3.TabIndex = 12;
            this.lblTotalSizeMP3.Text = "KB§06944§";
            this.lblTotalSizeMP3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalSizeWav
            // 
            this.lblTotalSizeWav.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotalSizeWav.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalSizeWav.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTotalSizeWav.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalSizeWav.Location = new System.Drawing.Point(608, 32);
            this.lblTotalSizeWav.Name = "lblTotalSizeWav";
            this.lblTotalSizeWav.Size = new System.Drawing.Size(96, 17);
            this.lblTotalSizeWav.TabIndex = 10;
            this.lblTotalSizeWav.Text = "KB§06945§";
            this.lblTotalSizeWav.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDurationCapt
            // 
            this.lblDurationCapt.AutoSize = true;
            this.lblDurationCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblDurationCapt.Location = new System.Drawing.Point(248, 56);
            this.lblDurationCapt.Name = "lblDurationCapt";
            this.lblDurationCapt.Size = new System.Drawing.Size(145, 14);
            this.lblDurationCapt.TabIndex = 7;
            this.lblDurationCapt.Text = "Berechnungsdauer:§06946§";
            // 
            // lblTotalDurationCapt
            // 
            this.lblTotalDurationCapt.AutoSize = true;
            this.lblTotalDurationCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTotalDurationCapt.Location = new System.Drawing.Point(248, 32);
            this.lblTotalDurationCapt.Name = "lblTotalDurationCapt";
            this.lblTotalDurationCapt.Size = new System.Drawing.Size(133, 14);
            this.lblTotalDurationCapt.TabIndex = 5;
            this.lblTotalDurationCapt.Text = "Gesamt-Spielzeit:§06947§";
            // 
            // lblTotalSizeMP3Capt
            // 
            this.lblTotalSizeMP3Capt.AutoSize = true;
            this.lblTotalSizeMP3Capt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTotalSizeMP3Capt.Location = new System.Drawing.Point(480, 56);
            this.lblTotalSizeMP3Capt.Name = "lblTotalSizeMP3Capt";
            this.lblTotalSizeMP3Capt.Size = new System.Drawing.Size(141, 14);
            this.lblTotalSizeMP3Capt.TabIndex = 11;
            this.lblTotalSizeMP3Capt.Text = "Gesamtgröße MP3:§06948§";
            // 
            // lblTotalSizeWavCapt
            // 
            this.lblTotalSizeWavCapt.AutoSize = true;
            this.lblTotalSizeWavCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTotalSizeWavCapt.Location = new System.Drawing.Point(480, 32);
            this.lblTotalSizeWavCapt.Name = "lblTotalSizeWavCapt";
            this.lblTotalSizeWavCapt.Size = new System.Drawing.Size(146, 14);
            this.lblTotalSizeWavCapt.TabIndex = 9;
            this.lblTotalSizeWavCapt.Text = "Gesamtgröße WAV:§06949§";
            // 
            // pnlStat
            // 
            this.pnlStat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStat.Controls.Add(this.lblTwinCount);
            this.pnlStat.Controls.Add(this.lblTwinCountCapt);
            this.pnlStat.Controls.Add(this.lblWavCount);
            this.pnlStat.Controls.Add(this.lblDuration);
            this.pnlStat.Controls.Add(this.lblTotalDuration);
            this.pnlStat.Controls.Add(this.lblTotalSizeMP3);
            this.pnlStat.Controls.Add(this.lblTotalSizeWav);
            this.pnlStat.Controls.Add(this.lblWavCountCapt);
            this.pnlStat.Controls.Add(this.lblWavToMP3);
            this.pnlStat.Controls.Add(this.lblTotalSizeWavCapt);
            this.pnlStat.Controls.Add(this.lblTotalSizeMP3Capt);
            this.pnlStat.Controls.Add(this.lblTotalDurationCapt);
            this.pnlStat.Controls.Add(this.lblDurationCapt);
            this.pnlStat.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlStat.Location = new System.Drawing.Point(8, 420);
            this.pnlStat.Name = "pnlStat";
            this.pnlStat.Size = new System.Drawing.Size(784, 84);
            this.pnlStat.TabIndex = 25;
            this.pnlStat.Visible = false;
            // 
            // lblTwinCountCapt
            // 
            this.lblTwinCountCapt.AutoSize = true;
            this.lblTwinCountCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblTwinCountCapt.Location = new System.Drawing.Point(16, 56);
            this.lblTwinCountCapt.Name = "lblTwinCountCapt";
            this.lblTwinCountCapt.Size = new System.Drawing.Size(141, 14);
            this.lblTwinCountCapt.TabIndex = 3;
            this.lblTwinCountCapt.Text = "Bereits vorhanden:§06950§";
            // 
            // lblWavCount
            // 
            this.lblWavCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblWavCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWavCount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblWavCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWavCount.Location = new System.Drawing.Point(136, 32);
            this.lblWavCount.Name = "lblWavCount";
            this.lblWavCount.Size = new System.Drawing.Size(80, 17);
            this.lblWavCount.TabIndex = 2;
            this.lblWavCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWavCountCapt
            // 
            this.lblWavCountCapt.AutoSize = true;
            this.lblWavCountCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblWavCountCapt.Location = new System.Drawing.Point(16, 32);
            this.lblWavCountCapt.Name = "lblWavCountCapt";
            this.lblWavCountCapt.Size = new System.Drawing.Size(144, 14);
            this.lblWavCountCapt.TabIndex = 1;
            this.lblWavCountCapt.Text = "Anzahl der Dateien:§06951§";
            // 
            // lstSourceColls
            // 
            this.lstSourceColls.CheckOnClick = true;
            this.lstSourceColls.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lstSourceColls.FormattingEnabled = true;
            this.lstSourceColls.Location = new System.Drawing.Point(104, 20);
            this.lstSourceColls.Name = "lstSourceColls";
            this.lstSourceColls.Size = new System.Drawing.Size(264, 244);
            this.lstSourceColls.TabIndex = 3;
            this.lstSourceColls.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstSourceColls_ItemCheck);
            // 
            // lblSourceColls
            // 
            this.lblSourceColls.AutoSize = true;
            this.lblSourceColls.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblSourceColls.Location = new System.Drawing.Point(24, 20);
            this.lblSourceColls.Name = "lblSourceColls";
            this.lblSourceColls.Size = new System.Drawing.Size(111, 14);
            this.lblSourceColls.TabIndex = 0;
            this.lblSourceColls.Text = "Quelldateien:§06952§";
            // 
            // cmdSourceCollAll
            // 
            this.cmdSourceCollAll.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdSourceCollAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSourceCollAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdSourceCollAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdSourceCollAll.Location = new System.Drawing.Point(32, 44);
            this.cmdSourceCollAll.Name = "cmdSourceCollAll";
            this.cmdSourceCollAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSourceCollAll.Size = new System.Drawing.Size(64, 25);
            this.cmdSourceCollAll.TabIndex = 1;
            this.cmdSourceCollAll.Text = "Alle§06953§";
            this.cmdSourceCollAll.UseVisualStyleBackColor = false;
            this.cmdSourceCollAll.Click += new System.EventHandler(this.cmdSourceCollAll_Click);
            // 
            // cmdSourceCollNone
            // 
            this.cmdSourceCollNone.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdSourceCollNone.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSourceCollNone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdSourceCollNone.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdSourceCollNone.Location = new System.Drawing.Point(32, 76);
            this.cmdSourceCollNone.Name = "cmdSourceCollNone";
            this.cmdSourceCollNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSourceCollNone.Size = new System.Drawing.Size(64, 25);
            this.cmdSourceCollNone.TabIndex = 2;
            this.cmdSourceCollNone.Text = "Keine§06954§";
            this.cmdSourceCollNone.UseVisualStyleBackColor = false;
            this.cmdSourceCollNone.Click += new System.EventHandler(this.cmdSourceCollNone_Click);
            // 
            // lblRegion
            // 
            this.lblRegion.AutoSize = true;
            this.lblRegion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblRegion.Location = new System.Drawing.Point(384, 44);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(85, 14);
            this.lblRegion.TabIndex = 7;
            this.lblRegion.Text = "Region:§06955§";
            // 
            // txtYear
            // 
            this.txtYear.BackColor = System.Drawing.SystemColors.Window;
            this.txtYear.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtYear.Location = new System.Drawing.Point(504, 68);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(264, 20);
            this.txtYear.TabIndex = 10;
            this.txtYear.TextChanged += new System.EventHandler(this.ctrMISC_TextChanged);
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblYear.Location = new System.Drawing.Point(384, 68);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(144, 14);
            this.lblYear.TabIndex = 9;
            this.lblYear.Text = "Jahr der Aufnahme:§06956§";
            // 
            // lblSpeaker
            // 
            this.lblSpeaker.AutoSize = true;
            this.lblSpeaker.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblSpeaker.Location = new System.Drawing.Point(384, 92);
            this.lblSpeaker.Name = "lblSpeaker";
            this.lblSpeaker.Size = new System.Drawing.Size(154, 14);
            this.lblSpeaker.TabIndex = 11;
            this.lblSpeaker.Text = "Name des Sprechers:§06957§";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblSex.Location = new System.Drawing.Point(384, 116);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(115, 14);
            this.lblSex.TabIndex = 13;
            this.lblSex.Text = "Sprecher: m/f§06958§";
            // 
            // lblAdd1
            // 
            this.lblAdd1.AutoSize = true;
            this.lblAdd1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblAdd1.Location = new System.Drawing.Point(384, 164);
            this.lblAdd1.Name = "lblAdd1";
            this.lblAdd1.Size = new System.Drawing.Size(95, 14);
            this.lblAdd1.TabIndex = 17;
            this.lblAdd1.Text = "Zusatz 1:§06959§";
            // 
            // lblAdd2
            // 
            this.lblAdd2.AutoSize = true;
            this.lblAdd2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblAdd2.Location = new System.Drawing.Point(384, 188);
            this.lblAdd2.Name = "lblAdd2";
            this.lblAdd2.Size = new System.Drawing.Size(95, 14);
            this.lblAdd2.TabIndex = 19;
            this.lblAdd2.Text = "Zusatz 2:§06960§";
            // 
            // lblAdd3
            // 
            this.lblAdd3.AutoSize = true;
            this.lblAdd3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblAdd3.Location = new System.Drawing.Point(384, 212);
            this.lblAdd3.Name = "lblAdd3";
            this.lblAdd3.Size = new System.Drawing.Size(95, 14);
            this.lblAdd3.TabIndex = 21;
            this.lblAdd3.Text = "Zusatz 3:§06961§";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblCopyright.Location = new System.Drawing.Point(384, 140);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(137, 14);
            this.lblCopyright.TabIndex = 15;
            this.lblCopyright.Text = "Copyright / Quelle:§06962§";
            // 
            // cboLang
            // 
            this.cboLang.DropDownHeight = 400;
            this.cboLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLang.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboLang.FormattingEnabled = true;
            this.cboLang.IntegralHeight = false;
            this.cboLang.Location = new System.Drawing.Point(504, 20);
            this.cboLang.Name = "cboLang";
            this.cboLang.Size = new System.Drawing.Size(176, 22);
            this.cboLang.TabIndex = 5;
            this.cboLang.SelectedIndexChanged += new System.EventHandler(this.cboLang_SelectedIndexChanged);
            this.cboLang.TextChanged += new System.EventHandler(this.ctrMISC_TextChanged);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblLanguage.Location = new System.Drawing.Point(384, 20);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(93, 14);
            this.lblLanguage.TabIndex = 4;
            this.lblLanguage.Text = "Sprache:§06963§";
            // 
            // chkSaveOldFolderFile
            // 
            this.chkSaveOldFolderFile.AutoSize = true;
            this.chkSaveOldFolderFile.Checked = true;
            this.chkSaveOldFolderFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveOldFolderFile.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkSaveOldFolderFile.Location = new System.Drawing.Point(384, 244);
            this.chkSaveOldFolderFile.Name = "chkSaveOldFolderFile";
            this.chkSaveOldFolderFile.Size = new System.Drawing.Size(282, 18);
            this.chkSaveOldFolderFile.TabIndex = 23;
            this.chkSaveOldFolderFile.Text = "Bisherige Dateinamen in Tabelle verzeichnen§06964§";
            this.chkSaveOldFolderFile.UseVisualStyleBackColor = true;
            // 
            // cmdConvertAll
            // 
            this.cmdConvertAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdConvertAll.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdConvertAll.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdConvertAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdConvertAll.Location = new System.Drawing.Point(16, 507);
            this.cmdConvertAll.Name = "cmdConvertAll";
            this.cmdConvertAll.Size = new System.Drawing.Size(208, 25);
            this.cmdConvertAll.TabIndex = 28;
            this.cmdConvertAll.Text = "Alle Vertonungen umbenennen§§§§";
            this.cmdConvertAll.UseVisualStyleBackColor = false;
            this.cmdConvertAll.Visible = false;
            this.cmdConvertAll.Click += new System.EventHandler(this.cmdConvertAll_Click);
            // 
            // wAudioDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(794, 540);
            this.Controls.Add(this.cboSex);
            this.Controls.Add(this.cboSpeaker);
            this.Controls.Add(this.cboAdd1);
            this.Controls.Add(this.cboAddOn);
            this.Controls.Add(this.cmdConvertAll);
            this.Controls.Add(this.lstSourceColls);
            this.Controls.Add(this.chkSaveOldFolderFile);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cboRegion);
            this.Controls.Add(this.cboLang);
            this.Controls.Add(this.txtCopyright);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.txtAdd3);
            this.Controls.Add(this.lblAdd3);
            this.Controls.Add(this.txtAdd2);
            this.Controls.Add(this.lblAdd2);
            this.Controls.Add(this.lblAdd1);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.lblSpeaker);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.lblRegion);
            this.Controls.Add(this.cmdSourceCollNone);
            this.Controls.Add(this.cmdSourceCollAll);
            this.Controls.Add(this.lblSourceColls);
            this.Controls.Add(this.pnlStat);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.cmdStart);
            this.Controls.Add(this.cmdCancel);
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wAudioDatabase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.pnlStat.ResumeLayout(false);
            this.pnlStat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.CheckedListBox lstSourceColls;
        internal System.Windows.Forms.Label lblSourceColls;
        internal System.Windows.Forms.Button cmdSourceCollAll;
        internal System.Windows.Forms.Button cmdSourceCollNone;
        internal System.Windows.Forms.Label lblRegion;
        internal System.Windows.Forms.TextBox txtYear;
        internal System.Windows.Forms.Label lblYear;
        internal System.Windows.Forms.Label lblSpeaker;
        internal System.Windows.Forms.Label lblSex;
        internal System.Windows.Forms.Label lblAdd1;
        internal System.Windows.Forms.TextBox txtAdd2;
        internal System.Windows.Forms.Label lblAdd2;
        internal System.Windows.Forms.TextBox txtAdd3;
        internal System.Windows.Forms.Label lblAdd3;
        internal System.Windows.Forms.TextBox txtCopyright;
        internal System.Windows.Forms.Label lblCopyright;
        internal System.Windows.Forms.ComboBox cboLang;
        internal System.Windows.Forms.ComboBox cboRegion;
        internal System.Windows.Forms.Label lblLanguage;
        internal System.Windows.Forms.CheckBox chkSaveOldFolderFile;
        internal System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.Button cmdCancel;
        internal System.Windows.Forms.PictureBox picProgress;
        internal System.Windows.Forms.Button cmdStart;
        internal System.Windows.Forms.Panel pnlStatus;
        internal System.Windows.Forms.TextBox txtSourcePth;
        internal System.Windows.Forms.Label lblProgress;
        internal System.Windows.Forms.TextBox txtEntry;
        internal System.Windows.Forms.Label lblSourcePth;
        internal System.Windows.Forms.Label lblEntryCapt;
        internal System.Windows.Forms.Label lblDuration;
        internal System.Windows.Forms.Label lblTotalDuration;
        internal System.Windows.Forms.Label lblTotalSizeMP3;
        internal System.Windows.Forms.Label lblTotalSizeWav;
        internal System.Windows.Forms.Label lblDurationCapt;
        internal System.Windows.Forms.Label lblTotalDurationCapt;
        internal System.Windows.Forms.Label lblTotalSizeMP3Capt;
        internal System.Windows.Forms.Label lblTotalSizeWavCapt;
        internal System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Label lblWavToMP3;
        internal System.Windows.Forms.Panel pnlStat;
        internal System.Windows.Forms.Label lblWavCount;
        internal System.Windows.Forms.Label lblWavCountCapt;
        internal System.Windows.Forms.TextBox txtDestFolderFile;
        internal System.Windows.Forms.Label lblDestPthCapt;
        internal System.Windows.Forms.Label lblTwinCountCapt;
        internal System.Windows.Forms.Button cmdConvertAll;
        internal System.Windows.Forms.Label lblTwinCount;
        internal System.Windows.Forms.ComboBox cboAddOn;
        internal System.Windows.Forms.Label lblProspectiveEnd;
        internal System.Windows.Forms.ComboBox cboAdd1;
        internal System.Windows.Forms.ComboBox cboSpeaker;
        internal System.Windows.Forms.ComboBox cboSex;
    }
}
