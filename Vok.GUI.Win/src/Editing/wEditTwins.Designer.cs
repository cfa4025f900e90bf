using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using static Vok.Core.gV;
using static Vok.Core.gM;

namespace Vok.GUI.Win.Editing
  {
  partial class wEditTwins : Form
    {
    // Required designer variable.
    private System.ComponentModel.IContainer components;

    // NOTE: The following procedure is required by the Windows Form Designer.
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    [System.Diagnostics.DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
      {
      if (disposing && (components != null))
        {
        components.Dispose();
        }
      base.Dispose(disposing);
      }


    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
      {
      this.components = new System.ComponentModel.Container();
      this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.chkDelAuto = new System.Windows.Forms.CheckBox();
      this.chkRigFillSty0 = new System.Windows.Forms.CheckBox();
      this.chkDel = new System.Windows.Forms.CheckBox();
      this.chkSetBook = new System.Windows.Forms.CheckBox();
      this.chkRigFill = new System.Windows.Forms.CheckBox();
      this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
      this.chkSep = new System.Windows.Forms.CheckBox();
      this.chkSty = new System.Windows.Forms.CheckBox();
      this.chkAdd = new System.Windows.Forms.CheckBox();
      this.chkMed = new System.Windows.Forms.CheckBox();
      this.chkPhr = new System.Windows.Forms.CheckBox();
      this.chkWrd = new System.Windows.Forms.CheckBox();
      this.chkField_2 = new System.Windows.Forms.CheckBox();
      this.chkField_1 = new System.Windows.Forms.CheckBox();
      this.cmdOK = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.lblStatus = new System.Windows.Forms.Label();
      this.lblInfo = new System.Windows.Forms.Label();
      this.chkGap = new System.Windows.Forms.CheckBox();
      this.bgwTwins = new System.ComponentModel.BackgroundWorker();
      this.pnlTwinField = new System.Windows.Forms.Panel();
      this.pnlTwinSettings = new System.Windows.Forms.Panel();
      this.lblWarning = new System.Windows.Forms.Label();
      this.cboSetBookMode = new System.Windows.Forms.ComboBox();
      this.pnlTwinField.SuspendLayout();
      this.pnlTwinSettings.SuspendLayout();
      this.SuspendLayout();
      // 
      // chkDelAuto
      // 
      this.chkDelAuto.AutoSize = true;
      this.chkDelAuto.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkDelAuto.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkDelAuto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkDelAuto.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkDelAuto.Location = new System.Drawing.Point(24, 80);
      this.chkDelAuto.Name = "chkDelAuto";
      this.chkDelAuto.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkDelAuto.Size = new System.Drawing.Size(183, 18);
      this.chkDelAuto.TabIndex = 97;
      this.chkDelAuto.Text = "Doppelte sofort löschen§00846§";
      this.ToolTip1.SetToolTip(this.chkDelAuto, "Diese Option sollte nur aktiviert werden, wenn ausschließlich die westliche Codep" +
        "age, kein Rückwärts- und kein Sonder-Schriftstil (wie SGreek) verwendet wird§008" +
        "47§");
      this.chkDelAuto.UseVisualStyleBackColor = false;
      this.chkDelAuto.Visible = false;
      // 
      // chkRigFillSty0
      // 
      this.chkRigFillSty0.AutoSize = true;
      this.chkRigFillSty0.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkRigFillSty0.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkRigFillSty0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkRigFillSty0.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkRigFillSty0.Location = new System.Drawing.Point(24, 116);
      this.chkRigFillSty0.Name = "chkRigFillSty0";
      this.chkRigFillSty0.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkRigFillSty0.Size = new System.Drawing.Size(160, 18);
      this.chkRigFillSty0.TabIndex = 99;
      this.chkRigFillSty0.Text = "Schriftstile löschen§00848§";
      this.ToolTip1.SetToolTip(this.chkRigFillSty0, "Diese Option sollte nur aktiviert werden, wenn ausschließlich die westliche Codep" +
        "age, kein Rückwärts- und kein Sonder-Schriftstil (wie SGreek) verwendet wird§008" +
        "49§");
      this.chkRigFillSty0.UseVisualStyleBackColor = false;
      this.chkRigFillSty0.Visible = false;
      // 
      // chkDel
      // 
      this.chkDel.AutoSize = true;
      this.chkDel.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkDel.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkDel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkDel.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkDel.Location = new System.Drawing.Point(8, 62);
      this.chkDel.Name = "chkDel";
      this.chkDel.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkDel.Size = new System.Drawing.Size(188, 18);
      this.chkDel.TabIndex = 96;
      this.chkDel.Text = "Einträge zusammenlegen§00850§";
      this.ToolTip1.SetToolTip(this.chkDel, "Diese Option fasst Zwillings-V+einträge im jeweils ersten Eintrag zusammen und m" +
        "arkiert die übrigen Einträge mit einem Lesezeichen, so dass sie dann gelöscht w" +
        "erden können§00851§");
      this.chkDel.UseVisualStyleBackColor = false;
      this.chkDel.Visible = false;
      this.chkDel.CheckStateChanged += new System.EventHandler(this.chkDel_CheckStateChanged);
      // 
      // chkSetBook
      // 
      this.chkSetBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.chkSetBook.AutoSize = true;
      this.chkSetBook.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkSetBook.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkSetBook.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkSetBook.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkSetBook.Location = new System.Drawing.Point(23, 230);
      this.chkSetBook.Name = "chkSetBook";
      this.chkSetBook.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkSetBook.Size = new System.Drawing.Size(241, 18);
      this.chkSetBook.TabIndex = 4;
      this.chkSetBook.Text = "Doppelte mit Lesezeichen markieren§09755§";
      this.chkSetBook.UseVisualStyleBackColor = false;
      this.chkSetBook.CheckedChanged += new System.EventHandler(this.chkSetBook_CheckedChanged);
      // 
      // chkRigFill
      // 
      this.chkRigFill.AutoSize = true;
      this.chkRigFill.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkRigFill.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkRigFill.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkRigFill.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkRigFill.Location = new System.Drawing.Point(8, 98);
      this.chkRigFill.Name = "chkRigFill";
      this.chkRigFill.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkRigFill.Size = new System.Drawing.Size(179, 18);
      this.chkRigFill.TabIndex = 98;
      this.chkRigFill.Text = "Richtige Alt. abgleichen§00852§";
      this.chkRigFill.UseVisualStyleBackColor = false;
      this.chkRigFill.Visible = false;
      this.chkRigFill.CheckStateChanged += new System.EventHandler(this.chkRigFill_CheckStateChanged);
      // 
      // chkCaseSensitive
      // 
      this.chkCaseSensitive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.chkCaseSensitive.AutoSize = true;
      this.chkCaseSensitive.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkCaseSensitive.Checked = true;
      this.chkCaseSensitive.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkCaseSensitive.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkCaseSensitive.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkCaseSensitive.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkCaseSensitive.Location = new System.Drawing.Point(23, 212);
      this.chkCaseSensitive.Name = "chkCaseSensitive";
      this.chkCaseSensitive.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkCaseSensitive.Size = new System.Drawing.Size(225, 18);
      this.chkCaseSensitive.TabIndex = 3;
      this.chkCaseSensitive.Text = "Groß-/Kleinschreibung beachten§09756§";
      this.chkCaseSensitive.UseVisualStyleBackColor = false;
      // 
      // chkSep
      // 
      this.chkSep.AutoSize = true;
      this.chkSep.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkSep.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkSep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkSep.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkSep.Location = new System.Drawing.Point(8, 44);
      this.chkSep.Name = "chkSep";
      this.chkSep.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkSep.Size = new System.Drawing.Size(120, 18);
      this.chkSep.TabIndex = 2;
      this.chkSep.Text = "Trenntexte§00854§";
      this.chkSep.UseVisualStyleBackColor = false;
      // 
      // chkSty
      // 
      this.chkSty.AutoSize = true;
      this.chkSty.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkSty.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkSty.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkSty.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkSty.Location = new System.Drawing.Point(8, 62);
      this.chkSty.Name = "chkSty";
      this.chkSty.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkSty.Size = new System.Drawing.Size(119, 18);
      this.chkSty.TabIndex = 3;
      this.chkSty.Text = "Schriftstile§00855§";
      this.chkSty.UseVisualStyleBackColor = false;
      // 
      // chkAdd
      // 
      this.chkAdd.AutoSize = true;
      this.chkAdd.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkAdd.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkAdd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkAdd.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkAdd.Location = new System.Drawing.Point(8, 98);
      this.chkAdd.Name = "chkAdd";
      this.chkAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkAdd.Size = new System.Drawing.Size(167, 18);
      this.chkAdd.TabIndex = 5;
      this.chkAdd.Text = "Zusatzinformationen§00856§";
      this.chkAdd.UseVisualStyleBackColor = false;
      // 
      // chkMed
      // 
      this.chkMed.AutoSize = true;
      this.chkMed.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkMed.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkMed.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkMed.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkMed.Location = new System.Drawing.Point(8, 80);
      this.chkMed.Name = "chkMed";
      this.chkMed.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkMed.Size = new System.Drawing.Size(147, 18);
      this.chkMed.TabIndex = 4;
      this.chkMed.Text = "Media-Verweise§00857§";
      this.chkMed.UseVisualStyleBackColor = false;
      // 
      // chkPhr
      // 
      this.chkPhr.AutoSize = true;
      this.chkPhr.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkPhr.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkPhr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkPhr.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkPhr.Location = new System.Drawing.Point(8, 26);
      this.chkPhr.Name = "chkPhr";
      this.chkPhr.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkPhr.Size = new System.Drawing.Size(96, 18);
      this.chkPhr.TabIndex = 1;
      this.chkPhr.Text = "Sätze§00858§";
      this.chkPhr.UseVisualStyleBackColor = false;
      // 
      // chkWrd
      // 
      this.chkWrd.AutoSize = true;
      this.chkWrd.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkWrd.Checked = true;
      this.chkWrd.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkWrd.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkWrd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkWrd.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkWrd.Location = new System.Drawing.Point(8, 8);
      this.chkWrd.Name = "chkWrd";
      this.chkWrd.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkWrd.Size = new System.Drawing.Size(153, 18);
      this.chkWrd.TabIndex = 0;
      this.chkWrd.Text = "V+n{{keywords}}§00859§";
      this.chkWrd.UseVisualStyleBackColor = false;
      // 
      // chkField_2
      // 
      this.chkField_2.AutoSize = true;
      this.chkField_2.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkField_2.Checked = true;
      this.chkField_2.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkField_2.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkField_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkField_2.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkField_2.Location = new System.Drawing.Point(8, 26);
      this.chkField_2.Name = "chkField_2";
      this.chkField_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkField_2.Size = new System.Drawing.Size(118, 18);
      this.chkField_2.TabIndex = 1;
      this.chkField_2.Text = "Sprache 2§00860§";
      this.chkField_2.UseVisualStyleBackColor = false;
      this.chkField_2.CheckStateChanged += new System.EventHandler(this.chkField_CheckStateChanged);
      // 
      // chkField_1
      // 
      this.chkField_1.AutoSize = true;
      this.chkField_1.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkField_1.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkField_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkField_1.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkField_1.Location = new System.Drawing.Point(8, 8);
      this.chkField_1.Name = "chkField_1";
      this.chkField_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkField_1.Size = new System.Drawing.Size(118, 18);
      this.chkField_1.TabIndex = 0;
      this.chkField_1.Text = "Sprache 1§00861§";
      this.chkField_1.UseVisualStyleBackColor = false;
      this.chkField_1.CheckStateChanged += new System.EventHandler(this.chkField_CheckStateChanged);
      // 
      // cmdOK
      // 
      this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
      this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
      this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdOK.Location = new System.Drawing.Point(296, 315);
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.cmdOK.Size = new System.Drawing.Size(80, 25);
      this.cmdOK.TabIndex = 9;
      this.cmdOK.Text = "&OK§00862§";
      this.cmdOK.UseVisualStyleBackColor = false;
      this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
      this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdCancel.Location = new System.Drawing.Point(208, 315);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.cmdCancel.Size = new System.Drawing.Size(80, 25);
      this.cmdCancel.TabIndex = 8;
      this.cmdCancel.Text = "&Abbrechen§00863§";
      this.cmdCancel.UseVisualStyleBackColor = false;
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      // 
      // lblStatus
      // 
      this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.lblStatus.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblStatus.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatus.Location = new System.Drawing.Point(23, 320);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatus.Size = new System.Drawing.Size(169, 17);
      this.lblStatus.TabIndex = 7;
      this.lblStatus.Text = "Status§00864§";
      this.lblStatus.Visible = false;
      // 
      // lblInfo
      // 
      this.lblInfo.AutoSize = true;
      this.lblInfo.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblInfo.Location = new System.Drawing.Point(24, 24);
      this.lblInfo.Name = "lblInfo";
      this.lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblInfo.Size = new System.Drawing.Size(386, 14);
      this.lblInfo.TabIndex = 0;
      this.lblInfo.Text = "Einträge anzeigen, die in folgenden Feldern übereinstimmen:§00865§";
      // 
      // chkGap
      // 
      this.chkGap.AutoSize = true;
      this.chkGap.BackColor = System.Drawing.SystemColors.Highlight;
      this.chkGap.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkGap.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkGap.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.chkGap.Location = new System.Drawing.Point(8, 116);
      this.chkGap.Name = "chkGap";
      this.chkGap.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkGap.Size = new System.Drawing.Size(168, 18);
      this.chkGap.TabIndex = 6;
      this.chkGap.Text = "Lückenmarkierungen§09757§";
      this.chkGap.UseVisualStyleBackColor = false;
      // 
      // bgwTwins
      // 
      this.bgwTwins.WorkerReportsProgress = true;
      this.bgwTwins.WorkerSupportsCancellation = true;
      this.bgwTwins.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwTwins_DoWork);
      this.bgwTwins.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwTwins_ProgressChanged);
      this.bgwTwins.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwTwins_RunWorkerCompleted);
      // 
      // pnlTwinField
      // 
      this.pnlTwinField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTwinField.Controls.Add(this.chkField_2);
      this.pnlTwinField.Controls.Add(this.chkField_1);
      this.pnlTwinField.Controls.Add(this.chkDel);
      this.pnlTwinField.Controls.Add(this.chkRigFill);
      this.pnlTwinField.Controls.Add(this.chkRigFillSty0);
      this.pnlTwinField.Controls.Add(this.chkDelAuto);
      this.pnlTwinField.Font = new System.Drawing.Font("Arial", 8.25F);
      this.pnlTwinField.Location = new System.Drawing.Point(16, 48);
      this.pnlTwinField.Name = "pnlTwinField";
      this.pnlTwinField.Size = new System.Drawing.Size(176, 160);
      this.pnlTwinField.TabIndex = 1;
      // 
      // pnlTwinSettings
      // 
      this.pnlTwinSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlTwinSettings.Controls.Add(this.chkGap);
      this.pnlTwinSettings.Controls.Add(this.chkSep);
      this.pnlTwinSettings.Controls.Add(this.chkSty);
      this.pnlTwinSettings.Controls.Add(this.chkAdd);
      this.pnlTwinSettings.Controls.Add(this.chkMed);
      this.pnlTwinSettings.Controls.Add(this.chkPhr);
      this.pnlTwinSettings.Controls.Add(this.chkWrd);
      this.pnlTwinSettings.Font = new System.Drawing.Font("Arial", 8.25F);
      this.pnlTwinSettings.Location = new System.Drawing.Point(192, 48);
      this.pnlTwinSettings.Name = "pnlTwinSettings";
      this.pnlTwinSettings.Size = new System.Drawing.Size(203, 160);
      this.pnlTwinSettings.TabIndex = 2;
      // 
      // lblWarning
      // 
      this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), 0, 0);
      this.lblWarning.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblWarning.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblWarning.ForeColor = System.Drawing.Color.White;
      this.lblWarning.Location = new System.Drawing.Point(43, 276);
      this.lblWarning.Name = "lblWarning";
      this.lblWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblWarning.Size = new System.Drawing.Size(332, 34);
      this.lblWarning.TabIndex = 6;
      this.lblWarning.Text = "Warnung: Alle übrigen Lesezeichen dieser V+datei werden gelöscht!§09758§";
      this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblWarning.Visible = false;
      // 
      // cboSetBookMode
      // 
      this.cboSetBookMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cboSetBookMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboSetBookMode.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cboSetBookMode.FormattingEnabled = true;
      this.cboSetBookMode.Location = new System.Drawing.Point(43, 250);
      this.cboSetBookMode.Name = "cboSetBookMode";
      this.cboSetBookMode.Size = new System.Drawing.Size(332, 22);
      this.cboSetBookMode.TabIndex = 5;
      this.cboSetBookMode.Visible = false;
      // 
      // wEditTwins
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.SystemColors.Highlight;
      this.ClientSize = new System.Drawing.Size(395, 356);
      this.Controls.Add(this.cboSetBookMode);
      this.Controls.Add(this.lblWarning);
      this.Controls.Add(this.chkSetBook);
      this.Controls.Add(this.chkCaseSensitive);
      this.Controls.Add(this.pnlTwinSettings);
      this.Controls.Add(this.pnlTwinField);
      this.Controls.Add(this.cmdOK);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.lblStatus);
      this.Controls.Add(this.lblInfo);
      this.Cursor = System.Windows.Forms.Cursors.Default;
      this.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.KeyPreview = true;
      this.Location = new System.Drawing.Point(3, 22);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "wEditTwins";
      this.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
      this.Activated += new System.EventHandler(this.Form_Activated);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
      this.Shown += new System.EventHandler(this.Form_Shown);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
      this.pnlTwinField.ResumeLayout(false);
      this.pnlTwinField.PerformLayout();
      this.pnlTwinSettings.ResumeLayout(false);
      this.pnlTwinSettings.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

      }

    private System.Windows.Forms.ToolTip ToolTip1;
    private System.Windows.Forms.CheckBox chkDelAuto;
    private System.Windows.Forms.CheckBox chkRigFillSty0;
    private System.Windows.Forms.CheckBox chkDel;
    private System.Windows.Forms.CheckBox chkRigFill;
    private System.Windows.Forms.CheckBox chkCaseSensitive;
    private System.Windows.Forms.CheckBox chkSep;
    private System.Windows.Forms.CheckBox chkSty;
    private System.Windows.Forms.CheckBox chkAdd;
    private System.Windows.Forms.CheckBox chkMed;
    private System.Windows.Forms.CheckBox chkPhr;
    private System.Windows.Forms.CheckBox chkWrd;
    private System.Windows.Forms.CheckBox chkField_2;
    private System.Windows.Forms.CheckBox chkField_1;
    private System.Windows.Forms.Button cmdOK;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.Label lblInfo;
    private System.Windows.Forms.CheckBox chkGap;
    private System.ComponentModel.BackgroundWorker bgwTwins;
    private System.Windows.Forms.Panel pnlTwinField;
    private System.Windows.Forms.Panel pnlTwinSettings;
    private System.Windows.Forms.CheckBox chkSetBook;
    private System.Windows.Forms.Label lblWarning;
    private System.Windows.Forms.ComboBox cboSetBookMode;
    } // wEditTwins
  } // Vokabeltrainer.GUI.Win.Editing
