/*
 * Represents one run of content: either a text with a style code and an optional gap index, or a
 * special mark (paragraph, line feed, tab or sort) with empty text. The matching helpers compare
 * style, gap and text against the caller's values, excluding special bits unless the caller allows
 * them. The trim and reverse operations change the text in place and leave special bits alone.
 */
namespace Vok.Core.VEntry
{
    internal class cVBit
    {
        internal enum nSpecial { Unknown = -2, None = -1, Par, Lf, Tab, Sort }

        /// <summary>no text if in >= 0</summary>
        internal const int mjGAP_NONE = -1;

        // state variables
        internal string msText;
        internal string msStySC;
        /// <summary>
        /// Gap index, or mjGAP_NONE (-1) when the bit is not in a gap.
        /// </summary>
        internal int mjGap;
        internal nSpecial meSpecial;

        // constructors:
        internal cVBit(cVBit vModel)
        {
            msText = vModel.msText;
            msStySC = vModel.msStySC;
            mjGap = vModel.mjGap;
            meSpecial = vModel.meSpecial;
        }

        internal cVBit(string vsText, string vsStySC)
        {
            msText = vsText;
            msStySC = vsStySC;
            mjGap = mjGAP_NONE;
            meSpecial = nSpecial.None;
        }

        internal cVBit(string vsText, string vsStySC, int vjGap)
        {
            msText = vsText;
            msStySC = vsStySC;
            mjGap = vjGap;
            meSpecial = nSpecial.None;
        }

        internal cVBit(nSpecial veSpecial, string vsStySC, int vjGap = mjGAP_NONE)
        {
            // Special bits carry empty text, so their CharCount is 0, except for sort marks, which
            // count 1.
            msText = "";
            msStySC = vsStySC;
            mjGap = vjGap;
            meSpecial = veSpecial;
        }

        internal void Dispose()
        {}

        internal bool IsText => meSpecial == nSpecial.None;

        internal bool IsSpecial => meSpecial != nSpecial.None;
        
        internal bool IsSort => meSpecial == nSpecial.Sort;

        internal bool IsParLfTab => meSpecial switch
        {
            nSpecial.Par or nSpecial.Lf or nSpecial.Tab => true,
            _ => false
        };

        internal bool IsParOrLf => (meSpecial == nSpecial.Par || meSpecial == nSpecial.Lf);

        internal bool IsInGap => mjGap != mjGAP_NONE;

        internal bool IsValidCharIndex(int vkChar)
        {
            // False for null or empty text; otherwise the index must lie between 0 and Length - 1.
            return string.IsNullOrEmpty(msText) ? false : vkChar >= 0 && vkChar < msText.Length;
        }

        internal bool HasText => gV.StrHasContent(msText);

        internal bool Matches(string vsStySC, int vjGap, bool vbAllowSpecial)
        {
            // Text is not compared. Gap and style must match exactly, and special bits match only
            // when vbAllowSpecial is set.
            if (mjGap != vjGap)
                return false;
            if (msStySC != vsStySC)
                return false;
            if (!vbAllowSpecial)
                if (meSpecial != nSpecial.None)
                    return false;
            // Text is ignored
            return true;
        }

        internal bool TextMatches(string vsText, string vsStySC)
        {
            // Special bits never match, even when vsText is empty.
            if (IsSpecial)
                return false;
            if (msStySC != vsStySC)
                return false;
            if (msText != vsText)
                return false;

            return true;
        }

        internal bool TextBeginsWithB(string vsText)
        {
            if (IsSpecial)
                return false;
            return gV.StrBeginsWithB(msText, vsText);
        }

        internal bool TextBeginsWithB(string vsText, string vsStySC)
        {
            if (IsSpecial)
                return false;
            if (msStySC != vsStySC)
                return false;
            return gV.StrBeginsWithB(msText, vsText);
        }

        /// <returns>the number of deleted chars</returns>
        internal int TextLTrim()
        {
            if (IsSpecial)
                return 0;
            // Only spaces are removed. For example, "  ab" becomes "ab" and 2 is returned; special
            // bits return 0.
            var n0 = msText.Length;
            msText = msText.TrimStart(' ');
            return n0 - msText.Length;
        }

        /// <returns>the number of deleted chars</returns>
        internal int TextRTrim()
        {
            if (IsSpecial)
                return 0;
            var n0 = msText.Length;
            // Only trailing spaces are removed, and their count is returned.
            msText = msText.TrimEnd([' ']);
            return n0 - msText.Length;
        }

        internal void Revert()
        {
            // Special bits keep their empty text.
            if (IsSpecial)
                return;
            msText = gV.StrRevers(msText);
        }

        /// <summary>returns 1 in case it is a sort mark; additional chars-like String bsDot are ignored</summary>
        internal int CharCount => IsSort ? 1 : msText.Length;
    }    // cVBit

}
