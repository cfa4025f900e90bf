/*
 * Holds update-check settings and timestamps and stores them through the cOpt base class, whose
 * bool, int, DateTime and string arrays are filled from slots 1 to 5 by ReadFromArrays and
 * WriteToArrays. SetPrefs supplies the defaults, and the Update_ methods stamp the current time
 * together with the acting user's shortcut. Save writes a personal file when a user is given and
 * then the common file, and Load picks between the two by whichever has the later save time.
 */
#region

using System;
using Vok.Core.Lang;
using Vok.Core.User;

#endregion

namespace Vok.Core.Online
{
    public class cUpdateCheckOpt : cOpt
    {
        public bool mbAutoCheck_OLD;
        public bool mbCertainUser_OLD;
        public int miAutoCheckFreq_OLD;
        /// <summary>
        /// These times are reset to gV.DtmMinValue by SetPrefs.
        /// </summary>
        private DateTime mtLastAutoActivation, mtLastUserActivation, mtLastChecked, mtLastLoaded, mtLastUpdateCheckSave;
        public string msUserShortcuts;
        private string msLastAutoActivationUser, msLastUserActivationUser, msLastCheckedUser, msLastLoadedUser;

        internal DateTime LastChecked
        {
            get
            {
                return mtLastChecked;
            }
        }

        internal cUpdateCheckOpt()
                                      : base(cOpt.nSepLevel_OLD.L1, 2, 0, 0, 1, 0, 0, 0, 0, 5, 0, 0, 5, 0, 0, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3)
        {
        }

        internal void Update_AutoActivation(cUser vUser)
        {
            mtLastAutoActivation = DateTime.Now;
            // A null user is stored as an empty shortcut; the other Update_ methods do the same.
            msLastAutoActivationUser = vUser is null ? "" : vUser.Shortcut;
        }

        internal void Update_UserActivation(cUser vUser)
        {
            mtLastUserActivation = DateTime.Now;
            msLastUserActivationUser = vUser is null ? "" : vUser.Shortcut;
        }

        internal void Update_Checked(cUser vUser)
        {
            mtLastChecked = DateTime.Now;
            msLastCheckedUser = vUser is null ? "" : vUser.Shortcut;
        }

        internal void Update_Loaded(cUser vUser)
        {
            mtLastLoaded = DateTime.Now;
            msLastLoadedUser = vUser is null ? "" : vUser.Shortcut;
        }

        protected override void SetObjects()
        {
        }

        /// <summary>
        /// Slot indices must stay identical to WriteToArrays, or values land in the wrong fields
        /// after a save and load.
        /// </summary>
        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
        {
            mbAutoCheck_OLD = mbX[1];
            mbCertainUser_OLD = mbX[2];
            miAutoCheckFreq_OLD = miX[1];
            mtLastAutoActivation = mtX[1];
            mtLastUserActivation = mtX[2];
            mtLastChecked = mtX[3];
            mtLastLoaded = mtX[4];
            mtLastUpdateCheckSave = mtX[5];
            msUserShortcuts = msX[1];
            msLastAutoActivationUser = msX[2];
            msLastUserActivationUser = msX[3];
            msLastCheckedUser = msX[4];
            msLastLoadedUser = msX[5];
        }

        /// <summary>
        /// Mirror of ReadFromArrays, slot for slot.
        /// </summary>
        protected override void WriteToArrays()
        {
            mbX[1] = mbAutoCheck_OLD;
            mbX[2] = mbCertainUser_OLD;
            miX[1] = miAutoCheckFreq_OLD;
            mtX[1] = mtLastAutoActivation;
            mtX[2] = mtLastUserActivation;
            mtX[3] = mtLastChecked;
            mtX[4] = mtLastLoaded;
            mtX[5] = mtLastUpdateCheckSave;
            msX[1] = msUserShortcuts;
            msX[2] = msLastAutoActivationUser;
            msX[3] = msLastUserActivationUser;
            msX[4] = msLastCheckedUser;
            msX[5] = msLastLoadedUser;
        }

        /// <summary>
        /// Defaults: auto check on, not limited to certain users, a 14-day interval, all times
        /// reset and all shortcuts empty.
        /// </summary>
        public override void SetPrefs()
        {
            mbAutoCheck_OLD = true;
            mbCertainUser_OLD = false;
            miAutoCheckFreq_OLD = 14;
            mtLastAutoActivation = gV.DtmMinValue;
            mtLastUserActivation = gV.DtmMinValue;
            mtLastChecked = gV.DtmMinValue;
            mtLastLoaded = gV.DtmMinValue;
            mtLastUpdateCheckSave = gV.DtmMinValue;
            msUserShortcuts = "";
            msLastAutoActivationUser = "";
            msLastUserActivationUser = "";
            msLastCheckedUser = "";
            msLastLoadedUser = "";
        }

        protected override void UpgradeFrom(int viFileVersion)
        {
        }

        internal int Save(cInstallInfo vInstallInfo, bool vbTestWriteAccessFirst, cUser vUser, cUI vUI)
        {
            // Stamped before either file is saved, so that Load can compare the save times of the
            // personal and common files.
            mtLastUpdateCheckSave = DateTime.Now;

            // Stays -1 when no user is given, since only the common file is written then.
            int liR = -1;
            if (vUser is not null)
            {
                liR = Save(vInstallInfo.File(cFile.nLocation.Personal, cFile.nType.UpdateCheckPersonal, vUser, false), vUI);
            }

            if (vbTestWriteAccessFirst)
            {
                // Without write access to the common file, it returns the personal result, or -1
                // without a user, and leaves the common file unwritten.
                if (!gIO.HasWriteAccess(vInstallInfo.File(cFile.nLocation.Common, cFile.nType.UpdateCheckCommon, null, false).Pth))
                {
                    return liR;
                }
            }

            return Save(vInstallInfo.File(cFile.nLocation.Common, cFile.nType.UpdateCheckCommon, null, false), vUI);
        }

        /// <summary>
        /// Returns -1 after resetting to defaults when no suitable file exists; otherwise it
        /// returns the result of the base Load of the chosen file.
        /// </summary>
        internal int Load(cInstallInfo vInstallInfo, cUser vUser, cUI vUI)
        {
            cUpdateCheckOpt lAlt;
            cUpdateCheckOpt lNeu;
            cFile lFileCommon = new(vInstallInfo, cFile.nType.UpdateCheckCommon, null);

            // Without a user, only the common file is considered.
            if (vUser is null)
            {
                // Common
                if (!lFileCommon.Found)
                {
                    Clear();
                    SetPrefs();
                    return -1;
                }

                return Load(vInstallInfo.meVersion, lFileCommon, vUI);
            }

            cFile lFilePersonal = new(vInstallInfo, cFile.nType.UpdateCheckPersonal, vUser);

            // Personal or Common
            if (!lFilePersonal.Found && !lFileCommon.Found)
            {
                // neither Common or Personal
                Clear();
                SetPrefs();
                return -1;
            }

            if (!lFileCommon.Found)
            {
                return Load(vInstallInfo.meVersion, lFilePersonal, vUI);
            }

            if (!lFilePersonal.Found)
            {
                return Load(vInstallInfo.meVersion, lFileCommon, vUI);
            }

            // Both files are loaded into temporary instances just to compare their save times; the
            // chosen file is then loaded again into this instance.
            lAlt = new();
            lNeu = new();
            _ = lAlt.Load(vInstallInfo.meVersion, lFileCommon, vUI);
            _ = lNeu.Load(vInstallInfo.meVersion, lFilePersonal, vUI);

            // Whichever setting was saved the last time has priority.
            if (lNeu.mtLastUpdateCheckSave > lAlt.mtLastUpdateCheckSave)
            {
                return Load(vInstallInfo.meVersion, lFilePersonal, vUI);
            }

            return Load(vInstallInfo.meVersion, lFileCommon, vUI);
        }

        /// <summary>
        /// True when auto check is on, any user restriction is met, and at least
        /// miAutoCheckFreq_OLD calendar days have passed since the later of the last auto
        /// activation and the last check.
        /// </summary>
        internal bool AutoActivationDue_UNUSED(cUser vUser)
        {
            DateTime ltLastActivation;
            string lsUsers;

            if (!mbAutoCheck_OLD)
            {
                return false;
            }

            if (mbCertainUser_OLD)
            {
                if (string.IsNullOrEmpty(msUserShortcuts))
                {
                    return false;
                }

                // Surrounds the list with commas and strips spaces next to them: "ab, cd " becomes
                // ",ab, cd ,", then ",ab,cd ,", then ",ab,cd,". The match is then a whole,
                // case-insensitive shortcut.
                lsUsers = "," + msUserShortcuts + ",";
                while (lsUsers.Contains(", "))
                {
                    lsUsers = lsUsers.Replace(", ", ",");
                }

                while (lsUsers.Contains(" ,"))
                {
                    lsUsers = lsUsers.Replace(" ,", ",");
                }

                if (vUser is null)
                {
                    return false;
                }

                if (!lsUsers.ToUpper().Contains("," + vUser.Shortcut.Trim().ToUpper() + ","))
                {
                    return false;
                }
            }

            ltLastActivation = gV.MaxDtm(mtLastAutoActivation, mtLastChecked);
            var ltNow = DateTime.Now;
            var ltToday = ltNow.Date;
            // Compares dates only: a last check on the 1st and today being the 15th give 14 days,
            // which with a frequency of 14 makes the check due.
            if (Convert.ToInt32((ltToday.Subtract(ltLastActivation.Date)).TotalDays) < miAutoCheckFreq_OLD)
            {
                return false;
            }

            return true;
        }
    }
}
