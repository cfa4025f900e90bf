using System;
using System.Drawing;
using System.Windows.Forms;

using Vok.Data.Win;
using Vok.GUI.Win.VF;

namespace Vok.GUI.Win.VF
{
    /// <summary>
    /// Informationen über den Inhalt einer Vok-Datei, Nachschlagewerks oder Kartei
    /// </summary>
    internal partial class wFileInfo : Form
    {
        /// <summary>
        /// The debugger steps over this layout code; the media, style, input and column panels
        /// start hidden.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponentPart2()
        {

            // 
            // cboTargetGroup
            // 
            this.cboTargetGroup.Name = "cboTargetGroup";
            this.cboTargetGroup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboTargetGroup.Size = new System.Drawing.Size(152, 22);
            this.cboTargetGroup.TabIndex = 9;
            // 
            // cboStandardFolder
            // 
            this.cboStandardFolder.BackColor = System.Drawing.SystemColors.Window;
            this.cboStandardFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboStandardFolder.DropDownHeight = 400;
            this.cboStandardFolder.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStandardFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboStandardFolder.FormattingEnabled = true;
            this.cboStandardFolder.IntegralHeight = false;
            this.cboStandardFolder.Location = new System.Drawing.Point(280, 60);
            this.cboStandardFolder.Name = "cboStandardFolder";
            this.cboStandardFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboStandardFolder.Size = new System.Drawing.Size(152, 22);
            this.cboStandardFolder.TabIndex = 7;
            this.cboStandardFolder.TextChanged += new System.EventHandler(this.cboStandardFolder_TextChanged);
            // 
            // lblStandardFolderCapt
            // 
            this.lblStandardFolderCapt.AutoSize = true;
            this.lblStandardFolderCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblStandardFolderCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStandardFolderCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStandardFolderCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblStandardFolderCapt.Location = new System.Drawing.Point(8, 64);
            this.lblStandardFolderCapt.Name = "lblStandardFolderCapt";
            this.lblStandardFolderCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStandardFolderCapt.Size = new System.Drawing.Size(269, 14);
            this.lblStandardFolderCapt.TabIndex = 6;
            this.lblStandardFolderCapt.Text = "Fremdsprache oder Sachgebiet (= S+ordner):§07416§";
            // 
            // lblLang
            // 
            this.lblLang.AutoSize = true;
            this.lblLang.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLang.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLang.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLang.Location = new System.Drawing.Point(8, 8);
            this.lblLang.Name = "lblLang";
            this.lblLang.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLang.Size = new System.Drawing.Size(114, 16);
            this.lblLang.TabIndex = 0;
            this.lblLang.Text = "Sprache:§01282§";
            // 
            // lblTargetGroupCapt
            // 
            this.lblTargetGroupCapt.AutoSize = true;
            this.lblTargetGroupCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTargetGroupCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTargetGroupCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetGroupCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTargetGroupCapt.Location = new System.Drawing.Point(8, 88);
            this.lblTargetGroupCapt.Name = "lblTargetGroupCapt";
            this.lblTargetGroupCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTargetGroupCapt.Size = new System.Drawing.Size(195, 14);
            this.lblTargetGroupCapt.TabIndex = 8;
            this.lblTargetGroupCapt.Text = "Muttersprache der Zielgruppe:§07417§";
            // 
            // cboLang_1
            // 
            this.cboLang_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboLang_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboLang_1.DropDownHeight = 400;
            this.cboLang_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.cboLang_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboLang_1.FormattingEnabled = true;
            this.cboLang_1.IntegralHeight = false;
            this.cboLang_1.Location = new System.Drawing.Point(200, 4);
            this.cboLang_1.Name = "cboLang_1";
            this.cboLang_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboLang_1.Size = new System.Drawing.Size(152, 22);
            this.cboLang_1.TabIndex = 1;
            this.cboLang_1.TextChanged += new System.EventHandler(this.cboLang_TextChanged);
            this.cboLang_1.Enter += new System.EventHandler(this.cboLang_Enter);
            this.cboLang_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboLang_KeyPress);
            // 
            // cboLang_2
            // 
            this.cboLang_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboLang_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboLang_2.DropDownHeight = 400;
            this.cboLang_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.cboLang_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboLang_2.FormattingEnabled = true;
            this.cboLang_2.IntegralHeight = false;
            this.cboLang_2.Location = new System.Drawing.Point(360, 4);
            this.cboLang_2.Name = "cboLang_2";
            this.cboLang_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboLang_2.Size = new System.Drawing.Size(152, 22);
            this.cboLang_2.TabIndex = 2;
            this.cboLang_2.TextChanged += new System.EventHandler(this.cboLang_TextChanged);
            this.cboLang_2.Enter += new System.EventHandler(this.cboLang_Enter);
            this.cboLang_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboLang_KeyPress);
            // 
            // pnlMedia
            // 
            this.pnlMedia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMedia.Controls.Add(this.cboUseMediaCollsTxt_2);
            this.pnlMedia.Controls.Add(this.cboUseMediaCollsVid_2);
            this.pnlMedia.Controls.Add(this.cboHapiLang_2);
            this.pnlMedia.Controls.Add(this.cboUseMediaCollsAud_2);
            this.pnlMedia.Controls.Add(this.cboUseMediaCollsPic_2);
            this.pnlMedia.Controls.Add(this.cboUseMediaCollsPho_2);
            this.pnlMedia.Controls.Add(this.cboUseMediaCollsTxt_1);
            this.pnlMedia.Controls.Add(this.cboHapiLang_1);
            this.pnlMedia.Controls.Add(this.cboUseMediaCollsAud_1);
            this.pnlMedia.Controls.Add(this.cboUseMediaCollsPho_1);
            this.pnlMedia.Controls.Add(this.cboUseMediaCollsVid_1);
            this.pnlMedia.Controls.Add(this.cboUseMediaCollsPic_1);
            this.pnlMedia.Controls.Add(this.Label4);
            this.pnlMedia.Controls.Add(this.lblHapiLang);
            this.pnlMedia.Controls.Add(this.lblUseMediaCollsAud);
            this.pnlMedia.Controls.Add(this.lblUseMediaCollsPho);
            this.pnlMedia.Controls.Add(this.lblUseMediaCollsTxt);
            this.pnlMedia.Controls.Add(this.lblUseMediaCollsVid);
            this.pnlMedia.Controls.Add(this.lblUseMediaCollsPic);
            this.pnlMedia.Location = new System.Drawing.Point(8, 144);
            this.pnlMedia.Name = "pnlMedia";
            this.pnlMedia.Size = new System.Drawing.Size(720, 184);
            this.pnlMedia.TabIndex = 1;
            this.pnlMedia.Visible = false;
            // 
            // cboUseMediaCollsTxt_2
            // 
            this.cboUseMediaCollsTxt_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboUseMediaCollsTxt_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUseMediaCollsTxt_2.DropDownHeight = 400;
            this.cboUseMediaCollsTxt_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseMediaCollsTxt_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUseMediaCollsTxt_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUseMediaCollsTxt_2.FormattingEnabled = true;
            this.cboUseMediaCollsTxt_2.IntegralHeight = false;
            this.cboUseMediaCollsTxt_2.Location = new System.Drawing.Point(360, 104);
            this.cboUseMediaCollsTxt_2.Name = "cboUseMediaCollsTxt_2";
            this.cboUseMediaCollsTxt_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUseMediaCollsTxt_2.Size = new System.Drawing.Size(152, 22);
            this.cboUseMediaCollsTxt_2.TabIndex = 12;
            // 
            // cboUseMediaCollsVid_2
            // 
            this.cboUseMediaCollsVid_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboUseMediaCollsVid_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUseMediaCollsVid_2.DropDownHeight = 400;
            this.cboUseMediaCollsVid_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseMediaCollsVid_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUseMediaCollsVid_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUseMediaCollsVid_2.FormattingEnabled = true;
            this.cboUseMediaCollsVid_2.IntegralHeight = false;
            this.cboUseMediaCollsVid_2.Location = new System.Drawing.Point(360, 80);
            this.cboUseMediaCollsVid_2.Name = "cboUseMediaCollsVid_2";
            this.cboUseMediaCollsVid_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUseMediaCollsVid_2.Size = new System.Drawing.Size(152, 22);
            this.cboUseMediaCollsVid_2.TabIndex = 9;
            // 
            // cboHapiLang_2
            // 
            this.cboHapiLang_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboHapiLang_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboHapiLang_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHapiLang_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHapiLang_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHapiLang_2.FormattingEnabled = true;
            this.cboHapiLang_2.Location = new System.Drawing.Point(360, 152);
            this.cboHapiLang_2.Name = "cboHapiLang_2";
            this.cboHapiLang_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboHapiLang_2.Size = new System.Drawing.Size(152, 22);
            this.cboHapiLang_2.TabIndex = 18;
            this.cboHapiLang_2.Visible = false;
            // 
            // cboUseMediaCollsAud_2
            // 
            this.cboUseMediaCollsAud_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboUseMediaCollsAud_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUseMediaCollsAud_2.DropDownHeight = 400;
            this.cboUseMediaCollsAud_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseMediaCollsAud_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUseMediaCollsAud_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUseMediaCollsAud_2.FormattingEnabled = true;
            this.cboUseMediaCollsAud_2.IntegralHeight = false;
            this.cboUseMediaCollsAud_2.Location = new System.Drawing.Point(360, 32);
            this.cboUseMediaCollsAud_2.Name = "cboUseMediaCollsAud_2";
            this.cboUseMediaCollsAud_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUseMediaCollsAud_2.Size = new System.Drawing.Size(152, 22);
            this.cboUseMediaCollsAud_2.TabIndex = 3;
            // 
            // cboUseMediaCollsPic_2
            // 
            this.cboUseMediaCollsPic_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboUseMediaCollsPic_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUseMediaCollsPic_2.DropDownHeight = 400;
            this.cboUseMediaCollsPic_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseMediaCollsPic_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUseMediaCollsPic_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUseMediaCollsPic_2.FormattingEnabled = true;
            this.cboUseMediaCollsPic_2.IntegralHeight = false;
            this.cboUseMediaCollsPic_2.Location = new System.Drawing.Point(360, 56);
            this.cboUseMediaCollsPic_2.Name = "cboUseMediaCollsPic_2";
            this.cboUseMediaCollsPic_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUseMediaCollsPic_2.Size = new System.Drawing.Size(152, 22);
            this.cboUseMediaCollsPic_2.TabIndex = 6;
            // 
            // cboUseMediaCollsPho_2
            // 
            this.cboUseMediaCollsPho_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboUseMediaCollsPho_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUseMediaCollsPho_2.DropDownHeight = 400;
            this.cboUseMediaCollsPho_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseMediaCollsPho_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUseMediaCollsPho_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUseMediaCollsPho_2.FormattingEnabled = true;
            this.cboUseMediaCollsPho_2.IntegralHeight = false;
            this.cboUseMediaCollsPho_2.Location = new System.Drawing.Point(360, 128);
            this.cboUseMediaCollsPho_2.Name = "cboUseMediaCollsPho_2";
            this.cboUseMediaCollsPho_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUseMediaCollsPho_2.Size = new System.Drawing.Size(152, 22);
            this.cboUseMediaCollsPho_2.TabIndex = 15;
            // 
            // cboUseMediaCollsTxt_1
            // 
            this.cboUseMediaCollsTxt_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboUseMediaCollsTxt_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUseMediaCollsTxt_1.DropDownHeight = 400;
            this.cboUseMediaCollsTxt_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseMediaCollsTxt_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUseMediaCollsTxt_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUseMediaCollsTxt_1.FormattingEnabled = true;
            this.cboUseMediaCollsTxt_1.IntegralHeight = false;
            this.cboUseMediaCollsTxt_1.Location = new System.Drawing.Point(200, 104);
            this.cboUseMediaCollsTxt_1.Name = "cboUseMediaCollsTxt_1";
            this.cboUseMediaCollsTxt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUseMediaCollsTxt_1.Size = new System.Drawing.Size(152, 22);
            this.cboUseMediaCollsTxt_1.TabIndex = 11;
            // 
            // cboHapiLang_1
            // 
            this.cboHapiLang_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboHapiLang_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboHapiLang_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHapiLang_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHapiLang_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHapiLang_1.FormattingEnabled = true;
            this.cboHapiLang_1.Location = new System.Drawing.Point(200, 152);
            this.cboHapiLang_1.Name = "cboHapiLang_1";
            this.cboHapiLang_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboHapiLang_1.Size = new System.Drawing.Size(152, 22);
            this.cboHapiLang_1.TabIndex = 17;
            this.cboHapiLang_1.Visible = false;
            // 
            // cboUseMediaCollsAud_1
            // 
            this.cboUseMediaCollsAud_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboUseMediaCollsAud_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUseMediaCollsAud_1.DropDownHeight = 400;
            this.cboUseMediaCollsAud_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseMediaCollsAud_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUseMediaCollsAud_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUseMediaCollsAud_1.FormattingEnabled = true;
            this.cboUseMediaCollsAud_1.IntegralHeight = false;
            this.cboUseMediaCollsAud_1.Location = new System.Drawing.Point(200, 32);
            this.cboUseMediaCollsAud_1.Name = "cboUseMediaCollsAud_1";
            this.cboUseMediaCollsAud_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUseMediaCollsAud_1.Size = new System.Drawing.Size(152, 22);
            this.cboUseMediaCollsAud_1.TabIndex = 2;
            // 
            // cboUseMediaCollsPho_1
            // 
            this.cboUseMediaCollsPho_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboUseMediaCollsPho_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUseMediaCollsPho_1.DropDownHeight = 400;
            this.cboUseMediaCollsPho_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseMediaCollsPho_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUseMediaCollsPho_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUseMediaCollsPho_1.FormattingEnabled = true;
            this.cboUseMediaCollsPho_1.IntegralHeight = false;
            this.cboUseMediaCollsPho_1.Location = new System.Drawing.Point(200, 128);
            this.cboUseMediaCollsPho_1.Name = "cboUseMediaCollsPho_1";
            this.cboUseMediaCollsPho_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUseMediaCollsPho_1.Size = new System.Drawing.Size(152, 22);
            this.cboUseMediaCollsPho_1.TabIndex = 14;
            // 
            // cboUseMediaCollsVid_1
            // 
            this.cboUseMediaCollsVid_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboUseMediaCollsVid_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUseMediaCollsVid_1.DropDownHeight = 400;
            this.cboUseMediaCollsVid_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseMediaCollsVid_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUseMediaCollsVid_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUseMediaCollsVid_1.FormattingEnabled = true;
            this.cboUseMediaCollsVid_1.IntegralHeight = false;
            this.cboUseMediaCollsVid_1.Location = new System.Drawing.Point(200, 80);
            this.cboUseMediaCollsVid_1.Name = "cboUseMediaCollsVid_1";
            this.cboUseMediaCollsVid_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUseMediaCollsVid_1.Size = new System.Drawing.Size(152, 22);
            this.cboUseMediaCollsVid_1.TabIndex = 8;
            // 
            // cboUseMediaCollsPic_1
            // 
            this.cboUseMediaCollsPic_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboUseMediaCollsPic_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboUseMediaCollsPic_1.DropDownHeight = 400;
            this.cboUseMediaCollsPic_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseMediaCollsPic_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUseMediaCollsPic_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUseMediaCollsPic_1.FormattingEnabled = true;
            this.cboUseMediaCollsPic_1.IntegralHeight = false;
            this.cboUseMediaCollsPic_1.Location = new System.Drawing.Point(200, 56);
            this.cboUseMediaCollsPic_1.Name = "cboUseMediaCollsPic_1";
            this.cboUseMediaCollsPic_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboUseMediaCollsPic_1.Size = new System.Drawing.Size(152, 22);
            this.cboUseMediaCollsPic_1.TabIndex = 5;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.Label4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label4.Location = new System.Drawing.Point(8, 8);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(597, 14);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Automatische Verknüpfung der V+n{{keywords}} und Sätze mit dem Inhalt von Media-Sa" +
    "mmlungen:§07419§";
            // 
            // lblHapiLang
            // 
            this.lblHapiLang.AutoSize = true;
            this.lblHapiLang.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblHapiLang.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHapiLang.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHapiLang.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblHapiLang.Location = new System.Drawing.Point(24, 156);
            this.lblHapiLang.Name = "lblHapiLang";
            this.lblHapiLang.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHapiLang.Size = new System.Drawing.Size(189, 14);
            this.lblHapiLang.TabIndex = 16;
            this.lblHapiLang.Text = "Sp&racherkenner verwenden:§01287§";
            this.lblHapiLang.Visible = false;
            // 
            // lblUseMediaCollsAud
            // 
            this.lblUseMediaCollsAud.AutoSize = true;
            this.lblUseMediaCollsAud.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblUseMediaCollsAud.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUseMediaCollsAud.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUseMediaCollsAud.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblUseMediaCollsAud.Location = new System.Drawing.Point(24, 36);
            this.lblUseMediaCollsAud.Name = "lblUseMediaCollsAud";
            this.lblUseMediaCollsAud.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUseMediaCollsAud.Size = new System.Drawing.Size(114, 14);
            this.lblUseMediaCollsAud.TabIndex = 1;
            this.lblUseMediaCollsAud.Text = "Vertonungen:§07420§";
            // 
            // lblUseMediaCollsPho
            // 
            this.lblUseMediaCollsPho.AutoSize = true;
            this.lblUseMediaCollsPho.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblUseMediaCollsPho.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUseMediaCollsPho.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUseMediaCollsPho.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblUseMediaCollsPho.Location = new System.Drawing.Point(24, 132);
            this.lblUseMediaCollsPho.Name = "lblUseMediaCollsPho";
            this.lblUseMediaCollsPho.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUseMediaCollsPho.Size = new System.Drawing.Size(104, 14);
            this.lblUseMediaCollsPho.TabIndex = 13;
            this.lblUseMediaCollsPho.Text = "Lautschrift:§07421§";
            // 
            // lblUseMediaCollsTxt
            // 
            this.lblUseMediaCollsTxt.AutoSize = true;
            this.lblUseMediaCollsTxt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblUseMediaCollsTxt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUseMediaCollsTxt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUseMediaCollsTxt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblUseMediaCollsTxt.Location = new System.Drawing.Point(24, 108);
            this.lblUseMediaCollsTxt.Name = "lblUseMediaCollsTxt";
            this.lblUseMediaCollsTxt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUseMediaCollsTxt.Size = new System.Drawing.Size(78, 14);
            this.lblUseMediaCollsTxt.TabIndex = 10;
            this.lblUseMediaCollsTxt.Text = "Texte:§07422§";
            // 
            // lblUseMediaCollsVid
            // 
            this.lblUseMediaCollsVid.AutoSize = true;
            this.lblUseMediaCollsVid.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblUseMediaCollsVid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUseMediaCollsVid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUseMediaCollsVid.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblUseMediaCollsVid.Location = new System.Drawing.Point(24, 84);
            this.lblUseMediaCollsVid.Name = "lblUseMediaCollsVid";
            this.lblUseMediaCollsVid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUseMediaCollsVid.Size = new System.Drawing.Size(86, 14);
            this.lblUseMediaCollsVid.TabIndex = 7;
            this.lblUseMediaCollsVid.Text = "Videos:§07423§";
            // 
            // lblUseMediaCollsPic
            // 
            this.lblUseMediaCollsPic.AutoSize = true;
            this.lblUseMediaCollsPic.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblUseMediaCollsPic.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUseMediaCollsPic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUseMediaCollsPic.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblUseMediaCollsPic.Location = new System.Drawing.Point(24, 60);
            this.lblUseMediaCollsPic.Name = "lblUseMediaCollsPic";
            this.lblUseMediaCollsPic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUseMediaCollsPic.Size = new System.Drawing.Size(79, 14);
            this.lblUseMediaCollsPic.TabIndex = 4;
            this.lblUseMediaCollsPic.Text = "Bilder:§07424§";
            // 
            // tpgInput
            // 
            this.tpgInput.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgInput.Controls.Add(this.pnlVocCapt);
            this.tpgInput.Controls.Add(this.pnlDefSty);
            this.tpgInput.Controls.Add(this.pnlInput);
            this.tpgInput.Controls.Add(this.pnlSty);
            this.tpgInput.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgInput.Location = new System.Drawing.Point(4, 22);
            this.tpgInput.Name = "tpgInput";
            this.tpgInput.Size = new System.Drawing.Size(736, 414);
            this.tpgInput.TabIndex = 8;
            this.tpgInput.Text = "&Eingabe§08270§";
            this.tpgInput.UseVisualStyleBackColor = true;
            // 
            // pnlVocCapt
            // 
            this.pnlVocCapt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVocCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlVocCapt.Controls.Add(this.cboVocCaptPhr_2);
            this.pnlVocCapt.Controls.Add(this.cboVocCaptPhr_1);
            this.pnlVocCapt.Controls.Add(this.lblVocCaptAddPhr);
            this.pnlVocCapt.Controls.Add(this.lblVocCaptLang1);
            this.pnlVocCapt.Controls.Add(this.cboVocCaptAddInf_2);
            this.pnlVocCapt.Controls.Add(this.cboVocCaptAddInf_1);
            this.pnlVocCapt.Controls.Add(this.cboVocCaptComment_2);
            this.pnlVocCapt.Controls.Add(this.cboVocCaptComment_1);
            this.pnlVocCapt.Controls.Add(this.cboVocCaptForm_2);
            this.pnlVocCapt.Controls.Add(this.cboVocCaptForm_1);
            this.pnlVocCapt.Controls.Add(this.lblVocCaptAddInf);
            this.pnlVocCapt.Controls.Add(this.lblVocCaptComment);
            this.pnlVocCapt.Controls.Add(this.lblVocCaptTitle);
            this.pnlVocCapt.Controls.Add(this.lblVocCaptLang2);
            this.pnlVocCapt.Controls.Add(this.lblVocCaptForm);
            this.pnlVocCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlVocCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlVocCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlVocCapt.Location = new System.Drawing.Point(8, 292);
            this.pnlVocCapt.Name = "pnlVocCapt";
            this.pnlVocCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlVocCapt.Size = new System.Drawing.Size(720, 120);
            this.pnlVocCapt.TabIndex = 3;
            this.pnlVocCapt.Visible = false;
            // 
            // cboVocCaptPhr_2
            // 
            this.cboVocCaptPhr_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboVocCaptPhr_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboVocCaptPhr_2.DropDownHeight = 240;
            this.cboVocCaptPhr_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVocCaptPhr_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVocCaptPhr_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboVocCaptPhr_2.FormattingEnabled = true;
            this.cboVocCaptPhr_2.IntegralHeight = false;
            this.cboVocCaptPhr_2.Location = new System.Drawing.Point(360, 89);
            this.cboVocCaptPhr_2.Name = "cboVocCaptPhr_2";
            this.cboVocCaptPhr_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboVocCaptPhr_2.Size = new System.Drawing.Size(152, 22);
            this.cboVocCaptPhr_2.TabIndex = 14;
            // 
            // cboVocCaptPhr_1
            // 
            this.cboVocCaptPhr_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboVocCaptPhr_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboVocCaptPhr_1.DropDownHeight = 240;
            this.cboVocCaptPhr_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVocCaptPhr_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVocCaptPhr_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboVocCaptPhr_1.FormattingEnabled = true;
            this.cboVocCaptPhr_1.IntegralHeight = false;
            this.cboVocCaptPhr_1.Location = new System.Drawing.Point(200, 89);
            this.cboVocCaptPhr_1.Name = "cboVocCaptPhr_1";
            this.cboVocCaptPhr_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboVocCaptPhr_1.Size = new System.Drawing.Size(152, 22);
            this.cboVocCaptPhr_1.TabIndex = 13;
            // 
            // lblVocCaptAddPhr
            // 
            this.lblVocCaptAddPhr.AutoSize = true;
            this.lblVocCaptAddPhr.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVocCaptAddPhr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocCaptAddPhr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVocCaptAddPhr.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocCaptAddPhr.Location = new System.Drawing.Point(24, 93);
            this.lblVocCaptAddPhr.Name = "lblVocCaptAddPhr";
            this.lblVocCaptAddPhr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocCaptAddPhr.Size = new System.Drawing.Size(127, 14);
            this.lblVocCaptAddPhr.TabIndex = 12;
            this.lblVocCaptAddPhr.Text = "Sätze anzeigen:§08490§";
            // 
            // lblVocCaptLang1
            // 
            this.lblVocCaptLang1.AutoSize = true;
            this.lblVocCaptLang1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVocCaptLang1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocCaptLang1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVocCaptLang1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocCaptLang1.Location = new System.Drawing.Point(200, 0);
            this.lblVocCaptLang1.Name = "lblVocCaptLang1";
            this.lblVocCaptLang1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocCaptLang1.Size = new System.Drawing.Size(103, 14);
            this.lblVocCaptLang1.TabIndex = 1;
            this.lblVocCaptLang1.Text = "Sprache 1§08491§";
            // 
            // cboVocCaptAddInf_2
            // 
            this.cboVocCaptAddInf_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboVocCaptAddInf_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboVocCaptAddInf_2.DropDownHeight = 240;
            this.cboVocCaptAddInf_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVocCaptAddInf_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVocCaptAddInf_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboVocCaptAddInf_2.FormattingEnabled = true;
            this.cboVocCaptAddInf_2.IntegralHeight = false;
            this.cboVocCaptAddInf_2.Location = new System.Drawing.Point(360, 66);
            this.cboVocCaptAddInf_2.Name = "cboVocCaptAddInf_2";
            this.cboVocCaptAddInf_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboVocCaptAddInf_2.Size = new System.Drawing.Size(152, 22);
            this.cboVocCaptAddInf_2.TabIndex = 11;
            // 
            // cboVocCaptAddInf_1
            // 
            this.cboVocCaptAddInf_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboVocCaptAddInf_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboVocCaptAddInf_1.DropDownHeight = 240;
            this.cboVocCaptAddInf_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVocCaptAddInf_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVocCaptAddInf_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboVocCaptAddInf_1.FormattingEnabled = true;
            this.cboVocCaptAddInf_1.IntegralHeight = false;
            this.cboVocCaptAddInf_1.Location = new System.Drawing.Point(200, 66);
            this.cboVocCaptAddInf_1.Name = "cboVocCaptAddInf_1";
            this.cboVocCaptAddInf_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboVocCaptAddInf_1.Size = new System.Drawing.Size(152, 22);
            this.cboVocCaptAddInf_1.TabIndex = 10;
            // 
            // cboVocCaptComment_2
            // 
            this.cboVocCaptComment_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboVocCaptComment_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboVocCaptComment_2.DropDownHeight = 240;
            this.cboVocCaptComment_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVocCaptComment_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVocCaptComment_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboVocCaptComment_2.FormattingEnabled = true;
            this.cboVocCaptComment_2.IntegralHeight = false;
            this.cboVocCaptComment_2.Location = new System.Drawing.Point(360, 43);
            this.cboVocCaptComment_2.Name = "cboVocCaptComment_2";
            this.cboVocCaptComment_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboVocCaptComment_2.Size = new System.Drawing.Size(152, 22);
            this.cboVocCaptComment_2.TabIndex = 8;
            // 
            // cboVocCaptComment_1
            // 
            this.cboVocCaptComment_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboVocCaptComment_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboVocCaptComment_1.DropDownHeight = 240;
            this.cboVocCaptComment_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVocCaptComment_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVocCaptComment_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboVocCaptComment_1.FormattingEnabled = true;
            this.cboVocCaptComment_1.IntegralHeight = false;
            this.cboVocCaptComment_1.Location = new System.Drawing.Point(200, 43);
            this.cboVocCaptComment_1.Name = "cboVocCaptComment_1";
            this.cboVocCaptComment_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboVocCaptComment_1.Size = new System.Drawing.Size(152, 22);
            this.cboVocCaptComment_1.TabIndex = 7;
            // 
            // cboVocCaptForm_2
            // 
            this.cboVocCaptForm_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboVocCaptForm_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboVocCaptForm_2.DropDownHeight = 240;
            this.cboVocCaptForm_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVocCaptForm_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVocCaptForm_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboVocCaptForm_2.FormattingEnabled = true;
            this.cboVocCaptForm_2.IntegralHeight = false;
            this.cboVocCaptForm_2.Location = new System.Drawing.Point(360, 20);
            this.cboVocCaptForm_2.Name = "cboVocCaptForm_2";
            this.cboVocCaptForm_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboVocCaptForm_2.Size = new System.Drawing.Size(152, 22);
            this.cboVocCaptForm_2.TabIndex = 5;
            // 
            // cboVocCaptForm_1
            // 
            this.cboVocCaptForm_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboVocCaptForm_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboVocCaptForm_1.DropDownHeight = 240;
            this.cboVocCaptForm_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVocCaptForm_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVocCaptForm_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboVocCaptForm_1.FormattingEnabled = true;
            this.cboVocCaptForm_1.IntegralHeight = false;
            this.cboVocCaptForm_1.Location = new System.Drawing.Point(200, 20);
            this.cboVocCaptForm_1.Name = "cboVocCaptForm_1";
            this.cboVocCaptForm_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboVocCaptForm_1.Size = new System.Drawing.Size(152, 22);
            this.cboVocCaptForm_1.TabIndex = 4;
            // 
            // lblVocCaptAddInf
            // 
            this.lblVocCaptAddInf.AutoSize = true;
            this.lblVocCaptAddInf.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVocCaptAddInf.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocCaptAddInf.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVocCaptAddInf.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocCaptAddInf.Location = new System.Drawing.Point(24, 70);
            this.lblVocCaptAddInf.Name = "lblVocCaptAddInf";
            this.lblVocCaptAddInf.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocCaptAddInf.Size = new System.Drawing.Size(147, 14);
            this.lblVocCaptAddInf.TabIndex = 9;
            this.lblVocCaptAddInf.Text = "Lernhilfen anzeigen:§08492§";
            // 
            // lblVocCaptComment
            // 
            this.lblVocCaptComment.AutoSize = true;
            this.lblVocCaptComment.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVocCaptComment.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocCaptComment.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVocCaptComment.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocCaptComment.Location = new System.Drawing.Point(24, 47);
            this.lblVocCaptComment.Name = "lblVocCaptComment";
            this.lblVocCaptComment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocCaptComment.Size = new System.Drawing.Size(166, 14);
            this.lblVocCaptComment.TabIndex = 6;
            this.lblVocCaptComment.Text = "Anmerkungen anzeigen:§08493§";
            // 
            // lblVocCaptTitle
            // 
            this.lblVocCaptTitle.AutoSize = true;
            this.lblVocCaptTitle.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVocCaptTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocCaptTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblVocCaptTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocCaptTitle.Location = new System.Drawing.Point(8, 0);
            this.lblVocCaptTitle.Name = "lblVocCaptTitle";
            this.lblVocCaptTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocCaptTitle.Size = new System.Drawing.Size(138, 14);
            this.lblVocCaptTitle.TabIndex = 0;
            this.lblVocCaptTitle.Text = "Tabellenansicht:§08494§";
            // 
            // lblVocCaptLang2
            // 
            this.lblVocCaptLang2.AutoSize = true;
            this.lblVocCaptLang2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVocCaptLang2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocCaptLang2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVocCaptLang2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocCaptLang2.Location = new System.Drawing.Point(360, 0);
            this.lblVocCaptLang2.Name = "lblVocCaptLang2";
            this.lblVocCaptLang2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocCaptLang2.Size = new System.Drawing.Size(103, 14);
            this.lblVocCaptLang2.TabIndex = 2;
            this.lblVocCaptLang2.Text = "Sprache 2§08495§";
            // 
            // lblVocCaptForm
            // 
            this.lblVocCaptForm.AutoSize = true;
            this.lblVocCaptForm.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVocCaptForm.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocCaptForm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVocCaptForm.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocCaptForm.Location = new System.Drawing.Point(24, 24);
            this.lblVocCaptForm.Name = "lblVocCaptForm";
            this.lblVocCaptForm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocCaptForm.Size = new System.Drawing.Size(135, 14);
            this.lblVocCaptForm.TabIndex = 3;
            this.lblVocCaptForm.Text = "Formen anzeigen:§08496§";
            // 
            // pnlDefSty
            // 
            this.pnlDefSty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDefSty.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlDefSty.Controls.Add(this.lblDefStyLang_1);
            this.pnlDefSty.Controls.Add(this.cboDefStyAddInf_2);
            this.pnlDefSty.Controls.Add(this.cboDefStyAddInf_1);
            this.pnlDefSty.Controls.Add(this.cboDefStyPhr_2);
            this.pnlDefSty.Controls.Add(this.cboDefStyPhr_1);
            this.pnlDefSty.Controls.Add(this.cboDefStyWrd_2);
            this.pnlDefSty.Controls.Add(this.cboDefStyWrd_1);
            this.pnlDefSty.Controls.Add(this.lblDefStyAddInf);
            this.pnlDefSty.Controls.Add(this.lblDefStyPhr);
            this.pnlDefSty.Controls.Add(this.lblDefStyTitle);
            this.pnlDefSty.Controls.Add(this.lblDefStyLang_2);
            this.pnlDefSty.Controls.Add(this.lblDefStyWrd);
            this.pnlDefSty.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlDefSty.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlDefSty.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlDefSty.Location = new System.Drawing.Point(8, 48);
            this.pnlDefSty.Name = "pnlDefSty";
            this.pnlDefSty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlDefSty.Size = new System.Drawing.Size(720, 100);
            this.pnlDefSty.TabIndex = 1;
            this.pnlDefSty.Visible = false;
            // 
            // lblDefStyLang_1
            // 
            this.lblDefStyLang_1.AutoSize = true;
            this.lblDefStyLang_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDefStyLang_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDefStyLang_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefStyLang_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDefStyLang_1.Location = new System.Drawing.Point(200, 0);
            this.lblDefStyLang_1.Name = "lblDefStyLang_1";
            this.lblDefStyLang_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDefStyLang_1.Size = new System.Drawing.Size(103, 14);
            this.lblDefStyLang_1.TabIndex = 1;
            this.lblDefStyLang_1.Text = "Sprache 1§08276§";
            // 
            // cboDefStyAddInf_2
            // 
            this.cboDefStyAddInf_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboDefStyAddInf_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboDefStyAddInf_2.DropDownHeight = 240;
            this.cboDefStyAddInf_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefStyAddInf_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDefStyAddInf_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDefStyAddInf_2.FormattingEnabled = true;
            this.cboDefStyAddInf_2.IntegralHeight = false;
            this.cboDefStyAddInf_2.Location = new System.Drawing.Point(360, 66);
            this.cboDefStyAddInf_2.Name = "cboDefStyAddInf_2";
            this.cboDefStyAddInf_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDefStyAddInf_2.Size = new System.Drawing.Size(152, 22);
            this.cboDefStyAddInf_2.TabIndex = 11;
            // 
            // cboDefStyAddInf_1
            // 
            this.cboDefStyAddInf_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboDefStyAddInf_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboDefStyAddInf_1.DropDownHeight = 240;
            this.cboDefStyAddInf_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefStyAddInf_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDefStyAddInf_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDefStyAddInf_1.FormattingEnabled = true;
            this.cboDefStyAddInf_1.IntegralHeight = false;
            this.cboDefStyAddInf_1.Location = new System.Drawing.Point(200, 66);
            this.cboDefStyAddInf_1.Name = "cboDefStyAddInf_1";
            this.cboDefStyAddInf_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDefStyAddInf_1.Size = new System.Drawing.Size(152, 22);
            this.cboDefStyAddInf_1.TabIndex = 10;
            // 
            // cboDefStyPhr_2
            // 
            this.cboDefStyPhr_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboDefStyPhr_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboDefStyPhr_2.DropDownHeight = 240;
            this.cboDefStyPhr_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefStyPhr_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDefStyPhr_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDefStyPhr_2.FormattingEnabled = true;
            this.cboDefStyPhr_2.IntegralHeight = false;
            this.cboDefStyPhr_2.Location = new System.Drawing.Point(360, 43);
            this.cboDefStyPhr_2.Name = "cboDefStyPhr_2";
            this.cboDefStyPhr_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDefStyPhr_2.Size = new System.Drawing.Size(152, 22);
            this.cboDefStyPhr_2.TabIndex = 8;
            // 
            // cboDefStyPhr_1
            // 
            this.cboDefStyPhr_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboDefStyPhr_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboDefStyPhr_1.DropDownHeight = 240;
            this.cboDefStyPhr_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefStyPhr_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDefStyPhr_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDefStyPhr_1.FormattingEnabled = true;
            this.cboDefStyPhr_1.IntegralHeight = false;
            this.cboDefStyPhr_1.Location = new System.Drawing.Point(200, 43);
            this.cboDefStyPhr_1.Name = "cboDefStyPhr_1";
            this.cboDefStyPhr_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDefStyPhr_1.Size = new System.Drawing.Size(152, 22);
            this.cboDefStyPhr_1.TabIndex = 7;
            // 
            // cboDefStyWrd_2
            // 
            this.cboDefStyWrd_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboDefStyWrd_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboDefStyWrd_2.DropDownHeight = 240;
            this.cboDefStyWrd_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefStyWrd_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDefStyWrd_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDefStyWrd_2.FormattingEnabled = true;
            this.cboDefStyWrd_2.IntegralHeight = false;
            this.cboDefStyWrd_2.Location = new System.Drawing.Point(360, 20);
            this.cboDefStyWrd_2.Name = "cboDefStyWrd_2";
            this.cboDefStyWrd_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDefStyWrd_2.Size = new System.Drawing.Size(152, 22);
            this.cboDefStyWrd_2.TabIndex = 5;
            this.cboDefStyWrd_2.SelectedIndexChanged += new System.EventHandler(this.cboDefSty_SelectedIndexChanged);
            // 
            // cboDefStyWrd_1
            // 
            this.cboDefStyWrd_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboDefStyWrd_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboDefStyWrd_1.DropDownHeight = 240;
            this.cboDefStyWrd_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefStyWrd_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDefStyWrd_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDefStyWrd_1.FormattingEnabled = true;
            this.cboDefStyWrd_1.IntegralHeight = false;
            this.cboDefStyWrd_1.Location = new System.Drawing.Point(200, 20);
            this.cboDefStyWrd_1.Name = "cboDefStyWrd_1";
            this.cboDefStyWrd_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDefStyWrd_1.Size = new System.Drawing.Size(152, 22);
            this.cboDefStyWrd_1.TabIndex = 4;
            this.cboDefStyWrd_1.SelectedIndexChanged += new System.EventHandler(this.cboDefSty_SelectedIndexChanged);
            // 
            // lblDefStyAddInf
            // 
            this.lblDefStyAddInf.AutoSize = true;
            this.lblDefStyAddInf.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDefStyAddInf.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDefStyAddInf.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefStyAddInf.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDefStyAddInf.Location = new System.Drawing.Point(24, 70);
            this.lblDefStyAddInf.Name = "lblDefStyAddInf";
            this.lblDefStyAddInf.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDefStyAddInf.Size = new System.Drawing.Size(199, 14);
            this.lblDefStyAddInf.TabIndex = 9;
            this.lblDefStyAddInf.Text = "Bei der Eingabe von Lernhilfen:§08271§";
            // 
            // lblDefStyPhr
            // 
            this.lblDefStyPhr.AutoSize = true;
            this.lblDefStyPhr.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDefStyPhr.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDefStyPhr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefStyPhr.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDefStyPhr.Location = new System.Drawing.Point(24, 47);
            this.lblDefStyPhr.Name = "lblDefStyPhr";
            this.lblDefStyPhr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDefStyPhr.Size = new System.Drawing.Size(185, 14);
            this.lblDefStyPhr.TabIndex = 6;
            this.lblDefStyPhr.Text = "Bei der Eingabe von Sätzen:§08272§";
            // 
            // lblDefStyTitle
            // 
            this.lblDefStyTitle.AutoSize = true;
            this.lblDefStyTitle.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDefStyTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDefStyTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDefStyTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDefStyTitle.Location = new System.Drawing.Point(8, 0);
            this.lblDefStyTitle.Name = "lblDefStyTitle";
            this.lblDefStyTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDefStyTitle.Size = new System.Drawing.Size(200, 14);
            this.lblDefStyTitle.TabIndex = 0;
            this.lblDefStyTitle.Text = "Voreingestellte Schriftstile:§08273§";
            // 
            // lblDefStyLang_2
            // 
            this.lblDefStyLang_2.AutoSize = true;
            this.lblDefStyLang_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDefStyLang_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDefStyLang_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefStyLang_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDefStyLang_2.Location = new System.Drawing.Point(360, 0);
            this.lblDefStyLang_2.Name = "lblDefStyLang_2";
            this.lblDefStyLang_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDefStyLang_2.Size = new System.Drawing.Size(103, 14);
            this.lblDefStyLang_2.TabIndex = 2;
            this.lblDefStyLang_2.Text = "Sprache 2§08274§";
            // 
            // lblDefStyWrd
            // 
            this.lblDefStyWrd.AutoSize = true;
            this.lblDefStyWrd.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDefStyWrd.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDefStyWrd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefStyWrd.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDefStyWrd.Location = new System.Drawing.Point(24, 24);
            this.lblDefStyWrd.Name = "lblDefStyWrd";
            this.lblDefStyWrd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDefStyWrd.Size = new System.Drawing.Size(236, 14);
            this.lblDefStyWrd.TabIndex = 3;
            this.lblDefStyWrd.Text = "Bei der Eingabe von V+n{{keywords}}:§08275§";
            // 
            // pnlInput
            // 
            this.pnlInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInput.Controls.Add(this.cboAddInfSymbol_2);
            this.pnlInput.Controls.Add(this.cboAddInfSymbol_1);
            this.pnlInput.Controls.Add(this.lblAddInfSymbol);
            this.pnlInput.Controls.Add(this.lblInputLang2);
            this.pnlInput.Controls.Add(this.lblInputLang1);
            this.pnlInput.Controls.Add(this.txtSpecialChar_2);
            this.pnlInput.Controls.Add(this.cboMainCS_2);
            this.pnlInput.Controls.Add(this.cboImeSupport_2);
            this.pnlInput.Controls.Add(this.cboAlignMirror_2);
            this.pnlInput.Controls.Add(this.cboImeSupport_1);
            this.pnlInput.Controls.Add(this.cboAlignMirror_1);
            this.pnlInput.Controls.Add(this.cboMainCS_1);
            this.pnlInput.Controls.Add(this.txtSpecialChar_1);
            this.pnlInput.Controls.Add(this.lblInputTitle);
            this.pnlInput.Controls.Add(this.lblImeSupport);
            this.pnlInput.Controls.Add(this.lblAlignMirror);
            this.pnlInput.Controls.Add(this.lblMainCS);
            this.pnlInput.Controls.Add(this.lblMainCharSet);
            this.pnlInput.Controls.Add(this.lblSpecialChar);
            this.pnlInput.Controls.Add(this.cboMainCS_0);
            this.pnlInput.Location = new System.Drawing.Point(8, 148);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(720, 144);
            this.pnlInput.TabIndex = 2;
            this.pnlInput.Visible = false;
            // 
            // lblAddInfSymbol
            // 
            this.lblAddInfSymbol.AutoSize = true;
            this.lblAddInfSymbol.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAddInfSymbol.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddInfSymbol.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddInfSymbol.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAddInfSymbol.Location = new System.Drawing.Point(24, 116);
            this.lblAddInfSymbol.Name = "lblAddInfSymbol";
            this.lblAddInfSymbol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddInfSymbol.Size = new System.Drawing.Size(139, 14);
            this.lblAddInfSymbol.TabIndex = 17;
            this.lblAddInfSymbol.Text = "Lernhilfen-Symbol:§08277§";
            this.lblAddInfSymbol.Visible = false;
            // 
            // lblInputLang2
            // 
            this.lblInputLang2.AutoSize = true;
            this.lblInputLang2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblInputLang2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInputLang2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputLang2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblInputLang2.Location = new System.Drawing.Point(360, 0);
            this.lblInputLang2.Name = "lblInputLang2";
            this.lblInputLang2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInputLang2.Size = new System.Drawing.Size(103, 14);
            this.lblInputLang2.TabIndex = 2;
            this.lblInputLang2.Text = "Sprache 2§08278§";
        }
    }
}
