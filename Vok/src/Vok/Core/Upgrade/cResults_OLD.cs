/*
 * Keeps a 1-based array of cResult_OLD records indexed by vocabulary ID, tracking both a capacity
 * (miMResult) and an entry count (miNResult). Records come either from a VT2 file of 12-byte
 * chunks or from a versioned binary file. Save writes the count followed by each record.
 * ReDimResult grows the array and resets newly covered entries, so the loaders call it before
 * indexing. mbActive is set once data is loaded, and Save requires it.
 */
namespace Vok.Core.Upgrade {
  using System;
  using Training;
  using VF;

  internal class cResults_OLD {

    /// <summary>
    /// Save writes this version, and cResult_OLD.Load compares against it to decide whether the
    /// next-date field is present.
    /// </summary>
    internal const int miREQ_VERSION = 30011;
    private const cData.nFormat meDATA_FORMAT = cData.nFormat.Binary;


    internal bool mbActive;
    private cResult_OLD[] mResult;
    private int miNResult;
    private int miMResult;








    internal int Count { get {
      return miNResult;
    } }


    /// <summary>
    /// Returns null for any ID outside 1..capacity; slot 0 is never used.
    /// </summary>
    internal cResult_OLD Result(int viVocID) {
      if (viVocID <= 0 || viVocID > miMResult) { return null; }
      else { return mResult[viVocID]; }
    }


    private void Clear(bool vbTutPosNew) {
      for (int viVocID = 1; viVocID <= miMResult; viVocID++) {
        mResult[viVocID].Clear(vbTutPosNew);
      }
    }


    internal void Dispose() {
      mResult = null;
    }


    internal void ClearTrainResults() {
      for (int viVocID = 1; viVocID <= miMResult; viVocID++) {
        mResult[viVocID].ClearTrainResults();
      }
    }





























    /// <summary>
    /// Grows capacity to viNewDim, using an array of length viNewDim+1 for 1-based indexing, and
    /// never shrinks it. It then raises the count to viNewDim and resets the entries above the old
    /// count to the new state. For example, with capacity 5, count 3 and viNewDim 8, slots 6-8 are
    /// created, slots 4-8 are cleared, and the count becomes 8.
    /// </summary>
    internal void ReDimResult(int viNewDim) {
      int i;
      if (miMResult < viNewDim) {
        Array.Resize(ref mResult, viNewDim + 1);
        for (i = miMResult + 1; i <= viNewDim; i++) {
          mResult[i] = new cResult_OLD();
        }
        miMResult = viNewDim;
      }
      if (miNResult < viNewDim) {
        for (i = miNResult + 1; i <= miMResult; i++) {
          mResult[i].Clear(vbTutPosNew: true);
        }
        miNResult = viNewDim;
      }
    } //- ReDimResult().


    internal void ClearFilter() {
      for (int viVocID = 1; viVocID <= miMResult; viVocID++) {
        mResult[viVocID].myFilter = 0;
      }
    }


    /// <summary>
    /// Loads the file when the path names an existing file. Otherwise it sizes to viVocIDMax, puts
    /// every entry in the out state and saves at once. If the loaded file holds fewer entries than
    /// viVocIDMax, the extra IDs are reset to the new state.
    /// </summary>
    internal void LoadOrCreate_UNUSED(gM.nVersion veVersion, string vsPth, int viVocIDMax, cUI vUI) {
      if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2) {
        gM.UnexpectedCase(""); return;
      }
      bool bClear;
      bool bSave;

      miNResult = 0;
      bClear = true;
      bSave = false;
      bool vbLoad = gV.StrHasContent(vsPth);
      if (vbLoad) { vbLoad = gIO.FileExists(vsPth); }
      if (vbLoad) { Load(veVersion, vsPth, viVocIDMax, vUI); bClear = false; }
      if (bClear) {
        ReDimResult(viVocIDMax); miNResult = viVocIDMax;
        Clear(vbTutPosNew: false);
        bSave = true;
      }
      else if (viVocIDMax > miNResult) {
        for (int viID = miNResult + 1; viID <= viVocIDMax; viID++) { mResult[viID].Clear(vbTutPosNew: true); }
        miNResult = viVocIDMax;
      }
      mbActive = true;
      if (bSave) { Save(vsPth, null, vUI); }
    } //- LoadOrCreate_UNUSED().


    internal int LoadVT2(string vsPth, int viIVocIDMax = 0) {
      try {
        long llnBytes = gIO.SecureFileSize(vsPth);
        // Estimates capacity as the file size divided by 12, rounded, or viIVocIDMax if that is
        // larger.
        int viNewDim = Math.Max(gV.DivRoundToInt(llnBytes, 12), viIVocIDMax);
        ReDimResult(viNewDim);
        cChunkReader lChunkReader = gM.Data.CreateChunkReader(vsPth);
        miNResult = 0;
        if (!lChunkReader.EndOfStream) {
          // The first 12-byte chunk is skipped. Each later chunk becomes the next record, numbered
          // from 1, and that number is also passed as its sort value.
          lChunkReader.ReadBytes(12);
          while (!lChunkReader.EndOfStream) {
            miNResult++;
            mResult[miNResult].LoadVT2(lChunkReader, miNResult);
          }
        }
        lChunkReader.Close();
        mbActive = true;
        return 0;
      }
      catch (Exception Exc) {
        gM.ErrorMsgDev(Exc, "", "");
        // Any exception is reported and the method returns -1.
        return -1;
      }
    } //- LoadVT2().






    internal int Load(gM.nVersion veVersion, string vsPth, int viIVocIDMax, cUI vUI) {
      int igs = -1;
      if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2) {
        gM.UnexpectedCase(""); return igs;
      }

      cDataReader Drd = null;
      try {
        Drd = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.Binary);
        // On a version error, every record is reset to the new state and -1 is returned.
        if (Drd.VersionError(true, vUI)) { Clear(true); return igs; }
        int viN = Drd.ReadInt32();
        miNResult = viN;
        // The count is set from the file before ReDimResult, so ReDimResult clears only the
        // entries between the file's count and viIVocIDMax.
        ReDimResult(Math.Max(miNResult, viIVocIDMax));
        for (int i = 1; i <= viN; i++) { mResult[i].Load(Drd); }
        mbActive = true;
        igs = 0;
      }
      catch (Exception ex) {
        gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth, "");
      }
      finally {
        cData.SecureClose(Drd);
      }

      return igs;
    } //- Load().


    /// <summary>
    /// Writes to cSecureSave's SavePth. An exception is handed to cSecureSave, and FinishAndDispose
    /// runs in every case after the writer is closed.
    /// </summary>
    internal void Save(string vsPth, cVF vVF, cUI vUI) {
      if (string.IsNullOrEmpty(vsPth)) { return; }
      if (!mbActive) { gM.UnexpectedCase(""); return; }

      cSecureSave lSecureSave = new cSecureSave(vsPth);
      cDataWriter Dwr = null;
      try {
        Dwr = gM.Data.CreateDataWriter(lSecureSave.SavePth, miREQ_VERSION, cData.nFormat.Binary, gM.nVersion.V6);
        Dwr.Write(miNResult);
        int viN = miNResult;
        for (int i = 1; i <= viN; i++) { mResult[i].Save(Dwr); }
      }
      catch (Exception ex) {
        lSecureSave.Exception(ex);
      }
      finally {
        cData.SecureClose(Dwr);
      }
      lSecureSave.FinishAndDispose(vUI, false);
    } //- Save().

  } //- cResults_OLD.
} //- Vok.Core.Upgrade.
