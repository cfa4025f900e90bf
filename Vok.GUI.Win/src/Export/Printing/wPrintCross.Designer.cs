namespace Vok.GUI.Win.Export.Printing
{
	internal partial class wPrintCross
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.TextBox txtWidth;
		private System.Windows.Forms.ComboBox cboHatchLines;
		private System.Windows.Forms.ComboBox cboHatch;
		private System.Windows.Forms.ComboBox cboBorderSolid;
		private System.Windows.Forms.ComboBox cboBorderSoft;
		private System.Windows.Forms.ComboBox cboSearchMarks;
		private System.Windows.Forms.ComboBox cboSearchText;
		private System.Windows.Forms.ComboBox cboSearchLetters;
		private System.Windows.Forms.ComboBox cboBlacks;
		private System.Windows.Forms.ComboBox cboContent;
		private System.Windows.Forms.ComboBox cboNumFields;
		private System.Windows.Forms.RadioButton optLandscape;
		private System.Windows.Forms.RadioButton optPortrait;
		private System.Windows.Forms.CheckBox chkMaximum;
		private System.Windows.Forms.CheckBox chkLine;
		private System.Windows.Forms.TextBox txtRowDist;
		private System.Windows.Forms.TextBox txtFontSize;
		private System.Windows.Forms.TextBox txtCols;
		private System.Windows.Forms.TextBox txtBrdLeft;
		private System.Windows.Forms.TextBox txtBrdBottom;
		private System.Windows.Forms.TextBox txtBrdTop;
		private System.Windows.Forms.TextBox txtBrdRight;
		private System.Windows.Forms.Label lblDirection;
		private System.Windows.Forms.Label lblSearchBorders;
		private System.Windows.Forms.Label lblSearchLetters;
		private System.Windows.Forms.Label lblField;
		private System.Windows.Forms.Label lblBlacks;
		private System.Windows.Forms.Label lblContent;
		private System.Windows.Forms.Label lblNumFields;
		private System.Windows.Forms.Label lblBorderSoftCapt;
		private System.Windows.Forms.Label lblBorderSolidCapt;
		private System.Windows.Forms.Label lblHeightUnit;
		private System.Windows.Forms.Label lblWidthUnit;
		private System.Windows.Forms.Label lblMaxSize;
		private System.Windows.Forms.Label lblHatch;
		private System.Windows.Forms.Label lblLines;
		private System.Windows.Forms.Label lblRowDistUnit;
		private System.Windows.Forms.Label lblRowDist;
		private System.Windows.Forms.Label lblFontSiz;
		private System.Windows.Forms.Label lblCols;
		private System.Windows.Forms.Label lblQuestions;
		private System.Windows.Forms.Label lblBrdTopUnit;
		private System.Windows.Forms.Label lblBrdBottomUnit;
		private System.Windows.Forms.Label lblBrdLeftUnit;
		private System.Windows.Forms.Label lblBrdRightUnit;
		private System.Windows.Forms.Label lblBrd;
		private System.Windows.Forms.Label lblBrdLeft;
		private System.Windows.Forms.Label lblBrdRight;
		private System.Windows.Forms.Label lblBrdTop;
		private System.Windows.Forms.Label lblBrdBottom;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.TabControl tabCross;
		private System.Windows.Forms.TabPage tpgField;
		private System.Windows.Forms.TabPage tpgQuestions;
		private System.Windows.Forms.TabPage tpgBorders;
		private System.Windows.Forms.PictureBox picPage;
		private System.Windows.Forms.Label lblPage;
		private System.Windows.Forms.Label lblSearchText;

		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.cboHatchLines = new System.Windows.Forms.ComboBox();
			this.cboHatch = new System.Windows.Forms.ComboBox();
			this.cboBorderSolid = new System.Windows.Forms.ComboBox();
			this.cboBorderSoft = new System.Windows.Forms.ComboBox();
			this.cboSearchMarks = new System.Windows.Forms.ComboBox();
			this.cboSearchText = new System.Windows.Forms.ComboBox();
			this.cboSearchLetters = new System.Windows.Forms.ComboBox();
			this.cboBlacks = new System.Windows.Forms.ComboBox();
			this.cboContent = new System.Windows.Forms.ComboBox();
			this.cboNumFields = new System.Windows.Forms.ComboBox();
			this.optLandscape = new System.Windows.Forms.RadioButton();
			this.optPortrait = new System.Windows.Forms.RadioButton();
			this.chkMaximum = new System.Windows.Forms.CheckBox();
			this.chkLine = new System.Windows.Forms.CheckBox();
			this.txtRowDist = new System.Windows.Forms.TextBox();
			this.txtFontSize = new System.Windows.Forms.TextBox();
			this.txtCols = new System.Windows.Forms.TextBox();
			this.txtBrdLeft = new System.Windows.Forms.TextBox();
			this.txtBrdBottom = new System.Windows.Forms.TextBox();
			this.txtBrdTop = new System.Windows.Forms.TextBox();
			this.txtBrdRight = new System.Windows.Forms.TextBox();
			this.lblDirection = new System.Windows.Forms.Label();
			this.lblSearchBorders = new System.Windows.Forms.Label();
			this.lblSearchLetters = new System.Windows.Forms.Label();
			this.lblField = new System.Windows.Forms.Label();
			this.lblBlacks = new System.Windows.Forms.Label();
			this.lblContent = new System.Windows.Forms.Label();
			this.lblNumFields = new System.Windows.Forms.Label();
			this.lblBorderSoftCapt = new System.Windows.Forms.Label();
			this.lblBorderSolidCapt = new System.Windows.Forms.Label();
			this.lblHeightUnit = new System.Windows.Forms.Label();
			this.lblWidthUnit = new System.Windows.Forms.Label();
			this.lblMaxSize = new System.Windows.Forms.Label();
			this.lblHatch = new System.Windows.Forms.Label();
			this.lblLines = new System.Windows.Forms.Label();
			this.lblRowDistUnit = new System.Windows.Forms.Label();
			this.lblRowDist = new System.Windows.Forms.Label();
			this.lblFontSiz = new System.Windows.Forms.Label();
			this.lblCols = new System.Windows.Forms.Label();
			this.lblQuestions = new System.Windows.Forms.Label();
			this.lblBrdTopUnit = new System.Windows.Forms.Label();
			this.lblBrdBottomUnit = new System.Windows.Forms.Label();
			this.lblBrdLeftUnit = new System.Windows.Forms.Label();
			this.lblBrdRightUnit = new System.Windows.Forms.Label();
			this.lblBrd = new System.Windows.Forms.Label();
			this.lblBrdLeft = new System.Windows.Forms.Label();
			this.lblBrdRight = new System.Windows.Forms.Label();
			this.lblBrdTop = new System.Windows.Forms.Label();
			this.lblBrdBottom = new System.Windows.Forms.Label();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabCross = new System.Windows.Forms.TabControl();
			this.tpgField = new System.Windows.Forms.TabPage();
			this.tpgQuestions = new System.Windows.Forms.TabPage();
			this.lblSearchText = new System.Windows.Forms.Label();
			this.tpgBorders = new System.Windows.Forms.TabPage();
			this.picPage = new System.Windows.Forms.PictureBox();
			this.lblPage = new System.Windows.Forms.Label();
			this.tabCross.SuspendLayout();
			this.tpgField.SuspendLayout();
			this.tpgQuestions.SuspendLayout();
			this.tpgBorders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPage)).BeginInit();
			this.SuspendLayout();
			// 
			// txtHeight
			// 
			this.txtHeight.AcceptsReturn = true;
			this.txtHeight.BackColor = System.Drawing.SystemColors.Window;
			this.txtHeight.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtHeight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtHeight.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtHeight.Location = new System.Drawing.Point(216, 69);
			this.txtHeight.MaxLength = 0;
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtHeight.Size = new System.Drawing.Size(41, 20);
			this.txtHeight.TabIndex = 5;
			this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtWidth
			// 
			this.txtWidth.AcceptsReturn = true;
			this.txtWidth.BackColor = System.Drawing.SystemColors.Window;
			this.txtWidth.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtWidth.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtWidth.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtWidth.Location = new System.Drawing.Point(136, 69);
			this.txtWidth.MaxLength = 0;
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtWidth.Size = new System.Drawing.Size(41, 20);
			this.txtWidth.TabIndex = 3;
			this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cboHatchLines
			// 
			this.cboHatchLines.BackColor = System.Drawing.SystemColors.Window;
			this.cboHatchLines.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboHatchLines.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboHatchLines.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboHatchLines.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboHatchLines.FormattingEnabled = true;
			this.cboHatchLines.Location = new System.Drawing.Point(208, 268);
			this.cboHatchLines.Name = "cboHatchLines";
			this.cboHatchLines.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboHatchLines.Size = new System.Drawing.Size(81, 22);
			this.cboHatchLines.TabIndex = 24;
			// 
			// cboHatch
			// 
			this.cboHatch.BackColor = System.Drawing.SystemColors.Window;
			this.cboHatch.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboHatch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboHatch.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboHatch.FormattingEnabled = true;
			this.cboHatch.Location = new System.Drawing.Point(136, 268);
			this.cboHatch.Name = "cboHatch";
			this.cboHatch.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboHatch.Size = new System.Drawing.Size(73, 22);
			this.cboHatch.TabIndex = 23;
			// 
			// cboBorderSolid
			// 
			this.cboBorderSolid.BackColor = System.Drawing.SystemColors.Window;
			this.cboBorderSolid.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboBorderSolid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboBorderSolid.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboBorderSolid.FormattingEnabled = true;
			this.cboBorderSolid.Location = new System.Drawing.Point(136, 220);
			this.cboBorderSolid.Name = "cboBorderSolid";
			this.cboBorderSolid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboBorderSolid.Size = new System.Drawing.Size(153, 22);
			this.cboBorderSolid.TabIndex = 19;
			// 
			// cboBorderSoft
			// 
			this.cboBorderSoft.BackColor = System.Drawing.SystemColors.Window;
			this.cboBorderSoft.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboBorderSoft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboBorderSoft.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboBorderSoft.FormattingEnabled = true;
			this.cboBorderSoft.Location = new System.Drawing.Point(136, 244);
			this.cboBorderSoft.Name = "cboBorderSoft";
			this.cboBorderSoft.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboBorderSoft.Size = new System.Drawing.Size(153, 22);
			this.cboBorderSoft.TabIndex = 21;
			// 
			// cboSearchMarks
			// 
			this.cboSearchMarks.BackColor = System.Drawing.SystemColors.Window;
			this.cboSearchMarks.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboSearchMarks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSearchMarks.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSearchMarks.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboSearchMarks.FormattingEnabled = true;
			this.cboSearchMarks.Location = new System.Drawing.Point(112, 136);
			this.cboSearchMarks.Name = "cboSearchMarks";
			this.cboSearchMarks.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboSearchMarks.Size = new System.Drawing.Size(177, 22);
			this.cboSearchMarks.TabIndex = 14;
			this.cboSearchMarks.Visible = false;
			// 
			// cboSearchText
			// 
			this.cboSearchText.BackColor = System.Drawing.SystemColors.Window;
			this.cboSearchText.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboSearchText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSearchText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSearchText.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboSearchText.FormattingEnabled = true;
			this.cboSearchText.Location = new System.Drawing.Point(112, 51);
			this.cboSearchText.Name = "cboSearchText";
			this.cboSearchText.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboSearchText.Size = new System.Drawing.Size(169, 22);
			this.cboSearchText.TabIndex = 2;
			// 
			// cboSearchLetters
			// 
			this.cboSearchLetters.BackColor = System.Drawing.SystemColors.Window;
			this.cboSearchLetters.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboSearchLetters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSearchLetters.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboSearchLetters.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboSearchLetters.FormattingEnabled = true;
			this.cboSearchLetters.Location = new System.Drawing.Point(112, 112);
			this.cboSearchLetters.Name = "cboSearchLetters";
			this.cboSearchLetters.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboSearchLetters.Size = new System.Drawing.Size(177, 22);
			this.cboSearchLetters.TabIndex = 10;
			this.cboSearchLetters.Visible = false;
			// 
			// cboBlacks
			// 
			this.cboBlacks.BackColor = System.Drawing.SystemColors.Window;
			this.cboBlacks.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboBlacks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBlacks.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboBlacks.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboBlacks.FormattingEnabled = true;
			this.cboBlacks.Location = new System.Drawing.Point(136, 128);
			this.cboBlacks.Name = "cboBlacks";
			this.cboBlacks.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboBlacks.Size = new System.Drawing.Size(153, 22);
			this.cboBlacks.TabIndex = 12;
			this.cboBlacks.Visible = false;
			// 
			// cboContent
			// 
			this.cboContent.BackColor = System.Drawing.SystemColors.Window;
			this.cboContent.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboContent.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboContent.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboContent.FormattingEnabled = true;
			this.cboContent.Location = new System.Drawing.Point(136, 104);
			this.cboContent.Name = "cboContent";
			this.cboContent.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboContent.Size = new System.Drawing.Size(153, 22);
			this.cboContent.TabIndex = 8;
			this.cboContent.Visible = false;
			// 
			// cboNumFields
			// 
			this.cboNumFields.BackColor = System.Drawing.SystemColors.Window;
			this.cboNumFields.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboNumFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNumFields.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboNumFields.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboNumFields.FormattingEnabled = true;
			this.cboNumFields.Location = new System.Drawing.Point(136, 152);
			this.cboNumFields.Name = "cboNumFields";
			this.cboNumFields.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboNumFields.Size = new System.Drawing.Size(153, 22);
			this.cboNumFields.TabIndex = 16;
			this.cboNumFields.Visible = false;
			// 
			// optLandscape
			// 
			this.optLandscape.AutoSize = true;
			this.optLandscape.BackColor = System.Drawing.SystemColors.Highlight;
			this.optLandscape.Checked = true;
			this.optLandscape.Cursor = System.Windows.Forms.Cursors.Default;
			this.optLandscape.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optLandscape.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optLandscape.Location = new System.Drawing.Point(8, 208);
			this.optLandscape.Name = "optLandscape";
			this.optLandscape.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optLandscape.Size = new System.Drawing.Size(91, 18);
			this.optLandscape.TabIndex = 15;
			this.optLandscape.TabStop = true;
			this.optLandscape.Text = "&Quer§02884§";
			this.optLandscape.UseVisualStyleBackColor = false;
			// 
			// optPortrait
			// 
			this.optPortrait.AutoSize = true;
			this.optPortrait.BackColor = System.Drawing.SystemColors.Highlight;
			this.optPortrait.Cursor = System.Windows.Forms.Cursors.Default;
			this.optPortrait.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optPortrait.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optPortrait.Location = new System.Drawing.Point(8, 184);
			this.optPortrait.Name = "optPortrait";
			this.optPortrait.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optPortrait.Size = new System.Drawing.Size(112, 18);
			this.optPortrait.TabIndex = 14;
			this.optPortrait.Text = "&Hochkant§02885§";
			this.optPortrait.UseVisualStyleBackColor = false;
			// 
			// chkMaximum
			// 
			this.chkMaximum.AutoSize = true;
			this.chkMaximum.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkMaximum.Checked = true;
			this.chkMaximum.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMaximum.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkMaximum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkMaximum.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkMaximum.Location = new System.Drawing.Point(8, 48);
			this.chkMaximum.Name = "chkMaximum";
			this.chkMaximum.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkMaximum.Size = new System.Drawing.Size(241, 18);
			this.chkMaximum.TabIndex = 1;
			this.chkMaximum.Text = "Rätsel so groß wie &möglich drucken§02886§";
			this.chkMaximum.UseVisualStyleBackColor = false;
			// 
			// chkLine
			// 
			this.chkLine.AutoSize = true;
			this.chkLine.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkLine.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkLine.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkLine.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkLine.Location = new System.Drawing.Point(8, 152);
			this.chkLine.Name = "chkLine";
			this.chkLine.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkLine.Size = new System.Drawing.Size(273, 18);
			this.chkLine.TabIndex = 10;
			this.chkLine.Text = "Senkre&chte Trennlinie zwischen Kolumnen§02887§";
			this.chkLine.UseVisualStyleBackColor = false;
			// 
			// txtRowDist
			// 
			this.txtRowDist.AcceptsReturn = true;
			this.txtRowDist.BackColor = System.Drawing.SystemColors.Window;
			this.txtRowDist.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtRowDist.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRowDist.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtRowDist.Location = new System.Drawing.Point(112, 101);
			this.txtRowDist.MaxLength = 0;
			this.txtRowDist.Name = "txtRowDist";
			this.txtRowDist.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtRowDist.Size = new System.Drawing.Size(33, 20);
			this.txtRowDist.TabIndex = 6;
			this.txtRowDist.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtFontSize
			// 
			this.txtFontSize.AcceptsReturn = true;
			this.txtFontSize.BackColor = System.Drawing.SystemColors.Window;
			this.txtFontSize.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtFontSize.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFontSize.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtFontSize.Location = new System.Drawing.Point(112, 77);
			this.txtFontSize.MaxLength = 0;
			this.txtFontSize.Name = "txtFontSize";
			this.txtFontSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtFontSize.Size = new System.Drawing.Size(33, 20);
			this.txtFontSize.TabIndex = 4;
			this.txtFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCols
			// 
			this.txtCols.AcceptsReturn = true;
			this.txtCols.BackColor = System.Drawing.SystemColors.Window;
			this.txtCols.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCols.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCols.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCols.Location = new System.Drawing.Point(112, 125);
			this.txtCols.MaxLength = 0;
			this.txtCols.Name = "txtCols";
			this.txtCols.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCols.Size = new System.Drawing.Size(33, 20);
			this.txtCols.TabIndex = 9;
			this.txtCols.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtBrdLeft
			// 
			this.txtBrdLeft.AcceptsReturn = true;
			this.txtBrdLeft.BackColor = System.Drawing.SystemColors.Window;
			this.txtBrdLeft.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtBrdLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBrdLeft.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBrdLeft.Location = new System.Drawing.Point(72, 45);
			this.txtBrdLeft.MaxLength = 0;
			this.txtBrdLeft.Name = "txtBrdLeft";
			this.txtBrdLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtBrdLeft.Size = new System.Drawing.Size(33, 20);
			this.txtBrdLeft.TabIndex = 2;
			this.txtBrdLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtBrdBottom
			// 
			this.txtBrdBottom.AcceptsReturn = true;
			this.txtBrdBottom.BackColor = System.Drawing.SystemColors.Window;
			this.txtBrdBottom.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtBrdBottom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBrdBottom.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBrdBottom.Location = new System.Drawing.Point(72, 117);
			this.txtBrdBottom.MaxLength = 0;
			this.txtBrdBottom.Name = "txtBrdBottom";
			this.txtBrdBottom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtBrdBottom.Size = new System.Drawing.Size(33, 20);
			this.txtBrdBottom.TabIndex = 11;
			this.txtBrdBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtBrdTop
			// 
			this.txtBrdTop.AcceptsReturn = true;
			this.txtBrdTop.BackColor = System.Drawing.SystemColors.Window;
			this.txtBrdTop.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtBrdTop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBrdTop.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBrdTop.Location = new System.Drawing.Point(72, 93);
			this.txtBrdTop.MaxLength = 0;
			this.txtBrdTop.Name = "txtBrdTop";
			this.txtBrdTop.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtBrdTop.Size = new System.Drawing.Size(33, 20);
			this.txtBrdTop.TabIndex = 8;
			this.txtBrdTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtBrdRight
			// 
			this.txtBrdRight.AcceptsReturn = true;
			this.txtBrdRight.BackColor = System.Drawing.SystemColors.Window;
			this.txtBrdRight.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtBrdRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBrdRight.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBrdRight.Location = new System.Drawing.Point(72, 69);
			this.txtBrdRight.MaxLength = 0;
			this.txtBrdRight.Name = "txtBrdRight";
			this.txtBrdRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtBrdRight.Size = new System.Drawing.Size(33, 20);
			this.txtBrdRight.TabIndex = 5;
			this.txtBrdRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblDirection
			// 
			this.lblDirection.AutoSize = true;
			this.lblDirection.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblDirection.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDirection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDirection.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblDirection.Location = new System.Drawing.Point(8, 160);
			this.lblDirection.Name = "lblDirection";
			this.lblDirection.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDirection.Size = new System.Drawing.Size(132, 16);
			this.lblDirection.TabIndex = 13;
			this.lblDirection.Text = "Ausrichtung§02888§";
			// 
			// lblSearchBorders
			// 
			this.lblSearchBorders.AutoSize = true;
			this.lblSearchBorders.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSearchBorders.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSearchBorders.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSearchBorders.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSearchBorders.Location = new System.Drawing.Point(8, 140);
			this.lblSearchBorders.Name = "lblSearchBorders";
			this.lblSearchBorders.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSearchBorders.Size = new System.Drawing.Size(117, 14);
			this.lblSearchBorders.TabIndex = 13;
			this.lblSearchBorders.Text = "Markierungen:§02889§";
			this.lblSearchBorders.Visible = false;
			// 
			// lblSearchLetters
			// 
			this.lblSearchLetters.AutoSize = true;
			this.lblSearchLetters.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSearchLetters.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSearchLetters.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSearchLetters.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSearchLetters.Location = new System.Drawing.Point(8, 116);
			this.lblSearchLetters.Name = "lblSearchLetters";
			this.lblSearchLetters.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSearchLetters.Size = new System.Drawing.Size(110, 14);
			this.lblSearchLetters.TabIndex = 9;
			this.lblSearchLetters.Text = "Buchstaben:§02890§";
			this.lblSearchLetters.Visible = false;
			// 
			// lblField
			// 
			this.lblField.AutoSize = true;
			this.lblField.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblField.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblField.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblField.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblField.Location = new System.Drawing.Point(8, 16);
			this.lblField.Name = "lblField";
			this.lblField.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblField.Size = new System.Drawing.Size(120, 16);
			this.lblField.TabIndex = 0;
			this.lblField.Text = "Rätselfeld§02891§";
			// 
			// lblBlacks
			// 
			this.lblBlacks.AutoSize = true;
			this.lblBlacks.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBlacks.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBlacks.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBlacks.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBlacks.Location = new System.Drawing.Point(8, 132);
			this.lblBlacks.Name = "lblBlacks";
			this.lblBlacks.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBlacks.Size = new System.Drawing.Size(140, 14);
			this.lblBlacks.TabIndex = 11;
			this.lblBlacks.Text = "'Schwarze' Felder:§02892§";
			this.lblBlacks.Visible = false;
			// 
			// lblContent
			// 
			this.lblContent.AutoSize = true;
			this.lblContent.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblContent.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblContent.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblContent.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblContent.Location = new System.Drawing.Point(8, 108);
			this.lblContent.Name = "lblContent";
			this.lblContent.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblContent.Size = new System.Drawing.Size(100, 14);
			this.lblContent.TabIndex = 7;
			this.lblContent.Text = "Te&xtfelder:§02893§";
			this.lblContent.Visible = false;
			// 
			// lblNumFields
			// 
			this.lblNumFields.AutoSize = true;
			this.lblNumFields.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblNumFields.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblNumFields.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumFields.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblNumFields.Location = new System.Drawing.Point(8, 156);
			this.lblNumFields.Name = "lblNumFields";
			this.lblNumFields.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblNumFields.Size = new System.Drawing.Size(113, 14);
			this.lblNumFields.TabIndex = 15;
			this.lblNumFields.Text = "&Zahlenfelder:§02894§";
			this.lblNumFields.Visible = false;
			// 
			// lblBorderSoftCapt
			// 
			this.lblBorderSoftCapt.AutoSize = true;
			this.lblBorderSoftCapt.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBorderSoftCapt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBorderSoftCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBorderSoftCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBorderSoftCapt.Location = new System.Drawing.Point(8, 248);
			this.lblBorderSoftCapt.Name = "lblBorderSoftCapt";
			this.lblBorderSoftCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBorderSoftCapt.Size = new System.Drawing.Size(144, 14);
			this.lblBorderSoftCapt.TabIndex = 20;
			this.lblBorderSoftCapt.Text = "Rahmen in &Wörtern:§02895§";
			// 
			// lblBorderSolidCapt
			// 
			this.lblBorderSolidCapt.AutoSize = true;
			this.lblBorderSolidCapt.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBorderSolidCapt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBorderSolidCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBorderSolidCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBorderSolidCapt.Location = new System.Drawing.Point(8, 224);
			this.lblBorderSolidCapt.Name = "lblBorderSolidCapt";
			this.lblBorderSolidCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBorderSolidCapt.Size = new System.Drawing.Size(131, 14);
			this.lblBorderSolidCapt.TabIndex = 18;
			this.lblBorderSolidCapt.Text = "&Äußere Rahmen:§02896§";
			// 
			// lblHeightUnit
			// 
			this.lblHeightUnit.AutoSize = true;
			this.lblHeightUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblHeightUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblHeightUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeightUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblHeightUnit.Location = new System.Drawing.Point(264, 72);
			this.lblHeightUnit.Name = "lblHeightUnit";
			this.lblHeightUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblHeightUnit.Size = new System.Drawing.Size(63, 14);
			this.lblHeightUnit.TabIndex = 6;
			this.lblHeightUnit.Text = "cm§02897§";
			// 
			// lblWidthUnit
			// 
			this.lblWidthUnit.AutoSize = true;
			this.lblWidthUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblWidthUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblWidthUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWidthUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblWidthUnit.Location = new System.Drawing.Point(184, 72);
			this.lblWidthUnit.Name = "lblWidthUnit";
			this.lblWidthUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblWidthUnit.Size = new System.Drawing.Size(63, 14);
			this.lblWidthUnit.TabIndex = 4;
			this.lblWidthUnit.Text = "cm§02898§";
			// 
			// lblMaxSize
			// 
			this.lblMaxSize.AutoSize = true;
			this.lblMaxSize.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblMaxSize.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblMaxSize.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMaxSize.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblMaxSize.Location = new System.Drawing.Point(8, 72);
			this.lblMaxSize.Name = "lblMaxSize";
			this.lblMaxSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblMaxSize.Size = new System.Drawing.Size(140, 14);
			this.lblMaxSize.TabIndex = 2;
			this.lblMaxSize.Text = "Max. &Breite / Höhe:§02899§";
			// 
			// lblHatch
			// 
			this.lblHatch.AutoSize = true;
			this.lblHatch.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblHatch.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblHatch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHatch.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblHatch.Location = new System.Drawing.Point(8, 272);
			this.lblHatch.Name = "lblHatch";
			this.lblHatch.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblHatch.Size = new System.Drawing.Size(99, 14);
			this.lblHatch.TabIndex = 22;
			this.lblHatch.Text = "Schraffur:§02900§";
			// 
			// lblLines
			// 
			this.lblLines.AutoSize = true;
			this.lblLines.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLines.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLines.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLines.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLines.Location = new System.Drawing.Point(8, 196);
			this.lblLines.Name = "lblLines";
			this.lblLines.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLines.Size = new System.Drawing.Size(226, 16);
			this.lblLines.TabIndex = 17;
			this.lblLines.Text = "Linienstärke / Liniendichte§02901§";
			// 
			// lblRowDistUnit
			// 
			this.lblRowDistUnit.AutoSize = true;
			this.lblRowDistUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblRowDistUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblRowDistUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRowDistUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblRowDistUnit.Location = new System.Drawing.Point(152, 104);
			this.lblRowDistUnit.Name = "lblRowDistUnit";
			this.lblRowDistUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblRowDistUnit.Size = new System.Drawing.Size(205, 14);
			this.lblRowDistUnit.TabIndex = 7;
			this.lblRowDistUnit.Text = "{{Zeilenabstand:}} cm zusätzlich§02902§";
			// 
			// lblRowDist
			// 
			this.lblRowDist.AutoSize = true;
			this.lblRowDist.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblRowDist.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblRowDist.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRowDist.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblRowDist.Location = new System.Drawing.Point(8, 104);
			this.lblRowDist.Name = "lblRowDist";
			this.lblRowDist.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblRowDist.Size = new System.Drawing.Size(120, 14);
			this.lblRowDist.TabIndex = 5;
			this.lblRowDist.Text = "Ze&ilenabstand:§02903§";
			// 
			// lblFontSiz
			// 
			this.lblFontSiz.AutoSize = true;
			this.lblFontSiz.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFontSiz.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFontSiz.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFontSiz.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFontSiz.Location = new System.Drawing.Point(8, 80);
			this.lblFontSiz.Name = "lblFontSiz";
			this.lblFontSiz.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFontSiz.Size = new System.Drawing.Size(113, 14);
			this.lblFontSiz.TabIndex = 3;
			this.lblFontSiz.Text = "Schriftgr&öße:§02904§";
			// 
			// lblCols
			// 
			this.lblCols.AutoSize = true;
			this.lblCols.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblCols.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCols.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCols.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblCols.Location = new System.Drawing.Point(8, 128);
			this.lblCols.Name = "lblCols";
			this.lblCols.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCols.Size = new System.Drawing.Size(99, 14);
			this.lblCols.TabIndex = 8;
			this.lblCols.Text = "Kolum&nen:§02905§";
			// 
			// lblQuestions
			// 
			this.lblQuestions.AutoSize = true;
			this.lblQuestions.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblQuestions.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblQuestions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQuestions.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblQuestions.Location = new System.Drawing.Point(8, 16);
			this.lblQuestions.Name = "lblQuestions";
			this.lblQuestions.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblQuestions.Size = new System.Drawing.Size(102, 16);
			this.lblQuestions.TabIndex = 0;
			this.lblQuestions.Text = "Fragen§02906§";
			// 
			// lblBrdTopUnit
			// 
			this.lblBrdTopUnit.AutoSize = true;
			this.lblBrdTopUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBrdTopUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBrdTopUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrdTopUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBrdTopUnit.Location = new System.Drawing.Point(112, 96);
			this.lblBrdTopUnit.Name = "lblBrdTopUnit";
			this.lblBrdTopUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBrdTopUnit.Size = new System.Drawing.Size(63, 14);
			this.lblBrdTopUnit.TabIndex = 9;
			this.lblBrdTopUnit.Text = "cm§02907§";
			// 
			// lblBrdBottomUnit
			// 
			this.lblBrdBottomUnit.AutoSize = true;
			this.lblBrdBottomUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBrdBottomUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBrdBottomUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrdBottomUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBrdBottomUnit.Location = new System.Drawing.Point(112, 120);
			this.lblBrdBottomUnit.Name = "lblBrdBottomUnit";
			this.lblBrdBottomUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBrdBottomUnit.Size = new System.Drawing.Size(63, 14);
			this.lblBrdBottomUnit.TabIndex = 12;
			this.lblBrdBottomUnit.Text = "cm§02908§";
			// 
			// lblBrdLeftUnit
			// 
			this.lblBrdLeftUnit.AutoSize = true;
			this.lblBrdLeftUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBrdLeftUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBrdLeftUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrdLeftUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBrdLeftUnit.Location = new System.Drawing.Point(112, 48);
			this.lblBrdLeftUnit.Name = "lblBrdLeftUnit";
			this.lblBrdLeftUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBrdLeftUnit.Size = new System.Drawing.Size(63, 14);
			this.lblBrdLeftUnit.TabIndex = 3;
			this.lblBrdLeftUnit.Text = "cm§02909§";
			// 
			// lblBrdRightUnit
			// 
			this.lblBrdRightUnit.AutoSize = true;
			this.lblBrdRightUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBrdRightUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBrdRightUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrdRightUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBrdRightUnit.Location = new System.Drawing.Point(112, 72);
			this.lblBrdRightUnit.Name = "lblBrdRightUnit";
			this.lblBrdRightUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBrdRightUnit.Size = new System.Drawing.Size(63, 14);
			this.lblBrdRightUnit.TabIndex = 6;
			this.lblBrdRightUnit.Text = "cm§02910§";
			// 
			// lblBrd
			// 
			this.lblBrd.AutoSize = true;
			this.lblBrd.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBrd.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBrd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrd.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBrd.Location = new System.Drawing.Point(8, 16);
			this.lblBrd.Name = "lblBrd";
			this.lblBrd.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBrd.Size = new System.Drawing.Size(134, 16);
			this.lblBrd.TabIndex = 0;
			this.lblBrd.Text = "Druckränder§02911§";
			// 
			// lblBrdLeft
			// 
			this.lblBrdLeft.AutoSize = true;
			this.lblBrdLeft.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBrdLeft.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBrdLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrdLeft.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBrdLeft.Location = new System.Drawing.Point(8, 48);
			this.lblBrdLeft.Name = "lblBrdLeft";
			this.lblBrdLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBrdLeft.Size = new System.Drawing.Size(77, 14);
			this.lblBrdLeft.TabIndex = 1;
			this.lblBrdLeft.Text = "&Links:§02912§";
			// 
			// lblBrdRight
			// 
			this.lblBrdRight.AutoSize = true;
			this.lblBrdRight.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBrdRight.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBrdRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrdRight.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBrdRight.Location = new System.Drawing.Point(8, 72);
			this.lblBrdRight.Name = "lblBrdRight";
			this.lblBrdRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBrdRight.Size = new System.Drawing.Size(86, 14);
			this.lblBrdRight.TabIndex = 4;
			this.lblBrdRight.Text = "R&echts:§02913§";
			// 
			// lblBrdTop
			// 
			this.lblBrdTop.AutoSize = true;
			this.lblBrdTop.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBrdTop.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBrdTop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrdTop.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBrdTop.Location = new System.Drawing.Point(8, 96);
			this.lblBrdTop.Name = "lblBrdTop";
			this.lblBrdTop.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBrdTop.Size = new System.Drawing.Size(78, 14);
			this.lblBrdTop.TabIndex = 7;
			this.lblBrdTop.Text = "&Oben:§02914§";
			// 
			// lblBrdBottom
			// 
			this.lblBrdBottom.AutoSize = true;
			this.lblBrdBottom.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblBrdBottom.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblBrdBottom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBrdBottom.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblBrdBottom.Location = new System.Drawing.Point(8, 120);
			this.lblBrdBottom.Name = "lblBrdBottom";
			this.lblBrdBottom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBrdBottom.Size = new System.Drawing.Size(80, 14);
			this.lblBrdBottom.TabIndex = 10;
			this.lblBrdBottom.Text = "&Unten:§02915§";
			// 
			// tabCross
			// 
			this.tabCross.Controls.Add(this.tpgField);
			this.tabCross.Controls.Add(this.tpgQuestions);
			this.tabCross.Controls.Add(this.tpgBorders);
			this.tabCross.Font = new System.Drawing.Font("Arial", 8.25F);
			this.tabCross.Location = new System.Drawing.Point(12, 12);
			this.tabCross.Name = "tabCross";
			this.tabCross.SelectedIndex = 0;
			this.tabCross.Size = new System.Drawing.Size(304, 416);
			this.tabCross.TabIndex = 0;
			// 
			// tpgField
			// 
			this.tpgField.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgField.Controls.Add(this.lblHeightUnit);
			this.tpgField.Controls.Add(this.cboNumFields);
			this.tpgField.Controls.Add(this.cboBlacks);
			this.tpgField.Controls.Add(this.cboContent);
			this.tpgField.Controls.Add(this.txtHeight);
			this.tpgField.Controls.Add(this.txtWidth);
			this.tpgField.Controls.Add(this.cboHatchLines);
			this.tpgField.Controls.Add(this.cboHatch);
			this.tpgField.Controls.Add(this.cboBorderSolid);
			this.tpgField.Controls.Add(this.cboBorderSoft);
			this.tpgField.Controls.Add(this.cboSearchMarks);
			this.tpgField.Controls.Add(this.cboSearchLetters);
			this.tpgField.Controls.Add(this.lblNumFields);
			this.tpgField.Controls.Add(this.lblContent);
			this.tpgField.Controls.Add(this.lblBlacks);
			this.tpgField.Controls.Add(this.chkMaximum);
			this.tpgField.Controls.Add(this.lblLines);
			this.tpgField.Controls.Add(this.lblHatch);
			this.tpgField.Controls.Add(this.lblMaxSize);
			this.tpgField.Controls.Add(this.lblBorderSolidCapt);
			this.tpgField.Controls.Add(this.lblBorderSoftCapt);
			this.tpgField.Controls.Add(this.lblField);
			this.tpgField.Controls.Add(this.lblSearchLetters);
			this.tpgField.Controls.Add(this.lblSearchBorders);
			this.tpgField.Controls.Add(this.lblWidthUnit);
			this.tpgField.Font = new System.Drawing.Font("Arial", 8.25F);
			this.tpgField.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgField.Location = new System.Drawing.Point(4, 23);
			this.tpgField.Name = "tpgField";
			this.tpgField.Padding = new System.Windows.Forms.Padding(3);
			this.tpgField.Size = new System.Drawing.Size(296, 389);
			this.tpgField.TabIndex = 0;
			this.tpgField.Text = "Rätsel§02916§";
			// 
			// tpgQuestions
			// 
			this.tpgQuestions.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgQuestions.Controls.Add(this.cboSearchText);
			this.tpgQuestions.Controls.Add(this.lblRowDistUnit);
			this.tpgQuestions.Controls.Add(this.txtCols);
			this.tpgQuestions.Controls.Add(this.txtFontSize);
			this.tpgQuestions.Controls.Add(this.txtRowDist);
			this.tpgQuestions.Controls.Add(this.lblSearchText);
			this.tpgQuestions.Controls.Add(this.lblQuestions);
			this.tpgQuestions.Controls.Add(this.lblCols);
			this.tpgQuestions.Controls.Add(this.lblFontSiz);
			this.tpgQuestions.Controls.Add(this.lblRowDist);
			this.tpgQuestions.Controls.Add(this.chkLine);
			this.tpgQuestions.Font = new System.Drawing.Font("Arial", 8.25F);
			this.tpgQuestions.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgQuestions.Location = new System.Drawing.Point(4, 23);
			this.tpgQuestions.Name = "tpgQuestions";
			this.tpgQuestions.Padding = new System.Windows.Forms.Padding(3);
			this.tpgQuestions.Size = new System.Drawing.Size(296, 389);
			this.tpgQuestions.TabIndex = 1;
			this.tpgQuestions.Text = "Fragen§02917§";
			// 
			// lblSearchText
			// 
			this.lblSearchText.AutoSize = true;
			this.lblSearchText.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSearchText.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSearchText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSearchText.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSearchText.Location = new System.Drawing.Point(8, 56);
			this.lblSearchText.Name = "lblSearchText";
			this.lblSearchText.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSearchText.Size = new System.Drawing.Size(128, 14);
			this.lblSearchText.TabIndex = 1;
			this.lblSearchText.Text = "Fragen drucken:§02918§";
			// 
			// tpgBorders
			// 
			this.tpgBorders.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgBorders.Controls.Add(this.lblBrdRightUnit);
			this.tpgBorders.Controls.Add(this.lblBrdLeftUnit);
			this.tpgBorders.Controls.Add(this.lblBrdBottomUnit);
			this.tpgBorders.Controls.Add(this.lblBrdTopUnit);
			this.tpgBorders.Controls.Add(this.txtBrdLeft);
			this.tpgBorders.Controls.Add(this.txtBrdBottom);
			this.tpgBorders.Controls.Add(this.txtBrdTop);
			this.tpgBorders.Controls.Add(this.txtBrdRight);
			this.tpgBorders.Controls.Add(this.lblBrd);
			this.tpgBorders.Controls.Add(this.lblBrdBottom);
			this.tpgBorders.Controls.Add(this.lblDirection);
			this.tpgBorders.Controls.Add(this.optPortrait);
			this.tpgBorders.Controls.Add(this.lblBrdTop);
			this.tpgBorders.Controls.Add(this.optLandscape);
			this.tpgBorders.Controls.Add(this.lblBrdRight);
			this.tpgBorders.Controls.Add(this.lblBrdLeft);
			this.tpgBorders.Font = new System.Drawing.Font("Arial", 8.25F);
			this.tpgBorders.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgBorders.Location = new System.Drawing.Point(4, 23);
			this.tpgBorders.Name = "tpgBorders";
			this.tpgBorders.Size = new System.Drawing.Size(296, 389);
			this.tpgBorders.TabIndex = 2;
			this.tpgBorders.Text = "Druckränder§02919§";
			// 
			// picPage
			// 
			this.picPage.BackColor = System.Drawing.SystemColors.Window;
			this.picPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPage.Cursor = System.Windows.Forms.Cursors.Default;
			this.picPage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.picPage.ForeColor = System.Drawing.SystemColors.WindowText;
			this.picPage.Location = new System.Drawing.Point(340, 124);
			this.picPage.Name = "picPage";
			this.picPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picPage.Size = new System.Drawing.Size(153, 217);
			this.picPage.TabIndex = 181;
			this.picPage.TabStop = false;
			// 
			// lblPage
			// 
			this.lblPage.AutoSize = true;
			this.lblPage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblPage.Location = new System.Drawing.Point(340, 100);
			this.lblPage.Name = "lblPage";
			this.lblPage.Size = new System.Drawing.Size(103, 16);
			this.lblPage.TabIndex = 1;
			this.lblPage.Text = "Skizze:§02920§";
			this.lblPage.Visible = false;
			// 
			// wPrintCross
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.lblPage);
			this.Controls.Add(this.tabCross);
			this.Controls.Add(this.picPage);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Location = new System.Drawing.Point(-4, -4);
			this.Name = "wPrintCross";
			this.Size = new System.Drawing.Size(506, 439);
			this.tabCross.ResumeLayout(false);
			this.tpgField.ResumeLayout(false);
			this.tpgField.PerformLayout();
			this.tpgQuestions.ResumeLayout(false);
			this.tpgQuestions.PerformLayout();
			this.tpgBorders.ResumeLayout(false);
			this.tpgBorders.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			this.chkMaximum.CheckStateChanged += new System.EventHandler(this.chkMaximum_CheckStateChanged);
			this.optLandscape.CheckedChanged += new System.EventHandler(this.optLANDSCAPE_OR_PORTRAIT_CheckedChanged);
			this.optPortrait.CheckedChanged += new System.EventHandler(this.optLANDSCAPE_OR_PORTRAIT_CheckedChanged);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.picPage.Paint += new System.Windows.Forms.PaintEventHandler(this.picPage_Paint);
			this.tabCross.SelectedIndexChanged += new System.EventHandler(this.tabCross_SelectedIndexChanged);
			this.chkLine.CheckStateChanged += new System.EventHandler(this.chkLine_CheckStateChanged);
		}
	}
}
