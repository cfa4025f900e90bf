/*
 * Checks a tab-separated table of user-interface texts and keeps its rows by numeric ID. cUITable
 * parses the title row into cUICols, then passes each data row to Add, which builds a cUIRow. The
 * row constructor checks the ID, the capitals code and every language cell, including the
 * placeholders against the German formal column. It logs problems to vLog and empty cells to
 * vLogMissing. Valid rows are stored at the array index of their ID, and CheckIfComplete later
 * reports every unused ID from 1 up to the highest; Text returns a cell, optionally with
 * capitalized starts.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.Med;

namespace Vok.Core.Tools.UserInterface
{
    internal class cUIRow
    {

        /// <summary>
        /// Prefix of the textual ID form; NumericID strips it and StringID adds it.
        /// </summary>
        internal const string msCOL_ID_PREFIX = "ID_";

        /// <summary>
        /// These are the three values the constructor accepts in the capitals column, mapped in
        /// order to the nCapitals members.
        /// </summary>
        internal const string msCAPITALS_DONT_CHANGE = "0";

        internal const string msCAPITALS_CAPITALIZE = "1";

        internal const string msCAPITALS_ANYWAY = "2";

        /// <summary>
        /// Must be above zero for a valid row, and it is also the row's slot in cUITable.mRow. It
        /// stays 0 when the columns have no ID column.
        /// </summary>
        internal int miID;

        internal cUIRow.nCapitals meCapitals;

        /// <summary>
        /// Holds one text per UI column. It is filled in the order of mCols.mUICol but read through
        /// each column's mjArrayIndex, so the two orders must agree.
        /// </summary>
        private string[] msTextOfUICol;

        private cUICols mCols;

        /// <summary>
        /// Set to true only where checking completes. Every early return leaves the row invalid,
        /// and cUITable.Add then drops it.
        /// </summary>
        private bool mbIsValid;

        internal cUIRow(string vsRow, int viRow, cUICols vCols, cUI vUI, cToolsLog vLog, cToolsLog vLogMissing)
        {
            this.mbIsValid = false;
            this.mCols = vCols;
            string[] cells = vsRow.Split(new char[]
            {
                '\t'
            });
            // The row is invalid if it has fewer than two cells or if the ID column lies beyond
            // its cells. The error is logged only for a row with content, so blank lines are
            // dropped silently.
            if (cells == null || this.mCols.miIndexID >= cells.Length || cells.Length < 2)
            {
                if (gV.StrHasContent(vsRow))
                {
                    vLog.AppendLineUI(cToolsLog.nType.Err, viRow, vUI.Res(6021, "Die Spaltenanzahl stimmt nicht mit der Spaltenzahl der Titelzeile überein!"), false);
                }
            }
            else
            {
                if (this.mCols.miIndexID >= 0)
                {
                    // Accepts both "ID_12" and "12". Text that does not parse gives 0, which fails
                    // the check below and ends construction with the row invalid.
                    this.miID = cUIRow.NumericID(cells[this.mCols.miIndexID]);
                    if (this.miID <= 0)
                    {
                        vLog.AppendLineUI(cToolsLog.nType.Err, viRow, "ID", gV.Tx(vUI.Res(6022, "Alle ID-Einträge müssen größer als Null sein!"), new string[]
                        {
                            cUIRow.StringID(this.miID)
                        }), false);
                        return;
                    }
                }
                if (this.mCols.miIndexCapitals >= 0)
                {
                    // A capitals column beyond this shorter row counts as DontChange. An unknown
                    // code is logged and also treated as DontChange, so neither case makes the row
                    // invalid.
                    if (this.mCols.miIndexCapitals >= cells.Length)
                    {
                        this.meCapitals = cUIRow.nCapitals.DontChange;
                    }
                    else
                    {
                        switch (cells[this.mCols.miIndexCapitals].Trim())
                        {
                            case "0":
                                this.meCapitals = cUIRow.nCapitals.DontChange;
                                break;
                            case "1":
                                this.meCapitals = cUIRow.nCapitals.Capitalize;
                                break;
                            case "2":
                                this.meCapitals = cUIRow.nCapitals.CapitalsAnyway;
                                break;
                            default:
                                vLog.AppendLineUI(cToolsLog.nType.Err, viRow, "CAPITALS", gV.Tx(vUI.Res(6023, "In dieser Spalte sind nur die Einträge '~1' '~2' oder '~3' erlaubt!"), new string[]
                                {
                                    "0",
                                    "1",
                                    "2"
                                }), false);
                                this.meCapitals = cUIRow.nCapitals.DontChange;
                                break;
                        }
                    }
                }
                this.msTextOfUICol = new string[this.mCols.miUIColCount];
                for (int i = 0; i < this.mCols.miUIColCount; i++)
                {
                    cUICol col = this.mCols.mUICol[i];
                    string entry = null;
                    // Cells missing from the end of a short row are treated as empty.
                    if (col.miTableIndex >= cells.Length)
                    {
                        entry = "";
                    }
                    else
                    {
                        entry = cells[col.miTableIndex];
                    }
                    // An empty cell or a single space is logged only to the missing-entries log
                    // and stored as an empty string.
                    if (string.IsNullOrEmpty(entry) || entry == " ")
                    {
                        vLogMissing.AppendLineUI(cToolsLog.nType.Err, viRow, col.Title, vUI.Res(6024, "Eintrag fehlt!"), true);
                        this.msTextOfUICol[i] = "";
                    }
                    else
                    {
                        // The leading underscore is removed; without one, an error is logged but
                        // the cell is used as written. Spaces at either end are reported and then
                        // trimmed, so "_ Hallo " becomes "Hallo" with two errors logged.
                        if (gV.StrBeginsWithB(entry, '_'))
                        {
                            entry = entry.Substring("_".Length);
                        }
                        else
                        {
                            vLog.AppendLineUI(cToolsLog.nType.Err, viRow, col.Title, vUI.Res(6025, "Jeder Eintrag in dieser Spalte muss mit einem Unterstrich '_' beginnen!"), false);
                        }
                        if (gV.StrBeginsWithB(entry, ' '))
                        {
                            vLog.AppendLineUI(cToolsLog.nType.Err, viRow, col.Title, vUI.Res(6026, "Leerzeichen am Anfang des Eintrags sind nicht erlaubt und werden ignoriert!"), false);
                        }
                        if (gV.StrEndsWithB(entry, ' '))
                        {
                            vLog.AppendLineUI(cToolsLog.nType.Err, viRow, col.Title, vUI.Res(6027, "Leerzeichen am Ende des Eintrags sind nicht erlaubt und werden ignoriert!"), false);
                        }
                        entry = entry.Trim();
                        // The message argument is written with '#' and turned into '~' only after
                        // gV.Tx has filled in its placeholders, so the logged text shows ~0.
                        if (entry.Contains("~0"))
                        {
                            vLog.AppendLineUI(cToolsLog.nType.Err, viRow, col.Title, gV.SReplace(gV.Tx(vUI.Res(6028, "Der Text '~1' ist nicht erlaubt!"), new string[]
                            {
                                "#0"
                            }), "#", "~", false), false);
                        }
                        // Variables ~1 to ~9 must be used without gaps. Once a number is absent,
                        // previousFound never becomes true again, so every higher number that is
                        // present gets reported. For "~1 ~3 ~4", ~2 is absent, so both ~3 and ~4
                        // are logged.
                        bool previousFound = true;
                        for (int j = 1; j <= 9; j++)
                        {
                            string variable = "~" + gV.DataStr(j);
                            if (!entry.Contains(variable))
                            {
                                previousFound = false;
                            }
                            else if (!previousFound)
                            {
                                vLog.AppendLineUI(cToolsLog.nType.Err, viRow, col.Title, gV.SReplace(gV.Tx(vUI.Res(6029, "Die Variable '~1' darf nur verwendet werden, wenn derselbe Eintrag auch die Variable '~2' enthält!"), new string[]
                                {
                                    "#" + gV.DataStr(j),
                                    "#" + gV.DataStr(j - 1)
                                }), "#", "~", false), false);
                            }
                        }
                        // A cell holding only the underscore and spaces is empty after stripping
                        // and trimming, so it is reported as missing here.
                        if (string.IsNullOrEmpty(entry))
                        {
                            vLogMissing.AppendLineUI(cToolsLog.nType.Err, viRow, col.Title, vUI.Res(6030, "Eintrag fehlt!"), true);
                        }
                        this.msTextOfUICol[i] = entry;
                    }
                }
                // Without a German formal column, the cross-check is skipped. The errors logged
                // below do not stop the row from being marked valid.
                cUICol germanCol = this.mCols.UICol(cIsoLang.German_Formal);
                if (germanCol == null)
                {
                    this.mbIsValid = true;
                }
                else
                {
                    string germanText = this.msTextOfUICol[germanCol.mjArrayIndex];
                    for (int i = 0; i < this.mCols.miUIColCount; i++)
                    {
                        cUICol col = this.mCols.mUICol[i];
                        if (!col.mIsoLang.IsEqual(cIsoLang.German_Formal, true))
                        {
                            string otherText = this.msTextOfUICol[i];
                            if (!string.IsNullOrEmpty(otherText))
                            {
                                // Each of ~1 to ~9 must appear in both texts or in neither. A
                                // variable found only in the German text is logged as missing, and
                                // one found only in the other language is logged as wrong. Empty
                                // translations are skipped.
                                for (int j = 1; j <= 9; j++)
                                {
                                    string variable = "~" + gV.DataStr(j);
                                    bool inGerman = germanText.Contains(variable);
                                    bool inOther = otherText.Contains(variable);
                                    if (inGerman && !inOther)
                                    {
                                        vLog.AppendLineUI(cToolsLog.nType.Err, viRow, col.Title, gV.Tx(vUI.Res(6031, "Die Variable '~1' fehlt!"), new string[]
                                        {
                                            variable
                                        }), false);
                                    }
                                    else if (!inGerman & inOther)
                                    {
                                        vLog.AppendLineUI(cToolsLog.nType.Err, viRow, col.Title, gV.Tx(vUI.Res(6032, "Die Variable '~1' ist falsch!"), new string[]
                                        {
                                            variable
                                        }), false);
                                    }
                                }
                                // The number of '#' characters must match the German text.
                                // Example: German "#Datei# öffnen" has 2, so a translation "#File
                                // open" with 1 is logged.
                                int germanCount = gV.InstrCount(germanText, '#', -1, -1, false);
                                int otherCount = gV.InstrCount(otherText, '#', -1, -1, false);
                                if (germanCount != otherCount)
                                {
                                    vLog.AppendLineUI(cToolsLog.nType.Err, viRow, col.Title, gV.Tx(vUI.Res(6033, "Falsche Anzahl von ~1-Zeichen! Das Zeichen ~1 muss ~2-mal statt ~3-mal vorkommen!"), new string[]
                                    {
                                        "#",
                                        gV.CultStr(germanCount, true),
                                        gV.CultStr(otherCount, true)
                                    }), false);
                                }
                            }
                        }
                    }
                    this.mbIsValid = true;
                }
            }
        }

        /// <summary>
        /// Strips the ID_ prefix when present, then parses the rest. "ID_00042" and "42" both give
        /// 42, and unparsable text gives 0.
        /// </summary>
        internal static int NumericID(string vsID)
        {
            if (gV.StrBeginsWithB(vsID, cUIRow.msCOL_ID_PREFIX))
            {
                return gV.DataInt(vsID.Substring(cUIRow.msCOL_ID_PREFIX.Length), 0);
            }
            return gV.DataInt(vsID, 0);
        }

        /// <summary>
        /// Builds the textual form from the prefix and gV.DataStrDigits, with 5 as its digit
        /// argument; NumericID reads this form back.
        /// </summary>
        internal static string StringID(int viID)
        {
            return cUIRow.msCOL_ID_PREFIX + gV.DataStrDigits(viID, 5, true);
        }

        internal bool IsValid
        {
            get
            {
                return this.mbIsValid;
            }
        }

        /// <summary>
        /// Returns an empty string when the language has no column. The stored text comes back
        /// unchanged unless capitalizing is allowed and the row's code is Capitalize or
        /// CapitalsAnyway, which are treated the same here. An unknown code is reported and the
        /// stored text is returned.
        /// </summary>
        internal string Text(cIsoLang vIsoLang, bool vbMayCapitalize)
        {
            cUICol col = this.mCols.UICol(vIsoLang);
            if (col == null)
            {
                return "";
            }
            if (!vbMayCapitalize)
            {
                return this.msTextOfUICol[col.mjArrayIndex];
            }
            cUIRow.nCapitals nCapitals = this.meCapitals;
            switch (nCapitals)
            {
                case cUIRow.nCapitals.DontChange:
                    {
                        return this.msTextOfUICol[col.mjArrayIndex];
                    }
                case cUIRow.nCapitals.Capitalize:
                case cUIRow.nCapitals.CapitalsAnyway:
                    {
                        return this.CapitalizedText(col);
                    }
                default:
                    {
                        gM.UnexpectedCase("");
                        return this.msTextOfUICol[col.mjArrayIndex];
                    }
            }
        }

        /// <summary>
        /// Capitalizes the first letter of the text and the first letter after each '#'. At each
        /// segment start it skips one "1. " to "9. " prefix, any closed "{{...}}" blocks and the
        /// listed punctuation. A '#', a digit or a '~' ends the search without a change; any other
        /// character is upper-cased. Trace "1. (datei) #öffnen#": "1. " and '(' are skipped and 'd'
        /// becomes 'D'. After the first '#', 'ö' becomes 'Ö'. The closing '#' starts an empty
        /// segment, and the loop ends because no further '#' follows.
        /// </summary>
        private string CapitalizedText(cUICol vCol)
        {
            string text = this.msTextOfUICol[vCol.mjArrayIndex];
            int pos = 0;
            do
            {
                if (pos + 3 <= text.Length)
                {
                    switch (text.Substring(pos, 3))
                    {
                        case "1. ":
                        case "2. ":
                        case "3. ":
                        case "4. ":
                        case "5. ":
                        case "6. ":
                        case "7. ":
                        case "8. ":
                        case "9. ":
                            pos += 3;
                            break;
                    }
                }
                bool done = false;
                while (!done && pos < text.Length)
                {
                    // An unclosed "{{" is not skipped, so its '{' is taken as the letter to
                    // capitalize and the segment stays unchanged.
                    if (gV.StrContainsAtB(text, pos, "{{"))
                    {
                        int end = text.IndexOf("}}", pos + "{{".Length, StringComparison.Ordinal);
                        if (end >= 0)
                        {
                            pos = end + "}}".Length;
                        }
                    }
                    if (pos >= text.Length)
                    {
                        break;
                    }
                    switch (text[pos])
                    {
                        case ' ':
                        case '\"':
                        case '&':
                        case '\'':
                        case '(':
                        case '*':
                        case '-':
                        case '<':
                        case '[':
                        case '·':
                            pos++;
                            break;
                        case '#':
                        case '0':
                        case '1':
                        case '2':
                        case '3':
                        case '4':
                        case '5':
                        case '6':
                        case '7':
                        case '8':
                        case '9':
                        case '~':
                            done = true;
                            break;
                        default:
                            text = gV.StrReplaceMid(text, pos, char.ToUpper(text[pos]));
                            done = true;
                            break;
                    }
                }
                // Every '#', opening or closing, starts a new segment. IndexOf returns -1 once
                // none remain, which ends the outer loop.
                pos = text.IndexOf('#', pos);
                if (pos >= 0)
                {
                    pos++;
                }
            }
            while (pos >= 0);
            return text;
        }

        /// <summary>
        /// The member order matches the codes 0, 1 and 2 of the capitals column.
        /// </summary>
        internal enum nCapitals
        {

            DontChange,

            Capitalize,

            CapitalsAnyway
        }
    }

    /// <summary>
    /// Stores rows in mRow indexed directly by row ID. When the table has an ID column, valid IDs
    /// are above zero, so slot 0 then stays unused.
    /// </summary>
    internal class cUITable
    {

        internal cUICols mCols;

        internal cUIRow[] mRow = new cUIRow[1];

        /// <summary>
        /// Holds the highest ID stored so far, not the number of rows; IDMax returns it.
        /// </summary>
        internal int miNRow;

        private bool mbValid;

        /// <summary>
        /// When the title row does not give valid columns, construction stops here and mRow keeps
        /// its single initial slot.
        /// </summary>
        internal cUITable(string vsTitleRow, cUI vUI, cToolsLog vLog)
        {
            this.mCols = new cUICols(vsTitleRow, vUI, vLog);
            this.mbValid = this.mCols.Valid;
            if (!this.mbValid)
            {
                return;
            }
            this.mRow = new cUIRow[1];
            this.miNRow = 0;
        }

        /// <summary>
        /// Returns null for an invalid row or a duplicate ID. On a duplicate, the row already
        /// stored keeps the slot.
        /// </summary>
        internal cUIRow Add(string vsRow, int viRow, cUI vUI, cToolsLog vLog, cToolsLog vLogMissing)
        {
            cUIRow row = new cUIRow(vsRow, viRow, this.mCols, vUI, vLog, vLogMissing);
            if (!row.IsValid)
            {
                return null;
            }
            int id = row.miID;
            if (id >= this.mRow.Length)
            {
                // Grows the array to one and a half times the ID, plus one. Convert.ToInt32 rounds
                // halves to even, so ID 7 gives 10 + 1 = 11 slots and ID 10 gives 16.
                Array.Resize<cUIRow>(ref this.mRow, Convert.ToInt32((double)id * 1.5) + 1);
            }
            if (this.mRow[id] != null)
            {
                vLog.AppendLineUI(cToolsLog.nType.Err, viRow, "ID", gV.Tx(vUI.Res(6034, "Der Eintrag ~1 ist doppelt vorhanden; die Einträge in dieser Spalte müssen aber eindeutig sein!"), new string[]
                {
                    cUIRow.StringID(id)
                }), false);
                return null;
            }
            this.mRow[id] = row;
            this.miNRow = Math.Max(this.miNRow, id);
            // Runs only when gV.Confirm(false) is true. If a capitalizing row's German formal text
            // changes under capitalization, it had a lowercase start there, and this is logged.
            if (gV.Confirm(false))
            {
                cUIRow.nCapitals nCapitals = row.meCapitals;
                if (nCapitals == cUIRow.nCapitals.Capitalize || nCapitals == cUIRow.nCapitals.CapitalsAnyway)
                {
                    if (row.Text(cIsoLang.German_Formal, true) != row.Text(cIsoLang.German_Formal, false))
                    {
                        vLog.AppendLineUI(cToolsLog.nType.Err, viRow, cUICols.ColTitle(cIsoLang.German_Formal), vUI.Res(6035, "Unerwarteter Kleinbuchstabe im Deutschen!"), false);
                    }
                }
            }
            return row;
        }

        internal int IDMax
        {
            get
            {
                return this.miNRow;
            }
        }

        internal bool ContainsIsoLang_UNUSED(cIsoLang vIsoLang)
        {
            return this.mCols.ContainsIsoLang(vIsoLang);
        }

        /// <summary>
        /// Logs every empty slot from 1 to the highest ID, using row number 0. For stored IDs 1, 2
        /// and 4, only ID 3 is reported.
        /// </summary>
        internal void CheckIfComplete(cUI vUI, cToolsLog vLog)
        {
            for (int i = 1; i <= this.miNRow; i++)
            {
                if (this.mRow[i] == null)
                {
                    vLog.AppendLineUI(cToolsLog.nType.Err, 0, "ID", gV.Tx(vUI.Res(6036, "Der Eintrag '~1' fehlt!"), new string[]
                    {
                        cUIRow.StringID(i)
                    }), false);
                }
            }
        }
    }
}
