/*
 * Holds a 1-based array of learning or tutorial systems and moves it between memory, the current
 * data file format and two older input formats. The first miNFixedSys entries are the given
 * systems, and the rest are custom ones. Slots are grown by ReDimSys and then reused: loaders and
 * adders overwrite the existing cSys objects through CopyFrom, Load or Clear rather than replacing
 * them. When no file exists, SetPrefs fills the built-in set by parsing slash-separated strings.
 * ToList turns the systems, plus an optional cSysGroup, into display items with separator strings
 * between them.
 */
namespace Vok.Core.Training.Sys {

    public class cSystems {

        /// <summary>
        /// These match the number of Learn and Tut systems SetPrefs adds (10 and 13). LoadVT1 uses
        /// the learn count as the size of the given block.
        /// </summary>
        internal const int miPREFS_LEARN_SYS_COUNT = 10; // Constant Used in Prefs.Normalized and Prefs.NormalizedAfterMigration
        internal const int miPREFS_TUT_SYS_COUNT = 13;


        // Member
        internal gM.nSysType meType; // only for debug verification
        /// <summary>
        /// Used from index 1 to miNSys; the loops here never read or write slot 0.
        /// </summary>
        internal cSys[] mSys;
        internal int miNSys; // Total number of sys
        /// <summary>
        /// Slots 1..miNFixedSys are the given systems; custom systems follow up to miNSys.
        /// </summary>
        internal int miNFixedSys; // Number of sys that are treated as fixed ones
        /// <summary>
        /// Highest allocated index. It starts at -1, so the first ReDimSys call also creates slot
        /// 0.
        /// </summary>
        internal int miMSys = -1; // Allocated number of sys (is 0-based)


        private cSystems() {
        } // New

        internal cSystems(gM.nSysType veType) {
            meType = veType;
        } // New

        /// <summary>
        /// Only the counts are reset; the allocated cSys objects stay and are reused by later adds
        /// and loads.
        /// </summary>
        internal void Clear() {
            miNSys = 0;
            miNFixedSys = 0;
        } // Clear

        /// <summary>
        /// Shifts every later system one slot down by copying content, so the object references at
        /// each slot stay the same. The count then drops by one; miNFixedSys is not changed.
        /// </summary>
        internal void Delete(int viDelSys) {
            // Löscht ein angegebenes Lernschema und verschiebt das danach angehängte Lernschema
            // im Array um einen Pos nach oben

            if (viDelSys < miNSys) {
                for (int iSys = viDelSys; iSys < miNSys; iSys++) {
                    mSys[iSys].CopyFrom(mSys[iSys + 1]);
                }
            }
            miNSys--;
        } // Delete

        /// <summary>
        /// Appends a copy as a custom system: unlike the string overload, miNFixedSys is left
        /// unchanged.
        /// </summary>
        internal void Add(cSys vISys, string vsName) {
            miNSys += 1;
            if (miNSys >= miMSys)
                ReDimSys(miNSys);
            mSys[miNSys].CopyFrom(vISys);
            mSys[miNSys].NameUntranslated = vsName;
        } // Add

        /// <summary>
        /// Reloads the given systems, falling back to SetPrefs. Custom systems stored in slots
        /// above the reloaded count are kept by restoring the larger of the two counts.
        /// </summary>
        internal void ResetGivenSystems(cInstallInfo vInstallInfo, cUI vUI) {
            // keep possible custom systems that the user may have added
            int iBackup = miNSys;
            Load(vUI, vInstallInfo, true);
            miNSys = System.Math.Max(miNSys, iBackup);
        }

        internal int PrefsSysCount_UNUSED {
            get {
                switch (meType) {
                    case gM.nSysType.Learn:
                        return miPREFS_LEARN_SYS_COUNT;
                    case gM.nSysType.Tut:
                        return miPREFS_TUT_SYS_COUNT;
                    default:
                        gM.UnexpectedCase("");
                        return 0;
                }
            } // Get
        } // PrefsSysCount

        /// <summary>
        /// Starts from an empty set, and every entry goes through the string Add, so all built-in
        /// systems end up counted as fixed.
        /// </summary>
        internal void SetPrefs() {
            Clear();
            switch (meType) {
                case gM.nSysType.Learn:
                    Add("2/12/40/", "Schnelldurchgang für sicher gelernte Vokabeln");
                    Add("2/8/24/", "Schnelldurchgang für m\u00e4\u00dfig bekannte Vokabeln");
                    Add("2/6/18/", "Schnelldurchgang für neue/schwierige Vokabeln");
                    Add("3/9/16/25/", "Normaldurchgang für einpr\u00e4gsame Vokabeln");
                    Add("3/7/13/21/", "Normaldurchgang für gew\u00f6hnliche Vokabeln");
                    Add("3/5/10/17/", "Normaldurchgang für schwierige Vokabeln");
                    Add("4/8/12/20/32/", "Gr\u00fcndlicher Durchgang für leichtere Vokabeln");
                    Add("4/7/10/17/28/", "Gr\u00fcndlicher Durchgang für normale Vokabeln");
                    Add("4/6/9/15/24/", "Gr\u00fcndlicher Durchgang für schwierigere Vokabeln");
                    Add("1/0/", "Durchgang ohne Wiederholungen");
                    break;
                case gM.nSysType.Tut:
                    Add("2/3/12/4/1/", "Sehr kurzes Tutorium für leichte Vokabeln");
                    Add("2/2.5/10/5/2/", "Sehr kurzes Tutorium für mittlere Vokabeln");
                    Add("2/2/8/6/3/", "Sehr kurzes Tutorium für schwierige Vokabeln");
                    Add("3/3/6/18/4/4/1/", "Kurzes Tutorium für leichte Vokabeln");
                    Add("3/2.5/5/15/5/5/2/", "Kurzes Tutorium für mittlere Vokabeln");
                    Add("3/2/4/12/6/6/3/", "Kurzes Tutorium für schwierige Vokabeln");
                    Add("4/3/5/10/30/7/4/4/1/", "Normales Tutorium für leichte Vokabeln");
                    Add("4/2.5/4/8/24/8/5/5/2/", "Normales Tutorium für mittlere Vokabeln");
                    Add("4/2/3/6/18/9/6/6/3/", "Normales Tutorium für schwierige Vokabeln");
                    Add("6/3/5/8/12/20/30/7/4/4/4/4/1/", "Gr\u00fcndliches Tutorium für leichte Vokabeln");
                    Add("6/2.5/4/6/10/16/25/8/5/5/5/4/2/", "Gr\u00fcndliches Tutorium für mittlere Vokabeln");
                    Add("6/2/3/5/8/12/20/9/6/6/6/5/3/", "Gr\u00fcndliches Tutorium für schwierige Vokabeln");
                    Add("1/0/5/", "Durchgang ohne Wiederholungen");
                    break;
            }
        } // SetPrefs

        /// <summary>
        /// The string holds the box count, then one delay per box, then for tutorial systems one
        /// learning-system index per box. Example: "2/12/40/" gives 2 boxes with delays 12 and 40.
        /// Tut "2/3/12/4/1/" gives 2 boxes, delays 3 and 12, and learning systems 4 and 1. Each
        /// call also sets miNFixedSys to the new count.
        /// </summary>
        internal void Add(string vsSysSum, string vsNameUntranslated, string vsInfo = "") {
            // Fügt ein Lernsystem fest ein

            miNSys += 1;
            miNFixedSys = miNSys;
            if (miNSys > miMSys)
                ReDimSys(miNSys);

            cSys sys = mSys[miNSys];
            gV.cSplit s = new gV.cSplit(vsSysSum, '/');

            // The slot's object may still hold an earlier system after Clear() of the collection,
            // so it is reset before filling.
            sys.Clear();
            sys.miNBox = s.NextDataInt();
            int iNBox = sys.miNBox;
            for (int iBox = 1; iBox <= iNBox; iBox++) {
                sys.mfRDelay[iBox] = s.NextDataSng();
            }

            if (meType == gM.nSysType.Tut) {
                for (int iBox = 1; iBox <= iNBox; iBox++) {
                    sys.miLearnSys[iBox] = s.NextDataInt();
                }
            }

            sys.NameUntranslated = vsNameUntranslated;
            sys.InfoUntranslated = vsInfo;
            sys.ConvertToNewFormat(meType, false);
        } // Add


        public int SysCount {
            get {
                return miNSys;
            }
        } // SystemCount

        internal int ValidIndex_UNUSED(int viTestIndex) {
            return gV.MinMaxInt(viTestIndex, 1, miNSys);
        } // ValidIndex

        /// <summary>
        /// Clamps the index into 1..miNSys instead of failing. Example: with 13 systems, 0 gives
        /// system 1 and 20 gives system 13.
        /// </summary>
        internal cSys ValidSys(int viTestIndex) {
            return mSys[gV.MinMaxInt(viTestIndex, 1, miNSys)];
        } // ValidSys

        /// <summary>
        /// Chooses the learn or tutorial systems file for the location and user, then writes it
        /// through Save(path).
        /// </summary>
        internal void Save(cInstallInfo vInstallInfo, cFile.nLocation veLocation, Vok.Core.User.cUser vUser = null) {
            cFile file = null;

            switch (meType) {
                case gM.nSysType.Learn:
                    file = vInstallInfo.File(veLocation, cFile.nType.Systems_Learn, vUser, true);
                    break;
                case gM.nSysType.Tut:
                    file = vInstallInfo.File(veLocation, cFile.nType.Systems_Tut, vUser, true);
                    break;
            }
            Save(file.Pth);
        }

        /// <summary>
        /// A missing file always leads to SetPrefs here, whatever vbSetPrefsIfNotFound says; the
        /// flag is only passed on to the path-based Load.
        /// </summary>
        internal void Load(cUI vUI, cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound, Vok.Core.User.cUser vUser = null) {
            cFile file = null;

            // don't allocate a new "systems" file, if the file is missing, because we don't know the request path without a user name here, and if a user name is given, there's no point to allocation a new (empty) systems file; a new user will always have a systems file by default

            switch (meType) {
                case gM.nSysType.Learn:
                    file = vInstallInfo.File(cFile.nType.Systems_Learn, vUser);
                    break;
                case gM.nSysType.Tut:
                    file = vInstallInfo.File(cFile.nType.Systems_Tut, vUser);
                    break;
            }

            if (file.Found) {
                Load(vInstallInfo.meVersion, vbSetPrefsIfNotFound, file.Pth, vUI);
            } else {
                SetPrefs();
            }
        }

        /// <summary>
        /// Returns 0 on success and -1 after reporting any exception; the input is closed in every
        /// case.
        /// </summary>
        internal int LoadVT2(string vsPth) {
            if (!gM.AssertTrue(true)) return 0;
            int iRet = -1;

            Vok.Core.Upgrade.cInput input = null;
            try {
                input = gM.OS.CreateInput(vsPth);

                input.ReadInt(); // Version of file; not used
                int iFileFormatVersion = input.ReadInt();
                // Both counts are taken from the file before the array is grown to fit them.
                miNSys = input.ReadInt();
                miNFixedSys = input.ReadInt();

                if (miNSys > miMSys)
                    ReDimSys(miNSys);

                for (int iSys = 1; iSys <= miNSys; iSys++) {
                    mSys[iSys].LoadVT2(input, meType);
                }

                // Only files at or above this format version carry an extra string per system,
                // read after all systems in the same order.
                if (iFileFormatVersion >= 20030) {
                    for (int iSys = 1; iSys <= miNSys; iSys++) {
                        mSys[iSys].FromStringVT2(input.ReadStrAndRestore());
                    }
                }

                iRet = 0;
            } catch (System.Exception ex) {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
                iRet = -1;
            } finally {
                Vok.Core.Upgrade.cInput.Close(input);
            }

            return iRet;
        } // LoadVT2
        
        /// <summary>
        /// Writes the number of systems, the number of fixed systems, then each system 1..miNSys:
        /// the layout the path-based Load reads back. Errors are reported, not thrown, so callers
        /// get no failure signal.
        /// </summary>
        internal void Save(string vsPth) {
            cDataWriter dw = null;
            try {
                gIO.CreateDiryForPth(vsPth);
                dw = gM.Data.CreateDataWriter(vsPth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);

                dw.Write(miNSys); // Lernsysteme - number of system
                dw.Write(miNFixedSys); // Lernsysteme - number of fixed system
                for (int i = 1; i <= miNSys; i++) {
                    mSys[i].Save(dw);
                }
            } catch (System.Exception ex) {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
            } finally {
                cData.SecureClose(dw);
            }
        } // Save

        /// <summary>
        /// Returns -1 when the file is missing and prefs were set, or on a read exception. Returns
        /// 0 on success, and also on a version error, which leaves the current systems untouched.
        /// </summary>
        internal int Load(gM.nVersion veVersion, bool vbSetPrefsIfNotFound, string vsPth, cUI vUI) {
            int iRet = -1;
            if (vbSetPrefsIfNotFound && !gIO.FileExists(vsPth)) {
                SetPrefs();
                return iRet;
            }
            cDataReader dr = null;
            try {
                dr = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                if (dr.VersionError(true, vUI)) {
                    return 0;
                }

                miNSys = dr.ReadInt32();
                miNFixedSys = dr.ReadInt32();

                // Grows the array before reading so every index up to miNSys has a cSys object to
                // load into.
                if (miNSys > miMSys)
                    ReDimSys(miNSys);

                // Only now read the relevant data
                for (int i = 1; i <= miNSys; i++) {
                    mSys[i].Load(dr);
                }

                iRet = 0;
            } catch (System.Exception ex) {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
                iRet = -1;
            } finally {
                cData.SecureClose(dr);
            }
            return iRet;
        } // Load

        /// <summary>
        /// Example: with miMSys -1, ReDimSys(3) makes the array length 4, creates slots 0..3 and
        /// sets miMSys to 3. A smaller or equal size does nothing, so the array never shrinks.
        /// </summary>
        internal void ReDimSys(int viNewDim) {
            if (viNewDim > miMSys) {
                System.Array.Resize(ref mSys, viNewDim + 1);
                for (int i = miMSys + 1; i <= viNewDim; i++) {
                    mSys[i] = new cSys(meType);
                }
                miMSys = viNewDim;
            } // If
        } // ReDimSys

        /// <summary>
        /// Imports a legacy learning-system file. File entries 1..10 are the given systems and
        /// later entries are custom ones; either group is kept only if its flag is set. Returns
        /// false after reporting any exception.
        /// </summary>
        internal bool LoadVT1(string vsPth, bool vbKeepGivenSystems, bool vbKeepOwnSystems) {
            if (!gM.AssertTrue(true)) return false;

            Vok.Core.Upgrade.cInput input = null;
            bool bRetVal = false;
            try {
                // Lernsysteme, erst vorgegebene + dann ab neuem Index eigene:
                int iNFixedSysBackup = miNFixedSys;
                int iPrefsSysCount = miPREFS_LEARN_SYS_COUNT;
                // Realigns custom systems so the given block is exactly miPREFS_LEARN_SYS_COUNT
                // long. Example: 8 fixed and 12 total grows to 14, moves the customs from 9..12 to
                // 11..14, and ends with miNSys 14 and miNFixedSys 10.
                if (vbKeepGivenSystems) {
                    // Die vorgegebenen Systeme zuerst auf den aktuellen Stand setzen:
                    if (iPrefsSysCount != iNFixedSysBackup) {
                        if (iPrefsSysCount < iNFixedSysBackup) {
                            for (int iSys = iNFixedSysBackup + 1; iSys <= miNSys; iSys++) {
                                // Moving down, the target is below the source, so ascending order
                                // reads each system before it is overwritten.
                                mSys[iSys - iNFixedSysBackup + iPrefsSysCount].CopyFrom(mSys[iSys]);
                            }
                        } else if (iPrefsSysCount > iNFixedSysBackup) {
                            ReDimSys(miNSys - iNFixedSysBackup + iPrefsSysCount);
                            // Moving up, the loop runs top-down so overlapping targets are read
                            // before they are overwritten.
                            for (int iSys = miNSys; iSys > iNFixedSysBackup; iSys--) {
                                mSys[iSys - iNFixedSysBackup + iPrefsSysCount].CopyFrom(mSys[iSys]);
                            }
                        } // if fSysCtMax < iNFixedSysBackup
                    } // If fSysCtMax <> iNFixedSysBackup
                    miNSys += iPrefsSysCount - iNFixedSysBackup;
                    miNFixedSys = iPrefsSysCount;
                } // If vbKeepGivenSystems

                input = gM.OS.CreateInput(vsPth);
                input.ReadInt(); // fFileVersion
                int iSystemCount = input.ReadInt(); // Anzahl Lernsysteme
                
                for (int iSys = 1; iSys <= iSystemCount; iSys++) {
                    int iWhereToCopy = 0;
                    if (iSys <= iPrefsSysCount) {
                        if (vbKeepGivenSystems) {
                            iWhereToCopy = iSys;
                        }
                    } else if (vbKeepOwnSystems) {
                        // Custom entries land right after the fixed block. Example: with
                        // miNFixedSys 10, file entry 11 goes to slot 11.
                        iWhereToCopy = iSys - iPrefsSysCount + miNFixedSys;
                    } // if iSys <= iPrefsSysCount

                    if (iWhereToCopy > miMSys) {
                        ReDimSys(iWhereToCopy);
                    }

                    cSys temp_sys = new cSys(meType);
                    temp_sys.Clear();
                    
                    string fName = input.ReadStrWithoutRestore();
                    temp_sys.NameUntranslated = fName;
                    temp_sys.miNBox = input.ReadInt();
                    input.ReadSho(); // fSysZero
                    // Eight delay values are read for every entry, whatever its box count, to stay
                    // aligned with the file's record layout.
                    for (int iBox = 1; iBox <= 8; iBox++) {
                        temp_sys.mfRDelay[iBox] = input.ReadSng();
                    }
                    temp_sys.ConvertToNewFormat(gM.nSysType.Learn, false);

                    // A target of 0 means the entry is discarded; it was still read in full so the
                    // next entry starts at the right place.
                    if (iWhereToCopy > 0)
                        mSys[iWhereToCopy].CopyFrom(temp_sys);
                } // For i

                // Example: 13 entries in the file and 10 fixed gives miNSys 13. Without
                // vbKeepOwnSystems the count is left as realigned above.
                if (vbKeepOwnSystems)
                    miNSys = iSystemCount - iPrefsSysCount + miNFixedSys;

                bRetVal = true;
            } catch (System.Exception ex) {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
                bRetVal = false;
            } finally {
                Vok.Core.Upgrade.cInput.Close(input);
            }

            return bRetVal;
        } // LoadVT1

        /// <summary>
        /// Matches by reference and returns the 1-based slot, or -1 when the object is not among
        /// the used systems.
        /// </summary>
        internal int IndexOf(cSys vSys) {
            for (int i = 1; i <= miNSys; i++) {
                if (mSys[i] == vSys) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The slot is computed by gV.HalfFloor from the fixed count alone, so custom systems never
        /// affect which system is the default.
        /// </summary>
        internal cSys DefaultSys {
            get {
                return mSys[gV.HalfFloor(miNFixedSys)];
            } // Get 
        } // DefaultSys


        /// <summary>
        /// Adds one cSysItem per system, with a separator string after each system cSysList marks.
        /// When a group is given, a separator and then the group entry are appended at the end.
        /// </summary>
        internal System.Collections.ArrayList ToList(cUI vUI, cSysGroup vSysGroup = null) {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            for (int i = 1; i <= this.SysCount; i++) {
                list.Add(new cSysItem(mSys[i], vUI));

                if (cSysList.SysIsFollowedBySep(meType, i)) {
                    list.Add(msListSeparator);
                }
            }

            if (vSysGroup != null) {
                list.Add(msListSeparator);
                list.Add(new cSysGroupItem(vSysGroup, vUI));
            }

            return list;
        }

        /// <summary>
        /// Recognises separators by comparing an entry's ToString text with msListSeparator.
        /// </summary>
        internal static bool ItemIsSeparator(object vobjItem) {
            return vobjItem.ToString() == msListSeparator;
        }


        internal static int miREQ_VERSION = gV.MaxInt(30000, 30000);

        /// <summary>
        /// Eighty hyphens, used both as the separator entry in lists and as the text
        /// ItemIsSeparator looks for.
        /// </summary>
        internal static string msListSeparator = new string('-', 80);
    } // cSystems
} // ns
