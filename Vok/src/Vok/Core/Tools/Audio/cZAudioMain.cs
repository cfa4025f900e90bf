/*
 * Declares static audio-database operations and the callback delegates they take. The operations
 * are for duplicating, copying between databases, marking, character analysis and re-cutting, and
 * the callbacks are for focusing the language box, refreshing a list and setting status text.
 * Every method body is empty, so a call returns at once and no callback is invoked.
 */
using Vok.Core.Lang;
using Vok.Core.Med;

namespace Vok.Core.Tools.Audio
{
    public class cZAudioMain
    {

        /// <summary>
        /// The private constructor keeps the class from being instantiated, so its members are used
        /// only statically.
        /// </summary>
        private cZAudioMain()
        {
        }

        public delegate void FocusCboLang();

        public static void CreateDuplicates(cSession vSession, cLanguage vCurLang, string vsDatabaseDiry, FocusCboLang vdelFocusCboLang = null)
        {
        }

        public static void CopyFilesFromDifferentDatabase(cSession vSession, cLanguage vCurLang, string vsSourceDatabaseDiry, string vsDestDatabaseDiry)
        {
        }
        
        public static void MarkAudioFiles(cSession vSession, cAudioTableFile.nStatus veNewStatus, cLanguage vCurLang, string vsDatabaseDiry, FocusCboLang vdelFocusCboLang = null)
        {
        }

        public static void AnalyzeAudioTableChars(cUI vUI, string vsDatabaseDiry)
        {
        }

        public delegate void RefreshList();

        /// <summary>
        /// Pairs with GetStatus for writing and reading a status text.
        /// </summary>
        public delegate void SetStatus(string vsText);

        public delegate string GetStatus();

        public static void CreateDuplicatesWithoutSpecialChars(cSession vSession, cLanguage vCurLang, string vsDatabaseDiry, FocusCboLang vdelFocusCboLang = null, string vsInitialStatusText = "", SetStatus vdelSetStatus = null)
        {
        }

        public static void CutAnew(cUI vUI, cLanguage vCurLang, string vsDatabaseDiry, string vsCurAudioListDiry, string vsCurAudioListFileBase, FocusCboLang vdelFocusCboLang = null, RefreshList vdelRefreshList = null)
        {
        }
    }
}
