/*
 * Holds one language's user-interface texts, numbered from 1, plus a sorted table of keywords such
 * as "V+" that are expanded inside those texts. A cUI is filled from the metabase tables, from a
 * binary file through Load, or left empty, and Save writes the same layout that Load reads. Res
 * looks up a numbered text and, when that text is empty, falls back to the caller's raw text. Both
 * paths pass through RemoveCurlyBracks, which expands keywords and strips "{{...}}" clauses. The
 * constructor that takes a version and a language loads the file first and then calls
 * ResolveConst, which fills the language-name dictionaries and caption fields through Res.
 */
namespace Vok.Core {
  using System;
  using System.Collections.Specialized;
  using Lang;
  using Online;
  using Training;
  using Training.Hapi;
  using Tools;
  using Tools.UserInterface;

  /// <summary>
  /// Manages the user interface, i.e. user interface elements (e.g. form captions),
  /// the given keywords (e.g. "V+");
  /// loading and saving of UI files, access to UI elements at run time.
  /// </summary>
  public class cUI {
    
    #region Constants
    
    /// <summary>
    /// The first required version of the UI
    /// </summary>
    internal static int miREQ_VERSION = gV.MaxInt(40012, 30000);
    
    /// <summary>
    /// Trailing marker that separates a text from its numeric code in GetCode. Two and four copies
    /// of it form the other suffixes that GetCode strips.
    /// </summary>
    private const String msCODE1 = "§";
    private const String msCODE2 = msCODE1 + msCODE1;
    private const String msCODE4 = msCODE2 + msCODE2;
    private const String msSTORE_ID_SEP = "/";
    /// <summary>
    /// A '+' preceded by a letter starts the keyword search in RemoveCurlyBracks and
    /// CreateHelp_RemoveCurlyBracks_DEV.
    /// </summary>
    private const String msKEYWORD_MARKER = "+";
    /// <summary>
    /// Mnemonic sign. It is removed before a keyword is looked up, and RemoveCurlyBracks then puts
    /// it back into the expanded value.
    /// </summary>
    private const char maMNEMONIC = '&';
    /// <summary>
    /// Opening and closing markers of a clause that is removed together with its content.
    /// </summary>
    internal const string msCURLY_BRACK1 = "{{";
    internal const string msCURLY_BRACK2 = "}}";
    /// <summary>
    /// Matches the four non-negative values of nProductGroup, 0 to 3.
    /// </summary>
    internal const int miN_PRODUCT_GROUP = 4;
    
    #endregion

    #region Fields

    /// <summary>
    /// Language of the loaded texts. Load sets it even when the file is missing, and UIColName
    /// builds log column names from it.
    /// </summary>
    private cIsoLang mIsoLang;
    /// <summary>
    /// UI texts by number. Slot 0 is never used, so valid numbers run from 1 to miNText, and Res
    /// returns an empty string outside that range.
    /// </summary>
    private string[] msText;
    /// <summary>
    /// Highest text number. A value of 0 means nothing is loaded, which makes RemoveCurlyBracks use
    /// the static default keywords instead of msoaKeywords.
    /// </summary>
    private int miNText;
    /// <summary>
    /// Save writes it first and Load reads it first. The metabase constructor sets it to the time
    /// of import.
    /// </summary>
    private DateTime mtDateTimeCreated;
    /// <summary>
    /// Keywords for this language, keyed by their keyword text. It is null when there are none, so
    /// every reader checks for null first.
    /// </summary>
    private cSortedArray<string, cUserInterfaceKeyword> msoaKeywords;
    /// <summary>
    /// These public captions are filled only by ResolveConst and stay null on objects built by the
    /// other constructors.
    /// </summary>
    public string msDemoFolder;
    public string msIdCaptDot;
    public string msIdCaptNoDot;
    public string msBaseSortCaptDot;
    public string msBaseSortCaptNoDot;

    #endregion
    
    #region Types

    /// <summary>
    /// Represents a user interface code
    /// </summary>
    public class cCode {
      /// <summary>
      /// Pairs a UI text number with the raw text to use when that number has no text in the loaded
      /// UI.
      /// </summary>
      internal cCode(int viCode, string vsRawText) {
        msRawText = vsRawText;
        miCode = viCode;
      }
      
      /// <summary>
      /// Fallback text, resolved through RemoveCurlyBracks when Res finds nothing for miCode.
      /// </summary>
      internal string msRawText;
      /// <summary>
      /// A Code, or 0 if there is none
      /// </summary>
      public int miCode;
    }

    /// <summary>
    /// Menu type
    /// </summary>
    public enum nMenu {
      /// <summary>
      /// Special student settings: menu "Settings"
      /// </summary>
      Settings,
      /// <summary>
      /// In clsVok7 or higher: menu "Settings -> Train Options"
      /// </summary>
      SettingsOptions,
      /// <summary>
      /// Unit menu
      /// </summary>
      Unit,
      UnitCancel
    }
    
    /// <summary>
    /// Product groups. The values 0 to 3 index the per-group value arrays of a keyword, and Unknown
    /// lies outside that range.
    /// </summary>
    internal enum nProductGroup : int {
      Unknown = -1,
      Vokabeltrainer = 0,
      Wortschatztrainer = 1,
      Konjugationstrainer = 2,
      InMind = 3
    }

    /// <summary>
    /// Maps a product group to a short title. Unknown, or any other value, is reported as an
    /// unexpected case and yields an empty string.
    /// </summary>
    internal static string ProductGroupTitle(nProductGroup veProductGroup) {
       switch (veProductGroup) {
         case nProductGroup.Vokabeltrainer: return "VOC";
         case nProductGroup.Wortschatztrainer: return "WORD";
         case nProductGroup.Konjugationstrainer: return "CONJ";
         case nProductGroup.InMind: return "INMIND";
       }
       gM.UnexpectedCase("");
       return "";
    }

    /// <summary>
    /// Returns this object. The methods below call Res through it.
    /// </summary>
    internal cUI ThisUI { get { return this; }}

    /// <summary>
    /// When resolving the forms of clsVok, which type of resolution should be performed.
    /// </summary>
    public enum nResolveMode {
      /// <summary>
      /// Resolve the forms for the first time, assign the captions, but <b>do</b> not set the store ID.
      /// </summary>
      FirstTime,
      /// <summary>
      /// Resolve the forms for the first time: After resolving the user interface element,
      /// synchronize the user interface element value with the store ID of the forms,
      /// and their fields.
      /// </summary>
      FirstTimeStoreIDs,
      /// <summary>
      /// The forms have already been resolved, refresh the captions from the UI table.
      /// </summary>
      RefreshFromTag
    }

    /// <summary>
    /// The category of translation that is to be performed.
    /// </summary>
    public enum nTranslationType {
      /// <summary>
      /// Style form: Name of the style ("mstrStyleName")
      /// </summary>
      cSty_mstrStyleName,
      /// <summary>
      /// Learning profile: Official name of the learning profile
      /// </summary>
      cSysLearn_mstrName,
      /// <summary>
      /// Learning profile: Info on the learning profile
      /// </summary>
      cSysLearn_mstrInfo,
      /// <summary>
      /// Tutorship profile: Official name of the learning profile
      /// </summary>
      cSysTut_mstrName,
      /// <summary>
      /// Tutorship profile: Info on the learning profile
      /// </summary>
      cSysTut_mstrInfo,
      /// <summary>
      /// Strictness type: Caption
      /// </summary>
      cTutorStrict_mstrCaption,
      /// <summary>
      /// A language name (e.g. English, German, Chinese)
      /// </summary>
      Language,
      /// <summary>
      /// A wikipedia message
      /// </summary>
      cWikiRef
    }

    #endregion
    
    #region Constructor

    /// <summary>
    /// Creates an object with no fields set. msText stays null until Clear or Load runs.
    /// </summary>
    internal cUI() {
    }

    /// <summary>
    /// Order matters here: ResolveConst reads texts through Res, so the file must be loaded first.
    /// If loading leaves the UI empty, the captions and language names fall back to the raw texts
    /// written in ResolveConst.
    /// </summary>
    internal cUI(gM.nVersion veVersion, cIsoLang vIsoLang) {
      Load(veVersion, vIsoLang);
      ResolveConst();
    }

    /// <summary>
    /// Loads from an explicit path and skips ResolveConst. The language-name dictionaries therefore
    /// stay empty and the caption fields stay null.
    /// </summary>
    internal cUI(gM.nVersion veVersion, cIsoLang vIsoLang, string vsPth) {
      Load(veVersion, vIsoLang, vsPth);
    }


    #endregion
    
    #region Import from Tools.Metabase User Interface --------------------------

    /// <summary>
    /// Builds the UI from metabase tables. Text i comes from row i of vTable in vIsoLang, and a
    /// missing row becomes an empty string, so Res falls back to the caller's raw text for that
    /// number.
    /// </summary>
    internal cUI(cUITable vTable, cIsoLang vIsoLang, cUIKeywordTable vKeywordTable) {
      mIsoLang = vIsoLang;
      miNText = vTable.IDMax;
      // One extra slot, so text numbers 1 to IDMax can be used directly as indexes.
      msText = new string[miNText + 1];
      for (int i = 1; i <= miNText; i++) {
        cUIRow Row = vTable.mRow[i];
        msText[i] = Row == null ? "" : Row.Text(vIsoLang, true);
      }
      msoaKeywords = new cSortedArray<String, cUserInterfaceKeyword>(cSortedArrayComparer.Binary);
      // Two passes over the keyword rows. The first pass adds each row's plain keyword, and the
      // second adds its form with the singular suffix.
      for (int iLoop = 1; iLoop <= 2; iLoop++) {
        bool bWithSingularSuffix = iLoop == 2;
        for (int iRow = 1; iRow <= vKeywordTable.RowCount; iRow++) {
          cUIKeywordRow KeywordRow = vKeywordTable.mRow[iRow];
          // Only rows in this object's language are used. Rows with no language are skipped.
          if (KeywordRow != null && KeywordRow.mIsoLang != null
              && KeywordRow.mIsoLang.IsEqual(mIsoLang, false)) {
            // One value per product group, indexed 0 to 3 by the group's number.
            string[] vasValue = new string[(int)nProductGroup.InMind + 1];
            for (int i = 0; i <= (int)nProductGroup.InMind; i++) {
              nProductGroup vProductGroup = (nProductGroup)i;
              vasValue[i] = KeywordRow.Value(vProductGroup, bWithSingularSuffix);
            }
            // The keyword text depends on the pass, while the values always come from the same row
            // and the same suffix setting.
            cUserInterfaceKeyword UIKeyword = new cUserInterfaceKeyword(KeywordRow.Keyword(bWithSingularSuffix), vasValue);
            
            // If the second iteration's entry matches the first iteration's entry, then
            // the first entry will be used - it is identified as singular (bWithSingularSuffix=false)
            if (iLoop == 1 || msoaKeywords.ItemOfSortValue(KeywordRow.Keyword(bWithSingularSuffix), false) == null) {
              msoaKeywords.Add(UIKeyword, false);
            }
          }
        }
        mtDateTimeCreated = DateTime.Now;
      }
      // An empty table is replaced by null, so HasKeywords, Save and the resolvers all treat it as
      // having no keywords.
      if (msoaKeywords.ItemCount == 0) {
        msoaKeywords = null;
      }
    }

    /// <summary>
    /// Releases the keyword table and then resets the texts through Clear. The object remains
    /// usable as an empty UI.
    /// </summary>
    internal void Dispose() {
      if (msoaKeywords != null) {
        msoaKeywords.Dispose();
      }
      Clear();
    }

    #endregion Import from Tools.Metabase User Interface ----------------------

    /// <summary>
    /// Empties all fields (before loading or after failure of loading)
    /// </summary>
    internal void Clear() {
      // Keeps a one-slot array rather than null, so loops bounded by miNText (now 0) index nothing
      // and do not fail.
      miNText = 0;
      msText = new string[1];
      msoaKeywords = null;
    }
    
    #region Properties & Methods

    /// <summary>
    /// True only when a keyword table exists and holds at least one entry.
    /// </summary>
    internal bool HasKeywords {
      get { return msoaKeywords != null && msoaKeywords.ItemCount > 0; }
    }

    /// <summary>
    /// Resets to an empty UI. Load calls it when the file's version check fails.
    /// </summary>
    internal void SetPrefs() {
      Clear();
    }
    #endregion
        
    #region Load & Save

    /// <summary>
    /// Prefers the file in Diry1 when that folder is set and already holds the file. Otherwise it
    /// returns the path in Diry2, whether or not the file exists there.
    /// </summary>
    internal static string Pth(gM.nVersion veVersion, cInstallInfo vInstallInfo, cIsoLang vIsoLang) {
      string vsFileName = FileName(veVersion, vIsoLang);
      string vsDiry1 = Diry1(vInstallInfo);
      if (gV.StrHasContent(vsDiry1) && gIO.FileExists(vsDiry1, vsFileName)) {
        return gIO.PthCombine(vsDiry1, vsFileName);
      } else {
        return gIO.PthCombine(Diry2(vInstallInfo), vsFileName);
      }
    }

    /// <summary>
    /// Empty unless the installation redirects its folders, in which case the local application
    /// folder is returned.
    /// </summary>
    internal static string Diry1(cInstallInfo vInstallInfo) {
      if (!vInstallInfo.AreDirysRedirected) {
        return "";
      } else {
        return vInstallInfo.AppDiryLocal();
      }
    }

    /// <summary>
    /// Folder of the installed UI files. Its name always comes from the V6 layout, whatever version
    /// is being loaded.
    /// </summary>
    internal static string Diry2(cInstallInfo vInstallInfo) {
      return vInstallInfo.DiryInstalled(cFile.Folder(gM.nVersion.V6, cFile.nType.UserInterface_));
    }

    /// <summary>
    /// Lists the language codes of the available UI files by cutting them out of the file names. It
    /// looks in Diry1 first and falls back to Diry2 only when Diry1 yields no file. A null or empty
    /// result is returned as it is.
    /// </summary>
    internal static string[] GetIsoLangs(cInstallInfo vInstallInfo) {
      string vsFileName = cFile.FileName(gM.nVersion.V6, cFile.nType.UserInterface_);
      string vsSuffix = gM.msSUFFIX_DT(gM.nVersion.V6);
      string vsDiry = Diry1(vInstallInfo);
      // The pattern matches the base name, any language code and the suffix.
      string[] vasFiles = gIO.SecureGetFiles(vsDiry, vsFileName + "*" + vsSuffix, false);
      if (vasFiles == null || vasFiles.Length == 0) {
        vsDiry = Diry2(vInstallInfo);
        vasFiles = gIO.SecureGetFiles(vsDiry, vsFileName + "*" + vsSuffix, false);
      }
      if (vasFiles == null || vasFiles.Length == 0) {
        return vasFiles;
      }
      // extract isolang code from full path
      vsDiry = gIO.WithDirSep(vsDiry);
      for (int i = 0; i < vasFiles.Length; i++) {
        string vsPth = vasFiles[i];
        vsPth = vsPth.Substring(vsDiry.Length + vsFileName.Length);
        vsPth = vsPth.Substring(0, vsPth.Length - vsSuffix.Length);
        vasFiles[i] = vsPth;
      }
      return vasFiles;
    }
    
    /// <summary>
    /// Base name for the version, then the language code in upper case, then the version's suffix.
    /// GetIsoLangs reverses this pattern for V6.
    /// </summary>
    internal static string FileName(gM.nVersion veVersion, cIsoLang vIsoLang) {
      return cFile.FileName(veVersion, cFile.nType.UserInterface_)
             + vIsoLang.Code(true).ToUpper() + gM.msSUFFIX_DT(veVersion);
    }

    public cIsoLang CurIsoLang {
      get { return mIsoLang; }
    }

    /// <summary>
    /// Native name of the current language, taken from the global language-information table.
    /// </summary>
    internal string LangNameNative {
      get { return gM.mLangInfos.FirstName(mIsoLang, cLangInfo.nDisplayLang.Native, true, null); }
    }

    /// <summary>
    /// Saves the specified user interface file
    /// </summary>
    internal void Save(gM.nVersion veVersion, cIsoLang vIsoLang) {
      // Resolves the path the same way Load does, so it hits the file that Load would read at that
      // moment.
      Save(veVersion, Pth(veVersion, gM.mInstallInfo, vIsoLang));
    }

    /// <summary>
    /// Writes the layout that Load reads back: creation time, text count, texts 1 to miNText,
    /// keyword count, and then each keyword in unsorted order. miREQ_VERSION, which evaluates to
    /// 40012, is passed to the writer; that is the same threshold from which Load reads the keyword
    /// block.
    /// </summary>
    internal void Save(gM.nVersion veVersion, string vsPth) {
      cDataWriter Wtr = gM.Data.CreateDataWriter(vsPth, miREQ_VERSION,
                                                cData.nFormat.InferFromVersion,
                                                veVersion);
      Wtr.Write(mtDateTimeCreated);
      Wtr.Write(miNText);
      for (int i = 1; i <= miNText; i++) {
        Wtr.Write(msText[i]);
      }
      // A missing table is saved as a count of 0, which Load turns back into null.
      if (msoaKeywords == null) {
        Wtr.Write(Convert.ToInt32(0));
      } else {
        Wtr.Write(msoaKeywords.ItemCount);
        for (int i = 0; i < msoaKeywords.ItemCount; i++) {
          msoaKeywords.ItemAtPosUnsorted(i).Save(Wtr);
        }
      }
      cData.SecureClose(Wtr);
    }
    /// <summary>
    /// Loads the specified user interface file
    /// </summary>
    internal void Load(gM.nVersion veVersion, cIsoLang vIsoLang) {
      // Uses Pth, so a file in the local folder takes precedence over the installed one.
      Load(veVersion, vIsoLang, Pth(veVersion, gM.mInstallInfo, vIsoLang));
    }

    /// <summary>
    /// Resets the object, sets the language and then reads the file. A missing file, a failed
    /// version check or an exception all leave an empty UI, so Res returns empty strings and
    /// callers show their raw texts.
    /// </summary>
    internal void Load(gM.nVersion veVersion, cIsoLang vIsoLang, string vsPth) {
      // Versions before V3 are rejected before anything is cleared, so the previous contents
      // remain.
      if (!gM.AssertTrue(veVersion >= gM.nVersion.V3)) {
        return;
      }
      Clear();
      // Set before the existence check, so the language is known even for an empty UI.
      mIsoLang = vIsoLang;
      if (!gIO.FileExists(vsPth)) {
        return;
      }
      cDataReader Rdr = null;
      try {
        Rdr = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
        // On a version error the object is emptied and the read is abandoned. The finally block
        // still closes the reader.
        if (Rdr.VersionError(true, null)) {
          SetPrefs();
          return;
        }
        mtDateTimeCreated = Rdr.ReadDtm();
        miNText = Rdr.ReadInt32();
        // Sized one larger than the count because slot 0 is unused.
        msText = new String[miNText + 1];
        for (int i = 1; i <= miNText; i++) {
          msText[i] = Rdr.ReadString();
        }
        // Files older than this version end after the texts and hold no keyword block.
        if (Rdr.FileVersion < 40012) {
          msoaKeywords = null;
        } else {
          msoaKeywords = new cSortedArray<string, cUserInterfaceKeyword>(cSortedArrayComparer.Binary);
          int iNKeywords = Rdr.ReadInt32();
          for (int i = 1; i <= iNKeywords; i++) {
            cUserInterfaceKeyword UIKeyword = new cUserInterfaceKeyword(Rdr);
            msoaKeywords.Add(UIKeyword, false);
          }
          // As in the metabase constructor, an empty table becomes null.
          if (msoaKeywords.ItemCount == 0) {
            msoaKeywords = null;
          }
        }
      }
      catch (Exception e) {
        // Any read error is reported to developers, and Clear discards the partially read data.
        gM.ErrorMsgDev(e, "", "");
        Clear();
      }
      finally {
        // Runs on every path, including the early return after a version error.
        cData.SecureClose(Rdr);
      }
    }

    #endregion
    
    #region Resolving Methods
    
    /// <summary>
    /// Strips '{{...}}' clauses without expanding keywords and without needing any loaded UI.
    /// </summary>
    public static string NoRes(String vsText) {
      return RemoveCurlyBracks2(vsText);
    }
    
    public string Res(cCode vCode) {
      return Res(vCode.miCode, vCode.msRawText);
    }
    
    /// <summary>
    /// Looks up the numbered text and resolves vsRawText instead when the number is unknown or its
    /// text is empty. Example: with no file loaded, miNText is 0, so Res(5904, "Demo") gets an
    /// empty string from Res(int) and returns 'Demo' after RemoveCurlyBracks.
    /// </summary>
    public string Res(int viCode, String vsRawText) {
      String Result = Res(viCode);
      if (String.IsNullOrEmpty(Result)) {
        Result = RemoveCurlyBracks(vsRawText);
      }
      return Result;
    }
    
    /// <summary>
    /// With no UI given, only the raw text is cleaned, by NoRes. With a UI, the numbered text is
    /// looked up first. GetCode takes the text before the number here.
    /// </summary>
    internal static string TryRes(int viCode, String vsRawText, cUI vUI = null) {
      cCode GetCode = cUI.GetCode(vsRawText, viCode);
      if (vUI == null) {
        return cUI.NoRes(GetCode.msRawText);
      } else {
        return vUI.Res(GetCode);
      }
    }
    
    /// <summary>
    /// Returns an empty string for numbers below 1 or above miNText and for empty entries. The
    /// overload that takes raw text depends on this to choose its fallback.
    /// </summary>
    public string Res(int viCode) {
      if (viCode < 1 || viCode > miNText) {
        return "";
      }
      else if (String.IsNullOrEmpty(msText[viCode]))
        return "";
      else
        return RemoveCurlyBracks(msText[viCode]);
    }
    
    /// <summary>
    /// Wraps a known number and raw text without parsing them.
    /// </summary>
    public static cCode GetCode(string vsRawText, int viCode) {
      return new cCode(viCode, vsRawText);
    }
    
    /// <summary>
    /// Splits a text into its raw text and a trailing code. Four markers at the end mean there is
    /// no code, and they are cut off. Two markers are also cut off, after a gV.Confirm call.
    /// Otherwise, a text of at least three characters that ends in one marker has the digits
    /// between its last two markers read as the code. Example: 'Abc§12§' has 7 characters, the
    /// search from index 5 finds a marker at 3, the digits sit at 4 and 5, so the code is 12 and
    /// the raw text is 'Abc'.
    /// </summary>
    public static cCode GetCode (string vsTextWithCode) {
      if (String.IsNullOrEmpty(vsTextWithCode)) {
        return new cCode(0, "");
      }
      // The four-marker test must come first, because such a text also ends in two markers.
      if (gV.StrEndsWithB(vsTextWithCode, msCODE4)) {
        return new cCode (0, vsTextWithCode.Substring(0, vsTextWithCode.Length - msCODE4.Length));
      }
      if (gV.StrEndsWithB(vsTextWithCode, msCODE2)) {
        gV.Confirm(false);
        return new cCode (0, vsTextWithCode.Substring(0, vsTextWithCode.Length - msCODE2.Length));
      }
      if (vsTextWithCode.Length < 3) {
        return new cCode(0, vsTextWithCode);
      }
      if (!gV.StrEndsWithB(vsTextWithCode, msCODE1)) {
        return new cCode(0,  vsTextWithCode);
      }
      // The search starts one position before the end, so the trailing marker itself is skipped.
      int iStart = vsTextWithCode.LastIndexOf(msCODE1, vsTextWithCode.Length - 2, StringComparison.Ordinal);
      // If there is no opening marker, or fewer than three characters from it to the end (marker,
      // digit, marker), the whole text stays raw with code 0.
      if (iStart < 0 || vsTextWithCode.Length - iStart < 3) {
        return new cCode(0, vsTextWithCode);
      }
      int iStartCode = iStart + 1;
      int viReturnCode = gV.DataInt(vsTextWithCode.Substring(iStartCode, vsTextWithCode.Length - 1 - iStartCode), 0);
      // A code that does not parse as a positive number still has its marked part cut off, but
      // yields code 0.
      if (viReturnCode <= 0) {
        return new cCode(0, vsTextWithCode.Substring(0, iStart));
      } else {
        return new cCode(viReturnCode, vsTextWithCode.Substring(0, iStart));
      }
    }

    /// <summary>
    /// Creates help text, replacing the <see cref="cUserInterfaceKeyword"/>s and 
    /// other user interface expressions. 
    /// </summary>
    internal String CreateHelp_RemoveCurlyBracks_DEV(String vsText, nProductGroup veProductGroup, 
                    bool vbInPageHead, cToolsLog vTestLog = null, int viTextID = -1, bool vbCalcKeywordsUsed = false) {
      if (gV.Confirm(true)) {
        return "";
      }
      // Works like RemoveCurlyBracks but for help text. The product group is passed in,
      // CreateHelp_AllowsChar_DEV decides which characters belong to a keyword, no default keyword
      // table is used, the mnemonic is not put back, and brand names in keyword values can be
      // wrapped in italic markers.
      if (string.IsNullOrEmpty(vsText)) {
        return "";
      }
      // iMarker is the position of the last '+' handled, and each search starts one after it.
      int iMarker = -1;
      while (true) {
        iMarker = vsText.IndexOf(msKEYWORD_MARKER, iMarker + 1, StringComparison.Ordinal);
        if (iMarker < 0) {
          break;
        }
        // A '+' at the very start, or one not preceded by a letter, is not a keyword, so the
        // search moves on.
        if (iMarker == 0) {
          continue;
        }
        if (!Char.IsLetter(vsText[iMarker - 1])) {
          continue;
        }
          
        // get full keyword form
        int iFirstKeywordChar = iMarker;
        int iLastKeywordChar = iMarker;
        for (; iFirstKeywordChar >= 1; iFirstKeywordChar--) {
          if (!cUserInterfaceKeyword.CreateHelp_AllowsChar_DEV(vsText[iFirstKeywordChar - 1])) {
            break;
          }
        }
        for (; iLastKeywordChar + 1 < vsText.Length; iLastKeywordChar++) {
          if (!cUserInterfaceKeyword.CreateHelp_AllowsChar_DEV(vsText[iLastKeywordChar + 1])) {
            break;
          }
        }
        iLastKeywordChar++;
        string FullKeyWordForm = vsText.Substring(iFirstKeywordChar,iLastKeywordChar-iFirstKeywordChar);
        
        // Mnemonic signs are removed for the lookup only; FullKeyWordForm keeps them.
        String KeyWordToSearch = gV.SReplace(FullKeyWordForm, maMNEMONIC.ToString(), "", false);
        
        String Keyword = "";
        cUserInterfaceKeyword UIKeyword = null;
        // Without loaded texts this case is reported as unexpected, and the keyword form is
        // written back unchanged.
        if (miNText == 0) {
          gM.UnexpectedCase("");
          Keyword = FullKeyWordForm;
        } else if (msoaKeywords != null) {
          UIKeyword = msoaKeywords.ItemOfSortValue(
               KeyWordToSearch, false);
          if (UIKeyword != null) {
            Keyword = UIKeyword.Value(veProductGroup);
          }
        }

        // With a log, unknown keywords are reported together with the text number, and known ones
        // are marked as used when counting is requested.
        if (vTestLog != null) {
          if (UIKeyword == null) {
            // This one literal text is exempt. Its '+' signs follow letters and would otherwise be
            // reported as unknown keywords.
            if (vsText == "A/A-/A-B/B+/B/B-/B-C/C+/C/C-/C-D/D+/D/D-/D-E/E+/E/E-/F/") {
            } else {
              vTestLog.AppendLineUI(cToolsLog.nType.Err, viTextID, "",
                gV.Tx(Res(9694, "Schlüsselwort '~1' unbekannt! Bitte ergänzen Sie einen Eintrag im Tabellenblatt 'Keywords' bzw. korrigieren Sie das Schlüsselwort!"),
                      new string[] { 
                      FullKeyWordForm} ),
                false);
            }
          } else if (vbCalcKeywordsUsed && miNText > 0) {
            UIKeyword.mbUsed = true;
          }
        }
        if (!string.IsNullOrEmpty(Keyword)) {
          // Outside page heads, the first entry of msCREATE_HELP_BRANDS_IN_ITALICS_DEV found in
          // the value is wrapped in italic markers, and the break stops after that one.
          if (!vbInPageHead) {
            foreach (String strBrand in msCREATE_HELP_BRANDS_IN_ITALICS_DEV) {
              if (Keyword.Contains(strBrand)) {
                Keyword = gV.SReplace(Keyword, strBrand, "#ITALIC_ON#" + strBrand + "#ITALIC_OFF#", false);
                break;
              }
            }
          }
          // Splices the value in place of the keyword and moves iMarker to the value's last
          // character, so the next search starts right after it and never rescans the inserted
          // text. Example: if a keyword spans indexes 2 to 4 and the value has 9 characters,
          // iMarker becomes 2 + 9 - 1 = 10.
          vsText = vsText.Substring(0, iFirstKeywordChar) + Keyword + vsText.Substring(iLastKeywordChar);
          iMarker = (iFirstKeywordChar + Keyword.Length) - 1;
        }
      }
      
      #region remove curly brackets ---------------------------------------------------
      
      // Clause removal follows the same space rules as RemoveCurlyBracks2. An unclosed '{{' is
      // logged or reported, ends the removal and leaves the rest of the text as it is.
      while (true) {
        int iBraceStart = vsText.IndexOf(msCURLY_BRACK1, StringComparison.Ordinal);
        if (iBraceStart < 0) {
          break;
        }
        // The closing search starts after the opening marker, so '{{}}' counts as an empty clause.
        int iBraceEnd = vsText.IndexOf(msCURLY_BRACK2, iBraceStart + msCURLY_BRACK1.Length, StringComparison.Ordinal);
        if (iBraceEnd < 0) {
          if (vTestLog != null) {
            vTestLog.AppendLineUI(cToolsLog.nType.Err, viTextID, "",
              Res(9695, "Doppelte{{-}} geschweifte Klammer wird nicht geschlossen!"), false);
            break;
          } else {
            gM.UnexpectedCase("");
            break;
          }
        }
        iBraceEnd += msCURLY_BRACK2.Length; // after '}}'
        
        bool bSpaceBefore = iBraceStart >= 1 && vsText[iBraceStart - 1] == ' ';
        bool bSpaceAfter = iBraceEnd + 1 < vsText.Length && vsText[iBraceEnd] == ' ';
        if (bSpaceBefore && iBraceEnd >= vsText.Length) {
          // replacement is at the end of the string: remove space in front
          iBraceStart--;
        } else if (bSpaceBefore && bSpaceAfter) {
          // remove space in back
          iBraceEnd++;
        } else if (iBraceStart == 0 && bSpaceAfter) {
          // remove space in back
          iBraceEnd++;
        }
        vsText = vsText.Substring(0, iBraceStart) + vsText.Substring(iBraceEnd);
      }

      #endregion remove curly brackets --------------------------------------------------
      
      return vsText;
    }
    
    #region CreateHelp_RemoveCurlyBracks_DEV
    
    /// <summary>
    /// Checked in order, and only the first match is wrapped. The longer entry comes first, so a
    /// value containing it is not wrapped a second time by the shorter entry it contains.
    /// </summary>
    private readonly String[] msCREATE_HELP_BRANDS_IN_ITALICS_DEV = new string[] { "in mind pro", "in mind" };
    
    #endregion
    
    /// <summary>
    /// Replaces the <see cref="cUI"/> keywords with the current icons of the training window
    /// and removes "{{" "}}" clauses by taking out the text inbetween.
    /// </summary>
    private String RemoveCurlyBracks(String vsText, cToolsLog vTestLog = null, 
                                     int viTextID = -1, bool vbCalcKeywordsUsed = false) {
      // Expands each keyword in vsText and then removes '{{...}}' clauses. Keywords come from the
      // static default table when no texts are loaded, and otherwise from msoaKeywords for the
      // current product group. With Tools access and a log, unknown keywords are logged, and when
      // vbCalcKeywordsUsed is set, the ones found are marked as used, which TestKeywords relies
      // on.
      if (string.IsNullOrEmpty(vsText)) {
        return "";
      }
      int iMarker = -1;
      while (true) {
        iMarker = vsText.IndexOf(msKEYWORD_MARKER, iMarker + 1, StringComparison.Ordinal);
        if (iMarker < 0) {
          break;
        }
        if (iMarker == 0) {
          continue;
        }
        if (!Char.IsLetter(vsText[iMarker - 1])) {
          continue;
        }
          
        // get full keyword form
        int iFirstKeywordChar = iMarker;
        int iLastKeywordChar = iMarker;
        for (; iFirstKeywordChar >= 1; iFirstKeywordChar--) {
          if (!cUserInterfaceKeyword.AllowsChar(vsText[iFirstKeywordChar - 1])) {
            break;
          }
        }
        for (; iLastKeywordChar + 1 < vsText.Length; iLastKeywordChar++) {
          if (!cUserInterfaceKeyword.AllowsChar(vsText[iLastKeywordChar + 1])) {
            break;
          }
        }
        iLastKeywordChar++;
        String FullKeyWordForm = vsText.Substring(iFirstKeywordChar,iLastKeywordChar-iFirstKeywordChar);
        
        String KeyWordToSearch = gV.SReplace(FullKeyWordForm, maMNEMONIC.ToString(), "", false);
        
        cUserInterfaceKeyword UIKeyword = null;
        String Keyword = "";
        // With no texts loaded, the built-in default keywords are used, so raw fallback texts
        // still expand.
        if (miNText == 0) {
          UIKeyword = msoaDefaultKeywords.ItemOfSortValue(
               KeyWordToSearch, false);
          if (UIKeyword != null) {
            Keyword = UIKeyword.DefaultValue();
          }
        } else if (msoaKeywords != null) {
          UIKeyword = msoaKeywords.ItemOfSortValue(
               KeyWordToSearch, false);
          if (UIKeyword != null) {
            Keyword = UIKeyword.Value(gM.mAccess.ProductGroup);
          }
        }

        // Logging needs both Tools access and a log. Ordinary resolving passes no log and skips
        // this block.
        if (gM.mAccess.Tools && vTestLog != null) {
          if (UIKeyword == null) {
            if (vsText == "A/A-/A-B/B+/B/B-/B-C/C+/C/C-/C-D/D+/D/D-/D-E/E+/E/E-/F/") {
            } else {
              vTestLog.AppendLineUI(cToolsLog.nType.Err, viTextID, this.UIColName(true),
                                    gV.Tx(Res(8358, "Schlüsselwort '~1' unbekannt! Bitte ergänzen Sie einen Eintrag im Tabellenblatt '~2', Sprache '~3' bzw. korrigieren Sie das Schlüsselwort!"),
                                          new string[] { 
                                          FullKeyWordForm,
                                          "Keywords",
                                          this.UIColName(false)} ),
                                    false);
            }
          } else if (vbCalcKeywordsUsed && miNText > 0) {
            UIKeyword.mbUsed = true;
          }
        }
        // An empty value (an unknown keyword or no table) leaves the keyword text as it is.
        if (!string.IsNullOrEmpty(Keyword)) {
          // replace our mnemonics to the external ones
          int iPrev = FullKeyWordForm.IndexOf(maMNEMONIC);
          int iPost = iPrev + 1;

          if (iPrev >= 0) {
            if (iPrev == 0) {
              Keyword = maMNEMONIC + Keyword; 
            } else if (iPost == FullKeyWordForm.Length) {
              Keyword += maMNEMONIC.ToString(); 
            } else if (gV.StrEndsWithT(Keyword, FullKeyWordForm.Substring(iPost))) {
              iPrev = Keyword.Length - (FullKeyWordForm.Length-iPost);
              Keyword = Keyword.Insert(iPrev, maMNEMONIC.ToString());
            } else {
              char ch = FullKeyWordForm[iPost];
              iPrev = Keyword.ToUpper().IndexOf(Char.ToUpper(ch));
              if (iPrev >= 0) {
                Keyword = Keyword.Insert(iPrev, maMNEMONIC.ToString());
              }
            }
          }
          // As in the help variant, the next search starts just after the inserted value.
          vsText = vsText.Substring(0, iFirstKeywordChar) + Keyword + vsText.Substring(iLastKeywordChar);
          iMarker = (iFirstKeywordChar + Keyword.Length) - 1;
        }
      }
      
      #region remove curly brackets ---------------------------------------------------

      // Without Tools access, an unclosed '{{' simply ends the removal. With Tools access it is
      // first logged, or reported as unexpected.
      while (true) {
        int iBraceStart = vsText.IndexOf(msCURLY_BRACK1, StringComparison.Ordinal);
        if (iBraceStart < 0) {
          break;
        }
        int iBraceEnd = vsText.IndexOf(msCURLY_BRACK2, iBraceStart + msCURLY_BRACK1.Length, StringComparison.Ordinal);
        if (iBraceEnd < 0) {
          if (!gM.mAccess.Tools) {
            break;
          }
          if (vTestLog != null) {
            vTestLog.AppendLineUI(cToolsLog.nType.Err, viTextID, UIColName(true),
                                  Res(8359, "Doppelte{{-}} geschweifte Klammer wird nicht geschlossen!"), false);
            break;
          } else {
            gM.UnexpectedCase("");
            break;
          }
        }
        iBraceEnd += msCURLY_BRACK2.Length; // after '}}'
        
        bool bSpaceBefore = iBraceStart >= 1 && vsText[iBraceStart - 1] == ' ';
        bool bSpaceAfter = iBraceEnd + 1 < vsText.Length && vsText[iBraceEnd] == ' ';
        if (bSpaceBefore && iBraceEnd >= vsText.Length) {
          // replacement is at the end of the string: remove space in front
          iBraceStart--;
        } else if (bSpaceBefore && bSpaceAfter) {
          // remove space in back
          iBraceEnd++;
        } else if (iBraceStart+1 == 1 && bSpaceAfter) {
          // remove space in back
          iBraceEnd++;
        }
        vsText = vsText.Substring(0, iBraceStart) + vsText.Substring(iBraceEnd);
      }

      #endregion remove curly brackets ------------------------------------------------

      return vsText;
    }

    /// <summary>
    /// Removes "{{" "}}" clauses by taking out the text inbetween.
    /// </summary>
    private static String RemoveCurlyBracks2(String vsText) {
      // Removes each '{{...}}' clause with its content, leftmost first, and tidies one adjacent
      // space. A space before a clause that ends the text is removed. When both sides hold spaces,
      // the one after is removed. A clause at the start of the text loses the space that follows
      // it. Example: 'A {{x}} B' has '{{' at 2 and '}}' at 5, so the end becomes 7; both sides
      // hold spaces, so the end moves to 8 and the result is 'A B'.
      while (true) {
        int iBraceStart = vsText.IndexOf(msCURLY_BRACK1, StringComparison.Ordinal);
        if (iBraceStart < 0) {
          break;
        }
        // Clauses do not nest: the first '}}' after an opening marker closes it, so '{{a{{b}}c}}'
        // leaves 'c}}'. An unclosed '{{' stops the loop and stays in the text.
        int iBraceEnd = vsText.IndexOf(msCURLY_BRACK2, iBraceStart + msCURLY_BRACK1.Length, StringComparison.Ordinal);
        if (iBraceEnd < 0) {
          break;
        }
        iBraceEnd += msCURLY_BRACK2.Length; // after '}}'
        
        bool bSpaceBefore = iBraceStart >= 1 && vsText[iBraceStart - 1] == ' ';
        bool bSpaceAfter = iBraceEnd + 1 < vsText.Length && vsText[iBraceEnd] == ' ';
        if (bSpaceBefore && iBraceEnd >= vsText.Length) {
          // replacement is at the end of the string: remove space in front
          iBraceStart--;
        } else if (bSpaceBefore && bSpaceAfter) {
          // remove space in back
          iBraceEnd++;
        } else if (iBraceStart+1 == 1 && bSpaceAfter) {
          // remove space in back
          iBraceEnd++;
        }
        vsText = vsText.Substring(0, iBraceStart) + vsText.Substring(iBraceEnd);
      }
      return vsText;
    }
    
    /// <summary>
    /// Upper-case English name of the language, used for log columns. The formal and informal
    /// add-ons share their base language's name, and the add-on is appended only when
    /// vbIncludeAddOn is set.
    /// </summary>
    internal string UIColName(bool vbIncludeAddOn) {
      if (mIsoLang.AddOn == "-FORMAL" || mIsoLang.AddOn == "-INFORMAL") {
        cIsoLang ColVocIsoLang = new cIsoLang(mIsoLang.Code(false), "");
        return gM.mLangInfos.FirstName(ColVocIsoLang, cLangInfo.nDisplayLang.English, true, null).ToUpper() + (vbIncludeAddOn ? mIsoLang.AddOn : "");
      } else {
        return gM.mLangInfos.FirstName(mIsoLang, cLangInfo.nDisplayLang.English, true, null).ToUpper();          
      }
    }

    #region TranslationTypes
    
    /*  
    Type: loaded at once

    Style form: Name of the style           ("mstrStyleName")
    Learning profile: official name         "mstrName"
    Learning profile: info                  "mstrInfo"
    Tutorship profile: official name        "mstrName"
    Tutorship profile: info                 "mstrInfo"
    Strictness type: name                   "mstrCaption", "mstrShortCaption"
    */
    
    /// <summary>
    /// Translates a given text for the translation type provided.
    /// If no translation is possible, <paramref name="vsText"/> is returned.
    /// </summary>
    public string Translate(string vsText, cUI.nTranslationType veTranslationType) {
      // Each type has a fixed set of source texts. A match is replaced by the numbered UI text,
      // with the source text (which may carry keywords or '{{...}}' notes) as the fallback, and
      // anything else is returned unchanged.
      switch (veTranslationType) {
        case nTranslationType.cTutorStrict_mstrCaption:
          switch (vsText) {
            case "Völlig harmlos":
              return ThisUI.Res(5924, "Völlig harmlos");
            case "Eher nett":
              return ThisUI.Res(5925, "Eher nett");
            case "Mittel":
              return ThisUI.Res(5926, "Mittel");
            case "Anspruchsvoll":
              return ThisUI.Res(5927, "Anspruchsvoll");
            case "Sehr streng":
              return ThisUI.Res(5928, "Sehr streng");
          }
          return vsText;
        case nTranslationType.cSysLearn_mstrName:
          switch (vsText) {
            case "Schnelldurchgang für sicher gelernte Vokabeln":
              return ThisUI.Res(5929, "Schnelldurchgang für sicher gelernte{{-}} V+n{{vocabulary}}");
            case "Schnelldurchgang für mäßig bekannte Vokabeln":
              return ThisUI.Res(5930, "Schnelldurchgang für mäßig bekannte V+n{{vocabulary}}");
            case "Schnelldurchgang für neue/schwierige Vokabeln":
              return ThisUI.Res(5931, "Schnelldurchgang für neue/schwierige V+n{{vocabulary}}");
            case "Normaldurchgang für einprägsame Vokabeln":
              return ThisUI.Res(5932, "Normaldurchgang für einprägsame V+n{{vocabulary}}");
            case "Normaldurchgang für gewöhnliche Vokabeln":
              return ThisUI.Res(5933, "Normaldurchgang für gewöhnliche V+n{{vocabulary}}");
            case "Normaldurchgang für schwierige Vokabeln":
              return ThisUI.Res(5934, "Normaldurchgang für schwierige V+n{{vocabulary}}");
            case "Gründlicher Durchgang für leichtere Vokabeln":
              return ThisUI.Res(5935, "Gründlicher Durchgang für leichtere V+n{{vocabulary}}");
            case "Gründlicher Durchgang für normale Vokabeln":
              return ThisUI.Res(5936, "Gründlicher Durchgang für normale V+n{{vocabulary}}");
            case "Gründlicher Durchgang für schwierigere Vokabeln":
              return ThisUI.Res(5937, "Gründlicher Durchgang für schwierigere V+n{{vocabulary}}");
            case "Durchgang ohne Wiederholungen":
              return ThisUI.Res(5938, "{{Lektions-}}Durchgang ohne Wiederholungen");
          }
          return vsText;
        case nTranslationType.cSysTut_mstrName:
          switch (vsText) {
            case "Sehr kurzes Tutorium für leichte Vokabeln":
              return ThisUI.Res(5939, "Sehr kurzes Tutorium für leichte V+n{{vocabulary}}");
            case "Sehr kurzes Tutorium für mittlere Vokabeln":
              return ThisUI.Res(5940, "Sehr kurzes Tutorium für mittlere V+n{{vocabulary}}");
            case "Sehr kurzes Tutorium für schwierige Vokabeln":
              return ThisUI.Res(5941, "Sehr kurzes Tutorium für schwierige V+n{{vocabulary}}");
            case "Kurzes Tutorium für leichte Vokabeln":
              return ThisUI.Res(5942, "Kurzes Tutorium für leichte V+n{{vocabulary}}");
            case "Kurzes Tutorium für mittlere Vokabeln":
              return ThisUI.Res(5943, "Kurzes Tutorium für mittlere V+n{{vocabulary}}");
            case "Kurzes Tutorium für schwierige Vokabeln":
              return ThisUI.Res(5944, "Kurzes Tutorium für schwierige V+n{{vocabulary}}");
            case "Normales Tutorium für leichte Vokabeln":
              return ThisUI.Res(5945, "Normales Tutorium für leichte V+n{{vocabulary}}");
            case "Normales Tutorium für mittlere Vokabeln":
              return ThisUI.Res(5946, "Normales Tutorium für mittlere V+n{{vocabulary}}");
            case "Normales Tutorium für schwierige Vokabeln":
              return ThisUI.Res(5947, "Normales Tutorium für schwierige V+n{{vocabulary}}");
            case "Gründliches Tutorium für leichte Vokabeln":
              return ThisUI.Res(5948, "Gründliches Tutorium für leichte V+n{{vocabulary}}");
            case "Gründliches Tutorium für mittlere Vokabeln":
              return ThisUI.Res(5949, "Gründliches Tutorium für mittlere V+n{{vocabulary}}");
            case "Gründliches Tutorium für schwierige Vokabeln":
              return ThisUI.Res(5950, "Gründliches Tutorium für schwierige V+n{{vocabulary}}");
            case "Durchgang ohne Wiederholungen":
              return ThisUI.Res(5951, "{{Tutoriums-}}Durchgang ohne Wiederholungen");
          }
          return vsText;
        // Info texts are passed through as they are, and a null text becomes an empty string.
        case nTranslationType.cSysLearn_mstrInfo:
          if (string.IsNullOrEmpty(vsText)) {
            return "";
          } else {
            return vsText;
          }
        case nTranslationType.cSysTut_mstrInfo:
          if (string.IsNullOrEmpty(vsText)) {
            return "";
          } else {
            return vsText;
          }
        case nTranslationType.cSty_mstrStyleName:
          switch (vsText) {
            case "Standard":
              return ThisUI.Res(5952, "Standard{{-Schriftstil}}");
            case "Arial fett":
              return ThisUI.Res(5953, "Arial fett");
            case "Arial kursiv":
              return ThisUI.Res(5954, "Arial kursiv");
            case "Arial unterstrichen":
              return ThisUI.Res(5955, "Arial unterstrichen");
            case "Arial rot":
              return ThisUI.Res(5956, "Arial rot");
            case "Arial blau":
              return ThisUI.Res(5957, "Arial blau");
            case "Arial blau fett":
              return ThisUI.Res(5958, "Arial blau fett");
            case "Arial blau unterstrichen":
              return ThisUI.Res(5959, "Arial blau unterstrichen");
            // For entries with a '* ' prefix, the prefix stays outside the lookup and is added
            // back in front of the translated text.
            case "* Vokabeln":
              return "* " + ThisUI.Res(5960, "V+n{{keywords}}");
            case "* Sätze":
              return "* " + ThisUI.Res(5961, "Sätze");
            case "* Lücken":
              return "* " + ThisUI.Res(5962, "Lücken");
            case "* Vorgegeben":
              return "* " + ThisUI.Res(5963, "Vorgegeben");
            case "* Richtig":
              return "* " + ThisUI.Res(5964, "Richtig");
            case "* Falsch":
              return "* " + ThisUI.Res(5965, "Falsch");
            case "* Info":
              return "* " + ThisUI.Res(5966, "Lernhilfen");
            case "* Rätsel":
              return "* " + ThisUI.Res(5967, "Rätsel");
            case "* Zwischentexte":
              return "* " + ThisUI.Res(5968, "Trenntexte");
            case "* Media-Pfade":
              return "* " + ThisUI.Res(5969, "Media-Verweise");
            case "* Lautschrift":
              return "* " + ThisUI.Res(5970, "Lautschrift");
            case "Standard-Einstellung: Schriftstile für Arial fett, kursiv, unterstrichen, rot und blau. Sätze sind blau und etwas kleiner als Vokabeln.":
              return ThisUI.Res(5984, "Standard-Einstellung: Schriftstile für Arial fett, kursiv, unterstrichen, rot und blau. Sätze sind blau und etwas kleiner als V+n{{keywords}}.");
            case "Arial":
              return ThisUI.Res(5985, "Arial");
            case "Text normal":
              return ThisUI.Res(5986, "Text normal");
            case "Text fett":
              return ThisUI.Res(5987, "Text fett");
            case "Text kursiv":
              return ThisUI.Res(5988, "Text kursiv");
            case "Text unterstrichen":
              return ThisUI.Res(5989, "Text unterstrichen");
            case "Grammatik normal":
              return ThisUI.Res(5990, "Grammatik normal");
            case "Grammatik fett":
              return ThisUI.Res(5991, "Grammatik fett");
            case "Grammatik unterstrichen":
              return ThisUI.Res(5992, "Grammatik unterstrichen");
            case "Text rot":
              return ThisUI.Res(5993, "Text rot");
            case "Text blau":
              return ThisUI.Res(5994, "Text blau");
            case "Text blau fett":
              return ThisUI.Res(5995, "Text blau fett");
            case "Text blau unterstrichen":
              return ThisUI.Res(5996, "Text blau unterstrichen");
          }
          return vsText;
        case nTranslationType.Language:
          switch (vsText) {
            case "Deutsch":
              return ThisUI.Res(5971, "Deutsch");
            case "Englisch":
              return ThisUI.Res(5972, "Englisch");
            case "Französisch":
              return ThisUI.Res(5973, "Französisch");
            case "Italienisch":
              return ThisUI.Res(5974, "Italienisch");
            case "Spanisch":
              return ThisUI.Res(5975, "Spanisch");
            case "Business English":
              return ThisUI.Res(5976, "Business English");
            case "Türkisch":
              return ThisUI.Res(5977, "Türkisch");
            case "Hebräisch":
              return ThisUI.Res(5978, "Hebräisch");
            case "Griechisch":
              return ThisUI.Res(5979, "Griechisch");
            case "Latein":
              return ThisUI.Res(5980, "Latein");
          }
          return vsText;
        case nTranslationType.cWikiRef:
          switch (vsText) {
            case "Das Kopieren urheberrechtlich geschützter Werke ist verboten!":
              return ThisUI.Res(8976, "Das Kopieren urheberrechtlich geschützter Werke ist verboten!");
            case "Mit dem Hochladen dieser Seite versichere ich, dass ich den Beitrag selbst verfasst habe bzw. dass er keine fremden Rechte verletzt, und willige ein, ihn unter der Creative Commons Attribution/Share-Alike Lizenz 3.0 <http://creativecommons.org/licenses/by-sa/3.0/deed.de> und der GNU-Lizenz für freie Dokumentation <http://www.gnu.org/copyleft/fdl.html> zu veröffentlichen. Ich stimme einer Autoren-Nennung mindestens durch URL oder Verweis auf den Artikel zu. Siehe Nutzungsbedingungen <http://wikimediafoundation.org/wiki/Terms_of_Use> für Einzelheiten.":
              return ThisUI.Res(8978, "Mit dem Hochladen dieser Seite versichere ich, dass ich den Beitrag selbst verfasst habe bzw. dass er keine fremden Rechte verletzt, und willige ein, ihn unter der Creative Commons Attribution/Share-Alike Lizenz{{-}} 3.0 <http://creativecommons.org/licenses/by-sa/3.0/deed.de> und der GNU-Lizenz{{-}} für freie Dokumentation <http://www.gnu.org/copyleft/fdl.html> zu veröffentlichen. Ich stimme einer Autoren-Nennung mindestens durch URL oder Verweis auf den Artikel zu. Siehe Nutzungsbedingungen <http://wikimediafoundation.org/wiki/Terms_of_Use> für Einzelheiten.");
            case "Wenn Sie nicht möchten, dass Ihr Beitrag weiterbearbeitet und weiterverbreitet wird, dann laden Sie ihn nicht hoch. Falls Sie den Beitrag oder Teile davon nicht selbst verfasst haben, müssen diese unter Bedingungen verfügbar sein, die den Nutzungsbedingungen entsprechen, bevor Sie den Beitrag hochladen. Sie stimmen zu, notwendigen Lizenzanforderungen zu folgen.":
              return ThisUI.Res(8979, "Wenn Sie nicht möchten, dass Ihr Beitrag weiterbearbeitet und weiterverbreitet wird, dann laden Sie ihn nicht hoch. Falls Sie den Beitrag oder Teile davon nicht selbst verfasst haben, müssen diese unter Bedingungen verfügbar sein, die den Nutzungsbedingungen entsprechen, bevor Sie den Beitrag hochladen. Sie stimmen zu, notwendigen Lizenzanforderungen zu folgen.");
            case "http://de.wikipedia.org/wiki/Wikipedia:Urheberrechte_beachten":
              return ThisUI.Res(8977, "http://de.wikipedia.org/wiki/Wikipedia:Urheberrechte_beachten");
          }
          return vsText;
        // Unknown translation types are reported, and the text is returned as given.
        default:
          gM.UnexpectedCase("");
          return vsText;
      }
    }
    #endregion

    #region Keywords

    /// <summary>
    /// Logs the keywords that are not used by any user interface text.
    /// </summary>
    internal void TestKeywords(cToolsLog vTestLog) {
      // Three steps that must stay in this order: clear every used flag, resolve every text with
      // counting on so that found keywords are flagged, and then report the unused ones in sorted
      // order. Flags are set only under Tools access, because RemoveCurlyBracks requires it.
      if (msoaKeywords == null) {
        return;
      }
      for (int i = 0; i < msoaKeywords.ItemCount; i++) {
        msoaKeywords.ItemAtPosUnsorted(i).mbUsed = false;
      }
      for (int i = 1; i <= miNText; i++) {
        // Resolving runs only for its side effect on the used flags, and the result is discarded.
        RemoveCurlyBracks(msText[i], vTestLog, i, true);
      }
      for (int i = 0; i < msoaKeywords.ItemCount; i++) {
        // Reports in sorted order, while the clearing loop uses unsorted positions. Both loops
        // cover every entry.
        cUserInterfaceKeyword UIKeyword = msoaKeywords.ItemAtPosSorted(i);
        string vsKey = UIKeyword.msKey;
        if (!UIKeyword.mbUsed) {
          // An unused key is reported only when no key exists for its form with a lower-case first
          // letter.
          if (msoaKeywords.ItemOfSortValue(Char.ToLower(vsKey[0]).ToString() + vsKey.Substring(1), false) == null) {
            // One info line per unused keyword, naming the language column and the keyword.
            vTestLog.AppendLineUIKeywords(cToolsLog.nType.Info, "KEYWORD",
              gV.Tx(ThisUI.Res(8360, "Sprache '~1': Schlüsselwort '~2' wird gegenwärtig nicht (mehr) verwendet."),
                    new string[] { UIColName(false), UIKeyword.ToString() }),
              false);
          }
        }
      }
    }

    #region DefaultKeywords

    /// <summary>
    /// Built once by the static initializer. RemoveCurlyBracks falls back to it whenever no UI
    /// texts are loaded.
    /// </summary>
    internal static cSortedArray<string, cUserInterfaceKeyword> msoaDefaultKeywords = InitDefaultKeywords();
    
    private static cSortedArray<string, cUserInterfaceKeyword> InitDefaultKeywords() {
      // Values in this table are read through DefaultValue, which takes no product group, so they
      // are the same for every group.
      cSortedArray<string, cUserInterfaceKeyword> fsoaCkdKeywords = new cSortedArray<string, cUserInterfaceKeyword>(cSortedArrayComparer.Binary);
        
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("S+ordner", "Sprachordner"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("S+ordners", "Sprachordners"), false);
        
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+", "Vokabel"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+n", "Vokabeln"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+auswahl", "Vokabelauswahl"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+datei", "Vokabeldatei"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+dateien", "Vokabeldateien"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+eingabe", "Vokabeleingabe"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+eintrag", "Vokabeleintrag"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+einträge", "Vokabeleinträge"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+einträgen", "Vokabeleinträgen"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+eintrags", "Vokabeleintrags"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+kärtchen", "Vokabelkärtchen"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+kärtchens", "Vokabelkärtchens"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+liste", "Vokabelliste"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+listen", "Vokabellisten"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+tabelle", "Vokabeltabelle"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+tabellen", "Vokabeltabellen"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+test", "Vokabeltest"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+tests", "Vokabeltests"), false);
        
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+trainer", "Vokabeltrainer"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("der+V+trainer", "der Vokabeltrainer"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("Der+V+trainer", "Der Vokabeltrainer"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("des+V+trainers", "des Vokabeltrainers"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("dem+V+trainer", "dem Vokabeltrainer"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("den+V+trainer", "den Vokabeltrainer"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("am+V+trainer", "am Vokabeltrainer"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("im+V+trainer", "im Vokabeltrainer"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("vom+V+trainer", "vom Vokabeltrainer"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("zum+V+trainer", "zum Vokabeltrainer"), false);
      
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+training", "Vokabeltraining"), false);
      fsoaCkdKeywords.Add(new cUserInterfaceKeyword("V+trainings", "Vokabeltrainings"), false);
      return fsoaCkdKeywords;
    }

    #endregion
    
    #endregion
    
    #region LanguageNames

    /// <summary>
    /// Map from code to display name, and from lower-cased display name back to code. Only
    /// ResolveConst fills them. StringDictionary returns null for unknown keys, so LangName and
    /// CodeOfLangName yield null for unregistered entries, and on objects built without
    /// ResolveConst they always return null.
    /// </summary>
    System.Collections.Specialized.StringDictionary mdicLangName = new StringDictionary();
    System.Collections.Specialized.StringDictionary mdicCodeOfLangNameLCase = new StringDictionary();
    
    /// <summary>
    /// StringDictionary.Add throws on a key that is already present. Every code and every resolved
    /// name must therefore be distinct, or ResolveConst throws.
    /// </summary>
    private void AddLang(string vsCode, string vsLangName) {
      mdicLangName.Add(vsCode, vsLangName);
      mdicCodeOfLangNameLCase.Add(vsLangName.ToLower(), vsCode);
    } 
    
    internal string LangName (cIsoLang vIsoLang) {
      return mdicLangName[vIsoLang.Code(false)];
    } 
    
    /// <summary>
    /// Lookup by name ignores case, because names are stored lower-cased.
    /// </summary>
    internal String CodeOfLangName(string vsLangName) {
      return mdicCodeOfLangNameLCase[vsLangName.ToLower()];
    }
    
    /// <summary>
    /// Final decision whether an LM language is shown in the language combo/ListBox or not.
    /// </summary>
    internal bool DisplayLangInCbo(cIsoLang vIsoLang) {
      // Three codes are always hidden. Any other code is shown only when ResolveConst registered
      // it.
      string vsCode = vIsoLang.Code(false);
      if (vsCode == "pap" || vsCode == "srn" || vsCode == "yua") {
        return false;
      } else {
        return mdicLangName.ContainsKey(vsCode);
      }
    }
    
    /// <summary>
    /// Fills the caption fields and registers every language code with its name through Res, which
    /// falls back to the raw texts given here when the UI lacks them.
    /// </summary>
    private void ResolveConst() {
      msDemoFolder = ThisUI.Res(5904, "Demo");
      msIdCaptDot = ThisUI.Res(10419, "Nr.");
      msIdCaptNoDot = ThisUI.Res(10420, "Nr");
      msBaseSortCaptDot = ThisUI.Res(10421, "No.");
      msBaseSortCaptNoDot = ThisUI.Res(10422, "No");

      AddLang("afr", ThisUI.Res(7506, "Afrikaans"));
      AddLang("ara", ThisUI.Res(7507, "Arabisch"));
      AddLang("aze", ThisUI.Res(7508, "Aserbaidschanisch"));
      AddLang("bel", ThisUI.Res(7509, "Belarussisch"));
      AddLang("ben", ThisUI.Res(7510, "Bengali"));
      AddLang("bos", ThisUI.Res(7511, "Bosnisch"));
      AddLang("bul", ThisUI.Res(7512, "Bulgarisch"));
      AddLang("cat", ThisUI.Res(7513, "Katalanisch"));
      AddLang("ces", ThisUI.Res(7514, "Tschechisch"));
      AddLang("cym", ThisUI.Res(7515, "Walisisch"));
      AddLang("dan", ThisUI.Res(7516, "Dänisch"));
      AddLang("deu", ThisUI.Res(7517, "Deutsch"));
      AddLang("div", ThisUI.Res(7518, "Maledivisch"));
      AddLang("ell", ThisUI.Res(7519, "Griechisch"));
      AddLang("eng", ThisUI.Res(7520, "Englisch"));
      AddLang("est", ThisUI.Res(7521, "Estnisch"));
      AddLang("eus", ThisUI.Res(7522, "Baskisch"));
      AddLang("fao", ThisUI.Res(7523, "Färöisch"));
      AddLang("fas", ThisUI.Res(7524, "Farsi"));
      AddLang("fin", ThisUI.Res(7525, "Finnisch"));
      AddLang("fra", ThisUI.Res(7526, "Französisch"));
      AddLang("glg", ThisUI.Res(7527, "Galizisch"));
      AddLang("guj", ThisUI.Res(7528, "Gujarati"));
      AddLang("heb", ThisUI.Res(7529, "Hebräisch"));
      AddLang("hin", ThisUI.Res(7530, "Hindi"));
      AddLang("hrv", ThisUI.Res(7531, "Kroatisch"));
      AddLang("hun", ThisUI.Res(7532, "Ungarisch"));
      AddLang("hye", ThisUI.Res(7533, "Armenisch"));
      AddLang("ind", ThisUI.Res(7534, "Indonesisch"));
      AddLang("isl", ThisUI.Res(7535, "Isländisch"));
      AddLang("ita", ThisUI.Res(7536, "Italienisch"));
      AddLang("jpn", ThisUI.Res(7537, "Japanisch"));
      AddLang("kan", ThisUI.Res(7538, "Kannada"));
      AddLang("kat", ThisUI.Res(7539, "Georgisch"));
      AddLang("kaz", ThisUI.Res(7540, "Kasachisch"));
      AddLang("kir", ThisUI.Res(7541, "Kirgisisch"));
      AddLang("kok", ThisUI.Res(7542, "Konkani"));
      AddLang("kor", ThisUI.Res(7543, "Koreanisch"));
      AddLang("lav", ThisUI.Res(7544, "Lettisch"));
      AddLang("lit", ThisUI.Res(7545, "Litauisch"));
      AddLang("mal", ThisUI.Res(7546, "Malayalam"));
      AddLang("mar", ThisUI.Res(7547, "Marathi"));
      AddLang("mkd", ThisUI.Res(7548, "Mazedonisch"));
      AddLang("mlt", ThisUI.Res(7549, "Maltesisch"));
      AddLang("mon", ThisUI.Res(7550, "Mongolisch"));
      AddLang("mri", ThisUI.Res(7551, "Maori"));
      AddLang("msa", ThisUI.Res(7552, "Malaiisch"));
      AddLang("nld", ThisUI.Res(7553, "Niederländisch"));
      AddLang("nor", ThisUI.Res(7554, "Norwegisch"));
      AddLang("pan", ThisUI.Res(7555, "Punjabi"));
      AddLang("pol", ThisUI.Res(7556, "Polnisch"));
      AddLang("por", ThisUI.Res(7557, "Portugiesisch"));
      AddLang("que", ThisUI.Res(7558, "Quechua"));
      AddLang("ron", ThisUI.Res(7559, "Rumänisch"));
      AddLang("rus", ThisUI.Res(7560, "Russisch"));
      AddLang("san", ThisUI.Res(7561, "Sanskrit"));
      AddLang("slk", ThisUI.Res(7562, "Slowakisch"));
      AddLang("slv", ThisUI.Res(7563, "Slowenisch"));
      AddLang("sma", ThisUI.Res(7564, "Samisch, Süd-"));
      AddLang("sme", ThisUI.Res(7565, "Samisch, Nord-"));
      AddLang("smj", ThisUI.Res(7566, "Samisch, Lule-"));
      AddLang("smn", ThisUI.Res(7567, "Samisch, Inari-"));
      AddLang("sms", ThisUI.Res(7568, "Samisch, Skolt-"));
      AddLang("spa", ThisUI.Res(7569, "Spanisch"));
      AddLang("sqi", ThisUI.Res(7570, "Albanisch"));
      AddLang("srp", ThisUI.Res(7571, "Serbisch"));
      AddLang("swa", ThisUI.Res(7572, "Suaheli"));
      AddLang("swe", ThisUI.Res(7573, "Schwedisch"));
      AddLang("syr", ThisUI.Res(7574, "Syrisch"));
      AddLang("tam", ThisUI.Res(7575, "Tamil"));
      AddLang("tat", ThisUI.Res(7576, "Tatarisch"));
      AddLang("tel", ThisUI.Res(7577, "Telugu"));
      AddLang("tha", ThisUI.Res(7578, "Thai"));
      AddLang("tsn", ThisUI.Res(7579, "Tswana"));
      AddLang("tur", ThisUI.Res(7580, "Türkisch"));
      AddLang("ukr", ThisUI.Res(7581, "Ukrainisch"));
      AddLang("urd", ThisUI.Res(7582, "Urdu"));
      AddLang("uzb", ThisUI.Res(7583, "Usbekisch"));
      AddLang("vie", ThisUI.Res(7584, "Vietnamesisch"));
      AddLang("xho", ThisUI.Res(7585, "Xhosa"));
      AddLang("zho", ThisUI.Res(7586, "Chinesisch"));
      AddLang("zul", ThisUI.Res(7587, "Zulu"));
      AddLang("egy", ThisUI.Res(7588, "Altägyptisch"));
      AddLang("hbo", ThisUI.Res(7589, "Althebräisch"));
      AddLang("grc", ThisUI.Res(7590, "Altgriechisch"));
      AddLang("lat", ThisUI.Res(7591, "Latein"));
      AddLang("ang", ThisUI.Res(7592, "Altenglisch"));
      AddLang("fro", ThisUI.Res(7593, "Altfranzösisch"));
      AddLang("osp", ThisUI.Res(7594, "Altspanisch"));
      AddLang("goh", ThisUI.Res(7595, "Althochdeutsch"));
      AddLang("osx", ThisUI.Res(7596, "Altniederdeutsch"));
      AddLang("arc", ThisUI.Res(7597, "Aramäisch"));
      AddLang("enm", ThisUI.Res(7598, "Mittelenglisch"));
      AddLang("frm", ThisUI.Res(7599, "Mittelfranzösisch"));
      AddLang("gmh", ThisUI.Res(7600, "Mittelhochdeutsch"));
      AddLang("gml", ThisUI.Res(7601, "Mittelniederdeutsch"));
      AddLang("bre", ThisUI.Res(7602, "Bretonisch"));
      AddLang("cos", ThisUI.Res(7603, "Korsisch"));
      AddLang("frp", ThisUI.Res(7605, "Provenzalisch"));
      AddLang("gla", ThisUI.Res(7606, "Gälisch-Schottisch"));
      AddLang("gle", ThisUI.Res(7607, "Irisch"));
      AddLang("lij", ThisUI.Res(7608, "Ligurisch"));
      AddLang("lmo", ThisUI.Res(7609, "Lombardisch"));
      AddLang("ltz", ThisUI.Res(7610, "Luxemburgisch"));
      AddLang("roh", ThisUI.Res(7611, "Rätoromanisch"));
      AddLang("scn", ThisUI.Res(7612, "Sizilianisch"));
      AddLang("sco", ThisUI.Res(7613, "Schottisch{{Sprache}}"));
      AddLang("srd", ThisUI.Res(7614, "Sardisch"));
      AddLang("yid", ThisUI.Res(7615, "Jiddisch"));
      AddLang("bar", ThisUI.Res(7616, "Bairisch"));
      AddLang("frr", ThisUI.Res(7617, "Nordfriesisch"));
      AddLang("frs", ThisUI.Res(7618, "Ostfriesisch"));
      AddLang("fry", ThisUI.Res(7619, "Westfriesisch"));
      AddLang("gsw", ThisUI.Res(7620, "Alemannisch"));
      AddLang("nds", ThisUI.Res(7621, "Niederdeutsch"));
      AddLang("pfl", ThisUI.Res(7622, "Pfälzisch"));
      AddLang("swg", ThisUI.Res(7623, "Schwäbisch"));
      AddLang("sxu", ThisUI.Res(7624, "Obersächsisch"));
      AddLang("szl", ThisUI.Res(7625, "Schlesisch"));
      AddLang("vmf", ThisUI.Res(7626, "Mainfränkisch"));
      AddLang("wep", ThisUI.Res(7627, "Westfälisch"));
      AddLang("arz", ThisUI.Res(7628, "Ägyptisch-Arabisch"));
      AddLang("cmn", ThisUI.Res(7629, "Mandarin"));
      AddLang("epo", ThisUI.Res(7630, "Esperanto"));
      AddLang("haw", ThisUI.Res(7631, "Hawaiisch"));
      AddLang("kur", ThisUI.Res(7632, "Kurdisch"));
      AddLang("kha", ThisUI.Res(7633, "Khasi"));
      AddLang("pap", ThisUI.Res(7634, "Papiamento"));
      AddLang("srn", ThisUI.Res(7635, "Sranan Tongo"));
      AddLang("tgl", ThisUI.Res(7636, "Tagalog"));
      AddLang("tah", ThisUI.Res(7637, "Tahitisch"));
      AddLang("yor", ThisUI.Res(7638, "Yoruba"));
      AddLang("yua", ThisUI.Res(7639, "Yucatán Maya"));
      AddLang("und", ThisUI.Res(7640, "(Unbestimmt)"));
      AddLang("zxx", ThisUI.Res(7641, "(Kein Sprachinhalt)"));
      AddLang("mul", ThisUI.Res(7642, "(Polyglott)"));
    }
    #endregion LanguageNames
    
    #region Messages

    /// <summary>
    /// Text of a particular add type.
    /// </summary>
    internal string AddTypeCaption(gM.nAddType veType) {
      // Unknown add types are reported and get an empty caption.
      switch (veType) {
        case gM.nAddType.Giv:
          return ThisUI.Res(10423, "Vorgabe");
        case gM.nAddType.Rig:
          return ThisUI.Res(5772, "Richtig");
        case gM.nAddType.Wro:
          return ThisUI.Res(5773, "Falsch");
        case gM.nAddType.Inf:
          return ThisUI.Res(5774, "Info{{Lernhilfe}}");
        case gM.nAddType.Puz:
          return ThisUI.Res(5775, "Rätsel");

        default:
          gM.UnexpectedCase("");
          return "";
      }  // switch
    }
    #endregion
    
    #region Menus
    
    /// <summary>
    /// Caption of a training type. An unknown type is reported and gets the general training
    /// caption, whose keyword Res expands.
    /// </summary>
    public string NameOfTrainType(gM.nTT veTT) {
      switch (veTT) {
        case gM.nTT.View:
          return ThisUI.Res(1686, "Ansehen");
        case gM.nTT.Super:
          return ThisUI.Res(1685, "Superlearning");
        case gM.nTT.Train:
          return ThisUI.Res(1684, "Trainieren"); 
        case gM.nTT.Connect:
          return ThisUI.Res(1683, "Zuordnen");
        case gM.nTT.Dictation:
          return ThisUI.Res(1682, "Diktat");
        case gM.nTT.MChoice:
          return ThisUI.Res(1681, "Multiple Choice");
        case gM.nTT.Speak:
          return ThisUI.Res(10424, "Hören und Sprechen");
        case gM.nTT.Memo:
          return ThisUI.Res(1680, "Memo");
        case gM.nTT.Search:
          return ThisUI.Res(1679, "Suchrätsel");
        case gM.nTT.Cross:
          return ThisUI.Res(1678, "Kreuzworträtsel");
        case gM.nTT.Type:
          return ThisUI.Res(1768, "Tipp-Trainer");
        default:
          gM.UnexpectedCase("");
          return ThisUI.Res(1884, "V+training");
      } // switch
    } 
    
    /// <summary>
    /// In the V7 skin, the Train type gets one of two captions depending on its variant. In exam
    /// mode, four types also get a test suffix, on a new line when vbMultiLine is set. Otherwise
    /// the single-argument overload is used unchanged.
    /// </summary>
    public string NameOfTrainType(gM.nTT veTT, gM.nTTVariant veTrainTypeVariant, 
                                  gM.nLearnMode veLearnMode = gM.nLearnMode.None, bool vbMultiLine = false) {
      string vsNameOfTrainType = "";
      if (gM.Skin.V7 && veTT == gM.nTT.Train) {
        vsNameOfTrainType = (
          veTrainTypeVariant == gM.nTTVariant.Train_Written
          ? ThisUI.Res(10425, "Schreiben")
          : ThisUI.Res(10426, "Vokabelkarten")
          );
      } else {
        vsNameOfTrainType = NameOfTrainType(veTT);
      }
      if (gM.Skin.V7 && veLearnMode == gM.nLearnMode.Exam) {
        switch (veTT) {
          case gM.nTT.Train:
          case gM.nTT.Connect:
          case gM.nTT.Dictation:
          case gM.nTT.MChoice:
            vsNameOfTrainType += (vbMultiLine ? "\r\n" : " ") + ThisUI.Res(10427, "(V+test)");
            break;
        }
      }
      return vsNameOfTrainType;
    }

    /// <summary>
    /// Menu captions, with '&amp;' marking the mnemonic. Settings and SettingsOptions depend on the
    /// V7 skin.
    /// </summary>
    public string NameOfMenu(cUI.nMenu veMenu) {
      switch (veMenu) {
        case cUI.nMenu.Settings:
          return gM.Skin.V7 ? ThisUI.Res(10428, "&Anpassen") : ThisUI.Res(1715, "&Einstellungen");
        case cUI.nMenu.SettingsOptions:
          return gM.Skin.V7 ? ThisUI.Res(10234, "Trainings&optionen") : ThisUI.Res(1716, "&Optionen");
        case cUI.nMenu.Unit:
          return ThisUI.Res(417, "Le&ktion");
        case cUI.nMenu.UnitCancel:
          return ThisUI.Res(418, "&Abbrechen");
        default:
          gM.UnexpectedCase("");
          return "";
      }
    }
    #endregion Menus
    
    #region Phonetic Transcription (PT)
    /// <summary>
    /// Created on first use by HapiPhon, with this UI passed in. Later calls reuse the same
    /// instance.
    /// </summary>
    internal cHapiPhon mHapiPhon = null;
    
    internal cHapiPhon HapiPhon {
      get {
        if (mHapiPhon == null) {
          mHapiPhon = new cHapiPhon(this);
        }
        return mHapiPhon;
      }
    }
    #endregion Phonetic Transcription (PT)
    #endregion
    #region Keywords

    /// <summary>
    /// Looks the UI up again on every call, using the default UI language and false as the second
    /// argument.
    /// </summary>
    internal static cUI FallbackUI {
      get {
        return gM.UserInterface(gM.mDEFAULT_UI_LANG, false);
      }
    }
    #endregion
    
    #region Messages

    /// <summary>
    /// Builds a warning that a file needs a newer program version: a general message without a
    /// path, or one that names the file. The required version is formatted from viReqVersion and
    /// the installed one from a fixed number. An update hint with cUrl.DeveloperMain filled in is
    /// appended, and the message is shown with the program title.
    /// </summary>
    internal void VersionError(string vsPth, int viReqVersion) {
      string strMsg = null;
      if (string.IsNullOrEmpty(vsPth)) {
        strMsg =
          gV.Tx(Res(8805, "Einige Dateien konnten nicht geöffnet werden, da dazu mindestens Programm-Version ~1 erforderlich ist (gegenwärtig installiert: Version ~2)!"),
                new string[] { 
                cInstallInfo.VersionString(viReqVersion, cInstallInfo.nVersionFormat.VersionSubBuild, 1),
                cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSubBuild, 1)})
          + "";
      } else {
        strMsg =
          gV.Tx(Res(5922, "Fehler{{error}} beim Öffnen der Datei '~1': Zum Öffnen dieser Datei ist mindestens Programm-Version ~2 erforderlich (gegenwärtig installiert: Version ~3)!"), 
                new string[] { 
                vsPth,
                cInstallInfo.VersionString(viReqVersion, cInstallInfo.nVersionFormat.VersionSubBuild, 1),
                cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSubBuild, 1) } )
          + "";
      }
      strMsg = strMsg + " " + gV.Tx(Res(5923, "Ein aktuelles Update erhalten Sie, indem Sie das Menü 'Online / Update suchen und installieren' aufrufen bzw. auf der Internetseite ~1."),
                     new string[] { 
                     cUrl.DeveloperMain});
      MsgBoxWithProgramTitle(strMsg, cOS.MessageBoxButtons.OK,
        cOS.MessageBoxIcon.Warning, cOS.MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// Message boxes with an empty title. This overload always uses a single OK button.
    /// </summary>
    public static cOS.DialogResult MsgBoxNoTitle(String vsPrompt, 
                       cOS.MessageBoxIcon veIcon = cOS.MessageBoxIcon.None) {
      return gM.OS.MsgBox(vsPrompt, "",
        cOS.MessageBoxButtons.OK, veIcon, cOS.MessageBoxDefaultButton.Button1);
    }

    public static cOS.DialogResult MsgBoxNoTitle(String vsPrompt,
                       cOS.MessageBoxButtons veButtons,
                       cOS.MessageBoxIcon veIcon = cOS.MessageBoxIcon.None,
                       cOS.MessageBoxDefaultButton veDefaultButton = cOS.MessageBoxDefaultButton.Button1) {
      return gM.OS.MsgBox(vsPrompt, "",
        veButtons, veIcon, veDefaultButton);
    }

    /// <summary>
    /// Message boxes titled with ProgramTitle. The overloads differ only in which of the buttons,
    /// icon and default button are fixed.
    /// </summary>
    public cOS.DialogResult MsgBoxWithProgramTitle(String vsPrompt, 
                                                   cOS.MessageBoxIcon veIcon) {
      return gM.OS.MsgBox(vsPrompt, ProgramTitle,
        cOS.MessageBoxButtons.OK, veIcon, cOS.MessageBoxDefaultButton.Button1);
    }

    public cOS.DialogResult MsgBoxWithProgramTitle(String vsPrompt, 
                       cOS.MessageBoxButtons veButtons,
                       cOS.MessageBoxDefaultButton veDefaultButton) {
      return gM.OS.MsgBox(vsPrompt, ProgramTitle,
        veButtons, cOS.MessageBoxIcon.None, veDefaultButton);
    }

    public cOS.DialogResult MsgBoxWithProgramTitle(String vsPrompt, 
                       cOS.MessageBoxButtons veButtons = cOS.MessageBoxButtons.OK,
                       cOS.MessageBoxIcon veIcon = cOS.MessageBoxIcon.None,
                       cOS.MessageBoxDefaultButton veDefaultButton = cOS.MessageBoxDefaultButton.Button1) {
      return gM.OS.MsgBox(vsPrompt, ProgramTitle,
          veButtons, veIcon, veDefaultButton);
    }

    /// <summary>
    /// Returns an empty title while the install info or access globals are null, instead of passing
    /// null into ProgramTitle.
    /// </summary>
    private string ProgramTitle {
      get {
        cUI UI = this;
        if (gM.mInstallInfo == null
            || gM.mAccess == null
            || UI == null)
          return string.Empty;
        return cMonoProblem.FRM_Text(gM.mInstallInfo.ProgramTitle(false, false, gM.mAccess, UI));
      }

    }

    /// <summary>
    /// Converts a sequence of text items separated by "#" to an array
    /// </summary>
    public static string[] ArrayOfItemList(string vsTextSum) {
      // Example: 'a##b#' gives ['a', 'b'], because empty items are dropped. A null argument
      // throws.
      return vsTextSum.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
    }    
    #endregion Messages  
  }
}
