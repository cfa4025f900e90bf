/*
 * Static tool entry points that take session, user, UI, folder and status-callback arguments and,
 * as written, produce only fixed results. The string-returning methods give an empty string or
 * hand back their input cell, and none of the status delegates passed in is invoked, so callers
 * receive no progress reports. The void methods neither read nor write the folders, tables or
 * builders they are given.
 */
using Vok.Core;
using Vok.Core.VF;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.Med;
using Vok.Core.Export;
using Vok.Core.Export.MedColl;
using System.Text;
using System.Xml.XPath;

namespace Vok.Core.Tools
{
    /// <summary>
    /// A static holder for tool entry points; the private constructor prevents instances. The
    /// methods shown return empty results or do nothing.
    /// </summary>
    public class cZFrame
    {
        private cZFrame()
        {
        }

        /// <summary>
        /// The numeric values 0 to 3 are fixed by explicit assignment, so any code that stores them
        /// depends on them not changing.
        /// </summary>
        internal enum nGruWo_DEV
        {
            En = 0,
            Fr = 1,
            It = 2,
            Sp = 3
        }

        /// <summary>
        /// Returns an empty string after gV.Confirm, so callers receive no file list.
        /// </summary>
        internal static string SaveVFList(string vsLocationCapt, string vsDiryVoc, bool vbWriteHeader, cUser vUser, cUI vUI, gM.ShowStatusSimple vdelShowStatus)
        {
            gV.Confirm(true);
            return "";
        }

        /// <summary>
        /// The vsbRet builder is left exactly as the caller passed it.
        /// </summary>
        private static void SaveVFListTreatFile(string vsLocationCapt, string vsFolder, string vsFile, StringBuilder vsbRet, cUser vUser, cUI vUI)
        {
        }

        internal static void ClipArtExtract(cUser vUser, cUI vUI)
        {
        }

        internal static void TestHapiFromIpa()
        {
        }

        internal static void RefreshVFs(cFile.nLocation veLocation, cUser vUser, cUI vUI, gM.ShowStatusSimple vdelShowStatus)
        {
        }

        /// <summary>
        /// Returns "" whatever vsDiry and veLocation are, so a caller gets an empty overview.
        /// </summary>
        internal static string CreateMedOverview(string vsDiry, cFile.nLocation veLocation, cUI vUI)
        {
            return "";
        }

        /// <summary>
        /// The tables in vTable are not modified, and nothing is written to vsFolder.
        /// </summary>
        internal static void GruWoSents(cSession vSession, nGruWo_DEV veGruWo, string vsFolder, string vsLang1, string vsLang2, cTextTable[] vTable)
        {
        }

        private static string GruWoSentsTreatCellOldGruWo(string vsCell, nGruWo_DEV veGruWo)
        {
            // Returns the cell unchanged for every veGruWo, so a null cell stays null.
            return vsCell;
        }

        private static string GruWoSentsTreatCellNewGruWo(string vsCell, nGruWo_DEV veGruWo)
        {
            // Gives the same result as the old-format handler, so both paths produce identical
            // output.
            return vsCell;
        }

        internal static void GruWoSentsTransfer(cSession vSession)
        {
        }

        public static void SetupStats(cSession vSession, cAct vAct, gM.ShowStatus vdelShowStatus)
        {
        }

        public static void CreateLemmaLists(cUI vUI, gM.ShowStatus vdelShowStatus)
        {
        }

        internal static void CreateFreqCols(cSession vSession, gM.ShowStatus vdelShowStatus)
        {
        }

        internal static void CreateFreqCols(cSession vSession, cFile.nLocation veLocation, string vsFolder, string vsFileBase, int viLemmaLang, gM.ShowStatus vdelShowStatus)
        {
        }

        public static void CreateTopicCol(cUser vUser, cUI vUI, gM.ShowStatus vdelShowStatus)
        {
        }

        /// <summary>
        /// A builder passed as vsbStats is left untouched; the default null is equally fine.
        /// </summary>
        public static void CreateTopicCol(cFile.nLocation veLocation, string vsFolder, string vsFileBase, cUser vUser, cUI vUI, gM.ShowStatus vdelShowStatus, StringBuilder vsbStats = null)
        {
        }

        internal static void CreateGrammarInfoList(cSession vSession)
        {
        }

        /// <summary>
        /// By default only words are included (vbWrd true, vbPhr false); the instance array is not
        /// filled either way.
        /// </summary>
        private static void CreateGrammarInfoListAdd(cSession vSession, cFile.nLocation veLocation, string vsFolder, string vsFile, cSortedArray<string, cGrammarInfoInstance> vsoaInstance, bool vbWrd = true, bool vbPhr = false)
        {
        }

        private void ReplaceChapAliasByChapName(cUser vUser, cUI vUI, gM.ShowStatus vdelShowStatus)
        {
        }

        private void ReplaceChapAliasByChapName(string vsSourceFile, string vsFolder, string vsVFile, cUser vUser, cUI vUI, gM.ShowStatus vdelShowStatus)
        {
        }
    }
}
