using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace Vok.GUI.Win.VF
{
	partial class wFileInfo : Form
{
	[DebuggerStepThrough]
	private void InitializeComponentPart3()
	{
		// 
		// lblInputLang1
		// 
		lblInputLang1.AutoSize = true;
		lblInputLang1.BackColor = SystemColors.Highlight;
		lblInputLang1.Cursor = Cursors.Default;
		lblInputLang1.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblInputLang1.ForeColor = SystemColors.HighlightText;
		lblInputLang1.Location = new Point(200, 0);
		lblInputLang1.Name = "lblInputLang1";
		lblInputLang1.RightToLeft = RightToLeft.No;
		lblInputLang1.Size = new Size(103, 14);
		lblInputLang1.TabIndex = 1;
		lblInputLang1.Text = "Sprache 1§08279§";
		// 
		// txtSpecialChar_2
		// 
		txtSpecialChar_2.AcceptsReturn = true;
		txtSpecialChar_2.BackColor = SystemColors.Window;
		txtSpecialChar_2.Cursor = Cursors.IBeam;
		txtSpecialChar_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		txtSpecialChar_2.ForeColor = SystemColors.WindowText;
		txtSpecialChar_2.Location = new Point(360, 44);
		txtSpecialChar_2.MaxLength = 0;
		txtSpecialChar_2.Name = "txtSpecialChar_2";
		txtSpecialChar_2.RightToLeft = RightToLeft.No;
		txtSpecialChar_2.Size = new Size(152, 20);
		txtSpecialChar_2.TabIndex = 10;
		// 
		// cboMainCS_2
		// 
		cboMainCS_2.BackColor = SystemColors.Window;
		cboMainCS_2.Cursor = Cursors.Default;
		cboMainCS_2.DropDownHeight = 240;
		cboMainCS_2.DropDownStyle = ComboBoxStyle.DropDownList;
		cboMainCS_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cboMainCS_2.ForeColor = SystemColors.WindowText;
		cboMainCS_2.FormattingEnabled = true;
		cboMainCS_2.IntegralHeight = false;
		cboMainCS_2.Location = new Point(360, 20);
		cboMainCS_2.Name = "cboMainCS_2";
		cboMainCS_2.RightToLeft = RightToLeft.No;
		cboMainCS_2.Size = new Size(152, 22);
		cboMainCS_2.TabIndex = 5;
		cboMainCS_2.SelectedIndexChanged += cboMainCS1Or2_SelectedIndexChanged;
		// 
		// cboMainCS_1
		// 
		cboMainCS_1.BackColor = SystemColors.Window;
		cboMainCS_1.Cursor = Cursors.Default;
		cboMainCS_1.DropDownHeight = 240;
		cboMainCS_1.DropDownStyle = ComboBoxStyle.DropDownList;
		cboMainCS_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cboMainCS_1.ForeColor = SystemColors.WindowText;
		cboMainCS_1.FormattingEnabled = true;
		cboMainCS_1.IntegralHeight = false;
		cboMainCS_1.Location = new Point(200, 20);
		cboMainCS_1.Name = "cboMainCS_1";
		cboMainCS_1.RightToLeft = RightToLeft.No;
		cboMainCS_1.Size = new Size(152, 22);
		cboMainCS_1.TabIndex = 4;
		cboMainCS_1.SelectedIndexChanged += cboMainCS1Or2_SelectedIndexChanged;
		// 
		// txtSpecialChar_1
		// 
		txtSpecialChar_1.AcceptsReturn = true;
		txtSpecialChar_1.BackColor = SystemColors.Window;
		txtSpecialChar_1.Cursor = Cursors.IBeam;
		txtSpecialChar_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		txtSpecialChar_1.ForeColor = SystemColors.WindowText;
		txtSpecialChar_1.Location = new Point(200, 44);
		txtSpecialChar_1.MaxLength = 0;
		txtSpecialChar_1.Name = "txtSpecialChar_1";
		txtSpecialChar_1.RightToLeft = RightToLeft.No;
		txtSpecialChar_1.Size = new Size(152, 20);
		txtSpecialChar_1.TabIndex = 9;
		// 
		// lblInputTitle
		// 
		lblInputTitle.AutoSize = true;
		lblInputTitle.BackColor = SystemColors.Highlight;
		lblInputTitle.Cursor = Cursors.Default;
		lblInputTitle.Font = new Font("Arial", 8.25f, FontStyle.Bold);
		lblInputTitle.ForeColor = SystemColors.HighlightText;
		lblInputTitle.Location = new Point(8, 0);
		lblInputTitle.Name = "lblInputTitle";
		lblInputTitle.RightToLeft = RightToLeft.No;
		lblInputTitle.Size = new Size(185, 14);
		lblInputTitle.TabIndex = 0;
		lblInputTitle.Text = "Eingabe und Darstellung:§07418§";
		// 
		// lblImeSupport
		// 
		lblImeSupport.AutoSize = true;
		lblImeSupport.BackColor = SystemColors.Highlight;
		lblImeSupport.Cursor = Cursors.Default;
		lblImeSupport.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblImeSupport.ForeColor = SystemColors.HighlightText;
		lblImeSupport.Location = new Point(24, 70);
		lblImeSupport.Name = "lblImeSupport";
		lblImeSupport.RightToLeft = RightToLeft.No;
		lblImeSupport.Size = new Size(160, 14);
		lblImeSupport.TabIndex = 11;
		lblImeSupport.Text = "IME (Chin. / Jap. / Kor.):§01290§";
		// 
		// lblAlignMirror
		// 
		lblAlignMirror.AutoSize = true;
		lblAlignMirror.BackColor = SystemColors.Highlight;
		lblAlignMirror.Cursor = Cursors.Default;
		lblAlignMirror.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblAlignMirror.ForeColor = SystemColors.HighlightText;
		lblAlignMirror.Location = new Point(24, 93);
		lblAlignMirror.Name = "lblAlignMirror";
		lblAlignMirror.RightToLeft = RightToLeft.No;
		lblAlignMirror.Size = new Size(129, 14);
		lblAlignMirror.TabIndex = 14;
		lblAlignMirror.Text = "Textausrichtung:§01289§";
		// 
		// lblMainCS
		// 
		lblMainCS.AutoSize = true;
		lblMainCS.BackColor = SystemColors.Highlight;
		lblMainCS.Cursor = Cursors.Default;
		lblMainCS.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblMainCS.ForeColor = SystemColors.HighlightText;
		lblMainCS.Location = new Point(536, 5);
		lblMainCS.Name = "lblMainCS";
		lblMainCS.RightToLeft = RightToLeft.No;
		lblMainCS.Size = new Size(146, 14);
		lblMainCS.TabIndex = 6;
		lblMainCS.Text = "Skript der V+tabelle:§01288§";
		// 
		// lblMainCharSet
		// 
		lblMainCharSet.AutoSize = true;
		lblMainCharSet.BackColor = SystemColors.Highlight;
		lblMainCharSet.Cursor = Cursors.Default;
		lblMainCharSet.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblMainCharSet.ForeColor = SystemColors.HighlightText;
		lblMainCharSet.Location = new Point(24, 24);
		lblMainCharSet.Name = "lblMainCharSet";
		lblMainCharSet.RightToLeft = RightToLeft.No;
		lblMainCharSet.Size = new Size(111, 14);
		lblMainCharSet.TabIndex = 3;
		lblMainCharSet.Text = "Ha&upt-Skript:§01286§";
		// 
		// lblSpecialChar
		// 
		lblSpecialChar.AutoSize = true;
		lblSpecialChar.BackColor = SystemColors.Highlight;
		lblSpecialChar.Cursor = Cursors.Default;
		lblSpecialChar.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblSpecialChar.ForeColor = SystemColors.HighlightText;
		lblSpecialChar.Location = new Point(24, 47);
		lblSpecialChar.Name = "lblSpecialChar";
		lblSpecialChar.RightToLeft = RightToLeft.No;
		lblSpecialChar.Size = new Size(125, 14);
		lblSpecialChar.TabIndex = 8;
		lblSpecialChar.Text = "S&onderzeichen:§01283§";
		// 
		// pnlSty
		// 
		pnlSty.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		pnlSty.BackColor = SystemColors.Highlight;
		pnlSty.Controls.Add(cboStyFile);
		pnlSty.Controls.Add(lblStyInfo);
		pnlSty.Cursor = Cursors.Default;
		pnlSty.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		pnlSty.ForeColor = SystemColors.HighlightText;
		pnlSty.Location = new Point(8, 8);
		pnlSty.Name = "pnlSty";
		pnlSty.RightToLeft = RightToLeft.No;
		pnlSty.Size = new Size(720, 40);
		pnlSty.TabIndex = 0;
		pnlSty.Visible = false;
		// 
		// lblStyInfo
		// 
		lblStyInfo.AutoSize = true;
		lblStyInfo.BackColor = SystemColors.Highlight;
		lblStyInfo.Cursor = Cursors.Default;
		lblStyInfo.Font = new Font("Arial", 8.25f, FontStyle.Bold);
		lblStyInfo.ForeColor = SystemColors.HighlightText;
		lblStyInfo.Location = new Point(8, 8);
		lblStyInfo.Name = "lblStyInfo";
		lblStyInfo.RightToLeft = RightToLeft.No;
		lblStyInfo.Size = new Size(270, 14);
		lblStyInfo.TabIndex = 0;
		lblStyInfo.Text = "Schriftstil-Voreinstellungen verwenden:§08280§";
		// 
		// tpgCat
		// 
		tpgCat.BackColor = SystemColors.Highlight;
		tpgCat.Controls.Add(pnlCatTransfer);
		tpgCat.Controls.Add(pnlCatCreate);
		tpgCat.ForeColor = SystemColors.HighlightText;
		tpgCat.Location = new Point(4, 22);
		tpgCat.Name = "tpgCat";
		tpgCat.Size = new Size(736, 414);
		tpgCat.TabIndex = 1;
		tpgCat.Text = "&Zusatzkategorien§01292§";
		tpgCat.UseVisualStyleBackColor = true;
		// 
		// pnlCatTransfer
		// 
		pnlCatTransfer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		pnlCatTransfer.Controls.Add(cmdCatTransferContentNone);
		pnlCatTransfer.Controls.Add(cmdCatTransferContentAll);
		pnlCatTransfer.Controls.Add(cmdCatTransferNameNone);
		pnlCatTransfer.Controls.Add(cmdCatTransferNameAll);
		pnlCatTransfer.Controls.Add(lblCatTransferContent);
		pnlCatTransfer.Controls.Add(lblCatTransferName);
		pnlCatTransfer.Controls.Add(lstCatTransferContent);
		pnlCatTransfer.Controls.Add(lstCatTransferName);
		pnlCatTransfer.Controls.Add(lblCatTransfer);
		pnlCatTransfer.Location = new Point(8, 8);
		pnlCatTransfer.Name = "pnlCatTransfer";
		pnlCatTransfer.Size = new Size(720, 144);
		pnlCatTransfer.TabIndex = 0;
		// 
		// cmdCatTransferContentNone
		// 
		cmdCatTransferContentNone.BackColor = SystemColors.Highlight;
		cmdCatTransferContentNone.Cursor = Cursors.Default;
		cmdCatTransferContentNone.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdCatTransferContentNone.ForeColor = SystemColors.HighlightText;
		cmdCatTransferContentNone.Location = new Point(440, 96);
		cmdCatTransferContentNone.Name = "cmdCatTransferContentNone";
		cmdCatTransferContentNone.RightToLeft = RightToLeft.No;
		cmdCatTransferContentNone.Size = new Size(72, 25);
		cmdCatTransferContentNone.TabIndex = 8;
		cmdCatTransferContentNone.Text = "Keine {{Zusatzkategorie}}";
		cmdCatTransferContentNone.UseVisualStyleBackColor = false;
		cmdCatTransferContentNone.Click += cmdCatTransferContentNone_Click;
		// 
		// cmdCatTransferContentAll
		// 
		cmdCatTransferContentAll.BackColor = SystemColors.Highlight;
		cmdCatTransferContentAll.Cursor = Cursors.Default;
		cmdCatTransferContentAll.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdCatTransferContentAll.ForeColor = SystemColors.HighlightText;
		cmdCatTransferContentAll.Location = new Point(440, 64);
		cmdCatTransferContentAll.Name = "cmdCatTransferContentAll";
		cmdCatTransferContentAll.RightToLeft = RightToLeft.No;
		cmdCatTransferContentAll.Size = new Size(72, 25);
		cmdCatTransferContentAll.TabIndex = 7;
		cmdCatTransferContentAll.Text = "Alle {{Zusatzkategorien}}§08497§";
		cmdCatTransferContentAll.UseVisualStyleBackColor = false;
		cmdCatTransferContentAll.Click += cmdCatTransferContentAll_Click;
		// 
		// cmdCatTransferNameNone
		// 
		cmdCatTransferNameNone.BackColor = SystemColors.Highlight;
		cmdCatTransferNameNone.Cursor = Cursors.Default;
		cmdCatTransferNameNone.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdCatTransferNameNone.ForeColor = SystemColors.HighlightText;
		cmdCatTransferNameNone.Location = new Point(184, 96);
		cmdCatTransferNameNone.Name = "cmdCatTransferNameNone";
		cmdCatTransferNameNone.RightToLeft = RightToLeft.No;
		cmdCatTransferNameNone.Size = new Size(72, 25);
		cmdCatTransferNameNone.TabIndex = 4;
		cmdCatTransferNameNone.Text = "Keine {{Zusatzkategorie}}";
		cmdCatTransferNameNone.UseVisualStyleBackColor = false;
		cmdCatTransferNameNone.Click += cmdCatTransferNameNone_Click;
		// 
		// cmdCatTransferNameAll
		// 
		cmdCatTransferNameAll.BackColor = SystemColors.Highlight;
		cmdCatTransferNameAll.Cursor = Cursors.Default;
		cmdCatTransferNameAll.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdCatTransferNameAll.ForeColor = SystemColors.HighlightText;
		cmdCatTransferNameAll.Location = new Point(184, 64);
		cmdCatTransferNameAll.Name = "cmdCatTransferNameAll";
		cmdCatTransferNameAll.RightToLeft = RightToLeft.No;
		cmdCatTransferNameAll.Size = new Size(72, 25);
		cmdCatTransferNameAll.TabIndex = 3;
		cmdCatTransferNameAll.Text = "Alle {{Zusatzkategorien}}§08498§";
		cmdCatTransferNameAll.UseVisualStyleBackColor = false;
		cmdCatTransferNameAll.Click += cmdCatTransferNameAll_Click;
		// 
		// lblCatTransferContent
		// 
		lblCatTransferContent.AutoSize = true;
		lblCatTransferContent.BackColor = SystemColors.Highlight;
		lblCatTransferContent.Cursor = Cursors.Default;
		lblCatTransferContent.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblCatTransferContent.ForeColor = SystemColors.HighlightText;
		lblCatTransferContent.Location = new Point(280, 32);
		lblCatTransferContent.Name = "lblCatTransferContent";
		lblCatTransferContent.RightToLeft = RightToLeft.No;
		lblCatTransferContent.Size = new Size(187, 14);
		lblCatTransferContent.TabIndex = 5;
		lblCatTransferContent.Text = "Inhalt (Kapitelnamen etc.) übertragen:";
		// 
		// lblCatTransferName
		// 
		lblCatTransferName.AutoSize = true;
		lblCatTransferName.BackColor = SystemColors.Highlight;
		lblCatTransferName.Cursor = Cursors.Default;
		lblCatTransferName.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblCatTransferName.ForeColor = SystemColors.HighlightText;
		lblCatTransferName.Location = new Point(24, 32);
		lblCatTransferName.Name = "lblCatTransferName";
		lblCatTransferName.RightToLeft = RightToLeft.No;
		lblCatTransferName.Size = new Size(174, 14);
		lblCatTransferName.TabIndex = 1;
		lblCatTransferName.Text = "Zusatzkategorie erstellen:§08499§";
		// 
		// lstCatTransferContent
		// 
		lstCatTransferContent.FormattingEnabled = true;
		lstCatTransferContent.Location = new Point(280, 52);
		lstCatTransferContent.Name = "lstCatTransferContent";
		lstCatTransferContent.Size = new Size(152, 79);
		lstCatTransferContent.Sorted = true;
		lstCatTransferContent.TabIndex = 6;
		lstCatTransferContent.ItemCheck += lstCatTransferContent_ItemCheck;
		// 
		// lstCatTransferName
		// 
		lstCatTransferName.FormattingEnabled = true;
		lstCatTransferName.Location = new Point(24, 52);
		lstCatTransferName.Name = "lstCatTransferName";
		lstCatTransferName.Size = new Size(152, 79);
		lstCatTransferName.Sorted = true;
		lstCatTransferName.TabIndex = 2;
		lstCatTransferName.ItemCheck += lstCatTransferName_ItemCheck;
		// 
		// lblCatTransfer
		// 
		lblCatTransfer.AutoSize = true;
		lblCatTransfer.BackColor = SystemColors.Highlight;
		lblCatTransfer.Cursor = Cursors.Default;
		lblCatTransfer.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblCatTransfer.ForeColor = SystemColors.HighlightText;
		lblCatTransfer.Location = new Point(8, 8);
		lblCatTransfer.Name = "lblCatTransfer";
		lblCatTransfer.RightToLeft = RightToLeft.No;
		lblCatTransfer.Size = new Size(239, 16);
		lblCatTransfer.TabIndex = 0;
		lblCatTransfer.Text = "Zusatzkategorien übertragen§08500§";
		// 
		// pnlCatCreate
		// 
		pnlCatCreate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		pnlCatCreate.Controls.Add(lblTipp);
		pnlCatCreate.Controls.Add(lblWarning);
		pnlCatCreate.Controls.Add(lblCatCreate);
		pnlCatCreate.Controls.Add(lblCatInfo);
		pnlCatCreate.Controls.Add(lblCreateCatInfo);
		pnlCatCreate.Controls.Add(chkCategory_0);
		pnlCatCreate.Controls.Add(chkCategory_2);
		pnlCatCreate.Controls.Add(chkCategory_3);
		pnlCatCreate.Controls.Add(chkCategory_5);
		pnlCatCreate.Controls.Add(chkCategory_6);
		pnlCatCreate.Controls.Add(chkCategory_4);
		pnlCatCreate.Controls.Add(chkCategory_1);
		pnlCatCreate.Location = new Point(8, 152);
		pnlCatCreate.Name = "pnlCatCreate";
		pnlCatCreate.Size = new Size(720, 256);
		pnlCatCreate.TabIndex = 1;
		// 
		// lblTipp
		// 
		lblTipp.BackColor = SystemColors.Highlight;
		lblTipp.Cursor = Cursors.Default;
		lblTipp.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblTipp.ForeColor = SystemColors.HighlightText;
		lblTipp.Location = new Point(192, 144);
		lblTipp.Name = "lblTipp";
		lblTipp.RightToLeft = RightToLeft.No;
		lblTipp.Size = new Size(312, 57);
		lblTipp.TabIndex = 11;
		lblTipp.Text = "#";
		// 
		// lblWarning
		// 
		lblWarning.BackColor = Color.FromArgb(192, 0, 0);
		lblWarning.Cursor = Cursors.Default;
		lblWarning.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblWarning.ForeColor = Color.White;
		lblWarning.Location = new Point(192, 88);
		lblWarning.Name = "lblWarning";
		lblWarning.RightToLeft = RightToLeft.No;
		lblWarning.Size = new Size(352, 48);
		lblWarning.TabIndex = 10;
		lblWarning.Text = "#";
		lblWarning.TextAlign = ContentAlignment.MiddleCenter;
		lblWarning.Visible = false;
		// 
		// lblCatCreate
		// 
		lblCatCreate.AutoSize = true;
		lblCatCreate.BackColor = SystemColors.Highlight;
		lblCatCreate.Cursor = Cursors.Default;
		lblCatCreate.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblCatCreate.ForeColor = SystemColors.HighlightText;
		lblCatCreate.Location = new Point(8, 8);
		lblCatCreate.Name = "lblCatCreate";
		lblCatCreate.RightToLeft = RightToLeft.No;
		lblCatCreate.Size = new Size(224, 16);
		lblCatCreate.TabIndex = 0;
		lblCatCreate.Text = "Zusatzkategorien erstellen§01293§";
		// 
		// lblCatInfo
		// 
		lblCatInfo.BackColor = SystemColors.Highlight;
		lblCatInfo.Cursor = Cursors.Default;
		lblCatInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblCatInfo.ForeColor = SystemColors.HighlightText;
		lblCatInfo.Location = new Point(8, 40);
		lblCatInfo.Name = "lblCatInfo";
		lblCatInfo.RightToLeft = RightToLeft.No;
		lblCatInfo.Size = new Size(672, 40);
		lblCatInfo.TabIndex = 1;
		lblCatInfo.Text = "#";
		// 
		// lblCreateCatInfo
		// 
		lblCreateCatInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		lblCreateCatInfo.BackColor = SystemColors.Highlight;
		lblCreateCatInfo.Cursor = Cursors.Default;
		lblCreateCatInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblCreateCatInfo.ForeColor = SystemColors.HighlightText;
		lblCreateCatInfo.Location = new Point(8, 216);
		lblCreateCatInfo.Name = "lblCreateCatInfo";
		lblCreateCatInfo.RightToLeft = RightToLeft.No;
		lblCreateCatInfo.Size = new Size(704, 37);
		lblCreateCatInfo.TabIndex = 9;
		lblCreateCatInfo.Text = "Sie können Zusatzkategorien auch nachträglich mit der Funktion 'Zusatzkategorien / Erstellen' bei der V+eingabe erstellen.§01294§";
		// 
		// chkCategory_0
		// 
		chkCategory_0.AutoSize = true;
		chkCategory_0.BackColor = SystemColors.Highlight;
		chkCategory_0.Cursor = Cursors.Default;
		chkCategory_0.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		chkCategory_0.ForeColor = SystemColors.HighlightText;
		chkCategory_0.Location = new Point(32, 88);
		chkCategory_0.Name = "chkCategory_0";
		chkCategory_0.RightToLeft = RightToLeft.No;
		chkCategory_0.Size = new Size(32, 18);
		chkCategory_0.TabIndex = 2;
		chkCategory_0.Text = "#";
		chkCategory_0.UseVisualStyleBackColor = false;
		chkCategory_0.CheckStateChanged += chkCategory_CheckStateChanged;
		// 
		// chkCategory_2
		// 
		chkCategory_2.AutoSize = true;
		chkCategory_2.BackColor = SystemColors.Highlight;
		chkCategory_2.Cursor = Cursors.Default;
		chkCategory_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		chkCategory_2.ForeColor = SystemColors.HighlightText;
		chkCategory_2.Location = new Point(32, 120);
		chkCategory_2.Name = "chkCategory_2";
		chkCategory_2.RightToLeft = RightToLeft.No;
		chkCategory_2.Size = new Size(32, 18);
		chkCategory_2.TabIndex = 4;
		chkCategory_2.Text = "#";
		chkCategory_2.UseVisualStyleBackColor = false;
		chkCategory_2.CheckStateChanged += chkCategory_CheckStateChanged;
		// 
		// chkCategory_5
		// 
		chkCategory_5.AutoSize = true;
		chkCategory_5.BackColor = SystemColors.Highlight;
		chkCategory_5.Cursor = Cursors.Default;
		chkCategory_5.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		chkCategory_5.ForeColor = SystemColors.HighlightText;
		chkCategory_5.Location = new Point(32, 168);
		chkCategory_5.Name = "chkCategory_5";
		chkCategory_5.RightToLeft = RightToLeft.No;
		chkCategory_5.Size = new Size(32, 18);
		chkCategory_5.TabIndex = 7;
		chkCategory_5.Text = "#";
		chkCategory_5.UseVisualStyleBackColor = false;
		chkCategory_5.CheckStateChanged += chkCategory_CheckStateChanged;
		// 
		// chkCategory_6
		// 
		chkCategory_6.AutoSize = true;
		chkCategory_6.BackColor = SystemColors.Highlight;
		chkCategory_6.Cursor = Cursors.Default;
		chkCategory_6.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		chkCategory_6.ForeColor = SystemColors.HighlightText;
		chkCategory_6.Location = new Point(32, 184);
		chkCategory_6.Name = "chkCategory_6";
		chkCategory_6.RightToLeft = RightToLeft.No;
		chkCategory_6.Size = new Size(32, 18);
		chkCategory_6.TabIndex = 8;
		chkCategory_6.Text = "#";
		chkCategory_6.UseVisualStyleBackColor = false;
		chkCategory_6.CheckStateChanged += chkCategory_CheckStateChanged;
		// 
		// chkCategory_4
		// 
		chkCategory_4.AutoSize = true;
		chkCategory_4.BackColor = SystemColors.Highlight;
		chkCategory_4.Cursor = Cursors.Default;
		chkCategory_4.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		chkCategory_4.ForeColor = SystemColors.HighlightText;
		chkCategory_4.Location = new Point(32, 152);
		chkCategory_4.Name = "chkCategory_4";
		chkCategory_4.RightToLeft = RightToLeft.No;
		chkCategory_4.Size = new Size(32, 18);
		chkCategory_4.TabIndex = 6;
		chkCategory_4.Text = "#";
		chkCategory_4.UseVisualStyleBackColor = false;
		chkCategory_4.CheckStateChanged += chkCategory_CheckStateChanged;
		// 
		// chkCategory_1
		// 
		chkCategory_1.AutoSize = true;
		chkCategory_1.BackColor = SystemColors.Highlight;
		chkCategory_1.Cursor = Cursors.Default;
		chkCategory_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		chkCategory_1.ForeColor = SystemColors.HighlightText;
		chkCategory_1.Location = new Point(32, 104);
		chkCategory_1.Name = "chkCategory_1";
		chkCategory_1.RightToLeft = RightToLeft.No;
		chkCategory_1.Size = new Size(32, 18);
		chkCategory_1.TabIndex = 3;
		chkCategory_1.Text = "#";
		chkCategory_1.UseVisualStyleBackColor = false;
		chkCategory_1.CheckStateChanged += chkCategory_CheckStateChanged;
		// 
		// tpgMed
		// 
		tpgMed.BackColor = SystemColors.Highlight;
		tpgMed.Controls.Add(cmdSetFileSpecificMedColls);
		tpgMed.Controls.Add(lstMediaSource_2);
		tpgMed.Controls.Add(lstMediaSource_1);
		tpgMed.Controls.Add(cmdMediaSourceDestForNew_2);
		tpgMed.Controls.Add(cmdMediaSourceDestForNew_1);
		tpgMed.Controls.Add(cmdMediaSourceDelete_2);
		tpgMed.Controls.Add(cmdMediaSourceDelete_1);
		tpgMed.Controls.Add(cmdMediaSourceEdit_2);
		tpgMed.Controls.Add(cmdMediaSourceEdit_1);
		tpgMed.Controls.Add(cmdMediaSourceAddColl_2);
		tpgMed.Controls.Add(cmdMediaSourceAddFolder_2);
		tpgMed.Controls.Add(cmdMediaSourceAddColl_1);
		tpgMed.Controls.Add(cmdMediaSourceAddFolder_1);
		tpgMed.Controls.Add(cmdMediaSourceDown_2);
		tpgMed.Controls.Add(cmdMediaSourceDown_1);
		tpgMed.Controls.Add(cmdMediaSourceUp_2);
		tpgMed.Controls.Add(cmdMediaSourceUp_1);
		tpgMed.Controls.Add(lblMediaSourceLang_2);
		tpgMed.Controls.Add(lblMediaSourceLang_1);
		tpgMed.Controls.Add(lblMediaSourceInfo);
		tpgMed.Controls.Add(lblInfoMedDiry);
		tpgMed.ForeColor = SystemColors.HighlightText;
		tpgMed.Location = new Point(4, 22);
		tpgMed.Name = "tpgMed";
		tpgMed.Size = new Size(736, 414);
		tpgMed.TabIndex = 2;
		tpgMed.Text = "&Media-Sammlungen§09877§";
		tpgMed.UseVisualStyleBackColor = true;
		// 
		// cmdSetFileSpecificMedColls
		// 
		cmdSetFileSpecificMedColls.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		cmdSetFileSpecificMedColls.BackColor = SystemColors.Highlight;
		cmdSetFileSpecificMedColls.Cursor = Cursors.Default;
		cmdSetFileSpecificMedColls.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdSetFileSpecificMedColls.ForeColor = SystemColors.HighlightText;
		cmdSetFileSpecificMedColls.Location = new Point(464, 12);
		cmdSetFileSpecificMedColls.Name = "cmdSetFileSpecificMedColls";
		cmdSetFileSpecificMedColls.RightToLeft = RightToLeft.No;
		cmdSetFileSpecificMedColls.Size = new Size(256, 23);
		cmdSetFileSpecificMedColls.TabIndex = 20;
		cmdSetFileSpecificMedColls.Text = "Dateispezifische Media-Sammlungen setzen§10597§";
		cmdSetFileSpecificMedColls.UseVisualStyleBackColor = false;
		cmdSetFileSpecificMedColls.Visible = false;
		cmdSetFileSpecificMedColls.Click += cmdSetFileSpecificMedColls_Click;
		// 
		// lstMediaSource_2
		// 
		lstMediaSource_2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		lstMediaSource_2.FormattingEnabled = true;
		lstMediaSource_2.IntegralHeight = false;
		lstMediaSource_2.ItemHeight = 14;
		lstMediaSource_2.Location = new Point(112, 208);
		lstMediaSource_2.Name = "lstMediaSource_2";
		lstMediaSource_2.Size = new Size(608, 124);
		lstMediaSource_2.TabIndex = 11;
		// 
		// lstMediaSource_1
		// 
		lstMediaSource_1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		lstMediaSource_1.FormattingEnabled = true;
		lstMediaSource_1.IntegralHeight = false;
		lstMediaSource_1.ItemHeight = 14;
		lstMediaSource_1.Location = new Point(112, 40);
		lstMediaSource_1.Name = "lstMediaSource_1";
		lstMediaSource_1.Size = new Size(608, 124);
		lstMediaSource_1.TabIndex = 2;
		// 
		// cmdMediaSourceDestForNew_2
		// 
		cmdMediaSourceDestForNew_2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		cmdMediaSourceDestForNew_2.BackColor = SystemColors.Highlight;
		cmdMediaSourceDestForNew_2.Cursor = Cursors.Default;
		cmdMediaSourceDestForNew_2.Enabled = false;
		cmdMediaSourceDestForNew_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceDestForNew_2.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceDestForNew_2.Location = new Point(560, 336);
		cmdMediaSourceDestForNew_2.Name = "cmdMediaSourceDestForNew_2";
		cmdMediaSourceDestForNew_2.RightToLeft = RightToLeft.No;
		cmdMediaSourceDestForNew_2.Size = new Size(160, 25);
		cmdMediaSourceDestForNew_2.TabIndex = 18;
		cmdMediaSourceDestForNew_2.Text = "Standard für neue Dateien§01302§";
		cmdMediaSourceDestForNew_2.UseVisualStyleBackColor = false;
		// 
		// cmdMediaSourceDestForNew_1
		// 
		cmdMediaSourceDestForNew_1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		cmdMediaSourceDestForNew_1.BackColor = SystemColors.Highlight;
		cmdMediaSourceDestForNew_1.Cursor = Cursors.Default;
		cmdMediaSourceDestForNew_1.Enabled = false;
		cmdMediaSourceDestForNew_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceDestForNew_1.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceDestForNew_1.Location = new Point(560, 168);
		cmdMediaSourceDestForNew_1.Name = "cmdMediaSourceDestForNew_1";
		cmdMediaSourceDestForNew_1.RightToLeft = RightToLeft.No;
		cmdMediaSourceDestForNew_1.Size = new Size(160, 25);
		cmdMediaSourceDestForNew_1.TabIndex = 9;
		cmdMediaSourceDestForNew_1.Text = "Standard für neue Dateien§01303§";
		cmdMediaSourceDestForNew_1.UseVisualStyleBackColor = false;
		// 
		// cmdMediaSourceEdit_2
		// 
		cmdMediaSourceEdit_2.BackColor = SystemColors.Highlight;
		cmdMediaSourceEdit_2.Cursor = Cursors.Default;
		cmdMediaSourceEdit_2.Enabled = false;
		cmdMediaSourceEdit_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceEdit_2.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceEdit_2.Location = new Point(384, 336);
		cmdMediaSourceEdit_2.Name = "cmdMediaSourceEdit_2";
		cmdMediaSourceEdit_2.RightToLeft = RightToLeft.No;
		cmdMediaSourceEdit_2.Size = new Size(80, 25);
		cmdMediaSourceEdit_2.TabIndex = 16;
		cmdMediaSourceEdit_2.Text = "Ändern§01304§";
		cmdMediaSourceEdit_2.UseVisualStyleBackColor = false;
		// 
		// cmdMediaSourceEdit_1
		// 
		cmdMediaSourceEdit_1.BackColor = SystemColors.Highlight;
		cmdMediaSourceEdit_1.Cursor = Cursors.Default;
		cmdMediaSourceEdit_1.Enabled = false;
		cmdMediaSourceEdit_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceEdit_1.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceEdit_1.Location = new Point(384, 168);
		cmdMediaSourceEdit_1.Name = "cmdMediaSourceEdit_1";
		cmdMediaSourceEdit_1.RightToLeft = RightToLeft.No;
		cmdMediaSourceEdit_1.Size = new Size(80, 25);
		cmdMediaSourceEdit_1.TabIndex = 7;
		cmdMediaSourceEdit_1.Text = "Ändern§01305§";
		cmdMediaSourceEdit_1.UseVisualStyleBackColor = false;
		// 
		// cmdMediaSourceAddColl_2
		// 
		cmdMediaSourceAddColl_2.BackColor = SystemColors.Highlight;
		cmdMediaSourceAddColl_2.Cursor = Cursors.Default;
		cmdMediaSourceAddColl_2.Enabled = false;
		cmdMediaSourceAddColl_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceAddColl_2.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceAddColl_2.Location = new Point(112, 336);
		cmdMediaSourceAddColl_2.Name = "cmdMediaSourceAddColl_2";
		cmdMediaSourceAddColl_2.RightToLeft = RightToLeft.No;
		cmdMediaSourceAddColl_2.Size = new Size(128, 25);
		cmdMediaSourceAddColl_2.TabIndex = 14;
		cmdMediaSourceAddColl_2.Text = "Sammlung hinzufügen§01306§";
		cmdMediaSourceAddColl_2.UseVisualStyleBackColor = false;
		// 
		// cmdMediaSourceAddFolder_2
		// 
		cmdMediaSourceAddFolder_2.BackColor = SystemColors.Highlight;
		cmdMediaSourceAddFolder_2.Cursor = Cursors.Default;
		cmdMediaSourceAddFolder_2.Enabled = false;
		cmdMediaSourceAddFolder_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceAddFolder_2.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceAddFolder_2.Location = new Point(240, 336);
		cmdMediaSourceAddFolder_2.Name = "cmdMediaSourceAddFolder_2";
		cmdMediaSourceAddFolder_2.RightToLeft = RightToLeft.No;
		cmdMediaSourceAddFolder_2.Size = new Size(128, 25);
		cmdMediaSourceAddFolder_2.TabIndex = 15;
		cmdMediaSourceAddFolder_2.Text = "Ordner hinzufügen§01307§";
		cmdMediaSourceAddFolder_2.UseVisualStyleBackColor = false;
		// 
		// cmdMediaSourceAddColl_1
		// 
		cmdMediaSourceAddColl_1.BackColor = SystemColors.Highlight;
		cmdMediaSourceAddColl_1.Cursor = Cursors.Default;
		cmdMediaSourceAddColl_1.Enabled = false;
		cmdMediaSourceAddColl_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceAddColl_1.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceAddColl_1.Location = new Point(112, 168);
		cmdMediaSourceAddColl_1.Name = "cmdMediaSourceAddColl_1";
		cmdMediaSourceAddColl_1.RightToLeft = RightToLeft.No;
		cmdMediaSourceAddColl_1.Size = new Size(128, 25);
		cmdMediaSourceAddColl_1.TabIndex = 5;
		cmdMediaSourceAddColl_1.Text = "Sammlung hinzufügen§01308§";
		cmdMediaSourceAddColl_1.UseVisualStyleBackColor = false;
		// 
		// cmdMediaSourceAddFolder_1
		// 
		cmdMediaSourceAddFolder_1.BackColor = SystemColors.Highlight;
		cmdMediaSourceAddFolder_1.Cursor = Cursors.Default;
		cmdMediaSourceAddFolder_1.Enabled = false;
		cmdMediaSourceAddFolder_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceAddFolder_1.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceAddFolder_1.Location = new Point(240, 168);
		cmdMediaSourceAddFolder_1.Name = "cmdMediaSourceAddFolder_1";
		cmdMediaSourceAddFolder_1.RightToLeft = RightToLeft.No;
		cmdMediaSourceAddFolder_1.Size = new Size(128, 25);
		cmdMediaSourceAddFolder_1.TabIndex = 6;
		cmdMediaSourceAddFolder_1.Text = "Ordner hinzufügen§01309§";
		cmdMediaSourceAddFolder_1.UseVisualStyleBackColor = false;
		// 
		// cmdMediaSourceDown_2
		// 
		cmdMediaSourceDown_2.BackColor = SystemColors.Highlight;
		cmdMediaSourceDown_2.Cursor = Cursors.Default;
		cmdMediaSourceDown_2.Enabled = false;
		cmdMediaSourceDown_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceDown_2.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceDown_2.Location = new Point(32, 264);
		cmdMediaSourceDown_2.Name = "cmdMediaSourceDown_2";
		cmdMediaSourceDown_2.RightToLeft = RightToLeft.No;
		cmdMediaSourceDown_2.Size = new Size(72, 25);
		cmdMediaSourceDown_2.TabIndex = 13;
		cmdMediaSourceDown_2.Text = "Abwärts {{bewegen}}§01310§";
		cmdMediaSourceDown_2.UseVisualStyleBackColor = false;
		cmdMediaSourceDown_2.Visible = false;
		// 
		// cmdMediaSourceDown_1
		// 
		cmdMediaSourceDown_1.BackColor = SystemColors.Highlight;
		cmdMediaSourceDown_1.Cursor = Cursors.Default;
		cmdMediaSourceDown_1.Enabled = false;
		cmdMediaSourceDown_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceDown_1.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceDown_1.Location = new Point(32, 96);
		cmdMediaSourceDown_1.Name = "cmdMediaSourceDown_1";
		cmdMediaSourceDown_1.RightToLeft = RightToLeft.No;
		cmdMediaSourceDown_1.Size = new Size(72, 25);
		cmdMediaSourceDown_1.TabIndex = 4;
		cmdMediaSourceDown_1.Text = "Abwärts {{bewegen}}§01311§";
		cmdMediaSourceDown_1.UseVisualStyleBackColor = false;
		cmdMediaSourceDown_1.Visible = false;
		// 
		// cmdMediaSourceUp_2
		// 
		cmdMediaSourceUp_2.BackColor = SystemColors.Highlight;
		cmdMediaSourceUp_2.Cursor = Cursors.Default;
		cmdMediaSourceUp_2.Enabled = false;
		cmdMediaSourceUp_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceUp_2.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceUp_2.Location = new Point(32, 232);
		cmdMediaSourceUp_2.Name = "cmdMediaSourceUp_2";
		cmdMediaSourceUp_2.RightToLeft = RightToLeft.No;
		cmdMediaSourceUp_2.Size = new Size(72, 25);
		cmdMediaSourceUp_2.TabIndex = 12;
		cmdMediaSourceUp_2.Text = "Aufwärts {{bewegen}}§01312§";
		cmdMediaSourceUp_2.UseVisualStyleBackColor = false;
		cmdMediaSourceUp_2.Visible = false;
		// 
		// cmdMediaSourceUp_1
		// 
		cmdMediaSourceUp_1.BackColor = SystemColors.Highlight;
		cmdMediaSourceUp_1.Cursor = Cursors.Default;
		cmdMediaSourceUp_1.Enabled = false;
		cmdMediaSourceUp_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cmdMediaSourceUp_1.ForeColor = SystemColors.HighlightText;
		cmdMediaSourceUp_1.Location = new Point(32, 64);
		cmdMediaSourceUp_1.Name = "cmdMediaSourceUp_1";
		cmdMediaSourceUp_1.RightToLeft = RightToLeft.No;
		cmdMediaSourceUp_1.Size = new Size(72, 25);
		cmdMediaSourceUp_1.TabIndex = 3;
		cmdMediaSourceUp_1.Text = "Aufwärts {{bewegen}}§01313§";
		cmdMediaSourceUp_1.UseVisualStyleBackColor = false;
		cmdMediaSourceUp_1.Visible = false;
		// 
		// lblMediaSourceLang_2
		// 
		lblMediaSourceLang_2.AutoSize = true;
		lblMediaSourceLang_2.BackColor = SystemColors.Highlight;
		lblMediaSourceLang_2.Cursor = Cursors.Default;
		lblMediaSourceLang_2.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblMediaSourceLang_2.ForeColor = SystemColors.HighlightText;
		lblMediaSourceLang_2.Location = new Point(16, 208);
		lblMediaSourceLang_2.Name = "lblMediaSourceLang_2";
		lblMediaSourceLang_2.RightToLeft = RightToLeft.No;
		lblMediaSourceLang_2.Size = new Size(106, 14);
		lblMediaSourceLang_2.TabIndex = 10;
		lblMediaSourceLang_2.Text = "Sprache 2:§01314§";
		// 
		// lblMediaSourceLang_1
		// 
		lblMediaSourceLang_1.AutoSize = true;
		lblMediaSourceLang_1.BackColor = SystemColors.Highlight;
		lblMediaSourceLang_1.Cursor = Cursors.Default;
		lblMediaSourceLang_1.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblMediaSourceLang_1.ForeColor = SystemColors.HighlightText;
		lblMediaSourceLang_1.Location = new Point(16, 40);
		lblMediaSourceLang_1.Name = "lblMediaSourceLang_1";
		lblMediaSourceLang_1.RightToLeft = RightToLeft.No;
		lblMediaSourceLang_1.Size = new Size(106, 14);
		lblMediaSourceLang_1.TabIndex = 1;
		lblMediaSourceLang_1.Text = "Sprache 1:§01315§";
		// 
		// lblMediaSourceInfo
		// 
		lblMediaSourceInfo.AutoSize = true;
		lblMediaSourceInfo.BackColor = SystemColors.Highlight;
		lblMediaSourceInfo.Cursor = Cursors.Default;
		lblMediaSourceInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblMediaSourceInfo.ForeColor = SystemColors.HighlightText;
		lblMediaSourceInfo.Location = new Point(16, 16);
		lblMediaSourceInfo.Name = "lblMediaSourceInfo";
		lblMediaSourceInfo.RightToLeft = RightToLeft.No;
		lblMediaSourceInfo.Size = new Size(595, 14);
		lblMediaSourceInfo.TabIndex = 0;
		lblMediaSourceInfo.Text = "Bitte stellen Sie ein, in welchen Media-Sammlungen oder Ordnern die Media-Dateien der V+datei gespeichert sind:§01316§";
		// 
		// lblInfoMedDiry
		// 
		lblInfoMedDiry.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		lblInfoMedDiry.BackColor = SystemColors.Highlight;
		lblInfoMedDiry.Cursor = Cursors.Default;
		lblInfoMedDiry.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblInfoMedDiry.ForeColor = SystemColors.HighlightText;
		lblInfoMedDiry.Location = new Point(16, 368);
		lblInfoMedDiry.Name = "lblInfoMedDiry";
		lblInfoMedDiry.RightToLeft = RightToLeft.No;
		lblInfoMedDiry.Size = new Size(712, 40);
		lblInfoMedDiry.TabIndex = 19;
		lblInfoMedDiry.Text = "Hinweis§01317§";
		// 
		// tpgTrain
		// 
		tpgTrain.BackColor = SystemColors.Highlight;
		tpgTrain.Controls.Add(lblSetUnitOptTitle);
		tpgTrain.Controls.Add(txtExpMin);
		tpgTrain.Controls.Add(txtDeskSizeX);
		tpgTrain.Controls.Add(cboPosQA);
		tpgTrain.Controls.Add(cboStyleQA);
		tpgTrain.Controls.Add(chkDeskSize);
		tpgTrain.Controls.Add(chkExpMinMax);
		tpgTrain.Controls.Add(chkStyleQA);
		tpgTrain.Controls.Add(chkPosQA);
		tpgTrain.Controls.Add(txtExpMax);
		tpgTrain.Controls.Add(lblExpMax);
		tpgTrain.Controls.Add(lblDeskSizePx);
		tpgTrain.Controls.Add(txtDeskSizeY);
		tpgTrain.Controls.Add(lblDeskSize);
		tpgTrain.Controls.Add(cmdSetUnitOptSpeakForms);
		tpgTrain.Controls.Add(pnlTrainCont);
		tpgTrain.Controls.Add(lblFurtherSettings);
		tpgTrain.Controls.Add(chkTableOrientationVertical);
		tpgTrain.Controls.Add(cmdSetUnitOptForms);
		tpgTrain.Controls.Add(cmdSetUnitOptTranslation);
		tpgTrain.Controls.Add(cmdSetUnitOptAncient);
		tpgTrain.Controls.Add(cmdSetUnitOptModern);
		tpgTrain.Controls.Add(lblTrainCont);
		tpgTrain.Controls.Add(lblPhrCont1);
		tpgTrain.Controls.Add(lblPhrCont0);
		tpgTrain.Controls.Add(lblWrdCont1);
		tpgTrain.Controls.Add(lblWrdCont0);
		tpgTrain.Controls.Add(lblTrainType);
		tpgTrain.Controls.Add(lblWrdDictCont0);
		tpgTrain.Controls.Add(lblWrdDictCont1);
		tpgTrain.Controls.Add(lblPhrDictCont0);
		tpgTrain.Controls.Add(lblPhrDictCont1);
		tpgTrain.Controls.Add(cmdStopSuggestion);
		tpgTrain.Controls.Add(lstTrainType);
		tpgTrain.Controls.Add(picStatus);
		tpgTrain.Controls.Add(cmdSuggestion);
		tpgTrain.Controls.Add(lblLayoutOverridesTitle);
		tpgTrain.ForeColor = SystemColors.HighlightText;
		tpgTrain.Location = new Point(4, 22);
		tpgTrain.Name = "tpgTrain";
		tpgTrain.Size = new Size(736, 414);
		tpgTrain.TabIndex = 3;
		tpgTrain.Text = "&Trainingstypen / Lernstoff§01318§";
		tpgTrain.UseVisualStyleBackColor = true;
		// 
		// lblSetUnitOptTitle
		// 
		lblSetUnitOptTitle.AutoSize = true;
		lblSetUnitOptTitle.BackColor = SystemColors.Highlight;
		lblSetUnitOptTitle.Cursor = Cursors.Default;
		lblSetUnitOptTitle.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblSetUnitOptTitle.ForeColor = SystemColors.HighlightText;
		lblSetUnitOptTitle.Location = new Point(557, 16);
		lblSetUnitOptTitle.Name = "lblSetUnitOptTitle";
		lblSetUnitOptTitle.RightToLeft = RightToLeft.No;
		lblSetUnitOptTitle.Size = new Size(191, 16);
		lblSetUnitOptTitle.TabIndex = 123;
		lblSetUnitOptTitle.Text = "Trainings-Voreinstellungen§10598§";
		lblSetUnitOptTitle.Visible = false;
		// 
		// txtExpMin
		// 
		txtExpMin.AcceptsReturn = true;
		txtExpMin.BackColor = SystemColors.Window;
		txtExpMin.Cursor = Cursors.IBeam;
		txtExpMin.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		txtExpMin.ForeColor = SystemColors.WindowText;
		txtExpMin.Location = new Point(226, 361);
		txtExpMin.MaxLength = 0;
		txtExpMin.Name = "txtExpMin";
		txtExpMin.RightToLeft = RightToLeft.No;
		txtExpMin.Size = new Size(33, 20);
		txtExpMin.TabIndex = 27;
		txtExpMin.Text = "8 ";
		txtExpMin.TextAlign = HorizontalAlignment.Right;
		txtExpMin.Visible = false;
		// 
		// txtDeskSizeX
		// 
		txtDeskSizeX.AcceptsReturn = true;
		txtDeskSizeX.BackColor = SystemColors.Window;
		txtDeskSizeX.Cursor = Cursors.IBeam;
		txtDeskSizeX.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		txtDeskSizeX.ForeColor = SystemColors.WindowText;
		txtDeskSizeX.Location = new Point(226, 385);
		txtDeskSizeX.MaxLength = 0;
		txtDeskSizeX.Name = "txtDeskSizeX";
		txtDeskSizeX.RightToLeft = RightToLeft.No;
		txtDeskSizeX.Size = new Size(33, 20);
		txtDeskSizeX.TabIndex = 31;
		txtDeskSizeX.Text = "1280";
		txtDeskSizeX.TextAlign = HorizontalAlignment.Right;
		txtDeskSizeX.Visible = false;
		// 
		// cboPosQA
		// 
		cboPosQA.BackColor = SystemColors.Window;
		cboPosQA.Cursor = Cursors.Default;
		cboPosQA.DropDownStyle = ComboBoxStyle.DropDownList;
	}
}
}
