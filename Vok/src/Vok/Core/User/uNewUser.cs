/*
 * Drives the dialog for creating a first or new user or changing the current one: the caller hands
 * a cShowArgs to PrepareShow, fills the form from its properties and the list builders, then calls
 * OK or Cancel2 and reads Result. OK checks the input, then either updates the session user
 * (ChangeUser), logs in an existing user folder, or creates a user folder and logs in a new user
 * through TryLogin. Shared state is the session, the current UI used for every message text, which
 * the language combo can swap, and the stored show arguments, which decide the branch in OK and
 * Cancel2.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Vok.Core.Lang;
using Vok.Core.Access;


namespace Vok.Core.User
{
    public class uNewUser
    {
        private cSession mSession;
        /// <summary>
        /// Marker text put into the password box for a user who already has a password; when it
        /// comes back unchanged from the form, ChangeUser leaves the stored password alone.
        /// </summary>
        const string msOLD_PASSWORD = "_OLD_PSW_";
        /// <summary>
        /// Set by PrepareShow; OK, Cancel2 and TxtPasswordContainsOldPassword read it, so
        /// PrepareShow must run first (OK and Cancel2 dereference it without a null check).
        /// </summary>
        private cShowArgs mShowArgs;
        /// <summary>
        /// UI whose Res texts are used for every message; starts as the session UI and is replaced
        /// when the user picks another interface language.
        /// </summary>
        private cUI mCurUI;

        /// <summary>
        /// Outcome for the caller, set only by TryLogin, ChangeUser and Cancel2; it keeps its
        /// default value until one of them runs.
        /// </summary>
        private nResult meResult;


        public uNewUser(cSession vSession)
            : base()
        {
            mSession = vSession;
            mCurUI = mSession.mUI;
        }

        public void New2()
        {
        }

        /// <summary>
        /// Immutable description of how the dialog opens; its properties give the initial field
        /// values, empty for first and new users and taken from the user when changing one.
        /// </summary>
        public class cShowArgs
        {
            internal nType meType { get; private set; }
            internal cUser mUser { get; private set; }
            internal bool mbSetFocusToCboLevel { get; private set; }

            internal cShowArgs(nType veType, cUser vUser, bool vbSetFocusToCboLevel = false)
            {
                meType = veType;
                // The user is kept only for ChangeUser, so every property reading mUser guards
                // with IsFirstOrNewUser, which is false only for ChangeUser among the three types.
                mUser = veType == nType.ChangeUser ? vUser : null;
                mbSetFocusToCboLevel = vbSetFocusToCboLevel;
            }

            public bool IsFirstOrNewUser
            {
                get { return meType == nType.FirstUser || meType == nType.NewUserX; }
            }
            public bool IsFirstUser { get { return meType == nType.FirstUser; } }
            public string UserShortcut
            {
                get { return IsFirstOrNewUser ? "" : mUser.Shortcut; }
            }
            public string UserName
            {
                get { return IsFirstOrNewUser ? "" : mUser.msName; }
            }
            public string UserPassword
            {
                // An existing password is never shown; the marker is shown instead so the box is
                // not empty and can be recognised later by TxtPasswordContainsOldPassword.
                get { return IsFirstOrNewUser ? "" : mUser.PasswordExists ? msOLD_PASSWORD : ""; }
            }

            public cIsoLang UserInterfaceIsoLang
            {
                // New users start with the install default interface language; a changed user gets
                // their saved one.
                get { return IsFirstOrNewUser ? gM.mInstallInfo.mUIDefaultIsoLang : mUser.mUserInterfaceIsoLang; }
            }

            public string UserColors
            {
                // Turns the user's saved colours caption into the same display text that
                // ColorFiles builds for each list entry, so the combo can select it; empty means
                // the default entry.
                get { return IsFirstOrNewUser || string.IsNullOrEmpty(mUser.msColorsFileCapt) ? "" : cFile.SettingsCaption(gM.nVersion.V6, cFile.nType.Colors_, mUser.msColorsFileCapt, gM.msSUFFIX_DT(gM.nVersion.V6)); }
            }

            public bool ColorSelectionVisible(cSession vSession, bool vbHasColorSelection)
            {
                // Shown only when the new-user colour option is enabled, and then either when
                // colour choices exist or when changing a user while colours are shown in general.
                return (vSession.mShow.NewUser_Colors && (vbHasColorSelection || (vSession.mShow.Colors && meType == nType.ChangeUser)));
            }
        }

        /// <summary>
        /// Resets the UI to the session one, dropping any language picked while the dialog was last
        /// open.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            mCurUI = mSession.mUI;
        }

        public nResult Result
        {
            get { return meResult; }
        }

        /// <summary>
        /// Index 0 is always the default entry, and CboColors_SelectedIndexChanged depends on that
        /// order; the colour files follow as display captions.
        /// </summary>
        public string[] ColorFiles()
        {
            List<string> vValues = new List<string>();
            vValues.Add(mCurUI.Res(6428, "(Voreinstellung)"));                        // <ml n="6428">(Voreinstellung)</ml>

            string[] vaList = gM.mInstallInfo.Files(cFile.nType.Colors_, true, true, true, mSession.mUser, true, true, true, false);
            // A null or empty file list leaves only the default entry.
            if (vaList != null && vaList.Length > 0)
            {
                foreach (string vsList in vaList)
                {
                    vValues.Add(cFile.SettingsCaption(gM.nVersion.V6, cFile.nType.Colors_, vsList, gM.msSUFFIX_DT(gM.nVersion.V6)));
                }
            }
            return vValues.ToArray();
        }


        /// <summary>
        /// One combo item per installed interface language, with names in their own language.
        /// </summary>
        public cIsoLangCboItem[] UserInterfaces()
        {
            bool bFoundFormalGerman = false;

            List<cIsoLangCboItem> vItems = new List<cIsoLangCboItem>();
            for (int i = 0; i < gM.mInstallInfo.miInstalledUICount; i++)
            {
                cIsoLang vIsoLang = gM.mInstallInfo.mInstalledUI[i];
                vItems.Add(new cIsoLangCboItem(vIsoLang, cLangInfo.nDisplayLang.Native, null, cIsoLangCboItem.nPurpose.UserInterface, gM.mLangInfos));

                // Either German variant counts as found, so formal German is added below only when
                // neither is installed.
                if (vIsoLang.IsEqual(cIsoLang.German_Formal, true) || vIsoLang.IsEqual(cIsoLang.German, true))
                {
                    bFoundFormalGerman = true;
                }
            }

            // Deutsche Oberfläche immer anzeigen:

            if (!bFoundFormalGerman)
            {
                vItems.Add(new cIsoLangCboItem(cIsoLang.German_Formal, cLangInfo.nDisplayLang.Native, null, cIsoLangCboItem.nPurpose.UserInterface, gM.mLangInfos));
            }

            return vItems.ToArray();
        }

        public cUI CurUI
        {
            get { return mCurUI; }
        }

        /// <summary>
        /// True only while changing a user and only when the box still holds the unchanged marker,
        /// e.g. after the password field was never edited.
        /// </summary>
        public bool TxtPasswordContainsOldPassword(string vsText)
        {
            return mShowArgs != null && mShowArgs.meType == nType.ChangeUser && vsText == msOLD_PASSWORD;
        }

        /// <summary>
        /// Validates and applies the form; each non-Success result means the dialog should stay
        /// open. Checks run in order: empty shortcut, forbidden shortcut, password mismatch, then
        /// the ChangeUser or existing-folder branches, then new-user creation.
        /// </summary>
        public nOkResult OK(string vsShortcut, string vsName, string vsPassword, string vsPassword2, string vsKeyboardLang, string vsColorsFileCapt, cIsoLang vIsoLangUserInterface, cShow.nLevel veProgramLevel)
        {

            if (string.IsNullOrEmpty(vsShortcut))
            {
                string vsMessage = mCurUI.Res(2423, "Bitte geben Sie ein Kürzel (z.B. Ihre Initialen) ein!");      // <ml n="2423">Bitte geben Sie ein Kürzel (z.B. Ihre Initialen) ein!</ml>

                string vsTitle = mCurUI.Res(2424, "Neuer Anwender");      // <ml n="2424">Neuer Anwender</ml>

                gM.OS.MsgBox(vsMessage, vsTitle, cOS.MessageBoxIcon.Warning);
                return nOkResult.ShortcutWrong;
            }
            else if (vsShortcut.ToLower() == " xqz ")
            {
                // Reached when the lowered shortcut equals one reserved literal; the comparison is
                // case-insensitive for the input only.
                string vsMessage = mCurUI.Res(2425, "Dieses Kürzel ist leider nicht erlaubt! Bitte verwenden Sie ein anderes Kürzel.");      // <ml n="2425">Dieses Kürzel ist leider nicht erlaubt! Bitte verwenden Sie ein anderes Kürzel.</ml>

                string vsTitle = mCurUI.Res(2426, "Neuer Anwender");      // <ml n="2426">Neuer Anwender</ml>

                gM.OS.MsgBox(vsMessage, vsTitle, cOS.MessageBoxIcon.Warning);
                return nOkResult.ShortcutWrong;
            }
            else if (gV.StrHasContent(vsPassword) && !(vsPassword == vsPassword2))
            {
                // Mismatch is checked only when a password was entered, so an empty first box
                // accepts any second box.
                string sMessage = mCurUI.Res(2427, "Die beiden Passwort-Felder stimmen nicht überein! Bitte geben Sie zweimal dasselbe Passwort ein.");      // <ml n="2427">Die beiden Passwort-Felder stimmen nicht überein! Bitte geben Sie zweimal dasselbe Passwort ein.</ml>

                string sTitle = mCurUI.Res(2428, "Passwort");      // <ml n="2428">Passwort</ml>

                gM.OS.MsgBox(sMessage, sTitle, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return nOkResult.PasswordWrong;
            }

            bool bSkipNameCheck = false;

            // Changing a user skips all shortcut and folder checks below.
            if (mShowArgs.meType == nType.ChangeUser)
            {
                return ChangeUser(vsName, vsPassword, vsKeyboardLang, vsColorsFileCapt, vIsoLangUserInterface);
            }
            else if (gIO.DiryExists(gIO.DiryCombine(gM.mInstallInfo.msDiryUser, vsShortcut)))
            {
                cUser vUser = new cUser(gM.mInstallInfo, vsShortcut, true, mCurUI);

                // An existing user without a password, or whose password matches the typed one,
                // counts as accessible; the user object serves only this check and is disposed at
                // once.
                bool bError = (vUser.PasswordExists && !vUser.PasswordMatch(vsPassword));
                vUser.Dispose();
                vUser = null;

                if (bError)
                {
                    string sMessage = mCurUI.Res(2429, "Dieses Kürzel existiert bereits! Sie können nur mit dem richtigen Passwort darauf zugreifen.");      // <ml n="2429">Dieses Kürzel existiert bereits! Sie können nur mit dem richtigen Passwort darauf zugreifen.</ml>

                    mCurUI.MsgBoxWithProgramTitle(sMessage, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return nOkResult.PasswordWrong;
                }
                else
                {
                    string sMessage = mCurUI.Res(2430, "Dieses Kürzel existiert bereits! Soll es überschrieben werden?");      // <ml n="2430">Dieses Kürzel existiert bereits! Soll es überschrieben werden?</ml>

                    string sTitle = mCurUI.Res(2431, "Warnung");      // <ml n="2431">Warnung</ml>

                    // Default button is No, so pressing Enter logs in to the existing user rather
                    // than overwriting it.
                    cOS.DialogResult vMsgResult = gM.OS.MsgBox(sMessage, sTitle, cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button2);

                    switch (vMsgResult)
                    {
                        case cOS.DialogResult.Yes:
                            // Yes overwrites: control falls through to new-user creation with the
                            // same shortcut, and the name check is skipped there.
                            bSkipNameCheck = true;
                            break;
                        case cOS.DialogResult.Cancel:
                            return nOkResult.ShortcutExists;
                        // No, and any other answer, logs in the existing user after confirming its
                        // settings file can be written; no new data is saved since TryLogin gets
                        // false.
                        default:
                            string vsPth = gIO.PthCombine(gIO.DiryCombine(gM.mInstallInfo.msDiryUser, vsShortcut, cInstallInfo.FolderNameData(gM.nVersion.V6)), cFile.FileName(gM.nVersion.V6, cFile.nType.User));
                            if (!gIO.HasWriteAccess(vsPth))
                            {
                                gM.mInstallInfo.ShowLoginWriteAccessErrorMsg(vsPth, mCurUI);
                                return nOkResult.NoWriteAccess;
                            }
                            return TryLogin(false, new cUser(gM.mInstallInfo, vsShortcut, true, true, mCurUI));
                    }
                }
            }

            // is new user   
            if (!bSkipNameCheck && string.IsNullOrEmpty(vsName.Trim()))
            {
                // Reached for a brand-new shortcut or an overwrite; only the former requires a
                // name.
                return nOkResult.NameMissing;
            }

            // A new password must be confirmed again; the default No returns DiscardPassword
            // without creating anything.
            if (gV.StrHasContent(vsPassword))
            {
                string sMessage = mCurUI.Res(2432, "Warnung") + "\r\n\r\n";      // <ml n="2432">Warnung</ml>

                sMessage += mCurUI.Res(2433, "Sie haben ein Passwort eingegeben, um Ihre Ergebnisse zu schützen.") + " ";      // <ml n="2433">Sie haben ein Passwort eingegeben, um Ihre Ergebnisse zu schützen.</ml>

                sMessage += mCurUI.Res(2434, "Notieren Sie sich dieses Passwort an sicherer Stelle. Wenn Sie es vergessen, können Sie nicht mehr auf Ihre Lernergebnisse und Einstellungen zugreifen.") + "\r\n\r\n";      // <ml n="2434">Notieren Sie sich dieses Passwort an sicherer Stelle. Wenn Sie es vergessen, können Sie nicht mehr auf Ihre Lernergebnisse und Einstellungen zugreifen.</ml>

                sMessage += mCurUI.Res(2435, "Sind Sie sicher, dass Sie dieses Passwort verwenden möchten?");      // <ml n="2435">Sind Sie sicher, dass Sie dieses Passwort verwenden möchten?</ml>

                if (gM.OS.MsgBox(sMessage, mCurUI.Res(2436, "Neuer Anwender"), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.Warning, cOS.MessageBoxDefaultButton.Button2) !=       // <ml n="2436">Neuer Anwender</ml>

                    cOS.DialogResult.Yes)
                {
                    return nOkResult.DiscardPassword;
                }
            }

            string vsDiryUser = gIO.DiryCombine(gM.mInstallInfo.msDiryUser, vsShortcut, cInstallInfo.FolderNameData(gM.nVersion.V6));
            string vsPthSettings = gIO.PthCombine(vsDiryUser, cFile.FileName(gM.nVersion.V6, cFile.nType.User));
            // The folder is created before the access check, so a failed check can leave an empty
            // folder behind.
            gIO.CreateDiry(vsDiryUser);

            // Both the folder and write access to the settings file inside it must exist,
            // otherwise the user cannot be saved.
            if (!gIO.DiryExists(vsDiryUser) || !gIO.HasWriteAccess(vsPthSettings))
            {
                gM.mInstallInfo.ShowLoginWriteAccessErrorMsg(vsPthSettings, mCurUI);
                return nOkResult.NoWriteAccess;
            }

            mSession.LoadPrefSettings(gM.mInstallInfo);            
            gM.mLicence.NewUser(mCurUI);
            // Preferences and licence are prepared before the new user object is built and logged
            // in.
            return TryLogin(true, new cUser(gM.mInstallInfo, vsShortcut, vsName, vsPassword, vIsoLangUserInterface, veProgramLevel, vsKeyboardLang));
           
        }

        /// <summary>
        /// Logs the given user in under the licence; on failure the user is disposed and the
        /// session is not touched. On success it becomes the session user, a new one is saved, and
        /// the next step is chosen in Result.
        /// </summary>
        private nOkResult TryLogin(bool vbIsNewUser, cUser vUser)
        {
            gM.mLicence.LoadLangTable(gM.nVersion.V6, mCurUI);      // #8422: Extra-Laden der Tabellen

            // The user's ID and object are passed so the licence check applies to this user.
            if (!gM.mLicence.Login(cLicence.nLicLang.Sum, true, false, false, false, vUser.miID, vUser, mCurUI))
            {
                // Resets the cursor before returning NoLicence.
                gM.OS.CursorSetDefault();
                vUser.Dispose();
                vUser = null;
                return nOkResult.NoLicence;
            }
            else
            {
                mSession.User = vUser;
                if (vbIsNewUser)
                {
                    // Only a new user is saved here; an existing user is loaded from its folder
                    // already.
                    mSession.SaveUser(mSession.mUser);
                }

                // A new user either goes to the level form, or gets the highest available level,
                // overriding the level passed to the cUser constructor, and goes straight to menu
                // step 1.
                if (vbIsNewUser && gM.mAccess.UserLevelForm)
                {
                    meResult = nResult.NewUser_UserLevel;
                }
                else if (vbIsNewUser)
                {
                    mSession.mUser.meProgramLevel = gM.mAccess.HighestAvailableUserLevel();
                    meResult = nResult.NewUser_MenuStep_1;
                }
                else
                {
                    meResult = nResult.NewUser_MenuStep_1;
                }

                return nOkResult.Success;
            }
        }

        /// <summary>
        /// Applies the form to the session user. Password handling: the marker keeps the old one; a
        /// matching entry keeps it silently; anything else asks for confirmation. Then name,
        /// languages and colours are stored and the user is saved.
        /// </summary>
        private nOkResult ChangeUser(string vsName, string vsPassword, string vsKeyboardLang, string vsColorsFileCapt, cIsoLang vIsoLangUserInterface)
        {
            if (!(vsPassword == msOLD_PASSWORD))
            {
                if (!mSession.mUser.PasswordMatch(vsPassword))
                {

                    // An empty entry that does not match means removing protection; Yes clears it,
                    // otherwise the user may keep the old password and continue, or cancel.
                    if (string.IsNullOrEmpty(vsPassword))
                    {
                        string vsMessage = mCurUI.Res(2087, "Möchten Sie wirklich den Passwortschutz für Ihre Lernergebnisse aufheben?");      // <ml n="2087">Möchten Sie wirklich den Passwortschutz für Ihre Lernergebnisse aufheben?</ml>

                        string vsTitle = mCurUI.Res(2088, "Passwort löschen?");      // <ml n="2088">Passwort löschen?</ml>

                        if (gM.OS.MsgBox(vsMessage, vsTitle, cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Yes)
                        {
                            mSession.mUser.Password = vsPassword;
                        }
                        else if (gM.OS.MsgBox(mCurUI.Res(2089, "Möchten Sie Ihr altes Passwort behalten?"), mCurUI.Res(2090, "Passwort behalten?"), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button2) != cOS.DialogResult.Yes)
                        {
                            // Answering No to keeping the old password cancels; Yes continues with
                            // the password unchanged.
                            return nOkResult.Cancel;
                        }
                    }
                    else
                    {
                        // A new non-empty password needs explicit confirmation, default No.
                        string vsMessage =
                            mCurUI.Res(2091, "WARNUNG: Wenn Sie Ihr Passwort vergessen, können Sie nicht mehr auf Ihre Lernergebnisse zugreifen.") + " ";      // <ml n="2091">WARNUNG: Wenn Sie Ihr Passwort vergessen, können Sie nicht mehr auf Ihre Lernergebnisse zugreifen.</ml>

                        vsMessage += "\r\n" + "\r\n" + mCurUI.Res(2092, "Möchten Sie Ihre Lernergebnisse wirklich mit diesem Passwort schützen?");      // <ml n="2092">Möchten Sie Ihre Lernergebnisse wirklich mit diesem Passwort schützen?</ml>

                        // title: Change Password
                        string vsTitle = mCurUI.Res(2093, "Passwort ändern");      // <ml n="2093">Passwort ändern</ml>

                        if (gM.OS.MsgBox(vsMessage, vsTitle, cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Yes)
                        {
                            mSession.mUser.Password = vsPassword;
                        }
                        else
                        {
                            // Frage, ob altes Passwort behalten werden soll.

                            if (!mSession.mUser.PasswordMatch(""))
                            {
                                // Declining a new password while an old one exists returns
                                // DiscardPassword; with no old password the user is asked whether
                                // to continue without one.
                                return nOkResult.DiscardPassword;
                            }
                            else if (gM.OS.MsgBox(mCurUI.Res(2094, "Möchten Sie Ihr altes Passwort behalten?"), mCurUI.Res(2095, "Passwort ändern"), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button2) != cOS.DialogResult.Yes)
                            {
                                return nOkResult.Cancel;
                            }
                        }
                    }
                }
            }

            // Reached only when no prompt above returned early, so all fields are written and
            // saved in one step.
            mSession.mUser.msName = vsName;
            mSession.mUser.mUserInterfaceIsoLang = vIsoLangUserInterface;
            mSession.mUser.msKeyboardLang = vsKeyboardLang;
            mSession.mUser.msColorsFileCapt = vsColorsFileCapt;
            mSession.SaveUser(mSession.mUser);

            meResult = nResult.ChangeUser_OK;

            return nOkResult.Success;
        }

        /// <summary>
        /// Maps the dialog type to its cancel result: first user ends, new user goes back to menu
        /// step 0, change user reports cancel.
        /// </summary>
        public void Cancel2()
        {
            switch (mShowArgs.meType)
            {
                case nType.FirstUser:
                    meResult = nResult.FirstUser_End; break;
                case nType.NewUserX:
                    meResult = nResult.NewUser_MenuStep_0; break;
                case nType.ChangeUser:
                    meResult = nResult.ChangeUser_Cancel; break;
                default:
                    // An unknown type leaves the previous Result unchanged.
                    Debug.Assert(false); return;
            }
        }



        /// <summary>
        /// Returned by OK to say whether the dialog may close (Success) or which check failed.
        /// </summary>
        public enum nOkResult
        {
            NameMissing,
            ShortcutWrong,
            PasswordWrong,
            ShortcutExists,

            NoWriteAccess,
            DiscardPassword,
            NoLicence,
            Success,
            Cancel
        }

        /// <summary>
        /// Next step for the caller once the dialog closes, read through Result.
        /// </summary>
        public enum nResult
        {
            NewUser_MenuStep_0,
            NewUser_MenuStep_1,
            NewUser_UserLevel,

            ChangeUser_Cancel,
            ChangeUser_OK,

            FirstUser_End
        }

        /// <summary>
        /// Chosen in cShowArgs; ChangeUser is the only type that carries a user.
        /// </summary>
        internal enum nType
        {
            FirstUser,
            NewUserX,
            ChangeUser,
        }




        /// <summary>
        /// Swaps the UI so every later message and resource text in this dialog uses the chosen
        /// language; PrepareShow undoes this on the next show.
        /// </summary>
        public void CboUserInterfaceLang_SelectedIndexChanged(cIsoLang vUserInterfaceLang)
        {
            mCurUI = gM.UserInterface(vUserInterfaceLang, false);
        }

        public void CboColors_SelectedIndexChanged(int viSelIndex, string vsText)
        {
            // Index 0 is the default entry added first by ColorFiles, so the preset colours are
            // restored instead of loading a file.
            if (viSelIndex == 0)                     // Standard
            {
                mSession.mColors.SetPrefs(gM.nVersion.V6);
                return;
            }

            // The selected caption text is turned back into a settings path for the session user
            // and loaded as a live preview.
            string vsPth = cFile.SettingsPth(gM.nVersion.V6, cFile.nType.Colors_, vsText, gM.msSUFFIX_DT(gM.nVersion.V6), mSession.mUser);
            mSession.mColors.Load(gM.nVersion.V6, true, vsPth, mCurUI);
        }

        /// <summary>
        /// Filters shortcut input, since the shortcut becomes a folder name under the user
        /// directory.
        /// </summary>
        public bool CharIsInvalid(char vaChar)
        {
            return gIO.IsInvalidFileNameChar(vaChar, true, false);
        }
    }
}
