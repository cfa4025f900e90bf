/*
 * Lets the user choose a language folder. PrepareShow stores the frame arguments and rebuilds the
 * folder list from the session directory. Choosing an ordinary folder makes it the current folder,
 * updates the status and presses Continue on the frame. Mouse presses on the list either add a
 * folder through the new-folder button or open a folder's context menu.
 */
using Vok.Core.Frame;

namespace Vok.Core.VF {
    public class uLanguage : IuFrameChildLanguage {
        private cSession mSession;
        private cUI mUI;
        private cShowArgs mShowArgs;
        private cLangFoldersUI mLangFoldersUI;

        public uLanguage(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2(cLangFoldersUI vLangFoldersUI) {
            mLangFoldersUI = vLangFoldersUI;
        }

        public void PrepareShow(cShowArgs vArgs) {
            mShowArgs = vArgs;
            RefreshLangFolderList();
        }

        public void RefreshLangFolderList() {
            mLangFoldersUI.Init(mUI, mSession.Dir.Folders);
            mLangFoldersUI.Refresh(-1);
        }

        //API
        public string Title {
            get { return mUI.Res(10107, "Sprache wählen"); }
        }

        public void UIChanged2() {
            mUI = mSession.mUI;
        }

        public void SelectedLangFolderChanged(cLangFolderUI vCurLangFolder, cLangFolderUI vLastLangFolder) {
            // A null selection or the new-folder button changes nothing.
            if (vCurLangFolder == null || vCurLangFolder.IsNewFolderButton) { return; }
            mSession.Dir.CurFolder = vCurLangFolder.mLangFolder.Folder;
            mSession.ShowStatus();
            // open w
            mShowArgs.muFrame.ActionButton(cFrame.nAction.Continue);
        }

        public void PicLangFoldersMouseDown(cLangFolderUI vLangFolder, int vjScreenX, int vjScreenY, bool vbLeftButton, bool vbRightButton) {
            if (vLangFolder == null) { return; }
            // On the new-folder button, only a left click acts; a right click is ignored.
            if (vLangFolder.IsNewFolderButton) { 
                if (vbLeftButton) { mShowArgs.muFrame.AddLangFolder(); }
                return; 
            };
            // In this handler, left clicks on ordinary folders do nothing; only right clicks open
            // the menu.
            if (vbRightButton) {
                mShowArgs.muFrame.OpenLangFolderContextMenu(vLangFolder.mLangFolder, vjScreenX, vjScreenY);
                return;
            }
        }

        public class cShowArgs : cShowArgsFrameChildV7 {
            internal cShowArgs(IuV7Frame vuFrame) : base(vuFrame) { }
        }
    }
}
