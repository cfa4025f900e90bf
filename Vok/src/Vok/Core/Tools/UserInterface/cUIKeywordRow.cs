/*
 * Parses one tab-separated data row of a keyword table against the column layout from
 * cUIKeywordCols. The constructor checks the field count, resolves the language, trims the keyword
 * and copies each product-group value into a slot matching mUICol. Malformed entries are logged to
 * vLog and empty ones to vLogMissing. IsValid is set only when construction reaches the end, and
 * Keyword and Value then return stored text, optionally with the first letter upper-cased.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using Vok.Core.Lang;

namespace Vok.Core.Tools.UserInterface
{
    internal class cUIKeywordRow
    {
        #region Private Fields
        string msLanguage;
        internal cIsoLang mIsoLang;
        string msKeyword;
        /// <summary>
        /// Values per product-group column, indexed like mCols.mUICol through mjArrayIndex.
        /// </summary>
        string[] msValueOfUICol;
        cUIKeywordCols mCols;
        bool mbIsValid;
        #endregion

        #region New
        internal cUIKeywordRow(string vsRow, int viRow, cUIKeywordCols vCols, cUI vUI, cToolsLog vLog, cToolsLog vLogMissing)
        {
            mbIsValid = false;
            mCols = vCols;
            string[] sCols = vsRow.Split('\t');
            // A row must have at least as many fields as the title row and at least two. With a
            // four-field title row, a row of three fields is rejected. Rows without content are
            // rejected without a message.
            if ((sCols == null) || (mCols.miCount - 1 >= sCols.Length) || sCols.Length < 2)
            {
                if (gV.StrHasContent(vsRow))
                {
                    vLog.AppendLineUI(cToolsLog.nType.Err, viRow, vUI.Res(8352, "Die Spaltenanzahl stimmt nicht mit der Spaltenzahl der Titelzeile überein!"), false);
                }
                return;
            }

            // With no LANGUAGE column, mIsoLang stays null and the row can still become valid. An
            // empty or unknown language ends construction and leaves the row invalid.
            if (mCols.miIndexLanguage >= 0)
            {
                msLanguage = sCols[mCols.miIndexLanguage];
                mIsoLang = string.IsNullOrEmpty(msLanguage) ? null : gM.mLangInfos.IsoLang(msLanguage, vUI);
                if (mIsoLang == null)
                {
                    vLog.AppendLineUI(cToolsLog.nType.Err, viRow, cUIKeywordCols.msCOL_LANGUAGE, gV.Tx(vUI.Res(8353, "Sprache '~1' unbekannt!"), new string[] { msLanguage }), false);
                    return;
                }
            }
            if (mCols.miIndexKeyword >= 0 && mCols.miIndexKeyword < sCols.Length)
            {
                msKeyword = sCols[mCols.miIndexKeyword].Trim();
            }
            msValueOfUICol = new string[mCols.miUIColCount];
            for (int i = 0; i < mCols.miUIColCount; i++)
            {
                cUIKeywordCol UICol = mCols.mUICol[i];
                string sValue = null;
                if (UICol.miTableIndex >= sCols.Length)
                {
                    sValue = "";
                }
                else
                {
                    sValue = sCols[UICol.miTableIndex];
                }
                // A value that is empty or a single space is logged as missing and stored as an
                // empty string.
                if (string.IsNullOrEmpty(sValue) || sValue == " ")
                {
                    vLogMissing.AppendLineUI(cToolsLog.nType.Err, viRow, UICol.Title, vUI.Res(8354, "Eintrag fehlt!"), true);
                    msValueOfUICol[i] = "";
                    continue;
                }
                // One leading underscore is removed before the space checks, so '_ x' is still
                // reported for its leading space.
                if (gV.StrBeginsWithB(sValue, '_'))
                {
                    sValue = sValue.Substring("_".Length);
                }
                if (gV.StrBeginsWithB(sValue, ' '))
                {
                    vLog.AppendLineUI(cToolsLog.nType.Err, viRow, UICol.Title, vUI.Res(8355, "Leerzeichen am Anfang des Eintrags sind nicht erlaubt und werden ignoriert!"), false);
                }
                if (gV.StrEndsWithB(sValue, ' '))
                {
                    vLog.AppendLineUI(cToolsLog.nType.Err, viRow, UICol.Title, vUI.Res(8356, "Leerzeichen am Ende des Eintrags sind nicht erlaubt und werden ignoriert!"), false);
                }
                // Spaces are reported and then trimmed. If nothing remains, the entry is logged as
                // missing, but the row stays valid.
                sValue = sValue.Trim();
                if (string.IsNullOrEmpty(sValue))
                {
                    vLogMissing.AppendLineUI(cToolsLog.nType.Err, viRow, UICol.Title, vUI.Res(8357, "Eintrag fehlt!"), true);
                }
                msValueOfUICol[i] = sValue;
            }
            mbIsValid = true;
        }

        #endregion

        #region Properties
        internal bool IsValid
        {
            get
            {
                return mbIsValid;
            }
        }

        /// <summary>
        /// Upper-cases only the first character, so 'haus' becomes 'Haus'; an empty keyword gives
        /// an empty string.
        /// </summary>
        internal string Keyword(bool vbCapitalized)
        {
            if (string.IsNullOrEmpty(msKeyword)) return "";
            if (vbCapitalized)
            {
                return char.ToUpper(msKeyword[0]) + msKeyword.Substring(1);
            }
            return msKeyword;
        }

        /// <summary>
        /// Returns an empty string when the table has no column for the group.
        /// </summary>
        internal string Value(cUI.nProductGroup veProductGroup, bool vbCapitalized)
        {
            cUIKeywordCol UICol = mCols.UICol(veProductGroup);
            if (UICol == null) return "";
            if (vbCapitalized)
            {
                return CapitalizedValue(UICol);
            }
            return msValueOfUICol[UICol.mjArrayIndex];
        }

        private string CapitalizedValue(cUIKeywordCol vCol)
        {
            string sValue = msValueOfUICol[vCol.mjArrayIndex];
            if (string.IsNullOrEmpty(sValue)) return sValue;
            return char.ToUpper(sValue[0]) + sValue.Substring(1);
        }
        #endregion
    }
}
