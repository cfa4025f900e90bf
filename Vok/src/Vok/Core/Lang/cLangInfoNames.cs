/*
 * Holds the names of one language in one display language. Names come either from a '/'-separated
 * string, where parts are trimmed, blank parts dropped and each lowercase name registered in a
 * shared lookup, or from a reader as a count followed by that many strings. Save writes the same
 * count-then-strings layout that Load reads, and SaveEmpty writes only a zero count for an absent
 * list. The search methods expect an already lowercased term.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vok.Core.Lang {
  // ======================================== cLangInfoNames
  internal class cLangInfoNames {
    internal const int miREQ_VERSION = 40000;
    internal cLangInfo mParentLangInfo;
    internal string[] msNames;

    internal void Dispose() {
      msNames = null;
    }
    internal cLangInfoNames(cLangInfo vParentLangInfo, string vsLangInfoNames, Dictionary<string, cLangInfo> vdicLangInfoOfNameLCase) { // save into dictionary
      string[] vsStrings;
      int viCount;
      string vsTmp;

      mParentLangInfo = vParentLangInfo;
      if (string.IsNullOrEmpty(vsLangInfoNames)) {
        msNames = null;
        return;
      }
      vsStrings = vsLangInfoNames.Split(cLangInfo.maLANG_LIST_SEP);
      // Two passes: the first counts non-blank parts so the array is sized exactly, e.g. "English/
      // /Engl." yields two names.
      viCount = 0;
      foreach (string vsString in vsStrings)
        if (gV.StrHasContent(vsString.Trim())) viCount++;
      msNames = new string[viCount];
      viCount = 0;
      foreach (string vsString in vsStrings) {
        vsTmp = vsString.Trim();
        if (!string.IsNullOrEmpty(vsTmp)) {
          msNames[viCount] = vsTmp;
          viCount++;
          vsTmp = vsTmp.ToLowerInvariant();
          // The first language to register a lowercase name keeps it; later duplicates are skipped
          // instead of making Add throw.
          if (!vdicLangInfoOfNameLCase.ContainsKey(vsTmp)) vdicLangInfoOfNameLCase.Add(vsTmp, vParentLangInfo);
        }
      }
    }

    internal cLangInfoNames(cLangInfo vParentLangInfo, cDataReader vDrd, Dictionary<string, cLangInfo> vdicLangInfoOfNameLCase) {
      mParentLangInfo = vParentLangInfo;
      Load(vDrd, vdicLangInfoOfNameLCase);
    }

    internal int Count {
      get {
        return msNames == null ? 0 : msNames.Length;
      }
    }

    internal string FirstName {
      get {
        // Returns "" rather than null so callers can fall back with IsNullOrEmpty.
        return Count == 0 ? "" : msNames[0];
      }
    }

    internal static void SaveEmpty(cDataWriter vDwr) {
      vDwr.Write(0); // no items
    }
    internal void Save(cDataWriter vDwr) {
      vDwr.Write(Count);
      if (Count > 0) {
        for (int vi = 0; vi < msNames.Length; vi++)
          vDwr.Write(msNames[vi]);
      }
    }
    private void Load(cDataReader vDrd, Dictionary<string, cLangInfo> vdicLangInfoOfNameLCase) {
      int viCount = vDrd.ReadInt32();

      // A zero count becomes null, as in the string constructor, so Count reports 0 either way.
      if (viCount == 0) {
        msNames = null;
      } else {
        msNames = new string[viCount];
        for (int vi = 0; vi < viCount; vi++) {
          msNames[vi] = vDrd.ReadString();
        }
      }
    }

    internal bool Contains(string vsLangNameLCase) {
      if (msNames == null) return false;
      for (int vi = 0; vi < msNames.Length; vi++)
        if (msNames[vi].ToLowerInvariant() == vsLangNameLCase) return true;
      return false;
    }
     
    internal bool ContainsJoker(string vsLangNameLCase) {
      if (msNames == null) return false;
      for (int vi = 0; vi < msNames.Length; vi++)
        if (msNames[vi].ToLowerInvariant().Contains(vsLangNameLCase)) return true;
      return false;
    }
  } // cLangInfoNames class


} // Vok.Core.Lang namespace
