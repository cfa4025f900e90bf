/*
 * Groups the IPA routines as static members of one class. The private constructor prevents
 * instances, so every member is called through cZIpa itself. The status callback of MissingIpa is
 * optional and defaults to null.
 */
using Vok.Core.Lang;
using Vok.Core.Med;

namespace Vok.Core.Tools.IPA
{
    internal class cZIpa
    {

        private cZIpa()
        {
        }

        internal static void ExistingIpa(cUI vUI)
        {
        }

        private static void ExistingIpaTreatLang(cIsoLang vIsoLang, string vsDiryMedColl, cUI vUI)
        {
        }

        internal static void MissingIpa(cUI vUI, gM.ShowStatus vdelShowStatus = null)
        {
        }

        internal static void AddIpa(cUI vUI)
        {
        }

        internal static void ReadExcel_DEV(string vsSourcePth, cMediaColl vDestMediaCollPho, cIsoLang vIsoLang, bool vbIncludePhrases, cUI vUI)
        {
        }

        /// <summary>
        /// Returns an empty string for every input.
        /// </summary>
        private static string ReadExcelCorrectCell(string vsLSPhon)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string for every combination of text, language and dialect.
        /// </summary>
        private static string ReadExcelCorrectIpa(string vsIpa, cIsoLang vIsoLang, int viDialect)
        {
            return "";
        }

        private static void ReadExcelAddEntry(cMediaColl vMediaCollPhoDest, string vsKey, string[] vsValue, int viNDialect, cUI vUI)
        {
        }
    }
}
