using Vok.Core;
using Vok.Core.VF;
using static Vok.Core.gM;
using static Vok.Core.cForms;
using static Vok.Core.cForms.nForm;
using Vok.GUI.Win.Frame;

namespace Vok.GUI.Win.VF
{
	class wFilterV7 : System.Windows.Forms.UserControl, IwFrameChildFilterV7
	{
		const nForm meForm = nForm.FilterV7;
		readonly uFilterV7 mU;
		//Wird in manchen Funktionen aufgerufen, bevor die Initialisierung abgeschlossen ist
		bool mbInitializeDone = false;

		readonly cSessionWin mSession;
		cUI mUI;
		cControlsV7Win mControlsV7;
		cImageButtonWin mIbPrint, mIbEdit, mIbWikiRefresh, mIbFilterMode, mIbFilterSettings;
		wFilter mwFilter;

		const int miGAP_Y_BETWEEN_DIR_AND_NEW_CONT_px = 20;
		const int miPNL_FILE_HEIGHT_STANDARD_px = 523;
		const int miPNL_FILE_HEIGHT_NEW_CONT_MIN_px = 272;

		System.ComponentModel.IContainer components;
		System.Windows.Forms.ToolTip ToolTip1;
		internal System.Windows.Forms.Panel pnlContent;
		System.Windows.Forms.Label lblLinAction;
		System.Windows.Forms.Label lblAction;
		System.Windows.Forms.Panel pnlFile;
		System.Windows.Forms.PictureBox picTaskNewCont;
		System.Windows.Forms.VScrollBar vscDirToc;
		System.Windows.Forms.Label lblDirToc;
		System.Windows.Forms.PictureBox picDirToc;
		System.Windows.Forms.Panel pnlFilter;
		System.Windows.Forms.Label lblTaskNewCont;
		System.Windows.Forms.Label lblLinIcons;
		System.Windows.Forms.Button cmdContinue;
		System.Windows.Forms.PictureBox picFilterSettings;
		System.Windows.Forms.PictureBox picFilterMode;
		System.Windows.Forms.PictureBox picPrint;
		System.Windows.Forms.PictureBox picEdit;
		System.Windows.Forms.Panel pnlAction;
		System.Windows.Forms.PictureBox picWikiRefresh;
		System.Windows.Forms.Button cmdSelNothing;
		System.Windows.Forms.Button cmdSelAll;

		internal wFilterV7(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uFilterV7(mSession);
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			mControlsV7 = new cControlsV7Win(this, cmdContinue);

			UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
			ColorsChanged(Core.UI.cColors.nResolveMode.FirstTimeStoreColors);

			picPrint.Visible = mSession.mShow.PrintCard || mSession.mShow.PrintList;
			picEdit.Visible = mSession.mShow.Edit;
			picFilterMode.Visible = mU.CanSwitchSelectionMode;
			picFilterSettings.Visible = mSession.mShow.Filter_Options;
			mIbPrint = CreateImageButton(picPrint, cResources.nButton.V7_Activity_Print);
			mIbEdit = CreateImageButton(picEdit, cResources.nButton.V7_Activity_Edit);
			mIbWikiRefresh = CreateImageButton(picWikiRefresh, cResources.nButton.V7_Dir_WikiRefresh);
			mIbFilterMode = CreateImageButton(picFilterMode, cResources.nButton.V7_Toc_Filter);
			mIbFilterSettings = CreateImageButton(picFilterSettings, cResources.nButton.V7_Activity_Settings);

			Core.VF.cTocUI tocUI = new cTocFilesWin(Core.VF.cTocUI.nClient.Normal, picDirToc, vscDirToc, PicFileTocGetToolTip, PicFileTocSetToolTip, DrawFileTocBackgroundImage);

			mwFilter = new wFilter(vSession, wFilter.nParent.FilterV7);
			mwFilter.Visible = false;
			mwFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			mwFilter.Size = pnlFilter.Size;
			pnlFilter.Controls.Add(mwFilter);

			mU.New2(tocUI);
			mbInitializeDone = true;
		}

		cImageButtonWin CreateImageButton(System.Windows.Forms.PictureBox vpicNN, cResources.nButton veButtonType)
		{
			return new cImageButtonWin(vpicNN, null, ToolTip1, veButtonType, true);
		}

		internal void Show(uFilterV7.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			RefreshDirToc();
			pnlFilter.Visible = false;
			pnlAction.Visible = false;

			mSession.W.ShowFrameChildForm(meForm, this, mU, this);
			mwFilter.Visible = true;
			ShowControls();
			mU.OpenDefaultVF();
			MenuStepChanged();
		}

		public new System.Drawing.Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
		}

		public new System.Drawing.Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}

		internal void UIChanged(cUI.nResolveMode veMode)
		{
			mUI = mSession.mUI;
			mU.UIChanged2();

			mU.mTasksNewCont = new cTasksWin(Core.Frame.cTasks.nType.NewCont, picTaskNewCont, null, pnlFile, cTasksWin.nSide.Left, PicTaskNewContGetToolTip, PicTaskNewContSetToolTip);
			var iGroup = mU.mTasksNewCont.NewGroup(Core.Frame.cTaskGroup.nTypeNewCont.NewCont, mUI.Res(10223, "Weiteren Wortschatz hinzufügen:"));
			iGroup.AddTaskNewCont(Core.Frame.cTaskNewCont.nType.Edit, mUI.Res(10224, "Neue Vokabeln"));
			iGroup.AddTaskNewCont(Core.Frame.cTaskNewCont.nType.Download, mUI.Res(10225, "Download"));
			iGroup.AddTaskNewCont(Core.Frame.cTaskNewCont.nType.PremiumDownload, mUI.Res(10226, "Premium-Download"));
			mU.mTasksNewCont.EnableAll(true);
			mU.mTasksNewCont.SelectTask(null);

			cUIWin.Res(mSession, this, ToolTip1, meForm, veMode);
		}

		internal void ColorsChanged(Core.UI.cColors.nResolveMode veMode)
		{
			this.BackColor = UI.cSkinWin.moCONTENT_BACK; //Form-Hintergrund
			pnlContent.BackColor = UI.cSkinWin.moCONTENT_BACK;
			pnlFilter.BackColor = UI.cSkinWin.moCONTENT_BACK;
			pnlFile.BackColor = UI.cSkinWin.moCONTENT_BACK;
			picTaskNewCont.BackColor = UI.cSkinWin.moCONTENT_BACK;
			pnlAction.BackColor = UI.cSkinWin.moCONTENT_BACK;
			lblAction.ForeColor = UI.cSkinWin.moGRAY_TEXT;
			lblLinAction.BackColor = UI.cSkinWin.moACTION_LINE;
			lblLinIcons.BackColor = UI.cSkinWin.moACTION_LINE;
			mSession.W.ResolveColors(this, meForm, veMode);
		}

		public void FormShown()
		{
			cFormsWin.FormShown(this, meForm);
			mSession.SetHelpTopic(this, Core.Info.cHelp.nTopic.FilterV7);
		}

		public void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar);
		}

		public void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		public void Form_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		void Form_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			if (mbInitializeDone == false || gF.LayoutAffectsControl(e, this) == false)
			{
				return;
			}
			UI.cSkinWin.MovePnlContent(this, pnlContent);
		}

		void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			e.Cancel = true;
		}

		void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}

		public System.Windows.Forms.MenuStrip MainMenuStrip
		{
			get
			{
				return null;
			}
		}

		string PicFileTocGetToolTip()
		{
			return ToolTip1.GetToolTip(picDirToc);
		}

		void PicFileTocSetToolTip(string vsToolTip)
		{
			ToolTip1.SetToolTip(picDirToc, vsToolTip);
		}

		string PicTaskNewContGetToolTip()
		{
			return PicTaskNewContToolTip;
		}

		void PicTaskNewContSetToolTip(string vsToolTip)
		{
			PicTaskNewContToolTip = vsToolTip;
		}

		internal string PicTaskNewContToolTip
		{
			get
			{
				return ToolTip1.GetToolTip(picTaskNewCont);
			}
			set
			{
				ToolTip1.SetToolTip(picTaskNewCont, value);
			}
		}

		internal void DrawFileTocBackgroundImage(System.Drawing.Graphics g, Core.VF.cTocStyles vTocStyles)
		{
		}

		void picTaskNewCont_MouseLeave(object sender, System.EventArgs e)
		{
			mU.PicTaskNewCont_MouseLeave();
		}

		void picTaskNewCont_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mU.PicTaskNewCont_MouseMove(e.X, e.Y);
		}

		void picTaskNewCont_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mU.PicTaskNewCont_MouseDown(e.X, e.Y);
		}

		void picTaskNewCont_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (Vok.Core.gM.mbClosingApplication)
			{
				return;
			}
			((cTasksWin)mU.mTasksNewCont).Paint(mSession, e.Graphics);
		}

		void pnlFile_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			if (mbInitializeDone == false)
			{
				return;
			}
			try
			{
				int iWidth = pnlFile.Width - vscDirToc.Width;
				int iHeight = pnlFile.Height - picDirToc.Top;

				//Taskfenster
				bool bShowTaskNewCont = iHeight > miPNL_FILE_HEIGHT_NEW_CONT_MIN_px && mU.mTasksNewCont != null && !mU.mTasksNewCont.IsEmpty(mSession);
				if (bShowTaskNewCont)
				{
					float sngScaleFactorForHeight = gV.MinMaxSng(iHeight / (float)miPNL_FILE_HEIGHT_STANDARD_px, 0.5f, 1f); //Ex: 230px / 523px -> 0.44 nicht zulässig, auf 0.5 setzen
					int iPnlNewContHeight = ((cTasksWin)mU.mTasksNewCont).ExpectedHeight(mSession, sngScaleFactorForHeight);
					picTaskNewCont.Top = pnlFile.Height - iPnlNewContHeight;
					if (iWidth != picTaskNewCont.Width | iPnlNewContHeight != picTaskNewCont.Height)
					{
						gF.SetBoundsSize(picTaskNewCont, iWidth, iPnlNewContHeight);
						picTaskNewCont.Invalidate();
					}
					lblTaskNewCont.Top = picTaskNewCont.Top - cOS.Pix(10) - lblTaskNewCont.Height;
					iHeight = lblTaskNewCont.Top - miGAP_Y_BETWEEN_DIR_AND_NEW_CONT_px - picDirToc.Top;
				}
				gF.SetCtrVisible(lblTaskNewCont, bShowTaskNewCont);
				gF.SetCtrVisible(picTaskNewCont, bShowTaskNewCont);

				//Inhaltsverzeichnis
				vscDirToc.SetBounds(iWidth, vscDirToc.Top, vscDirToc.Width, System.Math.Max(iHeight, cOS.Pix(8)));
				//verhindert Error, wenn picDirToc auf 0 geht
				picDirToc.SetBounds(0, picDirToc.Top, iWidth, System.Math.Max(iHeight, cOS.Pix(8)));
			}
			catch (System.Exception)
			{
			}
		}

		void picDirToc_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			if (mbInitializeDone && gF.LayoutAffectsControl(e, picDirToc) && Visible)
			{
				mU.PicDirToc_Layout();
				picDirToc.Invalidate();
			}
		}

		void picDirToc_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			var arLocationInScreen = picDirToc.PointToScreen(new System.Drawing.Point(0, e.Y));
			mU.PicDirToc_MouseDown(e.X, e.Y, e.Button == System.Windows.Forms.MouseButtons.Left, e.Button == System.Windows.Forms.MouseButtons.Right, arLocationInScreen.X, arLocationInScreen.Y);
		}

		void picDirToc_MouseEnter(object sender, System.EventArgs e)
		{
			//Contextmenus beim 1. Öffnen hat nur Border, aber kein Inhalt, wenn der Focus nicht auf dem Contextmenu oder auf der Hauptform liegt
			if (ContainsFocus)
			{
				gF.SecureSetFocus(vscDirToc);
			}
		}

		void picDirToc_MouseLeave(object sender, System.EventArgs e)
		{
			//Contextmenus beim 1. Öffnen hat nur Border, aber kein Inhalt, wenn der Focus nicht auf dem Contextmenu oder auf der Hauptform liegt
			if (ContainsFocus && mwFilter is object)
			{
				gF.SecureSetFocus(mwFilter);
			}
		}

		void picDirToc_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (Vok.Core.gM.mbClosingApplication)
			{
				return;
			}
			mU.PicDirToc_Paint(e.Graphics);
		}

		void vscDirToc_ValueChanged(object sender, System.EventArgs e)
		{
			if (mbInitializeDone)
			{
				picDirToc.Invalidate();
			}
		}

		public bool PnlFilterVisible
		{
			set
			{
				gF.SetCtrVisible(pnlFilter, value);
				gF.SetCtrVisible(pnlAction, value);
			}
		}

		private void cmdContinue_Click(object sender, System.EventArgs e)
		{
			mU.CmdContinue();
		}

		private void picPrint_Click(object sender, System.EventArgs e)
		{
			mU.CmdPrint();
		}

		private void picEdit_Click(object sender, System.EventArgs e)
		{
			mU.CmdEdit();
		}

		private void picFilterMode_Click(object sender, System.EventArgs e)
		{
			mwFilter.SetSelectionMode(mU.NextSelectionMode(mwFilter.SelectionMode), true);
			ShowControls();
		}

		private void picFilterSettings_Click(object sender, System.EventArgs e)
		{
			mwFilter.ShowOptions();
		}

		void ShowControls()
		{
			picWikiRefresh.Visible = mU.WikiRefreshVisible;
			picFilterSettings.Visible = mU.FilterSettingsVisible(mwFilter.SelectionMode);
		}

		private void picWikiRefresh_Click(object sender, System.EventArgs e)
		{
			mU.CmdWikiRefresh();
		}

		public void HideUserControl()
		{
			HideForm();
		}

		public void Cancel(bool vbEndProgram = false)
		{
			HideForm();
		}

		public bool MakeSelection(bool vbSelectAllIfEmpty, bool vbShowErrorIfEmpty)
		{
			AssertTrue(mSession.ActVF is object);
			return mwFilter.MakeSelection(vbSelectAllIfEmpty, vbShowErrorIfEmpty);
		}

		public void ProgramLevelChanged()
		{
			UnexpectedCase();
			mwFilter.ProgramLevelChanged();
		}

		public void PreOutputFrame(Core.VF.cSelection vSelection)
		{
			AssertTrue(mSession.ActVF is object);
			//Das Filterfenster liest nochmals den ausgewählten Datensatz ein, wenn es noch nicht geschehen ist (=nochmalige Sicherheit)
			mwFilter.PreOutputFrame(vSelection);
		}

		public void MenuStepChanged()
		{
			if (mSession.ActVF is null)
			{
				PnlFilterVisible = false;
			}
			else
			{
				mwFilter.Show(mU.WFilterShowArgs());
				mwFilter.FormShown();
				ShowControls();
				PnlFilterVisible = true;
			}
		}

		public void InvalidateDirToc()
		{
			picDirToc.Invalidate();
		}

		public void RefreshDirToc()
		{
			mU.RefreshDirToc2();
			picDirToc.Invalidate();
		}

		public void TrainResultsChanged()
		{
			if (mSession.ActVF is object)
			{
				mwFilter.TrainResultsChanged();
			}
		}

		private void cmdSelAll_Click(object sender, System.EventArgs e)
		{
			mwFilter.SelAll();
		}

		private void cmdSelNothing_Click(object sender, System.EventArgs e)
		{
			mwFilter.SelNothing();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolTip1 = new System.Windows.Forms.ToolTip(components);
			picFilterSettings = new System.Windows.Forms.PictureBox();
			picFilterMode = new System.Windows.Forms.PictureBox();
			picPrint = new System.Windows.Forms.PictureBox();
			picEdit = new System.Windows.Forms.PictureBox();
			picWikiRefresh = new System.Windows.Forms.PictureBox();
			cmdSelNothing = new System.Windows.Forms.Button();
			cmdSelAll = new System.Windows.Forms.Button();
			pnlContent = new System.Windows.Forms.Panel();
			pnlAction = new System.Windows.Forms.Panel();
			cmdContinue = new System.Windows.Forms.Button();
			lblLinIcons = new System.Windows.Forms.Label();
			pnlFilter = new System.Windows.Forms.Panel();
			pnlFile = new System.Windows.Forms.Panel();
			lblTaskNewCont = new System.Windows.Forms.Label();
			picTaskNewCont = new System.Windows.Forms.PictureBox();
			vscDirToc = new System.Windows.Forms.VScrollBar();
			lblDirToc = new System.Windows.Forms.Label();
			picDirToc = new System.Windows.Forms.PictureBox();
			lblLinAction = new System.Windows.Forms.Label();
			lblAction = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)picFilterSettings).BeginInit();
			((System.ComponentModel.ISupportInitialize)picFilterMode).BeginInit();
			((System.ComponentModel.ISupportInitialize)picPrint).BeginInit();
			((System.ComponentModel.ISupportInitialize)picEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)picWikiRefresh).BeginInit();
			pnlContent.SuspendLayout();
			pnlAction.SuspendLayout();
			pnlFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picTaskNewCont).BeginInit();
			((System.ComponentModel.ISupportInitialize)picDirToc).BeginInit();
			SuspendLayout();
			// 
			// picFilterSettings
			// 
			picFilterSettings.Location = new System.Drawing.Point(276, 22);
			picFilterSettings.Name = "picFilterSettings";
			picFilterSettings.Size = new System.Drawing.Size(24, 24);
			picFilterSettings.TabIndex = 17;
			picFilterSettings.TabStop = false;
			ToolTip1.SetToolTip(picFilterSettings, "Detaileinstellungen zur Kapitelauswahl§10413§");
			picFilterSettings.Visible = false;
			picFilterSettings.Click += new System.EventHandler(picFilterSettings_Click);
			// 
			// picFilterMode
			// 
			picFilterMode.Location = new System.Drawing.Point(246, 22);
			picFilterMode.Name = "picFilterMode";
			picFilterMode.Size = new System.Drawing.Size(24, 24);
			picFilterMode.TabIndex = 16;
			picFilterMode.TabStop = false;
			ToolTip1.SetToolTip(picFilterMode, "Umschalten zwischen vereinfachter Kapitelauswahl, komplexer Kapitelauswahl und Datenbankauswahl§10414§");
			picFilterMode.Click += new System.EventHandler(picFilterMode_Click);
			// 
			// picPrint
			// 
			picPrint.Location = new System.Drawing.Point(156, 22);
			picPrint.Name = "picPrint";
			picPrint.Size = new System.Drawing.Size(24, 24);
			picPrint.TabIndex = 15;
			picPrint.TabStop = false;
			ToolTip1.SetToolTip(picPrint, "Ausgewählte V+einträge drucken und exportieren§10415§");
			picPrint.Click += new System.EventHandler(picPrint_Click);
			// 
			// picEdit
			// 
			picEdit.Location = new System.Drawing.Point(186, 22);
			picEdit.Name = "picEdit";
			picEdit.Size = new System.Drawing.Size(24, 24);
			picEdit.TabIndex = 14;
			picEdit.TabStop = false;
			ToolTip1.SetToolTip(picEdit, "V+einträge dieser V+datei bearbeiten und eingeben§10416§");
			picEdit.Click += new System.EventHandler(picEdit_Click);
			// 
			// picWikiRefresh
			// 
			picWikiRefresh.Location = new System.Drawing.Point(216, 22);
			picWikiRefresh.Name = "picWikiRefresh";
			picWikiRefresh.Size = new System.Drawing.Size(24, 24);
			picWikiRefresh.TabIndex = 18;
			picWikiRefresh.TabStop = false;
			ToolTip1.SetToolTip(picWikiRefresh, "V+datei im Internet aktualisieren§10418§");
			picWikiRefresh.Visible = false;
			picWikiRefresh.Click += new System.EventHandler(picWikiRefresh_Click);
			// 
			// cmdSelNothing
			// 
			cmdSelNothing.BackColor = System.Drawing.SystemColors.Control;
			cmdSelNothing.Cursor = System.Windows.Forms.Cursors.Default;
			cmdSelNothing.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdSelNothing.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdSelNothing.Location = new System.Drawing.Point(66, 22);
			cmdSelNothing.Name = "cmdSelNothing";
			cmdSelNothing.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdSelNothing.Size = new System.Drawing.Size(54, 24);
			cmdSelNothing.TabIndex = 2;
			cmdSelNothing.Text = "ni&chts {{auswählen}}§10529§";
			ToolTip1.SetToolTip(cmdSelNothing, "Auswahl löschen§10530§");
			cmdSelNothing.UseVisualStyleBackColor = false;
			cmdSelNothing.Click += new System.EventHandler(cmdSelNothing_Click);
			// 
			// cmdSelAll
			// 
			cmdSelAll.BackColor = System.Drawing.SystemColors.Control;
			cmdSelAll.Cursor = System.Windows.Forms.Cursors.Default;
			cmdSelAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdSelAll.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdSelAll.Location = new System.Drawing.Point(6, 22);
			cmdSelAll.Name = "cmdSelAll";
			cmdSelAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdSelAll.Size = new System.Drawing.Size(54, 24);
			cmdSelAll.TabIndex = 1;
			cmdSelAll.Text = "&alles {{auswählen}}§10531§";
			ToolTip1.SetToolTip(cmdSelAll, "Alles auswählen§10532§");
			cmdSelAll.UseVisualStyleBackColor = false;
			cmdSelAll.Click += new System.EventHandler(cmdSelAll_Click);
			// 
			// pnlContent
			// 
			pnlContent.Controls.Add(pnlAction);
			pnlContent.Controls.Add(pnlFilter);
			pnlContent.Controls.Add(pnlFile);
			pnlContent.Controls.Add(lblLinAction);
			pnlContent.Controls.Add(lblAction);
			pnlContent.Font = new System.Drawing.Font("Arial", 8.25F);
			pnlContent.Location = new System.Drawing.Point(4, 0);
			pnlContent.Name = "pnlContent";
			pnlContent.Size = new System.Drawing.Size(832, 691);
			pnlContent.TabIndex = 0;
			// 
			// pnlAction
			// 
			pnlAction.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pnlAction.Controls.Add(cmdSelNothing);
			pnlAction.Controls.Add(cmdSelAll);
			pnlAction.Controls.Add(picWikiRefresh);
			pnlAction.Controls.Add(picFilterSettings);
			pnlAction.Controls.Add(picFilterMode);
			pnlAction.Controls.Add(picPrint);
			pnlAction.Controls.Add(picEdit);
			pnlAction.Controls.Add(cmdContinue);
			pnlAction.Controls.Add(lblLinIcons);
			pnlAction.Location = new System.Drawing.Point(246, 630);
			pnlAction.Name = "pnlAction";
			pnlAction.Size = new System.Drawing.Size(579, 50);
			pnlAction.TabIndex = 18;
			// 
			// cmdContinue
			// 
			cmdContinue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cmdContinue.BackColor = System.Drawing.SystemColors.Control;
			cmdContinue.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			cmdContinue.Location = new System.Drawing.Point(402, 22);
			cmdContinue.Name = "cmdContinue";
			cmdContinue.Size = new System.Drawing.Size(162, 26);
			cmdContinue.TabIndex = 3;
			cmdContinue.Text = "&Weiter§10417§";
			cmdContinue.UseVisualStyleBackColor = false;
			cmdContinue.Click += new System.EventHandler(cmdContinue_Click);
			// 
			// lblLinIcons
			// 
			lblLinIcons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblLinIcons.BackColor = System.Drawing.SystemColors.WindowText;
			lblLinIcons.Location = new System.Drawing.Point(6, 12);
			lblLinIcons.Name = "lblLinIcons";
			lblLinIcons.Size = new System.Drawing.Size(558, 1);
			lblLinIcons.TabIndex = 0;
			// 
			// pnlFilter
			// 
			pnlFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pnlFilter.Location = new System.Drawing.Point(246, 72);
			pnlFilter.Name = "pnlFilter";
			pnlFilter.Size = new System.Drawing.Size(579, 558);
			pnlFilter.TabIndex = 3;
			// 
			// pnlFile
			// 
			pnlFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			pnlFile.BackColor = System.Drawing.SystemColors.Control;
			pnlFile.Controls.Add(lblTaskNewCont);
			pnlFile.Controls.Add(picTaskNewCont);
			pnlFile.Controls.Add(vscDirToc);
			pnlFile.Controls.Add(lblDirToc);
			pnlFile.Controls.Add(picDirToc);
			pnlFile.Location = new System.Drawing.Point(miGAP_Y_BETWEEN_DIR_AND_NEW_CONT_px, 86);
			pnlFile.Name = "pnlFile";
			pnlFile.Size = new System.Drawing.Size(226, 594);
			pnlFile.TabIndex = 2;
			pnlFile.Layout += new System.Windows.Forms.LayoutEventHandler(pnlFile_Layout);
			// 
			// lblTaskNewCont
			// 
			lblTaskNewCont.AutoSize = true;
			lblTaskNewCont.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			lblTaskNewCont.Location = new System.Drawing.Point(9, 422);
			lblTaskNewCont.Name = "lblTaskNewCont";
			lblTaskNewCont.Size = new System.Drawing.Size(206, 16);
			lblTaskNewCont.TabIndex = 2;
			lblTaskNewCont.Text = "Wortschatz hinzufügen:§10227§";
			// 
			// picTaskNewCont
			// 
			picTaskNewCont.Location = new System.Drawing.Point(0, 449);
			picTaskNewCont.Name = "picTaskNewCont";
			picTaskNewCont.Size = new System.Drawing.Size(208, 143);
			picTaskNewCont.TabIndex = 143;
			picTaskNewCont.TabStop = false;
			picTaskNewCont.Visible = false;
			picTaskNewCont.Paint += new System.Windows.Forms.PaintEventHandler(picTaskNewCont_Paint);
			picTaskNewCont.MouseDown += new System.Windows.Forms.MouseEventHandler(picTaskNewCont_MouseDown);
			picTaskNewCont.MouseLeave += new System.EventHandler(picTaskNewCont_MouseLeave);
			picTaskNewCont.MouseMove += new System.Windows.Forms.MouseEventHandler(picTaskNewCont_MouseMove);
			// 
			// vscDirToc
			// 
			vscDirToc.Location = new System.Drawing.Point(209, 25);
			vscDirToc.Name = "vscDirToc";
			vscDirToc.Size = new System.Drawing.Size(15, 379);
			vscDirToc.TabIndex = 1;
			vscDirToc.Visible = false;
			vscDirToc.ValueChanged += new System.EventHandler(vscDirToc_ValueChanged);
			// 
			// lblDirToc
			// 
			lblDirToc.AutoSize = true;
			lblDirToc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			lblDirToc.Location = new System.Drawing.Point(9, -2);
			lblDirToc.Name = "lblDirToc";
			lblDirToc.Size = new System.Drawing.Size(217, 16);
			lblDirToc.TabIndex = 0;
			lblDirToc.Text = "Vorhandener Wortschatz:§10228§";
			// 
			// picDirToc
			// 
			picDirToc.Location = new System.Drawing.Point(0, 25);
			picDirToc.Name = "picDirToc";
			picDirToc.Size = new System.Drawing.Size(208, 379);
			picDirToc.TabIndex = 140;
			picDirToc.TabStop = false;
			picDirToc.Paint += new System.Windows.Forms.PaintEventHandler(picDirToc_Paint);
			picDirToc.Layout += new System.Windows.Forms.LayoutEventHandler(picDirToc_Layout);
			picDirToc.MouseDown += new System.Windows.Forms.MouseEventHandler(picDirToc_MouseDown);
			picDirToc.MouseEnter += new System.EventHandler(picDirToc_MouseEnter);
			picDirToc.MouseLeave += new System.EventHandler(picDirToc_MouseLeave);
			// 
			// lblLinAction
			// 
			lblLinAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblLinAction.BackColor = System.Drawing.SystemColors.WindowText;
			lblLinAction.Location = new System.Drawing.Point(miGAP_Y_BETWEEN_DIR_AND_NEW_CONT_px, 60);
			lblLinAction.Name = "lblLinAction";
			lblLinAction.Size = new System.Drawing.Size(790, 1);
			lblLinAction.TabIndex = 1;
			// 
			// lblAction
			// 
			lblAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblAction.BackColor = System.Drawing.Color.Transparent;
			lblAction.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			lblAction.Location = new System.Drawing.Point(miGAP_Y_BETWEEN_DIR_AND_NEW_CONT_px, 28);
			lblAction.Name = "lblAction";
			lblAction.Size = new System.Drawing.Size(790, 24);
			lblAction.TabIndex = 0;
			lblAction.Text = "Wählen Sie ein Kapitel§10229§";
			lblAction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// wFilterV7
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			Controls.Add(pnlContent);
			Name = "wFilterV7";
			Size = new System.Drawing.Size(840, 691);
			KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form_KeyPress);
			KeyUp += new System.Windows.Forms.KeyEventHandler(Form_KeyUp);
			Layout += new System.Windows.Forms.LayoutEventHandler(Form_Layout);
			((System.ComponentModel.ISupportInitialize)picFilterSettings).EndInit();
			((System.ComponentModel.ISupportInitialize)picFilterMode).EndInit();
			((System.ComponentModel.ISupportInitialize)picPrint).EndInit();
			((System.ComponentModel.ISupportInitialize)picEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)picWikiRefresh).EndInit();
			pnlContent.ResumeLayout(false);
			pnlAction.ResumeLayout(false);
			pnlFile.ResumeLayout(false);
			pnlFile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picTaskNewCont).EndInit();
			((System.ComponentModel.ISupportInitialize)picDirToc).EndInit();
			ResumeLayout(false);
		}
	}
}
