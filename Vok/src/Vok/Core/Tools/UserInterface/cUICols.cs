/*
 * Reads the tab-separated title row of a UI translation table and maps each column to a role.
 * Fixed titles such as ID, TYPE or CAPITALS store their column position in an index field. Every
 * other title is treated as a language, optionally with a _FORMAL or _INFORMAL suffix, and becomes
 * a cUICol that records both its position in the row and its position in mUICol. Problems are
 * written to the log as warnings or errors instead of being thrown, and Valid tells whether the
 * ID, CAPITALS and German formal columns were all found. ColTitle builds the title a language
 * column is expected to carry.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using Vok.Core.Lang;

namespace Vok.Core.Tools.UserInterface
{
    internal class cUICols
    {
        #region Private Fields

        internal const string msCOL_ID = "ID";
        internal const string msCOL_TYPE = "TYPE";
        internal const string msCOL_ADDRESS = "ADDRESS";
        internal const string msCOL_HELP_PAGE = "HELP";
        internal const string msCOL_CAPITALS = "CAPITALS";
        internal const string msCOL_EXPLANATION = "EXPLANATION";
        internal const string msCOL_OLD_ID = "OLD_ID";
        internal const string msCOL_VERY_OLD_ID = "VERY_OLD_ID";
        internal const string msCOL_COMMENT = "COMMENT";
        internal const string msCOL_TRANSLATION_HELP = "_HELP";
        internal const string msFORMAL_CAPTION = "_FORMAL";
        internal const string msINFORMAL_CAPTION = "_INFORMAL";

        /// <summary>
        /// Column positions in the tab-separated title row, or -1 when the title is absent; the
        /// constructor starts them all at -1, and Valid tests ID and CAPITALS against that.
        /// </summary>
        internal int miIndexID;
        int miIndexType;
        int miIndexAddress;
        int miIndexHelpPage;
        internal int miIndexCapitals;
        int miIndexExplanation;
        /// <summary>
        /// Language columns only, in order of first appearance. The array stays null until the
        /// first Add, so every loop over it is bounded by miUIColCount and not by its length.
        /// </summary>
        internal cUICol[] mUICol;
        internal int miUIColCount;

        #endregion

        #region New

        internal cUICols(string vsTitleRow, cUI vUI, cToolsLog vLog)
        {
            miIndexID = -1;
            miIndexType = -1;
            miIndexAddress = -1;
            miIndexHelpPage = -1;
            miIndexCapitals = -1;
            miIndexExplanation = -1;
            miUIColCount = 0;
            string[] sCols = vsTitleRow.Split('\t');
            if (sCols != null && sCols.Length >= 1)
            {
                for (int i = 0; i <= sCols.Length - 1; i++)
                {
                    // Titles are compared upper-cased, so 'id' and 'Id' both match msCOL_ID.
                    string sCol = sCols[i].ToUpper();
                    switch (sCol)
                    {
                        // Older ID columns are skipped without a warning and never become language
                        // columns.
                        case msCOL_OLD_ID:
                        case msCOL_VERY_OLD_ID:
                            continue;
                        case msCOL_ID:
                            miIndexID = i;
                            break;
                        case msCOL_TYPE:
                            miIndexType = i;
                            break;
                        case msCOL_ADDRESS:
                            miIndexAddress = i;
                            break;
                        case msCOL_HELP_PAGE:
                            miIndexHelpPage = i;
                            break;
                        case msCOL_CAPITALS:
                            miIndexCapitals = i;
                            break;
                        case msCOL_EXPLANATION:
                            miIndexExplanation = i;
                            break;
                        default:
                            // Any other title is read as a language name with an optional register
                            // suffix. For a title 'FRENCH_INFORMAL' the lookup gets 'FRENCH', and
                            // '-INFORMAL' is appended to the ISO code found for it, so the formal
                            // and informal columns of one language count as different languages.
                            string sAddOn = "";
                            string sIsoLang = null;
                            if (gV.StrEndsWithB(sCol, msINFORMAL_CAPTION))
                            {
                                sAddOn = "-INFORMAL";
                                sIsoLang = sCol.Substring(0, sCol.Length - msINFORMAL_CAPTION.Length);
                            }
                            else if (gV.StrEndsWithB(sCol, msFORMAL_CAPTION))
                            {
                                sAddOn = "-FORMAL";
                                sIsoLang = sCol.Substring(0, sCol.Length - msFORMAL_CAPTION.Length);
                            }
                            else
                            {
                                sIsoLang = sCol;
                            }
                            var theLangInfo = gM.mLangInfos.LangInfo(sIsoLang, vUI);
                            // Titles that contain COMMENT or end in _HELP are dropped silently;
                            // any other unresolved title only produces a warning, and its column
                            // is not read.
                            if (theLangInfo == null)
                            {
                                // Warnung nur, wenn nicht im HELP-Eintrag, der gesondert importiert wird.
                                // Außerdem null, wenn _COMMENT dahinter steht (Import wird ignoriert)
                                if (!sIsoLang.Contains(msCOL_COMMENT) && !gV.StrEndsWithB(sIsoLang, msCOL_TRANSLATION_HELP))
                                {
                                    vLog.AppendLineUI(cToolsLog.nType.Warning, 0, sCols[i], gV.Tx(vUI.Res(6016, "Spaltentitel unbekannt! Bitte ergänzen Sie ggf. den Zusatz '~1' im Spaltentitel, um zu kennzeichnen, dass die Spalte beim Importieren ignoriert werden soll."), new string[] { msCOL_COMMENT }), false);
                                }
                            }
                            else
                            {
                                cIsoLang ISOLanguage = new cIsoLang(theLangInfo.mIsoLang.Code(true) + sAddOn);
                                // A second column for the same language, suffix included, is
                                // reported and ignored, so the first column wins.
                                if (!ContainsIsoLang(ISOLanguage))
                                {
                                    Add(i, ISOLanguage, sCol);
                                }
                                else
                                {
                                    vLog.AppendLineUI(cToolsLog.nType.Warning, 0, sCols[i], gV.Tx(vUI.Res(7646, "Sprache ~1 mehrfach! Jede Sprache darf nur in einer Spalte verzeichnet sein."), new string[] { sCol }), false);
                                }
                            }
                            break;
                    }
                }
            }
            // These checks only log; the object is still built, and callers learn whether it is
            // usable through Valid.
            if (miIndexID < 0)
            {
                vLog.AppendLineUI(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(6017, "Die Spalte '~1' konnte nicht identifiziert werden! Ohne diese Spalte kann die Tabelle nicht eingelesen werden."), new string[] { msCOL_ID }), false);
            }
            if (miIndexCapitals < 0)
            {
                vLog.AppendLineUI(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(6018, "Die Spalte '~1' konnte nicht identifiziert werden! Ohne diese Spalte kann die Tabelle nicht eingelesen werden."), new string[] { msCOL_CAPITALS }), false);
            }
            // Without the German formal column the constructor returns before the foreign-language
            // check, so that info message only appears when German is present.
            if (!ContainsIsoLang(cIsoLang.German_Formal))
            {
                vLog.AppendLineUI(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(6019, "Die Spalte '~1' konnte nicht identifiziert werden! Ohne diese Spalte kann die Tabelle nicht eingelesen werden."), new string[] { cUICols.ColTitle(cIsoLang.German_Formal) }), false);
                return;
            }
            if (ForeignLangCount == 0)
            {
                vLog.AppendLineUI(cToolsLog.nType.Info, 0, gV.Tx(vUI.Res(6020, "Es wurde lediglich die Sprach-Spalte '~1' gefunden; Übersetzungs-Spalten wurden nicht identifiziert."), new string[] { cUICols.ColTitle(cIsoLang.German_Formal) }), false);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Grows the array by one element per column. It records the column's position in the row
        /// (viTableIndex) and its position in mUICol, which becomes the cUICol's mjArrayIndex.
        /// </summary>
        private void Add(int viTableIndex, cIsoLang vIsoLang, string vsTitle)
        {
            Array.Resize(ref mUICol, miUIColCount + 1);
            mUICol[miUIColCount] = new cUICol(this, viTableIndex, miUIColCount, vIsoLang, vsTitle);
            miUIColCount++;
        }

        internal bool ContainsIsoLang(cIsoLang vIsoLang)
        {
            bool bContains = false;
            for (int i = 0; i < miUIColCount; i++)
            {
                if (mUICol[i].mIsoLang.IsEqual(vIsoLang, true))
                {
                    bContains = true;
                    break;
                }
            }
            return bContains;
        }

        internal cUICol UICol(cIsoLang vIsoLang)
        {
            cUICol UICol = null;
            for (int i = 0; i < miUIColCount; i++)
            {
                if (mUICol[i].mIsoLang.IsEqual(vIsoLang, true))
                {
                    UICol = mUICol[i];
                    break;
                }
            }
            return UICol;
        }

        /// <summary>
        /// Builds the title expected in the file: the language's English first name upper-cased
        /// plus _INFORMAL or _FORMAL. This is the inverse of the suffix handling in the
        /// constructor. An add-on other than these two is reported as unexpected, and the bare name
        /// is returned.
        /// </summary>
        internal static string ColTitle(cIsoLang vIsoLang)
        {
            string sColTitle = gM.mLangInfos.FirstName(vIsoLang, cLangInfo.nDisplayLang.English, true, null).ToUpper();

            if (vIsoLang.HasAddOnInformal) return sColTitle + msINFORMAL_CAPTION;
            if (vIsoLang.HasAddOnFormal) return sColTitle + msFORMAL_CAPTION;
            if (vIsoLang.HasAddOn)
            {
                gM.UnexpectedCase("");
                return sColTitle;
            }
            return sColTitle;
        }

        /// <summary>
        /// Counts language columns other than German formal. With columns for German formal, French
        /// and French informal, the result is 2.
        /// </summary>
        internal int ForeignLangCount
        {
            get
            {
                int iCount = 0;
                for (int i = 0; i < miUIColCount; i++)
                {
                    if (!mUICol[i].mIsoLang.IsEqual(cIsoLang.German_Formal, true))
                    {
                        iCount++;
                    }
                }
                return iCount;
            }
        }
        /// <summary>
        /// Repeats the three conditions the constructor reports as errors; TYPE, ADDRESS, HELP and
        /// EXPLANATION are optional.
        /// </summary>
        internal bool Valid
        {
            get
            {
                return (miIndexID >= 0 && miIndexCapitals >= 0 && ContainsIsoLang(cIsoLang.German_Formal));
            }
        }
        #endregion
    }

    // Spalte einer Tabelle
    internal class cUICol
    {
        #region Life Cycle

        /// <summary>
        /// Position of the column among the tab-separated fields of each row.
        /// </summary>
        internal int miTableIndex;
        /// <summary>
        /// Position of this column in the parent's mUICol array.
        /// </summary>
        internal int mjArrayIndex;
        internal cIsoLang mIsoLang;
        internal string msTitle;

        #endregion

        #region Private Fields

        /// <summary>
        /// vParentCols is not stored.
        /// </summary>
        internal cUICol(cUICols vParentCols, int viTableIndex, int vjParentIndex, cIsoLang vIsoLang, string vsTitle)
        {
            miTableIndex = viTableIndex;
            mjArrayIndex = vjParentIndex;
            mIsoLang = vIsoLang;
            msTitle = vsTitle;
        }

        #endregion

        #region Properties

        internal string Title
        {
            get
            {
                return msTitle;
            }
        }
        #endregion
    }
}
