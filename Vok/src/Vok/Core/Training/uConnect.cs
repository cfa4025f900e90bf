using System;
using System.Text;
using System.Drawing;
using System.Collections.Generic;

using Vok.Core.Med.Wav;
using Vok.Core.Training.Hapi;
using Vok.Core.Frame;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.Med.Play;
using Vok.Core.VF;
using Vok.Core.UI;
using Vok.Core.Info;
using Vok.Core.VP;
using Vok.Core.Training.BreakOut;
using Vok.Core.Training.Sys;

namespace Vok.Core.Training {

/// <summary>
/// Picture slots are numbered across both sides: question slots come first and answer slots start
/// at miPicAnOffset. Every slot-indexed array (mVDisps, mHalfOfPic, mjCorrectLink,
/// meMChoiceBorderTypeOfPic) uses this numbering, while mHalfQU and mHalfAN are indexed by half.
/// </summary>
public class uConnect : IuFrameChildTrainOrEdit {

	/// <summary>
	/// Tells the form which key handler applies: Form_KeyDownTraz, Form_KeyDownViewAudioFiles or
	/// Form_KeyDown.
	/// </summary>
	public enum nKeyMode {
		Traz,
		ViewAudioFiles,
		Normal
	}

	/// <summary>
	/// Used as an index into mVPPaintBorderArgsOfType, so the order of the members matters; None
	/// has no entry there and PicText_Paint paints no border for it.
	/// </summary>
	private enum nMChoiceBorderType {
		None,
		Selected,
		Right,
		Wrong,
		Corrected
	}

	/// <summary>
	/// Phases of one round. M1_ShowMistakes is reached only in Connect, when the first solve finds
	/// at least one wrong link; M2_Solution shows the correct links and makes the next solve score
	/// the round.
	/// </summary>
	private enum nMode {
		M0_EditTask,
		M1_ShowMistakes,
		M2_Solution
	}

	/// <summary>
	/// Chooses which column PicConnect_Paint marks with error markers after a recording could not
	/// be matched: ErrorLeft while no link start is fixed, ErrorRight otherwise.
	/// </summary>
	private enum nRecResult {
		None,
		ErrorLeft,
		ErrorRight
	}

	/// <summary>
	/// Remembers which recording path was started last; CmdReplay reads it to decide which wav file
	/// to play back.
	/// </summary>
	private enum nRecType {
		HapiDirect,
		WavRecForHapi,
		WavRecForReplay
	}

	public class cShowArgs : cShowArgsFrameChildTrain {
		internal cShowArgs(IuTrainFrame vuFrame, bool vbContinueUnit) : base(vuFrame, vbContinueUnit) { }
	}

	/// <summary>
	/// A distractor candidate: the right answer's fill-in pack with one choice fill-in replaced by
	/// a non-solution choice, together with the half it was derived from so that the half's other
	/// data can be copied.
	/// </summary>
	private class cWrongAnswer {
		internal cFillInPack mFillInPack;
		internal cHalfConnect mHalfAN;

		internal cWrongAnswer(cFillInPack vFillInPack, cHalfConnect vHalfAN) {
			mFillInPack = vFillInPack;
			mHalfAN = vHalfAN;
		}
	}

	/// <summary>
	/// The link currently being drawn in Connect. Both ends are picture slot indices, with -1 for
	/// empty. A temporary end only follows the mouse hover. Assigning PicA or PicB fixes an end and
	/// TempPicA or TempPicB marks it temporary, so every write also sets its flag.
	/// </summary>
	internal class cLink {
		private bool mbTemporaryA;
		private bool mbTemporaryB;

		internal int mjPicA { get; private set; }
		internal int mjPicB { get; private set; }

		internal cLink() {
			ClearBoth();
		}

		internal void CopyFrom(cLink vModel) {
			mjPicA = vModel.mjPicA;
			mjPicB = vModel.mjPicB;
			mbTemporaryA = vModel.mbTemporaryA;
			mbTemporaryB = vModel.mbTemporaryB;
		}

		/// <summary>
		/// Compares all four fields; ConnectDraw uses it against mLastLink, the snapshot from the
		/// last paint, to skip repaints when nothing changed.
		/// </summary>
		internal bool Matches(cLink vComp) {
			return mjPicA == vComp.mjPicA && mbTemporaryA == vComp.mbTemporaryA && mjPicB == vComp.mjPicB && mbTemporaryB == vComp.mbTemporaryB;
		}

		internal bool IsPicAEmpty {
			get {
				return mjPicA < 0;
			}
		}

		internal bool IsPicBEmpty {
			get {
				return mjPicB < 0;
			}
		}

		/// <summary>
		/// True while no start has been fixed by a click or key. The input handlers use it to
		/// decide whether the next pick starts a link or completes one.
		/// </summary>
		internal bool IsPicAEmptyOrTemporary {
			get {
				return mjPicA < 0 || mbTemporaryA;
			}
		}

		internal bool IsPicATemporary {
			get {
				return mbTemporaryA;
			}
		}

		internal bool IsPicBTemporary {
			get {
				return mbTemporaryB;
			}
		}

		internal void ClearBoth() {
			mjPicA = -1;
			mjPicB = -1;
			mbTemporaryA = false;
			mbTemporaryB = false;
		}

		internal void ClearPicB() {
			mjPicB = -1;
			mbTemporaryB = false;
		}

		internal int PicA {
			set {
				mjPicA = value;
				mbTemporaryA = false;
			}
		}

		internal int PicB {
			set {
				mjPicB = value;
				mbTemporaryB = false;
			}
		}

		internal int TempPicA {
			set {
				mjPicA = value;
				mbTemporaryA = true;
			}
		}

		internal int TempPicB {
			set {
				mjPicB = value;
				mbTemporaryB = true;
			}
		}
	}

	private IwConnect mW;
	private cSession mSession;
	private cUI mUI;
	private cTrainOpt mTrainOpt;

	/// <summary>
	/// Capacities of the fixed half and slot arrays. The unit's counts (mhConQuCount, mhConAnCount,
	/// mhConPicCount) are used as indices into them and are not checked here, so they must stay
	/// within these limits.
	/// </summary>
	private const int miHALF_QU_COUNT_MAX = 20;
	private const int miHALF_AN_COUNT_MAX = 20;
	private const int miPIC_QU_COUNT_MAX = 20;
	private const int miPIC_AN_COUNT_MAX = 20;
	/// <summary>
	/// Sum of the question and answer maxima; the size of all arrays indexed by picture slot.
	/// </summary>
	private const int miPIC_COUNT_MAX = 40;
	private const int mjCMD_STATE_VIEW_OFF = 0;
	private const int mjCMD_STATE_VIEW_ON = 1;
	/// <summary>
	/// Written after every media signature in CallPPP and used again in CmdRecord_MouseDown to
	/// split msVMedsSignatureSum into single signatures.
	/// </summary>
	private const char maFIP_SEP = '\0';
	private const char maMED_SIGN_SEP = '\0';
	private const bool mbAUDIO2_PLAYS_MULTIPLE_ENTRIES = true;
	private const int miVP_PAINT_BORDER_WIDTH_px = 4;
	private const int miMCHOICE_BORDER_TYPE_COUNT = 5;

	private static string msFIP_SEP = maFIP_SEP.ToString();

	private cShowArgs mShowArgs;
	private cAct mAct;
	private cVF mVF;
	private cUnitConnect mUnitOpt;
	private cAbfs mAbfs;
	private cSysGroup mSysGroup;
	private cGraphState mGraphStateLearn;
	private cToAsk mToAsk;
	private cConnScreens mScreens;
	private cHalfExts mHalfExts;
	private cGame mGame;
	private bool mbGameRunning;
	/// <summary>
	/// Index of the first answer slot, set to mhConQuCount in Show. Before shuffling, answer half j
	/// sits at slot miPicAnOffset + j.
	/// </summary>
	private int miPicAnOffset;
	/// <summary>
	/// Key maps read from resources: the position of a character in the string is the slot it
	/// selects. The left map addresses question slots and the right map answer slots; the numeric
	/// map addresses both, depending on context.
	/// </summary>
	private string msKeysAlphaLeft;
	private string msKeysAlphaRight;
	private string msKeysNumLR;
	private cControlBlock mControlBlock;
	public cUnitStat mUnitStat;
	/// <summary>
	/// One display per picture slot, returned by mW.InitControls in Show.
	/// </summary>
	private cVDispUI[] mVDisps;
	private cHalfConnect mCurHalfQU;
	private cHalfConnect mCurHalfAN;
	private cGraphUI mGraphUI;
	private cExamUI mExam;
	private cHapiNet mHapiNet_HAPI;
	private cHapiResult mHapiResult_HAPI;
	private cWavRecording mWavRecording;
	private bool mbRecordKeyDown;
	private int miConnectHapiErrorCount_HAPI;
	private nRecType meLastRecType;
	private cPause mPause;
	private string msSolveText;
	private string msContText;
	private nMode meMode;
	private DateTime mtLastBreakDate;
	private DateTime mtTmrExamPausedByTraz;
	/// <summary>
	/// Candidate pool for distractors and wrong questions, 1-based. Only entries 1..miNAbfRan are
	/// live; a pick takes a random live index and is removed by copying the last live entry over it
	/// and decrementing miNAbfRan.
	/// </summary>
	private int[] miAbfRan;
	private int miNAbfRan;
	/// <summary>
	/// R counts right pairs and W counts distractors; each Count is R plus W. The question and
	/// answer right counts are kept equal because question j pairs with answer j.
	/// </summary>
	private int miCurQuCount;
	private int miCurQuRCount;
	private int miCurQuWCount;
	private int miCurAnCount;
	private int miCurAnRCount;
	private int miCurAnWCount;
	/// <summary>
	/// Set to true before every compose; EnableSent and EnableInfo pass it on when enabling
	/// answer-side buttons, and CmdAddInfo checks it for answer ranges.
	/// </summary>
	private bool mbAnswerVisible;
	private bool mbMayRestorePictures;
	/// <summary>
	/// Set at the end of AskNextVoc and cleared in Cancel; the mouse handlers ignore input while it
	/// is false.
	/// </summary>
	private bool mbAbfRunning;
	private bool mbPerCentActive;
	/// <summary>
	/// When true, PicConnect_Paint only clears the background and draws no links.
	/// </summary>
	private bool mbPicConnectClear;
	private nRecResult meRecResult;
	private cZViewAudioFiles mViewAudioFiles;
	private int miLastAnswerPercentage;
	private int miExamMark;
	private cVPPaintBorderArgs[] mVPPaintBorderArgsOfType = new cVPPaintBorderArgs[miMCHOICE_BORDER_TYPE_COUNT];
	private cStopWatch mStopWatchQ = new cStopWatch();
	private cStopWatch mStopWatchQA = new cStopWatch();
	private cHalfConnect[] mHalfQU = new cHalfConnect[miHALF_QU_COUNT_MAX];
	private cHalfConnect[] mHalfAN = new cHalfConnect[miHALF_AN_COUNT_MAX];
	private cHalfConnect[] mHalfOfPic = new cHalfConnect[miPIC_COUNT_MAX];
	private cVPLayoutArgs mVPLayoutArgsQU = new cVPLayoutArgs(gM.nCT.QU);
	private cVPLayoutArgs mVPLayoutArgsAN = new cVPLayoutArgs(gM.nCT.AN);
	private cVPLayoutScale mVPLayoutScale = new cVPLayoutScale();
	private cVPLayoutScale mCurVPLayoutScale = new cVPLayoutScale();
	/// <summary>
	/// Maps a slot to its partner slot in both directions for right pairs; wrong questions and
	/// distractor answers keep -1.
	/// </summary>
	private int[] mjCorrectLink = new int[miPIC_COUNT_MAX];
	private nMChoiceBorderType[] meMChoiceBorderTypeOfPic = new nMChoiceBorderType[miPIC_COUNT_MAX];
	/// <summary>
	/// Indexed by question slot, holds the answer slot the user linked or -1. MChoice uses only
	/// index 0, and CmdWrong writes -2 there so that no slot can match.
	/// </summary>
	private int[] mjLinkLR = new int[miPIC_QU_COUNT_MAX];
	/// <summary>
	/// Per question slot, marks a link set by CmdHint; such a link is drawn in the corrected colour
	/// and is not scored as right.
	/// </summary>
	private bool[] mbHintGiven = new bool[miPIC_QU_COUNT_MAX];
	private cLink mCurLink = new cLink();
	private cLink mLastLink = new cLink();
	/// <summary>
	/// Index of the displayed screen in exam and view runs; -1 before the first one.
	/// </summary>
	private int mjCurScreen = -1;

	/// <summary>
	/// The half objects are created once here and reused for every round and every Show; rounds
	/// only clear and refill them.
	/// </summary>
	public uConnect(cSession vSession, IwConnect vw) {
		mSession = vSession;
		mUI = mSession.mUI;
		mTrainOpt = mSession.mTrainOpt;
		mW = vw;
		msKeysNumLR = mUI.Res(178, "1234567890abcdefghijklmnopqrstuvwxyz");
		msKeysAlphaLeft = mUI.Res(179, "abcdefghijklmnopqrst");
		msKeysAlphaRight = mUI.Res(180, "1234567890uvwxyz-+*#");

		if(gV.Confirm(false)) {
			mViewAudioFiles = new cZViewAudioFiles();
		}

		for(int n = 0; n < miHALF_QU_COUNT_MAX; n++) {
			mHalfQU[n] = new cHalfConnect(gM.nCT.QU, cHalf.nControls.Left);
		}
		for(int n = 0; n < miHALF_AN_COUNT_MAX; n++) {
			mHalfAN[n] = new cHalfConnect(gM.nCT.AN, cHalf.nControls.Right);
		}
		msContText = mUI.Res(181, "&OK");
		msSolveText = mUI.Res(182, "&Lösung");
	}

	/// <summary>
	/// Must be called before Show, which uses the control block, the exam view and the graph set
	/// here.
	/// </summary>
	public void New2(cControlBlock vControlBlock, cExamUI vExam, cUnitStat vUnitStat, cGraphUI vGraphUI) {
		mControlBlock = vControlBlock;
		mExam = vExam;
		mUnitStat = vUnitStat;
		mGraphUI = vGraphUI;
	}

	/// <summary>
	/// Must run before FormShown2. It rereads all unit-scoped objects from the session, because
	/// Cancel nulls them, then prepares slots, displays, timers and the graph or exam view. No
	/// round is asked here.
	/// </summary>
	public void Show(cShowArgs vArgs) {
		mShowArgs = vArgs;
		mTrainOpt = mSession.mTrainOpt;
		
		mAct = mSession.Act;
		mVF = mAct.mVF;
		mUnitOpt = (cUnitConnect)mSession.UnitOpt;
		mAbfs = mUnitOpt.mAbfs;
		mSysGroup = mUnitOpt.mSysGroup;
		mGraphStateLearn = mUnitOpt.mGraphStateLearn;
		mToAsk = mUnitOpt.mToAsk;
		mScreens = mUnitOpt.mScreens;
		mHalfExts = mUnitOpt.mHalfExts;

		// The entry for None stays null; PicText_Paint reads this array only for other border
		// types.
		mVPPaintBorderArgsOfType[(int)nMChoiceBorderType.Selected] = new cVPPaintBorderArgs(miVP_PAINT_BORDER_WIDTH_px, mSession.mColors.Col(cColors.nType.MChoiceSelected));
		mVPPaintBorderArgsOfType[(int)nMChoiceBorderType.Right] = new cVPPaintBorderArgs(miVP_PAINT_BORDER_WIDTH_px, mSession.mColors.Col(cColors.nType.MChoiceRight));
		mVPPaintBorderArgsOfType[(int)nMChoiceBorderType.Wrong] = new cVPPaintBorderArgs(miVP_PAINT_BORDER_WIDTH_px, mSession.mColors.Col(cColors.nType.MChoiceWrong));
		mVPPaintBorderArgsOfType[(int)nMChoiceBorderType.Corrected] = new cVPPaintBorderArgs(miVP_PAINT_BORDER_WIDTH_px, mSession.mColors.Col(cColors.nType.MChoiceCorrected));

		// InitControls:
		mVDisps = mW.InitControls(mUnitOpt.mhConPicCount);

		// assign left/right layout args to each picture...
		cVPLayoutArgs lViewQuLayoutArgs = new cVPLayoutArgs(gM.nCT.QU);
		cVPLayoutArgs lViewAnLayoutArgs = new cVPLayoutArgs(gM.nCT.AN);
		// Slots below mhConQuCount get question layout and the rest answer layout;
		// AskNextVocSetDisps later replaces these with mVPLayoutArgsQU and mVPLayoutArgsAN for the
		// slots in use.
		for(int n = 0; n < mUnitOpt.mhConPicCount; n++) {
			mVDisps[n].LayoutArgs = n < mUnitOpt.mhConQuCount ? lViewQuLayoutArgs : lViewAnLayoutArgs;
		}
		// prepare:
		miPicAnOffset = mUnitOpt.mhConQuCount;

		mbGameRunning = false;
		// In Traz units the game is created only once and survives later Show calls until Cancel
		// disposes it. AskNextVoc is handed to it as the callback that continues the training.
		if(mUnitOpt.IsTraz) {
			cFile lFileTraz = new cFile(gM.mInstallInfo, cFile.nLocation.Personal, cFile.nType.Traz, mSession.mUser, true);
			if(mGame == null) {
				mGame = mW.CreateNewGame(mSession.mUser.msName, AskNextVoc);
			}

			// The game starts with a full score because no round has been answered yet.
			miLastAnswerPercentage = 100;
			mGame.Show(lFileTraz.Pth, true, mSession.mUser.mTrazHighscore);
		}

		// prepare & clear labels/displays...
		if(mUnitOpt.meTrainType != gM.nTT.Connect) {
			mbPicConnectClear = true;
			meRecResult = nRecResult.None;
		}
		if(mUnitOpt.meTrainType != gM.nTT.MChoice) {
			MChoiceClearDot();
		}
		// prepare & clear halves...
		mCurHalfQU = null;
		mCurHalfAN = null;
		mbMayRestorePictures = false;

		mSession.RefreshHelpOnVF();

		cMedia.ClearReplayStacks();
		mbAbfRunning = false;

		// reset mUnitOpt according to arguments...
		mUnitOpt.Reset(vArgs.IsContinueUnit);

		// prepare pictures...
		for(int n = 0; n < mUnitOpt.mhConPicCount; n++) {
			// Painting stays off until PrintVoc enables it for each filled slot, so stale content
			// is not drawn.
			mVDisps[n].AllowPaint = false;
		}
		if(gV.Confirm(true)) {
			mHapiNet_HAPI = null;
			miConnectHapiErrorCount_HAPI = 0;
		}
		if(gV.Confirm(false)) {
			mViewAudioFiles.Init();
		}

		mW.InitControls(mUnitOpt.meTrainType);
		mControlBlock.DisableInfo();
		mControlBlock.DisableSent();
		mControlBlock.DisableAudio(mTrainOpt);
		ClearPercent();
		mW.Positions(mUnitOpt.meTrainType, miPicAnOffset, mControlBlock, mVF);
		OptionsSet();

		// prepare to ask the Qu
		miAbfRan = new int[mAbfs.Count + 1];
		if(mUnitOpt.meTrainType == gM.nTT.MChoice) {
			// Fills msCatMatch, which AskNextVocGetQuestions uses to prefer distractors of the
			// question's category in multiple choice.
			mAbfs.CalcCatMatch(mVF, mUnitOpt.mCatMatch);
		}
		MChoiceClearDot();
		mbPicConnectClear = true;
		meRecResult = nRecResult.None;
		
		// Learning runs show the box graph, exam and view runs the exam task view; PicBox_Paint
		// follows the same split.
		if(!mUnitOpt.IsExamOrView) {
			mGraphStateLearn.Visible = false;
			mGraphUI.Init(mSession, gM.nSysType.Learn, mSysGroup.BoxCount, false, false, 3);
			mGraphStateLearn.NoHighlight();
			mGraphStateLearn.Visible = true;
		} else {
			mExam.Initialize((cUnitOptLearn)mUnitOpt, mSession.mColors);
		}

		// Baselines for exam time offsets, the break interval and the Traz pause, all measured
		// from now.
		mUnitOpt.mtExamOffsetDateTime = DateTime.Now;
		mtLastBreakDate = DateTime.Now;
		mtTmrExamPausedByTraz = DateTime.Now;

		if(mUnitOpt.meTrainType == gM.nTT.View) {
			ViewState = mUnitOpt.meViewState;
		}

		mW.Show2(mUnitOpt.IsRunningExam && mUnitOpt.meTrainType != gM.nTT.View, mUnitOpt.meTrainType == gM.nTT.View, mUnitOpt.mbTimeUse && mUnitOpt.mbExamRunning);
	}

	/// <summary>
	/// Starts the first round once the form is visible.
	/// </summary>
	public void FormShown2() {
		mShowArgs.muFrame.RefreshForm();
		AskNextVoc(false);
		gM.OS.CursorSetDefault();
	}

	private void ActivateForm() {
		OptionsSet();
		if(mUnitOpt.IsExamOrView) {
			mExam.PicInvalidate();
		}
		gM.OS.CursorSetDefault();
	}

	/// <summary>
	/// Reinitializes the VP of every half on both sides, not only those in use, with the current
	/// session, file and unit; OptionsSet calls it so that option changes reach all halves.
	/// </summary>
	private void InitializeVP() {
		for(int j = 0; j < miHALF_QU_COUNT_MAX; j++) {
			mHalfQU[j].mVP.Initialize(mSession, mVF, mUnitOpt, gM.mSpellWrong, cPicStyle.nType.Connect);
		}
		for(int j = 0; j < miHALF_AN_COUNT_MAX; j++) {
			mHalfAN[j].mVP.Initialize(mSession, mVF, mUnitOpt, gM.mSpellWrong, cPicStyle.nType.Connect);
		}
	}

	/// <summary>
	/// Assigns a slot to each half: unused halves get -1, question half j gets slot j and answer
	/// half j gets slot miPicAnOffset + j. Outside View each half then swaps slots with a random
	/// half of its own side. Example: with 3 questions, 3 answers and miPicAnOffset 5, the question
	/// halves end up on slots 0..2 and the answer halves on slots 5..7 in random order.
	/// </summary>
	private void AskNextVocCalcPicIndexOfHalf() {
		for(int j = 0; j < miHALF_QU_COUNT_MAX; j++) {
			mHalfQU[j].mjPicIndex = -1;
		}
		for(int j = 0; j < miHALF_AN_COUNT_MAX; j++) {
			mHalfAN[j].mjPicIndex = -1;
		}
		for(int j = 0; j < miCurQuCount; j++) {
			mHalfQU[j].mjPicIndex = j;
		}
		for(int j = 0; j < miCurAnCount; j++) {
			mHalfAN[j].mjPicIndex = miPicAnOffset + j;
		}
		// shuffle the order of the question and answer pictures
		if(mUnitOpt.meTrainType != gM.nTT.View) {
			for(int j = 0; j < miCurQuCount; j++) {
				cHalfConnect lHalf1 = mHalfQU[j];
				cHalfConnect lHalf2 = mHalfQU[gV.RndInt(0, miCurQuCount - 1)];
				int ln = lHalf1.mjPicIndex;
				lHalf1.mjPicIndex = lHalf2.mjPicIndex;
				lHalf2.mjPicIndex = ln;
			}
			for(int j = 0; j < miCurAnCount; j++) {
				cHalfConnect lHalf1 = mHalfAN[j];
				cHalfConnect lHalf2 = mHalfAN[gV.RndInt(0, miCurAnCount - 1)];
				int ln = lHalf1.mjPicIndex;
				lHalf1.mjPicIndex = lHalf2.mjPicIndex;
				lHalf2.mjPicIndex = ln;
			}
		}
	}

	/// <summary>
	/// Binds every half's VP and layout to the display of its slot; it must run after the slots are
	/// assigned.
	/// </summary>
	private void AskNextVocSetDisps() {
		for(int j = 0; j < miCurQuCount; j++) {
			cHalfConnect lHalf = mHalfQU[j];
			cVDispUI lVDisp = mVDisps[lHalf.mjPicIndex];
			lVDisp.VP = lHalf.mVP;
			lVDisp.LayoutArgs = mVPLayoutArgsQU;
		}
		for(int j = 0; j < miCurAnCount; j++) {
			cHalfConnect lHalf = mHalfAN[j];
			cVDispUI lVDisp = mVDisps[lHalf.mjPicIndex];
			lVDisp.VP = lHalf.mVP;
			lVDisp.LayoutArgs = mVPLayoutArgsAN;
		}
	}

	/// <summary>
	/// Rebuilds the half's entry from msVText, composes it without the control block and lays it
	/// out with the current scale. Translation content is laid out with the last flag false, unlike
	/// other content.
	/// </summary>
	private void AskNextVocDisplayHalfPrepare(cHalfConnect vHalf) {
		vHalf.mVP.VEntry = new cVEntry(vHalf.miLang, vHalf.msVText, true, true, true, true, mVF, mTrainOpt.mhDispInfoCon, false, mUnitOpt.msHapiInitSum);
		vHalf.mVP.CreateNewFillIns();

		mbAnswerVisible = true;
		CallPPP(vHalf, false, false);
		bool lbTranslation = vHalf.meCont == gM.nAbfCont.Translation;
		cVDispUI lVDisp = mVDisps[vHalf.mjPicIndex];
		lVDisp.Layout(vHalf.meCT, mCurVPLayoutScale, !lbTranslation);
		lVDisp.InitScrollBar(0, true, true);
	}

	/// <summary>
	/// Adds distractor answers after the right ones. Stage 1, when mbAltWrong or mbAltMisGen is
	/// set, makes variants of the right answers in which one choice fill-in shows a non-solution
	/// choice. Stage 2 fills the rest with other entries from the candidate pool, unless
	/// mbAltMisGen is set. Example: 3 distractors wanted and stage 1 yields 1 variant, so stage 2
	/// tries to add 2 more.
	/// </summary>
	private void AskNextVocCreateWrongAnswers() {
		List<cWrongAnswer> lWrongAnswers = new List<cWrongAnswer>();

		miCurAnRCount = miCurQuRCount;
		miCurAnWCount = 0;

		// 'Pickmeaning-Spezies' zwei Arten von Fehlantworten:
		if(mUnitOpt.mhConAnWCount != 0) {
			if(mUnitOpt.mbAltWrong || mUnitOpt.mbAltMisGen) {
				// (1) zuerst Fehlantworten aus den Auswahlalternativen der bereits ermittelten Antworten erzeugen
				for(int j = 0; j < miCurAnRCount; j++) {
					cHalfConnect lHalfAN = mHalfAN[j];
					cVP lVP = lHalfAN.mVP;
					lVP.VEntry = new cVEntry(lHalfAN.miLang, lHalfAN.msVText, true, true, true, true, mVF, mTrainOpt.mhDispInfoCon, false, mUnitOpt.msHapiInitSum);
					lVP.CreateNewFillIns();
					mbAnswerVisible = true;
					CallPPP(lHalfAN, true, false);
					lHalfAN.mFillInPack = lVP.FillIns.ToFillRightPack;
					if(mUnitOpt.mhConAnWCount > 0 && lVP.FillIns.Count > 0) {
						foreach(cFillIn lFillIn in lVP.FillIns.mFillIns) {
							if(lFillIn.HasChoice) {
								// Every other fill-in of the same answer is packed with its right
								// solution, so a variant differs from the right answer only in the
								// fill-in being varied.
								List<cFillInPackItem> lBefore = new List<cFillInPackItem>();
								List<cFillInPackItem> lAfter = new List<cFillInPackItem>();
								bool lbSolution = false;
								foreach(cFillIn lFillIn2 in lVP.FillIns.mFillIns) {
									if(lFillIn == lFillIn2) {
										lbSolution = true;
									} else if(!lbSolution) {
										lBefore.Add(new cFillInPackItem(lFillIn2, lVP.FillIns.mFillRights));
									} else {
										lAfter.Add(new cFillInPackItem(lFillIn2, lVP.FillIns.mFillRights));
									}
								}
								// Each choice in the fill-in's range mjChoiceMin..mjChoiceMax
								// becomes one variant, except choices whose text equals the
								// solution.
								for(int choiceCt = lFillIn.mjChoiceMin; choiceCt <= lFillIn.mjChoiceMax; choiceCt++) {
									if(lVP.FillIns.mFillChoices[choiceCt].msVText != lFillIn.msVTextSolve) {
										// Vokabelkontexte identifizieren und die des aktuell enthaltenen Homonyms ersetzen
										cFillInPack fillInPack = new cFillInPack(lVP.FillIns.Count);
										fillInPack.AddRange(lBefore);
										fillInPack.Add(new cFillInPackItem(lVP.FillIns.mFillChoices[choiceCt]));
										fillInPack.AddRange(lAfter);
										// Fehlantwort speichern...
										lWrongAnswers.Add(new cWrongAnswer(fillInPack, lHalfAN));
									}
								}
							}
						}
					}
				}
				if(mUnitOpt.mhConAnWCount > 0) {
					if(mUnitOpt.mbAltWrong || mUnitOpt.mbAltMisGen) {
						if(lWrongAnswers.Count > 0) {
							// Capped by the variants found. Example: 4 wanted and 2 found gives 2
							// variant halves.
							int mchChange = Math.Min(mUnitOpt.mhConAnWCount, lWrongAnswers.Count);
							for(int j = miCurAnRCount; j < miCurAnRCount + mchChange; j++) {
								cHalfConnect lHalfAN = mHalfAN[j];
								miCurAnWCount++;
								int lInt1 = gV.RndInt(0, lWrongAnswers.Count - 1);
								cWrongAnswer lWrongAnswer = lWrongAnswers[lInt1];
								lHalfAN.CopyFrom(lWrongAnswer.mHalfAN);
								lHalfAN.mFillInPack = lWrongAnswer.mFillInPack;
								// Aus der restlichen Liste zu verteilender Fehlantworten streichen
								lWrongAnswers[lInt1] = lWrongAnswers[lWrongAnswers.Count - 1];
								lWrongAnswers.RemoveAt(lWrongAnswers.Count - 1);
							}
						}
					}
				}
			}
		}

		// (2) Wenn noch Fehlantworten übrig sind, die restlichen Fehlantworten zufällig
		// aus den Kandidaten wählen.
		if(mUnitOpt.mhConAnWCount > miCurAnWCount && !mUnitOpt.mbAltMisGen) {
			// In multiple choice with mbAltMisGenIfNec set, stage 2 is skipped once stage 1 has
			// produced at least one distractor.
			bool lbIsMChoiceWithUsableWAnswers = ((mUnitOpt.meTrainType == gM.nTT.MChoice) && (miCurAnWCount > 0) && mUnitOpt.mbAltMisGenIfNec);
			if(((!lbIsMChoiceWithUsableWAnswers))) {

				// (* Fehlantwortpicks *)
				for(int j = miCurAnWCount; j < mUnitOpt.mhConAnWCount; j++) {
					int ln = 0;

					// In multiple choice a candidate must match the first question's direction and
					// block; candidates that do not match are removed from the pool for the rest
					// of this round. Other types take the first random pick.
					while(miNAbfRan > 0) {
						ln = gV.RndInt(1, miNAbfRan);
						if(mUnitOpt.meTrainType == gM.nTT.MChoice) {
							if(mAbfs.mAbf[miAbfRan[ln]].meDirec == mAbfs.mAbf[mHalfQU[0].miAbfNum].meDirec && mAbfs.mAbf[miAbfRan[ln]].meBlock == mAbfs.mAbf[mHalfQU[0].miAbfNum].meBlock) {
								break;
							}
							miAbfRan[ln] = miAbfRan[miNAbfRan];
							miNAbfRan -= 1;
						} else {
							break;
						}
					}
					// An empty pool ends stage 2 early, leaving fewer distractors than wanted.
					if(miNAbfRan <= 0) {
						break;
					}

					AskNextVocCreateWrongAnswer(miAbfRan[ln], mHalfAN[miCurAnRCount + j]);
					// diesen Vok. aus Kandidatenliste streichen 
					miAbfRan[ln] = miAbfRan[miNAbfRan];
					miNAbfRan -= 1;
				}
			}
		}

		// Final counts of the answer side: the right answers mirror the right questions, followed
		// by the distractors.
		miCurAnRCount = miCurQuRCount;
		miCurAnCount = miCurAnRCount + miCurAnWCount;

	}

	/// <summary>
	/// Builds one distractor half from the given Abf as an answer only, composes it for the first
	/// time and, for form-or-gap content, stores its gap content and fill-in pack. It also raises
	/// miCurAnWCount.
	/// </summary>
	private void AskNextVocCreateWrongAnswer(int viAbfNum, cHalfConnect vHalfAN) {

		vHalfAN.miAbfNum = viAbfNum;
		AskNextVocMakeHalf(vHalfAN.miAbfNum, null, vHalfAN);
		vHalfAN.mVP.VEntry = new cVEntry(vHalfAN.miLang, vHalfAN.msVText, true, true, true, false, mVF, mTrainOpt.mhDispInfoCon, false, mUnitOpt.msHapiInitSum);
		vHalfAN.mVP.CreateNewFillIns();

		mbAnswerVisible = true;
		CallPPP(vHalfAN, true, false);
		if(vHalfAN.meCont == gM.nAbfCont.FormOrGap) {
			vHalfAN.GapContent(CurGapContentType);
			vHalfAN.mFillInPack = vHalfAN.mVP.FillIns.ToFillRightPack;
		}
		miCurAnWCount += 1;
	}

	/// <returns> true if TrainingEnd. </returns>
	private bool AskNextVocGetQuestions() {
		for(int j = 0; j < miHALF_QU_COUNT_MAX; j++) {
			mHalfQU[j].Clear();
		}
		for(int j = 0; j < miHALF_AN_COUNT_MAX; j++) {
			mHalfAN[j].Clear();
		}

		#region Get miCurQuCount Qu
		int lCurQuCountOf_Questions = 0;
		{
			int i = -1; // Index auf toAsk
			miCurQuRCount = 0; // Anzahl richtiger VokPaare
			miCurQuWCount = 0; // Anzahl falscher Antwortvok.
			// n follows miAsked; each new question advances both by one.
			int n = mUnitOpt.miAsked; // aktuelle AVokNr.

			do {
				i += 1;
				if(i < mToAsk.Count && !mUnitOpt.IsExam && mToAsk.GetEntry(i) > 0) {
					mHalfQU[lCurQuCountOf_Questions].miAbfNum = mToAsk.GetEntry(i);
					lCurQuCountOf_Questions += 1;
					mToAsk.SetEntry(i, -1);
				} else {
					bool lbHasToAskNext = false;
					while(n < mAbfs.Count) {
						n += 1;
						mUnitOpt.miAsked += 1;
						if(n > mUnitOpt.miAsked) {
							mAbfs.Swap(mUnitOpt.miAsked, n);
						}

						// A question taken from the unasked entries gets box -1. The scoring code
						// treats a negative box as not yet answered since it was drawn, which
						// affects the first-mistake handling.
						mHalfQU[lCurQuCountOf_Questions].miAbfNum = mUnitOpt.miAsked;
						lCurQuCountOf_Questions += 1;
						mAbfs.mAbf[mUnitOpt.miAsked].miBox = -1;
						if(!mUnitOpt.IsExam) {
							// For the graph animation, box 0 briefly shows the count before this
							// entry left it; after the jump it shows the new remainder and box 1
							// gains the entry.
							mGraphStateLearn.miVocCount[0] = (mAbfs.Count - mUnitOpt.miAsked + 1);

							GraphJumpCall(0, 1, true);

							mGraphStateLearn.miVocCount[0] = mAbfs.Count - mUnitOpt.miAsked;
							mGraphStateLearn.miVocCount[1] += 1;
							mGraphUI.PicInvalidate();
						}
						lbHasToAskNext = true;
						break;
					}
					// Stops when neither source can give another question: no entry is left in
					// mToAsk (or this is an exam) and every Abf has been asked.
					if(lbHasToAskNext == false && (i + 1 >= mToAsk.Count || mUnitOpt.IsExam) && n >= mAbfs.Count) {
						break;
					}
				}
			} while(lCurQuCountOf_Questions != mUnitOpt.mhConQuRCount && (n < mAbfs.Count || (i + 1 < mToAsk.Count && !mUnitOpt.IsExam)));
			// The right-question count is whatever the loop gathered and may be below
			// mhConQuRCount near the end of a unit.
			miCurQuRCount = lCurQuCountOf_Questions;
			miCurAnRCount = miCurQuRCount;

			if(!mUnitOpt.IsExam) {
				if(miCurQuRCount == 0) {
					gM.OS.CursorSetDefault();
					Cancel(null, false);
					return true;
				}

				mToAsk.RemoveLeadingEntriesSpecial(mUnitOpt.mhConQuRCount);
			}
		}
		#endregion Get miCurQuCount Qu

		// The pool is only built when wrong questions or distractors are wanted. It starts as
		// every Abf number; the right questions of this round are zeroed so they cannot return as
		// distractors.
		if(mUnitOpt.mhConQuWCount > 0 || mUnitOpt.mhConAnWCount > 0) {
			int ix = 0;
			for(ix = 1; ix <= mAbfs.Count; ix++) {
				miAbfRan[ix] = ix;
			}
			miNAbfRan = mAbfs.Count;
			for(ix = 0; ix < lCurQuCountOf_Questions; ix++) {
				miAbfRan[mHalfQU[ix].miAbfNum] = 0;
			}

			// Fehlantwortwahl je nach Criterium verwerfen oder behalten
			if(mUnitOpt.meTrainType == gM.nTT.MChoice) {
				int lCountOf_CategoryMatch = 0;
				for(int j = 1; j <= miNAbfRan; j++) {
					if(miAbfRan[j] > 0) {
						// For MChoice, candidates of another category are made negative and so
						// parked. Only the number still missing (lMissingWrongCount) is restored below,
						// at random. For example, 3 wrong answers wanted and 1 category match
						// gives 2 random mismatches re-enabled.
						if(mAbfs.mAbf[miAbfRan[j]].msCatMatch != mAbfs.mAbf[mHalfQU[0].miAbfNum].msCatMatch) {
							miAbfRan[j] = -miAbfRan[j];
						} else {
							lCountOf_CategoryMatch += 1;
						}
					}
				}
				// Example: 3 wanted and 5 category matches gives a negative count, and no parked
				// candidate is restored.
				int lMissingWrongCount = mUnitOpt.mhConAnWCount - lCountOf_CategoryMatch;
				if(lMissingWrongCount > 0) {
					// Mix miAbfRan
					for(int j = 1; j <= miNAbfRan; j++) {
						int k = gV.RndInt(1, miNAbfRan);
						int lSwap = miAbfRan[j];
						miAbfRan[j] = miAbfRan[k];
						miAbfRan[k] = lSwap;
					}
					// Fulfill lMissingWrongCount
					for(int j = 1; j <= miNAbfRan; j++) {
						if(lMissingWrongCount <= 0) {
							break;
						}
						if(miAbfRan[j] < 0) {
							miAbfRan[j] = -miAbfRan[j];
							lMissingWrongCount -= 1;
						}
					}
				}
			}

			// alle Kandidaten am Anfang der Kandidatenliste sammeln
			miNAbfRan = 0;
			for(ix = 1; ix <= mAbfs.Count; ix++) {
				if(miAbfRan[ix] > 0) {
					miNAbfRan += 1;
					miAbfRan[miNAbfRan] = miAbfRan[ix];
				}
			}
		}

		// falsche Fragen zufällig aus den Kandidaten ziehen
		if(mUnitOpt.mhConQuWCount > 0) {
			// Wrong questions are drawn without replacement from the same pool; the leftovers
			// serve stage 2 of AskNextVocCreateWrongAnswers.
			for(int j = 1; j <= mUnitOpt.mhConQuWCount; j++) {
				if(miNAbfRan <= 0) {
					break;
				}
				int ln = gV.RndInt(1, miNAbfRan);
				mHalfQU[lCurQuCountOf_Questions].miAbfNum = miAbfRan[ln];
				lCurQuCountOf_Questions += 1;
				miAbfRan[ln] = miAbfRan[miNAbfRan];
				miNAbfRan -= 1;
			}
		}
		miCurQuWCount = lCurQuCountOf_Questions - miCurQuRCount;
		miCurQuCount = lCurQuCountOf_Questions;

		if(!mUnitOpt.IsExam) {
			// (a) Buttonbeschriftung
			if(mUnitOpt.meTrainType == gM.nTT.Connect) {
				mControlBlock.Button(cControlBlock.nButton.Solve).Text = mUI.Res(186, "K&orrektur");
			} else {
				mControlBlock.Button(cControlBlock.nButton.Solve).Text = msSolveText;
			}

			// (b) Buttons enablen
			mControlBlock.EnableRightWrongLearned(mTrainOpt.mbSolveOmit);
			mControlBlock.EnableSolve(true);
		}

		return false;
	}

	/// <summary>
	/// Fills the given halves from the Abf with the given number.
	/// vHalfQU or vHalfAN can be null!!!
	/// </summary>
	private void AskNextVocMakeHalf(int viAbfNum, cHalfConnect vHalfQU, cHalfConnect vHalfAN) {
		// An Abf whose voc ID is below 1 marks an empty entry: the given halves are cleared and
		// nothing else is set. Otherwise the direction decides the languages: the question shows
		// language 2 when reversed, and the answer shows the other language except for form-or-gap
		// content, where both show the same one.
		bool lbQU = vHalfQU != null;
		bool lbAN = vHalfAN != null;

		cAbf lAbf = mAbfs.mAbf[viAbfNum];
		int lVocID = lAbf.miVocID;
		if(lVocID < 1) {
			if(lbQU) {
				vHalfQU.Clear();
			}
			if(lbAN) {
				vHalfAN.Clear();
			}
			return; // Dummy-Abf
		}
		cVoc lVoc = mVF.VocOfID(lVocID);
		if(lbQU) {
			vHalfQU.miVisiblePhrCount = lAbf.CT(gM.nCT.QU).miVisiblePhrCount;
			vHalfQU.meBlock = lAbf.meBlock;
			vHalfQU.meCont = lAbf.meCont;
		}
		if(lbAN) {
			vHalfAN.miVisiblePhrCount = lAbf.CT(gM.nCT.AN).miVisiblePhrCount;
			vHalfAN.meBlock = lAbf.meBlock;
			vHalfAN.meCont = lAbf.meCont;
		}

		// With a random direction the coin is flipped once per call, so a question and its answer
		// only share a direction when they are built in the same call, as
		// AskNextVocMakeRightHalves does.
		if(lAbf.meDirec == cAbf.nDirec.Lang2ToLang1 || (lAbf.meDirec == cAbf.nDirec.Random && gV.RndBool(0.5))) {
			// (a) Sprache getauscht...
			if(lbQU) {
				vHalfQU.miLang = 2;
			}
			if(lbAN) {
				vHalfAN.miLang = (lAbf.meCont == gM.nAbfCont.FormOrGap) ? 2 : 1;
			}
		} else {
			// (b) Sprache nicht getauscht...
			if(lbQU) {
				vHalfQU.miLang = 1;
			}
			if(lbAN) {
				vHalfAN.miLang = (lAbf.meCont == gM.nAbfCont.FormOrGap) ? 1 : 2;
			}
		}
		if(lbQU) {
			// An entry whose voc is missing shows the NoMatchVText placeholder instead of text.
			vHalfQU.msVText = (lVoc == null) ? cVEntry.NoMatchVText(mUI) : lVoc.VEntry(vHalfQU.miLang);
			vHalfQU.msWrdMx = lAbf.msQWrdMx;
			vHalfQU.msPhrMx = lAbf.msQPhrMx;
			vHalfQU.meCT = gM.nCT.QU;
			vHalfQU.msVMedsSignatureSum = "";
		}
		if(lbAN) {
			vHalfAN.msVText = (lVoc == null) ? cVEntry.NoMatchVText(mUI) : lVoc.VEntry(vHalfAN.miLang);
			// Form-or-gap and dictation answers reuse the question's word and phrase masks because
			// they show the same entry as the question.
			if(lAbf.meCont == gM.nAbfCont.FormOrGap || (mUnitOpt.meTrainType == gM.nTT.Dictation)) {
				vHalfAN.msWrdMx = lAbf.msQWrdMx;
				vHalfAN.msPhrMx = lAbf.msQPhrMx;
			} else {
				vHalfAN.msWrdMx = lAbf.msAWrdMx;
				vHalfAN.msPhrMx = lAbf.msAPhrMx;
			}
			vHalfAN.meCT = gM.nCT.AN;
			vHalfAN.msVMedsSignatureSum = "";
		}

		// In exam and view runs, an Abf already tried keeps the visible phrase counts copied from
		// it above.
		if(mUnitOpt.IsExamOrView && lAbf.miTry > 0) {
			return; // don't modify ConRels
		}

		if(lbQU) {
			vHalfQU.miVisiblePhrCount = -1;
		}
		if(lbAN) {
			vHalfAN.miVisiblePhrCount = -1;
		}

		// In sentence display modes 1 and 2, word entries start with no sentence visible; -1 means
		// no limit.
		if(mTrainOpt.mhDispSentCon == 1 || mTrainOpt.mhDispSentCon == 2) {
			if(lbQU) {
				if(vHalfQU.meBlock == gM.nBlock.Wrd) {
					vHalfQU.miVisiblePhrCount = 0;
				}
			}
			if(lbAN) {
				if(vHalfAN.meBlock == gM.nBlock.Wrd) {
					vHalfAN.miVisiblePhrCount = 0;
				}
			}
		}
	}

	/// <summary>
	/// Right pair j is question half j and answer half j, built from one Abf in a single call.
	/// Answers are composed for the first time so their fill-in packs exist before distractors are
	/// derived from them. Wrong questions get only a question half.
	/// </summary>
	private void AskNextVocMakeRightHalves() {
		// create right answers for each halve
		for(int j = 0; j < miCurQuRCount; j++) {
			cHalfConnect lHalfQA = mHalfQU[j];
			cHalfConnect lHalfAN = mHalfAN[j];
			lHalfAN.miAbfNum = lHalfQA.miAbfNum;
			if(lHalfQA.miAbfNum <= mAbfs.Count) {
				AskNextVocMakeHalf(lHalfQA.miAbfNum, lHalfQA, lHalfAN);
			} else {
				// An Abf number beyond the list falls back to entry 0, which has no voc and so
				// clears both halves.
				AskNextVocMakeHalf(0, lHalfQA, lHalfAN);
			}

			lHalfAN.mVP.VEntry = new cVEntry(lHalfAN.miLang, lHalfAN.msVText, true, true, true, true, mVF, mTrainOpt.mhDispInfoCon, false, mUnitOpt.msHapiInitSum);
			lHalfAN.mVP.CreateNewFillIns();

			mbAnswerVisible = true;
			CallPPP(lHalfAN, true, false);
			if(lHalfAN.meCont == gM.nAbfCont.FormOrGap) {
				lHalfAN.GapContent(CurGapContentType);
			}
		}
		// Create Wrong Questions
		if(miCurQuWCount > 0) {
			for(int j = miCurQuRCount; j < miCurQuRCount + miCurQuWCount; j++) {
				cHalfConnect lHalf = mHalfQU[j];
				AskNextVocMakeHalf(lHalf.miAbfNum, lHalf, null);
			}
		}

		// Preload HAPI
		if(gV.Confirm(true) && mUnitOpt.mbHapiUse && gM.mHapi.IsInitialized) {
			// Composing the question halves for the first time here fills their media signature
			// sums, which CmdRecord_MouseDown splits to build the recognition net.
			for(int j = 0; j < miCurQuCount; j++) {
				cHalfConnect lHalf = mHalfQU[j];
				lHalf.mVP.VEntry = new cVEntry(lHalf.miLang, lHalf.msVText, true, true, true, true, mVF, mTrainOpt.mhDispInfoCon, false, mUnitOpt.msHapiInitSum);
				lHalf.mVP.CreateNewFillIns();
				CallPPP(lHalf, true, false);
			}
		}
	}


	/// <summary>
	/// Like AskNextVocDisplayHalfPrepare but without resetting the scroll bar, so RestorePictures2
	/// can keep the user's scroll position.
	/// </summary>
	private void RestorePicturesDisplayHalfPrepare(cHalfConnect vHalf) {
		vHalf.mVP.VEntry = new cVEntry(vHalf.miLang, vHalf.msVText, true, true, true, true, mVF, mTrainOpt.mhDispInfoCon, false, mUnitOpt.msHapiInitSum);
		vHalf.mVP.CreateNewFillIns();

		mbAnswerVisible = true;
		CallPPP(vHalf, false, false);
		bool lbTranslation = vHalf.meCont == gM.nAbfCont.Translation;
		mVDisps[vHalf.mjPicIndex].Layout(vHalf.meCT, mCurVPLayoutScale, !lbTranslation);
	}

	#region CmdContra

	public void ChkShowCorrLink_CheckStateChanged(bool vbValue) {
		// Only a finished Connect exam switches between showing the user's mistakes and showing
		// the correct links.
		if(mUnitOpt.meTrainType != gM.nTT.Connect || !mUnitOpt.IsExam || mUnitOpt.IsRunningExam) {
			return;
		}

		meMode = vbValue ? nMode.M2_Solution : nMode.M1_ShowMistakes;
		ShowLinks();
	}

	/// <summary>
	/// Answer ranges do nothing while the answer is hidden. Range2 asks for all information at
	/// once; the new lines end up visible because CalcVP scrolls to the bottom.
	/// </summary>
	public void CmdAddInfo(cControlBlock.nRange veRange) {
		if(mbGameRunning) {
			return;
		}

		if(cControlBlock.RangeA(veRange) && !mbAnswerVisible) {
			return;
		}

		cHalfConnect lHalf = (cControlBlock.RangeQ(veRange)) ? mCurHalfQU : mCurHalfAN;
		if(lHalf == null) {
			return;
		}

		DisplayInfo(lHalf, cControlBlock.Range2(veRange));
		mW.SetFocusAwayFromCmd();
	}

	private void DisplayInfo(cHalfConnect vHalf, bool vbDisplayAll) {
		vHalf.mVP.VEntry.DisplayInfo(vbDisplayAll, vHalf.miVisiblePhrCount);
		CalcVP(vHalf, true, 1);
	}

	public void CmdAddSent(cControlBlock.nRange veRange) {
		if(mbGameRunning) {
			return;
		}

		cHalfConnect lHalf = (cControlBlock.RangeQ(veRange)) ? mCurHalfQU : mCurHalfAN;
		if(lHalf == null) {
			return;
		}
		// The count of visible rows before the change limits playback to the newly revealed rows,
		// from that count up to the new count minus one.
		int lvmiPrevVisibleRows = lHalf.miVisiblePhrCount;
		lHalf.AddSentInMx(cControlBlock.Range2(veRange));
		CalcVP(lHalf, true, 1);

		// play corresponding media:
		cMedia.PlayMxPos(
			mSession, mAct, mVF, 
			lHalf.mVP,
			lHalf.miLang,
			lHalf.meCT,
			false,
			true,
			lvmiPrevVisibleRows,
			lHalf.miVisiblePhrCount - 1,
			false,
			false,
			true,
			true,
			mUnitOpt,
			mW.MediaForm,
			lHalf.meControls,
			mControlBlock.EnableAudio
		);
		EnableAudio2();
		mW.SetFocusAwayFromCmd();
	}

	public void CmdExamEval() {
		// I only want CmdExamEval to work iff the unit is exam
		if(!mUnitOpt.IsExam) {
			return;
		}

		if(mbGameRunning) {
			return;
		}

		// A running exam asks first, with the second button as default; any answer other than Yes
		// aborts the evaluation.
		if(mUnitOpt.IsRunningExam) {
			cOS.DialogResult lResult = mUI.MsgBoxWithProgramTitle(mUI.Res(187, "Sind Sie sicher, dass Sie mit dem Ausfüllen des Tests fertig sind und den Test auswerten lassen möchten?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2);
			if(lResult != cOS.DialogResult.Yes) {
				return;
			}
		}

		ToDoExam(true);
	}

	/// <summary>
	/// Tipp buttond: (jetzt Knopf 'Hinweis' statt 'Lille')
	/// </summary>
	public void CmdHint() {
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.meTrainType != gM.nTT.Connect || meMode != nMode.M0_EditTask) {
			mW.SetFocusAwayFromCmd();
			return;
		}

		if(mCurLink.IsPicAEmpty) {
			mW.CmdHintEnabled = false;
			return;
		}

		int lj = mjCorrectLink[mCurLink.mjPicA];
		if(mCurLink.mjPicA >= miPicAnOffset) { // A Half 
			if(lj >= 0 && lj < miPicAnOffset) { // dto 
				mjLinkLR[lj] = mCurLink.mjPicA;
				mbHintGiven[lj] = true;
			}
		} else { // QU Half 
			for(int j = 0; j < miCurQuCount; j++) {
				if(mjLinkLR[j] == mjCorrectLink[mCurLink.mjPicA]) {
					mjLinkLR[j] = -1;
				}
			}
			mjLinkLR[mCurLink.mjPicA] = lj;
			mbHintGiven[mCurLink.mjPicA] = true;
		}
		mCurLink.ClearBoth();
		ShowLinks();
		mW.SetFocusAwayFromCmd();
	}

	public void CmdLearned2() {
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.IsExamOrView) {
			// In exam and view runs this jumps to the first screen.
			mScreens.mjNextScreen = 0;
			ToDoExam(false);
		} else if(mUnitOpt.meTrainType == gM.nTT.Connect) {
			CmdLearned();
		} else { // MC, Dict beendet auch im Nachhinein
			CmdLearned();
		}
	}

	/// <summary>
	/// In View, the half entries up to the last real entry (voc ID 1 or more) are shuffled,
	/// swapping only pairs where both are real. Each screen's progress is then recomputed as the
	/// share of its half entries whose Abf has miTry 1, and the current screen is shown again.
	/// Example: 3 of 8 gives 37.5, which Math.Round turns into 38.
	/// </summary>
	public void CmdMixWords() {
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.meTrainType == gM.nTT.View) {
			int mchHalfExtMax2 = mHalfExts.Count - 1;
			while(mchHalfExtMax2 >= 0 && mAbfs.mAbf[mHalfExts[mchHalfExtMax2].miAbfNum].miVocID < 1) {
				mchHalfExtMax2 -= 1;
			}
			if(mchHalfExtMax2 >= 0) {
				for(int j = 0; j <= mchHalfExtMax2; j++) {
					int lk = gV.RndInt(0, mchHalfExtMax2);
					if(mAbfs.mAbf[mHalfExts[j].miAbfNum].miVocID > 0 && mAbfs.mAbf[mHalfExts[lk].miAbfNum].miVocID > 0) {
						mHalfExts.Mix(j, lk);
					}
				}
			}
		}

		foreach(cConnScreen lScreen in mScreens.Screens) {
			int ln = 0;
			for(int j = lScreen.mjHalfExtMin; j <= lScreen.mjHalfExtMax; j++) {
				if(mAbfs.mAbf[mHalfExts[j].miAbfNum].miTry == 1) {
					ln += 1;
				}
			}
			lScreen.mhProgress = gV.MinMaxSho((short)Math.Round((double)ln / (double)lScreen.HalfExtCount * 100), 0, 100);
		}
		mExam.CurTask = mjCurScreen;
		mExam.PicInvalidate();

		mScreens.mjNextScreen = mjCurScreen;
		ToDoExam(false);
	}

	public void CmdViewMISC_MouseDown(cUnitOpt.nView veView, bool vbButtonLeft = true) {
		if(veView == cUnitOpt.nView.Left) {
			ViewState = cUnitOpt.nView.Left;
		} else if(veView == cUnitOpt.nView.Right) {
			ViewState = cUnitOpt.nView.Right;
		} else {
			// The shared button shows both sides unless every half is already visible or another
			// mouse button was used; then it falls back to the side that was shown last.
			bool lbEqual = true;
			int j, ln;
			for(j = 0; j < miCurQuCount; j++) {
				if(!mHalfQU[j].mbViewNow) {
					lbEqual = false;
					break;
				}
			}
			for(ln = 0; ln < miCurAnCount; ln++) {
				if(!mHalfAN[ln].mbViewNow) {
					lbEqual = false;
					break;
				}
			}
			if(!lbEqual & vbButtonLeft) {
				if(ViewState == cUnitOpt.nView.Right || ViewState == cUnitOpt.nView.Both_LastWasRight) {
					ViewState = cUnitOpt.nView.Both_LastWasRight;
				} else {
					ViewState = cUnitOpt.nView.Both_LastWasLeft;
				}
			} else {
				if(ViewState == cUnitOpt.nView.Right || ViewState == cUnitOpt.nView.Both_LastWasRight) {
					ViewState = cUnitOpt.nView.Right;
				} else {
					ViewState = cUnitOpt.nView.Left;
				}
			}
		}

		// Set ViewNow:=ViewState and update NeedsView..
		for(int j = 0; j < mUnitOpt.mhConQuCount; j++) {
			mHalfQU[j].mbViewNow = ViewState != cUnitOpt.nView.Right;
		}
		for(int j = 0; j < mUnitOpt.mhConAnCount; j++) {
			mHalfAN[j].mbViewNow = ViewState != cUnitOpt.nView.Left;
		}

		ViewShowControls();
	}

	public void CmdRight() {
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.IsExamOrView) {
			if(mScreens.SetNextScreen(mjCurScreen, mUnitOpt)) {
				ToDoExam(false);
			}
		} else {
			// After the solution is shown, forcing the correct answer into the link and solving
			// again scores the round as right, because CmdSolve scores once the mode is
			// M2_Solution.
			if(mUnitOpt.meTrainType == gM.nTT.MChoice && meMode != nMode.M0_EditTask) {
				miLastAnswerPercentage = 100;
				mjLinkLR[0] = mjCorrectLink[0];
				CmdSolve();
			} else if(mUnitOpt.meTrainType == gM.nTT.Connect && meMode != nMode.M0_EditTask) {
				miLastAnswerPercentage = 100;
				CmdRight2();
			}
		}
	}

	public void CmdRight2() {
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.IsExamOrView) {
			if(mScreens.SetLastScreen(mjCurScreen, mUnitOpt)) {
				ToDoExam(false);
			}
		} else if(mUnitOpt.meTrainType == gM.nTT.Connect && meMode != nMode.M0_EditTask) {
			miLastAnswerPercentage = 100;
			// Every question slot gets its correct partner, including -1 for wrong questions, so
			// the next solve counts everything as right.
			for(int j = 0; j < miCurQuCount; j++) {
				mjLinkLR[j] = mjCorrectLink[j];
			}
			CmdSolve();
		} else {
			CmdRight();
		}
	}

	public void CmdSolve() {
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.IsExamOrView) {
			if(mjCurScreen + 1 < mScreens.Count) {
				mScreens.mjNextScreen = mjCurScreen + 1;
				ToDoExam(false);
			} else {
				// bei Solve im letzten Screen: Hinweis anzeigen
				if(mUnitOpt.meTrainType == gM.nTT.View) {
					mUI.MsgBoxWithProgramTitle(mUI.Res(188, "Sie sind am Ende der Liste angelangt. Wenn Sie die Lektion beenden und diese V+einträge nicht weiter ansehen möchten, verwenden Sie das Menü 'Lektion / Abbrechen'."));
				}
			}
		} else {
			int lj;
			int lnWrong;
			cControlBlock.nType lControl;

			switch(mUnitOpt.meTrainType) {
				case gM.nTT.Connect:
					if(meMode == nMode.M2_Solution) {
						goto default;
					}

					lj = 0;
					lnWrong = 0;
					// Counts the links made and the wrong ones among them. Example: 4 links with 1
					// wrong in M0_EditTask leads to M1_ShowMistakes; the next press leads to
					// M2_Solution and the one after that scores.
					for(int j = 0; j < miCurQuCount; j++) {
						if(mjLinkLR[j] >= 0) {
							lj += 1;
						}
						if(mjLinkLR[j] >= 0 && !(IsCorrectLink(j))) {
							lnWrong += 1;
						}
					}
					mW.CmdHintVisible = false;
					if(lj == 0) {
						mControlBlock.EnableRightWrongLearned(true);
					} else {
						mControlBlock.EnableLearned(true);
					}

					mStopWatchQ.SWPause();
					if(meMode == nMode.M0_EditTask && lj > 0 && lnWrong > 0) {
						meMode = nMode.M1_ShowMistakes;
						mControlBlock.Button(cControlBlock.nButton.Solve).Text = msSolveText;
						mCurLink.ClearBoth();
					} else {
						meMode = nMode.M2_Solution;
						mControlBlock.Button(cControlBlock.nButton.Solve).Text = msContText;
						mCurLink.ClearBoth();
					}
					ShowLinks();
					mW.SetFocusAwayFromCmd();
					break;
				case gM.nTT.MChoice:
					if(meMode == nMode.M2_Solution) {
						goto default;
					}
					meMode = nMode.M2_Solution;
					mW.CmdHintVisible = false;

					mControlBlock.Button(cControlBlock.nButton.Solve).Text = msContText;
					mControlBlock.EnableRightWrongLearned(true);

					mStopWatchQ.SWPause();
					mCurLink.ClearBoth();
					ShowLinks();
					lControl = IsCorrectLink(0) ? cControlBlock.nType.Right : cControlBlock.nType.Wrong;
					mControlBlock.HighlightMainButton(lControl, mSession.mColors, mUI);
					mW.SetFocusAwayFromCmd();

					// Option slot 6 of the audio play modes controls what multiple choice plays
					// after solving: 1 the correct answer, 2 the given answer only when it is
					// right, 3 the given answer.
					switch(mTrainOpt.mhAudioPlayMode[6]) {
						case 1: /* play The Correct Answer [A1] */
							PlayMedOfFirstMx3Call(mjCorrectLink[0], false, true, true);
							break;
						case 2: /* play If Correctly Answered */
							if(IsCorrectLink(0)) {
								// play A1 only if it was answered correctly...
								PlayMedOfFirstMx3Call(mjLinkLR[0], false, true, true);
							}
							break;
						case 3: /* play The Given Answer */
							PlayMedOfFirstMx3Call(mjLinkLR[0], false, true, true);
							break;
					}

					break;
				case gM.nTT.View:
				default:
					lj = 0;
					for(int j = 0; j < miCurQuCount; j++) {
						cHalfConnect lHalf = HalfOfPic(j);
						lHalf.miDelay = 0;
						// A slot without a partner is a wrong question; it counts as right for the
						// percentage only when the user left it unlinked, and no box changes.
						if(mjCorrectLink[j] < 0) {
							if(mjLinkLR[j] < 0) {
								lj += 1;
							}
						} else {
							cAbf lAbf = mAbfs.mAbf[lHalf.miAbfNum];
							cSys lSys = mSysGroup.Sys(lAbf.mjSys);
							bool lbCorrect = IsCorrectLink(j) && !mbHintGiven[j];
							if(lbCorrect) {
								lj += 1;
							}
							// Only entries below the learned box are moved. Math.Abs removes the
							// not-yet-answered sign set when the entry was drawn.
							int ln = Math.Abs(lAbf.miBox);
							if(ln < mSysGroup.BoxLearned) {
								if(lbCorrect) {
									// Vocabulary has been correctly...
									lAbf.miBox = ln;
									mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;

									if(!lSys.RBoxLeadsToLearned(ln)) {
										GraphJumpCall(ln, lSys.RBox(ln));
										mGraphStateLearn.miVocCount[ln] -= 1;
										lHalf.miDelay = (int)Math.Floor(lSys.RDelay(ln) * mUnitOpt.mhConQuRCount);
										lAbf.miBox = lSys.RBox(ln);
										mGraphStateLearn.miVocCount[lAbf.miBox] += 1;
									} else {
										GraphJumpCall(ln, mSysGroup.BoxLearned);
										mGraphStateLearn.miVocCount[ln] -= 1;
										lAbf.miBox = mSysGroup.BoxLearned;
										mUnitOpt.miLearned += 1;
										mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
										mUnitOpt.miPoints += 3; // immediately learned!
									}
									// Convert.ToInt32 rounds to even before the 0..5 limit.
									// Example: a passive delay of 12 gives 2.4, then 2, so 9
									// points.
									mUnitOpt.miPoints += 7 + gV.MinMaxInt(Convert.ToInt32(lSys.PassiveRDelay(ln) / 5f), 0, 5); // anerkannt
								} else { // wrong choice of meaning...
									// A first mistake is a wrong answer to an entry drawn as new
									// (negative box) whose right and wrong moves do not both lead
									// to learned. mhMisCountFirst 0 ignores it, and 2 halves its
									// penalty.
									bool lbIsFirstMistake = lAbf.miBox < 0 && !lSys.RBoxAndWBoxLeadToLearned(ln, mTrainOpt.mbMisThrowBack);
									if(!lbIsFirstMistake || mTrainOpt.mhMisCountFirst > 0) {
										float fln = 5;
										if(lbIsFirstMistake && mTrainOpt.mhMisCountFirst == 2) {
											fln /= 2;
										}
										// Convert.ToInt32 rounds to even, so a halved penalty of
										// 2.5 from 10 points gives 7.5 and then 8.
										mUnitOpt.miPoints = Convert.ToInt32(mUnitOpt.miPoints - fln);
										// Mistake weight in hundredths. Example: box 3 with
										// throw-back and the extra option gives 100 * 2 + 100 =
										// 300, halved to 150 for a first mistake when
										// mhMisCountFirst is 2.
										int lt = 100;
										if(ln > 1) {
											if(mTrainOpt.mbMisThrowBack) {
												lt = 100 * (ln - 1);
											}
											if(mTrainOpt.mbMisExtra) {
												lt += 100;
											}
										}
										if(lbIsFirstMistake && mTrainOpt.mhMisCountFirst == 2) {
											lt /= 2;
										}
										lAbf.miMis_100 += lt; // extra mistake for this word
									}
									lAbf.miBox = ln;

									if(!lSys.WBoxLeadsToLearned(ln, mTrainOpt.mbMisThrowBack)) {
										int lt = lSys.WBox(ln, mTrainOpt.mbMisThrowBack);
										if(ln != lt) {
											lAbf.miBox = lt;
											GraphJumpCall(ln, lt);
											mGraphStateLearn.miVocCount[ln] -= 1;
											mGraphStateLearn.miVocCount[lt] += 1;
										}
										lHalf.miDelay = (int)Math.Floor((double)lSys.WDelay(ln, mTrainOpt.mbMisThrowBack) * mUnitOpt.mhConQuRCount);
									} else {
										mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
										GraphJumpCall(ln, mSysGroup.BoxLearned);
										lAbf.miBox = mSysGroup.BoxLearned;
										mGraphStateLearn.miVocCount[ln] -= 1;
										mUnitOpt.miLearned += 1;
										mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
									}
								}
								lAbf.miTry += 1;
								if(mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Points)) {
									mUnitStat.ShowPoints(mUnitOpt.miPoints, mSession.mColors);
								}
								if(mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Progress)) {
									ShowProgress(mGraphStateLearn, mUnitStat);
								}
							}
						}
					}
					// Share of question slots counted right, as a percentage; Traz uses it when
					// the game restarts. Example: 3 of 4 gives 75.
					miLastAnswerPercentage = gV.DivRound(100 * lj, miCurQuCount);
					mGraphUI.PicInvalidate();
					ToDo(false);
					break;
			}			
		}
	}

	/// <summary>
	/// In exam and view runs this jumps to the last screen; in training it equals CmdSolve.
	/// </summary>
	public void CmdSolve2() {
		// Same as CmdSolve but Solve to the very end
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.IsExamOrView) {
			mScreens.mjNextScreen = mScreens.Count - 1;
			ToDoExam(false);
		} else {
			CmdSolve();
		}
	}

	public void CmdWrong() {
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.IsExamOrView) {
			if(mScreens.SetPreviousScreen(mjCurScreen, mUnitOpt)) {
				ToDoExam(false);
			}
		} else if(mUnitOpt.meTrainType == gM.nTT.MChoice && meMode != nMode.M0_EditTask) {
			// -2 matches no slot, so solving scores the multiple-choice round as wrong.
			miLastAnswerPercentage = 0;
			mjLinkLR[0] = -2;
			CmdSolve();
		} else if(mUnitOpt.meTrainType == gM.nTT.Connect && meMode != nMode.M0_EditTask) {
			miLastAnswerPercentage = 0;
			CmdWrong2();
		}
	}

	public void CmdWrong2() {
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.IsExamOrView) {
			if(mScreens.SetFirstScreen(mjCurScreen, mUnitOpt)) {
				ToDoExam(false);
			}
		} else if(mUnitOpt.meTrainType == gM.nTT.Connect && meMode != nMode.M0_EditTask) {
			// Removing every link makes each question with a partner score as wrong on the
			// following solve.
			miLastAnswerPercentage = 0;
			for(int j = 0; j < miCurQuCount; j++) {
				mjLinkLR[j] = -1;
			}
			CmdSolve();
		} else {
			CmdWrong();
		}
	}

	#endregion CmdContra

	#region Events in uTrainConnect.cs

	/// <summary>
	/// The Traz game takes keys while it runs or while its key lock is active; after that the
	/// audio-file viewer is checked, and otherwise normal keys apply.
	/// </summary>
	public nKeyMode KeyMode {
		get {
			if(mbGameRunning || (mUnitOpt.IsTraz && mGame.KeyLock())) {
				return nKeyMode.Traz;
			}
			if(gV.Confirm(false)) {
				return nKeyMode.ViewAudioFiles;
			}

			return nKeyMode.Normal;
		}
	}

	/// <summary>
	/// Returns whether the key was consumed; outside the game, keys are swallowed only while the
	/// key lock holds.
	/// </summary>
	public bool Form_KeyDownTraz(cGame.nKey veKey) {
		if(mbGameRunning) {
			return mGame.KeyDown(veKey);
		}
		return mUnitOpt.IsTraz && mGame.KeyLock();
	}

	public bool Form_KeyDownViewAudioFiles(cZViewAudioFiles.nKey veKey) {
		if(gV.Confirm(true)) {
			return false; 
		}
		switch(mViewAudioFiles.Form_KeyDown(mAct, mUI, veKey, PicTextRefresh)) {
			case cZViewAudioFiles.nKeyDownResult.MmuCancel:
				Cancel(null, false);
				return true;
			case cZViewAudioFiles.nKeyDownResult.SolveAndViewNext:
				CmdSolve();
				// Lets the screen repaint the solved round before the next audio file is shown.
				gM.OS.DoEvents(cOS.nDoEventsReason.RefreshScreen);
				ViewNextAudioFile();
				return true;
			case cZViewAudioFiles.nKeyDownResult.ViewNext:
				ViewNextAudioFile();
				return true;
			case cZViewAudioFiles.nKeyDownResult.NoAction:
				return true;
			case cZViewAudioFiles.nKeyDownResult.Unhandled:
				return false;
			default:
				gM.UnexpectedCase("");
				return false;
		}
	}

	/// <summary>
	/// A key acts only when its button can be clicked; otherwise it falls to the default case and
	/// returns false, so the caller can handle it in another way.
	/// </summary>
	public bool Form_KeyDown(cTrainOpt.nKey veKey) {
		bool lbEnabled = true;
		switch(veKey) {
			case cTrainOpt.nKey.Solve:
			case cTrainOpt.nKey.Enter:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.Solve)) {
					goto default;
				}
				CmdSolve();
				return true;
			case cTrainOpt.nKey.Wrong:
				if(!lbEnabled || !mControlBlock.IsClickable(cControlBlock.nButton.Wrong)) {
					goto default;
				}
				CmdWrong();
				return true;
			case cTrainOpt.nKey.Right:
				if(!lbEnabled || !mControlBlock.IsClickable(cControlBlock.nButton.Right)) {
					goto default;
				}
				CmdRight();
				return true;
			case cTrainOpt.nKey.Learned:
				if(!lbEnabled || !mControlBlock.IsClickable(cControlBlock.nButton.Learned)) {
					goto default;
				}
				CmdLearned();
				return true;
			case cTrainOpt.nKey.Solve2:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.Solve2)) {
					goto default;
				}
				CmdSolve2();
				return true;
			case cTrainOpt.nKey.Wrong2:
				if(!lbEnabled || !mControlBlock.IsClickable(cControlBlock.nButton.Wrong2)) {
					goto default;
				}
				CmdWrong2();
				return true;
			case cTrainOpt.nKey.Right2:
				if(!lbEnabled || !mControlBlock.IsClickable(cControlBlock.nButton.Right2)) {
					goto default;
				}
				CmdRight2();
				return true;
			case cTrainOpt.nKey.Learned2:
				if(!lbEnabled || !mControlBlock.IsClickable(cControlBlock.nButton.Learned2)) {
					goto default;
				}
				CmdLearned2();
				return true;
			case cTrainOpt.nKey.AddInfoQ1:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AddInfoQ1)) {
					goto default;
				}
				CmdAddInfo(cControlBlock.nRange.Q1);
				return true;
			case cTrainOpt.nKey.AddInfoA1:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AddInfoA1)) {
					goto default;
				}
				CmdAddInfo(cControlBlock.nRange.A1);
				return true;
			case cTrainOpt.nKey.AddSentQ1:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AddSentQ1)) {
					goto default;
				}
				CmdAddSent(cControlBlock.nRange.Q1);
				return true;
			case cTrainOpt.nKey.AddSentA1:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AddSentA1)) {
					goto default;
				}
				CmdAddSent(cControlBlock.nRange.A1);
				return true;
			case cTrainOpt.nKey.AddInfoQ2:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AddInfoQ2)) {
					goto default;
				}
				CmdAddInfo(cControlBlock.nRange.Q2);
				return true;
			case cTrainOpt.nKey.AddInfoA2:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AddInfoA2)) {
					goto default;
				}
				CmdAddInfo(cControlBlock.nRange.A2);
				return true;
			case cTrainOpt.nKey.AddSentQ2:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AddSentQ2)) {
					goto default;
				}
				CmdAddSent(cControlBlock.nRange.Q2);
				return true;
			case cTrainOpt.nKey.AddSentA2:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AddSentA2)) {
					goto default;
				}
				CmdAddSent(cControlBlock.nRange.A2);
				return true;
			case cTrainOpt.nKey.Record:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.Record)) {
					goto default;
				}
				// Held keys repeat KeyDown; mbRecordKeyDown makes only the first one start
				// recording until Form_KeyUp clears it.
				if(!mbRecordKeyDown) {
					mbRecordKeyDown = true;
					CmdRecord_MouseDown(false);
				}
				return true;
			case cTrainOpt.nKey.Replay:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.Replay)) {
					goto default;
				}
				CmdReplay();
				return true;
			case cTrainOpt.nKey.AudioQ1:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AudioQ1)) {
					goto default;
				}
				CmdAudio(cControlBlock.nRange.Q1);
				return true;
			case cTrainOpt.nKey.AudioA1:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AudioA1)) {
					goto default;
				}
				CmdAudio(cControlBlock.nRange.A1);
				return true;
			case cTrainOpt.nKey.AudioQ2:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AudioQ2)) {
					goto default;
				}
				CmdAudio(cControlBlock.nRange.Q2);
				return true;
			case cTrainOpt.nKey.AudioA2:
				if(!mControlBlock.IsClickable(cControlBlock.nButton.AudioA2)) {
					goto default;
				}
				CmdAudio(cControlBlock.nRange.A2);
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
				int lj = (int)veKey - 23;
				// The key is turned into a box number; only numbers from 0 to the learned box are
				// passed on, and PutIntoBox ignores 0.
				if(!lbEnabled || lj < 0 || lj > SysGroupBoxLearned()) {
					goto default;
				}
				PutIntoBox(lj);
				return true;
			case cTrainOpt.nKey.BookOn:
				mShowArgs.muFrame.CmdBook(uFrame.nBookAction.BookOn);
				return true;
			case cTrainOpt.nKey.BookOff:
				mShowArgs.muFrame.CmdBook(uFrame.nBookAction.BookOff);
				return true;
			case cTrainOpt.nKey.None:
			default:
				return false;
		}
	}

	public bool Form_KeyUpTraz(cGame.nKey veKey) {
		if(mbGameRunning) {
			return mGame.KeyUp(veKey);
		}
		return mUnitOpt.IsTraz && mGame.KeyLock();
	}

	/// <summary>
	/// Releasing the record key stops recording through CmdRecord_MouseUp; errors are reported and
	/// the key is reported as not handled.
	/// </summary>
	public bool Form_KeyUp(cTrainOpt.nKey veKey) {
		try {
			if(veKey == cTrainOpt.nKey.Record &&
				mControlBlock.IsClickable(cControlBlock.nButton.Record)
			) {
				CmdRecord_MouseUp();
				mbRecordKeyDown = false;
				return true;
			}
		} catch(Exception lExc) {
			gM.ErrorMsg(mSession, gM.nErrorLevel.High, lExc);
		}
		return false;
	}

	public void Form_MouseDown(int viX, int viY, bool vbButtonLeft, bool vbButtonRight) {
		// Mouse presses matter only while a round is being edited.
		if(meMode != nMode.M0_EditTask || !mbAbfRunning) {
			return;
		}

		if(mbGameRunning) {
			return;
		}
		switch(mUnitOpt.meTrainType) {
			case gM.nTT.MChoice:
				int lj = PicOfMousePos(viX, viY, true);
				break;
			case gM.nTT.Connect:
				ConnectMouseDown(viX, viY, vbButtonLeft, vbButtonRight);
				break;
		}
	}

	public bool Form_KeyPress(char vaKeyChar) {
		if(mbGameRunning) {
			return false;
		}

		if(mUnitOpt.IsTraz && mGame.KeyLock()) {
			return true;
		}

		return KeyPressCmd(vaKeyChar);
	}

	/// <summary>
	/// Moves are ignored while a round is not running, while a recording runs and while the game
	/// runs. In View, hovering a hidden slot plays its media in audio modes 1 and 2, and the
	/// hovered half's controls are shown for the moment by setting mbViewNow around
	/// ViewShowControls and restoring it afterwards.
	/// </summary>
	public void Form_MouseMove(int viX, int viY, bool vbButtonLeft) {
		try {
			if(!mbAbfRunning) {
				return;
			}

			if(WavRecordingRunning) {
				return;
			}

			if(mbGameRunning) {
				return;
			}

			switch(mUnitOpt.meTrainType) {
				case gM.nTT.Connect:
					ConnectMouseMove(viX, viY, vbButtonLeft);
					break;
				case gM.nTT.MChoice:
					break;
				case gM.nTT.View:
					int lj = PicOfMousePos(viX, viY, false);
					if(lj >= 0) {
						if(!mVDisps[lj].Visible) {
							short lvar1 = mTrainOpt.mhAudioPlayMode[(int)gM.nTT.View];
							if(lvar1 == 1 || lvar1 == 2) { /* When Hovering */
								PlayMedOfFirstMx3Call(lj, false, false, true);
							}
						}
					}
					cHalfConnect lHalf = HalfOfPic(lj);
					if(lHalf != null) {
						bool lbTemp = lHalf.mbViewNow;
						lHalf.mbViewNow = true;
						ViewShowControls();
						lHalf.mbViewNow = lbTemp;
					} else {
						ViewShowControls();
					}
					break;
				default:
					break;
			}
		} catch(Exception lExc) {
			gM.ErrorMsgDev(lExc);
		}
	}

	public void Form_MouseUp(int viX, int viY) {
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.meTrainType == gM.nTT.Connect) {
			ConnectMouseUp(viX, viY);
		}
	}

	/// <summary>
	/// Hands the viewer the callbacks it needs to repaint, find halves, move to the next slot and
	/// simulate clicks.
	/// </summary>
	internal void ViewNextAudioFile() {
		if(gV.Confirm(false)) {
			mViewAudioFiles.ViewNextAudioFile(
				mVPLayoutArgsQU, mVPLayoutArgsAN,
				PicTextRefresh,
				HalfOfPic,
				NextAudioFilesPic,
				ViewNextAudioFile,
				PicText_MouseDown
			);
		}
	}

	private void PicTextRefresh(int vjIPic) {
		mVDisps[vjIPic].Refresh();
	}

	public void LblKeyCode_MouseDown(int vjIndex, string vsText) {
		if(mbGameRunning) {
			return;
		}
		// In multiple choice, clicking a key label picks that answer slot and solves at once;
		// index 0 is ignored. In View, the label's first character is handled like a key press.
		if(mUnitOpt.meTrainType == gM.nTT.MChoice && meMode == nMode.M0_EditTask) {
			if(vjIndex > 0) {
				mCurLink.PicA = 0;
				mCurLink.PicB = vjIndex;
				mjLinkLR[0] = vjIndex;
				MChoiceDrawDot(mCurLink.mjPicB, nMChoiceBorderType.Selected);
				CmdSolve();
			}
		} else if(mUnitOpt.meTrainType == gM.nTT.View) {
			if(gV.StrHasContent(vsText)) {
				KeyPressCmd(vsText[0]);
			}
		}
	}

	#endregion Events in uTrainConnect.cs

	#region Exit paths

	/// <summary>
	/// Ends the unit. Recording and timing stop first, then saving is decided: a next action of the
	/// correct-entry type saves and interrupts; a running exam or a learning run with unlearned
	/// entries asks the user, and Cancel there resumes the unit. Then timers, media and the game
	/// stop, the unit is saved or its saved copy removed, and the evaluation may be shown. Last,
	/// the displays are cleared, the form is hidden and control returns to the frame.
	/// </summary>
	public void Cancel(cFrameAction vNextAction, bool vbEndProgram) {
		try {
			// Rec/WaveIn cleanup
			PauseBegin();
			ClearRecording();
			cMedia.ClearReplayStacks();
			mW.ValidateControls();

			TimeAdd();
		} catch(Exception lExc) {
			gM.ErrorMsgDev(lExc);
		}

		bool lbSaveUnit = false;

		if(vNextAction != null && vNextAction.IsTypeCorrectEntry) {
			lbSaveUnit = true;
			mSession.InterruptUnit(vNextAction);
		} else if(mUnitOpt.IsRunningExam || !mUnitOpt.IsExam) {
			// No question is asked once every entry is learned.
			if(mUnitOpt.miLearned < mAbfs.Count) {
				switch(mUnitOpt.SaveUnitMsg(mSession, vbEndProgram)) {
					case cOS.DialogResult.Cancel:
						if(vNextAction != null) {
							vNextAction.Clear();
						}
						vbEndProgram = false;
						PauseEnd();
						return;
					case cOS.DialogResult.Yes:
						lbSaveUnit = true;
						break;
					default:
						lbSaveUnit = false;
						break;
				}
			}
		}

		if(mUnitOpt.IsExamOrView) {
			// Stores the displayed screen's state before leaving, so a saved exam or view keeps
			// it.
			PreserveScreen();
		}

		try {
			mbAbfRunning = false;
			mW.TmrExamEnabled = false;
			mW.TmrHapiErrorEnabled = false;
			cMedia.StopAudio();
			cMediaForm.StopVideo();
			mSession.Forms.MedShow.HideFormIfVisible();
			if(mUnitOpt.IsTraz) {
				mGame.StopTimer();
				mGame.SendToBack();
				mGame.Dispose();
				mGame = null;
			}

			mSession.mMusic.Play(mSession, cMusic.nEvent.Session);
		} catch(Exception lExc) {
			gM.ErrorMsgDev(lExc);
		}

		if(lbSaveUnit) {
			SaveUnitLocal();
			mAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Filter;
			mW.HideForm(true);
		} else {
			mSession.KillSavedUnit();
		}

		bool lbDoShowEval = false;
		if(!vbEndProgram && !lbSaveUnit) {
			// A finished exam gets its results restored and the learned count recomputed for the
			// evaluation.
			if(mUnitOpt.IsFinishedExam && mUnitOpt.meTrainType != gM.nTT.View) {
				mAbfs.RestoreExamResult();
				mUnitOpt.miLearned = mAbfs.PrepareEvalForConnectExam();
			}
			// (a) asked:Eval1;  
			lbDoShowEval = mUnitOpt.miLearned > 0 && !lbSaveUnit;
			if(lbDoShowEval) {
				if(mUnitOpt.meTrainType == gM.nTT.View) {
					mUnitOpt.miPoints = mAbfs.PrepareEvalForView(15);
				}
			} else {
				// Without an evaluation, the unit's time sum is reset.
				mUnitOpt.miTimeSum_cs = 0;
			}
		}
		if(lbDoShowEval) { // not if folder has been exited!
			mSession.W.ShowWEvaluate(new uEvaluate.cShowArgs(mUnitOpt, mSysGroup));
		}

		try {
			gM.OS.CursorSetHourglass();
			MChoiceClearDot();
			for(int j = 0; j < mUnitOpt.mhConPicCount; j++) {
				mVDisps[j].AllowPaint = false;
			}
			ClearVP();
			mVF.ShowChapter(mSession, mAct, 0, mUnitOpt.meTrainType, mUI);
			mExam.Hide();
			mGraphStateLearn.Visible = false;
			mbPicConnectClear = true;
			meRecResult = nRecResult.None;
			mW.HidePics();
		} catch(Exception lExc) {
			gM.ErrorMsgDev(lExc);
		}

		mW.HideForm(true);

		// only now, as an effect of HideForm can the last line message be written
		mShowArgs.muFrame.ReturnFromUnit(mUnitOpt, lbSaveUnit, lbDoShowEval, mAct, vbEndProgram);
		// From here on, handlers that read mUnitOpt must not run until Show is called again;
		// RestorePictures and Title check for null.
		mShowArgs = null;
		mAct = null;
		mVF = null;
		mUnitOpt = null;
		mAbfs = null;
		mSysGroup = null;
		mGraphStateLearn = null;
		mToAsk = null;
		mScreens = null;
		mHalfExts = null;
		mTrainOpt = null;
	}

	private void AutoSaveCheck() {
		if(mSession.IsAutoSaveDue) {
			SaveUnitLocal();
		}
	}

	/// <summary>
	/// The unit is paused while the options dialog is open; afterwards the options are applied and
	/// the pictures laid out again.
	/// </summary>
	public void MmuOptions() {
		PauseBegin();

		gM.OS.CursorSetHourglass();
		cMedia.StopAudio();
		cMediaForm.StopVideo();
		mSession.W.ShowWOptions(new uOptions.cShowArgs(false));
		OptionsSet();

		PauseEnd();
		RestorePictures();

		if(mUnitOpt.IsExamOrView) {
			mExam.PicInvalidate();
		} else {
			mGraphUI.PicInvalidate();
		}
		gM.OS.CursorSetDefault();
	}

	#endregion Exit paths

	#region Refresh

	/// <summary>
	/// Form should revalidate these two on Ipa refresh, all Phonetic Symbols shown on screen anyway.
	/// </summary>
	internal void RefreshTextAndIpa() {
		RestorePictures();
	}

	public void PicBox_MouseDown(int viX, int viY) {
		if(mbGameRunning) {
			return;
		}
		// In exam and view runs, a click toggles the legend or jumps to the task under the mouse.
		// In training, the click files entries into the box under the mouse, but only after the
		// solution is shown or when solving is set to be omitted.
		if(mUnitOpt.IsExamOrView) {
			if(mExam.LegendContains(viX, viY)) {
				mExam.ToggleLegend(mjCurScreen);
			} else {
				mScreens.mjNextScreen = mExam.TaskOfPos(viX, viY);
				if(mScreens.mjNextScreen >= 0) {
					ToDoExam(false);
				}
			}
		} else if(meMode != nMode.M0_EditTask || mTrainOpt.mbSolveOmit) {
			int lvOld_PutIntoBox = mGraphUI.BoxOfMousePos(viX, viY);
			PutIntoBox(lvOld_PutIntoBox);
		}
	}

	public bool IsGameRunning {
		get {
			return mbGameRunning;
		}
	}

	public void PicText_DoubleClick() {
		if(mbGameRunning) {
			return;
		}
	}

	public void PicText_MouseDown(int vjIndex, int viX_px, int viY_px) {
		PicText_MouseDown(vjIndex, viX_px, viY_px, true, false, false);
	}

	/// <summary>
	/// In multiple choice a left click on an answer slot selects it, and the round is solved
	/// further down. Click coordinates are moved into VP space by removing the inset and adding the
	/// VP's current top, so hit tests match the scrolled text.
	/// </summary>
	public void PicText_MouseDown(int vjIndex, int viX, int viY, bool vbButtonLeft, bool vbButtonMedShow, bool vbShiftPressed) {
		if(mbGameRunning) {
			return;
		}
		if(mUnitOpt.meTrainType == gM.nTT.MChoice && meMode == nMode.M0_EditTask && vjIndex > 0 && vbButtonLeft) {
			mCurLink.PicA = 0;
			mCurLink.PicB = vjIndex;
			mjLinkLR[0] = vjIndex;
			MChoiceDrawDot(mCurLink.mjPicB, nMChoiceBorderType.Selected);
			mW.FrmRefresh();
		}

		cHalfConnect lHalf = HalfOfPic(vjIndex);
		if(lHalf == null) {
			return;
		}

		ActivateHalf(lHalf, false);
		int lViXTrans = viX - LayoutArgs(lHalf.meCT).miInsetX_Px;
		int lViYTrans = viY + lHalf.mVP.miCurTop - LayoutArgs(lHalf.meCT).miInsetY_Px;
		if(lHalf.mVP.mPrins.Count == 0) {
			return; // user clicked in empty Gap- isolate area
		}

		// Mark Gaps in View: 
		if(gV.Confirm(false) && mUnitOpt.meTrainType == gM.nTT.View && vbButtonLeft) {
			MarkGapsInView(lHalf, lViXTrans, lViYTrans, mUI);
			return;
		}


		cMedia.nCheckFor lvar0;
		// Two checks are tried in order; the first one that plays media or hits a symbol ends the
		// handling.
		for(int j = 1; j <= 2; j++) {
			lvar0 = (cMedia.nCheckFor)((j == 1) ? 34 : 12);
			switch(cMedia.PlayMediaOrInfo(
				mSession, mAct, mVF, lHalf.mVP, 
				lHalf.miLang, 
				lViXTrans, lViYTrans, 
				vbButtonMedShow, vbShiftPressed, 
				lvar0, 
				mW.MediaForm,
				mUnitOpt,
				lHalf.meControls,
				mControlBlock.EnableAudio
			)) {
				case cMedia.nResult.MediaPlayed:
					return;
				case cMedia.nResult.SymbolInf:
					if(vbShiftPressed) {
						DisplayInfo(lHalf, true);
					} else {
						CalcVP(lHalf, true, -1);
					}
					return;
				case cMedia.nResult.SymbolPhr:
					if(lHalf.meCT == gM.nCT.QU) {
						CmdAddSent(vbShiftPressed ? cControlBlock.nRange.Q2 : cControlBlock.nRange.Q1);
					} else {
						CmdAddSent(vbShiftPressed ? cControlBlock.nRange.A2 : cControlBlock.nRange.A1);
					}
					return;
				case cMedia.nResult.AudioAll:
					CmdAudio((lHalf.meCT == gM.nCT.QU) ? cControlBlock.nRange.Q2 : cControlBlock.nRange.A2, true);
					return;
			}
		}

		switch(mUnitOpt.meTrainType) {
			case gM.nTT.View:
				// In View, a left click shows the half and a right click hides it; modes 3 and 4
				// also play the first media on a left click.
				lHalf.mbViewNow = vbButtonLeft;
				if(vbButtonLeft) {
					short lh = mTrainOpt.mhAudioPlayMode[(int)gM.nTT.View];
					if(lh == 3 || lh == 4) { /* Play first Mx on left-click */
						cMedia.PlayFirstMx3(
							mSession, mAct, mVF, lHalf.mVP, 
							lHalf.miLang, lHalf.meCT, lHalf.msWrdMx, lHalf.msPhrMx, 
							true, // only this one is clicked
							false, false, // no history, don't continue
							lHalf.meCont, 
							true,
							mUnitOpt, mW.MediaForm, lHalf.meControls,
							mControlBlock.EnableAudio
						);
					}
				}
				break;
			case gM.nTT.MChoice:
				if(vbButtonLeft) {
					CmdSolve();
				}
				break;
		}
	}

	/// <summary>
	/// Sets the text cursor for the slot and forwards the move in form coordinates by adding the
	/// picture's offset.
	/// </summary>
	public void PicText_MouseMove(int vjPic, int viX, int viY, bool vbButtonLeft, int viPicTextLeft, int viPicTextTop) {
		if(mbGameRunning) {
			return;
		}
		cHalfConnect lHalf = HalfOfPic(vjPic);
		if(lHalf == null) {
			return;
		}
		if(lHalf.mVP != null) {
			mVDisps[vjPic].SetCursor(viX, viY, true, mUnitOpt.mbHapiUse);
		}

		Form_MouseMove(viX + viPicTextLeft, viY + viPicTextTop, vbButtonLeft);
	}

	/// <summary>
	/// Toggles a gap at the clicked spot of a View entry. It finds the main-text print item under
	/// the click and counts the characters before it in the same entry line, plus one per line
	/// break. A binary search over measured prefix widths finds the clicked character. A gap there
	/// is removed; otherwise the word around it (letters, digits, hyphen) becomes a new gap. The
	/// entry is then saved and redisplayed.
	/// </summary>
	private void MarkGapsInView(cHalfConnect vHalf, int viX_px, int viY_px, cUI vUI) {
		if(gV.Confirm(true)) {
			return;
		}
		// (1) Find the respective cPrin:
		cPrin lPrin = null;
		foreach(cPrin lVPrin in vHalf.mVP.mPrins) {
			if(lVPrin.mbVisible && lVPrin.miXPos <= viX_px && lVPrin.miXEnd >= viX_px && lVPrin.miYPos <= viY_px && lVPrin.miYEnd >= viY_px && lVPrin.IsText
				&& lVPrin.meField == cVP.nField.Main) {
				lPrin = lVPrin;
				break;
			}
		}
		if(lPrin == null) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return;
		}
		int lj = vHalf.miLang;
		int ln = mUnitOpt.mAbfs.mAbf[vHalf.miAbfNum].miVocID;
		int hvc = lPrin.mVLin.IndexInEntry;

		// (2) Determine the bit position clicked
		int A = 0;
		cPrinLin lEntryMainLin = null;

		foreach(cPrin lVPrin in vHalf.mVP.mPrins) {
			if(lVPrin == lPrin) {
				break;
			}
			if(lVPrin.IsText && lVPrin.meField == cVP.nField.Main && lVPrin.mVLin == lPrin.mVLin) {
				A += lVPrin.msText.Length;
				if(lVPrin.mLin == lPrin.mLin && lVPrin.mLin != lEntryMainLin) { // add linefeed count
					A += 1;
					lEntryMainLin = lVPrin.mLin;
				}
			}
		}
		cTextRenderer lTextRenderer = new cTextRenderer(lPrin.mPrinSty.ToFont(true), 1f, 1f);
		int lb = 0; // frame top
		int lu = lPrin.msText.Length + 1; // frame bottom
		int z = 0; // frame middle
		// Narrows the range lb..lu until its ends are adjacent; z is the last prefix length
		// probed, which is taken as the clicked character position within the item.
		do {
			z = gV.HalfFloor(lb + lu);
			int lWidth = lTextRenderer.Width(lPrin.msText.Substring(0, z));
			int lXPos = lWidth + lPrin.miXPos;
			if(lXPos < viX_px) {
				lb = z;
			} else if(lXPos > viX_px) {
				lu = z;
			} else {
				lb = z;
				lu = z;
			}
		} while(lb + 1 < lu);
		A += z;

		// (3) Determine corresponding VBit and click position, and change voc entry:
		cVoc lVoc = mVF.VocOfID(ln);
		if(lVoc != null) {
			cVEntry lVoc2 = new cVEntry(lj, lVoc.VEntry(lj), false, false, false, false, null, -1, false, "");
			if(hvc < lVoc2.LinCount) {
				cVLin lVLin = lVoc2.mVLins[hvc];
				cVBits lBits = lVLin.mCont;
				cVBitsInspector lPosIns = new cVBitsInspector(lBits);
				cVBitsPos lPos = lPosIns.VBitsPos(A - 1);
				if(lPos.mjBit < lBits.BitCount) { // within range
					cVBit lBit = lBits.mVBits[lPos.mjBit];
					// Removing a gap also returns its bits to the normal style and deletes the
					// gap's additions and media.
					if(lBit.IsInGap) { // there's already a gap -> remove it
						int lInt1 = lBit.mjGap;
						foreach(cVBit lBit2 in lBits.mVBits) {
							if(lBit2.mjGap == lInt1 && lBit2.msStySC == "y") {
								lBit2.msStySC = "x";
							}
						}

						lVLin.mVGaps[lInt1].DelAdds();
						lVLin.mVGaps[lInt1].DelMeds();
						lBits.RemoveGap(lInt1);
					} else { // ein Gap hinzufuegen
						cVBitsPos lInit = new cVBitsPos(lPos);
						// Extends left and right while the characters are plain word characters,
						// so a click inside a word marks the whole word.
						while(!lPosIns.IsBeforeFirstVBitsPos(lInit) &&
							(lBits.GetSpecial(lInit) == cVBit.nSpecial.None && gV.StrContains("abcdefghijklmnopqrstuvwxyzäöüßABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÜ0123456789-", lBits.GetChar(lInit)))
						) {
							lPosIns.Decrement(lInit, 1, true);
						}
						cVBitsPos lFinish = new cVBitsPos(lPos);
						while(!lPosIns.IsBehindLastVBitsPos(lFinish) &&
							(lBits.GetSpecial(lFinish) == cVBit.nSpecial.None && gV.StrContains("abcdefghijklmnopqrstuvwxyzäöüßABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÜ0123456789-", lBits.GetChar(lFinish)))
						) {
							lPosIns.Increment(lFinish, 1);
						}
						// An empty range means the click hit no word character, which is reported
						// with the error sound.
						if(lInit.IsEqualTo(lFinish)) {
							gM.AudioVideo.PlayErrorSound(mSession);
						} else {
							lPosIns.Increment(lInit, 1);
							int lGapIndex = lVLin.AddVGap(new cVGap(lVLin, lVLin.IsPhr, false));
							lBits.InsertGap(lInit, lFinish, lGapIndex, "y");
						}

						// Merge gaps separated by a single space:
						for(int lstp = 1; lstp + 1 < lBits.BitCount; lstp++) {
							cVBit lBit2 = lBits.mVBits[lstp];
							if(lBit2.IsText && (lBit2.msText == " ") && !lBit2.IsInGap && lBits.mVBits[lstp - 1].IsInGap && lBits.mVBits[lstp + 1].IsInGap) {
								int hj = lBits.mVBits[lstp - 1].mjGap;
								int lk = lBits.mVBits[lstp + 1].mjGap;
								int m1 = Math.Max(hj, lk);
								int m2 = Math.Min(hj, lk);
								for(int lInt1 = 0; lInt1 < lBits.BitCount; lInt1++) {
									cVBit lBit3 = lBits.mVBits[lInt1];
									if(lInt1 == lstp || lBit3.mjGap == m1) {
										lBit3.mjGap = m2;
									}
								}
								lBit2.msStySC = "y";
							}
						}
					}
					lPosIns.Dispose();
					lVoc.SetVEntry(lj, lVoc2.ToStringV(false));
					lVoc.Update();
					vHalf.msVText = lVoc.VEntry(lj);
					lVoc2.Dispose();
				}
			}
		}
		// Reload entry and recompose.
		PreserveHalf(mCurHalfQU);
		PreserveHalf(mCurHalfAN);
		RestorePicturesDisplayHalfPrepare(vHalf);
		cVDispUI lVDisp = mVDisps[vHalf.mjPicIndex];
		float lScrollBarPosition = (float)lVDisp.ScrollBarPosition;
		lVDisp.InitScrollBar(lScrollBarPosition, true, true);
		PrintVoc(vHalf, false);
		PreserveHalf(vHalf);
	}

	/// <summary>
	/// In exam and view runs this goes back one screen. In training, every question slot with a
	/// partner goes straight to the learned box, whatever was linked, and earns 10 points plus up
	/// to 5 more from the passive delay.
	/// </summary>
	public void CmdLearned() {
		if(mbGameRunning) {
			return;
		}

		if(mUnitOpt.IsExamOrView) {
			if(mjCurScreen > 0) {
				mScreens.mjNextScreen = mjCurScreen - 1;
				ToDoExam(false);
			}
		} else {
			for(int j = 0; j < miCurQuCount; j++) {
				if(mjCorrectLink[j] < 0) {
					if(mjLinkLR[j] >= 0) {
					}
				} else {
					cHalfConnect lHalf = mHalfOfPic[j];
					cAbf lAbf = mAbfs.mAbf[lHalf.miAbfNum];
					cSys lSys = mSysGroup.Sys(lAbf.mjSys);

					lAbf.miBox = Math.Abs(lAbf.miBox);
					int lCurBox = lAbf.miBox;

					mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
					GraphJumpCall(lCurBox, mSysGroup.BoxLearned);
					mGraphStateLearn.miVocCount[lCurBox] -= 1;
					mUnitOpt.miLearned += 1;
					mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
					mGraphUI.PicInvalidate();

					lAbf.miBox = mSysGroup.BoxLearned;
					lHalf.miDelay = 0;
					lAbf.miTry += 1;
					mUnitOpt.miPoints += 10 + gV.MinMaxInt(Convert.ToInt32(lSys.PassiveRDelay(lCurBox) / 5f), 0, 5);
				}
			}
			ToDo(false);
		}
	}

	private void ToDo(bool vbAfterBreak) {
		mControlBlock.DisableInfo();
		mControlBlock.DisableSent();
		mControlBlock.DisableAudio(mTrainOpt);
		ClearRecording();
		cMedia.ClearReplayStacks();

		if(vbAfterBreak) {
			AskNextVoc(false);
			return;
		}

		TimeAdd();
		ToDoShared();
		mControlBlock.EnableLearned(mTrainOpt.mbSolveOmit);
		if(mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Points)) {
			mUnitStat.ShowPoints(mUnitOpt.miPoints, mSession.mColors);
		}

		for(int j = 0; j < miCurQuCount; j++) {
			mToAsk.DelayEntry(Math.Min(j - miCurQuRCount, -1), mHalfQU[j].miDelay, mHalfQU[j].miAbfNum, mUnitOpt.meTrainType, mUnitOpt.mhConQuRCount);
		}
		if(mUnitOpt.AllowBreak && mTrainOpt.AllowBreak(mtLastBreakDate)) {
			PauseBegin();
			mSession.W.ShowWBreak(new uBreak.cShowArgs(mUnitOpt));
			PauseEnd();
			if(mUnitOpt.IsExamOrView) {
				mExam.PicInvalidate();
			} else {
				mGraphUI.PicInvalidate();
			}
			mtLastBreakDate = DateTime.Now;
			ToDo(true);
		} else {
			AskNextVoc(false);
		}
	}

	/// <summary>
	/// Files every question slot with a partner into the given box by hand; box 0 is ignored.
	/// Without LearnedVisible an entry rises at most one box, so pressing 5 from box 2 gives 3.
	/// Rising earns points. Falling costs points and adds mistake weight: with throw-back 100 per
	/// box fallen, plus 100 with the extra option. Example: from box 4 to box 2 with both options
	/// gives 300.
	/// </summary>
	internal void PutIntoBox(int viIntoBox) {
		if(viIntoBox == 0) {
			return;
		}
		for(int j = 0; j < miCurQuCount; j++) {
			if(mjCorrectLink[j] < 0) {
				if(mjLinkLR[j] >= 0) {
				}
			} else {
				cHalfConnect lHalf = HalfOfPic(j);
				cAbf lAbf = mAbfs.mAbf[lHalf.miAbfNum];
				cSys lSys = mSysGroup.Sys(lAbf.mjSys);

				int lOldBox = Math.Abs(lAbf.miBox);
				int lNewBox = viIntoBox;

				if(!mTrainOpt.LearnedVisible) {
					lNewBox = Math.Min(lNewBox, lOldBox + 1);
				}
				// A box above the system's box count means learned.
				if(lNewBox > lSys.miNBox) {
					lNewBox = mSysGroup.BoxLearned;
				}

				if(lNewBox > 0 && lNewBox <= lSys.miNBox) {
					if(lNewBox > lOldBox) {
						mUnitOpt.miPoints += 7 + gV.MinMaxInt(Convert.ToInt32(lSys.PassiveRDelay(lOldBox) / 5f), 0, 5); // anerkannt
					} else if(lNewBox < lOldBox) {
						bool lbIsFirstMistake = lAbf.miBox < 0 && !lSys.RBoxAndWBoxLeadToLearned(lOldBox, mTrainOpt.mbMisThrowBack);
						if(lSys.RBoxAndWBoxLeadToLearned(lOldBox, mTrainOpt.mbMisThrowBack)) {
							lbIsFirstMistake = false;
						}
						if(!lbIsFirstMistake || mTrainOpt.mhMisCountFirst > 0) {
							float lwPt = 5;
							if(lbIsFirstMistake && mTrainOpt.mhMisCountFirst == 2) {
								lwPt /= 2;
							}
							mUnitOpt.miPoints -= Convert.ToInt32(lwPt);
							int lmis = 100;
							if(mTrainOpt.mbMisThrowBack && Math.Abs(lOldBox) > lNewBox) {
								lmis = 100 * (Math.Abs(lOldBox) - lNewBox);
							}
							if(mTrainOpt.mbMisExtra && Math.Abs(lOldBox) > 1) {
								lmis += 100;
							}
							if(lbIsFirstMistake && mTrainOpt.mhMisCountFirst == 2) {
								lmis /= 2;
							}
							lAbf.miMis_100 += lmis;
						}
					}

					mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
					GraphJumpCall(lOldBox, lNewBox);
					mGraphStateLearn.miVocCount[lOldBox] -= 1;
					mGraphStateLearn.miVocCount[lNewBox] += 1;
					mGraphUI.PicInvalidate();

					lAbf.miBox = lNewBox;
					float hwDelay;
					// The new delay uses the wrong-answer delay when the entry did not rise and
					// the right-answer delay otherwise, times the right questions per round.
					if(lNewBox <= lOldBox) {
						hwDelay = lSys.PassiveWDelay(lNewBox);
					} else {
						hwDelay = lSys.PassiveRDelay(lNewBox);
					}
					lHalf.miDelay = (int)Math.Floor(hwDelay * (mUnitOpt.mhConQuRCount));
				} else if(lNewBox == mSysGroup.BoxLearned) {
					mUnitOpt.miPoints += 10 + gV.MinMaxInt(Convert.ToInt32(lSys.PassiveRDelay(lOldBox) / 5f), 0, 5); // anerkannt
					mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
					GraphJumpCall(lOldBox, mSysGroup.BoxLearned);
					mGraphStateLearn.miVocCount[lOldBox] -= 1;
					mUnitOpt.miLearned += 1;
					mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
					mGraphUI.PicInvalidate();

					lAbf.miBox = mSysGroup.BoxLearned;
					lHalf.miDelay = 0;
				} else {
					gM.UnexpectedCase("");
				}

				lAbf.miTry += 1;
				if(mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Points)) {
					mUnitStat.ShowPoints(mUnitOpt.miPoints, mSession.mColors);
				}
				if(mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Progress)) {
					ShowProgress(mGraphStateLearn, mUnitStat);
				}
			}
		}
		mGraphUI.PicInvalidate();
		ToDo(false);
	}

	#endregion Refresh

	/// <summary>
	/// Sets the media and gap styles of the given half and composes its VP.
	/// </summary>
	private void CallPPP(cHalfConnect vHalf, bool vbFirstTime, bool vbSetControlBlockSentAndInfo) {
		cEnableSentResult lEnableSentResult = EnableSent(vHalf, vbSetControlBlockSentAndInfo);

		cVPComposeFormat lVPLayoutArgsComposeFormat = new cVPComposeFormat();
		
		bool mbHideTextAN_or_QU = vHalf.meCT == gM.nCT.QU ? mUnitOpt.mbHideTextQU : mUnitOpt.mbHideTextAN;
		lVPLayoutArgsComposeFormat.Clear();
		lVPLayoutArgsComposeFormat.SetLinMainForTrain(vHalf.mVP.VEntry, lEnableSentResult.msWrdMx, lEnableSentResult.msPhrMx);

		lVPLayoutArgsComposeFormat.SetLinAddForTrain(mVF.Stys);
		lVPLayoutArgsComposeFormat.SetLinMediaForTrain(
			mUnitOpt.mbHapiUse,
			vHalf.meCT == gM.nCT.QU ? mUnitOpt.mbShowIpaQU : mUnitOpt.mbShowIpaAN,
			mTrainOpt.mbHideIpaPhr,
			mTrainOpt.mbShowMedSymbolAud || mbHideTextAN_or_QU, 
			mVF.Stys
		);

		lVPLayoutArgsComposeFormat.SetMedStyle(
			true, 
			false, 
			cVP.nMedStyle.SmallSymbol, 
			cVP.nIpaStyle.Text, 
			true, 
			cVP.nSortStyle.Delete, 
			"");

		cVP.nGapWizard lhGapWiz = cVP.nGapWizard.DontUse;

		if(vHalf.meCont == gM.nAbfCont.FormOrGap) {
			lVPLayoutArgsComposeFormat.SetGapStyle(
				false,
				true,
				cVP.nGapCont.Solution, // ie fill in the solution
				cVP.nGapStyle.Block, 
				"", ""
			);

			lhGapWiz = cVP.nGapWizard.CreateFillIns;
			if(vHalf.meCT == gM.nCT.AN) {
				vHalf.mVP.FillIns.FromFillRightPack(vHalf.miLang, vHalf.mFillInPack);
				if(!vbFirstTime) {
					lhGapWiz = cVP.nGapWizard.UseFillIns;
				}
			}

			vHalf.mVP.Compose(vHalf.meCT, lVPLayoutArgsComposeFormat, lhGapWiz, lEnableSentResult.miEnableSentCount, vHalf.meCont, mbHideTextAN_or_QU, mUI);
			vHalf.msTransMx = vHalf.mVP.VEntry.TransMatrix(vHalf.msWrdMx, vHalf.msPhrMx);
		} else {
			if(vHalf.meCT == gM.nCT.QU) {
				lVPLayoutArgsComposeFormat.SetGapStyle(
					true,  // gap
					true,
					cVP.nGapCont.Current,  // fill text
					cVP.nGapStyle.Block,
					"", ""
				);
			} else {
				lVPLayoutArgsComposeFormat.SetGapStyle(
					true, 
					true, 
					cVP.nGapCont.Solution, 
					cVP.nGapStyle.Block, 
					"", "");
			}

			lhGapWiz = cVP.nGapWizard.CreateFillIns;
			if(vHalf.meCT == gM.nCT.AN) {
				vHalf.mVP.FillIns.FromFillRightPack(vHalf.miLang, vHalf.mFillInPack);
				if(!vbFirstTime) {
					lhGapWiz = cVP.nGapWizard.UseFillIns;
				}
			}

			vHalf.mVP.Compose(vHalf.meCT, lVPLayoutArgsComposeFormat, lhGapWiz, lEnableSentResult.miEnableSentCount, vHalf.meCont, mbHideTextAN_or_QU, mUI);
			vHalf.msTransMx = vHalf.mVP.VEntry.TransMatrix(vHalf.msWrdMx, vHalf.msPhrMx);
		}

		EnableInfo(vHalf, vbSetControlBlockSentAndInfo);
		ControlVis();
		
		// msSumStr joins the texts of the visible pre-print items; IsCorrectLink compares these
		// strings to accept answers that look the same.
		StringBuilder lsSum = new StringBuilder();
		for(int j = 1; j <= vHalf.mVP.miNPrePrin; j++) {
			if(vHalf.mVP.mPrePrin[j].mbVisible) {
				lsSum.Append(vHalf.mVP.mPrePrin[j].msText);
			}
		}
		vHalf.msSumStr = lsSum.ToString();

		if(gV.Confirm(true)) {
			if(vbFirstTime) {
				StringBuilder lS = new StringBuilder();
				if(vHalf.mVP.FillIns.mFillRights.Count > 0) {
					foreach(cFillRight lFillRight in vHalf.mVP.FillIns.mFillRights) {
						lS.Append(lFillRight.mVMedsSignature.ToStringV()).Append(maMED_SIGN_SEP);
					}
				}
				vHalf.msVMedsSignatureSum = lS.ToString();
			}
		}
	}

	/// <summary>
	/// Decides which sentences of a word entry can still be revealed, returning their count and the
	/// masks to compose with. With control-block updates, the first sentence beyond the visible
	/// limit becomes the next sentence number (MaxValue while none is known). Mode 0 hides all
	/// sentences, mode 1 hides those beyond the limit, mode 3 counts none. Example for mode 1 with
	/// limit 1: "1110" becomes "1000".
	/// </summary>
	private cEnableSentResult EnableSent(cHalfConnect vHalf, bool vbSetControlBlock) {
		string lsMx01 = vHalf.msWrdMx;
		string lsMx23 = vHalf.msPhrMx;
		int lInt1 = 0;
		if(vbSetControlBlock) {
			if(vHalf.meCT == gM.nCT.QU) {
				mControlBlock.miNextSentQ = Int32.MaxValue; /* sent uncertain */
			} else if(vHalf.meCT == gM.nCT.AN) {
				mControlBlock.miNextSentA = Int32.MaxValue; /* sent uncertain */
			}
			lInt1 = 0;
		}

		if(vHalf.meBlock == gM.nBlock.Wrd) {
			if(vHalf.miVisiblePhrCount >= 0 && vHalf.miVisiblePhrCount < lsMx23.Length) {
				for(int j = vHalf.miVisiblePhrCount; j < lsMx23.Length; j++) {
					if(!gV.StrContainsAtB(lsMx23, j, '0')) {
						if(vHalf.meCT == gM.nCT.QU) {
							if(mControlBlock.miNextSentQ == Int32.MaxValue) {
								mControlBlock.miNextSentQ = j + 1;
							}
						}
						if(vHalf.meCT == gM.nCT.AN) {
							if(mControlBlock.miNextSentA == Int32.MaxValue) {
								mControlBlock.miNextSentA = j + 1;
							}
						}
						lInt1 += 1;
						if(mTrainOpt.mhDispSentCon == 2) {
							lsMx23 = gV.StrReplaceMid(lsMx23, j, '4');
						}
					}
				}
			}
			switch(mTrainOpt.mhDispSentCon) {
				case 0: /* don't show additional sentences */
					lsMx23 = string.IsNullOrEmpty(lsMx23) ? "" : new string('0', lsMx23.Length);
					break;
				case 1:
					/* hide all sentences behind the visible limit */
					int lint2 = vHalf.miVisiblePhrCount;
					if(lint2 >= 0 && lint2 < lsMx23.Length) {
						lsMx23 = lsMx23.Substring(0, lint2) + new string('0', lsMx23.Length - lint2);
					}
					break;
				case 2:
					break;
				case 3:
					/* disable all sentence buttons */
					lInt1 = 0;
					break;
			}
		}

		if(vbSetControlBlock) {
			if(vHalf.meCT == gM.nCT.QU) {
				mControlBlock.EnableSentQ(lInt1);
			} else if(vHalf.meCT == gM.nCT.AN) {
				mControlBlock.EnableSentA(lInt1, mbAnswerVisible);
			}
		}
		return new cEnableSentResult(lInt1, lsMx01, lsMx23);
	}

	/// <summary>
	/// Counts the info symbols among the composed pre-print items (1-based) and enables that many
	/// info buttons on the half's side. Without control-block updates it returns 0 and changes
	/// nothing.
	/// </summary>
	private int EnableInfo(cHalfConnect vHalf, bool vbSetControlBlock) {
		/* enables the info buttons according to the visible info symbols */
		if(!vbSetControlBlock) {
			return 0;
		}
		int lResult = 0;
		for(int j = 1; j <= vHalf.mVP.miNPrePrin; j++) {
			if(vHalf.mVP.mPrePrin[j].meCont == cVP.nCont.SymbolInf) {
				lResult += 1;
			}
		}
		if(vHalf.meCT == gM.nCT.QU) {
			mControlBlock.EnableInfoQ(lResult);
		} else if(vHalf.meCT == gM.nCT.AN) {
			mControlBlock.EnableInfoA(lResult, mbAnswerVisible);
		}
		return lResult;
	}

	/// <summary>
	/// Starts the next round or screen. A Traz unit first hands control to the game and returns;
	/// the game's callback comes back here with vbFromTraz true, which adds the paused time to the
	/// exam offset. View and exam runs build their screens on first use. The round's halves are
	/// then loaded or built, slot and link maps computed, and every slot laid out and painted.
	/// </summary>
	internal void AskNextVoc(bool vbFromTraz = false) {

		for(int j = 0; j < mUnitOpt.mhConQuCount; j++) {
			mbHintGiven[j] = false;
		}
		mControlBlock.HighlightMainButton(cControlBlock.nType.Solve, mSession.mColors, mUI);
		for(int j = 0; j < mUnitOpt.mhConQuCount; j++) {
			mjLinkLR[j] = -1;
		}
		mSession.BookVocID = 0;
		mSession.CorrectVocID = 0;			

		if(gV.Confirm(false)) {
			mViewAudioFiles.AskNextVoc();
		}

		if(vbFromTraz) {
			mbGameRunning = false;
			if(mTrainOpt.mbTrazMaximize) {
				mGame.SendToBack();
			}
			// Exam time does not run while the game is played.
			if(mUnitOpt.mbTimeUse && mUnitOpt.mbExamRunning) {
				mUnitOpt.ExamOffsetAdd(Convert.ToInt32(DateTime.Now.Subtract(mtTmrExamPausedByTraz).TotalSeconds));
				mW.TmrExamEnabled = true;
			}
		} else if(mUnitOpt.IsTraz) {
			mbGameRunning = true;
			mGame.StartTimer(miLastAnswerPercentage);
			mW.TmrExamEnabled = false;
			mtTmrExamPausedByTraz = DateTime.Now;
			return;
		}
		mbMayRestorePictures = true;
		gM.OS.CursorSetHourglass();
		cMedia.StopAudio();
		cMediaForm.StopVideo();

		// View: create the screens
		if(mUnitOpt.meTrainType == gM.nTT.View && mScreens.Count == 0) {
			gM.OS.CursorSetHourglass();
			int hConScrCount = gV.DivFloor(mAbfs.Count - 1, mUnitOpt.mhConQuCount) + 1;
			for(int j = 0; j < hConScrCount; j++) {
				// Screen j covers half entries j*2R to (j+1)*2R-1, where R is mhConQuRCount: first
				// R question entries, then R answer entries. Example: R 5 puts screen 1 on entries
				// 10 to 19.
				mScreens.Add(new cConnScreen(mUnitOpt.mhConQuRCount, 0, mUnitOpt.mhConQuRCount, 0, j * 2 * mUnitOpt.mhConQuRCount, ((j + 1) * 2 * mUnitOpt.mhConQuRCount) - 1, ""));
			}

			// initialize mHalfExts
			int z = 2 * mScreens.Count * mUnitOpt.mhConQuRCount;
			for(int j = 0; j < z; j++) {
				cHalfExt lHalfExtNew = new cHalfExt();
				lHalfExtNew.SetInvalid();
				mHalfExts.Add(lHalfExtNew);
			}
			for(int j = 0; j < mScreens.Count; j++) {
				cConnScreen lScreen = mScreens[j];
				for(int k = 0; k < mUnitOpt.mhConQuCount; k++) {
					int lInt1 = lScreen.mjHalfExtMin + k;
					int lInt2 = lScreen.mjHalfExtMin + mUnitOpt.mhConQuCount + k;
					cHalfExt lHalfExtFirst = mHalfExts[lInt1];
					cHalfExt lHalfExtSecond = mHalfExts[lInt2];
					// 1-based Abf number of the pair; numbers past the list become 0, an empty
					// pair.
					int lj = (j * mUnitOpt.mhConQuRCount) + k + 1;
					if(lj > mAbfs.Count) {
						lj = 0; // invalid
					}
					lHalfExtFirst.miAbfNum = lj;
					lHalfExtFirst.mjOtherHalfExt = lInt2;

					lHalfExtSecond.miAbfNum = lj;
					lHalfExtSecond.mjOtherHalfExt = lInt1;
				}
			}
			mExam.CurTask = -1;
			mExam.PicInvalidate();
			gM.OS.CursorSetDefault();
		}

		// Exam.Create
		if(mUnitOpt.IsExam && mScreens.Count == 0) {
			gM.OS.CursorSetHourglass();

			meMode = nMode.M0_EditTask;

			mScreens.Clear();
			mHalfExts.Clear();
			// An exam builds all its rounds at once. AskNextVocGetQuestions returning true means
			// the unit was cancelled, so nothing more may run here.
			while(mUnitOpt.miAsked < mAbfs.Count) {
				if(AskNextVocGetQuestions()) {
					return;
				}
				AskNextVocMakeRightHalves();
				AskNextVocCreateWrongAnswers();
				AskNextVocCalcPicIndexOfHalf();

				// First half entry of the new screen; the screen records its range and counts.
				int lShift = mHalfExts.Count;
				for(int j = 0; j < miCurQuCount; j++) {
					mHalfExts.Add(new cHalfExt(mHalfQU[j]));
				}
				for(int j = 0; j < miCurAnCount; j++) {
					mHalfExts.Add(new cHalfExt(mHalfAN[j]));
				}

				// The slot order is stored as 1-based slot numbers, questions then answers, each
				// followed by '/'; for example "2/1/3/5/4/6/".
				StringBuilder lsLog_MyRep = new StringBuilder();
				for(int j = 0; j < mUnitOpt.mhConQuCount; j++) {
					lsLog_MyRep.Append(gV.DataStr(mHalfQU[j].mjPicIndex + 1)).Append('/');
				}
				for(int j = 0; j < mUnitOpt.mhConAnCount; j++) {
					lsLog_MyRep.Append(gV.DataStr(mHalfAN[j].mjPicIndex + 1)).Append('/');
				}
				mScreens.Add(new cConnScreen(miCurQuRCount, miCurQuWCount, miCurAnRCount, miCurAnWCount, lShift, mHalfExts.Count - 1, lsLog_MyRep.ToString()));
			}
			if(mScreens.Count == 0) {
				gM.OS.CursorSetDefault();
				Cancel(null, false);
				return;
			}

			mExam.Initialize((cUnitOptLearn)mUnitOpt, mSession.mColors);
			mExam.CurTask = -1;
			mExam.PicInvalidate();
			gM.OS.CursorSetDefault();
		}

		for(int j = 0; j < mUnitOpt.mhConQuCount; j++) {
			mHalfQU[j].Clear();
		}
		for(int j = 0; j < mUnitOpt.mhConAnCount; j++) {
			mHalfAN[j].Clear();
		}
		if(mUnitOpt.IsExamOrView) {
			mjCurScreen = mScreens.ValidScreenIndex(mScreens.mjNextScreen);
			cConnScreen lScreen = mScreens[mjCurScreen];
			miCurQuRCount = lScreen.miConQuR;
			miCurQuWCount = lScreen.miConQuW;
			miCurAnRCount = lScreen.miConAnR;
			miCurAnWCount = lScreen.miConAnW;
			miCurQuCount = miCurQuRCount + miCurQuWCount;
			miCurAnCount = miCurAnRCount + miCurAnWCount;
			// (1) Verteilung der AbfNum auf die Hälften
			int lMul = 0;
			cHalfExt lHalfExt;
			cHalfConnect lHalf = null; // set by if()
			// The screen's first miCurQuCount entries fill question halves and the rest answer
			// halves; a valid entry then overwrites the rebuilt half with its saved state.
			for(int j = lScreen.mjHalfExtMin; j <= lScreen.mjHalfExtMax; j++) {
				lHalfExt = mHalfExts[j];
				lMul++;
				int lj = lHalfExt.miAbfNum;
				if(lj > mAbfs.Count) {
					lj = 0;
				}

				if(lMul <= miCurQuCount) {
					lHalf = mHalfQU[lMul - 1];
					lHalf.miAbfNum = lj;
					AskNextVocMakeHalf(lHalfExt.miAbfNum, lHalf, null);
				} else {
					lHalf = mHalfAN[lMul - 1 - miCurQuCount];
					lHalf.miAbfNum = lj;
					AskNextVocMakeHalf(lHalfExt.miAbfNum, null, lHalf);
					if(lHalf != null && lHalf.meCont == gM.nAbfCont.FormOrGap) {
						lHalf.GapContent(CurGapContentType);
					}
				}
				if(lHalfExt.IsValid) {
					lHalfExt.CopyTo(lHalf);
				}
			}
			if(mUnitOpt.meTrainType == gM.nTT.View) {
				AskNextVocCalcPicIndexOfHalf();
			} else {
				// Restores the shuffled slots saved when the exam was built, so every visit shows
				// the same layout.
				gV.cSplit lS = new gV.cSplit(mScreens[mjCurScreen].msPicOfHalfSum, '/');
				for(int j = 0; j < mUnitOpt.mhConQuCount; j++) {
					mHalfQU[j].mjPicIndex = lS.NextDataSho() - 1;
				}

				for(int j = 0; j < mUnitOpt.mhConAnCount; j++) {
					mHalfAN[j].mjPicIndex = lS.NextDataSho() - 1;
				}
			}

			// given to each Half a picture control
			AskNextVocSetDisps();

			if(mUnitOpt.meTrainType == gM.nTT.View) {
				// View Setting
				gV.cSplit ss = new gV.cSplit(mScreens[mjCurScreen].msLinkLrSum, '/');
				if(gV.Confirm(true)) {
					for(int j = 0; j < miCurQuCount; j++) {
						mHalfQU[j].mbViewGen = ViewStateBoth;
					}
					for(int j = 0; j < miCurAnCount; j++) {
						mHalfAN[j].mbViewGen = ViewStateBoth;
					}
				} else {
					for(int j = 0; j < miCurQuCount; j++) {
						mHalfQU[j].mbViewGen = ss.NextDataBln();
					}
					for(int j = 0; j < miCurAnCount; j++) {
						mHalfAN[j].mbViewGen = ss.NextDataBln();
					}
				}
				for(int j = 0; j < miCurQuCount; j++) {
					mHalfQU[j].mbViewNow = mHalfQU[j].mbViewGen;
				}
				for(int j = 0; j < miCurAnCount; j++) {
					mHalfAN[j].mbViewNow = mHalfAN[j].mbViewGen;
				}

				// After the saved visibility is restored, the side chosen by the view state is
				// forced visible.
				for(int j = 0; j < miCurQuCount; j++) {
					if(ViewState != cUnitOpt.nView.Right) {
						mHalfQU[j].mbViewNow = true;
					}
				}
				for(int j = 0; j < miCurAnCount; j++) {
					if(ViewState != cUnitOpt.nView.Left) {
						mHalfAN[j].mbViewNow = true;
					}
				}
			} else {
				// Training & Exam
				gV.cSplit ss = new gV.cSplit(mScreens[mjCurScreen].msLinkLrSum, '/');
				for(int j = 0; j < miCurQuCount; j++) {
					// Saved links are 1-based with 0 for none, so subtracting 1 restores -1 for
					// unlinked.
					mjLinkLR[j] = ss.NextDataSho() - 1;
				}
			}
			mExam.CurTask = mjCurScreen;
			mExam.PaintOrInvalidateCurTask();
		} else {
			if(AskNextVocGetQuestions()) {
				return;
			}
			AskNextVocMakeRightHalves();
			AskNextVocCreateWrongAnswers();
			AskNextVocCalcPicIndexOfHalf();
			AskNextVocSetDisps();
			mGraphUI.PicInvalidate();
		}

		for(int j = miCurAnRCount; j < miCurAnRCount + miCurAnWCount; j++) {
			cHalfConnect lHalf = mHalfAN[j];
			if(lHalf.meCont == gM.nAbfCont.FormOrGap) {
				if(!lHalf.FillInPackIsEmpty) {
					cFillInPack lPack = lHalf.mFillInPack;
					if(lPack.ItemCount >= 1) {
						cFillInPackItem lPackItem = lPack[0];
						if(lPackItem.ChoiceCount == 1) {
							lPackItem.VTextChoice(0);
							lPackItem.VMedsSignature(0);
						}
					}
				}
			}
		}

		// Rebuilds the slot-to-half map; slots without a half stay null, which HalfOfPic callers
		// check.
		for(int j = 0; j < mUnitOpt.mhConPicCount; j++) {
			mHalfOfPic[j] = null;
		}
		for(int j = 0; j < miCurQuCount; j++) {
			mHalfOfPic[mHalfQU[j].mjPicIndex] = mHalfQU[j];
		}
		for(int j = 0; j < miCurAnCount; j++) {
			mHalfOfPic[mHalfAN[j].mjPicIndex] = mHalfAN[j];
		}
		for(int j = 0; j < miPIC_COUNT_MAX; j++) {
			mjCorrectLink[j] = -1;
		}
		// Only right pairs get partners, in both directions; wrong questions and distractors keep
		// -1.
		for(int j = 0; j < miCurQuRCount; j++) {
			mjCorrectLink[mHalfQU[j].mjPicIndex] = mHalfAN[j].mjPicIndex;
			mjCorrectLink[mHalfAN[j].mjPicIndex] = mHalfQU[j].mjPicIndex;
		}
		if(mUnitOpt.IsExam) {
			ShowLinks();
		}

		mW.AskNextVocShowPics(mUnitOpt.mhConQuCount, miCurQuCount, mUnitOpt.mhConAnCount, miCurAnCount, miPicAnOffset, mUnitOpt.meTrainType);

		// With scale equalizing, every half is composed once to shrink the common scale to the
		// largest content and composed again for display, so all slots share one text size.
		mCurVPLayoutScale.CopyFrom(mVPLayoutScale);
		if(mTrainOpt.mhEqualizeScale > 0) { // Equalize Scale (0:disable)
			for(int j = 0; j < miCurQuCount; j++) {
				AskNextVocDisplayHalfPrepare(mHalfQU[j]);
				mCurVPLayoutScale.ReduceTo(mHalfQU[j].mVP);
			}
			for(int j = 0; j < miCurAnCount; j++) {
				AskNextVocDisplayHalfPrepare(mHalfAN[j]);
				mCurVPLayoutScale.ReduceTo(mHalfAN[j].mVP);
			}
			mCurVPLayoutScale.SetMaximum(mTrainOpt);
		}
		for(int j = 0; j < miCurQuCount; j++) {
			AskNextVocDisplayHalfPrepare(mHalfQU[j]);
			AskNextVocDisplayHalf(mHalfQU[j]);
		}
		for(int j = 0; j < miCurAnCount; j++) {
			AskNextVocDisplayHalfPrepare(mHalfAN[j]);
			AskNextVocDisplayHalf(mHalfAN[j]);
		}

		mCurHalfQU = null;
		mCurHalfAN = null;
		mControlBlock.DisableInfo();
		mControlBlock.DisableSent();
		mControlBlock.DisableAudio(mTrainOpt);
		mControlBlock.EnableRecord(true);
		mControlBlock.EnableReplay(false);



		if(mUnitOpt.mbIsTutUnit && mUnitOpt.meTrainType == gM.nTT.MChoice) {
			int hTutVocID = CurMChoiceVocID;
			cTutResult hTutResult = mAct.mTutResults.ItemOfVocID(hTutVocID, false);
			bool lbExists = hTutResult != null && !hTutResult.IsNewOrOut;
			mW.MmuTutRemoveShowAndEnable(mSession.mShow.Training_TutRemove, lbExists);
		} else {
			mW.MmuTutRemoveShowAndEnable(false, false);
		}

		mStopWatchQ.SWSet(0);
		mStopWatchQA.SWSet(0);
		InitChapter();
		ControlVis();

		if(mUnitOpt.meTrainType == gM.nTT.View) {
			ViewShowControls();

			if(mTrainOpt.mbViewPlayAll && ViewStateBoth) {
				cMedia.StopAudio();
				cMediaForm.StopVideo();
				mW.FrmRefresh();
				for(int j = 0; j < Math.Max(miCurQuCount, miCurAnCount); j++) {
					if(j < miCurQuCount) {
						cHalfConnect lHalf = mHalfQU[j];
						cMedia.PlayFirstMx3(
							mSession, mAct, mVF, lHalf.mVP, 
							lHalf.miLang, gM.nCT.QU, lHalf.msWrdMx, lHalf.msPhrMx, 
							false, false, true,
							lHalf.meCont,
							false,
							mUnitOpt, mW.MediaForm, cHalf.nControls.None, null
						);
					}
					if(j < miCurAnCount) {
						cHalfConnect lHalf = mHalfAN[j];
						cMedia.PlayFirstMx3(
							mSession, mAct, mVF,
							lHalf.mVP, lHalf.miLang, gM.nCT.QU, lHalf.msWrdMx, lHalf.msPhrMx,
							false, false, true,
							lHalf.meCont,
							false,
							mUnitOpt, 
							mW.MediaForm, cHalf.nControls.None, null
						);
					}
				}
			}

		} else if(mUnitOpt.meTrainType == gM.nTT.MChoice) {
			if(mHalfQU[0].meCont == gM.nAbfCont.FormOrGap) {
				PlayMedOfFirstMx3Call(mHalfQU[0].mjPicIndex);
			} else {
				ActivateHalf(mHalfQU[0], false);
			}
		}

		EnableAudio2();
		mW.AskNextVocShowPicBox(mTrainOpt.mbShowBox);
		mCurLink.ClearBoth();
		mbAbfRunning = true;
		if(mUnitOpt.meTrainType == gM.nTT.Connect) {
			// The hint button exists only in Connect training and in a running Connect exam; the
			// correct-link check box only in a finished exam.
			mW.CmdHintVisible = !mUnitOpt.IsExam || mUnitOpt.IsRunningExam;
			mW.ChkShowCorrLinkVisible = mUnitOpt.IsFinishedExam;
		} else {
			mW.CmdHintVisible = false;
			mW.ChkShowCorrLinkVisible = false;
		}
		if(!mUnitOpt.IsExam) {
			meMode = nMode.M0_EditTask;
		}

		AutoSaveCheck();
		gM.OS.CursorSetDefault();
	}

	private cHalf.nGapContentType CurGapContentType {
		get {
			if(mUnitOpt.meTrainType == gM.nTT.View) {
				return cHalf.nGapContentType.KeepMx23ForView;
			}
			return cHalf.nGapContentType.KeepMx3;
		}
	}

	#region Layout stuff
	/// <summary>
	/// Recreate composition according to current TrainOptPack.View settings (e.g. causes full space usage)
	/// </summary>
	public void RestorePictures() {
		// A layout that comes before PrepareShow (Mono lays the form out while its menus get their
		// texts in the constructor) has no unit to lay out yet.
		if(mUnitOpt == null) { return; }
		gM.OS.CursorSetHourglass();
		PreserveHalf(mCurHalfQU);
		PreserveHalf(mCurHalfAN);
		mW.Positions(mUnitOpt.meTrainType, miPicAnOffset, mControlBlock, mVF);
		mSession.RefreshHelpOnVF();
		if(mbMayRestorePictures) {
			ShowLinks();
			mCurVPLayoutScale.CopyFrom(mVPLayoutScale);
			if(mTrainOpt.mhEqualizeScale > 0) { // Equalize Scale (0:disable)
				for(int j = 0; j < miCurQuCount; j++) {
					RestorePicturesDisplayHalfPrepare(mHalfQU[j]);
					mCurVPLayoutScale.ReduceTo(mHalfQU[j].mVP);
				}
				for(int j = 0; j < miCurAnCount; j++) {
					RestorePicturesDisplayHalfPrepare(mHalfAN[j]);
					mCurVPLayoutScale.ReduceTo(mHalfAN[j].mVP);
				}
				mCurVPLayoutScale.SetMaximum(mTrainOpt);
			}

			for(int j = 0; j < miCurQuCount; j++) {
				RestorePicturesDisplayHalfPrepare(mHalfQU[j]);
				RestorePictures2(mHalfQU[j]);
			}
			for(int j = 0; j < miCurAnCount; j++) {
				RestorePicturesDisplayHalfPrepare(mHalfAN[j]);
				RestorePictures2(mHalfAN[j]);
			}
			if(mUnitOpt.meTrainType == gM.nTT.View) {
				ViewShowControls();
			}
		}
		ActivateHalf(mCurHalfQU, true);
		ActivateHalf(mCurHalfAN, true);
		gM.OS.CursorSetDefault();
	}

	/// <summary>
	/// Keeps the display's relative scroll position across the relayout.
	/// </summary>
	private void RestorePictures2(cHalfConnect vHalf) {
		cVDispUI lVDisp = mVDisps[vHalf.mjPicIndex];
		float lScrollBarPosition = (float)lVDisp.ScrollBarPosition;
		lVDisp.InitScrollBar(lScrollBarPosition, true, true);
		PrintVoc(vHalf, false);
		PreserveHalf(vHalf);
	}

	/// <summary>
	/// Redraws the user's choice. Multiple choice in M2_Solution shows Right on a correct pick; on
	/// a wrong pick it marks the correct answer Corrected and the pick Wrong; with no pick (-1 or
	/// -2) only the correct answer is marked. In an exam the screen's progress is 100 times the
	/// linked slots over the right questions, limited to 0..100.
	/// </summary>
	private void ShowLinks() {
		switch(mUnitOpt.meTrainType) {
			case gM.nTT.Connect:
				ConnectDraw(false, false);
				break;
			case gM.nTT.MChoice:
				switch(meMode) {
					case nMode.M0_EditTask:
						MChoiceDrawDot(mjLinkLR[0], nMChoiceBorderType.Selected);
						break;
					case nMode.M2_Solution:
						if(IsCorrectLink(0)) {
							MChoiceDrawDot(mjLinkLR[0], nMChoiceBorderType.Right);
						} else if(mjLinkLR[0] >= 0) {
							MChoiceDrawDot(mjCorrectLink[0], nMChoiceBorderType.Corrected, mjLinkLR[0], nMChoiceBorderType.Wrong);
						} else {
							MChoiceDrawDot(mjCorrectLink[0], nMChoiceBorderType.Corrected);
						}
						break;
					default:
						break;
				}
				break;
			default:
				break;
		}
		if(mUnitOpt.IsExam && mUnitOpt.meTrainType != gM.nTT.View) {
			int ln = 0;
			for(int j = 0; j < miCurQuCount; j++) {
				if(mjLinkLR[j] >= 0) {
					ln++;
				}
			}
			mScreens[mjCurScreen].mhProgress = gV.MinMaxSho((short)gV.DivRound(100 * ln, miCurQuRCount), 0, 100);
			ShowProgress(mGraphStateLearn, mUnitStat);
		}
	}

	private void MChoiceClearDot() {
		for(int j = 0; j < miPIC_COUNT_MAX; j++) {
			meMChoiceBorderTypeOfPic[j] = nMChoiceBorderType.None;
		}
	}

	/// <summary>
	/// Only answer slots get borders. The Selected border shows only in a running exam, because in
	/// training a selection is solved at once. Only slots whose border type changed are
	/// invalidated.
	/// </summary>
	private void MChoiceDrawDot(int vjPic1, nMChoiceBorderType veBorderType1, int vjPic2 = -1, nMChoiceBorderType veBorderType2 = nMChoiceBorderType.None) {
		for(int j = 0; j < miCurAnCount; j++) {
			cHalfConnect lHalf = mHalfAN[j];
			int lj = lHalf.mjPicIndex;
			nMChoiceBorderType lType = nMChoiceBorderType.None;
			if(lj == vjPic1) {
				lType = veBorderType1;
			} else if(lj == vjPic2) {
				lType = veBorderType2;
			}

			if(lType == nMChoiceBorderType.Selected && !mUnitOpt.IsRunningExam) {
				lType = nMChoiceBorderType.None;
			}

			if(meMChoiceBorderTypeOfPic[lj] != lType) {
				meMChoiceBorderTypeOfPic[lj] = lType;
				mVDisps[lj].Invalidate();
			}
		}
	}

	/// <summary>
	/// Rebuilds the statistics lines and button tooltips for the run type; the time-copy setting is
	/// read before Reset and applied again afterwards.
	/// </summary>
	private void MakeLblInfoCapts(bool vbRefreshLbls) {

		mUnitStat.InitInfoStyle(
			mTrainOpt.StatBackColor(mSession.mColors),
			mSession.mColors.Col(cColors.nType.SystemControlText)
		);

		bool lbSaveTimeCopyOption = mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.TimeCopy);
		mUnitStat.Reset();
		mControlBlock.Button(cControlBlock.nButton.Right).ToolTip = "";
		mControlBlock.Button(cControlBlock.nButton.Wrong).ToolTip = "";
		if(mUnitOpt.IsExamOrView) {
			if(mUnitOpt.IsRunningExam || mUnitOpt.meTrainType == gM.nTT.View) {
				mUnitStat.AddType(cUnitStatLineUI.nType.Progress);
				if(mUnitOpt.mbExamRunning && mUnitOpt.mbTimeUse) {
					mUnitStat.AddType(cUnitStatLineUI.nType.Speed);
					mUnitStat.AddType(cUnitStatLineUI.nType.Time);
				}
				mControlBlock.ToolTipExamRunning(mUI);
			} else {
				mUnitStat.AddType(cUnitStatLineUI.nType.Progress);
				mUnitStat.AddType(cUnitStatLineUI.nType.Points);
				if(mUnitOpt.meTrainType != gM.nTT.View) {
					mUnitStat.AddType(cUnitStatLineUI.nType.Mark);
				}
				mControlBlock.ToolTipExamEvaluated(mUI);
			}
			mControlBlock.EnableRightWrongLearned(true);
			mControlBlock.EnableSolve(true);
		} else {
			mUnitStat.AddType(cUnitStatLineUI.nType.Progress);
			if(mUnitOpt.meTrainType != gM.nTT.View) {
				mUnitStat.AddType(cUnitStatLineUI.nType.Points);
			}
			if(mUnitOpt.mbTimeUse && mUnitOpt.mbExamRunning) {
				mUnitStat.AddType(cUnitStatLineUI.nType.Time);
				mUnitStat.AddType(cUnitStatLineUI.nType.Speed);
			}
			mControlBlock.ToolTipNormal(mTrainOpt, mUI);
			msSolveText = cControlBlock.ToolTipNormalSolveText(mUI);
			mControlBlock.Button(cControlBlock.nButton.Solve).Text = msSolveText;
		}
		mUnitStat.InitTypes(
			mUI.Res(218, "Bearbeitet"),
			mUI.Res(219, "Punkte{{score}}"),
			mUI.Res(220, "Bewertung"),
			mUI.Res(221, "Restzeit"),
			mUI.Res(222, "Arbeitstempo"),
			mUI.Res(223, "Gesamtwertung"),
			mTrainOpt
		);
		if(lbSaveTimeCopyOption) {
			mUnitStat.TimeCopySet();
		}
		if(vbRefreshLbls) {
			if(mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Progress)) {
				ShowProgress(mGraphStateLearn, mUnitStat);
			}
			if(mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Points)) {
				mUnitStat.ShowPoints(mUnitOpt.miPoints, mSession.mColors);
			}
			if(mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.PerCent)) {
				RefreshPercent();
			}

			if(mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Mark)) {
				mUnitStat.ShowMark(miExamMark, mSession.mColors);
			}
		}
	}

	/// <summary>
	/// Enables painting for the slot and requests a repaint.
	/// </summary>
	private void PrintVoc(cHalfConnect vHalf, bool vbUseRefresh) {
		cVDispUI lVDisp = mVDisps[vHalf.mjPicIndex];
		lVDisp.AllowPaint = true;
		lVDisp.Invalidate();
		if(gV.Confirm(false)) {
			if(mUnitOpt.meTrainType == gM.nTT.View) {
				mW.PicTextSetToolTip(vHalf.mjPicIndex, gV.Tx("~1: ~2", new string[] { mUI.msIdCaptDot, gV.CultStr(mAbfs.mAbf[vHalf.miAbfNum].miVocID) }));
			} else {
				mW.PicTextSetToolTip(vHalf.mjPicIndex, "");
			}
		}
	}

	/// <summary>
	/// Without recomputing, the current halves' state is saved first, a half that is already active
	/// is left as it is, and only buttons are updated. With recomputing, the entry is rebuilt from
	/// msVText, the saved info mask is restored and the half is composed and laid out with
	/// control-block updates.
	/// </summary>
	private void ActivateHalf(cHalfConnect vHalf, bool vbCalcAnew, bool vbSetBookAndCorrectVocID = true) {
		if(!vbCalcAnew) {
			PreserveHalf(mCurHalfQU);
			PreserveHalf(mCurHalfAN);
		}
		if(vHalf == null) {
			return;
		}
		if(vbSetBookAndCorrectVocID) {
			mSession.BookVocID = mAbfs.mAbf[vHalf.miAbfNum].miVocID;
			mSession.CorrectVocID = mAbfs.mAbf[vHalf.miAbfNum].miVocID;
		}

		switch(vHalf.meCT) {
			case gM.nCT.QU:
				if(mCurHalfQU == vHalf && !vbCalcAnew) {
					return;
				}
				mCurHalfQU = vHalf;
				break;
			case gM.nCT.AN:
				if(mCurHalfAN == vHalf && !vbCalcAnew) {
					return;
				}
				mCurHalfAN = vHalf;
				break;
			default:
				break;
		}
		if(!vbCalcAnew) {
			EnableSent(vHalf, true);
			EnableInfo(vHalf, true);
			ControlVis();
			return;
		}
		vHalf.mVP.VEntry = new cVEntry(vHalf.miLang, vHalf.msVText, true, true, true, true, mVF, -1, false, mUnitOpt.msHapiInitSum);
		vHalf.mVP.VEntry.InfoMx = vHalf.msInfoMx;
		vHalf.mVP.CreateNewFillIns();

		mbAnswerVisible = true;
		CallPPP(vHalf, false, true);
		bool lbTranslation = vHalf.meCont == gM.nAbfCont.Translation;
		mVDisps[vHalf.mjPicIndex].Layout(vHalf.meCT, mCurVPLayoutScale, !lbTranslation);
		vHalf.mVP.mbVscMade = true;
	}

	/// <summary>
	/// Saves the info mask and scroll value so they survive recomposing; a null half is skipped.
	/// </summary>
	private void PreserveHalf(cHalfConnect vHalf) {
		if(vHalf != null) {
			vHalf.msInfoMx = vHalf.mVP.VEntry.InfoMx;
			vHalf.miVscValue = mVDisps[vHalf.mjPicIndex].ScrollBarValue;
		}
	}

	/// <summary>
	/// Re-Paints the given half, called by ActivateHalf and AskNextVoc.
	/// </summary>
	private void CalcVP(cHalfConnect vHalf, bool vbCallPrintVoc, short vhVscPosition) {
		if(vHalf == null) {
			return;
		}
		cVDispUI lVDisp = mVDisps[vHalf.mjPicIndex];
		float lScrollBarPosition = 0;
		switch(vhVscPosition) {
			case 0: // vscTop:
				lScrollBarPosition = 0;
				break;
			case 1: // vscBottom:
				lScrollBarPosition = 1;
				break;
			default: // vscUnchanged:
				lScrollBarPosition = vHalf.mVP.mbUseVsc ? (float)lVDisp.ScrollBarPosition : 0f;
				break;
		}

		mbAnswerVisible = true;
		CallPPP(vHalf, false, true);
		bool lbTranslation = vHalf.meCont == gM.nAbfCont.Translation;
		lVDisp.Layout(vHalf.meCT, mCurVPLayoutScale, !lbTranslation);
		lVDisp.InitScrollBar(lScrollBarPosition, true, true);
		if(vbCallPrintVoc) {
			PrintVoc(vHalf, true); // sets visible pins, refreshes picture
		}
	}

	public void TmrExam_Tick() {
		switch(mUnitStat.ExamTimer(mSession, mUnitOpt)) {
			case cUnitStat.nExamTimerTask.StopTimer:
				mW.TmrExamEnabled = false;
				break;
			case cUnitStat.nExamTimerTask.ShowTimeOut:
				mW.TmrExamInterval = cUnitStat.miSHOW_STOP_TEXT_DURATION_ms;
				// When the exam time runs out, the exam is evaluated without asking.
				if(mUnitOpt.IsExam) {
					CmdExamEval();
				}
				break;
			case cUnitStat.nExamTimerTask.None:
				// do nothing
				break;
			default:
				gM.UnexpectedCase("");
				break;
		}
	}

	public void ResetRecResult() {
		meRecResult = nRecResult.None;
	}

	/// <summary>
	/// After the solution is shown (not in View), digit keys file entries into boxes: '3' (code 51)
	/// files into box 3, and '0' does nothing because PutIntoBox ignores 0. While editing, keys
	/// select slots by type and return whether a link or selection resulted.
	/// </summary>
	private bool KeyPressCmd(char vaKeyChar) {
		string lsC = vaKeyChar.ToString();
		int lj = vaKeyChar;

		// 1° Numkeys ausdrücklich dem Knopf 'Learned' zuordnen: 
		if(meMode != nMode.M0_EditTask && mUnitOpt.meTrainType != gM.nTT.View) {
			if(lj >= 48 && lj <= 48 + mSysGroup.BoxLearned) {
				int lk = gV.MinMaxInt(lj - 48, 0, mSysGroup.BoxLearned);
				PutIntoBox(lk);
				return true;
			} else {
				return false;
			}
		}

		// 1 Keycode-Identifikation
		int lPic = -1;
		bool lbHasLink = false;
		switch(mUnitOpt.meTrainType) {
			case gM.nTT.Connect:
				// Escape (27) drops the current link start. Space (32) with a fixed start also
				// removes every link that involves the start or its partner.
				if(lj == 27 || lj == 32) {
					if(lj == 32 && !(mCurLink.IsPicAEmptyOrTemporary)) {
						mCurLink.PicB = mCurLink.mjPicA < miCurQuCount ? mjLinkLR[mCurLink.mjPicA] : -1;
						for(int j2 = 0; j2 < miCurQuCount; j2++) {
							if(mjLinkLR[j2] == mCurLink.mjPicA || mjLinkLR[j2] == mCurLink.mjPicB) { // and so deselect
								mjLinkLR[j2] = -1;
							}
						}
					}
					mCurLink.ClearBoth();
					lPic = -1;
					ConnectDraw(true, false);
					ShowLinks();

					return true;
				} else {
					// With letter keys, left-map keys address question slots and right-map keys
					// answer slots. With the numeric map, the same key means a question slot while
					// no start is fixed and an answer slot afterwards. Example: '2' selects slot 1
					// first and then slot miPicAnOffset + 1.
					if(mTrainOpt.mbConnectAlphaKeys) {
						lPic = msKeysAlphaLeft.IndexOf(lsC, StringComparison.Ordinal);
						if(lPic >= miCurQuCount) {
							lPic = -1;
						} else if(lPic < 0) {
							lPic = msKeysAlphaRight.IndexOf(lsC, StringComparison.Ordinal);
							lPic = (lPic < 0 || lPic >= miCurAnCount) ? -1 : lPic + miPicAnOffset;
						}
					} else {
						lPic = msKeysNumLR.IndexOf(lsC, StringComparison.Ordinal);
						if(mCurLink.IsPicAEmptyOrTemporary) {
							if(lPic >= miCurQuCount) {
								lPic = -1;
							}
						} else {
							lPic = (lPic < 0 || lPic >= miCurAnCount) ? -1 : (lPic + miPicAnOffset);
						}
					}
					if(lPic >= 0) {
						// A pick on the same side as the fixed start, or with no start, begins a
						// new link; a pick on the other side completes it.
						if((mCurLink.IsPicAEmptyOrTemporary) || ((mCurLink.mjPicA < miPicAnOffset) == (lPic < miPicAnOffset))) {
							ConnectSetLinkFrom(lPic);
						} else {
							mCurLink.PicB = lPic;
							ConnectSetLinkTo();
							ShowLinks();
						}
						lbHasLink = true;
					}
				}
				break;
			case gM.nTT.View:
				lj = msKeysNumLR.IndexOf(lsC, StringComparison.Ordinal);
				if(lj < 0 || lj >= miCurQuCount) {
					ViewShowControls();
					return lbHasLink;
				}
				// The digit addresses pair lj. In left view it toggles the answer half, in right
				// view the question half; it shows the half if either side of the pair is hidden.
				bool lbNewViewState = !mHalfQU[lj].mbViewNow || !mHalfAN[lj].mbViewNow;
				switch(ViewState) {
					case cUnitOpt.nView.Left:
					case cUnitOpt.nView.Both_LastWasLeft:
						mHalfAN[lj].mbViewGen = lbNewViewState;
						mHalfAN[lj].mbViewNow = lbNewViewState;
						break;
					case cUnitOpt.nView.Right:
					case cUnitOpt.nView.Both_LastWasRight:
						mHalfQU[lj].mbViewGen = lbNewViewState;
						mHalfQU[lj].mbViewNow = lbNewViewState;
						break;
				}
				if(lbNewViewState && lj >= 0) {
					if(mTrainOpt.mhAudioPlayMode[(int)gM.nTT.View] != 0) {
						PlayMedOfFirstMx3Call(lj, true);
					}
					lbHasLink = true;
				}
				ViewShowControls();
				break;
			case gM.nTT.MChoice:
				lj = msKeysNumLR.IndexOf(lsC, StringComparison.Ordinal);
				// Digits select answers only, so they are moved past the question slots before
				// solving.
				if(lj >= 0 && lj < miCurAnCount) {
					lj += miPicAnOffset;
				} else {
					lj = -1;
				}
				if(lj >= 0) {
					mCurLink.PicA = 0;
					mCurLink.PicB = lj;
					mjLinkLR[0] = lj;
					MChoiceDrawDot(mCurLink.mjPicB, nMChoiceBorderType.Selected);
					mW.FrmRefresh();
					CmdSolve();
					lbHasLink = true;
				}
				break;
		}

		return lbHasLink;
	}

	/// <summary>
	/// Applies each half's visibility. While time counts (or time is not used), a pair seen on both
	/// sides is marked tried, which updates the learned count, the progress and the screen's
	/// progress.
	/// </summary>
	private void ViewShowControls() {
		mW.FrmSuspendLayout();
		for(int j = 0; j < miCurQuCount; j++) {
			mW.ViewShowControls(mHalfQU[j]);
		}
		for(int j = 0; j < miCurAnCount; j++) {
			mW.ViewShowControls(mHalfAN[j]);
		}
		mW.FrmResumeLayout();

		bool lbUpdateCAndS = false;
		if(!mUnitOpt.mbTimeUse || mUnitOpt.mbExamRunning) {
			for(int j = 0; j < miCurQuCount; j++) {
				if(mHalfQU[j].mbViewNow && mHalfAN[j].mbViewNow && mAbfs.mAbf[mHalfQU[j].miAbfNum].miTry != 1) {
					mAbfs.mAbf[mHalfQU[j].miAbfNum].miTry = 1;
					lbUpdateCAndS = true;
				}
			}
		}
		if(lbUpdateCAndS) {
			mUnitOpt.miLearned = mAbfs.CountTried;
			ShowProgress(mGraphStateLearn, mUnitStat);
			int hj = 0;
			for(int j = 0; j < miCurQuCount; j++) {
				if(mAbfs.mAbf[mHalfQU[j].miAbfNum].miTry == 1) {
					hj++;
				}
			}
			mScreens[mjCurScreen].mhProgress = gV.MinMaxSho((short)gV.DivRound(100 * hj, miCurQuCount), 0, 100);
		}
	}

	/// <summary>
	/// Saves the displayed screen, then shows the next one through AskNextVoc. With vbStopRunning
	/// it also ends the exam: each screen with progress adds its correct-link characters to the Abf
	/// results ('1' one try, '0' one try plus 100 mistake weight, '2' and '3' for slots without a
	/// partner ignored). The mark is MarkSum divided by the screen count, limited to 0..100.
	/// </summary>
	private void ToDoExam(bool vbStopRunning) {
		ClearRecording();
		cMedia.ClearReplayStacks();

		PreserveScreen();

		if(vbStopRunning) {
			mUnitOpt.mbExamRunning = false;
			mExam.ExamFinished();
			meMode = nMode.M2_Solution;
			if(mUnitOpt.meTrainType == gM.nTT.Connect) {
				ChkShowCorrLink_CheckStateChanged(mW.ChkShowCorrLinkChecked);
			}
			mExam.CurTask = mjCurScreen;
			mExam.PicInvalidate();
			ShowProgress(mGraphStateLearn, mUnitStat);
			mW.CmdExamEvalVisible = false;
			mW.CmdHintVisible = false;
			if(mUnitOpt.IsExam && mUnitOpt.meTrainType != gM.nTT.View) {
				for(int j = 1; j <= mAbfs.Count; j++) {
					mAbfs.mAbf[j].ClearExamResult();
					mAbfs.mAbf[j].miExamResTime = mAbfs.mAbf[j].miTime_cs;
				}
				foreach(cConnScreen lScreen in mScreens.Screens) {
					if(lScreen.mhProgress > 0) {
						int lj;
						int lk;
						int lm;
						cAbf lAbf;
						gV.cSplit ss = new gV.cSplit(lScreen.msPicOfHalfSum, '/');
						for(int j = 0; j < lScreen.miConQuR + lScreen.miConQuW; j++) {
							// The correct-link string is indexed by slot, so the question's saved
							// 1-based slot number selects its character.
							lj = mHalfExts[lScreen.mjHalfExtMin + j].miAbfNum;
							lk = ss.NextDataSho();
							string lsChar = gV.SecureSubstring(lScreen.msCorrectLinkSum, lk - 1, 1);
							switch(lsChar) {
								case "2":
								case "3":
								case "":
									break;
								case "0":
								case "1":
									mAbfs.mAbf[lj].miExamResTry++;
									lm = mAbfs.mAbf[lj].miExamResMis;
									lAbf = mAbfs.mAbf[lj];
									if(lsChar == "0") {
										lm += 100;
									} else {
										lm += 0;
									}
									lAbf.miExamResMis = lm;
									break;
								default:
									break;
							}
						}
					}
				}
				for(int j = 1; j <= mAbfs.Count; j++) {
					if(mAbfs.mAbf[j].miExamResTry > 0) {
						mAbfs.mAbf[j].miExamResBox = 100;
					}
				}
			}
			float AM;
			int m1, m2, lExamMarkPointsSum;
			AM = miCurQuCount / 100f;
			m1 = mScreens.MarkSum;
			m2 = m1;

			lExamMarkPointsSum = Convert.ToInt32(12 * (m1 * AM));
			mUnitOpt.miPoints = lExamMarkPointsSum;
			if(mScreens.Count > 0) {
				miExamMark = gV.MinMaxInt(gV.DivRound(m2, mScreens.Count), 0, 100);
			} else {
				miExamMark = 0;
			}
			ShowProgress(mGraphStateLearn, mUnitStat);
			mSession.W.ShowWExamResult(new uExamResult.cShowArgs(mAct, mUnitOpt, miExamMark, mUnitOpt.mScreens));
			MakeLblInfoCapts(true);
		}
		if(mUnitOpt.IsRunningExam) {
			TimeAdd();
		}
		ToDoShared();

		AskNextVoc(false);
	}

	/// <summary>
	/// Exams store, per question slot, the 1-based link (0 for none) and a result character: '1'
	/// right with a partner, '3' right without one (an unlinked wrong question), '0' wrong with a
	/// partner and '2' wrong without one. The mark is 100 minus the percentage wrong; 1 wrong of 4
	/// gives 75. View stores each half's visibility instead.
	/// </summary>
	private void PreserveScreen() {
		if(mUnitOpt.IsExam && mUnitOpt.meTrainType != gM.nTT.View) {
			StringBuilder lS = new StringBuilder();
			int lj = 0;
			int ln = 0;
			StringBuilder lsCor = new StringBuilder();
			for(int j = 0; j < miCurQuCount; j++) {
				lS.Append(gV.DataStr(mjLinkLR[j] + 1)).Append('/');
				if(mjLinkLR[j] >= 0) {
					lj++;
				}
				if(IsCorrectLink(j)) {
					lsCor.Append(mjCorrectLink[j] >= 0 ? '1' : '3');
				} else {
					lsCor.Append(mjCorrectLink[j] >= 0 ? '0' : '2');
					ln++;
				}
			}
			cConnScreen lScreen = mScreens[mjCurScreen];
			lScreen.mhProgress = (short)gV.MinMaxInt(gV.DivRound(100 * lj, miCurQuRCount), 0, 100);
			lScreen.msLinkLrSum = lS.ToString();
			lScreen.mhMark = (short)gV.MinMaxInt(100 - gV.DivRound(100 * ln, miCurQuCount), 0, 100);
			lScreen.msCorrectLinkSum = lsCor.ToString();
		} else if(mUnitOpt.meTrainType == gM.nTT.View) {
			StringBuilder lS = new StringBuilder();
			for(int j = 0; j < miCurQuCount; j++) {
				lS.Append(gV.DataStr(mHalfQU[j].mbViewGen)).Append('/');
			}
			for(int j = 0; j < miCurAnCount; j++) {
				lS.Append(gV.DataStr(mHalfAN[j].mbViewGen)).Append('/');
			}
			mScreens[mjCurScreen].msLinkLrSum = lS.ToString();
		}
	}

	/// <summary>
	/// Applies the current options to the scale, the alignment, all VPs, the game and the
	/// statistics lines.
	/// </summary>
	private void OptionsSet() {
		mW.PnlControlsToFront();
		mVPLayoutScale.CalcExpCon(mVF, mTrainOpt);
		mVPLayoutArgsQU.SetAlignmentCon(mTrainOpt, mVF.Stys.GetParaFact(cStys.nParaFactType.Connect));
		mVPLayoutArgsAN.SetAlignmentCon(mTrainOpt, mVF.Stys.GetParaFact(cStys.nParaFactType.Connect));
		InitializeVP();
		if(mGame != null) {
			mGame.SetOptions(mTrainOpt);
		}
		mVF.ShowChapter(mSession, mAct, 0, mUnitOpt.meTrainType, mUI);
		MakeLblInfoCapts(false);
		mControlBlock.ShowKeyShortcutsInMenu(mTrainOpt, mUI);
		ControlVis();
	}

	/// <summary>
	/// Splits the question stopwatch's seconds evenly over the round's questions, capped at 60
	/// seconds per question, and stores them in hundredths. Example: 4 questions and 300 s are
	/// capped to 240 s, so each entry gains 6000. The total time uses the second stopwatch with the
	/// same cap.
	/// </summary>
	private void TimeAdd() {
		double lItemCount = miCurQuCount;
		if(lItemCount == 0) {
			return;
		}

		double lResult = mStopWatchQ.SWTime();
		lResult = gV.MinMaxDbl(lResult, 0, 60 * lItemCount);

		for(int j = 0; j < miCurQuCount; j++) {
			mAbfs.mAbf[mHalfQU[j].miAbfNum].miTime_cs += Convert.ToInt32(lResult / lItemCount * 100);
		}

		double lResult2 = mStopWatchQA.SWTime();
		lResult2 = gV.MinMaxDbl(lResult2, 0, 60 * lItemCount);
		mUnitOpt.miTimeSum_cs += Convert.ToInt32(lResult2 * 100);
	}

	public void CmdRecord_MouseDown(bool vbRightButton) {
		if(mbGameRunning) {
			return;
		}
		// WavRecording is a simple user-activated Recording
		if(mWavRecording != null && mWavRecording.Status == cWavRecording.nStatus.Recording) {
			StopRecording(cWavRecording.nStopReason.UserCancel);
			return;
		}
		// The noise level is recorded once if none is stored yet.
		if(mTrainOpt.mtNoiseRecorded <= gV.DtmMinValue) {
			cWavRecording.RecordNoiseAndSaveToOptions(mSession, true, gM.mInstallInfo);
		}
		if(gV.Confirm(false)) {
			StartRecording();
			return;
		}

		if(!gM.mHapi.IsInitialized || !mUnitOpt.mbHapiUse) {
			StartRecording();
			return;
		}
		cHalfConnect[] lArray = null;
		int lCount = 0;
		// The recognition net holds the entries the user may say next: question halves while no
		// Connect link start is fixed, answer halves after that, and the answers in multiple
		// choice. View records without recognition.
		switch(mUnitOpt.meTrainType) {
			case gM.nTT.Connect:
				if(mCurLink.IsPicAEmpty) {
					lArray = mHalfQU;
					lCount = miCurQuCount;
				} else {
					lArray = mHalfAN;
					lCount = miCurAnCount;
				}
				break;
			case gM.nTT.View:
				break;
			case gM.nTT.MChoice:
				lArray = mHalfAN;
				lCount = miCurAnCount;
				break;
			default:
				gM.UnexpectedCase("");
				break;
		}
		if(lArray == null) {
			StartRecording();
			return;
		}
		cHapiNet lHapiNet = new cHapiNet(true, lArray[0].miLang);

		for(int j = 0; j < lCount; j++) {
			string[] split = lArray[j].msVMedsSignatureSum.Split(maMED_SIGN_SEP);

			foreach(string lS in split) {
				if(!string.IsNullOrEmpty(lS)) {
					cVMedsSignature lSignature = new cVMedsSignature(lS);
					cVMeds lMeds = lArray[j].mVP.VEntry.VMedsOfSignature(lSignature);
					if(lMeds != null && lMeds.HasPho) {
						lHapiNet.Add((cVPhon)lMeds.Type(gM.nMT.Pho).FirstElem, lArray[j]);
					}
				}
			}
		}

		StartRecording_HAPI(lHapiNet);
	}

	/// <summary>
	/// Outside the edit phase, or with an empty net, a plain recording is made instead. Otherwise
	/// the previous result and recording are disposed and recognition starts, either after a wav
	/// recording ends or directly.
	/// </summary>
	public void StartRecording_HAPI(cHapiNet vHapiNet) {
		if(meMode != nMode.M0_EditTask) {
			mHapiNet_HAPI = null;
			StartRecording();
			return;
		}

		if(vHapiNet == null || vHapiNet.IsEmpty) {
			mHapiNet_HAPI = null;
			StartRecording();
			return;
		}

		if(mWavRecording != null && mWavRecording.Status == cWavRecording.nStatus.Recording) {
			StopRecording(cWavRecording.nStopReason.UserCancel);
			return;
		}
		if(mHapiResult_HAPI != null) {
			mHapiResult_HAPI.Dispose();
			mHapiResult_HAPI = null;
		}
		mHapiNet_HAPI = vHapiNet;
		if(mWavRecording != null) {
			mWavRecording.Dispose();
		}

		if(gV.Confirm(true)) {
			meLastRecType = nRecType.WavRecForHapi;
			gM.mHapi.PreRecording(mSession);
			mControlBlock.SetHighlight(cControlBlock.nType.Record, true, mSession.mColors, mUI);
			mWavRecording = gM.AudioVideo.CreateWavRecording(new cWavRecording.cCreateArgs(
				mSession.mUser.RecRawPth,
				mUI,
				mTrainOpt,
				null,
				StopRecording,
				StopRecording
			));
			mWavRecording.StartRecordingInTraining(mTrainOpt, 20d, true);
		} else {
			meLastRecType = nRecType.HapiDirect;
			if(gIO.FileExists(gM.mHapi.WavPth())) {
				cMedia.StopAudio();
			}
			CallHapiRecognize_HAPI(true);
		}
	}

	/// <summary>
	/// A recording for replay only; failures are reported with the recording path.
	/// </summary>
	private void StartRecording() {
		if(mWavRecording != null && mWavRecording.Status == cWavRecording.nStatus.Recording) {
			StopRecording(cWavRecording.nStopReason.UserCancel);
			return;
		}

		try {
			if(mWavRecording != null) {
				mWavRecording.Dispose();
			}
			meLastRecType = nRecType.WavRecForReplay;
			mWavRecording = gM.AudioVideo.CreateWavRecording(new cWavRecording.cCreateArgs(
				mSession.mUser.RecRawPth,
				mUI,
				mTrainOpt,
				null,
				StopRecording,
				StopRecording
			));
			mControlBlock.SetHighlight(cControlBlock.nType.Record, true, mSession.mColors, mUI);
			mWavRecording.StartRecordingInTraining(mTrainOpt, 20d, true);
		} catch(Exception lExc) {
			gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, lExc, mSession.mUser.RecRawPth, mUI.Res(228, "Fehler{{error}} bei der Aufnahme"));
		}
	}

	/// <summary>
	/// Stops the recording, normalizes the recorded wav and passes it to the speech recognition if needed.
	/// </summary>
	internal void StopRecording(cWavRecording.nStopReason veStopReason) {
		// may be triggered by MHTs
		if(mWavRecording == null) {
			return;
		}

		mControlBlock.SetHighlight(cControlBlock.nType.Record, false, mSession.mColors, mUI);
		mWavRecording.StopRecording();

		// Wav recordings are normalized independent of Hapi recognition runs
		cWavNoiseGate lNW = cWavRecording.NoiseGate(mTrainOpt, mUI);
		cWavFile lWav = new cWavFile(mSession.mUser.RecRawPth, false, mUI, true);
		lWav.Trim(lNW, false);
		cWavConvertOpt lOptions = new cWavConvertOpt();
		lOptions.SetPrefs();
		lWav.Normalize(lOptions);
		lWav.Save(mSession.mUser.RecNormPth, null, true);
		lWav.Close();

		mControlBlock.EnableReplay(true);
		if(gV.Confirm(false)) {
			return;
		}

		if(gV.Confirm(false)) {
			return;
		}
		gM.mHapi.PostRecording(mSession.mMusic);

		if(mHapiNet_HAPI == null || mHapiNet_HAPI.IsEmpty) {
			return;
		}

		if(cHapi.ConvertWavFormat(
				mSession.mUser.RecNormPth, 
				mSession.mUser.RecHapiPth,
				mUI
			) <= 0
		) {
			return;
		}
		
		// A user stop lets recognition continue recording afterwards; the end of speech does not.
		bool lbContinue = false;
		switch(veStopReason) {
			case cWavRecording.nStopReason.UserCancel:
				lbContinue = true;
				break;
			case cWavRecording.nStopReason.EndOfSpeech:
				lbContinue = false;
				break;
		}
		CallHapiRecognize_HAPI(lbContinue, mSession.mUser.RecHapiPth);
	}

	/// <summary>
	/// Runs recognition and maps every recognized word, through its 1-based phoneme ID, to a half
	/// of the net. The result counts only when all words map to one half. Otherwise the user is
	/// told, Connect marks the column that was expected, the full message is shown only for the
	/// first Connect failure and a new recording is started. A match sets or completes a Connect
	/// link, or selects and solves in multiple choice.
	/// </summary>
	private void CallHapiRecognize_HAPI(bool vbContinueRecording, string vsPth = "") { // by StopRecording
		mW.TmrHapiErrorEnabled = false;
		if(meRecResult != nRecResult.None) {
			meRecResult = nRecResult.None;
			mW.PicConnectInvalidate();
		}
		if(mHapiNet_HAPI == null || mHapiNet_HAPI.IsEmpty) {
			gM.UnexpectedCase("");
			return;
		}

		mHapiResult_HAPI = gM.mHapi.Record(mSession, mHapiNet_HAPI, 2, false, mVF, mUnitOpt.msHapiInitSum, 0, vsPth, "");

		if(mUnitOpt.mbHapiUse && gM.mHapi.HasRecorded) {
			mControlBlock.EnableReplay(true);
		}

		if(!mHapiNet_HAPI.IsAnswer) {
			return;
		}

		StringBuilder lsAll = new StringBuilder();
		cHalfConnect lFirstHalf = null;
		bool lbIsAmbiguous = false;
		if(mHapiResult_HAPI != null && mHapiResult_HAPI.WordCount > 0) {
			for(int j = 0; j < mHapiResult_HAPI.WordCount; j++) {
				if(lsAll.Length > 0) {
					lsAll.Append("; ");
				}
				lsAll.Append(mHapiResult_HAPI.mWords[j].msText);
				int lj = mHapiResult_HAPI.VPhonIDOfWord(j) - 1;
				cHalfConnect lHalf = (cHalfConnect)(mHapiNet_HAPI.HalfOfVPhon(lj));
				if(lHalf != null) {
					if(lFirstHalf == null) {
						lFirstHalf = lHalf;
					} else if(lFirstHalf != lHalf) {
						lbIsAmbiguous = true;
					}
				}
			}
		}
		if(lFirstHalf == null || lbIsAmbiguous) {
			if(!vbContinueRecording) {
				return;
			}
			if(mUnitOpt.meTrainType == gM.nTT.Connect) {
				mbPicConnectClear = false;
				meRecResult = mCurLink.IsPicAEmpty ? nRecResult.ErrorLeft : nRecResult.ErrorRight;
				mW.PicConnectInvalidate();
			}
			if(lFirstHalf == null) {
				string hlaErrorMsg = mUI.Res(225, "Die Aufnahme konnte nicht zugeordnet werden.");
				switch(mUnitOpt.meTrainType) {
					case gM.nTT.View:
						mUI.MsgBoxWithProgramTitle(hlaErrorMsg);
						break;
					case gM.nTT.MChoice:
						hlaErrorMsg += "\r\n\r\n" + mUI.Res(7978, "Bitte sprechen Sie eine der Lösungsalternativen ins Mikrofon.");
						mUI.MsgBoxWithProgramTitle(hlaErrorMsg);
						break;
					case gM.nTT.Connect:
						hlaErrorMsg += "\r\n\r\n" + mUI.Res(7979, "Bitte sprechen Sie zuerst eine V+{{keyword}} der linken Hälfte ins Mikrofon, warten Sie dann, bis diese V+{{keyword}} markiert wird, und sprechen Sie anschließend die zugehörige V+{{keyword}} der rechten Hälfte ins Mikrofon.");
						miConnectHapiErrorCount_HAPI++;
						if(miConnectHapiErrorCount_HAPI <= 1) {
							mUI.MsgBoxWithProgramTitle(hlaErrorMsg);
						}
						mW.TmrHapiErrorEnabled = true;
						break;
				}
			} else {
				if(lsAll.Length == 0) {
					mUI.MsgBoxWithProgramTitle(mUI.Res(226, "Die Aufnahme konnte nicht eindeutig zugeordnet werden."));
				} else {
					mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(227, "Die Aufnahme '~1' konnte nicht eindeutig zugeordnet werden."), new string[] { lsAll.ToString() }));
				}
				if(mUnitOpt.meTrainType == gM.nTT.Connect) {
					meRecResult = nRecResult.None;
					mW.PicConnectInvalidate();
				}
			}
			if(mUnitOpt.meTrainType == gM.nTT.Connect) {
				mCurLink.ClearBoth();
				ConnectDraw(true, false);
				CmdRecord_MouseDown(false);
			}
			return;
		}

		int lj2 = lFirstHalf.mjPicIndex;
		if(lj2 < 0) {
			return;
		}

		switch(mUnitOpt.meTrainType) {
			case gM.nTT.View:
				break;
			case gM.nTT.Connect:
				if(mCurLink.IsPicAEmpty) {
					ConnectSetLinkFrom(lj2, true);
					if(vbContinueRecording) {
						CmdRecord_MouseDown(false);
					}
				} else {
					mCurLink.PicA = mCurLink.mjPicA;
					mCurLink.PicB = lj2;
					ConnectDraw(true, false);
					ConnectSetLinkTo(true);
					if(vbContinueRecording) {
						// Once every right question is linked, the round is solved instead of
						// recording again.
						if((CurLinkCount) >= miCurQuRCount) {
							CmdSolve();
						} else {
							CmdRecord_MouseDown(false);
						}
					}
				}
				break;
			case gM.nTT.MChoice:
				mCurLink.PicA = 0;
				mCurLink.PicB = lj2;
				mjLinkLR[0] = lj2;
				MChoiceDrawDot(mCurLink.mjPicB, nMChoiceBorderType.Selected);
				meMode = nMode.M0_EditTask;
				CmdSolve();
				break;
		}
	}

	public void CmdRecord_MouseUp() {
		if(gV.Confirm(false)) { return; }
	}

	/// <summary>
	/// A running recording is stopped instead of replayed.
	/// </summary>
	public void CmdReplay() {
		if(mWavRecording != null && mWavRecording.Status == cWavRecording.nStatus.Recording) {
			StopRecording(cWavRecording.nStopReason.UserCancel);
			return;
		}
		string lAddFile = mSession.mUser.RecNormPth;
		if(gV.Confirm(true) && gV.Confirm(false) && mUnitOpt.mbHapiUse && gM.mHapi.IsInitialized && meLastRecType == nRecType.HapiDirect) {
			lAddFile = gM.mHapi.WavPth();
		}
		cMedia.PlayOrShowAud(lAddFile, true, mUI, mTrainOpt);
	}

	/// <summary>
	/// Stops a running recording, turns the record highlight off and disposes the recording.
	/// </summary>
	private void ClearRecording() {
		if(mWavRecording == null) {
			return;
		}
		if(mWavRecording.Status == cWavRecording.nStatus.Recording) {
			mWavRecording.StopRecording();
			if(gV.Confirm(true)) {
				gM.mHapi.PostRecording(mSession.mMusic);
			}
		}
		mControlBlock.SetHighlight(cControlBlock.nType.Record, false, mSession.mColors, mUI);
		mWavRecording.Dispose();
	}

	private void InitChapter() {
		switch(mUnitOpt.meTrainType) {
			case gM.nTT.View:
			case gM.nTT.Connect:
				mVF.ShowChapter(mSession, mAct, 0, mUnitOpt.meTrainType, mUI);
				break;
			case gM.nTT.MChoice:
				mVF.ShowChapter(mSession, mAct, mAbfs.mAbf[mHalfQU[0].miAbfNum].miVocID, mUnitOpt.meTrainType, mUI);
				break;
		}
	}

	/// <summary>
	/// Both switches end up equal: on only when both were off, otherwise both off. The options are
	/// saved and the pictures laid out again.
	/// </summary>
	internal void SwitchBoxStat() {
		bool lVar1 = !mTrainOpt.mbShowBox && !mTrainOpt.mbShowStat;
		mTrainOpt.mbShowBox = lVar1;
		mTrainOpt.mbShowStat = lVar1;
		mTrainOpt.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser, mUI);
		RestorePictures();
	}

	private void ToDoShared() {
		mbPicConnectClear = true;
		meRecResult = nRecResult.None;
		mW.PicConnectInvalidate();
		MChoiceClearDot();
		mW.HideMedPicVidTxt();
		mSession.Forms.MedShow.Clear();
		mControlBlock.DisableInfo();
		mControlBlock.DisableSent();
		mControlBlock.DisableAudio(mTrainOpt);
		for(int j = 0; j < mUnitOpt.mhConPicCount; j++) {
			cVDispUI lVDisp = mVDisps[j];
			lVDisp.AllowPaint = false;
			lVDisp.Invalidate();
		}
		mCurHalfQU = null;
		mCurHalfAN = null;
		ClearVP();
		mbMayRestorePictures = false; // crucial for no paints arising really quickly
	}

	private void ControlVis() {
		mControlBlock.ShowMainAndRecord(mTrainOpt, mUnitOpt);
		mControlBlock.ShowInfoAndSent(mTrainOpt, 2);
	}

	internal void Pause() {
		PauseBegin();
		mSession.W.ShowWPause(new uPause.cShowArgs());
		PauseEnd();
	}

	/// <summary>
	/// Stops recording and the exam timer and keeps the timer state and stopwatches in mPause for
	/// PauseEnd.
	/// </summary>
	private void PauseBegin() {
		ClearRecording();
		bool lbTmrExamEnabled = mW.TmrExamEnabled;
		mW.TmrExamEnabled = false;
		mPause = new cPause(mStopWatchQ, mStopWatchQA, mGame, mUnitOpt, lbTmrExamEnabled);
	}

	/// <summary>
	/// Moves the break baseline and the exam offset forward by the pause length, so the pause
	/// counts neither towards a break nor against the exam time.
	/// </summary>
	public void PauseEnd() {
		if(mPause == null) {
			gM.UnexpectedCase("");
			return;
		}
		TimeSpan lPauseTimeElapsed = mPause.TimeElapsed;
		mtLastBreakDate = mtLastBreakDate.Add(lPauseTimeElapsed);
		mUnitOpt.ExamOffsetAdd(Convert.ToInt32(lPauseTimeElapsed.TotalSeconds));

		mPause.Finish(
			mStopWatchQ, mStopWatchQA, mGame, mUnitOpt, 
			TmrExamSetEnabled, null
		);
	}

	private void TmrExamSetEnabled(bool vbEnabled) {
		mW.TmrExamEnabled = vbEnabled;
	}

	private void RefreshPercent() {
		if(mbPerCentActive) {
			ShowPercent();
		} else {
			ClearPercent();
		}
	}

	private void ClearPercent() {
		mbPerCentActive = false;
		if(mUnitStat != null && mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.PerCent)) {
			mUnitStat.ClearPerCent();
		}
	}

	private void ShowPercent() {
	}

	/// <summary>
	/// The saved order puts the displayed questions first, so a resumed unit asks them again;
	/// removing them afterwards leaves the live order unchanged.
	/// </summary>
	private void SaveUnitLocal() { // from MMU_Cmd_MiniSaveClick and Cancel
		// (a) put the current questions back in front of the asking order
		if(!mUnitOpt.IsExamOrView) {
			mToAsk.InsertLeadingEntries(miCurQuCount);
			for(int j = 0; j < miCurQuCount; j++) {
				mToAsk.SetEntry(j, mHalfQU[j].miAbfNum);
			}
		}

		// (b) save
		mSession.SaveUnit();

		// (c) restore asking order
		if(!mUnitOpt.IsExamOrView) {
			mToAsk.RemoveLeadingEntries(miCurQuCount);
		}
	}

	/// <summary>
	/// Takes a question slot. Equal values count as right, including -1 for an unlinked wrong
	/// question. A different answer is also accepted when its visible composed text equals the
	/// correct one's and is not blank.
	/// </summary>
	private bool IsCorrectLink(int vjIPic) {
		int lj = mjLinkLR[vjIPic];
		int ln = mjCorrectLink[vjIPic];

		if(lj == ln) {
			return true;
		} else if(lj < 0) {
			return false;
		} else if(ln < 0) {
			return false;
		}

		// equal texts count as correct, too
		cHalfConnect lHalf1 = HalfOfPic(lj);
		cHalfConnect lHalf2 = HalfOfPic(ln);
		if(lHalf1 == null) {
			return false;
		}
		if(lHalf2 == null) {
			return false;
		}
		return lHalf1.msSumStr == lHalf2.msSumStr && gV.StrHasContent(lHalf1.msSumStr.Trim());
	}

	#region To MConnectForm
	/// <summary>
	/// Away from any slot the drawn link is dropped. With no fixed start, hovering sets a temporary
	/// start. With a start fixed, hovering the other side snaps the line's end to that slot's dot,
	/// while on the same side the line follows the mouse.
	/// </summary>
	private void ConnectMouseMove(int viX, int viY, bool vbButtonLeft) {
		if((meMode != nMode.M0_EditTask) || !mbAbfRunning) {
			return;
		}
		int lj = PicOfMousePos(viX, viY, false);

		if(lj < 0) {
			if(!mCurLink.IsPicAEmpty || !mCurLink.IsPicBEmpty) {
				mCurLink.ClearBoth();
				ConnectDraw(true, false);
			}
		} else { // lj >=0
			if(mCurLink.IsPicAEmptyOrTemporary) {
				mCurLink.TempPicA = lj;
				ConnectDraw(true, false);
			} else {
				if(mCurLink.mjPicA >= miPicAnOffset ? lj < miPicAnOffset : lj >= miPicAnOffset) { // moved to the other half...
					mCurLink.TempPicB = lj;
					mW.ConnectCalcDotMid(1, mCurLink.mjPicB, miPicAnOffset);
					mW.ConnectMousePosFromDotMid(1);
					ConnectDraw(false, true);
				} else { // haven't moved to the other half..
					mCurLink.ClearPicB();
					mW.ConnectMousePosSet(viX, viY);
					ConnectDraw(false, true);
				}
			}
		}
	}

	/// <summary>
	/// A left click fixes the start; a right click fixes it and asks for a hint at once.
	/// </summary>
	private void ConnectMouseDown(int viX, int viY, bool vbButtonLeft, bool vbButtonRight) {
		if((meMode != nMode.M0_EditTask) || !mbAbfRunning) {
			return;
		}
		int lj = PicOfMousePos(viX, viY, true);
		if((lj >= 0 && vbButtonLeft)) {
			ConnectSetLinkFrom(lj);
		}
		if(lj >= 0 && vbButtonRight) {
			mCurLink.PicA = lj;
			mCurLink.ClearPicB();
			CmdHint();
		}
	}

	private void ConnectMouseUp(int viX, int viY) {
		if((meMode != nMode.M0_EditTask) || !mbAbfRunning) {
			return;
		}
		int lj = PicOfMousePos(viX, viY, false);

		// (a)	user droped the link elsewhere. reset link
		if(lj < 0 || mCurLink.IsPicAEmptyOrTemporary) {
			ShowLinks();
			return;
		}

		// (b)	user completed the link, or...
		if(((mCurLink.mjPicA >= miPicAnOffset) && (lj < miCurQuCount)) || ((mCurLink.mjPicA < miCurQuCount) && (lj >= miPicAnOffset))) {
			mCurLink.PicB = lj;
			ConnectDraw(true, false);
			ConnectSetLinkTo();
		} else if(lj == mCurLink.mjPicA) { // (c)	user clicked the same dot once again
			if(mCurLink.mjPicA < miCurQuCount) {
				mjLinkLR[mCurLink.mjPicA] = -1;
			} else {
				for(int j = 0; j < miCurQuCount; j++) {
					if(mjLinkLR[j] == mCurLink.mjPicA) {
						mjLinkLR[j] = -1;
					}
				}
			}
			mCurLink.ClearBoth();
		} else { // (d) // user dropped the link outside target area.
			mCurLink.TempPicA = lj;
			mCurLink.ClearPicB();
		}
		ShowLinks();
	}

	/// <summary>
	/// With vbOnlyIfLinkChanged it repaints only when the link differs from the last painted one;
	/// outside mouse moves the free mouse line is reset.
	/// </summary>
	private void ConnectDraw(bool vbOnlyIfLinkChanged, bool vbMouseMove) {
		if(vbOnlyIfLinkChanged && mCurLink.Matches(mLastLink)) {
			return;
		}

		if(!vbMouseMove) {
			mW.ConnectMousePosReset();
		}
		mbPicConnectClear = false;
		mW.PicConnectInvalidate();
	}
	#endregion To MConnectForm

	#region From MConnectForm
	/// <summary>
	/// A hidden View half is painted while its display is invisible and shown only if it is visible
	/// now.
	/// </summary>
	private void AskNextVocDisplayHalf(cHalfConnect vHalf) {
		cVDispUI lVDisp = mVDisps[vHalf.mjPicIndex];
		lVDisp.ScrollBarValue = 0;
		if((mUnitOpt.meTrainType == gM.nTT.View) && (!vHalf.mbViewNow)) {
			lVDisp.Visible = false;
		}
		PrintVoc(vHalf, false);
		if((mUnitOpt.meTrainType == gM.nTT.View) && (vHalf.mbViewNow)) {
			lVDisp.Visible = true;
		}
		PreserveHalf(vHalf);

		ShowProgress(mGraphStateLearn, mUnitStat);
	}

	/// <summary>
	/// Sets: (a) the link from or to the current position, (b) the target button (only in connecting mode), and
	/// (c) draws the links.
	/// </summary>
	private void ConnectSetLinkTo(bool vbSuppressAudio = false) {
		// Both ends are stored as fixed. Any link already using either end is removed, so every
		// slot has at most one link. The link is stored under the smaller index, which is the
		// question slot because answer slots start at miPicAnOffset. Audio mode slot 3 plays the
		// end on every link (1) or only on a right one (2).
		mCurLink.PicB = mCurLink.mjPicB;
		int lj = mCurLink.mjPicB;

		// Link resetten wenn schon auf linker oder rechter Seite vorhanden
		for(int j = 0; j < miCurQuCount; j++) {
			if(mjLinkLR[j] == mCurLink.mjPicA) {
				mjLinkLR[j] = -1;
			}
			if(mjLinkLR[j] == mCurLink.mjPicB) {
				mjLinkLR[j] = -1;
			}
		}
		// put it onto the map:
		bool lbLinkCorrect = false;
		if(mCurLink.mjPicA < mCurLink.mjPicB) {
			mjLinkLR[mCurLink.mjPicA] = mCurLink.mjPicB;
			lbLinkCorrect = IsCorrectLink(mCurLink.mjPicA);
		} else {
			mjLinkLR[mCurLink.mjPicB] = mCurLink.mjPicA;
			lbLinkCorrect = IsCorrectLink(mCurLink.mjPicB);
		}
		mCurLink.ClearBoth();
		if(mTrainOpt.mhAudioPlayMode[3] == 1 || (lbLinkCorrect && mTrainOpt.mhAudioPlayMode[3] == 2)) {
			if(!vbSuppressAudio) {
				PlayMedOfFirstMx3Call(lj, true, true, false);
			}
		}
	}

	/// <summary>
	/// Fixes the start, clears the end and plays the start's media unless audio mode slot 3 is 0 or
	/// audio is suppressed.
	/// </summary>
	private void ConnectSetLinkFrom(int vjNewLinkFrom, bool vbSuppressAudio = false) {
		mCurLink.PicA = vjNewLinkFrom;
		mCurLink.ClearPicB();
		ConnectDraw(true, false);
		if(mTrainOpt.mhAudioPlayMode[3] != 0 && !vbSuppressAudio) {
			PlayMedOfFirstMx3Call(mCurLink.mjPicA, true, true, true);
		}
	}

	/// <summary>
	/// play the media of the given picture and activate its half
	/// </summary>
	private void PlayMedOfFirstMx3Call(int vjIPic, bool vbClickedByUser = false, bool vbSetBookAndCorrectVocID = true, bool vbMustStopPreviousAudio = true) {
		mW.HideMedPicVidTxt();
		mSession.Forms.MedShow.Clear();
		cHalfConnect lHalf = HalfOfPic(vjIPic);
		if(lHalf != null) {
			ActivateHalf(lHalf, false, vbSetBookAndCorrectVocID);
			// In Connect with the finish-playing option, a call that does not have to stop
			// previous audio lets it play on.
			bool lbVar = mUnitOpt.meTrainType == gM.nTT.Connect && mTrainOpt.mbConnectFinishPlayingQu && vbMustStopPreviousAudio == false;
			cMedia.PlayFirstMx3(
				mSession, mAct, mVF,
				lHalf.mVP, lHalf.miLang, lHalf.meCT, lHalf.msWrdMx, lHalf.msPhrMx, 
				vbClickedByUser, 
				false, true, lHalf.meCont, !lbVar, mUnitOpt, mW.MediaForm, lHalf.meControls,
				mControlBlock.EnableAudio
			);
		}
	}
	#endregion From MConnectForm
	#endregion Layout stuff

	#region Painting stuff
	public void PicBox_Paint(Graphics g) {
		if(mUnitOpt.IsExamOrView) {
			mExam.Paint(mUI, g);
		} else {
			if(mGraphUI != null && mGraphStateLearn != null) {
				mGraphUI.Paint(mSession, g, mGraphStateLearn, null);
			}
		}
	}

	/// <summary>
	/// No animation in Traz units or when box animation is off; the animation length option is
	/// stored in hundredths.
	/// </summary>
	private void GraphJumpCall(int viBoxFrom, int viBoxTo, bool vbRefreshFirst = false) {
		if(mUnitOpt.IsTraz) {
			return;
		}
		if(mTrainOpt.mbBoxAnim) {
			mGraphUI.Jump(mSession, mGraphStateLearn, viBoxFrom, viBoxTo, mUnitOpt.mhConQuRCount, false, mTrainOpt.mfBoxAnimLen / 100f, vbRefreshFirst);
		}
	}

	/// <summary>
	/// A slot with painting disabled shows only its background. Highlighting applies in View to
	/// non-translation content, in multiple choice to the question only, and in Connect always.
	/// Multiple choice adds the border that ShowLinks chose.
	/// </summary>
	public void PicText_Paint(int vjIPic, cGraphicsUI vGraphics) {
		cVDispUI lVDisp = mVDisps[vjIPic];
		if(!lVDisp.AllowPaint) {
			vGraphics.Clear(lVDisp.BackColor);
			return;
		}
		cHalfConnect lHalf = HalfOfPic(vjIPic);
		if(lHalf == null) {
			return;
		}
		bool lbTranslation = lHalf.meCont == gM.nAbfCont.Translation;

		bool lbHighlightRequired = false;
		cVPPaintBorderArgs lVPPaintBorderArgs = null;
		switch(mUnitOpt.meTrainType) {
			case gM.nTT.View:
				lbHighlightRequired = !lbTranslation;
				break;
			case gM.nTT.MChoice:
				lbHighlightRequired = !lbTranslation && lHalf.meCT == gM.nCT.QU;
				if(meMChoiceBorderTypeOfPic[vjIPic] != nMChoiceBorderType.None) {
					lVPPaintBorderArgs = mVPPaintBorderArgsOfType[(int)meMChoiceBorderTypeOfPic[vjIPic]];
				}
				break;
			case gM.nTT.Connect:
				lbHighlightRequired = true;
				break;
		}
		lVDisp.PaintBorderArgs = lVPPaintBorderArgs;
		if(gV.Confirm(false)) {
			cVPPaintArgs lPaintArgs = new cVPPaintArgs(
				lHalf.mVP,
				lHalf.meCT,
				false,
				vGraphics, 0, 0, LayoutArgs(lHalf.meCT), cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible,
				lVDisp.ClientSize.Width, lVDisp.ClientSize.Height,
				lbTranslation,
				lHalf.msTransMx,
				lHalf.msTransMx,
				false, // BigFonts
				false, // MarkNextLine
				lbHighlightRequired, // Highlight
				true, // ShowMedAndIpaExtIfNec
				1, // Opacity
				lVDisp.BackColor,
				null, -1,
				1, // TransparencyAlpha
				1,
				mViewAudioFiles.VMedsToHighlight
			);
			lVDisp.Paint(lPaintArgs);
		} else {
			cVPPaintArgs lPaintArgs = new cVPPaintArgs(
				lHalf.mVP,
				lHalf.meCT,
				false,
				vGraphics, 0, 0, LayoutArgs(lHalf.meCT), cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible,
				lVDisp.ClientSize.Width, lVDisp.ClientSize.Height,
				lbTranslation,
				lHalf.msTransMx,
				lHalf.msTransMx,
				false, // BigFonts
				false, // MarkNextLine
				lbHighlightRequired, // Highlight
				true, // ShowMedAndIpaExtIfNec
				1, // Opacity
				lVDisp.BackColor,
				null, -1,
				1, // TransparencyAlpha
				1,
				null
			);
			lVDisp.Paint(lPaintArgs);
			
		}
	}

	/// <summary>
	/// Returns the pic index of the pic following the specified pic, or -1 if it is the last pic.
	/// </summary>
	internal int NextAudioFilesPic(int vjCurPic) {
		// After the last question it moves on to the first answer slot, so only the last answer
		// gives -1. Example: 3 questions, offset 5 and 4 answers: 2 gives 5, 5 gives 6 and 8 gives
		// -1.
		if((vjCurPic + 1) == miCurQuCount) {
			return miPicAnOffset;
		}
		if((vjCurPic + 1) >= (miPicAnOffset + miCurAnCount)) {
			return -1;
		}
		return vjCurPic + 1;
	}

	/// <summary>
	/// Draws one line per question slot. While editing, each slot has its own colour from a palette
	/// of 8 and the user's link is drawn. Showing mistakes colours the user's link wrong, corrected
	/// (hinted) or right. The solution draws the correct link, coloured by whether the user matched
	/// it. Then come the mouse line, the link dots and any recording error markers; the painted
	/// link is kept in mLastLink for ConnectDraw.
	/// </summary>
	public void PicConnect_Paint(Graphics g, Color voBack) {
		g.Clear(voBack);
		if(mbPicConnectClear) {
			return;
		}
		int lj;
		Color lColor;
		int lk;
		for(lj = 0; lj < miCurQuCount; lj++) {
			lColor = Color.Black;
			lk = -1;
			switch(meMode) {
				case nMode.M0_EditTask:
					lColor = mSession.mColors.ColConnectLin(lj % 8);
					lk = mjLinkLR[lj];
					break;
				case nMode.M1_ShowMistakes:
					if(!(IsCorrectLink(lj))) {
						lColor = mSession.mColors.Col(cColors.nType.MChoiceWrong);
					} else if(mbHintGiven[lj]) {
						lColor = mSession.mColors.Col(cColors.nType.MChoiceCorrected);
					} else {
						lColor = mSession.mColors.Col(cColors.nType.MChoiceRight);
					}
					lk = mjLinkLR[lj];
					break;
				case nMode.M2_Solution:
					if(IsCorrectLink(lj)) {
						lColor = mbHintGiven[lj] ? mSession.mColors.Col(cColors.nType.MChoiceCorrected) : mSession.mColors.Col(cColors.nType.MChoiceRight);
					} else {
						lColor = mUnitOpt.meTrainType == gM.nTT.MChoice ? mSession.mColors.Col(cColors.nType.MChoiceWrong) : mSession.mColors.Col(cColors.nType.MChoiceCorrected);
					}
					lk = mjCorrectLink[lj];
					break;
			}
			mW.ConnectDrawLink(g, lj, lk, lColor, miPicAnOffset);
		}

		if(mW.ConnectHasMousePos) {
			mW.ConnectDrawMouseLink(g);
		}

		ConnectDrawDot(g, mCurLink);
		switch(meRecResult) {
			case nRecResult.ErrorLeft:
				for(lj = 0; lj < miCurQuCount; lj++) {
					mW.ConnectDrawError(g, lj, miPicAnOffset);
				}
				break;
			case nRecResult.ErrorRight:
				for(lj = miPicAnOffset; lj < miPicAnOffset + miCurAnCount; lj++) {
					mW.ConnectDrawError(g, lj, miPicAnOffset);
				}
				break;
			case nRecResult.None:
				// skip
				break;
			default:
				gM.UnexpectedCase("");
				break;
		}

		mW.CmdHintEnabled = !mCurLink.IsPicAEmpty;
		mLastLink.CopyFrom(mCurLink);
	}

	/// <summary>
	/// Each end is drawn in the moving colour while temporary and in the pressed colour once fixed.
	/// </summary>
	internal void ConnectDrawDot(Graphics g, cLink vLink) {
		cColors.nType lColType = vLink.IsPicATemporary ? cColors.nType.ConnectDotMove : cColors.nType.ConnectDotDown;
		mW.ConnectDrawDot2(g, mSession.mColors.Col(lColType), mW.ConnectCalcDotMid(0, vLink.mjPicA, miPicAnOffset));
		lColType = vLink.IsPicBTemporary ? cColors.nType.ConnectDotMove : cColors.nType.ConnectDotDown;
		mW.ConnectDrawDot2(g, mSession.mColors.Col(lColType), mW.ConnectCalcDotMid(1, vLink.mjPicB, miPicAnOffset));
	}

	/// <summary>
	/// Exam and view runs average the screens' progress. Learning runs compute 100 minus the
	/// remaining queries over the total box count, as a percentage. Example: 10 entries in a 5-box
	/// system with 20 queries left gives 60%. Without boxes the progress is shown empty.
	/// </summary>
	private void ShowProgress(cGraphState vGraphState, cUnitStat vUnitStat) {
		float lfProgress = 0;
		if(mUnitOpt.IsExamOrView) {
			if(mScreens.Count > 0) {
				lfProgress = (float)mScreens.ProgressSum / (float)mScreens.Count;
			}
		} else {
			int lBoxSum = 0;
			int lRemainingSum = 0;
			for(int j = 1; j <= mAbfs.Count; j++) {
				cAbf lAbf = mAbfs.mAbf[j];
				cSys lSys = mSysGroup.Sys(lAbf.mjSys);
				lBoxSum += lSys.miNBox;
				lRemainingSum += lSys.RemainingQueries(lAbf.miBox);
			}
			if(lBoxSum > 0) {
				lfProgress = gV.MinMaxSng(100f - (float)lRemainingSum / (float)lBoxSum * 100f, 0f, 100f);
			} else {
				lfProgress = -1;
			}
		}
		if(lfProgress >= 0) {
			mUnitOpt.mfProgress = lfProgress;
			vUnitStat.ShowProgress(gV.CultStr(lfProgress, 0, true, false) + "%");
		} else {
			mUnitOpt.mfProgress = 0;
			vUnitStat.ShowProgress("");
		}
	}
	#endregion Painting stuff

	#region Miscellaneous
	/// <summary>
	/// Scroll changes made by code are ignored; only the user's scrolling activates and repaints
	/// the half.
	/// </summary>
	public void VscText_ValueChanged(int vjIPic) {
		if(mVDisps[vjIPic].IgnoreScrollBarValueChanged) {
			return;
		}
		cHalfConnect lHalf = HalfOfPic(vjIPic);
		if(lHalf != null) {
			ActivateHalf(lHalf, false);
			PrintVoc(lHalf, true);
		}
	}

	public void PreOutputFrame2(cSelection vSelection) {
		// Begins a pause, then fills the selection from this unit's entries.
		PauseBegin();
		vSelection.GetFromAbfs(mVF, mAbfs);
		vSelection.msCaption = mUnitOpt.msTopic;
	}

	private void ClearVP() {
		for(int j = 0; j < miHALF_QU_COUNT_MAX; j++) {
			mHalfQU[j].mVP.Clear();
		}
		for(int j = 0; j < miHALF_AN_COUNT_MAX; j++) {
			mHalfAN[j].mVP.Clear();
		}
	}

	private cUnitOpt.nView ViewState {
		get {
			return mUnitOpt.meViewState;
		}
		// Also updates the three view buttons so exactly the matching one shows as on.
		set {
			mUnitOpt.meViewState = value;
			mControlBlock.Button(cControlBlock.nButton.ViewLeft).State = value == cUnitOpt.nView.Left ? mjCMD_STATE_VIEW_ON : mjCMD_STATE_VIEW_OFF;
			mControlBlock.Button(cControlBlock.nButton.ViewBoth).State = (value == cUnitOpt.nView.Both_LastWasLeft || value == cUnitOpt.nView.Both_LastWasRight) ? mjCMD_STATE_VIEW_ON : mjCMD_STATE_VIEW_OFF;
			mControlBlock.Button(cControlBlock.nButton.ViewRight).State = value == cUnitOpt.nView.Right ? mjCMD_STATE_VIEW_ON : mjCMD_STATE_VIEW_OFF;
		}
	}

	private bool ViewStateBoth {
		get {
			return ViewState == cUnitOpt.nView.Both_LastWasLeft || ViewState == cUnitOpt.nView.Both_LastWasRight;
		}
	}

	private bool WavRecordingRunning {
		get {
			return mWavRecording != null && mWavRecording.Status == cWavRecording.nStatus.Recording;
		}
	}

	private int CurLinkCount {
		get {
			if(mjLinkLR == null) {
				return 0;
			}
			int ln = 0;
			for(int j = 0; j < miCurQuCount; j++) {
				if(mjLinkLR[j] >= 0) {
					ln++;
				}
			}
			return ln;
		}
	}

	internal void MmuControlViewLeft() {
		if(mUnitOpt.meTrainType == gM.nTT.View) {
			CmdViewMISC_MouseDown(cUnitOpt.nView.Left, true);
		}
	}

	internal void MmuControlViewBoth() {
		if(mUnitOpt.meTrainType == gM.nTT.View) {
			CmdViewMISC_MouseDown(cUnitOpt.nView.Both_LastWasLeft, true);
		}
	}

	internal void MmuControlViewRight() {
		if(mUnitOpt.meTrainType == gM.nTT.View) {
			CmdViewMISC_MouseDown(cUnitOpt.nView.Right, true);
		}
	}

	public void CmdAudio(cControlBlock.nRange veRange) {
		CmdAudio(veRange, false);
	}

	/// <summary>
	/// Ranges 1 replay that side's playback stack. Ranges 2 play the first media of every half on
	/// that side, or only the active half when vbForceSingleEntry is set.
	/// </summary>
	public void CmdAudio(cControlBlock.nRange veRange, bool vbForceSingleEntry) {
		bool lbQU = veRange == cControlBlock.nRange.Q1 || veRange == cControlBlock.nRange.Q2;
		cHalf.nControls leControls = lbQU ? cHalf.nControls.Left : cHalf.nControls.Right;
		gM.nCT leCT = lbQU ? gM.nCT.QU : gM.nCT.AN;
		switch(veRange) {
			case cControlBlock.nRange.Q1:
			case cControlBlock.nRange.A1:
				cMedia.ReplayFromStack(leControls);
				break;
			case cControlBlock.nRange.Q2:
			case cControlBlock.nRange.A2:
				if(!vbForceSingleEntry) {
					cMedia.StopAudio();
					int ljOffset = leCT == gM.nCT.QU ? 0 : miPicAnOffset;
					int lCount = leCT == gM.nCT.QU ? miCurQuCount : miCurAnCount;
					for(int j = 0; j < lCount; j++) {
						cHalfConnect lHalf = HalfOfPic(ljOffset + j);
						if(lHalf != null) {
							cMedia.PlayFirstMx3(
								mSession, mAct, mVF, lHalf.mVP,
								lHalf.miLang, leCT, lHalf.msWrdMx, lHalf.msPhrMx,
								true, true, false,
								lHalf.meCont,
								false,
								mUnitOpt, mW.MediaForm, leControls,
								mControlBlock.EnableAudio,
								gV.nTriState.True
							);
						}
					}
				} else {
					cHalfConnect lHalf = leCT == gM.nCT.QU ? mCurHalfQU : mCurHalfAN;
					if(lHalf != null) {
						cMedia.PlayFirstMx3(
							mSession, mAct, mVF, lHalf.mVP,
							lHalf.miLang, leCT, lHalf.msWrdMx, lHalf.msPhrMx,
							true, true, false,
							lHalf.meCont,
							true,
							mUnitOpt, mW.MediaForm, leControls,
							mControlBlock.EnableAudio,
							gV.nTriState.True
						);
					}
				}
				break;
		}
	}

	/// <summary>
	/// Only buttons that are still disabled are updated; the question-side button is left alone in
	/// multiple choice.
	/// </summary>
	private void EnableAudio2() {
		bool lbEnable = false;
		if(mUnitOpt.meTrainType != gM.nTT.MChoice && !mControlBlock.Button(cControlBlock.nButton.AudioQ2).Enabled) {
			lbEnable = false;
			for(int j = 0; j < miCurQuCount; j++) {
				cHalfConnect lHalf = HalfOfPic(j);
				if(lHalf != null && lHalf.mVP.ContainsAudElem) {
					lbEnable = true;
					break;
				}
			}
			mControlBlock.EnableAudioQ2(lbEnable, mTrainOpt);
		}
		if(!mControlBlock.Button(cControlBlock.nButton.AudioA2).Enabled) {
			for(int j = 0; j < miCurAnCount; j++) {
				cHalfConnect lHalf = HalfOfPic(miPicAnOffset + j);
				if(lHalf != null && lHalf.mVP.ContainsAudElem) {
					lbEnable = true;
					break;
				}
			}
			mControlBlock.EnableAudioA2(lbEnable, mTrainOpt);
		}
	}

	internal cHalfConnect HalfOfPic(int vjPic) {
		if(vjPic >= 0) {
			return mHalfOfPic[vjPic];
		}
		return null;
	}

	internal int SysGroupBoxLearned() {
		return mSysGroup.BoxLearned;
	}

	/// <summary>
	/// Connect accepts positions between the two columns (also over the pictures once a start is
	/// fixed) and next to them. View needs the position over a picture, and multiple choice next to
	/// an answer. Returns -1 when no slot matches.
	/// </summary>
	internal int PicOfMousePos(int viX_Px, int viY_Px, bool vbForMouseDown) {
		switch(mUnitOpt.meTrainType) {
			case gM.nTT.Connect:
				bool lMouseBetweenPictures = false;
				if(mCurLink.IsPicAEmptyOrTemporary) {
					lMouseBetweenPictures = mW.MousePosIsBetweenPics(viX_Px, viY_Px, 0, miPicAnOffset);
				} else {
					lMouseBetweenPictures = mW.MousePosIsOverOrBetweenPics(viX_Px, viY_Px, 0, miPicAnOffset);
				}
				if(lMouseBetweenPictures) {
					if(mW.MousePosIsNextToPics(viX_Px, viY_Px, 0, miPicAnOffset, miCurQuCount - 1, mUnitOpt.mhConPicCount - 1)) {
						return mW.PicOfMousePos(viX_Px, viY_Px, 0, miCurQuCount, miPicAnOffset, miCurAnCount);
					}
				}
				break;
			case gM.nTT.View:
				for(int lj = 0; lj < miCurQuCount; lj++) {
					if(mW.MousePosIsOverPic(viX_Px, viY_Px, lj)) {
						return lj;
					}
				}
				for(int lj = miPicAnOffset; lj < miPicAnOffset + miCurAnCount; lj++) {
					if(mW.MousePosIsOverPic(viX_Px, viY_Px, lj)) {
						return lj;
					}
				}
				break;
			case gM.nTT.MChoice:
				for(int lj = miPicAnOffset; lj < miPicAnOffset + miCurAnCount; lj++) {
					if(mW.MousePosIsNextToPic(viX_Px, viY_Px, lj)) {
						return lj;
					}
				}
				break;
		}

		return -1;
	}

	public int UnitOptNConQu {
		get {
			return mUnitOpt.mhConQuCount;
		}
	}

	public int UnitOptNConAn {
		get {
			return mUnitOpt.mhConAnCount;
		}
	}

	public int UnitOptNConPic {
		get {
			return mUnitOpt.mhConPicCount;
		}
	}

	public bool UnitOptIsTraz {
		get {
			return mUnitOpt.IsTraz;
		}
	}

	/// <summary>
	/// Label text for a slot, from the same key maps that KeyPressCmd uses.
	/// </summary>
	public string KeyCodeTextQu(int vjIPic) {
		switch(mUnitOpt.meTrainType) {
			case gM.nTT.Connect:
				if(mTrainOpt.mbConnectAlphaKeys) {
					return msKeysAlphaLeft[vjIPic].ToString();
				} else {
					return msKeysNumLR[vjIPic].ToString();
				}
			case gM.nTT.View:
				return msKeysNumLR[vjIPic].ToString();
			case gM.nTT.MChoice:
				return "";
			default:
				gM.UnexpectedCase("");
				return "";
		}
	}

	public string KeyCodeTextAn(int vjIPic) {
		switch(mUnitOpt.meTrainType) {
			case gM.nTT.Connect:
				if(mTrainOpt.mbConnectAlphaKeys) {
					return msKeysAlphaRight[vjIPic].ToString();
				} else {
					return msKeysNumLR[vjIPic].ToString();
				}
			case gM.nTT.View:
			case gM.nTT.MChoice:
				return msKeysNumLR[vjIPic].ToString();
			default:
				gM.UnexpectedCase("");
				return "";
		}
	}

	/// <summary>
	/// Multiple choice lays out the answers in a grid, either with a fixed column count or with
	/// columns derived from the row option; other types use one column per slot of the larger side.
	/// </summary>
	public int LayoutPicColCount {
		get {
			if(mUnitOpt.meTrainType == gM.nTT.MChoice) {
				if(mTrainOpt.mbUseMcCols) {
					return Math.Min(mUnitOpt.mhConAnCount - 1, mTrainOpt.miMcCols);
				} else {
					return gV.DivFloor(mUnitOpt.mhConAnCount - 1, mTrainOpt.miMcRows) + 1;
				}
			} else {
				return Math.Max(mUnitOpt.mhConQuCount, mUnitOpt.mhConAnCount);
			}
		}
	}

	public int LayoutPicRowCount {
		get {
			if(mUnitOpt.meTrainType == gM.nTT.MChoice) {
				// The leading 1 is the question row above the answer grid.
				return 1 + gV.DivFloor(mUnitOpt.mhConAnCount - 1, LayoutPicColCount) + 1;
			} else { // Connect, View
				return 2;
			}
		}
	}

	public int LayoutArgsInsetMax {
		get {
			return Math.Max(
				mVPLayoutArgsQU.miInsetX_Px,
				mVPLayoutArgsAN.miInsetX_Px
			);
		}
	}

	public void LayoutArgsSetInset(Size vsizPicColLeftClientSize, Size vsizPicColRightClientSize) {
		mVPLayoutArgsQU.SetInsetAccordingToPicSize(vsizPicColLeftClientSize);
		mVPLayoutArgsAN.SetInsetAccordingToPicSize(vsizPicColRightClientSize);
	}

	public void LayoutGame() {
		if(mGame != null) {
			mGame.Layout();
		}
	}

	public void ClearRecResult() {
		meRecResult = nRecResult.None;
	}

	public void ClearPicConnect() {
		mbPicConnectClear = true;
	}

	public void Positions2() {
		MakeLblInfoCapts(true);
		ControlVis();
		if(mbAbfRunning) {
			InitChapter();
		}
		mW.FrmResumeLayout();
		mW.FrmRefresh();

		if(mbAbfRunning) {
			if(mUnitOpt.IsExamOrView) {
				mExam.PicInvalidate();
			} else {
				mGraphStateLearn.Visible = false;
				mGraphUI.Init(mSession, gM.nSysType.Learn, mSysGroup.BoxCount, false, false, 3);
				mGraphStateLearn.NoHighlight();
				mGraphStateLearn.Visible = true;
				mGraphUI.PicInvalidate();
			}
		}

		if(mGame != null) {
			if(mTrainOpt.mbTrazMaximize && !mbGameRunning) {
				mGame.SendToBack();
			} else {
				mGame.BringToFront();
			}
		}
	}

	public cHelp.nTopic HelpTopic {
		get {
			switch(mUnitOpt.meTrainType) {
				case gM.nTT.View:
					return cHelp.nTopic.View;
				case gM.nTT.Connect:
					return cHelp.nTopic.Connect;
				case gM.nTT.MChoice:
					return cHelp.nTopic.MultipleChoice;
				default:
					gM.UnexpectedCase("");
					return cHelp.nTopic.View;
			}
		}
	}

	/// <summary>
	/// Returns whether the frame symbol was handled; Print is accepted without action.
	/// </summary>
	public bool SymbolClicked(Frame.cFrame.nGen veGen) {
		switch(veGen) {
			case Frame.cFrame.nGen.Back:
				Cancel(null, false);
				return true;
			case Frame.cFrame.nGen.Pause:
				Pause();
				return true;
			case Frame.cFrame.nGen.Stat:
				SwitchBoxStat();
				return true;
			case Frame.cFrame.nGen.IpaQU:
			case Frame.cFrame.nGen.IpaAN:
			case Frame.cFrame.nGen.TextQU:
			case Frame.cFrame.nGen.TextAN:
				RefreshTextAndIpa();
				return true;
			case Frame.cFrame.nGen.TrazFullScreen:
				RestorePictures();
				return true;
			case Frame.cFrame.nGen.Print:
				return true;
			default:
				return false;
		}
	}

	public string Title {
		get {
			if(mUnitOpt != null) {
				return mUnitOpt.NameOfTrainType(mUI);
			}
			return "";
		}
	}

	private cVPLayoutArgs LayoutArgs(gM.nCT veCT) {
		switch(veCT) {
			case gM.nCT.QU: return mVPLayoutArgsQU;
			default: return mVPLayoutArgsAN;
		}
	}

	/// <summary>
	/// Bit 0 of the side's style turns the border on; bit 1 selects the coloured background in
	/// PicTextBackColor.
	/// </summary>
	public bool PicTextShowBorder(gM.nCT veCT) {
		return (PicTextStyle(veCT) & 1) != 0;
	}

	private int PicTextStyle(gM.nCT veCT) {
		switch(veCT) {
			case gM.nCT.QU: return mTrainOpt.StyleConQ(mVF);
			case gM.nCT.AN: return mTrainOpt.StyleConA(mVF);
			default: gM.UnexpectedCase(""); return 0;
		}
	}

	public Color PicTextBackColor(gM.nCT veCT) {
		if((PicTextStyle(veCT) & 2) != 0) {
			return PicTextBackColor2(veCT);
		} else {
			return mSession.mColors.Col(cColors.nType.SystemControl);
		}
	}

	private Color PicTextBackColor2(gM.nCT veCT) {
		if(gM.Skin.V7) {
			return cSkin.moVOC_TEXT_BACK;
		}
		switch(veCT) {
			case gM.nCT.QU:
				if(mUnitOpt.meTrainType == gM.nTT.MChoice) {
					return mSession.mColors.Col(cColors.nType.GapCur);
				} else {
					return mSession.mColors.Col(cColors.nType.TrainTextQU);
				}
			case gM.nCT.AN: return mSession.mColors.Col(cColors.nType.TrainTextAN);
			default: gM.UnexpectedCase(""); return mSession.mColors.Col(cColors.nType.SystemControl);
		}
	}

	/// <summary>
	/// Only in tutorial units with a known multiple-choice voc. After confirmation the entry is
	/// marked as out, and a training run moves on as if the entry were learned.
	/// </summary>
	public void MmuTutRemove() {
		int lVocID = CurMChoiceVocID;
		if(lVocID <= 0 || !mUnitOpt.mbIsTutUnit || mAct?.mTutResults == null) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return;
		}
		if (mUI.MsgBoxWithProgramTitle(mUI.Res(10455, "Möchten Sie diesen V+eintrag aus dem Tutorium streichen?"), cOS.MessageBoxButtons.YesNoCancel) != cOS.DialogResult.Yes) {
			return;
		}
		mAct.mTutResults.ItemOfVocID(lVocID, true).SetOut();
		if(!mUnitOpt.IsExam) {
			CmdLearned2();
		}
	}

	/// <summary>
	/// Returns 0 unless a multiple-choice question is loaded and its Abf number lies inside the
	/// list.
	/// </summary>
	private int CurMChoiceVocID {
		get {
			if(mUnitOpt == null || mUnitOpt.meTrainType != gM.nTT.MChoice || mHalfQU[0] == null) {
				return 0;
			}
			int lj = mHalfQU[0].miAbfNum;
			if(mAbfs == null || lj >= mAbfs.mAbf.Length) {
				return 0;
			}
			return mAbfs.mAbf[lj].miVocID;
		}
	}
	#endregion Miscellaneous
}

}
