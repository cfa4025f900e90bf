/*
 * Backs the save-settings dialog. PrepareShow stores the type, default name and description that
 * cFileList.SaveSettings_ passes in. OK or Cancel2 then fills Result, which the caller reads
 * afterwards. Cancel2 hands back the incoming defaults with a Cancel state, while OK returns the
 * entered name and description. IsSettingsNameValid rejects a null or empty name and shows a
 * message.
 */
using System;
using Vok.Core.Lang;

namespace Vok.Core.Settings
{
    public class uSaveSettings
    {

        private cSession mSession;
        private cUI mUI;

        private cShowArgs mShowArgs;
        private cSaveSettingsResult mResult;

        public uSaveSettings(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2()
        {
        }

        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;
        }

        /// <summary>
        /// Result stays null until OK or Cancel2 has run.
        /// </summary>
        public cSaveSettingsResult Result
        {
            get
            {
                return mResult;
            }
        }

        /// <summary>
        /// Reads mShowArgs, so PrepareShow must have been called first.
        /// </summary>
        public void Cancel2()
        {
            mResult = new cSaveSettingsResult(cSaveSettingsResult.nDialogResult.Cancel, mShowArgs.FileBase, mShowArgs.Description);
        }

        public bool IsSettingsNameValid(string vsFileBase)
        {
            if (string.IsNullOrEmpty(vsFileBase))
            {
                mUI.MsgBoxWithProgramTitle(mUI.Res(9720, "Bitte geben Sie einen Namen für die Einstellungen ein!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        public void OK(string vsFileBase, string vsDescription)
        {
            mResult = new cSaveSettingsResult(cSaveSettingsResult.nDialogResult.OK, vsFileBase, vsDescription);
        }

        /// <summary>
        /// Also depends on PrepareShow having set mShowArgs.
        /// </summary>
        public cFileList.nType Type
        {
            get
            {
                return mShowArgs.meType;
            }
        }

        public class cShowArgs
        {

            internal cFileList.nType meType { get; private set; }
            public string FileBase { get; private set; }
            public string Description { get; private set; }

            public cShowArgs(cFileList.nType veType, string vsFileBase, string vsDescription)
            {
                meType = veType;
                FileBase = vsFileBase;
                Description = vsDescription;
            }
        }
    }
}
