/*
 * Backs the dialog for adding, editing and deleting a wiki reference together with its stored
 * login. PrepareShow records the cWikiRef being edited. CmdDelete, OK, CmdWikiTest and
 * IsWikiRefTypeCreateNew dereference that reference, so PrepareShow has to run first. OK validates
 * the input and saves both the reference and the user account, and CmdDelete removes the reference
 * file; both set Result to true, while Cancel sets it false. The other commands open URLs, test
 * site access or a login, clear stored credentials, or trim a caption.
 */
using System;
using Vok.Core.VF;

namespace Vok.Core.Online.Wiki
{
    public class uWikiRef
    {
        public uWikiRef(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        cSession mSession;
        cUI mUI;
        /// <summary>
        /// Length limit handed to gIO.FileNameOfStr by CorrectCaption.
        /// </summary>
        public const int miCAPTION_LEN_MAX = 32;

        public void New2()
        {
        }

        public class cShowArgs
        {
            internal cWikiRef mWikiRef { get; private set; }

            internal cShowArgs(cWikiRef vWikiRef)
            {
                mWikiRef = vWikiRef ;
            }
            public bool IsCreateNew { get { return mWikiRef.meType == cWikiRef.nType.CreateNew; } }
            public bool IsOfficial { get { return mWikiRef.meType == cWikiRef.nType.Official; } }
            public bool IsUserGenerated { get { return mWikiRef.meType == cWikiRef.nType.UserGenerated; } }

            public string Title(cUI vUI)
            {
                if (IsCreateNew == false) return vUI.Res(8873, "Einstellungen zum Wiki");
                else return vUI.Res(8872, "Neues Wiki ergänzen");
            }
            public string BaseUrl
            {
                get
                {
                    if (IsCreateNew == false) return mWikiRef.msBaseUrl;
                    else return "http://";
                }
            }

            public string Caption { get { if (IsCreateNew == false) return mWikiRef.msCaption; else return ""; } }
            public string Description { get { if (IsCreateNew == false) return mWikiRef.msDescription; else return ""; } }
            public bool IsPersonal { get { return IsCreateNew == false && mWikiRef.meLocation == cFile.nLocation.Personal; } }
        }

        public class cOkResult
        {
            public enum nAction { FocusBaseUrl, FocusCaption, FocusUserName, FocusPassword, HideForm, None }

            public string Message { get; private set; }
            public nAction Action { get; private set; }

            public cOkResult(nAction veAction, string vsMessage = "")
            { Action = veAction; Message = vsMessage; }

            public bool HasMessage { get { return gV.StrHasContent(Message); } }
        }

        cWikiRef mWikiRef;
        /// <summary>
        /// Keeps its value between showings, because PrepareShow does not reset it; only OK,
        /// CmdDelete and Cancel change it.
        /// </summary>
        bool mbRet;

        public cWikiAccount PrepareShow(cShowArgs vArgs)
        {
            mWikiRef = vArgs.mWikiRef;

            // A reference being created has no account yet, so no lookup is made and null is
            // returned.
            if (!vArgs.IsCreateNew) return mSession.mUser.WikiAccount(mWikiRef.msBaseUrl);
            else return null;
        }

        public bool Result { get { return mbRet; } }

        public void Cancel()
        {
            mbRet = false;
        }

        /// <summary>
        /// Only user-generated references may be deleted. Any answer but Yes, Cancel included,
        /// returns false without touching the file.
        /// </summary>
        public bool CmdDelete(string vsCaption)
        {
            if (mWikiRef.meType != cWikiRef.nType.UserGenerated) { gM.UnexpectedCase(""); return false; }

            if (gM.OS.MsgBox(gV.Tx(mUI.Res(8874, "Sind Sie sicher, dass Sie den Verweis auf das Wiki '~1' löschen möchten?"), new string[] { vsCaption }), mUI.Res(8875, "Verweis auf Wiki löschen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) return false;

            // Only the reference file is removed; the stored account for its base URL stays in
            // place.
            gIO.SecureKill(mWikiRef.msPth);
            mbRet = true;
            return true;
        }

        /// <summary>
        /// Takes one of three paths by reference type. An official reference is kept as is, a new
        /// one is validated and saved, and a user-generated one is rebuilt from the inputs. In each
        /// case the account for the reference's base URL is then created or updated with the
        /// entered credentials, and the user is saved.
        /// </summary>
        public cOkResult OK(string vsBaseUrl, string vsWikiCaption, string vsUserName, string vsPassword, string vsDescription, bool vbPersonal)
        {
            cWikiRef zWikiRef = null;
            if (mWikiRef.meType == cWikiRef.nType.Official)
            {
                zWikiRef = mWikiRef;
            }
            else if (mWikiRef.meType == cWikiRef.nType.CreateNew)
            {
                // The check runs on the URL after cUrl.NoHttp and trimming, not on the raw input.
                // Checks run in the order URL, caption, path, caption clash, and the first failure
                // returns with its focus target.
                if (string.IsNullOrEmpty(cUrl.NoHttp(vsBaseUrl).Trim()))  return new cOkResult(cOkResult.nAction.FocusBaseUrl, mUI.Res(8876, "Bitte geben Sie die Basis-URL des Wikis ein!"));
                if (string.IsNullOrEmpty(vsWikiCaption)) return new cOkResult(cOkResult.nAction.FocusCaption, mUI.Res(8877, "Bitte geben Sie einen Anzeigenamen für dieses Wiki ein!"));

                zWikiRef = new cWikiRef(vbPersonal ? cFile.nLocation.Personal : cFile.nLocation.Common, vsBaseUrl, vsWikiCaption, vsDescription, mSession.mUser, mSession.mWikiRefs.mUserRef);
                if (gIO.FileExists(zWikiRef.msPth)) return new cOkResult(cOkResult.nAction.None, mUI.Res(8878, "Zu dieser URL wurde bereits ein Wiki eingerichtet!"));

                // Captions must be unique across all references in the session.
                if (mSession.mWikiRefs.RefOfCaption(vsWikiCaption) != null) return new cOkResult(cOkResult.nAction.FocusCaption, mUI.Res(8879, "Dieser Anzeigename wird bereits für ein anderes Wiki verwendet. Bitte geben Sie einen anderen Anzeigenamen ein!"));

                // Saved only after every check passes, so a rejected entry leaves no file behind.
                zWikiRef.Save(mUI, "");
            }
            else
            {
                zWikiRef = new cWikiRef(vbPersonal ? cFile.nLocation.Personal : cFile.nLocation.Common, vsBaseUrl, vsWikiCaption, vsDescription, mSession.mUser, mWikiRef);
                // The comparison ignores case, so a path that differs only in letter case keeps
                // the old file instead of deleting it.
                if (mWikiRef.msPth.ToUpper() != zWikiRef.msPth.ToUpper())
                {
                    if (gIO.FileExists(zWikiRef.msPth)) return new cOkResult(cOkResult.nAction.None, mUI.Res(8880, "Zu dieser URL wurde bereits ein Wiki eingerichtet!"));

                    // The old file is deleted only after the new path is confirmed free, so a
                    // clash leaves the old reference intact.
                    gIO.SecureKill(mWikiRef.msPth);
                }

                zWikiRef.Save(mUI, "");
            }

            cWikiAccount zWikiAccount = mSession.mUser.WikiAccount(zWikiRef.msBaseUrl); 
            // The lookup uses the saved reference's base URL, while a new account or an update
            // stores the URL as entered.
            if (zWikiAccount == null)
            {
                // Neues Benutzerkonto einrichten
                zWikiAccount = new cWikiAccount(vsBaseUrl, vsUserName, vsPassword);
                mSession.mUser.AddWikiAccount(zWikiAccount);
            }
            else
            {
                // Benutzerkonto aktualisieren
                zWikiAccount.msWikiBaseUrl = vsBaseUrl;
                zWikiAccount.msUserName = vsUserName;
                zWikiAccount.msPassword = vsPassword;
            }

            // Result turns true only after the account changes have been saved.
            mSession.mUser.Save(mUI);
            mbRet = true;
            return new cOkResult(cOkResult.nAction.HideForm);
        }

        public void LblUrlPublisher_Click(string vsBaseUrl)
        {
            cUrl.Show(cWikiRef.UserLoginUrlOfBaseUrl(vsBaseUrl));
        }

        public void CmdDeleteWikiAccount(string vsBaseUrl)
        {
            cWikiAccount zWikiAccount = mSession.mUser.WikiAccount(vsBaseUrl);
            if (zWikiAccount != null)
            {
                zWikiAccount.ClearUserNameAndPassword();
                mSession.mUser.Save(mUI);
            }
        }

        public void CmdOpenWiki(string vsBaseUrl)
        {
            cUrl.Show(vsBaseUrl);
        }

        /// <summary>
        /// Queries the site info synchronously under an hourglass cursor. An empty main-page name
        /// counts as failure; the failure text for official wikis differs from the one for other
        /// wikis.
        /// </summary>
        public void CmdWikiTest(string vsBaseUrl)
        {
            gM.OS.CursorSetHourglass();
            cWikiApi zApi = new cWikiApi(vsBaseUrl);
            cWikiApiSiteInfo zSiteInfo = zApi.SiteInfo(null);
            if (string.IsNullOrEmpty(zSiteInfo.msMainPage)) // "" = Error
            {
                if (mWikiRef.meType == cWikiRef.nType.Official) mUI.MsgBoxWithProgramTitle(mUI.Res(8881, "Zugriffstest fehlgeschlagen! Bitte überprüfen Sie die Einstellungen der Firewall."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon. None, cOS.MessageBoxDefaultButton.Button1);
                else mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(8882, "Zugriffstest fehlgeschlagen! Es besteht ein Verbindungsproblem oder die Einstellungen dieses Wikis (~1: ~2) erlauben keinen Zugriff vom+V+trainer aus."), new string[] { "LocalSettings.php", "$wgEnableAPI" }), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            }
            else
            {
                mUI.MsgBoxWithProgramTitle(mUI.Res(8883, "Zugriffstest erfolgreich! Das Wiki kann vom+V+trainer aus gelesen und bearbeitet werden.") + "\r\n\r\n" + gV.Tx(mUI.Res(8884, "Name: '~1'; Hauptseite: '~2'; Generator: '~3'"), new string[] { zSiteInfo.msSiteName, zSiteInfo.msMainPage, zSiteInfo.msGenerator }), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            }
            gM.OS.CursorSetDefault();
        }

        public class cUserTestResult
        {
            public enum nAction { FocusUserName, FocusPassword, None }
            public string Message { get; private set; }
            public nAction Action { get; private set; }

            public cUserTestResult(nAction veAction, string vsMessage = "")
            { Action = veAction; Message = vsMessage; }

            public bool HasMessage { get { return gV.StrHasContent(Message); } }
        }

        /// <summary>
        /// Checks the name and then the password for emptiness and focuses the first one missing.
        /// It then logs in and logs out again whatever the outcome. A completed test carries only a
        /// success or failure text, never a focus.
        /// </summary>
        public cUserTestResult CmdUserTest(string vsBaseUrl, string vsUserName, string vsPassword)
        {
            if (string.IsNullOrEmpty(vsUserName)) return new cUserTestResult(cUserTestResult.nAction.FocusUserName, mUI.Res(8885, "Bitte geben Sie den Benutzernamen ein, für den Sie online ein Benutzerkonto eingerichtet haben!"));
            if (string.IsNullOrEmpty(vsPassword)) return new cUserTestResult(cUserTestResult.nAction.FocusPassword, mUI.Res(8886, "Bitte geben Sie das Passwort ein!"));

            cWikiApi zApi = new cWikiApi(vsBaseUrl);
            cWikiApiLogin zLogin = zApi.Login(vsUserName, vsPassword, null);
            string s = zLogin.meResult == cWikiApiLogin.nResult.Success ? gV.Tx(mUI.Res(8887, "Anmeldung des Benutzers '~1' erfolgreich!"), new string[] { zLogin.msUserName }) : mUI.Res(8888, "Anmeldung fehlgeschlagen!");
            zApi.Logout();
            return new cUserTestResult(cUserTestResult.nAction.None, s);
        }

        public string AccountTitle(string vsWikiCaption)
        {
            if (!string.IsNullOrEmpty(vsWikiCaption)) return gV.Tx(mUI.Res(8890, "Benutzerkonto für '~1'"), new string[] { vsWikiCaption });
            else return mUI.Res(8889, "Benutzerkonto für dieses Wiki");
        }

        /// <summary>
        /// ForNewWiki tolerates a missing reference, whereas IsWikiRefTypeCreateNew throws a
        /// NullReferenceException if PrepareShow has not run.
        /// </summary>
        internal bool ForNewWiki { get { return mWikiRef != null && mWikiRef.meType == cWikiRef.nType.CreateNew; } }
        public bool IsWikiRefTypeCreateNew { get { return mWikiRef.meType == cWikiRef.nType.CreateNew; } }

        public string CorrectCaption(string vsCaption)
        {
            // Runs the caption through gIO.FileNameOfStr with the miCAPTION_LEN_MAX limit; null or
            // empty input gives an empty string.
            if (!string.IsNullOrEmpty(vsCaption)) return gIO.FileNameOfStr(vsCaption, false, miCAPTION_LEN_MAX, true);
            else return "";
        }
    }
}
