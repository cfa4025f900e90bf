/*
 * Builds a RIFF LIST/INFO chunk for WAV metadata as a string with one character per byte. Each
 * non-empty field is null-terminated and written as a four-letter ID, followed by its length from
 * NumToRevString and then the text. Each entry is padded to an even length. The entries are
 * prefixed with "INFO" and wrapped in a LIST header whose length covers them all. The result is ""
 * when every field and the overriding title are empty.
 */
namespace Vok.Core.Tools.Audio
{
    public class cWavInfo
    {

        public string msArtist; // Artist
        public string msCopyright; // Copyrights
        public string msComment; // Comment
        public string msTitle; // Name: Gets overridden by its MediaFile.Title
        public string msSoftware; // Software

        internal void Clear()
        {
            msArtist = "";
            msCopyright = "";
            msComment = "";
            msTitle = "";
            msSoftware = "";
        }

        internal void Dispose()
        {
        }

        /// <summary>
        /// A non-empty vsOverridingTitle replaces msTitle in the INAM entry. A field that is empty
        /// or null becomes just "\0" with length 1, so the Length &gt; 1 checks skip it.
        /// </summary>
        internal string ListSuffix(string vsOverridingTitle = "")
        {
            if (!gV.StrHasContent(msArtist)
                    && !gV.StrHasContent(msCopyright)
                    && !gV.StrHasContent(msComment)
                    && !gV.StrHasContent(msTitle)
                    && !gV.StrHasContent(vsOverridingTitle)
                    && !gV.StrHasContent(msSoftware))
            {
                return "";
            }
            string vSDefaultEnd = "\0";
            string sArtist = msArtist + vSDefaultEnd;
            string sCopyright = msCopyright + vSDefaultEnd;
            string sComment = msComment + vSDefaultEnd;
            string sTitle = null;
            if (string.IsNullOrEmpty(vsOverridingTitle))
            {
                sTitle = msTitle + vSDefaultEnd;
            }
            else
            {
                sTitle = vsOverridingTitle + vSDefaultEnd;
            }
            string sSoftware = msSoftware + vSDefaultEnd;
            string sResult = "";
            // For an artist "Ab", sArtist is "Ab\0" with length 3. The IART entry therefore
            // records 3, which counts the terminator but not any padding that FullWord adds.
            if (sArtist.Length > 1)
            {
                sResult += FullWord("IART" + gIO.NumToRevString(sArtist.Length) + sArtist);
            }
            if (sCopyright.Length > 1)
            {
                sResult += FullWord("ICOP" + gIO.NumToRevString(sCopyright.Length) + sCopyright);
            }
            if (sComment.Length > 1)
            {
                sResult += FullWord("ICMT" + gIO.NumToRevString(sComment.Length) + sComment);
            }
            if (sTitle.Length > 1)
            {
                sResult += FullWord("INAM" + gIO.NumToRevString(sTitle.Length) + sTitle);
            }
            if (sSoftware.Length > 1)
            {
                sResult += FullWord("ISFT" + gIO.NumToRevString(sSoftware.Length) + sSoftware);
            }
            sResult = "INFO" + sResult;
            // The LIST length is taken from the string that already includes "INFO" and every
            // padded entry.
            sResult = FullWord("LIST" + gIO.NumToRevString(sResult.Length) + sResult);
            return sResult;
        }

        /// <summary>
        /// Example: a five-character text gets one "\0" appended to make six; a six-character text
        /// is returned unchanged.
        /// </summary>
        private static string FullWord(string vsText)
        {
            // must always have an even number of characters
            return vsText + (vsText.Length % 2 == 1 ? "\0" : "");
        }
    }
}
