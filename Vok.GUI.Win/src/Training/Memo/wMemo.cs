/*
 * Shows a memory card game as a WinForms UserControl that handles layout, menus and painting,
 * while a uMemo object (mU) keeps the game state and takes all input. The constructor creates mU
 * with a callback for redrawing one card. It then builds four player slots from one set of
 * designer controls and passes them, the control block and the two text displays to mU.New2. Show
 * prepares a unit, restores or computes the card layout, then lays out and turns painting on;
 * FormShown runs after that. Form_Layout splits the client area between the player panel, two text
 * boxes and the card area picCard. mbInitializeDone, mbCalculating and mbPicCardAllowPaint decide
 * when layout and painting may run. Cancel2 ends a unit by saving, evaluating or just hiding, then
 * writes options back and hides the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core.Settings;
using Vok.Core.Frame;
using Vok.Core.Training;
using Vok.Core.Training.Memo;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.VP;
using Vok.GUI.Win.VP;
using Vok.Core.VF;
using Vok.GUI.Win.Training;
using Vok.GUI.Win.UI;
namespace Vok.GUI.Win.Training.Memo {
	/// <summary>
	/// Memory game view. Game state and rules live in mU; this control owns layout, menus and
	/// painting, and passes input on to mU.
	/// </summary>
	internal class wMemo : UserControl, Frame.IwFrameChildTrain {
		/// <summary>
		/// Identifies this view in the session calls for resources, colors, autoscaling, showing
		/// and hiding.
		/// </summary>
		const cForms.nForm meForm = cForms.nForm.Memo;
		const int miTEXT_SIZE_COUNT = 5;
		private uMemo mU;
		/// <summary>
		/// Form_Layout, both scroll handlers and the autoscale setters read this flag, so nothing
		/// reaches mU while construction is still running.
		/// </summary>
		private bool mbInitializeDone = false;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		private ToolStripMenuItem[] mmuTextSizes;
		/// <summary>
		/// Set by CalcGame and again for good by Cancel2. While it is true, Form_Layout places
		/// picCard but leaves painting off.
		/// </summary>
		private bool mbCalculating;
		/// <summary>
		/// While false, picCard_Paint only clears the desk color and picCard_Layout does not
		/// invalidate.
		/// </summary>
		private bool mbPicCardAllowPaint;
		/// <summary>
		/// Fixed at false, so only the branches that pin the player panel to the right edge ever
		/// run.
		/// </summary>
		const bool mbPNL_LEFT = false;

		private System.ComponentModel.IContainer components;
		private ToolTip ToolTip1;
		private Button cmdAddSentA2;
		private Button cmdAddSentA1;
		private Button cmdAddSentQ1;
		private Button cmdAddSentQ2;
		private Button cmdAddInfoA2;
		private Button cmdAddInfoA1;
		private Button cmdAddInfoQ1;
		private Button cmdAddInfoQ2;
		private Button cmdLogin_0;
		private Button cmdLogout_0;
		private Label lblPointsGiven;
		private Label lblPairs;
		private Label lblName_0;
		private Label lblFoundInfo_0;
		private Label lblPointsInfo_0;
		private Label lblFound_0;
		private Label lblPoints_0;
		private Panel pnlPlayer;
		private PictureBox picCard;
		private VScrollBar vscText_0;
		private PictureBox picText_0;
		private VScrollBar vscText_1;
		private PictureBox picText_1;
		private MenuStrip mnsMain;
		private ToolStripMenuItem mmuUnit;
		private ToolStripMenuItem mmuSettings;
		private ToolStripMenuItem mmuText;
		private ToolStripMenuItem mmuCards;
		private ToolStripMenuItem mmuCancel;
		private ToolStripMenuItem mmuOptions;
		private ToolStripMenuItem mmuTextSize_0;
		private ToolStripMenuItem mmuTextSize_1;
		private ToolStripMenuItem mmuTextSize_2;
		private ToolStripMenuItem mmuTextSize_3;
		private ToolStripMenuItem mmuTextSize_4;
		private ToolStripMenuItem mmuCardsHatch;
		private ToolStripMenuItem mmuCardsWmf;
		private ToolStripMenuItem mmuControl;
		private ToolStripMenuItem mmuControlAddInfoQ1;
		private ToolStripMenuItem mmuControlAddInfoQ2;
		private ToolStripMenuItem mmuControlAddSentQ1;
		private ToolStripMenuItem mmuControlAddSentQ2;
		private ToolStripMenuItem mmuControlAudioQ1;
		private ToolStripMenuItem mmuControlAudioQ2;
		private ToolStripSeparator mmuSepControlAddA;
		private ToolStripMenuItem mmuControlAddInfoA1;
		private ToolStripMenuItem mmuControlAddInfoA2;
		private ToolStripMenuItem mmuControlAddSentA1;
		private ToolStripMenuItem mmuControlAddSentA2;
		private ToolStripMenuItem mmuControlAudioA1;
		private ToolStripMenuItem mmuControlAudioA2;
		private Button cmdAudioQ1;
		private Button cmdAudioQ2;
		private Button cmdAudioA2;
		private Button cmdAudioA1;
		private Panel pnlControlBlock;
		private Button cmdTippV7;

		/// <summary>
		/// The order matters: mU must exist before the control block and player slots are wired to
		/// its handlers, and the designer controls must exist before they are wrapped.
		/// </summary>
		internal wMemo(cSessionWin vSession) {
			mSession = vSession;
			mUI = mSession.mUI;
			// mU is created before InitializeComponent and gets DrawOrInvalidateCard, so mU can
			// redraw a single card without repainting the whole picCard.
			mU = new uMemo(mSession, DrawOrInvalidateCard);
			// Builds every designer control and attaches the handlers. Its closing PerformLayout
			// raises Form_Layout, which returns at once because mbInitializeDone is still false.
			InitializeComponent();
			if (gM.Skin.V7) {
				cSkinWin.InitMenu(mnsMain);
			}
			cMonoProblemWin.InitializeComponent2(this);
			// Each text box is paired with its scrollbar here, and the pair is handed to mU in
			// New2.
			cVDispUI vdPicText0UI = new cVDispWin(mSession, picText_0, vscText_0);
			cVDispUI vdPicText1UI = new cVDispWin(mSession, picText_1, vscText_1);
			// InitializeComponent() löst Layout aus, also:
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			mmuTextSizes = new ToolStripMenuItem[] { mmuTextSize_0, mmuTextSize_1, mmuTextSize_2, mmuTextSize_3, mmuTextSize_4 };
			// mmuTextSizes, miTEXT_SIZE_COUNT and the switch in CurTextSizePerc must all keep the
			// same count. Adding a size means changing all three.
			gM.AssertTrue(mmuTextSizes.Length == miTEXT_SIZE_COUNT);

			// ------------------------------------------------------------------
			// 	CONTROL V5, V6: einmalige Initialisierung
			// ------------------------------------------------------------------
			cControlBlockWin controlBlock = new cControlBlockWin();
			// The three calls after Init each bind four buttons and four menu items to one mU
			// command handler, for info, sentences and audio.
			controlBlock.Init(ToolTip1, pnlPlayer, mmuControl);
			controlBlock.InitAddInfo(cmdAddInfoQ1, cmdAddInfoQ2, cmdAddInfoA1, cmdAddInfoA2, mmuControlAddInfoQ1, mmuControlAddInfoQ2, mmuControlAddInfoA1, mmuControlAddInfoA2, mU.CmdAddInfo);
			controlBlock.InitAddSent(cmdAddSentQ1, cmdAddSentQ2, cmdAddSentA1, cmdAddSentA2, mmuControlAddSentQ1, mmuControlAddSentQ2, mmuControlAddSentA1, mmuControlAddSentA2, mU.CmdAddSent);
			controlBlock.InitAudio(cmdAudioQ1, cmdAudioQ2, cmdAudioA1, cmdAudioA2, mmuControlAudioQ1, mmuControlAudioQ2, mmuControlAudioA1, mmuControlAudioA2, mU.CmdAudio);
			// ------------------------------------------------------------------

			// CONTROL V7 --------------------------------------------------------------
			pnlControlBlock.Visible = !gM.Skin.V7;
			cmdTippV7.Visible = gM.Skin.V7;
			if (gM.Skin.V7) {
				lblPairs.Top = 0;
				cmdTippV7.Top = lblPairs.Bottom + cOS.Pix(4);
			}
			if (gM.Skin.V7) {
				this.BackColor = cSkinWin.moCONTENT_BACK;
				pnlPlayer.BackColor = cSkinWin.moCONTENT_BACK;
			}
			// -------------------------------------------------------------------------

			SuspendLayout();

			// There are always four player slots. Slot 0 uses the designer controls; slots 1 to 3
			// are copies of them created below and start hidden.
			cMemoPlayerWin[] mPlayer = new cMemoPlayerWin[4];
			// Every slot gets the same two callbacks: mU.Login and this view's Logout, which may
			// pass the turn on.
			mPlayer[0] = new cMemoPlayerWin(0, mU.Login, Logout, lblName_0, lblFoundInfo_0, lblFound_0, lblPointsInfo_0, lblPoints_0, cmdLogin_0, cmdLogout_0);
			for (int i = 1; i <= 4 - 1; ++i) {
				int rowHeight = cOS.Pix(68);
				int xLeft = cOS.Pix(0);
				// Each copy is shifted down by one 68 px row. Slot 3, for example, sits 204 px
				// (scaled by cOS.Pix) below slot 0.
				int yTop = i * rowHeight;
				// si is the suffix for the new control names, so slot 2 gets, for example,
				// "lblName_" plus si.
				string si = gV.DataStr(i);
				Label lblName, lblFoundInfo, lblFound, lblPointsInfo, lblPoints;
				// Each control is created from its slot-0 template, shifted down by yTop.
				// BringToFront keeps each new control above the panel's other children.
				lblName = gF.NewLbl("lblName_" + si, lblName_0, pnlPlayer, lblName_0, xLeft, yTop, false);
				lblName.BringToFront();
				lblFoundInfo = gF.NewLbl("lblFoundInfo_" + si, lblFoundInfo_0, pnlPlayer, lblFoundInfo_0, xLeft, yTop, false);
				lblFoundInfo.BringToFront();
				lblFound = gF.NewLbl("lblFound_" + si, lblFound_0, pnlPlayer, lblFound_0, xLeft, yTop, false);
				lblFound.BringToFront();
				lblPointsInfo = gF.NewLbl("lblPointsInfo_" + si, lblPointsInfo_0, pnlPlayer, lblPointsInfo_0, xLeft, yTop, false);
				lblPointsInfo.BringToFront();
				lblPoints = gF.NewLbl("lblPoints_" + si, lblPoints_0, pnlPlayer, lblPoints_0, xLeft, yTop, false);
				lblPoints.BringToFront();
				Button cmdLogout = gF.NewCmd("cmdLogout_" + si, cmdLogout_0, pnlPlayer, cmdLogout_0, xLeft, yTop, null);
				cmdLogout.BringToFront();
				// The caption shows i + 1, so players are numbered from 1 for the user.
				Button cmdLogin = gF.NewCmd("cmdLogin_" + si, cmdLogin_0, pnlPlayer, cmdLogin_0, xLeft, yTop, gV.Tx(mUI.Res(2351, "Spieler &~1"), gV.CultStr(i + 1)));
				cmdLogin.BringToFront();
				mPlayer[i] = new cMemoPlayerWin(i, mU.Login, Logout, lblName, lblFoundInfo, lblFound, lblPointsInfo, lblPoints, cmdLogin, cmdLogout);
				mU.PlayerVisible(mPlayer[i], i, false);
			}
			// Tastenfolge
			int minTabIndex = mPlayer[0].CmdPlayerTabIndex;
			// Every slot gets slot 0's tab index. The assignment runs from 3 down to 0.
			for (int i = 3; i >= 0; i += -1) {
				mPlayer[i].CmdPlayerTabIndex = minTabIndex;
			}
			// Layout resumes without a forced pass. The real sizing happens later in Show.
			ResumeLayout(false);

			// CONTROL V7 --------------------------------------------------------------
			mControlsV7 = new cControlsV7Win(this, null, new Button[0]);
			// -------------------------------------------------------------------------

			cUIWin.Res(mSession, this, ToolTip1, meForm);
			mmuUnit.Text = mUI.NameOfMenu(cUI.nMenu.Unit);
			mmuCancel.Text = mUI.NameOfMenu(cUI.nMenu.UnitCancel);
			mmuSettings.Text = mUI.NameOfMenu(cUI.nMenu.Settings);
			mmuOptions.Text = mUI.NameOfMenu(cUI.nMenu.SettingsOptions);

			mSession.W.ResolveColors(this, meForm);
			InitControlsMmuCards();
			// mU gets the player slots, control block and text displays only after all of them are
			// fully built.
			mU.New2(controlBlock, vdPicText0UI, vdPicText1UI, mPlayer);
			// This is set only after New2. Until then, Form_Layout and the scroll handlers return
			// early and do not touch mU.
			mbInitializeDone = true;
		}
		/// <summary>
		/// The card menu shows only when mU has images and the session allows image cards. Show
		/// calls this again after CalcGame, since the game build can change whether images exist.
		/// </summary>
		private void InitControlsMmuCards() {
			bool hasImages = false;
			hasImages = mU.HasImages && mSession.mShow.Memo_CardsWmf;
			mmuCards.Visible = hasImages;
		}
		/// <summary>
		/// Runs once for each unit shown. PrepareShow must come first because the calls after it
		/// read mU's state for the new unit.
		/// </summary>
		internal void Show(uMemo.cShowArgs vArgs) {
			// Painting stays off during the whole setup. It is switched back on only after
			// FormLayout has sized picCard.
			mbPicCardAllowPaint = false;
			mU.PrepareShow(vArgs);
			// The hourglass stays on until FormShown resets the cursor.
			gM.OS.CursorSetHourglass();
			mmuSettings.Visible = mSession.mShow.Options;
			mmuOptions.Visible = mSession.mShow.Options;
			mmuText.Visible = mSession.mShow.Memo_TextSize;

			picText_0.Cursor = Cursors.Default;
			picText_1.Cursor = Cursors.Default;
			ClearLblPointsGiven();

			mU.CalcExp();
			// Loads the saved text size and card style before mU applies its options, so
			// ControlVis and the layout see the restored menu state.
			FromWinOpt(mSession.mWinOpt.mMemo, vArgs.IsContinueUnit);
			// If mU suggests hatching, that overrides the card style loaded from the options.
			if (mU.SuggestHatch) {
				MmuCardsHatchChecked = true;
			}
			// Both calls run after the text size and card style are set, and before the cards are
			// built or restored.
			mU.OptionsSet2();
			mU.ControlVis();
			if (vArgs.IsContinueUnit) {
				// Restoring also brings back the hatch setting saved with the unit and clears
				// mbCalculating.
				RestoreSavedUnit();
			} else {
				// This is the default layout: ratio 6/9 with one image count for questions and
				// answers. The image dialog falls back to the same values.
				CalcGame(6.0d / 9.0d, 1, 1);
				mU.InitPlayers();
			}
			mU.InitVDisplayAndTimers();
			ShowPairs();
			InitControlsMmuCards(); // nach CalcGame
			// Any positive value means the frame should be maximized before the first layout.
			if (mSession.mTrainOpt.mhWindowMaximize > 0) {
				vArgs.muFrame.MaximizeForm();
			}
			// This is the first full layout for the unit. Form_Layout may already turn painting on
			// here; the next line makes sure it is on either way.
			FormLayout();
			mbPicCardAllowPaint = true;
			mU.ShowCurPlayer();
			mSession.W.ShowFrameChildForm(meForm, this, mU, this);
		}

		/// <summary>
		/// Runs after Show, and resets the hourglass that Show set.
		/// </summary>
		public void FormShown() {
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.Memo);
		}

		#region       AutoScale
		/// <summary>
		/// The member is hidden with new, not overridden. Only calls made through a wMemo reference
		/// pass the autoscale hook; calls through a Control reference skip it.
		/// </summary>
		public new Size Size {
			get { return base.Size; }
			set {
				// The hook receives mbInitializeDone, so it can tell sizes set during construction
				// from later resizes.
				mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
		}
		public new Size ClientSize {
			get { return base.ClientSize; }
			set {
				mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}
		#endregion

		#region       Events
		/// <summary>
		/// The key is mapped through the training options. The second argument tells mU whether the
		/// key went down (true) or up (false), and mU's return value marks the event as handled.
		/// </summary>
		public void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			e.Handled = mU.KeyCommand(cTrainOptWin.GetKey(mSession.mTrainOpt, e), true);
		}
		public void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { }
		public void Form_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			e.Handled = mU.KeyCommand(cTrainOptWin.GetKey(mSession.mTrainOpt, e), false);
		}
		private void Form_Load(object sender, System.EventArgs e) { }
		/// <summary>
		/// A right click on the form background passes the turn on, but only while two halves are
		/// turned. Other clicks do nothing.
		/// </summary>
		private void Form_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button == MouseButtons.Right && mU.AreTwoHalvesTurned) {
				NextPlayer();
			}
		}
		/// <summary>
		/// Calls Form_Layout directly with a "Bounds" event for this control, so menu changes and
		/// resizes go through the same geometry code.
		/// </summary>
		private void FormLayout() {
			Form_Layout(this, new LayoutEventArgs(this, "Bounds")); // löst AutoScaling aus
		}
		private void Form_Layout(object sender, System.Windows.Forms.LayoutEventArgs e) {
			// This ignores layout during construction and layout events that do not concern this
			// control.
			// Under Mono the menu texts set in the constructor lay the form out before New2 and
			// PrepareShow; with no unit (no cards) yet there is nothing to lay out.
			if (!mbInitializeDone || mU.Cards == null || !gF.LayoutAffectsControl(e, this)) { return; }
			// The help refresh runs even when the view is hidden, because it comes before the
			// visibility check.
			mSession.RefreshHelpOnVF();
			if (!this.Visible) { return; }
			// Below 33 px the widths computed below could become zero or negative, so layout is
			// skipped.
			if (this.ClientRectangle.Width < cOS.Pix(33) || this.ClientRectangle.Height < cOS.Pix(33)) {
				return;
			}
			// Abstände
			int xGap = cOS.Pix(8);
			// The menu maps to 0, 10, 15, 25 or 40 percent, and 0 means the text boxes are hidden.
			int yPercent = CurTextSizePerc;
			mU.IsTextVisible = CurTextSizePerc > 0;
			// Textfelder
			// in X-Richtung: wenn pnlPlayer links bzw. rechts ist,
			// dann ist es in der Breite der Textfelder egal, ob Visible oder Not
			// wie breit wird ein Textfeld (von 2)?
			if (gV.Confirm(mbPNL_LEFT)) {
				pnlPlayer.Left = xGap;
			} else {
				// With mbPNL_LEFT false, the player panel is pinned to the right edge. For
				// example, 734 - 120 - 8 gives Left = 606.
				pnlPlayer.Left = this.ClientRectangle.Width - pnlPlayer.Width - xGap;
			}
			// With text at 0 percent, both boxes and both scrollbars are hidden and their bounds
			// are left as they were.
			if (yPercent == 0) {
				picText_0.Visible = false;
				vscText_0.Visible = false;
				picText_1.Visible = false;
				vscText_1.Visible = false;
			} else {
				// Text height is a share of the space below picText_0.Top. For example, (558 - 32)
				// * 15 / 100 = 78.9, floored to 78.
				int textHeight = gV.DivFloor((this.ClientRectangle.Height - picText_0.Top) * yPercent, 100);
				int xTextDiv2 = 0;
				if (gV.Confirm(mbPNL_LEFT)) {
					xTextDiv2 = gV.HalfFloor(this.ClientRectangle.Width - (pnlPlayer.Right + 3 * xGap));
					picText_0.SetBounds(pnlPlayer.Right + xGap, picText_0.Top, xTextDiv2, textHeight);
				} else {
					// Three gaps are taken off: the left margin, the gap between the boxes, and
					// the gap before the panel. For example, (606 - 24) / 2 = 291 px per box.
					xTextDiv2 = gV.HalfFloor(pnlPlayer.Left - 3 * xGap);
					picText_0.SetBounds(xGap, picText_0.Top, xTextDiv2, textHeight);
				}
				// The second box starts one gap after the first. For example, 8 + 291 + 8 puts it
				// at Left 307, and it ends at 598, which leaves 8 px before the panel at 606.
				picText_1.SetBounds(picText_0.Left + xTextDiv2 + xGap, picText_0.Top, xTextDiv2, textHeight);
				// Each scrollbar covers the right edge of its text box. BringToFront keeps it
				// above the box.
				vscText_0.SetBounds(picText_0.Right - vscText_0.Width, picText_0.Top, vscText_0.Width, picText_0.Height);
				vscText_0.BringToFront();
				vscText_1.SetBounds(picText_1.Right - vscText_1.Width, picText_1.Top, vscText_1.Width, picText_1.Height);
				vscText_1.BringToFront();
				// mU restyles the text displays only after both boxes have their new size.
				mU.SetPicStyles();
				picText_0.Visible = true;
				picText_1.Visible = true;
			}

			// Painting is off while picCard changes bounds. It stays off if a CalcGame is running,
			// so half-computed cards are never drawn.
			mbPicCardAllowPaint = false;
			const int yBottom = 0;
			// picText_0.Left serves as the card area's left margin, even when the text boxes are
			// hidden; it then keeps the Left from the last layout or from the designer.
			int tempLeft = picText_0.Left;
			// With text hidden, the card area starts where the text boxes would be. Otherwise it
			// starts 16 px below them.
			int tempTop = picText_0.Top + (yPercent == 0 ? yBottom : (picText_0.Height + cOS.Pix(16)));
			if (gV.Confirm(mbPNL_LEFT)) {
				picCard.SetBounds(tempLeft, tempTop, this.ClientRectangle.Width - tempLeft - (tempLeft - pnlPlayer.Right), this.ClientRectangle.Height - tempTop);
			} else {
				// The left margin is repeated before the player panel. For example, 606 - 2 * 8
				// gives a width of 590.
				picCard.SetBounds(tempLeft, tempTop, pnlPlayer.Left - 2 * tempLeft, this.ClientRectangle.Height - tempTop);
			}
			if (mbCalculating) { return; }
			mbPicCardAllowPaint = true;
			// mU places the cards for the new picCard size before the full repaint is requested.
			mU.Form_Layout2();
			picCard.Invalidate();
		}

		#region         Menu
		private void mmuCancel_Click(System.Object sender, System.EventArgs e) {
			Cancel2();
		}
		/// <summary>
		/// This only switches the drawing style; the cards are not recomputed.
		/// </summary>
		private void mmuCardsHatch_Click(System.Object sender, System.EventArgs e) {
			MmuCardsHatchChecked = true;
			FormLayout();
		}
		private void mmuCardsWmf_Click(System.Object sender, System.EventArgs e) {
			MmuCardsHatchChecked = false;
			// Once the game has started, only the drawing style changes. Before that, the image
			// dialog may rebuild the whole game.
			if (mU.GameStarted) {
				// nur neu zeichnen:
				FormLayout();
			} else {
				// The game is rebuilt only if the image dialog's Show returns true. Otherwise the
				// card area is just repainted with the new style.
				if (mSession.W.WMemoImages.Show(mU.WMemoImagesShowArgs())) {
					gM.OS.CursorSetHourglass();
					if (mU.HasImagesForQAndA) {
						// The ratio and the image counts for questions and answers come from the
						// image choices the dialog just made.
						CalcGame(mU.Wmfs.MidRatio, mU.Wmfs.ImageCountForQ, mU.Wmfs.ImageCountForA);
					} else {
						// Paare fehlen!
						MmuCardsHatchChecked = true;
						CalcGame(6 / 9.0d, 1, 1);
					}
					gM.OS.CursorSetDefault();
				}
				picCard.Invalidate();
			}
		}
		/// <summary>
		/// Has a setter only. It keeps the two card items opposite, so exactly one of them is
		/// checked.
		/// </summary>
		private bool MmuCardsHatchChecked {
			set {
				mmuCardsHatch.Checked = value;
				mmuCardsWmf.Checked = !value;
			}
		}
		/// <summary>
		/// mU gets the options first, then OptionsChanged and a relayout follow the dialog's Show
		/// call.
		/// </summary>
		private void mmuOptions_Click(System.Object sender, System.EventArgs e) {
			uOptions.cShowArgs showArgs = mU.PrepareOptions();
			mSession.W.WOptions.Show(showArgs);
			mU.OptionsChanged();
			FormLayout();
		}
		/// <summary>
		/// Shared by all five size items. The clicked item becomes the only checked one.
		/// </summary>
		private void mmuTextSize_Click(System.Object sender, System.EventArgs e) {
			// If the sender is not in the array, IndexOf returns -1. All items are then unchecked,
			// and CurTextSizePerc returns 15.
			int iClick = Array.IndexOf(mmuTextSizes, sender);
			for (int i = 0; i < miTEXT_SIZE_COUNT; i++) {
				mmuTextSizes[i].Checked = i == iClick;
			}
			mU.IsTextVisible = CurTextSizePerc > 0;
			FormLayout();
		}
		#endregion

		#region     PicCard
		/// <summary>
		/// Repaints picCard on its own layout events, but only once painting has been allowed.
		/// </summary>
		private void picCard_Layout(object sender, System.Windows.Forms.LayoutEventArgs e) {
			// Layout: bei Hoch- Runterzählen, wenn nicht gerade Show()
			if (mbPicCardAllowPaint) {
				picCard.Invalidate();
			}
		}
		private void picCard_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
			// A click after the last pair has been found ends the game.
			if (mU.RemainingPairsCount == 0) {
				Cancel2();
				return;
			}
			// When two halves are turned, the click first passes the turn on. A left click then
			// goes on to turn a card in the same call.
			if (mU.AreTwoHalvesTurned) {
				NextPlayer();
			}
			if (e.Button != MouseButtons.Left) { return; }
			// CardOfPos turns the click point into a card. A null result means the click turned
			// nothing, and the labels stay as they are.
			uMemo.cTurnCardResult turnCardRes = mU.TurnCard(mU.Cards.CardOfPos(e.X, e.Y));
			if (turnCardRes == null) { return; }
			// A changed pair count refreshes the remaining-pairs label and drops the "..." from
			// the image menu caption.
			if (turnCardRes.HasPairCountChanged) {
				ShowPairs();
				mmuCardsWmf.Text = mUI.Res(2360, "&Bilder");
			}
			if (turnCardRes.PointsGiven > 0) {
				lblPointsGiven.Text = gV.Tx(mUI.Res(2361, "~1 Punkte{{points}}"), gV.CultStr(turnCardRes.PointsGiven));
				cMemoPlayerUI player = turnCardRes.Player;
				// This centres the points label vertically on the player's points text.
				gF.SetBoundsLocation(lblPointsGiven, player.LblPointsTextBounds.Left, player.LblPointsTextBounds.Top - gV.HalfFloor(lblPointsGiven.Height - player.LblPointsTextBounds.Height));
				// The points label takes the color of a matching card.
				lblPointsGiven.BackColor = mSession.mColors.Col(cColors.nType.MemoCardRight);
				lblPointsGiven.Visible = true;
				lblPointsGiven.BringToFront();
			}
		}

		#endregion

		/// <summary>
		/// The four text box handlers pass on 0 or 1 to tell mU which box raised the event. A
		/// mouse-down also passes whether it was the left button and whether Shift is held.
		/// </summary>
		private void picText_0_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			mU.PicText_MouseDown(0, e.X, e.Y, e.Button == MouseButtons.Left, gF.ShiftPressed());
		}
		private void picText_0_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			mU.PicText_MouseMove(0, e.X, e.Y);
		}
		private void picText_0_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			mU.PicText_Paint(new cGraphicsWin(e.Graphics), 0);
		}
		private void picText_1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			mU.PicText_MouseDown(1, e.X, e.Y, e.Button == MouseButtons.Left, gF.ShiftPressed());
		}
		private void picText_1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			mU.PicText_MouseMove(1, e.X, e.Y);
		}
		private void picText_1_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			mU.PicText_Paint(new cGraphicsWin(e.Graphics), 1);
		}

		private void picCard_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// The background is always cleared, even while painting is off, so stale cards do not
			// stay visible.
			e.Graphics.Clear(mSession.mColors.Col(cColors.nType.MemoDesk));
			if (!mbPicCardAllowPaint) { return; }
			// mU gets the graphics, the current card area size, the card style and whether the
			// player panel is visible before any card is drawn.
			mU.PreparePaint(e.Graphics, picCard.ClientSize, mmuCardsHatch.Checked, pnlPlayer.Visible);
			foreach (cMemoCard vCard in mU.Cards.mCards) {
				DrawCard(e.Graphics, vCard);
			}
		}
		/// <summary>
		/// Both scroll handlers ignore value changes while the constructor is still running,
		/// including those from the designer.
		/// </summary>
		private void vscText_0_ValueChanged(System.Object sender, System.EventArgs e) {
			if (mbInitializeDone) { mU.VscText_ValueChanged(0); }
		}
		private void vscText_1_ValueChanged(System.Object sender, System.EventArgs e) {
			if (mbInitializeDone) { mU.VscText_ValueChanged(1); }
		}

		#endregion


		/// <summary>
		/// Turns saved window options into menu checks and image choices. ToWinOpt writes the same
		/// fields back in the same encoding.
		/// </summary>
		private void FromWinOpt(cWinOptMemo vOpt, bool vbContinueUnit) {
			// mhTextHeightPerc holds the menu index 0 to 4, not a percentage. The clamp guards
			// against out-of-range stored values.
			int sel = gV.MinMaxInt(vOpt.mhTextHeightPerc, 0, miTEXT_SIZE_COUNT - 1);
			for (int i = 0; i < miTEXT_SIZE_COUNT; i++) {
				mmuTextSizes[i].Checked = i == sel;
			}
			mU.IsTextVisible = CurTextSizePerc > 0;
			if (vbContinueUnit) {
				// This runs before the card style and Wmf halves below are reloaded, so it writes
				// their current state into vOpt.
				ToWinOpt(vOpt);
			}
			// Karten
			mmuCardsHatch.Checked = vOpt.mhCardStyle == 0;
			mmuCardsWmf.Checked = !mmuCardsHatch.Checked;

			//Wmf-Bilder auf neuestem Stand!
			mU.Wmfs.mHalfQU = new cMemoWmfsHalf(vOpt.msWmfChoice[0]);
			mU.Wmfs.mHalfAN = new cMemoWmfsHalf(vOpt.msWmfChoice[1]);
		}

		private void ToWinOpt(cWinOptMemo vOpt) {
			// The last checked item wins. If none is checked, index 1 is stored.
			int iMax = 1;
			for (int i = 0; i < miTEXT_SIZE_COUNT; i++) {
				if (mmuTextSizes[i].Checked) {
					iMax = i;
				}
			}
			vOpt.mhTextHeightPerc = (Int16)iMax;

			// Karten
			vOpt.mhCardStyle = (Int16)(mmuCardsHatch.Checked ? 0 : 1);

			//Wmf-Bilder auf neuestem Stand!
			vOpt.msWmfChoice[0] = mU.Wmfs.mHalfQU.ToWinOpt();
			vOpt.msWmfChoice[1] = mU.Wmfs.mHalfAN.ToWinOpt();
		}
		private void HideForm(bool vbClose) {
			mSession.W.FormHide(this, meForm, vbClose);
		}
		private void ClearLblPointsGiven() {
			lblPointsGiven.Visible = false;
			lblPointsGiven.Text = "";
		}
		#region         Frame
		public MenuStrip MainMenuStrip => mnsMain;
		/// <summary>
		/// mU calls this for each single card it needs to redraw, so it never has to repaint the
		/// whole picCard.
		/// </summary>
		private void DrawOrInvalidateCard(cMemoCard vCard) {
			// Here the card is only invalidated and drawn later in picCard_Paint. Otherwise it is
			// drawn at once with a temporary Graphics.
			if (Core.cMonoProblem.CreateGraphicsProblem) {
				picCard.Invalidate(vCard.InvalidationRectangle());
			} else {
				// The temporary Graphics is disposed as soon as the card has been drawn.
				using (System.Drawing.Graphics g = picCard.CreateGraphics()) {
					DrawCard(g, vCard);
				}
			}
		}

		/// <summary>
		/// Images are drawn only when mU has images and hatching is off. Both image callbacks come
		/// from the image dialog, one for question images and one for answer images. The card text
		/// is always drawn over the card last.
		/// </summary>
		private void DrawCard(Graphics g, cMemoCard vCard) {
			if (mU.HasImages && !mmuCardsHatch.Checked) {
				vCard.Paint(mSession, g, mSession.mColors,
						   new cMemoCard.GetImage(mSession.W.WMemoImages.PicForQImage),
						   new cMemoCard.GetImage(mSession.W.WMemoImages.PicForAImage)
						   );
			} else {
				vCard.Paint(mSession, g, mSession.mColors);
			}
			mU.DrawTextOnCard(g, vCard);
		}

		private void cmdTippV7_Click(object sender, EventArgs e) {
			SymbolClicked(cFrame.nGen.Tipp);
		}

		#endregion
		#region       Send

		/// <summary>
		/// This is the external entry point; it always goes through Cancel2.
		/// </summary>
		public void Cancel(bool vbEndProgram = false) {
			Cancel2(vbEndProgram);
		}
		#endregion

		private void ShowPairs() {
			lblPairs.Text = mU.RemainingPairsText;
		}

		/// <summary>
		/// Runs before every local save, so the stored unit carries the current card style.
		/// </summary>
		private void PrepareUnitSave() {
			// The hatch state is kept with the saved unit, so resuming restores the card style.
			mU.Wmfs.mbMmuCardsHatchChecked = mmuCardsHatch.Checked;
			mU.PrepareUnitSave2();
		}

		/// <summary>
		/// Clearing mbCalculating lets the next Form_Layout turn painting back on after a restore.
		/// </summary>
		private void RestoreSavedUnit() {
			MmuCardsHatchChecked = mU.Wmfs.mbMmuCardsHatchChecked;
			mU.RestoreSavedUnit2();
			mbCalculating = false;
		}

		/// <summary>
		/// Rebuilds the whole card set for the current picCard size. vdMidRatio and the two counts
		/// are passed on unchanged to mU.CalcGame2.
		/// </summary>
		private void CalcGame(double vdMidRatio, int viNForQ, int viNForA) {
			// While this is true, Form_Layout does not re-enable painting. Every path through here
			// must reset it.
			mbCalculating = true;
			// After pairs have been found, the caption loses the "..." (see picCard_MouseDown).
			mmuCardsWmf.Text = mUI.Res(2362, "&Bilder ...");
			InitControlsMmuCards();
			// The size comes from picCard as it is now, so the cards fit the area from the last
			// layout.
			mU.CalcGame2(vdMidRatio, viNForQ, viNForA, picCard.ClientSize);
			mbCalculating = false;
		}

		/// <summary>
		/// Index 3 checked, for example, gives 25. At a client height of 558 with Top 32, that
		/// makes the text boxes (526 * 25) / 100 = 131 px high.
		/// </summary>
		private int CurTextSizePerc {
			get {
				// When the text size menu is hidden, the boxes always take 15 %.
				if (!mSession.mShow.Memo_TextSize) { return 15;/*wenn sie nicht angezeigt wird, nicht so wichtig*/
				}
				for (int i = 0; i < miTEXT_SIZE_COUNT; i++) {
					if (mmuTextSizes[i].Checked) {
						switch (i) {
							case 0:
								return 0;
							case 1:
								return 10;
							case 2:
								return 15;
							case 3:
								return 25;
							case 4:
								return 40;
						}
					}
				}
				// This is the same 15 % used when no size item is checked.
				return 15;
			}
		}

		/// <summary>
		/// Saves only when the session reports a save is due, so calling it often does nothing
		/// extra.
		/// </summary>
		private void AutoSaveCheck() {
			if (mSession.IsAutoSaveDue) {
				SaveUnitLocal();
			}
		}

		private void SaveUnitLocal() {
			PrepareUnitSave();
			mU.SaveUnitLocal2();
		}

		/// <summary>
		/// Clears the points label after the turn passes, so a new turn never shows the last
		/// player's points.
		/// </summary>
		private void NextPlayer() {
			mU.NextPlayer2();
			ClearLblPointsGiven();
			// Autosave is checked on every change of player.
			AutoSaveCheck();
		}

		/// <summary>
		/// Wired as the logout callback of every player slot.
		/// </summary>
		private void Logout(cMemoPlayerUI vPlayerUI) {
			// The turn passes on only when mU reports it should, after the logout.
			if (mU.Logout2(vPlayerUI)) {
				NextPlayer();
			}
		}

		#region     Frame2

		/// <summary>
		/// Returns true for every symbol in the switch, even those that do nothing, such as Cont.
		/// The four text and IPA symbols only trigger a relayout.
		/// </summary>
		public bool SymbolClicked(cFrame.nGen veGen) {
			switch (veGen) {
				case cFrame.nGen.Back:
					Cancel2();
					break;
				case cFrame.nGen.Pause:
					mU.Pause();
					break;
				case cFrame.nGen.Tipp:
					mU.CmdCheat();
					break;
				case cFrame.nGen.TextQU:
				case cFrame.nGen.TextAN:
				case cFrame.nGen.IpaQU:
				case cFrame.nGen.IpaAN:
					// CONTROL V7 ------------------------------------------------
					FormLayout();
					// -----------------------------------------------------------
					break;
				case cFrame.nGen.Cont:
					break;
				// Returning false leaves unknown symbols to the caller.
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// The next frame action goes on to mU.Cancel3 and shapes its result.
		/// </summary>
		public void CancelAndContinue(cFrameAction vNextAction) {
			Cancel2(vNextAction: vNextAction);
		}

		/// <summary>
		/// Abort returns at once and the view stays open. Every other result goes on to tear down
		/// and hide the form.
		/// </summary>
		private void Cancel2(bool vbEndProgram = false, cFrameAction vNextAction = null) {
			uMemo.nCancelResult cancelRes;
			cancelRes = mU.Cancel3(vbEndProgram, vNextAction);
			// Each result except Abort falls through to the same teardown below.
			switch (cancelRes) {
				case uMemo.nCancelResult.Abort:
					return;
				case uMemo.nCancelResult.SaveAndHide:
					SaveUnitLocal();
					break;
				case uMemo.nCancelResult.EvaluateAndHide:
					mSession.W.WEvaluate.Show(mU.WEvaluateShowArgs());
					break;
				case uMemo.nCancelResult.Hide:
					// nichts mehr zu tun
					break;
				default:
					// An unexpected result is reported, and teardown then goes on as if it were
					// Hide.
					gM.UnexpectedCase("");
					break;
			}
			// Aufräumen
			try {
				mbPicCardAllowPaint = false;
				picCard.Invalidate();
				// Leaving mbCalculating true stops layout events during teardown from turning
				// painting back on.
				mbCalculating = true;
				mU.ClearDisplay();
			} catch (Exception ex) {
				gM.ErrorMsgDev(ex, "", "");
			}
			// Options are written before the form is hidden, and mU is told about the result only
			// after that.
			ToWinOpt(mSession.mWinOpt.mMemo);

			HideForm(vbClose: true);
			// mU gets the cancel result only after the form is hidden, and EndShow is the last
			// step.
			mU.ReturnFromUnit(cancelRes, vbEndProgram);
			mU.EndShow();
		}

		/// <summary>
		/// The frame output calls and PauseTimers are passed straight to mU.
		/// </summary>
		public void PreOutputFrame(cSelection vSelection) {
			mU.PreOutputFrame2(vSelection);
		}

		public void PostOutputFrame() {
			mU.PostOutputFrame2();
		}

		public void PauseTimers() {
			mU.PauseTimers2();
		}

		#endregion

		#region     Designer
		/// <summary>
		/// Disposes the designer container, which owns the tooltip, and then the base control.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout at 96 DPI with Dpi autoscaling. The menu strip, text boxes, scrollbars,
		/// the logout button and the slot-0 login button start hidden. Texts marked with § are
		/// replaced by resource texts in the constructor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			ToolTip1 = new ToolTip(components);
			cmdAddSentA2 = new Button();
			cmdAddSentA1 = new Button();
			cmdAddSentQ1 = new Button();
			cmdAddSentQ2 = new Button();
			cmdAddInfoA2 = new Button();
			cmdAddInfoA1 = new Button();
			cmdAddInfoQ1 = new Button();
			cmdAddInfoQ2 = new Button();
			cmdAudioQ1 = new Button();
			cmdAudioQ2 = new Button();
			cmdAudioA2 = new Button();
			cmdAudioA1 = new Button();
			pnlPlayer = new Panel();
			pnlControlBlock = new Panel();
			cmdTippV7 = new Button();
			cmdLogin_0 = new Button();
			cmdLogout_0 = new Button();
			lblPointsGiven = new Label();
			lblPairs = new Label();
			lblName_0 = new Label();
			lblFoundInfo_0 = new Label();
			lblPointsInfo_0 = new Label();
			lblFound_0 = new Label();
			lblPoints_0 = new Label();
			picCard = new PictureBox();
			vscText_0 = new VScrollBar();
			picText_0 = new PictureBox();
			vscText_1 = new VScrollBar();
			picText_1 = new PictureBox();
			mnsMain = new MenuStrip();
			mmuUnit = new ToolStripMenuItem();
			mmuCancel = new ToolStripMenuItem();
			mmuSettings = new ToolStripMenuItem();
			mmuOptions = new ToolStripMenuItem();
			mmuText = new ToolStripMenuItem();
			mmuTextSize_0 = new ToolStripMenuItem();
			mmuTextSize_1 = new ToolStripMenuItem();
			mmuTextSize_2 = new ToolStripMenuItem();
			mmuTextSize_3 = new ToolStripMenuItem();
			mmuTextSize_4 = new ToolStripMenuItem();
			mmuCards = new ToolStripMenuItem();
			mmuCardsHatch = new ToolStripMenuItem();
			mmuCardsWmf = new ToolStripMenuItem();
			mmuControl = new ToolStripMenuItem();
			mmuControlAddInfoQ1 = new ToolStripMenuItem();
			mmuControlAddInfoQ2 = new ToolStripMenuItem();
			mmuControlAddSentQ1 = new ToolStripMenuItem();
			mmuControlAddSentQ2 = new ToolStripMenuItem();
			mmuControlAudioQ1 = new ToolStripMenuItem();
			mmuControlAudioQ2 = new ToolStripMenuItem();
			mmuSepControlAddA = new ToolStripSeparator();
			mmuControlAddInfoA1 = new ToolStripMenuItem();
			mmuControlAddInfoA2 = new ToolStripMenuItem();
			mmuControlAddSentA1 = new ToolStripMenuItem();
			mmuControlAddSentA2 = new ToolStripMenuItem();
			mmuControlAudioA1 = new ToolStripMenuItem();
			mmuControlAudioA2 = new ToolStripMenuItem();
			pnlPlayer.SuspendLayout();
			pnlControlBlock.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picCard).BeginInit();
			((System.ComponentModel.ISupportInitialize)picText_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)picText_1).BeginInit();
			mnsMain.SuspendLayout();
			this.SuspendLayout();
			// cmdAddSentA2
			cmdAddSentA2.BackColor = SystemColors.Control;
			cmdAddSentA2.Cursor = Cursors.Default;
			cmdAddSentA2.Enabled = false;
			cmdAddSentA2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAddSentA2.ForeColor = SystemColors.ControlText;
			cmdAddSentA2.Location = new Point(90, 38);
			cmdAddSentA2.Name = "cmdAddSentA2";
			cmdAddSentA2.RightToLeft = RightToLeft.No;
			cmdAddSentA2.Size = new Size(30, 30);
			cmdAddSentA2.TabIndex = 22;
			cmdAddSentA2.TabStop = false;
			cmdAddSentA2.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAddSentA2, "Alle Sätze§02315§");
			cmdAddSentA2.UseVisualStyleBackColor = false;
			// cmdAddSentA1
			cmdAddSentA1.BackColor = SystemColors.Control;
			cmdAddSentA1.Cursor = Cursors.Default;
			cmdAddSentA1.Enabled = false;
			cmdAddSentA1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAddSentA1.ForeColor = SystemColors.ControlText;
			cmdAddSentA1.Location = new Point(60, 38);
			cmdAddSentA1.Name = "cmdAddSentA1";
			cmdAddSentA1.RightToLeft = RightToLeft.No;
			cmdAddSentA1.Size = new Size(30, 30);
			cmdAddSentA1.TabIndex = 20;
			cmdAddSentA1.TabStop = false;
			cmdAddSentA1.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAddSentA1, "Nächster Satz§02316§");
			cmdAddSentA1.UseVisualStyleBackColor = false;
			// cmdAddSentQ1
			cmdAddSentQ1.BackColor = SystemColors.Control;
			cmdAddSentQ1.Cursor = Cursors.Default;
			cmdAddSentQ1.Enabled = false;
			cmdAddSentQ1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAddSentQ1.ForeColor = SystemColors.ControlText;
			cmdAddSentQ1.Location = new Point(30, 38);
			cmdAddSentQ1.Name = "cmdAddSentQ1";
			cmdAddSentQ1.RightToLeft = RightToLeft.No;
			cmdAddSentQ1.Size = new Size(30, 30);
			cmdAddSentQ1.TabIndex = 16;
			cmdAddSentQ1.TabStop = false;
			cmdAddSentQ1.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAddSentQ1, "Nächster Satz§02317§");
			cmdAddSentQ1.UseVisualStyleBackColor = false;
			// cmdAddSentQ2
			cmdAddSentQ2.BackColor = SystemColors.Control;
			cmdAddSentQ2.Cursor = Cursors.Default;
			cmdAddSentQ2.Enabled = false;
			cmdAddSentQ2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAddSentQ2.ForeColor = SystemColors.ControlText;
			cmdAddSentQ2.Location = new Point(0, 38);
			cmdAddSentQ2.Name = "cmdAddSentQ2";
			cmdAddSentQ2.RightToLeft = RightToLeft.No;
			cmdAddSentQ2.Size = new Size(30, 30);
			cmdAddSentQ2.TabIndex = 18;
			cmdAddSentQ2.TabStop = false;
			cmdAddSentQ2.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAddSentQ2, "Alle Sätze§02318§");
			cmdAddSentQ2.UseVisualStyleBackColor = false;
			// cmdAddInfoA2
			cmdAddInfoA2.BackColor = SystemColors.Control;
			cmdAddInfoA2.Cursor = Cursors.Default;
			cmdAddInfoA2.Enabled = false;
			cmdAddInfoA2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAddInfoA2.ForeColor = SystemColors.ControlText;
			cmdAddInfoA2.Location = new Point(90, 8);
			cmdAddInfoA2.Name = "cmdAddInfoA2";
			cmdAddInfoA2.RightToLeft = RightToLeft.No;
			cmdAddInfoA2.Size = new Size(30, 30);
			cmdAddInfoA2.TabIndex = 21;
			cmdAddInfoA2.TabStop = false;
			cmdAddInfoA2.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAddInfoA2, "Alle Lernhilfen§02319§");
			cmdAddInfoA2.UseVisualStyleBackColor = false;
			// cmdAddInfoA1
			cmdAddInfoA1.BackColor = SystemColors.Control;
			cmdAddInfoA1.Cursor = Cursors.Default;
			cmdAddInfoA1.Enabled = false;
			cmdAddInfoA1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAddInfoA1.ForeColor = SystemColors.ControlText;
			cmdAddInfoA1.Location = new Point(60, 8);
			cmdAddInfoA1.Name = "cmdAddInfoA1";
			cmdAddInfoA1.RightToLeft = RightToLeft.No;
			cmdAddInfoA1.Size = new Size(30, 30);
			cmdAddInfoA1.TabIndex = 19;
			cmdAddInfoA1.TabStop = false;
			cmdAddInfoA1.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAddInfoA1, "Nächste Lernhilfe§02320§");
			cmdAddInfoA1.UseVisualStyleBackColor = false;
			// cmdAddInfoQ1
			cmdAddInfoQ1.BackColor = SystemColors.Control;
			cmdAddInfoQ1.Cursor = Cursors.Default;
			cmdAddInfoQ1.Enabled = false;
			cmdAddInfoQ1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAddInfoQ1.ForeColor = SystemColors.ControlText;
			cmdAddInfoQ1.Location = new Point(30, 8);
			cmdAddInfoQ1.Name = "cmdAddInfoQ1";
			cmdAddInfoQ1.RightToLeft = RightToLeft.No;
			cmdAddInfoQ1.Size = new Size(30, 30);
			cmdAddInfoQ1.TabIndex = 15;
			cmdAddInfoQ1.TabStop = false;
			cmdAddInfoQ1.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAddInfoQ1, "Nächste Lernhilfe§02321§");
			cmdAddInfoQ1.UseVisualStyleBackColor = false;
			// cmdAddInfoQ2
			cmdAddInfoQ2.BackColor = SystemColors.Control;
			cmdAddInfoQ2.Cursor = Cursors.Default;
			cmdAddInfoQ2.Enabled = false;
			cmdAddInfoQ2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAddInfoQ2.ForeColor = SystemColors.ControlText;
			cmdAddInfoQ2.Location = new Point(0, 8);
			cmdAddInfoQ2.Name = "cmdAddInfoQ2";
			cmdAddInfoQ2.RightToLeft = RightToLeft.No;
			cmdAddInfoQ2.Size = new Size(30, 30);
			cmdAddInfoQ2.TabIndex = 17;
			cmdAddInfoQ2.TabStop = false;
			cmdAddInfoQ2.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAddInfoQ2, "Alle Lernhilfen§02322§");
			cmdAddInfoQ2.UseVisualStyleBackColor = false;
			// cmdAudioQ1
			cmdAudioQ1.BackColor = SystemColors.Control;
			cmdAudioQ1.Cursor = Cursors.Default;
			cmdAudioQ1.Enabled = false;
			cmdAudioQ1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAudioQ1.ForeColor = SystemColors.ControlText;
			cmdAudioQ1.Location = new Point(30, 68);
			cmdAudioQ1.Name = "cmdAudioQ1";
			cmdAudioQ1.RightToLeft = RightToLeft.No;
			cmdAudioQ1.Size = new Size(30, 30);
			cmdAudioQ1.TabIndex = 36;
			cmdAudioQ1.TabStop = false;
			cmdAudioQ1.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAudioQ1, "Letzte Vertonung§09772§");
			cmdAudioQ1.UseVisualStyleBackColor = false;
			// cmdAudioQ2
			cmdAudioQ2.BackColor = SystemColors.Control;
			cmdAudioQ2.Cursor = Cursors.Default;
			cmdAudioQ2.Enabled = false;
			cmdAudioQ2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAudioQ2.ForeColor = SystemColors.ControlText;
			cmdAudioQ2.Location = new Point(0, 68);
			cmdAudioQ2.Name = "cmdAudioQ2";
			cmdAudioQ2.RightToLeft = RightToLeft.No;
			cmdAudioQ2.Size = new Size(30, 30);
			cmdAudioQ2.TabIndex = 37;
			cmdAudioQ2.TabStop = false;
			cmdAudioQ2.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAudioQ2, "Alle Vertonungen§09773§");
			cmdAudioQ2.UseVisualStyleBackColor = false;
			// cmdAudioA2
			cmdAudioA2.BackColor = SystemColors.Control;
			cmdAudioA2.Cursor = Cursors.Default;
			cmdAudioA2.Enabled = false;
			cmdAudioA2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAudioA2.ForeColor = SystemColors.ControlText;
			cmdAudioA2.Location = new Point(90, 68);
			cmdAudioA2.Name = "cmdAudioA2";
			cmdAudioA2.RightToLeft = RightToLeft.No;
			cmdAudioA2.Size = new Size(30, 30);
			cmdAudioA2.TabIndex = 39;
			cmdAudioA2.TabStop = false;
			cmdAudioA2.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAudioA2, "Alle Vertonungen§09774§");
			cmdAudioA2.UseVisualStyleBackColor = false;
			// cmdAudioA1
			cmdAudioA1.BackColor = SystemColors.Control;
			cmdAudioA1.Cursor = Cursors.Default;
			cmdAudioA1.Enabled = false;
			cmdAudioA1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdAudioA1.ForeColor = SystemColors.ControlText;
			cmdAudioA1.Location = new Point(60, 68);
			cmdAudioA1.Name = "cmdAudioA1";
			cmdAudioA1.RightToLeft = RightToLeft.No;
			cmdAudioA1.Size = new Size(30, 30);
			cmdAudioA1.TabIndex = 38;
			cmdAudioA1.TabStop = false;
			cmdAudioA1.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdAudioA1, "Letzte Vertonung§09775§");
			cmdAudioA1.UseVisualStyleBackColor = false;
			// pnlPlayer
			pnlPlayer.BackColor = SystemColors.Control;
			pnlPlayer.Controls.Add(pnlControlBlock);
			pnlPlayer.Controls.Add(cmdTippV7);
			pnlPlayer.Controls.Add(cmdLogin_0);
			pnlPlayer.Controls.Add(cmdLogout_0);
			pnlPlayer.Controls.Add(lblPointsGiven);
			pnlPlayer.Controls.Add(lblPairs);
			pnlPlayer.Controls.Add(lblName_0);
			pnlPlayer.Controls.Add(lblFoundInfo_0);
			pnlPlayer.Controls.Add(lblPointsInfo_0);
			pnlPlayer.Controls.Add(lblFound_0);
			pnlPlayer.Controls.Add(lblPoints_0);
			pnlPlayer.Cursor = Cursors.Default;
			pnlPlayer.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			pnlPlayer.ForeColor = SystemColors.ControlText;
			pnlPlayer.Location = new Point(8, 32);
			pnlPlayer.Name = "pnlPlayer";
			pnlPlayer.RightToLeft = RightToLeft.No;
			pnlPlayer.Size = new Size(120, 484);
			pnlPlayer.TabIndex = 28;
			// pnlControlBlock
			pnlControlBlock.Controls.Add(cmdAudioA2);
			pnlControlBlock.Controls.Add(cmdAudioA1);
			pnlControlBlock.Controls.Add(cmdAudioQ1);
			pnlControlBlock.Controls.Add(cmdAudioQ2);
			pnlControlBlock.Controls.Add(cmdAddSentA2);
			pnlControlBlock.Controls.Add(cmdAddSentA1);
			pnlControlBlock.Controls.Add(cmdAddSentQ1);
			pnlControlBlock.Controls.Add(cmdAddSentQ2);
			pnlControlBlock.Controls.Add(cmdAddInfoA2);
			pnlControlBlock.Controls.Add(cmdAddInfoA1);
			pnlControlBlock.Controls.Add(cmdAddInfoQ1);
			pnlControlBlock.Controls.Add(cmdAddInfoQ2);
			pnlControlBlock.Location = new Point(0, 0);
			pnlControlBlock.Name = "pnlControlBlock";
			pnlControlBlock.Size = new Size(120, 99);
			pnlControlBlock.TabIndex = 111;
			// cmdTippV7
			cmdTippV7.BackColor = SystemColors.Control;
			cmdTippV7.Cursor = Cursors.Default;
			cmdTippV7.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdTippV7.ForeColor = SystemColors.ControlText;
			cmdTippV7.Location = new Point(0, 324);
			cmdTippV7.Name = "cmdTippV7";
			cmdTippV7.RightToLeft = RightToLeft.No;
			cmdTippV7.Size = new Size(120, 29);
			cmdTippV7.TabIndex = 110;
			cmdTippV7.Text = "Vorsagen§10363§";
			cmdTippV7.UseVisualStyleBackColor = false;
			cmdTippV7.Visible = false;
			cmdTippV7.Click += new EventHandler(cmdTippV7_Click);
			// cmdLogin_0
			cmdLogin_0.BackColor = SystemColors.Control;
			cmdLogin_0.Cursor = Cursors.Default;
			cmdLogin_0.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdLogin_0.ForeColor = SystemColors.ControlText;
			cmdLogin_0.Location = new Point(0, 184);
			cmdLogin_0.Name = "cmdLogin_0";
			cmdLogin_0.RightToLeft = RightToLeft.No;
			cmdLogin_0.Size = new Size(120, 29);
			cmdLogin_0.TabIndex = 14;
			cmdLogin_0.Text = "Spieler &1§02323§";
			cmdLogin_0.UseVisualStyleBackColor = false;
			cmdLogin_0.Visible = false;
			// cmdLogout_0
			cmdLogout_0.BackColor = SystemColors.Control;
			cmdLogout_0.Cursor = Cursors.Default;
			cmdLogout_0.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdLogout_0.ForeColor = SystemColors.ControlText;
			cmdLogout_0.Location = new Point(96, 160);
			cmdLogout_0.Name = "cmdLogout_0";
			cmdLogout_0.RightToLeft = RightToLeft.No;
			cmdLogout_0.Size = new Size(25, 17);
			cmdLogout_0.TabIndex = 13;
			cmdLogout_0.Text = "E&xit§02324§";
			cmdLogout_0.UseVisualStyleBackColor = false;
			cmdLogout_0.Visible = false;
			// lblPointsGiven
			lblPointsGiven.BackColor = SystemColors.Window;
			lblPointsGiven.Cursor = Cursors.Default;
			lblPointsGiven.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			lblPointsGiven.ForeColor = SystemColors.WindowText;
			lblPointsGiven.Location = new Point(0, 120);
			lblPointsGiven.Name = "lblPointsGiven";
			lblPointsGiven.RightToLeft = RightToLeft.No;
			lblPointsGiven.Size = new Size(120, 20);
			lblPointsGiven.TabIndex = 29;
			lblPointsGiven.Text = "10 Punkte{{points}}§02325§";
			lblPointsGiven.TextAlign = ContentAlignment.TopCenter;
			lblPointsGiven.Visible = false;
			// lblPairs
			lblPairs.Cursor = Cursors.Default;
			lblPairs.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblPairs.Location = new Point(0, 100);
			lblPairs.Name = "lblPairs";
			lblPairs.RightToLeft = RightToLeft.No;
			lblPairs.Size = new Size(120, 25);
			lblPairs.TabIndex = 35;
			lblPairs.Text = "Noch 12 Kartenpaare§02326§";
			// lblName_0
			lblName_0.AutoSize = true;
			lblName_0.Cursor = Cursors.Default;
			lblName_0.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			lblName_0.Location = new Point(0, 160);
			lblName_0.Name = "lblName_0";
			lblName_0.RightToLeft = RightToLeft.No;
			lblName_0.Size = new Size(118, 16);
			lblName_0.TabIndex = 34;
			lblName_0.Text = "Spieler 1:§02327§";
			// lblFoundInfo_0
			lblFoundInfo_0.Cursor = Cursors.Default;
			lblFoundInfo_0.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblFoundInfo_0.Location = new Point(8, 184);
			lblFoundInfo_0.Name = "lblFoundInfo_0";
			lblFoundInfo_0.RightToLeft = RightToLeft.No;
			lblFoundInfo_0.Size = new Size(80, 17);
			lblFoundInfo_0.TabIndex = 33;
			lblFoundInfo_0.Text = "Kartenpaare:§02328§";
			// lblPointsInfo_0
			lblPointsInfo_0.Cursor = Cursors.Default;
			lblPointsInfo_0.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblPointsInfo_0.Location = new Point(8, 204);
			lblPointsInfo_0.Name = "lblPointsInfo_0";
			lblPointsInfo_0.RightToLeft = RightToLeft.No;
			lblPointsInfo_0.Size = new Size(80, 17);
			lblPointsInfo_0.TabIndex = 32;
			lblPointsInfo_0.Text = "Punktzahl:§02329§";
			// lblFound_0
			lblFound_0.Cursor = Cursors.Default;
			lblFound_0.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblFound_0.Location = new Point(88, 184);
			lblFound_0.Name = "lblFound_0";
			lblFound_0.RightToLeft = RightToLeft.No;
			lblFound_0.Size = new Size(25, 17);
			lblFound_0.TabIndex = 31;
			lblFound_0.Text = "0";
			lblFound_0.TextAlign = ContentAlignment.TopRight;
			// lblPoints_0
			lblPoints_0.Cursor = Cursors.Default;
			lblPoints_0.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblPoints_0.Location = new Point(88, 204);
			lblPoints_0.Name = "lblPoints_0";
			lblPoints_0.RightToLeft = RightToLeft.No;
			lblPoints_0.Size = new Size(25, 17);
			lblPoints_0.TabIndex = 30;
			lblPoints_0.Text = "0";
			lblPoints_0.TextAlign = ContentAlignment.TopRight;
			// picCard
			picCard.BackColor = SystemColors.Control;
			picCard.Cursor = Cursors.Default;
			picCard.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			picCard.ForeColor = SystemColors.ControlText;
			picCard.Location = new Point(133, 104);
			picCard.Name = "picCard";
			picCard.RightToLeft = RightToLeft.No;
			picCard.Size = new Size(65, 65);
			picCard.TabIndex = 36;
			picCard.TabStop = false;
			picCard.Paint += new PaintEventHandler(picCard_Paint);
			picCard.Layout += new LayoutEventHandler(picCard_Layout);
			picCard.MouseDown += new MouseEventHandler(picCard_MouseDown);
			// vscText_0
			vscText_0.Cursor = Cursors.Default;
			vscText_0.LargeChange = 1;
			vscText_0.Location = new Point(409, 32);
			vscText_0.Maximum = 32767;
			vscText_0.Name = "vscText_0";
			vscText_0.Size = new Size(13, 65);
			vscText_0.TabIndex = 24;
			vscText_0.Visible = false;
			vscText_0.ValueChanged += new EventHandler(vscText_0_ValueChanged);
			// picText_0
			picText_0.BackColor = SystemColors.Window;
			picText_0.BorderStyle = BorderStyle.FixedSingle;
			picText_0.Cursor = Cursors.Default;
			picText_0.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			picText_0.ForeColor = SystemColors.WindowText;
			picText_0.Location = new Point(133, 32);
			picText_0.Name = "picText_0";
			picText_0.RightToLeft = RightToLeft.No;
			picText_0.Size = new Size(289, 65);
			picText_0.TabIndex = 23;
			picText_0.TabStop = false;
			picText_0.Visible = false;
			picText_0.Paint += new PaintEventHandler(picText_0_Paint);
			picText_0.MouseDown += new MouseEventHandler(picText_0_MouseDown);
			picText_0.MouseMove += new MouseEventHandler(picText_0_MouseMove);
			// vscText_1
			vscText_1.Cursor = Cursors.Default;
			vscText_1.LargeChange = 1;
			vscText_1.Location = new Point(707, 32);
			vscText_1.Maximum = 32767;
			vscText_1.Name = "vscText_1";
			vscText_1.Size = new Size(13, 65);
			vscText_1.TabIndex = 26;
			vscText_1.Visible = false;
			vscText_1.ValueChanged += new EventHandler(vscText_1_ValueChanged);
			// picText_1
			picText_1.BackColor = SystemColors.Window;
			picText_1.BorderStyle = BorderStyle.FixedSingle;
			picText_1.Cursor = Cursors.Default;
			picText_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			picText_1.ForeColor = SystemColors.WindowText;
			picText_1.Location = new Point(431, 32);
			picText_1.Name = "picText_1";
			picText_1.RightToLeft = RightToLeft.No;
			picText_1.Size = new Size(289, 65);
			picText_1.TabIndex = 25;
			picText_1.TabStop = false;
			picText_1.Visible = false;
			picText_1.Paint += new PaintEventHandler(picText_1_Paint);
			picText_1.MouseDown += new MouseEventHandler(picText_1_MouseDown);
			picText_1.MouseMove += new MouseEventHandler(picText_1_MouseMove);
			// mnsMain
			mnsMain.BackColor = SystemColors.Control;
			mnsMain.Items.AddRange(new ToolStripItem[] { mmuUnit, mmuSettings, mmuText, mmuCards, mmuControl });
			mnsMain.Location = new Point(0, 0);
			mnsMain.Name = "mnsMain";
			mnsMain.Size = new Size(734, 24);
			mnsMain.TabIndex = 37;
			mnsMain.Text = "MenuStrip1";
			mnsMain.Visible = false;
			// mmuUnit
			mmuUnit.DropDownItems.AddRange(new ToolStripItem[] { mmuCancel });
			mmuUnit.Name = "mmuUnit";
			mmuUnit.Size = new Size(26, 20);
			mmuUnit.Text = "#";
			// mmuCancel
			mmuCancel.Name = "mmuCancel";
			mmuCancel.Size = new Size(81, 22);
			mmuCancel.Text = "#";
			mmuCancel.Click += new EventHandler(mmuCancel_Click);
			// mmuSettings
			mmuSettings.DropDownItems.AddRange(new ToolStripItem[] { mmuOptions });
			mmuSettings.Name = "mmuSettings";
			mmuSettings.Size = new Size(26, 20);
			mmuSettings.Text = "#";
			// mmuOptions
			mmuOptions.Name = "mmuOptions";
			mmuOptions.Size = new Size(81, 22);
			mmuOptions.Text = "#";
			mmuOptions.Click += new EventHandler(mmuOptions_Click);
			// mmuText
			mmuText.DropDownItems.AddRange(new ToolStripItem[] { mmuTextSize_0, mmuTextSize_1, mmuTextSize_2, mmuTextSize_3, mmuTextSize_4 });
			mmuText.Name = "mmuText";
			mmuText.Size = new Size(110, 20);
			mmuText.Text = "&Textfelder§02334§";
			// mmuTextSize_0
			mmuTextSize_0.Name = "mmuTextSize_0";
			mmuTextSize_0.Size = new Size(221, 22);
			mmuTextSize_0.Text = "&Ausblenden§02335§";
			mmuTextSize_0.Click += new EventHandler(mmuTextSize_Click);
			// mmuTextSize_1
			mmuTextSize_1.Name = "mmuTextSize_1";
			mmuTextSize_1.Size = new Size(221, 22);
			mmuTextSize_1.Text = "&10% des Bildschirms§02336§";
			mmuTextSize_1.Click += new EventHandler(mmuTextSize_Click);
			// mmuTextSize_2
			mmuTextSize_2.Checked = true;
			mmuTextSize_2.CheckState = CheckState.Checked;
			mmuTextSize_2.Name = "mmuTextSize_2";
			mmuTextSize_2.Size = new Size(221, 22);
			mmuTextSize_2.Text = "1&5% des Bildschirms§02337§";
			mmuTextSize_2.Click += new EventHandler(mmuTextSize_Click);
			// mmuTextSize_3
			mmuTextSize_3.Name = "mmuTextSize_3";
			mmuTextSize_3.Size = new Size(221, 22);
			mmuTextSize_3.Text = "&25% des Bildschirms§02338§";
			mmuTextSize_3.Click += new EventHandler(mmuTextSize_Click);
			// mmuTextSize_4
			mmuTextSize_4.Name = "mmuTextSize_4";
			mmuTextSize_4.Size = new Size(221, 22);
			mmuTextSize_4.Text = "&40% des Bildschirms§02339§";
			mmuTextSize_4.Click += new EventHandler(mmuTextSize_Click);
			// mmuCards
			mmuCards.DropDownItems.AddRange(new ToolStripItem[] { mmuCardsHatch, mmuCardsWmf });
			mmuCards.Name = "mmuCards";
			mmuCards.Size = new Size(93, 20);
			mmuCards.Text = "Ka&rten§02340§";
			// mmuCardsHatch
			mmuCardsHatch.Checked = true;
			mmuCardsHatch.CheckState = CheckState.Checked;
			mmuCardsHatch.Name = "mmuCardsHatch";
			mmuCardsHatch.Size = new Size(168, 22);
			mmuCardsHatch.Text = "&Schraffiert§02341§";
			mmuCardsHatch.Click += new EventHandler(mmuCardsHatch_Click);
			// mmuCardsWmf
			mmuCardsWmf.Name = "mmuCardsWmf";
			mmuCardsWmf.Size = new Size(168, 22);
			mmuCardsWmf.Text = "&Bilder ...§02342§";
			mmuCardsWmf.Click += new EventHandler(mmuCardsWmf_Click);
			// mmuControl
			mmuControl.DropDownItems.AddRange(new ToolStripItem[] { mmuControlAddInfoQ1, mmuControlAddInfoQ2, mmuControlAddSentQ1, mmuControlAddSentQ2, mmuControlAudioQ1, mmuControlAudioQ2, mmuSepControlAddA, mmuControlAddInfoA1, mmuControlAddInfoA2, mmuControlAddSentA1, mmuControlAddSentA2, mmuControlAudioA1, mmuControlAudioA2 });
			mmuControl.Name = "mmuControl";
			mmuControl.Size = new Size(113, 20);
			mmuControl.Text = "Ste&uerung§09740§";
			// mmuControlAddInfoQ1
			mmuControlAddInfoQ1.Name = "mmuControlAddInfoQ1";
			mmuControlAddInfoQ1.Size = new Size(81, 22);
			mmuControlAddInfoQ1.Text = "#";
			// mmuControlAddInfoQ2
			mmuControlAddInfoQ2.Name = "mmuControlAddInfoQ2";
			mmuControlAddInfoQ2.Size = new Size(81, 22);
			mmuControlAddInfoQ2.Text = "#";
			// mmuControlAddSentQ1
			mmuControlAddSentQ1.Name = "mmuControlAddSentQ1";
			mmuControlAddSentQ1.Size = new Size(81, 22);
			mmuControlAddSentQ1.Text = "#";
			// mmuControlAddSentQ2
			mmuControlAddSentQ2.Name = "mmuControlAddSentQ2";
			mmuControlAddSentQ2.Size = new Size(81, 22);
			mmuControlAddSentQ2.Text = "#";
			// mmuControlAudioQ1
			mmuControlAudioQ1.Name = "mmuControlAudioQ1";
			mmuControlAudioQ1.Size = new Size(81, 22);
			mmuControlAudioQ1.Text = "#";
			// mmuControlAudioQ2
			mmuControlAudioQ2.Name = "mmuControlAudioQ2";
			mmuControlAudioQ2.Size = new Size(81, 22);
			mmuControlAudioQ2.Text = "#";
			// mmuSepControlAddA
			mmuSepControlAddA.Name = "mmuSepControlAddA";
			mmuSepControlAddA.Size = new Size(78, 6);
			// mmuControlAddInfoA1
			mmuControlAddInfoA1.Name = "mmuControlAddInfoA1";
			mmuControlAddInfoA1.Size = new Size(81, 22);
			mmuControlAddInfoA1.Text = "#";
			// mmuControlAddInfoA2
			mmuControlAddInfoA2.Name = "mmuControlAddInfoA2";
			mmuControlAddInfoA2.Size = new Size(81, 22);
			mmuControlAddInfoA2.Text = "#";
			// mmuControlAddSentA1
			mmuControlAddSentA1.Name = "mmuControlAddSentA1";
			mmuControlAddSentA1.Size = new Size(81, 22);
			mmuControlAddSentA1.Text = "#";
			// mmuControlAddSentA2
			mmuControlAddSentA2.Name = "mmuControlAddSentA2";
			mmuControlAddSentA2.Size = new Size(81, 22);
			mmuControlAddSentA2.Text = "#";
			// mmuControlAudioA1
			mmuControlAudioA1.Name = "mmuControlAudioA1";
			mmuControlAudioA1.Size = new Size(81, 22);
			mmuControlAudioA1.Text = "#";
			// mmuControlAudioA2
			mmuControlAudioA2.Name = "mmuControlAudioA2";
			mmuControlAudioA2.Size = new Size(81, 22);
			mmuControlAudioA2.Text = "#";
			// wMemo
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = SystemColors.Control;
			this.Controls.Add(pnlPlayer);
			this.Controls.Add(picCard);
			this.Controls.Add(vscText_0);
			this.Controls.Add(picText_0);
			this.Controls.Add(vscText_1);
			this.Controls.Add(picText_1);
			this.Controls.Add(mnsMain);
			this.Cursor = Cursors.Default;
			this.Location = new Point(-4, 15);
			this.Name = "wMemo";
			this.RightToLeft = RightToLeft.No;
			this.Size = new Size(734, 558);
			this.Load += new EventHandler(Form_Load);
			this.KeyDown += new KeyEventHandler(Form_KeyDown);
			this.KeyPress += new KeyPressEventHandler(Form_KeyPress);
			this.KeyUp += new KeyEventHandler(Form_KeyUp);
			this.Layout += new LayoutEventHandler(Form_Layout);
			this.MouseDown += new MouseEventHandler(Form_MouseDown);
			pnlPlayer.ResumeLayout(false);
			pnlPlayer.PerformLayout();
			pnlControlBlock.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)picCard).EndInit();
			((System.ComponentModel.ISupportInitialize)picText_0).EndInit();
			((System.ComponentModel.ISupportInitialize)picText_1).EndInit();
			mnsMain.ResumeLayout(false);
			mnsMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
