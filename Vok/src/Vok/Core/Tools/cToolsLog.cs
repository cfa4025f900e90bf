/*
 * Builds a plain-text log where each line is a line number, a tab, the upper-cased type label with
 * a colon, a tab, then either the bare message or a localized location prefix (table, row,
 * column), a tab and the message. Every public append method calls AppendLineNum and then
 * AppendType in that order, so the number comes first and both the line counter and the per-type
 * counter rise once per line. AppendCount turns the per-type counters into a totals footer, and
 * ToText returns whatever has been gathered so far.
 */
using System;
using System.Text;
using System.Data;

namespace Vok.Core.Tools
{
    /// <summary>
    /// Collects numbered, tab-separated log lines and counts them per type for a totals footer.
    /// </summary>
    internal class cToolsLog
    {
        /// <summary>
        /// Every append method and AppendCount read resources through this, so once Dispose has set
        /// it to null those calls would throw NullReferenceException.
        /// </summary>
        private cUI mUI;
        private StringBuilder msbLog;
        /// <summary>
        /// Counts every logged line, including lines with a hidden number and lines taken over by
        /// AppendLog. Footer lines are not counted. AppendCount uses it to tell whether anything
        /// was logged.
        /// </summary>
        private int miLineCount;

        internal enum nType
        {
            Err = 1,
            Warning = 2,
            Info = 3
        }
        /// <summary>
        /// Must equal the highest nType value; a new type above 3 needs this raised, or counting it
        /// would index past the array.
        /// </summary>
        private const int miN_TYPE = 3;
        /// <summary>
        /// Sized miN_TYPE + 1 so the enum values 1 to 3 index it directly; slot 0 stays unused.
        /// </summary>
        private int[] miTypeCount = new int[miN_TYPE + 1];


        internal cToolsLog(cUI vUI)
        {
            mUI = vUI;
            msbLog = new StringBuilder();
            miLineCount = 0;
            for (int j = 0; j <= miN_TYPE; j++)
            {
                miTypeCount[j] = 0;
            }
        }

        internal void Dispose()
        {
            mUI = null;
        }

        internal int LineCount
        {
            get
            {
                return miLineCount;
            }
        }

        /// <summary>
        /// The other log's text is added as it stands, so its line numbers are not renumbered and
        /// restart within the merged text.
        /// </summary>
        internal void AppendLog(cToolsLog vSource)
        {
            // Copies the source's text as it stands, including any footer the source has already
            // written. Example: 3 lines here and 2 in the source give LineCount 5, but the merged
            // text is numbered 1, 2, 3, 1, 2.
            msbLog.Append(vSource.msbLog);
            miLineCount += vSource.miLineCount;
            for (int j = 0; j <= miN_TYPE; j++)
            {
                miTypeCount[j] += vSource.miTypeCount[j];
            }
        }

        internal void AppendLine(nType veType, string vsLogLine)
        {
            // No location prefix here, so the message follows the type label's tab directly.
            AppendLineNum(false);
            AppendType(veType);
            msbLog.AppendLine(vsLogLine);
        }


        internal void AppendLineCat(nType veType, string vsTableName, int viRow, string vsLogLine)
        {
            AppendLineNum(false);
            AppendType(veType);
            // Row numbers are shown 1-based and padded to 4 digits, so row 0 appears as 0001.
            msbLog.Append(gV.Tx(mUI.Res(4411, "Zusatztabelle '~1', Zeile ~2:"), vsTableName, gV.CultStrDigits(viRow + 1, 4, true)));
            // The tab keeps the location prefix in its own column, ahead of the message.
            msbLog.Append((char)gM.nAsciiCode.Tab);
            msbLog.AppendLine(vsLogLine);
        }

        internal void AppendLineCat(nType veType, string vsTableName, int viRow, DataColumn vdcol, string vsLogLine)
        {
            AppendLineNum(false);
            AppendType(veType);
            // The column is named by its Caption, which may differ from its ColumnName.
            msbLog.Append(gV.Tx(mUI.Res(4412, "Zusatztabelle '~1', Zeile ~2, Spalte '~3':"), vsTableName, gV.CultStrDigits(viRow + 1, 4, true), vdcol.Caption));
            msbLog.Append((char)gM.nAsciiCode.Tab);
            msbLog.AppendLine(vsLogLine);
        }

        internal void AppendLineInfo(nType veType, int viRow, string vsLogLine)
        {
            AppendLineNum(false);
            AppendType(veType);
            msbLog.Append(gV.Tx(mUI.Res(4413, "Infotabelle, Zeile ~1:"), gV.CultStrDigits(viRow + 1, 4, true)));
            msbLog.Append((char)gM.nAsciiCode.Tab);
            msbLog.AppendLine(vsLogLine);
        }

        internal void AppendLineInfo(nType veType, int viRow, DataColumn vdcol, string vsLogLine)
        {
            AppendLineNum(false);
            AppendType(veType);
            msbLog.Append(gV.Tx(mUI.Res(4414, "Infotabelle, Zeile ~1, Spalte '~2':"), gV.CultStrDigits(viRow + 1, 4, true), vdcol.Caption));
            msbLog.Append((char)gM.nAsciiCode.Tab);
            msbLog.AppendLine(vsLogLine);
        }

        internal void AppendLineVoc(nType veType, int viRow, string vsLogLine)
        {
            AppendLineNum(false);
            AppendType(veType);
            msbLog.Append(gV.Tx(mUI.Res(4415, "V+tabelle, Zeile ~1:"), gV.CultStrDigits(viRow + 1, 4, true)));
            msbLog.Append((char)gM.nAsciiCode.Tab);
            msbLog.AppendLine(vsLogLine);
        }

        internal void AppendLineVoc(nType veType, int viRow, DataColumn vdcol, string vsLogLine)
        {
            AppendLineNum(false);
            AppendType(veType);
            msbLog.Append(gV.Tx(mUI.Res(4416, "V+tabelle, Zeile ~1, Spalte '~2':"), gV.CultStrDigits(viRow + 1, 4, true), vdcol.Caption));
            msbLog.Append((char)gM.nAsciiCode.Tab);
            msbLog.AppendLine(vsLogLine);
        }


        internal void AppendLineUI(nType veType, int viRow, string vsLogLine, bool vbHideLineNum = false)
        {
            // With vbHideLineNum the printed number is 0, but the counter still rises, as in the
            // other overloads.
            AppendLineNum(vbHideLineNum);
            AppendType(veType);
            msbLog.Append(gV.Tx(mUI.Res(6014, "Zeile ~1:"), gV.CultStrDigits(viRow + 1, 4, true)));
            msbLog.Append((char)gM.nAsciiCode.Tab);
            msbLog.AppendLine(vsLogLine);
        }

        internal void AppendLineUI(nType veType, int viRow, string vsCol, string vsLogLine, bool vbHideLineNum = false)
        {
            AppendLineNum(vbHideLineNum);
            AppendType(veType);
            // Unlike the data-table overloads, the column name comes in as plain text rather than
            // a DataColumn.
            msbLog.Append(gV.Tx(mUI.Res(6015, "Zeile ~1, Spalte '~2':"), gV.CultStrDigits(viRow + 1, 4, true), vsCol));
            msbLog.Append((char)gM.nAsciiCode.Tab);
            msbLog.AppendLine(vsLogLine);
        }

        internal void AppendLineUIKeywords(nType veType, string vsCol, string vsLogLine, bool vbHideLineNum = false)
        {
            AppendLineNum(vbHideLineNum);
            AppendType(veType);
            // The sheet name "Keywords" is fixed here, not taken from a resource.
            msbLog.Append(gV.Tx(mUI.Res(8346, "Tabellenblatt '~1', Spalte '~2':"), "Keywords", vsCol));
            msbLog.Append((char)gM.nAsciiCode.Tab);
            msbLog.AppendLine(vsLogLine);
        }

        /// <summary>
        /// The counter always advances, even when 0 is printed instead of the number, so later
        /// lines keep their numbers.
        /// </summary>
        private void AppendLineNum(bool vbHideLineNum = false)
        {
            // Incremented before it is printed, so the first line is numbered 1.
            miLineCount++;
            if (vbHideLineNum)
                msbLog.Append(gV.CultStr(0, false));
            else
                msbLog.Append(gV.CultStr(miLineCount, false));
            msbLog.Append((char)gM.nAsciiCode.Tab);
        }

        private void AppendType(nType veType)
        {
            string sType = "";
            // Counts before the switch; an undefined value past 3 would fall outside the array.
            miTypeCount[(int)veType]++;

            switch (veType)
            {
                case nType.Err:
                    sType = mUI.Res(4417, "Fehler{{error}}");
                    break;
                case nType.Warning:
                    sType = mUI.Res(4418, "Warnung");
                    break;
                case nType.Info:
                    sType = mUI.Res(4419, "Info");
                    break;
                default:
                    // The label stays empty, so the line still gets ": " and a tab with no type
                    // text.
                    gM.UnexpectedCase("AddLineOfLog: " + gV.CultStr((int)veType) + "?");
                    break;
            }
            // ToUpper() without arguments uses the current culture; for example "Warnung" becomes
            // "WARNUNG: ".
            msbLog.Append(sType.ToUpper() + ": ");
            msbLog.Append((char)gM.nAsciiCode.Tab);
        }

        /// <summary>
        /// Writes nothing when the log has no lines. Otherwise it writes a blank line, then one
        /// total per type in order error, warning, info, including zero counts.
        /// </summary>
        internal void AppendCount()
        {
            if (miLineCount == 0)
                return;

            msbLog.AppendLine("");
            // Starting at Err skips the unused slot 0. The footer follows the enum values 1, 2, 3
            // (error, warning, info), not the order of the cases below.
            for (int j = (int)nType.Err; j <= miN_TYPE; j++)
            {
                int iTypeCount = miTypeCount[j];
                string sText = null;

                switch ((nType)j)
                {
                    case nType.Err:
                        sText = gV.SingOrPl(mUI.Res(4420, "~1 Fehler{{error}}"), mUI.Res(4421, "~1 Fehler{{errors}}"), iTypeCount);
                        break;
                    case nType.Info:
                        sText = gV.SingOrPl(mUI.Res(4422, "~1 Info"), mUI.Res(4423, "~1 Infos"), iTypeCount);
                        break;
                    case nType.Warning:
                        sText = gV.SingOrPl(mUI.Res(4424, "~1 Warnung"), mUI.Res(4425, "~1 Warnungen"), iTypeCount);
                        break;
                    default:
                        sText = "";
                        gM.UnexpectedCase("AddCount: " + gV.CultStr(j) + "?");
                        break;
                }
                msbLog.AppendLine(gV.Tx(sText, gV.CultStr(iTypeCount, true)));
            }
        }

        /// <summary>
        /// Does not add the totals itself; AppendCount must be called first for them to appear. A
        /// second AppendCount would write the footer again.
        /// </summary>
        internal string ToText()
        {
            return msbLog.ToString();
        }
    }
}
