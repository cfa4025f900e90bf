using System;
using System.Diagnostics;

namespace Vok.Core.Med
{
  public class cMediaCollMedRef
  {
    /// <summary>
    /// Current layout: status 1 + format 2 + begin 4 + length 4 + date 8 + hash 8 = 27 bytes.
    /// </summary>
    private const int miENTRY_BYTES = 27; //int = 27 Current; 25: V60; 13 VERY Old
    private const int miENTRY_BYTES_40101 = 25; //int = 27 Current; 25: V60; 13 VERY Old
    private const int miENTRY_BYTES_30015 = 13; //int = 27 Current; 25: V60; 13 VERY Old
    // Status-Byte:
    private const byte myBITMASK_STATUS_ACTIVE = 1; // ist aktiv
    // Index:
    private byte myStatus;
    private short mhFormatID;
    internal int mjBegin;
    internal int miLength; // We keep length here, because for WAV its needed and should be shown in Col-management
    internal long mlMedFileChangedDate;
    internal long mlMedFileHash; // for Ogg Vorbis med-files

    internal cMediaCollMedRef() { // needs no values to be set
    }

    internal cMediaCollMedRef(gM.nVersion veVersion, cBinaryReader vBrd,
      int viFileVersion, int vjIMedRef, int viMedRefOffset) {
      // Fixed-size records: record n starts at offset + n * EntryBytes.
      vBrd.BaseStreamPosition = viMedRefOffset +
        vjIMedRef * EntryBytes(viFileVersion);
      Load(veVersion, vBrd, viFileVersion);
    }

    // We keep length here, because for WAV its needed and should be shown in Col-management
    internal cMediaCollMedRef(int vjFormatID, int viBegin, int viLength, 
      DateTime vtMedFileChangedDate, long vlMedFileHash) {
      myStatus = myBITMASK_STATUS_ACTIVE;
      // The format is stored plus one so that 0 on disk means no format; FormatID takes the one
      // off again.
      mhFormatID = (short)(vjFormatID + 1);
      mjBegin = viBegin;
      miLength = viLength;
      mlMedFileChangedDate = vtMedFileChangedDate.ToBinary();
      mlMedFileHash = vlMedFileHash;
    }

    internal bool Deleted {
      get { return ((this.myStatus & myBITMASK_STATUS_ACTIVE) == 0); }
      set {
        if (value)
          this.myStatus &= (255 - myBITMASK_STATUS_ACTIVE);
        else
          this.myStatus |= myBITMASK_STATUS_ACTIVE;
      }
    }


    internal static int EntryBytes(int viFileVersion) {
      if (viFileVersion < 30016)
        return miENTRY_BYTES_30015;
      else if (viFileVersion < 40102)
        return miENTRY_BYTES_40101;
      else
        return miENTRY_BYTES;
    }

    internal void Save(cBinaryWriter vBwr) {
      vBwr.Write(myStatus);
      vBwr.Write(this.mhFormatID);
      vBwr.Write(this.mjBegin);
      vBwr.Write(this.miLength);
      // The current layout expects a real change date, never 0.
      Debug.Assert(this.mlMedFileChangedDate!=0);
      vBwr.Write(this.mlMedFileChangedDate);
      vBwr.Write(this.mlMedFileHash);
    }

    private void Load(gM.nVersion veVersion, cBinaryReader vBrd,
      int viFileVersion) {
      // Old layouts carry a 2-byte filler and have no hash; the oldest also have no date.
      if (viFileVersion < 30016) {
        myStatus = vBrd.ReadByte();
        vBrd.ReadInt16(); // macht das nur noch Performance? int32 ist ja sowieso zweierpotenz. *2
        this.mhFormatID = vBrd.ReadInt16();
        this.mjBegin = vBrd.ReadInt32();
        this.miLength = vBrd.ReadInt32();
        this.mlMedFileChangedDate = 0;
        this.mlMedFileHash = 0;
      } else if (viFileVersion < 40102) {
        myStatus = vBrd.ReadByte();
        vBrd.ReadInt16(); // macht das nur noch Performance? int32 ist ja sowieso zweierpotenz. *2
        this.mhFormatID = vBrd.ReadInt16();
        long lBegin = vBrd.ReadInt64();
        // The 40101 layout stored the begin as 64 bits; values above int.MaxValue are reported and
        // leave mjBegin unset.
        if (lBegin <= int.MaxValue)
          this.mjBegin = (int)lBegin;
        else
          gM.UnexpectedCase("");
        this.miLength = vBrd.ReadInt32();
        this.mlMedFileChangedDate = vBrd.ReadInt64();
        this.mlMedFileHash = 0;
      } else {
        myStatus = vBrd.ReadByte();
        this.mhFormatID = vBrd.ReadInt16();
        this.mjBegin = vBrd.ReadInt32();
        this.miLength = vBrd.ReadInt32();
        this.mlMedFileChangedDate = vBrd.ReadInt64();
        this.mlMedFileHash = vBrd.ReadInt64();
      }
    }

    internal int FormatID {
      get { return mhFormatID - 1; }
    }

    internal void Dispose() {
    }

    internal bool IsHashValid {
      // 0 means no hash was stored, which is the case for every file read from a layout before
      // 40102.
      get { return mlMedFileHash!=0; }
    }
  }

}
