/*
 * Parses wiki page text into headings and tables and imports a vocabulary file from them. The
 * constructor splits the text into trimmed lines, records "="-wrapped headings and cuts each "{|"
 * … "|}" block into a cWikiTable. For VF pages it then calculates columns, collects the category
 * tables and the single complex-data table, links categories and reference columns, and requires
 * at least one vocabulary table. ImportInfo creates a new database in the given cVF from the info
 * tables. ImportCatCont, ImportVocCont and ImportComplexData add categories, vocabulary entries or
 * base64 complex data to a cVF. All problems go to the shared cWikiLog, and mbIsValid carries the
 * page's overall validity.
 */
namespace Vok.Core.Online.Wiki
{
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using VF;
using Lang;
using User;
using Upgrade;

internal class cWikiPage {
internal enum nType {
    Unknown=-1,
    Index1Natives=0,
    Index2Pairs=1,
    Index3Files=2,
    VF=3
}

/// <summary>
/// Only VF pages get the category, complex-data and vocabulary post-processing in the constructor.
/// </summary>
internal nType meType;
/// <summary>
/// Null when the page has no VF_ComplexData table, or when a second one cleared it.
/// </summary>
internal cWikiTable mComplexDataTable;

internal List<cWikiTitle> mTitles = new List<cWikiTitle>();
internal List<cWikiTable> mTables = new List<cWikiTable>();
/// <summary>
/// Category-type tables of a VF page; the constructor fills this list and ImportCatCont imports its
/// tables.
/// </summary>
internal List<cWikiTable> mCatTables = new List<cWikiTable>();
/// <summary>
/// Categories shared by name; Cat creates them, and ImportCatCont stores every one into the cVF.
/// </summary>
internal List<cCat> mCats = new List<cCat>();

internal string msLang1;
internal string msLang2;

/// <summary>
/// A cell split by ImportInfoSplit into its visible caption and the text of its trailing HTML
/// comment.
/// </summary>
class cImportInfoResult {
    internal string msWTCaption;
    internal string msComment;

    internal cImportInfoResult(string vsWTCaption, string vsComment) {
        msWTCaption = vsWTCaption;
        msComment = vsComment;
        }//New
    }//cImportInfoResult

/// <summary>
/// Set true after the table scan; cleared by invalid tables, a missing vocabulary table, or failed
/// complex-data import.
/// </summary>
bool mbIsValid;

internal cWikiPage(nType veType, string vsText, cUI vUI, cWikiLog vLog) {
    meType = veType;

    //work on lines
    string[] saLine = null;
    // Text without any '\r' is split on '\n' alone when the cMonoProblem flag allows it; otherwise
    // it is split with the gM.msCR1_ARRAY separators.
    if(cMonoProblem.WikiPageMayBeSeparatedByLfOnly && !gV.StrContains(vsText, '\r'))  saLine = vsText.Split('\n');
    else  saLine = vsText.Split(gM.msCR1_ARRAY, StringSplitOptions.None);
    if(saLine == null  ||  saLine.Length == 0)  return;
    // Trimming lets the "=", "{|" and "|}" markers be found even in indented lines.
    for(int iLine = 0; iLine < saLine.Length; iLine++)  saLine[iLine] = saLine[iLine].Trim();

    //import titles and find tables
    int iStartLine = 0;
    int iStartCol = 0;
    int iScanLine = 0;
    while(iScanLine < saLine.Length) {
        string sLine = saLine[iScanLine];

        // A heading line is recorded and then also goes through the table-start check below.
        if(gV.StrBeginsWithB(sLine, "=")  &&  gV.StrEndsWithB(sLine, "="))  mTitles.Add(new cWikiTitle(sLine));
        if(!gV.StrBeginsWithB(sLine, "{|")) { iScanLine++; continue; }

        int iTableStart = iScanLine;
        // The first line beginning with "|}" closes the table, so an inner "|}" would end it
        // early.
        for(; iScanLine < saLine.Length; iScanLine++) {
            sLine = saLine[iScanLine];
            if(gV.StrBeginsWithB(sLine, "|}"))  break;
            }//for
        // With no closing marker, the error is logged at the opening line's 0-based index and
        // scanning stops; later lines are ignored and tables already found are kept.
        if(iScanLine >= saLine.Length) {
            vLog.AppendLine(cWikiLog.nType.Err, iTableStart, gV.Tx(vUI.Res(7287, "Tabellenende ~1 fehlt!"), "|}"));
            break;
            }//if
        // iStartLine/iStartCol give where the text after the previous table begins. The first
        // table gets 0/0; after a line "|} x" the next table gets that same line from column 2.
        cWikiTable wTable = new cWikiTable(this, saLine, iStartLine, iStartCol, iTableStart, iScanLine, vUI, vLog);
        if(wTable.IsValid)  mTables.Add(wTable);

        //continue
        if(sLine.Length > "|}".Length) {
            iStartLine = iScanLine;
            iStartCol = "|}".Length;
            }//if
        else {
            iStartLine = iScanLine + 1;
            iStartCol = 0;
            }//else

        // Resumes after the closing line.
        iScanLine++;
        }//while

    mbIsValid = true;

    mCatTables.Clear();
    foreach(cWikiTable wTable in mTables) {
        // Columns are calculated only after all tables have been cut out; one failing table makes
        // the whole page invalid.
        wTable.CalcCols(vLog, meType, vUI);
        if(!wTable.IsValid)  mbIsValid = false;
        else if(meType == nType.VF) {
            switch(wTable.meType) {
                case cWikiTable.nType.VF_CatScope:
                case cWikiTable.nType.OLD_VF_CatRef:
                case cWikiTable.nType.OLD_VF_CatAttr:
                case cWikiTable.nType.OLD_VF_CatNum:
                case cWikiTable.nType.OLD_VF_CatText:
                    mCatTables.Add(wTable);
                    break;
                case cWikiTable.nType.VF_ComplexData:
                    // A second complex-data table logs an error and clears the reference, so
                    // ImportComplexData then finds none.
                    if(mComplexDataTable != null) {
                        vLog.AppendLine(cWikiLog.nType.Err, wTable.miFirstLine, gV.Tx(vUI.Res(7680, "Es darf nur eine Tabelle vom Typ '~1' geben!"), cWikiTable.NameOfType(cWikiTable.nType.VF_ComplexData, vUI)));
                        mComplexDataTable = null;
                        }//if
                    else  mComplexDataTable = wTable;
                    break;
                }//switch
            }//else if
        }//foreach wTable

    //VF-PostProcessing references
    if(meType != nType.VF)  return;

    //set 'Cat'
    foreach(cWikiTable wTable in mTables) {
        // Each table with a known reference field type gets a cCat named after its title; tables
        // with the same title share one.
        if(wTable.meRefFT != gM.nFT.Unknown)  wTable.mCat = Cat(wTable.msTitle, true, wTable.meRefFT);
        }//foreach wTable

    //set 'msRefCat' and 'miRefFT' in columns
    foreach(cWikiTable wTable in mTables) {
        // Done in its own loop, so every table's mCat is already set before any vocabulary table
        // matches reference columns.
        if(wTable.meType == cWikiTable.nType.VF_Voc)  wTable.MatchRefCols(vLog);
        }//foreach wTable

    //there must be at least one VF_Voc
    if(mbIsValid) {
        bool bFoundVoc = false;
        foreach(cWikiTable wTable in mTables) {
            if(wTable.meType == cWikiTable.nType.VF_Voc) {
                bFoundVoc = true;
                break;
                }//if
            }//foreach wTable
        if(!bFoundVoc) {
            vLog.AppendLine(cWikiLog.nType.Err, 0, vUI.Res(7288, "Keine V+einträge gefunden. Bitte ergänzen Sie mindestens eine V+tabelle auf dieser Seite."));
            mbIsValid = false;
            }//if
        }//if
    }//New

/// <summary>
/// Exact, case-sensitive name search that returns the first match. Otherwise it adds a new cCat
/// when vbAddIfNotFound is set, or returns null.
/// </summary>
internal cCat Cat(string vsTableName, bool vbAddIfNotFound, gM.nFT veOriginalTableType) {
    foreach(cCat cCat in mCats) {
        if(cCat.msName == vsTableName)
            return cCat;
        }//foreach

    if(!vbAddIfNotFound)  return null;

    cCat cNewCat = new cCat(vsTableName);
    mCats.Add(cNewCat);
    return cNewCat;
    }//Cat

internal void Dispose() {
    foreach(cWikiTable wTable in mTables)
        wTable.Dispose();
    mTables.Clear();

    foreach(cWikiTitle wTitle in mTitles)
        wTitle.Dispose();
    mTitles.Clear();
    }//Dispose

internal cWikiTable TableOfTitle(string vsTitle) {
    foreach(cWikiTable wTable in mTables) {
        // Case-insensitive ordinal match; the first table with that title wins.
        if(string.Compare(wTable.msTitle, vsTitle, StringComparison.OrdinalIgnoreCase) == 0)  return wTable;
        }//for
    return null;
    }//WikiTableOfTitle

internal bool IsValid {
    [DebuggerStepThrough]
    get { return mbIsValid; }
    }//IsValid

/// <summary>
/// Reads key/value rows of valid VF_Info tables. Only when file, folder and both languages are
/// given does it create the database through vVF.NewDatabase and return the file name in vNewFile.
/// It then copies language settings, info texts, abbreviations, table of contents and tutorial sort
/// into vVF.
/// </summary>
internal void ImportInfo(cVF vVF, cUI vUI, cWikiLog vLog, cWikiOpt vOpt, cBoxedString vNewFile, cLangInfos vLangInfos, string vsWikiPageUrl) {
    string sNewFile = "";
    cLanguage cNewFolder = null;
    cLanguage cNewTrgtGrpLang = null;
    string sNewContent = "";
    string sNewComment = "";
    cLanguage cNewLang1 = null;
    cLanguage cNewLang2 = null;
    string sNewReferences = "";
    string sNewSoftware = "";

    cWikiTableRow wRowNewSoftware = null;
    cWikiTableCol wColNewSoftware = null;

    cWiki.KeySumInfo();

    foreach(cWikiTable wTable in mTables) {
        if(!wTable.IsValid  ||  wTable.meType != cWikiTable.nType.VF_Info)  continue;

        cWikiTableCol wColInfoValue = wTable.ColOfType(cWikiTableCol.nType.Info_Value);

        foreach(cWikiTableRow wRow in wTable.mRows) {
            if(!wRow.IsValid)  continue;

            // Both cells are split into caption and trailing <!-- --> comment.
            cImportInfoResult wRKey = ImportInfoSplit(gV.ObjStr(wRow.WTItem(cWikiTableCol.nType.Info_Key)));
            cImportInfoResult wRValue = ImportInfoSplit(gV.ObjStr(wRow.WTItem(cWikiTableCol.nType.Info_Value)));

            // " // " in a value stands for a line break.
            string sText = cWiki.ReadText(wRValue.msWTCaption.Replace(" // ", "\r\n"), false, false);

            string sComment = wRKey.msComment;
            string sAttr = wRValue.msComment;
            // The key's comment is the machine key and the caption is used only without one, so
            // "Datei <!--File-->" selects case "File". The value's comment becomes sAttr. A later
            // row with the same key overwrites an earlier one.
            if(string.IsNullOrEmpty(sComment))  sComment = cWiki.ReadText(wRKey.msWTCaption, false, false);

            switch(sComment) {
                case "File":
                    sNewFile = gIO.FileNameOfStr(sText, false);
                    // The name is reduced to a valid file name, and any change is logged as a
                    // warning.
                    if(sNewFile != sText)  vLog.AppendLineInfo(cWikiLog.nType.Warning, wRow, wColInfoValue, gV.Tx(vUI.Res(7289, "Der Dateiname wurde von '~1' zu '~2' abgewandelt."), sText, sNewFile));
                    break;
                case "Folder":
                    string sCorrectFolderName = gIO.FileNameOfStr(sText, false);
                    if(sCorrectFolderName != sText)  vLog.AppendLineInfo(cWikiLog.nType.Warning, wRow, wColInfoValue, gV.Tx(vUI.Res(7290, "Der Name des S+ordners wurde von '~1' zu '~2' abgewandelt."), sText, sCorrectFolderName));
                    // Without an attribute the ISO language is looked up from the text; with one,
                    // the attribute is used directly.
                    if(string.IsNullOrEmpty(sAttr))  cNewFolder = new cLanguage(sCorrectFolderName, vLangInfos.IsoLang(sText, vUI));
                    else  cNewFolder = new cLanguage(sCorrectFolderName, new cIsoLang(sAttr));
                    break;
                case "TargetGroupLanguage":
                    if(string.IsNullOrEmpty(sAttr))  cNewTrgtGrpLang = new cLanguage(sText, vLangInfos.IsoLang(sText, vUI));
                    else  cNewTrgtGrpLang = new cLanguage(sText, new cIsoLang(sAttr));
                    break;
                case "Contents":
                    sNewContent = sText;
                    break;
                case "Comment":
                    sNewComment = sText;
                    break;
                case "Language1":
                    string sCorrectLang1 = cVF.NewDatabaseCorrectLangName(sText, 1, vUI);
                    if(sCorrectLang1 != sText)  vLog.AppendLineInfo(cWikiLog.nType.Warning, wRow, wColInfoValue, gV.Tx(vUI.Res(7291, "Der Name von Sprache 1 wurde von '~1' zu '~2' abgewandelt."), sText, sCorrectLang1));
                    if(string.IsNullOrEmpty(sAttr))  cNewLang1 = new cLanguage(sCorrectLang1, vLangInfos.IsoLang(sText, vUI));
                    else  cNewLang1 = new cLanguage(sCorrectLang1, new cIsoLang(sAttr));
                    break;
                case "Language2":
                    string sCorrectLang2 = cVF.NewDatabaseCorrectLangName(sText, 2, vUI);
                    if(sCorrectLang2 != sText)  vLog.AppendLineInfo(cWikiLog.nType.Warning, wRow, wColInfoValue, gV.Tx(vUI.Res(7292, "Der Name von Sprache 2 wurde von '~1' zu '~2' abgewandelt."), sText, sCorrectLang2));
                    if(string.IsNullOrEmpty(sAttr))  cNewLang2 = new cLanguage(sCorrectLang2, vLangInfos.IsoLang(sText, vUI));
                    else  cNewLang2 = new cLanguage(sCorrectLang2, new cIsoLang(sAttr));
                    break;
                case "References":
                    sNewReferences = sText;
                    break;
                case "Software":
                    // Only the value's comment carries the software settings; row and column are
                    // kept so BlnOfValue can log against them.
                    sNewSoftware = sAttr;

                    wRowNewSoftware = wRow;
                    wColNewSoftware = wColInfoValue;
                    break;
                default:
                    break;
                }//switch
            }//foreach wRow
        }//foreach wTable

    //process 'sNewSoftware'
    string sVer = "";
    string sSignature = "";
    string sSortIndex = "";
    string sSortTutorial = "";
    int iVersion = 0;
    // Parses "key=value" items separated by ';'.
    if(gV.StrHasContent(sNewSoftware)) {
        int iStart = 0;
        do {
            int iSep = iStart;
            //search for next ";" that is not within a string
            while(true) {
                iSep = sNewSoftware.IndexOf(";", iSep, StringComparison.Ordinal);
                // With no separator left, the item runs to the end of the string.
                if(iSep < 0) { iSep = sNewSoftware.Length; break; }  //no more pairs found
                // A ';' with an odd number of '"' before it lies inside a quoted value and is
                // skipped. In Signature="a;b";Version=1 the first ';' has one quote before it, the
                // second has two.
                if(gV.InstrCount(sNewSoftware, "\"", 0, iSep-1, false) % 2 == 0)  break;  //found separator that is not within a string
                iSep += ";".Length;
                }//while

            string sItem = sNewSoftware.Substring(iStart, iSep - iStart);
            // After the last item iStart reaches or passes the length, which ends the loop.
            iStart = iSep + ";".Length;

            int iEqualPos = sItem.IndexOf("=", StringComparison.Ordinal);
            // Items without '=' are ignored.
            if(iEqualPos >= 0) {
                string sKey = sItem.Substring(0, iEqualPos).Trim();
                string sValue = sItem.Substring(iEqualPos+"=".Length).Trim();
                // One pair of surrounding quotes is removed.
                if(gV.StrBeginsWithB(sValue, '"')  &&  gV.StrEndsWithB(sValue, '"'))  sValue = sValue.Substring(1, sValue.Length-2);

                switch(sKey) {
                    case "Version":
                        // Stays 0 when no Version item exists; it chooses the list format for the
                        // toc and the tutorial sort below.
                        iVersion = gV.CultInt(sValue, 0);
                        break;

                    case "RequiredVersion":
                        gV.CultInt(sValue, 0);
                        break;

                    case "Signature":
                        sSignature = sValue;
                        break;

                    case "Sort_Index":
                        sSortIndex = sValue;
                        break;

                    case "Sort_Tutorial":
                        sSortTutorial = sValue;
                        break;

                    case "StyleBoldForWords":
                        vOpt.mbUseDefaultStyFInWrd = cWikiOpt.BlnOfValue(sValue, wRowNewSoftware, wColNewSoftware, vLog, vUI);
                        break;
                    case "SeparateWordsByParagraph":
                        vOpt.mbSeparateWrdByPar = cWikiOpt.BlnOfValue(sValue, wRowNewSoftware, wColNewSoftware, vLog, vUI);
                        break;
                    case "AllowDirection1To2":
                        cWikiOpt.BlnOfValue(sValue, wRowNewSoftware, wColNewSoftware, vLog, vUI);
                        break;
                    case "AllowDirection2To1":
                        cWikiOpt.BlnOfValue(sValue, wRowNewSoftware, wColNewSoftware, vLog, vUI);
                        break;
                    case "DefaultDirection1To2":
                        cWikiOpt.BlnOfValue(sValue, wRowNewSoftware, wColNewSoftware, vLog, vUI);
                        break;

                        default:  break;
                    }//switch
                }//if

            //continue
            } while(iStart < sNewSoftware.Length);
        }//if

    //check file, folder and languages
    bool bAllOK = true;
    if(string.IsNullOrEmpty(sNewFile)) {
        vLog.AppendLineInfo(cWikiLog.nType.Err, null, gV.Tx(vUI.Res(7295, "Bitte geben Sie einen Dateinamen (Spalte '~1' = '~2') an!"), "KEY", "File"));
        bAllOK = false;
        }//if
    if(cNewFolder == null  ||  string.IsNullOrEmpty(cNewFolder.Caption)) {
        vLog.AppendLineInfo(cWikiLog.nType.Err, null, gV.Tx(vUI.Res(7296, "Bitte geben Sie einen Standard-S+ordner (Spalte '~1' = '~2') an!"), "KEY", "Folder"));
        bAllOK = false;
        }//if
    if(cNewLang1 == null  ||  string.IsNullOrEmpty(cNewLang1.Caption)) {
        vLog.AppendLineInfo(cWikiLog.nType.Err, null, gV.Tx(vUI.Res(7297, "Bitte geben Sie den Namen von Sprache 1 (Spalte '~1' = '~2') an!"), "KEY", "Language1"));
        bAllOK = false;
        }//if
    if(cNewLang2 == null  ||  string.IsNullOrEmpty(cNewLang2.Caption)) {
        vLog.AppendLineInfo(cWikiLog.nType.Err, null, gV.Tx(vUI.Res(7298, "Bitte geben Sie den Namen von Sprache 2 (Spalte '~1' = '~2') an!"), "KEY", "Language2"));
        bAllOK = false;
        }//if
    if(!bAllOK)  return;

    //create new database
    vVF.NewDatabase(cFile.nLocation.Common, "", cNewFolder, cNewTrgtGrpLang, sNewFile, cNewLang1, cNewLang2, false, sSignature, vUI);
    // Hands the created file name back to the caller.
    vNewFile.msValue = sNewFile;

    //set language fonts
    for(int iLocal = 1; iLocal <= 2; iLocal++) {
        cLangInfo cLangInfo = null;
        if(iLocal == 1)  cLangInfo = gM.mLangInfos.LangInfo(cNewLang1.IsoLang, true);
        else  cLangInfo = gM.mLangInfos.LangInfo(cNewLang2.IsoLang, true);

        if(cLangInfo == null) {
            vVF.mbAlignMirror[iLocal] = false;
            vVF.mbImeSupport[iLocal] = false;
            vVF.meHapiLangs[iLocal] = gM.nHapiLang.None;
            vVF.mhMainCS[iLocal] = 0;
            vVF.msSpecialChar[iLocal] = "";
            }//if
        else {
            vVF.mbAlignMirror[iLocal] = cLangInfo.mbAlignMirror;
            vVF.mbImeSupport[iLocal] = cLangInfo.mbImeSupport;
            vVF.meHapiLangs[iLocal] = cLangInfo.meHapiLang;
            vVF.mhMainCS[iLocal] = cLangInfo.mhCharSet;
            vVF.msSpecialChar[iLocal] = cLangInfo.SpecialChar(cNewTrgtGrpLang);
            }//if

        // Media collections are set for the first five gM.nMT values.
        for(int i = 0; i < 5; i++) {
            if(cLangInfo == null)  vVF.SetUseMediaColls((gM.nMT)i, iLocal, null);
            else  vVF.SetUseMediaColls((gM.nMT)i, iLocal, cLangInfo.mIsoLang);
            }//for
        }//for iLocal
    // Slot 0 takes language 2's charset, or language 1's when language 2's is 0.
    vVF.mhMainCS[0] = vVF.mhMainCS[2] == 0 ? vVF.mhMainCS[1] : vVF.mhMainCS[2];

    //set infos
    vVF.msAuthor = vsWikiPageUrl;
    vVF.msCopyright = sNewReferences;
    vVF.msContents = sNewContent;
    vVF.msComment = sNewComment;

    //add abbrevs
    vVF.Abbrevs.Clear();
    foreach(cWikiTable wTable in mTables) {
        if(!wTable.IsValid || wTable.meType != cWikiTable.nType.VF_Abbrevs)  continue;
        cWikiTableCol wColShort = wTable.ColOfType(cWikiTableCol.nType.Abbrev_Short);
        cWikiTableCol wColLong = wTable.ColOfType(cWikiTableCol.nType.Abbrev_Long);
        foreach(cWikiTableRow wRow in wTable.mRows) {
            if(!wRow.IsValid)  continue;

            string sShort = cWiki.ReadText(wRow.WTItem(cWikiTableCol.nType.Abbrev_Short), false, false).Trim();
            string sLong = cWiki.ReadText(wRow.WTItem(cWikiTableCol.nType.Abbrev_Long), false, false).Trim();
            sLong = sLong.Replace(" // ", "\r\n");
            vVF.Abbrevs.Add(sShort, sLong);
            }//foreach wRow
        }//foreach wTable

    //toc
    cVFTableList cNewToc = null;

    // Version 40102 or higher hands the whole string to cVFTableList with a ", " separator; lower
    // or missing versions use the comma-list parsing below.
    if(iVersion >= 40102) {
        cNewToc = new cVFTableList(sSortIndex, iVersion, ", ");
        }//if
    else {
        string[] saToc = sSortIndex.Split(',');
        cNewToc = new cVFTableList();
        foreach(string sTocString in saToc) {
            string sTocItem = sTocString.Trim();
            // ID-reference column entries become their referenced table, group items set the group
            // size, and anything else is added by name.
            if(cVFVT4.IsIDRefColumn(sTocItem)) {
                cNewToc.Add(cVFVT4.TableOfIDRefColumn(sTocItem));
                }//if
            else if(cVFTableList.ItemIsGroupX(sTocItem)) {
                cNewToc.GroupSize = cVFTableList.ItemGroupSize(sTocItem);
                }//else if
            else {
                cNewToc.Add(sTocItem);
                }//else
            }//foreach
        }//else
    vVF.mFieldListsSet.mToc = cNewToc;

    cVFFieldList cNewSortTut = null;

    //SortTut
    if(iVersion >= 40102) {
        cNewSortTut = new cVFFieldList(sSortTutorial, iVersion, ", ");
        }//if
    else {
        string[] saSortTut = sSortTutorial.Split(',');
        cNewSortTut = new cVFFieldList();
        foreach(string sSortTutString in saSortTut) {
            string sSortTutItem = sSortTutString.Trim();
            // "Nr" maps to base sort and exact matches of the corrected language captions map to
            // caption fields. ID-reference columns map to a CatRef field of their table; anything
            // else becomes a CatRef field by name.
            if(sSortTutItem == "Nr") {
                cNewSortTut.Add(new cVFField(gM.nFT.VocBaseSort, false));
                }//if
            else if(sSortTutItem == cNewLang1.Caption) {
                cNewSortTut.Add(new cVFField(gM.nFT.VocCapt1, false));
                }//else if
            else if(sSortTutItem == cNewLang2.Caption) {
                cNewSortTut.Add(new cVFField(gM.nFT.VocCapt2, false));
                }//else if
            else if(cVFVT4.IsIDRefColumn(sSortTutItem)) {
                cNewSortTut.Add(new cVFField(cVFVT4.TableOfIDRefColumn(sSortTutItem), gM.nFT.CatRef, false));
                }//else if
            else {
                cNewSortTut.Add(new cVFField(sSortTutItem, gM.nFT.CatRef, false));
                }//else
            }//foreach
        }//else
    vVF.mFieldListsSet.mSortTut = cNewSortTut;
    }//ImportInfo

/// <summary>
/// A comment is found only when the untrimmed text ends with "--&gt;"; it runs from the first
/// "&lt;!--" to the last "--&gt;". "Datei &lt;!-- File --&gt;" gives caption "Datei" and comment
/// "File". Bold or italic markup is removed from the caption only.
/// </summary>
static cImportInfoResult ImportInfoSplit(string vsWT) {
    string sWTCaption = vsWT.Trim();
    string sComment = "";
    if(gV.StrEndsWithB(vsWT, "-->")) {
        int iCommentStart = vsWT.IndexOf("<!--", StringComparison.Ordinal);
        int iCommentEnd = vsWT.LastIndexOf("-->", StringComparison.Ordinal);
        if(iCommentStart >= 0  &&  iCommentEnd > iCommentStart) {
            int iStart = iCommentStart + "<!--".Length;
            sComment = vsWT.Substring(iStart, iCommentEnd - iStart).Trim();
            sWTCaption = vsWT.Substring(0, iCommentStart).Trim();
            }//if
        }//if
    sWTCaption = cWiki.RemoveBoldOrItalic(sWTCaption);
    return new cImportInfoResult(sWTCaption, sComment);
    }//ImportInfoSplit

/// <summary>
/// Each valid category table imports its content. Then every cCat in mCats, including those created
/// by Cat in the constructor, is added to vVF as MayShow/Show.
/// </summary>
internal void ImportCatCont(cVF vVF, cUI vUI, cWikiLog vLog) {
    //import cat-tables
    foreach(cWikiTable wTable in mCatTables) {
        if(!wTable.IsValid)  continue;
        wTable.ImportCatCont(vUI, vLog);
        }//foreach

    //store cats
    foreach(cCat cCat in mCats) {
        vVF.AddCat(cCat, cVF.nCatVis.MayShow, cVF.nCatVis.Show, null);
        }//foreach
    }//ImportCatCont

/// <summary>
/// Only valid vocabulary tables import; vtSetDate is passed on unchanged.
/// </summary>
internal void ImportVocCont(cVF vVF, cWikiLog vLog, cWikiOpt vOpt, DateTime vtSetDate, cUI vUI) {
    foreach(cWikiTable wTable in mTables) {
        if(!wTable.IsValid || wTable.meType != cWikiTable.nType.VF_Voc)  continue;
        wTable.ImportVocCont(vVF, vLog, vOpt, vtSetDate);
        }//foreach
    }//ImportVocCont

internal void ImportComplexData(cVF vVF, cWikiLog vLog, string vsVFPth, cFile.nLocation veVFLocation, cUser vUser, cUI vUI) {
    // With no single complex-data table, the page is marked invalid.
    if(mComplexDataTable == null) {
        gM.UnexpectedCase("");
        mbIsValid = false;
        return;
        }//if

    string sData = "";
    int iLength = 0;
    int iVersion = 0;

    // A later row with the same key overwrites an earlier one; the value cell stays raw until a
    // case reads it.
    foreach(cWikiTableRow wRow in mComplexDataTable.mRows) {
        string sKey = cWiki.ReadText(wRow.WTItem(cWikiTableCol.nType.Complex_Key), false, false).Trim();
        string sValue = wRow.WTItem(cWikiTableCol.nType.Complex_Value);
        switch(sKey) {
            case "Version":
                iVersion = cWiki.ReadInt(sValue, 0, 0);
                break;
            case "RequiredVersion":
                iLength = cWiki.ReadInt(sValue, 0, 0);
                break;
            case "Length":
                cWiki.ReadInt(sValue, 0, 0);
                break;
            case "Data":
                sData = cWiki.ReadText(sValue, false, false);
                break;
            }//switch
        }//foreach wRow

    // The RequiredVersion number, held in iLength, above 40143 reports a version error and stops
    // without marking the page invalid.
    if(iLength > 40143) {
        vUI.VersionError("", iLength);
        return;
        }//if

    if(string.IsNullOrEmpty(sData)) {
        gM.UnexpectedCase("");
        mbIsValid = false;
        return;
        }//if

    // A negative FromBase64 result marks the page invalid.
    if(vVF.FromBase64(sData, gM.nVersion.V6, iVersion, vsVFPth, veVFLocation, vUser, vUI, true, false) < 0) {
        gM.UnexpectedCase("");
        mbIsValid = false;
        return;
        }//if
    }//ImportComplexData

}//cWikiPage

/// <summary>
/// Heading taken from a "="-wrapped wiki line: its level and its plain text.
/// </summary>
internal class cWikiTitle {

internal const string msTITLE_CHAR = "=";

internal string msText;
internal int miLevel;

internal cWikiTitle(string vsText) {
    // The level is how many '=' match on both ends at once. "== Foo ==" passes levels 1 and 2 and
    // breaks at 3, giving level 2 and text "Foo". For "=== A ==" the lower count, 2, applies.
    for(miLevel = 1; vsText.Length >= 2*miLevel; miLevel++) {
        if(!gV.StrContainsAtB(vsText, miLevel-1, msTITLE_CHAR) || !gV.StrContainsAtB(vsText, vsText.Length - miLevel, msTITLE_CHAR))  break;
        }//for
    miLevel--;

    string sName = vsText.Substring(miLevel, vsText.Length - 2*miLevel).Trim();
    msText = cWiki.ReadText(sName, false, false);
    }//cWikiTitle.cNew

internal void Dispose() {
    msText = null;
    }//Dispose

}//cWikiTitle

}//m
