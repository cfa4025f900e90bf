/*
 * Holds the non-visual logic behind the wiki download dialog. MayShow decides whether the dialog
 * should appear at all. PrepareShow stores the cShowArgs, clears the result, starts the clock and
 * returns a new cWikiDownload. GetBgwArgs turns the stored arguments into worker input, and
 * BgwDownload_RunWorkerCompleted records the outcome and routes its message either to a status
 * line or to a message box. EndShow drops the stored arguments.
 */
using System;
using Vok.Core.VF;

namespace Vok.Core.Online.Wiki
{
    public class uWikiDownload
    {
        public uWikiDownload(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        cSession mSession;
        cUI mUI;

        public void New2()
        {
        }

        /// <summary>
        /// Arguments for one showing of the dialog. The display properties read straight from the
        /// action's vocabulary file, so each read reflects the file's current state.
        /// </summary>
        public class cShowArgs
        {
            internal cAct mAct { get; private set; }
            internal bool mbCalledByUser { get; private set; }
            internal bool mbKeepWriteAccess { get; private set; }
            internal bool mbEnsureRevisionInfoIsUpToDate { get; private set; }

            /// <summary>
            /// The revision-info check defaults to on unless a caller passes false.
            /// </summary>
            public cShowArgs(cAct vAct, bool vbCalledByUser, bool vbKeepWriteAccess, bool vbEnsureRevisionInfoIsUpToDate = true)
            { mAct = vAct; mbCalledByUser = vbCalledByUser; mbKeepWriteAccess = vbKeepWriteAccess; mbEnsureRevisionInfoIsUpToDate = vbEnsureRevisionInfoIsUpToDate; }

            private cVF VF { get { return mAct.mVF; } }

            public string Title(cUI vUI) { return gV.Tx(vUI.Res(8845, "V+datei '~1' aktualisieren"), new string[] { mAct.FileWithoutSuffix(true) }); }

            public string LocalTimeStamp { get { return cWiki.CultStrOfTimeStamp(VF.msWikiTimeStamp); } }
            public string LocalVFName { get { return mAct.FileWithoutSuffix(false); } }
            public string WikiPageName { get { return VF.msWikiPageName; } }
            public string WikiPageUrl { get { return VF.msWikiPageUrl; } }
            public int LocalVFVocCount { get { return VF.VocCount; } }
        }

        /// <summary>
        /// Clearing meRet here means Result reads None until the worker reports back.
        /// </summary>
        public cWikiDownload PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            meRet = cWikiDownload.nResult.None;
            mtStartTime = DateTime.Now;
            return new cWikiDownload(mSession);
        }

        public void EndShow()
        {
            mShowArgs = null;
        }

        private cShowArgs mShowArgs;
        private cWikiDownload.nResult meRet;
        private DateTime mtStartTime;

        public cWikiDownload.nResult Result { get { return meRet; } }

        /// <summary>
        /// Returns false with NotAllowed when wiki download is switched off for the session. A user
        /// request, or a file never refreshed (timestamp at or below the minimum date), always
        /// passes. Otherwise a refresh within the last minute blocks it: 40 seconds ago gives 0.67
        /// minutes and FileWasRefreshedRecently, while 90 seconds ago gives 1.5 and true.
        /// </summary>
        public bool MayShow(cShowArgs vArgs)
        {
            // Nur wenn noch nicht abgefragt; Download nach letztem Upload soll unterdrückt werden können.

            meRet = cWikiDownload.nResult.None;
            if (!mSession.mShow.WikiDownload) { gM.UnexpectedCase(""); meRet = cWikiDownload.nResult.NotAllowed; return false; }

            if (vArgs.mbCalledByUser || vArgs.mAct.mVF.mtWikiLastRefresh <= gV.DtmMinValue) return true;
            else if (DateTime.Now.Subtract(vArgs.mAct.mVF.mtWikiLastRefresh).TotalMinutes <= 1) { meRet = cWikiDownload.nResult.FileWasRefreshedRecently; return false; }
            else return true;
        }

        public void LblWikiUrl_Click(string vsText)
        {
            if (gV.StrHasContent(vsText)) cUrl.Show(vsText);
        }

        /// <summary>
        /// Stores the worker's result first, so Result is updated even when there is no message.
        /// Returns text only for the status line, and null when the message went to a box or was
        /// empty.
        /// </summary>
        public string BgwDownload_RunWorkerCompleted(cWikiDownloadBgwResult xResult)
        {
            meRet = xResult.meRet;
            if (string.IsNullOrEmpty(xResult.msMsg)) return null;

            switch (meRet)
            {
                // Line breaks become spaces so the message fits on one status line.
                case cWikiDownload.nResult.Cancelled:
                case cWikiDownload.nResult.FileIsUpToDate:
                    // Message als Text verwenden, welcher rechts unten angezeigt wird
                    return gV.SReplace(xResult.msMsg, "\r\n", " ", false);

                case cWikiDownload.nResult.FileRefreshed:
                    mUI.MsgBoxWithProgramTitle(xResult.msMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return null;

                case cWikiDownload.nResult.NotAllowed:
                case cWikiDownload.nResult.NoWikiRefs:
                case cWikiDownload.nResult.NoPageInfo:
                case cWikiDownload.nResult.NoWriteAccess:
                case cWikiDownload.nResult.UpdateRequired:
                case cWikiDownload.nResult.WikiIsDown:
                case cWikiDownload.nResult.WikiPageDeleted:
                case cWikiDownload.nResult.RedirectError:
                    mUI.MsgBoxWithProgramTitle(xResult.msMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return null;

                // Unknown result codes are flagged, but the message is still shown to the user.
                default:
                    gM.UnexpectedCase("");
                    mUI.MsgBoxWithProgramTitle(xResult.msMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return null;
            }
        }

        /// <summary>
        /// Measured from PrepareShow. Before that call mtStartTime holds the default DateTime,
        /// which yields an enormous duration.
        /// </summary>
        public string ElapsedTimeInfo { get { return gV.CultDuration(DateTime.Now.Subtract(mtStartTime).TotalSeconds, mUI); } }

        public cWikiDownloadBgwArgs GetBgwArgs()
        {
            // Without stored arguments (before PrepareShow or after EndShow) the worker gets a
            // null action and file, no kept write access and the revision check on.
            if (mShowArgs == null) return new cWikiDownloadBgwArgs(null, null, false, true);
            else return new cWikiDownloadBgwArgs(mShowArgs.mAct, mShowArgs.mAct.mVF, mShowArgs.mbKeepWriteAccess, mShowArgs.mbEnsureRevisionInfoIsUpToDate);
        }
    }
}
