/*
 * Support types for a training session. cContUnitFile is the saved record of an interrupted unit:
 * it is filled from unit options, from a versioned data stream or from the older upgrade input,
 * and it builds the captions and list columns shown for that unit. cFillInsOfAbfs keeps optional
 * fill-ins per Abf, and cHalf keeps one half's entry text and marker strings, which GapContent can
 * blank or reduce to keywords. cHalfExt and cHalfExts hold the saved form of halves; each item
 * stores the index of its partner, and Mix keeps those links consistent. cPause freezes and
 * restores stopwatches, timers and the game around a pause, and cSpeech keeps a one-based list of
 * speech bits that it paints on a shared time axis and matches phoneme by phoneme against a user's
 * recognition result.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Vok.Core.Training {
  /// <summary>
  /// Every Save and Load pair in this class must read and write the fields in the same order. Load
  /// uses the file version to choose which fields are present.
  /// </summary>
  public class cContUnitFile {
    // ContUnitFile  = ContinueUnitFile

    internal string msFileName;
    /// <summary>
    /// ToStringArray sets this index to the list position it was called with.
    /// </summary>
    internal int mjCurListIndex = 0;
    internal DateTime mtBeginDateTime, mtCancelDateTime;
    internal gM.nTT meTrainType = gM.nTT.None;
    internal gM.nTTVariant meTrainTypeVariant = gM.nTTVariant.None;
    internal gM.nLearnMode meLearnMode = gM.nLearnMode.None;
    internal bool mbIsTutUnit;
    public int miNAbfStart;
    internal int miTimeSum;
    public float mfProgress;
    public string msTopic;

    public const int miINFO_COLUMNS_COUNT = 4; // in 'ToStringArray'

    /// <summary>
    /// The fields keep their initializers until Load or LoadVT2 fills them.
    /// </summary>
    internal cContUnitFile () {
    } // New


    /// <summary>
    /// Copies the snapshot fields from the unit options. meLearnMode is not copied, so it keeps its
    /// default of None.
    /// </summary>
    internal cContUnitFile (cUnitOpt vUnitOpt) {
      mtBeginDateTime = vUnitOpt.mtBeginDateTime;
      mtCancelDateTime = vUnitOpt.mtCancelDateTime;
      meTrainType = vUnitOpt.meTrainType;
      meTrainTypeVariant = vUnitOpt.meTrainTypeVariant;
      mbIsTutUnit = vUnitOpt.mbIsTutUnit;
      miNAbfStart = vUnitOpt.miNAbfStart;
      miTimeSum = vUnitOpt.miTimeSum_cs;
      mfProgress = vUnitOpt.mfProgress;
      msTopic = vUnitOpt.msTopic;
    } //New


    internal string BeginDate { get { return gV.CultStr (mtBeginDateTime, false); } }
    internal string BeginTime { get { return gV.CultStrOfTime (mtBeginDateTime); } }

    /// <summary>
    /// jDaysBack counts calendar days, not elapsed hours. A start at 23:50 yesterday, seen at 00:10
    /// today, gives 1. Values 0 to 2 choose a day-relative text with only the time. Any other
    /// value, including a negative one for a future date, falls to resource 244, which shows both
    /// date and time.
    /// </summary>
    public string BeginTimeCapt (cUI vUI) {
      // - vUI is needed in case of Portuguese
      int jDaysBack = Convert.ToInt32 (DateTime.Now.Date.Subtract (mtBeginDateTime.Date).TotalDays);

      switch (jDaysBack) {
        case 0 : return gV.Tx (vUI.Res (241, "Heute, ~1 Uhr"                 ),  BeginTime );
        case 1 : return gV.Tx (vUI.Res (242, "Gestern, ~1 Uhr"               ),  BeginTime );
        case 2 : return gV.Tx (vUI.Res (243, "Vorgestern, ~1 Uhr"           ),  BeginTime );
        default: return gV.Tx (vUI.Res (244, "~1, ~2 Uhr"                   ),  BeginDate,  BeginTime );
      } // switch
    } // BeginTimeCapt


    internal string CancelDate { get { return gV.CultStr (mtCancelDateTime, false); } }
    internal string CancelTime { get { return gV.CultStrOfTime (mtCancelDateTime); } }

    /// <summary>
    /// Works like BeginTimeCapt but on the cancel moment, using resources 245 to 248.
    /// </summary>
    public string CancelTimeCapt (cUI vUI) {
      // - vUI is needed in case of Portuguese
      int jDaysBack = Convert.ToInt32 (DateTime.Now.Date.Subtract (mtCancelDateTime.Date).TotalDays);

      switch (jDaysBack) {
        case 0 : return gV.Tx (vUI.Res (245, "Heute, ~1 Uhr"                 ),  CancelTime );
        case 1 : return gV.Tx (vUI.Res (246, "Gestern, ~1 Uhr"               ),  CancelTime );
        case 2 : return gV.Tx (vUI.Res (247, "Vorgestern, ~1 Uhr"           ),  CancelTime );
        default: return gV.Tx (vUI.Res (248, "~1, ~2 Uhr"                   ),  CancelDate, CancelTime );
      } // switch
    } // CancelTimeCapt


    /// <summary>
    /// The same day-relative choice as CancelTimeCapt, but with resources 252 to 255. ToStringArray
    /// uses it for the last column.
    /// </summary>
    private string CancelTimeCapt2 (cUI vUI) {

      int jDaysBack = Convert.ToInt32 (DateTime.Now.Date.Subtract (mtCancelDateTime.Date).TotalDays);

      switch (jDaysBack) {
        case 0 : return gV.Tx (vUI.Res (252, "heute, ~1 Uhr"                ),  CancelTime );
        case 1 : return gV.Tx (vUI.Res (253, "gestern, ~1 Uhr"              ),  CancelTime );
        case 2 : return gV.Tx (vUI.Res (254, "vorgestern, ~1 Uhr"           ),  CancelTime );
        default: return gV.Tx (vUI.Res (255, "~1, ~2 Uhr"                   ),  CancelDate, CancelTime );
      } // switch
    } // CancelTimeCapt2


    /// <summary>
    /// Divides the stored time sum by 8.64e6 and lets CultStrOfTime format the quotient. A stored
    /// 8.64e6 gives 1.0.
    /// </summary>
    public string TimeSum (cUI vUI) { return gV.Tx (vUI.Res (256, "~1 Stunden"), gV.CultStrOfTime (miTimeSum / 8.64e6)); }

    /// <summary>
    /// Reads the older upgrade layout, which has no variant, learn mode or topic. The variant is
    /// derived from the train type, the learn mode is None and the topic is empty.
    /// </summary>
    internal void LoadVT2 (Upgrade.cInput vInput) {
      //================
      if (!gM.AssertTrue (true)) return;
      mtBeginDateTime = vInput.ReadDtmOfIntAndInt ();
      mtCancelDateTime = vInput.ReadDtmOfIntAndInt ();
      // The train type is stored one higher than its enum value, both here and in Save and Load,
      // so the value read back is decremented.
      meTrainType = gM.ValidTrainType (vInput.ReadSho () - 1, true);
      meTrainTypeVariant = meTrainType == gM.nTT.Train  ?  gM.nTTVariant.Train_Oral  :  gM.nTTVariant.None; // TTVariant aus TT gewinnen
      meLearnMode = gM.nLearnMode.None;
      mbIsTutUnit = vInput.ReadBlnDirectly ();
      miNAbfStart = vInput.ReadInt ();
      miTimeSum = vInput.ReadInt ();
      mfProgress = vInput.ReadSng ();
      msTopic = "";
    } // LoadVT2


    /// <summary>
    /// Always writes the newest layout, including the variant and the learn mode. Load reads those
    /// two only when the file version is 40113 or higher.
    /// </summary>
    internal void Save (cDataWriter vDwr) {
      //=============================
      vDwr.Write (mtBeginDateTime);
      vDwr.Write (mtCancelDateTime);
      vDwr.Write ((int)meTrainType + 1);
      vDwr.Write ((int)meTrainTypeVariant);
      vDwr.Write ((int)meLearnMode);
      vDwr.Write (mbIsTutUnit);
      vDwr.Write (miNAbfStart);
      vDwr.Write (miTimeSum);
      vDwr.Write (mfProgress);
      vDwr.Write (msTopic);
    } //Save


    /// <summary>
    /// Reads fields in the order Save writes them, but skips or substitutes fields that older file
    /// versions lack.
    /// </summary>
    internal void Load (gM.nVersion veVersion, cDataReader vDrd) {
      //======================================================
      mtBeginDateTime = vDrd.ReadDtm ();
      mtCancelDateTime = vDrd.ReadDtm ();
      meTrainType = gM.ValidTrainType (vDrd.ReadInt32 () - 1, true);
      if (vDrd.FileVersion < 40110)
        // TrainTypeVariant can be determined from TT:
        meTrainTypeVariant = meTrainType == gM.nTT.Train  ?  gM.nTTVariant.Train_Oral  :  gM.nTTVariant.None; // TTVariant aus TT gewinnen
      else if (vDrd.FileVersion < 40113) {
          // Only versions from 40110 up to but not including 40113 store a flag here instead of
          // the variant number. ValidTrainTypeVariant turns the flag and the train type into a
          // variant.
          bool bIsBasis = vDrd.ReadBool ();
          meTrainTypeVariant = gM.ValidTrainTypeVariant (meTrainType, bIsBasis);
      }
      else
        meTrainTypeVariant = gM.ValidTrainTypeVariant (vDrd.ReadInt32 ());

      // Learn mode exists in the stream only from 40113 on.
      if (vDrd.FileVersion < 40113)
        meLearnMode = gM.nLearnMode.None;  // vor 4.1.13 nicht im Output -- dann 'None' nehmen
      else
        meLearnMode = gM.ValidLearnMode (vDrd.ReadInt32 (), true);

      mbIsTutUnit = vDrd.ReadBool ();
      miNAbfStart = vDrd.ReadInt32 ();
      miTimeSum = vDrd.ReadInt32 ();
      mfProgress = vDrd.ReadSingle ();
      msTopic = vDrd.ReadString ();
    } // Load


    /// <summary>
    /// Returns miINFO_COLUMNS_COUNT strings: the list number, the train type name, the progress
    /// with a percent sign and the cancel caption. The index is zero-based but shown one-based, so
    /// item 0 gives "1. ".
    /// </summary>
    public string[] ToStringArray (cUI vUI, int vjItemIndex) {

      mjCurListIndex = vjItemIndex;

      string[] saColumnInfo = new string[miINFO_COLUMNS_COUNT];
      saColumnInfo[0] = gV.CultStr (mjCurListIndex + 1, true) + ". "; // 'Index'
      saColumnInfo[1] =
        vUI.NameOfTrainType (meTrainType, meTrainTypeVariant, meLearnMode, false); // 'Train type';
      saColumnInfo[2] = gV.Tx ("~1%", gV.CultStr (mfProgress, 0, false, false));
      saColumnInfo[3] = CancelTimeCapt2 (vUI);     // 'Terminated': zB'Fr, 15:31 Uhr'

      return saColumnInfo;

    } // ToStringArray


    /// <summary>
    /// Tutorial units get the text of resource 240 and a space in front of the train type name.
    /// </summary>
    public string TrainTypeCapt (cUI vUI) {
      //----------------------------
      if (mbIsTutUnit)
        return vUI.Res (240, "Tutorium:") + " " + vUI.NameOfTrainType(meTrainType, meTrainTypeVariant, meLearnMode, false);
      else
        return vUI.NameOfTrainType (meTrainType, meTrainTypeVariant, meLearnMode, false);
    } // TrainTypeCapt

  } // cContUnitFile


  //##################################################################

  internal class cEnableSentResult {
    /// <summary>
    /// Holds a count and two marker strings together as one result; it has no logic of its own.
    /// </summary>
    internal int miEnableSentCount;
    internal string msWrdMx, msPhrMx;

    internal cEnableSentResult (int viEnableSentCount, string vsWrdMx, string vsPhrMx) {
      miEnableSentCount = viEnableSentCount;
      msWrdMx = vsWrdMx;
      msPhrMx = vsPhrMx;
    } // New
  } // cEnableSentResult

  //##################################################################

  public class cFillInsOfAbfs {
    /// <summary>
    /// One-based array, so slot 0 is never used. Arrays are sized to the Abf count plus one, and a
    /// null slot means that Abf has no fill-ins.
    /// </summary>
    internal Vok.Core.VP.cFillIns[] mFillInsOfAbf;
    /// <summary>
    /// Raised to the fill-in class's required version when that value is higher than 30000.
    /// </summary>
    internal static int miREQ_VERSION = gV.MaxInt (30000, Vok.Core.VP.cFillIns.miREQ_VERSION);




    /// <summary>
    /// Allocates Count+1 slots so that indices 1 to viAbfsCount are valid.
    /// </summary>
    internal void Init (int viAbfsCount) {
      mFillInsOfAbf = new Vok.Core.VP.cFillIns[viAbfsCount + 1];
      for (int i = 1; i <= viAbfsCount; i++)
        mFillInsOfAbf[i] = null;
    } // Init


    /// <summary>
    /// For each Abf from 1 to viNAbf, writes an "empty" flag and writes the fill-ins only when the
    /// slot is non-null. viNAbf must not exceed the array length minus one.
    /// </summary>
    internal void Save (cDataWriter vDwr, int viNAbf) {
      //------------------------------------------------
      for (int i = 1; i <= viNAbf; i++) {
        bool bEmpty = mFillInsOfAbf[i] == null;
        vDwr.Write (bEmpty);
        if (bEmpty == false) mFillInsOfAbf[i].Save (vDwr);
      } // for
    } // Save


    /// <summary>
    /// Mirrors Save: it reallocates the array to viNAbf+1 slots and creates a cFillIns only where
    /// the flag says the slot is not empty.
    /// </summary>
    internal void Load (cDataReader vDrd, int viNAbf) {
      mFillInsOfAbf = new Vok.Core.VP.cFillIns[viNAbf + 1];
      for (int i = 1; i <= viNAbf; i++) {
        bool bEmpty = vDrd.ReadBool ();
        Vok.Core.VP.cFillIns oFillIns = null;
        if (bEmpty == false) {
          oFillIns = new Vok.Core.VP.cFillIns (null);
          oFillIns.Load (vDrd);
        }
 
        mFillInsOfAbf[i] = oFillIns;
      } // for
    } // Load


    /// <summary>
    /// The older layout stores all fill-ins in one shared container. Each Abf then takes its
    /// miFillInCount entries starting at miFillInOffset_VT2, so an Abf with offset 5 and count 3
    /// gets container entries 5, 6 and 7.
    /// </summary>
    internal void LoadVT2 (Upgrade.cInput vInput, cAbfs vAbfs) {
      //=========================================================

      // Read fillins:
      Vok.Core.VP.cFillIns oFillInsCont = new Vok.Core.VP.cFillIns (null);
      oFillInsCont.LoadVT2 (vInput);
      mFillInsOfAbf = new Vok.Core.VP.cFillIns[vAbfs.Count + 1];

      // Create fillins per Abf:
      for (int iAbf = 1; iAbf <= vAbfs.Count; iAbf++) {
        Vok.Core.VP.cFillIns oFillIns = null;
        cAbf oAbf = vAbfs.mAbf[iAbf];
        // Abfs with no fill-ins keep a null slot, which Save later writes as empty.
        if (oAbf.miFillInCount > 0) {
          oFillIns = new Vok.Core.VP.cFillIns (null);
          // Add fillins for this Abf:
          for (int i = 0; i < oAbf.miFillInCount; i++)
            oFillIns.AddFillIn (oFillInsCont.mFillIns[oAbf.miFillInOffset_VT2 + i]);

          // Fill+restore fillin string terms (includes HapiChoices):
          oFillIns.RestoreRightAndChoiceVT2 ();
        }

        mFillInsOfAbf[iAbf] = oFillIns;
      } // For iAbf
    } // LoadVT2

  } // class cFillInsOfAbfs

  //##################################################################

  public class cHalf {
    //================

    public enum nControls { None, Left, Right }

    /// <summary>
    /// Set from the constructor argument, Clear and CopyFrom.
    /// </summary>
    internal gM.nCT meCT = gM.nCT.Irrelevant;
    internal int miAbfNum;
    internal string msVText;

    internal int miLang;
    /// <summary>
    /// GapContent reads msWrdMx followed by msPhrMx as one marker per Normal or Form line of
    /// msVText, in line order.
    /// </summary>
    internal string msWrdMx, msPhrMx;
    /// <summary>
    /// GapContent sets this to -1 after reducing to keywords, and AddSentInMx then leaves it
    /// unchanged.
    /// </summary>
    internal int miVisiblePhrCount;
    internal gM.nBlock meBlock = gM.nBlock.None;
    internal gM.nAbfCont meCont = gM.nAbfCont.Translation;
    internal string msTransMx;

    public Vok.Core.VP.cVP mVP;
    internal nControls meControls = nControls.None;


    /// <summary>
    /// Clear resets meCT to Irrelevant, so meCT is assigned again after Clear. Without that second
    /// assignment the constructor argument would be lost.
    /// </summary>
    internal cHalf (gM.nCT veCT = gM.nCT.Irrelevant, nControls veControls = nControls.None) {
      meCT = veCT;
      meControls = veControls;

      mVP = new VP.cVP ();
      Clear ();
      meCT = veCT;
    } // New


    /// <summary>
    /// Overridable reset that ends with meCT as Irrelevant. Derived classes can call the protected
    /// overload with a different value.
    /// </summary>
    internal virtual void Clear () { Clear (gM.nCT.Irrelevant); } // Clear


    protected void Clear (gM.nCT veCT) {
      miAbfNum = 0;
      msVText = "";
      miLang = 0;
      msWrdMx = "";
      msPhrMx = "";
      miVisiblePhrCount = 0;
      meBlock = gM.nBlock.None;
      meCont = gM.nAbfCont.Translation;
      msTransMx = "";
      meCT = veCT;
    } // Clear


    /// <summary>
    /// Copies the text, markers and state. mVP and meControls keep the values of this instance.
    /// </summary>
    internal void CopyFrom (cHalf vHalf) {
      //--------------------------------
      miAbfNum = vHalf.miAbfNum;
      msVText = vHalf.msVText;
      miLang = vHalf.miLang;
      msWrdMx = vHalf.msWrdMx;
      msPhrMx = vHalf.msPhrMx;
      miVisiblePhrCount = vHalf.miVisiblePhrCount;
      meBlock = vHalf.meBlock;
      meCont = vHalf.meCont;
      msTransMx = vHalf.msTransMx;
      meCT = vHalf.meCT;
    } // CopyFrom


    internal void Dispose () { } //Dispose


    /// <summary>
    /// Works only for the Wrd block with a count in the range 0 to msPhrMx.Length-1. Otherwise it
    /// returns without change.
    /// </summary>
    internal void AddSentInMx (bool vbShowAll) {
      //-------------------------------------

      if (meBlock != gM.nBlock.Wrd) return; // iVisiblePhrCount stays 0
      if (miVisiblePhrCount < 0) return;
      if (miVisiblePhrCount >= msPhrMx.Length) return;

      // Showing everything makes all phrases visible at once.
      if (vbShowAll) {
        miVisiblePhrCount = msPhrMx.Length;
        return;
      }

      // VisiblePhrCount angleichen an ersten Satz der noch nicht angeboten wurde:

      for (int j = miVisiblePhrCount; j < msPhrMx.Length; j++)
        if (gV.StrContainsAtB (msPhrMx, j, '0') == false) {
          // The count grows to just past the first position, from the current count on, that
          // StrContainsAtB does not report as '0'. If positions 1 and 2 test as '0' and position 3
          // does not, a count of 1 becomes 4. If no such position exists, the count stays as it
          // is.
          miVisiblePhrCount = j + 1;
          return;
        } //if

    } // AddSentInMx


    // Definiert, was im View gezeigt wird.
    internal enum nGapContentType { KeepMx23ForView, KeepMx3, OnlyKeywords }


    /// <summary>
    /// Rewrites msVText according to the marker of each line: '2' or '3' lines are kept, only '3'
    /// lines are kept, or the text is replaced by the gap contents of the '3' lines.
    /// </summary>
    internal void GapContent (nGapContentType veType) {

      // For example, msWrdMx "13" and msPhrMx "2" give "132": the first counted line has marker
      // '1', the second '3' and the third '2'.
      string sAllowedMx = msWrdMx + msPhrMx;
      int n = 0;

      // KeepMx3 needs at least two '3' markers. With fewer it falls back to OnlyKeywords, so "132"
      // switches mode.
      if (veType == nGapContentType.KeepMx3
      && gV.InstrCount (sAllowedMx, '3', -1, -1, false) < 2)
        veType = nGapContentType.OnlyKeywords;

      Vok.Core.VEntry.cVEntry oVEntry =
        new Vok.Core.VEntry.cVEntry (1, msVText, false, false, false, false, null);
      Vok.Core.VEntry.cVEntry oKeywordsAsVEntry = new Vok.Core.VEntry.cVEntry (1);

      int nPar = 0;

      // Lines that are neither Normal nor Form take no marker. Only in KeepMx3 are they blanked to
      // a non-breaking space.
      foreach (Vok.Core.VEntry.cVLin oLin in oVEntry.mVLins) {
        if (oLin.meType != Vok.Core.VEntry.cVLin.nType.Normal
        && oLin.meType != Vok.Core.VEntry.cVLin.nType.Form) {
          if (veType == nGapContentType.KeepMx3) {
            if (oLin.mSep.Contains (Vok.Core.VEntry.cVBit.nSpecial.Par))
              oLin.SetNewText (new Vok.Core.VEntry.cVBits ("\u00A0"), null);
            else
              oLin.SetNewText (new Vok.Core.VEntry.cVBits ("\u00A0"), null);
          }
          continue;
        } //if

        n++;
        // Lines beyond the end of the marker string end the walk, so they stay unchanged in the
        // keep modes and are left out in OnlyKeywords.
        if (n > sAllowedMx.Length) break;
        char cX = sAllowedMx[n - 1];

        switch (veType) {

          // Unkept lines are replaced by a single non-breaking space rather than removed, so the
          // line structure of the entry stays in place.
          case nGapContentType.KeepMx23ForView:
            if (cX == '2' || cX == '3') continue;
            oLin.SetNewText (new Vok.Core.VEntry.cVBits ("\u00A0"), null);
            continue;

          case nGapContentType.KeepMx3:
            if (cX == '3') continue;
            oLin.SetNewText (new Vok.Core.VEntry.cVBits ("\u00A0"), null);
            continue;

          // Only '3' lines leave the switch and reach the keyword extraction below.
          case nGapContentType.OnlyKeywords:
            if (cX != '3') continue;
            break;

          default:
            gM.UnexpectedCase ("");
            break;
        } //switch

        Vok.Core.VEntry.cVBits oBits = oLin.mCont;
        if (oBits.ContainsGaps) {
          bool bWithSlashSep = false;
          for (int iVBit = 0; iVBit < oBits.BitCount; iVBit++) {
            // Each gap start becomes a separate keyword word. Every keyword after the first is
            // preceded by a paragraph separator because nPar is already above zero.
            if (oBits.GapBeginsAt (iVBit)) {
              int jGap = oBits.mVBits[iVBit].mjGap;
              Vok.Core.VEntry.cVBits oBitsToAdd = new Vok.Core.VEntry.cVBits ();
              if (bWithSlashSep)
                oBitsToAdd.AddOrAppendText (" / ", "0", -1);
              else if (nPar > 0)
                oBitsToAdd.AddSpecial (Vok.Core.VEntry.cVBit.nSpecial.Par, "0", -1);

              oKeywordsAsVEntry.BuildAddWrd (Vok.Core.VEntry.cVLin.nType.Normal, oBitsToAdd, oBits.ToGapCont (jGap));
              bWithSlashSep = false;
              nPar++;
            } // if
          } // for
        } // if
        else if (oLin.meType == Vok.Core.VEntry.cVLin.nType.Form) {
          //for single Lins (typical Lins without witdesh nor nuances)
          Vok.Core.VEntry.cVBits oBitsToAdd = new Vok.Core.VEntry.cVBits ();
          // A Form line without gaps is taken whole as one keyword, separated by a paragraph when
          // keywords already exist.
          if (oKeywordsAsVEntry.HasWrd) oBitsToAdd.AddSpecial (Vok.Core.VEntry.cVBit.nSpecial.Par, "0", -1);
          oKeywordsAsVEntry.BuildAddWrd (
                  Vok.Core.VEntry.cVLin.nType.Normal, oBitsToAdd, new Vok.Core.VEntry.cVBits (oLin.mCont));
          nPar++;
        }
      } // for

      // The keep modes rebuild msVText from the modified entry and leave the markers alone.
      switch (veType) {
        case nGapContentType.KeepMx23ForView:
        case nGapContentType.KeepMx3:
          msVText = oVEntry.ToStringV (false);
          return;
        case nGapContentType.OnlyKeywords:
          msVText = oKeywordsAsVEntry.ToStringV (false);
          meCont = gM.nAbfCont.Translation;
          // Each extracted keyword gets marker '3', so the new text and msWrdMx stay the same
          // length. Three keywords give "333".
          msWrdMx = new string ('3', nPar);
          msPhrMx = "";
          // With -1 and the Wrd block set, AddSentInMx makes no further change.
          miVisiblePhrCount = -1;
          msTransMx = "";
          meBlock = gM.nBlock.Wrd;
          return;
        default:
          gM.UnexpectedCase ("");
          return;
      } //switch


    } // GapContent
  } // cHalf

  //##################################################################

  internal class cHalfExt {
    //==================

    // Saved version of cHalf:
    internal int miAbfNum;

    /// <summary>
    /// Stored and copied as a whole; no code here reads its content.
    /// </summary>
    private string msInfoMx = "";

    internal int miVisiblePhrCount;
    /// <summary>
    /// Copied by reference in CopyFrom and CopyTo, so linked halves share one pack. Save writes an
    /// empty pack when this is null.
    /// </summary>
    private Vok.Core.VP.cFillInPack mFillInPack = new Vok.Core.VP.cFillInPack ();
    private int miVscValue;

    /// <summary>
    /// Index of the partner item in cHalfExts, or -1 for none. It is stored one higher, so -1 is
    /// written as 0.
    /// </summary>
    internal int mjOtherHalfExt = -1;


    internal cHalfExt () { } //Neu


    internal cHalfExt (Vok.Core.Upgrade.cInput vInput) { LoadVT2 (vInput); } //Neu


    internal cHalfExt (cDataReader vDrd) { Load (vDrd); } //Neu


    internal cHalfExt (cHalfConnect vModel) {
      //----------------------
      //
      // Needed when less than 9 entries for Concentration, so that
      // every entry is required twice:

      CopyFrom (vModel);
    } //Neu

    /// <summary>
    /// The field order here must match Load and LoadVT2.
    /// </summary>
    internal void Save (cDataWriter vDwr) {
      //------------------------
      vDwr.Write (miAbfNum);
      vDwr.Write (miVisiblePhrCount);
      vDwr.Write (msInfoMx);
      vDwr.Write (miVscValue);
      if (mFillInPack == null) VP.cFillInPack.SaveEmpty (vDwr);
      else mFillInPack.Save (vDwr);
      vDwr.Write (mjOtherHalfExt + 1);
    } // Save


    /// <summary>
    /// Older upgrade layout: the info and the fill-in pack come as strings that ReadStrAndRestore
    /// restores.
    /// </summary>
    private void LoadVT2 (Upgrade.cInput vInput) {
      //=============================
      if (!gM.AssertTrue (true)) return;
      miAbfNum = vInput.ReadInt ();
      miVisiblePhrCount = vInput.ReadInt ();
      msInfoMx = vInput.ReadStrAndRestore ();
      miVscValue = vInput.ReadInt ();
      string sFillInPack = vInput.ReadStrAndRestore ();
      mFillInPack = new VP.cFillInPack (sFillInPack);
      mjOtherHalfExt = vInput.ReadInt () - 1;
    } // LoadVT2


    /// <summary>
    /// Reads in Save's order. Files before version 40102 hold the fill-in pack as a string instead
    /// of a structured block.
    /// </summary>
    private void Load (cDataReader vDrd) {
      miAbfNum = vDrd.ReadInt32 ();
      miVisiblePhrCount = vDrd.ReadInt32 ();
      msInfoMx = vDrd.ReadString ();
      miVscValue = vDrd.ReadInt32 ();

      if (vDrd.FileVersion < 40102)
        mFillInPack = new VP.cFillInPack (vDrd.ReadString ());
      else
        mFillInPack = new VP.cFillInPack (vDrd);

      mjOtherHalfExt = vDrd.ReadInt32 () - 1;
    } // Load


    /// <summary>
    /// Takes the content from the model but not mjOtherHalfExt, which keeps its own value of -1
    /// unless it is set later.
    /// </summary>
    internal void CopyFrom (cHalfConnect vHalf) {
      //-------------------------
      miVisiblePhrCount = vHalf.miVisiblePhrCount;
      miAbfNum = vHalf.miAbfNum;
      miVscValue = vHalf.miVscValue;
      mFillInPack = vHalf.mFillInPack;
      msInfoMx = vHalf.msInfoMx;
    } // CopyFrom


    /// <summary>
    /// Writes back everything except miAbfNum.
    /// </summary>
    internal void CopyTo (cHalfConnect vHalf) {
      //----------------------
      vHalf.mFillInPack = mFillInPack;
      vHalf.msInfoMx = msInfoMx;
      vHalf.miVisiblePhrCount = miVisiblePhrCount;
      vHalf.miVscValue = miVscValue;
    } // CopyTo


    /// <summary>
    /// -10 marks an invalid item. It is outside the 0 and up range that counts otherwise take, and
    /// it is also different from the -1 that cHalf uses.
    /// </summary>
    internal bool IsValid { get { return miVisiblePhrCount != miINVALID_VISIBLE_PHR_COUNT; } }

    private const int miINVALID_VISIBLE_PHR_COUNT = -10;
    internal void SetInvalid () { miVisiblePhrCount = miINVALID_VISIBLE_PHR_COUNT; }
    /// <summary>
    /// Raised to the fill-in pack's required version when that is higher than 30000.
    /// </summary>
    internal static int miREQ_VERSION = gV.MaxInt (30000, VP.cFillInPack.miREQ_VERSION);
  } // cHalfExt

  //##################################################################
  //##################################################################

  public class cHalfExts {
    //=============
    // Array for 'cHalfExt'

    private System.Collections.Generic.List<cHalfExt> mHalfExts = new System.Collections.Generic.List<cHalfExt> ();


    internal cHalfExts () { } //Neu
    internal cHalfExts (cDataReader vDrd) { Load (vDrd); } //Neu

    internal int Count { get { return mHalfExts.Count; } }
    /// <summary>
    /// Zero-based, unlike the one-based arrays in cFillInsOfAbfs and cSpeech.
    /// </summary>
    internal cHalfExt this[int vjIndex] { get { return mHalfExts[vjIndex]; } }
    internal void Add (cHalfExt vNewHalfExt) { mHalfExts.Add (vNewHalfExt); }
    internal void Clear () { mHalfExts.Clear (); }


    /// <summary>
    /// Swaps items A and B and also swaps their partners, then rewrites the four partner links.
    /// Pairs stay together and both members move: X at A with partner P at pA, and Y at B with
    /// partner Q at pB, end as Y at A with Q at pA, and X at B with P at pB. If A and B are
    /// partners of each other, the two swaps cancel and nothing changes.
    /// </summary>
    internal void Mix (int vjIndexA, int vjIndexB) {
      //----------------
      int jOtherHalfExtNew_A = mHalfExts[vjIndexA].mjOtherHalfExt;
      int jOtherHalfExtNew_B = mHalfExts[vjIndexB].mjOtherHalfExt;

      cHalfExt oHalfExtA = mHalfExts[vjIndexA];
      mHalfExts[vjIndexA] = mHalfExts[vjIndexB];
      mHalfExts[vjIndexB] = oHalfExtA;

      oHalfExtA = mHalfExts[jOtherHalfExtNew_A];
      mHalfExts[jOtherHalfExtNew_A] = mHalfExts[jOtherHalfExtNew_B];
      mHalfExts[jOtherHalfExtNew_B] = oHalfExtA;
      mHalfExts[vjIndexA].mjOtherHalfExt = jOtherHalfExtNew_A;
      mHalfExts[vjIndexB].mjOtherHalfExt = jOtherHalfExtNew_B;
      mHalfExts[jOtherHalfExtNew_A].mjOtherHalfExt = vjIndexA;
      mHalfExts[jOtherHalfExtNew_B].mjOtherHalfExt = vjIndexB;
    } // Mix


    /// <summary>
    /// Writes the count first, then each item in list order. The partner indices depend on this
    /// order.
    /// </summary>
    internal void Save (cDataWriter vDwr) {
      vDwr.Write (mHalfExts.Count);
      foreach (cHalfExt oHalfExt in mHalfExts) oHalfExt.Save (vDwr);
    } // Save


    /// <summary>
    /// Replaces the list with items read from the older upgrade layout.
    /// </summary>
    internal void LoadVT2 (Upgrade.cInput vInput) {
      //=============================
      if (!gM.AssertTrue (true)) return;
      mHalfExts.Clear ();
      int nHalfExts = vInput.ReadInt ();
      for (int i = 0 ; i < nHalfExts; i++)
        mHalfExts.Add (new cHalfExt (vInput));
    } // LoadVT2


    /// <summary>
    /// Clears first, so loading replaces the content instead of appending to it.
    /// </summary>
    private void Load (cDataReader vDrd) {
      mHalfExts.Clear ();
      int nHalfExt = vDrd.ReadInt32 ();
      for (int i = 0 ; i < nHalfExt; i++)
        mHalfExts.Add (new cHalfExt (vDrd));
    } // Load

    internal static int miREQ_VERSION = gV.MaxInt (30000, cHalfExt.miREQ_VERSION);
  } // cHalfExts

  //##################################################################

  internal class cPause {
    //==============
    private bool mbTmrExamWasEnabled;
    private bool mbTmrSuperWasEnabled;
    private bool mbStopWatchQWasPaused;
    private bool mbStopWatchQAWasPaused;
    private DateTime mtPauseBeginDate;

    /// <summary>
    /// Records whether each stopwatch was already paused before the pause began, and pauses only
    /// the ones that were running. Finish then resumes only those, so a stopwatch paused earlier
    /// stays paused.
    /// </summary>
    internal cPause (
      cStopWatch vStopWatchQ,
      cStopWatch vStopWatchQA,
      Training.BreakOut.cGame vGame,
      cUnitOpt vUnitOpt,
      bool vbTmrExamWasEnabled,
      bool vbTmrSuperWasEnabled = false) {
      //-----------------------------------
      mbTmrExamWasEnabled = vbTmrExamWasEnabled;
      mbTmrSuperWasEnabled = vbTmrSuperWasEnabled;

      //------------------------------
      // Stop StopWatches as Pause begins, but save their state:
      mbStopWatchQWasPaused = vStopWatchQ.SWPaused ();         // (true, if paused before we entered Pause)
      if (mbStopWatchQWasPaused == false) vStopWatchQ.SWPause ();
      mbStopWatchQAWasPaused = vStopWatchQA.SWPaused ();      // (true, if paused before we entered Pause)
      if (mbStopWatchQAWasPaused == false) vStopWatchQA.SWPause ();

      // The game is paused only for units where IsTraz is set, and Finish makes the same check
      // before resuming it.
      if (vUnitOpt.IsTraz) vGame.PauseBegin ();

      // Save pause begin:
      mtPauseBeginDate = DateTime.Now;
    } // New


    /// <summary>
    /// Measured from construction, so it covers the whole pause until Finish.
    /// </summary>
    internal TimeSpan TimeElapsed { get { return DateTime.Now.Subtract (mtPauseBeginDate); } }


    /// <summary>
    /// Must get the same stopwatches, game and unit options as the constructor. The timers are set
    /// back to the enabled state given at construction, and the second timer is touched only when a
    /// delegate is passed.
    /// </summary>
    internal void Finish (
      cStopWatch vStopWatchQ,
      cStopWatch vStopWatchQA,
      Training.BreakOut.cGame vGame,
      cUnitOpt vUnitOpt,
      EnableTimer vdelEnableTimerExam,
      EnableTimer vdelEnableTimerSuper = null) {
      //-----------------------------------------------
      vdelEnableTimerExam (mbTmrExamWasEnabled);
      if (vdelEnableTimerSuper != null) vdelEnableTimerSuper (mbTmrSuperWasEnabled);
      if (mbStopWatchQWasPaused == false) vStopWatchQ.SWResume ();
      if (mbStopWatchQAWasPaused == false) vStopWatchQA.SWResume ();

      if (vUnitOpt.IsTraz) vGame.PauseEnd ();
    } // Finish

    /// <summary>
    /// Callback used by Finish to set a timer's enabled state.
    /// </summary>
    internal delegate void EnableTimer (bool vbEnabled);
  } // cPause

  //##################################################################

  public class cSpeech {
    // Sprache
    //========

    const double mdPAUSE_BETWEEN_BITS_sec = 0.1d;

    /// <summary>
    /// One-based; slot 0 is never used. mBit stays null until the first Add.
    /// </summary>
    private cSpeechBit[] mBit;
    private int miNBit;

    /// <summary>
    /// Result of the last CalcMatch_HAPI call; null when nothing matched.
    /// </summary>
    private cSpeechMatch_HAPI mMatch;


    internal cSpeech (Lang.cIsoLang vIsoLang, gM.nHapiLang veHapiLang) { } // New

    internal void Add (string vsWavPth, string vsText, VEntry.cVMeds vVMeds, int viILang, cUI vUI) {
      //--------------------------
      Add (new cSpeechBit (vsWavPth, vUI, vsText, vVMeds, viILang));
    } // Add


    /// <summary>
    /// Array.Resize creates the array on the first call and grows it by one slot on each later
    /// call. Three adds leave mBit with length 4 and bits at 1 to 3.
    /// </summary>
    internal void Add (cSpeechBit vBit) {
      miNBit += 1;
      Array.Resize (ref mBit, miNBit + 1);
      mBit[miNBit] = vBit;
    } // Add


    /// <summary>
    /// Disposes each bit and drops the array.
    /// </summary>
    internal void Dispose () {
      for (int i = 1; i <= miNBit; i++) mBit[i].Dispose ();
      mBit = null; 
    } // Dispose


    internal void CalcHapiResult_HAPI (cSession vSession, VF.cVF vVF, cUnitOpt vUnitOpt) {
      for (int i = 1; i <= miNBit; i++)
        mBit[i].CalcHapiResult_HAPI (vSession, vVF, vUnitOpt);
    } // CalcHapiResult


    internal int BitCount { get { return miNBit; } }

    /// <summary>
    /// Returns null for indices outside 1 to BitCount instead of throwing.
    /// </summary>
    internal cSpeechBit Bit (int viIBit) {
      if (viIBit < 1 || viIBit > miNBit) return null;
      return mBit[viIBit];
    } // Bit


    /// <summary>
    /// All bits share one time axis, so each bit is painted from its start offset against the total
    /// duration.
    /// </summary>
    internal void Paint (
      Graphics g,
      UI.cColors vColors,
      cUI vUI,
      Size vsizClient,
      Med.Wav.cWavFile.nPaintStyle veWavFilePaintStyle) {

      // Calc duration (sum of durations + n-1 * Pause between):
      double dDuration_sec = 0;
      // n bits add n-1 pauses. Durations 1.0, 0.5 and 2.0 give 3.5 + 0.2 = 3.7 seconds.
      for (int i = 1; i <= miNBit; i++) {
        dDuration_sec += mBit[i].Duration;
        if (i < miNBit) dDuration_sec += mdPAUSE_BETWEEN_BITS_sec;
      }

      // Paint Background:
      g.Clear (vColors.Col (UI.cColors.nType.WavDesk));

      // Paint bits:
      double dPosition = 0;
      // Start offsets for those durations are 0, 1.1 and 1.7.
      for (int i = 1; i <= miNBit; i++) {
        mBit[i].Paint (g, vColors, vUI, vsizClient, dDuration_sec, dPosition, veWavFilePaintStyle);
        dPosition += mBit[i].Duration;
        dPosition += mdPAUSE_BETWEEN_BITS_sec;
      } // For i

    } // Paint


    /// <summary>
    /// Pass 1 compares phoneme captions bit by bit in order and counts the user phonemes used by
    /// fully matching bits. Pass 2 walks the same bits and records time pairs that map the speech
    /// time axis onto the user recording.
    /// </summary>
    internal void CalcMatch_HAPI (Hapi.cHapiResult vHapiResultUser) {
      //----------------------------
      // Checks how well the user pronuncation matches this Speech configuration which is expected.

      mMatch = null;
      // With no bits, no user result, or nothing recognized, Match_HAPI stays null.
      if (miNBit == 0) return;

      if (vHapiResultUser == null || vHapiResultUser.NothingRecognized) return;

      int cmPhonsMatchedInALL = 0;
      double dMatchTimePosition;

      for (int iPass = 1; iPass <= 2; iPass++) {
        //
        // 1) COUNT
        int cmPhonsMatched = 0;
        dMatchTimePosition = 0;

        for (int iBitSpeech = 1 ; iBitSpeech <= miNBit; iBitSpeech++) {
          var oHapiResultSpeech = mBit[iBitSpeech].mHapiResult;
          if (oHapiResultSpeech == null) break;
          if (oHapiResultSpeech.NothingRecognized) break;

          // Stops when the user has fewer phonemes left than this bit needs. In pass 2 it also
          // stops once the count reached in pass 1 is used up.
          if (vHapiResultUser.PhonCount - cmPhonsMatched < oHapiResultSpeech.PhonCount
          || (iPass == 2 && cmPhonsMatched >= cmPhonsMatchedInALL)) break;

          bool bInALLBitsOfTheSpeech = true;

          foreach (var oPhonSpeech in oHapiResultSpeech.mPhons) {

            // User phonemes are consumed in sequence across bits. Bits with 3 and 2 phonemes use
            // user phonemes 0 to 2 and then 3 to 4.
            var oPhonUser = vHapiResultUser.mPhons[cmPhonsMatched];
            cmPhonsMatched++;

            if (iPass == 1) {
              if (oPhonUser.CaptHapi != oPhonSpeech.CaptHapi) {
                //
                // 1) Compare mistake -- means: This Phons are just not the same.
                bInALLBitsOfTheSpeech = false;
                break;
              }
            }
            else {
              //
              // 2) Store timings:
              mMatch.Add(
                dMatchTimePosition + oPhonSpeech.Min_s - oHapiResultSpeech.FileTimeMin_sec,
                oPhonUser.Min_s);
              // Each speech phoneme's start and end, shifted to its bit's offset on the shared
              // axis, is paired with the user phoneme's start and end.
              mMatch.Add(
                dMatchTimePosition + oPhonSpeech.Max_s - oHapiResultSpeech.FileTimeMin_sec,
                oPhonUser.Max_s);
            }

          } // for userphon


          // A mismatch leaves out the whole bit. In the example, a mismatch at user phoneme 4
          // keeps the count at 3, and the time position covers only bit 1 plus a pause.
          if (bInALLBitsOfTheSpeech == false) break;
          // Updated only after a complete bit matches, so partial matches do not count.
          if (iPass == 1) cmPhonsMatchedInALL = cmPhonsMatched;

          // Advances the offset in the same way Paint does, so the recorded times line up with the
          // painted bits.
          dMatchTimePosition += oHapiResultSpeech.Duration;
          if (iBitSpeech < miNBit) dMatchTimePosition += mdPAUSE_BETWEEN_BITS_sec;

        } // for speech


        // If not even the first bit matched, both passes end and Match_HAPI stays null.
        if (cmPhonsMatchedInALL == 0)
          break;

        // Pass 1 creates the match object, which pass 2 fills. Pass 2 ends by pairing the matched
        // speech length with the end time of the user recording.
        if (iPass == 1) mMatch = new cSpeechMatch_HAPI(cmPhonsMatchedInALL, dMatchTimePosition);
        else {
          mMatch.Add(dMatchTimePosition, vHapiResultUser.FileTimeMax_sec);
        }

      }

    } // CalcMatch_HAPI


    /// <summary>
    /// Null until CalcMatch_HAPI finds at least one fully matching bit.
    /// </summary>
    internal cSpeechMatch_HAPI Match_HAPI { get { return mMatch; } }
  } // CSpeech
}
