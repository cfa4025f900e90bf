/*
 * Holds the list of known wikis the program can work with: official entries read from a downloaded
 * data stream, a template entry for user-defined wikis, and user-generated entries read from files
 * in the common and personal locations. Download builds the instance once per session and then
 * loads the user entries. Lookups by URL or caption search the official list before the user list.
 * Static members remember the times of recent post requests per wiki base URL and work out how
 * long the next post must wait.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Vok.Core;
using Vok.Core.User;
using Vok.Core.UI;
using Vok.Core.Access;

namespace Vok.Core.Online.Wiki
{

    /// <summary>
    /// ist gerade auch für die Hilfe nötig, die immer verfügbar sein muss.
    /// </summary>
    public class cWikiRefs
    {
        /// <summary>
        /// Template reference of type UserGeneratedTemplate; RefOfUrl can return it when nothing
        /// matches, but it is not counted in Count or listed in ToCheckedList.
        /// </summary>
        internal cWikiRef mUserRef;
        internal string msFreeWikiSites;
        internal string msFreeWikiSiteBaseUrlExample;

        private List<cWikiRef> mOfficialRefs = new List<cWikiRef>();
        private List<cWikiRef> mUserRefs = new List<cWikiRef>();

        /// <summary>
        /// Builds the built-in default set through SetPrefs_DEV rather than reading a stream.
        /// </summary>
        internal cWikiRefs()
        {
            SetPrefs_DEV();
        } // standard constructor

        /// <summary>
        /// Downloads only when the session has no refs yet; later calls skip the download and only
        /// reload the user refs. Returns false after showing a message box when no valid refs could
        /// be obtained.
        /// </summary>
        public static bool Download(cSession vSession, bool vbAlsoLoadUserRefs = true)
        {
            if (vSession.mWikiRefs == null)
            {
                cDownload cDL = new cDownload();
                System.IO.MemoryStream mstNN = cDL.DownloadMemoryStream(Vok.Core.Online.cUrl.WikiRefs(gM.nVersion.V6)).mmstMemoryStream;
                if (mstNN != null)
                {
                    vSession.mWikiRefs = new cWikiRefs(gM.nVersion.V6, mstNN);
                    // A stream that loaded only partly leaves IsValid false, so the half-built
                    // instance is discarded.
                    if (!vSession.mWikiRefs.IsValid) vSession.mWikiRefs = null;
                }
            }
            if (vSession.mWikiRefs == null)
            {
                vSession.mUI.MsgBoxWithProgramTitle(vSession.mUI.Res(9018,
                    "Fehler{{error}} beim Laden der Wiki-Zugriffsinformationen aus dem Internet. Bitte überprüfen Sie die Firewall-Einstellungen."),
                    cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            } // if no RefsNN
            else
            {
                if (vbAlsoLoadUserRefs) vSession.mWikiRefs.LoadOrRefreshUserRefs(vSession.mUser, vSession.mUI);
            } // if-else no RefsNN 
            return vSession.mWikiRefs != null;
        } // Download

        /// <summary>
        /// Reads the official refs, template ref and site texts from a stream. Versions below V3,
        /// version errors and exceptions all leave IsValid false, and the reader is closed in every
        /// case.
        /// </summary>
        internal cWikiRefs(gM.nVersion veVersion, System.IO.MemoryStream vmstNN)
        { // Core
            if (!gM.AssertTrue(veVersion >= gM.nVersion.V3)) return;
            cDataReader Drd = null;
            try
            {
                Drd = gM.Data.CreateDataReader(vmstNN, veVersion, cData.nFormat.InferFromVersion);
                if (Drd.VersionError(false)) return;
                Load(Drd);
            }
            catch (System.Exception Exc)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, Exc);
                return;
            } // try-catch-Fehler
            finally
            {
                cData.SecureClose(Drd);
            } // try-catch-finally-Block
        } // constructor

        /// <summary>
        /// The two array elements are equal, so the maximum is 40021; the value goes to
        /// CreateDataWriter in Save_DEV.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { 40021, 40021 });
        public static string msVOKIPEDIA_BASE_URL = "http://www.vocab-wiki.example/";
        internal void AddOfficialRef_UNUSED(cWikiRef vNewRef)
        {
            mOfficialRefs.Add(vNewRef);
        } // AddOfficialRef_UNUSED

        /// <summary>
        /// Searches only the official refs and returns the first whose base URL matches; a null or
        /// empty URL returns null without searching.
        /// </summary>
        public cWikiRef OfficalRef(string vsBaseUrl)
        { // cWikiRefs
            if (string.IsNullOrEmpty(vsBaseUrl)) return null;
            foreach (cWikiRef cWRef in mOfficialRefs)
            {
                if (cWRef.HasBaseUrl(vsBaseUrl, true)) return cWRef;
            } // foreach match
            return null;
        } // OfficalRef

        /// <summary>
        /// Fills in one official ref and an empty template ref; used by the standard constructor,
        /// not by the stream constructor.
        /// </summary>
        internal void SetPrefs_DEV()
        {
            AddOfficialRef_UNUSED(new cWikiRef(this, cWikiRef.nType.Official,
                msVOKIPEDIA_BASE_URL, "Vokipedia",
                "Das offizielle Vokabel-Wiki für alle AnwenderInnen des Vokabeltrainers", false, true, true, 31f));
            mUserRef = new cWikiRef(this, cWikiRef.nType.UserGeneratedTemplate, "", "", "", false, true, true, 31f);
            msFreeWikiSites = "www.wikia.com";
            msFreeWikiSiteBaseUrlExample = "http://???.wikia.com/";
        } // SetPrefs_DEV

        /// <summary>
        /// Writes the fields in exactly the order Load reads them: official ref count, each
        /// official ref, the template ref, then the two site strings. Changing one side without the
        /// other breaks reading.
        /// </summary>
        internal void Save_DEV(string vsPth, gM.nVersion veVersion)
        { // cWikiRefs
            cDataWriter Dwr = null;
            try
            {
                Dwr = gM.Data.CreateDataWriter(vsPth, miREQ_VERSION, cData.nFormat.InferFromVersion, veVersion);
                Dwr.Write(mOfficialRefs.Count);
                if (mOfficialRefs.Count > 0)
                {
                    foreach (cWikiRef WRef in mOfficialRefs) WRef.Save(Dwr);
                } // if count
                mUserRef.Save(Dwr);
                Dwr.Write(msFreeWikiSites);
                Dwr.Write(msFreeWikiSiteBaseUrlExample);
            }
            catch (System.Exception Exc)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, Exc, vsPth);
            } // try-catch-Fehler
            finally
            {
                cData.SecureClose(Dwr);
            } // try-catch-finally-Block
        } // Save_DEV

        internal void Load(cDataReader vDrd)
        {
            // Validity is cleared first and set only after the last read, so any exception while
            // reading leaves the instance marked invalid.
            mbIsValid = false;
            int j = vDrd.ReadInt32();
            // With a count of zero or less, no official refs are read and the existing list is
            // kept.
            if (j > 0)
            {
                mOfficialRefs = new List<cWikiRef>(j);
                for (int i = 0; i < j; i++)
                {
                    mOfficialRefs.Add(new cWikiRef(this, cWikiRef.nType.Official, vDrd));
                } // for i each ref
            }// if count
            mUserRef = new cWikiRef(this, cWikiRef.nType.UserGeneratedTemplate, vDrd);
            msFreeWikiSites = vDrd.ReadString();
            msFreeWikiSiteBaseUrlExample = vDrd.ReadString();
            mbIsValid = true;
        } // Load

        /// <summary>
        /// Rebuilds the user-generated refs from scratch from the wiki files in the common location
        /// first, then the personal one. RefOfUrl and RefOfCaption return the first match, so a
        /// common file wins over a personal one for the same wiki.
        /// </summary>
        public void LoadOrRefreshUserRefs(Vok.Core.User.cUser vUser, cUI vUI)
        { // cWikiRefs
            mUserRefs.Clear();
            for (int i = 1; i <= 2; i++)
            {
                // Installed is only a starting value; the switch replaces it for both loop passes.
                cFile.nLocation nFL = cFile.nLocation.Installed;
                switch (i)
                {
                    case 1: nFL = cFile.nLocation.Common; break;
                    case 2: nFL = cFile.nLocation.Personal; break;
                    default: gM.UnexpectedCase(); break;
                } // switch i
                string[] sPth = gM.mInstallInfo.Files(cFile.nType.Wiki_, false,
                    (nFL == cFile.nLocation.Common), (nFL == cFile.nLocation.Personal),
                    vUser, true, false, false, false);
                if ((sPth != null) && (sPth.Length > 0))
                {
                    foreach (string s in sPth)
                    { // foreach file loading refs
                        cWikiRef WRef = new cWikiRef(gM.nVersion.V6, this, cWikiRef.nType.UserGenerated, s, nFL, vUI);
                        // Files that fail to load as a valid ref are skipped without a message.
                        if (WRef.IsValid) mUserRefs.Add(WRef);
                    } // foreach s
                } // if count>0
            } // for i local/personal locations
        } // LoadOrRefreshUserRefs

        private bool IsValid
        {
            get { return mbIsValid; }
        }
        private bool mbIsValid;

        /// <summary>
        /// Lists official refs, then user refs, then an optional blank "create new" entry. For
        /// example, 1 official and 2 user refs with vbAddCreateNew give 4 items.
        /// </summary>
        public cCheckedList<cWikiRefItem> ToCheckedList(bool vbAddCreateNew, cUI vUI)
        {
            int count = mOfficialRefs.Count + mUserRefs.Count + (vbAddCreateNew ? 1 : 0);
            cCheckedList<cWikiRefItem> oCL = new cCheckedList<cWikiRefItem>(count);
            if (count == 0) return oCL;
            // Official entries start checked unless the access type is Demo_ and the current year
            // is 2011 or earlier; user entries always start checked and the create-new entry never
            // does.
            bool bCheck = (gM.mAccess.Type != cAccess.nType.Demo_) || (DateTime.Now.Year > 2011);
            foreach (cWikiRef WRef in mOfficialRefs)
                oCL.AddItem(new cWikiRefItem(WRef, vUI), bCheck);
            foreach (cWikiRef WRef in mUserRefs)
                oCL.AddItem(new cWikiRefItem(WRef, vUI), true);
            if (vbAddCreateNew)
            {
                oCL.AddItem(new cWikiRefItem(new cWikiRef(this), vUI), false);
            } // if AddCreateNew
            return oCL;
        } // ToCheckedList

        /// <summary>
        /// Searches official refs before user refs. When neither matches, it returns the template
        /// ref if vbReturnPrefsIfNotFound is set, otherwise null.
        /// </summary>
        internal cWikiRef RefOfUrl(string vsBaseUrl, bool vbReturnPrefsIfNotFound)
        {
            foreach (cWikiRef WRef in mOfficialRefs)
            {
                if (WRef.BaseUrlMatches(vsBaseUrl, true)) return WRef;
            } // foreach Official WRef
            foreach (cWikiRef WRef in mUserRefs)
            {
                if (WRef.BaseUrlMatches(vsBaseUrl, true)) return WRef;
            } // foreach User WRef
            return vbReturnPrefsIfNotFound ? mUserRef : null;
        } // RefOfUrl

        /// <summary>
        /// Returns the first official ref, then the first user ref, whose caption matches; the
        /// template ref is never returned here.
        /// </summary>
        internal cWikiRef RefOfCaption(string vsCaption)
        {
            foreach (cWikiRef WRef in mOfficialRefs)
            {
                if (WRef.CaptionMatches(vsCaption)) return WRef;
            } // foreach Official WRef
            foreach (cWikiRef WRef in mUserRefs)
            {
                if (WRef.CaptionMatches(vsCaption)) return WRef;
            } // foreach User WRef
            return null;
        } // RefOfCaption

        internal int Count
        { // cWikiRefs
            get { return mOfficialRefs.Count + mUserRefs.Count; }
        }

        /// <summary>
        /// Indexes official refs first and user refs after them. With 1 official and 2 user refs,
        /// index 2 gives mUserRefs[1]; indexes outside 0..2 return null.
        /// </summary>
        internal cWikiRef Ref_UNUSED(int vjRef)
        {
            if ((vjRef < 0) || (vjRef >= mOfficialRefs.Count + mUserRefs.Count))
            { // no match
                gM.UnexpectedCase();
                return null;
            } // no match
            if (vjRef < mOfficialRefs.Count)
            { // Official
                return mOfficialRefs[vjRef];
            }
            else
            { // UserGen
                return mUserRefs[vjRef - mOfficialRefs.Count];
            } // if-else Official
        } // Ref_UNUSED

        /// <summary>
        /// Releases the loaded level-1 index of every official and user ref; the template ref is
        /// not included.
        /// </summary>
        internal void DisposeIndex1()
        {
            foreach (cWikiRef WR in mOfficialRefs)
                WR.DisposeIndex1();
            foreach (cWikiRef WR in mUserRefs)
                WR.DisposeIndex1();
        } // DisposeIndex1

        private class cPostRequest
        {
            internal DateTime mtTime;
            internal string msBaseUrl;
            internal cPostRequest(DateTime vtTime, string vsBaseUrl)
            {
                mtTime = vtTime;
                msBaseUrl = vsBaseUrl;
            } // constructor
        } // cPostRequest
        /// <summary>
        /// Shared by all instances; for each base URL it grows to at most two entries, the lower
        /// index holding the older time.
        /// </summary>
        private static List<cPostRequest> mPostRequests = new List<cPostRequest>();
        /// <summary>
        /// Base URLs are compared as exact strings. With fewer than two earlier entries for this
        /// URL the new request is appended. With two, the newer one moves into the older slot and
        /// the new request takes the newer slot, so the list always keeps the last two posts per
        /// URL.
        /// </summary>
        internal static void RememberPostRequestTime(string vsWikiBaseUrl)
        { // cWikiRefs
            int[] jRecentPostFromSameDomain = new int[2];
            int i = 0;
            if (mPostRequests.Count > 0)
            {
                for (int j = 0; j < mPostRequests.Count; j++)
                {
                    if (mPostRequests[j].msBaseUrl == vsWikiBaseUrl)
                    {
                        jRecentPostFromSameDomain[i] = j;
                        i++;
                        if (i == 2) break;
                    } // if same domain
                } // for requests
            }// if requests
            cPostRequest PReq = new cPostRequest(DateTime.Now, vsWikiBaseUrl);
            switch (i)
            {
                case 0:
                case 1: mPostRequests.Add(PReq); break;
                case 2:
                    mPostRequests[jRecentPostFromSameDomain[0]] = mPostRequests[jRecentPostFromSameDomain[1]];
                    mPostRequests[jRecentPostFromSameDomain[1]] = PReq;
                    break;
                default: gM.UnexpectedCase(); break;
            } // switch i
        } // RememberPostRequestTime

        /// <summary>
        /// Returns 0 until two posts to this wiki's base URL have been remembered. After that it
        /// returns how many seconds must pass so that the older remembered post is at least 100
        /// seconds old; for example, an older post 30 seconds ago gives a delay of 70 seconds. This
        /// allows at most two posts per 100 seconds per URL.
        /// </summary>
        internal static double NextPostRequestDelay(cWikiRef vWikiRef)
        { // cWikiRefs
            double dRemainingPostIntervalSec = 100;
            int[] jRecentPostFromSameDomain = new int[2];
            int i = 0;
            if (mPostRequests.Count > 0)
            {
                for (int j = 0; j < mPostRequests.Count; j++)
                {
                    if (mPostRequests[j].msBaseUrl == vWikiRef.msBaseUrl)
                    {
                        jRecentPostFromSameDomain[i] = j;
                        i++;
                        if (i == 2) break;
                    } // if same domain
                } // for requests
            }// if requests
            switch (i)
            {
                case 0:
                case 1: return 0;
                case 2:
                    double dMinLeft = DateTime.Now.Subtract(
                        mPostRequests[jRecentPostFromSameDomain[0]].mtTime).TotalSeconds;
                    return (dMinLeft < dRemainingPostIntervalSec ? dRemainingPostIntervalSec - dMinLeft : 0);
                default: gM.UnexpectedCase(); return 0;
            } // switch i
        } // NextPostRequestDelay

        /// <summary>
        /// Returns an empty string when the session has no refs or no official refs; otherwise the
        /// caption of the first official ref.
        /// </summary>
        internal static string FirstOfficialWikiCaption(cSession vSession)
        {
            if (vSession.mWikiRefs == null) return "";
            if (vSession.mWikiRefs.mOfficialRefs.Count > 0)
            {
                return vSession.mWikiRefs.mOfficialRefs[0].msCaption;
            } // if
            return "";
        } // FirstOfficialWikiCaption
    } // cWikiRefs
} // ns
