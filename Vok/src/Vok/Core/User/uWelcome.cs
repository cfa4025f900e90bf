/*
 * Drives the welcome screens shown before a user is logged in: the first-start update check and
 * download, the offer to convert data from older versions, login of existing users and creation of
 * new ones. PrepareShow resets the session user, reads the user list and picks the first screen,
 * and the Cmd methods called by the UI then move between screens. Each screen change goes through
 * the private CurScreen setter, which calls the ScreenChanged delegate given to the constructor. A
 * login ends in AcceptUser, and a new user ends in CmdCreateNewUser; both give the user to the
 * session. cAccountStatusUI is a separate abstract UI contract with a dispose method and two label
 * setters.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Frame;
using Vok.Core.Info;
using Vok.Core.Lang;
using Vok.Core.Online;
using Vok.Core.Upgrade;
using Vok.Core.UI;

namespace Vok.Core.User
{
    /// <summary>Welcome screen logic: first start update check, conversion of older versions, user login and creation of new users.</summary>
    public class uWelcome : IuFrameChildWelcome, IuFrameChild
    {
        //////constants, enum   ////////// 

        private const double mdFIRST_UPDATE_CHECK_TIME_MAX_s = 15;

        /// <summary>
        /// Screens the welcome frame can show; CurScreen holds one of them.
        /// </summary>
        public enum nScreen
        {
            FirstUpdateCheck,
            FirstUpdateAvailable,
            UpdateLoad,
            ConvertAvailable,
            UserName,   //introduction Welcome user
            UserPassword,  // user login data
            NewUser
        }
        /// <summary>
        /// Result of CheckUserName: Empty when nothing is left after CorrectUserName, Exists when
        /// the name clashes with a listed name or shortcut or an existing user folder, and Valid
        /// otherwise.
        /// </summary>
        public enum nUserName
        {
            Empty,
            Exists,
            Valid
        }

        //////Delegate events   ////////// 

        public delegate void ScreenChanged();

        /// <summary>
        /// Outcomes of CmdLogin and AcceptUser; only Success leaves a user set on the session, and
        /// PasswordRequired and WrongPasswordRetry leave the password screen showing.
        /// </summary>
        public enum nLoginResult
        {
            UserShortcutMissing,
            UserUnknown,
            NoWriteAccess,
            LoadError,
            PasswordRequired,
            WrongPasswordNoRetry,
            WrongPasswordRetry,
            NoLicence,
            Success
        }

        /// <summary>
        /// Carries no data; the internal constructor means only code in this assembly can create
        /// it, PrepareShow stores it and Cancel2 clears it.
        /// </summary>
        public class cShowArgs
        {
            internal cShowArgs()
            {
            }
        }

        //////misc. variables   ////////// 

        private ScreenChanged mdelScreenChanged;

        private cSession mSession;
        private cUI mCurUI;

        private cShowArgs mShowArgs;

        private nScreen meCurScreen;
        /// <summary>
        /// Update checker shared by PrepareShow, the first-start check screen and CmdInstallUpdate;
        /// its elapsed time feeds FirstUpdateInfoProgress.
        /// </summary>
        private cUpdateCheck mUpdateCheck = new cUpdateCheck();

        /// <summary>
        /// Cache for VersionAtLastLogin; -1 means not yet loaded, so the last-user file is read for
        /// this value at most once per instance.
        /// </summary>
        private int miVersionAtLastLogin = -1;


        /// <summary>
        /// Kept in a field so CmdSkipUpdate can cancel a running download; set back to null after
        /// DownloadFile returns normally.
        /// </summary>
        private cDownload mDownload;


        // ---------------- Convert
        private bool mbSuggestConvert;
        /// <summary>
        /// Version the convert screen offers by default: V5 unless PrepareShow found an older
        /// installation, which then sets its version here.
        /// </summary>
        private gM.nVersion meConvertVersion;
        /// <summary>
        /// True only when an older installation was actually found, unlike mbSuggestConvert, which
        /// is set on every first start.
        /// </summary>
        private bool mbOldVersionFound;


        // ---------------- Users
        private bool mbNetworkClient;

        /// <summary>
        /// Set by every CalcUsers call and exposed through RefreshUserNames.
        /// </summary>
        private bool mbRefreshUserNames;
        /// <summary>
        /// Filled by CalcUsers from the user folder; stays empty for a network client.
        /// </summary>
        private cWelcomeUsers mUsers = new cWelcomeUsers();

        /// <summary>
        /// User being logged in: loaded by CmdLogin, kept while the password screen is shown, and
        /// given to the session by AcceptUser, which then clears this field.
        /// </summary>
        private cUser mUser;
        /// <summary>
        /// Password attempts left; set to 3 when the password screen opens and decreased on each
        /// wrong password.
        /// </summary>
        private int miPswRetry;


        //////constructors, initialize, finalize   ////////// 

        public uWelcome(cSession vSession, ScreenChanged vdelScreenChanged)
        {
            mSession = vSession;
            // Taken from the session here, but it can be replaced later through UserInterface.
            mCurUI = mSession.mUI;
            mdelScreenChanged = vdelScreenChanged;
        }

        //////interface uFrame   ////////// 

        public void New2()
        {
        }

        /// <summary>
        /// Checks run in a fixed order: update check screen, then convert offer, then login or new
        /// user; the first screen chosen returns at once.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;

            // Clears any logged-in user so the welcome screen starts logged out; IsLoginAllowed
            // then takes its no-user branch.
            mSession.User = null;

            // Must be set before CalcUsers and the first HasUsers read, since both depend on it.
            mbNetworkClient = gM.mInstallInfo.mbNetworkClient;
            CalcUsers();

            // finish update only if available
            cUpdateCheck.nLocalUpdateInfoState eLocalUpdateState = mUpdateCheck.CheckForLocalUpdateInfos(mCurUI);

            // First start means the user list is empty and this is not a network client, e.g. a
            // local install whose user folder has no readable users.
            bool bFirstStart = !HasUsers && !mbNetworkClient;

            // allow convert from old versions
            mbSuggestConvert = false;
            if (bFirstStart)
            {
                // Convert is suggested on every first start, even if the search below finds
                // nothing; V5 is then the default version offered.
                mbSuggestConvert = true; meConvertVersion = gM.nVersion.V5;
                // Searches from version 5 down to 1, so the newest installed older version wins
                // and the break stops at the first hit.
                for (int iVersion = 5; iVersion >= 1; iVersion--)
                {
                    gM.nVersion eVersion = (gM.nVersion)iVersion;
                    if (IsOldVersionInstalled(eVersion))
                    {
                        mbSuggestConvert = true; meConvertVersion = eVersion; mbOldVersionFound = true; break;
                    }
                }
            }

            // - load update if possible
            if (eLocalUpdateState != cUpdateCheck.nLocalUpdateInfoState.Found && gM.mAccess.AllowUpdateLoad(false, null))
            {
                // Starts loading update info in the background when no local update info was found
                // and access allows it.
                mUpdateCheck.LoadUpdateInfoAsync(mCurUI);
            }

            // on first start: check whether update available
            if (bFirstStart && gM.mAccess.SuggestUpdateAtFirstStart && eLocalUpdateState == cUpdateCheck.nLocalUpdateInfoState.Missing && gM.mInstallInfo.HasWriteAccessForUpdates())
            {
                // The update check screen needs a first start, the access setting, no local update
                // info at all and write access for updates; the UI later calls UpdateCheckDone.
                CurScreen = nScreen.FirstUpdateCheck; return;
            }

            // suggest conversion
            if (bFirstStart && gM.mAccess.OfferConvertAtFirstStart && mbSuggestConvert)
            {
                CurScreen = nScreen.ConvertAvailable; return;
            }

            // login interface      
            ShowLoginOrNewUser();
        }

        public string Title => ProgramTitle;


        /// <summary>
        /// Network clients count as having users although CalcUsers leaves their list empty, so
        /// they skip the new-user screen.
        /// </summary>
        public bool HasUsers => mbNetworkClient || mUsers.Count > 0;

        public bool RefreshUserNames => mbRefreshUserNames;
        public bool UserListVisible => !mbNetworkClient;
        public cWelcomeUser[] Users => mUsers.SortedItems;
        public int IndexOfMostCurrentUser => mUsers.IndexOfMostCurrentUser;





        public cUpdateCheck UpdateCheck => mUpdateCheck;
        public double FirstUpdateElapsedTime_s => mUpdateCheck.ElapsedTime_s;
        /// <summary>
        /// Share of the 15 second first-check limit used, as a percent capped at 100: 6 seconds
        /// gives 40, and 20 seconds gives 100.
        /// </summary>
        public double FirstUpdateInfoProgress => Math.Min((FirstUpdateElapsedTime_s / mdFIRST_UPDATE_CHECK_TIME_MAX_s) * 100d, 100d);



        public string ProgramTitle
        {
            get
            {
                // Formats the installation's program title and a version string into one title
                // text.
                string sReturn = gV.Tx("~1 ~2"
                    , gM.mInstallInfo.ProgramTitle(false, false, gM.mAccess, mCurUI)
                    , cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSub, 1));
                return sReturn;
            }
        }
        public void Cancel2()
        {
            // Cancelling the update check here also covers background loading started by
            // PrepareShow.
            mShowArgs = null;
            mUpdateCheck.Cancel();
        }

        public nScreen CurScreen
        {
            get => meCurScreen;
            // Only this class can change the screen, and every assignment, even to the same
            // screen, invokes the delegate when one was given.
            private set
            {
                meCurScreen = value;
                // notify listener that current display state changed
                if (mdelScreenChanged != null) mdelScreenChanged.Invoke();
            }
        }

        public cHelp.nTopic CurHelpTopic => HelpTopic(meCurScreen);

        /// <summary>
        /// Each screen has its own help topic; an unknown value is reported as unexpected and falls
        /// back to the user-name topic.
        /// </summary>
        private cHelp.nTopic HelpTopic(nScreen veScreen)
        {
            switch (veScreen)
            {
                case nScreen.FirstUpdateCheck:
                    return cHelp.nTopic.Welcome_FirstUpdateCheck;
                case nScreen.FirstUpdateAvailable:
                    return cHelp.nTopic.Welcome_FirstUpdateAvailable;
                case nScreen.UpdateLoad:
                    return cHelp.nTopic.Welcome_UpdateLoad;
                case nScreen.ConvertAvailable:
                    return cHelp.nTopic.Welcome_ConvertAvailable;

                case nScreen.UserName:
                    return cHelp.nTopic.Welcome_UserName;
                case nScreen.UserPassword:
                    return cHelp.nTopic.Welcome_UserPassword;
                case nScreen.NewUser:
                    return cHelp.nTopic.Welcome_NewUser;

                default:
                    gM.UnexpectedCase(""); return cHelp.nTopic.Welcome_UserName;
            }
        }




        private void ShowLoginOrNewUser()
        {
            // show login data if necessary
            CurScreen = HasUsers ? nScreen.UserName : nScreen.NewUser;
        }

        //////UI events and management   ////////// 

        private bool DiryContainsFolders(string vsDiry)
        {
            // A missing folder gives false, so callers can probe the paths of versions that were
            // never installed.
            if (!gIO.DiryExists(vsDiry)) return false;
            string[] sSubDiries = Directory.GetDirectories(vsDiry);
            return sSubDiries != null && sSubDiries.Length > 0;
        }

        /// <summary>
        /// Called once the first update check ends: an available update shows the offer screen, and
        /// otherwise the flow goes on as if the update had been skipped.
        /// </summary>
        public void UpdateCheckDone()
        {
            if (mUpdateCheck.IsUpdateAvailable)
            {
                CurScreen = nScreen.FirstUpdateAvailable;
            }
            else
            {
                CmdSkipUpdate();
            }
        }

        /// <summary>
        /// Downloads the update setup to the temp folder, runs it and exits the program; every
        /// failure path ends in CmdSkipUpdate so the user reaches the next screen.
        /// </summary>
        public void CmdInstallUpdate(cProgressUI vProgress)
        {
            // If access refuses update loading, the update is skipped at once.
            if (!gM.mAccess.AllowUpdateLoad(true, mCurUI))
            {
                CmdSkipUpdate(); return;
            }

            // - show processbar
            vProgress.Value = 0;
            CurScreen = nScreen.UpdateLoad;

            // Loads the update info synchronously; a null result is reported as unexpected and the
            // update is skipped.
            cUpdateInfo pUpdateInfo = mUpdateCheck.LoadUpdateInfoSync(mCurUI);
            if (pUpdateInfo == null)
            {
                gM.UnexpectedCase("");
                CmdSkipUpdate();
                return;
            }

            // - create setup file temp name
            string sFileTempPth = gIO.PthCombine(Path.GetTempPath(), mUpdateCheck.UpdateInfo.FileName);
            // Deletes an old file of the same name, so the existence check after the download can
            // only see the new file.
            if (gIO.FileExists(sFileTempPth)) gIO.SecureKill(sFileTempPth);
            // -2 marks failure; any negative result counts as failure below, and only -1 leaves
            // out the error message.
            long lBytesDownloaded = -2;

            try
            {
                mDownload = new cDownload();
                lBytesDownloaded = mDownload.DownloadFile(pUpdateInfo.Url, sFileTempPth, vProgress, null);
                mDownload.Dispose();
                mDownload = null;

            }
            catch (Exception ex)
            {
                // An exception resets the result to -2, so it is handled as a failure and the
                // error message is shown.
                lBytesDownloaded = -2;
                gM.UnexpectedCase(ex.Message);
            }

            // if anything failed or was canceld
            if (lBytesDownloaded < 0 || !gIO.FileExists(sFileTempPth))
            {
                if (lBytesDownloaded != -1)
                {
                    mCurUI.MsgBoxWithProgramTitle(mCurUI.Res(10004, "Fehler{{error}} beim Download. Das Update konnte nicht gestartet werden."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                }
                CmdSkipUpdate();
                return;
            }

            // at successful complete DL: start setup file and exit
            string sSetupPthName = gIO.WithDirSep(gM.mInstallInfo.AppDiryLocal());
            // Runs the downloaded setup with parameters built from the local application folder
            // plus a trailing separator, then exits the program.
            Process.Start(sFileTempPth, pUpdateInfo.ProcessStartParams(sSetupPthName));
            gM.ExitProgram();
        }

        /// <summary>
        /// Cancels any running download, then offers convert if it is still suggested, and
        /// otherwise shows the user-name or new-user screen.
        /// </summary>
        public void CmdSkipUpdate()
        {
            // must be explicitely stopped
            if (mDownload != null) mDownload.Cancel();
            if (mbSuggestConvert)
            {
                CurScreen = nScreen.ConvertAvailable;
            }
            else if (HasUsers)
            {
                CurScreen = nScreen.UserName;
            }
            else
            {
                CurScreen = nScreen.NewUser;
            }
        }


        /// <summary>Checks whether an old version was installed</summary>
        private bool IsOldVersionInstalled(gM.nVersion veVersion)
        {
            // A version counts as installed when one of its data folders has at least one
            // subfolder; the vocabulary folder under the standard install folder is checked first
            // for every version.
            string sDiry = cInstallInfo.StandardInstallDiry(veVersion);
            // check separate dikos
            string sVocDiry = gIO.DiryCombine(sDiry, cInstallInfo.FolderNameVoc(veVersion));
            if (DiryContainsFolders(sVocDiry)) return true;

            switch (veVersion)
            {
                // For V1 only the vocabulary folder checked above is looked at.
                case gM.nVersion.V1:
                    return false;
                case gM.nVersion.V2:
                    string sV2UserDiry = gIO.DiryCombine(sDiry, cInstallInfo.FolderNameUser(veVersion));
                    if (DiryContainsFolders(sV2UserDiry)) return true;
                    break;
                case gM.nVersion.V3:
                    // check V3 multi-user installation
                    string sV3UserDiry = gIO.DiryCombine(sDiry, cInstallInfo.FolderNameUser(veVersion));
                    if (DiryContainsFolders(sV3UserDiry)) return true;
                    // check V3 common application data
                    string sV3UserDiryWin = gIO.DiryCombine(
                    gIO.DiryCombine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), cInstallInfo.FolderNameAppTitle(veVersion)),
                    cInstallInfo.FolderNameUser(veVersion)) + gIO.DirSep;
                    // V3 data may also sit in the common application data folder, so that location
                    // is checked after the install folder.
                    if (DiryContainsFolders(sV3UserDiryWin)) return true;
                    break;
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    // V4 to V7 keep user data under the roaming application data folder, so one
                    // check serves all of them.
                    string sV4UserDiry = gIO.DiryCombine(
                    gIO.DiryCombine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Wellerel", cInstallInfo.FolderNameAppTitle(veVersion)),
                    cInstallInfo.FolderNameUser(veVersion));
                    if (DiryContainsFolders(sV4UserDiry)) return true;
                    break;
                default:
                    gM.UnexpectedCase(""); return false;
            }
            return false;
        }

        /// <summary>
        /// Lowest version the convert screen offers, 2 or 3 by gV.Confirm(true); CmdConvert makes
        /// the same check before opening the version 2 window.
        /// </summary>
        public int ConvertVersionMin => gV.Confirm(true) ? 2 : 3;
        public int ConvertVersionMax => 5;
        public int ConvertVersionDefault => (int)meConvertVersion;
        public bool OldVersionFound => mbOldVersionFound;

        // ---------------- Convert

        public void CmdConvert(int viVersion)
        {
            // Opens the convert window for the chosen version; 4, 5 and 6 share one window that
            // gets the version as an argument.
            switch (viVersion)
            {
                case 2:
                    gM.AssertTrue(true);
                    if (gV.Confirm(true))
                        mSession.W.ShowWConvertVT2(new uConvertVT2.cShowArgs(false));
                    break;
                case 3:
                    mSession.W.ShowWConvertVT3(new uConvertVT3.cShowArgs(false));
                    break;
                case 4: case 5: case 6:
                    gM.nVersion eVersion = (gM.nVersion)viVersion;
                    mSession.W.ShowWConvertVT4(new uConvertVT4.cShowArgs(eVersion, false));
                    break;
                default:
                    gM.UnexpectedCase(""); break;
            }

            // The user list is read again after the convert window call, so the next screen
            // follows the current contents of the user folder.
            CalcUsers();
            ShowLoginOrNewUser();
        }

        public void CmdSkipConvert()
        {
            // Clearing the flag stops CmdSkipUpdate from offering convert again.
            mbSuggestConvert = false;
            ShowLoginOrNewUser();
        }

        // ---------------- Users

        /// <summary>Reads the users found in the user folder.</summary>
        private void CalcUsers()
        {
            // Each call rebuilds the list from scratch and sets the refresh flag for the UI.
            mbRefreshUserNames = true;
            mUsers.Clear();
            if (mbNetworkClient) { 
                return; 
            }

            if (!gIO.DiryExists(gM.mInstallInfo.msDiryUser)) return;
            string sDataSubDiry = cInstallInfo.FolderNameData(gM.nVersion.V6);
            // Each user's file is expected at user folder, then user subfolder, then data
            // subfolder, then user file name, all using V6 names.
            string sFilePartPth = gIO.PthCombine(sDataSubDiry, cFile.FileName(gM.nVersion.V6, cFile.nType.User));
            string[] sUserDiries = Directory.GetDirectories(gM.mInstallInfo.msDiryUser);
            foreach (string sDiry in sUserDiries)
            {
                string sBaseDir = gIO.FolderOfDiry(sDiry);
                string sFilePth = gIO.PthCombine(sDiry, sFilePartPth);
                cDataReader pReader = null;
                try
                {
                    pReader = gM.Data.CreateDataReader(sFilePth, gM.nVersion.V6, cData.nFormat.InferFromVersion);
                    // Files that fail the version check are skipped.
                    if (pReader.VersionError(false, null)) continue;
                    // Fields are read in file order and only the name, last login and last use
                    // times are kept; the other reads just advance the reader, so their order must
                    // match the file.
                    pReader.ReadInt32(); pReader.ReadString(); string sUserName = pReader.ReadString(); pReader.ReadString(); DateTime tLastLogin = pReader.ReadDtm();
                    pReader.ReadDtm(); pReader.ReadDtm(); DateTime tLastOvUsed = pReader.ReadDtm();
                    pReader.ReadInt32(); pReader.ReadInt32();

                    // The subfolder name is stored as the user's base folder together with the
                    // name read from the file.
                    mUsers.Add(new cWelcomeUser(sBaseDir, sUserName, tLastLogin, tLastOvUsed));
                    continue;
                }
                catch
                {
                    // A missing or unreadable file is reported as unexpected and its folder is
                    // skipped; the finally block closes the reader in every case.
                    gM.UnexpectedCase(""); continue;
                }
                finally
                {
                    if (pReader != null) pReader.Close();
                }
            }


            // - sort and mark twins
            mUsers.SortAndIdentifyTwins();

        }  //calcUsers()

        /// <summary>
        /// True only when an earlier login exists and its version is below the one compared here; a
        /// VersionAtLastLogin of 0 gives false, since it means first login.
        /// </summary>
        public bool ShowUpdateInstalledInfo => !IsFirstLogin && VersionAtLastLogin < 40143;

        public bool IsFirstLogin => VersionAtLastLogin == 0;
        public int VersionAtLastLogin
        {
            get
            {
                if (miVersionAtLastLogin < 0)
                {
                    cLastUser pLastUser = new cLastUser();
                    // true -> load from file
                    pLastUser.Load(gM.mInstallInfo, true, mCurUI);
                    miVersionAtLastLogin = pLastUser.LoadedFileVersion;
                }
                return miVersionAtLastLogin;
            }
        }

        /// <summary>
        /// Reads the last-user file on every call, unlike the cached VersionAtLastLogin, and falls
        /// back to the install's first user name and then to "anonym".
        /// </summary>
        public string NameOfMostCurrentUser
        {
            get
            {
                string sName;

                cLastUser pLastUser = new cLastUser();
                pLastUser.Load(gM.mInstallInfo, true, mCurUI); //true -> load from file          
                sName = pLastUser.msShortcut;
                if (string.IsNullOrEmpty(sName))
                {
                    sName = gM.mInstallInfo.NameOfFirstUser;
                    if (string.IsNullOrEmpty(sName))
                    {
                        // Same shortcut that CmdLogin accepts without a user file.
                        sName = "anonym";
                    }
                }
                return sName;
            }
        }

        public void CmdNewUserCancel()
        {
            ShowLoginOrNewUser();
        }

        public void CmdNewUser()
        {
            // If access refuses another user, the current screen stays as it is.
            if (gM.mAccess.AllowsNewUser(true, mCurUI))
            {
                CurScreen = nScreen.NewUser;
            }
        }

        /// <summary>
        /// With the password screen showing, only the password is checked against the user loaded
        /// earlier and the shortcut is ignored; otherwise the shortcut loads the user file, and a
        /// user with a password moves to the password screen.
        /// </summary>
        public nLoginResult CmdLogin(string vsShortcut, string vsPassword)
        {
            // login form is showing password input field
            if (meCurScreen == nScreen.UserPassword)
            {
                if (mUser.PasswordMatch(vsPassword))
                {
                    return AcceptUser();
                }
                else
                {
                    mCurUI.MsgBoxWithProgramTitle(mCurUI.Res(10005, "Falsches Passwort!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.Warning, cOS.MessageBoxDefaultButton.Button1);
                    // Three attempts in all: 3 becomes 2 and then 1, both allowing a retry; at 0
                    // the failure time is saved with the user and the user-name screen is shown
                    // again.
                    miPswRetry--;
                    if (miPswRetry > 0)
                    {
                        CurScreen = nScreen.UserPassword;
                        return nLoginResult.WrongPasswordRetry;
                    }
                    else
                    {
                        mUser.mtLastLoginFail = DateTime.Now;
                        mSession.SaveUser(mUser);
                        // Jump back to the login screen after too many tries.
                        CurScreen = nScreen.UserName;
                        return nLoginResult.WrongPasswordNoRetry;
                    }
                }
            }

            if (string.IsNullOrEmpty(vsShortcut))
            {
                return nLoginResult.UserShortcutMissing;
            }

            // load user from file
            string sUserFile = gIO.PthCombine(gIO.DiryCombine(gM.mInstallInfo.msDiryUser, vsShortcut, cInstallInfo.FolderNameData(gM.nVersion.V6)), cFile.FileName(gM.nVersion.V6, cFile.nType.User));
            if (!gIO.FileExists(sUserFile))
            {
                // The shortcut "anonym" logs in without a user file: options load with no user,
                // and a user without a password is built in memory.
                if (vsShortcut == "anonym")
                {
                    mSession.mTrainOpt.Load(mCurUI, gM.mInstallInfo, null);
                    mSession.mWinOpt.Load(mCurUI, gM.mInstallInfo, null);

                    mUser = new cUser(gM.mInstallInfo, "anonym", "anonym", "",
                    gM.mInstallInfo.mUIDefaultIsoLang, cShow.nLevel.L3, "");
                    return AcceptUser();
                }
                else
                {
                    return nLoginResult.UserUnknown;
                }
            }
            // A user file without write access stops the login after showing a message.
            if (!gIO.HasWriteAccess(sUserFile))
            {
                gM.mInstallInfo.ShowLoginWriteAccessErrorMsg(sUserFile, mCurUI);
                return nLoginResult.NoWriteAccess;
            }
            mUser = new cUser(gM.mInstallInfo, vsShortcut, true, true, mCurUI);
            // An empty shortcut after loading counts as a load error, and the user object is
            // disposed.
            if (string.IsNullOrEmpty(mUser.Shortcut))
            {
                mUser.Dispose();
                return nLoginResult.LoadError;
            }

            if (mUser.PasswordExists)
            {
                CurScreen = nScreen.UserPassword;
                miPswRetry = 3;
                return nLoginResult.PasswordRequired;
            }

            return AcceptUser();
        }

        public void CmdLoginCancelPassword()
        {
            CurScreen = nScreen.UserName;
        }

        /// <summary>
        /// Finishes a login: resets the licence for a new user, reloads the language table and logs
        /// in to the licence, and on success records the last user and gives mUser to the session.
        /// </summary>
        private nLoginResult AcceptUser()
        {
            gM.mLicence.NewUser(mCurUI);

            // NewUser erases LangTable
            gM.mLicence.LoadLangTable(gM.nVersion.V6, mCurUI);

            if (!gM.mLicence.Login(cLicence.nLicLang.Sum, true, false, false, false, mUser.miID, mUser, mCurUI))
            {
                // When the licence login fails, the user is disposed and the user-name screen is
                // shown again.
                mUser.Dispose(); mUser = null; CurScreen = nScreen.UserName; return nLoginResult.NoLicence;
            }

            // save as last user
            new cLastUser() { msShortcut = mUser.Shortcut }.Save(gM.mInstallInfo);

            mSession.User = mUser;
            // From here on only the session holds the logged-in user.
            mUser = null;
            return nLoginResult.Success;
        }

        /// <summary>
        /// Passes the session user's ID to the licence timer, or ID 0 when no user is set; the
        /// first argument is true for no user or a user with an empty shortcut.
        /// </summary>
        public bool IsLoginAllowed
        {
            get
            {
                if (mSession.mUser == null)
                {
                    return gM.mLicence.TimerTick(true, 0, mCurUI);
                }
                else
                {
                    return gM.mLicence.TimerTick(string.IsNullOrEmpty(mSession.mUser.Shortcut), mSession.mUser.miID, mCurUI);
                }
            }
        }

        public bool IsNewUserNameCharInvalid(char vaChar, bool vbFromKeyPress)
        {
            return gIO.IsInvalidFileNameChar(vaChar, vbFromKeyPress, false);
        }

        /// <summary>
        /// Trims the name, then drops each character the file-name check rejects; for example "
        /// Anna:B " becomes "AnnaB" if ':' is rejected.
        /// </summary>
        public string CorrectUserName(string vsName)
        {
            vsName = vsName.Trim();

            StringBuilder sBuf = new StringBuilder(vsName.Length);
            foreach (char aChar in vsName)
            {
                if (!IsNewUserNameCharInvalid(aChar, false))
                {
                    sBuf.Append(aChar);
                }
            }

            return sBuf.ToString();
        }

        /// <summary>
        /// Checks the corrected name, not the raw input, so leading or trailing spaces cannot make
        /// a name look new.
        /// </summary>
        public nUserName CheckUserName(string vsName)
        {
            vsName = CorrectUserName(vsName);
            if (string.IsNullOrEmpty(vsName))
            {
                //case error
                return nUserName.Empty;
            }
            else if (mUsers.ContainName(vsName) || mUsers.ContainShortcut(vsName)
            || gIO.DiryExists(gM.mInstallInfo.msDiryUser, vsName)
            )
            {
                //case exists
                return nUserName.Exists;
            }
            else
            {
                //case OK - continue
                return nUserName.Valid;
            }
        }

        public cUI UserInterface { set => mCurUI = value; }

        /// <summary>
        /// One item per installed UI language with native names; German formal is added when
        /// neither German variant is installed, so German is always offered.
        /// </summary>
        public cIsoLangCboItem[] NewUserUILangs
        {
            get
            {
                List<cIsoLangCboItem> pIsoLangs = new List<cIsoLangCboItem>();
                bool bGermanAvailable = false;
                for (int i = 0; i < gM.mInstallInfo.miInstalledUICount; i++)
                {
                    cIsoLang pIsoLang = gM.mInstallInfo.mInstalledUI[i];
                    pIsoLangs.Add(new cIsoLangCboItem(pIsoLang, cLangInfo.nDisplayLang.Native, null, cIsoLangCboItem.nPurpose.UserInterface, gM.mLangInfos));
                    if (pIsoLang.IsEqual(cIsoLang.German_Formal, true) || pIsoLang.IsEqual(cIsoLang.German, true))
                    {
                        bGermanAvailable = true;
                    }
                }

                // add german if it is not installed
                if (!bGermanAvailable)
                {
                    pIsoLangs.Add(new cIsoLangCboItem(
                    cIsoLang.German_Formal, cLangInfo.nDisplayLang.Native, null, cIsoLangCboItem.nPurpose.UserInterface, gM.mLangInfos));
                }
                return pIsoLangs.ToArray();
            }
        }
        public cIsoLang NewUserUILangDefault => gM.mInstallInfo.mUIDefaultIsoLang;


        /// <summary>Creates a new user, logs it in and saves it.</summary>
        public bool CmdCreateNewUser(string vsName, cIsoLang vUILang, string vsPassword = "")
        {
            // CorrectUserName called here again after pasting or other direct access
            vsName = CorrectUserName(vsName);
            // A name that is empty after correction creates nothing.
            if (string.IsNullOrEmpty(vsName)) { return false; }

            string sNameBase = vsName;
            string sName = sNameBase;
            int iVersion = 1;
            // While a folder with this name exists, a number is added to the base name; if "Anna"
            // is taken, the next name is "Anna" plus gV.DataStr(2). The folder name may then
            // differ from the display name vsName.
            while (gIO.DiryExists(gM.mInstallInfo.msDiryUser, sName))
            {
                gM.UnexpectedCase("");
                iVersion++;
                sName = sNameBase + gV.DataStr(iVersion);
            }

            mSession.LoadPrefSettings(gM.mInstallInfo);

            gM.mLicence.NewUser(mCurUI);

            // The folder name becomes the shortcut and vsName the display name, at the highest
            // user level that access allows.
            cUser pNewUser = new cUser(gM.mInstallInfo, sName, vsName, vsPassword, vUILang, gM.mAccess.HighestAvailableUserLevel(), "");

            // NewUser erases LangTable
            gM.mLicence.LoadLangTable(gM.nVersion.V6, mCurUI);

            // If the licence login fails, the new user is disposed and no folder is created.
            if (!gM.mLicence.Login(cLicence.nLicLang.Sum, true, false, false, false, pNewUser.miID, pNewUser, mCurUI))
            {
                pNewUser.Dispose();
                return false;
            }
            // Test if that path is available
            string sNewUserData = gIO.DiryCombine(gM.mInstallInfo.msDiryUser, sName, cInstallInfo.FolderNameData(gM.nVersion.V6));
            string sDataFile = gIO.PthCombine(sNewUserData, cFile.FileName(gM.nVersion.V6, cFile.nType.User));
            gIO.CreateDiry(sNewUserData);
            // The data folder and write access for the user file are checked before the user is
            // given to the session; a failure shows a message and returns false.
            if (!gIO.DiryExists(sNewUserData) || !gIO.HasWriteAccess(sDataFile))
            {
                gM.mInstallInfo.ShowLoginWriteAccessErrorMsg(sDataFile, mCurUI);
                return false;
            }

            mSession.User = pNewUser;
            // The new user is saved at once, so its user file exists for CalcUsers and CmdLogin
            // later.
            mSession.SaveUser(mSession.mUser);
            return true;
        }

        public void ImgHint_Click()
        {
            mSession.mHelp.ShowHint(mSession, false);
        }

        public void CmdVersionHistory()
        {
            // Opens the version history link for V6.
            cUrl.Show(cUrl.VersionHistory(gM.nVersion.V6));
        }

    }

    /// <summary>
    /// Abstract UI for an account status display: subclasses dispose it and set the size and total
    /// size labels, with an optional refresh flag.
    /// </summary>
    public abstract class cAccountStatusUI
    {
        protected internal abstract void Dispose();
        protected internal abstract void LblSizeSetText(string vsText, bool vbRefresh = false);
        protected internal abstract void LblTotalSizeSetText(string vsText, bool vbRefresh = false);
    }
}
