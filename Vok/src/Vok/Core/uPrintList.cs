/*
 * Drives a print dialog and the print run behind it. uPrintList is the dialog controller.
 * PrepareShow stores the show arguments, builds the ordered list of insertable field elements and
 * creates a cPrintList that EndShow disposes. Its mouse, text and paint handlers turn user input
 * on the element row, the content field and the draft picture into changes on a cPrintListOpt.
 * uPrintListInfo receives a cShowArgs subclass in PrepareShow and is then called once per printer
 * page; it forwards each page to a cPrintList or a cPrintDoc, either counting pages or printing
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Vok.Core {
namespace Export {


namespace Printing { // Namespace Vok.Core.Export.Printing
/// <summary>
/// PrepareShow must run before the other instance methods, because they read mVF, mPrintList or
/// mElements, which only it sets.
/// </summary>
public class uPrintList : IuExport {


#region Init

private cSession mSession;
private cUI mUI;

/// <summary>
/// Cleared in EndShow; LoadStandardOrSetPrefs checks it for null before using the file list.
/// </summary>
private cShowArgs mShowArgs;
private VF.cAct mAct;
private VF.cVF mVF;

private const float mfPREF_FONT_SIZE = 12f;

private VF.cVFFieldUI mElementLang1;
private VF.cVFFieldUI mElementLang2;
private VF.cVFFieldUI mElementUnderscore;
/// <summary>
/// Ordered elements the user can insert; null entries separate groups of elements.
/// </summary>
private List<VF.cVFFieldUI> mElements;
/// <summary>
/// A new instance is created on every PrepareShow and disposed in EndShow.
/// </summary>
private cPrintList mPrintList;

public uPrintList (cSession vSession) {
	mSession = vSession; mUI = mSession.mUI;
}

public void New2 () {
}

/// <summary>
/// Binds the element to the PrintList context and to the current mVF, so it is only meaningful
/// after PrepareShow has set mVF.
/// </summary>
private VF.cVFFieldUI NewElement (gM.nFT veFT) {
	return new VF.cVFFieldUI(veFT, VF.cVFFieldUI.nContext.PrintList, mUI, mVF);
}

public void PrepareShow (cShowArgs vArgs) {
	mShowArgs = vArgs;
	mAct = vArgs.Act;
	mVF = vArgs.Act.mVF;
	// The previous instance is not reused; EndShow disposes the one made here.
	mPrintList = new cPrintList(mSession, mVF);

	// Elemente
	mElementLang1 = NewElement(gM.nFT.VocEntry1);
	mElementLang2 = NewElement(gM.nFT.VocEntry2);
	mElementUnderscore = NewElement(gM.nFT.ExportUnderscore);
	// Resulting order: both languages, underscore, number, a separator, two entries per category,
	// a separator only if categories exist, then the sort, created and changed fields, a separator
	// and the five results fields.
	mElements = new List<VF.cVFFieldUI>();
	mElements.Add(mElementLang1);
	mElements.Add(mElementLang2);
	mElements.Add(mElementUnderscore);
	mElements.Add(NewElement(gM.nFT.ExportNum));
	mElements.Add(null); // Abstand
	// Each category adds a reference element and a name element, both keyed by the category's
	// table name and built without NewElement, so mVF is not passed to them.
	foreach (VF.cCat Cat in mVF.Cats) {
		mElements.Add(new VF.cVFFieldUI(gM.nFT.CatRef, Cat.TableName, VF.cVFFieldUI.nContext.PrintList, mUI));
		mElements.Add(new VF.cVFFieldUI(gM.nFT.CatName, Cat.TableName, VF.cVFFieldUI.nContext.PrintList, mUI));
	}
	// With CatCount 0, no second separator is added, so VocBaseSort follows the separator after
	// ExportNum directly and no two null entries are adjacent.
	if (mVF.CatCount > 0) mElements.Add(null); // Abstand
	mElements.Add(NewElement(gM.nFT.VocBaseSort));
	mElements.Add(NewElement(gM.nFT.VocCreated));
	mElements.Add(NewElement(gM.nFT.VocChanged));
	mElements.Add(null); // Abstand
	mElements.Add(NewElement(gM.nFT.ResultsValue));
	mElements.Add(NewElement(gM.nFT.ResultsAge));
	mElements.Add(NewElement(gM.nFT.ResultsFirstLearned));
	mElements.Add(NewElement(gM.nFT.ResultsLastLearned));
	mElements.Add(NewElement(gM.nFT.ResultsUnits));
} // PrepareShow

/// <summary>
/// After this, mShowArgs is null, so a later LoadStandardOrSetPrefs falls through to vOpt.SetPrefs.
/// </summary>
public void EndShow () {
	mPrintList.Dispose();
	mShowArgs = null;
} // EndShow

//--------------------------------

public List<VF.cVFFieldUI> Elements { get { return mElements; } }

/// <summary>
/// The session flag is cleared before loading, so the standard settings are loaded once per time
/// the flag is raised and not again on later calls.
/// </summary>
public void InitOptions (cPrintListOpt vOpt) {
	if (mSession.mNotify.PrintList_mbLoadStandard) {
		mSession.mNotify.PrintList_mbLoadStandard = false;
		LoadStandardOrSetPrefs(vOpt);
	}
} // InitOptions

public void LoadStandardOrSetPrefs (cPrintListOpt vOpt) {
	// LoadStandard returning 0 counts as a successful load and leaves the preferences alone; any
	// other result, or no show args or file list, applies vOpt.SetPrefs(mVF) instead.
	if (mShowArgs != null && mShowArgs.mFileList != null && mShowArgs.mFileList.LoadStandard() == 0) return;
	vOpt.SetPrefs(mVF);
} // LoadStandardOrSetPrefs

public void StoreOptionsToPrefs (cPrintListOpt vOpt) {
} // Store

#endregion


#region Controller

#region Text, Element

/// <summary>
/// Element references inside the content text are written between these brackets, as in
/// "[caption]".
/// </summary>
private const string msELEM_TAG_BRACK_1 = "[";
private const string msELEM_TAG_BRACK_2 = "]";

/// <summary>
/// Returns vsCont with the selection replaced by the bracketed element, widening the selection so
/// that a tag the caret touches is replaced as a whole rather than split.
/// </summary>
public string TxtContNewText (string vsCont, int viSelStart, int viSelLength,
		string vsElementToInsert) {
	// Neuen Wert für den gelben Textfeld errechnen

	int iSelStart = viSelStart, iSelEnd = viSelStart + viSelLength;

	// At position 0 with an empty selection, the whole text is replaced only if it is a single
	// tag: it starts with "[" and its first "]" is its last character. Example: "[ab]" becomes
	// "[x]". Otherwise, a caret inside the text whose nearest "[" to the left is not followed by a
	// "]" before the caret moves the start back to that "[". Example: "ab[cd" with the caret at 4
	// gets a start of 2.
	if (viSelStart <= 0) {

		// am Anfang des Textes eingeben
		if (viSelLength == 0 && gV.StrBeginsWithB(vsCont,msELEM_TAG_BRACK_1) && 
				gV.StrEndsWithB(vsCont,msELEM_TAG_BRACK_2) && vsCont.IndexOf(msELEM_TAG_BRACK_2) == vsCont.Length-1) { // auf schließender Klammer
			iSelEnd = vsCont.Length;
		}
	} else if (viSelStart < vsCont.Length && vsCont.LastIndexOf(msELEM_TAG_BRACK_1, viSelStart-1) >= 0 &&
			vsCont.LastIndexOf(msELEM_TAG_BRACK_2, viSelStart-1) < vsCont.LastIndexOf(msELEM_TAG_BRACK_1,viSelStart-1)) {
		// innerhalb einer öffnenden Klammer eingeben
		iSelStart = vsCont.LastIndexOf(msELEM_TAG_BRACK_1, viSelStart-1);
	}

	// If the selection ends inside a tag (a "]" comes before any "[" after it), the end is pushed
	// past that "]". Example: "[ab]cd" with the caret at 2 gives a start of 0 from the branch
	// above and an end of 4, so "[ab]" is replaced and "cd" is kept.
	if (iSelEnd < vsCont.Length && vsCont.IndexOf(msELEM_TAG_BRACK_2, iSelEnd, StringComparison.Ordinal) >= 0 &&
			(vsCont.IndexOf(msELEM_TAG_BRACK_1, iSelEnd, StringComparison.Ordinal) < 0 || 
			vsCont.IndexOf(msELEM_TAG_BRACK_1, iSelEnd, StringComparison.Ordinal) > vsCont.IndexOf(msELEM_TAG_BRACK_2, iSelEnd, StringComparison.Ordinal))) {
		// innerhalb einer schließenden Klammer eingeben
		iSelEnd = vsCont.IndexOf(msELEM_TAG_BRACK_2, iSelEnd, StringComparison.Ordinal) + 1;
	}

	// Keeps the text before iSelStart and the text from iSelEnd onward. Example: "ab" with the
	// caret at 1 matches no tag rule and gives "a[x]b".
	return gV.SecureLeft(vsCont, iSelStart) + msELEM_TAG_BRACK_1 + vsElementToInsert + 
			msELEM_TAG_BRACK_2 + vsCont.Substring(iSelEnd);
} // TxtContNewText

// Layout

public cPrintList.cLayoutResult TryLayout (cPrintListOpt vOpt) {
	// Runs the same layout calculation that PicDraft_Paint uses, with the page size from vOpt, and
	// returns the result without painting anything.
	return mPrintList.CalcLayout(vOpt, mVF, mSession.mPrinter,
		vOpt.PageWidth_cin, vOpt.PageHeight_cin, 1, 1, vOpt.PageWidth_cin, vOpt.PageHeight_cin,
		false, mUI);
}

// OutSimple

public uOutSimple.cShowArgs WOutSimpleShowArgs (cPrintListOpt vOpt) {
	// Returns null when no element is current, so the caller has nothing to open the simple-output
	// options for.
	cPrintListElement El = vOpt.CurElem;
	return El == null ? null : 
		new uOutSimple.cShowArgs(cOutSimpleOpt.nType.PrintList, El.mOutSimple);
}
public bool ChangeOutSimpleForCurElem (cPrintListOpt vOpt, cOutSimpleOpt vOutSimpleOpt) {
	cPrintListElement El = vOpt.CurElem;
	// Returns false and changes nothing if either argument is null.
	if (El == null || vOutSimpleOpt == null) return false; 
	// The values are copied into the element's own options object, so later edits to vOutSimpleOpt
	// do not reach the element.
	El.mOutSimple.CopyFrom(vOutSimpleOpt);
	return true;
}

// Cmds

public bool CmdStandard () {
	// Only Yes returns true; No and Cancel both leave the settings unchanged. The third button is
	// the default one.
	const string sMSG_KOPIE_ERSETZEN = "Möchten Sie die Einstellungen zum Drucken von V+listen auf Standardwerte zurücksetzen?";
	return gM.OS.MsgBox(mUI.Res(2983, sMSG_KOPIE_ERSETZEN) + "\r\n\r\n", mUI.Res(2984, "Standardeinstellungen"), cOS.MessageBoxButtons.YesNoCancel,
			cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes;
}
#endregion


#region Controller picRow

/// <summary>
/// One-based index of the element whose right-hand tab separator is being dragged, with 0 meaning
/// no drag. The two backups keep that separator's fractional and pixel position for restoring when
/// the drag is cancelled.
/// </summary>
int miDragETab = 0;
float mfDragETabBackup;
int miDragETabOnPicBackup;

/// <summary>
/// Tells the view whether the pointer is on a separator, which tooltip to show (null while
/// dragging) and whether the row must be repainted.
/// </summary>
public class cPicRowMouseMoveResult {
	public bool IsOverSeparator { get; private set; }
	public string ToolTip { get; private set; }
	public bool InvalidateRow { get; private set; }

	internal cPicRowMouseMoveResult (bool vbIsOverSeparator = false, string vsToolTip = "", bool vbInvalidateRow = false) {
		IsOverSeparator = vbIsOverSeparator;
		ToolTip = vsToolTip;
		InvalidateRow = vbInvalidateRow;
	}
} // cPicRowMouseMoveResult

/// <summary>
/// Elements are indexed from 1 to miNElem. A click inside an element's pixel span selects it and
/// returns true. A click within 3 scaled pixels of a separator starts a drag, stores the backups
/// and returns false. Any exception is reported and gives false.
/// </summary>
public bool PicRow_MouseDown (int viX, int viY, bool vbLeftButton, cPrintListOpt vOpt) {
	// picRow_MouseDown

	try {
		if (!vbLeftButton) return false;

		// Reset first, so a click that does not hit a separator leaves no drag active.
		miDragETab = 0;
		for (int iElem = 1; iElem <= vOpt.miNElem; iElem++) {
			cPrintListElement El = vOpt.mElem[iElem];

			if (viX >= El.miPicXMin && viX <= El.miPicXMax) {
				vOpt.miElemSel = iElem;
				return true;
			}

			// The last element has no separator to its right, so it is excluded from dragging.
			if (iElem < vOpt.miNElem && Math.Abs(viX - El.miPicXTab) < cOS.Pix(3)) {
				miDragETab = iElem;
				mfDragETabBackup = El.mfTabPos;
				miDragETabOnPicBackup = El.miPicXTab;
				break;
			}
		} // for

		return false;
	} catch (Exception exc) {
		gM.ErrorMsgDev(exc);
		return false;
	} // catch
} // PicRow_MouseDown

public cPicRowMouseMoveResult PicRow_MouseMove (int viX, int viY, bool vbLeftButton, cPrintListOpt vOpt, int viClientWidth) {
	// picRow_MouseMove

	try {
		// With no elements there is nothing to hit-test, so an empty result is returned.
		if (vOpt.miNElem < 1) return new cPicRowMouseMoveResult();

		// vor dem Ziehen: MouseMove ohne linke Taste
		// -------------------------------------
		if (!vbLeftButton) {
			bool bOverSeparator = false;
			string ToolTip = "";

			for (int iElem = 1; iElem <= vOpt.miNElem; iElem++) {
				cPrintListElement El = vOpt.mElem[iElem];

				// The width is shown with two decimals below 1 cm and one decimal otherwise.
				// Example: 0.75 cm and 3.4 cm.
				if (viX >= El.miPicXMin && viX <= El.miPicXMax) {
					float fWidth = 
						vOpt.PicRowPos_cm(El.miPicXMax, viClientWidth) 
						- vOpt.PicRowPos_cm(El.miPicXMin, viClientWidth);
					ToolTip = gV.Tx(
						mUI.Res(2985, "Element ~1: Breite ~2 cm"),
						gV.CultStr(iElem),
						gV.CultStr(fWidth, fWidth < 1 ? 2 : 1));
				} 

				// Checked after the element span; because the loop breaks here, a separator
				// tooltip replaces any element tooltip found for the same element.
				if (iElem < vOpt.miNElem && Math.Abs(viX - El.miPicXTab) < cOS.Pix(3)) {
					bOverSeparator = true;
					// mfTabPos is a fraction of the row width. Example: a row 15 cm wide after
					// CmOfCin and a fraction of 0.4 show as 6 cm.
					float sfTabPos = cOS.CmOfCin(vOpt.miPicRowWidth_cin) * El.mfTabPos;
					ToolTip = gV.Tx(mUI.Res(2986, "Tabulator-Position: ~1 cm"),
						gV.CultStr(sfTabPos, sfTabPos < 1 ? 2 : 1));
					break;
				} 
			} // for

			return new cPicRowMouseMoveResult(bOverSeparator, ToolTip);
		} //if
		// -------------------------------------


		// während des Ziehens
		// -------------------------
		if (miDragETab <= 0) return new cPicRowMouseMoveResult();

		// The tab may move from the dragged element's left edge to the next element's right edge,
		// each inset by half the gap plus 4 scaled pixels, which keeps a margin inside both
		// neighbouring elements.
		int iPicXMin = vOpt.mElem[miDragETab].miPicXMin + gV.HalfFloor(vOpt.miPicGapWidth_Px) + cOS.Pix(4);
		int iPicXMax = vOpt.mElem[miDragETab+1].miPicXMax - gV.HalfFloor(vOpt.miPicGapWidth_Px) - cOS.Pix(4);
		vOpt.mElem[miDragETab].miPicXTab = gV.MinMaxInt(viX, iPicXMin, iPicXMax);
		// The pixel position and the fraction are updated together from the clamped value, so they
		// stay consistent.
		vOpt.mElem[miDragETab].mfTabPos = vOpt.PicRowPos(vOpt.mElem[miDragETab].miPicXTab, viClientWidth);

		return new cPicRowMouseMoveResult(true, null, true);
		// -------------------------

	} catch (Exception exc) {
		gM.ErrorMsgDev(exc);
		return new cPicRowMouseMoveResult();
	}
} // PicRow_MouseMove

/// <summary>
/// Returns true whenever a drag was active, whether the drag was kept or cancelled. Uses the same
/// clamp bounds as PicRow_MouseMove.
/// </summary>
public bool PicRow_MouseUp (int viX, int viY, bool vbLeftButton, int viClientWidth, cPrintListOpt vOpt) {
	// picRow_MouseUp

	if (vbLeftButton && miDragETab > 0) {
		int iPicXMin = vOpt.mElem[miDragETab].miPicXMin + gV.HalfFloor(vOpt.miPicGapWidth_Px) + cOS.Pix(4);
		int iPicXMax = vOpt.mElem[miDragETab+1].miPicXMax - gV.HalfFloor(vOpt.miPicGapWidth_Px) - cOS.Pix(4);

		// außerhalb - abbrechen
		if (viX < iPicXMin - cOS.Pix(2) || viX > iPicXMax + cOS.Pix(2) ||
				viY < cOS.Pix(0) || viY > viClientWidth) { 
			// A release more than 2 scaled pixels outside the clamp range, or outside the checked
			// vertical bounds, restores the position saved in PicRow_MouseDown.
			vOpt.mElem[miDragETab].mfTabPos = mfDragETabBackup;
			vOpt.mElem[miDragETab].miPicXTab = miDragETabOnPicBackup;

		// sonst: verschieben
		} else { 
			vOpt.mElem[miDragETab].miPicXTab = gV.MinMaxInt(viX, iPicXMin, iPicXMax);
			vOpt.mElem[miDragETab].mfTabPos = vOpt.PicRowPos(vOpt.mElem[miDragETab].miPicXTab, viClientWidth);
		}
		return true;
	}
	return false;
} //PicRow_MouseUp

#endregion


#region Controller gelbes Feld (oben)

/// <summary>
/// Returns null when the selected index is outside 1 to miNElem. The checks run in a fixed order
/// (first language, second language, underscore) and the first match wins. A match replaces the
/// whole input with just that tag. Example: "x [caption] y" becomes "[caption]".
/// </summary>
public string TxtCont_TextChanged (string vsCont, cPrintListOpt vOpt) {
	// Rückgabewert: neuer Text für das Feld, null wenn kein Element gewählt ist

	int iElem = vOpt.miElemSel;
	if (iElem <= 0 || iElem > vOpt.miNElem) return null;
	string sLabelOut = vsCont;

	// ---

	if (sLabelOut.Contains("[" + mElementLang1.Caption + "]") ||
			sLabelOut == mVF.Lang(1).Caption) { // Eingabe (auch über die Zwischenablage) überschreiben mit "normalem" Ausdruck

		sLabelOut = "[" + mElementLang1.Caption + "]";
	} else if (sLabelOut.Contains("[" + mElementLang2.Caption + "]") ||
			sLabelOut == mVF.Lang(2).Caption) {
		sLabelOut = "[" + mElementLang2.Caption + "]";
	} else if (sLabelOut.Contains("[" + mElementUnderscore.Caption + "]") || 
			sLabelOut == mElementUnderscore.Caption) {
		sLabelOut = "[" + mElementUnderscore.Caption + "]";
	}
	// ---

	vOpt.mElem[iElem].SetContent(sLabelOut, mElements);
	// The normalized text has already been stored on the element here, so the caller can write it
	// back into the field and both agree.
	return sLabelOut;
} // TxtCont_TextChanged

public void TxtParaFact_Validating (float vfValue) {
	// cShowArgs.ParaFact reads this value back through the same PrintList factor type.
	mVF.Stys.SetParaFact(VEntry.Sty.cStys.nParaFactType.PrintList, vfValue);
} // ParaFact_Validating

#endregion


#region Controller - picRowInfo

/// <summary>
/// Display data for the selected element's info panel; XAlignment is always between 0 and 2.
/// </summary>
public class cRowElemInfo {
	public string Caption { get; private set; }
	public string WidthInfo { get; private set; }
	public string ContentInfo { get; private set; }
	public int XAlignment { get; private set; }

	internal cRowElemInfo(string vsCaption, string vsWidthInfo, string vsContentInfo, int viXAlignment) {
		Caption = vsCaption;
		WidthInfo = vsWidthInfo;
		ContentInfo = vsContentInfo;
		XAlignment = viXAlignment;
	}
}

public cRowElemInfo GetSelectedRowElemInfo (cPrintListOpt vOpt, int viClientWidth) {
	// picRowInfo_Paint

	try {
		// Runs before the selection check, so the row's pixel positions are refreshed for the
		// current width even when nothing is selected.
		vOpt.RefreshRow(viClientWidth);

		int iElem = vOpt.miElemSel;
		if (iElem <= 0) return null;
		cPrintListElement PrintElement = vOpt.mElem[iElem];

		var sCaption = gV.Tx(mUI.Res(2987, "Element ~1:"), gV.CultStr(iElem));
		float fWidth = vOpt.PicRowPos_cm(PrintElement.miPicXMax, viClientWidth) - vOpt.PicRowPos_cm(PrintElement.miPicXMin, viClientWidth);
		var sWidthInfo = gV.Tx(mUI.Res(2988, "Breite: ~1 cm"), gV.CultStr(fWidth, fWidth < 1 ? 2 : 1));
		var sContentInfo = PrintElement.ContentCaption(mUI, mVF);
		// Out-of-range alignment values are forced to the nearest end of the range 0 to 2.
		int iXAlign = gV.MinMaxInt(PrintElement.XAlignValue, 0, 2);
		return new cRowElemInfo(sCaption, sWidthInfo, sContentInfo, iXAlign);
	} catch (Exception exc) {
		gM.ErrorMsgDev(exc);
		return null;
	} // catch
} // PicRowInfo_Paint

#endregion


#region Controller "Format"

/// <summary>
/// Gives a format line only when the content is exactly one language tag, built from mVF.Lang
/// captions; every other content, or no selection, gives an empty string.
/// </summary>
public string RowElemOutSimpleFormat (cPrintListOpt vOpt, string vsCont) {
	// vsCont ist der Inhalt des Elements, für das die Formatspezifikation gefordert wird

	int iElem = vOpt.miElemSel;
	string sRes = "";
	if (iElem > 0) {
		if (vsCont == "[" + mVF.Lang(1).Caption + "]" || vsCont == "[" + mVF.Lang(2).Caption + "]") {
			sRes = mUI.Res(2989, "Format:") + " " + vOpt.mElem[iElem].mOutSimple.Caption(mUI);
		}
	}		
	return sRes;
} // RowElemOutSimpleFormat

#endregion


#region Controller picDraft

/// <summary>
/// The layout is recalculated on every paint. Its invalid elements are passed to PaintDraft for
/// highlighting, and a warning text is returned only when the layout is not valid.
/// </summary>
public string PicDraft_Paint (Graphics g, 
			int viClientWidth, int viClientHeight, cPrintListOpt vOpt) {

	cPrintList.cLayoutResult ledr = 
		mPrintList.CalcLayout(vOpt, mVF, mSession.mPrinter,
		vOpt.PageWidth_cin, vOpt.PageHeight_cin, 1, 1, vOpt.PageWidth_cin, vOpt.PageHeight_cin,
		false, mUI);

	// picDraft_Paint
	vOpt.PaintDraft(g, mVF.Stys, viClientWidth, viClientHeight, ledr.InvalidElements,
			mSession.mColors);

	// Meldung
	if (!ledr.IsLayoutValid) 
		return mUI.Res(2991, "Rot dargestellte Elemente sind zu schmal. Bitte klicken Sie auf 'Vorschau', um genauere Informationen zu erhalten.");
	else
		return "";

} // picDraft_Paint

#endregion


#region Spaltenbild

public void PicCols_Paint (int vjIPic, Graphics g, int viClientWidth, int viClientHeight, bool vbIsSelected) {
	// picCols_Paint

	int iYOben = Convert.ToInt32(viClientHeight * 0.06);
	int iYUnten = Convert.ToInt32(viClientHeight * 0.94);
	iYUnten = 2 * gV.HalfFloor(iYUnten - iYOben);

	UI.cColors.nType eBGCol = vbIsSelected ? UI.cColors.nType.SystemHighlight : UI.cColors.nType.SystemWindow;
	UI.cColors.nType eFGCol = vbIsSelected ? UI.cColors.nType.SystemHighlightText : UI.cColors.nType.SystemWindowText;
	Pen uFrgrPen = null;


	// The selected state swaps both colours, to highlight on highlight text instead of window on
	// window text.
	g.Clear(mSession.mColors.Col(eBGCol)); // Hintergrund
	uFrgrPen = new Pen(mSession.mColors.Col(eFGCol)); // Vordergrund


	//Spaltenbreite und Abstand in die Picturebox ausrechnen
	int iPicWIn = viClientWidth;

	int iGapWIn = cOS.Pix(3);
	int iBreiteSpalte = Convert.ToInt32((0.8 * iPicWIn - vjIPic * iGapWIn) / (vjIPic + 1));

	//Spalten in die Picturebox zeichnen
	for (int iSpalte = 0; iSpalte <= vjIPic; iSpalte++) {
		// X-Achsenabschnitt
		int iXPos = Convert.ToInt32(iPicWIn * 0.12) + iSpalte * (iBreiteSpalte + iGapWIn);

		//Linien zeichnen
		for (int iYPos = iYOben; iYPos <= iYUnten; iYPos += 2) {
			g.DrawLine(uFrgrPen, 
				iXPos, iYPos,
				iXPos + iBreiteSpalte, iYPos);
		} // for 
	} // for iSpalte

	uFrgrPen.Dispose();

} // PicCols_Paint

#endregion

#endregion


#region Args

public string Title { get { return mUI.Res(7124, "V+liste / V+test drucken"); } }

/// <summary>
/// Print-info arguments that start at page 1.
/// </summary>
public uPrintListInfo.cShowArgsPrintList WPrintListInfoShowArgs (VF.cSelection vSelection, cPrintList vPrintList, cPrintListOpt vOpt) {
	return new uPrintListInfo.cShowArgsPrintList(mAct, vSelection, vPrintList, 1, vOpt);
}

/// <summary>
/// Page-counting arguments: the status delegate makes CalcPagesOnly true and PageFrom -1.
/// </summary>
public uPrintListInfo.cShowArgsPrintList WPrintListInfoCalcPagesShowArgs (VF.cSelection vSelection, cPrintList vPrintList, cPrintListOpt vOpt, gM.ShowStatus vdelShowStatusCalcPages) {
	return new uPrintListInfo.cShowArgsPrintList(mAct, vSelection, vPrintList, vOpt, vdelShowStatusCalcPages);
}

public uPreview.cShowArgsPrintList WPreviewShowArgs (VF.cSelection vSelection, cPrintList vPrintList, cPrintListOpt vOpt) {
	return new uPreview.cShowArgsPrintList(mAct, vSelection, vPrintList, vOpt);
}

/// <summary>
/// Independent of mPrintList; the caller owns the returned instance.
/// </summary>
public cPrintList CreatePrintList () {
	return new cPrintList(mSession, mAct.mVF);
}

public class cShowArgs : cShowArgsExport {
	internal cShowArgs (VF.cAct vAct, Settings.cFileList vFileList) : base(vAct, vFileList) {
	}

	public float ParaFact { get { return Act.mVF.Stys.GetParaFact(VEntry.Sty.cStys.nParaFactType.PrintList); } }
} // cShowArgs

#endregion


} // uPrintList


/// <summary>
/// PrepareShow must be followed by SetPageRange or InitCalcPages before pages are requested. Those
/// two calls choose between printing and only counting pages.
/// </summary>
public class uPrintListInfo {

#region ImportantVariables

	private cSession mSession;
	private cUI mUI;

	public const int miPREF_TO_PAGE_MAX = 99999;

	public uPrintListInfo (cSession vSession) { mSession = vSession; mUI = mSession.mUI; }
	public void New2 () { }

	private enum nTask {
		PrintList = 0,
		PrintDoc = 1
	} // nTask

#endregion

#region Shows

	/// <summary>
	/// Common interface over the two printable kinds. CalcPagesOnly is true exactly when a
	/// page-count status delegate was supplied.
	/// </summary>
	public abstract class cShowArgs {
		internal VF.cAct mAct { get; private set; } 
		internal VF.cSelection mSelection { get; private set; }
		internal gM.ShowStatus mdelShowStatusCalcPages { get; private set; }

		internal cShowArgs (VF.cAct vAct, VF.cSelection vSelection, gM.ShowStatus vdelShowStatusCalcPages = null) {
			mAct = vAct;
			mSelection = vSelection;
			mdelShowStatusCalcPages = vdelShowStatusCalcPages;
		}

		public bool CalcPagesOnly { get { return mdelShowStatusCalcPages != null; } }

		public abstract void Reset ();
		public abstract void BeginPrint (PrintEventArgs e);
		internal abstract void CancelPrint ();
		public abstract void QueryPageSettings (QueryPageSettingsEventArgs e);
		public abstract void EndPrint (PrintEventArgs e);
		internal abstract string DocumentName (cUI vUI);
		internal abstract bool Printing { get; }
		internal abstract int PageCountTotal { get; }
		internal abstract int EntriesSwallowedCount { get; }

		public abstract string Title (cUI vUI);
		public abstract string EntriesCaption (cUI vUI);
	} // cShowArgs


	public delegate void StopCalcPages();


//---------------------------------------------------------------

#region Extended Classes
public class cShowArgsPrintDoc : cShowArgs {
	/// <summary>
	/// Forwards each print event to the wrapped cPrintDoc; a table document never reports swallowed
	/// entries.
	/// </summary>
	internal cPrintDoc mPrintDoc { get; private set; }
	internal cShowArgsPrintDoc (cPrintDoc vPrintDoc, VF.cAct vAct, VF.cSelection vSelection) : base(vAct, vSelection) {
		mPrintDoc = vPrintDoc;
	}
	internal cShowArgsPrintDoc (cPrintDoc vPrintDoc, VF.cAct vAct, VF.cSelection vSelection, gM.ShowStatus vdelShowStatusCalcPages) : base(vAct, vSelection, vdelShowStatusCalcPages) {
		mPrintDoc = vPrintDoc;
	}
	public override void Reset () {
		mPrintDoc.ResetPageStart();
	}
	public override void BeginPrint (PrintEventArgs e) {
		mPrintDoc.BeginPrint(e);
	}
	internal override void CancelPrint () {
		if (mPrintDoc != null) mPrintDoc.CancelPrint();
	}
	public override void QueryPageSettings (QueryPageSettingsEventArgs e) {
		mPrintDoc.QueryPageSettings(e);
	}
	public override void EndPrint (PrintEventArgs e) {
		mPrintDoc.EndPrint(e);
	}
	internal override string DocumentName (cUI vUI) {
		return cPrintDoc.DocumentName(mAct, mSelection, vUI);
	}
	internal override bool Printing { get { return mPrintDoc != null && mPrintDoc.Printing; } }
	internal override int PageCountTotal { get { return mPrintDoc.PageCountTotal; } }
 	internal override int EntriesSwallowedCount { get { return 0; } }

	public override string Title (cUI vUI) {
		return vUI.Res(9233, "Tabelle drucken");
	}

	public override string EntriesCaption (cUI vUI) {
		return vUI.Res(9234, "Zeilen");
	}
} // cShowArgsPrintDoc

/// <summary>
/// Forwards each print event to the wrapped cPrintList together with its options. PageFrom is -1
/// when built for page counting.
/// </summary>
public class cShowArgsPrintList : cShowArgs {
	internal cPrintList mPrintList { get; private set; }
	public int PageFrom { get; private set; } // -1 im CalcPagesOnly-Fall
	internal cPrintListOpt mPrintListOpt { get; private set; }

	internal cShowArgsPrintList (VF.cAct vAct, VF.cSelection vSelection, cPrintList vPrintList, int viPageFrom, cPrintListOpt vPrintListOpt) : base(vAct, vSelection) {
		mPrintList = vPrintList;
		PageFrom = viPageFrom;
		mPrintListOpt = vPrintListOpt;
	}
	internal cShowArgsPrintList (VF.cAct vAct, VF.cSelection vSelection, cPrintList vPrintList, cPrintListOpt vPrintListOpt, gM.ShowStatus vdelShowStatusCalcPages) : base(vAct, vSelection, vdelShowStatusCalcPages) {
		mPrintList = vPrintList;
		PageFrom = -1;
		mPrintListOpt = vPrintListOpt;
	}
	public override void Reset () {
		mPrintList.ResetFirstEntryOfPage();
	}
	public override void BeginPrint (PrintEventArgs e) {
		mPrintList.BeginPrint(e, mPrintListOpt);
	}
	internal override void CancelPrint () {
		if (mPrintList != null) mPrintList.CancelPrint();
	}
	public override void QueryPageSettings (QueryPageSettingsEventArgs e) {
		mPrintList.QueryPageSettings(e, mPrintListOpt);
	}
	public override void EndPrint (PrintEventArgs e) {
		mPrintList.EndPrint(e, mPrintListOpt);
	}
	internal override string DocumentName (cUI vUI) {
		return cPrintList.DocumentName(mAct, mSelection, vUI);
	}
	internal override bool Printing { get { return mPrintList != null && mPrintList.Printing; } }
	internal override int PageCountTotal { get { return mPrintList.PageCountTotal; } }
	internal override int EntriesSwallowedCount { get { return mPrintList.miNSwallowed; } }
	
	public override string Title (cUI vUI) {
		return vUI.Res(2999, "V+liste / V+test drucken");
	}

	public override string EntriesCaption (cUI vUI) {
		return vUI.Res(2993, "V+einträge");
	}
} // cShowArgsPrintList
#endregion

	private cShowArgs mShowArgs;
	private VF.cAct mAct;
	private VF.cVF mVF;
	private VF.cSelection mSelection;
	private gM.ShowStatus mdelShowStatusCalcPages;

	/// <summary>
	/// Passed by reference into PrintPage, so the entry count it updates is visible here for the
	/// progress value.
	/// </summary>
	private cBoxedInteger mVocsPrinted = new cBoxedInteger(); // Objekt, weil delegates zusammen mit byRef nur schwer gehen

	/// <summary>
	/// Selects count mode or print mode in PdocList_PrintPage. InitCalcPages sets it and
	/// SetPageRange clears it.
	/// </summary>
	private bool mbCalcPages = false;
	private int miPageMin;
	private int miPageMax;
	/// <summary>
	/// Number of the next page to produce; it advances only after a page that was not cancelled.
	/// </summary>
	private int miIPage;

// Show *************************

	public void PrepareShow (cShowArgs vArgs) {
		mShowArgs = vArgs;
		mAct = vArgs.mAct;
		mVF = vArgs.mAct.mVF;
		mSelection = vArgs.mSelection;
		mdelShowStatusCalcPages = vArgs.mdelShowStatusCalcPages;
		mVocsPrinted.miValue = 0;
	} // PrepareShow

	public void Cancel2 () {
		if (mShowArgs != null)  mShowArgs.CancelPrint();
	} // Cancel2

	public void SetPageRange (int viPageMin, int viPageMax) {
		miPageMin = viPageMin;
		miPageMax = viPageMax;
		miIPage = miPageMin;
		mbCalcPages = false;
	}
	/// <summary>
	/// The upper bound is int.MaxValue, so counting ends only when PageCountTotal becomes
	/// nonnegative or the page call cancels.
	/// </summary>
	public void InitCalcPages () {
			miPageMin = 1;
			miPageMax = int.MaxValue;
			miIPage = miPageMin;
		mbCalcPages = true;
	}

	public int PageMin { get { return miPageMin; } }
	public bool CalcPages { get { return mbCalcPages; } }

	/// <summary>
	/// Does nothing unless a print run is active.
	/// </summary>
	public void StopCalcPages_ () {
		if (mShowArgs != null && mShowArgs.Printing) mShowArgs.CancelPrint();
	}


#endregion

#region Ausdruck

	public string DocumentName { get { return mShowArgs == null ? "" : mShowArgs.DocumentName(mUI); } }
	
	public void BeginPrint () {
		mVocsPrinted.miValue = 0;
	}

	/// <summary>
	/// Called once per PrintPage event. In count mode only the counting delegate is passed; in
	/// print mode the three page, pages-printed and entries-printed delegates are passed. For a
	/// list a negative PrintPage result means cancel; for a document MustCancel decides.
	/// </summary>
	public void PdocList_PrintPage (int viPageMin, int viPageMax, PrintPageEventArgs e, 
			UI.cProgressUI vProgress, 
			gM.ShowStatus vdelShowStatusCurPage = null,
			gM.ShowStatus vdelShowStatusPagesPrinted = null,
			gM.ShowStatus vdelShowStatusVocsPrinted = null) {
		int iNSel = mSelection.Count;
		// The progress share uses the caller's page range, not miPageMin and miPageMax.
		int iNPages = viPageMax - viPageMin + 1;

		bool bCancel = false;

		if (mShowArgs is cShowArgsPrintList) {
			var Args = (cShowArgsPrintList)mShowArgs;
			if(mbCalcPages) {
				bCancel = Args.mPrintList.PrintPage(mSession, e,
					Args.mPrintListOpt, mVF, mSelection, miIPage, 
					cPrintList.nTask.Count, mVocsPrinted, null,
					null, null, mdelShowStatusCalcPages) < 0;
			} else {
				bCancel = Args.mPrintList.PrintPage(mSession, e,
					Args.mPrintListOpt, mVF, mSelection, miIPage, 
					cPrintList.nTask.Print, mVocsPrinted, 
					vdelShowStatusCurPage,
					vdelShowStatusPagesPrinted, 
					vdelShowStatusVocsPrinted,
					null) < 0;
			} // if nur Seitensummen anzeigen
		} else if (mShowArgs is cShowArgsPrintDoc) {
			var Args = (cShowArgsPrintDoc)mShowArgs;
			cPrintDoc.nPrintDocResult eRes;

			if (mbCalcPages) {
				eRes = Args.mPrintDoc.PrintPage(e,
					miIPage, cPrintDoc.nTask.Count, mSession.mColors, mUI,
					null, null, mdelShowStatusCalcPages, vProgress, null);
			} else {
				eRes = Args.mPrintDoc.PrintPage(e,
					miIPage, cPrintDoc.nTask.Print, mSession.mColors, mUI, vdelShowStatusCurPage, vdelShowStatusPagesPrinted,
					null, vProgress, null);
			}

			bCancel = cPrintDoc.MustCancel(eRes);
		} else {
			gM.UnexpectedCase();
		}


		// --- Seitenende
		// -------------------------

		if (bCancel) { // cancelling
			// Stops the print job without counting the current page.
			e.HasMorePages = false;
			e.Cancel = true;
			return;
		} else { // not cancelling
			miIPage++;
			// A nonnegative PageCountTotal ends the job even when pages remain in the range.
			e.HasMorePages = miIPage <= miPageMax && mShowArgs.PageCountTotal < 0;


			#region ProgressBar
			// ProgressBar-Wert anpassen
			double vfWert = 0;
			// Progress is the larger of the entry share and the page share. Example: 50 of 200
			// entries is 25%; after page 3 of the range 1 to 4, miIPage is 4 and (4 - 1) / 4 gives
			// 75%, so 75 is used.
			if (iNSel > 0) vfWert = (double)mVocsPrinted.miValue / (double)iNSel * 100;
			if (iNPages > 0) vfWert = Math.Max(vfWert, (miIPage - viPageMin) / (double)iNPages * 100);

 			// While only counting pages, the progress bar is left unchanged.
 			if (!mbCalcPages) vProgress.Value = vfWert;
			#endregion
		} // if cancelling
		// -------------------------
	} // PdocList_PrintPage

	/// <summary>
	/// Shows no message for zero swallowed entries; it uses a singular text for exactly one entry
	/// and a plural text with the count otherwise.
	/// </summary>
	public void ShowEntriesSwallowedMsg () {
		int iSwallowed = mShowArgs.EntriesSwallowedCount;
		if (iSwallowed <= 0) return;

		const string MSG_FEXT_SINGULAR = "Achtung: 1 V+eintrag konnte nicht oder nur unvollständig gedruckt werden!";
		const string MSG_FEXT_PLURAL = "Achtung: ~1 V+einträge konnten nicht oder nur unvollständig gedruckt werden!";

		var sMsg = iSwallowed == 1 ? mUI.Res(3001, MSG_FEXT_SINGULAR) : 
			gV.Tx(mUI.Res(3002, MSG_FEXT_PLURAL), gV.CultStr(iSwallowed, true));
		mUI.MsgBoxWithProgramTitle(sMsg,
				cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.Warning, cOS.MessageBoxDefaultButton.Button1);
	}

// End Ausdruck

#endregion

} // uPrintListInfo

} // Namespace Export.Printing

namespace MedColl { // Namespace Vok.Core.Export.MedColl
/// <summary>
/// Holds only enums; in nResult, OK follows None = -1 and so is 0, and Cancel is 1.
/// </summary>
public class cCompileMediaInfo {

#region Enums

internal enum nCallAgent {
	MediaCompose, CompileMedia, ToolsCreateDownload
} // nCallAgent

public enum nResult { 
	None = -1,
	OK, Cancel 
} // nResult
#endregion

} // cCompileMediaInfo
} // Namespace Export.MedColl
} // Namespace Export
} // Namespace Vok.Core
