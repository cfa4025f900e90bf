/*
 * Runs and monitors one Smart Mobile export. PrepareShow stores the selection and the export
 * object and resets the graph. A background worker calls BgwSmartMobile_DoWork to start the
 * export, each progress report hands over the newest graph state, and a timer repaints the graph,
 * which draws nothing until a state has arrived. New2 must supply the graph control before
 * PrepareShow runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Vok.Core.Training.Sys;
using Vok.Core.VF;

namespace Vok.Core.Export.Video
{
    public class uSmartMobileInfo
    {
        private cSession mSession;
        private cUI mUI;
        private cSelection mSelection;
        private cSmartMobile mSmartMobile;
        private cGraphUI mGraphUI;
        private cGraphState mGraphState;
        private DateTime mtStart;

        public uSmartMobileInfo(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2(cGraphUI vGraphUI)
        {
            mGraphUI = vGraphUI;
        }

        public void PrepareShow(cShowArgs vArgs)
        {
            mSelection = vArgs.mSelection;
            mSmartMobile = vArgs.mSmartMobile;

            mtStart = DateTime.Now;
            ResetStat();
        }

        /// <summary>
        /// With sorting enabled the graph is set up with zero boxes, otherwise with the system's
        /// box count. Clearing the state keeps PicSys_Paint from drawing until the first progress
        /// report.
        /// </summary>
        private void ResetStat()
        {
            int iBox = 0;
            if (!mSmartMobile.mbUseSort) iBox = mSmartMobile.mSys.miNBox;
            mGraphUI.Init(mSession, gM.nSysType.Learn, iBox, true, false, 3, false); //false - noLTM
            mGraphState = null;

        }
        public void Cancel()
        {
            mSmartMobile.Cancel();
        }

        public cSmartMobile SmartMobile
        {
            get { return mSmartMobile; }
        }
        public void PicSys_Paint(Graphics g)
        {
            if (mGraphUI != null && mGraphState != null)
                mGraphUI.Paint(mSession, g,
                    mGraphState, mSmartMobile.mSys);
        }

        public void CmdOpenFolders()
        {
            mSmartMobile.OpenFolder();
        }

        public void BgwSmartMobile_DoWork(BackgroundWorker vbgwSmartMobile)
        {
            // The start time is taken again here, so ElapsedTimeInfo counts from the start of the
            // export run rather than from PrepareShow.
            mtStart = DateTime.Now;
            mSmartMobile.Start(vbgwSmartMobile, mSelection, null);
        }
        public void BgwSmartMobile_ProgressChanged(cSmartMobileStatus vStatus)
        {
            mGraphState = vStatus.mGraphState;
        }

        public string ElapsedTimeInfo
        {
            get
            {
                return gV.CultDuration(DateTime.Now.Subtract(mtStart).TotalSeconds, mUI);
            }
        }

        public void TmrDuration_Tick()
        {
            mGraphUI.PicInvalidate();
        }

        public class cShowArgs
        {
            internal cAct mAct { get; private set; }
            internal cSelection mSelection { get; private set; }
            internal cSmartMobile mSmartMobile { get; private set; }
            internal cShowArgs(cAct vAct, cSelection vSelection, cSmartMobile vSmartMobile)
            {
                mAct = vAct;
                mSelection = vSelection;
                mSmartMobile = vSmartMobile;
            }
            public bool IsVideo
            {
                get { return mSmartMobile.IsVideo; }
            }
        }
    }
}
