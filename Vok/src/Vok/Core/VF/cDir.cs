/*
 * Tracks the folder entries and file entries offered for browsing, together with the name of the
 * folder currently open. Refresh rebuilds both lists from the session and the global install and
 * language info. It lists files for whatever CurFolder holds at that moment, so setting CurFolder
 * does not change Files until Refresh is called again. Counting and naming consider only folders
 * reporting IsNormalFolder, while HasFolder and Folder search every folder entry.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.VF {
    public class cDir {
        // ----------------------------
        private List<cDirFolder> mFolders = new List<cDirFolder>();

        internal List<cDirFolder> Folders {
            get {
                return mFolders;
            }
        }

        // ----------------------------
        private List<cDirFile> mFiles = new List<cDirFile>();
        private string msCurFolder = "";

        internal List<cDirFile> Files {
            get {
                return mFiles;
            }
        }
        
        // ---------------
        internal void Refresh(cSession vSession, bool vbAddDownloadButton, bool vbAddNewVFButton) {
            // The two flags are only passed on to the list builders, which decide what extra
            // entries to add.
            mFolders = cDirFolder.CreateList(vSession, gM.mInstallInfo, gM.mLangInfos, vbAddDownloadButton);
            mFiles = cDirFile.CreateList(vSession, gM.mInstallInfo, msCurFolder, vbAddNewVFButton);
        }

        // ---------------------------
        internal bool HasExactlyOneFolder {
            get {
                return FolderCount == 1;
            }
        }

        // ---------------
        internal int FolderCount {
            get {
                if (mFolders == null) {
                    return 0;
                }
                int lj_Ret = 0;
                // Only normal folders are counted, so other entries in mFolders have no effect on
                // HasExactlyOneFolder.
                foreach (var lFolder in mFolders) {
                    if (lFolder.IsNormalFolder) {
                        lj_Ret += 1;
                    }
                }
                return lj_Ret;
            }
        }

        // ---------------
        public string[] FoldersToStringArray {
            get {
                List<string> lRet = new List<string>();
                foreach (var lFolder in mFolders) {
                    if (lFolder.IsNormalFolder) {
                        lRet.Add(lFolder.Folder);
                    }
                }
                return lRet.ToArray();
            }
        }

        // ---------------
        public string[] FilesToStringArray(cAct vAct, cDirFile.nType veFileType, bool vbIncludeInstalledFiles, cInstallInfo vInstallInfo) {
            // When the install info reports that the Voc directories don't differ, installed files
            // are listed even if the caller asked to leave them out.
            if (!vbIncludeInstalledFiles && !vInstallInfo.DirysDiffer(cFile.nFolder.Voc)) {
                vbIncludeInstalledFiles = true;
            }
            List<string> lRet = new List<string>();
            foreach (var lFile in mFiles) {
                // Keeps files of the requested type that have a non-empty Diry. When vAct is
                // given, the file with vAct's path is skipped. Each kept name is returned with its
                // location prefix and without its suffix.
                if (lFile.Type == veFileType && (vAct == null || !vAct.IsSamePthAs(lFile.Pth)) && !string.IsNullOrEmpty(lFile.Diry)) {
                    if (lFile.Location != cFile.nLocation.Installed || vbIncludeInstalledFiles) {
                        lRet.Add(cFile.Prefix(lFile.Location) + lFile.FileWithoutSuffix);
                    }
                }
            }
            return lRet.ToArray();
        }

        // ---------------
        public string OnlyFolder {
            get {
                string lRet = "";
                foreach (var lFolder in mFolders) {
                    if (lFolder.IsNormalFolder) {
                        // The first normal folder's name is kept, and a second normal folder makes
                        // the result "". Having no normal folder also gives "".
                        if (string.IsNullOrEmpty(lRet)) {
                            lRet = lFolder.Folder;
                        } else {
                            return "";
                        }
                    }
                }
                return lRet;
            }
        }

        // ---------------        
        internal bool HasFolder(string vsFolder) {
            foreach (var lFolder in mFolders) {
                if (lFolder.Matches(vsFolder)) {
                    return true;
                }
            }
            return false;
        }

        // ---------------        
        internal cDirFile FileInCurFolder(string vsFile) {
            // The name gets the suffix from gM.WithSuffixVTCur before matching, and only files
            // matching msCurFolder are considered. Returns null when none matches.
            vsFile = gM.WithSuffixVTCur(vsFile);
            foreach (var lFile in mFiles) {
                if (lFile.Matches(msCurFolder, vsFile)) {
                    return lFile;
                }
            }
            return null;
        }

        // ---------------    
        internal cDirFolder Folder(string vsFolder) {
            foreach (var lFolder in mFolders) {
                if (lFolder.Matches(vsFolder)) {
                    return lFolder;
                }
            }
            return null;
        }

        // ---------------    
        internal bool IsFolderOpen {
            get {
                return gV.StrHasContent(msCurFolder);
            }
        }

        // ---------------   
        internal bool CurFolderMatches(string vsFolder) {
            // Compared ordinally and ignoring case, so "Latin" matches "LATIN".
            return string.Compare(msCurFolder, vsFolder, StringComparison.OrdinalIgnoreCase) == 0;
        }

        internal string CurFolder {
            get {
                return msCurFolder;
            }
            // Only stores the name; Refresh must be called to list that folder's files.
            set {
                msCurFolder = value;
            }
        }
    }
}
