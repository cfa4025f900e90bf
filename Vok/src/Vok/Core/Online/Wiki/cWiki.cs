/*
 * Turns a vocabulary file (cVF) and three levels of index lists into wiki table markup, and reads
 * such pages back. The VF Export builds one shared column header. It then writes an info table,
 * one vocabulary table per leaf chapter of a freshly built TOC, category and abbreviation
 * sections, and for the Complex types a base64 payload hidden inside an HTML comment. All user
 * text is routed through WikiText or WikiTextVoc, which escape angle brackets and pipes so that
 * only markup added by this class can open tags or split cells. ReadText, ReadInt, ReadDtm and
 * CellRemoveStyle undo this on import, and the Import overloads hand parsing to cWikiPage,
 * clearing mbAllowWrite on each invalid table or row. Static fields are initialised in textual
 * order, so mbTest must stay below msCAPT_ADD and msCAPT_MED, which InitTest reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using Vok.Core.Lang;
using Vok.Core.User;
using vg = Vok.Core.gV;
using vm = Vok.Core.gM;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;

namespace Vok.Core.Online.Wiki
{
	/// <summary>
	/// Purely static: it holds the markup constants shared by exporter and importer plus the
	/// conversion routines, and keeps no instance state.
	/// </summary>
	public class cWiki
	{
/// <summary>
/// Joined between a file base and a wiki reference caption by VFFileBaseWithWikiRef, with a space
/// on each side.
/// </summary>
public const string msLOCAL_VF_NAME_AT_SIGN = "@";
		internal const double mdDOWNLOAD_AGAIN_DELAY_min = 1.0F;
		internal const double mdPROTECTED_ENTRIES_QUOTA_TO_DENY_UPLOAD = 0.5F;
		internal const bool mbSET_DATE_TO_YESTERDAY = true;

		/// <summary>
		/// Raw angle brackets: WikiText replaces them in user text, so a real tag such as msSEP_PAR
		/// or the line-type markers can only come from constants built from these two.
		/// </summary>
		internal const string msHTML_BR1 = "<";
		internal const string msHTML_BR2 = ">";
		/// <summary>
		/// Used to hide internal column names, keys and the complex data section from the rendered
		/// page while keeping them in the page source.
		/// </summary>
		internal const string msCOMMENT_BEGIN = "<!--";
		internal const string msCOMMENT_END = "-->";

		/// <summary>
		/// Captions written in front of each addition in the info cell, indexed by addition type;
		/// ExportTreatMedAndAdd loops over this array's length (five) into vVAdds.mType, so the
		/// order must match those types. Type 1 gets extra tilde handling there, and the empty
		/// entry writes that type without a caption.
		/// </summary>
		private static string[] InitCaptAdd()
		{
			return new [] { "PRESET: ", "= ", cIso.Replacement(cIso.nIso.ne) + " ", "", "# " };
		}
		/// <summary>
		/// Captions for the media types, indexed the same way as vVMeds.mType and
		/// vExportOpt.mbMedType in ExportTreatMedAndAdd.
		/// </summary>
		private static string[] InitCaptMed()
		{
			return new [] { "AUDIO: ", "PIC: ", "VIDEO: ", "TEXT: ", "IPA: " };
		}
		/// <summary>
		/// Self-check run once through the mbTest initializer: the export writes separators,
		/// captions and footnote brackets next to text converted by WikiTextVoc, so those markers
		/// must pass through that conversion unchanged. It returns false if any string changes and
		/// reports each changed string.
		/// </summary>
		private static bool InitTest()
		{
			bool bRet = true;

			// The whole check only runs when vg.Confirm(false) is true; otherwise the result stays
			// true.
			if (vg.Confirm(false)) {
				string[] aTest = new string[] { msSEP_EXPLICIT, ", ", "; ", msSEP_SLASH
					, "°", msCAPT_ADD[0], msCAPT_ADD[1], msCAPT_ADD[2], msCAPT_ADD[3], msCAPT_ADD[4], msCAPT_MED[0], msCAPT_MED[1], msCAPT_MED[2], msCAPT_MED[3], msCAPT_MED[4]
					, "(", ")", "; " };
				// Normal is used because it is the type for which WikiTextVoc does the most
				// replacements (arrow and square brackets), so it is the strictest case.
				cWikiExportOpt oWEOpt = new cWikiExportOpt();
				oWEOpt.meType = cWikiExportOpt.nType.Normal;

				foreach (string s in aTest) {
					// For example "(" passes unchanged, because WikiText only replaces angle
					// brackets and the pipe, and Normal only adds replacements for the arrow and
					// square brackets.
					if (s != WikiTextVoc(s, oWEOpt)) {
						vm.UnexpectedCase(vg.Tx(cUI.NoRes("Achtung, die Zeichenfolge '~1' wird von clsWiki.WikiTextVoc() verändert!"), s));
						bRet = false;
					}
				}
			}

			return bRet;
		}

		// ----------------------------------------------------------------------
		// common part of exporter

		private const string msINDEX1_HEADER_STYLE = "style=\"padding-right: 6px; padding-left: 6px;\"";
		private const string msINDEX2_HEADER_STYLE = "style=\"padding-right: 6px; padding-left: 6px;\"";
		private const string msINDEX3_HEADER_STYLE = "style=\"padding-right: 6px; padding-left: 6px;\"";
		private const string msALIGN_LEFT = "align=\"left\"";
		private const string msALIGN_RIGHT = "align=\"right\"";

		/// <summary>
		/// Separates a cell's attributes from its text; because WikiText replaces every pipe in
		/// user text, CellRemoveStyle can treat a pipe as this separator.
		/// </summary>
		internal const string msWIKI_CELL_SEP = "|";
		internal const string msWIKI_CELL_SEP_SPACE = " | ";
		// for index and headers
		internal const string msWIKI_NEW_HEADER_CELL = "\r\n! ";
		// for index and body
		internal const string msWIKI_NEW_LINE = "\r\n|- ";
		internal const string msWIKI_NEW_CELL = "\r\n| ";
		/// <summary>
		/// Opens the table and starts the first row with a grey background, so the header cells
		/// that follow sit in a shaded row.
		/// </summary>
		internal const string msWIKI_TABLE_START = "\r\n{| class=\"prettytable\"" + msWIKI_NEW_LINE + "bgcolor=#e0e0e0";
		internal const string msWIKI_TABLE_END = "\r\n|}";
		internal const string msWIKI_CELL_EMPTY = " ";

		internal const string msWIKI_STY_BR1 = msHTML_BR1;
		internal const string msWIKI_STY_BR2 = msHTML_BR2;

		internal const string msWIKI_STY_BOLD = "'''";
		internal const string msWIKI_STY_ITALIC = "''";
		internal const string msWIKI_LINK_B = "[[";
		internal const string msWIKI_LINK_E = "]]";
		internal const string msWIKI_LINK_PIPE = "|";

		/// <summary>
		/// Style shortcuts: when mbUseDefaultStyFInWrd is set, word content has style f switched to
		/// style 0 before it is rendered.
		/// </summary>
		internal const string msVOC_STY_SC_0 = "0";
		internal const string msVOC_STY_SC_F = "f";
		internal const string msVOC_STY_SC_K = "k";
		internal const string msVOC_STY_SC_U = "u";

		/// <summary>
		/// Real gap brackets. In Normal mode WikiTextVoc turns literal brackets in text into the
		/// NOGAP pairs, so "a[b]" followed by a gap over "c" comes out as "a{[b]}[c]" and the two
		/// stay apart.
		/// </summary>
		internal const string msGAP_BR1 = "[";
		internal const string msGAP_BR2 = "]";
		internal const string msNOGAP_BR1 = "{[";
		internal const string msNOGAP_BR2 = "]}";
		/// <summary>
		/// Written for sort-marker bits; InitTest checks that WikiTextVoc leaves it unchanged.
		/// </summary>
		internal const string msSORT = "°";

		internal const string msFOOTNOTE_BR1 = "(";
		internal const string msFOOTNOTE_BR2 = ")";
		internal const string msFOOTNOTE_SEP = "; ";

		/// <summary>
		/// Fills the word columns of every row after an entry's first row; a type-1 addition whose
		/// separator contains it is not exported.
		/// </summary>
		internal const string msWRD_TILDE = "~";
		private const string msSPACE = " ";
		/// <summary>
		/// Inside word content the plain separators are replaced by these forms, e.g. "go, went"
		/// becomes "go,_went". The separators written between lines by ExportTreatVLin are then the
		/// only unprotected ones in a word cell.
		/// </summary>
		internal const string msPROTECTED_COMMA = ",_";
		internal const string msPROTECTED_SEMICOLON = ";_";
		internal const string msPROTECTED_SLASH = "_/_";
		internal const string msSEP_COMMA = ", ";
		internal const string msSEP_SEMICOLON = msFOOTNOTE_SEP;
		internal const string msSEP_SLASH = " / ";
		/// <summary>
		/// Explicit separator between phrase lines and the replacement for line breaks in values;
		/// ExportAddInfoLine and ExportTreatVLin flag text that already contains it, since it could
		/// then not be told apart from a converted break.
		/// </summary>
		internal const string msSEP_EXPLICIT = " // ";
		internal const string msSEP_EXPLICIT_AT_BEGINNING = "// ";
		/// <summary>
		/// A real line-break tag built from the raw brackets; it must be inserted after WikiText
		/// has run, or its brackets would be escaped.
		/// </summary>
		internal const string msSEP_PAR = msHTML_BR1 + "br/" + msHTML_BR2;
		internal static string msWIKI_RARR = cIso.Replacement(cIso.nIso.rarr);
		internal static string msWIKI_NBSP = cIso.Replacement(cIso.nIso.nbsp);
		/// <summary>
		/// Tab separators are shown as the same arrow replacement used for msWIKI_RARR.
		/// </summary>
		internal static string msSEP_TAB = cIso.Replacement(cIso.nIso.rarr);


		internal static string[] msSEP_GROUP_WRD = new [] { msSEP_COMMA, msSEP_SEMICOLON, msSEP_SLASH, msSEP_TAB, msSEP_PAR, msSEP_EXPLICIT };
		internal static string[] msSEP_GROUP_PHR = new [] { msSEP_PAR, msSEP_EXPLICIT };
		/// <summary>
		/// Separator list that also includes numbered and labelled prefixes ending in a tab arrow,
		/// such as "1." followed by msSEP_TAB.
		/// </summary>
		internal static string[] msSEP_SPECIAL = new [] { ",", ";", msSEP_TAB, msSEP_PAR, msSPACE, "1. ", "2. ", "3. ", "4. ", "5. ", "6. ", "7. ", "8. ", "9. ", "10. ", "1." + msSEP_TAB, "2." + msSEP_TAB, "3." + msSEP_TAB, "4." + msSEP_TAB, "5." + msSEP_TAB, "6." + msSEP_TAB, "7." + msSEP_TAB, "8." + msSEP_TAB, "9." + msSEP_TAB, "10." + msSEP_TAB, "Pl" + msSEP_TAB, "pl" + msSEP_TAB, "pl meist" + msSEP_TAB, "pl Am" + msSEP_TAB, "abbr" + msSEP_TAB};

		internal const string msLIN_TYPE_FORM = msWIKI_STY_BR1 + "FORM" + msWIKI_STY_BR2;
		/// <summary>
		/// Comment lines are wrapped in these bracket markers by ExportTreatVLin; since WikiText
		/// escapes real brackets in text, such markers cannot come from user content.
		/// </summary>
		internal const string msLIN_TYPE_COMMENT_B = msWIKI_STY_BR1 + "!" + msWIKI_STY_BR2;
		internal const string msLIN_TYPE_COMMENT_E = msWIKI_STY_BR1 + "/" + "!" + msWIKI_STY_BR2;

		/// <summary>
		/// Internal column names written as HTML comments after each visible header caption, so a
		/// reader can identify columns whatever language the captions use.
		/// </summary>
		internal const string msVOC_COL_ID = "ID";
		internal const string msVOC_COL_L1_WRD = "W1";
		internal const string msVOC_COL_L1_PHR = "S1";
		internal const string msVOC_COL_L2_WRD = "W2";
		internal const string msVOC_COL_L2_PHR = "S2";
		internal const string msVOC_COL_ADD = "INFO";
		internal const string msVOC_COL_CAT_REF = "REF";
		// with space behind!
		internal const string msVOC_COL_CAT_SCOPE_X = msVOC_COL_CAT_REF + msSPACE;

		internal const string msCAT_COL_SCOPE = "SCOPE";
		internal const string msCAT_COL_TEXT = "TEXT";
		internal const string msCAT_COL_VT4_ID = "ID";
		internal const string msCAT_COL_VT4_ALIAS = "ALIAS";
		internal const string msCAT_COL_VT4_NUM_MIN = "NUM_MIN";
		internal const string msCAT_COL_VT4_NUM_MAX = "NUM_MAX";
		internal const string msCAT_COL_VT4_TEXT_MIN = "TEXT_MIN";
		internal const string msCAT_COL_VT4_TEXT_MAX = "TEXT_MAX";

		internal const string msINFO_COL_KEY = "KEY";
		internal const string msINFO_COL_VALUE = "VALUE";

		// information on general level

		internal const string msINFO_KEY_COMPLEX_NOTE = "ComplexNote";
		// words that are commonly used must have identical keys for with VF info as well as index entries (the others may differ)
		internal const string msINFO_KEY_FILE = "File";
		internal const string msINFO_KEY_LANG1 = "Language1";
		internal const string msINFO_KEY_LANG2 = "Language2";
		internal const string msINFO_KEY_CONTENTS = "Contents";
		internal const string msINFO_KEY_COMMENT = "Comment";
		internal const string msINFO_KEY_FOLDER = "Folder";
		internal const string msINFO_KEY_TARGET_GROUP_LANGUAGE = "TargetGroupLanguage";
		internal const string msINFO_KEY_REFERENCES = "References";
		internal const string msINFO_KEY_SOFTWARE = "Software";
		internal const string msINFO_KEY_VERSION = "Version";
		internal const string msINFO_KEY_REQ_VERSION = "RequiredVersion";
		internal const string msINFO_KEY_TRAIN_FILE = "Signature";
		// information on VF level (optional)
		internal const string msINFO_KEY_SORT_INDEX = "Sort_Index";
		internal const string msINFO_KEY_SORT_TUT = "Sort_Tutorial";
		internal const string msINFO_KEY_SEP_PAR = "SeparateWordsByParagraph";
		internal const string msINFO_KEY_STY_F = "StyleBoldForWords";
		internal const string msINFO_KEY_ALLOW_DIRECTION_1TO2 = "AllowDirection1To2";
		internal const string msINFO_KEY_ALLOW_DIRECTION_2TO1 = "AllowDirection2To1";
		internal const string msINFO_KEY_DEFAULT_DIRECTION_1TO2 = "DefaultDirection1To2";
		// separator between infos on SOFTWARE line
		internal const string msINFO_INTERNAL_SEP = ";";
		internal const string msINFO_INTERNAL_EQUALS = "=";
		// separator in VOCINDEX_FIELD_LIST
		internal const char maFIELD_LIST_SEP = ',';
		internal const string msFIELD_LIST_SEP = "," + msSPACE;

		internal const string msINFO_VALUE_TRUE = "YES";
		internal const string msINFO_VALUE_FALSE = "NO";

		/// <summary>
		/// Assigned through functions before mbTest below, because static initializers run in
		/// textual order and InitTest reads both arrays.
		/// </summary>
		internal static string[] msCAPT_ADD = InitCaptAdd();
		internal static string[] msCAPT_MED = InitCaptMed();

		/// <summary>
		/// Exists only to run InitTest once when the class is first initialised.
		/// </summary>
		private static bool mbTest = InitTest();

		internal const string msABBREV_COL_SHORT = "SHORT";
		internal const string msABBREV_COL_LONG = "LONG";

		/// <summary>
		/// Section and column names of the base64 payload table that Export writes for the Complex
		/// types.
		/// </summary>
		internal const string msCOMPLEX_TABLE = "COMPLEX_DATA";
		internal const string msCOMPLEX_COL_KEY = "CKEY";
		internal const string msCOMPLEX_COL_VALUE = "CVALUE";
		// must use same keys as for single keys above:
		internal const string msCOMPLEX_KEY_VERSION = msINFO_KEY_VERSION;
		internal const string msCOMPLEX_KEY_REQ_VERSION = msINFO_KEY_REQ_VERSION;
		// special for complex data:
		internal const string msCOMPLEX_KEY_LENGTH = "Length";
		internal const string msCOMPLEX_KEY_DATA = "Data";

		// common part

		internal const string msINDEX1_COL_CPM = "CPM";
		internal const string msINDEX1_COL_FOREIGN = "FOREIGN";
		internal const string msINDEX1_COL_NATIVE = "NATIVE";
		internal const string msINDEX1_COL_PAGE_COUNT = "PAGECOUNT";
		internal const string msINDEX1_COL_ENTRY_COUNT = "ENTRYCOUNT";
		internal const string msINDEX1_COL_LAST_UPDATED = "LAST_UPDATED";

		internal const string msINDEX2_COL_CPM = "CPM";
		internal const string msINDEX2_COL_PAIR = "PAIR";
		internal const string msINDEX2_COL_PAGE_COUNT = "PAGECOUNT";
		internal const string msINDEX2_COL_ENTRY_COUNT = "ENTRYCOUNT";
		internal const string msINDEX2_COL_LAST_UPDATED = "LAST_UPDATED";

		internal const string msINDEX3_COL_CPM = "CPM";
		internal const string msINDEX3_COL_NAME = "NAME";
		internal const string msINDEX3_COL_CONTENTS = "CONTENTS";
		internal const string msINDEX3_COL_CHANGED = "CHANGED";
		/// <summary>
		/// Keys of the tagged values that ExportIndexInfo embeds in the description cell of index
		/// 3.
		/// </summary>
		internal const string msINDEX3_KEY_ENTRY_COUNT = "EntryCount";
		internal const string msINDEX3_KEY_L1 = msINFO_KEY_LANG1;
		internal const string msINDEX3_KEY_L2 = msINFO_KEY_LANG2;
		internal const string msINDEX3_KEY_CONTENTS = msINFO_KEY_CONTENTS;
		internal const string msINDEX3_KEY_REFERENCES = "References";
		internal const string msINDEX3_KEY_DATE_CREATED = "DateCreated";
		internal const string msINDEX3_KEY_SIZE = "Size";

		// ----------------------------------------------------------------------
		// export VF
		internal class cLink{
			internal string msLink;
			internal string msWTCaption;

			internal cLink(string vsLink = "", string vsWTCaption = ""){
				msLink = vsLink;
				msWTCaption = vsWTCaption;
			}
		}

		/// <summary>
		/// One table row of an entry: row 0 carries the word lines' info cell, and row k carries
		/// the k-th phrase of each language. Each row has its own footnote counter, so numbering
		/// restarts at "(1)" per row.
		/// </summary>
		private class cLine{
			internal System.Text.StringBuilder msbWTPhr1;
			internal System.Text.StringBuilder msbWTPhr2;
			internal System.Text.StringBuilder msbWTAdd;
			internal cBoxedInteger mAddCount;

			public cLine(){
				msbWTPhr1 = new System.Text.StringBuilder();
				msbWTPhr2 = new System.Text.StringBuilder();
				msbWTAdd = new System.Text.StringBuilder();
				mAddCount = new cBoxedInteger();
			}
		}

		/// <summary>
		/// Builds the full page for one VF and returns it. It creates the header text once, builds
		/// a TOC with a new cAct to group entries by chapter, writes the info table, then a table
		/// per leaf chapter, then categories, abbreviations and, for Complex types, the base64
		/// payload. vActOfSourceFile is only passed to ToBase64; vRestriction limits the TOC and so
		/// the entries exported.
		/// </summary>
		internal static string Export(cSession vSession, cAct vActOfSourceFile, string vsNewFileBase, cVF vVF, cWikiOpt vOpt, cWikiExportOpt vExportOpt, bool vbAllowExternalLinks, cWikiPageNames vPageNames, cSelection.cRestriction vRestriction = null)
		{
			cUI UI = vSession.mUI;

			// header of each vocabulary table
			System.Text.StringBuilder sbHeader = new System.Text.StringBuilder();
			// The header is built once and repeated for each chapter table, so its column order
			// must match the cell order ExportTreatEntry writes: words 1 and 2, phrases 1 and 2,
			// info, then one column per category not ignored.
			sbHeader.Append(msWIKI_TABLE_START);
			if (vExportOpt.mbWrd[1])
				sbHeader.Append(HeaderCell("", WikiText(vVF.Lang(1).Caption, false, true), msVOC_COL_L1_WRD));
			if (vExportOpt.mbWrd[2])
				sbHeader.Append(HeaderCell("", WikiText(vVF.Lang(2).Caption, false, true), msVOC_COL_L2_WRD));
			if (vExportOpt.mbPhr[1])
				sbHeader.Append(HeaderCell("", WikiText(vVF.Lang(1).Caption + ": " + UI.Res(7265, "Satz"), false, true), msVOC_COL_L1_PHR));
			if (vExportOpt.mbPhr[2])
				sbHeader.Append(HeaderCell("", WikiText(vVF.Lang(2).Caption + ": " + UI.Res(7266, "Satz"), false, true), msVOC_COL_L2_PHR));
			if (vExportOpt.AnyAdd)
				sbHeader.Append(HeaderCell("", WikiText(UI.Res(7267, "Zusatz"), false, true), msVOC_COL_ADD));
			if (vExportOpt.mbCats) {
				foreach (cCat Cat in vVF.Cats) {
					if (!vExportOpt.IgnoreCat(Cat.msName))
						sbHeader.Append(HeaderCell("", WikiText(Cat.msName, false, true), msVOC_COL_CAT_SCOPE_X + Cat.msName));
				}
			}
			// Every chapter table starts with this text.
			string sVocHeader = sbHeader.ToString();

			// table of contents by chapters
			cAct oAct = new cAct((cUser)null);
			cHashItems<cTrainResult> TrainResults = new cHashItems<cTrainResult>();
			cToc Toc = new cToc(cToc.nType.Chapters);
			oAct.mOpt.mFieldListsSet.mToc = new cVFTableList(vVF.mFieldListsSet.mToc);
			oAct.mOpt.msChapLevel = "";
			Toc.Create(vSession, 0, 100, 0, 9999, 0, 999, false, false, vVF, oAct, TrainResults, vSession.mWinOpt.mFilterOpt, cToc.nGroupByTut.None, true, cToc.nPreSelect.AllOpenNoneSelected, "", true, vRestriction);
			Toc.IsMade = true;

			// info table
			System.Text.StringBuilder sbRet = new System.Text.StringBuilder();
			// The page reference line goes first, above the info heading.
			sbRet.AppendLine(vPageNames.RefLineVF);
			sbRet.AppendLine(vg.Tx("== ~1 ==", WikiText(UI.Res(7269, "Info"), false, true)));
			sbRet.AppendLine();
			sbRet.Append(msWIKI_TABLE_START);
			sbRet.Append(HeaderCell("width=\"200\"", msWIKI_NBSP, msINFO_COL_KEY));
			sbRet.Append(HeaderCell("", msWIKI_NBSP, msINFO_COL_VALUE));

			// Collects key="value" pairs joined by "; ", e.g. Sort_Index="A, B";
			// Sort_Tutorial="C". The result is attached as an HTML comment to the Software row, so
			// these settings travel with the page without being shown.
			System.Text.StringBuilder sbHiddenInfo = new System.Text.StringBuilder();
			ExportAddHiddenInfo(sbHiddenInfo, msINFO_KEY_VERSION, vg.DataStr(40143), true);
			ExportAddHiddenInfo(sbHiddenInfo, msINFO_KEY_REQ_VERSION, vg.DataStr(40122), true);
			ExportAddHiddenInfo(sbHiddenInfo, msINFO_KEY_TRAIN_FILE, vVF.msTrainFile, true);
			ExportAddHiddenInfo(sbHiddenInfo, msINFO_KEY_SORT_INDEX, vVF.mFieldListsSet.mToc.ToTableNameList(msFIELD_LIST_SEP), true);
			ExportAddHiddenInfo(sbHiddenInfo, msINFO_KEY_SORT_TUT, vVF.mFieldListsSet.mSortTut.ToFieldNameList(msFIELD_LIST_SEP), true);
			ExportAddHiddenInfo(sbHiddenInfo, msINFO_KEY_STY_F, cWikiOpt.ValueOfBln(vOpt.mbUseDefaultStyFInWrd), true);
			ExportAddHiddenInfo(sbHiddenInfo, msINFO_KEY_SEP_PAR, cWikiOpt.ValueOfBln(vOpt.mbSeparateWrdByPar), true);
			ExportAddHiddenInfo(sbHiddenInfo, msINFO_KEY_ALLOW_DIRECTION_1TO2, cWikiOpt.ValueOfBln(vVF.AllowDirection1To2), true);
			ExportAddHiddenInfo(sbHiddenInfo, msINFO_KEY_ALLOW_DIRECTION_2TO1, cWikiOpt.ValueOfBln(vVF.AllowDirection2To1), true);
			ExportAddHiddenInfo(sbHiddenInfo, msINFO_KEY_DEFAULT_DIRECTION_1TO2, cWikiOpt.ValueOfBln(vVF.DefaultDirection1To2), true);

			string sWTSoftware;
			// With links allowed, the text keeps its bracketed external-link markup; otherwise the
			// address goes through cUrl.NoHttp and is shown in parentheses. WikiText leaves
			// apostrophes and square brackets alone, so the bold and link markup in the text
			// survives.
			if (vbAllowExternalLinks)
				sWTSoftware = WikiText(vg.Tx(UI.Res(8984, "Mit dem '''[~1 Wellerel Vokabeltrainer]''' können Sie diesen Wortschatz mit vielen verschiedenen Funktionen '''trainieren''' (z.B. Karteikartensystem, Prüfungsmodus, Multiple Choice, Kreuzworträtsel, Superlearning und Tutorium), in unterschiedlichen Formaten '''drucken''' (z.B. V+kärtchen, V+listen, V+tests, Kreuzworträtsel) und '''exportieren''' (z.B. auf Ihr Handy)."), cUrl.DeveloperMainFromWiki), false, true);
			else
				sWTSoftware = WikiText(vg.Tx(UI.Res(8985, "Mit dem '''Wellerel Vokabeltrainer''' (~1) können Sie diesen Wortschatz mit vielen verschiedenen Funktionen '''trainieren''' (z.B. Karteikartensystem, Prüfungsmodus, Multiple Choice, Kreuzworträtsel, Superlearning und Tutorium), in unterschiedlichen Formaten '''drucken''' (z.B. V+kärtchen, V+listen, V+tests, Kreuzworträtsel) und '''exportieren''' (z.B. auf Ihr Handy)."), cUrl.NoHttp(cUrl.DeveloperMainFromWiki)), false, true);

			switch (vExportOpt.meType) {
				case cWikiExportOpt.nType.Complex:
				case cWikiExportOpt.nType.ComplexUseVocCapt: {
					// The span tags are added after WikiText has run, so they stay real markup and
					// highlight the whole note.
					string sHighlightBegin = "<span style=\"background-color: #ffcc00\">";
					string sHighlightEnd = "</span>";
					string sWTNote;
					if (vbAllowExternalLinks)
						sWTNote = WikiText(vg.Tx(UI.Res(7663, "Dieser Wortschatz{{vocabulary}} kann wegen seines komplexen Datenformats nur mit der [~1 Vokabeltrainer-Software] bearbeitet werden."), cUrl.DeveloperMainFromWiki), false, true);
					else
						sWTNote = WikiText(vg.Tx(UI.Res(8986, "Dieser Wortschatz{{vocabulary}} kann wegen seines komplexen Datenformats nur mit der Vokabeltrainer-Software (~1) bearbeitet werden."), cUrl.NoHttp(cUrl.DeveloperMainFromWiki)), false, true);
					// The second sentence is appended with a space; both parts were already
					// converted separately.
					sWTNote = sWTNote + " " + WikiText(UI.Res(7664, "Diese Seite enthält nur eine Vorschau in vereinfachtem Format; Änderungen an dieser Seite gehen daher bei der nächsten Aktualisierung des Wortschatzes{{vocabulary}} verloren."), false, true);
					ExportAddInfoLine(sbRet, WikiText(UI.Res(7665, "Hinweis für Bearbeiter"), false, true), msINFO_KEY_COMPLEX_NOTE, sHighlightBegin + sWTNote + sHighlightEnd, "", false);
					break;
				}
				case cWikiExportOpt.nType.Normal:
					break;
				default:
					vm.UnexpectedCase("");
					break;
			}

			// Each info row has a visible caption, the key in a comment, the value, and for the
			// language rows the ISO code as a further comment.
			ExportAddInfoLine(sbRet, WikiText(UI.Res(7666, "Name des Wortschatzes{{vocabulary}}"), false, true), msINFO_KEY_FILE, msWIKI_STY_BOLD + WikiText(vsNewFileBase, false, true) + msWIKI_STY_BOLD, "", false);
			ExportAddInfoLine(sbRet, WikiText(UI.Res(7667, "Sprache 1"), false, true), msINFO_KEY_LANG1, WikiText(vVF.Lang(1).Caption, false, true), vVF.Lang(1).IsoLangCodeOrEmpty, false);
			ExportAddInfoLine(sbRet, WikiText(UI.Res(7668, "Sprache 2"), false, true), msINFO_KEY_LANG2, WikiText(vVF.Lang(2).Caption, false, true), vVF.Lang(2).IsoLangCodeOrEmpty, false);
			// Contents, comment and references pass vbAllowExternalLinks to WikiText, so links in
			// user text are stripped when external links are not allowed.
			ExportAddInfoLine(sbRet, WikiText(UI.Res(7669, "Inhalt"), false, true), msINFO_KEY_CONTENTS, msWIKI_STY_BOLD + WikiText(vVF.msContents, false, vbAllowExternalLinks) + msWIKI_STY_BOLD, "", false);
			ExportAddInfoLine(sbRet, WikiText(UI.Res(7670, "Kommentar"), false, true), msINFO_KEY_COMMENT, WikiText(vVF.msComment, false, vbAllowExternalLinks), "", false);
			ExportAddInfoLine(sbRet, WikiText(UI.Res(7671, "Fremdsprache / Sachgebiet"), false, true), msINFO_KEY_FOLDER, WikiText(vVF.Folder.Caption, false, true), vVF.Folder.IsoLangCodeOrEmpty, false);
			ExportAddInfoLine(sbRet, WikiText(UI.Res(7672, "Sprache der Zielgruppe"), false, true), msINFO_KEY_TARGET_GROUP_LANGUAGE, WikiText(vVF.TargetGroup.Caption, false, true), vVF.TargetGroup.IsoLangCodeOrEmpty, false);
			ExportAddInfoLine(sbRet, WikiText(UI.Res(8987, "Quelle{{references}}"), false, true), msINFO_KEY_REFERENCES, WikiText(vVF.msCopyright, false, vbAllowExternalLinks), "", false);
			ExportAddInfoLine(sbRet, WikiText(UI.Res(7675, msINFO_KEY_SOFTWARE), false, true), msINFO_KEY_SOFTWARE, sWTSoftware, sbHiddenInfo.ToString(), false);
			sbRet.AppendLine(msWIKI_TABLE_END);
			sbRet.AppendLine();

			// one vocabulary table per chapter
			string[] aLevelNames = new string[Toc.MaxLevel + 1];
			string sLastChapter = "";
			foreach (cTocItem TocItem in Toc.mItems) {
				aLevelNames[TocItem.mjLevel] = TocItem.msName;
				// Only leaf items with entries get a table; inner items just update aLevelNames.
				if (TocItem.mbEndOfTree && TocItem.HasEntries) {
					System.Text.StringBuilder sbChapter = new System.Text.StringBuilder();
					string sSubChapter = "";
					string sChapter;
					// Builds the chapter title from the levels. A level with field type 0 is
					// skipped if the next level is also type 0, or becomes the sub-chapter if it
					// is the leaf level above 0. Example: level 0 "Unit 1" with a nonzero type and
					// leaf level 1 "Lesson 2" with type 0 give the chapter "Unit 1" and the
					// sub-chapter "Lesson 2".
					for (int iLevel = 0; iLevel <= TocItem.mjLevel; iLevel++) {
						bool bAppend = true;
						if (TocItem.meFieldTypeOfLevel[iLevel] == 0) {
							if (iLevel < TocItem.mjLevel && TocItem.meFieldTypeOfLevel[iLevel + 1] == 0) {
								bAppend = false;
							} else if (iLevel > 0 && iLevel == TocItem.mjLevel) {
								sSubChapter = aLevelNames[iLevel];
								bAppend = false;
							}
						}
						if (bAppend) {
							if (sbChapter.Length > 0)
								sbChapter.Append(": ");
							// Levels are joined with ": ", so colons inside a name are turned into
							// " - " to keep the joins readable.
							sbChapter.Append(vg.SReplace(aLevelNames[iLevel], ":", " - "));
						}
					}
					sChapter = sbChapter.ToString();
					// If no level was appended, the sub-chapter becomes the chapter, so a table
					// never sits under an empty heading.
					if (string.IsNullOrEmpty(sChapter)) {
						sChapter = sSubChapter;
						sSubChapter = "";
					}

					sbRet.AppendLine();
					sbRet.AppendLine();
					// Consecutive leaves with the same chapter title share one level-2 heading;
					// each still gets its own table and optional level-3 heading.
					if (sChapter != sLastChapter) {
						sbRet.AppendLine(vg.Tx("== ~1 ==", WikiText(sChapter, false, true)));
						sLastChapter = sChapter;
					}
					if (vg.StrHasContent(sSubChapter))
						sbRet.AppendLine(vg.Tx("=== ~1 ===", WikiText(sSubChapter, false, true)));

					sbRet.Append(sVocHeader);
					foreach (cTocItem.cEntry TocEntry in TocItem.mEntries) {
						cVoc Voc = vVF.VocOfID(TocEntry.miVocID);
						// TOC entries whose ID no longer resolves to a vocabulary entry are
						// skipped.
						if (Voc != null)
							sbRet.Append(ExportTreatEntry(vVF, Voc, vOpt, vExportOpt, sVocHeader));
					}
					sbRet.AppendLine(msWIKI_TABLE_END);
				}
			}

			// categories
			if (vExportOpt.mbCats) {
				foreach (cCat Cat in vVF.Cats) {
					if (!vExportOpt.IgnoreCat(Cat.msName)) {
						sbRet.AppendLine();
						sbRet.AppendLine();
						sbRet.AppendLine();
						sbRet.AppendLine(vg.Tx("== ~1 ==", WikiText(Cat.msName, false, true)));
						sbRet.Append(Cat.ToTextForWiki(UI));
					}
				}
			}

			// abbreviations
			if (vVF.Abbrevs.Count > 0) {
				sbRet.AppendLine();
				sbRet.AppendLine();
				sbRet.AppendLine();
				sbRet.AppendLine(vg.Tx("== ~1 ==", WikiText(UI.Res(7676, "Abkürzungen"), false, true)));
				sbRet.Append(msWIKI_TABLE_START);
				sbRet.Append(HeaderCell("", WikiText(UI.Res(7677, "Abkürzung"), false, true), msABBREV_COL_SHORT));
				sbRet.Append(HeaderCell("", WikiText(UI.Res(7678, "Text"), false, true), msABBREV_COL_LONG));
				foreach (cAbbrev oAbbrev in vVF.Abbrevs.Items)
					ExportAddInfoLine(sbRet, WikiText(oAbbrev.Abbrev, false, true), "", WikiText(oAbbrev.Meaning, false, true), "", false);
				sbRet.AppendLine(msWIKI_TABLE_END);
			}

			// complete data as hidden section
			switch (vExportOpt.meType) {
				case cWikiExportOpt.nType.Complex:
				case cWikiExportOpt.nType.ComplexUseVocCapt: {
					// An empty payload reaches vm.UnexpectedCase and the hidden section is left
					// out entirely.
					string sComplexData = vVF.ToBase64(vActOfSourceFile);
					if (string.IsNullOrEmpty(sComplexData)) {
						vm.UnexpectedCase("");
						break;
					}
					sbRet.AppendLine();
					sbRet.AppendLine();
					sbRet.AppendLine();
					// The whole payload table sits between comment markers, so the wiki does not
					// render it.
					sbRet.AppendLine(msCOMMENT_BEGIN);
					sbRet.AppendLine(vg.Tx("== ~1 ==", WikiText(msCOMPLEX_TABLE, false, true)));
					sbRet.AppendLine();
					sbRet.AppendLine(WikiText("IMPORTANT NOTICE: Please do not modify this section!", false, true));
					sbRet.AppendLine(WikiText(UI.Res(7679, "WICHTIGER HINWEIS: Bitte diesen Abschnitt nicht verändern!"), false, true));
					sbRet.Append(msWIKI_TABLE_START);
					sbRet.Append(HeaderCell("", msCOMPLEX_COL_KEY, ""));
					sbRet.Append(HeaderCell("", msCOMPLEX_COL_VALUE, ""));
					ExportAddInfoLine(sbRet, msCOMPLEX_KEY_VERSION, "", WikiInt(40143), "", false);
					ExportAddInfoLine(sbRet, msCOMPLEX_KEY_REQ_VERSION, "", WikiInt(40122), "", false);
					// The Length row records the payload's character count next to the data.
					ExportAddInfoLine(sbRet, msCOMPLEX_KEY_LENGTH, "", WikiInt(sComplexData.Length), "", false);
					// The data row is written in 64-character lines; see ExportAddInfoLine.
					ExportAddInfoLine(sbRet, msCOMPLEX_KEY_DATA, "", sComplexData, "", true);
					sbRet.AppendLine(msWIKI_TABLE_END);
					sbRet.AppendLine(msCOMMENT_END);
					sbRet.AppendLine();
					break;
				}
				case cWikiExportOpt.nType.Normal:
					break;
				default:
					vm.UnexpectedCase("");
					break;
			}

			return sbRet.ToString();
		}

		/// <summary>
		/// Appends KEY="value", preceded by "; " only when the builder already has content and
		/// vbAllowSep is set; the value is inserted as given.
		/// </summary>
		private static void ExportAddHiddenInfo(System.Text.StringBuilder vsbNN, string vsKEY, string vsValue, bool vbAllowSep = true)
		{
			if (vsbNN.Length > 0 && vbAllowSep)
				vsbNN.Append(msSEP_SEMICOLON);
			vsbNN.Append(vsKEY + msINFO_INTERNAL_EQUALS + "\"" + vsValue + "\"");
		}

		/// <summary>
		/// Returns a header cell such as "\r\n! width=\"200\" | caption &lt;!-- KEY --&gt;": a
		/// non-empty style gets " | " appended, and the internal name, when given, follows as a
		/// spaced comment.
		/// </summary>
		internal static string HeaderCell(string vsStyle, string vsWTCaption, string vsInternalName)
		{
			if (vg.StrHasContent(vsStyle))
				vsStyle += msWIKI_CELL_SEP_SPACE;

			if (string.IsNullOrEmpty(vsInternalName))
				return msWIKI_NEW_HEADER_CELL + vsStyle + vsWTCaption;
			else
				return msWIKI_NEW_HEADER_CELL + vsStyle + vsWTCaption + " " + msCOMMENT_BEGIN + " " + vsInternalName + " " + msCOMMENT_END;
		}

		// one table row for words, further rows for phrases
		private static string ExportTreatEntry(cVF vVF, cVoc vVoc, cWikiOpt vOpt, cWikiExportOpt vExportOpt, string vsVocHeader)
		{
			System.Text.StringBuilder sbRet = new System.Text.StringBuilder();
			System.Text.StringBuilder sbWTWrd1 = new System.Text.StringBuilder();
			System.Text.StringBuilder sbWTWrd2 = new System.Text.StringBuilder();
			List<cLine> Lines = new List<cLine>();
			Lines.Add(new cLine());

			for (int iLang = 1; iLang <= 2; iLang++) {
				// A working cVEntry is built for each language from the stored entry; when
				// vg.Confirm(false) is true, its Rig and Puz auto texts are removed before export.
				cVEntry VEntry = new cVEntry(iLang, vVoc.VEntry(iLang), false, false, false, false, null, -1, false, "");
				if (vg.Confirm(false)) {
					VEntry.DelAutoText(vVF.AutoTexts(iLang), cAutoText.nAutoType.Rig, vVF.StysCommon);
					VEntry.DelAutoText(vVF.AutoTexts(iLang), cAutoText.nAutoType.Puz, vVF.StysCommon);
				}

				int iPhr = 0;
				foreach (cVLin VLin in VEntry.mVLins) {
					if (VLin.IsWrd) {
						if (vExportOpt.mbWrd[iLang])
							ExportTreatVLin(vVF, VLin, false, iLang == 1 ? sbWTWrd1 : sbWTWrd2, Lines[0].msbWTAdd, Lines[0].mAddCount, vOpt, vExportOpt, iLang);
					} else if (vExportOpt.mbPhr[iLang]) {
						iPhr++;
						// iPhr is incremented before use, so the first phrase lands in Lines[1];
						// the list grows only when a language has more phrases than any before it,
						// and language 2 reuses rows created for language 1.
						if (iPhr >= Lines.Count)
							Lines.Add(new cLine());
						cLine Line = Lines[iPhr];
						ExportTreatVLin(vVF, VLin, true, iLang == 1 ? Line.msbWTPhr1 : Line.msbWTPhr2, Line.msbWTAdd, Line.mAddCount, vOpt, vExportOpt, iLang);
					}
				}
			}

			// Cells are written in the same order and under the same options as the header, so
			// each row has exactly one cell per header column.
			for (int iLine = 0; iLine < Lines.Count; iLine++) {
				bool bFirst = iLine == 0;
				cLine Line = Lines[iLine];
				sbRet.Append(msWIKI_NEW_LINE);
				if (vExportOpt.mbWrd[1])
					ExportAddStringCell(sbRet, bFirst ? sbWTWrd1.ToString() : msWRD_TILDE);
				if (vExportOpt.mbWrd[2])
					ExportAddStringCell(sbRet, bFirst ? sbWTWrd2.ToString() : msWRD_TILDE);
				if (vExportOpt.mbPhr[1]) {
					if (Line.msbWTPhr1.Length > 0)
						ExportAddStringCell(sbRet, Line.msbWTPhr1.ToString());
					else
						ExportAddEmptyCell(sbRet);
				}
				if (vExportOpt.mbPhr[2]) {
					if (Line.msbWTPhr2.Length > 0)
						ExportAddStringCell(sbRet, Line.msbWTPhr2.ToString());
					else
						ExportAddEmptyCell(sbRet);
				}
				if (vExportOpt.AnyAdd) {
					if (Line.msbWTAdd.Length > 0)
						ExportAddStringCell(sbRet, Line.msbWTAdd.ToString());
					else
						ExportAddEmptyCell(sbRet);
				}
				if (vExportOpt.mbCats) {
					foreach (cCat Cat in vVF.Cats) {
						if (!vExportOpt.IgnoreCat(Cat.msName)) {
							if (bFirst)
								ExportAddStringCell(sbRet, WikiText(vVoc.RefTextForDisplayEditAndExport(Cat.msName), false, true));
							else
								ExportAddEmptyCell(sbRet);
						}
					}
				}
			}

			return sbRet.ToString();
		}

		/// <summary>
		/// Writes one two-column row: the caption with the key as a comment, then the value. Line
		/// breaks in the value become " // " so the cell stays on one source line, and a non-empty
		/// vsValueInternal is added as a comment after it.
		/// </summary>
		private static void ExportAddInfoLine(System.Text.StringBuilder vsbInfo, string vsWTKeyCaption, string vsKEY, string vsWTValue, string vsValueInternal = "", bool vbIsComplexData = false)
		{
			vsbInfo.Append(msWIKI_NEW_LINE);
			vsbInfo.Append(msWIKI_NEW_CELL);
			vsbInfo.Append(vsWTKeyCaption);
			if (vg.StrHasContent(vsKEY))
				vsbInfo.Append(" " + msCOMMENT_BEGIN + " " + vsKEY + " " + msCOMMENT_END);

			// A value that already contains " // " is flagged, because after the replacement below
			// it could not be told apart from a converted break.
			if (vsWTValue.Contains(msSEP_EXPLICIT))
				vm.UnexpectedCase("");
			vsWTValue = vg.SReplace(vsWTValue, "\r\n", msSEP_EXPLICIT);

			// Complex data starts on a new line after an empty cell and is cut into 64-character
			// lines; the last piece gets no line break. Example: 150 characters give lines of 64
			// and 64, then 22; exactly 128 characters give two lines.
			if (vbIsComplexData) {
				// data is split into lines of 64 characters
				ExportAddStringCell(vsbInfo, "");
				vsbInfo.AppendLine();
				for (int iPos = 0; iPos < vsWTValue.Length; iPos += 64) {
					if (iPos + 64 < vsWTValue.Length)
						vsbInfo.AppendLine(vsWTValue.Substring(iPos, 64));
					else
						vsbInfo.Append(vsWTValue.Substring(iPos));
				}
			} else {
				ExportAddStringCell(vsbInfo, vsWTValue);
				if (vg.StrHasContent(vsValueInternal))
					vsbInfo.Append(" " + msCOMMENT_BEGIN + " " + vsValueInternal + " " + msCOMMENT_END);
			}
		}

		internal static void ExportAddEmptyCell(System.Text.StringBuilder vsbRow)
		{
			vsbRow.Append(msWIKI_NEW_CELL);
		}

		/// <summary>
		/// Prepends the new-cell marker and trims the text, so leading or trailing blanks from
		/// separators never reach the cell.
		/// </summary>
		internal static void ExportAddStringCell(System.Text.StringBuilder vsbRow, string vsWTCellText)
		{
			vsbRow.Append(msWIKI_NEW_CELL);
			vsbRow.Append(vsWTCellText.Trim());
		}

		internal static void ExportAddNumCell(System.Text.StringBuilder vsbRow, string vsWTCellText)
		{
			vsbRow.Append(msWIKI_NEW_CELL);
			vsbRow.Append(vsWTCellText.Trim());
		}

		/// <summary>
		/// Appends one vocabulary line to its cell in this order: the converted separator, the
		/// line-type opener, the content, the line-type closer, then the footnote reference for its
		/// media and additions, whose texts go into vsbCellMedAndAdd.
		/// </summary>
		private static void ExportTreatVLin(cVF vVF, cVLin vVLin, bool vbIsPhr, System.Text.StringBuilder vsbWTCell, System.Text.StringBuilder vsbCellMedAndAdd, cBoxedInteger vAddCount, cWikiOpt vOpt, cWikiExportOpt vExportOpt, int viILang)
		{
			// placeholders protect tabs and line breaks from WikiTextVoc()
			const string sTAB = "\0";
			const string sCRLF = "\u0001";
			const string sLF = "\u0002";

			string sSep = vVLin.mSep.TextSum(cVBits.nControlStyle.ChrW);
			// A separator containing "//" is flagged, as it would clash with msSEP_EXPLICIT.
			if (sSep.Contains(msSEP_EXPLICIT.Trim()))
				vm.UnexpectedCase("");

			string sWTSep = WikiTextVoc(vg.SReplace(vg.SReplace(vg.SReplace(sSep, "\t", sTAB), "\r\n", sCRLF), "\n", sLF), vExportOpt);
			sWTSep = vg.SReplace(sWTSep, sTAB, msSEP_TAB);
			sWTSep = vg.SReplace(sWTSep, sCRLF, msSEP_PAR);
			sWTSep = vg.SReplace(sWTSep, sLF, msSEP_PAR);

			// Lines in a phrase cell are joined by " // ", so a separator that is only a paragraph
			// break is dropped there.
			if (vbIsPhr) {
				if (vsbWTCell.Length > 0)
					vsbWTCell.Append(msSEP_EXPLICIT);
				if (sWTSep != msSEP_PAR)
					vsbWTCell.Append(sWTSep);
			} else if (!string.IsNullOrEmpty(sWTSep) || vVLin.IndexInEntry != 0) {
				// With mbSeparateWrdByPar set, a paragraph separator becomes "; "; any other
				// separator, including an empty one, reaches vm.UnexpectedCase and nothing is
				// appended.
				if (vOpt.mbSeparateWrdByPar) {
					if (sWTSep == msSEP_PAR)
						vsbWTCell.Append(msSEP_SEMICOLON);
					else
						vm.UnexpectedCase("");
				} else if (vg.StrBeginsWithB(sWTSep, msSEP_PAR)) {
					vsbWTCell.Append(sWTSep);
				} else if (vg.StrBeginsWithB(sWTSep, msSEP_TAB)) {
					vsbWTCell.Append(sWTSep);
				} else {
					// Comma, semicolon and slash separators are kept as they are; any other
					// separator gets " // " in front. For example " or " becomes " //  or ", and
					// an empty separator on a later line becomes " // ".
					switch (sWTSep) {
						case msSEP_COMMA:
						case msSEP_SEMICOLON:
						case msSEP_SLASH:
							vsbWTCell.Append(sWTSep);
							break;
						default:
							vsbWTCell.Append(msSEP_EXPLICIT + sWTSep);
							break;
					}
				}
			}

			// Form lines are wrapped in square brackets and comment lines in the comment markers;
			// these are appended directly and so are not turned into the NOGAP forms.
			switch (vVLin.meType) {
				case cVLin.nType.Form:
					vsbWTCell.Append("[");
					break;
				case cVLin.nType.Comment:
				case cVLin.nType.GeneralComment:
					vsbWTCell.Append(msLIN_TYPE_COMMENT_B);
					break;
				case cVLin.nType.Normal:
					break;
			}

			// Holds the line's plain text, which ExportTreatVLinAddFootnote uses to check that a
			// footnote marker such as "(2)" does not already appear in it.
			string sOrigTextWithoutSty = "";
			switch (vExportOpt.meType) {
				case cWikiExportOpt.nType.Normal:
				case cWikiExportOpt.nType.Complex:
					// Normal and Complex render the content bit by bit with styles and gaps;
					// ComplexUseVocCapt instead converts one caption string from
					// StysCommon.VocCapt.
					sOrigTextWithoutSty = vVLin.mCont.TextSum(false, cVBits.nGapStyle.DispReplacements, cVBits.nControlStyle.Ignore);
					vsbWTCell.Append(ExportTreatVLinCont(vVF, vVLin, vbIsPhr, vsbCellMedAndAdd, vAddCount, vOpt, vExportOpt, viILang, sOrigTextWithoutSty));
					break;
				case cWikiExportOpt.nType.ComplexUseVocCapt:
					sOrigTextWithoutSty = vVF.StysCommon.VocCapt(vVLin.mCont, null, vVF.Lang(viILang).IsoLang, vg.nTriState.UseDefault, true);
					vsbWTCell.Append(WikiTextVoc(sOrigTextWithoutSty, vExportOpt));
					break;
				default:
					vm.UnexpectedCase("");
					break;
			}

			switch (vVLin.meType) {
				case cVLin.nType.Form:
					vsbWTCell.Append("]");
					break;
				case cVLin.nType.Comment:
				case cVLin.nType.GeneralComment:
					vsbWTCell.Append(msLIN_TYPE_COMMENT_E);
					break;
				case cVLin.nType.Normal:
					break;
			}

			// The reference returned, e.g. " (1)", follows the content directly; it is empty when
			// the line has nothing for the info cell.
			vsbWTCell.Append(ExportTreatMedAndAdd(vVF, vVLin.mVMeds, vVLin.mVAdds, sOrigTextWithoutSty, vsbCellMedAndAdd, vAddCount, vOpt, vExportOpt, viILang));
		}

		/// <summary>
		/// Renders a line's content bits: it opens and closes style tags on style changes, marks
		/// gaps with placeholders, and adds each gap's own footnote before its closing placeholder.
		/// Word content also gets its separators protected, and at the end the placeholders become
		/// real square brackets.
		/// </summary>
		private static string ExportTreatVLinCont(cVF vVF, cVLin vVLin, bool vbIsPhr, System.Text.StringBuilder vsbCellMedAndAdd, cBoxedInteger vAddCount, cWikiOpt vOpt, cWikiExportOpt vExportOpt, int viILang, string vsOrigTextWithoutSty)
		{
			// placeholders for gap brackets, protected from WikiTextVoc()
			const string sGAP_BEGIN = "\u0002";
			const string sGAP_END = "\u0003";

			cVBits Cont = vVLin.mCont;
			cStys Stys = vVF.StysCommon;
			// For words with mbUseDefaultStyFInWrd set, style f is switched to style 0 in the
			// line's bits before any style is looked up.
			if (!vbIsPhr && vOpt.mbUseDefaultStyFInWrd)
				Cont.ReplaceStyleSc(msVOC_STY_SC_F, msVOC_STY_SC_0);

			System.Text.StringBuilder sbRet = new System.Text.StringBuilder();
			cSty LastSty = null;
			for (int iBit = 0; iBit < Cont.BitCount; iBit++) {
				cVBit VBit = Cont.mVBits[iBit];
				if (Cont.GapBeginsAt(iBit))
					sbRet.Append(sGAP_BEGIN);

				cSty Sty = Stys.StyOfShortcut(VBit.msStySC, false);
				// Tags change only when a bit has a style instance different from the last one;
				// bits without a style keep the previous tags open. Example: bits styled bold,
				// bold, italic give "<b>ab</b><i>c</i>".
				if (Sty != null && !ReferenceEquals(Sty, LastSty)) {
					sbRet.Append(WikiTextEndSty(LastSty));
					sbRet.Append(WikiTextBeginSty(Sty));
					LastSty = Sty;
				}

				if (VBit.IsSort)
					sbRet.Append(WikiTextVoc(msSORT, vExportOpt));
				else if (VBit.IsSpecial)
					vm.UnexpectedCase("");
				else
					sbRet.Append(WikiTextVoc(VBit.msText, vExportOpt));

				// At a gap's end its media and additions are exported first, so a reference like "
				// (2)" appears inside the gap brackets.
				if (Cont.GapEndsAt(iBit)) {
					int jGap = VBit.mjGap;
					// An invalid gap index reaches vm.UnexpectedCase, but the closing placeholder
					// is still written so the brackets stay balanced.
					if (!vVLin.IsGapIndexValid(jGap)) {
						vm.UnexpectedCase("");
					} else {
						cVGap VGap = vVLin.mVGaps[jGap];
						string sWTGapMedAndAdd = ExportTreatMedAndAdd(vVF, VGap.mVMeds, VGap.mVAdds, vsOrigTextWithoutSty, vsbCellMedAndAdd, vAddCount, vOpt, vExportOpt, viILang);
						sbRet.Append(WikiTextVoc(sWTGapMedAndAdd, vExportOpt));
					}
					sbRet.Append(sGAP_END);
				}
			}
			// Closes whatever style is still open after the last bit; with no style seen this adds
			// nothing.
			sbRet.Append(WikiTextEndSty(LastSty));

			string sRet = sbRet.ToString();
			// Only word content is protected: content that already contains a protected form is
			// flagged as ambiguous, then plain ", ", "; " and " / " are replaced.
			if (!vbIsPhr) {
				if (sRet.Contains(msPROTECTED_COMMA) || sRet.Contains(msPROTECTED_SEMICOLON) || sRet.Contains(msPROTECTED_SLASH))
					vm.UnexpectedCase("");
				sRet = vg.SReplace(sRet, msSEP_COMMA, msPROTECTED_COMMA);
				sRet = vg.SReplace(sRet, msSEP_SEMICOLON, msPROTECTED_SEMICOLON);
				sRet = vg.SReplace(sRet, msSEP_SLASH, msPROTECTED_SLASH);
			}
			sRet = vg.SReplace(sRet, sGAP_BEGIN, msGAP_BR1);
			sRet = vg.SReplace(sRet, sGAP_END, msGAP_BR2);
			return sRet;
		}

		/// <summary>
		/// Converts vocabulary text: WikiText escaping first, then in Normal mode the arrow
		/// character is rewritten and literal square brackets become the NOGAP forms. CR and LF are
		/// flagged afterwards, because a line break would end the table cell in wiki markup.
		/// </summary>
		private static string WikiTextVoc(string vsText, cWikiExportOpt vExportOpt)
		{
			vsText = WikiText(vsText, false, true);

			switch (vExportOpt.meType) {
				case cWikiExportOpt.nType.Normal:
					vsText = vg.SReplace(vsText, "→", "-" + cIso.Replacement(cIso.nIso.gt));
					vsText = vg.SReplace(vsText, msGAP_BR1, msNOGAP_BR1);
					vsText = vg.SReplace(vsText, msGAP_BR2, msNOGAP_BR2);
					break;
				case cWikiExportOpt.nType.Complex:
					break;
				case cWikiExportOpt.nType.ComplexUseVocCapt:
					break;
				default:
					vm.UnexpectedCase("");
					break;
			}

			if (vg.StrContains(vsText, '\r'))
				vm.UnexpectedCase("");
			if (vg.StrContains(vsText, '\n'))
				vm.UnexpectedCase("");

			return vsText;
		}

		// media and additions go to the info cell, marked by footnotes
		private static string ExportTreatMedAndAdd(cVF vVF, cVMeds vVMeds, cVAdds vVAdds, string vsOrigTextWithoutSty, System.Text.StringBuilder vsbWTCellMedAndAdd, cBoxedInteger vAddCount, cWikiOpt vOpt, cWikiExportOpt vExportOpt, int viILang)
		{
			string sRef = "";

			// Media are exported only when the language allows them and the line has any; each
			// type is further filtered by mbMedType.
			if (vExportOpt.mbMed[viILang] && !vVMeds.IsEmpty) {
				for (int iType = 0; iType < msCAPT_MED.Length; iType++) {
					cVMedType MedType = vVMeds.mType[iType];
					if (!MedType.IsEmpty && vExportOpt.mbMedType[iType]) {
						foreach (cVMedElem MedElem in MedType.mElems) {
							if (!MedElem.mbIsAutoText) {
								sRef = ExportTreatVLinAddFootnote(sRef, vsOrigTextWithoutSty, vsbWTCellMedAndAdd, vAddCount);
								vsbWTCellMedAndAdd.Append(msCAPT_MED[iType] + WikiTextVoc(MedElem.msText, vExportOpt));
							}
						}
					}
				}
			}

			if (vExportOpt.mbAdd[viILang] && !vVAdds.IsEmpty) {
				for (int iType = 0; iType < msCAPT_ADD.Length; iType++) {
					cVAddType AddType = vVAdds.mType[iType];
					if (!AddType.IsEmpty && vExportOpt.mbAddType[iType]) {
						foreach (cVAddElem AddElem in AddType.mElems) {
							// Type-1 additions whose separator contains a tilde are skipped, as
							// are additions whose text is blank after trimming.
							if (iType == 1 && AddElem.mSep.ContainsText(msWRD_TILDE))
								continue;
							if (string.IsNullOrEmpty(AddElem.mCont.TextSum(cVBits.nControlStyle.Ignore).Trim()))
								continue;

							sRef = ExportTreatVLinAddFootnote(sRef, vsOrigTextWithoutSty, vsbWTCellMedAndAdd, vAddCount);
							string sWTAdd;
							switch (vExportOpt.meType) {
								case cWikiExportOpt.nType.Normal:
								case cWikiExportOpt.nType.Complex:
									sWTAdd = ExportTreatVAddElemCont(vVF.StysCommon, AddElem.mCont, false, true, vOpt, vExportOpt);
									break;
								case cWikiExportOpt.nType.ComplexUseVocCapt:
									sWTAdd = WikiText(vVF.StysCommon.VocCapt(AddElem.mCont, null, vVF.Lang(viILang).IsoLang, vg.nTriState.UseDefault, true), false, true);
									break;
								default:
									sWTAdd = "";
									vm.UnexpectedCase("");
									break;
							}
							vsbWTCellMedAndAdd.Append(msCAPT_ADD[iType] + sWTAdd);
						}
					}
				}
			}

			return sRef;
		}

		/// <summary>
		/// Opens a footnote on the first item of a call, later items only add "; ". Trace: the
		/// first item with count 0 sets count 1, returns " (1)" and appends "(1) ". A second item
		/// appends "; ". A later line opens with "; (2) ". The marker must not already occur in the
		/// line's own text.
		/// </summary>
		private static string ExportTreatVLinAddFootnote(string vsRef, string vsOrigTextWithoutSty, System.Text.StringBuilder vsbWTCellMedAndAdd, cBoxedInteger vAddCount)
		{
			if (string.IsNullOrEmpty(vsRef)) {
				vAddCount.miValue++;
				string sFootnote = msFOOTNOTE_BR1 + WikiInt(vAddCount.miValue) + msFOOTNOTE_BR2;
				vsRef = " " + sFootnote;
				if (vAddCount.miValue > 1)
					vsbWTCellMedAndAdd.Append(msFOOTNOTE_SEP);
				vsbWTCellMedAndAdd.Append(sFootnote + " ");
				if (vsOrigTextWithoutSty.Contains(sFootnote))
					vm.UnexpectedCase("");
			} else {
				vsbWTCellMedAndAdd.Append(msFOOTNOTE_SEP);
			}
			return vsRef;
		}

		/// <summary>
		/// Renders an addition's content with the same style-tag logic as ExportTreatVLinCont, but
		/// without gaps or sort markers. Its only call passes vbIsAdd true, so the f-to-0 style
		/// swap does not happen on that path.
		/// </summary>
		private static string ExportTreatVAddElemCont(cStys vStys, cVBits vCont, bool vbIsPhr, bool vbIsAdd, cWikiOpt vOpt, cWikiExportOpt vExportOpt)
		{
			if (!(vbIsPhr || vbIsAdd) && vOpt.mbUseDefaultStyFInWrd)
				vCont.ReplaceStyleSc(msVOC_STY_SC_F, msVOC_STY_SC_0);

			System.Text.StringBuilder sbRet = new System.Text.StringBuilder();
			cSty LastSty = null;
			foreach (cVBit VBit in vCont.mVBits) {
				cSty Sty = vStys.StyOfShortcut(VBit.msStySC, false);
				if (Sty != null && !ReferenceEquals(Sty, LastSty)) {
					sbRet.Append(WikiTextEndSty(LastSty));
					sbRet.Append(WikiTextBeginSty(Sty));
					LastSty = Sty;
				}
				if (VBit.IsSpecial)
					vm.UnexpectedCase("");
				else
					sbRet.Append(WikiTextVoc(VBit.msText, vExportOpt));
			}
			sbRet.Append(WikiTextEndSty(LastSty));
			return sbRet.ToString();
		}

		// ----------------------------------------------------------------------
		// export indices

		internal static string Export(cWikiIndex1 vIndex1, cWikiPageNames vPageNames, bool vbAllowExternalLinks)
		{
			System.Text.StringBuilder sbRet = new System.Text.StringBuilder();

			sbRet.AppendLine(vPageNames.RefLineForIndex1);

			// Header captions on two lines, joined by the line-break tag after each part has been
			// escaped.
			string sFOREIGN = WikiText("foreign", false, true) + msSEP_PAR + WikiText("languages", false, true);
			string sNATIVE = WikiText("native", false, true) + msSEP_PAR + WikiText("language", false, true);

			// START TABLE
			sbRet.Append(msWIKI_TABLE_START);
			sbRet.Append(HeaderCell(msINDEX1_HEADER_STYLE + msSPACE + msALIGN_RIGHT, WikiText("CpM", false, true), msINDEX1_COL_CPM));
			sbRet.Append(HeaderCell(msINDEX1_HEADER_STYLE + msSPACE + msALIGN_RIGHT, sFOREIGN, msINDEX1_COL_FOREIGN));
			sbRet.Append(HeaderCell(msINDEX1_HEADER_STYLE + msSPACE + msALIGN_LEFT, sNATIVE, msINDEX1_COL_NATIVE));
			sbRet.Append(HeaderCell(msINDEX1_HEADER_STYLE, WikiText("pages", false, true), msINDEX1_COL_PAGE_COUNT));
			sbRet.Append(HeaderCell(msINDEX1_HEADER_STYLE, WikiText("entries", false, true), msINDEX1_COL_ENTRY_COUNT));
			sbRet.Append(HeaderCell(msINDEX1_HEADER_STYLE, WikiText("last updated", false, true), msINDEX1_COL_LAST_UPDATED));

			// ADD ROWS
			vIndex1.Sort();
			foreach (cWikiIndex1Item Entry in vIndex1.Items) {
				sbRet.Append(msWIKI_NEW_LINE);
				// Convert.ToInt32 rounds a fractional CpM to the nearest integer with halves to
				// even, e.g. 2.5 becomes 2 and 3.5 becomes 4.
				ExportAddIndexCell(sbRet, WikiInt(System.Convert.ToInt32(Entry.mfCpM)), true);
				ExportAddIndexCell(sbRet, WikiInt(Entry.miNForeign), true);
				// The native-language cell is an arrow followed by a bold link to the index-2
				// page.
				ExportAddIndexCell(sbRet, msWIKI_RARR + msSPACE + msWIKI_STY_BOLD + WikiLink(Entry.msIndex2Link, WikiText(Entry.msNativeCaption, false, true)) + msWIKI_STY_BOLD);
				ExportAddIndexCell(sbRet, WikiInt(Entry.miPageCount), true);
				ExportAddIndexCell(sbRet, WikiInt(Entry.miEntryCount), true);
				ExportAddIndexCell(sbRet, WikiDtm(Entry.mtLastUpdated), true);
			}

			// END TABLE
			sbRet.Append(msWIKI_TABLE_END);
			sbRet.AppendLine();

			return sbRet.ToString();
		}

		/// <summary>
		/// Writes the language-pair index: captions come from UI resources, and each row's pair
		/// cell is a single link whose caption is the bold folder name, an arrow and the native
		/// caption.
		/// </summary>
		internal static string Export(cWikiIndex2 vIndex2, cWikiPageNames vPageNames, bool vbAllowExternalLinks, cUI vUI)
		{
			System.Text.StringBuilder oExportBuilder = new System.Text.StringBuilder();

			string sCPM = vUI.Res(7648, "CpM");
			string sPAIR = WikiText(vUI.Res(7649, "Fremdsprache"), false, true) + msSPACE + msWIKI_RARR + msSPACE
				 + WikiText(vUI.Res(7650, "Muttersprache"), false, true);
			string sPAGE_COUNT = vUI.Res(7651, "Seiten");
			string sENTRY_COUNT = vUI.Res(7652, "Einträge");
			string sLAST_UPDATED = vUI.Res(7653, "geändert am");

			oExportBuilder.AppendLine(vPageNames.RefLineForIndex2);
			oExportBuilder.Append(msWIKI_TABLE_START);
			oExportBuilder.Append(HeaderCell(msINDEX2_HEADER_STYLE + msSPACE + msALIGN_RIGHT, WikiText(sCPM, false, true), msINDEX2_COL_CPM));
			oExportBuilder.Append(HeaderCell(msINDEX2_HEADER_STYLE, sPAIR, msINDEX2_COL_PAIR));
			oExportBuilder.Append(HeaderCell(msINDEX2_HEADER_STYLE, WikiText(sPAGE_COUNT, false, true), msINDEX2_COL_PAGE_COUNT));
			oExportBuilder.Append(HeaderCell(msINDEX2_HEADER_STYLE, WikiText(sENTRY_COUNT, false, true), msINDEX2_COL_ENTRY_COUNT));
			oExportBuilder.Append(HeaderCell(msINDEX2_HEADER_STYLE, WikiText(sLAST_UPDATED, false, true), msINDEX2_COL_LAST_UPDATED));

			// ADD ROWS
			vIndex2.Sort();
			foreach (cWikiIndex2Item Entry in vIndex2.mItems) {
				oExportBuilder.Append(msWIKI_NEW_LINE);
				ExportAddIndexCell(oExportBuilder, WikiInt(System.Convert.ToInt32(Entry.mfCpM)), true);
				ExportAddIndexCell(oExportBuilder, WikiLink(Entry.msIndex3Link, msWIKI_STY_BOLD + WikiText(Entry.msFolder, false, true) + msWIKI_STY_BOLD + msSPACE + msWIKI_RARR + msSPACE + WikiText(Entry.msNativeCaption, false, true)));
				ExportAddIndexCell(oExportBuilder, WikiInt(Entry.miPageCount), true);
				ExportAddIndexCell(oExportBuilder, WikiInt(Entry.miEntryCount), true);
				ExportAddIndexCell(oExportBuilder, WikiDtm(Entry.mtLastUpdated), true);
			}

			oExportBuilder.Append(msWIKI_TABLE_END);
			oExportBuilder.AppendLine();

			return oExportBuilder.ToString();

		}

		// KEY-INFO with START KEY - caption - END KEY
		private static string ExportIndexInfo(string vsWTCaption, string vsKEY)
		{
			return msCOMMENT_BEGIN + vsKEY + msCOMMENT_END + vsWTCaption + "<!--/" + vsKEY + msCOMMENT_END;
		}

		/// <summary>
		/// Writes the file index: each row has the rounded DpM, a bold download link named by the
		/// file, a description sentence built from tagged values, and the change date.
		/// </summary>
		internal static string Export(cWikiIndex3 vIndex3, cWikiPageNames vPageNames, bool vbAllowExternalLinks, cUI vUI)
		{
			string sCPM;
			string sDESCRIPTION;
			string sNAME;
			string sCHANGED;

			System.Text.StringBuilder oDescriptionBuilder;

			// receives result of export
			System.Text.StringBuilder oExportBuilder = new System.Text.StringBuilder();

			// to avoid repetely calls of UI.Res() for captions
			sCPM = vUI.Res(7654, "CpM");
			sNAME = vUI.Res(7655, "Name");
			sDESCRIPTION = vUI.Res(7656, "Info");
			sCHANGED = vUI.Res(7657, "Datum");

			// add reference to index
			oExportBuilder.AppendLine(vPageNames.RefLineForIndex3);

			// open TABLE
			oExportBuilder.Append(msWIKI_TABLE_START);

			// add headers
			oExportBuilder.Append(HeaderCell(msINDEX3_HEADER_STYLE, WikiText(sCPM, false, true), msINDEX3_COL_CPM));
			oExportBuilder.Append(HeaderCell(msINDEX3_HEADER_STYLE, WikiText(sNAME, false, true), msINDEX3_COL_NAME));
			oExportBuilder.Append(HeaderCell(msINDEX3_HEADER_STYLE, WikiText(sDESCRIPTION, false, true), msINDEX3_COL_CONTENTS));
			oExportBuilder.Append(HeaderCell(msINDEX3_HEADER_STYLE, WikiText(sCHANGED, false, true), msINDEX3_COL_CHANGED));

			// ADD ROWS
			vIndex3.Sort();
			foreach (cWebDirFile Item in vIndex3.mItems) {
				// Every value in the description is wrapped with ExportIndexInfo, so the visible
				// sentence also carries each value under its own key.
				string sEntryCount = ExportIndexInfo(WikiInt(Item.miVocCount), msINDEX3_KEY_ENTRY_COUNT);
				string sL1caption = ExportIndexInfo(WikiText(Item.mLang[1].Caption, false, true), msINDEX3_KEY_L1);
				string sL2caption = ExportIndexInfo(WikiText(Item.mLang[2].Caption, false, true), msINDEX3_KEY_L2);
				string sDATE_CREATEDstr = ExportIndexInfo(WikiDtm(Item.mtDateCreated), msINDEX3_KEY_DATE_CREATED);
				string sCONTENTSstr;
				if (vbAllowExternalLinks) {
					// Contents are converted with line-break replacement, so multi-line contents
					// become one line joined by " // ".
					sCONTENTSstr = ExportIndexInfo(WikiText(Item.msContents, true, true), msINDEX3_KEY_CONTENTS);
					ExportIndexInfo(WikiText(Item.msReferences, false, true), msINDEX3_KEY_REFERENCES);
				} else {
					sCONTENTSstr = ExportIndexInfo(WikiText(cUrl.NoHttp(Item.msContents), true, true), msINDEX3_KEY_CONTENTS);
					ExportIndexInfo(WikiText(cUrl.NoHttp(Item.msReferences), false, true), msINDEX3_KEY_REFERENCES);
				}
				// Math.Max keeps the shown size at least 1 KB.
				string sSIZEstr = ExportIndexInfo(WikiInt(System.Math.Max(vg.DivRoundToInt(Item.mlSizeCompr, 1024L), 1)), msINDEX3_KEY_SIZE);

				oDescriptionBuilder = new System.Text.StringBuilder();
				// A singular text is used for exactly one entry, the plural for every other count
				// including 0.
				if (Item.miVocCount == 1) {
					oDescriptionBuilder.Append(vg.Tx(vUI.Res(8982, "~1 Eintrag"), msWIKI_STY_BOLD + sEntryCount + msWIKI_STY_BOLD));
				} else {
					oDescriptionBuilder.Append(vg.Tx(vUI.Res(8983, "~1 Einträge"), msWIKI_STY_BOLD + sEntryCount + msWIKI_STY_BOLD));
				}
				oDescriptionBuilder.Append(vg.Tx(" ~1 - ~2.", sL1caption, sL2caption));

				if (vg.StrHasContent(Item.msContents)) {
					oDescriptionBuilder.Append(" ");
					oDescriptionBuilder.Append(sCONTENTSstr);
					// A period is added unless the contents already end with one, so the sentence
					// is closed exactly once.
					if (!vg.StrEndsWithB(Item.msContents, '.'))
						oDescriptionBuilder.Append(".");
				}
				oDescriptionBuilder.Append(" ");
				oDescriptionBuilder.Append(vg.Tx(vUI.Res(7660, "Erstellt am ~1, ~2 KB."), sDATE_CREATEDstr, sSIZEstr));

				oExportBuilder.Append(msWIKI_NEW_LINE);
				ExportAddIndexCell(oExportBuilder, WikiInt(System.Convert.ToInt32(Item.mfDpM)), true);
				ExportAddIndexCell(oExportBuilder, msWIKI_STY_BOLD + WikiLink(Item.msUrlDownload, Item.msFile) + msWIKI_STY_BOLD);
				ExportAddIndexCell(oExportBuilder, oDescriptionBuilder.ToString());
				ExportAddIndexCell(oExportBuilder, WikiDtm(Item.mtDateChanged), true);
			}

			oExportBuilder.Append(msWIKI_TABLE_END);
			oExportBuilder.AppendLine();

			return oExportBuilder.ToString();
		}

		/// <summary>
		/// A right-aligned cell is written as the align attribute, " | ", then the text.
		/// </summary>
		private static void ExportAddIndexCell(System.Text.StringBuilder vsbIndex, string vsWTCaption, bool vbAlignRight = false)
		{
			vsbIndex.Append(msWIKI_NEW_CELL);
			if (vbAlignRight)
				vsbIndex.Append(msALIGN_RIGHT + msWIKI_CELL_SEP_SPACE);
			vsbIndex.Append(vsWTCaption);
		}

		// ----------------------------------------------------------------------
		//  converts values to wiki text

		internal static string WikiInt(int viValue)
		{
			// The invariant culture keeps numbers free of local group separators, so ReadInt,
			// which also parses with it, reads them back.
			return WikiText(viValue.ToString(cCultureInfos.InvariantCultureInfo()), false);
		}

		internal static string WikiSng(float vfValue)
		{
			return WikiText(vfValue.ToString(cCultureInfos.InvariantCultureInfo()), false);
		}

		internal static string WikiDtm(DateTime vtValue)
		{
			// Only the date part is written, in the invariant culture's short pattern (month, day,
			// year), which ReadDtm parses with the same culture.
			return WikiText(vtValue.Date.ToString("d", cCultureInfos.InvariantCultureInfo()), false);
		}

		internal static string WikiLink(string vsLink, string vsWTCaption)
		{
			// Produces "[[target|caption]]"; the target is inserted as given, and ReadLink splits
			// it at the first pipe.
			return msWIKI_LINK_B + vsLink + msWIKI_LINK_PIPE + vsWTCaption + msWIKI_LINK_E;
		}

		// ----------------------------------------------------------------------
		// called by export

		internal static string WikiText(string vsText, bool vbReplaceLineBreak = false, bool vbAllowExternalLinks = true)
		{
			if (vg.Confirm(false)) {
				if (vsText.Contains(cIso.Replacement(cIso.nIso.lt)) || vsText.Contains(cIso.Replacement(cIso.nIso.gt)))
					vm.UnexpectedCase("");
			}

			vsText = vg.SReplace(vsText, msHTML_BR1, cIso.Replacement(cIso.nIso.lt));
			vsText = vg.SReplace(vsText, msHTML_BR2, cIso.Replacement(cIso.nIso.gt));
			if (vsText.Contains(msWIKI_CELL_SEP))
				vsText = vg.SReplace(vsText, msWIKI_CELL_SEP, cIso.Replacement(cIso.nIso.vert));

			if (vbReplaceLineBreak) {
				// CR LF is replaced before lone CR and LF, so a Windows line break becomes one "
				// // " rather than two.
				vsText = vg.SReplace(vsText, "\r\n", msSEP_EXPLICIT);
				vsText = vg.SReplace(vsText, "\r", msSEP_EXPLICIT);
				vsText = vg.SReplace(vsText, "\n", msSEP_EXPLICIT);
			}

			if (!vbAllowExternalLinks)
				vsText = cUrl.NoHttp(vsText);

			return vsText;
		}

		// pass vsWT withouth any starting style tags (use RemoveBoldOrItalic to prepare it if necessary)
		internal static string ReadText(string vsWT, bool vbRestoreLineBreak = false, bool vbRemoveOuterWikiStyle = false)
		{
			if (string.IsNullOrEmpty(vsWT))
				return vg.msEMPTY;

			if (vbRemoveOuterWikiStyle)
				vsWT = RemoveBoldOrItalic(vsWT);
			if (vbRestoreLineBreak)
				vsWT = vg.SReplace(vsWT, msSEP_EXPLICIT, "\r\n");

			vsWT = vg.SReplace(vsWT, cIso.Replacement(cIso.nIso.lt), msHTML_BR1);
			vsWT = vg.SReplace(vsWT, cIso.Replacement(cIso.nIso.gt), msHTML_BR2);
			vsWT = vg.SReplace(vsWT, cIso.Replacement(cIso.nIso.vert), msWIKI_CELL_SEP, true);

			return vsWT;
		}

		/// <summary>
		/// Parses an integer cell: CellRemoveStyle drops any attribute part, e.g. "align=\"right\"
		/// | 42" gives 42. Empty text returns viNullValue and unparsable text returns viErrorValue.
		/// </summary>
		internal static int ReadInt(string vsWT, int viNullValue = 0, int viErrorValue = 0)
		{
			if (string.IsNullOrEmpty(vsWT))
				return viNullValue;

			vsWT = CellRemoveStyle(vsWT);

			if (string.IsNullOrEmpty(vsWT))
				return viNullValue;

			try {
				return int.Parse(vsWT, cCultureInfos.InvariantCultureInfo());
			} catch {
				return viErrorValue;
			}
		}

		/// <summary>
		/// Same as ReadInt for floats, parsed with the invariant culture so a period is the decimal
		/// mark.
		/// </summary>
		internal static float ReadSng(string vsWT, float vfNullValue = 0.000F, float vfErrorValue = 0.000F)
		{
			if (string.IsNullOrEmpty(vsWT))
				return vfNullValue;

			vsWT = CellRemoveStyle(vsWT);

			if (string.IsNullOrEmpty(vsWT))
				return vfNullValue;

			try {
				return float.Parse(vsWT, cCultureInfos.InvariantCultureInfo());
			} catch {
				return vfErrorValue;
			}
		}

		// wikitext link is "[[add|desc]]" or "[[desc]]"
		internal static cLink ReadLink(string vsWTLink)
		{
			if (string.IsNullOrEmpty(vsWTLink))
				return new cLink();

			int iPos = vsWTLink.IndexOf(msWIKI_LINK_B, StringComparison.Ordinal);
			if (iPos < 0)
				return new cLink();

			iPos += msWIKI_LINK_B.Length;
			int iPos2 = vsWTLink.IndexOf(msWIKI_LINK_E, iPos, StringComparison.Ordinal);
			if (iPos2 < 0)
				return new cLink();

			vsWTLink = vsWTLink.Substring(iPos, iPos2 - iPos);

			int iPipePos = vsWTLink.IndexOf(msWIKI_LINK_PIPE, StringComparison.Ordinal);
			if (iPipePos < 0)
				return new cLink(vsWTLink, vsWTLink);
			else
				return new cLink(vsWTLink.Substring(0, iPipePos), vsWTLink.Substring(iPipePos + msWIKI_LINK_PIPE.Length));
		}

		/// <summary>
		/// Null input reaches CellRemoveStyle, which returns an empty string, so an empty or
		/// unparsable cell yields vg.DtmMinValue.
		/// </summary>
		internal static DateTime ReadDtm(string vsWT)
		{

			vsWT = CellRemoveStyle(vsWT);

			if (string.IsNullOrEmpty(vsWT))
				return vg.DtmMinValue;

			try {
				return DateTime.Parse(vsWT, cCultureInfos.InvariantCultureInfo().DateTimeFormat);
			} catch {
				return vg.DtmMinValue;
			}
		}

		/// <summary>
		/// Returns the trimmed text after the first pipe that has an even number of double quotes
		/// before it, so a pipe inside a quoted attribute is skipped. Example: 'style="a|b" | 5'
		/// gives "5". With no such pipe, the whole text is returned trimmed; this works because
		/// WikiText escapes pipes in content.
		/// </summary>
		internal static string CellRemoveStyle(string vsText)
		{
			if (string.IsNullOrEmpty(vsText))
				return vg.msEMPTY;

			string sRet = vsText.Trim();

			int iPos = 0;
			do {
				iPos = vsText.IndexOf(msWIKI_CELL_SEP, iPos, StringComparison.Ordinal);
				if (iPos >= 0 && ((vg.InstrCount(vsText, "\"", 0, iPos) % 2) == 0)) {
					sRet = vsText.Substring(iPos + msWIKI_CELL_SEP.Length).Trim();
					break;
				}
				if (iPos >= 0)
					iPos += msWIKI_CELL_SEP.Length;
			} while (iPos >= 0);

			return sRet;
		}

		/// <summary>
		/// Bold is stripped before italic because its marker begins with the italic one; in the
		/// other order "'''x'''" would leave "'x'".
		/// </summary>
		internal static string RemoveBoldOrItalic(string vsWT)
		{
			vsWT = vg.NoPrefixB(vsWT, msWIKI_STY_BOLD);
			vsWT = vg.NoSuffixB(vsWT, msWIKI_STY_BOLD);
			vsWT = vg.NoPrefixB(vsWT, msWIKI_STY_ITALIC);
			vsWT = vg.NoSuffixB(vsWT, msWIKI_STY_ITALIC);
			return vsWT;
		}

		// for Export: VOC and MED info
		private static string WikiTextEndSty(cSty vSty)
		{
			if (vSty == null)
				return "";

			System.Text.StringBuilder oRet = new System.Text.StringBuilder();

			if (vSty.mbSubScript)
				oRet.Append("</sub>");
			if (vSty.mbSuperScript)
				oRet.Append("</sup>");
			if (vSty.mbStrikeOut)
				oRet.Append("</s>");
			if (vSty.mbUnderline)
				oRet.Append("</u>");
			if (vSty.mbItalic)
				oRet.Append("</i>");
			if (vSty.mbBold)
				oRet.Append("</b>");

			return oRet.ToString();
		}

		// for Export: VOC- and MED- info
		private static string WikiTextBeginSty(cSty vSty)
		{
			if (vSty == null)
				return "";

			System.Text.StringBuilder oRetBuilder = new System.Text.StringBuilder();
			if (vSty.mbBold)
				oRetBuilder.Append("<b>");
			if (vSty.mbItalic)
				oRetBuilder.Append("<i>");
			if (vSty.mbUnderline)
				oRetBuilder.Append("<u>");
			if (vSty.mbStrikeOut)
				oRetBuilder.Append("<s>");
			if (vSty.mbSuperScript)
				oRetBuilder.Append("<sup>");
			if (vSty.mbSubScript)
				oRetBuilder.Append("<sub>");

			return oRetBuilder.ToString();
		}

		// ----------------------------------------------------------------------
		// import page

		// index 1, 2 and 3
		internal static string Import(cWikiIndex1 vIndex1, string vsText, cUI vUI)
		{
			cWikiLog Log = new cWikiLog(vUI);
			cWikiPage Page = new cWikiPage(cWikiPage.nType.Index1Natives, vsText, vUI, Log);

			if (!Page.IsValid) {
				vIndex1.mbAllowWrite = false;
				return Log.ToText();
			} else {
				foreach (cWikiTable Table in Page.mTables) {
					if (!Table.IsValid || Table.meType != cWikiTable.nType.Index1Natives)
						vIndex1.mbAllowWrite = false;
					else {
						foreach (cWikiTableRow Row in Table.mRows) {
							if (!Row.IsValid) {
								vIndex1.mbAllowWrite = false;
							} else {
								cWikiIndex1Item Item = Row.ToIndex1Entry(Log);
								if (Item == null) vIndex1.mbAllowWrite = false;
								else {
									vIndex1.Add(Item);
								}
							}
						}
					}
				}

				Page.Dispose();
				string sRet = Log.ToText();
				Log.Dispose();
				return sRet;

			}
		}
		/// <summary>
		/// Same pattern as the index-1 import; rows are converted with vIndex2.mTargetGroup.
		/// </summary>
		internal static string Import(cWikiIndex2 vIndex2, string vsText, cUI vUI)
		{
			cWikiLog Log = new cWikiLog(vUI);
			cWikiPage Page = new cWikiPage(cWikiPage.nType.Index2Pairs, vsText, vUI, Log);

			if (!Page.IsValid) {
				vIndex2.mbAllowWrite = false;
				return Log.ToText();
			} else {
				foreach (cWikiTable Table in Page.mTables) {
					if (!Table.IsValid || Table.meType != cWikiTable.nType.Index2Pairs)
						vIndex2.mbAllowWrite = false;
					else {
						foreach (cWikiTableRow Row in Table.mRows) {
							if (!Row.IsValid) {
								vIndex2.mbAllowWrite = false;
							} else {
								cWikiIndex2Item Item = Row.ToIndex2Entry(vIndex2.mTargetGroup, Log);
								if (Item == null) vIndex2.mbAllowWrite = false;
								else {
									vIndex2.Add(Item);
								}
							}
						}
					}
				}

				Page.Dispose();
				string sRet = Log.ToText();
				Log.Dispose();
				return sRet;
			}
		}

		/// <summary>
		/// Same pattern for the file index; rows are converted with the target group, language
		/// infos and UI.
		/// </summary>
		internal static string Import(cWikiIndex3 vIndex3, string vsText, cLangInfos vLangInfos, cUI vUI)
		{
			cWikiLog Log = new cWikiLog(vUI);
			cWikiPage Page = new cWikiPage(cWikiPage.nType.Index3Files, vsText, vUI, Log);

			if (!Page.IsValid) {
				vIndex3.mbAllowWrite = false;
				return Log.ToText();
			} else {
				foreach (cWikiTable Table in Page.mTables) {
					if (!Table.IsValid || Table.meType != cWikiTable.nType.Index3Files)
						vIndex3.mbAllowWrite = false;
					else {
						foreach (cWikiTableRow Row in Table.mRows) {
							if (!Row.IsValid) {
								vIndex3.mbAllowWrite = false;
							} else {
								cWebDirFile Item = Row.ToIndex3Entry(vIndex3.mTargetGroup, Log, vLangInfos, vUI);
								if (Item == null) vIndex3.mbAllowWrite = false;
								else {
									vIndex3.Add(Item);
								}
							}
						}
					}
				}

				Page.Dispose();
				string sRet = Log.ToText();
				Log.Dispose();
				return sRet;
			}
		}

		/// <summary>
		/// Unpacks the destination path and location from vAct; a null vAct reaches
		/// vm.UnexpectedCase and continues with an empty path and location NotFound.
		/// </summary>
		internal static string Import(cVF vVF, string vsText, cBoxedString vNewFileBase, cLangInfos vLangInfos, cUI vUI, cUser vUser, DateTime vtSetDate, string vsWikiPageUrl, cAct vAct)
		{
			if (vAct == null) {
				vm.UnexpectedCase("");
				return Import(vVF, vsText, vNewFileBase, vLangInfos, vUI, vUser, vtSetDate, vsWikiPageUrl, vg.msEMPTY, cFile.nLocation.NotFound);
			} else {
				return Import(vVF, vsText, vNewFileBase, vLangInfos, vUI, vUser, vtSetDate, vsWikiPageUrl, vAct.Pth, vAct.meLocation);
			}
		}

		/// <summary>
		/// Loads a VF from page text. A complex data table takes priority and is imported whole;
		/// otherwise info, categories and entries are imported in that order and the training
		/// contents are recalculated. oWOpt is shared, so what ImportInfo sets on it is seen by
		/// ImportVocCont. The log text is returned.
		/// </summary>
		internal static string Import(cVF vVF, string vsText, cBoxedString vNewFileBase, cLangInfos vLangInfos, cUI vUI, cUser vUser, DateTime vtSetDate, string vsWikiPageUrl, string vsVFDestPth, cFile.nLocation veVFDestLocation)
		{
			// dates of today or later are set to yesterday
			if (vtSetDate.Date >= DateTime.Now.Date) {
				// For example, a set date of today at noon becomes yesterday's date at midnight;
				// past dates are kept.
				vtSetDate = DateTime.Now.Subtract(new System.TimeSpan(1, 0, 0, 0)).Date;
			}

			vm.OS.CursorSetHourglass();

			// main load part
			cWikiOpt oWOpt = new cWikiOpt(false, false, null);
			cWikiLog Log = new cWikiLog(vUI);
			cWikiPage Page = new cWikiPage(cWikiPage.nType.VF, vsText, vUI, Log);
			// The cursor is reset on this early return as well as at the end.
			if (!Page.IsValid) {
				vm.OS.CursorSetDefault();
				return Log.ToText();
			} else if (Page.mComplexDataTable != null) {
				Page.ImportComplexData(vVF, Log, vsVFDestPth, veVFDestLocation, vUser, vUI);
				Page.Dispose();
			} else {
				Page.ImportInfo(vVF, vUI, Log, oWOpt, vNewFileBase, vLangInfos, vsWikiPageUrl);
				Page.ImportCatCont(vVF, vUI, Log);
				Page.ImportVocCont(vVF, Log, oWOpt, vtSetDate, vUI);
				Page.Dispose();

				// Only runs after a non-complex import, followed by setting both change timestamps
				// to now.
				ImportCalcTrainCont(vVF, Log);
				vVF.mtDateTimeChanged = System.DateTime.Now;
				vVF.mtDateTimeChangedIndex = System.DateTime.Now;
			}

			Log.AppendCount();
			vm.OS.CursorSetDefault();

			string sRet2 = Log.ToText();
			Log.Dispose();
			return sRet2;
		}

		private static void ImportCalcTrainCont(cVF vVF, cWikiLog vLog)
		{
			// Recalculates the training contents, then enables all training types for the VF.
			vVF.CalcTrainCont();
			vVF.SetAllowsAllTrainTypes(true);
		}

		// ----------------------------------------------------------------------
		// KEYS in VOC info, such as e.g. "File"
		internal static string KeySumInfo()
		{
			// Joins the ten general info keys with ", ".
			string[] KeySumInfo = new [] { msINFO_KEY_FILE, msINFO_KEY_FOLDER, msINFO_KEY_TARGET_GROUP_LANGUAGE, msINFO_KEY_CONTENTS, msINFO_KEY_COMMENT, msINFO_KEY_LANG1, msINFO_KEY_LANG2, msINFO_KEY_REFERENCES, msINFO_KEY_SOFTWARE, msINFO_KEY_COMPLEX_NOTE };
			return string.Join(msSEP_COMMA, KeySumInfo);
		}

		// ----------------------------------------------------------------------
		// conversion functions
		internal static string CultStrOfTimeStamp(string vsTimeStamp)
		{
			// When parsing fails, the method returns the raw stamp with T and Z turned into spaces
			// and trimmed, e.g. "YYYY-MM-DDThh:mm:ssZ" becomes "YYYY-MM-DD hh:mm:ss".
			DateTime DefaultVal = vg.DtmMinValue;
			DateTime tRetVal = DtmOfTimeStamp(vsTimeStamp, vg.DtmMinValue);
			if (tRetVal == DefaultVal) {
				vsTimeStamp = vg.SReplace(vsTimeStamp, 'T', ' ');
				vsTimeStamp = vg.SReplace(vsTimeStamp, 'Z', ' ');

				return vsTimeStamp.Trim();
			} else {
				return vg.CultStr(tRetVal, true);
			}
		}

		// converts string from server info file to date time
		internal static DateTime DtmOfTimeStamp(string vsTimeStamp, DateTime vtErrorVal)
		{
			if (string.IsNullOrEmpty(vsTimeStamp))
				return vtErrorVal;

			try {
				// 2008-05-18T18:00:56Z
				string[] Date = vg.SReplace(vg.SReplace(vg.SReplace(vsTimeStamp, 'T', '-'), 'Z', '-'), ':', '-').Split('-');
				if (Date.Length < 3)
					return vtErrorVal;
				DateTime tBuildinUTC = DateTime.MinValue;
				if (Date.Length < 6)
					tBuildinUTC = new DateTime(vg.DataInt(Date[0]), vg.DataInt(Date[1]), vg.DataInt(Date[2]), 0, 0, 0, DateTimeKind.Utc);
				else
					tBuildinUTC = new DateTime(vg.DataInt(Date[0]), vg.DataInt(Date[1]), vg.DataInt(Date[2]), vg.DataInt(Date[3]), vg.DataInt(Date[4]), vg.DataInt(Date[5]), DateTimeKind.Utc);
				// The UTC value is converted to local time before it is returned.
				return tBuildinUTC.ToLocalTime();
			} catch (Exception ex) {
				// Invalid parts such as month 13 throw; the exception goes to vm.ErrorMsgDev and
				// vtErrorVal is returned.
				vm.ErrorMsgDev(ex, "", "");
				return vtErrorVal;
			}
		}

		// ----------------------------------------------------------------------
		// test functions

		internal static void SetVFDatesToYesterday(cVF vVF)
		{
			// The method returns at once when vg.Confirm(false) is true; otherwise it runs through
			// every vocabulary entry.
			if (vg.Confirm(false))
				return;

			System.DateTime tYesterDay;

			tYesterDay = DateTime.Now.Subtract(new System.TimeSpan(1, 0, 0, 0));

			foreach (cVoc Voc in vVF.Vocs) {
				bool bSetToYesterday = false;
				// Created or changed dates on or after yesterday are set to yesterday at midnight,
				// and Update is only called for entries that changed.
				if (Voc.mtCreated.Date >= tYesterDay.Date) {
					Voc.mtCreated = tYesterDay.Date;
					bSetToYesterday = true;
				}
				if (Voc.mtChanged.Date >= tYesterDay.Date) {
					Voc.mtChanged = tYesterDay.Date;
					bSetToYesterday = true;
				}
				if (bSetToYesterday)
					Voc.Update();
			}
		}

		// ----------------------------------------------------------------------
		internal static string VFFileBaseWithWikiRef(string vsFile, cWikiRef vWikiRef)
		{
			// Produces "file @ caption" with single spaces around the at sign.
			return vsFile + " " + cWiki.msLOCAL_VF_NAME_AT_SIGN + " " + vWikiRef.msCaption;
		}

	} // CLASS cWiki
} // NAMESPACE Vok.Core.Online.Wiki
