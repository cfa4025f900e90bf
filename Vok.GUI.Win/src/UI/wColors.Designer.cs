namespace Vok.GUI.Win.UI
{
	partial class wColors
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.ListView lvwColors;
		private System.Windows.Forms.Button cmdChangeColor;
		private System.Windows.Forms.ComboBox cboPicExample;
		private System.Windows.Forms.Label lblExamplePic;
		private System.Windows.Forms.PictureBox picExample;
		private System.Windows.Forms.VScrollBar vscExample;
		private System.Windows.Forms.CheckBox chkAutoExample;
		private System.Windows.Forms.TabControl tabExample;
		private System.Windows.Forms.TabPage tpgExample_1;
		private System.Windows.Forms.CheckedListBox lstExample;
		private System.Windows.Forms.CheckBox chkExample_1;
		private System.Windows.Forms.Button cmdExample_3;
		private System.Windows.Forms.ComboBox cboExample;
		private System.Windows.Forms.Label lblExample;
		private System.Windows.Forms.RadioButton optExample_1;
		private System.Windows.Forms.TextBox txtExample;
		private System.Windows.Forms.RadioButton optExample_3;
		private System.Windows.Forms.RadioButton optExample_2;
		private System.Windows.Forms.Button cmdExample_1;
		private System.Windows.Forms.Button cmdExample_2;
		private System.Windows.Forms.Label lblExampleOptChk;
		private System.Windows.Forms.Label lblExampleTxt;
		private System.Windows.Forms.Label lblExampleCbo;
		private System.Windows.Forms.CheckBox chkExample_3;
		private System.Windows.Forms.CheckBox chkExample_2;
		private System.Windows.Forms.CheckBox chkExample_0;
		private System.Windows.Forms.Button cmdExample_0;
		private System.Windows.Forms.Label lblExample_0;
		private System.Windows.Forms.TextBox txtExample_0;
		private System.Windows.Forms.Label lblExampleTitle;
		private System.Windows.Forms.Button cmdTransferToSelection;
		private System.Windows.Forms.Button cmdChangesSave;
		private System.Windows.Forms.Button cmdChangesSaveAs;
		private System.Windows.Forms.Button cmdChangesReject;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.ComboBox cboFile;
		private System.Windows.Forms.Button cmdFileDelete;
		private System.Windows.Forms.ComboBox cboTransferFile;
		private System.Windows.Forms.Button cmdChangeUndo;
		private System.Windows.Forms.Button cmdChangeRedo;
		private System.Windows.Forms.Label lblTransfer;
		private System.Windows.Forms.Button cmdTransferToAll;
		private System.Windows.Forms.Button cmdFileCopy;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblFrameSymbol;
		private System.Windows.Forms.Label lblFrameTrain;
		private System.Windows.Forms.Label lblFrameFile;
		private System.Windows.Forms.Label lblFrameTrain_3;
		private System.Windows.Forms.Label lblFrameTrain_2;
		private System.Windows.Forms.Label lblFrameTrain_1;
		private System.Windows.Forms.Label lblFrameTrain_0;
		private System.Windows.Forms.Label lblFrameTask;
		private System.Windows.Forms.Panel pnlExampleFrame;
		private System.Windows.Forms.Label lblExampleWarning;
		private System.Windows.Forms.TabControl tabColors;
		private System.Windows.Forms.TabPage tpgCategory;
		private System.Windows.Forms.TabPage tpgExample;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.CheckedListBox lstCategory;
		private System.Windows.Forms.Button cmdCategoryNone;
		private System.Windows.Forms.Button cmdCategoryAll;
		private System.Windows.Forms.Panel pnlExampleWindow;
		private System.Windows.Forms.CheckBox chkIgnoreBlack;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.CheckBox chkChangeIdenticalColors;
		private System.Windows.Forms.CheckBox chkSortByHue;
		private System.Windows.Forms.PictureBox picHint;
		private System.Windows.Forms.CheckBox chkShowHSB;
		private System.Windows.Forms.CheckBox chkShowRGB;

		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdTransferToSelection = new System.Windows.Forms.Button();
			this.cmdTransferToAll = new System.Windows.Forms.Button();
			this.chkAutoExample = new System.Windows.Forms.CheckBox();
			this.cboTransferFile = new System.Windows.Forms.ComboBox();
			this.cmdChangeColor = new System.Windows.Forms.Button();
			this.chkChangeIdenticalColors = new System.Windows.Forms.CheckBox();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.lvwColors = new System.Windows.Forms.ListView();
			this.cboPicExample = new System.Windows.Forms.ComboBox();
			this.lblExamplePic = new System.Windows.Forms.Label();
			this.picExample = new System.Windows.Forms.PictureBox();
			this.vscExample = new System.Windows.Forms.VScrollBar();
			this.tabExample = new System.Windows.Forms.TabControl();
			this.tpgExample_1 = new System.Windows.Forms.TabPage();
			this.lstExample = new System.Windows.Forms.CheckedListBox();
			this.optExample_3 = new System.Windows.Forms.RadioButton();
			this.optExample_2 = new System.Windows.Forms.RadioButton();
			this.optExample_1 = new System.Windows.Forms.RadioButton();
			this.txtExample = new System.Windows.Forms.TextBox();
			this.cboExample = new System.Windows.Forms.ComboBox();
			this.lblExampleWarning = new System.Windows.Forms.Label();
			this.cmdExample_1 = new System.Windows.Forms.Button();
			this.lblExampleOptChk = new System.Windows.Forms.Label();
			this.cmdExample_2 = new System.Windows.Forms.Button();
			this.lblExampleTxt = new System.Windows.Forms.Label();
			this.lblExampleCbo = new System.Windows.Forms.Label();
			this.chkExample_3 = new System.Windows.Forms.CheckBox();
			this.chkExample_2 = new System.Windows.Forms.CheckBox();
			this.lblExample = new System.Windows.Forms.Label();
			this.chkExample_1 = new System.Windows.Forms.CheckBox();
			this.cmdExample_3 = new System.Windows.Forms.Button();
			this.chkExample_0 = new System.Windows.Forms.CheckBox();
			this.cmdExample_0 = new System.Windows.Forms.Button();
			this.lblExample_0 = new System.Windows.Forms.Label();
			this.txtExample_0 = new System.Windows.Forms.TextBox();
			this.lblExampleTitle = new System.Windows.Forms.Label();
			this.pnlExampleFrame = new System.Windows.Forms.Panel();
			this.lblFrameTask = new System.Windows.Forms.Label();
			this.lblFrameTrain_3 = new System.Windows.Forms.Label();
			this.lblFrameTrain_2 = new System.Windows.Forms.Label();
			this.lblFrameTrain_0 = new System.Windows.Forms.Label();
			this.lblFrameTrain_1 = new System.Windows.Forms.Label();
			this.lblFrameTrain = new System.Windows.Forms.Label();
			this.lblFrameFile = new System.Windows.Forms.Label();
			this.lblFrameSymbol = new System.Windows.Forms.Label();
			this.cmdChangesSave = new System.Windows.Forms.Button();
			this.cmdChangesSaveAs = new System.Windows.Forms.Button();
			this.cmdChangesReject = new System.Windows.Forms.Button();
			this.lblFile = new System.Windows.Forms.Label();
			this.cboFile = new System.Windows.Forms.ComboBox();
			this.cmdFileDelete = new System.Windows.Forms.Button();
			this.cmdChangeUndo = new System.Windows.Forms.Button();
			this.cmdChangeRedo = new System.Windows.Forms.Button();
			this.lblTransfer = new System.Windows.Forms.Label();
			this.cmdFileCopy = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.tabColors = new System.Windows.Forms.TabControl();
			this.tpgCategory = new System.Windows.Forms.TabPage();
			this.chkShowHSB = new System.Windows.Forms.CheckBox();
			this.chkShowRGB = new System.Windows.Forms.CheckBox();
			this.chkSortByHue = new System.Windows.Forms.CheckBox();
			this.chkIgnoreBlack = new System.Windows.Forms.CheckBox();
			this.cmdCategoryNone = new System.Windows.Forms.Button();
			this.cmdCategoryAll = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.lstCategory = new System.Windows.Forms.CheckedListBox();
			this.tpgExample = new System.Windows.Forms.TabPage();
			this.Label2 = new System.Windows.Forms.Label();
			this.pnlExampleWindow = new System.Windows.Forms.Panel();
			this.picHint = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picExample)).BeginInit();
			this.tabExample.SuspendLayout();
			this.tpgExample_1.SuspendLayout();
			this.pnlExampleFrame.SuspendLayout();
			this.tabColors.SuspendLayout();
			this.tpgCategory.SuspendLayout();
			this.tpgExample.SuspendLayout();
			this.pnlExampleWindow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picHint)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdTransferToSelection
			// 
			this.cmdTransferToSelection.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdTransferToSelection.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdTransferToSelection.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdTransferToSelection.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdTransferToSelection.Location = new System.Drawing.Point(16, 68);
			this.cmdTransferToSelection.Name = "cmdTransferToSelection";
			this.cmdTransferToSelection.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdTransferToSelection.Size = new System.Drawing.Size(96, 25);
			this.cmdTransferToSelection.TabIndex = 3;
			this.cmdTransferToSelection.Text = "--> Auswahl§06284§";
			this.ToolTip1.SetToolTip(this.cmdTransferToSelection, "Überschreibt alle ausgewählten Farben mit den Farbwerten des Quell-Farbschemas. Verwenden Sie Shift + Mausklick bzw. Strg + Mausklick, wenn Sie mehrere Farben in der Liste auswählen wollen§06285§");
			this.cmdTransferToSelection.UseVisualStyleBackColor = false;
			this.cmdTransferToSelection.Click += new System.EventHandler(this.cmdTransferToSelection_Click);
			// 
			// cmdTransferToAll
			// 
			this.cmdTransferToAll.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdTransferToAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdTransferToAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdTransferToAll.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdTransferToAll.Location = new System.Drawing.Point(112, 68);
			this.cmdTransferToAll.Name = "cmdTransferToAll";
			this.cmdTransferToAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdTransferToAll.Size = new System.Drawing.Size(96, 25);
			this.cmdTransferToAll.TabIndex = 4;
			this.cmdTransferToAll.Text = "--> Alle Farben§06286§";
			this.ToolTip1.SetToolTip(this.cmdTransferToAll, "Überschreibt alle Farben mit den Farbwerten des Quell-Farbschemas§06287§");
			this.cmdTransferToAll.UseVisualStyleBackColor = false;
			this.cmdTransferToAll.Click += new System.EventHandler(this.cmdTransferToAll_Click);
			// 
			// chkAutoExample
			// 
			this.chkAutoExample.AutoSize = true;
			this.chkAutoExample.Checked = true;
			this.chkAutoExample.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAutoExample.Font = new System.Drawing.Font("Arial", 8.25F);
			this.chkAutoExample.Location = new System.Drawing.Point(328, 155);
			this.chkAutoExample.Name = "chkAutoExample";
			this.chkAutoExample.Size = new System.Drawing.Size(128, 18);
			this.chkAutoExample.TabIndex = 11;
			this.chkAutoExample.Text = "Automatisch§06291§";
			this.ToolTip1.SetToolTip(this.chkAutoExample, "Auswahl{{-}} der Beispielgrafik automatisch an die jeweils markierte Farbe anpassen§06292§");
			this.chkAutoExample.UseVisualStyleBackColor = true;
			// 
			// cboTransferFile
			// 
			this.cboTransferFile.DropDownHeight = 292;
			this.cboTransferFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTransferFile.Font = new System.Drawing.Font("Arial", 8.25F);
			this.cboTransferFile.FormattingEnabled = true;
			this.cboTransferFile.IntegralHeight = false;
			this.cboTransferFile.Location = new System.Drawing.Point(72, 38);
			this.cboTransferFile.Name = "cboTransferFile";
			this.cboTransferFile.Size = new System.Drawing.Size(136, 22);
			this.cboTransferFile.TabIndex = 2;
			this.ToolTip1.SetToolTip(this.cboTransferFile, "Stellen Sie hier das Farbschema ein, aus dem Sie ein oder mehrere Farben importieren möchten§06293§");
			// 
			// cmdChangeColor
			// 
			this.cmdChangeColor.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdChangeColor.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChangeColor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.cmdChangeColor.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdChangeColor.Location = new System.Drawing.Point(232, 16);
			this.cmdChangeColor.Name = "cmdChangeColor";
			this.cmdChangeColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChangeColor.Size = new System.Drawing.Size(176, 48);
			this.cmdChangeColor.TabIndex = 5;
			this.cmdChangeColor.Text = "&Farbe ändern";
			this.ToolTip1.SetToolTip(this.cmdChangeColor, "Ändert die in der Liste markierte Farbe. Sie können diese Funktion auch aufrufen, indem Sie mit der rechten Maustaste auf eine Farbe in der Liste klicken.§06294§");
			this.cmdChangeColor.UseVisualStyleBackColor = false;
			this.cmdChangeColor.Click += new System.EventHandler(this.cmdChangeColor_Click);
			// 
			// chkChangeIdenticalColors
			// 
			this.chkChangeIdenticalColors.AutoSize = true;
			this.chkChangeIdenticalColors.Font = new System.Drawing.Font("Arial", 8.25F);
			this.chkChangeIdenticalColors.Location = new System.Drawing.Point(232, 100);
			this.chkChangeIdenticalColors.Name = "chkChangeIdenticalColors";
			this.chkChangeIdenticalColors.Size = new System.Drawing.Size(207, 18);
			this.chkChangeIdenticalColors.TabIndex = 8;
			this.chkChangeIdenticalColors.Text = "Identische Farben mit ändern§06295§";
			this.ToolTip1.SetToolTip(this.chkChangeIdenticalColors, "(Laut Voreinstellung) identische Farben werden mit geändert, sobald Sie eine Farbe ändern§06296§");
			this.chkChangeIdenticalColors.UseVisualStyleBackColor = true;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(654, 326);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(88, 25);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "S&chließen§06297§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// lvwColors
			// 
			this.lvwColors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvwColors.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lvwColors.FullRowSelect = true;
			this.lvwColors.GridLines = true;
			this.lvwColors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwColors.HideSelection = false;
			this.lvwColors.Location = new System.Drawing.Point(456, 16);
			this.lvwColors.Name = "lvwColors";
			this.lvwColors.OwnerDraw = true;
			this.lvwColors.Size = new System.Drawing.Size(286, 302);
			this.lvwColors.TabIndex = 1;
			this.lvwColors.UseCompatibleStateImageBehavior = false;
			this.lvwColors.View = System.Windows.Forms.View.Details;
			this.lvwColors.VirtualMode = true;
			this.lvwColors.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvwColors_DrawColumnHeader);
			this.lvwColors.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvwColors_DrawItem);
			this.lvwColors.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvwColors_DrawSubItem);
			this.lvwColors.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwColors_ItemSelectionChanged);
			this.lvwColors.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvwColors_RetrieveVirtualItem);
			this.lvwColors.Layout += new System.Windows.Forms.LayoutEventHandler(this.lvwColors_Layout);
			this.lvwColors.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwColors_MouseClick);
			// 
			// cboPicExample
			// 
			this.cboPicExample.DropDownHeight = 292;
			this.cboPicExample.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPicExample.Font = new System.Drawing.Font("Arial", 8.25F);
			this.cboPicExample.FormattingEnabled = true;
			this.cboPicExample.IntegralHeight = false;
			this.cboPicExample.Location = new System.Drawing.Point(120, 152);
			this.cboPicExample.Name = "cboPicExample";
			this.cboPicExample.Size = new System.Drawing.Size(200, 22);
			this.cboPicExample.TabIndex = 10;
			this.cboPicExample.SelectedIndexChanged += new System.EventHandler(this.cboExample_SelectedIndexChanged);
			// 
			// lblExamplePic
			// 
			this.lblExamplePic.AutoSize = true;
			this.lblExamplePic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblExamplePic.Location = new System.Drawing.Point(12, 156);
			this.lblExamplePic.Name = "lblExamplePic";
			this.lblExamplePic.Size = new System.Drawing.Size(128, 14);
			this.lblExamplePic.TabIndex = 9;
			this.lblExamplePic.Text = "Beispielgrafik:§06298§";
			// 
			// picExample
			// 
			this.picExample.Location = new System.Drawing.Point(12, 185);
			this.picExample.Name = "picExample";
			this.picExample.Size = new System.Drawing.Size(408, 328);
			this.picExample.TabIndex = 56;
			this.picExample.TabStop = false;
			this.picExample.Paint += new System.Windows.Forms.PaintEventHandler(this.picExample_Paint);
			// 
			// vscExample
			// 
			this.vscExample.Location = new System.Drawing.Point(405, 246);
			this.vscExample.Name = "vscExample";
			this.vscExample.Size = new System.Drawing.Size(13, 324);
			this.vscExample.TabIndex = 22;
			this.vscExample.Visible = false;
			// 
			// tabExample
			// 
			this.tabExample.Controls.Add(this.tpgExample_1);
			this.tabExample.Font = new System.Drawing.Font("Arial", 8.25F);
			this.tabExample.Location = new System.Drawing.Point(12, 80);
			this.tabExample.Name = "tabExample";
			this.tabExample.SelectedIndex = 0;
			this.tabExample.Size = new System.Drawing.Size(376, 280);
			this.tabExample.TabIndex = 0;
			// 
			// tpgExample_1
			// 
			this.tpgExample_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgExample_1.Controls.Add(this.lstExample);
			this.tpgExample_1.Controls.Add(this.optExample_3);
			this.tpgExample_1.Controls.Add(this.optExample_2);
			this.tpgExample_1.Controls.Add(this.optExample_1);
			this.tpgExample_1.Controls.Add(this.txtExample);
			this.tpgExample_1.Controls.Add(this.cboExample);
			this.tpgExample_1.Controls.Add(this.lblExampleWarning);
			this.tpgExample_1.Controls.Add(this.cmdExample_1);
			this.tpgExample_1.Controls.Add(this.lblExampleOptChk);
			this.tpgExample_1.Controls.Add(this.cmdExample_2);
			this.tpgExample_1.Controls.Add(this.lblExampleTxt);
			this.tpgExample_1.Controls.Add(this.lblExampleCbo);
			this.tpgExample_1.Controls.Add(this.chkExample_3);
			this.tpgExample_1.Controls.Add(this.chkExample_2);
			this.tpgExample_1.Controls.Add(this.lblExample);
			this.tpgExample_1.Controls.Add(this.chkExample_1);
			this.tpgExample_1.Controls.Add(this.cmdExample_3);
			this.tpgExample_1.Font = new System.Drawing.Font("Arial", 8.25F);
			this.tpgExample_1.Location = new System.Drawing.Point(4, 23);
			this.tpgExample_1.Name = "tpgExample_1";
			this.tpgExample_1.Padding = new System.Windows.Forms.Padding(3);
			this.tpgExample_1.Size = new System.Drawing.Size(368, 253);
			this.tpgExample_1.TabIndex = 0;
			this.tpgExample_1.Text = "Beispiel-Registerkarte oder eigenständiges Fenster§06299§";
			// 
			// lstExample
			// 
			this.lstExample.FormattingEnabled = true;
			this.lstExample.Location = new System.Drawing.Point(224, 144);
			this.lstExample.Name = "lstExample";
			this.lstExample.ScrollAlwaysVisible = true;
			this.lstExample.Size = new System.Drawing.Size(128, 64);
			this.lstExample.TabIndex = 12;
			// 
			// optExample_3
			// 
			this.optExample_3.AutoSize = true;
			this.optExample_3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optExample_3.Location = new System.Drawing.Point(120, 184);
			this.optExample_3.Name = "optExample_3";
			this.optExample_3.Size = new System.Drawing.Size(113, 18);
			this.optExample_3.TabIndex = 11;
			this.optExample_3.TabStop = true;
			this.optExample_3.Text = "Beispiel 3§06308§";
			this.optExample_3.UseVisualStyleBackColor = true;
			// 
			// optExample_2
			// 
			this.optExample_2.AutoSize = true;
			this.optExample_2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optExample_2.Location = new System.Drawing.Point(120, 164);
			this.optExample_2.Name = "optExample_2";
			this.optExample_2.Size = new System.Drawing.Size(113, 18);
			this.optExample_2.TabIndex = 10;
			this.optExample_2.TabStop = true;
			this.optExample_2.Text = "Beispiel 2§06309§";
			this.optExample_2.UseVisualStyleBackColor = true;
			// 
			// optExample_1
			// 
			this.optExample_1.AutoSize = true;
			this.optExample_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optExample_1.Location = new System.Drawing.Point(120, 144);
			this.optExample_1.Name = "optExample_1";
			this.optExample_1.Size = new System.Drawing.Size(113, 18);
			this.optExample_1.TabIndex = 9;
			this.optExample_1.TabStop = true;
			this.optExample_1.Text = "Beispiel 1§06310§";
			this.optExample_1.UseVisualStyleBackColor = true;
			// 
			// txtExample
			// 
			this.txtExample.Location = new System.Drawing.Point(128, 72);
			this.txtExample.Name = "txtExample";
			this.txtExample.Size = new System.Drawing.Size(224, 20);
			this.txtExample.TabIndex = 4;
			this.txtExample.Text = "Beispiel§07695§";
			// 
			// cboExample
			// 
			this.cboExample.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboExample.FormattingEnabled = true;
			this.cboExample.Location = new System.Drawing.Point(128, 45);
			this.cboExample.Name = "cboExample";
			this.cboExample.Size = new System.Drawing.Size(224, 22);
			this.cboExample.TabIndex = 2;
			// 
			// lblExampleWarning
			// 
			this.lblExampleWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblExampleWarning.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblExampleWarning.ForeColor = System.Drawing.Color.White;
			this.lblExampleWarning.Location = new System.Drawing.Point(224, 113);
			this.lblExampleWarning.Name = "lblExampleWarning";
			this.lblExampleWarning.Size = new System.Drawing.Size(128, 23);
			this.lblExampleWarning.TabIndex = 16;
			this.lblExampleWarning.Text = "Beispiel-Warnung§06300§";
			this.lblExampleWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmdExample_1
			// 
			this.cmdExample_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdExample_1.Location = new System.Drawing.Point(16, 216);
			this.cmdExample_1.Name = "cmdExample_1";
			this.cmdExample_1.Size = new System.Drawing.Size(104, 24);
			this.cmdExample_1.TabIndex = 13;
			this.cmdExample_1.Text = "Beispiel 1§06301§";
			this.cmdExample_1.UseVisualStyleBackColor = false;
			// 
			// lblExampleOptChk
			// 
			this.lblExampleOptChk.AutoSize = true;
			this.lblExampleOptChk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblExampleOptChk.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblExampleOptChk.Location = new System.Drawing.Point(16, 113);
			this.lblExampleOptChk.Name = "lblExampleOptChk";
			this.lblExampleOptChk.Size = new System.Drawing.Size(150, 14);
			this.lblExampleOptChk.TabIndex = 5;
			this.lblExampleOptChk.Text = "Beispiel-Optionen:§06302§";
			// 
			// cmdExample_2
			// 
			this.cmdExample_2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdExample_2.Location = new System.Drawing.Point(128, 216);
			this.cmdExample_2.Name = "cmdExample_2";
			this.cmdExample_2.Size = new System.Drawing.Size(104, 24);
			this.cmdExample_2.TabIndex = 14;
			this.cmdExample_2.Text = "Beispiel 2§06303§";
			this.cmdExample_2.UseVisualStyleBackColor = false;
			// 
			// lblExampleTxt
			// 
			this.lblExampleTxt.AutoSize = true;
			this.lblExampleTxt.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblExampleTxt.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblExampleTxt.Location = new System.Drawing.Point(16, 72);
			this.lblExampleTxt.Name = "lblExampleTxt";
			this.lblExampleTxt.Size = new System.Drawing.Size(113, 14);
			this.lblExampleTxt.TabIndex = 3;
			this.lblExampleTxt.Text = "Beispiel-Text:§06304§";
			// 
			// lblExampleCbo
			// 
			this.lblExampleCbo.AutoSize = true;
			this.lblExampleCbo.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblExampleCbo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblExampleCbo.Location = new System.Drawing.Point(16, 48);
			this.lblExampleCbo.Name = "lblExampleCbo";
			this.lblExampleCbo.Size = new System.Drawing.Size(137, 14);
			this.lblExampleCbo.TabIndex = 1;
			this.lblExampleCbo.Text = "Beispiel-Auswahl:§06305§";
			// 
			// chkExample_3
			// 
			this.chkExample_3.AutoSize = true;
			this.chkExample_3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkExample_3.Location = new System.Drawing.Point(16, 184);
			this.chkExample_3.Name = "chkExample_3";
			this.chkExample_3.Size = new System.Drawing.Size(114, 18);
			this.chkExample_3.TabIndex = 8;
			this.chkExample_3.Text = "Beispiel 3§06306§";
			this.chkExample_3.UseVisualStyleBackColor = true;
			// 
			// chkExample_2
			// 
			this.chkExample_2.AutoSize = true;
			this.chkExample_2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkExample_2.Location = new System.Drawing.Point(16, 164);
			this.chkExample_2.Name = "chkExample_2";
			this.chkExample_2.Size = new System.Drawing.Size(114, 18);
			this.chkExample_2.TabIndex = 7;
			this.chkExample_2.Text = "Beispiel 2§06307§";
			this.chkExample_2.UseVisualStyleBackColor = true;
			// 
			// lblExample
			// 
			this.lblExample.AutoSize = true;
			this.lblExample.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblExample.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblExample.Location = new System.Drawing.Point(16, 16);
			this.lblExample.Name = "lblExample";
			this.lblExample.Size = new System.Drawing.Size(186, 14);
			this.lblExample.TabIndex = 0;
			this.lblExample.Text = "Beispiel-Steuerelemente§06311§";
			// 
			// chkExample_1
			// 
			this.chkExample_1.AutoSize = true;
			this.chkExample_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkExample_1.Location = new System.Drawing.Point(16, 144);
			this.chkExample_1.Name = "chkExample_1";
			this.chkExample_1.Size = new System.Drawing.Size(114, 18);
			this.chkExample_1.TabIndex = 6;
			this.chkExample_1.Text = "Beispiel 1§06312§";
			this.chkExample_1.UseVisualStyleBackColor = true;
			// 
			// cmdExample_3
			// 
			this.cmdExample_3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdExample_3.Location = new System.Drawing.Point(240, 216);
			this.cmdExample_3.Name = "cmdExample_3";
			this.cmdExample_3.Size = new System.Drawing.Size(112, 24);
			this.cmdExample_3.TabIndex = 15;
			this.cmdExample_3.Text = "Beispiel 3§06313§";
			this.cmdExample_3.UseVisualStyleBackColor = false;
			// 
			// chkExample_0
			// 
			this.chkExample_0.AutoSize = true;
			this.chkExample_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkExample_0.Location = new System.Drawing.Point(16, 375);
			this.chkExample_0.Name = "chkExample_0";
			this.chkExample_0.Size = new System.Drawing.Size(140, 18);
			this.chkExample_0.TabIndex = 4;
			this.chkExample_0.Text = "Beispiel-Option§06314§";
			this.chkExample_0.UseVisualStyleBackColor = true;
			// 
			// cmdExample_0
			// 
			this.cmdExample_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdExample_0.Location = new System.Drawing.Point(252, 376);
			this.cmdExample_0.Name = "cmdExample_0";
			this.cmdExample_0.Size = new System.Drawing.Size(136, 24);
			this.cmdExample_0.TabIndex = 5;
			this.cmdExample_0.Text = "Beispiel-Schaltfläche§06315§";
			this.cmdExample_0.UseVisualStyleBackColor = false;
			// 
			// lblExample_0
			// 
			this.lblExample_0.AutoSize = true;
			this.lblExample_0.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblExample_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblExample_0.Location = new System.Drawing.Point(16, 47);
			this.lblExample_0.Name = "lblExample_0";
			this.lblExample_0.Size = new System.Drawing.Size(113, 14);
			this.lblExample_0.TabIndex = 1;
			this.lblExample_0.Text = "Beispiel-Text:§06316§";
			// 
			// txtExample_0
			// 
			this.txtExample_0.Location = new System.Drawing.Point(128, 47);
			this.txtExample_0.Name = "txtExample_0";
			this.txtExample_0.Size = new System.Drawing.Size(252, 20);
			this.txtExample_0.TabIndex = 2;
			this.txtExample_0.Text = "Beispiel§07696§";
			// 
			// lblExampleTitle
			// 
			this.lblExampleTitle.AutoSize = true;
			this.lblExampleTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblExampleTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblExampleTitle.Location = new System.Drawing.Point(16, 16);
			this.lblExampleTitle.Name = "lblExampleTitle";
			this.lblExampleTitle.Size = new System.Drawing.Size(140, 14);
			this.lblExampleTitle.TabIndex = 0;
			this.lblExampleTitle.Text = "Beispiel-Fenster§06317§";
			// 
			// pnlExampleFrame
			// 
			this.pnlExampleFrame.BackColor = System.Drawing.SystemColors.Control;
			this.pnlExampleFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlExampleFrame.Controls.Add(this.lblFrameTask);
			this.pnlExampleFrame.Controls.Add(this.lblFrameTrain_3);
			this.pnlExampleFrame.Controls.Add(this.lblFrameTrain_2);
			this.pnlExampleFrame.Controls.Add(this.lblFrameTrain_0);
			this.pnlExampleFrame.Controls.Add(this.lblFrameTrain_1);
			this.pnlExampleFrame.Controls.Add(this.lblFrameTrain);
			this.pnlExampleFrame.Controls.Add(this.lblFrameFile);
			this.pnlExampleFrame.Controls.Add(this.lblFrameSymbol);
			this.pnlExampleFrame.Font = new System.Drawing.Font("Arial", 8.25F);
			this.pnlExampleFrame.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlExampleFrame.Location = new System.Drawing.Point(12, 185);
			this.pnlExampleFrame.Name = "pnlExampleFrame";
			this.pnlExampleFrame.Size = new System.Drawing.Size(408, 304);
			this.pnlExampleFrame.TabIndex = 11;
			this.pnlExampleFrame.Visible = false;
			// 
			// lblFrameTask
			// 
			this.lblFrameTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFrameTask.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(148)))), ((int)(((byte)(196)))));
			this.lblFrameTask.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFrameTask.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFrameTask.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFrameTask.Location = new System.Drawing.Point(334, 52);
			this.lblFrameTask.Name = "lblFrameTask";
			this.lblFrameTask.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFrameTask.Size = new System.Drawing.Size(7, 7);
			this.lblFrameTask.TabIndex = 67;
			// 
			// lblFrameTrain_3
			// 
			this.lblFrameTrain_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFrameTrain_3.AutoSize = true;
			this.lblFrameTrain_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(160)))));
			this.lblFrameTrain_3.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFrameTrain_3.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblFrameTrain_3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFrameTrain_3.Location = new System.Drawing.Point(344, 88);
			this.lblFrameTrain_3.Name = "lblFrameTrain_3";
			this.lblFrameTrain_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFrameTrain_3.Size = new System.Drawing.Size(86, 14);
			this.lblFrameTrain_3.TabIndex = 66;
			this.lblFrameTrain_3.Text = "Beispiel§06318§";
			// 
			// lblFrameTrain_2
			// 
			this.lblFrameTrain_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFrameTrain_2.AutoSize = true;
			this.lblFrameTrain_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(160)))));
			this.lblFrameTrain_2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFrameTrain_2.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblFrameTrain_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFrameTrain_2.Location = new System.Drawing.Point(344, 68);
			this.lblFrameTrain_2.Name = "lblFrameTrain_2";
			this.lblFrameTrain_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFrameTrain_2.Size = new System.Drawing.Size(86, 14);
			this.lblFrameTrain_2.TabIndex = 65;
			this.lblFrameTrain_2.Text = "Beispiel§06319§";
			this.lblFrameTrain_2.MouseLeave += new System.EventHandler(this.lblFrameTrain_2_MouseLeave);
			this.lblFrameTrain_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblFrameTrain_2_MouseMove);
			// 
			// lblFrameTrain_0
			// 
			this.lblFrameTrain_0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFrameTrain_0.AutoSize = true;
			this.lblFrameTrain_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(160)))));
			this.lblFrameTrain_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFrameTrain_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblFrameTrain_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFrameTrain_0.Location = new System.Drawing.Point(336, 24);
			this.lblFrameTrain_0.Name = "lblFrameTrain_0";
			this.lblFrameTrain_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFrameTrain_0.Size = new System.Drawing.Size(93, 14);
			this.lblFrameTrain_0.TabIndex = 63;
			this.lblFrameTrain_0.Text = "Beispiel§06320§";
			// 
			// lblFrameTrain_1
			// 
			this.lblFrameTrain_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFrameTrain_1.AutoSize = true;
			this.lblFrameTrain_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(252)))), ((int)(((byte)(160)))));
			this.lblFrameTrain_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFrameTrain_1.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblFrameTrain_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFrameTrain_1.Location = new System.Drawing.Point(344, 48);
			this.lblFrameTrain_1.Name = "lblFrameTrain_1";
			this.lblFrameTrain_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFrameTrain_1.Size = new System.Drawing.Size(86, 14);
			this.lblFrameTrain_1.TabIndex = 64;
			this.lblFrameTrain_1.Text = "Beispiel§06321§";
			this.lblFrameTrain_1.MouseLeave += new System.EventHandler(this.lblFrameTrain_1_MouseLeave);
			this.lblFrameTrain_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblFrameTrain_1_MouseMove);
			// 
			// lblFrameTrain
			// 
			this.lblFrameTrain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblFrameTrain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(219)))), ((int)(((byte)(234)))));
			this.lblFrameTrain.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblFrameTrain.Location = new System.Drawing.Point(324, 0);
			this.lblFrameTrain.Name = "lblFrameTrain";
			this.lblFrameTrain.Size = new System.Drawing.Size(82, 256);
			this.lblFrameTrain.TabIndex = 4;
			// 
			// lblFrameFile
			// 
			this.lblFrameFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lblFrameFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(220)))), ((int)(((byte)(44)))));
			this.lblFrameFile.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblFrameFile.Location = new System.Drawing.Point(0, 0);
			this.lblFrameFile.Name = "lblFrameFile";
			this.lblFrameFile.Size = new System.Drawing.Size(82, 256);
			this.lblFrameFile.TabIndex = 3;
			// 
			// lblFrameSymbol
			// 
			this.lblFrameSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblFrameSymbol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(148)))), ((int)(((byte)(196)))));
			this.lblFrameSymbol.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblFrameSymbol.Location = new System.Drawing.Point(0, 264);
			this.lblFrameSymbol.Name = "lblFrameSymbol";
			this.lblFrameSymbol.Size = new System.Drawing.Size(406, 40);
			this.lblFrameSymbol.TabIndex = 5;
			// 
			// cmdChangesSave
			// 
			this.cmdChangesSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdChangesSave.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdChangesSave.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChangesSave.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdChangesSave.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdChangesSave.Location = new System.Drawing.Point(8, 326);
			this.cmdChangesSave.Name = "cmdChangesSave";
			this.cmdChangesSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChangesSave.Size = new System.Drawing.Size(216, 25);
			this.cmdChangesSave.TabIndex = 2;
			this.cmdChangesSave.Text = "Änderungen &speichern§06322§";
			this.cmdChangesSave.UseVisualStyleBackColor = false;
			this.cmdChangesSave.Click += new System.EventHandler(this.cmdChangesSave_Click);
			// 
			// cmdChangesSaveAs
			// 
			this.cmdChangesSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdChangesSaveAs.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdChangesSaveAs.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChangesSaveAs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdChangesSaveAs.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdChangesSaveAs.Location = new System.Drawing.Point(224, 326);
			this.cmdChangesSaveAs.Name = "cmdChangesSaveAs";
			this.cmdChangesSaveAs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChangesSaveAs.Size = new System.Drawing.Size(112, 25);
			this.cmdChangesSaveAs.TabIndex = 3;
			this.cmdChangesSaveAs.Text = "Speichern &unter§06323§";
			this.cmdChangesSaveAs.UseVisualStyleBackColor = false;
			this.cmdChangesSaveAs.Click += new System.EventHandler(this.cmdChangesSaveAs_Click);
			// 
			// cmdChangesReject
			// 
			this.cmdChangesReject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdChangesReject.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdChangesReject.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChangesReject.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdChangesReject.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdChangesReject.Location = new System.Drawing.Point(336, 326);
			this.cmdChangesReject.Name = "cmdChangesReject";
			this.cmdChangesReject.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChangesReject.Size = new System.Drawing.Size(112, 25);
			this.cmdChangesReject.TabIndex = 4;
			this.cmdChangesReject.Text = "&Verwerfen§06324§";
			this.cmdChangesReject.UseVisualStyleBackColor = false;
			this.cmdChangesReject.Click += new System.EventHandler(this.cmdChangesReject_Click);
			// 
			// lblFile
			// 
			this.lblFile.AutoSize = true;
			this.lblFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblFile.Location = new System.Drawing.Point(24, 27);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(139, 16);
			this.lblFile.TabIndex = 0;
			this.lblFile.Text = "Farbschema:§06325§";
			// 
			// cboFile
			// 
			this.cboFile.DropDownHeight = 292;
			this.cboFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.cboFile.FormattingEnabled = true;
			this.cboFile.IntegralHeight = false;
			this.cboFile.Location = new System.Drawing.Point(131, 25);
			this.cboFile.Name = "cboFile";
			this.cboFile.Size = new System.Drawing.Size(129, 22);
			this.cboFile.TabIndex = 1;
			this.cboFile.SelectedIndexChanged += new System.EventHandler(this.cboFile_SelectedIndexChanged);
			// 
			// cmdFileDelete
			// 
			this.cmdFileDelete.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdFileDelete.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdFileDelete.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdFileDelete.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdFileDelete.Location = new System.Drawing.Point(272, 56);
			this.cmdFileDelete.Name = "cmdFileDelete";
			this.cmdFileDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdFileDelete.Size = new System.Drawing.Size(144, 25);
			this.cmdFileDelete.TabIndex = 3;
			this.cmdFileDelete.Text = "Farbschema löschen§06326§";
			this.cmdFileDelete.UseVisualStyleBackColor = false;
			this.cmdFileDelete.Click += new System.EventHandler(this.cmdFileDelete_Click);
			// 
			// cmdChangeUndo
			// 
			this.cmdChangeUndo.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdChangeUndo.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChangeUndo.Enabled = false;
			this.cmdChangeUndo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdChangeUndo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdChangeUndo.Location = new System.Drawing.Point(232, 68);
			this.cmdChangeUndo.Name = "cmdChangeUndo";
			this.cmdChangeUndo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChangeUndo.Size = new System.Drawing.Size(88, 25);
			this.cmdChangeUndo.TabIndex = 6;
			this.cmdChangeUndo.Text = "&Rückgängig§06327§";
			this.cmdChangeUndo.UseVisualStyleBackColor = false;
			this.cmdChangeUndo.Click += new System.EventHandler(this.cmdChangeUndo_Click);
			// 
			// cmdChangeRedo
			// 
			this.cmdChangeRedo.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdChangeRedo.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChangeRedo.Enabled = false;
			this.cmdChangeRedo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdChangeRedo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdChangeRedo.Location = new System.Drawing.Point(320, 68);
			this.cmdChangeRedo.Name = "cmdChangeRedo";
			this.cmdChangeRedo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChangeRedo.Size = new System.Drawing.Size(88, 25);
			this.cmdChangeRedo.TabIndex = 7;
			this.cmdChangeRedo.Text = "&Wiederholen§06328§";
			this.cmdChangeRedo.UseVisualStyleBackColor = false;
			this.cmdChangeRedo.Click += new System.EventHandler(this.cmdChangeRedo_Click);
			// 
			// lblTransfer
			// 
			this.lblTransfer.AutoSize = true;
			this.lblTransfer.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblTransfer.Location = new System.Drawing.Point(16, 16);
			this.lblTransfer.Name = "lblTransfer";
			this.lblTransfer.Size = new System.Drawing.Size(217, 14);
			this.lblTransfer.TabIndex = 0;
			this.lblTransfer.Text = "Farben importieren / zurücksetzen:§06329§";
			// 
			// cmdFileCopy
			// 
			this.cmdFileCopy.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdFileCopy.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdFileCopy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdFileCopy.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdFileCopy.Location = new System.Drawing.Point(272, 24);
			this.cmdFileCopy.Name = "cmdFileCopy";
			this.cmdFileCopy.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdFileCopy.Size = new System.Drawing.Size(144, 25);
			this.cmdFileCopy.TabIndex = 2;
			this.cmdFileCopy.Text = "Kopie erstellen§06330§";
			this.cmdFileCopy.UseVisualStyleBackColor = false;
			this.cmdFileCopy.Click += new System.EventHandler(this.cmdFileCopy_Click);
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblInfo.Location = new System.Drawing.Point(456, 328);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(190, 40);
			this.lblInfo.TabIndex = 5;
			this.lblInfo.Text = "Hinweis: Im Menü 'Anwender / Name, Sprache, Farbschema, Passwort' können Sie bestimmen, welches Farbschema Sie verwenden möchten.§06331§";
			// 
			// tabColors
			// 
			this.tabColors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.tabColors.Controls.Add(this.tpgCategory);
			this.tabColors.Controls.Add(this.tpgExample);
			this.tabColors.Font = new System.Drawing.Font("Arial", 8.25F);
			this.tabColors.Location = new System.Drawing.Point(8, 16);
			this.tabColors.Name = "tabColors";
			this.tabColors.SelectedIndex = 0;
			this.tabColors.Size = new System.Drawing.Size(440, 302);
			this.tabColors.TabIndex = 0;
			// 
			// tpgCategory
			// 
			this.tpgCategory.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgCategory.Controls.Add(this.chkShowHSB);
			this.tpgCategory.Controls.Add(this.chkShowRGB);
			this.tpgCategory.Controls.Add(this.chkSortByHue);
			this.tpgCategory.Controls.Add(this.chkIgnoreBlack);
			this.tpgCategory.Controls.Add(this.cmdCategoryNone);
			this.tpgCategory.Controls.Add(this.cmdFileDelete);
			this.tpgCategory.Controls.Add(this.cmdCategoryAll);
			this.tpgCategory.Controls.Add(this.cmdFileCopy);
			this.tpgCategory.Controls.Add(this.Label1);
			this.tpgCategory.Controls.Add(this.cboFile);
			this.tpgCategory.Controls.Add(this.lstCategory);
			this.tpgCategory.Controls.Add(this.lblFile);
			this.tpgCategory.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgCategory.Location = new System.Drawing.Point(4, 23);
			this.tpgCategory.Name = "tpgCategory";
			this.tpgCategory.Padding = new System.Windows.Forms.Padding(3);
			this.tpgCategory.Size = new System.Drawing.Size(432, 275);
			this.tpgCategory.TabIndex = 0;
			this.tpgCategory.Text = "Farbschema und Kategorien§06332§";
			// 
			// chkShowHSB
			// 
			this.chkShowHSB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkShowHSB.AutoSize = true;
			this.chkShowHSB.Checked = true;
			this.chkShowHSB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowHSB.Location = new System.Drawing.Point(24, 206);
			this.chkShowHSB.Name = "chkShowHSB";
			this.chkShowHSB.Size = new System.Drawing.Size(279, 18);
			this.chkShowHSB.TabIndex = 9;
			this.chkShowHSB.Text = "FSH-Spalte anzeigen (Farbton / Sättigung / Helligkeit)";
			this.chkShowHSB.UseVisualStyleBackColor = true;
			this.chkShowHSB.CheckedChanged += new System.EventHandler(this.chkSHOW_CheckedChanged);
			// 
			// chkShowRGB
			// 
			this.chkShowRGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkShowRGB.AutoSize = true;
			this.chkShowRGB.Checked = true;
			this.chkShowRGB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowRGB.Location = new System.Drawing.Point(24, 186);
			this.chkShowRGB.Name = "chkShowRGB";
			this.chkShowRGB.Size = new System.Drawing.Size(219, 18);
			this.chkShowRGB.TabIndex = 8;
			this.chkShowRGB.Text = "RGB-Spalte anzeigen (Rot / Grün / Blau)";
			this.chkShowRGB.UseVisualStyleBackColor = true;
			this.chkShowRGB.CheckedChanged += new System.EventHandler(this.chkSHOW_CheckedChanged);
			// 
			// chkSortByHue
			// 
			this.chkSortByHue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkSortByHue.AutoSize = true;
			this.chkSortByHue.Location = new System.Drawing.Point(24, 246);
			this.chkSortByHue.Name = "chkSortByHue";
			this.chkSortByHue.Size = new System.Drawing.Size(283, 18);
			this.chkSortByHue.TabIndex = 11;
			this.chkSortByHue.Text = "Nach Farbton / Sättigung / Helligkeit sortieren§06333§";
			this.chkSortByHue.UseVisualStyleBackColor = true;
			this.chkSortByHue.CheckedChanged += new System.EventHandler(this.chkSortByHue_CheckedChanged);
			// 
			// chkIgnoreBlack
			// 
			this.chkIgnoreBlack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkIgnoreBlack.AutoSize = true;
			this.chkIgnoreBlack.Location = new System.Drawing.Point(24, 226);
			this.chkIgnoreBlack.Name = "chkIgnoreBlack";
			this.chkIgnoreBlack.Size = new System.Drawing.Size(294, 18);
			this.chkIgnoreBlack.TabIndex = 10;
			this.chkIgnoreBlack.Text = "Schwarze Farben (Text / Linien) nicht auflisten§06334§";
			this.chkIgnoreBlack.UseVisualStyleBackColor = true;
			this.chkIgnoreBlack.CheckedChanged += new System.EventHandler(this.chkIgnoreBlack_CheckedChanged);
			// 
			// cmdCategoryNone
			// 
			this.cmdCategoryNone.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCategoryNone.Location = new System.Drawing.Point(144, 92);
			this.cmdCategoryNone.Name = "cmdCategoryNone";
			this.cmdCategoryNone.Size = new System.Drawing.Size(120, 24);
			this.cmdCategoryNone.TabIndex = 6;
			this.cmdCategoryNone.Text = "Keine§06335§";
			this.cmdCategoryNone.UseVisualStyleBackColor = false;
			this.cmdCategoryNone.Click += new System.EventHandler(this.cmdCategoryNone_Click);
			// 
			// cmdCategoryAll
			// 
			this.cmdCategoryAll.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCategoryAll.Location = new System.Drawing.Point(24, 92);
			this.cmdCategoryAll.Name = "cmdCategoryAll";
			this.cmdCategoryAll.Size = new System.Drawing.Size(120, 24);
			this.cmdCategoryAll.TabIndex = 5;
			this.cmdCategoryAll.Text = "Alle§06336§";
			this.cmdCategoryAll.UseVisualStyleBackColor = false;
			this.cmdCategoryAll.Click += new System.EventHandler(this.cmdCategoryAll_Click);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("Arial", 8.25F);
			this.Label1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label1.Location = new System.Drawing.Point(24, 72);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(178, 14);
			this.Label1.TabIndex = 4;
			this.Label1.Text = "Farbkategorien bearbeiten:§06337§";
			// 
			// lstCategory
			// 
			this.lstCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lstCategory.CheckOnClick = true;
			this.lstCategory.FormattingEnabled = true;
			this.lstCategory.Location = new System.Drawing.Point(24, 124);
			this.lstCategory.Name = "lstCategory";
			this.lstCategory.Size = new System.Drawing.Size(240, 49);
			this.lstCategory.TabIndex = 7;
			this.lstCategory.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstCategory_ItemCheck);
			// 
			// tpgExample
			// 
			this.tpgExample.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgExample.Controls.Add(this.cboTransferFile);
			this.tpgExample.Controls.Add(this.chkChangeIdenticalColors);
			this.tpgExample.Controls.Add(this.Label2);
			this.tpgExample.Controls.Add(this.cmdTransferToAll);
			this.tpgExample.Controls.Add(this.cmdChangeRedo);
			this.tpgExample.Controls.Add(this.cmdChangeUndo);
			this.tpgExample.Controls.Add(this.cmdTransferToSelection);
			this.tpgExample.Controls.Add(this.cmdChangeColor);
			this.tpgExample.Controls.Add(this.lblTransfer);
			this.tpgExample.Controls.Add(this.cboPicExample);
			this.tpgExample.Controls.Add(this.pnlExampleFrame);
			this.tpgExample.Controls.Add(this.lblExamplePic);
			this.tpgExample.Controls.Add(this.picExample);
			this.tpgExample.Controls.Add(this.vscExample);
			this.tpgExample.Controls.Add(this.chkAutoExample);
			this.tpgExample.Controls.Add(this.pnlExampleWindow);
			this.tpgExample.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgExample.Location = new System.Drawing.Point(4, 23);
			this.tpgExample.Name = "tpgExample";
			this.tpgExample.Padding = new System.Windows.Forms.Padding(3);
			this.tpgExample.Size = new System.Drawing.Size(432, 275);
			this.tpgExample.TabIndex = 1;
			this.tpgExample.Text = "Farben bearbeiten§06338§";
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Font = new System.Drawing.Font("Arial", 8.25F);
			this.Label2.Location = new System.Drawing.Point(16, 41);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(82, 14);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "Quelle:§06339§";
			// 
			// pnlExampleWindow
			// 
			this.pnlExampleWindow.BackColor = System.Drawing.SystemColors.Control;
			this.pnlExampleWindow.Controls.Add(this.txtExample_0);
			this.pnlExampleWindow.Controls.Add(this.chkExample_0);
			this.pnlExampleWindow.Controls.Add(this.lblExampleTitle);
			this.pnlExampleWindow.Controls.Add(this.cmdExample_0);
			this.pnlExampleWindow.Controls.Add(this.tabExample);
			this.pnlExampleWindow.Controls.Add(this.lblExample_0);
			this.pnlExampleWindow.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlExampleWindow.Location = new System.Drawing.Point(12, 185);
			this.pnlExampleWindow.Name = "pnlExampleWindow";
			this.pnlExampleWindow.Size = new System.Drawing.Size(408, 408);
			this.pnlExampleWindow.TabIndex = 12;
			// 
			// picHint
			// 
			this.picHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picHint.Cursor = System.Windows.Forms.Cursors.Default;
			this.picHint.Location = new System.Drawing.Point(734, 0);
			this.picHint.Name = "picHint";
			this.picHint.Size = new System.Drawing.Size(16, 16);
			this.picHint.TabIndex = 67;
			this.picHint.TabStop = false;
			this.picHint.Click += new System.EventHandler(this.imgHint_Click);
			// 
			// wColors
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(752, 366);
			this.Controls.Add(this.picHint);
			this.Controls.Add(this.tabColors);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.cmdChangesReject);
			this.Controls.Add(this.cmdChangesSaveAs);
			this.Controls.Add(this.cmdChangesSave);
			this.Controls.Add(this.lvwColors);
			this.Controls.Add(this.cmdCancel);
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(760, 400);
			this.Name = "wColors";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.picExample)).EndInit();
			this.tabExample.ResumeLayout(false);
			this.tpgExample_1.ResumeLayout(false);
			this.tpgExample_1.PerformLayout();
			this.pnlExampleFrame.ResumeLayout(false);
			this.pnlExampleFrame.PerformLayout();
			this.tabColors.ResumeLayout(false);
			this.tpgCategory.ResumeLayout(false);
			this.tpgCategory.PerformLayout();
			this.tpgExample.ResumeLayout(false);
			this.tpgExample.PerformLayout();
			this.pnlExampleWindow.ResumeLayout(false);
			this.pnlExampleWindow.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picHint)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
