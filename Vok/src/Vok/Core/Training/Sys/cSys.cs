/*
 * Describes one box-based repetition system: a number of boxes and, for each box, the target box
 * and delay for the R case and for the W case, plus a learn-system value and a minimum quotient.
 * Index 0 is the supply, 1 to miNBox are the boxes, and miNBox + 1 stands for learned, so a target
 * above miNBox leaves the boxes. Several readers fill the fields from stored data: binary Load,
 * the VT2 formats, and a '\0' and '/' delimited string. The VT2 readers pass through
 * ConvertToNewFormat to build targets and delays. The remaining methods answer questions about a
 * box: where an entry goes next, with what delay, how many boxes remain, and how captions and
 * names are shown.
 */
using System;
using Vok.Core.Upgrade;
using System.Text;

namespace Vok.Core.Training.Sys
{
  public class cSys
  {
    internal const int miREQ_VERSION = 30000;


    /// <summary>
    /// Caption shown instead of a delay when the target leaves the boxes.
    /// </summary>
    private const string msDELAY_INAPPLICABLE = "---";

    private gM.nSysType meType;

    private string msName;
    private string msInfo;
    /// <summary>
    /// Number of boxes; valid boxes are 1 to miNBox, and because the arrays hold indices 0 to 16,
    /// it can be at most 16.
    /// </summary>
    public int miNBox;
    internal float[] mfRDelay; // Index 0 bis 16 (MaxRepCnt+1)
    internal float[] mfWDelay;
    /// <summary>
    /// Target box for each box in the R and W cases; a value of miNBox + 1 means learned, and
    /// HasRDelay/HasWDelay treat any target above miNBox as having no delay.
    /// </summary>
    internal int[] miRBox;
    internal int[] miWBox;
    internal int[] miLearnSys;
    /// <summary>
    /// Set to zero by Clear and ConvertToNewFormat, and carried through Save, Load and the string
    /// formats.
    /// </summary>
    internal float mfMinNewQuot;

    #region "cSys compatibility"

    /// <summary>
    ///relevant for both gM.nSysType.Learn and gM.nSysType.Tut. 
    /// </summary>
    public int BoxCount
    {
      get
      {
        return miNBox;
      }
    }
    /// <summary>
    /// No range check: viBox must be 0 to 16, or the array access throws.
    /// </summary>
    public int RBox(int viBox)
    {
      return miRBox[viBox];
    }
    public int WBox(int viBox)
    {
      return miWBox[viBox];
    }
    /// <summary>
    /// True while the R target is still a box (at most miNBox); a target past the last box goes to
    /// learned and has no delay to show.
    /// </summary>
    public bool HasRDelay(int viBox)
    {
      return miRBox[viBox] <= miNBox;
    }
    public bool HasWDelay(int viBox)
    {
      return miWBox[viBox] <= miNBox;
    }

    public int LearnSys(int viBox)
    {
      return miLearnSys[viBox];
    }

    #endregion "cSys compatibility"
    /// <summary>
    /// All five arrays have 17 slots so that index 16 can be used; box data starts at index 1.
    /// </summary>
    internal cSys(gM.nSysType veType)
    {
      meType = veType;
      mfRDelay = new float[17];
      mfWDelay = new float[17];
      miRBox = new int[17];
      miWBox = new int[17];
      miLearnSys = new int[17];
    }
    
    public gM.nSysType Type
    {
      get
      {
        return meType;
      }
    }

    /// <summary>
    /// Resets every field except the type, so readers can call it first and leave boxes beyond the
    /// loaded count at zero.
    /// </summary>
    internal void Clear()
    {
      msName = "";
      msInfo = "";
      miNBox = 0;
      for (int li = 0; li <= 16; li++)
      {
        mfRDelay[li] = 0f;
        mfWDelay[li] = 0f;
        miRBox[li] = 0;
        miWBox[li] = 0;
        miLearnSys[li] = 0;
      }
      mfMinNewQuot = 0;
    }
   
    /// <summary>
    /// Copies all 17 slots, not just the used boxes, so unused entries match as well.
    /// </summary>
    internal void CopyFrom(cSys vSource)
    {
      int li;
      meType = vSource.meType;
      msName = vSource.msName;
      msInfo = vSource.msInfo;
      miNBox = vSource.miNBox;
      mfMinNewQuot = vSource.mfMinNewQuot;
      for (li = 0; li <= 16; li++)
      {
        mfRDelay[li] = vSource.mfRDelay[li];
        mfWDelay[li] = vSource.mfWDelay[li];
        miRBox[li] = vSource.miRBox[li];
        miWBox[li] = vSource.miWBox[li];
        miLearnSys[li] = vSource.miLearnSys[li];
      }
    }

    /// <summary>
    /// Copies only the delays of boxes 1 to the source's count; a different box count is reported
    /// but the copy still runs, and targets and learn-system values stay unchanged.
    /// </summary>
    internal void CopyDelay(cSys vSource)
    {
      int li;

      if (miNBox != vSource.miNBox)
        gM.UnexpectedCase();

      for (li = 1; li <= vSource.miNBox; li++)
      {
        mfRDelay[li] = vSource.mfRDelay[li];
        mfWDelay[li] = vSource.mfWDelay[li];
      }
    }
    /// <summary>
    /// Compares box count, minimum quotient and, for indices 0 to miNBox, delays, targets and
    /// learn-system values. Name and info are ignored, and floats are compared exactly.
    /// </summary>
    internal bool IsSimilarTo(cSys vSource)
    {
      int li;
      bool lbRes;

      if (miNBox != vSource.miNBox)
      {
        return false;
      }
      if (mfMinNewQuot != vSource.mfMinNewQuot)
      {
        return false;
      }

      lbRes = true;
      for (li = 0; li <= miNBox; li++)
      {
        if (mfRDelay[li] != vSource.mfRDelay[li] || mfWDelay[li] != vSource.mfWDelay[li])
        {
          lbRes = false;
          break;
        }
        if (miRBox[li] != vSource.miRBox[li] || miWBox[li] != vSource.miWBox[li])
        {
          lbRes = false;
          break;
        }
        if (miLearnSys[li] != vSource.miLearnSys[li])
        {
          lbRes = false;
          break;
        }
      }

      return lbRes;
    }

    /// <summary>
    /// Reads the VT2 layout: name, info, box count, then always 8 pairs of delay and learn-system
    /// value whatever the count. It then rebuilds targets with ConvertToNewFormat, treating Tut
    /// delays as old quotients.
    /// </summary>
    internal void LoadVT2(cInput vInput, gM.nSysType veSysType)
    {

      int li;
      if (!gM.AssertTrue(true))
        return;

      Clear();

      msName = vInput.ReadStrAndRestore();
      msInfo = vInput.ReadStrAndRestore();
      miNBox = vInput.ReadInt();
      for (li = 1; li <= 8; li++)
      {
        mfRDelay[li] = vInput.ReadSng();
        miLearnSys[li] = vInput.ReadInt();
      }
      ConvertToNewFormat(veSysType, true);
    }

    /// <summary>
    /// The unit variant has no name, info or learn-system values: only the count and one delay per
    /// box, converted without the Tut quotient rewrite.
    /// </summary>
    internal void LoadVT2Unit(gM.nSysType veSysType, cInput vInput)
    {
      int li;
      if (!gM.AssertTrue(true))
        return;

      Clear();

      miNBox = vInput.ReadInt();
      for (li = 1; li <= miNBox; li++)
      {
        mfRDelay[li] = vInput.ReadSng();
      }
      ConvertToNewFormat(veSysType, false);
    }



    /// <summary>
    /// Binary layout: name, info and count, then for each box the R delay, W delay, R target, W
    /// target and learn-system value, then the minimum quotient. Load reads the same order, so both
    /// must change together.
    /// </summary>
    internal void Save(cDataWriter vDwr)
    {
      int li;

      vDwr.Write(msName);
      vDwr.Write(msInfo);
      vDwr.Write(miNBox);
      for (li = 1; li <= miNBox; li++)
      {
        vDwr.Write(mfRDelay[li]);
        vDwr.Write(mfWDelay[li]);
        vDwr.Write(miRBox[li]);
        vDwr.Write(miWBox[li]);
        vDwr.Write(miLearnSys[li]);
      }
      vDwr.Write(mfMinNewQuot);
    }

    /// <summary>
    /// Clear runs first so that boxes above the stored count keep zero.
    /// </summary>
    internal void Load(cDataReader vDrd)
    {
      int li;

      Clear();
      msName = vDrd.ReadString();
      msInfo = vDrd.ReadString();
      miNBox = vDrd.ReadInt32();
      for (li = 1; li <= miNBox; li++)
      {
        mfRDelay[li] = vDrd.ReadSingle();
        mfWDelay[li] = vDrd.ReadSingle();
        miRBox[li] = vDrd.ReadInt32();
        miWBox[li] = vDrd.ReadInt32();
        miLearnSys[li] = vDrd.ReadInt32();
      }

      mfMinNewQuot = vDrd.ReadSingle();
    }

    /// <summary>
    /// Turns a list of one delay per box, held in mfRDelay, into R and W targets and delays. For an
    /// old Tut list, the delays are first matched against known sequences, may be replaced, and are
    /// then divided by 20.
    /// </summary>
    internal void ConvertToNewFormat(gM.nSysType veType, bool vbTutSysQuotOld)
    {
      int li;
      int liNBox;
      float lfTutorDelay;
      

      liNBox = miNBox;
      if (vbTutSysQuotOld && veType == gM.nSysType.Tut)
      {
        // Joins the delays as text with a trailing '/', e.g. 60/90/180/540/, so the whole sequence
        // can be matched in one switch; an unmatched sequence leaves lsQuot empty and the delays
        // untouched.
        var lsSb = new StringBuilder();
        string lsQuot = "";
        for (li = 1; li <= liNBox; li++)
        {
          lsSb.Append(gV.DataStr(mfRDelay[li])).Append('/');
        }
        switch (lsSb.ToString())
        {
          case "60/90/180/540/":
            {
              lsQuot = "60/100/200/600/";
              break;
            }

          case "50/75/150/450/":
            {
              lsQuot = "50/80/160/480/";
              break;
            }

          case "60/90/150/240/400/600/":
            {
              lsQuot = "60/100/160/240/400/600/";
              break;
            }

          case "50/75/120/200/320/500/":
            {
              lsQuot = "50/80/120/200/320/500/";
              break;
            }

          case "40/60/100/150/250/400/":
            {
              lsQuot = "40/60/100/160/240/400/";
              break;
            }

        }
        if (gV.StrHasContent(lsQuot))
        {
          var lSpl = new gV.cSplit(lsQuot, '/');
          for (li = 1; li <= liNBox; li++)
          {
            mfRDelay[li] = lSpl.NextDataSng();
          }
        }
      }

      // Each delay moves to the boxes that lead into its box: with three boxes and delays a, b, c,
      // the result is R delays b, c, 0 and W delays a, a, b. mfRDelay[li] is read before this
      // iteration zeroes it, and the write to li - 1 only touches a slot already read.
      for (li = 1; li <= liNBox; li++)
      {
        lfTutorDelay = mfRDelay[li];
        if (vbTutSysQuotOld && veType == gM.nSysType.Tut)
        {
          // Old Tut values are scaled down by 20; for example, 60 becomes 3.
          lfTutorDelay = lfTutorDelay / 20;
        }

        mfRDelay[li] = 0;
        if (li > 1)
          mfRDelay[li - 1] = lfTutorDelay;
        if (li < liNBox)
          mfWDelay[li + 1] = lfTutorDelay;
        if (li == 1)
          mfWDelay[li] = lfTutorDelay;

      }

      // R moves up one box, so the last box's R target is miNBox + 1 (learned); W moves down one
      // box but never below box 1.
      for (li = 1; li <= liNBox; li++)
      {
        miRBox[li] = li + 1;
        miWBox[li] = Math.Max(li - 1, 1);
      }

      // A single box with no W delay sends the W case to learned too, instead of back to box 1.
      if (liNBox == 1 && mfWDelay[1] == 0f)
      {
        miWBox[1] = liNBox + 1;
      }
      mfMinNewQuot = 0;
    }


    internal float OldFreq_UNUSED(gM.nSysType veSysType, int viIBox)
    {
      float lfRes = default;
      if (viIBox > miNBox)
      {
        lfRes = 0f;
      }
      else if (viIBox != 1)
      {
        lfRes = mfRDelay[viIBox - 1];
      }
      else if (miWBox[viIBox] > miNBox)
      {
        lfRes = 0f;
      }
      else
      {
        lfRes = mfWDelay[viIBox];
      }

      if (veSysType == gM.nSysType.Tut)
      {
        return lfRes * 20;
      }
      else
      {
        return lfRes;
      }
    }

    /// <summary>
    /// Text form: name and info each ended by '\0', then the count, and for each box the R delay, R
    /// target, W delay, W target and learn-system value, each followed by '/', then the minimum
    /// quotient. The per-box order differs from Save; FromStringVT2 reads this order.
    /// </summary>
    internal string ToStringV()
    {
      int li;

      var lsSb = new StringBuilder();

      lsSb.Append(gIO.IOText(msName)).Append('\0');
      lsSb.Append(gIO.IOText(msInfo)).Append('\0');
      lsSb.Append(gV.DataStr(miNBox)).Append('/');

      for (li = 1; li <= miNBox; li++)
      {
        lsSb.Append(gV.DataStr(mfRDelay[li])).Append('/');
        lsSb.Append(gV.DataStr(miRBox[li])).Append('/');
        lsSb.Append(gV.DataStr(mfWDelay[li])).Append('/');
        lsSb.Append(gV.DataStr(miWBox[li])).Append('/');
        lsSb.Append(gV.DataStr(miLearnSys[li])).Append('/');
      }

      lsSb.Append(gV.DataStr(mfMinNewQuot)).Append('/');
      return lsSb.ToString();
    }
    /// <summary>
    /// Parses text in the ToStringV layout, reading the fields in the same sequence.
    /// </summary>
    internal void FromStringVT2(string vsIStr)
    {
      Clear();

      var lBStr = new cBoxedString(vsIStr);
      string lsTemp = gV2.NextStrVT2(lBStr, '\0');
      msName = gIO.IOTextVT2Restore(lsTemp);
      lsTemp = gV2.NextStrVT2(lBStr, '\0');
      msInfo = gIO.IOTextVT2Restore(lsTemp);
      miNBox = gV2.NextValIntVT2(lBStr);

      for (int li = 1; li <= miNBox; li++)
      {
        mfRDelay[li] = gV2.NextValSngVT2(lBStr);
        miRBox[li] = gV2.NextValIntVT2(lBStr);
        mfWDelay[li] = gV2.NextValSngVT2(lBStr);
        miWBox[li] = gV2.NextValIntVT2(lBStr);
        miLearnSys[li] = gV2.NextValIntVT2(lBStr);
      }

      mfMinNewQuot = gV2.NextValSngVT2(lBStr);
    }

    internal void FromStringV_UNUSED(gM.nVersion veVersion, string vsIStr)
    {
      int li;
      gV.cSplit lSplMain;
      gV.cSplit lSplSys;

      if (veVersion is gM.nVersion.V1 or gM.nVersion.V2)
      {
        gM.UnexpectedCase();
        return;
      }

      Clear();

      lSplMain = new gV.cSplit(vsIStr, '/');
      lSplSys = new gV.cSplit(lSplMain.NextStr(), '\0');
      msName = gIO.IOTextRestore(lSplSys.NextStr());
      msInfo = gIO.IOTextRestore(lSplSys.NextStr());
      miNBox = gV.DataInt(lSplSys.LastStr());

      for (li = 1; li <= miNBox; li++)
      {
        mfRDelay[li] = lSplMain.NextDataSng();
        miRBox[li] = lSplMain.NextDataInt();
        mfWDelay[li] = lSplMain.NextDataSng();
        miWBox[li] = lSplMain.NextDataInt();
        miLearnSys[li] = lSplMain.NextDataInt();
      }

      mfMinNewQuot = lSplMain.NextDataSng();
    }

    /// <summary>
    /// Finds the delay for entering box viWBox. It tries, in order: the W delay of the first box
    /// whose W target is viWBox; the box's own W delay, if its W target is still a box; the R delay
    /// of the first box whose R target is viWBox. It returns 10 when none applies.
    /// </summary>
    internal float PassiveWDelay(int viWBox)
    {
      int li;

      for (li = 1; li <= miNBox; li++)
      {
        if (miWBox[li] == viWBox)
          return mfWDelay[li];
      }
      if (miWBox[viWBox] <= miNBox)
        return mfWDelay[viWBox];
      for (li = 1; li <= miNBox; li++)
      {
        if (miRBox[li] == viWBox)
          return mfRDelay[li];
      }
      return 10f; // Sicherheitswert
    }

    /// <summary>
    /// Mirror of PassiveWDelay, with R searched first and W as the fallback.
    /// </summary>
    internal float PassiveRDelay(int viRBox)
    {
      int li;

      for (li = 1; li <= miNBox; li++)
      {
        if (miRBox[li] == viRBox)
          return mfRDelay[li];
      }
      if (miRBox[viRBox] <= miNBox)
        return mfRDelay[viRBox];
      for (li = 1; li <= miNBox; li++)
      {
        if (miWBox[li] == viRBox)
          return mfWDelay[li];
      }
      return 10f; // Sicherheitswert
    }

    /// <summary>
    /// True when the R target is miNBox + 1, the learned slot.
    /// </summary>
    internal bool RBoxLeadsToLearned(int viIBox)
    {
      return RBox(viIBox) == miNBox + 1;
    }

    public float RDelay(int viIBox)
    {
      return mfRDelay[viIBox];
    }
    /// <summary>
    /// With vbThrowBack, the W target is followed down the chain by ThrowBackBox instead of being
    /// taken directly.
    /// </summary>
    internal int WBox(int viIBox, bool vbThrowBack)
    {
      if (vbThrowBack)
      {
        return ThrowBackBox(viIBox);
      }
      else
      {
        return miWBox[viIBox];
      }
    }
    internal bool WBoxLeadsToLearned(int viIBox, bool vbThrowBack)
    {
      return WBox(viIBox, vbThrowBack) == miNBox + 1;
    }

    public float WDelay(int viIBox, bool vbThrowBack)
    {
      if (vbThrowBack)
      {
        return ThrowBackDelay(viIBox);
      }
      else
      {
        return mfWDelay[viIBox];
      }
    }

    internal bool RBoxAndWBoxLeadToLearned(int viIBox, bool vbThrowBack)
    {
      return RBoxLeadsToLearned(viIBox) && WBoxLeadsToLearned(viIBox, vbThrowBack);
    }

    /// <summary>
    /// Counts the boxes still ahead, including this one: with 5 boxes, box 2 gives 4, the supply
    /// (below 1) gives 5, and anything past box 5 gives 0.
    /// </summary>
    internal int RemainingQueries(int viBox)
    {
      if (viBox < 1)
      {
        return miNBox;
      }
      else if (viBox > miNBox)
      {
        return 0;
      }
      else
      {
        return miNBox + 1 - viBox;
      }
    }

    /// <summary>
    /// Follows W targets while each one points to a lower positive box. In the converted layout (W
    /// target li - 1, box 1 to itself), box 4 goes to 3, 2, then 1, and stops because box 1's
    /// target is not lower. The walk always ends because each step lowers the box.
    /// </summary>
    internal int ThrowBackBox(int viIBox)
    {
      int liBox;

      liBox = miWBox[viIBox];
      if (liBox > 0 && liBox <= miNBox)
      {
        while (miWBox[liBox] > 0 && miWBox[liBox] < liBox)
        {
          liBox = miWBox[liBox];
        }
      }

      return liBox;
    }

    /// <summary>
    /// Same walk as ThrowBackBox, returning the W delay of the last box stepped from; for box 4 in
    /// that layout, this is the delay stored at box 2, the hop into box 1.
    /// </summary>
    internal float ThrowBackDelay(int viIBox)
    {
      int liBox;
      float lfRes;

      lfRes = mfWDelay[viIBox];
      liBox = miWBox[viIBox];
      if (liBox > 0 && liBox <= miNBox)
      {
        while (miWBox[liBox] > 0 && miWBox[liBox] < liBox)
        {
          lfRes = mfWDelay[liBox];
          liBox = miWBox[liBox];
        }
      }

      return lfRes;
    }

    /// <summary>
    /// Scales each delay whose target is its own box by vdFactor and clamps the result to 3..1000;
    /// for example, 10 × 0.2 = 2 becomes 3. The W target is taken through WBox, so vbThrowBack
    /// changes which boxes count.
    /// </summary>
    internal void MakeMoreDifficult(int viIBox, bool vbThrowBack, double vdFactor)
    {
      int li;

      for (li = 1; li <= miNBox; li++)
      {
        if (miRBox[li] == li)
        {
          mfRDelay[li] = gV.MinMaxSng((float)(mfRDelay[li] * vdFactor), 3f, 1000f);
        }
        if (WBox(li, vbThrowBack) == li)
        {
          mfWDelay[li] = gV.MinMaxSng((float)(mfWDelay[li] * vdFactor), 3f, 1000f);
        }
      }
    }

    /// <summary>
    /// Same scaling as MakeMoreDifficult; only the factor passed in decides whether delays grow or
    /// shrink.
    /// </summary>
    internal void MakeLessDifficult(int viIBox, bool vbThrowBack, double vdFactor)
    {
      int li;

      for (li = 1; li <= miNBox; li++)
      {
        if (miRBox[li] == li)
        {
          mfRDelay[li] = gV.MinMaxSng((float)(mfRDelay[li] * vdFactor), 3f, 1000f);
        }
        if (WBox(li, vbThrowBack) == li)
        {
          mfWDelay[li] = gV.MinMaxSng((float)(mfWDelay[li] * vdFactor), 3f, 1000f);
        }
      }
    }

    /// <summary>
    /// Clamps a box index: with 5 boxes, 9 becomes 5, or 6 when learned is allowed, and -2 becomes
    /// 1, or 0 when the supply is allowed.
    /// </summary>
    internal int ValidBox(int viIBox, bool vbAllowSupply = false, bool vbAllowLearned = false)
    {
      int liMin = vbAllowSupply ? 0 : 1;
      int liMax = vbAllowLearned ? miNBox + 1 : miNBox;
      return gV.MinMaxInt(viIBox, liMin, liMax);
    }

    public string NameUntranslated
    {
      get
      {
        return msName;
      }
      set
      {
        msName = value;
      }
    }

    /// <summary>
    /// Builds the tooltip from resource 8422 with the translated name, adding the mark tooltip on a
    /// new line only when the mark count is visible.
    /// </summary>
    internal string TutSysToolTip(cUI vUI, cGraphUI vGraphUI)
    {
      string lsTip;
      lsTip = gV.Tx(vUI.Res(8422, "Tutorsystem: ~1."), NameTranslated(vUI));
      if (vGraphUI.VocMarkCountVisible)
      {
        lsTip += "\r\n" + vGraphUI.VocMarkToolTip(vUI);
      }

      return lsTip;
    }

    /// <summary>
    /// Without a UI, the raw name is returned; otherwise the translation type is chosen by system
    /// type.
    /// </summary>
    public string NameTranslated(cUI vUI)
    {
      if (vUI is null)
        return msName;

      return meType == gM.nSysType.Tut ? vUI.Translate(msName, cUI.nTranslationType.cSysTut_mstrName) : vUI.Translate(msName, cUI.nTranslationType.cSysLearn_mstrName);
    }

    public string InfoUntranslated
    {
      get
      {
        return msInfo;
      }
      set
      {
        msInfo = value;
      }
    }

    public string InfoTranslated(cUI vUI)
    {
      if (vUI is null)
        return msInfo;

      return meType == gM.nSysType.Tut ? vUI.Translate(msInfo, cUI.nTranslationType.cSysTut_mstrInfo) : vUI.Translate(msInfo, cUI.nTranslationType.cSysLearn_mstrInfo);
    }

    /// <summary>
    /// One box whose R and W targets are both learned, with zero delays, so every path from box 1
    /// ends in learned.
    /// </summary>
    internal void SetPrefsNoRepetition()
    {
      Clear();
      NameUntranslated = "Durchgang ohne Wiederholungen";
      msInfo = "";
      miNBox = 1;
      mfRDelay[1] = 0;
      mfWDelay[1] = 0;
      miRBox[1] = miNBox + 1;
      miWBox[1] = miNBox + 1;
    }


    /// <summary>
    /// Returns the placeholder when the R target leaves the boxes; otherwise returns the delay
    /// formatted by type.
    /// </summary>
    public string RDelayCaption(int viBox)
    {
      if (!HasRDelay(viBox))
      {
        return msDELAY_INAPPLICABLE;
      }

      return FormatNumberDelay(mfRDelay[viBox]);
    }

    public string WDelayCaption(int viBox)
    {
      if (!HasWDelay(viBox))
      {
        return msDELAY_INAPPLICABLE;
      }

      return FormatNumberDelay(mfWDelay[viBox]);
    }

    /// <summary>
    /// Learn delays are rounded to whole numbers and other delays to one decimal; Math.Round rounds
    /// halves to even, so 2.5 shows as 2.
    /// </summary>
    private string FormatNumberDelay(float vfIDelay)
    {
      if (meType == gM.nSysType.Learn)
      {
        return gV.CultStr(Math.Round(vfIDelay));
      }
      return gV.CultStr(Math.Round(vfIDelay, 1));
    }
  }
}
