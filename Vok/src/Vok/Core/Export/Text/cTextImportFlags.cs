using System;
using System.Collections.Generic;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Export.Text {
  /// <summary>
  /// State of one text import run: the dates given to new entries, which learning results occurred
  /// in the layout, the counts of read entries and twins, and the hashes of the entries in the file
  /// for finding twins.</summary>
  class cTextImportFlags {

    internal DateTime DateCreated { get; private set; }
    internal DateTime DateChanged { get; private set; }
    internal DateTime DateLearned { get; private set; }

    internal bool mbTransferValue;
    internal bool mbTransferFirstLearned;
    internal bool mbTransferLastLearned;
    internal bool mbTransferUnits;
    internal bool mbTransferBook;

    internal int miReadCount;
    internal int miTwinCount;

    private bool mbAvoidTwins;
    private Dictionary<long, int> mIDOfHash = new Dictionary<long, int>();

    internal cTextImportFlags(bool vbAvoidTwins, cVF vVF) {
      DateTime tNow = DateTime.Now;
      DateCreated = tNow;
      DateChanged = tNow;
      DateLearned = tNow;
      mbAvoidTwins = vbAvoidTwins;
      if (mbAvoidTwins) {
        foreach (cVoc xVoc in vVF.Vocs)
          mIDOfHash[xVoc.Hash] = xVoc.ID;
      }
    }

    internal bool AnyTransfer() {
      return mbTransferValue || mbTransferFirstLearned || mbTransferLastLearned || mbTransferUnits;
    }

    /// <summary>
    /// Copies the learning results that occurred in the layout.</summary>
    internal void TransferTrainResults(cTrainResult vSource, cTrainResult vDest) {
      if (mbTransferValue) vDest.Value = vSource.Value;
      if (mbTransferFirstLearned) vDest.FirstLearned = vSource.FirstLearned;
      if (mbTransferLastLearned) vDest.LastLearned = vSource.LastLearned;
      if (mbTransferUnits) vDest.UnitCount = vSource.UnitCount;
    }

    /// <summary>
    /// An entry is a twin when twins are to be avoided and an entry with the same texts is in the
    /// file already or was imported before.</summary>
    internal cTextImport.cTwinCheckResult EntryIsTwin(cVF vVF, string vsVEntry1, string vsVEntry2) {
      long lHash = cVoc.TestHash(vsVEntry1, vsVEntry2);
      if (mbAvoidTwins && mIDOfHash.ContainsKey(lHash))
        return new cTextImport.cTwinCheckResult(true);
      return new cTextImport.cTwinCheckResult(false, lHash);
    }

    internal void AddHash(long vlHash, int viVocID) {
      mIDOfHash[vlHash] = viVocID;
    }
  }
}
