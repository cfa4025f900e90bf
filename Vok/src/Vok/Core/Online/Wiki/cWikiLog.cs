/*
 * Builds a tab-separated text report of the errors, warnings and infos raised while a wiki page is
 * parsed and imported. Each public Append method writes one entry: a running entry number, an
 * upper-cased localized type label, a localized phrase naming the source line and table kind, and
 * then the message. The shared helpers AppendLineNum and AppendType write the first two fields and
 * also keep the total and per-type counters. AppendCount adds a summary of those counters, and
 * ToText returns everything written so far.
 */
namespace Vok.Core.Online.Wiki
{
using System;
using System.Text;

internal class cWikiLog {
/// <summary>
/// The numeric values index miTypeCount directly, so the defined kinds use slots 1 to 3.
/// </summary>
internal enum nType {
    Err=1,
    Warning=2,
    Info=3
}

/// <summary>
/// Highest nType value; the counter array gets miN_TYPE+1 slots so that value can be used as an
/// index.
/// </summary>
const int miN_TYPE = 3;

cUI mUI;
StringBuilder msbLog;
/// <summary>
/// Running number of entries, printed at the start of each entry; AppendCount checks it to skip the
/// summary for an empty log.
/// </summary>
int miLineCount;
int[] miTypeCount = new int[miN_TYPE+1];

internal cWikiLog(cUI vUI) {
    mUI = vUI;
    msbLog = new StringBuilder();
    miLineCount = 0;
    for(int i = 0; i <= miN_TYPE; i++) miTypeCount[i] = 0;
    }//New

internal void Dispose() {
    mUI = null;
    }//Dispose

internal int LineCount_UNUSED { get { return miLineCount; } }

/// <summary>
/// viLine is printed as passed in; the phrase says which kind of table the line belongs to, and
/// here it names none.
/// </summary>
internal void AppendLine(nType veType, int viLine, string vsLogLine) {
    AppendLineNum();

    AppendType(veType);

    msbLog.Append(gV.Tx(mUI.Res(7271, "Zeile ~1:"), gV.CultStrDigits(viLine, 4, true)));
    msbLog.Append('\t');

    msbLog.AppendLine(vsLogLine);
    }//AppendLine

internal void AppendLineCat_UNUSED(nType veType, string vsTableName, cWikiTableRow vRow, string vsLogLine) {
    int iLine = vRow == null ? 0 : vRow.miFirstLine;

    AppendLineNum();

    AppendType(veType);

    msbLog.Append(gV.Tx(mUI.Res(7272, "Zeile ~1 (Zusatztabelle '~2'):"), gV.CultStrDigits(iLine, 4, true), vsTableName));
    msbLog.Append('\t');

    msbLog.AppendLine(vsLogLine);
    }//AppendLineCat

internal void AppendLineCat(nType veType, string vsTableName, cWikiTableRow vRow, cWikiTableCol vCol, string vsLogLine) {
    // The line is the one where this column's item starts within the row; with no row it is 0.
    int iLine = vRow == null ? 0 : vRow.ItemFirstLine(vCol);

    AppendLineNum();

    AppendType(veType);

    msbLog.Append(gV.Tx(mUI.Res(7273, "Zeile ~1 (Zusatztabelle '~2'):"), gV.CultStrDigits(iLine, 4, true), vsTableName));
    msbLog.Append('\t');

    msbLog.AppendLine(vsLogLine);
    }//AppendLineCat

internal void AppendLineInfo(nType veType,  cWikiTableRow vRow, string vsLogLine) {
    int iLine = vRow == null ? 0 : vRow.miFirstLine;

    AppendLineNum();

    AppendType(veType);

    msbLog.Append(gV.Tx(mUI.Res(7274, "Zeile ~1 (Infotabelle):"), gV.CultStrDigits(iLine, 4, true)));
    msbLog.Append('\t');

    msbLog.AppendLine(vsLogLine);
    }//AppendLineInfo

internal void AppendLineInfo(nType veType, cWikiTableRow vRow, cWikiTableCol vCol, string vsLogLine) {
    int iLine = vRow == null ? 0 : vRow.ItemFirstLine(vCol);

    AppendLineNum();

    AppendType(veType);

    msbLog.Append(gV.Tx(mUI.Res(7275, "Zeile ~1 (Infotabelle):"), gV.CultStrDigits(iLine, 4, true)));
    msbLog.Append('\t');

    msbLog.AppendLine(vsLogLine);
    }//AppendLineInfo

internal void AppendLineVoc(nType veType, cWikiTableRow vRow, string vsLogLine) {
    int iLine = vRow == null ? 0 : vRow.miFirstLine;

    AppendLineNum();

    AppendType(veType);

    msbLog.Append(gV.Tx(mUI.Res(7276, "Zeile ~1 (V+tabelle):"), gV.CultStrDigits(iLine, 4, true)));
    msbLog.Append('\t');

    msbLog.AppendLine(vsLogLine);
    }//AppendLineVoc

internal void AppendLineVoc(nType veType, cWikiTableRow vRow, cWikiTableCol vCol, string vsLogLine) {
    int iLine = vRow == null ? 0 : vRow.ItemFirstLine(vCol);

    AppendLineNum();

    AppendType(veType);

    msbLog.Append(gV.Tx(mUI.Res(7277, "Zeile ~1 (V+tabelle):"), gV.CultStrDigits(iLine, 4, true)));
    msbLog.Append('\t');

    msbLog.AppendLine(vsLogLine);
    }//AppendLineVoc

/// <summary>
/// The counter advances even when vbHideLineNum is set, which prints 0 instead of the number.
/// </summary>
void AppendLineNum(bool vbHideLineNum=false) {
    miLineCount++;
    if(vbHideLineNum)  msbLog.Append(gV.CultStr(0, false));
    else  msbLog.Append(gV.CultStr(miLineCount, false));
    msbLog.Append('\t');
    }//AppendLineNum

void AppendType(nType veType) {
    // Counted by enum value for the AppendCount summary.
    miTypeCount[(int)veType]++;

    string sTyp = "";
    switch(veType) {
        case nType.Err:  sTyp = mUI.Res(7278, "Fehler{{error}}");  break;
        case nType.Warning:  sTyp = mUI.Res(7279, "Warnung");  break;
        case nType.Info:  sTyp = mUI.Res(7280, "Info");  break;
        default:  gM.UnexpectedCase("");  break;
        }//switch
    msbLog.Append(sTyp.ToUpper() + ": ");
    msbLog.Append('\t');
    }//AppendType

internal void AppendCount() {
    // An empty log stays empty, with no summary block.
    if(miLineCount == 0)  return;

    msbLog.AppendLine("");

    // One line per type in value order Err, Warning, Info, including types whose count is 0;
    // SingOrPl gets iCount to pick between the two wordings.
    for(int i = (int)nType.Err; i <= miN_TYPE; i++) {
        int iCount = miTypeCount[i];
        string sSingPl = null;
        switch((nType)i) {
            case nType.Err:  sSingPl = gV.SingOrPl(mUI.Res(7281, "~1 Fehler{{error}}"), mUI.Res(7282, "~1 Fehler{{errors}}"), iCount);  break;
            case nType.Info:  sSingPl = gV.SingOrPl(mUI.Res(7283, "~1 Info"), mUI.Res(7284, "~1 Infos"), iCount); break;
            case nType.Warning:  sSingPl = gV.SingOrPl(mUI.Res(7285, "~1 Warnung"), mUI.Res(7286, "~1 Warnungen"), iCount);  break;
            default:  sSingPl = "";  gM.UnexpectedCase(""); break;
            }//switch
        msbLog.AppendLine(gV.Tx(sSingPl, gV.CultStr(iCount, true)));
        }//for
    }//AppendCount

internal string ToText() {
    return msbLog.ToString();
    }//ToText

}//cWikiLog

}//m
