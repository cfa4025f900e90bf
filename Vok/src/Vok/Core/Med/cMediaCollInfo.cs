using System;

using Vok.Core.Lang;

namespace Vok.Core.Med {
  /// <summary>
  /// Descriptor for a cMediaCollDirectory. This includes three goups of entries:
  /// - General entries: (i) image file name and (ii) structure of directory at image level are stored
  ///   in the media info file. The (i) relative position of the media info 
  ///   file for the directory (xxx.mi.Tm, nowadays). For legacy reasons ( 20190717) that does not contain any media files,
  ///   (ii) an indicator whether the directory contains a link to a zip file with the media files.
  /// - info entries: version, location, audioGroup, isoLang, source, challengeTest, updateLevel
  /// - direct scope: if FAudioGroup is Neither an explicit source must be given. FSource indicates the associated challenge.
  /// - indirect scope: if FAudioGroup is Neither FProduct and FChallenge are ignored.
  /// </summary>
  public class cMediaCollInfo {
    internal static int miMaxUpdateLevel;
    internal int miVersion;
    public string msFileBase;
    internal string msPth;
    public cFile.nLocation meLocation;
    internal gM.nMT meMedType;
    internal cIsoLang mIsoLang;
    internal cInstallInfo.nProduct meProduct;
    internal nSource meSource;
    internal bool mbIgnoreInVFFull; // true = ignore also in VFFull, false = ignore in all but VFFull
    internal string msVFFolder;
    internal string msVFFileBase;
    internal nContent meContent;
    // update level: will be used probably only for corrections: the original file and all corrected correspond to different crMediaCollDirs
    // they will be ordered by the update level, the original corresponding the the lowest UpdateLevel;
    // Original update level is 0, V3 1 corrections are 1 if version is updated it will start again with 1. Might be deleted if online availability exists.
    internal int miUpdateLevel; 
    internal bool mbExists;

    internal const char maSEP = '_';

    private const char maVOCABULARY_TRAINER = 'V';
    private const char maCONJUGATION_TRAINER = 'C';

    internal const string msFILE_NAME_BIT_MUSIC = "Music";

    internal enum nContent {
      Unknown = -1, 
      Wrd = 0,
      Phr = 1,
      WrdAndPhr = 2,
      Corrections = 3,
    }

    public enum nSource {
      Unknown = -1, 
      Demo = 0, Test, Full, Common, 
      // old version Web will be accepted as file
      Web_OLD, File, User, Tools
    }

    public gM.nMT MedType {
      get { return meMedType; }
    }

    /// <summary>
    /// True if a media coll is user generated.
    /// Replaces mbIsHomeMedia in some places.
    /// </summary>
    public bool IsUserGenerated {
      get { return (meSource == nSource.User); }
    }

    /// <summary>
    /// used in cMediaCollDirs1
    /// </summary>
    internal cMediaCollInfo(gM.nVersion veVersion, string vsDiry, string vsFileBase, cFile.nLocation veLocation) {
      switch (veVersion) {
      case gM.nVersion.V1:
      case gM.nVersion.V2:
      case gM.nVersion.V3:
        gM.UnexpectedCase("");
        break;
      }

      // setting from parameters
      this.msPth = gIO.PthCombine(vsDiry, vsFileBase + gM.msSUFFIX_MI(veVersion));
      this.msFileBase = vsFileBase;
      this.meLocation = veLocation;
      // MediaType And Lang
      string[] sBit = vsFileBase.Split(cMediaCollInfo.maSEP);
      if (sBit == null) {
        meMedType = gM.nMT.Unknown;
        mIsoLang = null;
        meProduct = cInstallInfo.nProduct.None;
        meSource = nSource.Unknown;
        miVersion = 0;
        miUpdateLevel = 0;
        mbExists = true;
        gM.UnexpectedCase("");
        return;
      }

      if (sBit.Length >= 1) {
        meMedType = gM.nMT.Unknown;
        // Tries the first five media type values against the type names, ignoring case.
        for (int iMT = 0; iMT < 5; iMT++) {
          if (sBit[0].ToUpper() == FileNameBitOfMedType((gM.nMT)iMT).ToUpper()) {
            meMedType = (gM.nMT)iMT;
            break;
          }
        }
        // tools Old entry
        if (gM.mAccess.Tools) {
          if (sBit[0].ToUpper()  == "Audio-PCM".ToUpper())
            meMedType = gM.nMT.Aud;
        }
      } else
        meMedType = gM.nMT.Unknown;

      mIsoLang = null;
      if (sBit.Length >= 2)
        mIsoLang = new cIsoLang(sBit[1]);
      
      // Only the last part is taken as a content code. If it matches none, lastIndex is set to -1
      // to record that no content code was found.
      int lastIndex = sBit.Length - 1;
      string sLast = sBit[lastIndex].ToUpper();
      if (sLast == FileNameBitOfContent(cMediaCollInfo.nContent.Wrd).ToUpper())
        meContent = cMediaCollInfo.nContent.Wrd;
      else if (sLast == FileNameBitOfContent(cMediaCollInfo.nContent.Phr).ToUpper())
        meContent = cMediaCollInfo.nContent.Phr;
      else if (sLast == FileNameBitOfContent(cMediaCollInfo.nContent.WrdAndPhr).ToUpper())
        meContent = cMediaCollInfo.nContent.WrdAndPhr;
      else if (sLast == FileNameBitOfContent(cMediaCollInfo.nContent.Corrections).ToUpper())
        meContent = cMediaCollInfo.nContent.Corrections;
      else {
        meContent = cMediaCollInfo.nContent.Unknown;
        lastIndex = -1;     // no action
      }

      msVFFolder = "";
      msVFFileBase = "";
      // Upd 3.3.36, start implementing VoiceFinder; change from gPth.ParseFileBase to cMediaCollInfo constructor
      if (sBit.Length <= 2) {
        gM.UnexpectedCase("");
        miVersion = 0;
        meProduct = cInstallInfo.nProduct.None;
        meSource = nSource.Unknown;

      } else if (sBit[2].ToUpper() == FileNameBitOfSource(nSource.User).ToUpper()) {
        miVersion = 0;
        meProduct = cInstallInfo.nProduct.None;
        meSource = nSource.User;
      
      } else if (sBit[2].ToUpper() == FileNameBitOfSource(nSource.File).ToUpper()
        || sBit[2].ToUpper() == FileNameBitOfSource(nSource.Web_OLD).ToUpper()) {
        miVersion = 0;
        meProduct = cInstallInfo.nProduct.None;
        meSource = nSource.File;
      
      } else if (sBit[2].ToUpper() == FileNameBitOfSource(nSource.Tools).ToUpper()) {
        miVersion = 0;
        meProduct = cInstallInfo.nProduct.None;
        meSource = nSource.Tools;

      } else if (VocOrConjVersion(sBit[2]) > 0) {
        miVersion = VocOrConjVersion(sBit[2]);
        string sBit2 = "";
        sBit2 = sBit[2];
        // A "-Demo" or "-Test" ending selects the source; otherwise the source is Full. The
        // product match below has to rebuild the same suffix.
        if (sBit2.StrEndsWithB(FileNameBitOfSource(nSource.Demo)))
          meSource = nSource.Demo;
        else if (sBit2.StrEndsWithB(FileNameBitOfSource(nSource.Test)))
          meSource = nSource.Test;
        else
          meSource = nSource.Full;
        // check for cInstallInfo.nProduct
        if (sBit2.ToUpper() == FileNameBitOfProductAndSource(veVersion, cInstallInfo.nProduct.VocMultiple, meSource).ToUpper())
          meProduct = cInstallInfo.nProduct.VocMultiple;
        else {
          // Tries product values 1 to 21, rebuilding each name with the parsed source and
          // comparing without case. If nothing matches, meProduct keeps its default value.
          for (int iP = 1; iP <= 21; iP++) {
            cInstallInfo.nProduct eProduct = (cInstallInfo.nProduct)iP;
            if (string.Compare(sBit2, FileNameBitOfProductAndSource(veVersion, eProduct, meSource), StringComparison.OrdinalIgnoreCase) == 0) {
              meProduct = eProduct;
              break;
            }
          }
        }
        if (meProduct == cInstallInfo.nProduct.None) gM.UnexpectedCase("");

      } else {
        miVersion = 0;
        meProduct = cInstallInfo.nProduct.None;
        meSource = nSource.Full;
      }

      // The folder and file parts are read only when no content code ended the name and there are
      // at least five parts.
      if (lastIndex < 0 || lastIndex > 4) {
        if (sBit.Length > 3) {  // possible User entry file / folder
          if (sBit.Length > 4) {
            msVFFolder = sBit[3];
            msVFFileBase = sBit[4];
          }
        }
      }
      
      mbExists = true;
      if (meContent == cMediaCollInfo.nContent.Corrections)
        miUpdateLevel = 1;    // corrections are always 1
      else
        miUpdateLevel = 0;
      // A shared static maximum over every instance built so far; it never decreases.
      miMaxUpdateLevel = Math.Max(miMaxUpdateLevel, miUpdateLevel);
    }

    /// <summary>
    /// used by sql version
    /// </summary>
    internal cMediaCollInfo(gM.nVersion veVersion, string vsDiry, string vsFileBase, 
      gM.nMT veMedType, cIsoLang vIsoLang, nContent veContent, cInstallInfo.nProduct veProduct, 
      nSource veScope = nSource.Full, int viUpdateLevel = 0) {
      if (veVersion != gM.nVersion.V3)
        gM.UnexpectedCase("");

      // Here the version field holds the enum's numeric value, while the file name constructor
      // stores the parsed number.
      miVersion = (int)veVersion;
      this.msPth = gIO.PthCombine(vsDiry, vsFileBase + gM.msSUFFIX_MI(veVersion));
      this.msFileBase = vsFileBase;
      this.meLocation = cFile.nLocation.Installed;

      meMedType = veMedType;
      mIsoLang = vIsoLang;
      meProduct = veProduct;
      meSource = veScope;

      msVFFolder = "";
      msVFFileBase = "";

      this.meContent = cMediaCollInfo.nContent.Unknown;

      miUpdateLevel = viUpdateLevel;
      miMaxUpdateLevel = Math.Max(miMaxUpdateLevel, miUpdateLevel);
      // Unlike the other constructor, this one checks that the file really exists.
      mbExists = gIO.FileExists(this.msPth);
    }

    private static int VocOrConjVersion(string vsBit) {
      if (string.IsNullOrEmpty(vsBit) || vsBit.Length < 2)
        return 0;

      if (vsBit.StrBeginsWithB(maVOCABULARY_TRAINER) || vsBit.StrBeginsWithB(maCONJUGATION_TRAINER))
      {
        string s = "";
        // Collects the leading digits after the trainer letter; for example "V6En-Demo" gives 6.
        for (int iC = 1; iC < vsBit.Length; iC++) {
          if (!char.IsDigit(vsBit[iC]))
            break;
          s += vsBit[iC];
        }
        if (string.IsNullOrEmpty(s))
          return 0;
        else
          return s.DataInt();
        
      } else
        return 0;

    }

    /// <summary>
    /// Create names for new media collections, first form is for wrds+phrs second one is for corrections.
    /// </summary>
    internal static string SuggestName(gM.nMT veMedType, cIsoLang vIsoLang, string vsFolder, string vsFile, bool vbWrd, bool vbPhr, bool vbCorrections = false) {
      return SuggestName(veMedType, vIsoLang, vsFolder, vsFile) + cMediaCollInfo.maSEP + cMediaCollInfo.FileNameBitOfContent(vbWrd, vbPhr, vbCorrections);
    }
    internal static string SuggestName(gM.nMT veMedType, cIsoLang vIsoLang, string vsFolder, string vsFile) {
      // The folder and file parts pass through NoMediaCollSep so that they cannot add extra '_'
      // separators and shift the parsed positions.
      return FileNameBitOfMedType(veMedType) + cMediaCollInfo.maSEP + FileNameBitOfLang(vIsoLang) + cMediaCollInfo.maSEP
        + NoMediaCollSep(vsFolder) + cMediaCollInfo.maSEP + NoMediaCollSep(vsFile);
    }
    internal static string SuggestName(gM.nMT veMedType, cIsoLang vIsoLang, gM.nVersion veVersion, cInstallInfo.nProduct veProduct, 
      nSource veSource, string vsFolder, string vsFile, bool vbWrd, bool vbPhr, bool vbCorrections = false) {
      return SuggestName(veMedType, vIsoLang, veVersion, veProduct, veSource, vsFolder, vsFile) + cMediaCollInfo.maSEP + cMediaCollInfo.FileNameBitOfContent(vbWrd, vbPhr, vbCorrections);
    }
    internal static string SuggestName(gM.nMT veMedType, cIsoLang vIsoLang, gM.nVersion veVersion, cInstallInfo.nProduct veProduct, 
      nSource veSource, bool vbWrd, bool vbPhr, bool vbCorrections = false) {
      return FileNameBitOfMedType(veMedType) + cMediaCollInfo.maSEP + FileNameBitOfLang(vIsoLang) + cMediaCollInfo.maSEP 
        + FileNameBitOfProductAndVersion(veProduct, veVersion) + cMediaCollInfo.FileNameBitOfSource(veSource) + cMediaCollInfo.maSEP 
        + cMediaCollInfo.FileNameBitOfContent(vbWrd, vbPhr, vbCorrections);
    }
    internal static string SuggestName(gM.nMT veMedType, cIsoLang vIsoLang, gM.nVersion veVersion, cInstallInfo.nProduct veProduct, 
      nSource veSource, string vsFolder, string vsFile) {
      if (string.IsNullOrEmpty(vsFolder) && string.IsNullOrEmpty(vsFile))
        return FileNameBitOfMedType(veMedType) + cMediaCollInfo.maSEP + FileNameBitOfLang(vIsoLang) + cMediaCollInfo.maSEP + FileNameBitOfProductAndSource(veVersion, veProduct, veSource);
      else
        return FileNameBitOfMedType(veMedType) + cMediaCollInfo.maSEP + FileNameBitOfLang(vIsoLang) + cMediaCollInfo.maSEP + FileNameBitOfProductAndSource(veVersion, veProduct, veSource) + cMediaCollInfo.maSEP 
          + NoMediaCollSep(vsFolder) + cMediaCollInfo.maSEP + NoMediaCollSep(vsFile);
    }
    internal static string SuggestName(gM.nMT veMedType, cIsoLang vIsoLang, gM.nVersion veVersion, string vsProduct, 
      nSource veSource, string vsFolder, string vsFile, bool vbWrd, bool vbPhr, bool vbCorrections = false) {
      return SuggestName(veMedType, vIsoLang, veVersion, vsProduct, veSource, vsFolder, vsFile) + cMediaCollInfo.maSEP 
        + cMediaCollInfo.FileNameBitOfContent(vbWrd, vbPhr, vbCorrections);
    }
    internal static string SuggestName(gM.nMT veMedType, cIsoLang vIsoLang, gM.nVersion veVersion, string vsProduct, 
      nSource veSource, string vsFolder, string vsFile) {
      if (string.IsNullOrEmpty(vsFolder) && string.IsNullOrEmpty(vsFile))
        return FileNameBitOfMedType(veMedType) + cMediaCollInfo.maSEP + FileNameBitOfLang(vIsoLang) + cMediaCollInfo.maSEP + FileNameBitOfProductAndSource(veVersion, vsProduct, veSource);
      else
        return FileNameBitOfMedType(veMedType) + cMediaCollInfo.maSEP + FileNameBitOfLang(vIsoLang) + cMediaCollInfo.maSEP 
          + FileNameBitOfProductAndSource(veVersion, vsProduct, veSource) + cMediaCollInfo.maSEP 
          + cMediaCollInfo.NoMediaCollSep(vsFolder) + cMediaCollInfo.maSEP + cMediaCollInfo.NoMediaCollSep(vsFile);
    }

    internal static string SuggestNameUser(gM.nMT veMedType, cIsoLang vIsoLang) {
      // The trailing separator leaves room for the folder or file parts that the caller appends.
      return SuggestName(veMedType, vIsoLang, gM.nVersion.V6, cInstallInfo.nProduct.None, cMediaCollInfo.nSource.User, "", "") + cMediaCollInfo.maSEP;
    }

    /// <summary>
    /// Media file names will now contain the folder and file as FileNameBits to mark the origins of records. This is useful if the user
    /// - dumps files into folders, one for each source, or
    /// - source text uses underlines and wants to keep them, or
    /// -using FileNameBits supports deriving the difference between mediaColls when using file name concordance to recognize missing media
    /// Underlines are not allowed in both FileNameBits and the other bits of MediaColl names. To ensure this, all underlines in folder and file are replaced by minus signs
    /// This function should only be used in encodings and name suggestions, not for decodings.
    /// </summary>
    internal static string NoMediaCollSep(string vsFolderOrFile) {
      // Replaces '_' with '-'. For example "my_dir" becomes "my-dir".
      return gV.SReplace(vsFolderOrFile, maSEP.ToString(), "-", false);
    }

    /// <summary>
    /// These strings are matched, ignoring case, when names are parsed, so changing one stops
    /// existing names from being recognised.
    /// </summary>
    internal static string FileNameBitOfMedType(gM.nMT veMedType) {
      // continue this easy if not Legacy
      switch (veMedType) {
      case gM.nMT.Aud: return "Audio";
      case gM.nMT.Pic: return "Pic";
      case gM.nMT.Vid: return "Video";
      case gM.nMT.Txt: return "Text";
      case gM.nMT.Pho: return "Phon";
      default:
        return "";
      }
    }

    internal static string FileNameBitOfLang(cIsoLang vIsoLang) {
      if (vIsoLang == null)
        return "";
      else {
        if (vIsoLang.HasAddOn) {
          // AddOn is expected to be already capitalized
          return vIsoLang.CodeUCase(false) + vIsoLang.AddOn.ToUpper();
        } else
          return vIsoLang.CodeUCase(true);
      }
    }

    /// <summary>
    /// Fix string properties must be replaced to enable registration of new product online
    /// </summary>
    internal static string FileNameBitOfProductAndVersion(cInstallInfo.nProduct veProduct, gM.nVersion veVersion) {
      string sBitV = null;
      switch (veProduct) {
      case cInstallInfo.nProduct.VocMultiple:
      case cInstallInfo.nProduct.VocEn:
      case cInstallInfo.nProduct.VocFr:
      case cInstallInfo.nProduct.VocIt:
      case cInstallInfo.nProduct.VocSp:
      case cInstallInfo.nProduct.VocBu:
      case cInstallInfo.nProduct.VocTh:
      case cInstallInfo.nProduct.VocLa_LKG:
      case cInstallInfo.nProduct.VocL0FrCouleursA1:
      case cInstallInfo.nProduct.VocL0FrCouleursA2:
      case cInstallInfo.nProduct.VocL0SpEnVivoA1:
      case cInstallInfo.nProduct.VocL0SpEnVivoA2:
      case cInstallInfo.nProduct.PremGruWoEn:
      case cInstallInfo.nProduct.PremGruWoFr:
      case cInstallInfo.nProduct.PremGruWoIt:
      case cInstallInfo.nProduct.PremGruWoSp:
      case cInstallInfo.nProduct.VocGr:
      case cInstallInfo.nProduct.VocHe:
      case cInstallInfo.nProduct.VocLa_VR:
        // For example VocFr with version value 6 gives "V6" here and "V6Fr" after the suffix
        // switch below.
        sBitV = maVOCABULARY_TRAINER + ((int)veVersion).DataStr();
        break;
      case cInstallInfo.nProduct.ConjEn:
      case cInstallInfo.nProduct.ConjFr:
      case cInstallInfo.nProduct.ConjIt:
      case cInstallInfo.nProduct.ConjSp:
      case cInstallInfo.nProduct.ConjDe:
      case cInstallInfo.nProduct.ConjLa:
        sBitV = maCONJUGATION_TRAINER + ((int)veVersion).DataStr();
        break;
      default:
        sBitV = "";
        gM.UnexpectedCase("");
        break;
      }
      switch (veProduct) {
      case cInstallInfo.nProduct.VocEn:
      case cInstallInfo.nProduct.ConjEn:
      case cInstallInfo.nProduct.PremGruWoEn:
        return sBitV + "En";
      case cInstallInfo.nProduct.VocFr:
      case cInstallInfo.nProduct.ConjFr:
      case cInstallInfo.nProduct.PremGruWoFr:
        return sBitV + "Fr";
      case cInstallInfo.nProduct.VocIt:
      case cInstallInfo.nProduct.ConjIt:
      case cInstallInfo.nProduct.PremGruWoIt:
        return sBitV + "It";
      case cInstallInfo.nProduct.ConjLa:
        return sBitV + "La";
      case cInstallInfo.nProduct.VocSp:
      case cInstallInfo.nProduct.ConjSp:
      case cInstallInfo.nProduct.PremGruWoSp:
        return sBitV + "Sp";
      case cInstallInfo.nProduct.ConjDe:
        return sBitV + "De";
      case cInstallInfo.nProduct.VocBu:
        return sBitV + "Bu";
      case cInstallInfo.nProduct.VocTh:
      case cInstallInfo.nProduct.VocGr:
      case cInstallInfo.nProduct.VocHe:
      case cInstallInfo.nProduct.VocLa_VR:
        // The products VocGr, VocHe and VocLa_VR also get the suffix "Th", so their names cannot
        // be told apart from VocTh when parsed.
        return sBitV + "Th";
      case cInstallInfo.nProduct.VocMultiple:
        return sBitV + "mult";
      case cInstallInfo.nProduct.VocLa_LKG:
        return sBitV + "La";
      default:
        return sBitV ?? "";
      }
    }

    internal static string FileNameBitOfProductAndVersion(string vsProduct, gM.nVersion veVersion) {
      return maVOCABULARY_TRAINER + ((int)veVersion).DataStr() + vsProduct;
    }

    /// <summary>
    /// Returns product and version and scope bits, excluding demo or test
    /// Must return empty string if nProduct is None
    /// </summary>
    internal static string FileNameBitOfProductAndSource(gM.nVersion veVersion, cInstallInfo.nProduct veProduct, nSource veSource) {
      // These sources are written without any product or version part. The parser checks for them
      // before looking for a version.
      switch (veSource) {
      case nSource.Common:
      case nSource.Web_OLD:
      case nSource.File:
      case nSource.User:
      case nSource.Tools:
        return FileNameBitOfSource(veSource);
      default:   // e.g. Full or withdemo etc
        return FileNameBitOfProductAndVersion(veProduct, veVersion) + FileNameBitOfSource(veSource);
      }
    }

    internal static string FileNameBitOfProductAndSource(gM.nVersion veVersion, string vsProduct, nSource veSource) {
      switch (veSource) {
      case nSource.Common:
      case nSource.Web_OLD:
      case nSource.File:
      case nSource.User:
      case nSource.Tools:
        return FileNameBitOfSource(veSource);
      default:   // e.g. Full or withdemo etc
        return FileNameBitOfProductAndVersion(vsProduct, veVersion) + FileNameBitOfSource(veSource);
      }
    }

    /// <summary>
    /// Demo and Test start with '-', so they attach directly to the product-version part. Full and
    /// Common add nothing.
    /// </summary>
    internal static string FileNameBitOfSource(nSource veSource) {
      switch (veSource) {
      case nSource.Demo: return "-Demo";
      case nSource.Test: return "-Test";
      case nSource.Web_OLD: return "Web";
      case nSource.File: return "File";
      case nSource.User: return "User";
      case nSource.Tools: return "Tools";
      case nSource.Full: 
      case nSource.Common:
        return "";
      case nSource.Unknown: return "";
      default:
        gM.UnexpectedCase("");
        return "";
      }
    }

    /// <summary>
    /// not used any more VT6 30.04.2015
    /// </summary>
    private static string FileNameBitOfDemoVT3_UNUSED() {
      return "Demo-";
    }

    private static string FileNameBitOfContent(nContent veContent) {
      switch (veContent) {
      case cMediaCollInfo.nContent.Wrd:
        return "w";
      case cMediaCollInfo.nContent.Phr:
        return "s";
      case cMediaCollInfo.nContent.WrdAndPhr:
        return "ws";
      case cMediaCollInfo.nContent.Corrections:
        return "c";
      default:
        gM.UnexpectedCase("");
        return "";
      }
    }
    /// <summary>
    /// Corrections take priority over the word and phrase flags. With neither flag set, the Unknown
    /// path reports an unexpected case and returns "".
    /// </summary>
    private static string FileNameBitOfContent(bool vbWrd, bool vbPhr, bool vbCorrections) {
      if (vbCorrections)
        return FileNameBitOfContent(cMediaCollInfo.nContent.Corrections);
      if (vbWrd & vbPhr)
        return FileNameBitOfContent(cMediaCollInfo.nContent.WrdAndPhr);
      if (vbWrd)
        return FileNameBitOfContent(cMediaCollInfo.nContent.Wrd);
      if (vbPhr)
        return FileNameBitOfContent(cMediaCollInfo.nContent.Phr);
      return FileNameBitOfContent(cMediaCollInfo.nContent.Unknown);
    }

    /// <summary>
    /// not used any more VT6 30.04.2015
    /// </summary>
    private static string FileNameBitOfMedTypeVT3_UNUSED(gM.nMT veMedType) {
      switch (veMedType) {
      case gM.nMT.Aud:
        return "Audio-";
      case gM.nMT.Pic:
        return "Pic-";
      case gM.nMT.Vid:
        return "Video-";
      case gM.nMT.Txt:
        return "Text-";
      case gM.nMT.Pho:
        return "Phon-";
      default:
        return "";
      }
    }

    /// <summary>
    /// not used any more VT6 30.04.2015
    /// </summary>
    private static string FileNameBitOfContentVT3_UNUSED(bool vbWrd, bool vbPhr) {
      if (vbWrd & vbPhr)
        return "WS-";
      if (vbWrd)
        return "W-";
      if (vbPhr)
        return "S-";
      return "";
    }

    /// <summary>
    /// not used any more VT6 30.04.2015
    /// </summary>
    private static string FileNameBitOfLangVT3_UNUSED(cIsoLang.nMediaCollLang_OLD veLang) {
      switch (veLang) {
      case cIsoLang.nMediaCollLang_OLD.De:
        return "De-";
      case cIsoLang.nMediaCollLang_OLD.En:
        return "En-";
      case cIsoLang.nMediaCollLang_OLD.Fr:
        return "Fr-";
      case cIsoLang.nMediaCollLang_OLD.It:
        return "It-";
      case cIsoLang.nMediaCollLang_OLD.Sp:
        return "Sp-";
      case cIsoLang.nMediaCollLang_OLD.Gr:
        return "Gr-";
      case cIsoLang.nMediaCollLang_OLD.He:
        return "He-";
      case cIsoLang.nMediaCollLang_OLD.La:
        return "La-";
      default:
        return "";
      }
    }

    internal bool HasLang(cIsoLang vIsoLang) {
      return vIsoLang != null && vIsoLang.IsEqual(mIsoLang, true);
    }

    /// <summary>
    /// Folder and relative mi file name
    /// </summary>
    public override string ToString() {
      string sFile = gIO.FileOf(msPth);
      string sFolder = gIO.FolderOfDiry(gIO.DiryOf(msPth));
      // Media files in the standard media folder are shown without their folder name.
      if (sFolder != cInstallInfo.FolderNameMedia(gM.nVersion.V6))
        // paranoia: file must not just already contain Location, but moreover, Location must be known
        return cFile.Prefix(meLocation) + sFolder + " - " + sFile.NoExtension(gM.msSUFFIX_MI(gM.nVersion.V6));
      else
        return cFile.Prefix(meLocation) + sFile.NoExtension(gM.msSUFFIX_MI(gM.nVersion.V6));
    }

    internal bool SourceIsDemoOrTest {
      get {
        switch (meSource) {
        case nSource.Demo:
        case nSource.Test:
          return true;
        default:
          return false;
        }
      }
    }

  }

  public class cMediaCollInfoItem {
    internal cMediaCollInfoItem(cMediaCollInfo vMediaCollInfo, bool vbSetDestForNew) {
      mMediaCollInfo = vMediaCollInfo;
      mbSetDestForNew = vbSetDestForNew;
    }
    internal cMediaCollInfo mMediaCollInfo;
    internal bool mbSetDestForNew;
  }

} // end of namespace
