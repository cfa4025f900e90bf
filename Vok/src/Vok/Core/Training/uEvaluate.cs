/*
 * Prepares and drives the evaluation shown after a training unit. Constructing cShowArgs turns
 * each question of the unit into a cAbfEval, recounts the learned items and computes the mean
 * mistake percentage, the mean time and a scaled spread of the times. PrepareShow then picks the
 * diagram scales and fills a bar chart of mistakes and a smoothed chart of times, using learned
 * items only. It also builds the evaluation table held in mEvalToc, which New2 must have supplied
 * beforehand. EvalDirCalc2 recomputes the per-item results when the weights change, and OK writes
 * them into the user's statistics, train results and tutorial and saves them.
 */
using System;
using System.Drawing;
using System.Text;
using Vok.Core.User;
using Vok.Core.VF;
using Vok.Core.UI;
using Vok.Core.Training.Sys;
using Vok.Core.Tutorial;

/// <summary>
///Zusammenfassungsbeschreibung für uEvaluate
/// </summary>
#region --------------------------------------------------------------------------------
// User control evaluate
#endregion --------------------------------------------------------------------------------

namespace Vok.Core.Training
{
    public class uEvaluate
    {
        #region -------- main

        //= main
        private cSession mSession;
        private readonly cUI mUI;
        private cShowArgs mShowArgs;

        /// <summary>
        /// Each value indexes one diagram in the loop in PrepareShow, which casts 0 to
        /// miDIA_TYPE_COUNT-1 to this enum, so the constant has to match the member count.
        /// </summary>
        internal enum nDiaType { Mis, Time };
        public const int miDIA_TYPE_COUNT = 2;
        private cAct mAct; //= mSession.Act
        private cEvalToc mEvalToc;


        public uEvaluate(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }


        public void New2(cEvalToc vEvalToc, Size vsizDiagramMisClientSize, Size vsizDiagramTimeClientSize)
        {
            mEvalToc = vEvalToc;
            mDiaMis.SetCanvasSize(vsizDiagramMisClientSize);
            mDiaTime.SetCanvasSize(vsizDiagramTimeClientSize);
        }


        public void PrepareShow(cShowArgs vArgs, Size vsizDiagramMisClientSize, Size vsizDiagramTimeClientSize)
        {
            mShowArgs = vArgs;
            // Taken fresh on every show, so the table and the tutorial calls act on the session's
            // current file.
            mAct = mSession.Act;

            // Cleared before any work so that, if something below throws, the paint handlers only
            // fill the background instead of drawing half-built diagrams.
            mbShowDiaMis = false;
            mbShowDiaTime = false;
            try
            {
                gM.OS.CursorSetHourglass();
                mSession.ShowStatus();

                mDiaMis.SetCanvasSize(vsizDiagramMisClientSize);
                // The mistakes diagram always uses this one fixed x scale; only the time scale
                // depends on the data.
                mDiaMis.SkalX = new cDiaSkalX(-5f, 105f, 0f, 10f, 0f, 20f, .0364); // x-Skalierung für Miss% festlegen

                int iLearned = mShowArgs.LearnedCount;
                // Falls back to the last scale when none fits. Otherwise it takes the first scale,
                // in the order SkalsX yields them, where no learned item's average time lies
                // strictly above its Max. For example, with averages of 3 s and 12 s, a scale
                // ending at 10 is passed over for one ending at 20 or more.
                cDiaSkalX vSkalX = mDiaSkalsTime.LastSkalX;
                foreach (cDiaSkalX vSkalXEntry in mDiaSkalsTime.SkalsX)
                {
                    if (mShowArgs.TimeOverflowCount(vSkalXEntry.Max) <= iLearned * 0f)
                    {
                        vSkalX = vSkalXEntry;
                        break;
                    }
                }

                mDiaTime.SetCanvasSize(vsizDiagramTimeClientSize);
                mDiaTime.SkalX = vSkalX;

                for (int iDia = 0; iDia < miDIA_TYPE_COUNT; ++iDia)
                { // die 2 Diagramme
                    nDiaType mt_DiaType = (nDiaType)iDia;
                    cDia vDia = mt_DiaType == nDiaType.Mis ? mDiaMis : mDiaTime;
                    // Convert.ToInt32 rounds the scale maximum to the nearest whole number (halves
                    // to even) before it becomes the cap handed to each item's x value.
                    float fMax = Convert.ToInt32(vDia.SkalX.Max);
                    vDia.ClearValues();

                    foreach (cAbfEval vAbfEval in mShowArgs.mAbfEvals.mAbfEvals)
                    {
                        // Unlearned items are not plotted; each learned one adds a count of 1 at
                        // its x position.
                        if (vAbfEval.IsLearned)
                        {
                            float x = vAbfEval.GetDiaDataX(mt_DiaType, fMax);
                            vDia.SetDataAdd(x, 1); 
                        }
                    }
                    if (mt_DiaType == nDiaType.Time)
                    {
                        // Only the time diagram is smoothed; the mistakes bars keep their raw
                        // counts.
                        vDia.BlurCurve();
                    }
                    cDiaSkals vDiaSkals = mt_DiaType == nDiaType.Mis ? mDiaSkalsMis : mDiaSkalsTime;
                    // The y scale is chosen after the data is in, from the scale set that belongs
                    // to this diagram type.
                    vDia.SelectSkalY(vDiaSkals);
                }

                // Both flags are set only after both diagrams were filled without an exception.
                mbShowDiaMis = true;
                mbShowDiaTime = true;

                // EvalToc.
                mEvalToc.Clear();
                mEvalToc.Init(mAct, mAct.mVF, mShowArgs.mAbfEvals, mSession.mWinOpt.mFilterOpt, mSession.mTocStyles, mSession.mColors, mUI);
                mEvalToc.TimeColumnToolTip = vArgs.DiagramTimeInfo(mUI);
                // Tutorial box points are passed only for tutorial units; other units pass 0.
                int iTutBoxPoints = vArgs.IsTutUnit ? mAct.mTutorial.TutSys.miNBox : 0;
                mEvalToc.Create(mSession.mUser.mTrainResults, vArgs.MayShowDiagramMis, vArgs.MayShowDiagramTime, vArgs.IsTutUnit, iTutBoxPoints, mUI);
                mEvalToc.CalcTopPos();
            }
            catch (Exception Ex)
            {
                // The evaluation still opens after an error, with both diagrams hidden if the
                // failure came before they were filled.
                gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, Ex, "", mUI.Res(1191, "Fehler{{error}} beim Auswerten der Lektion"));
            }
        }


        /// <summary>
        /// Resets the table's scroll bar to the top and marks the table valid; this needs the table
        /// built by PrepareShow.
        /// </summary>
        public void InitEvalToc()
        {
            mEvalToc.RefreshScrollBar();
            mEvalToc.MoveScrollBarToTop();
            mEvalToc.SetValid();
        }


        /// <summary>
        /// Releases the table set up by Init in PrepareShow; mShowArgs stays set.
        /// </summary>
        public void EndShow()
        {
            mEvalToc.Deinit();
        }


        public void EvalDirCalc2(int viMisWeight_100, int viUnitWeight_100)
        {
            // The per-item results are recomputed before the tutorial and the table are refreshed,
            // and Invalidate then requests a repaint of the table.
            mShowArgs.CalcAbfSumResult(viMisWeight_100);

            if (mShowArgs.IsTutUnit)
            {
                mAct.mTutorial.WriteToAsk(mShowArgs.mAbfEvals, true, 0, true);
            }

            // EvalResults füllen
            mEvalToc.Create2(viUnitWeight_100);
            mEvalToc.Invalidate();
        }


        public void PicDiagramMis_Paint(Graphics g)
        {
            // The background is cleared on every paint. The bars, which are passed the mean
            // mistake percentage, are drawn only once PrepareShow has filled the data.
            g.Clear(mSession.mColors.Col(cColors.nType.DiaBg));
            if (mbShowDiaMis)
            {
                mDiaMis.PaintBars(g, mSession.mColors, mShowArgs.AverageMis);
            }
        }


        public void PicDiagramTime_Paint(Graphics g)
        {
            // Same pattern as the mistakes diagram, with the time chart passed the mean time in
            // seconds.
            g.Clear(mSession.mColors.Col(cColors.nType.DiaBg));
            if (mbShowDiaTime)
            {
                mDiaTime.PaintMountain(g, mSession.mColors, mShowArgs.AverageTime_s);
            }
        }


        public void PicEvalDir_Layout()
        {
            mEvalToc.Layout();
        }


        public void ImgHint_Click()
        {
            mSession.mHelp.ShowHint(mSession, false);
        }


        public void CmdEvalDirToClipboard()
        {
            // Needs PrepareShow to have run. An empty table gives a message instead of an empty
            // clipboard.
            if (mShowArgs == null) { gM.UnexpectedCase(""); return; }
            if (mEvalToc.IsEmpty)
            {
                mUI.MsgBoxWithProgramTitle(mUI.Res(9792, "Keine Einträge gefunden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return;
            }
            StringBuilder sb = new StringBuilder();
            // The clipboard text is the tab-separated unit header followed by the table text. The
            // entry count returned by ToText goes into the confirmation message.
            sb.Append(mShowArgs.UnitInfo(mAct, mUI));
            sb.AppendLine();
            int iEntryCount = mEvalToc.ToText(sb, mShowArgs.UnitBeginDateCaption);
            gM.OS.ClipboardSetText(sb.ToString());
            mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9806, "Die Einzelauswertung mit ~1 Einträgen wurde in die Zwischenablage kopiert und kann jetzt z.B. in eine Excel-Tabelle eingefügt werden."), gV.CultStr(iEntryCount, true)), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }


        public void OK(int viMisWeight_100, int viUnitWeight_100, bool vbRepeatTutSel)
        {
            // Delegates to UpdateUserResultsAndTut, which recomputes the results, stores them and
            // saves.
            mShowArgs.UpdateUserResultsAndTut(mSession, viMisWeight_100, viUnitWeight_100, vbRepeatTutSel);
        }
        #endregion --------------------------------------------------------------------------------
        #region -------- deklarations

        //= deklarations
        private readonly cDia mDiaMis = new cDia(cDia.nSkalXType.Perc, 0.15, .82, .83, .8);
        /// <summary>
        /// Mistakes are plotted on a percentage x axis and times on a numeric one; the other
        /// constructor arguments are the same for both.
        /// </summary>
        private readonly cDia mDiaTime = new cDia(cDia.nSkalXType.Num, 0.15, .82, .83, .8);
        private readonly cDiaSkals mDiaSkalsMis = new cDiaSkals(false, true);
        private readonly cDiaSkals mDiaSkalsTime = new cDiaSkals();
        /// <summary>
        /// These flags gate the paint handlers; they are set and cleared in PrepareShow.
        /// </summary>
        private bool mbShowDiaMis;
        private bool mbShowDiaTime;

        #endregion --------------------------------------------------------------------------------
        #region -------- public classes
        //= public classes

        public class cShowArgs
        {
            #region -------- deklarations

            /// <summary>
            /// Set when the arguments are built; UnitInfo shows it as the end time of the unit.
            /// </summary>
            private DateTime mtEvaluateCalled;
            /// <summary>
            /// Number of learned items without mistakes, counted in the constructor.
            /// </summary>
            private int miAbfsWithNoMis;

            /// <summary>
            /// Scaled spread of the learned items' average times, passed to every item in
            /// CalcAbfSumResult.
            /// </summary>
            private double mdTimeStandardError_s;
// following data are set by calc 
            private float mfAverageMis_100;
            private float mfAverageTime_s;
            private bool mbHalfMistakes;

            #endregion --------------------------------------------------------------------------------

            #region -------- props

            internal cUnitOpt mUnitOpt { get; private set; }
            internal cSysGroup mSysGroup { get; private set; }
            /// <summary>
            /// Filled once in the constructor from the unit's questions.
            /// </summary>
            internal cAbfEvals mAbfEvals = new cAbfEvals();


            public gM.nTT TrainType { get { return mUnitOpt.meTrainType; } }
            public bool IsTutUnit { get { return mUnitOpt.mbIsTutUnit; } }
            public int Points { get { return mUnitOpt.miPoints; } }
            public int LearnedCount  {get{return mUnitOpt.miLearned;}}
            public float AverageMis { get { return mfAverageMis_100; } }
            /// <summary>
            /// The same mean time in hundredths, for example 2.5 s gives 250.
            /// </summary>
            internal float AverageTime_cs { get { return mfAverageTime_s * 100; } }
            public float AverageTime_s { get { return mfAverageTime_s;} }
            internal bool AreHalfMistakesUsed { get { return mbHalfMistakes; } }

            #endregion --------------------------------------------------------------------------------

            #region -------- constructors

             /// <summary>
             /// The steps run in a fixed order. The constructor resets the time sum, builds the
             /// item evaluations, sets each item's time, recounts the learned items, and then sums
             /// their mistakes and times.
             /// </summary>
             internal cShowArgs(cUnitOpt vUnitOpt, cSysGroup vSysGroup)
            {
                mUnitOpt = vUnitOpt;
                mSysGroup = vSysGroup;
                mtEvaluateCalled = DateTime.Now;

// construct
                if (mUnitOpt.miLearned < 1)
                {
                    // With nothing learned, the stored unit time is zeroed before anything reads
                    // it, so UpdateUser and the fallback mean time below both see 0.
                    mUnitOpt.miTimeSum_cs = 0;
                }

                mAbfEvals.GetFromAbf(mUnitOpt.mAbfs, mSysGroup);

                // How each item's time is computed depends on the train type (see
                // UsesAverageForTime). It must happen before the sums below read AvgTime_s.
                bool bUseAverageForTime = UsesAverageForTime;

                foreach (cAbfEval vAbfEval in mAbfEvals.mAbfEvals)
                {
                    vAbfEval.CalcAvgTime(bUseAverageForTime);
                }

                int iLearned = 0;
                miAbfsWithNoMis = 0;
                foreach (cAbfEval vAbfEval in mAbfEvals.mAbfEvals)
                {
                    if (vAbfEval.IsLearned)
                    {
                        iLearned += 1;
                        if (vAbfEval.NoMistakesMade)
                        {
                            miAbfsWithNoMis += 1;
                        }
                    }
                }
                // The recount overwrites the unit's stored learned count, which LearnedCount and
                // PrepareShow then read. The local count is then raised to at least 1 so the
                // divisions below never divide by zero.
                mUnitOpt.miLearned = iLearned;
                iLearned = System.Math.Max(iLearned, 1);

                float fSumMis = 0;
                float fSumTime = 0;
                double dSquareSum = 0;
                double dLinSum = 0;

                foreach (cAbfEval vAbfEval in mAbfEvals.mAbfEvals)
                {
                    if (vAbfEval.IsLearned)
                    {
                        fSumMis += vAbfEval.AvgMis_100;
                        fSumTime += vAbfEval.AvgTime_s;
                        // Plain and squared sums of the item times feed the spread below.
                        double d = vAbfEval.AvgTime_s;
                        dSquareSum += d * d;
                        dLinSum += d;
                    }
                }
                // fStandardError_s
                mdTimeStandardError_s = iLearned == 0
                                                ? 0 :
                                            System.Math.Sqrt((iLearned * dSquareSum - dLinSum * dLinSum) / (iLearned * iLearned)) * 1.2;

                //= calc diagram averages
                mfAverageMis_100 = iLearned == 0 ? 0 : fSumMis / iLearned;
                // These are means over learned items only. With none learned, the sums are 0 and
                // the divisor is 1, so both means are 0.
                mfAverageTime_s = iLearned == 0 ? 0 : fSumTime / iLearned;

                if (!MayShowDiagramTime)
                {
                    // Where the time diagram is hidden (Memo, Search, Cross), the mean time is
                    // replaced by the unit's total time divided by 100, for example 12345 becomes
                    // 123.45.
                    mfAverageTime_s = mUnitOpt.miTimeSum_cs / 100f;
                }

            }

            #endregion ----------- constructors

            #region -------- publically 

            /// <summary>
            /// View and Super share a caption; train types not listed fall through to the general
            /// one.
            /// </summary>
            public string Title(cUI vUI)
            {
                switch (mUnitOpt.meTrainType)
                {
                    case gM.nTT.Memo: return vUI.Res(1167, "Auswertung des Memo-Spiels");
                    case gM.nTT.Search: return vUI.Res(1170, "Auswertung des Suchrätsels");
                    case gM.nTT.Cross: return vUI.Res(1173, "Auswertung des Kreuzworträtsels");
                    case gM.nTT.Connect: return vUI.Res(1176, "Auswertung V+einträge zuordnen");
                    case gM.nTT.View:
                    case gM.nTT.Super: return vUI.Res(1179, "Auswertung V+n{{vocabulary}} ansehen");
                    default: return vUI.Res(1182, "Auswertung des V+trainings");
                }
            }

            public string LearnedCaption(cUI vUI)
            {
                switch (mUnitOpt.meTrainType)
                {
                    case gM.nTT.Memo:
                    case gM.nTT.Search: 
                        return vUI.Res(1169, "Anzahl der gefundenen V+einträge:");
                    case gM.nTT.Cross: 
                        return vUI.Res(1175, "Anzahl der eingetragenen V+einträge:");
                    default:
                        return vUI.Res(1184, "Anzahl der trainierten V+einträge:");
                }
            }


            public string TimeDiagramCaption(cUI vUI)
            {
                switch (mUnitOpt.meTrainType)
                {
                    case gM.nTT.Memo:
                    case gM.nTT.Super: 
                        return vUI.Res(1186, "Ansichtszeit");
                    default:
                        return vUI.Res(1189, "Beantwortungszeit");
                }
            }


            public string TimeAverageCaption(cUI vUI)
            {
                switch (mUnitOpt.meTrainType)
                {
                    case gM.nTT.Memo:
                    case gM.nTT.Super: 
                        return vUI.Res(1185, "Durchschnittliche Ansichtszeit in Sek.:");
                    default:
                        return vUI.Res(1188, "Durchschnittliche Beantwortungszeit in Sek.:");
                }
            }


            /// <summary>
            /// Only Memo hides the mistakes diagram, while the time diagram is hidden for Memo,
            /// Search and Cross. CalcAbfSumResult and the constructor branch on these flags.
            /// </summary>
            public bool MayShowDiagramMis { get { return mUnitOpt.meTrainType != gM.nTT.Memo; } }
            public bool MayShowDiagramTime
            {
                get
                {
                    switch (mUnitOpt.meTrainType)
                    {
                        case gM.nTT.Memo:
                        case gM.nTT.Search:
                        case gM.nTT.Cross: return false;
                        default: return true;
                    }
                }
            }

            private bool UsesAverageForTime
            {
                get
                {
                    switch (mUnitOpt.meTrainType)
                    {
                        case gM.nTT.Train:
                        case gM.nTT.Connect:
                        case gM.nTT.Dictation:
                        case gM.nTT.MChoice:
                        case gM.nTT.Speak:
                            return true;

                        default:
                            return false;
                    }
                }
            }

            public string DiagramTimeInfo(cUI vUI)
            {
                switch (mUnitOpt.meTrainType)
                {
                    case gM.nTT.Memo:
                    case gM.nTT.Super: 
                        return vUI.Res(1187, "Trainingszeit, die in der Lektion auf diesen V+eintrag verwendet wurde (in Sekunden) [Klick = sortieren]");
                    default:
                        return vUI.Res(1190, "Beantwortungszeit, die Sie bis zum Anzeigen der Lösung durchschnittlich benötigt haben (in Sekunden) [Klick = sortieren]");
                }
            }


            /// <summary>
            /// Counts learned items whose average time is strictly above the limit; a time equal to
            /// the limit does not count.
            /// </summary>
            internal int TimeOverflowCount(float vfLimit_s)
            {
                int iOverflows = 0;
                foreach (cAbfEval vAbfEval in mAbfEvals.mAbfEvals)
                {
                    if (vAbfEval.IsLearned && (vAbfEval.AvgTime_s > vfLimit_s))
                    {
                        iOverflows++;
                    }
                }
                return iOverflows;
            }


            /// <summary>
            /// Each line is a label, a tab and a value, so pasting it into a spreadsheet puts
            /// labels and values into two columns.
            /// </summary>
            public string UnitInfo(cAct vAct, cUI vUI)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(vUI.Res(9793, "V+datei:") + "\t" + vAct.msFolder + " - " + vAct.FileWithoutSuffix(false));
                sb.AppendLine(vUI.Res(9794, "Trainingstyp:") + "\t" + mUnitOpt.NameOfTrainType(vUI));
                sb.AppendLine( vUI.Res(9795, "Beginn der Lektion:") + "\t" + UnitBeginDateCaption);
                sb.AppendLine( vUI.Res(9796, "Ende der Lektion:") + "\t" + UnitEndDateCaption);
                sb.AppendLine( vUI.Res(9797, "Punktzahl:") + "\t" + gV.DataStr(mUnitOpt.miPoints));
                return sb.ToString();
            }

            public string UnitBeginDateCaption
            {
                get { return gV.CultStr(mUnitOpt.mtBeginDateTime, true); }
            }

            /// <summary>
            /// The end time is the moment these arguments were constructed, not when the dialog
            /// closes.
            /// </summary>
            public string UnitEndDateCaption
            {
                get { return gV.CultStr(mtEvaluateCalled, true); }
            }

            #endregion --------------------------------------------------------------------------------

            #region --------  to others

            internal void CalcAbfSumResult(int viMisWeight_100)
            {
                // The mistake weight is a percentage and time gets the rest, halved when the
                // mistakes diagram is hidden. For example, 60 gives 0.6 and 0.4, or 0.6 and 0.2
                // for Memo.
                float fMisWeight = viMisWeight_100 / 100f;
                float fTimeWeight = 1f - fMisWeight;

                if (!MayShowDiagramMis)
                {
                    fTimeWeight /= 2;
                }

                foreach (cAbfEval vAbfEval in mAbfEvals.mAbfEvals)
                {
                    vAbfEval.CalcResult(fMisWeight, fTimeWeight, mdTimeStandardError_s, mfAverageTime_s);
                }
            }

            internal void UpdateUserResultsAndTut(cSession vSession, int viMisWeight_100, int viUnitWeight_100, bool vbRepeatTutSel)
            {
                cUser vUser = vSession.mUser;
                cAct vAct = vSession.Act;
                cVF vVF = vAct.mVF;
                cUI vUI = vSession.mUI;

                try
                {
                    // With no item evaluations, nothing is recorded and nothing is saved.
                    if (mAbfEvals.Count < 1)
                    {
                        return;
                    }

                    // - first to calc data, before data is taken
                    CalcAbfSumResult(viMisWeight_100);
                    // UpdateUser reads each item's mhResult, so it must follow the recalculation
                    // above.
                    UpdateUser(vUser);

                    // - update trainresults
                    int iBasicWeight_100 = vSession.mWinOpt.mEvaluate.mhBasicWeight_100[(int)mUnitOpt.meTrainType];
                    // The basic weight is looked up by casting the train type to an index, so the
                    // weight table needs an entry for every train type value.
                    UpdateTrainResults(vUser, vVF, viUnitWeight_100, iBasicWeight_100);
                    // Marks all chapter tables invalid once the train results behind them have
                    // changed.
                    cToc.InvalidateAll(cToc.nType.Chapters);

                    if (IsTutUnit)
                    {
                        UpdateTutorial(vAct.mTutorial, vbRepeatTutSel);
                    }

                    // Saving comes last. If an earlier step throws, the updates made so far stay
                    // in memory unsaved and the error is reported.
                    vSession.SaveVFOptAndTutorial(vUI, true);
                    vSession.SaveUser();
                }
                catch (Exception Ex)
                {
                    gM.ErrorMsg(vSession, gM.nErrorLevel.Medium, Ex, "", vUI.Res(1201, "Fehler{{error}} beim Aktualisieren der Lernergebnisse"));
                }
            }


            private void UpdateUser(cUser xUser)
            {
                int iCount = 0;
                int iResultSum = 0;
                foreach (cAbfEval vAbfEval in mAbfEvals.mAbfEvals)
                {
                    // A negative result marks an item without a result; such items are neither
                    // counted nor summed.
                    if (vAbfEval.mhResult >= 0)
                    {
                        iCount += 1;
                        iResultSum += vAbfEval.mhResult;
                    }
                }

                // Memo units add only the result sum and flags, passing zero for unit count, time,
                // item count and points.
                if (mUnitOpt.meTrainType != gM.nTT.Memo)
                {
                    xUser.AddToStat(1, mUnitOpt.miTimeSum_cs, iCount, iResultSum, mUnitOpt.miPoints, true, mUnitOpt.mbHasCont1, mUnitOpt.IsExam, mUnitOpt.mbHapiUse, mUnitOpt.mbIsTutUnit, mUnitOpt.meTrainType);
                }
                else
                {
                    xUser.AddToStat(0, 0, 0, iResultSum, 0, true, mUnitOpt.mbHasCont1, mUnitOpt.IsExam, mUnitOpt.mbHapiUse, mUnitOpt.mbIsTutUnit, mUnitOpt.meTrainType);
                }

                if (xUser.miSession == xUser.miSessionAtLogin) // first unit in this log-in-session also counts as new session
                {
                    xUser.miSession += 1;
                }
            }


            private void UpdateTrainResults(cUser vUser, cVF vVF, int viUnitWeight_100, int viBasicWeight_100)
            {
                // A non-positive unit weight records nothing for the items, although UpdateUser
                // has already run by then.
                if (viUnitWeight_100 <= 0)
                {
                    return;
                }

                // All items of the unit share one timestamp.
                DateTime tNow = DateTime.Now;
                float fUnitWeight = viUnitWeight_100 / 100f;
                foreach (cAbfEval vAbfEval in mAbfEvals.mAbfEvals)
                {
                    if (vAbfEval.IsLearned)
                    {
                        // + neuer Eintrag d.h. Result erzeugen 
                        int viVocID = vAbfEval.VocID;
                        cVoc vVoc = vVF.VocOfID(viVocID);

                        if (vVoc != null)
                        {
                            // An entry without a value counts as newly learned and raises
                            // miVocLearn before the unit result is added. Items whose ID has no
                            // vocabulary in the file are skipped.
                            cTrainResult vTrainResult = vUser.mTrainResults.ItemOfHash(vVoc.Hash, true);
                            if (!vTrainResult.HasValue)
                            {   // a new trained voc
                                vUser.miVocLearn += 1;
                            }

                            vTrainResult.AddUnitResult(vAbfEval.mhResult, tNow, fUnitWeight, viBasicWeight_100);
                        }
                    }
                } 
            }

            private void UpdateTutorial(cTutorial vTutorial, bool vbRepeatTutSel)
            {
                // The unit points are added to the tutorial in both branches.
                vTutorial.Points += mUnitOpt.miPoints;

                //- WriteToAsk
                if (vbRepeatTutSel)
                {
                    // With a repeated selection, the tutorial evaluation is ended instead of the
                    // items being written back.
                    vTutorial.EvaluateEnd();
                }
                else
                {
                    vTutorial.WriteToAsk(mAbfEvals, true, 0, false);
                }
            }     

            #endregion --------------------------------------------------------------------------------
            
        }
        
        #endregion --------------------------------------------------------------------------------
    }

}
