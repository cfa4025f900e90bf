/*
 * Converts a vocabulary file to and from a tab-separated spreadsheet layout. Export builds an info
 * block of key/value rows, a header row and one row per entry. It puts each block on the clipboard
 * in turn and blocks on a message box until the user has pasted it into the sheets "Info", "Voc"
 * and one sheet per category. Each entry row passes through ExportTreatRow, then ExportTreatVLin
 * for each parsed line, then ExportTreatVBit for each styled bit; ExportTreatVLinAddFootnote
 * numbers the media and additions that go to a separate cell. Import clears the file, reads the
 * Info and Voc sheets into DataTables and maps columns by the marker tags in their captions. It
 * then reads the category sheets, hands the content to the column helpers, recalculates training
 * content and applies option flags, returning the log text.
 */
using System;
using System.Data;
using System.Text;
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Tools.Import
{
  /// <summary>
  /// Holds static members and constants; the private constructor keeps it from being instantiated.
  /// </summary>
  class cExcel
  {

    // ================================================== CONSTANTS

    // -------------------- V style

    private const string msSTY_SC_0 = "0";
    /// <summary>
    /// Style shortcuts are written inside maSTY_BR1/maSTY_BR2, so bold becomes "&lt;f&gt;" and the
    /// default style "0" becomes "&lt;0&gt;", which closes any earlier style.
    /// </summary>
    private const string msSTY_SC_F = "f"; // bold
    private const string msSTY_SC_K = "k"; // italic

    // -------------------- V style tags

    internal const char maSTY_BR1 = '<';
    /// <summary>
    /// The style tag fields below are built as '&lt;' + shortcut + '&gt;', e.g. msSTY_TAG_K is
    /// "&lt;k&gt;".
    /// </summary>
    internal const char maSTY_BR2 = '>';

    // -------------------- V style around

    internal const char maGAP_BR1 = '#';
    /// <summary>
    /// The same '#' both opens and closes a gap in exported cell text; the curly brackets wrap
    /// italic bits when mbCurlyBracketsForStyK is set.
    /// </summary>
    internal const char maGAP_BR2 = '#';
    internal const char maCURLY_BR1 = '{';
    internal const char maCURLY_BR2 = '}';

    /// <summary>
    /// Footnote marks are built from these brackets, e.g. the second footnote of a cell is "(2)";
    /// msSORT is written in place of a sort bit.
    /// </summary>
    internal const string msSORT = "°°";
    internal const string msFOOTNOTE_BR1 = "(";
    internal const string msFOOTNOTE_BR2 = ")";
    internal const string msFOOTNOTE_SEP = "; ";
    internal const string msTEMPLATE_BR1 = "[";
    internal const string msTEMPLATE_BR2 = "]";

    // -------------------- V separator (isn't allowed in V-entries)

    internal const string msPROTECTED_COMMA = ",_";
    /// <summary>
    /// Export replaces ", " inside word text with ",_", so "a, b" becomes "a,_b" and the comma is
    /// no longer read as a separator between word lines.
    /// </summary>
    internal const string msPROTECTED_COMMA_2 = ",_ ";
    internal const string msPROTECTED_SEMICOLON = ";_";
    internal const string msPROTECTED_SEMICOLON_2 = ";_ ";
    internal const string msPROTECTED_SLASH = "_/_";
    internal const string msPROTECTED_SLASH_2 = "_/_ ";


    // -------------------- V separator

    internal const string msSEP_COMMA = ", ";
    /// <summary>
    /// Word lines are joined by these separators; control characters in a separator are spelled out
    /// as the bracketed tokens, because they cannot stand inside a cell.
    /// </summary>
    internal const string msSEP_SEMICOLON = "; ";
    internal const string msSEP_SLASH = " / ";
    internal const string msSEP_EXPLICIT_NO_SPACES = "|";
    internal const string msSEP_EXPLICIT_WITH_SPACES = " | ";
    internal const string msSEP_TAB = "<TAB>";
    internal const string msSEP_PAR = "<ENTER>";
    internal const string msSEP_LF = "<LF>";
    internal const string msSEP_SPACE = "<SPACE>";

    // -------------------- V line type

    internal const string msLIN_TYPE_FORM = "<FORM>";
    internal const string msLIN_TYPE_COMMENT = "<COMMENT>";

    // -------------------- V columns

    internal const string msCOL_ID = "(ID)";

    /// <summary>
    /// msOLD_COL_CAT_REF_X and msCOL_CAT_REF_X have the same text, so a caption test against either
    /// one matches the same columns.
    /// </summary>
    internal const string msOLD_COL_CAT_REF_X = "(REF ";  // V5: V+monos
    internal const string msCOL_CAT_CONT_X = "(REFCONT "; // V3, V4
    internal const string msCOL_CAT_REF_X = "(REF ";      // V2
    internal const string msCOL_CAT_END = ")";

    /// <summary>
    /// Import matches captions by substring; "(W1)" does not occur inside "(W1+)" because of the
    /// closing bracket, so the plain and "+" markers stay distinct.
    /// </summary>
    internal const string msCOL_L1_WRD = "(W1)";
    internal const string msCOL_L1_WRD_ADD = "(W1+)";
    internal const string msCOL_L1_PHR = "(S1)";
    internal const string msCOL_L1_PHR_ADD = "(S1+)";
    internal const string msCOL_L2_WRD = "(W2)";
    internal const string msCOL_L2_WRD_ADD = "(W2+)";
    internal const string msCOL_L2_PHR = "(S2)";
    internal const string msCOL_L2_PHR_ADD = "(S2+)";

    internal const string msCOL_COMMENT = "(COMMENT)"; // ATTENTION! This is original & same in VocTrainer.3 & VokabelTrainer.2
    internal const string msCOL_L1_TEMPLATE = "(T1)";
    internal const string msCOL_L2_TEMPLATE = "(T2)";

    // -------------------- table scope

    internal const string msCAT_TABLE_SCOPE = "(SCOPE)";
    internal const string msCAT_TABLE_TEXT = "(TEXT)";

    // -------------------- V info keys & values

    internal const string msCOL_INFO_KEY = "(KEY)";
    internal const string msCOL_INFO_VALUE = "(VALUE)";

    /// <summary>file name without suffix</summary>
    internal const string msINFO_KEY_FILE = "File";
    /// <summary>
    /// Each key is written by Export as one Info row: key, tab, value.
    /// </summary>
    internal const string msINFO_KEY_FOLDER = "Folder";
    internal const string msINFO_KEY_TARGET_GROUP = "TargetGroup";
    internal const string msINFO_KEY_LANG1 = "Language1";
    internal const string msINFO_KEY_LANG2 = "Language2";
    internal const string msINFO_KEY_LANG1_ENGLISH = "Language1_In_English";
    internal const string msINFO_KEY_LANG2_ENGLISH = "Language2_In_English";

    internal const string msINFO_KEY_AUTHOR = "Author";
    internal const string msINFO_KEY_COPYRIGHT = "Copyright";
    internal const string msINFO_KEY_CONTENTS = "Contents";
    internal const string msINFO_KEY_COMMENT = "Comment";
    internal const string msINFO_KEY_TRAIN_FILE = "Signature";

    internal const string msINFO_KEY_SORT_TUT = "Sort_Tutorial";
    internal const string msINFO_KEY_SORT_INDEX = "Sort_Index";
    /// <summary>
    /// Separator for the items of a field list, as a char and with a trailing space.
    /// </summary>
    internal const char maFIELD_LIST_SEP_VT4 = ',';
    internal const string msFIELD_LIST_SEP_VT4 = ", ";

    internal const string msINFO_KEY_STY_F = "StyleBoldForWords";
    internal const string msINFO_KEY_STY_K = "StyleItalicForCurlyBrackets";
    internal const string msINFO_KEY_SEP_PAR = "SeparateWordsByParagraph";
    internal const string msINFO_KEY_ALLOW_TRANSLATION = "AllowTranslation";
    internal const string msINFO_KEY_ALLOW_DICTATION = "AllowDictation";
    internal const string msINFO_KEY_ALLOW_RECOGNIZER = "AllowRecognizer";
    internal const string msINFO_KEY_SPECIAL_SETTINGS = "SpecialSettings";
    internal const string msINFO_KEY_PREFIXES_LANG1 = "PrefixesLanguage1"; // tfs071g
    internal const string msINFO_KEY_PREFIXES_LANG2 = "PrefixesLanguage2";

    internal const string msINFO_VALUE_TRUE = "YES";
    internal const string msINFO_VALUE_FALSE = "NO";

    /// <summary>
    /// Abbreviations use one row each, keyed as this prefix, a space and the abbreviation itself.
    /// </summary>
    internal const string msINFO_KEY_ABBREV = "Abbrev";
    internal const string msINFO_KEY_TEMPLATE = "Template";

    /// <summary>
    /// Comma-separated text of info key names, built from the constants above when the type is
    /// initialised.
    /// </summary>
    internal static string msINFO_KEY_SUM = msINFO_KEY_FILE + ", " + msINFO_KEY_FOLDER
      + ", " + msINFO_KEY_TARGET_GROUP + ", " + msINFO_KEY_LANG1 + ", " + msINFO_KEY_LANG2
      + ", " + msINFO_KEY_AUTHOR + ", " + msINFO_KEY_COPYRIGHT + ", " + msINFO_KEY_CONTENTS
      + ", " + msINFO_KEY_COMMENT + ", " + msINFO_KEY_TRAIN_FILE + ", " + msINFO_KEY_SORT_INDEX
      + ", " + msINFO_KEY_SORT_TUT + ", " + msINFO_KEY_STY_F + ", " + msINFO_KEY_STY_K
      + ", " + msINFO_KEY_SEP_PAR + ", " + msINFO_KEY_ALLOW_TRANSLATION
      + ", " + msINFO_KEY_ALLOW_DICTATION + ", " + msINFO_KEY_ALLOW_RECOGNIZER
      + ", " + msINFO_KEY_SPECIAL_SETTINGS + ", " + msINFO_KEY_PREFIXES_LANG1
      + ", " + msINFO_KEY_PREFIXES_LANG2
      + ", " + msINFO_KEY_ABBREV + " ..."
      + msINFO_KEY_TEMPLATE + " ...";
    #region private static string[] InitCaptAdd()
    /// <summary>
    /// The caption order must match the order of vVLin.mVAdds.mType, because ExportTreatVLin uses
    /// the same index for both and compares it with gM.nAddType.Puz.
    /// </summary>
    private static string[] InitCaptAdd()
    {
      return new string[] { "GIVEN: ", "= ", "WRONG: ", "INFO: ", "# " };
    }
    #endregion

    #region private static string[] InitCaptMed()
    /// <summary>
    /// The caption order must match the order of vVLin.mVMeds.mType, which ExportTreatVLin indexes
    /// in parallel.
    /// </summary>
    private static string[] InitCaptMed()
    {
      return new string[] { "AUDIO: ", "PIC: ", "VIDEO: ", "TEXT: ", "PHON: " };
    }
    #endregion
    /// <summary>
    /// Static initialisers run in textual order; these arrays are built when the type is first
    /// used.
    /// </summary>
    internal static string[] msCAPT_ADD = InitCaptAdd();
    internal static string[] msCAPT_MED = InitCaptMed();

    // -------------------- cell text

    internal static string msSTY_TAG_0 = maSTY_BR1 + msSTY_SC_0 + maSTY_BR2;
    internal static string msSTY_TAG_I = maSTY_BR1 + Vok.Core.VEntry.Sty.cSty.msSHORTCUT_TEXT_ITALIC + maSTY_BR2;
    internal static string msSTY_TAG_K = maSTY_BR1 + msSTY_SC_K + maSTY_BR2;

    /// <summary>
    /// Null or empty cell text is replaced by this single space (see ExportAddStringCell).
    /// </summary>
    internal const string msEMPTY_CELL = " ";

    private cExcel()
    {
    }

    // ================================================== EXPORT

    // ================================================== Export
    #region internal static void Export(cAct vAct, cVF vVF, cExcelOpt vOpt, cUI vUI)
    internal static void Export(cAct vAct, cVF vVF, cExcelOpt vOpt, cUI vUI)
    {
      // sbb collects the Voc header and entry rows; sbbInfo collects the Info rows. The info text
      // goes to the clipboard before the entry rows are added, and each later clipboard write
      // replaces the one before it.
      StringBuilder sbb;
      StringBuilder sbbInfo;



      // add V header lines
      //   Hidden table is only exported (correctly) to NEW V-files, not to tables in other V-files.
      //   Import to same file adds/renames/deletes table only if it's not _LESSON100_LIST.

      sbb = new StringBuilder();
      // The header starts with the ID column, then one column per category, then eight language
      // columns. Each caption ends with the marker that Import searches for, so the localised text
      // in front of it doesn't affect matching.
      sbb.Append(vUI.Res(4384, "V+eintrag Nummer") + " " + msCOL_ID);
      foreach (cCat Cat in vVF.Cats)
        sbb.Append("\t" + Cat.msName + " " + msCOL_CAT_REF_X + Cat.msName + msCOL_CAT_END);
      // Language captions are Lang(n).Caption plus resource text plus the marker; the cell order
      // here must match the cell order written by ExportTreatRow.
      sbb.Append("\t" + vVF.Lang(1).Caption + " " + vUI.Res(4385, "Stichwörter") + " " + msCOL_L1_WRD);
      sbb.Append("\t" + vUI.Res(4386, "Zusatz") + " " + msCOL_L1_WRD_ADD);
      sbb.Append("\t" + vVF.Lang(2).Caption + " " + vUI.Res(4387, "Stichwörter") + " " + msCOL_L2_WRD);
      sbb.Append("\t" + vUI.Res(4388, "Zusatz") + " " + msCOL_L2_WRD_ADD);
      sbb.Append("\t" + vVF.Lang(1).Caption + " " + vUI.Res(4389, "Sätze") + " " + msCOL_L1_PHR);
      sbb.Append("\t" + vUI.Res(4390, "Zusatz") + " " + msCOL_L1_PHR_ADD);
      sbb.Append("\t" + vVF.Lang(2).Caption + " " + vUI.Res(4391, "Sätze") + " " + msCOL_L2_PHR);
      sbb.Append("\t" + vUI.Res(4392, "Zusatz") + " " + msCOL_L2_PHR_ADD);
      // no COMMENTS, cause not imported!
      sbb.Append("\r\n");



      // add V info lines

      sbbInfo = new StringBuilder();

      // file keys

      ExportAddInfoCell(sbbInfo, msCOL_INFO_KEY, msCOL_INFO_VALUE);
      // Each call writes one row: key, tab, value, CRLF. Multi-line values are joined with " | ".
      ExportAddInfoCell(sbbInfo, msINFO_KEY_FILE, vAct.FileWithoutSuffix(false));
      ExportAddInfoCell(sbbInfo, msINFO_KEY_FOLDER, vVF.Folder.Caption);
      ExportAddInfoCell(sbbInfo, msINFO_KEY_TARGET_GROUP, vVF.TargetGroup.Caption);
      ExportAddInfoCell(sbbInfo, msINFO_KEY_LANG1, vVF.Lang(1).Caption);
      ExportAddInfoCell(sbbInfo, msINFO_KEY_LANG2, vVF.Lang(2).Caption);
      // The English names are looked up from the ISO language through gM.mLangInfos.
      ExportAddInfoCell(sbbInfo, msINFO_KEY_LANG1_ENGLISH, gM.mLangInfos.FirstName(vVF.Lang(1).IsoLang, cLangInfo.nDisplayLang.English, false, vUI));
      ExportAddInfoCell(sbbInfo, msINFO_KEY_LANG2_ENGLISH, gM.mLangInfos.FirstName(vVF.Lang(2).IsoLang, cLangInfo.nDisplayLang.English, false, vUI));

      // author & co
      ExportAddInfoCell(sbbInfo, msINFO_KEY_AUTHOR, vVF.msAuthor);
      ExportAddInfoCell(sbbInfo, msINFO_KEY_COPYRIGHT, vVF.msCopyright);
      ExportAddInfoCell(sbbInfo, msINFO_KEY_CONTENTS, vVF.msContents);
      ExportAddInfoCell(sbbInfo, msINFO_KEY_COMMENT, vVF.msComment);
      ExportAddInfoCell(sbbInfo, msINFO_KEY_TRAIN_FILE, vVF.msTrainFile);

      // The tutorial sort list and the index list are written in their text form.
      ExportAddInfoCell(sbbInfo, msINFO_KEY_SORT_TUT, vVF.mFieldListsSet.mSortTut.ToText);
      ExportAddInfoCell(sbbInfo, msINFO_KEY_SORT_INDEX, vVF.mFieldListsSet.mToc.ToText);

      // The option flags are written as text through cExcelOpt.ValueOfBln; the special settings
      // are written as the enum name.
      ExportAddInfoCell(sbbInfo, msINFO_KEY_STY_F, cExcelOpt.ValueOfBln(vOpt.mbUseDefaultStyFInWrd));
      ExportAddInfoCell(sbbInfo, msINFO_KEY_STY_K, cExcelOpt.ValueOfBln(vOpt.mbCurlyBracketsForStyK));
      ExportAddInfoCell(sbbInfo, msINFO_KEY_SEP_PAR, cExcelOpt.ValueOfBln(vOpt.mbSeparateWrdByPar));

      ExportAddInfoCell(sbbInfo, msINFO_KEY_ALLOW_TRANSLATION, cExcelOpt.ValueOfBln(vOpt.mbAllowTranslation));
      ExportAddInfoCell(sbbInfo, msINFO_KEY_ALLOW_DICTATION, cExcelOpt.ValueOfBln(vOpt.mbAllowDictation));
      ExportAddInfoCell(sbbInfo, msINFO_KEY_ALLOW_RECOGNIZER, cExcelOpt.ValueOfBln(vOpt.mbAllowRecognizer));
      ExportAddInfoCell(sbbInfo, msINFO_KEY_SPECIAL_SETTINGS, vOpt.meSpecialSettings.ToString());
      ExportAddInfoCell(sbbInfo, msINFO_KEY_PREFIXES_LANG1, vVF.AutoTexts(1).mAutoWrdRig.PrefixesForExcelOrXml);
      ExportAddInfoCell(sbbInfo, msINFO_KEY_PREFIXES_LANG2, vVF.AutoTexts(2).mAutoWrdRig.PrefixesForExcelOrXml);

      // abbrevs
      if (vVF.Abbrevs.Count > 0)
        foreach (cAbbrev Abbrev in vVF.Abbrevs.Items)
          ExportAddInfoCell(sbbInfo, msINFO_KEY_ABBREV + " " + Abbrev.Abbrev, Abbrev.Meaning);

      // The info block goes to the clipboard first. The modal message box waits until the user
      // confirms the paste, because the next ClipboardSetText overwrites it.
      gM.OS.ClipboardSetText(sbbInfo.ToString());
      vUI.MsgBoxWithProgramTitle(vUI.Res(4393, "Bitte fügen Sie die Dateiinformationen aus der Zwischenablage in die Excel-Tabelle (Tabellenblatt 'Info') ein und klicken Sie DANACH auf OK!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, 
        cOS.MessageBoxDefaultButton.Button1);



      // add V lines

      foreach (cVoc Voc in vVF.Vocs)
        sbb.AppendLine(ExportTreatRow(vVF, Voc, vOpt));
      // The header row is already in sbb, so the clipboard gets header plus one CRLF-terminated
      // row per entry.
      gM.OS.ClipboardSetText(sbb.ToString());
      vUI.MsgBoxWithProgramTitle(vUI.Res(4394, "Bitte fügen Sie die V+tabelle aus der Zwischenablage in die Excel-Tabelle (Tabellenblatt 'Voc') ein und klicken Sie DANACH auf OK!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, 
        cOS.MessageBoxDefaultButton.Button1);

      // add V+words
      foreach (cCat Cat in vVF.Cats)
      {
        // One clipboard round per category, using the category's own text; its name is passed for
        // the message's placeholder, which names the target sheet.
        gM.OS.ClipboardSetText(Cat.ToTextForExcel(vUI));
        vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(4395, "Bitte fügen Sie die Zusatztabelle '~1' aus der Zwischenablage in die Excel-Tabelle (Tabellenblatt '~1') ein und klicken Sie DANACH auf OK!"), new string[] { Cat.msName }), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, 
          cOS.MessageBoxDefaultButton.Button1);
      }
    }
    #endregion

    #region private static string ExportTreatRow(cVF vVF, cVoc vVoc, cExcelOpt vOpt)
    private static string ExportTreatRow(cVF vVF, cVoc vVoc, cExcelOpt vOpt)
    {

      // Builds one tab-separated row: the ID, one reference cell per category, then eight cells in
      // the header's order. The arrays have three slots so that index 1 and 2 address the
      // languages directly. Words and phrases have separate footnote counters, so each of the four
      // add cells numbers its footnotes from (1).
      StringBuilder sbb;
      StringBuilder[] asbbWrd;
      StringBuilder[] asbbWrdAdd;
      cBoxedInteger[] aAddCnt;
      StringBuilder[] asbbPhr;
      StringBuilder[] asbbPhrAdd;
      cBoxedInteger[] aPhrAddCnt;

      #region declare & initialize

      // The row starts with the ID and no leading tab, because ExportAddStringCell puts a tab in
      // front of every later cell.
      sbb = new StringBuilder();

      // add numbers (IDs)
      sbb.Append(gV.DataStr(vVoc.ID));

      // add words

      foreach (cCat Cat in vVF.Cats)
        ExportAddStringCell(sbb, vVoc.RefTextForDisplayEditAndExport(Cat.msName));

      asbbWrd = new StringBuilder[3];
      asbbWrdAdd = new StringBuilder[3];
      aAddCnt = new cBoxedInteger[3];
      asbbPhr = new StringBuilder[3];
      asbbPhrAdd = new StringBuilder[3];
      aPhrAddCnt = new cBoxedInteger[3];
      for (int iVEntr = 1; iVEntr <= 2; iVEntr++)
      {
        asbbWrd[iVEntr] = new StringBuilder();
        asbbWrdAdd[iVEntr] = new StringBuilder();
        aAddCnt[iVEntr] = new cBoxedInteger(0);
        asbbPhr[iVEntr] = new StringBuilder();
        asbbPhrAdd[iVEntr] = new StringBuilder();
        aPhrAddCnt[iVEntr] = new cBoxedInteger(0);

        // The raw entry text of each language is parsed into lines. Word lines go to the word
        // cells and all other lines go to the phrase cells, with vbIsPhr set to true for them.
        foreach (cVLin VLinWrd in new cVEntry(iVEntr, vVoc.VEntry(iVEntr), false, false, false, false, null, -1, false, String.Empty).mVLins)
        {
          if (VLinWrd.IsWrd)
            ExportTreatVLin(vVF, VLinWrd, false, asbbWrd[iVEntr], asbbWrdAdd[iVEntr], aAddCnt[iVEntr], 
              vOpt);
          else
            ExportTreatVLin(vVF, VLinWrd, true, asbbPhr[iVEntr], asbbPhrAdd[iVEntr], aPhrAddCnt[iVEntr], 
              vOpt);
        }
      }
      // The cell order must match the header: W1, W1+, W2, W2+, S1, S1+, S2, S2+.
      ExportAddStringCell(sbb, asbbWrd[1].ToString());
      ExportAddStringCell(sbb, asbbWrdAdd[1].ToString());
      ExportAddStringCell(sbb, asbbWrd[2].ToString());
      ExportAddStringCell(sbb, asbbWrdAdd[2].ToString());
      ExportAddStringCell(sbb, asbbPhr[1].ToString());
      ExportAddStringCell(sbb, asbbPhrAdd[1].ToString());
      ExportAddStringCell(sbb, asbbPhr[2].ToString());
      ExportAddStringCell(sbb, asbbPhrAdd[2].ToString());

      #endregion

      return sbb.ToString();
    }
    #endregion



    // -------------------- help

    #region private static void ExportAddInfoCell(StringBuilder vsbInfo, string vsKey, string vsValue)
    private static void ExportAddInfoCell(StringBuilder vsbInfo, string vsKey, string vsValue)
    {
      // The value must not already contain " | ", since CRLF is turned into " | " right after;
      // e.g. "a\r\nb" is written as "a | b".
      vsbInfo.Append(vsKey);
      gM.AssertFalse(vsValue.Contains(msSEP_EXPLICIT_WITH_SPACES));
      vsValue = gV.SReplace(vsValue, "\r\n", msSEP_EXPLICIT_WITH_SPACES, false);
      ExportAddStringCell(vsbInfo, vsValue);
      vsbInfo.Append("\r\n");
    }
    #endregion

    #region private static void ExportAddStringCell(StringBuilder vsbRow, string vsCellText)
    /// <summary>handle starting apostrophe</summary>
    private static void ExportAddStringCell(StringBuilder vsbRow, string vsCellText)
    {
      // Every cell is preceded by a tab. Null or empty text becomes a single space. A leading
      // space is added when the text starts with '=', an apostrophe or a double quote, or when it
      // reads TRUE, FALSE, WAHR or FALSCH in any case. This keeps the pasted cell from being taken
      // as a formula, a text prefix or a boolean.
      bool bUpperCase = false;

      if ((String.IsNullOrEmpty(vsCellText)))
        vsCellText = msEMPTY_CELL; // cCLipboard doesn't handle empty cells, so I add a space
      else
      {
        // StrContains is used here to test whether the first character is one of the three listed
        // characters.
        if (gV.StrContains("='\"", vsCellText[0]))
          bUpperCase = true;
        else
        {
          // ToUpper uses the current culture, so "true" becomes "TRUE" and the cell is written as
          // " true".
          string s = vsCellText.ToUpper();      // -- Lang dependent
          if (s == "WAHR" || s == "FALSCH" || s == "TRUE" || s == "FALSE")
            bUpperCase = true;
        }

        // + - , % must not be the 1. char
        if (gV.StrContains("+-,%", vsCellText[0]) && gV.DataDbl(vsCellText.Substring(1), 0.0) != 0.0)
          gM.UnexpectedCase();
      }
      // A cell such as "-5" or "+3" is reported as unexpected but still written unchanged. A
      // remainder that yields 0.0, such as "-0", passes without a report.
      vsbRow.Append("\t");

      if (bUpperCase)
        vsbRow.Append(" ");
      vsbRow.Append(vsCellText);
    }
    #endregion

    #region private static void ExportAddNumCell(StringBuilder vsbRow, string vsCellText)
    /// <summary>
    /// Writes the text after a tab with no handling of empty text or leading characters.
    /// </summary>
    private static void ExportAddNumCell(StringBuilder vsbRow, string vsCellText)
    {
      vsbRow.Append("\t" + vsCellText);
    }
    #endregion

    #region private static void ExportTreatVLin(cVF vVF, cVLin vVLin, bool vbIsPhr, StringBuilder vsbCell, StringBuilder vsbCellMedAndAdd, cBoxedInteger vAddCount, cExcelOpt vOpt)
    private static void ExportTreatVLin(
      cVF vVF,
      cVLin vVLin, bool vbIsPhr,
      StringBuilder vsbCell, StringBuilder vsbCellMedAndAdd, cBoxedInteger vAddCount,
      cExcelOpt vOpt)
    {
      // Writes one line into the main cell: separator, type marker, styled content and, if it has
      // media or additions, a footnote mark. The media and additions go to vsbCellMedAndAdd.
      // vAddCount is shared by all lines of the same cell, so footnotes keep counting across
      // lines.
      string sSep;
      cVBits cont;
      bool bSte;
      bool bFirstOfVLin;
      string sStyScNew;
      string sStyNam;
      cVBit Bit;

      // separator
      sSep = vVLin.mSep.TextSum(cVBits.nControlStyle.ChrW);
      // A separator must not contain "|", which is the explicit separator. CRLF is replaced before
      // a lone LF, so "\r\n" becomes one "<ENTER>" rather than "\r<LF>".
      gM.AssertFalse(sSep.Contains(msSEP_EXPLICIT_NO_SPACES) || sSep.Contains(msSEP_EXPLICIT_WITH_SPACES));
      sSep = gV.SReplace(sSep, "\t", msSEP_TAB, false);
      sSep = gV.SReplace(sSep, "\r\n", msSEP_PAR, false);
      sSep = gV.SReplace(sSep, "\n", msSEP_LF, false);
      if (vbIsPhr)
      {
        // Every phrase after the first is prefixed with " | ". A paragraph separator is then
        // dropped, since " | " already divides the phrases; any other separator is kept after it.
        if (vsbCell.Length > 0)
          vsbCell.Append(msSEP_EXPLICIT_WITH_SPACES);
        if (sSep != msSEP_PAR)
          vsbCell.Append(sSep);
      }
      else if (sSep != String.Empty || vVLin.IndexInEntry != 0)
      {
        // A word line with an empty separator at index 0 writes nothing. With mbSeparateWrdByPar,
        // a paragraph or LF separator becomes "; ", and any other separator is reported and not
        // written.
        if (vOpt.mbSeparateWrdByPar)
        {
          if (sSep == msSEP_PAR || sSep == msSEP_LF)
            vsbCell.Append(msSEP_SEMICOLON);
          else
            gM.UnexpectedCase();
        }
        else
        {

          // ", ", "; " and " / " are written as they are. A space, a tab and the listed
          // tab-enclosed tokens are written after " | ", so a tab becomes " | <TAB>". Any other
          // value is reported and written after "|".
          switch (sSep)
          {
            case msSEP_COMMA:
            case msSEP_SEMICOLON:
            case msSEP_SLASH:
              vsbCell.Append(sSep);
              break;

            case " ":
            case msSEP_TAB:
            case "<TAB>pl<TAB>":
            case "<TAB>pl meist<TAB>":
            case "<TAB>pl Am<TAB>":
            case "<TAB>abbr<TAB>":
              vsbCell.Append(msSEP_EXPLICIT_WITH_SPACES + sSep);
              break;

            case "":

              {
                string sBufCont = vVLin.mCont.TextSum(cVBits.nControlStyle.ChrW);
                string sBufCont1Left = gV.SecureLeft(sBufCont, 1);

                // V-code always is " " / I also look for Excel's additional NBS/char160

                gM.AssertTrue(sBufCont1Left == " " || sBufCont1Left == "\u00A0");
                // With an empty separator the line's content carries the leading space (or U+00A0,
                // as the assertion allows), so "|" alone is written before it.
                vsbCell.Append(msSEP_EXPLICIT_NO_SPACES + sSep);
              }

              break;

            default:
              gM.UnexpectedCase();
              vsbCell.Append(msSEP_EXPLICIT_NO_SPACES + sSep);
              break;
          }
        }
      }

      // V-style

      switch (vVLin.meType)
      {

        // Form lines get "<FORM>" and both comment types get "<COMMENT>" in front of their
        // content.
        case cVLin.nType.Form:
          vsbCell.Append(msLIN_TYPE_FORM);
          break;

        case cVLin.nType.Comment:
        case cVLin.nType.GeneralComment:
          vsbCell.Append(msLIN_TYPE_COMMENT); // export doesn't touch gaps at VComment
          break;

        case cVLin.nType.Normal:
          break;
      }
      if (vVLin.mCont.Contains(cVBit.nSpecial.Sort))
        gM.UnexpectedCase();

      if (vbIsPhr)
      {
        // Gaps in phrase lines may be exported, but a gap carrying additions or media is reported.
        foreach (cVGap Gap in vVLin.mVGaps)
        {
          if (!Gap.mVAdds.IsEmpty || !Gap.mVMeds.IsEmpty)
            gM.UnexpectedCase();
        }
      }
      else
      {
        // Word lines must not contain a valid gap.
        if (vVLin.ContainsValidGap())
          gM.UnexpectedCase();
      }

      // content

      cont = vVLin.mCont;
      // When bold-for-words is on and a word line's first bit is bold ("f"), every "f" bit of the
      // line is written in the default style, so no "<f>" tags appear in that cell.
      bSte = vOpt.mbUseDefaultStyFInWrd && !vbIsPhr && cont.FirstBit != null && cont.FirstBit.msStySC == msSTY_SC_F;
      // Tracks the last style tag written. Starting at "0" means a leading bit in the default
      // style writes no tag.
      sStyNam = msSTY_SC_0; // StyScOld
      for (int iBit = 0; iBit <= cont.BitCount - 1; iBit++)
      {

        // For each bit: '#' before a gap start, then the sort marker, a special bit (reported) or
        // styled text, then '#' after a gap end.
        Bit = cont.mVBits[iBit];

        // gap
        if (cont.GapBeginsAt(iBit))
        {
          vsbCell.Append(maGAP_BR1);
        }

        // text

        // sort sign
        if (Bit.IsSort)
        {
          vsbCell.Append(msSORT);
        }

        // special
        else if (Bit.IsSpecial)
        {
          gM.UnexpectedCase();
        }

        // normal. BUT: don't allow new separator (gM.AssertFalse maybe remove comma in V-code)
        else
        {
          // Start: Code from ImportTreatColCont

          string sText; // to avoid changing cont
          // The bit's text is copied so the separator protection below doesn't alter the bit.
          sText = Bit.msText;
          sStyScNew = Bit.msStySC;

          if (vbIsPhr)
          {
            // A '#' inside phrase text would be read as a gap bracket, so it is reported.
            if (gV.StrContains(Bit.msText, maGAP_BR1) || gV.StrContains(Bit.msText, maGAP_BR2))
              gM.UnexpectedCase();
          }

          else
          {
            // V5: PhonTranscr
            // I killed "/" & "\" but kept "'" to be able to read old Excel-files
            if (sText.Contains(cExcel.msPROTECTED_COMMA) || sText.Contains(cExcel.msPROTECTED_SEMICOLON) || sText.Contains(cExcel.msPROTECTED_SLASH))
              gM.UnexpectedCase();
            // Any text that already holds protected sequences is reported; then separators inside
            // word text are protected, e.g. "x / y" becomes "x_/_y".
            sText = gV.SReplace(sText, cExcel.msSEP_COMMA, cExcel.msPROTECTED_COMMA, false);
            sText = gV.SReplace(sText, cExcel.msSEP_SEMICOLON, cExcel.msPROTECTED_SEMICOLON, false);
            sText = gV.SReplace(sText, cExcel.msSEP_SLASH, cExcel.msPROTECTED_SLASH, false);
          }

          if (bSte && sStyScNew == msSTY_SC_F)
            sStyScNew = msSTY_SC_0;

          // In fact, a minor bug:
          // such text is saved i.expl. colored, V+i.expl. maybe not colored, just italic with use-default-style-for-color.
          // Than <0> won't be added, but <i> or any other sty-sc

          // End: Code from ImportTreatColCont

          sStyNam = ExportTreatVBit(sText, sStyScNew, sStyNam, vsbCell, vOpt);
        }

        // gap
        if (cont.GapEndsAt(iBit))
        {
          // A bit can both open and close a gap, giving "#text#".
          vsbCell.Append(maGAP_BR2);
        }
      }
      // ends always with standard sty-sc
      if (sStyNam != msSTY_SC_0)
        vsbCell.Append(msSTY_TAG_0);

      // med/add
      bFirstOfVLin = true;
      // Media come before additions. The first item of a line puts " (n)" into the main cell and
      // "(n) " into the add cell; later items of the same line are joined with "; ". E.g. audio
      // plus info gives "(1) AUDIO: a; INFO: b".
      if (!vVLin.mVMeds.IsEmpty)
      {
        // The loop bound comes from msCAPT_MED, so mVMeds.mType must have at least that many
        // entries in the same order.
        for (int iType = 0; iType <= msCAPT_MED.Length - 1; iType++)
        {
          cVMedType VMedType = vVLin.mVMeds.mType[iType];
          if (!VMedType.IsEmpty)
          {

            foreach (cVMedElem VMedElem in VMedType.mElems)
            {
              // exception: mbIsAutoText (has code "(TEXT)") may be exported, but not imported
              if (!VMedElem.mbIsAutoText)
              {
                ExportTreatVLinAddFootnote(bFirstOfVLin, vVLin, vsbCell, vsbCellMedAndAdd, vAddCount);
                vsbCellMedAndAdd.Append(msCAPT_MED[iType] + VMedElem.msText);
                bFirstOfVLin = false;
              }
            }
          }
        }
      }
      if (!vVLin.mVAdds.IsEmpty)
      {
        for (int iType = 0; iType <= msCAPT_ADD.Length - 1; iType++)
        {
          cVAddType VAddType = vVLin.mVAdds.mType[iType];
          if (!VAddType.IsEmpty)
          {

            foreach (cVAddElem VAddElem in VAddType.mElems)
            {
              // Additions with their own media are reported, and those media are not written.
              if (!VAddElem.mVMeds.IsEmpty)
                gM.UnexpectedCase();

              // An addition of type Puz whose text contains "~" is skipped and gets no footnote.
              if (iType != (int)gM.nAddType.Puz || !VAddElem.mCont.TextSum(cVBits.nControlStyle.Ignore).Contains("~"))
              {
                ExportTreatVLinAddFootnote(bFirstOfVLin, vVLin, vsbCell, vsbCellMedAndAdd, vAddCount);
                vsbCellMedAndAdd.Append(msCAPT_ADD[iType]);

                // V5: PctPronun (=PhonTranscr+"PronunEditor")
                // so far: normal add's may contain styles
                sStyNam = msSTY_SC_0;
                foreach (cVBit VBit in VAddElem.mCont.mVBits)
                  sStyNam = ExportTreatVBit(VBit.msText, VBit.msStySC, sStyNam, vsbCellMedAndAdd, vOpt);

                if (sStyNam != msSTY_SC_0)
                  vsbCellMedAndAdd.Append(msSTY_TAG_0);

                // This was the first one :-)
                bFirstOfVLin = false;
              }
            }
          }
        }
      }
    }
    #endregion

    #region private static string ExportTreatVBit(string vsText, string vsStySc, string vsLastStySc, StringBuilder vsbCell)
    /// <summary>
    /// Returns the style active after this bit, which the caller passes back in on the next call. A
    /// tag is written only on a change: bits a(0), b(f), c(f) give "a&lt;f&gt;bc" and return "f".
    /// With the curly option, a "k" bit is written as "{text}" and "0" is returned without writing
    /// a tag.
    /// </summary>
    private static string ExportTreatVBit(string vsText, string vsStySc, string vsLastStySc, StringBuilder vsbCell, cExcelOpt vOpt)
    {
      if (vOpt.mbCurlyBracketsForStyK && vsStySc == msSTY_SC_K)
      {
        // Braces inside an italic bit are reported, since they would be read as the italic
        // brackets.
        if (gV.StrContains(vsText, maCURLY_BR1) || gV.StrContains(vsText, maCURLY_BR2))
          gM.UnexpectedCase();

        // last sty is ignored
        vsbCell.Append(maCURLY_BR1).Append(vsText).Append(maCURLY_BR2);
        return msSTY_SC_0;
      }
      else
      {
        if (vsStySc != vsLastStySc)
          vsbCell.Append(maSTY_BR1).Append(vsStySc).Append(maSTY_BR2);
        vsbCell.Append(vsText);
        return vsStySc;
      }
    }
    #endregion

    #region private static void ExportTreatVLinAddFootnote(bool vbIsFirstOfVLin, cVLin vVLin, StringBuilder vsbCell, StringBuilder vsbCellMedAndAdd, cBoxedInteger vAddCount)
    /// <summary>
    /// For the first item of a line, increments the shared counter and writes " (n)" to the main
    /// cell and "(n) " to the add cell. From the second footnote on, the add cell gets "; " first;
    /// later items of the same line get just "; ". Main text that already contains the same "(n)"
    /// is reported, since it could not be told apart from the mark.
    /// </summary>
    private static void ExportTreatVLinAddFootnote(
      bool vbIsFirstOfVLin, cVLin vVLin,
      StringBuilder vsbCell, StringBuilder vsbCellMedAndAdd, cBoxedInteger vAddCount)
    {
      if (vbIsFirstOfVLin)
      {
        vAddCount.miValue++;
        string sFootnote = msFOOTNOTE_BR1 + gV.DataStr(vAddCount.miValue) + msFOOTNOTE_BR2;
        vsbCell.Append(" " + sFootnote);
        if (vAddCount.miValue > 1)
          vsbCellMedAndAdd.Append(msSEP_SEMICOLON);
        vsbCellMedAndAdd.Append(sFootnote + " ");

        // internal error
        if (vVLin.mCont.TextSum(cVBits.nControlStyle.Ignore).Contains(sFootnote))
          gM.UnexpectedCase();

      }
      else
        vsbCellMedAndAdd.Append(msSEP_SEMICOLON);
    }
    #endregion

    // ================================================== IMPORT

    // ================================================== Import
    #region internal static string Import(cVF vVF, string vsExcelPth, bool vbIsNewVF, string vsDestPth, cBoxedString vNewFile)
    internal static string Import(cVF vVF, string vsExcelPth, bool vbIsNewVF, string vsDestPth, cBoxedString vNewFile, cLangInfos vLangInfos, cUI vUI)
    {

      // The hourglass set here is reset before each return shown below. Read errors for the Info
      // or Voc sheet return the log text early.
      gM.OS.CursorSetHourglass();

      // These fixed options are passed to Cols.ImportInfo and Cols.ImportCont; their allow flags
      // are checked near the end.
      cExcelOpt Opt = new cExcelOpt(true, true, false, true, true, true, 
        cVF.nSpecialSettings.None, null);

      // title
      cToolsLog Log = new cToolsLog(vUI);

      // -------------------- declarations & initializations

      string colTitleRef = vUI.Res(4396, "Name"); // not yet touched in V-code!
      // RequiredColTitles and RequiredCatTitles are used to list the valid markers in the
      // unknown-column message.
      const string RequiredColTitles = cExcel.msCOL_ID + ", " + cExcel.msCOL_L1_TEMPLATE + ", "
        + cExcel.msCOL_L1_WRD + ", " + cExcel.msCOL_L1_WRD_ADD + ", " + cExcel.msCOL_L1_PHR + ", " 
        + cExcel.msCOL_L1_PHR_ADD + ", " + cExcel.msCOL_L2_TEMPLATE + ", " + cExcel.msCOL_L2_WRD + ", " 
        + cExcel.msCOL_L2_WRD_ADD + ", " + cExcel.msCOL_L2_PHR + ", " + cExcel.msCOL_L2_PHR_ADD;
      string RequiredCatTitles = cExcel.msCOL_CAT_REF_X + colTitleRef + cExcel.msCOL_CAT_END + ", "
        + cExcel.msCOL_CAT_CONT_X + colTitleRef + cExcel.msCOL_CAT_END;
      cExcelVocColumns Cols = new cExcelVocColumns();

      // The file is cleared before any sheet is read, so the early returns below leave vVF already
      // emptied.
      ClearVF(vVF);


      // -------------------- InfoSheet: READ

      cBoxedString msgErr = new cBoxedString();
      // The sheet named "Info" is read into a DataTable; on failure the result is null and msgErr
      // holds the message.
      DataTable tabInfo = gIO.DataTableOfExcelFile(vsExcelPth, vUI, "Info", true, true, msgErr);
      if (tabInfo == null)
      {
        // MsgBox will be shown in gM.CatchOperationExceptions(...
        gM.OS.CursorSetDefault();
        Log.AppendLineVoc(cToolsLog.nType.Err, 0, msgErr.msValue);
        return Log.ToText();
      }
      Cols.mdtabInfo = tabInfo;

      // -------------------- InfoSheet: Find columns

      foreach (DataColumn Col in tabInfo.Columns)
      {
        string s = Col.Caption;
        // Captions are matched by substring. "(COMMENT)" columns are ignored; any other unmatched
        // column is logged as an error, but reading goes on.
        if (s.Contains(cExcel.msCOL_INFO_KEY))
          Cols.mdcolInfoKey = Col;
        else if (s.Contains(cExcel.msCOL_INFO_VALUE))
          Cols.mdcolInfoValue = Col;
        else if (!s.Contains(msCOL_COMMENT))
        {
          s = gV.Tx(vUI.Res(4397, "Spaltentitel '~1': Spaltentyp unbekannt! Die Spalte konnte nicht eingelesen werden."), new string[] { s });
          s = s + " " + gV.Tx(vUI.Res(4398, "Bitte kennzeichnen Sie den Spaltentyp der Spalten in der Titelzeile mit den Zusätzen ~1 und ~2."), new string[] { cExcel.msCOL_INFO_KEY, cExcel.msCOL_INFO_VALUE });
          s = s + " " + gV.Tx(vUI.Res(4399, "Kommentarspalten, die beim Einlesen ignoriert werden sollen, kennzeichnen Sie bitte mit dem Zusatz ~1."), new string[] { cExcel.msCOL_COMMENT });
          Log.AppendLineInfo(cToolsLog.nType.Err, 0, s);
        }
      }

      // ... check if ok
      if (Cols.mdcolInfoKey == null)
      {
        // A missing key or value column is logged, and mdtabInfo is set to null before ImportInfo
        // is called.
        Log.AppendLineInfo(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(4400, "Die Spalte '~1' konnte nicht identifiziert werden! Bitte kennzeichnen Sie diese Spalte mit dem Zusatz '~1' im Spaltentitel!"), new string[] { cExcel.msCOL_INFO_KEY }));
        Cols.mdtabInfo = null;
      }
      if (Cols.mdcolInfoValue == null)
      {
        Log.AppendLineInfo(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(4401, "Die Spalte '~1' konnte nicht identifiziert werden! Bitte kennzeichnen Sie diese Spalte mit dem Zusatz '~1' im Spaltentitel!"), new string[] { cExcel.msCOL_INFO_VALUE }));
        Cols.mdtabInfo = null;
      }


      // -------------------- InfoSheet: Treat IDs, Write File, Import file infos

      Cols.ImportInfo(vVF, vsDestPth, vbIsNewVF, Log, Opt, vNewFile, vLangInfos, vUI);


      // -------------------- Voc- & WordsSheets: READ

      // READ Voc-sheet
      DataTable tabVoc = gIO.DataTableOfExcelFile(vsExcelPth, vUI, "Voc", true, true, msgErr);
      // Same failure handling as for the Info sheet.
      if (tabVoc == null)
      {
        // MsgBox will be shown in gM.CatchOperationExceptions(...
        gM.OS.CursorSetDefault();
        Log.AppendLineVoc(cToolsLog.nType.Err, 0, msgErr.msValue);
        return Log.ToText();
      }
      Cols.mdtabVoc = tabVoc;

      // -------------------- Voc-sheet: Find columns

      foreach (DataColumn Col in tabVoc.Columns)
      {

        // Branch order matters: ID first, then category references (both REF and REFCONT go to
        // AddCat), then the language markers, then comment columns; any other caption is logged as
        // unknown.
        string s = Col.Caption;

        // V5 main cols
        if (s.Contains(cExcel.msCOL_ID))
          Cols.mdcolID = Col;
        else if (s.Contains(cExcel.msOLD_COL_CAT_REF_X))
          Cols.AddCat(Col, s, vUI, Log);
        else if (s.Contains(cExcel.msCOL_CAT_CONT_X))
          Cols.AddCat(Col, s, vUI, Log);
        else if (s.Contains(cExcel.msCOL_L1_TEMPLATE))
          Cols.mdcolL1Template = Col;
        else if (s.Contains(cExcel.msCOL_L1_WRD))
          Cols.mdcolL1Wrd = Col;
        else if (s.Contains(cExcel.msCOL_L1_WRD_ADD))
          Cols.mdcolL1WrdAdd = Col;
        else if (s.Contains(cExcel.msCOL_L1_PHR))
          Cols.mdcolL1Phr = Col;
        else if (s.Contains(cExcel.msCOL_L1_PHR_ADD))
          Cols.mdcolL1PhrAdd = Col;
        else if (s.Contains(cExcel.msCOL_L2_TEMPLATE))
          Cols.mdcolL2Template = Col;
        else if (s.Contains(cExcel.msCOL_L2_WRD))
          Cols.mdcolL2Wrd = Col;
        else if (s.Contains(cExcel.msCOL_L2_WRD_ADD))
          Cols.mdcolL2WrdAdd = Col;
        else if (s.Contains(cExcel.msCOL_L2_PHR))
          Cols.mdcolL2Phr = Col;
        else if (s.Contains(cExcel.msCOL_L2_PHR_ADD))
          Cols.mdcolL2PhrAdd = Col;

        // Info cols
        else if (s.Contains(cExcel.msCOL_COMMENT))
        {
          // nothing
        }

        // unknown
        else
        {
          s = gV.Tx(vUI.Res(4402, "Spaltentitel '~1': Spaltentyp unbekannt! Die Spalte konnte nicht eingelesen werden."), new string[] { s });
          s = s + " " + gV.Tx(vUI.Res(4403, "Bitte kennzeichnen Sie den Spaltentyp jeder Spalte in der Titelzeile mit einem der folgenden Zusätze: ~1; ~2."), new string[] { RequiredColTitles, RequiredCatTitles });
          s = s + " " + gV.Tx(vUI.Res(4404, "Kommentarspalten, die beim Einlesen ignoriert werden sollen, kennzeichnen Sie bitte mit dem Zusatz ~1."), new string[] { cExcel.msCOL_COMMENT });
          Log.AppendLineVoc(cToolsLog.nType.Err, 0, s);
        }
      }

      // -------------------- Voc-sheet: Check if columns are complete

      if (Cols.mdcolL1Wrd == null)
        Log.AppendLineVoc(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(4405, "Die Spalte für die Stichwörter von Sprache 1 konnte nicht identifiziert werden! Bitte kennzeichnen Sie diese Spalte mit dem Zusatz ~1 im Spaltentitel!"), new string[] { cExcel.msCOL_L1_WRD }));
      // The word columns of both languages are required; a missing one is logged as an error.
      if (Cols.mdcolL2Wrd == null)
        Log.AppendLineVoc(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(4406, "Die Spalte für die Stichwörter von Sprache 2 konnte nicht identifiziert werden! Bitte kennzeichnen Sie diese Spalte mit dem Zusatz ~1 im Spaltentitel!"), new string[] { cExcel.msCOL_L2_WRD }));
      // Phrase columns must come as a pair: one without the other is an error, and neither at all
      // is accepted.
      if (Cols.mdcolL1Phr == null && Cols.mdcolL2Phr != null)
        Log.AppendLineVoc(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(4407, "Die Spalte für die Sätze von Sprache 1 konnte nicht identifiziert werden! Bitte kennzeichnen Sie diese Spalte mit dem Zusatz ~1 im Spaltentitel!"), new string[] { cExcel.msCOL_L1_PHR }));
      if (Cols.mdcolL1Phr != null && Cols.mdcolL2Phr == null)
        Log.AppendLineVoc(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(4408, "Die Spalte für die Sätze von Sprache 2 konnte nicht identifiziert werden! Bitte kennzeichnen Sie diese Spalte mit dem Zusatz ~1 im Spaltentitel!"), new string[] { cExcel.msCOL_L2_PHR }));

      // A phrase add column without its phrase column is logged as a warning that names the
      // column.
      if (Cols.mdcolL1PhrAdd != null && Cols.mdcolL1Phr == null)
        Log.AppendLineVoc(cToolsLog.nType.Warning, 0, Cols.mdcolL1PhrAdd, 
          gV.Tx(vUI.Res(4409, "Die Spalte für die Satz-Anmerkungen von Sprache 1 wird ignoriert, da keine Spalte für die Sätze von Sprache 1 identifiziert werden konnte. Bitte kennzeichnen Sie diese Spalte mit dem Zusatz ~1 im Spaltentitel!"), new string[] { cExcel.msCOL_L1_PHR }));
      if (Cols.mdcolL2PhrAdd != null && Cols.mdcolL2Phr == null)
        Log.AppendLineVoc(cToolsLog.nType.Warning, 0, Cols.mdcolL2PhrAdd, 
          gV.Tx(vUI.Res(4410, "Die Spalte für die Satz-Anmerkungen von Sprache 2 wird ignoriert, da keine Spalte für die Sätze von Sprache 2 identifiziert werden konnte. Bitte kennzeichnen Sie diese Spalte mit dem Zusatz ~1 im Spaltentitel!"), new string[] { cExcel.msCOL_L2_PHR }));

      // -------------------- Words-sheets: Read, Find columns & Cats: Create in VF

      foreach (cExcelCatColumns CatCols in Cols.mCatColumns) // = sheets
      {
        // Each category sheet reads its header first, and a category with that table name is then
        // added to vVF.
        CatCols.ImportHeader(vsExcelPth, vUI, Log);
        vVF.AddCat(new cCat(CatCols.mCat.TableName), cVF.nCatVis.MayShow, cVF.nCatVis.Show);
      }



      // -------------------- Create local tables

      cVFFieldList SortTutBak = new cVFFieldList(vVF.mFieldListsSet.mSortTut);
      // The sort and index lists are copied before the categories' content is imported and copied
      // back after, so whatever that step changes in them is overwritten.
      cVFTableList TocBak = new cVFTableList(vVF.mFieldListsSet.mToc);




      // -------------------- Cats: FirstTreat cont (V3,V4)

      foreach (cExcelCatColumns CatCols in Cols.mCatColumns)
        CatCols.ImportCont(vVF, vUI, Log);



      // -------------------- sort cats per col

      vVF.mFieldListsSet.mSortTut.CopyFrom(SortTutBak);
      // Restores the index list from the copy taken before the category import.
      vVF.mFieldListsSet.mToc.CopyFrom(TocBak);



      // -------------------- Voc-sheet: Treat main content - no refs yet

      Cols.ImportCont(vVF, vUI, Log, Opt);



      // -------------------- Cols kill content

      Cols.Dispose();



      // -------------------- add train cont

      ImportCalcTrainCont(vVF, Log, Opt.meSpecialSettings);



      // -------------------- Import special settings

      if (!Opt.mbAllowTranslation)
        vVF.AllowTranslation = false;
      // These flags are applied only when false; a true option leaves the file's own setting
      // unchanged.
      if (!Opt.mbAllowDictation)
        vVF.AllowsDictation = false;
      if (!Opt.mbAllowRecognizer)
        vVF.AllowsRecognizer = false;



      // -------------------- set DateTime for replace or add file

      // done earlier: open file

      // set time in file, so that it's surely different from opened file in db
      vVF.mtDateTimeChanged = DateTime.Now;
      // Both change times are set to now.
      vVF.mtDateTimeChangedIndex = DateTime.Now;



      // -------------------- return

      Log.AppendCount();
      // The count is appended before the text is taken, and the log is disposed only after that.
      string sLog = Log.ToText();
      Log.Dispose();
      gM.OS.CursorSetDefault();
      return sLog;
    }
    #endregion

    #region private static void ImportCalcTrainCont(cVF vVF, cToolsLog, vLog, cVF.nSpecialSettings veSpecialSettings)
    /// <summary>
    /// Recalculates training content and enables all training types. For VerbTables it then resets
    /// the unit options, disables the Search and Memo types and sets vertical table orientation;
    /// any value other than None or VerbTables is reported.
    /// </summary>
    private static void ImportCalcTrainCont(cVF vVF, cToolsLog vLog, cVF.nSpecialSettings veSpecialSettings)
    {
      vVF.CalcTrainCont();
      vVF.SetAllowsAllTrainTypes(true);

      switch (veSpecialSettings)
      {
        case cVF.nSpecialSettings.None:
          break;

        case cVF.nSpecialSettings.VerbTables:
          vVF.ResetUnitOpt(false, cUnitOptEach.nSpecialVF.VerbTables);
          vVF.ResetUnitOptCont(false, cUnitOptOnce.nSpecialVF.VerbTables);
          vVF.ResetUnitOptCont(true, cUnitOptOnce.nSpecialVF.VerbTables);
          vVF.SetAllowsTrainType(gM.nTT.Search, false);
          vVF.SetAllowsTrainType(gM.nTT.Memo, false);
          vVF.mbTableOrientationVertical = true;
          break;

        default:
          gM.UnexpectedCase();
          break;
      }
    }
    #endregion

    #region internal static void ClearVF(cVF vVF)
    /// <summary>
    /// Removes all entries and categories, with null as the argument.
    /// </summary>
    internal static void ClearVF(cVF vVF)
    {
      vVF.ClearVocsAndCats(null);
    }
    #endregion

  }
}
