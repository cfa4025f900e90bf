using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core.VF;

using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Editing;
using Vok.Core.Info;
using Vok.Core.UI;

using Vok.GUI.Win;
using static Vok.Core.gM;
using static Vok.Core.gV;

namespace Vok.GUI.Win.Editing
{
internal partial class wEditCat : Form
{
#region Designer
	[DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}

	//Wird vom Windows Form-Designer benötigt.
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ToolTip ToolTip1;
	private System.Windows.Forms.CheckBox chkDesc;
	private System.Windows.Forms.Button cmdEmpty;
	private System.Windows.Forms.Button cmdAlphabet;
	private System.Windows.Forms.TextBox txtEmpty;
	private System.Windows.Forms.Button cmdSplit;
	private System.Windows.Forms.TextBox txtSplit;
	private System.Windows.Forms.TextBox txtSplitTitle;
	private System.Windows.Forms.Button cmdSort;
	private System.Windows.Forms.Button cmdMerge;
	private System.Windows.Forms.Label lblSortCapt;
	private System.Windows.Forms.Label lblSortTitle;
	private System.Windows.Forms.Label lblSplitCapt2;
	private System.Windows.Forms.Label lblSplitTitleCapt;
	private System.Windows.Forms.Label lblSplit;
	private System.Windows.Forms.Label lblSplitCapt;
	private System.Windows.Forms.Panel pnlSplit;
	private System.Windows.Forms.Button cmdCount;
	private System.Windows.Forms.Button cmdWrite;
	private System.Windows.Forms.Button cmdReject;
	private System.Windows.Forms.Button cmdOK;
	private System.Windows.Forms.Button cmdCopy;
	private System.Windows.Forms.Button cmdDelete;
	private System.Windows.Forms.Button cmdPaste;
	private System.Windows.Forms.Button cmdCut;
	private System.Windows.Forms.Button cmdMoveDown;
	private System.Windows.Forms.TextBox txtMove;
	private System.Windows.Forms.Button cmdMoveUp;
	private System.Windows.Forms.ComboBox cboCat;
	private System.Windows.Forms.Label lblEmpty;
	private System.Windows.Forms.Label lblChanged;
	private System.Windows.Forms.Label lblClipboard;
	private System.Windows.Forms.Label lblEdit;
	private System.Windows.Forms.Label lblMovePos;
    private DataGridView dgvCat;

	//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
	//Sie kann mit dem Windows Form-Designer modifiziert werden.  
	//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
	private Label lblMove;
    private Button cmdInsertFromClipboard;
    [DebuggerStepThrough()]
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		var dgvCat_DefaultCellStyle = new DataGridViewCellStyle();
		ToolTip1 = new ToolTip(components);
		chkDesc = new System.Windows.Forms.CheckBox();
		cmdEmpty = new System.Windows.Forms.Button();
		cmdAlphabet = new System.Windows.Forms.Button();
		txtEmpty = new System.Windows.Forms.TextBox();
		pnlSplit = new System.Windows.Forms.Panel();
		lblSplitCapt2 = new System.Windows.Forms.Label();
		txtSplit = new System.Windows.Forms.TextBox();
		txtSplitTitle = new System.Windows.Forms.TextBox();
		lblSortCapt = new System.Windows.Forms.Label();
		cmdSplit = new System.Windows.Forms.Button();
		cmdSort = new System.Windows.Forms.Button();
		cmdMerge = new System.Windows.Forms.Button();
		lblSortTitle = new System.Windows.Forms.Label();
		lblSplitTitleCapt = new System.Windows.Forms.Label();
		lblSplit = new System.Windows.Forms.Label();
		lblSplitCapt = new System.Windows.Forms.Label();
		cmdCount = new System.Windows.Forms.Button();
		cmdWrite = new System.Windows.Forms.Button();
		cmdReject = new System.Windows.Forms.Button();
		cmdOK = new System.Windows.Forms.Button();
		cmdCopy = new System.Windows.Forms.Button();
		cmdDelete = new System.Windows.Forms.Button();
		cmdPaste = new System.Windows.Forms.Button();
		cmdCut = new System.Windows.Forms.Button();
		cmdMoveDown = new System.Windows.Forms.Button();
		txtMove = new System.Windows.Forms.TextBox();
		cmdMoveUp = new System.Windows.Forms.Button();
		cboCat = new System.Windows.Forms.ComboBox();
		lblEmpty = new System.Windows.Forms.Label();
		lblChanged = new System.Windows.Forms.Label();
		lblClipboard = new System.Windows.Forms.Label();
		lblEdit = new System.Windows.Forms.Label();
		lblMovePos = new System.Windows.Forms.Label();
		lblMove = new System.Windows.Forms.Label();
		dgvCat = new DataGridView();
        cmdInsertFromClipboard = new Button();
		pnlSplit.SuspendLayout();
		((ISupportInitialize)dgvCat).BeginInit();
		SuspendLayout();
		//
		//chkDesc
		//
		chkDesc.AutoSize = true;
		chkDesc.BackColor = SystemColors.Highlight;
		chkDesc.Cursor = Cursors.Default;
		chkDesc.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		chkDesc.ForeColor = SystemColors.HighlightText;
		chkDesc.Location = new Point(696, 128);
		chkDesc.Name = "chkDesc";
		chkDesc.RightToLeft = RightToLeft.No;
		chkDesc.Size = new Size(111, 18);
		chkDesc.TabIndex = 35;
		chkDesc.Text = "Abwärts§00499§";
		chkDesc.UseVisualStyleBackColor = false;
		//
		//cmdEmpty
		//
		cmdEmpty.BackColor = SystemColors.Highlight;
		cmdEmpty.Cursor = Cursors.Default;
		cmdEmpty.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdEmpty.ForeColor = SystemColors.HighlightText;
		cmdEmpty.Location = new Point(544, 150);
		cmdEmpty.Name = "cmdEmpty";
		cmdEmpty.RightToLeft = RightToLeft.No;
		cmdEmpty.Size = new Size(144, 25);
		cmdEmpty.TabIndex = 10;
		cmdEmpty.Text = "&Leerzeilen einfügen§00500§";
		cmdEmpty.UseVisualStyleBackColor = false;
		cmdEmpty.Click += cmdEmpty_Click;
		//
		//cmdAlphabet
		//
		cmdAlphabet.BackColor = SystemColors.Highlight;
		cmdAlphabet.Cursor = Cursors.Default;
		cmdAlphabet.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdAlphabet.ForeColor = SystemColors.HighlightText;
		cmdAlphabet.Location = new Point(544, 124);
		cmdAlphabet.Name = "cmdAlphabet";
		cmdAlphabet.RightToLeft = RightToLeft.No;
		cmdAlphabet.Size = new Size(144, 25);
		cmdAlphabet.TabIndex = 9;
		cmdAlphabet.Text = "Alphabetisch sortieren§00501§";
		cmdAlphabet.UseVisualStyleBackColor = false;
		cmdAlphabet.Click += cmdAlphabet_Click;
		//
		//txtEmpty
		//
		txtEmpty.AcceptsReturn = true;
		txtEmpty.BackColor = SystemColors.Window;
		txtEmpty.Cursor = Cursors.IBeam;
		txtEmpty.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		txtEmpty.ForeColor = SystemColors.WindowText;
		txtEmpty.Location = new Point(696, 153);
		txtEmpty.MaxLength = 0;
		txtEmpty.Name = "txtEmpty";
		txtEmpty.RightToLeft = RightToLeft.No;
		txtEmpty.Size = new Size(41, 20);
		txtEmpty.TabIndex = 11;
		txtEmpty.Text = "1";
		txtEmpty.TextAlign = HorizontalAlignment.Right;
		txtEmpty.TextChanged += txtEmpty_TextChanged;
		//
		//pnlSplit
		//
        pnlSplit.BackColor = SystemColors.Highlight;
		pnlSplit.Controls.Add(lblSplitCapt2);
		pnlSplit.Controls.Add(txtSplit);
		pnlSplit.Controls.Add(txtSplitTitle);
		pnlSplit.Controls.Add(lblSortCapt);
		pnlSplit.Controls.Add(cmdSplit);
		pnlSplit.Controls.Add(cmdSort);
		pnlSplit.Controls.Add(cmdMerge);
		pnlSplit.Controls.Add(lblSortTitle);
		pnlSplit.Controls.Add(lblSplitTitleCapt);
		pnlSplit.Controls.Add(lblSplit);
		pnlSplit.Controls.Add(lblSplitCapt);
		pnlSplit.Cursor = Cursors.Default;
		pnlSplit.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, byte.Parse("0"));
		pnlSplit.ForeColor = SystemColors.HighlightText;
		pnlSplit.Location = new Point(544, 280);
		pnlSplit.Name = "pnlSplit";
		pnlSplit.RightToLeft = RightToLeft.No;
		pnlSplit.Size = new Size(240, 182);
		pnlSplit.TabIndex = 34;
		pnlSplit.Visible = false;
		//
		//lblSplitCapt2
		//
		lblSplitCapt2.AutoSize = true;
		lblSplitCapt2.BackColor = SystemColors.Highlight;
		lblSplitCapt2.Cursor = Cursors.Default;
		lblSplitCapt2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		lblSplitCapt2.ForeColor = SystemColors.HighlightText;
		lblSplitCapt2.Location = new Point(152, 80);
		lblSplitCapt2.Name = "lblSplitCapt2";
		lblSplitCapt2.RightToLeft = RightToLeft.No;
		lblSplitCapt2.Size = new Size(78, 14);
		lblSplitCapt2.TabIndex = 24;
		lblSplitCapt2.Text = "Zeilen§00506§";
		//
		//txtSplit
		//
		txtSplit.AcceptsReturn = true;
		txtSplit.BackColor = SystemColors.Window;
		txtSplit.Cursor = Cursors.IBeam;
		txtSplit.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		txtSplit.ForeColor = SystemColors.WindowText;
		txtSplit.Location = new Point(96, 77);
		txtSplit.MaxLength = 0;
		txtSplit.Name = "txtSplit";
		txtSplit.RightToLeft = RightToLeft.No;
		txtSplit.Size = new Size(41, 20);
		txtSplit.TabIndex = 23;
		txtSplit.Text = "2";
		txtSplit.TextAlign = HorizontalAlignment.Right;
		//
		//txtSplitTitle
		//
		txtSplitTitle.AcceptsReturn = true;
		txtSplitTitle.BackColor = SystemColors.Window;
		txtSplitTitle.Cursor = Cursors.IBeam;
		txtSplitTitle.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		txtSplitTitle.ForeColor = SystemColors.WindowText;
		txtSplitTitle.Location = new Point(96, 101);
		txtSplitTitle.MaxLength = 0;
		txtSplitTitle.Name = "txtSplitTitle";
		txtSplitTitle.RightToLeft = RightToLeft.No;
		txtSplitTitle.Size = new Size(137, 20);
		txtSplitTitle.TabIndex = 26;
		//
		//lblSortCapt
		//
		lblSortCapt.BackColor = SystemColors.Highlight;
		lblSortCapt.Cursor = Cursors.Default;
		lblSortCapt.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		lblSortCapt.ForeColor = SystemColors.HighlightText;
		lblSortCapt.Location = new Point(96, 128);
		lblSortCapt.Name = "lblSortCapt";
		lblSortCapt.RightToLeft = RightToLeft.No;
		lblSortCapt.Size = new Size(143, 49);
		lblSortCapt.TabIndex = 29;
		//
		//cmdSplit
		//
		cmdSplit.BackColor = SystemColors.Highlight;
		cmdSplit.Cursor = Cursors.Default;
		cmdSplit.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdSplit.ForeColor = SystemColors.HighlightText;
		cmdSplit.Location = new Point(0, 48);
		cmdSplit.Name = "cmdSplit";
		cmdSplit.RightToLeft = RightToLeft.No;
		cmdSplit.Size = new Size(232, 25);
		cmdSplit.TabIndex = 21;
		cmdSplit.Text = "In &mehrere Zeilen aufteilen:§00502§";
		cmdSplit.UseVisualStyleBackColor = false;
		cmdSplit.Click += cmdSplit_Click;
		//
		//cmdSort
		//
		cmdSort.BackColor = SystemColors.Highlight;
		cmdSort.Cursor = Cursors.Default;
		cmdSort.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdSort.ForeColor = SystemColors.HighlightText;
		cmdSort.Location = new Point(8, 148);
		cmdSort.Name = "cmdSort";
		cmdSort.RightToLeft = RightToLeft.No;
		cmdSort.Size = new Size(64, 24);
		cmdSort.TabIndex = 28;
		cmdSort.Text = "Ändern§00503§";
		cmdSort.UseVisualStyleBackColor = false;
		cmdSort.Click += cmdSort_Click;
		//
		//cmdMerge
		//
		cmdMerge.BackColor = SystemColors.Highlight;
		cmdMerge.Cursor = Cursors.Default;
		cmdMerge.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdMerge.ForeColor = SystemColors.HighlightText;
		cmdMerge.Location = new Point(0, 22);
		cmdMerge.Name = "cmdMerge";
		cmdMerge.RightToLeft = RightToLeft.No;
		cmdMerge.Size = new Size(232, 25);
		cmdMerge.TabIndex = 20;
		cmdMerge.Text = "Zu einer Zeile &zusammenfügen§00504§";
		cmdMerge.UseVisualStyleBackColor = false;
		cmdMerge.Click += cmdMerge_Click;
		//
		//lblSortTitle
		//
		lblSortTitle.AutoSize = true;
		lblSortTitle.BackColor = SystemColors.Highlight;
		lblSortTitle.Cursor = Cursors.Default;
		lblSortTitle.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		lblSortTitle.ForeColor = SystemColors.HighlightText;
		lblSortTitle.Location = new Point(8, 128);
		lblSortTitle.Name = "lblSortTitle";
		lblSortTitle.RightToLeft = RightToLeft.No;
		lblSortTitle.Size = new Size(102, 14);
		lblSortTitle.TabIndex = 27;
		lblSortTitle.Text = "Sortierung:§00505§";
		//
		//lblSplitTitleCapt
		//
		lblSplitTitleCapt.AutoSize = true;
		lblSplitTitleCapt.BackColor = SystemColors.Highlight;
		lblSplitTitleCapt.Cursor = Cursors.Default;
		lblSplitTitleCapt.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		lblSplitTitleCapt.ForeColor = SystemColors.HighlightText;
		lblSplitTitleCapt.Location = new Point(8, 104);
		lblSplitTitleCapt.Name = "lblSplitTitleCapt";
		lblSplitTitleCapt.RightToLeft = RightToLeft.No;
		lblSplitTitleCapt.Size = new Size(114, 14);
		lblSplitTitleCapt.TabIndex = 25;
		lblSplitTitleCapt.Text = "Bes&chriftung:§00507§";
		//
		//lblSplit
		//
		lblSplit.AutoSize = true;
		lblSplit.BackColor = SystemColors.Highlight;
		lblSplit.Cursor = Cursors.Default;
		lblSplit.Font = new Font("Arial", 9.75f, FontStyle.Bold);
		lblSplit.ForeColor = SystemColors.HighlightText;
		lblSplit.Location = new Point(0, 0);
		lblSplit.Name = "lblSplit";
		lblSplit.RightToLeft = RightToLeft.No;
		lblSplit.Size = new Size(222, 16);
		lblSplit.TabIndex = 19;
		lblSplit.Text = "Anzahl der Zeilen ändern:§00508§";
		//
		//lblSplitCapt
		//
		lblSplitCapt.AutoSize = true;
		lblSplitCapt.BackColor = SystemColors.Highlight;
		lblSplitCapt.Cursor = Cursors.Default;
		lblSplitCapt.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		lblSplitCapt.ForeColor = SystemColors.HighlightText;
		lblSplitCapt.Location = new Point(8, 80);
		lblSplitCapt.Name = "lblSplitCapt";
		lblSplitCapt.RightToLeft = RightToLeft.No;
		lblSplitCapt.Size = new Size(86, 14);
		lblSplitCapt.TabIndex = 22;
		lblSplitCapt.Text = "Anzahl:§00509§";
		//
		//cmdCount
		//
		cmdCount.BackColor = SystemColors.Highlight;
		cmdCount.Cursor = Cursors.Default;
		cmdCount.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdCount.ForeColor = SystemColors.ControlText;
		cmdCount.Location = new Point(544, 288);
		cmdCount.Name = "cmdCount";
		cmdCount.RightToLeft = RightToLeft.No;
		cmdCount.Size = new Size(232, 24);
		cmdCount.TabIndex = 18;
		cmdCount.Text = "Spalte 'Anzahl' aktualisieren§00510§";
		cmdCount.UseVisualStyleBackColor = false;
		cmdCount.Visible = false;
		cmdCount.Click += cmdCount_Click;
		//
		//cmdWrite
		//
		cmdWrite.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		cmdWrite.BackColor = SystemColors.Highlight;
		cmdWrite.Cursor = Cursors.Default;
		cmdWrite.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdWrite.ForeColor = SystemColors.HighlightText;
		cmdWrite.Location = new Point(664, 500);
		cmdWrite.Name = "cmdWrite";
		cmdWrite.RightToLeft = RightToLeft.No;
		cmdWrite.Size = new Size(112, 25);
		cmdWrite.TabIndex = 32;
		cmdWrite.Text = "&Übernehmen§00511§";
		cmdWrite.UseVisualStyleBackColor = false;
		cmdWrite.Visible = false;
		cmdWrite.Click += cmdWrite_Click;
		//
		//cmdReject
		//
		cmdReject.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		cmdReject.BackColor = SystemColors.Highlight;
		cmdReject.Cursor = Cursors.Default;
		cmdReject.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdReject.ForeColor = SystemColors.HighlightText;
		cmdReject.Location = new Point(544, 500);
		cmdReject.Name = "cmdReject";
		cmdReject.RightToLeft = RightToLeft.No;
		cmdReject.Size = new Size(112, 25);
        cmdReject.TabIndex = 31;
		cmdReject.Text = "Ver&werfen§00512§";
		cmdReject.UseVisualStyleBackColor = false;
		cmdReject.Visible = false;
		cmdReject.Click += cmdReject_Click;
		//
		//cmdOK
		//
		cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		cmdOK.BackColor = SystemColors.Highlight;
		cmdOK.Cursor = Cursors.Default;
		cmdOK.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdOK.ForeColor = SystemColors.ControlText;
		cmdOK.Location = new Point(656, 500);
		cmdOK.Name = "cmdOK";
		cmdOK.RightToLeft = RightToLeft.No;
		cmdOK.Size = new Size(112, 25);
		cmdOK.TabIndex = 33;
		cmdOK.Text = "&OK§00513§";
		cmdOK.UseVisualStyleBackColor = false;
		cmdOK.Click += cmdOK_Click;
		//
		//cmdCopy
		//
		cmdCopy.BackColor = SystemColors.Highlight;
		cmdCopy.Cursor = Cursors.Default;
		cmdCopy.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdCopy.ForeColor = SystemColors.HighlightText;
		cmdCopy.Location = new Point(664, 74);
		cmdCopy.Name = "cmdCopy";
		cmdCopy.RightToLeft = RightToLeft.No;
		cmdCopy.Size = new Size(114, 25);
		cmdCopy.TabIndex = 7;
		cmdCopy.Text = "&Kopieren§00514§";
		cmdCopy.UseVisualStyleBackColor = false;
		cmdCopy.Click += cmdCopy_Click;
		//
		//cmdDelete
		//
		cmdDelete.BackColor = SystemColors.Highlight;
		cmdDelete.Cursor = Cursors.Default;
		cmdDelete.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdDelete.ForeColor = SystemColors.HighlightText;
		cmdDelete.Location = new Point(664, 48);
		cmdDelete.Name = "cmdDelete";
		cmdDelete.RightToLeft = RightToLeft.No;
		cmdDelete.Size = new Size(114, 25);
		cmdDelete.TabIndex = 5;
		cmdDelete.Text = "L&öschen§00515§";
		cmdDelete.UseVisualStyleBackColor = false;
		cmdDelete.Click += cmdDelete_Click;
		//
		//cmdPaste
		//
		cmdPaste.BackColor = SystemColors.Highlight;
		cmdPaste.Cursor = Cursors.Default;
		cmdPaste.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdPaste.ForeColor = SystemColors.HighlightText;
		cmdPaste.Location = new Point(544, 74);
		cmdPaste.Name = "cmdPaste";
		cmdPaste.RightToLeft = RightToLeft.No;
		cmdPaste.Size = new Size(114, 25);
		cmdPaste.TabIndex = 6;
		cmdPaste.Text = "&Einfügen§00516§";
		cmdPaste.UseVisualStyleBackColor = false;
		cmdPaste.Click += cmdPaste_Click;
		//
		//cmdCut
		//
		cmdCut.BackColor = SystemColors.Highlight;
		cmdCut.Cursor = Cursors.Default;
		cmdCut.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdCut.ForeColor = SystemColors.HighlightText;
		cmdCut.Location = new Point(544, 48);
		cmdCut.Name = "cmdCut";
		cmdCut.RightToLeft = RightToLeft.No;
		cmdCut.Size = new Size(114, 25);
		cmdCut.TabIndex = 4;
		cmdCut.Text = "Aus&schneiden§00517§";
		cmdCut.UseVisualStyleBackColor = false;
		cmdCut.Click += cmdCut_Click;
		//
		//cmdMoveDown
		//
		cmdMoveDown.BackColor = SystemColors.Highlight;
		cmdMoveDown.Cursor = Cursors.Default;
		cmdMoveDown.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdMoveDown.ForeColor = SystemColors.HighlightText;
		cmdMoveDown.Location = new Point(544, 238);
		cmdMoveDown.Name = "cmdMoveDown";
		cmdMoveDown.RightToLeft = RightToLeft.No;
		cmdMoveDown.Size = new Size(120, 25);
		cmdMoveDown.TabIndex = 15;
		cmdMoveDown.Text = "Nach &unten {{bewegen}}§00518§";
		cmdMoveDown.UseVisualStyleBackColor = false;
		cmdMoveDown.Click += cmdMoveDown_Click;
		//
		//txtMove
		//
		txtMove.AcceptsReturn = true;
		txtMove.BackColor = SystemColors.Window;
		txtMove.Cursor = Cursors.IBeam;
		txtMove.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		txtMove.ForeColor = SystemColors.WindowText;
		txtMove.Location = new Point(672, 227);
		txtMove.MaxLength = 0;
		txtMove.Name = "txtMove";
		txtMove.RightToLeft = RightToLeft.No;
		txtMove.Size = new Size(41, 20);
		txtMove.TabIndex = 16;
		txtMove.Text = "1";
		txtMove.TextAlign = HorizontalAlignment.Right;
		txtMove.TextChanged += txtMove_TextChanged;
		//
		//cmdMoveUp
		//
		cmdMoveUp.BackColor = SystemColors.Highlight;
		cmdMoveUp.Cursor = Cursors.Default;
		cmdMoveUp.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cmdMoveUp.ForeColor = SystemColors.HighlightText;
		cmdMoveUp.Location = new Point(544, 212);
		cmdMoveUp.Name = "cmdMoveUp";
		cmdMoveUp.RightToLeft = RightToLeft.No;
		cmdMoveUp.Size = new Size(120, 25);
		cmdMoveUp.TabIndex = 14;
		cmdMoveUp.Text = "Nach o&ben {{bewegen}}§00519§";
		cmdMoveUp.UseVisualStyleBackColor = false;
		cmdMoveUp.Click += cmdMoveUp_Click;
		//
		//cboCat
		//
		cboCat.BackColor = SystemColors.Window;
		cboCat.Cursor = Cursors.Default;
		cboCat.DropDownStyle = ComboBoxStyle.DropDownList;
		cboCat.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		cboCat.ForeColor = SystemColors.WindowText;
		cboCat.FormattingEnabled = true;
		cboCat.Location = new Point(24, 16);
		cboCat.Name = "cboCat";
		cboCat.RightToLeft = RightToLeft.No;
		cboCat.Size = new Size(145, 22);
		cboCat.TabIndex = 0;
		cboCat.SelectedIndexChanged += cboCat_SelectedIndexChanged;
		//
		//lblEmpty
		//
		lblEmpty.AutoSize = true;
		lblEmpty.BackColor = SystemColors.Highlight;
		lblEmpty.Cursor = Cursors.Default;
		lblEmpty.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		lblEmpty.ForeColor = SystemColors.HighlightText;
		lblEmpty.Location = new Point(744, 156);
		lblEmpty.Name = "lblEmpty";
		lblEmpty.RightToLeft = RightToLeft.No;
		lblEmpty.Size = new Size(72, 14);
		lblEmpty.TabIndex = 12;
		lblEmpty.Text = "Zeile§00520§";
		//
		//lblChanged
		//
		lblChanged.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		lblChanged.AutoSize = true;
		lblChanged.BackColor = SystemColors.Highlight;
		lblChanged.Cursor = Cursors.Default;
		lblChanged.Font = new Font("Arial", 9.75f, FontStyle.Bold);
		lblChanged.ForeColor = SystemColors.HighlightText;
		lblChanged.Location = new Point(544, 478);
		lblChanged.Name = "lblChanged";
		lblChanged.RightToLeft = RightToLeft.No;
		lblChanged.Size = new Size(139, 16);
		lblChanged.TabIndex = 30;
		lblChanged.Text = "Änderungen:§00521§";
		lblChanged.Visible = false;
		//
		//lblClipboard
		//
		lblClipboard.AutoSize = true;
		lblClipboard.BackColor = SystemColors.Highlight;
		lblClipboard.Cursor = Cursors.Default;
		lblClipboard.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		lblClipboard.ForeColor = SystemColors.HighlightText;
		lblClipboard.Location = new Point(544, 106);
		lblClipboard.Name = "lblClipboard";
		lblClipboard.RightToLeft = RightToLeft.No;
		lblClipboard.Size = new Size(164, 14);
		lblClipboard.TabIndex = 8;
		lblClipboard.Text = "Zwischenspeicher: leer§00522§";
		//
		//lblEdit
		//
		lblEdit.AutoSize = true;
		lblEdit.BackColor = SystemColors.Highlight;
		lblEdit.Cursor = Cursors.Default;
		lblEdit.Font = new Font("Arial", 9.75f, FontStyle.Bold);
		lblEdit.ForeColor = SystemColors.HighlightText;
		lblEdit.Location = new Point(544, 26);
		lblEdit.Name = "lblEdit";
		lblEdit.RightToLeft = RightToLeft.No;
		lblEdit.Size = new Size(259, 16);
		lblEdit.TabIndex = 3;
		lblEdit.Text = "Ausgewählte Zeilen bearbeiten:§00523§";
		//
		//lblMovePos
		//
		lblMovePos.AutoSize = true;
		lblMovePos.BackColor = SystemColors.Highlight;
		lblMovePos.Cursor = Cursors.Default;
		lblMovePos.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		lblMovePos.ForeColor = SystemColors.HighlightText;
		lblMovePos.Location = new Point(728, 230);
		lblMovePos.Name = "lblMovePos";
		lblMovePos.RightToLeft = RightToLeft.No;
		lblMovePos.Size = new Size(86, 14);
		lblMovePos.TabIndex = 17;
		lblMovePos.Text = "&Position§00524§";
		//
		//lblMove
		//
		lblMove.AutoSize = true;
		lblMove.BackColor = SystemColors.Highlight;
		lblMove.Cursor = Cursors.Default;
		lblMove.Font = new Font("Arial", 9.75f, FontStyle.Bold);
		lblMove.ForeColor = SystemColors.HighlightText;
		lblMove.Location = new Point(544, 190);
		lblMove.Name = "lblMove";
		lblMove.RightToLeft = RightToLeft.No;
		lblMove.Size = new Size(267, 16);
		lblMove.TabIndex = 13;
		lblMove.Text = "Ausgewählte Zeilen verschieben:§00525§";
		//
		//dgvCat
		//
		dgvCat.AllowUserToDeleteRows = false;
		dgvCat.AllowUserToResizeColumns = false;
		dgvCat.AllowUserToResizeRows = false;
		dgvCat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		dgvCat.BackgroundColor = SystemColors.Highlight;
		dgvCat.BorderStyle = BorderStyle.None;
		dgvCat_DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dgvCat_DefaultCellStyle.BackColor = SystemColors.Window;
		dgvCat_DefaultCellStyle.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
		dgvCat_DefaultCellStyle.ForeColor = SystemColors.HighlightText;
		dgvCat_DefaultCellStyle.FormatProvider = new System.Globalization.CultureInfo("de-DE");
		dgvCat_DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
		dgvCat_DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
		dgvCat_DefaultCellStyle.WrapMode = DataGridViewTriState.False;
		dgvCat.DefaultCellStyle = dgvCat_DefaultCellStyle;
		dgvCat.Location = new Point(24, 48);
		dgvCat.Name = "dgvCat";
		dgvCat.ScrollBars = ScrollBars.Vertical;
		dgvCat.Size = new Size(496, 476);
		dgvCat.TabIndex = 37;
		dgvCat.Text = "DataGridView1";
		dgvCat.CellValueChanged += dgvCat_CellValueChanged;
        //
        //cmdInsertFromClipboard
        //
        cmdInsertFromClipboard.BackColor = SystemColors.Highlight;
        cmdInsertFromClipboard.Cursor = Cursors.Default;
        cmdInsertFromClipboard.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, byte.Parse("0"));
        cmdInsertFromClipboard.ForeColor = SystemColors.HighlightText;
        cmdInsertFromClipboard.Location = new Point(690, 101);
        cmdInsertFromClipboard.Name = "cmdInsertFromClipboard";
        cmdInsertFromClipboard.RightToLeft = RightToLeft.No;
        cmdInsertFromClipboard.Size = new Size(104, 25);
        cmdInsertFromClipboard.TabIndex = 38;
        cmdInsertFromClipboard.Text = "aus Clipboard§10576§";
        cmdInsertFromClipboard.UseVisualStyleBackColor = false;
        cmdInsertFromClipboard.Visible = false;
        cmdInsertFromClipboard.Click += cmdInsertFromClipboard_Click;
        //
        //wEditCat
        //
        AutoScaleDimensions = new SizeF(96f, 96f);
		AutoScaleMode = AutoScaleMode.Dpi;
		BackColor = SystemColors.Highlight;
		ClientSize = new Size(794, 540);
        Controls.Add(cmdInsertFromClipboard);
        Controls.Add(dgvCat);
		Controls.Add(chkDesc);
		Controls.Add(cmdEmpty);
		Controls.Add(cmdAlphabet);
		Controls.Add(txtEmpty);
		Controls.Add(pnlSplit);
		Controls.Add(cmdCount);
		Controls.Add(cmdWrite);
		Controls.Add(cmdReject);
		Controls.Add(cmdOK);
		Controls.Add(cmdCopy);
		Controls.Add(cmdDelete);
		Controls.Add(cmdPaste);
		Controls.Add(cmdCut);
		Controls.Add(cmdMoveDown);
		Controls.Add(txtMove);
		Controls.Add(cmdMoveUp);
		Controls.Add(cboCat);
		Controls.Add(lblEmpty);
		Controls.Add(lblChanged);
		Controls.Add(lblClipboard);
		Controls.Add(lblEdit);
		Controls.Add(lblMovePos);
		Controls.Add(lblMove);
		Cursor = Cursors.Default;
		ForeColor = SystemColors.HighlightText;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		HelpButton = true;
		Location = new Point(3, 22);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "wEditCat";
		RightToLeft = RightToLeft.No;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
        HelpButtonClicked += Form_HelpButtonClicked;
        Activated += Form_Activated;
        FormClosing += Form_FormClosing;
        Shown += Form_Shown;
		KeyPress += Form_KeyPress;
		pnlSplit.ResumeLayout(false);
		pnlSplit.PerformLayout();
		((ISupportInitialize)dgvCat).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
#endregion
}
}
