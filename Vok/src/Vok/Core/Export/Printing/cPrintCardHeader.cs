/*
 * Models one printable header or footer slot of a card (one of six positions, on the front or
 * reverse side) as an ordered list of elements. Each element is either literal text or a bracketed
 * placeholder for a vocabulary, result, tutor, export or category field. The element list is
 * rebuilt by two bracket scanners: one for the user-visible caption form, which matches each
 * bracket against the captions of PossibleElements, and one for the stored data form, where each
 * bracket holds a numeric type code and an optional ":table". GetElementsCaption and
 * ElementsDataStr turn the list back into those strings, and at print time each element's Value
 * turns a vocabulary entry plus optional result objects into text.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Text;
using Vok.Core.VF;

namespace Vok.Core.Export.Printing;

//------------------------------------------------------------------------
public class cPrintCardHeader {
  //----------------------------------------------------------------------
  #region Constructor

  internal cPrintCardHeader(cPrintCardHeaders vParentHeaders, nSide veSide, nPosition vePosition) {
    meSide = veSide;
    mePosition = vePosition;
    // The field initializer has already created an empty mElements, so SetPrefs only needs to
    // apply the formatting defaults here.
    SetPrefs();
  }

  //----------------------------------------------------------------------
  internal void CopyFrom(cPrintCardHeader vSource) {
    // Each element is rebuilt through the copy constructor, so later edits to this header's
    // elements leave the source's list untouched; the Font object itself is shared by reference.
    mElements = new(vSource.mElements.Count);
    if (vSource.mElements.Count > 0) {
      foreach (var oElement in vSource.mElements) {
        mElements.Add(new(oElement));
      }
    }
    miMultiLine = vSource.miMultiLine;
    miMinWidth = vSource.miMinWidth;
    mfntFont = vSource.mfntFont;
    moColor = vSource.moColor;
  }

  //----------------------------------------------------------------------
  internal void SetPrefs() {
    // Resets to a blank header: no elements, miMultiLine 0, miMinWidth 20, Arial 8 and black text.
    mElements.Clear();
    miMultiLine = 0;
    miMinWidth = 20;
    mfntFont = gV.NewSecureFont("Arial", 8);
    moColor = Color.Black;
  }

  #endregion Constructor
  //----------------------------------------------------------------------
  #region UI

  //--------------------------------------------------------------------------
  public string Title(cUI vUI) {
    // Builds the label from two independent switches, row (header or footer) and alignment. For
    // example, BottomCentre gives resource 9597 plus 9599, joined as "~1 - ~2". An unknown
    // position reports UnexpectedCase and leaves that part empty.
    var sPart1 = "";
    switch (mePosition) {
    case nPosition.TopLeft:
    case nPosition.TopCentre:
    case nPosition.TopRight:
      sPart1 = vUI.Res(9596, "Kopfzeile"); // "Kopfzeile"
      break;
    case nPosition.BottomLeft:
    case nPosition.BottomCentre:
    case nPosition.BottomRight:
      sPart1 = vUI.Res(9597, "Fußzeile"); // "Fußzeile"
      break;
    default:
      gM.UnexpectedCase("");
      break;
    }
    var sPart2 = "";
    switch (mePosition) {
    case nPosition.TopLeft:
    case nPosition.BottomLeft:
      sPart2 = vUI.Res(9598, "linksbündig"); // "linksbündig"
      break;
    case nPosition.TopCentre:
    case nPosition.BottomCentre:
      sPart2 = vUI.Res(9599, "zentriert"); // "zentriert"
      break;
    case nPosition.TopRight:
    case nPosition.BottomRight:
      sPart2 = vUI.Res(9600, "rechtsbündig"); // "rechtsbündig"
      break;
    default:
      gM.UnexpectedCase("");
      break;
    }
    return gV.Tx(
      "~1 - ~2", // "~1 - ~2"
      sPart1, sPart2);
  }

  //----------------------------------------------------------------------
  public string GetElementsCaption(cVF vVF, cUI vUI) {
    // Concatenates the captions with no separator: placeholders come back in brackets and text
    // verbatim, so the result is the same form that SetElementsCaption parses. An empty list gives
    // "".
    var oBuilder = new StringBuilder();
    foreach (var oElement in mElements) {
      oBuilder.Append(oElement.Caption(vVF, vUI));
    }
    return oBuilder.ToString();
  }

  //----------------------------------------------------------------------
  public void SetElementsCaption(cVF vVF, cUI vUI, string vsValue) {
    // The candidate list is built once per call and depends on the categories of vVF, so the same
    // caption can resolve differently against another file.
    var oPossibleElements = PossibleElements(vVF);
    mElements.Clear();
    var iElementStartPos = 0;
    var iCurrPos = 0;
    // Parse the elements...
    while (true) {
      // Trace for "A[B]C": the opening bracket is at 1 and the closing one at 3, advanced to 4.
      // "A" is added as text, "[B]" is matched against the candidates, then the scan resumes at 4,
      // finds no further bracket and adds "C" as text.
      var iBracketOpenPos = vsValue.IndexOf("[", iCurrPos, StringComparison.Ordinal);
      if (iBracketOpenPos < 0) {
        AddElementFromCaption(vsValue.Substring(iElementStartPos), vVF, vUI);
        break;
      }
      var iBracketClosePos = vsValue.IndexOf("]", iBracketOpenPos, StringComparison.Ordinal);
      // An opening bracket with no closing one makes everything from the last element start,
      // including the "[", a single text element.
      if (iBracketClosePos < 0) {
        AddElementFromCaption(vsValue.Substring(iElementStartPos), vVF, vUI);
        break;
      }
      // Moving past the closing bracket makes the position an exclusive end, so the bracket
      // segment keeps both brackets and matches the bracketed captions.
      iBracketClosePos += cPrintCardHeaderElement.msBR2.Length;
      if (iBracketOpenPos > iElementStartPos) {
        // Text in front of the bracket is passed without candidates, so it always becomes a plain
        // text element.
        AddElementFromCaption(vsValue.Substring(iElementStartPos, iBracketOpenPos - iElementStartPos),
          vVF, vUI);
        iElementStartPos = iBracketOpenPos;
      }
      // A bracketed segment that matches no candidate caption is kept as literal text, brackets
      // included.
      AddElementFromCaption(vsValue.Substring(iBracketOpenPos, iBracketClosePos - iBracketOpenPos),
        vVF, vUI, oPossibleElements);
      iElementStartPos = iBracketClosePos;
      iCurrPos = iBracketClosePos;
    }
  }

  #endregion UI
  //----------------------------------------------------------------------
  #region Saving

  internal string ElementsDataStr {
    get {
      // Text elements are written raw and placeholders as "[code]" or "[code:table]", so
      // ElementsFromDataStr can split the result again at the brackets.
      var oBuilder = new StringBuilder();
      foreach (var oElement in mElements) {
        oBuilder.Append(oElement.ToDataStr);
      }
      return oBuilder.ToString();
    }
  }

  //----------------------------------------------------------------------
  internal void ElementsFromDataStr(string value, int viFileVersion) {
    // Uses the same bracket scan as SetElementsCaption, but decodes each segment with the data
    // constructor. viFileVersion lets that constructor convert codes from older files.
    mElements.Clear();
    var iElementStartPos = 0;
    var iCurrPos = 0;
    // Parse the elements...
    while (true) {
      var iBracketOpenPos = value.IndexOf("[", iCurrPos, StringComparison.Ordinal);
      if (iBracketOpenPos < 0) {
        AddElementFromData(value.Substring(iElementStartPos), viFileVersion);
        break;
      }
      var iBracketClosePos = value.IndexOf("]", iBracketOpenPos, StringComparison.Ordinal);
      if (iBracketClosePos < 0) {
        AddElementFromData(value.Substring(iElementStartPos), viFileVersion);
        break;
      }
      iBracketClosePos += cPrintCardHeaderElement.msBR2.Length;
      if (iBracketOpenPos > iElementStartPos) {
        AddElementFromData(value.Substring(iElementStartPos, iBracketOpenPos - iElementStartPos), viFileVersion);
        iElementStartPos = iBracketOpenPos;
      }
      // A bracketed piece of stored text is also handed to the data constructor, which falls back
      // to literal text when the piece is not a valid code.
      AddElementFromData(value.Substring(iBracketOpenPos, iBracketClosePos - iBracketOpenPos), viFileVersion);
      iElementStartPos = iBracketClosePos;
      iCurrPos = iBracketClosePos;
    }
  }

  #endregion Saving
  //----------------------------------------------------------------------
  #region Añadir elementos

  //--------------------------------------------------------------------------
  private void AddElementFromData(string vsDataStr, int viFileVersion) {
    // Empty segments, such as the one after a trailing "]" or an empty input string, add no
    // element.
    if (string.IsNullOrEmpty(vsDataStr)) {
      return;
    }
    AddElement(new(vsDataStr, viFileVersion));
  }

  //----------------------------------------------------------------------
  private void AddElementFromCaption(string vsCaption, cVF vVF, cUI vUI,
    cPrintCardHeaderElement[] vPossibleElements = null) {
    // Null or empty captions add nothing, which drops the empty tail left after a final bracket.
    if (string.IsNullOrEmpty(vsCaption)) {
      return;
    }
    if (vPossibleElements == null || vPossibleElements.Length == 0) {
      AddElement(new(cPrintCardHeaderElement.nType.ExportText, vsCaption));
      return;
    }
    for (var i = 0; i < vPossibleElements.Length; i++) {
      // Matching is an exact string comparison against captions in the current UI language. On a
      // match a copy of the candidate is stored, so the candidate array is not shared with the
      // header.
      if (vsCaption == vPossibleElements[i].Caption(vVF, vUI)) {
        AddElement(new(vPossibleElements[i]));
        return;
      }
    }
    AddElement(new(cPrintCardHeaderElement.nType.ExportText, vsCaption));
  }

  private void AddElement(cPrintCardHeaderElement vNewElement) {
    mElements.Add(vNewElement);
  }

  #endregion Añadir elementos
  //----------------------------------------------------------------------
  #region Static helpers

  public static string msCBO_SEP = new('-', 40);

  //----------------------------------------------------------------------
  public static string[] GetElementsStringArray(cVF vVF, cUI vUI) {
    // Builds the display list for choosing an element, with dividers inserted in front of certain
    // indices of PossibleElements.
    var oPossibleElements = PossibleElements(vVF);
    // The capacity allows for the three dividers.
    var oRes = new ArrayList(oPossibleElements.Length + 3);
    for (var i = 0; i < oPossibleElements.Length; i++) {
      // The indices depend on the fixed order in PossibleElements: 5 is ResultsValue, 13 is
      // VocCapt1 and 15 is the first category. With no categories only two dividers appear.
      // Because of the dividers, positions in the returned array do not line up with
      // PossibleElements.
      switch (i) {
      case 5: // 5=ResultsValue
        oRes.Add(msCBO_SEP);
        break;
      case 13: // 13=VocCapt1
        oRes.Add(msCBO_SEP);
        break;
      case 15: // 15=first category
        oRes.Add(msCBO_SEP);
        break;
      }
      oRes.Add(oPossibleElements[i].Caption(vVF, vUI));
    }
    return (string[])oRes.ToArray(typeof(string));
  }

  //--------------------------------------------------------------------------
  private static cPrintCardHeaderElement[] PossibleElements(cVF vVF) {
    // The fixed order of the first 15 entries decides where GetElementsStringArray places its
    // dividers, so reordering them moves the dividers. VocID is not offered here.
    var oRes = new System.Collections.Generic.List<cPrintCardHeaderElement>();
    oRes.Add(new(cPrintCardHeaderElement.nType.VocBaseSort));
    oRes.Add(new(cPrintCardHeaderElement.nType.VocCreated));
    oRes.Add(new(cPrintCardHeaderElement.nType.VocChanged));
    oRes.Add(new(cPrintCardHeaderElement.nType.ExportNum));
    oRes.Add(new(cPrintCardHeaderElement.nType.ExportToday));
    oRes.Add(new(cPrintCardHeaderElement.nType.ResultsValue));
    oRes.Add(new(cPrintCardHeaderElement.nType.ResultsAge));
    oRes.Add(new(cPrintCardHeaderElement.nType.ResultsUnits));
    oRes.Add(new(cPrintCardHeaderElement.nType.ResultsFirstLearned));
    oRes.Add(new(cPrintCardHeaderElement.nType.ResultsLastLearned));
    oRes.Add(new(cPrintCardHeaderElement.nType.TutNextDate));
    oRes.Add(new(cPrintCardHeaderElement.nType.TutBox));
    oRes.Add(new(cPrintCardHeaderElement.nType.UserBook));
    oRes.Add(new(cPrintCardHeaderElement.nType.VocCapt1));
    oRes.Add(new(cPrintCardHeaderElement.nType.VocCapt2));
    // Each category adds two entries, name then reference, in the order of vVF.Cats.
    foreach (var oCat in vVF.Cats) {
      oRes.Add(new(cPrintCardHeaderElement.nType.CatName, oCat.TableName));
      oRes.Add(new(cPrintCardHeaderElement.nType.CatRef, oCat.TableName));
    }
    return [.. oRes];
  }

  //--------------------------------------------------------------------------
  public string FontCaption(cUI vUI) {
    return FontCaption(mfntFont, vUI);
  }

  //--------------------------------------------------------------------------
  public static string FontCaption(Font vfntFont, cUI vUI) {
    // Output is the font name, the size put into the "~1 pt" resource, and then one word for each
    // active style, each preceded by a space, in a fixed order: bold, italic, underline,
    // strikeout.
    var oRes = new StringBuilder();
    oRes.Append(vfntFont.Name);
    // "~1 pt"
    oRes.Append(" " + gV.Tx(vUI.Res(9601, "~1 pt"),
      gV.CultStr(vfntFont.Size, 1)));
    if (vfntFont.Bold) {
      // "fett"
      oRes.Append(" " + vUI.Res(9602, "fett"));
    }
    if (vfntFont.Italic) {
      // "kursiv"
      oRes.Append(" " + vUI.Res(9603, "kursiv"));
    }
    if (vfntFont.Underline) {
      // "unterstrichen"
      oRes.Append(" " + vUI.Res(9604, "unterstrichen"));
    }
    if (vfntFont.Strikeout) {
      // "durchgestrichen"
      oRes.Append(" " + vUI.Res(9605, "durchgestrichen"));
    }
    return oRes.ToString();
  }

  #endregion Static helpers
  //----------------------------------------------------------------------
  #region Public properties

  //----------------------------------------------------------------------
  public enum nPosition {
    TopLeft,
    TopCentre,
    TopRight,
    BottomLeft,
    BottomCentre,
    BottomRight,
  }

  /// <summary>
  /// Chosen at construction. Title uses it to pick the header or footer wording and the alignment
  /// word.
  /// </summary>
  public nPosition mePosition;

  //----------------------------------------------------------------------
  public enum nSide {
    Front,
    Reverse
  }

  public nSide meSide;

  public int miMultiLine;
  public int miMinWidth;
  public Font mfntFont;
  public Color moColor;
  /// <summary>
  /// List order is the print and caption order of the elements.
  /// </summary>
  internal System.Collections.Generic.List<cPrintCardHeaderElement> mElements = [];

  /// <summary>
  /// True only when there are no elements; the font and colour settings are not considered.
  /// </summary>
  internal bool IsEmpty => mElements.Count == 0;

  #endregion Public properties

}

//------------------------------------------------------------------------
internal class cPrintCardHeaderElement {
  //----------------------------------------------------------------------
  #region Constructor

  //--------------------------------------------------------------------------
  internal cPrintCardHeaderElement(cPrintCardHeaderElement vModel) {
    // Copies type, text and table, so the copy can be edited independently of its model.
    meType = vModel.meType;
    msText = vModel.msText;
    msTable = vModel.msTable;
  }

  //--------------------------------------------------------------------------
  internal cPrintCardHeaderElement(nType veType) {
    // Both msText and msTable stay null, which suits the types that carry no extra data.
    meType = veType;
  }

  //--------------------------------------------------------------------------
  internal cPrintCardHeaderElement(nType veType, string vsTableOrText) {
    // The second argument is read by type: for ExportText it is the literal text, for every other
    // type it is a category table name.
    meType = veType;
    if (meType == nType.ExportText) {
      msText = vsTableOrText;
    }
    else {
      msTable = vsTableOrText;
    }
  }

  //----------------------------------------------------------------------
  internal cPrintCardHeaderElement(string vsDataStr, int viFileVersion) {
    // Anything not wrapped in "[" and "]" is literal text.
    if (!(gV.StrBeginsWithB(vsDataStr, msBR1) && gV.StrEndsWithB(vsDataStr, msBR2))) {
      meType = nType.ExportText;
      msText = vsDataStr;
      return;
    }

    try {
      // Trace for "[15:Nouns]": sData is "15:Nouns", the colon is at 2, the type is 15 (CatName)
      // and sRest is "Nouns". Only the first colon splits, so later colons stay in the table name.
      var sData = vsDataStr.Substring(msBR1.Length, vsDataStr.Length - msBR1.Length - msBR2.Length);
      var iColonPos = sData.IndexOf(msCOLON, StringComparison.Ordinal);
      string sRest;
      if (iColonPos < 0) {
        meType = (nType)gV.DataInt(sData);
        sRest = "";
      }
      else {
        meType = (nType)gV.DataInt(sData.Substring(0, iColonPos));
        sRest = sData.Substring(iColonPos + msCOLON.Length);
      }
      switch (meType) {
      case nType.VocID:
        // VocID is kept for file version 40102 and later; older files get VocBaseSort instead.
        if (viFileVersion < 40102) {
          meType = nType.VocBaseSort;
        }
        break;
      case nType.VocBaseSort:
      case nType.VocCreated:
      case nType.VocChanged:
      case nType.ExportNum:
      case nType.ExportToday:
      case nType.UserBook:
      case nType.ResultsValue:
      case nType.ResultsAge:
      case nType.ResultsUnits:
      case nType.ResultsFirstLearned:
      case nType.ResultsLastLearned:
      case nType.TutNextDate:
      case nType.TutBox:
      case nType.VocCapt1:
      case nType.VocCapt2:
        break;
      case nType.CatName:
      case nType.CatRef:
        msTable = sRest;
        break;
      // ToDataStr never writes code 0 in brackets, so it is reported and the whole bracketed input
      // is kept as text.
      case nType.ExportText: {
        gM.UnexpectedCase("");
        msText = vsDataStr;
        break;
      }
      case nType.OLD_VocCapt: {
        // Correct data from before version 40102!:
        gM.AssertTrue(viFileVersion < 40102);
        int iCapt = gV.DataInt(sRest); // old: 1=Capt1, 2=Capt2
        // Converts the old caption code: a rest of "1" gives VocCapt1, and any other value gives
        // VocCapt2.
        meType = iCapt == 1 ? nType.VocCapt1 : nType.VocCapt2;
        break;
      }
      case nType.OLD_SelRef:
      case nType.OLD_SelNum:
      case nType.OLD_SelText:
      case nType.OLD_SelAttr: {
        // Correct data from before version 40102!:
        gM.AssertTrue(viFileVersion < 40102);
        // The four old selection types all become a category reference to the same table.
        meType = nType.CatRef;
        msTable = sRest;
        break;
      }
      default: {
        gM.UnexpectedCase("");
        // Unknown codes keep the whole input as literal text, so it prints as written.
        meType = nType.ExportText;
        msText = vsDataStr;
        break;
      }
      }
    }
    catch {
      // If parsing throws, the whole input becomes literal text, so loading a header does not fail
      // on bad data.
      meType = nType.ExportText;
      msText = vsDataStr;
    }
  }

  #endregion Constructor
  //----------------------------------------------------------------------
  #region UI

  //----------------------------------------------------------------------
  internal string ToDataStr {
    get {
      // Produces the form that the data constructor reads, for example VocCapt1 gives "[22]" and
      // CatRef on table Nouns gives "[20:Nouns]". Text is returned raw, so stored text containing
      // brackets is checked as a code again on load.
      switch (meType) {
      // int data
      case nType.ExportToday:
      case nType.VocID:
      case nType.VocCreated:
      case nType.VocChanged:
      case nType.ExportNum:
      case nType.UserBook:
      case nType.ResultsValue:
      case nType.ResultsAge:
      case nType.ResultsUnits:
      case nType.ResultsFirstLearned:
      case nType.ResultsLastLearned:
      case nType.TutNextDate:
      case nType.TutBox:
      case nType.VocBaseSort:
      case nType.VocCapt1:
      case nType.VocCapt2:
        return msBR1 + gV.DataStr((int)meType) + msBR2;
      case nType.CatName:
      case nType.CatRef:
        return
          msBR1 + gV.DataStr((int)meType) +
          msCOLON + msTable +
          msBR2;
      // string text data:
      case nType.ExportText:
        return msText;
      }
      gM.UnexpectedCase("");
      return "";
    }
  }

  //--------------------------------------------------------------------------
  internal string Caption(cVF vVF, cUI vUI) {
    // Each caption is the field's localized label in brackets, which is what SetElementsCaption
    // compares against. Category labels use the Default context, and the other field labels come
    // from the PrintCard context.
    switch (meType) {
    case nType.VocID:
      return msBR1 + vUI.msIdCaptNoDot + msBR2;
    case nType.VocBaseSort:
      return msBR1 + vUI.msBaseSortCaptNoDot + msBR2;
    case nType.VocCreated:
      return
        msBR1 +
        cVFFieldUI.GetCaption(gM.nFT.VocCreated, cVFFieldUI.nContext.PrintCard, vUI) +
        msBR2;
    case nType.VocChanged:
      return
        msBR1 +
        cVFFieldUI.GetCaption(gM.nFT.VocChanged, cVFFieldUI.nContext.PrintCard, vUI) +
        msBR2;
    case nType.VocCapt1:
    case nType.VocCapt2: {
      // Uses the caption of language 1 or 2 of the file inside the "~1-Stichwörter" resource.
      var iLang = meType == nType.VocCapt1 ? 1 : 2;
      return
        msBR1 +
        // "~1-Stichwörter"
        gV.Tx(vUI.Res(9619, "~1-Stichwörter"), vVF.Lang(iLang).Caption) +
        msBR2;
    }
    case nType.ResultsValue:
      return
        msBR1 +
        cVFFieldUI.GetCaption(gM.nFT.ResultsValue,
          cVFFieldUI.nContext.PrintCard, vUI) +
        msBR2;
    case nType.ResultsAge:
      return
        msBR1 +
        cVFFieldUI.GetCaption(gM.nFT.ResultsAge,
          cVFFieldUI.nContext.PrintCard, vUI) +
        msBR2;
    case nType.ResultsUnits:
      return
        msBR1 +
        cVFFieldUI.GetCaption(gM.nFT.ResultsUnits,
          cVFFieldUI.nContext.PrintCard, vUI) +
        msBR2;
    case nType.ResultsFirstLearned:
      return msBR1 +
             cVFFieldUI.GetCaption(gM.nFT.ResultsFirstLearned,
               cVFFieldUI.nContext.PrintCard, vUI) +
             msBR2;
    case nType.ResultsLastLearned:
      return msBR1 +
             cVFFieldUI.GetCaption(gM.nFT.ResultsLastLearned,
               cVFFieldUI.nContext.PrintCard, vUI) +
             msBR2;
    case nType.TutNextDate:
      return
        msBR1 +
        // "Nächstes Lerndatum"
        vUI.Res(9616, "Nächstes Lerndatum") + msBR2;
    case nType.TutBox:
      return msBR1 +
             cVFFieldUI.GetCaption(gM.nFT.TutBox, cVFFieldUI.nContext.PrintCard, vUI) +
             msBR2;
    case nType.UserBook:
      return
        msBR1 +
        cVFFieldUI.GetCaption(gM.nFT.UserBook, cVFFieldUI.nContext.PrintCard, vUI) +
        msBR2;
    case nType.CatRef:
      return
        msBR1 +
        cVFFieldUI.GetCaption(gM.nFT.CatRef, msTable,
          cVFFieldUI.nContext.Default, vUI) +
        msBR2;
    case nType.CatName:
      return
        msBR1 +
        cVFFieldUI.GetCaption(gM.nFT.CatName, msTable,
          cVFFieldUI.nContext.Default, vUI) +
        msBR2;
    case nType.ExportNum:
      return
        msBR1 +
        cVFFieldUI.GetCaption(gM.nFT.ExportNum,
          cVFFieldUI.nContext.PrintCard, vUI) +
        msBR2;
    case nType.ExportToday:
      return
        msBR1 +
        // "Druckdatum"
        vUI.Res(9606, "Druckdatum") + msBR2;
    case nType.ExportText:
      // Text is returned without brackets, so GetElementsCaption shows it exactly as typed.
      return msText;
    }
    gM.UnexpectedCase("");
    return "";
  }

  #endregion UI
  //----------------------------------------------------------------------
  #region Logic

  //--------------------------------------------------------------------------
  internal bool UsesTrainResults => meType == nType.ResultsValue
                                    || meType == nType.ResultsAge
                                    || meType == nType.ResultsUnits
                                    || meType == nType.ResultsFirstLearned
                                    || meType == nType.ResultsLastLearned;

  //--------------------------------------------------------------------------
  internal bool UsesFilterSorts => meType == nType.UserBook;

  //--------------------------------------------------------------------------
  internal bool UsesTutResults => meType == nType.TutNextDate
                                  || meType == nType.TutBox;

  //--------------------------------------------------------------------------
  // vTrainResult, vTutResult or vFilterSort can be null!
  internal string Value(cVoc vVoc, cAct vAct, cVF vVF, cUI vUI,
    cTrainResult vTrainResult, cTutResult vTutResult,
    cFilterSort vFilterSort, int viNumAdd,
    Training.Sys.cGraphStyle vGraphStyleTut) {
    // Any exception is logged through ErrorMsgDev and prints as "???" instead of stopping the
    // print.
    try {
      var dtDate = DateTime.MinValue;
      switch (meType) {
      case nType.ExportText:
        return msText;
      case nType.ExportToday:
        return gV.CultStr(DateTime.Now.Date, false);
      case nType.VocID:
        return gV.CultStr(vVoc.ID, true);
      case nType.VocBaseSort:
        return gV.CultStr(vVoc.BaseSort1, true);
      case nType.VocCreated:
        dtDate = vVoc.mtCreated;
        // DateTime.MinValue means no date was set and prints as "--.--.--".
        return dtDate == DateTime.MinValue ? "--.--.--" : gV.CultStr(dtDate, false);
      case nType.VocChanged:
        dtDate = vVoc.mtChanged;
        return dtDate == DateTime.MinValue ? "--.--.--" : gV.CultStr(dtDate, false);
      case nType.VocCapt1:
        return vVoc.Caption1;
      case nType.VocCapt2:
        return vVoc.Caption2;
      case nType.ExportNum:
        // Numbering starts at miPrintCardHeaderNum, or 1 when there are no options, and is offset
        // by viNumAdd - 1. For example, a start of 10 with viNumAdd 3 gives 12.
        return gV.CultStr((vAct.mOpt == null ? 1 : vAct.mOpt.miPrintCardHeaderNum)
                          + viNumAdd - 1, true);
      case nType.ResultsValue:
        // Each result type falls back to a default caption from cTrainResult when no result is
        // passed.
        return vTrainResult == null ? cTrainResult.ValueDefaultCaption : vTrainResult.ValueCaption;
      case nType.ResultsAge:
        return vTrainResult == null ? cTrainResult.AgeDefaultCaption : vTrainResult.AgeCaption;
      case nType.ResultsUnits:
        return vTrainResult == null ? cTrainResult.UnitsDefaultCaption : vTrainResult.UnitCountCaption;
      case nType.ResultsFirstLearned:
        return vTrainResult == null ? cTrainResult.FirstLearnedDefaultCaption : vTrainResult.FirstLearnedCaption;
      case nType.ResultsLastLearned:
        return vTrainResult == null ? cTrainResult.LastLearnedDefaultCaption : vTrainResult.LastLearnedCaption;
      case nType.UserBook:
        // With no filter sort the default bookmark flag decides the value. "X" means bookmarked
        // and "-" means not.
        return vFilterSort == null ? cFilterSort.BookmarkDefault ? "X" : "-" : vFilterSort.Bookmark ? "X" : "-";
      case nType.TutNextDate:
        // The date is held as an OLE Automation date. A value of zero or less counts as not set.
        return vTutResult == null || vTutResult.TutNextDate <= 0
          ? "--.--.--"
          : gV.CultStr(DateTime.FromOADate(vTutResult.TutNextDate), false);
      case nType.TutBox:
        return vTutResult == null
          ? cTutResult.TutBoxDefaultCaption
          : vTutResult.GetTutBoxCaption(vGraphStyleTut, vUI);
      case nType.CatName:
        // A category that is no longer in the file prints as "??".
        return vVF.ContainsCat(msTable)
          ? vVoc.CatItemNameList(msTable, true)
          : "??";
      case nType.CatRef:
        return vVF.ContainsCat(msTable)
          ? vVoc.RefTextForDisplayEditAndExport(msTable)
          : "??";
      default: {
        gM.UnexpectedCase("");
        return "";
      }
      }
    }
    catch (Exception e) {
      gM.ErrorMsgDev(e);
      return "???";
    }
  }

  #endregion Logic
  //----------------------------------------------------------------------
  #region Constants

  internal enum nType {
    // Date, int or no data!
    VocID = 2,
    /// <summary>
    /// These numbers are written into saved data strings, so changing a value changes how saved
    /// headers load. Their order in the enum has no effect.
    /// </summary>
    VocBaseSort = 21,
    VocCreated = 3,
    VocChanged = 4,
    VocCapt1 = 22,
    VocCapt2 = 23,
    CatRef = 20,
    CatName = 15,
    UserBook = 6,
    ResultsValue = 7,
    ResultsAge = 8,
    ResultsFirstLearned = 10,
    ResultsLastLearned = 11,
    ResultsUnits = 9,
    TutBox = 13,
    TutNextDate = 12,
    ExportNum = 5,
    ExportToday = 1,

    // Data is a string of characters:
    ExportText = 0,

    // OLD:
    OLD_VocCapt = 14,
    /// <summary>
    /// The OLD_ codes are only read from old files, and the data constructor converts them to
    /// current types.
    /// </summary>
    OLD_SelRef = 16,
    OLD_SelNum = 17,
    OLD_SelText = 18,
    OLD_SelAttr = 19
  }

  #endregion Constants
  //----------------------------------------------------------------------
  #region Public fields

  internal nType meType;

  // Data may contain characters like \n \r ... So never confuse return
  // data in text form with captions!
  internal string msText;
  internal int miLang_OLD;
  internal string msTable;

  #endregion Public fields

  #region Constants

  /// <summary>
  /// The header parsers search for these same bracket characters, and the caption and data forms
  /// both depend on them.
  /// </summary>
  internal const string msBR1 = "[";
  internal const string msBR2 = "]";
  internal const string msCOLON = ":";

  #endregion Constants

}
