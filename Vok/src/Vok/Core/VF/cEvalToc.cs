/*
 * Builds and maintains the result list shown after a training unit, with one row per evaluated
 * entry. Create turns each cAbfEval into a cEvalTocItem with captions, old value and tutor box.
 * Create2 then fills in the unit value, the new overall value and the new tutor box. Sort,
 * CalcTopPos and ToText never move items; they work on the index permutation mjSortedItemInd. The
 * order of calls is Init, then Create, then Create2, because mItems is filled in mAbfEvals order
 * and Create2 pairs the two lists by index. cEvalTocCapt caches caption widths and shortens
 * captions to fit, and cEvalTocColsPos computes the pixel layout of one row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Vok.Core.Lang;
using Vok.Core.UI;
using System.Drawing;
using Vok.Core.Training;
using Vok.Core.Settings;

namespace Vok.Core.VF {

   /// <summary>
   /// Base for the result list; derived classes supply drawing and scrolling through the abstract
   /// members and read the prepared items, colors and layout from here.
   /// </summary>
   public abstract class cEvalToc {
      /// <summary>
      /// Sort criteria; the ones that are not statistics columns have negative values, so none of
      /// them collides with a column criterion.
      /// </summary>
      protected enum nSortCrit {
         ByVocBaseSort = -5, ByVocID = -4,
         ByBook = -3, ByLang2 = -2, ByLang1 = -1, ByMis = 0, ByTime = +1, ByCurValue = +2, ByOldValue = +3, ByNewValue = +4, ByOldAndNewTutBox = +5
      }

      /// <summary>
      /// Statistics columns in display and export order; the values index mbShowStatCol.
      /// </summary>
      protected enum nStatCol { Mis = 0, Time = 1, CurValue = 2, OldValue = 3, NewValue = 4, Tut = 5 };
      protected const int miSTAT_COL_COUNT = 6;

      protected class cIcon { public int mjItem; public cIcon(int vjItem) { mjItem = vjItem; } }

      protected class cTextAndCol { public string msText; public Color moColor; internal cTextAndCol(string vsText, Color voColor) { msText = vsText; moColor = voColor; } }

      /// <summary>
      /// The fields from mFilterOpt to mUI are set by Init and set back to null by Deinit, so
      /// Create, Sort and ToText need an Init first.
      /// </summary>
      protected cWinOptFilterOpt mFilterOpt;
      protected cColors mColors;
      private cAct mAct;
      protected cVF mVF;
      private cAbfEvals mAbfEvals;
      protected cUI mUI;
      private cTocStyles mTocStyles;
      protected cTocStyle mTocStyle;
      /// <summary>
      /// Sum of the row heights of all visible items, as computed by CalcTopPos.
      /// </summary>
      protected int miTotalHeight_Px = 0;
      private int miTutSysBoxCount;

      protected List<cEvalTocItem> mItems = new List<cEvalTocItem>();
      /// <summary>
      /// Display order: position k in the list shows mItems[mjSortedItemInd[k]]. Create fills it
      /// with 0, 1, 2, … and Sort rearranges it.
      /// </summary>
      protected int[] mjSortedItemInd = null;

      protected cTextRenderer mTextRenderer = new cTextRenderer(1, 1);

      /// <summary>
      /// Set only through SetValid and cleared by the constructor and Clear.
      /// </summary>
      protected bool mbIsValid = false;

      protected bool[] mbShowStatCol = new bool[miSTAT_COL_COUNT];

      /// <summary>
      /// Together with mbLastSortDown, this lets a repeated Sort with the same criterion flip the
      /// direction.
      /// </summary>
      private nSortCrit meLastSortCrit;

      private bool mbLastSortDown;

      protected List<cIcon> mIcons = new List<cIcon>();

      protected internal abstract void Invalidate();

      protected internal abstract void RefreshScrollBar();

      protected internal abstract void MoveScrollBarToTop();

      protected internal abstract void Layout();

      protected internal abstract string TimeColumnToolTip { set; }

      protected internal cEvalToc() {
         mIcons.Clear();
         mbIsValid = false;
      }

      internal void Clear() {
         mItems.Clear();
         mbIsValid = false;
      }

      protected internal bool IsEmpty { get { return mItems.Count == 0; } }

      /// <summary>
      /// Keeps the collaborators and builds a private cTocStyle filled from the entry style with
      /// inset 0. Later size changes in Create are written into this private style and not into
      /// vTocStyles.mEntry.
      /// </summary>
      internal void Init(cAct vAct, cVF vVF, cAbfEvals vAbfEvals, cWinOptFilterOpt vFilterOpt, cTocStyles vTocStyles, cColors vColors, cUI vUI) {

         mAct = vAct;
         mVF = vVF;
         mAbfEvals = vAbfEvals;
         mFilterOpt = vFilterOpt;
         mTocStyles = vTocStyles;
         mTocStyle = new cTocStyle(null);
         mTocStyle.CopyFrom(vTocStyles.mEntry);
         mTocStyle.miInset = 0;

         // Starts the used size at the base size; Create later replaces it by the size the filter
         // option asks for.
         mTocStyle.mfSizeUse = mTocStyle.mfSize;

         mColors = vColors;
         mUI = vUI;

      }

      internal void Deinit() {
         mAct = null;
         mVF = null;
         mAbfEvals = null;
         mFilterOpt = null;
         mTocStyles = null;
         mTocStyle = null;
         mColors = null;
         mUI = null;
      }

      /// <summary>
      /// Rebuilds all items from mAbfEvals, one per entry and in the same order, and resets the
      /// display order to the identity. Statistics values that depend on the unit weight stay unset
      /// until Create2 runs. Any exception is caught and passed to gM.ErrorMsgDev, so a failure can
      /// leave the list partly filled.
      /// </summary>
      internal void Create(cHashItems<cTrainResult> vTrainResults, bool vbStatColMis, bool vbStatColTime, bool vbIsTutUnit,
                           int viTutSysBoxCount, cUI vUI) {
         mbShowStatCol[(int)nStatCol.Mis] = vbStatColMis;
         mbShowStatCol[(int)nStatCol.Time] = vbStatColTime;
         // The current, old and new value columns are always shown; only the mistakes, time and
         // tutor columns depend on the arguments.
         mbShowStatCol[(int)nStatCol.CurValue] = true;
         mbShowStatCol[(int)nStatCol.OldValue] = true;
         mbShowStatCol[(int)nStatCol.NewValue] = true;
         mbShowStatCol[(int)nStatCol.Tut] = vbIsTutUnit;
         miTutSysBoxCount = viTutSysBoxCount;
         try {
            mItems = new List<cEvalTocItem>(mAbfEvals.Count);
            mjSortedItemInd = new int[mAbfEvals.Count];

            // The used font size is found by moving along the size list from the base size by
            // twice mhTocStyleSizeAdd. For example, an add of 1 moves two entries up.
            mTocStyle.mfSizeUse = gM.mFontSizes.Size(gM.mFontSizes.IndexOfSize(mTocStyle.mfSize) + 2 * mFilterOpt.mhTocStyleSizeAdd);

            // The font has to be set before the row height is measured from "M", or the height
            // would belong to the previous font.
            mTextRenderer.Font = mTocStyle.mfntText;
            mTocStyle.RefreshHeight(mTextRenderer.Height("M"));

            mItems.Clear();

            for (int i = 0; i < mAbfEvals.Count; i++) {

               cAbfEval AbfEval = mAbfEvals.mAbfEvals[i];
               int iVoc = AbfEval.VocID;
               // Bookmark state is kept per entry ID in the unit's filter sorts.
               cFilterSort FilterSort = mAct.mFilterSorts.ItemOfVocIDOrEmptyItem(iVoc);
               cVoc V = mVF.VocOfID(iVoc);
               // An entry that can no longer be found gets a fresh cTrainResult, so its old value
               // and last learned time come from that empty result.
               cTrainResult TrainResult = V == null ? new cTrainResult() : vTrainResults.ItemOfHashOrEmptyItem(V.Hash);
               cEvalTocItem Item = new cEvalTocItem();
               Item.miVocID = iVoc;
               Item.miVocBaseSort1 = V == null ? 0 : V.BaseSort1;
               Item.miMis = AbfEval.AvgMis_100;
               Item.mfTime_s = AbfEval.AvgTime_s;
               Item.miOldValue = TrainResult.Value;
               // Age is the difference of the gV.IntOfDtm values for now and for the last learned
               // time, passed through gV.MinMaxInt with bounds 0 and 9999.
               Item.miOldAge = gV.MinMaxInt(gV.IntOfDtm(System.DateTime.Now) - gV.IntOfDtm(TrainResult.LastLearned), 0, 9999);
               Item.mbIsLearned = AbfEval.IsLearned;
               // Only learned entries are visible. Hidden items take no height in CalcTopPos and
               // are skipped by ToText.
               Item.mbVisib = AbfEval.IsLearned;
               Item.mbBookmark = FilterSort.Bookmark;
               if (vbIsTutUnit) {
                  cTutResult TutResult = mAct.mTutResults.ItemOfVocIDOrEmptyItem(iVoc);
                  Item.mhOldTutBox = TutResult.TutBox;
                  Item.mhNewTutBox = TutResult.TutBox; // wird bei Create2() überschrieben
               } else {
                  Item.mhOldTutBox = 0;
                  Item.mhNewTutBox = 0;
               }
               mItems.Add(Item);
               // Identity order: before the first Sort, position i shows item i.
               mjSortedItemInd[i] = i;
            }

            // Captions are measured with the renderer that has the font set above. A deleted entry
            // gets the placeholder resource text in both languages.
            if (mVF.VocCount > 0) {
               foreach (cEvalTocItem EvalTocItem in mItems) {
                  cVoc V = mVF.VocOfID(EvalTocItem.miVocID);
                  for (int iL = 1; iL <= 2; iL++) {
                     string sCaptText = V == null ? vUI.Res(10341, "(V+eintrag wurde gelöscht)") : V.Caption(iL);
                     EvalTocItem.mCapt[iL].SetText(sCaptText, mTextRenderer);
                  }
               }
            }

         } catch (Exception Exc) {
            gM.ErrorMsgDev(Exc);
         }
      }

      /// <summary>
      /// Completes the items built by Create with the unit result, the new overall value and the
      /// new tutor box. It relies on mItems[i] belonging to mAbfEvals.mAbfEvals[i], so it does
      /// nothing when there are fewer items than evaluations.
      /// </summary>
      internal void Create2(int viUnitWeight_100) {

         if (IsEmpty) { return; }

         if (mAbfEvals == null || mItems == null || mItems.Count < mAbfEvals.Count) { return; }

         // Weight in hundredths. For example, 50 gives a factor of 0.5 for cTrainResult.NewValue.
         float fWeightFactor = viUnitWeight_100 / 100f;

         for (int iAbfEval = 0; iAbfEval < mAbfEvals.Count; iAbfEval++) {

            cAbfEval AbfEval = mAbfEvals.mAbfEvals[iAbfEval];

            cEvalTocItem OneItem = mItems[iAbfEval];

            int hOldValue = OneItem.miOldValue;
            int hResultValue = AbfEval.mhResult;

            int hNewValue = 0;

            // An unlearned entry keeps its old value. A zero weight also keeps the old value, but
            // passes it through gV.MinMaxInt with bounds 0 and 100.
            if (!OneItem.mbIsLearned) {
               hNewValue = hOldValue;
            } else {
               if (fWeightFactor == 0f) {
                  hNewValue = gV.MinMaxInt(hOldValue, 0, 100);
               } else {
                  hNewValue = cTrainResult.NewValue(hOldValue, hResultValue, fWeightFactor);
               }
            }

            OneItem.miCurValue = hResultValue;
            OneItem.miNewValue = hNewValue;

            // Replaces the provisional tutor box that Create copied from the old box.
            OneItem.mhNewTutBox = AbfEval.mhNewTutBox;
         }


      }

      /// <summary>
      /// Walks the items in display order and gives each one the summed height of the visible items
      /// before it. With height 20 and the items visible, hidden, visible, the tops are 0, 20, 20
      /// and the total is 40.
      /// </summary>
      internal void CalcTopPos() {
         int iSumTop = 0;
         for (int iItem = 0; iItem < mItems.Count; iItem++) {
            int jItem = mjSortedItemInd[iItem];
            mItems[jItem].miTop = iSumTop;
            if (mItems[jItem].mbVisib) {
               iSumTop += mTocStyle.miHeight;
            }
         }
         miTotalHeight_Px = iSumTop;
      }

      internal void SetValid() {
         mbIsValid = true;
      }

      /// <summary>
      /// Sorts the display order by the criterion. Choosing the same criterion again flips the
      /// direction; a new criterion starts ascending. The tops are recomputed afterwards.
      /// </summary>
      protected void Sort(nSortCrit veSortCrit) {
         if (IsEmpty) { return; }

         bool bDescending = false;

         if (veSortCrit == meLastSortCrit) {
            bDescending = !mbLastSortDown;
         } else {
            bDescending = false;
            // Each item remembers its position under the current order. The comparer uses this as
            // a tie-break, so entries that are equal under the new criterion keep their previous
            // relative order. Repeating the criterion does not refresh these positions, so a flip
            // gives the exact reverse.
            for (int iItem = 0; iItem < mItems.Count; iItem++) { // Darf nur bei neuem Sortkrit ausgeführt werden
               mItems[mjSortedItemInd[iItem]].mjLastInd = iItem;
            }
         }

         cCompareInfo oCompareInfo;
         // Only the caption criteria need a culture-aware comparison, built from that language's
         // ISO code.
         if (veSortCrit == nSortCrit.ByLang2) {
            oCompareInfo = new cCompareInfo(mVF.Lang(2).IsoLang);
         } else if (veSortCrit == nSortCrit.ByLang1) {
            oCompareInfo = new cCompareInfo(mVF.Lang(1).IsoLang);
         } else {
            oCompareInfo = null;
         }

         mjSortedItemInd = cSort<cEvalTocItem>.Sort(mjSortedItemInd, 0, mItems, new cCompareByCrit(veSortCrit, bDescending, oCompareInfo), true, null, 0, 100);
         meLastSortCrit = veSortCrit;
         mbLastSortDown = bDescending;

         CalcTopPos();
      }

      /// <summary>
      /// Compares two items by one criterion. Ties fall back to the previous position, and the
      /// whole result is negated for descending order.
      /// </summary>
      private class cCompareByCrit : IComparer<cEvalTocItem> {
         internal nSortCrit meCrit;
         internal cCompareInfo mCompareInfo;
         internal bool mbDescending;

         internal cCompareByCrit(nSortCrit veCrit, bool vbDescending, cCompareInfo vCompareInfo) {
            meCrit = veCrit;
            mbDescending = vbDescending;
            mCompareInfo = vCompareInfo;
         }

         public int Compare(cEvalTocItem x, cEvalTocItem y) {
            // Default result from the earlier position. Any criterion branch below that finds a
            // difference overrides it.
            int Ergebnis = 0;

            if (x.mjLastInd < y.mjLastInd) {
               Ergebnis = -1;
            } else {
               Ergebnis = +1;
            }

            if (meCrit == nSortCrit.ByVocID) {
               if (x.miVocID < y.miVocID) {
                  Ergebnis = -1;
               } else if (x.miVocID > y.miVocID) {
                  Ergebnis = +1;
               }
            } else if (meCrit == nSortCrit.ByVocBaseSort) {
               if (x.miVocBaseSort1 < y.miVocBaseSort1) {
                  Ergebnis = -1;
               } else if (x.miVocBaseSort1 > y.miVocBaseSort1) {
                  Ergebnis = +1;
               }
            } else if (meCrit == nSortCrit.ByBook) {
               // Bookmarked entries come first in ascending order.
               if (x.mbBookmark && !y.mbBookmark) {
                  Ergebnis = -1;
               } else if (y.mbBookmark && !x.mbBookmark) {
                  Ergebnis = +1;
               }
            } else if (meCrit == nSortCrit.ByLang2) {
               // Only a result of -1 or 1 from the culture comparison overrides the tie-break; any
               // other result keeps the previous order.
               switch (mCompareInfo.Compare(x.mCapt[2].FullText(), y.mCapt[2].FullText())) {
                  case -1: Ergebnis = -1; break;
                  case 1: Ergebnis = 1; break;
               }
            } else if (meCrit == nSortCrit.ByLang1) {
               switch (mCompareInfo.Compare(x.mCapt[1].FullText(), y.mCapt[1].FullText())) {
                  case -1: Ergebnis = -1; break;
                  case 1: Ergebnis = 1; break;
               }
            } else if (meCrit == nSortCrit.ByMis) {
               if (x.miMis < y.miMis) {
                  Ergebnis = -1;
               } else if (x.miMis > y.miMis) {
                  Ergebnis = +1;
               }
            } else if (meCrit == nSortCrit.ByTime) {
               if (x.mfTime_s < y.mfTime_s) {
                  Ergebnis = -1;
               } else if (x.mfTime_s > y.mfTime_s) {
                  Ergebnis = +1;
               }
            } else if (meCrit == nSortCrit.ByCurValue) {
               if (x.miCurValue < y.miCurValue) {
                  Ergebnis = -1;
               } else if (x.miCurValue > y.miCurValue) {
                  Ergebnis = +1;
               }
            } else if (meCrit == nSortCrit.ByOldValue) {
               if (x.miOldValue < y.miOldValue) {
                  Ergebnis = -1;
               } else if (x.miOldValue > y.miOldValue) {
                  Ergebnis = +1;
               }
            } else if (meCrit == nSortCrit.ByNewValue) {
               if (x.miNewValue < y.miNewValue) {
                  Ergebnis = -1;
               } else if (x.miNewValue > y.miNewValue) {
                  Ergebnis = +1;
               }
            } else if (meCrit == nSortCrit.ByOldAndNewTutBox) {
               // Sorted by the old box first and, when those are equal, by the new box.
               if (x.mhOldTutBox < y.mhOldTutBox) {
                  Ergebnis = -1;
               } else if (x.mhOldTutBox > y.mhOldTutBox) {
                  Ergebnis = +1;
               } else if (x.mhNewTutBox < y.mhNewTutBox) {
                  Ergebnis = -1;
               } else if (x.mhNewTutBox > y.mhNewTutBox) {
                  Ergebnis = +1;
               }
            }

            if (mbDescending) { Ergebnis = -Ergebnis; }

            return Ergebnis;
         }
      }

      /// <summary>
      /// Counts the enabled statistics columns. After Create this is between 3 and 6, because three
      /// value columns are always on.
      /// </summary>
      protected int VisibleColsCount {
         get {
            int iCounter = 0;
            for (int iCol = 0; iCol < miSTAT_COL_COUNT; iCol++) {
               if (mbShowStatCol[iCol]) { iCounter++; }
            }
            return iCounter;
         }
      }

      /// <summary>
      /// Marks every caption's cut length as stale, so the next CalcCutLen measures again for the
      /// new width.
      /// </summary>
      protected void InvalidateWidths() {
         foreach (cEvalTocItem TocItem in mItems) {
            TocItem.mCapt[1].WidthChanged();
            TocItem.mCapt[2].WidthChanged();
         }
      }

      /// <summary>
      /// Gives the cell text and color for one statistics column. vsEMPTY fills cells that have no
      /// value, and vsPERCENT is appended to numeric cells. Color stays default for time, mistakes
      /// and empty cells.
      /// </summary>
      protected cTextAndCol TextAndColorOfItem(cEvalTocItem vItem, nStatCol veStatCol, string vsEMPTY, string vsPERCENT) {
         if (veStatCol == nStatCol.Time) {
            return new cTextAndCol(vItem.mbIsLearned ? gV.CultStr(vItem.mfTime_s, 1, true, true) : vsEMPTY, default(Color));
         }

         // Mistakes and the current value exist only for entries learned in this unit; old and new
         // value are shown for all entries.
         if (veStatCol == nStatCol.Mis || veStatCol == nStatCol.CurValue) {
            if (!vItem.mbIsLearned) {
               return new cTextAndCol(vsEMPTY, default(Color));
            }
         }

         int iValue = 0;
         switch (veStatCol) {
            case nStatCol.Mis: iValue = vItem.miMis; break;
            case nStatCol.CurValue: iValue = vItem.miCurValue; break;
            case nStatCol.OldValue: iValue = vItem.miOldValue; break;
            case nStatCol.NewValue: iValue = vItem.miNewValue; break;
            default: break;
         }

         // A value of 0 in the old or new value column is shown as empty, not as 0.
         if (iValue == 0 && (veStatCol == nStatCol.OldValue || veStatCol == nStatCol.NewValue)) {
            return new cTextAndCol(vsEMPTY, default(Color));
         }

         Color oColor = new Color();
         if (veStatCol == nStatCol.Tut) {
            int hOldTutBox = vItem.mhOldTutBox;
            int hNewTutBox = vItem.mhNewTutBox;
            if (hNewTutBox == -1) {
               return new cTextAndCol(vsEMPTY, oColor);
            } else {
               // An old box of 0 counts as box 1 when compared. For example, with 5 system boxes:
               // old 0 and new 1 is unchanged (Result_3), old 3 and new 2 is a drop (Result_5),
               // old 3 and new 6 is above the box count (Result_1), and old 3 and new 4 is a plain
               // rise (Result_2).
               int hOldCorrectedTutBox = hOldTutBox == 0 ? 1 : hOldTutBox;
               if (hOldCorrectedTutBox > hNewTutBox) { oColor = mColors.Col(cColors.nType.Result_5); }
               else if (hOldCorrectedTutBox < hNewTutBox) {
                  if (hNewTutBox > miTutSysBoxCount) { oColor = mColors.Col(cColors.nType.Result_1); }
                  else { oColor = mColors.Col(cColors.nType.Result_2); }
               } else { oColor = mColors.Col(cColors.nType.Result_3); }
               return new cTextAndCol(ShowColTextTutBox(hOldTutBox) + " -> " + ShowColTextTutBox(hNewTutBox), oColor);
            }
         } else {
            switch (veStatCol) {
               // Only the three value columns are colored, using the filter's color scale.
               case nStatCol.CurValue: case nStatCol.OldValue: case nStatCol.NewValue: oColor = mTocStyles.ColorOfVal(iValue, mFilterOpt.hFiltColorScale, mColors); break;
               default: break;
            }
            return new cTextAndCol(gV.CultStr(iValue) + vsPERCENT, oColor);
         }
      }

      /// <summary>
      /// Box 0 and boxes above miTutSysBoxCount are shown as resource texts; every other box is
      /// shown as its number.
      /// </summary>
      private string ShowColTextTutBox(int viTutBox) {
         if (viTutBox == 0) {
            return mUI.Res(1195, "V{{orrat}}");
         }
         if (viTutBox > miTutSysBoxCount) {
            return mUI.Res(1196, "G{{elernt}}");
         }
         return gV.CultStr(viTutBox);
      }

      /// <summary>
      /// Writes a tab-separated table: one header line, then one line per visible item in display
      /// order. Returns the number of item lines written.
      /// </summary>
      internal int ToText(StringBuilder vsbText, string vsDate) {
         int iCounter = 0;

         // The same gV.Confirm(false) check guards the header cell and each row's date cell, so
         // the columns stay aligned.
         if (gV.Confirm(false)) {
            vsbText.Append(mUI.Res(9798, "Beginn der Lektion")); vsbText.Append('\t');
         }
         vsbText.Append(mUI.msBaseSortCaptDot);
         vsbText.Append("\t" + mUI.Res(9799, "Lesezeichen"));
         vsbText.Append("\t" + mVF.Lang(1).Caption);
         vsbText.Append("\t" + mVF.Lang(2).Caption);
         int iCol = 0;

         // Header cells follow the same column order and flags as the row cells below.
         for (iCol = 0; iCol < miSTAT_COL_COUNT; iCol++) {
            if (mbShowStatCol[iCol]) {
               string sColText = null;
               switch ((nStatCol)iCol) {
                  case nStatCol.Mis: sColText = mUI.Res(9800, "Fehler in Prozent"); break;
                  case nStatCol.Time: sColText = mUI.Res(9801, "Zeit in Sekunden"); break;
                  case nStatCol.CurValue: sColText = mUI.Res(9802, "Lektionswertung (0-100)"); break;
                  case nStatCol.OldValue: sColText = mUI.Res(9803, "Alte Wertung (0-100)"); break;
                  case nStatCol.NewValue: sColText = mUI.Res(9804, "Gesamtwertung (0-100)"); break;
                  case nStatCol.Tut: sColText = mUI.Res(9805, "Fläche im Tutorsystem"); break;
                  default: gM.UnexpectedCase(); sColText = ""; break;
               }
               vsbText.Append("\t" + sColText);
            }
         }
         vsbText.AppendLine();

         for (int iItem = 0; iItem < mItems.Count; iItem++) {
            cEvalTocItem Item = mItems[mjSortedItemInd[iItem]];
            if (Item.mbVisib) {

               iCounter++;
               if (gV.Confirm(false)) {
                  vsbText.Append(vsDate); vsbText.Append('\t');
               }
               vsbText.Append(gV.DataStr(Item.miVocBaseSort1));
               vsbText.Append('\t');
               if (Item.mbBookmark) {
                  vsbText.Append("x");
               }
               for (int iL = 1; iL <= 2; iL++) {
                  vsbText.Append("\t" + Item.mCapt[iL].FullText());
               }

               for (iCol = 0; iCol < miSTAT_COL_COUNT; iCol++) {
                  if (mbShowStatCol[iCol]) {
                     // Empty strings are passed for vsEMPTY and vsPERCENT, so missing values
                     // become blank cells and numbers carry no percent sign.
                     vsbText.Append(string.Concat("\t", TextAndColorOfItem(Item, (nStatCol)iCol, "", "").msText));
                  }
               }

               vsbText.AppendLine();
            }
         }

         return iCounter;
      }

      /// <summary>
      /// Flips the stored bookmark for the entry and copies the result into the item, so the list
      /// matches the stored state without a rebuild.
      /// </summary>
      protected void ToggleBookmark(cEvalTocItem vItem) {
         cFilterSort FilterSort = mAct.mFilterSorts.ItemOfVocID(vItem.miVocID, true);
         FilterSort.Bookmark = !FilterSort.Bookmark;
         vItem.mbBookmark = FilterSort.Bookmark;
      }

   }

   /// <summary>
   /// One row of the result list. Its statistics fields are filled by Create and Create2, and its
   /// layout fields by CalcTopPos and the derived drawing code.
   /// </summary>
   public class cEvalTocItem {
      public int miVocID;
      public int miVocBaseSort1;
      /// <summary>
      /// Indexed by language number 1 or 2; slot 0 is never filled.
      /// </summary>
      public cEvalTocCapt[] mCapt = new cEvalTocCapt[3];
      public bool mbBookmark;
      internal int miMis;
      internal float mfTime_s;
      internal int miCurValue;
      internal int miOldValue;
      internal int miNewValue;
      internal int miOldAge;
      internal bool mbIsLearned;
      internal short mhOldTutBox;
      internal short mhNewTutBox;
      public bool mbVisib;
      public int miTop;
      public int miCurX, miCurY;
      /// <summary>
      /// The item's position in the order that was current when the present sort criterion was
      /// first chosen; it is used as the sort tie-break.
      /// </summary>
      internal int mjLastInd;

      internal cEvalTocItem() {
         mCapt[1] = new cEvalTocCapt();
         mCapt[2] = new cEvalTocCapt();
      }
   }

   /// <summary>
   /// One caption, with its full width cached and the number of leading characters that fit. A cut
   /// length of -1 means it still has to be computed.
   /// </summary>
   public class cEvalTocCapt {

      private string msText = null;

      private int miCaptWidth;
      private int miCutLen;

      /// <summary>
      /// Computes once, after each SetText or WidthChanged, how many leading characters fit into
      /// viCaptWidth_px with vsAndSoOn appended. Later calls return at once until the cache is
      /// reset.
      /// </summary>
      public void CalcCutLen(cTextRenderer vTextRenderer, int viCaptWidth_px, string vsAndSoOn) {
         if (miCutLen >= 0) { return; }
         if (string.IsNullOrEmpty(msText)) { miCutLen = 0; return; }

         if (miCaptWidth <= viCaptWidth_px) {
            miCutLen = msText.Length; return;
         }

         string sText = msText;
         // Width that has to be removed from the end. For example, a full width of 200, an ending
         // of 10 and room for 150 give 60.
         int iWantedWidth = miCaptWidth + vTextRenderer.Width(vsAndSoOn) - viCaptWidth_px;
         int iAPos = 0;
         int iAWidth = 0;
         int iBPos = sText.Length; int iBWidth = miCaptWidth;

         // If even the whole text is narrower than the width to remove, no character fits, and
         // only the ending would be shown.
         if (iBWidth < iWantedWidth) {
            miCutLen = 0; return;
         }

         // Interpolation search over the length of the removed suffix. A is always a suffix
         // narrower than the target and B one at least as wide. Each step guesses a length in
         // proportion to the width still missing and keeps it strictly between A and B.
         do {
            int iC = iAPos + gV.DivRound((iBPos - iAPos) * (iWantedWidth - iAWidth), iBWidth - iAWidth);
            iC = gV.MinMaxInt(iC, iAPos + 1, iBPos - 1);

            int iWC = vTextRenderer.Width(sText.Substring(sText.Length - iC, iC));
            if (iWC < iWantedWidth) {
               iAPos = iC; iAWidth = iWC;
            } else if (iWC > iWantedWidth) {
               iBPos = iC; iBWidth = iWC;
            } else if (iWC == iWantedWidth) {
               iBPos = iC; iBWidth = iWC;
               break;
            }
         } while (Math.Abs(iBPos - iAPos) > 1);

         // The shortest suffix found that is wide enough is removed, so the kept prefix plus the
         // ending fits.
         miCutLen = sText.Length - iBPos;
      }


      internal string FullText() {
         if (!string.IsNullOrEmpty(msText)) {
            return msText;
         } else {
            return "";
         }
      }

      /// <summary>
      /// Returns the prefix plus the ending when the caption is shortened, otherwise the full text.
      /// It expects CalcCutLen to have run since the last reset.
      /// </summary>
      public string Text(string vsAndSoOn) {
         if (string.IsNullOrEmpty(msText)) {
            return "";
         }

         if (miCutLen < msText.Length) {
            return msText.Substring(0, miCutLen) + vsAndSoOn;
         } else {
            return msText;
         }

      }

      /// <summary>
      /// Returns the full text only when the caption is shown shortened, and an empty string
      /// otherwise.
      /// </summary>
      public string ToolTipText() {
         //kann nur aktiv werden, wenn gekürzt wird
         if (!string.IsNullOrEmpty(msText) && miCutLen < msText.Length) {
            return msText;
         } else {
            return "";
         }
      }

      internal void SetText(string vsText, cTextRenderer vTextRenderer) {
         // A caption without content shows "-----". Its width is measured with the renderer's
         // current font, and the cut length is marked stale.
         msText = gV.StrHasContent(vsText) ? vsText : "-----";
         miCaptWidth = vTextRenderer.Width(msText);
         miCutLen = -1;
      }

      internal void WidthChanged() {
         miCutLen = -1;
      }

   }

   /// <summary>
   /// Horizontal pixel layout of one row: entry ID, bookmark, statistics columns and the two
   /// captions side by side.
   /// </summary>
   public class cEvalTocColsPos {
      internal int miInset_px;
      public int miCaptWidth_Px;
      public int miColsLeft_Px;
      internal int miColsRight_Px;

      public int miDirWidth_Px;
      internal int miDirLeft_Px;

      public int miBookLeft_Px;
      public int miBookWidth_Px;

      public int miVocIDLeft_Px;
      public int miVocIDWidth_Px;

      public const int miCAPT_GAP_PX = 10;
      internal const int miTEXT_OFFSET_PX = 5;

      public int miColWidth_Px = cOS.Pix(45);

      /// <summary>
      /// The entry ID and the bookmark always sit at the left. With inset 0, the ID starts at 0 and
      /// the bookmark at 45. With statistics left, the columns follow the bookmark and the captions
      /// fill the rest up to the client width. Otherwise the captions start at 66 and the columns
      /// end flush with the right edge.
      /// </summary>
      public cEvalTocColsPos(int viNCols, int viInset_px, int viPicClientWidth, cWinOptFilterOpt vWinOptFilterOpt) {

         miInset_px = viInset_px;

         miVocIDLeft_Px = viInset_px;
         miVocIDWidth_Px = 40;

         miBookLeft_Px = miVocIDLeft_Px + miVocIDWidth_Px + miTEXT_OFFSET_PX;
         miBookWidth_Px = 16;

         if (vWinOptFilterOpt.mbStatsLeft) {
            miColsLeft_Px = miBookLeft_Px + miBookWidth_Px + miTEXT_OFFSET_PX;
            miDirLeft_Px = miColsLeft_Px + viNCols * miColWidth_Px + miTEXT_OFFSET_PX;
            miDirWidth_Px = viPicClientWidth - miDirLeft_Px;
            miColsRight_Px = miDirLeft_Px - miTEXT_OFFSET_PX;
         } else {
            miColsLeft_Px = viPicClientWidth - viNCols * miColWidth_Px;
            miDirLeft_Px = miBookLeft_Px + miBookWidth_Px + miTEXT_OFFSET_PX;
            miDirWidth_Px = miColsLeft_Px - miTEXT_OFFSET_PX - miDirLeft_Px;
            miColsRight_Px = viPicClientWidth - miTEXT_OFFSET_PX;
         }

         // The caption area, minus inset, offset and the gap between the languages, is passed to
         // gV.HalfFloor, because two captions share it.
         miCaptWidth_Px = gV.HalfFloor(miDirWidth_Px - viInset_px - miTEXT_OFFSET_PX - miCAPT_GAP_PX);
      }

      public int LangLeft_px(int viLang) {
         if (viLang == 1) {
            return Lang1Left_px();
         } else {
            return Lang2Left_px();
         }
      }
      public int Lang1Left_px() {
         return miDirLeft_Px + miInset_px + miTEXT_OFFSET_PX;
      }
      public int Lang2Left_px() {
         // The second caption starts one caption width plus the gap to the right of the first.
         return miDirLeft_Px + miInset_px + miTEXT_OFFSET_PX + miCaptWidth_Px + miCAPT_GAP_PX;
      }

      /// <summary>
      /// Centers an element of width viIColWidth inside column viJCol, counting from the left edge
      /// of the columns.
      /// </summary>
      public int ColumnLeft_px(int viJCol, int viIColWidth) {
         return miColsLeft_Px + viJCol * miColWidth_Px + gV.HalfFloor(miColWidth_Px) - gV.HalfFloor(viIColWidth);
      }
   }
}
