/*
 * Runs a crossword or word-search session inside a UserControl. The constructor builds the
 * designer controls, gathers them into per-direction and per-menu arrays, and hands a
 * special-character bar and four direction displays to the uCrossword object. Show reads the
 * stored menu options, fills the two word-search lists or sets up the direction panes, lays the
 * controls out and then sizes the grid. Mouse, key, menu and button events become calls on that
 * object. The shared mbCalculating flag keeps these handlers from running inside one another, and
 * mbChangingLsts stops list selections made by code from being handled again. Closing goes through
 * Cancel2, which writes the menu checks back to the stored options, hides the form and returns the
 * unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.VP;
using Vok.GUI.Win.UI;
using Vok.Core.VF;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.UI;
using Vok.Core.Training.Puzzle;
using Vok.Core.Training;
using Vok.Core.VP;
using Vok.Core.Access;
using Vok.Core.Settings;
using Vok.GUI.Win.Training.Puzzle;

namespace Vok.GUI.Win.Training.Puzzle
{
	/// <summary>
	/// Windows Forms screen for both crossword and word-search training. Puzzle logic lives in mU,
	/// and this class handles layout, menus and input routing.
	/// </summary>
	internal class wCrossword : UserControl, IwFrameChildTrain
	{
		/// <summary>
		/// Nearly every handler forwards its work to this object. Its TrainType decides which
		/// panel, key mapping and stored option set this screen uses.
		/// </summary>
		private Vok.Core.Training.Puzzle.uCrossword mU;
		/// <summary>
		/// Identifies this screen in the session calls for resources, colours, scaling, showing and
		/// hiding.
		/// </summary>
		private const cForms.nForm meForm = cForms.nForm.Crossword;
		/// <summary>
		/// Also passed to the Size and ClientSize scaling hooks, so those calls know whether
		/// construction has finished.
		/// </summary>
		private bool mbInitializeDone = false;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		/// <summary>
		/// Loop bound for cmdDirec, lblWordsLeft, picText and vscText. The constructor asserts that
		/// each of these arrays has four entries.
		/// </summary>
		private const int miDIREC_COUNT = 4;
		/// <summary>
		/// Number of font-size menu items. SetFontSize maps indices 0 to 5 to point sizes.
		/// </summary>
		private const int miFONT_SIZE_COUNT = 6;
		/// <summary>
		/// Number of text-position items. MoveControls reads 0 and 1 as left and right, and 2 and 3
		/// as top and bottom.
		/// </summary>
		private const int miTEXT_POS_COUNT = 4;
		/// <summary>
		/// Number of text-size items. MoveControls maps them to panel percentages.
		/// </summary>
		private const int miTEXT_SIZE_COUNT = 5;
		private const string msIMAGE_ARROW_UP = "Crossword_ArrowUp";
		private const string msIMAGE_ARROW_RIGHT_UP = "Crossword_ArrowRightUp";
		private const string msIMAGE_ARROW_RIGHT = "Crossword_ArrowRight";
		private const string msIMAGE_ARROW_RIGHT_DOWN = "Crossword_ArrowRightDown";
		private const string msIMAGE_ARROW_DOWN = "Crossword_ArrowDown";
		private const string msIMAGE_ARROW_LEFT_DOWN = "Crossword_ArrowLeftDown";
		private const string msIMAGE_ARROW_LEFT = "Crossword_ArrowLeft";
		private const string msIMAGE_ARROW_LEFT_UP = "Crossword_ArrowLeftUp";
		/// <summary>
		/// The control arrays are filled in the constructor from the numbered designer fields.
		/// Their index is the menu position or the direction.
		/// </summary>
		private ToolStripMenuItem[] mmuFontSize;
		private ToolStripMenuItem[] mmuTextPos;
		private ToolStripMenuItem[] mmuTextSize;
		private Button[] cmdDirec;
		private Label[] lblWordsLeft;
		private PictureBox[] picText;
		private VScrollBar[] vscText;
		/// <summary>
		/// Set only inside ShowPosition, so a nested call returns at once instead of drawing twice.
		/// </summary>
		private bool mbShowPositionBusy;
		/// <summary>
		/// Set together with mbCalculating around the KeyPress path and cleared in that path's
		/// finally block.
		/// </summary>
		private bool mbKeyPressBusy;
		/// <summary>
		/// Besides the two SelectedIndexChanged handlers, SolveAllSearch sets it around its own
		/// selection change, and vscText_ValueChanged checks it.
		/// </summary>
		private bool mbChangingLsts;
		/// <summary>
		/// Reentrancy guard shared by the event handlers: while it is set they return at once. Some
		/// places clear it only around media playback and then restore it, because SearchPlayAnswer
		/// does nothing while it is set.
		/// </summary>
		private bool mbCalculating;
		/// <summary>
		/// Holds ToolTip1 and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ToolTip ToolTip1;
		private PictureBox picSpecialChar;
		private VScrollBar vscText_3;
		private VScrollBar vscText_2;
		private VScrollBar vscText_1;
		private VScrollBar vscText_0;
		private PictureBox picText_0;
		private PictureBox picText_1;
		private PictureBox picText_2;
		private PictureBox picText_3;
		private Label lblWordsLeft_0;
		private Label lblWordsLeft_1;
		private Label lblWordsLeft_2;
		private Label lblWordsLeft_3;
		private Panel pnlCrossword;
		private Button cmdBackToSearch;
		private Button cmdAutoFind;
		private ListBox lstToFind;
		private ListBox lstFound;
		private Label lblToFind;
		private Label lblFound;
		private Panel pnlSearchPuzzle;
		private PictureBox picCrossword;
		private MenuStrip mnsMain;
		private ToolStripMenuItem mmuUnit;
		private ToolStripMenuItem mmuCancel;
		private ToolStripMenuItem mmuSettings;
		private ToolStripMenuItem mmuOptions;
		private ToolStripMenuItem mmuFont;
		private ToolStripMenuItem mmuText;
		private ToolStripMenuItem mmuMistakes;
		private ToolStripMenuItem mmuFontSize_0;
		private ToolStripMenuItem mmuFontSize_1;
		private ToolStripMenuItem mmuFontSize_2;
		private ToolStripMenuItem mmuFontSize_3;
		private ToolStripMenuItem mmuTextPos_0;
		private ToolStripMenuItem mmuTextPos_1;
		private ToolStripMenuItem mmuTextPos_2;
		private ToolStripMenuItem mmuTextPos_3;
		private ToolStripSeparator mmuSepTextSize;
		private ToolStripMenuItem mmuTextSize_0;
		private ToolStripMenuItem mmuTextSize_1;
		private ToolStripMenuItem mmuTextSize_2;
		private ToolStripMenuItem mmuTextSize_3;
		private ToolStripMenuItem mmuTextSize_4;
		private ToolStripMenuItem mmuShowMistakes;
		private Button cmdDirec_0;
		private Button cmdDirec_1;
		private Button cmdDirec_2;
		private Button cmdDirec_3;
		private ToolStripMenuItem mmuFontSize_4;
		private ToolStripMenuItem mmuFontSize_5;
		private TextBox txtImeField;
		private CheckBox chkImeField;
		private Panel pnlControlsV7;
		private Button cmdSolveCrossV7;
		private Button cmdHint2;
		private Button cmdHint;
		private Button cmdSolveSearchV7;
		/// <summary>
		/// vSession supplies the UI texts, skin checks and stored options for the whole lifetime of
		/// this control.
		/// </summary>
		internal wCrossword(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			// uCrossword is created before the designer controls exist. It gets ShowPosition as
			// its callback.
			mU = new Vok.Core.Training.Puzzle.uCrossword(mSession, new Vok.Core.Training.Puzzle.uCrossword.ShowPosition(ShowPosition));
			// Creates the designer controls. The arrays and assertions below can only run after
			// this call.
			InitializeComponent();
			if (gM.Skin.V7)
			{
				cSkinWin.InitMenu(mnsMain);
			}
			cMonoProblemWin.InitializeComponent2(this);
			mmuFontSize = new ToolStripMenuItem[] {mmuFontSize_0, mmuFontSize_1, mmuFontSize_2, mmuFontSize_3, mmuFontSize_4, mmuFontSize_5};
			mmuTextPos = new ToolStripMenuItem[] {mmuTextPos_0, mmuTextPos_1, mmuTextPos_2, mmuTextPos_3};
			mmuTextSize = new ToolStripMenuItem[] {mmuTextSize_0, mmuTextSize_1, mmuTextSize_2, mmuTextSize_3, mmuTextSize_4};
			cmdDirec = new Button[] {cmdDirec_0, cmdDirec_1, cmdDirec_2, cmdDirec_3};
			lblWordsLeft = new Label[] {lblWordsLeft_0, lblWordsLeft_1, lblWordsLeft_2, lblWordsLeft_3};
			picText = new PictureBox[] {picText_0, picText_1, picText_2, picText_3};
			vscText = new VScrollBar[] {vscText_0, vscText_1, vscText_2, vscText_3};
            // The arrays are indexed by direction or menu position, so their lengths must match
            // the count constants used in the loops.
            gM.AssertTrue(mmuFontSize.Length == 6);
            gM.AssertTrue(mmuTextPos.Length == 4);
            gM.AssertTrue(mmuTextSize.Length == 5);
			gM.AssertTrue(cmdDirec.Length == 4);
			gM.AssertTrue(lblWordsLeft.Length == 4);
			gM.AssertTrue(picText.Length == 4);
			gM.AssertTrue(vscText.Length == 4);
			// Wraps picSpecialChar. The object goes to mU.New2 together with the four direction
			// displays.
			cSpecialCharBarUI SpecialCharBarUI = new cSpecialCharBarWin(picSpecialChar);
			// Until this flag is true, the Layout, list and scroll handlers skip their work. It is
			// set for good only after the display objects are passed to mU.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			if (gM.Skin.V7)
			{
				BackColor = cSkinWin.moCONTENT_BACK;
				pnlCrossword.BackColor = cSkinWin.moCONTENT_BACK;
                pnlSearchPuzzle.BackColor = cSkinWin.moCONTENT_BACK;
				InitCmdDirec(cmdDirec_0);
                InitCmdDirec(cmdDirec_1);
                InitCmdDirec(cmdDirec_2);
                InitCmdDirec(cmdDirec_3);
			}
			mControlsV7 = new cControlsV7Win(this, null, new Button[] {cmdDirec_0, cmdDirec_1, cmdDirec_2, cmdDirec_3});
			cUIWin.Res(mSession, this, ToolTip1, meForm);
			// The designer gives these four menu items the placeholder text "#". Their captions
			// are replaced here from mUI.NameOfMenu.
			mmuUnit.Text = mUI.NameOfMenu(cUI.nMenu.Unit);
			mmuCancel.Text = mUI.NameOfMenu(cUI.nMenu.UnitCancel);
			mmuSettings.Text = mUI.NameOfMenu(cUI.nMenu.Settings);
			mmuOptions.Text = mUI.NameOfMenu(cUI.nMenu.SettingsOptions);
			if (gM.Skin.V7)
			{
				// In the V7 skin the '&' mnemonic marker is removed from these button captions.
				if (cmdHint.UseMnemonic)
				{
					cmdHint.Text = gV.SReplace(cmdHint.Text, "&", "");
				}
				if (cmdHint2.UseMnemonic)
				{
					cmdHint2.Text = gV.SReplace(cmdHint2.Text, "&", "");
				}
				if (cmdSolveCrossV7.UseMnemonic)
				{
					cmdSolveCrossV7.Text = gV.SReplace(cmdSolveCrossV7.Text, "&", "");
				}
			}
			mSession.W.ResolveColors(this, meForm);
			picText[0].Cursor = Cursors.Default;
			picText[1].Cursor = Cursors.Default;
			picText[2].Cursor = Cursors.Default;
			picText[3].Cursor = Cursors.Default;
			// One display object per direction. Their order must match picText and vscText,
			// because handlers find the direction with Array.IndexOf.
			cVDispUI VD1 = new cVDispWin(mSession, picText_0, vscText_0);
			cVDispUI VD2 = new cVDispWin(mSession, picText_1, vscText_1);
			cVDispUI VD3 = new cVDispWin(mSession, picText_2, vscText_2);
			cVDispUI VD4 = new cVDispWin(mSession, picText_3, vscText_3);
			mU.New2(SpecialCharBarUI, VD1, VD2, VD3, VD4);
			mbInitializeDone = true;
		}

        /// <summary>
        /// Called only under the V7 skin. It gives a direction button flat styling with the content
        /// background and grey hover and pressed colours, which replace the designer's Highlight
        /// colours.
        /// </summary>
        private void InitCmdDirec(Button vcmdDirec)
        {
            vcmdDirec.BackColor = cSkinWin.moCONTENT_BACK;
            vcmdDirec.FlatAppearance.MouseOverBackColor = cSkinWin.moLIGHT_GRAY_BACKGROUND;
            vcmdDirec.FlatAppearance.MouseDownBackColor = cSkinWin.moMEDIUM_GRAY_BACKGROUND;
            vcmdDirec.FlatStyle = FlatStyle.Flat;
        }

		/// <summary>
		/// OptionsSet reads mU.TrainType to choose the search or crossword option set, so it runs
		/// only after mU.PrepareShow has received vArgs. The lists or direction panes are filled
		/// next, and layout and PrepareDisplay come last.
		/// </summary>
		internal void Show(uCrossword.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			OptionsSet();
			mU.ClearDisplay(vArgs);
            cShow CShow = mSession.mShow;
			// The Settings and Options items are shown only when the session's show flags allow
			// options.
			mmuSettings.Visible = CShow.Options;
			mmuOptions.Visible = CShow.Options;
			for (int iI = 0; iI < miDIREC_COUNT; iI += 1)
			{
				vscText[iI].Visible = false;
				// The ~1 placeholder receives iI + 2, so direction 0 shows 2 and direction 3 shows
				// 5.
				lblWordsLeft[iI].Text = gV.Tx(mUI.Res(446, "0 Wörter (F~1)"), new string[] {gV.CultStr(iI + 2, false)});
			}
			// One panel is shown for Cross and the other for Search. For any other type both
			// panels stay hidden.
			pnlCrossword.Visible = mU.TrainType == gM.nTT.Cross;
			pnlSearchPuzzle.Visible = mU.TrainType == gM.nTT.Search;
			picCrossword.Visible = true;
			if (mU.TrainType == gM.nTT.Cross)
			{
				// The special-character bar is initialized here only for crosswords. MoveControls
				// does it again whenever the bar is required.
				mU.SpecialCharInit();
			}
			// The Text menu appears only when both the position choice and the size choice are
			// allowed.
			mmuText.Visible = CShow.Crossword_TextPos && CShow.Crossword_TextSize;
			for (int iI = 0; iI < miTEXT_SIZE_COUNT; iI += 1)
			{
				mmuTextSize[iI].Visible = CShow.Crossword_TextSize;
			}
			mmuMistakes.Visible = CShow.Crossword_ShowMistakes;
			mmuShowMistakes.Visible = CShow.Crossword_ShowMistakes;
			if (mU.TrainType == gM.nTT.Search)
			{
				// Both lists are emptied and rebuilt from mU.CAbfs on every Show, so entries from
				// an earlier run do not remain.
				lstToFind.Items.Clear();
				lstFound.Items.Clear();
				mmuFont.Visible = CShow.Crossword_FontSize;
				for (int GridIndex = 0; GridIndex < miTEXT_POS_COUNT; GridIndex += 1)
				{
					// Only left and right positions are offered here. MoveElementsSearch places
					// any position other than 0 on the right.
					mmuTextPos[GridIndex].Visible = CShow.Crossword_TextPos && GridIndex < 2;
				}
				SetFontSize();
				string sFont = mU.SetLstStyle();
				// Rebuilds the list font with the face name from SetLstStyle and keeps the size
				// set just before. lstFound then uses the same Font object.
				lstToFind.Font = gV.NewSecureFont(sFont, lstToFind.Font.Size, lstToFind.Font.Style, lstToFind.Font.Unit, (short) lstToFind.Font.GdiCharSet);
				lstFound.Font = lstToFind.Font;
				for (int vK = mU.CAbfs.miToEnter + 1; vK <= mU.Abfs.Count; vK += 1)
				{
					cCrossAbf VKtoFind = mU.CAbfs.mCAbf[vK];
					// An entry whose cell position is still (0, 0) counts as not yet found.
					// Indices run from miToEnter + 1 up to and including Abfs.Count.
					if (VKtoFind.miCPosX == 0 && VKtoFind.miCPosY == 0)
					{
						lstToFind.Items.Add(VKtoFind.msQuestion);
					}
					else
					{
						lstFound.Items.Add(VKtoFind.msQuestion);
					}
				}
				// Updates the two captions to the counts of the rebuilt lists.
				SearchShowStat();
			}
			else
			{
				mmuFont.Visible = false;
				for (int GridIndex = 0; GridIndex < miTEXT_POS_COUNT; GridIndex += 1)
				{
					mmuTextPos[GridIndex].Visible = CShow.Crossword_TextPos;
				}
				for (int K = 0; K < miDIREC_COUNT; K += 1)
				{
					// Directions the field does not use hide their pane, label and button. All
					// four buttons get the forward arrow here, and ShowPosition may reverse them
					// later.
					bool vbDirectionVisible = mU.Field.mbDirec[K];
					picText[K].Visible = vbDirectionVisible;
					lblWordsLeft[K].Visible = vbDirectionVisible;
					SetImageKey(K, false);
					cmdDirec[K].Visible = vbDirectionVisible;
				}
			}
			gF.ShowToolStripSeps(mnsMain.Items);
            // The training frame that vArgs carries maximises the form.
            if (mSession.mTrainOpt.mhWindowMaximize > 0)
            {
                vArgs.muFrame.MaximizeForm();
            }
            // Layout must run before PrepareDisplay so that picCrossword.ClientSize already holds
            // its final size.
            MoveControls();
			mU.PrepareDisplay(picCrossword.ClientSize);
			mbCalculating = false;
			mSession.W.ShowFrameChildForm(meForm, this, mU, this);
		}

		/// <summary>
		/// Runs once the form is on screen. ShowPosition(true) may play media, and focus then goes
		/// to the grid or to the IME field.
		/// </summary>
		public void FormShown()
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, mU.HelpTopic);
			ShowPosition(true);
			FocusPicCrossword();
		}

		/// <summary>
		/// Declared with new, not override, so the scaling hook runs only when the size is set
		/// through a wCrossword reference.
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

		/// <summary>
		/// Like Size, this hides the base member. Calls through a Control reference bypass the
		/// hook.
		/// </summary>
		public new Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
                mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
				base.ClientSize = value;
			}
		}

		/// <summary>
		/// Write-only. It changes only the caption of mmuShowMistakes, and any type other than
		/// Search or Cross leaves that caption unchanged.
		/// </summary>
		internal gM.nTT TrainType
		{
			set
			{
				switch (value)
				{
						case gM.nTT.Search:
						{
							mmuShowMistakes.Text = mUI.Res(461, "&Verhindern");
							break;
						}
						case gM.nTT.Cross:
						{
							mmuShowMistakes.Text = mUI.Res(459, "&Anzeigen");
							break;
						}
				}
			}
		}

		private void cmdAutoFind_Click(System.Object sender, EventArgs e)
		{
			CmdAutoFind1();
		}
		/// <summary>
		/// Shared by the auto-find button and the Tipps command. The button is hidden only when
		/// AutoFindCurWord succeeds, so after a failed attempt it stays available.
		/// </summary>
		private void CmdAutoFind1()
		{
			if (mbCalculating)
			{
				return;
			}
			mbCalculating = true;
			mU.AddSomeTime();
			if (AutoFindCurWord(true))
			{
				cmdAutoFind.Visible = false;
			}
			mbCalculating = false;
			FocusPicCrossword();
		}
		/// <summary>
		/// Moves the selected found entry back to the search list and then calls mU.AutoSaveCheck,
		/// all under the guard.
		/// </summary>
		private void cmdBackToSearch_Click(System.Object sender, EventArgs e)
		{
			if (mbCalculating)
			{
				return;
			}
			mbCalculating = true;
			mU.AddSomeTime();
			SearchBackToSearch();
			mU.AutoSaveCheck();
			mbCalculating = false;
			FocusPicCrossword();
		}
		private void mmuCancel_Click(System.Object sender, EventArgs e)
		{
			Cancel();
		}
		/// <summary>
		/// SetFontSize reads the Checked flags, so the check loop must run first. MoveControls then
		/// places the lists again for the new size.
		/// </summary>
		private void mmuFontSize_Click(System.Object sender, EventArgs e)
		{
			for (int vK = 0; vK < miFONT_SIZE_COUNT; vK++)
			{
				// Radio-style check: only the clicked item stays checked.
				mmuFontSize[vK].Checked = mmuFontSize[vK] == sender;
			}
			SetFontSize();
			MoveControls();
		}
		/// <summary>
		/// ToWinOpt writes the current menu checks to the stored options before the dialog opens,
		/// and OptionsSet copies the stored options back afterwards, so choices made in either
		/// place are kept.
		/// </summary>
		private void mmuOptions_Click(System.Object sender, EventArgs e)
		{
			Vok.Core.Training.uOptions.cShowArgs W = mU.PrepareOptions();
			ToWinOpt();
			mSession.W.WOptions.Show(W);
			OptionsSet();
			mU.PauseEnd();
			if (!FormIsTooSmallForLayout)
			{
				MoveControls();
			}
		}
		private void mmuShowMistakes_Click(System.Object sender, EventArgs e)
		{
			if (mbCalculating)
			{
				return;
			}
			mbCalculating = true;
			// The menu item is toggled before the work starts, so the crossword branch already
			// repaints with the new state.
			mmuShowMistakes.Checked = !mmuShowMistakes.Checked;
			gM.OS.CursorSetHourglass();
			switch (mU.TrainType)
			{
					case gM.nTT.Search:
					{
                        // The same finder object is passed to every FindNextWrongEntry call in
                        // this loop. The loop ends when lstFound is empty or no further wrong
                        // entry is reported.
                        cBoxedInteger WrongEntryFinder = mU.CreateWrongEntryFinder();
						while (lstFound.Items.Count > 0)
						{
							string sQuestion1 = mU.FindNextWrongEntry(WrongEntryFinder);
							if (string.IsNullOrEmpty(sQuestion1))
							{
								break;
							}
							// Repeats as long as an item with this question text can still be
							// selected in lstFound, so every matching item goes back to the search
							// list.
							while (gF.SetLst(lstFound, sQuestion1, true))
							{
								SearchBackToSearch();
							}
						}
						break;
					}
					case gM.nTT.Cross:
					{
						// For crosswords the toggle changes only the drawing: the display is
						// refreshed, the grid is repainted and the position is shown again with
						// media allowed.
						mU.RefreshDisplay();
						picCrossword.Invalidate();
						ShowPosition(true);
						FocusPicCrossword();
						break;
					}
			}
			gM.OS.CursorSetDefault();
			mbCalculating = false;
		}

		/// <summary>
		/// The text of the selected found entry is passed, or null with no selection. Only a
		/// non-empty result moves the entry. RemoveAt uses lstFound.SelectedIndex, so that entry
		/// must still be selected at that point.
		/// </summary>
		private void SearchBackToSearch()
		{
			string sQuestion = mU.SearchBackToSearch2(LstFoundCurItemText);
			if (gV.StrHasContent(sQuestion))
			{
				lstFound.Items.RemoveAt(lstFound.SelectedIndex);
				lstToFind.Items.Add(sQuestion);
				SearchShowStat();
			}
		}

		/// <summary>
		/// Unlike a font-size change, layout is redone only once the control is initialized,
		/// visible and large enough.
		/// </summary>
		private void mmuTextPos_Click(System.Object sender, EventArgs e)
		{
			for (int vK = 0; vK < miTEXT_POS_COUNT; vK++)
			{
				mmuTextPos[vK].Checked = mmuTextPos[vK] == sender;
			}
			if (mbInitializeDone && Visible && !FormIsTooSmallForLayout)
			{
				MoveControls();
			}
		}
		private void mmuTextSize_Click(System.Object sender, EventArgs e)
		{
			for (int vK = 0; vK < miTEXT_SIZE_COUNT; vK++)
			{
				mmuTextSize[vK].Checked = mmuTextSize[vK] == sender;
			}
			if (mbInitializeDone && Visible && !FormIsTooSmallForLayout)
			{
				MoveControls();
			}
		}
		/// <summary>
		/// Enter in the visible, focused IME field feeds each typed character into the puzzle as
		/// one key press from the IME field and then empties the field. The guard is released
		/// before the early return.
		/// </summary>
		public void Form_KeyDown(System.Object sender, KeyEventArgs e)
		{
			if (mbCalculating)
			{
				return;
			}
			mbCalculating = true;
			if ((txtImeField.Visible) && (txtImeField.Focused) && (e.KeyCode == Keys.Return))
			{
				string sText = txtImeField.Text;
				if (gV.StrHasContent(sText))
				{
                    string sTemp = sText;
                    int iI;
					for (iI = 0; iI < sTemp.Length; iI += 1)
					{
						char ch = sTemp[iI];
						Form_KeyPress(ch, true);
					}
				}
				txtImeField.Text = "";
				e.Handled = true;
				mbCalculating = false;
				return;
			}
            // Declared outside the switch but assigned only in the crossword branch.
            uCrossword.nCrossKeys ck;
            switch (mU.TrainType)
			{
					case gM.nTT.Search:
					{
                        uCrossword.nSearchKeys sk = SearchKey(e);
						if (sk != uCrossword.nSearchKeys.None)
						{
							// Any arrow key in word-search mode first clears the lstFound
							// selection and hides the auto-find button.
							LstFoundLeave(true);
						}
						e.Handled = mU.Form_KeyDown(sk);
						break;
					}
					case gM.nTT.Cross:
					{
						ck = CrossKey(e);
						// cSpecialCharBarWin.CharIndexOfFuncKey turns the key into a
						// special-character index. That index goes to mU with the Shift state and
						// the InsertSpecialChar callback, which feeds a character back through
						// Form_KeyPress.
						e.Handled = mU.Form_KeyDown(ck, cSpecialCharBarWin.CharIndexOfFuncKey(e, true, false), e.Shift, InsertSpecialChar);
						// mU decides from the mapped key whether focus must return to the grid.
						if (mU.MustFocusPicCrossword(ck))
						{
							FocusPicCrossword();
						}
						break;
					}
					default:
					{
						gM.UnexpectedCase();
						break;
					}
			}
			// Keys the mode-specific mapping left unhandled fall through to the general training
			// key assignment.
			if (!e.Handled)
			{
				Vok.Core.Training.cTrainOpt.nKey Key = cTrainOptWin.GetKey(mSession.mTrainOpt, e);
				e.Handled = mU.Form_KeyDown(Key);
			}
			mbCalculating = false;
		}

		/// <summary>
		/// Arrow keys move the cursor Left, Up, Right, Down; Back, Home and End move within the word;
		/// F2 to F5 show the next word horizontally, vertically, diagonally down and up; all other
		/// keys map to None.
		/// </summary>
		private uCrossword.nCrossKeys CrossKey(KeyEventArgs e)
		{
            switch (e.KeyCode)
			{
					case Keys.Left:
					{
						return uCrossword.nCrossKeys.MoveLeft;
					}
					case Keys.Up:
					{
						return uCrossword.nCrossKeys.MoveUp;
					}
					case Keys.Right:
					{
						return uCrossword.nCrossKeys.MoveRight;
					}
					case Keys.Down:
					{
						return uCrossword.nCrossKeys.MoveDown;
					}
					case Keys.Back:
					{
						return uCrossword.nCrossKeys.MoveBack;
					}
					case Keys.Home:
					{
						return uCrossword.nCrossKeys.MoveHome;
					}
					case Keys.End:
					{
						return uCrossword.nCrossKeys.MoveEnd;
					}
					case Keys.F2:
					{
						return uCrossword.nCrossKeys.NextWordHorizontal;
					}
					case Keys.F3:
					{
						return uCrossword.nCrossKeys.NextWordVertical;
					}
					case Keys.F4:
					{
						return uCrossword.nCrossKeys.NextWordDiagonalDown;
					}
					case Keys.F5:
					{
						return uCrossword.nCrossKeys.NextWordDiagonalUp;
					}
					default:
					{
						return uCrossword.nCrossKeys.None;
					}
			}
		}
		/// <summary>
		/// Only the four arrow keys are mapped. Any other key gives None, which also skips
		/// LstFoundLeave in Form_KeyDown.
		/// </summary>
		private uCrossword.nSearchKeys SearchKey(KeyEventArgs e)
		{
            switch (e.KeyCode)
			{
					case Keys.Left:
					{
						// Shift moves the selection, no Shift moves the cursor.
						return e.Shift ? uCrossword.nSearchKeys.SelectLeft : uCrossword.nSearchKeys.MoveLeft;
					}
					case Keys.Up:
					{
						return e.Shift ? uCrossword.nSearchKeys.SelectUp : uCrossword.nSearchKeys.MoveUp;
					}
					case Keys.Right:
					{
						return e.Shift ? uCrossword.nSearchKeys.SelectRight : uCrossword.nSearchKeys.MoveRight;
					}
					case Keys.Down:
					{
						return e.Shift ? uCrossword.nSearchKeys.SelectDown : uCrossword.nSearchKeys.MoveDown;
					}
					default:
					{
						return uCrossword.nSearchKeys.None;
					}
			}
		}
		/// <summary>
		/// Ignores null, a zero character, and clicks while the screen or the grid is hidden.
		/// </summary>
		private void SpecialCharClicked(cSpecialChar vChar)
		{
			if (!(vChar == null) && (vChar.maChar > 0) && (Visible) && (picCrossword.Visible))
			{
				Form_KeyPress(vChar.maChar, false);
			}
		}
		public void Form_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			if (!Visible)
			{
				return;
			}
			// While the IME field has focus, characters are left to it. They reach the puzzle only
			// through Enter in Form_KeyDown.
			if ((txtImeField.Visible) && (txtImeField.Focused))
			{
				return;
			}
			// The frame may mark the key as handled, but processing continues unless a guard flag
			// is set.
			if (mSession.W.WFrame.mU.GenKeyPress(e.KeyChar, false))
			{
				e.Handled = true;
			}
			if (mbCalculating || mbKeyPressBusy)
			{
				return;
			}
			// Exceptions from key handling are swallowed. The finally block always clears both
			// flags.
			try
			{
				mbCalculating = true;
				mbKeyPressBusy = true;
				e.Handled = Form_KeyPress(e.KeyChar, false);
			}
			catch
			{
			}
			finally
			{
				mbKeyPressBusy = false;
				mbCalculating = false;
			}
		}

		/// <summary>
		/// Shared path for typed keys, IME-field text and InsertSpecialChar. It returns what
		/// mU.Form_KeyPress2 reports as handled. The two picture callbacks let mU draw into the
		/// grid and invalidate a single rectangle.
		/// </summary>
		public bool Form_KeyPress(char vaChar, bool vbFromImeField)
		{
            bool bHandled = mU.Form_KeyPress2(vaChar, vbFromImeField, mmuShowMistakes.Checked, PicCrosswordCreateGraphics, PicCrosswordInvalidate);
			// Control characters below space skip the answer playback.
			if (vaChar >= ' ')
			{
                // The guard is cleared for the duration of the playback call and then restored to
                // its previous value. The caller's guard state must not change.
                bool bCurrent = mbCalculating;
				mbCalculating = false;
				mU.PlayCrossAn(PicCrosswordCreateGraphics, PicCrosswordInvalidate);
				mbCalculating = bCurrent;
			}
			// The autosave check follows every character, control characters included.
			mU.AutoSaveCheck();
			return bHandled;
		}

		public void Form_KeyUp(System.Object sender, KeyEventArgs e)
		{
			switch (mU.TrainType)
			{
					case gM.nTT.Search:
					{
						// Plays the answer only when Shift itself is released with no modifier
						// still held, which ends a Shift-extended selection.
						if (e.KeyCode == Keys.ShiftKey && !e.Shift && !e.Control && !e.Alt)
						{
							SearchPlayAnswer();
							e.Handled = true;
						}
						break;
					}
					case gM.nTT.Cross:
					{
						// For crosswords only the special-character function-key mapping is passed
						// on key up, with the Shift state and the insert callback.
						e.Handled = mU.Form_KeyUp(cSpecialCharBarWin.CharIndexOfFuncKey(e, false, true), e.Shift, InsertSpecialChar);
						break;
					}
					default:
					{
						gM.UnexpectedCase();
						break;
					}
			}
		}
		private void Form_Load(System.Object sender, EventArgs e)
		{
		}
		private void Form_Layout(System.Object sender, LayoutEventArgs e)
		{
			// Under Mono the menu texts set in the constructor lay the form out before PrepareShow;
			// with no unit (TrainType None) yet there is nothing to move.
			if (mbInitializeDone && Visible && mU.TrainType != gM.nTT.None && gF.LayoutAffectsControl(e, this) && !FormIsTooSmallForLayout)
			{
				MoveControls();
			}
		}
		/// <summary>
		/// Recomputes the grid for the new client size under the guard, with an hourglass cursor,
		/// and repaints it. A layout that arrives while other work runs is dropped, not queued.
		/// </summary>
		private void picCrossword_Layout(System.Object sender, LayoutEventArgs e)
		{
			if (! (mbInitializeDone && Visible && gF.LayoutAffectsControl(e, picCrossword)))
			{
				return;
			}
			if (mbCalculating || !picCrossword.Visible)
			{
				return;
			}
			mbCalculating = true;
			gM.OS.CursorSetHourglass();
			mU.PicCrossword_Layout(picCrossword.ClientSize);
			picCrossword.Invalidate();
			gM.OS.CursorSetDefault();
			mbCalculating = false;
		}
		private void cmdDirec_Click(System.Object sender, EventArgs e)
		{
			if (mbCalculating)
			{
				return;
			}
			mbCalculating = true;
			// The array index is cast directly to cCrossAbf.nDirec, so enum values 0 to 3 must
			// follow the array order.
			int iDirec = Array.IndexOf(cmdDirec, sender);
			mU.CmdDirec((cCrossAbf.nDirec) iDirec);
			FocusPicCrossword();
			mbCalculating = false;
		}
		/// <summary>
		/// Works like cmdDirec_Click: the label's index in lblWordsLeft is cast to the direction.
		/// </summary>
		private void lblWordsLeft_Click(System.Object sender, EventArgs e)
		{
            if (mbCalculating)
            {
                return;
            }
            mbCalculating = true;
            int iDirec = Array.IndexOf(lblWordsLeft, sender);
			mU.LblWordsLeft_Click((cCrossAbf.nDirec) iDirec);
			FocusPicCrossword();
			mbCalculating = false;
		}
        /// <summary>
        /// An entry that mU accepts is shown, its answer is played and the back button appears.
        /// Otherwise mU.VocLost is called.
        /// </summary>
        private void lstFound_SelectedIndexChanged(System.Object sender, EventArgs e)
		{
			// The flag stops this handler and the lstToFind handler from reacting to the selection
			// changes they make themselves.
			if (mbInitializeDone && !mbChangingLsts)
			{
				mbChangingLsts = true;
				if (lstFound.SelectedItem != null)
				{
                    ToolTip1.SetToolTip(lstFound, gV.ObjStr(lstFound.SelectedItem));
				}
				if (mU.LstFound_SelectedIndexChanged(LstFoundCurItemText))
				{
					ShowPosition(true);
					// If this handler runs while mbCalculating is set, SearchPlayAnswer plays
					// nothing.
					SearchPlayAnswer();
					mU.ClearFixState();
					cmdBackToSearch.Visible = true;
				}
				else
				{
					mU.VocLost();
				}
				mbChangingLsts = false;
			}
		}
        /// <summary>
        /// A selection made by the user passes false, so the entry's media may play. Code paths
        /// call LstToFindSelectedIndexChanged(true) directly instead.
        /// </summary>
        private void lstToFind_SelectedIndexChanged(System.Object sender, EventArgs e)
		{
			if (mbInitializeDone && !mbChangingLsts)
			{
				mbChangingLsts = true;
				LstToFindSelectedIndexChanged(false);
				mbChangingLsts = false;
			}
		}
		/// <summary>
		/// Focus is taken before mU handles the click, so later keys reach the grid or the IME
		/// field. In word search the click also clears the found selection and hides both list
		/// buttons.
		/// </summary>
		private void picCrossword_MouseDown(System.Object sender, MouseEventArgs e)
		{
            int iX = e.X;
            int iY = e.Y;
            if (mbCalculating)
			{
				return;
			}
			mbCalculating = true;
			FocusPicCrossword();
			if (mU.TrainType == gM.nTT.Search)
			{
				LstFoundLeave(true);
			}
			mU.PicCrossword_MouseDown(iX, iY, gF.ShiftPressed(), PicCrosswordCreateGraphics, PicCrosswordInvalidate);
			mbCalculating = false;
		}
		/// <summary>
		/// Only the left-button state is passed, so drags with other buttons look to mU like plain
		/// moves.
		/// </summary>
		private void picCrossword_MouseMove(System.Object sender, MouseEventArgs e)
		{
            int iX = e.X;
			int iY = e.Y;
			if (mbCalculating)
			{
				return;
			}
            mbCalculating = true;
			mU.PicCrossword_MouseMove(iX, iY, e.Button == MouseButtons.Left);
			mbCalculating = false;
		}
		private void picCrossword_MouseUp(System.Object sender, MouseEventArgs e)
		{
			// Matches the KeyUp rule: while Shift is held the selection is still being extended,
			// so nothing plays.
			if (mU.TrainType == gM.nTT.Search && !gF.ShiftPressed())
			{
				SearchPlayAnswer();
			}
		}
		/// <summary>
		/// Not guarded by mbCalculating. InsertSpecialChar is the callback for the chosen
		/// character.
		/// </summary>
		private void picSpecialChar_MouseDown(System.Object sender, MouseEventArgs e)
		{
			mU.PicSpecialChar_MouseDown(e.X, e.Y, gF.ShiftPressed(), InsertSpecialChar);
		}
        private void picText_Click(System.Object sender, EventArgs e)
		{
			if (mbCalculating)
			{
				return;
			}
			mbCalculating = true;
			int iDirec = Array.IndexOf(picText, sender);
			mU.PicText_Click((cCrossAbf.nDirec) iDirec);
			FocusPicCrossword();
			mbCalculating = false;
		}
        /// <summary>
        /// Uses the same readiness checks as Form_Layout but skips the size check, and passes only
        /// the direction index.
        /// </summary>
        private void picText_Layout(System.Object sender, LayoutEventArgs e)
		{
            if (mbInitializeDone && Visible && gF.LayoutAffectsControl(e, (Control)sender))
			{
				mU.PicText_Layout(Array.IndexOf(picText, sender));
			}
		}
        /// <summary>
        /// Unlike picText_Click, the mouse handlers of the panes do not check the guard.
        /// </summary>
        private void picText_MouseDown(System.Object sender, MouseEventArgs e)
		{
            mU.PicText_MouseDown(Array.IndexOf(picText, sender), e.X, e.Y, e.Button == MouseButtons.Left, gF.ShiftPressed());
		}
        private void picText_MouseMove(System.Object sender, MouseEventArgs e)
		{
            mU.PicText_MouseMove(Array.IndexOf(picText, sender), e.X, e.Y);
		}
        /// <summary>
        /// The Show Mistakes check is read on every paint, so a toggle takes effect at the next
        /// repaint.
        /// </summary>
        private void picCrossword_Paint(System.Object sender, PaintEventArgs e)
		{
			mU.PicCrossword_Paint(e.Graphics, mmuShowMistakes.Checked);
		}
        /// <summary>
        /// Each pane is drawn through a cGraphicsWin wrapper, with its direction index taken from
        /// picText.
        /// </summary>
        private void picText_Paint(System.Object sender, PaintEventArgs e)
		{
			mU.PicText_Paint(new cGraphicsWin(e.Graphics), Array.IndexOf(picText, sender));
		}
        private void picSpecialChar_Paint(System.Object sender, PaintEventArgs e)
		{
			mU.PicSpecialChar_Paint(e.Graphics);
		}
        /// <summary>
        /// Scroll changes made while the lists are being rebuilt are ignored.
        /// </summary>
        private void vscText_ValueChanged(System.Object sender, EventArgs e)
		{
			if (mbInitializeDone && !mbChangingLsts)
			{
				mU.VscText_ValueChanged(Array.IndexOf(vscText, sender));
			}
		}
        private void txtImeField_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
		}
        private void chkImeField_CheckedChanged(System.Object sender, EventArgs e)
		{
			// Unchecking disables the IME field and shows a placeholder text. Checking it again
			// empties the field.
			txtImeField.Enabled = chkImeField.Checked;
            txtImeField.Text = chkImeField.Checked ? "" : mUI.Res(8460, "(deaktiviert)");
		}
		/// <summary>
		/// Search and crossword keep separate stored option sets, chosen by the current train type.
		/// Any other type reports an unexpected case and changes nothing.
		/// </summary>
		private void FromWinOpt()
		{
            switch (mU.TrainType)
			{
					case gM.nTT.Search:
					{
						FromWinOpt(mSession.mWinOpt.mCrossword_Search);
						break;
					}
					case gM.nTT.Cross:
					{
						FromWinOpt(mSession.mWinOpt.mCrossword_Cross);
						break;
					}
					default:
					{
						gM.UnexpectedCase();
						break;
					}
			}
		}
		/// <summary>
		/// TrainType is set first, so the Show Mistakes caption matches the stored type before its
		/// check state is applied.
		/// </summary>
		internal void FromWinOpt(cWinOptCrossword vOpt)
		{
			TrainType = vOpt.TrainType;
			mmuShowMistakes.Checked = vOpt.mbShowMistakes;
			// Stored values are clamped so that exactly one item is checked even for out-of-range
			// settings. Example: a stored text position of 7 checks item 3.
			int TextPos = gV.MinMaxInt(vOpt.mhTextPos, 0, 3);
            mmuTextPos[0].Checked = TextPos == 0;
            mmuTextPos[1].Checked = TextPos == 1;
			mmuTextPos[2].Checked = TextPos == 2;
            mmuTextPos[3].Checked = TextPos == 3;
			int TextSize = gV.MinMaxInt(vOpt.mhTextSize, 0, 4);
			mmuTextSize[0].Checked = TextSize == 0;
            mmuTextSize[1].Checked = TextSize == 1;
            mmuTextSize[2].Checked = TextSize == 2;
            mmuTextSize[3].Checked = TextSize == 3;
            mmuTextSize[4].Checked = TextSize == 4;
			int FontSize = gV.MinMaxInt(vOpt.mhFontSize, 0, 5);
			mmuFontSize[0].Checked = FontSize == 0;
            mmuFontSize[1].Checked = FontSize == 1;
            mmuFontSize[2].Checked = FontSize == 2;
            mmuFontSize[3].Checked = FontSize == 3;
            mmuFontSize[4].Checked = FontSize == 4;
            mmuFontSize[5].Checked = FontSize == 5;
		}

		/// <summary>
		/// The mirror of FromWinOpt: it writes the menu state into the option set for the current
		/// train type.
		/// </summary>
		private void ToWinOpt()
		{
            switch (mU.TrainType)
			{
					case gM.nTT.Search:
					{
						ToWinOpt(mSession.mWinOpt.mCrossword_Search);
						break;
					}
					case gM.nTT.Cross:
					{
						ToWinOpt(mSession.mWinOpt.mCrossword_Cross);
						break;
					}
					default:
					{
						gM.UnexpectedCase();
						break;
					}
			}
		}
		/// <summary>
		/// If no item is checked, the defaults are text position 3, text size 1 and font size 1,
		/// the same items checked in the designer. If several are checked, the last one wins. An
		/// exception is swallowed, and any fields written before it keep their new values.
		/// </summary>
		private void ToWinOpt(cWinOptCrossword vOpt)
		{
			try
			{
				vOpt.mbShowMistakes = mmuShowMistakes.Checked;
				int TextPos = 3;
				for (int vK = 0; vK < miTEXT_POS_COUNT; vK++)
				{
					if (mmuTextPos[vK].Checked)
					{
						TextPos = vK;
					}
				}
                vOpt.mhTextPos = (short)TextPos;
				int TextSize = 1;
				for (int vK = 0; vK < miTEXT_SIZE_COUNT; vK++)
				{
					if (mmuTextSize[vK].Checked)
					{
						TextSize = vK;
					}
				}
                vOpt.mhTextSize = (short)TextSize;
				int FontSize = 1;
				for (int vK = 0; vK < miFONT_SIZE_COUNT; vK++)
				{
					if (mmuFontSize[vK].Checked)
					{
						FontSize = vK;
					}
				}
                vOpt.mhFontSize = (short)FontSize;
			}
			catch
			{
			}
		}

		private bool CanPrint
		{
			get
			{
				return (pnlCrossword.Visible || pnlSearchPuzzle.Visible);
			}
		}
		/// <summary>
		/// A single-character hint is possible only while the crossword panel is shown.
		/// </summary>
		private bool CrossTippVisible
		{
			get
			{
				return pnlCrossword.Visible;
			}
		}
		/// <summary>
		/// With the search panel shown, Tipps runs CmdAutoFind1 if the auto-find button is visible
		/// and otherwise shows a message.
		/// </summary>
		private bool SearchTipp1Visible
		{
			get
			{
				return pnlSearchPuzzle.Visible;
			}
		}
		private bool SearchTipp2Visible
		{
			get
			{
				return cmdAutoFind.Visible;
			}
		}
		/// <summary>
		/// Never calls the base. Tab and arrow keys are therefore not used for focus navigation and
		/// stay available to the key handlers.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			return false;
		}
		private void HideForm(bool vbClose)
		{
			mSession.W.FormHide(this, meForm, vbClose);
		}

		/// <summary>
		/// Maps the checked item to a size in points: 0 to 8, 1 to 10, 2 to 12, 3 to 14, 4 to 16, 5
		/// to 20. With nothing checked it stays 12. Only the two list boxes are affected.
		/// </summary>
		private void SetFontSize()
		{
			float sngSize = 12;
			for (int vK = 0; vK < miFONT_SIZE_COUNT; vK++)
			{
				if (mmuFontSize[vK].Checked)
				{
					switch (vK)
					{
						case 0:
							sngSize = 8;
							break;
						case 1:
							sngSize = 10;
							break;
						case 2:
							sngSize = 12;
							break;
						case 3:
							sngSize = 14;
							break;
						case 4:
							sngSize = 16;
							break;
						case 5:
							sngSize = 20;
							break;
						default:
							gM.UnexpectedCase();
							break;
					}
				}
			}
			// A new Font is built for each list that keeps its name, style and character set. Only
			// the size changes, and the unit becomes points.
			lstToFind.Font = gV.NewSecureFont(lstToFind.Font.Name, sngSize, lstToFind.Font.Style, GraphicsUnit.Point, (short) lstToFind.Font.GdiCharSet);
			lstFound.Font = gV.NewSecureFont(lstFound.Font.Name, sngSize, lstFound.Font.Style, GraphicsUnit.Point, (short) lstFound.Font.GdiCharSet);
		}
		/// <summary>
		/// Solves every remaining entry one at a time. On success the solved entry leaves
		/// lstToFind, so the same index is tried again. On failure the index moves past that entry.
		/// If a success leaves the count unchanged, the loop stops, because it would otherwise keep
		/// picking the same entry. Example: with three entries where the first cannot be found,
		/// iListStart becomes 1 and entries 1 and 2 are solved from there.
		/// </summary>
		private void SolveAllSearch()
		{
			int iListStart = 0;
			while (lstToFind.Items.Count > iListStart)
			{
				int iCountBefore = lstToFind.Items.Count;
				// The flag stops lstToFind_SelectedIndexChanged from running during the
				// programmatic selection. The selection is then evaluated directly below, with
				// media playback suppressed.
				mbChangingLsts = true;
				gF.SetLst(lstToFind, iListStart);
				mbChangingLsts = false;
                LstToFindSelectedIndexChanged(true);
				// false: no answer is played for each entry while all entries are being solved.
				if (AutoFindCurWord(false))
				{
					lstToFind.Refresh();
					lstFound.Refresh();
					if (lstToFind.Items.Count == iCountBefore)
					{
						break;
					}
				}
				else
				{
					iListStart++;
				}
			}
		}
        /// <summary>
        /// Returns false without changing anything when mU cannot find the selected word.
        /// SolveAllSearch passes false, and the button path passes true, which shows the position
        /// with media and plays the answer with the guard lifted.
        /// </summary>
        private bool AutoFindCurWord(bool vbPlayAnswer)
		{
            if (!mU.AutoFindCurWord2(LstToFindCurItemText, vbPlayAnswer))
            {
                return false;
            }
            ShowPosition(vbPlayAnswer);
            if (vbPlayAnswer)
            {
                bool bCurrent = mbCalculating;
                mbCalculating = false;
                SearchPlayAnswer();
                mbCalculating = bCurrent;
            }
            // Re-evaluates the selection so that the entry just found moves to lstFound, with
            // media suppressed.
            LstToFindSelectedIndexChanged(true);
            mU.ClearFixState();
            return true;
        }

		/// <summary>
		/// Keine Medien abspielen, wenn die Methode nicht vom Ereignis lstToFind_SelectedIndexChanged ausgeführt wird.<para/>
		/// Z.B. nicht bei Programmsteuerung 
		/// </summary>
		private void LstToFindSelectedIndexChanged(bool vbSuppressPlayMed)
        {
            if (lstToFind.SelectedItem != null)
            {
                ToolTip1.SetToolTip(lstToFind, gV.ObjStr(lstToFind.SelectedItem));
            }
            string sCurItemText = LstToFindCurItemText;
            // With nothing selected, mU.VocLost is called and both lists stay as they are.
            if (string.IsNullOrEmpty(sCurItemText))
            {
                mU.VocLost();
                return;
            }
            // Passing false clears the found selection but keeps the auto-find button, which the
            // result below may show again.
            LstFoundLeave(false);
            uCrossword.cFindClickedResult r = mU.LstToFindSelectedIndexChanged2(sCurItemText, mmuShowMistakes.Checked);
            // This is the only place that shows the auto-find button. CmdAutoFind1 and
            // LstFoundLeave(true) hide it.
            if (r.EnableHint)
            {
                cmdAutoFind.Visible = true;
            }
            if (gV.StrHasContent(r.QuestionFound))
            {
                ShowPosition(true);
                mU.ClearFixState();
                lstFound.Items.Add(r.QuestionFound);
                // RemoveAt uses the current selection, so it must run before the selections are
                // cleared below.
                lstToFind.Items.RemoveAt(lstToFind.SelectedIndex);
                gF.SetLst(lstFound, -1);
                gF.SetLst(lstToFind, -1);
                SearchShowStat();
            }
            // A value of zero or below plays nothing. A selection made by code passes true and
            // plays nothing either.
            if (r.PlayCAbf > 0 && !vbSuppressPlayMed)
            {
                mU.PlayCAbf(r.PlayCAbf);
            }
            mU.AutoSaveCheck();
        }

		/// <summary>
		/// Below 33 logical pixels in either dimension, layout is skipped, because the offsets
		/// subtracted in the MoveElements methods would leave negative sizes.
		/// </summary>
		private bool FormIsTooSmallForLayout
		{
			get
			{
				return ClientRectangle.Width < cOS.Pix(33) || ClientRectangle.Height < cOS.Pix(33);
			}
		}
        /// <summary>
        /// Reads the checked text size and text position from the menus, then places the controls
        /// for the current train type. For crosswords the V7 strip, the IME field and the
        /// special-character bar are shown or hidden after placement.
        /// </summary>
        private void MoveControls()
		{
			// Text-panel share of the client size in percent by item: 10, 15, 20, 25, 40. With
			// nothing checked it stays 15.
			int iTextSize = 15;
			for (int vK = 0; vK < miTEXT_SIZE_COUNT; vK++)
			{
				if (mmuTextSize[vK].Checked)
				{
					switch (vK)
					{
						case 0:
							iTextSize = 10;
							break;
						case 1:
							iTextSize = 15;
							break;
						case 2:
							iTextSize = 20;
							break;
						case 3:
							iTextSize = 25;
							break;
						case 4:
							iTextSize = 40;
							break;
						default:
							gM.UnexpectedCase();
							break;
					}
				}
			}
			// Position 0 puts the clue panel at the left, 1 at the right, 2 at the top and 3 at
			// the bottom. With nothing checked it is 3.
			int iTextPos = 3;
			for (int vK = 0; vK < miTEXT_POS_COUNT; vK++)
			{
				if (mmuTextPos[vK].Checked)
				{
					iTextPos = vK;
				}
			}
			bool bShowSpecialChar = mU.SpecialCharRequired;
			switch (mU.TrainType)
			{
					case gM.nTT.Search:
					{
						MoveElementsSearch(iTextSize, iTextPos);
						pnlControlsV7.Visible = false;
						break;
					}
					case gM.nTT.Cross:
					{
						bool bShowImeField = mU.ImeFieldRequired;
						// The number of directions in use sets how many slices the clue panel is
						// divided into.
						int iNDirecs = mU.DirecCount;
						// Left and right stack one row per direction. Top and bottom set one
						// column per direction side by side.
						switch (iTextPos)
						{
								case 0:
								case 1:
								{
									MoveElementsCrossHorizontal(iTextSize, iTextPos, bShowSpecialChar, bShowImeField, iNDirecs);
									break;
								}
								case 2:
								case 3:
								{
									MoveElementsCrossVertical(iTextSize, iTextPos, bShowSpecialChar, bShowImeField, iNDirecs);
									break;
								}
						}
						pnlControlsV7.Visible = gM.Skin.V7;
						txtImeField.Visible = bShowImeField;
						chkImeField.Visible = bShowImeField;
						picSpecialChar.Visible = bShowSpecialChar;
						if (bShowSpecialChar)
						{
							mU.SpecialCharInit();
						}
						break;
					}
			}
		}
        /// <summary>
        /// Places the clue panel as a full-height column at the left (vjTextPos 0) or at the right,
        /// with the grid beside it. Inside the panel it stacks one row per direction above the
        /// optional special-character bar and IME field.
        /// </summary>
        private void MoveElementsCrossHorizontal(int viTextSizePerc, int vjTextPos, bool vbShowSpecialChar, bool vbShowImeField, int viNDirecs)
		{
            int iTopOffset = gM.Skin.V7 ? cOS.Pix(16) : cOS.Pix(8);
            int iBottomOffsetV7 = cOS.Pix(8);
            // Panel width is the chosen percentage of the client width, rounded. Example: 800 px
            // at 15% gives 120.
            int iTextWidth = gV.DivRound(ClientRectangle.Width * viTextSizePerc, 100);
			if (vjTextPos == 0)
			{
				// The grid starts one pixel inside the panel's right edge and keeps an 8 px right
				// margin.
				pnlCrossword.SetBounds(cOS.Pix(0), iTopOffset, iTextWidth, ClientRectangle.Height - iTopOffset - iBottomOffsetV7);
				MovePicCrossword(pnlCrossword.Right - cOS.Pix(1), iTopOffset, ClientRectangle.Width - (pnlCrossword.Left + pnlCrossword.Width - cOS.Pix(1)) - cOS.Pix(8), ClientRectangle.Height - iTopOffset - iBottomOffsetV7);
			}
			else
			{
				pnlCrossword.SetBounds(ClientRectangle.Width - iTextWidth, iTopOffset, iTextWidth, ClientRectangle.Height - iTopOffset - iBottomOffsetV7);
				// The grid starts at 8 px, and with a width of the panel's left minus 16 it ends 8
				// px short of the panel.
				MovePicCrossword(cOS.Pix(8), iTopOffset, pnlCrossword.Left - cOS.Pix(16), ClientRectangle.Height - iTopOffset - iBottomOffsetV7);
			}
			int PictureHeight = 0;
            if (vbShowSpecialChar | vbShowImeField)
			{
                // Both heights are added when both controls are shown, plus a 4 px gap between
                // them; that gap is not passed through cOS.Pix.
                int iSpecialCharHeightGross = (vbShowSpecialChar ? picSpecialChar.Height : 0) + (vbShowImeField ? txtImeField.Height : 0) + (vbShowSpecialChar & vbShowImeField ? 4 : 0);
				// The pair sits at the bottom of the panel, 2 px above its edge, across the panel
				// width less 16 px.
				MoveSpecialCharAndImeFieldY(cOS.Pix(8), pnlCrossword.Height - iSpecialCharHeightGross - cOS.Pix(2), iTextWidth - cOS.Pix(16), iSpecialCharHeightGross, vbShowSpecialChar, vbShowImeField);
				// Each direction gets an equal slice of the panel height, below the special-char
				// bar and IME field. Example, taking cOS.Pix(n) as n: panel height 465, nothing
				// extra, 4 directions gives (465 - 2) / 4 = 115, rounded down.
				PictureHeight = gV.DivFloor(pnlCrossword.Height - iSpecialCharHeightGross - cOS.Pix(2), viNDirecs);
			}
			else
			{
				PictureHeight = gV.DivFloor(pnlCrossword.Height - cOS.Pix(2), viNDirecs);
			}
			// Width of the panel's content after an 8 px margin on each side.
			int iContainerWidth = pnlCrossword.Width - cOS.Pix(16);
			for (int K = 0; K < viNDirecs; K += 1)
			{
				int iX = cOS.Pix(8);
				// Row K starts at K times PictureHeight. The button sits 3 px above that, so row
				// 0's button starts at -3.
				int iY = K * PictureHeight;
				gF.SetBoundsLocation(cmdDirec[K], iX + cOS.Pix(2), iY - cOS.Pix(3));
				// Labels and text panes are resized only while the computed size stays above 2 px.
				// Below that they keep their previous bounds, so no zero or negative size is set.
				if (iContainerWidth - cOS.Pix(32) > cOS.Pix(2))
				{
					lblWordsLeft[K].SetBounds(iX + cOS.Pix(32), iY + cOS.Pix(4), iContainerWidth - cOS.Pix(32), lblWordsLeft[K].Height);
				}
				if (PictureHeight - cOS.Pix(24) - cOS.Pix(6) > cOS.Pix(2) && iContainerWidth > cOS.Pix(2))
				{
                    picText[K].SetBounds(iX + cOS.Pix(1), iY + cOS.Pix(24) + cOS.Pix(1), iContainerWidth - cOS.Pix(2), PictureHeight - cOS.Pix(24) - cOS.Pix(6) - cOS.Pix(2));
					// The scrollbar covers the right edge of its pane with the same top and
					// height. BringToFront keeps it above the pane.
					vscText[K].SetBounds(picText[K].Right - vscText[K].Width, picText[K].Top, vscText[K].Width, picText[K].Height);
					vscText[K].BringToFront();
				}
			}
		}
        /// <summary>
        /// Places the clue panel as a full-width strip at the top (vjTextPos 2) or bottom, with the
        /// grid filling the rest. The strip is split into one column per direction, plus an extra
        /// column for the bar and IME field when they do not fit in a row.
        /// </summary>
        private void MoveElementsCrossVertical(int viTextSizePerc, int vjTextPos, bool vbShowSpecialChar, bool vbShowImeField, int viNDirecs)
		{
            int iTopOffset = gM.Skin.V7 ? cOS.Pix(16) : cOS.Pix(8);
            int iBottomOffsetV7 = cOS.Pix(8);
            // Panel height is the chosen percentage of the client height, rounded. Example: 500 px
            // at 20% gives 100.
            int iTextHeight = gV.DivRound(ClientRectangle.Height * viTextSizePerc, 100);
			if (vjTextPos == 2)
			{
				pnlCrossword.SetBounds(cOS.Pix(0), iTopOffset, ClientRectangle.Width, iTextHeight);
				// The grid starts one pixel above the strip's bottom and reaches down to the
				// bottom offset.
				MovePicCrossword(cOS.Pix(8), pnlCrossword.Bottom - cOS.Pix(1), ClientRectangle.Width - cOS.Pix(16), ClientRectangle.Height - (pnlCrossword.Bottom - cOS.Pix(1)) - iBottomOffsetV7);
			}
			else
			{
				pnlCrossword.SetBounds(cOS.Pix(0), ClientRectangle.Height - iBottomOffsetV7 - iTextHeight, ClientRectangle.Width, iTextHeight);
				// The grid runs from the top offset to one pixel below the strip's top,
				// overlapping it by one pixel.
				MovePicCrossword(cOS.Pix(8), iTopOffset, ClientRectangle.Width - cOS.Pix(16), pnlCrossword.Top - iTopOffset + cOS.Pix(1));
			}
			// Column width per direction. Example, taking cOS.Pix(n) as n: width 727 with 4
			// directions gives (727 - 10) / 4 = 179, rounded down.
			int dblPictureWidth = gV.DivFloor(pnlCrossword.Width - cOS.Pix(8) - cOS.Pix(2), viNDirecs);
			// Columns start with the full strip height. A row for the bar and IME field may take
			// part of it below.
			int PictureHeight = pnlCrossword.Height;
			if (vbShowSpecialChar | vbShowImeField)
			{
				// When the two controls share one row, the row needs only the taller of the two.
				int iSpecialCharHeightMax = Math.Max(vbShowSpecialChar ? picSpecialChar.Height : 0, vbShowImeField ? txtImeField.Height : 0);
				bool bStackVertically = false;
                // Places the bar and IME field side by side in a row under the columns only if the
                // remaining column height is positive and column width divided by that height is
                // below 8. Example: width 206 and remaining height 40 give 200 / 40 = 5, so they
                // go in a row. Otherwise they get an extra column of their own.
                if (PictureHeight - iSpecialCharHeightMax - cOS.Pix(8) - cOS.Pix(24) - cOS.Pix(1) > cOS.Pix(0) && (double)(dblPictureWidth - cOS.Pix(6)) / (PictureHeight - iSpecialCharHeightMax - cOS.Pix(8) - cOS.Pix(24) - cOS.Pix(1)) < 8)
				{
					bStackVertically = true;
				}
				if (bStackVertically)
				{
					MoveSpecialCharAndImeFieldX(cOS.Pix(8), pnlCrossword.Height - iSpecialCharHeightMax - cOS.Pix(2), pnlCrossword.Width - cOS.Pix(16), iSpecialCharHeightMax, vbShowSpecialChar, vbShowImeField);
					// The columns lose the row height plus two 8 px gaps.
					PictureHeight = pnlCrossword.Height - iSpecialCharHeightMax - cOS.Pix(8) - cOS.Pix(8);
				}
				else
				{
					iSpecialCharHeightMax = (vbShowSpecialChar ? picSpecialChar.Height : 0) + (vbShowImeField ? txtImeField.Height : 0) + (vbShowSpecialChar & vbShowImeField ? 4 : 0);
					// The extra column is made by dividing the width by one more than the number
					// of directions.
					dblPictureWidth = gV.DivFloor(pnlCrossword.Width - cOS.Pix(8) - cOS.Pix(2), viNDirecs + 1);
					if (vjTextPos == 2)
					{
						// The extra column starts after the last direction column. Example: width
						// 727 with 4 directions gives 717 / 5 = 143, rounded down, so it starts at
						// 8 + 4 * 143 = 580.
						MoveSpecialCharAndImeFieldY(cOS.Pix(8) + viNDirecs * dblPictureWidth, pnlCrossword.Height - iSpecialCharHeightMax - cOS.Pix(2), dblPictureWidth - cOS.Pix(6), iSpecialCharHeightMax, vbShowSpecialChar, vbShowImeField);
					}
					else
					{
						// With the panel at the bottom, the extra column starts at a fixed 32 px
						// from the panel top, not aligned to the bottom.
						MoveSpecialCharAndImeFieldY(cOS.Pix(8) + viNDirecs * dblPictureWidth, cOS.Pix(32), dblPictureWidth - cOS.Pix(6), iSpecialCharHeightMax, vbShowSpecialChar, vbShowImeField);
					}
				}
			}
			for (int K = 0; K < viNDirecs; K += 1)
			{
				// Column K starts at 8 + K * width. Example: a width of 179 puts column 2 at 366.
				int iX = cOS.Pix(8) + K * dblPictureWidth;
				int iY = cOS.Pix(8);
				gF.SetBoundsLocation(cmdDirec[K], iX + cOS.Pix(2), iY - cOS.Pix(3));
				// The label gets the column width less 32 px for the button and 6 px, and only if
				// that stays above 2 px.
				if (dblPictureWidth - cOS.Pix(32) - cOS.Pix(6) > cOS.Pix(2))
				{
					lblWordsLeft[K].SetBounds(iX + cOS.Pix(32), iY + cOS.Pix(4), dblPictureWidth - cOS.Pix(32) - cOS.Pix(6), lblWordsLeft[K].Height);
				}
				if (dblPictureWidth - cOS.Pix(6) > cOS.Pix(2) && PictureHeight - cOS.Pix(24) - cOS.Pix(1) > cOS.Pix(2))
				{
					picText[K].SetBounds(iX + cOS.Pix(1), iY + cOS.Pix(24) + cOS.Pix(1), dblPictureWidth - cOS.Pix(6) - cOS.Pix(2), PictureHeight - cOS.Pix(24) - cOS.Pix(1) - cOS.Pix(2));
					vscText[K].SetBounds(picText[K].Right - vscText[K].Width, picText[K].Top, vscText[K].Width, picText[K].Height);
					vscText[K].BringToFront();
				}
			}
		}
        /// <summary>
        /// Used by both crossword layouts. The word-search layout sets picCrossword itself and
        /// hides pnlControlsV7.
        /// </summary>
        private void MovePicCrossword(int viLeft, int viTop, int viWidth, int viHeight)
        {
            if (gM.Skin.V7)
			{
                int iOffset = cOS.Pix(8);
				int iHeight = pnlControlsV7.Height;
				// In the V7 skin, pnlControlsV7 takes a strip at the bottom of the given area and
				// picCrossword gets the height above it.
				pnlControlsV7.SetBounds(viLeft, viTop + viHeight - iHeight, viWidth, iHeight);
				picCrossword.SetBounds(viLeft, viTop, viWidth, viHeight - iHeight);
                // Width of the three buttons and two gaps, used to centre them. If the strip is
                // narrower than this sum, iStartLeft becomes negative and the row starts left of
                // the strip.
                int iSumOfWidths = cmdHint.Width + iOffset + cmdHint2.Width + iOffset + cmdSolveCrossV7.Width;
				// Centres the three V7 buttons. Example: width 544 with three 110 px buttons and
				// two 8 px gaps (346 in all) starts at (544 - 346) / 2 = 99.
				int iStartLeft = (pnlControlsV7.Width - iSumOfWidths) / 2;
				cmdHint.Left = iStartLeft;
				cmdHint2.Left = cmdHint.Right + iOffset;
				cmdSolveCrossV7.Left = cmdHint2.Right + iOffset;
			}
			else
			{
				picCrossword.SetBounds(viLeft, viTop, viWidth, viHeight);
			}
        }
        /// <summary>
        /// Places the list panel at the left for position 0, or else at the right, with the grid
        /// beside it. Inside the panel lstToFind keeps its top, lstFound is pinned to the bottom,
        /// and the two buttons sit between the lists.
        /// </summary>
        private void MoveElementsSearch(int viTextSizePerc, int vjTextPos)
		{
            int iTopOffset = gM.Skin.V7 ? cOS.Pix(16) : cOS.Pix(8);
            int iBottomOffsetV7 = cOS.Pix(8);
            int iTextWidth = gV.DivRound(ClientRectangle.Width * viTextSizePerc, 100);
			if (vjTextPos == 0)
			{
				pnlSearchPuzzle.SetBounds(cOS.Pix(0), iTopOffset, iTextWidth, ClientRectangle.Height - iTopOffset - iBottomOffsetV7);
				picCrossword.SetBounds(pnlSearchPuzzle.Right - cOS.Pix(1), iTopOffset, ClientRectangle.Width - (pnlSearchPuzzle.Left + pnlSearchPuzzle.Width - cOS.Pix(1)) - cOS.Pix(8), ClientRectangle.Height - iTopOffset - iBottomOffsetV7);
			}
			else
			{
				pnlSearchPuzzle.SetBounds(ClientRectangle.Width - iTextWidth, iTopOffset, iTextWidth, ClientRectangle.Height - iTopOffset - iBottomOffsetV7);
				// In the right-hand case the grid ends one pixel inside the panel's left edge.
				picCrossword.SetBounds(cOS.Pix(8), iTopOffset, pnlSearchPuzzle.Left - cOS.Pix(8) + cOS.Pix(1), ClientRectangle.Height - iTopOffset - iBottomOffsetV7);
			}
			int iContainerWidth = pnlSearchPuzzle.Width - cOS.Pix(16);
			// The V7 solve button is pinned to the panel bottom at content width. Outside V7 it is
			// still placed but hidden.
			cmdSolveSearchV7.SetBounds(cmdSolveSearchV7.Left, pnlSearchPuzzle.Height - cmdSolveSearchV7.Height, iContainerWidth, cmdSolveSearchV7.Height);
			cmdSolveSearchV7.Visible = gM.Skin.V7;
            // In V7 the lists end 8 px above the solve button. Otherwise they end at the panel
            // bottom.
            int iBottom = gM.Skin.V7 ? cmdSolveSearchV7.Top - cOS.Pix(8) : pnlSearchPuzzle.Height;
			// The two lists share the space left after labels and buttons equally. Example: bottom
			// 465 and list top 20 give (465 - 20 - 70) / 2 = 187, rounded down. At 16 px or less
			// nothing is resized.
			int iListHeight = gV.HalfFloor(iBottom - lstToFind.Top - cOS.Pix(70));
			if (iListHeight > cOS.Pix(16))
			{
				lstToFind.SetBounds(lstToFind.Left, lstToFind.Top, iContainerWidth, iListHeight);
				// Height is assigned first and then read back, so lstFound is placed by the height
				// the list box actually took. A list box with the default IntegralHeight may
				// adjust it.
				lstFound.Height = iListHeight;
				lstFound.SetBounds(lstFound.Left, iBottom - lstFound.Height - cOS.Pix(1), iContainerWidth, lstFound.Height);
				// The found label sits 18 px above the found list.
				lblFound.SetBounds(lblFound.Left, lstFound.Top - cOS.Pix(18), iContainerWidth, lblFound.Height);
				// cmdAutoFind and cmdBackToSearch get identical bounds halfway between the lists.
				// Their Visible flags decide which of the two is seen.
				cmdAutoFind.SetBounds(cmdAutoFind.Left, gV.HalfFloor(lstToFind.Bottom + lblFound.Top - cmdAutoFind.Height), iContainerWidth, cmdAutoFind.Height);
				cmdBackToSearch.SetBounds(cmdBackToSearch.Left, cmdAutoFind.Top, iContainerWidth, cmdAutoFind.Height);
			}
		}

        /// <summary>
        /// Puts the IME field at viLeft_px and the special-character bar to its right after a 4 px
        /// gap, in one row. With only the IME field, it takes the full width. With only the bar,
        /// the bar starts at viLeft_px.
        /// </summary>
        private void MoveSpecialCharAndImeFieldX(int viLeft_px, int viTop_px, int viWidth_px, int viHeight_px, bool vbShowSpecialChar, bool vbShowImeField)
		{
            int iOffset_px = cOS.Pix(4);
            int iMaxImeFieldWidth_px = cOS.Pix(200);
            int iImeFieldWidth_px = cOS.Pix(0);
            if (vbShowImeField)
            {
                if (vbShowSpecialChar)
                {
                    // When both are shown, the IME field takes half the width minus the gap, at
                    // most 200 px. The bar gets the rest, at least 2 px. Example: width 300 gives
                    // an IME field of 148 and a bar of 148 starting 152 to the right.
                    iImeFieldWidth_px = Math.Min(gV.HalfFloor(viWidth_px - iOffset_px), iMaxImeFieldWidth_px);
                }
                else
                {
                    iImeFieldWidth_px = viWidth_px;
                }
                MoveImeField(viLeft_px, viTop_px, iImeFieldWidth_px);
                iImeFieldWidth_px += iOffset_px;
            }
            if (vbShowSpecialChar)
            {
                picSpecialChar.SetBounds(viLeft_px + iImeFieldWidth_px, viTop_px, Math.Max(viWidth_px - iImeFieldWidth_px, cOS.Pix(2)), picSpecialChar.Height);
                picSpecialChar.Invalidate();
            }
        }
        /// <summary>
        /// Both controls get the full viWidth_px. Callers pass only the bar's height when the bar
        /// is shown alone, so it then lands at viTop_px.
        /// </summary>
        private void MoveSpecialCharAndImeFieldY(int viLeft_px, int viTop_px, int viWidth_px, int viHeight_px, bool vbShowSpecialChar, bool vbShowImeField)
		{
			if (vbShowImeField)
			{
				MoveImeField(viLeft_px, viTop_px, viWidth_px);
			}
			if (vbShowSpecialChar)
			{
				int iSpecialCharHeight = picSpecialChar.Height;
                // The bar is aligned to the bottom of the given height, while the IME field stays
                // at its top.
                picSpecialChar.SetBounds(viLeft_px, viTop_px + viHeight_px - iSpecialCharHeight, viWidth_px, iSpecialCharHeight);
			}
		}
		private void MoveImeField(int viLeft_px, int viTop_px, int viWidth_px)
		{
			// Centres the check box vertically against the text box and puts the text box directly
			// to its right.
			gF.SetBoundsLocation(chkImeField, viLeft_px, viTop_px + gV.HalfFloor(txtImeField.Height - chkImeField.Height));
            // The text box gets the width left after the check box, but never less than 2 px.
            txtImeField.SetBounds(chkImeField.Right, viTop_px, Math.Max(viWidth_px - chkImeField.Width, cOS.Pix(2)), txtImeField.Height);
		}

		/// <summary>
		/// The captions are rebuilt from the list counts, so any move between the lists must be
		/// followed by this call.
		/// </summary>
		private void SearchShowStat()
		{
            lblToFind.Text = mUI.Res(456, "Gesucht:") + gV.CultStr(lstToFind.Items.Count, true);
            lblFound.Text = mUI.Res(457, "Gefunden:") + gV.CultStr(lstFound.Items.Count, true);
		}
		/// <summary>
		/// When the IME field is visible it receives focus instead of the grid, so typed characters
		/// go into it.
		/// </summary>
		private void FocusPicCrossword()
		{
            if (Visible && Enabled)
			{
				if (txtImeField.Visible)
				{
					gF.SecureSetFocus(txtImeField);
				}
				else
				{
                    gF.SecureSetFocus(picCrossword);
				}
			}
		}
        /// <summary>
        /// Passing true also hides the auto-find button. LstToFindSelectedIndexChanged passes false
        /// because it may show that button itself.
        /// </summary>
        private void LstFoundLeave(bool vbHideCmdAutoFind)
        {
            gF.SetLst(lstFound, -1);
            cmdBackToSearch.Visible = false;
            if (vbHideCmdAutoFind)
            {
                cmdAutoFind.Visible = false;
            }
        }

        /// <summary>
        /// Called with false for each direction from Show, and with the tri-state result from
        /// ShowPosition.
        /// </summary>
        private void SetImageKey(int viIDirec, bool vbRev)
            {
                cmdDirec[viIDirec].Image = ArrowImage(viIDirec, vbRev);
            }

        /// <summary>
        /// vbRev selects the reversed arrow for a direction. Direction 1 uses a diagonal arrow when
        /// mU.PolygonsCount is 6. An index outside 0 to 3 reports an unexpected case and returns
        /// null.
        /// </summary>
        private Image ArrowImage(int viIDirec, bool vbRev)
            {
                if (vbRev)
                {
                    switch (viIDirec)
                    {
                        case 0:
                            {
                                return Vok.GUI.Win.Properties.Resources.V4_Training_Crossword_ArrowLeft;
                            }

                        case 1:
                            {
                                // With 6 polygons, reversed direction 1 shows right-up and forward
                                // direction 1 shows left-down. Otherwise they show up and down.
                                return (mU.PolygonsCount == 6) ? Vok.GUI.Win.Properties.Resources.V4_Training_Crossword_ArrowRightUp : Vok.GUI.Win.Properties.Resources.V4_Training_Crossword_ArrowUp;
                            }

                        case 2:
                            {
                                return Vok.GUI.Win.Properties.Resources.V4_Training_Crossword_ArrowLeftUp;
                            }

                        case 3:
                            {
                                return Vok.GUI.Win.Properties.Resources.V4_Training_Crossword_ArrowLeftDown;
                            }

                        default:
                            {
                                gM.UnexpectedCase();
                            }

                            break;
                    }
                }
                else
                {
                    switch (viIDirec)
                    {
                        case 0:
                            {
                                return Vok.GUI.Win.Properties.Resources.V4_Training_Crossword_ArrowRight;
                            }

                        case 1:
                            {
                                return (mU.PolygonsCount == 6) ? Vok.GUI.Win.Properties.Resources.V4_Training_Crossword_ArrowLeftDown : Vok.GUI.Win.Properties.Resources.V4_Training_Crossword_ArrowDown;
                            }

                        case 2:
                            {
                                return Vok.GUI.Win.Properties.Resources.V4_Training_Crossword_ArrowRightDown;
                            }

                        case 3:
                            {
                                return Vok.GUI.Win.Properties.Resources.V4_Training_Crossword_ArrowRightUp;
                            }

                        default:
                            {
                                gM.UnexpectedCase();
                            }

                            break;
                    }
                }
                return null;
            }

		/// <summary>
		/// Null when nothing is selected. Otherwise it is the text of the selected item.
		/// </summary>
		private string LstFoundCurItemText
		{
		    get
			{
                return lstFound.SelectedIndex >= 0 ? lstFound.Text : null;
			}
        }

		/// <summary>
		/// Null when lstToFind has no selection. LstToFindSelectedIndexChanged treats null or empty
		/// as a lost entry.
		/// </summary>
		private string LstToFindCurItemText
		{
            get
			{
                return lstToFind.SelectedIndex >= 0 ? lstToFind.Text : null;
			}
		}

        /// <summary>
        /// Returns null when cMonoProblem.CreateGraphicsProblem is set.
        /// </summary>
        private Graphics PicCrosswordCreateGraphics()
		{
			// ShowPosition calls this once and passes the result, while the other callers pass the
			// method itself, so each call made by mU creates a new Graphics.
			if (cMonoProblem.CreateGraphicsProblem)
			{
				return null;
			}
			return picCrossword.CreateGraphics();
		}
		/// <summary>
		/// Passed to mU as the callback that invalidates only a rectangle of the grid instead of
		/// the whole picture.
		/// </summary>
		private void PicCrosswordInvalidate(System.Drawing.Rectangle vrecRectangle)
		{
			picCrossword.Invalidate(vrecRectangle);
		}
		/// <summary>
		/// Height divided by width. Example: the designer size of 544 by 411 gives about 0.756.
		/// </summary>
		public float PicCrosswordRatio
		{
			get
			{
				// This is float division, so a zero client width yields Infinity or NaN rather
				// than an exception.
				return (float)picCrossword.ClientSize.Height / picCrossword.ClientSize.Width;
			}
		}
		public MenuStrip MainMenuStrip
		{
			get
			{
				return mnsMain;
			}
		}
		/// <summary>
		/// The four V7 buttons go through SymbolClicked, the same public command path, so each of
		/// their guards and mode checks applies here too.
		/// </summary>
		private void cmdHint_Click(System.Object sender, EventArgs e)
		{
			SymbolClicked(cFrame.nGen.Tipp);
		}
		private void cmdHint2_Click(System.Object sender, EventArgs e)
		{
			SymbolClicked(cFrame.nGen.Tipps);
		}
		private void cmdSolveCrossV7_Click(System.Object sender, EventArgs e)
		{
			SymbolClicked(cFrame.nGen.Solve);
		}
		/// <summary>
		/// Solve from word search also reaches SolveAll, which chooses SolveAllSearch by train
		/// type.
		/// </summary>
		private void cmdSolveSearchV7_Click(System.Object sender, EventArgs e)
		{
			SymbolClicked(cFrame.nGen.Solve);
		}
        /// <summary>
        /// Public entry for ending the unit. vbEndProgram is passed on to mU.Cancel3 and
        /// mU.ReturnFormUnit.
        /// </summary>
        public void Cancel(bool vbEndProgram = false)
		{
            Cancel2(vbEndProgram);
        }
        /// <summary>
        /// Returns false for commands this screen does not handle, so the caller can process them.
        /// Hint works only in crossword mode. Hint3 is accepted and does nothing.
        /// </summary>
        public bool SymbolClicked(cFrame.nGen veGen)
        {
            switch (veGen)
            {
                case cFrame.nGen.Back:
                    {
                        // Back ends the unit the same way Cancel does.
                        Cancel2();
                        break;
                    }

                case cFrame.nGen.Tipp:
                    {
                        // Only this command sets the guard here. For Tipps, SolveWord and
                        // CmdAutoFind1 check and set it themselves.
                        if (CrossTippVisible && !mbCalculating)
                        {
                            mbCalculating = true;
                            mU.SolveChar(PicCrosswordCreateGraphics, PicCrosswordInvalidate, mmuShowMistakes.Checked);
                            FocusPicCrossword();
                            mbCalculating = false;
                        }
                        break;
                    }

                case cFrame.nGen.Tipps:
                    {
                        if (CrossTippVisible)
                        {
                            SolveWord();
                        }
                        if (SearchTipp1Visible)
                        {
                            if (SearchTipp2Visible)
                            {
                                CmdAutoFind1();
                            }
                            else
                            {
                                // In word-search mode the hint needs a selected entry in the
                                // search list, which is when the auto-find button is visible.
                                mUI.MsgBoxWithProgramTitle(mUI.Res(1773, "Bitte klicken Sie zuerst einen Eintrag in der Liste der gesuchten Wörter an!"));
                            }
                        }
                        break;
                    }

                case cFrame.nGen.Stat:
                    {
                        // Stat is accepted and returns true with no action.
                        break;
                    }

                case cFrame.nGen.Pause:
                    {
                        mU.Pause();
                        break;
                    }

                case cFrame.nGen.Solve:
                    {
                        SolveAll();
                        break;
                    }

                // The direction filter commands clear the clue texts and redraw both the position
                // display and the grid.
                case cFrame.nGen.TextAN:
                case cFrame.nGen.IpaQU:
                case cFrame.nGen.TextQU:
                case cFrame.nGen.IpaAN:
                    {
                        mU.ClearDispTexts();
                        ShowPosition(true);
                        picCrossword.Invalidate();
                        break;
                    }

                default:
                    {
                        return false;
                    }
            }
            return true;
        }

        /// <summary>
        /// mU receives the grid drawing callbacks, and focus returns to the grid or the IME field
        /// afterwards.
        /// </summary>
        private void SolveWord()
		{
			if (mbCalculating)
			{
				return;
			}
			mbCalculating = true;
			mU.SolveWord2(PicCrosswordCreateGraphics, PicCrosswordInvalidate);
			FocusPicCrossword();
			mbCalculating = false;
		}
		private void SolveAll()
		{
			if (mbCalculating)
			{
				return;
			}
			// The guard is set only after confirmation, so declining leaves the state unchanged.
			// Refresh repaints the grid before the solve starts.
			gF.ValidateControls(this);
			if (!mU.ConfirmSolveAll())
			{
				return;
			}
			mbCalculating = true;
			picCrossword.Refresh();
			// Crosswords are solved by mU in one call. Word search solves entry by entry through
			// the lists, so both lists and their captions stay in step.
			if (mU.TrainType == gM.nTT.Cross)
			{
				mU.SolveAllCross();
				picCrossword.Invalidate();
				ShowPosition(true);
				FocusPicCrossword();
			}
			else
			{
				SolveAllSearch();
			}
			gM.OS.CursorSetDefault();
			mbCalculating = false;
		}
        /// <summary>
        /// Like Cancel, but it hands vNextAction to mU.Cancel3 and passes false for ending the
        /// program.
        /// </summary>
        public void CancelAndContinue(cFrameAction vNextAction)
        {
            Cancel2(false, vNextAction);
        }
        /// <summary>
        /// mU.Cancel3 chooses from the grid visibility, the save flag and the statistics whether to
        /// abort, save, evaluate or just hide. Unless it aborts, the panels and grid are hidden,
        /// the options are stored and the unit is returned.
        /// </summary>
        private void Cancel2(bool vbEndProgram = false, cFrameAction vNextAction = null)
        {
            gF.ValidateControls(this);
            // The unit is saved only in word-search mode and only while words remain to be found.
            // The found list is passed as the statistics.
            bool bSaveUnit = mU.TrainType == gM.nTT.Search && lstToFind.Items.Count > 0;
            string[] sStatArgs = mU.TrainType == gM.nTT.Search ? gF.LstToStringArray(lstFound) : null;
            uCrossword.nCancelResult r = mU.Cancel3(picCrossword.Visible, bSaveUnit, sStatArgs, vbEndProgram, vNextAction);
            switch (r)
            {
                case uCrossword.nCancelResult.Abort:
                    {
                        // Abort leaves the screen open and untouched.
                        return;
                    }

                case uCrossword.nCancelResult.SaveAndHide:
                    {
                        // The local save runs before the panels and form are hidden.
                        mU.SaveUnitLocal();
                        break;
                    }

                case uCrossword.nCancelResult.EvaluateAndHide:
                    {
                        mSession.W.WEvaluate.Show(mU.WEvaluateShowArgs());
                        break;
                    }

                case uCrossword.nCancelResult.Hide:
                    {
                        break;
                    }

                default:
                    {
                        gM.UnexpectedCase();
                        break;
                    }
            }
            // Hiding errors are reported but do not stop the rest of the close sequence.
            try
            {
                if (mU.TrainType == gM.nTT.Search)
                {
                    pnlSearchPuzzle.Visible = false;
                }
                else
                {
                    pnlCrossword.Visible = false;
                }
                picCrossword.Visible = false;
                mU.HideDisplay();
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex);
            }
            // Menu checks are written to the stored options before the form is hidden and the
            // unit is handed back.
            ToWinOpt();
            HideForm(true);
            mU.ReturnFormUnit(r, vbEndProgram);
            mU.EndShow();
        }
		/// <summary>
		/// Stored options go to the menus first, then mU applies its own part. Show and the options
		/// dialog both call this.
		/// </summary>
		private void OptionsSet()
		{
            FromWinOpt();
            mU.OptionsSet2();
		}
		/// <summary>
		/// Does nothing while already running or while the screen is hidden. A null result from mU
		/// ends it without changes.
		/// </summary>
		private void ShowPosition(bool vbAllowMediaPlay)
		{
			if (mbShowPositionBusy || !Visible)
			{
				return;
			}
			mbShowPositionBusy = true;
			// One Graphics is created for this call. While CreateGraphicsProblem is set, null is
			// passed instead.
			uCrossword.cShowPositionResult r = mU.ShowPosition2(PicCrosswordCreateGraphics(), PicCrosswordInvalidate, mmuShowMistakes.Checked, vbAllowMediaPlay);
			if (r == null)
			{
				mbShowPositionBusy = false;
				return;
			}
			// The loop covers four directions, however many the field uses.
			for (int iDirec = 0; iDirec < 4; iDirec += 1)
			{
				gV.nTriState t = r.AreDirectionsReverted[iDirec];
				// UseDefault leaves that direction's arrow image as it is.
				if (t != gV.nTriState.UseDefault)
				{
					SetImageKey(iDirec, t == gV.nTriState.True);
				}
				// Captions change only when the result carries remaining counts.
				if (r.RemainingEntriesInDirecs != null)
				{
					lblWordsLeft[iDirec].Text = r.RemainingWordCountCaption(iDirec, mUI);
				}
			}
			if (r.PlayHalf != null)
			{
				bool bCurrent = mbCalculating;
				mbCalculating = false;
				// Playback runs with the guard lifted and then restored, as in the key path.
				mU.PlayFirstMx3(r.PlayHalf, gM.nCT.QU, false, false);
				mbCalculating = bCurrent;
			}
			mbShowPositionBusy = false;
		}
		private void InsertSpecialChar(char vaChar)
		{
			// Characters that arrive while the screen or the grid is hidden are dropped.
			if (Visible && picCrossword.Visible)
			{
                Form_KeyPress(vaChar, false);
			}
		}
		/// <summary>
		/// Paired with PostOutputFrame, which calls mU.PauseEnd once the output is finished.
		/// </summary>
		public void PreOutputFrame(cSelection vSelection)
		{
			gF.ValidateControls(this);
			mU.PreOutputFrame2(vSelection);
		}
		public void PostOutputFrame()
		{
			mU.PauseEnd();
		}
		public void PauseTimers()
		{
		}

        /// <summary>
        /// Does nothing while mbCalculating is set. Callers that must play clear the flag around
        /// the call.
        /// </summary>
        private void SearchPlayAnswer()
		{
			if (!mbCalculating)
			{
                mU.SearchPlayAnswer2();
			}
		}
		/// <summary>
		/// Disposes the designer container, which holds ToolTip1. The base call disposes the child
		/// controls.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The bounds set here are only starting values, because MoveControls recomputes the
		/// panels, grid and lists. Each numbered group of controls shares one handler per event, so
		/// the handlers look up the index by sender. The checked font size 1, text position 3 and
		/// text size 1 match the defaults that ToWinOpt assumes.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtImeField = new System.Windows.Forms.TextBox();
            this.pnlCrossword = new System.Windows.Forms.Panel();
            this.chkImeField = new System.Windows.Forms.CheckBox();
            this.cmdDirec_3 = new System.Windows.Forms.Button();
            this.cmdDirec_2 = new System.Windows.Forms.Button();
            this.cmdDirec_1 = new System.Windows.Forms.Button();
            this.cmdDirec_0 = new System.Windows.Forms.Button();
            this.picSpecialChar = new System.Windows.Forms.PictureBox();
            this.vscText_3 = new System.Windows.Forms.VScrollBar();
            this.vscText_2 = new System.Windows.Forms.VScrollBar();
            this.vscText_1 = new System.Windows.Forms.VScrollBar();
            this.vscText_0 = new System.Windows.Forms.VScrollBar();
            this.picText_0 = new System.Windows.Forms.PictureBox();
            this.picText_2 = new System.Windows.Forms.PictureBox();
            this.lblWordsLeft_0 = new System.Windows.Forms.Label();
            this.lblWordsLeft_1 = new System.Windows.Forms.Label();
            this.lblWordsLeft_2 = new System.Windows.Forms.Label();
            this.lblWordsLeft_3 = new System.Windows.Forms.Label();
            this.picText_3 = new System.Windows.Forms.PictureBox();
            this.picText_1 = new System.Windows.Forms.PictureBox();
            this.pnlSearchPuzzle = new System.Windows.Forms.Panel();
            this.cmdSolveSearchV7 = new System.Windows.Forms.Button();
            this.lstToFind = new System.Windows.Forms.ListBox();
            this.lstFound = new System.Windows.Forms.ListBox();
            this.lblToFind = new System.Windows.Forms.Label();
            this.lblFound = new System.Windows.Forms.Label();
            this.cmdBackToSearch = new System.Windows.Forms.Button();
            this.cmdAutoFind = new System.Windows.Forms.Button();
            this.picCrossword = new System.Windows.Forms.PictureBox();
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.mmuUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuFont = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuFontSize_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuFontSize_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuFontSize_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuFontSize_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuFontSize_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuFontSize_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuText = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTextPos_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTextPos_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTextPos_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTextPos_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepTextSize = new System.Windows.Forms.ToolStripSeparator();
            this.mmuTextSize_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTextSize_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTextSize_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTextSize_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTextSize_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuMistakes = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuShowMistakes = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlControlsV7 = new System.Windows.Forms.Panel();
            this.cmdSolveCrossV7 = new System.Windows.Forms.Button();
            this.cmdHint2 = new System.Windows.Forms.Button();
            this.cmdHint = new System.Windows.Forms.Button();
            this.pnlCrossword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpecialChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picText_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picText_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picText_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picText_1)).BeginInit();
            this.pnlSearchPuzzle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCrossword)).BeginInit();
            this.mnsMain.SuspendLayout();
            this.pnlControlsV7.SuspendLayout();
            this.SuspendLayout();
            //
            //txtImeField
            //
            this.txtImeField.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtImeField.Location = new System.Drawing.Point(24, 360);
            this.txtImeField.Name = "txtImeField";
            this.txtImeField.Size = new System.Drawing.Size(32, 26);
            this.txtImeField.TabIndex = 133;
            this.ToolTip1.SetToolTip(this.txtImeField, "Geben Sie hier chinesische, japanische oder koreanische Zeichen ein, die ins Rät" + "selfeld eingetragen werden sollen§08459§");
            this.txtImeField.Visible = false;
            this.txtImeField.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtImeField_KeyPress);
            //
            //pnlCrossword
            //
            this.pnlCrossword.BackColor = System.Drawing.SystemColors.Control;
            this.pnlCrossword.Controls.Add(this.chkImeField);
            this.pnlCrossword.Controls.Add(this.txtImeField);
            this.pnlCrossword.Controls.Add(this.cmdDirec_3);
            this.pnlCrossword.Controls.Add(this.cmdDirec_2);
            this.pnlCrossword.Controls.Add(this.cmdDirec_1);
            this.pnlCrossword.Controls.Add(this.cmdDirec_0);
            this.pnlCrossword.Controls.Add(this.picSpecialChar);
            this.pnlCrossword.Controls.Add(this.vscText_3);
            this.pnlCrossword.Controls.Add(this.vscText_2);
            this.pnlCrossword.Controls.Add(this.vscText_1);
            this.pnlCrossword.Controls.Add(this.vscText_0);
            this.pnlCrossword.Controls.Add(this.picText_0);
            this.pnlCrossword.Controls.Add(this.picText_2);
            this.pnlCrossword.Controls.Add(this.lblWordsLeft_0);
            this.pnlCrossword.Controls.Add(this.lblWordsLeft_1);
            this.pnlCrossword.Controls.Add(this.lblWordsLeft_2);
            this.pnlCrossword.Controls.Add(this.lblWordsLeft_3);
            this.pnlCrossword.Controls.Add(this.picText_3);
            this.pnlCrossword.Controls.Add(this.picText_1);
            this.pnlCrossword.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlCrossword.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.pnlCrossword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlCrossword.Location = new System.Drawing.Point(0, 24);
            this.pnlCrossword.Name = "pnlCrossword";
            this.pnlCrossword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlCrossword.Size = new System.Drawing.Size(169, 465);
            this.pnlCrossword.TabIndex = 102;
            this.pnlCrossword.Visible = false;
            //
            //chkImeField
            //
            this.chkImeField.AutoSize = true;
            this.chkImeField.Checked = true;
            this.chkImeField.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImeField.Font = new System.Drawing.Font("Arial", 8.25f);
            this.chkImeField.Location = new System.Drawing.Point(8, 360);
            this.chkImeField.Name = "chkImeField";
            this.chkImeField.Size = new System.Drawing.Size(15, 14);
            this.chkImeField.TabIndex = 134;
            this.chkImeField.UseVisualStyleBackColor = true;
            this.chkImeField.Visible = false;
            this.chkImeField.CheckedChanged += new System.EventHandler(this.chkImeField_CheckedChanged);
            //
            //cmdDirec_3
            //
            this.cmdDirec_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdDirec_3.FlatAppearance.BorderSize = 0;
            this.cmdDirec_3.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.cmdDirec_3.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.cmdDirec_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDirec_3.Location = new System.Drawing.Point(10, 269);
            this.cmdDirec_3.Name = "cmdDirec_3";
            this.cmdDirec_3.Size = new System.Drawing.Size(27, 27);
            this.cmdDirec_3.TabIndex = 128;
            this.cmdDirec_3.UseVisualStyleBackColor = false;
            this.cmdDirec_3.Click += new System.EventHandler(this.cmdDirec_Click);
            //
            //cmdDirec_2
            //
            this.cmdDirec_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdDirec_2.FlatAppearance.BorderSize = 0;
            this.cmdDirec_2.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.cmdDirec_2.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.cmdDirec_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDirec_2.Location = new System.Drawing.Point(10, 181);
            this.cmdDirec_2.Name = "cmdDirec_2";
            this.cmdDirec_2.Size = new System.Drawing.Size(27, 27);
            this.cmdDirec_2.TabIndex = 127;
            this.cmdDirec_2.UseVisualStyleBackColor = false;
            this.cmdDirec_2.Click += new System.EventHandler(this.cmdDirec_Click);
            //
            //cmdDirec_1
            //
            this.cmdDirec_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdDirec_1.FlatAppearance.BorderSize = 0;
            this.cmdDirec_1.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.cmdDirec_1.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.cmdDirec_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDirec_1.Location = new System.Drawing.Point(10, 93);
            this.cmdDirec_1.Name = "cmdDirec_1";
            this.cmdDirec_1.Size = new System.Drawing.Size(27, 27);
            this.cmdDirec_1.TabIndex = 126;
            this.cmdDirec_1.UseVisualStyleBackColor = false;
            this.cmdDirec_1.Click += new System.EventHandler(this.cmdDirec_Click);
            //
            //cmdDirec_0
            //
            this.cmdDirec_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdDirec_0.FlatAppearance.BorderSize = 0;
            this.cmdDirec_0.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.cmdDirec_0.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.cmdDirec_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDirec_0.Location = new System.Drawing.Point(10, 5);
            this.cmdDirec_0.Name = "cmdDirec_0";
            this.cmdDirec_0.Size = new System.Drawing.Size(27, 27);
            this.cmdDirec_0.TabIndex = 125;
            this.cmdDirec_0.UseVisualStyleBackColor = false;
            this.cmdDirec_0.Click += new System.EventHandler(this.cmdDirec_Click);
            //
            //picSpecialChar
            //
            this.picSpecialChar.BackColor = System.Drawing.SystemColors.Window;
            this.picSpecialChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSpecialChar.Cursor = System.Windows.Forms.Cursors.Default;
            this.picSpecialChar.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.picSpecialChar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.picSpecialChar.Location = new System.Drawing.Point(60, 360);
            this.picSpecialChar.Name = "picSpecialChar";
            this.picSpecialChar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picSpecialChar.Size = new System.Drawing.Size(100, 21);
            this.picSpecialChar.TabIndex = 120;
            this.picSpecialChar.TabStop = false;
            this.picSpecialChar.Visible = false;
            this.picSpecialChar.Paint += new System.Windows.Forms.PaintEventHandler(this.picSpecialChar_Paint);
            this.picSpecialChar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSpecialChar_MouseDown);
            //
            //vscText_3
            //
            this.vscText_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.vscText_3.LargeChange = 1;
            this.vscText_3.Location = new System.Drawing.Point(149, 296);
            this.vscText_3.Maximum = 32767;
            this.vscText_3.Name = "vscText_3";
            this.vscText_3.Size = new System.Drawing.Size(12, 57);
            this.vscText_3.TabIndex = 11;
            this.vscText_3.Visible = false;
            this.vscText_3.ValueChanged += new System.EventHandler(this.vscText_ValueChanged);
            //
            //vscText_2
            //
            this.vscText_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.vscText_2.LargeChange = 1;
            this.vscText_2.Location = new System.Drawing.Point(149, 208);
            this.vscText_2.Maximum = 32767;
            this.vscText_2.Name = "vscText_2";
            this.vscText_2.Size = new System.Drawing.Size(12, 57);
            this.vscText_2.TabIndex = 8;
            this.vscText_2.Visible = false;
            this.vscText_2.ValueChanged += new System.EventHandler(this.vscText_ValueChanged);
            //
            //vscText_1
            //
            this.vscText_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.vscText_1.LargeChange = 1;
            this.vscText_1.Location = new System.Drawing.Point(149, 120);
            this.vscText_1.Maximum = 32767;
            this.vscText_1.Name = "vscText_1";
            this.vscText_1.Size = new System.Drawing.Size(12, 57);
            this.vscText_1.TabIndex = 5;
            this.vscText_1.Visible = false;
            this.vscText_1.ValueChanged += new System.EventHandler(this.vscText_ValueChanged);
            //
            //vscText_0
            //
            this.vscText_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.vscText_0.LargeChange = 1;
            this.vscText_0.Location = new System.Drawing.Point(149, 32);
            this.vscText_0.Maximum = 32767;
            this.vscText_0.Name = "vscText_0";
            this.vscText_0.Size = new System.Drawing.Size(12, 57);
            this.vscText_0.TabIndex = 2;
            this.vscText_0.Visible = false;
            this.vscText_0.ValueChanged += new System.EventHandler(this.vscText_ValueChanged);
            //
            //picText_0
            //
            this.picText_0.BackColor = System.Drawing.SystemColors.Window;
            this.picText_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.picText_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.picText_0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.picText_0.Location = new System.Drawing.Point(9, 33);
            this.picText_0.Name = "picText_0";
            this.picText_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picText_0.Size = new System.Drawing.Size(151, 55);
            this.picText_0.TabIndex = 1;
            this.picText_0.TabStop = false;
            this.picText_0.Click += new System.EventHandler(this.picText_Click);
            this.picText_0.Paint += new System.Windows.Forms.PaintEventHandler(this.picText_Paint);
            this.picText_0.Layout += new System.Windows.Forms.LayoutEventHandler(this.picText_Layout);
            this.picText_0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picText_MouseDown);
            this.picText_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picText_MouseMove);
            //
            //picText_2
            //
            this.picText_2.BackColor = System.Drawing.SystemColors.Window;
            this.picText_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.picText_2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.picText_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.picText_2.Location = new System.Drawing.Point(9, 209);
            this.picText_2.Name = "picText_2";
            this.picText_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picText_2.Size = new System.Drawing.Size(151, 55);
            this.picText_2.TabIndex = 7;
            this.picText_2.TabStop = false;
            this.picText_2.Click += new System.EventHandler(this.picText_Click);
            this.picText_2.Paint += new System.Windows.Forms.PaintEventHandler(this.picText_Paint);
            this.picText_2.Layout += new System.Windows.Forms.LayoutEventHandler(this.picText_Layout);
            this.picText_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picText_MouseDown);
            this.picText_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picText_MouseMove);
            //
            //lblWordsLeft_0
            //
            this.lblWordsLeft_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWordsLeft_0.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblWordsLeft_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWordsLeft_0.Location = new System.Drawing.Point(40, 12);
            this.lblWordsLeft_0.Name = "lblWordsLeft_0";
            this.lblWordsLeft_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWordsLeft_0.Size = new System.Drawing.Size(121, 17);
            this.lblWordsLeft_0.TabIndex = 0;
            this.lblWordsLeft_0.Text = "25 Wörter§00409§";
            this.lblWordsLeft_0.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblWordsLeft_0.Click += new System.EventHandler(this.lblWordsLeft_Click);
            //
            //lblWordsLeft_1
            //
            this.lblWordsLeft_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWordsLeft_1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblWordsLeft_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWordsLeft_1.Location = new System.Drawing.Point(40, 100);
            this.lblWordsLeft_1.Name = "lblWordsLeft_1";
            this.lblWordsLeft_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWordsLeft_1.Size = new System.Drawing.Size(121, 17);
            this.lblWordsLeft_1.TabIndex = 3;
            this.lblWordsLeft_1.Text = "25 Wörter§00410§";
            this.lblWordsLeft_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblWordsLeft_1.Click += new System.EventHandler(this.lblWordsLeft_Click);
            //
            //lblWordsLeft_2
            //
            this.lblWordsLeft_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWordsLeft_2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblWordsLeft_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWordsLeft_2.Location = new System.Drawing.Point(40, 188);
            this.lblWordsLeft_2.Name = "lblWordsLeft_2";
            this.lblWordsLeft_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWordsLeft_2.Size = new System.Drawing.Size(121, 17);
            this.lblWordsLeft_2.TabIndex = 6;
            this.lblWordsLeft_2.Text = "25 Wörter§00411§";
            this.lblWordsLeft_2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblWordsLeft_2.Click += new System.EventHandler(this.lblWordsLeft_Click);
            //
            //lblWordsLeft_3
            //
            this.lblWordsLeft_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWordsLeft_3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblWordsLeft_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWordsLeft_3.Location = new System.Drawing.Point(40, 276);
            this.lblWordsLeft_3.Name = "lblWordsLeft_3";
            this.lblWordsLeft_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWordsLeft_3.Size = new System.Drawing.Size(121, 17);
            this.lblWordsLeft_3.TabIndex = 9;
            this.lblWordsLeft_3.Text = "25 Wörter§00412§";
            this.lblWordsLeft_3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblWordsLeft_3.Click += new System.EventHandler(this.lblWordsLeft_Click);
            //
            //picText_3
            //
            this.picText_3.BackColor = System.Drawing.SystemColors.Window;
            this.picText_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.picText_3.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.picText_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.picText_3.Location = new System.Drawing.Point(9, 297);
            this.picText_3.Name = "picText_3";
            this.picText_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picText_3.Size = new System.Drawing.Size(151, 55);
            this.picText_3.TabIndex = 10;
            this.picText_3.TabStop = false;
            this.picText_3.Click += new System.EventHandler(this.picText_Click);
            this.picText_3.Paint += new System.Windows.Forms.PaintEventHandler(this.picText_Paint);
            this.picText_3.Layout += new System.Windows.Forms.LayoutEventHandler(this.picText_Layout);
            this.picText_3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picText_MouseDown);
            this.picText_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picText_MouseMove);
            //
            //picText_1
            //
            this.picText_1.BackColor = System.Drawing.SystemColors.Window;
            this.picText_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.picText_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.picText_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.picText_1.Location = new System.Drawing.Point(9, 121);
            this.picText_1.Name = "picText_1";
            this.picText_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picText_1.Size = new System.Drawing.Size(151, 55);
            this.picText_1.TabIndex = 4;
            this.picText_1.TabStop = false;
            this.picText_1.Click += new System.EventHandler(this.picText_Click);
            this.picText_1.Paint += new System.Windows.Forms.PaintEventHandler(this.picText_Paint);
            this.picText_1.Layout += new System.Windows.Forms.LayoutEventHandler(this.picText_Layout);
            this.picText_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picText_MouseDown);
            this.picText_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picText_MouseMove);
            //
            //pnlSearchPuzzle
            //
            this.pnlSearchPuzzle.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSearchPuzzle.Controls.Add(this.cmdSolveSearchV7);
            this.pnlSearchPuzzle.Controls.Add(this.lstToFind);
            this.pnlSearchPuzzle.Controls.Add(this.lstFound);
            this.pnlSearchPuzzle.Controls.Add(this.lblToFind);
            this.pnlSearchPuzzle.Controls.Add(this.lblFound);
            this.pnlSearchPuzzle.Controls.Add(this.cmdBackToSearch);
            this.pnlSearchPuzzle.Controls.Add(this.cmdAutoFind);
            this.pnlSearchPuzzle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlSearchPuzzle.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.pnlSearchPuzzle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlSearchPuzzle.Location = new System.Drawing.Point(0, 24);
            this.pnlSearchPuzzle.Name = "pnlSearchPuzzle";
            this.pnlSearchPuzzle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlSearchPuzzle.Size = new System.Drawing.Size(169, 465);
            this.pnlSearchPuzzle.TabIndex = 97;
            this.pnlSearchPuzzle.Visible = false;
            //
            //cmdSolveSearchV7
            //
            this.cmdSolveSearchV7.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSolveSearchV7.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSolveSearchV7.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cmdSolveSearchV7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSolveSearchV7.Location = new System.Drawing.Point(7, 425);
            this.cmdSolveSearchV7.Name = "cmdSolveSearchV7";
            this.cmdSolveSearchV7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSolveSearchV7.Size = new System.Drawing.Size(153, 33);
            this.cmdSolveSearchV7.TabIndex = 109;
            this.cmdSolveSearchV7.Text = "Auflösung§10157§";
            this.cmdSolveSearchV7.UseVisualStyleBackColor = false;
            this.cmdSolveSearchV7.Visible = false;
            this.cmdSolveSearchV7.Click += new System.EventHandler(this.cmdSolveSearchV7_Click);
            //
            //lstToFind
            //
            this.lstToFind.BackColor = System.Drawing.SystemColors.Control;
            this.lstToFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstToFind.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstToFind.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lstToFind.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lstToFind.FormattingEnabled = true;
            this.lstToFind.ItemHeight = 16;
            this.lstToFind.Location = new System.Drawing.Point(8, 20);
            this.lstToFind.Name = "lstToFind";
            this.lstToFind.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstToFind.Size = new System.Drawing.Size(153, 162);
            this.lstToFind.Sorted = true;
            this.lstToFind.TabIndex = 99;
            this.lstToFind.SelectedIndexChanged += new System.EventHandler(this.lstToFind_SelectedIndexChanged);
            //
            //lstFound
            //
            this.lstFound.BackColor = System.Drawing.SystemColors.Control;
            this.lstFound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstFound.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstFound.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lstFound.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lstFound.FormattingEnabled = true;
            this.lstFound.ItemHeight = 16;
            this.lstFound.Location = new System.Drawing.Point(8, 266);
            this.lstFound.Name = "lstFound";
            this.lstFound.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstFound.Size = new System.Drawing.Size(153, 146);
            this.lstFound.Sorted = true;
            this.lstFound.TabIndex = 98;
            this.lstFound.SelectedIndexChanged += new System.EventHandler(this.lstFound_SelectedIndexChanged);
            //
            //lblToFind
            //
            this.lblToFind.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblToFind.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblToFind.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblToFind.Location = new System.Drawing.Point(5, 0);
            this.lblToFind.Name = "lblToFind";
            this.lblToFind.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblToFind.Size = new System.Drawing.Size(153, 17);
            this.lblToFind.TabIndex = 101;
            this.lblToFind.Text = "Gesucht:§00415§";
            //
            //lblFound
            //
            this.lblFound.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFound.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblFound.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFound.Location = new System.Drawing.Point(5, 246);
            this.lblFound.Name = "lblFound";
            this.lblFound.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFound.Size = new System.Drawing.Size(153, 17);
            this.lblFound.TabIndex = 100;
            this.lblFound.Text = "Gefunden:§00416§";
            //
            //cmdBackToSearch
            //
            this.cmdBackToSearch.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBackToSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBackToSearch.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cmdBackToSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdBackToSearch.Location = new System.Drawing.Point(8, 200);
            this.cmdBackToSearch.Name = "cmdBackToSearch";
            this.cmdBackToSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBackToSearch.Size = new System.Drawing.Size(153, 33);
            this.cmdBackToSearch.TabIndex = 108;
            this.cmdBackToSearch.Text = "&Zurücknehmen§00413§";
            this.cmdBackToSearch.UseVisualStyleBackColor = false;
            this.cmdBackToSearch.Visible = false;
            this.cmdBackToSearch.Click += new System.EventHandler(this.cmdBackToSearch_Click);
            //
            //cmdAutoFind
            //
            this.cmdAutoFind.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAutoFind.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAutoFind.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cmdAutoFind.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAutoFind.Location = new System.Drawing.Point(8, 200);
            this.cmdAutoFind.Name = "cmdAutoFind";
            this.cmdAutoFind.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAutoFind.Size = new System.Drawing.Size(153, 33);
            this.cmdAutoFind.TabIndex = 107;
            this.cmdAutoFind.Text = "&Vorsagen§00414§";
            this.cmdAutoFind.UseVisualStyleBackColor = false;
            this.cmdAutoFind.Visible = false;
            this.cmdAutoFind.Click += new System.EventHandler(this.cmdAutoFind_Click);
            //
            //picCrossword
            //
            this.picCrossword.BackColor = System.Drawing.SystemColors.Control;
            this.picCrossword.Cursor = System.Windows.Forms.Cursors.Default;
            this.picCrossword.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.picCrossword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picCrossword.Location = new System.Drawing.Point(176, 24);
            this.picCrossword.Name = "picCrossword";
            this.picCrossword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picCrossword.Size = new System.Drawing.Size(544, 411);
            this.picCrossword.TabIndex = 69;
            this.picCrossword.TabStop = false;
            this.picCrossword.Paint += new System.Windows.Forms.PaintEventHandler(this.picCrossword_Paint);
            this.picCrossword.Layout += new System.Windows.Forms.LayoutEventHandler(this.picCrossword_Layout);
            this.picCrossword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCrossword_MouseDown);
            this.picCrossword.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picCrossword_MouseMove);
            this.picCrossword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picCrossword_MouseUp);
            //
            //mnsMain
            //
            this.mnsMain.BackColor = System.Drawing.SystemColors.Control;
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mmuUnit,
	this.mmuSettings,
	this.mmuFont,
	this.mmuText,
	this.mmuMistakes
});
            this.mnsMain.Location = new System.Drawing.Point(0, 0);
            this.mnsMain.Name = "mnsMain";
            this.mnsMain.Size = new System.Drawing.Size(727, 24);
            this.mnsMain.TabIndex = 103;
            this.mnsMain.Text = "MenuStrip1";
            this.mnsMain.Visible = false;
            //
            //mmuUnit
            //
            this.mmuUnit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mmuCancel
});
            this.mmuUnit.Name = "mmuUnit";
            this.mmuUnit.Size = new System.Drawing.Size(26, 20);
            this.mmuUnit.Text = "#";
            //
            //mmuCancel
            //
            this.mmuCancel.Name = "mmuCancel";
            this.mmuCancel.Size = new System.Drawing.Size(152, 22);
            this.mmuCancel.Text = "#";
            this.mmuCancel.Click += new System.EventHandler(this.mmuCancel_Click);
            //
            //mmuSettings
            //
            this.mmuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mmuOptions
});
            this.mmuSettings.Name = "mmuSettings";
            this.mmuSettings.Size = new System.Drawing.Size(26, 20);
            this.mmuSettings.Text = "#";
            //
            //mmuOptions
            //
            this.mmuOptions.Name = "mmuOptions";
            this.mmuOptions.Size = new System.Drawing.Size(152, 22);
            this.mmuOptions.Text = "#";
            this.mmuOptions.Click += new System.EventHandler(this.mmuOptions_Click);
            //
            //mmuFont
            //
            this.mmuFont.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mmuFontSize_0,
	this.mmuFontSize_1,
	this.mmuFontSize_2,
	this.mmuFontSize_3,
	this.mmuFontSize_4,
	this.mmuFontSize_5
});
            this.mmuFont.Name = "mmuFont";
            this.mmuFont.Size = new System.Drawing.Size(124, 20);
            this.mmuFont.Text = "&Schriftgröße§00421§";
            this.mmuFont.Visible = false;
            //
            //mmuFontSize_0
            //
            this.mmuFontSize_0.Name = "mmuFontSize_0";
            this.mmuFontSize_0.Size = new System.Drawing.Size(215, 22);
            this.mmuFontSize_0.Text = "&8 Punkte{{points}}§00422§";
            this.mmuFontSize_0.Click += new System.EventHandler(this.mmuFontSize_Click);
            //
            //mmuFontSize_1
            //
            this.mmuFontSize_1.Checked = true;
            this.mmuFontSize_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mmuFontSize_1.Name = "mmuFontSize_1";
            this.mmuFontSize_1.Size = new System.Drawing.Size(215, 22);
            this.mmuFontSize_1.Text = "&10 Punkte{{points}}§06377§";
            this.mmuFontSize_1.Click += new System.EventHandler(this.mmuFontSize_Click);
            //
            //mmuFontSize_2
            //
            this.mmuFontSize_2.Name = "mmuFontSize_2";
            this.mmuFontSize_2.Size = new System.Drawing.Size(215, 22);
            this.mmuFontSize_2.Text = "1&2 Punkte{{points}}§00424§";
            this.mmuFontSize_2.Click += new System.EventHandler(this.mmuFontSize_Click);
            //
            //mmuFontSize_3
            //
            this.mmuFontSize_3.Name = "mmuFontSize_3";
            this.mmuFontSize_3.Size = new System.Drawing.Size(215, 22);
            this.mmuFontSize_3.Text = "1&4 Punkte{{points}}§00425§";
            this.mmuFontSize_3.Click += new System.EventHandler(this.mmuFontSize_Click);
            //
            //mmuFontSize_4
            //
            this.mmuFontSize_4.Name = "mmuFontSize_4";
            this.mmuFontSize_4.Size = new System.Drawing.Size(215, 22);
            this.mmuFontSize_4.Text = "1&6 Punkte{{points}}§06378§";
            this.mmuFontSize_4.Click += new System.EventHandler(this.mmuFontSize_Click);
            //
            //mmuFontSize_5
            //
            this.mmuFontSize_5.Name = "mmuFontSize_5";
            this.mmuFontSize_5.Size = new System.Drawing.Size(215, 22);
            this.mmuFontSize_5.Text = "&20 Punkte{{points}}§06379§";
            this.mmuFontSize_5.Click += new System.EventHandler(this.mmuFontSize_Click);
            //
            //mmuText
            //
            this.mmuText.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mmuTextPos_0,
	this.mmuTextPos_1,
	this.mmuTextPos_2,
	this.mmuTextPos_3,
	this.mmuSepTextSize,
	this.mmuTextSize_0,
	this.mmuTextSize_1,
	this.mmuTextSize_2,
	this.mmuTextSize_3,
	this.mmuTextSize_4
});
            this.mmuText.Name = "mmuText";
            this.mmuText.Size = new System.Drawing.Size(111, 20);
            this.mmuText.Text = "&Textfelder§00426§";
            //
            //mmuTextPos_0
            //
            this.mmuTextPos_0.Name = "mmuTextPos_0";
            this.mmuTextPos_0.Size = new System.Drawing.Size(221, 22);
            this.mmuTextPos_0.Text = "Am &linken Rand§00427§";
            this.mmuTextPos_0.Click += new System.EventHandler(this.mmuTextPos_Click);
            //
            //mmuTextPos_1
            //
            this.mmuTextPos_1.Name = "mmuTextPos_1";
            this.mmuTextPos_1.Size = new System.Drawing.Size(221, 22);
            this.mmuTextPos_1.Text = "Am &rechten Rand§00428§";
            this.mmuTextPos_1.Click += new System.EventHandler(this.mmuTextPos_Click);
            //
            //mmuTextPos_2
            //
            this.mmuTextPos_2.Name = "mmuTextPos_2";
            this.mmuTextPos_2.Size = new System.Drawing.Size(221, 22);
            this.mmuTextPos_2.Text = "Am &oberen Rand§00429§";
            this.mmuTextPos_2.Click += new System.EventHandler(this.mmuTextPos_Click);
            //
            //mmuTextPos_3
            //
            this.mmuTextPos_3.Checked = true;
            this.mmuTextPos_3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mmuTextPos_3.Name = "mmuTextPos_3";
            this.mmuTextPos_3.Size = new System.Drawing.Size(221, 22);
            this.mmuTextPos_3.Text = "Am &unteren Rand§00430§";
            this.mmuTextPos_3.Click += new System.EventHandler(this.mmuTextPos_Click);
            //
            //mmuSepTextSize
            //
            this.mmuSepTextSize.Name = "mmuSepTextSize";
            this.mmuSepTextSize.Size = new System.Drawing.Size(218, 6);
            //
            //mmuTextSize_0
            //
            this.mmuTextSize_0.Name = "mmuTextSize_0";
            this.mmuTextSize_0.Size = new System.Drawing.Size(221, 22);
            this.mmuTextSize_0.Text = "&10% des Bildschirms§00431§";
            this.mmuTextSize_0.Click += new System.EventHandler(this.mmuTextSize_Click);
            //
            //mmuTextSize_1
            //
            this.mmuTextSize_1.Checked = true;
            this.mmuTextSize_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mmuTextSize_1.Name = "mmuTextSize_1";
            this.mmuTextSize_1.Size = new System.Drawing.Size(221, 22);
            this.mmuTextSize_1.Text = "1&5% des Bildschirms§00432§";
            this.mmuTextSize_1.Click += new System.EventHandler(this.mmuTextSize_Click);
            //
            //mmuTextSize_2
            //
            this.mmuTextSize_2.Name = "mmuTextSize_2";
            this.mmuTextSize_2.Size = new System.Drawing.Size(221, 22);
            this.mmuTextSize_2.Text = "&20% des Bildschirms§00433§";
            this.mmuTextSize_2.Click += new System.EventHandler(this.mmuTextSize_Click);
            //
            //mmuTextSize_3
            //
            this.mmuTextSize_3.Name = "mmuTextSize_3";
            this.mmuTextSize_3.Size = new System.Drawing.Size(221, 22);
            this.mmuTextSize_3.Text = "25% des &Bildschirms§00434§";
            this.mmuTextSize_3.Click += new System.EventHandler(this.mmuTextSize_Click);
            //
            //mmuTextSize_4
            //
            this.mmuTextSize_4.Name = "mmuTextSize_4";
            this.mmuTextSize_4.Size = new System.Drawing.Size(221, 22);
            this.mmuTextSize_4.Text = "&40% des Bildschirms§00435§";
            this.mmuTextSize_4.Click += new System.EventHandler(this.mmuTextSize_Click);
            //
            //mmuMistakes
            //
            this.mmuMistakes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
	this.mmuShowMistakes
});
            this.mmuMistakes.Name = "mmuMistakes";
            this.mmuMistakes.Size = new System.Drawing.Size(91, 20);
            this.mmuMistakes.Text = "&Fehler§00436§";
            //
            //mmuShowMistakes
            //
            this.mmuShowMistakes.Name = "mmuShowMistakes";
            this.mmuShowMistakes.Size = new System.Drawing.Size(163, 22);
            this.mmuShowMistakes.Text = "&Anzeigen§00437§";
            this.mmuShowMistakes.Click += new System.EventHandler(this.mmuShowMistakes_Click);
            //
            //pnlControlsV7
            //
            this.pnlControlsV7.Controls.Add(this.cmdSolveCrossV7);
            this.pnlControlsV7.Controls.Add(this.cmdHint2);
            this.pnlControlsV7.Controls.Add(this.cmdHint);
            this.pnlControlsV7.Font = new System.Drawing.Font("Arial", 8.25f);
            this.pnlControlsV7.Location = new System.Drawing.Point(176, 441);
            this.pnlControlsV7.Name = "pnlControlsV7";
            this.pnlControlsV7.Size = new System.Drawing.Size(544, 48);
            this.pnlControlsV7.TabIndex = 104;
            this.pnlControlsV7.Visible = false;
            //
            //cmdSolveCrossV7
            //
            this.cmdSolveCrossV7.Font = new System.Drawing.Font("Arial", 9.75f);
            this.cmdSolveCrossV7.Location = new System.Drawing.Point(292, 8);
            this.cmdSolveCrossV7.Name = "cmdSolveCrossV7";
            this.cmdSolveCrossV7.Size = new System.Drawing.Size(110, 40);
            this.cmdSolveCrossV7.TabIndex = 2;
            this.cmdSolveCrossV7.Text = "Auflösung§10158§";
            this.cmdSolveCrossV7.UseVisualStyleBackColor = true;
            this.cmdSolveCrossV7.Click += new System.EventHandler(this.cmdSolveCrossV7_Click);
            //
            //cmdHint2
            //
            this.cmdHint2.Font = new System.Drawing.Font("Arial", 9.75f);
            this.cmdHint2.Location = new System.Drawing.Point(176, 8);
            this.cmdHint2.Name = "cmdHint2";
            this.cmdHint2.Size = new System.Drawing.Size(110, 40);
            this.cmdHint2.TabIndex = 1;
            this.cmdHint2.Text = "&Wort vorsagen§10159§";
            this.cmdHint2.UseVisualStyleBackColor = true;
            this.cmdHint2.Click += new System.EventHandler(this.cmdHint2_Click);
            //
            //cmdHint
            //
            this.cmdHint.Font = new System.Drawing.Font("Arial", 9.75f);
            this.cmdHint.Location = new System.Drawing.Point(60, 8);
            this.cmdHint.Name = "cmdHint";
            this.cmdHint.Size = new System.Drawing.Size(110, 40);
            this.cmdHint.TabIndex = 0;
            this.cmdHint.Text = "&Tipp§10160§";
            this.cmdHint.UseVisualStyleBackColor = true;
            this.cmdHint.Click += new System.EventHandler(this.cmdHint_Click);
            //
            //wCrossword
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlControlsV7);
            this.Controls.Add(this.picCrossword);
            this.Controls.Add(this.pnlSearchPuzzle);
            this.Controls.Add(this.pnlCrossword);
            this.Controls.Add(this.mnsMain);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Location = new System.Drawing.Point(-4, 15);
            this.Name = "wCrossword";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(727, 533);
            this.Load += new System.EventHandler(this.Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form_Layout);
            this.pnlCrossword.ResumeLayout(false);
            this.pnlCrossword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpecialChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picText_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picText_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picText_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picText_1)).EndInit();
            this.pnlSearchPuzzle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCrossword)).EndInit();
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            this.pnlControlsV7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		    }
	}
}
