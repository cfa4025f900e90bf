using System;
using Vok.Core.Lang;
using Vok.Core;

namespace Vok.Core.Dictionary
{
    /// <summary>
    /// After construction only BookID changes, through its setter; a failed or skipped read keeps
    /// the object but leaves IsValid false instead of throwing.
    /// </summary>
    internal class cEDict
    {
        internal enum nType
        {
            /// <summary>
            /// Unknown is -1, so the named kinds number from 0 upward; Type returns Unknown for
            /// every file base it does not list.
            /// </summary>
            Unknown = -1,
            Collins_DEU_ENG,
            Collins_ENG_DEU,
            HW_LAT_DEU,
            HW_ITA_DEU,
            HW_DEU_FRA,
            PC_BIB,
            Portugues_Deutsch,
        }

        /// <summary>
        /// These letters are compared with the first character of each trimmed non-empty line; a
        /// char switch is case-sensitive, so a lowercase letter is skipped like any other unknown
        /// first character.
        /// </summary>
        const char maPREFIX_FILE_BASE = 'K';
        const char maPREFIX_COPYRIGHT = 'C';
        const char maPREFIX_TITLE = 'B';
        /// <summary>
        /// Full path as passed in; LDFile and Diry split it again on every access.
        /// </summary>
        string msLDPth;
        string msFileBaseUCase;                // → LD file base name in UCASE
        string msCopyright;                    // → metadata in the file header
        string msTitle;                        // → metadata in the file header
        string msShortTitle;                   // → derived from Title
        int miBookID;                          // → related to book, less meta-level
        cLanguage mLang1;                      // → derived from LDName
        cLanguage mLang2;                      // → derived from LDName
        /// <summary>
        /// Set true only at the very end of a completed read and language derivation; the PCBIB
        /// return and every exception leave it false.
        /// </summary>
        bool mbInitialized;


        internal cEDict(string vsLDPth)
        {
            this.mbInitialized = false;
            this.msLDPth = vsLDPth;
            // Computed before the file is opened, so FileBaseUCase and Type still work when the
            // read later fails and IsValid is false.
            this.msFileBaseUCase = gIO.NoExtension(gIO.FileOf(vsLDPth), ".ld").ToUpper();
            // This base returns at once: no file read, no languages, mbInitialized stays false so
            // IsValid is false, yet Type still reports PC_BIB.
            if (this.msFileBaseUCase == "PCBIB")
            {
                // ITEMP, Chinese dictionary
                this.mbInitialized = false;
                return;
            }
            // Declared outside the try so the finally block can close it whether creation or
            // reading failed; it is still null there if creation itself threw.
            cPlainTextReader vbtr = null;
            try
            {
                vbtr = gM.Data.CreatePlainTextReader(vsLDPth, System.Text.Encoding.Default);
                // The loop runs to the end of the file, not just over a leading header block, so a
                // later directive of the same kind overwrites an earlier one.
                while (!vbtr.EndOfStream)
                {
                    string vsHeaderLine = vbtr.ReadLinePlain().Trim();      // → is not in a "using" environment, hence SecureClose below...
                    if (!string.IsNullOrEmpty(vsHeaderLine))
                    {
                        // A line whose first character matches none of the three directive letters
                        // is ignored.
                        char veDirektive = vsHeaderLine[0];
                        switch (veDirektive)
                        {
                            case maPREFIX_COPYRIGHT:
                                msCopyright = vsHeaderLine.Substring(1);
                                break;
                            case maPREFIX_TITLE:
                                msTitle = vsHeaderLine.Substring(1);
                                break;
                            case maPREFIX_FILE_BASE:
                                // The name after the directive letter is upper-cased before the
                                // comparison, so case differences are not reported; a real
                                // mismatch goes to gM.UnexpectedCase.
                                if (this.msFileBaseUCase != vsHeaderLine.Substring(1).ToUpper())
                                {
                                    gM.UnexpectedCase();
                                }
                                break;
                        }
                    }
                }
                // Languages come from the file name, not the header, and are derived only after
                // the whole file was read, so a read error leaves both languages null.
                this.GetLangFromFileName(this.msFileBaseUCase);
                // msTitle is still null when no title directive was found; GetShortTitleFromTitle
                // turns that into an empty string.
                this.msShortTitle = GetShortTitleFromTitle(this.msTitle);
                this.mbInitialized = true;
            }
            catch
            {
                // Any exception from opening, reading or deriving the languages is swallowed here;
                // the instance remains and callers must check IsValid.
                this.mbInitialized = false;
            }
            finally
            {
                cData.SecureClose(vbtr);
            }
        }

        private void SetMaxDate_UNUSED(string vsSuffix)
        {
        }

        /// <summary>
        /// Sets mLang1 and mLang2 from the file base, first from an exact list of known names,
        /// otherwise from the last two letters after suffix trimming. Every path assigns both
        /// fields, and the letter-derived path keeps a pair only if one side is German.
        /// </summary>
        private void GetLangFromFileName(string vsLDFile)
        {
            // Upper-cases again so the upper-case switch labels match even when a caller passes a
            // mixed-case name.
            vsLDFile = gIO.NoExtension(vsLDFile.ToUpper(), ".LD");
            switch (vsLDFile)
            {
                // These two fixed names give a pair without German; Maori is built from the code
                // "mri" rather than from a named cIsoLang member.
                case "ENMA":
                    mLang1 = new cLanguage("Englisch", cIsoLang.English);
                    mLang2 = new cLanguage("Maori", new cIsoLang("mri"));
                    break;
                case "MAEN":
                    mLang1 = new cLanguage("Maori", new cIsoLang("mri"));
                    mLang2 = new cLanguage("Englisch", cIsoLang.English);
                    break;
                // → BE = Bene, BE4 = Bene 4000
                // → B1, B2, B3 = Bene 1, 2 und 3
                // → BNT = Bibelatlas
                // → BRUL = Bibelrätsel / Brückenjahre
                // → BRRECHT= Bibelrätsel / Recht
                // → BRMUSIK = Bibelrätsel / Musik
                // → BTB = Leben in biblischer Zeit
                // → BTBZEIT = BTB / CHJ
                case "CL":
                case "BNT":
                case "GWDAF":
                case "LFWB":
                case "BRRECHT":
                case "BRMUSIK":
                case "B2":
                case "MTL24":
                case "DUDEN1":   // 5,3 MB; ohne Umlaute und 'ß'
                case "DGFW":
                case "BUL":     // 30 KB Unterricht Latein
                // → DU* = Duden/
                // → Duden Wörterbuch Band 5-12
                // → DDUW* = Duden: Das große Wörterbuch/
                // → DUCH = Duden, Schweiz
                // → DU1_22 = Duden, 22 Bände
                case "DU5NEU":
                case "DU8NEU":
                case "DUCH":
                case "DU1_22":
                case "DU1ALT":
                case "DU1ALR":
                case "DU1R":
                case "DU1AAA":
                case "DU1":
                case "B3":       // 3 MB
                case "DU8_04":
                case "DU5":
                case "BTBZEIT":
                case "DU7":
                case "DU8":
                case "DU9NEU":
                case "DU10":
                case "DU11":
                case "DU12A":
                case "DU12B":
                case "DUGWB":
                case "DDUWNEU":
                case "DDUW":
                case "DMED":     // 11 MB + 17 MB, ohne Umlaute und 'ß'
                case "DINF":     // 17 MB, ohne Umlaute und 'ß'
                case "DMEDABK":
                case "MTL25":
                case "BTB":
                case "M10":
                case "OEKO":
                case "POLI":
                case "DU1_23":
                case "DWBZR":
                case "BRUL26":
                case "DVN":
                case "DFN":
                case "B1":
                case "LRP":
                case "BE":
                    // Every label from the first case after the Maori pair down to here shares
                    // this body: German on both sides, which IsValid accepts.
                    mLang1 = new cLanguage("Deutsch", cIsoLang.German);
                    mLang2 = new cLanguage("Deutsch", cIsoLang.German);
                    break;
                // These four names get no languages, so IsValid is false for them.
                case "HACK":     // size null, Hackers grammar-checker
                case "EBEI":
                case "EBEINEU":
                case "DU3NEU":   // size 0
                    mLang1 = null;
                    mLang2 = null;
                    break;
                default:
                    // Fallback: the name is passed through gV.NoSuffixT with six fixed suffixes in
                    // this order, and the last two characters of what remains select Lang1 and
                    // Lang2.
                    vsLDFile = gV.NoSuffixT(vsLDFile, "DEMO");
                    vsLDFile = gV.NoSuffixT(vsLDFile, "NEU");
                    vsLDFile = gV.NoSuffixT(vsLDFile, "2");
                    vsLDFile = gV.NoSuffixT(vsLDFile, "K");
                    vsLDFile = gV.NoSuffixT(vsLDFile, "A");
                    vsLDFile = gV.NoSuffixT(vsLDFile, "N");
                    // Example: a remainder ending in "ED" gives English as Lang1 and German as
                    // Lang2; one ending in "FD" gives French and German.
                    if (vsLDFile.Length >= 2)
                    {
                        mLang1 = IsoLangOfChar(vsLDFile[(vsLDFile.Length - 2)].ToString());
                        mLang2 = IsoLangOfChar(vsLDFile[(vsLDFile.Length - 1)].ToString());
                        // Both letters must be known to IsoLangOfChar and at least one must be
                        // German; "EF" (English, French) or a pair with an unknown letter such as
                        // "DX" clears both languages.
                        if (mLang1 == null || mLang2 == null)
                        {
                            mLang1 = null;
                            mLang2 = null;
                        }
                        else if (!mLang1.IsoLang.IsGerman && !mLang2.IsoLang.IsGerman)
                        {
                            mLang1 = null;
                            mLang2 = null;
                        }
                    }
                    else
                    {
                        // A remainder shorter than two characters cannot name two languages.
                        mLang1 = null;
                        mLang2 = null;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns "" for null or empty input; otherwise removes two fixed leading phrases,
        /// shortens three words and trims. Example: "Wörterbuch Demoversion" becomes "WB
        /// Demoversion", then "WB Demo".
        /// </summary>
        private static string GetShortTitleFromTitle(string vsTitle)
        {
            if (string.IsNullOrEmpty(vsTitle))
            {
                return "";
            }
            // The leading phrases are removed before any replacement, so they have to match the
            // original title text.
            return gV.SReplace(gV.SReplace(gV.SReplace(gV.NoPrefixT(gV.NoPrefixT(vsTitle, "Langenscheidt "), "Langenscheidts "), "Wörterbuch", "WB", false), "wörterbuch", "-WB", false), "Demoversion", "Demo", false).Trim();
        }

        /// <summary>
        /// Maps one upper-case letter of a file base to a new cLanguage; any other string,
        /// including a lowercase letter, gives null, which GetLangFromFileName treats as no
        /// language pair.
        /// </summary>
        private static cLanguage IsoLangOfChar(string vsLDNameChar)
        {
            switch (vsLDNameChar)
            {
                case "D":
                    return new cLanguage("Deutsch", cIsoLang.German);
                case "E":
                    return new cLanguage("Englisch", cIsoLang.English);
                case "F":
                    return new cLanguage("Französisch", cIsoLang.French);
                case "I":
                    return new cLanguage("Italienisch", cIsoLang.Italian);
                case "S":
                    return new cLanguage("Spanisch", cIsoLang.Spanish);
                case "R":
                    return new cLanguage("Russisch", cIsoLang.Russian);
                case "L":
                    return new cLanguage("Latein", cIsoLang.Latin);    // → "Latinum", natürlich
                default:
                    return null;
            }
        }

        internal bool IsValid
        {
            // PCBIB files, the four no-language names, failed reads and letter pairs without
            // German all fail here; a German-German dictionary passes.
            get { return this.mbInitialized && gV.StrHasContent(this.msFileBaseUCase) && this.mLang1 != null && this.mLang1.IsoLang.IsValid && this.mLang2 != null && this.mLang2.IsoLang.IsValid; }
        }

        internal string LDFile
        {
            get { return gIO.FileOf(this.msLDPth); }
        }
        internal string Diry
        {
            get { return gIO.DiryOf(this.msLDPth); }
        }
        internal string FileBaseUCase
        {
            get { return this.msFileBaseUCase; }
        }
        internal string Copyright_UNUSED
        {
            get { return this.msCopyright; }
        }
        internal string Title
        {
            get { return this.msTitle; }
        }
        internal string ShortTitle
        {
            get { return this.msShortTitle; }
        }
        internal cLanguage Lang1
        {
            get { return this.mLang1; }
        }
        internal cLanguage Lang2
        {
            get { return this.mLang2; }
        }

        /// <summary>
        /// False whenever either language is missing, even if the other would match; otherwise each
        /// side is checked with cIsoLang.IsEqual, passing true as its second argument.
        /// </summary>
        internal bool HasIsoLang(cIsoLang vIsoLang)
        {
            if (this.mLang1 == null || this.mLang2 == null)
            {
                return false;
            }
            else
            {
                return this.mLang1.IsoLang.IsEqual(vIsoLang, true) || this.mLang2.IsoLang.IsEqual(vIsoLang, true);
            }
        }

        internal bool HasLang_UNUSED(string vsLangName)
        {
            if (this.mLang1 == null || this.mLang2 == null)
            {
                return false;
            }
            else
            {
                // Both sides are upper-cased, so "deutsch" matches the caption "Deutsch".
                return this.mLang1.Caption.ToUpper() == vsLangName.ToUpper() || this.mLang2.Caption.ToUpper() == vsLangName.ToUpper();
            }
        }

        /// <summary>
        /// The constructor does not set it, so it stays 0 until a caller assigns it.
        /// </summary>
        internal int BookID
        {
            get { return this.miBookID; }
            set { this.miBookID = value; }
        }

        internal DateTime LatestFileDateTime_UNUSED
        {
            get { return gV.DtmMinValue; }
        }

        /// <summary>
        /// Classifies by exact equality with the stored upper-case file base; every base not
        /// listed, including one with an extra suffix, is Unknown.
        /// </summary>
        internal cEDict.nType Type()
        {
            switch (msFileBaseUCase)
            {
                case "CODE":
                    return cEDict.nType.Collins_DEU_ENG;
                case "COED":
                    return cEDict.nType.Collins_ENG_DEU;
                case "HWLD":
                    return cEDict.nType.HW_LAT_DEU;
                case "HWID":
                    return cEDict.nType.HW_ITA_DEU;
                case "HWDF":
                    return cEDict.nType.HW_DEU_FRA;
                case "PCBIB":
                    return cEDict.nType.PC_BIB;
                default:
                    return cEDict.nType.Unknown;
            }
        }

        /// <summary>
        /// Null-safe form used by PosSeparatingNum; a null dictionary gives Unknown.
        /// </summary>
        internal static cEDict.nType Type(cEDict vEDict)
        {
            if (vEDict != null)
            {
                return vEDict.Type();
            }
            else
            {
                return cEDict.nType.Unknown;
            }
        }

        internal string PosSeparatingNum_UNUSED()
        {
            return PosSeparatingNum(this);
        }


        /// <summary>
        /// Returns "num.1" only for the kinds whose file bases are CODE or COED; every other kind,
        /// Unknown and a null dictionary included, gets "num.i".
        /// </summary>
        internal static string PosSeparatingNum(cEDict vEDict)
        {
            switch (Type(vEDict))
            {
                case cEDict.nType.Collins_DEU_ENG:
                case cEDict.nType.Collins_ENG_DEU:
                    return "num.1";
                default:
                    return "num.i";
            }
        }
    }
}
