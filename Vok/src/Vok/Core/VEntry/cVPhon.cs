using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Med;
using Vok.Core.Training.Hapi;

namespace Vok.Core.VEntry
{
    /// <summary>
    /// A phonetics media element (type Pho). Its words are looked up in the phonetic sources; each
    /// word found keeps its pronunciation variants (IPA, "//" between two, as uMedia.PhoMerge2
    /// writes them) with the HAPI phonemes that cHapi.FromIpa makes of them. Text that starts with
    /// "IPA:" or "HAPI:" gives its phonetics itself and needs no source.
    /// </summary>
    internal class cVPhon : cVMedElem
    {
        private const string msVAR_SEP = "//";
        private static readonly char[] maWORD_SEPS = { ' ', '\t', ',', ';', '.', '!', '?', '"' };

        /// <summary>The words found in the sources, in text order; unknown words are left out.</summary>
        internal List<cVPhonWord> mWords = new List<cVPhonWord>();
        private List<string> msTextWords = new List<string>();
        private gM.nHapiLang meHapiLang;

        internal cVPhon(cVMedType vParentMedType, string vsText, bool vbIsAutoText, gM.nHapiLang veHapiLang, cMediaTypeSources vPhonSources)
            : this(vParentMedType, vsText, vbIsAutoText, veHapiLang, vsText, vPhonSources)
        {
        }

        /// <summary>vsWords holds the words to look up; the element's own text is vsText.</summary>
        internal cVPhon(cVMedType vParentMedType, string vsText, bool vbIsAutoText, gM.nHapiLang veHapiLang, string vsWords, cMediaTypeSources vPhonSources)
            : base(vParentMedType, vsText, vbIsAutoText)
        {
            meHapiLang = veHapiLang;
            if (PhonIsIndependent(vsWords))
            {
                msTextWords.Add(vsWords);
                mWords.Add(new cVPhonWord(vsWords, 0, vsWords, meHapiLang));
                return;
            }
            foreach (string sWord in (vsWords ?? "").Split(maWORD_SEPS, StringSplitOptions.RemoveEmptyEntries))
            {
                msTextWords.Add(sWord);
                string sIpa = vPhonSources == null ? "" : vPhonSources.GetFile(sWord, "", cMediaTypeSources.nAudioFormat.LeaveUnchanged, null, null, cMediaTypeSources.nAllowSources.All);
                if (gV.StrHasContent(sIpa))
                {
                    mWords.Add(new cVPhonWord(sWord, msTextWords.Count - 1, sIpa, meHapiLang));
                }
            }
        }

        /// <summary>Copy constructor; the lists are copied, as Dispose clears mWords.</summary>
        internal cVPhon(cVMedType vParentMedType, cVPhon vModel)
            : base(vParentMedType, vModel)
        {
            meHapiLang = vModel.meHapiLang;
            mWords = new List<cVPhonWord>(vModel.mWords);
            msTextWords = new List<string>(vModel.msTextWords);
        }

        internal override void Dispose()
        {
            mWords.Clear();
            base.Dispose();
        }

        internal static bool PhonIsIndependent(string vsText)
        {
            return gV.StrBeginsWithB(vsText, "IPA:") || gV.StrBeginsWithB(vsText, "HAPI:");
        }

        internal bool AllWordsKnown
        {
            get { return msTextWords.Count > 0 && mWords.Count == msTextWords.Count; }
        }

        /// <summary>
        /// The recognition net of the words in order: each variant ends with ',', each word with
        /// ';' (cHapi joins several elements the same way, with HapiPhonSequence1 + ",;").
        /// </summary>
        internal string HapiPhonSequence
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (cVPhonWord oWord in mWords)
                {
                    foreach (cVPhonWordVar oVar in oWord.mVars) sb.Append(oVar.msHapi).Append(',');
                    sb.Append(';');
                }
                return sb.ToString();
            }
        }

        /// <summary>The labels of HapiPhonSequence: "[element.word]_altVariant", read back by cHapi.</summary>
        internal string HapiTextSequence(int viIVPhon)
        {
            StringBuilder sb = new StringBuilder();
            for (int j = 0; j < mWords.Count; j++)
            {
                for (int k = 0; k < mWords[j].mVars.Count; k++)
                {
                    sb.Append("[" + gV.DataStr(viIVPhon) + "." + gV.DataStr(j + 1) + "]_alt" + gV.DataStr(k) + ",");
                }
                sb.Append(';');
            }
            return sb.ToString();
        }

        /// <summary>The whole element as one path: the first variant of each word.</summary>
        internal string HapiPhonSequence1
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (cVPhonWord oWord in mWords)
                {
                    if (oWord.mVars.Count == 0 || !gV.StrHasContent(oWord.mVars[0].msHapi)) continue;
                    if (sb.Length > 0) sb.Append('-');
                    sb.Append(oWord.mVars[0].msHapi);
                }
                return sb.ToString();
            }
        }

        /// <summary>The phoneme matches of HapiPhonSequence1.</summary>
        internal cVPhonMatch PhonMatchSum
        {
            get
            {
                cVPhonMatch oSum = new cVPhonMatch();
                foreach (cVPhonWord oWord in mWords)
                {
                    if (oWord.mVars.Count > 0) oSum.AddRange(oWord.mVars[0].mPhonMatch);
                }
                return oSum;
            }
        }

        /// <summary>
        /// The IPA of the words in text order, unknown words in braces. vbAllVariants gives every
        /// variant of a word ("//" between them), otherwise the first; vbLSPhonetic converts the
        /// IPA to LSPhonetic notation.
        /// </summary>
        internal string IpaCaption(bool vbAllVariants, bool vbLSPhonetic)
        {
            StringBuilder sb = new StringBuilder();
            int jWord = 0;
            for (int jText = 0; jText < msTextWords.Count; jText++)
            {
                if (sb.Length > 0) sb.Append(' ');
                cVPhonWord oWord = (jWord < mWords.Count && mWords[jWord].miIndexInText == jText) ? mWords[jWord++] : null;
                if (oWord == null || oWord.mVars.Count == 0)
                {
                    sb.Append("{" + msTextWords[jText] + "}");
                    continue;
                }
                int iVars = vbAllVariants ? oWord.mVars.Count : 1;
                for (int k = 0; k < iVars; k++)
                {
                    if (k > 0) sb.Append(msVAR_SEP);
                    string sIpa = oWord.mVars[k].msIpa;
                    sb.Append(vbLSPhonetic ? cIpa.LSPhoneticOfIpa(sIpa) : sIpa);
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>One word of a cVPhon with its pronunciation variants.</summary>
    internal class cVPhonWord
    {
        internal string msCalrozoText;
        internal int miIndexInText;
        internal List<cVPhonWordVar> mVars = new List<cVPhonWordVar>();

        internal cVPhonWord(string vsText, int viIndexInText, string vsIpa, gM.nHapiLang veHapiLang)
        {
            msCalrozoText = vsText;
            miIndexInText = viIndexInText;
            foreach (string sIpa in vsIpa.Split(new string[] { "//" }, StringSplitOptions.RemoveEmptyEntries))
            {
                mVars.Add(new cVPhonWordVar(vsText, sIpa.Trim(), veHapiLang));
            }
        }
    }

    /// <summary>One pronunciation of a word: its IPA and the HAPI phonemes made of it.</summary>
    internal class cVPhonWordVar
    {
        internal string msText;
        internal string msIpa;
        internal string msHapi;
        internal cVPhonMatch mPhonMatch = new cVPhonMatch();

        internal cVPhonWordVar(string vsText, string vsIpa, gM.nHapiLang veHapiLang)
        {
            msText = vsText;
            msIpa = gV.StrBeginsWithB(vsIpa, "IPA:") ? vsIpa.Substring("IPA:".Length).Trim() : vsIpa;
            msHapi = cHapi.FromIpa(veHapiLang, vsIpa, mPhonMatch).Hapi;
        }
    }

    /// <summary>Which IPA each HAPI phoneme of a sequence stands for, in sequence order.</summary>
    internal class cVPhonMatch
    {
        private List<cVPhonMatchPhon> mPhons = new List<cVPhonMatchPhon>();

        internal int Count { get { return mPhons.Count; } }

        internal cVPhonMatchPhon Phon(int vjPhon) { return mPhons[vjPhon]; }

        internal void Add(string vsPhonHapi, string vsPhonIpa)
        {
            mPhons.Add(new cVPhonMatchPhon(vsPhonHapi, vsPhonIpa));
        }

        internal void AddRange(cVPhonMatch vMatch)
        {
            mPhons.AddRange(vMatch.mPhons);
        }
    }

    internal class cVPhonMatchPhon
    {
        internal string msPhonHapi;
        internal string msPhonIpa;

        internal cVPhonMatchPhon(string vsPhonHapi, string vsPhonIpa)
        {
            msPhonHapi = vsPhonHapi;
            msPhonIpa = vsPhonIpa;
        }
    }
}
