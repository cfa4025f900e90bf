/*
 * Holds the editing state behind a dialog for learning or tutorial repetition systems, on a
 * working copy (mCurSys) of one entry of a systems list. Callers run the constructor and New2,
 * then PrepareShow, which selects the session's learning or tutorial list. CurSysChanged or
 * RefreshForm2 then copies the chosen entry into mCurSys, and the change handlers edit the current
 * box (miCurBox) of that copy. SaveChanges2 clamps the copy with CheckIntegrity and writes it back
 * into the list. OK saves the list to disk and Cancel2 reloads it from disk. RefreshGraph and
 * CmdSimulation fill the shared mGraphState through Estimate, and PicBox_Paint draws it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Vok.Core.UI;

namespace Vok.Core.Training.Sys
{

    /// <summary>
    /// List entries in mCurSystems change only through SaveChanges2, CmdAdd, DeleteSys, CmdPrefs
    /// and Cancel2; every other edit touches mCurSys alone.
    /// </summary>
    public class uSys
    {
        // Datenelemente und -strukturen


        public enum nKeys
        {
            None = -1,
            MoveToPreviousBox = 0,
            MoveToNextBox = 1,
            MoveToUpperControls = 2,
            MoveToLowerControls = 3
        }

        /// <summary>
        /// Inserted after each system for which SysIsFollowedBySep is true, so the name arrays can
        /// be longer than SysCount and positions shift past each separator.
        /// </summary>
        private static string msSYS_SEPARATOR = new string('-', 80);
        /// <summary>
        /// Indexed by (int)meCurSysType; the constructor writes the learning limits to slot 0 and
        /// the tutorial limits to slot 1.
        /// </summary>
        private static float[] mfBoxDelayMin = new float[2];
        private static float[] mfBoxDelayMax = new float[2];

        private cSession mSession; // Übergabeparameter für New()
        private cUI mUI; // Referenz auf cSession.mUI

        private cGraphUI mGraphUILearn,
                        mGraphUITut;           // UI der Wiederholungs-Abb.
        private cSystems mCurSystems;       // angezeigte Sys-Liste
        private cSys mCurSys;         // aktuell angezeigtes System
        private gM.nSysType meCurSysType;      // Lernen oder Tutorium
        /// <summary>
        /// 1-based index into mCurSystems.mSys; SaveChanges2 writes back to this slot and
        /// HasSysChanged compares against it.
        /// </summary>
        private int miCurSysIndex;             // ListenIndex von CurSys
        /// <summary>
        /// 1-based box number; every per-box array of mCurSys is read and written at this index.
        /// </summary>
        private int miCurBox;                  // aktuell angezeigte Fläche
        /// <summary>
        /// Scratch object that HasSysChanged refills from the list entry on each call.
        /// </summary>
        private cSys mTestSys;        // für hasSysChanged()

        // ReadOnly-Eigenschaften


        public gM.nSysType CurSysType
        {
            get { return meCurSysType; }
        }

        public bool IsSysTypeLearn
        {
            get { return meCurSysType == gM.nSysType.Learn; }
        }

        public bool IsSysTypeTut
        {
            get { return meCurSysType == gM.nSysType.Tut; }
        }

        public int SysCount
        {
            // Reads mCurSystems, which stays unset until PrepareShow has run.
            get { return mCurSystems.SysCount; } // cFormSystems
        }

        public cSys CurSys // von cFormSystems
        {
            get { return mCurSys; }
        }

        public int CurBox // von cFormSystems (BoxNr anstatt Box)
        {
            get { return miCurBox; }
        }

        /// <summary>
        /// Systems 1 through miNFixedSys are fixed; if miNFixedSys were 10, system 10 would be
        /// fixed and 11 would not.
        /// </summary>
        public bool IsSysFixed(int viSys) => viSys <= mCurSystems.miNFixedSys;

        /// <summary>
        /// Carries only the system type, and derives from it the type-specific texts for the
        /// dialog; its constructor is internal.
        /// </summary>
        public class cShowArgs
        {
            internal gM.nSysType meType { get; private set; }

            internal cShowArgs(gM.nSysType veType)
            {
                meType = veType;
            }

            public string Title(cUI vUI) => meType == gM.nSysType.Learn ? vUI.Res(3338, "Lernsysteme bearbeiten") : vUI.Res(3342, "Tutorsysteme bearbeiten");

            public string SysListTitle(cUI vUI) => meType == gM.nSysType.Learn ? vUI.Res(3339, "&Verfügbare Lernsysteme:") : vUI.Res(3343, "&Verfügbare Tutorsysteme:");

            /// <summary>
            /// Joins two type-specific sentences and a blank line, then the navigation hint shared
            /// by both types.
            /// </summary>
            public string Info(cUI vUI)
            {
                string sRet;

                if (meType == gM.nSysType.Learn)
                {
                    sRet = vUI.Res(3340, "Die Pfeile und Zahlen über den Flächen geben an, auf welche Fläche ein richtig beantworteter V+eintrag springt und nach wie vielen Abfragen sie wiederholt wird.") + " ";
                    sRet += vUI.Res(3341, "Die Pfeile und Zahlen unter den Flächen gelten für falsch beantwortete V+einträge.") + "\r\n\r\n";
                }
                else // Tutorium
                {
                    sRet = vUI.Res(3344, "Die Pfeile und Zahlen über den Flächen geben an, auf welche Fläche ein gut beherrschter V+eintrag springt und nach wie vielen (Tutoriums-)Lerntagen er wiederholt wird.") + " ";
                    sRet += vUI.Res(3345, "Die Pfeile und Zahlen unter den Flächen gelten für schlecht beherrschte V+einträge.") + "\r\n\r\n";
                }

                sRet += vUI.Res(3346, "Klicken Sie auf eine Fläche, um die Wiederholungs-Werte per Tastatur zu verändern (Navigation mit Strg + Pfeiltasten); die Pfeile können Sie mit der Maus zu verschiedenen Flächen ziehen.");

                return sRet;
            }

            public bool IsSysTypeTut => meType == gM.nSysType.Tut;
            /// <summary>
            /// Passes 25 and 24, the same figures that RefreshGraph and CmdSimulation pass to
            /// Estimate.
            /// </summary>
            public string BoxToolTip(cUI vUI)
            {
                var vSng = meType == gM.nSysType.Learn ? 25f : 25f;
                return cGraphState.ToolTipText(meType, vSng, 24f, vUI);
            }
        }

        /// <summary>
        /// Shared by Estimate and painting; RefreshGraph shows it, while OK and Cancel2 hide it.
        /// </summary>
        private cGraphState mGraphState = new cGraphState();




        // Ereignisprozeduren und -funktionen


        // öffentlich:


        public uSys(cSession vSession) // Konstruktor
        {
            // The limits below sit in static arrays, so every instance writes the same values.
            mSession = vSession;
            mUI = mSession.mUI;

            // Grenzen der Wiederholungs-Werte im Lernen
            mfBoxDelayMin[0] = 3f;
            // Going by the Info texts, learning delays count queries and tutorial delays count
            // tutorial learning days.
            mfBoxDelayMax[0] = 1000f;
            // Grenzen der Wiederholungs-Werte im Tutorium
            mfBoxDelayMin[1] = 0.5f;
            mfBoxDelayMax[1] = 1000f;
        }


        /// <summary>
        /// Must run before RefreshGraph, which uses both graph objects without a null check; they
        /// start at 3 boxes and RefreshGraph reinitializes them when the box count differs.
        /// </summary>
        public void New2(cGraphUI vGraphUILearn, cGraphUI vGraphUITut)
        {
            mGraphUILearn = vGraphUILearn;
            mGraphUILearn.Init(mSession, gM.nSysType.Learn, 3, true, false, 3, false);

            mGraphUITut = vGraphUITut;
            mGraphUITut.Init(mSession, gM.nSysType.Tut, 3, true, false, 3, false);
        }

        /// <summary>
        /// The new working copies hold no list data until CurSysChanged or RefreshForm2 copies an
        /// entry into mCurSys.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            meCurSysType = vArgs.meType;
            mCurSys = new cSys(vArgs.meType);
            mTestSys = new cSys(vArgs.meType);

            mCurSystems = IsSysTypeLearn ? mSession.mLearnSystems : mSession.mTutSystems;
        }

        public string[] CurSysNames // Systemnamen
        {
            get
            {
                var colSys = new List<string>();

                // System numbers run from 1 to SysCount.
                for (var i = 1; i <= mCurSystems.SysCount; i++)
                {
                    // mitsamt evtl. vorhandenen Trennlinien
                    colSys.Add(mCurSystems.mSys[i].NameTranslated(mUI));
                    if (cSysList.SysIsFollowedBySep(meCurSysType, i))
                        colSys.Add(msSYS_SEPARATOR);
                }
                return colSys.ToArray();
            }
        }

        /// <summary>
        /// Always lists the learning systems, even when the tutorial type is current;
        /// LearnSysChanged stores the chosen number for the current box.
        /// </summary>
        public string[] LearnSysNames // Lernsystemnamen
        {
            get
            {
                var colSys = new List<string>();

                for (var i = 1; i <= mSession.mLearnSystems.SysCount; i++)
                {
                    // mitsamt evtl. vorhandenen Trennlinien
                    colSys.Add(mSession.mLearnSystems.mSys[i].NameTranslated(mUI));
                    if (cSysList.SysIsFollowedBySep(gM.nSysType.Learn, i))
                        colSys.Add(msSYS_SEPARATOR);
                }
                return colSys.ToArray();
            }
        }

        public void LearnSysChanged(int viSys)
        {
            // Stored without a range check.
            mCurSys.miLearnSys[miCurBox] = viSys;
        }

        public string CmdAdd(string vsFrmText)
        {
            // A refusal yields null and leaves the list unchanged.
            if (!gM.mAccess.AllowsNewSys(mCurSystems.meType, mCurSystems.SysCount, vsFrmText, true, mUI))
            {
                return null;
            }

            var sSysName = meCurSysType == gM.nSysType.Learn ? mUI.Res(3328, "Neues Lernsystem") : mUI.Res(3329, "Neues Tutorsystem");

            // Adds an entry from mCurSys with a type-specific default name; the returned name is
            // that default.
            mCurSystems.Add(mCurSys, sSysName);
            return sSysName;
        }

        public void Cancel2()
        {
            // Discards every change SaveChanges2 copied into the list since the last OK.
            mCurSystems.Load(mSession.mUI, gM.mInstallInfo, true, mSession.mUser);  // Restore curSystem from Disk
            mGraphState.Visible = false;
        }

        // sonstige:

        public bool ConfirmDelete(int viSys, string vsItemText)
        {
            // nicht löschen, falls die fest vorgegebenen Systeme angewählt sind:
            if (IsSysFixed(viSys))
            {
                return false;
            }

            string sMsg;
            if (meCurSysType == gM.nSysType.Learn)
                sMsg = gV.Tx(mUI.Res(3330, "Sind Sie sicher, dass Sie das Lernsystem '~1' löschen möchten?"), vsItemText);
            else
                sMsg = gV.Tx(mUI.Res(3331, "Sind Sie sicher, dass Sie das Tutorsystem '~1' löschen möchten?"), vsItemText);

            // The default button is Cancel; only Yes returns true, so No and Cancel both keep the
            // system.
            return gM.OS.MsgBox(sMsg, mUI.Res(3332, "Löschen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes; // cFormSystems
        }

        public void DeleteSys(int viSys)
        {
            // No IsSysFixed check here; that guard is in ConfirmDelete.
            mCurSystems.Delete(viSys);
        }

        public void OK()
        {
            // Saves the whole list to the personal location; edits reach it only after
            // SaveChanges2 has copied them into an entry.
            mCurSystems.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser);

            mGraphState.Visible = false; // restlichen Grafik-Elemente ausblenden
        }

        public bool CmdPrefs()
        {
            // Warnung vor dem Zurücksetzen der vorgegebenen Systeme:
            string sMsg;
            // The count in the text (10 for learning, 13 for tutorial) is only shown;
            // ResetGivenSystems decides what is actually reset.
            if (meCurSysType == gM.nSysType.Learn)
                sMsg = gV.Tx(mUI.Res(3333, "Diese Funktion setzt die ersten ~1 Lernsysteme auf ihren Grundzustand zurück."), gV.CultStr(10, true)) + " ";
            else
                sMsg = gV.Tx(mUI.Res(3334, "Diese Funktion setzt die ersten ~1 Tutorsysteme auf ihren Grundzustand zurück."), gV.CultStr(13, true)) + " ";

            sMsg += mUI.Res(3335, "Alle evtl. Änderungen an diesen Systemen gehen dabei verloren.") + " ";
            sMsg += mUI.Res(3336, "Möchten Sie die Funktion wirklich ausführen?");

            // The default button is Cancel, and anything but Yes returns false without resetting.
            if (gM.OS.MsgBox(sMsg, mUI.Res(3337, "Warnung"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button3) != cOS.DialogResult.Yes)
            {
                return false;
            }

            mCurSystems.ResetGivenSystems(gM.mInstallInfo, mUI);
            return true;
        }

        public void CmdSimulation()
        {
            // A true result from gV.Confirm ends the method before any simulation.
            if (gV.Confirm(true))
            {
                return;
            }

            gM.OS.CursorSetHourglass();

            // Simulation in zwei Stufen:
            var fSimAreas = new float[2, 18];   // Wert pro Fläche in den Simulationsstufen 0+1
            int[] iNItems = new int[2];     // Anzahl abgefragter LE-Einträge

            // Stage 0 runs Estimate with isStage0 true and stage 1 with false; both use 25 and 24,
            // and each copies mGraphState.miVocCount per box.
            for (var iStage = 0; iStage <= 1; iStage++)
            {
                bool isStage0 = iStage == 0;

                float fStageDays = meCurSysType == gM.nSysType.Learn ? 25f : 25f;
                float fStageQueries = 24f;

                var viNItem = mGraphState.Estimate(mCurSys, meCurSysType, false, isStage0, fStageDays, fStageQueries);
                iNItems[iStage] = viNItem;

                for (var iBox = 1; iBox <= mCurSys.miNBox; iBox++)
                    fSimAreas[iStage, iBox] = mGraphState.miVocCount[iBox];
            }

            // Estimate changed mGraphState, so only the graph of the current type is redrawn.
            switch (meCurSysType)
            {
                case gM.nSysType.Learn:
                    mGraphUILearn.PicInvalidate();
                    break;
                case gM.nSysType.Tut:
                    mGraphUITut.PicInvalidate();
                    break;
            }

            // MsgBox pro Fläche: Sim-Wert in Stufe 0 vs. Sim-Wert in Stufe 1
            var sMsg = gV.Tx(cUI.NoRes("Ergebnis nach ~1 / ~2 Abfragen"), gV.CultStr(iNItems[0], true), gV.CultStr(iNItems[1], true)) + "\r\n\r\n";
            for (var i = 1; i <= mCurSys.miNBox; i++)
            {
                // Relative gap between the stages, e.g. 12 and 10 give |1.2 − 1| × 100 = 20%; a
                // stage 1 value of 0 yields 0 instead of dividing.
                double fDiffPerCentRelativeTo1 = fSimAreas[1, i] == 0 ? 0f : Math.Abs(fSimAreas[0, i] / fSimAreas[1, i] - 1) * 100;

                sMsg += gV.Tx(cUI.NoRes("Fläche ~1:    ~2  /  ~3  =  ~4%"), gV.CultStr(i), gV.CultStr(fSimAreas[0, i], 2, true, false),
                    gV.CultStr(fSimAreas[1, i], 2, true, false), gV.CultStr(fDiffPerCentRelativeTo1, 0, true, false)) + "\r\n";
            }

            // The cursor is reset before the modal result box appears.
            gM.OS.CursorSetDefault();
            mUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }

        public string SaveChanges2()
        {
            // unveränderten übersetzten Namen wieder durch den Originalnamen ersetzen:
            if (mCurSystems.mSys[miCurSysIndex].NameTranslated(mUI) == mCurSys.NameUntranslated)
            {
                mCurSys.NameUntranslated = mCurSystems.mSys[miCurSysIndex].NameUntranslated;
            }

            // Clamps before copying, so the list entry always holds in-range box counts, targets
            // and delays.
            CheckIntegrity();

            // System an die Stelle in der Liste kopieren
            mCurSystems.mSys[miCurSysIndex].CopyFrom(mCurSys);
            return mCurSys.NameUntranslated;
        }

        public void CurSysChanged(int viSys) // Änderung Listen-Index der Sys-Namen
        {
            // Index für zukünftiges Speichern (Overwrite) und momentan angezeigtes System
            miCurSysIndex = viSys;
            // Overwrites the working copy, which drops any edits not saved with SaveChanges2.
            mCurSys.CopyFrom(mCurSystems.mSys[miCurSysIndex]);
            // Keeps the box position valid for the new system, e.g. box 5 becomes 3 when the
            // system has 3 boxes.
            miCurBox = gV.MinMaxInt(miCurBox, 1, mCurSys.miNBox);
        }

        public bool RBoxChanged(int iIBox)
        {
            // Änderung Textbox Box bei Ri: nur Flächen hinter der aktuellen Fläche

            if (iIBox < miCurBox + 1 || iIBox > mCurSys.miNBox + 1)
            {
                return false;
            }

            mCurSys.miRBox[miCurBox] = iIBox;

            return true;
        }

        public bool WBoxChanged(int iIBox)
        {
            // Änderung Textbox Box bei Wi: auch auf NBox+1 setzbar

            if (iIBox < 1 || iIBox > mCurSys.miNBox + 1)
            {
                return false;
            }

            mCurSys.miWBox[miCurBox] = iIBox;

            return true;
        }

        public void CurBoxChanged(int viBox) // Änderung Listen-Index der Wiederholungs-Abb.
        {
            miCurBox = gV.MinMaxInt(viBox, 1, mCurSys.miNBox);
        }

        public bool TxtBoxRight_KeyDown(cTxtNum vTxtBoxRight, cTxtBase.nKey veKey)
        {
            // The limits are set before each key so they follow the current box, using the same
            // range as RBoxChanged.
            vTxtBoxRight.MinValue = miCurBox + 1;
            vTxtBoxRight.MaxValue = mCurSys.miNBox + 1;
            vTxtBoxRight.DefaultValue = miCurBox + 1;

            return vTxtBoxRight.KeyDown(veKey);
        }

        // 'Verschiebe' Wiederholungs-Box:
        public bool TxtBoxWrong_KeyDown(cTxtNum vTxtBoxWrong, cTxtBase.nKey veKey)
        {
            vTxtBoxWrong.MaxValue = mCurSys.miNBox + 1;
            // The default is the previous box but never below 1, so box 1 defaults to 1.
            vTxtBoxWrong.DefaultValue = Math.Max(miCurBox - 1, 1);

            return vTxtBoxWrong.KeyDown(veKey);
        }

        public void TxtBoxRight_Validating(cTxtNum vTxtBoxRight)
        {
            // The same limits as on KeyDown, so the final value is checked against the range the
            // keys used.
            vTxtBoxRight.MinValue = miCurBox + 1;
            vTxtBoxRight.MaxValue = mCurSys.miNBox + 1;
            vTxtBoxRight.DefaultValue = miCurBox + 1;

            vTxtBoxRight.Validating();
        }

        public void TxtBoxWrong_Validating(cTxtNum vTxtBoxWrong)
        {
            vTxtBoxWrong.MaxValue = mCurSys.miNBox + 1;
            vTxtBoxWrong.DefaultValue = Math.Max(miCurBox - 1, 1);

            vTxtBoxWrong.Validating();
        }

        public void RDelayChanged(float vfNewFreq)
        {
            // Not clamped here; CheckIntegrity clamps it later, and only if the box's target lies
            // within the box count.
            mCurSys.mfRDelay[miCurBox] = vfNewFreq;
        }

        public void WDelayChanged(float vfNewFreq)
        {
            mCurSys.mfWDelay[miCurBox] = vfNewFreq;
        }

        public bool MoveDelayToPreviousBox()
        {
            // Returns false at the first box and leaves miCurBox unchanged.
            if (miCurBox <= 1)
            {
                return false;
            }

            miCurBox -= 1;
            return true;
        }

        public bool MoveDelayToNextBox()
        {
            // Returns false at the last box.
            if (miCurBox >= mCurSys.miNBox)
            {
                return false;
            }

            miCurBox += 1;
            return true;
        }

        public bool TxtDelayRight_Validating()
        {
            // False only when the current box's right target lies past the last box (e.g.
            // miRBox[4]=5 with 4 boxes), the case in which CheckIntegrity leaves that delay
            // unclamped.
            return mCurSys == null || miCurBox <= 0 || miCurBox > mCurSys.miNBox || !(mCurSys.miRBox[miCurBox] > mCurSys.miNBox);
        }

        public void InfoChanged(string vsText) // Änderung Memo Info
        {
            mCurSys.InfoUntranslated = vsText;
        }

        public void NameChanged(string vsText) // Änderung Textbox Name
        {
            mCurSys.NameUntranslated = vsText;
        }

        // sonstige:


        public bool HasSysChanged()
        {
            // Refetched on each call, so the check compares against the list entry as it is now,
            // including copies made by SaveChanges2.
            mTestSys.CopyFrom(mCurSystems.mSys[miCurSysIndex]);

            // A name or info equal to either the stored original or its translation counts as
            // unchanged, matching the mapping back in SaveChanges2.
            if (mCurSys.NameUntranslated != mTestSys.NameUntranslated && mCurSys.NameUntranslated != mTestSys.NameTranslated(mUI))
                return true;
            if (mCurSys.InfoUntranslated != mTestSys.InfoUntranslated && mCurSys.InfoUntranslated != mTestSys.InfoTranslated(mUI))
                return true;
            // Checked before the loop, so the loop compares only boxes both systems have.
            if (mCurSys.miNBox != mTestSys.miNBox)
                return true;
            if (mCurSys.mfMinNewQuot != mTestSys.mfMinNewQuot)
                return true;
            for (var i = 1; i <= mCurSys.miNBox; i++)
            {
                // Compared after Math.Floor, so 2.3 and 2.9 count as equal.
                if (Math.Floor((double)mCurSys.mfRDelay[i]) != Math.Floor((double)mTestSys.mfRDelay[i]))
                    return true;
                if (Math.Floor((double)mCurSys.mfWDelay[i]) != Math.Floor((double)mTestSys.mfWDelay[i]))
                    return true;
                if (mCurSys.miRBox[i] != mTestSys.miRBox[i])
                    return true;
                if (mCurSys.miWBox[i] != mTestSys.miWBox[i])
                    return true;
                // The learning-system link counts only for the tutorial type.
                if (IsSysTypeTut && mCurSys.miLearnSys[i] != mTestSys.miLearnSys[i])
                    return true;
            }
            return false;
        }

        private void AddBox() // neue Box mit geschätzten Ri/Wi-Werten anfügen
        {
            // i is the current last box; its right delay is estimated here, before the count
            // grows.
            var i = mCurSys.miNBox;

            if (mCurSys.mfRDelay[i] == 0)
            {
                var bDelaySet = false;

                // Extrapolates the growth factor, e.g. delays 5 and 10 on the two boxes before
                // give 10 × (10/5) = 20.
                if (i > 2 && mCurSys.mfRDelay[i - 1] > mCurSys.mfRDelay[i - 2] && mCurSys.mfRDelay[i - 2] > 0)
                {
                    // Progression-Faktor auf neue Fläche extrapolieren
                    mCurSys.mfRDelay[i] = mCurSys.mfRDelay[i - 1] * (mCurSys.mfRDelay[i - 1] / mCurSys.mfRDelay[i - 2]);
                    bDelaySet = true;
                }

                // With no rising pair, doubles the previous box's delay.
                if (!bDelaySet && i > 1 && mCurSys.mfRDelay[i - 1] > 0)
                {
                    // 2fache des Vorgängerwerts
                    mCurSys.mfRDelay[i] = mCurSys.mfRDelay[i - 1] * 2f;
                    bDelaySet = true;
                }

                // With no usable predecessor, uses twice this box's wrong delay.
                if (!bDelaySet)
                {
                    // Ansonsten als Schätzung 2fache von W
                    mCurSys.mfRDelay[i] = mCurSys.mfWDelay[i] * 2f;
                }

                // Rounded, then clamped to the type's limits, e.g. 2.4 in learning becomes 2 and
                // then 3.
                mCurSys.mfRDelay[i] = gV.MinMaxSng(
                    (float)Math.Round(mCurSys.mfRDelay[i]), mfBoxDelayMin[(int)meCurSysType], mfBoxDelayMax[(int)meCurSysType]);
            }

            mCurSys.miNBox += 1;

            // Wi: (falls Box gerade erzeugt wurde)
            i = mCurSys.miNBox;   // der Wert hat sich gerade geändert!
            // Only a zero delay is filled, so values left in the arrays after an earlier shrink
            // come back unchanged.
            if (mCurSys.mfWDelay[i] == 0)
            {
                // For a new box 5, this takes the right delay of box 3.
                if (i > 2)
                    mCurSys.mfWDelay[i] = mCurSys.mfRDelay[i - 2];   // 2 Boxen vorher
                else
                    mCurSys.mfWDelay[i] = mCurSys.mfWDelay[i - 1] * 2f;
                // Wert auf die zulässigen Grenzen beschränken

                mCurSys.mfWDelay[i] = gV.MinMaxSng(mCurSys.mfWDelay[i], mfBoxDelayMin[(int)meCurSysType], mfBoxDelayMax[(int)meCurSysType]);
            }

            // Defaults: right goes to the next box, wrong goes back one box but not below 1, and
            // the tutorial link copies the previous box.
            mCurSys.miRBox[i] = i + 1;            // im Lernen immer so voreingestellt
            mCurSys.miWBox[i] = Math.Max(i - 1, 1);   // im Lernen immer so voreingestellt
            mCurSys.miLearnSys[i] = mCurSys.miLearnSys[i - 1];     // im Tutorium immer so voreingestellt

            // Werte auf gültige Bereiche prüfen
            CheckIntegrity();
        }

        public bool ConfirmSaveChanges(string vsSysName)
        {
            var sMsg = gV.Tx(meCurSysType == gM.nSysType.Learn ? mUI.Res(3348, "Möchten Sie die Änderungen am Lernsystem '~1' übernehmen?") : mUI.Res(3349, "Möchten Sie die Änderungen am Tutorsystem '~1' übernehmen?"), vsSysName);

            // The default button is No, so confirming with Enter keeps the changes out.
            return mUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.YesNo,
                cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Yes;
        }

        /// <summary>
        /// Limits the count to 1–16, limits right targets to i+1..miNBox+1 and wrong targets to
        /// 1..miNBox+1, and clamps a delay only when its target is an existing box.
        /// </summary>
        private void CheckIntegrity()
        {
            // wegen InRange:
            mCurSys.miNBox = gV.MinMaxInt(mCurSys.miNBox, 1, 16);

            for (var i = 1; i <= mCurSys.miNBox; i++)
            {
                // E.g. box 3 of 4 with a right target of 2 becomes 4.
                mCurSys.miRBox[i] = gV.MinMaxInt(mCurSys.miRBox[i], i + 1, mCurSys.miNBox + 1);
                mCurSys.miWBox[i] = gV.MinMaxInt(mCurSys.miWBox[i], 1, mCurSys.miNBox + 1);
                if (mCurSys.miRBox[i] <= mCurSys.miNBox)
                    mCurSys.mfRDelay[i] = gV.MinMaxSng(mCurSys.mfRDelay[i], mfBoxDelayMin[(int)meCurSysType], mfBoxDelayMax[(int)meCurSysType]);
                if (mCurSys.miWBox[i] <= mCurSys.miNBox)
                    mCurSys.mfWDelay[i] = gV.MinMaxSng(mCurSys.mfWDelay[i], mfBoxDelayMin[(int)meCurSysType], mfBoxDelayMax[(int)meCurSysType]);
            }
        }

        /// <summary>
        /// Draws only the graph of the current type, and nothing before New2 has set the graph
        /// objects.
        /// </summary>
        public void PicBox_Paint(Graphics g) // Grafik des Lernens oder des Tutoriums
        {
            switch (meCurSysType)
            {
                case gM.nSysType.Learn:
                    if (mGraphUILearn != null && mGraphState != null)
                        mGraphUILearn.Paint(mSession, g, mGraphState, mCurSys);
                    break;
                case gM.nSysType.Tut:
                    if (mGraphUITut != null && mGraphState != null)
                        mGraphUITut.Paint(mSession, g, mGraphState, mCurSys);
                    break;
            }
        }

        public bool BoxCountChanged(int viNewBoxCount)
        {
            // Counts outside 1–16 return false and leave the system unchanged.
            if (viNewBoxCount < 1 || viNewBoxCount > 16)
            {
                return false;
            }

            // Grows one box at a time, so each new box is estimated from the boxes before it;
            // going from 3 to 5 calls AddBox twice.
            while (viNewBoxCount > mCurSys.miNBox)
            {
                AddBox();
            }

            // Flächen abbauen
            mCurSys.miNBox = viNewBoxCount;

            // After a shrink, this pulls targets back in range, e.g. from 5 boxes to 3 a target of
            // 5 becomes 4.
            CheckIntegrity(); // wegen InRange

            return true;
        }

        /// <summary>
        /// Like CurSysChanged but without clamping miCurBox; RefreshText does that.
        /// </summary>
        public void RefreshForm2(int viSys) // AFTER Edit / NewSys
        {
            miCurSysIndex = viSys;
            mCurSys.CopyFrom(mCurSystems.mSys[miCurSysIndex]);
        }

        public void RefreshText()
        {
            miCurBox = gV.MinMaxInt(miCurBox, 1, mCurSys.miNBox);
        }

        public void RefreshGraph()
        {
            // Grafik bei geänderter Flächenanzahl neu initialisieren
            if (!mGraphUILearn.Matches(mCurSys.miNBox) || !mGraphUITut.Matches(mCurSys.miNBox))
            {
                mGraphUILearn.Init(mSession, gM.nSysType.Learn, mCurSys.miNBox, true, false, 3, false);
                mGraphUITut.Init(mSession, gM.nSysType.Tut, mCurSys.miNBox, true, false, 3, false);
            }

            // voraussichtl. Geschwindigkeit schätzen lt. der angezeigten Delays
            mGraphState.Estimate(mCurSys, meCurSysType, false, false, // Simul-Stufe wird auf 1 gesetzt
                meCurSysType == gM.nSysType.Learn ? 25f : 25f,
                24f);

            // Clears any highlight, then shows the new estimate and redraws both graphs.
            mGraphState.NoHighlight();
            mGraphState.Visible = true;

            mGraphUILearn.PicInvalidate();
            mGraphUITut.PicInvalidate();
        }
    }
}
