/*
 * Builds and manages a printable table of training results. It loads and saves the table's options
 * as a string in the user's settings, and creates a cPrintDoc from a chapter tree of the current
 * selection. CreatePrintDoc2 fills an optional footer table, an optional title table and one body
 * table. The body has a header row, one row per visible chapter and, in the fullest open mode, one
 * row per vocabulary entry, each followed by the statistics columns that are not hidden. The
 * wizard then hands the finished cPrintDoc on through the W*ShowArgs helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Export.Printing
{


public class uPrintDoc : IuExport
{
		// framework
		cSession mSession;
		cUI mUI;

		// in
		cShowArgs mShowArgs;
		nType meType;
		cAct mAct;
		cVF mVF;

		const int miN_TYPE = 1;


	public uPrintDoc (cSession vSession)
	{
		mSession = vSession; 
		mUI = mSession.mUI;
	}

	public void New2 ()
	{
		// each start of wizard
	}	

	public void PrepareShow (cShowArgs vArgs)
	{
		// set controls and synhronize

		mShowArgs = vArgs;
		mAct = vArgs.Act;
		mVF = vArgs.Act.mVF;
		//
		meType = vArgs.Type;
	}

	public void EndShow ()
	{
		mShowArgs = null;
	}

	// --- options


	/// <summary>
	/// - loads from a standard file and removes the notification
	/// - else reads user's defaults.
	/// </summary>
	public void InitOptions (cPrintDocOpt vOpt)
	{
		// via notify
		if (mSession.mNotify.PrintDoc_mbLoadStandard) {
			// The notify flag is cleared before loading, so the standard settings are applied only
			// once per request.
			mSession.mNotify.PrintDoc_mbLoadStandard = false;
			LoadStandardOrSetPrefs (vOpt);
		}

		// std from little config
		string s = "";
		nType eT = meType;
		// Results is the only nType value; any other type reports an unexpected case and leaves s
		// empty, so no stored settings are applied.
		if (eT == nType.Results) {
			s = mAct.mOpt.msPrintDocResultsPref;
		}else{
			gM.UnexpectedCase("");
		}
		// The stored settings are applied after any standard or default load, so a non-empty
		// stored string overrides them.
		if (gV.StrHasContent(s)) {
			vOpt.FromStringV(gM.nVersion.V6, s, mUI);
		}
	}

	/// <summary>
	/// 1. either takes different defaults and delete the loadstd
	/// 2. or else takes user defaults
	/// </summary>
	public void LoadStandardOrSetPrefs (cPrintDocOpt vOpt)
	{
		if (mShowArgs != null  &&  mShowArgs.mFileList != null)
		{
			// A return of 0 from LoadStandard ends here without SetPrefs; any other return, or a
			// missing file list, falls back to the user defaults.
			if (mShowArgs.mFileList.LoadStandard() == 0) {
				return; 
			}
		}
		vOpt.SetPrefs();
	}

	public void StoreOptionsToPrefs (cPrintDocOpt vOpt)
	{
		nType eT = meType;
		if (eT == nType.Results) {
			mAct.mOpt.msPrintDocResultsPref = vOpt.ToStringV();
		}else{
			gM.UnexpectedCase("");
		}
	}

	// --- actual doc ---

public cPrintDoc CreatePrintDoc2 (cSelection vSelection, cPrintDocOpt vOpt, cPrintDocStyle[] vStyles, SetIconAndPosition vdelSetIconAndPosition)
{
	cPrintDoc xPrintDoc = new cPrintDoc(vOpt);
	// Taken once, so every entry row's statistics are computed against the same moment.
	int iTimestamp = gV.IntOfDtm(DateTime.Now);
	// toc
	cToc xToc = new cToc(cToc.nType.Chapters);
	cToc.nGroupByTut eGroupByTut = cToc.nGroupByTut.None;
	bool bGroupByChapter = false;
	// Grouping by tutor supply and box happens only when the tutor is active and the option is
	// set, and chapter grouping then follows its own option. Otherwise the tree is grouped by
	// chapters alone.
	if (mAct.mOpt.mbTutActive  &&  vOpt.mbTocGroupByTutor) {
		eGroupByTut = cToc.nGroupByTut.SupplyAndBox;
		bGroupByChapter = vOpt.mbTocGroupByChapters;
	}else{
		eGroupByTut = cToc.nGroupByTut.None;
		bGroupByChapter = true;
	}
	xToc.Create(mSession, vSelection, mSession.mWinOpt.mFilterOpt.mbShowId, mVF, mAct, mSession.mUser.mTrainResults, mSession.mWinOpt.mFilterOpt, eGroupByTut, bGroupByChapter, cToc.nPreSelect.AllOpenNoneSelected, "", false, null);
	// Values 0 to 2 pass through as the open depth, 3 opens all chapters, and 4 also opens the
	// vocabulary entries. Any other value leaves the tree as Create built it.
	switch (vOpt.miTocOpen) {
		case 0:
			xToc.OpenChaps(false, vOpt.miTocOpen);
			break;
		case 1:
			xToc.OpenChaps(false, vOpt.miTocOpen);
			break;
		case 2:
			xToc.OpenChaps(false, vOpt.miTocOpen);
			break;
		case 3:
			// all chapters
			xToc.OpenChaps(false, int.MaxValue);
			break;
		case 4:
			// all chapters and vocabulary entries
			xToc.OpenChaps(true, int.MaxValue);
			break;
	}

	// indent
	float fInsetVocL_cm = 0.15f + 0.5f * xToc.MaxLevel + 0.8f; //first 0.5 für Icons, 0.8 für Capt1
	// styles

	cPrintDocStyle xStyle9_plain = new cPrintDocStyle(gV.NewSecureFont("Arial", (float) 6));

	string sPageConfHdrL_Txt = gV.Tx("~1: ~2 - ~3, ~4 ~5", mSession.mUser.msName, mAct.msFolder, mAct.FileWithoutSuffix(false), mUI.Res(9218, "Stand"), gV.CultStr(DateTime.Now, false));

	// footer

	if (vOpt.mbShowFooter) {
		// The footer cell text contains the literal token [[Page]] in place of a page number.
		cPrintDocRow xRow = new cPrintDocRow(new cPrintDocTable(xPrintDoc, cPrintDocTable.nType.Footer, 1)) {mfPrecedingSpaceY_cm = 0.5f};
		new cPrintDocCell(xRow, sPageConfHdrL_Txt, vStyles[2], 1);
		new cPrintDocCell(xRow, gV.Tx(mUI.Res(9219, "Seite ~1"), "[[Page]]"), vStyles[2], 1).meAlignX = Vok.Core.UI.cTextRendererMultiLine.nAlignX.Right;
	}

	// title
	if (vOpt.mbShowTitle) {
		cPrintDocRow xRow = new cPrintDocRow(new cPrintDocTable(xPrintDoc, cPrintDocTable.nType.Body, 1));
		new cPrintDocCell(xRow, sPageConfHdrL_Txt, vStyles[1], 1);
		xRow.mfFollowingSpaceY_cm = 1f;
	}

	// table
	cPrintDocFrame xFrame = (vOpt.mbFrame ? new cPrintDocFrame(1, 1, 1, 1) : null); // shared; null = no frame
	cPrintDocTable xTable = new cPrintDocTable(xPrintDoc, cPrintDocTable.nType.Body, vOpt.miColumns);
	xTable.mbLineBetweenColumns = vOpt.mbLineBetweenColumns;
	cPrintDocRow xR = new cPrintDocRow(xTable);
	xR.mfPrecedingSpaceY_cm = vOpt.mfRowDist_cm;

	// The empty header cell spans two columns, matching the two caption cells of entry rows and
	// the two-column name cell of chapter rows.
	cPrintDocCell xC = new cPrintDocCell(xR, "", xStyle9_plain, 2);
	xC.mFrame = xFrame;

	for (int c = 0; c < 6; c ++) {
		cToc.nStatsCol eCol = (cToc.nStatsCol) c;
		// print cols
		if (cToc.StatColType(mSession, eCol) != cToc.nStatColType.Hidden) {
			xC = new cPrintDocCell(xR, xToc.msColumnHeader[c], xStyle9_plain, 1);
			xC.meAlignX = Vok.Core.UI.cTextRendererMultiLine.nAlignX.Centre;
			xC.mFrame = xFrame;
		}
	}

	foreach (cTocItem xTocItem in xToc.mItems) {
		if (xTocItem != null  &&  xTocItem.mbVisible) {

			// iEntry = -1: chapter row, then the entries
			for (int iEntryN = vOpt.miTocOpen == 4? xTocItem.mEntries.Count: 0, iEntry = -1; iEntry < iEntryN; iEntry ++) {
				xR = new cPrintDocRow(xTable);
				xR.mfPrecedingSpaceY_cm = vOpt.mfRowDist_cm;

				cPrintDocStyle xStyle = null;
				if (iEntry >= 0) {
					xStyle = vStyles[6]; //STYLE_PLAIN;
				}else{
					// vStyles is indexed at 1 through 6, so the caller's array needs at least
					// seven entries. Level 0 uses index 3, level 1 index 4, deeper levels index 5,
					// and entries index 6.
					switch (xTocItem.mjLevel) {
						case 0:
							xStyle = vStyles[3]; //STYLE_BOLD;
							break;
						case 1:
							xStyle = vStyles[4]; //STYLE_MID;
							break;
						default:
							xStyle = vStyles[5]; //STYLE_ITALIC;
							break;
					}
				}

				if (iEntry < 0) {

					xC = new cPrintDocCell(xR, xTocItem.msName, xStyle, 2);
					// Each level adds 0.5 cm, so a level-2 chapter is inset 1.15 cm.
					xC.mfInsetL_cm = 0.15f + (0.5f * xTocItem.mjLevel);
					vdelSetIconAndPosition(xC, xTocItem);
					xC.mFrame = xFrame;
				}else{

					// entries
					cVoc xVoc = mVF.VocOfID(xTocItem.mEntries[iEntry].miVocID);
					xC = new cPrintDocCell (xR, xVoc.Caption (1), xStyle, 1);
					xC.mFrame = xFrame;
					xC.mfInsetL_cm = fInsetVocL_cm;
					xC = new cPrintDocCell (xR, xVoc.Caption (2), xStyle, 1);
					xC.mFrame = xFrame;
				}

				// Chapter rows have no single training result, so this is null for them; entry
				// rows get an empty item when the hash is unknown.
				cTrainResult mfrEntryN = iEntry < 0? null: mSession.mUser.mTrainResults.ItemOfHashOrEmptyItem(xTocItem.mEntries[iEntry].mlHash);

				for (int iCol = 0; iCol < 6; iCol ++) {
					cToc.nStatsCol eCol = (cToc.nStatsCol) iCol;
					// load cols
					if (cToc.StatColType(mSession, eCol) != cToc.nStatColType.Hidden) {
						cTocItem.cTextAndColor xTAC = null;
						if (iEntry < 0) {
							xTAC = xTocItem.Text (mSession, eCol, mSession.mTocStyles);
						}else{
							xTAC = cTocItem.Text (eCol, iEntry, mfrEntryN, mSession.mWinOpt.mFilterOpt, mSession.mTocStyles, iTimestamp, mSession.mColors);
						}
						cPrintDocCell xC2 = new cPrintDocCell(xR, xTAC.msText, xStyle, 1);

						// Background colour is copied only when colour output is chosen, the
						// column is not a text column and the statistic carries a back colour.
						bool oo = vOpt.mbTocResultsInColor;
						if (oo) {
							if ((int) cToc.StatColType(mSession, eCol) != (int) cToc.nStatColType.Text) {
								if (xTAC.HasBackColor) {
									xC2.moBackColor = xTAC.moBack;
								}
							}
						}
						// "+", "-" and "--" are centred, everything else right aligned
						string xynotcorrectcondition = xC2.msText;
						if ((xynotcorrectcondition == "-") || (xynotcorrectcondition == "+") || (xynotcorrectcondition == "--")) {
							xC2.meAlignX = Vok.Core.UI.cTextRendererMultiLine.nAlignX.Centre;
						}else{
							xC2.meAlignX = Vok.Core.UI.cTextRendererMultiLine.nAlignX.Right;
						}

						xC2.mFrame = xFrame;
					}
				}
			}
		}
	}
	return xPrintDoc;
}

	// event

	public bool FontChange (cPrintDocFont vFont)
	{
		//set defaults
		Font xFont = vFont.mfntFont == null? gV.NewSecureFont("Arial", 10): vFont.mfntFont;

		//show font dialog
		cOS.cFontDialogResult xD = gM.OS.ShowFontDialog(xFont, false);
		// On cancel vFont is left unchanged and false is returned.
		if (! System.Convert.ToBoolean (xD.OK)) {
			return false;
		}
		//accept
		vFont.mfntFont = xD.Font;
		return true;
	}

	// event


	public bool CmdStandard ()
	{
		string s;
		s = mUI.Res(9220, "Möchten Sie die Einstellungen zum Drucken auf Standardwerte zurücksetzen?") + "\r\n" + "\r\n";
		// The default button is Cancel, and only Yes returns true; No and Cancel both keep the
		// current settings.
		return (gM.OS.MsgBox(s, mUI.Res(9221, "Standardeinstellungen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes);
	}

	public string Title {
		get {
			return mUI.Res(9216, "Tabelle drucken");
		}
	}	

	public uPrintListInfo.cShowArgsPrintDoc WPrintListInfoShowArgs (cPrintDoc vPrintDoc, cSelection vSelection)
	{
		return new uPrintListInfo.cShowArgsPrintDoc(vPrintDoc, mAct, vSelection);
	}

	public uPreview.cShowArgsPrintDoc WPreviewShowArgs (cSelection vSelection, cPrintDoc vPrintDoc)
	{
		return new uPreview.cShowArgsPrintDoc(mAct, vSelection, meType, vPrintDoc);
	}

    public class cShowArgs : cShowArgsExport 
	{
       public nType Type{get;private set;}

	   internal cShowArgs(cAct vAct, cFileList vFileList, nType veType) : base(vAct, vFileList)
	   { Type = veType;}
	}

	public enum nType
	{
		Results = 0
	}

	public delegate void SetIconAndPosition (cPrintDocCell vCell, cTocItem vTocItem);



}
}
