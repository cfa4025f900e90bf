using System;
using System.Collections.Generic;
using System.Linq;

namespace Vok.Core.Lang {
  /// <summary>
  /// One language entry: ISO code, names per display language, and input, layout, font and puzzle
  /// settings, stored in the versioned language data file.
  /// </summary>
  public class cLangInfo {
    public enum nDisplayLang { // used for tlanguages.itype and columns in editing form
      English,
      German,
      French,
      Italian,
      Spanish,
      Native,
      Other,
      /// <summary>
      /// Has no stored names; asking for it resolves through the UI language instead.
      /// </summary>
      Current // only valid for GetFirstName1
    }

    public enum nReqFontSize {
      Normal,
      Large,
      XLarge
    }
    internal enum nType {
      Unknown = -1, // not defined, could be used for a language in the future
      Ancient, // ancient, classical.
      Constructed, // e.g., Esperanto
      Extinct, // no speakers left, e.g., Etruscian
      Historical, // no speakers left, but written material is available, e.g., Erzaei, Gothic
      Living, // speakers left, like german
      Special // dummy language for place holders and dictionary statistic
    }
    // to store a language entry:
    internal const char maLANG_LIST_SEP = '/';

    internal cIsoLang mIsoLang;

    internal gM.nHapiLang meHapiLang;

    /// <summary>
    /// Indexed by (int)nDisplayLang, so the array length must match the enum count; slot Current
    /// stays null.
    /// </summary>
    internal cLangInfoNames[] mNames = new cLangInfoNames[miN_DISPLAY_LANG];

    internal short mhCharSet;
    string msSpecialChar;
    internal bool mbImeSupport;
    internal bool mbAlignMirror; // if a right-to-left language should align left side and also mirror gui texts

    internal nType meType;

    internal nReqFontSize meReqFontSize;

    internal string msAutoRigPuzReplace;
    internal string msAutoRigPuzPrefixes;

    /// <summary>
    /// Equals the number of nDisplayLang values; Save always writes this many name lists.
    /// </summary>
    internal const int miN_DISPLAY_LANG = 8;

    // Flags:
    // 20010528 ... new format containing only IsoCode and then all languages
    // 20010603 ... supplements PRONVALID, PRONINVALID, PRONUNKNOWN, PRONANY
    // 20010622 ... prapre language keys in dics
    // 20020503 ... LangCount in file, MaxVersion := 3 ... for rapid word
    // 20030509 ... IME SUPPORT, MaxVersion := 4
    // 20030510 ... HAPI support, MaxVersion := 5
    // ... 26.9.2003: infos for special characters added, MaxVersion := 6
    // ... 5.8.2004: mIsoLang.Code
    // ... 12.11.2004: mbImeSupport loaded after mhCharSet (Bug-Fix)
    // ... 5.5.2005: MaxVersion 8, INITIAL capital letter IN LANGUAGE NAMES
    // ... 28.5.2007: ADDED mbAlignMirror
    // ... 10.6.2007: CHANGED mIsoLang also contains output flags
    // 20070723 ... MUST BE ADDED even if unused
    // 20080826 ... fonts
    // 20090308 ... nLang calculated
    // 20110114 ... >>> 40000
    // 20110131 ... language type
    // 20120902 ... Fonts per language
    // 20130826 ... HAPI version 2.2
    // 20140810 ... fonts per language: generictypeface, generickey
    // 2017-05-07 ... language type Special

    internal static int miREQ_VERSION = gV.MaxInt(new int[] { 40033, cLangInfoNames.miREQ_VERSION });

    internal cLangInfo(cDataReader vDrd, Dictionary<string, cLangInfo> vdicLangInfoOfIsoCode, Dictionary<string, cLangInfo> vdicLangInfoOfNameLCase) {
      Load(vDrd, vdicLangInfoOfIsoCode, vdicLangInfoOfNameLCase);
    }

    // used when adding new languages via defaults library:
    internal cLangInfo(cIsoLang vNewIsoLang, bool vbImeSupport, bool vbAlignMirror, nType veType, short vhCharSet, string vsSpecialChar,
      string vsLangListEnglish, string vsLangListGerman, string vsLangListFrench, string vsLangListItalian, string vsLangListSpanish, string vsLangListNative, string vsLangListOther,
      Dictionary<string, cLangInfo> vdicLangInfoOfIsoCode, Dictionary<string, cLangInfo> vdicLangInfoOfNameLCase, gM.nHapiLang veHapiLang = gM.nHapiLang.None, nReqFontSize veReqFontSize = nReqFontSize.Normal,  string vsAutoRigPuzReplace = "", string vsAutoRigPuzPrefixes = "") {

      mIsoLang = vNewIsoLang;
      mbImeSupport = vbImeSupport;
      mbAlignMirror = vbAlignMirror;
      meType = veType;
      mhCharSet = vhCharSet;
      meHapiLang = veHapiLang;
      msSpecialChar = vsSpecialChar;
      meReqFontSize = veReqFontSize;
      msAutoRigPuzReplace = vsAutoRigPuzReplace;
      msAutoRigPuzPrefixes = vsAutoRigPuzPrefixes;

      // Add throws on a duplicate ISO code, so each code can be created only once per dictionary.
      vdicLangInfoOfIsoCode.Add(vNewIsoLang.Code(true), this); // case sensitive

      mNames[(int)nDisplayLang.English] = new cLangInfoNames(this, vsLangListEnglish, vdicLangInfoOfNameLCase);
      mNames[(int)nDisplayLang.German] = new cLangInfoNames(this, vsLangListGerman, vdicLangInfoOfNameLCase);
      mNames[(int)nDisplayLang.French] = new cLangInfoNames(this, vsLangListFrench, vdicLangInfoOfNameLCase);
      mNames[(int)nDisplayLang.Italian] = new cLangInfoNames(this, vsLangListItalian, vdicLangInfoOfNameLCase);
      mNames[(int)nDisplayLang.Spanish] = new cLangInfoNames(this, vsLangListSpanish, vdicLangInfoOfNameLCase);
      mNames[(int)nDisplayLang.Native] = new cLangInfoNames(this, vsLangListNative, vdicLangInfoOfNameLCase);
      mNames[(int)nDisplayLang.Other] = new cLangInfoNames(this, vsLangListOther, vdicLangInfoOfNameLCase);
      // Current has no stored list; FirstName handles it through the UI language.
      mNames[(int)nDisplayLang.Current] = null;
    }

    /// <summary>
    /// Field order here must match Load exactly, since the file has no field tags.
    /// </summary>
    internal void Save(cDataWriter vDwr) {
      vDwr.Write(mIsoLang.Code(true));
      // The count is written before the lists so Load can size mNames from the file.
      vDwr.Write(miN_DISPLAY_LANG);
      for (int vi = 0; vi < miN_DISPLAY_LANG; vi++) {
        // Empty slots are written as a zero count, which Load turns back into null.
        if (mNames[vi] == null)
          cLangInfoNames.SaveEmpty(vDwr);
        else
          mNames[vi].Save(vDwr);
      }
      vDwr.Write((int)meHapiLang);
      vDwr.Write(mhCharSet);
      vDwr.Write(msSpecialChar);
      vDwr.Write(mbImeSupport);
      vDwr.Write(mbAlignMirror);
      vDwr.Write((int)meType);
      vDwr.Write((int) meReqFontSize);
      vDwr.Write(msAutoRigPuzReplace);
      vDwr.Write(msAutoRigPuzPrefixes);
    }

    internal void Load(cDataReader vDrd, Dictionary<string, cLangInfo> vdicLangInfoOfIsoCode, Dictionary<string, cLangInfo> vdicLangInfoOfNameLCase) {
      string vsIsoCode;
      int viCount;

      // Data sources older than Vok4 are not read; the entry stays unfilled.
      if (!gM.AssertTrue(vDrd.SourceVersion >= gM.nVersion.V4)) return;
      if (vDrd.FileVersion < 30904) {
        gM.UnexpectedCase("");
        return;
      }
      vsIsoCode = vDrd.ReadString();
      mIsoLang = new cIsoLang(vsIsoCode);
      // Add throws if the file holds the same ISO code twice.
      vdicLangInfoOfIsoCode.Add(vsIsoCode, this);
      // 20010528: new format containing only IsoCode and then all languages
      viCount = vDrd.ReadInt32();
      // The array holds at least miN_DISPLAY_LANG slots, so the loops over miN_DISPLAY_LANG
      // elsewhere stay within it even when the stored count is smaller.
      mNames = new cLangInfoNames[Math.Max(viCount, miN_DISPLAY_LANG)];
      for (int vii = 0; vii < viCount; vii++) {
        mNames[vii] = new cLangInfoNames(this, vDrd, vdicLangInfoOfNameLCase);
        // A list with zero names becomes null, the same as an unset slot.
        if (mNames[vii].Count == 0) mNames[vii] = null;
      }
      // If the read fails, the HAPI language falls back to None instead of aborting the load.
      try {
        meHapiLang = (gM.nHapiLang)vDrd.ReadInt32();
      } catch {
        meHapiLang = gM.nHapiLang.None;
      }
      mhCharSet = vDrd.ReadInt16();
      msSpecialChar = vDrd.ReadString();
      mbImeSupport = vDrd.ReadBool();
      mbAlignMirror = vDrd.ReadBool();
      // An unreadable type becomes Unknown (-1).
      try {
        meType = (nType)vDrd.ReadInt32();
      } catch {
        meType = nType.Unknown;
      }
      // The font size field exists only from file version 40011; older files get Normal.
      if (vDrd.FileVersion < 40011) {
        meReqFontSize = nReqFontSize.Normal;
      } else {
        try {
          meReqFontSize = (nReqFontSize)vDrd.ReadInt32();
        } catch {
          meReqFontSize = nReqFontSize.Normal;
        }
      }
      // Fields added in later versions are read only when the file is new enough, so older files
      // keep their layout.
      if (vDrd.FileVersion < 40029) {
        msAutoRigPuzReplace = "";
      } else {
        msAutoRigPuzReplace = vDrd.ReadString();
      }
      if (vDrd.FileVersion < 40033) {
        msAutoRigPuzPrefixes = "";
      } else {
        msAutoRigPuzPrefixes = vDrd.ReadString();
      }
    }

    /// <summary>
    /// Exact match, ignoring case and surrounding spaces, against the UI name and every stored
    /// name.
    /// </summary>
    public bool Contains(string vsLangName, cUI vUI) {
      string vsIsoLangName;

      vsLangName = vsLangName.Trim().ToLowerInvariant();
      if (vUI != null) {
        vsIsoLangName = vUI.LangName(mIsoLang);
        if (gV.StrHasContent(vsIsoLangName) && (vsIsoLangName.ToLowerInvariant() == vsLangName)) return true;
      }
      for (int vi = 0; vi < miN_DISPLAY_LANG; vi++) {
        if (mNames[vi] != null && mNames[vi].Contains(vsLangName)) return true;
      }
      return false;
    }

    /// <summary>
    /// Substring match, so "serb" finds "Serbian"; an empty search text matches any entry.
    /// </summary>
    internal bool ContainsJoker(string vsLangName, cUI vUI ) {
      vsLangName = vsLangName.Trim().ToLowerInvariant();
      if (vUI != null && vUI.LangName(mIsoLang).ToLowerInvariant().Contains(vsLangName)) return true;
      for (int vi = 0; vi < miN_DISPLAY_LANG; vi++) {
        if (mNames[vi] != null)
          if (mNames[vi].ContainsJoker(vsLangName)) return true;
      }
      return false;
    }


    /// <summary>
    /// With vbEnglishIfEmpty, a missing name in the requested language falls back to the first
    /// English name.
    /// </summary>
    internal string FirstName(nDisplayLang veDisplayLang, bool vbEnglishIfEmpty, cUI vUI) {
      string vsName = "";

      if (veDisplayLang != nDisplayLang.Current) {
        if (mNames[(int)veDisplayLang] != null) vsName = mNames[(int)veDisplayLang].FirstName;
        if (vbEnglishIfEmpty && string.IsNullOrEmpty(vsName) && mNames[(int)nDisplayLang.English] != null) vsName = mNames[(int)nDisplayLang.English].FirstName;
        return vsName;
      } else {
        if (vUI == null) {
          gM.UnexpectedCase("");
          // Without a UI, Current cannot be resolved, so the English name or "" is returned.
          return vbEnglishIfEmpty ? FirstName(nDisplayLang.English, false, null) : "";
        } else {
          vsName = vUI.LangName(mIsoLang); // iso language name .. if config has something like "SRB 625 Serbian serbisch" => A Serbian group will have this UI language name, which is independent from language key
          if (gV.StrHasContent(vsName)) return vsName;
          else { // UI language name is empty
            // Maps the UI language to a display slot; Other means no slot applies, so "" is
            // returned.
            nDisplayLang veUiLang = vUI.CurIsoLang.ToDisplayLang(vbEnglishIfEmpty ? nDisplayLang.English : nDisplayLang.Other);
            return veUiLang == nDisplayLang.Other ? "" : FirstName(veUiLang, false, vUI);
          }
        }
      }
    }

    internal string SpecialChar(cLanguage vTargetGroup) {
      if (vTargetGroup == null) return SpecialChar(cIsoLang.Undetermined);
      return SpecialChar(vTargetGroup.IsoLang);
    }

    // getting target lang:
    internal string SpecialChar(cIsoLang vTargetGroupIsoLang) {
      // Only German gets a default; other languages return their stored string unchanged, which
      // may be null.
      if (mIsoLang == null || !mIsoLang.IsGerman)
        return msSpecialChar;
      else {
        // A stored value always takes precedence over the built-in default.
        if (gV.StrHasContent(msSpecialChar)) return msSpecialChar;
        // German umlauts are offered only when the target group is not German, where they are
        // already on the keyboard.
        if (vTargetGroupIsoLang == null || vTargetGroupIsoLang.IsGermanOrGermanFormalOrInformal) return "";
        return "äöüß";
      }
    }

  } // cLangInfo class

} // Vok.Core.Lang namespace
