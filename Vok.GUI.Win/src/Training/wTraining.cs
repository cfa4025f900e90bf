/*
 * Hosts the training screen as a WinForms user control. The constructor builds the designer
 * controls and wraps them in view helpers: text displays, the control block, statistics, media,
 * the exam and graph drawers, and the special-character bar. It hands all of them to the uTraining
 * controller through mU.New2. After that, almost every event handler forwards to mU, and mU drives
 * the view back through the public members here: Positions2 for layout, the timer properties,
 * focus and visibility setters, and the percent display. gM.Skin.V7 versus V4To6 decides where
 * statistics, the percent value and the exam button live. mbInitializeDone and
 * AreInputEventsAllowed keep input, scroll and layout events away from mU until construction ends
 * and while a game runs.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using Vok.Core;
using Vok.Core.VP;
using Vok.GUI.Win;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.VP;
using Vok.GUI.Win.Training.BreakOut;
using Vok.Core.Training;

namespace Vok.GUI.Win.Training
{

	/// <summary>
	/// Serves the core training view interface and the frame child interfaces. Cancel,
	/// CancelAndContinue, SymbolClicked, PreOutputFrame, PostOutputFrame and PauseTimers only
	/// forward to mU, so the training rules sit in uTraining and not here.
	/// </summary>
	internal class wTraining : UserControl, Vok.Core.Training.IwTraining, Vok.GUI.Win.Frame.IwFrameChildTrain, Vok.GUI.Win.Frame.IwFrameChildTrainOrEdit, Vok.GUI.Win.Frame.IwFrameChild
{
  private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.Training;
  /// <summary>
  /// The controller that owns the training logic. It is created once in the constructor and gets
  /// this control as its view, so it can call back into the members below.
  /// </summary>
  internal Vok.Core.Training.uTraining mU;
#region Windows-Form-Designmodul generierte Variablen
	private System.Windows.Forms.ToolTip ToolTip1;
	/// <summary>
	/// Guards the creation of mU, so the controller is built only once per instance even though the
	/// constructor tests the flag before InitializeComponent.
	/// </summary>
	private bool InstanceFieldsInitialized = false;
	/// <summary>
	/// Stays false, apart from the early value copied from cMonoProblemWin, until New2 has
	/// returned. rtfInput handlers, vscText_ValueChanged and FrmLayout test it, and the Size and
	/// ClientSize setters pass it to the font scaling helpers.
	/// </summary>
	private bool mbInitializeDone;
	private cSessionWin mSession;
	private Vok.Core.cUI mUI;
	private cControlsV7Win mControlsV7;
	/// <summary>
	/// Holds the style menu items, where the array index equals the style index sent to
	/// mU.MmuStyle. It starts with one slot for mmuStyle_0, and InitStyleMenu grows it but never
	/// shrinks it.
	/// </summary>
	private System.Windows.Forms.ToolStripMenuItem[] mmuStyle;
	/// <summary>
	/// Binds each button and its menu item to one mU command. In V7 it also shows the percent value
	/// and the V7 exam button.
	/// </summary>
	private cControlBlockWin mControlBlock;
	/// <summary>
	/// In V7 this is the frame's shared UnitStatV7. Otherwise it is a local statistics view built
	/// on pnlInfo, so code that reaches it must not assume the local panel.
	/// </summary>
	private cUnitStat mUnitStat;
	/// <summary>
	/// True from the first Record KeyDown until the matching KeyUp, so auto-repeated KeyDown events
	/// do not restart the recording.
	/// </summary>
	private bool mbRecordKeyDown;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button cmdSuperPauseResume;
	private System.Windows.Forms.Button cmdSuperRight;
	private System.Windows.Forms.Button cmdSuperWrong;
	private System.Windows.Forms.Button cmdSuperLearned;
	private System.Windows.Forms.PictureBox picBox;
	private System.Windows.Forms.PictureBox picUserHapi;
	private System.Windows.Forms.Button cmdReplayLarge;
	private System.Windows.Forms.Button cmdSolve2;
	private System.Windows.Forms.Button cmdSolve;
	private System.Windows.Forms.Button cmdRecordLarge;
	private System.Windows.Forms.Button cmdRight2;
	private System.Windows.Forms.Button cmdRight;
	private System.Windows.Forms.Button cmdWrong;
	private System.Windows.Forms.Button cmdWrong2;
	private System.Windows.Forms.Button cmdAddSentA2;
	private System.Windows.Forms.Button cmdAddSentA1;
	private System.Windows.Forms.Button cmdAddInfoA2;
	private System.Windows.Forms.Button cmdAddInfoA1;
	private System.Windows.Forms.Button cmdLearned;
	private System.Windows.Forms.Button cmdLearned2;
	private System.Windows.Forms.Button cmdAddSentQ1;
	private System.Windows.Forms.Button cmdAddSentQ2;
	private System.Windows.Forms.Button cmdAddInfoQ1;
	private System.Windows.Forms.Button cmdAddInfoQ2;
	private System.Windows.Forms.Panel pnlControls;
	private System.Windows.Forms.PictureBox picDrag;
	private System.Windows.Forms.VScrollBar vscTextMC;
	private System.Windows.Forms.PictureBox picTextMC;
	private System.Windows.Forms.PictureBox picAvi;
	private System.Windows.Forms.Button cmdExamEval;
	private System.Windows.Forms.Label lblLinInfoVert_5;
	private System.Windows.Forms.Label lblLinInfoVert_4;
	private System.Windows.Forms.Label lblLinInfoVert_3;
	private System.Windows.Forms.Label lblLinInfoVert_2;
	private System.Windows.Forms.Label lblLinInfoVert_1;
	private System.Windows.Forms.Label lblLinInfoVert_0;
	private System.Windows.Forms.Label lblLinInfoHor_5;
	private System.Windows.Forms.Label lblLinInfoHor_4;
	private System.Windows.Forms.Label lblLinInfoHor_3;
	private System.Windows.Forms.Label lblLinInfoHor_2;
	private System.Windows.Forms.Label lblLinInfoHor_1;
	private System.Windows.Forms.Label lblLinInfoHor_0;
	private System.Windows.Forms.Label lblInfoCapt_5;
	private System.Windows.Forms.Label lblInfoCapt_4;
	private System.Windows.Forms.Label lblInfoCapt_3;
	private System.Windows.Forms.Label lblInfoCapt_2;
	private System.Windows.Forms.Label lblInfoCapt_0;
	private System.Windows.Forms.Label lblInfoCapt_1;
	private System.Windows.Forms.Label lblInfo_5;
	private System.Windows.Forms.Label lblInfo_0;
	private System.Windows.Forms.Label lblInfo_4;
	private System.Windows.Forms.Label lblInfo_2;
	private System.Windows.Forms.Label lblInfo_1;
	private System.Windows.Forms.Label lblInfo_3;
	private System.Windows.Forms.Panel pnlInfo;
	private System.Windows.Forms.VScrollBar vscTextAN;
	private System.Windows.Forms.VScrollBar vscTextQU;
	private System.Windows.Forms.PictureBox picTextQU;
	private System.Windows.Forms.PictureBox picSpecialChar;
	private System.Windows.Forms.PictureBox picTextAN;
	private System.Windows.Forms.Timer tmrExam;
	private System.Windows.Forms.Timer tmrSuper;
	private System.Windows.Forms.Label lblAnswerLines;
	private System.Windows.Forms.PictureBox picBitmap;
	private System.Windows.Forms.RichTextBox rtfInput;
	private System.Windows.Forms.MenuStrip mnsMain;
	private System.Windows.Forms.ToolStripMenuItem mmuUnit;
	private System.Windows.Forms.ToolStripMenuItem mmuCancel;
	private System.Windows.Forms.ToolStripMenuItem mmuSettings;
	private System.Windows.Forms.ToolStripMenuItem mmuOptions;
	private System.Windows.Forms.ToolStripMenuItem mmuSelStyle;
	private System.Windows.Forms.ToolStripMenuItem mmuStyle_0;
	private System.Windows.Forms.ToolStripMenuItem mmuTut;
	private System.Windows.Forms.ToolStripMenuItem mmuTutRemove;
	private System.Windows.Forms.RichTextBox rtfDisplay;
	private System.Windows.Forms.Label lblImgInfoCapt_0;
	private System.Windows.Forms.Label lblImgInfoCapt_5;
	private System.Windows.Forms.Label lblImgInfoCapt_4;
	private System.Windows.Forms.Label lblImgInfoCapt_3;
	private System.Windows.Forms.Label lblImgInfoCapt_2;
	private System.Windows.Forms.Label lblImgInfoCapt_1;
	private System.Windows.Forms.VScrollBar vscTextTR;
	private System.Windows.Forms.PictureBox picTextTR;
	private System.Windows.Forms.PictureBox picGivenHapi;
	private System.Windows.Forms.Panel pnlGame;
	private System.Windows.Forms.PictureBox picInfo;
	private System.Windows.Forms.PictureBox picScreen;
	private System.Windows.Forms.ToolStripMenuItem mmuControl;
	private System.Windows.Forms.ToolStripMenuItem mmuControlSolve;
	private System.Windows.Forms.ToolStripMenuItem mmuControlWrong;
	private System.Windows.Forms.ToolStripMenuItem mmuControlRight;
	private System.Windows.Forms.ToolStripMenuItem mmuControlLearned;
	private System.Windows.Forms.ToolStripSeparator mmuSepControl2;
	private System.Windows.Forms.ToolStripMenuItem mmuControlSolve2;
	private System.Windows.Forms.ToolStripMenuItem mmuControlWrong2;
	private System.Windows.Forms.ToolStripMenuItem mmuControlRight2;
	private System.Windows.Forms.ToolStripMenuItem mmuControlLearned2;
	private System.Windows.Forms.ToolStripSeparator mmuSepControlAddQ;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAddInfoQ1;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAddInfoQ2;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAddSentQ1;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAddSentQ2;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAudioQ1;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAudioQ2;
	private System.Windows.Forms.ToolStripSeparator mmuSepControlAddA;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAddInfoA1;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAddInfoA2;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAddSentA1;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAddSentA2;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAudioA1;
	private System.Windows.Forms.ToolStripMenuItem mmuControlAudioA2;
	private System.Windows.Forms.ToolStripSeparator mmuSepControlRecord;
	private System.Windows.Forms.ToolStripMenuItem mmuControlRecord;
	private System.Windows.Forms.ToolStripMenuItem mmuControlReplay;
	private System.Windows.Forms.ToolStripMenuItem mmuControlSuperPauseResume;
	private System.Windows.Forms.ToolStripMenuItem mmuControlSuperWrong;
	private System.Windows.Forms.ToolStripMenuItem mmuControlSuperRight;
	private System.Windows.Forms.ToolStripMenuItem mmuControlSuperLearned;
	private System.Windows.Forms.ToolStripSeparator mmuSepControlSuper;
	private System.Windows.Forms.Button cmdRecordSmall;
	private System.Windows.Forms.Button cmdAudioQ1;
	private System.Windows.Forms.Button cmdAudioQ2;
	private System.Windows.Forms.Button cmdReplaySmall;
	private System.Windows.Forms.Button cmdAudioA2;
	private System.Windows.Forms.Button cmdAudioA1;
	private System.Windows.Forms.Button cmdExamEvalV7;
	private System.Windows.Forms.Label lblPerCentV7;
	private System.Windows.Forms.Button cmdHintV7;
	private System.Windows.Forms.Label lblPerCentOfInputV7;
	
	/// <summary>
	/// The order matters. uTraining is created before the designer controls. mU.New2 runs only
	/// after every view helper exists, and mbInitializeDone becomes true only after New2. Until
	/// then, the input, scroll and layout handlers ignore the events raised during construction.
	/// </summary>
	public wTraining(cSessionWin vSession)
	{
		// One slot for the designer item mmuStyle_0, which can be filled only after
		// InitializeComponent has created it.
		mmuStyle = new System.Windows.Forms.ToolStripMenuItem[1];
		mSession = vSession;
		mUI = mSession.mUI;
		if (!InstanceFieldsInitialized)
		{
			// Passing this gives uTraining its view. The helpers it needs arrive later through
			// New2.
			mU = new uTraining(mSession, this);
			InstanceFieldsInitialized = true;
		}
		// Creates every control and attaches the designer event handlers. Any handler fired here
		// still sees mbInitializeDone as false.
		InitializeComponent();
		if (gM.Skin.V7)
		{
			cSkinWin.InitMenu(mnsMain);
		}
		
		// Keeps the hint button and the percent label above rtfInput wherever their bounds
		// overlap.
		cmdHintV7.BringToFront();
		lblPerCentOfInputV7.BringToFront();
		
		// picBox size is read through a callback, so media always sees the current size after
		// layout.
		Vok.GUI.Win.Med.Play.cMediaFormWin MediaFormWin = new Vok.GUI.Win.Med.Play.cMediaFormWin(picBitmap, picAvi, rtfDisplay, null, picBox, this, GetMediaClientSize);
		// HAPI recording requests from the media layer come back through StartRecording_HAPI and
		// on to mU.
		MediaFormWin.SetStartRecording_HAPI(StartRecording_HAPI);
		
		cMonoProblemWin.InitializeComponent2(this);
		
		// Each picture box and scrollbar pair becomes the display for one text area. Positions2
		// later reaches the pairs through mU.VDisp and casts them back to cVDispWin.
		Vok.Core.VEntry.cRtfControl RtfControl = new Vok.GUI.Win.VEntry.cRtfControlWin(rtfInput);
		Vok.Core.VP.cVDispUI QuControl = new cVDispWin(this.mSession, picTextQU, vscTextQU);
		Vok.Core.VP.cVDispUI AnControl = new cVDispWin(this.mSession, picTextAN, vscTextAN);
		Vok.Core.VP.cVDispUI TrControl = new cVDispWin(this.mSession, picTextTR, vscTextTR);
		Vok.Core.VP.cVDispUI MCControl = new cVDispWin(this.mSession, picTextMC, vscTextMC);
		
		mmuStyle[0] = mmuStyle_0;
		
		mControlBlock = new cControlBlockWin();
		// The tool tip, the button panel and the Control menu are given first, so the Init calls
		// below can attach to them.
		mControlBlock.Init(ToolTip1, pnlControls, mmuControl);
		// Buttons and their menu items share one handler each. Super pause/resume uses the local
		// method because it toggles tmrSuper, which this control owns.
		mControlBlock.Init1(cmdSolve, cmdRight, cmdWrong, cmdLearned, mmuControlSolve, mmuControlRight, mmuControlWrong, mmuControlLearned, mU.CmdSolve, mU.CmdRight, mU.CmdWrong, mU.CmdLearned);
		mControlBlock.Init2(cmdSolve2, cmdRight2, cmdWrong2, cmdLearned2, mmuControlSolve2, mmuControlRight2, mmuControlWrong2, mmuControlLearned2, mU.CmdSolve2, mU.CmdRight2, mU.CmdWrong2, mU.CmdLearned2);
		mControlBlock.InitSuper(cmdSuperPauseResume, cmdSuperRight, cmdSuperWrong, cmdSuperLearned, mmuControlSuperPauseResume, mmuControlSuperRight, mmuControlSuperWrong, mmuControlSuperLearned, CmdSuperPauseOrResume, mU.CmdSuperRight, mU.CmdSuperWrong, mU.CmdSuperLearned);
		// Record uses a MouseDown and MouseUp pair, so holding the button records. Both large and
		// small record and replay buttons are registered, with Large as the chosen size.
		mControlBlock.InitRecord(cmdRecordLarge, cmdReplayLarge, cmdRecordSmall, cmdReplaySmall, mmuControlRecord, mmuControlReplay, cControlBlock.nRecordSize.Large, mU.CmdRecord_MouseDown, mU.CmdRecord_MouseUp, mU.CmdReplay);
		mControlBlock.InitAddInfo(cmdAddInfoQ1, cmdAddInfoQ2, cmdAddInfoA1, cmdAddInfoA2, mmuControlAddInfoQ1, mmuControlAddInfoQ2, mmuControlAddInfoA1, mmuControlAddInfoA2, mU.CmdAddInfo);
		mControlBlock.InitAddSent(cmdAddSentQ1, cmdAddSentQ2, cmdAddSentA1, cmdAddSentA2, mmuControlAddSentQ1, mmuControlAddSentQ2, mmuControlAddSentA1, mmuControlAddSentA2, mU.CmdAddSent);
		mControlBlock.InitAudio(cmdAudioQ1, cmdAudioQ2, cmdAudioA1, cmdAudioA2, mmuControlAudioQ1, mmuControlAudioQ2, mmuControlAudioA1, mmuControlAudioA2, mU.CmdAudio);
		// The V7 percent label and the V7 exam button join the control block. The third slot stays
		// empty.
		mControlBlock.InitMisc(lblPerCentV7, cmdExamEvalV7, null);
		
		if (gM.Skin.V7)
		{
			cmdSolve2.Text = mUI.Res(10365, "Alle auflösen"); // Translate: muss sehr kurz sein
		}
		
		// The exam display draws into picBox, centered in both directions, and so does the graph
		// created below. picBox is a shared drawing surface.
		cExamWinBase ExamWinBase = cSkinWin.CreateExam(picBox, ToolTip1, true, cExamWinBase.nContentAlignX.Center, cExamWinBase.nContentAlignY.Center);
		
		mUnitStat = null;
		// V7 uses the frame's shared statistics and hides the local pnlInfo. V4To6 builds six
		// statistics lines from the _0 to _5 label groups.
		if (gM.Skin.V7)
		{
			mUnitStat = mSession.W.WFrame.UnitStatV7;
			pnlInfo.Visible = false;
		}
		else
		{
			mUnitStat = new cUnitStatWin(pnlInfo);
			mUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_0, lblImgInfoCapt_0, lblInfoCapt_0, lblLinInfoHor_0, lblLinInfoVert_0, ToolTip1));
			mUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_1, lblImgInfoCapt_1, lblInfoCapt_1, lblLinInfoHor_1, lblLinInfoVert_1, ToolTip1));
			mUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_2, lblImgInfoCapt_2, lblInfoCapt_2, lblLinInfoHor_2, lblLinInfoVert_2, ToolTip1));
			mUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_3, lblImgInfoCapt_3, lblInfoCapt_3, lblLinInfoHor_3, lblLinInfoVert_3, ToolTip1));
			mUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_4, lblImgInfoCapt_4, lblInfoCapt_4, lblLinInfoHor_4, lblLinInfoVert_4, ToolTip1));
			mUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_5, lblImgInfoCapt_5, lblInfoCapt_5, lblLinInfoHor_5, lblLinInfoVert_5, ToolTip1));
		}
		
		// The graph uses the TrainPicSys color, centered horizontally only.
		Vok.GUI.Win.Training.Sys.cGraphWinBase GraphWinBase = cSkinWin.CreateGraph(picBox, ToolTip1, mSession.mColors.Col(Vok.Core.UI.cColors.nType.TrainPicSys), Vok.GUI.Win.Training.Sys.cGraphWinBase.nContentAlignX.Center);
		
		Vok.Core.UI.cSpecialCharBarUI SpecialCharBarUI = new cSpecialCharBarWin(picSpecialChar);
		
		cTrainingFaderWin TrainingFaderWin = new cTrainingFaderWin();
		new cButtonV7Win(cmdHintV7, cButtonV7Win.nStyle.Full, null, null, null);
		
		// The record, replay and hint buttons get the V7 button treatment, and the control block
		// is told about this helper.
		mControlsV7 = new cControlsV7Win(this, null, new Button[] {cmdRecordLarge, cmdRecordSmall, cmdReplayLarge, cmdReplaySmall, cmdHintV7});
		mControlBlock.InitControlsV7(mControlsV7);
		
		// Applies the resource texts for the Training form to this control and ToolTip1.
		cUIWin.Res(this.mSession, this, ToolTip1, cForms.nForm.Training);
		
		// mmuUnit and mmuCancel carry only "#" from the designer, so their visible captions come
		// from these calls.
		mmuUnit.Text = mUI.NameOfMenu(cUI.nMenu.Unit);
		mmuCancel.Text = mUI.NameOfMenu(cUI.nMenu.UnitCancel);
		mmuSettings.Text = mUI.NameOfMenu(cUI.nMenu.Settings);
		mmuOptions.Text = mUI.NameOfMenu(cUI.nMenu.SettingsOptions);
		
		if (gM.Skin.V7)
		{
			// The V7 content background covers the form, the button panel, picBox and the MC area,
			// before ResolveColors runs.
			BackColor = cSkinWin.moCONTENT_BACK;
			pnlControls.BackColor = cSkinWin.moCONTENT_BACK;
			picBox.BackColor = cSkinWin.moCONTENT_BACK;
			picTextMC.BackColor = cSkinWin.moCONTENT_BACK;
		}
		
		mSession.W.ResolveColors(this, cForms.nForm.Training);
		
		// Sets the color of the statistics separator lines. This runs for both skins, because
		// mUnitStat is assigned in both branches above.
		mUnitStat.InitLineStyle(mSession.mColors.Col(Vok.Core.UI.cColors.nType.TrainStatLine));
		
		// Keeps the designer bounds of rtfInput as the default until Positions2 computes real
		// ones. RtfInputWasMoved compares against this value.
		mrecRtfInputDefault = rtfInput.Bounds;
		
		// Until New2 has run, the flag takes its value from cMonoProblemWin.EarlyInitializeDone.
		// The Size and ClientSize setters pass it on.
		mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
		
		// Das Mouse-Pointer-Symbol war mal IBeam, was bei den Texten schön aussah, aber das böse Ereignis
		// "Verschieben der QU/AN-Geraden zu unsinnigen Positionen und dann falsche Dimensionierung der QU/AN-Picturebox" verursachte.
		picTextQU.Cursor = Cursors.Default;
		picTextAN.Cursor = Cursors.Default;
		
		// Hands over every view helper together with the two HAPI invalidate callbacks. From here
		// on mU may drive the view.
		mU.New2(QuControl, AnControl, TrControl, MCControl, mControlBlock, RtfControl, ExamWinBase, mUnitStat, GraphWinBase, SpecialCharBarUI, TrainingFaderWin, MediaFormWin, PicHapiGivenInvalidate, PicHapiUserInvalidate);
		
		mbInitializeDone = true;
	}
	
	/// <summary>
	/// Menu visibility comes from the session's mShow flags. Settings and Options share the same
	/// flag.
	/// </summary>
	public void InitMenus()
	{
		mmuSettings.Visible = mSession.mShow.Options;
		mmuOptions.Visible = mSession.mShow.Options;
		mmuSelStyle.Visible = mSession.mShow.Training_SelStyle;
		mmuTut.Visible = mSession.mShow.Training_TutRemove;
	}
	
	/// <summary>
	/// Reuses existing style items and adds one item per missing text, with its click handler
	/// attached. Surplus items are hidden rather than removed, so indices stay aligned with
	/// mmuStyle_Click. Example: one item and three texts add mmuStyle_1 and mmuStyle_2; a later
	/// call with two texts hides index 2, and an empty array hides all of them.
	/// </summary>
	public void InitStyleMenu(string[] vsMmuStyleText)
	{
		// An empty array skips this loop, and the loop below then hides every existing item.
		for (int viIndex = 0; viIndex <= vsMmuStyleText.Length - 1; viIndex++)
		{
			ToolStripMenuItem oMmuStyle = null;
			if (viIndex < mmuStyle.Length)
			{
				oMmuStyle = mmuStyle[viIndex];
			}
			else
			{
				// The array grows by one slot per missing index, so a new item always lands at
				// viIndex. Example: with one item, viIndex 1 creates "mmuStyle_" plus the text of
				// 1.
				Array.Resize(ref mmuStyle, mmuStyle.Length + 1);
				mmuStyle[viIndex] = new System.Windows.Forms.ToolStripMenuItem();
				oMmuStyle = mmuStyle[viIndex];
				oMmuStyle.Name = "mmuStyle_" + gV.DataStr(viIndex);
				mmuSelStyle.DropDownItems.Add(oMmuStyle);
				// New items share mmuStyle_Click, which finds the style index by the item's
				// position in mmuStyle.
				oMmuStyle.Click += mmuStyle_Click;
			}
			oMmuStyle.Text = vsMmuStyleText[viIndex];
			oMmuStyle.Visible = true;
		}
		
		if (vsMmuStyleText.Length < mmuStyle.Length)
		{
			for (int viIndex = vsMmuStyleText.Length; viIndex <= mmuStyle.Length - 1; viIndex++)
			{
				mmuStyle[viIndex].Visible = false;
			}
		}
	}
	
	/// <summary>
	/// The game draws into picScreen and picInfo inside pnlGame. vdelAskNextVoc and the user name
	/// go straight to cGameWin.
	/// </summary>
	public Vok.Core.Training.BreakOut.cGame CreateNewGame(string vsUserName, Vok.Core.Training.BreakOut.cGame.AskNextVoc vdelAskNextVoc)
	{
		return new Vok.GUI.Win.Training.BreakOut.cGameWin(mSession, pnlGame, picScreen, picInfo, ToolTip1, vsUserName, vdelAskNextVoc);
	}
	
	internal void Show(uTraining.cShowArgs vArgs)
	{
		// PrepareShow runs first, because IsRunningExam and EnableTmrExam are read from mU after
		// it.
		mU.PrepareShow(vArgs);
		
		// Das Mouse-Pointer-Symbol war mal IBeam, was bei den Texten schön aussah, aber das böse Ereignis
		// "Verschieben der QU/AN-Geraden zu unsinnigen Positionen und dann falsche Dimensionierung der QU/AN-Picturebox" verursachte.
		picTextQU.Cursor = Cursors.Default;
		picTextAN.Cursor = Cursors.Default;
		
		// Media from an earlier entry is hidden on every show. picBox is left untouched.
		HideMediaControls();
		
		// The exam timer ticks every 100 ms, but only when uTraining enables it.
		CmdExamEvalVisible = mU.IsRunningExam;
		tmrExam.Interval = 100;
		tmrExam.Enabled = mU.EnableTmrExam;
		
		// The frame shows this control last, after the timers and the exam button are set.
		mSession.W.ShowFrameChildForm(cForms.nForm.Training, this, this.mU, this);
	}
	
	/// <summary>
	/// Runs after the frame has shown the control. It resets the cursor, sets the help topic from
	/// mU and then calls mU.FormShown2.
	/// </summary>
	public void FormShown()
	{
		cFormsWin.FormShown(this, cForms.nForm.Training);
		gM.OS.CursorSetDefault();
		mSession.SetHelpTopic(this, mU.HelpTopic);
		mU.FormShown2();
	}
	
	#endregion
	
	/// <summary>
	/// Hides Control.Size with new, so only calls through a wTraining reference run the font
	/// scaling step. Calls through a Control reference go straight to the base property.
	/// </summary>
	public new Size Size
	{
		get
		{
			return base.Size;
		}
		set
		{
			// Anpassung an Nicht-Standard-Schriftarten
			mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, cForms.nForm.Training);
			// The scaling helper runs before the base setter, so it sees the new size while the
			// old one is still in place.
			base.Size = value;
		}
	}
	
	/// <summary>
	/// Works like Size, but for ClientSize. It also hides the base property, so only calls through
	/// a wTraining reference reach the scaling step.
	/// </summary>
	public new Size ClientSize
	{
		get
		{
			return base.ClientSize;
		}
		set
		{
			// Anpassung an Nicht-Standard-Schriftarten
			mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, cForms.nForm.Training);
			base.ClientSize = value;
		}
	}
	
	/// <summary>
	/// Used by the V4To6 exam button in pnlInfo. cmdExamEvalV7_Click does the same for V7.
	/// </summary>
	private void cmdExamEval_Click(System.Object sender, System.EventArgs e)
	{
		mU.CmdExamEval();
		
	}
	
	/// <summary>
	/// mU decides whether the character is consumed, and its result becomes e.Handled.
	/// </summary>
	public void Form_KeyPress(object sender, KeyPressEventArgs e)
	{
		e.Handled = mU.Form_KeyPress(e.KeyChar);
	}
	
	/// <summary>
	/// In Traz key mode the raw key and Alt state go to the game key mapping. Otherwise the
	/// training options map the event to an nKey for the overload below.
	/// </summary>
	public void Form_KeyDown(System.Object sender, KeyEventArgs e)
	{
		if (mU.KeyMode == uTraining.nKeyMode.Traz)
		{
			e.Handled = mU.Form_KeyDownTraz(cGameWin.GetKey(e.KeyCode, e.Alt));
		
		}
		else
		{
			e.Handled = Form_KeyDown(cTrainOptWin.GetKey(mSession.mTrainOpt, e));
		}
	}
	
	/// <summary>
	/// Returns true when a command ran, which the caller stores in e.Handled. An exception from any
	/// command is reported at Medium level, and the key then counts as unhandled.
	/// </summary>
	public bool Form_KeyDown(cTrainOpt.nKey veKey)
	{
		// A key tied to a button is not consumed while that button is not clickable. Keys with no
		// button (Empty) always go on.
		cControlBlock.nButton eButton = mU.ButtonOfKey(veKey);
		if (eButton != cControlBlock.nButton.None && ! mU.IsButtonClickable(eButton))
		{
			return false;
		}
		
		try
		{
			// In super training these four keys go to the super commands and return here. Every
			// other key falls through to the general switch.
			if (mU.IsTrainTypeSuper)
			{
				// Only the four listed keys are taken here. A key such as Solve2 still reaches the
				// general switch during super training.
				switch (veKey)
				{
					case cTrainOpt.nKey.Solve:
						CmdSuperPauseOrResume();
						return true;
					
					case cTrainOpt.nKey.Wrong:
						mU.CmdSuperWrong();
						return true;
					
					case cTrainOpt.nKey.Right:
						mU.CmdSuperRight();
						return true;
					
					case cTrainOpt.nKey.Learned:
						mU.CmdSuperLearned();
						return true;
				}
			}
			
			switch (veKey)
			{
				// Enter and the Solve key both run CmdSolve.
				case cTrainOpt.nKey.Solve:
				case cTrainOpt.nKey.Enter:
					mU.CmdSolve();
					return true;
				
				case cTrainOpt.nKey.Wrong:
					mU.CmdWrong();
					return true;
				
				case cTrainOpt.nKey.Right:
					mU.CmdRight();
					return true;
				
				case cTrainOpt.nKey.Learned:
					mU.CmdLearned();
					return true;
				
				case cTrainOpt.nKey.Solve2:
					mU.CmdSolve2();
					return true;
				
				case cTrainOpt.nKey.Wrong2:
					mU.CmdWrong2();
					return true;
				
				case cTrainOpt.nKey.Right2:
					mU.CmdRight2();
					return true;
				
				case cTrainOpt.nKey.Learned2:
					mU.CmdLearned2();
					return true;
				
				case cTrainOpt.nKey.AddInfoQ1:
					// The 1 and 2 variants map to ranges Q1/A1 and Q2/A2, the same split the
					// AddInfo, AddSent and Audio buttons use.
					mU.CmdAddInfo(cControlBlock.nRange.Q1);
					return true;
				
				case cTrainOpt.nKey.AddInfoA1:
					mU.CmdAddInfo(cControlBlock.nRange.A1);
					return true;
				
				case cTrainOpt.nKey.AddSentQ1:
					mU.CmdAddSent(cControlBlock.nRange.Q1);
					return true;
				
				case cTrainOpt.nKey.AddSentA1:
					mU.CmdAddSent(cControlBlock.nRange.A1);
					return true;
				
				case cTrainOpt.nKey.AddInfoQ2:
					mU.CmdAddInfo(cControlBlock.nRange.Q2);
					return true;
				
				case cTrainOpt.nKey.AddInfoA2:
					mU.CmdAddInfo(cControlBlock.nRange.A2);
					return true;
				
				case cTrainOpt.nKey.AddSentQ2:
					mU.CmdAddSent(cControlBlock.nRange.Q2);
					return true;
				
				case cTrainOpt.nKey.AddSentA2:
					mU.CmdAddSent(cControlBlock.nRange.A2);
					return true;
				
				// Held keys repeat KeyDown. The flag lets only the first press start a recording;
				// Form_KeyUp stops it and re-arms the flag.
				case cTrainOpt.nKey.Record:
					if (! mbRecordKeyDown)
					{
						mbRecordKeyDown = true;
						mU.CmdRecord_MouseDown(false);
					}
					return true;
				
				case cTrainOpt.nKey.Replay:
					mU.CmdReplay();
					return true;
				
				case cTrainOpt.nKey.AudioQ1:
					mU.CmdAudio(cControlBlock.nRange.Q1);
					return true;
				
				case cTrainOpt.nKey.AudioA1:
					mU.CmdAudio(cControlBlock.nRange.A1);
					return true;
				
				case cTrainOpt.nKey.AudioQ2:
					mU.CmdAudio(cControlBlock.nRange.Q2);
					return true;
				
				case cTrainOpt.nKey.AudioA2:
					mU.CmdAudio(cControlBlock.nRange.A2);
					return true;
				
				case cTrainOpt.nKey.Box0Supply:
				case cTrainOpt.nKey.Box1:
				case cTrainOpt.nKey.Box2:
				case cTrainOpt.nKey.Box3:
				case cTrainOpt.nKey.Box4:
				case cTrainOpt.nKey.Box5:
				case cTrainOpt.nKey.Box6:
				case cTrainOpt.nKey.Box7:
				case cTrainOpt.nKey.Box8:
				case cTrainOpt.nKey.Box9:
					// Zero-based box index, Box0Supply → 0 and Box9 → 9. This relies on
					// the ten enum members having consecutive values.
					int viBox = (int) veKey - (int) cTrainOpt.nKey.Box0Supply;
					// A box key works only while the rating buttons are clickable and mU allows
					// that box. Otherwise it returns false and stays unhandled.
					if (mU.IsWrongRightOrLearnedClickable && mU.IsPutIntoBoxAllowed(viBox))
					{
						mU.PutIntoBox(viBox);
						return true;
					}
					return false;
				
				case cTrainOpt.nKey.TabPrev:
				case cTrainOpt.nKey.TabNext:
					// null means there is no further fill-in in that direction, so the key is left
					// unhandled.
					cFillIn FillIn = veKey == cTrainOpt.nKey.TabNext ? mU.NextFillIn : mU.PreviousFillIn;
					if (FillIn == null)
					{
						return false;
					}
					// Command focus is cleared before the fill-in takes the focus.
					mU.SetCmdFocus(false);
					mU.FillInFocus(FillIn);
					return true;
				
				case cTrainOpt.nKey.BookOn:
					// Book keys act on the frame's controller, not on mU.
					mSession.W.WFrame.mU.CmdBook(Vok.Core.Frame.uFrame.nBookAction.BookOn);
					return true;
				
				case cTrainOpt.nKey.BookOff:
					mSession.W.WFrame.mU.CmdBook(Vok.Core.Frame.uFrame.nBookAction.BookOff);
					return true;
			}
		}
		catch (Exception ex)
		{
			gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, ex);
		}
		
		// Reached for keys no case handles and after a caught exception.
		return false;
	}
	
	/// <summary>
	/// Mirrors Form_KeyDown: Traz mode uses the game key mapping, and any other mode uses the
	/// training key mapping.
	/// </summary>
	public void Form_KeyUp(System.Object sender, KeyEventArgs e)
	{
		if (mU.KeyMode == uTraining.nKeyMode.Traz)
		{
			e.Handled = mU.Form_KeyUpTraz(cGameWin.GetKey(e.KeyCode, e.Alt));
		}
		else
		{
			e.Handled = Form_KeyUp(cTrainOptWin.GetKey(mSession.mTrainOpt, e));
		}
	}
	
	/// <summary>
	/// Only the record key is handled on release; it ends the recording started by the KeyDown
	/// handler.
	/// </summary>
	private bool Form_KeyUp(cTrainOpt.nKey veKey)
	{
		try
		{
			if (veKey == cTrainOpt.nKey.Record)
			{
				// The flag is cleared even when Record is not clickable, so the next press can
				// start a recording again.
				mbRecordKeyDown = false;
				if (mU.IsButtonClickable(cControlBlock.nButton.Record))
				{
					mU.CmdRecord_MouseUp();
					return true;
				}
			}
		}
		catch (Exception ex)
		{
			gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, ex);
		}
		
		return false;
	}
	
	private void mmuCancel_Click(System.Object sender, System.EventArgs e)
	{
		Cancel();
	}
	
	private void mmuOptions_Click(System.Object sender, System.EventArgs e)
	{
		mU.MmuOptions();
	}
	
	/// <summary>
	/// Re-lays the pictures only when the layout event concerns this control. FrmLayout also checks
	/// visibility and mbInitializeDone.
	/// </summary>
	private void Form_Layout(System.Object sender, System.Windows.Forms.LayoutEventArgs e)
	{
		if (gF.LayoutAffectsControl(e, this))
		{
			FrmLayout();
		}
	}
	
	/// <summary>
	/// Clicking the bitmap closes it and brings back the box display if the options allow it.
	/// </summary>
	private void imgBitmap_Click(System.Object sender, System.EventArgs e)
	{
		picBitmap.Visible = false;
		// The box comes back only if the training options have mbShowBox set. It is then raised
		// above the other controls.
		PicBoxVisible = mSession.mTrainOpt.mbShowBox;
		
		BringControlToFront(picBox);
	}

	private void mmuStyle_Click(System.Object sender, System.EventArgs e)
	{
		// The position in mmuStyle is the style index. A sender not in the array gives -1.
		mU.MmuStyle(Array.IndexOf(mmuStyle, sender));
		FocusRtfInput();
	}
	
	private void mmuTutRemove_Click(System.Object sender, System.EventArgs e)
	{
		mU.MmuTutRemove();
	}
	
	private void picSpecialChar_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// The Shift state travels with the click position.
		mU.PicSpecialChar_MouseDown(e.X, e.Y, gF.ShiftPressed());
	}

	private void picBox_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		mU.PicBox_MouseDown(e.X, e.Y);
	}

	private void picTextQU_DoubleClick(System.Object sender, System.EventArgs e)
	{
		mU.PicTextQU_DoubleClick();
	}

	private void picGivenHapi_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Left marks the primary button. The refresh callback lets mU repaint the pad at once.
		mU.PicHapiGiven_MouseDown(e.X, e.Y, e.Button == MouseButtons.Left, PicHapiGivenRefresh);
	}
	
	private void picUserHapi_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		mU.PicHapiUser_MouseDown(e.X, e.Y, e.Button == MouseButtons.Left, PicHapiUserRefresh);
	}

	private void picText_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// The sender decides the text area through CTOfPic, so one handler serves QU, AN, TR and
		// MC.
		mU.PicText_MouseDown(CTOfPic((PictureBox) sender), e.X, e.Y, e.Button == MouseButtons.Left, e.Button == MouseButtons.Left, gF.ShiftPressed());
	}
	
	private void picGivenHapi_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		mU.PicHapiGiven_MouseMove(e.X, e.Y);
	}
	
	private void picUserHapi_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		mU.PicHapiUser_MouseMove(e.X, e.Y);
	}

	private void picText_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		mU.PicText_MouseMove(CTOfPic((PictureBox) sender), e.X, e.Y, e.Button == MouseButtons.Left);
	}
	
	private void picText_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		mU.PicText_MouseUp();
	}
	
	private void picTextMC_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		mU.PicTextMC_MouseUp(e.X, e.Y);
	}

	private void picGivenHapi_Paint(object sender, PaintEventArgs e)
	{
		// mU draws the pad using its current client size.
		mU.PicHapiGiven_Paint(e.Graphics, picGivenHapi.ClientSize);
	}
	
	private void picUserHapi_Paint(object sender, PaintEventArgs e)
	{
		mU.PicHapiUser_Paint(e.Graphics, picUserHapi.ClientSize, picUserHapi.BackColor);
	}

	private void picText_Paint(object sender, PaintEventArgs e)
	{
		// mU gets both the raw Graphics and a cGraphicsWin wrapper around it.
		mU.PicText_Paint(CTOfPic((PictureBox) sender), e.Graphics, new cGraphicsWin(e.Graphics));
	}
	
	private void tmrExam_Tick(System.Object sender, System.EventArgs e)
	{
		// Ticks at the 100 ms set in Show, unless TmrExamInterval changed it later.
		mU.TmrExam_Tick();
	}
	
	public void StartRecording_HAPI(Vok.Core.Training.Hapi.cHapiNet vHapiNet)
	{
		mU.StartRecording_HAPI(vHapiNet);
	}
	
	private void tmrSuper_Tick(System.Object sender, System.EventArgs e)
	{
		// The interval comes only from TmrSuperInterval, and pausing or resuming goes through
		// CmdSuperPauseOrResume.
		mU.TmrSuper_Tick();
	}
	
	private void picBox_Paint(object sender, PaintEventArgs e)
	{
		mU.PicBox_Paint(e.Graphics);
	}
	
	private void picSpecialChar_Paint(object sender, PaintEventArgs e)
	{
		mU.PicSpecialChar_Paint(e.Graphics);
	}
	
	private void rtfInput_Click(object sender, EventArgs e)
	{
		// Clicking and releasing the mouse in the input both refresh the style display, but only
		// after construction and while no game runs.
		if (mbInitializeDone && AreInputEventsAllowed())
		{
			mU.ShowStyle();
		}
	}
	
	private void rtfInput_Enter(object sender, EventArgs e)
	{
		if (mbInitializeDone && AreInputEventsAllowed())
		{
			mU.RtfInput_Enter();
		}
	}

	private void rtfInput_KeyDown(object sender, KeyEventArgs e)
	{
		if (! mbInitializeDone || ! AreInputEventsAllowed())
		{
			return;
		}
		
		// False when KeyCode is ShiftKey, ControlKey or Alt, and true for every other key.
		bool vbControlKeyPressed = e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.Alt;
		cTrainOpt.nKey veKey = cTrainOptWin.GetKey(mSession.mTrainOpt, e);
		
		// The special-character index for a function key. KeyDown passes true, false, and KeyUp
		// passes false, true.
		int viCharIndex = cSpecialCharBarWin.CharIndexOfFuncKey(e, true, false);
		e.Handled = Convert.ToBoolean(mU.RtfInput_KeyDown(veKey, vbControlKeyPressed, viCharIndex, e.Shift));
	}

	private void rtfInput_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (mbInitializeDone && AreInputEventsAllowed())
		{
			e.Handled = mU.RtfInput_KeyPress(e.KeyChar);
		}
	}

	private void rtfInput_KeyUp(object sender, KeyEventArgs e)
	{
		if (! mbInitializeDone || ! AreInputEventsAllowed())
		{
			return;
		}
		
		// The Print Screen key is reported apart from the other keys.
		bool vbScreenShotKey = (e.KeyCode == Keys.Snapshot);
		int viCharIndex = cSpecialCharBarWin.CharIndexOfFuncKey(e, false, true);
		e.Handled = mU.RtfInput_KeyUp(vbScreenShotKey, viCharIndex, e.Shift);
	}
	
	private void rtfInput_MouseUp(object sender, MouseEventArgs e)
	{
		if (mbInitializeDone && AreInputEventsAllowed())
		{
			mU.ShowStyle();
		}
	}
	
	private void picDrag_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
	{
		mU.PicDrag_Paint(e.Graphics);
	}

	private void vscText_ValueChanged(System.Object sender, System.EventArgs e)
	{
		// Value changes made while the controls are being built are ignored. After that, the
		// sender picks the area through CTOfVsc.
		if (mbInitializeDone)
		{
			mU.VscText_ValueChanged(CTOfVsc((VScrollBar) sender));
		}
	}
	
	/// <summary>
	/// Passed to the media layer as a callback, so it always reads picBox's current client size
	/// after layout.
	/// </summary>
	private Size GetMediaClientSize()
	{
		return picBox.ClientSize;
	}
	
	/// <summary>
	/// In V7 the statistics panel belongs to the frame, so it must be hidden explicitly when
	/// training is hidden.
	/// </summary>
	public void HideForm(bool vbClose)
{
  if (gM.Skin.V7) PnlInfoVisible = false;
  mSession.W.FormHide(this, cForms.nForm.Training, vbClose);
}

	/// <summary>
	/// Returning false without the base call skips the usual Tab and arrow focus navigation and
	/// parent dialog processing, so these keys reach the KeyDown handlers and the training key
	/// mapping.
	/// </summary>
	protected override bool ProcessDialogKey(Keys keyData)
	{
		return false;
	}
	
	/// <summary>
	/// Acts only while no media control and no picBox are visible, so a shown medium is never
	/// covered.
	/// </summary>
	public void PicBoxShowIfNoMediaVisible(bool vbVisible)
	{
		if (! picBox.Visible && ! picAvi.Visible && ! picBitmap.Visible && ! rtfDisplay.Visible)
		{
			PicBoxVisible = vbVisible;
			if (vbVisible)
			{
				BringControlToFront(picBox);
			}
		}
	}
	
	internal ToolTip ToolTip1_()
	{
		return ToolTip1;
	}
	
	/// <summary>
	/// RestorePictures runs only when the control is visible and fully built. This skips the layout
	/// passes during construction and while hidden.
	/// </summary>
	public void FrmLayout()
	{
		if (this.Visible && mbInitializeDone)
		{
			mU.RestorePictures();
		}
	}
	
	public void FrmRefresh()
	{
		this.Refresh();
	}
	
	public void FrmSuspendLayout()
	{
		this.SuspendLayout();
	}
	
	public void FrmResumeLayout()
	{
		this.ResumeLayout();
	}
	
	public bool FrmVisible
	{
		get
		{
			return Visible;
		}
	}
	
	public bool TmrExamEnabled
	{
		get
		{
			return tmrExam.Enabled;
		}
		set
		{
			tmrExam.Enabled = value;
		}
	}
	
	/// <summary>
	/// Overrides the 100 ms that Show sets.
	/// </summary>
	public int TmrExamInterval
	{
		set
		{
			tmrExam.Interval = value;
		}
	}
	
	public string LblAnswerLinesText
	{
		set
		{
			lblAnswerLines.Text = value;
			// Repaints at once, so the new count shows without waiting for the next paint cycle.
			lblAnswerLines.Refresh();
		}
	}
	
	public void FocusPicTextQU()
	{
		// Both focus methods go through gF.SecureSetFocus and never call Focus directly.
		gF.SecureSetFocus(picTextQU);
	}
	
	public void FocusRtfInput()
	{
		gF.SecureSetFocus(rtfInput);
	}
	
	/// <summary>
	/// When the menu is hidden, the item's state is left as it was.
	/// </summary>
	public void MmuTutRemoveShowAndEnable(bool vbShowMmuTut, bool vbEnableTutRemove)
	{
		mmuTut.Visible = vbShowMmuTut;
		if (! vbShowMmuTut)
		{
			return;
		}
		
		// The item is made visible each time the menu is shown, and only its Enabled state varies.
		mmuTutRemove.Visible = true;
		mmuTutRemove.Enabled = vbEnableTutRemove;
	}
	
	public void RtfInputVisibleChanged(bool vbNewValue)
	{
		rtfInput.Visible = vbNewValue;
		// The V7 slot right of the input depends on the input's visibility, so it is worked out
		// again here.
		PerCentVisibleChanged(mU.IsPerCentVisible);
	}
	
	/// <summary>
	/// In V7 the percent label and the hint button share the slot right of the input, so at most
	/// one is visible, and neither is visible without the input line.
	/// </summary>
	public void PerCentVisibleChanged(bool vbNewValue)
	{
		if (gM.Skin.V7)
		{
			lblPerCentOfInputV7.Visible = vbNewValue && mU.IsRtfInputVisible;
			cmdHintV7.Visible = ! vbNewValue && mU.IsRtfInputVisible;
		}
	}
	
	public bool RtfInputIsAccessible
	{
		get
		{
			// All three must hold: this control visible, and the input both visible and enabled.
			return Visible && rtfInput.Visible && rtfInput.Enabled;
		}
	}
	
	public bool RtfInputWasMoved
	{
		get
		{
			// Compares only the location. While the default is marked stale at (-1, -1), any real
			// input position counts as moved.
			return rtfInput.Location != mrecRtfInputDefault.Location;
		}
	}
	
	public void RtfInputMoveToTrans()
	{
		// Goes through RtfInputBounds, so in V7 the hint and percent slot is laid out again as
		// well.
		RtfInputBounds = mrecRtfInputDefault;
	}

	public string RtfInputSelectedRtf
	{
		set
		{
			cMonoProblemWin.RTF_SelectedRtf_set(rtfInput, value);
		}
	}

	/// <summary>
	/// Starts as the designer bounds and is marked stale by Positions2. PositionsWriteSpecialChar
	/// sets it to the laid-out input row, and ShowPerCentOfInputV7 also reads it to choose a back
	/// color.
	/// </summary>
	private System.Drawing.Rectangle mrecRtfInputDefault;
	/// <summary>
	/// X and Y of -1 mark the default input bounds as stale. Positions2 sets this mark first and
	/// only PositionsWriteSpecialChar writes new bounds, so the mark stays when no input line is
	/// laid out.
	/// </summary>
	internal void RtfTransLocationInvalidate()
	{
		mrecRtfInputDefault.X = -1;
		mrecRtfInputDefault.Y = -1;
	}
	
	public bool RtfTransLocationIsInvalid
	{
		get
		{
			return mrecRtfInputDefault.X == -1 && mrecRtfInputDefault.Y == -1;
		}
	}
	
	/// <summary>
	/// V4To6 gives the whole rectangle to the input. V7 keeps the right part for the hint button
	/// and the percent label, each right-aligned in the same slot. Example: width 400, hint 30 and
	/// label 36 leave 400 - 36 - 2 = 362 for the input. The input width never drops below 1.
	/// </summary>
	public Rectangle RtfInputBounds
	{
		set
		{
			// Any skin other than V4To6 takes the else branch below.
			if (gM.Skin.V4To6)
			{
				rtfInput.SetBounds(value.X, value.Y, value.Width, value.Height);
			}
			else
			{
				// The slot is as wide as the wider of the two controls, so switching between the
				// hint and the label never moves the input.
				int viDistancePerCentOrHint = System.Math.Max(cmdHintV7.Width, lblPerCentOfInputV7.Width);
				int viDistanceInput = 2;
				
				rtfInput.SetBounds(value.X, value.Y, System.Math.Max(value.Width - viDistancePerCentOrHint - viDistanceInput, 1), value.Height);
				
				// The hint and the label both sit right-aligned at value.Right with the input's
				// height, so they overlap in one slot.
				cmdHintV7.SetBounds(value.Right - cmdHintV7.Width, value.Y, cmdHintV7.Width, value.Height);
				// The hint is made visible on every bounds change. PerCentVisibleChanged is the
				// place that hides it again.
				cmdHintV7.Visible = true;
				
				lblPerCentOfInputV7.SetBounds(value.Right - lblPerCentOfInputV7.Width, value.Y, lblPerCentOfInputV7.Width, value.Height);
			}
		}
	}
	
	public Color RtfInputBackColor
	{
		set
		{
			rtfInput.BackColor = value;
		}
	}
	
	public bool TmrSuperEnabled
	{
		get
		{
			return tmrSuper.Enabled;
		}
		set
		{
			tmrSuper.Enabled = value;
		}
	}
	
	public int TmrSuperInterval
	{
		set
		{
			tmrSuper.Interval = value;
		}
	}
	
	/// <summary>
	/// An unknown sender reports UnexpectedCase and returns -1, which is no defined nCT value.
	/// </summary>
	private gM.nCT CTOfPic(object sender)
	{
		// Checks the four text pictures in turn against the sender. The first match gives the
		// area.
		if (sender == picTextQU) return gM.nCT.QU;
		if (sender == picTextAN) return gM.nCT.AN;
		if (sender == picTextTR) return gM.nCT.TR;
		if (sender == picTextMC) return gM.nCT.MC;
		gM.UnexpectedCase();
		return (gM.nCT)(-1);
	}
	
	private gM.nCT CTOfVsc(VScrollBar vscSender)
	{
		if (vscSender == vscTextQU) return gM.nCT.QU;
		if (vscSender == vscTextAN) return gM.nCT.AN;
		if (vscSender == vscTextTR) return gM.nCT.TR;
		if (vscSender == vscTextMC) return gM.nCT.MC;
		gM.UnexpectedCase();
		return (gM.nCT)(-1);
	}
	
	
	/// <summary>
	/// The Invalidate versions go to New2 for deferred repaints. The Refresh versions go with each
	/// mouse-down for an immediate repaint.
	/// </summary>
	private void PicHapiGivenInvalidate()
	{
		picGivenHapi.Invalidate();
	}
	private void PicHapiGivenRefresh()
	{
		picGivenHapi.Refresh();
	}
	private void PicHapiUserInvalidate()
	{
		picUserHapi.Invalidate();
	}
	private void PicHapiUserRefresh()
	{
		picUserHapi.Refresh();
	}
	
	public bool PicHapiUserVisible
	{
		set
		{
			picUserHapi.Visible = value;
		}
	}
	
	/// <summary>
	/// Lays out every training control by carving slices off a shrinking element rectangle
	/// (viElemX/Y/W/H) in a fixed order: control block, box and statistics, then game, input line,
	/// MC/handwriting pads, TR, and last QU/AN. Each step only sees what earlier steps left over,
	/// so reordering the steps changes who gets the space.
	/// </summary>
	public void Positions2(bool vbHasCont0, bool vbShowRtf, bool vbShowAN, bool vbShowTR, bool vbShowMC, bool vbShowGivenHapi, bool vbShowUserHapi, bool vbShowControls, bool vbShowBox, bool vbShowInfo, int viRtfInputHeight_Px, short vhPosQA, int viCountX, int viCountY, int viDeskSizeX, int viDeskSizeY, bool vbIsTraz, cUnitStat vUnitStat, cControlBlock vControlBlock)
	{
		int viClientWidth_Px = ClientRectangle.Width;
		int viClientHeight_Px = ClientRectangle.Height;
		// The base spacing is 1 % of width plus height. Example: 640 x 480 gives 11 px.
		int viIntersection_Px = gV.DivFloor(viClientWidth_Px + viClientHeight_Px, 100);
		int viBoxAX_Px = viIntersection_Px;
		int viCapAY_Px = viIntersection_Px;
		int viBarBY_Px = viIntersection_Px;
		int viBarBGapY_Px = cOS.Pix(1);
		int viInfoDY_Px = viIntersection_Px;
		int viPicGapX_Px = cOS.Pix(8);
		int viPicGapY_Px = cOS.Pix(8);
		int viBtnGapX_Px = cOS.Pix(4);
		int viBtnGapY_Px = cOS.Pix(4);
		
		// Each button cell is 20 px with a 4 px gap on each side, and cells are 8 px apart.
		// Example with cOS.Pix returning its argument: 3 columns give 3 * 28 + 2 * 8 = 100 px.
		int viControlW_Px = viCountX * (2 * viBtnGapX_Px + cOS.Pix(20)) + (viCountX - 1) * viPicGapX_Px;
		int viControlH_Px = viCountY * (2 * viBtnGapY_Px + cOS.Pix(20)) + (viCountY - 1) * viPicGapY_Px;
		
		// The input row is as tall as the larger of the input line and the special-character bar.
		// Example: 25 and 25 give 25.
		int viIY_Px = System.Math.Max(viRtfInputHeight_Px, picSpecialChar.Height);
		if (vbShowRtf)
		{
			// When the input line is shown, the control block height also covers the line and one
			// gap.
			viControlH_Px += viIY_Px + viPicGapY_Px;
		}
		
		FrmSuspendLayout();
		
		RtfTransLocationInvalidate();
		
		// The control block arranges its buttons for the current options before cAbfForm places
		// the panel.
		vControlBlock.Layout(mSession.UnitOpt, mSession.mTrainOpt);
		// cAbfForm places picBox, the button panel, the info panel and the exam buttons. The
		// rectangle it returns becomes the starting element area.
		System.Drawing.Rectangle recControlBounds_Px = cAbfForm.SetBounds(mSession, picBox, pnlControls, pnlInfo, cmdExamEval, cmdExamEvalV7, null, null, vUnitStat, vbShowControls, vbShowBox, mSession.mTrainOpt.mhPosControlAbf, this.ClientRectangle.Width, this.ClientRectangle.Height, cOS.Pix(viDeskSizeX), cOS.Pix(viDeskSizeY), viBoxAX_Px, viCapAY_Px, viBarBY_Px, viBarBGapY_Px, viInfoDY_Px, viControlW_Px, viControlH_Px, mSession.mTrainOpt.mhPosBoxAbf, mSession.mTrainOpt.mhPosStatAbf, mSession.mColors);
		int viElemX_Px = recControlBounds_Px.X;
		int viElemY_Px = recControlBounds_Px.Y;
		int viElemW_Px = recControlBounds_Px.Width;
		int viElemH_Px = recControlBounds_Px.Height;
		
		// When the game shares the screen, it takes half of the element area, either side by side
		// or stacked, whichever gives the larger 1.6:1 game field, with a 4 px gap. Example: 804 x
		// 300 gives min(400, 480) = 400 side by side and min(800, 240) = 240 stacked, so the panes
		// sit side by side. When maximized, the element area is not reduced; the game panel covers
		// the whole client area instead.
		if (vbIsTraz)
		{
			if (mSession.mTrainOpt.mbTrazMaximize)
			{
				// The element area stays the same, so the training controls are laid out under the
				// game. BringControlToFront keeps them from being raised while the game runs.
				pnlGame.SetBounds(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
			}
			else if (System.Math.Min((viElemW_Px - 4) / 2.0, viElemH_Px * 1.6) > System.Math.Min(viElemW_Px - 4, viElemH_Px / 2.0 * 1.6))
			{
				viElemW_Px -= 4;
				// Example: a width of 804 becomes 800, the game gets 400 at X, and the rest starts
				// at X + 404 with 400 left.
				pnlGame.SetBounds(viElemX_Px, viElemY_Px, gV.HalfFloor(viElemW_Px), viElemH_Px);
				viElemX_Px += gV.HalfFloor(viElemW_Px) + 4;
				viElemW_Px /= 2;
			}
			else
			{
				viElemH_Px -= 4;
				pnlGame.SetBounds(viElemX_Px, viElemY_Px, viElemW_Px, gV.HalfFloor(viElemH_Px));
				viElemY_Px += gV.HalfFloor(viElemH_Px) + 4;
				viElemH_Px /= 2;
			}
			// The game lays out its inner controls once pnlGame has its bounds.
			mU.GameLayout();
		}
		
		int viIY = 0;
		
		if (vbShowRtf)
		{
			// The input line is placed here at the top or bottom of the element area, unless it
			// belongs between a vertically stacked QU/AN pair (vbSwitchRtfWithANPos). The test
			// vhPosQA >= Que_s relies on the side-by-side positions having the enum values from
			// Que_s upwards.
			if (mSession.mTrainOpt.mhPosRtf == (short) cTrainOpt.nPosRtf.Under || mSession.mTrainOpt.mhPosRtf == (short) cTrainOpt.nPosRtf.Above || ! vbShowAN || vhPosQA >= (short) cTrainOpt.nPosQA.Que_s)
			{
				viIY = 0;
				// For nPosRtf.Under the line goes at offset 0 and the area then starts below it.
				// For any other position it goes at the bottom and the area ends one gap above it.
				if (mSession.mTrainOpt.mhPosRtf != (short) cTrainOpt.nPosRtf.Under)
				{
					// Example: element height 400 and row 25 give offset 375. The element area
					// then ends at 375 - 8 = 367.
					viIY = viElemH_Px - viIY_Px;
				}
				PositionsWriteSpecialChar(viElemX_Px, viElemY_Px, viElemW_Px, viIY, viRtfInputHeight_Px, vbHasCont0, viPicGapX_Px);
				if (mSession.mTrainOpt.mhPosRtf != (short) cTrainOpt.nPosRtf.Under)
				{
					viElemH_Px = viIY - viPicGapY_Px;
				}
				else
				{
					// The line takes the top row, so the area starts one row and one gap lower.
					viElemY_Px += viIY_Px + viPicGapY_Px;
					viElemH_Px -= viIY_Px + viPicGapY_Px;
				}
			}
		}
		
		// The MC area takes the fraction TextMCSize_1 of the height or width. Example: 0.25 of 400
		// gives 100 px, and 108 px are then removed from the element area. An mhPosMc value
		// outside the four cases leaves picTextMC where it was.
		if (vbShowMC | vbShowUserHapi | vbShowGivenHapi)
		{
			double rSizeOfTextMc_1 = mU.TextMCSize_1;
			
			short eTextPosMc = mSession.mTrainOpt.mhPosMc;
			switch (eTextPosMc)
			{
				case (short) cTrainOpt.nPosMc.Under:
				case (short) cTrainOpt.nPosMc.Above:
					viIY = System.Convert.ToInt32(rSizeOfTextMc_1 * viElemH_Px);
					if (eTextPosMc == (short) cTrainOpt.nPosMc.Above)
					{
						// Above takes the top slice. Under keeps the element origin and cuts only
						// the height.
						picTextMC.SetBounds(viElemX_Px, viElemY_Px, viElemW_Px, viIY);
						viElemY_Px += viIY + viPicGapY_Px;
						viElemH_Px -= viIY + viPicGapY_Px;
					}
					else
					{
						picTextMC.SetBounds(viElemX_Px, viElemY_Px + viElemH_Px - viIY, viElemW_Px, viIY);
						viElemH_Px -= viIY + viPicGapY_Px;
					}
					break;
				case (short) cTrainOpt.nPosMc.Left:
				case (short) cTrainOpt.nPosMc.Right:
					int viIX = System.Convert.ToInt32(rSizeOfTextMc_1 * viElemW_Px);
					if (eTextPosMc == (short) cTrainOpt.nPosMc.Left)
					{
						picTextMC.SetBounds(viElemX_Px, viElemY_Px, viIX, viElemH_Px);
						viElemX_Px += viIX + viPicGapX_Px;
						viElemW_Px -= viIX + viPicGapX_Px;
					}
					else
					{
						picTextMC.SetBounds(viElemX_Px + viElemW_Px - viIX, viElemY_Px, viIX, viElemH_Px);
						viElemW_Px -= viIX + viPicGapX_Px;
					}
					break;
			}
			
			if (vbShowUserHapi & vbShowGivenHapi)
			{
				// Both pads share the MC area, each half its height less an 8 px gap, at least 4
				// px. Example: MC height 108 gives 50 each, the second starting at top + 58.
				int viIYhh = System.Math.Max(gV.HalfFloor(picTextMC.Height - 8), cOS.Pix(4));
				picGivenHapi.SetBounds(picTextMC.Left, picTextMC.Top, picTextMC.Width, viIYhh);
				picUserHapi.SetBounds(picTextMC.Left, picGivenHapi.Bottom + 8, picTextMC.Width, viIYhh);
			}
			else
			{
				// UserHapi und / oder GivenHapi verdeckt picTextMC vollständig
				picGivenHapi.SetBounds(picTextMC.Left, picTextMC.Top, picTextMC.Width, picTextMC.Height);
				picUserHapi.SetBounds(picTextMC.Left, picTextMC.Top, picTextMC.Width, picTextMC.Height);
			}
			
			// Both pads are invalidated so they redraw at their new bounds.
			if (vbShowUserHapi | vbShowGivenHapi)
			{
				picGivenHapi.Invalidate();
				picUserHapi.Invalidate();
			}
		}
		else if (gV.Confirm())
		{
			cMonoProblemWin.PicHideBySettingBounds(picTextMC);
			cMonoProblemWin.PicHideBySettingBounds(picGivenHapi);
			cMonoProblemWin.PicHideBySettingBounds(picUserHapi);
		}
		
		// Counts the text areas in use, from 1 (QU only) up to 3 with AN and TR.
		int viTextCount = 1 + (vbShowAN ? 1 : 0) + (vbShowTR ? 1 : 0);
		// True only for a vertically stacked QU/AN with the input set to Right. The line then goes
		// between QU and AN, so the gap between them must hold the line plus a gap on each side.
		bool vbSwitchRtfWithANPos = vbShowAN && (vhPosQA == (short) cTrainOpt.nPosQA.Que_a || vhPosQA == (short) cTrainOpt.nPosQA.Ana_w) && mSession.mTrainOpt.mhPosRtf == (short) cTrainOpt.nPosRtf.Right && vbShowRtf;
		
		int viIGapX = 0;
		int viIGapY = 0;
		if (vbSwitchRtfWithANPos)
		{
			// Without the switch, a shown AN gets one plain gap from QU, and a lone QU gets none.
			viIGapX = 2 * viPicGapX_Px + viIY_Px;
			viIGapY = 2 * viPicGapY_Px + viIY_Px;
		}
		else if (vbShowAN)
		{
			viIGapX = viPicGapX_Px;
			viIGapY = viPicGapY_Px;
		}
		else
		{
			viIGapX = 0;
			viIGapY = 0;
		}
		
		if (vbShowTR)
		{
			switch (vhPosQA)
			{
				case (short) cTrainOpt.nPosQA.Que_a:
				case (short) cTrainOpt.nPosQA.Ana_w:
					// TR gets an equal share after the QU/AN gap and its own gap are taken out.
					// Example: height 400 with AN shown: (400 - 8 - 8) / 3 = 128 for TR, and the
					// 264 left gives (264 - 8) / 2 = 128 each for QU and AN.
					viIY = gV.DivFloor(viElemH_Px - viIGapY - viPicGapY_Px, viTextCount);
					viIY = System.Math.Max(viIY, cOS.Pix(8));
					picTextTR.SetBounds(viElemX_Px, viElemY_Px + viElemH_Px - viIY, System.Math.Max(viElemW_Px, cOS.Pix(8)), viIY);
					viElemH_Px -= viIY + viPicGapY_Px;
					break;
				// Side by side, TR takes a column at the right. Example: width 600 with AN gives
				// (600 - 8 - 8) / 3 = 194. The 398 left split into (398 - 8) / 2 = 195 each for QU
				// and AN.
				case (short) cTrainOpt.nPosQA.Que_s:
				case (short) cTrainOpt.nPosQA.Ana_s:
					int viIX_Px = gV.DivFloor(viElemW_Px - viIGapX - viPicGapX_Px, viTextCount);
					viIX_Px = System.Math.Max(viIX_Px, cOS.Pix(8));
					picTextTR.SetBounds(viElemX_Px + viElemW_Px - viIX_Px, viElemY_Px, viIX_Px, System.Math.Max(viElemH_Px, cOS.Pix(8)));
					viElemW_Px -= viIX_Px + viPicGapX_Px;
					break;
			}
		}
		else if (gV.Confirm())
		{
			cMonoProblemWin.PicHideBySettingBounds(picTextTR);
		}
		
		if (vbShowAN)
		{
			if (vbSwitchRtfWithANPos)
			{
				// The input line sits centered between QU and AN. Example: height 264 and line
				// height 25 put the line at offset 119. QU is HalfFloor(264 - 41) = 111 high, AN
				// starts at 152, which leaves 8 px above and below the line.
				viIY = gV.HalfFloor(viElemH_Px - viIY_Px);
				PositionsWriteSpecialChar(viElemX_Px, viElemY_Px, viElemW_Px, viIY, viRtfInputHeight_Px, vbHasCont0, viPicGapX_Px);
			}
			
			switch (vhPosQA)
			{
				case (short) cTrainOpt.nPosQA.Que_a:
					// Que_a stacks QU above AN and Ana_w swaps them. Que_s and Ana_s do the same
					// side by side, with QU or AN on the left.
					viIY = gV.HalfFloor(viElemH_Px - viIGapY);
					// The 8 px minimums keep every text picture from getting a zero or negative
					// size in a tiny window.
					picTextQU.SetBounds(viElemX_Px, viElemY_Px, System.Math.Max(viElemW_Px, cOS.Pix(8)), System.Math.Max(viIY, cOS.Pix(8)));
					picTextAN.SetBounds(viElemX_Px, viElemY_Px + viIY + viIGapY, System.Math.Max(viElemW_Px, cOS.Pix(8)), System.Math.Max(viIY, cOS.Pix(8)));
					break;
				case (short) cTrainOpt.nPosQA.Ana_w:
					viIY = gV.HalfFloor(viElemH_Px - viIGapY);
					picTextAN.SetBounds(viElemX_Px, viElemY_Px, System.Math.Max(viElemW_Px, cOS.Pix(8)), System.Math.Max(viIY, cOS.Pix(8)));
					picTextQU.SetBounds(viElemX_Px, viElemY_Px + viIY + viIGapY, System.Math.Max(viElemW_Px, cOS.Pix(8)), System.Math.Max(viIY, cOS.Pix(8)));
					break;
				case (short) cTrainOpt.nPosQA.Que_s:
					int viIXhh = gV.HalfFloor(viElemW_Px - viIGapX);
					picTextQU.SetBounds(viElemX_Px, viElemY_Px, System.Math.Max(viIXhh, cOS.Pix(8)), System.Math.Max(viElemH_Px, cOS.Pix(8)));
					picTextAN.SetBounds(viElemX_Px + viIXhh + viIGapX, viElemY_Px, System.Math.Max(viIXhh, cOS.Pix(8)), System.Math.Max(viElemH_Px, cOS.Pix(8)));
					break;
				case (short) cTrainOpt.nPosQA.Ana_s:
					int viIXhh2 = gV.HalfFloor(viElemW_Px - viIGapX);
					picTextAN.SetBounds(viElemX_Px, viElemY_Px, System.Math.Max(viIXhh2, cOS.Pix(8)), System.Math.Max(viElemH_Px, cOS.Pix(8)));
					picTextQU.SetBounds(viElemX_Px + viIXhh2 + viIGapX, viElemY_Px, System.Math.Max(viIXhh2, cOS.Pix(8)), System.Math.Max(viElemH_Px, cOS.Pix(8)));
					break;
			}
		}
		else
		{
			// Without AN, QU takes the whole remaining area with no minimum size.
			picTextQU.SetBounds(viElemX_Px, viElemY_Px, viElemW_Px, viElemH_Px);
			if (gV.Confirm())
			{
				cMonoProblemWin.PicHideBySettingBounds(picTextAN);
			}
		}
		
		// Assumes Qu, An, Tr and Mc are the nCT values 0 to 3. Each scrollbar is pinned to the
		// right edge of its picture and raised even while hidden, so it is already above the
		// picture when it is shown later. MC gets no inset from its size.
		for (int viIndex = 0; viIndex <= 3; viIndex++)
		{
			gM.nCT CTx = (gM.nCT) viIndex;
			cVDispWin VDispx = (cVDispWin) this.mU.VDisp(CTx);
			PictureBox PicControlx = VDispx.PicControl;
			VScrollBar VscControlx = VDispx.VscControl;
			
			if (CTx != gM.nCT.MC)
			{
				// QU, AN and TR get insets from their picture size. MC keeps its own.
				VDispx.LayoutArgs.SetInsetAccordingToPicSize(PicControlx.ClientSize);
			}
			
			VscControlx.SetBounds(PicControlx.Right - VscControlx.Width, PicControlx.Top, VscControlx.Width, PicControlx.Height);
			BringControlToFront(VscControlx, false);
			
			// mU chooses the border and back color of each area after the bounds are set.
			VDispx.Border = mU.PicTextShowBorder(CTx);
			VDispx.BackColor = mU.PicTextBackColor(CTx);
		}
		
		// Scrollbars of hidden text areas are only hidden here, never shown.
		if (! vbShowAN)
		{
			vscTextAN.Visible = false;
		}
		if (! vbShowTR)
		{
			vscTextTR.Visible = false;
		}
		if (! vbShowMC)
		{
			vscTextMC.Visible = false;
		}
		// picBox visibility follows the argument directly, even while media is shown.
		PicBoxVisible = vbShowBox;
		
		RtfInputBackColor = mU.RtfInputBackColor;
		
		if (! vbShowRtf)
		{
			// These two are only hidden here. When the input line is shown,
			// PositionsWriteSpecialChar and FillInFocus2 decide on them.
			mmuSelStyle.Visible = false;
			picSpecialChar.Visible = false;
		}
		
		picTextAN.Visible = vbShowAN;
		picTextTR.Visible = vbShowTR;
		picTextMC.Visible = vbShowMC;
		picGivenHapi.Visible = vbShowGivenHapi;
		picUserHapi.Visible = vbShowUserHapi;
		
		// Goes through PnlInfoVisible, so in V7 it switches the frame's statistics panel.
		PnlInfoVisible = vbShowInfo;
	}
	
	/// <summary>
	/// Places the input line and the special-character bar in one row at offset viIY_Px, and
	/// records the result in mrecRtfInputDefault. The bar gets its required width, capped at the
	/// area width (or the width minus 80 px with vbHasCont0), and never less than 12 px. It is
	/// right-aligned with vbHasCont0 and centered otherwise.
	/// </summary>
	private void PositionsWriteSpecialChar(int viElemX_Px, int viElemY_Px, int viElemW_Px, int viIY_Px, int viRtfInputHeight_Px, bool vbHasCont0, int viPicGapX_Px)
	{
		int viIYP1 = viIY_Px;
		// viIX holds the input height, not a width.
		int viIX = viRtfInputHeight_Px;
		int viIXP1 = 0;
		if (! mU.SpecialCharsVisible)
		{
			// Without special characters the bar is cleared and hidden, and the input spans the
			// whole area width.
			mU.SpecialCharsClear();
			picSpecialChar.Visible = false;
			if (gV.Confirm())
			{
				cMonoProblemWin.PicHideBySettingBounds(picSpecialChar);
			}
			mrecRtfInputDefault = new Rectangle(viElemX_Px, viElemY_Px + viIYP1, viElemW_Px, viIX);
		}
		else
		{
			viIXP1 = mU.SpecialCharsRequiredWidth;
			if (vbHasCont0)
			{
				// The cap leaves at least 80 px for the input line. Example: width 500 and
				// required 150 give a bar at x + 350 and an input 500 - 150 - 8 = 342 wide.
				viIXP1 = System.Math.Min(viIXP1, viElemW_Px - cOS.Pix(80));
			}
			else
			{
				viIXP1 = System.Math.Min(viIXP1, viElemW_Px);
			}
			// The 12 px floor can beat the cap. Example: width 60 with vbHasCont0 gives 60 - 80 =
			// -20, raised to 12.
			viIXP1 = System.Math.Max(viIXP1, cOS.Pix(12));
			
			if (vbHasCont0)
			{
				picSpecialChar.SetBounds(viElemX_Px + viElemW_Px - viIXP1, viElemY_Px + viIYP1, viIXP1, picSpecialChar.Height);
			}
			else
			{
				picSpecialChar.SetBounds(viElemX_Px + gV.HalfFloor(viElemW_Px - viIXP1), viElemY_Px + viIYP1, viIXP1, picSpecialChar.Height);
			}
			mrecRtfInputDefault = new Rectangle(viElemX_Px, viElemY_Px + viIYP1, viElemW_Px - viIXP1 - viPicGapX_Px, viIX);
			
			// The bar is initialized only after its bounds are set, then shown and invalidated.
			mU.SpecialCharsInit();
			picSpecialChar.Visible = true;
			picSpecialChar.Invalidate(); // sonst bleiben nach Fensterverkleinerung Restbalken stehen
		}
		
		// The answer-count label sits at the left of the line, vertically centered (input 25 high
		// and label 17 give top + 4). The input shifts right by the label width but stays at least
		// 8 px wide.
		if (mSession.mTrainOpt.mbAnswerLinesShow)
		{
			gF.SetBoundsLocation(lblAnswerLines, mrecRtfInputDefault.Left, mrecRtfInputDefault.Top + gV.HalfFloor(mrecRtfInputDefault.Height - lblAnswerLines.Height));
			mrecRtfInputDefault.X += lblAnswerLines.Width;
			mrecRtfInputDefault.Width = System.Math.Max(mrecRtfInputDefault.Width - lblAnswerLines.Width, cOS.Pix(8));
		}
		lblAnswerLines.Visible = mSession.mTrainOpt.mbAnswerLinesShow;
		
		// Writes through RtfInputBounds, so in V7 the hint and percent slot is carved out of this
		// row.
		RtfInputBounds = mrecRtfInputDefault;
	}
	
	public void HideMediaControls()
	{
		// Only the media controls are hidden. PicBoxShowIfNoMediaVisible can bring picBox back
		// once they are gone.
		picAvi.Visible = false;
		picBitmap.Visible = false;
		rtfDisplay.Visible = false;
	}
	
	public void PicDragShow(Vok.Core.Training.cTrainingPicDrag vPicDrag)
	{
		// The size comes from the drag object. PicDragMove sets the position on its own.
		picDrag.Size = new System.Drawing.Size(vPicDrag.Width, vPicDrag.Height);
		PicDragVisible = true;
	}
	
	public void PicDragMove(int viX_px, int viY_px)
	{
		gF.SetBoundsLocation(picDrag, viX_px, viY_px);
	}
	
	public bool PicDragVisible
	{
		get
		{
			return picDrag.Visible;
		}
		set
		{
			picDrag.Visible = value;
			if (value)
			{
				BringControlToFront(picDrag);
			}
		}
	}

	/// <summary>
	/// While the game runs maximized, nothing is raised, so the game panel stays above all other
	/// controls.
	/// </summary>
	private void BringControlToFront(Control vctr, bool vbTestVisibilityFirst = true)
	{
		// A hidden control is raised only when vbTestVisibilityFirst is false, and that branch
		// does not look at the game.
		if (vctr.Visible)
		{
			if (! mU.GameRunning || ! mSession.mTrainOpt.mbTrazMaximize)
			{
				vctr.BringToFront();
			}
		}
		else if (! vbTestVisibilityFirst)
		{
			vctr.BringToFront(); // ist nicht sichtbar, kann aber am Anfang einstelliert werden, z.B. eine VScrollbar
		}
	}
	
	public void PrepareOptionsSet()
	{
		// picBox is raised only if visible. pnlControls is raised even when hidden.
		BringControlToFront(picBox);
		BringControlToFront(pnlControls, false);
	}
	
	public bool CmdExamEvalVisible
	{
		set
		{
			// Only one of the two exam buttons is switched for each skin. The other keeps its
			// state.
			if (gM.Skin.V7)
			{
				cmdExamEvalV7.Visible = value;
			}
			else
			{
				cmdExamEval.Visible = value;
			}
		}
	}
	
	public void FillInFocus2(bool vbShowSelStyle, bool vbShowSpecialChar)
	{
		mmuSelStyle.Visible = vbShowSelStyle;
		picSpecialChar.Visible = vbShowSpecialChar;
	}
	/// <summary>
	/// Exposes mnsMain to callers, which need it for the menu strip.
	/// </summary>
	public System.Windows.Forms.MenuStrip MainMenuStrip
	{
		get
		{
			return mnsMain;
		}
	}
	
	private bool PicBoxVisible
	{
		set
		{
			picBox.Visible = value;
		}
	}
	
	private bool PnlInfoVisible
	{
		set
		{
			// V4To6 switches the local pnlInfo. Any other skin switches the frame's statistics
			// panel.
			if (gM.Skin.V4To6)
			{
				pnlInfo.Visible = value;
			}
			else
			{
				mSession.W.WFrame.UnitStatV7.PnlInfoVisible = value;
			}
		}
	}
	
	private void cmdExamEvalV7_Click(object sender, System.EventArgs e)
	{
		mU.CmdExamEval();
	}
	
	public void ClearStatPerCent2()
	{
		// Clears in the same places ShowStatPerCent writes to: the statistics view for V4To6, and
		// the control block plus the input label otherwise.
		if (gM.Skin.V4To6)
		{
			if (mUnitStat != null)
			{
				mUnitStat.ClearPerCent();
			}
		}
		else
		{
			if (mControlBlock != null)
			{
				mControlBlock.ClearPerCent();
			}
			ShowPerCentOfInputV7("", "");
		}
	}
	
	/// <summary>
	/// V4To6 shows the value in the statistics panel. V7 shows it in the control block and next to
	/// the input line.
	/// </summary>
	public void ShowStatPerCent(string vsText, string vsToolTipAppend, Vok.Core.UI.cColors.nType veBackColor = (Vok.Core.UI.cColors.nType)(-1), Vok.Core.UI.cColors.nType veForeColor = (Vok.Core.UI.cColors.nType)(-1))
	{
		if (gM.Skin.V4To6)
		{
			mUnitStat.ShowPerCent(vsText, vsToolTipAppend, mSession.mColors, veBackColor, veForeColor);
		}
		else
		{
			mControlBlock.ShowPerCent(vsText, vsToolTipAppend, mSession.mColors, veBackColor, veForeColor);
			ShowPerCentOfInputV7(vsText, vsToolTipAppend, veBackColor, veForeColor);
		}
	}
	
	private void ShowPerCentOfInputV7(string vsText, string vsToolTipAppend, Vok.Core.UI.cColors.nType veBackColor = (Vok.Core.UI.cColors.nType)(-1), Vok.Core.UI.cColors.nType veForeColor = (Vok.Core.UI.cColors.nType)(-1))
	{
		// The tool tip shows the text followed by vsToolTipAppend, with no separator added.
		lblPerCentOfInputV7.Text = vsText;
		ToolTip1.SetToolTip(lblPerCentOfInputV7, vsText + vsToolTipAppend);
		// -1 means no color was given. The default back color is the form's while the input is at
		// its default place, otherwise the input's own color.
		lblPerCentOfInputV7.BackColor = (int) veBackColor == -1 ? (rtfInput.Location == mrecRtfInputDefault.Location ? this.BackColor : rtfInput.BackColor) : mSession.mColors.Col(veBackColor);
		// Without a given color the label takes the input's fore color.
		lblPerCentOfInputV7.ForeColor = (int) veForeColor == -1 ? rtfInput.ForeColor : mSession.mColors.Col(veForeColor);
	}
	
	private void cmdHintV7_Click(object sender, System.EventArgs e)
	{
		// With Shift held the hint asks for nGen.Tipps, otherwise for nGen.Tipp.
		Vok.Core.Frame.cFrame.nGen veGen = gF.ShiftPressed() ? Vok.Core.Frame.cFrame.nGen.Tipps : Vok.Core.Frame.cFrame.nGen.Tipp;
		SymbolClicked(veGen);
	}
	
	public void Cancel(bool vbEndProgram = false)
	{
		// A plain cancel passes no follow-up action. CancelAndContinue passes one.
		mU.Cancel(vbEndProgram, null);
	}
	
	public bool SymbolClicked(Vok.Core.Frame.cFrame.nGen veGen)
	{
		return mU.SymbolClicked(veGen);
	}
	
	public void CancelAndContinue(Vok.Core.Frame.cFrameAction vNextAction)
	{
		mU.Cancel(false, vNextAction);
	}
	
	public void PreOutputFrame(Vok.Core.VF.cSelection vSelection)
	{
		mU.PreOutputFrame2(vSelection);
	}
	
	public void PostOutputFrame()
	{
		mU.PauseEnd();
	}
	
	public void PauseTimers()
	{
		// Passes whether tmrSuper is running at the moment of the pause.
		mU.PauseTimers2(TmrSuperEnabled);
	}
	
	/// <summary>
	/// Has a side effect: while the game runs, focus moves to the game screen, so the input line
	/// gets no typing.
	/// </summary>
	public bool AreInputEventsAllowed()
	{
		if (mU.GameRunning)
		{
			gF.SecureSetFocus(picScreen);
			return false;
		}
		else
		{
			return true;
		}
	}
	
	/// <summary>
	/// Resuming re-arms the next super delay before the timer ticks again.
	/// </summary>
	public void CmdSuperPauseOrResume()
	{
		// A running super timer is stopped. A stopped one is restarted after mU sets the next
		// delay.
		if (TmrSuperEnabled)
		{
			TmrSuperEnabled = false;
		}
		else
		{
			TmrSuperEnabled = true;
			mU.NextSuperDelay();
		}
		// Runs after both branches, so the super commands are updated on pause as well as on
		// resume.
		mU.SuperEnableCmd(false);
	}
	
	[System.Diagnostics.DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		// components owns ToolTip1, tmrExam and tmrSuper, so disposing it releases the tool tip
		// and stops both timers.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Creates every control with designer bounds that Positions2 replaces later, and attaches most
	/// event handlers. The extra style items, the timer intervals and the final texts are set
	/// outside this method.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		ToolTip1 = new System.Windows.Forms.ToolTip(components);
		cmdSuperPauseResume = new System.Windows.Forms.Button();
		cmdSuperRight = new System.Windows.Forms.Button();
		cmdSuperWrong = new System.Windows.Forms.Button();
		cmdSuperLearned = new System.Windows.Forms.Button();
		cmdReplayLarge = new System.Windows.Forms.Button();
		cmdRecordLarge = new System.Windows.Forms.Button();
		cmdAddSentA2 = new System.Windows.Forms.Button();
		cmdAddSentA1 = new System.Windows.Forms.Button();
		cmdAddInfoA2 = new System.Windows.Forms.Button();
		cmdAddInfoA1 = new System.Windows.Forms.Button();
		cmdAddSentQ1 = new System.Windows.Forms.Button();
		cmdAddSentQ2 = new System.Windows.Forms.Button();
		cmdAddInfoQ1 = new System.Windows.Forms.Button();
		cmdAddInfoQ2 = new System.Windows.Forms.Button();
		lblAnswerLines = new System.Windows.Forms.Label();
		cmdRecordSmall = new System.Windows.Forms.Button();
		cmdAudioQ1 = new System.Windows.Forms.Button();
		cmdAudioQ2 = new System.Windows.Forms.Button();
		cmdReplaySmall = new System.Windows.Forms.Button();
		cmdAudioA2 = new System.Windows.Forms.Button();
		cmdAudioA1 = new System.Windows.Forms.Button();
		cmdHintV7 = new System.Windows.Forms.Button();
		pnlControls = new System.Windows.Forms.Panel();
		lblPerCentV7 = new System.Windows.Forms.Label();
		cmdSolve2 = new System.Windows.Forms.Button();
		cmdSolve = new System.Windows.Forms.Button();
		cmdRight2 = new System.Windows.Forms.Button();
		cmdRight = new System.Windows.Forms.Button();
		cmdWrong = new System.Windows.Forms.Button();
		cmdWrong2 = new System.Windows.Forms.Button();
		cmdLearned = new System.Windows.Forms.Button();
		cmdLearned2 = new System.Windows.Forms.Button();
		vscTextMC = new System.Windows.Forms.VScrollBar();
		pnlInfo = new System.Windows.Forms.Panel();
		lblImgInfoCapt_1 = new System.Windows.Forms.Label();
		cmdExamEval = new System.Windows.Forms.Button();
		lblImgInfoCapt_5 = new System.Windows.Forms.Label();
		lblImgInfoCapt_4 = new System.Windows.Forms.Label();
		lblImgInfoCapt_3 = new System.Windows.Forms.Label();
		lblImgInfoCapt_2 = new System.Windows.Forms.Label();
		lblImgInfoCapt_0 = new System.Windows.Forms.Label();
		lblLinInfoVert_5 = new System.Windows.Forms.Label();
		lblLinInfoVert_4 = new System.Windows.Forms.Label();
		lblLinInfoVert_3 = new System.Windows.Forms.Label();
		lblLinInfoVert_2 = new System.Windows.Forms.Label();
		lblLinInfoVert_1 = new System.Windows.Forms.Label();
		lblLinInfoVert_0 = new System.Windows.Forms.Label();
		lblLinInfoHor_5 = new System.Windows.Forms.Label();
		lblLinInfoHor_4 = new System.Windows.Forms.Label();
		lblLinInfoHor_3 = new System.Windows.Forms.Label();
		lblLinInfoHor_2 = new System.Windows.Forms.Label();
		lblLinInfoHor_1 = new System.Windows.Forms.Label();
		lblLinInfoHor_0 = new System.Windows.Forms.Label();
		lblInfoCapt_5 = new System.Windows.Forms.Label();
		lblInfoCapt_4 = new System.Windows.Forms.Label();
		lblInfoCapt_3 = new System.Windows.Forms.Label();
		lblInfoCapt_2 = new System.Windows.Forms.Label();
		lblInfoCapt_0 = new System.Windows.Forms.Label();
		lblInfoCapt_1 = new System.Windows.Forms.Label();
		lblInfo_5 = new System.Windows.Forms.Label();
		lblInfo_0 = new System.Windows.Forms.Label();
		lblInfo_4 = new System.Windows.Forms.Label();
		lblInfo_2 = new System.Windows.Forms.Label();
		lblInfo_1 = new System.Windows.Forms.Label();
		lblInfo_3 = new System.Windows.Forms.Label();
		vscTextAN = new System.Windows.Forms.VScrollBar();
		vscTextQU = new System.Windows.Forms.VScrollBar();
		tmrExam = new System.Windows.Forms.Timer(components);
		tmrSuper = new System.Windows.Forms.Timer(components);
		rtfInput = new System.Windows.Forms.RichTextBox();
		rtfDisplay = new System.Windows.Forms.RichTextBox();
		mnsMain = new System.Windows.Forms.MenuStrip();
		mmuUnit = new System.Windows.Forms.ToolStripMenuItem();
		mmuCancel = new System.Windows.Forms.ToolStripMenuItem();
		mmuSettings = new System.Windows.Forms.ToolStripMenuItem();
		mmuOptions = new System.Windows.Forms.ToolStripMenuItem();
		mmuSelStyle = new System.Windows.Forms.ToolStripMenuItem();
		mmuStyle_0 = new System.Windows.Forms.ToolStripMenuItem();
		mmuTut = new System.Windows.Forms.ToolStripMenuItem();
		mmuTutRemove = new System.Windows.Forms.ToolStripMenuItem();
		mmuControl = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlLearned = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlWrong = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlRight = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlSolve = new System.Windows.Forms.ToolStripMenuItem();
		mmuSepControlSuper = new System.Windows.Forms.ToolStripSeparator();
		mmuControlSuperLearned = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlSuperWrong = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlSuperRight = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlSuperPauseResume = new System.Windows.Forms.ToolStripMenuItem();
		mmuSepControl2 = new System.Windows.Forms.ToolStripSeparator();
		mmuControlLearned2 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlWrong2 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlRight2 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlSolve2 = new System.Windows.Forms.ToolStripMenuItem();
		mmuSepControlAddQ = new System.Windows.Forms.ToolStripSeparator();
		mmuControlAddInfoQ1 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlAddInfoQ2 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlAddSentQ1 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlAddSentQ2 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlAudioQ1 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlAudioQ2 = new System.Windows.Forms.ToolStripMenuItem();
		mmuSepControlAddA = new System.Windows.Forms.ToolStripSeparator();
		mmuControlAddInfoA1 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlAddInfoA2 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlAddSentA1 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlAddSentA2 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlAudioA1 = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlAudioA2 = new System.Windows.Forms.ToolStripMenuItem();
		mmuSepControlRecord = new System.Windows.Forms.ToolStripSeparator();
		mmuControlRecord = new System.Windows.Forms.ToolStripMenuItem();
		mmuControlReplay = new System.Windows.Forms.ToolStripMenuItem();
		picBox = new System.Windows.Forms.PictureBox();
		picUserHapi = new System.Windows.Forms.PictureBox();
		picDrag = new System.Windows.Forms.PictureBox();
		picTextMC = new System.Windows.Forms.PictureBox();
		picAvi = new System.Windows.Forms.PictureBox();
		picTextQU = new System.Windows.Forms.PictureBox();
		picSpecialChar = new System.Windows.Forms.PictureBox();
		picTextAN = new System.Windows.Forms.PictureBox();
		picBitmap = new System.Windows.Forms.PictureBox();
		vscTextTR = new System.Windows.Forms.VScrollBar();
		picTextTR = new System.Windows.Forms.PictureBox();
		picGivenHapi = new System.Windows.Forms.PictureBox();
		pnlGame = new System.Windows.Forms.Panel();
		picInfo = new System.Windows.Forms.PictureBox();
		picScreen = new System.Windows.Forms.PictureBox();
		cmdExamEvalV7 = new System.Windows.Forms.Button();
		lblPerCentOfInputV7 = new System.Windows.Forms.Label();
		pnlControls.SuspendLayout();
		pnlInfo.SuspendLayout();
		mnsMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) picBox).BeginInit();
		((System.ComponentModel.ISupportInitialize) picUserHapi).BeginInit();
		((System.ComponentModel.ISupportInitialize) picDrag).BeginInit();
		((System.ComponentModel.ISupportInitialize) picTextMC).BeginInit();
		((System.ComponentModel.ISupportInitialize) picAvi).BeginInit();
		((System.ComponentModel.ISupportInitialize) picTextQU).BeginInit();
		((System.ComponentModel.ISupportInitialize) picSpecialChar).BeginInit();
		((System.ComponentModel.ISupportInitialize) picTextAN).BeginInit();
		((System.ComponentModel.ISupportInitialize) picBitmap).BeginInit();
		((System.ComponentModel.ISupportInitialize) picTextTR).BeginInit();
		((System.ComponentModel.ISupportInitialize) picGivenHapi).BeginInit();
		pnlGame.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) picInfo).BeginInit();
		((System.ComponentModel.ISupportInitialize) picScreen).BeginInit();
		this.SuspendLayout();
		//
		// cmdSuperPauseResume
		//
		cmdSuperPauseResume.BackColor = System.Drawing.SystemColors.Control;
		cmdSuperPauseResume.Cursor = System.Windows.Forms.Cursors.Default;
		cmdSuperPauseResume.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdSuperPauseResume.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdSuperPauseResume.Location = new System.Drawing.Point(66, 97);
		cmdSuperPauseResume.Name = "cmdSuperPauseResume";
		cmdSuperPauseResume.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdSuperPauseResume.Size = new System.Drawing.Size(71, 31);
		cmdSuperPauseResume.TabIndex = 24;
		cmdSuperPauseResume.TabStop = false;
		cmdSuperPauseResume.Text = "Anhalten§03477§";
		ToolTip1.SetToolTip(cmdSuperPauseResume, "Mit dieser Schaltfläche können Sie den automatischen Ablauf des Superlearnings bei Bedarf anhalten / fortsetzen§03478§");
		cmdSuperPauseResume.UseVisualStyleBackColor = false;
		cmdSuperPauseResume.Visible = false;
		//
		// cmdSuperRight
		//
		cmdSuperRight.BackColor = System.Drawing.SystemColors.Control;
		cmdSuperRight.Cursor = System.Windows.Forms.Cursors.Default;
		cmdSuperRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdSuperRight.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdSuperRight.Location = new System.Drawing.Point(103, 64);
		cmdSuperRight.Name = "cmdSuperRight";
		cmdSuperRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdSuperRight.Size = new System.Drawing.Size(71, 31);
		cmdSuperRight.TabIndex = 25;
		cmdSuperRight.TabStop = false;
		cmdSuperRight.Text = "&Vor§03479§";
		ToolTip1.SetToolTip(cmdSuperRight, "V+eintrag weitersetzen (Normalfall)§03480§");
		cmdSuperRight.UseVisualStyleBackColor = false;
		cmdSuperRight.Visible = false;
		//
		// cmdSuperWrong
		//
		cmdSuperWrong.BackColor = System.Drawing.SystemColors.Control;
		cmdSuperWrong.Cursor = System.Windows.Forms.Cursors.Default;
		cmdSuperWrong.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdSuperWrong.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdSuperWrong.Location = new System.Drawing.Point(28, 64);
		cmdSuperWrong.Name = "cmdSuperWrong";
		cmdSuperWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdSuperWrong.Size = new System.Drawing.Size(71, 31);
		cmdSuperWrong.TabIndex = 26;
		cmdSuperWrong.TabStop = false;
		cmdSuperWrong.Text = "&Zurück§03481§";
		ToolTip1.SetToolTip(cmdSuperWrong, "V+eintrag zurücksetzen§03482§");
		cmdSuperWrong.UseVisualStyleBackColor = false;
		cmdSuperWrong.Visible = false;
		//
		// cmdSuperLearned
		//
		cmdSuperLearned.BackColor = System.Drawing.SystemColors.Control;
		cmdSuperLearned.Cursor = System.Windows.Forms.Cursors.Default;
		cmdSuperLearned.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdSuperLearned.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdSuperLearned.Location = new System.Drawing.Point(66, 31);
		cmdSuperLearned.Name = "cmdSuperLearned";
		cmdSuperLearned.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdSuperLearned.Size = new System.Drawing.Size(71, 31);
		cmdSuperLearned.TabIndex = 27;
		cmdSuperLearned.TabStop = false;
		cmdSuperLearned.Text = "&Trainiert§03483§";
		ToolTip1.SetToolTip(cmdSuperLearned, "V+eintrag in dieser Lektion nicht mehr anzeigen§03484§");
		cmdSuperLearned.UseVisualStyleBackColor = false;
		cmdSuperLearned.Visible = false;
		//
		// cmdReplayLarge
		//
		cmdReplayLarge.BackColor = System.Drawing.SystemColors.Control;
		cmdReplayLarge.Cursor = System.Windows.Forms.Cursors.Default;
		cmdReplayLarge.Enabled = false;
		cmdReplayLarge.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdReplayLarge.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdReplayLarge.Location = new System.Drawing.Point(153, 105);
		cmdReplayLarge.Name = "cmdReplayLarge";
		cmdReplayLarge.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdReplayLarge.Size = new System.Drawing.Size(48, 44);
		cmdReplayLarge.TabIndex = 23;
		cmdReplayLarge.TabStop = false;
		cmdReplayLarge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdReplayLarge, "Eigene Aufnahme abspielen§03485§");
		cmdReplayLarge.UseVisualStyleBackColor = false;
		//
		// cmdRecordLarge
		//
		cmdRecordLarge.BackColor = System.Drawing.SystemColors.Control;
		cmdRecordLarge.Cursor = System.Windows.Forms.Cursors.Default;
		cmdRecordLarge.Enabled = false;
		cmdRecordLarge.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdRecordLarge.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdRecordLarge.Location = new System.Drawing.Point(0, 105);
		cmdRecordLarge.Name = "cmdRecordLarge";
		cmdRecordLarge.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdRecordLarge.Size = new System.Drawing.Size(48, 44);
		cmdRecordLarge.TabIndex = 21;
		cmdRecordLarge.TabStop = false;
		cmdRecordLarge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdRecordLarge, "Aufnahme starten§03486§");
		cmdRecordLarge.UseVisualStyleBackColor = false;
		//
		// cmdAddSentA2
		//
		cmdAddSentA2.BackColor = System.Drawing.SystemColors.Control;
		cmdAddSentA2.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAddSentA2.Enabled = false;
		cmdAddSentA2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAddSentA2.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAddSentA2.Location = new System.Drawing.Point(171, 31);
		cmdAddSentA2.Name = "cmdAddSentA2";
		cmdAddSentA2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAddSentA2.Size = new System.Drawing.Size(30, 30);
		cmdAddSentA2.TabIndex = 11;
		cmdAddSentA2.TabStop = false;
		cmdAddSentA2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAddSentA2, "Alle Sätze§03487§");
		cmdAddSentA2.UseVisualStyleBackColor = false;
		//
		// cmdAddSentA1
		//
		cmdAddSentA1.BackColor = System.Drawing.SystemColors.Control;
		cmdAddSentA1.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAddSentA1.Enabled = false;
		cmdAddSentA1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAddSentA1.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAddSentA1.Location = new System.Drawing.Point(140, 31);
		cmdAddSentA1.Name = "cmdAddSentA1";
		cmdAddSentA1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAddSentA1.Size = new System.Drawing.Size(30, 30);
		cmdAddSentA1.TabIndex = 9;
		cmdAddSentA1.TabStop = false;
		cmdAddSentA1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAddSentA1, "Nächster Satz§03488§");
		cmdAddSentA1.UseVisualStyleBackColor = false;
		//
		// cmdAddInfoA2
		//
		cmdAddInfoA2.BackColor = System.Drawing.SystemColors.Control;
		cmdAddInfoA2.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAddInfoA2.Enabled = false;
		cmdAddInfoA2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAddInfoA2.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAddInfoA2.Location = new System.Drawing.Point(171, 0);
		cmdAddInfoA2.Name = "cmdAddInfoA2";
		cmdAddInfoA2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAddInfoA2.Size = new System.Drawing.Size(30, 30);
		cmdAddInfoA2.TabIndex = 10;
		cmdAddInfoA2.TabStop = false;
		cmdAddInfoA2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAddInfoA2, "Alle Lernhilfen§03489§");
		cmdAddInfoA2.UseVisualStyleBackColor = false;
		//
		// cmdAddInfoA1
		//
		cmdAddInfoA1.BackColor = System.Drawing.SystemColors.Control;
		cmdAddInfoA1.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAddInfoA1.Enabled = false;
		cmdAddInfoA1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAddInfoA1.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAddInfoA1.Location = new System.Drawing.Point(140, 0);
		cmdAddInfoA1.Name = "cmdAddInfoA1";
		cmdAddInfoA1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAddInfoA1.Size = new System.Drawing.Size(30, 30);
		cmdAddInfoA1.TabIndex = 8;
		cmdAddInfoA1.TabStop = false;
		cmdAddInfoA1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAddInfoA1, "Nächste Lernhilfe§03490§");
		cmdAddInfoA1.UseVisualStyleBackColor = false;
		//
		// cmdAddSentQ1
		//
		cmdAddSentQ1.BackColor = System.Drawing.SystemColors.Control;
		cmdAddSentQ1.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAddSentQ1.Enabled = false;
		cmdAddSentQ1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAddSentQ1.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAddSentQ1.Location = new System.Drawing.Point(31, 31);
		cmdAddSentQ1.Name = "cmdAddSentQ1";
		cmdAddSentQ1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAddSentQ1.Size = new System.Drawing.Size(30, 30);
		cmdAddSentQ1.TabIndex = 5;
		cmdAddSentQ1.TabStop = false;
		cmdAddSentQ1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAddSentQ1, "Nächster Satz§03491§");
		cmdAddSentQ1.UseVisualStyleBackColor = false;
		//
		// cmdAddSentQ2
		//
		cmdAddSentQ2.BackColor = System.Drawing.SystemColors.Control;
		cmdAddSentQ2.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAddSentQ2.Enabled = false;
		cmdAddSentQ2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAddSentQ2.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAddSentQ2.Location = new System.Drawing.Point(0, 31);
		cmdAddSentQ2.Name = "cmdAddSentQ2";
		cmdAddSentQ2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAddSentQ2.Size = new System.Drawing.Size(30, 30);
		cmdAddSentQ2.TabIndex = 7;
		cmdAddSentQ2.TabStop = false;
		cmdAddSentQ2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAddSentQ2, "Alle Sätze§03492§");
		cmdAddSentQ2.UseVisualStyleBackColor = false;
		//
		// cmdAddInfoQ1
		//
		cmdAddInfoQ1.BackColor = System.Drawing.SystemColors.Control;
		cmdAddInfoQ1.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAddInfoQ1.Enabled = false;
		cmdAddInfoQ1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAddInfoQ1.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAddInfoQ1.Location = new System.Drawing.Point(31, 0);
		cmdAddInfoQ1.Name = "cmdAddInfoQ1";
		cmdAddInfoQ1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAddInfoQ1.Size = new System.Drawing.Size(30, 30);
		cmdAddInfoQ1.TabIndex = 4;
		cmdAddInfoQ1.TabStop = false;
		cmdAddInfoQ1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAddInfoQ1, "Nächste Lernhilfe§03493§");
		cmdAddInfoQ1.UseVisualStyleBackColor = false;
		//
		// cmdAddInfoQ2
		//
		cmdAddInfoQ2.BackColor = System.Drawing.SystemColors.Control;
		cmdAddInfoQ2.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAddInfoQ2.Enabled = false;
		cmdAddInfoQ2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAddInfoQ2.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAddInfoQ2.Location = new System.Drawing.Point(0, 0);
		cmdAddInfoQ2.Name = "cmdAddInfoQ2";
		cmdAddInfoQ2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAddInfoQ2.Size = new System.Drawing.Size(30, 30);
		cmdAddInfoQ2.TabIndex = 6;
		cmdAddInfoQ2.TabStop = false;
		cmdAddInfoQ2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAddInfoQ2, "Alle Lernhilfen§03494§");
		cmdAddInfoQ2.UseVisualStyleBackColor = false;
		//
		// lblAnswerLines
		//
		lblAnswerLines.Cursor = System.Windows.Forms.Cursors.Default;
		lblAnswerLines.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblAnswerLines.Location = new System.Drawing.Point(8, 272);
		lblAnswerLines.Name = "lblAnswerLines";
		lblAnswerLines.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblAnswerLines.Size = new System.Drawing.Size(24, 17);
		lblAnswerLines.TabIndex = 51;
		lblAnswerLines.Text = "(2)";
		ToolTip1.SetToolTip(lblAnswerLines, "Anzahl der gesuchten Begriffe§03495§");
		lblAnswerLines.Visible = false;
		//
		// cmdRecordSmall
		//
		cmdRecordSmall.BackColor = System.Drawing.SystemColors.Control;
		cmdRecordSmall.Cursor = System.Windows.Forms.Cursors.Default;
		cmdRecordSmall.Enabled = false;
		cmdRecordSmall.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdRecordSmall.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdRecordSmall.Location = new System.Drawing.Point(31, 128);
		cmdRecordSmall.Name = "cmdRecordSmall";
		cmdRecordSmall.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdRecordSmall.Size = new System.Drawing.Size(30, 30);
		cmdRecordSmall.TabIndex = 20;
		cmdRecordSmall.TabStop = false;
		cmdRecordSmall.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdRecordSmall, "Aufnahme starten§09776§");
		cmdRecordSmall.UseVisualStyleBackColor = false;
		//
		// cmdAudioQ1
		//
		cmdAudioQ1.BackColor = System.Drawing.SystemColors.Control;
		cmdAudioQ1.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAudioQ1.Enabled = false;
		cmdAudioQ1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAudioQ1.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAudioQ1.Location = new System.Drawing.Point(31, 97);
		cmdAudioQ1.Name = "cmdAudioQ1";
		cmdAudioQ1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAudioQ1.Size = new System.Drawing.Size(30, 30);
		cmdAudioQ1.TabIndex = 12;
		cmdAudioQ1.TabStop = false;
		cmdAudioQ1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAudioQ1, "Letzte Vertonung§09777§");
		cmdAudioQ1.UseVisualStyleBackColor = false;
		//
		// cmdAudioQ2
		//
		cmdAudioQ2.BackColor = System.Drawing.SystemColors.Control;
		cmdAudioQ2.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAudioQ2.Enabled = false;
		cmdAudioQ2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAudioQ2.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAudioQ2.Location = new System.Drawing.Point(0, 97);
		cmdAudioQ2.Name = "cmdAudioQ2";
		cmdAudioQ2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAudioQ2.Size = new System.Drawing.Size(30, 30);
		cmdAudioQ2.TabIndex = 13;
		cmdAudioQ2.TabStop = false;
		cmdAudioQ2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAudioQ2, "Alle Vertonungen§09778§");
		cmdAudioQ2.UseVisualStyleBackColor = false;
		//
		// cmdReplaySmall
		//
		cmdReplaySmall.BackColor = System.Drawing.SystemColors.Control;
		cmdReplaySmall.Cursor = System.Windows.Forms.Cursors.Default;
		cmdReplaySmall.Enabled = false;
		cmdReplaySmall.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdReplaySmall.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdReplaySmall.Location = new System.Drawing.Point(140, 128);
		cmdReplaySmall.Name = "cmdReplaySmall";
		cmdReplaySmall.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdReplaySmall.Size = new System.Drawing.Size(30, 30);
		cmdReplaySmall.TabIndex = 22;
		cmdReplaySmall.TabStop = false;
		cmdReplaySmall.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdReplaySmall, "Eigene Aufnahme abspielen§09779§");
		cmdReplaySmall.UseVisualStyleBackColor = false;
		//
		// cmdAudioA2
		//
		cmdAudioA2.BackColor = System.Drawing.SystemColors.Control;
		cmdAudioA2.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAudioA2.Enabled = false;
		cmdAudioA2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAudioA2.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAudioA2.Location = new System.Drawing.Point(171, 97);
		cmdAudioA2.Name = "cmdAudioA2";
		cmdAudioA2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAudioA2.Size = new System.Drawing.Size(30, 30);
		cmdAudioA2.TabIndex = 15;
		cmdAudioA2.TabStop = false;
		cmdAudioA2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAudioA2, "Alle Vertonungen§09780§");
		cmdAudioA2.UseVisualStyleBackColor = false;
		//
		// cmdAudioA1
		//
		cmdAudioA1.BackColor = System.Drawing.SystemColors.Control;
		cmdAudioA1.Cursor = System.Windows.Forms.Cursors.Default;
		cmdAudioA1.Enabled = false;
		cmdAudioA1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdAudioA1.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdAudioA1.Location = new System.Drawing.Point(140, 97);
		cmdAudioA1.Name = "cmdAudioA1";
		cmdAudioA1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdAudioA1.Size = new System.Drawing.Size(30, 30);
		cmdAudioA1.TabIndex = 14;
		cmdAudioA1.TabStop = false;
		cmdAudioA1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		ToolTip1.SetToolTip(cmdAudioA1, "Letzte Vertonung§09781§");
		cmdAudioA1.UseVisualStyleBackColor = false;
		//
		// cmdHintV7
		//
		cmdHintV7.BackColor = System.Drawing.SystemColors.Control;
		cmdHintV7.Cursor = System.Windows.Forms.Cursors.Default;
		cmdHintV7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
		cmdHintV7.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdHintV7.Location = new System.Drawing.Point(475, 264);
		cmdHintV7.Name = "cmdHintV7";
		cmdHintV7.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdHintV7.Size = new System.Drawing.Size(30, 25);
		cmdHintV7.TabIndex = 75;
		cmdHintV7.TabStop = false;
		cmdHintV7.Text = "?";
		ToolTip1.SetToolTip(cmdHintV7, "Buchstaben vorsagen (Shift + Mausklick = Wort vorsagen)§10366§");
		cmdHintV7.UseVisualStyleBackColor = false;
		cmdHintV7.Visible = false;
		cmdHintV7.Click += new System.EventHandler(cmdHintV7_Click);
		//
		// pnlControls
		//
		pnlControls.BackColor = System.Drawing.SystemColors.Control;
		pnlControls.Controls.Add(lblPerCentV7);
		pnlControls.Controls.Add(cmdReplaySmall);
		pnlControls.Controls.Add(cmdAudioA2);
		pnlControls.Controls.Add(cmdAudioA1);
		pnlControls.Controls.Add(cmdRecordSmall);
		pnlControls.Controls.Add(cmdAudioQ1);
		pnlControls.Controls.Add(cmdAudioQ2);
		pnlControls.Controls.Add(cmdReplayLarge);
		pnlControls.Controls.Add(cmdSolve2);
		pnlControls.Controls.Add(cmdSolve);
		pnlControls.Controls.Add(cmdRecordLarge);
		pnlControls.Controls.Add(cmdRight2);
		pnlControls.Controls.Add(cmdSuperPauseResume);
		pnlControls.Controls.Add(cmdRight);
		pnlControls.Controls.Add(cmdSuperRight);
		pnlControls.Controls.Add(cmdWrong);
		pnlControls.Controls.Add(cmdSuperWrong);
		pnlControls.Controls.Add(cmdWrong2);
		pnlControls.Controls.Add(cmdSuperLearned);
		pnlControls.Controls.Add(cmdAddSentA2);
		pnlControls.Controls.Add(cmdAddSentA1);
		pnlControls.Controls.Add(cmdAddInfoA2);
		pnlControls.Controls.Add(cmdAddInfoA1);
		pnlControls.Controls.Add(cmdLearned);
		pnlControls.Controls.Add(cmdLearned2);
		pnlControls.Controls.Add(cmdAddSentQ1);
		pnlControls.Controls.Add(cmdAddSentQ2);
		pnlControls.Controls.Add(cmdAddInfoQ1);
		pnlControls.Controls.Add(cmdAddInfoQ2);
		pnlControls.Cursor = System.Windows.Forms.Cursors.Default;
		pnlControls.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		pnlControls.ForeColor = System.Drawing.SystemColors.ControlText;
		pnlControls.Location = new System.Drawing.Point(216, 295);
		pnlControls.Name = "pnlControls";
		pnlControls.RightToLeft = System.Windows.Forms.RightToLeft.No;
		pnlControls.Size = new System.Drawing.Size(200, 158);
		pnlControls.TabIndex = 8;
		//
		// lblPerCentV7
		//
		lblPerCentV7.Cursor = System.Windows.Forms.Cursors.Default;
		lblPerCentV7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblPerCentV7.Location = new System.Drawing.Point(90, 150);
		lblPerCentV7.Name = "lblPerCentV7";
		lblPerCentV7.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblPerCentV7.Size = new System.Drawing.Size(24, 17);
		lblPerCentV7.TabIndex = 52;
		lblPerCentV7.Text = "#";
		lblPerCentV7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		lblPerCentV7.Visible = false;
		//
		// cmdSolve2
		//
		cmdSolve2.BackColor = System.Drawing.SystemColors.Control;
		cmdSolve2.Cursor = System.Windows.Forms.Cursors.Default;
		cmdSolve2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdSolve2.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdSolve2.Location = new System.Drawing.Point(66, 128);
		cmdSolve2.Name = "cmdSolve2";
		cmdSolve2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdSolve2.Size = new System.Drawing.Size(71, 21);
		cmdSolve2.TabIndex = 16;
		cmdSolve2.TabStop = false;
		cmdSolve2.UseVisualStyleBackColor = false;
		//
		// cmdSolve
		//
		cmdSolve.BackColor = System.Drawing.SystemColors.Control;
		cmdSolve.Cursor = System.Windows.Forms.Cursors.Default;
		cmdSolve.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdSolve.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdSolve.Location = new System.Drawing.Point(66, 97);
		cmdSolve.Name = "cmdSolve";
		cmdSolve.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdSolve.Size = new System.Drawing.Size(71, 31);
		cmdSolve.TabIndex = 0;
		cmdSolve.TabStop = false;
		cmdSolve.Text = "&Lösung§03496§";
		cmdSolve.UseVisualStyleBackColor = false;
		//
		// cmdRight2
		//
		cmdRight2.BackColor = System.Drawing.SystemColors.Control;
		cmdRight2.Cursor = System.Windows.Forms.Cursors.Default;
		cmdRight2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdRight2.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdRight2.Location = new System.Drawing.Point(176, 64);
		cmdRight2.Name = "cmdRight2";
		cmdRight2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdRight2.Size = new System.Drawing.Size(25, 31);
		cmdRight2.TabIndex = 17;
		cmdRight2.TabStop = false;
		cmdRight2.UseVisualStyleBackColor = false;
		//
		// cmdRight
		//
		cmdRight.BackColor = System.Drawing.SystemColors.Control;
		cmdRight.Cursor = System.Windows.Forms.Cursors.Default;
		cmdRight.Enabled = false;
		cmdRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdRight.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdRight.Location = new System.Drawing.Point(103, 64);
		cmdRight.Name = "cmdRight";
		cmdRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdRight.Size = new System.Drawing.Size(71, 31);
		cmdRight.TabIndex = 1;
		cmdRight.TabStop = false;
		cmdRight.Text = "&Richtig§03497§";
		cmdRight.UseVisualStyleBackColor = false;
		//
		// cmdWrong
		//
		cmdWrong.BackColor = System.Drawing.SystemColors.Control;
		cmdWrong.Cursor = System.Windows.Forms.Cursors.Default;
		cmdWrong.Enabled = false;
		cmdWrong.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdWrong.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdWrong.Location = new System.Drawing.Point(28, 64);
		cmdWrong.Name = "cmdWrong";
		cmdWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdWrong.Size = new System.Drawing.Size(71, 31);
		cmdWrong.TabIndex = 2;
		cmdWrong.TabStop = false;
		cmdWrong.Text = "&Falsch§03498§";
		cmdWrong.UseVisualStyleBackColor = false;
		//
		// cmdWrong2
		//
		cmdWrong2.BackColor = System.Drawing.SystemColors.Control;
		cmdWrong2.Cursor = System.Windows.Forms.Cursors.Default;
		cmdWrong2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdWrong2.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdWrong2.Location = new System.Drawing.Point(0, 64);
		cmdWrong2.Name = "cmdWrong2";
		cmdWrong2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdWrong2.Size = new System.Drawing.Size(25, 31);
		cmdWrong2.TabIndex = 18;
		cmdWrong2.TabStop = false;
		cmdWrong2.UseVisualStyleBackColor = false;
		//
		// cmdLearned
		//
		cmdLearned.BackColor = System.Drawing.SystemColors.Control;
		cmdLearned.Cursor = System.Windows.Forms.Cursors.Default;
		cmdLearned.Enabled = false;
		cmdLearned.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdLearned.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdLearned.Location = new System.Drawing.Point(66, 31);
		cmdLearned.Name = "cmdLearned";
		cmdLearned.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdLearned.Size = new System.Drawing.Size(71, 31);
		cmdLearned.TabIndex = 3;
		cmdLearned.TabStop = false;
		cmdLearned.Text = "&Trainiert§03499§";
		cmdLearned.UseVisualStyleBackColor = false;
		//
		// cmdLearned2
		//
		cmdLearned2.BackColor = System.Drawing.SystemColors.Control;
		cmdLearned2.Cursor = System.Windows.Forms.Cursors.Default;
		cmdLearned2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdLearned2.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdLearned2.Location = new System.Drawing.Point(66, 8);
		cmdLearned2.Name = "cmdLearned2";
		cmdLearned2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdLearned2.Size = new System.Drawing.Size(71, 21);
		cmdLearned2.TabIndex = 19;
		cmdLearned2.TabStop = false;
		cmdLearned2.UseVisualStyleBackColor = false;
		//
		// vscTextMC
		//
		vscTextMC.Cursor = System.Windows.Forms.Cursors.Default;
		vscTextMC.LargeChange = 1;
		vscTextMC.Location = new System.Drawing.Point(612, 216);
		vscTextMC.Maximum = 32767;
		vscTextMC.Name = "vscTextMC";
		vscTextMC.Size = new System.Drawing.Size(13, 40);
		vscTextMC.TabIndex = 31;
		vscTextMC.Visible = false;
		vscTextMC.ValueChanged += new System.EventHandler(vscText_ValueChanged);
		//
		// pnlInfo
		//
		pnlInfo.BackColor = System.Drawing.SystemColors.Control;
		pnlInfo.Controls.Add(lblImgInfoCapt_1);
		pnlInfo.Controls.Add(cmdExamEval);
		pnlInfo.Controls.Add(lblImgInfoCapt_5);
		pnlInfo.Controls.Add(lblImgInfoCapt_4);
		pnlInfo.Controls.Add(lblImgInfoCapt_3);
		pnlInfo.Controls.Add(lblImgInfoCapt_2);
		pnlInfo.Controls.Add(lblImgInfoCapt_0);
		pnlInfo.Controls.Add(lblLinInfoVert_5);
		pnlInfo.Controls.Add(lblLinInfoVert_4);
		pnlInfo.Controls.Add(lblLinInfoVert_3);
		pnlInfo.Controls.Add(lblLinInfoVert_2);
		pnlInfo.Controls.Add(lblLinInfoVert_1);
		pnlInfo.Controls.Add(lblLinInfoVert_0);
		pnlInfo.Controls.Add(lblLinInfoHor_5);
		pnlInfo.Controls.Add(lblLinInfoHor_4);
		pnlInfo.Controls.Add(lblLinInfoHor_3);
		pnlInfo.Controls.Add(lblLinInfoHor_2);
		pnlInfo.Controls.Add(lblLinInfoHor_1);
		pnlInfo.Controls.Add(lblLinInfoHor_0);
		pnlInfo.Controls.Add(lblInfoCapt_5);
		pnlInfo.Controls.Add(lblInfoCapt_4);
		pnlInfo.Controls.Add(lblInfoCapt_3);
		pnlInfo.Controls.Add(lblInfoCapt_2);
		pnlInfo.Controls.Add(lblInfoCapt_0);
		pnlInfo.Controls.Add(lblInfoCapt_1);
		pnlInfo.Controls.Add(lblInfo_5);
		pnlInfo.Controls.Add(lblInfo_0);
		pnlInfo.Controls.Add(lblInfo_4);
		pnlInfo.Controls.Add(lblInfo_2);
		pnlInfo.Controls.Add(lblInfo_1);
		pnlInfo.Controls.Add(lblInfo_3);
		pnlInfo.Cursor = System.Windows.Forms.Cursors.Default;
		pnlInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		pnlInfo.ForeColor = System.Drawing.SystemColors.ControlText;
		pnlInfo.Location = new System.Drawing.Point(424, 296);
		pnlInfo.Name = "pnlInfo";
		pnlInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
		pnlInfo.Size = new System.Drawing.Size(97, 158);
		pnlInfo.TabIndex = 27;
		pnlInfo.Visible = false;
		//
		// lblImgInfoCapt_1
		//
		lblImgInfoCapt_1.Location = new System.Drawing.Point(8, 27);
		lblImgInfoCapt_1.Name = "lblImgInfoCapt_1";
		lblImgInfoCapt_1.Size = new System.Drawing.Size(16, 20);
		lblImgInfoCapt_1.TabIndex = 71;
		//
		// cmdExamEval
		//
		cmdExamEval.BackColor = System.Drawing.SystemColors.Control;
		cmdExamEval.Cursor = System.Windows.Forms.Cursors.Default;
		cmdExamEval.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdExamEval.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdExamEval.Location = new System.Drawing.Point(8, 104);
		cmdExamEval.Name = "cmdExamEval";
		cmdExamEval.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdExamEval.Size = new System.Drawing.Size(81, 25);
		cmdExamEval.TabIndex = 40;
		cmdExamEval.TabStop = false;
		cmdExamEval.Text = "Auswerten§03500§";
		cmdExamEval.UseVisualStyleBackColor = false;
		cmdExamEval.Visible = false;
		cmdExamEval.Click += new System.EventHandler(cmdExamEval_Click);
		//
		// lblImgInfoCapt_5
		//
		lblImgInfoCapt_5.Location = new System.Drawing.Point(8, 123);
		lblImgInfoCapt_5.Name = "lblImgInfoCapt_5";
		lblImgInfoCapt_5.Size = new System.Drawing.Size(16, 20);
		lblImgInfoCapt_5.TabIndex = 75;
		//
		// lblImgInfoCapt_4
		//
		lblImgInfoCapt_4.Location = new System.Drawing.Point(8, 99);
		lblImgInfoCapt_4.Name = "lblImgInfoCapt_4";
		lblImgInfoCapt_4.Size = new System.Drawing.Size(16, 20);
		lblImgInfoCapt_4.TabIndex = 74;
		//
		// lblImgInfoCapt_3
		//
		lblImgInfoCapt_3.Location = new System.Drawing.Point(8, 75);
		lblImgInfoCapt_3.Name = "lblImgInfoCapt_3";
		lblImgInfoCapt_3.Size = new System.Drawing.Size(16, 20);
		lblImgInfoCapt_3.TabIndex = 73;
		//
		// lblImgInfoCapt_2
		//
		lblImgInfoCapt_2.Location = new System.Drawing.Point(8, 51);
		lblImgInfoCapt_2.Name = "lblImgInfoCapt_2";
		lblImgInfoCapt_2.Size = new System.Drawing.Size(16, 20);
		lblImgInfoCapt_2.TabIndex = 72;
		//
		// lblImgInfoCapt_0
		//
		lblImgInfoCapt_0.BackColor = System.Drawing.SystemColors.Control;
		lblImgInfoCapt_0.Location = new System.Drawing.Point(8, 3);
		lblImgInfoCapt_0.Name = "lblImgInfoCapt_0";
		lblImgInfoCapt_0.Size = new System.Drawing.Size(16, 20);
		lblImgInfoCapt_0.TabIndex = 70;
		//
		// lblLinInfoVert_5
		//
		lblLinInfoVert_5.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoVert_5.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoVert_5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoVert_5.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoVert_5.Location = new System.Drawing.Point(88, 138);
		lblLinInfoVert_5.Name = "lblLinInfoVert_5";
		lblLinInfoVert_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoVert_5.Size = new System.Drawing.Size(1, 7);
		lblLinInfoVert_5.TabIndex = 63;
		lblLinInfoVert_5.Visible = false;
		//
		// lblLinInfoVert_4
		//
		lblLinInfoVert_4.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoVert_4.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoVert_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoVert_4.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoVert_4.Location = new System.Drawing.Point(88, 114);
		lblLinInfoVert_4.Name = "lblLinInfoVert_4";
		lblLinInfoVert_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoVert_4.Size = new System.Drawing.Size(1, 7);
		lblLinInfoVert_4.TabIndex = 62;
		lblLinInfoVert_4.Visible = false;
		//
		// lblLinInfoVert_3
		//
		lblLinInfoVert_3.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoVert_3.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoVert_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoVert_3.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoVert_3.Location = new System.Drawing.Point(88, 90);
		lblLinInfoVert_3.Name = "lblLinInfoVert_3";
		lblLinInfoVert_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoVert_3.Size = new System.Drawing.Size(1, 7);
		lblLinInfoVert_3.TabIndex = 61;
		lblLinInfoVert_3.Visible = false;
		//
		// lblLinInfoVert_2
		//
		lblLinInfoVert_2.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoVert_2.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoVert_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoVert_2.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoVert_2.Location = new System.Drawing.Point(88, 66);
		lblLinInfoVert_2.Name = "lblLinInfoVert_2";
		lblLinInfoVert_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoVert_2.Size = new System.Drawing.Size(1, 7);
		lblLinInfoVert_2.TabIndex = 60;
		lblLinInfoVert_2.Visible = false;
		//
		// lblLinInfoVert_1
		//
		lblLinInfoVert_1.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoVert_1.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoVert_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoVert_1.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoVert_1.Location = new System.Drawing.Point(88, 42);
		lblLinInfoVert_1.Name = "lblLinInfoVert_1";
		lblLinInfoVert_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoVert_1.Size = new System.Drawing.Size(1, 7);
		lblLinInfoVert_1.TabIndex = 59;
		lblLinInfoVert_1.Visible = false;
		//
		// lblLinInfoVert_0
		//
		lblLinInfoVert_0.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoVert_0.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoVert_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoVert_0.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoVert_0.Location = new System.Drawing.Point(88, 18);
		lblLinInfoVert_0.Name = "lblLinInfoVert_0";
		lblLinInfoVert_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoVert_0.Size = new System.Drawing.Size(1, 7);
		lblLinInfoVert_0.TabIndex = 58;
		lblLinInfoVert_0.Visible = false;
		//
		// lblLinInfoHor_5
		//
		lblLinInfoHor_5.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoHor_5.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoHor_5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoHor_5.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoHor_5.Location = new System.Drawing.Point(8, 144);
		lblLinInfoHor_5.Name = "lblLinInfoHor_5";
		lblLinInfoHor_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoHor_5.Size = new System.Drawing.Size(80, 1);
		lblLinInfoHor_5.TabIndex = 57;
		lblLinInfoHor_5.Visible = false;
		//
		// lblLinInfoHor_4
		//
		lblLinInfoHor_4.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoHor_4.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoHor_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoHor_4.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoHor_4.Location = new System.Drawing.Point(8, 120);
		lblLinInfoHor_4.Name = "lblLinInfoHor_4";
		lblLinInfoHor_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoHor_4.Size = new System.Drawing.Size(80, 1);
		lblLinInfoHor_4.TabIndex = 56;
		lblLinInfoHor_4.Visible = false;
		//
		// lblLinInfoHor_3
		//
		lblLinInfoHor_3.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoHor_3.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoHor_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoHor_3.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoHor_3.Location = new System.Drawing.Point(8, 96);
		lblLinInfoHor_3.Name = "lblLinInfoHor_3";
		lblLinInfoHor_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoHor_3.Size = new System.Drawing.Size(80, 1);
		lblLinInfoHor_3.TabIndex = 55;
		lblLinInfoHor_3.Visible = false;
		//
		// lblLinInfoHor_2
		//
		lblLinInfoHor_2.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoHor_2.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoHor_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoHor_2.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoHor_2.Location = new System.Drawing.Point(8, 72);
		lblLinInfoHor_2.Name = "lblLinInfoHor_2";
		lblLinInfoHor_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoHor_2.Size = new System.Drawing.Size(80, 1);
		lblLinInfoHor_2.TabIndex = 54;
		lblLinInfoHor_2.Visible = false;
		//
		// lblLinInfoHor_1
		//
		lblLinInfoHor_1.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoHor_1.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoHor_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoHor_1.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoHor_1.Location = new System.Drawing.Point(8, 48);
		lblLinInfoHor_1.Name = "lblLinInfoHor_1";
		lblLinInfoHor_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoHor_1.Size = new System.Drawing.Size(80, 1);
		lblLinInfoHor_1.TabIndex = 53;
		lblLinInfoHor_1.Visible = false;
		//
		// lblLinInfoHor_0
		//
		lblLinInfoHor_0.BackColor = System.Drawing.SystemColors.Highlight;
		lblLinInfoHor_0.Cursor = System.Windows.Forms.Cursors.Default;
		lblLinInfoHor_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblLinInfoHor_0.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblLinInfoHor_0.Location = new System.Drawing.Point(8, 24);
		lblLinInfoHor_0.Name = "lblLinInfoHor_0";
		lblLinInfoHor_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblLinInfoHor_0.Size = new System.Drawing.Size(80, 1);
		lblLinInfoHor_0.TabIndex = 52;
		lblLinInfoHor_0.Visible = false;
		//
		// lblInfoCapt_5
		//
		lblInfoCapt_5.BackColor = System.Drawing.SystemColors.Highlight;
		lblInfoCapt_5.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfoCapt_5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfoCapt_5.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblInfoCapt_5.Location = new System.Drawing.Point(8, 128);
		lblInfoCapt_5.Name = "lblInfoCapt_5";
		lblInfoCapt_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfoCapt_5.Size = new System.Drawing.Size(97, 17);
		lblInfoCapt_5.TabIndex = 47;
		lblInfoCapt_5.Visible = false;
		//
		// lblInfoCapt_4
		//
		lblInfoCapt_4.BackColor = System.Drawing.SystemColors.Highlight;
		lblInfoCapt_4.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfoCapt_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfoCapt_4.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblInfoCapt_4.Location = new System.Drawing.Point(8, 104);
		lblInfoCapt_4.Name = "lblInfoCapt_4";
		lblInfoCapt_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfoCapt_4.Size = new System.Drawing.Size(97, 17);
		lblInfoCapt_4.TabIndex = 46;
		lblInfoCapt_4.Visible = false;
		//
		// lblInfoCapt_3
		//
		lblInfoCapt_3.BackColor = System.Drawing.SystemColors.Highlight;
		lblInfoCapt_3.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfoCapt_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfoCapt_3.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblInfoCapt_3.Location = new System.Drawing.Point(8, 80);
		lblInfoCapt_3.Name = "lblInfoCapt_3";
		lblInfoCapt_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfoCapt_3.Size = new System.Drawing.Size(97, 17);
		lblInfoCapt_3.TabIndex = 45;
		lblInfoCapt_3.Visible = false;
		//
		// lblInfoCapt_2
		//
		lblInfoCapt_2.BackColor = System.Drawing.SystemColors.Highlight;
		lblInfoCapt_2.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfoCapt_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfoCapt_2.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblInfoCapt_2.Location = new System.Drawing.Point(8, 56);
		lblInfoCapt_2.Name = "lblInfoCapt_2";
		lblInfoCapt_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfoCapt_2.Size = new System.Drawing.Size(97, 17);
		lblInfoCapt_2.TabIndex = 44;
		lblInfoCapt_2.Visible = false;
		//
		// lblInfoCapt_0
		//
		lblInfoCapt_0.BackColor = System.Drawing.SystemColors.Highlight;
		lblInfoCapt_0.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfoCapt_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfoCapt_0.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblInfoCapt_0.Location = new System.Drawing.Point(8, 8);
		lblInfoCapt_0.Name = "lblInfoCapt_0";
		lblInfoCapt_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfoCapt_0.Size = new System.Drawing.Size(97, 17);
		lblInfoCapt_0.TabIndex = 43;
		lblInfoCapt_0.Visible = false;
		//
		// lblInfoCapt_1
		//
		lblInfoCapt_1.BackColor = System.Drawing.SystemColors.Highlight;
		lblInfoCapt_1.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfoCapt_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfoCapt_1.ForeColor = System.Drawing.SystemColors.HighlightText;
		lblInfoCapt_1.Location = new System.Drawing.Point(8, 32);
		lblInfoCapt_1.Name = "lblInfoCapt_1";
		lblInfoCapt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfoCapt_1.Size = new System.Drawing.Size(97, 17);
		lblInfoCapt_1.TabIndex = 42;
		lblInfoCapt_1.Visible = false;
		//
		// lblInfo_5
		//
		lblInfo_5.BackColor = System.Drawing.SystemColors.Control;
		lblInfo_5.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfo_5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfo_5.ForeColor = System.Drawing.SystemColors.ControlText;
		lblInfo_5.Location = new System.Drawing.Point(24, 128);
		lblInfo_5.Name = "lblInfo_5";
		lblInfo_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfo_5.Size = new System.Drawing.Size(61, 17);
		lblInfo_5.TabIndex = 41;
		lblInfo_5.TextAlign = System.Drawing.ContentAlignment.TopRight;
		//
		// lblInfo_0
		//
		lblInfo_0.BackColor = System.Drawing.SystemColors.Control;
		lblInfo_0.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfo_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfo_0.ForeColor = System.Drawing.SystemColors.ControlText;
		lblInfo_0.Location = new System.Drawing.Point(24, 8);
		lblInfo_0.Name = "lblInfo_0";
		lblInfo_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfo_0.Size = new System.Drawing.Size(61, 17);
		lblInfo_0.TabIndex = 39;
		lblInfo_0.TextAlign = System.Drawing.ContentAlignment.TopRight;
		lblInfo_0.Visible = false;
		//
		// lblInfo_4
		//
		lblInfo_4.BackColor = System.Drawing.SystemColors.Control;
		lblInfo_4.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfo_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfo_4.ForeColor = System.Drawing.SystemColors.ControlText;
		lblInfo_4.Location = new System.Drawing.Point(24, 104);
		lblInfo_4.Name = "lblInfo_4";
		lblInfo_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfo_4.Size = new System.Drawing.Size(61, 17);
		lblInfo_4.TabIndex = 38;
		lblInfo_4.TextAlign = System.Drawing.ContentAlignment.TopRight;
		//
		// lblInfo_2
		//
		lblInfo_2.BackColor = System.Drawing.SystemColors.Control;
		lblInfo_2.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfo_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfo_2.ForeColor = System.Drawing.SystemColors.ControlText;
		lblInfo_2.Location = new System.Drawing.Point(24, 56);
		lblInfo_2.Name = "lblInfo_2";
		lblInfo_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfo_2.Size = new System.Drawing.Size(61, 17);
		lblInfo_2.TabIndex = 37;
		lblInfo_2.TextAlign = System.Drawing.ContentAlignment.TopRight;
		//
		// lblInfo_1
		//
		lblInfo_1.BackColor = System.Drawing.SystemColors.Control;
		lblInfo_1.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfo_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfo_1.ForeColor = System.Drawing.SystemColors.ControlText;
		lblInfo_1.Location = new System.Drawing.Point(24, 32);
		lblInfo_1.Name = "lblInfo_1";
		lblInfo_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfo_1.Size = new System.Drawing.Size(61, 17);
		lblInfo_1.TabIndex = 36;
		lblInfo_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
		//
		// lblInfo_3
		//
		lblInfo_3.BackColor = System.Drawing.SystemColors.Control;
		lblInfo_3.Cursor = System.Windows.Forms.Cursors.Default;
		lblInfo_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblInfo_3.ForeColor = System.Drawing.SystemColors.ControlText;
		lblInfo_3.Location = new System.Drawing.Point(24, 80);
		lblInfo_3.Name = "lblInfo_3";
		lblInfo_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblInfo_3.Size = new System.Drawing.Size(61, 17);
		lblInfo_3.TabIndex = 35;
		lblInfo_3.TextAlign = System.Drawing.ContentAlignment.TopRight;
		//
		// vscTextAN
		//
		vscTextAN.Cursor = System.Windows.Forms.Cursors.Default;
		vscTextAN.LargeChange = 1;
		vscTextAN.Location = new System.Drawing.Point(403, 32);
		vscTextAN.Maximum = 32767;
		vscTextAN.Name = "vscTextAN";
		vscTextAN.Size = new System.Drawing.Size(13, 128);
		vscTextAN.TabIndex = 3;
		vscTextAN.Visible = false;
		vscTextAN.ValueChanged += new System.EventHandler(vscText_ValueChanged);
		//
		// vscTextQU
		//
		vscTextQU.Cursor = System.Windows.Forms.Cursors.Default;
		vscTextQU.LargeChange = 1;
		vscTextQU.Location = new System.Drawing.Point(195, 32);
		vscTextQU.Maximum = 32767;
		vscTextQU.Name = "vscTextQU";
		vscTextQU.Size = new System.Drawing.Size(13, 128);
		vscTextQU.TabIndex = 1;
		vscTextQU.Visible = false;
		vscTextQU.ValueChanged += new System.EventHandler(vscText_ValueChanged);
		//
		// tmrExam
		//
		tmrExam.Tick += new System.EventHandler(tmrExam_Tick);
		//
		// tmrSuper
		//
		tmrSuper.Tick += new System.EventHandler(tmrSuper_Tick);
		//
		// rtfInput
		//
		rtfInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
		rtfInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		rtfInput.HideSelection = false;
		rtfInput.Location = new System.Drawing.Point(36, 264);
		rtfInput.Multiline = false;
		rtfInput.Name = "rtfInput";
		rtfInput.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
		rtfInput.Size = new System.Drawing.Size(469, 25);
		rtfInput.TabIndex = 5;
		rtfInput.Text = "";
		rtfInput.Click += new System.EventHandler(rtfInput_Click);
		rtfInput.Enter += new System.EventHandler(rtfInput_Enter);
		rtfInput.KeyDown += new System.Windows.Forms.KeyEventHandler(rtfInput_KeyDown);
		rtfInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(rtfInput_KeyPress);
		rtfInput.KeyUp += new System.Windows.Forms.KeyEventHandler(rtfInput_KeyUp);
		rtfInput.MouseUp += new System.Windows.Forms.MouseEventHandler(rtfInput_MouseUp);
		//
		// rtfDisplay
		//
		rtfDisplay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
		rtfDisplay.Location = new System.Drawing.Point(16, 327);
		rtfDisplay.Name = "rtfDisplay";
		rtfDisplay.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
		rtfDisplay.Size = new System.Drawing.Size(24, 24);
		rtfDisplay.TabIndex = 67;
		rtfDisplay.Text = "";
		rtfDisplay.Visible = false;
		//
		// mnsMain
		//
		mnsMain.BackColor = System.Drawing.SystemColors.Control;
		mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {mmuUnit, mmuSettings, mmuSelStyle, mmuTut, mmuControl});
		mnsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
		mnsMain.Location = new System.Drawing.Point(0, 0);
		mnsMain.Name = "mnsMain";
		mnsMain.Size = new System.Drawing.Size(644, 24);
		mnsMain.TabIndex = 68;
		mnsMain.Text = "MenuStrip1";
		mnsMain.Visible = false;
		//
		// mmuUnit
		//
		mmuUnit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {mmuCancel});
		mmuUnit.Name = "mmuUnit";
		mmuUnit.Size = new System.Drawing.Size(26, 20);
		mmuUnit.Text = "#";
		//
		// mmuCancel
		//
		mmuCancel.Name = "mmuCancel";
		mmuCancel.Size = new System.Drawing.Size(81, 22);
		mmuCancel.Text = "#";
		mmuCancel.Click += new System.EventHandler(mmuCancel_Click);
		//
		// mmuSettings
		//
		mmuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {mmuOptions});
		mmuSettings.Name = "mmuSettings";
		mmuSettings.Size = new System.Drawing.Size(130, 20);
		mmuSettings.Text = "&Einstellungen§03503§";
		//
		// mmuOptions
		//
		mmuOptions.Name = "mmuOptions";
		mmuOptions.Size = new System.Drawing.Size(164, 22);
		mmuOptions.Text = "&Optionen§03504§";
		mmuOptions.Click += new System.EventHandler(mmuOptions_Click);
		//
		// mmuSelStyle
		//
		mmuSelStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {mmuStyle_0});
		mmuSelStyle.Name = "mmuSelStyle";
		mmuSelStyle.Size = new System.Drawing.Size(108, 20);
		mmuSelStyle.Text = "&Schriftstil§03505§";
		//
		// mmuStyle_0
		//
		mmuStyle_0.Name = "mmuStyle_0";
		mmuStyle_0.Size = new System.Drawing.Size(181, 22);
		mmuStyle_0.Text = "&0 = Standard§03506§";
		mmuStyle_0.Click += new System.EventHandler(mmuStyle_Click);
		//
		// mmuTut
		//
		mmuTut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {mmuTutRemove});
		mmuTut.Name = "mmuTut";
		mmuTut.Size = new System.Drawing.Size(109, 20);
		mmuTut.Text = "&Tutorium§03507§";
		mmuTut.Visible = false;
		//
		// mmuTutRemove
		//
		mmuTutRemove.Name = "mmuTutRemove";
		mmuTutRemove.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Delete;
		mmuTutRemove.Size = new System.Drawing.Size(402, 22);
		mmuTutRemove.Text = "V+eintrag aus Tutorium st&reichen§03508§";
		mmuTutRemove.Click += new System.EventHandler(mmuTutRemove_Click);
		//
		// mmuControl
		//
		mmuControl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {mmuControlLearned, mmuControlWrong, mmuControlRight, mmuControlSolve, mmuSepControlSuper, mmuControlSuperLearned, mmuControlSuperWrong, mmuControlSuperRight, mmuControlSuperPauseResume, mmuSepControl2, mmuControlLearned2, mmuControlWrong2, mmuControlRight2, mmuControlSolve2, mmuSepControlAddQ, mmuControlAddInfoQ1, mmuControlAddInfoQ2, mmuControlAddSentQ1, mmuControlAddSentQ2, mmuControlAudioQ1, mmuControlAudioQ2, mmuSepControlAddA, mmuControlAddInfoA1, mmuControlAddInfoA2, mmuControlAddSentA1, mmuControlAddSentA2, mmuControlAudioA1, mmuControlAudioA2, mmuSepControlRecord, mmuControlRecord, mmuControlReplay});
		mmuControl.Name = "mmuControl";
		mmuControl.Size = new System.Drawing.Size(113, 20);
		mmuControl.Text = "Ste&uerung§09742§";
		//
		// mmuControlLearned
		//
		mmuControlLearned.Name = "mmuControlLearned";
		mmuControlLearned.Size = new System.Drawing.Size(81, 22);
		mmuControlLearned.Text = "#";
		//
		// mmuControlWrong
		//
		mmuControlWrong.Name = "mmuControlWrong";
		mmuControlWrong.Size = new System.Drawing.Size(81, 22);
		mmuControlWrong.Text = "#";
		//
		// mmuControlRight
		//
		mmuControlRight.Name = "mmuControlRight";
		mmuControlRight.Size = new System.Drawing.Size(81, 22);
		mmuControlRight.Text = "#";
		//
		// mmuControlSolve
		//
		mmuControlSolve.Name = "mmuControlSolve";
		mmuControlSolve.Size = new System.Drawing.Size(81, 22);
		mmuControlSolve.Text = "#";
		//
		// mmuSepControlSuper
		//
		mmuSepControlSuper.Name = "mmuSepControlSuper";
		mmuSepControlSuper.Size = new System.Drawing.Size(78, 6);
		//
		// mmuControlSuperLearned
		//
		mmuControlSuperLearned.Name = "mmuControlSuperLearned";
		mmuControlSuperLearned.Size = new System.Drawing.Size(81, 22);
		mmuControlSuperLearned.Text = "#";
		//
		// mmuControlSuperWrong
		//
		mmuControlSuperWrong.Name = "mmuControlSuperWrong";
		mmuControlSuperWrong.Size = new System.Drawing.Size(81, 22);
		mmuControlSuperWrong.Text = "#";
		//
		// mmuControlSuperRight
		//
		mmuControlSuperRight.Name = "mmuControlSuperRight";
		mmuControlSuperRight.Size = new System.Drawing.Size(81, 22);
		mmuControlSuperRight.Text = "#";
		//
		// mmuControlSuperPauseResume
		//
		mmuControlSuperPauseResume.Name = "mmuControlSuperPauseResume";
		mmuControlSuperPauseResume.Size = new System.Drawing.Size(81, 22);
		mmuControlSuperPauseResume.Text = "#";
		//
		// mmuSepControl2
		//
		mmuSepControl2.Name = "mmuSepControl2";
		mmuSepControl2.Size = new System.Drawing.Size(78, 6);
		//
		// mmuControlLearned2
		//
		mmuControlLearned2.Name = "mmuControlLearned2";
		mmuControlLearned2.Size = new System.Drawing.Size(81, 22);
		mmuControlLearned2.Text = "#";
		//
		// mmuControlWrong2
		//
		mmuControlWrong2.Name = "mmuControlWrong2";
		mmuControlWrong2.Size = new System.Drawing.Size(81, 22);
		mmuControlWrong2.Text = "#";
		//
		// mmuControlRight2
		//
		mmuControlRight2.Name = "mmuControlRight2";
		mmuControlRight2.Size = new System.Drawing.Size(81, 22);
		mmuControlRight2.Text = "#";
		//
		// mmuControlSolve2
		//
		mmuControlSolve2.Name = "mmuControlSolve2";
		mmuControlSolve2.Size = new System.Drawing.Size(81, 22);
		mmuControlSolve2.Text = "#";
		//
		// mmuSepControlAddQ
		//
		mmuSepControlAddQ.Name = "mmuSepControlAddQ";
		mmuSepControlAddQ.Size = new System.Drawing.Size(78, 6);
		//
		// mmuControlAddInfoQ1
		//
		mmuControlAddInfoQ1.Name = "mmuControlAddInfoQ1";
		mmuControlAddInfoQ1.Size = new System.Drawing.Size(81, 22);
		mmuControlAddInfoQ1.Text = "#";
		//
		// mmuControlAddInfoQ2
		//
		mmuControlAddInfoQ2.Name = "mmuControlAddInfoQ2";
		mmuControlAddInfoQ2.Size = new System.Drawing.Size(81, 22);
		mmuControlAddInfoQ2.Text = "#";
		//
		// mmuControlAddSentQ1
		//
		mmuControlAddSentQ1.Name = "mmuControlAddSentQ1";
		mmuControlAddSentQ1.Size = new System.Drawing.Size(81, 22);
		mmuControlAddSentQ1.Text = "#";
		//
		// mmuControlAddSentQ2
		//
		mmuControlAddSentQ2.Name = "mmuControlAddSentQ2";
		mmuControlAddSentQ2.Size = new System.Drawing.Size(81, 22);
		mmuControlAddSentQ2.Text = "#";
		//
		// mmuControlAudioQ1
		//
		mmuControlAudioQ1.Name = "mmuControlAudioQ1";
		mmuControlAudioQ1.Size = new System.Drawing.Size(81, 22);
		mmuControlAudioQ1.Text = "#";
		//
		// mmuControlAudioQ2
		//
		mmuControlAudioQ2.Name = "mmuControlAudioQ2";
		mmuControlAudioQ2.Size = new System.Drawing.Size(81, 22);
		mmuControlAudioQ2.Text = "#";
		//
		// mmuSepControlAddA
		//
		mmuSepControlAddA.Name = "mmuSepControlAddA";
		mmuSepControlAddA.Size = new System.Drawing.Size(78, 6);
		//
		// mmuControlAddInfoA1
		//
		mmuControlAddInfoA1.Name = "mmuControlAddInfoA1";
		mmuControlAddInfoA1.Size = new System.Drawing.Size(81, 22);
		mmuControlAddInfoA1.Text = "#";
		//
		// mmuControlAddInfoA2
		//
		mmuControlAddInfoA2.Name = "mmuControlAddInfoA2";
		mmuControlAddInfoA2.ShortcutKeyDisplayString = "";
		mmuControlAddInfoA2.Size = new System.Drawing.Size(81, 22);
		mmuControlAddInfoA2.Text = "#";
		//
		// mmuControlAddSentA1
		//
		mmuControlAddSentA1.Name = "mmuControlAddSentA1";
		mmuControlAddSentA1.Size = new System.Drawing.Size(81, 22);
		mmuControlAddSentA1.Text = "#";
		//
		// mmuControlAddSentA2
		//
		mmuControlAddSentA2.Name = "mmuControlAddSentA2";
		mmuControlAddSentA2.Size = new System.Drawing.Size(81, 22);
		mmuControlAddSentA2.Text = "#";
		//
		// mmuControlAudioA1
		//
		mmuControlAudioA1.Name = "mmuControlAudioA1";
		mmuControlAudioA1.Size = new System.Drawing.Size(81, 22);
		mmuControlAudioA1.Text = "#";
		//
		// mmuControlAudioA2
		//
		mmuControlAudioA2.Name = "mmuControlAudioA2";
		mmuControlAudioA2.Size = new System.Drawing.Size(81, 22);
		mmuControlAudioA2.Text = "#";
		//
		// mmuSepControlRecord
		//
		mmuSepControlRecord.Name = "mmuSepControlRecord";
		mmuSepControlRecord.Size = new System.Drawing.Size(78, 6);
		//
		// mmuControlRecord
		//
		mmuControlRecord.Name = "mmuControlRecord";
		mmuControlRecord.Size = new System.Drawing.Size(81, 22);
		mmuControlRecord.Text = "#";
		//
		// mmuControlReplay
		//
		mmuControlReplay.Name = "mmuControlReplay";
		mmuControlReplay.Size = new System.Drawing.Size(81, 22);
		mmuControlReplay.Text = "#";
		//
		// picBox
		//
		picBox.BackColor = System.Drawing.SystemColors.Window;
		picBox.Cursor = System.Windows.Forms.Cursors.Default;
		picBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
		picBox.ForeColor = System.Drawing.SystemColors.WindowText;
		picBox.Location = new System.Drawing.Point(8, 296);
		picBox.Name = "picBox";
		picBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
		picBox.Size = new System.Drawing.Size(200, 158);
		picBox.TabIndex = 7;
		picBox.TabStop = false;
		picBox.Paint += new System.Windows.Forms.PaintEventHandler(picBox_Paint);
		picBox.MouseDown += new System.Windows.Forms.MouseEventHandler(picBox_MouseDown);
		//
		// picUserHapi
		//
		picUserHapi.BackColor = System.Drawing.SystemColors.Window;
		picUserHapi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		picUserHapi.Cursor = System.Windows.Forms.Cursors.Default;
		picUserHapi.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		picUserHapi.ForeColor = System.Drawing.SystemColors.WindowText;
		picUserHapi.Location = new System.Drawing.Point(8, 216);
		picUserHapi.Name = "picUserHapi";
		picUserHapi.RightToLeft = System.Windows.Forms.RightToLeft.No;
		picUserHapi.Size = new System.Drawing.Size(617, 40);
		picUserHapi.TabIndex = 4;
		picUserHapi.TabStop = false;
		picUserHapi.Paint += new System.Windows.Forms.PaintEventHandler(picUserHapi_Paint);
		picUserHapi.MouseDown += new System.Windows.Forms.MouseEventHandler(picUserHapi_MouseDown);
		picUserHapi.MouseMove += new System.Windows.Forms.MouseEventHandler(picUserHapi_MouseMove);
		//
		// picDrag
		//
		picDrag.BackColor = System.Drawing.SystemColors.Window;
		picDrag.Cursor = System.Windows.Forms.Cursors.Default;
		picDrag.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		picDrag.ForeColor = System.Drawing.SystemColors.WindowText;
		picDrag.Location = new System.Drawing.Point(16, 304);
		picDrag.Name = "picDrag";
		picDrag.RightToLeft = System.Windows.Forms.RightToLeft.No;
		picDrag.Size = new System.Drawing.Size(145, 17);
		picDrag.TabIndex = 34;
		picDrag.TabStop = false;
		picDrag.Visible = false;
		picDrag.Paint += new System.Windows.Forms.PaintEventHandler(picDrag_Paint);
		//
		// picTextMC
		//
		picTextMC.BackColor = System.Drawing.SystemColors.Window;
		picTextMC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		picTextMC.Cursor = System.Windows.Forms.Cursors.Default;
		picTextMC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		picTextMC.ForeColor = System.Drawing.SystemColors.WindowText;
		picTextMC.Location = new System.Drawing.Point(8, 216);
		picTextMC.Name = "picTextMC";
		picTextMC.RightToLeft = System.Windows.Forms.RightToLeft.No;
		picTextMC.Size = new System.Drawing.Size(617, 40);
		picTextMC.TabIndex = 32;
		picTextMC.TabStop = false;
		picTextMC.Paint += new System.Windows.Forms.PaintEventHandler(picText_Paint);
		picTextMC.MouseDown += new System.Windows.Forms.MouseEventHandler(picText_MouseDown);
		picTextMC.MouseMove += new System.Windows.Forms.MouseEventHandler(picText_MouseMove);
		picTextMC.MouseUp += new System.Windows.Forms.MouseEventHandler(picTextMC_MouseUp);
		//
		// picAvi
		//
		picAvi.BackColor = System.Drawing.SystemColors.Control;
		picAvi.Cursor = System.Windows.Forms.Cursors.Default;
		picAvi.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		picAvi.ForeColor = System.Drawing.SystemColors.ControlText;
		picAvi.Location = new System.Drawing.Point(46, 327);
		picAvi.Name = "picAvi";
		picAvi.RightToLeft = System.Windows.Forms.RightToLeft.No;
		picAvi.Size = new System.Drawing.Size(24, 24);
		picAvi.TabIndex = 29;
		picAvi.TabStop = false;
		picAvi.Visible = false;
		//
		// picTextQU
		//
		picTextQU.BackColor = System.Drawing.SystemColors.Window;
		picTextQU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		picTextQU.Cursor = System.Windows.Forms.Cursors.Default;
		picTextQU.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		picTextQU.ForeColor = System.Drawing.SystemColors.WindowText;
		picTextQU.Location = new System.Drawing.Point(8, 32);
		picTextQU.Name = "picTextQU";
		picTextQU.RightToLeft = System.Windows.Forms.RightToLeft.No;
		picTextQU.Size = new System.Drawing.Size(200, 128);
		picTextQU.TabIndex = 0;
		picTextQU.TabStop = false;
		picTextQU.Paint += new System.Windows.Forms.PaintEventHandler(picText_Paint);
		picTextQU.DoubleClick += new System.EventHandler(picTextQU_DoubleClick);
		picTextQU.MouseDown += new System.Windows.Forms.MouseEventHandler(picText_MouseDown);
		picTextQU.MouseMove += new System.Windows.Forms.MouseEventHandler(picText_MouseMove);
		picTextQU.MouseUp += new System.Windows.Forms.MouseEventHandler(picText_MouseUp);
		//
		// picSpecialChar
		//
		picSpecialChar.BackColor = System.Drawing.SystemColors.Window;
		picSpecialChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		picSpecialChar.Cursor = System.Windows.Forms.Cursors.Default;
		picSpecialChar.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		picSpecialChar.ForeColor = System.Drawing.SystemColors.WindowText;
		picSpecialChar.Location = new System.Drawing.Point(512, 264);
		picSpecialChar.Name = "picSpecialChar";
		picSpecialChar.RightToLeft = System.Windows.Forms.RightToLeft.No;
		picSpecialChar.Size = new System.Drawing.Size(113, 25);
		picSpecialChar.TabIndex = 6;
		picSpecialChar.TabStop = false;
		picSpecialChar.Paint += new System.Windows.Forms.PaintEventHandler(picSpecialChar_Paint);
		picSpecialChar.MouseDown += new System.Windows.Forms.MouseEventHandler(picSpecialChar_MouseDown);
		//
		// picTextAN
		//
		picTextAN.BackColor = System.Drawing.SystemColors.Window;
		picTextAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		picTextAN.Cursor = System.Windows.Forms.Cursors.Default;
		picTextAN.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		picTextAN.ForeColor = System.Drawing.SystemColors.WindowText;
		picTextAN.Location = new System.Drawing.Point(216, 32);
		picTextAN.Name = "picTextAN";
		picTextAN.RightToLeft = System.Windows.Forms.RightToLeft.No;
		picTextAN.Size = new System.Drawing.Size(200, 128);
		picTextAN.TabIndex = 2;
		picTextAN.TabStop = false;
		picTextAN.Paint += new System.Windows.Forms.PaintEventHandler(picText_Paint);
		picTextAN.MouseDown += new System.Windows.Forms.MouseEventHandler(picText_MouseDown);
		picTextAN.MouseMove += new System.Windows.Forms.MouseEventHandler(picText_MouseMove);
		picTextAN.MouseUp += new System.Windows.Forms.MouseEventHandler(picText_MouseUp);
		//
		// picBitmap
		//
		picBitmap.Cursor = System.Windows.Forms.Cursors.Default;
		picBitmap.Location = new System.Drawing.Point(76, 328);
		picBitmap.Name = "picBitmap";
		picBitmap.Size = new System.Drawing.Size(24, 24);
		picBitmap.TabIndex = 66;
		picBitmap.TabStop = false;
		picBitmap.Visible = false;
		picBitmap.Click += new System.EventHandler(imgBitmap_Click);
		//
		// vscTextTR
		//
		vscTextTR.Cursor = System.Windows.Forms.Cursors.Default;
		vscTextTR.LargeChange = 1;
		vscTextTR.Location = new System.Drawing.Point(611, 32);
		vscTextTR.Maximum = 32767;
		vscTextTR.Name = "vscTextTR";
		vscTextTR.Size = new System.Drawing.Size(13, 128);
		vscTextTR.TabIndex = 70;
		vscTextTR.Visible = false;
		vscTextTR.ValueChanged += new System.EventHandler(vscText_ValueChanged);
		//
		// picTextTR
		//
		picTextTR.BackColor = System.Drawing.SystemColors.Window;
		picTextTR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		picTextTR.Cursor = System.Windows.Forms.Cursors.Default;
		picTextTR.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		picTextTR.ForeColor = System.Drawing.SystemColors.WindowText;
		picTextTR.Location = new System.Drawing.Point(424, 32);
		picTextTR.Name = "picTextTR";
		picTextTR.RightToLeft = System.Windows.Forms.RightToLeft.No;
		picTextTR.Size = new System.Drawing.Size(200, 128);
		picTextTR.TabIndex = 69;
		picTextTR.TabStop = false;
		picTextTR.Paint += new System.Windows.Forms.PaintEventHandler(picText_Paint);
		picTextTR.MouseDown += new System.Windows.Forms.MouseEventHandler(picText_MouseDown);
		picTextTR.MouseMove += new System.Windows.Forms.MouseEventHandler(picText_MouseMove);
		picTextTR.MouseUp += new System.Windows.Forms.MouseEventHandler(picText_MouseUp);
		//
		// picGivenHapi
		//
		picGivenHapi.BackColor = System.Drawing.SystemColors.Window;
		picGivenHapi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		picGivenHapi.Cursor = System.Windows.Forms.Cursors.Default;
		picGivenHapi.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		picGivenHapi.ForeColor = System.Drawing.SystemColors.WindowText;
		picGivenHapi.Location = new System.Drawing.Point(8, 168);
		picGivenHapi.Name = "picGivenHapi";
		picGivenHapi.RightToLeft = System.Windows.Forms.RightToLeft.No;
		picGivenHapi.Size = new System.Drawing.Size(617, 40);
		picGivenHapi.TabIndex = 71;
		picGivenHapi.TabStop = false;
		picGivenHapi.Paint += new System.Windows.Forms.PaintEventHandler(picGivenHapi_Paint);
		picGivenHapi.MouseDown += new System.Windows.Forms.MouseEventHandler(picGivenHapi_MouseDown);
		picGivenHapi.MouseMove += new System.Windows.Forms.MouseEventHandler(picGivenHapi_MouseMove);
		//
		// pnlGame
		//
		pnlGame.Controls.Add(picInfo);
		pnlGame.Controls.Add(picScreen);
		pnlGame.Font = new System.Drawing.Font("Arial", 8.25F);
		pnlGame.Location = new System.Drawing.Point(3, 3);
		pnlGame.Name = "pnlGame";
		pnlGame.Size = new System.Drawing.Size(57, 50);
		pnlGame.TabIndex = 74;
		pnlGame.Visible = false;
		//
		// picInfo
		//
		picInfo.Location = new System.Drawing.Point(3, 3);
		picInfo.Name = "picInfo";
		picInfo.Size = new System.Drawing.Size(49, 20);
		picInfo.TabIndex = 71;
		picInfo.TabStop = false;
		//
		// picScreen
		//
		picScreen.BackColor = System.Drawing.Color.Black;
		picScreen.Location = new System.Drawing.Point(3, 25);
		picScreen.Name = "picScreen";
		picScreen.Size = new System.Drawing.Size(49, 21);
		picScreen.TabIndex = 70;
		picScreen.TabStop = false;
		//
		// cmdExamEvalV7
		//
		cmdExamEvalV7.BackColor = System.Drawing.SystemColors.Control;
		cmdExamEvalV7.Cursor = System.Windows.Forms.Cursors.Default;
		cmdExamEvalV7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		cmdExamEvalV7.ForeColor = System.Drawing.SystemColors.ControlText;
		cmdExamEvalV7.Location = new System.Drawing.Point(553, 422);
		cmdExamEvalV7.Name = "cmdExamEvalV7";
		cmdExamEvalV7.RightToLeft = System.Windows.Forms.RightToLeft.No;
		cmdExamEvalV7.Size = new System.Drawing.Size(81, 31);
		cmdExamEvalV7.TabIndex = 28;
		cmdExamEvalV7.TabStop = false;
		cmdExamEvalV7.Text = "Auswerten§10164§";
		cmdExamEvalV7.UseVisualStyleBackColor = false;
		cmdExamEvalV7.Visible = false;
		cmdExamEvalV7.Click += new System.EventHandler(cmdExamEvalV7_Click);
		//
		// lblPerCentOfInputV7
		//
		lblPerCentOfInputV7.Cursor = System.Windows.Forms.Cursors.Default;
		lblPerCentOfInputV7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
		lblPerCentOfInputV7.Location = new System.Drawing.Point(481, 259);
		lblPerCentOfInputV7.Name = "lblPerCentOfInputV7";
		lblPerCentOfInputV7.RightToLeft = System.Windows.Forms.RightToLeft.No;
		lblPerCentOfInputV7.Size = new System.Drawing.Size(36, 17);
		lblPerCentOfInputV7.TabIndex = 76;
		lblPerCentOfInputV7.Text = "#";
		lblPerCentOfInputV7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		lblPerCentOfInputV7.Visible = false;
		//
		// wTraining
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Controls.Add(lblPerCentOfInputV7);
		this.Controls.Add(cmdHintV7);
		this.Controls.Add(cmdExamEvalV7);
		this.Controls.Add(picBox);
		this.Controls.Add(pnlGame);
		this.Controls.Add(picGivenHapi);
		this.Controls.Add(vscTextTR);
		this.Controls.Add(picTextTR);
		this.Controls.Add(rtfInput);
		this.Controls.Add(picUserHapi);
		this.Controls.Add(pnlControls);
		this.Controls.Add(picDrag);
		this.Controls.Add(vscTextMC);
		this.Controls.Add(picTextMC);
		this.Controls.Add(picAvi);
		this.Controls.Add(pnlInfo);
		this.Controls.Add(vscTextAN);
		this.Controls.Add(vscTextQU);
		this.Controls.Add(picTextQU);
		this.Controls.Add(picSpecialChar);
		this.Controls.Add(picTextAN);
		this.Controls.Add(lblAnswerLines);
		this.Controls.Add(picBitmap);
		this.Controls.Add(rtfDisplay);
		this.Controls.Add(mnsMain);
		this.Cursor = System.Windows.Forms.Cursors.Default;
		this.Location = new System.Drawing.Point(3, 40);
		this.Name = "wTraining";
		this.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.Size = new System.Drawing.Size(644, 456);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
		this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form_KeyPress);
		this.KeyUp += new System.Windows.Forms.KeyEventHandler(Form_KeyUp);
		this.Layout += new System.Windows.Forms.LayoutEventHandler(Form_Layout);
		pnlControls.ResumeLayout(false);
		pnlInfo.ResumeLayout(false);
		mnsMain.ResumeLayout(false);
		mnsMain.PerformLayout();
		((System.ComponentModel.ISupportInitialize) picBox).EndInit();
		((System.ComponentModel.ISupportInitialize) picUserHapi).EndInit();
		((System.ComponentModel.ISupportInitialize) picDrag).EndInit();
		((System.ComponentModel.ISupportInitialize) picTextMC).EndInit();
		((System.ComponentModel.ISupportInitialize) picAvi).EndInit();
		((System.ComponentModel.ISupportInitialize) picTextQU).EndInit();
		((System.ComponentModel.ISupportInitialize) picSpecialChar).EndInit();
		((System.ComponentModel.ISupportInitialize) picTextAN).EndInit();
		((System.ComponentModel.ISupportInitialize) picBitmap).EndInit();
		((System.ComponentModel.ISupportInitialize) picTextTR).EndInit();
		((System.ComponentModel.ISupportInitialize) picGivenHapi).EndInit();
		pnlGame.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize) picInfo).EndInit();
		((System.ComponentModel.ISupportInitialize) picScreen).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
}
