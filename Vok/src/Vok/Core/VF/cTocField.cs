/*
 * Defines the pieces that group vocabulary into table-of-contents levels. cTocFieldUIItem wraps a
 * field, a group size or a plain caption for a chooser list. cTocExtract adds up statistics and
 * entry references for one combination of up to four field IDs. cTocField works out, for each
 * vocabulary, the IDs it falls under at one grouping level. CalcID must run before ResetIID,
 * NextIID and CurID walk the resulting ID array.
 */
#pragma warning disable 108		//  Das Schlüsselwort "new" fehlt. Der Member verbirgt einen übernommenen Member."
#pragma warning disable 1591	//  Fehlender Kommentar für XML-Tag "summary"

using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

using Vok.Core.UI;

using gIO = Vok.Core.gIO;
using gM = Vok.Core.gM;
using gV = Vok.Core.gV;

// Toc
// TocField

namespace Vok.Core.VF {
  public class cTocFieldUIItem {
    internal enum nType { VFField, Group, TitleOrSeparator }

    private string msCaption;
    private cVFFieldUI mVFField;
    private int miGroupSize;
    private nType meType;

    /// <summary>
    /// Field item: the caption comes from the field, and group size -1 marks it as not a group.
    /// </summary>
    internal cTocFieldUIItem(cVFFieldUI vField) {
      mVFField = vField;
      miGroupSize = -1;
      msCaption = vField.Caption;
      meType = nType.VFField;
    }

    /// <summary>
    /// Group item: Matches compares only the size, so two groups with equal size but different
    /// captions count as equal.
    /// </summary>
    internal cTocFieldUIItem(int viGroupSize, string vsCaption) {
      mVFField = null;
      miGroupSize = viGroupSize;
      msCaption = vsCaption;
      meType = nType.Group;
    }

    /// <summary>
    /// Title or separator item, matched by its caption text alone.
    /// </summary>
    internal cTocFieldUIItem(string vsCaption) {
      mVFField = null;
      miGroupSize = -1;
      msCaption = vsCaption;
      meType = nType.TitleOrSeparator;
    }

    internal nType Type {
      get {
        return meType;
      }
    }
    /// <summary>
    /// Items of different kinds never match; field items pass the comparison on to
    /// cVFFieldUI.Matches.
    /// </summary>
    internal bool Matches(cTocFieldUIItem vItem) {
      if (meType != vItem.meType) {
        return false;
      }
      switch (meType) {
        case nType.VFField:
          return mVFField.Matches(vItem.mVFField, false);
        case nType.Group:
          return miGroupSize == vItem.miGroupSize;
        case nType.TitleOrSeparator:
          return msCaption == vItem.msCaption;
        default:
          gM.UnexpectedCase("");
          return false;
      }
    }

    /// <summary>
    /// On a non-group item this reports an unexpected case but still returns the stored -1.
    /// </summary>
    internal int GroupSize {
      get {
        if (meType != nType.Group) {
          gM.UnexpectedCase("");
        }
        return miGroupSize;
      }
    }
    /// <summary>
    /// On a non-field item this reports an unexpected case but still returns null.
    /// </summary>
    internal cVFFieldUI VFField {
      get {
        if (meType != nType.VFField) {
          gM.UnexpectedCase("");
        }
        return mVFField;
      }
    }

    public override string ToString() {
      return msCaption;
    }

    internal class cSortComparer : IComparer<cTocFieldUIItem> {
      public int Compare(cTocFieldUIItem x, cTocFieldUIItem y) {
        return string.Compare(x.msCaption, y.msCaption, StringComparison.InvariantCultureIgnoreCase);
      }
    }
  }

#region Extract

  /// <summary>
  /// Running totals for one extraction bucket; cTocItem.CopyFrom later takes over its sums, its
  /// entry list and its four field IDs.
  /// </summary>
  internal class cTocExtract {
    internal int miSumEntry;          //	Anzahl der Lektionen
    internal int miSumLearned;        //	Anzahl der Lektionen, die nicht mehr neu sind
    internal int miSumSmiley;         //  Anzahl der Smileys
    internal int miSumAge;            //  Aufsummiertes Alter der Lektionen
    internal int miSumUnit;           //  Aufsummierter Stoffmengenfaktor der Lektionen

    /// <summary>
    /// The constructor replaces this array with the caller's, so the caller's array is shared, not
    /// copied.
    /// </summary>
    internal int[] miFieldID = new int[4];

    //	Extraktionslisten
    internal List<cTocItem.cEntry> mEntries = new List<cTocItem.cEntry>();

    internal cTocExtract(int[] viFieldID) {
      miFieldID = viFieldID;
    }

    /// <summary>
    /// Each call counts one entry, which counts as learned only if its value is positive, while the
    /// value itself always goes into the smiley sum. Example: values 3, 0, 5 give 3 entries, 2
    /// learned and a smiley sum of 8.
    /// </summary>
    internal void AddStat(int viEntryValue, int viEntryAge, int viEntryUnitCount) {
      ++ miSumEntry;
      miSumLearned += viEntryValue > 0 ? 1 : 0;
      miSumSmiley += viEntryValue;
      miSumAge += viEntryAge;
      miSumUnit += viEntryUnitCount;
    }

    internal void AddEntry(int viVocID, long vlHash) {
      mEntries.Add(new cTocItem.cEntry(viVocID, vlHash));
    }
  }

#endregion Extract

  internal class cTocField {
    internal enum nType { Group, TutSupplyAndBox, TutInOrOut, Cat, AllVocs }
    /// <summary>
    /// Shared one-element ID arrays that CalcID assigns: 0 marks vocabulary already taken into the
    /// tutorial, 1 marks vocabulary not yet taken, and mID_UNKNOWN marks a vocabulary with no
    /// usable category reference.
    /// </summary>
    internal static int[] mID_SELECTED_IN_TUT = new int[] { 0 };
    internal const int miID_SELECTED_IN_TUT = 0;
    internal static int[] mID_NOT_YET_SELECTED_IN_TUT = new int[] { 1 };
    internal const int miID_NOT_YET_SELECTED_IN_TUT = 1;
    internal static int[] mID_GROUP = new int[] { 0 };
    internal static int[] mID_UNKNOWN = new int[] { int.MaxValue };

    private nType meType;
    internal string msName;
    private cCat mCat;
    /// <summary>
    /// Category levels set this to False and all other levels to True; UseDefault is treated as an
    /// unexpected state.
    /// </summary>
    private gV.nTriState meCanSimplyAddStats;
    internal int miGroupSize;             // Für Groups
    internal int miGroupMax;              // Für den Editor
    private int[] mIDs;
    private int mjIID;

    internal cTocField(cCat vCat) {
      meType = nType.Cat;
      msName = vCat.msName;
      mCat = vCat;
      meCanSimplyAddStats = gV.nTriState.False;
      miGroupSize = 0;
    }

    /// <summary>
    /// Only Group, TutSupplyAndBox and TutInOrOut are expected; any other type is reported but
    /// still stored. "*Group*" matches cTocGroup.msGROUP.
    /// </summary>
    internal cTocField(nType veType, int viGroupSize = 0) {
      switch (veType) {
        case nType.Group:
        case nType.TutSupplyAndBox:
        case nType.TutInOrOut:
          break;
        default:
          gM.UnexpectedCase("");
          break;
      }
      meType = veType;
      msName = veType == nType.Group ? "*Group*" : "";
      mCat = null;
      meCanSimplyAddStats = gV.nTriState.True;
      miGroupSize = viGroupSize;
    }

    internal nType Type {
      get {
        return meType;
      }
    }
    internal bool IsCat {
      get {
        return meType == nType.Cat;
      }
    }
    internal bool IsGroup {
      get {
        return meType == nType.Group;
      }
    }
    internal bool IsGroupByTutSupplyAndBox {
      get {
        return meType == nType.TutSupplyAndBox;
      }
    }
    internal bool IsGroupByTutInOrOut {
      get {
        return meType == nType.TutInOrOut;
      }
    }

    /// <summary>
    /// Group levels put every vocabulary under ID 0, and box levels use the box number itself.
    /// In/out levels map new or out boxes to 1 and all others to 0. Category levels look up the
    /// vocabulary's reference under this level's name and may yield several item indices; a null,
    /// empty or index-less result becomes mID_UNKNOWN.
    /// </summary>
    internal void CalcID(cVoc vVoc, int viTutBox) {
      if (IsGroup) {
        mIDs = mID_GROUP;
      } else if (IsGroupByTutSupplyAndBox) {
        mIDs = new int[] { viTutBox };
      } else if (IsGroupByTutInOrOut) {
        if (viTutBox == cTutResult.TutBoxNew || viTutBox == cTutResult.TutBoxOut) {   //  (NEW oder OUT)
          mIDs = mID_NOT_YET_SELECTED_IN_TUT;
        } else  {
          mIDs = mID_SELECTED_IN_TUT;
        }
      } else {
        cCatRef xRef = vVoc.RefObj(msName);
        if (xRef == null || xRef.IsEmpty) {
          mIDs = mID_UNKNOWN;
        } else {
          Int32 viIndicesOriginLen = 0;
          mIDs = mCat.GetItemIndicesOf(xRef, false, out viIndicesOriginLen);    //  false weil auch kopierte Dateien mit allen Feldern geladen werden können
          if (mIDs == null || mIDs.Length == 0) {
            mIDs = mID_UNKNOWN;
          }
        }
      }
    }
    /// <summary>
    /// -1 makes the first NextIID land on index 0.
    /// </summary>
    internal void ResetIID() {
      mjIID = -1;
    }
    /// <summary>
    /// Example with mIDs {3, 7}: two calls return true at indexes 0 and 1, and the third returns
    /// false and resets to -1, so the loop can be run again.
    /// </summary>
    internal bool NextIID() {
      ++ mjIID;
      if (mjIID < mIDs.Length) {
        return true;
      }
      mjIID = -1;
      return false;
    }
    /// <summary>
    /// Valid only after NextIID has returned true; at -1 the array access is out of range.
    /// </summary>
    internal int CurID {
      get {
        return mIDs[mjIID];
      }
      set {
        mIDs[mjIID] = value;
      }
    }

    internal bool CanSimplyAddStats {
      get {
        if (meCanSimplyAddStats == gV.nTriState.UseDefault) {
          gM.UnexpectedCase("");
        }
        return meCanSimplyAddStats == gV.nTriState.True;
      }
    }

    /// <summary>
    /// Needs a category level, since mCat is null otherwise; an index out of range or an empty item
    /// name gives the localized fallback, resource 4294.
    /// </summary>
    internal string Caption(int vjItemIndex, cUI vUI) {
      string sName = (vjItemIndex < 0 || vjItemIndex >= mCat.ItemCount ? "" : mCat[vjItemIndex].Name);
      return !string.IsNullOrEmpty(sName) ? sName : vUI.Res(4294, "(unbenannt)");
    }
  }
}
