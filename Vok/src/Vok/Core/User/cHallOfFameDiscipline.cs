/*
 * Ranks users per hall-of-fame discipline and stores and reloads the shortcut of the last user.
 * The cHallOfFameDiscipline constructor asks each cHallOfFameUser for its discipline value and
 * keeps the best ones as names and formatted score captions. ToList then turns those ranks into
 * numbered rows, giving equal neighbouring scores the same number. cLastUser writes a single
 * string to a shared file and reads it back, falling back to SetPrefs defaults when the file is
 * absent or its version is rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Vok.Core.User {
    public class cHallOfFameDiscipline {
        public const int miINFO_COLUMNS_COUNT = 3;
        nType meType;
        string[] msName;
        string[] msScore;
        int miRankCount;
        internal const int miTYPE_COUNT = 6;
        /// <summary>
        /// One display row holding rank label, user name and score caption; ToStringArray returns
        /// them in that column order.
        /// </summary>
        public class cListItem {
            string msCount;
            string msName;
            string msScore;
            internal cListItem (string vsCount, string vsName, string vsScore) {
                msCount = vsCount;
                msName = vsName;
                msScore = vsScore; }
            public string[] ToStringArray () {
                return new string[] {msCount, msName, msScore}; } }
        internal cHallOfFameDiscipline (nType veType, int viRankCountMax, List<cHallOfFameUser> vUsers) {
            meType = veType;
            miRankCount = 0;
            // The cap is clamped to the number of users; if it ends up zero or below, the arrays
            // stay null and miRankCount stays 0, which ToList answers with null.
            viRankCountMax = Math.Min (viRankCountMax, vUsers.Count);
            if (viRankCountMax <= 0) { return; }
            msName = new string[viRankCountMax];
            msScore = new string[viRankCountMax];
            // Selection by repeated scan: each rank walks all not-yet-picked users and takes the
            // strictly greatest score. With equal scores the user earlier in vUsers wins, because
            // the comparison is > rather than >=.
            bool[] bUserIsSorted = new bool[vUsers.Count];
            miRankCount = 0;
            for (int iRank = 0; iRank < viRankCountMax; iRank++) {
                int iScoreBest = -1;
                int iUserBest = -1;
                for (int iUser = 0; iUser < vUsers.Count; iUser++) {
                    if (!bUserIsSorted[iUser]) {
                        int viScore = vUsers[iUser].ValueOfDiscipline (meType);
                        if (viScore > iScoreBest) {
                            iScoreBest = viScore;
                            iUserBest = iUser; } } }
                if (iUserBest < 0) { break; }
                bUserIsSorted[iUserBest] = true;
                msName[miRankCount] = vUsers[iUserBest].msName;
                // Scores are kept as captions, so later tie detection in ToList compares these
                // strings, not the raw integers.
                msScore[miRankCount] = ScoreCaption (iScoreBest);
                miRankCount++; } }
        string ScoreCaption (int viValue) {
            switch (meType) {
                case nType.Points:
                case nType.UnitVoc:
                case nType.VocLearn:
                case nType.Value:
                case nType.EditVoc:
                    return gV.CultStr (viValue, true);
                case nType.Time: {
                        // Minutes and seconds style split: a value of 125 gives DivFloor(125, 60)
                        // = 2 and 125 % 60 = 5, shown as "2:05" with the remainder padded to two
                        // digits.
                        return gV.CultStr (gV.DivFloor (viValue, 60), false) + ":" + gV.CultStrDigits (viValue % 60, 2, true); }
                default:
                    gM.UnexpectedCase ("");
                    return ""; } }
        public string UnitCaption (cUI vUI) {
            switch (meType) {
                case nType.Points:
                    return vUI.Res (1939, "Punkte{{score}}");
                case nType.Time:
                    return vUI.Res (1940, "Zeit (hh:mm)");
                case nType.UnitVoc:
                    return vUI.Res (1941, "V+einträge");
                case nType.VocLearn:
                    return vUI.Res (1942, "V+einträge");
                case nType.Value:
                    return vUI.Res (1943, "Punkte{{score}}");
                case nType.EditVoc:
                    return vUI.Res (1944, "V+einträge");
                default:
                    return ""; } }
        public List<cListItem> ToList (cUI vUI) {
            // Returns null, not an empty list, when nothing was ranked.
            if (miRankCount == 0) { return null; }
            int iCount = 0;
            string ssLastScore = "";
            List<cListItem> zList = new List<cListItem>();
            for (int iRank = 0; iRank < miRankCount; iRank++) {
                if (!string.IsNullOrEmpty (msName[iRank])) {
                    // Numbering advances only when the score caption differs from the previous
                    // listed one. For example, scores 50, 50, 40 get "1.", "1.", "2.". Rows with
                    // an empty name are skipped entirely and leave ssLastScore unchanged.
                    if (string.IsNullOrEmpty(ssLastScore) || msScore[iRank]!=ssLastScore) {
                        iCount++; }
                    string ssCount = gV.CultStr (iCount) + ".";
                    zList.Add (new cListItem (ssCount, msName[iRank], msScore[iRank]));
                    ssLastScore = msScore[iRank]; } }
            return zList; }

        internal enum nType {
            Points, Time,
            UnitVoc,
            VocLearn,
            Value,
            EditVoc } } }

namespace Vok.Core.User {
    class cHallOfFameUser {
        internal string msName;
        internal int miUnit;
        internal int miTime;
        internal int miUnitVoc;
        internal int miVocLearn;
        internal int miValue;
        internal int miPoints;
        internal int miEditVoc;
        internal int miEditPoints;

        /// <summary>
        /// Maps a discipline to the integer the ranking compares; higher means better.
        /// </summary>
        internal int ValueOfDiscipline (cHallOfFameDiscipline.nType veDiscipline) {
            switch (veDiscipline) {
                case cHallOfFameDiscipline.nType.Points:
                    // Points discipline adds edit points to ordinary points.
                    return miPoints + miEditPoints;
                case cHallOfFameDiscipline.nType.Time:
                    // Floor division scales the stored time down, e.g. 12500 becomes 2.
                    return gV.DivFloor (miTime, 6000);
                case cHallOfFameDiscipline.nType.UnitVoc:
                    return miUnitVoc;
                case cHallOfFameDiscipline.nType.VocLearn:
                    return miVocLearn;
                case cHallOfFameDiscipline.nType.Value:
                    // Value is scaled by floor division, e.g. 250 becomes 2.
                    return gV.DivFloor (miValue, 100);
                case cHallOfFameDiscipline.nType.EditVoc:
                    return miEditVoc;
                default:
                    gM.UnexpectedCase (""); return 0; } } } }

namespace Vok.Core.User {
    public class cLastUser {
        const int miREQ_VERSION = 30000;
        public string msShortcut;
        int miLoadedFileVersion;
        internal int LoadedFileVersion { get { return miLoadedFileVersion; } }
        internal void Save (cInstallInfo vInstallInfo) {
            // Uses the common location with no user, so one last-user file is shared by all users.
            cFile zFile = vInstallInfo.File (cFile.nLocation.Common, cFile.nType.LastUser, (cUser)null, false);
            Save (zFile.Pth); }

        internal void Load (cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound, cUI vUI) {
            Load (vInstallInfo.meVersion, vbSetPrefsIfNotFound, vInstallInfo.File (cFile.nType.LastUser, (cUser)null), vUI); }

        internal void Save (string vsPth) {
            cDataWriter er=null;
            try {
                gIO.CreateDiryForPth (vsPth);
                // miREQ_VERSION is handed to the writer, and the format is inferred from it.
                er = gM.Data.CreateDataWriter (vsPth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
                er.Write (msShortcut);
            } catch (Exception eErr) { gM.ErrorMsgDev (eErr, vsPth, "");
            } finally { cData.SecureClose (er); } }

        internal void Load (gM.nVersion veVersion, bool vbSetPrefsIfNotFound, cFile vFile, cUI vUI) {
            if (!vFile.Found) {
                if (vbSetPrefsIfNotFound) { SetPrefs (); }
                return; }
            cDataReader ezr = null;
            try {
                ezr = gM.Data.CreateDataReader (vFile.Pth, veVersion, cData.nFormat.InferFromVersion);
                // The version is recorded before the check, so LoadedFileVersion reflects the file
                // even when its content is rejected.
                miLoadedFileVersion = ezr.FileVersion;
                // On a version error the defaults from SetPrefs replace any earlier state, and the
                // shortcut is not read.
                if (ezr.VersionError (true, vUI)) {
                    SetPrefs ();
                    return; }
                msShortcut = ezr.ReadString ();
                return;
            } catch (Exception eErr) { gM.ErrorMsgDev (eErr, "", "");
            } finally {cData.SecureClose (ezr); } }

        /// <summary>
        /// Resets to defaults: an empty shortcut and a loaded version of 0.
        /// </summary>
        internal void SetPrefs () {
            msShortcut = "";
            miLoadedFileVersion = 0; } } }
