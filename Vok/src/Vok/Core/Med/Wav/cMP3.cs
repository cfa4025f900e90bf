/*
 * Drives an external LAME encoder executable to encode audio files to MP3 or decode them back. The
 * constructor keeps the executable path only if the file exists, and Initialized reflects that.
 * The CodeToMP3ForPublishing and CodeToMP3ForUser overloads fill in fixed presets and call
 * CodeToMP3, which turns enum settings and tag texts into a LAME argument string. DecodeFromMP3
 * passes --decode instead. Both paths end in CallLame, which prepares the paths, runs the process
 * synchronously and maps the outcome to an integer code.
 */
using System;

using Vok.Core.User;
using Vok.Core.Tools;
using Vok.Core.Tools.Audio;
using Vok.Core.UI;
using Vok.Core.Lang;

namespace Vok.Core.Med.Wav
{
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    class cMP3
    {
        /// <summary>
        /// CodeToMP3 maps these modes to LAME switches: -b for constant, --abr for average, and -v
        /// with -V for variable bit rate.
        /// </summary>
        internal enum nEncodingType { ConstantBitRate = 0, AverageBitRate = 1, VariableBitRate = 2 }
        internal const nEncodingType meENCODING_TYPE_FOR_PUBLISHING = nEncodingType.VariableBitRate;
        internal const int miBIT_RATE_FOR_PUBLISHING_kbps = 96;
        /// <summary>
        /// Levels 0 to 9 go to LAME's -V switch; UseDefault omits the switch.
        /// </summary>
        internal enum nVBRQuality { UseDefault = -1, Q0_BestAndLargest = 0, Q1 = 1, Q2 = 2, Q3 = 3, Q4_Default = 4, Q5 = 5, Q6 = 6, Q7 = 7, Q8 = 8, Q9_WorstAndSmallest = 9 }
        internal const nVBRQuality meVBR_QUALITY_FOR_PUBLISHING = nVBRQuality.Q4_Default;
        internal const nEncodingType meENCODING_TYPE_FOR_USER = nEncodingType.VariableBitRate;
        internal const int miBIT_RATE_FOR_USER_kbps = 96;
        internal const nVBRQuality meVBR_QUALITY_FOR_USER = nVBRQuality.Q4_Default;
        /// <summary>
        /// Every value except UseDefault becomes a -m letter in CodeToMP3; UseDefault adds no
        /// switch.
        /// </summary>
        internal enum nMode { UseDefault = -1, Mono = 0, Stereo = 1, JointStereo = 2, ForcedMidSideStereo = 3, IntensityStereo = 5, Auto = 6 }
        /// <summary>
        /// Levels 0 to 9 go to LAME's -q switch; UseDefault omits the switch.
        /// </summary>
        internal enum nAlgorithmQuality { UseDefault = -1, Q0_BestAndSlowest = 0, Q1 = 1, Q2_GoodAndSlow = 2, Q3 = 3, Q4 = 4, Q5_Default = 5, Q6 = 6, Q7_PoorAndFast = 7, Q8 = 8, Q9_WorstAndFastest = 9 }

        /// <summary>
        /// Empty means no usable executable, and CallLame then returns −1 without starting
        /// anything.
        /// </summary>
        string msLAMEPth = "";

        /// <summary>
        /// Private, so outside code must supply an executable path.
        /// </summary>
        cMP3() { }
        /// <summary>
        /// Accepts the path only if the file exists at construction. msLAMEPth is set nowhere else,
        /// so a missing file leaves the object uninitialised for its whole life.
        /// </summary>
        internal cMP3(string vsLAMEPth)
        {
            if (gIO.FileExists(vsLAMEPth))
            {
                msLAMEPth = vsLAMEPth;
                gM.LogLine("LAME executable: " + msLAMEPth, false);
            }
            else
            { msLAMEPth = ""; }

            gV.Confirm(false);
        }
        internal bool Initialized { get { return !string.IsNullOrEmpty(msLAMEPth); } }
        private static void TestMe_DEV_UNUSED()
        {
        }

        // ------------------------------------------------------------------------------------------------
        // Coding
        // ------------------------------------------------------------------------------------------------
        internal static string FormatForPublishing()
        {
            // Builds a format label from the publishing constants: the encoding shortcut, the bit
            // rate and the VBR level joined by "-", with "Q" before the level.
            return EncodingShortcut(meENCODING_TYPE_FOR_PUBLISHING) + "-" + gV.DataStr(miBIT_RATE_FOR_PUBLISHING_kbps) + "-Q" + gV.DataStr((int)meVBR_QUALITY_FOR_PUBLISHING);
        }
        /// <summary>
        /// Any value outside the three listed types gives "?br".
        /// </summary>
        private static string EncodingShortcut(nEncodingType veEncodingType)
        {
            switch (veEncodingType)
            {
                case nEncodingType.AverageBitRate: return "abr";
                case nEncodingType.ConstantBitRate: return "cbr";
                case nEncodingType.VariableBitRate: return "vbr";
                default: return "?br";
            }
        }
        /// <summary>
        /// An alternative title that already starts with the Old Greek or Old Hebrew code and ": "
        /// is returned untouched. Otherwise the title gets the given language's code and ": " in
        /// front.
        /// </summary>
        internal static string CodeToMP3Title(cIsoLang vIsoLang, string vsTitle, string vsAlternativeTitle="")
        {
            if (gV.StrBeginsWithB(vsAlternativeTitle, cIsoLang.OldGreek_BWGRK_OLD.CodeUCase(true) + ": "))
            { return vsAlternativeTitle; }
            if (gV.StrBeginsWithB(vsAlternativeTitle, cIsoLang.OldHebrew_BWHEB_OLD.CodeUCase(true) + ": "))
            { return vsAlternativeTitle; }
            return vIsoLang.CodeUCase(true) + ": " + vsTitle;
        }
        /// <summary>
        /// Builds the code-prefixed title, then delegates to the overload that takes a ready title.
        /// </summary>
        internal int CodeToMP3ForPublishing(string vsInputPth, string vsOutputPth, cUser vUser, cIsoLang vIsoLang, string vsTitle)
        {
            return CodeToMP3ForPublishing(vsInputPth, vsOutputPth, vUser, CodeToMP3Title(vIsoLang, vsTitle, ""));
        }
        internal int CodeToMP3ForPublishing(string vsInputPth, string vsOutputPth, cUser vUser, string vsTitle, string vsArtist, string vsAlbum, int viYear = 0, string vsComment = "")
        {
            return CodeToMP3(vsInputPth, vsOutputPth, vUser, true, meENCODING_TYPE_FOR_PUBLISHING, miBIT_RATE_FOR_PUBLISHING_kbps, nMode.UseDefault, nAlgorithmQuality.Q0_BestAndSlowest, meVBR_QUALITY_FOR_PUBLISHING, true, false, vsTitle, vsArtist, vsAlbum, viYear, vsComment);
        }
        /// <summary>
        /// Passes the WAV info's msTitle unchanged as the ready title.
        /// </summary>
        internal int CodeToMP3ForPublishing(string vsInputPth, string vsOutputPth, cUser vUser, cWavInfo vWavInfo)
        {
            return CodeToMP3ForPublishing(vsInputPth, vsOutputPth, vUser, vWavInfo.msTitle);
        }
        /// <summary>
        /// Same preset as the fully tagged overload, but with only a title tag.
        /// </summary>
        internal int CodeToMP3ForPublishing(string vsInputPth, string vsOutputPth, cUser vUser, string vsTitleWithIsoLangCode)
        {
            return CodeToMP3(vsInputPth, vsOutputPth, vUser, true, meENCODING_TYPE_FOR_PUBLISHING, miBIT_RATE_FOR_PUBLISHING_kbps, nMode.UseDefault, nAlgorithmQuality.Q0_BestAndSlowest, meVBR_QUALITY_FOR_PUBLISHING, true, false, vsTitleWithIsoLangCode, "", "", 0, "");
        }
        internal int CodeToMP3ForUser(string vsInputPth, string vsOutputPth, cUser vUser, string vsTitle="", string vsArtist="", string vsAlbum="", int viYear=0, string vsComment = "")
        {
            return CodeToMP3(vsInputPth, vsOutputPth, vUser, true, meENCODING_TYPE_FOR_USER, miBIT_RATE_FOR_USER_kbps, nMode.UseDefault, nAlgorithmQuality.Q2_GoodAndSlow, meVBR_QUALITY_FOR_USER, false, false, vsTitle, vsArtist, vsAlbum, viYear, vsComment);
        }
        /// <summary>
        /// Returns CallLame's code: 0 after the encoder has run, −1 without an executable, −2 if an
        /// existing output file could not be removed, and −3 if starting or waiting failed.
        /// </summary>
        internal int CodeToMP3(string vsInputPth, string vsOutputPth, cUser vUser, bool vbSilent, nEncodingType veEncodingType, int viBitRate_kbps, nMode veMode = nMode.UseDefault, nAlgorithmQuality veAlgorithmQuality = nAlgorithmQuality.Q2_GoodAndSlow, nVBRQuality veVBRQuality = nVBRQuality.Q4_Default, bool vbMarkAsCopyrighted = false, bool vbMarkAsCopy = false, string vsTitle = "", string vsArtist = "", string vsAlbum = "", int viYear = 0, string vsComment = "")
        {
            string sOptions = "";

            // Keeps the bit rate within 8..320 kbps and the year within 0..9999 before they enter
            // the arguments.
            viBitRate_kbps = gV.MinMaxInt(viBitRate_kbps, 8, 320);
            viYear = gV.MinMaxInt(viYear, 0, 9999);

            switch (veEncodingType)
            {
                case nEncodingType.ConstantBitRate: sOptions = sOptions + " -b " + gV.DataStr(viBitRate_kbps); break;
                case nEncodingType.AverageBitRate: sOptions = sOptions + " --abr " + gV.DataStr(viBitRate_kbps); break;
                case nEncodingType.VariableBitRate:
                    sOptions = sOptions + " -v";

                    // The enum value is cast to short and kept within 0..9.
                    if (veVBRQuality != nVBRQuality.UseDefault)
                    { sOptions = sOptions + " -V " + gV.DataStr(gV.MinMaxSho((short)veVBRQuality, 0, 9)); }

                    // In VBR mode LAME treats the -b value as the minimum bit rate.
                    sOptions = sOptions + " -b " + gV.DataStr(viBitRate_kbps);
                    break;
            }
            if (veAlgorithmQuality != nAlgorithmQuality.UseDefault)
            { sOptions = sOptions + " -q " + gV.DataStr(gV.MinMaxSho((short)veAlgorithmQuality, 0, 9)); }

            // UseDefault, and any value not listed here, adds no -m switch, so LAME chooses the
            // mode itself.
            if (veMode == nMode.Mono)
            { sOptions = sOptions + " -m m"; }
            else if (veMode == nMode.Stereo)
            { sOptions = sOptions + " -m s"; }
            else if (veMode == nMode.JointStereo)
            { sOptions = sOptions + " -m j"; }
            else if (veMode == nMode.ForcedMidSideStereo)
            { sOptions = sOptions + " -m f"; }
            else if (veMode == nMode.IntensityStereo)
            { sOptions = sOptions + " -m i"; }
            else if (veMode == nMode.Auto)
            { sOptions = sOptions + " -m a"; }
            else
            { }

            // Each text tag is wrapped in double quotes after CorrectTag so spaces stay in one
            // argument, and empty texts add no tag. The switches are --tt for title, --ta for
            // artist, --tl for album and --tc for comment.
            if (gV.StrHasContent(vsTitle))
            { sOptions = sOptions + " --tt \"" + CorrectTag(vsTitle) + "\""; }

            if (gV.StrHasContent(vsArtist))
            { sOptions = sOptions + " --ta \"" + CorrectTag(vsArtist) + "\""; }

            if (gV.StrHasContent(vsAlbum))
            { sOptions = sOptions + " --tl \"" + CorrectTag(vsAlbum) + "\""; }

            // Year 0 means no year tag; the number needs no quotes.
            if (viYear > 0)
            { sOptions = sOptions + " --ty " + CorrectTag(gV.DataStr(viYear)); }

            if (gV.StrHasContent(vsComment))
            { sOptions = sOptions + " --tc \"" + CorrectTag(vsComment) + "\""; }

            if (vbMarkAsCopyrighted)
            { sOptions = sOptions + " -c"; }

            if (vbMarkAsCopy)
            { sOptions = sOptions + " -o"; }

            return CallLame(vsInputPth, vsOutputPth, vUser, vbSilent, sOptions);
        }
        /// <summary>
        /// Replaces each double quote with two single quotes so a tag cannot end its quoted
        /// argument early; for example, Say "Hi" becomes Say ''Hi''.
        /// </summary>
        internal static string CorrectTag(string vsTag)
        {
            return gV.SReplace(vsTag, "\"", "''", false);
        }
        /// <summary>
        /// With --decode, LAME writes the output as WAV, and this run is always silent.
        /// </summary>
        internal int DecodeFromMP3(string vsInputPth, string vsOutputPth, cUser vUser)
        {
            string sOptions = "--decode";
            return CallLame(vsInputPth, vsOutputPth, vUser, true, sOptions);
        }
        /// <summary>
        /// Runs LAME once. The argument string is the options, then the quoted input path, then the
        /// quoted output path.
        /// </summary>
        private int CallLame(string vsInputPth, string vsOutputPth, cUser vUser, bool vbSilent, string vsOptions = "")
        {
            if (!Initialized)
            { return -1; }
            if (string.IsNullOrEmpty(msLAMEPth))
            { return -1; }

            string sSpacedInputPth = null;
            string sInputPthTmp = null;
            // Paths with characters that LAMEAcceptsPthChars rejects are copied to a temporary
            // file with the same suffix, and LAME reads that instead. The copy is deleted in the
            // finally block.
            if (LAMEAcceptsPthChars(vsInputPth))
            {
                sInputPthTmp = "";
                sSpacedInputPth = vsInputPth;
            }
            else
            {
                sInputPthTmp = gM.mInstallInfo.NewTempPth(gIO.SuffixOfFile(vsInputPth, true), vUser);
                gIO.SecureFileCopy(vsInputPth, sInputPthTmp);
                sSpacedInputPth = sInputPthTmp;
            }

            if (gV.Confirm(false))
            { if (!LAMEAcceptsPthChars(vsOutputPth)) { gM.UnexpectedCase(""); } }

            // Each argument piece carries its own leading space, so plain concatenation later
            // keeps the arguments separated.
            if (gV.StrHasContent(vsOptions) && !gV.StrBeginsWithB(vsOptions, ' '))
            { vsOptions = " " + vsOptions; }

            if (gV.StrHasContent(sSpacedInputPth))
            {
                sSpacedInputPth = " \"" + sSpacedInputPth + "\"";
            }

            // -S suppresses LAME's console output, and the window is also hidden below.
            if (vbSilent)
            { vsOptions = vsOptions + " -S"; }

            // Any existing output is deleted first. If it survives, −2 is returned before
            // starting, so an old file is never taken for new output. An empty output path adds no
            // output argument.
            if (gV.StrHasContent(vsOutputPth))
            {
                gIO.SecureKill(vsOutputPth);
                if (gIO.FileExists(vsOutputPth))
                { return -2; }
                vsOutputPth = " \"" + vsOutputPth + "\"";
            }

            gV.Confirm(false);

            System.Diagnostics.Process pr = null;
            int iRet = 0;

            try
            {
                pr = new System.Diagnostics.Process();
                pr.StartInfo.FileName = msLAMEPth;
                pr.StartInfo.Arguments = vsOptions + sSpacedInputPth + vsOutputPth;
                if (vbSilent)
                { pr.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden; }
                else
                { pr.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal; }

                pr.Start();

                // Blocks the calling thread with no timeout until LAME exits.
                pr.WaitForExit();

                // The process exit code is not read, so 0 means only that the process ran to the
                // end.
                iRet = 0;
            }
            catch
            {
                // Any exception while starting or waiting leads to an attempt to kill the process,
                // ignoring a failed kill, and the result −3.
                if (pr != null)
                {
                    try
                    { pr.Kill(); }
                    catch { }
                }
                iRet = -3;
            }
            finally
            {
                // Runs on every path, releasing the process handle and removing the temporary
                // input copy.
                if (pr != null)
                { pr.Dispose(); }

                if (gV.StrHasContent(sInputPthTmp))
                { gIO.SecureKill(sInputPthTmp); }
            }

            return iRet;
        }
        /// <summary>
        /// Returns false at the first character outside the accepted set, and null or empty paths
        /// count as accepted. Example: a path containing Ä (0xC4) passes, while one with a tab or a
        /// Cyrillic letter fails and makes CallLame use a temporary copy.
        /// </summary>
        internal static bool LAMEAcceptsPthChars(string vsPth)
        {
            if (string.IsNullOrEmpty(vsPth))
            { return true; }

            bool bAccepts = true;
            foreach (char c in vsPth) // Accepted: printable ASCII, Latin-1 upper half and the Unicode characters of Windows-1252
            {
                if (c >= (char)0x20 && c <= (char)0x7F)
                { continue; }
                if (c >= (char)0xA0 && c <= (char)0xFF)
                { continue; }

                // Beyond the two ranges, only the code points listed here are accepted. The rest
                // of 0x80 to 0x9F, the other control characters and everything else fall to the
                // default case.
                switch (c)
                {
                    case (char)0x81: break;   // Undefined in Windows-1252
                    case (char)0x8D: break;   // Undefined in Windows-1252
                    case (char)0x8F: break;   // Undefined in Windows-1252
                    case (char)0x90: break;   // Undefined in Windows-1252
                    case (char)0x9D: break;   // Undefined in Windows-1252

                    case (char)0x0152: break; // Latin Capital Ligature Oe
                    case (char)0x0153: break; // Latin Small Ligature Oe
                    case (char)0x0160: break; // Latin Capital Letter S With Caron
                    case (char)0x0161: break; // Latin Small Letter S With Caron
                    case (char)0x0178: break; // Latin Capital Letter Y With Diaeresis
                    case (char)0x017D: break; // Latin Capital Letter Z With Caron
                    case (char)0x017E: break; // Latin Small Letter Z With Caron
                    case (char)0x0191: break; // Latin Capital Letter F With Hook
                    case (char)0x0192: break; // Latin Small Letter F With Hook
                    case (char)0x02C6: break; // Modifier Letter Circumflex Accent
                    case (char)0x02DC: break; // Small Tilde
                    case (char)0x2013: break; // En Dash
                    case (char)0x2014: break; // Em Dash
                    case (char)0x2018: break; // Left Single Quotation Mark
                    case (char)0x2019: break; // Right Single Quotation Mark
                    case (char)0x201A: break; // Single Low-9 Quotation Mark
                    case (char)0x201C: break; // Left Double Quotation Mark
                    case (char)0x201D: break; // Right Double Quotation Mark
                    case (char)0x201E: break; // Double Low-9 Quotation Mark
                    case (char)0x2020: break; // Dagger
                    case (char)0x2021: break; // Double Dagger
                    case (char)0x2022: break; // Bullet
                    case (char)0x2026: break; // Horizontal Ellipsis
                    case (char)0x2030: break; // Per Mille Sign
                    case (char)0x2039: break; // Single Left-Pointing Angle Quotation Mark
                    case (char)0x203A: break; // Single Right-Pointing Angle Quotation Mark
                    case (char)0x20AC: break; // Euro Sign
                    case (char)0x2122: break; // Trade Mark Sign
                    
                    default: bAccepts = false; break;
                }
                if (bAccepts == false)
                { break; }
            }
            return bAccepts;
        }
    }
}
