/*
 * Each member is a one-line extension method that hands its receiver, as the first argument, and
 * its other arguments with the same defaults to a static helper of gV, gM or gIO, and returns that
 * helper's result unchanged. No state is kept here, so the calls need no order. Overloads differ
 * by parameter type (int, float, double, DateTime, char, string), and the compiler picks among
 * them by the receiver's static type.
 */
namespace Vok.Core;

using System;

/// <summary>
/// The helpers of gV, gM and gIO that the files also call in the form of extension methods
/// ("text".Tx(...), s.StrHasContent()). The methods themselves stay plain static methods, so that
/// the calls through "using static Vok.Core.gV;" keep working; these forward to them.
/// </summary>
public static class gExt
{
    /// <summary>
    /// Because it extends object, it applies to any receiver; a value-type receiver is boxed on the
    /// way in.
    /// </summary>
    public static string ObjStr(this object vobjStr, string vsNullValue = "", string vsErrorValue = "") => gV.ObjStr(vobjStr, vsNullValue, vsErrorValue);

    public static int CultInt(this string vsText, int viErrorVal = 0) => gV.CultInt(vsText, viErrorVal);

    /// <summary>
    /// Internal, like the other internal forwarders here, so only code in this assembly sees it as
    /// an extension.
    /// </summary>
    internal static double CultDbl(this string vsText, double vdErrorVal = 0) => gV.CultDbl(vsText, vdErrorVal);

    /// <summary>
    /// Kept as two overloads, since an optional DateTime parameter could only default to
    /// default(DateTime).
    /// </summary>
    public static DateTime CultDtm(this string vsText) => gV.CultDtm(vsText);

    public static DateTime CultDtm(this string vsText, DateTime vtErrorVal) => gV.CultDtm(vsText, vtErrorVal);

    public static string CultStr(this int viNum) => gV.CultStr(viNum);

    public static string CultStr(this int viNum, bool vbGroupDigits) => gV.CultStr(viNum, vbGroupDigits);

    public static string CultStr(this double vdNum) => gV.CultStr(vdNum);

    public static string CultStr(this DateTime vtDate, bool vbIncludeTime = false) => gV.CultStr(vtDate, vbIncludeTime);

    public static int DataInt(this string vsDataStr, int viErrorVal = 0) => gV.DataInt(vsDataStr, viErrorVal);

    public static string DataStr(this int viNum) => gV.DataStr(viNum);

    public static string DataStr(this float vfNum) => gV.DataStr(vfNum);

    internal static double DblOfDtm(this DateTime vtDate) => gV.DblOfDtm(vtDate);

    internal static int IntOfDtm(this DateTime vtDate) => gV.IntOfDtm(vtDate);

    public static bool StrBeginsWithB(this string vsIStr, char vaIBegin) => gV.StrBeginsWithB(vsIStr, vaIBegin);

    public static bool StrBeginsWithB(this string vsIStr, string vsIBegin) => gV.StrBeginsWithB(vsIStr, vsIBegin);

    public static bool StrEndsWithB(this string vsIStr, char vaIEnd) => gV.StrEndsWithB(vsIStr, vaIEnd);

    public static bool StrEndsWithB(this string vsIStr, string vsIEnd) => gV.StrEndsWithB(vsIStr, vsIEnd);

    /// <summary>
    /// Called on a null string, the extension call itself does not throw; the null is passed on to
    /// the helper as vsString.
    /// </summary>
    public static bool StrHasContent(this string vsString) => gV.StrHasContent(vsString);

    public static string SReplace(this string vsExpression, string vsFind, string vsReplacement, bool vbTestInstrFirst = false) => gV.SReplace(vsExpression, vsFind, vsReplacement, vbTestInstrFirst);

    public static string SReplace(this string vsExpression, char vaFind, char vaReplacement, bool vbTestInstrFirst = false) => gV.SReplace(vsExpression, vaFind, vaReplacement, vbTestInstrFirst);

    internal static bool StrConsistsOfDigits(this string vsText) => gV.StrConsistsOfDigits(vsText);

    /// <summary>
    /// With params, the text bits can be listed one by one or passed as one array; with none, an
    /// empty array is passed.
    /// </summary>
    public static string Tx(this string vsText, params string[] vsTextBit) => gV.Tx(vsText, vsTextBit);

    public static bool StrContains(this string vsText, char vaChar) => gV.StrContains(vsText, vaChar);

    public static string NoSuffixVTCur(this string vsText) => gM.NoSuffixVTCur(vsText);

    internal static string WithSuffixVTCur(this string vsText) => gM.WithSuffixVTCur(vsText);

    public static string NoExtension(this string vsText) => gIO.NoExtension(vsText);

    public static string NoExtension(this string vsText, string vsSuffix) => gIO.NoExtension(vsText, vsSuffix);

    internal static string WithDirSep(this string vsDiry) => gIO.WithDirSep(vsDiry);

    public static bool FileHasExtension(this string vsFile, string vsSuffix) => gIO.FileHasExtension(vsFile, vsSuffix);
}
