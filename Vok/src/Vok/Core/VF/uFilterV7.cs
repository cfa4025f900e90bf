/*
 * Runs a directory table of contents of V-files and forwards the user's commands to the frame that
 * hosts it. The constructor builds the toc styles. New2 hands over the cTocUI, and PrepareShow
 * stores the frame arguments, so both must run before the toc, open or command methods.
 * RefreshDirToc2 rebuilds the toc on every frame load, and the layout, mouse and paint handlers
 * then work on the built toc. The rest of the class cycles the filter selection modes and gates
 * the wiki refresh and filter settings on the session's mShow switches.
 */
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Vok.Core.Frame;
using Vok.Core.User;
using Vok.Core.Online.Wiki;

namespace Vok.Core.VF {
    public class uFilterV7 : IuFrameChildChoice {
        private cSession mSession;
        private cUI mUI;
        private cShowArgs mShowArgs;

        private string msDirTocFolder = "";
        private cTocUI mDirToc;

        /// <summary>
        /// Toc styles built in the constructor; they are reused by RefreshDirToc2 and by the
        /// right-click menu offset.
        /// </summary>
        public cTocStyles mDirTocStyles;
        /// <summary>
        /// Public and never assigned in this class, so it must be set from outside before any
        /// PicTaskNewCont handler runs.
        /// </summary>
        public cTasks mTasksNewCont;

        public uFilterV7(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
            // Any exception is swallowed so the view can still be built; if the cTocStyles
            // constructor throws, mDirTocStyles stays null.
            try {
                // could fail on init of umc in community container if Theme with version 7 already loaded
                mDirTocStyles = new cTocStyles(cToc.nType.Dir);
                mDirTocStyles.SetPrefs(mSession.mColors, gM.nVersion.V6);
            } catch {
            }
        }

        public void New2(cTocUI vDirToc) {
            mDirToc = vDirToc;
        }

        public void PrepareShow(cShowArgs vArgs) {
            mShowArgs = vArgs;
            // Only the session directory is refreshed here; the toc itself is not rebuilt in this
            // method.
            mSession.RefreshDir(false, false, false); //might have changed by user via desktop
            // RefreshDirToc() will be called after picDirToc layout event
        }

        public void OpenDefaultVF() {
            // With nothing active, it loads the user's last V-file of the current folder, falls
            // back to the folder's first file, and loads nothing if the folder has none. With an
            // active file it only scrolls the toc to that file.
            if (mSession.ActVF == null) {
                cUser.cLastVF lLastVF = mSession.mUser.LastVFOfFolder(mSession.Dir.CurFolder);
                cDirFile lDirFile = mDirToc.DirFile(lLastVF);
                if (lDirFile == null) {
                    lDirFile = mDirToc.FirstFile(mSession.Dir.CurFolder);
                }
                if (lDirFile != null) {
                    mDirToc.RefreshVscDirToc(lDirFile);  //since act might not be in current folder
                    mShowArgs.muFrame.VFileLoad(lDirFile);
                }
            } else {
                // adjust tocs
                cDirFile lDirFile = mDirToc.DirFile(mSession.Act);
                if (lDirFile != null) mDirToc.RefreshVscDirToc(lDirFile); //since act might not be in current folder
            }
        }

        public string Title {
            get { return ""; }
        }

        public void UIChanged2() {
            mUI = mSession.mUI;
        }

        //===============
        // mDirToc
        //===============
        // done on each frame load, because mSession or mDirTocStyles could have changed
        public void RefreshDirToc2() {
            // The toc is hidden while it is rebuilt and shown again at the end. The steps run in
            // order: Init, Create from the session directory, position calculation, then IsMade
            // and a scroll refresh, because PicDirToc_Layout ignores the toc until IsMade is true.
            mDirToc.Visible = false;
            mDirToc.Init(mSession, mDirTocStyles, false, true, false);  //NewVFile is prepared by BtnNewVF_MouseHover
            mDirToc.Create(mSession.Dir, false);
            mDirToc.CalcDirPos();
            mDirToc.IsMade = true;
            mDirToc.RefreshVscDirToc(true);
            mDirToc.Visible = true;
            // Records which folder the toc was last built for.
            msDirTocFolder = mSession.Dir.CurFolder;
        }

        //===============
        // mDirToc & PicDirToc
        //===============
        public void PicDirToc_Layout() {
            // Layout events that come before the first RefreshDirToc2 are ignored.
            if (mDirToc == null || mDirToc.IsMade == false) { return; }
            // repeat next call to refresh mbFlagVisible*, mbCanShowVfItems*
            mDirToc.Visible = true;
            mDirToc.RefreshVscDirToc(true);
       }

        public void PicDirToc_MouseDown(int viX, int viY, bool vbButtonLeft, bool vbButtonRight, int vjScreenX, int vjScreenY) {
            // Hit test at the click point; it gives null when no toc is set, and clicks on
            // anything that is not a cDirFile end here.
            cDirItem lDirItem = mDirToc == null ? null : mDirToc.DirTocItem(viX, viY);

            if (lDirItem == null || (lDirItem is cDirFile) == false) {
                return;
            }
            cDirFile lDirFile = (cDirFile)lDirItem;

            // The new-file placeholder is not expected to come back from this hit test.
            gM.AssertFalse(lDirFile.IsFileNew);

            // A left click loads the file. A right click opens the context menu only when
            // Frame_CmuVFile is on, placed half a level-1 row below the pointer; for example, a
            // row height of 20 moves it 10 pixels down. Other buttons do nothing.
            if (vbButtonLeft) {
                mShowArgs.muFrame.VFileLoad(lDirFile);
            } else if (vbButtonRight && mSession.mShow.Frame_CmuVFile) {
                mShowArgs.muFrame.OpenVFContextMenu(lDirFile, vjScreenX, vjScreenY + mDirTocStyles.mLevels[1].miHeight / 2, mUI);
            }
        }

        public void PicDirToc_Paint(Graphics g) {
            if (mDirToc == null) { return; }
            mDirToc.Show(g, mSession.Dir.CurFolder, mSession.Act);
        }


        public void CmdContinue() {
            // CmdContinue and CmdEdit both press Continue and differ only in the activity type
            // they set first.
            mSession.meActivityType = cSession.nActivityType.Unknown;
            mShowArgs.muFrame.ActionButton(cFrame.nAction.Continue);
        }

        //===============
        // mTasksNewCont & PicTaskNewCont
        //===============
        public void PicTaskNewCont_MouseLeave() {
            mTasksNewCont.MouseLeave();
        }
        public void PicTaskNewCont_MouseMove(int viX, int viY) {
            mTasksNewCont.MouseMove(viX, viY, mUI);
        }

        public void PicTaskNewCont_MouseDown(int viX, int viY) {
            mShowArgs.muFrame.TaskNewContClicked(mTasksNewCont.TaskNewContOfMousePos(viX, viY), mTasksNewCont);
        }

        //===============
        // Menu cursor cmds
        //===============

        public void CmdPrint() {
            mShowArgs.muFrame.ShowOutputFrameWithValidPrintTask();
        }


        public void CmdEdit() {
            mSession.meActivityType = cSession.nActivityType.Edit;
            mShowArgs.muFrame.ActionButton(cFrame.nAction.Continue);
        }

        //===============
        // mCritFilter & mTocFilter
        //===============
        public uFilter.nSelectionMode NextSelectionMode(uFilter.nSelectionMode veCurMode) {
            // Cycles TocSimple to TocComplexV7 to Crit and back to TocSimple, skipping modes that
            // are not allowed. For example, from TocSimple with the complex mode off and Crit on,
            // it returns Crit; with both off, it returns TocSimple. For these three modes the loop
            // always ends, because TocSimple is always allowed.
            gM.AssertTrue(gM.Skin.V7);
            uFilter.nSelectionMode lNext = veCurMode;
            do {
                // switch within a loop so when do next loop, lNext hopefully is allowed
                switch (lNext) {
                    case uFilter.nSelectionMode.TocSimple: lNext = uFilter.nSelectionMode.TocComplexV7; break;
                    case uFilter.nSelectionMode.TocComplexV7: lNext = uFilter.nSelectionMode.Crit; break;
                    case uFilter.nSelectionMode.Crit: lNext = uFilter.nSelectionMode.TocSimple; break;
                }
            } while (!AllowsSelectionMode(lNext));
            return lNext;
        }

        public bool AllowsSelectionMode(uFilter.nSelectionMode veMode) {
            switch (veMode) {
                case uFilter.nSelectionMode.TocSimple: return true;
                case uFilter.nSelectionMode.TocComplexV7: return mSession.mShow.FilterV7Complex;
                case uFilter.nSelectionMode.Crit: return mSession.mShow.Filter_Crit;
                default: gM.UnexpectedCase(""); return false;
            }
        }
        /// <summary>
        /// Switching makes sense only if at least one mode other than TocSimple is allowed.
        /// </summary>
        public bool CanSwitchSelectionMode {
            get { return AllowsSelectionMode(uFilter.nSelectionMode.TocComplexV7) || AllowsSelectionMode(uFilter.nSelectionMode.Crit); }
        }

        //===============
        // Wiki
        //===============

        public void CmdWikiRefresh() {
            // The active file is reopened only when the wiki download reports FileRefreshed.
            if (!WikiRefreshVisible) { return; }
            if (mSession.RefreshActFromWiki(true, false, true) == cWikiDownload.nResult.FileRefreshed) { mShowArgs.muFrame.ReOpenAct(); }
        }

        public bool WikiRefreshVisible {
            // Requires the download switch, an active file with a loaded VF, and that VF to be a
            // wiki file.
            get { return mSession.mShow.WikiDownload && mSession.Act != null && mSession.Act.mVF != null && mSession.Act.mVF.IsWikiFile; }
        }

        //===============
        // Settings
        //===============

        public bool FilterSettingsVisible(uFilter.nSelectionMode veSelectionMode) {
            // Filter settings appear only in the complex V7 toc mode.
            return mSession.mShow.Filter_Options && veSelectionMode == uFilter.nSelectionMode.TocComplexV7;
        }

        //===============
        // W's
        //===============

        public uFilter.cShowArgs WFilterShowArgs() {
            return new uFilter.cShowArgs(false, cToc.nPreSelect.LastOpenLastSelected);
        }

        public class cShowArgs : cShowArgsFrameChildV7 {
            /// <summary>
            /// The frame defaults to null, so a cShowArgs made without a frame cannot serve the
            /// methods that call muFrame.
            /// </summary>
            internal cShowArgs(IuV7Frame vuFrame = null) : base(vuFrame) { }
        }
    }
}
