using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Vok.GUI.Win.Frame;
namespace Vok.GUI.Win.Editing
{
    internal partial class wEdit : UserControl, IwEdit, IwFrameChildEdit, IwFrameChildTrainOrEdit, IwFrameChild
    {
        /// <summary>
        /// The debugger steps over this layout code; panels laid out here start hidden.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponentPart2()
        {
            dgvCat_2.DataError += new DataGridViewDataErrorEventHandler(dgvCat_DataError);
            dgvCat_2.NewRowNeeded += new DataGridViewRowEventHandler(dgvCat_NewRowNeeded);
            dgvCat_2.RowDirtyStateNeeded += new QuestionEventHandler(dgvCat_RowDirtyStateNeeded);
            dgvCat_2.RowValidated += new DataGridViewCellEventHandler(dgvCat_RowValidated);
            dgvCat_2.UserDeletingRow += new DataGridViewRowCancelEventHandler(dgvCat_UserDeletingRow);
            dgvCat_2.KeyPress += new KeyPressEventHandler(dgvCat_KeyPress);
            cboDgvCatName_2.BackColor = SystemColors.Window;
            cboDgvCatName_2.Cursor = Cursors.Default;
            cboDgvCatName_2.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDgvCatName_2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            cboDgvCatName_2.ForeColor = SystemColors.WindowText;
            cboDgvCatName_2.FormattingEnabled = true;
            cboDgvCatName_2.Location = new Point(680, 10);
            cboDgvCatName_2.Name = "cboDgvCatName_2";
            cboDgvCatName_2.RightToLeft = RightToLeft.No;
            cboDgvCatName_2.Size = new Size(136, 22);
            cboDgvCatName_2.TabIndex = 3;
            cboDgvCatName_2.Visible = false;
            cboDgvCatName_2.SelectedIndexChanged += new EventHandler(cboDgvCatName_SelectedIndexChanged);
            cboDgvCatName_1.BackColor = SystemColors.Window;
            cboDgvCatName_1.Cursor = Cursors.Default;
            cboDgvCatName_1.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDgvCatName_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            cboDgvCatName_1.ForeColor = SystemColors.WindowText;
            cboDgvCatName_1.FormattingEnabled = true;
            cboDgvCatName_1.Location = new Point(344, 10);
            cboDgvCatName_1.Name = "cboDgvCatName_1";
            cboDgvCatName_1.RightToLeft = RightToLeft.No;
            cboDgvCatName_1.Size = new Size(145, 22);
            cboDgvCatName_1.TabIndex = 2;
            cboDgvCatName_1.Visible = false;
            cboDgvCatName_1.SelectedIndexChanged += new EventHandler(cboDgvCatName_SelectedIndexChanged);
            cboDgvCatName_0.BackColor = SystemColors.Window;
            cboDgvCatName_0.Cursor = Cursors.Default;
            cboDgvCatName_0.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDgvCatName_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            cboDgvCatName_0.ForeColor = SystemColors.WindowText;
            cboDgvCatName_0.FormattingEnabled = true;
            cboDgvCatName_0.Location = new Point(8, 10);
            cboDgvCatName_0.Name = "cboDgvCatName_0";
            cboDgvCatName_0.RightToLeft = RightToLeft.No;
            cboDgvCatName_0.Size = new Size(145, 22);
            cboDgvCatName_0.TabIndex = 1;
            cboDgvCatName_0.Visible = false;
            cboDgvCatName_0.SelectedIndexChanged += new EventHandler(cboDgvCatName_SelectedIndexChanged);
            tpgEntry.BackColor = SystemColors.Highlight;
            tpgEntry.Controls.Add(pnlPhr1);
            tpgEntry.Controls.Add(pnlPhr0);
            tpgEntry.Controls.Add(pnlStudio0);
            tpgEntry.Controls.Add(pnlStudio1);
            tpgEntry.Controls.Add(pnlEdit);
            tpgEntry.Controls.Add(vscNum);
            tpgEntry.Controls.Add(pnlWrd1);
            tpgEntry.Controls.Add(pnlWrd0);
            tpgEntry.Controls.Add(pnlAdd0);
            tpgEntry.Controls.Add(pnlAdd1);
            tpgEntry.Controls.Add(pnlMed0);
            tpgEntry.Controls.Add(pnlMed1);
            tpgEntry.Controls.Add(pnlView0);
            tpgEntry.Controls.Add(pnlView1);
            tpgEntry.Controls.Add(pnlTab);
            tpgEntry.Controls.Add(pnlSearch);
            tpgEntry.Controls.Add(pnlVis);
            tpgEntry.ForeColor = SystemColors.HighlightText;
            tpgEntry.Location = new Point(4, 4);
            tpgEntry.Name = "tpgEntry";
            tpgEntry.Size = new Size(1008, 702);
            tpgEntry.TabIndex = 1;
            tpgEntry.Text = "&Eingabe§00610§";
            tpgEntry.UseVisualStyleBackColor = true;
            tpgEntry.Layout += new LayoutEventHandler(tpgEntry_Layout);
            // 
            // pnlPhr1
            // 
            pnlPhr1.BackColor = SystemColors.Control;
            pnlPhr1.Controls.Add(lblPhr1Warning);
            pnlPhr1.Controls.Add(rtfPhr1_0);
            pnlPhr1.Controls.Add(vscPhr1);
            pnlPhr1.Controls.Add(txtPhrSep1_0);
            pnlPhr1.Controls.Add(lblPhr1_0);
            pnlPhr1.Controls.Add(lblPhr1Capt);
            pnlPhr1.Cursor = Cursors.Default;
            pnlPhr1.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            pnlPhr1.ForeColor = SystemColors.ControlText;
            pnlPhr1.Location = new Point(552, 96);
            pnlPhr1.Name = "pnlPhr1";
            pnlPhr1.RightToLeft = RightToLeft.No;
            pnlPhr1.Size = new Size(440, 56);
            pnlPhr1.TabIndex = 5;
            pnlPhr1.Visible = false;
            // 
            // lblPhr1Warning
            // 
            lblPhr1Warning.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            lblPhr1Warning.BackColor = SystemColors.Control;
            lblPhr1Warning.Cursor = Cursors.Default;
            lblPhr1Warning.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblPhr1Warning.ForeColor = SystemColors.ControlText;
            lblPhr1Warning.Location = new Point(256, 0);
            lblPhr1Warning.Name = "lblPhr1Warning";
            lblPhr1Warning.RightToLeft = RightToLeft.No;
            lblPhr1Warning.Size = new Size(152, 16);
            lblPhr1Warning.TabIndex = 6;
            lblPhr1Warning.Text = "#";
            lblPhr1Warning.TextAlign = ContentAlignment.TopRight;
            lblPhr1Warning.Visible = false;
            // 
            // rtfPhr1_0
            // 
            rtfPhr1_0.BorderStyle = BorderStyle.None;
            rtfPhr1_0.DetectUrls = false;
            rtfPhr1_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            rtfPhr1_0.HideSelection = false;
            rtfPhr1_0.Location = new Point(104, 20);
            rtfPhr1_0.Multiline = false;
            rtfPhr1_0.Name = "rtfPhr1_0";
            rtfPhr1_0.ScrollBars = RichTextBoxScrollBars.None;
            rtfPhr1_0.Size = new Size(304, 24);
            rtfPhr1_0.TabIndex = 3;
            rtfPhr1_0.Text = "";
            // 
            // vscPhr1
            // 
            vscPhr1.Cursor = Cursors.Default;
            vscPhr1.LargeChange = 1;
            vscPhr1.Location = new Point(416, 20);
            vscPhr1.Maximum = 1;
            vscPhr1.Minimum = 1;
            vscPhr1.Name = "vscPhr1";
            vscPhr1.Size = new Size(13, 25);
            vscPhr1.TabIndex = 4;
            vscPhr1.TabStop = true;
            vscPhr1.Value = 1;
            // 
            // txtPhrSep1_0
            // 
            txtPhrSep1_0.AcceptsReturn = true;
            txtPhrSep1_0.AllowDrop = true;
            txtPhrSep1_0.BackColor = SystemColors.Window;
            txtPhrSep1_0.BorderStyle = BorderStyle.None;
            txtPhrSep1_0.Cursor = Cursors.IBeam;
            txtPhrSep1_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            txtPhrSep1_0.ForeColor = SystemColors.WindowText;
            txtPhrSep1_0.Location = new Point(62, 20);
            txtPhrSep1_0.MaxLength = 0;
            txtPhrSep1_0.Name = "txtPhrSep1_0";
            txtPhrSep1_0.RightToLeft = RightToLeft.No;
            txtPhrSep1_0.Size = new Size(41, 13);
            txtPhrSep1_0.TabIndex = 2;
            // 
            // lblPhr1_0
            // 
            lblPhr1_0.BackColor = SystemColors.Control;
            lblPhr1_0.Cursor = Cursors.Default;
            lblPhr1_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblPhr1_0.ForeColor = SystemColors.ControlText;
            lblPhr1_0.Location = new Point(8, 24);
            lblPhr1_0.Name = "lblPhr1_0";
            lblPhr1_0.RightToLeft = RightToLeft.No;
            lblPhr1_0.Size = new Size(53, 17);
            lblPhr1_0.TabIndex = 1;
            lblPhr1_0.Text = "Phr2§§§§";
            // 
            // lblPhr1Capt
            // 
            lblPhr1Capt.AutoSize = true;
            lblPhr1Capt.BackColor = SystemColors.Control;
            lblPhr1Capt.Cursor = Cursors.Default;
            lblPhr1Capt.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblPhr1Capt.ForeColor = SystemColors.ControlText;
            lblPhr1Capt.Location = new Point(8, 0);
            lblPhr1Capt.Name = "lblPhr1Capt";
            lblPhr1Capt.RightToLeft = RightToLeft.No;
            lblPhr1Capt.Size = new Size(85, 16);
            lblPhr1Capt.TabIndex = 0;
            lblPhr1Capt.Text = "Satz§08216§";
            // 
            // pnlPhr0
            // 
            pnlPhr0.BackColor = SystemColors.Control;
            pnlPhr0.Controls.Add(rtfPhr0_0);
            pnlPhr0.Controls.Add(vscPhr0);
            pnlPhr0.Controls.Add(txtPhrSep0_0);
            pnlPhr0.Controls.Add(lblPhr0_0);
            pnlPhr0.Controls.Add(lblPhr0Capt);
            pnlPhr0.Controls.Add(lblPhr0Warning);
            pnlPhr0.Cursor = Cursors.Default;
            pnlPhr0.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            pnlPhr0.ForeColor = SystemColors.ControlText;
            pnlPhr0.Location = new Point(112, 96);
            pnlPhr0.Name = "pnlPhr0";
            pnlPhr0.RightToLeft = RightToLeft.No;
            pnlPhr0.Size = new Size(440, 56);
            pnlPhr0.TabIndex = 4;
            pnlPhr0.Visible = false;
            // 
            // rtfPhr0_0
            // 
            rtfPhr0_0.BorderStyle = BorderStyle.None;
            rtfPhr0_0.DetectUrls = false;
            rtfPhr0_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            rtfPhr0_0.HideSelection = false;
            rtfPhr0_0.Location = new Point(104, 20);
            rtfPhr0_0.Multiline = false;
            rtfPhr0_0.Name = "rtfPhr0_0";
            rtfPhr0_0.ScrollBars = RichTextBoxScrollBars.None;
            rtfPhr0_0.Size = new Size(304, 24);
            rtfPhr0_0.TabIndex = 3;
            rtfPhr0_0.Text = "";
            // 
            // vscPhr0
            // 
            vscPhr0.Cursor = Cursors.Default;
            vscPhr0.LargeChange = 1;
            vscPhr0.Location = new Point(416, 20);
            vscPhr0.Maximum = 1;
            vscPhr0.Minimum = 1;
            vscPhr0.Name = "vscPhr0";
            vscPhr0.Size = new Size(13, 25);
            vscPhr0.TabIndex = 4;
            vscPhr0.TabStop = true;
            vscPhr0.Value = 1;
            // 
            // txtPhrSep0_0
            // 
            txtPhrSep0_0.AcceptsReturn = true;
            txtPhrSep0_0.AllowDrop = true;
            txtPhrSep0_0.BackColor = SystemColors.Window;
            txtPhrSep0_0.BorderStyle = BorderStyle.None;
            txtPhrSep0_0.Cursor = Cursors.IBeam;
            txtPhrSep0_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            txtPhrSep0_0.ForeColor = SystemColors.WindowText;
            txtPhrSep0_0.Location = new Point(62, 20);
            txtPhrSep0_0.MaxLength = 0;
            txtPhrSep0_0.Name = "txtPhrSep0_0";
            txtPhrSep0_0.RightToLeft = RightToLeft.No;
            txtPhrSep0_0.Size = new Size(41, 13);
            txtPhrSep0_0.TabIndex = 2;
            // 
            // lblPhr0_0
            // 
            lblPhr0_0.BackColor = SystemColors.Control;
            lblPhr0_0.Cursor = Cursors.Default;
            lblPhr0_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblPhr0_0.ForeColor = SystemColors.ControlText;
            lblPhr0_0.Location = new Point(8, 24);
            lblPhr0_0.Name = "lblPhr0_0";
            lblPhr0_0.RightToLeft = RightToLeft.No;
            lblPhr0_0.Size = new Size(53, 17);
            lblPhr0_0.TabIndex = 1;
            lblPhr0_0.Text = "Phr1§§§§";
            // 
            // lblPhr0Capt
            // 
            lblPhr0Capt.AutoSize = true;
            lblPhr0Capt.BackColor = SystemColors.Control;
            lblPhr0Capt.Cursor = Cursors.Default;
            lblPhr0Capt.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblPhr0Capt.ForeColor = SystemColors.ControlText;
            lblPhr0Capt.Location = new Point(8, 0);
            lblPhr0Capt.Name = "lblPhr0Capt";
            lblPhr0Capt.RightToLeft = RightToLeft.No;
            lblPhr0Capt.Size = new Size(85, 16);
            lblPhr0Capt.TabIndex = 0;
            lblPhr0Capt.Text = "Satz§08217§";
            // 
            // lblPhr0Warning
            // 
            lblPhr0Warning.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            lblPhr0Warning.BackColor = SystemColors.Control;
            lblPhr0Warning.Cursor = Cursors.Default;
            lblPhr0Warning.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblPhr0Warning.ForeColor = SystemColors.ControlText;
            lblPhr0Warning.Location = new Point(256, 0);
            lblPhr0Warning.Name = "lblPhr0Warning";
            lblPhr0Warning.RightToLeft = RightToLeft.No;
            lblPhr0Warning.Size = new Size(152, 16);
            lblPhr0Warning.TabIndex = 5;
            lblPhr0Warning.Text = "#";
            lblPhr0Warning.TextAlign = ContentAlignment.TopRight;
            lblPhr0Warning.Visible = false;
            // 
            // pnlStudio0
            // 
            pnlStudio0.BackColor = SystemColors.Control;
            pnlStudio0.Controls.Add(lblStudio0);
            pnlStudio0.Controls.Add(cmdStudio0);
            pnlStudio0.Controls.Add(lblStudio0Capt);
            pnlStudio0.Cursor = Cursors.Default;
            pnlStudio0.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            pnlStudio0.ForeColor = SystemColors.ControlText;
            pnlStudio0.Location = new Point(112, 360);
            pnlStudio0.Name = "pnlStudio0";
            pnlStudio0.RightToLeft = RightToLeft.No;
            pnlStudio0.Size = new Size(440, 62);
            pnlStudio0.TabIndex = 10;
            pnlStudio0.Visible = false;
            // 
            // lblStudio0
            // 
            lblStudio0.BackColor = SystemColors.Control;
            lblStudio0.Cursor = Cursors.Default;
            lblStudio0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblStudio0.ForeColor = SystemColors.ControlText;
            lblStudio0.Location = new Point(8, 29);
            lblStudio0.Name = "lblStudio0";
            lblStudio0.RightToLeft = RightToLeft.No;
            lblStudio0.Size = new Size(53, 17);
            lblStudio0.TabIndex = 1;
            lblStudio0.Text = "Studio &1:§08045§";
            lblStudio0.Click += new EventHandler(lblStudio1_Click);
            // 
            // lblStudio0Capt
            // 
            lblStudio0Capt.AutoSize = true;
            lblStudio0Capt.BackColor = SystemColors.Control;
            lblStudio0Capt.Cursor = Cursors.Default;
            lblStudio0Capt.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblStudio0Capt.ForeColor = SystemColors.ControlText;
            lblStudio0Capt.Location = new Point(8, 0);
            lblStudio0Capt.Name = "lblStudio0Capt";
            lblStudio0Capt.RightToLeft = RightToLeft.No;
            lblStudio0Capt.Size = new Size(96, 16);
            lblStudio0Capt.TabIndex = 0;
            lblStudio0Capt.Text = "Media§08046§";
            // 
            // pnlStudio1
            // 
            pnlStudio1.BackColor = SystemColors.Control;
            pnlStudio1.Controls.Add(lblStudio1);
            pnlStudio1.Controls.Add(cmdStudio1);
            pnlStudio1.Controls.Add(lblStudio1Capt);
            pnlStudio1.Cursor = Cursors.Default;
            pnlStudio1.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            pnlStudio1.ForeColor = SystemColors.ControlText;
            pnlStudio1.Location = new Point(552, 360);
            pnlStudio1.Name = "pnlStudio1";
            pnlStudio1.RightToLeft = RightToLeft.No;
            pnlStudio1.Size = new Size(440, 62);
            pnlStudio1.TabIndex = 11;
            pnlStudio1.Visible = false;
            // 
            // lblStudio1
            // 
            lblStudio1.BackColor = SystemColors.Control;
            lblStudio1.Cursor = Cursors.Default;
            lblStudio1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblStudio1.ForeColor = SystemColors.ControlText;
            lblStudio1.Location = new Point(8, 29);
            lblStudio1.Name = "lblStudio1";
            lblStudio1.RightToLeft = RightToLeft.No;
            lblStudio1.Size = new Size(53, 17);
            lblStudio1.TabIndex = 1;
            lblStudio1.Text = "Studio &2:§08047§";
            lblStudio1.Click += new EventHandler(lblStudio2_Click);
            // 
            // lblStudio1Capt
            // 
            lblStudio1Capt.AutoSize = true;
            lblStudio1Capt.BackColor = SystemColors.Control;
            lblStudio1Capt.Cursor = Cursors.Default;
            lblStudio1Capt.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblStudio1Capt.ForeColor = SystemColors.ControlText;
            lblStudio1Capt.Location = new Point(8, 0);
            lblStudio1Capt.Name = "lblStudio1Capt";
            lblStudio1Capt.RightToLeft = RightToLeft.No;
            lblStudio1Capt.Size = new Size(96, 16);
            lblStudio1Capt.TabIndex = 0;
            lblStudio1Capt.Text = "Media§08048§";
            // 
            // pnlEdit
            // 
            pnlEdit.BackColor = SystemColors.Highlight;
            pnlEdit.Controls.Add(cmdNext);
            pnlEdit.Controls.Add(picSpecialChar);
            pnlEdit.Controls.Add(cmdPrev);
            pnlEdit.Controls.Add(cboStyle);
            pnlEdit.Controls.Add(lblNum);
            pnlEdit.Cursor = Cursors.Default;
            pnlEdit.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            pnlEdit.ForeColor = SystemColors.HighlightText;
            pnlEdit.Location = new Point(112, 0);
            pnlEdit.Name = "pnlEdit";
            pnlEdit.RightToLeft = RightToLeft.No;
            pnlEdit.Size = new Size(880, 33);
            pnlEdit.TabIndex = 1;
            pnlEdit.Visible = false;
            // 
            // picSpecialChar
            // 
            picSpecialChar.BackColor = SystemColors.Window;
            picSpecialChar.BorderStyle = BorderStyle.FixedSingle;
            picSpecialChar.Cursor = Cursors.Default;
            picSpecialChar.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            picSpecialChar.ForeColor = SystemColors.WindowText;
            picSpecialChar.Location = new Point(160, 5);
            picSpecialChar.Name = "picSpecialChar";
            picSpecialChar.RightToLeft = RightToLeft.No;
            picSpecialChar.Size = new Size(239, 21);
            picSpecialChar.TabIndex = 203;
            picSpecialChar.TabStop = false;
            picSpecialChar.Visible = false;
            picSpecialChar.Paint += new PaintEventHandler(picSpecialChar_Paint);
            picSpecialChar.MouseDown += new MouseEventHandler(picSpecialChar_MouseDown);
            // 
            // cboStyle
            // 
            cboStyle.BackColor = SystemColors.Window;
            cboStyle.Cursor = Cursors.Default;
            cboStyle.DropDownHeight = 240;
            cboStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            cboStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            cboStyle.ForeColor = SystemColors.WindowText;
            cboStyle.FormattingEnabled = true;
            cboStyle.IntegralHeight = false;
            cboStyle.Location = new Point(1, 5);
            cboStyle.Name = "cboStyle";
            cboStyle.RightToLeft = RightToLeft.No;
            cboStyle.Size = new Size(153, 22);
            cboStyle.TabIndex = 0;
            cboStyle.SelectedIndexChanged += new EventHandler(cboStyle_SelectedIndexChanged);
            // 
            // lblNum
            // 
            lblNum.BackColor = SystemColors.Highlight;
            lblNum.Cursor = Cursors.Default;
            lblNum.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblNum.ForeColor = SystemColors.HighlightText;
            lblNum.Location = new Point(608, 9);
            lblNum.Name = "lblNum";
            lblNum.RightToLeft = RightToLeft.No;
            lblNum.Size = new Size(137, 17);
            lblNum.TabIndex = 1;
            lblNum.Text = "#";
            lblNum.TextAlign = ContentAlignment.TopRight;
            // 
            // vscNum
            // 
            vscNum.Cursor = Cursors.Default;
            vscNum.LargeChange = 1;
            vscNum.Location = new Point(992, 0);
            vscNum.Maximum = 0;
            vscNum.Name = "vscNum";
            vscNum.Size = new Size(17, 680);
            vscNum.TabIndex = 29;
            vscNum.TabStop = true;
            vscNum.ValueChanged += new EventHandler(vscNum_ValueChanged);
            // 
            // pnlWrd1
            // 
            pnlWrd1.BackColor = SystemColors.Control;
            pnlWrd1.Controls.Add(lblWrd1Warning);
            pnlWrd1.Controls.Add(rtfWrd1_0);
            pnlWrd1.Controls.Add(vscWrd1);
            pnlWrd1.Controls.Add(txtWrdSep1_0);
            pnlWrd1.Controls.Add(lblWrd1_0);
            pnlWrd1.Controls.Add(lblWrd1Capt);
            pnlWrd1.Cursor = Cursors.Default;
            pnlWrd1.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            pnlWrd1.ForeColor = SystemColors.ControlText;
            pnlWrd1.Location = new Point(552, 32);
            pnlWrd1.Name = "pnlWrd1";
            pnlWrd1.RightToLeft = RightToLeft.No;
            pnlWrd1.Size = new Size(440, 56);
            pnlWrd1.TabIndex = 3;
            pnlWrd1.Visible = false;
            // 
            // lblWrd1Warning
            // 
            lblWrd1Warning.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            lblWrd1Warning.BackColor = SystemColors.Control;
            lblWrd1Warning.Cursor = Cursors.Default;
            lblWrd1Warning.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblWrd1Warning.ForeColor = SystemColors.ControlText;
            lblWrd1Warning.Location = new Point(256, 0);
            lblWrd1Warning.Name = "lblWrd1Warning";
            lblWrd1Warning.RightToLeft = RightToLeft.No;
            lblWrd1Warning.Size = new Size(152, 16);
            lblWrd1Warning.TabIndex = 6;
            lblWrd1Warning.Text = "#";
            lblWrd1Warning.TextAlign = ContentAlignment.TopRight;
            lblWrd1Warning.Visible = false;
            // 
            // rtfWrd1_0
            // 
            rtfWrd1_0.BorderStyle = BorderStyle.None;
            rtfWrd1_0.DetectUrls = false;
            rtfWrd1_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            rtfWrd1_0.HideSelection = false;
            rtfWrd1_0.Location = new Point(104, 20);
            rtfWrd1_0.Multiline = false;
            rtfWrd1_0.Name = "rtfWrd1_0";
            rtfWrd1_0.ScrollBars = RichTextBoxScrollBars.None;
            rtfWrd1_0.Size = new Size(304, 24);
            rtfWrd1_0.TabIndex = 3;
            rtfWrd1_0.Text = "";
            // 
            // vscWrd1
            // 
            vscWrd1.Cursor = Cursors.Default;
            vscWrd1.LargeChange = 1;
            vscWrd1.Location = new Point(416, 20);
            vscWrd1.Maximum = 1;
            vscWrd1.Minimum = 1;
            vscWrd1.Name = "vscWrd1";
            vscWrd1.Size = new Size(13, 25);
            vscWrd1.TabIndex = 4;
            vscWrd1.TabStop = true;
            vscWrd1.Value = 1;
            // 
            // txtWrdSep1_0
            // 
            txtWrdSep1_0.AcceptsReturn = true;
            txtWrdSep1_0.AllowDrop = true;
            txtWrdSep1_0.BackColor = SystemColors.Window;
            txtWrdSep1_0.BorderStyle = BorderStyle.None;
            txtWrdSep1_0.Cursor = Cursors.IBeam;
            txtWrdSep1_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            txtWrdSep1_0.ForeColor = SystemColors.WindowText;
            txtWrdSep1_0.Location = new Point(62, 20);
            txtWrdSep1_0.MaxLength = 0;
            txtWrdSep1_0.Name = "txtWrdSep1_0";
            txtWrdSep1_0.RightToLeft = RightToLeft.No;
            txtWrdSep1_0.Size = new Size(41, 13);
            txtWrdSep1_0.TabIndex = 2;
            // 
            // lblWrd1_0
            // 
            lblWrd1_0.BackColor = SystemColors.Control;
            lblWrd1_0.Cursor = Cursors.Default;
            lblWrd1_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblWrd1_0.ForeColor = SystemColors.ControlText;
            lblWrd1_0.Location = new Point(8, 24);
            lblWrd1_0.Name = "lblWrd1_0";
            lblWrd1_0.RightToLeft = RightToLeft.No;
            lblWrd1_0.Size = new Size(53, 17);
            lblWrd1_0.TabIndex = 1;
            lblWrd1_0.Text = "Wrd2§§§§";
            // 
            // lblWrd1Capt
            // 
            lblWrd1Capt.AutoSize = true;
            lblWrd1Capt.BackColor = SystemColors.Control;
            lblWrd1Capt.Cursor = Cursors.Default;
            lblWrd1Capt.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblWrd1Capt.ForeColor = SystemColors.ControlText;
            lblWrd1Capt.Location = new Point(8, 0);
            lblWrd1Capt.Name = "lblWrd1Capt";
            lblWrd1Capt.RightToLeft = RightToLeft.No;
            lblWrd1Capt.Size = new Size(164, 16);
            lblWrd1Capt.TabIndex = 0;
            lblWrd1Capt.Text = "V+{{vocabulary}}§00622§";
            // 
            // pnlWrd0
            // 
            pnlWrd0.BackColor = SystemColors.Control;
            pnlWrd0.Controls.Add(rtfWrd0_0);
            pnlWrd0.Controls.Add(vscWrd0);
            pnlWrd0.Controls.Add(txtWrdSep0_0);
            pnlWrd0.Controls.Add(lblWrd0_0);
            pnlWrd0.Controls.Add(lblWrd0Capt);
            pnlWrd0.Controls.Add(lblWrd0Warning);
            pnlWrd0.Cursor = Cursors.Default;
            pnlWrd0.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            pnlWrd0.ForeColor = SystemColors.ControlText;
            pnlWrd0.Location = new Point(112, 32);
            pnlWrd0.Name = "pnlWrd0";
            pnlWrd0.RightToLeft = RightToLeft.No;
            pnlWrd0.Size = new Size(440, 56);
            pnlWrd0.TabIndex = 2;
            pnlWrd0.Visible = false;
            // 
            // rtfWrd0_0
            // 
            rtfWrd0_0.BorderStyle = BorderStyle.None;
            rtfWrd0_0.DetectUrls = false;
            rtfWrd0_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            rtfWrd0_0.HideSelection = false;
            rtfWrd0_0.Location = new Point(104, 20);
            rtfWrd0_0.Multiline = false;
            rtfWrd0_0.Name = "rtfWrd0_0";
            rtfWrd0_0.ScrollBars = RichTextBoxScrollBars.None;
            rtfWrd0_0.Size = new Size(304, 24);
            rtfWrd0_0.TabIndex = 3;
            rtfWrd0_0.Text = "";
            // 
            // vscWrd0
            // 
            vscWrd0.Cursor = Cursors.Default;
            vscWrd0.LargeChange = 1;
            vscWrd0.Location = new Point(416, 20);
            vscWrd0.Maximum = 1;
            vscWrd0.Minimum = 1;
            vscWrd0.Name = "vscWrd0";
            vscWrd0.Size = new Size(13, 25);
            vscWrd0.TabIndex = 4;
            vscWrd0.TabStop = true;
            vscWrd0.Value = 1;
            // 
            // txtWrdSep0_0
            // 
            txtWrdSep0_0.AcceptsReturn = true;
            txtWrdSep0_0.AllowDrop = true;
            txtWrdSep0_0.BackColor = SystemColors.Window;
            txtWrdSep0_0.BorderStyle = BorderStyle.None;
            txtWrdSep0_0.Cursor = Cursors.IBeam;
            txtWrdSep0_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            txtWrdSep0_0.ForeColor = SystemColors.WindowText;
            txtWrdSep0_0.Location = new Point(62, 20);
            txtWrdSep0_0.MaxLength = 0;
            txtWrdSep0_0.Name = "txtWrdSep0_0";
            txtWrdSep0_0.RightToLeft = RightToLeft.No;
            txtWrdSep0_0.Size = new Size(41, 13);
            txtWrdSep0_0.TabIndex = 2;
            // 
            // lblWrd0_0
            // 
            lblWrd0_0.BackColor = SystemColors.Control;
            lblWrd0_0.Cursor = Cursors.Default;
            lblWrd0_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblWrd0_0.ForeColor = SystemColors.ControlText;
            lblWrd0_0.Location = new Point(8, 24);
            lblWrd0_0.Name = "lblWrd0_0";
            lblWrd0_0.RightToLeft = RightToLeft.No;
            lblWrd0_0.Size = new Size(53, 17);
            lblWrd0_0.TabIndex = 1;
            lblWrd0_0.Text = "Wrd1§§§§";
            // 
            // lblWrd0Capt
            // 
            lblWrd0Capt.AutoSize = true;
            lblWrd0Capt.BackColor = SystemColors.Control;
            lblWrd0Capt.Cursor = Cursors.Default;
            lblWrd0Capt.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblWrd0Capt.ForeColor = SystemColors.ControlText;
            lblWrd0Capt.Location = new Point(8, 0);
            lblWrd0Capt.Name = "lblWrd0Capt";
            lblWrd0Capt.RightToLeft = RightToLeft.No;
            lblWrd0Capt.Size = new Size(164, 16);
            lblWrd0Capt.TabIndex = 0;
            lblWrd0Capt.Text = "V+{{vocabulary}}§00624§";
            // 
            // lblWrd0Warning
            // 
            lblWrd0Warning.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            lblWrd0Warning.BackColor = SystemColors.Control;
            lblWrd0Warning.Cursor = Cursors.Default;
            lblWrd0Warning.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblWrd0Warning.ForeColor = SystemColors.ControlText;
            lblWrd0Warning.Location = new Point(256, 0);
            lblWrd0Warning.Name = "lblWrd0Warning";
            lblWrd0Warning.RightToLeft = RightToLeft.No;
            lblWrd0Warning.Size = new Size(152, 16);
            lblWrd0Warning.TabIndex = 5;
            lblWrd0Warning.Text = "#";
            lblWrd0Warning.TextAlign = ContentAlignment.TopRight;
            lblWrd0Warning.Visible = false;
            // 
            // pnlAdd0
            // 
            pnlAdd0.BackColor = SystemColors.Control;
            pnlAdd0.Controls.Add(lblAdd0Warning);
            pnlAdd0.Controls.Add(rtfAdd0_0);
            pnlAdd0.Controls.Add(txtAddSep0_0);
            pnlAdd0.Controls.Add(vscAdd0);
            pnlAdd0.Controls.Add(hscAdd0);
            pnlAdd0.Controls.Add(lblAdd0_0);
            pnlAdd0.Controls.Add(lblAdd0Num);
            pnlAdd0.Controls.Add(lblAdd0Capt);
            pnlAdd0.Cursor = Cursors.Default;
            pnlAdd0.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            pnlAdd0.ForeColor = SystemColors.ControlText;
            pnlAdd0.Location = new Point(112, 160);
            pnlAdd0.Name = "pnlAdd0";
            pnlAdd0.RightToLeft = RightToLeft.No;
            pnlAdd0.Size = new Size(440, 81);
            pnlAdd0.TabIndex = 6;
            pnlAdd0.Visible = false;
            // 
            // lblAdd0Warning
            // 
            lblAdd0Warning.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            lblAdd0Warning.BackColor = SystemColors.Control;
            lblAdd0Warning.Cursor = Cursors.Default;
            lblAdd0Warning.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblAdd0Warning.ForeColor = SystemColors.ControlText;
            lblAdd0Warning.Location = new Point(256, 0);
            lblAdd0Warning.Name = "lblAdd0Warning";
            lblAdd0Warning.RightToLeft = RightToLeft.No;
            lblAdd0Warning.Size = new Size(152, 16);
            lblAdd0Warning.TabIndex = 7;
            lblAdd0Warning.Text = "#";
            lblAdd0Warning.TextAlign = ContentAlignment.TopRight;
            lblAdd0Warning.Visible = false;
            // 
            // rtfAdd0_0
            // 
            rtfAdd0_0.BorderStyle = BorderStyle.None;
            rtfAdd0_0.DetectUrls = false;
            rtfAdd0_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            rtfAdd0_0.HideSelection = false;
            rtfAdd0_0.Location = new Point(104, 20);
            rtfAdd0_0.Multiline = false;
            rtfAdd0_0.Name = "rtfAdd0_0";
            rtfAdd0_0.ScrollBars = RichTextBoxScrollBars.None;
            rtfAdd0_0.Size = new Size(304, 24);
            rtfAdd0_0.TabIndex = 3;
            rtfAdd0_0.Text = "";
            // 
            // txtAddSep0_0
            // 
            txtAddSep0_0.AcceptsReturn = true;
            txtAddSep0_0.AllowDrop = true;
            txtAddSep0_0.BackColor = SystemColors.Window;
            txtAddSep0_0.BorderStyle = BorderStyle.None;
            txtAddSep0_0.Cursor = Cursors.IBeam;
            txtAddSep0_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            txtAddSep0_0.ForeColor = SystemColors.WindowText;
            txtAddSep0_0.Location = new Point(62, 20);
            txtAddSep0_0.MaxLength = 0;
            txtAddSep0_0.Name = "txtAddSep0_0";
            txtAddSep0_0.RightToLeft = RightToLeft.No;
            txtAddSep0_0.Size = new Size(41, 13);
            txtAddSep0_0.TabIndex = 2;
            // 
            // vscAdd0
            // 
            vscAdd0.Cursor = Cursors.Default;
            vscAdd0.LargeChange = 1;
            vscAdd0.Location = new Point(416, 20);
            vscAdd0.Maximum = 1;
            vscAdd0.Minimum = 1;
            vscAdd0.Name = "vscAdd0";
            vscAdd0.Size = new Size(13, 53);
            vscAdd0.TabIndex = 4;
            vscAdd0.TabStop = true;
            vscAdd0.Value = 1;
            // 
            // hscAdd0
            // 
            hscAdd0.Cursor = Cursors.Default;
            hscAdd0.LargeChange = 1;
            hscAdd0.Location = new Point(104, 58);
            hscAdd0.Maximum = 0;
            hscAdd0.Name = "hscAdd0";
            hscAdd0.RightToLeft = RightToLeft.No;
            hscAdd0.Size = new Size(304, 13);
            hscAdd0.TabIndex = 6;
            hscAdd0.TabStop = true;
            // 
            // lblAdd0_0
            // 
            lblAdd0_0.BackColor = SystemColors.Control;
            lblAdd0_0.Cursor = Cursors.Default;
            lblAdd0_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblAdd0_0.ForeColor = SystemColors.ControlText;
            lblAdd0_0.Location = new Point(8, 24);
            lblAdd0_0.Name = "lblAdd0_0";
            lblAdd0_0.RightToLeft = RightToLeft.No;
            lblAdd0_0.Size = new Size(53, 17);
            lblAdd0_0.TabIndex = 1;
            lblAdd0_0.Text = "Add1§§§§";
            // 
            // lblAdd0Num
            // 
            lblAdd0Num.BackColor = SystemColors.Control;
            lblAdd0Num.Cursor = Cursors.Default;
            lblAdd0Num.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblAdd0Num.ForeColor = SystemColors.ControlText;
            lblAdd0Num.Location = new Point(8, 58);
            lblAdd0Num.Name = "lblAdd0Num";
            lblAdd0Num.RightToLeft = RightToLeft.No;
            lblAdd0Num.Size = new Size(93, 17);
            lblAdd0Num.TabIndex = 5;
            lblAdd0Num.Text = "Zusatz 1 / 1§00626§";
            // 
            // lblAdd0Capt
            // 
            lblAdd0Capt.AutoSize = true;
            lblAdd0Capt.BackColor = SystemColors.Control;
            lblAdd0Capt.Cursor = Cursors.Default;
            lblAdd0Capt.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblAdd0Capt.ForeColor = SystemColors.ControlText;
            lblAdd0Capt.Location = new Point(8, 0);
            lblAdd0Capt.Name = "lblAdd0Capt";
            lblAdd0Capt.RightToLeft = RightToLeft.No;
            lblAdd0Capt.Size = new Size(97, 16);
            lblAdd0Capt.TabIndex = 0;
            lblAdd0Capt.Text = "Zusatz§00627§";
            // 
            // pnlAdd1
            // 
            pnlAdd1.BackColor = SystemColors.Control;
            pnlAdd1.Controls.Add(lblAdd1Warning);
            pnlAdd1.Controls.Add(rtfAdd1_0);
            pnlAdd1.Controls.Add(vscAdd1);
            pnlAdd1.Controls.Add(txtAddSep1_0);
            pnlAdd1.Controls.Add(hscAdd1);
            pnlAdd1.Controls.Add(lblAdd1_0);
            pnlAdd1.Controls.Add(lblAdd1Num);
            pnlAdd1.Controls.Add(lblAdd1Capt);
            pnlAdd1.Cursor = Cursors.Default;
            pnlAdd1.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            pnlAdd1.ForeColor = SystemColors.ControlText;
            pnlAdd1.Location = new Point(552, 160);
            pnlAdd1.Name = "pnlAdd1";
            pnlAdd1.RightToLeft = RightToLeft.No;
            pnlAdd1.Size = new Size(440, 81);
            pnlAdd1.TabIndex = 7;
            pnlAdd1.Visible = false;
            // 
            // lblAdd1Warning
            // 
            lblAdd1Warning.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            lblAdd1Warning.BackColor = SystemColors.Control;
            lblAdd1Warning.Cursor = Cursors.Default;
            lblAdd1Warning.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblAdd1Warning.ForeColor = SystemColors.ControlText;
            lblAdd1Warning.Location = new Point(256, 0);
            lblAdd1Warning.Name = "lblAdd1Warning";
            lblAdd1Warning.RightToLeft = RightToLeft.No;
            lblAdd1Warning.Size = new Size(152, 16);
            lblAdd1Warning.TabIndex = 8;
            lblAdd1Warning.Text = "#";
            lblAdd1Warning.TextAlign = ContentAlignment.TopRight;
            lblAdd1Warning.Visible = false;
            // 
            // rtfAdd1_0
            // 
            rtfAdd1_0.BorderStyle = BorderStyle.None;
            rtfAdd1_0.DetectUrls = false;
            rtfAdd1_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            rtfAdd1_0.HideSelection = false;
            rtfAdd1_0.Location = new Point(104, 20);
            rtfAdd1_0.Multiline = false;
            rtfAdd1_0.Name = "rtfAdd1_0";
            rtfAdd1_0.ScrollBars = RichTextBoxScrollBars.None;
            rtfAdd1_0.Size = new Size(304, 24);
            rtfAdd1_0.TabIndex = 3;
            rtfAdd1_0.Text = "";
            // 
            // vscAdd1
            // 
            vscAdd1.Cursor = Cursors.Default;
            vscAdd1.LargeChange = 1;
            vscAdd1.Location = new Point(416, 20);
            vscAdd1.Maximum = 1;
            vscAdd1.Minimum = 1;
            vscAdd1.Name = "vscAdd1";
            vscAdd1.Size = new Size(13, 53);
            vscAdd1.TabIndex = 4;
            vscAdd1.TabStop = true;
            vscAdd1.Value = 1;
            // 
            // txtAddSep1_0
            // 
            txtAddSep1_0.AcceptsReturn = true;
            txtAddSep1_0.AllowDrop = true;
            txtAddSep1_0.BackColor = SystemColors.Window;
            txtAddSep1_0.BorderStyle = BorderStyle.None;
            txtAddSep1_0.Cursor = Cursors.IBeam;
            txtAddSep1_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            txtAddSep1_0.ForeColor = SystemColors.WindowText;
            txtAddSep1_0.Location = new Point(62, 20);
            txtAddSep1_0.MaxLength = 0;
            txtAddSep1_0.Name = "txtAddSep1_0";
            txtAddSep1_0.RightToLeft = RightToLeft.No;
            txtAddSep1_0.Size = new Size(41, 13);
            txtAddSep1_0.TabIndex = 2;
            // 
            // hscAdd1
            // 
            hscAdd1.Cursor = Cursors.Default;
            hscAdd1.LargeChange = 1;
            hscAdd1.Location = new Point(104, 58);
            hscAdd1.Maximum = 0;
            hscAdd1.Name = "hscAdd1";
            hscAdd1.RightToLeft = RightToLeft.No;
            hscAdd1.Size = new Size(304, 13);
            hscAdd1.TabIndex = 6;
            hscAdd1.TabStop = true;
            // 
            // lblAdd1_0
            // 
            lblAdd1_0.BackColor = SystemColors.Control;
            lblAdd1_0.Cursor = Cursors.Default;
            lblAdd1_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblAdd1_0.ForeColor = SystemColors.ControlText;
            lblAdd1_0.Location = new Point(8, 24);
            lblAdd1_0.Name = "lblAdd1_0";
            lblAdd1_0.RightToLeft = RightToLeft.No;
            lblAdd1_0.Size = new Size(53, 17);
            lblAdd1_0.TabIndex = 1;
            lblAdd1_0.Text = "Add2§§§§";
            // 
            // lblAdd1Num
            // 
            lblAdd1Num.BackColor = SystemColors.Control;
            lblAdd1Num.Cursor = Cursors.Default;
            lblAdd1Num.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblAdd1Num.ForeColor = SystemColors.ControlText;
            lblAdd1Num.Location = new Point(8, 58);
            lblAdd1Num.Name = "lblAdd1Num";
            lblAdd1Num.RightToLeft = RightToLeft.No;
            lblAdd1Num.Size = new Size(93, 17);
            lblAdd1Num.TabIndex = 5;
            lblAdd1Num.Text = "Zusatz 1 / 1§00628§";
            // 
            // lblAdd1Capt
            // 
            lblAdd1Capt.AutoSize = true;
            lblAdd1Capt.BackColor = SystemColors.Control;
            lblAdd1Capt.Cursor = Cursors.Default;
            lblAdd1Capt.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblAdd1Capt.ForeColor = SystemColors.ControlText;
            lblAdd1Capt.Location = new Point(8, 0);
            lblAdd1Capt.Name = "lblAdd1Capt";
            lblAdd1Capt.RightToLeft = RightToLeft.No;
            lblAdd1Capt.Size = new Size(97, 16);
            lblAdd1Capt.TabIndex = 0;
            lblAdd1Capt.Text = "Zusatz§00629§";
            // 
            // pnlMed0
            // 
            pnlMed0.BackColor = SystemColors.Control;
            pnlMed0.Controls.Add(lblMed0Warning);
            pnlMed0.Controls.Add(lblMedIcon0Pho);
            pnlMed0.Controls.Add(lblMedIcon0Txt);
            pnlMed0.Controls.Add(lblMedIcon0Vid);
            pnlMed0.Controls.Add(lblMedIcon0Pic);
            pnlMed0.Controls.Add(lblMedIcon0Aud);
            pnlMed0.Controls.Add(cmdMed0);
            pnlMed0.Controls.Add(txtMed0Pho);
            pnlMed0.Controls.Add(txtMed0Aud);
            pnlMed0.Controls.Add(hscMed0);
            pnlMed0.Controls.Add(vscMed0);
            pnlMed0.Controls.Add(txtMed0Pic);
            pnlMed0.Controls.Add(txtMed0Vid);
            pnlMed0.Controls.Add(txtMed0Txt);
            pnlMed0.Controls.Add(lblMed0Num);
            pnlMed0.Controls.Add(lblMed0Capt);
            pnlMed0.Cursor = Cursors.Default;
            pnlMed0.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            pnlMed0.ForeColor = SystemColors.ControlText;
            pnlMed0.Location = new Point(112, 248);
            pnlMed0.Name = "pnlMed0";
            pnlMed0.RightToLeft = RightToLeft.No;
            pnlMed0.Size = new Size(440, 104);
            pnlMed0.TabIndex = 8;
            pnlMed0.Visible = false;
            // 
            // lblMed0Warning
            // 
            lblMed0Warning.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            lblMed0Warning.BackColor = SystemColors.Control;
            lblMed0Warning.Cursor = Cursors.Default;
            lblMed0Warning.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblMed0Warning.ForeColor = SystemColors.ControlText;
            lblMed0Warning.Location = new Point(256, 0);
            lblMed0Warning.Name = "lblMed0Warning";
            lblMed0Warning.RightToLeft = RightToLeft.No;
            lblMed0Warning.Size = new Size(152, 16);
            lblMed0Warning.TabIndex = 15;
            lblMed0Warning.Text = "#";
            lblMed0Warning.TextAlign = ContentAlignment.TopRight;
            lblMed0Warning.Visible = false;
            // 
            // lblMedIcon0Pho
            // 
            lblMedIcon0Pho.BackColor = SystemColors.Control;
            lblMedIcon0Pho.Cursor = Cursors.Default;
            lblMedIcon0Pho.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblMedIcon0Pho.ForeColor = SystemColors.ControlText;
            lblMedIcon0Pho.Location = new Point(8, 52);
            lblMedIcon0Pho.Name = "lblMedIcon0Pho";
            lblMedIcon0Pho.RightToLeft = RightToLeft.No;
            lblMedIcon0Pho.Size = new Size(16, 16);
            lblMedIcon0Pho.TabIndex = 6;
            // 
            // lblMedIcon0Txt
            // 
            lblMedIcon0Txt.BackColor = SystemColors.Control;
            lblMedIcon0Txt.Cursor = Cursors.Default;
            lblMedIcon0Txt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblMedIcon0Txt.ForeColor = SystemColors.ControlText;
            lblMedIcon0Txt.Location = new Point(212, 36);
            lblMedIcon0Txt.Name = "lblMedIcon0Txt";
            lblMedIcon0Txt.RightToLeft = RightToLeft.No;
            lblMedIcon0Txt.Size = new Size(16, 16);
            lblMedIcon0Txt.TabIndex = 5;
            // 
            // lblMedIcon0Vid
            // 
            lblMedIcon0Vid.BackColor = SystemColors.Control;
            lblMedIcon0Vid.Cursor = Cursors.Default;
            lblMedIcon0Vid.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblMedIcon0Vid.ForeColor = SystemColors.ControlText;
            lblMedIcon0Vid.Location = new Point(212, 20);
            lblMedIcon0Vid.Name = "lblMedIcon0Vid";
            lblMedIcon0Vid.RightToLeft = RightToLeft.No;
            lblMedIcon0Vid.Size = new Size(16, 16);
            lblMedIcon0Vid.TabIndex = 4;
            // 
            // lblMedIcon0Pic
            // 
            lblMedIcon0Pic.BackColor = SystemColors.Control;
            lblMedIcon0Pic.Cursor = Cursors.Default;
            lblMedIcon0Pic.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblMedIcon0Pic.ForeColor = SystemColors.ControlText;
            lblMedIcon0Pic.Location = new Point(8, 36);
            lblMedIcon0Pic.Name = "lblMedIcon0Pic";
            lblMedIcon0Pic.RightToLeft = RightToLeft.No;
            lblMedIcon0Pic.Size = new Size(16, 16);
            lblMedIcon0Pic.TabIndex = 2;
            // 
            // lblMedIcon0Aud
            // 
            lblMedIcon0Aud.BackColor = SystemColors.Control;
            lblMedIcon0Aud.Cursor = Cursors.Default;
            lblMedIcon0Aud.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblMedIcon0Aud.ForeColor = SystemColors.ControlText;
            lblMedIcon0Aud.Location = new Point(8, 20);
            lblMedIcon0Aud.Name = "lblMedIcon0Aud";
            lblMedIcon0Aud.RightToLeft = RightToLeft.No;
            lblMedIcon0Aud.Size = new Size(16, 16);
            lblMedIcon0Aud.TabIndex = 1;
            // 
            // txtMed0Pho
            // 
            txtMed0Pho.AcceptsReturn = true;
            txtMed0Pho.BackColor = SystemColors.Window;
            txtMed0Pho.BorderStyle = BorderStyle.None;
            txtMed0Pho.Cursor = Cursors.IBeam;
            txtMed0Pho.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            txtMed0Pho.ForeColor = SystemColors.WindowText;
            txtMed0Pho.Location = new Point(28, 52);
            txtMed0Pho.MaxLength = 0;
            txtMed0Pho.Name = "txtMed0Pho";
            txtMed0Pho.RightToLeft = RightToLeft.No;
            txtMed0Pho.Size = new Size(380, 13);
            txtMed0Pho.TabIndex = 11;
            // 
            // txtMed0Aud
            // 
            txtMed0Aud.AcceptsReturn = true;
            txtMed0Aud.BackColor = SystemColors.Window;
            txtMed0Aud.BorderStyle = BorderStyle.None;
            txtMed0Aud.Cursor = Cursors.IBeam;
            txtMed0Aud.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            txtMed0Aud.ForeColor = SystemColors.WindowText;
            txtMed0Aud.Location = new Point(28, 20);
            txtMed0Aud.MaxLength = 0;
            txtMed0Aud.Name = "txtMed0Aud";
            txtMed0Aud.RightToLeft = RightToLeft.No;
            txtMed0Aud.Size = new Size(176, 13);
            txtMed0Aud.TabIndex = 7;
            // 
            // hscMed0
            // 
            hscMed0.Cursor = Cursors.Default;
            hscMed0.LargeChange = 1;
            hscMed0.Location = new Point(124, 78);
            hscMed0.Maximum = 0;
            hscMed0.Name = "hscMed0";
            hscMed0.RightToLeft = RightToLeft.No;
            hscMed0.Size = new Size(284, 13);
            hscMed0.TabIndex = 14;
            hscMed0.TabStop = true;
            // 
            // vscMed0
            // 
            vscMed0.Cursor = Cursors.Default;
            vscMed0.LargeChange = 1;
            vscMed0.Location = new Point(416, 19);
        }
    }
}
