/*
 * Describes one gap in an exercise: its type, its given, current and solution texts, its layout
 * positions, and its scoring and history state. Its choices and accepted answers are not held
 * here. Calc appends them to the shared mFillChoices and mFillRights lists of a cFillIns and keeps
 * only inclusive index ranges into them. Save and Load write and read a fixed field order, and
 * ImportVT2 reads an older input format in nearly the same order. Indexes are stored one higher
 * than in memory, so the in-memory -1 for "none" is stored as 0.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.VEntry;
using Vok.Core.Upgrade;


namespace Vok.Core.VP {
  public class cFillIn {

    #region Enums

    /// <summary>
    /// Negative values are the view types. IsTypeView returns true for every value other than the
    /// four answer types, including Undefined.
    /// </summary>
    internal enum nType {
      ViewFull   = -2,
      ViewEmpty  = -1,
      Undefined  =  0,
      Input      =  1,
      MultipleChoice  =  2,
      LargeChoice     =  3,
      Translation     =  4
    }

    #endregion

    #region Fields

    internal const int miREQ_VERSION = 30000;
    /// <summary>
    /// Save, Load and ImportVT2 only touch slots 1 to 4 of maCtList. CT() reaches a slot by adding
    /// 1 to the enum value.
    /// </summary>
    private const int miCT_COUNT = 5;

    internal nType               meType;
    internal string              msVTextGiven;
    internal string              msVTextCurrent;  // Ui should display this
    internal string              msSpChMark = "";
    // Solution
    internal string              msVTextSolve;
    // Choices
    internal int                 mjChoiceMin = -1;
    /// <summary>
    /// mjChoiceMin and mjChoiceMax are inclusive indexes into vFillIns.mFillChoices, and -1 means
    /// no choice.
    /// </summary>
    internal int                 mjChoiceMax = -1;
    internal int                 mjCurChoice = -1;

    // Rights
    internal int                 mjRightMin = -1;
    /// <summary>
    /// mjRightMin and mjRightMax are inclusive indexes into vFillIns.mFillRights. Calc points both
    /// at the solution entry and then widens the range for any extra rights.
    /// </summary>
    internal int                 mjRightMax = -1;

    /// <summary>
    /// The slots are filled by CreateCTs in the other constructors, or by copies of the model's
    /// slots in the copy constructor, so none stays null after construction.
    /// </summary>
    internal cCT[]               maCtList = new cCT[miCT_COUNT];

    internal int                 mjIVLin = -1;  // user entry number
    internal cVMedsSignature        mVMedsSignature  = null;

    // Scored fill
    internal bool                mbSolved;
    /// <summary>
    /// Calc sets this to -1 and Clear sets it to 0. It is saved as a short.
    /// </summary>
    internal int                 miPerc;  // -1 if no calculation is available

    internal bool                mbPercByHapi;

    // History
    internal int                 miLang;
    internal int                 miFate;
    /// <summary>
    /// These are the values that miFate takes. They are saved as a short.
    /// </summary>
    internal enum nFate { Wrong = -1, None = 0, Right = 1, RightUnsure = 2 } // values of miFate


    internal bool mbUseMisGen;
    internal int miAvgLen;
    internal int miGapLen;

    /// <summary>
    /// Only ImportVT2 fills this, and the copy constructor copies it. Save does not write it, and
    /// Load leaves it empty through Clear.
    /// </summary>
    internal string msChoiceRightPreserve_VT2;

    #endregion

    /// <summary>
    /// Gives every slot a fresh cCT with all indexes at -1. Clear and the load methods depend on
    /// the slots already existing.
    /// </summary>
    private void CreateCTs()
    {
      for (int tiIndex = 0; tiIndex < miCT_COUNT; tiIndex++) {
        maCtList[tiIndex] = new cCT();
      }
    }

    internal cFillIn(int viLang, nType veType)
    {
      this.CreateCTs();

      this.miLang = viLang;
      this.meType = veType;
    }

    internal cFillIn(cInput vInput)
    {
      this.CreateCTs();

      if (!gM.AssertTrue(true)) {
        return;
      }

      this.ImportVT2(vInput);
    }

    internal cFillIn(cDataReader vDrd)
    {
      this.CreateCTs();

      this.Load(vDrd);
    }

    /// <summary>
    /// Copies every field of the model. Each cCT slot and the signature are built anew from the
    /// model's instances, so the two objects share neither.
    /// </summary>
    internal cFillIn(cFillIn vModel)
    {
      this.meType = vModel.meType;
      this.msVTextGiven = vModel.msVTextGiven;
      this.msVTextCurrent = vModel.msVTextCurrent;
      this.msSpChMark = vModel.msSpChMark;
      this.msVTextSolve = vModel.msVTextSolve;
      this.mjChoiceMin = vModel.mjChoiceMin;
      this.mjChoiceMax = vModel.mjChoiceMax;
      this.mjCurChoice = vModel.mjCurChoice;
      this.mjRightMin = vModel.mjRightMin;
      this.mjRightMax = vModel.mjRightMax;
      for (int index = 0; index < miCT_COUNT; index++) {
        maCtList[index] = new cCT(vModel.maCtList[index]);
      }
      this.mbUseMisGen = vModel.mbUseMisGen;
      this.miAvgLen = vModel.miAvgLen;
      this.miGapLen = vModel.miGapLen;
      this.mjIVLin = vModel.mjIVLin;
      this.mVMedsSignature = vModel.mVMedsSignature == null ? null : new cVMedsSignature(vModel.mVMedsSignature);
      this.mbSolved = vModel.mbSolved;
      this.miPerc = vModel.miPerc;
      this.mbPercByHapi = vModel.mbPercByHapi;
      this.miLang = vModel.miLang;
      this.miFate = vModel.miFate;
      this.msChoiceRightPreserve_VT2 = vModel.msChoiceRightPreserve_VT2;
    }

    /// <summary>
    /// Resets every field to its empty default, with indexes at -1. Load and ImportVT2 call it
    /// first, so a field they do not read keeps this default.
    /// </summary>
    private void Clear()
    {
      this.meType = nType.Undefined;
      this.msVTextGiven = "";
      this.msVTextCurrent = "";
      this.msSpChMark = "";
      this.msVTextSolve = "";
      this.mjChoiceMin = -1;
      this.mjChoiceMax = -1;
      this.mjCurChoice = -1;
      this.mjRightMin = -1;
      this.mjRightMax = -1;
      this.mbUseMisGen = false;
      this.miAvgLen = 0;
      this.miGapLen = 0;
      this.mjIVLin = -1;
      this.mVMedsSignature = null;
      this.mbSolved = false;
      this.miPerc = 0;
      this.mbPercByHapi = false;
      this.miLang = 0;
      this.miFate = 0;
      this.msChoiceRightPreserve_VT2 = "";

      for (int index = 0; index < miCT_COUNT; index++) {
        maCtList[index].Clear();
      }
    }

    /// <summary>
    /// Reads the older input format field by field. The order must match the stream exactly. All
    /// texts except msSpChMark are converted to the current text form.
    /// </summary>
    private void ImportVT2(cInput vInput)
    {
      if (!gM.AssertTrue(true)) {
        return;
      }

      this.Clear();

      this.meType = (nType)vInput.ReadSho();
      this.msVTextGiven = cVDataVT2.ConvertToVT7(vInput.ReadStrAndRestore());
      this.msVTextCurrent = cVDataVT2.ConvertToVT7(vInput.ReadStrAndRestore());
      this.msSpChMark = vInput.ReadStrAndRestore();
      this.msVTextSolve = cVDataVT2.ConvertToVT7(vInput.ReadStrAndRestore());

      // Stored values are one-based: a stored 0 becomes -1 (none), and a stored 3 becomes index 2.
      this.mjChoiceMin = vInput.ReadInt() - 1;
      this.mjChoiceMax = vInput.ReadInt() - 1;
      this.mjCurChoice = vInput.ReadInt() - 1;

      this.mjRightMin = vInput.ReadInt() - 1;
      this.mjRightMax = vInput.ReadInt() - 1;

      for (int index = 1; index < miCT_COUNT; index++) {
        maCtList[index].mjPrinGapMin = vInput.ReadInt() - 1;
        maCtList[index].mjPrinGapMax = vInput.ReadInt() - 1;
        maCtList[index].mjPar = vInput.ReadInt() - 1;
        maCtList[index].mjCol = vInput.ReadInt() - 1;
      }

      this.mbUseMisGen = vInput.ReadBlnOfSho();
      this.miAvgLen = vInput.ReadInt();
      this.miGapLen = vInput.ReadInt();

      // Scored fill
      this.mjIVLin = vInput.ReadInt() - 1;
      // These two values are read only to move past them. No signature is taken from this format.
      vInput.ReadInt();
      vInput.ReadStrWithoutRestore();
      this.mVMedsSignature = null;
      this.mbSolved = vInput.ReadBlnOfSho();
      this.miPerc = vInput.ReadSho();
      this.mbPercByHapi = vInput.ReadBlnDirectly();

      this.miLang = vInput.ReadInt();
      this.miFate = vInput.ReadSho();

      for (int index = 1; index < miCT_COUNT; index++) {
        this.maCtList[index].miScaleAdd = vInput.ReadInt();
      }

      this.msChoiceRightPreserve_VT2 = vInput.ReadStrAndRestore();
    }

    /// <summary>
    /// The write order here must match Load field for field, because neither side stores field
    /// names.
    /// </summary>
    internal void Save(cDataWriter vDwr)
    {
      // A zero is always written in this slot. Load reads the value and discards it.
      int ltSeqId = 0;

      vDwr.Write((int)this.meType);
      vDwr.Write(this.msVTextGiven);
      vDwr.Write(this.msVTextCurrent);
      vDwr.Write(this.msSpChMark);
      vDwr.Write(this.msVTextSolve);
      vDwr.Write(this.mjChoiceMin + 1);
      vDwr.Write(this.mjChoiceMax + 1);
      vDwr.Write(this.mjCurChoice + 1);
      vDwr.Write(this.mjRightMin + 1);
      vDwr.Write(this.mjRightMax + 1);

      string lsRoot;

      for (int index = 1; index < miCT_COUNT; index++) {
        cCT lCtBit = maCtList[index];
        vDwr.Write(lCtBit.mjPrinGapMin + 1);
        vDwr.Write(lCtBit.mjPrinGapMax + 1);
        vDwr.Write(lCtBit.mjPar + 1);
        vDwr.Write(lCtBit.mjCol + 1);
      }

      vDwr.Write(this.mbUseMisGen);
      vDwr.Write(this.miAvgLen);
      vDwr.Write(this.miGapLen);

      vDwr.Write(this.mjIVLin + 1);
      vDwr.Write(ltSeqId);
      lsRoot = this.mVMedsSignature == null ? "" : this.mVMedsSignature.ToStringV();
      vDwr.Write(lsRoot);
      vDwr.Write(this.mbSolved);
      // miPerc and miFate are narrowed to short here. Load reads them back with ReadInt16.
      vDwr.Write((short)this.miPerc);
      vDwr.Write(this.mbPercByHapi);

      vDwr.Write(this.miLang);
      vDwr.Write((short)this.miFate);

      for (int index = 1; index < miCT_COUNT; index++) {
        vDwr.Write(this.maCtList[index].miScaleAdd);
      }
    }

    private void Load(cDataReader vDrd)
    {
      this.Clear();

      int ltType = vDrd.ReadInt32();
      try {
        this.meType = (nType)ltType;
      }
      catch {
        this.meType = nType.Undefined;
      }
      this.msVTextGiven = vDrd.ReadString();
      this.msVTextCurrent = vDrd.ReadString();
      this.msSpChMark = vDrd.ReadString();
      this.msVTextSolve = vDrd.ReadString();

      // Files older than version 40102 keep the three texts in an older form. msSpChMark is not
      // converted.
      if (vDrd.FileVersion < 40102) {
        this.msVTextGiven = cVDataVT4.ConvertToVT7(this.msVTextGiven, true);
        this.msVTextCurrent = cVDataVT4.ConvertToVT7(this.msVTextCurrent, true);
        this.msVTextSolve = cVDataVT4.ConvertToVT7(this.msVTextSolve, true);
      }

      this.mjChoiceMin = vDrd.ReadInt32() - 1;
      this.mjChoiceMax = vDrd.ReadInt32() - 1;
      this.mjCurChoice = vDrd.ReadInt32() - 1;

      this.mjRightMin = vDrd.ReadInt32() - 1;
      this.mjRightMax = vDrd.ReadInt32() - 1;

      for (int index = 1; index < miCT_COUNT; index++) {
        cCT lCtBit = maCtList[index];
        lCtBit.mjPrinGapMin = vDrd.ReadInt32() - 1;
        lCtBit.mjPrinGapMax = vDrd.ReadInt32() - 1;
        lCtBit.mjPar = vDrd.ReadInt32() - 1;
        lCtBit.mjCol = vDrd.ReadInt32() - 1;
      }

      this.mbUseMisGen = vDrd.ReadBool();
      this.miAvgLen = vDrd.ReadInt32();
      this.miGapLen = vDrd.ReadInt32();

      // Scored fill
      this.mjIVLin = vDrd.ReadInt32() - 1;
      // This is the sequence slot that Save always fills with 0. It is read and discarded.
      vDrd.ReadInt32();
      string lsRoot = vDrd.ReadString();
      // An empty stored signature means no signature.
      this.mVMedsSignature = string.IsNullOrEmpty(lsRoot) ? null : new cVMedsSignature(lsRoot);
      this.mbSolved = vDrd.ReadBool();
      this.miPerc = vDrd.ReadInt16();
      this.mbPercByHapi = vDrd.ReadBool();

      this.miLang = vDrd.ReadInt32();
      this.miFate = vDrd.ReadInt16();
        
      for (int index = 1; index <miCT_COUNT; index++) {
        this.maCtList[index].miScaleAdd = vDrd.ReadInt32();
      }
    }

    internal bool IsTypeView {
      get {
        switch (this.meType) {
          case nType.Input:
          case nType.MultipleChoice:
          case nType.LargeChoice:
          case nType.Translation:
            return false;
          default:
            return true;
        }
      }
    }

    /// <summary>
    /// Parses the solution text into a temporary cVBits, takes its first style code and disposes
    /// the parse. If there is no style code it returns "0".
    /// </summary>
    internal string SolveFirstStyleSC {
      get {
        cVBits tVBits = cVBits.FromVText(this.msVTextSolve);
        string lsFirstStyleSc = tVBits.FirstStyleSc;
        tVBits.Dispose();

        return gV.StrHasContent(lsFirstStyleSc) ? lsFirstStyleSc : "0";
      }
    }

    /// <summary>
    /// Builds the gap from the composed content vCont. It appends alternatives to
    /// vFillIns.mFillChoices and accepted answers to vFillIns.mFillRights, and records their index
    /// ranges here. The ranges are only correct because every entry is appended to the end of those
    /// lists.
    /// </summary>
    internal void Calc(cVBits vCont, cVPComposeFillIn vComposeFillIn, cFillIns vFillIns, 
      cVMeds vIVMeds, cVAdds vIVAdds, int vjIVLin, 
      cVPComposeOptions vComposeOpts, cVP.nComposeVisibility veVisibility,
      string vsGiveStyleSC, cLanguage vSWLang, bool vbHasAdd, int viILang, cUI vUI)
    {
      // The give text is empty content that carries only the style code. No style is added when
      // the code is empty or "0".
      cVBits tGiveVBits = new cVBits();
      if (gV.StrHasContent(vsGiveStyleSC) && vsGiveStyleSC != "0") {
        tGiveVBits.AddOrAppendText("", vsGiveStyleSC);
      }

      string lsGive = tGiveVBits.ToStringV();

      // Solution with StyleSC
      string lsSolve = vCont.IsEmpty ? lsGive : vCont.ToStringV();

      this.mjIVLin = vjIVLin;
      this.mVMedsSignature = vIVMeds.Signature;

      // Single texts
      switch (this.meType) {
        case nType.ViewFull:
        case nType.ViewEmpty:
          this.msVTextCurrent = veVisibility == cVP.nComposeVisibility.Blank ? lsGive : lsSolve;
          break;
      }

      // An Input gap keeps an existing given text as its current text. Every other type gets the
      // give text as both its given and its current text.
      if (this.meType == nType.Input) {
        this.msVTextCurrent = string.IsNullOrEmpty(this.msVTextGiven) ? lsGive : this.msVTextGiven;
      }
      else {
        this.msVTextCurrent = lsGive;
        this.msVTextGiven = lsGive;
      }

      this.msVTextSolve = lsSolve;
      // The average length starts with the solution's character count. For multiple choice the
      // alternatives are added to it later.
      this.miAvgLen = cVData.VTextCharCount(this.msVTextSolve);

      // Choices
      this.mjChoiceMin = -1;
      this.mjChoiceMax = -1;
      if (this.meType == nType.MultipleChoice) {
        int tcAllChoice = 0;

        cVAddType tVAddTypeWro = vIVAdds.TypeWro;
        // Wrong alternatives from the entry's additions are appended first. When a fixed number of
        // alternatives is in use, their count passes through gV.MinMaxInt with bounds 0 and
        // mhUnGapFixAltNum - 1, leaving room for the solution.
        if (vbHasAdd && tVAddTypeWro.HasElem && vComposeOpts.mbUnAltWrong) {
          this.mjChoiceMin = vFillIns.mFillChoices.Count;
          int tcHasElem = tVAddTypeWro.ElemCount;
          
          if (vComposeOpts.mbUnGapFixAltNumUse) {
            tcHasElem = gV.MinMaxInt(tcHasElem, 0, vComposeOpts.mhUnGapFixAltNum - 1);
          }
          for (int index = 0; index < tcHasElem; index++) {
            vFillIns.AddFillChoice(new cFillChoice(tVAddTypeWro.mElems[index].mCont.ToStringV(), tVAddTypeWro.mElems[index].mVMeds.Signature));
          }
          this.mjChoiceMax = vFillIns.mFillChoices.Count - 1;
          this.mbUseMisGen = false;
          tcAllChoice = tcHasElem;
        }

        if (vComposeOpts.mbUnAltMisGen) {
          // Misspellings are generated when they are wanted unconditionally, or when the fixed
          // count still lacks entries, or when no alternative exists yet. For example, with
          // mhUnGapFixAltNum 4 and one wrong alternative, 4 > 2 holds and 3 - 1 = 2 misspellings
          // are requested.
          if ((!vComposeOpts.mbUnAltMisGenIfNec) || (vComposeOpts.mbUnGapFixAltNumUse && vComposeOpts.mhUnGapFixAltNum > tcAllChoice + 1) || tcAllChoice == 0) {
            // The start index is kept if wrong alternatives were already added, so one range
            // covers both kinds.
            if (this.mjChoiceMin < 0) {
              this.mjChoiceMin = vFillIns.mFillChoices.Count;
            }
            
            int lecOpMisGenMax1 = vComposeOpts.mhUnGapFixAltNum - 1;
            cVBits[] alWrongCandyVBits = vComposeOpts.mSpellWrong.
              SpellWrong(vCont, vSWLang, vComposeOpts.mhOpSpellMisMin, vComposeOpts.mhOpSpellMisMax, 
                         lecOpMisGenMax1 - tcAllChoice, vComposeFillIn.mStys, vUI);

            if (alWrongCandyVBits != null && alWrongCandyVBits.Length > 0) {
              foreach (cVBits tVBits in alWrongCandyVBits) {
                vFillIns.AddFillChoice(new cFillChoice(tVBits.ToStringV(), null));
                tVBits.Dispose();
              }
            }

            this.mjChoiceMax = vFillIns.mFillChoices.Count - 1;
            this.mbUseMisGen = true;
            // The count is recomputed from the range. If nothing was added, the range is
            // count..count-1 and the result is 0.
            tcAllChoice = this.mjChoiceMax - this.mjChoiceMin + 1;
          }
        }

        // The solution is appended as the last choice only when at least one alternative exists.
        // The averaging loop stops before that entry because the solution was counted at the
        // start. For example, a solution of 5 characters and alternatives of 4 and 6 give (5 + 4 +
        // 6) / 3 = 5.
        if (tcAllChoice>0) {
          vFillIns.AddFillChoice(new cFillChoice(lsSolve, vIVMeds.Signature));
          this.mjChoiceMax = vFillIns.mFillChoices.Count - 1;

          for (int index = this.mjChoiceMin; index < this.mjChoiceMax; index++) {
            this.miAvgLen = this.miAvgLen + cVData.VTextCharCount(vFillIns.mFillChoices[index].msVText);
          }
          this.miAvgLen = gV.DivRound(this.miAvgLen, this.ChoiceCount);
        }

      }

      this.mjCurChoice = -1;
      if (vComposeOpts.mbOpMcSort) {
        vFillIns.SortChoice(this.mjChoiceMin, this.mjChoiceMax);
      }
      else {
        vFillIns.MixChoice(this.mjChoiceMin, this.mjChoiceMax);
      }

      // For a LargeChoice gap, the entry's wrong additions are handed to vComposeFillIn.AddWrong
      // instead of becoming choices.
      if (this.meType == nType.LargeChoice && vComposeOpts.mbUnGapAddWrongUse && vComposeOpts.mhUnGapAddWrong > 0 && vComposeOpts.mbUnAltWrong) {
        if (vbHasAdd && vIVAdds.TypeWro.HasElem) {
          vComposeFillIn.AddWrong(vIVAdds.TypeWro);
        }
      }

      // Rights
      vFillIns.AddFillRight(new cFillRight(this.msVTextSolve, vIVMeds.Signature, 0, false), false, 0);
      this.mjRightMin = vFillIns.mFillRights.Count - 1;
      this.mjRightMax = vFillIns.mFillRights.Count - 1;

      // History
      this.mbSolved = false;
      this.miPerc = -1;
      this.mbPercByHapi = false;
      this.miLang = viILang;

      cVAddType tVAddTypeRig = vIVAdds.TypeRig;
      // Extra accepted answers from the entry's additions are appended after the solution, and the
      // range is widened to the new end.
      if (vbHasAdd && tVAddTypeRig.HasElem) {
        foreach (cVAddElem tVAddElem in tVAddTypeRig.mElems) {
          vFillIns.AddFillRight(new cFillRight(tVAddElem.mCont.ToStringV(), tVAddElem.mVMeds.Signature, 0, false), true, this.mjRightMin);
        }
        this.mjRightMax = vFillIns.mFillRights.Count - 1;
      }

      // Every right of this gap is put into group 0.
      for (int tiFillInRight = this.mjRightMin; tiFillInRight <= this.mjRightMax; tiFillInRight++) {
        vFillIns.mFillRights[tiFillInRight].miGroup = 0;
      }
    }

    /// <summary>
    /// View types ignore veGapCont: ViewFull always returns the solution and ViewEmpty returns
    /// empty content. Any other veGapCont value is reported through gM.UnexpectedCase and yields
    /// empty content.
    /// </summary>
    internal cVBits Text(cVP.nGapCont veGapCont)
    {
      switch (this.meType) {
        case nType.ViewFull:
          return cVBits.FromVText(this.msVTextSolve);
        case nType.ViewEmpty:
          return new cVBits();
      }

      switch (veGapCont) {
        case cVP.nGapCont.Empty:
          return new cVBits();
        case cVP.nGapCont.Current:
          return cVBits.FromVText(this.msVTextCurrent);
        case cVP.nGapCont.Solution:
          return cVBits.FromVText(this.msVTextSolve);
        default:
          gM.UnexpectedCase("");
          return new cVBits();
      }
    }

    internal bool IsTypeLargeOrMultipleChoice {
      get {
        return this.meType == nType.MultipleChoice || this.meType == nType.LargeChoice;
      }
    }

    internal bool HasChoice {
      get {
        return this.mjChoiceMin >= 0 && this.mjChoiceMin <= this.mjChoiceMax;
      }
    }

    internal bool HasRight {
      get {
        return this.mjRightMin >= 0 && this.mjRightMin <= this.mjRightMax;
      }
    }

    /// <summary>
    /// Returns 1 when both indexes are -1, so check HasChoice before relying on the count. For
    /// example, min 3 and max 6 give 4.
    /// </summary>
    internal int ChoiceCount {
      get {
        return this.mjChoiceMax - this.mjChoiceMin + 1;
      }
    }

    internal int RightCount {
      get {
        return this.mjRightMax - this.mjRightMin + 1;
      }
    }

    /// <summary>
    /// The slot is the enum value plus 1.
    /// </summary>
    internal cCT CT(gM.nCT veCT)
    {
      return this.maCtList[1 + (int)veCT];
    }

    /// <summary>
    /// Holds one layout slot of the gap: a gap index range, a paragraph and a column, each -1 when
    /// unset, plus a scale addition that defaults to 0.
    /// </summary>
    internal class cCT {
      internal int mjPrinGapMin;
      internal int mjPrinGapMax;

      internal int mjPar;
      internal int mjCol;
      internal int miScaleAdd;

      internal cCT()
      {
        this.Clear();
      }

      internal cCT(cCT vModel)
      {
        this.mjPrinGapMin = vModel.mjPrinGapMin;
        this.mjPrinGapMax = vModel.mjPrinGapMax;
        this.mjPar = vModel.mjPar;
        this.mjCol = vModel.mjCol;
        this.miScaleAdd = vModel.miScaleAdd;
      }

      internal void Clear()
      {
        this.mjPrinGapMin = -1;
        this.mjPrinGapMax = -1;
        this.mjPar = -1;
        this.mjCol = -1;
        this.miScaleAdd = 0;
      }
    }
  }
}
