/*
 * Converts a sentence with gap markers into a bracketed form and a plain form for import. The
 * constructor rewrites each '#word' as '[word]' and reports unclear or empty gaps and misplaced
 * spaces into a shared StringBuilder and counter. It then derives the text without brackets,
 * shielding style tags through a pair of static maps between shortcuts and placeholder characters.
 * Static helpers build sentence IDs from a vocabulary ID and a sentence number in culture and data
 * formats. cZLVX holds import fields and an enum of 38 sources.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.Lang;

namespace Vok.Core.Tools
{
    internal class cZGapImportSent : ISortedArrayItem<string>
    {
        internal const string msGAP_CHAR = "#";

        internal const string msGAP_BR1 = "[";
        internal const string msGAP_BR2 = "]";

        internal const string msTEMP_GAP_BR1 = "\u0001";
        internal const string msTEMP_GAP_BR2 = "\u0002";

        // Key = msStyShortcut, value = msTempStyTag
        internal static Dictionary<string, string> mdicTempStyOfShortcut = new Dictionary<string, string>();
        // Key = msTempStyTag, value = msStyShortcut
        internal static Dictionary<string, string> mdicShortcutOfTempSty = new Dictionary<string, string>();

        internal string msDataID;

        internal string msSentWithGap;
        internal string msSentWithoutGap;

        /// <summary>
        /// Fills the reverse map from the forward one, so a new shortcut only needs to be added
        /// once. The placeholder values must stay distinct, or the second Add throws.
        /// </summary>
        static cZGapImportSent()
        {
            mdicTempStyOfShortcut.Add("0", "\u0003");
            mdicTempStyOfShortcut.Add("f", "\u0004");
            mdicTempStyOfShortcut.Add("k", "\u0005");

            foreach (var kvp in mdicTempStyOfShortcut)
            {
                mdicShortcutOfTempSty.Add(kvp.Value, kvp.Key);
            }
        }

        public cZGapImportSent()
        {
            // Parameterloser Konstruktor wird bei der Deserialisierung benötigt.
        }

        internal cZGapImportSent(
            string vsCultID,
            string vsSentWithGap,
            int viErrorLine,
            StringBuilder vsbErrors,
            cBoxedInteger vErrorCount,
            cUI vUI)
        {
            // msDataID is null when no culture ID is given; ToString then falls back to the
            // sentence text.
            msDataID = DataIDOfCultID(vsCultID);

            // string.Replace ersetzt das Ziel auch, wenn das Ziel Teil eines Teilsausdrucks (Lücke) ist.
            // Aus "rô# ouge #" wird sonst "rô[ ouge ]".

            // Auf # TB-Art schreibweise prüfen
            vsSentWithGap = vsSentWithGap.Trim();
            // An empty sentence leaves both sentence fields null.
            if (string.IsNullOrEmpty(vsSentWithGap)) return;

            while (true)
            {
                int ieGapBegin = vsSentWithGap.IndexOf(msGAP_CHAR, StringComparison.Ordinal);
                if (ieGapBegin < 0) break;

                // A '#' as the last character is reported and left in the text, and no further
                // gaps are converted.
                if (ieGapBegin == vsSentWithGap.Length - 1)
                {
                    AddError(gV.Tx(cUI.NoRes("Abschließendes ~1"), new string[] { msGAP_CHAR }), vsSentWithGap, viErrorLine, vsbErrors,
                        vErrorCount, vUI);
                    break;
                }

                // The gap ends after the run of letters and digits following '#'. For 'Il est
                // #rouge.' the '#' is at 7, the scan stops at 12, and ieGapEnd becomes 13, the
                // index after the gap.
                int ieGapEnd = ieGapBegin + msGAP_CHAR.Length - 1;
                for (; ieGapEnd + 1 < vsSentWithGap.Length && char.IsLetterOrDigit(vsSentWithGap[ieGapEnd + 1]); ieGapEnd++) { }
                ieGapEnd++;
                string sSuffix = ieGapEnd < vsSentWithGap.Length ? vsSentWithGap.Substring(ieGapEnd, 1) : "";
                // A hyphen right after the word, or an apostrophe followed by a letter or digit as
                // in '#l'eau', makes the gap's end unclear. Both are reported, but the gap is
                // still converted with the word part only.
                switch (sSuffix)
                {
                    case "-":
                        AddError(gV.Tx(cUI.NoRes("Unklare Abgrenzung von ~1"), new string[] { msGAP_CHAR }), vsSentWithGap, viErrorLine, vsbErrors,
                            vErrorCount, vUI);
                        break;
                    case "'":
                        if (ieGapEnd + 1 < vsSentWithGap.Length && char.IsLetterOrDigit(vsSentWithGap[ieGapEnd + 1]))
                        {
                            AddError(gV.Tx(cUI.NoRes("Unklare Abgrenzung von ~1"), new string[] { msGAP_CHAR }), vsSentWithGap, viErrorLine,
                                vsbErrors, vErrorCount, vUI);
                        }
                        break;
                    default:
                        break;
                }
                int ieGapContentBegin = ieGapBegin + msGAP_CHAR.Length;
                // A '#' followed by a non-letter gives an empty gap; it is reported and still
                // becomes '[]'.
                if (ieGapContentBegin >= ieGapEnd)
                {
                    AddError(gV.Tx(cUI.NoRes("Leere Lücke bei ~1"), new string[] { msGAP_CHAR }), vsSentWithGap, viErrorLine, vsbErrors, vErrorCount, vUI);
                }
                // Each pass replaces one '#', so the loop ends; the example becomes 'Il est
                // [rouge].'.
                vsSentWithGap = vsSentWithGap.Substring(0, ieGapBegin)
                    + msGAP_BR1
                    + vsSentWithGap.Substring(ieGapContentBegin, ieGapEnd - ieGapContentBegin)
                    + msGAP_BR2
                    + vsSentWithGap.Substring(ieGapEnd);
            }
            // A space just inside a bracket is reported and moved outside it.
            if (vsSentWithGap.Contains(msGAP_BR1 + " "))
            {
                AddError(cUI.NoRes("Die Lücke darf nicht mit einem Leerzeichen beginnen!"), vsSentWithGap, viErrorLine, vsbErrors,
                    vErrorCount, vUI);
                vsSentWithGap = gV.SReplace(vsSentWithGap, msGAP_BR1 + " ", " " + msGAP_BR1, false).Trim();
            }
            if (vsSentWithGap.Contains(" " + msGAP_BR2))
            {
                AddError(cUI.NoRes("Die Lücke darf nicht mit einem Leerzeichen enden!"), vsSentWithGap, viErrorLine, vsbErrors,
                    vErrorCount, vUI);
                vsSentWithGap = gV.SReplace(vsSentWithGap, " " + msGAP_BR2, msGAP_BR2 + " ", false).Trim();
            }
            // A sentence without any gap is still accepted after a warning.
            if (!vsSentWithGap.Contains(msGAP_BR1))
            {
                AddError(cUI.NoRes("Warnung: Lückenmarkierung fehlt!"), vsSentWithGap, viErrorLine, vsbErrors, vErrorCount, vUI);
            }
            msSentWithGap = vsSentWithGap;
            // Style tags are swapped for placeholder characters before the brackets are removed,
            // and swapped back afterwards, so removing the bracket strings leaves the tag text
            // untouched.
            msSentWithoutGap = ReplaceStyTags1(msSentWithGap);
            msSentWithoutGap = gV.SReplace(msSentWithoutGap, msGAP_BR1, "", false);
            msSentWithoutGap = gV.SReplace(msSentWithoutGap, msGAP_BR2, "", false);
            msSentWithoutGap = ReplaceStyTags2(msSentWithoutGap);
        }

        /// <summary>
        /// Sort key for ISortedArrayItem; assigning it is reported as an unexpected case.
        /// </summary>
        public string SortValue
        {
            get { return ToString(); }
            set { gM.UnexpectedCase(""); }
        }

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(msDataID)) return msDataID;
            return msSentWithoutGap;
        }

        /// <summary>
        /// Appends one line, the line label from resource 9296, then the message and then the
        /// sentence, and increments the shared counter so the caller can total errors across
        /// sentences.
        /// </summary>
        internal static void AddError(string vsMsg, string vsSentWithGap, int viErrorLine, StringBuilder vsbErrors, cBoxedInteger vErrorCount, cUI vUI)
        {
            string sError = gV.Tx(vUI.Res(9296, "Zeile ~1"), new string[] { gV.CultStr(viErrorLine, true) });
            vsbErrors.AppendLine(gV.Tx("~1: ~2: ~3", new string[] { sError, vsMsg, vsSentWithGap }));
            vErrorCount.miValue++;
        }

        /// <summary>
        /// Combines the vocabulary ID and sentence number into one decimal: ID 123 with number 5
        /// gives 123.05, formatted by gV.CultStr. A number of 100 or more carries into the integer
        /// part, so 123 with 100 gives 124.
        /// </summary>
        internal static string CultIDOfSent(int viVocID, int viNum)
        {
            return gV.CultStr(viVocID + (viNum / 100.0), 2, false, false);
        }

        /// <summary>
        /// Parses the culture-formatted ID as a double and writes it with gV.DataStr, the same
        /// formatting DataIDOfSent uses.
        /// </summary>
        private static string DataIDOfCultID(string vsCultIDOfSent)
        {
            if (!string.IsNullOrEmpty(vsCultIDOfSent)) return gV.DataStr(gV.CultDbl(vsCultIDOfSent, 0d));
            return null; // Bei einigen Beispielsätzen an alten Vokabeln ganz ohne CultID
        }

        /// <summary>
        /// Data-format counterpart of CultIDOfSent, using the line's Num as the sentence number.
        /// </summary>
        internal static string DataIDOfSent(int viVocID, cVLin vVLin)
        {
            return gV.DataStr(viVocID + (vVLin.Num / 100.0));
        }

        internal static bool IsStyShortcutKnown(string vsShortcut)
        {
            return mdicTempStyOfShortcut.ContainsKey(vsShortcut);
        }

        /// <summary>
        /// Replaces each style tag with its placeholder; ReplaceStyTags2 reverses this.
        /// </summary>
        internal static string ReplaceStyTags1(string vsText)
        {
            foreach (var kvp in cZGapImportSent.mdicTempStyOfShortcut)
            {
                vsText = gV.SReplace(vsText, cVData.StyTag(kvp.Key), kvp.Value, false);
            }
            return vsText;
        }

        internal static string ReplaceStyTags2(string vsText)
        {
            foreach (var kvp in cZGapImportSent.mdicTempStyOfShortcut)
            {
                vsText = gV.SReplace(vsText, kvp.Value, cVData.StyTag(kvp.Key), false);
            }
            return vsText;
        }

        public void Save(cDataWriter vDwr)
        {
            gM.UnexpectedCase("");
        }

        public void Load(cDataReader vDrd)
        {
            gM.UnexpectedCase("");
        }
    }

    internal class cZLVX // Cp. cZLID
    {
        internal nSource meSource;
        /// <summary>
        /// Equals the number of nSource members, 0 to 37.
        /// </summary>
        internal const int miN_SOURCE = 38;

        internal cUser mUser;
        internal int miPartCount;

        internal string msFolder;
        internal string msSourceFileBase;

        internal string msSourcePth;
        internal string[] msDestPths;

        internal cZLVX(nSource veSource, string vsSourceBaseDiry, cUser vUser)
        {
        }

        internal void CreateDestFiles(cUI vUI)
        {
        }

        internal enum nSource : int
        {
            De_Verbs = 0,
            En_GruWo = 1,
            En_GruWo_2009 = 2,
            En_GruWo_2012 = 3,
            En_GruWo_2015 = 4,
            En_NSL = 5,
            En_RLW = 6,
            En_Idioms = 7,
            En_Verbs = 8,
            Bu_GruWo = 9,
            Bu_NSL = 10,
            Fr_GruWo = 11,
            Fr_GruWo_2009 = 12,
            Fr_GruWo_2012 = 13,
            Fr_GruWo_2015 = 14,
            Fr_NSL = 15,
            Fr_RLW = 16,
            Fr_Verbs = 17,
            It_GruWo = 18,
            It_GruWo_2009 = 19,
            It_GruWo_2012 = 20,
            It_GruWo_2015 = 21,
            It_NSL = 22,
            It_RLW = 23,
            It_Verbs = 24,
            La_GruWo = 25,
            La_GruWo_2012 = 26,
            La_GruWo_2015 = 27,
            La_Verbs = 28,
            Sp_GruWo = 29,
            Sp_GruWo_2009 = 30,
            Sp_GruWo_2012 = 31,
            Sp_GruWo_2015 = 32,
            Sp_NSL = 33,
            Sp_RLW = 34,
            Sp_Verbs = 35,
            Sp_EnVivo_A1 = 36,
            Sp_EnVivo_A2 = 37,
        }
    }
}
