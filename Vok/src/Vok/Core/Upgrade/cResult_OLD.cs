/*
 * Holds one vocabulary entry's old-format training record: filter and book flags, a sort value,
 * learning statistics, and a tutorial box, position and next date. It is filled either from a
 * 12-byte VT2 record by LoadVT2 or from a binary stream by Load. Save writes the fields in the
 * same order Load reads them, so the two methods must change together. Clear resets the record to
 * either the new or the out tutorial sentinels, and the Has/Is properties test against those
 * values.
 */
namespace Vok.Core.Upgrade {
  using System;
  using Training;

  internal class cResult_OLD {

    /// <summary>
    /// These are the box and position sentinels for the new and out tutorial states used by Clear
    /// and LoadVT2. Save writes the box as a single byte, so every box value must fit in 0..255.
    /// </summary>
    private const short mhTUT_BOX_OUT = 254;
    private const short mhTUT_BOX_NEW = 255;
    private const short mhTUT_BOX_SUPPLY = 0;
    private const short mhTUT_BOX_LEARNED = 99;
    private const int miTUT_POS_NEW = -1;
    private const int miTUT_POS_OUT = 0;
    private const float mfTUT_NEXT_DATE_NEW = 0;
    private const float mfTUT_NEXT_DATE_OUT = 0;
    private const float mfTUT_NEXT_DATE_SUPPLY = 0;
    private const float mfTUT_NEXT_DATE_LEARNED = 0;


    //- Filter, book and sort selection.
    internal byte myFilter;
    internal byte myBook;
    internal int miSort;

    //- Train results.
    internal float mfFirstLearned;
    internal float mfLastLearned;
    internal byte myValue;
    internal short mhUnits;
    internal byte myWeightAvg;

    //- Tutorial result.
    internal short mhTutBox;
    internal int miTutPos;
    internal float mfTutNextDate;








    /// <summary>
    /// Returns true if any training statistic is nonzero, so a record just cleared reports false.
    /// </summary>
    internal bool IsTrained { get {
      return (myValue > 0 ||
        mhUnits > 0 ||
        myWeightAvg > 0 ||
        mfFirstLearned > 0 ||
        mfLastLearned > 0);
    } }
    internal bool HasFilterSortBook { get {
      return (myFilter > 0 ||
        myBook > 0 ||
        miSort > 0);
    } }
    /// <summary>
    /// Returns false only while all three tutorial fields equal the new sentinels, as after
    /// Clear(true) or a VT2 record whose position is Int32.MaxValue.
    /// </summary>
    internal bool HasTutResult { get {
      return (mhTutBox != mhTUT_BOX_NEW ||
      miTutPos != miTUT_POS_NEW ||
      mfTutNextDate != mfTUT_NEXT_DATE_NEW);
    } }






    /// <summary>
    /// vbTutPosNew chooses the tutorial state: true gives box 255 and position -1, false gives box
    /// 254 and position 0. The next date is 0 in both cases.
    /// </summary>
    internal void Clear(bool vbTutPosNew) {
      myFilter = 0;
      myBook = 0;
      miSort = 0;
      mfFirstLearned = 0f;
      mfLastLearned = 0f;
      myValue = 0;
      mhUnits = 0;
      myWeightAvg = 0;
      if (vbTutPosNew) {
        mhTutBox = mhTUT_BOX_NEW;
        miTutPos = miTUT_POS_NEW;
        mfTutNextDate = mfTUT_NEXT_DATE_NEW;
      }
      else {
        mhTutBox = mhTUT_BOX_OUT;
        miTutPos = miTUT_POS_OUT;
        mfTutNextDate = mfTUT_NEXT_DATE_OUT;
      }
    }


    internal void ClearTrainResults() {
      mfFirstLearned = 0f;
      mfLastLearned = 0f;
      myValue = 0;
      mhUnits = 0;
      myWeightAvg = 0;
    }


    /// <summary>
    /// Reads one 12-byte record. Byte 0 holds filter (bit 0) and book (bit 1); byte 1 is the value,
    /// byte 2 the units and byte 3 the weight average. Bytes 4-7 and 8-11 are two little-endian
    /// integers.
    /// </summary>
    internal void LoadVT2(cChunkReader vCrd, int viSort) {
      byte[] byData = vCrd.ReadBytes(12);
      int lLastLearned;
      // The high byte is clamped to 0..127 so the assembled value cannot go negative. For example,
      // bytes 4-7 of 10,0,0,0 give 10.
      lLastLearned = gV.MinMaxInt(byData[7], 0, 127);
      lLastLearned = lLastLearned * 256 + byData[6];
      lLastLearned = lLastLearned * 256 + byData[5];
      lLastLearned = lLastLearned * 256 + byData[4];

      int llnTutPos;
      llnTutPos = gV.MinMaxInt(byData[11], 0, 127);
      llnTutPos = llnTutPos * 256 + byData[10];
      llnTutPos = llnTutPos * 256 + byData[9];
      llnTutPos = llnTutPos * 256 + byData[8];

      //- Special stuff in Tutprog:
      int viTutPos = 0;
      short vhTutBox = 0;
      if (llnTutPos == Int32.MaxValue) {
        viTutPos = miTUT_POS_NEW;
        vhTutBox = mhTUT_BOX_NEW;
      }
      else if (llnTutPos == 0) {
        viTutPos = miTUT_POS_OUT;
        vhTutBox = mhTUT_BOX_OUT;
      }
      else {
        // Other values pack the box and position as box*100000000 + position. For example,
        // 300000042 gives box 3 and position 42.
        viTutPos = llnTutPos % 100000000;
        vhTutBox = (short)gV.DivFloor(llnTutPos, 100000000);
        //- Remaining division is the word position in the tutorial.
      }

      myFilter = ((byData[0] & 1) == 0) ? (byte)0 : (byte)1;
      myBook = ((byData[0] & 2) == 0) ? (byte)0 : (byte)1;
      miSort = viSort;
      // The stored value is divided by 8640, so 17280 becomes 2.0. The record holds no
      // first-learned value, so it is set equal to last-learned.
      mfLastLearned = lLastLearned/ 8640f;
      mfFirstLearned = mfLastLearned;
      // A value byte of 128 or more is skipped, which leaves myValue unchanged.
      if (byData[1] < 128) { myValue = byData[1]; }
      mhUnits = byData[2];
      myWeightAvg = byData[3];
      mhTutBox = vhTutBox;
      miTutPos = viTutPos;
      mfTutNextDate = 0; //+ Not present.
    } //- LoadVT2().


    internal void Save(cDataWriter vDwr) {
      vDwr.Write(myFilter);
      vDwr.Write(myBook);
      vDwr.Write(miSort);
      vDwr.Write(mfFirstLearned);
      vDwr.Write(mfLastLearned);
      vDwr.Write(myValue);
      vDwr.Write(mhUnits);
      vDwr.Write(myWeightAvg);
      // The box is narrowed to a byte to match the ReadByte in Load.
      vDwr.Write((byte)mhTutBox);
      vDwr.Write(miTutPos);
      vDwr.Write(mfTutNextDate);
    }


    internal void Load(cDataReader vDrd) {
      myFilter = vDrd.ReadByte();
      myBook = vDrd.ReadByte();
      miSort = vDrd.ReadInt32();
      mfFirstLearned = vDrd.ReadSingle();
      mfLastLearned = vDrd.ReadSingle();
      myValue = vDrd.ReadByte();
      mhUnits = vDrd.ReadInt16();
      myWeightAvg = vDrd.ReadByte();
      mhTutBox = vDrd.ReadByte();
      miTutPos = vDrd.ReadInt32();
      // Files older than miREQ_VERSION lack the next-date single, so it defaults to 0 instead of
      // being read.
      if (vDrd.FileVersion < cResults_OLD.miREQ_VERSION) {
        mfTutNextDate = 0; //+ Not present.
      }
      else {
        mfTutNextDate = vDrd.ReadSingle();
      }
    } //- Load().

  } //- cResult_OLD.
} //- Vok.Core.Upgrade.
