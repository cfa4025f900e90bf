/*
 * Builds, saves and searches a per-language alphabetical index over vocabulary entries or
 * dictionary entries. cIndexCreateBgwTask runs index creation on a background worker, and its
 * Result reports the outcome or CancelByUser. cIndexLang gathers cIndexEntry keys through AddKey
 * and splits keys with spaces into cIndexWord items that point back at their entry's list
 * position. SortEntry then reorders the entries and rewrites those word back-references to the new
 * positions. On disk each language has a 64-byte header, fixed-size entry records and a UTF-8 key
 * area. A loaded index starts as null placeholders that GetEntry fills lazily for FindEntry's
 * binary search.
 */
using System;
using System.Collections.Generic;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.VEntry;
using Vok.Core.Lang;
using Vok.Core.Dictionary;
using Vok.Core.Training;
using System.Text;

namespace Vok.Core {
namespace Dictionary {
 //-------- class cIndexCreateBgwTask --------
internal class cIndexCreateBgwTask : IBgwTask {
 private cIndex mIndex;
 private string msPth;
 private cVF mVF;
 private cDict mDict;
 private string msFileCaption;

 private cUI mUI;

 /// <summary>
 /// Starts as OK in Init and is overwritten by DoWork; Result only returns it when the task was not
 /// cancelled.
 /// </summary>
 private cIndex.nIndexCreateResult meResultCreateIndex;
 private bool mbCancelled;
 /// <summary>
 /// Constructor for an index built from a vocabulary file, with no path and no dictionary.
 /// </summary>
 internal cIndexCreateBgwTask(cIndex vIndex, cVF vVF, string vsFileCaption, cUI vUI) {
  Init(vIndex, vVF, "", null, vsFileCaption, vUI);
 }
 /// <summary>
 /// Constructor for an index built from a path together with a dictionary, as CreateFromXml2 needs.
 /// </summary>
 internal cIndexCreateBgwTask(cIndex vIndex, cDict vDict, string vsPth, string vsFileCaption, cUI vUI) {
  Init(vIndex, null, vsPth, vDict, vsFileCaption, vUI);
 }
 /// <summary>
 /// Constructor for an index built from a path alone. DoWork chooses by mIndex.meType, not by
 /// constructor, so the constructor used must match that type.
 /// </summary>
 internal cIndexCreateBgwTask(cIndex vIndex, string vsPth, string vsFileCaption, cUI vUI) {
  Init(vIndex, null, vsPth, null, vsFileCaption, vUI);
 }
 /// <summary>
 /// Shared setup for all three constructors; fields a constructor does not need are set to "" or
 /// null.
 /// </summary>
 internal void Init(cIndex vIndex, cVF vVF, string vsPth, cDict vDict, string vsFileCaption, cUI vUI) {
  mIndex = vIndex;
  mVF = vVF;
  msPth = vsPth;
  mDict = vDict;
  msFileCaption = vsFileCaption;

  mUI = vUI;

  meResultCreateIndex = cIndex.nIndexCreateResult.OK;
 }
 public string Title {
  get {
   return gV.Tx(mUI.Res(9739, "Alphabetischen Index aktualisieren: ~1"), msFileCaption);
  }
 }

 public bool Cancelled {
  set {
   mbCancelled = value;
  }
 }

 /// <summary>
 /// Runs on the worker and passes vStatus on so the creation method can report progress and see
 /// cancellation. An unknown index type leaves the result at OK.
 /// </summary>
 public void DoWork(cBackgroundWorkerStatusUI vStatus) {
  switch (mIndex.meType) {
  case cIndex.nType.IndexOfVF:
   meResultCreateIndex = mIndex.CreateFromVF2(mVF, vStatus);
   break;
  case cIndex.nType.IndexOfXml:
   meResultCreateIndex = mIndex.CreateFromXml2(msPth, mDict, vStatus);
   break;
  case cIndex.nType.IndexOfEDict:
   meResultCreateIndex = mIndex.CreateFromEDict2_DEV(msPth, vStatus);
   break;
  default:
   gM.UnexpectedCase("");
   break;
  }
 }
 /// <summary>
 /// Drops the references to the index, file, dictionary and UI after the worker ends. Result stays
 /// usable because it reads only the flag and the stored enum.
 /// </summary>
 public void RunWorkerCompleted() {
  mIndex = null;
  mVF = null;
  mDict = null;

  mUI = null;
 }

 /// <summary>
 /// A cancel request wins over whatever DoWork returned, even if creation had already finished.
 /// </summary>
 internal cIndex.nIndexCreateResult Result{
  get {
   if (mbCancelled) {
    return cIndex.nIndexCreateResult.CancelByUser;
   } else {
    return meResultCreateIndex;
   }
  }
 }
}


 //-------- class cIndexDictEntry --------
internal class cIndexDictEntry {
 /// <summary>
 /// Start position and length, stored as two Int32 values (8 bytes); Load reads them in the same
 /// order Save writes them.
 /// </summary>
 internal int miStartPos;
 internal int miLength;
 internal cIndexDictEntry(int viStartPos, int viLength) {
  miStartPos = viStartPos;
  miLength = viLength;
 }

 internal cIndexDictEntry(cBinaryReader vBrd) {
  Load(vBrd);
 }

 private void Load(cBinaryReader vBrd) {
  miStartPos = vBrd.ReadInt32();
  miLength = vBrd.ReadInt32();
 }
 internal void Save(cBinaryWriter vBwr) {
  vBwr.Write(miStartPos);
  vBwr.Write(miLength);
 }



}

 //-------- class cIndexEntry --------
internal class cIndexEntry {
 internal enum nType : short {
  LineWrd = 0,
  LineForm,
  LinePhr
 };
 /// <summary>
 /// Kind of line the key came from; its numeric value is also a sort key and is written as the
 /// record's first byte.
 /// </summary>
 internal nType mehType;
 /// <summary>
 /// Vocabulary ID for a vocabulary-file index or a dictionary entry number for an XML index; an
 /// EDict index does not store it.
 /// </summary>
 internal int miVocIDOrDictEntry;
 internal string msKey;
 /// <summary>
 /// Offset of the key text from miDataStart. During SortEntry it briefly holds the entry's 1-based
 /// position before sorting.
 /// </summary>
 internal int miRefPos;
 /// <summary>
 /// Byte count of the UTF-8 key text, which can differ from its character count.
 /// </summary>
 internal short mhRefLen;
 internal short mhIVLin; // only if IndexType = IndexOfVFLang

 /// <summary>
 /// Builds an in-memory entry before sorting or saving, so the reference position and length start
 /// at zero. The line index is clamped to short.MaxValue, e.g. 40000 becomes 32767.
 /// </summary>
 internal cIndexEntry(int viVocIDOrDictEntry, int viIVLin, bool vbIsPhr, string vsKey) {
  if (vbIsPhr) {
   mehType = nType.LinePhr;
  } else {
   mehType = nType.LineWrd;
  }
  msKey = vsKey;
  miRefPos = 0;
  mhRefLen = 0;
  miVocIDOrDictEntry = viVocIDOrDictEntry;
  mhIVLin = (short)Math.Min(viIVLin, short.MaxValue);
 }

 internal cIndexEntry(cIndex.nType veIndexType, gM.nVersion veVersion, cBinaryReader vBrd, nType vehType) {
  LoadIndex(veIndexType, veVersion, vBrd, vehType);
 }

 /// <summary>
 /// Reads one entry record after its type byte has been consumed by the caller, which passes the
 /// type in as vehType. Older V1 and V2 files are rejected before anything is read.
 /// </summary>
 internal void LoadIndex(cIndex.nType veIndexType, gM.nVersion veVersion, cBinaryReader vBrd, nType vehType) {
  if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2) { // upwards compatibility
   gM.UnexpectedCase("");
   return;
  }
  mehType = vehType;
  // vBrd.BaseStreamPosition such, dass vBrd.ReadByte den mehType liest
  miRefPos = vBrd.ReadInt32();
  mhRefLen = vBrd.ReadInt16();
  // The record's tail depends on the index type: VF adds the ID and line index, XML adds only the
  // ID and EDict adds nothing. It must mirror SaveIndex so that all records have the parent's
  // EntryLen.
  switch (veIndexType) {
  case cIndex.nType.IndexOfVF:
   miVocIDOrDictEntry = vBrd.ReadInt32();
   mhIVLin = vBrd.ReadInt16();
   break;
  case cIndex.nType.IndexOfXml:
   miVocIDOrDictEntry = vBrd.ReadInt32();
   break;
  case cIndex.nType.IndexOfEDict:
   break;
  default:
   gM.UnexpectedCase("");
   break;
  }
 }
 /// <summary>
 /// Writes one entry record as a type byte, an Int32 offset and an Int16 length, then the
 /// type-specific fields in the order LoadIndex reads them.
 /// </summary>
 internal void SaveIndex(cIndex.nType veIndexType, cBinaryWriter vBwr) {
  vBwr.Write((byte)((short)mehType));
  vBwr.Write(miRefPos);
  vBwr.Write(mhRefLen);
  switch (veIndexType) {
  case cIndex.nType.IndexOfVF:
   vBwr.Write(miVocIDOrDictEntry);
   vBwr.Write(mhIVLin);
   break;
  case cIndex.nType.IndexOfXml:
   vBwr.Write(miVocIDOrDictEntry);
   break;
  case cIndex.nType.IndexOfEDict:
   break;
  default:
   gM.UnexpectedCase("");
   break;
  }
 }

 /// <summary>
 /// Seeks to the key text and decodes exactly mhRefLen bytes as UTF-8, so miRefPos and mhRefLen
 /// must already be loaded.
 /// </summary>
 internal void LoadKey(cIndexLang vParentLang, gM.nVersion veVersion, cBinaryReader vBrd, int viDataStart) {
  if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2) { // upwards compatibility
   gM.UnexpectedCase("");
   return;
  }
  vBrd.BaseStreamPosition = viDataStart + miRefPos;
  msKey = cIndex.mencUTF8.GetString(vBrd.ReadBytes(mhRefLen)); // Encoding UTF-8
 }
 /// <summary>
 /// Writes the key at its own offset in the data area and moves the writer there itself.
 /// </summary>
 internal void SaveKey(cBinaryWriter vBwr, int viDataStart) {
  vBwr.BaseStreamPosition = viDataStart + miRefPos;
  vBwr.Write(cIndex.mencUTF8.GetBytes(msKey)); // Encoding UTF-8
 }

 /// <summary>
 /// Two null entries count as equal. Otherwise only the ID and line index are compared; key and
 /// type are ignored.
 /// </summary>
 internal static bool VLinsAreEqual(cIndexEntry vEntry1, cIndexEntry vEntry2) {
  if (vEntry1 == null && vEntry2 == null) {
   return true;
  } else if (vEntry1 == null || vEntry2 == null) {
   return false;
  } else {
   return vEntry1.miVocIDOrDictEntry == vEntry2.miVocIDOrDictEntry && vEntry1.mhIVLin == vEntry2.mhIVLin;
  }
 }




}

 //-------- class cIndexLang --------
internal class cIndexLang {
 /// <summary>
 /// Fixed header size per language, in bytes. Seven 4-byte fields plus one byte use 29 bytes, which
 /// leaves 35 padding bytes.
 /// </summary>
 internal const int miHEADER_LANG_LEN = 64;
 private cIndex mParentIndex;
 private int miLang;
 /// <summary>
 /// Kept as a short but written to the header as a single byte.
 /// </summary>
 private short mhCharSetUsed; // may remain even in future versions

 private cCompareInfo mCompareInfo;
 /// <summary>
 /// Absolute stream offsets of the entry records, the word records and the start and end of the key
 /// text area.
 /// </summary>
 internal int miEntryIndexStart;
 internal int miWordIndexStart;
 internal int miDataStart;
 internal int miDataEnd;
 /// <summary>
 /// After Load these lists hold nulls until GetEntry or GetWord_UNUSED fills a slot from the file.
 /// </summary>
 internal List<cIndexEntry> mEntries = new List<cIndexEntry>();
 internal List<cIndexWord> mWords = new List<cIndexWord>();

 internal cIndexLang(cIndex vParentIndex, int viLang, short vhCharSetUsed, cIsoLang vIsoLang) {
  mParentIndex = vParentIndex;
  miLang = viLang;
  miEntryIndexStart = 0;
  miWordIndexStart = 0;
  miDataStart = 0;
  miDataEnd = 0;
  mhCharSetUsed = vhCharSetUsed; // a new char set may require other comparison
  mCompareInfo = new cCompareInfo(vIsoLang);
  mEntries.Clear();
  mWords.Clear();
 }

 /// <summary>
 /// Constructor for reading an existing index; the stream must be positioned at this language's
 /// header.
 /// </summary>
 internal cIndexLang(cIndex vParentIndex, int viLang, cBinaryReader vBrd) {
  mParentIndex = vParentIndex;
  miLang = viLang;
  Load(mParentIndex.meVersion, vBrd);
 }

 /// <summary>
 /// Reads the header in the same order SaveHeader writes it, then skips the padding so the reader
 /// ends exactly 64 bytes later.
 /// </summary>
 private void Load(gM.nVersion veVersion, cBinaryReader vBrd) {
  int i = vBrd.ReadInt32();
  miEntryIndexStart = vBrd.ReadInt32();
  miWordIndexStart = vBrd.ReadInt32();
  miDataStart = vBrd.ReadInt32();
  miDataEnd = vBrd.ReadInt32();
  mhCharSetUsed = vBrd.ReadByte();
  mCompareInfo = new cCompareInfo(vBrd.ReadInt32());
  int einz = vBrd.ReadInt32();
  vBrd.ReadBytes(miHEADER_LANG_LEN - 4 * 7 - 1);
  // Reserves one null slot per stored entry and word, so Count matches the file without loading
  // any record.
  mEntries = new System.Collections.Generic.List<cIndexEntry>(i);
  for (int j = 0; j < i; j++) {
   mEntries.Add(null);
  }
  mWords = new System.Collections.Generic.List<cIndexWord>(einz);
  for (int j = 0; j < einz; j++) {
   mWords.Add(null);
  }
 }

 /// <summary>
 /// Writes the counts taken from the current lists, so both lists must be complete before the
 /// header is saved.
 /// </summary>
 internal void SaveHeader(cBinaryWriter vBwr) {
  vBwr.Write(mEntries.Count);
  vBwr.Write(miEntryIndexStart);
  vBwr.Write(miWordIndexStart);
  vBwr.Write(miDataStart);
  vBwr.Write(miDataEnd);
  vBwr.Write((byte)mhCharSetUsed);
  vBwr.Write(mCompareInfo.CultureID);
  vBwr.Write(mWords.Count);
  Byte[] UNUSED = new Byte[miHEADER_LANG_LEN - 4 * 7 - 1];
  vBwr.Write(UNUSED);
 }

 /// <summary>
 /// Walks the entries in sorted order and writes a key only when it differs from the previous
 /// entry's key. Entries with the same key are therefore expected to share one miRefPos in the data
 /// area.
 /// </summary>
 internal void SaveKeys(cBinaryWriter vBwr) {
  cIndexEntry EntryBefore = null;
  foreach (cIndexEntry Entry in mEntries) {
   if (EntryBefore == null || EntryBefore.msKey != Entry.msKey) {
    vBwr.BaseStreamPosition = miDataStart + Entry.miRefPos;
    Entry.SaveKey(vBwr, miDataStart);
   }
   EntryBefore = Entry;
  }
 }

 internal void Dispose_UNUSED() {
  mEntries.Clear();
  mWords.Clear();
 }

 internal void AddDictHeader(string vsKey) {
  AddKey(vsKey, 0, 0, false, -1, false);
 }

 /// <summary>
 /// Indexes every line of one vocabulary entry in this language, first adding the file's automatic
 /// texts to the entry.
 /// </summary>
 internal void AddVEntry(cVF vVF, string vsEntry, int viID) {
  // Marks where this vocabulary entry's keys begin, so AddKey's duplicate check only compares
  // against keys from the same entry.
  int jFirstEntry = mEntries.Count;


  cVEntry VEntry = new cVEntry(miLang, vsEntry, false, false, false, false, null);
  VEntry.AddAutoText(vVF.AutoTexts(miLang), cAutoText.nAutoType.Rig, vVF.Stys, false, null, gM.nHapiLang.None);
  VEntry.AddAutoText(vVF.AutoTexts(miLang), cAutoText.nAutoType.Puz, vVF.Stys, false, null, gM.nHapiLang.None);
  // Each non-comment line adds its own caption and then the captions of its information and
  // example elements; all of them are stored with the line index i.
  for (int i = 0; i <= VEntry.LinCount - 1; i++) {
   cVLin VLin = VEntry.mVLins[i];
   switch (VLin.Type) {
   case cVLin.nType.Comment:
   case cVLin.nType.GeneralComment:
    break; // avoid indexing comments

   default:
    AddVLin(vVF, VLin.mCont, VLin.mVMeds, viID, i, VLin.IsPhr, jFirstEntry);
    // "Er gab (leider) nicht nach."
    for (int itAT = 1; itAT <= 2; itAT++) { // information and example
     foreach (cVAddElem VAddElem in VLin.mVAdds.Type((itAT == 1 ? gM.nAddType.Inf : gM.nAddType.Puz)).mElems) {
      if (!VAddElem.mSep.TextSum(cVBits.nControlStyle.Ignore).Contains("~")) { // also maybe crossrefs, wordfamilies are still indexed
       AddVLin(vVF, VAddElem.mCont, VAddElem.mVMeds, viID, i, VLin.IsPhr, jFirstEntry);
      }
     }
    }
    break;
   }
  }
  VEntry.Dispose();
 }

 /// <summary>
 /// Adds the line's caption as a key. When the content holds a Sort marker, it also adds the
 /// caption in its sort form; AddKey drops that one when it matches the first.
 /// </summary>
 private void AddVLin(cVF vVF, cVBits vCont, cVMeds vVMeds, int viID, int viIVLin, bool vbIsPhr, int viFirstEntry) {
  cIsoLang IsoLang = vVF.Lang(miLang).IsoLang;
  AddKey(vVF.StysCommon.VocCapt(vCont, vVMeds, IsoLang, gV.nTriState.False, false), viID, viIVLin, vbIsPhr, viFirstEntry, false);
  if (vCont.Contains(cVBit.nSpecial.Sort)) {
   AddKey(vVF.StysCommon.VocCapt(vCont, vVMeds, IsoLang, gV.nTriState.True, false), viID, viIVLin, vbIsPhr, viFirstEntry, false); // may replace an umlaut by the simple letter
  }
 }

 /// <summary>
 /// Adds one entry for the whole trimmed key and, if the key contains spaces, one word item for
 /// each space-separated part. Each part is trimmed of punctuation and unbalanced brackets, so "Er
 /// gab (leider) nicht nach." yields the words Er, gab, leider, nicht and nach.
 /// </summary>
 internal void AddKey(string vsKey, int viVocID = 0, int viIVLin = 0, bool vbIsPhr = false, int vjFirstEntry = -1, bool vbAllowDuplicates = false) {
  char ch = '\0';
  string sSimple;

  bool bReservedMove = false;
  switch (mhCharSetUsed) {
  case 177:
  case 178:
   bReservedMove = false;
   break;
  default:
   bReservedMove = false;
   break;
  }
  vsKey = vsKey.Trim();
  // Keys that are empty or consist only of whitespace add nothing at all.
  if (string.IsNullOrEmpty(vsKey)) {
   return;
  }
  // Keys are cut to 127 characters.
  if (vsKey.Length > 127) {
   vsKey = vsKey.Substring(0, 127);
  }
  if (bReservedMove) {
   vsKey = gV.StrRevers(vsKey);
  }
  // With duplicates disallowed and a valid first index, an identical key already added from the
  // same vocabulary entry makes this call a no-op.
  if (!vbAllowDuplicates && vjFirstEntry >= 0 && vjFirstEntry < mEntries.Count) {
   for (int i = vjFirstEntry; i < mEntries.Count; i++) {
    if (vsKey == mEntries[i].msKey) {
     return;
    }
   }
  }
  int jNewEntry = AddEntry(new cIndexEntry(viVocID, viIVLin, vbIsPhr, vsKey));
  // No-break spaces count as word separators for splitting only; the stored entry key keeps them.
  sSimple = gV.SReplace(vsKey, '\u00A0', ' ', false);
  if (!gV.StrContains(sSimple, ' ')) {
   return;
  }
  int vjTo = -1;
  // Each pass takes the segment from jFrom up to the next space, or to the end of the key; vjTo
  // keeps the segment's end, and the loop stops after the last segment.
  do {
   int jFrom = vjTo + 1;
   int vjFound = sSimple.IndexOf(' ', jFrom);
   if (vjFound < 0) {
    vjFound = sSimple.Length;
   }
   vjTo = vjFound;
   // Skips leading characters that are not letters or digits. An opening bracket directly before
   // the first letter is then taken back in.
   for (; jFrom < vjFound && jFrom < sSimple.Length; jFrom++) { // cut words from beginning; set jFrom
    if (char.IsLetterOrDigit(sSimple[jFrom])) {
     break;
    }
   }
   if (jFrom >= 1) {
    if (sSimple[jFrom - 1] == '(') {
     jFrom--;
    }
   }
   // Drops trailing characters that are not letters or digits; vjFound becomes the exclusive end
   // of the word.
   while (vjFound > jFrom) { // cut words from end; set vjTo
    ch = sSimple[vjFound - 1];
    if (char.IsLetterOrDigit(ch)) {
     break;
    }
    vjFound--;
   }
   if (vjFound + 1 < sSimple.Length) {
    if (sSimple[vjFound + 1] == ')') {
     vjFound++;
    }
   }
   // For a part starting with "(", the bracket is dropped when no ")" follows it, or when the only
   // ")" is the last character, so "(leider)" becomes "leider".
   if (jFrom < vjFound) {
    string part = sSimple.Substring(jFrom, vjFound - jFrom);
    if (part == "(") {
     jFrom++;
    } else if (gV.StrBeginsWithB(part, "(")) {
     int iLeft = part.IndexOf("(", 1, StringComparison.Ordinal);
     int iRight = part.IndexOf(")", 1, StringComparison.Ordinal);
     if (iRight < 0) {
      jFrom++;
     } else if (iLeft < 0) {
      if (iRight + 1 == part.Length) {
       jFrom++;
       vjFound--;
      }
     } else if (iLeft < iRight) {
      jFrom++;
     }
    }
    // The same check at the end: a trailing ")" is dropped when no "(" precedes it or when another
    // ")" follows the last "(".
    if (jFrom < vjFound) {
     part = sSimple.Substring(jFrom, vjFound - jFrom);
     if (part == ")") {
      vjFound--;
     } else if (gV.StrEndsWithB(part, ")")) {
      int iLeft = part.LastIndexOf("(", part.Length - 2, StringComparison.Ordinal);
      int iRight = part.LastIndexOf(")", part.Length - 2, StringComparison.Ordinal);
      if (iLeft < 0) {
       vjFound--;
      } else if (iRight < 0) {
       if (iLeft + 1 == 1) {
        jFrom++;
        vjFound--;
       }
      } else if (iRight > iLeft) {
       vjFound--;
      }
     }
     if (jFrom < vjFound) {
      part = sSimple.Substring(jFrom, vjFound - jFrom);
      switch (part) {
      case "":
        break;
      default:
       // The word records its entry's list position, its 1-based start in the key (jFrom + 1) and
       // its length.
       AddWord(new cIndexWord(jNewEntry, jFrom + 1, vjFound - jFrom, vbIsPhr, part));
       // A hyphenated word also adds each piece: "Mutter-Kind" adds Mutter (offset 0) and Kind
       // (offset 7) besides the whole word.
       if (gV.StrContains(part, '-')) {
        int sta = 0;
        int igN = -1;
        do {
         igN = part.IndexOf('-', sta);
         if (igN < 0) {
          igN = part.Length;
         }
         if (igN > sta) {
          AddWord(new cIndexWord(jNewEntry, jFrom + sta + 1, igN - sta, vbIsPhr, part.Substring(sta, igN - sta)));
         }
         sta = igN + "-".Length;
        } while (igN + 1 < part.Length);
       }
       break;
      }
     }
    }
   }
  } while (vjTo < sSimple.Length);
 }

 private int AddEntry(cIndexEntry vNewEntry) {
  mEntries.Add(vNewEntry);
  return mEntries.Count - 1;
 }

 private int AddWord(cIndexWord vNewWord) {
  mWords.Add(vNewWord);
  return mWords.Count - 1;
 }

 private class cCompareByEntryKey : IComparer<cIndexEntry> {
  private cCompareInfo mCompareInfo;
  internal cCompareByEntryKey(cCompareInfo vCompareInfo) {
   mCompareInfo = vCompareInfo;
  }
  /// <summary>
  /// Orders entries by the culture-aware key comparison, then by type, then by ID, then by line
  /// index. Only -1 and 1 count as unequal, so any other result falls through to the tie-breakers.
  /// </summary>
  public int Compare(cIndexEntry x, cIndexEntry y) {
   switch (mCompareInfo.Compare(x.msKey, y.msKey)) {
   case -1:
    return -1;
   case 1:
    return 1;
   }
   if (x.mehType < y.mehType) {
    return -1;
   } else if (x.mehType > y.mehType) {
    return 1;
   }
   if (x.miVocIDOrDictEntry < y.miVocIDOrDictEntry) {
    return -1;
   } else if (x.miVocIDOrDictEntry > y.miVocIDOrDictEntry) {
    return 1;
   }
   if (x.mhIVLin < y.mhIVLin) {
    return -1;
   } else if (x.mhIVLin > y.mhIVLin) {
    return 1;
   }
   return 0;
  }
 }
 private class cCompareByWordKey : IComparer<cIndexWord> {
  private cCompareInfo mCompareInfo;
  internal cCompareByWordKey(cCompareInfo vCompareInfo) {
   mCompareInfo = vCompareInfo;
  }
  /// <summary>
  /// Orders words by key, then by type, then by source entry, then by start position.
  /// </summary>
  public int Compare(cIndexWord x, cIndexWord y) {
   switch (mCompareInfo.Compare(x.msKey, y.msKey)) {
   case -1:
    return -1;
   case 1:
    return 1;
   }
   if (x.mehType < y.mehType) {
    return -1;
   } else if (x.mehType > y.mehType) {
    return 1;
   }
   if (x.mjSourceEntry < y.mjSourceEntry) {
    return -1;
   } else if (x.mjSourceEntry > y.mjSourceEntry) {
    return 1;
   }
   if (x.mhSelStart < y.mhSelStart) {
    return -1;
   } else if (x.mhSelStart > y.mhSelStart) {
    return 1;
   }
   return 0;
  }
 }

 /// <summary>
 /// Sorts the entries and then repairs every word's source entry index, which points at the
 /// position before the sort. If cancelled, it returns before the repair, so the words still point
 /// at the old positions.
 /// </summary>
 internal void SortEntry(cBackgroundWorkerStatusUI vStatus = null, double vdStatusOffset = 0.0, double vdStatusRange = 100.0) {
  if (vStatus != null) {
   vStatus.Progress_100 = vdStatusOffset;
  }
  // Positions are stored 1-based here and turned back into array indices below by subtracting 1.
  for (int i = 0; i < mEntries.Count; i++) { // save positions in oldData (not with file position)
   mEntries[i].miRefPos = i + 1;
  }
  cSort<cIndexEntry>.Sort(mEntries, new cCompareByEntryKey(mCompareInfo), vStatus, vdStatusOffset, vdStatusRange);
  if (vStatus != null && vStatus.CancellationPending) {
   return;
  }
  // go backwards from oldData references to newData indices
  int[] Ref_Entry_OldPos_NewIndex = new int[mEntries.Count];
  // Builds a table from old position to new position. For keys b, a, c the stored positions are 1,
  // 2, 3; after sorting to a, b, c the table is [1, 0, 2], so a word that pointed at b (index 0)
  // now points at 1.
  for (int jNew = 0; jNew < mEntries.Count; jNew++) {
   cIndexEntry Entry_Sorted = mEntries[jNew];
   Ref_Entry_OldPos_NewIndex[Entry_Sorted.miRefPos - 1] = jNew;
  }
  // replace oldData references by newData indices
  foreach (cIndexWord Word in mWords) {
   Word.mjSourceEntry = Ref_Entry_OldPos_NewIndex[Word.mjSourceEntry];
  }
  if (vStatus != null) {
   vStatus.Progress_100 = vdStatusOffset + vdStatusRange;
  }
 }

 internal void SortWord(cBackgroundWorkerStatusUI vStatus = null, double vdStatusOffset = 0.0, double vdStatusRange = 100.0) {
  if (vStatus != null) {
   vStatus.Progress_100 = vdStatusOffset;
  }
  cSort<cIndexWord>.Sort(mWords, new cCompareByWordKey(mCompareInfo), vStatus, vdStatusOffset, vdStatusRange);
  if (vStatus != null && vStatus.CancellationPending) {
   return;
  }
  if (vStatus != null) {
   vStatus.Progress_100 = vdStatusOffset + vdStatusRange;
  }
 }

 /// <summary>
 /// Binary search over the lazily loaded entries, starting with k0 = -1 and k1 = Count and
 /// narrowing until they meet or a key compares equal. An exact hit is widened to the whole run of
 /// equal keys, each of which may become a result. Without an exact result, the single nearest
 /// entry is added instead.
 /// </summary>
 internal void FindEntry(cBinaryReader vBrdIndex, string vsKey, bool vbCaseSensitive, cDictSearchResults vResults) {
  // positions k0 and k1 denote the searched area, whose borders are included
  bool bExact = false;
  int k0 = -1;
  int k1 = mEntries.Count;
  int k = -1;
  cIndexEntry Entry = null;
  while (k0 + 1 < k1) { // binary search
   k = gV.HalfFloor(k0 + k1);
   Entry = GetEntry(vBrdIndex, k);
   switch (mCompareInfo.Compare(Entry.msKey, vsKey)) {
   case 0:
    bExact = true; // cannot be ensured that it is really the first occurence of this entry
    break;
   case -1:
    k0 = k; // searching in the upper half
    break;
   case 1:
    k1 = k; // searching in the lower half
    break;
   }
   if (bExact) {
    break;
   }
  }
  // The widening walks outward from the hit until the comparison stops giving 0, leaving k0 and k1
  // on the first and last equal entries.
  if (bExact) {
   k0 = k;
   k1 = k;
   do {
    k = k - 1;
    if (k < 0) {
     break;
    }
    Entry = GetEntry(vBrdIndex, k);
   } while (mCompareInfo.Compare(Entry.msKey, vsKey) == 0);
   k0 = k + 1;
   k = k1;
   do {
    k = k + 1;
    if (k >= mEntries.Count) {
     break;
    }
    Entry = GetEntry(vBrdIndex, k);
   } while (mCompareInfo.Compare(Entry.msKey, vsKey) == 0);
   k1 = k - 1;
   bExact = false;
   // A case-sensitive search keeps only keys that match by ordinal comparison. Several hits get a
   // numbered suffix such as " [2]", and the result index is 1-based (k + 1).
   for (k = k0; k <= k1; k++) {
    Entry = GetEntry(vBrdIndex, k);
    if (vbCaseSensitive == false || Entry.msKey == vsKey) {
     bExact = true;
     string s = "";
     if (k1 > k0) {
      s = "\u00A0[" + gV.DataStr((k - k0 + 1)) + "]";
     }
     switch (mParentIndex.meType) {
     case cIndex.nType.IndexOfVF:
      vResults.Add(new cDictSearchResult(Entry.msKey + s, true, true, miLang, k + 1, Entry.miVocIDOrDictEntry));
      break;
     case cIndex.nType.IndexOfXml:
      vResults.Add(new cDictSearchResult(Entry.msKey + s, true, true, miLang, k + 1, mParentIndex.DictEntry(Entry.miVocIDOrDictEntry)));
      break;
     default:
      gM.UnexpectedCase("");
      break;
     }
    }
   }
  }
  if (bExact) {
   return;
  }
  // If k0 and k1 are neighbours inside the list, the closer of the two is chosen. Otherwise k0 is
  // clamped to the list, so a key sorting before all entries gives index 0.
  bool bRoughMatch = false;
  if (k0 < k1 && k0 >= 0 && k1 < mEntries.Count) {
   cIndexEntry Entry0 = GetEntry(vBrdIndex, k0);
   cIndexEntry Entry1 = GetEntry(vBrdIndex, k1);
   nCloserEntry CloserEntry = FindCloserEntry(vsKey, Entry0.msKey, Entry1.msKey, out bRoughMatch);
   k = (CloserEntry == nCloserEntry.Entry1 ? k0 : k1);
   Entry = (CloserEntry == nCloserEntry.Entry1 ? Entry0 : Entry1);
  } else {
   k = gV.MinMaxInt(k0, 0, mEntries.Count - 1);
   Entry = GetEntry(vBrdIndex, k);
   bRoughMatch = Entry != null && (vsKey.ToLowerInvariant() == Entry.msKey.ToLowerInvariant() || Simplify(vsKey) == Simplify(Entry.msKey));
  }
  // An empty index, or a slot that could not be loaded, produces no result.
  if (Entry == null) {
   return;
  }
  switch (mParentIndex.meType) {
  case cIndex.nType.IndexOfVF:
   vResults.Add(new cDictSearchResult(Entry.msKey, false, bRoughMatch, miLang, k + 1, Entry.miVocIDOrDictEntry));
   break;
  case cIndex.nType.IndexOfXml:
   vResults.Add(new cDictSearchResult(Entry.msKey, false, bRoughMatch, miLang, k + 1, mParentIndex.DictEntry(Entry.miVocIDOrDictEntry)));
   break;
  default:
   gM.UnexpectedCase("");
   break;
  }
 }

 private enum nCloserEntry {
  Entry1 = 1,
  Entry2,
 }

 /// <summary>
 /// Tries exact, then case-insensitive, then simplified equality against each candidate; any of
 /// these marks a rough match. Failing that, Entry2 wins only when the key equals Entry2's start,
 /// compared in lower case or in simplified form.
 /// </summary>
 private nCloserEntry FindCloserEntry(string vsKey, string vsEntry1, string vsEntry2, out bool rbRoughMatch) {
  rbRoughMatch = true;
  if (vsKey == vsEntry1) {
   return nCloserEntry.Entry1;
  }
  if (vsKey == vsEntry2) {
   return nCloserEntry.Entry2;
  }
  string sLongKeyLower = vsKey.ToLowerInvariant();
  string sLowKey1 = vsEntry1.ToLowerInvariant();
  if (sLongKeyLower == sLowKey1) {
   return nCloserEntry.Entry1;
  }
  string sLowKey2 = vsEntry2.ToLowerInvariant();
  if (sLongKeyLower == sLowKey2) {
   return nCloserEntry.Entry2;
  }
  string sSimpleLongKey = Simplify(vsKey);
  if (sSimpleLongKey == Simplify(vsEntry1)) {
   return nCloserEntry.Entry1;
  }
  if (sSimpleLongKey == Simplify(vsEntry2)) {
   return nCloserEntry.Entry2;
  }
  rbRoughMatch = false;
  // A key at least as long as Entry2 cannot be its prefix, so Entry1 is returned.
  if (vsKey.Length >= vsEntry2.Length) {
   return nCloserEntry.Entry1;
  }
  string sShorterEntry2 = vsEntry2.Remove(vsKey.Length);
  if (sLongKeyLower == sShorterEntry2.ToLowerInvariant()) {
   return nCloserEntry.Entry2;
  }
  if (sSimpleLongKey == (Simplify(sShorterEntry2))) {
   return nCloserEntry.Entry2;
  }
  return nCloserEntry.Entry1;
 }

 private string Simplify(string vsKey) {
  return cSpelling.Simplify(vsKey, false, false);
 }

 internal string FindWord_UNUSED(cBinaryReader vBrdIndex, string vsKey, bool vbCaseSensitive) {
  return "";
 }

 /// <summary>
 /// Returns the cached entry or reads it from its fixed slot at miEntryIndexStart + index *
 /// EntryLen, then loads its key. Indices outside the list give null.
 /// </summary>
 internal cIndexEntry GetEntry(cBinaryReader vBrdIndex, int vjIEntry) {
  if (vjIEntry < 0 || vjIEntry >= mEntries.Count) {
   return null;
  }
  if (mEntries[vjIEntry] != null) { // requested line is already buffered
   return mEntries[vjIEntry];
  }
  vBrdIndex.BaseStreamPosition = miEntryIndexStart + vjIEntry * mParentIndex.EntryLen; // to be sure
  // The first byte of each record selects the line kind; an unknown value leaves the slot without
  // a record.
  short hTmpType = vBrdIndex.ReadByte();
  switch (hTmpType) {
  case (short)cIndexEntry.nType.LineWrd:
  case (short)cIndexEntry.nType.LineForm:
  case (short)cIndexEntry.nType.LinePhr:
   mEntries[vjIEntry] = new cIndexEntry(mParentIndex.meType, mParentIndex.meVersion, vBrdIndex, (cIndexEntry.nType)hTmpType); // Line
   mEntries[vjIEntry].LoadKey(this, mParentIndex.meVersion, vBrdIndex, miDataStart);
   break;
  default:
   gM.UnexpectedCase("");
   break;
  }
  return mEntries[vjIEntry];
 }

 internal cIndexWord GetWord_UNUSED(cBinaryReader vBrdIndex, int vjIWord) {
  if (vjIWord < 0 || vjIWord >= mWords.Count) {
   return null;
  }
  if (mWords[vjIWord] != null) { // requested line is already buffered
   return mWords[vjIWord];
  }
  vBrdIndex.BaseStreamPosition = miWordIndexStart + vjIWord * mParentIndex.WordLen; // to be sure
  short hTmpType = vBrdIndex.ReadByte();
  switch (hTmpType) {
  case (short)cIndexEntry.nType.LineWrd:
  case (short)cIndexEntry.nType.LineForm:
  case (short)cIndexEntry.nType.LinePhr:
   mWords[vjIWord] = new cIndexWord(mParentIndex.meType, mParentIndex.meVersion, vBrdIndex, (cIndexWord.nType)hTmpType);
   mWords[vjIWord].LoadKey_UNUSED(this, mParentIndex.meVersion, vBrdIndex, miDataStart);
   break;
  default:
   gM.UnexpectedCase("");
   break;
  }
  return mWords[vjIWord];
 }





}

}
}
