using Vok.Core.Settings;
using Vok.Core.VF;

namespace Vok.Core.Export
{
    /// <summary>
    /// Show arguments of an export screen: the act whose file is exported and the list of saved
    /// settings files of that screen (null when the screen keeps no settings files).
    /// </summary>
    public abstract class cShowArgsExport
    {
        public cAct Act { get; private set; }

        public cFileList mFileList { get; private set; }

        protected cShowArgsExport(cAct vAct, cFileList vFileList)
        {
            Act = vAct;
            mFileList = vFileList;
        }

        public string Lang1Caption
        {
            get { return Act.Lang1Caption; }
        }

        public string Lang2Caption
        {
            get { return Act.Lang2Caption; }
        }

        /// <summary>
        /// The description of the settings file that is loaded, stored with the options on saving.
        /// </summary>
        public string FileDescription
        {
            get
            {
                if (mFileList == null)
                    return "";
                return mFileList.Description;
            }
        }
    }
}
