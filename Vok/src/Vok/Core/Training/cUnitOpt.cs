/*
 * Holds one training unit's options and progress, and saves and loads them in unit files.
 * cUnitContBlockElement gives each content block a localized caption. cUnitOpt keeps its settings
 * in fields that are copied to and from the base class's numbered slot arrays. Create picks the
 * concrete subclass from the train type stored in the unit file header. The loaders then read the
 * header, the options, the mAbfs entries, tutorial data when the unit is a tutorial unit, and the
 * subclass data, and finally recompute the remaining time limit. Save writes these sections in the
 * same order, so the two paths must change together.
 */
using System;

using gIO = Vok.Core.gIO;

namespace Vok.Core.Training
{
	public class cUnitContBlockElement
	{
		public gM.nContBlock meContBlock;

		internal string msCaption;

		/// <summary>
		/// Picks the caption from the content block through localized resources. An unknown block
		/// is reported and leaves an empty caption, so the element can still be built and shown.
		/// </summary>
		internal cUnitContBlockElement(gM.nContBlock veContBlock, gM.nTT veCurTrainType, cUI vUI)
		{
			meContBlock = veContBlock;
			string sHapiSuperKeyb = "";
			string sNoHapiSuperKeyb = "";

			switch (veContBlock)
			{
				case gM.nContBlock.Wrd:
					msCaption = sHapiSuperKeyb + vUI.Res(7151, "V+n{{keywords}}");
					break;
				case gM.nContBlock.Phr:
					msCaption = sHapiSuperKeyb + vUI.Res(7152, "Sätze");
					break;
				case gM.nContBlock.WrdAndPhr:
					msCaption = sHapiSuperKeyb + vUI.Res(7153, "V+n{{keywords}} + Sätze");
					break;
				case gM.nContBlock.Form:
					msCaption = sNoHapiSuperKeyb + vUI.Res(7154, "Formen");
					break;
				case gM.nContBlock.Gap:
					msCaption = sNoHapiSuperKeyb + vUI.Res(7155, "Lücken");
					break;
				case gM.nContBlock.FormAndGap:
					msCaption = sNoHapiSuperKeyb + vUI.Res(7156, "Formen + Lücken");
					break;
				default:
					gM.UnexpectedCase("");
					msCaption = "";
					break;
			}
		}

		/// <summary>
		/// Returns the caption, so the element shows its localized text wherever it is turned into
		/// a string.
		/// </summary>
		public override string ToString()
		{
			return msCaption;
		}
	}

	public abstract class cUnitOpt : cOpt
	{
		public const int miCONNECT_PAIRS_MAX = 20;
		public const int miVIEW_PAIRS_MAX = 20;
		/// <summary>
		/// The highest of the listed versions and the versions required by the unit's parts. Save
		/// writes files with this version, so raising any part's required version raises it here
		/// too.
		/// </summary>
		internal static int miREQ_VERSION = gV.MaxInt(new int[] {
			40102,
			40102,
			cAbfs.miREQ_VERSION,
			Tutorial.cTutorial.miREQ_VERSION_UNIT,
			Sys.cSysGroup.miREQ_VERSION,
			30000,
			cConnScreens.miREQ_VERSION,
			Puzzle.cCrossAbfs.miREQ_VERSION,
			Puzzle.cCrossField.miREQ_VERSION,
			Puzzle.cCrossState.miREQ_VERSION,
			Memo.cMemoWmfs.miREQ_VERSION,
			Memo.cMemoCards.miREQ_VERSION,
			Memo.cMemoPlayers.miREQ_VERSION,
		}
		);
		public const string msSAVE_UNIT_FILE_SEP = "_";
		internal bool mbIsTutUnit;
		internal bool mbHapiUse;
		internal bool mbShowRestVocF;
		internal bool mbShowRestSentF;
		internal bool mbTimeUse;
		internal bool mbSuperKeepQu;
		internal bool mbGapFixAltNumUse;
		internal bool mbGapAddWrongUse;
		internal bool mbAltWrong;
		internal bool mbExamRunning;
		internal bool mbHasCont1;
		internal bool mbShowIpaQU;
		internal bool mbShowIpaAN;
		internal bool mbHideTextQU;
		internal bool mbHideTextAN;
		internal bool mbAltMisGen;
		internal bool mbAltMisGenIfNec;
		internal bool mbPuzzleUseAll;
		internal bool mbPuzzleCapitals;
		internal bool mbPuzzleReverse;
		internal bool mbPuzzleStyleSens;
		internal bool mbPuzzleAllowTwins;
		internal bool mbPuzzleCutComma;
		bool mbWritten_OLD;
		internal short mhActive_OLD; // moved to cContFile
		internal short mhISysLearn_OLD; // OLD_SYS
		internal short mhGapPercKeyb;
		internal short mhGapPercSc;
		internal short mhGapPercLc;
		internal short mhGapFixAltNum;
		internal short mhGapAddWrong;
		internal short mhAltMisGen_OLD; // bool
		internal short mhAltMisGenIfNec_OLD; // bool;
		internal short mhAltThisUnit_OLD;
		internal short mhConPicCount;
		internal short mhConQuCount;
		internal short mhConQuRCount;
		internal short mhConQuWCount;
		internal short mhConAnCount;
		internal short mhConAnRCount;
		internal short mhConAnWCount;
		internal short mhConOnlyOne;
		internal int miAsked;
		internal int miLearned;
		internal int miNAbf_OLD;
		internal int miNAbfStart;
		internal int miNAbfSplit;
		internal int miPoints;
		internal int miTimeSum_cs;
		internal int miNToAsk_OLD;
		internal int miLastAsked;
		internal int miAskNext;
		internal int miNPostPoned;
		internal int miBeginDate_OLD;
		internal int miBeginTime_OLD;
		internal int miCancelDate_OLD;
		internal int miCancelTime_OLD;
		internal int miTimeLimit_sec;
		internal int miExamOffsetDate_OLD;
		internal int miExamOffsetTime_OLD;
		internal Puzzle.cCrossField.nType mePuzzleFieldForm;
		internal int miPuzzleFieldSizeX;
		internal int miPuzzleFieldSizeY;
		internal DateTime mtBeginDateTime;
		internal DateTime mtCancelDateTime;
		internal DateTime mtExamOffsetDateTime;
		internal float mfProgress;
		internal string msPostPone;
		internal string msHapiInitSum;
		internal string msTopic;
		/// <summary>
		/// These values index mfSuperTime, which holds one time for each member of this enum.
		/// </summary>
		internal enum nSuperTimeType
		{
			Question = 0,
			Answer = 1,
			Pause = 2,
			Fade = 3,
			ExtraLang1 = 4,
			ExtraLang2 = 5,
		}
		public gM.nTT meTrainType = gM.nTT.None;
		internal gM.nTTVariant meTrainTypeVariant = gM.nTTVariant.None;
		private gM.nLearnMode meLearnMode = gM.nLearnMode.None;
		internal float[] mfSuperTime = new float[6];
		internal VF.cVFTableList mCatMatch = new VF.cVFTableList();
		internal cAbfs mAbfs;
		internal bool mbCheat;
		public enum nView
		{
			Right = 0,
			Both_LastWasRight = 1,
			Both_LastWasLeft = 2,
			Left = 3,
		}

		protected abstract void LoadVT2Specific(Upgrade.cInput vInput, int viDataVersionDummy, Tutorial.cTutorial vTutorial);
		internal abstract void CalcProgress();
		protected abstract void SaveSpecific(cDataWriter vDwr);
		protected abstract void LoadSpecific(cDataReader vDrd);

		/// <summary>
		/// The answer list is created here, so both loaders can call mAbfs.LoadVT2 or mAbfs.Load
		/// directly after Create.
		/// </summary>
		internal cUnitOpt()
			: base(cOpt.nSepLevel_OLD.L1,
			24, 0,
			20, 22, 0,
			0, 7, 0,
			3, 0, 0,
			4, 0, 0,
			cOpt.nLoadPreparation.Clear, gM.nVersion.V3, true)
		{
			mAbfs = new cAbfs();
		}
		protected override void SetObjects()
		{
		}

		/// <summary>
		/// Copies the base class's 1-based slot arrays into the named fields. Each slot number must
		/// match the slot WriteToArrays uses for the same field, or saved units will load into the
		/// wrong settings.
		/// </summary>
		protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
		{
			mbIsTutUnit = mbX[1];
			mbHapiUse = mbX[2];
			mbShowRestVocF = mbX[3];
			mbShowRestSentF = mbX[4];
			mbTimeUse = mbX[5];
			mbSuperKeepQu = mbX[6];
			mbGapFixAltNumUse = mbX[7];
			mbGapAddWrongUse = mbX[8];
			mbAltWrong = mbX[9];
			mbExamRunning = mbX[10];
			mbHasCont1 = mbX[11];
			mbShowIpaQU = mbX[12];
			mbShowIpaAN = mbX[13];
			mbHideTextQU = mbX[14];
			mbHideTextAN = mbX[15];
			mbAltMisGen = mbX[16];
			mbAltMisGenIfNec = mbX[17];
			mbPuzzleUseAll = mbX[18];
			mbPuzzleCapitals = mbX[19];
			mbPuzzleReverse = mbX[20];
			mbPuzzleStyleSens = mbX[21];
			mbPuzzleAllowTwins = mbX[22];
			mbPuzzleCutComma = mbX[23];
			mhActive_OLD = mhX[1]; // moved to cContFile
			// The train type is stored plus one, so it is shifted back here and checked through
			// gM.ValidTrainType. WriteToArrays adds the one again.
			meTrainType = gM.ValidTrainType(mhX[2] - 1, true);
			mhISysLearn_OLD = mhX[3];
			try
			{
				meLearnMode = (gM.nLearnMode)mhX[4];
			}
			catch
			{
				meLearnMode = gM.nLearnMode.Learn;
			}
			mhGapPercKeyb = mhX[5];
			mhGapPercSc = mhX[6];
			mhGapPercLc = mhX[7];
			mhGapFixAltNum = mhX[8];
			mhGapAddWrong = mhX[9];
			mhAltMisGen_OLD = mhX[10];
			mhAltMisGenIfNec_OLD = mhX[11];
			mhAltThisUnit_OLD = mhX[12];
			mhConPicCount = mhX[13];
			mhConQuCount = mhX[14];
			mhConQuRCount = mhX[15];
			mhConQuWCount = mhX[16];
			mhConAnCount = mhX[17];
			mhConAnRCount = mhX[18];
			mhConAnWCount = mhX[19];
			mhConOnlyOne = mhX[20];
			miAsked = miX[1];
			miLearned = miX[2];
			miNAbf_OLD = miX[3];
			miNAbfStart = miX[4];
			miNAbfSplit = miX[5];
			miPoints = miX[6];
			miTimeSum_cs = miX[7];
			miNToAsk_OLD = miX[8];
			miLastAsked = miX[9];
			miAskNext = miX[10];
			miNPostPoned = miX[11];
			miBeginDate_OLD = miX[12];
			miBeginTime_OLD = miX[13];
			miCancelDate_OLD = miX[14];
			miCancelTime_OLD = miX[15];
			miTimeLimit_sec = miX[16];
			miExamOffsetDate_OLD = miX[17];
			miExamOffsetTime_OLD = miX[18];
			try
			{
				mePuzzleFieldForm = (Puzzle.cCrossField.nType)miX[19];
			}
			catch
			{
				mePuzzleFieldForm = Puzzle.cCrossField.nType.Square;
			}
			miPuzzleFieldSizeX = miX[20];
			miPuzzleFieldSizeY = miX[21];
			try
			{
				meTrainTypeVariant = (gM.nTTVariant)miX[22];
			}
			catch
			{
				meTrainTypeVariant = gM.nTTVariant.None;
			}
			mtBeginDateTime = mtX[1];
			mtCancelDateTime = mtX[2];
			mtExamOffsetDateTime = mtX[3];
			mfProgress = mfX[1];
			// Slots 2 to 7 of mfX hold the six super times in nSuperTimeType order. Slot 1 holds
			// the progress value.
			for (int i = 0; i <= 5; i++)
			{
				mfSuperTime[i] = mfX[2 + i];
			}
			msPostPone = msX[1];
			msHapiInitSum = msX[2];
			// Files older than miREQ_VERSION_OBJECTS keep the category match in the older text
			// form, so the matching parser is chosen by file version.
			if (viFileVersion < miREQ_VERSION_OBJECTS)
			{
				mCatMatch = VF.cVFTableList.FromVT4CatMatch(msX[3]);
			}
			else
			{
				mCatMatch = new Vok.Core.VF.cVFTableList(msX[3], viFileVersion, ";");
			}
			msTopic = msX[4];
		}

		/// <summary>
		/// Mirrors ReadFromArrays slot for slot. mbX[24] is written from mbWritten_OLD, but
		/// ReadFromArrays does not read it back.
		/// </summary>
		protected override void WriteToArrays()
		{
			mbX[1] = mbIsTutUnit;
			mbX[2] = mbHapiUse;
			mbX[3] = mbShowRestVocF;
			mbX[4] = mbShowRestSentF;
			mbX[5] = mbTimeUse;
			mbX[6] = mbSuperKeepQu;
			mbX[7] = mbGapFixAltNumUse;
			mbX[8] = mbGapAddWrongUse;
			mbX[9] = mbAltWrong;
			mbX[10] = mbExamRunning;
			mbX[11] = mbHasCont1;
			mbX[12] = mbShowIpaQU;
			mbX[13] = mbShowIpaAN;
			mbX[14] = mbHideTextQU;
			mbX[15] = mbHideTextAN;
			mbX[16] = mbAltMisGen;
			mbX[17] = mbAltMisGenIfNec;
			mbX[18] = mbPuzzleUseAll;
			mbX[19] = mbPuzzleCapitals;
			mbX[20] = mbPuzzleReverse;
			mbX[21] = mbPuzzleStyleSens;
			mbX[22] = mbPuzzleAllowTwins;
			mbX[23] = mbPuzzleCutComma;
			mbX[24] = mbWritten_OLD;
			mhX[1] = mhActive_OLD;
			mhX[2] = (short)((int)meTrainType + 1);
			mhX[3] = mhISysLearn_OLD;
			mhX[4] = (short)meLearnMode;
			mhX[5] = mhGapPercKeyb;
			mhX[6] = mhGapPercSc;
			mhX[7] = mhGapPercLc;
			mhX[8] = mhGapFixAltNum;
			mhX[9] = mhGapAddWrong;
			mhX[10] = mhAltMisGen_OLD;
			mhX[11] = mhAltMisGenIfNec_OLD;
			mhX[12] = mhAltThisUnit_OLD;
			mhX[13] = mhConPicCount;
			mhX[14] = mhConQuCount;
			mhX[15] = mhConQuRCount;
			mhX[16] = mhConQuWCount;
			mhX[17] = mhConAnCount;
			mhX[18] = mhConAnRCount;
			mhX[19] = mhConAnWCount;
			mhX[20] = mhConOnlyOne;
			miX[1] = miAsked;
			miX[2] = miLearned;
			miX[3] = miNAbf_OLD;
			miX[4] = miNAbfStart;
			miX[5] = miNAbfSplit;
			miX[6] = miPoints;
			miX[7] = miTimeSum_cs;
			miX[8] = miNToAsk_OLD;
			miX[9] = miLastAsked;
			miX[10] = miAskNext;
			miX[11] = miNPostPoned;
			miX[12] = miBeginDate_OLD;
			miX[13] = miBeginTime_OLD;
			miX[14] = miCancelDate_OLD;
			miX[15] = miCancelTime_OLD;
			miX[16] = miTimeLimit_sec;
			miX[17] = miExamOffsetDate_OLD;
			miX[18] = miExamOffsetTime_OLD;
			miX[19] = (int)mePuzzleFieldForm;
			miX[20] = miPuzzleFieldSizeX;
			miX[21] = miPuzzleFieldSizeY;
			miX[22] = (int)meTrainTypeVariant;
			mtX[1] = mtBeginDateTime;
			mtX[2] = mtCancelDateTime;
			mtX[3] = mtExamOffsetDateTime;
			mfX[1] = mfProgress;
			for (int i = 0; i <= 5; i++)
			{
				mfX[2 + i] = mfSuperTime[i];
			}
			msX[1] = msPostPone;
			msX[2] = msHapiInitSum;
			msX[3] = mCatMatch.ToText;
			msX[4] = msTopic;

		}

		/// <summary>
		/// Maps each train type to the subclass that handles it. For example, View, Connect and
		/// MChoice all share cUnitConnect. A train type not listed here is reported and yields
		/// null, so callers that go on to use the result fail inside their own try blocks.
		/// </summary>
		internal static cUnitOpt Create(gM.nTT veTT)
		{
			cUnitOpt uopt = null;
			switch (veTT)
			{
				case gM.nTT.Super:
				case gM.nTT.Train:
				case gM.nTT.Dictation:
				case gM.nTT.Speak:
					uopt = new cUnitTraining();
					break;
				case gM.nTT.View:
				case gM.nTT.Connect:
				case gM.nTT.MChoice:
					uopt = new cUnitConnect();
					break;
				case gM.nTT.Search:
				case gM.nTT.Cross:
					uopt = new Puzzle.cUnitCross();
					break;
				case gM.nTT.Memo:
					uopt = new Memo.cUnitMemo();
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
			return uopt;
		}

		/// <summary>
		/// Reads the older file layout. The first int is skipped and the second is the data
		/// version. The header is read next, its train type picks the subclass, and the option
		/// string and the remaining sections follow. Any failure is reported against the path and
		/// yields null, and the input is closed in every case.
		/// </summary>
		internal static cUnitOpt CreateFromFileVT2(cSession vSession, string vsPth, Tutorial.cTutorial vTutorial)
		{
			if (!gM.AssertTrue(true))
			{ return null; }

			cUnitOpt uopt = null;
			Upgrade.cInput rInput = null;

			try
			{
				rInput = gM.OS.CreateInput(vsPth);
				rInput.ReadInt();
				int viDataVersion = rInput.ReadInt();
				cContUnitFile ContUnitFile = new cContUnitFile();
				ContUnitFile.LoadVT2(rInput);
				uopt = Create(ContUnitFile.meTrainType);

				// A negative parse result is turned into an exception, so it reaches the same
				// error report and null result as a read failure.
				if (uopt.FromStringVT2(rInput.ReadStrAndRestore(), vSession.mUI) < 0)
				{
					Exception
						er = new Exception();
					throw er;
				}
				// Upgrading runs after the options are parsed and before the entries and subclass
				// data are read, so the later sections see the upgraded fields.
				uopt.UpgradeFrom(viDataVersion);
				uopt.mAbfs.LoadVT2(rInput);
				uopt.LoadVT2Specific(rInput, viDataVersion, vTutorial);
				uopt.RefreshTimeLimit();
			}
			catch (Exception er)
			{
				gM.ErrorMsg(vSession, gM.nErrorLevel.High, er, vsPth, "");
				uopt = null;
			}
			finally
			{ Upgrade.cInput.Close(rInput); }
			return uopt;
		}
		/// <summary>
		/// Reads the current layout in the same order Save writes it. A version error is reported
		/// to the user and returns null. The finally block still closes the reader.
		/// </summary>
		internal static cUnitOpt CreateFromFile(cSession vSession, gM.nVersion veVersion, string vsPth, Tutorial.cTutorial vTutorial)
		{
			if (!gM.AssertTrue(veVersion >= gM.nVersion.V3))
			{ return null; }

			cDataReader rData = null;
			cUnitOpt uopt = null;

			try
			{
				rData = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
				if (rData.VersionError(true, vSession.mUI))
				{ return null; }
				cContUnitFile ContUnitFile = new cContUnitFile();
				ContUnitFile.Load(veVersion, rData);
				uopt = Create(ContUnitFile.meTrainType);

				// Files older than miREQ_VERSION_OBJECTS store the options as one string. Newer
				// files are read through the base Load.
				if (rData.FileVersion < miREQ_VERSION_OBJECTS)
				{
					if (uopt.FromStringV(veVersion, rData.ReadString(), vSession.mUI) < 0)
					{
						cData.SecureClose(rData);
						return null;
					}
				}
				else
				{
					uopt.Load(rData);
				}
				uopt.mAbfs.Load(rData);
				// Tutorial data is only present when the options just read mark this as a tutorial
				// unit, so this check depends on the options being loaded first.
				if (uopt.mbIsTutUnit)
				{
					vTutorial.LoadUnit(veVersion, rData);
				}
				uopt.LoadSpecific(rData);
				uopt.RefreshTimeLimit();
			}
			catch (Exception er)
			{
				gM.ErrorMsg(vSession, gM.nErrorLevel.High, er, vsPth, "");
				uopt = null;
			}
			finally
			{
				cData.SecureClose(rData);
			}
			return uopt;
		}

		/// <summary>
		/// Subtracts the time between the exam offset and the cancel moment from the limit, and
		/// clamps the result to at least zero. For example, a limit of 600 with a cancel 200
		/// seconds after the offset leaves 400. A cancel 900 seconds after the offset gives -300,
		/// which is clamped to 0.
		/// </summary>
		private void RefreshTimeLimit()
		{
			double viDiff = miTimeLimit_sec - mtCancelDateTime.Subtract(mtExamOffsetDateTime).TotalSeconds;
			miTimeLimit_sec = Convert.ToInt32(gV.MinMaxDbl(viDiff, 0, int.MaxValue));
		}
		/// <summary>
		/// Each step applies only to files older than its version number, so a very old file passes
		/// through every step in order.
		/// </summary>
		protected override void UpgradeFrom(int viFileVersion)
		{
			if (viFileVersion < 30000)
			{
				mbAltMisGen = Upgrade.gV2.BlnOfShoVT2(mhAltMisGen_OLD);
				mbAltMisGenIfNec = Upgrade.gV2.BlnOfShoVT2(mhAltMisGenIfNec_OLD);
				mbShowIpaQU = false;
				mbShowIpaAN = false;
				mbHideTextQU = false;
				mbHideTextAN = false;
				// Old files keep a day number plus seconds within the day, and dividing by 86400
				// turns the seconds into a fraction of a day. For example, day 40000 at 43200
				// seconds becomes 40000.5, which is noon of that day.
				mtBeginDateTime = gV.DtmOfDbl(miBeginDate_OLD + miBeginTime_OLD / 86400.0);
				mtCancelDateTime = gV.DtmOfDbl(miCancelDate_OLD + miCancelTime_OLD / 86400.0);
				// The exam offset time is divided by 86400 like the other two
				// conversions, so it scales the same way as them.
				mtExamOffsetDateTime = gV.DtmOfDbl(miExamOffsetDate_OLD + miExamOffsetTime_OLD / 86400.0);
			}
			// Files from before the second extra language copy the first extra-language time into
			// it, so both slots start with the same time.
			if (viFileVersion < 40034)
			{
				mfSuperTime[5] = mfSuperTime[4];
			}
			if (viFileVersion < 40110 && meTrainType == gM.nTT.Train)
			{
				mbWritten_OLD = meLearnMode == gM.nLearnMode.Exam || true;
			}
			if (viFileVersion < 40113)
			{
				meTrainTypeVariant = gM.nTTVariant.Train_Written;
			}
		}
		/// <summary>
		/// Moving the offset later shortens TimeElapsed_sec by the same amount. For example, 100
		/// elapsed seconds with 30 added read as 70.
		/// </summary>
		internal void ExamOffsetAdd(int viSecAdd)
		{
			mtExamOffsetDateTime = mtExamOffsetDateTime.AddSeconds(viSecAdd);
		}
		/// <summary>
		/// The dialog title is the end-program text or the unit's train type name, and the message
		/// depends on whether this is a tutorial unit. The third button is the default.
		/// </summary>
		internal cOS.DialogResult SaveUnitMsg(cSession vSession, bool vbEndProgram) // Cancel -> nicht beenden
		{
			cUI ui = vSession.mUI;
			string t = null;
			if (vbEndProgram)
			{
				t = ui.Res(5758, "Programm beenden");
			}
			else
			{
				t = NameOfTrainType(ui);
			}
			string s = null;
			if (mbIsTutUnit)
			{
				s = ui.Res(5759, "Möchten Sie diese Tutoriums-Lektion speichern und beim nächsten Aufruf des Tutoriums fortsetzen?");
			}
			else
			{
				s = ui.Res(5760, "Möchten Sie diese Lektion speichern und später an dieser Stelle fortsetzen?");
			}
			return gM.OS.MsgBox(s, t, cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3);
		}
		/// <summary>
		/// Reads only the unit file header. Version errors are not shown to the user, and
		/// exceptions go to the developer error log. The file name is set only when loading
		/// succeeded, so a null result never carries a name.
		/// </summary>
		internal static cContUnitFile LoadContUnitFile(gM.nVersion veVersion, string vsPth)
		{
			if (!gM.AssertTrue(veVersion >= gM.nVersion.V3))
			{ return null; }

			cDataReader rData = null;
			cContUnitFile ContUnitFile = null;

			try
			{
				rData = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
				if (rData.VersionError(false, null))
				{ return null; }
				ContUnitFile = new cContUnitFile();
				ContUnitFile.Load(veVersion, rData);
			}
			catch (Exception er)
			{
				gM.ErrorMsgDev(er, vsPth, "");
				ContUnitFile = null;
			}
			finally
			{
				cData.SecureClose(rData);
			}
			if (ContUnitFile != null)
			{
				ContUnitFile.msFileName = gIO.FileOf(vsPth);
			}
			return ContUnitFile;
		}
		/// <summary>
		/// Returns 0 on success and -1 on failure. The data is written to the cSecureSave path. The
		/// writer is closed before FinishAndDispose runs, and FinishAndDispose runs on failure as
		/// well.
		/// </summary>
		internal int Save(cSession vSession, string vsPth, Tutorial.cTutorial vTutorial)
		{
			int iErr = -1;
			cSecureSave SS = new cSecureSave(vsPth);
			cDataWriter wData = null;

			try
			{
				// The active flag is saved as 1 in every written file.
				mhActive_OLD = 1;
				wData = gM.Data.CreateDataWriter(SS.SavePth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
				cContUnitFile ContUnitFile = new cContUnitFile(this);
				// This section order is the order CreateFromFile reads back, and the tutorial
				// section depends on mbIsTutUnit in the same way.
				ContUnitFile.Save(wData);
				Save(wData);
				mAbfs.Save(wData);
				if (mbIsTutUnit)
				{
					vTutorial.SaveUnit(wData);
				}
				SaveSpecific(wData);
				iErr = 0;
			}
			catch (Exception er)
			{
				SS.Exception(er);
			}
			finally
			{
				cData.SecureClose(wData);
			}
			SS.FinishAndDispose(vSession.mUI, true);
			return iErr;
		}

		internal bool IsTraz
		{
			get
			{
				return meLearnMode == gM.nLearnMode.Traz;
			}
		}
		internal bool IsExam
		{
			get
			{
				return meLearnMode == gM.nLearnMode.Exam;
			}
		}
		/// <summary>
		/// An exam counts as running while mbExamRunning is set. IsFinishedExam is its complement
		/// within exam mode.
		/// </summary>
		internal bool IsRunningExam
		{
			get
			{
				return meLearnMode == gM.nLearnMode.Exam && mbExamRunning;
			}
		}
		internal bool IsFinishedExam
		{
			get
			{
				return meLearnMode == gM.nLearnMode.Exam && !mbExamRunning;
			}
		}
		public bool IsExamOrView
		{
			get
			{
				return meLearnMode == gM.nLearnMode.Exam || meTrainType == gM.nTT.View;
			}
		}
		internal bool IsRunningExamOrView
		{
			get
			{
				return IsRunningExam || meTrainType == gM.nTT.View;
			}
		}
		internal gM.nLearnMode LearnMode
		{
			get
			{
				return meLearnMode;
			}
			set
			{
				meLearnMode = value;
			}
		}

		internal void InitGapPercKeyboard()
		{
			mhGapPercKeyb = 100;
			mhGapPercSc = 0;
			mhGapPercLc = 0;
		}
		internal void InitGapPercShortChoice()
		{
			mhGapPercKeyb = 0;
			mhGapPercSc = 100;
			mhGapPercLc = 0;
		}
		/// <summary>
		/// A zero sum falls back to all-keyboard gaps. A sum of exactly 100 is taken as given. Any
		/// other sum is scaled to shares of 100 through gV.DivRound. For example, 1, 1 and 2 sum to
		/// 4 and become 25, 25 and 50.
		/// </summary>
		internal void InitGapPerc(short vhKeyb, short vhSc, short vhLc)
		{
			int viSum = vhKeyb + vhSc + vhLc;
			if (viSum == 0)
			{
				InitGapPercKeyboard();
			}
			else if (viSum == 100)
			{
				mhGapPercKeyb = vhKeyb;
				mhGapPercSc = vhSc;
				mhGapPercLc = vhLc;
			}
			else
			{
				mhGapPercKeyb = (short)gV.DivRound(100 * vhKeyb, viSum);
				mhGapPercSc = (short)gV.DivRound(100 * vhSc, viSum);
				mhGapPercLc = (short)gV.DivRound(100 * vhLc, viSum);
			}
		}
		/// <summary>
		/// The right count is used for both sides. Each wrong count is floored at zero and capped
		/// at 20 minus the right count. For example, right 8, wrong questions 15 and wrong answers
		/// -3 give 12 and 0, so the totals are 20 questions, 8 answers and 28 pictures.
		/// </summary>
		internal void InitConCount(short vhRight, short vhWrongQu, short vhWrongAn)
		{
			mhConQuRCount = vhRight;
			mhConAnRCount = vhRight;
			vhWrongQu = Math.Max(vhWrongQu, (short)0);
			vhWrongAn = Math.Max(vhWrongAn, (short)0);
			short hRest = (short)(20 - vhRight);
			mhConQuWCount = Math.Min(vhWrongQu, hRest);
			mhConAnWCount = Math.Min(vhWrongAn, hRest);
			mhConQuCount = (short)(mhConQuRCount + mhConQuWCount);
			mhConAnCount = (short)(mhConAnRCount + mhConAnWCount);
			mhConPicCount = (short)(mhConQuCount + mhConAnCount);
		}
		/// <summary>
		/// Unit options have no preferences of their own, so reaching this is reported as an
		/// unexpected case.
		/// </summary>
		public override void SetPrefs()
		{
			gM.UnexpectedCase("");
		}
		/// <summary>
		/// True only when the unit asks for the speech feature and gM.mHapi reports itself
		/// initialized.
		/// </summary>
		public bool IsUsingHapi
		{
			get
			{
				return gV.Confirm(true) && (mbHapiUse && gM.mHapi.IsInitialized);
			}
		}
		internal string NameOfTrainType(cUI vUI)
		{
			return vUI.NameOfTrainType(meTrainType, meTrainTypeVariant, meLearnMode, false);
		}
		/// <summary>
		/// During an exam the percentage shows only once the exam has finished. Outside an exam it
		/// depends on the type: Train needs the speech feature or the written variant, Dictation
		/// always shows it, and Speak needs the speech feature. Other train types never show it.
		/// </summary>
		public bool PerCentVisible
		{
			get
			{
				switch (meTrainType)
				{
					case gM.nTT.Train:
					case gM.nTT.Dictation:
					case gM.nTT.Speak:
						if (IsExam)
						{ return !IsRunningExam; }
						switch (meTrainType)
						{
							case gM.nTT.Train:
								return IsUsingHapi || meTrainTypeVariant == gM.nTTVariant.Train_Written;
							case gM.nTT.Dictation:
								return true;
							case gM.nTT.Speak:
								return IsUsingHapi;
							default:
								gM.UnexpectedCase("");
								return false;
						}
				}
				return false;
			}
		}
		public bool InputLineVisibleInAllTasks
		{
			get
			{
				switch (meTrainType)
				{
					case gM.nTT.Train:
						// The written Train variant shows the input line in every task only when
						// there is no Cont1 content or all gaps are keyboard gaps.
						return meTrainTypeVariant == gM.nTTVariant.Train_Written && (!mbHasCont1 || mhGapPercKeyb == 100);
					case gM.nTT.Dictation:
						return true;
					default:
						return false;
				}
			}
		}

		/// <summary>
		/// Counts from the exam offset to now. A span of 31 days or more is reported as unexpected,
		/// and 0 is returned instead.
		/// </summary>
		public double TimeElapsed_sec
		{
			get
			{
				TimeSpan DateDiff = System.DateTime.Now.Subtract(mtExamOffsetDateTime);
				double dbl = DateDiff.TotalDays;
				if (dbl < 31)
				{
					return DateDiff.TotalSeconds;
				}
				else
				{
					gM.UnexpectedCase("");
					return 0;
				}
			}
		}

		/// <summary>
		/// Outside Super mode this is the stored limit minus the elapsed seconds, so it turns
		/// negative once the limit has passed. In Super mode it is instead the sum, over all
		/// entries, of the remaining queries in the entry's box times the entry's total super time.
		/// That calculation relies on this object being both a cUnitOptLearn and a cUnitTraining.
		/// </summary>
		public int TimeLeft_sec
		{
			get
			{
				if (meTrainType != gM.nTT.Super)
				{
					return miTimeLimit_sec - Convert.ToInt32(TimeElapsed_sec);
				}
				else
				{
					Sys.cSysGroup SysGroup = (this as cUnitOptLearn).mSysGroup;
					int viTimeLimit_sec = 0;
					// The entries are indexed from 1 through Count.
					for (int iAbf = 1; iAbf <= mAbfs.Count; iAbf++)
					{
						cAbf Abf = mAbfs.mAbf[iAbf];
						int iQueries = SysGroup.Sys(Abf.mjSys).RemainingQueries(Abf.miBox);
						viTimeLimit_sec += Convert.ToInt32(iQueries * (this as cUnitTraining).SuperTimeTotal(Abf));
					}
					return viTimeLimit_sec;
				}
			}
		}
	}
}
