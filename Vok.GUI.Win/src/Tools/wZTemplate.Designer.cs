using System;

namespace Vok.GUI.Win.Tools
{
	class wZTemplate : global::System.Windows.Forms.Form
	{
		private global::System.ComponentModel.IContainer components;

		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.ToolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
			this.chkShowCodes = new global::System.Windows.Forms.CheckBox();
			this.lblDatTemp = new global::System.Windows.Forms.Label();
			this.cmdDown = new global::System.Windows.Forms.Button();
			this.cmdUp = new global::System.Windows.Forms.Button();
			this.txtText = new global::System.Windows.Forms.TextBox();
			this.cboSort = new global::System.Windows.Forms.ComboBox();
			this.optSortByABC = new global::System.Windows.Forms.RadioButton();
			this.optSortByChar = new global::System.Windows.Forms.RadioButton();
			this.optSortByKey = new global::System.Windows.Forms.RadioButton();
			this.pnlFilter = new global::System.Windows.Forms.Panel();
			this.optNoFilter = new global::System.Windows.Forms.RadioButton();
			this.optFilter = new global::System.Windows.Forms.RadioButton();
			this.Label2 = new global::System.Windows.Forms.Label();
			this.cboLang = new global::System.Windows.Forms.ComboBox();
			this.cboFont = new global::System.Windows.Forms.ComboBox();
			this.txtFont = new global::System.Windows.Forms.TextBox();
			this.txtLang = new global::System.Windows.Forms.TextBox();
			this.chkActive = new global::System.Windows.Forms.CheckBox();
			this.chkFont = new global::System.Windows.Forms.CheckBox();
			this.chkLang = new global::System.Windows.Forms.CheckBox();
			this.txtName = new global::System.Windows.Forms.TextBox();
			this.lstTemp = new global::System.Windows.Forms.ListBox();
			this.cmdOK = new global::System.Windows.Forms.Button();
			this.cmdCancel = new global::System.Windows.Forms.Button();
			this.cmdClear = new global::System.Windows.Forms.Button();
			this.cmdAdd = new global::System.Windows.Forms.Button();
			this.lblTest = new global::System.Windows.Forms.Label();
			this.lblSort = new global::System.Windows.Forms.Label();
			this.lblFont = new global::System.Windows.Forms.Label();
			this.lblLang = new global::System.Windows.Forms.Label();
			this.Label1 = new global::System.Windows.Forms.Label();
			this.pnlTemplate = new global::System.Windows.Forms.Panel();
			this.pnlFilter.SuspendLayout();
			this.pnlTemplate.SuspendLayout();
			this.SuspendLayout();
			//
			//chkShowCodes
			//
			this.chkShowCodes.AutoSize = true;
			this.chkShowCodes.BackColor = global::System.Drawing.SystemColors.Control;
			this.chkShowCodes.Checked = true;
			this.chkShowCodes.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.chkShowCodes.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.chkShowCodes.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkShowCodes.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.chkShowCodes.Location = new global::System.Drawing.Point(200, 400);
			this.chkShowCodes.Name = "chkShowCodes";
			this.chkShowCodes.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.chkShowCodes.Size = new global::System.Drawing.Size(128, 18);
			this.chkShowCodes.TabIndex = 13;
			this.chkShowCodes.Text = "Co&des anzeigen§§§§";
			this.chkShowCodes.UseVisualStyleBackColor = false;
			//
			//lblDatTemp
			//
			this.lblDatTemp.BackColor = global::System.Drawing.Color.Red;
			this.lblDatTemp.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDatTemp.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lblDatTemp.ForeColor = global::System.Drawing.Color.Black;
			this.lblDatTemp.Location = new global::System.Drawing.Point(184, 448);
			this.lblDatTemp.Name = "lblDatTemp";
			this.lblDatTemp.Size = new global::System.Drawing.Size(185, 23);
			this.lblDatTemp.TabIndex = 16;
			this.lblDatTemp.Text = "datTemp§§§§";
			this.lblDatTemp.Visible = false;
			//
			//cmdDown
			//
			this.cmdDown.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdDown.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdDown.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cmdDown.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdDown.Location = new global::System.Drawing.Point(280, 88);
			this.cmdDown.Name = "cmdDown";
			this.cmdDown.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdDown.Size = new global::System.Drawing.Size(89, 25);
			this.cmdDown.TabIndex = 4;
			this.cmdDown.Text = "A&bwärts§§§§";
			this.cmdDown.UseVisualStyleBackColor = false;
			//
			//cmdUp
			//
			this.cmdUp.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdUp.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdUp.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cmdUp.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdUp.Location = new global::System.Drawing.Point(280, 64);
			this.cmdUp.Name = "cmdUp";
			this.cmdUp.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdUp.Size = new global::System.Drawing.Size(89, 25);
			this.cmdUp.TabIndex = 3;
			this.cmdUp.Text = "A&ufwärts§§§§";
			this.cmdUp.UseVisualStyleBackColor = false;
			//
			//txtText
			//
			this.txtText.AcceptsReturn = true;
			this.txtText.BackColor = global::System.Drawing.SystemColors.Window;
			this.txtText.Cursor = global::System.Windows.Forms.Cursors.IBeam;
			this.txtText.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.txtText.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.txtText.Location = new global::System.Drawing.Point(32, 144);
			this.txtText.MaxLength = 0;
			this.txtText.Name = "txtText";
			this.txtText.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.txtText.Size = new global::System.Drawing.Size(329, 20);
			this.txtText.TabIndex = 11;
			//
			//cboSort
			//
			this.cboSort.BackColor = global::System.Drawing.SystemColors.Window;
			this.cboSort.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cboSort.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSort.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cboSort.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.cboSort.FormattingEnabled = true;
			this.cboSort.Location = new global::System.Drawing.Point(16, 424);
			this.cboSort.Name = "cboSort";
			this.cboSort.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cboSort.Size = new global::System.Drawing.Size(137, 22);
			this.cboSort.Sorted = true;
			this.cboSort.TabIndex = 11;
			//
			//optSortByABC
			//
			this.optSortByABC.AutoSize = true;
			this.optSortByABC.BackColor = global::System.Drawing.SystemColors.Control;
			this.optSortByABC.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.optSortByABC.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.optSortByABC.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.optSortByABC.Location = new global::System.Drawing.Point(16, 400);
			this.optSortByABC.Name = "optSortByABC";
			this.optSortByABC.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.optSortByABC.Size = new global::System.Drawing.Size(163, 18);
			this.optSortByABC.TabIndex = 10;
			this.optSortByABC.Text = "Nach dem Alph&abet von§§§§";
			this.optSortByABC.UseVisualStyleBackColor = false;
			//
			//optSortByChar
			//
			this.optSortByChar.AutoSize = true;
			this.optSortByChar.BackColor = global::System.Drawing.SystemColors.Control;
			this.optSortByChar.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.optSortByChar.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.optSortByChar.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.optSortByChar.Location = new global::System.Drawing.Point(16, 384);
			this.optSortByChar.Name = "optSortByChar";
			this.optSortByChar.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.optSortByChar.Size = new global::System.Drawing.Size(140, 18);
			this.optSortByChar.TabIndex = 9;
			this.optSortByChar.Text = "Nach Zeichenc&ode§§§§";
			this.optSortByChar.UseVisualStyleBackColor = false;
			//
			//optSortByKey
			//
			this.optSortByKey.AutoSize = true;
			this.optSortByKey.BackColor = global::System.Drawing.SystemColors.Control;
			this.optSortByKey.Checked = true;
			this.optSortByKey.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.optSortByKey.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.optSortByKey.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.optSortByKey.Location = new global::System.Drawing.Point(16, 368);
			this.optSortByKey.Name = "optSortByKey";
			this.optSortByKey.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.optSortByKey.Size = new global::System.Drawing.Size(133, 18);
			this.optSortByKey.TabIndex = 8;
			this.optSortByKey.TabStop = true;
			this.optSortByKey.Text = "Nach Tasten&code§§§§";
			this.optSortByKey.UseVisualStyleBackColor = false;
			//
			//pnlFilter
			//
			this.pnlFilter.BackColor = global::System.Drawing.SystemColors.Control;
			this.pnlFilter.Controls.Add(this.optNoFilter);
			this.pnlFilter.Controls.Add(this.optFilter);
			this.pnlFilter.Controls.Add(this.Label2);
			this.pnlFilter.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.pnlFilter.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.pnlFilter.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.pnlFilter.Location = new global::System.Drawing.Point(200, 344);
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.pnlFilter.Size = new global::System.Drawing.Size(169, 65);
			this.pnlFilter.TabIndex = 12;
			//
			//optNoFilter
			//
			this.optNoFilter.AutoSize = true;
			this.optNoFilter.BackColor = global::System.Drawing.SystemColors.Control;
			this.optNoFilter.Checked = true;
			this.optNoFilter.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.optNoFilter.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.optNoFilter.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.optNoFilter.Location = new global::System.Drawing.Point(0, 24);
			this.optNoFilter.Name = "optNoFilter";
			this.optNoFilter.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.optNoFilter.Size = new global::System.Drawing.Size(109, 18);
			this.optNoFilter.TabIndex = 1;
			this.optNoFilter.TabStop = true;
			this.optNoFilter.Text = "Alle Z&eichen§§§§";
			this.optNoFilter.UseVisualStyleBackColor = false;
			//
			//optFilter
			//
			this.optFilter.AutoSize = true;
			this.optFilter.BackColor = global::System.Drawing.SystemColors.Control;
			this.optFilter.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.optFilter.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.optFilter.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.optFilter.Location = new global::System.Drawing.Point(0, 40);
			this.optFilter.Name = "optFilter";
			this.optFilter.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.optFilter.Size = new global::System.Drawing.Size(160, 18);
			this.optFilter.TabIndex = 2;
			this.optFilter.Text = "&Nur geänderte Zeichen§§§§";
			this.optFilter.UseVisualStyleBackColor = false;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.BackColor = global::System.Drawing.SystemColors.Control;
			this.Label2.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.Label2.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.Label2.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new global::System.Drawing.Point(0, 0);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new global::System.Drawing.Size(76, 14);
			this.Label2.TabIndex = 0;
			this.Label2.Text = "Anzeige§§§§";
			//
			//cboLang
			//
			this.cboLang.BackColor = global::System.Drawing.SystemColors.Window;
			this.cboLang.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cboLang.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLang.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cboLang.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.cboLang.FormattingEnabled = true;
			this.cboLang.Location = new global::System.Drawing.Point(248, 63);
			this.cboLang.Name = "cboLang";
			this.cboLang.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cboLang.Size = new global::System.Drawing.Size(113, 22);
			this.cboLang.Sorted = true;
			this.cboLang.TabIndex = 5;
			//
			//cboFont
			//
			this.cboFont.BackColor = global::System.Drawing.SystemColors.Window;
			this.cboFont.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cboFont.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFont.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cboFont.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.cboFont.FormattingEnabled = true;
			this.cboFont.Location = new global::System.Drawing.Point(248, 103);
			this.cboFont.Name = "cboFont";
			this.cboFont.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cboFont.Size = new global::System.Drawing.Size(113, 22);
			this.cboFont.Sorted = true;
			this.cboFont.TabIndex = 9;
			//
			//txtFont
			//
			this.txtFont.AcceptsReturn = true;
			this.txtFont.BackColor = global::System.Drawing.SystemColors.Window;
			this.txtFont.Cursor = global::System.Windows.Forms.Cursors.IBeam;
			this.txtFont.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.txtFont.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.txtFont.Location = new global::System.Drawing.Point(32, 104);
			this.txtFont.MaxLength = 0;
			this.txtFont.Name = "txtFont";
			this.txtFont.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.txtFont.Size = new global::System.Drawing.Size(209, 20);
			this.txtFont.TabIndex = 7;
			//
			//txtLang
			//
			this.txtLang.AcceptsReturn = true;
			this.txtLang.BackColor = global::System.Drawing.SystemColors.Window;
			this.txtLang.Cursor = global::System.Windows.Forms.Cursors.IBeam;
			this.txtLang.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.txtLang.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.txtLang.Location = new global::System.Drawing.Point(32, 64);
			this.txtLang.MaxLength = 0;
			this.txtLang.Name = "txtLang";
			this.txtLang.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.txtLang.Size = new global::System.Drawing.Size(209, 20);
			this.txtLang.TabIndex = 3;
			//
			//chkActive
			//
			this.chkActive.AutoSize = true;
			this.chkActive.BackColor = global::System.Drawing.SystemColors.Highlight;
			this.chkActive.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.chkActive.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkActive.ForeColor = global::System.Drawing.SystemColors.HighlightText;
			this.chkActive.Location = new global::System.Drawing.Point(8, 8);
			this.chkActive.Name = "chkActive";
			this.chkActive.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.chkActive.Size = new global::System.Drawing.Size(213, 18);
			this.chkActive.TabIndex = 0;
			this.chkActive.Text = "Schablone &verwenden. Name:§§§§";
			this.chkActive.UseVisualStyleBackColor = false;
			//
			//chkFont
			//
			this.chkFont.AutoSize = true;
			this.chkFont.BackColor = global::System.Drawing.SystemColors.Highlight;
			this.chkFont.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.chkFont.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkFont.ForeColor = global::System.Drawing.SystemColors.HighlightText;
			this.chkFont.Location = new global::System.Drawing.Point(8, 88);
			this.chkFont.Name = "chkFont";
			this.chkFont.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.chkFont.Size = new global::System.Drawing.Size(260, 18);
			this.chkFont.TabIndex = 6;
			this.chkFont.Text = "Nur für folgende Zeichens&ätze verwenden:§§§§";
			this.chkFont.UseVisualStyleBackColor = false;
			//
			//chkLang
			//
			this.chkLang.AutoSize = true;
			this.chkLang.BackColor = global::System.Drawing.SystemColors.Highlight;
			this.chkLang.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.chkLang.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.chkLang.ForeColor = global::System.Drawing.SystemColors.HighlightText;
			this.chkLang.Location = new global::System.Drawing.Point(8, 48);
			this.chkLang.Name = "chkLang";
			this.chkLang.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.chkLang.Size = new global::System.Drawing.Size(241, 18);
			this.chkLang.TabIndex = 2;
			this.chkLang.Text = "Nur für folgende &Sprachen verwenden:§§§§";
			this.chkLang.UseVisualStyleBackColor = false;
			//
			//txtName
			//
			this.txtName.AcceptsReturn = true;
			this.txtName.BackColor = global::System.Drawing.SystemColors.Window;
			this.txtName.Cursor = global::System.Windows.Forms.Cursors.IBeam;
			this.txtName.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.txtName.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.txtName.Location = new global::System.Drawing.Point(32, 24);
			this.txtName.MaxLength = 0;
			this.txtName.Name = "txtName";
			this.txtName.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.txtName.Size = new global::System.Drawing.Size(329, 20);
			this.txtName.TabIndex = 1;
			//
			//lstTemp
			//
			this.lstTemp.BackColor = global::System.Drawing.SystemColors.Window;
			this.lstTemp.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.lstTemp.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lstTemp.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.lstTemp.FormattingEnabled = true;
			this.lstTemp.ItemHeight = 16;
			this.lstTemp.Location = new global::System.Drawing.Point(16, 32);
			this.lstTemp.Name = "lstTemp";
			this.lstTemp.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lstTemp.Size = new global::System.Drawing.Size(249, 116);
			this.lstTemp.TabIndex = 1;
			//
			//cmdOK
			//
			this.cmdOK.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdOK.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cmdOK.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdOK.Location = new global::System.Drawing.Point(280, 424);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new global::System.Drawing.Size(89, 25);
			this.cmdOK.TabIndex = 15;
			this.cmdOK.Text = "&OK§§§§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Visible = false;
			//
			//cmdCancel
			//
			this.cmdCancel.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdCancel.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cmdCancel.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdCancel.Location = new global::System.Drawing.Point(184, 424);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new global::System.Drawing.Size(89, 25);
			this.cmdCancel.TabIndex = 14;
			this.cmdCancel.Text = "&Abbrechen§§§§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Visible = false;
			//
			//cmdClear
			//
			this.cmdClear.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdClear.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdClear.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cmdClear.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdClear.Location = new global::System.Drawing.Point(280, 120);
			this.cmdClear.Name = "cmdClear";
			this.cmdClear.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdClear.Size = new global::System.Drawing.Size(89, 25);
			this.cmdClear.TabIndex = 5;
			this.cmdClear.Text = "&Löschen§§§§";
			this.cmdClear.UseVisualStyleBackColor = false;
			//
			//cmdAdd
			//
			this.cmdAdd.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdAdd.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdAdd.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cmdAdd.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdAdd.Location = new global::System.Drawing.Point(280, 32);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdAdd.Size = new global::System.Drawing.Size(89, 25);
			this.cmdAdd.TabIndex = 2;
			this.cmdAdd.Text = "Hin&zufügen§§§§";
			this.cmdAdd.UseVisualStyleBackColor = false;
			//
			//lblTest
			//
			this.lblTest.AutoSize = true;
			this.lblTest.BackColor = global::System.Drawing.SystemColors.Highlight;
			this.lblTest.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.lblTest.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lblTest.ForeColor = global::System.Drawing.SystemColors.HighlightText;
			this.lblTest.Location = new global::System.Drawing.Point(8, 128);
			this.lblTest.Name = "lblTest";
			this.lblTest.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblTest.Size = new global::System.Drawing.Size(172, 14);
			this.lblTest.TabIndex = 10;
			this.lblTest.Text = "Test&feld für diese Schablone:§§§§";
			//
			//lblSort
			//
			this.lblSort.AutoSize = true;
			this.lblSort.BackColor = global::System.Drawing.SystemColors.Control;
			this.lblSort.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.lblSort.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lblSort.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.lblSort.Location = new global::System.Drawing.Point(16, 344);
			this.lblSort.Name = "lblSort";
			this.lblSort.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblSort.Size = new global::System.Drawing.Size(157, 14);
			this.lblSort.TabIndex = 7;
			this.lblSort.Text = "Sortierung der Tabelle:§§§§";
			//
			//lblFont
			//
			this.lblFont.AutoSize = true;
			this.lblFont.BackColor = global::System.Drawing.SystemColors.Highlight;
			this.lblFont.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.lblFont.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lblFont.ForeColor = global::System.Drawing.SystemColors.HighlightText;
			this.lblFont.Location = new global::System.Drawing.Point(248, 88);
			this.lblFont.Name = "lblFont";
			this.lblFont.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblFont.Size = new global::System.Drawing.Size(89, 14);
			this.lblFont.TabIndex = 8;
			this.lblFont.Text = "Hinzuf&ügen:§§§§";
			//
			//lblLang
			//
			this.lblLang.AutoSize = true;
			this.lblLang.BackColor = global::System.Drawing.SystemColors.Highlight;
			this.lblLang.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.lblLang.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.lblLang.ForeColor = global::System.Drawing.SystemColors.HighlightText;
			this.lblLang.Location = new global::System.Drawing.Point(248, 48);
			this.lblLang.Name = "lblLang";
			this.lblLang.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblLang.Size = new global::System.Drawing.Size(89, 14);
			this.lblLang.TabIndex = 4;
			this.lblLang.Text = "&Hinzufügen:§§§§";
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.BackColor = global::System.Drawing.SystemColors.Control;
			this.Label1.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.Label1.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.Label1.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new global::System.Drawing.Point(16, 8);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new global::System.Drawing.Size(163, 16);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "&Tastaturschablonen:§§§§";
			//
			//pnlTemplate
			//
			this.pnlTemplate.BackColor = global::System.Drawing.SystemColors.Highlight;
			this.pnlTemplate.Controls.Add(this.txtText);
			this.pnlTemplate.Controls.Add(this.cboLang);
			this.pnlTemplate.Controls.Add(this.cboFont);
			this.pnlTemplate.Controls.Add(this.txtFont);
			this.pnlTemplate.Controls.Add(this.txtLang);
			this.pnlTemplate.Controls.Add(this.txtName);
			this.pnlTemplate.Controls.Add(this.lblFont);
			this.pnlTemplate.Controls.Add(this.lblLang);
			this.pnlTemplate.Controls.Add(this.chkActive);
			this.pnlTemplate.Controls.Add(this.chkFont);
			this.pnlTemplate.Controls.Add(this.chkLang);
			this.pnlTemplate.Controls.Add(this.lblTest);
			this.pnlTemplate.Font = new global::System.Drawing.Font("Arial", 8.25F);
			this.pnlTemplate.ForeColor = global::System.Drawing.SystemColors.HighlightText;
			this.pnlTemplate.Location = new global::System.Drawing.Point(8, 160);
			this.pnlTemplate.Name = "pnlTemplate";
			this.pnlTemplate.Size = new global::System.Drawing.Size(377, 177);
			this.pnlTemplate.TabIndex = 6;
			//
			//wZTemplate
			//
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = global::System.Drawing.SystemColors.Control;
			this.ClientSize = new global::System.Drawing.Size(401, 461);
			this.Controls.Add(this.pnlTemplate);
			this.Controls.Add(this.chkShowCodes);
			this.Controls.Add(this.lblDatTemp);
			this.Controls.Add(this.cmdDown);
			this.Controls.Add(this.cmdUp);
			this.Controls.Add(this.cboSort);
			this.Controls.Add(this.pnlFilter);
			this.Controls.Add(this.lstTemp);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdClear);
			this.Controls.Add(this.cmdAdd);
			this.Controls.Add(this.optSortByABC);
			this.Controls.Add(this.optSortByChar);
			this.Controls.Add(this.optSortByKey);
			this.Controls.Add(this.lblSort);
			this.Controls.Add(this.Label1);
			this.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wTemplate";
			this.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.pnlFilter.ResumeLayout(false);
			this.pnlFilter.PerformLayout();
			this.pnlTemplate.ResumeLayout(false);
			this.pnlTemplate.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private global::System.Windows.Forms.ToolTip ToolTip1;
		private global::System.Windows.Forms.CheckBox chkShowCodes;
		private global::System.Windows.Forms.Label lblDatTemp;
		private global::System.Windows.Forms.Button cmdDown;
		private global::System.Windows.Forms.Button cmdUp;
		private global::System.Windows.Forms.TextBox txtText;
		private global::System.Windows.Forms.ComboBox cboSort;
		private global::System.Windows.Forms.RadioButton optSortByABC;
		private global::System.Windows.Forms.RadioButton optSortByChar;
		private global::System.Windows.Forms.RadioButton optSortByKey;
		private global::System.Windows.Forms.RadioButton optNoFilter;
		private global::System.Windows.Forms.RadioButton optFilter;
		private global::System.Windows.Forms.Label Label2;
		private global::System.Windows.Forms.Panel pnlFilter;
		private global::System.Windows.Forms.ComboBox cboLang;
		private global::System.Windows.Forms.ComboBox cboFont;
		private global::System.Windows.Forms.TextBox txtFont;
		private global::System.Windows.Forms.TextBox txtLang;
		private global::System.Windows.Forms.CheckBox chkActive;
		private global::System.Windows.Forms.CheckBox chkFont;
		private global::System.Windows.Forms.CheckBox chkLang;
		private global::System.Windows.Forms.TextBox txtName;
		private global::System.Windows.Forms.ListBox lstTemp;
		private global::System.Windows.Forms.Button cmdOK;
		private global::System.Windows.Forms.Button cmdCancel;
		private global::System.Windows.Forms.Button cmdClear;
		private global::System.Windows.Forms.Button cmdAdd;
		private global::System.Windows.Forms.Label lblTest;
		private global::System.Windows.Forms.Label lblSort;
		private global::System.Windows.Forms.Label lblFont;
		private global::System.Windows.Forms.Label lblLang;
		private global::System.Windows.Forms.Label Label1;
		private global::System.Windows.Forms.Panel pnlTemplate;
	}
}
