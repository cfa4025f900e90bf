/*
 * Holds an ordered list of vocabulary entries, each kept as a VocID, a position in the file's base
 * order and a hash, and builds it from a cVF. The list can be built from the whole file, from
 * filter flags, from cAbfs or from cross abfs, then narrowed by count or bookmark through Limit or
 * reordered by one of several sort methods. Sort builds one key column per sort field, indexed by
 * each item's pre-sort position, plus a VocID-to-position map that cCompareByUser uses to compare
 * field by field. The single-key sorts fill arrays indexed by VocID and pass them to small
 * comparers that break ties by base index. Every VocID-indexed array is sized MaxVocID + 1, so
 * item IDs must be non-negative.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vok.Core.Access;
using Vok.Core.VF;
using Vok.Core.Training;
using Vok.Core.Lang;
using gM = Vok.Core.gM;
using gV = Vok.Core.gV;
using Vok.Core.Training.Puzzle;

namespace Vok.Core.VF
{
  /// <summary>
  /// The order of mItems is the selection's order; the build methods replace the list and the sort
  /// and limit methods reorder or shorten it in place.
  /// </summary>
  public class cSelection
  {
   /// <summary>
   /// Stores copies of three values taken from a cVoc, so a later change to that entry's index or
   /// hash shows here only after the item is rebuilt.
   /// </summary>
   internal class cItem
   {
    /// <summary>
    /// Key for filter-sort and tut-result lookups, and the index into every VocID-indexed array
    /// that the sorts build.
    /// </summary>
    internal int    miVocID;
    /// <summary>
    /// Position in the file's base order; SortByBaseSort compares it, and every comparer uses it to
    /// break ties.
    /// </summary>
    internal int    mjVocIndex;
    /// <summary>
    /// Key for train-result lookups (ItemOfHash), which go by hash and not by VocID.
    /// </summary>
    internal long   mlHash;
    internal cItem(cVoc vVoc)
    {
     miVocID = vVoc.ID;
     mjVocIndex = vVoc.IndexInVocs;
     mlHash = vVoc.Hash;
    }
    internal cItem(int viVocID, int vjVocIndex, long vlHash)
    {
     miVocID = viVocID;
     mjVocIndex = vjVocIndex;
     mlHash = vlHash;
    }
    /// <summary>
    /// Used by CopyFrom and Add(cItem), so two selections never share cItem objects and changing
    /// one leaves the other as it was.
    /// </summary>
    internal cItem(cSelection.cItem vModel)
    {
     miVocID = vModel.miVocID;
     mjVocIndex = vModel.mjVocIndex;
     mlHash = vModel.mlHash;
    }
   }

   /// <summary>
   /// Consumed by Limit. All and Unknown match no case there, so for them only the final base-order
   /// sort is applied.
   /// </summary>
   public enum nLimitMode { Unknown = -1, All = 0, First = 1, Last = 2, Random = 3, ValueMin = 4, ValueMax = 5, LearnDateMin = 6, LearnDateMax = 7, BookmarkOn = 8, BookmarkOff = 9 }

   /// <summary>
   /// Serves GetFromVF as both input and output: the hash tables say which entries to leave out,
   /// and miEntriesOmitted reports how many were.
   /// </summary>
   internal class cRestriction
   {
    internal cVFHashTables mRestrictSelection;
    internal int   miEntriesOmitted;
    internal cRestriction(cVFHashTables vRestrictSelection) { mRestrictSelection = vRestrictSelection; miEntriesOmitted = 0; }
   }

   public string msCaption;
   /// <summary>
   /// Several methods replace this list with a new instance, so a reference held from outside can
   /// go stale after a call.
   /// </summary>
   internal List<cItem>	mItems = new List<cItem>();

   public cSelection() { }
   internal cSelection(cVF vVF) { GetFromVF(vVF, null); }

   /// <summary>
   /// Clear leaves the caption as an empty string, while Dispose sets it to null.
   /// </summary>
   internal void Clear() { mItems.Clear(); msCaption = ""; }
   internal void Dispose() { mItems.Clear(); msCaption = null; }
   /// <summary>
   /// Builds new cItem copies with the capacity preset to the source's count, and takes the
   /// source's caption as well.
   /// </summary>
   internal void CopyFrom(cSelection vSource) { mItems.Clear(); mItems = new List<cItem>(vSource.Count); foreach (cItem Item in vSource.mItems) mItems.Add(new cItem(Item)); msCaption = vSource.msCaption; }
   public bool IsEmpty { get { return mItems.Count == 0; } }
   internal int Count { get { return mItems.Count; } }
   internal bool IsValidItemIndex(int vjIndex) { return (vjIndex >= 0) && (vjIndex < mItems.Count); }
   internal bool ContainsVocID(int viVocID) { return IndexOfVocID(viVocID) >= 0; }
   /// <summary>
   /// Linear scan that returns the first match, so Remove and ContainsVocID see only the first of
   /// any repeated VocID.
   /// </summary>
   internal int IndexOfVocID(int viVocID) { for (int j = 0; j < mItems.Count; j++) if (mItems[j].miVocID == viVocID) return j; return -1; }

   /// <summary>
   /// Returns 0 for an empty list. The sorts size their VocID arrays as MaxVocID + 1; for example,
   /// IDs {3, 7} give arrays of length 8.
   /// </summary>
   internal int MaxVocID
   {
    get
    {
     int iMax = 0;
     foreach (cItem Item in mItems) iMax = Math.Max(iMax, Item.miVocID);
     return iMax;
    }
   }

   /// <summary>
   /// Keeps file order. An entry with no filter-sort record is left out in the same way as one
   /// whose Filter flag is false.
   /// </summary>
   internal void GetFromFilter(cVF vVF, cAct vAct)
   {
    mItems.Clear();
    foreach (cVoc Voc in vVF.Vocs)
    {
     cFilterSort FS = vAct.mFilterSorts.ItemOfVocID(Voc.ID, false);
     if ((FS != null) && FS.Filter) mItems.Add(new cSelection.cItem(Voc.ID, Voc.IndexInVocs, Voc.Hash));
    }
   }

   private void RefreshHash_UNUSED(cVF vVF)
   {
    foreach (cItem Item in mItems)
    {
     cVoc Voc = vVF.VocOfID(Item.miVocID);
     Item.mlHash = (Voc ==null) ? 0 : Voc.Hash;
    }
   }

   /// <summary>
   /// Takes every entry in file order unless a restriction is given. In that case an entry is
   /// skipped and counted when the first hash-table item for its hash is protected; only that first
   /// item is checked.
   /// </summary>
   internal void GetFromVF(cVF vVF, cRestriction vRestriction = null)
   {
    mItems.Clear();
    mItems = new List<cItem>(vVF.VocCount);
    // Reset here so the count reflects only this call and never adds to the count from an earlier
    // call.
    if (vRestriction != null) vRestriction.miEntriesOmitted = 0; // Initial value
    foreach (cVoc Voc in vVF.Vocs)
    {
     long lHash = Voc.Hash;
     if ((vRestriction != null) && (vRestriction.mRestrictSelection != null))
     {
      cVFHashTableItem HashTableItem = vRestriction.mRestrictSelection.FirstItem(lHash);
      if ((HashTableItem != null) && HashTableItem.IsProtected)
      {
       vRestriction.miEntriesOmitted += 1;
       continue;
      }
     }
     mItems.Add(new cSelection.cItem(Voc.ID, Voc.IndexInVocs, lHash));
    }
   }

   /// <summary>
   /// Works in two passes. The first collects the distinct VocIDs above 0 from the 1-based mAbf
   /// array, which also sizes the list; the second walks the file, so the result is in file order.
   /// For example, abf VocIDs 5, 0, 5, 9 give the set {5, 9} and a capacity of 2.
   /// </summary>
   internal void GetFromAbfs(cVF vVF, cAbfs vAbfs)
   {
    int iCountForList = 0;
    Dictionary<int, bool> VocIDsContained = new Dictionary<int, bool>(vAbfs.Count);
    for (int jAbf = 1; jAbf <= vAbfs.Count; jAbf++)
    {
     int iVocID = vAbfs.mAbf[jAbf].miVocID;
     if ((iVocID > 0) && (!VocIDsContained.ContainsKey(iVocID)))
     {
      VocIDsContained.Add(iVocID, true);
      iCountForList++;
     }
    }
    mItems.Clear();
    mItems = new List<cItem>(iCountForList);
    foreach (cVoc Voc in vVF.Vocs)
      if (VocIDsContained.ContainsKey(Voc.ID))
       this.Add(Voc);
   }

   /// <summary>
   /// Unlike GetFromAbfs, this keeps the order of the cross abfs and does not drop repeated VocIDs.
   /// It takes only the cross abfs used in the field, and a VocID with no entry is asserted against
   /// and then skipped.
   /// </summary>
   internal void GetFromCAbfs(cVF vVF, cCrossAbfs vCAbfs)
   {
    mItems.Clear();
    for (int jCAbf = 1; jCAbf <= vCAbfs.Count; jCAbf++)
    {
     cCrossAbf CAbf = vCAbfs.mCAbf[jCAbf];
     if (CAbf.IsUsedInField)
     {
      cVoc Voc = vVF.VocOfID(CAbf.miVocID);
      gM.AssertTrue(Voc != null);
      if (Voc != null) this.Add(Voc);
     }
    }
   }


   internal void GetAndSort_UNUSED(cVF vVF, cAct vAct, cHashItems<cTrainResult> vTrainResults, bool vbAllVocs, cVFFieldList vSortList, cUI vUI)
   {
    if (vbAllVocs) GetFromVF(vVF);
    else GetFromFilter(vVF, vAct);
    Sort(vVF, vAct, vTrainResults, vSortList, vUI);
   }

   /// <summary>
   /// Returns true for zero or one item, and equal neighbours pass in either direction.
   /// </summary>
   private bool IsSortedByVocID(bool vbDesc)
   {
    if (vbDesc)
    {
     for (int j = 0; j+1 < mItems.Count; j++)
      if (mItems[j].miVocID < mItems[j+1].miVocID) return false;
    }
    else
    {
     for (int j = 0; j+1 < mItems.Count; j++)
      if (mItems[j].miVocID > mItems[j+1].miVocID) return false;
    }
    return true;
   }

   /// <summary>
   /// Same test as IsSortedByVocID, applied to the base-order index.
   /// </summary>
   private bool IsSortedByBaseSort(bool vbDesc)
   {
    if (vbDesc)
    {
     for (int j = 0; j+1 < mItems.Count; j++)
      if (mItems[j].mjVocIndex < mItems[j+1].mjVocIndex) return false;
    }
    else
    {
     for (int j = 0; j+1 < mItems.Count; j++)
      if (mItems[j].mjVocIndex > mItems[j+1].mjVocIndex) return false;
    }
    return true;
   }

   /// <summary>
   /// Multi-field sort driven by vSortList. It returns early when there are fewer than two items,
   /// when no field resolves, or when an ascending base-order or VocID sort is already satisfied.
   /// Otherwise it shows an hourglass cursor, fills the key columns, and sorts with cCompareByUser.
   /// Errors are reported through ErrorMsgDev and not rethrown.
   /// </summary>
   internal void Sort(cVF vVF, cAct vAct, cHashItems<cTrainResult> vTrainResults, cVFFieldList vSortList, cUI vUI, bool vbSetSortToResults = false)
   {
    // A value of -1 means the cursor was not pushed, so the finally block skips restoring it on
    // the early returns.
    int iCountBefore = -1;
    if (mItems.Count <= 1) return;
    try
    {
     cSortFields sSortFields = new cSortFields();
     sSortFields.FromList(vSortList, vVF, vUI);
     if (sSortFields.FieldCount == 0) return;
     // This shortcut applies only to ascending order, because the check is made with false.
     if (sSortFields.IsAscendingBaseSortOrder && IsSortedByBaseSort(false)) return;
     if (sSortFields.IsAscendingVocIDOrder && IsSortedByVocID(false)) return;
     iCountBefore = gM.OS.CursorToStack();
     gM.OS.CursorSetHourglass();
     // One key column per sort field, added in field order. The fill loop below relies on that
     // order to pair columns with fields by index.
     List<cSortValues> SortValues = new List<cSortValues>(sSortFields.mFields.Count);
     int iMaxVocID = MaxVocID, jVocID;
     // Slots for VocIDs 1 to iMaxVocID start at -1. Slot 0 keeps the array default of 0 because
     // the fill starts at 1.
     int[] jiVocOfVocID = new int[iMaxVocID + 1];
     for (int ijVocID = 1; ijVocID <= iMaxVocID; ijVocID++) jiVocOfVocID[ijVocID] = -1;
     // Picks a key type per field: int or float columns for numeric and date fields, string
     // columns compared by the language of side 1 or side 2, a number-aware string column for
     // CatRef, and a string column in the current culture for anything else.
     foreach (cVFFieldUI SortField in sSortFields.mFields)
     {
      switch (SortField.FieldType)
      {
       case gM.nFT.ResultsUnits:
       case gM.nFT.TutPos:
       case gM.nFT.TutBox:
       case gM.nFT.UserBook:
       case gM.nFT.ResultsValue:
       case gM.nFT.VocID:
       case gM.nFT.UserFilter:
       case gM.nFT.UserSort:
       case gM.nFT.VocBaseSort:
        SortValues.Add(new cSortValuesInt(mItems.Count, SortField.Descending));
        break;
       case gM.nFT.TutNextDate:
       case gM.nFT.RandomFix:
       case gM.nFT.RandomVar:
       case gM.nFT.ResultsLastLearned:
       case gM.nFT.ResultsFirstLearned:
       case gM.nFT.ResultsAge:
       case gM.nFT.VocCreated:
       case gM.nFT.VocChanged:
        SortValues.Add(new cSortValuesFloat(mItems.Count, SortField.Descending));
        break;
       case gM.nFT.OLD_SelRef:
       case gM.nFT.OLD_SelNum:
       case gM.nFT.OLD_SelText:
       case gM.nFT.OLD_SelAttr:
        gM.UnexpectedCase();
        break;
       case gM.nFT.VocEntry1:
       case gM.nFT.VocCapt1:
        SortValues.Add(new cSortValuesString(mItems.Count, SortField.Descending, new cCompareInfo(vVF.Lang(1).IsoLang)));
        break;
       case gM.nFT.VocEntry2:
       case gM.nFT.VocCapt2:
        SortValues.Add(new cSortValuesString(mItems.Count, SortField.Descending, new cCompareInfo(vVF.Lang(2).IsoLang)));
        break;
       case gM.nFT.CatRef:
        SortValues.Add(new cSortValuesStringWithNumbers(mItems.Count, SortField.Descending, new cCompareInfo(System.Globalization.CultureInfo.CurrentCulture.LCID)));
        break;
       default:
        SortValues.Add(new cSortValuesString(mItems.Count, SortField.Descending, new cCompareInfo(System.Globalization.CultureInfo.CurrentCulture.LCID)));
        break;
      }
     }
     // These flags limit the per-item lookups to the records that the chosen fields actually read.
     bool bUserField = false;
     bool bTrainResultField = false;
     bool bTutResultField = false;
     foreach (cVFFieldUI SortField in sSortFields.mFields)
     {
      switch (SortField.FieldType)
      {
       case gM.nFT.UserBook:
       case gM.nFT.UserFilter:
       case gM.nFT.UserSort:
        bUserField = true;
        break;
       case gM.nFT.ResultsUnits:
       case gM.nFT.ResultsValue:
       case gM.nFT.ResultsLastLearned:
       case gM.nFT.ResultsFirstLearned:
       case gM.nFT.ResultsAge:
        bTrainResultField = true;
        break;
       case gM.nFT.TutNextDate:
       case gM.nFT.TutPos:
       case gM.nFT.TutBox:
        // Stays false when there are no tut results, so TutResult remains null and the tut cases
        // below fall back to the cTutResult defaults.
        bTutResultField = (vAct.mTutResults != null);
        break;
      }
     }
     // Current time as a float from SngOfDtm, rounded down, for the ResultsAge keys.
     float fNowAsFloat = (float)Math.Floor(gV.SngOfDtm(DateTime.Now));
     for (int j = 0; j < mItems.Count; j++)
     {
      cItem Item = mItems[j];
      // The sort keys are stored at the item's position before sorting, and this map lets the
      // comparer find them by VocID after the sort has moved items. After the sort, vbSetSortToResults
      // refills it with post-sort positions and writes those out.
      jiVocOfVocID[Item.miVocID] = j;
      // Get the values for that Voc
      cVoc Voc = vVF.VocOfID(Item.miVocID);
      // When no entry matches the VocID, this item's slots keep their defaults (0, or null for
      // strings).
      if (Voc != null)
      {
       // The per-field cases below read FS and TrainResult without null checks, so they rely on
       // these OrEmptyItem lookups whenever their flag is set.
       cFilterSort FS = bUserField ? vAct.mFilterSorts.ItemOfVocIDOrEmptyItem(Item.miVocID) : null; // need FilterSort
       cTrainResult TrainResult = bTrainResultField ? vTrainResults.ItemOfHashOrEmptyItem(Item.mlHash) : null; // need TrainResult
       cTutResult TutResult = bTutResultField ? vAct.mTutResults.ItemOfVocIDOrEmptyItem(Item.miVocID) : null; // need TutResult
       int jSortValue = 0;
       foreach (cVFFieldUI SortField in sSortFields.mFields)
       {
        // Advances the column index in step with the fields, matching the order in which the
        // columns were created.
        cSortValues SortValues_j = SortValues[jSortValue]; jSortValue += 1;
        switch (SortField.FieldType)
        {
         case gM.nFT.VocCapt1: ((cSortValuesString)SortValues_j).msValues[j] = Voc.Caption(1); break;
         case gM.nFT.VocCapt2: ((cSortValuesString)SortValues_j).msValues[j] = Voc.Caption(2); break;
         case gM.nFT.VocID: ((cSortValuesInt)SortValues_j).miValues[j] = Voc.ID; break;
         case gM.nFT.VocBaseSort: ((cSortValuesInt)SortValues_j).miValues[j] = Voc.IndexInVocs; break;
         case gM.nFT.VocCreated: ((cSortValuesFloat)SortValues_j).mfValues[j] = gV.SngOfDtm(Voc.mtCreated); break;
         case gM.nFT.VocChanged: ((cSortValuesFloat)SortValues_j).mfValues[j] = gV.SngOfDtm(Voc.mtChanged); break;
         case gM.nFT.CatRef: ((cSortValuesStringWithNumbers)SortValues_j).msValues[j] = Voc.RefTextInternal(SortField.CatTableName); break;
         case gM.nFT.CatName: ((cSortValuesString)SortValues_j).msValues[j] = Voc.CatItemNameList(SortField.CatTableName); break;
         // RandomVar draws a new value on each sort, while RandomFix seeds System.Random with the
         // VocID, so an entry gets the same key every time.
         case gM.nFT.RandomVar: ((cSortValuesFloat)SortValues_j).mfValues[j] = gV.RndSng(0f, 1f); break;
         case gM.nFT.RandomFix:
          {
           Random rndFix = new Random(Item.miVocID);
           ((cSortValuesFloat)SortValues_j).mfValues[j] = (float)rndFix.NextDouble();
           break;
          }
         case gM.nFT.UserFilter: ((cSortValuesInt)SortValues_j).miValues[j] = FS.Filter ? 1 : 0; break;
         case gM.nFT.UserSort: ((cSortValuesInt)SortValues_j).miValues[j] = FS.Sort; break;
         case gM.nFT.UserBook: ((cSortValuesInt)SortValues_j).miValues[j] = FS.Bookmark ? 1 : 0; break;
         case gM.nFT.ResultsValue: ((cSortValuesInt)SortValues_j).miValues[j] = TrainResult.Value; break;
         case gM.nFT.ResultsFirstLearned: ((cSortValuesFloat)SortValues_j).mfValues[j] = gV.SngOfDtm((gV.Confirm(true)) ? TrainResult.FirstLearned.Date : TrainResult.FirstLearned); break;
         case gM.nFT.ResultsLastLearned: ((cSortValuesFloat)SortValues_j).mfValues[j] = gV.SngOfDtm((gV.Confirm(true)) ? TrainResult.LastLearned.Date : TrainResult.LastLearned); break;
         // Age is the current float minus the last-learned float; for example, 100 minus 97 gives
         // 3. A value of 0 or less means never learned and gives float.MaxValue, so those entries
         // rank as the oldest.
         case gM.nFT.ResultsAge:
          {
           float fDblLastLearned = gV.SngOfDtm((gV.Confirm(true)) ? TrainResult.LastLearned.Date : TrainResult.LastLearned);
           ((cSortValuesFloat)SortValues_j).mfValues[j] = (fDblLastLearned > 0.0) ? fNowAsFloat - fDblLastLearned : float.MaxValue;
           break;
          }
         case gM.nFT.ResultsUnits: ((cSortValuesInt)SortValues_j).miValues[j] = TrainResult.UnitCount; break;
         case gM.nFT.TutBox: ((cSortValuesInt)SortValues_j).miValues[j] = (TutResult == null) ? cTutResult.TutBoxDefault : TutResult.TutBox; break;
         case gM.nFT.TutPos: ((cSortValuesInt)SortValues_j).miValues[j] = (TutResult == null) ? cTutResult.TutPosDefault : TutResult.TutPos; break;
         case gM.nFT.TutNextDate: ((cSortValuesFloat)SortValues_j).mfValues[j] = (TutResult == null) ? cTutResult.TutNextDateDefault : TutResult.TutNextDate; break;
         default: gM.UnexpectedCase(); break;
        }
       }
      }
     }
     // Must run after all values are filled and before comparing, because the number-aware column
     // rewrites its strings here.
     foreach (cSortValues SortValues_j in SortValues) SortValues_j.InitDone();
     cCompareByUser CompareByUser = new cCompareByUser(SortValues, jiVocOfVocID);
     cSort<cItem>.Sort(mItems, CompareByUser);
     // Writes each entry's new position into its filter-sort record, creating records as needed,
     // for every entry in the file and not only the selected ones.
     if (vbSetSortToResults)
     {
       for (int jPos = 0; jPos < mItems.Count; jPos++) jiVocOfVocID[mItems[jPos].miVocID] = jPos;
       foreach (cVoc voc in vVF.Vocs)
       {
         jVocID = voc.ID;
         // Each entry gets its post-sort position from jiVocOfVocID. Entries not in the selection
         // keep -1 from the initial fill, and IDs above iMaxVocID also get -1. Slot 0 stays 0
         // because the fill starts at 1.
         vAct.mFilterSorts.ItemOfVocID(jVocID, true).Sort = jVocID <= iMaxVocID ? jiVocOfVocID[jVocID] : -1;
       }
     }
     foreach (cSortValues SortValues_j in SortValues) SortValues_j.Dispose();
     jiVocOfVocID = null; // Free memory for faster GC
     return;
    }
    catch (Exception Exc)
    {
     // The exception is swallowed after reporting, so the caller cannot tell whether the sort
     // finished.
     gM.ErrorMsgDev(Exc);
    }
    finally
    {
     if (iCountBefore >= 0) gM.OS.CursorFromStack(iCountBefore);
    }
   }

   /// <summary>
   /// Each Add overload stores a new cItem, so later changes to the argument do not reach this
   /// list.
   /// </summary>
   internal void Add(cVoc vVoc) { mItems.Add(new cSelection.cItem(vVoc)); }
   internal void Add(cItem vModel) { mItems.Add(new cSelection.cItem(vModel)); }
   internal void Add(int viVocID, int viVocIndex, long vlHash) { mItems.Add(new cSelection.cItem(viVocID, viVocIndex, vlHash)); }

   /// <summary>
   /// Any index outside 0 to Count - 1, including Count itself, appends at the end.
   /// </summary>
   internal void Insert(int vjInsertAt, cVoc vVoc)
   {
    if (IsValidItemIndex(vjInsertAt)) mItems.Insert(vjInsertAt, new cItem(vVoc));
    else Add(vVoc);
   }

   internal bool Remove(int viVocID)
   {
    int j = IndexOfVocID(viVocID);
    if (j < 0) return false;
    mItems.RemoveAt(j);
    return true;
   }

   /// <summary>
   /// Both the source block and the target block must lie fully within the current list. The target
   /// index counts positions after the block is removed. For example, A B C D E with MoveItems(0,
   /// 2, 3) removes A B to leave C D E, then inserts at 3, giving C D E A B.
   /// </summary>
   internal bool MoveItems(int vjStartItem, int viItemCount, int vjNewStartItem)
   {
    if (vjStartItem == vjNewStartItem) return false;
    if (!IsValidItemIndex(vjStartItem) || !IsValidItemIndex(vjStartItem + viItemCount - 1)) return false;
    if (!IsValidItemIndex(vjNewStartItem) || !IsValidItemIndex(vjNewStartItem + viItemCount - 1)) return false;
    List<cItem> MovedItems = mItems.GetRange(vjStartItem, viItemCount);
    mItems.RemoveRange(vjStartItem, viItemCount);
    mItems.InsertRange(vjNewStartItem, MovedItems);
    return true;
   }

   /// <summary>
   /// Keeps the current order. An entry with no filter-sort record counts as not bookmarked.
   /// </summary>
   internal void ReduceByBookmarks(cAct vAct, bool vbBookVal)
   {
    List<cItem> NewItems = new List<cItem>();
    foreach (cItem Item in mItems)
    {
     cFilterSort FS = vAct.mFilterSorts.ItemOfVocID(Item.miVocID, false);
     if (((FS != null) && FS.Bookmark) == vbBookVal) NewItems.Add(Item);
    }
    mItems.Clear(); mItems = NewItems;
   }

   /// <summary>
   /// Keeps the first viLimitCount items. The count must not be negative, since RemoveRange would
   /// then throw; Limit clears the list itself for counts of 0 or less.
   /// </summary>
   internal void ReduceByCount(int viLimitCount)
   {
    if (viLimitCount < mItems.Count) mItems.RemoveRange(viLimitCount, mItems.Count - viLimitCount);
   }

   /// <summary>
   /// Swaps each position with a randomly chosen position. With vbPseudo, the fixed seed 1 gives
   /// the same permutation each time for the same count.
   /// </summary>
   internal void SortByRandom(bool vbPseudo)
   {
    Random rnd;
    if (vbPseudo) rnd = new Random(1);
    else rnd = new Random();
    for (int j = 0; j < mItems.Count; j++)
    {
     int j2 = rnd.Next(0, mItems.Count);
     cItem Item = mItems[j]; mItems[j] = mItems[j2]; mItems[j2] = Item;
    }
   }

   /// <summary>
   /// Sorts only when needed, so an already ordered list keeps its exact order.
   /// </summary>
   internal void SortByVocID(bool vbDesc)
   {
    if ((mItems.Count > 1) && (!IsSortedByVocID(vbDesc)))
     cSort<cItem>.Sort(mItems, new cCompareByVocID(vbDesc));
   }

   internal void SortByBaseSort(bool vbDesc)
   {
    if ((mItems.Count > 1) && (!IsSortedByBaseSort(vbDesc)))
     cSort<cItem>.Sort(mItems, new cCompareByVocIndex(vbDesc));
   }

   /// <summary>
   /// Entries without a train result get ValueDefault; equal values fall back to base order in the
   /// same direction.
   /// </summary>
   internal void SortByValue(cVF vVF, cHashItems<cTrainResult> vTrainResults, bool vbDesc)
   {
    if (mItems.Count < 2) return;
    byte[] ValueOfVocID = new byte[MaxVocID + 1];
    foreach (cItem Item in mItems)
    {
     cTrainResult TR = vTrainResults.ItemOfHash(Item.mlHash);
     ValueOfVocID[Item.miVocID] = (TR == null) ? cTrainResult.ValueDefault : TR.Value;
    }
    cSort<cItem>.Sort(mItems, new cCompareByBytValue(ValueOfVocID, vbDesc));
   }

   /// <summary>
   /// Keys come from each entry's last-learned date, and entries without a train result use
   /// LastLearnedDefault.
   /// </summary>
   internal void SortByDate(cVF vVF, cHashItems<cTrainResult> vTrainResults, bool vbDesc)
   {
    if (mItems.Count < 2) return;
    float[] fValueOfVocID = new float[MaxVocID + 1];
    foreach (cItem item in mItems)
    {
     cTrainResult tr = vTrainResults.ItemOfHash(item.mlHash);
     fValueOfVocID[item.miVocID] = (tr == null) ? gV.SngOfDtm(cTrainResult.LastLearnedDefault) : gV.SngOfDtm(tr.LastLearned);
    }
    cSort<cItem>.Sort(mItems, new cCompareBySngValue(fValueOfVocID, vbDesc));
   }

   /// <summary>
   /// Works without any tut results: every entry then gets TutNextDateDefault, and the order falls
   /// back to base order.
   /// </summary>
   internal void SortByTutNextDate(cAct vAct, bool vbDesc)
   {
    if (mItems.Count < 2) return;
    float[] fValueOfVocID = new float[MaxVocID + 1];
    foreach (cItem item in mItems)
    {
     int iVocID = item.miVocID;
     cTutResult tr = (vAct.mTutResults == null) ? null : vAct.mTutResults.ItemOfVocID(iVocID, false);
     fValueOfVocID[iVocID] = (tr == null) ? cTutResult.TutNextDateDefault : tr.TutNextDate;
    }
    cSort<cItem>.Sort(mItems, new cCompareBySngValue(fValueOfVocID, vbDesc));
   }

   /// <summary>
   /// With no filter-sort table, every key is 0, so the result is base order, ascending or
   /// descending according to vbDesc.
   /// </summary>
   internal void SortByUserOrder(cAct vAct, bool vbDesc)
   {
    if (mItems.Count < 2) return;
    int[] Value = new int[MaxVocID + 1];
    if (vAct.mFilterSorts != null)
     foreach (cItem Item in mItems)
     {
      int iVocID = Item.miVocID;
      cFilterSort FS = vAct.mFilterSorts.ItemOfVocID(iVocID, false);
      Value[iVocID] = (FS == null) ? 0 : FS.Sort;
     }
    cSort<cItem>.Sort(mItems, new cCompareByIntValue(Value, vbDesc));
   }

   /// <summary>
   /// Unless vbAddSelectionToCurrentFilter is set, all filters are cleared first, so afterwards
   /// exactly the selected entries are flagged. Missing records are created.
   /// </summary>
   internal void SetToFilter(cAct vAct, bool vbAddSelectionToCurrentFilter = false)
   {
    if (!vbAddSelectionToCurrentFilter) cFilterSort.ClearAllFilters(vAct.mFilterSorts);
    foreach (cItem Item in mItems) vAct.mFilterSorts.ItemOfVocID(Item.miVocID, true).Filter = true;
   }

   /// <summary>
   /// For the count modes, sorts by the mode's key, keeps the first viNLimit items, then always
   /// returns to ascending base order. For example, 10 items with LearnDateMin and a limit of 3
   /// keep the 3 earliest-learned entries, shown in file order.
   /// </summary>
   internal void Limit(cVF vVF, nLimitMode veLimitMode, int viNLimit, cAct vAct, cHashItems<cTrainResult> vTrainResults)
   {
    switch (veLimitMode)
    {
     case nLimitMode.First:
     case nLimitMode.Last:
     case nLimitMode.Random:
     case nLimitMode.ValueMin:
     case nLimitMode.ValueMax:
     case nLimitMode.LearnDateMin:
     case nLimitMode.LearnDateMax:
      // A limit of 0 or less empties the list and also sets the caption to an empty string through
      // Clear.
      if (viNLimit <= 0) Clear();
      else if (viNLimit < Count)
      {
       switch (veLimitMode)
       {
        case nLimitMode.First : SortByBaseSort(false); break;
        case nLimitMode.Last : SortByBaseSort(true); break;
        case nLimitMode.Random : SortByRandom(false); break;
        case nLimitMode.ValueMin : SortByValue(vVF, vTrainResults, false); break;
        case nLimitMode.ValueMax : SortByValue(vVF, vTrainResults, true); break;
        case nLimitMode.LearnDateMin : SortByDate(vVF, vTrainResults, false); break;
        case nLimitMode.LearnDateMax : SortByDate(vVF, vTrainResults, true); break;
       }
       ReduceByCount(viNLimit);
      }
      break;
     case nLimitMode.BookmarkOn: ReduceByBookmarks(vAct, true); break;
     case nLimitMode.BookmarkOff: ReduceByBookmarks(vAct, false); break;
    }
    // Runs for every mode, so Limit always leaves the selection in ascending base order.
    SortByBaseSort(false);
   }

   #region SortComparers
   /// <summary>
   /// miDescendingFac is +1 or -1 and flips the sign of every result, which turns an ascending
   /// order into a descending one.
   /// </summary>
   private class cCompareByVocID : IComparer<cItem>
   {
    private int miDescendingFac;
    internal cCompareByVocID(bool vbDescending) { miDescendingFac = (vbDescending) ? -1 : +1; }
    public int Compare(cItem x, cItem y)
    {
     if (x.miVocID < y.miVocID) return -miDescendingFac;
     else if (x.miVocID > y.miVocID) return +miDescendingFac;
     return 0;
    }
   }
   private class cCompareByVocIndex : IComparer<cItem>
   {
    private int miDescendingFac;
    internal cCompareByVocIndex(bool vbDescending) { miDescendingFac = (vbDescending) ? -1 : +1; }
    public int Compare(cItem x, cItem y)
    {
     if (x.mjVocIndex < y.mjVocIndex) return -miDescendingFac;
     else if (x.mjVocIndex > y.mjVocIndex) return +miDescendingFac;
     return 0;
    }
   }
   /// <summary>
   /// Holds keys indexed by VocID. When keys are equal, the tie-break by base index also follows
   /// miDescendingFac, so descending reverses both.
   /// </summary>
   private class cCompareByBytValue : IComparer<cItem>
   {
    private byte[] myValueOfVocID;
    private int miDescendingFac;
    internal cCompareByBytValue(byte[] vyValueOfVocID, bool vbDescending) { myValueOfVocID = vyValueOfVocID; miDescendingFac = (vbDescending) ? -1 : +1; }
    public int Compare(cItem x, cItem y)
    {
     byte x_yVal = myValueOfVocID[x.miVocID];
     byte y_yVal = myValueOfVocID[y.miVocID];
     if (x_yVal < y_yVal) return -miDescendingFac;
     else if (x_yVal > y_yVal) return +miDescendingFac;
     // Default sorting when values are equal: sort by base index:
     if (x.mjVocIndex < y.mjVocIndex) return -miDescendingFac;
     else if (x.mjVocIndex > y.mjVocIndex) return +miDescendingFac;
     return 0;
    }
   }
   private class cCompareByIntValue : IComparer<cItem>
   {
    private int[] miValueOfVocID;
    private int miDescendingFac;
    internal cCompareByIntValue(int[] viValueOfVocID, bool vbDescending) { miValueOfVocID = viValueOfVocID; miDescendingFac = (vbDescending) ? -1 : +1; }
    public int Compare(cItem x, cItem y)
    {
     int x_iVal = miValueOfVocID[x.miVocID];
     int y_iVal = miValueOfVocID[y.miVocID];
     if (x_iVal < y_iVal) return -miDescendingFac;
     else if (x_iVal > y_iVal) return +miDescendingFac;
     // Default sorting when values are equal: sort by base index:
     if (x.mjVocIndex < y.mjVocIndex) return -miDescendingFac;
     else if (x.mjVocIndex > y.mjVocIndex) return +miDescendingFac;
     return 0;
    }
   }
   private class cCompareBySngValue : IComparer<cItem>
   {
    private float[] mfValueOfVocID;
    private int miDescendingFac;
    internal cCompareBySngValue(float[] vfValueOfVocID, bool vbDescending) { mfValueOfVocID = vfValueOfVocID; miDescendingFac = (vbDescending) ? -1 : +1; }
    public int Compare(cItem x, cItem y)
    {
     float x_fVal = mfValueOfVocID[x.miVocID];
     float y_fVal = mfValueOfVocID[y.miVocID];
     if (x_fVal < y_fVal) return -miDescendingFac;
     else if (x_fVal > y_fVal) return +miDescendingFac;
     // Default sorting when values are equal: sort by base index:
     if (x.mjVocIndex < y.mjVocIndex) return -miDescendingFac;
     else if (x.mjVocIndex > y.mjVocIndex) return +miDescendingFac;
     return 0;
    }
   }
   /// <summary>
   /// A column of keys for one sort field, indexed by the item's position before the sort.
   /// </summary>
   private abstract class cSortValues
   {
    protected cSortValues() {}
    internal abstract int CompareItems(int vjItem1, int vjItem2);
    internal abstract void Dispose();
    internal virtual void InitDone() {}
   }
   private class cSortValuesInt : cSortValues
   {
    internal int[] miValues;
    /// <summary>
    /// Returned when item 1's key is smaller: -1 for ascending, +1 for descending; miItem2Smaller
    /// is its mirror.
    /// </summary>
    private int miItem1Smaller;
    private int miItem2Smaller;
    internal cSortValuesInt(int viValueCount, bool vbDescending)
    {
     miValues = new int[viValueCount];
     miItem1Smaller = (vbDescending) ? +1 : -1;
     miItem2Smaller = (vbDescending) ? -1 : +1;
    }
    internal override int CompareItems(int vjItem1, int vjItem2)
    {
     int iVal1 = miValues[vjItem1];
     int iVal2 = miValues[vjItem2];
     if (iVal1 < iVal2) return miItem1Smaller;
     else if (iVal1 > iVal2) return miItem2Smaller;
     return 0;
    }
    internal override void Dispose() { miValues = null; }
   }
   private class cSortValuesFloat : cSortValues
   {
    internal float[] mfValues;
    private int miItem1Smaller;
    private int miItem2Smaller;
    internal cSortValuesFloat(int viValueCount, bool vbDescending)
    {
     mfValues = new float[viValueCount];
     miItem1Smaller = (vbDescending) ? +1 : -1;
     miItem2Smaller = (vbDescending) ? -1 : +1;
    }
    internal override int CompareItems(int vjItem1, int vjItem2)
    {
     float fVal1 = mfValues[vjItem1];
     float fVal2 = mfValues[vjItem2];
     if (fVal1 < fVal2) return miItem1Smaller;
     else if (fVal1 > fVal2) return miItem2Smaller;
     return 0;
    }
    internal override void Dispose() { mfValues = null; }
   }
   /// <summary>
   /// Compares through cCompareInfo, and the descending flag negates the result.
   /// </summary>
   private class cSortValuesString : cSortValues
   {
    internal string[] msValues;
    private bool mbDescending;
    private cCompareInfo mCompareInfo;
    internal cSortValuesString(int viValueCount, bool vbDescending, cCompareInfo vCompareInfo, bool vbSortNumbers = false)
    {
     msValues = new string[viValueCount];
     mbDescending = vbDescending;
     mCompareInfo = vCompareInfo;
    }
    internal override int CompareItems(int vjItem1, int vjItem2)
    {
     int i = mCompareInfo.Compare(msValues[vjItem1], msValues[vjItem2]);
     return (mbDescending) ? -i : +i;
    }
    internal override void Dispose() { msValues = null; }
   }
   private class cSortValuesStringWithNumbers : cSortValues
   {
    internal string[] msValues;
    private bool mbDescending;
    private cCompareInfo mCompareInfo;
    internal cSortValuesStringWithNumbers(int viValueCount, bool vbDescending, cCompareInfo vCompareInfo, bool vbSortNumbers = false)
    {
     msValues = new string[viValueCount];
     mbDescending = vbDescending;
     mCompareInfo = vCompareInfo;
    }
    /// <summary>
    /// Takes the maximum CountMaxPreCommaPlaces over values that are not empty, skipping any value
    /// no longer than the current maximum. If that maximum is above 0, every value is rewritten
    /// through ExtendPreCommaPlaces to it before any comparison.
    /// </summary>
    internal override void InitDone()
    {
     int PreCommaAll = 0; foreach (string Value in msValues) if (gV.StrHasContent(Value) && (Value.Length > PreCommaAll)) PreCommaAll = Math.Max(PreCommaAll, gV.CountMaxPreCommaPlaces(Value));
     if (PreCommaAll > 0) for (int j = 0; j < msValues.Length; j++) msValues[j] = gV.ExtendPreCommaPlaces(msValues[j], PreCommaAll);
    }
    internal override int CompareItems(int vjItem1, int vjItem2)
    {
     int i = mCompareInfo.Compare(msValues[vjItem1], msValues[vjItem2]);
     return (mbDescending) ? -i : +i;
    }
    internal override void Dispose() { msValues = null; }
   }
   /// <summary>
   /// Maps each item's VocID to its pre-sort position, then compares the key columns in field order
   /// and returns the first nonzero result. A full tie falls back to ascending base order whatever
   /// the fields' directions.
   /// </summary>
   private class cCompareByUser : IComparer<cItem>
   {
    private List<cSortValues> mSortValues;
    private int[] mjItemOfVocID;
    internal cCompareByUser(List<cSortValues> vSortValues, int[] viCompOfVocID) { mSortValues = vSortValues; mjItemOfVocID = viCompOfVocID; }
    public int Compare(cItem x, cItem y)
    {
     int jItemX = mjItemOfVocID[x.miVocID];
     int jItemY = mjItemOfVocID[y.miVocID];
     foreach (cSortValues SortValues in mSortValues)
     {
      int i = SortValues.CompareItems(jItemX, jItemY);
      if (i != 0) return i;
     }
     // Fallback when all else is equal: sort by inherent order:
     if (x.mjVocIndex < y.mjVocIndex) return -1;
     else if (x.mjVocIndex > y.mjVocIndex) return +1;
     return 0;
    }
   }
   #endregion SortComparers
  }
}
