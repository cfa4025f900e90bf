/*
 * Gathers flag images keyed by ISO language code. For DirFlag_ the built-in small-flag images come
 * first, using the V7 or V4 code list depending on the skin; flag files listed by the install info
 * follow. Each cTocFlag pairs an image with a cIsoLang and is kept only if both are valid, and
 * Flag returns the first entry whose language matches. cTocGroup supplies the fixed table of
 * section sizes and their captions.
 */
using System.Collections.Generic;
using System.Drawing;

using Vok.Core.UI;
using Vok.Core.Lang;

using gIO = Vok.Core.gIO;
using gM = Vok.Core.gM;
using gV = Vok.Core.gV;

namespace Vok.Core.VF {
  //  nur intern verwendet nur für Install-Dialog
  public class cTocFlags {
    /// <summary>
    /// Code for an undefined language; the V7 built-in list includes it too.
    /// </summary>
    public const string msFLAG_UNDEFINED = "UND";
    internal List<cTocFlag> mFlags = new List<cTocFlag>();

    /// <summary>
    /// Only DirFlag_ and DirFlag2_ are expected; any other type is reported, and the files are
    /// still looked up.
    /// </summary>
    internal cTocFlags(cFile.nType veType) {
      if (veType != cFile.nType.DirFlag_ && veType != cFile.nType.DirFlag2_)  {
        gM.UnexpectedCase("");
      }

      mFlags.Clear();

      //  alle intern bekannten Flaggendateien suchen (internal!)
      if (veType == cFile.nType.DirFlag_) {
        List<string> ohKNOWN_FLAG_ISO_LANGS = (gM.Skin.V7 ? mKNOWN_FLAG_ISO_LANGS_V7 : mKNOWN_FLAG_ISO_LANGS_V4);
        foreach (string sIsoCode in ohKNOWN_FLAG_ISO_LANGS) {
          cTocFlag xFlag = new cTocFlag(gM.OS.ImageOfSmallFlag(sIsoCode), sIsoCode);
          if (xFlag.IsValid) {  //  immer gültig
            mFlags.Add(xFlag);
          }
        }
      }
      //  alle extern bekannten Flaggendateien suchen
      cFile.nType eType = veType;
      string[] ohPth = gM.mInstallInfo.Files(veType, true, true, false, null, false, false, true, false);
      if (veType == cFile.nType.DirFlag2_ && (ohPth == null || ohPth.Length == 0)) {
        //  in install.* verwendet, wenn Datei-Flaggen gewünscht sind, im Installationsdir aber gar keine vorhanden sind (evtl. vorübergehend verschobene Installationsdateien)
        ohPth = gM.mInstallInfo.Files(cFile.nType.DirFlag_, true, true, false, null, false, false, true, false);
        // eType follows the fallback, so the file-name prefix stripped below belongs to the files
        // actually listed.
        eType = cFile.nType.DirFlag_;
      }
      if (ohPth == null)  {
        return;
      }
      // The directory and extension are removed from each path, then the version-6 file-name
      // prefix for eType, and what is left is taken as the ISO code.
      foreach (string sPth in ohPth) {
        string sFName = gIO.FileOf(sPth);
        string sISOCodeAndSuffix = gIO.NoExtension(sFName, gIO.SuffixOfFile(sFName, true));
        string sPre = cFile.FileName(gM.nVersion.V6, eType);
        string sIsoCode = sISOCodeAndSuffix.Substring(sPre.Length);
        cTocFlag xFlag = new cTocFlag(sPth, sIsoCode);
        if (xFlag.IsValid) {
          mFlags.Add(xFlag);
        }
      }
    }

    /// <summary>
    /// Linear search in list order, so a built-in flag comes before a file flag of the same
    /// language; returns null if none matches.
    /// </summary>
    public cTocFlag Flag(cIsoLang vIsoLang) {
      foreach (cTocFlag xFlag in mFlags) {
        if (xFlag.mIsoLang.IsEqual(vIsoLang, true)) {
          return xFlag;
        }
      }
      return null;
    }

    private static List<string> mKNOWN_FLAG_ISO_LANGS_V4 = (new List<string>(new string[] {
      "AFR", "ARA", "ARZ", "AUS", "BAR", "BEL", "BOS", "BUL", "CAT", "CES", "CYM", "DAN", "DEU", "ELL",
      "ENG", "ENG-US", "EPO", "EST", "FAO", "FAS", "FIN", "FRA", "GLA", "GLE", "GRC", "GSW", "HAW", "HBO", "HEB", "HRV", "HUN", "IND", "ISL", "ITA", "JPN", "KAZ", "KOR", "KUR",
      "LAT", "LAV", "LIT", "LTZ", "MAL", "MKD", "MLT", "MRI", "NLD", "NOR", "POL", "POR", "RON", "RUS", "SLK", "SLV", "SPA", "SQI", "SRN", "SRP", "SWE", "SWH",
      "TAH", "TGL", "TSN", "TUR", "UKR", "YOR", "ZHO", "ZUL"
    }));

    //  in VokTrain in SkinV6 (Flag_*.png) und in SkinV7\SkinV7.flax verwendet
    public static List<string> mKNOWN_FLAG_ISO_LANGS_V7 = (new List<string>(new string[] {
      "AFR", "ARA", "ARZ", "AUS", "AZE", "BAR", "BEL", "BEN", "BOS", "BUL", "CAT", "CES", "CYM", "DAN", "DEU", "ELL", "ENG-US", "ENG", "EPO", "EST", "FAO", "FAS", "FIN", "FRA", "GLA", "GLE", "GRC", "GSW", "HAW", "HBO", "HEB", "HIN", "HRV", "HUN", "HYE", "IND", "ISL", "ITA", "JPN", "KAT", "KAZ", "KIR", "KOR", "KUR",
      "LAT", "LAV", "LIT", "LTZ", "MAL", "MKD", "MLT", "MON", "MRI", "MSA", "NLD", "NOR", "POL", "POR", "QUE", "RON", "RUS", "SLK", "SLV", "SPA", "SQI", "SRN", "SRP", "SWE", "SWH",
      "TAH", "TGL", "THA", "TSN", "TUR", "UKR", "UND", "URD", "UZB", "YOR", "ZHO"
    }));
  }

  /// <summary>
  /// nicht generisch. Es handelt sich nur um eine list of struct
  /// </summary>
  public class cTocFlag {
    internal cIsoLang mIsoLang;
    public Image mimgImage;

    internal cTocFlag(Image vImage, string vsIsoCode) {
      mimgImage = vImage;
      mIsoLang = new cIsoLang(vsIsoCode);
    }

    /// <summary>
    /// If the load fails the image stays null, IsValid is false, and cTocFlags skips the flag.
    /// </summary>
    internal cTocFlag(string vsPth, string vsIsoCode) {
      mIsoLang = new cIsoLang(vsIsoCode);
      try {
        mimgImage = Image.FromFile(vsPth);
      } catch {
        mimgImage = null;
      }
    }

    internal bool IsValid {
      get {
        return mimgImage != null && mIsoLang != null && mIsoLang.IsValid;
      }
    }
  }

  internal class cTocGroup {
    /// <summary>
    /// Index 0 holds 0 and is never offered; GroupList and GroupSize use only indexes 1 to 9.
    /// </summary>
    private static int[] miGroupSize = new int[] { 0, 10, 15, 20, 25, 30, 40, 50, 75, 100 };   //  experimentierte s/w-Zone ist GroupSize 10 bis 50
    private static int miNGroup = miGroupSize.Length - 1;
    /// <summary>
    /// Default index 4 gives a group size of 25.
    /// </summary>
    private static int miDEFAULT_GROUP = 4;

    internal const string msGROUP = "*Group*";      //  ist interner Name

    private cTocGroup() { }

    internal static int Count {
      get {
        return miNGroup;
      }
    }

    internal static int DefaultGroupSize {
      get {
        return miGroupSize[miDEFAULT_GROUP];
      }
    }

    /// <summary>
    /// The index is clamped to the range 1 to Count, so size 0 at index 0 is never returned.
    /// </summary>
    internal static int GroupSize(int viIGroup) {
      return miGroupSize[gV.MinMaxInt(viIGroup, 1, Count)];
    }

    internal static string GroupPre1Table(cUI vUI) {
      return vUI.Res(4295, "Abschnitt");
    }
    /// <summary>
    /// Table indexes 1 to 9 fill array slots 0 to 8, each item carrying its size and a caption
    /// built by GroupName.
    /// </summary>
    internal static cTocFieldUIItem[] GroupList(cVF vVF, cUI vUI) {
      cTocFieldUIItem[] xGroup = new cTocFieldUIItem[miNGroup];
      for (int iIGroup = 1; iIGroup <= miNGroup; iIGroup++) {
        xGroup[iIGroup - 1] = new cTocFieldUIItem(miGroupSize[iIGroup], GroupName(miGroupSize[iIGroup], vVF, vUI));
      }
      return xGroup;
    }

    /// <summary>
    /// Resource 4297 is used when the file has no category named by resource 4295, otherwise
    /// resource 4298; the culture-formatted size is appended, e.g. 25 gives the chosen text
    /// followed by " 25".
    /// </summary>
    internal static string GroupName(int viGroupSize, cVF vVF, cUI vUI) {
      return (vVF.ContainsCat(GroupPre1Table(vUI)) == false ? vUI.Res(4297, "Abschnitte à") : vUI.Res(4298, "Lektionen{{units}} à")) + " " + gV.CultStr(viGroupSize);
    }
  }
}
