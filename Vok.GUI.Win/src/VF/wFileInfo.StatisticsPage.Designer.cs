#region Style

using System;

using Microsoft.VisualBasic.CompilerServices;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Vok.GUI.Win.VF
{
internal partial class wFileInfo : Form
{

#region Controls

    /// <summary>
    /// Debugger steps over this; it finishes by resuming every container's layout.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponentPart6()
    {
        lblContent.Location = new System.Drawing.Point(16, 59);
        lblContent.Name = "lblContent";
        lblContent.RightToLeft = System.Windows.Forms.RightToLeft.No;
        lblContent.Size = new System.Drawing.Size(77, 14);
        lblContent.TabIndex = 5;
        lblContent.Text = "In&halt:§01362§";
        lblCopyright.AutoSize = true;
        lblCopyright.BackColor = System.Drawing.SystemColors.Highlight;
        lblCopyright.Cursor = System.Windows.Forms.Cursors.Default;
        lblCopyright.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblCopyright.ForeColor = System.Drawing.SystemColors.HighlightText;
        lblCopyright.Location = new System.Drawing.Point(16, 36);
        lblCopyright.Name = "lblCopyright";
        lblCopyright.RightToLeft = System.Windows.Forms.RightToLeft.No;
        lblCopyright.Size = new System.Drawing.Size(98, 14);
        lblCopyright.TabIndex = 3;
        lblCopyright.Text = "&Copyright:§01363§";
        lblAuthor.AutoSize = true;
        lblAuthor.BackColor = System.Drawing.SystemColors.Highlight;
        lblAuthor.Cursor = System.Windows.Forms.Cursors.Default;
        lblAuthor.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblAuthor.ForeColor = System.Drawing.SystemColors.HighlightText;
        lblAuthor.Location = new System.Drawing.Point(16, 13);
        lblAuthor.Name = "lblAuthor";
        lblAuthor.RightToLeft = System.Windows.Forms.RightToLeft.No;
        lblAuthor.Size = new System.Drawing.Size(105, 14);
        lblAuthor.TabIndex = 0;
        lblAuthor.Text = "&Erstellt von:§01364§";
        tpgStat.BackColor = System.Drawing.SystemColors.Highlight;
        tpgStat.Controls.Add(lvwStat);
        tpgStat.Controls.Add(lblStatCount);
        tpgStat.ForeColor = System.Drawing.SystemColors.HighlightText;
        tpgStat.Location = new System.Drawing.Point(4, 22);
        tpgStat.Name = "tpgStat";
        tpgStat.Size = new System.Drawing.Size(736, 414);
        tpgStat.TabIndex = 6;
        tpgStat.Text = "Statisti&k§01365§";
        tpgStat.UseVisualStyleBackColor = true;
        lvwStat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                    | AnchorStyles.Left) 
                    | AnchorStyles.Right));
        lvwStat.FullRowSelect = true;
        lvwStat.GridLines = true;
        lvwStat.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        lvwStat.Location = new System.Drawing.Point(19, 42);
        lvwStat.Name = "lvwStat";
        lvwStat.Size = new System.Drawing.Size(705, 359);
        lvwStat.TabIndex = 21;
        lvwStat.UseCompatibleStateImageBehavior = false;
        lvwStat.View = System.Windows.Forms.View.Details;
        lvwStat.Layout += new System.Windows.Forms.LayoutEventHandler(lvwStat_Layout);
        lblStatCount.AutoSize = true;
        lblStatCount.BackColor = System.Drawing.SystemColors.Highlight;
        lblStatCount.Cursor = System.Windows.Forms.Cursors.Default;
        lblStatCount.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
        lblStatCount.ForeColor = System.Drawing.SystemColors.HighlightText;
        lblStatCount.Location = new System.Drawing.Point(16, 16);
        lblStatCount.Name = "lblStatCount";
        lblStatCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
        lblStatCount.Size = new System.Drawing.Size(188, 16);
        lblStatCount.TabIndex = 0;
        lblStatCount.Text = "Umfang der V+datei:§09449§";
        txtName.AcceptsReturn = true;
        txtName.BackColor = System.Drawing.SystemColors.Window;
        txtName.Cursor = System.Windows.Forms.Cursors.IBeam;
        txtName.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
        txtName.ForeColor = System.Drawing.SystemColors.WindowText;
        txtName.Location = new System.Drawing.Point(144, 31);
        txtName.MaxLength = 0;
        txtName.Name = "txtName";
        txtName.RightToLeft = System.Windows.Forms.RightToLeft.No;
        txtName.Size = new System.Drawing.Size(192, 20);
        txtName.TabIndex = 3;
        txtName.TextChanged += new System.EventHandler(txtName_TextChanged);
        txtName.Enter += new System.EventHandler(txtName_Enter);
        txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtName_KeyPress);
    txtFolder.AcceptsReturn = true;
        txtFolder.BackColor = System.Drawing.SystemColors.Highlight;
        txtFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
        txtFolder.Cursor = System.Windows.Forms.Cursors.IBeam;
        txtFolder.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
        txtFolder.ForeColor = System.Drawing.SystemColors.HighlightText;
        txtFolder.Location = new System.Drawing.Point(144, 10);
        txtFolder.MaxLength = 0;
        txtFolder.Name = "txtFolder";
        txtFolder.ReadOnly = true;
        txtFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
        txtFolder.Size = new System.Drawing.Size(192, 13);
        txtFolder.TabIndex = 1;
        txtFolder.TextChanged += new System.EventHandler(txtFolder_TextChanged);
        txtFolder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtFolder_KeyPress);
        cboAuthorType.DropDownHeight = 240;
        cboAuthorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cboAuthorType.Font = new System.Drawing.Font("Arial", 8.25f);
        cboAuthorType.FormattingEnabled = true;
        cboAuthorType.IntegralHeight = false;
        cboAuthorType.Location = new System.Drawing.Point(584, 36);
        cboAuthorType.Name = "cboAuthorType";
        cboAuthorType.Size = new System.Drawing.Size(168, 22);
        cboAuthorType.TabIndex = 8;
        cboAuthorType.Visible = false;
        chkForDemo.AutoSize = true;
        chkForDemo.BackColor = System.Drawing.SystemColors.Control;
        chkForDemo.Cursor = System.Windows.Forms.Cursors.Default;
        chkForDemo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        chkForDemo.ForeColor = System.Drawing.SystemColors.ControlText;
        chkForDemo.Location = new System.Drawing.Point(584, 12);
        chkForDemo.Name = "chkForDemo";
        chkForDemo.RightToLeft = System.Windows.Forms.RightToLeft.No;
        chkForDemo.Size = new System.Drawing.Size(118, 18);
        chkForDemo.TabIndex = 7;
        chkForDemo.Text = "&Demodatei§01374§";
        chkForDemo.UseVisualStyleBackColor = false;
        chkForDemo.Visible = false;
        lblFolder.AutoSize = true;
        lblFolder.BackColor = System.Drawing.SystemColors.Highlight;
        lblFolder.Cursor = System.Windows.Forms.Cursors.Default;
        lblFolder.Font = new System.Drawing.Font("Arial", 9.75f);
        lblFolder.ForeColor = System.Drawing.SystemColors.HighlightText;
        lblFolder.Location = new System.Drawing.Point(8, 8);
        lblFolder.Name = "lblFolder";
        lblFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
        lblFolder.Size = new System.Drawing.Size(114, 16);
        lblFolder.TabIndex = 0;
        lblFolder.Text = "S+ordner:§01375§";
        lblName.AutoSize = true;
        lblName.BackColor = System.Drawing.SystemColors.Highlight;
        lblName.Cursor = System.Windows.Forms.Cursors.Default;
        lblName.Font = new System.Drawing.Font("Arial", 9.75f);
        lblName.ForeColor = System.Drawing.SystemColors.HighlightText;
        lblName.Location = new System.Drawing.Point(8, 32);
        lblName.Name = "lblName";
        lblName.RightToLeft = System.Windows.Forms.RightToLeft.No;
        lblName.Size = new System.Drawing.Size(95, 16);
        lblName.TabIndex = 2;
        lblName.Text = "Name:§01376§";
        cmdCancel.BackColor = System.Drawing.SystemColors.Control;
        cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
        cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
        cmdCancel.Location = new System.Drawing.Point(688, 512);
        cmdCancel.Name = "cmdCancel";
        cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
        cmdCancel.Size = new System.Drawing.Size(81, 24);
        cmdCancel.TabIndex = 3;
        cmdCancel.Text = "&Abbrechen§01378§";
        cmdCancel.UseVisualStyleBackColor = false;
        cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
        cmdOK.BackColor = System.Drawing.SystemColors.Control;
        cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
        cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
        cmdOK.Location = new System.Drawing.Point(600, 512);
        cmdOK.Name = "cmdOK";
        cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
        cmdOK.Size = new System.Drawing.Size(81, 24);
        cmdOK.TabIndex = 2;
        cmdOK.Text = "&OK§01379§";
        cmdOK.UseVisualStyleBackColor = false;
        cmdOK.Click += new System.EventHandler(cmdOK_Click);
        pnlUpper.BackColor = System.Drawing.SystemColors.Highlight;
        pnlUpper.Controls.Add(txtName);
        pnlUpper.Controls.Add(txtFolder);
        pnlUpper.Controls.Add(optLocationInstalled);
        pnlUpper.Controls.Add(optLocationCommon);
        pnlUpper.Controls.Add(lblFolder);
        pnlUpper.Controls.Add(optLocationPrivate);
        pnlUpper.Controls.Add(lblName);
        pnlUpper.Font = new System.Drawing.Font("Arial", 8.25f);
        pnlUpper.ForeColor = System.Drawing.SystemColors.HighlightText;
        pnlUpper.Location = new System.Drawing.Point(56, 4);
        pnlUpper.Name = "pnlUpper";
        pnlUpper.Size = new System.Drawing.Size(496, 60);
        pnlUpper.TabIndex = 9;
        AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        BackColor = System.Drawing.SystemColors.Control;
        ClientSize = new System.Drawing.Size(794, 540);
        Controls.Add(pnlUpper);
        Controls.Add(cmdOK);
        Controls.Add(cmdCancel);
        Controls.Add(cboAuthorType);
        Controls.Add(tabInfo);
        Controls.Add(chkForDemo);
        Cursor = System.Windows.Forms.Cursors.Default;
        ForeColor = System.Drawing.SystemColors.WindowText;
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        HelpButton = true;
        KeyPreview = true;
        Location = new System.Drawing.Point(-4, -4);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "wFileInfo";
        RightToLeft = System.Windows.Forms.RightToLeft.No;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        HelpButtonClicked += new System.ComponentModel.CancelEventHandler(Form_HelpButtonClicked);
        Activated += new System.EventHandler(Form_Activated);
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form_FormClosing);
        Load += new System.EventHandler(Form_Load);
        Shown += new System.EventHandler(Form_Shown);
        KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form_KeyPress);
        tabInfo.ResumeLayout(false);
        tpgLang.ResumeLayout(false);
        pnlLangMain.ResumeLayout(false);
        pnlLangMain.PerformLayout();
        pnlMedia.ResumeLayout(false);
        pnlMedia.PerformLayout();
        tpgInput.ResumeLayout(false);
        pnlVocCapt.ResumeLayout(false);
        pnlVocCapt.PerformLayout();
        pnlDefSty.ResumeLayout(false);
        pnlDefSty.PerformLayout();
        pnlInput.ResumeLayout(false);
        pnlInput.PerformLayout();
        pnlSty.ResumeLayout(false);
        pnlSty.PerformLayout();
        tpgCat.ResumeLayout(false);
        pnlCatTransfer.ResumeLayout(false);
        pnlCatTransfer.PerformLayout();
        pnlCatCreate.ResumeLayout(false);
        pnlCatCreate.PerformLayout();
        tpgMed.ResumeLayout(false);
        tpgMed.PerformLayout();
        tpgTrain.ResumeLayout(false);
        tpgTrain.PerformLayout();
        pnlTrainCont.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(picStatus)).EndInit();
        tpgAuto.ResumeLayout(false);
        tpgAuto.PerformLayout();
        tpgSort.ResumeLayout(false);
        tpgSort.PerformLayout();
        pnlIndex.ResumeLayout(false);
        pnlIndex.PerformLayout();
        tpgInfo.ResumeLayout(false);
        tpgInfo.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(dgvAbbrevs)).EndInit();
        tpgStat.ResumeLayout(false);
        tpgStat.PerformLayout();
        pnlUpper.ResumeLayout(false);
        pnlUpper.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

#endregion

}

}
