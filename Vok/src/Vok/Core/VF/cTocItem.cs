#pragma warning disable 108		//  Das Schlüsselwort "new" fehlt. Der Member verbirgt einen übernommenen Member."
#pragma warning disable 1591	//  Fehlender Kommentar für XML-Tag "summary"

using System;
using System.Drawing;
using System.Collections.Generic;  // Wir benutzen die Liste aus Collections.Generic als List

using Vok.Core.UI;
using Vok.Core.Settings;

using gIO = Vok.Core.gIO;
using gM = Vok.Core.gM;
using gV = Vok.Core.gV;

// Toc
// TocField

namespace Vok.Core.VF {
  public class cTocItem {
    internal enum nGroupType { None = 0, Group10 = 1, Group = 2 }
    public enum nSelectionType { NoEntry = -1, None = 0, All = 1, Part = 2 }

    public string msName;                       //  enthält nur einen Teil von msText
    public int mjLevel;
    internal cTocField.nType[] meFieldTypeOfLevel;
    //  der folgende Teil wird nur bei den VocItems, nicht bei den TocItems verwendet
    public bool mbEndOfTree;                   //  no trianlges. Beim Lernen keine mehr
    public cDirItem mDirTocItem;

    internal int miSelectionCount;             //  Anzahl der angeklickten Vokabeln
    public nSelectionType meSelectionType;    //  Keine, alle markiert oder einige markiert (wird intern nach jedem Filtern/Markieren/Anklicken berechnet)
    internal int miSumEntry;                   //	Anzahl der Vokabeln
    internal int miSumLearned;                 //	Anzahl der Vokabeln, die nicht mehr neu sind
    internal int miSumSmiley;                  //  Anzahl der Smileys
    internal int miSumAge;                     //  Aufsummiertes Alter der Lektionen
    internal int miSumUnit;                    //  Aufsummierter Stoffmengenfaktor der Vokabeln

    //  Output-Parameter
    public bool mbVisible;                 //  wegen Filter oder weil vorheriges Item geschlossen ist
    public bool mbOpen;                    //  +/-
    public int miTotalItemY;               //  abhängig von Schriftgröße
    public int miCurItemY;                 //  je nach der Größe der Flagge kann die Zeile entsprechend größer sein
    public int miTextX;                    //  abhängig vom Level
    public int miCurTextY;                 //  abhängig von Schriftgröße
    public int miNameWidth_px;             //  für mehrzeilige Darstellung der Lektionen; -1 wenn noch nicht besimmt
    private int miNameCutLen1;             //  für mehrzeilige Darstellung der Lektionen (Dir); -1 wenn noch nicht besimmt
    private int miNameCutLen2;             //  für mehrzeilige Darstellung der Lektionen (Dir); -1 wenn noch nicht besimmt

    internal int[] miFieldID = new int[4];
    public List<cEntry> mEntries = new List<cEntry>();

    //  für TocItems und VocItems

    internal cTocItem() {
      msName = "";
      mjLevel = -1;
      meFieldTypeOfLevel = (new cTocField.nType[0]);
      mDirTocItem = null;
      Init();
    }
    internal cTocItem(string vsName, int vjLevel, cTocField.nType[] veFieldTypeOfLevel) {
      msName = vsName;
      mjLevel = vjLevel;
      mDirTocItem = null;
      meFieldTypeOfLevel = veFieldTypeOfLevel;
      Init();
    }
    internal cTocItem(string vsName, int vjLevel, cDirItem vFileTocItem, bool vbOpen = false) {
      msName = vsName;
      mjLevel = vjLevel;
      mDirTocItem = vFileTocItem;
      // One field type slot per level from 0 up to this item's level.
      meFieldTypeOfLevel = (new cTocField.nType[mjLevel + 1]);
      Init();
      mbOpen = vbOpen;
    }
    private void Init() {
      ClearStat();
      ClearEntries();
      ClearFieldID();
    }

    public bool HasEntries {  //  TocItem hat Entries
      get {
        return mEntries.Count > 0;
      }
    }
    public int EntryCount {  //  TocItem hat Entries
      get {
        return mEntries.Count;
      }
    }

    //  für die Liste der Lernlektionen/Prüfungsgruppen
    internal void SelectAll(bool vbSelect) {  //  wird im Lernen nicht verwendet (nur im Tree)
      foreach (cEntry x in mEntries) {
        x.mbSelected = vbSelect;
      }
      // Keeps the count in step without a recount loop.
      miSelectionCount = (vbSelect ? mEntries.Count : 0);
    }
    internal void CountSelection_UNUSED() {
      miSelectionCount = 0;
      foreach (cEntry x in mEntries) {
        if (x.mbSelected) {
          miSelectionCount++;
        }
      }
    }

    //  Umbruchindex (-->cUI.mCurTxtLine)
    internal void ClearWidth() {
      miNameWidth_px = -1;
      foreach (cEntry xTextPresentation in mEntries) {
        xTextPresentation.ClearWidth();
      }
    }
    public void ClearCutLen() {
      miNameCutLen1 = -1;
      miNameCutLen2 = -1;
      foreach (cEntry x in mEntries) {
        x.ClearCutLen();
      }
    }

    //  TocItem- und VocItem-Members
    internal void ClearStat() {
      miSumEntry = 0;
      miSumLearned = 0;
      miSumSmiley = 0;
      miSumAge = 0;
      miSumUnit = 0;
    }
    internal void AddStat(cTocItem vTocItem) {
      miSumEntry    += vTocItem.miSumEntry;
      miSumLearned  += vTocItem.miSumLearned;
      miSumSmiley   += vTocItem.miSumSmiley;
      miSumAge      += vTocItem.miSumAge;
      miSumUnit     += vTocItem.miSumUnit;
    }

    internal void AddStat(int viEntryValue, int viEntryAge, int viEntryUnitCount) {
      ++ miSumEntry;
      miSumLearned  += (viEntryValue > 0 ? 1 : 0);
      miSumSmiley   += viEntryValue;
      miSumAge      += viEntryAge;
      miSumUnit     += viEntryUnitCount;
    }

    //  nur für VocItem-Fälle
    internal void ClearEntries() {
      mEntries.Clear();
    }

    internal void ClearFieldID() {
      for (int i = 0; i < 4; i++) {
        miFieldID[i] = 0;
      }
    }

    /// <summary>
    /// The entry list is taken over by reference, not copied, so later changes on the extract show
    /// here too.
    /// </summary>
    internal void CopyFrom(cTocExtract vExtract) {
      miSumEntry    = vExtract.miSumEntry;
      miSumLearned  = vExtract.miSumLearned;
      miSumSmiley   = vExtract.miSumSmiley;
      miSumAge      = vExtract.miSumAge;
      miSumUnit     = vExtract.miSumUnit;
      mEntries      = vExtract.mEntries;
      for (int i = 0; i < 4; i++) {
        miFieldID[i] = vExtract.miFieldID[i];
      }
    }

    /// <summary>
    /// True if every entry was selected in the tutorial, False if none was (also for no entries),
    /// UseDefault if mixed; stops at the first difference.
    /// </summary>
    internal gV.nTriState VocsAreSelectedInTut(cAct vAct) {
      gV.nTriState xSel = gV.nTriState.False;
      bool bFirst = true;
      foreach (cEntry x in mEntries) {  //  aus cStat (speziell wegen cAct)
        cTutResult xTutResult = null;
        if (vAct.mTutResults != null) {
          xTutResult = vAct.mTutResults.ItemOfVocID(x.miVocID, false);
        }
        gV.nTriState xSel1 = (xTutResult != null && xTutResult.IsNewOrOut == false ? gV.nTriState.True : gV.nTriState.False);
        if (bFirst) {
          xSel = xSel1;
          bFirst = false;
          continue;
        } else if (xSel != xSel1) {
          xSel = gV.nTriState.UseDefault;
          break;
        }
      }
      return xSel;
    }

    internal void Dispose() {
      //  "mystery" VocItems bleiben in allen cSortStyles, daher hier keine Entsorgung
    }

    //  -----  für das Aussehen in der Toc  -----

    //  für TocText

    public cTextAndColor Text(cSession vSession, cToc.nStatsCol veCol, cTocStyles vTocStyles) {   //  nur verwendet, wenn das Item kein kind hat (bei DirItems immer Empty)
      cWinOptFilterOpt xOpt = vSession.mWinOpt.mFilterOpt;
      string sText = null;                                    //  "" bedeutet keine Anzeige
      Color xColor = moCOLOR_EMPTY;                           //  nullable types are not supported
      switch (veCol) {
        case cToc.nStatsCol.VocCount:
          sText = gV.CultStr(miSumEntry, true);  //  Anzahl der (nichtleeren) Zellen
          xColor = moCOLOR_EMPTY;
          break;
        case cToc.nStatsCol.LearnedCount:
          if (miSumEntry == 0) {
            return mTEXT_AND_COLOR_EMPTY;
          }
          // Percent rounded down. Example: 7 learned of 9 gives 700/9 = 77.
          int iVal = gV.DivFloor(miSumLearned * 100, miSumEntry);
          sText = gV.CultStr(Math.Abs(miSumLearned));
          xColor = vTocStyles.ColorOfVal(iVal, xOpt.mhColorScale, vSession.mColors);
          break;
        case cToc.nStatsCol.LearnedPerc:
          if (miSumEntry == 0) {
            return mTEXT_AND_COLOR_EMPTY;
          }
          int iVal1 = gV.DivFloor(miSumLearned * 100, miSumEntry);
          sText = gV.CultStr(iVal1) + "%";
          xColor = vTocStyles.ColorOfVal(iVal1, xOpt.mhColorScale, vSession.mColors);
          break;
        case cToc.nStatsCol.UnitCount:
          // Also guards the divisor: with ValFromLearned it divides by miSumLearned, otherwise by
          // miSumEntry, which is at least miSumLearned.
          if (miSumLearned <= 0) {
            return mTEXT_AND_COLOR_EMPTY;
          }
          int iDivVal = ValFromLearned(vSession, xOpt) ? miSumLearned : miSumEntry;
          double fMeanUnitCount = miSumUnit / (double)iDivVal;
          // Rounds halves up, 2.5 to 3, instead of the default banker's rounding to 2.
          fMeanUnitCount = Math.Round(fMeanUnitCount, MidpointRounding.AwayFromZero);
          sText = gV.CultStr(fMeanUnitCount, 0, false, false).Trim();  //  mbGroupChar klein - "0,0" - Mehrzahl der Verwendung
          xColor = vTocStyles.ColorOfUnitCount(fMeanUnitCount, xOpt.mhColorScale, vSession.mColors);
          break;
        case cToc.nStatsCol.Value:
          if (miSumLearned <= 0) {
            return mTEXT_AND_COLOR_EMPTY;
          }
          int iDivVal1 = ValFromLearned(vSession, xOpt) ? miSumLearned : miSumEntry;
          int iVal2 = gV.DivFloor(miSumSmiley, iDivVal1);
          sText = gV.CultStr(iVal2) + "%";
          xColor = vTocStyles.ColorOfVal(iVal2, xOpt.mhColorScale, vSession.mColors);
          break;
        case cToc.nStatsCol.Age:   //  LastLearned
          if (miSumLearned == 0) {
            return mTEXT_AND_COLOR_EMPTY;
          }
          // Average age over learned entries only, clamped to 0..9999. Example: ages 10 and 21
          // over 2 learned gives 15.
          int iLastLearned = gV.DivFloor(miSumAge, miSumLearned);
          iLastLearned = gV.MinMaxInt(iLastLearned, 0, 9999);
          sText = gV.CultStr(iLastLearned);
          xColor = vTocStyles.ColorOfDate(iLastLearned, xOpt.mhColorScale, vSession.mColors);
          break;
        default:
          return mTEXT_AND_COLOR_EMPTY;
      }
      return new cTextAndColor(sText, xColor);
    }
    /// <summary>
    /// Averages use only learned entries when the option is set and a learned column is shown.
    /// </summary>
    private bool ValFromLearned(cSession vSession, cWinOptFilterOpt vOpt) {
      if (vOpt.mbValFromLearned == false) {
        return false;
      }
      if (vSession.mShow.Filter_StatCol(cToc.nStatsCol.LearnedCount)) {
        return true;
      }
      if (vSession.mShow.Filter_StatCol(cToc.nStatsCol.LearnedPerc)) {
        return true;
      }
      return false;
    }

    public static cTextAndColor Text(
      cToc.nStatsCol veCol, int vjEntry, cTrainResult xTrainResult, cWinOptFilterOpt vOpt, cTocStyles vTocStyles,
      int viCreationDate,
      cColors vColors
    ) {   //  nur verwendet, wenn das Item kein kind hat (bei DirItems immer Empty)
      Color xColor = moCOLOR_EMPTY;                            //  nullable types are not supported
      string sText = null;                                     //  "" bedeutet keine Anzeige
      bool bLearned = (xTrainResult.Value > 0);

      switch (veCol) {
        case cToc.nStatsCol.VocCount:
          sText = "";
          break;
        case cToc.nStatsCol.LearnedCount:
          sText = (bLearned ? "+" : "-");
          break;
        case cToc.nStatsCol.LearnedPerc:
          sText = (bLearned ? "+" : "-");          //  Anzahl der Zellen mit positivem Smiley
          break;
        case cToc.nStatsCol.UnitCount:
          int iUnitCount = gV.MinMaxInt(xTrainResult.UnitCount, 0, 999);
          if (iUnitCount > 0) {
            double fVal = iUnitCount;
            xColor = vTocStyles.ColorOfUnitCount(fVal, vOpt.mhColorScale, vColors);
            sText = gV.CultStr(fVal, 0, false, false).Trim();  //  mbGroupChar klein - "0,0" - Mehrzahl der Verwendung
          } else {
            sText = msSTAT_EMPTY;         //  Irgendwie noch nicht wirklich sinnvoller Default-Wert
          }
          break;
        case cToc.nStatsCol.Value:
          if (bLearned) {
            int iVal = xTrainResult.Value;
            xColor = vTocStyles.ColorOfVal(iVal, vOpt.mhColorScale, vColors);
            sText = gV.CultStr(iVal) + "%";         //  "[0-100]%"
          }else {
            sText = msSTAT_EMPTY;
          }
          break;
        case cToc.nStatsCol.Age:   //  LastLearned
          if (bLearned) {
            int iLastLearned = -1;
            // A null date stays at -1 and is then clamped to 0, showing as age 0.
            if (gV.SngOfDtm(xTrainResult.LastLearned) != 0) {  //  dtmNull - von Value weg wegen Zeitanzeige
              iLastLearned = viCreationDate - gV.IntOfDtm(xTrainResult.LastLearned.Date);
            }
            iLastLearned = gV.MinMaxInt(iLastLearned, 0, 9999);
            xColor = vTocStyles.ColorOfDate(iLastLearned, vOpt.mhColorScale, vColors);
            sText = gV.CultStr(iLastLearned);
          }else {
            sText = msSTAT_EMPTY;
          }
          break;
        default:
          sText = "";
          break;
      }
      return new cTextAndColor(sText, xColor);
    }
    private static Color moCOLOR_EMPTY = Color.Empty;
    /// <summary>
    /// msSTAT_EMPTY is a const, so it is already set when this static field is initialized.
    /// </summary>
    private static cTextAndColor mTEXT_AND_COLOR_EMPTY = new cTextAndColor(msSTAT_EMPTY, moCOLOR_EMPTY);
    private const string msSTAT_EMPTY = "--";
    /// <summary>
    /// nicht generisch. Es handelt sich nur um eine list of struct
    /// </summary>
    public class cTextAndColor {
      public string msText;
      public System.Drawing.Color moBack;

      internal cTextAndColor(string vsText, System.Drawing.Color voBack) {
        msText = vsText;
        moBack = voBack;
      }

      /// <summary>
      /// Color.Empty is the "no colour" marker because a nullable Color is not used.
      /// </summary>
      public bool HasBackColor {
        get {
          return moBack != moCOLOR_EMPTY;
        }
      }
    }

    //  -----  für die vorgerenderte Kohlenzeile in der Toc  -----

    #region Cut

    public class cEntry {
      public int miVocID;
      public long mlHash;

      /// <summary>
      /// Widths and cut lengths are short to keep many entries small; -1 means not yet measured.
      /// </summary>
      internal short mhLang1Width_px;
      internal short mhLang2Width_px;
      internal short mhLang1CutLen;
      internal short mhLang2CutLen;

      //  für Tocs der selektierten Lernlektionen
      internal bool mbSelected;             //  mit Shift, ShiftCtrl oder Space ausgewählt

      internal cEntry(int viVocID, long vlHash) {
        miVocID = viVocID;
        mlHash = vlHash;
      }

      internal void ClearWidth() {
        mhLang1Width_px = -1;
        mhLang2Width_px = -1;
      }
      internal void ClearCutLen() {
        mhLang1CutLen = -1;
        mhLang2CutLen = -1;
      }
    }

    /// <summary>
    /// Returns cut lengths for line 1 and 2 in slots 1 and 2, slot 0 stays 0. A cached cut is
    /// returned directly; VocItems only cache line 1.
    /// </summary>
    public int[] CalcCutLen(string vsCurText, int vjEntry, int viCurLang, int viDirWidth_px, int viCurInset_px, int viTextOffset_px, int viFlagWidth, int viAddWidth, string vsAndSoOn, cTextRenderer vTextRenderer, cVF vVF, cToc vParentToc) {  //  Index des Curtextes
      int[] rjCutLen = new int[3];
      cEntry xEntry = (vjEntry < 0 ? null : mEntries[vjEntry]);       //  null wenn Dir
      if (xEntry == null) {  //  Dir
        rjCutLen[1] = miNameCutLen1;
        rjCutLen[2] = miNameCutLen2;
      } else if (viCurLang == 1) {
        rjCutLen[1] = xEntry.mhLang1CutLen;
        rjCutLen[2] = -1;
      } else {
        rjCutLen[1] = xEntry.mhLang2CutLen;
        rjCutLen[2] = -1;
      }
      if (rjCutLen[1] >= 0) {
        return rjCutLen;
      }

      int nLinesOfCurText = 0;
      int viCurTextWidth_px = 0;
      if (xEntry == null) {    //  Dir
        // Only names in a Dir toc may wrap to a second line.
        nLinesOfCurText = (vParentToc.Type == cToc.nType.Dir ? 2 : 1);  //  Verzeichnisnamen dürfen immer nur 1-zeilig sein
        if (miNameWidth_px == -1) {    //  nur einmal berechnen
          miNameWidth_px = vTextRenderer.Width(vsCurText);
        }
        viCurTextWidth_px = miNameWidth_px;
      } else {                    //  VocItem
        nLinesOfCurText = 1;
        if (viCurLang == 1) {
          if (xEntry.mhLang1Width_px == -1) {
            xEntry.mhLang1Width_px = (short) gV.MinMaxInt(vTextRenderer.Width(vsCurText), 0, 32767);
          }
          viCurTextWidth_px = xEntry.mhLang1Width_px;
        } else {
          if (xEntry.mhLang2Width_px == -1) {
            xEntry.mhLang2Width_px = (short) gV.MinMaxInt(vTextRenderer.Width(vsCurText), 0, 32767);
          }
          viCurTextWidth_px =  xEntry.mhLang2Width_px;
        }
      }

      //  (1a)  Maximalbreite für die erste Zeile festlegen (nMaxWidth und nTextWidth ohne/mit Therm!)
      //  (1b)  bei mehrzeiligen Einträgen für die maximale Breite für die dritte und höchstens nichtbeschränkte Zeilen
      //        ggf. die Tiefe des restlichen Strings ermitteln und Breite berechnen, wobei der Rest max. zweizeilig sein darf

      string sCurLine = vsCurText;
      for (int jLines = 1; jLines <= nLinesOfCurText; jLines++) {    //  (1b)  nur beim ersten Durchlauf
        // Positive result is the overflow in pixels past the available width; zero or less means
        // the whole text is cut.
        int viCurLineWidth_px = viCurInset_px + cTocShowStyle.DirFilesExtraLineInset(jLines) + viAddWidth + viCurTextWidth_px + viFlagWidth - viDirWidth_px;
        if (viCurLineWidth_px <= 0) {  //  Einrückung - Breite rechts: der Abstand is bereits überschritten - die gesamte Zeile wird gecuttet
          rjCutLen[jLines] = vsCurText.Length;
          break;
        } else {
          if (jLines == nLinesOfCurText) {
            // The last line also needs room for the continuation marker.
            viCurLineWidth_px += vTextRenderer.Width(vsAndSoOn);
          }
          if (viCurTextWidth_px < viCurLineWidth_px) {
            rjCutLen[jLines] = 0;  //  noch keine Cutveranlassung
            break;
          }

          rjCutLen[jLines] = CalcCutLen(vsCurText, viCurTextWidth_px, sCurLine, viCurLineWidth_px, vTextRenderer);
          if (jLines >= nLinesOfCurText) {
            break;
          }
          if (rjCutLen[jLines] > 0) {  //  bei Mehrzeilern ggf. den letzten Teil eines vorhandenen Trenners (Blank oder Doppelpunkt) beim Schnitt mit einbeziehen
            int jCutOfs = rjCutLen[jLines];              //  Cutveranlassung einbeziehen
            // Near the end of the text one character is stepped back before looking for a
            // separator.
            if (jCutOfs > 1 && jCutOfs >= vsCurText.Length - 1) {
              --jCutOfs;  //  innerhalb Klammern (met Rang) ganz bis zur Grenze (nach 1. Blank) abschneiden
            }
            gV.cInstrResult xMatchInstrRev = gV.FirstInstrRev(vsCurText, cToc.msFILE_DIR_MULTILINE_SEP_CHARS, jCutOfs - 1);
            // Snap to just after a separator only if it lies at or after the previous line's cut,
            // so the cut never moves back.
            if (xMatchInstrRev.mkStart >= rjCutLen[jLines - 1]) {
              rjCutLen[jLines] = xMatchInstrRev.mkStart + 1;
            }
          }
          // The next line continues after the cut and is measured again.
          sCurLine = vsCurText.Substring(rjCutLen[jLines]);
          viCurTextWidth_px = vTextRenderer.Width(sCurLine);
        }
      }

      //  den "reinen" Cut-Wert im Entry speichern (ohne Berücksichtigung, dass jede Zeile des Eintrags unterschiedlich breit sein kann)
      if (xEntry == null) {  //  Dir
        // Dir names cache both lines; entries store line 1 only, clamped to fit a short.
        miNameCutLen1 = rjCutLen[1];
        miNameCutLen2 = rjCutLen[2];
      } else if (viCurLang == 1) {
        xEntry.mhLang1CutLen = (short) gV.MinMaxInt(rjCutLen[1], 0, 32767);
      } else {
        xEntry.mhLang2CutLen = (short) gV.MinMaxInt(rjCutLen[1], 0, 32767);
      }

      return rjCutLen;
    }
    //  nur im Fall mehrzeiliger Dirs und VocItems verwendet
    public static int CalcCutLen(string vsCurText, int viCurTextWidth, string vsCurLine, int viPixAim_px, cTextRenderer vTextRenderer) {
      //  Vorbedingung: viPixAim_px muß (nichtleere) Zeile passen
      int jCharLo = 0;
      int viCurLineLo = 0;
      int jCharHi = vsCurLine.Length;
      int viCurLineHi = viCurTextWidth;
      //  gegeneinander iterieren
      do {
        int jCharP = jCharLo + gV.DivRound((jCharHi - jCharLo) * (viPixAim_px - viCurLineLo), viCurLineHi - viCurLineLo);
        // Keeps the probe strictly inside the range so each round narrows it.
        jCharP = gV.MinMaxInt(jCharP, jCharLo + 1, jCharHi - 1);
        int p = vTextRenderer.Width(vsCurLine.Substring(vsCurLine.Length - jCharP, jCharP));
        if (p < viPixAim_px) {  //  Hinung muß nach rechts gehen
          jCharLo = jCharP;
          viCurLineLo = p;
        } else if (p > viPixAim_px) {   //  viVal < viPixAim_px  -  Richtung geht nach links
          jCharHi = jCharP;
          viCurLineHi = p;
        } else if (p == viPixAim_px) {
          jCharHi = jCharP;
          viCurLineHi = p;
          break;
        }
      } while (Math.Abs(jCharHi - jCharLo) > 1);
      // Converted to a cut position counted from the start of the full text.
      return vsCurText.Length - jCharHi;
    }

    #endregion Cut
  }
}
