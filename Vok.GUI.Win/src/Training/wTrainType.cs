/*
 * Shows a choice of training forms and tests as fifteen buttons, and passes the clicked choice to
 * uTrainType.CmdContinue together with its train type, variant, learn mode and Active flag. Show
 * prepares uTrainType, sets each button's Active flag from CanTrainTypeBeSelected, lays the
 * buttons out and hands the control to the frame; FormShown then focuses the default choice.
 * Arrow, Home and End keys, and key presses that match a caption's first letter, move focus among
 * active buttons; unmatched characters go on to the frame. RefreshButtonLayout places the buttons
 * in two groups of four columns and shrinks them vertically when the panel is too short.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using static Vok.Core.cForms;
using static Vok.Core.gM;
using Vok.Core.Info;
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Training
{
	internal partial class wTrainType : UserControl, IwFrameChildHideable
	{
        /// <summary>
        /// Links one designer button to the choice it starts: its layout group (0 for learning
        /// forms, 1 for tests), train type, variant and learn mode, plus the cButtonV7Win wrapper
        /// whose Active flag is read for navigation and clicks.
        /// </summary>
        private class cTrainTypeButton
        {
            internal int mjGroup;
            internal Button mcmd;
            internal cButtonV7Win mButton;
            internal nTT meTT;
            internal nTTVariant meTrainTypeVariant;
            internal nLearnMode meLearnMode;

            /// <summary>
            /// Takes the variant before the learn mode, the reverse of InitButton, so both call
            /// sites must keep their own order.
            /// </summary>
            internal cTrainTypeButton(int vjGroup, Button vcmdButton, nTT veTT, nTTVariant veTrainTypeVariant = nTTVariant.None, nLearnMode veLearnMode = nLearnMode.Learn)
            {
                mjGroup = vjGroup;
                mcmd = vcmdButton;
                mButton = new cButtonV7Win(vcmdButton, cButtonV7Win.nStyle.TrainType);
                meTT = veTT;
                meTrainTypeVariant = veTrainTypeVariant;
                meLearnMode = veLearnMode;
            }

            /// <summary>
            /// Compares all three values exactly, with no defaulting: a caller that leaves
            /// veLearnMode at None only matches a button whose stored mode is also None.
            /// </summary>
            internal bool Matches(nTT veTT, nTTVariant veTrainTypeVariant = nTTVariant.None, nLearnMode veLearnMode = nLearnMode.None)
            {
                bool rMatches;
                rMatches = meTT == veTT && meTrainTypeVariant == veTrainTypeVariant && meLearnMode == veLearnMode;
                return rMatches;
            }
        }

		/// <summary>
		/// Identifies this form in the session's size, resource, color, form-shown and hide calls.
		/// </summary>
		private const nForm meForm = nForm.TrainType;
        private uTrainType mU;

        /// <summary>
        /// Stays false while the designer code runs; the Size and ClientSize setters pass it on,
        /// and Form_Layout does nothing until the constructor sets it to true at its end.
        /// </summary>
        private bool mbInitializeDone;

		private cSessionWin mSession;
		private cUI mUI;

        private cControlsV7Win mControlsV7;

		/// <summary>
		/// Filled in the constructor in a fixed order; that order decides Left/Right and Home/End
		/// navigation, first-letter cycling, the default focus fallback and the placement within
		/// each group.
		/// </summary>
		private List<cTrainTypeButton> mButtons = new List<cTrainTypeButton>();

		internal wTrainType(cSessionWin vSession)
		{
			// mSession and mU are set before InitializeComponent because the designer code assigns
			// this.Size, which goes through the hiding Size property below and calls mSession.W.
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uTrainType(mSession);

			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

            mControlsV7 = new cControlsV7Win(this, null, new[]
                {cmdOral, cmdWritten, cmdMChoice, cmdConnect, cmdDict, cmdSpeak, cmdView, cmdSuper, cmdCross, cmdSearch, cmdMemo, cmdWrittenExam, cmdMChoiceExam, cmdConnectExam, cmdDictExam});
			
			// Group 0 holds the eleven learning buttons, which fit RefreshButtonLayout's three
			// rows of four slots.
			InitButton(0, cmdOral, nTT.Train, nLearnMode.Learn, nTTVariant.Train_Oral);
			InitButton(0, cmdWritten, nTT.Train, nLearnMode.Learn, nTTVariant.Train_Written);
			InitButton(0, cmdMChoice, nTT.MChoice, nLearnMode.Learn);
			InitButton(0, cmdConnect, nTT.Connect, nLearnMode.Learn);
			InitButton(0, cmdDict, nTT.Dictation, nLearnMode.Learn);
			InitButton(0, cmdSpeak, nTT.Speak, nLearnMode.None);
			InitButton(0, cmdView, nTT.View, nLearnMode.None);
			InitButton(0, cmdSuper, nTT.Super, nLearnMode.None);
			InitButton(0, cmdCross, nTT.Cross, nLearnMode.None);
			InitButton(0, cmdSearch, nTT.Search, nLearnMode.None);
			InitButton(0, cmdMemo, nTT.Memo, nLearnMode.None);

			// Group 1 holds the four test buttons, which fill its single row.
			InitButton(1, cmdWrittenExam, nTT.Train, nLearnMode.Exam, nTTVariant.Train_Written);
			InitButton(1, cmdMChoiceExam, nTT.MChoice, nLearnMode.Exam);
			InitButton(1, cmdConnectExam, nTT.Connect, nLearnMode.Exam);
			InitButton(1, cmdDictExam, nTT.Dictation, nLearnMode.Exam);

			// Captions use nLearnMode.None, so a learning button and its test counterpart get
			// the same caption and first letter.
			foreach (cTrainTypeButton Button in mButtons)
				Button.mcmd.Text = mUI.NameOfTrainType(Button.meTT, Button.meTrainTypeVariant, nLearnMode.None, false);

			UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
			ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);

			// Called only after the button list, captions, resources and colors are in place.
			mU.New2();

			mbInitializeDone = true;
		}

		/// <summary>
		/// A None learn mode is replaced by the train type's default, so each stored button holds
		/// the resolved mode that Matches compares exactly. Every button gets the same click and
		/// key handlers, and these find their entry by searching mButtons.
		/// </summary>
		private void InitButton(int vjGroup, Button vcmdButton, nTT veTT, nLearnMode veLearnMode = nLearnMode.None, nTTVariant veTrainTypeVariant = nTTVariant.None)
		{
			if (veLearnMode == nLearnMode.None)
				veLearnMode = gM.DefaultLearnModeOfTrainType(veTT);

            mButtons.Add(new cTrainTypeButton(vjGroup, vcmdButton, veTT, veTrainTypeVariant, veLearnMode));
			vcmdButton.Click += cmdMisc_Click;
			vcmdButton.PreviewKeyDown += cmdTrainType_PreviewKeyDown;
			vcmdButton.KeyDown += cmdTrainType_KeyDown;
		}

		/// <summary>
		/// Finds the entry whose button raised the click and passes its Active flag on with the
		/// choice, leaving the decision for an inactive choice to uTrainType.
		/// </summary>
		private void cmdMisc_Click(object sender, EventArgs e)
		{
			foreach (cTrainTypeButton Button in mButtons)
			{
				if (Button.mcmd == sender)
				{
					mU.CmdContinue(Button.mButton.Active, Button.meTT, Button.meTrainTypeVariant, Button.meLearnMode);
					break;
				}
			}
		}

		// === Custom =============================================================

		internal void Show(uTrainType.cShowArgs vArgs)
		{
			// PrepareShow runs first because RefreshActiveTrainTypes asks mU which types can be
			// selected under the new arguments; the layout is set before the frame shows the
			// control.
			mU.PrepareShow(vArgs);
			RefreshActiveTrainTypes();
			RefreshButtonLayout();

			mSession.W.ShowFrameChildForm(nForm.TrainType, this, mU, this);
		}

		/// <summary>
		/// Prefers the active button that matches the default exactly; otherwise the first active
		/// button in mButtons order gets focus; if no button is active, focus is left unchanged.
		/// </summary>
		private void FocusButton(nTT veDefaultTrainType, nTTVariant veDefaultTrainTypeVariant, nLearnMode veDefaultLearnMode)
		{
			cTrainTypeButton ActiveButton = null;

			foreach (cTrainTypeButton Button in mButtons)
			{
				if (Button.mButton.Active)
				{
					if (Button.Matches(veDefaultTrainType, veDefaultTrainTypeVariant, veDefaultLearnMode))
					{
						gF.SecureSetFocus(Button.mcmd);
						return;
					}
					else if (ActiveButton == null)
					{
						ActiveButton = Button;
					}
				}
			}

			if (ActiveButton != null)
				gF.SecureSetFocus(ActiveButton.mcmd);
		}

		private void RefreshActiveTrainTypes()
		{
			// Active follows uTrainType's selectability, and keyboard navigation and FocusButton
			// skip any button that is not active.
			foreach (cTrainTypeButton Button in mButtons)
				Button.mButton.Active = mU.CanTrainTypeBeSelected(Button.meTT, Button.meTrainTypeVariant, Button.meLearnMode);
		}

		/// <summary>
		/// These members hide rather than override, so only code that sets the size through a
		/// wTrainType reference reaches the session's auto-scale hook; a Control reference goes
		/// straight to the base property.
		/// </summary>
		public new Size Size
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

		public new Size ClientSize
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
			// Read again from the session on each call, so mUI matches mSession.mUI before mU and
			// the resources are updated.
			mUI = mSession.mUI;

			mU.UIChanged2();

			cUIWin.Res(mSession, this, ToolTip1, meForm, veMode);
		}

		internal void ColorsChanged(cColors.nResolveMode veMode)
		{
			//Colors...
			BackColor = cSkinWin.moCONTENT_BACK;
			// The container and labels are colored straight from the skin; the remaining controls
			// are left to ResolveColors.
			pnlContent.BackColor = cSkinWin.moCONTENT_BACK;

			lblAction.ForeColor = cSkinWin.moGRAY_TEXT;
			lblLinAction.BackColor = cSkinWin.moACTION_LINE;
			lblLearn.ForeColor = cSkinWin.moGRAY_TEXT;
			lblExam.ForeColor = cSkinWin.moGRAY_TEXT;

			//...of Controls
			mSession.W.ResolveColors(this, meForm, veMode);
		}

		public void FormShown()
		{
			cFormsWin.FormShown(this, meForm);
			mSession.SetHelpTopic(this, cHelp.nTopic.TrainType);
			// Focus is set only once the control is shown, using the default choice kept by
			// uTrainType or FocusButton's fallback.
			FocusButton(mU.DefaultTrainType, mU.DefaultTrainTypeVariant, mU.DefaultLearnMode);
		}

		private void cmdTrainType_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
				case Keys.Home:
				case Keys.End:
					// Marking these keys as input keys lets them reach cmdTrainType_KeyDown
					// instead of being used by WinForms' own focus navigation.
					e.IsInputKey = true;
					break;
			}
		}

		private void cmdTrainType_KeyDown(object sender, KeyEventArgs e)
		{
			// Stays null when no training button has focus; each branch below then starts from an
			// edge instead.
			Button ActiveCommandButton = null;

			foreach (cTrainTypeButton Button in mButtons)
			{
				if (Button.mcmd.Focused)
				{
					ActiveCommandButton = Button.mcmd;
					break;
				}
			}

			cTrainTypeButton NewButton = null;
			bool LeftKey = e.KeyCode == Keys.Left;
			bool RightKey = e.KeyCode == Keys.Right;
			bool UpKey = e.KeyCode == Keys.Up;
			bool DownKey = e.KeyCode == Keys.Down;

			if (e.KeyCode == Keys.Home)
			{
				// Without Ctrl and with a focused button, Home stays in that button's row (same
				// Top) and takes the first active button there in list order; Ctrl+Home, or no
				// focus, takes the first active button overall.
				int hClientTopMostPix = e.Control || ActiveCommandButton == null ? -1 : ActiveCommandButton.Top;
				foreach (cTrainTypeButton Button in mButtons)
				{
					if (Button.mButton.Active)
					{
						if (hClientTopMostPix < 0 || Button.mcmd.Top == hClientTopMostPix)
						{
							NewButton = Button;
							break;
						}
					}
				}
			}
			else if (e.KeyCode == Keys.End)
			{
				// Uses the same row rule as Home, but keeps overwriting NewButton, so the last
				// matching active button wins.
				int ClientTopMostPix = e.Control || ActiveCommandButton == null ? -1 : ActiveCommandButton.Top;
				foreach (cTrainTypeButton Button in mButtons)
				{
					if (Button.mButton.Active)
					{
						if (ClientTopMostPix < 0 || Button.mcmd.Top == ClientTopMostPix)
							NewButton = Button;
					}
				}
			}
			else if (LeftKey | RightKey)
			{
				// Left and Right follow mButtons order, not screen position: Left takes the last
				// active button before the focused one, Right the first active one after it. With
				// no focused button, Found starts true and no entry equals null, so Right picks
				// the first active button and Left the last. At either end NewButton stays null
				// and focus does not move.
				bool Found = ActiveCommandButton == null;
				foreach (cTrainTypeButton Button in mButtons)
				{
					if (Button.mcmd == ActiveCommandButton)
					{
						if (LeftKey)
							break;
						Found = true;
					}
					else if (Button.mButton.Active)
					{
						if (LeftKey)
							NewButton = Button;
						else if (RightKey & Found)
						{
							NewButton = Button;
							break;
						}
					}
				}
			}
			else if (LeftKey | RightKey | UpKey | DownKey)
			{
				// Up and Down choose by geometry: among active buttons strictly above or below the
				// current Top (yDirection -1 or 1), the smallest vertical distance wins and ties
				// go to the smallest horizontal distance. Example: with focus at Left 20, Top 149
				// and Down pressed, buttons at (20, 219) and (176, 219) are both 70 below, and the
				// first wins with horizontal distance 0 against 156.
				int hCurrentLeftPix;
				int hCurrentTopPix;
				if (ActiveCommandButton != null)
				{
					hCurrentLeftPix = ActiveCommandButton.Left;
					hCurrentTopPix = ActiveCommandButton.Top;
				}
				else if (LeftKey | RightKey)
				{
					hCurrentLeftPix = RightKey ? -1 : ClientRectangle.Width;
					hCurrentTopPix = RightKey ? -1 : ClientRectangle.Height;
				}
				else
				{
					// With no focus, Down measures from -1 so the top row is found, and Up from
					// the client height so the bottom row is found; Left -1 makes ties prefer the
					// leftmost button.
					hCurrentLeftPix = -1;
					hCurrentTopPix = DownKey ? -1 : ClientRectangle.Height;
				}
				int yDirection = DownKey | RightKey ? 1 : -1;

				int hMinDistTopPix = int.MaxValue;
				int hMinDistLeftPix = int.MaxValue;
				foreach (cTrainTypeButton Button in mButtons)
				{
					if (Button.mButton.Active)
					{
						if (LeftKey | RightKey)
						{
							int hDistLeftPix = yDirection * (Button.mcmd.Left - hCurrentLeftPix);
							int hDistTopPix = Math.Abs(Button.mcmd.Top - hCurrentTopPix);
							if (hDistLeftPix > 0 && (hDistLeftPix < hMinDistLeftPix || hDistLeftPix == hMinDistLeftPix && hDistTopPix < hMinDistTopPix))
							{
								NewButton = Button;
								hMinDistLeftPix = hDistLeftPix;
								hMinDistTopPix = hDistTopPix;
							}
						}
						else
						{
							int hDistLeftPix = Math.Abs(Button.mcmd.Left - hCurrentLeftPix);
							int hDistTopPix = yDirection * (Button.mcmd.Top - hCurrentTopPix);
							if (hDistTopPix > 0 && (hDistTopPix < hMinDistTopPix || hDistTopPix == hMinDistTopPix && hDistLeftPix < hMinDistLeftPix))
							{
								NewButton = Button;
								hMinDistLeftPix = hDistLeftPix;
								hMinDistTopPix = hDistTopPix;
							}
						}
					}
				}
			}
			else
			{
				// Other keys are left unhandled so their normal processing continues.
				return;
			}

			if (NewButton != null)
				gF.SecureSetFocus(NewButton.mcmd);

			// Navigation keys are consumed even when no button is found, so focus stays where it
			// is.
			e.Handled = true;
		}

		/// <summary>
		/// Pass 0 only looks at buttons after the focused one in mButtons order, and pass 1 at
		/// every unfocused button from the start, so repeated presses of one letter cycle through
		/// all buttons whose caption starts with it. Example: when two buttons start with the same
		/// letter, a press on the first moves focus to the second, and a press on the second wraps
		/// back to the first in pass 1.
		/// </summary>
		public void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			//Alphanumeric keys shortcuts
			bool AfterFocused = false;
			for (int Pass = 0; Pass <= 1; Pass++)
			{
				foreach (cTrainTypeButton Button in mButtons)
				{
					if (Button.mcmd.Focused)
					{
						AfterFocused = true;
					}
					else if (Pass != 0 | AfterFocused)
					{
						string ButtonText = Button.mcmd.Text;
						// With mnemonics on, ampersands are removed so the first visible letter is
						// compared; the comparison below ignores case.
						if (Button.mcmd.UseMnemonic)
							ButtonText = gV.SReplace(ButtonText, "&", "");
						if (!string.IsNullOrEmpty(ButtonText))
						{
							if (char.ToUpperInvariant(e.KeyChar) == char.ToUpperInvariant(ButtonText[0]))
							{
								//The button takes the focus
								gF.SecureSetFocus(Button.mcmd);
								e.Handled = true;
								return;
							}
						}
					}
				}
			}
			// No caption matched, so the key goes to the frame, whose result decides Handled.
			e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar);
		}

		public void Form_KeyDown(object sender, KeyEventArgs e)
		{
		}

		public void Form_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void Form_Layout(object sender, LayoutEventArgs e)
		{
			// Skipped during construction and for layout events that do not affect this control.
			if (!mbInitializeDone || !gF.LayoutAffectsControl(e, this))
				return;
			cSkinWin.MovePnlContent(this, pnlContent);
		}

		private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Set the Cancel property to true so the help request is not processed.
			e.Cancel = true;
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}

		public MenuStrip MainMenuStrip
		{
			get
			{
				// The control supplies no menu strip of its own.
				return null;
			}
		}

		private void pnlContent_Layout(object sender, LayoutEventArgs e)
		{
			// Any layout of the panel, resizing included, places all buttons again.
			RefreshButtonLayout();
		}

		private void RefreshButtonLayout()
		{
			// Rows per group: three for learning, one for tests. The horizontal extent comes from
			// lblLinAction, which is anchored left and right, and the vertical start from
			// lblLearn, whose Top this method later sets to that same value.
			int[] jMaxRow = new[] {3, 1};
			Label[] lbl = new[] {lblLearn, lblExam};
			int ClientLeftPix = lblLinAction.Left;
			int ClientWidthPix = lblLinAction.Right - ClientLeftPix;
			int hTopPix = lblLearn.Top;
			// Pix(20) keeps a bottom margin; when there is no room left, the buttons stay where
			// they are.
			int ContentHeightPix = pnlContent.Height - hTopPix - cOS.Pix(20);
			if (ContentHeightPix < 0)
				return;

			int HorDistPix = gV.MinMaxInt(ClientWidthPix / 50, 12, 20);
			// Four columns and three gaps share the width; with a gap of 15, a width of 790 gives
			// (790 - 45) / 4 = 186 pixels per button.
			int CWidthPix = (ClientWidthPix - 3 * HorDistPix) / 4;

			int VerDistPix = lblLearn.Height;
			int MinDistPix = 2 * VerDistPix;
			double YFactor = 1.0;

			int cHeightPix = 0;
			int gHeightPix = 0;
			int hDistPix = 0;
			int vDistPix = 0;
			// vDistPix serves as the button height and hDistPix as the gap between rows;
			// cHeightPix and gHeightPix add space below each label and after each group. Pass 1
			// tries full size; if the total is too tall, YFactor scales by the room beyond two
			// label heights, at least 0.3, and pass 2 applies it without checking again. Example:
			// label height 19 and vDistPix 60 give 114 + 200 + 60 = 374, and 300 pixels of room
			// give YFactor = 262/336, about 0.78.
			for (int Pass = 1; Pass <= 2; Pass++)
			{
				cHeightPix = Convert.ToInt32(15.0 * YFactor);
				gHeightPix = Convert.ToInt32(46.0 * YFactor);
				hDistPix = Convert.ToInt32(10.0 * YFactor);
				vDistPix = cOS.Pix(Convert.ToInt32(60.0 * YFactor));
				int gPix = 2 * (VerDistPix + cHeightPix) + gHeightPix;
				for (int g = 1; g <= 2; g++)
				{
					int j = jMaxRow[g-1];
					gPix += j * vDistPix + (j - 1) * hDistPix;
				}

				if (gPix <= ContentHeightPix)
					break;
				YFactor = Math.Max((double)(ContentHeightPix - MinDistPix) / (double)(gPix - MinDistPix), 0.3);
			}
			int gTopPix = hTopPix;
			int[] mhGroupTopPix = new int[2];
			// Each label sits at the running top; its group's first row starts one label height
			// plus cHeightPix below it, and the next label follows after the group's rows and
			// gHeightPix.
			for (int g = 0; g < 2; g++)
			{
				lbl[g].Top = gTopPix;
				gTopPix += VerDistPix + cHeightPix;
				mhGroupTopPix[g] = gTopPix;
				gTopPix += jMaxRow[g] * vDistPix + (jMaxRow[g] - 1) * hDistPix + gHeightPix;
			}

			int[] mi = new int[2];
			int[] mj = new int[2];
			foreach (cTrainTypeButton Button in mButtons)
			{
				int iCurrentGroup = Button.mjGroup;
				// Hidden buttons take no slot, so the visible ones of a group close up; mi counts
				// columns and mj rows per group, wrapping to a new row after four columns.
				bool VisibleWorkaround = mU.TrainTypeVisible(Button.meTT);
				Button.mcmd.Visible = VisibleWorkaround;
				if (VisibleWorkaround)
				{
					int CPix = ClientLeftPix + (CWidthPix + HorDistPix) * mi[iCurrentGroup];
					int RPix = mhGroupTopPix[iCurrentGroup] + (vDistPix + hDistPix) * mj[iCurrentGroup];
					Button.mcmd.SetBounds(CPix, RPix, CWidthPix, vDistPix);
					mi[iCurrentGroup] += 1;
					if (mi[iCurrentGroup] >= 4)
					{
						mi[iCurrentGroup] = 0;
						mj[iCurrentGroup] += 1;
					}
				}
			}
		}

		/// <summary>
		/// HideUserControl and Cancel both hide through the session's FormHide with this form's id.
		/// </summary>
		public void HideUserControl()
		{
			HideForm();
		}

		public void Cancel(bool vbEndProgram = false)
		{
			HideForm();
		}
	}
}
