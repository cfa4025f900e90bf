using System.Drawing;
using System.Windows.Forms;
using Vok.Core.Export;
using Vok.Core.VF;

namespace Vok.GUI.Win.Export
{
	// <Command>
	// @Ziel: Festlegen welche Daten ausgegegeben werden sollen (und wie);
	//        Potentielle Daten: wahlweise von Karteikarte bis Wörterliste
	// </Command>

	internal class wOutputFrame	 : System.Windows.Forms.Form, IwOutputFrame
	{
		private Vok.Core.Export.uOutputFrame mU;

		private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.OutputFrame;

		private bool mbInitializeDone;

		private cSessionWin mSession;

		private Vok.Core.cUI mUI;
		private cControlsV7Win mControlsV7;

		private const int miTASK_Y_TOP_px = 24;
		private const int miTASK_FIRST_TASK_px = 28;
		private const int miTASK_NEXT_TASK_px = 24;
		private const int miTASK_NEXT_GROUP_px = 40;
		private Vok.Core.Export.uOutputFrame.cShowArgs mShowArgs;

		private Vok.GUI.Win.Settings.cFileListWin mFileList;

		private IwExport mwExport;

		object[] cmdGen;

		internal wOutputFrame(cSessionWin vSession)
		{
			mSession = vSession;

			mSession.W.SetWOutputFrame(this);
			mUI = mSession.mUI;

			mU = new Vok.Core.Export.uOutputFrame(mSession);

			InitializeComponent();

			cMonoProblemWin.InitializeComponent2(this); //# Call for windows forms only - Do not remove this line

			if (Vok.Core.gM.Skin.V7)
				Vok.GUI.Win.UI.cSkinWin.InitMenu(this.mnsMain);


			Vok.GUI.Win.Frame.cTasksWin objTasks = new Vok.GUI.Win.Frame.cTasksWin(Vok.Core.Frame.cTasks.nType.Output, picTask, vscTask, picFrameW, Vok.GUI.Win.Frame.cTasksWin.nSide.Left, new Vok.Core.gM.GetToolTip(PicTaskGetToolTip), new Vok.Core.gM.SetToolTip(PicTaskSetToolTip));

			lblSortCapt.Text = mUI.msBaseSortCaptDot;

			if (Vok.Core.gM.Skin.V7)
			{
				this.SetTextButton(this.cmdBack, mUI.Res(10129, "Abbrechen"));
				this.SetTextButton(this.cmdPreview, mUI.Res(10130, "Vorschau"));
				this.SetTextButton(this.cmdPrint, mUI.Res(10131, "Drucken"));
				this.SetTextButton(this.cmdSave, mUI.Res(10132, "Speichern"));
				this.SetTextButton(this.cmdTextExport, mUI.Res(10133, "Exportieren"));
				this.SetTextButton(this.cmdTextImport, mUI.Res(10134, "Importieren"));
			}

			bool bStyTextButtons = (Vok.Core.gM.mAccess.ImportTextFileSty || Vok.Core.gM.mAccess.ExportTextFileSty);
			Vok.GUI.Win.Frame.cFrameSymbolsWin objSymbols = new Vok.GUI.Win.Frame.cFrameSymbolsWin(mSession, this.pnlBottom, Vok.GUI.Win.Frame.cFrameSymbolsWin.nAlignment.HorCenter, 0, false);
			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputBack, cmdBack, this.mmuSymbolBack, this.ToolTip1, cResources.nButton.V4_Frame_Button_Back, false, cImageButtonWin.nDisplayMode.Normal);
			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputPreview, cmdPreview, this.mmuSymbolPreview, this.ToolTip1, cResources.nButton.V4_Frame_Button_Preview, false, cImageButtonWin.nDisplayMode.Normal);
			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputPrint, cmdPrint, this.mmuSymbolPrint, this.ToolTip1, cResources.nButton.V4_Frame_Button_Print, false, cImageButtonWin.nDisplayMode.Normal);
			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputSave, cmdSave, this.mmuSymbolSave, this.ToolTip1, cResources.nButton.V4_Frame_Button_Save, false, cImageButtonWin.nDisplayMode.Normal);

			if (bStyTextButtons)
				objSymbols.AddGap();

			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputRichClipExport, cmdRichClipExport, this.mmuSymbolRichClipExport, this.ToolTip1, cResources.nButton.V4_Frame_Button_RichClipExport, false, cImageButtonWin.nDisplayMode.Normal);
			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputClipExport, cmdClipExport, this.mmuSymbolClipExport, this.ToolTip1, cResources.nButton.V4_Frame_Button_ClipExport, false, cImageButtonWin.nDisplayMode.Normal);

			if (bStyTextButtons)
				objSymbols.AddGap();

			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputRichTextExport, cmdRichTextExport, this.mmuSymbolRichTextExport, this.ToolTip1, cResources.nButton.V4_Frame_Button_RichTextExport, false, cImageButtonWin.nDisplayMode.Normal);
			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputTextExport, cmdTextExport, this.mmuSymbolTextExport, this.ToolTip1, cResources.nButton.V4_Frame_Button_TextExport, false, cImageButtonWin.nDisplayMode.Normal);

			if (bStyTextButtons)
				objSymbols.AddGap();

			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputRichClipImport, cmdRichClipImport, this.mmuSymbolRichClipImport, this.ToolTip1, cResources.nButton.V4_Frame_Button_RichClipImport, false, cImageButtonWin.nDisplayMode.Normal);
			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputClipImport, cmdClipImport, this.mmuSymbolClipImport, this.ToolTip1, cResources.nButton.V4_Frame_Button_ClipImport, false, cImageButtonWin.nDisplayMode.Normal);

			if (bStyTextButtons)
				objSymbols.AddGap();

			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputRichTextImport, cmdRichTextImport, this.mmuSymbolRichTextImport, this.ToolTip1, cResources.nButton.V4_Frame_Button_RichTextImport, false, cImageButtonWin.nDisplayMode.Normal);
			objSymbols.Add(Vok.Core.UI.cImageButtonUI.nType.OutputTextImport, cmdTextImport, this.mmuSymbolTextImport, this.ToolTip1, cResources.nButton.V4_Frame_Button_TextImport, false, cImageButtonWin.nDisplayMode.Normal);

			if (Vok.Core.gM.Skin.V7)
				objSymbols.AddTextExportAndImport(chkRichExport, chkClipExport, chkRichImport, chkClipImport);

			cmdGen = new object[]{cmdBack, cmdPreview, cmdPrint, cmdSave, cmdRichClipExport, cmdClipExport, cmdRichTextExport, cmdTextExport, cmdRichClipImport, cmdClipImport, cmdRichTextImport, cmdTextImport};

			mControlsV7 = new cControlsV7Win(this, null, new System.Windows.Forms.Button[0]);

            cUIWin.Res(mSession, this, this.ToolTip1, Vok.Core.cForms.nForm.OutputFrame, mUI.Res(2708, "V+einträge drucken / exportieren"));

			mFileList = new Vok.GUI.Win.Settings.cFileListWin(mSession.W.ShowWSaveSettings, ToolTip1, this.lstSettings, this.cmdSettingsStandard, this.cmdLoadSettings, this.cmdSaveSettings, null, null);
			Icon = mSession.W.WFrame.Icon;

			if (Vok.Core.gM.Skin.V4To6)
			{
				this.picFrameNW.BackgroundImage = global::Vok.GUI.Win.Properties.Resources.V4_Frame_Border_NW;
				this.picFrameN.BackgroundImage = global::Vok.GUI.Win.Properties.Resources.V4_Frame_Border_N;
				this.picFrameNE.BackgroundImage = global::Vok.GUI.Win.Properties.Resources.V4_Frame_Border_NE;
				this.picFrameW.BackgroundImage = global::Vok.GUI.Win.Properties.Resources.V4_Frame_Border_W;
				this.picFrameE.BackgroundImage = global::Vok.GUI.Win.Properties.Resources.V4_Frame_Border_E;
				this.picFrameSW.BackgroundImage = global::Vok.GUI.Win.Properties.Resources.V4_Frame_Border_SW;
				this.picFrameS.BackgroundImage = global::Vok.GUI.Win.Properties.Resources.V4_Frame_Border_S;
				this.picFrameSE.BackgroundImage = global::Vok.GUI.Win.Properties.Resources.V4_Frame_Border_SE;

				if (Vok.Core.gV.Confirm(false))
				{
					this.picFrameN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile; //Nötig für Figma-Rahmen
					this.picFrameS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
				}
			}

			mU.New2((Vok.Core.Frame.cTasks) objTasks, (Vok.Core.Frame.cFrameSymbols) objSymbols, (Vok.Core.Settings.cFileList) mFileList);
			ColorsChanged(Vok.Core.UI.cColors.nResolveMode.FirstTime);
			this.picTask.Invalidate();

			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mbInitializeDone = true;
		}

		private void SetTextButton(System.Windows.Forms.Button vcmd, string vsText)
		{
			vcmd.Text = vsText;
			vcmd.Font = Vok.Core.gV.NewSecureFont("Arial", 9.75f, FontStyle.Bold);
			vcmd.Size = new Size(120, 30);
		}

		public new Size Size
		{
			get { return base.Size;}
			set
			{
              cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
				base.Size = value;
			}
		}

		public new Size ClientSize
		{
			get { return base.ClientSize;}
			set
			{
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
				base.ClientSize = value;
			}
		}

		internal void Show(Vok.Core.Export.uOutputFrame.cShowArgs vArgs)
		{
			mShowArgs = vArgs;
			mU.PrepareShow(vArgs);

			switch (vArgs.SuggestedSelection)
			{
				case Vok.Core.Export.uOutputFrame.nSelectionType.All : 
					optSelectionAll.Checked = true; 
					break;
				case Vok.Core.Export.uOutputFrame.nSelectionType.Free :
					optSelectionFree.Checked = true; 
					break;
				default:
					optSelectionUnit.Checked = true; 
					break;
			}

			optSelectionUnit.Enabled = vArgs.HasUnitSelection;

			bool bVisSettings = mSession.mShow.OutputFrame_Settings;
			lblSettings.Visible = bVisSettings;
			lstSettings.Visible = bVisSettings;
			cmdSettingsStandard.Visible = bVisSettings;
			cmdLoadSettings.Visible = bVisSettings;
			cmdSaveSettings.Visible = bVisSettings;

			mSession.W.ShowModalForm(Vok.Core.cForms.nForm.OutputFrame, this);

			mU.EndShow();
		}

		private void ColorsChanged(Vok.Core.UI.cColors.nResolveMode veMode)
		{
			mSession.W.ResolveColors(this, Vok.Core.cForms.nForm.OutputFrame, veMode);

			Vok.Core.UI.cColors objColors = mSession.mColors;

			this.picTask.Invalidate();

			if (Vok.Core.gM.Skin.V7)
            {
				Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK = objColors.Col(Vok.Core.UI.cColors.nType.SystemControl);
                this.pnlClient.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
                this.picFrameNW.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
                this.picFrameN.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
                this.picFrameNE.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
                this.picFrameW.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
                this.picFrameE.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
                this.picFrameSW.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
                this.picFrameS.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
                this.picFrameSE.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
                this.pnlBottom.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
                this.picTask.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
            }

			Color colBack = (Vok.Core.gM.Skin.V4To6? objColors.Col(Vok.Core.UI.cColors.nType.SystemControlCmd) : Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK);
			Color colFore = (Vok.Core.gM.Skin.V4To6? objColors.Col(Vok.Core.UI.cColors.nType.SystemControlTextCmd) : objColors.Col(Vok.Core.UI.cColors.nType.SystemControlTextCmd));

			gF.SetCtrBackAndForeColor(pnlSelection, colBack, colFore);
			gF.SetCtrBackAndForeColor(lblSelected, colBack, colFore);
			gF.SetCtrBackAndForeColor(optSelectionAll, colBack, colFore);
			gF.SetCtrBackAndForeColor(optSelectionFree, colBack, colFore);
			gF.SetCtrBackAndForeColor(optSelectionUnit, colBack, colFore);
			gF.SetCtrBackAndForeColor(lblSortTitle, colBack, colFore);
			gF.SetCtrBackAndForeColor(lblSortCapt, colBack, colFore);
			gF.SetCtrBackAndForeColor(lblSettings, colBack, colFore);
		}

		// =============================================================================================

		private void Form_Activated(System.Object eventSender, System.EventArgs eventArgs)
		{
			cFormsWin.FormActivated(this, Vok.Core.cForms.nForm.OutputFrame);
		}

		private void Form_Shown(System.Object eventSender, System.EventArgs eventArgs)
		{
			cFormsWin.FormShown(this, Vok.Core.cForms.nForm.OutputFrame);

			if (mU.ChildForm == Vok.Core.cForms.nForm.None)
				Refresh(); //nötig um richtige Größe zu erhalten (sogar MinimumSize wird sonst ggf. unterschritten)

			mU.Form_Shown2();

			ShowForm(mShowArgs.Task);
		}

		private void mmuSymbolBack_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdBack))
			{
				CloseForm();
			}
		}

		private void cmdBack_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CloseForm();
		}

		private void mmuSymbolPreview_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdPreview))
				Preview();
		}

		private void cmdPreview_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Preview();
		}

		private void mmuSymbolPrint_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdPrint))
				CmdPrintOrSave(cOutputFrame.nCmd.Print);
		}

		private void mmuSymbolSave_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdSave))
				CmdPrintOrSave(cOutputFrame.nCmd.Save);
		}

		private void mmuSymbolRichClipImport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdRichClipImport))
				CmdPrintOrSave(cOutputFrame.nCmd.ImportRichClip);
		}

		private void mmuSymbolClipImport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdClipImport))
				CmdPrintOrSave(cOutputFrame.nCmd.ImportClip);
		}

		private void mmuSymbolRichTextImport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdRichTextImport))
				CmdPrintOrSave(cOutputFrame.nCmd.ImportRichText);
		}

		private void mmuSymbolTextImport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdTextImport))
				CmdTextImportClick();
		}

		private void mmuSymbolRichClipExport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdRichClipExport))
				CmdPrintOrSave(cOutputFrame.nCmd.ExportRichClip);
		}

		private void mmuSymbolClipExport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdClipExport))
				CmdPrintOrSave(cOutputFrame.nCmd.ExportClip);
		}

		private void mmuSymbolRichTextExport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdRichTextExport))
				CmdPrintOrSave(cOutputFrame.nCmd.ExportRichText);
		}

		private void mmuSymbolTextExport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (gF.IsClickable(cmdTextExport))
				CmdTextExportClick();
		}

		private void cmdPrint_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CmdPrintOrSave(cOutputFrame.nCmd.Print);
		}

		private void cmdSave_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CmdPrintOrSave(cOutputFrame.nCmd.Save);
		}

		private void cmdRichClipImport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CmdPrintOrSave(cOutputFrame.nCmd.ImportRichClip);
		}

		private void cmdClipImport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CmdPrintOrSave(cOutputFrame.nCmd.ImportClip);
		}

		private void cmdRichTextImport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CmdPrintOrSave(cOutputFrame.nCmd.ImportRichText);
		}

		private void cmdTextImport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CmdTextImportClick();
		}

		private void CmdTextImportClick()
		{
			var eCmd = cOutputFrame.nCmd.ImportText;
			if (Vok.Core.gM.Skin.V7)
			{
				if (chkRichImport.Checked && Vok.Core.gM.mAccess.ImportTextFileSty)
				{
					eCmd = (chkClipImport.Checked ? cOutputFrame.nCmd.ImportRichClip : cOutputFrame.nCmd.ImportRichText);
				}
				else
				{
					eCmd = (chkClipImport.Checked ? cOutputFrame.nCmd.ImportClip : cOutputFrame.nCmd.ImportText);
				}
			}

			CmdPrintOrSave(eCmd);
		}

		private void cmdRichClipExport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CmdPrintOrSave(cOutputFrame.nCmd.ExportRichClip);
		}

		private void cmdClipExport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CmdPrintOrSave(cOutputFrame.nCmd.ExportClip);
		}

		private void cmdRichTextExport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CmdPrintOrSave(cOutputFrame.nCmd.ExportRichText);
		}

		private void cmdTextExport_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CmdTextExportClick();
		}

		private void CmdTextExportClick()
		{
			var eCmd = cOutputFrame.nCmd.ExportText;
			if (Vok.Core.gM.Skin.V7)
			{
				if (chkRichExport.Checked && Vok.Core.gM.mAccess.ExportTextFileSty)
				{
					eCmd = (chkClipExport.Checked ? cOutputFrame.nCmd.ExportRichClip : cOutputFrame.nCmd.ExportRichText);
				}
				else
				{
					eCmd = (chkClipExport.Checked ? cOutputFrame.nCmd.ExportClip : cOutputFrame.nCmd.ExportText);
				}
			}

			CmdPrintOrSave(eCmd);
		}

		private void optMISCELLANEOUS_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (mbInitializeDone)
			{
				RadioButton opt = ((RadioButton) eventSender);
				if (opt.Checked)
				{
					if (this.Visible)
						SelectionChanged();
				}
			}
		}

		private void cmdSort_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			lblSortCapt.Text = mU.CmdSort();

			if (mwExport != null)
                mwExport.SortChanged();
		}

		private void Form_FormClosing(System.Object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs)
		{
			if (gF.UserIsClosing(eventArgs))
			{
				if (mwExport != null)
                    mwExport.HideUserControl();

				CloseForm();
				eventArgs.Cancel = true;
			}
		}

		private void Form_HelpButtonClicked(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			mSession.mHelp.ShowHint(mSession, false);
			eventArgs.Cancel = true;
		}

		private void Form_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			GenKeyPress(eventArgs, true);
		}

		internal void mmuClose_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			CloseForm();
		}

		private void cmdChangeSelection_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (mU.CmdChangeSelection())
			{
				optSelectionFree.Checked = true;
				SelectionChanged();
			}
		}

		private void picTask_MouseLeave(System.Object eventSender, System.EventArgs eventArgs)
		{
			mU.PicTask_MouseLeave();
		}


		private void picTask_MouseMove(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			mU.PicTask_MouseMove(eventArgs.X, eventArgs.Y);
		}


		private void picTask_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			Vok.Core.Frame.cTaskOutput objTask = mU.TaskOutputOfMousePos(eventArgs.X, eventArgs.Y);
			if (mU.TaskClicked(objTask))
				ShowForm(objTask.Type);
		}


		private void picTask_Paint(System.Object eventSender, System.Windows.Forms.PaintEventArgs eventArgs)
		{
			((Vok.GUI.Win.Frame.cTasksWin) mU.Tasks).Paint(mSession, eventArgs.Graphics);
		}

		private void mnsMain_Paint(System.Object eventSender, System.Windows.Forms.PaintEventArgs eventArgs)
		{
			if (Vok.Core.gM.Skin.V4To6)
				((Vok.GUI.Win.Frame.cFrameMenuStripWin) mSession.W.WFrame.mU.mMenuStrip).Paint(eventArgs.Graphics, mnsMain, mSession.mColors);
		}

		private void vscTask_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (mbInitializeDone)
				picTask.Invalidate();
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, Vok.Core.cForms.nForm.OutputFrame, false);
		}

		public bool PnlSelectionVisible
		{
			get
			{
				return pnlSelection.Visible;
			}
			set
			{
				if (value == pnlSelection.Visible)
					return; //sonst gibt es bei „pnlSelection.Visible = False“ Anzeigeprobleme/Flickern

				pnlSelection.Visible = value;

				if (value)
					pnlSelection.BringToFront(); //Nötig falls Anzeige von V+auswahl.Pnl nachträglich eingeschaltet wird.
			}
		}

		internal bool PnlClientIs(Control vctrControl)
		{
			return (pnlClient == vctrControl);
		}

      internal void ShowUserControl(System.Windows.Forms.ContainerControl vw, Vok.Core.cForms.nForm veForm, Vok.Core.Export.IuExport vIuExport, IwExport vIwExport)
		{
			mwExport = vIwExport;

			vw.Visible = false;
			vw.Dock = System.Windows.Forms.DockStyle.Fill;
			vw.Size = pnlClient.Size;

			mU.ShowUserControl2(veForm, vIuExport);
			pnlClient.Controls.Add(vw);

			vw.Show();
		}

		internal void HideUserControl(Vok.Core.cForms.nForm veForm)
		{
			mwExport = null;
			mU.HideUserControl2(veForm);
		}

		internal ToolTip ToolTip1_()
		{
			return ToolTip1;
		}

		private bool IsCmdVisible(cOutputFrame.nCmd veGen)
		{
			return ((System.Windows.Forms.Control) cmdGen[(int) veGen]).Visible;
		}

		public void RefreshTitle()
		{
			cFormsWin.SetFrmTitle(this, Vok.Core.cForms.nForm.OutputFrame, mU.Title);
		}

		private string PicTaskGetToolTip()
		{
			return ToolTip1.GetToolTip(picTask);
		}

		private void PicTaskSetToolTip(string vsToolTip)
		{
			ToolTip1.SetToolTip(picTask, vsToolTip);
		}

		public void GenKeyPress(System.Windows.Forms.KeyPressEventArgs e, bool vbOnlyEsc)
		{
			int i;

			if (e.KeyChar == 27 && IsCmdVisible(cOutputFrame.nCmd.Cancel))
			{
				CloseForm();
				e.Handled = true;
			}
			else if (e.KeyChar == '\r' && !vbOnlyEsc)
			{
				if (mU.ChildForm == Vok.Core.cForms.nForm.Preview)
				{
					return;
				}

				for (i = 0; i <= (int) cOutputFrame.nCmd.ImportText; i++)
				{
					if (i != (int) cOutputFrame.nCmd.Cancel && i != (int) cOutputFrame.nCmd.Preview && IsCmdVisible((cOutputFrame.nCmd) i))
					{
						CmdPrintOrSave((cOutputFrame.nCmd) i);
						e.Handled = true;
						break;
					}
				}
			}
		}

        private void SetFullButton(Vok.Core.UI.cImageButtonUI.nType veType)
		{
			System.Windows.Forms.Button cmd = null;
			switch (veType)
			{
				case Vok.Core.UI.cImageButtonUI.nType.OutputSave: cmd = cmdSave; break;
				case Vok.Core.UI.cImageButtonUI.nType.OutputPrint: cmd = cmdPrint; break;
				case Vok.Core.UI.cImageButtonUI.nType.OutputTextExport: cmd = cmdTextExport; break;
				case Vok.Core.UI.cImageButtonUI.nType.OutputTextImport: cmd = cmdTextImport; break;
				default:
					Vok.Core.gM.UnexpectedCase("");
					break;
			}

			if (cmd != null)
				DoSetFullButton(cmd);
		}

        private void DoSetFullButton(Button vcmd)
		{
			if ((vcmd.Visible && vcmd.Enabled))
			{
				mControlsV7.SetFullButton(vcmd);
				vcmd.Focus();
			}
		}

        internal bool PrepareForChildForm(Vok.Core.cForms.nForm veForm)
		{
			if (mU.ChildForm != veForm && mwExport != null)
				mwExport.HideUserControl();

			Vok.Core.Export.uOutputFrame.cChildFormControls objControls = mU.PrepareForChildForm2(veForm, PnlSelectionVisible);

			RefreshButtons();

			SetFullButton(objControls.DefaultButton);
			if (veForm != Vok.Core.cForms.nForm.Preview)
				PnlSelectionVisible = objControls.SelectionVisible;

			bool bVisSelection = objControls.SelectionEnabled;
			bool bVisSort = objControls.SortVisible;

			optSelectionAll.Enabled = bVisSelection;
			optSelectionFree.Enabled = bVisSelection;

			cmdChangeSelection.Enabled = bVisSort;
			lblSortTitle.Visible = bVisSort;
			lblSortCapt.Visible = bVisSort;
			cmdSort.Visible = bVisSort;
			cmdSort.Enabled = bVisSelection;
			lblSortCapt.Text = mU.SortCaption;

			RefreshStatus();

			this.SuspendLayout();

			return true;
		}

        internal void ChildFormShown(Vok.Core.cForms.nForm veForm)
		{
			RefreshTitle();
			this.ResumeLayout();

			if (Vok.Core.Export.uOutputFrame.SuggestSelectionAll(veForm))
				optSelectionAll.Checked = true;
		}

		private void ShowForm(Vok.Core.Frame.cTaskOutput.nType veType)
		{
			mU.ShowForm2(veType);
			lstSettings.Items.Clear();
			mFileList.ClearFileAndDescription();

			switch (veType)
			{
				case Vok.Core.Frame.cTaskOutput.nType.PrintCard: 
					mSession.W.WPrintCard.Show(this, mU.WPrintCardShowArgs());
					break;
				case Vok.Core.Frame.cTaskOutput.nType.PrintList: 
					mSession.W.WPrintList.Show(this, mU.WPrintListShowArgs());
					break;
				case Vok.Core.Frame.cTaskOutput.nType.PrintCross:
				case Vok.Core.Frame.cTaskOutput.nType.PrintSearch: 
					mSession.W.WPrintCross.Show(this, mU.WPrintCrossShowArgs());
					break;
				case Vok.Core.Frame.cTaskOutput.nType.PrintDoc_Results: 
					mSession.W.WPrintDoc.Show(this, mU.WPrintDocShowArgs(Vok.Core.Export.Printing.uPrintDoc.nType.Results));
					break;
				case Vok.Core.Frame.cTaskOutput.nType.SmartAudio: 
					mSession.W.WSmartAudio.Show(this, mU.WSmartAudioShowArgs());
					break;
				case Vok.Core.Frame.cTaskOutput.nType.SmartMobile: 
					mSession.W.WSmartMobile.Show(this, mU.WSmartMobileShowArgs());
					break;
				case Vok.Core.Frame.cTaskOutput.nType.ExportVF: 
					mSession.W.WExportVF.Show(this, mU.WExportVFShowArgs());
					break;
				case Vok.Core.Frame.cTaskOutput.nType.ImportTextFile: 
					mSession.W.WTextFile.Show(this, mU.WTextFileShowArgs(Vok.Core.Export.Text.cTextFile.nTask.ImportText));
					break;
				case Vok.Core.Frame.cTaskOutput.nType.ExportTextFile: 
					mSession.W.WTextFile.Show(this, mU.WTextFileShowArgs(Vok.Core.Export.Text.cTextFile.nTask.ExportText));
					break;
				case Vok.Core.Frame.cTaskOutput.nType.CompileMedia: 
					mSession.W.WCompileMedia.Show(this, mU.WCompileMediaShowArgs());
					break;
				case Vok.Core.Frame.cTaskOutput.nType.ExportSwap: 
					mSession.W.WExportSwap.Show(this, mU.WExportSwapShowArgs());
					break;
			}
		}

		public void ShowButtons(Vok.Core.cForms.nForm veForm, bool vbAllowStart)
		{
			switch (veForm)
			{
                case Vok.Core.cForms.nForm.ExportVF: 
					mU.ShowButtonsExportVF(vbAllowStart);
					break;
                case Vok.Core.cForms.nForm.SmartAudio: 
					mU.ShowButtonsSmartAudio(vbAllowStart);
					break;
                case Vok.Core.cForms.nForm.SmartMobile: 
					mU.ShowButtonsSmartMobile(vbAllowStart);
					break;
                case Vok.Core.cForms.nForm.PrintList: 
					mU.ShowButtonsPrintList(vbAllowStart);
					break;
				default:
					Vok.Core.gM.UnexpectedCase("");
					break;
			}

			RefreshButtons();
		}

		private void RefreshButtons()
		{
			mU.ShowCmdGen(this.ClientRectangle.Width);
		}

		private void CmdPrintOrSave(cOutputFrame.nCmd veCmd)
		{
			cSelection objSelection = CurSelection(mU.MayShowSelectionError);

			if (mwExport != null)
                mwExport.Start(objSelection, veCmd);
		}

		private void Preview()
		{
			if (mwExport == null)
				return;

			cSelection objSelection = CurSelection(true);

			mwExport.ShowPreview(objSelection);
		}

		private void SelectionChanged()
		{
			RefreshStatus();

			if (mwExport != null)
                mwExport.SelectionChanged();
		}

		private Vok.Core.Export.uOutputFrame.nSelectionType CurSelectionType
		{
			get
			{
				if (optSelectionAll.Checked)
				{
					return Vok.Core.Export.uOutputFrame.nSelectionType.All;
				}
				else if (optSelectionFree.Checked)
				{
					return Vok.Core.Export.uOutputFrame.nSelectionType.Free;
				}
				else
				{
					return Vok.Core.Export.uOutputFrame.nSelectionType.Unit;
				}
			}
		}

		public int CurSelectionCount
		{
			get
			{
				return mU.SelectionCount(CurSelectionType);
			}
		}

		public cSelection CurSelection(bool vbShowErrorIfEmpty)
		{
			return mU.GetSortedSelection(CurSelectionType, vbShowErrorIfEmpty);
		}

		public void RefreshStatus()
		{
			int nCnt = mU.SelectionCount(Vok.Core.Export.uOutputFrame.nSelectionType.All);
			optSelectionAll.Text = (nCnt == 1 ? mUI.Res(5511, "Alle (1 Eintrag)") : Vok.Core.gV.Tx(mUI.Res(5512, "Alle ~1 Einträge"), Vok.Core.gV.CultStr(nCnt, true)));

			int nCnt2 = mU.SelectionCount(Vok.Core.Export.uOutputFrame.nSelectionType.Free);
			optSelectionFree.Text = (nCnt2 == 1 ? mUI.Res(5513, "Auswahl (1 Eintrag)") : Vok.Core.gV.Tx(mUI.Res(5514, "Auswahl (~1 Einträge)"), Vok.Core.gV.CultStr(nCnt2, true)));

			int nCnt3 = mU.SelectionCount(Vok.Core.Export.uOutputFrame.nSelectionType.Unit);
			optSelectionUnit.Text = (nCnt3 == 1 ? mUI.Res(5515, "Aktuelle Lektion (1 Eintrag)") : Vok.Core.gV.Tx(mUI.Res(5516, "Aktuelle Lektion (~1 Einträge)"), Vok.Core.gV.CultStr(nCnt3, true)));
		}

		public void CloseForm()
		{
			if (mwExport != null)
                mwExport.HideUserControl();

			HideForm();
		}

		public string FileListDescription
		{
			get { return mU.mFileList.Description;}
		}

		// =============================================================================================

		private System.ComponentModel.IContainer components;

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
			this.cmdSort = new System.Windows.Forms.Button();
			this.lblSortTitle = new System.Windows.Forms.Label();
			this.lblSortCapt = new System.Windows.Forms.Label();
			this.optSelectionFree = new System.Windows.Forms.RadioButton();
			this.optSelectionAll = new System.Windows.Forms.RadioButton();
			this.lblSelected = new System.Windows.Forms.Label();
			this.cmdSettingsStandard = new System.Windows.Forms.Button();
			this.lstSettings = new System.Windows.Forms.ListBox();
			this.cmdSaveSettings = new System.Windows.Forms.Button();
			this.cmdLoadSettings = new System.Windows.Forms.Button();
			this.lblSettings = new System.Windows.Forms.Label();
			this.picTask = new System.Windows.Forms.PictureBox();
			this.cmdTextImport = new System.Windows.Forms.Button();
			this.cmdSave = new System.Windows.Forms.Button();
			this.cmdPreview = new System.Windows.Forms.Button();
			this.cmdPrint = new System.Windows.Forms.Button();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdChangeSelection = new System.Windows.Forms.Button();
			this.optSelectionUnit = new System.Windows.Forms.RadioButton();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdClipImport = new System.Windows.Forms.Button();
			this.cmdClipExport = new System.Windows.Forms.Button();
			this.cmdTextExport = new System.Windows.Forms.Button();
			this.cmdRichTextExport = new System.Windows.Forms.Button();
			this.cmdRichClipExport = new System.Windows.Forms.Button();
			this.cmdRichClipImport = new System.Windows.Forms.Button();
			this.cmdRichTextImport = new System.Windows.Forms.Button();
			this.chkRichExport = new System.Windows.Forms.CheckBox();
			this.chkClipExport = new System.Windows.Forms.CheckBox();
			this.chkClipImport = new System.Windows.Forms.CheckBox();
			this.chkRichImport = new System.Windows.Forms.CheckBox();
			this.mnsMain = new System.Windows.Forms.MenuStrip();
			this.mmuClose = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbol = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolBack = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolSave = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolRichClipExport = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolClipExport = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolRichTextExport = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolTextExport = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolRichClipImport = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolClipImport = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolRichTextImport = new System.Windows.Forms.ToolStripMenuItem();
			this.mmuSymbolTextImport = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlClient = new System.Windows.Forms.Panel();
			this.picFrameN = new System.Windows.Forms.PictureBox();
			this.picFrameNE = new System.Windows.Forms.PictureBox();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.picFrameSE = new System.Windows.Forms.PictureBox();
			this.picFrameSW = new System.Windows.Forms.PictureBox();
			this.picFrameS = new System.Windows.Forms.Panel();
			this.picFrameNW = new System.Windows.Forms.PictureBox();
			this.picFrameE = new System.Windows.Forms.Panel();
			this.pnlSelection = new System.Windows.Forms.Panel();
			this.picFrameW = new System.Windows.Forms.Panel();
			this.vscTask = new System.Windows.Forms.VScrollBar();
			((System.ComponentModel.ISupportInitialize)(this.picTask)).BeginInit();
			this.mnsMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFrameN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFrameNE)).BeginInit();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFrameSE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFrameSW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFrameNW)).BeginInit();
			this.picFrameE.SuspendLayout();
			this.pnlSelection.SuspendLayout();
			this.picFrameW.SuspendLayout();
			this.SuspendLayout();
			//
			// cmdSort
			//
			this.cmdSort.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSort.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSort.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSort.Location = new System.Drawing.Point(106, 86);
			this.cmdSort.Name = "cmdSort";
			this.cmdSort.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSort.Size = new System.Drawing.Size(64, 22);
			this.cmdSort.TabIndex = 6;
			this.cmdSort.Text = "Ändern§02685§";
			this.cmdSort.UseVisualStyleBackColor = false;
			this.cmdSort.Click += new System.EventHandler(this.cmdSort_Click);
			//
			// lblSortTitle
			//
			this.lblSortTitle.AutoSize = true;
			this.lblSortTitle.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSortTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSortTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSortTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSortTitle.Location = new System.Drawing.Point(0, 90);
			this.lblSortTitle.Name = "lblSortTitle";
			this.lblSortTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSortTitle.Size = new System.Drawing.Size(111, 14);
			this.lblSortTitle.TabIndex = 5;
			this.lblSortTitle.Text = "Sortierung:§02686§";
			//
			// lblSortCapt
			//
			this.lblSortCapt.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSortCapt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSortCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSortCapt.Location = new System.Drawing.Point(0, 111);
			this.lblSortCapt.Name = "lblSortCapt";
			this.lblSortCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSortCapt.Size = new System.Drawing.Size(165, 70);
			this.lblSortCapt.TabIndex = 7;
			this.lblSortCapt.Text = "#";
			//
			// optSelectionFree
			//
			this.optSelectionFree.AutoSize = true;
			this.optSelectionFree.BackColor = System.Drawing.SystemColors.Highlight;
			this.optSelectionFree.Checked = true;
			this.optSelectionFree.Cursor = System.Windows.Forms.Cursors.Default;
			this.optSelectionFree.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optSelectionFree.Location = new System.Drawing.Point(3, 40);
			this.optSelectionFree.Name = "optSelectionFree";
			this.optSelectionFree.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optSelectionFree.Size = new System.Drawing.Size(170, 18);
			this.optSelectionFree.TabIndex = 3;
			this.optSelectionFree.TabStop = true;
			this.optSelectionFree.Text = "&Auswahl (0 Einträge)§02687§";
			this.optSelectionFree.UseVisualStyleBackColor = false;
			this.optSelectionFree.CheckedChanged += new System.EventHandler(this.optMISCELLANEOUS_CheckedChanged);
			//
			// optSelectionAll
			//
			this.optSelectionAll.AutoSize = true;
			this.optSelectionAll.BackColor = System.Drawing.SystemColors.Highlight;
			this.optSelectionAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.optSelectionAll.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optSelectionAll.Location = new System.Drawing.Point(3, 22);
			this.optSelectionAll.Name = "optSelectionAll";
			this.optSelectionAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optSelectionAll.Size = new System.Drawing.Size(144, 18);
			this.optSelectionAll.TabIndex = 2;
			this.optSelectionAll.Text = "Alle (0 Einträge)§02688§";
			this.optSelectionAll.UseVisualStyleBackColor = false;
			this.optSelectionAll.CheckedChanged += new System.EventHandler(this.optMISCELLANEOUS_CheckedChanged);
			//
			// lblSelected
			//
			this.lblSelected.AutoSize = true;
			this.lblSelected.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSelected.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSelected.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSelected.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSelected.Location = new System.Drawing.Point(0, 4);
			this.lblSelected.Name = "lblSelected";
			this.lblSelected.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSelected.Size = new System.Drawing.Size(112, 14);
			this.lblSelected.TabIndex = 0;
			this.lblSelected.Text = "V+auswahl:§02689§";
			//
			// cmdSettingsStandard
			//
			this.cmdSettingsStandard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSettingsStandard.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSettingsStandard.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSettingsStandard.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdSettingsStandard.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSettingsStandard.Location = new System.Drawing.Point(18, 382);
			this.cmdSettingsStandard.Name = "cmdSettingsStandard";
			this.cmdSettingsStandard.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSettingsStandard.Size = new System.Drawing.Size(95, 25);
			this.cmdSettingsStandard.TabIndex = 3;
			this.cmdSettingsStandard.Text = "Als Standard{{einstellung verwenden}}§02690§";
			this.cmdSettingsStandard.UseVisualStyleBackColor = false;
			//
			// lstSettings
			//
			this.lstSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lstSettings.BackColor = System.Drawing.SystemColors.Window;
			this.lstSettings.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstSettings.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstSettings.FormattingEnabled = true;
			this.lstSettings.IntegralHeight = false;
			this.lstSettings.ItemHeight = 14;
			this.lstSettings.Location = new System.Drawing.Point(18, 223);
			this.lstSettings.Name = "lstSettings";
			this.lstSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstSettings.Size = new System.Drawing.Size(159, 157);
			this.lstSettings.TabIndex = 2;
			//
			// cmdSaveSettings
			//
			this.cmdSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSaveSettings.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSaveSettings.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSaveSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdSaveSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSaveSettings.Location = new System.Drawing.Point(18, 407);
			this.cmdSaveSettings.Name = "cmdSaveSettings";
			this.cmdSaveSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSaveSettings.Size = new System.Drawing.Size(159, 25);
			this.cmdSaveSettings.TabIndex = 5;
			this.cmdSaveSettings.Text = "Einstellungen s&peichern...§09714§";
			this.cmdSaveSettings.UseVisualStyleBackColor = false;
			//
			// cmdLoadSettings
			//
			this.cmdLoadSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdLoadSettings.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdLoadSettings.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdLoadSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdLoadSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdLoadSettings.Location = new System.Drawing.Point(113, 382);
			this.cmdLoadSettings.Name = "cmdLoadSettings";
			this.cmdLoadSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdLoadSettings.Size = new System.Drawing.Size(64, 25);
			this.cmdLoadSettings.TabIndex = 4;
			this.cmdLoadSettings.Text = "&Laden§02692§";
			this.cmdLoadSettings.UseVisualStyleBackColor = false;
			//
			// lblSettings
			//
			this.lblSettings.AutoSize = true;
			this.lblSettings.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSettings.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSettings.Location = new System.Drawing.Point(18, 206);
			this.lblSettings.Name = "lblSettings";
			this.lblSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSettings.Size = new System.Drawing.Size(192, 14);
			this.lblSettings.TabIndex = 1;
			this.lblSettings.Text = "Ver&fügbare Einstellungen:§02693§";
			//
			// picTask
			//
			this.picTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.picTask.BackColor = System.Drawing.SystemColors.Control;
			this.picTask.Location = new System.Drawing.Point(0, 8);
			this.picTask.Name = "picTask";
			this.picTask.Size = new System.Drawing.Size(161, 424);
			this.picTask.TabIndex = 66;
			this.picTask.TabStop = false;
			this.picTask.Paint += new System.Windows.Forms.PaintEventHandler(this.picTask_Paint);
			this.picTask.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTask_MouseDown);
			this.picTask.MouseLeave += new System.EventHandler(this.picTask_MouseLeave);
			this.picTask.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picTask_MouseMove);
			//
			// cmdTextImport
			//
			this.cmdTextImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdTextImport.Location = new System.Drawing.Point(626, 24);
			this.cmdTextImport.Name = "cmdTextImport";
			this.cmdTextImport.Size = new System.Drawing.Size(38, 37);
			this.cmdTextImport.TabIndex = 13;
			this.ToolTip1.SetToolTip(this.cmdTextImport, "Textdatei einlesen§02700§");
			this.cmdTextImport.UseVisualStyleBackColor = true;
			this.cmdTextImport.Visible = false;
			this.cmdTextImport.Click += new System.EventHandler(this.cmdTextImport_Click);
			//
			// cmdSave
			//
			this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdSave.Location = new System.Drawing.Point(298, 24);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(38, 37);
			this.cmdSave.TabIndex = 3;
			this.ToolTip1.SetToolTip(this.cmdSave, "Speichern§02701§");
			this.cmdSave.UseVisualStyleBackColor = true;
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			//
			// cmdPreview
			//
			this.cmdPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdPreview.Location = new System.Drawing.Point(222, 24);
			this.cmdPreview.Name = "cmdPreview";
			this.cmdPreview.Size = new System.Drawing.Size(38, 37);
			this.cmdPreview.TabIndex = 1;
			this.ToolTip1.SetToolTip(this.cmdPreview, "Vorschau§02702§");
			this.cmdPreview.UseVisualStyleBackColor = true;
			this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
			//
			// cmdPrint
			//
			this.cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdPrint.Location = new System.Drawing.Point(260, 24);
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.Size = new System.Drawing.Size(38, 37);
			this.cmdPrint.TabIndex = 2;
			this.ToolTip1.SetToolTip(this.cmdPrint, "Drucken§02703§");
			this.cmdPrint.UseVisualStyleBackColor = true;
			this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
			//
			// cmdBack
			//
			this.cmdBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdBack.Location = new System.Drawing.Point(184, 24);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(38, 37);
			this.cmdBack.TabIndex = 0;
			this.ToolTip1.SetToolTip(this.cmdBack, "Schließen§02704§");
			this.cmdBack.UseVisualStyleBackColor = true;
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			//
			// cmdChangeSelection
			//
			this.cmdChangeSelection.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdChangeSelection.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChangeSelection.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdChangeSelection.Location = new System.Drawing.Point(106, 0);
			this.cmdChangeSelection.Name = "cmdChangeSelection";
			this.cmdChangeSelection.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChangeSelection.Size = new System.Drawing.Size(64, 22);
			this.cmdChangeSelection.TabIndex = 1;
			this.cmdChangeSelection.Text = "Ändern§09715§";
			this.ToolTip1.SetToolTip(this.cmdChangeSelection, "Auswahl ändern§02705§");
			this.cmdChangeSelection.UseVisualStyleBackColor = false;
			this.cmdChangeSelection.Click += new System.EventHandler(this.cmdChangeSelection_Click);
			//
			// optSelectionUnit
			//
			this.optSelectionUnit.AutoSize = true;
			this.optSelectionUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.optSelectionUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.optSelectionUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optSelectionUnit.Location = new System.Drawing.Point(3, 58);
			this.optSelectionUnit.Name = "optSelectionUnit";
			this.optSelectionUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optSelectionUnit.Size = new System.Drawing.Size(201, 18);
			this.optSelectionUnit.TabIndex = 4;
			this.optSelectionUnit.Text = "Aktuelle Lektion (0 Einträge)§02706§";
			this.optSelectionUnit.UseVisualStyleBackColor = false;
			this.optSelectionUnit.CheckedChanged += new System.EventHandler(this.optMISCELLANEOUS_CheckedChanged);
			//
			// cmdClipImport
			//
			this.cmdClipImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdClipImport.Location = new System.Drawing.Point(550, 24);
			this.cmdClipImport.Name = "cmdClipImport";
			this.cmdClipImport.Size = new System.Drawing.Size(38, 37);
			this.cmdClipImport.TabIndex = 11;
			this.ToolTip1.SetToolTip(this.cmdClipImport, "Text aus der Zwischenablage einlesen§08303§");
			this.cmdClipImport.UseVisualStyleBackColor = true;
			this.cmdClipImport.Visible = false;
			this.cmdClipImport.Click += new System.EventHandler(this.cmdClipImport_Click);
			//
			// cmdClipExport
			//
			this.cmdClipExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdClipExport.Location = new System.Drawing.Point(386, 24);
			this.cmdClipExport.Name = "cmdClipExport";
			this.cmdClipExport.Size = new System.Drawing.Size(38, 37);
			this.cmdClipExport.TabIndex = 5;
			this.ToolTip1.SetToolTip(this.cmdClipExport, "Text in die Zwischenablage exportieren§08158§");
			this.cmdClipExport.UseVisualStyleBackColor = true;
			this.cmdClipExport.Visible = false;
			this.cmdClipExport.Click += new System.EventHandler(this.cmdClipExport_Click);
			//
			// cmdTextExport
			//
			this.cmdTextExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdTextExport.Location = new System.Drawing.Point(462, 24);
			this.cmdTextExport.Name = "cmdTextExport";
			this.cmdTextExport.Size = new System.Drawing.Size(38, 37);
			this.cmdTextExport.TabIndex = 7;
			this.ToolTip1.SetToolTip(this.cmdTextExport, "Textdatei speichern§09855§");
			this.cmdTextExport.UseVisualStyleBackColor = true;
			this.cmdTextExport.Visible = false;
			this.cmdTextExport.Click += new System.EventHandler(this.cmdTextExport_Click);
			//
			// cmdRichTextExport
			//
			this.cmdRichTextExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdRichTextExport.Location = new System.Drawing.Point(424, 24);
			this.cmdRichTextExport.Name = "cmdRichTextExport";
			this.cmdRichTextExport.Size = new System.Drawing.Size(38, 37);
			this.cmdRichTextExport.TabIndex = 6;
			this.ToolTip1.SetToolTip(this.cmdRichTextExport, "Rich-Textdatei mit Formatierungen speichern§09856§");
			this.cmdRichTextExport.UseVisualStyleBackColor = true;
			this.cmdRichTextExport.Visible = false;
			this.cmdRichTextExport.Click += new System.EventHandler(this.cmdRichTextExport_Click);
			//
			// cmdRichClipExport
			//
			this.cmdRichClipExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdRichClipExport.Location = new System.Drawing.Point(348, 24);
			this.cmdRichClipExport.Name = "cmdRichClipExport";
			this.cmdRichClipExport.Size = new System.Drawing.Size(38, 37);
			this.cmdRichClipExport.TabIndex = 4;
			this.ToolTip1.SetToolTip(this.cmdRichClipExport, "Formatierten Text in die Zwischenablage exportieren§09857§");
			this.cmdRichClipExport.UseVisualStyleBackColor = true;
			this.cmdRichClipExport.Visible = false;
			this.cmdRichClipExport.Click += new System.EventHandler(this.cmdRichClipExport_Click);
			//
			// cmdRichClipImport
			//
			this.cmdRichClipImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdRichClipImport.Location = new System.Drawing.Point(512, 24);
			this.cmdRichClipImport.Name = "cmdRichClipImport";
			this.cmdRichClipImport.Size = new System.Drawing.Size(38, 37);
			this.cmdRichClipImport.TabIndex = 10;
			this.ToolTip1.SetToolTip(this.cmdRichClipImport, "Formatierten Text aus der Zwischenablage einlesen§09858§");
			this.cmdRichClipImport.UseVisualStyleBackColor = true;
			this.cmdRichClipImport.Visible = false;
			this.cmdRichClipImport.Click += new System.EventHandler(this.cmdRichClipImport_Click);
			//
			// cmdRichTextImport
			//
			this.cmdRichTextImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdRichTextImport.Location = new System.Drawing.Point(588, 24);
			this.cmdRichTextImport.Name = "cmdRichTextImport";
			this.cmdRichTextImport.Size = new System.Drawing.Size(38, 37);
			this.cmdRichTextImport.TabIndex = 12;
			this.ToolTip1.SetToolTip(this.cmdRichTextImport, "Rich-Textdatei mit Formatierungen einlesen§09859§");
			this.cmdRichTextImport.UseVisualStyleBackColor = true;
			this.cmdRichTextImport.Visible = false;
			this.cmdRichTextImport.Click += new System.EventHandler(this.cmdRichTextImport_Click);
			//
			// chkRichExport
			//
			this.chkRichExport.AutoSize = true;
			this.chkRichExport.Location = new System.Drawing.Point(336, 23);
			this.chkRichExport.Name = "chkRichExport";
			this.chkRichExport.Size = new System.Drawing.Size(117, 18);
			this.chkRichExport.TabIndex = 8;
			this.chkRichExport.Text = "Mit Formatierung§10135§";
			this.ToolTip1.SetToolTip(this.chkRichExport, "Formatierten Text exportieren§10136§");
			this.chkRichExport.UseVisualStyleBackColor = true;
			this.chkRichExport.Visible = false;
			//
			// chkClipExport
			//
			this.chkClipExport.AutoSize = true;
			this.chkClipExport.Checked = true;
			this.chkClipExport.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkClipExport.Location = new System.Drawing.Point(336, 39);
			this.chkClipExport.Name = "chkClipExport";
			this.chkClipExport.Size = new System.Drawing.Size(130, 18);
			this.chkClipExport.TabIndex = 9;
			this.chkClipExport.Text = "In Zwischenablage§10137§";
			this.ToolTip1.SetToolTip(this.chkClipExport, "In die Zwischenablage (statt in eine Datei) exportieren§10138§");
			this.chkClipExport.UseVisualStyleBackColor = true;
			this.chkClipExport.Visible = false;
			//
			// chkClipImport
			//
			this.chkClipImport.AutoSize = true;
			this.chkClipImport.Checked = true;
			this.chkClipImport.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkClipImport.Location = new System.Drawing.Point(500, 39);
			this.chkClipImport.Name = "chkClipImport";
			this.chkClipImport.Size = new System.Drawing.Size(142, 18);
			this.chkClipImport.TabIndex = 15;
			this.chkClipImport.Text = "Aus Zwischenablage§10139§";
			this.ToolTip1.SetToolTip(this.chkClipImport, "Aus der Zwischenablage (statt aus einer Datei) importieren§10140§");
			this.chkClipImport.UseVisualStyleBackColor = true;
			this.chkClipImport.Visible = false;
			//
			// chkRichImport
			//
			this.chkRichImport.AutoSize = true;
			this.chkRichImport.Location = new System.Drawing.Point(500, 23);
			this.chkRichImport.Name = "chkRichImport";
			this.chkRichImport.Size = new System.Drawing.Size(117, 18);
			this.chkRichImport.TabIndex = 14;
			this.chkRichImport.Text = "Mit Formatierung§10141§";
			this.ToolTip1.SetToolTip(this.chkRichImport, "Formatierten Text importieren§10142§");
			this.chkRichImport.UseVisualStyleBackColor = true;
			this.chkRichImport.Visible = false;
			//
			// mnsMain
			//
			this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mmuClose,
				this.mmuSymbol});
			this.mnsMain.Location = new System.Drawing.Point(0, 0);
			this.mnsMain.Name = "mnsMain";
			this.mnsMain.Padding = new System.Windows.Forms.Padding(24, 2, 0, 2);
			this.mnsMain.Size = new System.Drawing.Size(864, 24);
			this.mnsMain.TabIndex = 0;
			this.mnsMain.Text = "MenuStrip1";
			this.mnsMain.Paint += new System.Windows.Forms.PaintEventHandler(this.mnsMain_Paint);
			//
			// mmuClose
			//
			this.mmuClose.Name = "mmuClose";
			this.mmuClose.Size = new System.Drawing.Size(110, 20);
			this.mmuClose.Text = "&Schließen§02707§";
			this.mmuClose.Click += new System.EventHandler(this.mmuClose_Click);
			//
			// mmuSymbol
			//
			this.mmuSymbol.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mmuSymbolBack,
				this.mmuSymbolPreview,
				this.mmuSymbolPrint,
				this.mmuSymbolSave,
				this.mmuSymbolRichClipExport,
				this.mmuSymbolClipExport,
				this.mmuSymbolRichTextExport,
				this.mmuSymbolTextExport,
				this.mmuSymbolRichClipImport,
				this.mmuSymbolClipImport,
				this.mmuSymbolRichTextImport,
				this.mmuSymbolTextImport});
			this.mmuSymbol.Name = "mmuSymbol";
			this.mmuSymbol.Size = new System.Drawing.Size(99, 20);
			this.mmuSymbol.Text = "S&ymbol§09741§";
			//
			// mmuSymbolBack
			//
			this.mmuSymbolBack.Name = "mmuSymbolBack";
			this.mmuSymbolBack.ShortcutKeyDisplayString = "Esc";
			this.mmuSymbolBack.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolBack.Text = "#";
			this.mmuSymbolBack.Click += new System.EventHandler(this.mmuSymbolBack_Click);
			//
			// mmuSymbolPreview
			//
			this.mmuSymbolPreview.Name = "mmuSymbolPreview";
			this.mmuSymbolPreview.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
			this.mmuSymbolPreview.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolPreview.Text = "#";
			this.mmuSymbolPreview.Click += new System.EventHandler(this.mmuSymbolPreview_Click);
			//
			// mmuSymbolPrint
			//
			this.mmuSymbolPrint.Name = "mmuSymbolPrint";
			this.mmuSymbolPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.mmuSymbolPrint.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolPrint.Text = "#";
			this.mmuSymbolPrint.Click += new System.EventHandler(this.mmuSymbolPrint_Click);
			//
			// mmuSymbolSave
			//
			this.mmuSymbolSave.Name = "mmuSymbolSave";
			this.mmuSymbolSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.mmuSymbolSave.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolSave.Text = "#";
			this.mmuSymbolSave.Click += new System.EventHandler(this.mmuSymbolSave_Click);
			//
			// mmuSymbolRichClipExport
			//
			this.mmuSymbolRichClipExport.Name = "mmuSymbolRichClipExport";
			this.mmuSymbolRichClipExport.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolRichClipExport.Text = "#";
			this.mmuSymbolRichClipExport.Click += new System.EventHandler(this.mmuSymbolRichClipExport_Click);
			//
			// mmuSymbolClipExport
			//
			this.mmuSymbolClipExport.Name = "mmuSymbolClipExport";
			this.mmuSymbolClipExport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.mmuSymbolClipExport.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolClipExport.Text = "#";
			this.mmuSymbolClipExport.Click += new System.EventHandler(this.mmuSymbolClipExport_Click);
			//
			// mmuSymbolRichTextExport
			//
			this.mmuSymbolRichTextExport.Name = "mmuSymbolRichTextExport";
			this.mmuSymbolRichTextExport.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolRichTextExport.Text = "#";
			this.mmuSymbolRichTextExport.Click += new System.EventHandler(this.mmuSymbolRichTextExport_Click);
			//
			// mmuSymbolTextExport
			//
			this.mmuSymbolTextExport.Name = "mmuSymbolTextExport";
			this.mmuSymbolTextExport.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolTextExport.Text = "#";
			this.mmuSymbolTextExport.Click += new System.EventHandler(this.mmuSymbolTextExport_Click);
			//
			// mmuSymbolRichClipImport
			//
			this.mmuSymbolRichClipImport.Name = "mmuSymbolRichClipImport";
			this.mmuSymbolRichClipImport.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolRichClipImport.Text = "#";
			this.mmuSymbolRichClipImport.Click += new System.EventHandler(this.mmuSymbolRichClipImport_Click);
			//
			// mmuSymbolClipImport
			//
			this.mmuSymbolClipImport.Name = "mmuSymbolClipImport";
			this.mmuSymbolClipImport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.mmuSymbolClipImport.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolClipImport.Text = "#";
			this.mmuSymbolClipImport.Click += new System.EventHandler(this.mmuSymbolClipImport_Click);
			//
			// mmuSymbolRichTextImport
			//
			this.mmuSymbolRichTextImport.Name = "mmuSymbolRichTextImport";
			this.mmuSymbolRichTextImport.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolRichTextImport.Text = "#";
			this.mmuSymbolRichTextImport.Click += new System.EventHandler(this.mmuSymbolRichTextImport_Click);
			//
			// mmuSymbolTextImport
			//
			this.mmuSymbolTextImport.Name = "mmuSymbolTextImport";
			this.mmuSymbolTextImport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.mmuSymbolTextImport.Size = new System.Drawing.Size(126, 22);
			this.mmuSymbolTextImport.Text = "#";
			this.mmuSymbolTextImport.Click += new System.EventHandler(this.mmuSymbolTextImport_Click);
			//
			// pnlClient
			//
			this.pnlClient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlClient.Font = new System.Drawing.Font("Arial", 8.25F);
			this.pnlClient.Location = new System.Drawing.Point(169, 40);
			this.pnlClient.Name = "pnlClient";
			this.pnlClient.Size = new System.Drawing.Size(506, 439);
			this.pnlClient.TabIndex = 1;
			//
			// picFrameN
			//
			this.picFrameN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.picFrameN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picFrameN.Location = new System.Drawing.Point(169, 24);
			this.picFrameN.Name = "picFrameN";
			this.picFrameN.Size = new System.Drawing.Size(506, 18);
			this.picFrameN.TabIndex = 16;
			this.picFrameN.TabStop = false;
			//
			// picFrameNE
			//
			this.picFrameNE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picFrameNE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picFrameNE.Location = new System.Drawing.Point(675, 24);
			this.picFrameNE.Name = "picFrameNE";
			this.picFrameNE.Size = new System.Drawing.Size(189, 18);
			this.picFrameNE.TabIndex = 15;
			this.picFrameNE.TabStop = false;
			//
			// pnlBottom
			//
			this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
			this.pnlBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlBottom.Controls.Add(this.cmdRichTextExport);
			this.pnlBottom.Controls.Add(this.cmdRichClipExport);
			this.pnlBottom.Controls.Add(this.cmdRichClipImport);
			this.pnlBottom.Controls.Add(this.cmdRichTextImport);
			this.pnlBottom.Controls.Add(this.cmdTextExport);
			this.pnlBottom.Controls.Add(this.cmdClipExport);
			this.pnlBottom.Controls.Add(this.cmdClipImport);
			this.pnlBottom.Controls.Add(this.cmdTextImport);
			this.pnlBottom.Controls.Add(this.cmdBack);
			this.pnlBottom.Controls.Add(this.cmdSave);
			this.pnlBottom.Controls.Add(this.picFrameSE);
			this.pnlBottom.Controls.Add(this.cmdPrint);
			this.pnlBottom.Controls.Add(this.picFrameSW);
			this.pnlBottom.Controls.Add(this.cmdPreview);
			this.pnlBottom.Controls.Add(this.chkClipExport);
			this.pnlBottom.Controls.Add(this.chkRichExport);
			this.pnlBottom.Controls.Add(this.chkRichImport);
			this.pnlBottom.Controls.Add(this.chkClipImport);
			this.pnlBottom.Controls.Add(this.picFrameS);
			this.pnlBottom.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlBottom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlBottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlBottom.Location = new System.Drawing.Point(0, 479);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pnlBottom.Size = new System.Drawing.Size(864, 61);
			this.pnlBottom.TabIndex = 3;
			this.pnlBottom.TabStop = true;
			//
			// picFrameSE
			//
			this.picFrameSE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.picFrameSE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picFrameSE.Location = new System.Drawing.Point(675, 0);
			this.picFrameSE.Name = "picFrameSE";
			this.picFrameSE.Size = new System.Drawing.Size(189, 61);
			this.picFrameSE.TabIndex = 7;
			this.picFrameSE.TabStop = false;
			//
			// picFrameSW
			//
			this.picFrameSW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.picFrameSW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picFrameSW.Location = new System.Drawing.Point(0, 0);
			this.picFrameSW.Name = "picFrameSW";
			this.picFrameSW.Size = new System.Drawing.Size(169, 61);
			this.picFrameSW.TabIndex = 6;
			this.picFrameSW.TabStop = false;
			//
			// picFrameS
			//
			this.picFrameS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.picFrameS.BackColor = System.Drawing.SystemColors.Control;
			this.picFrameS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picFrameS.Cursor = System.Windows.Forms.Cursors.Default;
			this.picFrameS.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.picFrameS.ForeColor = System.Drawing.SystemColors.ControlText;
			this.picFrameS.Location = new System.Drawing.Point(169, 0);
			this.picFrameS.Name = "picFrameS";
			this.picFrameS.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picFrameS.Size = new System.Drawing.Size(506, 61);
			this.picFrameS.TabIndex = 16;
			this.picFrameS.TabStop = true;
			//
			// picFrameNW
			//
			this.picFrameNW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picFrameNW.Location = new System.Drawing.Point(0, 24);
			this.picFrameNW.Name = "picFrameNW";
			this.picFrameNW.Size = new System.Drawing.Size(169, 18);
			this.picFrameNW.TabIndex = 14;
			this.picFrameNW.TabStop = false;
			//
			// picFrameE
			//
			this.picFrameE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.picFrameE.BackColor = System.Drawing.SystemColors.Control;
			this.picFrameE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picFrameE.Controls.Add(this.pnlSelection);
			this.picFrameE.Controls.Add(this.lblSettings);
			this.picFrameE.Controls.Add(this.cmdSettingsStandard);
			this.picFrameE.Controls.Add(this.cmdLoadSettings);
			this.picFrameE.Controls.Add(this.cmdSaveSettings);
			this.picFrameE.Controls.Add(this.lstSettings);
			this.picFrameE.Cursor = System.Windows.Forms.Cursors.Default;
			this.picFrameE.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.picFrameE.ForeColor = System.Drawing.SystemColors.ControlText;
			this.picFrameE.Location = new System.Drawing.Point(675, 42);
			this.picFrameE.Name = "picFrameE";
			this.picFrameE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picFrameE.Size = new System.Drawing.Size(189, 437);
			this.picFrameE.TabIndex = 2;
			this.picFrameE.TabStop = true;
			//
			// pnlSelection
			//
			this.pnlSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlSelection.BackColor = System.Drawing.SystemColors.Highlight;
			this.pnlSelection.Controls.Add(this.lblSortCapt);
			this.pnlSelection.Controls.Add(this.cmdSort);
			this.pnlSelection.Controls.Add(this.lblSortTitle);
			this.pnlSelection.Controls.Add(this.cmdChangeSelection);
			this.pnlSelection.Controls.Add(this.lblSelected);
			this.pnlSelection.Controls.Add(this.optSelectionUnit);
			this.pnlSelection.Controls.Add(this.optSelectionAll);
			this.pnlSelection.Controls.Add(this.optSelectionFree);
			this.pnlSelection.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.pnlSelection.Location = new System.Drawing.Point(18, 20);
			this.pnlSelection.Name = "pnlSelection";
			this.pnlSelection.Size = new System.Drawing.Size(171, 184);
			this.pnlSelection.TabIndex = 0;
			//
			// picFrameW
			//
			this.picFrameW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.picFrameW.BackColor = System.Drawing.SystemColors.Control;
			this.picFrameW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picFrameW.Controls.Add(this.vscTask);
			this.picFrameW.Controls.Add(this.picTask);
			this.picFrameW.Cursor = System.Windows.Forms.Cursors.Default;
			this.picFrameW.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.picFrameW.ForeColor = System.Drawing.SystemColors.ControlText;
			this.picFrameW.Location = new System.Drawing.Point(0, 42);
			this.picFrameW.Name = "picFrameW";
			this.picFrameW.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picFrameW.Size = new System.Drawing.Size(169, 437);
			this.picFrameW.TabIndex = 0;
			this.picFrameW.TabStop = true;
			//
			// vscTask
			//
			this.vscTask.Location = new System.Drawing.Point(149, 8);
			this.vscTask.Maximum = 32767;
			this.vscTask.Name = "vscTask";
			this.vscTask.Size = new System.Drawing.Size(12, 424);
			this.vscTask.TabIndex = 0;
			this.vscTask.Visible = false;
			this.vscTask.ValueChanged += new System.EventHandler(this.vscTask_ValueChanged);
			//
			// wOutputFrame
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(864, 540);
			this.Controls.Add(this.pnlClient);
			this.Controls.Add(this.mnsMain);
			this.Controls.Add(this.picFrameNW);
			this.Controls.Add(this.picFrameN);
			this.Controls.Add(this.picFrameNE);
			this.Controls.Add(this.picFrameW);
			this.Controls.Add(this.picFrameE);
			this.Controls.Add(this.pnlBottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mnsMain;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wOutputFrame";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.picTask)).EndInit();
			this.mnsMain.ResumeLayout(false);
			this.mnsMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFrameN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFrameNE)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.pnlBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFrameSE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFrameSW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFrameNW)).EndInit();
			this.picFrameE.ResumeLayout(false);
			this.picFrameE.PerformLayout();
			this.pnlSelection.ResumeLayout(false);
			this.pnlSelection.PerformLayout();
			this.picFrameW.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button cmdBack;
		private System.Windows.Forms.Button cmdPreview;
		private System.Windows.Forms.Button cmdPrint;
		private System.Windows.Forms.Button cmdSort;
		private System.Windows.Forms.Label lblSortTitle;
		private System.Windows.Forms.Label lblSortCapt;
		private System.Windows.Forms.RadioButton optSelectionFree;
		private System.Windows.Forms.RadioButton optSelectionAll;
		private System.Windows.Forms.Label lblSelected;
		private System.Windows.Forms.Button cmdSettingsStandard;
		private System.Windows.Forms.ListBox lstSettings;
		private System.Windows.Forms.Button cmdSaveSettings;
		private System.Windows.Forms.Button cmdLoadSettings;
		private System.Windows.Forms.Label lblSettings;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdSave;
		private System.Windows.Forms.MenuStrip mnsMain;
		private System.Windows.Forms.ToolStripMenuItem mmuClose;
		private System.Windows.Forms.Button cmdTextImport;
		private System.Windows.Forms.RadioButton optSelectionUnit;
		private System.Windows.Forms.Button cmdChangeSelection;
		private System.Windows.Forms.Panel pnlClient;
		private System.Windows.Forms.PictureBox picTask;
		private System.Windows.Forms.PictureBox picFrameN;
		private System.Windows.Forms.PictureBox picFrameNE;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.Panel picFrameS;
		private System.Windows.Forms.PictureBox picFrameSE;
		private System.Windows.Forms.PictureBox picFrameSW;
		private System.Windows.Forms.PictureBox picFrameNW;
		private System.Windows.Forms.Panel picFrameE;
		private System.Windows.Forms.Panel picFrameW;
		private System.Windows.Forms.Button cmdClipImport;
		private System.Windows.Forms.Button cmdClipExport;
		private System.Windows.Forms.Panel pnlSelection;
		private System.Windows.Forms.VScrollBar vscTask;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbol;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolBack;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolPreview;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolPrint;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolClipExport;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolSave;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolClipImport;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolTextImport;
		private System.Windows.Forms.Button cmdTextExport;
		private System.Windows.Forms.Button cmdRichTextExport;
		private System.Windows.Forms.Button cmdRichClipExport;
		private System.Windows.Forms.Button cmdRichClipImport;
		private System.Windows.Forms.Button cmdRichTextImport;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolTextExport;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolRichClipExport;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolRichTextExport;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolRichClipImport;
		private System.Windows.Forms.ToolStripMenuItem mmuSymbolRichTextImport;
		private System.Windows.Forms.CheckBox chkClipImport;
		private System.Windows.Forms.CheckBox chkRichImport;
		private System.Windows.Forms.CheckBox chkClipExport;
		private System.Windows.Forms.CheckBox chkRichExport;
	}
}
