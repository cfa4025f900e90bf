/*
 * Keeps the media collections that are open, keyed by their uppercased index path, and opens each
 * one lazily on first request. It also keeps a cache of media already extracted to temporary
 * files. GetMed and GetMedPCM look in that cache before extracting or decoding anything. Close and
 * CloseAll clear the cache entries together with closing the collections.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.User;

namespace Vok.Core.Med {
  public class cMediaCollManager {
    /// <summary>
    /// Pairs an open collection with its uppercased path, which serves as the lookup key for
    /// ItemOfPth.
    /// </summary>
    private class cItem {
      internal cMediaColl mMediaColl;
      internal string msPthUCase;

      internal cItem(cMediaColl vMediaColl, string vsPthUCase) {
        this.mMediaColl = vMediaColl;
        this.msPthUCase = vsPthUCase;
      }

      internal void CloseAndDispose(cUI vUI) {
        mMediaColl.Close(vUI);
        mMediaColl.Dispose();
        msPthUCase = "";
      }
    }


    private const string msDECODED_MP3_FILES = ">PCM"; // uppercase wegen Vergleich!

    private List<cItem> mItems = new List<cItem>();
    private cMediaCollCache mCache = new cMediaCollCache();

    internal void SaveAllChanges(cUI vUI, bool vbKeepDataWriteStreamsOpen) {
      foreach (cItem item in mItems)
        if (item.mMediaColl.Changed)
          item.mMediaColl.Save(vUI, vbKeepDataWriteStreamsOpen);
    }
    internal void CloseAll(cUI vUI) {
      // The cache is cleared before the collections are closed, so no cache entry outlives its
      // collection.
      mCache.ClearAll();
      foreach (cItem item in mItems)
        item.CloseAndDispose(vUI);
      mItems.Clear();
    }
    internal void Close(string vsMediaCollPth, cUI vUI) {
      cItem oItem = ItemOfPth(vsMediaCollPth);
      if (oItem == null)
        return; // nichts offen!
      oItem.CloseAndDispose(vUI);
      mItems.Remove(oItem);
      // Only the cache entries of this path are dropped; entries of other open collections stay.
      mCache.ClearColl(vsMediaCollPth);
    }


    internal string GetMedPCM(string vsMP3Pth, string vsMediaCollPth,
      cMediaCollKey vKey, string vsDiryTemp, cUser vUser) {
      // The PCM flag true keeps decoded WAV files apart from the cached MP3 results for the same
      // key.
      cMediaCollCacheEntry centry = mCache.FindEntry(vsMediaCollPth, gM.nMT.Aud, true, vKey);
      if (centry != null) return centry.msRet;
      string sPCMPth = cMediaColl.NewTempPth(vsDiryTemp, "wav");
      gM.mMP3.DecodeFromMP3(vsMP3Pth, sPCMPth, vUser);
      gV.Confirm(false);
      // The decoded file is always marked for cleanup, since NewTempPth created it in the
      // temporary directory.
      mCache.Add(vsMediaCollPth, gM.nMT.Aud, true, vKey, sPCMPth, true);
      return sPCMPth;
    }


    internal string GetMed(string vsMediaCollPth, gM.nMT veMT,
      cMediaCollKey vKey,
      string vsDiryTemp) {
      // The collection is opened before the cache is checked, so a missing or invalid collection
      // returns "" even for cached keys.
      cMediaColl oMedColl = MediaColl(vsMediaCollPth, veMT);
      if (oMedColl == null) return "";
      cMediaCollCacheEntry centry = mCache.FindEntry(vsMediaCollPth, veMT, false, vKey);
      if (centry != null) return centry.msRet;
      string sRet = oMedColl.GetMed(vKey, vsDiryTemp);
      bool bToCleanUpParts = false;
      // Cleanup is marked only for non-Pho results that lie in vsDiryTemp. The directories are
      // compared case-insensitively with separators added, so a file returned from elsewhere is
      // never flagged.
      if (veMT != gM.nMT.Pho && !string.IsNullOrEmpty(sRet) 
      && !string.IsNullOrEmpty(vsDiryTemp)) {
        vsDiryTemp = gIO.WithDirSep(vsDiryTemp);
        string sRetDiry = gIO.WithDirSep(gIO.DiryOf(sRet));
        if (vsDiryTemp.ToUpper() == sRetDiry.ToUpper())
          bToCleanUpParts = true;
      }
      mCache.Add(vsMediaCollPth, veMT, false, vKey, sRet, bToCleanUpParts);
      return sRet;
    }

    internal void RemoveFromCache(string vsMediaCollPth, gM.nMT veMT, string vsKey) {
      cMediaCollKey oMediaCollKey = new cMediaCollKey(vsKey);
      mCache.Remove(vsMediaCollPth, veMT, false, oMediaCollKey);
      // Audio keys may have a cached decoded PCM file as well, which is removed too.
      if (veMT == gM.nMT.Aud) // remove also the pcm files
        mCache.Remove(vsMediaCollPth, veMT, true, oMediaCollKey);
    }

    internal bool HasMed(string vsMediaCollPth, gM.nMT veMT, cMediaCollKey vKey) {
      cMediaColl oMedColl = MediaColl(vsMediaCollPth, veMT);
      if (oMedColl == null) return false;
      return oMedColl.HasMed(vKey);
    }

    internal cMediaColl MediaColl(string vsPth, gM.nMT veMedType) {
      // Only paths with the V6 index suffix are accepted; a missing file returns null without
      // registering anything.
      if (!gM.AssertTrue(gIO.FileHasExtension(vsPth, gM.msSUFFIX_MI(gM.nVersion.V6)))) return null;
      cItem oItem = ItemOfPth(vsPth);
      if (oItem != null) return oItem.mMediaColl;
      if (!gIO.FileExists(vsPth)) return null;
      oItem = new cItem(new cMediaColl(gIO.NoExtension(vsPth, gM.msSUFFIX_MI(gM.nVersion.V6)),
        false, veMedType, gM.nVersion.V6), vsPth.ToUpper());
      mItems.Add(oItem);
      return oItem.mMediaColl;
    }

    private cItem ItemOfPth(string vsPth) {
      // The lookup is a case-insensitive linear search over all open collections.
      vsPth = vsPth.ToUpper();
      foreach (cItem item in mItems)
        if (item.msPthUCase == vsPth)
          return item;
      return null;
    }

    /// <summary>
    /// Builds a tab-separated table with one row per open collection: its key count and its
    /// measured save calls per second.
    /// </summary>
    internal string TestMediaCollSaveIndexCallsPerSecond_DEV(cUser vUser, cUI vUI) {
      StringBuilder b = new StringBuilder();
      b.AppendLine(cUI.NoRes("Einträge") + "\t" + cUI.NoRes("Save-Aufrufe pro Sekunde"));
      foreach (cItem item in mItems) {
        b.Append(gV.DataStr(item.mMediaColl.KeyRefCount));
        b.Append('\t');
        b.Append(gV.DataStr(item.mMediaColl.TestSaveIndexCallsPerSecond_DEV(vUser, vUI)));
        b.AppendLine();
      }
      return b.ToString();
    }

  }
}
