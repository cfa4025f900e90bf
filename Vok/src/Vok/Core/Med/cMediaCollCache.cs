using System;
using System.Collections.Generic;

namespace Vok.Core.Med {

  /// <summary>
  /// Access to values that are read from media files needs to be fast. At least this was the case when
  /// main access was to pictures: this is the reason that a cache was used until now. 
  /// From version 2.7  on, a static global cache for media was implemented. Because a coll can be changed in any moment and the cache
  /// does not get the information, this version started with the information which media collection is actually loaded, any access to the cache
  /// deletes the cache if a new collection is loaded, i.e. the global cache only contains the media of a single Vok collection.
  /// - However, the cache size was limited and the cache was not sorted. It took 2-4 s to fill the cache for all pictures in Vocabulary 3.
  /// - In version 3.3.54 the cache was extended to 2048 and converted to SortedList for fast access ("Upd3.3.54Load.vok").
  /// - In version 6.0.21 the cache was replaced by cMediaCollCache. This is a class that contains a list of cMediaCollCacheEntries. 
  ///   The new cache has no size limit. To avoid memory problems a seperate limit for files that need to be newly created by
  ///   decoding is introduces: In version 6.0.21 a maximum of 256 entries is allowed for this sort of files. For the moment I do
  ///   not see any need to use a cache that can be written to / read from disk.
  ///   The new cache can be used also for data, for example vocabulary. The old cache needed specific implementations for any
  ///   data type that was added to the cache.
  /// </summary>
  internal class cMediaCollCache {
    /// <summary>
    /// Upper bound on all entries; when the count reaches it, Add evicts the entry with the lowest
    /// cache position before inserting.
    /// </summary>
    const int miMAX_ENTRY_COUNT = 2048;   // was 128 up to and including version 2.8.44
    /// <summary>
    /// Separate bound for entries backed by temporary decoded files, so that disk use stays limited
    /// even while the total stays below the entry bound.
    /// </summary>
    const int miMAX_TEMP_FILE_COUNT = 256;

    internal cMediaCollCache() {
      mEntries.Clear();
      miTempFileCount = 0;
      miCachePos = 0;
    }

    /// <summary>
    /// Deletes every temporary file before dropping the entries, so no decoded file outlives its
    /// cache entry.
    /// </summary>
    internal void ClearAll() {
      foreach (cMediaCollCacheEntry E in mEntries) {
        if (E.mbIsTempFile)
          E.DeleteTempFile();
      }
      mEntries.Clear();
      miTempFileCount = 0;
      miCachePos = 0;
    }

    /// <summary>
    /// Removes only the entries whose source hash matches this collection path; entries of other
    /// collections keep their relative order, so the sorted order needed by the binary search is
    /// preserved.
    /// </summary>
    internal void ClearColl(string vsMediaCollPth) {
      // The path is upper-cased before hashing, so paths differing only in case count as the same
      // collection.
      Int64 lSourceHashCW = cMediaCollCacheEntry.GetSourceHash(vsMediaCollPth);
      List<cMediaCollCacheEntry> TransferedEntries = new List<cMediaCollCacheEntry>(mEntries.Count);
      foreach (cMediaCollCacheEntry E in mEntries) {
        if (E.mlSourceHash == lSourceHashCW) {
          if (E.mbIsTempFile) {
            E.DeleteTempFile();
            miTempFileCount--;
          }
        } else
          TransferedEntries.Add(E);
      }
      mEntries.Clear();
      mEntries = TransferedEntries;
    }

    internal void Add(string vsMediaCollPth, gM.nMT veMT, bool vbIsDecodedPCMFile, cMediaCollKey vKey, string vsRet, bool vbIsTempFile) {
      // The check is "greater than", so the temporary file count can reach the bound plus one
      // before eviction starts. Eviction runs before the lookup, so it may remove an entry that is
      // about to be added again.
      if (vbIsTempFile && miTempFileCount > miMAX_TEMP_FILE_COUNT)
        DeleteEntry(LowestEntry(true));
      // A full cache evicts the least recently positioned entry of any kind; a temporary file
      // among them is deleted by DeleteEntry.
      if (mEntries.Count >= miMAX_ENTRY_COUNT)
        DeleteEntry(LowestEntry(false));

      // The lookup must come after the evictions, because removals shift indices and the insert
      // position returned here must be valid for the current list.
      int iIEntry = GetEntryInd(vsMediaCollPth, veMT, vbIsDecodedPCMFile, vKey);
      if (iIEntry >= 0) {
        // The last entry in the list keeps its old position; only entries before the end are
        // refreshed. The list is ordered by key, not by use, so this relies on the list position
        // rather than on recency.
        if (iIEntry < mEntries.Count - 1) {    // change: update cache pos
          miCachePos++;
          mEntries[iIEntry].miCachePos = miCachePos;
        }
        return;
      }

      miCachePos++;                                         // change
      cMediaCollCacheEntry E = new cMediaCollCacheEntry(vsMediaCollPth, veMT,   //change: added
                                                        vbIsDecodedPCMFile, vKey, vsRet, vbIsTempFile,
                                                        miCachePos);
      // Decodes the insert position from the negative result of GetEntryInd; for example -3 gives
      // 2.
      int l = -1 - iIEntry;   // here iIEntry is just a negative of the position where the entry should be inserted
      mEntries.Insert(l, E);
      if (vbIsTempFile)
        miTempFileCount++;
    }

    /// <summary>
    /// An entry that is not found gives a negative index, which DeleteEntry ignores.
    /// </summary>
    internal void Remove(string vsMediaCollPth, gM.nMT veMT, bool vbDecodedPCMFile, cMediaCollKey vKey) {
      this.DeleteEntry(GetEntryInd(vsMediaCollPth, veMT, vbDecodedPCMFile, vKey));
    }

    /// <summary>
    /// iEntry is the entry to be deleted. 
    /// CSw: 
    /// i. must be checked whether iEntry is a valid index into mEntries.
    /// ii. the file must be deleted if tempfile
    /// </summary>
    /// <param name="viIEntry"></param>
    private void DeleteEntry(int viIEntry) {
      // Negative "not found" results and the -1 from an empty search in LowestEntry land here and
      // are ignored silently.
      if (viIEntry < 0 || viIEntry >= mEntries.Count)
        return;

      if (mEntries[viIEntry].mbIsTempFile) {
        mEntries[viIEntry].DeleteTempFile();
        // Kept in step with Add, which increments the count only for temporary files.
        miTempFileCount--;
      }
      mEntries.RemoveAt(viIEntry);
    }

    /// <summary>
    /// Returns the index of the entry with the smallest cache position, which is the one used least
    /// recently. With vbOnlyTempFiles set, only temporary file entries are considered. Returns -1
    /// if none qualifies.
    /// </summary>
    private int LowestEntry(bool vbOnlyTempFiles) {
      int iRet = -1;
      int iSmallest = int.MaxValue;
      for (int iEntry = 0; iEntry < mEntries.Count; iEntry++) {
        cMediaCollCacheEntry E = mEntries[iEntry];                           //change
        if (!vbOnlyTempFiles || E.mbIsTempFile) {
          if (E.miCachePos < iSmallest) {                                    //change
            iSmallest = E.miCachePos;                                        //change
            iRet = iEntry;
          }
        }
      }
      return iRet;
    }

    /// <summary>
    /// If the Entry is found, its index is returned.
    /// If the Entry is not found, the result is -1 minus the location where the Entry should be inserted
    /// </summary>
    /// <param name="vsSearchMediaCollPth"></param>
    /// <param name="veSearchMT"></param>
    /// <param name="vbSearchDecodedPCMFile"></param>
    /// <param name="vKey"></param>
    /// <returns></returns>
    private int GetEntryInd(string vsSearchMediaCollPth, gM.nMT veSearchMT, bool vbSearchDecodedPCMFile, cMediaCollKey vKey) {
      // cache empty
      if (mEntries.Count == 0)
        return -1;
      
      // Entries are ordered by key hash, then media type, then decoded PCM flag (0 before 1), then
      // source hash. Add inserts at the position found here, so it relies on this same order.
      int iDecodedPCMFile = vbSearchDecodedPCMFile ? 1 : 0;
      Int64 lSourceHashCW = cMediaCollCacheEntry.GetSourceHash(vsSearchMediaCollPth);
      Int64 lKeyHash = vKey.Hash;
      int iRet = 0;

      // binary search - mid is at the middle, i.e. where eSearchGroup should be
      // find is true if such an index was found
      int iFirstPos = -1;
      // Open interval (iFirstPos, iBehindLastPos) that starts one before and one behind the list.
      // The midpoint therefore always lies strictly inside it and is a valid index.
      int iBehindLastPos = mEntries.Count;
      bool bFindSucceded = false;
      do {                                                                                   // 20151118 changed from while which was wrong but did not cause errors!!
        // For example, with 4 entries the first midpoint is floor(3/2)=1.
        int iMid = gV.HalfFloor(iFirstPos + iBehindLastPos);
        cMediaCollCacheEntry E = mEntries[iMid];
        Int64 lECacheKeyHash = E.mlKeyHash;
        if (lECacheKeyHash < lKeyHash)
          iFirstPos = iMid;
        
        else if (lECacheKeyHash > lKeyHash)
          iBehindLastPos = iMid;
        
        else {
          gM.nMT eCacheMediaGroup = E.meMT;
          if ((int)eCacheMediaGroup < (int)veSearchMT)
            iFirstPos = iMid;
          
          else if ((int)eCacheMediaGroup > (int)veSearchMT)
            iBehindLastPos = iMid;
          
          else {
            int iECachePCM = E.mbIsDecodedPCMFile ? 1 : 0;
            if (iECachePCM < iDecodedPCMFile)
              iFirstPos = iMid;
            
            else if (iECachePCM > iDecodedPCMFile)
              iBehindLastPos = iMid;
            
            else {
              Int64 lECacheSourceHashCW = E.mlSourceHash;
              if (lECacheSourceHashCW < lSourceHashCW)
                iFirstPos = iMid;
              
              else if (lECacheSourceHashCW > lSourceHashCW) 
                iBehindLastPos = iMid;
              
              else {
                // FYI: Actually finds one (last Temp file cache callback could not be derived as a file was missing)
                if (E.mbIsTempFile && !gIO.FileExists(E.msRet)) {
                  // The entry is stale because its temporary file has vanished, so it is dropped.
                  // Its former index becomes the insert position, so the caller sees the key as
                  // not found and re-adds it.
                  DeleteEntry(iMid);
                  iRet = -1 - iMid;
                }
                else
                  iRet = iMid;
                bFindSucceded = true;
                break;
              }
            }
          }
        }
      } while (iFirstPos + 1 < iBehindLastPos);

      // Find failed -> -position where MediaCollCache should be inserted
      if (!bFindSucceded)
        iRet = -1 - iBehindLastPos;

      // When the search fails, iBehindLastPos is the first index whose entry sorts after the key,
      // so inserting there keeps the list sorted.
      return iRet;
    }

    /// <summary>
    /// Returns null when the key is absent or its temporary file has gone.
    /// </summary>
    internal cMediaCollCacheEntry FindEntry(string vsMediaCollPth, gM.nMT veMT, bool vbDecodedPCMFile, cMediaCollKey vKey) {
      int iEntry = GetEntryInd(vsMediaCollPth, veMT, vbDecodedPCMFile, vKey);
      return iEntry >= 0 ? mEntries[iEntry] : null;
    }

    List<cMediaCollCacheEntry> mEntries = new List<cMediaCollCacheEntry>();
    int miTempFileCount;
    /// <summary>
    /// Monotonically increasing use counter; a larger value means more recent use. It is reset to 0
    /// only by the constructor and by ClearAll.
    /// </summary>
    int miCachePos;
  }


  /// <summary>
  /// Entry in global static media cache.
  /// </summary>
  internal class cMediaCollCacheEntry {
    internal cMediaCollCacheEntry(string vsMediaCollPth, gM.nMT veMT, bool vbIsDecodedPCMFile, cMediaCollKey vKey, string vsRet, bool vbIsTempFile, int viCachePos) {
      mlSourceHash = GetSourceHash(vsMediaCollPth);
      meMT = veMT;
      mbIsDecodedPCMFile = vbIsDecodedPCMFile;
      mlKeyHash = vKey.Hash;
      msRet = vsRet;
      mbIsTempFile = vbIsTempFile;
      miCachePos = viCachePos;
    }

    /// <summary>
    /// Case-insensitive by way of the invariant upper-casing of the path.
    /// </summary>
    internal static Int64 GetSourceHash(string vsMediaCollPth) {
      return gV.GetInt64HashFromString(vsMediaCollPth.ToUpperInvariant());
    }

    internal void DeleteTempFile() {
      // just paranoia
      if (mbIsTempFile && gIO.FileExists(msRet))
        gIO.SecureKill(msRet);
    }

    internal Int64 mlSourceHash;
    internal gM.nMT meMT;
    internal bool mbIsDecodedPCMFile;
    internal Int64 mlKeyHash;
    /// <summary>
    /// For temporary entries this is the file path that DeleteTempFile removes.
    /// </summary>
    internal string msRet;  // return value, being msRet for Audio and Audio With PitchScale, Pic for Pictures
    internal bool mbIsTempFile;
    /// <summary>
    /// Compared only by relative order in LowestEntry, never as a time.
    /// </summary>
    internal int miCachePos; // change (replaced miLastUsedTick), the first entry of the cache has lowest pos, so it is deleted first
  }
}
