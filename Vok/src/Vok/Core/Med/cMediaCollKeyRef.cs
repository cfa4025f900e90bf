/*
 * Reads and writes one fixed-size index record that links a key text to a media reference. It also
 * carries status flags for deletion, bookmarking and checking. The record length and field layout
 * depend on the file version, and EntryBytes and Load must agree on them. The key text is not part
 * of the record: LoadKey reads it separately from a key area, using the stored start and length.
 * Save always writes the current 19-byte layout, whatever version the record was loaded from.
 */
using System;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Med {
  public class cMediaCollKeyRef {
    private const int miENTRY_BYTES = 19; //int = 19 Current; 21: Old ; 13: VERY Old
    private const int miENTRY_BYTES_40101 = 21;
    private const int miENTRY_BYTES_30015 = 13;
    // Status-Byte
    private const byte myBITMASK_STATUS_ACTIVE = 1; // ist aktiv
    private const byte myBITMASK_STATUS_BOOKMARK = 2;
    private const byte myBITMASK_STATUS_CHECKED = 4;

    // Index
    private byte myStatus;
    /// <summary>
    /// Byte offset of the key text, relative to the key area offset that is passed to LoadKey.
    /// </summary>
    internal int mjStart; // position inside Keys-Item
    internal short mhLength;
    internal int mjMedRef;
    public long mlKeyChangedDate;
    // Key / Text
    public string msKey;

    /// <summary>
    /// The status byte stays zero here, so Deleted reads true until a caller clears it.
    /// </summary>
    internal cMediaCollKeyRef() // used for create
    {
      this.mlKeyChangedDate = DateTime.Now.ToBinary();
    }

    internal cMediaCollKeyRef(gM.nVersion veVersion, cBinaryReader vBrd, int viFileVersion, int vjIKeyRef, int viKeyRefOffset) {
      // Seeks straight to record number vjIKeyRef. For example, a file version of at least 40102
      // with index 3 lands at viKeyRefOffset + 57.
      vBrd.BaseStreamPosition = viKeyRefOffset +
        vjIKeyRef * EntryBytes(viFileVersion);
      Load(veVersion, vBrd, viFileVersion);
      // Load leaves the key text unset; it stays empty until LoadKey is called.
      msKey = "";
    }

    public DateTime KeyChangedDate {
      // Records from files below version 30016 carry 0 here, which gives the zero-tick DateTime.
      get { return DateTime.FromBinary(mlKeyChangedDate); }
    }

    /// <summary>
    /// Sizes follow the Load layout: 1+2+4+2+4 = 13 below 30016, the same plus an 8-byte date = 21
    /// below 40102, and 1+4+2+4+8 = 19 from 40102 on.
    /// </summary>
    internal static int EntryBytes(int viFileVersion) {
      if (viFileVersion < 30016)
        return miENTRY_BYTES_30015;
      else if (viFileVersion < 40102)
        return miENTRY_BYTES_40101;
      else
        return miENTRY_BYTES;
    }

    internal void LoadKey(cBinaryReader vBrd, Encoding vencIndexEncoding, 
      int viKeyOffset) {
      // A zero or negative length means no stored key, so no read is done.
      if (mhLength <= 0) {
        msKey = "";
        return;
      }
      vBrd.BaseStreamPosition = viKeyOffset + mjStart;
      msKey = vencIndexEncoding.GetString(vBrd.ReadBytes(mhLength));
    }

    internal void Save(cBinaryWriter vBwr) {
      vBwr.Write(myStatus);
      vBwr.Write(this.mjStart);
      vBwr.Write(this.mhLength);
      // The media reference is stored one higher, so -1 (no reference) is written as 0; Load
      // reverses this.
      vBwr.Write(this.mjMedRef + 1);
      vBwr.Write(this.mlKeyChangedDate);
    }

    private void Load(gM.nVersion veVersion, cBinaryReader vBrd,
      int viFileVersion) {
      myStatus = vBrd.ReadByte();
      // Below 40102 a 2-byte filler follows the status byte and is skipped.
      if (viFileVersion < 40102)
        vBrd.ReadInt16(); // macht das nur noch Performance? int32 ist ja sowieso zweierpotenz. *2
      this.mjStart = vBrd.ReadInt32();
      this.mhLength = vBrd.ReadInt16();
      this.mjMedRef = vBrd.ReadInt32() - 1; // int 0 = -1
      if (viFileVersion < 30016)
        this.mlKeyChangedDate = 0;
      else
        this.mlKeyChangedDate = vBrd.ReadInt64();
    }

    internal void Dispose() {
    }
    public override string ToString() {
      return msKey;
    }

    public bool Deleted {
      // Cleared active bit means deleted; the setter clears it with the mask 254 or sets it back.
      get { return ((this.myStatus & myBITMASK_STATUS_ACTIVE) == 0); }
      set {
        if (value)
          this.myStatus &= (255 - myBITMASK_STATUS_ACTIVE);
        else
          this.myStatus |= myBITMASK_STATUS_ACTIVE;
      }
    }

    public bool Bookmark {
      get { return ((this.myStatus & myBITMASK_STATUS_BOOKMARK) == myBITMASK_STATUS_BOOKMARK); }
      set {
        if (value)
          this.myStatus |= myBITMASK_STATUS_BOOKMARK;
        else
          this.myStatus &= (255 - myBITMASK_STATUS_BOOKMARK);
      }
    }

    public bool Checked {
      get { return ((this.myStatus & myBITMASK_STATUS_CHECKED) == myBITMASK_STATUS_CHECKED); }
      set {
        if (value)
          this.myStatus |= myBITMASK_STATUS_CHECKED;
        else
          this.myStatus &= (255 - myBITMASK_STATUS_CHECKED);
      }
    }

    /// <summary>
    /// Prüft, ob der Text mit einem Großbuchstaben am Anfang und einem Satzende-Zeichen ( . ? ! )
    /// endet.
    /// </summary>
    internal bool TextIsTSent() {
      return TextIsTSent(this.msKey);
    }

    /// <summary>
    /// Leading space, '(', '¡', '¿' and '"' are skipped, and so are trailing space, ')' and '"'.
    /// The first remaining character must not change under ToUpper, so digits also pass. The last
    /// one must be '.', '!' or '?'. "¿Qué tal?" passes; "Wait..." fails on the ellipsis.
    /// </summary>
    internal static bool TextIsTSent(string vsText) {
      if (string.IsNullOrEmpty(vsText)) return false;
      int jFirst = 0;
      for (; jFirst < vsText.Length; jFirst++) {
        char ch = vsText[jFirst];
        if (ch == ' ' || ch == '(' || ch == '¡' ||
            ch == '¿' || ch == '\"') continue;
        break;
      }
      int jLast = vsText.Length - 1;
      for (; jLast >= 0; jLast--) {
        char ch = vsText[jLast];
        if (ch == ' ' || ch == ')' || ch == '\"') continue;
        break;
      }
      // An empty, all-skipped or otherwise inverted range has no sentence to test.
      if (jFirst >= vsText.Length
       || jLast < 0
       || jFirst > jLast) return false;
      if (char.ToUpper(vsText[jFirst]) != vsText[jFirst])
        return false;
      // ist erster Buchstabe ein Großbuchstabe?
      switch (vsText[jLast]) {
      case '.':
        // Prüfen, ob es Auslassungspunkte
        // sind, statt des Satzendepunktes:
        if (jLast >= 2
         && vsText[jLast - 1] == '.'
         && vsText[jLast - 2] == '.')
          return false;
        else
          return true;
      case '!':
      case '?':
        return true;
      default:
        return false;
      }
    }
  }
}
