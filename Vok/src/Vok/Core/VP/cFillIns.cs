/*
 * Holds the gaps of one cVP: the fill-in list, plus shared choice and right lists that fill-ins
 * point into by index ranges, and a translation-task flag with two matrix strings. It copies,
 * saves and loads all of these in a fixed order. After LoadVT2 it rebuilds choices and rights from
 * per-fill-in preserve strings, and it assigns gap types from compose percentages. The navigation
 * methods move between fill-ins either in list order with wrap-around or, for vertically oriented
 * tables, in the column-major order of cFillInTablePos.
 */
using System;
using System.Collections.Generic;
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.UI;
using Vok.Core.Training;
using Vok.Core.VF;
using Vok.Core.Upgrade;

namespace Vok.Core.VP {
internal class cFillIns {

  internal static int miREQ_VERSION = gV.MaxInt(30000, 30000, 30000, 30000);
  /// <summary>
  /// Field separator inside each fill-in's msChoiceRightPreserve_VT2 string, read by
  /// RestoreRightAndChoiceVT2.
  /// </summary>
  internal static char maFIP_SEP = '\0';

  private cVP mParentVP;

  internal List<cFillIn> mFillIns = new List<cFillIn>();
  /// <summary>
  /// Choices and rights are pooled for all fill-ins. Each fill-in points into them with its
  /// mjChoiceMin..mjChoiceMax and mjRightMin..mjRightMax bounds.
  /// </summary>
  internal List<cFillChoice> mFillChoices = new List<cFillChoice>();
  internal List<cFillRight> mFillRights = new List<cFillRight>();
  private bool mbTransTask;
  private string msQuTransMx;
  private string msAnTransMx;

  internal cFillIns(cVP vParentVP) {
    mParentVP = vParentVP;
  }

  /// <summary>
  /// Each item is rebuilt with its copy constructor, so the two instances hold separate item
  /// objects. mParentVP is not copied.
  /// </summary>
  internal void CopyFrom(cFillIns vSource) {
    mFillIns.Clear();
    foreach (cFillIn oSource in vSource.mFillIns) {
      mFillIns.Add(new cFillIn(oSource));
    }

    mFillChoices.Clear();
    foreach (cFillChoice oSource in vSource.mFillChoices) {
      mFillChoices.Add(new cFillChoice(oSource));
      }

    mFillRights.Clear();
    foreach (cFillRight oSource in vSource.mFillRights) {
      mFillRights.Add(new cFillRight(oSource));
      }

    mbTransTask = vSource.mbTransTask;
    msQuTransMx = vSource.msQuTransMx;
    msAnTransMx = vSource.msAnTransMx;
  }

  internal void ClearShallow() {
    mFillIns.Clear();
    mFillChoices.Clear();
    mFillRights.Clear();
    mbTransTask = false;
    msQuTransMx = "";
    msAnTransMx = "";
  }

  /// <summary>
  /// Leaves the translation-task fields as they are, unlike ClearShallow.
  /// </summary>
  internal void Dispose_UNUSED() {
    mFillIns.Clear();
    mFillChoices.Clear();
    mFillRights.Clear();
  }


#region Tests

  /// <summary>
  /// Returns -1 when the fill-in is not in the list.
  /// </summary>
  internal int IndexOf(cFillIn vFillIn) {
    return mFillIns.IndexOf(vFillIn);
    }


  internal int Count {
    get { return mFillIns.Count; }
    }

  /// <summary>
  /// Out-of-range indexes, negative ones included, give null instead of throwing.
  /// </summary>
  internal cFillIn FillIn(int vjFillIn) {
    if (vjFillIn >= 0 && vjFillIn < mFillIns.Count) {
      return mFillIns[vjFillIn];
    }
    return null;
    }

  internal cFillIn FirstFillIn {
    get {
      if (mFillIns.Count != 0) {
        return mFillIns[0];
        }
      return null;
      }
    }

#endregion

#region Operations

  internal void AddFillIn(int viLang, cFillIn.nType veType = cFillIn.nType.Undefined) {
    mFillIns.Add(new cFillIn(viLang, veType));
  }

  internal void AddFillIn(cFillIn vFillIn) {
    mFillIns.Add(vFillIn);
  }

  internal void AddFillChoice(cFillChoice vNewFillChoice) {
    mFillChoices.Add(vNewFillChoice);
  }

  /// <summary>
  /// With vbAvoidTwins set, a right whose msVTextCont equals that of any right from vjRightMin on
  /// is dropped, so only the current fill-in's range is checked. A negative vjRightMin switches the
  /// check off.
  /// </summary>
  internal void AddFillRight(cFillRight vNewFillRight, bool vbAvoidTwins, int vjRightMin=0) {
    if (vbAvoidTwins && (mFillRights.Count > 0) && (vjRightMin >= 0)) {
      for (int ji = vjRightMin; ji < mFillRights.Count; ji++) {
        if (mFillRights[ji].msVTextCont == vNewFillRight.msVTextCont) {
          return;
          }
        }
      }
    mFillRights.Add(vNewFillRight);
    }

#endregion

#region Input / Output

  /// <summary>
  /// Reads only the fill-in list: the first int is read and dropped, and the second is the count.
  /// Choices, rights and translation fields stay as they were until RestoreRightAndChoiceVT2 fills
  /// them from the loaded fill-ins.
  /// </summary>
  internal void LoadVT2(cInput vInput) {
    int jI, viItemCount;

    if (!gM.AssertTrue(true)) {
      return;
    }

    mFillIns.Clear();

    vInput.ReadInt();
    viItemCount = vInput.ReadInt();
    if (viItemCount > 0) {
      for (jI = 0; jI < viItemCount; jI++) {
        mFillIns.Add(new cFillIn(vInput));
      }
    }

  }

  /// <summary>
  /// The layout is fill-in count and items, choice count and items, right count and items, the
  /// flag, then the question and answer matrix strings. Load reads the same order, so both must
  /// change together.
  /// </summary>
  internal void Save(cDataWriter vDwr) {
    vDwr.Write(mFillIns.Count);

    foreach (cFillIn oFillIn in mFillIns) {
      oFillIn.Save(vDwr);
    }

    vDwr.Write(mFillChoices.Count);
    foreach (cFillChoice oFillChoice in mFillChoices) {
      oFillChoice.Save(vDwr);
    }

    vDwr.Write(mFillRights.Count);
    foreach (cFillRight oFillRight in mFillRights) {
      oFillRight.Save(vDwr);
    }

    vDwr.Write(mbTransTask);
    vDwr.Write(msQuTransMx);
    vDwr.Write(msAnTransMx);
  }

  /// <summary>
  /// A zero or negative count leaves that list empty.
  /// </summary>
  internal void Load(cDataReader vDrd) {
    int jI;

    int viCount;
    viCount = vDrd.ReadInt32();

    mFillIns.Clear();
    if (viCount > 0) {
      for (jI = 0; jI < viCount; jI++) {
        mFillIns.Add(new cFillIn(vDrd));
      }
    }

    int viChoiceCount;
    viChoiceCount = vDrd.ReadInt32();

    mFillChoices.Clear();
    if (viChoiceCount > 0) {
      for (jI = 0; jI < viChoiceCount; jI++) {
        mFillChoices.Add(new cFillChoice(vDrd));
        }
      }

    int viRightCount;
    viRightCount = vDrd.ReadInt32();

    mFillRights.Clear();
    if (viRightCount > 0) {
      for (jI = 0; jI < viRightCount; jI++) {
        mFillRights.Add(new cFillRight(vDrd));
        }
      }

    mbTransTask = vDrd.ReadBool();
    msQuTransMx = vDrd.ReadString();
    msAnTransMx = vDrd.ReadString();
  }

#endregion

#region Alteration

  /// <summary>
  /// Bounds are inclusive. Nothing happens for a negative start or for a range of fewer than two
  /// items.
  /// </summary>
  internal void SortChoice(int vjChoiceMin, int vjChoiceMax) {
    int ji;
    char cInternalSeparator;

    if (vjChoiceMin < 0 || vjChoiceMax <= vjChoiceMin) {
      return;
      }

    cInternalSeparator = '\0';

    for (ji = vjChoiceMin; ji <= vjChoiceMax; ji++) {
      cFillChoice oFillChoice=mFillChoices[ji];
      cVBits oVBits=cVBits.FromVText(oFillChoice.msVText);
      // Each text is prefixed with its plain text sum and the separator, so the sort compares the
      // visible words first.
      oFillChoice.msVText=oVBits.TextSum(cVBits.nControlStyle.Ignore)+cInternalSeparator+oFillChoice.msVText;
      }

    // The count is max-min+1; for example, range 2..5 sorts 4 items starting at index 2.
    cSort<cFillChoice>.Sort(mFillChoices,vjChoiceMin,vjChoiceMax-vjChoiceMin+1,new cCompareByFillChoice(), (cBackgroundWorkerStatusUI)null, 0, 100);

    for (ji = vjChoiceMin; ji <= vjChoiceMax; ji++) {
       cFillChoice oFillChoice=mFillChoices[ji];
       // The first separator ends the prefix, and everything after it is the original text.
       int jS=oFillChoice.msVText.IndexOf(cInternalSeparator);
       if (jS < 0) {
         gM.UnexpectedCase("");
         }
        else {
          oFillChoice.msVText=oFillChoice.msVText.Substring(jS+1);
          }
       }

    return;
    }

  /// <summary>
  /// Each slot in the inclusive range swaps with a random slot from the same range, so items
  /// outside it never move.
  /// </summary>
  internal void MixChoice(int vjChoiceMin, int vjChoiceMax) {
    int ji, jMix;

    if (vjChoiceMin < 0 || vjChoiceMax <= vjChoiceMin) {
      return;
      }

    for (ji = vjChoiceMin; ji <= vjChoiceMax; ji++) {
       jMix= gV.RndInt(vjChoiceMin, vjChoiceMax);
       if (ji != jMix) {
         //swap tokens
         cFillChoice oFillChoice = mFillChoices[ji];
         mFillChoices[ji] = mFillChoices[jMix];
         mFillChoices[jMix] = oFillChoice;
         }
       }
    }

  /// <summary>
  /// Types are assigned in up to three stages. First the multiple-choice share mhUnGapPercSc is
  /// applied. Then, if the keyboard or the large-choice share is zero, all general gaps go to the
  /// other kind. Otherwise large-choice gaps are drawn at random in proportion, and the remaining
  /// Undefined ones become Input.
  /// </summary>
  internal void SetFillInTypes(cVPComposeOptions vComposeOpts, gM.nCT veCT) {
    int viMax;
    short viHundredSum;
    int viFillInGapCount;

    int ji;
    int viOfftypedCount;
    int viOfftype;
    int viIxA;

    List<int> oMultipleChoice = new List<int>();
    List<int> oOfftyped = new List<int>();
    List<int> oCandidates = new List<int>();

    if (mFillIns.Count == 0) {
      return;
      }

    viMax = 0;

    // A zero multiple-choice share resets every non-view fill-in to Undefined, so earlier types
    // are dropped before the later stages.
    if (vComposeOpts.mhUnGapPercSc == 0) {
      foreach (cFillIn oFillIn in mFillIns) {
        if (!oFillIn.IsTypeView) {
          oFillIn.meType = cFillIn.nType.Undefined;
          }
        }
      }
     else {

      //classify fill-ins in groups
      for (ji = 0; ji < mFillIns.Count; ji++) {
         cFillIn oFillIn = mFillIns[ji];
         if (oFillIn.meType == cFillIn.nType.MultipleChoice) {
           oMultipleChoice.Add(ji);
           }
          else if (oFillIn.meType == cFillIn.nType.Undefined || !oFillIn.IsTypeView) {
           oOfftyped.Add(ji);
           }
         }

      // This is the target number of multiple-choice gaps; for example, 7 fill-ins at 30 percent
      // give DivRound(210, 100).
      viOfftypedCount = gV.DivRound(mFillIns.Count * vComposeOpts.mhUnGapPercSc, 100);

      // Surplus multiple-choice gaps are demoted to Undefined at random. A shortfall is filled
      // from offtyped ones only when mbUnAltMisGen is set, never with more than oOfftyped holds.
      if (oMultipleChoice.Count > viOfftypedCount) {
        //take out some fill-ins from multiple choice type
        for (viOfftype = oMultipleChoice.Count - viOfftypedCount, ji = 1; ji <= viOfftype; ji++) {
           viIxA = gV.RndInt(0, oMultipleChoice.Count - 1);
           mFillIns[oMultipleChoice[viIxA]].meType = cFillIn.nType.Undefined;
           oMultipleChoice.RemoveAt(viIxA);
           }
        }
       else if (oMultipleChoice.Count < viOfftypedCount && vComposeOpts.mbUnAltMisGen) {
        //take some fill-ins from the previous categories and give them multiple choice type

        for (viOfftype = gV.MinMaxInt(viOfftypedCount - oMultipleChoice.Count, 0, oOfftyped.Count), ji = 1; ji <= viOfftype; ji++) {
           viIxA = gV.RndInt(0, oOfftyped.Count - 1);
           mFillIns[oOfftyped[viIxA]].meType = cFillIn.nType.MultipleChoice;
           oOfftyped.RemoveAt(viIxA);
           }
        }
      }

    // If both shares are zero, the first loop turns gaps into LargeChoice and the second turns
    // them all into Input, so Input wins.
    if (vComposeOpts.mhUnGapPercKeyb == 0 || vComposeOpts.mhUnGapPercLc == 0) {

      if (vComposeOpts.mhUnGapPercKeyb == 0) {
        //only large choice
        foreach (cFillIn oFillIn in mFillIns) {
          switch (oFillIn.meType) {
            case cFillIn.nType.Undefined:
            case cFillIn.nType.Input:
            case cFillIn.nType.Translation:
              oFillIn.meType = cFillIn.nType.LargeChoice;
              break;
            }
          }
        }

      if (vComposeOpts.mhUnGapPercLc == 0) {
        //only input
        foreach (cFillIn oFillIn in mFillIns) {
          switch (oFillIn.meType) {
            case cFillIn.nType.Undefined:
            case cFillIn.nType.LargeChoice:
            case cFillIn.nType.Translation:
              oFillIn.meType = cFillIn.nType.Input;
              break;
            }
          }
        }

      return;
      }

    // The two shares need not add up to 100, because the large-choice count is scaled against
    // their sum.
    viHundredSum = (short)(vComposeOpts.mhUnGapPercKeyb + vComposeOpts.mhUnGapPercLc);

    // collect indexes of fill-ins with general types
    for (ji = 0; ji < mFillIns.Count; ji++) {
       switch (mFillIns[ji].meType) {
         case cFillIn.nType.Undefined:
         case cFillIn.nType.Input:
         case cFillIn.nType.LargeChoice:
         case cFillIn.nType.Translation:
            oCandidates.Add(ji);
            break;
         }
       }

    viFillInGapCount = oCandidates.Count;

    if (viFillInGapCount == 0) {
      return;
      }

    //set large choice count
    viMax = gV.DivRound(vComposeOpts.mhUnGapPercLc * viFillInGapCount, viHundredSum);
    // A result below 2 assigns no large-choice gap at all.
    if (viMax >= 2) {
      for (ji = 1; ji <= viMax; ji++) {
         viIxA = gV.RndInt(0, oCandidates.Count - 1);
         mFillIns[oCandidates[viIxA]].meType = cFillIn.nType.LargeChoice;
         oCandidates.RemoveAt(viIxA);
         }
      }

    //the rest as plain input
    foreach (cFillIn oFillIn in mFillIns) {
      switch (oFillIn.meType) {
        case cFillIn.nType.Undefined:
          oFillIn.meType = cFillIn.nType.Input;
          break;
        }
      }
    }

  /// <summary>
  /// Each fill-in's preserve string is a list of fields, each ended by maFIP_SEP and read left to
  /// right with jS as the cursor. A field whose ending separator is missing is not read, and its
  /// target keeps its current value.
  /// </summary>
  internal void RestoreRightAndChoiceVT2() {
    bool dTransTask;
    string sQuTransMx;
    string sAnTransMx;

    dTransTask = false;
    sQuTransMx = "";
    sAnTransMx = "";
    foreach (cFillIn oFillIn in mFillIns) {
       int jS;
       int jChoice;

       string sPreserve_VT2;
       sPreserve_VT2 = oFillIn.msChoiceRightPreserve_VT2;
       jS = 0;

       // Only the first fill-in carries the leading flag field and, when the flag is true, the
       // question and answer matrix fields after it.
       if (oFillIn == mFillIns[0]) {
         int jE;
         jE=sPreserve_VT2.IndexOf(maFIP_SEP, jS);
         if (jE >= 0) {
           dTransTask=gV.DataBln(sPreserve_VT2.Substring(jS, jE - jS));
           jS=jE+1;
           if (dTransTask) {
             jE=sPreserve_VT2.IndexOf(maFIP_SEP, jS);
             if (jE >= 0) {
               sQuTransMx=sPreserve_VT2.Substring(jS, jE - jS);
               jS=jE+1;
               jE=sPreserve_VT2.IndexOf(maFIP_SEP, jS);
               if (jE >= 0) {
                 sAnTransMx=sPreserve_VT2.Substring(jS, jE - jS);
                 jS=jE+1;
                 }
               }
             }
           }
         }

       if (oFillIn.HasChoice) {
         // Missing choice slots are appended empty so that the fill-in's range can be indexed.
         while (oFillIn.mjChoiceMax >= mFillChoices.Count) {
           mFillChoices.Add(new cFillChoice("",(cVMedsSignature)null));
           }

           for (jChoice = oFillIn.mjChoiceMin; jChoice <= oFillIn.mjChoiceMax; jChoice++) {
             int jEntry;
             jEntry = sPreserve_VT2.IndexOf(maFIP_SEP, jS);
             if (jEntry >= 0) {
               string sChoice;
               sChoice = cVDataVT2.ConvertToVT7(sPreserve_VT2.Substring(jS, jEntry - jS));
               //eliminate also sep's
               mFillChoices[jChoice].msVText = cVData.RemoveSepFromVLin(sChoice);
               mFillChoices[jChoice].mVMedsSignature = null;
               jS = jEntry + 1;
               }
             }
           int jiC;
           jiC = oFillIn.mjChoiceMax + 1;
           // Entries past this fill-in's mjChoiceMax are removed, so fill-ins must come with
           // rising ranges. An earlier fill-in's entries beyond a later one's max would otherwise
           // be cut.
           if (jiC < mFillChoices.Count) {
             mFillChoices.RemoveRange(jiC, mFillChoices.Count - jiC);
             }
         }

       if (oFillIn.HasRight) {
         while (oFillIn.mjRightMax >= mFillRights.Count) {
           mFillRights.Add(new cFillRight());
           }

         // Each right takes two fields: its text, then its group, read with gV.DataInt and 0 as
         // second argument. A fill-in with rights 0..1 therefore reads text, group, text, group.
         for (jChoice = oFillIn.mjRightMin; jChoice <= oFillIn.mjRightMax; jChoice++) {
            int jEntry;
            jEntry = sPreserve_VT2.IndexOf(maFIP_SEP, jS);
            if (jEntry >= 0) {
              string sRight=cVDataVT2.ConvertToVT7(sPreserve_VT2.Substring(jS, jEntry - jS));
              mFillRights[jChoice].msVTextCont = cVData.RemoveSepFromVLin(sRight);
              jS = jEntry + 1;
              }
            jEntry = sPreserve_VT2.IndexOf(maFIP_SEP, jS);
            if (jEntry >= 0) {
              mFillRights[jChoice].miGroup = gV.DataInt(sPreserve_VT2.Substring(jS, jEntry - jS), 0);
              jS = jEntry + 1;
              }
            }
          int jiR;
          jiR = oFillIn.mjRightMax + 1;
          if (jiR < mFillRights.Count) {
            mFillRights.RemoveRange(jiR, mFillRights.Count - jiR);
            }
         }
       }

    // The flag and matrices from the first fill-in, or false and empty strings, become the stored
    // translation-task state.
    PreserveHalfMx(dTransTask, sQuTransMx, sAnTransMx);
    }

  internal void PreserveHalfMx(bool vbTransTask, string vsQuTransMx, string vsAnTransMx) {
    mbTransTask = vbTransTask;
    msQuTransMx = vsQuTransMx;
    msAnTransMx = vsAnTransMx;
  }

  /// <summary>
  /// Copies the stored state out into the caller's objects; this is the counterpart of
  /// PreserveHalfMx.
  /// </summary>
  internal void RestoreHalfMx(cBoxedBoolean vTransTask, cHalf vHalfQU, cHalf vHalfAN) {
    vTransTask.mbValue = mbTransTask;
    vHalfQU.msTransMx = msQuTransMx;
    vHalfAN.msTransMx = msAnTransMx;
  }

#endregion

#region Handling

  /// <summary>
  /// View-type fill-ins are left untouched.
  /// </summary>
  internal void SetSolved(bool vbSolved) {
    foreach (cFillIn oFillIn in mFillIns) {
      if (!oFillIn.IsTypeView) {
        oFillIn.mbSolved = vbSolved;
      }
    }
  }

  /// <summary>
  /// The current fill-in is kept while it is still unsolved and not a view. Otherwise the search
  /// below runs and returns null when nothing is left.
  /// </summary>
  internal cFillIn NextUnsolvedFillIn(cFillIn vCurFillIn, cVF vVF) {
    int viIFillIn;
    cFillIn oFillIn;
    bool dFound;

    if (mFillIns.Count == 0) {
      return null;
      }

    if (vCurFillIn != null && !vCurFillIn.IsTypeView && !vCurFillIn.mbSolved) {
      return vCurFillIn;
      }

    dFound = false;
    viIFillIn = -1;

    // In vertical tables, oPosBetter ends as the first unsolved gap in column-major order, and
    // oPosWorse as the first unsolved gap after the current one. oPosWorse wins when defined, and
    // oPosBetter gives wrap-around. With no current fill-in, every gap counts as after it.
    if ((vVF != null) && vVF.mbTableOrientationVertical) {
      cFillInTablePos oPosBetter;
      cFillInTablePos oPosWorse;
      cFillInTablePos oCurPos;

      oPosBetter = new cFillInTablePos();
      oPosWorse = new cFillInTablePos();
      oCurPos = null;

      if (vCurFillIn == null) {
        oCurPos = new cFillInTablePos();
        viIFillIn = -1;
        }
       else {
        viIFillIn = IndexOf(vCurFillIn);
        oCurPos = new cFillInTablePos(viIFillIn, vCurFillIn, mParentVP);
        }

      for (viIFillIn = 0; viIFillIn < mFillIns.Count; viIFillIn++) {
         cFillInTablePos oPos;
         oFillIn = mFillIns[viIFillIn];
         oPos = new cFillInTablePos(viIFillIn, oFillIn, mParentVP);
         if (!oFillIn.IsTypeView && !oFillIn.mbSolved) {
           if (!oPosBetter.IsDefined || oPos.PrecedesVertically(oPosBetter) == gV.nTriState.True) {
             oPosBetter = oPos;
             }
           if (!oCurPos.IsDefined || oCurPos.PrecedesVertically(oPos) == gV.nTriState.True) {
             if (!oPosWorse.IsDefined || oPos.PrecedesVertically(oPosWorse) == gV.nTriState.True) {
               oPosWorse = oPos;
               }
             }
           }
         }

      // When both are undefined there is no unsolved gap, so mjIFillIn is -1 and null is returned.
      viIFillIn = oPosWorse.IsDefined ? oPosWorse.mjIFillIn : oPosBetter.mjIFillIn;
      dFound = viIFillIn >= 0;
      }
     else {

      // A current fill-in that is null or not in the list starts the scan at index 0.
      viIFillIn = IndexOf(vCurFillIn);
      if (viIFillIn < 0) {
        viIFillIn = 0;
        }
       
      int jiMax;
      jiMax = viIFillIn;
      // Circular scan forward from the start index, stopping after one full round.
      do {
        oFillIn = mFillIns[viIFillIn];
        if (!oFillIn.IsTypeView) {
          if (!oFillIn.mbSolved) {
            dFound = true;
            break;
            }
          }
        viIFillIn = viIFillIn + 1;
        if (viIFillIn >= mFillIns.Count) {
          viIFillIn = 0;
          }
        } while (viIFillIn != jiMax);
      }

    return dFound ? mFillIns[viIFillIn] : null;
  }

  internal cFillIn NextFillIn(cFillIn vCurFillIn, cVF vVF) {
    int viIFillIn;
    cFillIn oFillIn;
    bool dFound;

    dFound = false;

    if (mFillIns.Count == 0) {
      return null;
      }

    viIFillIn = -1;

    // Same ranking as in NextUnsolvedFillIn, but over every fill-in, solved and view types
    // included.
    if ((vVF != null) && vVF.mbTableOrientationVertical) {
      cFillInTablePos oPosBetter;
      cFillInTablePos oPosWorse;
      cFillInTablePos oCurPos;

      oPosBetter = new cFillInTablePos();
      oPosWorse = new cFillInTablePos();


      if (vCurFillIn == null) {
        oCurPos = new cFillInTablePos();
        viIFillIn = -1;
        }
       else {
        viIFillIn = IndexOf(vCurFillIn);
        oCurPos = new cFillInTablePos(viIFillIn, vCurFillIn, mParentVP);
        }

      for (viIFillIn = 0; viIFillIn < mFillIns.Count; viIFillIn++) {
         cFillInTablePos oPos;
         oFillIn = mFillIns[viIFillIn];
         oPos = new cFillInTablePos(viIFillIn, oFillIn, mParentVP);

         if (!oPosBetter.IsDefined || oPos.PrecedesVertically(oPosBetter) == gV.nTriState.True) {
           oPosBetter = oPos;
           }
         if (!oCurPos.IsDefined || oCurPos.PrecedesVertically(oPos) == gV.nTriState.True) {
           if (!oPosWorse.IsDefined || oPos.PrecedesVertically(oPosWorse) == gV.nTriState.True) {
             oPosWorse = oPos;
             }
           }
         }

      viIFillIn = oPosWorse.IsDefined ? oPosWorse.mjIFillIn : oPosBetter.mjIFillIn;
      dFound = viIFillIn >= 0;
      }
     else {

      // A null current starts one before index 0, so the first step wraps to 0. The current one
      // itself is reached last and is returned only when no other non-view fill-in exists.
      viIFillIn = (vCurFillIn == null) ? mFillIns.Count-1 : IndexOf(vCurFillIn);
      int jiMax;
      jiMax = viIFillIn;
      do {
        viIFillIn = viIFillIn + 1;
        if (viIFillIn >= mFillIns.Count) {
          viIFillIn = 0;
          }
        if (!mFillIns[viIFillIn].IsTypeView) {
          dFound = true;
          break;
          }
        } while (viIFillIn != jiMax);
      }

    return dFound ? mFillIns[viIFillIn] : null;
  }


  /// <summary>
  /// Mirror of NextFillIn: it finds the nearest fill-in before the current one, wrapping to the
  /// last.
  /// </summary>
  internal cFillIn PreviousFillIn(cFillIn vCurFillIn, cVF vVF) {
    int viIFillIn;
    cFillIn oFillIn;
    bool dFound;

    if (mFillIns.Count == 0) {
      return null;
      }

    dFound = false;

    viIFillIn = -1;

    if ((vVF != null) && vVF.mbTableOrientationVertical) {
      cFillInTablePos oPosBetter;
      cFillInTablePos oPosWorse;
      cFillInTablePos oCurPos;

      oPosBetter = new cFillInTablePos();
      oPosWorse = new cFillInTablePos();


      if (vCurFillIn == null) {
        oCurPos = new cFillInTablePos();
        viIFillIn = -1;
        }
       else {
        viIFillIn = IndexOf(vCurFillIn);
        oCurPos = new cFillInTablePos(viIFillIn, vCurFillIn, mParentVP);
        }

      for (viIFillIn = 0; viIFillIn < mFillIns.Count; viIFillIn++) {
         cFillInTablePos oPos;
         oFillIn = mFillIns[viIFillIn];
         oPos = new cFillInTablePos(viIFillIn, oFillIn, mParentVP);

         // oPosWorse ends as the last fill-in in column-major order, and oPosBetter as the last
         // one before the current. oPosBetter wins when defined, and oPosWorse gives wrap-around.
         if (!oPosWorse.IsDefined || oPosWorse.PrecedesVertically(oPos) == gV.nTriState.True) {
           oPosWorse = oPos;
           }
         if (!oCurPos.IsDefined || oPos.PrecedesVertically(oCurPos) == gV.nTriState.True) {
           if (!oPosBetter.IsDefined || oPosBetter.PrecedesVertically(oPos) == gV.nTriState.True) {
             oPosBetter = oPos;
             }
           }
         }

      viIFillIn = oPosBetter.IsDefined ? oPosBetter.mjIFillIn : oPosWorse.mjIFillIn;
      dFound = viIFillIn >= 0;
      }
     else {

      // A null current starts at 0, so the first step wraps to the last index.
      viIFillIn = (vCurFillIn == null) ? 0 : IndexOf(vCurFillIn);
      int jiMax;
      jiMax = viIFillIn;
      do {
        viIFillIn = viIFillIn - 1;
        if (viIFillIn < 0) {
          viIFillIn = mFillIns.Count - 1;
          }
        if (!mFillIns[viIFillIn].IsTypeView) {
          dFound = true;
          break;
          }
        } while (viIFillIn != jiMax);
      }

    return dFound ? mFillIns[viIFillIn] : null;
  }

  /// <summary>
  /// Counts non-view fill-ins whose mbSolved is false.
  /// </summary>
  internal int CountNotSolved {
    get 
    {
    int jSolved;
    jSolved = 0;
    foreach (cFillIn oFillIn in mFillIns) {
      if (!oFillIn.IsTypeView) {
        if (!oFillIn.mbSolved) {
          jSolved = jSolved + 1;
          }
        }
      }

    return jSolved;
    }
    }

  /// <summary>
  /// Counts non-view fill-ins whose miFate is 0.
  /// </summary>
  internal int CountNotFated {
    get 
    {
    int jSolved;
    jSolved = 0;
    foreach (cFillIn oFillIn in mFillIns) {
      if (!oFillIn.IsTypeView) {
        if (oFillIn.miFate == 0) {
          jSolved = jSolved + 1;
          }
        }
      }

    return jSolved;
    }
    }

#endregion

#region Conversion

  internal cFillInPack ToFillRightPack {
    get {
      return new cFillInPack(this);
    }
  }

  /// <summary>
  /// Rebuilds fill-ins and rights from a pack; choices are not cleared. Each item becomes a
  /// MultipleChoice fill-in whose rights form one contiguous block, so items with 2 and 3 choices
  /// get ranges 0..1 and 2..4. An item without choices gets -1..-1.
  /// </summary>
  internal void FromFillRightPack(int viLang, cFillInPack vPack) {
    mFillIns.Clear();
    mFillRights.Clear();

    if (vPack == null) {
      return;
      }

    for (int ji = 0; ji < vPack.ItemCount; ji++) {
       cFillIn oFillIn = new cFillIn(viLang, cFillIn.nType.MultipleChoice);
       cFillInPackItem oFillInPackItem = vPack[ji];
       oFillIn.msVTextSolve = oFillInPackItem.VText;
       AddFillIn(oFillIn);
       int jChoice = oFillInPackItem.ChoiceCount;
       if (jChoice == 0) {
         oFillIn.mjRightMin = -1;
         oFillIn.mjRightMax = -1;
         }
        else {

          oFillIn.mjRightMin = mFillRights.Count;
          for (int ji2 = 0; ji2 < jChoice; ji2++) {
             string sVText=oFillInPackItem.VTextChoice(ji2);
             cVMedsSignature oVMedsSignature = oFillInPackItem.VMedsSignature(ji2);
             // The twin check is off, so the block length always equals ChoiceCount.
             AddFillRight(new cFillRight(sVText,oVMedsSignature,0,false),false,0);
             }
          oFillIn.mjRightMax = mFillRights.Count - 1;
          }
       }
  }

  /// <summary>
  /// Maps compose visibility to a type. Invisible or blank gaps become ViewEmpty and visible ones
  /// ViewFull. Asked-for ones become MultipleChoice when vbHasAddWro is set, and Undefined
  /// otherwise so that SetFillInTypes decides later. Any other value adds nothing.
  /// </summary>
  internal void AddFillIn(cVP.nComposeVisibility veVisibility, bool vbHasAddWro, int viILang) {
  switch (veVisibility) {
    case cVP.nComposeVisibility.Invisible:
    case cVP.nComposeVisibility.Blank:
    AddFillIn(viILang, cFillIn.nType.ViewEmpty);
      break;
    case cVP.nComposeVisibility.Visible:
      AddFillIn(viILang, cFillIn.nType.ViewFull);
      break;
    case cVP.nComposeVisibility.AskedFor:
      if (vbHasAddWro) {
        AddFillIn(viILang, cFillIn.nType.MultipleChoice);
        }
      else {
        AddFillIn(viILang, cFillIn.nType.Undefined);
       }
      break;

    default:
      gM.UnexpectedCase("");
      break;
    }
  }

#endregion

#region CompareFunctions

private class cCompareByFillChoice : IComparer<cFillChoice> {

  public cCompareByFillChoice() { }

  /// <summary>
  /// Compares the whole text with invariant culture, ignoring case. In SortChoice that text begins
  /// with the plain-text prefix.
  /// </summary>
  public int Compare(cFillChoice x, cFillChoice y) {
    return string.Compare(x.msVText, y.msVText, StringComparison.InvariantCultureIgnoreCase);
    }
  }

#endregion

}

}
