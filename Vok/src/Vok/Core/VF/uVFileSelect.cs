/*
 * Lets the user pick a V-file, either an existing one or a new one. PrepareShow clears the result
 * and builds a fresh personal V-file list on each show. CmdNewVFile runs the file-info window for
 * a new personal file in the given folder and takes the act it returns. CmdExistingFile builds an
 * act from the chosen list item. Result stays null until one of these commands runs.
 */
using Vok.Core.User;

namespace Vok.Core.VF {
    public class uVFileSelect {
        private cSession mSession;
        private cUI mUI;

        private cVFList mVFList;
        private cAct mResultAct;


        public uVFileSelect(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2() { }

        //API
        // done on each frame load, because fonts could have changed
        public void PrepareShow(cShowArgs vArgs) {
            mResultAct = null;
            // The list is rebuilt here on every show rather than kept between shows.
            mVFList = new cVFList(gM.mInstallInfo, gM.mLangInfos, mSession.mUser, mUI, gM.nVersion.V6, null, "", false, cVFList.nCaptionStyle.PrefixFile, "");
        }

        public cAct Result {
            get { return mResultAct; }
        }

        public void Cancel2() { }

        public cVFList VFList {
            get { return mVFList; }
        }

        public void CmdNewVFile(string vsFolder) {
            // Opens a new personal file in vsFolder with empty name fields; the result act is
            // whatever the file-info window returns.
            uFileInfo.cResult lResult =  mSession.W.ShowWFileInfo(new uFileInfo.cShowArgsNewFile(cFile.nLocation.Personal, vsFolder, "", "", ""));
            mResultAct = lResult.mAct;
        }

        public void CmdExistingFile(cVFListItem vVFListItem) {
            // A null item keeps any earlier result.
            if (vVFListItem == null) {
                return;
            }
            mResultAct = new cAct(mSession, mSession.mUser, vVFListItem, false);
        }

        // API
        public class cShowArgs {
            public string Title { get; private set; }
            public string DefaultFolder { get; private set; }

            internal cShowArgs(string vsTitle, string vsDefaultFolder) {
                Title = vsTitle;
                DefaultFolder = vsDefaultFolder;
            }
        }
    }
}
