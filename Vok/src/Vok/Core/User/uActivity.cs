/*
 * Drives the activity-plan sheet: it keeps the list of a user's activities and, for the selected
 * one, opens its vocabulary file and loads either edit statistics, a saved unit or a tutorial with
 * its optional unit. After the constructor, New2 must wire the display controls and PrepareShow
 * must run before FormShown2 opens the default activity. On a selection change the caller runs
 * ActivityChanged2 and then the matching ShowActivity method, which fill mTutorial, mUnitOpt,
 * mTutState and the session's unit options. RefreshGraph then moves that state into graph, exam or
 * progress controls. The Pic*Paint handlers draw from those controls, and the command methods read
 * the same fields for printing, deleting and starting units.
 */
using System;
using System.Collections.Generic;
using Vok.Core.VF;
using Vok.Core.Tutorial;
using Vok.Core.Tools;
using Vok.Core.Training;
using Vok.Core.Frame;
using Vok.Core.Training.Puzzle;
using Vok.Core.Training.Memo;
using Vok.Core.Export;
using Vok.Core.Training.Sys;

namespace Vok.Core.User
{
    /// <summary>
    /// The session and UI come from the constructor, and every display control comes from New2. Any
    /// method that touches mActivitiesUI or a graph, exam or progress control therefore needs New2
    /// to have run first, or it meets a null reference.
    /// </summary>
    public class uActivity : IuFrameChildActivity
    {
        /// <summary>
        /// Passed as the same argument to every cGraphUI.Init call in this class, for the unit,
        /// tutorial-unit and tutorial graphs, so all three use one layout rule.
        /// </summary>
        private const int miBOX_COUNT_FOR_FULL_WIDTH = 3;

        private cSession mSession;
        /// <summary>
        /// Cached from the session in the constructor and replaced by UIChanged2 whenever the
        /// session switches its UI.
        /// </summary>
        private cUI mUI;

        /// <summary>
        /// Set by PrepareShow; its muFrame is used to close files and to fire frame actions, so it
        /// is null before the first PrepareShow.
        /// </summary>
        private cShowArgs mShowArgs;
        /// <summary>
        /// Supplied by New2; holds the visible activity list and knows which entry is current.
        /// </summary>
        private cActivitiesUI mActivitiesUI;

        public cActivityUI CurActivityUI
        {
            get 
            {
                // Returns null when New2 has not run yet or when no activity is selected.
                return (mActivitiesUI == null) ? null : mActivitiesUI.CurActivity;
            }
        }

        // UnitOpt
        private cUnitOpt mUnitOpt;
        private cGraphUI mGraphUnit;
        /// <summary>
        /// Created once and only cleared in RefreshGraph, never replaced, so the paint handlers
        /// always get a non-null state object.
        /// </summary>
        private cGraphState mGraphStateUnit = new cGraphState();
        /// <summary>
        /// Display system handed to the unit graph's Paint; RefreshGraph resets it to null and sets
        /// it again only for a learn unit that is neither exam nor view.
        /// </summary>
        private cSys mLearnSys = null;
        private cExamUI mExamUnit;
        private cUnitProgressUI mProgressUnit;

        // Tutorial
        public cTutorial Tutorial { get => mTutorial; }
        /// <summary>
        /// Points at the tutorial of the open file after ShowActivityTut; ActivityChanged2 resets
        /// it to null, and several commands dereference it without a check, so they rely on a
        /// tutorial activity being shown.
        /// </summary>
        private cTutorial mTutorial;
        private cGraphUI mGraphTut;
        private cGraphState mGraphStateTut = new cGraphState();
        private cSys mTutSys = null;

        public cTutorial.cState TutState { get => mTutState; }
        /// <summary>
        /// Filled by ShowActivityTut with a Leitner or non-Leitner state object, depending on the
        /// tutorial model.
        /// </summary>
        private cTutorial.cState mTutState;
        public int TutEntriesTrainedToday
        {
            get
            {
                // Returns -1 as the "no tutorial state" value; the same sentinel is used by the
                // next three properties.
                return (mTutState == null) ? -1 : mTutState.miEntriesTrainedToday;
            }
        }
        public int TutEntriesDueToday
        {
            get
            {
                return (mTutState == null) ? -1 : mTutState.miEntriesDueToday;
            }
        }
        public Single TutProgress_100
        {
            get
            {
                return (mTutState == null) ? -1 :mTutState.mfProgress_100;
            }
        }
        public Single TutProgressDueToday_100
        {
            get
            {
                // The due-today progress exists only on the non-Leitner state, so a Leitner
                // tutorial also yields -1 here.
                return (mTutState == null || mTutState is cTutorial.cStateLeitner) ? -1 : ((cTutorial.cStateNonLeitner)mTutState).mfProgressDueToday_100;
            }
        }

        private cGraphUI mGraphTutUnit;
        private cGraphState mGraphStateTutUnit = new cGraphState();
        private cSys mLearnSysOfTutUnit = null;
        private cExamUI mExamTutUnit;
        private cUnitProgressUI mProgressTutUnit;

        // activity Edit
        public int EditedCountToday { get => miEditedToday;  }
        public int EditedCountPreviousDay { get => miEditedPreviousDay;  }
        public int EditedCountTotal { get => miEditedTotal;  }
        /// <summary>
        /// Largest of the three counters, e.g. today 4, previous day 7, total 12 gives 12.
        /// </summary>
        public int EditedCountMax { get => Math.Max(Math.Max(miEditedToday, miEditedPreviousDay), miEditedTotal);  }
        public DateTime PreviousEditDay { get => mtPreviousEditDay;  }
        /// <summary>
        /// Built from mtPreviousEditDay, which ShowActivityEdit takes from the edit activity.
        /// </summary>
        public string PreviousEditDayText
        {
            get
            {
                // The minimum date marks "no previous edit day" and maps to an empty text.
                if (mtPreviousEditDay == gV.DtmMinValue)
                {
                    return "";
                } 
                else
                {
                    // Only calendar dates are compared, so a change at any hour of yesterday
                    // counts as yesterday.
                    DateTime dtmDate = mtPreviousEditDay.Date;
                    DateTime dtmYesterday = DateTime.Now;
                    dtmYesterday = dtmYesterday.AddDays(-1);
                    if (dtmDate == dtmYesterday.Date )
                    {
                        return mUI.Res(10096, "Gestern");
                    }
                    else
                    {
                        // For older days the date is formatted for the current culture, and the
                        // current year's text is handed to gV.NoSuffixB with it before the date is
                        // put into the resource text.
                        string sDate = gV.CultStr(mtPreviousEditDay);
                        dtmYesterday = DateTime.Now;
                        string sYear = gV.CultStr(dtmYesterday.Year);
                        sDate = gV.NoSuffixB(sDate, sYear);
                        return gV.Tx(mUI.Res(10097, "Am ~1{{Datum}}"), sDate);
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the session and its UI; the controls arrive later through New2.
        /// </summary>
        public uActivity(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        /// <summary>
        /// Stores the display controls for the plain unit, the tutorial and the tutorial's unit;
        /// RefreshGraph and the paint handlers use them without null checks except where noted.
        /// </summary>
        public void New2(cActivitiesUI vActivitiesUI,
                            cGraphUI vGraphUnit, cExamUI vExamUnit, cUnitProgressUI vProgressUnit,
                            cGraphUI vGraphTut, 
                            cGraphUI vGraphTutUnit, cExamUI vExamTutUnit, cUnitProgressUI vProgressTutUnit)
        {
            mActivitiesUI = vActivitiesUI;

            mGraphUnit = vGraphUnit;
            mExamUnit = vExamUnit;
            mProgressUnit = vProgressUnit;

            mGraphTut = vGraphTut;

            mGraphTutUnit = vGraphTutUnit;
            mExamTutUnit = vExamTutUnit;
            mProgressTutUnit = vProgressTutUnit;
        }

        /// <summary>
        /// Must run before FormShown2: it stores the frame arguments and builds the activity list
        /// UI from the user's activities.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;

            // The user's activity list may be refreshed first, so the UI below is built from
            // current data.
            mSession.mUser.Activities.MayRefresh(mSession, mUI);

            mActivitiesUI.Init(mSession.mUI);
            mActivitiesUI.FromUser(mSession.mUser);
        }

        /// <summary>
        /// Opens the default activity of the list for the file currently open in the session, which
        /// starts the ActivityChanged2 path.
        /// </summary>
        public void FormShown2()
        {
            mActivitiesUI.OpenDefaultActivityAndRefresh(mSession.mUser, mSession.Act);
        }


        /// <summary>
        /// Same rebuild as PrepareShow but without the MayRefresh step, followed by reopening the
        /// default activity.
        /// </summary>
        public void RefreshActivities()
        {
            mActivitiesUI.Init(mSession.mUI);
            mActivitiesUI.FromUser(mSession.mUser);
            mActivitiesUI.OpenDefaultActivityAndRefresh(mSession.mUser, mSession.Act);
        }

        public string Title { get => ""; } // no title, Vocabulary program has only one sheet

        public void UIChanged2()
        {
            mUI = mSession.mUI;
        }

        /// <summary>
        /// Moves focus to the activity panel before closing, as ActivityChanged2 and
        /// RemoveCurActivity also focus it first.
        /// </summary>
        public void CloseAllActivities()
        {
            mActivitiesUI.FocusPnlActivities();
            mActivitiesUI.CloseAllActivities();
        }

        /// <summary>
        /// Returns true only when the selected activity's file exists, or was found again, and is
        /// open in the session; the caller then runs the ShowActivity method for the activity type.
        /// Returns false when nothing is selected, when the file is lost and the activity was
        /// removed, or when loading fails.
        /// </summary>
        public bool ActivityChanged2(cActivityUI vCurActivityUI, cActivityUI vLastActivityUI)
        {
            // Clears the per-activity state first, so nothing from the previously selected
            // activity survives into painting, printing or statistics.
            mTutorial = null;
            mUnitOpt = null;

            mActivitiesUI.FocusPnlActivities();

            if (vCurActivityUI == null)
            {
                // With no selection, an open file has its options saved, the current folder is
                // cleared and the frame closes the file and folder.
                if (mSession.ActVF != null)
                {
                    mSession.SaveVFOptAndDispose();
                    mSession.Dir.CurFolder = "";
                    mShowArgs.muFrame.CloseVFileAndFolder();
                }
                return false;
            }

            cActivity oCurActivity = vCurActivityUI.mActivity;

            // 1. check if VFile still exists
            if (!gIO.FileExists(oCurActivity.VFPth(mSession.mUser)))
            {
                // The caption is read before the search, because a successful search changes the
                // activity's location and name, and the message compares old and new.
                string sFileFolder = oCurActivity.VFFolderFileCaption;
                gM.OS.CursorSetHourglass();
                bool bFileFound = SearchDislocatedFile(oCurActivity);
                gM.OS.CursorSetDefault();
                if (bFileFound)
                {
                    string sFileFolderNew = oCurActivity.VFFolderFileCaption;
                    string sMsg = "";
                    // An unchanged caption means only the location changed, so resource 10085 is
                    // shown; a different caption means the file was renamed, and resource 10086
                    // shows both names.
                    if (sFileFolder == sFileFolderNew)
                    {
                        sMsg = gV.Tx(mUI.Res(10085, "Die V+datei '~1' wurde zwischenzeitlich verschoben, konnte aber wiedergefunden werden."), sFileFolder, sFileFolderNew);
                    }
                    else
                    {
                        sMsg = gV.Tx(mUI.Res(10086, "Die V+datei '~1' wurde zwischenzeitlich in '~2' umbenannt."), sFileFolder, sFileFolderNew);
                    }
                    mUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxIcon.Information);
                }
                else
                {
                    string sMsg = gV.Tx(mUI.Res(10087, "Die V+datei '~1' konnte nicht mehr gefunden werden. Die Aktivität wird aus dem Aktivitätsplan entfernt."), sFileFolder);
                    mUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxIcon.Information);
                    // RemoveCurActivity also reopens a default activity, which is why this path
                    // returns false instead of continuing.
                    RemoveCurActivity(vCurActivityUI);
                    return false;
                }
            }

            // 2. open the selected VFile
            mSession.ClearUnitOpt();
            // Loads the file only when the session has none open or a different path open, so
            // reselecting an activity of the already open file does not reload it.
            if (mSession.Act == null || (mSession.Act.Pth != oCurActivity.VFPth(mSession.mUser)))
            {
                if (!mSession.muFrame.VFileLoad(oCurActivity))
                {
                    return false;
                }
            }

            // A tutorial unit never becomes the selected activity itself; it is reached through
            // the tutorial activity's mTutUnitActivity.
            gM.AssertFalse(oCurActivity.IsTutUnit);

            return true;
        }

        /// <summary>
        /// Needs mSession.Act to be open, i.e. ActivityChanged2 returned true. Builds a fresh
        /// tutorial on the open file, loads its results and points mTutorial at it. Returns the
        /// attached unit activity, or null when there is none or its unit file was missing; in that
        /// case the unit is dropped from both the UI entry and the user's activity list.
        /// </summary>
        public cActivityUnit ShowActivityTut(cActivityUI vCurActivityUI)
        { // side effects:
          // - if vCurAtivity.HasTutUnit then mSession.UnitOpt != Nothing 
          // - mUnitOpt can = Nothing or <> Nothing

            cActivity oCurActivity = vCurActivityUI.mActivity;

            mSession.Act.mTutorial = new cTutorial(mSession.Act, null);
            mSession.Act.LoadTutResultsAndTutorial(mSession.mWinOpt, mUI);

            mTutorial = mSession.Act.mTutorial;

            cActivityUnit oTutUnitActivity = null;
            if (vCurActivityUI.HasTutUnit)
            {
                oTutUnitActivity = vCurActivityUI.mTutUnitActivity;
                string sUnitPth = oTutUnitActivity.UnitPth(mSession.mUser);
                if (gIO.FileExists(sUnitPth))
                {
                    // The unit options are read from the unit file with the tutorial just created,
                    // and registered with the session so the rest of the program sees the same
                    // unit.
                    mUnitOpt = cUnitOpt.CreateFromFile(mSession, gM.nVersion.V6, sUnitPth, mSession.Act.mTutorial);
                    mSession.SetUnitOpt(mUnitOpt, sUnitPth);
                }
                else // no unit file - remove unit activity
                {
                    vCurActivityUI.KillTutUnit();
                    mSession.mUser.Activities.Remove(oTutUnitActivity);
                    oTutUnitActivity = null;
                }
            }

            // The state object type follows the model: Leitner gives a cStateLeitner, any other
            // model a non-Leitner state, which TutProgressDueToday_100 relies on.
            if (mTutorial.Model != cTutorial.nModel.Leitner)
            {
                mTutState = mTutorial.StateOfNonLeitner(mSession);
            }
            else
            {
                mTutState = mTutorial.StateOfLeitner(mSession);
            }

            return oTutUnitActivity;
        }

        /// <summary>
        /// The cast means this is only for unit activities. With an existing unit file it loads the
        /// unit into both mUnitOpt and the session; with a missing file it removes the activity and
        /// returns false.
        /// </summary>
        public bool ShowActivityUnit(cActivityUI vCurActivityUI)
        { // side effects:
          // - mUnitOpt is always <> Nothing 
          // - mSession.UnitOpt is <> nothing

            cActivity oCurActivity = vCurActivityUI.mActivity;
            string sUnitPth = ((cActivityUnit)oCurActivity).UnitPth(mSession.mUser);
            if (gIO.FileExists(sUnitPth))
            {
                mUnitOpt = cUnitOpt.CreateFromFile(mSession, gM.nVersion.V6, sUnitPth, mSession.Act.mTutorial);
                mSession.SetUnitOpt(mUnitOpt, sUnitPth);
                // True for a learn unit in exam mode or for any unit whose train type is View; a
                // learn unit in normal mode or a cross unit gives false.
                return ((mUnitOpt is cUnitOptLearn) && mUnitOpt.IsExam) || mUnitOpt.meTrainType == gM.nTT.View;
            }
            else
            {
                RemoveCurActivity(vCurActivityUI);
                return false;

            }
        }

        /// <summary>
        /// Counts the file's vocabulary changes since the activity was created: total, today, and
        /// the latest earlier day with its count. Example: two changes today, three two days ago
        /// and one five days ago give total 6, today 2 and a previous day of two days ago with 3,
        /// in any loop order, because a later date restarts the count at 1 and older dates are then
        /// ignored.
        /// </summary>
        public bool ShowActivityEdit(cActivityUI vCurActivityUI)
        {

            cActivity oCurActivity = vCurActivityUI.mActivity;

            this.miEditedToday = 0;
            DateTime dtmPreviousEditDay = gV.DtmMinValue;
            // -1 means no earlier edit day was found; it stays so when no file is open or all
            // changes are from today.
            int iPreviousEditDayAmount = -1;
            miEditedTotal = 0;
            DateTime dtmActivityCreated = oCurActivity.ActivityCreated.Date;

            cVF oVF = mSession.ActVF;
            if (oVF != null)
            {
                DateTime dtmTodayDate = DateTime.Now.Date;
                foreach (cVoc oVoc in oVF.Vocs)
                {
                    DateTime dtmChangedDate = oVoc.mtChanged.Date;
                    // Changes dated in the future or before the activity was created are not
                    // counted.
                    if ((dtmChangedDate <= dtmTodayDate)                        // not in the future
                        && (dtmChangedDate >= dtmActivityCreated))
                    {
                        this.miEditedTotal++;
                        if (dtmChangedDate == dtmTodayDate)
                        {
                            this.miEditedToday++;
                        }
                        else if (dtmChangedDate > dtmPreviousEditDay)
                        {
                            dtmPreviousEditDay = dtmChangedDate;
                            iPreviousEditDayAmount = 1;
                        }
                        else if (dtmChangedDate == dtmPreviousEditDay)
                        {
                            iPreviousEditDayAmount++;
                        }
                    }
                }
            }

            cActivityEdit oActivityEdit = (cActivityEdit)oCurActivity;
            // The activity keeps the previous-edit info itself; when it reports a change the user
            // data is saved, so later loads get the same values.
            if (oActivityEdit.RefreshPreviousEditInfo(dtmPreviousEditDay, iPreviousEditDayAmount))
            { // info changed and has to be saved for later reloads
                mSession.mUser.Save(mUI);
            }
            // The displayed values come from the activity rather than the local results, and the
            // return value is true when it holds a previous day amount of 0 or more.
            mtPreviousEditDay = oActivityEdit.PreviousEditDate;
            miEditedPreviousDay = oActivityEdit.PreviousEditAmount;

            return miEditedPreviousDay >= 0;
        }

        /// <summary>
        /// Returns false at once when the activity has no file signature. Otherwise it searches the
        /// same folder name under each of the three locations, starting with the activity's own,
        /// and compares each file's train-file signature with the stored one.
        /// </summary>
        private bool SearchDislocatedFile(cActivity vCurActivity)
        { // rare and it can take very long

            if (string.IsNullOrEmpty(vCurActivity.VFSignature))
            {
                return false;
            }

            cFile.nLocation eLocation = vCurActivity.VFLocation;
            string sFolder = vCurActivity.VFFolder;
            string sFile = vCurActivity.VFFileName;
            int iLoc = (int)eLocation;
            // Visits three locations by wrapping with modulo: a start location of 2 visits 2, 0
            // and 1.
            for (int i = iLoc; i < iLoc + 3; i++)
            {
                cFile.nLocation eLoc = (cFile.nLocation)((i % 3));
                string[] sFiles = gIO.SecureGetFiles(gM.mInstallInfo.DiryVoc(eLoc, sFolder, mSession.mUser), "*" + gM.msSUFFIX_VT(gM.nVersion.V6), false);
                if (sFiles != null)
                {
                    foreach (string sPth in sFiles)
                    {
                        cVF oVF = gM.Data.CreateVF();
                        oVF.LoadSettings(sPth, mSession.mUser, mUI);
                        string sSignature = oVF.msTrainFile;
                        // Each candidate is disposed right after its signature is read, so the
                        // search does not keep files loaded.
                        oVF.Dispose();
                        if (sSignature == vCurActivity.VFSignature)
                        {
                            // A match moves every user activity that pointed to the old location
                            // and file name over to the found file.
                            mSession.mUser.Activities.VFMoved(eLocation, sFolder, sFile, eLoc, sFolder, gIO.FileOf(sPth), mUI);
                            // The current activity is updated only if it still points to the old
                            // place after the list-wide move.
                            if (vCurActivity.Matches(eLocation, sFolder, sFile))
                            {
                                vCurActivity.VFMoved(eLoc, sFolder, gIO.FileOf(sPth), mUI);
                            }
                            // Success only when the new path really exists; otherwise the search
                            // goes on with the remaining files and locations.
                            if (gIO.FileExists(vCurActivity.VFPth(mSession.mUser)))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// On layout, the current activity and its tutorial unit, either possibly null, are passed
        /// to RefreshGraph so the displays are rebuilt at the new size.
        /// </summary>
        public void Form_Layout2()
        {
            cActivityUI oCurActivityUI = this.mActivitiesUI.CurActivity;
            cActivity oCurActivity = (oCurActivityUI == null ? null : oCurActivityUI.mActivity);
            cActivity oCurTutUnitActivity = (oCurActivityUI == null ? null : oCurActivityUI.mTutUnitActivity);

            this.RefreshGraph(oCurActivity, oCurTutUnitActivity);
        }

        /// <summary>
        /// First resets every display for unit, tutorial and tutorial unit, so a type switch leaves
        /// the others blank. Then only the display that fits the activity is filled: nothing for
        /// none or Edit; exam, graph or progress for a unit; the tutorial graph plus optionally its
        /// unit display for a tutorial.
        /// </summary>
        public void RefreshGraph(cActivity vCurActivity, cActivity vCurTutUnitActivity)
        { // refresh graph with new state
          // refresh graph with new size if needed

            // 1. RefreshGraphUnit
            mGraphStateUnit.Clear();
            mLearnSys = null;
            mExamUnit.DeInit();
            mProgressUnit.Clear();

            //2. RefreshGraphTutFromState
            mGraphStateTut.Clear();
            mTutSys = null;

            // 3. RefreshGraphTutUnit
            mGraphStateTutUnit.Clear();
            mLearnSysOfTutUnit = null;
            mExamTutUnit.DeInit();
            mProgressTutUnit.Clear();

            // 4. Init
            if (vCurActivity == null)
            {
                return;
            }

            if (vCurActivity.Type == cActivity.nType.Edit)
            {
                return;
            }

            if (vCurActivity.Type == cActivity.nType.Unit)
            {
                if (mSession.UnitOpt == null)
                {
                    return;
                }

                // A learn unit uses the exam control in exam or view mode and the box graph
                // otherwise; cross and memo units get the progress bar; other unit types show
                // nothing.
                if (mSession.UnitOpt is cUnitOptLearn)
                {
                    cUnitOptLearn oUnitOpt = (cUnitOptLearn)mSession.UnitOpt;
                    if (mSession.UnitOpt.IsExamOrView)
                    {
                        mExamUnit.Initialize(oUnitOpt, mSession.mColors);
                        // Invalidation triggers the picture's paint event, which reaches
                        // PicExamUnitPaint; the graph and progress branches work the same way.
                        mExamUnit.PicInvalidate();
                        return;
                    }
                    else
                    {
                        mGraphStateUnit.CopyVocCount(oUnitOpt.mGraphStateLearn, oUnitOpt.mSysGroup.DisplaySys);
                        mGraphStateUnit.Visible = true;
                        mGraphUnit.Init(mSession, gM.nSysType.Learn, oUnitOpt.mSysGroup.BoxCount, true, false, miBOX_COUNT_FOR_FULL_WIDTH, false);
                        mLearnSys = oUnitOpt.mSysGroup.DisplaySys;
                        mGraphUnit.PicInvalidate();
                        return;
                    }
                }
                else
                {

                    if ((mSession.UnitOpt is cUnitCross) || (mSession.UnitOpt is cUnitMemo))
                    {
                        mProgressUnit.Init(mSession.UnitOpt, mUI, mUI.Res(10088, "Fortschritt:") + " ");
                        mProgressUnit.PicInvalidate();
                    }
                    return;
                }
            }

            if (vCurActivity.Type == cActivity.nType.Tutorial)
            {
                // Hidden first, so the tutorial graph stays hidden when no tutorial is loaded.
                mGraphStateTut.Visible = false;
                if (mTutorial == null)
                {
                    return;
                }

                // tutorial
                bool bTutUnitPresent = vCurTutUnitActivity != null;
                mTutSys = mTutorial.TutSys;
                // Calls the private overload with a forced layout and whether a tutorial unit is
                // attached.
                this.RefreshGraph(true, bTutUnitPresent);
                mGraphStateTut.Visible = true;

                // tutorial unit
                if (bTutUnitPresent)
                {
                    // The tutorial unit reuses the session's unit options set by ShowActivityTut,
                    // and unlike the plain unit its progress bar gets no caption.
                    gM.AssertTrue(vCurTutUnitActivity.Type == cActivity.nType.Unit);
                    if (mSession.UnitOpt == null)
                    {
                        return;
                    }
                    if (mSession.UnitOpt is cUnitOptLearn)
                    {
                        cUnitOptLearn oUnitOpt = (cUnitOptLearn)mSession.UnitOpt;
                        if (mSession.UnitOpt.IsExamOrView)
                        {
                            mExamTutUnit.Initialize(oUnitOpt, mSession.mColors);
                            mExamTutUnit.PicInvalidate();
                            return;
                        }
                        else
                        {
                            mGraphStateTutUnit.CopyVocCount(oUnitOpt.mGraphStateLearn, oUnitOpt.mSysGroup.DisplaySys);
                            mGraphStateTutUnit.Visible = true;
                            mGraphTutUnit.Init(mSession, gM.nSysType.Learn, oUnitOpt.mSysGroup.BoxCount, true, false, miBOX_COUNT_FOR_FULL_WIDTH, false);
                            mLearnSysOfTutUnit = oUnitOpt.mSysGroup.DisplaySys;
                            mGraphTutUnit.PicInvalidate();
                            return;
                        }
                    }
                    else
                    {

                        if ((mSession.UnitOpt is cUnitCross) || (mSession.UnitOpt is cUnitMemo))
                        {
                            mProgressTutUnit.Init(mSession.UnitOpt, mUI, "");
                            mProgressTutUnit.PicInvalidate();
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the session's activity type to Unknown before asking the frame to continue, so no
        /// existing activity type is reused.
        /// </summary>
        public void CmdNewActivity()
        {
            mSession.meActivityType = cSession.nActivityType.Unknown;
            mShowArgs.muFrame.ActionButton(cFrame.nAction.Continue);
        }

        /// <summary>
        /// Tutorial and Unit both continue as a unit session, Edit as an edit session; any other
        /// type is reported as unexpected and the frame action is not fired.
        /// </summary>
        public void CmdContinue2(cActivity.nType veType)
        {
            switch (veType)
            {
                case cActivity.nType.Tutorial:
                    mSession.meActivityType = cSession.nActivityType.Unit;
                    break;
                case cActivity.nType.Unit:
                    mSession.meActivityType = cSession.nActivityType.Unit;
                    break;
                case cActivity.nType.Edit:
                    mSession.meActivityType = cSession.nActivityType.Edit;
                    break;
                default:
                    gM.UnexpectedCase("");
                    return;
            }
            mShowArgs.muFrame.ActionButton(cFrame.nAction.Continue);
        }

        /// <summary>
        /// Tested against this class's mUnitOpt, so nothing is drawn between ActivityChanged2 and
        /// the next ShowActivity method.
        /// </summary>
        public void PicGraphUnitPaint(System.Drawing.Graphics g)
        {
            if ((mUnitOpt is cUnitOptLearn) && (mGraphUnit != null) && (mGraphStateUnit != null))
            {
                mGraphUnit.Paint(mSession, g, mGraphStateUnit, mLearnSys);
            }
            else if ((mUnitOpt is cUnitCross) || (mUnitOpt is cUnitMemo))
            {
                // progress bar drawing independent from paint event
            }
        }

        /// <summary>
        /// Draws only for a learn unit in exam or view mode, matching the case in which
        /// RefreshGraph initialised the exam control.
        /// </summary>
        public void PicExamUnitPaint(System.Drawing.Graphics g)
        {
            if ((mUnitOpt is cUnitOptLearn) && (mExamUnit != null) && (mUnitOpt != null) && mUnitOpt.IsExamOrView)
            {
                mExamUnit.Paint(mUI, g);
            }
        }

        /// <summary>
        /// Draws whenever both objects exist; mTutSys is null after a RefreshGraph reset until a
        /// tutorial is shown again.
        /// </summary>
        public void PicGraphTutPaint(System.Drawing.Graphics g)
        {
            if ((mGraphTut != null) && (mGraphStateTut != null))
            {
                mGraphTut.Paint(mSession, g, mGraphStateTut, mTutSys);
            }
        }

        /// <summary>
        /// Exam or view mode takes priority; only a learn unit outside those modes falls through to
        /// the box graph.
        /// </summary>
        public void PicGraphTutUnitPaint(System.Drawing.Graphics g)
        {
            if ((mUnitOpt is cUnitOptLearn) && (mExamTutUnit != null) && (mUnitOpt != null) && mUnitOpt.IsExamOrView)
            {
                mExamTutUnit.Paint(mUI, g);
            }
            else if ((mUnitOpt is cUnitOptLearn) && (mGraphTutUnit != null) && (mGraphStateTutUnit != null))
            {
                mGraphTutUnit.Paint(mSession, g, mGraphStateTutUnit, mLearnSysOfTutUnit);
            }
            else if ((mUnitOpt is cUnitCross) || (mUnitOpt is cUnitMemo))
            {
                // progress bar drawing independent from paint event
            }
        }

        /// <summary>
        /// Set by NextUnit2 only when a unit brings a non-empty title, so an earlier title is kept
        /// otherwise; MakeSelection2 shows it as the status topic and CmdPrint uses it as caption.
        /// </summary>
        private string msNextUnitTitle;

        /// <summary>
        /// The edit counters are filled by ShowActivityEdit and read through the EditedCount
        /// properties.
        /// </summary>
        private int miEditedToday;
        private DateTime mtPreviousEditDay;
        private int miEditedPreviousDay;
        private int miEditedTotal;

        /// <summary>
        /// True only when mTutorial is still the open file's tutorial and the current activity is a
        /// tutorial without an attached unit. A mismatched tutorial returns false quietly; a wrong
        /// activity state is reported as unexpected.
        /// </summary>
        public bool TutUnitSettingsChanged2()
        { // False if the selection of the unit does not contain all vocs

            if ((mTutorial == null) || (mTutorial != mSession.Act.mTutorial))
            {
                return false;
            }
            cActivityUI ActivityUI = mActivitiesUI.CurActivity;
            if ((ActivityUI == null) || (ActivityUI.Type != cActivity.nType.Tutorial) || ActivityUI.HasTutUnit)
            {
                gM.UnexpectedCase("");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reentrancy guard for NextUnit2: while it is set, a nested call returns null at once, so
        /// callers must handle a null result.
        /// </summary>
        private bool mbNextUnitBusy;
        /// <summary>
        /// Unless the tutorial was just loaded, its results are reloaded first. The finished unit
        /// is closed by advancing the position, and the file and tutorial are saved when it
        /// advanced. The next unit is then requested with the Leitner new and repeat counts or the
        /// non-Leitner unit size.
        /// </summary>
        public cTutorial.cNextUnitResult NextUnit2(bool vbTutorialJustLoaded, cActivityUI vCurActivityUI, cTutUnitArgs vArgs)
        {
            // may be called from various places and refreshes GraphTut.
            // this routine may save the file.

            // this routine may called again when interrupted by LoadTutorial
            //   introducing the Tutor-Remark

            if (mbNextUnitBusy)
            {
                return null;
            }

            mbNextUnitBusy = true;

            if (!vbTutorialJustLoaded)
            {
                // activity tutorial loaded while updating the filter of userActivities
                mSession.Act.LoadTutResultsAndTutorial(mSession.mWinOpt, mUI);
            }

            // Complete old unit
            if (mTutorial.AdvanceTutPos()) // test for empty next unit happens afterwards, so might be empty
            { // simulate StoreStates()
                mSession.SaveVFOptAndTutorial(mUI, false);
            }

            int iTutorIndex = 0;
            cTutorial.cNextUnitResult oResult = null;
            if (mTutorial.Model == cTutorial.nModel.Leitner)
            {
                oResult = mTutorial.NextUnit(mSession, vArgs.miLeitnerNewVocs, vArgs.miLeitnerRepeatVocs, iTutorIndex);
            }
            else
            {
                oResult = mTutorial.NextUnit(mSession, vArgs.miNonLeitnerUnitSize, iTutorIndex);
            }
            if (gV.StrHasContent(oResult.Title))
            {
                msNextUnitTitle = oResult.Title;
            }

            // Only a non-empty unit sets the file's filter to the unit's vocabularies and copies
            // the filtered count into the options and the status line; the graph is refreshed here
            // only when the caller did not just load the tutorial.
            if (!oResult.IsEmpty)
            { // unit with vocs available
                mSession.Act.mOpt.miFiltered = mTutorial.SetFilterToUnit(mSession.Act.mFilterSorts);
                mSession.mStatus.miSelected = mSession.Act.mOpt.miFiltered;
                mSession.ShowStatus();
                if (!vbTutorialJustLoaded)
                {
                    this.RefreshGraph(false, vCurActivityUI.HasTutUnit);
                }
            }

            mbNextUnitBusy = false;

            return oResult;
        }

        /// <summary>
        /// Rebuilds only the tutorial graph; it needs the tutorial, its graph state and its
        /// control. The graph stays hidden while the tutorial has no graph state yet.
        /// </summary>
        private void RefreshGraph(bool vbRefreshGraphUI = false, bool vbHasTutUnit = false)
        {

            // RefreshGraphUI is sent from Form_Layout to signal a potential ClientSize change


            if ((mGraphStateTut == null) || (mTutorial == null) || (mGraphTut == null))
            {
                gM.UnexpectedCase("");
                return;
            }

            mGraphStateTut.Visible = false;
            if (mTutorial.GraphState == null)
            { // at least until a tutorial has been prepared
                return;
            }

            // layout of graph is not unit related
            if (vbRefreshGraphUI || !mGraphTut.Matches(mTutorial.TutSys.miNBox) || mGraphTut.HasClientSizeChanged)
            {
                mGraphTut.Init(mSession, gM.nSysType.Tut, mTutorial.TutSys.miNBox, true, false, miBOX_COUNT_FOR_FULL_WIDTH, false);
            }

            // states and plot may have changed if learn of tutorial 
            mGraphStateTut.CopyVocCount(mTutorial.GraphState, mTutorial.TutSys);
            // The counts are copied fresh each time, then marked vocabularies are moved from the
            // supply into box 1 of the displayed state and highlighting is cleared, before showing
            // and repainting.
            mGraphStateTut.MoveMarkedVocsFromSupplyToBox1();
            mGraphStateTut.NoHighlight();
            mGraphStateTut.Visible = true;
            mGraphTut.PicInvalidate();
            mGraphTut.PicToolTip = mTutorial.TutSys.TutSysToolTip(mUI, mGraphTut);
        }

        /// <summary>
        /// Stores the chosen unit size for non-Leitner tutorials only when it is below the maximum:
        /// 20 of 50 is stored, 50 of 50 leaves the setting unchanged. Then saves, shows the
        /// tutorial's unit selection count with the next unit's title, and returns whether that
        /// count is above zero.
        /// </summary>
        public bool MakeSelection2(bool vbSelectAllIfEmpty, bool vbShowErrorIfEmpty, int viUnitSize, int viUnitSizeMax)
        {
            // can only check if there are suitable vocs, if mSession is
            // loaded with build selection and selection info is updated

            gM.AssertFalse(vbSelectAllIfEmpty);

            if ((mTutorial.Model != cTutorial.nModel.Leitner) && ((viUnitSize < viUnitSizeMax)))
            { // unusual case remark: 
              //     - if next unit is selected by user activity, then unit size is disabled for .Leitner tutorials and calculation falls back to 
              //       nUnitModeLbs default of max vocs available in tutorial, regardless of what user selected as unit size at old selection
                mTutorial.UsersUnitSize = viUnitSize;
            }

            mSession.SaveVFOptAndTutorial(mUI, false);

            mSession.mStatus.miSelected = mTutorial.UnitSelCount;
            mSession.mStatus.msTopic = msNextUnitTitle;
            mSession.ShowStatus();

            return mTutorial.UnitSelCount > 0;
        }

        /// <summary>
        /// Builds two selections for the output frame: the whole set (tutorial results or, for
        /// Edit, the whole file; empty for Unit) and the current one (the unit's entries, or the
        /// tutorial filter).
        /// </summary>
        public void CmdPrint()
        {
            cActivityUI CurActivity = this.mActivitiesUI.CurActivity;
            if (CurActivity == null)
                return;

            bool bSelected;
            cTaskOutput.nType eOutputTask = cTaskOutput.nType.PrintCard;
            cSelection oOutputAllSelection = new cSelection();
            if (CurActivity.Type == cActivity.nType.Tutorial)
            {
                oOutputAllSelection = mSession.Act.CreateSelectionFromTutResults();
                oOutputAllSelection.msCaption = "";
            }
            else if (CurActivity.Type == cActivity.nType.Edit)
            {
                oOutputAllSelection.GetFromVF(mSession.ActVF, null);
            }
            cSelection oOutputSelection = new cSelection();
            if (CurActivity.Type == cActivity.nType.Unit)
            {
                oOutputSelection.GetFromAbfs(mSession.ActVF, mUnitOpt.mAbfs);
                oOutputSelection.msCaption = mUnitOpt.msTopic;
            }
            else if (CurActivity.Type == cActivity.nType.Tutorial)
            {
                if (CurActivity.HasTutUnit)
                {
                    oOutputSelection.GetFromAbfs(mSession.ActVF, mUnitOpt.mAbfs);
                    oOutputSelection.msCaption = mUnitOpt.msTopic;
                }
                else
                {
                    oOutputSelection.GetFromFilter(mSession.ActVF, mSession.Act);
                    oOutputSelection.msCaption = msNextUnitTitle;
                }
            }

            // The output counts as "selected" only with a non-empty current selection and loaded
            // unit options; a tutorial without a unit has no mUnitOpt, so it prints unselected.
            // Cross units print as PrintCross, Search units as PrintSearch, all others as
            // PrintCard.
            if ((oOutputSelection.Count > 0) && mUnitOpt != null)    // e. g. current instance is UnitCross <- get clozes
            {
                bSelected = true;
                if (mUnitOpt.meTrainType == gM.nTT.Cross)
                {
                    eOutputTask = cTaskOutput.nType.PrintCross;
                }
                else if (mUnitOpt.meTrainType == gM.nTT.Search)
                {
                    eOutputTask = cTaskOutput.nType.PrintSearch;
                }
            }
            else
            {
                bSelected = false;
            }
            mSession.W.ShowWOutputFrame(new uOutputFrame.cShowArgs(eOutputTask, oOutputAllSelection, oOutputSelection, bSelected));
        }


        /// <summary>
        /// When the removed entry is the current one, all activities are closed first and a default
        /// one is reopened afterwards; otherwise the list is just refreshed. Removal hits both the
        /// UI list and the user's stored activities.
        /// </summary>
        public void RemoveCurActivity(cActivityUI vActivity)
        {

            bool Cur = vActivity == mActivitiesUI.CurActivity;

            if (Cur)
            {
                CloseAllActivities();
            }

            mActivitiesUI.Remove(vActivity);
            mSession.mUser.Activities.Remove(vActivity.mActivity);

            if (Cur)
            {
                mActivitiesUI.OpenDefaultActivityAndRefresh(mSession.mUser, mSession.Act);
            }
            else
            {
                mActivitiesUI.Refresh(-1);

            }
        }

        /// <summary>
        /// Returns false when the user does not confirm the end of the tutorial; the confirmation
        /// is skipped when the end is already being shown. Needs a current activity in the list.
        /// </summary>
        public bool CmdTutDelete(bool vbAlreadyShowingTutEnd)
        {
            if (!vbAlreadyShowingTutEnd)
            {
                if (!cTutorial.ConfirmTutEnd(mUI))
                {
                    return false;
                }
            }
            // An attached unit is removed from the activity entry and its saved unit is deleted as
            // well, before the tutorial results are reloaded.
            if (mActivitiesUI.CurActivity.HasTutUnit)
            { // kill unit too
                mActivitiesUI.CurActivity.KillTutUnit();
                mSession.KillSavedUnit();
            }
            mSession.Act.LoadTutResultsAndTutorial(mSession.mWinOpt, mUI);
            return true;
        }
        
        /// <summary>
        /// Needs a shown unit, since the message uses mUnitOpt. The question defaults to the second
        /// button, so only an explicit Yes deletes the saved unit and removes the activity.
        /// </summary>
        public void CmdUnitDelete()
        {
            string sMsg = gV.Tx(mUI.Res(10092, "Sind Sie sicher, dass Sie die gespeicherte '~1'-Lektion zur V+datei '~2 - ~3' löschen möchten?"),
                                mUnitOpt.NameOfTrainType(mUI), mSession.Act.msFolder, mSession.Act.FileWithoutSuffix(true));

            cOS.DialogResult eResult = gM.OS.MsgBox(sMsg, mUI.Res(10093, "Lektion löschen?"), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button2);
            if (eResult != cOS.DialogResult.Yes)
                return;
            mSession.KillSavedUnit();

            RemoveCurActivity(mActivitiesUI.CurActivity);
        }

        /// <summary>
        /// Removes only the activity entry after confirmation; the vocabulary file itself is kept.
        /// </summary>
        public void CmdEditDelete()
        { // rare: do not run parallel to the load-/saving routines
            string sMsg = gV.Tx(mUI.Res(10094, "Sind Sie sicher, dass Sie diese Aktivität aus dem Aktivitätsplan entfernen möchten? (Die V+datei '~1 - ~2' wird dabei nicht gelöscht)"), 
                                mSession.Act.msFolder, mSession.Act.FileWithoutSuffix(true));
            cOS.DialogResult eResult = gM.OS.MsgBox(sMsg, mUI.Res(10095, "Aktivität entfernen?"), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button2);
            if (eResult != cOS.DialogResult.Yes)
                return;
            RemoveCurActivity(mActivitiesUI.CurActivity);
        }

        /// <summary>
        /// Reloads the tutorial results, makes a selection from them and writes its count into both
        /// the file's filter count and the status before building the arguments; it uses mTutorial,
        /// so a tutorial must be shown.
        /// </summary>
        public uTutStart.cShowArgs WTutStartShowArgs()
        {
            gM.AssertTrue(mSession.mShow.TutStartComplex);
            cAct oAct = mSession.Act;

            oAct.LoadTutResultsAndTutorial(mSession.mWinOpt, mUI);

            cSelection oSelection = oAct.CreateSelectionFromTutResults();
            oAct.mOpt.miFiltered = oSelection.Count;
            mSession.mStatus.miSelected = oSelection.Count;
            return new uTutStart.cShowArgs(mSession.Act, false, oSelection, mTutorial.Model);
        }

        /// <summary>
        /// Starts from the given unit arguments; with an attached unit the values come from the
        /// current unit instead. Leitner example: unit size 30 with 12 from the supply gives 12 new
        /// and 18 repeat, and repeat is clamped at 0 when the supply count exceeds the size.
        /// </summary>
        public uTutStats.cShowArgs WTutStatsShowArgs(cTutUnitArgs vArgs)
        {

            cActivityUI ActivityUI = mActivitiesUI.CurActivity;
            if ((ActivityUI == null) || (ActivityUI.Type != cActivity.nType.Tutorial))
            {
                gM.UnexpectedCase("");
                return null;
            }

            cUnitOpt oUnitOpt = null;
            int iUnitSize = vArgs.miNonLeitnerUnitSize;
            int iLeitnerNewVocs = vArgs.miLeitnerNewVocs;
            int iLeitnerRepeatVocs = vArgs.miLeitnerRepeatVocs;

            if (ActivityUI.HasTutUnit)
            {
                oUnitOpt = this.mUnitOpt;
                if (mTutorial.Model == cTutorial.nModel.Leitner)
                {
                    int iCurUnitVocsFromSupplyCount = mTutorial.CurUnitVocsFromSupplyCount;
                    iLeitnerRepeatVocs = Math.Max(mTutorial.CurUnitSize - iCurUnitVocsFromSupplyCount, 0);
                    iLeitnerNewVocs = iCurUnitVocsFromSupplyCount;
                }
                else
                {
                    iUnitSize = mTutorial.CurUnitSize;
                }
            }

            return new uTutStats.cShowArgs(iUnitSize, iLeitnerNewVocs, iLeitnerRepeatVocs, oUnitOpt);
        }

        /// <summary>
        /// The tutor remark is shown only once the tutorial has a trait; otherwise the user is told
        /// how to set one.
        /// </summary>
        public void PicTutPicClick()
        {
            if (!mTutorial.HasTrait)
            {
                mUI.MsgBoxWithProgramTitle(mUI.Res(10340, "Bitte klicken Sie zunächst auf das Zahnrad-Symbol und bestimmen Sie in der Registerkarte 'Tutor' die Charaktereigenschaften Ihres Tutors!"));
                return;
            }
            mShowArgs.muFrame.ShowTutRemark();
        }

        public uTutEnd.cShowArgs WTutEndShowArgs()
        {
            return new uTutEnd.cShowArgs(mSession.Act);
        }

        /// <summary>
        /// Unlike PrepareShow's MayRefresh, this refresh is forced by the last argument, and the
        /// list UI is then rebuilt and the default activity reopened.
        /// </summary>
        public void RecalculateActivities()
        {
            mSession.mUser.Activities.Refresh(mSession, mUI, true);

            RefreshActivities();
        }

        /// <summary>
        /// Only passes the frame to the base class, and its constructor is internal, so instances
        /// are made only inside this assembly.
        /// </summary>
        public class cShowArgs : cShowArgsFrameChildV7
        {
            internal cShowArgs(IuV7Frame vuFrame) : base(vuFrame)
            {
            }
        }
    }

}
