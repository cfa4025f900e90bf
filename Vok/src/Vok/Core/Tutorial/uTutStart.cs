/*
 * Prepares and commits the settings for starting a new tutorial or changing a running one.
 * PrepareShow builds a working tutorial in mTutorialTemp and resets per-showing state, and the
 * public handlers then edit that copy: picture, curve, calendar day intensities, tutor system and
 * repetition shift. Estimate2 recomputes forecasts and redraws the graph, WriteGrid2 lays out the
 * calendar and fills mGridRow, which SetIntensityToCell reads back. OK2 sorts and filters the
 * chosen selection, renumbers supply entries, installs the working tutorial into mAct, converts
 * between models and saves. Cancel2 instead restores options. PrepareShow must run first, and
 * PrepareCalendar must run before the calendar, estimate and OK2 paths, because it sets
 * miTodayDate and miPlanOffset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Vok.Core.Frame;
using Vok.Core.Info;
using Vok.Core.Med.Pic;
using Vok.Core.Training.Sys;
using Vok.Core.User;
using Vok.Core.VF;

namespace Vok.Core.Tutorial
{
	/// <summary>
	/// Holds the state of one showing of the settings, from PrepareShow to EndShow, plus the
	/// calendar grid built by WriteGrid2.
	/// </summary>
	public class uTutStart
	{
		private cSession mSession;
		private cUI mUI;

		/// <summary>
		/// Bound for miMoveRepetition in both directions: CmdMoveDown clamps it at +365 and
		/// CmdMoveUp clamps it at -365.
		/// </summary>
		public const int miMOVE_REPETITION_MAX = 365;
		/// <summary>
		/// Repeated once per intensity level in a calendar cell, so intensity 3 is shown as three
		/// bars.
		/// </summary>
		private const char maIntensity = '|';
		/// <summary>
		/// Passed to mGraphUI.Init in ShowTutSys as the box count for full width.
		/// </summary>
		private const int miBOX_COUNT_FOR_FULL_WIDTH = 4;

		/// <summary>
		/// Set in PrepareShow and cleared in EndShow; most members dereference it without a null
		/// check, so they may only be called between those two.
		/// </summary>
		private cShowArgs mShowArgs;
		/// <summary>
		/// Model currently chosen in the settings. It starts as OldModel, changes through
		/// ModelChanged and is written to the tutorial only in OK2.
		/// </summary>
		private cTutorial.nModel meModel;

		/// <summary>
		/// Graph state owned by this instance. Estimate2 fills it and PicBox_Paint draws it, unlike
		/// the states passed in as arguments, which these methods dispose.
		/// </summary>
		private Training.Sys.cGraphState mGraphState = new Training.Sys.cGraphState();

		private cAct mAct;
		private cVF mVF;
		/// <summary>
		/// Set by New2. ShowTutSys and Estimate2 use it without a null check; PicBox_Paint checks
		/// it.
		/// </summary>
		private Training.Sys.cGraphUI mGraphUI;

		/// <summary>
		/// Working tutorial edited by the handlers; OK2 is the only place that moves its settings
		/// into mAct.mTutorial.
		/// </summary>
		private cTutorial mTutorialTemp;

		/// <summary>
		/// Stays null until RefreshSelection runs. Every reader treats null as "no new selection":
		/// its count is 0 and the code falls back to the old or the whole selection.
		/// </summary>
		private cSelection mSelectionNew;

		/// <summary>
		/// Caption of the group of the user's own pictures. It is built once in the constructor and
		/// compared for exact equality wherever an own-picture group is detected.
		/// </summary>
		private string msOwnTutPicText;

		private int miTodayDate;
		/// <summary>
		/// Leading plan days that are already fixed. WriteGrid2 shows those days as "x", and
		/// SetIntensityToCell accepts only learn days greater than this value.
		/// </summary>
		private int miPlanOffset;

		/// <summary>
		/// Days between the first of the start month and the start date: start on the 5th gives 4.
		/// </summary>
		private int miGridOffset;
		private int miGridDayMax;
		/// <summary>
		/// Month number counted as 12 * year + month, so two such values subtract to a month
		/// difference across years.
		/// </summary>
		private int miGridFirstMonth;
		private int miGridFirstDate, miGridLastDate;
		/// <summary>
		/// Weekday of the grid's first date, with Monday as 1 and Sunday as 7.
		/// </summary>
		private int miGridFirstWeekDay;
		/// <summary>
		/// One entry per calendar row. Each entry maps its seven columns, Monday first, to a
		/// 1-based learn day.
		/// </summary>
		private cTutStartGridRow[] mGridRow;

		/// <summary>
		/// Days of the start month before the start date also stay 0, because WriteGrid2 clamps
		/// their non-positive learn day to 0.
		/// </summary>
		private class cTutStartGridRow
		{
			internal int[] miDateOfCol = new int[7]; //Wenn 0: Zelle ist leer
		}

		public cTutorial TutorialTemp
		{
			get
			{
				return mTutorialTemp;
			}
		}

		/// <summary>
		/// Returns the chosen model, which may differ from mTutorialTemp.Model until OK2 applies
		/// it.
		/// </summary>
		public cTutorial.nModel Model
		{
			get
			{
				return meModel;
			}
		}

		/// <summary>
		/// Day shift for Leitner repetition dates. It is reset in PrepareShow, previewed by
		/// FillLstRepetition2 and applied by OK2 only to a running Leitner tutorial.
		/// </summary>
		private int miMoveRepetition;
		/// <summary>
		/// Re-entry guard for ShowTutSys.
		/// </summary>
		private bool mbShowTutSysBusy;
		/// <summary>
		/// Set to OK by a successful OK2 and to Cancel by every Cancel2 call; a failing OK2 leaves
		/// it unchanged.
		/// </summary>
		private nResult meResult;

		public uTutStart(cSession vSession)
		{
            mSession = vSession;
            mUI = mSession.mUI;
			msOwnTutPicText = "- " + mUI.Res(3703, "Eigene Bilder") + " -";
		}

		/// <summary>
		/// Must be called before Estimate2, because its drawing path dereferences mGraphUI.
		/// </summary>
		public void New2(Training.Sys.cGraphUI vGraphUI)
		{
            mGraphUI = vGraphUI;
		}

		/// <summary>
		/// Starts a showing. A new tutorial gets a working tutorial built with no source, with
		/// positions, statistics and trait cleared. A running one is built from mAct.mTutorial.
		/// </summary>
		public void PrepareShow(cShowArgs vArgs)
		{
			mShowArgs = vArgs;
			meModel = vArgs.OldModel;

            mAct = vArgs.mAct;
			mVF = mAct.mVF;
			miMoveRepetition = 0;
			// Drops any selection left from a previous showing, so counts and warnings begin from
			// the old selection only.
			mSelectionNew = null;
			if (vArgs.IsNewTut)
			{
				mTutorialTemp = new cTutorial(mAct, null);
				mTutorialTemp.ClearTutPosAndStat();
				mTutorialTemp.ClearTrait();
			}
			else
			{
				mTutorialTemp = new cTutorial(mAct, mAct.mTutorial);
			}
		}

		public nResult Result
		{
			get
			{
				return meResult;
			}
		}

		public void EndShow()
		{
			mShowArgs = null;
		}

		/// <summary>
		/// Sets today and the plan offset. A running end-date tutorial keeps its plan and only gets
		/// the offset. Every other case initialises a plan: with simple settings the length is the
		/// number of days from today to the end date, inclusive, so today N and end N+9 give 10
		/// days; otherwise it is the estimated ask count divided by 30 and floored, so 95 gives 3
		/// days.
		/// </summary>
		public void PrepareCalendar(Training.Sys.cGraphState vCurGraphState, bool vbThrowBack)
		{
			miTodayDate = cTutorial.IntOfNow;

			if (!mShowArgs.IsNewTut && mAct.mTutorial.Model == cTutorial.nModel.EndDate)
			{
				miPlanOffset = mTutorialTemp.PlanOffset(miTodayDate);
			}
			else
			{
				int jEstimatedCount = mTutorialTemp.EstimatedAskCount(vCurGraphState, vbThrowBack);
				miPlanOffset = mShowArgs.IsNewTut ? 0 : mTutorialTemp.PlanOffset(miTodayDate);

				int jInitialDayCount = mShowArgs.HasSimpleSettings ? gV.IntOfDtm(mShowArgs.mtEndDate) - miTodayDate + 1 : gV.DivFloor(jEstimatedCount, 30);
				mTutorialTemp.PlanInitialize(miTodayDate, jInitialDayCount, miPlanOffset, 3);

				// On this branch the method disposes the caller's graph state, so the caller must
				// not use it afterwards.
				vCurGraphState.Dispose();

				mTutorialTemp.SetPrefsCurve();
			}

		}

		/// <summary>
		/// Collects the counts for the selection options. The New option gets a count and a warning
		/// only for a running tutorial; for a new tutorial its selected count stays 0.
		/// </summary>
		public cSelectionInfo CalcSelectionInfo(nSelectionType veSelectionType)
		{
			int jCountAll = mVF.VocCount;
			int jCountOld = mShowArgs.mSelectionOld.Count;
			int jCountNew = 0;
			if(mSelectionNew!=null)
			{
				jCountNew = mSelectionNew.Count;
			}
			int jCountSelected = 0;
			string sWarning = "";
			switch (veSelectionType)
			{
				case nSelectionType.All:
					jCountSelected = jCountAll;
					break;
				case nSelectionType.Old:
					jCountSelected = jCountOld;
					break;
				case nSelectionType.New:
					if (!mShowArgs.IsNewTut)
					{
						jCountSelected = jCountNew;
						sWarning = SelectionWarning();
					}
					break;
				default:
					// Unknown selection types are reported and leave the selected count at 0.
					gM.UnexpectedCase("");
					break;
			}
			return new cSelectionInfo(jCountAll, jCountOld, jCountNew, jCountSelected, sWarning, mShowArgs.IsNewTut);
		}

		/// <summary>
		/// Counts the entries of the old selection whose vocID is missing from the new one: old
		/// {1,2,3} with new {2,3,4} gives 1. With no new selection, every old entry counts as
		/// removed. Dictionary.Add throws on a duplicate key, so each vocID may appear only once in
		/// mSelectionNew.
		/// </summary>
		private string SelectionWarning()
		{
			var dNewIDs = new Dictionary<int, bool>(mSelectionNew != null ? mSelectionNew.Count : 0);

			int jRemovedCount;
			if (mSelectionNew != null)
			{
				foreach (cSelection.cItem nSelItem in mSelectionNew.mItems)
					dNewIDs.Add(nSelItem.miVocID, true);
			}
			jRemovedCount = 0;
			foreach (cSelection.cItem nSelItem in mShowArgs.mSelectionOld.mItems)
			{
				if (!dNewIDs.ContainsKey(nSelItem.miVocID))
				{
					jRemovedCount++;
				}
			}

			// An empty string means no warning; cSelectionInfo.HasWarning tests for content.
			if (jRemovedCount == 0)
			{
				return "";
			}
			else
			{
				return gV.Tx(mUI.Res(3725, "Warnung: ~1 V+einträge der bisherigen Auswahl sind in der neuen Auswahl nicht mehr enthalten und werden aus dem Tutorium entfernt, wenn Sie auf OK klicken."), gV.CultStr(jRemovedCount, true)) + " " + mUI.Res(3726, "Verwenden Sie die Option 'Bisherige Auswahl', wenn Sie stattdessen mit der alten Auswahl weiterarbeiten möchten.") + " " + mUI.Res(3727, "Mit der Schaltfläche 'Bisherige V+auswahl erweitern' können Sie neue V+einträge ins Tutorium aufnehmen, ohne dass dabei die bisher im Tutorium enthaltenen V+einträge aus dem Tutorsystem entfernt werden.");
			}
		}

		public bool RepetitionVisible
		{
			get
			{
				// Tests the working tutorial's model, not meModel, so a model change shows here
				// only after OK2.
				return !mShowArgs.IsNewTut && mTutorialTemp.Model == cTutorial.nModel.Leitner;
			}
		}

		/// <summary>
		/// For a running tutorial, the last list item is the "previously used" entry appended by
		/// cShowArgs.TutSystems and maps to the active tutorial's system. Any other index is
		/// translated from a list index to a system index.
		/// </summary>
		public Training.Sys.cSys TutSys(int vjIndex, bool vbLastItemSelected)
		{
			if (!mShowArgs.IsNewTut & vbLastItemSelected)
			{
				return mAct.mTutorial.TutSys;
			}
			else
			{
				return mSession.mTutSystems.mSys[cSysList.SysOfListIndex(gM.nSysType.Tut, vjIndex)];
			}
		}

		/// <summary>
		/// Builds a graph state that the caller owns; Estimate2 and PrepareCalendar dispose it. A
		/// new tutorial starts from the count of new entries. A running one reads the tutorial
		/// boxes for the old selection, for the new selection when it exists, or with null for the
		/// other cases.
		/// </summary>
		public Training.Sys.cGraphState CalcGraphState(nSelectionType veSelectionType)
		{
			var nGraphState = new Training.Sys.cGraphState();
			if (mShowArgs.IsNewTut)
			{
				nGraphState.FromNewVocs(veSelectionType == nSelectionType.All ? mVF.VocCount : mShowArgs.mSelectionOld.Count);
			}
			else
			{
                Training.Sys.cSys nTutSys = mTutorialTemp.TutSys;
				if (veSelectionType == nSelectionType.Old)
				{
                    nGraphState.FromTutBox(mVF, mAct, nTutSys, true, mShowArgs.mSelectionOld);
				}
                else if (mSelectionNew != null && veSelectionType == nSelectionType.New)
                {
                    nGraphState.FromTutBox(mVF, mAct, nTutSys, true, mSelectionNew);
                }
                else
                {
                    nGraphState.FromTutBox(mVF, mAct, nTutSys, true, null);
                }
            }
			return nGraphState;
        }

		/// <summary>
		/// A negative index gives null. Any other index is clamped into range, so index 10 with
		/// four entries gives the last entry.
		/// </summary>
		public cTutorStrict TutorStrict(int vjIndex)
		{
			if (vjIndex < 0)
				return null;
			else
				return cTutor.mStricts[gV.MinMaxInt(vjIndex, 0, cTutor.mStricts.Count - 1)];
		}

		/// <summary>
		/// Returns the text only when the appended "previously used" item of a running tutorial is
		/// chosen; otherwise it returns an empty string.
		/// </summary>
		public string CboTutSys_SelectedIndexChanged(string vsText, bool vbLastItemSelected)
		{
			if (!mShowArgs.IsNewTut & vbLastItemSelected)
				return vsText;

            return "";
		}

		public int CboTutSysPreviousListIndex(int vjSelIndex)
		{
			return cSysList.PreviousListIndex(gM.nSysType.Tut, vjSelIndex);
		}

		/// <summary>
		/// Translates the selected list index to a system index and returns the list index of the
		/// following system.
		/// </summary>
		public int CboTutSysNextListIndex(int vjSelIndex)
		{
			int jSysIndex = cSysList.SysOfListIndex(gM.nSysType.Tut, vjSelIndex);
			// Past the last system, a running tutorial may select one more item; a new one gets
			// -1.
			if (jSysIndex < mSession.mTutSystems.SysCount)
				return cSysList.ListIndexOfSys(gM.nSysType.Tut, jSysIndex + 1);
			else if (jSysIndex == mSession.mTutSystems.SysCount && !mShowArgs.IsNewTut)
				return vjSelIndex + 1;
			else
				return -1;
		}

		/// <summary>
		/// Lists the picture captions of one group. Collection groups are filtered by the
		/// lower-case prefix "group: ", which has the same form as TutPicDescription. The own group
		/// is built from files whose names start with the tutor base name, in the two file
		/// locations with enum values 1 and 2.
		/// </summary>
		public string[] CalcTutPicNames(string vsText)
		{
			cFile nFile;

			string sRestrictToGroup = vsText.ToLower() + ": ";
			if (string.IsNullOrEmpty(sRestrictToGroup))
				return null;

			if (vsText != msOwnTutPicText)
				return gM.mPicColls.mPicCollTut.Descriptions(mUI, sRestrictToGroup);

			var hOPics = new List<string>();
			for(var iLocation=1;iLocation<=2;iLocation++)

			{
				var nLocation = (cFile.nLocation) iLocation;
				nFile = gM.mInstallInfo.File(nLocation, cFile.nType.Tutor_, mSession.mUser);
				// A null result from SecureGetFiles means no files are listed for that location.
				string[] sFiles = gIO.SecureGetFiles(nFile.Diry, nFile.File + "*.*", false);
				if (sFiles != null)
				{
					foreach (string sFile in sFiles)
					{
						hOPics.Add(FileCaptOfTutOwn(gIO.FileOf(sFile), nLocation));
					}
				}
			}

			return hOPics.ToArray();
		}

		/// <summary>
		/// Undoes the start. A new tutorial is switched inactive and the options are saved; a
		/// running one only gets its selection form set back to the tutorial.
		/// </summary>
		public void Cancel2()
		{

			try
			{
				if (mShowArgs.IsNewTut)
				{
					mAct.mOpt.mbTutActive = false;
					mAct.SaveVFOpt(mUI, true);
				}
				else
				{
					mAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Tut;
				}
				return;
			}
			catch (Exception exception)
			{
				gM.ErrorMsgDev(exception, "", "");
				mUI.MsgBoxWithProgramTitle(mUI.Res(3743, "Fehler{{error}} beim Abbrechen{{-}} des Tutoriums!"), cOS.MessageBoxButtons.OK, Core.cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
				return;
			}
			finally
			{
				meResult = nResult.Cancel;
			}
		}

		/// <summary>
		/// Opens the sort window on the tutorial sort list, keeps the chosen list in the options
		/// and returns its caption for display.
		/// </summary>
		public string CmdSort()
		{
            uSort.cResult nSortResult = mSession.W.ShowWSort(new uSort.cShowArgs(mAct, mAct.mOpt.mFieldListsSet.mSortTut, mVF.mFieldListsSet.mSortTut, mVF.mFieldListsAllow.mSortTut, true));
			mAct.mOpt.mFieldListsSet.mSortTut = nSortResult.mList;
			return nSortResult.msCaption;
		}

		/// <summary>
		/// Only Yes confirms; No and Cancel both return false.
		/// </summary>
		public bool ConfirmSetStandard()
		{
            string sMsg = mUI.Res(10322, "Möchten Sie die Tutoriums-Einstellungen in den Registerkarten 'Lektionsumfang' und 'Wiederholungen' auf Standardwerte zurücksetzen?");
			return gM.OS.MsgBox(sMsg, mUI.Res(3745, "Standardeinstellungen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) == cOS.DialogResult.Yes;

		}

		/// <summary>
		/// Imports a picture into the user's personal picture folder. It asks for an existing file,
		/// remembers that file's folder as the next default, and then asks for a display name until
		/// the name is free. The copy is saved as the tutor base name plus the name. An empty name
		/// ends the loop without copying and still returns true.
		/// </summary>
		public bool CmdTutOwnPic()
		{
			string sFile = "";

			try
			{
				gIO.CreateDiry(mSession.mUser.msDiryDataPic);

				string sDeflt = mSession.mWinOpt.mTutStart.msPicImportDiry;
                // A remembered folder that is empty or missing is replaced by null, so the dialog
                // uses its own default.
                if (string.IsNullOrEmpty(sDeflt) || !gIO.DiryExists(sDeflt))
                    sDeflt = null;
				string sType = gV.Tx("~1 (~2)|~2|~3 (*.*)|*.*", mUI.Res(3747, "Bilddateien {{anzeigen}}"), gM.mMedType[(int) gM.nMT.Pic].msPattern, mUI.Res(3748, "Alle Dateien {{anzeigen}}"));

				var nResult = gM.OS.ShowOpenFileDialog(mUI.Res(3746, "Bilddatei einbinden"), sDeflt, "", ".txt", sType, 0, true, true, false);
				if (!nResult.OK)
					return false;

				sFile = nResult.FileName;
				if (string.IsNullOrEmpty(sFile))
					return false;
				if (!gIO.FileExists(sFile))
				{
					gM.OS.MsgBox(mUI.Res(3749, "Datei nicht gefunden!"), mUI.Res(3750, "Fehler{{error}}"), cOS.MessageBoxIcon.Warning);
					return false;
				}
				mSession.mWinOpt.mTutStart.msPicImportDiry = gIO.DiryOf(sFile);
				string vsSugg = gIO.FileOf(sFile);


				// The suffix is stripped before asking and appended again if the user left it out:
				// "photo.jpg" is offered as "photo", and the answer "beach" becomes "beach.jpg".
				while (true)
				{
					string sSuffix = gIO.SuffixOfFile(vsSugg, false);
					if (gV.StrHasContent(sSuffix))
					{
						sSuffix = "." + sSuffix;
						vsSugg = gIO.NoExtension(vsSugg, sSuffix);
					}

					vsSugg = gM.OS.InputBox(mUI.Res(3751, "Unter welchem Namen soll dieses Bild gespeichert und angezeigt werden?"), mUI.Res(3752, "Bild benennen"), vsSugg);
					if (string.IsNullOrEmpty(vsSugg))
						break;
					if (!gIO.FileHasExtension(vsSugg, sSuffix))
						vsSugg += sSuffix;
					// A taken name shows a message and the loop asks again.
					if (gIO.FileExists(gIO.PthCombine(mSession.mUser.msDiryDataPic, cFile.FileName(gM.nVersion.V6, cFile.nType.Tutor_) + vsSugg)))
					{
						mUI.MsgBoxWithProgramTitle(mUI.Res(3753, "Unter diesem Namen ist bereits ein Bild gespeichert! Bitte geben Sie einen anderen Namen ein."), cOS.MessageBoxButtons.OK, Core.cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					}
					else
					{
						break;
					}
				}

				if (!string.IsNullOrEmpty(vsSugg))
				{
					// A negative result from SecureFileCopy is treated as a failed copy.
					if (gIO.SecureFileCopy(sFile, gIO.PthCombine(mSession.mUser.msDiryDataPic, cFile.FileName(gM.nVersion.V6, cFile.nType.Tutor_) + vsSugg)) < 0)
					{
						gM.ErrorMsg(mSession, gM.nErrorLevel.High, new ApplicationException(mUI.Res(3754, "Fehler{{error}} beim Kopieren der Dateien!")), sFile, "");
						return false;
					}
				}
				return true;
			}
			catch (Exception exception)
			{
				gM.ErrorMsg(mSession, gM.nErrorLevel.High, exception, sFile, "");
				return false;
			}
		}

		/// <summary>
		/// Only the end-date model needs a non-empty plan from the plan offset onward; every other
		/// model passes.
		/// </summary>
		public bool ValidateCalendar()
		{
			if (meModel == cTutorial.nModel.EndDate && mTutorialTemp.PlanIsEmpty(miPlanOffset))
			{
                string sMsg = mUI.Res(3755, "Bitte markieren Sie mit der Maus die Tage im Kalender, an denen Sie lernen möchten, und geben Sie mit den Schaltflächen ein, wie intensiv Sie an diesen Tagen lernen wollen!");
				gM.OS.MsgBox(sMsg, mUI.Res(3756, "Zeitplan für das Tutorium"));
				return false;
			}
			else
			{
				return true;
			}

		}

		/// <summary>
		/// Resolves the selection type into a concrete selection. New is used only for a running
		/// tutorial that has a new selection, and All builds a selection from the whole file. Any
		/// other case produces an empty selection, which shows the message and returns null.
		/// </summary>
		public cSelection MakeSelection(nSelectionType veSelectionType)
		{
			cSelection nSelection = null;
			if (!mShowArgs.IsNewTut && mSelectionNew != null && veSelectionType == nSelectionType.New)
			{
				nSelection = mSelectionNew;
			}
			else if(veSelectionType == nSelectionType.Old)
			{
				nSelection = mShowArgs.mSelectionOld;
			}
			else if(veSelectionType==nSelectionType.All)
			{
				nSelection = new cSelection();
				nSelection.GetFromVF(mVF, null);
			}
			else
			{
				nSelection = new cSelection();
			}

			if (nSelection.IsEmpty)
			{
				gM.OS.CursorSetDefault();
				mUI.MsgBoxWithProgramTitle(mUI.Res(3757, "Das Tutorium kann nicht gestartet werden, da keine V+einträge ausgewählt sind."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
				return null;
			}
			else
			{
				return nSelection;
			}
		}

		/// <summary>
		/// Commits the settings. The selection is sorted first, because supply numbers follow
		/// selection order. For a new tutorial, or when not all entries are chosen, entries are
		/// first set out: every vocID up to MaxVocID for a new tutorial, otherwise those failing
		/// the filter. Then every entry of a new tutorial, or each entry of a running tutorial that
		/// is new, out or on supply, gets consecutive supply numbers 1, 2, 3 and so on.
		/// </summary>
		public bool OK2(cSelection vSelection, nSelectionType veSelectionType, Training.Sys.cSys vTutSys, bool vbKeepTodayPlan, bool vbThrowBack, SettingsToTutorial vdelSettingsToTutorial)
		{
            try
			{

				vSelection.Sort(mVF, mAct, mSession.mUser.mTrainResults, mAct.mOpt.mFieldListsSet.mSortTut, mUI, false);
				vSelection.SetToFilter(mAct, false);
				mAct.mOpt.miFiltered = vSelection.Count;
				mSession.mStatus.miSelected = vSelection.Count;

				if (mShowArgs.IsNewTut || veSelectionType != nSelectionType.All)
				{
					//alte Tut-Supply-Eintragungen final entfernen
					if (mAct.mTutResults == null)
						mAct.mTutResults = new cVocIDItems<cTutResult>();
					for (int iVocID = 1; iVocID <= mVF.MaxVocID; iVocID++)
					{
						cFilterSort nFilterSort = mAct.mFilterSorts.ItemOfVocID(iVocID, false);
						if (mShowArgs.IsNewTut || nFilterSort==null || !nFilterSort.Filter)
							mAct.mTutResults.ItemOfVocID(iVocID, true).SetOut();
					}
				}

				int iSupplyCount = 0;
				foreach (cSelection.cItem nSelItem in vSelection.mItems)
				{
					cTutResult nTutResult = mAct.mTutResults.ItemOfVocID(nSelItem.miVocID, true);
					bool bIsOnSupply;
					if (nTutResult.IsNewOutOrOnSupply)
					{
						bIsOnSupply = true;
					}
					else
					{
						bIsOnSupply = false;
					}
					if (mShowArgs.IsNewTut | bIsOnSupply)
					{
						iSupplyCount++;
						nTutResult.SetToSupply(iSupplyCount);
					}
				}

				// The current plan can only be kept for a running end-date tutorial whose tutor
				// system has the same box count; otherwise the plan is rebuilt.
				bool bKeepCurrentPlan;
				if (mShowArgs.IsNewTut || mAct.mTutorial.Model != cTutorial.nModel.EndDate)
				{
					bKeepCurrentPlan = false;
				}
                else if(mAct.mTutorial.TutSys.miNBox!=vTutSys.miNBox)
                {
                    bKeepCurrentPlan = false;
                }
				else
				{
					bKeepCurrentPlan = vbKeepTodayPlan;
				}

				// A new tutorial replaces the active one and gets today as the date of last change
				// for all items; a running one takes over the working settings through
				// CopyForTutStart.
				if (mShowArgs.IsNewTut)
				{
					mAct.mTutorial = mTutorialTemp;
					mAct.mTutorial.SetAllDateOfLastChange(gV.DtmOfInt(miTodayDate));
				}
				else
				{
					mAct.mTutorial.CopyForTutStart(mTutorialTemp, true, miTodayDate);
				}
				// Lets the caller copy its field values into the installed tutorial before the
				// model is set and the plan is calculated.
				vdelSettingsToTutorial(mAct.mTutorial);

                // The old model must be read before Model is overwritten, to decide which
                // conversion runs.
                cTutorial.nModel old = mAct.mTutorial.Model;
                cTutorial.nModel neu = meModel;
                mAct.mTutorial.Model = meModel;
                // Only a running tutorial converts. Leaving Leitner turns next dates into
                // positions, entering Leitner turns positions into next dates, and moving between
                // two other models converts nothing.
                if(!mShowArgs.IsNewTut)
                {
                    if (old == cTutorial.nModel.Leitner && neu != cTutorial.nModel.Leitner)
                    {
                        mAct.mTutorial.ConvertNextDateToTutPos(vbThrowBack);
                    }
                    else if (old != cTutorial.nModel.Leitner && neu == cTutorial.nModel.Leitner)
                    {
                        mAct.mTutorial.ConvertTutPosToNextDate();
                    }
                }

				switch (meModel)
				{
					case cTutorial.nModel.EndDate:
						mAct.mTutorial.PlanCalc(bKeepCurrentPlan, miPlanOffset);
						break;
					case cTutorial.nModel.Leitner:
						if (!mShowArgs.IsNewTut)
							mAct.mTutorial.MoveRepetition(miMoveRepetition);
						break;
				}
				// The tutorial is activated and saved only after every earlier step has succeeded.
				mAct.mOpt.mbTutActive = true;
				mAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Tut;
				mSession.SaveVFOptAndTutorial(mUI, true);

				meResult = nResult.OK;
				return true;
			}
			catch (Exception exception)
			{
				gM.OS.CursorSetDefault();
				gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, exception, "", mUI.Res(3758, "Fehler{{error}} beim Erstellen des Tutoriums"));
				return false;
			}
		}

		public bool IsOwnTutPicGroup(string vsGroup)
		{
			return vsGroup == msOwnTutPicText;
		}

		public string OwnTutPicPth(string vsItem)
		{
            return cTutor.TutOwnPicPth(gM.mInstallInfo, mSession.mUser, vsItem);
        }

		/// <summary>
		/// Own pictures are stored with a leading "$", so item "beach" becomes "$beach".
		/// CalcTutPics looks for that form when it restores the choice.
		/// </summary>
		public void OwnTutPicChanged(string vsItem, bool vbPicShown)
		{
			mTutorialTemp.TutPic = vbPicShown? "$" + vsItem:"";
		}

		/// <summary>
		/// Builds the same lower-case "group: item" form that collection descriptions use.
		/// </summary>
		public string TutPicDescription(string vsGroup, string vsItem)
		{
			return (vsGroup + ": " + vsItem).ToLower();
		}

		/// <summary>
		/// Collection pictures are stored by file name without "$". A hidden picture or a null file
		/// clears the choice.
		/// </summary>
		public void TutPicChanged(cPicCollFile vFile, bool vbPicShown)
		{
			mTutorialTemp.TutPic = (vbPicShown && vFile != null) ? vFile.msFileName : "";
		}

		/// <summary>
		/// Deletes one of the user's own pictures. The group must be the own group and the item's
		/// location prefix must be Personal. A path containing '*' is refused without a message,
		/// the file must exist, and Yes must be answered, with the third button as default. Returns
		/// true only after deletion.
		/// </summary>
		public bool LstTutPic_DeleteKeyDown(string vsGroup, string vsItem)
		{
			string sPth = "";
			try
			{
				if (vsGroup != msOwnTutPicText)
				{
					mUI.MsgBoxWithProgramTitle(mUI.Res(3759, "Sie können nur eigene Bilddateien löschen!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					return false;
				}
				if (cFile.LocationOfPrefix(vsItem).meLocation != cFile.nLocation.Personal)
				{
					mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(3760, "Sie können nur mit * gekennzeichnete Bilddateien löschen, die sich in Ihrem persönlichen Ordner '~1' befinden!"), mSession.mUser.msDiryDataPic), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					return false;
				}
                sPth = cTutor.TutOwnPicPth(gM.mInstallInfo, mSession.mUser, vsItem);
				if (gV.StrContains(sPth, '*'))
					return false;
				if (!gIO.FileExists(sPth))
				{
					mUI.MsgBoxWithProgramTitle(mUI.Res(3761, "Datei nicht gefunden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					return false;
				}
				if (gM.OS.MsgBox(gV.Tx(mUI.Res(3762, "Möchten Sie die Bilddatei '~1' wirklich löschen?"), vsItem), mUI.Res(3763, "Warnung"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button3) != cOS.DialogResult.Yes)
				{
					return false;
				}
				gIO.SecureKill(sPth);
				return true;
			}
			catch (Exception exception)
			{
				gM.ErrorMsg(mSession, gM.nErrorLevel.High, exception, sPth, "");
				return false;
			}
		}
        
		/// <summary>
		/// Turns an own-picture file name into a caption: it cuts the tutor base name from the
		/// front, removes the last extension and prefixes the location marker. For base name P, the
		/// file "P" + "beach.jpg" gives the location prefix + "beach". The file name must be at
		/// least as long as the base name.
		/// </summary>
		private static string FileCaptOfTutOwn(string vsFName, cFile.nLocation veLocation)
		{
			string sCapt = vsFName.Substring((cFile.FileName(gM.nVersion.V6, cFile.nType.Tutor_)).Length);
			int ix = sCapt.LastIndexOf('.');
			if (ix >= 0)
			{
				sCapt = sCapt.Substring(0,ix);
			}
			return cFile.Prefix(veLocation) + sCapt;
		}

		/// <summary>
		/// Gathers the picture groups and the group and item to preselect. With no collection file
		/// and no own pictures, the choice is cleared and null is returned. A new tutorial starts
		/// with no picture; a running one looks for its current picture, compared in lower case.
		/// </summary>
		public cTutPics CalcTutPics()
		{
			cFile nFile;

            nFile = gM.mInstallInfo.File(cFile.nLocation.Installed, cFile.nType.Merge_Tut);
			bool bAnyCustomPic = nFile.Exists;

            nFile = gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Tutor_);
			bool bAnyOwnPic = gIO.FileExists(nFile.Pth + "*.*");
			if(!bAnyOwnPic)
			{
				nFile = gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Tutor_, mSession.mUser);
				bAnyOwnPic = gIO.FileExists(nFile.Pth + "*.*");
			}
			nFile = null;
			if (!(bAnyCustomPic | bAnyOwnPic))
			{
				mTutorialTemp.TutPic = "";
				return null;
			}

			string sSelectedItem = null;
			if (mShowArgs.IsNewTut)
			{
				mTutorialTemp.TutPic = "";
				sSelectedItem = "";
			}
			else
			{
				sSelectedItem = mTutorialTemp.TutPic.ToLower();
			}
			List<string> oGroups = new List<string>();
			// Groups found so far, stored as a "/"-separated lower-case list so duplicates are
			// skipped regardless of case: "Animals: cat" and "animals: dog" give the single group
			// "Animals".
			string sAllGroups = "/";
			string sDefaultGroup = "";
			string sDefaultItem = "";
			if(bAnyCustomPic)
			{
				foreach (cPicCollFile nCollFile in gM.mPicColls.mPicCollTut.mFiles)
				{
					string sDescription = nCollFile.Description(mUI);
					if (!string.IsNullOrEmpty(sDescription))
					{
						int ix = sDescription.IndexOf(": ", StringComparison.Ordinal);
						// Descriptions without ": " after at least one character belong to no
						// group and are skipped.
						if (ix > 0)
						{
							string sGroup = sDescription.Substring(0, ix);
							if (sSelectedItem == nCollFile.msFileName.ToLower())
							{
								sDefaultGroup = sGroup;
								sDefaultItem = System.Convert.ToString(sDescription.Substring(ix + ": ".Length)).ToLower();
							}

							if (!sAllGroups.Contains("/" + sGroup.ToLower() + "/"))
							{
								oGroups.Add(sGroup);
								sAllGroups = sAllGroups + sGroup.ToLower() + "/";
							}
						}
					}
				}
			}

			// The own group always comes last. Its default item is found by matching "$" + caption
			// against the current picture.
			if(bAnyOwnPic)
			{
				oGroups.Add(msOwnTutPicText);
				sAllGroups = sAllGroups + msOwnTutPicText + "/";

				for(var iLocation=1;iLocation<=2;iLocation++)
				{
					var nLocation = (cFile.nLocation)iLocation;
					nFile = gM.mInstallInfo.File(nLocation, cFile.nType.Tutor_, mSession.mUser);
					string[] sFiles = gIO.SecureGetFiles(nFile.Diry, nFile.File + "*.*", false);
					if (sFiles != null)
					{
						foreach (string sFile in sFiles)
						{
							string sCapt = FileCaptOfTutOwn(gIO.FileOf(sFile), nLocation);
							if (sSelectedItem == "$" + sCapt.ToLower())
							{
								sDefaultGroup = (msOwnTutPicText);
								sDefaultItem = (sCapt.ToLower());
							}
						}
					}
				}
			}

			return new cTutPics(oGroups.ToArray(), sDefaultGroup, sDefaultItem);

		}

		/// <summary>
		/// Rebuilds the graph layout only when the box count no longer matches or the client size
		/// changed, then clears any highlight and invalidates the picture. The guard flag stops
		/// re-entry while this runs.
		/// </summary>
		private void ShowTutSys()
		{
            if (mbShowTutSysBusy)
                return;
			mbShowTutSysBusy = true;

			mGraphState.Visible = false;

			if (!mGraphUI.Matches(mTutorialTemp.TutSys.miNBox) || mGraphUI.HasClientSizeChanged)
			{
				mGraphUI.Init(mSession, gM.nSysType.Tut, mTutorialTemp.TutSys.miNBox, true, true, miBOX_COUNT_FOR_FULL_WIDTH, false);
			}
			mGraphState.NoHighlight();
			mGraphState.Visible = true;

			mGraphUI.PicInvalidate();
			mbShowTutSysBusy = false;
		}

		/// <summary>
		/// Draws nothing until New2 has supplied the graph UI.
		/// </summary>
		public void PicBox_Paint(Graphics g, Training.Sys.cSys vTutSys)
		{
			if (mGraphUI != null && mGraphState != null)
				mGraphUI.Paint(mSession, g, mGraphState, vTutSys);
		}

		/// <summary>
		/// The x coordinate times 3, floored, selects the curve segment, and y is flipped: x 0.5
		/// with y 0.2 sets segment 1 to 0.8.
		/// </summary>
		public void PicCurve_MouseDown(double vdX_1, double vdY_1)
		{
			mTutorialTemp.SetCurve((int)Math.Floor(vdX_1 * 3d), (float)(1d - vdY_1));
		}

		/// <summary>
		/// Applies the same mapping while the mouse moves, so dragging updates the curve
		/// continuously.
		/// </summary>
		public void PicCurve_MouseMove(double vdX_1, double vdY_1)
		{
			mTutorialTemp.SetCurve((int) Math.Floor(vdX_1 * 3d), (float) (1d - vdY_1));
		}

		public cCalendar WriteGrid2()
		{
            // Hier: maximale Länge aller Lerntage. Falls dies mehr als 3654 Tage wären, wird dies ohne Hinweis gekappt. Wenn das Ende des letzten Monats aber noch innerhalb der 3654 Tage liegt, dann wird der letzte Monat bis zur # last day of month erweitert

            mGridRow = new cTutStartGridRow[gV.DivFloor(cTutorial.miDAY_COUNT_MAX, 7) + 2 + gV.DivFloor(cTutorial.miDAY_COUNT_MAX, 28) + 2 + 1];

            int jBeg;
            for (int iZeile = 0; iZeile < mGridRow.Length; iZeile++)
			{
				mGridRow[iZeile] = new cTutStartGridRow();
			}

			jBeg = mTutorialTemp.StartDateInt;
			miGridOffset = mTutorialTemp.StartDate.Day - 1;
			// The grid starts on the first of the start month.
			miGridFirstDate = jBeg - miGridOffset;
			miGridLastDate = jBeg + mTutorialTemp.DayCount + 45; // 45 days: To be on the safe side in respect of the following correction
			// Subtracting the day of the month moves the end to the last day of the previous
			// month: a date on the 20th goes back 20 days.
			miGridLastDate -= gV.DtmOfInt(miGridLastDate).Day; //Last day of month
			// Grids longer than 3654 days after the start are cut to end exactly 3654 days after
			// the start.
			if(miGridLastDate - jBeg > 3654)
				{
				miGridLastDate = jBeg + (3654 - 1) + 1;
				}
			miGridDayMax = miGridLastDate - miGridFirstDate;
			miGridFirstMonth = 12 * gV.DtmOfInt(miGridFirstDate).Year + gV.DtmOfInt(miGridFirstDate).Month;
			DayOfWeek nWoTag = gV.DtmOfInt(miGridFirstDate).DayOfWeek;
			miGridFirstWeekDay = nWoTag == DayOfWeek.Sunday ? 7: (int) nWoTag; //GermanDayOfWeek

			string[] sMonthNames = new string[]{
				mUI.Res(3766, "Jan{{uar}}"), mUI.Res(3767, "Feb{{ruar}}"), mUI.Res(3768, "M{{ä}}rz"), mUI.Res(3769, "Apr{{il}}"), mUI.Res(3770, "Mai"), mUI.Res(3771, "Jun{{i}}"), mUI.Res(3772, "Jul{{i}}"), mUI.Res(3773, "Aug{{ust}}"), mUI.Res(3774, "Sep{{tember}}"), mUI.Res(3775, "Okt{{ober}}"), mUI.Res(3776, "Nov{{ember}}"), mUI.Res(3777, "Dez{{ember}}")
            };

            var oCalendar = new cCalendar();

			// Walks every grid day. The column is (day + first weekday - 1) mod 7, Monday first.
			// The row is the week index plus the months passed since the first month, so a week
			// that crosses into a new month is split across two rows. With a Wednesday start, day
			// 0 goes to column 2 and day 5, a Monday, to column 0 of the next week row.
			for (int jNonBlankDay = 0; jNonBlankDay <= miGridDayMax; jNonBlankDay++)
			{
				var tDate = gV.DtmOfInt(miGridFirstDate + jNonBlankDay);
				int iTag = tDate.Day;
				int iZeile = gV.DivFloor(jNonBlankDay + miGridFirstWeekDay - 1, 7);
				int iSpalte = jNonBlankDay + miGridFirstWeekDay - 7 * iZeile - 1;
				iZeile = iZeile + 12 * tDate.Year + tDate.Month - miGridFirstMonth;

				mGridRow[iZeile].miDateOfCol[iSpalte] = gV.MinMaxInt(jNonBlankDay - miGridOffset + 1, 0, 3654); //nonzero entry of miDateOfCol, assigned only once for this row, enables not-blank cell
				cCalendarRow nCalendarRow = oCalendar.Row(iZeile);
				// The first of each month labels its row with the month name and a two-digit year.
				if (iTag == 1)
                    nCalendarRow.Header = (sMonthNames[tDate.Month - 1] + " " + gV.DataStrDigits(tDate.Year, 2));

				string sCell;
				// Learn days are 1-based. Days inside the plan show their intensity, fixed days
				// before the plan offset show "x", and days outside the plan, including those
				// before the start, show "--".
				int jLearnDay = jNonBlankDay - miGridOffset + 1;
				if (jLearnDay > 0 && jLearnDay <= mTutorialTemp.DayCount)
				{
					if(jNonBlankDay - miGridOffset>= miPlanOffset)
					{
						sCell = CellText(iTag, mTutorialTemp.GetDayIntensity(jLearnDay - 1));
					}
					else
					{
						sCell = CellText(iTag, -1);
					}
				}
				else
				{
					sCell = "--";
				}
				nCalendarRow.Cells[iSpalte] = sCell;
			}

			// The default visible rows span from the start date's row to the last learn day's row,
			// computed with the same row formula as the loop.
			int jDateMin = miGridOffset;
			var dtm = gV.DtmOfInt(miGridFirstDate + jDateMin);
			int kMin = gV.DivFloor(jDateMin + miGridFirstWeekDay - 1, 7);
			kMin += 12 * dtm.Year + dtm.Month - miGridFirstMonth;
			oCalendar.DefaultRowMin = kMin;

			int jDateMax = miGridOffset + mTutorialTemp.DayCount - 1;
			dtm = gV.DtmOfInt(miGridFirstDate + jDateMax);
			int kMax = gV.DivFloor(jDateMax + miGridFirstWeekDay - 1, 7);
			kMax += 12 * dtm.Year + dtm.Month - miGridFirstMonth;
			oCalendar.DefaultRowMax = kMax;
			return oCalendar;
		}

		/// <summary>
		/// Text that is not a date is accepted without changing the plan. If parsing or
		/// PlanSetEndDate throws, a date hint is shown and the input is rejected.
		/// </summary>
		public bool TxtEndDate_Validating(string vsText)
		{
			try
			{
				if (gV.IsDate(vsText))
					{
					var tEndDate = gV.CultDtm(vsText);
					mTutorialTemp.PlanSetEndDate(gV.IntOfDtm(tEndDate), miTodayDate, miPlanOffset, 3);
					}
				return true;
			}
			catch
			{
				cHelp.ShowDateErrorHint(mUI);
				return false;
			}
		}

		/// <summary>
		/// Writes an intensity only to a learn day after the plan offset and within the plan: with
		/// offset 2, days 1 and 2 are locked and day 3 is editable. Other cells keep their old
		/// text.
		/// </summary>
		public string SetIntensityToCell(int viRowIndex, int viColIndex, short vhIntensity, string vsOldValue)
		{
			int jGridDate;
			string sNewText;
			jGridDate = mGridRow[viRowIndex].miDateOfCol[viColIndex];
			if (jGridDate > miPlanOffset && jGridDate <= mTutorialTemp.DayCount)
			{
				mTutorialTemp.SetDayIntensity(jGridDate - 1, vhIntensity);
				sNewText = SetIntensityToCell(jGridDate, vhIntensity);
			}
			else
			{
				sNewText = vsOldValue;
			}

			return sNewText;
		}

		public string SetIntensityToCell(int viGridDate , short vhIntensity)
		{
			// Converts the learn day back to a grid index: with a start on the 5th (offset 4),
			// learn day 1 gives index 4, the 5th.
			viGridDate += miGridOffset - 1;

			int tDate = gV.DtmOfInt(miGridFirstDate + viGridDate).Day;
			return CellText(tDate, vhIntensity);
		}

		private string CellText(int viDayOfMonth, short vhIntensity)
		{
			// Days 1 to 9 get two leading spaces for alignment. A negative intensity shows "x",
			// otherwise one bar per level: day 7 with intensity 2 gives "  7 ||".
			string sDay = (viDayOfMonth <= 9 ? "  " : "") + gV.CultStr(viDayOfMonth) + " ";
			string sIntens;
			if (vhIntensity < 0)
				sIntens = "x";
			else
				sIntens = new string(maIntensity, vhIntensity);
			return sDay + sIntens;
		}

		/// <summary>
		/// Updates the working tutor system, computes the forecast for the chosen model and redraws
		/// the graph. For end date, 600 estimated asks over 20 remaining days with 300 entries give
		/// 30 per day, of which 15 are entries and 15 repetitions. For entries per day, 600 asks at
		/// 40 per day give 15 days and 20 entries per day. A model with no case yields null.
		/// </summary>
		public cEstimateResult Estimate2(Training.Sys.cSys vTutSys, Training.Sys.cGraphState vGraphState, float vfRefuseMin, float vfRefuseMax, bool vbThrowBack, int viVocsPerDay, int viNewVocsPerDayMin, int viNewVocsPerDayMax)
		{
			// Für cGraphState muss die Schlechtheit erst in zwei gerechte Hälften geteilt werden:
			float fRefuse = (vfRefuseMin + vfRefuseMax)/2F;

			int jVocCount = vGraphState.miVocCount[0];
			cEstimateResult nResult = null;
			
			// Ergebnisse aktualisieren:
			mTutorialTemp.SetTutSys(vTutSys);

			switch (meModel)
			{
				case cTutorial.nModel.EndDate:

					int jDaysRemaining = mTutorialTemp.RemainingLearnDays(miTodayDate);
					int iNeedPerDayMax = 0;
					// With no days left, an empty result is returned, and the existing placeholder
					// value keeps the graph drawable.
					if(jDaysRemaining<=0)
					{
						nResult = new cEstimateResult(mVF, miTodayDate, meModel);
						iNeedPerDayMax = 30; //Fake only: to show an apparently correct graphic for agenda mode
					}
					else
					{
						int jNeedPerDayTot = gV.DivRound(mTutorialTemp.EstimatedAskCount(vGraphState, vbThrowBack), jDaysRemaining);

						int jVocsPerDay = gV.DivRound(jVocCount, jDaysRemaining);
						nResult = new cEstimateResult(mVF, miTodayDate, meModel, jDaysRemaining, jNeedPerDayTot, jVocsPerDay, jNeedPerDayTot - jVocsPerDay, -1);
						iNeedPerDayMax = jNeedPerDayTot;
					}
					mGraphState.Estimate(mTutorialTemp.TutSys, gM.nSysType.Tut, vbThrowBack, false, fRefuse, iNeedPerDayMax);
					mGraphUI.PicToolTip = Training.Sys.cGraphState.ToolTipText(gM.nSysType.Tut, fRefuse, iNeedPerDayMax, mUI);
					ShowTutSys();
					break;
				case cTutorial.nModel.VocsPerDay:
					if (viVocsPerDay <= 0)
					{
						nResult = new cEstimateResult(mVF, miTodayDate, meModel);
					}
					else
					{
						jDaysRemaining = gV.DivRound(mTutorialTemp.EstimatedAskCount(vGraphState, vbThrowBack), viVocsPerDay);
						int jVocsPerDay = jDaysRemaining > 0 ? gV.DivRound(jVocCount, jDaysRemaining) : 0;
						nResult = new cEstimateResult(mVF, miTodayDate, meModel, jDaysRemaining, viVocsPerDay, jVocsPerDay, viVocsPerDay - jVocsPerDay, jDaysRemaining);
					}
					mGraphState.Estimate(mTutorialTemp.TutSys, gM.nSysType.Tut, vbThrowBack, false, fRefuse, viVocsPerDay);
					mGraphUI.PicToolTip = Training.Sys.cGraphState.ToolTipText(gM.nSysType.Tut, fRefuse, viVocsPerDay, mUI);
					ShowTutSys();
					break;
				case cTutorial.nModel.Leitner:
					// Min and max are swapped when given in reverse, so both estimates get an
					// ordered range.
					if(viNewVocsPerDayMin>viNewVocsPerDayMax)
					{
						int j = viNewVocsPerDayMin;
						viNewVocsPerDayMin = viNewVocsPerDayMax;
						viNewVocsPerDayMax = j;
					}

					// The entries-per-day part is computed on the owned graph state, while the
					// remaining days come from the caller's state.
					cGraphState.cEstimateVocsPerDayResult lVocsPerDayResult = mGraphState.EstimateLeitner(mTutorialTemp.TutSys, vbThrowBack, fRefuse, viNewVocsPerDayMin, viNewVocsPerDayMax);
					cGraphState.cEstimateRemainingDaysResult lRemainingDaysResult = vGraphState.EstimateLeitnerRemainingDays(mTutorialTemp.TutSys, vbThrowBack, fRefuse, viNewVocsPerDayMin, viNewVocsPerDayMax);
					nResult = new cEstimateResult(mVF, miTodayDate, lVocsPerDayResult, lRemainingDaysResult);
					mGraphUI.PicToolTip = Training.Sys.cGraphState.ToolTipTextLeitner(fRefuse, viNewVocsPerDayMin, viNewVocsPerDayMax, mUI);
					ShowTutSys();
					break;
			}
			// The caller's graph state is disposed after the model switch, so it must not be used
			// afterwards.
			vGraphState.Dispose();
			return nResult;
		}

		public double RandomTraitProbability
		{
			get
			{
                // Each read asks gV.RndDbl again, so two reads can differ.
                return gV.RndDbl(0.15D, 0.4D);
			}
		}

		public uFilter.cShowArgs WFilterShowArgs(bool vbAddToOldSelection)
		{
			// When extending, the filter starts from the current tutorial selection; otherwise it
			// starts from the last opened selection.
			cToc.nPreSelect nPreSelect = vbAddToOldSelection ? cToc.nPreSelect.CurTutSelection: cToc.nPreSelect.LastOpenLastSelected;
			return new uFilter.cShowArgs(uFilter.nClient.TutStart, false, nPreSelect, (IuFilterFrame)null);
		}

		/// <summary>
		/// When extending, the old selection is put back into the filter first. The previous new
		/// selection is then disposed and replaced by the filter's current content.
		/// </summary>
		public void RefreshSelection(bool vbAddToOldSelection)
		{
			if (vbAddToOldSelection)
			{
				mShowArgs.mSelectionOld.SetToFilter(mAct, true);
			}
			if (mSelectionNew != null)
			{
				mSelectionNew.Dispose();
			}
			mSelectionNew = new cSelection();
			mSelectionNew.GetFromFilter(mVF, mAct);
		}

		/// <summary>
		/// Changes only the chosen model; the tutorial itself follows in OK2.
		/// </summary>
		public void ModelChanged(cTutorial.nModel veNewModel)
		{
			meModel = veNewModel;
		}

		/// <summary>
		/// Lists the next repetition dates, shifted by miMoveRepetition, for a running Leitner
		/// tutorial. It returns null in other cases, and an empty array when New is chosen with no
		/// new selection. The range is widened to include today and capped at 1000 days. With today
		/// T and shifted dates T-2 and T+1, it lists "2 days overdue:", a blank line, T-2, T-1 as
		/// "---", a separator, T and T+1.
		/// </summary>
		public string[] FillLstRepetition2(nSelectionType veSelectionType)
		{
			cSelection nSelection;
			if (mShowArgs.IsNewTut || meModel != cTutorial.nModel.Leitner)
			{
				return null;
			}
			if (mTutorialTemp.Model != cTutorial.nModel.Leitner)
			{
				return null;
			}

			List<string> oItems = new List<string>();
			if (!mShowArgs.IsNewTut && mSelectionNew != null && veSelectionType == nSelectionType.New)
			{
				nSelection = mSelectionNew;
			}
			else if(veSelectionType == nSelectionType.Old)
			{
				nSelection = mShowArgs.mSelectionOld;
			}
			else if (veSelectionType == nSelectionType.All)
			{
				nSelection = new cSelection();
				nSelection.GetFromVF(mVF, null);
			}
            else
			{
				return oItems.ToArray();
			}

			// Today is read from the clock here, not taken from miTodayDate.
			int jToday = gV.IntOfDtm (DateTime.Now);
			int jDateMin = int.MaxValue;
			int jDateMax = int.MinValue;
			foreach (cSelection.cItem nSelItem in nSelection.mItems)
			{
				cTutResult nTutResult = mAct.mTutResults.ItemOfVocID(nSelItem.miVocID, false);
				if (nTutResult != null)
				{
					int jDateThis = (int) Math.Floor(nTutResult.TutNextDate);
					// Only positive next dates count; entries without one do not widen the range.
					if (jDateThis > 0)
					{
						jDateThis = jDateThis + miMoveRepetition;
						if (jDateThis < jDateMin)
							jDateMin = jDateThis;
						if (jDateThis > jDateMax)
							jDateMax = jDateThis;
					}
				}
			}
			// An empty selection, or one without any dated entry, gives a single "(empty)" line.
			if (nSelection.IsEmpty || jDateMin == int.MaxValue)
			{
				oItems.Add(mUI.Res(3786, "(leer)"));
				return oItems.ToArray();
			}

			jDateMin = Math.Min(jDateMin, jToday);
			jDateMax = Math.Max(jDateMax, jToday);
			if (jDateMax - jDateMin + 1 > 1000)
			{
				jDateMax = jDateMin + 1000 - 1;
			}
			int[] ActiveEntryOfDateOffset = new int[jDateMax - jDateMin + 1];
			foreach (cSelection.cItem nSelItem in nSelection.mItems)
			{
				int jDateThis = (int)Math.Floor(mAct.mTutResults.ItemOfVocIDOrEmptyItem(nSelItem.miVocID).TutNextDate);
				if (jDateThis > 0)
				{
					jDateThis += miMoveRepetition;
					// Dates past a capped maximum are left out of the counts.
					if (jDateThis >= jDateMin && jDateThis <= jDateMax)
					{
						ActiveEntryOfDateOffset[jDateThis - jDateMin] += 1;
					}
				}
			}
			for (int iDateThis = jDateMin; iDateThis <= jDateMax; iDateThis++)
			{
				if (iDateThis < jToday && iDateThis == jDateMin)
				{
					if (jToday - iDateThis == 1)
					{
						oItems.Add(mUI.Res(3788, "1 Tag überfällig:"));
					}
					else
					{
						oItems.Add(gV.Tx(mUI.Res(3789, "~1 Tage überfällig:"), gV.CultStr(jToday - iDateThis, true)));
					}
					oItems.Add("  ");
				}

				// The separator goes before today's line unless today is the first listed day.
				if (iDateThis == jToday && iDateThis > jDateMin)
				{
					oItems.Add("=========================");
				}

				if (ActiveEntryOfDateOffset[iDateThis - jDateMin] > 0)
				{
					// Day numbers are formatted as OLE Automation dates.
					oItems.Add(gV.Tx(mUI.Res(3790, "~1: ~2 V+einträge"), gV.CultStr(System.DateTime.FromOADate(iDateThis), false), gV.CultStr(ActiveEntryOfDateOffset[iDateThis - jDateMin], true)));
				}
				else
				{
					oItems.Add(gV.Tx("~1: ---", gV.CultStr(System.DateTime.FromOADate(iDateThis), false)));
				}

				// A blank line follows every Sunday except on the last listed day.
				if (iDateThis < jDateMax)
				{
					if (System.DateTime.FromOADate(iDateThis).DayOfWeek == DayOfWeek.Sunday)
					{
						oItems.Add("  ");
					}
				}
			}
			return oItems.ToArray();
		}

		/// <summary>
		/// Shifts the repetitions later; going beyond +365 shows a message and clamps to +365.
		/// </summary>
		public void CmdMoveDown(int viSteps)
		{
			miMoveRepetition += viSteps;
			if (miMoveRepetition > miMOVE_REPETITION_MAX)
			{
				mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(3791, "Eine Verschiebung um mehr als ~1 Tage ist nicht möglich!"), gV.CultStr(miMOVE_REPETITION_MAX, true)), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                miMoveRepetition = miMOVE_REPETITION_MAX;
			}
		}

		/// <summary>
		/// Shifts the repetitions earlier, clamped at -365 with a message.
		/// </summary>
		public void CmdMoveUp(int viSteps)
		{
			miMoveRepetition -= viSteps;
			if (miMoveRepetition < -miMOVE_REPETITION_MAX)
			{
				mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(3792, "Eine Verschiebung um mehr als ~1 Tage ist nicht möglich!"), gV.CultStr(miMOVE_REPETITION_MAX, true)), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                miMoveRepetition = -miMOVE_REPETITION_MAX;
			}
		}

		/// <summary>
		/// True for a running end-date tutorial that keeps the same box count and has not reached
		/// its end date, the same conditions under which OK2 honours the keep-plan flag.
		/// </summary>
		public bool MayAdaptPlan(Training.Sys.cSys vTutSys)
		{
			return mShowArgs.IsRunningModelEndDate && mAct.mTutorial.TutSys.miNBox == vTutSys.miNBox && miTodayDate < mAct.mTutorial.EndDateInt;
		}

		public uTutModel.cShowArgs WTutModelShowArgs()
		{
			return new uTutModel.cShowArgs(true, meModel);

		}

		/// <summary>
		/// Called by OK2 after the working tutorial is installed and before the model is set and
		/// the plan is calculated.
		/// </summary>
		public delegate void SettingsToTutorial(cTutorial vTutorial);

		/// <summary>
		/// Snapshot of the selection counts and warning built by CalcSelectionInfo.
		/// </summary>
		public class cSelectionInfo
		{
			public int VocCountAll { get; private set; }
			public int VocCountOld { get; private set; }
			public int VocCountNew { get; private set; }
			public int VocCountSelected { get; private set; }
			public string Warning { get; private set; }
			public bool IsNewTut { get; private set; }
			public bool HasWarning
			{
				get
				{
					return gV.StrHasContent(Warning);
				}
			}

			internal cSelectionInfo(int viCountAll, int viCountOld, int viCountNew, int viSelected, string vsWarning, bool vbNewTut)
			{
				VocCountAll = viCountAll;
				VocCountOld = viCountOld;
				VocCountNew = viCountNew;
				VocCountSelected = viSelected;
				Warning = vsWarning;
				IsNewTut = vbNewTut;
			}
		}

		/// <summary>
		/// Picture groups and the preselected group and item built by CalcTutPics.
		/// </summary>
		public class cTutPics
		{
			public string[] Groups { get; private set; }
			public string DefaultGroup { get; private set; }
			public string DefaultItem { get; private set; }
			public bool HasDefaultGroup
			{
				get
				{
					return gV.StrHasContent(DefaultGroup);
				}
			}

			internal cTutPics(string[] vsGroups, string vsDefaultGroup, string vsDefaultItem)
			{
				Groups = vsGroups;
				DefaultGroup = vsDefaultGroup;
				DefaultItem = vsDefaultItem;
			}
		}

		/// <summary>
		/// Input for one showing. The first constructor covers new and running tutorials. The
		/// second always describes a new tutorial with simple settings, whose end date feeds
		/// PrepareCalendar and whose entries-per-day values feed InitTutorialWithSimpleSettings.
		/// </summary>
		public class cShowArgs
		{
			internal cAct mAct { get; private set; }
			public bool IsNewTut { get; private set; }
			internal cSelection mSelectionOld { get; private set; }
			public cTutorial.nModel OldModel { get; private set; }
			public bool HasSimpleSettings { get; private set; }
			internal DateTime mtEndDate { get; private set; }
			private int miVocsPerDay;
			private int miNewVocsPerDayMin;
			private int miNewVocsPerDayMax;

			internal cShowArgs(cAct vAct, bool vbNewTut, cSelection vSelectionOld, cTutorial.nModel veModelOld)
			{
				mAct = vAct;
				IsNewTut = vbNewTut;
				mSelectionOld = vSelectionOld;
				OldModel = veModelOld;
				HasSimpleSettings = false;
			}

			internal cShowArgs(cAct vAct, cSelection vSelection, cTutorial.nModel veModel, DateTime vtEndDate, int viVocsPerDay, int viNewVocsPerDayMin, int viNewVocsPerDayMax)
			{
				mAct = vAct;
				IsNewTut = true;
				mSelectionOld = vSelection;
				OldModel = veModel;
				HasSimpleSettings = true;
				mtEndDate = vtEndDate;
				miVocsPerDay = viVocsPerDay;
				miNewVocsPerDayMin = viNewVocsPerDayMin;
				miNewVocsPerDayMax = viNewVocsPerDayMax;
			}

			public string Title(cUI vUI)
			{
				if (IsNewTut)
				{
					return gV.Tx(vUI.Res(3711, "Einstellungen zum Tutorium ~1 ~2"), mAct.msFolder, mAct.FileWithoutSuffix(true));
				}
				else
				{
					return gV.Tx(vUI.Res(3712, "Einstellungen zum laufenden Tutorium ~1 ~2"), mAct.msFolder, mAct.FileWithoutSuffix(true));
				}
			}

			public string SortCapt(cUI vUI)
			{
				return cSortFields.Caption(true, mAct.mOpt.mFieldListsSet.mSortTut, mAct.mVF, vUI);
			}

			/// <summary>
			/// For a running tutorial, one extra item is appended: the current system, or a plain
			/// caption when there is none. That extra item is the "last item" that TutSys and
			/// CboTutSys_SelectedIndexChanged check for.
			/// </summary>
			public ArrayList TutSystems(cSession vSession, cUI vUI)
			{
				ArrayList nSystems = vSession.mTutSystems.ToList(vUI);
				if (IsNewTut)
				{
					return nSystems;
				}
				Training.Sys.cSys nCurSys = mAct.mTutorial.TutSys;
				if (nCurSys != null)
				{
					nSystems.Add(new cSysItem(nCurSys, gV.Tx(vUI.Res(3713, "Bisher verwendetes Tutorsystem: ~1"), nCurSys.NameTranslated(vUI))));
				}
				else
				{
					nSystems.Add(vUI.Res(3714, "Bisher verwendetes Tutorsystem"));
				}
				return nSystems;
			}

			public void InitTutorialWithSimpleSettings(cTutorial vTutorial)
			{
				vTutorial.InitVocsPerDay(miVocsPerDay, -1, miNewVocsPerDayMin, miNewVocsPerDayMax);
			}

			public bool IsRunningModelEndDate
			{
				get
				{
					return !IsNewTut && mAct.mTutorial.Model == cTutorial.nModel.EndDate;
				}
			}
		}

		public class cCalendar
		{
			public List<cCalendarRow> Rows { get; private set; }
			public int DefaultRowMin { get; internal set; }
			public int DefaultRowMax { get; internal set; }

			internal cCalendar()
			{
				Rows = new List<cCalendarRow>();
			}

			/// <summary>
			/// Grows the list until it holds two more entries than the requested index, so at least
			/// one row always follows the row returned.
			/// </summary>
			internal cCalendarRow Row(int vjRow)
			{
				while (Rows.Count <= vjRow + 1)
				{
					Rows.Add(new cCalendarRow());
				}
				return Rows[vjRow];
			}
		}

		/// <summary>
		/// Each row starts with an empty header and seven empty cells, Monday first.
		/// </summary>
		public class cCalendarRow
		{
			public string Header { get; internal set; }
			public string[] Cells { get; internal set; }

			internal cCalendarRow()
			{
				Header = "";
				Cells = new string[] { "", "", "", "", "", "", "" };
			}
		}

		public enum nResult
		{
			OK,
			Cancel
		}

		public enum nSelectionType
		{
			All,
			Old,
			New
		}
	}
}
