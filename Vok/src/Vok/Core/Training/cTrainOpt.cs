/*
 * Holds the user's training options and maps each one to a fixed numbered slot in the typed arrays
 * of the base cOpt class (flags, shorts, ints, colors, floats, doubles, strings and a date), with
 * WriteToArrays and ReadFromArrays as exact mirrors of one layout. SetPrefs fills in defaults that
 * depend on publisher, access type, product version and platform. UpgradeFrom patches values
 * loaded from files older than given file versions. Shortcut keys live in two parallel arrays
 * indexed by nKey; they are set through SetKey and looked up by Key and KeyMatch. Several getters
 * let the global access object or a cVF override a stored option without changing it.
 */
using System;
using System.Drawing;
using Vok.Core.Access;
using Vok.Core.Med;
using Vok.Core.UI;
using Vok.Core.Upgrade;
using Vok.Core.User;
using Vok.Core.VF;
using Vok.Core.VP;

namespace Vok.Core.Training
{
  public class cTrainOpt : cOpt
  {

    /// <summary>
    /// Modifier values are bit flags: ShortcutKeyDisplayString tests them with &amp;, and they are
    /// combined by addition, so Shift plus Ctrl is 1 + 2 = 3. KeyMatch compares the whole value, so
    /// a key bound with 3 does not match a press that carries only 2.
    /// </summary>
    private const short mhMODIFIER_NONE     = 0;
    private const short mhMODIFIER_SHIFT    = 1;
    private const short mhMODIFIER_CTRL     = 2;
    private const short mhMODIFIER_ALT      = 4;
    private const short mhMODIFIER_SHIFT_CTRL  = mhMODIFIER_SHIFT + mhMODIFIER_CTRL;

    /// <summary>
    /// 41 slots give one entry for each index from 0 to 40, the highest nKey value (BookOff). Slot
    /// 0 has no nKey, and Key never checks it.
    /// </summary>
    private const int   miKEY_COUNT_MAX     = 40 + 1;
    /// <summary>
    /// The first 33 key slots, indices 0 to 32 (up to Box9), are stored in one run of mhX slots;
    /// TabNext through BookOff go to a separate run at the end of WriteToArrays.
    /// </summary>
    private const int   miKEY_FIRST_CHUNK_SIZE  = 32 + 1;
    /// <summary>
    /// SetPrefs sets this many key slots to -1 before it assigns the default bindings.
    /// </summary>
    private const int   miKEY_COUNT_USED    = 41;

    /// <summary>
    /// These equal the values SetPrefs assigns: 2 for mhPosQa and the four question and answer
    /// panel styles, 10 and 24 for mfExpMinCon and mfExpMaxCon in the default branch without
    /// vbForTheo, and 1600 by 1200 for mhDeskSizeXCon and mhDeskSizeYCon.
    /// </summary>
    public const short mhPOS_QA_DEFAULT = 2;
    public const short mhSTYLE_QA_DEFAULT = 2;
    public const float mfEXP_MIN_DEFAULT = 10F;
    public const float mfEXP_MAX_DEFAULT = 24F;
    public const short mhLARGE_DESK_SIZE_X_DEFAULT = 1600;
    public const short mhLARGE_DESK_SIZE_Y_DEFAULT = 1200;

    /// <summary>
    /// Values of mhPosQa: question above or below the answer (0, 1), or beside it (2, 3). Short
    /// constants, as the field is a short.
    /// </summary>
    public static class nPosQA
    {
      public const short Que_a = 0, Ana_w = 1, Que_s = 2, Ana_s = 3;
    }

    /// <summary>
    /// Values of mhPosMc, the place of the choices: under or above the texts (0, 1), or beside
    /// them (2, 3).
    /// </summary>
    public static class nPosMc
    {
      public const short Under = 0, Above = 1, Left = 2, Right = 3;
    }

    /// <summary>
    /// Bits of the panel styles mhStyle...; the text panels have the border by default.
    /// </summary>
    public static class nStyleTS
    {
      public const short Border = 2;
    }

    /// <summary>
    /// Values of mhPosRtf, the place of the input line.
    /// </summary>
    public static class nPosRtf
    {
      public const short Under = 0, Above = 1, Right = 2;
    }

    /// <summary>
    /// Values of mhEqualizeScale; None leaves each panel at its own scale.
    /// </summary>
    public static class nEqualizeScale
    {
      public const short None = 0;
    }

    /// <summary>
    /// Shortcut actions. Each value is the index into mhKey and mhKeyModifier, so values must stay
    /// between 1 and miKEY_COUNT_MAX - 1, and each new action needs a slot in both WriteToArrays
    /// and ReadFromArrays. Key returns None when no binding matches.
    /// </summary>
    public enum nKey : int
    {
      None = -1,
      Solve = 1, Wrong = 2, Right = 3, Learned = 4, 
      Solve2 = 5, Wrong2 = 6, Right2 = 7, Learned2 = 8, 
      AddInfoQ1 = 9, AddInfoA1 = 10, AddSentQ1 = 11, AddSentA1 = 12, 
      AddInfoQ2 = 13, AddInfoA2 = 14, AddSentQ2 = 15, AddSentA2 = 16, 
      Record = 17, Replay = 18, 
      AudioQ1 = 19, AudioA1 = 20, AudioQ2 = 21, AudioA2 = 22, 
      Box0Supply = 23, 
      Box1 = 24, Box2 = 25, Box3 = 26, Box4 = 27, Box5 = 28, Box6 = 29, Box7 = 30, Box8 = 31,
      Box9 = 32,
      TabNext = 33, TabPrev = 34, 
      Enter = 35, TestEnter = 36, 
      RemoveFromTutorial = 37, 
      Delete = 38, 
      BookOn = 39, BookOff = 40
    }

    /// <summary>
    /// One flag per music train type, stored in mbX slots 65 to 84; SetPrefs turns on types 1 and 6
    /// and clears the rest.
    /// </summary>
    public bool[] mbMusicTrainType = new bool[20];
    /// <summary>
    /// Key code per nKey index, with its modifier at the same index in mhKeyModifier. After
    /// SetPrefs, -1 in both marks an action without a binding.
    /// </summary>
    public short[] mhKey = new short[miKEY_COUNT_MAX];
    private short[] mhKeyModifier = new short[miKEY_COUNT_MAX];

    public bool mbShowBox;
    public bool mbShowStat;
    public bool mbPosQaDict;
    public bool mbUseMcCols;
    public bool mbTrazMaximize;
    internal bool  mbTrazShowKeys;
    public bool mbSlowScrollUse;
    public bool mbAlignSent;
    public bool mbBoxAnim;
    public bool mbBoxShowNums;
    public bool mbInfoSymbols;
    public bool mbShowChapter;
    public bool mbMcSort;
    public bool mbAdjustPhrYPos;
    public bool mbAvoidLineBreaksInVLin;
    public bool mbTranslationActive;
    public bool mbTranslationIfSolved;
    public bool mbHideIpaPhr;
    /// <summary>
    /// Read through InputOn, RateLimitUse and RatePart, where an access override can take
    /// precedence over the stored value.
    /// </summary>
    private bool mbInputOn;
    public bool mbInputMarkPerm;
    public bool mbInputMarkShEnter;
    public bool mbSpecialCharVisible;
    public bool mbRateCapitals;
    private bool mbRateLimitUse;
    private bool mbRatePart;
    public bool mbRateTwins;
    public bool mbInputForms;    
    public bool mbJumpImmediately;
    public bool mbSplitFate;
    public bool mbSolveOmit;
    /// <summary>
    /// Read through LearnedVisible; SetPrefs sets it false for the Logisch access types and true
    /// for all others.
    /// </summary>
    private bool  mbLearnedVisible;
    internal bool  mbPlayAudioSuper;
    public bool   mbPlayPicStretch;
    public bool mbSolveShowsSent;
    public bool mbSolveShowsInfo;
    public bool mbControlsBackFwd;
    public bool mbAnswerLinesShow;
    public bool mbConnectAlphaKeys;
    public bool mbCrossSkipChars;
    public bool mbFrmMedShowMove;
    public bool mbRateAccents;
    public bool mbAlwaysDecodeMP3;
    public bool mbShowMedSymbolAud;
    public bool mbControlVisEdgesExam;
    public bool mbSuperDelayWhilePlaying;
    public bool mbConnectFinishPlayingQu;
    public bool mbViewPlayAll;
    public bool mbUseDirectXForWav;

    public bool mbPlayMx2Too;
    public bool mbPlayGrammarInfos;

    public bool mbBreakOn;
    public bool mbBreakGong;
    public bool mbSysChange;
    public bool mbSysChangeShow;
    public bool mbSysChangeSave;
    public bool mbMisThrowBack;
    /// <summary>
    /// The _OLD fields keep their slots in both array methods, so the layout stays the same.
    /// UpgradeFrom reads mhControlVis_OLD and the miCol values when converting older files.
    /// </summary>
    internal bool mbMixAbf_OLD;
    public bool mbMixMain;
    internal bool mbTutIncludeNew_OLD;
    internal bool mbTutRemarkOn_OLD;
    internal bool mbTutBlink_OLD;
    public bool mbAutoSaveUnit;
    public bool mbMisExtra;
    internal bool mbTutFillLearned_OLD;

    public bool mbMusicTrain;
    public bool mbMusicHapi;
    public bool mbMusicBreak;
    public bool mbMusicBreakFinish;
    public bool mbMusicSession;

    public short mhPosControlAbf;
    public short mhPosControlCon;
    public short mhPosQa;
    public short mhPosRtf;
    public short mhPosMc;


    public short mhPosBoxAbf;
    public short mhPosBoxCon;
    public short mhPosStatAbf;
    public short mhPosStatCon;


    /// <summary>
    /// Panel styles. StatBackColor reads mhStyleStat: 0 and 1 take the system control color, 2 and
    /// 3 the statistics color.
    /// </summary>
    public short mhStyleAbfQ;
    public short mhStyleAbfA;
    public short mhStyleConQ;
    public short mhStyleConA;
    public short mhStyleRtf;
    public short mhStyleMc;

    public short mhStyleBox;

    public short mhStyleStat;


    public short mhMcSizeH;

    public short mhMcSizeV;

    public short mhMcLayout;

    public short mhSpeakHapiSize;


    /// <summary>
    /// Alignment values 0 to 8, decoded by AlignX and AlignY. The default 4 centers both ways; 3 is
    /// left-aligned and vertically centered.
    /// </summary>
    public short mhAlignQAbf;

    public short mhAlignQCon;
    public short mhAlignQGap;

    public short mhAlignAAbf;

    public short mhAlignACon;
    public short mhAlignAGap;



    public short mhDispInfoAbf;

    public short mhDispInfoCon;
    public short mhDispInfoGap;
    public short mhDispSentAbf;

    public short mhDispSentCon;
    public short mhDispSentGap;

    /// <summary>
    /// Read through the DeskSize getters, which a cVF can only enlarge.
    /// </summary>
    public short mhDeskSizeXCon;
    public short mhDeskSizeYCon;
    public short mhDeskSizeXAbf;
    public short mhDeskSizeYAbf;
    public short mhDeskSizeXGap;
    public short mhDeskSizeYGap;

    public short mhEqualizeScale;

    public short mhRateStyle;
    /// <summary>
    /// Read through RateLimit, where a non-negative access override wins; SetPrefs gives 80.
    /// </summary>
    private short mhRateLimit;

    internal short   mhControlVis_OLD;
    public short  mhControlVisEdgesFormGap;
    public short  mhControlVisSymbols;

    /// <summary>
    /// Eleven entries in mhX 108 to 118. SetPrefs sets entries 0 to 4. UpgradeFrom reads entry 0 to
    /// derive audio modes for files before 20030.
    /// </summary>
    public short[] mhPlayMode = new short[11];

    /// <summary>
    /// Six values per array, stored in mhX 126 to 149 in the order garbage Abf, garbage Conn, limit
    /// Abf, limit Conn. SetPrefs gives -32 to each garbage entry and 80 to each limit.
    /// </summary>
    public short[] mhHapiGarbageAbf  = new short[6];
    public short[] mhHapiGarbageConn = new short[6];
    public short[] mhHapiLimitAbf    = new short[6];
    public short[] mhHapiLimitConn   = new short[6];

    /// <summary>
    /// Read through AbfMisMode, where a non-negative access override wins.
    /// </summary>
    private short    mhAbfMisMode;
    public short    mhSysChangeGoal;

    public short mhMisCountFirst;
    public short mhSpellMisMin;
    public short mhSpellMisMax;
    public short mhWindowMaximize;
    public short mhAutoSaveUnitMin;
    public short mhFrmMedShowPos;
    public short mhFrmMedShowSize;
    /// <summary>
    /// Read through the Exp getters, where a cVF may replace them with one shared min and max.
    /// </summary>
    public float mfExpMinAbf;
    public float mfExpMaxAbf;
    public float mfExpMinCon;
    public float mfExpMaxCon;
    public float mfExpMinGap;
    public float mfExpMaxGap;
    public float mfSlowScrollTime;
    public float mfBoxAnimLen;

    public float mfPlayAudioDelay;
    public float mfPlayAudioDelayClick;
    public float mfBreakMin;
    public float mfBreakSec;
    public float mfPlayAudioDelayBetween;
    public float mfNoise;
    public float mfGateCloseWidth;
    public float mfRtfInputFontSize;
    public float mfEnlargeButtonsX;
    public float mfEnlargeButtonsY;

    public double mdTrazKeyLock;
    public double mdTrazGameSleep;

    /// <summary>
    /// 26 entries in mhX 160 to 185. SetPrefs and UpgradeFrom assign only indices 0 to 12.
    /// </summary>
    public short[] mhAudioPlayMode = new short[26];

    /// <summary>
    /// Two strings in msX 1 and 2; SetPrefs sets both to empty.
    /// </summary>
    public string[] msMusicDisable = new string[2];
    internal string msMusicImportDiry;

    public string msSuppressAudioLang;
    public string msMicrophone;

    /// <summary>
    /// Colors held as ints from older files. For files older than 30000, UpgradeFrom converts each
    /// one that differs from a publisher-specific value into the matching mo..._OLD Color through
    /// gV2.ColOfIntVT2.
    /// </summary>
    internal int miColQ_OLD;
    internal int miColA_OLD;
    internal int miColRtf_OLD;
    internal int miColMc_OLD;
    internal int miColBox_OLD;
    internal int miColStat_OLD;
    public int miMcRows;
    public int miMcCols;
    public int miMusicVolumeTrain;
    /// <summary>
    /// Private; written by SetMusicVolumeHapi and read by MusicVolumeHapi.
    /// </summary>
    private int miMusicVolumeHapi;
    public int   miSortWrdAndPhr;
    public int miMusicVolumeBreak;
    public int miMusicVolumeSession;
    public int   miTrazBallSpeed;
    public int   miTrazBatSpeed;

    public Color moTextQU_OLD;
    public Color moTextAN_OLD;
    public Color moTextMC_OLD;
    public Color moRtfInput_OLD;
    public Color moPicSys_OLD;
    public Color moStat_OLD;

    /// <summary>
    /// SetPrefs sets gV.DtmMinValue. UpgradeFrom resets it to that same value for files before
    /// 40030 whose mfNoise is above 0.008.
    /// </summary>
    public DateTime mtNoiseRecorded;

    /// <summary>
    /// Stored as an int in miX[16].
    /// </summary>
    public Vok.Core.Med.Wav.cWavFile.nPaintStyle meWavFilePaintStyle;

    public cTrainOpt() : base(cOpt.nSepLevel_OLD.L1, 104, 0, 204, 16, 6, 0, 18, 2, 1, 0, 0, 5, 0, 0, nLoadPreparation.SetPrefs, gM.nVersion.V3, true)
    {

    }

    /// <summary>
    /// Copies every option into its fixed slot: flags into mbX 1 to 104, shorts into mhX 1 to 204,
    /// ints into miX 1 to 16, colors into moX 1 to 6, floats into mfX 1 to 18, doubles into mdX 1
    /// and 2, strings into msX 1 to 5 and the date into mtX[1]. Slot 0 and the gaps between runs
    /// are not written. ReadFromArrays must use the same index for each field, or values come back
    /// in the wrong fields.
    /// </summary>
    protected override void WriteToArrays()
    {

      mbX[1] = mbShowBox;
      mbX[2] = mbShowStat;
      mbX[3] = mbPosQaDict;
      mbX[4] = mbUseMcCols;
      mbX[10] = mbSlowScrollUse;
      mbX[11] = mbAlignSent;
      mbX[12] = mbBoxAnim;
      mbX[13] = mbBoxShowNums;
      mbX[14] = mbInfoSymbols;
      mbX[15] = mbShowChapter;
      mbX[16] = mbMcSort;
      mbX[20] = mbInputOn;
      mbX[21] = mbInputMarkPerm;
      mbX[22] = mbInputMarkShEnter;
      mbX[23] = mbSpecialCharVisible;
      mbX[24] = mbRateCapitals;
      mbX[25] = mbRateLimitUse;
      mbX[26] = mbRatePart;
      mbX[27] = mbJumpImmediately;
      mbX[28] = mbSplitFate;
      mbX[29] = mbSolveOmit;
      mbX[30] = mbPlayAudioSuper;
      mbX[31] = mbPlayPicStretch;
      mbX[32] = mbSolveShowsSent;
      mbX[33] = mbSolveShowsInfo;
      mbX[34] = mbControlsBackFwd;
      mbX[35] = mbAnswerLinesShow;
      mbX[36] = mbConnectAlphaKeys;
      mbX[37] = mbCrossSkipChars;
      mbX[38] = mbFrmMedShowMove;
      mbX[39] = mbRateAccents;
      mbX[40] = mbBreakOn;
      mbX[41] = mbBreakGong;
      mbX[42] = mbSysChange;
      mbX[43] = mbSysChangeShow;
      mbX[44] = mbSysChangeSave;
      mbX[45] = mbMisThrowBack;
      mbX[46] = mbMixAbf_OLD;
      mbX[47] = mbMixMain;
      mbX[48] = mbTutIncludeNew_OLD;
      mbX[49] = mbTutRemarkOn_OLD;
      mbX[50] = mbTutBlink_OLD;
      mbX[51] = mbAutoSaveUnit;
      mbX[52] = mbMisExtra;
      mbX[53] = mbTutFillLearned_OLD;

      mbX[60] = mbMusicTrain;
      mbX[61] = mbMusicBreak;
      mbX[62] = mbMusicBreakFinish;
      mbX[63] = mbMusicSession;

      // The loop bound follows the array length. With 20 types the run is mbX 65 to 84, ending
      // just before mbRateTwins at 85, so a longer mbMusicTrainType would overwrite that slot.
      for (int iType = 0; iType < mbMusicTrainType.Length; iType++)
      {
        mbX[65 + iType] = mbMusicTrainType[iType];
      }

      mbX[85] = mbRateTwins;
      mbX[86] = mbAlwaysDecodeMP3;
      mbX[87] = mbAdjustPhrYPos;
      mbX[88] = mbShowMedSymbolAud;
      mbX[89] = mbTranslationActive;
      mbX[90] = mbTranslationIfSolved;
      mbX[91] = mbControlVisEdgesExam;
      mbX[92] = mbSuperDelayWhilePlaying;
      mbX[93] = mbLearnedVisible;

      mbX[94] = mbTrazMaximize;
      mbX[95] = mbTrazShowKeys;
      mbX[96] = mbHideIpaPhr;
      mbX[97] = mbPlayMx2Too;
      mbX[98] = mbViewPlayAll;
      mbX[99] = mbMusicHapi;
      mbX[100] = mbUseDirectXForWav;
      mbX[101] = mbAvoidLineBreaksInVLin;
      mbX[102] = mbPlayGrammarInfos;
      mbX[103] = mbInputForms;
      mbX[104] = mbConnectFinishPlayingQu;

      mhX[1] = mhPosControlAbf;
      mhX[2] = mhPosControlCon;
      mhX[3] = mhPosQa;
      mhX[4] = mhPosRtf;
      mhX[5] = mhPosMc;
      mhX[6] = mhPosBoxAbf;
      mhX[7] = mhPosBoxCon;
      mhX[8] = mhPosStatAbf;
      mhX[9] = mhPosStatCon;
      mhX[10] = mhStyleAbfQ;
      mhX[11] = mhStyleAbfA;
      mhX[12] = mhStyleConQ;
      mhX[13] = mhStyleConA;
      mhX[14] = mhStyleRtf;
      mhX[15] = mhStyleMc;
      mhX[16] = mhStyleBox;
      mhX[17] = mhStyleStat;
      mhX[18] = mhMcSizeH;
      mhX[19] = mhMcSizeV;
      mhX[20] = mhMcLayout;
      mhX[25] = mhAlignQAbf;
      mhX[26] = mhAlignQCon;
      mhX[27] = mhAlignAAbf;
      mhX[28] = mhAlignACon;
      mhX[29] = mhDispInfoAbf;
      mhX[30] = mhDispInfoCon;
      mhX[31] = mhDispSentAbf;
      mhX[32] = mhDispSentCon;
      mhX[33] = mhDeskSizeXCon;
      mhX[34] = mhDeskSizeYCon;
      mhX[35] = mhDeskSizeXAbf;
      mhX[36] = mhDeskSizeYAbf;
      mhX[37] = mhEqualizeScale;
      mhX[40] = mhRateStyle;
      mhX[41] = mhRateLimit;

      // Key codes of indices 0 to 32 go to mhX 42 to 74 and their modifiers to mhX 75 to 107. For
      // example, Solve (1) lands in mhX[43] and its modifier in mhX[76].
      for (int iKEY = 0; iKEY < miKEY_FIRST_CHUNK_SIZE; iKEY++)
      {
        mhX[42 + iKEY] = mhKey[iKEY];
      }

      for (int iKEY = 0; iKEY < miKEY_FIRST_CHUNK_SIZE; iKEY++)
      {
        mhX[75 + iKEY] = mhKeyModifier[iKEY];
      }

      // Eleven play modes fill mhX 108 to 118, just below mhControlVis_OLD at 119.
      for (int iPlayMode = 0; iPlayMode < mhPlayMode.Length; iPlayMode++)
      {
        mhX[108 + iPlayMode] = mhPlayMode[iPlayMode];
      }

      mhX[119] = mhControlVis_OLD;
      mhX[120] = mhAbfMisMode;
      mhX[125] = mhSysChangeGoal;

      // 126-149 sind die Hapi-Parameter
      for (int iIndex = 0; iIndex < mhHapiGarbageAbf.Length; iIndex++)
      {
        mhX[126 + iIndex] = mhHapiGarbageAbf[iIndex];
      }

      for (int iIndex = 0; iIndex < mhHapiGarbageConn.Length; iIndex++)
      {
        mhX[132 + iIndex] = mhHapiGarbageConn[iIndex];
      }

      for (int iIndex = 0; iIndex < mhHapiLimitAbf.Length; iIndex++)
      {
        mhX[138 + iIndex] = mhHapiLimitAbf[iIndex];
      }

      for (int iIndex = 0; iIndex < mhHapiLimitConn.Length; iIndex++)
      {
        mhX[144 + iIndex] = mhHapiLimitConn[iIndex];
      }

      mhX[150] = mhMisCountFirst;
      mhX[151] = mhSpellMisMin;
      mhX[152] = mhSpellMisMax;
      mhX[153] = mhWindowMaximize;
      mhX[154] = mhAutoSaveUnitMin;

      // 26 audio modes fill mhX 160 to 185, ending before mhFrmMedShowPos at 186.
      for (int iIndex = 0; iIndex < mhAudioPlayMode.Length; iIndex++)
      {
        mhX[160 + iIndex] = mhAudioPlayMode[iIndex];
      }

      mhX[186] = mhFrmMedShowPos;
      mhX[187] = mhFrmMedShowSize;
      mhX[188] = mhAlignQGap;
      mhX[189] = mhAlignAGap;
      mhX[190] = mhDispInfoGap;
      mhX[191] = mhDispSentGap;
      mhX[192] = mhDeskSizeXGap;
      mhX[193] = mhDeskSizeYGap;
      mhX[194] = mhControlVisEdgesFormGap;
      mhX[195] = mhControlVisSymbols;
      mhX[196] = mhSpeakHapiSize;

      // Key codes for indices 33 to 40, TabNext to BookOff, continue at mhX 197 to 204, after the
      // first run of 33.
      mhX[197] = mhKey[32 + 1];
      mhX[198] = mhKey[32 + 2];
      mhX[199] = mhKey[32 + 3];
      mhX[200] = mhKey[32 + 4];
      mhX[201] = mhKey[32 + 5];
      mhX[202] = mhKey[32 + 6];
      mhX[203] = mhKey[32 + 7];
      mhX[204] = mhKey[32 + 8];

      miX[1] = miColQ_OLD;
      miX[2] = miColA_OLD;
      miX[3] = miColRtf_OLD;
      miX[4] = miColMc_OLD;
      miX[5] = miColBox_OLD;
      miX[6] = miColStat_OLD;
      miX[7] = miMcRows;
      miX[8] = miMcCols;
      miX[9] = miMusicVolumeTrain;
      miX[10] = miMusicVolumeHapi;
      miX[11] = miSortWrdAndPhr;
      miX[12] = miTrazBallSpeed;
      miX[13] = miTrazBatSpeed;
      miX[14] = miMusicVolumeBreak;
      miX[15] = miMusicVolumeSession;
      miX[16] = (int)meWavFilePaintStyle;

      moX[1] = moTextQU_OLD;
      moX[2] = moTextAN_OLD;
      moX[3] = moTextMC_OLD;
      moX[4] = moRtfInput_OLD;
      moX[5] = moPicSys_OLD;
      moX[6] = moStat_OLD;
      mfX[1] = mfExpMinAbf;
      mfX[2] = mfExpMaxAbf;
      mfX[3] = mfExpMinCon;
      mfX[4] = mfExpMaxCon;
      mfX[5] = mfSlowScrollTime;
      mfX[6] = mfBoxAnimLen;
      mfX[7] = mfPlayAudioDelay;
      mfX[8] = mfPlayAudioDelayClick;
      mfX[9] = mfBreakMin;
      mfX[10] = mfBreakSec;
      mfX[11] = mfPlayAudioDelayBetween;
      mfX[12] = mfExpMinGap;
      mfX[13] = mfExpMaxGap;
      mfX[14] = mfNoise;
      mfX[15] = mfGateCloseWidth;
      mfX[16] = mfRtfInputFontSize;
      mfX[17] = mfEnlargeButtonsX;
      mfX[18] = mfEnlargeButtonsY;
      mdX[1] = mdTrazKeyLock;
      mdX[2] = mdTrazGameSleep;

      // The two entries take msX 1 and 2, so msMusicImportDiry follows at 3.
      for (int iIndex = 0; iIndex < msMusicDisable.Length; iIndex++)
      {
        msX[1 + iIndex] = msMusicDisable[iIndex];
      }

      msX[3] = msMusicImportDiry;

      msX[4] = msSuppressAudioLang;
      msX[5] = msMicrophone;
      mtX[1] = mtNoiseRecorded;
    }

    protected override void SetObjects()
    {
    }

    /// <summary>
    /// Mirrors WriteToArrays slot for slot. The version arguments are not used in this method.
    /// </summary>
    protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
    {

      mbShowBox = mbX[1];
      mbShowStat = mbX[2];
      mbPosQaDict = mbX[3];
      mbUseMcCols = mbX[4];
      mbSlowScrollUse = mbX[10];
      mbAlignSent = mbX[11];
      mbBoxAnim = mbX[12];
      mbBoxShowNums = mbX[13];
      mbInfoSymbols = mbX[14];
      mbShowChapter = mbX[15];
      mbMcSort = mbX[16];
      mbInputOn = mbX[20];
      mbInputMarkPerm = mbX[21];
      mbInputMarkShEnter = mbX[22];
      mbSpecialCharVisible = mbX[23];
      mbRateCapitals = mbX[24];
      mbRateLimitUse = mbX[25];
      mbRatePart = mbX[26];
      mbJumpImmediately = mbX[27];
      mbSplitFate = mbX[28];
      mbSolveOmit = mbX[29];
      mbPlayAudioSuper = mbX[30];
      mbPlayPicStretch = mbX[31];
      mbSolveShowsSent = mbX[32];
      mbSolveShowsInfo = mbX[33];
      mbControlsBackFwd = mbX[34];
      mbAnswerLinesShow = mbX[35];
      mbConnectAlphaKeys = mbX[36];
      mbCrossSkipChars = mbX[37];
      mbFrmMedShowMove = mbX[38];
      mbRateAccents = mbX[39];
      mbBreakOn = mbX[40];
      mbBreakGong = mbX[41];
      mbSysChange = mbX[42];
      mbSysChangeShow = mbX[43];
      mbSysChangeSave = mbX[44];
      mbMisThrowBack = mbX[45];
      mbMixAbf_OLD = mbX[46];
      mbMixMain = mbX[47];
      mbTutIncludeNew_OLD = mbX[48];
      mbTutRemarkOn_OLD = mbX[49];
      mbTutBlink_OLD = mbX[50];
      mbAutoSaveUnit = mbX[51];
      mbMisExtra = mbX[52];
      mbTutFillLearned_OLD = mbX[53];

      mbMusicTrain = mbX[60];
      mbMusicBreak = mbX[61];
      mbMusicBreakFinish = mbX[62];
      mbMusicSession = mbX[63];

      for (int iType = 0; iType < mbMusicTrainType.Length; iType++)
      {
        mbMusicTrainType[iType] = mbX[65 + iType];
      }

      mbRateTwins = mbX[85];
      mbAlwaysDecodeMP3 = mbX[86];
      mbAdjustPhrYPos = mbX[87];
      mbShowMedSymbolAud = mbX[88];
      mbTranslationActive = mbX[89];
      mbTranslationIfSolved = mbX[90];
      mbControlVisEdgesExam = mbX[91];
      mbSuperDelayWhilePlaying = mbX[92];
      mbLearnedVisible = mbX[93];

      mbTrazMaximize = mbX[94];
      mbTrazShowKeys = mbX[95];
      mbHideIpaPhr = mbX[96];
      mbPlayMx2Too = mbX[97];
      mbViewPlayAll = mbX[98];
      mbMusicHapi = mbX[99];
      mbUseDirectXForWav = mbX[100];
      mbAvoidLineBreaksInVLin = mbX[101];
      mbPlayGrammarInfos = mbX[102];
      mbInputForms = mbX[103];
      mbConnectFinishPlayingQu = mbX[104];

      mhPosControlAbf = mhX[1];
      mhPosControlCon = mhX[2];
      mhPosQa = mhX[3];
      mhPosRtf = mhX[4];
      mhPosMc = mhX[5];
      mhPosBoxAbf = mhX[6];
      mhPosBoxCon = mhX[7];
      mhPosStatAbf = mhX[8];
      mhPosStatCon = mhX[9];
      mhStyleAbfQ = mhX[10];
      mhStyleAbfA = mhX[11];
      mhStyleConQ = mhX[12];
      mhStyleConA = mhX[13];
      mhStyleRtf = mhX[14];
      mhStyleMc = mhX[15];
      mhStyleBox = mhX[16];
      mhStyleStat = mhX[17];
      mhMcSizeH = mhX[18];
      mhMcSizeV = mhX[19];
      mhMcLayout = mhX[20];
      mhAlignQAbf = mhX[25];
      mhAlignQCon = mhX[26];
      mhAlignAAbf = mhX[27];
      mhAlignACon = mhX[28];
      mhDispInfoAbf = mhX[29];
      mhDispInfoCon = mhX[30];
      mhDispSentAbf = mhX[31];
      mhDispSentCon = mhX[32];
      mhDeskSizeXCon = mhX[33];
      mhDeskSizeYCon = mhX[34];
      mhDeskSizeXAbf = mhX[35];
      mhDeskSizeYAbf = mhX[36];
      mhEqualizeScale = mhX[37];
      mhRateStyle = mhX[40];
      mhRateLimit = mhX[41];

      // Restores key codes 0 to 32 and their modifiers from the same two runs that WriteToArrays
      // fills.
      for (int iKEY = 0; iKEY < miKEY_FIRST_CHUNK_SIZE; iKEY++)
      {
        mhKey[iKEY] = mhX[42 + iKEY];
      }

      for (int iKEY = 0; iKEY < miKEY_FIRST_CHUNK_SIZE; iKEY++)
      {
        mhKeyModifier[iKEY] = mhX[75 + iKEY];
      }

      for (int iPlayMode = 0; iPlayMode < mhPlayMode.Length; iPlayMode++)
      {
        mhPlayMode[iPlayMode] = mhX[108 + iPlayMode];
      }

      mhControlVis_OLD = mhX[119];
      mhAbfMisMode = mhX[120];
      mhSysChangeGoal = mhX[125];

      // 126-149 sind die Hapi-Parameter
      for (int iIndex = 0; iIndex < mhHapiGarbageAbf.Length; iIndex++)
      {
        mhHapiGarbageAbf[iIndex] = mhX[126 + iIndex];
      }

      for (int iIndex = 0; iIndex < mhHapiGarbageConn.Length; iIndex++)
      {
        mhHapiGarbageConn[iIndex] = mhX[132 + iIndex];
      }

      for (int iIndex = 0; iIndex < mhHapiLimitAbf.Length; iIndex++)
      {
        mhHapiLimitAbf[iIndex] = mhX[138 + iIndex];
      }

      for (int iIndex = 0; iIndex < mhHapiLimitConn.Length; iIndex++)
      {
        mhHapiLimitConn[iIndex] = mhX[144 + iIndex];
      }

      mhMisCountFirst = mhX[150];
      mhSpellMisMin = mhX[151];
      mhSpellMisMax = mhX[152];
      mhWindowMaximize = mhX[153];
      mhAutoSaveUnitMin = mhX[154];

      for (int iIndex = 0; iIndex < mhAudioPlayMode.Length; iIndex++)
      {
        mhAudioPlayMode[iIndex] = mhX[160 + iIndex];
      }

      mhFrmMedShowPos = mhX[186];
      mhFrmMedShowSize = mhX[187];
      mhAlignQGap = mhX[188];
      mhAlignAGap = mhX[189];
      mhDispInfoGap = mhX[190];
      mhDispSentGap = mhX[191];
      mhDeskSizeXGap = mhX[192];
      mhDeskSizeYGap = mhX[193];
      mhControlVisEdgesFormGap = mhX[194];
      mhControlVisSymbols = mhX[195];
      mhSpeakHapiSize = mhX[196];

      // Key codes for TabNext to BookOff come back from the run at mhX 197 to 204.
      mhKey[32 + 1] = mhX[197];
      mhKey[32 + 2] = mhX[198];
      mhKey[32 + 3] = mhX[199];
      mhKey[32 + 4] = mhX[200];
      mhKey[32 + 5] = mhX[201];
      mhKey[32 + 6] = mhX[202];
      mhKey[32 + 7] = mhX[203];
      mhKey[32 + 8] = mhX[204];

      miColQ_OLD = miX[1];
      miColA_OLD = miX[2];
      miColRtf_OLD = miX[3];
      miColMc_OLD = miX[4];
      miColBox_OLD = miX[5];
      miColStat_OLD = miX[6];
      miMcRows = miX[7];
      miMcCols = miX[8];
      miMusicVolumeTrain = miX[9];
      miMusicVolumeHapi = miX[10];
      miSortWrdAndPhr = miX[11];
      miTrazBallSpeed = miX[12];
      miTrazBatSpeed = miX[13];
      miMusicVolumeBreak = miX[14];
      miMusicVolumeSession = miX[15];
      try { meWavFilePaintStyle = (Vok.Core.Med.Wav.cWavFile.nPaintStyle)miX[16]; } catch { meWavFilePaintStyle = Vok.Core.Med.Wav.cWavFile.nPaintStyle.WaveCurve; }

      moTextQU_OLD = moX[1];
      moTextAN_OLD = moX[2];
      moTextMC_OLD = moX[3];
      moRtfInput_OLD = moX[4];
      moPicSys_OLD = moX[5];
      moStat_OLD = moX[6];
      mfExpMinAbf = mfX[1];
      mfExpMaxAbf = mfX[2];
      mfExpMinCon = mfX[3];
      mfExpMaxCon = mfX[4];
      mfSlowScrollTime = mfX[5];
      mfBoxAnimLen = mfX[6];
      mfPlayAudioDelay = mfX[7];
      mfPlayAudioDelayClick = mfX[8];
      mfBreakMin = mfX[9];
      mfBreakSec = mfX[10];
      mfPlayAudioDelayBetween = mfX[11];
      mfExpMinGap = mfX[12];
      mfExpMaxGap = mfX[13];
      mfNoise = mfX[14];
      mfGateCloseWidth = mfX[15];
      mfRtfInputFontSize = mfX[16];
      mfEnlargeButtonsX = mfX[17];
      mfEnlargeButtonsY = mfX[18];
      mdTrazKeyLock = mdX[1];
      mdTrazGameSleep = mdX[2];

      for (int iIndex = 0; iIndex < msMusicDisable.Length; iIndex++)
      {
        msMusicDisable[iIndex] = msX[1 + iIndex];
      }

      msMusicImportDiry = msX[3];
      msSuppressAudioLang = msX[4];
      msMicrophone = msX[5];
      mtNoiseRecorded = mtX[1];
    }

    /// <summary>
    /// Publisher LKG gets the general defaults. BrVR and VR get the vbForTheo variant. Any
    /// other publisher is reported and leaves the fields untouched.
    /// </summary>
    public override void SetPrefs()
    {
      switch (gM.mAccess.Publisher)
      {
        case gM.nPublisher.LKG: SetPrefs(false); break;
        case gM.nPublisher.BrVR: case gM.nPublisher.VR: SetPrefs(true); break;
        default:
          gM.UnexpectedCase("");
          break;
      }
    }

    /// <summary>
    /// Resets every option with Clear, then assigns defaults; vbForTheo is true for the BrVR and VR
    /// publishers. Several values also depend on gM.mAccess.Type, the product version, the platform
    /// and whether the user can turn music off. The default keys come from the SetKey calls for
    /// Solve through Replay plus the three Update_ methods, so a fresh object gets the same keys as
    /// an old file that passed through UpgradeFrom.
    /// </summary>
    internal void SetPrefs(bool vbForTheo)
    {

      Clear();

      mhPosControlAbf = 1;
      mhPosControlCon = 1;
      mhPosQa = 2;
      mhPosRtf = 2;
      mhPosMc = 1;
      mhPosBoxAbf = 0;
      mhPosBoxCon = 0;
      mhPosStatAbf = 2;
      mhPosStatCon = 2;
      mhStyleAbfQ = 2;
      mhStyleAbfA = 2;
      mhStyleConQ = 2;
      mhStyleConA = 2;
      mhStyleRtf = 2;
      mhStyleMc = 0;
      mhStyleBox = 0;
      mhStyleStat = 0;
      mbShowBox = true;
      mbShowStat = true;
      mbPosQaDict = true;
      mhMcSizeH = 20;
      mhMcSizeV = 20;
      mhMcLayout = -1;
      mhSpeakHapiSize = 50;
      mbTrazMaximize = true;
      mbTrazShowKeys = false;
      mhAlignQAbf = 4;
      mhAlignQCon = 3;
      mhAlignQGap = 3;
      mhAlignAAbf = 4;
      mhAlignACon = 3;
      mhAlignAGap = 3;
      mhDispInfoAbf = 1;
      mhDispInfoCon = 1;
      mhDispInfoGap = 1;
      mhDispSentAbf = 1;
      mhDispSentCon = 1;
      mhDispSentGap = 1;
      mhDeskSizeXCon = 1600;
      mhDeskSizeYCon = 1200;
      if (vbForTheo)
      {
        mhDeskSizeXAbf = 1024;
        mhDeskSizeYAbf = 768;
      }
      else
      {
        mhDeskSizeXAbf = 1024;
        mhDeskSizeYAbf = 768;
      }
      mhDeskSizeXGap = 1280;
      mhDeskSizeYGap = 1024;
      mhEqualizeScale = 1;
      mbSlowScrollUse = true;
      mbAlignSent = true;
      mbBoxAnim = true;
      mbBoxShowNums = true;
      mbInfoSymbols = true;
      mbShowChapter = false;
      mbMcSort = false;
      mbHideIpaPhr = false;

      // The input line is on for LKG and off for BrVR and VR. The InputOn getter can still be
      // overridden by the access settings.
      mbInputOn = !vbForTheo;

      mbInputMarkPerm = true;
      mbInputMarkShEnter = true;
      mbSpecialCharVisible = true;
      mbAnswerLinesShow = false;
      mhRateStyle = 1;
      mbRateCapitals = true;
      mbRateAccents = true;
      mbRateLimitUse = true;
      mhRateLimit = 80;
      mbRatePart = true;
      mbRateTwins = true;
      mbInputForms = true;
      mbJumpImmediately = true;
      mbSplitFate = false;
      mbSolveOmit = false;

      // Learned cards are hidden for the Logisch full and test access types and shown for every
      // other type.
      switch (gM.mAccess.Type)
      {
        case cAccess.nType.Full_Logisch: case cAccess.nType.Test_Logisch_10Days: case cAccess.nType.Full_Logisch_USA: case cAccess.nType.Test_LogischUSA_10Days:
          mbLearnedVisible = false; break;
        case cAccess.nType.Demo_InMind: case cAccess.nType.Full_SchoolGrammars: default:
          mbLearnedVisible = true; break;
      }

      mbConnectAlphaKeys = false;
      mfRtfInputFontSize = 14;
      mfEnlargeButtonsX = 1;
      mfEnlargeButtonsY = 1;

      // Marks all 41 key slots as unbound, including slot 0, which no nKey uses, so only the keys
      // assigned below can match in Key.
      for (int iData = 0; iData < miKEY_COUNT_USED; iData++)
      {
        mhKey[iData] = -1;
        mhKeyModifier[iData] = -1;
      }
      // The plain arrow keys rate the card; the same arrows with Shift map to the second set of
      // rating actions.
      SetKey(nKey.Solve, cOS.nKeys.Down);
      SetKey(nKey.Wrong, cOS.nKeys.Left);
      SetKey(nKey.Right, cOS.nKeys.Right);
      SetKey(nKey.Learned, cOS.nKeys.Up);

      SetKey(nKey.Solve2, cOS.nKeys.Down, mhMODIFIER_SHIFT);
      SetKey(nKey.Wrong2, cOS.nKeys.Left, mhMODIFIER_SHIFT);
      SetKey(nKey.Right2, cOS.nKeys.Right, mhMODIFIER_SHIFT);
      SetKey(nKey.Learned2, cOS.nKeys.Up, mhMODIFIER_SHIFT);

      // Ctrl+R records and Ctrl+T replays.
      SetKey(nKey.Record, cOS.nKeys.R, mhMODIFIER_CTRL);
      SetKey(nKey.Replay, cOS.nKeys.T, mhMODIFIER_CTRL);

      // UpgradeFrom calls these three for older files too, so new and upgraded options get the
      // same bindings.
      Update_40042();
      Update_40102();
      Update_40138();

      mbSolveShowsSent = true;
      mbSolveShowsInfo = false;
      mbControlsBackFwd = false;
      mhControlVis_OLD = 2;
      mbControlVisEdgesExam = false;
      switch (gM.mAccess.Type)
      {
        case cAccess.nType.Full_VerbTables:
        case cAccess.nType.Full_SchoolGrammars: mhControlVisEdgesFormGap = 1; break;
        default: mhControlVisEdgesFormGap = 1; break;
      }
      mhControlVisSymbols = 1;
      mbCrossSkipChars = false;

      // VerbTables and SchoolGrammars access below V5 gets 0 for every audio mode from 0 to 12.
      // All other cases get 1, except indices 8 and 11, which get 2. Indices 13 to 25 are not
      // assigned here.
      if ((gM.mAccess.Type == cAccess.nType.Full_VerbTables || gM.mAccess.Type == cAccess.nType.Full_SchoolGrammars) && !gM.mAccess.VersionMin(gM.nVersion.V5))
      {
        mhAudioPlayMode[0] = 0;
        mhAudioPlayMode[1] = 0;
        mhAudioPlayMode[2] = 0;
        mhAudioPlayMode[3] = 0;
        mhAudioPlayMode[4] = 0;
        mhAudioPlayMode[5] = 0;
        mhAudioPlayMode[6] = 0;
        mhAudioPlayMode[12] = 0;
        mhAudioPlayMode[7] = 0;
        mhAudioPlayMode[8] = 0;
        mhAudioPlayMode[9] = 0;
        mhAudioPlayMode[10] = 0;
        mhAudioPlayMode[11] = 0;
      }
      else
      {
        mhAudioPlayMode[0] = 1;
        mhAudioPlayMode[1] = 1;
        mhAudioPlayMode[2] = 1;
        mhAudioPlayMode[3] = 1;
        mhAudioPlayMode[4] = 1;
        mhAudioPlayMode[5] = 1;
        mhAudioPlayMode[6] = 1;
        mhAudioPlayMode[12] = 1;
        mhAudioPlayMode[7] = 1;
        mhAudioPlayMode[8] = 2;
        mhAudioPlayMode[9] = 1;
        mhAudioPlayMode[10] = 1;
        mhAudioPlayMode[11] = 2;
      }
      // Only the first five play modes get defaults here.
      mhPlayMode[0] = 0;
      mhPlayMode[1] = 0;
      mhPlayMode[2] = 3;
      mhPlayMode[3] = 3;
      mhPlayMode[4] = 0;

      mbFrmMedShowMove = true;
      mhFrmMedShowPos = 0;
      mhFrmMedShowSize = 25;

      mbPlayAudioSuper = true;
      mbPlayPicStretch = true;
      msSuppressAudioLang = "";
      msMicrophone = "";
      mbAlwaysDecodeMP3 = true;
      mbAdjustPhrYPos = true;
      mbAvoidLineBreaksInVLin = true;
      mbShowMedSymbolAud = true;
      switch (gM.mAccess.Type)
      {
        case cAccess.nType.Full_VerbTables: case cAccess.nType.Full_SchoolGrammars: mbTranslationActive = false; break;
        default: mbTranslationActive = false; break;
      }
      mbTranslationIfSolved = false;
      mbSuperDelayWhilePlaying = true;
      mbConnectFinishPlayingQu = true;
      mbViewPlayAll = true;
      mbPlayMx2Too = true;
      mbPlayGrammarInfos = true;
      mbUseDirectXForWav = false;
      meWavFilePaintStyle = Vok.Core.Med.Wav.cWavFile.nPaintStyle.WaveCurve;

      mfNoise = 0.01F;
      mfGateCloseWidth = 0.3F;
      mtNoiseRecorded = gV.DtmMinValue;

      mbBreakOn = true;
      mfBreakMin = 5;
      mfBreakSec = 20;
      mbBreakGong = false;

      mbSysChange = false;
      mhSysChangeGoal = 40;
      mbSysChangeShow = false;
      mbSysChangeSave = false;

      mhHapiGarbageAbf[0] = -32;
      mhHapiGarbageAbf[1] = -32;
      mhHapiGarbageAbf[2] = -32;
      mhHapiGarbageAbf[3] = -32;
      mhHapiGarbageAbf[4] = -32;
      mhHapiGarbageAbf[5] = -32;
      mhHapiGarbageConn[0] = -32;
      mhHapiGarbageConn[1] = -32;
      mhHapiGarbageConn[2] = -32;
      mhHapiGarbageConn[3] = -32;
      mhHapiGarbageConn[4] = -32;
      mhHapiGarbageConn[5] = -32;

      mhHapiLimitAbf[0] = 80;
      mhHapiLimitAbf[1] = 80;
      mhHapiLimitAbf[2] = 80;
      mhHapiLimitAbf[3] = 80;
      mhHapiLimitAbf[4] = 80;
      mhHapiLimitAbf[5] = 80;
      mhHapiLimitConn[0] = 80;
      mhHapiLimitConn[1] = 80;
      mhHapiLimitConn[2] = 80;
      mhHapiLimitConn[3] = 80;
      mhHapiLimitConn[4] = 80;
      mhHapiLimitConn[5] = 80;

      mhMisCountFirst = 2;
      mbMisThrowBack = false;
      mbMisExtra = false;
      mbMixMain = false;
      mbMixAbf_OLD = true;
      mbTutIncludeNew_OLD = true;
      mbTutRemarkOn_OLD = true;
      mbTutBlink_OLD = true;
      mhSpellMisMin = 1;
      mhSpellMisMax = 2;
      // The window maximize mode is 2 when cMonoProblem.IsMac reports a Mac, and 1 otherwise.
      if (cMonoProblem.IsMac)
      {
        mhWindowMaximize = 2;
      }
      else
      {
        mhWindowMaximize = 1;
      }
      mbTutFillLearned_OLD = false;
      miSortWrdAndPhr = 0;

      miTrazBallSpeed = 16;
      miTrazBatSpeed = 12;

      mbUseMcCols = false;
      miMcRows = 5;
      miMcCols = 3;

      bool blnForHapiBur = false;
      // VerbTables and SchoolGrammars get Exp ranges of 10 to 12 for Abf and Con and 12 to 12 for
      // Gap. Other types get maxima of 28 for Abf and 24 for Con, with minima of 11 when vbForTheo
      // is set and 10 otherwise; Gap is 16 to 16.
      switch (gM.mAccess.Type)
      {
        case cAccess.nType.Full_VerbTables: case cAccess.nType.Full_SchoolGrammars: mfExpMinAbf = 10; mfExpMaxAbf = 12; mfExpMinCon = 10; mfExpMaxCon = 12; mfExpMinGap = 12; mfExpMaxGap = 12; break;
        default:
          if (vbForTheo)
          {
            mfExpMinAbf = 11; mfExpMaxAbf = 28; mfExpMinCon = 11; mfExpMaxCon = 24;
            mfExpMinGap = 16; mfExpMaxGap = 16;
          }
          else
          {
            mfExpMinAbf = 10; mfExpMaxAbf = 28; mfExpMinCon = 10; mfExpMaxCon = 24;
            mfExpMinGap = 16; mfExpMaxGap = 16;
          }
          break;
      }
      mfSlowScrollTime = 0.5F;
      mfBoxAnimLen = 40;


      mfPlayAudioDelay = 3;
      mfPlayAudioDelayClick = 0;
      mfPlayAudioDelayBetween = 0;

      mdTrazKeyLock = 1;
      mdTrazGameSleep = 0.5;

      // Training, Hapi and break music follow whether the access lets the user turn music off.
      // Break-finish and session music start off either way.
      blnForHapiBur = gM.mAccess.UserCanTurnOffMusic;
      mbMusicTrain = blnForHapiBur;
      mbMusicHapi = blnForHapiBur;
      mbMusicBreak = blnForHapiBur;
      mbMusicBreakFinish = false;
      mbMusicSession = false;
      for (int iTYPE = 0; iTYPE < 20; iTYPE++)
      {
        mbMusicTrainType[iTYPE] = false;
      }
      mbMusicTrainType[1] = true;
      mbMusicTrainType[6] = true;


      msMusicDisable[0] = "";
      msMusicDisable[1] = "";


      miMusicVolumeTrain = 100;
      miMusicVolumeHapi = 50;
      miMusicVolumeBreak = 100;
      miMusicVolumeSession = 100;

    }

    /// <summary>
    /// Right-answer factor; dFactorWrong is derived from it.
    /// </summary>
    internal double dFactorRight => 1.01D;

    /// <summary>
    /// Derives the wrong-answer factor from mhSysChangeGoal as 1.01 raised to -(100 - goal) / goal.
    /// With the default goal of 40 the exponent is 60 / 40 = 1.5, giving about 1 / 1.01504 ≈
    /// 0.98519; a goal of 50 gives 1 / 1.01, and 100 gives 1. dFactorRight^x × dFactorWrong^y = 1
    /// exactly when x / y = (100 - goal) / goal, so goal 40 balances three right answers against
    /// two wrong ones. A goal of 0 or less would divide by zero, so it takes the 1 / 1.01 branch.
    /// </summary>
    internal double dFactorWrong
    {
      get
      {
        try
        {
          if (mhSysChangeGoal > 0)
          {
            return 1D / Math.Pow(dFactorRight, ((100D - mhSysChangeGoal) / mhSysChangeGoal));
          }
          else
          {
            return 1D / 1.01D;
          }
        }
        catch
        {
          return 1D / 1.01D;
        }
      }
    }

    public Color StatBackColor(cColors vColors)
    {

      // The V7 skin uses one fixed color whatever the style.
      if (gM.Skin.V7) return cSkin.moFRAME_NAV_LEFT_BACK;

      switch (mhStyleStat)
      {
        case 0:
        case 1:
          return vColors.Col(cColors.nType.SystemControl);

        case 2:
        case 3:
          return vColors.Col(cColors.nType.TrainStat);
        // Any other style is reported as an unexpected case and falls back to black.
        default:
          gM.UnexpectedCase("");
          return Color.Black;
      }
    }

    /// <summary>
    /// Reads an options file in the older VT2 format. The two leading ints are read and discarded,
    /// and the rest of the input goes to FromStringVT2. A negative parse result is turned into an
    /// exception, so parse and I/O failures take the same path: a high-level error message naming
    /// the file and a return of -1. The input is closed in finally on every path, and 0 means
    /// success.
    /// </summary>
    internal override int LoadVT2(string vsPth, cUI vUI)
    {
      if (!gM.AssertTrue(true)) return 0;
      cInput mSR = null;
      try
      {
        mSR = gM.OS.CreateInput(vsPth);
        mSR.ReadInt();
        mSR.ReadInt();
        if (FromStringVT2(mSR.ReadStrAndRestore(), vUI) < 0) throw new Exception();
      }
      catch (Exception e)
      {
        gM.ErrorMsg(gM.nErrorLevel.High, e, vsPth, "");
        return -1;
      }
      finally
      {
        cInput.Close(mSR);
      }
      return 0;
    }

    /// <summary>
    /// Resolves this user's TrainOpt file at the given location through vInstallInfo and hands it
    /// to the base Save, whose result is returned.
    /// </summary>
    internal int Save(cInstallInfo vInstallInfo, cFile.nLocation veLocation, cUser vUser, cUI vUI)
    {
      cFile mFile = vInstallInfo.File(veLocation, cFile.nType.TrainOpt, vUser, true);
      return Save(mFile, vUI);
    }

    /// <summary>
    /// Resolves this user's TrainOpt file and loads it with the install's version through the base
    /// Load.
    /// </summary>
    internal int Load(cUI vUI, cInstallInfo vInstallInfo, cUser vUser)
    {
      cFile mFile = vInstallInfo.File(cFile.nType.TrainOpt, vUser);
      return Load(vInstallInfo.meVersion, mFile, vUI);
    }

    /// <summary>
    /// Applies, in the order written, each step whose threshold is above viFileVersion, so a very
    /// old file passes through all of them. Later steps rely on earlier ones: the 40013 step reads
    /// mhControlVis_OLD after the 30015 step has renumbered it. Moving a step or changing a
    /// threshold changes what older files end up with.
    /// </summary>
    protected override void UpgradeFrom(int viFileVersion)
    {

      if (viFileVersion < 20011)
      {
        mbAutoSaveUnit = true;
        mhAutoSaveUnitMin = 2;
      }
      if (viFileVersion < 20022)
      {
        mbMisExtra = false;
      }
      if (viFileVersion < 20025)
      {
        mbTutFillLearned_OLD = false;
      }
      if (viFileVersion < 20030)
      {
        mhAudioPlayMode[0] = 1;
        mhAudioPlayMode[1] = 1;
        mhAudioPlayMode[2] = 1;
        mhAudioPlayMode[3] = 1;
        mhAudioPlayMode[4] = 1;
        mhAudioPlayMode[5] = 1;
        mhAudioPlayMode[6] = 1;
        mhAudioPlayMode[12] = 1;
        mhAudioPlayMode[7] = 1;
        mhAudioPlayMode[8] = 2;
        mhAudioPlayMode[9] = 1;
        mhAudioPlayMode[10] = 1;
        mhAudioPlayMode[11] = 2;
        mbCrossSkipChars = false;
        mbFrmMedShowMove = true;
        mhFrmMedShowPos = 0;
        mhFrmMedShowSize = 25;
        mbRateAccents = true;

        // Translates the old single play mode into audio modes 1 and 2. Mode 0 keeps both at 1;
        // mode 1 sets both to 0; mode 2 sets entry 2 to 2 and entry 1 to 1 or 2, depending on
        // mbPlayAudioSuper. Other values keep the defaults assigned just above.
        switch (mhPlayMode[0])
        {
          case 0:
            mhAudioPlayMode[1] = 1;
            mhAudioPlayMode[2] = 1;
            break;
          case 1:
            mhAudioPlayMode[1] = 0;
            mhAudioPlayMode[2] = 0;
            break;
          case 2:
            mhAudioPlayMode[1] = mbPlayAudioSuper ? (short)1 : (short)2;
            mhAudioPlayMode[2] = 2;
            break;
        }
      }

      if (viFileVersion < 30000)
      {
        // Each old int color is compared with a fixed value that differs by publisher. An equal
        // value leaves the Color field as it was read; an unknown publisher is reported and
        // nothing is converted.
        switch (gM.mAccess.Publisher)
        {
          case gM.nPublisher.LKG:
            if (miColQ_OLD != 6356223)
            {
              moTextQU_OLD = gV2.ColOfIntVT2(miColQ_OLD);
            }
            if (miColA_OLD != 6356223)
            {
              moTextAN_OLD = gV2.ColOfIntVT2(miColA_OLD);
            }
            if (miColMc_OLD != 6356223)
            {
              moTextMC_OLD = gV2.ColOfIntVT2(miColMc_OLD);
            }
            if (miColRtf_OLD != 6356223)
            {
              moRtfInput_OLD = gV2.ColOfIntVT2(miColRtf_OLD);
            }
            if (miColBox_OLD != 6356223)
            {
              moPicSys_OLD = gV2.ColOfIntVT2(miColBox_OLD);
            }
            if (miColStat_OLD != 6356223)
            {
              moStat_OLD = gV2.ColOfIntVT2(miColStat_OLD);
            }
            break;

          case gM.nPublisher.BrVR:
          case gM.nPublisher.VR:
            if (miColQ_OLD != 16777215)
            {
              moTextQU_OLD = gV2.ColOfIntVT2(miColQ_OLD);
            }
            if (miColA_OLD != 16777215)
            {
              moTextAN_OLD = gV2.ColOfIntVT2(miColA_OLD);
            }
            if (miColMc_OLD != 16777215)
            {
              moTextMC_OLD = gV2.ColOfIntVT2(miColMc_OLD);
            }
            if (miColRtf_OLD != 13497598)
            {
              moRtfInput_OLD = gV2.ColOfIntVT2(miColRtf_OLD);
            }
            if (miColBox_OLD != 14648407)
            {
              moPicSys_OLD = gV2.ColOfIntVT2(miColBox_OLD);
            }
            if (miColStat_OLD != 14648407)
            {
              moStat_OLD = gV2.ColOfIntVT2(miColStat_OLD);
            }
            break;

          default:
            gM.UnexpectedCase("");
            break;
        }
      }

      if (viFileVersion < 30015)
      {
        // Renumbers the old visibility scale before the 40013 step reads it; a value outside 0 to
        // 2 is kept as it is.
        switch (mhControlVis_OLD)
        {
          case 0: mhControlVis_OLD = 0; break; // Unsichtbar
          case 1: mhControlVis_OLD = 2; break; // Navigationspunkte
          case 2: mhControlVis_OLD = 4; break; // Felderkontur
        }
      }

      if (viFileVersion < 40013)
      {
        // Splits the visibility level into three settings. Example: a file from before 30015
        // holding 1 is first renumbered to 2, which then gives mbControlVisEdgesExam false,
        // mhControlVisEdgesFormGap 1 and mhControlVisSymbols 1, the same as the SetPrefs defaults.
        // Values outside 0 to 4 change nothing.
        switch (mhControlVis_OLD)
        {
          case 0: mbControlVisEdgesExam = false; mhControlVisEdgesFormGap = 0; mhControlVisSymbols = 0; break;
          case 1: mbControlVisEdgesExam = false; mhControlVisEdgesFormGap = 1; mhControlVisSymbols = 0; break;
          case 2: mbControlVisEdgesExam = false; mhControlVisEdgesFormGap = 1; mhControlVisSymbols = 1; break;
          case 3: mbControlVisEdgesExam = true; mhControlVisEdgesFormGap = 2; mhControlVisSymbols = 1; break;
          case 4: mbControlVisEdgesExam = true; mhControlVisEdgesFormGap = 2; mhControlVisSymbols = 2; break;
        }
      }

      if (viFileVersion < 40025)
      {
        mhAudioPlayMode[12] = 1;
      }

      if (viFileVersion < 40030 && mfNoise > 0.008)
      {
        mtNoiseRecorded = gV.DtmMinValue;
      }

      // Forces the music flags off for older files when the access does not let the user turn
      // music off; SetPrefs follows the same permission for its defaults.
      if (viFileVersion < 40031 && !gM.mAccess.UserCanTurnOffMusic)
      {
        mbMusicTrain = false;
        mbMusicBreak = false;
        mbMusicBreakFinish = false;
        mbMusicSession = false;
      }

      if (viFileVersion < 40042) Update_40042();

      if (viFileVersion < 40045)
      {
        // Example: training music on with a Hapi volume of 0 gives false; the flag is true only
        // when both hold.
        mbMusicHapi = mbMusicTrain && miMusicVolumeHapi > 0;
      }

      // miREQ_VERSION_OBJECTS comes from cOpt; files older than it get the box, tab, enter and
      // delete keys.
      if (viFileVersion < miREQ_VERSION_OBJECTS) Update_40102();
      if (viFileVersion < 40138) Update_40138();
    }

    /// <summary>
    /// Binds Ctrl+1, Ctrl+2, Ctrl+Q and Ctrl+W to the first set of add-info and add-sentence
    /// actions, and Ctrl+A and Ctrl+S to the first audio pair. The second sets use the same keys
    /// with Shift+Ctrl. The literal modifier 2 equals mhMODIFIER_CTRL.
    /// </summary>
    private void Update_40042()
    {
      cOS.nKeys mnKey1 = cOS.nKeys.D1;
      cOS.nKeys mnKey2 = cOS.nKeys.D2;
      cOS.nKeys mnKeyY = cOS.nKeys.Q;
      cOS.nKeys mnKeyX = cOS.nKeys.W;
      cOS.nKeys mnKeyA = cOS.nKeys.A;
      cOS.nKeys mnKeyB = cOS.nKeys.S;

      SetKey(nKey.AddInfoQ1, mnKey1, 2);
      SetKey(nKey.AddInfoA1, mnKey2, 2);
      SetKey(nKey.AddSentQ1, mnKeyY, 2);
      SetKey(nKey.AddSentA1, mnKeyX, 2);

      SetKey(nKey.AddInfoQ2, mnKey1, mhMODIFIER_SHIFT_CTRL);
      SetKey(nKey.AddInfoA2, mnKey2, mhMODIFIER_SHIFT_CTRL);
      SetKey(nKey.AddSentQ2, mnKeyY, mhMODIFIER_SHIFT_CTRL);
      SetKey(nKey.AddSentA2, mnKeyX, mhMODIFIER_SHIFT_CTRL);

      SetKey(nKey.AudioQ1, mnKeyA, 2);
      SetKey(nKey.AudioA1, mnKeyB, 2);

      SetKey(nKey.AudioQ2, mnKeyA, mhMODIFIER_SHIFT_CTRL);
      SetKey(nKey.AudioA2, mnKeyB, mhMODIFIER_SHIFT_CTRL);
    }

    /// <summary>
    /// Shift plus a digit from 0 to 9 picks a box. Plain Tab, Enter and Delete and their Shift
    /// variants cover the other actions. Any bindings these indices held are overwritten.
    /// </summary>
    private void Update_40102()
    {
      SetKey(nKey.Box0Supply, cOS.nKeys.D0, mhMODIFIER_SHIFT);
      SetKey(nKey.Box1, cOS.nKeys.D1, mhMODIFIER_SHIFT);
      SetKey(nKey.Box2, cOS.nKeys.D2, mhMODIFIER_SHIFT);
      SetKey(nKey.Box3, cOS.nKeys.D3, mhMODIFIER_SHIFT);
      SetKey(nKey.Box4, cOS.nKeys.D4, mhMODIFIER_SHIFT);
      SetKey(nKey.Box5, cOS.nKeys.D5, mhMODIFIER_SHIFT);
      SetKey(nKey.Box6, cOS.nKeys.D6, mhMODIFIER_SHIFT);
      SetKey(nKey.Box7, cOS.nKeys.D7, mhMODIFIER_SHIFT);
      SetKey(nKey.Box8, cOS.nKeys.D8, mhMODIFIER_SHIFT);
      SetKey(nKey.Box9, cOS.nKeys.D9, mhMODIFIER_SHIFT);
      SetKey(nKey.TabNext, cOS.nKeys.Tab);
      SetKey(nKey.TabPrev, cOS.nKeys.Tab, mhMODIFIER_SHIFT);
      SetKey(nKey.Enter, cOS.nKeys.Enter);
      SetKey(nKey.TestEnter, cOS.nKeys.Enter, mhMODIFIER_SHIFT);
      SetKey(nKey.RemoveFromTutorial, cOS.nKeys.Delete, mhMODIFIER_SHIFT);
      SetKey(nKey.Delete, cOS.nKeys.Delete);
    }

    /// <summary>
    /// Ctrl with the OEM plus and minus keys switches the book on and off.
    /// </summary>
    private void Update_40138()
    {
      SetKey(nKey.BookOn, cOS.nKeys.Oemplus, mhMODIFIER_CTRL);
      SetKey(nKey.BookOff, cOS.nKeys.OemMinus, mhMODIFIER_CTRL);
    }

    /// <summary>
    /// Reads an alignment value from 0 to 8 as a 3×3 grid laid out in rows, where value % 3 picks
    /// the column: left, center or right. For example, 4 gives Center and 3 gives Left; values
    /// outside 0 to 8 fall back to Left.
    /// </summary>
    internal static cVP.nXAlign AlignX(short vhOpIAlign)
    {
      switch (vhOpIAlign)
      {
        case 0:
        case 3:
        case 6:
          return cVP.nXAlign.Left;
        case 1:
        case 4:
        case 7:
          return cVP.nXAlign.Center;
        case 2:
        case 5:
        case 8:
          return cVP.nXAlign.Right;
        default:
          return cVP.nXAlign.Left;
      }
    }

    /// <summary>
    /// value / 3 picks the row: 0 to 2 top, 3 to 5 middle, 6 to 8 bottom. Together with AlignX, 4
    /// gives Center and Mid; other values fall back to Top.
    /// </summary>
    internal static cVP.nYAlign AlignY(short vhOpIAlign)
    {
      switch (vhOpIAlign)
      {
        case 0:
        case 1:
        case 2:
          return cVP.nYAlign.Top;
        case 3:
        case 4:
        case 5:
          return cVP.nYAlign.Mid;
        case 6:
        case 7:
        case 8:
          return cVP.nYAlign.Bottom;
        default:
          return cVP.nYAlign.Top;
      }
    }

    /// <summary>
    /// Builds the label for the binding of veKey: modifier names in the fixed order Shift, Ctrl,
    /// Alt, joined with plus signs, then the key name. D0 to D9 show as their digit through
    /// gV.DataStr, the arrows as arrow glyphs, the OEM plus and minus keys as resource texts, and
    /// any other code as the caller's vsDefaultKeyName. Example: Box3 (Shift, D3) gives the Shift
    /// text, a plus and 3; Enter, with no modifier, gives just vsDefaultKeyName.
    /// </summary>
    public string ShortcutKeyDisplayString(nKey veKey, cUI vUI, string vsDefaultKeyName)
    {

      int iKey = (int)veKey;
      short hhKeyCode = mhKey[iKey];
      short hhModifier = mhKeyModifier[iKey];

      var mSB = new System.Text.StringBuilder();
      if ((hhModifier & mhMODIFIER_SHIFT) != 0)
      {
        if (mSB.Length > 0) { mSB.Append("+"); }
        mSB.Append(vUI.Res(9744, "Umschalt{{taste}}"));
      }
      if ((hhModifier & mhMODIFIER_CTRL) != 0)
      {
        if (mSB.Length > 0) { mSB.Append("+"); }
        mSB.Append(vUI.Res(9745, "Strg"));
      }
      if ((hhModifier & mhMODIFIER_ALT) != 0)
      {
        if (mSB.Length > 0) { mSB.Append("+"); }
        mSB.Append(vUI.Res(9746, "Alt"));
      }

      // Separator between the last modifier and the key; left out when no modifier bit is set.
      if (mSB.Length > 0) { mSB.Append("+"); }

      string msKeyName = "";
      // Treats D0 to D9 as consecutive codes, so the code minus D0 is the digit.
      if (hhKeyCode >= (short)cOS.nKeys.D0 && hhKeyCode <= (short)cOS.nKeys.D9)
      {
        msKeyName = gV.DataStr(hhKeyCode - (short)cOS.nKeys.D0);
      }
      else
      {
        switch (hhKeyCode)
        {
          case (short)cOS.nKeys.Down: msKeyName = "↓"; break;
          case (short)cOS.nKeys.Up: msKeyName = "↑"; break;
          case (short)cOS.nKeys.Left: msKeyName = "←"; break;
          case (short)cOS.nKeys.Right: msKeyName = "→"; break;
          case (short)cOS.nKeys.Oemplus: msKeyName = vUI.Res(10453, "Plustaste"); break;
          case (short)cOS.nKeys.OemMinus: msKeyName = vUI.Res(10454, "Minustaste"); break;
          default: msKeyName = vsDefaultKeyName; break;
        }
      }

      mSB.Append(msKeyName);
      return mSB.ToString();
    }

    /// <summary>
    /// Scans indices 1 to 40 and returns the first action whose code and modifier both equal the
    /// input. If two actions share a binding, the one with the lower nKey value wins. Example: Down
    /// with modifier 0 returns Solve; Down with Shift (1) returns Solve2.
    /// </summary>
    public nKey Key(short vhKeyCode, short vhModifier)
    {

      for (int iIndex = 1; iIndex < miKEY_COUNT_MAX; iIndex++)
      {
        nKey meShortcutKey = (nKey)iIndex;
        if (KeyMatch(vhKeyCode, vhModifier, meShortcutKey))
        {
          return meShortcutKey;
        }
      }

      return nKey.None;
    }

    /// <summary>
    /// Both values must match exactly; a press with extra or missing modifier bits does not match.
    /// </summary>
    public bool KeyMatch(short vhKeyCode, short vhModifier, nKey veKey)
    {
      int iKey = (int)veKey;
      return (vhKeyCode == mhKey[iKey]) && (vhModifier == mhKeyModifier[iKey]);
    }

    /// <summary>
    /// Writes code and modifier as a pair. Nothing checks whether another action already uses the
    /// same combination, in which case Key returns the lower-numbered one.
    /// </summary>
    private void SetKey(nKey veKey, cOS.nKeys veCode, short vhModifier = mhMODIFIER_NONE)
    {
      mhKey[(int)veKey] = (short)veCode;
      mhKeyModifier[(int)veKey] = vhModifier;
    }

    /// <summary>
    /// Stores the value as given; mbMusicHapi is not touched.
    /// </summary>
    public void SetMusicVolumeHapi(int viValue)
    {
      miMusicVolumeHapi = viValue;
    }

    /// <param name="vbReturnZeroOfTurnedOff">Gib für "Aus" besser 0 zurück statt des tatsächlich eingestellte Vlumen</param>
    public int MusicVolumeHapi(bool vbReturnZeroOfTurnedOff)
    {
      // With the flag false, the stored volume is returned as is. With it true, Hapi music turned
      // off gives 0 while miMusicVolumeHapi keeps its value.
      if (!vbReturnZeroOfTurnedOff) return miMusicVolumeHapi;
      if (mbMusicHapi) return miMusicVolumeHapi; else return 0;
    }

    /// <summary>
    /// An access override other than UseDefault decides through gV.BlnOfTri; only otherwise does
    /// the stored option count. The setter always writes the stored field, so while an override is
    /// active a read right after a set can return a different value.
    /// </summary>
    public bool LearnedVisible
    {
      get
      {
        if (gM.mAccess.LearnedVisibleOverride != gV.nTriState.UseDefault)
        {
          return gV.BlnOfTri(gM.mAccess.LearnedVisibleOverride, false);
        }
        else
        {
          return mbLearnedVisible;
        }
      }
      set => mbLearnedVisible = value;
    }

    /// <summary>
    /// Same pattern as LearnedVisible, with true instead of false as the second argument to
    /// gV.BlnOfTri.
    /// </summary>
    public bool InputOn
    {
      get
      {
        if (gM.mAccess.InputOnOverride != gV.nTriState.UseDefault)
        {
          return gV.BlnOfTri(gM.mAccess.InputOnOverride, true);
        }
        else
        {
          return mbInputOn;
        }
      }
      set => mbInputOn = value;
    }

    /// <summary>
    /// Same pattern as LearnedVisible, with RatePartOverride and false as the second argument.
    /// </summary>
    public bool RatePart
    {
      get
      {
        if (gM.mAccess.RatePartOverride != gV.nTriState.UseDefault)
        {
          return gV.BlnOfTri(gM.mAccess.RatePartOverride, false);
        }
        else
        {
          return mbRatePart;
        }
      }

      set => mbRatePart = value;
    }

    /// <summary>
    /// Same pattern as InputOn, with RateLimitUseOverride and true as the second argument.
    /// </summary>
    public bool RateLimitUse
    {
      get
      {
        if (gM.mAccess.RateLimitUseOverride != gV.nTriState.UseDefault)
        {
          return gV.BlnOfTri(gM.mAccess.RateLimitUseOverride, true);
        }
        else
        {
          return mbRateLimitUse;
        }
      }
      set => mbRateLimitUse = value;
    }

    /// <summary>
    /// A non-negative RateLimitOverride wins; any negative value lets the stored limit apply, 80
    /// after SetPrefs.
    /// </summary>
    public short RateLimit
    {
      get
      {
        if (gM.mAccess.RateLimitOverride >= 0)
        {
          return gM.mAccess.RateLimitOverride;
        }
        else
        {
          return mhRateLimit;
        }
      }
      set => mhRateLimit = value;
    }

    /// <summary>
    /// A non-negative AbfMisModeOverride wins over the stored mode; the setter always writes the
    /// stored field.
    /// </summary>
    public short AbfMisMode
    {
      get
      {
        if (gM.mAccess.AbfMisModeOverride >= 0)
        {
          return gM.mAccess.AbfMisModeOverride;
        }
        else
        {
          return mhAbfMisMode;
        }
      }
      set => mhAbfMisMode = value;
    }

    /// <summary>
    /// True when no override is set; otherwise gV.BlnOfTri of the override decides. No stored
    /// option stands behind this value.
    /// </summary>
    internal bool AllowTipps
    {
      get
      {
        return gM.mAccess.TippsAllowedOverride == gV.nTriState.UseDefault || gV.BlnOfTri(gM.mAccess.TippsAllowedOverride, false);
      }
    }

    /// <summary>
    /// A break is allowed only when breaks are on and more than mfBreakMin minutes have passed
    /// since vtLastBreakDate. With the default of 5 that means strictly more than 300 seconds.
    /// mfBreakSec plays no part here, and the elapsed time is measured against DateTime.Now, which
    /// is local time.
    /// </summary>
    internal bool AllowBreak(DateTime vtLastBreakDate)
    {
      if (mbBreakOn)
      {
        return DateTime.Now.Subtract(vtLastBreakDate).TotalSeconds > (mfBreakMin * 60F);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// A null vVF, or one without its override flag, yields the option; otherwise the cVF's value
    /// replaces it.
    /// </summary>
    public short PosQa(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverridePosQA) return mhPosQa; else return vVF.mhPosQAOverride;
    }

    /// <summary>
    /// The four style getters share one override value, mhStyleQAOverride, so a cVF that overrides
    /// styles gives the question and answer panels of both modes the same style.
    /// </summary>
    public short StyleAbfQ(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverrideStyleQA) return mhStyleAbfQ; else return vVF.mhStyleQAOverride;
    }

    public short StyleAbfA(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverrideStyleQA) return mhStyleAbfA; else return vVF.mhStyleQAOverride;
    }

    public short StyleConQ(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverrideStyleQA) return mhStyleConQ; else return vVF.mhStyleQAOverride;
    }

    public short StyleConA(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverrideStyleQA) return mhStyleConA; else return vVF.mhStyleQAOverride;
    }

    /// <summary>
    /// The six Exp getters share one min and one max override, so an overriding cVF gives Con, Abf
    /// and Gap the same range.
    /// </summary>
    public float ExpMinCon(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverrideExp) return mfExpMinCon; else return vVF.mfExpMinOverride;
    }

    public float ExpMaxCon(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverrideExp) return mfExpMaxCon; else return vVF.mfExpMaxOverride;
    }

    public float ExpMinAbf(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverrideExp) return mfExpMinAbf; else return vVF.mfExpMinOverride;
    }

    public float ExpMaxAbf(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverrideExp) return mfExpMaxAbf; else return vVF.mfExpMaxOverride;
    }

    public float ExpMinGap(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverrideExp) return mfExpMinGap; else return vVF.mfExpMinOverride;
    }

    public float ExpMaxGap(cVF vVF)
    {
      if (vVF == null || !vVF.mbOverrideExp) return mfExpMaxGap; else return vVF.mfExpMaxOverride;
    }

    /// <summary>
    /// With mbExpandDeskSize a cVF can only enlarge the desk, because Math.Max keeps the larger
    /// value. Example: a minimum of 1280 keeps Con's default of 1600 but lifts Abf's default of
    /// 1024 to 1280.
    /// </summary>
    public short DeskSizeXCon(cVF vVF)
    {
      if (vVF == null || !vVF.mbExpandDeskSize) return mhDeskSizeXCon; else return Math.Max(vVF.mhDeskSizeXMinExpand, mhDeskSizeXCon);
    }

    public short DeskSizeYCon(cVF vVF)
    {
      if (vVF == null || !vVF.mbExpandDeskSize) return mhDeskSizeYCon; else return Math.Max(vVF.mhDeskSizeYMinExpand, mhDeskSizeYCon);
    }

    public short DeskSizeXAbf(cVF vVF)
    {
      if (vVF == null || !vVF.mbExpandDeskSize) return mhDeskSizeXAbf; else return Math.Max(vVF.mhDeskSizeXMinExpand, mhDeskSizeXAbf);
    }

    public short DeskSizeYAbf(cVF vVF)
    {
      if (vVF == null || !vVF.mbExpandDeskSize) return mhDeskSizeYAbf; else return Math.Max(vVF.mhDeskSizeYMinExpand, mhDeskSizeYAbf);
    }

    public short DeskSizeXGap(cVF vVF)
    {
      if (vVF == null || !vVF.mbExpandDeskSize) return mhDeskSizeXGap; else return Math.Max(vVF.mhDeskSizeXMinExpand, mhDeskSizeXGap);
    }

    public short DeskSizeYGap(cVF vVF)
    {
      if (vVF == null || !vVF.mbExpandDeskSize) return mhDeskSizeYGap; else return Math.Max(vVF.mhDeskSizeYMinExpand, mhDeskSizeYGap);
    }

  }
}
