using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Med
{
	internal partial class wGrammarInfo
	{
		private IContainer components;

		private ToolTip ToolTip1;
		private Button cmdCancel;
		private Button cmdOK;
		private ComboBox cboSpeakLang;
		private Label lblSpeakLang;
		private TextBox txtSpeakText;
		private ComboBox cboSpeakPosition;
		private Label lblAbbrevs;
		private TextBox txtAbbrevs;
		private TextBox txtAbbrevLang;
		private Label lblAbbrevLang;
		private Label lblSpeakPosition;
		private Label lblAbbrevType;
		private ComboBox cboAbbrevType;
		private TextBox txtAbbrevLangContext;
		private Label lblAbbrevLangContext;
		private CheckBox chkSpeakText;
		private CheckBox chkOnlyIfTextInvisible;
		private TextBox txtComment;
		private Label lblComment;
		private Label lblLocation;
		private ComboBox cboLocation;
		private ListView lvwInfo;
		private Button cmdDelete;
		private Button cmdCopy;
		private Button cmdAdd;
		private Panel pnlInfo;
		private Button cmdSort;
		private Button cmdToClipboard;
		private Button cmdFromClipboard;
		private PictureBox picHint;

		[DebuggerNonUserCode]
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

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new Container();
			this.ToolTip1 = new ToolTip(this.components);
			this.cmdCancel = new Button();
			this.cmdOK = new Button();
			this.cboSpeakLang = new ComboBox();
			this.lblSpeakLang = new Label();
			this.txtSpeakText = new TextBox();
			this.cboSpeakPosition = new ComboBox();
			this.lblAbbrevs = new Label();
			this.txtAbbrevs = new TextBox();
			this.txtAbbrevLang = new TextBox();
			this.lblAbbrevLang = new Label();
			this.lblSpeakPosition = new Label();
			this.lblAbbrevType = new Label();
			this.cboAbbrevType = new ComboBox();
			this.txtAbbrevLangContext = new TextBox();
			this.lblAbbrevLangContext = new Label();
			this.chkSpeakText = new CheckBox();
			this.chkOnlyIfTextInvisible = new CheckBox();
			this.txtComment = new TextBox();
			this.lblComment = new Label();
			this.lblLocation = new Label();
			this.cboLocation = new ComboBox();
			this.lvwInfo = new ListView();
			this.cmdDelete = new Button();
			this.cmdCopy = new Button();
			this.cmdAdd = new Button();
			this.pnlInfo = new Panel();
			this.cmdSort = new Button();
			this.cmdToClipboard = new Button();
			this.cmdFromClipboard = new Button();
			this.picHint = new PictureBox();
			this.pnlInfo.SuspendLayout();
			((ISupportInitialize)this.picHint).BeginInit();
			this.SuspendLayout();
			//
			// cmdCancel
			//
			this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdCancel.BackColor = SystemColors.Highlight;
			this.cmdCancel.Cursor = Cursors.Default;
			this.cmdCancel.Font = new Font("Arial", 8.25f);
			this.cmdCancel.ForeColor = SystemColors.HighlightText;
			this.cmdCancel.Location = new Point(674, 498);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = RightToLeft.No;
			this.cmdCancel.Size = new Size(96, 25);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "&Abbrechen§09881§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
			//
			// cmdOK
			//
			this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdOK.BackColor = SystemColors.Highlight;
			this.cmdOK.Cursor = Cursors.Default;
			this.cmdOK.Font = new Font("Arial", 8.25f);
			this.cmdOK.ForeColor = SystemColors.HighlightText;
			this.cmdOK.Location = new Point(570, 498);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = RightToLeft.No;
			this.cmdOK.Size = new Size(96, 25);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "&OK§09882§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			//
			// cboSpeakLang
			//
			this.cboSpeakLang.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cboSpeakLang.BackColor = SystemColors.Window;
			this.cboSpeakLang.Cursor = Cursors.Default;
			this.cboSpeakLang.DropDownHeight = 400;
			this.cboSpeakLang.Font = new Font("Arial", 8.25f);
			this.cboSpeakLang.ForeColor = SystemColors.WindowText;
			this.cboSpeakLang.FormattingEnabled = true;
			this.cboSpeakLang.IntegralHeight = false;
			this.cboSpeakLang.Location = new Point(164, 35);
			this.cboSpeakLang.Name = "cboSpeakLang";
			this.cboSpeakLang.RightToLeft = RightToLeft.No;
			this.cboSpeakLang.Size = new Size(224, 22);
			this.cboSpeakLang.TabIndex = 3;
			//
			// lblSpeakLang
			//
			this.lblSpeakLang.AutoSize = true;
			this.lblSpeakLang.BackColor = SystemColors.Highlight;
			this.lblSpeakLang.Cursor = Cursors.Default;
			this.lblSpeakLang.Font = new Font("Arial", 8.25f);
			this.lblSpeakLang.ForeColor = SystemColors.HighlightText;
			this.lblSpeakLang.Location = new Point(24, 38);
			this.lblSpeakLang.Name = "lblSpeakLang";
			this.lblSpeakLang.RightToLeft = RightToLeft.No;
			this.lblSpeakLang.Size = new Size(163, 14);
			this.lblSpeakLang.TabIndex = 2;
			this.lblSpeakLang.Text = "Sprache dieses Textes:§09883§";
			//
			// txtSpeakText
			//
			this.txtSpeakText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtSpeakText.Font = new Font("Arial", 8.25f, FontStyle.Bold);
			this.txtSpeakText.Location = new Point(164, 11);
			this.txtSpeakText.Name = "txtSpeakText";
			this.txtSpeakText.Size = new Size(224, 20);
			this.txtSpeakText.TabIndex = 1;
			//
			// cboSpeakPosition
			//
			this.cboSpeakPosition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cboSpeakPosition.BackColor = SystemColors.Window;
			this.cboSpeakPosition.Cursor = Cursors.Default;
			this.cboSpeakPosition.DropDownHeight = 400;
			this.cboSpeakPosition.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboSpeakPosition.Font = new Font("Arial", 8.25f);
			this.cboSpeakPosition.ForeColor = SystemColors.WindowText;
			this.cboSpeakPosition.FormattingEnabled = true;
			this.cboSpeakPosition.IntegralHeight = false;
			this.cboSpeakPosition.Location = new Point(164, 87);
			this.cboSpeakPosition.Name = "cboSpeakPosition";
			this.cboSpeakPosition.RightToLeft = RightToLeft.No;
			this.cboSpeakPosition.Size = new Size(224, 22);
			this.cboSpeakPosition.TabIndex = 7;
			//
			// lblAbbrevs
			//
			this.lblAbbrevs.AutoSize = true;
			this.lblAbbrevs.BackColor = SystemColors.Highlight;
			this.lblAbbrevs.Cursor = Cursors.Default;
			this.lblAbbrevs.Font = new Font("Arial", 8.25f);
			this.lblAbbrevs.ForeColor = SystemColors.HighlightText;
			this.lblAbbrevs.Location = new Point(24, 156);
			this.lblAbbrevs.Name = "lblAbbrevs";
			this.lblAbbrevs.RightToLeft = RightToLeft.No;
			this.lblAbbrevs.Size = new Size(152, 14);
			this.lblAbbrevs.TabIndex = 10;
			this.lblAbbrevs.Text = "Für die Abkürzungen:§09884§";
			//
			// txtAbbrevs
			//
			this.txtAbbrevs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtAbbrevs.Font = new Font("Arial", 8.25f);
			this.txtAbbrevs.Location = new Point(164, 153);
			this.txtAbbrevs.Multiline = true;
			this.txtAbbrevs.Name = "txtAbbrevs";
			this.txtAbbrevs.ScrollBars = ScrollBars.Vertical;
			this.txtAbbrevs.Size = new Size(224, 149);
			this.txtAbbrevs.TabIndex = 11;
			//
			// txtAbbrevLang
			//
			this.txtAbbrevLang.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtAbbrevLang.Font = new Font("Arial", 8.25f);
			this.txtAbbrevLang.Location = new Point(27, 380);
			this.txtAbbrevLang.Name = "txtAbbrevLang";
			this.txtAbbrevLang.Size = new Size(361, 20);
			this.txtAbbrevLang.TabIndex = 15;
			//
			// lblAbbrevLang
			//
			this.lblAbbrevLang.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblAbbrevLang.AutoSize = true;
			this.lblAbbrevLang.BackColor = SystemColors.Highlight;
			this.lblAbbrevLang.Cursor = Cursors.Default;
			this.lblAbbrevLang.Font = new Font("Arial", 8.25f);
			this.lblAbbrevLang.ForeColor = SystemColors.HighlightText;
			this.lblAbbrevLang.Location = new Point(24, 363);
			this.lblAbbrevLang.Name = "lblAbbrevLang";
			this.lblAbbrevLang.RightToLeft = RightToLeft.No;
			this.lblAbbrevLang.Size = new Size(308, 14);
			this.lblAbbrevLang.TabIndex = 14;
			this.lblAbbrevLang.Text = "Diese Abkürzungen gelten nur direkt in den Sprachen:§09885§";
			//
			// lblSpeakPosition
			//
			this.lblSpeakPosition.AutoSize = true;
			this.lblSpeakPosition.BackColor = SystemColors.Highlight;
			this.lblSpeakPosition.Cursor = Cursors.Default;
			this.lblSpeakPosition.Font = new Font("Arial", 8.25f);
			this.lblSpeakPosition.ForeColor = SystemColors.HighlightText;
			this.lblSpeakPosition.Location = new Point(24, 90);
			this.lblSpeakPosition.Name = "lblSpeakPosition";
			this.lblSpeakPosition.RightToLeft = RightToLeft.No;
			this.lblSpeakPosition.Size = new Size(124, 14);
			this.lblSpeakPosition.TabIndex = 6;
			this.lblSpeakPosition.Text = "Sprechposition:§09886§";
			//
			// lblAbbrevType
			//
			this.lblAbbrevType.AutoSize = true;
			this.lblAbbrevType.BackColor = SystemColors.Highlight;
			this.lblAbbrevType.Cursor = Cursors.Default;
			this.lblAbbrevType.Font = new Font("Arial", 8.25f);
			this.lblAbbrevType.ForeColor = SystemColors.HighlightText;
			this.lblAbbrevType.Location = new Point(24, 64);
			this.lblAbbrevType.Name = "lblAbbrevType";
			this.lblAbbrevType.RightToLeft = RightToLeft.No;
			this.lblAbbrevType.Size = new Size(87, 14);
			this.lblAbbrevType.TabIndex = 4;
			this.lblAbbrevType.Text = "Texttyp:§09887§";
			//
			// cboAbbrevType
			//
			this.cboAbbrevType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cboAbbrevType.BackColor = SystemColors.Window;
			this.cboAbbrevType.Cursor = Cursors.Default;
			this.cboAbbrevType.DropDownHeight = 400;
			this.cboAbbrevType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboAbbrevType.Font = new Font("Arial", 8.25f);
			this.cboAbbrevType.ForeColor = SystemColors.WindowText;
			this.cboAbbrevType.FormattingEnabled = true;
			this.cboAbbrevType.IntegralHeight = false;
			this.cboAbbrevType.Location = new Point(164, 61);
			this.cboAbbrevType.Name = "cboAbbrevType";
			this.cboAbbrevType.RightToLeft = RightToLeft.No;
			this.cboAbbrevType.Size = new Size(224, 22);
			this.cboAbbrevType.TabIndex = 5;
			//
			// txtAbbrevLangContext
			//
			this.txtAbbrevLangContext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtAbbrevLangContext.Font = new Font("Arial", 8.25f);
			this.txtAbbrevLangContext.Location = new Point(27, 337);
			this.txtAbbrevLangContext.Name = "txtAbbrevLangContext";
			this.txtAbbrevLangContext.Size = new Size(361, 20);
			this.txtAbbrevLangContext.TabIndex = 13;
			//
			// lblAbbrevLangContext
			//
			this.lblAbbrevLangContext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblAbbrevLangContext.AutoSize = true;
			this.lblAbbrevLangContext.BackColor = SystemColors.Highlight;
			this.lblAbbrevLangContext.Cursor = Cursors.Default;
			this.lblAbbrevLangContext.Font = new Font("Arial", 8.25f);
			this.lblAbbrevLangContext.ForeColor = SystemColors.HighlightText;
			this.lblAbbrevLangContext.Location = new Point(24, 320);
			this.lblAbbrevLangContext.Name = "lblAbbrevLangContext";
			this.lblAbbrevLangContext.RightToLeft = RightToLeft.No;
			this.lblAbbrevLangContext.Size = new Size(377, 14);
			this.lblAbbrevLangContext.TabIndex = 12;
			this.lblAbbrevLangContext.Text = "Diese Abkürzungen gelten nur im Zusammenhang mit den Sprachen:§09888§";
			//
			// chkSpeakText
			//
			this.chkSpeakText.AutoSize = true;
			this.chkSpeakText.BackColor = SystemColors.Highlight;
			this.chkSpeakText.Cursor = Cursors.Default;
			this.chkSpeakText.Font = new Font("Arial", 8.25f, FontStyle.Bold);
			this.chkSpeakText.ForeColor = SystemColors.HighlightText;
			this.chkSpeakText.Location = new Point(8, 13);
			this.chkSpeakText.Name = "chkSpeakText";
			this.chkSpeakText.RightToLeft = RightToLeft.No;
			this.chkSpeakText.Size = new Size(150, 18);
			this.chkSpeakText.TabIndex = 0;
			this.chkSpeakText.Text = "Text sprechen:§09889§";
			this.chkSpeakText.UseVisualStyleBackColor = false;
			//
			// chkOnlyIfTextInvisible
			//
			this.chkOnlyIfTextInvisible.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.chkOnlyIfTextInvisible.AutoSize = true;
			this.chkOnlyIfTextInvisible.BackColor = SystemColors.Highlight;
			this.chkOnlyIfTextInvisible.Cursor = Cursors.Default;
			this.chkOnlyIfTextInvisible.Font = new Font("Arial", 8.25f);
			this.chkOnlyIfTextInvisible.ForeColor = SystemColors.HighlightText;
			this.chkOnlyIfTextInvisible.Location = new Point(27, 406);
			this.chkOnlyIfTextInvisible.Name = "chkOnlyIfTextInvisible";
			this.chkOnlyIfTextInvisible.RightToLeft = RightToLeft.No;
			this.chkOnlyIfTextInvisible.Size = new Size(308, 18);
			this.chkOnlyIfTextInvisible.TabIndex = 16;
			this.chkOnlyIfTextInvisible.Text = "Nur sprechen, wenn die Abkürzung unsichtbar ist§09890§";
			this.chkOnlyIfTextInvisible.UseVisualStyleBackColor = false;
			//
			// txtComment
			//
			this.txtComment.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtComment.Font = new Font("Arial", 8.25f);
			this.txtComment.Location = new Point(124, 434);
			this.txtComment.Multiline = true;
			this.txtComment.Name = "txtComment";
			this.txtComment.ScrollBars = ScrollBars.Vertical;
			this.txtComment.Size = new Size(264, 34);
			this.txtComment.TabIndex = 18;
			//
			// lblComment
			//
			this.lblComment.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblComment.AutoSize = true;
			this.lblComment.BackColor = SystemColors.Highlight;
			this.lblComment.Cursor = Cursors.Default;
			this.lblComment.Font = new Font("Arial", 8.25f);
			this.lblComment.ForeColor = SystemColors.HighlightText;
			this.lblComment.Location = new Point(24, 437);
			this.lblComment.Name = "lblComment";
			this.lblComment.RightToLeft = RightToLeft.No;
			this.lblComment.Size = new Size(106, 14);
			this.lblComment.TabIndex = 17;
			this.lblComment.Text = "Kommentar:§09891§";
			//
			// lblLocation
			//
			this.lblLocation.AutoSize = true;
			this.lblLocation.BackColor = SystemColors.Highlight;
			this.lblLocation.Cursor = Cursors.Default;
			this.lblLocation.Font = new Font("Arial", 8.25f);
			this.lblLocation.ForeColor = SystemColors.HighlightText;
			this.lblLocation.Location = new Point(24, 116);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.RightToLeft = RightToLeft.No;
			this.lblLocation.Size = new Size(160, 14);
			this.lblLocation.TabIndex = 8;
			this.lblLocation.Text = "Gültigkeit / Speicherort:§09892§";
			//
			// cboLocation
			//
			this.cboLocation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cboLocation.BackColor = SystemColors.Window;
			this.cboLocation.Cursor = Cursors.Default;
			this.cboLocation.DropDownHeight = 400;
			this.cboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboLocation.Font = new Font("Arial", 8.25f);
			this.cboLocation.ForeColor = SystemColors.WindowText;
			this.cboLocation.FormattingEnabled = true;
			this.cboLocation.IntegralHeight = false;
			this.cboLocation.Location = new Point(164, 113);
			this.cboLocation.Name = "cboLocation";
			this.cboLocation.RightToLeft = RightToLeft.No;
			this.cboLocation.Size = new Size(224, 22);
			this.cboLocation.TabIndex = 9;
			//
			// lvwInfo
			//
			this.lvwInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lvwInfo.Font = new Font("Arial", 8.25f);
			this.lvwInfo.FullRowSelect = true;
			this.lvwInfo.GridLines = true;
			this.lvwInfo.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvwInfo.HideSelection = false;
			this.lvwInfo.Location = new Point(20, 23);
			this.lvwInfo.MultiSelect = false;
			this.lvwInfo.Name = "lvwInfo";
			this.lvwInfo.Size = new Size(356, 465);
			this.lvwInfo.TabIndex = 0;
			this.lvwInfo.UseCompatibleStateImageBehavior = false;
			this.lvwInfo.View = View.Details;
			this.lvwInfo.VirtualMode = true;
			this.lvwInfo.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvwInfo_ItemSelectionChanged);
			this.lvwInfo.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvwInfo_RetrieveVirtualItem);
			this.lvwInfo.Layout += new LayoutEventHandler(this.lvwInfo_Layout);
			//
			// cmdDelete
			//
			this.cmdDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdDelete.BackColor = SystemColors.Highlight;
			this.cmdDelete.Cursor = Cursors.Default;
			this.cmdDelete.Font = new Font("Arial", 8.25f);
			this.cmdDelete.ForeColor = SystemColors.HighlightText;
			this.cmdDelete.Location = new Point(192, 498);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.RightToLeft = RightToLeft.No;
			this.cmdDelete.Size = new Size(80, 25);
			this.cmdDelete.TabIndex = 3;
			this.cmdDelete.Text = "Löschen§09893§";
			this.cmdDelete.UseVisualStyleBackColor = false;
			this.cmdDelete.Click += new EventHandler(this.cmdDelete_Click);
			//
			// cmdCopy
			//
			this.cmdCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdCopy.BackColor = SystemColors.Highlight;
			this.cmdCopy.Cursor = Cursors.Default;
			this.cmdCopy.Font = new Font("Arial", 8.25f);
			this.cmdCopy.ForeColor = SystemColors.HighlightText;
			this.cmdCopy.Location = new Point(106, 498);
			this.cmdCopy.Name = "cmdCopy";
			this.cmdCopy.RightToLeft = RightToLeft.No;
			this.cmdCopy.Size = new Size(80, 25);
			this.cmdCopy.TabIndex = 2;
			this.cmdCopy.Text = "Kopieren§09894§";
			this.cmdCopy.UseVisualStyleBackColor = false;
			this.cmdCopy.Click += new EventHandler(this.cmdCopy_Click);
			//
			// cmdAdd
			//
			this.cmdAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdAdd.BackColor = SystemColors.Highlight;
			this.cmdAdd.Cursor = Cursors.Default;
			this.cmdAdd.Font = new Font("Arial", 8.25f);
			this.cmdAdd.ForeColor = SystemColors.HighlightText;
			this.cmdAdd.Location = new Point(20, 498);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.RightToLeft = RightToLeft.No;
			this.cmdAdd.Size = new Size(80, 25);
			this.cmdAdd.TabIndex = 1;
			this.cmdAdd.Text = "Hinzufügen§09895§";
			this.cmdAdd.UseVisualStyleBackColor = false;
			this.cmdAdd.Click += new EventHandler(this.cmdAdd_Click);
			//
			// pnlInfo
			//
			this.pnlInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.pnlInfo.Controls.Add(this.cboLocation);
			this.pnlInfo.Controls.Add(this.cboAbbrevType);
			this.pnlInfo.Controls.Add(this.cboSpeakPosition);
			this.pnlInfo.Controls.Add(this.txtSpeakText);
			this.pnlInfo.Controls.Add(this.cboSpeakLang);
			this.pnlInfo.Controls.Add(this.lblLocation);
			this.pnlInfo.Controls.Add(this.txtComment);
			this.pnlInfo.Controls.Add(this.lblComment);
			this.pnlInfo.Controls.Add(this.chkOnlyIfTextInvisible);
			this.pnlInfo.Controls.Add(this.chkSpeakText);
			this.pnlInfo.Controls.Add(this.lblAbbrevLangContext);
			this.pnlInfo.Controls.Add(this.lblAbbrevType);
			this.pnlInfo.Controls.Add(this.lblSpeakPosition);
			this.pnlInfo.Controls.Add(this.txtAbbrevLang);
			this.pnlInfo.Controls.Add(this.lblAbbrevLang);
			this.pnlInfo.Controls.Add(this.txtAbbrevs);
			this.pnlInfo.Controls.Add(this.lblAbbrevs);
			this.pnlInfo.Controls.Add(this.lblSpeakLang);
			this.pnlInfo.Controls.Add(this.txtAbbrevLangContext);
			this.pnlInfo.Font = new Font("Arial", 8.25f);
			this.pnlInfo.Location = new Point(382, 12);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.Size = new Size(400, 478);
			this.pnlInfo.TabIndex = 5;
			this.pnlInfo.Visible = false;
			//
			// cmdSort
			//
			this.cmdSort.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdSort.BackColor = SystemColors.Highlight;
			this.cmdSort.Cursor = Cursors.Default;
			this.cmdSort.Font = new Font("Arial", 8.25f);
			this.cmdSort.ForeColor = SystemColors.HighlightText;
			this.cmdSort.Location = new Point(278, 498);
			this.cmdSort.Name = "cmdSort";
			this.cmdSort.RightToLeft = RightToLeft.No;
			this.cmdSort.Size = new Size(80, 25);
			this.cmdSort.TabIndex = 4;
			this.cmdSort.Text = "Sortieren§09896§";
			this.cmdSort.UseVisualStyleBackColor = false;
			this.cmdSort.Click += new EventHandler(this.cmdSort_Click);
			//
			// cmdToClipboard
			//
			this.cmdToClipboard.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdToClipboard.BackColor = SystemColors.Highlight;
			this.cmdToClipboard.Cursor = Cursors.Default;
			this.cmdToClipboard.Font = new Font("Arial", 8.25f);
			this.cmdToClipboard.ForeColor = SystemColors.HighlightText;
			this.cmdToClipboard.Location = new Point(364, 498);
			this.cmdToClipboard.Name = "cmdToClipboard";
			this.cmdToClipboard.RightToLeft = RightToLeft.No;
			this.cmdToClipboard.Size = new Size(80, 25);
			this.cmdToClipboard.TabIndex = 8;
			this.cmdToClipboard.Text = "Export§09897§";
			this.cmdToClipboard.UseVisualStyleBackColor = false;
			this.cmdToClipboard.Visible = false;
			this.cmdToClipboard.Click += new EventHandler(this.cmdToClipboard_Click);
			//
			// cmdFromClipboard
			//
			this.cmdFromClipboard.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdFromClipboard.BackColor = SystemColors.Highlight;
			this.cmdFromClipboard.Cursor = Cursors.Default;
			this.cmdFromClipboard.Font = new Font("Arial", 8.25f);
			this.cmdFromClipboard.ForeColor = SystemColors.HighlightText;
			this.cmdFromClipboard.Location = new Point(450, 498);
			this.cmdFromClipboard.Name = "cmdFromClipboard";
			this.cmdFromClipboard.RightToLeft = RightToLeft.No;
			this.cmdFromClipboard.Size = new Size(80, 25);
			this.cmdFromClipboard.TabIndex = 9;
			this.cmdFromClipboard.Text = "Import§09898§";
			this.cmdFromClipboard.UseVisualStyleBackColor = false;
			this.cmdFromClipboard.Visible = false;
			this.cmdFromClipboard.Click += new EventHandler(this.cmdFromClipboard_Click);
			//
			// picHint
			//
			this.picHint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.picHint.Cursor = Cursors.Default;
			this.picHint.Location = new Point(772, 6);
			this.picHint.Name = "picHint";
			this.picHint.Size = new Size(16, 16);
			this.picHint.TabIndex = 67;
			this.picHint.TabStop = false;
			this.picHint.Click += new EventHandler(this.imgHint_Click);
			//
			// wGrammarInfo
			//
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = SystemColors.Highlight;
			this.ClientSize = new Size(794, 540);
			this.Controls.Add(this.picHint);
			this.Controls.Add(this.cmdFromClipboard);
			this.Controls.Add(this.cmdToClipboard);
			this.Controls.Add(this.cmdSort);
			this.Controls.Add(this.pnlInfo);
			this.Controls.Add(this.cmdAdd);
			this.Controls.Add(this.cmdCopy);
			this.Controls.Add(this.cmdDelete);
			this.Controls.Add(this.lvwInfo);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.ForeColor = SystemColors.HighlightText;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "wGrammarInfo";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.HelpButtonClicked += new CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new EventHandler(this.Form_Activated);
			this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
			this.Shown += new EventHandler(this.Form_Shown);
			this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
			this.pnlInfo.ResumeLayout(false);
			this.pnlInfo.PerformLayout();
			((ISupportInitialize)this.picHint).EndInit();
			this.ResumeLayout(false);
		}
	}
}
