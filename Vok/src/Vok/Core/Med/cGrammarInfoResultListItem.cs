namespace Vok.Core.Med {
    /// <summary>
    /// A grammar info found in the text, the abbreviation it was found by, and its audio file.
    /// </summary>
    internal class cGrammarInfoResultListItem {
        internal cGrammarInfo mGrammarInfo;
        internal string msAbbrevUsed;
        internal string msAudioPth;

        internal cGrammarInfoResultListItem(cGrammarInfo vGrammarInfo, string vsAbbrevUsed, string vsAudioPth) {
            mGrammarInfo = vGrammarInfo;
            msAbbrevUsed = vsAbbrevUsed;
            msAudioPth = vsAudioPth;
        }
    }
}
