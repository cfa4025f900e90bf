using System;
using Vok.Core.Upgrade;
using Vok.Core.VF;


namespace Vok.Core.Export.Text {
  /// <summary>
  /// Diese Klasse enthält die seit Vokabeltrainer V3 verwendeten Dialogoptionen für die Textdatei-Ausgabe
  /// wie z.B. Unterdrückung von Nummer, Gruppenwechsel etc. sowie den Namen der letzten Vorlagedatei.
  /// 
  /// Diese Einstellungen werden beim Starten des Dialogs 'VTxt Textdatei-Ausgabe' eingelesen und beim Schließen 
  /// des Dialogs automatisch persistent in der Datei Prefs.VT2 gespeichert.</summary>
  /// 
  public class cTextExportOpt : cOpt {
    /// <summary>
    /// Gibt die standardmäßig angezeigte Zeichenanzahl der Beispielausgabe an.</summary>
    internal const int miPREF_PREVIEW_CHAR = 10000;

    //--- Bool-Optionen #1 bis #10 ---
    public bool mbGapMark;
    public bool mbShowMed;
    public bool mbMedMark;
    public bool mbShowAdd;
    public bool mbShowAddRig;
    public bool mbShowAddWro;
    public bool mbShowAddInf;
    public bool mbAddMark;
    public bool mbGapLen;

    /// <summary> Gibt an, ob der Hinweis auf ausgelassene Felder durch Text hinzugefügt werden soll.</summary>
    public bool mbShowAddPuz;

    //--- Schriftformatierungsoptionen, Bool-Optionen #11 bis #17
    public bool[] mbStyProp = new bool[cTextFileStyProp.miTYPE_COUNT];


    //--- Int-Optionen
    public int miGapMarkStyle_OLD;
    public int miMedStyle;
    public int miMedMarkStyle_OLD;
    public int miNum;
    public int miGapStyle;
    public int miPreviewChar;
    public int miEncoding;
    public int miControls;

    //--- String-Optionen
    public string msFirst;
    public string msCont;
    public string msLast;
    public string msFileDescription;
    public string msGapMarkStyle;
    public string msMedMarkStyle;
    public string msAddMarkStyle;


    /// <summary>
    /// The base arguments declare 17 bool slots, 8 int slots and miTYPE_COUNT further entries; they
    /// must match the highest indices used in ReadFromArrays and WriteToArrays.
    /// </summary>
    public cTextExportOpt()
      : base(nSepLevel_OLD.L2, 17, 0, 0, 8, 0, 0, 0, 0, 0, 0, 0, cTextFileStyProp.miTYPE_COUNT, 0, 0, nLoadPreparation.SetPrefs, gM.nVersion.V3, true) {
      // Defaults are set at once, so a fresh instance is usable before anything is loaded.
      SetPrefs();
    }

    protected override void SetObjects() {
    }


    //=============================================================================================
    // Lesen
    //=============================================================================================
    protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {

      //--- Bool-Optionen 
      mbGapMark = mbX[1];
      mbShowMed = mbX[2];
      mbMedMark = mbX[3];
      mbShowAdd = mbX[4];
      mbShowAddRig = mbX[5];
      mbShowAddWro = mbX[6];
      mbShowAddInf = mbX[7];
      mbGapLen = mbX[8];
      mbAddMark = mbX[9];

      // Slot 10 sits between the base options and the style slots, which begin at 11.
      mbShowAddPuz = mbX[10];
      //--- Schriftformatierungsoptionen, Bool-Optionen #11 bis #17
      for (int i = 0; i < cTextFileStyProp.miTYPE_COUNT; i++) {
        // Style options occupy bool slots 11 to 17, in nType order.
        mbStyProp[i] = mbX[11 + i];
      }

      //--- Int-Optionen 
      miGapMarkStyle_OLD = miX[1];
      miMedStyle = miX[2];
      miMedMarkStyle_OLD = miX[3];
      miNum = miX[4];
      miGapStyle = miX[5];
      miPreviewChar = miX[6];
      miEncoding = miX[7];
      miControls = miX[8];

      //--- String-Optionen 
      msFirst = msX[1];
      msCont = msX[2];
      msLast = msX[3];
      msFileDescription = msX[4];
      msGapMarkStyle = msX[5];
      msMedMarkStyle = msX[6];
      msAddMarkStyle = msX[7];

    }




    //=============================================================================================
    // Schreiben
    //=============================================================================================
    protected override void WriteToArrays() {
      // Clears the arrays first, so slots not assigned below are never saved with stale values.
      ClearArrays();

      //--- Bool-Optionen 
      mbX[1] = mbGapMark;
      mbX[2] = mbShowMed;
      mbX[3] = mbMedMark;
      mbX[4] = mbShowAdd;
      mbX[5] = mbShowAddRig;
      mbX[6] = mbShowAddWro;
      mbX[7] = mbShowAddInf;
      // mbGapLen goes to slot 8 and mbAddMark to slot 9, the reverse of their declaration order,
      // the same as in ReadFromArrays.
      mbX[8] = mbGapLen;
      mbX[9] = mbAddMark;

      mbX[10] = mbShowAddPuz;

      //--- Schriftformatierungsoptionen, Bool-Optionen #11 bis #17
      for (int i = 0; i < cTextFileStyProp.miTYPE_COUNT; i++) {
        mbX[11 + i] = mbStyProp[i];
      }

      //--- Int-Optionen 
      miX[1] = miGapMarkStyle_OLD;
      miX[2] = miMedStyle;
      miX[3] = miMedMarkStyle_OLD;
      miX[4] = miNum;
      miX[5] = miGapStyle;
      miX[6] = miPreviewChar;
      miX[7] = miEncoding;

      miX[8] = miControls;

      //--- String-Optionen 
      msX[1] = msFirst;
      msX[2] = msCont;
      msX[3] = msLast;
      msX[4] = msFileDescription;
      msX[5] = msGapMarkStyle;
      msX[6] = msMedMarkStyle;
      msX[7] = msAddMarkStyle;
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
      mbGapLen = false;
      // All seven font styles are enabled by default, indices 0 to 6 in nType order.
      mbStyProp[0] = true;
      mbStyProp[1] = true;
      mbStyProp[2] = true;
      mbStyProp[3] = true;
      mbStyProp[4] = true;
      mbStyProp[5] = true;
      mbStyProp[6] = true;

      // The old numeric styles are still set, so an upgrade from older files can turn them into
      // mark texts.
      miGapMarkStyle_OLD = (int)cTextFileOld.nMarkStyle.pointed;
      miMedStyle = (int)cTextFileOld.nMedStyle.italic;
      miMedMarkStyle_OLD = (int)cTextFileOld.nMarkStyle.square;
      miNum = 1;
      miGapStyle = 0;
      // The preview shows 10000 characters by default.
      miPreviewChar = miPREF_PREVIEW_CHAR;
      miEncoding = 1;
      miControls = 0;

      msFirst = "";
      msCont = "";
      msLast = "";
      msFileDescription = "";
      // Mark texts use the short two-character form; GetCboMarkStyleBeginAndEnd splits a
      // two-character text into begin and end characters.
      msGapMarkStyle = "<>";
      msMedMarkStyle = "[]";
      msAddMarkStyle = "()";
    }


    /// <summary> 
    /// Wird von den UI-Klassen cFormTextExport.Initialize() und .SetPreviewText() verwendet.</summary>
    public string GetContText(cVF vVF) {
      // The stored template uses language-neutral tags such as "[[1]:"; they are shown with the
      // current language caption, for example "[English: ". SetContText reverses this.
      string si = msCont;
      for (int i = 1; i <= 2; i++) {
        si = gV.SReplace(si, "[[" + gV.DataStr(i) + "]:", "[" + cTextFile.TFieldLangPrefix(i, vVF), false);
      }
      return si;
    }

    /// <summary> 
    /// Wird von der UI-Klasse cFormTextExport OnFormClosed() verwendet.</summary>
    public void SetContText(string vsCont, cVF vVF) {
      for (int i = 1; i <= 2; i++) {
        // Turns the displayed language captions back into neutral tags, so a template still works
        // after languages are renamed; two languages with the same caption cannot be told apart
        // here.
        vsCont = gV.SReplace(vsCont, "[" + cTextFile.TFieldLangPrefix(i, vVF), "[[" + gV.DataStr(i) + "]:", false);
      }
      msCont = vsCont;
    }



    //=============================================================================================
    // Lesen
    //=============================================================================================
    /// <summary>
    /// Liest in das Optionenobjekt die gespeicherten Textdatei-Ausgabe-Einstellungen der Datei 'PrefsVT2' ein,
    /// soweit sie über Setpref hinausgehende Einstellungen enthält, setzt die in der Datei nicht enthaltenen
    /// Optionen aber auf "Default-Werte".</summary>
    internal int LoadVT2(string vsPth) {
      // The assertion always passes, so this check never returns early.
      if (!gM.AssertTrue(true)) {
        return -1;
      }

      if (!gIO.FileExists(vsPth)) {
        return -1;
      }

      // Zunächst Default-Optionen setzen.
      SetPrefs();

      cInput In = null;
      int iRetVal;

      try {

        In = gM.OS.CreateInput(vsPth);

        // The values must be read in exactly the file's order; the option count is read only to
        // move past it.
        int lFileVersion = In.ReadInt();
        int lOpCount = In.ReadInt();

        msFileDescription = In.ReadStrAndRestore();
        msFirst = In.ReadStrAndRestore();
        msCont = In.ReadStrAndRestore();
        msLast = In.ReadStrAndRestore();
        // Number and preview length are stored as culture-formatted text; unreadable values fall
        // back to 1 and 10000.
        miNum = gV.CultInt(In.ReadStrAndRestore(), 1);
        miGapStyle = In.ReadInt();
        mbGapLen = In.ReadBlnOfSho();
        miPreviewChar = gV.CultInt(In.ReadStrAndRestore(), miPREF_PREVIEW_CHAR);
        mbGapMark = In.ReadBlnOfSho();
        miGapMarkStyle_OLD = In.ReadInt();
        mbShowMed = In.ReadBlnOfSho();
        miMedStyle = In.ReadInt();
        mbMedMark = In.ReadBlnOfSho();
        miMedMarkStyle_OLD = In.ReadInt();
        mbShowAdd = In.ReadBlnOfSho();
        mbShowAddRig = In.ReadBlnOfSho();
        mbShowAddWro = In.ReadBlnOfSho();
        mbShowAddInf = In.ReadBlnOfSho();

        // Upgrade, falls alte Version von VTxt. (LastPref)
        UpgradeFrom(lFileVersion);

        iRetVal = 0;

      } catch (Exception e) {
        gM.ErrorMsg(gM.nErrorLevel.High, e, vsPth, "");
        iRetVal = -1;

      } finally {
        // Closes the input even when an error occurs; it is also called when In is still null
        // because creating it failed.
        cInput.Close(In);
      }
      return iRetVal;
    }


    protected override void UpgradeFrom(int viFileVersion) {
      // Files older than version 40048 hold only style numbers; newer ones already have mark
      // texts, which are kept.
      if (viFileVersion < 40048) {
        // Ältere Dateien enthalten nur die Stilnummern; daraus werden die Markierungstexte gebildet.
        msGapMarkStyle = cTextFile.UpgradeMarkStyle(miGapMarkStyle_OLD, msGapMarkStyle);
        msMedMarkStyle = cTextFile.UpgradeMarkStyle(miMedMarkStyle_OLD, msMedMarkStyle);
      }
    }


    #region Option DEV

    // Damit werden die Optionen direkt gesetzt, ohne daß ein Dialog dazu geöffnet werden muß.

    internal void SetPrefsGruWoSents_DEV() {
      SetPrefs();
      mbGapMark = true;
      miGapMarkStyle_OLD = (int)cTextFileOld.nMarkStyle.square;
      msCont = "[Nr]<TAB>[[1]:Stichwörter]<TAB>[[2]:Stichwörter]<TAB>[[1]:erster Satz]<TAB>[[2]:erster Satz]<TAB>[[1]:weitere Sätze]<TAB>[[2]:weitere Sätze]<ENTER>";
    }

    public void SetPrefsGapGuessing_DEV() {
      SetPrefs();
      msCont = "[Nr]<TAB>[[1]:Stichwörter]<TAB>[[2]:Stichwörter]<ENTER>";
    }

    #endregion Option DEV

  }

}
