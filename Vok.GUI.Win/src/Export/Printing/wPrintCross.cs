/*
 * Hosts the print-settings panel for two puzzle types, a crossword and a word search, keeping a
 * cPrintCrossOpt object in step with the controls. ToOpt reads the controls into mOpt. FromOpt
 * writes mOpt back, and the mbChanging flag blocks the change handlers it triggers from
 * re-entering RefreshArgs. Every edit runs RefreshArgs, which normalizes the options and repaints
 * the sketch through mU. Show fills the form from stored options and shows it. Start and
 * ShowPreview hand the current options to the info and preview windows, and LoadSettings and
 * SaveSettings connect mOpt to the file list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export;
using Vok.Core.Export.Printing;
using Vok.Core.UI;
using nForm = Vok.Core.cForms.nForm;
namespace Vok.GUI.Win.Export.Printing
{
	internal partial class wPrintCross : UserControl, IwExport
	{
		
		internal wPrintCross(cSessionWin vSession)
            : base()
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uPrintCross(mSession);
			InitializeComponent();
			// The numeric wrappers below are created only after the designer controls exist,
			// because each one is handed its TextBox.
			cMonoProblemWin.InitializeComponent2(this);
			mOpt.SetPrefs();
			
			
			// Each wrapper gets RefreshArgs as its callback, so edits typed into these boxes feed
			// the same refresh path as the checkboxes and combos.
			mTxtBrdLeft = new cTxtNumWin(txtBrdLeft, true, true, RefreshArgs, 0, 20, 0.1d, 1, 3);
			mTxtBrdRight = new cTxtNumWin(txtBrdRight, true, true, RefreshArgs, 0, 20, 0.1d, 1, 2);
			mTxtBrdTop = new cTxtNumWin(txtBrdTop, true, true, RefreshArgs, 0, 20, 0.1d, 1, 2);
			mTxtBrdBottom = new cTxtNumWin(txtBrdBottom, true, true, RefreshArgs, 0, 20, 0.1d, 1, 2);
			mTxtCols = new cTxtNumWin(txtCols, true, true, RefreshArgs, 1, 4, 1, 1, 1);
			mTxtFontSize = new cTxtNumWin(txtFontSize, true, true, RefreshArgs, gM.mFontSizes.SizeMin, gM.mFontSizes.SizeMax, 1, 3, 12, true);
			mTxtHeight = new cTxtNumWin(txtHeight, true, true, RefreshArgs, 0, 100, 0.5d, 5, 17);
			mTxtRowDist = new cTxtNumWin(txtRowDist, true, true, RefreshArgs, -5, 5, 0.1d, 1, 0.2d);
			mTxtWidth = new cTxtNumWin(txtWidth, true, true, RefreshArgs, 0, 100, 0.5d, 5, 24.7d);
			// Takes the early flag here, so handlers that test mbInitializeDone act only if that
			// flag is set while the combos are filled below. The flag is forced to true at the end
			// of the constructor.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			
			mControlsV7 = new cControlsV7Win((UserControl)this);
			cUIWin.Res(mSession, (UserControl)this, ToolTip1, nForm.PrintCross, cUI.nResolveMode.FirstTimeStoreIDs, null);
			mSession.W.ResolveColors(this, nForm.PrintCross);
			if (gM.Skin.V7)
			{
				BackColor = UI.cSkinWin.moOUTPUT_CONTENT_BACK;
				lblPage.BackColor = UI.cSkinWin.moOUTPUT_CONTENT_BACK;
			}
			
			
			
			gF.CboFill(cboContent, mUI.Res(2922, "{{Textfelder:}} Leer zum Ausfüllen#Nur richtige Einträge#Alle Einträge#Vollständige Lösung"), 0);
			gF.CboFill(cboBlacks, mUI.Res(2923, "{{'Schwarze' Felder:}} Schraffiert drucken#Nur Rahmen drucken#Nicht drucken"), 0);
			gF.CboFill(cboNumFields, mUI.Res(2924, "{{Zahlenfelder:}} Schraffiert mit Zahl#Schraffiert ohne Zahl#Rahmen mit Zahl#Rahmen ohne Zahl#Nur die Zahl#Gar nicht drucken"), 0);
			gF.CboFill(cboSearchLetters, mUI.Res(2925, "{{Buchstaben drucken:}} Alle Buchstaben freistehend#Alle Buchstaben mit Rahmen#Lösung + schraffierte Flächen{{-}}#Lösung + leere Rahmen#Nur Lösungsbuchstaben"), 0);
			gF.CboFill(cboSearchMarks, mUI.Res(2926, "{{Markierungen drucken:}} Nirgends (zum Suchen)#Nur richtige#Alle eingegebenen#Vollständige Lösung"), 0);
			// The -2 argument differs from the index passed for the index-based combos, and the
			// line after it sets the visible text directly to the third item, the one starting
			// with 4.
			gF.CboFill(cboBorderSolid, mUI.Res(2927, "0 (nicht drucken)#1 (dünn)#4 (mittel)#8 (dick)#15 (sehr dick)"), -2);
			cboBorderSolid.Text = gV.ObjStr(cboBorderSolid.Items[2]);
			gF.CboFill(cboBorderSoft, mUI.Res(2928, "0 (nicht drucken)#1 (dünn)#4 (mittel)#8 (dick)"), -2);
			cboBorderSoft.Text = gV.ObjStr(cboBorderSoft.Items[1]);
			gF.CboFill(cboHatch, mUI.Res(2929, "{{Schraffur:}} 1 (dünn)#4 (mittel)#8 (dick)"), -2);
			cboHatch.Text = gV.ObjStr(cboHatch.Items[0]);
			gF.CboFill(cboHatchLines, mUI.Res(2930, "{{Schraffur:}} Sehr weit#Weit#Dicht#Sehr dicht"), 1);
			gF.CboFill(cboSearchText, mUI.Res(2931, "{{Fragen drucken:}} Alle Suchbegriffe#Noch nicht gelöste#Nicht/falsch gelöste"), 0);
			// The appended slash separates the width field from the height field that follows it.
			lblWidthUnit.Text = mUI.Res(8306, "cm") + "  /";


            mU.New2();
			mbInitializeDone = true;
		}
		/// <summary>
		/// Helper from the core layer that prepares options, paints the sketch and builds arguments
		/// for the info and preview windows.
		/// </summary>
		readonly uPrintCross mU;
		bool mbInitializeDone;
		
		
		readonly cSessionWin mSession;
		readonly cUI mUI;
        readonly cControlsV7Win mControlsV7;

        IwOutputFrame mwOutputFrame;
		/// <summary>
		/// Stays null until Show runs, and ShowPreview checks for that.
		/// </summary>
		uPrintCross.cShowArgs mShowArgs;

		/// <summary>
		/// ToOpt reads numbers through these wrappers (SngValue/IntValue), not through the raw
		/// TextBox text.
		/// </summary>
		cTxtNum mTxtBrdLeft;
		cTxtNum mTxtBrdRight;
		cTxtNum mTxtBrdTop;
		cTxtNum mTxtBrdBottom;
		cTxtNum mTxtCols;
		cTxtNum mTxtFontSize;
		cTxtNum mTxtHeight;
		cTxtNum mTxtRowDist;
		cTxtNum mTxtWidth;

        internal void Show(IwOutputFrame vwOutputFrame, uPrintCross.cShowArgs vArgs)
		{
			mwOutputFrame = vwOutputFrame;
			mShowArgs = vArgs;
            Core.Settings.cFileList.nType lType;
			// Only the Cross train type selects the crossword settings list; every other type uses
			// the search list.
			switch (vArgs.TrainType)
			{
				case gM.nTT.Cross:
                    lType = Core.Settings.cFileList.nType.PrintCross;
					break;
				default:
                    lType = Core.Settings.cFileList.nType.PrintSearch;
					break;
			}
			vArgs.mFileList.Initialize(mSession, lType, LoadSettings, SaveSettings);
			mU.PrepareShow(vArgs);


			
			// Crossword-only and search-only combos share screen positions on the field tab, so
			// exactly one group is made visible.
			bool lbTrainTypeCross = vArgs.IsTrainTypeCross;
			lblContent.Visible = lbTrainTypeCross;
			cboContent.Visible = lbTrainTypeCross;
			lblBlacks.Visible = lbTrainTypeCross;
			cboBlacks.Visible = lbTrainTypeCross;
			lblNumFields.Visible = lbTrainTypeCross;
			cboNumFields.Visible = lbTrainTypeCross;
			lblSearchLetters.Visible = !lbTrainTypeCross;
			cboSearchLetters.Visible = !lbTrainTypeCross;
			lblSearchBorders.Visible = !lbTrainTypeCross;
			cboSearchMarks.Visible = !lbTrainTypeCross;
			cboSearchText.Visible = !lbTrainTypeCross;
			
			
			// FromOpt raises change events that return early while mbChanging is set. RefreshArgs
			// then normalizes the options once, and SetOrientation sizes the sketch after
			// mbChanging has been cleared.
			mU.InitOptions(mOpt);
			FromOpt(mOpt);
			RefreshArgs();
			SetOrientation();

			mSession.W.ShowExportForm(nForm.PrintCross, this, mU, this);
		}


        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // Passes mbInitializeDone so size changes made during construction can be handled
                // differently from later ones.
                mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.PrintCross);
                base.Size = value;
            }
        }

        public new Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }
            set
            {
                mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.PrintCross);
                base.ClientSize = value;
            }
        }


        public void FormShown()
		{

            cFormsWin.FormShown(this, Core.cForms.nForm.PrintCross);
			gM.OS.CursorSetDefault();
			// Only Cross and Search have help topics; any other train type is reported as
			// unexpected.
			switch (mShowArgs.TrainType)
			{
				case gM.nTT.Cross:
					mSession.SetHelpTopic(this, Core.Info.cHelp.nTopic.PrintCross);
					break;
				case gM.nTT.Search:
					mSession.SetHelpTopic(this, Core.Info.cHelp.nTopic.PrintSearch);
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
		}
		
		private void chkMaximum_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (mbInitializeDone)
				RefreshArgs();
		}
		
		private void optLANDSCAPE_OR_PORTRAIT_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			RadioButton optSender = (RadioButton)sender;
			// RefreshArgs must run first, because SetOrientation reads mOpt.mbLandscape, which
			// ToOpt updates inside RefreshArgs. Only the newly checked button acts, so a switch
			// does not refresh twice.
			if (mbInitializeDone & optSender.Checked)
			{
				RefreshArgs();
				SetOrientation();
			}
		}
		
		void HideForm()
		{
            mSession.W.FormHide(this, nForm.PrintCross);
		}




        private void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (mwOutputFrame != null)
				mwOutputFrame.GenKeyPress(e, false);
		}


        private void picPage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// mbDraftShowsQuestions decides which part the sketch draws; it is set by the tab
			// handler below.
			mU.PicPage_Paint(e.Graphics, picPage.ClientRectangle.Width, picPage.ClientRectangle.Height, mOpt, mbDraftShowsQuestions);
		}
		private bool mbDraftShowsQuestions;

        private void tabCross_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any other tab, such as the margins page, leaves the previous sketch mode in place.
			if (tabCross.SelectedTab == tpgField)
			{
				tabCross.Refresh();
				mbDraftShowsQuestions = false;
				RefreshArgs();
			}
			else if (tabCross.SelectedTab == tpgQuestions)
			{
				tabCross.Refresh();
				mbDraftShowsQuestions = true;
				RefreshArgs();
			}
		}


        private void chkLine_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			RefreshArgs();
		}

		cPrintCrossOpt mOpt = new cPrintCrossOpt();
		bool mbChanging;

        /// <summary>
        /// Writing to the controls raises their change events. Setting mbChanging first makes
        /// RefreshArgs and SetOrientation return at once, so their values are not read back
        /// half-updated.
        /// </summary>
        private void FromOpt(cPrintCrossOpt vOpt)
		{
			
			mbChanging = true;
			
			chkMaximum.Checked = vOpt.mbMaximum;
			txtWidth.Text = gV.CultStr(vOpt.mfWidth_cm);
			txtHeight.Text = gV.CultStr(vOpt.mfHeight_cm);

			gF.SetCbo(cboContent, vOpt.miContent);
			gF.SetCbo(cboBlacks, vOpt.miBlacks);
			gF.SetCbo(cboNumFields, vOpt.miNumFields);
			gF.SetCbo(cboSearchLetters, vOpt.miSearchLetters);
			gF.SetCbo(cboSearchMarks, vOpt.miSearchMarks);
			SetCboText(cboBorderSolid, vOpt.mfBorderSolid);
			SetCboText(cboBorderSoft, vOpt.mfBorderSoft);
			SetCboText(cboHatch, vOpt.mfHatch);
			gF.SetCbo(cboHatchLines, vOpt.miHatchLines);
			gF.SetCbo(cboSearchText, vOpt.miSearchText);
			
			txtFontSize.Text = gV.CultStr(vOpt.mfFontSize);
			txtCols.Text = gV.CultStr(vOpt.miCols);
			chkLine.Checked = vOpt.mbLine;
			txtRowDist.Text = gV.CultStr(vOpt.mfRowDist_cm);
			
			txtBrdLeft.Text = gV.CultStr(vOpt.mfBrdLeft_cm);
			txtBrdRight.Text = gV.CultStr(vOpt.mfBrdRight_cm);
			txtBrdTop.Text = gV.CultStr(vOpt.mfBrdTop_cm);
			txtBrdBottom.Text = gV.CultStr(vOpt.mfBrdBottom_cm);
			if (vOpt.mbLandscape)
				optLandscape.Checked = true;
			else
				optPortrait.Checked = true;
			
			mbChanging = false;
		}

        /// <summary>
        /// Shows the raw number first, then looks for an item whose leading number equals the value
        /// and uses that item's full text. For example, 4 becomes "4 (mittel)". Any exception from
        /// the search is swallowed, so the raw number text stays.
        /// </summary>
        private static void SetCboText(System.Windows.Forms.ComboBox vcbo, float vfValue)
		{
			vcbo.Text = gV.CultStr(vfValue);
			try
			{
                for (int i = 0; i <= vcbo.Items.Count; i++)
				{
                    if (gV.DataSng(vcbo.Items[i].ToString(), 0) == vfValue)
					{
						vcbo.Text = vcbo.Items[i].ToString();
						break;
					}
				}
			}
			catch
			{
			}
		}


        /// <summary>
        /// Cuts the text at the first "(" and parses what remains, falling back to vfErrorVal if
        /// that fails. For example, "8 (dick)" becomes "8 ", which parses as 8. Free text such as
        /// "2.5" is parsed as it stands.
        /// </summary>
        private float CboMiscValue(string vsText, float vfErrorVal)
		{
			int liPos = vsText.IndexOf("(", System.StringComparison.OrdinalIgnoreCase);
			if (liPos >= 0)
				vsText = vsText.Remove(liPos);
			return gV.CultSng(vsText, vfErrorVal);
		}

        private void ToOpt(cPrintCrossOpt vOpt)
		{
			
			vOpt.mbMaximum = chkMaximum.Checked;
			vOpt.mfWidth_cm = mTxtWidth.SngValue;
			vOpt.mfHeight_cm = mTxtHeight.SngValue;
			
			vOpt.miContent = cboContent.SelectedIndex;
			vOpt.miBlacks = cboBlacks.SelectedIndex;
			vOpt.miNumFields = cboNumFields.SelectedIndex;
			vOpt.miSearchLetters = cboSearchLetters.SelectedIndex;
			vOpt.miSearchMarks = cboSearchMarks.SelectedIndex;
			vOpt.mfBorderSolid = CboMiscValue(cboBorderSolid.Text, 4);
			vOpt.mfBorderSoft = CboMiscValue(cboBorderSoft.Text, 1);
			vOpt.mfHatch = CboMiscValue(cboHatch.Text, 1);
			vOpt.miHatchLines = cboHatchLines.SelectedIndex;
			vOpt.miSearchText = cboSearchText.SelectedIndex;
			
			vOpt.mfFontSize = mTxtFontSize.SngValue;
			vOpt.miCols = mTxtCols.IntValue;
			vOpt.mbLine = chkLine.Checked;
			vOpt.mfRowDist_cm = mTxtRowDist.SngValue;
			
			vOpt.mfBrdLeft_cm = mTxtBrdLeft.SngValue;
			vOpt.mfBrdRight_cm = mTxtBrdRight.SngValue;
			vOpt.mfBrdTop_cm = mTxtBrdTop.SngValue;
			vOpt.mfBrdBottom_cm = mTxtBrdBottom.SngValue;
			vOpt.mbLandscape = optLandscape.Checked;
			
			// The description comes from the show arguments, not from a control, so ToOpt needs
			// Show to have run first.
			vOpt.msFileDescription = mShowArgs.FileDescription;
		}

        private void SetOrientation()
		{
			if (mbChanging)
				return;
			
			
			// Both boxes are 153 pixels wide. The landscape box is half as tall (108 against 216)
			// and sits 58 pixels below the label instead of 7, so the smaller page appears lower
			// in the same space.
			if (mOpt.mbLandscape)
				picPage.SetBounds(picPage.Left, lblPage.Bottom + cOS.Pix(58), cOS.Pix(153), cOS.Pix(108));
			else
				picPage.SetBounds(picPage.Left, lblPage.Bottom + cOS.Pix(7), cOS.Pix(153), cOS.Pix(216));
		}

        private void RefreshArgs()
		{
			// Also suppresses the nested calls caused by FromOpt below and by the control events
			// it raises.
			if (mbChanging)
				return;
			
			
			ToOpt(mOpt);

			// Lets the options object adjust itself to the chosen orientation. FromOpt then shows
			// the adjusted values in the controls.
			mOpt.OrientationChanged();


			FromOpt(mOpt);
			mbChanging = true;
			// When maximum size is on, the width and height boxes become read-only but still show
			// their values.
			txtWidth.ReadOnly = mOpt.mbMaximum;
			txtHeight.ReadOnly = mOpt.mbMaximum;
			mbChanging = false;
			

			// Invalidating causes picPage_Paint to redraw the sketch from the refreshed mOpt.
			picPage.Invalidate();
		}
		
		public void Start(Vok.Core.VF.cSelection vSelection, cOutputFrame.nCmd veCmd)
		{
			gM.OS.CursorSetHourglass();
            RefreshArgs();
			// The options are normalized and stored to preferences before the info window is built
			// from them.
			OptionsGet();
			mSession.W.WPrintCrossInfo.Show(mU.WPrintCrossInfoShowArgs(mOpt));
		}
		
		public void ShowPreview(Vok.Core.VF.cSelection vSelection)
		{
			if (mShowArgs == null)
				return;
			
			ToOpt(mOpt);
			// The preview matches the tab the sketch last showed: questions or the puzzle field.
			if (mbDraftShowsQuestions)
				mSession.W.WPreview.Show(mU.WPreviewQuestionsShowArgs(mOpt));
			else
				mSession.W.WPreview.Show(mU.WPreviewFieldShowArgs(mOpt));
        }




        public void SelectionChanged()
        {
        }
        
        public void SortChanged()
        {
        }

        public void HideUserControl()
		{
			mU.EndShow();
			HideForm();
        }


        /// <summary>
        /// Loads into mOpt, shows the values in the controls and normalizes them, then returns the
        /// load result together with the loaded description.
        /// </summary>
        private Core.Settings.cFileList.cLoadSettingsResult LoadSettings(string vsPth)
		{
			int liResult = mOpt.Load(vsPth, mUI);
			FromOpt(mOpt);
			RefreshArgs();
			return new Core.Settings.cFileList.cLoadSettingsResult(liResult, mOpt.msFileDescription);
		}

        private int SaveSettings(string vsPth)
		{
			// Reads the controls first, so the file holds what is on screen rather than the last
			// refreshed state.
			ToOpt(mOpt);
			return mOpt.Save(vsPth, mUI);
		}

        private void OptionsGet()
		{
			ToOpt(mOpt);
			mU.StoreOptionsToPrefs(mOpt);
		}
	}
}
