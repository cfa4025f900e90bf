using System;
using System.Text;
using Vok.Core.Upgrade;
using Vok.Core.VF;


namespace Vok.Core.Export.Text {
  /// <summary>
  /// The options of the text import: the layout (msCont) and the texts before and after the part
  /// to read, which additions, media and gaps are recognised and how they are marked, which
  /// separators split keywords, lines and numbered meanings, which character styles are taken
  /// over, and whether entries are appended or overwrite the selection. Stored like
  /// cTextExportOpt.</summary>
  public class cTextImportOpt : cOpt {

    public bool mbGapMark, mbShowMed, mbMedMark, mbShowAdd, mbShowAddRig, mbShowAddWro, mbShowAddInf, mbShowAddPuz, mbAddMark, mbOverwrite;
    public bool mbUseSep, mbAvoidTwins;
    public bool mbSepWrdComma, mbSepWrdSemiColon, mbSepWrdSlash, mbSepWrdOther, mbSepParSlash, mbSepParParMark, mbSepParTag, mbSepParOther, mbSepTabMinus, mbSepTabFwd, mbSepTabTag, mbSepTabOther;
    public bool mbSepNum123Dot, mbSepNum123Brack, mbSepNum123Bracks, mbSepNumAbcDot, mbSepNumAbcBrack, mbSepNumAbcBracks, mbSepNumRomanCapDot, mbSepNumRomanCapBrack, mbSepNumRomanCapBracks, mbSepNumRomanSmDot, mbSepNumRomanSmBrack, mbSepNumRomanSmBracks, mbSepNumOther, mbSepNumUsePar, mbSepUseTrim, mbSepUseSrt, mbSepProtectedSpace;

    /// <summary> Styles taken over from formatted text, in cTextFileStyProp.nType order.</summary>
    public bool[] mbStyProp = new bool[cTextFileStyProp.miTYPE_COUNT];

    public int miGapMarkStyle_OLD, miMedStyle, miMedMarkStyle_OLD, miEncoding, miControls;

    public string msFirst, msCont, msLast, msFileDescription, msGapMarkStyle, msMedMarkStyle, msAddMarkStyle;
    public string msSepWrdOther, msSepParOther, msSepTabOther, msSepNumOther;

    /// <summary> The shortcuts of the styles to take over, and of all styles in list order; each a
    /// list separated by tabs.</summary>
    internal string msStyShortcutsChecked, msStyShortcutsOrder;

    /// <summary> Set once the dialog has filled the options.</summary>
    public bool mbInitialized;

    public cTextImportOpt()
      : base(nSepLevel_OLD.L2, 41 + cTextFileStyProp.miTYPE_COUNT, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 13, 0, 0, nLoadPreparation.SetPrefs, gM.nVersion.V3, true) {
      SetPrefs();
    }

    protected override void SetObjects() {
    }

    protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
      mbGapMark = mbX[1];
      mbShowMed = mbX[2];
      mbMedMark = mbX[3];
      mbShowAdd = mbX[4];
      mbShowAddRig = mbX[5];
      mbShowAddWro = mbX[6];
      mbShowAddInf = mbX[7];
      mbShowAddPuz = mbX[8];
      mbAddMark = mbX[9];
      mbOverwrite = mbX[10];
      mbUseSep = mbX[11];
      mbAvoidTwins = mbX[12];
      mbSepWrdComma = mbX[13];
      mbSepWrdSemiColon = mbX[14];
      mbSepWrdSlash = mbX[15];
      mbSepWrdOther = mbX[16];
      mbSepParSlash = mbX[17];
      mbSepParParMark = mbX[18];
      mbSepParTag = mbX[19];
      mbSepParOther = mbX[20];
      mbSepTabMinus = mbX[21];
      mbSepTabFwd = mbX[22];
      mbSepTabTag = mbX[23];
      mbSepTabOther = mbX[24];
      mbSepNum123Dot = mbX[25];
      mbSepNum123Brack = mbX[26];
      mbSepNum123Bracks = mbX[27];
      mbSepNumAbcDot = mbX[28];
      mbSepNumAbcBrack = mbX[29];
      mbSepNumAbcBracks = mbX[30];
      mbSepNumRomanCapDot = mbX[31];
      mbSepNumRomanCapBrack = mbX[32];
      mbSepNumRomanCapBracks = mbX[33];
      mbSepNumRomanSmDot = mbX[34];
      mbSepNumRomanSmBrack = mbX[35];
      mbSepNumRomanSmBracks = mbX[36];
      mbSepNumOther = mbX[37];
      mbSepNumUsePar = mbX[38];
      mbSepUseTrim = mbX[39];
      mbSepUseSrt = mbX[40];
      mbSepProtectedSpace = mbX[41];
      for (int i = 0; i < cTextFileStyProp.miTYPE_COUNT; i++) {
        // mbStyProp is zero-based and sits at 42 + i; adding a named bool would shift these slots
        // and misread stored files.
        mbStyProp[i] = mbX[42 + i];
      }
      // The _OLD ints are read only so UpgradeFrom can convert files older than 40048.
      miGapMarkStyle_OLD = miX[1];
      miMedStyle = miX[2];
      miMedMarkStyle_OLD = miX[3];
      miEncoding = miX[4];
      miControls = miX[5];
      msFirst = msX[1];
      msCont = msX[2];
      msLast = msX[3];
      msFileDescription = msX[4];
      msGapMarkStyle = msX[5];
      msMedMarkStyle = msX[6];
      msAddMarkStyle = msX[7];
      msSepWrdOther = msX[8];
      msSepParOther = msX[9];
      msSepTabOther = msX[10];
      msSepNumOther = msX[11];
      msStyShortcutsChecked = msX[12];
      msStyShortcutsOrder = msX[13];
    }

    protected override void WriteToArrays() {
      ClearArrays();
      mbX[1] = mbGapMark;
      mbX[2] = mbShowMed;
      mbX[3] = mbMedMark;
      mbX[4] = mbShowAdd;
      mbX[5] = mbShowAddRig;
      mbX[6] = mbShowAddWro;
      mbX[7] = mbShowAddInf;
      mbX[8] = mbShowAddPuz;
      mbX[9] = mbAddMark;
      mbX[10] = mbOverwrite;
      mbX[11] = mbUseSep;
      mbX[12] = mbAvoidTwins;
      mbX[13] = mbSepWrdComma;
      mbX[14] = mbSepWrdSemiColon;
      mbX[15] = mbSepWrdSlash;
      mbX[16] = mbSepWrdOther;
      mbX[17] = mbSepParSlash;
      mbX[18] = mbSepParParMark;
      mbX[19] = mbSepParTag;
      mbX[20] = mbSepParOther;
      mbX[21] = mbSepTabMinus;
      mbX[22] = mbSepTabFwd;
      mbX[23] = mbSepTabTag;
      mbX[24] = mbSepTabOther;
      mbX[25] = mbSepNum123Dot;
      mbX[26] = mbSepNum123Brack;
      mbX[27] = mbSepNum123Bracks;
      mbX[28] = mbSepNumAbcDot;
      mbX[29] = mbSepNumAbcBrack;
      mbX[30] = mbSepNumAbcBracks;
      mbX[31] = mbSepNumRomanCapDot;
      mbX[32] = mbSepNumRomanCapBrack;
      mbX[33] = mbSepNumRomanCapBracks;
      mbX[34] = mbSepNumRomanSmDot;
      mbX[35] = mbSepNumRomanSmBrack;
      mbX[36] = mbSepNumRomanSmBracks;
      mbX[37] = mbSepNumOther;
      mbX[38] = mbSepNumUsePar;
      mbX[39] = mbSepUseTrim;
      mbX[40] = mbSepUseSrt;
      mbX[41] = mbSepProtectedSpace;
      for (int i = 0; i < cTextFileStyProp.miTYPE_COUNT; i++) {
        mbX[42 + i] = mbStyProp[i];
      }
      miX[1] = miGapMarkStyle_OLD;
      miX[2] = miMedStyle;
      miX[3] = miMedMarkStyle_OLD;
      miX[4] = miEncoding;
      miX[5] = miControls;
      msX[1] = msFirst;
      msX[2] = msCont;
      msX[3] = msLast;
      msX[4] = msFileDescription;
      msX[5] = msGapMarkStyle;
      msX[6] = msMedMarkStyle;
      msX[7] = msAddMarkStyle;
      msX[8] = msSepWrdOther;
      msX[9] = msSepParOther;
      msX[10] = msSepTabOther;
      msX[11] = msSepNumOther;
      msX[12] = msStyShortcutsChecked;
      msX[13] = msStyShortcutsOrder;
    }

    public override void SetPrefs() {
      mbGapMark = false;
      mbShowMed = false;
      mbMedMark = false;
      mbShowAdd = false;
      mbShowAddRig = false;
      mbShowAddWro = false;
      mbShowAddInf = true;
      mbShowAddPuz = false;
      mbAddMark = true;
      mbOverwrite = false;
      mbUseSep = true;
      mbAvoidTwins = true;
      mbSepWrdComma = true;
      mbSepWrdSemiColon = true;
      mbSepWrdSlash = false;
      mbSepWrdOther = false;
      mbSepParSlash = false;
      mbSepParParMark = true;
      mbSepParTag = false;
      mbSepParOther = false;
      mbSepTabMinus = true;
      mbSepTabFwd = false;
      mbSepTabTag = false;
      mbSepTabOther = false;
      mbSepNum123Dot = true;
      mbSepNum123Brack = true;
      mbSepNum123Bracks = false;
      mbSepNumAbcDot = false;
      mbSepNumAbcBrack = true;
      mbSepNumAbcBracks = false;
      mbSepNumRomanCapDot = false;
      mbSepNumRomanCapBrack = false;
      mbSepNumRomanCapBracks = false;
      mbSepNumRomanSmDot = false;
      mbSepNumRomanSmBrack = false;
      mbSepNumRomanSmBracks = false;
      mbSepNumOther = false;
      mbSepNumUsePar = false;
      mbSepUseTrim = true;
      mbSepUseSrt = false;
      mbSepProtectedSpace = false;
      // Font name, size and colour are not taken over by default, the four text styles are.
      for (int i = 0; i < cTextFileStyProp.miTYPE_COUNT; i++) {
        mbStyProp[i] = true;
      }
      mbStyProp[(int)cTextFileStyProp.nType.FontName] = false;
      mbStyProp[(int)cTextFileStyProp.nType.Size] = false;
      mbStyProp[(int)cTextFileStyProp.nType.Color] = false;

      miGapMarkStyle_OLD = (int)cTextFileOld.nMarkStyle.pointed;
      miMedStyle = (int)cTextFileOld.nMedStyle.italic;
      miMedMarkStyle_OLD = (int)cTextFileOld.nMarkStyle.square;
      miEncoding = 1;
      miControls = 0;

      msFirst = "";
      msCont = "";
      msLast = "";
      msFileDescription = "";
      msGapMarkStyle = "<>";
      msMedMarkStyle = "[]";
      msAddMarkStyle = "()";
      msSepWrdOther = "";
      msSepParOther = "";
      msSepTabOther = "";
      msSepNumOther = "";
      // Null, not an empty list, means no list stored, which gives the default list.
      msStyShortcutsChecked = null;
      msStyShortcutsOrder = null;
    }

    /// <summary> The layout with the language captions of the file, see cTextExportOpt.</summary>
    public string GetContText(cVF vVF) {
      string si = msCont;
      // Languages 1 and 2: the stored form "[[1]:" is shown as "[" with the language prefix of the
      // file, so a stored layout fits any file.
      for (int i = 1; i <= 2; i++) {
        si = gV.SReplace(si, "[[" + gV.DataStr(i) + "]:", "[" + cTextFile.TFieldLangPrefix(i, vVF), false);
      }
      return si;
    }

    public void SetContText(string vsCont, cVF vVF) {
      for (int i = 1; i <= 2; i++) {
        // The inverse of GetContText, so msCont always holds the form without language prefixes.
        vsCont = gV.SReplace(vsCont, "[" + cTextFile.TFieldLangPrefix(i, vVF), "[[" + gV.DataStr(i) + "]:", false);
      }
      msCont = vsCont;
    }

    /// <summary> Null when no style list was stored, which gives the default list.</summary>
    public string[] StyShortcutsChecked { get { return ShortcutsOf(msStyShortcutsChecked); } }

    public string[] StyShortcutsOrder { get { return ShortcutsOf(msStyShortcutsOrder); } }

    /// <summary> The shortcuts stored tab-separated by cTextImportOptStyShortcutsBuilder.</summary>
    private static string[] ShortcutsOf(string vsShortcuts) {
      // Shortcuts cannot contain a tab, since it separates them.
      return vsShortcuts == null ? null : vsShortcuts.Split('\t');
    }

    public void SetStyShortcuts(cTextImportOptStyShortcutsBuilder vBuilder) {
      // With nothing checked this stores an empty list rather than null, which keeps it apart from
      // no list stored.
      msStyShortcutsChecked = vBuilder.Checked;
      msStyShortcutsOrder = vBuilder.Order;
    }

    /// <summary>
    /// A version 2 import file starts like the export file: file version, option count,
    /// description, and the texts before, of and after the layout. The other options keep their
    /// presets.</summary>
    internal int LoadVT2(string vsPth) {
      // A missing file gives -1 like a read error; 0 means loaded.
      if (!gIO.FileExists(vsPth)) {
        return -1;
      }
      // Presets first, so options the file does not hold carry no values from an earlier load.
      SetPrefs();
      cInput In = null;
      int iRetVal;
      try {
        In = gM.OS.CreateInput(vsPth);
        int lFileVersion = In.ReadInt();
        // The option count is read past and not used.
        In.ReadInt();
        msFileDescription = In.ReadStrAndRestore();
        msFirst = In.ReadStrAndRestore();
        msCont = In.ReadStrAndRestore();
        msLast = In.ReadStrAndRestore();
        // The _OLD mark styles are still presets here, so a file before 40048 converts the preset
        // styles.
        UpgradeFrom(lFileVersion);
        iRetVal = 0;
      } catch (Exception e) {
        gM.ErrorMsg(gM.nErrorLevel.High, e, vsPth, "");
        iRetVal = -1;
      } finally {
        // Runs also when opening or reading fails.
        cInput.Close(In);
      }
      return iRetVal;
    }

    protected override void UpgradeFrom(int viFileVersion) {
      // Files before 40048 held mark styles as numbers; these are converted to the string form.
      if (viFileVersion < 40048) {
        msGapMarkStyle = cTextFile.UpgradeMarkStyle(miGapMarkStyle_OLD, msGapMarkStyle);
        msMedMarkStyle = cTextFile.UpgradeMarkStyle(miMedMarkStyle_OLD, msMedMarkStyle);
      }
    }
  }


  /// <summary>
  /// Collects the style shortcuts of the import list in their order, and the checked ones.</summary>
  public class cTextImportOptStyShortcutsBuilder {
    private StringBuilder mOrder = new StringBuilder();
    private StringBuilder mChecked = new StringBuilder();

    public void AddShortcut(string vsShortcut, bool vbChecked) {
      // Every shortcut goes into Order, the checked ones also into Checked, both in the order they
      // are added.
      Append(mOrder, vsShortcut);
      if (vbChecked) {
        Append(mChecked, vsShortcut);
      }
    }

    private static void Append(StringBuilder vsb, string vsShortcut) {
      // The tab goes only between entries: "a" then "b" gives "a\tb", with no leading or trailing
      // tab.
      if (vsb.Length > 0) {
        vsb.Append('\t');
      }
      vsb.Append(vsShortcut);
    }

    internal string Order { get { return mOrder.ToString(); } }

    internal string Checked { get { return mChecked.ToString(); } }
  }

}
