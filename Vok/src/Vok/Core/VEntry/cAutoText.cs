/*
 * Finds removable pieces in a vocabulary line (leading prefixes, trailing suffixes, bracketed
 * spans and runs of flagged styles) and renders the line with combinations of those pieces taken
 * out. cAutoText keeps per-type settings as raw strings plus enable flags. The settings can be
 * saved, loaded or imported from a keyed property store, and they are parsed lazily into lists
 * whenever mbUpdateExtract is set. CalcBits loads the input into a shared cRtf and collects
 * candidate bits in a shared cAutoTextBits. ResultMed or ResultsRigOrPuz then step a counter over
 * those bits, trying each combination with and without text replacements. cAutoTextBit trims a
 * span and records whether spaces or brackets bound it, which decides whether it counts as a whole
 * word.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.VEntry
{

    //***********************************
    internal class cAutoText
    {
        /// <summary>
        /// The values run from 1 to 7. Rig and Puz map to add types through AddTypeOfAutoType, and
        /// the other five map to media types through MedTypeOfAutoType.
        /// </summary>
        internal enum nAutoType
        {
            Rig = 1,
            Puz = 2,
            Aud = 3,
            Pho = 4,
            Pic = 5,
            Vid = 6,
            Txt = 7
        }

        /// <summary>
        /// Every settings string is a comma-separated list, so prefix text "to, ,the " parses into
        /// the two entries "to" and "the".
        /// </summary>
        internal const Char maSEP_PREFIX = ',';
        internal const Char maSEP_SUFFIX = ',';
        internal const Char maSEP_BRACKS = ',';
        internal const Char maSEP_REPLACE = ',';
        /// <summary>
        /// UpdateExtract looks for "-&gt;" before "-" because "-" is part of "-&gt;". Trying "-"
        /// first would split "a-&gt;b" into "a" and "&gt;b".
        /// </summary>
        internal const string msREPLACE_ARROW_1 = "->";
        internal const string msREPLACE_ARROW_2 = "-";
        /// <summary>
        /// ResultsRigOrPuz stops collecting Rig results at this count. The other types stop after
        /// their first result.
        /// </summary>
        internal const int miMAX_COMBINATION_RIG = 16;

        // Suffixes for update methods

        private const string msDEL_PREFIX = "DelPrefix";
        /// <summary>
        /// These pieces build LoadVT4 property keys as NameOfType() + piece + "Wrd_" or "Phr_" +
        /// gV.DataStr(viLang), for example "AutoRig" + "DelPrefix" + "Wrd_" + the language string.
        /// </summary>
        private const string msDEL_PREFIX_TEXT = "DelPrefixText";
        private const string msDEL_SUFFIX = "DelSuffix";
        private const string msDEL_SUFFIX_TEXT = "DelSuffixText";
        private const string msDEL_BRACKS = "DelBracks";
        private const string msDEL_BRACKS_TEXT = "DelBracksText";
        private const string msDEL_STYLES = "DelStyles";
        private const string msREPLACE = "Replace";
        private const string msREPLACE_TEXT = "ReplaceText";
        private const string msSUFFIX_WRD = "Wrd_";
        private const string msSUFFIX_PHR = "Phr_";

        /// <summary>
        /// The parent supplies IsoLang for rendering. It is null if the private constructor was
        /// used.
        /// </summary>
        private cAutoTexts mParentAutoTexts;
        private nAutoType meAutoType;
        private bool mbForPhr;
        /// <summary>
        /// Each flag switches one kind of removal on or off. The matching text field keeps its
        /// value while the flag is off, so turning the flag back on restores the same list.
        /// </summary>
        private bool mbDelPrefix;
        private bool mbDelSuffix;
        private bool mbDelBracks;
        private bool mbDelStyles;
        private bool mbReplace;
        // Settings
        private string msPrefix;
        private string msSuffix;
        private string msBracks;
        private string msReplace;
        // Extracts from settings
        private List<string> mPrefixes = new List<string>();
        private List<string> mSuffixes = new List<string>();
        private List<cBrack> mBracks = new List<cBrack>();
        private List<cReplace> mReplaces = new List<cReplace>();
        /// <summary>
        /// Holds an opening and a closing string. UpdateExtract only ever creates them one
        /// character long.
        /// </summary>
        private class cBrack
        {
            internal string msBrack1;
            internal string msBrack2;
            internal cBrack(string vsBrack1, string vsBrack2)
            {
                msBrack1 = vsBrack1;
                msBrack2 = vsBrack2;
            }
        }
        /// <summary>
        /// A search text and its replacement. The search text is never empty, but the replacement
        /// may be.
        /// </summary>
        internal class cReplace
        {
            internal string msSearch;
            internal string msReplaceBy;
            internal cReplace(string vsReplace1, string vsReplace2)
            {
                msSearch = vsReplace1;
                msReplaceBy = vsReplace2;
            }
        }
        /// <summary>
        /// When true, style runs bounded by brackets count as whole words. The flag is also passed
        /// to CounterToRtf.
        /// </summary>
        private bool mbDelStylesInBracks = true;
        /// <summary>
        /// Every setter, Clear, CopyFrom and Load set this flag. CalcBits and
        /// PrefixesForStyBoldKeywords call UpdateExtract first whenever it is set.
        /// </summary>
        private bool mbUpdateExtract;


        private cAutoText() { }

        /// <summary>
        /// The type and the phrase flag are fixed here. Neither Load nor Save touches them.
        /// </summary>
        internal cAutoText(cAutoTexts vParentAutoTexts, nAutoType veAutoType, bool vbForPhr)
        {
            mParentAutoTexts = vParentAutoTexts;
            meAutoType = veAutoType;
            mbForPhr = vbForPhr;
            mbUpdateExtract = true;
        }

        /// <summary>
        /// Rig and Puz have no media type, so they report an unexpected case and return Unknown.
        /// ResultMed uses that Unknown result as its consistency check.
        /// </summary>
        internal static gM.nMT MedTypeOfAutoType(nAutoType veAutoType)
        {
            switch (veAutoType)
            {
                case nAutoType.Rig:
                case nAutoType.Puz:
                    gM.UnexpectedCase(); // return Unknown
                    return gM.nMT.Unknown;
                case nAutoType.Aud:
                    return gM.nMT.Aud;
                case nAutoType.Pic:
                    return gM.nMT.Pic;
                case nAutoType.Vid:
                    return gM.nMT.Vid;
                case nAutoType.Txt:
                    return gM.nMT.Txt;
                case nAutoType.Pho:
                    return gM.nMT.Pho;
                default:
                    gM.UnexpectedCase();
                    return gM.nMT.Unknown;
            }
        }

        /// <summary>
        /// Media types without an auto type report an unexpected case and fall back to Aud.
        /// </summary>
        internal static nAutoType AutoTypeOfMedType(gM.nMT veMedType)
        {
            switch (veMedType)
            {
                case gM.nMT.Aud:
                    return nAutoType.Aud;
                case gM.nMT.Pic:
                    return nAutoType.Pic;
                case gM.nMT.Vid:
                    return nAutoType.Vid;
                case gM.nMT.Txt:
                    return nAutoType.Txt;
                case gM.nMT.Pho:
                    return nAutoType.Pho;
                default:
                    gM.UnexpectedCase();
                    return nAutoType.Aud;
            }
        }

        /// <summary>
        /// Only Rig and Puz have add types. ResultsRigOrPuz treats None as a sign that it was
        /// called for the wrong type.
        /// </summary>
        internal static gM.nAddType AddTypeOfAutoType(nAutoType veAutoType)
        {
            switch (veAutoType)
            {
                case nAutoType.Rig:
                    return gM.nAddType.Rig;
                case nAutoType.Puz:
                    return gM.nAddType.Puz;
                case nAutoType.Aud:
                case nAutoType.Pho:
                case nAutoType.Pic:
                case nAutoType.Vid:
                case nAutoType.Txt:
                    gM.UnexpectedCase(); // continue
                    return gM.nAddType.None;
                default:
                    gM.UnexpectedCase();
                    return gM.nAddType.None;
            }
        }

        /// <summary>
        /// Any other add type reports an unexpected case and falls back to Rig.
        /// </summary>
        internal static nAutoType AutoTypeOfAddType(gM.nAddType veAddType)
        {
            switch (veAddType)
            {
                case gM.nAddType.Rig:
                    return nAutoType.Rig;
                case gM.nAddType.Puz:
                    return nAutoType.Puz;
                default:
                    gM.UnexpectedCase();
                    return nAutoType.Rig;
            }
        }

        /// <summary>
        /// Resets every setting to off or empty, except mbDelStylesInBracks, which goes back to its
        /// default of true. The type and phrase flag stay as they are, and the parsed lists are
        /// left to be rebuilt because of the flag.
        /// </summary>
        internal void Clear()
        {
            mbDelPrefix = false;
            msPrefix = "";
            mbDelSuffix = false;
            msSuffix = "";
            mbDelBracks = false;
            msBracks = "";
            mbDelStyles = false;
            msReplace = "";
            mbReplace = false;
            mbDelStylesInBracks = true;
            mbUpdateExtract = true;
        }

        /// <summary>
        /// Copies all settings. The type is copied only when vbCopyType is set, and the parent and
        /// phrase flag are never copied. The parsed lists are marked stale instead of being copied.
        /// </summary>
        internal void CopyFrom(cAutoText vSource, bool vbCopyType = false)
        {
            if (vbCopyType)
                meAutoType = vSource.meAutoType;
            mbDelPrefix = vSource.mbDelPrefix;
            msPrefix = vSource.msPrefix;
            mbDelSuffix = vSource.mbDelSuffix;
            msSuffix = vSource.msSuffix;
            mbDelBracks = vSource.mbDelBracks;
            msBracks = vSource.msBracks;
            mbDelStyles = vSource.mbDelStyles;
            msReplace = vSource.msReplace;
            mbReplace = vSource.mbReplace;
            mbDelStylesInBracks = vSource.mbDelStylesInBracks;
            mbUpdateExtract = true;
        }

        internal nAutoType Type_UNUSED { get { return meAutoType; } }
        internal bool ForPhr_UNUSED { get { return mbForPhr; } }

        /// <summary>
        /// The setters store the flag and text as given, and parsing waits until the next use.
        /// </summary>
        internal void SetPrefix(bool vbDelPrefix, string vsDelPrefix)
        {
            mbDelPrefix = vbDelPrefix;
            msPrefix = vsDelPrefix;
            mbUpdateExtract = true;
        }
        internal void SetSuffix(bool vbDelSuffix, string vsDelSuffix)
        {
            mbDelSuffix = vbDelSuffix;
            msSuffix = vsDelSuffix;
            mbUpdateExtract = true;
        }
        internal void SetBracks(bool vbDelBracks, string vsDelBracks)
        {
            mbDelBracks = vbDelBracks;
            msBracks = vsDelBracks;
            mbUpdateExtract = true;
        }
        internal void SetStyles(bool vbDelStyles)
        {
            mbDelStyles = vbDelStyles;
            mbUpdateExtract = true;
        }
        /// <summary>
        /// Sets both style flags at once, while the other overload leaves mbDelStylesInBracks
        /// unchanged.
        /// </summary>
        internal void SetStyles(bool vbDelStyles, bool vbDelStylesInBracks)
        {
            mbDelStyles = vbDelStyles;
            mbDelStylesInBracks = vbDelStylesInBracks;
            mbUpdateExtract = true;
        }
        internal void SetReplace(bool vbReplace, string vsReplace)
        {
            mbReplace = vbReplace;
            msReplace = vsReplace;
            mbUpdateExtract = true;
        }

        /// <summary>
        /// Produces the key prefix used by LoadVT4. An unknown type yields an empty prefix.
        /// </summary>
        private string NameOfType()
        {
            switch (meAutoType)
            {
                case nAutoType.Rig: return "AutoRig";
                case nAutoType.Puz: return "AutoPuz";
                case nAutoType.Aud: return "AutoAud";
                case nAutoType.Pho: return "AutoPho";
                case nAutoType.Pic: return "AutoPic";
                case nAutoType.Vid: return "AutoVid";
                case nAutoType.Txt: return "AutoTxt";
                default:
                    gM.UnexpectedCase();
                    return "";
            }
        }

        /// <summary>
        /// The defaults turn style removal on and set the bracket list "()[]{}" for every type.
        /// Bracket removal is enabled for all types except Aud and Pho. Prefixes, suffixes and
        /// replace start off because of Clear.
        /// </summary>
        internal void SetPrefs()
        {
            Clear();
            mbDelStyles = true;
            mbDelStylesInBracks = true;
            switch (meAutoType)
            {
                case nAutoType.Rig:
                case nAutoType.Puz:
                    msBracks = "()[]{}";
                    mbDelBracks = true;
                    break;
                case nAutoType.Aud:
                case nAutoType.Pho:
                    msBracks = "()[]{}";
                    mbDelBracks = false;
                    break;
                case nAutoType.Pic:
                case nAutoType.Vid:
                case nAutoType.Txt:
                    msBracks = "()[]{}";
                    mbDelBracks = true;
                    break;
                default:
                    gM.UnexpectedCase();
                    break;
            }
            SetPrefsReplace();
            mbUpdateExtract = true;
        }
        /// <summary>
        /// Kept separate so LoadVT4 can apply the replace defaults alone when the store has prefix
        /// keys but no replace keys.
        /// </summary>
        private void SetPrefsReplace()
        {
            mbReplace = false;
            msReplace = "";
        }

        /// <summary>
        /// Load reads the fields in exactly this order, with mbDelStylesInBracks between DelStyles
        /// and Replace. Adding or reordering a field means changing both methods together and makes
        /// existing saved data unreadable.
        /// </summary>
        internal void Save(cBinaryWriter vBwr)
        {
            vBwr.Write(mbDelPrefix);
            vBwr.Write(msPrefix);
            vBwr.Write(mbDelSuffix);
            vBwr.Write(msSuffix);
            vBwr.Write(mbDelBracks);
            vBwr.Write(msBracks);
            vBwr.Write(mbDelStyles);
            vBwr.Write(mbDelStylesInBracks);
            vBwr.Write(mbReplace);
            vBwr.Write(msReplace);
        }
        /// <summary>
        /// Must mirror Save field for field. The type and phrase flag come from the constructor,
        /// not from the stream.
        /// </summary>
        internal void Load(cBinaryReader vBrd)
        {
            mbDelPrefix = vBrd.ReadBool();
            msPrefix = vBrd.ReadString();
            mbDelSuffix = vBrd.ReadBool();
            msSuffix = vBrd.ReadString();
            mbDelBracks = vBrd.ReadBool();
            msBracks = vBrd.ReadString();
            mbDelStyles = vBrd.ReadBool();
            mbDelStylesInBracks = vBrd.ReadBool();
            mbReplace = vBrd.ReadBool();
            msReplace = vBrd.ReadString();
            mbUpdateExtract = true;
        }

        // Special versions for upgrading from Vokabeltrainer 4
        internal void LoadVT4(gM.nVersion veVersion, Upgrade.cVFVT4 vVFVT4, int viLang, bool vbDelStylesInBracks)
        {
            // Versions V1 and V2 are rejected with an unexpected-case report, which leaves the
            // settings untouched.
            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase();
                return;
            }
            // Words and phrases use separate keys ("Wrd_" or "Phr_"), each also tied to the
            // language.
            string sName = NameOfType();
            string sSuffix = (mbForPhr ? msSUFFIX_PHR : msSUFFIX_WRD) + gV.DataStr(viLang);
            // Whether the DelPrefix key exists decides the whole group. Without it, the defaults
            // apply. With it, the other keys of the group are read as they stand, and
            // mbDelStylesInBracks comes from the caller rather than the store.
            if (vVFVT4.GetProp(sName + msDEL_PREFIX + sSuffix ) == null)
                SetPrefs();
            else
            {
                mbDelPrefix = gV.DataBln(vVFVT4.GetProp(sName + msDEL_PREFIX + sSuffix));
                msPrefix = vVFVT4.GetProp(sName + msDEL_PREFIX_TEXT + sSuffix);
                mbDelSuffix = gV.DataBln(vVFVT4.GetProp(sName + msDEL_SUFFIX + sSuffix));
                msSuffix = vVFVT4.GetProp(sName + msDEL_SUFFIX_TEXT + sSuffix);
                mbDelBracks = gV.DataBln(vVFVT4.GetProp(sName + msDEL_BRACKS + sSuffix));
                msBracks = vVFVT4.GetProp(sName + msDEL_BRACKS_TEXT + sSuffix);
                mbDelStyles = gV.DataBln(vVFVT4.GetProp(sName + msDEL_STYLES + sSuffix));
                mbDelStylesInBracks = vbDelStylesInBracks;
            }
            // The replace keys are checked on their own, so a store that has the prefix group but
            // no replace keys still gets the replace defaults.
            if (vVFVT4.GetProp(sName + msREPLACE + sSuffix) == null)
                SetPrefsReplace();
            else
            {
                mbReplace = gV.DataBln(vVFVT4.GetProp(sName + msREPLACE + sSuffix));
                msReplace = vVFVT4.GetProp(sName + msREPLACE_TEXT + sSuffix);
            }
            mbUpdateExtract = true;
        }

        /// <summary>
        /// These accessors return the raw settings text, not the parsed lists.
        /// </summary>
        internal bool DelPrefix { get { return mbDelPrefix; } }
        internal string Prefix { get { return msPrefix; } }
        internal bool DelSuffix { get { return mbDelSuffix; } }
        internal string Suffix { get { return msSuffix; } }
        internal bool DelBracks { get { return mbDelBracks; } }
        internal string Bracks { get { return msBracks; } }
        internal bool DelStyles { get { return mbDelStyles; } }
        /// <summary>
        /// Style removal has no text list of its own, so this returns UI resource 4245 (with a
        /// built-in fallback) as display text.
        /// </summary>
        internal string Styles(cUI vUI) { return vUI.Res(4245, /*vUI:(Siehe Schriftstil-Menü)*/"(Siehe Schriftstil-Menü)"); }
        internal bool Replace { get { return mbReplace; } }
        internal string ReplaceText { get { return msReplace; } }

        /// <summary>
        /// Rebuilds all four lists from the settings strings and then clears the dirty flag. A
        /// disabled kind leaves its list empty.
        /// </summary>
        private void UpdateExtract() // called if mbUpdateExtract is true
        {
            // Prefixes

            mPrefixes.Clear();
            if (mbDelPrefix)
            {
                // Each piece is trimmed, and pieces that fail gV.StrHasContent are dropped.
                string[] UPrefs = msPrefix.Split(maSEP_PREFIX);
                if (UPrefs != null)
                {
                    foreach (string UPref in UPrefs)
                    {
                        string sTrim = UPref.Trim();
                        if (gV.StrHasContent(sTrim))
                            mPrefixes.Add(sTrim);
                    }
                }
            }

            // Suffixes

            mSuffixes.Clear();
            if (mbDelSuffix)
            {
                string[] USuffs = msSuffix.Split(maSEP_SUFFIX);
                if (USuffs != null)
                {
                    foreach (string USuff in USuffs)
                    {
                        string sTrim = USuff.Trim();
                        if (gV.StrHasContent(sTrim))
                            mSuffixes.Add(sTrim);
                    }
                }
            }

            // Bracks

            mBracks.Clear();
            if (mbDelBracks)
            {
                // The pairs "()", "[]" and "{}" are recognised anywhere in the text and removed
                // from it. The rest is split at commas, and each entry of two or more characters
                // supplies its first and last character. For example, "()<> , |x|" gives ( ), then
                // "<>" gives < >, and "|x|" gives | |.
                string sBracks = msBracks;
                if (sBracks.Contains("()"))
                {
                    sBracks = gV.SReplace(sBracks, "()", "", false);
                    mBracks.Add(new cBrack("(", ")"));
                }
                if (sBracks.Contains("[]"))
                {
                    sBracks = gV.SReplace(sBracks, "[]", "", false);
                    mBracks.Add(new cBrack("[", "]"));
                }
                if (sBracks.Contains("{}"))
                {
                    sBracks = gV.SReplace(sBracks, "{}", "", false);
                    mBracks.Add(new cBrack("{", "}"));
                }
                if (gV.StrHasContent(sBracks))
                {
                    string[] UBrackss = sBracks.Split(maSEP_BRACKS);
                    if (UBrackss != null && UBrackss.Length > 0)
                    {
                        foreach (string UBracks in UBrackss)
                        {
                            if (gV.StrHasContent(UBracks))
                            {
                                string sTrim = UBracks.Trim();
                                // One-character entries are ignored, and middle characters of
                                // longer entries are never used.
                                if (sTrim.Length >= 2)
                                    mBracks.Add(new cBrack(sTrim[0].ToString(), sTrim[sTrim.Length - 1].ToString()));
                            }
                        }
                    }
                }
            } // Bracks

            // Replaces
            mReplaces.Clear();
            if (mbReplace)
            {
                // Each entry is split at "->", or at "-" if there is none. An entry without a dash
                // uses its first character as the search text and the rest as the replacement. For
                // example, "colour->color" and "x-y" are split at the arrow, while "ab" replaces
                // "a" by "b".
                string[] UReplaces = msReplace.Split(maSEP_REPLACE);
                if (UReplaces != null && UReplaces.Length > 0)
                {
                    foreach (string UReplace in UReplaces)
                    {
                        string sTrim = UReplace.Trim();
                        string sDel = msREPLACE_ARROW_1;
                        int iArrow = sTrim.IndexOf(sDel, StringComparison.Ordinal);
                        if (iArrow < 0)
                        {
                            sDel = msREPLACE_ARROW_2;
                            iArrow = sTrim.IndexOf(sDel, StringComparison.Ordinal);
                        }
                        string sSearch = "";
                        string sReplaceBy = "";
                        if (iArrow >= 0)
                        {
                            sSearch = sTrim.Substring(0, iArrow).Trim();
                            sReplaceBy = sTrim.Substring(iArrow + sDel.Length).Trim();
                        }
                        else
                        {
                            // A one-character entry without a dash has nothing to replace by, so
                            // it is skipped.
                            if (sTrim.Length < 2)
                                continue;

                            sSearch = sTrim[0].ToString().Trim();
                            sReplaceBy = sTrim.Substring(1).Trim();
                        }
                        // Entries with an empty search text, such as "->x", are dropped.
                        if (gV.StrHasContent(sSearch))
                            mReplaces.Add(new cReplace(sSearch, sReplaceBy));
                    }
                }
            }

            mbUpdateExtract = false;
        } // UpdateExtract

        internal string ResultMed(cVLin vVLin, Sty.cStys vStys)
        {
            return ResultMed(vVLin.mCont, vVLin.mVMeds, vStys);
        }

        private static readonly gM.nMT[] meEMPTY_LINE_TEST_MTs = { gM.nMT.Pic, gM.nMT.Vid, gM.nMT.Txt };
        /// <summary>
        /// Returns the rendering of the first counter combination that yields content, trying the
        /// replaced variant before the plain one. If no combination does, it returns the whole
        /// trimmed input.
        /// </summary>
        internal string ResultMed(cVBits vVBits, cVMeds vVMeds, Sty.cStys vStys)
        {
            if (gV.Confirm() && MedTypeOfAutoType(meAutoType) == gM.nMT.Unknown)
                gM.UnexpectedCase();

            if (vVBits == null)
                return "";
            // For an empty line, the result is the text of the first non-auto element among the
            // Pic, Vid and Txt media, in that order, or "" if there is none.
            if (vVBits.IsEmpty)
            {
                if (vVMeds == null)
                    return "";
                foreach (gM.nMT eMedType in meEMPTY_LINE_TEST_MTs)
                {
                    cVMedElem vMedElem = vVMeds.Type(eMedType).FirstElemNonAutoText;
                    if (vMedElem != null)
                        return vMedElem.msText;
                }
                return "";
            }

            // This fills the shared mRtf and mBits, which the counter loop below reads.
            CalcBits(vVBits, vStys);

            mBits.CounterReset();
            do // counterIncrement
            {
                mBits.CounterToRtf(mRtf, mRtfNew, mbDelStylesInBracks);
                // Slot 0 is never used. The loop takes slot 1 before slot 2, so when replacements
                // changed something, the replaced text wins.
                cVBits[] UResults = new cVBits[3]; // 1 = withReplace, 2 = without replace
                UResults[2] = mRtfNew.ToVBits(vStys);
                if (mbReplace && mReplaces.Count > 0 && mRtfNew.Replace(mReplaces))
                    UResults[1] = mRtfNew.ToVBits(vStys);
                for (int i = 1; i <= 2; i++)
                {
                    cVBits VBits = UResults[i];
                    if (VBits != null && !VBits.IsEmpty)
                    {
                        // The variant is rendered to plain text for IsoLang. Variants that render
                        // to nothing let the loop move on to the next combination.
                        string sResult = vStys.UnicodeOfVBits(IsoLang, VBits, gV.nTriState.False);
                        VBits.Dispose();
                        if (gV.StrHasContent(sResult))
                        {
                            if (i == 1)
                                UResults[2].Dispose();
                            return sResult;
                        }
                    }
                }
            } while (!mBits.CounterIncrement());

            // Reached only when every combination rendered empty. It falls back to the unmodified
            // trimmed input held in mRtf.
            return vStys.UnicodeOfVBits(IsoLang, mRtf.ToVBits(vStys), gV.nTriState.False);
        }

        /// <summary>
        /// Collects results in counter order. Puz stops at the first non-empty variant, while Rig
        /// keeps going up to miMAX_COMBINATION_RIG results. A Rig combination can add both its
        /// replaced and plain variants, so 16 results may cover only 8 combinations.
        /// </summary>
        internal cVBits[] ResultsRigOrPuz(cVBits vVBits, Sty.cStys vStys)
        {
            if (gV.Confirm() && AddTypeOfAutoType(meAutoType) == gM.nAddType.None)
                gM.UnexpectedCase();
            if (vVBits.IsEmpty)
                return null;

            CalcBits(vVBits, vStys);

            List<cVBits> ULs = new List<cVBits>();

            bool bDone = false;
            mBits.CounterReset();
            do // counterIncrement
            {
                mBits.CounterToRtf(mRtf, mRtfNew, mbDelStylesInBracks);
                cVBits[] UResults = new cVBits[3];
                UResults[2] = mRtfNew.ToVBits(vStys);
                if (mbReplace && mReplaces.Count > 0 && mRtfNew.Replace(mReplaces))
                    UResults[1] = mRtfNew.ToVBits(vStys);
                for (int i = 1; i <= 2; i++)
                {
                    cVBits VBits = UResults[i];
                    if (VBits != null && !VBits.IsEmpty)
                    {
                        // The plain variant of the combination for which CounterLast is true is
                        // discarded, and the search ends there. Its replaced variant, tried first,
                        // may already have been added.
                        if (i == 2 && mBits.CounterLast())
                        {
                            VBits.Dispose();
                            bDone = true;
                            break;
                        }
                        ULs.Add(VBits);
                        if ((meAutoType != nAutoType.Rig || ULs.Count >= miMAX_COMBINATION_RIG))
                        {
                            if (i == 1)
                                UResults[2].Dispose();
                            bDone = true;
                            break;
                        }
                    }
                }
            } while (!bDone && !mBits.CounterIncrement());

            // Returns null rather than an empty array when nothing was collected.
            return ULs.Count == 0 ? null : ULs.ToArray();
        }

        /// <summary>
        /// Rebuilds the extract if it is stale, loads and trims the input into mRtf, and then adds
        /// candidate bits from prefixes, suffixes, brackets and style runs. Only bits that pass
        /// IsWholeWord are added.
        /// </summary>
        private void CalcBits(cVBits vVBits, Sty.cStys vStys)
        {
            if (mbUpdateExtract)
                UpdateExtract();

            mRtf.Clear();
            mBits.Clear();
            mRtf.FromVocFormat(vVBits, 0, false, false, true, vStys);
            mRtf.Trim();

            // mBits: Prefixes

            if (mbDelPrefix && mPrefixes.Count > 0)
            {
                foreach (string UPrefix in mPrefixes)
                {
                    // A prefix bit starts at 0. In "to go", prefix "to" is followed by a space and
                    // is kept. In "tomato", the "m" after "to" makes IsWholeWord fail.
                    if (gV.StrBeginsWithB(mRtf.msText, UPrefix)) // check before space, for -- etc
                    {
                        int kTestBitStart = 0;
                        cAutoTextBit UTestBit = new cAutoTextBit(mRtf, kTestBitStart, UPrefix.Length);
                        if (UTestBit.IsWholeWord())
                            mBits.AddBit(UTestBit);
                    }
                }
            } // Prefixes

            // mBits: Suffixes

            if (mbDelSuffix && mSuffixes.Count > 0)
            {
                foreach (string USuffix in mSuffixes)
                {
                    if (gV.StrEndsWithB(mRtf.msText, USuffix))
                    {
                        // The bit starts where the suffix begins. For "go away sth" (length 11)
                        // with suffix "sth", that is 11 - 3 = 8.
                        int kStart = mRtf.msText.Length - USuffix.Length;
                        cAutoTextBit UTestBit = new cAutoTextBit(mRtf, kStart, USuffix.Length);
                        if (UTestBit.IsWholeWord())
                            mBits.AddBit(UTestBit);
                    }
                }
            } // Suffixes

            // mBits: Bracks

            if (mbDelBracks && mBracks.Count > 0)
            {
                foreach (cBrack UBrack in mBracks)
                {
                    // For each opening occurrence, the code walks forward and tracks nesting depth
                    // in iTest until it reaches 0, leaving kTest just past the matching close. In
                    // "a (b (c) d) e", the open bracket at 2 rises to depth 2 at 5, falls back at
                    // 7 and reaches 0 at 10, so the bit is "(b (c) d)" with start 2 and length 9.
                    int sp = -1;
                    do // next start bracket
                    {
                        sp = mRtf.msText.IndexOf(UBrack.msBrack1, sp + 1, StringComparison.Ordinal);
                        if (sp >= 0)
                        {
                            int iTest = 1;
                            int kTest = sp + UBrack.msBrack1.Length;
                            int k1;
                            int k2;
                            do // next start bracket, next end bracket
                            {
                                k1 = mRtf.msText.IndexOf(UBrack.msBrack1, kTest, StringComparison.Ordinal);
                                k2 = mRtf.msText.IndexOf(UBrack.msBrack2, kTest, StringComparison.Ordinal);
                                if (k1 >= 0 && k2 >= 0)
                                {
                                    if (k1 < k2)
                                    {
                                        iTest++;
                                        kTest = k1 + UBrack.msBrack1.Length;
                                        continue;
                                    }
                                    if (k2 < k1)
                                    {
                                        iTest--;
                                        kTest = k2 + UBrack.msBrack2.Length;
                                        continue;
                                    }
                                    // Both searches return the same index only when the opening
                                    // and closing strings are equal, such as "|" and "|". That
                                    // occurrence is then taken as the close.
                                    iTest--;
                                    break;
                                }
                                if (k1 >= 0)
                                {
                                    iTest++;
                                    kTest = k1 + UBrack.msBrack1.Length;
                                }
                                else if (k2 >= 0)
                                {
                                    iTest--;
                                    kTest = k2 + UBrack.msBrack2.Length;
                                }
                                else
                                    break;
                            } while (iTest != 0);
                            // An opening with no matching close ends the search for this bracket
                            // kind.
                            if (iTest != 0)
                                break;
                            cAutoTextBit UTestBit = new cAutoTextBit(mRtf, sp, kTest - sp);
                            if (UTestBit.IsWholeWord())
                                mBits.AddBit(UTestBit);
                            // The next search starts at kTest, so brackets nested inside a matched
                            // span are not collected as separate bits, even when the span itself
                            // was rejected.
                            sp = kTest - 1;
                        }
                    } while (sp >= 0);
                }
            } // Bracks

            // mBits: Styles

            if (mbDelStyles)
            {
                // Collects maximal runs of characters whose style has the removal flag for this
                // auto type. A character with an invalid style index neither starts nor ends a
                // run.
                int spStart = -1;
                for (int i = 0; i < mRtf.msSty.Length; i++)
                {
                    int iSty = mRtf.msSty[i];
                    if (vStys.IsValidStyInd(iSty))
                    {
                        Sty.cSty USty = vStys.mSty[iSty];
                        bool bSty = false;
                        switch (meAutoType)
                        {
                            case nAutoType.Rig:
                                bSty = USty.mbAutoRigDel;
                                break;
                            case nAutoType.Puz:
                                bSty = USty.mbAutoPuzDel;
                                break;
                            case nAutoType.Aud:
                                bSty = USty.mbAutoAudDel;
                                break;
                            case nAutoType.Pho:
                                bSty = USty.mbAutoPhoDel;
                                break;
                            case nAutoType.Pic:
                            case nAutoType.Vid:
                            case nAutoType.Txt:
                                bSty = USty.mbAutoAudDel;
                                break;
                            default:
                                gM.UnexpectedCase();
                                break;
                        }
                        if (spStart == -1 & bSty) spStart = i;
                        if (spStart >= 0 && !bSty)
                        {
                            cAutoTextBit UTestBit = new cAutoTextBit(mRtf, spStart, i - spStart);
                            // Style runs may be bounded by brackets instead of spaces when
                            // mbDelStylesInBracks is set.
                            if (UTestBit.IsWholeWord(mbDelStylesInBracks))
                                mBits.AddBit(UTestBit);
                            spStart = -1;
                        }
                    }
                }
                // A run that reaches the end of the text is closed here.
                if (spStart >= 0)
                {
                    cAutoTextBit UTestBit = new cAutoTextBit(mRtf, spStart, mRtf.msSty.Length - spStart);
                    if (UTestBit.IsWholeWord(mbDelStylesInBracks))
                        mBits.AddBit(UTestBit);
                    spStart = -1;
                }
            } // Styles
        } // CalcBits

        /// <summary>
        /// These three are static, so every cAutoText shares them. Each result method consumes what
        /// CalcBits left in them before another CalcBits call refills them.
        /// </summary>
        private static cAutoTextBits mBits = new cAutoTextBits();

        private static cRtf mRtf = new cRtf(); // used temporary
        private static cRtf mRtfNew = new cRtf(); // used temporary

        /// <summary>
        /// Returns null when there is no parent, and that null is passed on to UnicodeOfVBits.
        /// </summary>
        private Lang.cIsoLang IsoLang
        {
            get { return mParentAutoTexts == null ? null : mParentAutoTexts.IsoLang; }
        }

        /// <summary>
        /// Returns the raw prefix text only while prefix removal is enabled, and "" otherwise.
        /// </summary>
        internal string PrefixesForExcelOrXml
        {
            get { return mbDelPrefix ? msPrefix : ""; }
        }

        /// <summary>
        /// Returns the parsed prefixes, rebuilding them if stale. The result is null when prefix
        /// removal is off and may be empty when it is on.
        /// </summary>
        internal string /*(0..)*/[] PrefixesForStyBoldKeywords
        {
            get
            {
                if (mbUpdateExtract)
                    UpdateExtract();
                return mbDelPrefix ? mPrefixes.ToArray() : null;
            }
        }
    }


    //***********************************
    internal class cAutoTextBit
    {
        internal int mkStart;
        /// <summary>
        /// mkEnd is the inclusive index of the last character, so mkEnd = mkStart + miLength - 1.
        /// </summary>
        internal int mkEnd;
        internal int miLength;
        internal string msText;
        internal bool mbHasSpaceLeft;
        internal bool mbHasSpaceRight;
        internal bool mbHasBrackLeft;
        internal bool mbHasBrackRight;

        /// <summary>
        /// Trims spaces and no-break spaces from both ends of the selection, then records what lies
        /// just outside it. In "to go", a selection of "to " at start 0 with length 3 becomes
        /// length 2, with mkEnd 1.
        /// </summary>
        internal cAutoTextBit(cRtf vRtf, int vkSelStart, int viSelLength)
        {
            // Remove spaces on the bit's left side
            while (viSelLength > 0 && vRtf.msText.Length > vkSelStart)
            {
                char cChar = vRtf.msText[vkSelStart];
                if (cChar == ' ' /*Asc 32*/ || cChar == '\u00A0') /*Asc 160*/
                {
                    vkSelStart++;
                    viSelLength--;
                }
                else
                    break;
            }

            // Remove spaces on the bit's right side
            while (viSelLength > 0 && vRtf.msText.Length > vkSelStart + viSelLength - 1)
            {
                char cChar = vRtf.msText[vkSelStart + viSelLength - 1];
                if (cChar == ' ' /*Asc 32*/ || cChar == '\u00A0') /*Asc 160*/
                    viSelLength--;
                else
                    break;
            }

            // sEnd is the exclusive end after trimming and is used for the right-hand checks.
            int sEnd = vkSelStart + viSelLength;

            // This range check runs only when gV.Confirm() is true and just reports an unexpected
            // case.
            if (gV.Confirm())
            {
                if (vkSelStart < 0 || vkSelStart >= vRtf.msText.Length ||
                    viSelLength < 0 || sEnd > vRtf.msText.Length)
                    gM.UnexpectedCase();
            }

            mkStart = vkSelStart;
            miLength = viSelLength;
            mkEnd = sEnd - 1;
            msText = vRtf.msText.Substring(vkSelStart, viSelLength);

            // Left

            mbHasSpaceLeft = false;
            mbHasBrackLeft = false;
            // The start of the text counts as a space on the left.
            if (vkSelStart <= 0)
                mbHasSpaceLeft = true;
            else
            {
                char cChar = vRtf.msText[vkSelStart - 1];
                if (cChar == ' ' /*Asc 32*/ || cChar == '\u00A0') /*Asc 160*/
                    mbHasSpaceLeft = true;
                else if (cChar == '(' || cChar == '[')
                    mbHasBrackLeft = true;
            }

            // Right

            mbHasSpaceRight = false;
            mbHasBrackRight = false;
            // The end of the text counts as a space on the right. Only "(" and "[" on the left and
            // ")" and "]" on the right count as brackets.
            if (sEnd >= vRtf.msText.Length)
                mbHasSpaceRight = true;
            else
            {
                char cChar = vRtf.msText[sEnd];
                if (cChar == ' ' /*Asc 32*/ || cChar == '\u00A0') /*Asc 160*/
                    mbHasSpaceRight = true;
                else if (cChar == ')' || cChar == ']')
                    mbHasBrackRight = true;
            }
        } // cAutoTextBit

        /// <summary>
        /// A bit ending in an apostrophe needs only a left boundary. For example, "l'" in "l'homme"
        /// passes when a space or the text start precedes it. Otherwise both sides need a space or
        /// text boundary, and with vbAllowBracks a bracket may take the place of a space on either
        /// side.
        /// </summary>
        internal bool IsWholeWord(bool vbAllowBracks = false)
        {
            // 'the (don't:VT can't display apostrophe!) etc.
            string sLast = "";
            if (gV.StrHasContent(msText)) sLast = msText[msText.Length - 1].ToString();
            if (sLast == "'")
            {
                if (vbAllowBracks)
                    return mbHasBrackLeft || mbHasSpaceLeft;
                return mbHasSpaceLeft; // no space allowed after apostroph
            }
            if (vbAllowBracks)
                return (mbHasSpaceLeft || mbHasBrackLeft) && (mbHasSpaceRight || mbHasBrackRight);
            return mbHasSpaceLeft && mbHasSpaceRight;
        }

        internal int EndOfPreviousBit
        {
            // Skips one space before the bit when there is one. For mkStart 3 with a space at 2
            // this gives 1. At the start of the text, where the left counts as a space, the value
            // is negative.
            get { return mbHasSpaceLeft ? mkStart - 2 : mkStart - 1; }
        }

        internal int StartOfNextBit
        {
            // Skips one space after the bit when there is one. For mkEnd 4 with a space at 5 this
            // gives 6.
            get { return mbHasSpaceRight ? mkEnd + 2 : mkEnd + 1; }
        }
    }
}
