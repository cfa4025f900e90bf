/*
 * Computes and charts a user's learning statistics and shows milestone and failed-login notices
 * when the info view opens. CalcStat scans the user's training folder, groups vocabulary counts
 * and per-entry train results into one cInfoUserStat per folder name, and then builds a combined
 * "all languages" total. FolderNames and UserInfoOfFolder read those stats back by folder name.
 * DiaCalc2 fills the shared mDia chart from the user's history entries for a chosen period and
 * category, PicDiagram_Paint draws it, and PicDiagram_MouseMove turns a pointer position into a
 * date/value label. The bDiaShow flag keeps painting off until a chart has been fully calculated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Vok.Core.VF;
using Vok.Core.Access;
using Vok.Core.Online;
using Vok.Core.UI;


namespace Vok.Core.User {
    public class uInfoUser {
        public class cShowArgs {
            internal cShowArgs() {
            }
        }

        public enum nChart {
            Daily,
            Sum_YZoom,
            Sum_YFrom0
        }

        public enum nCategory {
            Points,
            StudyTime,
            VocsInUnit,
            VocsLearned,
            Value,
            VocsEdited
        }



        public const short mhN_OPT_Y_AXIS = 4 + 1 + 1;



        private cSession mSession;
        private cUI mUI;
        /// <summary>
        /// One entry per distinct folder name (compared case-insensitively), rebuilt from scratch
        /// by each CalcStat call.
        /// </summary>
        private List<cInfoUserStat> mStats = new List<cInfoUserStat>();
        /// <summary>
        /// The combined total over mStats. New2 or CalcStat must set it before FolderNames or
        /// UserInfoOfFolder run, because both read it without a null check.
        /// </summary>
        private cInfoUserStat mStatSum;

        private cDia mDia = new cDia(Core.UI.cDia.nSkalXType.Date, vdOriginX_1: 0.13, vdOriginY_1: 0.85, vdDataWidth_1: 0.83, vdDataHeight_1: 0.8, vdBlurFac_1: 0.1);
        private cDiaSkals mDiaSkals = new cDiaSkals(false, true);
        /// <summary>
        /// Set to false while DiaCalc2 rebuilds mDia and to true only at its end, so
        /// PicDiagram_Paint never draws a half-filled chart.
        /// </summary>
        private bool bDiaShow;

        public uInfoUser(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }
        public void New2(int viPicDiagramClientWidth) {
            mStatSum = new cInfoUserStat("");
        }


        public void PrepareShow(cShowArgs vArgs) {
        }
        /// <summary>
        /// The combined entry comes first but is left out when there is exactly one folder, because
        /// it would then repeat that folder's numbers. With zero folders the array holds only the
        /// combined entry.
        /// </summary>
        public string[] FolderNames() {
            List<string> colFolders = new List<string>();
            if (mStats.Count != 1) {
                colFolders.Add(mStatSum.Folder);
            }
            foreach (var Stat in mStats) {
                colFolders.Add(Stat.Folder);
            }

            return colFolders.ToArray();
        }
        /// <summary>
        /// Shows at most one milestone congratulation, then a failed-login notice if one is
        /// pending. It always resets the user's stored failure time.
        /// </summary>
        public void FormShown2() {
            gM.OS.CursorSetDefault();

            string sMsg = null;

            /* ggf. herzlichen Glückwunsch */
            if (mSession.mUser.miSession > mSession.mUser.miLastCongratSession) {
                bool bCongratulated = false;
                for (int sessionCount = mSession.mUser.miSession; !bCongratulated && sessionCount > mSession.mUser.miLastCongratSession; sessionCount--) {
                    switch (sessionCount) {
                        case 25:
                        case 50:
                        case 75:
                        case 100:
                        case 150:
                        case 200:
                        case 250:
                        case 300:
                        case 400:
                        case 500:
                        case 600:
                        case 700:
                        case 800:
                        case 900:
                        case 1000:
                        case 1250:
                        case 1500:
                        case 1750:
                        case 2000:
                        case 2500:
                        case 3000:
                        case 3500:
                        case 4000:
                        case 4500:
                        case 5000:
                        case 6000:
                        case 7000:
                        case 8000:
                        case 9000:
                        case 10000:
                        case 15000:
                        case 20000:
                        case 25000:
                        case 30000:
                        case 40000:
                        case 50000:
                        case 100000:
                            sMsg = mUI.Res(2078, "Herzlichen Glückwunsch!") + "\r\n\r\n";
                            if (sessionCount == mSession.mUser.miSession) {
                                sMsg += gV.Tx(mUI.Res(2079, "Sie haben jetzt ~1-mal mit dem+V+trainer trainiert.") + " ", gV.CultStr(sessionCount, true));
                            } else {
                                sMsg += gV.Tx(mUI.Res(2080, "Sie haben über ~1-mal mit dem+V+trainer trainiert.") + " ", gV.CultStr(sessionCount, true));
                            }
                            sMsg += mUI.Res(2081, "Wenn Ihnen das Programm gefällt und beim Sprachenlernen eine Hilfe ist, dann empfehlen Sie es bitte weiter!");
                            mUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.Information, cOS.MessageBoxDefaultButton.Button1);

                            // Recording and saving the milestone keeps the same congratulation
                            // from being shown at later sessions.
                            mSession.mUser.miLastCongratSession = sessionCount;
                            mSession.SaveUser(mSession.mUser);

                            bCongratulated = true;
                            // This break leaves only the switch. The bCongratulated flag in the
                            // loop condition is what ends the countdown.
                            break;
                    }
                }
            }

            /* ggf. Info über fehlgeschlagene Login-Versuche */
            if (mSession.mUser.mtLastLoginFail > gV.DtmMinValue) {
                // A failure less than five minutes old is taken to be this login's own attempt. No
                // message is shown, and the check below only clears it.
                if (DateTime.Now.Subtract(mSession.mUser.mtLastLoginFail).TotalMinutes > 5) {
                    string sTime = gV.CultStrOfTime(mSession.mUser.mtLastLoginFail);

                    // A failure from an earlier day is shown with its date and time. One from
                    // today is shown with only the time.
                    if (DateTime.Now.Date != mSession.mUser.mtLastLoginFail.Date) {
                        sMsg = gV.Tx(mUI.Res(2082, "Hinweis: Am ~1 um ~2 Uhr hat jemand versucht, sich mit Ihrem Kürzel in den+V+trainer einzuloggen, aber ein falsches Passwort eingegeben."), gV.CultStr(mSession.mUser.mtLastLoginFail, false), sTime);
                    } else {
                        sMsg = gV.Tx(mUI.Res(2083, "Hinweis: Heute um ~1 Uhr hat jemand versucht, sich mit Ihrem Kürzel in den+V+trainer einzuloggen, aber ein falsches Passwort eingegeben."), sTime);
                    }

                    sMsg += "\r\n\r\n" + mUI.Res(2084, "Ändern Sie ggf. Ihr Passwort, um Ihre Lernergebnisse vor unerwünschtem Zugriff zu schützen!");

                    mUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    mSession.mUser.mtLastLoginFail = gV.DtmMinValue;
                    // Returning here skips the reset below, which the line above has already done.
                    return;
                }
            }

            if (mSession.mUser.mtLastLoginFail > gV.DtmMinValue) {
                mSession.mUser.mtLastLoginFail = gV.DtmMinValue;
            }
        }


        /// <summary>
        /// Matches vsText against folder names without regard to case, checking the combined entry
        /// first. A negative index yields the shared Empty instance, no match yields null, and any
        /// exception is reported and also yields Empty. The index is used only for its sign.
        /// </summary>
        public cInfoUserStat UserInfoOfFolder(int viSelIndex, string vsText) {
            try {
                if (viSelIndex < 0) {
                    return cInfoUserStat.Empty;
                }

                string ssText = vsText.ToUpper();

                if (mStatSum.Folder.ToUpper() == ssText) {
                    return mStatSum;
                }

                foreach (cInfoUserStat Stat in mStats) {
                    if (Stat.Folder.ToUpper() == ssText) {
                        return Stat;
                    }
                }

                return null;
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
            }
            return cInfoUserStat.Empty;
        }

        /// <summary>
        /// The index is clamped to 0..9 before the lookup. Any exception from the lookup is
        /// swallowed and gives null.
        /// </summary>
        public cUserStatSum StatOfTrainType(int vjSelIndex) {
            try {
                return mSession.mUser.mStatOfTrain[gV.MinMaxInt(vjSelIndex, 0, 9)];
            } catch {
                // ignore
            }
            return null;
        }
        /// <summary>
        /// Replaces the user's history with 1300 synthetic entries built from random running
        /// totals. Each entry records the totals from before that step's increments, so the first
        /// entry is all zeros. It then saves the user.
        /// </summary>
        public void CmdCheat() { // Debug
            cUser usr = mSession.mUser;
            List<cUserHistory> hists = new List<cUserHistory>(1300);

            int target = 0;
            int successe = 0;
            int failures = 0;
            int learnedErr = 0;
            int editedErr = 0;
            int studySum = 0;
            int unitSum = 0;
            int sessionCount = 0;
            int editedPointsSum = 0;
            for (int si = 0; si < 1300; si++) {
                hists.Add(new cUserHistory(0, sessionCount, unitSum, studySum, successe, learnedErr, target, failures, editedErr, editedPointsSum));

                float rndFactor = gV.RndSng(0, 1);
                float dayTasks = 40 * rndFactor;

                successe += (int)Math.Floor(dayTasks);
                failures += (int)Math.Floor(gV.RndSng(0, dayTasks));

                learnedErr += Convert.ToInt32(dayTasks * gV.RndSng(0.5f, 0.8f));
                target += Convert.ToInt32(dayTasks * gV.RndSng(20, 40));

                studySum += Convert.ToInt32(dayTasks * gV.RndSng(800, 2000));
                unitSum += gV.RndInt(1, 2);
                sessionCount += 1;
                // About 30% of steps also add randomly edited entries and their points.
                if (gV.RndBool(0.3)) {
                    dayTasks = gV.RndSng(0, 20);
                    editedErr += (int)Math.Floor(dayTasks);
                    editedPointsSum += Convert.ToInt32(Math.Floor(dayTasks) * gV.RndSng(10f, 20));
                }
            }

            // Dates are assigned from the newest entry backwards, starting today. Each step goes
            // back floor(1/r) days with r in 0.4..1, which is 1 or 2 days. Example: r = 0.45 gives
            // floor(2.22) = 2.
            int date = gV.IntOfDtm(DateTime.Now);
            for (int si = 1299; si >= 0; si--) {
                hists[si].miDate = date;
                float RndFactor = gV.RndSng(0.4f, 1);

                date = Convert.ToInt32(date - Math.Floor(1.0f / RndFactor));
            }

            usr.mHistories = hists;
            usr.miSession = sessionCount;
            usr.mStatOfMode[0] = new cUserStatSum(unitSum, studySum, successe, learnedErr, target);
            usr.miVocLearn = failures;
            usr.miEditVoc = editedErr;
            usr.miEditPoints = editedPointsSum;

            mSession.SaveUser(usr);
        }
        public string Title(cUser vUser) {
            return mUI.Res(2112, "Anwender-Info:") + " " + vUser.msName;
        }

        /// <summary>
        /// Each .TO-style options file in the training folder counts only if its matching training
        /// file also exists. Its folder name selects or creates the stat entry, and its vocabulary
        /// count is added to it. Each training hash then contributes its train result once.
        /// </summary>
        public void CalcStat(cUser vUser) {
            // Used only as a set of hashes already counted, across all files. If two files share a
            // hash, only the first folder processed gets credit for it.
            cHashItems<cHashItemEmpty> HashItems = new cHashItems<cHashItemEmpty>();
            int nNow = gV.IntOfDtm(DateTime.Now);

            cVFUserOpt VFUserOpt = new cVFUserOpt();

            mStats.Clear();

            string[] asFolders = gIO.SecureGetFiles(vUser.msDiryTrain, gIO.WithExtension("*", gM.msSUFFIX_TO(gM.nVersion.V6)), false);
            if (asFolders != null) {
                foreach (string sFolder in asFolders) {
                    string sFileName = gIO.FileOf(sFolder);

                    string sFileVF = gIO.ChangeExtension(sFileName, gM.msSUFFIX_TO(gM.nVersion.V6), gM.msSUFFIX_TF(gM.nVersion.V6));

                    if (gIO.FileExists(vUser.msDiryTrain, sFileVF)) {
                        VFUserOpt.Load(gM.nVersion.V6, gIO.PthCombine(vUser.msDiryTrain, gIO.WithExtension(sFileName, gM.msSUFFIX_TO(gM.nVersion.V6))), mUI);
                        string sFoldername = VFUserOpt.msFolder;


                        cInfoUserStat VFIU = null;
                        foreach (cInfoUserStat VFIUi in mStats) {
                            if (sFoldername.ToUpper() == VFIUi.Folder.ToUpper()) {
                                VFIU = VFIUi;
                                break;
                            }
                        }
                        if (VFIU == null) {
                            VFIU = new cInfoUserStat(sFoldername);
                            mStats.Add(VFIU);
                        }
                        VFIU.AddToVocCount(VFUserOpt.miNVoc);

                        cVocIDItems<cFilterSort> VocIDItemsTRF = new cVocIDItems<cFilterSort>();
                        VocIDItemsTRF.Load(gM.nVersion.V6, vUser.msDiryTrain + gIO.ChangeExtension(sFileName, gM.msSUFFIX_TO(gM.nVersion.V6),
                            gM.msSUFFIX_TF(gM.nVersion.V6)), mUI, false);
                        for (int iTrain = 0; iTrain < VocIDItemsTRF.Count; iTrain++) {
                            long lNextVokHandle = VocIDItemsTRF.ItemOfIndex(iTrain).mlLastHash;

                            var HR = mSession.mUser.mTrainResults.ItemOfHash(lNextVokHandle, false);
                            if (HR != null) {
                                // Reading with true inserts the hash, so later files skip the same
                                // entry.
                                if (!HashItems.HasItemOfHash(lNextVokHandle)) {
                                    HashItems.ItemOfHash(lNextVokHandle, true);

                                    VFIU.Add(HR, nNow);
                                }
                            }
                        }
                    }
                }
            }

            string sTitle = " - " + mUI.Res(2096, "alle Sprachen") + " - ";

            // The combined entry is rebuilt after the scan, so it always matches the current
            // mStats.
            mStatSum = new cInfoUserStat(sTitle);
            foreach (cInfoUserStat VFIUi in mStats) {
                mStatSum.Add(VFIUi);
            }
        }

        /// <summary>den Einheitsskal setzen, der für alle Diagramme in Info benutzt wird - MINDESTENS 2 Datapunkte</summary>
        private cDiaSkalX CreateSkalX(int vjPeriod, int viNow) {
            // The axis spans from the period start to today plus half a day, so the current day's
            // point falls inside the visible range.
            float sngNow = viNow + 0.5f; // den Tag der Anzeige abdecken

            switch (vjPeriod) {
                // The periods cover 7, 31, 91 (shown from 94.5), 392 and 1124 days back. Any value
                // other than 0 to 3 falls through to the three-year scale.
                case 0: // +letzte 7 Tage
                    return new cDiaSkalX(viNow - 7.5f, sngNow,
                        viNow - 7, 1,
                        viNow - 7, 7,
                        0.5);
                case 1: // wochentag letzten Monat
                    return new cDiaSkalX(viNow - 31.5f, sngNow,
                        viNow - 31, 1,
                        viNow - 28, 7,
                        0.1);
                case 2: // Wochentag letzten3Monaten
                    return new cDiaSkalX(viNow - 94.5f, sngNow,
                        viNow - 91, 7,
                        viNow - 84, 28,
                        0.02);
                case 3: // Woche letztes Jahr
                    return new cDiaSkalX(viNow - 392.5f, sngNow,
                        viNow - 392, 7,
                        viNow - 392, 56,
                        0.01);
                case 4: // +Monat letzten 3 Jahre
                default:
                    return new cDiaSkalX(viNow - 1124.5f, sngNow,
                        viNow - 1124, 30,
                        viNow - 1124, 180,
                        0.01);
            }
        }

        /// <summary>
        /// Sets the x axis for the period and feeds every history entry into mDia. Visible entries
        /// become data points. Entries older than the axis only raise the largest earlier value,
        /// which is passed on as the baseline for the daily or shifted curve. In weekly daily mode,
        /// dates are first moved to their week's Sunday (capped at today), and each Monday to
        /// Sunday span is then merged onto its Monday.
        /// </summary>
        public void DiaCalc2(cUser vUser, nChart veChartType, bool vbWeekly, int vjSkalX, nCategory veCategory, Size vsizDiagram) {
            int nNow = gV.IntOfDtm(DateTime.Now);

            mDia.SetCanvasSize(vsizDiagram);

            mDia.SkalX = CreateSkalX(vjSkalX, nNow);
            bDiaShow = false;
            mDia.ClearValues();

            float sngMax_y_invisible = 0;
            float sngMax_y_visible = 0;
            foreach (cUserHistory H in vUser.mHistories) {
                int iDate = H.miDate;

                if (vbWeekly && veChartType == nChart.Daily) {
                    // Example: a Wednesday entry moves 4 days ahead to Sunday, unless that Sunday
                    // is after today.
                    iDate = Math.Min(NextSunday(iDate), nNow);
                }

                float sngValue = ValueInHistory(H, veCategory);

                if (mDia.SkalX.IsDataXVisible(iDate)) {
                    if (mDia.SetData(iDate, sngValue)) {
                        sngMax_y_visible = Math.Max(sngMax_y_visible, sngValue);
                    }
                } else {
                    if (iDate < mDia.SkalX.Min) {
                        sngMax_y_invisible = Math.Max(sngMax_y_invisible, sngValue);
                    }
                }
            }

            float sngY0;
            // Only the zoom chart may start the y axis above zero. The curve charts are then
            // shifted down by that start, while the daily chart is derived against the earlier
            // maximum instead.
            if (veChartType == nChart.Sum_YZoom) {
                sngY0 = mDia.SuggestedYSkalStart(sngMax_y_invisible, sngMax_y_visible);
            } else {
                sngY0 = 0;
            }
            mDia.YSkalFrom = sngY0;
            if (veChartType == nChart.Daily) {
                mDia.DeriveValues(sngMax_y_invisible);
            } else {
                mDia.MoveCurveYBy(-sngY0, sngMax_y_invisible);
            }
            if (vbWeekly && veChartType == nChart.Daily) {
                // Weekly merging reads the first history entry directly, so this branch needs at
                // least one history entry or the index throws.
                int w1 = vUser.mHistories[0].miDate;
                while (true) {
                    int sonntag = NextSunday(w1);
                    int montag = sonntag - 6;
                    // The loop ends once a week's Monday is after today. The last week is cut off
                    // at today.
                    if (montag > nNow) {
                        break;
                    }
                    int sonntag_i = Math.Min(sonntag, nNow);

                    mDia.MergeData(montag, sonntag_i, montag);

                    w1 = w1 + 7;
                }
            }
            mDia.SelectSkalY(mDiaSkals, true);

            bDiaShow = true;
        }

        /// <summary>
        /// Dates are OLE automation day numbers. DayOfWeek gives Sunday as 0, so a Sunday returns
        /// unchanged and any other day moves ahead (7 - weekday) days. Example: Thursday (4) moves
        /// ahead 3 days.
        /// </summary>
        private int NextSunday(int viDate) {
            var oDT = DateTime.FromOADate(viDate);
            int iWT1 = (int)oDT.DayOfWeek;
            if (iWT1 == 0) {
                return viDate;
            } else {
                return viDate + 7 - iWT1;
            }
        }
        private int ValueInHistory(cUserHistory vHistory, nCategory veCategory) {
            switch (veCategory) {
                case nCategory.Points:
                    return vHistory.miPoints;

                case nCategory.StudyTime:
                    // Study time is stored in hundredths of a second, and 6000 of them make a
                    // minute. Example: 13000 gives floor(2.17) = 2 minutes.
                    return gV.DivFloor(vHistory.miStudyTime_cs, 60 * 100);

                case nCategory.VocsInUnit:
                    return vHistory.miUnitVoc;

                case nCategory.VocsLearned:
                    return vHistory.miVocsLearned;

                case nCategory.Value:
                    // The value total is stored in hundredths and shown in whole points, rounded
                    // down.
                    return gV.DivFloor(vHistory.miValueSum, 100);

                case nCategory.VocsEdited:
                    return vHistory.miVocsEdited;
                default:
                    gM.UnexpectedCase();
                    return 0;
            }
        }


        /// <summary>
        /// Returns "" when no defined data point is near the pointer or when an exception occurs,
        /// which is also reported.
        /// </summary>
        public string PicDiagram_MouseMove(int vjX, nChart veChart, bool vbWeekly, nCategory veCategory) {
            try {
                // The search reaches past the pointer by the blur width plus, in weekly mode, six
                // days expressed in pixels (one pixel otherwise), because a merged weekly bar
                // covers Monday to Sunday.
                int later = mDia.BlurRange_px + (vbWeekly ? Convert.ToInt32(6 / mDia.DataXPerPix) : 1);
                int idx = mDia.FindClosestDataEntry(mDia.PixOfClientX(vjX), veChart == nChart.Daily, later);

                if (idx < 0) {
                    return "";
                }
                if (!mDia.IsDataDefinedAtPix(idx)) {
                    return "";
                }

                int date = (int)mDia.DataXAtPix(idx);
                float fVal = mDia.DataYAtPix(idx);
                string sVal = MeasureUnit(veCategory, fVal);
                string sDate = gV.CultStr(gV.DtmOfInt(date));
                if (vbWeekly && veChart == nChart.Daily) {
                    // In weekly mode the point date is the week's Monday, so adding six days gives
                    // that week's Sunday.
                    sDate = sDate + " - " + gV.CultStr(gV.DtmOfInt(date + 6));
                }

                sDate = sDate + ": " + sVal;

                return sDate;
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
            }
            return "";
        }

        private string MeasureUnit(nCategory veCategory, float vfValue) {
            // Only a value of exactly 1 gets the singular wording. Any other value is formatted
            // with no decimals.
            bool b1 = vfValue == 1;
            string s1 = b1 ? "1" : gV.CultStr(vfValue, 0);
            switch (veCategory) {
                case nCategory.Points:
                    if (b1) {
                        return mUI.Res(2098, "1 Punkt{{point}}");
                    } else {
                        return gV.Tx(mUI.Res(2099, "~1 Punkte{{points}}"), s1);
                    }
                case nCategory.StudyTime:
                    if (b1) {
                        return mUI.Res(2100, "1 Minute");
                    } else {
                        return gV.Tx(mUI.Res(2101, "~1 Minuten"), s1);
                    }
                case nCategory.VocsInUnit:
                case nCategory.VocsLearned:
                case nCategory.VocsEdited:
                    if (b1) {
                        return mUI.Res(2102, "1 V+eintrag");
                    } else {
                        return gV.Tx(mUI.Res(2103, "~1 V+einträge"), s1);
                    }
                case nCategory.Value:
                    if (b1) {
                        return mUI.Res(2106, "1 Wertungspunkt");
                    } else {
                        return gV.Tx(mUI.Res(2107, "~1 Wertungspunkte"), s1);
                    }
                default:
                    gM.UnexpectedCase();
                    return "";
            }
        }

        public void PicDiagram_Paint(Graphics g, nChart veChart, bool bWeekly, int iPicWidth) {
            if (!bDiaShow) {
                return;
            }

            if (veChart == nChart.Daily) {
                // Only the daily chart draws bars. Both total charts draw a curve.
                mDia.PaintMergedBars(g, mSession.mColors, bWeekly && veChart != nChart.Sum_YZoom);
            } else {
                mDia.PaintCurve(g, mSession.mColors);
            }
        }

        public void CmdSubmitStat() {
            mSession.W.ShowWSubmitStat(new uSubmitStat.cShowArgs());
        }


    }


    /// <summary>
    /// Running totals for one folder, or for the combined entry. Vocabulary counts come from option
    /// files, and the learned, value, unit and age sums come from individual train results.
    /// </summary>
    public class cInfoUserStat {
        private static cInfoUserStat mStatEmpty;

        private string msFolder;
        private int miVocCount;
        private int miIndividualVocsLearned;
        private int miValueSum;
        private int miAgeSum;
        private int miUnitSum;

        /// <summary>
        /// A single shared empty instance is created on first use and returned by every later call.
        /// </summary>
        public static cInfoUserStat Empty {
            get {
                if(mStatEmpty == null) {
                    mStatEmpty = new cInfoUserStat("");
                }
                return mStatEmpty;
            }
        }
        public string Folder {
            get {
                return msFolder;
            }
        }
        public int VocCount {
            get {
                return miVocCount;
            }
        }
        public int IndividualVocsLearned {
            get {
                return miIndividualVocsLearned;
            }
        }

        public int ValueSum {
            get {
                return miValueSum;
            }
        }
        public int AgeSum {
            get {
                return miAgeSum;
            }
        }
        public int UnitSum {
            get {
                return miUnitSum;
            }
        }

        internal cInfoUserStat(string vsFolder) {
            msFolder = vsFolder;
        }


        internal void AddToVocCount(int viVocCount) {
            miVocCount += viVocCount;
        }
        /// <summary>
        /// Merges another stat's totals into this one without changing its folder name. CalcStat
        /// uses it to build the combined entry.
        /// </summary>
        internal void Add(cInfoUserStat vStat) {
            miVocCount += vStat.miVocCount;
            miIndividualVocsLearned += vStat.miIndividualVocsLearned;

            miValueSum += vStat.miValueSum;
            miAgeSum += vStat.miAgeSum;
            miUnitSum += vStat.miUnitSum;
        }

        internal void Add(cTrainResult vTrainResult, int viNow) {
            miIndividualVocsLearned += 1;

            miValueSum += vTrainResult.Value;
            miUnitSum += vTrainResult.UnitCount;
            // Adds the age in whole days between the last learned date and viNow. Example: learned
            // on day 100 with viNow 130 adds 30.
            miAgeSum += viNow - gV.IntOfDtm(vTrainResult.LastLearned.Date);
        }


    }
    /// <summary>
    /// Carries no data. CalcStat uses it only to remember which hashes it has already counted.
    /// </summary>
    internal class cHashItemEmpty : cHashItem {
        internal override void Save(cDataWriter vDwr) {
        }
        internal override void Load(cDataReader vDrd) {
        }
    }
}
