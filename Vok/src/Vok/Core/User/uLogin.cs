/*
 * Drives the login dialog for a normal login and for adding a second player from a memo game.
 * PrepareShow stores the arguments and starts a background update check. The dialog then calls
 * EnterUser2 to resolve a shortcut, EnterPassword2 if a password is required, IsLoginAllowed for
 * the licence check, and AcceptUser2 to hand the user over. In memo mode the result goes to
 * ResultMemo instead of the session, licence checks are skipped, and the last-user record is left
 * unchanged. The user being logged in is held in mUser only until AcceptUser2 or a failed licence
 * check clears it.
 */
using System;
using System.IO;
using Vok.Core.Access;
using Vok.Core.Online;

namespace Vok.Core.User {
    public class uLogin {
        public class cLoginResult {
            internal string msUserName;
            internal string msUserShortcut;
            internal cLoginResult(string vsUserName, string vsUserShortcut) {
                msUserName = vsUserName;
                msUserShortcut = vsUserShortcut;
            }
        }

        public enum nEnterUserResult {
            Err = -1,
            PasswordRequired = 1,
            Accepted = 2,
            NewUser = 3,
            /// <summary>
            /// With no explicit values, Memo becomes 4 and Other becomes 5, continuing from NewUser
            /// = 3.
            /// </summary>
            Memo, // Memo-Mitspieler noch nicht bekannt
            Other
        }

        public enum nResult {
            Success,
            CreateNewUser,
            ShutDown
        }

        public abstract class cShowArgs {
            public bool FromMemo { get; private set; }
            public bool SuggestUser { get; private set; }
            protected cShowArgs(bool vbSuggestUser, bool vbFromMemo) {
                FromMemo = vbFromMemo;
                SuggestUser = vbSuggestUser;
            }
        }
        public class cShowArgsNormal : cShowArgs {
            internal cShowArgsNormal(bool vbSuggestUser) : base(vbSuggestUser, false) { }
        }
        public class cShowArgsMemo : cShowArgs {
            internal cShowArgsMemo() : base(false, true) { }
        }

        public enum nEnterPasswordResult {
            WrongCanRetry = -1,
            WrongNoRetry = -2,
            Accepted = 1
        }

        private cSession mSession;
        private cUI mUI;
        private Vok.Core.Online.cUpdateCheck mUpdateCheck = new Vok.Core.Online.cUpdateCheck();
        private cShowArgs mShowArgs;
        private bool mbFromMemo;
        /// <summary>
        /// Set to 3 when EnterUser2 finds a password-protected user. Each wrong password lowers it
        /// by one.
        /// </summary>
        private int miPswRetry; // Eingabeversuche des Passworts

        private cLastUser mLastUser;
        private cUser mUser;

        private nResult meResult;
        /// <summary>
        /// Stays null until a memo login is accepted or cancelled. PrepareShow for memo resets it,
        /// so a caller can tell whether a result is pending.
        /// </summary>
        private cLoginResult mResultMemo; // null=nicht aufgerufen, order Result


        public Online.cUpdateCheck UpdateCheck {
            get {
                return mUpdateCheck;
            }
        }

        public nResult Result {
            get {
                return meResult;
            }
        }
        public cLoginResult ResultMemo {
            get {
                return mResultMemo;
            }
        }

        public uLogin(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;

            mLastUser = new cLastUser();
        }

        public void New2() {
            mSession.mNotify.Frame_mbLoginLoaded = true;
        }

        public void PrepareShow(cShowArgsNormal vArgs) {
            PrepareShowCommon(vArgs);
        }
        public void PrepareShow(cShowArgsMemo vArgs) {
            mResultMemo = null;
            PrepareShowCommon(vArgs);
        }
        /// <summary>
        /// Both overloads end here. A background download of update information starts only if no
        /// local update information was found and access rules allow loading.
        /// </summary>
        private void PrepareShowCommon(cShowArgs vArgs) {
            mShowArgs = vArgs;
            mbFromMemo = vArgs.FromMemo;

            cUpdateCheck.nLocalUpdateInfoState eUDFI = mUpdateCheck.CheckForLocalUpdateInfos(mUI);
            if (eUDFI != cUpdateCheck.nLocalUpdateInfoState.Found) {
                if(gM.mAccess.AllowUpdateLoad(false, mUI)) {
                    mUpdateCheck.LoadUpdateInfoAsync(mUI);
                }
            }
        }

        public void EndShowLogin() {
            mUpdateCheck.Cancel();
        }


        /// <summary>
        /// Turns each user directory path into its bare name and sorts the names, so the list shows
        /// the user shortcuts in order.
        /// </summary>
        public string[] UserNames() {
            string[] userDirs = Directory.GetDirectories(gM.mInstallInfo.msDiryUser);
            if (userDirs != null) {
                if (userDirs.Length != 0) {
                    for (int di = 0; di < userDirs.Length; di++) {
                        userDirs[di] = gIO.FileOf(userDirs[di]);
                    }
                    Array.Sort(userDirs);
                }
            }
            return userDirs;
        }

        /// <summary>
        /// Uses the stored last user if it appears in the given list. Otherwise it falls back to
        /// the install's first user, and then to "anonym".
        /// </summary>
        public string SuggestedUserName(string[] vsUserNamesInList) {
            if (!mShowArgs.SuggestUser) {
                return "";
            }

            mLastUser.Load(gM.mInstallInfo, true, mUI);
            string sSuggestedUser = mLastUser.msShortcut;

            if (String.IsNullOrEmpty(sSuggestedUser) || !gV.StrArrayContains(vsUserNamesInList, sSuggestedUser, true)) {
                sSuggestedUser = gM.mInstallInfo.NameOfFirstUser;
                if (String.IsNullOrEmpty(sSuggestedUser)) {
                    sSuggestedUser = "anonym";
                }
            }

            return sSuggestedUser;
        }

        public void UIChanged2() {
            mUI = mSession.mUI;


        }


        public void CreateNewMemoUser(string vsUser) {
            mUser = new cUser(gM.mInstallInfo);
            mUser.msName = vsUser;
            mUser.Shortcut = "*";
        }

        public void CancelMemo() {
            mResultMemo = new cLoginResult("", "");
        }

        public bool CanCreateNewUser(bool vbShowMessage) {
            return gM.mAccess.AllowsNewUser(vbShowMessage, mUI);
        }

        public void CmdNewUser() {
            meResult = nResult.CreateNewUser;
        }

        public void Form_FormClosing() {
            meResult = nResult.ShutDown;
        }


        /// <summary>
        /// An empty shortcut, or an unknown one outside memo mode, leads to creating a new user. An
        /// existing user file must be writable and must load with a non-empty shortcut, or the
        /// result is Err. "anonym" is accepted even without a file, using default options loaded
        /// from the install configuration. In memo mode an unknown shortcut shows a hint and
        /// returns Err.
        /// </summary>
        public nEnterUserResult EnterUser2(string vsShortcut) {
            if (String.IsNullOrEmpty(vsShortcut)) {
                meResult = nResult.CreateNewUser;
                if (mbFromMemo) {
                    return nEnterUserResult.Memo;
                } else {
                    return nEnterUserResult.NewUser;
                }
            }

            string sUserFilePath = gIO.PthCombine(gIO.DiryCombine(gM.mInstallInfo.msDiryUser, vsShortcut, cInstallInfo.FolderNameData(gM.nVersion.V6)), cFile.FileName(gM.nVersion.V6, cFile.nType.User));
            if (gIO.FileExists(sUserFilePath)) {
                if (!gIO.HasWriteAccess(sUserFilePath)) {
                    gM.mInstallInfo.ShowLoginWriteAccessErrorMsg(sUserFilePath, mUI);
                    return nEnterUserResult.Err;
                }

                mUser = new cUser(gM.mInstallInfo, vsShortcut, true, true, mUI); // brauche auch die Sprache wegen Gruppe
                if (String.IsNullOrEmpty(mUser.Shortcut)) {
                    return nEnterUserResult.Err;
                }

                if (mUser.PasswordExists) {
                    miPswRetry = 3;
                    return nEnterUserResult.PasswordRequired;
                }
                return nEnterUserResult.Accepted;
            }

            // anonym ist immer da, auch wenn Löschen erzwungen wird
            if (vsShortcut == "anonym") {
                // beim Login von anonym und Neuanlage den Datenbestand aus *.cfg nehmen
                mSession.mTrainOpt.Load(mUI, gM.mInstallInfo, null);
                mSession.mWinOpt.Load(mUI, gM.mInstallInfo);

                mUser = new cUser(gM.mInstallInfo, "anonym", "anonym", "", gM.mInstallInfo.mUIDefaultIsoLang, cShow.nLevel.L3, "");
                return nEnterUserResult.Accepted;

            } else {
                if (mbFromMemo) {
                    string sMsg = mUI.Res(2125, "Ein Anwender mit diesem Kürzel ist dem+V+trainer noch nicht bekannt.") + " ";
                    sMsg += mUI.Res(2126, "Wenn Sie dennoch mitspielen möchten, klicken Sie bitte auf die Schaltfläche 'Mitspieler hat kein Kürzel'!");
                    mUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return nEnterUserResult.Err;
                }
                meResult = nResult.CreateNewUser;
                return nEnterUserResult.NewUser;
            }
        }


        /// <summary>
        /// The third wrong password records the failure time and saves the user. The info view's
        /// FormShown2 later shows that time as a notice once it is more than five minutes old.
        /// </summary>
        public nEnterPasswordResult EnterPassword2(string vsPassword) {
            if (mUser.PasswordMatch(vsPassword)) {
                return nEnterPasswordResult.Accepted;
            }

            mUI.MsgBoxWithProgramTitle(mUI.Res(2129, "Falsches Passwort!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.Warning);

            miPswRetry--;
            if (miPswRetry > 0) {
                return nEnterPasswordResult.WrongCanRetry;
            }

            mUser.mtLastLoginFail = DateTime.Now;
            mSession.SaveUser(mUser);

            return nEnterPasswordResult.WrongNoRetry;
        }

        /// <returns>true: weiter mit login (Kein neues Passwort muss gesetzt werden)</returns>
        public bool IsLoginAllowed() {
            if (mbFromMemo) {
                return true;
            }

            // A failed licence login disposes and drops the pending user, so a new EnterUser2 is
            // needed before trying again.
            gM.mLicence.NewUser(mUI);

            gM.mLicence.LoadLangTable(gM.nVersion.V6, mUI);
            if (!gM.mLicence.Login(cLicence.nLicLang.Sum, true, false, false, false, mUser.miID, mUser, mUI)) {
                mUser.Dispose();
                mUser = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The check is on the show arguments, so a memo login never overwrites the remembered
        /// normal user.
        /// </summary>
        public void SaveLastUser(string vsUser) {
            if (mShowArgs.FromMemo) {
                return;
            }

            mLastUser.msShortcut = vsUser;
            mLastUser.Save(gM.mInstallInfo);
        }

        /// <summary>
        /// The user is handed off to either the memo result or the session, and then released here
        /// so this dialog no longer holds it.
        /// </summary>
        public void AcceptUser2() {
            if (mbFromMemo) {
                mResultMemo = new cLoginResult(mUser.msName, mUser.Shortcut);
            } else {
                mSession.User = mUser;
            }
            mUser = null;

            meResult = nResult.Success;
        }

        /// <returns>true=die bisher benutzte login-Abfrage kann verwendet werden</returns>
        public bool IsLoginReallowed() {

            // Without a session user, or with one that has an empty shortcut, the licence tick
            // runs with its first argument set to true and user ID 0 or the user's ID. The result
            // also requires that New2 has marked the login frame as loaded.
            bool bSessionOk = false;
            if (mSession.mUser == null) {
                bSessionOk = gM.mLicence.TimerTick(true, 0, mUI);
            } else {
                bSessionOk = gM.mLicence.TimerTick(String.IsNullOrEmpty(mSession.mUser.Shortcut), mSession.mUser.miID, mUI);
            }

            return bSessionOk && mSession.mNotify.Frame_mbLoginLoaded;
        }

        /// <summary>
        /// Reuses the update information from the background check if an update is available and
        /// the information is current. Otherwise it loads synchronously under an hourglass cursor
        /// and returns null if nothing could be loaded.
        /// </summary>
        public uUpdateLoad.cShowArgs WUpdateLoadShowArgs() {
            if(mUpdateCheck.IsUpdateAvailable && !mUpdateCheck.IsUpdateInfoOutdated) {
                return new uUpdateLoad.cShowArgs(mUpdateCheck.UpdateInfo);
            } else {
                gM.OS.CursorSetHourglass();
                mUpdateCheck.LoadUpdateInfoSync(mUI);
                gM.OS.CursorSetDefault();
                if(mUpdateCheck.UpdateInfo == null) {
                    return null;
                } else {
                    return new uUpdateLoad.cShowArgs(mUpdateCheck.UpdateInfo);
                }
            }
        }
    }
}
