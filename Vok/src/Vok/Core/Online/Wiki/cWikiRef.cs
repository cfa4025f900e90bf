using System;
using Vok.Core.User;

namespace Vok.Core.Online.Wiki
{
    /// <summary>
    /// A wiki destination can be an official wiki or a user-generated wik.
    /// </summary>
    public class cWikiRef
    {
        /// <summary>
        /// Written into every saved file as the data version.
        /// </summary>
        internal const int miREQ_VERSION = 40021; // increase this number for each backward-incompatible change
        private cWikiRefs mParentWikiRefs;

        public nType meType;  // could be stored in class cWiki as it represents the type of a wiki, however during cration of a wiki ref the type is not know yet when the object is created
        internal cFile.nLocation meLocation;

        // file

        internal string msPth;

        // general

        public string msBaseUrl; // http://de.wikipedia.org/w/  (not: http://de.wikipedia.org/w/index.php )
        internal string[] msOldBaseUrl;  // saved when the server changes its address: refernces to old page names can be corrected automatically
        internal string msCaption;  // e.g. "Wikipedia.de", may also be translated: "Wikipedia.ru", "Wikipedia.en"
        /// <summary>
        /// Makes the files of different wikis distinct even when they share a file base.
        /// </summary>
        internal string msFileSuffix; // for saving hte files in applications folder and enabling recognition. FileBase + FileSuffix - This is done as Windows does not allow files to have the same base name, Vok.Core.Base000.V8L_wiki_141555435 and Vok.Core.Base000.V8L_wiki are not  the same here
        internal string msDescription;

        // reg info
        public string msCopyrightText;
        internal string msCopyrightLink; // not used, we just show the user the text, he will go to that link somehow
        public string msLicenceText;
        public string msInfoText;
        internal int miReqVersionDownload;
        internal int miReqVersionUpload;
        internal string msWTPrologueIndex1; // beginning of the page
        internal string msWTPrologueIndex2;
        internal string msWTPrologueIndex3;
        internal string msWTPrologueVF;

        internal bool mbLoginRequiredForRead;
        internal bool mbLoginRequiredForWrite;
        internal bool mbAllowLocalSaveContent;
        internal float mfVFExpiry_d; // validity period of a downloaded V+file

        internal bool mbIsDown;
        internal string msIsDownMessage;
        internal bool mbAllowExternalLink;  // linking to a language or folder may be disabled for performance reasons, one then views the page on the Wiki after clicking the link in the library
        internal int miStatMinDays; // minimum time between two downloads of statistics

        internal bool mbEncryptIndices;
        internal bool mbEncryptVFInfo;
        internal bool mbEncryptVFContent;
        
        // internal
        private bool mbIsValid;
        internal bool mbAddedToDownloadManager;
        internal cWikiApi mApi;
        internal cWikiIndex1 mIndex1;  // not always needed

        public enum nType { Official, UserGeneratedTemplate, UserGenerated, CreateNew, Temporary }

        /// <summary>
        /// Constructor for a registered wiki. Settings not passed in get the default texts and
        /// versions below.
        /// </summary>
        internal cWikiRef(cWikiRefs vParentWikiRefs, cWikiRef.nType veType, string vsBaseUrl, string vsCaption, string vsDescription, bool vbLoginRequiredForRead, bool vbLoginRequiredForWrite, bool vbAllowLocalSaveContent, float vfVFExpiry_d)
        {
            mParentWikiRefs = vParentWikiRefs;
            meType = veType;
            meLocation = cFile.nLocation.Installed;
            msPth = "";

            // Normalises the URL to http(s) with exactly one trailing slash. The other
            // constructors store the URL as given.
            msBaseUrl = CorrectUrl(vsBaseUrl);
            msOldBaseUrl = null;
            msCaption = vsCaption;
            msFileSuffix = gIO.FileNameOfStr(vsCaption, false, -1, true); // for saving hte files in applications folder and enabling recognition. FileBase + FileSuffix - This is done as Windows does not allow files to have the same base name, Vok.Core.Base000.V8L_wiki_141555435 and Vok.Core.Base000.V8L_wiki are not  the same here
            msDescription = vsDescription;

            // reg info
            msCopyrightText = "Das Kopieren urheberrechtlich geschützter Werke ist verboten!";
            msCopyrightLink = "http://de.wikipedia.org/wiki/Wikipedia:Urheberrechte_beachten";
            msLicenceText = "Mit dem Hochladen dieser Seite versichere ich, dass ich den Beitrag selbst verfasst habe bzw. dass er keine fremden Rechte verletzt, und willige ein, ihn unter der Creative Commons Attribution/Share-Alike Lizenz 3.0 <http://creativecommons.org/licenses/by-sa/3.0/deed.de> und der GNU-Lizenz für freie Dokumentation <http://www.gnu.org/copyleft/fdl.html> zu veröffentlichen. Ich stimme einer Autoren-Nennung mindestens durch URL oder Verweis auf den Artikel zu. Siehe Nutzungsbedingungen <http://wikimediafoundation.org/wiki/Terms_of_Use> für Einzelheiten.";
            msInfoText = "Wenn Sie nicht möchten, dass Ihr Beitrag weiterbearbeitet und weiterverbreitet wird, dann laden Sie ihn nicht hoch. Falls Sie den Beitrag oder Teile davon nicht selbst verfasst haben, müssen diese unter Bedingungen verfügbar sein, die den Nutzungsbedingungen entsprechen, bevor Sie den Beitrag hochladen. Sie stimmen zu, notwendigen Lizenzanforderungen zu folgen.";
            miReqVersionDownload = 40122; // minimum version of Vok.Core V+ required for downloading it
            miReqVersionUpload = 40122;  // ... for uploading V+files
            msWTPrologueIndex1 = "";
            msWTPrologueIndex2 = "";
            msWTPrologueIndex3 = "";
            msWTPrologueVF = "";

            mbLoginRequiredForRead = vbLoginRequiredForRead; // true for a temporary URL entered by the user - can be changed in the dialog or by the user/admin config file
            mbLoginRequiredForWrite = vbLoginRequiredForWrite; // true for a temporary URL entered by the user - can be changed in the dialog or by the user/admin config file
            mbAllowLocalSaveContent = vbAllowLocalSaveContent;
            mfVFExpiry_d = vfVFExpiry_d;

            mbIsDown = false;
            msIsDownMessage = "";
            mbAllowExternalLink = false; // true for several default wikis, from a certain set up
            // Both branches set 30 days, so the value is the same for every type.
            if (meType == nType.Official)
            {
                miStatMinDays = 30;
            }
            else
            {
                miStatMinDays = 30;
            }
            mbEncryptIndices = false;
            mbEncryptVFInfo = false;
            mbEncryptVFContent = false;

            mbIsValid = true;
        }

        /// <summary>
        /// Creates a 'Create New' entry.
        /// </summary>
        /// <param name="vParentWikiRefs"></param>
        internal cWikiRef(cWikiRefs vParentWikiRefs)
        {
            meType = nType.CreateNew;
        }

        /// <summary>
        /// Create a temporary wikiRef based on the transferred URL. Settings of unregistered remote wikis (included V+online Wiki, which is wrong!) can be entered in the wiki dialogue.
        /// </summary>
        /// <param name="vParentWikiRefs"></param>
        internal cWikiRef(cWikiRefs vParentWikiRefs, string vsBaseUrl, string vsCaption)
        {
            mParentWikiRefs = vParentWikiRefs;
            meType = nType.Temporary;
            meLocation = cFile.nLocation.NotFound;
            msPth = "";
            msBaseUrl = vsBaseUrl; // can be corrected later
            msOldBaseUrl = null;
            msCaption = vsCaption;
            msFileSuffix = gIO.FileNameOfStr(vsCaption, false, -1, true); // for saving hte files in applications folder and enabling recognition. FileBase + FileSuffix - This is done as Windows does not allow files to have the same base name, Vok.Core.Base000.V8L_wiki_141555435 and Vok.Core.Base000.V8L_wiki are not  the same here
            msDescription = "";

            // The registration settings are copied from the parent's user ref, so vParentWikiRefs
            // must not be null here.
            TransferGeneralUserRefSettings(vParentWikiRefs.mUserRef);

            mbIsValid = true;
        }

        internal cWikiRef(gM.nVersion veVersion, cWikiRefs vParentWikiRefs, cWikiRef.nType veType, string vsPth, cFile.nLocation veLocation, cUI vUI)
        {
            mParentWikiRefs = vParentWikiRefs;
            meType = veType;
            meLocation = veLocation;
            msPth = vsPth;
            Load(veVersion, vsPth, vUI);
        }

        internal cWikiRef(cWikiRefs vParentWikiRefs, cWikiRef.nType veType, cDataReader vDrd)
        {
            mParentWikiRefs = vParentWikiRefs;
            meType = veType;
            meLocation = cFile.nLocation.Installed;
            msPth = "";
            Load(vDrd);
        }

        // user generated wiki: create new
        // vUser may be null -> admin
        internal cWikiRef(cFile.nLocation veLocation, string vsBaseUrl, string vsCaption, string vsDescription, cUser vUser, cWikiRef vModel)
        {
            // The model's settings are copied first. When there is no model the reg-info fields
            // stay null, and Save would then write nulls.
            if (vModel != null)
            {
                TransferGeneralUserRefSettings(vModel);
            }

            mParentWikiRefs = null;
            meType = cWikiRef.nType.UserGenerated;
            meLocation = veLocation;
            msBaseUrl = vsBaseUrl;
            msOldBaseUrl = null;
            msCaption = vsCaption;
            // Unlike the other constructors, the caption is used as is, without FileNameOfStr.
            msFileSuffix = msCaption; // e.g. Wikibooks-Deutsch" > "Wikibooks-Deutsch
            msDescription = vsDescription;

            // path is used/saved in InstallInfo -> UserRefs. It's also used for repository referencing

            string sFileName = cFile.FileName(gM.nVersion.V6, cFile.nType.Wiki_) + FileNameBit + cFile.Suffix(gM.nVersion.V6, cFile.nType.Wiki_); // e.g. "Vok.Core.Base000.V8W_1204250523.V8W"
            // The file name depends on the hash of the base URL. If the URL changes, the path
            // changes as well.
            msPth = gIO.PthCombine(gM.mInstallInfo.Diry(meLocation, cFile.Folder(gM.nVersion.V6, cFile.nType.Wiki_), vUser), sFileName);
        }

        internal String FileNameBit
        {
            // String.GetHashCode is not guaranteed to stay the same across .NET runtimes or
            // processes. Changing it would change the file names of existing user wikis.
            get { return gV.DataStr(msBaseUrl.ToUpper().GetHashCode()); } // ignoring case!
        }

        internal bool HasBaseUrl(string vsBaseUrl, bool vbIncludeOldBaseUrls = true)
        {
            // we have the same wiki even if it's renamed (captions changed)

            if (string.IsNullOrEmpty(vsBaseUrl))
            {
                return false;
            }

            if (vbIncludeOldBaseUrls)
            {
                if (msOldBaseUrl != null && msOldBaseUrl.Length > 0)
                {
                    for (int i = 0; i < msOldBaseUrl.Length; i++)
                    {
                        // Compares old URLs as they are stored, with no CorrectUrl, so a trailing
                        // slash matters.
                        if (msOldBaseUrl[i].ToUpper() == vsBaseUrl.ToUpper())
                        {
                            return true;
                        }
                    }
                }
            }

            return msBaseUrl.ToUpper() == vsBaseUrl.ToUpper();
        }

        internal int Save(cUI vUI, string vsSaveToDifferentPth = "")
        {
            // An empty override means the wiki's own path is used.
            string sPth = string.IsNullOrEmpty(vsSaveToDifferentPth) ? msPth : vsSaveToDifferentPth;

            int functionReturnValue = -1;
            // Writes through cSecureSave's SavePth. The outcome is finished after the writer is
            // closed, so the close must come first.
            cSecureSave SS = new cSecureSave(sPth);

            cDataWriter Dwr = null;
            try
            {
                Dwr = gM.Data.CreateDataWriter(SS.SavePth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
                Save(Dwr);
                functionReturnValue = 0;
            }
            catch (Exception ex)
            {
                SS.Exception(ex);
            }
            finally
            {
                cData.SecureClose(Dwr);
            }
            SS.FinishAndDispose(vUI, false);
            // Returns 0 on success and -1 on an exception.
            return functionReturnValue;
        }

        /// <summary>
        /// Doesn't save the file name piece: must be included in vDrw or a new object must be created first.
        /// </summary>
        /// <param name="vDwr"></param>
        internal void Save(cDataWriter vDwr)
        {
            // The field order must match Load(cDataReader) exactly. Adding or reordering a field
            // needs a change to miREQ_VERSION.
            vDwr.Write((int)meType);
            vDwr.Write(msBaseUrl);
            if (msOldBaseUrl == null || msOldBaseUrl.Length == 0)
            {
                // An empty list and a null list are both written as a count of 0. Load turns 0
                // back into null.
                vDwr.Write(0);
            }
            else
            {
                vDwr.Write(msOldBaseUrl.Length);
                for (int i = 0; i < msOldBaseUrl.Length; i++)
                {
                    vDwr.Write(msOldBaseUrl[i]);
                }
            }
            vDwr.Write(msCaption);
            vDwr.Write(msFileSuffix);
            vDwr.Write(msDescription);
            vDwr.Write(msCopyrightText);
            vDwr.Write(msCopyrightLink);
            vDwr.Write(msLicenceText);
            vDwr.Write(msInfoText);
            vDwr.Write(miReqVersionDownload);
            vDwr.Write(miReqVersionUpload);
            vDwr.Write(msWTPrologueIndex1);
            vDwr.Write(msWTPrologueIndex2);
            vDwr.Write(msWTPrologueIndex3);
            vDwr.Write(msWTPrologueVF);
            vDwr.Write(mbLoginRequiredForRead);
            vDwr.Write(mbLoginRequiredForWrite);
            vDwr.Write(mbAllowLocalSaveContent);
            vDwr.Write(mfVFExpiry_d);
            vDwr.Write(mbIsDown);
            vDwr.Write(msIsDownMessage);
            vDwr.Write(mbAllowExternalLink);
            vDwr.Write(miStatMinDays);
            vDwr.Write(mbEncryptIndices);
            vDwr.Write(mbEncryptVFInfo);
            vDwr.Write(mbEncryptVFContent);
        }

        /// <summary>
        /// IsValid stays false when the file is missing, the version check fails, or reading
        /// throws.
        /// </summary>
        internal void Load(gM.nVersion veVersion, string vsPth, cUI vUI) // vUI = 0 -> no msg to user
        {
            mbIsValid = false;
            if (!gIO.FileExists(vsPth))
            {
                return;
            }

            cDataReader Drd = null;
            try
            {
                Drd = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                if (Drd.VersionError(true, vUI))
                {
                    mbIsValid = false;
                    return;
                }
                Load(Drd);

                if (mParentWikiRefs != null)
                {
                    // The parent's user settings override everything read from the file.
                    TransferGeneralUserRefSettings(mParentWikiRefs.mUserRef);
                }

                return;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", "");
                mbIsValid = false;
                return;
            }
            finally
            {
                cData.SecureClose(Drd);
            }
        }

        internal void Load(cDataReader vDrd)
        {
            mbIsValid = false;

            try
            {
                // Older files stored a bool here, so the value is read as an int.
                int eOfficial = vDrd.ReadInt32();
                try
                {
                    // Casting an int to an enum never throws, so an unknown number becomes an
                    // undefined nType.
                    meType = (nType)eOfficial; // backward compatibility (Bool -> Enum)

                }
                catch
                {
                }

                msBaseUrl = vDrd.ReadString();
                // A negative count makes the array allocation throw, and the catch below marks the
                // object invalid.
                int iCount = vDrd.ReadInt32();
                if (iCount == 0)
                {
                    msOldBaseUrl = null;
                }
                else
                {
                    msOldBaseUrl = new string[iCount];
                    for (int i = 0; i < iCount; i++)
                    {
                        msOldBaseUrl[i] = vDrd.ReadString();
                    }
                }
                msCaption = vDrd.ReadString();
                msFileSuffix = vDrd.ReadString();
                msDescription = vDrd.ReadString();

                // reg info
                msCopyrightText = vDrd.ReadString();
                msCopyrightLink = vDrd.ReadString();
                msLicenceText = vDrd.ReadString();
                msInfoText = vDrd.ReadString();

                miReqVersionDownload = vDrd.ReadInt32();
                miReqVersionUpload = vDrd.ReadInt32();
                msWTPrologueIndex1 = vDrd.ReadString();
                msWTPrologueIndex2 = vDrd.ReadString();
                msWTPrologueIndex3 = vDrd.ReadString();
                msWTPrologueVF = vDrd.ReadString();
                mbLoginRequiredForRead = vDrd.ReadBool();
                mbLoginRequiredForWrite = vDrd.ReadBool();
                mbAllowLocalSaveContent = vDrd.ReadBool();
                mfVFExpiry_d = vDrd.ReadSingle();

                mbIsDown = vDrd.ReadBool();
                msIsDownMessage = vDrd.ReadString();
                mbAllowExternalLink = vDrd.ReadBool();
                miStatMinDays = vDrd.ReadInt32();

                mbEncryptIndices = vDrd.ReadBool();
                mbEncryptVFInfo = vDrd.ReadBool();
                mbEncryptVFContent = vDrd.ReadBool();

                mbIsValid = true;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", "");
                mbIsValid = false;
            }
        }

        internal bool IsValid
        {
            get { return mbIsValid; }
        }

        /// <summary>
        /// Copies the settings of the registration and the server state, but not the type, URL,
        /// caption, suffix, description or path.
        /// </summary>
        internal void TransferGeneralUserRefSettings(cWikiRef vSource)
        {
            msCopyrightText = vSource.msCopyrightText; // warum ist das kein CopyReferenceTo...()?
            msCopyrightLink = vSource.msCopyrightLink;
            msLicenceText = vSource.msLicenceText;
            msInfoText = vSource.msInfoText;

            miReqVersionDownload = vSource.miReqVersionDownload;
            miReqVersionUpload = vSource.miReqVersionUpload;

            msWTPrologueIndex1 = vSource.msWTPrologueIndex1;
            msWTPrologueIndex2 = vSource.msWTPrologueIndex2;
            msWTPrologueIndex3 = vSource.msWTPrologueIndex3;
            msWTPrologueVF = vSource.msWTPrologueVF;

            mbLoginRequiredForRead = vSource.mbLoginRequiredForRead;
            mbLoginRequiredForWrite = vSource.mbLoginRequiredForWrite;
            mbAllowLocalSaveContent = vSource.mbAllowLocalSaveContent;
            mfVFExpiry_d = vSource.mfVFExpiry_d;

            mbIsDown = vSource.mbIsDown;
            msIsDownMessage = vSource.msIsDownMessage;
            mbAllowExternalLink = vSource.mbAllowExternalLink;
            miStatMinDays = vSource.miStatMinDays;

            mbEncryptIndices = vSource.mbEncryptIndices;
            mbEncryptVFInfo = vSource.mbEncryptVFInfo;
            mbEncryptVFContent = vSource.mbEncryptVFContent;
        }

        internal string ToText(cUI vUI)
        {
            if (meType == nType.CreateNew)
            {
                return vUI.Res(9009, "Neuen Eintrag ergänzen ...");
            }
            // Shown as the location prefix plus the caption, then the URL without its scheme in
            // brackets.
            return gV.Tx("~1 (~2)", new string[] { cFile.Prefix(meLocation) + msCaption, cUrl.NoHttp(msBaseUrl) });
        }

        public static string CorrectUrl(string vsUrl)
        {
            string s = vsUrl;

            // http:// or https:// can be missing

            if (string.IsNullOrEmpty(s))
            {
                return "";
            }

            s = cUrl.WithHttp(s);

            // Backslashes are removed from the end before the slash, so "x/\" also ends up with a
            // single "/".
            s = gV.NoSuffixB(s, '\\'); // correctly writtem URLs have forward slashes / used even on Windows -
            s = gV.NoSuffixB(s, '/') + "/"; // exactly one slash appended

            return s;
        }

        /// <summary>
        /// We need 'index.php' if we use the GET method, and 'Special.....'.
        /// </summary>
        /// <param name="vsPageName"></param>
        /// <returns></returns>
        internal string PageUrl(string vsPageName)
        {
            // msBaseUrl is expected to end in "/", as CorrectUrl produces. The page name is added
            // without URL encoding.
            return msBaseUrl + "index.php?title=" + vsPageName;
        }

        internal string UserLoginUrl_UNUSED
        {
            get { return UserLoginUrlOfBaseUrl(msBaseUrl); }
        }

        internal static string UserLoginUrlOfBaseUrl(string vsBaseUrl)
        {
            // signup = "Create a new Acount" page
            return vsBaseUrl + "index.php?title=Special:UserLogin&type=signup";
        }

        public bool BaseUrlMatches(string vsBaseUrl, bool vbAlsoCheckOldBaseUrls = true)
        {
            // no cleanup or correction is done - if the file was renamed, the name is corrected during Load()
            // (It may be desirable to check an URL given in text for correctness)

            if (BaseUrlsMatch(vsBaseUrl, msBaseUrl))
            {
                return true;
            }

            // A null vsBaseUrl throws in BaseUrlsMatch before this point is reached.
            if (msOldBaseUrl == null || !vbAlsoCheckOldBaseUrls)
            {
                return false;
            }

            bool bMatch = false;

            foreach (string msBaseUrlOld in msOldBaseUrl)
            {
                if (BaseUrlsMatch(vsBaseUrl, msBaseUrlOld))
                {
                    bMatch = true;
                    break;
                }
            }

            return bMatch;
        }

        internal static bool BaseUrlsMatch(string vsBaseUrl1, string vsBaseUrl2)
        {
            // Compares without case, using ToUpper in the current culture. A null argument throws.
            return vsBaseUrl1.ToUpper() == vsBaseUrl2.ToUpper();
        }

        internal bool CaptionMatches(string vsCaption)
        {
            return CaptionMatch(vsCaption, msCaption);
        }

        internal static bool CaptionMatch(string vsCaption1, string vsCaption2)
        {
            return vsCaption1.ToUpper() == vsCaption2.ToUpper();
        }

        internal void CreateApi()
        {
            if (mApi == null)
            {
                mApi = new cWikiApi(msBaseUrl);
            }
        }

        internal void CreateIndex1()
        {
            mIndex1 = new cWikiIndex1();
        }

        /// <summary>
        /// Also frees the API and clears the download manager flag, so both are created again on
        /// the next use.
        /// </summary>
        internal void DisposeIndex1()
        {
            mbAddedToDownloadManager = false;
            if (mApi != null)
            {
                mApi.Dispose();
            }
            mApi = null;
            if (mIndex1 != null)
            {
                mIndex1.Dispose();
            }
            mIndex1 = null;
        }

        internal string MsgUpdateRequiredForDownload(cUI vUI)
        {
            // The installed version is the fixed number 40143, not the version actually running.
            return gV.Tx(vUI.Res(9010, "Zum Herunterladen von V+dateien aus dem Wiki '~1' ist mindestens Software-Version ~2 erforderlich (gegenwärtig installiert: Version ~3)."), new string[] { msCaption, cInstallInfo.VersionString(miReqVersionDownload, cInstallInfo.nVersionFormat.VersionSubBuild, 1), cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSubBuild, 1) })
                 + "\r\n\r\n" + vUI.Res(9011, "Bitte rufen Sie das Menü 'Online / Update suchen und installieren' auf, um die Software zu aktualisieren.");
        }

        internal string MsgUpdateRequiredForUpload(cUI vUI)
        {
            return gV.Tx(vUI.Res(9012, "Zum Hochladen von V+dateien in das Wiki '~1' ist mindestens Software-Version ~2 erforderlich (gegenwärtig installiert: Version ~3)."), new string[] { msCaption, cInstallInfo.VersionString(miReqVersionUpload, cInstallInfo.nVersionFormat.VersionSubBuild, 1), cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSubBuild, 1) })
                + "\r\n\r\n" + vUI.Res(9013, "Bitte rufen Sie das Menü 'Online / Update suchen und installieren' auf, um die Software zu aktualisieren.");
        }

        internal string MsgDownloadNotAllowed(cUI vUI)
        {
            // Tell the user how th enabling is: proper registering or adding list in admin config file
            if (meType == nType.Official)
            {
                // Official wikis are named in the message. User-generated wikis get a general
                // message.
                return gV.Tx(vUI.Res(9014, "Das Herunterladen von V+dateien aus dem Wiki '~1' ist mit dieser Software-Version nicht erlaubt!"), new string[] { msCaption });
            }
            else
            {
                return vUI.Res(9015, "Das Herunterladen von V+dateien aus anwendergenerierten Wikis ist mit dieser Software-Version nicht erlaubt!");
            }
        }

        internal string MsgUploadNotAllowed(cUI vUI)
        {
            if (meType == nType.Official)
            {
                return gV.Tx(vUI.Res(9016, "Das Hochladen von V+dateien in das Wiki '~1' ist mit dieser Software-Version nicht erlaubt!"), new string[] { msCaption });
            }
            else
            {
                return vUI.Res(9017, "Das Hochladen von V+dateien in anwendergenerierte Wikis ist mit dieser Software-Version nicht erlaubt!");
            }
        }

        internal string MsgIsDown
        {
            get { return msIsDownMessage; }
        }

    }
}
