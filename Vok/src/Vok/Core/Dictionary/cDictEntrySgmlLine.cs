/*
 * Holds one dictionary line as text marked with three-character style tags such as {a} or {k},
 * each closed by {-}. It also holds a list of plain texts and one single plain text. Callers fill
 * it through SetText, AppendToText, AddRig and AddRigAndSetPuz, then read ToPlainText or ToTagSty,
 * or call EnterVLin. ToTagSty and the private ToVBits walk the same tag text while keeping a stack
 * of open style letters. EnterVLin uses ToVBits to build a new line in a cVEntry and attaches the
 * stored plain texts to it.
 */
using System.Collections.Generic;
using Vok.Core.VEntry;


namespace Vok.Core.Dictionary
{
    internal class cDictEntrySgmlLine
    {
        /// <summary>
        /// Text with curly style tags. ToTagSty and ToVBits read every '{' as the start of a tag
        /// exactly three characters long.
        /// </summary>
        private string msText;
        /// <summary>
        /// Set only through AddRigAndSetPuz. EnterVLin adds it to TypePuz only when it has content.
        /// </summary>
        private string msPuzPlainText;
        /// <summary>
        /// Plain texts kept in the order they were added. EnterVLin adds each one to TypeRig.
        /// </summary>
        private List<string> mRigPlainTexts = new List<string>();

        internal cDictEntrySgmlLine()
        {
            msText = "";
            msPuzPlainText = "";
        }

        internal void AddRig(string vsPlainText)
        {
            mRigPlainTexts.Add(vsPlainText);
        }
        /// <summary>
        /// Always appends to the rig list. With vbMayOverwritePuz false, the puz text is set only
        /// while it is still empty, so the first non-empty text wins. With the default true, the
        /// last call wins.
        /// </summary>
        internal void AddRigAndSetPuz(string vsPlainText, bool vbMayOverwritePuz = true)
        {
            AddRig(vsPlainText);
            if (string.IsNullOrEmpty(msPuzPlainText) || vbMayOverwritePuz)
                msPuzPlainText = vsPlainText;
        }
        internal void SetText(string vsTextWithCurlyStyTags)
        {
            msText = vsTextWithCurlyStyTags;
        }
        internal void AppendToText(string vsAppendTextWithCurlyStyTags)
        {
            msText += vsAppendTextWithCurlyStyTags;
        }

        internal bool HasText
        {
            get { return gV.StrHasContent(msText); }
        }

        /// <summary>
        /// Passes the braces as delimiters to gV.RemoveTagCont, so the curly style tags are taken
        /// out and the text between them is kept.
        /// </summary>
        internal string ToPlainText
        {
            get
            {
                return gV.RemoveTagCont(msText, '{', '}');
            }
        }

        /// <summary>
        /// Reduces the tags to italic only. Text between tags is copied, {k} and its closing {-}
        /// become {k} and {/k}, and every other tag vanishes. vsL is a stack of open style letters
        /// that starts with 'n'. A repeated letter on top, as in nested {k}{k}, neither opens nor
        /// closes a second time. Example: "{a}Haus{-} {k}m{-}" gives "Haus {k}m{/k}".
        /// </summary>
        internal string ToTagSty
        {
            get
            {
                var vsResult = new System.Text.StringBuilder();
                int iPos = 0;
                string vsL = "n";
                do
                {
                    int iPos1 = msText.IndexOf('{', iPos);
                    if (iPos1 < 0)
                        iPos1 = msText.Length;
                    if (iPos1 - iPos > 0)
                    {
                        vsResult.Append(msText.Substring(iPos, iPos1 - iPos));
                    }
                    // Fewer than three characters left after the brace means no whole tag follows,
                    // so the rest is dropped and the loop ends. An empty msText ends here with an
                    // empty result.
                    if (iPos1 > msText.Length - 3)
                        break;
                    char cS = msText[iPos1 + 1];
                    if (cS == '-')  // -
                    {
                        // Emit {/k} only when the letter being popped is k and the letter under it
                        // is not, so the inner k of a nested pair closes nothing.
                        if (!string.IsNullOrEmpty(vsL))
                        {
                            if (vsL.Length < 2 || vsL[vsL.Length - 1] != vsL[vsL.Length - 2])
                            {
                                switch (vsL[vsL.Length - 1])
                                {
                                    case 'k': /*{k}*/
                                        vsResult.Append("{/k}");
                                        break;
                                }
                            }
                        }

                        if (gV.StrHasContent(vsL))
                            vsL = vsL.Substring(0, vsL.Length - 1);
                    }
                    else
                    {
                        vsL += cS.ToString();
                        if (vsL.Length < 2 || vsL[vsL.Length - 1] != vsL[vsL.Length - 2])
                        {
                            switch (cS)
                            {
                                case 'k': // k
                                    vsResult.Append("{k}");
                                    break;
                            }
                        }
                    }

                    // Skip over the three-character tag.
                    iPos = iPos1 + 3;
                }
                while (iPos < msText.Length);

                // The patterns move a space from just after an opening {k} or {f} to just before
                // it.
                return gV.SReplace(gV.SReplace(vsResult.ToString(), "{k} ", " {k}", false), "{f} ", " {f}", false);
            }
        }

        /// <summary>
        /// Adds a new normal line to vDestVEntry, built from ToVBits and vNewSep. It then attaches
        /// each rig text and, if set, the puz text, each as a cVBits with code "0".
        /// </summary>
        internal cVLin EnterVLin(
            VEntry.cVEntry vDestVEntry,
            bool vbIsPhr,
            cVBits vNewSep)
        {
            cVLin vxLin = vDestVEntry.BuildAddLin(vbIsPhr, cVLin.nType.Normal, vNewSep, ToVBits);
            if (mRigPlainTexts != null)
            {
                foreach (string vsPlainText in mRigPlainTexts)
                {
                    vxLin.mVAdds.TypeRig.AddElem(new VEntry.cVBits(vsPlainText, "0"), true);
                }
            }

            if (gV.StrHasContent(msPuzPlainText))
                vxLin.mVAdds.TypePuz.AddElem(new VEntry.cVBits(msPuzPlainText, "0"), true);

            return vxLin;
        }

        /// <summary>
        /// Splits the tag text into runs, each added with a code for the style open at that point.
        /// n, p or no style give "0"; a, g and f give "f"; u gives "o"; k gives "k". Unlike
        /// ToTagSty, a {-} here restores the style below it on the stack. Example: "{a}Haus{-}
        /// {k}m{-}" adds "Haus" with "f", " " with "0" and "m" with "k".
        /// </summary>
        private VEntry.cVBits ToVBits
        {
            get
            {
                VEntry.cVBits vsResult = new VEntry.cVBits();
                string vsL2 = "0";
                string vsL = "n";

                int iPos = 0;
                do
                {
                    int iPos1 = msText.IndexOf('{', iPos);
                    if (iPos1 < 0)
                        iPos1 = msText.Length;
                    if (iPos1 - iPos > 0)
                    {
                        vsResult.AddOrAppendText(msText.Substring(iPos, iPos1 - iPos),
                            vsL2, -1);
                    }
                    if (iPos1 > msText.Length - 3)
                        break;
                    char cS = msText[iPos1 + 1];
                    if (cS == '-')  // -
                    {
                        // Pop the closed style. The new top decides the code, or '\0' (code "0")
                        // once the stack is empty.
                        if (gV.StrHasContent(vsL))
                            vsL = vsL.Substring(0, vsL.Length - 1);
                        if (gV.StrHasContent(vsL))
                            cS = vsL[vsL.Length - 1];
                        else
                            cS = '\0';
                    }
                    else
                    {
                        vsL += cS.ToString();
                    }

                    switch (cS)
                    {
                        case '\0':// {-}
                        case 'n': // {n}
                            vsL2 = "0";
                            break;
                        case 'a': // {a}
                            vsL2 = "f";
                            break;
                        case 'u':  // {u}
                            vsL2 = "o";
                            break;
                        case 'g':  // {g}
                            vsL2 = "f";
                            break;
                        case 'k':  // {k}
                            vsL2 = "k";
                            break;
                        case 'f':  // {f}
                            vsL2 = "f";
                            break;
                        case 'p':  // {p}
                            vsL2 = "0";
                            break;
                        // An unknown letter is reported, and the previous code stays in force for
                        // the text that follows.
                        default:
                            gM.UnexpectedCase("");
                            break;
                    }

                    iPos = iPos1 + 3;
                }
                while (iPos < msText.Length);

                return vsResult;

            }
        }

    }
}
