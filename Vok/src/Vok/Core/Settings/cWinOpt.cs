/*
 * Keeps the window and tool options of the program in dozens of option group objects and maps each
 * of their fields to a fixed numbered slot in the typed arrays of cOpt. ReadFromArrays copies slot
 * values into the groups, WriteToArrays copies them back, and the two must name the same slot for
 * every field or values swap places across a save and load. SetPrefs resets every group to its
 * defaults, and UpgradeFrom then converts or resets single groups for files older than given
 * version numbers. LoadVT2 imports the oldest file format from a path. Save and Load find the
 * options file through cInstallInfo and pass it on to the base class.
 */
using System;
using Vok.Core.Med.Wav;
using Vok.Core.Tutorial;
using Vok.Core.User;
using Vok.Core.VF;

namespace Vok.Core.Settings
{

	/// <summary>
	/// Holds every window and tool option group and maps each field to a fixed numbered slot in the
	/// typed arrays of the base class. The array is chosen by type: mbX for bool, mhX for short,
	/// miX for int, moX for the color, mfX for float, mtX for dates and msX for string. The slot
	/// numbers are the layout of the options file, so an existing field must never be given a new
	/// number. A new field needs a slot that no other field uses in that array.
	/// </summary>
	public class cWinOpt : cOpt
	{
		/// <summary>
		/// Each option group is created once by its field initializer and is then filled in place
		/// by ReadFromArrays and SetPrefs. Nothing in this class replaces these instances, so code
		/// that keeps a reference to a group sees later loads.
		/// </summary>
		public cWinOptAudioConvert mAudioConvert = new cWinOptAudioConvert();
		public cWinOptAudioCut mAudioCut = new cWinOptAudioCut();
		public cWinOptAudioCutInfo mAudioCutInfo = new cWinOptAudioCutInfo();
		public cWinOptAudioDatabase mAudioDatabase = new cWinOptAudioDatabase();
		public cWinOptAudioList mAudioList = new cWinOptAudioList();
		public cWinOptAudioMain mAudioMain = new cWinOptAudioMain();
		public cWinOptAudioPrint mAudioPrint = new cWinOptAudioPrint();
		public cWinOptAccount mAccount = new cWinOptAccount();
		/// <summary>
		/// The groups are declared roughly by name, while their slots are spread across the arrays
		/// in a different order. To find a group's fields, search for the group name in
		/// ReadFromArrays rather than following this list.
		/// </summary>
		public cWinOptColors mColors = new cWinOptColors();
		public cWinOptConvertVT1 mConvertVT1 = new cWinOptConvertVT1();
		public cWinOptConvertVT2 mConvertVT2 = new cWinOptConvertVT2();
		public cWinOptConvertVT3 mConvertVT3 = new cWinOptConvertVT3();
		/// <summary>
		/// VT4, VT5 and VT6 share one class and differ only in the version passed in. Their bool
		/// blocks use the same eleven field names in the same order at 301 to 311, 313 to 323 and
		/// 336 to 346.
		/// </summary>
		public cWinOptConvertVTX mConvertVT4 = new cWinOptConvertVTX(gM.nVersion.V4);
		public cWinOptConvertVTX mConvertVT5 = new cWinOptConvertVTX(gM.nVersion.V5);
		public cWinOptConvertVTX mConvertVT6 = new cWinOptConvertVTX(gM.nVersion.V6);
		/// <summary>
		/// Both crossword groups share one class and are told apart only by the type passed in. In
		/// each pair of neighbouring slots the Cross group takes the lower number and the Search
		/// group the higher one.
		/// </summary>
		public cWinOptCrossword mCrossword_Cross = new cWinOptCrossword(gM.nTT.Cross);
		public cWinOptCrossword mCrossword_Search = new cWinOptCrossword(gM.nTT.Search);
		public cWinOptCrosswordCreate mCrosswordCreate = new cWinOptCrosswordCreate();
		/// <summary>
		/// The legacy crossword group is internal but still has its own slots, and it is read,
		/// written and reset like the current groups.
		/// </summary>
		internal cWinOptCrossword_OLD mCrossword_OLD = new cWinOptCrossword_OLD();
		public cWinOptEdit mEdit = new cWinOptEdit();
		public cWinOptEditOpt mEditOpt = new cWinOptEditOpt();
		public cWinOptEditView mView = new cWinOptEditView();
		public cWinOptDict mDict = new cWinOptDict();
		public cWinOptDictOpt mDictOpt = new cWinOptDictOpt();
		public cWinOptEvaluate mEvaluate = new cWinOptEvaluate();
		internal cWinOptExportVF mExportVF = new cWinOptExportVF();
		/// <summary>
		/// This group is still read, written and reset like the others, so the values in its slots
		/// stay in the file.
		/// </summary>
		internal cWinOptFileInfo_UNUSED mFileInfo = new cWinOptFileInfo_UNUSED();
		public cWinOptFilter mFilter = new cWinOptFilter();
		public cWinOptFilterOpt mFilterOpt = new cWinOptFilterOpt();
		public cWinOptFrame mFrame = new cWinOptFrame();
		public cWinOptHallOfFame mHallOfFame = new cWinOptHallOfFame();
		public cWinOptHint mHint = new cWinOptHint();
		public cWinOptImportWeb mImportWeb = new cWinOptImportWeb();
		public cWinOptInfoUser mInfoUser = new cWinOptInfoUser();
		public cWinOptMedia mMedia = new cWinOptMedia();
		public cWinOptMediaOpt mMediaOpt = new cWinOptMediaOpt();
		public cWinOptMediaCompose mMediaCompose = new cWinOptMediaCompose();
		public cWinOptMediaEdit mMediaEdit = new cWinOptMediaEdit();
		public cWinOptMedShow mMedShow = new cWinOptMedShow();
		public cWinOptMemo mMemo = new cWinOptMemo();
		public cWinOptOptions mOptions = new cWinOptOptions();
		public cWinOptPrintCardInfo mPrintCardInfo = new cWinOptPrintCardInfo();
		public cWinOptSmartAudio mSmartAudio = new cWinOptSmartAudio();
		public cWinOptSmartAudioInfo mSmartAudioInfo = new cWinOptSmartAudioInfo();
		public cWinOptSmartMobile mSmartMobile = new cWinOptSmartMobile();
		public cWinOptSmartMobileInfo mSmartMobileInfo = new cWinOptSmartMobileInfo();
		internal cWinOptTextFile mTextFile = new cWinOptTextFile();
		public cWinOptTutModel mTutModel = new cWinOptTutModel();
		public cWinOptTutStart mTutStart = new cWinOptTutStart();
		public cWinOptTutStats mTutStats = new cWinOptTutStats();
		public cWinOptTutUnitOpt mTutUnitOpt = new cWinOptTutUnitOpt();
		public cWinOptUpdateLoad mUpdateLoad = new cWinOptUpdateLoad();
		public cWinOptWikiUpload mWikiUpload = new cWinOptWikiUpload();
		/// <summary>
		/// Holds the standard file names, whose string slots are scattered between 42 and 119, and
		/// is reset last in SetPrefs.
		/// </summary>
		internal cWinOptFileList mFileList = new cWinOptFileList();

		/// <summary>
		/// The numbers 355, 219, 75, 1, 39, 5 and 130 in this call equal the highest slots
		/// ReadFromArrays uses in mbX, mhX, miX, moX, mfX, mtX and msX, in that order. A field
		/// placed above one of these should be checked against this call.
		/// </summary>
		internal cWinOpt() : base(cOpt.nSepLevel_OLD.L1, 355, 0, 219, 75, 1, 0, 39, 0, 5, 0, 0, 130, 0, 0, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3, true)
		{
			// no anthing here
		}

		/// <summary>
		/// Has nothing to set up, because every option group is created by its field initializer
		/// before this class is used.
		/// </summary>
		protected override void SetObjects()
		{
			// no anthing here
		}

		/// <summary>
		/// Copies the arrays into the option groups, so every index here must match the index in
		/// WriteToArrays. Slots that no field reads, such as mbX[3], are left alone. The veVersion
		/// and viFileVersion arguments are not used here; version handling is done in UpgradeFrom.
		/// </summary>
		protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
		{
			// No field in this class reads index 0 of any typed array, so each array's slots are
			// counted from 1.
			mFrame.mbMdiFullScreen = mbX[1];
			mFrame.mbMdiStatusShow = mbX[2];
			// For files older than 20023 this value does not survive, because UpgradeFrom resets
			// the whole account group to its defaults after the read.
			mAccount.mbOverwrite = mbX[4];
			mConvertVT1.mbPrivate = mbX[5];
			mConvertVT1.mbResults = mbX[6];
			mConvertVT1.mbShowOptions = mbX[7];
			// mbSepAt starts at slot 8 and the next fixed slot is 11, so it can have up to 3
			// entries without overlapping mbNoSepInBrack.
			int i = 0;
			// The loop count comes from the current length of mbSepAt, not from the file, so the
			// same start slot 8 is used whatever length the file was written with. With 3 entries
			// it reads mbX[8], mbX[9] and mbX[10].
			for (i = 0; i < mConvertVT1.mbSepAt.Length; i++)
				mConvertVT1.mbSepAt[i] = mbX[8 + i];
			mConvertVT1.mbNoSepInBrack = mbX[11];
			mConvertVT1.mbUser = mbX[12];
			mConvertVT1.mbLearnGiven = mbX[13];
			mConvertVT1.mbLearnOwn = mbX[14];
			mConvertVT1.mbPrinter = mbX[15];
			// mbFolder starts at 16 and mbFolderMove starts at 18, so mbFolder can have at most 2
			// entries before it overlaps. mbFolderMove can run from 18 to 24 before it reaches the
			// crossword slots at 25.
			for (i = 0; i < mConvertVT1.mbFolder.Length; i++)
				mConvertVT1.mbFolder[i] = mbX[16 + i];
			// Example: with 2 entries mbFolder reads 16 and 17, and mbFolderMove with 7 entries
			// reads 18 to 24.
			for (i = 0; i < mConvertVT1.mbFolderMove.Length; i++)
				mConvertVT1.mbFolderMove[i] = mbX[18 + i];
			// Each legacy crossword flag has two entries, and the pairs sit next to each other.
			// For example, mbOptionsShow uses slots 25 and 26, mbUseAll uses 27 and 28, and
			// mbCutComma ends at 40. A third entry would overlap mbX[41].
			for (i = 0; i <= 1; i++)
			{
				// The bound is fixed at 1 and does not look at the arrays, so each of these eight
				// legacy arrays must hold at least two elements when this runs.
				mCrossword_OLD.mbOptionsShow[i] = mbX[25 + i];
				mCrossword_OLD.mbUseAll[i] = mbX[27 + i];
				mCrossword_OLD.mbFillField[i] = mbX[29 + i];
				mCrossword_OLD.mbCapitals[i] = mbX[31 + i];
				mCrossword_OLD.mbReverse[i] = mbX[33 + i];
				mCrossword_OLD.mbStyleSens[i] = mbX[35 + i];
				mCrossword_OLD.mbAllowTwins[i] = mbX[37 + i];
				mCrossword_OLD.mbCutComma[i] = mbX[39 + i];
			}
			// Both crossword types store their own copy of each setting in neighbouring slots,
			// with Cross first and Search second. The same order is used for type, text position,
			// text size and font size in mhX.
			mCrossword_Cross.mbShowMistakes = mbX[41];
			mCrossword_Search.mbShowMistakes = mbX[42];
			// No field here reads mbX[43], mbX[44] or mbX[49] to mbX[54]. The legacy crossword
			// block ends at 48 and the edit options start at 55.
			mCrossword_OLD.mbMaximum = mbX[45];
			mCrossword_OLD.mbPortrait = mbX[46];
			mCrossword_OLD.mbLandscape = mbX[47];
			mCrossword_OLD.mbLine = mbX[48];
			// The edit option flags are not in one block: they take 55 to 61 and 75 to 80 here,
			// and further single slots at 199, 220, 221, 324 and 353 to 355.
			mEditOpt.mbPlayBackRecording = mbX[55];
			mEditOpt.mbNoOverWriteCheck = mbX[56];
			mEditOpt.mbShowImmediately = mbX[57];
			mEditOpt.mbInsertFont = mbX[58];
			mEditOpt.mbCorrectSGreek = mbX[59];
			mEditOpt.mbCorrectSHebrew = mbX[60];
			mEditOpt.mbCompressSave_OLD = mbX[61];
			mEdit.mbApplyFilter = mbX[62];
			mEdit.mbEmpty = mbX[63];
			mEdit.mbWrd1 = mbX[64];
			// Fields ending in _OLD sit between current fields of the same group and keep their
			// slots, so the slot numbers of their neighbours do not move.
			mEdit.mbVok2_OLD = mbX[65];
			mEdit.mbAdd1 = mbX[66];
			mEdit.mbAdd2_OLD = mbX[67];
			mEdit.mbView1 = mbX[68];
			mEdit.mbView2_OLD = mbX[69];
			mEdit.mbMed1 = mbX[70];
			mEdit.mbMed2_OLD = mbX[71];
			mEdit.mbTab = mbX[72];
			mEdit.mbSearch = mbX[73];
			mEdit.mbAutoComma = mbX[74];
			mEditOpt.mbViewWithRigWro = mbX[75];
			mEditOpt.mbViewWithInf = mbX[76];
			mEditOpt.mbViewWithPuz = mbX[77];
			mEditOpt.mbViewWithMed = mbX[78];
			mEditOpt.mbViewRefreshPerm = mbX[79];
			mEditOpt.mbDelEmptyEntries = mbX[80];
			// mView takes 85 to 88 here and continues at 202 to 205 for the further result
			// columns.
			mView.mbFiDbCols = mbX[85];
			mView.mbResultsValue = mbX[86];
			mView.mbResultsAge = mbX[87];
			mView.mbResultsBook = mbX[88];
			mDict.mbOptions = mbX[90];
			mDictOpt.mbAbbrev = mbX[91];
			mDictOpt.mbCapitals = mbX[92];
			mDict.mbShowEnterToVoc = mbX[93];
			// mbMeanSent starts at 94 and mbPhraseSingle is fixed at 96, so mbMeanSent can have at
			// most 2 entries before it overlaps.
			for (i = 0; i < mDictOpt.mbMeanSent.Length; i++)
				mDictOpt.mbMeanSent[i] = mbX[94 + i];
			// The dictionary flags continue at 105 after the evaluate block at 100 to 103. The
			// slots do not follow the order of the lines, so a free slot must be found by number,
			// not by position in the code.
			mDictOpt.mbPhraseSingle = mbX[96];
			mDictOpt.mbNoTwins = mbX[97];
			mDictOpt.mbEnterAdd = mbX[98];
			mDictOpt.mbEnterMedRef = mbX[99];
			mDictOpt.mbEnterMedFile = mbX[105];
			mDictOpt.mbApprox = mbX[106];
			mDictOpt.mbMedSymbol = mbX[107];
			mDict.mbTextSource = mbX[108];
			// The evaluate flags fill 100 to 103; no field reads mbX[104], and the dictionary
			// flags go on at 105.
			mEvaluate.mbShowOptions = mbX[100];
			mEvaluate.mbMisTimeCorrected = mbX[101];
			mEvaluate.mbUnitWeightCorrected = mbX[102];
			mEvaluate.mbMisTimeCorrected2 = mbX[103];
			// The VF export flags fill 110 to 115; the short slots 120 and 121 of the same group
			// live in mhX.
			mExportVF.mbNewFile = mbX[110];
			mExportVF.mbPrivate = mbX[111];
			mExportVF.mbVFile = mbX[112];
			mExportVF.mbNoDoubleCat = mbX[113];
			mExportVF.mbNoDoubleVoc = mbX[114];
			mExportVF.mbExportFiTab = mbX[115];
			// This bool of the file info group sits alone at 120, while the rest of that group is
			// stored as strings in msX.
			mFileInfo.mbPrivate = mbX[120];
			mFilter.mbFilterCount_OLD = mbX[125];
			mFilterOpt.mbStatsLeft = mbX[126];
			mFilterOpt.mbValFromLearned = mbX[127];
			mFilterOpt.mbChapUnderline = mbX[128];
			mFilterOpt.mbShowId = mbX[129];
			mHint.mbBlockAutoHints = mbX[135];
			mImportWeb.mbNewsAuto = mbX[140];
			mImportWeb.mbFilterNew = mbX[141];
			mImportWeb.mbFilterDate = mbX[142];
			mImportWeb.mbPrivate = mbX[143];
			mImportWeb.mbSubmitAllow = mbX[144];
			mImportWeb.mbSubmitAllowAsked = mbX[145];
			mInfoUser.mbWeekly = mbX[150];
			// The media flags take 160 and 164 to 168, while the media option flags take 161 to
			// 163 in between.
			mMedia.mbAudioShowOpt_OLD = mbX[160];
			mMediaOpt.mbShowXAxis = mbX[161];
			mMediaOpt.mbPlayBackRecording = mbX[162];
			mMediaOpt.mbSoundFromFil = mbX[163];
			mMedia.mbBold = mbX[164];
			mMedia.mbItalic = mbX[165];
			mMedia.mbUnderline = mbX[166];
			mMedia.mbStrikeThru = mbX[167];
			mMedia.mbBullet = mbX[168];
			mOptions.mbHighlight = mbX[175];
			mPrintCardInfo.mbOneByOne = mbX[180];
			// The VT2 conversion flags fill 181 to 189 here, and the same group has two more flags
			// further on at 211 and 212.
			mConvertVT2.mbVocPrivateVF = mbX[181];
			mConvertVT2.mbPublicVF = mbX[182];
			mConvertVT2.mbPublicMedia = mbX[183];
			mConvertVT2.mbPublicData = mbX[184];
			mConvertVT2.mbPrivateVF = mbX[185];
			mConvertVT2.mbPrivateMedia = mbX[186];
			mConvertVT2.mbPrivateTraining = mbX[187];
			mConvertVT2.mbPrivateData = mbX[188];
			mConvertVT2.mbPrivateText = mbX[189];
			// The tutorial start flags are split: mbTodayPlanKeep is at 190 and the three
			// throw-back flags are at 217 to 219.
			mTutStart.mbTodayPlanKeep = mbX[190];
			mTutUnitOpt.mbIncludeNewVocs = mbX[191];
			mTutUnitOpt.mbSetLearnSys = mbX[192];
			mTutUnitOpt.mbFillWithLearnedVocs = mbX[193];
			mTutUnitOpt.mbShowStatus = mbX[194];
			mTutUnitOpt.mbShowPlanDif = mbX[195];
			mTutUnitOpt.mbShowRemainingDays = mbX[196];
			mTutUnitOpt.mbShowRemarksAutomatically = mbX[197];
			mTutUnitOpt.mbShowBlinkingNames = mbX[198];
			// This edit option flag sits at 199 between the tutorial unit flags ending at 198 and
			// the update flag at 200.
			mEditOpt.mbViewWithIpa = mbX[199];
			mUpdateLoad.mbShowHistory = mbX[200];
			mSmartAudioInfo.mbShowMP3Compression = mbX[201];
			mView.mbResultsTutBox = mbX[202];
			mView.mbResultsUnits = mbX[203];
			mView.mbResultsFirstLearned = mbX[204];
			mView.mbResultsLastLearned = mbX[205];
			mMediaOpt.mbMoveMarkAfterRecord = mbX[206];
			mMediaOpt.mbAutoStartRecording = mbX[207];
			mMediaOpt.mbOscStyleLine_OLD = mbX[208];
			mMediaOpt.mbShowDuration = mbX[209];
			mMediaOpt.mbShowManual = mbX[210];
			mConvertVT2.mbRemoveOldAudPhoData = mbX[211];
			mConvertVT2.mbRemoveOldAudPhoVF = mbX[212];
			mTutUnitOpt.mbGroupByTutBox = mbX[213];
			mTutUnitOpt.mbGroupByChapters = mbX[214];
			mTutUnitOpt.mbShowTutSys = mbX[215];
			mTutUnitOpt.mbShowToc = mbX[216];
			mTutStart.mbThrowBackEndDate = mbX[217];
			mTutStart.mbThrowBackVocsPerDay = mbX[218];
			mTutStart.mbThrowBackLeitner = mbX[219];
			mEditOpt.mbAdjustPhrYPos = mbX[220];
			mEditOpt.mbTransferCatRefs = mbX[221];
			mColors.mbShowRGB = mbX[222];
			mColors.mbShowHSB = mbX[223];
			mColors.mbIgnoreBlack = mbX[224];
			mColors.mbSortByHue = mbX[225];
			mColors.mbChangeIdenticalColors = mbX[226];
			mColors.mbAutoExample = mbX[227];
			// The audio convert flags take 228 and 229; their numeric settings are in miX at 20
			// and 21 and in mfX at 27 to 31.
			mAudioConvert.mbUseCompressor = mbX[228];
			mAudioConvert.mbUseNormalizer = mbX[229];
			mAudioCut.mbViewWavBitsInfo = mbX[230];
			mAudioCut.mbViewShortcuts = mbX[231];
			mAudioCut.mbViewPeak = mbX[232];
			mAudioCut.mbViewOscillation = mbX[233];
			mAudioCut.mbViewWavBitsOverview = mbX[234];
			mAudioCutInfo.mbSetFileDate = mbX[235];
			mMediaEdit.mbAutoPlay = mbX[236];
			mMediaEdit.mbAutoCheck = mbX[237];
			// The audio list flags fill 238 to 251, and four more flags of the same group follow
			// at 292 to 295.
			mAudioList.mbWrdLinNormal = mbX[238];
			mAudioList.mbWrdGap = mbX[239];
			mAudioList.mbWrdLinForm = mbX[240];
			mAudioList.mbWrdLinComment = mbX[241];
			mAudioList.mbWrdAddInfo = mbX[242];
			mAudioList.mbPhrLinNormal = mbX[243];
			mAudioList.mbPhrGap = mbX[244];
			mAudioList.mbPhrLinForm = mbX[245];
			mAudioList.mbPhrLinComment = mbX[246];
			mAudioList.mbPhrAddInfo = mbX[247];
			mAudioList.mbSeparateWrdAndPhr = mbX[248];
			mAudioList.mbSeparateMaleAndFemale = mbX[249];
			mAudioList.mbUseAudioLists = mbX[250];
			mAudioList.mbUseAudioPCM = mbX[251];
			mAudioMain.mbPublic = mbX[252];
			mAudioPrint.mbLandscape = mbX[253];
			mAudioPrint.mbDrawMarks = mbX[254];
			// The VT3 block fills 255 to 265. Unlike VT4 to VT6, its middle fields are named
			// Public instead of Common, so the three field sets do not line up by name.
			mConvertVT3.mbVocPrivateVF = mbX[255];
			mConvertVT3.mbInstalledVF = mbX[256];
			mConvertVT3.mbInstalledMedia = mbX[257];
			mConvertVT3.mbInstalledData = mbX[258];
			mConvertVT3.mbPublicVF = mbX[259];
			mConvertVT3.mbPublicMedia = mbX[260];
			mConvertVT3.mbPublicData = mbX[261];
			mConvertVT3.mbPrivateVF = mbX[262];
			mConvertVT3.mbPrivateMedia = mbX[263];
			mConvertVT3.mbPrivateData = mbX[264];
			mConvertVT3.mbPrivateTraining = mbX[265];
			// The Common fields of VT4 take the slots 305 to 307 where VT3 has its Public fields
			// at 259 to 261, with four more leading slots in between.
			mMediaCompose.mbWrdLinNormal = mbX[266];
			mMediaCompose.mbWrdGap = mbX[267];
			mMediaCompose.mbWrdLinForm = mbX[268];
			mMediaCompose.mbWrdLinComment = mbX[269];
			mMediaCompose.mbWrdAddInfo = mbX[270];
			mMediaCompose.mbPhrLinNormal = mbX[271];
			mMediaCompose.mbPhrGap = mbX[272];
			mMediaCompose.mbPhrLinForm = mbX[273];
			mMediaCompose.mbPhrLinComment = mbX[274];
			mMediaCompose.mbPhrAddInfo = mbX[275];
			mMediaCompose.mbSeparateWrdAndPhr = mbX[276];
			mMediaCompose.mbUseRigForEndings = mbX[277];
			mMediaCompose.mbIgnoreIdentical = mbX[278];
			mMediaCompose.mbIgnoreSimilar = mbX[279];
			mMediaCompose.mbIgnore = mbX[280];
			mMediaCompose.mbDestFileNew = mbX[281];
			mMediaCompose.mbVFNewSuffix = mbX[282];
			mMediaCompose.mbConvertAudio = mbX[283];
			mMediaCompose.mbAudioCut = mbX[284];
			mMediaCompose.mbAudioNormalize = mbX[285];
			mMediaCompose.mbAudioCompress = mbX[286];
			mMediaCompose.mbSourceMedCollFilter = mbX[287];
			mMediaCompose.mbFilterTextMin = mbX[288];
			mMediaCompose.mbFilterTextMax = mbX[289];
			mMediaCompose.mbFilterDateMin = mbX[290];
			mMediaCompose.mbFilterDateMax = mbX[291];
			mAudioList.mbUseMedCollInstalled = mbX[292];
			mAudioList.mbUseMedCollCommon = mbX[293];
			mAudioList.mbUseMedCollPrivate = mbX[294];
			mAudioList.mbUseDatabase = mbX[295];
			mAudioDatabase.mbSaveOldFolderFile = mbX[296];
			mFrame.mbMdiNewCont = mbX[297];
			mEdit.mbStudio = mbX[298];
			mEdit.mbPhr1 = mbX[299];
			mEdit.mbShowSep = mbX[300];
			// The VT4 block of eleven flags starts here at 301, and the wiki upload flag at 312
			// separates it from the VT5 block starting at 313.
			mConvertVT4.mbVocPrivateVF = mbX[301];
			mConvertVT4.mbInstalledVF = mbX[302];
			mConvertVT4.mbInstalledMedia = mbX[303];
			mConvertVT4.mbInstalledData = mbX[304];
			mConvertVT4.mbCommonVF = mbX[305];
			mConvertVT4.mbCommonMedia = mbX[306];
			mConvertVT4.mbCommonData = mbX[307];
			mConvertVT4.mbPrivateVF = mbX[308];
			mConvertVT4.mbPrivateMedia = mbX[309];
			mConvertVT4.mbPrivateData = mbX[310];
			mConvertVT4.mbPrivateTraining = mbX[311];
			mWikiUpload.mbAutoClose = mbX[312];
			mConvertVT5.mbVocPrivateVF = mbX[313];
			mConvertVT5.mbInstalledVF = mbX[314];
			mConvertVT5.mbInstalledMedia = mbX[315];
			mConvertVT5.mbInstalledData = mbX[316];
			mConvertVT5.mbCommonVF = mbX[317];
			mConvertVT5.mbCommonMedia = mbX[318];
			mConvertVT5.mbCommonData = mbX[319];
			mConvertVT5.mbPrivateVF = mbX[320];
			mConvertVT5.mbPrivateMedia = mbX[321];
			mConvertVT5.mbPrivateData = mbX[322];
			mConvertVT5.mbPrivateTraining = mbX[323];
			mEditOpt.mbViewWithAutoTextRigPuz = mbX[324];
			mDictOpt.mbEnterPOS = mbX[325];
			mDictOpt.mbEnterEnglishTo = mbX[326];
			mDictOpt.mbEnterRomanceArticles = mbX[327];
			mDictOpt.mbEnterGermanArticles = mbX[328];
			mDictOpt.mbGuessGapsLang1 = mbX[329];
			mDictOpt.mbGuessGapsLang2 = mbX[330];
			mDictOpt.mbSepParForSemicolon = mbX[331];
			mDictOpt.mbSepParForComma = mbX[332];
			mMediaEdit.mbNormalizeWAV = mbX[333];
			mMediaOpt.mbPlayBackOld = mbX[334];
			mMediaOpt.mbDeclineStreetNoise = mbX[335];
			mConvertVT6.mbVocPrivateVF = mbX[336];
			mConvertVT6.mbInstalledVF = mbX[337];
			mConvertVT6.mbInstalledMedia = mbX[338];
			mConvertVT6.mbInstalledData = mbX[339];
			mConvertVT6.mbCommonVF = mbX[340];
			mConvertVT6.mbCommonMedia = mbX[341];
			mConvertVT6.mbCommonData = mbX[342];
			mConvertVT6.mbPrivateVF = mbX[343];
			mConvertVT6.mbPrivateMedia = mbX[344];
			mConvertVT6.mbPrivateData = mbX[345];
			mConvertVT6.mbPrivateTraining = mbX[346];
			// Slots 347 to 355 hold single flags of several groups; 355 is the highest bool slot
			// this class reads.
			mFrame.mbMdiUpgradeToV7Show = mbX[347];
			mTutStats.mbOnlyTutUnit = mbX[348];
			mTutStats.mbGroupByTutBox = mbX[349];
			mTutStats.mbGroupByChapters = mbX[350];
			mConvertVT1.mbRemoveOldAudPho = mbX[351];
			mFilterOpt.mbShowBookmarksAlways = mbX[352];
			mEditOpt.mbUseOfficeAutoCorrects = mbX[353];
			mEditOpt.mbPasteImageCutBorder = mbX[354];
			mEditOpt.mbAutoSave = mbX[355];
			// From here the short slots are read. These are a separate array, so mhX[1] and mbX[1]
			// are unrelated values.
			mFrame.UserLevel_OLD = mhX[1];
			// The short array leaves 2 to 4 and 6 to 9 unread, so mhLearnHelp at 5 and the
			// crossword types at 10 and 11 stand alone.
			mConvertVT1.mhLearnHelp = mhX[5];
			mCrossword_Cross.mhType = mhX[10];
			mCrossword_Search.mhType = mhX[11];
			// Legacy field sizes come in pairs: X uses 12 and 13, and Y uses 14 and 15.
			for (i = 0; i <= 1; i++)
			{
				mCrossword_OLD.mhFieldSizeX[i] = mhX[12 + i];
				mCrossword_OLD.mhFieldSizeY[i] = mhX[14 + i];
			}
			mCrossword_Cross.mhTextPos = mhX[16];
			mCrossword_Search.mhTextPos = mhX[17];
			mCrossword_Cross.mhTextSize = mhX[18];
			mCrossword_Search.mhTextSize = mhX[19];
			mCrossword_Cross.mhFontSize = mhX[20];
			mCrossword_Search.mhFontSize = mhX[21];
			// The legacy crossword shorts fill 25 to 32, after the paired Cross and Search values
			// that end at 21.
			mCrossword_OLD.mhContent = mhX[25];
			mCrossword_OLD.mhBlacks = mhX[26];
			mCrossword_OLD.mhNumFields = mhX[27];
			mCrossword_OLD.mhSearchLetters = mhX[28];
			mCrossword_OLD.mhSearchMarks = mhX[29];
			mCrossword_OLD.mhHatchLines = mhX[30];
			mCrossword_OLD.mhCols = mhX[31];
			mCrossword_OLD.mhSearchText = mhX[32];
			// The edit shorts take 35 to 39 and continue with mhPhrLines and mhLayoutPhr at 218
			// and 219.
			mEditOpt.mhLayoutWrd = mhX[35];
			mEdit.mhWrdLines = mhX[36];
			mEdit.mhAddLines = mhX[37];
			mEdit.mhTabLines = mhX[38];
			mEditOpt.mhDbgFontSize = mhX[39];
			// mhGroup starts at 40, mhMaxGroup at 42 and mhMaxSum at 44, and mhRtfFontSize uses
			// 46. So each of these arrays can have at most two entries without overlapping the
			// next one.
			for (i = 0; i < mDictOpt.mhGroup.Length; i++)
				mDictOpt.mhGroup[i] = mhX[40 + i];
			for (i = 0; i < mDictOpt.mhMaxGroup.Length; i++)
				mDictOpt.mhMaxGroup[i] = mhX[42 + i];
			for (i = 0; i < mDictOpt.mhMaxSum.Length; i++)
				mDictOpt.mhMaxSum[i] = mhX[44 + i];
			mDictOpt.mhRtfFontSize = mhX[46];
			// mhMedPlay is at 47; no field reads 48 to 50 before the weight arrays begin at 51.
			mDictOpt.mhMedPlay = mhX[47];
			// The three weight arrays start at 51, 72 and 93. Each can have up to 21 entries
			// before it reaches the next block, and the basic weights must stop before mhX[120].
			for (i = 0; i < mEvaluate.mhMisWeight_100.Length; i++)
				mEvaluate.mhMisWeight_100[i] = mhX[51 + i];
			// Example: with 21 entries mhUnitWeight_100 reads 72 + 0 to 72 + 20, that is 72 to 92,
			// and ends just before the basic weights at 93.
			for (i = 0; i < mEvaluate.mhUnitWeight_100.Length; i++)
				mEvaluate.mhUnitWeight_100[i] = mhX[72 + i];
			for (i = 0; i < mEvaluate.mhBasicWeight_100.Length; i++)
				mEvaluate.mhBasicWeight_100[i] = mhX[93 + i];
			// The export style and category are at 120 and 121, right after the range the basic
			// weights may reach.
			mExportVF.mhStyle = mhX[120];
			mExportVF.mhCat = mhX[121];
			// If the conversion of the stored short throws, the selection tab falls back to
			// TocSimple, so reading the file goes on.
			try
			{
				mFilter.meSelectionTab = (uFilter.nSelectionMode)mhX[130];
			}
			catch
			{
				mFilter.meSelectionTab = uFilter.nSelectionMode.TocSimple;
			}
			// The legacy column types start at 131 and can have up to 5 entries before
			// mhColorScale at 136. Each stored short is cast to the enum.
			for (i = 0; i < mFilterOpt.meStatColType_OLD.Length; i++)
				mFilterOpt.meStatColType_OLD[i] = (cToc.nStatColType)mhX[131 + i];
			mFilterOpt.mhColorScale = mhX[136];
			mFilterOpt.mhPreFilter_OLD = mhX[137];
			mFilterOpt.mhTocStyleSizeAdd = mhX[138];
			// The hall of fame value sits alone at 145 between the filter option shorts ending at
			// 138 and the web sort array starting at 151.
			mHallOfFame.mhHallOfFame = mhX[145];
			// mhSortWeb0 starts at 151 and can have up to 4 entries before mInfoUser at 155.
			for (i = 0; i < mImportWeb.mhSortWeb0.Length; i++)
				mImportWeb.mhSortWeb0[i] = mhX[151 + i];
			// The four user info chart settings fill 155 to 158 in the short array; the bool of
			// the same group is mbX[150].
			mInfoUser.mhStatistic = mhX[155];
			mInfoUser.mhYAxis = mhX[156];
			mInfoUser.mhGraphType = mhX[157];
			mInfoUser.mhPeriod = mhX[158];
			// mhRepCopyRef starts at 165 and can have up to 11 entries before mhPattern at 176.
			for (i = 0; i < mMedia.mhRepCopyRef.Length; i++)
				mMedia.mhRepCopyRef[i] = mhX[165 + i];
			// The media shorts go on at 176 to 179, where 177 is taken by a legacy media option
			// field between them.
			mMedia.mhPattern = mhX[176];
			mMediaOpt.mhOscStyle_OLD = mhX[177];
			mMedia.mhStyle = mhX[178];
			mMedia.mhAlign = mhX[179];
			// The memo shorts fill 185 to 189; the memo strings are in msX from 35.
			mMemo.mhPref = mhX[185];
			mMemo.mhBlocks = mhX[186];
			mMemo.mhOrder = mhX[187];
			mMemo.mhTextHeightPerc = mhX[188];
			mMemo.mhCardStyle = mhX[189];
			// The tutorial start shorts fill 195 to 203 in one run.
			mTutStart.mhVocsPerDayInd = mhX[195];
			mTutStart.mhVocsPerDay = mhX[196];
			mTutStart.mhAcceptInd = mhX[197];
			mTutStart.mhAccept = mhX[198];
			mTutStart.mhRefuseMin = mhX[199];
			mTutStart.mhRefuseMax = mhX[200];
			mTutStart.mhSys = mhX[201];
			mTutStart.mhCboTutPic = mhX[202];
			mTutStart.mhLstTutPic = mhX[203];
			mOptions.mhHapiLangEdit = mhX[210];
			// The current column types start at 211, apart from the legacy copy at 131. They can
			// have up to 7 entries before mhPhrLines at 218.
			for (i = 0; i < mFilterOpt.meStatColType.Length; i++)
				mFilterOpt.meStatColType[i] = (cToc.nStatColType)mhX[211 + i];
			// mhPhrLines is at 218 and mhLayoutPhr at 219, the highest short slot this class
			// reads.
			mEdit.mhPhrLines = mhX[218];
			mEditOpt.mhLayoutPhr = mhX[219];
			// From here the int slots are read.
			mFilterOpt.miLimit = miX[1];
			// The legacy int color is still read here next to the current color value in moX[1].
			mMedia.miColor_OLD = miX[2];
			// miFrmPos starts at 3 and can have up to 5 entries before miUserLevelHintShown at 8.
			for (i = 0; i < mMedShow.miFrmPos.Length; i++)
				mMedShow.miFrmPos[i] = miX[3 + i];
			mFrame.miUserLevelHintShown = miX[8];
			// Each convert group keeps its media action ints together: VT2 at 9 and 10, VT3 at 37
			// to 39, VT4 at 57 to 59, VT5 at 61 to 63 and VT6 at 69 to 71.
			mConvertVT2.miPublicMediaAction = miX[9];
			mConvertVT2.miPrivateMediaAction = miX[10];
			mTutUnitOpt.miTocOpen = miX[11];
			// If the conversion of the stored int throws, the unit size mode falls back to
			// DueAndOverdue.
			try
			{
				mTutUnitOpt.meUnitSizeSuggestMode = (cTutorial.nUnitSizeSuggestMode)miX[12];
			}
			catch
			{
				mTutUnitOpt.meUnitSizeSuggestMode = cTutorial.nUnitSizeSuggestMode.DueAndOverdue;
			}
			// The filter option pre-filter is stored as an int here, while its legacy short copy
			// stays at mhX[137].
			mFilterOpt.miPreFilter = miX[13];
			mSmartAudio.miFileNum = miX[14];
			// The four recording settings of the media options fill 15 to 18.
			mMediaOpt.miRecordEnd = miX[15];
			mMediaOpt.miRecordCut = miX[16];
			mMediaOpt.miRecordNormalize = miX[17];
			mMediaOpt.miRecordingFormat = miX[18];
			// If the conversion of the stored int throws, the tutorial model falls back to
			// EndDate.
			try
			{
				mTutModel.meModel = (cTutorial.nModel)miX[19];
			}
			catch
			{
				mTutModel.meModel = cTutorial.nModel.EndDate;
			}
			mAudioConvert.miCompIntervalMin_ms = miX[20];
			mAudioConvert.miCompIntervalMax_ms = miX[21];
			// The six audio cut gate timings in milliseconds fill 22 to 27; the two gate heights
			// of the same group are floats at mfX[32] and mfX[33].
			mAudioCut.miGateOpenWidth_ms = miX[22];
			mAudioCut.miGateOpenBegin_ms = miX[23];
			mAudioCut.miGateOpenEnd_ms = miX[24];
			mAudioCut.miGateCloseWidth_ms = miX[25];
			mAudioCut.miGateCloseBegin_ms = miX[26];
			mAudioCut.miGateCloseEnd_ms = miX[27];
			// The media edit ints fill 28 to 32, and one more, miMedType, sits at 47 inside the
			// media compose block.
			mMediaEdit.miSort_1 = miX[28];
			mMediaEdit.miSort_2 = miX[29];
			mMediaEdit.miSort_3 = miX[30];
			mMediaEdit.miFilterStatus = miX[31];
			mMediaEdit.miFilterBookmark = miX[32];
			mAudioList.miWrdsPerList = miX[33];
			mAudioList.miPhrsPerList = miX[34];
			mAudioMain.miFilter = miX[35];
			mAudioPrint.miNColumns = miX[36];
			mConvertVT3.miInstalledMediaAction = miX[37];
			mConvertVT3.miPublicMediaAction = miX[38];
			mConvertVT3.miPrivateMediaAction = miX[39];
			// The media compose ints fill 40 to 56 apart from slot 47, which belongs to the media
			// edit group.
			mMediaCompose.miMedType = miX[40];
			mMediaCompose.miSource = miX[41];
			mMediaCompose.miVersion = miX[42];
			mMediaCompose.miProductType = miX[43];
			mMediaCompose.miProduct = miX[44];
			mMediaCompose.miConvertAudioFormat = miX[45];
			mMediaCompose.miFilter = miX[46];
			mMediaEdit.miMedType = miX[47];
			mMediaCompose.miFilterText = miX[48];
			mMediaCompose.miFilterTested = miX[49];
			mMediaCompose.miFilterDeleted = miX[50];
			mMediaCompose.miFilterBookmark = miX[51];
			mMediaCompose.miDestEntrySetDate = miX[52];
			mMediaCompose.miDestEntrySetTested = miX[53];
			mMediaCompose.miDestEntrySetDeleted = miX[54];
			mMediaCompose.miDestEntrySetBookmark = miX[55];
			mMediaCompose.miDestFileNewLocation = miX[56];
			mConvertVT4.miInstalledMediaAction = miX[57];
			mConvertVT4.miCommonMediaAction = miX[58];
			mConvertVT4.miPrivateMediaAction = miX[59];
			// The smart mobile file number sits at 60 between the VT4 and VT5 action blocks; the
			// smart audio file number is at 14.
			mSmartMobile.miFileNum = miX[60];
			mConvertVT5.miInstalledMediaAction = miX[61];
			mConvertVT5.miCommonMediaAction = miX[62];
			mConvertVT5.miPrivateMediaAction = miX[63];
			// The dictionary option ints fill 64 to 67.
			mDictOpt.miFocusAfterSearch = miX[64];
			mDictOpt.miEnterConjPatterns = miX[65];
			mDictOpt.miEnterGrammarHints = miX[66];
			mDictOpt.miEnterForms = miX[67];
			mEditOpt.miPasteImageName = miX[68];
			mConvertVT6.miInstalledMediaAction = miX[69];
			mConvertVT6.miCommonMediaAction = miX[70];
			mConvertVT6.miPrivateMediaAction = miX[71];
			// The tutorial statistics group has this single int at 72, beside its three bools at
			// mbX[348] to mbX[350].
			mTutStats.miTocOpen = miX[72];
			// If the conversion of the stored int throws, the wave paint style falls back to
			// WaveCurve.
			try
			{
				mMediaOpt.meWavFilePaintStyle = (cWavFile.nPaintStyle)miX[73];
			}
			catch
			{
				mMediaOpt.meWavFilePaintStyle = cWavFile.nPaintStyle.WaveCurve;
			}
			// The paste image border size and the auto-save minutes take 74 and 75, the highest
			// int slots this class reads.
			mEditOpt.miPasteImageBorderSize = miX[74];
			mEditOpt.miAutoSaveMinutes = miX[75];
			// The single color slot. Then come the float slots in mfX, the date slots in mtX from
			// line 584 and the string slots in msX from line 589.
			mMedia.moColor = moX[1];
			// The legacy crossword floats fill 1 to 8; no field reads mfX[9].
			mCrossword_OLD.mfWidth = mfX[1];
			mCrossword_OLD.mfHeight = mfX[2];
			mCrossword_OLD.mfFontSize = mfX[3];
			mCrossword_OLD.mfRowDist = mfX[4];
			mCrossword_OLD.mfBrdLeft = mfX[5];
			mCrossword_OLD.mfBrdRight = mfX[6];
			mCrossword_OLD.mfBrdUp = mfX[7];
			mCrossword_OLD.mfBrdDown = mfX[8];
			// The edit floats fill 10 to 13, and no field reads 14 to 19 before the legacy web
			// import values.
			mEdit.mfDisplaySizeFac = mfX[10];
			mEdit.mfRtfHeightFac = mfX[11];
			mEditOpt.mfExpMin = mfX[12];
			mEditOpt.mfExpMax = mfX[13];
			// The legacy web import dates are read from 21 and 20 in that order. The same order is
			// used when they are written.
			mImportWeb.mfNewsDate_OLD = mfX[21];
			mImportWeb.mfDate_OLD = mfX[20];
			// The media size float sits at 25, with the legacy recording noise value at 26 next to
			// it.
			mMedia.mfSize = mfX[25];
			mMediaOpt.mfRecordNoise_OLD = mfX[26];
			// The audio convert floats fill 27 to 31: compressor threshold and ratio, then three
			// normalizer values.
			mAudioConvert.mfCompThreshold = mfX[27];
			mAudioConvert.mfCompRatio = mfX[28];
			mAudioConvert.mfNormNewRMS = mfX[29];
			mAudioConvert.mfNormLimitTolerance = mfX[30];
			mAudioConvert.mfNormLimitMin = mfX[31];
			mAudioCut.mfGateOpenHeight = mfX[32];
			mAudioCut.mfGateCloseHeight = mfX[33];
			// The audio print floats fill 34 to 36; the bools and int of the same group are at
			// mbX[253], mbX[254] and miX[36].
			mAudioPrint.mfFontSizeTitle = mfX[34];
			mAudioPrint.mfFontSizeText = mfX[35];
			mAudioPrint.mfParAddText = mfX[36];
			// The media option floats fill 37 to 39, the highest float slots this class reads.
			mMediaOpt.mfNoise = mfX[37];
			mMediaOpt.mfGateCloseWidth = mfX[38];
			mMediaOpt.mfStreetNoiseFreq = mfX[39];
			// The current web import dates are read from the date array at 1 and 2, while the
			// legacy float copies at mfX[20] and mfX[21] are still read as well.
			mImportWeb.mtNewsDate = mtX[1];
			mImportWeb.mtDate = mtX[2];
			mMediaCompose.mtFilterDateMin = mtX[3];
			mMediaCompose.mtFilterDateMax = mtX[4];
			mMediaOpt.mtNoiseRecorded = mtX[5];
			// The string array leaves 3 and 4 unread; VT1 keeps only its two directory strings at
			// 1 and 2.
			mConvertVT1.msDirMain = msX[1];
			mConvertVT1.msDirVoc = msX[2];
			// The legacy crossword strings fill 5 to 7.
			mCrossword_OLD.msBorderSolid = msX[5];
			mCrossword_OLD.msBorderSoft = msX[6];
			mCrossword_OLD.msHatch = msX[7];
			// These strings go into msList of objects nested inside the dictionary group, so
			// mFileSort and mFileSelect must already exist when this runs.
			mDict.mFileSort.msList = msX[8];
			mDict.mFileSelect.msList = msX[9];
			// The file info strings take 10 and 11, the folder array from 12 and the category at
			// 23.
			mFileInfo.msTrainType = msX[10];
			mFileInfo.msTrainCont = msX[11];
			// msMedFolder starts at 12 and can have up to 11 entries before msCategory at 23.
			for (i = 0; i < mFileInfo.msMedFolder.Length; i++)
				mFileInfo.msMedFolder[i] = msX[12 + i];
			mFileInfo.msCategory = msX[23];
			mHint.msHintSeen = msX[25];
			mHint.msHintAuto = msX[26];
			// The web import group list is nested the same way, so mImportWeb.mGroup must exist
			// before this assignment.
			mImportWeb.mGroup.msList = msX[30];
			mMedia.msWavFindLang = msX[33];
			// msWmfChoice starts at 35 and can have up to 5 entries before msMusicImportDiry at
			// 40.
			for (i = 0; i < mMemo.msWmfChoice.Length; i++)
				mMemo.msWmfChoice[i] = msX[35 + i];
			mOptions.msMusicImportDiry = msX[40];
			// The standard file names of mFileList are spread over 42, 44, 47, 48, 65 to 69, 108,
			// 109, 116 and 119; no field reads msX[43].
			mFileList.msPrintCardStandardFile = msX[42];
			mFileList.msPrintListStandardFile = msX[44];
			// The text file directories take 45 and 46, between the standard file names at 44 and
			// 47.
			mTextFile.msTextImportDiry = msX[45];
			mTextFile.msTextExportDiry = msX[46];
			mFileList.msTextImportStandardFile = msX[47];
			mFileList.msTextExportStandardFile = msX[48];
			mTutStart.msPicImportDiry = msX[50];
			// The account strings fill 55 to 57; the account bool is mbX[4].
			mAccount.msLocalGroup = msX[55];
			mAccount.msRemoteGroup = msX[56];
			mAccount.msRemoteDiry = msX[57];
			// The dictionary folder font list is another nested object whose msList receives the
			// string.
			mDictOpt.mFolderFont.msList = msX[58];
			// From VT2 on each convert group keeps three strings in a row: DirMain, DirVoc and
			// Accounts, at 59 to 61, 81 to 83, 112 to 114, 121 to 123 and 128 to 130.
			mConvertVT2.msDirMain = msX[59];
			mConvertVT2.msDirVoc = msX[60];
			mConvertVT2.msAccounts = msX[61];
			// The smart audio directories fill 62 to 64, and the LRC directory is much later at
			// 126.
			mSmartAudio.msDiryMP3 = msX[62];
			mSmartAudio.msDiryWAV = msX[63];
			mSmartAudio.msDiryTXT = msX[64];
			mFileList.msSmartAudioStandardFile = msX[65];
			mFileList.msCompileMediaStandardFile = msX[66];
			mFileList.msExportVFStandardFile = msX[67];
			mFileList.msPrintCrossStandardFile = msX[68];
			mFileList.msPrintSearchStandardFile = msX[69];
			// The color strings take 70 and 71.
			mColors.msCategory = msX[70];
			mColors.msTransferFile = msX[71];
			// The audio cut info strings fill 72 to 77.
			mAudioCutInfo.msDestFile = msX[72];
			mAudioCutInfo.msArtist = msX[73];
			mAudioCutInfo.msComment = msX[74];
			mAudioCutInfo.msCopyright = msX[75];
			mAudioCutInfo.msSoftware = msX[76];
			mAudioCutInfo.msDateTime = msX[77];
			mMediaEdit.msMediaColls = msX[78];
			mAudioList.msLang = msX[79];
			mAudioList.msVFile = msX[80];
			// This read uses 84 before the VT3 strings at 81 to 83, so the order of the code does
			// not follow the slot numbers; the write side keeps the same order.
			mAudioMain.msLang = msX[84];
			mConvertVT3.msDirMain = msX[81];
			mConvertVT3.msDirVoc = msX[82];
			mConvertVT3.msAccounts = msX[83];
			// The media compose strings fill 85 to 97, except 87, which holds a frame directory,
			// and 95, which holds the media edit language.
			mMediaCompose.msLang = msX[85];
			mMediaCompose.msSourceVF = msX[86];
			mFrame.msImportExcelDiry = msX[87];
			mMediaCompose.msMedDiry = msX[88];
			mMediaCompose.msSourceMedColl = msX[89];
			mMediaCompose.msIgnore = msX[90];
			mMediaCompose.msDestFileNew = msX[91];
			mMediaCompose.msDestFileAppend = msX[92];
			mMediaCompose.msVFNewSuffix = msX[93];
			mMediaCompose.msServerDiry = msX[94];
			mMediaEdit.msLang = msX[95];
			mMediaCompose.msFilterTextMin = msX[96];
			mMediaCompose.msFilterTextMax = msX[97];
			// The legacy database directory of the audio list is read into its _OLD field at 98,
			// just before the audio database block.
			mAudioList.msDatabaseDiry_OLD = msX[98];
			// The audio database strings fill 99 to 106, and its ISO language string is later at
			// 120.
			mAudioDatabase.msYear = msX[99];
			mAudioDatabase.msSpeaker = msX[100];
			mAudioDatabase.msSex = msX[101];
			mAudioDatabase.msCopyright = msX[102];
			mAudioDatabase.msAdd1 = msX[103];
			mAudioDatabase.msAdd2 = msX[104];
			mAudioDatabase.msAdd3 = msX[105];
			mAudioDatabase.msDestDiry_OLD = msX[106];
			mAudioMain.msServerDiry = msX[107];
			mFileList.msEditTableStandardFile = msX[108];
			mFileList.msExportSwapStandardFile = msX[109];
			// The frame directories are scattered: 87, 110, 111 and 125.
			mFrame.msImportXmlDiry = msX[110];
			mFrame.msExportXmlDiry = msX[111];
			mConvertVT4.msDirMain = msX[112];
			mConvertVT4.msDirVoc = msX[113];
			mConvertVT4.msAccounts = msX[114];
			mSmartMobile.msDiryPIC = msX[115];
			mFileList.msSmartMobileStandardFile = msX[116];
			mImportWeb.msFolderSelection = msX[117];
			mWikiUpload.msWikiForNewFiles = msX[118];
			mFileList.msPrintDocResultsStandardFile = msX[119];
			mAudioDatabase.msIsoLang = msX[120];
			mConvertVT5.msDirMain = msX[121];
			mConvertVT5.msDirVoc = msX[122];
			mConvertVT5.msAccounts = msX[123];
			// The microphone name at 124 is the only string of the media option group.
			mMediaOpt.msMicrophone = msX[124];
			mFrame.msImportPremiumDiry = msX[125];
			mSmartAudio.msDiryLRC = msX[126];
			mSmartMobile.msDiryVID = msX[127];
			mConvertVT6.msDirMain = msX[128];
			mConvertVT6.msDirVoc = msX[129];
			// 130 is the highest string slot this class reads.
			mConvertVT6.msAccounts = msX[130];
		}

		/// <summary>
		/// Mirror of ReadFromArrays. Every assignment here must use the same slot as the matching
		/// read, or the value comes back in a different field after the next load. Legacy fields
		/// whose names end in _OLD or _UNUSED are still written, so their stored values stay in the
		/// file.
		/// </summary>
		protected override void WriteToArrays()
		{
			// Assignments follow the same order as in ReadFromArrays, so the two methods can be
			// compared side by side. Slots that no field writes keep whatever value the arrays
			// already held.
			mbX[1] = mFrame.mbMdiFullScreen;
			mbX[2] = mFrame.mbMdiStatusShow;
			mbX[4] = mAccount.mbOverwrite;
			mbX[5] = mConvertVT1.mbPrivate;
			mbX[6] = mConvertVT1.mbResults;
			mbX[7] = mConvertVT1.mbShowOptions;
			// The single counter i is shared by every loop in this method, and each loop sets it
			// back to 0 before use.
			int i = 0;
			// These loops use the same start slots and length limits as the reads in
			// ReadFromArrays.
			for (i = 0; i < mConvertVT1.mbSepAt.Length; i++)
				mbX[8 + i] = mConvertVT1.mbSepAt[i];
			mbX[11] = mConvertVT1.mbNoSepInBrack;
			mbX[12] = mConvertVT1.mbUser;
			mbX[13] = mConvertVT1.mbLearnGiven;
			mbX[14] = mConvertVT1.mbLearnOwn;
			mbX[15] = mConvertVT1.mbPrinter;
			for (i = 0; i < mConvertVT1.mbFolder.Length; i++)
				mbX[16 + i] = mConvertVT1.mbFolder[i];
			for (i = 0; i < mConvertVT1.mbFolderMove.Length; i++)
				mbX[18 + i] = mConvertVT1.mbFolderMove[i];
			for (i = 0; i <= 1; i++)
			{
				// As in the read, exactly two entries of each legacy crossword array are written,
				// so each must hold at least two elements.
				mbX[25 + i] = mCrossword_OLD.mbOptionsShow[i];
				mbX[27 + i] = mCrossword_OLD.mbUseAll[i];
				mbX[29 + i] = mCrossword_OLD.mbFillField[i];
				mbX[31 + i] = mCrossword_OLD.mbCapitals[i];
				mbX[33 + i] = mCrossword_OLD.mbReverse[i];
				mbX[35 + i] = mCrossword_OLD.mbStyleSens[i];
				mbX[37 + i] = mCrossword_OLD.mbAllowTwins[i];
				mbX[39 + i] = mCrossword_OLD.mbCutComma[i];
			}
			// The Cross value goes to the lower slot and the Search value to the higher one, as in
			// the read.
			mbX[41] = mCrossword_Cross.mbShowMistakes;
			mbX[42] = mCrossword_Search.mbShowMistakes;
			mbX[45] = mCrossword_OLD.mbMaximum;
			mbX[46] = mCrossword_OLD.mbPortrait;
			mbX[47] = mCrossword_OLD.mbLandscape;
			mbX[48] = mCrossword_OLD.mbLine;
			mbX[55] = mEditOpt.mbPlayBackRecording;
			mbX[56] = mEditOpt.mbNoOverWriteCheck;
			mbX[57] = mEditOpt.mbShowImmediately;
			mbX[58] = mEditOpt.mbInsertFont;
			mbX[59] = mEditOpt.mbCorrectSGreek;
			mbX[60] = mEditOpt.mbCorrectSHebrew;
			// Legacy fields are written back unchanged, so a file keeps their stored values even
			// though the current fields sit in other slots.
			mbX[61] = mEditOpt.mbCompressSave_OLD;
			mbX[62] = mEdit.mbApplyFilter;
			mbX[63] = mEdit.mbEmpty;
			mbX[64] = mEdit.mbWrd1;
			mbX[65] = mEdit.mbVok2_OLD;
			mbX[66] = mEdit.mbAdd1;
			mbX[67] = mEdit.mbAdd2_OLD;
			mbX[68] = mEdit.mbView1;
			mbX[69] = mEdit.mbView2_OLD;
			mbX[70] = mEdit.mbMed1;
			mbX[71] = mEdit.mbMed2_OLD;
			mbX[72] = mEdit.mbTab;
			mbX[73] = mEdit.mbSearch;
			mbX[74] = mEdit.mbAutoComma;
			mbX[75] = mEditOpt.mbViewWithRigWro;
			mbX[76] = mEditOpt.mbViewWithInf;
			mbX[77] = mEditOpt.mbViewWithPuz;
			mbX[78] = mEditOpt.mbViewWithMed;
			mbX[79] = mEditOpt.mbViewRefreshPerm;
			mbX[80] = mEditOpt.mbDelEmptyEntries;
			mbX[85] = mView.mbFiDbCols;
			mbX[86] = mView.mbResultsValue;
			mbX[87] = mView.mbResultsAge;
			mbX[88] = mView.mbResultsBook;
			mbX[90] = mDict.mbOptions;
			mbX[91] = mDictOpt.mbAbbrev;
			mbX[92] = mDictOpt.mbCapitals;
			mbX[93] = mDict.mbShowEnterToVoc;
			for (i = 0; i < mDictOpt.mbMeanSent.Length; i++)
				mbX[94 + i] = mDictOpt.mbMeanSent[i];
			// mbMeanSent above starts at 94, so with more than 2 entries it would be overwritten
			// here by mbPhraseSingle at 96.
			mbX[96] = mDictOpt.mbPhraseSingle;
			mbX[97] = mDictOpt.mbNoTwins;
			mbX[98] = mDictOpt.mbEnterAdd;
			mbX[99] = mDictOpt.mbEnterMedRef;
			// As in the read, 105 to 108 are written before the evaluate slots 100 to 103.
			mbX[105] = mDictOpt.mbEnterMedFile;
			mbX[106] = mDictOpt.mbApprox;
			mbX[107] = mDictOpt.mbMedSymbol;
			mbX[108] = mDict.mbTextSource;
			mbX[100] = mEvaluate.mbShowOptions;
			mbX[101] = mEvaluate.mbMisTimeCorrected;
			mbX[102] = mEvaluate.mbUnitWeightCorrected;
			mbX[103] = mEvaluate.mbMisTimeCorrected2;
			mbX[110] = mExportVF.mbNewFile;
			mbX[111] = mExportVF.mbPrivate;
			mbX[112] = mExportVF.mbVFile;
			mbX[113] = mExportVF.mbNoDoubleCat;
			mbX[114] = mExportVF.mbNoDoubleVoc;
			mbX[115] = mExportVF.mbExportFiTab;
			// The file info bool is still written, so its slot keeps its value in the file.
			mbX[120] = mFileInfo.mbPrivate;
			mbX[125] = mFilter.mbFilterCount_OLD;
			mbX[126] = mFilterOpt.mbStatsLeft;
			mbX[127] = mFilterOpt.mbValFromLearned;
			mbX[128] = mFilterOpt.mbChapUnderline;
			mbX[129] = mFilterOpt.mbShowId;
			mbX[135] = mHint.mbBlockAutoHints;
			mbX[140] = mImportWeb.mbNewsAuto;
			mbX[141] = mImportWeb.mbFilterNew;
			mbX[142] = mImportWeb.mbFilterDate;
			mbX[143] = mImportWeb.mbPrivate;
			mbX[144] = mImportWeb.mbSubmitAllow;
			mbX[145] = mImportWeb.mbSubmitAllowAsked;
			mbX[150] = mInfoUser.mbWeekly;
			mbX[160] = mMedia.mbAudioShowOpt_OLD;
			mbX[161] = mMediaOpt.mbShowXAxis;
			mbX[162] = mMediaOpt.mbPlayBackRecording;
			mbX[163] = mMediaOpt.mbSoundFromFil;
			mbX[164] = mMedia.mbBold;
			mbX[165] = mMedia.mbItalic;
			mbX[166] = mMedia.mbUnderline;
			mbX[167] = mMedia.mbStrikeThru;
			mbX[168] = mMedia.mbBullet;
			mbX[175] = mOptions.mbHighlight;
			mbX[180] = mPrintCardInfo.mbOneByOne;
			// The VT2 block fills 181 to 189 and continues at 211 and 212, matching the read.
			mbX[181] = mConvertVT2.mbVocPrivateVF;
			mbX[182] = mConvertVT2.mbPublicVF;
			mbX[183] = mConvertVT2.mbPublicMedia;
			mbX[184] = mConvertVT2.mbPublicData;
			mbX[185] = mConvertVT2.mbPrivateVF;
			mbX[186] = mConvertVT2.mbPrivateMedia;
			mbX[187] = mConvertVT2.mbPrivateTraining;
			mbX[188] = mConvertVT2.mbPrivateData;
			mbX[189] = mConvertVT2.mbPrivateText;
			mbX[190] = mTutStart.mbTodayPlanKeep;
			mbX[191] = mTutUnitOpt.mbIncludeNewVocs;
			mbX[192] = mTutUnitOpt.mbSetLearnSys;
			mbX[193] = mTutUnitOpt.mbFillWithLearnedVocs;
			mbX[194] = mTutUnitOpt.mbShowStatus;
			mbX[195] = mTutUnitOpt.mbShowPlanDif;
			mbX[196] = mTutUnitOpt.mbShowRemainingDays;
			mbX[197] = mTutUnitOpt.mbShowRemarksAutomatically;
			mbX[198] = mTutUnitOpt.mbShowBlinkingNames;
			// Written at 199 between the tutorial unit flags, exactly as read.
			mbX[199] = mEditOpt.mbViewWithIpa;
			mbX[200] = mUpdateLoad.mbShowHistory;
			mbX[201] = mSmartAudioInfo.mbShowMP3Compression;
			mbX[202] = mView.mbResultsTutBox;
			mbX[203] = mView.mbResultsUnits;
			mbX[204] = mView.mbResultsFirstLearned;
			mbX[205] = mView.mbResultsLastLearned;
			mbX[206] = mMediaOpt.mbMoveMarkAfterRecord;
			mbX[207] = mMediaOpt.mbAutoStartRecording;
			mbX[208] = mMediaOpt.mbOscStyleLine_OLD;
			mbX[209] = mMediaOpt.mbShowDuration;
			mbX[210] = mMediaOpt.mbShowManual;
			mbX[211] = mConvertVT2.mbRemoveOldAudPhoData;
			mbX[212] = mConvertVT2.mbRemoveOldAudPhoVF;
			mbX[213] = mTutUnitOpt.mbGroupByTutBox;
			mbX[214] = mTutUnitOpt.mbGroupByChapters;
			mbX[215] = mTutUnitOpt.mbShowTutSys;
			mbX[216] = mTutUnitOpt.mbShowToc;
			mbX[217] = mTutStart.mbThrowBackEndDate;
			mbX[218] = mTutStart.mbThrowBackVocsPerDay;
			mbX[219] = mTutStart.mbThrowBackLeitner;
			mbX[220] = mEditOpt.mbAdjustPhrYPos;
			mbX[221] = mEditOpt.mbTransferCatRefs;
			mbX[222] = mColors.mbShowRGB;
			mbX[223] = mColors.mbShowHSB;
			mbX[224] = mColors.mbIgnoreBlack;
			mbX[225] = mColors.mbSortByHue;
			mbX[226] = mColors.mbChangeIdenticalColors;
			mbX[227] = mColors.mbAutoExample;
			mbX[228] = mAudioConvert.mbUseCompressor;
			mbX[229] = mAudioConvert.mbUseNormalizer;
			mbX[230] = mAudioCut.mbViewWavBitsInfo;
			mbX[231] = mAudioCut.mbViewShortcuts;
			mbX[232] = mAudioCut.mbViewPeak;
			mbX[233] = mAudioCut.mbViewOscillation;
			mbX[234] = mAudioCut.mbViewWavBitsOverview;
			mbX[235] = mAudioCutInfo.mbSetFileDate;
			mbX[236] = mMediaEdit.mbAutoPlay;
			mbX[237] = mMediaEdit.mbAutoCheck;
			mbX[238] = mAudioList.mbWrdLinNormal;
			mbX[239] = mAudioList.mbWrdGap;
			mbX[240] = mAudioList.mbWrdLinForm;
			mbX[241] = mAudioList.mbWrdLinComment;
			mbX[242] = mAudioList.mbWrdAddInfo;
			mbX[243] = mAudioList.mbPhrLinNormal;
			mbX[244] = mAudioList.mbPhrGap;
			mbX[245] = mAudioList.mbPhrLinForm;
			mbX[246] = mAudioList.mbPhrLinComment;
			mbX[247] = mAudioList.mbPhrAddInfo;
			mbX[248] = mAudioList.mbSeparateWrdAndPhr;
			mbX[249] = mAudioList.mbSeparateMaleAndFemale;
			mbX[250] = mAudioList.mbUseAudioLists;
			mbX[251] = mAudioList.mbUseAudioPCM;
			mbX[252] = mAudioMain.mbPublic;
			mbX[253] = mAudioPrint.mbLandscape;
			mbX[254] = mAudioPrint.mbDrawMarks;
			// The VT3 block fills 255 to 265 in the same field order as the read.
			mbX[255] = mConvertVT3.mbVocPrivateVF;
			mbX[256] = mConvertVT3.mbInstalledVF;
			mbX[257] = mConvertVT3.mbInstalledMedia;
			mbX[258] = mConvertVT3.mbInstalledData;
			mbX[259] = mConvertVT3.mbPublicVF;
			mbX[260] = mConvertVT3.mbPublicMedia;
			mbX[261] = mConvertVT3.mbPublicData;
			mbX[262] = mConvertVT3.mbPrivateVF;
			mbX[263] = mConvertVT3.mbPrivateMedia;
			mbX[264] = mConvertVT3.mbPrivateData;
			mbX[265] = mConvertVT3.mbPrivateTraining;
			mbX[266] = mMediaCompose.mbWrdLinNormal;
			mbX[267] = mMediaCompose.mbWrdGap;
			mbX[268] = mMediaCompose.mbWrdLinForm;
			mbX[269] = mMediaCompose.mbWrdLinComment;
			mbX[270] = mMediaCompose.mbWrdAddInfo;
			mbX[271] = mMediaCompose.mbPhrLinNormal;
			mbX[272] = mMediaCompose.mbPhrGap;
			mbX[273] = mMediaCompose.mbPhrLinForm;
			mbX[274] = mMediaCompose.mbPhrLinComment;
			mbX[275] = mMediaCompose.mbPhrAddInfo;
			mbX[276] = mMediaCompose.mbSeparateWrdAndPhr;
			mbX[277] = mMediaCompose.mbUseRigForEndings;
			mbX[278] = mMediaCompose.mbIgnoreIdentical;
			mbX[279] = mMediaCompose.mbIgnoreSimilar;
			mbX[280] = mMediaCompose.mbIgnore;
			mbX[281] = mMediaCompose.mbDestFileNew;
			mbX[282] = mMediaCompose.mbVFNewSuffix;
			mbX[283] = mMediaCompose.mbConvertAudio;
			mbX[284] = mMediaCompose.mbAudioCut;
			mbX[285] = mMediaCompose.mbAudioNormalize;
			mbX[286] = mMediaCompose.mbAudioCompress;
			mbX[287] = mMediaCompose.mbSourceMedCollFilter;
			mbX[288] = mMediaCompose.mbFilterTextMin;
			mbX[289] = mMediaCompose.mbFilterTextMax;
			mbX[290] = mMediaCompose.mbFilterDateMin;
			mbX[291] = mMediaCompose.mbFilterDateMax;
			mbX[292] = mAudioList.mbUseMedCollInstalled;
			mbX[293] = mAudioList.mbUseMedCollCommon;
			mbX[294] = mAudioList.mbUseMedCollPrivate;
			mbX[295] = mAudioList.mbUseDatabase;
			mbX[296] = mAudioDatabase.mbSaveOldFolderFile;
			mbX[297] = mFrame.mbMdiNewCont;
			mbX[298] = mEdit.mbStudio;
			mbX[299] = mEdit.mbPhr1;
			mbX[300] = mEdit.mbShowSep;
			// The VT4 block of eleven flags fills 301 to 311; VT5 and VT6 follow at 313 and 336
			// with the same field order.
			mbX[301] = mConvertVT4.mbVocPrivateVF;
			mbX[302] = mConvertVT4.mbInstalledVF;
			mbX[303] = mConvertVT4.mbInstalledMedia;
			mbX[304] = mConvertVT4.mbInstalledData;
			mbX[305] = mConvertVT4.mbCommonVF;
			mbX[306] = mConvertVT4.mbCommonMedia;
			mbX[307] = mConvertVT4.mbCommonData;
			mbX[308] = mConvertVT4.mbPrivateVF;
			mbX[309] = mConvertVT4.mbPrivateMedia;
			mbX[310] = mConvertVT4.mbPrivateData;
			mbX[311] = mConvertVT4.mbPrivateTraining;
			mbX[312] = mWikiUpload.mbAutoClose;
			mbX[313] = mConvertVT5.mbVocPrivateVF;
			mbX[314] = mConvertVT5.mbInstalledVF;
			mbX[315] = mConvertVT5.mbInstalledMedia;
			mbX[316] = mConvertVT5.mbInstalledData;
			mbX[317] = mConvertVT5.mbCommonVF;
			mbX[318] = mConvertVT5.mbCommonMedia;
			mbX[319] = mConvertVT5.mbCommonData;
			mbX[320] = mConvertVT5.mbPrivateVF;
			mbX[321] = mConvertVT5.mbPrivateMedia;
			mbX[322] = mConvertVT5.mbPrivateData;
			mbX[323] = mConvertVT5.mbPrivateTraining;
			mbX[324] = mEditOpt.mbViewWithAutoTextRigPuz;
			mbX[325] = mDictOpt.mbEnterPOS;
			mbX[326] = mDictOpt.mbEnterEnglishTo;
			mbX[327] = mDictOpt.mbEnterRomanceArticles;
			mbX[328] = mDictOpt.mbEnterGermanArticles;
			mbX[329] = mDictOpt.mbGuessGapsLang1;
			mbX[330] = mDictOpt.mbGuessGapsLang2;
			mbX[331] = mDictOpt.mbSepParForSemicolon;
			mbX[332] = mDictOpt.mbSepParForComma;
			mbX[333] = mMediaEdit.mbNormalizeWAV;
			mbX[334] = mMediaOpt.mbPlayBackOld;
			mbX[335] = mMediaOpt.mbDeclineStreetNoise;
			mbX[336] = mConvertVT6.mbVocPrivateVF;
			mbX[337] = mConvertVT6.mbInstalledVF;
			mbX[338] = mConvertVT6.mbInstalledMedia;
			mbX[339] = mConvertVT6.mbInstalledData;
			mbX[340] = mConvertVT6.mbCommonVF;
			mbX[341] = mConvertVT6.mbCommonMedia;
			mbX[342] = mConvertVT6.mbCommonData;
			mbX[343] = mConvertVT6.mbPrivateVF;
			mbX[344] = mConvertVT6.mbPrivateMedia;
			mbX[345] = mConvertVT6.mbPrivateData;
			mbX[346] = mConvertVT6.mbPrivateTraining;
			mbX[347] = mFrame.mbMdiUpgradeToV7Show;
			mbX[348] = mTutStats.mbOnlyTutUnit;
			mbX[349] = mTutStats.mbGroupByTutBox;
			mbX[350] = mTutStats.mbGroupByChapters;
			mbX[351] = mConvertVT1.mbRemoveOldAudPho;
			mbX[352] = mFilterOpt.mbShowBookmarksAlways;
			mbX[353] = mEditOpt.mbUseOfficeAutoCorrects;
			mbX[354] = mEditOpt.mbPasteImageCutBorder;
			// 355 is the last bool slot written, the same highest slot the read uses.
			mbX[355] = mEditOpt.mbAutoSave;
			// The short slots start here; they are a separate array from the bools written above.
			mhX[1] = mFrame.UserLevel_OLD;
			mhX[5] = mConvertVT1.mhLearnHelp;
			mhX[10] = mCrossword_Cross.mhType;
			mhX[11] = mCrossword_Search.mhType;
			for (i = 0; i <= 1; i++)
			{
				// Legacy field sizes are written as pairs, X to 12 and 13 and Y to 14 and 15.
				mhX[12 + i] = mCrossword_OLD.mhFieldSizeX[i];
				mhX[14 + i] = mCrossword_OLD.mhFieldSizeY[i];
			}
			mhX[16] = mCrossword_Cross.mhTextPos;
			mhX[17] = mCrossword_Search.mhTextPos;
			mhX[18] = mCrossword_Cross.mhTextSize;
			mhX[19] = mCrossword_Search.mhTextSize;
			mhX[20] = mCrossword_Cross.mhFontSize;
			mhX[21] = mCrossword_Search.mhFontSize;
			mhX[25] = mCrossword_OLD.mhContent;
			mhX[26] = mCrossword_OLD.mhBlacks;
			mhX[27] = mCrossword_OLD.mhNumFields;
			mhX[28] = mCrossword_OLD.mhSearchLetters;
			mhX[29] = mCrossword_OLD.mhSearchMarks;
			mhX[30] = mCrossword_OLD.mhHatchLines;
			mhX[31] = mCrossword_OLD.mhCols;
			mhX[32] = mCrossword_OLD.mhSearchText;
			mhX[35] = mEditOpt.mhLayoutWrd;
			mhX[36] = mEdit.mhWrdLines;
			mhX[37] = mEdit.mhAddLines;
			mhX[38] = mEdit.mhTabLines;
			mhX[39] = mEditOpt.mhDbgFontSize;
			// These three loops use the start slots 40, 42 and 44 of the read, so with more than
			// two entries each would be overwritten by the next block.
			for (i = 0; i < mDictOpt.mhGroup.Length; i++)
				mhX[40 + i] = mDictOpt.mhGroup[i];
			for (i = 0; i < mDictOpt.mhMaxGroup.Length; i++)
				mhX[42 + i] = mDictOpt.mhMaxGroup[i];
			for (i = 0; i < mDictOpt.mhMaxSum.Length; i++)
				mhX[44 + i] = mDictOpt.mhMaxSum[i];
			mhX[46] = mDictOpt.mhRtfFontSize;
			mhX[47] = mDictOpt.mhMedPlay;
			// Weights are written from 51, 72 and 93 as in the read; with 21 entries each, they
			// fill 51 to 113.
			for (i = 0; i < mEvaluate.mhMisWeight_100.Length; i++)
				mhX[51 + i] = mEvaluate.mhMisWeight_100[i];
			for (i = 0; i < mEvaluate.mhUnitWeight_100.Length; i++)
				mhX[72 + i] = mEvaluate.mhUnitWeight_100[i];
			for (i = 0; i < mEvaluate.mhBasicWeight_100.Length; i++)
				mhX[93 + i] = mEvaluate.mhBasicWeight_100[i];
			// The export shorts take 120 and 121 in both directions.
			mhX[120] = mExportVF.mhStyle;
			mhX[121] = mExportVF.mhCat;
			// Enum values are stored in the short array through int. A value above short.MaxValue
			// would not be stored unchanged.
			mhX[130] = (short)((int)mFilter.meSelectionTab);
			// Written back to 131 and up, so the legacy column types stay in the file next to the
			// current ones at 211.
			for (i = 0; i < mFilterOpt.meStatColType_OLD.Length; i++)
				mhX[131 + i] = (short)((int)mFilterOpt.meStatColType_OLD[i]);
			// mhColorScale at 136 follows the legacy column types, which start at 131.
			mhX[136] = mFilterOpt.mhColorScale;
			mhX[137] = mFilterOpt.mhPreFilter_OLD;
			mhX[138] = mFilterOpt.mhTocStyleSizeAdd;
			mhX[145] = mHallOfFame.mhHallOfFame;
			// The web sort array is written from 151 as in the read, so with more than 4 entries
			// it would be overwritten by the user info values at 155.
			for (i = 0; i < mImportWeb.mhSortWeb0.Length; i++)
				mhX[151 + i] = mImportWeb.mhSortWeb0[i];
			mhX[155] = mInfoUser.mhStatistic;
			mhX[156] = mInfoUser.mhYAxis;
			mhX[157] = mInfoUser.mhGraphType;
			mhX[158] = mInfoUser.mhPeriod;
			// The repeat copy references are written from 165, with mhPattern at 176 right after
			// an 11-entry array.
			for (i = 0; i < mMedia.mhRepCopyRef.Length; i++)
				mhX[165 + i] = mMedia.mhRepCopyRef[i];
			mhX[176] = mMedia.mhPattern;
			mhX[177] = mMediaOpt.mhOscStyle_OLD;
			mhX[178] = mMedia.mhStyle;
			mhX[179] = mMedia.mhAlign;
			// The memo shorts are written to 185 to 189, matching the read.
			mhX[185] = mMemo.mhPref;
			mhX[186] = mMemo.mhBlocks;
			mhX[187] = mMemo.mhOrder;
			mhX[188] = mMemo.mhTextHeightPerc;
			mhX[189] = mMemo.mhCardStyle;
			mhX[195] = mTutStart.mhVocsPerDayInd;
			mhX[196] = mTutStart.mhVocsPerDay;
			mhX[197] = mTutStart.mhAcceptInd;
			mhX[198] = mTutStart.mhAccept;
			mhX[199] = mTutStart.mhRefuseMin;
			mhX[200] = mTutStart.mhRefuseMax;
			mhX[201] = mTutStart.mhSys;
			mhX[202] = mTutStart.mhCboTutPic;
			mhX[203] = mTutStart.mhLstTutPic;
			mhX[210] = mOptions.mhHapiLangEdit;
			// The current column types go to 211 and up, the same slots the read casts back from.
			for (i = 0; i < mFilterOpt.meStatColType.Length; i++)
				mhX[211 + i] = (short)((int)mFilterOpt.meStatColType[i]);
			mhX[218] = mEdit.mhPhrLines;
			mhX[219] = mEditOpt.mhLayoutPhr;
			// The int slots start here and use the same numbers as the read.
			miX[1] = mFilterOpt.miLimit;
			miX[2] = mMedia.miColor_OLD;
			for (i = 0; i < mMedShow.miFrmPos.Length; i++)
				miX[3 + i] = mMedShow.miFrmPos[i];
			// The frame hint value is written to 8, just after the five possible form positions at
			// 3 to 7.
			miX[8] = mFrame.miUserLevelHintShown;
			miX[9] = mConvertVT2.miPublicMediaAction;
			miX[10] = mConvertVT2.miPrivateMediaAction;
			miX[11] = mTutUnitOpt.miTocOpen;
			// Enum values in the int array are stored as their underlying int and cast back when
			// read.
			miX[12] = (int)mTutUnitOpt.meUnitSizeSuggestMode;
			// The filter option pre-filter goes to the int array here, while its legacy short
			// stays at mhX[137].
			miX[13] = mFilterOpt.miPreFilter;
			miX[14] = mSmartAudio.miFileNum;
			miX[15] = mMediaOpt.miRecordEnd;
			miX[16] = mMediaOpt.miRecordCut;
			miX[17] = mMediaOpt.miRecordNormalize;
			miX[18] = mMediaOpt.miRecordingFormat;
			// Stored as its underlying int, and read back with EndDate as the fallback.
			miX[19] = (int)mTutModel.meModel;
			miX[20] = mAudioConvert.miCompIntervalMin_ms;
			miX[21] = mAudioConvert.miCompIntervalMax_ms;
			miX[22] = mAudioCut.miGateOpenWidth_ms;
			miX[23] = mAudioCut.miGateOpenBegin_ms;
			miX[24] = mAudioCut.miGateOpenEnd_ms;
			miX[25] = mAudioCut.miGateCloseWidth_ms;
			miX[26] = mAudioCut.miGateCloseBegin_ms;
			miX[27] = mAudioCut.miGateCloseEnd_ms;
			miX[28] = mMediaEdit.miSort_1;
			miX[29] = mMediaEdit.miSort_2;
			miX[30] = mMediaEdit.miSort_3;
			miX[31] = mMediaEdit.miFilterStatus;
			miX[32] = mMediaEdit.miFilterBookmark;
			miX[33] = mAudioList.miWrdsPerList;
			miX[34] = mAudioList.miPhrsPerList;
			miX[35] = mAudioMain.miFilter;
			miX[36] = mAudioPrint.miNColumns;
			miX[37] = mConvertVT3.miInstalledMediaAction;
			miX[38] = mConvertVT3.miPublicMediaAction;
			miX[39] = mConvertVT3.miPrivateMediaAction;
			miX[40] = mMediaCompose.miMedType;
			miX[41] = mMediaCompose.miSource;
			miX[42] = mMediaCompose.miVersion;
			miX[43] = mMediaCompose.miProductType;
			miX[44] = mMediaCompose.miProduct;
			miX[45] = mMediaCompose.miConvertAudioFormat;
			miX[46] = mMediaCompose.miFilter;
			miX[47] = mMediaEdit.miMedType;
			miX[48] = mMediaCompose.miFilterText;
			miX[49] = mMediaCompose.miFilterTested;
			miX[50] = mMediaCompose.miFilterDeleted;
			miX[51] = mMediaCompose.miFilterBookmark;
			miX[52] = mMediaCompose.miDestEntrySetDate;
			miX[53] = mMediaCompose.miDestEntrySetTested;
			miX[54] = mMediaCompose.miDestEntrySetDeleted;
			miX[55] = mMediaCompose.miDestEntrySetBookmark;
			miX[56] = mMediaCompose.miDestFileNewLocation;
			miX[57] = mConvertVT4.miInstalledMediaAction;
			miX[58] = mConvertVT4.miCommonMediaAction;
			miX[59] = mConvertVT4.miPrivateMediaAction;
			miX[60] = mSmartMobile.miFileNum;
			miX[61] = mConvertVT5.miInstalledMediaAction;
			miX[62] = mConvertVT5.miCommonMediaAction;
			miX[63] = mConvertVT5.miPrivateMediaAction;
			miX[64] = mDictOpt.miFocusAfterSearch;
			miX[65] = mDictOpt.miEnterConjPatterns;
			miX[66] = mDictOpt.miEnterGrammarHints;
			miX[67] = mDictOpt.miEnterForms;
			miX[68] = mEditOpt.miPasteImageName;
			miX[69] = mConvertVT6.miInstalledMediaAction;
			miX[70] = mConvertVT6.miCommonMediaAction;
			miX[71] = mConvertVT6.miPrivateMediaAction;
			miX[72] = mTutStats.miTocOpen;
			// Stored as its underlying int, and read back with WaveCurve as the fallback.
			miX[73] = (int)mMediaOpt.meWavFilePaintStyle;
			miX[74] = mEditOpt.miPasteImageBorderSize;
			miX[75] = mEditOpt.miAutoSaveMinutes;
			// The color is written to the single color slot, while the legacy int color above
			// stays at miX[2].
			moX[1] = mMedia.moColor;
			// The float slots start here and use the same numbers as the read.
			mfX[1] = mCrossword_OLD.mfWidth;
			mfX[2] = mCrossword_OLD.mfHeight;
			mfX[3] = mCrossword_OLD.mfFontSize;
			mfX[4] = mCrossword_OLD.mfRowDist;
			mfX[5] = mCrossword_OLD.mfBrdLeft;
			mfX[6] = mCrossword_OLD.mfBrdRight;
			mfX[7] = mCrossword_OLD.mfBrdUp;
			mfX[8] = mCrossword_OLD.mfBrdDown;
			mfX[10] = mEdit.mfDisplaySizeFac;
			mfX[11] = mEdit.mfRtfHeightFac;
			mfX[12] = mEditOpt.mfExpMin;
			mfX[13] = mEditOpt.mfExpMax;
			// Written to 21 and then 20, the same order in which the read takes them.
			mfX[21] = mImportWeb.mfNewsDate_OLD;
			mfX[20] = mImportWeb.mfDate_OLD;
			mfX[25] = mMedia.mfSize;
			mfX[26] = mMediaOpt.mfRecordNoise_OLD;
			mfX[27] = mAudioConvert.mfCompThreshold;
			mfX[28] = mAudioConvert.mfCompRatio;
			mfX[29] = mAudioConvert.mfNormNewRMS;
			mfX[30] = mAudioConvert.mfNormLimitTolerance;
			mfX[31] = mAudioConvert.mfNormLimitMin;
			mfX[32] = mAudioCut.mfGateOpenHeight;
			mfX[33] = mAudioCut.mfGateCloseHeight;
			mfX[34] = mAudioPrint.mfFontSizeTitle;
			mfX[35] = mAudioPrint.mfFontSizeText;
			mfX[36] = mAudioPrint.mfParAddText;
			mfX[37] = mMediaOpt.mfNoise;
			mfX[38] = mMediaOpt.mfGateCloseWidth;
			mfX[39] = mMediaOpt.mfStreetNoiseFreq;
			// The date slots 1 to 5 are written after the floats and before the strings.
			mtX[1] = mImportWeb.mtNewsDate;
			mtX[2] = mImportWeb.mtDate;
			mtX[3] = mMediaCompose.mtFilterDateMin;
			mtX[4] = mMediaCompose.mtFilterDateMax;
			mtX[5] = mMediaOpt.mtNoiseRecorded;
			// The string slots start here and use the same numbers as the read.
			msX[1] = mConvertVT1.msDirMain;
			msX[2] = mConvertVT1.msDirVoc;
			msX[5] = mCrossword_OLD.msBorderSolid;
			msX[6] = mCrossword_OLD.msBorderSoft;
			msX[7] = mCrossword_OLD.msHatch;
			// These go back from msList of the nested objects, so mFileSort and mFileSelect must
			// exist here as well.
			msX[8] = mDict.mFileSort.msList;
			msX[9] = mDict.mFileSelect.msList;
			msX[10] = mFileInfo.msTrainType;
			msX[11] = mFileInfo.msTrainCont;
			// The folder array is written from 12, so with more than 11 entries it would be
			// overwritten by the category at 23.
			for (i = 0; i < mFileInfo.msMedFolder.Length; i++)
				msX[12 + i] = mFileInfo.msMedFolder[i];
			msX[23] = mFileInfo.msCategory;
			msX[25] = mHint.msHintSeen;
			msX[26] = mHint.msHintAuto;
			// The nested group list mGroup must exist before its msList is taken here.
			msX[30] = mImportWeb.mGroup.msList;
			msX[33] = mMedia.msWavFindLang;
			for (i = 0; i < mMemo.msWmfChoice.Length; i++)
				msX[35 + i] = mMemo.msWmfChoice[i];
			msX[40] = mOptions.msMusicImportDiry;
			msX[42] = mFileList.msPrintCardStandardFile;
			msX[44] = mFileList.msPrintListStandardFile;
			msX[45] = mTextFile.msTextImportDiry;
			msX[46] = mTextFile.msTextExportDiry;
			msX[47] = mFileList.msTextImportStandardFile;
			msX[48] = mFileList.msTextExportStandardFile;
			msX[50] = mTutStart.msPicImportDiry;
			msX[55] = mAccount.msLocalGroup;
			msX[56] = mAccount.msRemoteGroup;
			msX[57] = mAccount.msRemoteDiry;
			msX[58] = mDictOpt.mFolderFont.msList;
			msX[59] = mConvertVT2.msDirMain;
			msX[60] = mConvertVT2.msDirVoc;
			msX[61] = mConvertVT2.msAccounts;
			msX[62] = mSmartAudio.msDiryMP3;
			msX[63] = mSmartAudio.msDiryWAV;
			msX[64] = mSmartAudio.msDiryTXT;
			msX[65] = mFileList.msSmartAudioStandardFile;
			msX[66] = mFileList.msCompileMediaStandardFile;
			msX[67] = mFileList.msExportVFStandardFile;
			msX[68] = mFileList.msPrintCrossStandardFile;
			msX[69] = mFileList.msPrintSearchStandardFile;
			msX[70] = mColors.msCategory;
			msX[71] = mColors.msTransferFile;
			msX[72] = mAudioCutInfo.msDestFile;
			msX[73] = mAudioCutInfo.msArtist;
			msX[74] = mAudioCutInfo.msComment;
			msX[75] = mAudioCutInfo.msCopyright;
			msX[76] = mAudioCutInfo.msSoftware;
			msX[77] = mAudioCutInfo.msDateTime;
			msX[78] = mMediaEdit.msMediaColls;
			msX[79] = mAudioList.msLang;
			msX[80] = mAudioList.msVFile;
			// 84 is written before 81 to 83, in the same order as the read.
			msX[84] = mAudioMain.msLang;
			msX[81] = mConvertVT3.msDirMain;
			msX[82] = mConvertVT3.msDirVoc;
			msX[83] = mConvertVT3.msAccounts;
			msX[85] = mMediaCompose.msLang;
			msX[86] = mMediaCompose.msSourceVF;
			msX[87] = mFrame.msImportExcelDiry;
			msX[88] = mMediaCompose.msMedDiry;
			msX[89] = mMediaCompose.msSourceMedColl;
			msX[90] = mMediaCompose.msIgnore;
			msX[91] = mMediaCompose.msDestFileNew;
			msX[92] = mMediaCompose.msDestFileAppend;
			msX[93] = mMediaCompose.msVFNewSuffix;
			msX[94] = mMediaCompose.msServerDiry;
			msX[95] = mMediaEdit.msLang;
			msX[96] = mMediaCompose.msFilterTextMin;
			msX[97] = mMediaCompose.msFilterTextMax;
			msX[98] = mAudioList.msDatabaseDiry_OLD;
			msX[99] = mAudioDatabase.msYear;
			msX[100] = mAudioDatabase.msSpeaker;
			msX[101] = mAudioDatabase.msSex;
			msX[102] = mAudioDatabase.msCopyright;
			msX[103] = mAudioDatabase.msAdd1;
			msX[104] = mAudioDatabase.msAdd2;
			msX[105] = mAudioDatabase.msAdd3;
			msX[106] = mAudioDatabase.msDestDiry_OLD;
			msX[107] = mAudioMain.msServerDiry;
			msX[108] = mFileList.msEditTableStandardFile;
			msX[109] = mFileList.msExportSwapStandardFile;
			msX[110] = mFrame.msImportXmlDiry;
			msX[111] = mFrame.msExportXmlDiry;
			msX[112] = mConvertVT4.msDirMain;
			msX[113] = mConvertVT4.msDirVoc;
			msX[114] = mConvertVT4.msAccounts;
			msX[115] = mSmartMobile.msDiryPIC;
			msX[116] = mFileList.msSmartMobileStandardFile;
			msX[117] = mImportWeb.msFolderSelection;
			msX[118] = mWikiUpload.msWikiForNewFiles;
			msX[119] = mFileList.msPrintDocResultsStandardFile;
			msX[120] = mAudioDatabase.msIsoLang;
			msX[121] = mConvertVT5.msDirMain;
			msX[122] = mConvertVT5.msDirVoc;
			msX[123] = mConvertVT5.msAccounts;
			msX[124] = mMediaOpt.msMicrophone;
			msX[125] = mFrame.msImportPremiumDiry;
			msX[126] = mSmartAudio.msDiryLRC;
			msX[127] = mSmartMobile.msDiryVID;
			msX[128] = mConvertVT6.msDirMain;
			msX[129] = mConvertVT6.msDirVoc;
			// The last string written is slot 130, the highest one.
			msX[130] = mConvertVT6.msAccounts;
		}

		/// <summary>
		/// Sets every option group to its default values. Groups are reset one by one in the order
		/// listed. Any group added to this class needs a call here as well, or its fields keep
		/// their field initializer values.
		/// </summary>
		public override void SetPrefs()
		{
			// Each group resets itself through its own SetPrefs. The groups do not depend on each
			// other here, so the order only matters if a group's SetPrefs reads another group.
			mAccount.SetPrefs();
			mAudioConvert.SetPrefs();
			mAudioCut.SetPrefs();
			mAudioCutInfo.SetPrefs();
			mAudioDatabase.SetPrefs();
			mAudioList.SetPrefs();
			mAudioMain.SetPrefs();
			mAudioPrint.SetPrefs();
			mColors.SetPrefs();
			// All six convert groups are reset, including VT4 to VT6, which share one class but
			// are separate instances.
			mConvertVT1.SetPrefs();
			mConvertVT2.SetPrefs();
			mConvertVT3.SetPrefs();
			mConvertVT4.SetPrefs();
			mConvertVT5.SetPrefs();
			mConvertVT6.SetPrefs();
			mCrossword_Cross.SetPrefs();
			mCrossword_Search.SetPrefs();
			mCrosswordCreate.SetPrefs();
			// The legacy crossword group is reset like the current ones, so its fields get
			// defaults before a read fills them.
			mCrossword_OLD.SetPrefs();
			mEdit.SetPrefs();
			mEditOpt.SetPrefs();
			mView.SetPrefs();
			mDict.SetPrefs();
			mDictOpt.SetPrefs();
			mEvaluate.SetPrefs();
			mExportVF.SetPrefs();
			// The file info group is reset too, although it keeps its own set of slots.
			mFileInfo.SetPrefs();
			mFilter.SetPrefs();
			mFilterOpt.SetPrefs();
			mFrame.SetPrefs();
			mHallOfFame.SetPrefs();
			mHint.SetPrefs();
			mImportWeb.SetPrefs();
			mInfoUser.SetPrefs();
			mMedia.SetPrefs();
			mMediaOpt.SetPrefs();
			mMediaCompose.SetPrefs();
			mMediaEdit.SetPrefs();
			mMedShow.SetPrefs();
			mMemo.SetPrefs();
			mOptions.SetPrefs();
			mPrintCardInfo.SetPrefs();
			mSmartAudio.SetPrefs();
			mSmartAudioInfo.SetPrefs();
			mSmartMobile.SetPrefs();
			mSmartMobileInfo.SetPrefs();
			mTextFile.SetPrefs();
			mTutModel.SetPrefs();
			mTutStart.SetPrefs();
			mTutStats.SetPrefs();
			mTutUnitOpt.SetPrefs();
			mUpdateLoad.SetPrefs();
			mWikiUpload.SetPrefs();
			// mFileList is the last group reset, matching its place at the end of the field list.
			mFileList.SetPrefs();
		}

		/// <summary>
		/// Runs after a file has been read. Each step runs when the file is older than that
		/// version, and the steps run in ascending order, so an old file gets every later step. For
		/// example, a file of version 20020 runs 20021, then the account reset at 20023, 20025, the
		/// 30000 block and the tutorial statistics reset at 40131. A file of version 40131 or newer
		/// runs none of them.
		/// </summary>
		protected override void UpgradeFrom(int viFileVersion)
		{
			// Each check is a plain if and not an else-if, so one file can run several steps. A
			// file older than 20013 runs both mView steps here.
			if (viFileVersion < 20013)
				mView.UpgradeTo20013();
			if (viFileVersion < 20019)
				mView.UpgradeTo20019();
			// Example: a file of version 20022 skips the two mView steps, runs UpgradeTo20021,
			// then the account reset and UpgradeTo20025.
			if (viFileVersion < 20021)
				mDictOpt.UpgradeTo20021();
			// Files older than 20023 do not convert the account options but reset that group to
			// its defaults.
			if (viFileVersion < 20023)
				mAccount.SetPrefs();
			// 20025 is the last dictionary step; a file of version 20025 or newer skips it.
			if (viFileVersion < 20025)
				mDictOpt.UpgradeTo20025();
			// A file of version 29999 runs this whole block and the statistics reset below; a file
			// of version 30000 runs only the statistics reset.
			if (viFileVersion < 30000)
			{
				mFilterOpt.UpgradeTo30000();
				mHint.UpgradeTo30000();
				// No training options are passed here. LoadVT2 calls the same step again with the
				// training options it gets.
				mTutUnitOpt.UpgradeTo30000(null);
				// The media and web import steps run after the tutorial unit step in this block.
				mMedia.UpgradeTo30000();
				mImportWeb.UpgradeTo30000();
			}
			// Files older than 40131 get default tutorial statistics options instead of their
			// stored values.
			if (viFileVersion < 40131)
				mTutStats.SetPrefs();
		}

		/// <summary>
		/// Imports options from the oldest file format. Returns 0 on success. When the file cannot
		/// be opened or read, or when the parsed string gives a negative result, it shows an error
		/// message for the path and returns -1.
		/// </summary>
		internal int LoadVT2(string vsPth, Vok.Core.Training.cTrainOpt vTrainOpt, cUI vUI)
		{
			// When AssertTrue gives false the method returns 0 at once, without opening the file.
			if (!gM.AssertTrue(true))
				return 0;
			// Declared outside the try so that catch and finally can close it; it stays null if
			// CreateInput throws.
			Vok.Core.Upgrade.cInput fil = null;
			try
			{
				// Any exception from opening or reading the path goes to the catch, which reports
				// it and returns -1.
				fil = gM.OS.CreateInput(vsPth);
				// The two leading ints of the file are read and dropped. They must be consumed
				// before the options string.
				fil.ReadInt();
				// Only after the second int is read does ReadStrAndRestore get the options string.
				fil.ReadInt();
				// A negative result from parsing is turned into an exception, so the catch reports
				// it like any read error.
				if (FromStringVT2(fil.ReadStrAndRestore(), vUI) < 0)
					throw new Exception();
			}
			catch (Exception ex)
			{
				// The error names the path, so a read failure and a parse failure both report the
				// same path.
				gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth, "");
				Vok.Core.Upgrade.cInput.Close(fil);
				// The finally block still runs after this return.
				return -1;
			}
			finally
			{
				// Runs on success and after a failure, so the input is closed in both cases before
				// the method goes on or returns.
				Vok.Core.Upgrade.cInput.Close(fil);
			}
			// Runs only after a successful read and after the file is closed, and gets the
			// caller's training options.
			mTutUnitOpt.UpgradeTo30000(vTrainOpt);
			// Reached only after a successful read and the tutorial step above.
			return 0;
		}

		/// <summary>
		/// Works out the options file path from the location and, when given, the user, and saves
		/// to it. The last argument passed to File is true here. Load calls File without a location
		/// and without that argument.
		/// </summary>
		internal int Save(cUI vUI, cInstallInfo vInstallInfo, cFile.nLocation veLocation, cUser vUser = null)
		{
			// The location and user choose the file, and the type WinOpt selects the options file
			// kind.
			var fil = vInstallInfo.File(veLocation, cFile.nType.WinOpt, vUser, true);
			// Only the path of the found file is used; the base class Save writes to it.
			return Save(fil.Pth, vUI);
		}

		/// <summary>
		/// Loads the options file for the user, or the file that File returns when vUser is null.
		/// The installed version is passed on as the version of the file.
		/// </summary>
		internal int Load(cUI vUI, cInstallInfo vInstallInfo, cUser vUser = null)
		{
			// The installed version is passed as the file version, and vUser chooses whose options
			// file File returns.
			return Load(vInstallInfo.meVersion, vInstallInfo.File(cFile.nType.WinOpt, vUser), vUI);
		}

	}


}
