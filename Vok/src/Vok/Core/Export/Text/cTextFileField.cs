using Vok.Core.VF;

namespace Vok.Core.Export.Text {
  /// <summary>
  /// Diese Instanzen enthalten die Felder, die beim Textdatei-Ausgabe-Dialog im Listfeld
  /// 'lboToExport' auswählbar sind und welche beim Import im Listfeld 'lboToImport' auswählbar sind.</summary>
  public class cTextFileField : cVFFieldUI {
    const Vok.Core.VF.cVFFieldUI.nContext meVF_FIELD_UI_CONTEXT = cVFFieldUI.nContext.TextFile;

    internal nBlock meBlock;
    internal string msOverrideCaption;


    internal override string Caption {
      get {
        // Vocabulary entry fields show the language prefix and block name made in their
        // constructor; all other fields use the base caption.
        if (IsVocEntry) {
          return msOverrideCaption;
        } else {
          return base.Caption;
        }
      }
    }

    
    /// <summary>
    /// Von CreateFields verwendet.</summary>
    internal cTextFileField(gM.nFT veFT, cUI vUI)
      : base(veFT, cVFFieldUI.nContext.TextFile, vUI, null) {

      // Category and vocabulary entry types have to use the other constructors, which carry a
      // table name or a block.
      gM.AssertFalse(veFT == gM.nFT.CatRef || veFT == gM.nFT.CatName || veFT == gM.nFT.VocEntry1 || veFT == gM.nFT.VocEntry2);
    }

    /// <summary>
    /// Von CreateFields verwendet.</summary>
    internal cTextFileField(gM.nFT veFT, string vsCatTableName, cUI vUI)
      : base(veFT, vsCatTableName, cVFFieldUI.nContext.TextFile, vUI) {

      gM.AssertTrue(veFT == gM.nFT.CatRef || veFT == gM.nFT.CatName);
    }

    /// <summary>
    /// Von CreateFields verwendet.</summary>
    internal cTextFileField(gM.nFT veFT, nBlock veBlock, cTextFile.nTask veTask, cUI vUI, cVF vVF)
      : base(veFT, cVFFieldUI.nContext.TextFile, vUI, vVF) {

      gM.AssertTrue(veFT == gM.nFT.VocEntry1 || veFT == gM.nFT.VocEntry2);

      meBlock = veBlock;

      // Any type but VocEntry1 is treated as language 2.
      int iL = veFT == gM.nFT.VocEntry1 ? 1 : 2;
      msOverrideCaption = cTextFile.TFieldLangPrefix(iL, vVF) + BlockCaption(veBlock, veTask, vUI);
    }


    private static string BlockCaption(nBlock veBlock, cTextFile.nTask veTask, cUI vUI) {
      switch (veBlock) {

        case nBlock.Wrd:
          return vUI.Res(3400, "Stichwörter");

        case nBlock.Phr1:
          // For import the first sentence is called "Satz", for export "erster Satz", so captions
          // differ between the two tasks.
          if (veTask == cTextFile.nTask.ImportText) {
            return vUI.Res(3401, "Satz");
          } else {
            return vUI.Res(3402, "erster Satz");
          }

        case nBlock.Phr2OrHigher:
          return vUI.Res(3403, "weitere Sätze");

        default:
          gM.UnexpectedCase("");
          return "";
      }

    }


    public override string ToString() {
      return Caption;
    }


    /// <summary> Gibt an, zu welchem Block der Text hinzugefügt wird bzw. zu welchem 
    /// Textabschnitt/Block das Feld gehört.</summary>
    internal enum nBlock {
      None = 0,
      Wrd = 1,
      /// <summary> Was als 'Satz' bezeichnet wird. </summary>
      Phr1 = 2,
      /// <summary> Was als 'weitere Sätze' bzw. 'nächste Sätze'  bezeichnet wird. </summary>
      Phr2OrHigher = 3
    }

  }
}
