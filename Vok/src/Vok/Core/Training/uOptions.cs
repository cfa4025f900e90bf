/*
 * Backs the training options dialog around the session's mTrainOpt. PrepareShow and Cancel2 reload
 * it from storage, OK2 saves it to the personal location, and ConfirmSetPrefs reloads it without a
 * user after the user agrees. It also imports personal music files into the user's Data_Mid folder
 * and deletes them. It asks for confirmation before a speech recognizer test and reports after it,
 * records the noise level for a microphone, and gives display names for speech languages.
 */
using System;

#region --------------------------------------------------------------------------------
// User control options
#endregion --------------------------------------------------------------------------------

namespace Vok.Core.Training
{
    public class uOptions
    {

        #region -------- main

        //= main
        private cSession mSession;
        private readonly cUI mUI;

        public uOptions(cSession vSession) 
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }


        public void New2() { }

        public void PrepareShow(cShowArgs vArgs)
        {
            // Reloading on every show discards changes left over from an earlier, cancelled visit.
            mSession.mTrainOpt.Load(mUI, gM.mInstallInfo, mSession.mUser);
        }

        public string AddMusicFile()
        {
            string sFullMp3Pfn = "";
            try
            {
                string sstartDir = mSession.mWinOpt.mOptions.msMusicImportDiry;
                // A remembered folder that is empty or no longer exists is passed on as null.
                if (String.IsNullOrEmpty(sstartDir) || !gIO.DiryExists(sstartDir)) sstartDir = null;

                // ~1 and ~2 in the filter are replaced by the two localized captions, giving one
                // entry for mid, wav and mp3 files and one for all files.
                string sFilter = gV.Tx("~1 (*.mid; *.wav; *.mp3)|*.mid;*.wav;*.mp3|~2 (*.*)|*.*", mUI.Res(2626, "Unterstützte Formate {{anzeigen}}"), mUI.Res(2627, "Alle Dateien {{anzeigen}}"));
                cOS.cOpenFileDialogResult vResult = gM.OS.ShowOpenFileDialog(mUI.Res(2625, "Musikstück importieren"), sstartDir, "", ".mid", sFilter, 0, true, true, false);
                // Cancel and a path without a file name return null silently; a missing file shows
                // a message first.
                if (!vResult.OK) { return null; } // Cancel

                sFullMp3Pfn = vResult.FileName;
                gIO.cPth vPth = gIO.SplitPth(sFullMp3Pfn);
                if (String.IsNullOrEmpty(vPth.msFile)) { return null; }

                if (!gIO.FileExists(vPth.Pth))
                {
                    mUI.MsgBoxWithProgramTitle(mUI.Res(2628, "Datei konnte nicht gefunden werden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return null;
                }

                // The folder is remembered before copying, so it is kept even when the copy below
                // fails.
                mSession.mWinOpt.mOptions.msMusicImportDiry = vPth.msDiry;
                string sSourceDiry = mSession.mUser.Diry(cFile.nFolder.Data_Mid);
                string v_pszName = vPth.msFile;
                gIO.CreateDiry(sSourceDiry);
                // A negative copy result is turned into an exception, so it reaches the common
                // error report below and the method returns null.
                if (gIO.SecureFileCopy(vPth.Pth, gIO.PthCombine(sSourceDiry, v_pszName)) < 0)
                {
                    throw new ApplicationException();
                }
                // Returns whatever AddPrivateFile gives back for the copy in the user's folder.
                return mSession.mMusic.AddPrivateFile(sSourceDiry, v_pszName, true);
            }
            catch (Exception Ex)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, Ex, sFullMp3Pfn, "");
            }

            return null;
        }


        public void Cancel2()
        {
            mSession.mTrainOpt.Load(mUI, gM.mInstallInfo, mSession.mUser);
        }


        public void OK2()
        {
            mSession.mTrainOpt.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser, mUI);
        }

        public bool ConfirmSetPrefs()
        {
            string sMsg = mUI.Res(2629, "Diese Funktion setzt alle Optionen auf ihren Grundzustand zurück.") + " ";
            sMsg = sMsg + mUI.Res(2630, "Alle eventuellen Änderungen, die Sie eingestellt haben, gehen dabei verloren.") + " ";
            sMsg = sMsg + mUI.Res(2631, "Möchten Sie die Funktion wirklich ausführen?");
            // Only Yes resets; the preselected button is the third one.
            if (gM.OS.MsgBox(sMsg, mUI.Res(2632, "Warnung"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes)
            {
                // Loading with a null user replaces the current options in memory; nothing is
                // written until OK2.
                mSession.mTrainOpt.Load(mUI, gM.mInstallInfo, null);
                return true;
            }
            return false;
        }


        public bool DeleteMusicFile(int vjIndex, string vsItem)
        {
            // A negative index returns false before asking. vsItem serves both as the title shown
            // and as the file name passed to DeletePrivateFile.
            if (vjIndex < 0) { return false; }

            string sMsg = gV.Tx(mUI.Res(2655, "Sind Sie sicher, dass Sie den Titel '~1' {{aus der Liste der Musikstücke}} löschen möchten?"), vsItem);
            if (gM.OS.MsgBox(sMsg, mUI.Res(2656, "Persönlichen Musiktitel löschen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) { return false; }

            return mSession.mMusic.DeletePrivateFile(mSession.mUser.Diry(cFile.nFolder.Data_Mid), vsItem);
        }



        public bool ConfirmHapiTest(string vsPth)
        {
            // When gV.Confirm(false) is true, the test is refused without a prompt and reported as
            // an unexpected case.
            if (gV.Confirm(false))
            {
                gM.UnexpectedCase("");
                return false;
            }

            string sMsg = mUI.Res(7990, "Falls es auf Ihrem System im Zusammenhang mit der Spracherkennung zu Abstürzen kommt, können Sie mit dieser Funktion einen Spracherkenner-Test durchführen.");
            sMsg = sMsg + "\r\n\r\n" + gV.Tx(mUI.Res(7991, "Die Testergebnisse werden dabei in der Datei '~1' zusammengestellt."), vsPth);
            sMsg = sMsg + "\r\n\r\n" + mUI.Res(7992, "Möchten Sie den Test jetzt durchführen?");
            return gM.OS.MsgBox(sMsg, mUI.Res(7993, "Spracherkenner testen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes;
        }


        public void ShowHapiTestResult(string vsPth)
        {
            string sMsg = gV.Tx(mUI.Res(7994, "Test beendet. Der Testbericht wurde in die Datei '~1' gespeichert."), vsPth, Online.cUrl.TestResultEMail);
            sMsg = sMsg + "\r\n\r\n" + gV.Tx(mUI.Res(7995, "Soll der Testbericht in die Zwischenablage kopiert und eine E-Mail an '~1' geöffnet werden?"), Online.cUrl.TestResultEMail);
            sMsg = sMsg + "\r\n\r\n" + mUI.Res(7996, "(Sie können den Testbericht dann mit dem Menü 'Bearbeiten / Einfügen' (= Tastenkombination Strg + V) in die E-Mail übertragen.)");
            if (gM.OS.MsgBox(sMsg, mUI.Res(7997, "E-Mail erstellen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) == cOS.DialogResult.Yes)
            {
                // On Yes, the report file is read as UTF-8 and put on the clipboard, and a mailto
                // link is opened through the system's default handler.
                string sReport = System.IO.File.ReadAllText(vsPth, System.Text.Encoding.UTF8);
                gM.OS.ClipboardSetText(sReport);
                System.Diagnostics.Process.Start("mailto:" + Online.cUrl.TestResultEMail);
            }
        }


        public float CmdRecordNoise(float vfNoiseCur, string vsMicrophone)
        {
            // Passes the current level and the microphone to cWavRecording.RecordNoise and returns
            // its result.
            return Vok.Core.Med.Wav.cWavRecording.RecordNoise(mSession, vfNoiseCur, vsMicrophone, false);
        }


        public string HapiLangName(gM.nHapiLang veLang)
        {
            switch (veLang)
            {
                case gM.nHapiLang.GE: return mUI.Res(2635, "Deutsch");
                case gM.nHapiLang.UK: return mUI.Res(2636, "Englisch (UK)");
                case gM.nHapiLang.US: return mUI.Res(2637, "Englisch (USA)");
                case gM.nHapiLang.FR: return mUI.Res(2638, "Französisch");
                case gM.nHapiLang.IT: return mUI.Res(2639, "Italienisch");
                case gM.nHapiLang.SP: return mUI.Res(2640, "Spanisch");
                // None maps quietly to an empty name, while any other unlisted value is reported
                // as unexpected and also yields an empty string.
                case gM.nHapiLang.None: return "";
                default: gM.UnexpectedCase(""); return "";
            }
        }

        #endregion --------------------------------------------------------------------------------

        #region -------- public classes

        //= public classes

        public class cShowArgs
        {
            internal bool mbFromFrame { get; private set; }
            internal cShowArgs(bool vbFromFrame) { mbFromFrame = vbFromFrame; }
        }

        #endregion --------------------------------------------------------------------------------

    }
}
