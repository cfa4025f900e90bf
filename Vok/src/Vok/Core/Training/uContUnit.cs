/*
 * Lists the unit files that match a search pattern in a directory, tracks which one the user
 * picked in a list view, and hands back its file name or deletes it. PrepareShow must come first,
 * because CreateContList and CmdDelete read the directory from the stored cShowArgs.
 * CreateContList then rebuilds mFiles and clears the selection, and LvwCont_SelectedIndexChanged
 * maps a list row to a file through its mjCurListIndex. OK2 or Cancel2 then set what Result
 * returns.
 */
using System;
using System.Collections.Generic;

/// <summary>
///Zusammenfassungsbeschreibung für uContUnit
/// </summary>
#region --------------------------------------------------------------------------------
// User control context unit
#endregion --------------------------------------------------------------------------------

namespace Vok.Core.Training
{
    public class uContUnit
    {
        //= main
        private cSession mSession;
        private readonly cUI mUI; // ist gleich mSession.mUI
        private string msRet;
        private cShowArgs mShowArgs;

        //= deklarations
        public IEnumerable<cContUnitFile> Files  { get { return mFiles; }}
        public int FileCount { get { return mFiles.Count; } }
        private readonly List<cContUnitFile> mFiles = new List<cContUnitFile>();

        private cContUnitFile mCurFile;
        // gesetzt durch: CreateContList, LvwCont_SelectedIndexChanged

        //= public
        public uContUnit(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2() { }


        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            // Result starts empty on every show, so closing without OK2 yields an empty string.
            msRet = "";
        }
        public void EndShow()
        {
            mShowArgs = null;
        }

        public string Result { get { return msRet; } }


        public void Cancel2()
        {
            msRet = "";
        }


        /// <summary>
        /// The index is only checked for being negative. The file deleted is the current selection,
        /// joined to the directory from PrepareShow, and mFiles and mCurFile stay unchanged.
        /// </summary>
        public bool CmdDelete(int vjFile)
        {
            if ((vjFile < 0) || (mCurFile == null) || String.IsNullOrEmpty(mCurFile.msFileName)) return false;
            gIO.SecureKill(gIO.PthCombine(mShowArgs.msDiry, mCurFile.msFileName));
            return true;
        }


        public void OK2()
        {
            msRet = (mCurFile == null) ? "" : mCurFile.msFileName;
        }


        public cContUnitFile LvwCont_SelectedIndexChanged(int vjListLIndex)
        {
            // A negative row returns null but keeps the earlier selection, and so does a row that
            // no file carries. With duplicate row indexes the first file in list order wins.
            if (vjListLIndex < 0) return null;
            foreach (cContUnitFile vContUnitFile in mFiles)
            {
                if (vContUnitFile.mjCurListIndex == vjListLIndex)
                {
                    mCurFile = vContUnitFile;
                    return mCurFile;
                }
            }
            return null;
        }


        public void CreateContList()
        {
            try
            {
                mFiles.Clear();

                string[] vFileNames = gIO.SecureGetFiles(mShowArgs.msDiry, mShowArgs.msFileSearch, false);
                if (vFileNames != null)
                {
                    foreach (string vsFilename in vFileNames)
                    {
                        cContUnitFile vFile = cUnitOpt.LoadContUnitFile(gM.nVersion.V6, vsFilename);
                        // Files that fail to load come back as null and are left out, so FileCount
                        // can be lower than the number of matching names.
                        if (vFile != null)
                        {
                            mFiles.Add(vFile);
                        }
                    }
                }

                // This reset sits inside the try, so an exception while loading leaves mFiles with
                // the files read so far and keeps the old selection; the error goes to
                // gM.ErrorMsgDev.
                mCurFile = null;
            }
            catch (Exception Ex)
            {
                gM.ErrorMsgDev(Ex, "", "");
            }
        }


        //= public classes

        public class cShowArgs
        {
            internal string msDiry { get; private set; }
            internal string msFileSearch { get; private set; }
            internal cShowArgs(string vsDiry, string vsFileSearch)
            {
                msDiry = vsDiry;
                msFileSearch = vsFileSearch;
            }
        }
    }
}
