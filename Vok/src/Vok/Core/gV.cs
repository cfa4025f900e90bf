namespace Vok.Core;

using System;
using System.Globalization;
using Drawing = System.Drawing;
using System.Collections.Generic;
// ReSharper disable UnreachableSwitchCaseDueToIntegerAnalysis
// ReSharper disable UnreachableSwitchArmDueToIntegerAnalysis
using IO = System.IO;
using Random = System.Random;
using static System.Convert;
using static System.DayOfWeek;
using static System.DateTime;
using static System.DateTimeKind;
using static System.Globalization.CompareOptions;
using static System.Globalization.CultureInfo;
using static System.Globalization.NumberFormatInfo;
using static System.Math;
using static System.StringComparison;
using static System.StringSplitOptions;
using static Vok.Core.cUI;

public static class gV
{
    /// <summary>
    /// Default separator that cSplit splits on when the caller passes none.
    /// </summary>
    public const char maNUM_SEP = '/';
    internal const char maNUM_SEP_0 = '\0';
    /// <summary>
    /// Padding character written by Base64OfByteArray and checked, counted and appended by
    /// ByteArrayOfBase64.
    /// </summary>
    const char maBASE64_FILL = '=';
    /// <summary>
    /// Separates the nine fields that DataStr(Font) writes and DataFnt reads back, and is the
    /// character SemicolonIsEndOfIsoChar expects at the position it tests.
    /// </summary>
    const char maFONT_SEP = ';'; // hat NewLine am erfolgreichsten vermieden, ein einsames Komma soll 'geschuetzt' sein (NET.Framework ab 4.0)

    public const string msSTR_OF_LST_SEP = "\r\n";

    /// <summary>
    /// The date whose ToOADate is 0; ObjDtm, CultDtm and DataDtm return it for empty or failing
    /// input, and DblOfDtm, SngOfDtm and IntOfDtm map it and any earlier date to 0.
    /// </summary>
    static DateTime mtDTM_MIN_VALUE = FromOADate(0);

    /// <summary>
    /// One Random shared by all Rnd* helpers, created once so successive calls continue a single
    /// sequence instead of reseeding.
    /// </summary>
    static Random mRandom = new Random();

    internal const int miREQ_VERSION_SHA = 40102;
    /// <summary>
    /// One SHA256 instance shared by every GetInt*Hash* helper below; all of them hash through it
    /// and then fold the digest with HashToInt32 or HashToInt64.
    /// </summary>
    static System.Security.Cryptography.SHA256 mSHA = System.Security.Cryptography.SHA256.Create();

    internal static DateTime MaxDtm(DateTime vtADate, DateTime vtBDate)
    {
        if (vtADate > vtBDate)
        {
            return vtADate;
        }
        else
        {
            return vtBDate;
        }
    }

    /// <summary>
    /// Returns int.MinValue when no values are passed, because that is the start value and the loop
    /// never runs.
    /// </summary>
    public static int MaxInt( params int[] viValues)
    {
        var i = int.MinValue;
        foreach (var Value in viValues)
        {
            i = Max(i, Value);
        }
        return i;
    }

    internal static DateTime MinDtm(DateTime vtADate, DateTime vtBDate)
    {
        if (vtADate < vtBDate)
        {
            return vtADate;
        }
        else
        {
            return vtBDate;
        }
    }

    /// <summary>
    /// Treats negative numbers as "absent": (-1, 5) gives 5 and (3, 5) gives 3, while two negatives
    /// give the second one, so the result can still be negative.
    /// </summary>
    internal static int MinIntPositive(int viAInteger, int viBInteger)
    {
        if (viAInteger < 0) return viBInteger;
        else if (viBInteger < 0) return viAInteger;
        else if (viAInteger < viBInteger) return viAInteger;
        else return viBInteger;
    }

    /// <summary>
    /// Folds the two-argument version left to right, e.g. (-1, 7, 4) gives MinIntPositive(7, 4) =
    /// 4.
    /// </summary>
    internal static int MinIntPositive(int viAInteger, int viBInteger, int viCInteger)
    {
        return MinIntPositive(MinIntPositive(viAInteger, viBInteger), viCInteger);
    }

    /// <summary>
    /// The lower bound is tested first, so if min exceeds max a value below min yields min: (5, 10,
    /// 0) gives 10.
    /// </summary>
    public static int MinMaxInt(int viIInt, int viMinInt, int viMaxInt)
    {
        if (viIInt < viMinInt) return viMinInt;
        if (viIInt > viMaxInt) return viMaxInt;
        else return viIInt;
    }

    internal static long MinMaxLng_UNUSED(long vlILong, long vlMinLong, long vlMaxLong)
    {
        if (vlILong < vlMinLong) return vlMinLong;
        if (vlILong > vlMaxLong) return vlMaxLong;
        else return vlILong;
    }

    public static short MinMaxSho(short vhIShort, short vhMinShort, short vhMaxShort)
    {
        if (vhIShort < vhMinShort) return vhMinShort;
        if (vhIShort > vhMaxShort) return vhMaxShort;
        else return vhIShort;
    }

    /// <summary>
    /// A NaN input fails both comparisons and is returned unchanged.
    /// </summary>
    public static float MinMaxSng(float vfISingle, float vfMinSingle, float vfMaxSingle)
    {
        if (vfISingle < vfMinSingle) return vfMinSingle;
        if (vfISingle > vfMaxSingle) return vfMaxSingle;
        else return vfISingle;
    }

    public static DateTime MinMaxDtm(DateTime vtIDate, DateTime vtMinDate, DateTime vtMaxDate)
    {
        if (vtIDate < vtMinDate) return vtMinDate;
        if (vtIDate > vtMaxDate) return vtMaxDate;
        else return vtIDate;
    }

    internal static double MinMaxDbl(double vdIDouble, double vdMinDouble, double vdMaxDouble)
    {
        if (vdIDouble < vdMinDouble) return vdMinDouble;
        if (vdIDouble > vdMaxDouble) return vdMaxDouble;
        else return vdIDouble;
    }

    /// <summary>
    /// DBNull maps to vbNullValue; anything Convert.ToBoolean rejects (for example the text "yes")
    /// maps to vbErrorValue instead of throwing.
    /// </summary>
    public static bool ObjBln(object vobjBln, bool vbNullValue = false, bool vbErrorValue = false)
    {
        try
        {
            if (IsDBNull(vobjBln)) return vbNullValue;
            else return ToBoolean(vobjBln);
        }
        catch
        {
            return vbErrorValue;
        }
    }

    /// <summary>
    /// Values outside the short range make Convert.ToInt16 throw, so they come back as vhErrorValue
    /// rather than wrapping.
    /// </summary>
    public static short ObjSho(object vobjSho, short vhNullValue = 0, short vhErrorValue = 0)
    {
        try
        {
            if (IsDBNull(vobjSho))
            {
                return vhNullValue;
            }
            else
            {
                return ToInt16(vobjSho);
            }
        }
        catch
        {
            return vhErrorValue;
        }
    }

    /// <summary>
    /// Convert.ToInt32 rounds fractional numbers to the nearest even integer, so 2.5 becomes 2 and
    /// 3.5 becomes 4; strings are parsed, and unparsable ones give viErrorValue.
    /// </summary>
    public static int ObjInt(object vobjInt, int viNullValue = 0, int viErrorValue = 0)
    {
        try
        {
            if (IsDBNull(vobjInt))
            {
                return viNullValue;
            }
            else
            {
                return ToInt32(vobjInt);
            }
        }
        catch
        {
            return viErrorValue;
        }
    }

    public static float ObjSng(object vobjSng, float vfNullValue = 0f, float vfErrorValue = 0f)
    {
        try
        {
            if (IsDBNull(vobjSng))
            {
                return vfNullValue;
            }
            else
            {
                return ToSingle(vobjSng);
            }
        }
        catch
        {
            return vfErrorValue;
        }
    }

    /// <summary>
    /// Both DBNull and a failed conversion give the OLE zero date, so callers cannot tell the two
    /// apart; the overload below takes separate fallbacks.
    /// </summary>
    public static DateTime ObjDtm(object vobjDtm)
    {
        try
        {
            if (IsDBNull(vobjDtm))
            {
                return mtDTM_MIN_VALUE;
            }
            else
            {
                return ToDateTime(vobjDtm);
            }
        }
        catch
        {
            return mtDTM_MIN_VALUE;
        }
    }

    public static DateTime ObjDtm(object vobjDtm, DateTime vtNullValue, DateTime vtErrorValue)
    {
        try
        {
            if (IsDBNull(vobjDtm))
            {
                return vtNullValue;
            }
            else
            {
                return ToDateTime(vobjDtm);
            }
        }
        catch
        {
            return vtErrorValue;
        }
    }

    /// <summary>
    /// Unlike the numeric variants, a null reference is tested explicitly and gets vsNullValue, the
    /// same as DBNull.
    /// </summary>
    public static string ObjStr(object vobjStr, string vsNullValue = "", string vsErrorValue = "")
    {
        try
        {
            if (vobjStr is null || IsDBNull(vobjStr)) return vsNullValue;
            else return vobjStr.ToString();
        }
        catch
        {
            return vsErrorValue;
        }
    }

    public static int RndInt()
    {
        // Random.Next excludes its upper bound, so the result lies between 1 and int.MaxValue - 1
        // and is never zero or negative.
        return mRandom.Next(1, int.MaxValue);
    }

    public static int RndInt(int viMinValue, int viMaxValue)
    {
        // The + 1 makes viMaxValue inclusive: (1, 6) yields 1 to 6, like a die.
        return mRandom.Next(viMinValue, viMaxValue + 1);  
    }

    internal static float RndSng(float vfMinValue, float vfMaxValue)
    {
        // The clamp keeps the result inside the bounds when float rounding of min + r * (max -
        // min) would land just past the maximum.
        return MinMaxSng(vfMinValue + (float)mRandom.NextDouble() * (vfMaxValue - vfMinValue), vfMinValue, vfMaxValue);
    }

    internal static double RndDbl(double vdMinValue, double vdMaxValue)
    {
        return MinMaxDbl(vdMinValue + mRandom.NextDouble() * (vdMaxValue - vdMinValue), vdMinValue, vdMaxValue);
    }

    internal static double RndDbl()
    {
        return mRandom.NextDouble();
    }

    public static bool RndBool(double vdProbabilityOfTrue = .5)
    {
        // NextDouble lies in [0, 1), so a probability of 0 or less never gives true and 1 or more
        // always does.
        return mRandom.NextDouble() < vdProbabilityOfTrue;
    }

    internal static int AscO(char vaChar)
    {
        // Delegates to the OS wrapper held by gM, so the code returned depends on that object.
        return gM.OS.AscO(vaChar);
    }

    internal static char ChrO(int viCharCode)
    {
        return gM.OS.ChrO(viCharCode);
    }

    /// <summary>
    /// Reads only the first character; null or empty text is reported as an unexpected case and
    /// viDefault is returned.
    /// </summary>
    internal static int SecureAscO(string vsChar, int viDefault)
    {
        if (string.IsNullOrEmpty(vsChar))
        {
            gM.UnexpectedCase("");
            return viDefault;
        }
        return AscO(vsChar[0]);
    }

    /// <summary>
    /// Returns the UTF-16 code unit of the first character; a surrogate pair yields only its high
    /// half.
    /// </summary>
    public static int SecureAscW(string vsChar, int viDefault = 0)
    {
        if (string.IsNullOrEmpty(vsChar)) { gM.UnexpectedCase(""); return viDefault; }

        return vsChar[0];
    }

    public static int SecureAscW(char vaChar, int viDefault = 0)
    {
        return vaChar;
    }

    internal static byte CultByt(string vsText, byte vyErrorVal = 0)
    {
        // Empty text never reaches the parser, so it gives the error value without the cost of an
        // exception.
        if (string.IsNullOrEmpty(vsText)) return vyErrorVal;
        try
        {
            // Convert.ToByte(string) parses integer style only: an optional sign and surrounding
            // white space, no decimal or group separators, so "1.000" fails and yields vyErrorVal.
            return ToByte(vsText); // NICHT CurrentInfo (mit Gruppierung ...)
        }
        catch
        {
            return vyErrorVal;
        }
    }

    internal static short CultSho(string vsText, short vhErrorVal = 0)
    {
        if (string.IsNullOrEmpty(vsText)) return vhErrorVal;
        try
        {
            return ToInt16(vsText); // NICHT CurrentInfo (mit Gruppierung ...)
        }
        catch
        {
            return vhErrorVal;
        }
    }

    public static int CultInt(string vsText, int viErrorVal = 0)
    {
        if (string.IsNullOrEmpty(vsText)) return viErrorVal;
        try
        {
            return ToInt32(vsText); // NICHT CurrentInfo (mit Gruppierung ...)
        }
        catch
        {
            return viErrorVal;
        }
    }

    public static float CultSng(string vsText, float vfErrorVal = 0f)
    {
        if (string.IsNullOrEmpty(vsText)) return vfErrorVal;
        try
        {
            // Parsing with the current culture means "1,5" reads as 1.5 under a comma-decimal
            // culture but as 15 under one where the comma groups digits.
            return ToSingle(vsText, CultureInfo.CurrentCulture); // ACHTUNG: hier CurrentInfo!
        }
        catch
        {
            return vfErrorVal;
        }
    }

    internal static double CultDbl(string vsText, double vdErrorVal = 0)
    {
        if (string.IsNullOrEmpty(vsText)) return vdErrorVal;
        try
        {
            return ToDouble(vsText, CultureInfo.CurrentCulture); // ACHTUNG: hier CurrentInfo!
        }
        catch
        {
            return vdErrorVal;
        }
    }

    public static DateTime CultDtm(string vsText)
    {
        // Text is parsed with the current culture's date patterns; empty or unparsable text gives
        // the OLE zero date.
        if (string.IsNullOrEmpty(vsText)) return mtDTM_MIN_VALUE;
        try
        {
            return ToDateTime(vsText); // ACHTUNG: hier CurrentInfo!
        }
        catch
        {
            return mtDTM_MIN_VALUE;
        }
    }

    public static DateTime CultDtm(string vsText, DateTime vtErrorVal)
    {
        if (string.IsNullOrEmpty(vsText)) return vtErrorVal;
        try
        {
            return ToDateTime(vsText); // ACHTUNG: hier CurrentInfo!
        }
        catch
        {
            return vtErrorVal;
        }
    }

    /// <summary>
    /// The words "True" and "False" are fixed and not localized; vbNumeric switches to "1"/"0", the
    /// same form DataStr(bool) writes.
    /// </summary>
    public static string CultStr(bool vbBool, bool vbNumeric)
    {
        if (vbNumeric)
        {
            if (vbBool) return "1";
            else return "0";
        }
        else
        {
            if (vbBool) return "True";
            else return "False";
        }
    }

    /// <summary>
    /// Convert.ToString formats with the current culture and no group separators, so 1234 becomes
    /// "1234".
    /// </summary>
    public static string CultStr(short vhNum) { return Convert.ToString(vhNum); }

    public static string CultStr(int viNum) { return Convert.ToString(viNum); }

    internal static string CultStr_UNUSED(long vlNum) { return Convert.ToString(vlNum); }

    public static string CultStr(float vfNum) { return Convert.ToString(vfNum); }

    public static string CultStr(double vdNum) { return Convert.ToString(vdNum); }

    /// <summary>
    /// StringFormat turns the flag into "#,0" or "0"; in a custom format the comma stands for the
    /// culture's group separator, so 1234 gives "1,234" in an English culture and "1.234" in a
    /// German one.
    /// </summary>
    public static string CultStr(short vhNum, bool vbGroupDigits) { return vhNum.ToString(StringFormat(vbGroupDigits)); }

    public static string CultStr(int viNum, bool vbGroupDigits) { return viNum.ToString(StringFormat(vbGroupDigits)); }

    public static string CultStr(long vlNum, bool vbGroupDigits) { return vlNum.ToString(StringFormat(vbGroupDigits)); }

    /// <summary>
    /// Digits after the decimal are rounded to viNumDigitsAfterDecimal; trailing zeros are dropped
    /// unless vbForceDigitsAfterDecimal is set.
    /// </summary>
    public static string CultStr(float vfNum, int viNumDigitsAfterDecimal, bool vbGroupDigits = false, bool vbForceDigitsAfterDecimal = false)
    {
        return vfNum.ToString(StringFormat(viNumDigitsAfterDecimal, vbGroupDigits, vbForceDigitsAfterDecimal));
    }

    public static string CultStr(double vdNum, int viNumDigitsAfterDecimal, bool vbGroupDigits = false, bool vbForceDigitsAfterDecimal = false)
    {
        return vdNum.ToString(StringFormat(viNumDigitsAfterDecimal, vbGroupDigits, vbForceDigitsAfterDecimal));
    }

    static string StringFormat(bool vbGroupDigits)
    {
        if (vbGroupDigits)
            return "#,0";
        else
            return "0";
    }

    /// <summary>
    /// Builds a custom numeric format: "0" marks a digit always shown and "#" one shown only when
    /// non-zero; for 2 digits with grouping, 1234.5 gives "1,234.5" with "#,0.##" and "1,234.50"
    /// with the forced "#,0.00", in an English culture.
    /// </summary>
    static string StringFormat
        (int viNumDigitsAfterDecimal, bool vbGroupDigits, bool vbForceDigitsAfterDecimal = false)
    {
        // With no decimals the integer format is reused, so no decimal point is printed.
        if (viNumDigitsAfterDecimal == 0) // Ganzzahl
        {
            return StringFormat(vbGroupDigits);
        }
        else if (vbForceDigitsAfterDecimal)
        {
            return (vbGroupDigits ? "#,0." : "0.") + new string('0', viNumDigitsAfterDecimal);
        }
        else
        {
            return (vbGroupDigits ? "#,0." : "0.") + new string('#', viNumDigitsAfterDecimal);
        }
    }

    public static string CultStr(DateTime vtDate, bool vbIncludeTime = false)
    {
        // Date and time use the current culture's short patterns, joined by a single space.
        if (vbIncludeTime)
            return vtDate.ToShortDateString() + " " + vtDate.ToShortTimeString();
        else
            return vtDate.ToShortDateString();
    }

    /// <summary>
    /// Any text other than "0" after trimming counts as true, so "", "1" and "True" all give true;
    /// this matches DataStr(bool), which writes only "1" or "0".
    /// </summary>
    internal static bool DataBln(string vsDataStr) { return vsDataStr.Trim() != "0"; }

    internal static byte DataByt(string vsDataStr, byte vyErrorVal = 0)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return vyErrorVal;
        try
        {
            // InvariantInfo fixes the number format, so text written by DataStr(byte) on any
            // machine parses back identically.
            return ToByte(vsDataStr, InvariantInfo);
        }
        catch
        {
            return vyErrorVal;
        }
    }

    internal static short DataSho(string vsDataStr, short vhErrorVal = 0)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return vhErrorVal;
        try
        {
            return ToInt16(vsDataStr, InvariantInfo);
        }
        catch
        {
            return vhErrorVal;
        }
    }

    /// <summary>
    /// Parses the character as a one-character string, so '7' gives 7 and a letter gives the error
    /// value 0.
    /// </summary>
    public static int DataInt(char vaDataChr) { return DataInt(vaDataChr.ToString(), 0); }

    public static int DataInt(char vaDataChr, int viErrorVal) { return DataInt(vaDataChr.ToString(), viErrorVal); }

    public static int DataInt(string vsDataStr, int viErrorVal = 0)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return viErrorVal;
        try
        {
            return ToInt32(vsDataStr, InvariantInfo);
        }
        catch
        {
            return viErrorVal;
        }
    }

    /// <summary>
    /// ColorTranslator.ToOle produces the OLE/Win32 colour number; alpha is not kept, so DataCol
    /// returns an opaque colour.
    /// </summary>
    public static int DataInt(Drawing.Color voColor) { return Drawing.ColorTranslator.ToOle(voColor); }

    internal static long DataLng(string vsDataStr, long vlErrorVal = 0)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return vlErrorVal;
        try
        {
            return ToInt64(vsDataStr, InvariantInfo);
        }
        catch
        {
            return vlErrorVal;
        }
    }

    internal static long DataLngHex(string vsDataStr, long vlErrorVal = 0)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return vlErrorVal;
        try
        {
            // Convert.ToInt64(text, 16) reads two's-complement hex, so sixteen 'f' digits read
            // back as -1, matching how DataStrHex writes negative numbers.
            return Convert.ToInt64(vsDataStr, 16); // keine unterschiedlichen Formate heute ...
        }
        catch
        {
            return vlErrorVal;
        }
    }

    public static float DataSng(string vsDataStr, float vfErrorVal = 0f)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return vfErrorVal;
        try
        {
            // Float text must use '.' as the decimal point and no grouping; DataStr(float) writes
            // exactly that form.
            return float.Parse(vsDataStr, InvariantInfo); // keine unterschiedlichen Formate heute ...
        }
        catch
        {
            return vfErrorVal;
        }
    }

    /// <summary>
    /// Returns 0 on empty or unparsable text rather than a caller-chosen fallback.
    /// </summary>
    public static float DataSng(string vsDataStr, bool vbReplaceCommaFirst)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return 0f;

        try
        {
            // Replacing commas first lets "1,5" read as 1.5, but text with both marks such as
            // "1.234,5" becomes "1.234.5", fails to parse and yields 0.
            if (vbReplaceCommaFirst) return ((float)Double.Parse(SReplace(vsDataStr, ',', '.', false), InvariantInfo));
            else return (float)(Double.Parse(vsDataStr, InvariantInfo));
        }
        catch
        {
            return 0f;
        }
    }

    internal static double DataDbl(string vsDataStr, double vdErrorVal = 0)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return vdErrorVal;
        try
        {
            return Double.Parse(vsDataStr, InvariantInfo);
        }
        catch
        {
            return vdErrorVal;
        }
    }

    /// <summary>
    /// This overload has no catch, so invalid text propagates the FormatException from
    /// Double.Parse, unlike the overload above that returns a fallback.
    /// </summary>
    internal static double DataDbl(string vsDataStr, bool vbReplaceCommaFirst)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return 0;
        if (vbReplaceCommaFirst) return Double.Parse(SReplace(vsDataStr, ',', '.', false), InvariantInfo);
        
        return Double.Parse(vsDataStr, InvariantInfo);
    }

    internal static decimal DataDec(string vsDataStr, decimal vdecErrorVal = 0)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return vdecErrorVal;
        try
        {
            // Decimal parsing keeps the exact digits, avoiding the binary rounding of float and
            // double.
            return decimal.Parse(vsDataStr, InvariantInfo);
        }
        catch
        {
            return vdecErrorVal;
        }
    }
    
    /// <summary>
    /// Reads the OLE Automation day number written by DataStr(DateTime): the integer part counts
    /// days from the zero date and the fraction is the time of day; there is no catch, so bad text
    /// throws.
    /// </summary>
    internal static DateTime DataDtm(string vsDataStr)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return mtDTM_MIN_VALUE;
        return FromOADate(Double.Parse(vsDataStr, InvariantInfo));
    }

    /// <summary>
    /// Reverses DataStrHex(DateTime); empty text gives DateTime.MinValue here, not the OLE zero
    /// date that DataDtm returns.
    /// </summary>
    internal static DateTime DataDtmHex(string vsDataStr)
    {
        if (string.IsNullOrEmpty(vsDataStr))
            return MinValue;
        else
            return FromBinary(DataLngHex(vsDataStr));
    }

    /// <summary>
    /// Reads the decimal character code written by DataStr(char), e.g. "65" gives 'A'; empty text
    /// gives '\0'.
    /// </summary>
    internal static char DataChr(string vsDataStr)
    {
        if (string.IsNullOrEmpty(vsDataStr)) return '\0';
        else
        {
            return (char)Convert.ToInt32(vsDataStr, InvariantInfo);
        }
    }

    internal static Drawing.Color DataCol(string vsDataStr) { return DataCol(DataInt(vsDataStr)); }

    /// <summary>
    /// ColorTranslator.FromOle is the inverse of DataInt(Color), so storing and reading a colour
    /// through DataStr and DataCol keeps its RGB value.
    /// </summary>
    internal static Drawing.Color DataCol(int viDataInt) { return Drawing.ColorTranslator.FromOle(viDataInt); }

    /// <summary>
    /// Reads the nine-field text built by DataStr(Font), e.g. "Arial;9.75;1;0;0;0;3;1;0" for a bold
    /// 9.75-point font; fields beyond the ninth are ignored, and the font is built through
    /// NewSecureFont so an unknown family falls back to generic sans-serif.
    /// </summary>
    internal static Drawing.Font DataFnt(string vsDataFnt, int viFileVersion, Drawing.Font vfntErrorVal = null)
    {
        if (string.IsNullOrEmpty(vsDataFnt)) return vfntErrorVal;
        try
        {
            var vsBits = vsDataFnt.Split(maFONT_SEP);
            // Fewer than nine fields means the text was not written by DataStr(Font), so the
            // fallback is returned instead of reading past the array.
            if (vsBits is null || vsBits.Length < 9) return vfntErrorVal;

            var vsFamily = vsBits[0];
            var vfSize = DataSng(vsBits[1]);
            var vbBold = DataBln(vsBits[2]);
            var vbItalic = DataBln(vsBits[3]);
            var vbUnderline = DataBln(vsBits[4]);
            var vbStrikeout = DataBln(vsBits[5]);
            // The unit is stored as the GraphicsUnit enum number, e.g. 3 for GraphicsUnit.Point.
            var veUnit = (Drawing.GraphicsUnit)DataInt(vsBits[6]);
            var viCharSet = DataSho(vsBits[7]);
            var vbVertical = DataBln(vsBits[8]);

            return NewSecureFont(vsFamily, vfSize, FontStyleOfBln(vbBold, vbItalic, vbUnderline, vbStrikeout), veUnit, viCharSet, vbVertical);
        }
        catch
        {
            return vfntErrorVal;
        }
    }

    /// <summary>
    /// Counterpart of DataBln, which reads anything but "0" as true.
    /// </summary>
    public static string DataStr(bool vbBoolean)
    {
        if (vbBoolean) return "1";
        else return "0";
    }

    public static string DataStr(byte vyNum) { return vyNum.ToString(InvariantInfo); }

    public static string DataStr(short vhNum) { return vhNum.ToString(InvariantInfo); }

    public static string DataStr(int viNum) { return viNum.ToString(InvariantInfo); }

    public static string DataStr(long vlNum) { return vlNum.ToString(InvariantInfo); }

    /// <summary>
    /// Convert.ToString(long, 16) writes lowercase hex and negative numbers as their 16-digit two's
    /// complement, which DataLngHex reads back.
    /// </summary>
    public static string DataStrHex(long vlNum) { return Convert.ToString(vlNum, 16); }

    /// <summary>
    /// Uses the invariant format so the text parses back through DataSng on any culture.
    /// </summary>
    public static string DataStr(float vfNum) { return vfNum.ToString(InvariantInfo); }

    public static string DataStr(double vdNum) { return vdNum.ToString(InvariantInfo); }

    public static string DataStr(decimal vdecNum) { return vdecNum.ToString(InvariantInfo); }

    /// <summary>
    /// Writes the OLE Automation day number as invariant text; DataDtm reads it back, and the
    /// double keeps time to a fraction of a millisecond for ordinary dates.
    /// </summary>
    public static string DataStr(DateTime vtValue) { return vtValue.ToOADate().ToString(InvariantInfo); }

    /// <summary>
    /// ToBinary packs the ticks and the DateTimeKind into one long, so DataDtmHex restores full
    /// precision and the kind, which the OLE form loses.
    /// </summary>
    public static string DataStrHex(DateTime vtValue) { return DataStrHex(vtValue.ToBinary()); }

    /// <summary>
    /// Writes the character's numeric code, e.g. 'A' becomes "65", so separators or line breaks
    /// inside stored text cannot break the record.
    /// </summary>
    public static string DataStr(char vaChar) { return DataStr((int)vaChar); }

    public static string DataStr(Drawing.Color voColor) { return DataStr(DataInt(voColor)); }

    /// <summary>
    /// The field order must stay in step with DataFnt, which reads them by position; a null font
    /// gives "", which DataFnt turns back into its fallback.
    /// </summary>
    public static string DataStr(Drawing.Font vfntFont)
    {
        if (vfntFont is null) return "";

        var sbFont = new System.Text.StringBuilder();
        sbFont.Append(vfntFont.Name).Append(maFONT_SEP);
        sbFont.Append(DataStr(vfntFont.Size)).Append(maFONT_SEP);
        sbFont.Append(DataStr(vfntFont.Bold)).Append(maFONT_SEP);
        sbFont.Append(DataStr(vfntFont.Italic)).Append(maFONT_SEP);
        sbFont.Append(DataStr(vfntFont.Underline)).Append(maFONT_SEP);
        sbFont.Append(DataStr(vfntFont.Strikeout)).Append(maFONT_SEP);
        sbFont.Append(DataStr((int)vfntFont.Unit)).Append(maFONT_SEP);
        sbFont.Append(DataStr((short)vfntFont.GdiCharSet)).Append(maFONT_SEP);
        sbFont.Append(DataStr(vfntFont.GdiVerticalFont));
        return sbFont.ToString();
    }

    /// <summary>
    /// Liefert "Singular" oder "Plural" in Abhängigkeit vom Wert von viNum (1 bzw. -1 wird als Singular interpretiert)
    /// </summary>
    public static string SingOrPl(string vsSingular, string vsPlural, int viNum)
    {
        // Only 1 and -1 take the singular, so 0 and 2 both give the plural.
        if (Abs(viNum) == 1) return vsSingular;
        else return vsPlural;
    }

    /// <summary>
    /// Going through the invariant text yields the double of the float's shortest decimal form:
    /// 0.1f cast directly gives about 0.10000000149, while this path gives 0.1.
    /// </summary>
    public static double DblOfDecimalSng(float vfSingle) { return DataDbl(DataStr(vfSingle)); }

    public static DateTime DtmMinValue { get { return mtDTM_MIN_VALUE; } }

    public static DateTime DtmOfDbl(double vdDouble) { return FromOADate(vdDouble); }

    /// <summary>
    /// Dates at or before the OLE zero date map to 0 rather than a negative day number.
    /// </summary>
    internal static double DblOfDtm(DateTime vtDate) { return vtDate > mtDTM_MIN_VALUE ? vtDate.ToOADate() : 0d; }

    /// <summary>
    /// A float keeps about seven significant digits, so for present-day day numbers the time of day
    /// survives only to within minutes.
    /// </summary>
    internal static float SngOfDtm(DateTime vtDate) { return vtDate > mtDTM_MIN_VALUE ? (float)vtDate.ToOADate() : 0F; }

    internal static DateTime DtmOfInt(int viInteger) { return FromOADate(viInteger); }

    internal static int IntOfDtm(DateTime vtDate)
    { return vtDate > mtDTM_MIN_VALUE ? ToInt32(vtDate.Date.ToOADate()) : 0; }

    public static bool StrBeginsWithB(string vsIStr, char vaIBegin)
    {
        // Ordinal test of the first character; null or empty text gives false.
        return !string.IsNullOrEmpty(vsIStr) && vsIStr[0] == vaIBegin;
    }

    public static bool StrBeginsWithB(string vsIStr, string vsIBegin) { return StrBeginsWith(vsIStr, vsIBegin, true); }

    public static bool StrBeginsWithT(string vsIStr, string vsIBegin) { return StrBeginsWith(vsIStr, vsIBegin, false); }

    /// <summary>
    /// An empty prefix matches any text, even null; otherwise each leading character is compared
    /// either exactly or after ToUpperInvariant, so "ABC" begins with "ab" only in the T variant.
    /// </summary>
    static bool StrBeginsWith(string vsIStr, string vsIBegin, bool vbCompareBinary)
    {
        if (string.IsNullOrEmpty(vsIBegin)) return true;
        if (string.IsNullOrEmpty(vsIStr)) return false;
        if (vsIStr.Length < vsIBegin.Length) return false;
        if (vbCompareBinary)
        {
            for (int i = 0, loopTo = vsIBegin.Length - 1; i <= loopTo; i++)
            {
                if (vsIStr[i] != vsIBegin[i]) return false;
            }
        }
        else
        {
            for (int i = 0, loopTo1 = vsIBegin.Length - 1; i <= loopTo1; i++)
            {
                if (char.ToUpperInvariant(vsIStr[i]) != char.ToUpperInvariant(vsIBegin[i])) return false;
            }
        }
        return true;
    }

    static string StrBeginsWithB_UNUSED(string vsIStr, string[] vsBegin)
    {
        return StrBeginsWith_UNUSED(vsIStr, vsBegin, true);
    }

    static string StrBeginsWithT_UNUSED(string vsIStr, string[] vsBegin)
    {
        return StrBeginsWith_UNUSED(vsIStr, vsBegin);
    }

    /// <summary>
    /// Returns the first listed prefix that matches, "" when no prefixes are passed and null when
    /// the text is empty or none match.
    /// </summary>
    static string StrBeginsWith_UNUSED(string vsIStr, string[] vsBegin, bool vbCompareBinary = false)
    {
        if (vsBegin is null || vsBegin.Length == 0) return "";
        if (string.IsNullOrEmpty(vsIStr)) return null;
        foreach (var sBegin in vsBegin)
        {
            if (StrBeginsWith(vsIStr, sBegin, vbCompareBinary)) return sBegin;
        }
        return null;
    }

    public static int StrBeginCharMatchCountB(string vsText1, string vsText2) {
        return StrBeginCharMatchCount(vsText1, vsText2, true);
    }

    public static int StrBeginCharMatchCountT(string vsText1, string vsText2) {
        return StrBeginCharMatchCount(vsText1, vsText2, false);
    }
    /// <summary>
    /// Counts equal leading characters: "Haus" and "Hauptstadt" give 3; if the shorter text is a
    /// full prefix of the other its length is returned.
    /// </summary>
    static int StrBeginCharMatchCount(string vsText1, string vsText2, bool vbCompareBinary) {

        if (string.IsNullOrEmpty(vsText1) || string.IsNullOrEmpty(vsText2)) return 0;

        var CharCount = Min(vsText1.Length, vsText2.Length);
        if (vbCompareBinary) {
            for (int i = 0, loopTo = CharCount - 1; i <= loopTo; i++) {
                if (vsText1[i] != vsText2[i]) return i;
            }
        }
        else {
            for (int i = 0, loopTo1 = CharCount - 1; i <= loopTo1; i++) {
                if (char.ToUpperInvariant(vsText1[i]) != char.ToUpperInvariant(vsText2[i])) return i;
            }
        }
        return CharCount;
    }

    public static int StrEndCharMatchCountB(string vsText1, string vsText2) {
        return StrEndCharMatchCount(vsText1, vsText2, true);
    }

    public static int StrEndCharMatchCountT(string vsText1, string vsText2) {
        return StrEndCharMatchCount(vsText1, vsText2, false);
    }
    /// <summary>
    /// Mirrors the leading count from the ends: "walking" and "talking" give 6, because indexes
    /// iEnd1 - i and iEnd2 - i step back together.
    /// </summary>
    static int StrEndCharMatchCount(string vsText1, string vsText2, bool vbCompareBinary) {

        if (string.IsNullOrEmpty(vsText1) || string.IsNullOrEmpty(vsText2)) return 0;

        var CharCount = Min(vsText1.Length, vsText2.Length);
        var iEnd1 = vsText1.Length - 1;
        var iEnd2 = vsText2.Length - 1;
        if (vbCompareBinary) {
            for (int i = 0, loopTo = CharCount - 1; i <= loopTo; i++) {
                if (vsText1[iEnd1 - i] != vsText2[iEnd2 - i]) return i;
            }
        }
        else {
            for (int i = 0, loopTo1 = CharCount - 1; i <= loopTo1; i++) {
                if (char.ToUpperInvariant(vsText1[iEnd1 - i]) != char.ToUpperInvariant(vsText2[iEnd2 - i])) return i;
            }
        }
        return CharCount;
    }

    /// <summary>
    /// Returns the first listed character equal to the one at vkStart, or '\0' when none matches or
    /// the position is outside the text.
    /// </summary>
    public static char StrContainsAtB(string vsIStr, int vkStart, char[] vaBits)
    {
        if (vaBits is null || vaBits.Length == 0) return '\0';
        if (string.IsNullOrEmpty(vsIStr)) return '\0';
        if (vkStart < 0 || vkStart >= vsIStr.Length) return '\0';
        foreach (var aBit in vaBits)
        {
            if (vsIStr[vkStart] == aBit) return aBit;
        }
        return '\0';
    }

    public static bool StrContainsAtB(string vsIStr, int vkStart, char vaIBit) { return StrContainsAt(vsIStr, vkStart, vaIBit, true); }

    internal static bool StrContainsAtT(string vsIStr, int vkStart, char vaIBit) { return StrContainsAt(vsIStr, vkStart, vaIBit, false); }

    /// <summary>
    /// Out-of-range positions give false instead of throwing; the T variant compares after
    /// ToUpperInvariant.
    /// </summary>
    static bool StrContainsAt(string vsIStr, int vkStart, char vaIBit, bool vbCompareBinary)
    {
        if (string.IsNullOrEmpty(vsIStr)) return false;
        if (vkStart < 0 || vkStart >= vsIStr.Length) return false;
        if (vbCompareBinary) return vsIStr[vkStart] == vaIBit;
        return char.ToUpperInvariant(vsIStr[vkStart]) == char.ToUpperInvariant(vaIBit);
    }

    /// <summary>
    /// Returns the first bit in list order that matches at vkStart, so with overlapping bits such
    /// as "&lt;" and "&lt;b" the earlier entry wins.
    /// </summary>
    public static string StrContainsAtB(string vsIStr, int vkStart, string[] vsBits)
    {
        if (vsBits is null || vsBits.Length == 0) return null;
        if (string.IsNullOrEmpty(vsIStr)) return null;
        foreach (var sBit in vsBits)
        {
            if (StrContainsAt(vsIStr, vkStart, sBit, true)) return sBit;
        }
        return null;
    }

    public static bool StrContainsAtB(string vsIStr, int vkStart, string vsIBit)
    {
        return StrContainsAt(vsIStr, vkStart, vsIBit, true);
    }

    internal static bool StrContainsAtT(string vsIStr, int vkStart, string vsIBit)
    {
        return StrContainsAt(vsIStr, vkStart, vsIBit, false);
    }

    public static bool StrContainsAtB(string vsIStr, int vkStart, string vsIBit, cBoxedInteger vMatchCharCount)
    {
        return StrContainsAt(vsIStr, vkStart, vsIBit, true, vMatchCharCount);
    }

    internal static bool StrContainsAtT(string vsIStr, int vkStart, string vsIBit, cBoxedInteger vMatchCharCount)
    {
        return StrContainsAt(vsIStr, vkStart, vsIBit, false, vMatchCharCount);
    }

    /// <summary>
    /// Tests whether vsIBit occurs at vkStart: ("Hello", 1, "ell") is true. An empty bit is true at
    /// any position; a counter, when passed, is first zeroed and receives the offset of the first
    /// mismatch, so "Help" at 0 in "Hello" gives false and 3.
    /// </summary>
    static bool StrContainsAt(string vsIStr, int vkStart, string vsIBit, bool vbCompareBinary, cBoxedInteger vMatchCharCount = null)
    {
        if (vMatchCharCount is not null) vMatchCharCount.miValue = 0;
        if (string.IsNullOrEmpty(vsIBit)) return true;
        if (string.IsNullOrEmpty(vsIStr)) return false;
        if (vkStart < 0) return false;
        int loopTo;
        bool Result;
        // When the bit would run past the end of the text, only the overlapping characters are
        // compared if a counter was passed so a mismatch offset can still be reported; without a
        // counter the result is false at once.
        if (vkStart + vsIBit.Length > vsIStr.Length)
        {
            loopTo = vsIStr.Length - vkStart;
            if (vMatchCharCount is not null)
            {
                Result = false;
            }
            else
            {
                return false;
            }
        }
        else
        {
            loopTo = vsIBit.Length;
            Result = true;
        }
        if (vbCompareBinary)
        {
            for (int i = 0, loopTo1 = loopTo - 1; i <= loopTo1; i++)
            {
                if (vsIStr[vkStart + i] != vsIBit[i])
                {
                    if (vMatchCharCount is not null) vMatchCharCount.miValue = i;
                    return false;
                }
            }
        }
        else
        {
            for (int i = 0, loopTo2 = loopTo - 1; i <= loopTo2; i++)
            {
                if (char.ToUpperInvariant(vsIStr[vkStart + i]) != char.ToUpperInvariant(vsIBit[i]))
                {
                    if (vMatchCharCount is not null) vMatchCharCount.miValue = i;
                    return false;
                }
            }
        }
        return Result;
    }

    internal static bool StbEndsWithB(System.Text.StringBuilder vsbStringBuilder, string vsIEnd)
    {
        return StbEndsWith(vsbStringBuilder, vsIEnd, true);
    }

    static bool StbEndsWith(System.Text.StringBuilder vsbStringBuilder, string vsIEnd, bool vbCompareBinary)
    {
        // An empty suffix matches even an empty builder, as in StrEndsWith.
        if (string.IsNullOrEmpty(vsIEnd)) return true;
        if (vsbStringBuilder.Length == 0) return false;
        if (vsbStringBuilder.Length < vsIEnd.Length) return false;
        // StringBuilder.ToString(start, length) copies only the tail of suffix length, so a large
        // builder is not turned into one whole string just for this test.
        return StrEndsWith(vsbStringBuilder.ToString(vsbStringBuilder.Length - vsIEnd.Length, vsIEnd.Length), vsIEnd, vbCompareBinary);
    }

    public static bool StrEndsWithB(string vsIStr, char vaIEnd)
    {
        if (string.IsNullOrEmpty(vsIStr)) return false;
        return vsIStr[vsIStr.Length - 1] == vaIEnd;
    }

    public static bool StrEndsWithB(string vsIStr, string vsIEnd) { return StrEndsWith(vsIStr, vsIEnd, true); }

    internal static bool StrEndsWithT(string vsIStr, string vsIEnd) { return StrEndsWith(vsIStr, vsIEnd, false); }

    /// <summary>
    /// An empty suffix always matches; otherwise characters are compared backward from both ends,
    /// with i counting from 1 so StrEnd - i is the last character on the first pass.
    /// </summary>
    static bool StrEndsWith(string vsIStr, string vsIEnd, bool vbCompareBinary)
    {
        if (string.IsNullOrEmpty(vsIEnd)) return true;
        if (string.IsNullOrEmpty(vsIStr) || vsIStr.Length < vsIEnd.Length) return false;

        var StrEnd = vsIStr.Length;
        var BitEnd = vsIEnd.Length;
        if (vbCompareBinary)
        {
            for (int i = 1, loopTo = vsIEnd.Length; i <= loopTo; i++)
            {
                if (vsIStr[StrEnd - i] != vsIEnd[BitEnd - i]) return false;
            }
        }
        else
        {
            for (int i = 1, loopTo1 = vsIEnd.Length; i <= loopTo1; i++)
            {
                if (char.ToUpperInvariant(vsIStr[StrEnd - i]) != char.ToUpperInvariant(vsIEnd[BitEnd - i])) return false;
            }
        }
        return true;
    }

    internal static bool StrContainsDigits(string vsText)
    {
        // Null or empty text gives true, the same answer as text that holds a digit.
        if (string.IsNullOrEmpty(vsText)) return true;
        foreach (var Char in vsText)
        {
            if (char.IsDigit(Char)) return true;
        }
        return false;
    }

    public static bool StrHasContent(string vsString) { return !string.IsNullOrEmpty(vsString); }

    public static string CultStrOfTime(double vdTime) { return FromOADate(vdTime).ToShortTimeString(); }

    public static string CultStrOfTime(DateTime vtDate) { return vtDate.ToShortTimeString(); }

    public static string CultStrDigits(int viNum, int viNDigits, bool vbAllowLongerNums = true)
    {
        var NumStr = CultStr(viNum, false);
        // Pads with leading zeros: (7, 3) gives "007". Longer numbers are kept whole unless
        // vbAllowLongerNums is false, in which case only the rightmost digits stay: (12345, 3,
        // false) gives "345".
        if (NumStr.Length < viNDigits) return new string('0', viNDigits - NumStr.Length) + NumStr;
        if (NumStr.Length == viNDigits) return NumStr;
        if (vbAllowLongerNums) return NumStr;
        return NumStr.Substring(NumStr.Length - viNDigits);
    }

    /// <summary>
    /// Same padding and cutting rules as CultStrDigits, but the digits come from the invariant
    /// DataStr, so no culture-specific characters appear.
    /// </summary>
    public static string DataStrDigits(int viNum, int viNDigits, bool vbAllowLongerNums = true)
    {
        var NumStr = DataStr(viNum);
        if (NumStr.Length < viNDigits) return NumStr.PadLeft(viNDigits, '0');
        if (NumStr.Length == viNDigits) return NumStr;
        if (vbAllowLongerNums) return NumStr;
        return NumStr.Substring(NumStr.Length - viNDigits);
    }

    public static string DataStrDigits(long vlNum, int viNDigits, bool vbAllowLongerNums = true)
    {
        var NumStr = DataStr(vlNum);
        if (NumStr.Length < viNDigits) return new string('0', viNDigits - NumStr.Length) + NumStr;
        if (NumStr.Length == viNDigits) return NumStr;
        if (vbAllowLongerNums) return NumStr;
        return NumStr.Substring(NumStr.Length - viNDigits);
    }

    /// <summary>
    /// True when vkCur lies between an opening tag and the next closing tag with no other tag in
    /// between: the nearest opener before vkCur must be later than the nearest closer before it,
    /// and the next closer after vkCur must come before the next opener.
    /// </summary>
    internal static bool TagsEmbrace(string vsText, int vkCur, string vsSfTag, string vsSfTagE)
    {
        var kTag = vsText.LastIndexOf(vsSfTag, vkCur, StringComparison.Ordinal);
        if (kTag < 0) return false;
        var kTagE = vsText.LastIndexOf(vsSfTagE, vkCur, StringComparison.Ordinal);
        if (kTagE >= 0 && kTagE >= kTag) return false;
        kTag = vsText.IndexOf(vsSfTagE, vkCur, StringComparison.Ordinal);
        if (kTag < 0) return false;
        kTagE = vsText.IndexOf(vsSfTag, vkCur, StringComparison.Ordinal);
        if (kTagE >= 0 && kTagE <= kTag) return false;
        return true;
    }

    /// <summary>
    /// Same test with single characters, e.g. with '&lt;' and '&gt;' in "a&lt;b&gt;c", position 2
    /// gives true, while position 4 gives false because the '&gt;' at 3 follows the opener at 1.
    /// </summary>
    internal static bool TagsEmbrace(string vsText, int vkCur, char vaSfTag, char vaSfTagE)
    {
        var kTag = vsText.LastIndexOf(vaSfTag, vkCur);
        if (kTag < 0) return false;
        var kTagE = vsText.LastIndexOf(vaSfTagE, vkCur);
        if (kTagE >= 0 && kTagE >= kTag) return false;
        kTag = vsText.IndexOf(vaSfTagE, vkCur);
        if (kTag < 0) return false;
        kTagE = vsText.IndexOf(vaSfTag, vkCur);
        if (kTagE >= 0 && kTagE <= kTag) return false;
        return true;
    }

    /// <summary>
    /// Combines the flags with bitwise OR into one FontStyle; all false gives Regular.
    /// </summary>
    public static Drawing.FontStyle FontStyleOfBln(bool bBold, bool bItalic, bool bUnderline, bool bStrikeout = false)
    {
        var Style = Drawing.FontStyle.Regular;
        if (bBold) Style |= Drawing.FontStyle.Bold;
        if (bItalic) Style |= Drawing.FontStyle.Italic;
        if (bUnderline) Style |= Drawing.FontStyle.Underline;
        if (bStrikeout) Style |= Drawing.FontStyle.Strikeout;
        return Style;
    }

    /// <summary>
    /// Saturates at int.MaxValue instead of wrapping to int.MinValue, so a long-running counter
    /// stays positive.
    /// </summary>
    internal static int IncrWithoutOverflow(int viCounter)
    {
        if (viCounter == int.MaxValue)
            return viCounter;
        else
            return viCounter + 1;
    }

    /// <summary>
    /// Liefert z.B. YYYY_MM_DD 
    /// </summary>
    public static string ReverseDate(DateTime vtDate, bool vbIncludeTime = false, bool vbUseSepCharForTime = false, bool vbIncludeMilliseconds = false)
    {
        // The year is padded to four digits and month and day to two, so the result sorts as text
        // in date order; the time part, if any, comes from ReverseTime after another underscore.
        if (vbIncludeTime)
            return DataStrDigits(vtDate.Year, 4) + "_" + DataStrDigits(vtDate.Month, 2) + "_" + DataStrDigits(vtDate.Day, 2) + "_" + ReverseTime(vtDate, vbUseSepCharForTime, vbIncludeMilliseconds);
        else
            return DataStrDigits(vtDate.Year, 4) + "_" + DataStrDigits(vtDate.Month, 2) + "_" + DataStrDigits(vtDate.Day, 2);
    }

    /// <summary>
    /// Liefert z.B. HHMMSS[_mmm] oder hh_mm_ss[_mmm]
    /// </summary>
    internal static string ReverseTime(DateTime vtDate, bool vbUseSepChar = false, bool vbIncludeMilliseconds = false, bool vbUseSepCharForMs = true)
    {
        // Milliseconds are always three digits, so 7 ms gives "007"; a time of 9:05:03.007 becomes
        // "090503_007", "09_05_03_007" with separators, or "090503007" when the millisecond
        // separator is switched off.
        var Milliseconds = vbIncludeMilliseconds ? (vbUseSepCharForMs ? "_" : "") + DataStrDigits(vtDate.Millisecond, 3) : "";
        if (vbUseSepChar)
            return DataStrDigits(vtDate.Hour, 2) + "_" + DataStrDigits(vtDate.Minute, 2) + "_" + DataStrDigits(vtDate.Second, 2) + Milliseconds;
        else
            return DataStrDigits(vtDate.Hour, 2) + DataStrDigits(vtDate.Minute, 2) + DataStrDigits(vtDate.Second, 2) + Milliseconds;
    }

    /// <summary>
    /// True as soon as any character of vsCharList occurs in vsText; an empty list gives false.
    /// </summary>
    internal static bool HasChar(string vsText, string vsCharList)
    {
        foreach (var Char in vsCharList)
        {
            if (StrContains(vsText, Char)) return true;
        }
        return false;
    }

    /// <summary>
    /// Each character is passed through AscO and the returned code is cast back to a char; null
    /// stays null and empty stays empty.
    /// </summary>
    internal static string ChrWOfAscO(string vsChars)
    {
        if (vsChars is null)
            return null;
        else if (string.IsNullOrEmpty(vsChars))
            return "";
        else
        {
            var sbChars = new System.Text.StringBuilder();
            foreach (var Char in vsChars)
            {
                sbChars.Append((char)AscO(Char));
            }
            return sbChars.ToString();
        }
    }

    /// <summary>
    /// Orders true before false: (true, false) gives -1 and (false, true) gives 1.
    /// </summary>
    internal static int NumComp(bool vbBool1, bool vbBool2)
    {
        if (vbBool1 == vbBool2) return 0;

        if (vbBool1)
            return -1;
        else
            return 1;
    }

    internal static int NumComp_UNUSED(short vhShort1, short vhShort2)
    {
        if (vhShort1 < vhShort2) return -1;

        if (vhShort1 > vhShort2) return 1;

        return 0;
    }

    internal static int NumComp(int viInteger1, int viInteger2)
    {
        if (viInteger1 < viInteger2)
            return -1;
        else if (viInteger1 > viInteger2)
            return 1;
        else
            return 0;
    }

    internal static int NumComp_UNUSED(long vlLong1, long vlLong2)
    {
        if (vlLong1 < vlLong2)
            return -1;
        else if (vlLong1 > vlLong2)
            return 1;
        else
            return 0;
    }

    /// <summary>
    /// NaN makes both comparisons false, so it compares as equal to every value.
    /// </summary>
    internal static int NumComp(float vfSingle1, float vfSingle2)
    {
        if (vfSingle1 < vfSingle2)
            return -1;
        else if (vfSingle1 > vfSingle2)
            return 1;
        else
            return 0;
    }

    internal static int NumComp(double vdDouble1, double vdDouble2)
    {
        if (vdDouble1 < vdDouble2)
            return -1;
        else if (vdDouble1 > vdDouble2)
            return 1;
        else
            return 0;
    }

    internal static int NumComp(DateTime vtDate1, DateTime vtDate2)
    {
        if (vtDate1 < vtDate2)
            return -1;
        else if (vtDate1 > vtDate2)
            return 1;
        else
            return 0;
    }

    /// <summary>
    /// Null or empty input always gives "", never null; vbTestInstrFirst only adds a Contains check
    /// and returns the unchanged string when nothing is found.
    /// </summary>
    public static string SReplace(string vsExpression, string vsFind, string vsReplacement, bool vbTestInstrFirst = false)
    {
        if (string.IsNullOrEmpty(vsExpression)) return "";
        if (!vbTestInstrFirst)
            return vsExpression.Replace(vsFind, vsReplacement);
        else if (vsExpression.Contains(vsFind))
            return vsExpression.Replace(vsFind, vsReplacement);
        else
            return vsExpression;
    }

    /// <summary>
    /// Character variant of the same rules; with vbTestInstrFirst the original string instance is
    /// returned when the character does not occur.
    /// </summary>
    public static string SReplace(string vsExpression, char vaFind, char vaReplacement, bool vbTestInstrFirst = false)
    {
        if (string.IsNullOrEmpty(vsExpression))
            return "";
        else if (!vbTestInstrFirst)
            return vsExpression.Replace(vaFind, vaReplacement);
        else if (StrContains(vsExpression, vaFind))
            return vsExpression.Replace(vaFind, vaReplacement);
        else
            return vsExpression;
    }

    /// <summary>
    /// Replaces the prefix only once and only on an exact ordinal match, e.g. ("abc.txt", "abc",
    /// "x") gives "x.txt".
    /// </summary>
    internal static string SReplacePrefix(string vsExpression, string vsFindPrefix, string vsReplacement)
    {
        if (string.IsNullOrEmpty(vsExpression)) return "";
        if (string.IsNullOrEmpty(vsFindPrefix)) return vsExpression;
        if (StrBeginsWithB(vsExpression, vsFindPrefix))
            return vsReplacement + vsExpression.Substring(vsFindPrefix.Length);
        else
            return vsExpression;
    }

    /// <summary>
    /// Cuts the suffix on an exact ordinal match and appends the replacement; an empty suffix
    /// leaves the text unchanged.
    /// </summary>
    internal static string SReplaceSuffix_UNUSED(string vsExpression, string vsFindSuffix, string vsReplacement)
    {
        if (string.IsNullOrEmpty(vsExpression)) return "";
        if (string.IsNullOrEmpty(vsFindSuffix)) return vsExpression;
        if (StrEndsWithB(vsExpression, vsFindSuffix))
            return vsExpression.Substring(0, vsExpression.Length - vsFindSuffix.Length) + vsReplacement;
        else
            return vsExpression;
    }

    /// <summary>
    /// Ersetzt alle Suchwörter als volle Wörter 
    /// </summary>
    internal static string SReplaceWholeWord(string vsExpression, string vsFind, string vsReplacement, string vsSeparators, StringComparison veCompareMethod = StringComparison.Ordinal)
    {
        // A hit counts only if the characters on both sides are in vsSeparators or are the text's
        // ends: ("cat concat cat", "cat", "dog", " ") gives "dog concat dog", because the hit
        // inside "concat" follows 'n'.
        if (string.IsNullOrEmpty(vsExpression)) return "";
        if (string.IsNullOrEmpty(vsFind)) return vsExpression;
        var Start = 0;
        while (Start < vsExpression.Length)
        {
            Start = vsExpression.IndexOf(vsFind, Start, veCompareMethod);
            if (Start < 0) break;
            if (Start >= 1)
            {
                // A hit glued to a preceding non-separator is skipped by moving past it, so the
                // search resumes after the rejected word part.
                if (!StrContains(vsSeparators, vsExpression[Start - 1]))
                {
                    Start += vsFind.Length;
                    continue;
                }
            }
            if (Start + vsFind.Length < vsExpression.Length)
            {
                if (!StrContains(vsSeparators, vsExpression[Start + vsFind.Length]))
                {
                    Start += vsFind.Length;
                    continue;
                }
            }

            // The string is rebuilt for each replacement, and the search resumes after the
            // inserted text, so a replacement that contains vsFind is not matched again.
            vsExpression = vsExpression.Substring(0, Start) + vsReplacement + vsExpression.Substring(Start + vsFind.Length);
            Start += vsReplacement.Length;
        }
        return vsExpression;
    }

    /// <summary>
    /// Each NewSecureFont overload tries the requested constructor and, if it throws, builds the
    /// font again from the generic sans-serif family with the remaining arguments, so callers get a
    /// font instead of an exception.
    /// </summary>
    public static Drawing.Font NewSecureFont(Drawing.Font vfntModel, Drawing.FontStyle veNewFontStyle)
    {
        try
        {
            return new Drawing.Font(vfntModel, veNewFontStyle);
        }
        catch
        {
            return new Drawing.Font(Drawing.FontFamily.GenericSansSerif, vfntModel.Size, vfntModel.Style, vfntModel.Unit, vfntModel.GdiCharSet);
        }
    }

    /// <summary>
    /// Reads name, style, unit and charset from the model font and changes only the size.
    /// </summary>
    public static Drawing.Font NewSecureFont(Drawing.Font vfntModel, float vfNewSize)
    {
        try
        {
            return NewSecureFont(vfntModel.Name, vfNewSize, vfntModel.Style, vfntModel.Unit, (short)vfntModel.GdiCharSet);
        }
        catch
        {
            return new Drawing.Font(Drawing.FontFamily.GenericSansSerif, vfNewSize, vfntModel.Style, vfntModel.Unit, vfntModel.GdiCharSet);
        }
    }

    public static Drawing.Font NewSecureFont(string vsFamilyName, float vfEmSize)
    {
        try
        {
            return new Drawing.Font(vsFamilyName, vfEmSize);
        }
        catch
        {
            return new Drawing.Font(Drawing.FontFamily.GenericSansSerif, vfEmSize);
        }
    }

    public static Drawing.Font NewSecureFont(string vsFamilyName, float vfEmSize, Drawing.FontStyle veFontStyle)
    {
        try
        {
            return new Drawing.Font(vsFamilyName, vfEmSize, veFontStyle);
        }
        catch
        {
            return new Drawing.Font(Drawing.FontFamily.GenericSansSerif, vfEmSize, veFontStyle);
        }
    }

    public static Drawing.Font NewSecureFont(string vsFamilyName, float vfEmSize, Drawing.FontStyle veFontStyle, Drawing.GraphicsUnit veGraphicsUnit)
    {
        try
        {
            return new Drawing.Font(vsFamilyName, vfEmSize, veFontStyle, veGraphicsUnit);
        }
        catch
        {
            return new Drawing.Font(Drawing.FontFamily.GenericSansSerif, vfEmSize, veFontStyle, veGraphicsUnit);
        }
    }

    public static Drawing.Font NewSecureFont(string vsFamilyName, float vfEmSize, Drawing.FontStyle veFontStyle, Drawing.GraphicsUnit veGraphicsUnit, short vhGdiCharSet)
    {
        try
        {
            return new Drawing.Font(vsFamilyName, vfEmSize, veFontStyle, veGraphicsUnit, (byte)vhGdiCharSet);
        }
        catch
        {
            return new Drawing.Font(Drawing.FontFamily.GenericSansSerif, vfEmSize, veFontStyle, veGraphicsUnit, (byte)vhGdiCharSet);
        }
    }

    public static Drawing.Font NewSecureFont(string vsFamilyName, float vfEmSize, Drawing.FontStyle veFontStyle, Drawing.GraphicsUnit veGraphicsUnit, short vhGdiCharSet, bool vbGdiVerticalFont)
    {
        try
        {
            return new Drawing.Font(vsFamilyName, vfEmSize, veFontStyle, veGraphicsUnit, (byte)vhGdiCharSet, vbGdiVerticalFont);
        }
        catch
        {
            return new Drawing.Font(Drawing.FontFamily.GenericSansSerif, vfEmSize, veFontStyle, veGraphicsUnit, (byte)vhGdiCharSet, vbGdiVerticalFont);
        }
    }

    /// <summary>
    /// True falls <para/>
    /// - Größe (in Punkten) unterschiedlich<para/>
    /// - oder Familie unterschiedlich <para/>
    /// - oder FontStil unterschiedlich<para/>
    /// - oder GdiCharSet (optional) bzw. GdiVerticalFont unterschiedlich<para/>
    /// </summary>
    public static bool FontsDiffer(Drawing.Font vfnt1, Drawing.Font vfnt2, bool vbCompareGdiCharSet = true)
    {
        // Null on either side counts as different; names are compared case-sensitively, and sizes
        // in points, so the same size given in different units counts as equal.
        if (vfnt1 is null || vfnt2 is null) return true;
        if (vfnt1.Name != vfnt2.Name) return true; // Family
        if (vfnt1.SizeInPoints != vfnt2.SizeInPoints) return true; // Size (in points)
        if (vfnt1.Style != vfnt2.Style) return true;
        if (vbCompareGdiCharSet && vfnt1.GdiCharSet != vfnt2.GdiCharSet) return true; // Unicode ...
        if (vfnt1.GdiVerticalFont != vfnt2.GdiVerticalFont) return true;
        return false;
    }

    /// <summary>
    /// vlFileLength in Byte
    /// </summary>
    public static string CultFileLength(long vlFileLength, cUI vUI)
    {
        // From 1,024,000,000 bytes the size is shown in the MB template, dividing by 1,048,576, so
        // 2,000,000,000 bytes shows 1907; below that, whole kilobytes are shown, so 5,000,000
        // bytes gives 4882 and 1536 gives 1. Sizes from 1 to 1023 bytes show the fixed "1 KB"
        // text, and zero or negative sizes the "0 KB" text.
        if (vlFileLength >= 1024000000L)
        {
            // Tx puts the grouped number in place of ~1 in the template returned by vUI.Res.
            return Tx(vUI.Res(5870, "~1 MB"), [CultStr(DivFloor(vlFileLength, 1048576L), true)]);
        }
        else if (vlFileLength >= 1024L)
        {
            return Tx(vUI.Res(5871, "~1 KB"), [CultStr(DivFloor(vlFileLength, 1024L), true)]);
        }
        else if (vlFileLength > 0L)
        {
            return vUI.Res(5872, "1 KB");
        }
        else
        {
            return vUI.Res(5873, "0 KB");
        }
    }

    /// <summary>
    /// vdDuration_sec in Sekunden
    /// </summary>
    public static string CultDuration(double vdDuration_sec, cUI vUI)
    {
        // The limit equals int.MaxValue, so larger durations return "" instead of overflowing
        // ToInt32.
        if (vdDuration_sec > 2.147483647E+09d) return "";
        // ToInt32 rounds to the nearest even integer, so 59.5 seconds becomes 60 and shows as one
        // minute.
        int iDuration = ToInt32(vdDuration_sec);
        int iMinutes = DivFloor(iDuration, 60);
        iDuration %= 60;
        // Under an hour the text has minutes and two-digit seconds, e.g. 125 s gives 2 and "05";
        // from an hour on, 3725 s splits into 1 hour, "02" minutes and "05" seconds for the
        // three-part template.
        if (iMinutes < 60)
        {
            return Tx(vUI.Res(5874, "~1:~2 Min"), [CultStr(iMinutes), CultStrDigits(iDuration, 2)]);
        }
        else
        {
            int iHours = DivFloor(iMinutes, 60);
            iMinutes %= 60;
            return Tx(vUI.Res(5875, "~1:~2:~3 h"), [CultStr(iHours), CultStrDigits(iMinutes, 2), CultStrDigits(iDuration, 2)]);
        }
    }

    internal static int LngComp_UNUSED(long vlValue1, long vlValue2)
    {
        if (vlValue1 == vlValue2) return 0;
        if (vlValue1 < vlValue2) return -1;
        return 1;
    }

    internal static int IntComp(int viValue1, int viValue2)
    {
        if (viValue1 == viValue2) return 0;
        if (viValue1 < viValue2) return -1;
        return 1;
    }

    internal static int DtmComp_UNUSED(DateTime vtValue1, DateTime vtValue2)
    {
        if (vtValue1 == vtValue2) return 0;
        if (vtValue1 < vtValue2) return -1;
        return 1;
    }

    /// <summary>
    /// Counts occurrences of one character in the whole text or an inclusive range. In full-word
    /// mode the neighbours must be Unicode separators (char.IsSeparator, e.g. a space but not a
    /// tab) or text ends, so in "a b ab a" the count of 'a' is 2.
    /// </summary>
    internal static int InstrCount(string vsText, char vaBit, int vkCountFrom = -1, int vkCountTo = -1, bool vbOnlyFullWords = false)
    {
        if (string.IsNullOrEmpty(vsText)) return 0;
        var iCount = 0;
        vkCountFrom = Max(vkCountFrom, 0);
        vkCountTo = Min(vkCountTo, vsText.Length - 1);
        // The default range end of -1, or any end at or past the last character, means "to the
        // end", which uses IndexOf from vkCountFrom; otherwise the explicit range is scanned
        // character by character.
        if (vkCountTo < 0 || vkCountTo >= vsText.Length - 1)
        {
            var i = vkCountFrom;
            while (true)
            {
                i = vsText.IndexOf(vaBit, i);
                if (i < 0) break;
                if (!vbOnlyFullWords)
                {
                    iCount++;
                }
                else if (i < 1 || char.IsSeparator(vsText[i - 1]))
                {
                    if (i + 1 >= vsText.Length || char.IsSeparator(vsText[i + 1])) iCount++;
                }
                // Advancing one character after each hit lets IndexOf find the next occurrence
                // instead of returning the same index again.
                i++;
            }
        }
        else
        {
            for (int i = vkCountFrom, loopTo = vkCountTo; i <= loopTo; i++)
            {
                if (vsText[i] == vaBit)
                {
                    if (!vbOnlyFullWords)
                    {
                        iCount++;
                    }
                    else if (i < 1 || char.IsSeparator(vsText[i - 1]))
                    {
                        if (i + 1 >= vsText.Length || char.IsSeparator(vsText[i + 1])) iCount++;
                    }
                }
            }
        }
        return iCount;
    }

    /// <summary>
    /// Counts non-overlapping occurrences of vsBit: "aaaa" holds "aa" twice. Full-word mode uses
    /// the same separator test as the character version, and in a limited range a hit must end by
    /// vkCountTo.
    /// </summary>
    internal static int InstrCount(string vsText, string vsBit, int vkCountFrom = -1, int vkCountTo = -1, bool vbOnlyFullWords = false)
    {
        if (string.IsNullOrEmpty(vsText) || string.IsNullOrEmpty(vsBit)) return 0;
        if (vsBit.Length > vsText.Length) return 0;
        
        var iCount = 0;
        vkCountFrom = Max(vkCountFrom, 0);
        vkCountTo = Min(vkCountTo, vsText.Length - 1);
        if (vkCountTo < 0 || vkCountTo >= vsText.Length - 1)
        {
            var i = Max(vkCountFrom, 0);
            while (true)
            {
                i = vsText.IndexOf(vsBit, i, StringComparison.Ordinal);
                if (i < 0) break;
                // After a counted hit the search jumps past the whole bit, which is what makes the
                // count non-overlapping; a rejected hit advances only one character so a later
                // overlapping match can still be found.
                if (!vbOnlyFullWords)
                {
                    iCount++;
                    i += vsBit.Length;
                }
                else if (i >= 1 && !char.IsSeparator(vsText[i - 1]))
                {
                    i++;
                }
                else if (i + vsBit.Length < vsText.Length && !char.IsSeparator(vsText[i + vsBit.Length]))
                {
                    i++;
                }
                else
                {
                    iCount++;
                    i += vsBit.Length;
                }
            }
        }
        else
        {
            var i = Max(vkCountFrom, 0);
            // jEnde is the last start index at which the bit still ends inside the range, e.g.
            // range end 9 and a three-character bit give 7.
            var jEnde = vkCountTo + 1 - vsBit.Length;
            while (i <= jEnde)
            {
                var bLoopContinue = false;
                // Compares the bit character by character at i; the first mismatch advances i by
                // one and ends this attempt.
                for (int j = 0, loopTo = vsBit.Length - 1; j <= loopTo; j++)
                {
                    if (vsText[i + j] != vsBit[j])
                    {
                        i++;
                        bLoopContinue = true;
                        break;
                    }
                }
                if (!bLoopContinue)
                {
                    if (!vbOnlyFullWords)
                    {
                        iCount++;
                        i += vsBit.Length;
                    }
                    else if (i >= 1 && !char.IsSeparator(vsText[i - 1]))
                    {
                        i++;
                    }
                    else if (i + vsBit.Length < vsText.Length && !char.IsSeparator(vsText[i + vsBit.Length]))
                    {
                        i++;
                    }
                    else
                    {
                        iCount++;
                        i += vsBit.Length;
                    }
                }
            }
        }
        return iCount;
    }

    /// <summary>
    /// Checks only that every character is one of the seven numeral letters, in either case; order
    /// is not checked, so "IIII" or "VX" also pass.
    /// </summary>
    internal static bool IsRoman(string vsRoman)
    {
        if (string.IsNullOrEmpty(vsRoman)) return false;
        var bValid = true;
        foreach (var Ch in vsRoman)
        {
            switch (char.ToUpper(Ch))
            {
                case 'I':
                case 'V':
                case 'X':
                case 'L':
                case 'C':
                case 'D':
                case 'M':
                    {
                        break;
                    }

                default:
                    {
                        bValid = false;
                        break;
                    }
            }
        }
        return bValid;
    }

    /// <summary>
    /// Scans from the right, subtracting a value smaller than the one to its right and adding
    /// otherwise: "XIV" goes +5, -1, +10 for 14. A character outside the numerals is reported and
    /// counted as 0.
    /// </summary>
    internal static int DecimalOfRoman(string vsRoman)
    {
        if (string.IsNullOrEmpty(vsRoman)) return 0;
        var viDecimal = 0;
        var PrevValue = 0;
        for (int i = vsRoman.Length - 1; i >= 0; i -= 1)
        {
            int Value;
            switch (char.ToUpper(vsRoman[i]))
            {
                case 'I':
                    {
                        Value = 1;
                        break;
                    }

                case 'V':
                    {
                        Value = 5;
                        break;
                    }

                case 'X':
                    {
                        Value = 10;
                        break;
                    }

                case 'L':
                    {
                        Value = 50;
                        break;
                    }

                case 'C':
                    {
                        Value = 100;
                        break;
                    }

                case 'D':
                    {
                        Value = 500;
                        break;
                    }

                case 'M':
                    {
                        Value = 1000;
                        break;
                    }

                default:
                    {
                        gM.UnexpectedCase("");
                        Value = 0;
                        break;
                    }
            }
            // Comparing with the previous value read, not with a running total, is what turns the
            // "I" of "IV" into a subtraction.
            if (Value < PrevValue)
                viDecimal -= Value;
            else
                viDecimal += Value;
            PrevValue = Value;
        }
        return viDecimal;
    }

    /// <summary>
    /// Sorts the list in place, ascending; with vbRemoveTwins duplicates are squeezed out in the
    /// same list, so [3, 1, 3, 2] becomes [1, 2, 3], and vbMinimizeArray then trims unused
    /// capacity.
    /// </summary>
    internal static void SortIntArray(List<int> vValues, bool vbRemoveTwins = false, bool vbMinimizeArray = false)
    {
        if (vValues is null) return;

        if (vValues.Count <= 1)
        {
            if (vbMinimizeArray) vValues.TrimExcess();
            return;
        }

        vValues.Sort();
        if (vbRemoveTwins)
        {
            // Because the list is sorted, equal values sit next to each other, so comparing with
            // the previous kept value finds every duplicate in one pass; iDest is the next free
            // slot.
            var PrevValue = vValues[0];
            var iDest = 1;
            for (int iRead = 1, loopTo = vValues.Count - 1; iRead <= loopTo; iRead++)
            {
                var Value = vValues[iRead];
                if (Value != PrevValue)
                {
                    vValues[iDest] = Value; // write value to the next free location
                    iDest++;
                    PrevValue = Value;
                }
            }
            // The slots after the last kept value hold stale entries and are removed in one
            // RemoveRange call.
            if (iDest < vValues.Count)
            {
                var jCount = vValues.Count - iDest;
                vValues.RemoveRange(iDest, jCount);
            }
        }
        if (vbMinimizeArray) vValues.TrimExcess();
    }

    private class cCompareByIntValue : System.Collections.Generic.IComparer<int> {
        public int Compare(int x, int y) {
            if (x < y) return -1;
            if (x > y) return 1;
            return 0;
        }
    }

    /// <summary>
    /// Both lists must be sorted ascending; the merge walk counts values present in both, pairing
    /// duplicates one to one, so [1, 2, 2, 5] and [2, 2, 3, 5] give 3. An empty list gives 0.
    /// </summary>
    internal static int SortedIntArraysMatchCount(List<int> vValues1, List<int> vValues2)
    {
        if (vValues1.Count == 0) return 0;
        if (vValues2.Count == 0) return 0;

        var MatchCount = 0;
        var i = 0;
        var j = 0;
        var iValue1 = vValues1[i];
        var iValue2 = vValues2[j];
        while (true)
        {
            // The smaller current value cannot occur in the other list from here on, so only its
            // index advances; the walk stops when either list is used up.
            if (iValue1 < iValue2)
            {
                i++;
                if (i == vValues1.Count) return MatchCount;
                iValue1 = vValues1[i];
            }
            else if (iValue2 < iValue1)
            {
                j++;
                if (j == vValues2.Count) return MatchCount;
                iValue2 = vValues2[j];
            }
            else
            {
                MatchCount++;
                i++;
                if (i == vValues1.Count) return MatchCount;
                iValue1 = vValues1[i];
                j++;
                if (j == vValues2.Count) return MatchCount;
                iValue2 = vValues2[j];
            }
        }
    }

    internal static void SortStrArray_UNUSED(string[] vsText, System.Globalization.CompareOptions vOptions = CompareOptions.None, System.Globalization.CultureInfo vCulture = null)
    {
        cSort<string>.Sort(vsText, 0, vsText.Length, new cCompareByStrValue_UNUSED(vCulture, vOptions), null, 0d, 100d);
    }

    private class cCompareByStrValue_UNUSED : System.Collections.Generic.IComparer<string>
    {
        internal const bool mbSORT_BY_CPM = false;
        private CultureInfo mCulture;
        private CompareOptions mOptions;

        internal cCompareByStrValue_UNUSED(CultureInfo vCulture, CompareOptions vOptions)
        {
            // A null culture falls back to the current culture, and the comparer defers to that
            // culture's CompareInfo with the given options.
            mCulture = vCulture ?? CultureInfo.CurrentCulture;
            mOptions = vOptions;
        }

        public int Compare(string x, string y)
        {
            return mCulture.CompareInfo.Compare(x, y, mOptions);
        }
    }

    /// <summary>
    /// char.IsNumber also accepts characters such as superscript digits and fractions, and a sign
    /// is not allowed, so "-5" gives false; StrConsistsOfDigits uses the stricter char.IsDigit.
    /// </summary>
    internal static bool StrIsInt(string vsText)
    {
        if (string.IsNullOrEmpty(vsText)) return false;

        foreach (var Char in vsText)
        {
            if (!char.IsNumber(Char))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Result of FirstInstr and FirstInstrRev: the bit that was found and its start index, where -1
    /// means nothing was found.
    /// </summary>
    internal class cInstrResult
    {
        internal string msText;

        internal int mkStart;

        internal cInstrResult(string vsText, int vkStart)
        {
            msText = vsText;
            mkStart = vkStart;
        }

        internal bool Found
        {
            get
            {
                return mkStart >= 0;
            }
        }

        /// <summary>
        /// Index just after the found bit, where a following search can start; with an empty bit it
        /// equals the start.
        /// </summary>
        internal int NextChar
        {
            get
            {
                if (!string.IsNullOrEmpty(msText))
                    return mkStart + msText.Length;
                else
                    return mkStart;
            }
        }
    }

    /// <summary>
    /// Searches for every bit from vkStart and keeps the earliest hit; on a tie the bit listed
    /// first wins because only a strictly smaller position replaces it, so in "x&lt;b&gt;y" the
    /// bits "&lt;" and "&lt;b" both hit at 1 and "&lt;" is returned.
    /// </summary>
    internal static cInstrResult FirstInstr(int vkStart, string vsText, string[] vsBit)
    {
        if (vsBit is null || vsBit.Length == 0 || string.IsNullOrEmpty(vsText)) return new cInstrResult("", -1);

        // Starting exactly at the text length finds nothing but is an allowed position; only a
        // start beyond the length is reported as unexpected.
        if (vkStart >= vsText.Length)
        {
            if (vkStart > vsText.Length) gM.UnexpectedCase("");
            return new cInstrResult("", -1);
        }
        var nMinPos = int.MaxValue;
        var sSelBit = "";
        foreach (var sBit in vsBit)
        {
            var iPos = vsText.IndexOf(sBit, vkStart, StringComparison.Ordinal);
            if (iPos >= 0 && iPos < nMinPos)
            {
                nMinPos = iPos;
                sSelBit = sBit;
            }
        }
        if (nMinPos == int.MaxValue) return new cInstrResult("", -1); // nicht gefunden
        return new cInstrResult(sSelBit, nMinPos);
    }

    internal static cInstrResult FirstInstr(string vsText, string[] vsBits) { return FirstInstr(0, vsText, vsBits); }

    /// <summary>
    /// Backward counterpart of FirstInstr: LastIndexOf searches each bit from vkStart toward the
    /// start and the hit with the greatest index wins, ties going to the bit listed first.
    /// </summary>
    internal static cInstrResult FirstInstrRev(string vsText, string[] vsBits, int vkStart = -1)
    {
        var iMaxPos = int.MinValue;
        var sSelBit = "";
        foreach (var sBit in vsBits)
        {
            var iPos = vsText.LastIndexOf(sBit, vkStart, StringComparison.Ordinal);
            if (iPos >= 0 && iPos > iMaxPos)
            {
                iMaxPos = iPos;
                sSelBit = sBit;
            }
        }
        if (iMaxPos == int.MinValue) return new cInstrResult("", -1); // nicht gefunden
        return new cInstrResult(sSelBit, iMaxPos);
    }

    /// <summary>
    /// Strips a trailing code marker built from '§': a trailing "§§§§" or "§§" is removed as such,
    /// and a text ending in a single '§' is cut at the previous '§' when at least two characters
    /// lie between them, so "Save§S§" becomes "Save".
    /// </summary>
    static string Ty_ForOtherProjects_UNUSED(string vsTextWithCode)
    {
        if (string.IsNullOrEmpty(vsTextWithCode)) return "";
        if (StrEndsWithB(vsTextWithCode, "§§§§"))
            return vsTextWithCode.Substring(0, vsTextWithCode.Length - 4);
        else if (StrEndsWithB(vsTextWithCode, "§§"))
            return vsTextWithCode.Substring(0, vsTextWithCode.Length - 2);
        else if (vsTextWithCode.Length < 3)
            return vsTextWithCode;
        else if (!StrEndsWithB(vsTextWithCode, "§"))
            return vsTextWithCode;
        else
        {
            var Pos = vsTextWithCode.LastIndexOf("§", vsTextWithCode.Length - 2, StringComparison.Ordinal);
            if (Pos < 0 || vsTextWithCode.Length - Pos - 1 < 2) // there is the short version of the text without code, containing only a single "§"
                return vsTextWithCode;
            else
                return vsTextWithCode.Substring(0, Pos);
        }
    }

    /// <summary>
    /// Shows a message box titled with the program name, adding the description when one is given.
    /// </summary>
    internal static void UnexpectedCase_FOR_OTHER_PROJECTS_UNUSED(cUI vUI, string vsWhatIsUnexpected = "")
    {
        if (string.IsNullOrEmpty(vsWhatIsUnexpected))
            vUI.MsgBoxWithProgramTitle(cUI.NoRes("Unerwarteter Fall!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        else
            vUI.MsgBoxWithProgramTitle(Tx(cUI.NoRes("Unerwarteter Fall: ~1!"), [vsWhatIsUnexpected]), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// Each test is an inclusive range of UTF-16 code units; characters outside the Basic
    /// Multilingual Plane arrive as surrogate halves and fall in none of the ranges.
    /// </summary>
    internal static bool CharIsEastAsian(char vaChar)
    {
        var Ch = (int)vaChar;
        if (NumIsWithin(Ch, 0x1100, 0x11FF)) return true;
        if (NumIsWithin(Ch, 0x2E80, 0x2EFF)) return true;
        if (NumIsWithin(Ch, 0x2F00, 0x2FDF)) return true;
        if (NumIsWithin(Ch, 0x2FF0, 0x2FFF)) return true;
        if (NumIsWithin(Ch, 0x3040, 0x309F)) return true;
        if (NumIsWithin(Ch, 0x30A0, 0x30FF)) return true;
        if (NumIsWithin(Ch, 0x3100, 0x312F)) return true;
        if (NumIsWithin(Ch, 0x3130, 0x318F)) return true;
        if (NumIsWithin(Ch, 0x3190, 0x319F)) return true;
        if (NumIsWithin(Ch, 0x31A0, 0x31BF)) return true;
        if (NumIsWithin(Ch, 0x31C0, 0x31EF)) return true;
        if (NumIsWithin(Ch, 0x31F0, 0x31FF)) return true;
        if (NumIsWithin(Ch, 0x3400, 0x4DBF)) return true;
        if (NumIsWithin(Ch, 0x4E00, 0x9FCF)) return true;
        if (NumIsWithin(Ch, 0xA000, 0xA48F)) return true;
        if (NumIsWithin(Ch, 0xA490, 0xA4CF)) return true;
        if (NumIsWithin(Ch, 0xAC00, 0xD7AF)) return true;
        if (NumIsWithin(Ch, 0xF900, 0xFAFF)) return true;
        if (NumIsWithin(Ch, 0xFF00, 0xFFEF)) return true;
        return false;
    }

    /// <summary>
    /// Inclusive on both ends: (5, 5, 9) and (9, 5, 9) are true.
    /// </summary>
    internal static bool NumIsWithin(int viNum, int viMin, int viMax)
    {
        if (viNum < viMin) return false;
        if (viNum > viMax) return false;
        return true;
    }

    /// <summary>
    /// Compares single UTF-16 code units against fixed inclusive ranges and three single codes;
    /// everything else, including surrogate halves, gives false.
    /// </summary>
    internal static bool CharIsRightToLeft(char vaChar)
    {
        var Ch = (int)vaChar;
        if (NumIsWithin(Ch, 0x05B0, 0x05C3)) return true;
        if (NumIsWithin(Ch, 0x05D0, 0x05EA)) return true;
        if (NumIsWithin(Ch, 0x05F0, 0x05F4)) return true;
        if (Ch == 0x060C || Ch == 0x061C || Ch == 0x061F) return true;
        if (NumIsWithin(Ch, 0x0621, 0x063A)) return true;
        if (NumIsWithin(Ch, 0x0640, 0x0655)) return true;
        if (NumIsWithin(Ch, 0x0660, 0x06ED)) return true;
        if (NumIsWithin(Ch, 0x06F0, 0x06FE)) return true;
        return false;
    }

    internal static bool CharIsDiacritical(char vaChar)
    {
        var Ch = (int)vaChar;
        // The listed codes match directly; the range tests below cover the remaining marks the
        // method accepts.
        switch (Ch)
        {
            case 0xB8: // cedilla
            case 0x00300: // grave accent
            case 0x00301: // acute accent
            case 0x00303: // tilde
            case 0x00309: // hook above
            case 0x00323: // dot below
                {
                    return true;
                }
        }
        if (NumIsWithin(Ch, 0x05B0, 0x05BD) || NumIsWithin(Ch, 0x05C1, 0x05C2))
            return true; // Hebrew
        if (NumIsWithin(Ch, 0x064B, 0x0655) || Ch == 0x0670 || Ch == 0x0674)
            return true; // Arabic
        if (NumIsWithin(Ch, 0x06D8, 0x06DC) || NumIsWithin(Ch, 0x06DF, 0x06E8) || NumIsWithin(Ch, 0x06EA, 0x06ED) || Ch == 0x06F0)
            return true; // Farsi
        // Inside this block, any character that is not a letter, digit, punctuation, number,
        // separator, symbol, surrogate or white space counts as diacritical, which leaves the
        // combining marks.
        if (NumIsWithin(Ch, 0x0900, 0x097F))
        {
            if (char.IsLetterOrDigit(vaChar)) return false;
            if (char.IsPunctuation(vaChar)) return false;
            if (char.IsNumber(vaChar)) return false;
            if (char.IsSeparator(vaChar)) return false;
            if (char.IsSymbol(vaChar)) return false;
            if (char.IsHighSurrogate(vaChar)) return false;
            if (char.IsLowSurrogate(vaChar)) return false;
            if (char.IsWhiteSpace(vaChar)) return false;
            return true;
        }
        if (NumIsWithin(Ch, 0xF00F, 0xF030))
            return true;
        return false;
    }

    /// <summary>
    /// 0 and the OLE zero date both give 0; any other day number is converted to a DateTime and
    /// packed with ToBinary, so DataDtmHex can read the result.
    /// </summary>
    internal static long LngOfDateSng(float vfDateTime)
    {
        if (vfDateTime == 0f) return 0L;
        var ObjDate = FromOADate(vfDateTime);
        if (ObjDate == mtDTM_MIN_VALUE)
            return 0L;
        else
            return ObjDate.ToBinary();
    }

    /// <summary>
    /// A character's index in this string is its 6-bit value, so IndexOf decodes it, and IndexOf
    /// returns -1 for the padding '=', which the decoder uses to detect the end.
    /// </summary>
    const string msBASE64_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

    /// <summary>
    /// Decodes standard Base64 into bytes. Characters outside the alphabet are dropped by default;
    /// a misplaced pad or a length that is not a multiple of four is reported, and null is returned
    /// for empty input or a misplaced pad.
    /// </summary>
    internal static byte[] ByteArrayOfBase64(string vsBase64, bool vbRemoveOtherChars = true)
    {
        if (string.IsNullOrEmpty(vsBase64)) return null;

        // Check and remove characters outside the Base64 alphabet --------------------------

        System.Text.StringBuilder B64Builder = null;
        if (vbRemoveOtherChars) B64Builder = new System.Text.StringBuilder(vsBase64.Length);
        var bValidConstituents = false;

        if (Confirm(true))
        {
            // With removal on, alphabet characters and '=' are copied and all others dropped; with
            // removal off, any other character sets bValidConstituents, which makes the method
            // report and return null.
            foreach (var Char in vsBase64)
            {
                var Code = (int)Char;
                if (NumIsWithin(Code, 65, 90) || NumIsWithin(Code, 97, 122) || NumIsWithin(Code, 48, 57) || Code == 43 || Code == 47 || Code == 61) // A-Z or a-z or 0-9 or + or / or =
                {
                    if (vbRemoveOtherChars) B64Builder.Append(Char);
                }
                else
                {
                    if (!vbRemoveOtherChars) bValidConstituents = true;
                }
            }
        }
        else
        {
            foreach (var Char in vsBase64)
            {
                if (StrContains(msBASE64_CHARS, Char))
                {
                    if (vbRemoveOtherChars) B64Builder.Append(Char);
                }
                else if (Char== maBASE64_FILL)
                {
                    if (vbRemoveOtherChars) B64Builder.Append(Char);
                }
                else
                {
                    if (!vbRemoveOtherChars) bValidConstituents = true;
                }
            }
        }
        if (bValidConstituents)
        {
            gM.UnexpectedCase("");
            return null;
        }

        if (vbRemoveOtherChars)
        {
            vsBase64 = B64Builder.ToString();
            if (string.IsNullOrEmpty(vsBase64)) return null;
        }

        // The first '=' must sit in one of the last two positions; an earlier pad means the data
        // is cut or corrupt, so null is returned.
        var FillCharPos = vsBase64.IndexOf(maBASE64_FILL);
        if (FillCharPos >= 0 && FillCharPos < vsBase64.Length - 2)
        {
            gM.UnexpectedCase("");
            return null;
        }

        // A length that is not a multiple of four is reported, then padded with '=' so each group
        // still has four characters, e.g. "QUI" becomes "QUI=".
        if (vsBase64.Length % 4 != 0)
        {
            gM.UnexpectedCase("");
            vsBase64 = vsBase64 + new string(maBASE64_FILL, 4 - vsBase64.Length % 4);
        }

        // Parse -----------------------------------------------------------------------------

        byte[] yBytes = null;
        // Each four characters give three bytes, less one per trailing '=', so "QUI=" gives an
        // array of 2 bytes and a "==" ending gives 1 byte for its last group.
        if (StrEndsWithB(vsBase64, maBASE64_FILL + maBASE64_FILL.ToString()))
            yBytes = new byte[DivFloor(vsBase64.Length, 4) * 3 - 3 + 1];
        else if (StrEndsWithB(vsBase64, maBASE64_FILL.ToString()))
            yBytes = new byte[DivFloor(vsBase64.Length, 4) * 3 - 2 + 1];
        else
            yBytes = new byte[DivFloor(vsBase64.Length, 4) * 3];

        int iWriteByte = 0;
        for (int iReadChar = 0, loopTo = vsBase64.Length - 1; iReadChar <= loopTo; iReadChar += 4)
        {
            var iDec1 = msBASE64_CHARS.IndexOf(vsBase64[iReadChar]);
            var iDec2 = msBASE64_CHARS.IndexOf(vsBase64[iReadChar + 1]);
            var iDec3 = msBASE64_CHARS.IndexOf(vsBase64[iReadChar + 2]);
            var iDec4 = msBASE64_CHARS.IndexOf(vsBase64[iReadChar + 3]);
            // The first byte is the six bits of the first character followed by the top two bits
            // of the second: indices 16 and 20 give 16 * 4 + 20 / 16 = 65.
            yBytes[iWriteByte] = (byte)(iDec1 * 4 + DivFloor(iDec2, 16)); // |iDec1|iDec1|iDec1|iDec1|iDec1|iDec1|iDec2|iDec2 --> |iDec1|iDec1|iDec1|iDec1|iDec1|iDec1| (+ |iDec2|iDec2| --> y0)
            iWriteByte++;
            // A third index of -1 means '=' was read, so the group ends after one byte; likewise a
            // fourth index of -1 ends it after two. With indices 16, 20 and 8 the second byte is
            // (20 & 15) * 16 + 8 / 4 = 66.
            if (iDec3 >= 0)
            {
                yBytes[iWriteByte] = (byte)((iDec2 & 15) * 16 + DivFloor(iDec3, 4)); // |iDec2|iDec2|iDec2|iDec2|iDec3|iDec3|iDec3|iDec3 --> |iDec2|iDec2|iDec2|iDec2| (+ |iDec3|iDec3|iDec3|iDec3| --> y1)
                iWriteByte++;
                if (iDec4 >= 0)
                {
                    yBytes[iWriteByte] = (byte)((iDec3 & 3) * 64 + iDec4); // |iDec3|iDec3|iDec4|iDec4|iDec4|iDec4|iDec4|iDec4 --> |iDec3|iDec3| (+ |iDec4|iDec4|iDec4|iDec4|iDec4|iDec4| --> y2)
                    iWriteByte++;
                }
                else if (iWriteByte < yBytes.Length)
                    gM.UnexpectedCase(""); // Fill found first and iDec3 valid?
            }
            else
            if (iWriteByte < yBytes.Length) gM.UnexpectedCase(""); // the third encoded byte must follow the second ...
        }
        // The written count must equal the array size computed from the padding; a mismatch is
        // reported but the array is still returned.
        if (iWriteByte != yBytes.Length) gM.UnexpectedCase(""); // must be equal ...
        return yBytes;
    }

    /// <summary>
    /// Encodes each group of three bytes as four alphabet characters; a last group of one or two
    /// bytes is filled with zero bits and its unused output positions become '='. Null or empty
    /// input gives "".
    /// </summary>
    internal static string Base64OfByteArray(byte[] vbyt)
    {
        if (vbyt is null || vbyt.Length == 0) return "";
        var B64Builder = new System.Text.StringBuilder();
        for (int iStart = 0, loopTo = vbyt.Length - 1; iStart <= loopTo; iStart += 3)
        {
            var y0 = vbyt[iStart];
            int y1, y2;
            // Missing bytes of a short last group are taken as 0 so the shifts below still work;
            // the '=' appended later marks them as absent.
            if (iStart + 2 < vbyt.Length)
            {
                y1 = vbyt[iStart + 1];
                y2 = vbyt[iStart + 2];
            }
            else if (iStart + 1 < vbyt.Length)
            {
                y1 = vbyt[iStart + 1]; // Note that y1 is weighted differently ...
                y2 = 0;
            }
            else
            {
                y1 = 0;
                y2 = 0;
            }

            // Splits 24 bits into four 6-bit indices: for bytes 65 and 66, Enc0 = 65 / 4 = 16,
            // Enc1 = (65 & 3) * 16 + 66 / 16 = 20 and Enc2 = (66 & 15) * 4 = 8, so the output is
            // the characters at 16, 20 and 8 followed by '='.
            var Enc0 = DivFloor((int)y0, 4); // |y0|y0|y0|y0|y0|y0|y0|y0| = 3*8 Bits -> |Enc0|Enc0|Enc0|Enc0|Enc0|Enc0|z0|z0|
            var Enc1 = (y0 & 3) * 16 + DivFloor(y1, 16); // |z0|z0|y1|y1|y1|y1|y1|y1| = 1*2 Bits (of z0) + 2*8 Bits -> |Enc1|Enc1|Enc1|Enc1|Enc1|Enc1|z0|z0|
            var Enc2 = (y1 & 15) * 4 + DivFloor(y2, 64); // |z1|z1|z1|z1|y2|y2|y2|y2| = 4*2 Bits (of z1) + 2*4 Bits (of y2) -> |Enc2|Enc2|Enc2|Enc2|Enc2|Enc2|z1|z1|
            var Enc3 = y2 & 63; // |z2|z2|z2|z2|z2|z2|z2|z2| = 6*2 Bits (of z1) -> |Enc3|Enc3|Enc3|Enc3|Enc3|Enc3|z1|z1|
            B64Builder.Append(msBASE64_CHARS[Enc0]);
            B64Builder.Append(msBASE64_CHARS[Enc1]);
            if (iStart + 2 < vbyt.Length)
            {
                B64Builder.Append(msBASE64_CHARS[Enc2]);
                B64Builder.Append(msBASE64_CHARS[Enc3]);
            }
            else if (iStart + 1 < vbyt.Length)
            {
                B64Builder.Append(msBASE64_CHARS[Enc2]);
                B64Builder.Append(maBASE64_FILL);
            }
            else
            {
                B64Builder.Append(maBASE64_FILL);
                B64Builder.Append(maBASE64_FILL);
            }
        }
        return B64Builder.ToString();
    }

    /// <summary>
    /// An empty character set gives false, and otherwise empty text gives true, since it holds no
    /// character outside the set.
    /// </summary>
    internal static bool StrConsistsOfChars(string vsText, string vsChars)
    {
        if (string.IsNullOrEmpty(vsChars)) return false;
        if (string.IsNullOrEmpty(vsText)) return true;
        foreach (var Char in vsText)
        {
            if (!StrContains(vsChars, Char)) return false;
        }
        return true;
    }

    /// <summary>
    /// Uses char.IsDigit, so only decimal digits of any script pass; null or empty text gives
    /// false.
    /// </summary>
    internal static bool StrConsistsOfDigits(string vsText)
    {
        if (string.IsNullOrEmpty(vsText)) return false;
        foreach (var Char in vsText)
        {
            if (!char.IsDigit(Char)) return false;
        }
        return true;
    }

    internal static bool StrConsistsOfLetters_UNUSED(string vsText)
    {
        if (string.IsNullOrEmpty(vsText)) return false;
        foreach (var Char in vsText)
        {
            if (!char.IsLetter(Char)) return false;
        }
        return true;
    }

    /// <summary>
    /// Replaces "~1" with the first bit, "~2" with the second and so on, in that order: Tx("~1 of
    /// ~2", "3", "5") gives "3 of 5". Placeholders without a bit stay in the text.
    /// </summary>
    public static string Tx(string vsText, params string[] vsTextBit)
    {
        for (int jReplace = 0, loopTo = vsTextBit.GetUpperBound(0); jReplace <= loopTo; jReplace++)
        {
            vsText = SReplace(vsText, "~" + DataStr(jReplace + 1), vsTextBit[jReplace], false);
        }
        return vsText;
    }

    internal static string Ty_FOR_NEW_PROJECTS_UNUSED(string vsText)
    {
        return vsText;
    }

    internal static void UnexpectedCase_FOR_NEW_PROJECTS_UNUSED(cUI vUI,string vsWhatIsUnexpected = "")
    {
        if (string.IsNullOrEmpty(vsWhatIsUnexpected))
            vUI.MsgBoxWithProgramTitle("Unerwarteter Fall!", cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        else
            vUI.MsgBoxWithProgramTitle(Tx("Unerwarteter Fall: ~1!", vsWhatIsUnexpected), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// The result of a Load: 0 when the file was read fine.
    /// </summary>
    public enum nReadResult
    {
        OK = 0
    }

    public const string msEMPTY = "";

    /// <summary>
    /// UseDefault tells BlnOfTri to take the caller's default; True is -1 and False 0.
    /// </summary>
    public enum nTriState
    {
        UseDefault = -2,
        True = -1,
        False = 0
    }

    /// <summary>
    /// UseDefault, and any value that is neither True nor False, returns vbValueIfUseDefault.
    /// </summary>
    public static bool BlnOfTri(nTriState vtriValue, bool vbValueIfUseDefault)
    {
        switch (vtriValue)
        {
            case nTriState.True:
                {
                    return true;
                }

            case nTriState.False:
                {
                    return false;
                }

            default:
                {
                    return vbValueIfUseDefault;
                }
        }
    }

    public static nTriState TriOfBln(bool vbValue)
    {
        if (vbValue)
            return nTriState.True;
        else
            return nTriState.False;
    }

    /// <summary>
    /// Null on either side gives false, even if both are null; otherwise the lengths and every byte
    /// must match.
    /// </summary>
    internal static bool BytArraysAreEqual(byte[] vy1, byte[] vy2)
    {
        if (vy1 is null || vy2 is null) return false;
        if (vy1.Length != vy2.Length) return false;
        for (int i = 0, loopTo = vy1.Length - 1; i <= loopTo; i++)
        {
            if (vy1[i] != vy2[i]) return false;
        }
        return true;
    }

    /// <summary>
    /// True when vy2 occurs in vy1 starting at vjStart1; a start so late that vy2 would run past
    /// the end of vy1 gives false.
    /// </summary>
    internal static bool BytArrayContainsAt(byte[] vy1, int vjStart1, byte[] vy2)
    {
        if (vy1 is null || vy2 is null) return false;
        if (vy1.Length < vjStart1 + vy2.Length) return false;
        for (int i = 0, loopTo = vy2.Length - 1; i <= loopTo; i++)
        {
            if (vy1[vjStart1 + i] != vy2[i]) return false;
        }
        return true;
    }

    /// <summary>
    /// Removes the prefix as long as it still leads the text: ("xxxab", "x") gives "ab". The
    /// empty-prefix check is needed because an empty prefix always matches and the loop would never
    /// end.
    /// </summary>
    internal static string NoPrefixBLoop(string vsText, string vsBegin)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (string.IsNullOrEmpty(vsBegin)) return vsText;
        while (StrBeginsWithB(vsText, vsBegin)) vsText = vsText.Substring(vsBegin.Length);
        return vsText;
    }

    /// <summary>
    /// Removes the suffix repeatedly, e.g. ("a...", ".") gives "a"; an empty suffix returns at once
    /// for the same reason as NoPrefixBLoop.
    /// </summary>
    internal static string NoSuffixBLoop(string vsText, string vsEnd)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (string.IsNullOrEmpty(vsEnd)) return vsText;
        while (StrEndsWithB(vsText, vsEnd)) vsText = vsText.Substring(0, vsText.Length - vsEnd.Length);
        return vsText;
    }

    /// <summary>
    /// True when the ';' at vkChar closes a character reference that starts with '&amp;':
    /// "&amp;amp;" and "&amp;#38;" pass, while "&amp;38;" fails because digits alone are not
    /// enough.
    /// </summary>
    internal static bool SemicolonIsEndOfIsoChar(string vsLine, int vkChar)
    {
        if (string.IsNullOrEmpty(vsLine)) return false;
        if (vkChar < 2) return false;
        if (vkChar >= vsLine.Length) return false;
        if (vsLine[vkChar] != maFONT_SEP) return false;
        var bNumberFound = false;
        // Walks left over digits, letters and '#'; only a letter or '#' sets bNumberFound, and the
        // walk stops at the first other character, which must then be '&'.
        while (vkChar > 0)
        {
            vkChar--;
            var Char = vsLine[vkChar];
            if (Char== '#' || char.IsLetter(Char))
                bNumberFound = true;
            else if (!char.IsDigit(Char)) break;
        }
        if (!bNumberFound) return false;
        return vsLine[vkChar] == '&';
    }

    /// <summary>
    /// The brackets may come in either order: (5, 10, 2, true) tests 2 to 10 and gives true. Equal
    /// brackets contain only that value when inclusive and nothing when exclusive.
    /// </summary>
    public static bool IntervalContains(int viValue, int viBracket1, int viBracket2, bool vbInclude1And2)
    {
        if (viBracket1 < viBracket2) // |---->|
        {
            if (vbInclude1And2)
                return viValue >= viBracket1 && viValue <= viBracket2;
            else
                return viValue > viBracket1 && viValue < viBracket2;
        }
        else // |<----|
        {
            if (vbInclude1And2)
                return viValue >= viBracket2 && viValue <= viBracket1;
            else
                return viValue > viBracket2 && viValue < viBracket1;
        }
    }

    public static bool IntervalContains(long vlValue, long vlBracket1, long vlBracket2, bool vbInclude1And2)
    {
        if (vlBracket1 < vlBracket2) // |---->|
        {
            if (vbInclude1And2)
                return vlValue >= vlBracket1 && vlValue <= vlBracket2;
            else
                return vlValue > vlBracket1 && vlValue < vlBracket2;
        }
        else // |<----|
        {
            if (vbInclude1And2)
                return vlValue >= vlBracket2 && vlValue <= vlBracket1;
            else
                return vlValue > vlBracket2 && vlValue < vlBracket1;
        }
    }

    public static bool IntervalContains(double vdValue, double vdBracket1, double vdBracket2, bool vbInclude1And2)
    {
        if (vdBracket1 < vdBracket2) // |---->|
        {
            if (vbInclude1And2)
                return vdValue >= vdBracket1 && vdValue <= vdBracket2;
            else
                return vdValue > vdBracket1 && vdValue < vdBracket2;
        }
        else // |<----|
        {
            if (vbInclude1And2)
                return vdValue >= vdBracket2 && vdValue <= vdBracket1;
            else
                return vdValue > vdBracket2 && vdValue < vdBracket1;
        }
    }

    /// <summary>
    /// Counts leading copies of the character: "  ab " gives 2 with the default space.
    /// </summary>
    internal static int CharCountLeft(string vsText, char vaChar = ' ')
    {
        if (string.IsNullOrEmpty(vsText)) return 0;
        var iCountLeft = 0;
        while (iCountLeft < vsText.Length && vsText[iCountLeft] == vaChar) iCountLeft++;
        return iCountLeft;
    }

    /// <summary>
    /// Counts trailing copies: "  ab " gives 1, and a text made only of the character returns its
    /// full length because the index ends at -1.
    /// </summary>
    internal static int CharCountRight(string vsText, char vaChar = ' ')
    {
        if (string.IsNullOrEmpty(vsText)) return 0;
        var iCountRight = vsText.Length - 1;
        while (iCountRight >= 0 && vsText[iCountRight] == vaChar) iCountRight -= 1;
        return vsText.Length - 1 - iCountRight;
    }

    /// <summary>
    /// Estimates colour variety as distinct sampled colours divided by samples taken, so the result
    /// lies between 0 and 1, with values near 1 for photographs and small values for flat graphics.
    /// Only about viTestPixels pixels are read.
    /// </summary>
    internal static double BitmapColorQuota(Drawing.Bitmap vbmpBitmap, int viTestPixels = 10000)
    {
        if (vbmpBitmap is null) return 0d;
        if (vbmpBitmap.Width * vbmpBitmap.Height <= 0) return 0;
        // The stride is the square root of pixels per test pixel, at least 1: a 1000 x 800 bitmap
        // gives sqrt(80) rounded to 9, so a grid of 111 x 88 = 9768 pixels is sampled.
        var viFactor = Max(ToInt32(Math.Sqrt((double)(vbmpBitmap.Width * vbmpBitmap.Height) / viTestPixels)), 1);
        var viWidth = DivFloor(vbmpBitmap.Width, viFactor);
        var viHeight = DivFloor(vbmpBitmap.Height, viFactor);
        var Colors = new List<int>(viWidth * viHeight);
        var J = 0;
        for (int i = 1, loopTo = viHeight; i <= loopTo; i++)
        {
            var I = 0;
            for (int jIncr = 1, loopTo1 = viWidth; jIncr <= loopTo1; jIncr++)
            {
                Colors.Add(vbmpBitmap.GetPixel(I, J).ToArgb());
                I += viFactor;
            }
            J += viFactor;
        }
        // After sorting, equal colours are neighbours, so counting value changes counts distinct
        // colours in one pass.
        SortIntArray(Colors);
        var iColRepresentations = 0;
        var iPrevCol = -1;
        foreach (var iCol in Colors)
        {
            if (iCol != iPrevCol)
            {
                iColRepresentations++;
                iPrevCol = iCol;
            }
        }
        Confirm(false); // Mehraufwand hierfür so groß, dass es nicht einmal versuchenswert ist: iMaxRepresentations ~ iWidth * iHeight?
        return iColRepresentations / (double)Colors.Count;
    }

    /// <summary>
    /// Binary mode compares with == (ordinal); otherwise OrdinalIgnoreCase is used. An empty search
    /// text gives false even if the array holds an empty string.
    /// </summary>
    public static bool StrArrayContains(string[] vsArray, string vsFind, bool vbCompareBinary)
    {
        if (vsArray is null || vsArray.Length == 0) return false;
        if (string.IsNullOrEmpty(vsFind)) return false;
        if (vbCompareBinary)
        {
            for (int i = 0, loopTo = vsArray.Length - 1; i <= loopTo; i++)
            {
                if (vsArray[i] == vsFind) return true;
            }
        }
        else
        {
            for (int i = 0, loopTo1 = vsArray.Length - 1; i <= loopTo1; i++)
            {
                if (string.Compare(vsArray[i], vsFind, StringComparison.OrdinalIgnoreCase) == 0) return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the text between vsTagFrom and the next vsTagTo, or with vbFirstTagContOnly false
    /// all such parts joined by vsSeparator: (1, "&lt;b&gt;x&lt;/b&gt; y &lt;b&gt;z&lt;/b&gt;",
    /// "&lt;b&gt;", "&lt;/b&gt;", false, ",") gives "x,z". Empty tags are reported and give "".
    /// </summary>
    internal static string TagCont(int viSearchFrom, string vsText, string vsTagFrom, string vsTagTo, bool vbFirstTagContOnly = true, string vsSeparator = "", bool vbIncludeTagsInResult = false, bool vbIncludeIfEmpty = false)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (string.IsNullOrEmpty(vsTagFrom)) { gM.UnexpectedCase(""); return ""; }
        if (string.IsNullOrEmpty(vsTagTo)) { gM.UnexpectedCase(""); return ""; }
        var ResultBuilder = new System.Text.StringBuilder();
        // viSearchFrom counts from 1, so 1 and any smaller value start at the first character.
        var kSearchStart = Max(viSearchFrom - 1, 0);
        do
        {
            kSearchStart = vsText.IndexOf(vsTagFrom, kSearchStart, StringComparison.Ordinal);
            if (kSearchStart < 0) break;
            kSearchStart += vsTagFrom.Length;
            var kTagToPos = vsText.IndexOf(vsTagTo, kSearchStart, StringComparison.Ordinal);
            if (kTagToPos < 0) break;
            if (StrHasContent(vsSeparator))
            {
                if (ResultBuilder.Length > 0) ResultBuilder.Append(vsSeparator);
            }
            // Empty content is skipped unless vbIncludeIfEmpty is set; with vbIncludeTagsInResult
            // the tags are copied around it.
            if ((kTagToPos > kSearchStart) | vbIncludeIfEmpty)
            {
                if (vbIncludeTagsInResult)
                {
                    ResultBuilder.Append(vsTagFrom);
                    ResultBuilder.Append(vsText.Substring(kSearchStart, kTagToPos - kSearchStart));
                    ResultBuilder.Append(vsTagTo);
                }
                else
                {
                    ResultBuilder.Append(vsText.Substring(kSearchStart, kTagToPos - kSearchStart));
                }
            }
            // The next search starts after the closing tag, so a closing tag is never reused as
            // part of the following pair.
            kSearchStart = kTagToPos + vsTagTo.Length;
        }
        while (kSearchStart < vsText.Length && !vbFirstTagContOnly);
        return ResultBuilder.ToString();
    }

    /// <summary>
    /// Removes each bracket pair with everything between them, keeping the rest in order; an opener
    /// without a later closer is kept with all that follows. Empty brackets are reported and leave
    /// the text unchanged.
    /// </summary>
    internal static string RemoveTagCont(string vsText, string vsBracket1, string vsBracket2)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (string.IsNullOrEmpty(vsBracket1) || string.IsNullOrEmpty(vsBracket2)) { gM.UnexpectedCase(""); return vsText; }
        // Returns the original string at once when no opener occurs, skipping the builder.
        if (!vsText.Contains(vsBracket1)) return vsText;
        var kIndex = 0;
        var ResultBuilder = new System.Text.StringBuilder();
        // Copies the text up to the next opener, then jumps past the matching closer; the loop
        // ends when no opener or no closer is left, or the text is used up.
        do
        {
            var kBracket1Pos = vsText.IndexOf(vsBracket1, kIndex, StringComparison.Ordinal);
            if (kBracket1Pos < 0)
            {
                ResultBuilder.Append(vsText.Substring(kIndex));
                break; // last finding (because no left bracket was found)
            }
            else if (kBracket1Pos > kIndex)
            {
                ResultBuilder.Append(vsText.Substring(kIndex, kBracket1Pos - kIndex));
            }
            var kBracket2Pos = vsText.IndexOf(vsBracket2, kBracket1Pos + vsBracket1.Length, StringComparison.Ordinal);
            if (kBracket2Pos < 0)
            {
                ResultBuilder.Append(vsText.Substring(kBracket1Pos));
                break; // last finding (because no right bracket was found)
            }
            else
            {
                kIndex = kBracket2Pos + vsBracket2.Length;
            }
        }
        while (kIndex < vsText.Length);
        return ResultBuilder.ToString();
    }

    /// <summary>
    /// Character version: "a(b)c(d" with '(' and ')' gives "ac(d", since the second '(' has no
    /// closer.
    /// </summary>
    internal static string RemoveTagCont(string vsText, char vaBracket1, char vaBracket2)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        var kIndex = 0;
        var ResultBuilder = new System.Text.StringBuilder();
        do
        {
            var kBracket1Pos = vsText.IndexOf(vaBracket1, kIndex);
            if (kBracket1Pos < 0)
            {
                ResultBuilder.Append(vsText.Substring(kIndex));
                break; // last finding (because no left bracket was found)
            }
            else if (kBracket1Pos > kIndex)
            {
                ResultBuilder.Append(vsText.Substring(kIndex, kBracket1Pos - kIndex));
            }
            var kBracket2Pos = vsText.IndexOf(vaBracket2, kBracket1Pos + 1);
            if (kBracket2Pos < 0)
            {
                ResultBuilder.Append(vsText.Substring(kBracket1Pos));
                break; // last finding (because no right bracket was found)
            }
            else
            {
                kIndex = kBracket2Pos + 1;
            }
        }
        while (kIndex < vsText.Length);
        return ResultBuilder.ToString();
    }

    /// <summary>
    /// Returns the whole text when it is not longer than viChars, instead of throwing like
    /// Substring.
    /// </summary>
    public static string SecureLeft(string vsText, int viChars)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (vsText.Length <= viChars) return vsText;
        return vsText.Substring(0, viChars);
    }

    public static string NoPrefixB(string vsText, char vaPrefix)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (vsText[0] == vaPrefix)
            return vsText.Substring(1);
        else
            return vsText;
    }

    public static string NoPrefixB(string vsText, string vsPrefix)
    {
        return NoPrefix(vsText, vsPrefix, true);
    }

    internal static string NoPrefixT(string vsText, string vsPrefix)
    {
        return NoPrefix(vsText, vsPrefix, false);
    }

    /// <summary>
    /// Removes the prefix once, exactly or ignoring case depending on vbCompareBinary; empty text
    /// gives "" and an empty prefix leaves the text unchanged.
    /// </summary>
    static string NoPrefix(string vsText, string vsPrefix, bool vbCompareBinary)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (string.IsNullOrEmpty(vsPrefix)) return vsText;
        if (StrBeginsWith(vsText, vsPrefix, vbCompareBinary))
            return vsText.Substring(vsPrefix.Length);
        else
            return vsText;
    }

    internal static string NoSuffixB(string vsText, char vaSuffix)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (vsText[vsText.Length - 1] == vaSuffix)
            return vsText.Substring(0, vsText.Length - 1);
        else
            return vsText;
    }

    internal static string NoSuffixB(string vsText, string vsSuffix)
    {
        return NoSuffix(vsText, vsSuffix, true);
    }

    internal static string NoSuffixT(string vsText, string vsSuffix)
    {
        return NoSuffix(vsText, vsSuffix, false);
    }

    /// <summary>
    /// Same rules as NoPrefix, applied to the end of the text through StrEndsWith.
    /// </summary>
    static string NoSuffix(string vsText, string vsSuffix, bool vbCompareBinary)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (string.IsNullOrEmpty(vsSuffix)) return vsText;
        if (StrEndsWith(vsText, vsSuffix, vbCompareBinary))
            return vsText.Substring(0, vsText.Length - vsSuffix.Length);
        else
            return vsText;
    }

    /// <summary>
    /// Changes the array in place; null elements become "", since NoPrefix returns "" for empty
    /// input.
    /// </summary>
    public static void RemovePrefixesB(string[] vsTexts, string vsPrefix) {
        if (vsTexts is null) return;
        for (int i = 0; i < vsTexts.Length; i++)
            vsTexts[i] = NoPrefix(vsTexts[i], vsPrefix, true);
    }

    public static void RemovePrefixesT(string[] vsTexts, string vsPrefix) {
        if (vsTexts is null) return;
        for (int i = 0; i < vsTexts.Length; i++)
            vsTexts[i] = NoPrefix(vsTexts[i], vsPrefix, false);
    }

    public static string SecureSubstring(string vsText, int vkStart)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        // A start at or beyond the end gives "" instead of an exception.
        if (vkStart >= vsText.Length) return "";
        return vsText.Substring(vkStart);
    }

    public static string SecureSubstring(string vsText, int vkStart, int viLength)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (vkStart >= vsText.Length) return "";
        // A length reaching past the end is cut to the rest of the text: ("abcdef", 4, 10) gives
        // "ef".
        if (vkStart + viLength >= vsText.Length) return vsText.Substring(vkStart);
        return vsText.Substring(vkStart, viLength);
    }

    /// <summary>
    /// Overwrites the single character at vkReplaceAtChar by removing it and inserting the new one;
    /// both branches do the same, and the index must lie inside the text.
    /// </summary>
    internal static string StrReplaceMid(string vsText, int vkReplaceAtChar, char vaReplace)
    {
        var Result = new System.Text.StringBuilder(vsText);
        if (vkReplaceAtChar == 0)
        {
            Result.Remove(0, 1);
            Result.Insert(0, vaReplace);
        }
        else
        {
            Result.Remove(vkReplaceAtChar, 1);
            Result.Insert(vkReplaceAtChar, vaReplace);
        }
        return Result.ToString();
    }

    /// <summary>
    /// Overwrites as many characters as vsReplace has, starting at vkReplaceAtChar: ("abcdef", 2,
    /// "XY") gives "abXYef"; the overwritten range must lie within the text.
    /// </summary>
    internal static string StrReplaceMids(string vsText, int vkReplaceAtChar, string vsReplace)
    {
        var Result = new System.Text.StringBuilder(vsText);
        if (vkReplaceAtChar == 0)
        {
            Result.Remove(0, vsReplace.Length);
            Result.Insert(0, vsReplace);
        }
        else
        {
            Result.Remove(vkReplaceAtChar, vsReplace.Length);
            Result.Insert(vkReplaceAtChar, vsReplace);
        }
        return Result.ToString();
    }

    /// <summary>
    /// Reverses character by character, so a surrogate pair ends up with its halves swapped.
    /// </summary>
    internal static string StrRevers(string vsText)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        var Result = new System.Text.StringBuilder(vsText.Length);
        for (int i = vsText.Length - 1; i >= 0; i -= 1) Result.Append(vsText[i]);
        return Result.ToString();
    }

    /// <summary>
    /// Reverses only the given range and keeps the rest: ("abcdef", 1, 3) gives "adcbef". A range
    /// past the end is reported and cut to the text end.
    /// </summary>
    internal static string StrRevers(string vsText, int vkStart, int viLength)
    {
        if (string.IsNullOrEmpty(vsText)) return "";
        if (vkStart >= vsText.Length) return vsText;
        if (vkStart + viLength > vsText.Length) { gM.UnexpectedCase(""); viLength = vsText.Length - vkStart; }
        var Result = new System.Text.StringBuilder(vsText.Length);
        if (vkStart > 0) Result.Append(vsText.Substring(0, vkStart));
        for (int i = viLength - 1; i >= 0; i -= 1) Result.Append(vsText[vkStart + i]);
        if (vkStart + viLength < vsText.Length) Result.Append(vsText.Substring(vkStart + viLength));
        return Result.ToString();
    }

    /// <summary>
    /// C# integer division truncates toward zero, so 5 gives 2 and -5 gives -2.
    /// </summary>
    public static int HalfFloor(int viValue) { return viValue / 2; }

    public static long HalfFloor(long vlValue) { return vlValue / 2L; }

    /// <summary>
    /// Convert.ToInt32 rounds halves to the nearest even integer, so 5 gives 2 and 7 gives 4.
    /// </summary>
    public static int HalfRound(int viValue) { return ToInt32(viValue / 2d); }

    public static long HalfRound(long vlValue) { return ToInt64(vlValue / 2d); }

    /// <summary>
    /// Truncates toward zero like HalfFloor, and a zero divisor throws DivideByZeroException.
    /// </summary>
    public static int DivFloor(int viVal1, int viVal2) { return viVal1 / viVal2; }

    /// <summary>
    /// Convert.ToInt32 throws OverflowException when the quotient does not fit in an int.
    /// </summary>
    internal static int DivFloorToInt(long vlVal1, int viVal2) { return ToInt32(vlVal1 / viVal2); }

    public static long DivFloor(long vlVal1, long vlVal2) { return vlVal1 / vlVal2; }

    /// <summary>
    /// Divides as double and rounds halves to even: (7, 2) gives 4 and (5, 2) gives 2.
    /// </summary>
    public static int DivRound(int viVal1, int viVal2) { return ToInt32(viVal1 / (double)viVal2); }

    internal static int DivRoundToInt(long vlVal1, long vlVal2) { return ToInt32(vlVal1 / (double)vlVal2); }

    public static long DivRound(long vlVal1, long vlVal2) { return ToInt64(vlVal1 / (double)vlVal2); }

    /// <summary>
    /// Orders by the invariant culture ignoring case, so the result does not change with the
    /// machine's culture.
    /// </summary>
    internal static int StrCompT(string vsComp1, string vsComp2)
    {
        return string.Compare(vsComp1, vsComp2, InvariantCultureIgnoreCase);
    }

    /// <summary>
    /// Converts the object to text and tries DateTime.TryParse with the current culture; null gives
    /// false.
    /// </summary>
    internal static bool IsDate(object vobjExpression)
    {
        if (vobjExpression is null) return false;
        return TryParse(vobjExpression.ToString(), out _);
    }

    public static bool StrContains(string vsText, char vaChar) { return vsText.IndexOf(vaChar) >= 0; }

    /// <summary>
    /// Makes future evaluations on non-volatile expressions pass, no matter of the MSG_UNREACHABLE_CODE_DETECTED config setting itself. Alternative: DisableMsgUnreachableOrNeverUsedCodeDetected 
    /// </summary>
    public static bool Confirm(bool vbConstant = true) { return vbConstant; }

    /// <summary>
    /// Prüft, ob vsWord in vsText als ganzes Wort vorkommt
    /// </summary>
    internal static bool StrContainsFullWord(string vsText, string vsWord)
    {
        // Word boundaries here are any characters other than letters or digits, unlike
        // SReplaceWholeWord, which takes an explicit separator list.
        if (string.IsNullOrEmpty(vsText) || string.IsNullOrEmpty(vsWord)) return false;
        var i = -1;
        do
        {
            // Each new search starts one past the previous hit, so a rejected hit inside a longer
            // word does not stop later hits from being found.
            i = vsText.IndexOf(vsWord, i + 1, StringComparison.Ordinal);
            if (i < 0) return false;
            if (i > 0)
            {
                if (char.IsLetterOrDigit(vsText[i - 1]))
                    continue;
            }
            var iEndPos = i + vsWord.Length;
            if (iEndPos < vsText.Length)
            {
                if (char.IsLetterOrDigit(vsText[iEndPos]))
                    continue;
            }
            return true;
        }
        while (i + 1 < vsText.Length);
        return false;
    }

    internal static long GetInt64HashFromString(string vsText)
    {
        // The text is hashed as UTF-8 bytes, so equal strings give equal results from run to run.
        return HashToInt64(mSHA.ComputeHash(System.Text.Encoding.UTF8.GetBytes(vsText)));
    }

    internal static long GetInt64HashFromBytes(byte[] yData)
    {
        return HashToInt64(mSHA.ComputeHash(yData));
    }

    /// <summary>
    /// The file is opened for reading while other readers may share it; any failure is reported and
    /// gives 0, and the stream is closed in every case.
    /// </summary>
    internal static long GetInt64HashFromFile(string vsPth)
    {
        long GetInt64HashFromFileRet = default;
        IO.FileStream FStream = null;
        try
        {
            FStream = new IO.FileStream(vsPth, IO.FileMode.Open, IO.FileAccess.Read, IO.FileShare.Read);
            GetInt64HashFromFileRet = GetInt64HashFromStream(FStream);
        }
        catch
        {
            gM.UnexpectedCase("");
            GetInt64HashFromFileRet = 0L;
        }
        finally
        {
            if (FStream is not null) FStream.Close();
        }

        return GetInt64HashFromFileRet;
    }

    internal static long GetInt64HashFromStream(IO.Stream vStream)
    {
        return HashToInt64(mSHA.ComputeHash(vStream));
    }

    internal static int GetInt32HashFromFile(string vsPth)
    {
        int GetInt32HashFromFileRet = default;
        IO.FileStream FStream = null;
        try
        {
            FStream = new IO.FileStream(vsPth, IO.FileMode.Open, IO.FileAccess.Read, IO.FileShare.Read);
            GetInt32HashFromFileRet = GetInt32HashFromStream(FStream);
        }
        catch
        {
            gM.UnexpectedCase("");
            GetInt32HashFromFileRet = 0;
        }
        finally
        {
            if (FStream is not null) FStream.Close();
        }

        return GetInt32HashFromFileRet;
    }

    internal static int GetInt32HashFromStream(IO.Stream vStream)
    {
        return HashToInt32(mSHA.ComputeHash(vStream));
    }

    static int HashToInt32(byte[] vyHash)
    {
        // Builds the result from the first four digest bytes in little-endian order: bytes 0x01,
        // 0x02, 0x03, 0x04 give 0x04030201, and a high bit in the fourth byte makes the value
        // negative.
        int i32Ret = vyHash[3];
        for (int i = 2; i >= 0; i -= 1)
        {
            i32Ret = i32Ret << 8 | vyHash[i];
        }
        return i32Ret;
    }

    static long HashToInt64(byte[] vyHash)
    {
        // Same folding as HashToInt32 over the first eight digest bytes, with the eighth byte the
        // most significant.
        long i64Ret = vyHash[7];
        for (int i = 6; i >= 0; i -= 1)
        {
            i64Ret = i64Ret << 8 | vyHash[i];
        }
        return i64Ret;
    }

    /// <summary>
    /// Returns the first index at or after vkStart where vsFind stands as a whole word, bounded by
    /// non-letter, non-digit characters or text ends; "cat" in "concat cat" skips the hit at 3 and
    /// returns 7. A start too late for the word to fit gives -1.
    /// </summary>
    internal static int StrIndexOfWholeWord(string vsText, string vsFind, int vkStart = 0, StringComparison vStringComparison = StringComparison.Ordinal)
    {
        if (vkStart > vsText.Length - vsFind.Length)
            return -1;
        do
        {
            vkStart = vsText.IndexOf(vsFind, vkStart, vStringComparison);
            if (vkStart < 0)
                return -1; // -1 means that no valid occurrences were found
            if (vkStart > 0 && char.IsLetterOrDigit(vsText[vkStart - 1]))
                vkStart++; // Found, but as part of a word! Continue search ...
            else if (vkStart + vsFind.Length < vsText.Length && char.IsLetterOrDigit(vsText[vkStart + vsFind.Length]))
                vkStart++; // Found, but as part of a word! Continue search ...
            else
                break; // Found: occurrence as single word!
        }
        while (true);
        return vkStart;
    }

    /// <summary>
    /// Returns the longest run of digits that is not a decimal part: runs preceded by '.' or ','
    /// are ignored, so "12.5 and 3,75" gives 2, from "12".
    /// </summary>
    internal static int CountMaxPreCommaPlaces(string vsValue)
    {
        var iMaxPreCommaPlaces = 0;
        var iDigits = 0;
        for (int i = vsValue.Length - 1; i >= 0; i -= 1)
        {
            var Char = vsValue[i];
            if (char.IsDigit(Char))
                iDigits++;
            else
            {
                if (iDigits > 0)
                {
                    if (Char != '.' && Char != ',') iMaxPreCommaPlaces = Max(iMaxPreCommaPlaces, iDigits);
                }
                iDigits = 0;
            }
        }
        // A digit run at the very start of the text has no character before it, so it is only
        // counted here after the loop.
        return Max(iMaxPreCommaPlaces, iDigits);
    }

    /// <summary>
    /// Pads every integer digit run with leading zeros to viPreCommaPlaces, leaving decimal parts
    /// alone: ("7.5 and 12", 3) gives "007.5 and 012". With the count from CountMaxPreCommaPlaces,
    /// all integer parts get the same width.
    /// </summary>
    internal static string ExtendPreCommaPlaces(string vsValue, int viPreCommaPlaces)
    {
        if (string.IsNullOrEmpty(vsValue)) return "";
        var iDigits = 0;
        for (int i = vsValue.Length - 1; i >= 0; i -= 1)
        {
            var Char = vsValue[i];
            if (char.IsDigit(Char))
                iDigits++;
            else
            {
                if (iDigits > 0)
                {
                    // Scanning right to left means an insertion only shifts text already handled,
                    // so the indexes still to be visited stay valid.
                    if (iDigits < viPreCommaPlaces && Char != '.' && Char != ',') vsValue = vsValue.Insert(i + 1, new string('0', viPreCommaPlaces - iDigits));
                }
                iDigits = 0;
            }
        }
        if (iDigits > 0 && iDigits < viPreCommaPlaces) vsValue = new string('0', viPreCommaPlaces - iDigits) + vsValue;
        return vsValue;
    }
    public static bool IndexIsValid(int vjIndex, int viCount)
    {
        return vjIndex >= 0 && vjIndex < viCount;
    }

    /// <summary>
    /// Walks the parts of a separated string in order through one cursor: new cSplit("3/ab/7/x")
    /// yields 3 from NextDataInt and "ab" from NextStr, after which JoinRest gives "7/x".
    /// </summary>
    public class cSplit
    {
        private char maSep;
        private string[] msBit;
        private int miNextBit;

        /// <summary>
        /// The text is split at once with String.Split, so empty parts between two separators are
        /// kept and counted.
        /// </summary>
        public cSplit(string vsText, char vaSep = maNUM_SEP)
        {
            maSep = vaSep;
            msBit = vsText.Split(vaSep);
            miNextBit = 0;
        }

        internal bool NextDataBln()
        {
            return DataBln(NextStr());
        }

        internal short NextDataSho()
        {
            return DataSho(NextStr(), 0);
        }

        public int NextDataInt()
        {
            return DataInt(NextStr());
        }

        internal float NextDataSng()
        {
            return DataSng(NextStr());
        }

        /// <summary>
        /// Joins the parts not yet read with the same separator; the cursor does not move, so
        /// further Next calls still return those parts.
        /// </summary>
        internal string JoinRest()
        {
            var vjBegin = miNextBit;
            var Result = new System.Text.StringBuilder();
            for (int j = vjBegin, loopTo = msBit.Length - 1; j <= loopTo; j++)
            {
                if (Result.Length > 0) Result.Append(maSep);
                Result.Append(msBit[j]);
            }
            return Result.ToString();
        }

        /// <summary>
        /// Past the last part, further calls return "" instead of throwing, so the typed Next*
        /// readers then return their defaults.
        /// </summary>
        public string NextStr()
        {
            if (Done) return "";
            miNextBit += 1; // nach diesem Zaehler sagt Done aus, ob der naechste Bit-Index existiert ...
            return msBit[miNextBit - 1];
        }

        internal bool Done
        {
            get
            {
                // True when the cursor has passed the last part, i.e. the next NextStr would
                // return "".
                return msBit is null || !(miNextBit < msBit.Length);
            }
        }

        /// <summary>
        /// Returns the last part regardless of the cursor; an empty part list gives null.
        /// </summary>
        internal string LastStr()
        {
            if (msBit is null || msBit.Length == 0) return null;
            return msBit[msBit.Length - 1];
        }

        internal string NextOrLastStr_UNUSED()
        {
            if (msBit is null || miNextBit >= msBit.Length) return "";
            miNextBit += 1;
            return msBit[miNextBit - 1];
        }

        /// <summary>
        /// Moves the cursor back so parsing can start over without splitting again.
        /// </summary>
        public void ResetToFirstStr()
        {
            miNextBit = 0;
        }
    }
}
