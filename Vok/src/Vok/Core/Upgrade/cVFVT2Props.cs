/*
 * Reads table names, field definitions and a few properties from a VT2 file. It runs an external
 * converter that writes a temporary file, then parses that file through cInput. The internal
 * LoadVT2 prepares the temp path, runs the converter hidden and waits for it. The private overload
 * then reads the output in a fixed order, and the temp file is deleted afterward. Both return 0 on
 * success and -1 on failure.
 */
namespace Vok.Core.Upgrade {
  using System.Collections.Generic;
  using System.Diagnostics;

  internal class cVFVT2Props {

    private const string msTABLE_VOC_VT2 = "Voc";
    private const string msTABLE_STYLE_VT2 = "Style";
    private const string msPROP_FIELD_TYPE = "FieldType";

    internal class cField {
      internal string msName;
      internal gM.nFT meType;
      internal cField(string vsName, gM.nFT veType) {
        msName = vsName; meType = veType;
      }
    }


    private string msPth;
    internal List<string> mTables = new List<string>();
    internal List<cField> mFields = new List<cField>();

    internal int miPropNSty;
    internal int miPropStyAdd1;
    internal string msPropParaFact;
    internal string msPropSeq;


    internal void Dispose_UNUSED() {
      msPth = "";
      mTables.Clear();
      mFields.Clear();
      msPropParaFact = "";
      msPropSeq = "";
    }


    internal int LoadVT2(string vsVFPth, string vsTempPth, cUI vUI) {
      if (!gM.AssertTrue(true)) { return -1; }
      gIO.CreateDiryForPth(vsTempPth);
      // A leftover temp file is deleted first, so the existence check after the run sees only
      // fresh output.
      if (gIO.FileExists(vsTempPth)) { gIO.SecureKill(vsTempPth); }

      Process lProcess = null;
      try {
        lProcess = new Process();
        lProcess.StartInfo.FileName = gM.mInstallInfo.VT2ConverterPth();
        // Both paths are wrapped in quotes so that paths containing spaces reach the converter as
        // single arguments.
        lProcess.StartInfo.Arguments = "\"" + vsVFPth + "\" \"" + vsTempPth + "\"";
        lProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        lProcess.Start();
        lProcess.WaitForExit();
      }
      catch {
        // If starting or waiting fails, the process is killed where possible and -1 is returned.
        if (lProcess != null) { try { lProcess.Kill(); } catch { } }
        return -1;
      }
      finally {
        if (lProcess != null) { lProcess.Dispose(); }
      }
      // A missing output file after the converter exits counts as failure.
      if (!gIO.FileExists(vsTempPth)) { return -1; }

      int igs = LoadVT2(vsTempPth, vUI);
      gIO.SecureKill(vsTempPth);
      return igs;
    } //- LoadVT2().


    private int LoadVT2(string vsPth, cUI vUI) {
      if (!gM.AssertTrue(true)) { return 0; }

      cInput lInput = null;
      try {
        lInput = gM.OS.CreateInput(vsPth);

        // The first integer is read and discarded. The second is the version, and any version
        // above 40143 is refused with a version error.
        lInput.ReadInt();
        int viVersion = lInput.ReadInt();
        if (40143 < viVersion) { vUI.VersionError(vsPth, viVersion); return -1; }

        msPth = lInput.ReadStrAndRestore();

        int n;
        n = lInput.ReadInt();
        // A count precedes each list. Each field is a name followed by an integer type, which
        // CalcFieldType maps.
        mTables = new List<string>(n);
        for (int i = 0; i < n; i++) {
          mTables.Add(lInput.ReadStrWithoutRestore());
        }
        n = lInput.ReadInt();
        mFields.Clear();
        for (int i = 0; i < n; i++) {
          string lsFieldName = lInput.ReadStrAndRestore();
          int viFieldType = lInput.ReadInt();
          gM.nFT eFieldType = CalcFieldType(viFieldType);
          mFields.Add(new cField(lsFieldName, eFieldType));
        }

        //==============================================
        //- Properties:

        miPropNSty = lInput.ReadInt();
        miPropStyAdd1 = lInput.ReadInt();
        msPropParaFact = lInput.ReadStrAndRestore();
        msPropSeq = lInput.ReadStrAndRestore();

        cInput.Close(lInput);
        return 0;
      }
      catch {
        cInput.Close(lInput);
        return -1;
      }
    } //- LoadVT2().


    /// <summary>
    /// Maps VocEntry1 and VocEntry2 to VocCapt1 and VocCapt2 and returns every other value as cast.
    /// </summary>
    internal gM.nFT CalcFieldType(int viFieldType) {
      gM.nFT eFieldType = gM.nFT.Unknown;
      try {
        eFieldType = (gM.nFT)viFieldType;
        switch (eFieldType) {
          case gM.nFT.OLD_VocEntry:
            //- No change.
            eFieldType = gM.nFT.OLD_VocEntry;
            break;
          case gM.nFT.VocEntry1:
            eFieldType = gM.nFT.VocCapt1;
            break;
          case gM.nFT.VocEntry2:
            eFieldType = gM.nFT.VocCapt2;
            break;
          default:
            break;
        }
      }
      catch {
        eFieldType = gM.nFT.Unknown;
      }
      return eFieldType;
    } //- CalcFieldType().


  } //- cVFVT2Props.
} //- Vok.Core.Upgrade.
