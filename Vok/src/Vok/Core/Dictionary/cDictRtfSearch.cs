/*
 * Decides which font, character set and RTF setting a dictionary search box uses for a folder. A
 * per-folder font option, when present, supplies all three and ends the constructor. Otherwise
 * Arial is used with the language's character set, and for the BrVR and VR publishers old Hebrew
 * and old Greek switch to their own fonts. Reverse is true only for the two Hebrew font names,
 * compared without regard to case.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Settings;
using Vok.Core.Lang;

namespace Vok.Core.Dictionary {
  ///<summary>RTF box for a dictionary entry search.</summary>
  public class cDictRtfSearch {
    private string msFolder;
    private string msFont;
    private short mhCharSet;
    private bool mbRtfRequired;

    public string Folder {
      get { return msFolder; }
    }
    public string FontName {
      get { return msFont; }
    }
    public short CharSet {
      get { return mhCharSet; }
    }
    public bool IsRtfRequired {
      get { return mbRtfRequired; }
    }

    public cDictRtfSearch() : base() {
      //Used just to set up option dialog
      msFolder = "";
      msFont = "Arial";
      mhCharSet = 0;
      mbRtfRequired = false;
    }

    public cDictRtfSearch(string vsFolder, cLangInfo vLangInfo, cWinOptDictOpt vOpt) {
      msFolder = vsFolder;
      msFont = "";
      mhCharSet = 0;
      mbRtfRequired = false;
      bool bDefault = true;
      cWinOptDictOptFolderFont FolderFont = vOpt.mFolderFont.InfoOfFolder(vsFolder);
      if (FolderFont != null) {
        msFont = FolderFont.msFont;
        mhCharSet = FolderFont.mhCharSet;
        mbRtfRequired = FolderFont.mbShowRtfSearch;
        bDefault = false;
      }
      // The language and publisher defaults below apply only when no folder option matched.
      if (!bDefault) return;
      //default
      msFont = "Arial";
      mbRtfRequired = false;
      if (vLangInfo != null) {
        mhCharSet = vLangInfo.mhCharSet;
        // RTF is required whenever the language has a non-zero character set; with no language
        // info the set stays 0 and RTF stays off.
        mbRtfRequired = mhCharSet != 0;
      }

      switch (gM.mAccess.Publisher) {
      case gM.nPublisher.BrVR:
      case gM.nPublisher.VR:
        if (vLangInfo == null) break;
        if (vLangInfo.mIsoLang.IsOldHebrew) {
          msFont = "Bwhebb";
          // These fonts are used with character set 0, and returning here leaves no later step to
          // override them.
          mhCharSet = 0;
          mbRtfRequired = true;
          return;
        } else if (vLangInfo.mIsoLang.IsOldGreek) {
          msFont = "Bwgrkl";
          mhCharSet = 0;
          mbRtfRequired = true;
          return;
        }
        break;
      case gM.nPublisher.LKG:
        break;
      // Any publisher other than BrVR, VR or LKG is reported as an unexpected case, and the
      // defaults already set are kept.
      default:
        gM.UnexpectedCase("");
        break;
      }
    }

    public bool HasFolder {
      get { return gV.StrHasContent(msFolder); }
    }

    internal float FontSize_UNUSED() {
      switch (msFont.ToLower()) {
      case "bwhebb":
      case "bwhebl":
        return 14F;
      case "bwgrkl":
      case "bwgrki":
        return 12F;
      default:
        return 11F;
      }
    }

    public bool Reverse() {
      switch (msFont.ToLower()) {
        case "bwhebb": case "bwhebl": return true;
                      default: return false;
      }
    }
  }
}
