using System;
using System.Threading;
using Vok.Core.Settings;

namespace Vok.Core.Online
{
    public class cUpdateCheck
    {
        internal enum nLocalUpdateInfoState
        {
            Missing,
            Outdated,
            Found
        }



        private bool mbAsyncDownloadRunning = false;
        private cUpdateInfo mUpdateInfo = null;
        private cUI mUI = null;
        internal cUpdateInfo UpdateInfo
        {
            get
            {
                return mUpdateInfo;
            }
        }
        public bool IsRunningAsync
        {
            get
            {
                return mbAsyncDownloadRunning;
            }
        }

        public bool IsUpdateAvailable
        {
            get
            {
                return (mUpdateInfo != null);
            }
        }

        public bool IsUpdateInfoOutdated
        {
            get
            {
                return DateTime.Now.Subtract(mtUpdateInfo).TotalDays > .1/*da im gleichen Tag nicht so oft*/;
            }
        }

        public double ElapsedTime_s
        {
            get
            {
                return DateTime.Now.Subtract(mtUpdateInfoLoadStart).TotalSeconds;
            }
        }


        public string UpdateVersion
        {
            get
            {
                if (mUpdateInfo != null)
                    return mUpdateInfo.VersionSubBuildString;
                else
                    return "";
            }
        }


        public bool IsUpdateTestUpdate_CDEV
        {
            get
            {
                #if(CDEV)
                    return ((mUpdateInfo == null) || mUpdateInfo.VersionSubBuild.IsTestUpdate);
                #else
                    return false;
                #endif
            }
        }


        private DateTime mtUpdateInfoLoadStart = DateTime.Now;
        private DateTime mtUpdateInfo = gV.DtmMinValue;


        #region "Synchronous Actions"

        internal nLocalUpdateInfoState CheckForLocalUpdateInfos(cUI vUI)
        {
            mbAsyncDownloadRunning = false;

            mtUpdateInfoLoadStart = DateTime.Now;
            string sUpdateInfoPth = UpdateInfoPth;
            if (!gIO.FileExists(sUpdateInfoPth))
            {
                return nLocalUpdateInfoState.Missing;
            }
            else
            {
                cUpdateInfos vUpdateInfos = new cUpdateInfos();
                vUpdateInfos.Load(gM.nVersion.V6, sUpdateInfoPth, vUI);
                mUpdateInfo = vUpdateInfos.SuggestedUpdate;

                if (mUpdateInfo == null)
                {
                    return nLocalUpdateInfoState.Missing;
                }

                mtUpdateInfo = gIO.SecureFileDateTime(sUpdateInfoPth, DateTime.Now);

                if (IsUpdateInfoOutdated)
                {
                    return nLocalUpdateInfoState.Outdated;
                }
                else
                {
                    return nLocalUpdateInfoState.Found;
                }
            }
        }

        #endregion

        #region "Asynchronous Actions"

        internal void LoadUpdateInfoAsync(cUI vUI)
        {
            mUI = vUI;
            mbAsyncDownloadRunning = true;
            Thread vThread = new Thread(LoadUpdateInfo);
            vThread.Start();
        }
        #endregion

        #region "Sync and async same implementation"
        internal cUpdateInfo LoadUpdateInfoSync(cUI vUI)
        {
            mUI = vUI;
            LoadUpdateInfo();
            return mUpdateInfo;
        }

        internal void Cancel()
        {
            mbAsyncDownloadRunning = false;
            mUpdateInfo = null;
        }

        internal static DateTime LastUpdateInfoCheckedDate
        {
            get
            {
                try
                {
                    string sPth = UpdateInfoPth;
                    if (gIO.FileExists(sPth))
                    {
                        return gIO.SecureFileDateTime(sPth);
                    }
                    else
                    {
                        return gV.DtmMinValue;
                    }
                }
                catch
                {
                    return gV.DtmMinValue;
                }
            }
        }

        private static string UpdateInfoPth
        {
            get
            {
                return gIO.PthCombine(gM.mInstallInfo.DiryCache(cFile.Folder(gM.nVersion.V6, cFile.nType.UpdateInfo)), cFile.FileName(gM.nVersion.V6, cFile.nType.UpdateInfo));
            }
        }

        private void LoadUpdateInfo()
        {
            try
            {
                mtUpdateInfoLoadStart = DateTime.Now;

                // Name is always the same, so we're overwriting the old one.
                string sTempFilePth = UpdateInfoPth;
                gIO.SecureKill(sTempFilePth);

                cDownload vDownload = new cDownload();
                

                vDownload.DownloadFile(cUrl.UpdateIndex(gM.nVersion.V6), sTempFilePth, null, null);
                vDownload.Dispose();


                cUpdateInfos vUpdateInfos = new cUpdateInfos();
                if (gIO.FileExists(sTempFilePth))
                {
                    vUpdateInfos.Load(gM.nVersion.V6, sTempFilePth, mUI);
                }

                mUpdateInfo = vUpdateInfos.SuggestedUpdate;


                mtUpdateInfo = DateTime.Now;


            }
            catch (Exception ex)
            {
                gM.UnexpectedCase(ex.Message);
            }
            finally
            {
                mbAsyncDownloadRunning = false;
            }
        }
        #endregion
    }
}
