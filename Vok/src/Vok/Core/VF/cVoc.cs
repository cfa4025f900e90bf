/*
 * Holds one vocabulary entry of a parent cVF together with its per-category references (cCatRef).
 * The two raw entry texts are the stored data. The captions derived from them through the parent
 * are cached and rebuilt lazily, while the hash is recomputed whenever an entry text is set. Every
 * change to texts or references calls the parent's InvalidateIndex. Each cVoc keeps one cCatRef
 * per parent category in the parent's category order, and Save and Load stream the fields in one
 * fixed order that must stay in step.
 */
using System;
using System.Collections.Generic;
using Vok.Core.VEntry;

namespace Vok.Core.VF {
	
public class cVoc {
  private cVF mParentVF;
  /// <summary>
  /// Position in the parent's entry list; -1 until the parent places the entry, and again after
  /// Load.
  /// </summary>
  internal int IndexInVocs { get; set; }
  public int ID { get; private set; }
  public long Hash { get; private set; }
  internal DateTime mtCreated;
  internal DateTime mtChanged;
  private string msC1, msC2, msL1, msL2;
  /// <summary>
  /// One reference per category, indexed by the parent's CatIndex; its length must match the
  /// parent's category count for the lookups below to hit the right category.
  /// </summary>
  private List<cCatRef> mRefs = new List<cCatRef>();

  public cVoc(cVF vParentVF, int viID, int viCatCount) {
    mParentVF = vParentVF;
    ID = viID;
    IndexInVocs = -1;  // not in cVF.mVocs yet
    mtCreated = DateTime.Now;
    mtChanged = mtCreated;
    // Starts with one empty reference per category so the indexes line up with the parent's
    // categories from the start.
    for (int i = 0; i < viCatCount; i++) { mRefs.Add(new cCatRef()); }
    }

  /// <summary>
  /// Builds an entry straight from a stream; viCatCount must equal the category count used when the
  /// entry was saved, since the stream holds no count of references.
  /// </summary>
  public cVoc(cVF vParentVF, int viCatCount, cBinaryReader vBrd, int viFileVersion) {
    mParentVF = vParentVF;
    Load(viCatCount, vBrd, viFileVersion);
    }

  /// <summary>
  /// Copies content but keeps this object's ID and list position; references are cloned as new
  /// cCatRef objects carrying only their text, so later edits to one entry don't reach the other.
  /// </summary>
  internal void CopyFrom(cVoc vModel) {
    // IndexInVocs: no copy!
    // ID: no copy!
    Hash = vModel.Hash;
    mtCreated = vModel.mtCreated;
    mtChanged = vModel.mtChanged;
    msC1 = vModel.msC1;
    msC2 = vModel.msC2;
    msL1 = vModel.msL1;
    msL2 = vModel.msL2;
    mRefs.Clear();
    foreach (cCatRef yModelRef in vModel.mRefs) { mRefs.Add(new cCatRef(yModelRef)); }
    }

  internal int BaseSort1 { get { return BaseSortOfIndexInVocs(IndexInVocs); } }

  /// <summary>
  /// BaseSort is the 1-based form of the list position: index 0 gives 1, and an entry not yet in
  /// the list (index -1) gives 0.
  /// </summary>
  internal static int BaseSortOfIndexInVocs(int vjIndexInVocs) { return vjIndexInVocs + 1; }
  internal static int IndexInVocsOfBaseSort(int viBaseSort) { return viBaseSort - 1; }

  public string Caption(int viLang) { return (viLang == 1) ? Caption1 : Caption2; }
  /// <summary>
  /// The caption is null after Load; on first read it is derived from the raw entry by the parent's
  /// VocCapt and cached until an entry setter or SetVEntries replaces it.
  /// </summary>
  internal string Caption1 {
    get {
      if (msC1 == null) {
        cVEntry yVEntry = new cVEntry(1, msL1);
        msC1 = mParentVF.VocCapt(1, yVEntry);
        yVEntry.Dispose(); // 2014-01-21
        }
      return msC1;
      }
    }
  internal string Caption2 {
    get {
      if (msC2 == null) {
        cVEntry yVEntry = new cVEntry(2, msL2);
        msC2 = mParentVF.VocCapt(2, yVEntry);
        yVEntry.Dispose(); // 2014-01-21
        }
      return msC2;
      }
    }

  internal string VEntry1 {
    get { return msL1; }
    // Setting one side recomputes that side's caption and the hash from both sides, then marks the
    // parent's index stale.
    private set {
      msL1 = value;
      cVEntry yVocEntry1 = new cVEntry(1, value);
      cVEntry yVocEntry2 = new cVEntry(2, msL2);
      msC1 = mParentVF.VocCapt(1, yVocEntry1);
      RefreshHash(yVocEntry1, yVocEntry2);
      yVocEntry1.Dispose(); // 2014-01-21
      yVocEntry2.Dispose(); // 2014-01-21
      mParentVF.InvalidateIndex();
      }
    }
  internal string VEntry2 {
    get { return msL2; }
    private set {
      msL2 = value;
      cVEntry yVocEntry1 = new cVEntry(1, msL1);
      cVEntry yVocEntry2 = new cVEntry(2, value);
      msC2 = mParentVF.VocCapt(2, yVocEntry2);
      RefreshHash(yVocEntry1, yVocEntry2);
      yVocEntry1.Dispose(); // 2014-01-21
      yVocEntry2.Dispose(); // 2014-01-21
      mParentVF.InvalidateIndex();
      }
    }

  private void RefreshHash(cVEntry vVEntry1, cVEntry vVEntry2) {
    Hash = cVEntry.Hash(vVEntry1, vVEntry2);
    }

  /// <summary>
  /// Computes the hash two texts would get without changing any entry; it uses the same
  /// cVEntry.Hash as RefreshHash, so results compare directly with Hash.
  /// </summary>
  internal static long TestHash(string vsVEntry1, string vsVEntry2) {
    cVEntry yVocEntry1 = new cVEntry(1, vsVEntry1);
    cVEntry yVocEntry2 = new cVEntry(2, vsVEntry2);
    long jHash = cVEntry.Hash(yVocEntry1, yVocEntry2);
    yVocEntry1.Dispose(); // 2014-01-21
    yVocEntry2.Dispose(); // 2014-01-21
    return jHash;
    }

  internal string VEntry(int viLang) { return (viLang == 1) ? VEntry1 : VEntry2; }
  internal void SetVEntry(int viLang, string vsVEntry) {
    if (viLang == 1) { VEntry1 = vsVEntry; } else { VEntry2 = vsVEntry; }
    }
  /// <summary>
  /// Sets both sides with a single hash computation and index invalidation, instead of two setter
  /// calls that would each do both.
  /// </summary>
  internal void SetVEntries(string vsVEntry1, string vsVEntry2) { // EXAMPLE cVocEntryTest.Test
    cVEntry yVocEntry1 = new cVEntry(1, vsVEntry1);
    cVEntry yVocEntry2 = new cVEntry(2, vsVEntry2);
    msL1 = vsVEntry1;
    msC1 = mParentVF.VocCapt(1, yVocEntry1);
    msL2 = vsVEntry2;
    msC2 = mParentVF.VocCapt(2, yVocEntry2);
    RefreshHash(yVocEntry1, yVocEntry2);
    yVocEntry1.Dispose(); // 2014-01-21
    yVocEntry2.Dispose(); // 2014-01-21
    mParentVF.InvalidateIndex();
    }

  internal string RefTextInternal(int vjTableIndex) {
    return mRefs[vjTableIndex].RefTextInternal;
    }
  /// <summary>
  /// An unknown category name gives an index below 0, which is reported as unexpected and returns
  /// null; the name overloads below follow the same rule.
  /// </summary>
  internal string RefTextInternal(string vsTableName) {
    int jIndex = mParentVF.CatIndex(vsTableName);
    if (jIndex < 0) { gM.UnexpectedCase(""); return null; }
    return mRefs[jIndex].RefTextInternal;
    }
  internal string RefTextForDisplayEditAndExport(string vsTableName) {
    int jIndex = mParentVF.CatIndex(vsTableName);
    if (jIndex < 0) { gM.UnexpectedCase(""); return null; }
    return mRefs[jIndex].RefTextForDisplayEditAndExport;
    }
  internal int RefInt(string vsTableName) { // EXAMPLE Dropdown Wortart
    // Not Deprecated: Used for initializing dropdowns with multiple word classes shown 
    //                 as "Noun/Verb"
    //                 This is a complicated matter because mapping only works for
    //                 the primary word class in the example, not for the rest.
    string sRefText = RefTextInternal(vsTableName);
    // A missing category (null text) yields 0; otherwise the reference text is parsed as an int by
    // gV.CultInt.
    return (sRefText == null) ? 0 : gV.CultInt(sRefText);
    }

  internal cCatRef RefObj(int vjTableIndex) { return mRefs[vjTableIndex]; }
  internal cCatRef RefObj(string vsTableName) {
    int jIndex = mParentVF.CatIndex(vsTableName);
    if (jIndex < 0) { gM.UnexpectedCase(""); return null; }
    return mRefs[jIndex];
    }

  /// <summary>
  /// Joins display text and item names with an en dash padded by non-breaking spaces, the separator
  /// RemoveCatNameList searches for; empty reference text returns "".
  /// </summary>
  public string RefTextAndCatNameList(string vsTableName) {
    // vsTableName could be  "" because e.g. Rektion in VF might not exist.
    string sRefs = RefTextForDisplayEditAndExport(vsTableName);
    if (string.IsNullOrEmpty(sRefs)) { return ""; }
    string sList = CatItemNameList(vsTableName);
    if (string.IsNullOrEmpty(sList)) { sList = "??"; } // 2013-03-08 LifeCheck: should not happen
    return sRefs + "\u00A0\u00A0\u2013\u00A0\u00A0" + sList ?? "";
    }

  /// <summary>
  /// Cuts the text at the first separator written by RefTextAndCatNameList, keeping only the
  /// reference part; text without that separator comes back unchanged.
  /// </summary>
  internal static string RemoveCatNameList(string vsText) {
    int ptrSep = vsText.IndexOf("\u00A0\u00A0\u2013\u00A0\u00A0");
    if (ptrSep < 0) { return vsText; }
    // 2012-09-20: Bug: gV.StrEndsWith allows false equals:, e.g.
    //  t = "üüüü:w&#(t|x(t)|s4:s(t):1:9:100:w)" contains "0:1:9:100:w)" at end,
    //  but is not same, because it is preceded by 's4:s(t':.
    if (gV.StrHasContent("") && !gV.StrEndsWithB(vsText, "")) { return vsText; } // no cat check
    return vsText.Remove(ptrSep);
    }

  internal string CatItemNameList(string vsTableName, bool vbCompressSubChapters = true) {
    // A null parent or unknown category gives "" here, and null in FirstCatItem.
    cCat yCat = (mParentVF == null) ? null : mParentVF.Cat(vsTableName);
    return (yCat != null) ? yCat.GetItemNameListOf(RefObj(vsTableName), true, "; ", 
                                                   true)
                          : "";
    }

  internal cCatItem FirstCatItem(string vsTableName) {
    cCat yCat = (mParentVF == null) ? null : mParentVF.Cat(vsTableName);
    return (yCat != null) ? yCat.GetFirstItemOf(RefObj(vsTableName)) : null;
    }

  internal void SetRef(string vsTableName, int viValue) {
    // doc premise: vsTableName "is used" and has Limit one for Vokabelarten
    SetRef(vsTableName, gV.CultStr(viValue));
    }
  internal void SetRef(string vsTableName, float vfValue) {
    SetRef(vsTableName, gV.CultStr(vfValue));
    }
  /// <summary>
  /// The value goes through the validating display setter of cCatRef; the int and float overloads
  /// convert it with gV.CultStr first.
  /// </summary>
  internal void SetRef(string vsTableName, string vsValue) {
    int jTableIndex = mParentVF.CatIndex(vsTableName);
    if (jTableIndex < 0) { gM.UnexpectedCase(""); return; }
    mRefs[jTableIndex].RefTextForDisplayEditAndExport = vsValue;
    mParentVF.InvalidateIndex();
    }

  /// <summary>
  /// Field order here must match Load exactly; captions aren't written, and neither is the number
  /// of references.
  /// </summary>
  public void Save(cBinaryWriter vBwr) {
    vBwr.Write(ID);
    vBwr.Write(Hash);
    vBwr.Write(mtCreated);
    vBwr.Write(mtChanged);
    vBwr.Write(msL1);
    vBwr.Write(msL2);
    foreach (cCatRef yRef in mRefs) { yRef.Save(vBwr); }
    }
  internal void Load(int viCatCount, cBinaryReader vBrd, int viFileVersion) {
    ID = vBrd.ReadInt32();
    IndexInVocs = -1; // undefined when loaded
    Hash = vBrd.ReadInt64();
    mtCreated = vBrd.ReadDtm();
    mtChanged = vBrd.ReadDtm();
    msC1 = null; // not loaded
    msC2 = null; // not loaded
    msL1 = vBrd.ReadString();
    msL2 = vBrd.ReadString();
    // The list is replaced, so the reference count follows viCatCount and not any earlier state.
    mRefs = new List<cCatRef>(viCatCount);
    for (int i = 0; i < viCatCount; i++) { mRefs.Add(new cCatRef(vBrd, viFileVersion)); }
    }

  internal void Delete() { mParentVF.DeleteVoc(this); }
  internal void Update() { mParentVF.UpdateVoc(this); }

  /// <summary>
  /// Drops every reference held; afterwards any member using the parent or mRefs meets null, so the
  /// entry must not be used again.
  /// </summary>
  internal void Dispose() {
    mParentVF = null;
    msC1 = null;
    msC2 = null;
    msL1 = null;
    msL2 = null;
    mRefs = null;
    }

  internal void AddCat(int vjCatIndex) {
    // Categories may only be appended: the index must equal the current count, keeping mRefs
    // aligned with the parent's category order.
    gM.AssertTrue((vjCatIndex == mRefs.Count));  // only tested for append
    mRefs.Add(new cCatRef());
    }
  internal void DeleteCat(int vjCatIndex) {
    // Later references move down one place, matching the parent removing the same category index.
    mRefs.RemoveAt(vjCatIndex);
    }
  internal void DeleteAllCats() {
    mRefs.Clear();
    }

  } // cVoc

/// <summary>
/// Reference text of one entry in one category: msRefs holds the separated reference bits as text,
/// and mRefBits is a parsed copy built on demand.
/// </summary>
public class cCatRef {
  private string msRefs;
  /// <summary>
  /// Null means not built or stale; every write to msRefs sets it to null, and the readers below
  /// call CalcRefBits before use.
  /// </summary>
  private List<cCatRefBit> mRefBits;

  public cCatRef() {
    msRefs = "";
    mRefBits = null;
    }
  /// <summary>
  /// Goes through the validating property so stored text is normalized by cCatItem.ValidateScope.
  /// </summary>
  public cCatRef(string vsRef) {
    RefTextForDisplayEditAndExport = vsRef; // invokes ValidateScope
    }

  /// <summary>
  /// Copies only the text; the bit list is rebuilt lazily on first use.
  /// </summary>
  public cCatRef(cCatRef vModel) {
    msRefs = vModel.msRefs;
    mRefBits = null;
    }

  public cCatRef(cStreamReader vSrd, int viFileVersion) { // New v6.1
    Load(vSrd, viFileVersion);
    }
  public cCatRef(cBinaryReader vBrd, int viFileVersion) { // New v2.5.0.0
    Load(vBrd, viFileVersion);
    }

  internal bool IsEmpty { get { return string.IsNullOrEmpty(msRefs); } }

  internal string RefTextForDisplayEditAndExport {
    get {
      // Adds a space after each separator for display: "a;b" becomes "a; b".
      return msRefs.Replace(";", "; ");
      }
    set {
      // doc param declares vsRef[s] in edit field
      msRefs = cCatItem.ValidateScope(value, false); // NOT ReadCLCStringSetFromString!
      mRefBits = null;
      }
    }
  public string RefTextInternal {
    get {
      return msRefs;
      }
    set {
      // doc param declares {msRefs}
      msRefs = value;
      mRefBits = null;
      }
    }


  private void CalcRefBits() {
    // Empty text leaves the list null, so callers of RefBits must expect null.
    if (string.IsNullOrEmpty(msRefs)) { mRefBits = null; return; }
    // Splits on cCatItem.msSPLIT_SEPS and drops empty pieces, so "a;;b" yields two bits.
    string[] axCLCStringSet = msRefs.Split(cCatItem.msSPLIT_SEPS, StringSplitOptions.RemoveEmptyEntries);
    mRefBits = new List<cCatRefBit>(capacity: axCLCStringSet.Length);
    foreach (string sx in axCLCStringSet) {
      mRefBits.Add(cCatRefBit.FromString(sx));
      }
    }

  /// <summary>
  /// Commas become dots and parsing uses the invariant culture, so "1,5" and "1.5" both give 1.5.
  /// </summary>
  internal static bool TryParse(string vsText, out double vdNumber) { // handles replacements
    return double.TryParse(vsText.Replace(',', '.'), 
                           System.Globalization.NumberStyles.Float,  // NumberStyle
                           System.Globalization.CultureInfo.InvariantCulture.NumberFormat,  // IFormatProvider
                           out vdNumber);
    }
 
  /// <summary>
  /// The stream and binary pairs write and read only the text; the bit list is left to be rebuilt
  /// after Load.
  /// </summary>
  internal void Save(cStreamWriter vSwr) { // New v6.1
    vSwr.Write(msRefs);
    }
  internal void Load(cStreamReader vSrd, int viFileVersion) {
    msRefs = vSrd.ReadString();
    mRefBits = null;
    }

  internal void Save(cBinaryWriter vBwr) { // New v2.5.0.0
    vBwr.Write(msRefs);
    }
  internal void Load(cBinaryReader vBrd, int viFileVersion) {
    msRefs = vBrd.ReadString();
    mRefBits = null;
    }

  internal bool Contains(string vsRefBit) {
    // Empty text returns false before the list is built, since CalcRefBits would leave it null.
    if (string.IsNullOrEmpty(msRefs)) { return false; }
    if (mRefBits == null) { CalcRefBits(); }
    foreach (cCatRefBit xRefBit in mRefBits) {
      if (xRefBit.msRef == vsRefBit) { return true; }
      }
    return false;
    }
  internal List<cCatRefBit> RefBits {
    get {
      if (mRefBits == null) { CalcRefBits(); }
      return mRefBits;
      }
    }
  internal int RefBitCount {
    get {
      if (mRefBits == null) { CalcRefBits(); }
      // Counts 0 for empty text, where the list stays null.
      return (mRefBits == null) ? 0 : mRefBits.Count;
      }
    }
  /// <summary>
  /// An empty reference becomes the bit itself; otherwise the bit is appended after ";" only if no
  /// parsed bit has the same msRef text. Returns true when the text changed.
  /// </summary>
  internal bool AddRefBitIfNew(string vsRefBit) {
    if (string.IsNullOrEmpty(msRefs)) {
      msRefs = vsRefBit;
      mRefBits = null;
      return true;
      }
    CalcRefBits();
    if (Contains(vsRefBit)) { return false; }
    mRefBits.Add(cCatRefBit.FromString(vsRefBit));
    msRefs += ";" + vsRefBit;
    mRefBits = null;
    return true;
    }
  /// <summary>
  /// Removes the first bit whose msRef matches, then rebuilds msRefs by joining the remaining bits
  /// with ";", so the list stays consistent with the new text and isn't reset. Returns false when
  /// nothing matched.
  /// </summary>
  internal bool RemoveRefBitIfExists(string vsRefBit) {
    if (string.IsNullOrEmpty(msRefs)) { return false; }
    CalcRefBits();
    bool bRemoved = false;
    foreach (cCatRefBit xRefBit in mRefBits) {
      if (xRefBit.msRef == vsRefBit) {
        mRefBits.Remove(xRefBit);
        bRemoved = true;
        break;
        }
      }
    if (!bRemoved) { return false; }
    var zRefBitsTxt = new System.Text.StringBuilder();
    foreach (cCatRefBit yRefBit in mRefBits) {
      if (zRefBitsTxt.Length > 0) { zRefBitsTxt.Append(";"); }
      zRefBitsTxt.Append(yRefBit.msRef);
      }
    msRefs = zRefBitsTxt.ToString();
    return true;
    }

  /// <summary>
  /// Rebuilds the text from the items of vCat this reference resolves to, sorted, using each item's
  /// SuggestedRef, so references that resolve to no item drop out. Returns true if any were broken
  /// or the text differs from before; the text is replaced either way.
  /// </summary>
  internal bool RemoveBrokenRefsAndSortRefsByCatIndex_DEV(cCat vCat) {
    int jCountBroken = 0;
    List<cCatItem> xItems = vCat.GetItemsOf(this, vbSortResult: true, out jCountBroken);
    var zBufBit = new System.Text.StringBuilder();
    foreach (cCatItem yItem in xItems) {
      if (zBufBit.Length > 0) { zBufBit.Append(";"); }
      zBufBit.Append(yItem.SuggestedRef);
      }
    string sSortedRefsText = zBufBit.ToString();
    bool bDifferentRefsText = jCountBroken > 0 || msRefs != sSortedRefsText;
    RefTextInternal = sSortedRefsText;
    return bDifferentRefsText;
    }

  } // cCatRef



} // Vok.Core.VF
