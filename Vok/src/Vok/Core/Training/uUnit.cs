/*
 * Sets up and starts a single training lesson from the entries currently selected in the active
 * vocabulary file. PrepareShow resolves the train type and two kinds of working options. Each is
 * taken from the first active source among the lesson, the vocabulary file, the user and the
 * training definition. The dialog helpers then read and adjust this shared state through the
 * current train type, content and learning mode. StartUnit2 writes the chosen options back, fills
 * mUnitOpt, and builds the query list. For each entry it runs StartCMakeMatrix, which encodes
 * every entry line as one mask character and hands the masks to StartNewAbf. Call the constructor,
 * then New2, then PrepareShow before any other member; Result is non-null only after StartUnit2
 * has cleared mbCancel.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using Vok.Core.VEntry;
using Vok.Core.VF;
namespace Vok.Core.Training {
  public class uUnit {
    /// <summary>
    /// Carries the arguments for one showing of the lesson dialog. The public pass-through
    /// properties read mAct.mVF on every access instead of keeping their own values.
    /// </summary>
    public class cShowArgs {
      internal cAct mAct {get;private set;}
      public bool IsTutUnit {get;private set;}
      internal gM.nTT meTrainType {get;private set;}
      internal gM.nTTVariant meTrainTypeVariant {get;private set;}
      internal gM.nLearnMode meLearnMode {get;private set;}

      public cVF VF { get { return mAct.mVF; } }
      public string Lang1Caption{get { return mAct.Lang1Caption; }}
      public string Lang2Caption{get { return mAct.Lang2Caption; }}
      public gM.nHapiLang[] VFHapiLangs { get { return mAct.mVF.meHapiLangs; } }
      public cUnitOptOnce VFUnitOptOnce { get { return mAct.mVF.mUnitOptOnce; } }

      internal cShowArgs(cAct vAct, bool vbTutUnit, gM.nTT veTrainType, gM.nTTVariant veTrainTypeVariant, gM.nLearnMode veLearnMode) {
        mAct=vAct;
        IsTutUnit=vbTutUnit;
        meTrainType=veTrainType;
        meTrainTypeVariant=veTrainTypeVariant;
        meLearnMode=veLearnMode;
      }
      /// <summary>
      /// The tutorial title wins over the others. Otherwise the filtered entry count chooses the
      /// text: exactly 1 uses the singular resource, and any other count is formatted into the
      /// plural text through gV.Tx, so 12 selected entries show 12.
      /// </summary>
      public string Title (cUI vUI) {
        if (IsTutUnit) {
          return vUI.Res(3949,"Einstellungen für die Tutoriumslektion");
        } else {
          if (mAct.mOpt.miFiltered==1) {
            return vUI.Res(3950,"Einstellungen für eine einzelne Lektion. Auswahl: 1 V+eintrag");
          } else {
            return gV.Tx(vUI.Res(3951,"Einstellungen für eine einzelne Lektion. Auswahl: ~1 V+einträge"),gV.CultStr(mAct.mOpt.miFiltered));
          }
        }
      }
    }
    /// <summary>
    /// StartUnit2 calls this only when speech recognition is allowed and enabled, passing the
    /// filled unit options and the session's training options.
    /// </summary>
    public delegate void InitAndCalibrateHapi(cUnitOpt vUnitOpt, cTrainOpt vTrainOpt);
    /// <summary>
    /// StartUnit2 passes the stored per-content options of the lesson and, where allowed, of the
    /// user, so the caller can update them before they are saved.
    /// </summary>
    public delegate void ToUnitOptEach(cUnitOptEach vOpt);
    /// <summary>
    /// StartUnit2 passes the stored once-per-lesson options of the lesson and, where allowed, of
    /// the user, so the caller can update them before they are saved.
    /// </summary>
    public delegate void ToUnitOptOnce(cUnitOptOnce vOpt);
    // Indices im Gap-Prozent-Array (Gap-Train): siehe cUnitOpt.mhGapPerc
    public const int miGAP_PERC_COUNT=3;

    // Private Member
    private cSession mSession;
    private cUI mUI;
    /// <summary>
    /// The dialog's learning-system selector. It is set by New2 and filled in PrepareShow, and
    /// RefreshGraph, StartUnit2 and PicBox_Paint read its selection.
    /// </summary>
    private Vok.Core.Training.Sys.cSystemsSelUI mLearnSysSel;
    private cShowArgs mShowArgs;
    private cAct mAct;
    private bool mbTutUnit;//<< vbTutUnit
    private cVF mVF;
    /// <summary>
    /// A fresh object is created in every PrepareShow for the requested train type. StartUnit2
    /// clears and refills it, and Result hands it out.
    /// </summary>
    private cUnitOpt mUnitOpt;//<< OK !
    /// <summary>
    /// The query list belonging to mUnitOpt. StartUnit2 clears it, StartNewAbf appends to it, and
    /// the mixing and sorting steps reorder it.
    /// </summary>
    private cAbfs mAbfs;//<< OK !
    /// <summary>
    /// This is non-null only for tutorial lessons. IsTutSysGroupSelected compares it by reference
    /// with the selector's current item.
    /// </summary>
    private Vok.Core.Training.Sys.cSysGroup mTutSysGroup;
    /// <summary>
    /// It is set to true in PrepareShow and in Cancel2, and to false only in StartUnit2 once at
    /// least one query exists. While it is true, Result returns null.
    /// </summary>
    private bool mbCancel;//<< OK
    /// <summary>
    /// Computed in PrepareShow. It tells which content blocks and media the selection holds, and
    /// ContBlockElements, ValidContBlock and SCWarning read it.
    /// </summary>
    private cVDataTypes mDataTypes;//<< vDataTypes
    // Property
    public bool IsPuzzleStyleSensSuggested { get { return mDataTypes!=null && mDataTypes.mbSuggestStyleSens; } }//                                    << OK
    // aktuelle Einstellungen (die dann für 1 Lektion in die Unit-Optionen übernommen werden) (die Property Cont belegt die Eigenschaften meCurTrainType/meCurCont/meCurLearnMode)
    private cUnitOptEach[] mCurUnitOptEach=new cUnitOptEach[2]; // [nAbfCont]
    /// <summary>
    /// StartUnit2 resets these answers to UseDefault, and StartCMakeMatrix stores the user's Yes or
    /// No in them. The question about entries without the expected block is therefore asked at most
    /// once per start, not once per entry.
    /// </summary>
    private gV.nTriState meIncludePhrWithoutWrd=gV.nTriState.UseDefault;
    private gV.nTriState meIncludeWrdWithoutPhr=gV.nTriState.UseDefault;
    private gM.nTT meCurTrainType;
    private gM.nAbfCont meCurCont;
    private gM.nLearnMode meCurLearnMode;
    /// <summary>
    /// The working copy of the once-per-lesson options. StartUnit2 may copy it into the lesson's
    /// stored options, and SetPrefs rebuilds it from the stored preferences.
    /// </summary>
    private cUnitOptOnce mCurUnitOptOnce;
    // Property Losung/Sys
    private Vok.Core.Training.Sys.cGraphUI mGraphUI;//<< out
    public gM.nTT CurTrainType { get { return meCurTrainType; } }
    public gM.nAbfCont CurCont { get { return meCurCont; } }
    public gM.nLearnMode CurLearnMode { get { return meCurLearnMode; } }
    public cUnitOptOnce CurUnitOptOnce { get { return mCurUnitOptOnce; } }
    public cVDataTypes DataTypes { get { return mDataTypes; } }
    /// <summary>
    /// A reference comparison, so only the selector item that is the tutorial group object itself
    /// counts as selected.
    /// </summary>
    public bool IsTutSysGroupSelected {get {return mLearnSysSel!=null && mLearnSysSel.SelectedItem==(object)mTutSysGroup;}}//$8
    /// <summary>
    /// Returns an empty string when the lesson is not a tutorial lesson.
    /// </summary>
    public string TutSysGroupInfoText { get { return mTutSysGroup==null ? "" : mTutSysGroup.InfoText(mUI); } }
    // private Konstanten (Trainings-Grafik)
    private Vok.Core.Training.Sys.cGraphState mGraphState=new Vok.Core.Training.Sys.cGraphState();//<< in
    // CTor/DTor
    public uUnit(cSession vSession) {
      // The UI is taken from the session once here. Every resource text and message box in this
      // class goes through it.
      mSession=vSession;
      mUI=mSession.mUI;
      // Display aktuelle Einstellungen für Einzellektion
      mCurUnitOptOnce=null;
      // Both slots stay null until PrepareShow runs, so CurUnitOptEach and SetPrefs must not be
      // called before it.
      for (int j=0;j<2;j++) { mCurUnitOptEach[j]=null; } // Index 0 = nAbfCont.Uebers !!
    }
    // Methoden
    public void New2(Vok.Core.Training.Sys.cSystemsSelUI vLearnSysSel, Vok.Core.Training.Sys.cGraphUI vGraphUI) {
      // This must run before PrepareShow, because PrepareShow fills mLearnSysSel and would fail on
      // a null selector.
      mLearnSysSel=vLearnSysSel;
      mGraphUI=vGraphUI;
    }
    /// <summary>
    /// Resets the per-showing state. It then resolves the train type and both kinds of working
    /// options, each through the same fallback chain. Finally it fills the learning-system
    /// selector.
    /// </summary>
    public void PrepareShow(cShowArgs vArgs) {
      mShowArgs=vArgs;
      mAct=vArgs.mAct;
      mbTutUnit=vArgs.IsTutUnit;
      mVF=vArgs.mAct.mVF;
      // Each showing gets a new options object, so anything left from an earlier showing is
      // dropped together with its query list.
      mUnitOpt=cUnitOpt.Create(vArgs.meTrainType);//<< NEW
      mUnitOpt.mbIsTutUnit=mbTutUnit;
      mAbfs=mUnitOpt.mAbfs;
      // Trainingstyp merken
      meCurTrainType=vArgs.meTrainType;
      meCurLearnMode=vArgs.meLearnMode;
      //
      mTutSysGroup=vArgs.IsTutUnit ? mAct.mTutorial.SysGroup(mSession.mLearnSystems) : null;//<< out von InitControlContent_Sys
      // Abbruch-Flag zurücksetzen
      mbCancel=true;
      // Variable zur Bestimmung der verfügbaren Trainingsarten
      mDataTypes=new cVDataTypes();
      // Must run before the dialog asks ContBlockElements or ValidContBlock, since both read
      // mDataTypes.
      mDataTypes.Calc(mAct.mVF, mAct, vArgs.meTrainType, mSession.mShow);
      //
      // Bedienelemente füllen
      // *** FillFields=Start ***
      try {
        // A train type of None means the caller left the choice open. The first value that is not
        // None is taken, from the lesson, the vocabulary file, the user and then the training
        // definition, in that order.
        if (meCurTrainType==gM.nTT.None) {
          meCurTrainType=mAct.mOpt.meCurTrainType;
          if (meCurTrainType==gM.nTT.None) {
            meCurTrainType=mVF.meCurTrainType;
            if (meCurTrainType==gM.nTT.None) {
              meCurTrainType=mSession.mUser.meCurTrainType;
              if (meCurTrainType==gM.nTT.None) {
                meCurTrainType=mSession.mTrainDef.meCurTrainType;
              }
            }
          }
        }
        // Normalises the resolved value, so the array accesses below use a valid train type index.
        meCurTrainType=gM.ValidTrainType((int)meCurTrainType,false);//<< NEW
        //
        mCurUnitOptOnce=new cUnitOptOnce();
        if (mAct.mOpt.mUnitOptOnce.IsActive) {
          mCurUnitOptOnce.CopyFrom(mAct.mOpt.mUnitOptOnce, mUI);
        } else {
          if (mVF.mUnitOptOnce.IsActive) {
            mCurUnitOptOnce.CopyFrom(mVF.mUnitOptOnce, mUI);
          } else {
            if (mSession.mUser.mUnitOptOnce.IsActive) {
              mCurUnitOptOnce.CopyFrom(mSession.mUser.mUnitOptOnce, mUI);
            } else {
              mCurUnitOptOnce.CopyFrom(mSession.mTrainDef.mUnitOptOnce, mUI);
            }
          }
        }
        //
        // lokale Kopien "mCurTS..." erzeugen
        for (int i=0;i<2;i++) {
          // Both content slots are rebuilt for the resolved train type, using the same source
          // order as the once-options. The stored arrays are indexed by train type and then by
          // content.
          mCurUnitOptEach[i]=new cUnitOptEach(meCurTrainType, (gM.nAbfCont)i);
          // V9: copy best
          if (mAct.mOpt.mUnitOptEach[(int)meCurTrainType,i].IsActive) {
            mCurUnitOptEach[i].CopyFrom(mAct.mOpt.mUnitOptEach[(int)meCurTrainType,i], mUI);
          } else {
            if (mVF.mUnitOptEach[(int)meCurTrainType,i].IsActive) {
              mCurUnitOptEach[i].CopyFrom(mVF.mUnitOptEach[(int)meCurTrainType,i], mUI);
            } else {
              if (mSession.mUser.mUnitOptEach[(int)meCurTrainType,i].IsActive) {
                mCurUnitOptEach[i].CopyFrom(mSession.mUser.mUnitOptEach[(int)meCurTrainType,i], mUI);
              } else {
                mCurUnitOptEach[i].CopyFrom(mSession.mTrainDef.mUnitOptEach[(int)meCurTrainType,i], mUI);
              }
            }
          }
        }
        // Cheat-Option (V7: NUR AUF TUTORIUM ANWENDEN)
        if (!mbTutUnit) { mUnitOpt.mbCheat=false; }
        // The list includes the tutorial system group when one was set above, otherwise it is
        // built with null.
        mLearnSysSel.Fill(mSession.mLearnSystems.ToList(mUI,mTutSysGroup));
      } catch (Exception exc) { 
        gM.ErrorMsgDev(exc,"","");//$ML
      }
      // *** FillFields=End ***
    }
    /// <summary>
    /// Offers only the content blocks the selected data actually has. Returns null after reporting
    /// an unexpected case if PrepareShow has not run.
    /// </summary>
    public cUnitContBlockElement[] ContBlockElements(cUI vUI) {
      if (mDataTypes==null) {
        gM.UnexpectedCase("");
        return null;
      } else {
        List<cUnitContBlockElement> sl_ContBlock=new List<cUnitContBlockElement>();
        // Walks the six content-block values 0 to 5. Each value whose flag is set becomes an
        // element labelled for the current train type.
        for (gM.nContBlock veContBlock=0;(int)veContBlock<6;veContBlock++) {
          if (mDataTypes.mbHasContBlock[(int)veContBlock]) {
            sl_ContBlock.Add(new cUnitContBlockElement(veContBlock, meCurTrainType, vUI));
          }
        }
        return sl_ContBlock.ToArray();
      }
    }
    /// <summary>
    /// The dialog reads this after closing. It is null while mbCancel is set, which covers an
    /// unfinished or aborted start.
    /// </summary>
    public cUnitOpt Result { get { // return result (only when unit shall be started)
                              if (!mbCancel) {
                                return mUnitOpt;
                              } else {
                                return null;
                              }
                            } }
    /// <summary>
    /// Builds a zero-based index into the file's training-content text. Block 0 starts at 1, other
    /// blocks at 3; the content adds 0 or 1, Dictation adds 4, and then 1 is subtracted. For
    /// example, block 1 with form-or-gap content in Dictation gives 3+1+4-1=7. The character found
    /// there is parsed as a short, defaulting to 0.
    /// </summary>
    public short SCTrainCont(int viBlock) {
      return gV.DataSho(mVF.msTrainCont[((viBlock==0) ? 1 : 3  ) + (int)meCurCont + ((meCurTrainType==gM.nTT.Dictation) ? 4 : 0)   -1 ].ToString(),0);
    }
    /// <summary>
    /// Index 0 is the word-side flag and index 1 the phrase-side flag. Word and form blocks show
    /// only the first, phrase and gap blocks only the second, and every other block shows both.
    /// </summary>
    public static bool[] SCBlockVis (gM.nContBlock veCurContBlock) {
      bool[] baRetVal=new bool[2];
      switch (veCurContBlock) {
        case gM.nContBlock.Wrd:
        case gM.nContBlock.Form:
          baRetVal[0]=true;
          baRetVal[1]=false;
          break;
        case gM.nContBlock.Phr:
        case gM.nContBlock.Gap:
          baRetVal[0]=false;
          baRetVal[1]=true;
          break;
        default:
          baRetVal[0]=true;
          baRetVal[1]=true;
          break;
      }//switch
      return baRetVal;
    }
    /// <summary>
    /// Besides the train types named below, it returns false under the V7 skin, before any showing,
    /// and in Traz mode. Even for those train types it needs the exam or Traz option of the
    /// session's show settings.
    /// </summary>
    public bool SCPnlLearnModeVis(gM.nTT veCurTrainType) {
      // liefert True nur für die Trainingstypen Train, Connect, Dictation und MChoice, d.h. nicht für Super, Memo, Search und Cross
      if ((gM.Skin.V7)) {
        return false;
      } else {
        if (mShowArgs==null || mShowArgs.meLearnMode==gM.nLearnMode.Traz) {
          return false;
        } else {
          switch (veCurTrainType) {
            case gM.nTT.Train:
            case gM.nTT.Connect:
            case gM.nTT.Dictation:
            case gM.nTT.MChoice:
              return mSession.mShow.Unit_Exam || mSession.mShow.Unit_Traz;
            default:
              return false;
          }//switch
        }
      }
    }
    /// <summary>
    /// Returns an empty string when no hint applies, so the caller can show the result directly.
    /// Only the combined blocks, words with phrases or forms with gaps, set vbFlagPhr; most hints
    /// depend on it.
    /// </summary>
    public string SCWarning(gM.nTT veTrainType, gM.nAbfCont veCont, gM.nContBlock veContBlock, cVDataTypes vDataTypes, bool vbUseHapi, cUnitOptOnce vOptCommon) {
      // Zeigt ggf. einen Warnhinweis an (Sicherheitshinweis für den Spieler, falls er versehentlich z.B. die falsche Option ausgewählt hat).
      bool vbFlagPhr=false;
      if (veContBlock==gM.nContBlock.WrdAndPhr || veContBlock==gM.nContBlock.FormAndGap) {
        vbFlagPhr=true;
      } else {
        vbFlagPhr=false;
      }
      switch (veTrainType) {
        case gM.nTT.Train:
        case gM.nTT.MChoice:
        case gM.nTT.Speak:
          // wenn Hapi=True UND var=true
          if ((vbUseHapi && vbFlagPhr)) {
            string vsMsg="";
            if (!vDataTypes.mbHasWrdMedPho) {
              vsMsg=mUI.Res(3989,"Hinweis: Bitte beachten Sie, dass die Spracherkennung nur f\x00FCr die S\x00E4tze, nicht aber f\x00FCr die V+n{{keywords}} vorgesehen ist.");
            }
            if ((!vDataTypes.mbHasPhrMedPho)) {
              vsMsg=mUI.Res(3990,"Hinweis: Bitte beachten Sie, dass die Spracherkennung nur f\x00FCr die V+n{{keywords}}, nicht aber f\x00FCr die Beispielsätze vorgesehen ist.");
            }
            if ((!vDataTypes.mbHasWrdMedPho || !vDataTypes.mbHasPhrMedPho)) {
              vsMsg=vsMsg+" "+mUI.Res(3991,"Daher ist es in der Regel nicht sinnvoll, V+n{{keywords}} und S\x00E4tze gleichzeitig als Lerninhalt auszuw\x00E4hlen, wenn Sie die Spracherkennung verwenden m\x00F6chten.");
            }
            return vsMsg;
          }
          break;
        case gM.nTT.Connect:
          // For Connect, mixing words and sentences is only flagged in translation content.
          if (veCont == gM.nAbfCont.Translation && vbFlagPhr) {
            return mUI.Res(3992,"Hinweis: Bitte beachten Sie, dass es f\x00FCr diesen Trainingstyp in der Regel nicht sinnvoll ist, V+n{{keywords}} und S\x00E4tze gleichzeitig auszuw\x00E4hlen!");
          }
          break;
        case gM.nTT.Search:
        case gM.nTT.Cross:
          // The three conditions must all hold: the puzzle uses all entries, there are more than
          // 75 queries in mAbfs, and the puzzle options page is shown.
          if (vOptCommon.PuzzleUseAll(veTrainType) && mAbfs.Count > 75 && mSession.mShow.Unit_OptPuzzle) {
            return mUI.Res(490,"Hinweis: Sie haben sehr viele V+eintr\x00E4ge ausgew\x00E4hlt.")
            +" "+mUI.Res(7150,"Wenn Sie vermeiden m\x00F6chten, dass das R\x00E4tselfeld sehr gro\x00DF (und die Schrift klein) wird, deaktivieren Sie bitte die Option 'M\x00F6glichst alle V+n{{keywords}} eintragen' in der Registerkarte 'Einstellungen'.");
          }
          break;
        case gM.nTT.Memo: {
          string vsMsg="";
          // The Memo hint counts the session's selected entries, not the built queries. If the
          // count is over 25 and the block is combined, the second text is appended to the first.
          if (mSession.mStatus.miSelected>25) {
            vsMsg=mUI.Res(3993,"Hinweis: F\x00FCr Memo-Spiele wird eine V+auswahl von maximal 25 V+eintr\x00E4gen empfohlen!");
          }
          if (veCont==gM.nAbfCont.Translation && vbFlagPhr) {
            if (string.IsNullOrEmpty(vsMsg)) {
              vsMsg=mUI.Res(3994,"Hinweis: Bitte beachten Sie, dass es in der Regel sinnvoller ist, Memo entweder nur mit V+n{{keywords}} zu spielen oder nur mit S\x00E4tzen, nicht aber mit beidem gleichzeitig.")+" ";
            } else {
              vsMsg=vsMsg+" "+mUI.Res(3995,"Bitte beachten Sie au\x00DFerdem, dass es in der Regel sinnvoller ist, Memo entweder nur mit V+n{{keywords}} zu spielen oder nur mit S\x00E4tzen, nicht aber mit beidem gleichzeitig.")+" ";
            }
          }
          return vsMsg;
        }
      }//switch
      return "";
    }
    /// <summary>
    /// Sums the character lengths of the separator and content texts of every line whose mask
    /// character is '3'. The walk uses the word mask until it reaches the entry's first phrase
    /// line, then switches to the phrase mask and restarts the position. Comment lines use no mask
    /// position, and lines past the mask's end are not counted. For example, with word mask "30"
    /// and phrase mask "3", the first word line and the first phrase line are counted.
    /// </summary>
    private static int SuperLenCount (cVEntry vVEntry, string vsWrdMx, string vsPhrMx) {//'wird von #StartUnit benutzt
      int viRetVal=0;
      string vsMxCurr=vsWrdMx;
      int viVLinIndexMx=0;//0-based
      foreach (cVLin oVLin in vVEntry.mVLins) {
        if ((object)oVLin==(object)vVEntry.FirstVLinOfPhr) {
          vsMxCurr=vsPhrMx;
          viVLinIndexMx=0;
        }
        if ((!oVLin.IsCommentOrGeneralComment)) {
          viVLinIndexMx=viVLinIndexMx+1;
          if ((viVLinIndexMx <= vsMxCurr.Length)) {
            switch (vsMxCurr[viVLinIndexMx-1]) {
              case '3':
                viRetVal=viRetVal+oVLin.mSep.TextSum(cVBits.nControlStyle.ChrW).Length;
                viRetVal=viRetVal+oVLin.mCont.TextSum(cVBits.nControlStyle.ChrW).Length;
                break;
              default:
                break;
            }//switch
          }
        }
      }
      return viRetVal;
    }
    /// <summary>
    /// Returns false without drawing when there is no selector or no selected system. Otherwise the
    /// graph state is hidden while it is re-estimated and shown again before the picture is
    /// invalidated.
    /// </summary>
    public bool RefreshGraph() {
      //
      if (mLearnSysSel==null) {
        return false;
      }
      Vok.Core.Training.Sys.cSys vSys=mLearnSysSel.SelectedSys(null,true);
      if (vSys==null) { return false; }
      mGraphState.Visible=false;
      // GraphUI ggf. aktualisieren
      if (!mGraphUI.Matches(vSys.miNBox)) {
        mGraphUI.Init(mSession,gM.nSysType.Learn, vSys.miNBox,true, true, 3/*Start=Ende=Mindestanzkästen*/,false);
      }
      mGraphState.Estimate(vSys,gM.nSysType.Learn,false,false,25,24);
      mGraphState.NoHighlight();
      mGraphState.Visible=true;
      mGraphUI.PicInvalidate();
      mGraphUI.PicToolTip=Vok.Core.Training.Sys.cGraphState.ToolTipText(gM.nSysType.Learn ,25, 24, mUI);
      return true;
    }
    /// <summary>
    /// Not reset by StartUnit2. PrepareShow clears the flag again for lessons that are not tutorial
    /// lessons.
    /// </summary>
    public void SetCheat() {
      mUnitOpt.mbCheat=true;
    }
#region "Display 'Einstellungen für diese Einzellektion'"
    /// <summary>
    /// Restores the stored preferences for the current train type. The per-content options come
    /// from the vocabulary file when active, otherwise from the training definition; the lesson and
    /// user levels are skipped here. Only selected once-options are copied from the same kind of
    /// base; the remaining fields keep their current working values.
    /// </summary>
    public void SetPrefs() {
      int veContMin=0;
      int veContMax=1;
      int viTrainType=(int)meCurTrainType;
      //
      // Einstellungen holen
      cUnitOptOnce pOpt=new cUnitOptOnce();
      pOpt.CopyFrom(mCurUnitOptOnce, mUI);
      for (int i=veContMin;i<=veContMax;i++) {
        if (mVF.mUnitOptEach[viTrainType,i].IsActive) {
          mCurUnitOptEach[i].CopyFrom(mVF.mUnitOptEach[viTrainType,i], mUI);
        } else {
          mCurUnitOptEach[i].CopyFrom(mSession.mTrainDef.mUnitOptEach[viTrainType,i], mUI);
        }
      }
      cUnitOptOnce pPrefsBase=new cUnitOptOnce();
      if (mVF.mUnitOptOnce.IsActive) {
        pPrefsBase.CopyFrom(mVF.mUnitOptOnce, mUI);
      } else {
        pPrefsBase.CopyFrom(mSession.mTrainDef.mUnitOptOnce, mUI);
      }
      // Content can only be indexed by a valid train type, so for other types the current content
      // choice stays as it is.
      if (gM.IsValidTrainType(meCurTrainType)) {
        pOpt.meCont[viTrainType]=pPrefsBase.meCont[viTrainType];
      }
      pOpt.mhUkus=pPrefsBase.mhUkus;
      pOpt.mbMixAbfLearn=pPrefsBase.mbMixAbfLearn;
      pOpt.mbMixAbfExam=pPrefsBase.mbMixAbfExam;
      // Each train type copies only its own settings group. Memo, Search, Cross and Speak take
      // nothing beyond the common fields above.
      switch (meCurTrainType) {
        case gM.nTT.View:
          pOpt.mhViewPairs=pPrefsBase.mhViewPairs;
          break;
        case gM.nTT.Super:
          pOpt.mbSuperKeepQu=pPrefsBase.mbSuperKeepQu;
          for (int i=0;i<6;i++) { // 0.0, 0.5, 1.0, 1.5, 2.0, 3.0 sec
            pOpt.mhSuperTime[i]=pPrefsBase.mhSuperTime[i];
          }
          break;
        case gM.nTT.Train:
          pOpt.mbGapFixAltNumUse=pPrefsBase.mbGapFixAltNumUse;
          pOpt.mbGapAddWrongUse=pPrefsBase.mbGapAddWrongUse;
          pOpt.mbGapMisGenUse=pPrefsBase.mbGapMisGenUse;
          pOpt.mbGapMisGenIfNec=pPrefsBase.mbGapMisGenIfNec;
          for (int i=0;i<miGAP_PERC_COUNT;i++) {
            pOpt.mhGapPerc[i]=pPrefsBase.mhGapPerc[i];
          }
          pOpt.mhGapFixAltNum=pPrefsBase.mhGapFixAltNum;
          pOpt.mhGapAddWrong=pPrefsBase.mhGapAddWrong;
          break;
        case gM.nTT.Connect:
          for (int i=veContMin;i<=veContMax;i++) {
            pOpt.mbConOnlyOne[i]=pPrefsBase.mbConOnlyOne[i];
            pOpt.mhConPairs[i]=pPrefsBase.mhConPairs[i];
            pOpt.mhConWrongL[i]=pPrefsBase.mhConWrongL[i];
            pOpt.mhConWrongR[i]=pPrefsBase.mhConWrongR[i];
          }
          pOpt.mbConAltWrong=pPrefsBase.mbConAltWrong;
          pOpt.mbConAltMisGen=pPrefsBase.mbConAltMisGen;
          pOpt.mbConAltOtherEntries=pPrefsBase.mbConAltOtherEntries;
          pOpt.mbConAltThisUnit_OLD=pPrefsBase.mbConAltThisUnit_OLD;
          break;
        case gM.nTT.MChoice:
          pOpt.mbMcAltWrong=pPrefsBase.mbMcAltWrong;
          pOpt.mbMcAltMisGen=pPrefsBase.mbMcAltMisGen;
          pOpt.mbMcAltOtherEntries=pPrefsBase.mbMcAltOtherEntries;
          pOpt.mbMcAltThisUnit_OLD=pPrefsBase.mbMcAltThisUnit_OLD;
          for (int i=veContMin;i<=veContMax;i++) {
            pOpt.mhMCnAlt[i]=pPrefsBase.mhMCnAlt[i];
          }
          break;
        case gM.nTT.Memo:
          break;
        case gM.nTT.Search:
          break;
        case gM.nTT.Cross:
          break;
        case gM.nTT.Speak:
          break;
      }//switch(meTrainType)
      // The result is written back into the existing working object rather than replacing it, so
      // other holders of mCurUnitOptOnce see the change.
      mCurUnitOptOnce.CopyFrom(pOpt, mUI);
    }
#endregion
    /// <summary>
    /// Only the slot for the current train type and content is overwritten, and then the file is
    /// saved. meCurCont must already be set, for example by SetContOfContBlock.
    /// </summary>
    public void CmdSaveToVoc() {
      mVF.mUnitOptEach[(int)meCurTrainType,(int)meCurCont].CopyFrom(this.mCurUnitOptEach[(int)meCurCont], mUI); //setzt mTS/mWS voraus!
      mAct.SaveVF(mUI, false);
    }
    /// <summary>
    /// Takes the content stored for the current train type in the once-options. For an invalid type
    /// the previous meCurCont is kept.
    /// </summary>
    public void SetContOfTrainType() {
      if (gM.IsValidTrainType(meCurTrainType)) {
        meCurCont=mCurUnitOptOnce.meCont[(int)meCurTrainType];
      }
    }
    /// <summary>
    /// An inactive working copy is an unexpected case. It is reported and reset with SetPrefs, so
    /// callers always get an initialised object.
    /// </summary>
    public cUnitOptEach CurUnitOptEach {
        get {  //returns TrainDef-element for current selected language direction
          cUnitOptEach pUnitOptEach=mCurUnitOptEach[(int)meCurCont];//ith TS/WS
          if (!pUnitOptEach.IsActive) {
            gM.UnexpectedCase("");
            pUnitOptEach.SetPrefs();
          }
          return pUnitOptEach;
        }
      }
    /// <summary>
    /// A tutorial whose tutorial asks to set the learning system uses the last selector item. Every
    /// other lesson takes the index stored per learning mode in the given options.
    /// </summary>
    public int LearnSysIndex(cUnitOptEach vOptEach) { // kann sofort aufgerufen werden, d.h. nicht erst durch StartUnit
      if (mbTutUnit && mSession.Act.mTutorial.SetLearnSys) {//#p13#
        return mLearnSysSel.ItemCount - 1; // Tutoriums-Lernsystem
      } else {
        return vOptEach.mhLearnSys[(int)meCurLearnMode];
      }
    }
    /// <summary>
    /// Results: Cancel for an empty selection, a failed puzzle creation or more than 1000 Memo
    /// queries. CancelShowTpgContent when no query can be built. OK otherwise, including after an
    /// exception, which is reported and not rethrown. The steps run in order: save the preferences,
    /// fill mUnitOpt, choose the learning system, order the selection, build the queries per entry
    /// and direction, then apply the type-specific settings.
    /// </summary>
    public nStartUnitResult StartUnit2(gM.nContBlock veContBlock, string[] vsCatMatchCheckedItems, ToUnitOptOnce vdelToUnitOptOnce, ToUnitOptEach vdelToUnitOptEach, bool vbMayUseHapi=false, string vsHapiInitSum="", InitAndCalibrateHapi vdelInitAndCalibrateHapi=null) {
      // Resetting here makes each start ask its own questions about entries without words or
      // phrases.
      meIncludePhrWithoutWrd=gV.nTriState.UseDefault;
      meIncludeWrdWithoutPhr=gV.nTriState.UseDefault;
      gM.OS.CursorSetHourglass();
      // These are references to the working copies, not copies. Later changes, such as the forced
      // separate asking for puzzles, also change the dialog's working options.
      cUnitOptOnce vOptCommon=mCurUnitOptOnce;
      cUnitOptEach vOptSpecific=mCurUnitOptEach[(int)meCurCont];
      try {
      ///// User-/Voc-/etc.-Preferences ruecksichern /////
        // On Unit (Vocabulary)
        if (!mAct.mOpt.mUnitOptOnce.IsActive) { mAct.mOpt.mUnitOptOnce.CopyFrom(mCurUnitOptOnce, mUI); }
        // Stored lesson options are first seeded from the working copy if inactive. The callbacks
        // can then write into them before the save.
        if (vdelToUnitOptOnce!=null) { vdelToUnitOptOnce(mAct.mOpt.mUnitOptOnce); }
        if (vdelToUnitOptEach!=null) { vdelToUnitOptEach(mAct.mOpt.mUnitOptEach[(int)meCurTrainType,(int)meCurCont]); }
        mAct.mOpt.meCurTrainType=meCurTrainType;
        // On Unit (Tutorial)
        if (mbTutUnit) {
          mSession.Act.mTutorial.SetDefaultTrainType(meCurTrainType,mShowArgs.meTrainTypeVariant, meCurLearnMode);
        }
        // On User
        if (mVF.AllowTranslation) {
          if (!mSession.mUser.mUnitOptOnce.IsActive) { mSession.mUser.mUnitOptOnce.CopyFrom(mCurUnitOptOnce, mUI); }
          if (vdelToUnitOptOnce!=null) { vdelToUnitOptOnce(mSession.mUser.mUnitOptOnce); }
          if (vdelToUnitOptEach!=null) { vdelToUnitOptEach(mSession.mUser.mUnitOptEach[(int)meCurTrainType,(int)meCurCont]); }
          mSession.mUser.meCurTrainType=meCurTrainType;
        }
        // Everything above is saved before the queries are built, so an aborted start still keeps
        // the chosen settings.
        mSession.SaveVFOptAndTutorial(mUI,false);
      ///// vUnitOpt init /////
        mUnitOpt.Clear();
        // Applied again after Clear, so the tutorial flag matches this showing.
        mUnitOpt.mbIsTutUnit=mbTutUnit;
        switch (meCurTrainType) {
          case gM.nTT.Memo:
          case gM.nTT.Search:
          case gM.nTT.Cross:
            // The puzzle and Memo types never use a time limit. Every other type takes the timing
            // flag for the current learning mode.
            mUnitOpt.mbTimeUse=false;//solange false, wenn Einzelspieler ist auswählbar !!
            break;
          default:
            mUnitOpt.mbTimeUse=vOptSpecific.mbTimeUse[(int)meCurLearnMode];
            break;
        }
        // Lernsystem für dieser Unit-Abarbeitung ermitteln
        mUnitOpt.LearnMode=meCurLearnMode;
        // True only for a tutorial lesson whose selector item is the tutorial system group.
        // StartNewAbf then assigns each query a box from the tutorial results.
        bool vbUseTutSysGroup=false;// gM.nlearnMode.Learn==true + Tutorium==true + Tutoriumsgruppe==true --> mAbf.mSys <- TutorialInfos
        switch (meCurLearnMode) {
          case gM.nLearnMode.Learn:
          case gM.nLearnMode.Traz:
            // In Learn and Traz, the exam-running flag follows the timing flag, whereas Exam
            // always sets it.
            mUnitOpt.mbExamRunning=mUnitOpt.mbTimeUse;
            vbUseTutSysGroup=mbTutUnit && mLearnSysSel.SelectedItem is Sys.cSysGroupItem && ((Sys.cSysGroupItem)mLearnSysSel.SelectedItem).SysGroup==mTutSysGroup;
            if (vbUseTutSysGroup) {
              ((cUnitOptLearn)mUnitOpt).mSysGroup=mTutSysGroup;
              mUnitOpt.mhISysLearn_OLD=0;
            } else {
              // go back to System (tailored for compatibility to VV6 and edlearn
              Sys.cSysGroup vSysGroup=new Sys.cSysGroup();
              // If nothing is selected, the session's default system is used. Its index in the
              // session list is stored next to the single-system group.
              Sys.cSys vSys=mLearnSysSel.SelectedSys(mSession.mLearnSystems.DefaultSys, false);
              int i=mSession.mLearnSystems.IndexOf(vSys);
              vSysGroup.FromSingleSys(vSys, i);
              ((cUnitOptLearn)mUnitOpt).mSysGroup= vSysGroup;
              mUnitOpt.mhISysLearn_OLD=(short)i;
            }
            break;
          case gM.nLearnMode.Exam:
            mUnitOpt.mbExamRunning=true;
            break;
          default:
            gM.UnexpectedCase(""); break;
        }
        // die auf den Combos eingestellten Optionen in das Objekt vUnitOpt übertragen (nur einmalig: für diese Einzellektion; d.h. ohne Sicherung in der Trainingsdatei)
        #region "fill props"
        bool vbTimeAllUse=vOptSpecific.mbTimeAllUse[(int)meCurLearnMode];
        int viTimeAll=vOptSpecific.mhTimeAll[(int)meCurLearnMode];
        int viTimeVoc=vOptSpecific.mhTimeVoc[(int)meCurLearnMode];
        int viTimeSent=vOptSpecific.mhTimeSent[(int)meCurLearnMode];
        mUnitOpt.meTrainType=meCurTrainType;
        mUnitOpt.meTrainTypeVariant=mShowArgs.meTrainTypeVariant;
        mUnitOpt.msTopic=mSession.mStatus.msTopic; // hier: mit Unlimited=True/False
        // True only for translation content outside Dictation. It is passed to StartCMakeMatrix as
        // the translation flag and makes the either-direction setting pick one direction at random
        // per entry.
        bool vbCont0=((int)meCurCont==0 && !(mUnitOpt.meTrainType==gM.nTT.Dictation));
        mUnitOpt.mbHasCont1=(meCurCont==gM.nAbfCont.FormOrGap);
        mUnitOpt.mbShowIpaQU=false;
        mUnitOpt.mbShowIpaAN=false;
        mUnitOpt.mbHideTextQU=false;
        mUnitOpt.mbHideTextAN=false;
        #endregion
        // 'Vokabeln und Gruppen
        mAbfs.mAbf[0].Clear();
        // The filter sorts, and tutorial results where present, are updated first, so the
        // selection is read from up-to-date lists.
        cSelection pFilter=new cSelection();
        mAct.mFilterSorts.Update(mVF);
        if (mAct.mTutResults!=null) { mAct.mTutResults.Update(mVF); }
        pFilter.GetFromFilter(mVF, mAct);
        // Exam and learning use separate mixing options. When mixing is on, the entry order below
        // is skipped because MixAll reorders the finished queries.
        bool vbMixAbfs=(meCurLearnMode==gM.nLearnMode.Exam ? vOptCommon.mbMixAbfExam : vOptCommon.mbMixAbfLearn);
        if (pFilter.Count==0) {
          gM.OS.MsgBox(mUI.Res(3952,"Es wurden keine V+eintr\x00E4ge f\x00FCr die Lektion ausgew\x00E4hlt."),mUI.Res(3953,"V+training"),cOS.MessageBoxIcon.Warning);
          return nStartUnitResult.Cancel;
        } else {
          // Without mixing, a tutorial lesson sorts by the tutorial sort list only when one is
          // set. Other lessons follow the vocabulary file's sort mode.
          if (!vbMixAbfs) {
            if (mbTutUnit) {
              if (mAct.mOpt != null && !mAct.mOpt.mFieldListsSet.mSortTut.IsEmpty) {
                pFilter.Sort(mVF, mAct, mSession.mUser.mTrainResults, mAct.mOpt.mFieldListsSet.mSortTut, mUI, false);
              }
            } else {
              switch (mVF.meFilterSort) {
                case cVF.nFilterSort.ByPseudoRandom:
                  pFilter.SortByRandom(true);
                  break;
                case cVF.nFilterSort.ByUserOrder:
                  pFilter.SortByUserOrder(mAct, false);
                  break;
                case cVF.nFilterSort.ByBaseSort:
                  pFilter.SortByBaseSort(false);
                  break;
                default:
                  gM.UnexpectedCase("");
                  break;
              }
            }
          }
        }
        //
        int viWrdLimit=vOptSpecific.mhLimit[0];//<< OutOf
        // Index 0 is the per-entry limit for words and index 1 for phrases. StartCMakeMatrix
        // applies them only when the matching limit option is on.
        int viPhrLimit=vOptSpecific.mhLimit[1];//<< OutOf
        // ### vor 6.7.0 gab es hier noch: Entsprechender Fehler wird von UnitStart abgefangen!
        switch (mUnitOpt.meTrainType) {
          // Search and Cross force separate asking of words and phrases. This also changes the
          // working options, because vOptSpecific refers to them.
          case gM.nTT.Search:
          case gM.nTT.Cross:
            vOptSpecific.mbAskSeply[0]=true;
            vOptSpecific.mbAskSeply[1]=true;
            break;
        }//switch
        // Abfragen ermitteln
        mAbfs.Clear();
        // The query list records the file's revision ID along with the new queries.
        mAbfs.mlWikiRevisionID=mVF.WikiRevisionID;
        // Collects how many word and phrase lines are asked across all queries, for the per-item
        // time limit below.
        cExamInfo vExamInfo=new cExamInfo(); {
        // The entry's position in the filtered selection becomes the group number of all its
        // queries.
        int i=-1;
        foreach (cSelection.cItem vExternVok in pFilter.mItems) {
          i=i+1;//<<
          // sicherstellen, dass Anfrage in der gewünschten Sprachrichtung möglich
          for (int z=0; z <= 1; z++) {
            gM.nBlock veBlock=(z==0 ? gM.nBlock.Wrd : gM.nBlock.Phr);
            bool vbBlockVorhanden=false;
            switch (veContBlock) {
              case gM.nContBlock.Wrd:   vbBlockVorhanden=(veBlock==gM.nBlock.Wrd); break;//now: WrdOrForm
              case gM.nContBlock.Phr:   vbBlockVorhanden=(veBlock==gM.nBlock.Phr); break;//now: PhrOrGap
              case gM.nContBlock.WrdAndPhr:
              case gM.nContBlock.FormAndGap:   vbBlockVorhanden=true; break;
              case gM.nContBlock.Form:  vbBlockVorhanden=(veBlock==gM.nBlock.Wrd); break;//now: WrdWithForm
              case gM.nContBlock.Gap:   vbBlockVorhanden=(veBlock==gM.nBlock.Phr); break;//now: PhrWithGap
              default:
                gM.UnexpectedCase("");
                vbBlockVorhanden=false;
                break;
            }//switch
            if (vbBlockVorhanden) {
              gM.nDirecSel veDirecSel=gM.nDirecSel.None;
              // Memo in translation content always asks from the first language to the second,
              // whatever the direction setting.
              if (mUnitOpt.meTrainType==gM.nTT.Memo && (int)meCurCont==0) {//Nur für Übersetzungsabfragen
                veDirecSel=gM.nDirecSel.Lang1ToLang2;
              } else {
                // ### bisher: zwischen Trainingsarten unterschieden
                switch (vOptSpecific.UnitDirecType(z)) {
                  case cUnitDirec.nType.L1_To_L2:
                    veDirecSel=gM.nDirecSel.Lang1ToLang2;
                    break;
                  case cUnitDirec.nType.L2_To_L1:
                    veDirecSel=gM.nDirecSel.Lang2ToLang1;
                    break;
                  // With translation content, the direction is chosen at random per entry and
                  // block with probability 0.5. Other content asks both directions.
                  case cUnitDirec.nType.L1_Or_L2:
                    if (vbCont0) {
                      veDirecSel=(gV.RndBool(0.5) ? gM.nDirecSel.Lang1ToLang2 : gM.nDirecSel.Lang2ToLang1);
                    } else {
                      veDirecSel=gM.nDirecSel.Both;
                    }
                    break;
                  case cUnitDirec.nType.L1_And_L2:
                    veDirecSel=gM.nDirecSel.Both;
                    break;
                }//switch
              }
              // A direction of None produces no query for this block.
              if (veDirecSel!=gM.nDirecSel.None) {
                int viVocID=vExternVok.miVocID;
                long vlVocHashMix=vExternVok.mlHash;
                cVoc pVoc=mVF.VocOfID(viVocID);
                // The first language's entry is the question and the second's the answer. The
                // temporary entries are disposed right after their queries are built.
                if ((int)veDirecSel==0 || veDirecSel==gM.nDirecSel.Both) {
                  cVEntry vVEntryQU=new cVEntry(1, pVoc.VEntry1, false, false, false, false, null, -1, false, "");
                  cVEntry vVEntryAN=new cVEntry(2, pVoc.VEntry2, false, false, false, false, null, -1, false, "");
                  StartCMakeMatrix(i, viVocID,vlVocHashMix ,cAbf.nDirec.Lang1ToLang2,vVEntryQU,vVEntryAN, veBlock,veContBlock,viWrdLimit,viPhrLimit,vbCont0,vExamInfo
                          ,vbUseTutSysGroup, vOptSpecific);
                  vVEntryQU.Dispose();
                  vVEntryAN.Dispose();
                }
                // With Both, the reversed pair is built as well, so one entry and block can give
                // queries in each direction.
                if (veDirecSel==gM.nDirecSel.Lang2ToLang1 || veDirecSel==gM.nDirecSel.Both) {
                  cVEntry vVEntryQU=new cVEntry(2,pVoc.VEntry2, false, false, false, false, null, -1, false, "");
                  cVEntry vVEntryAN=new cVEntry(1,pVoc.VEntry1, false, false, false, false, null, -1, false, "");
                  StartCMakeMatrix(i,viVocID,vlVocHashMix,cAbf.nDirec.Lang2ToLang1,vVEntryQU,vVEntryAN, veBlock,veContBlock,viWrdLimit,viPhrLimit,vbCont0,vExamInfo
                          ,vbUseTutSysGroup, vOptSpecific);
                  vVEntryQU.Dispose();
                  vVEntryAN.Dispose();
                }
              }
            }
          }//For z
        }//foreach
        }
        // The starting count is taken after all queries exist and before any splitting; the split
        // count starts at 0.
        mUnitOpt.miNAbfStart=mAbfs.Count;//<< nach allen Umformatierungen hier: Schlüssel 'miNAbfStart' VOR miNAbfSplit !!
        mUnitOpt.miNAbfSplit=0;//<< in VTrainerF wird mNAbfStart bei Abarbeitung verändert! (Find=cComfort.SplitAbfs ...)
        // Zeitlimit errechnen
        if (vbTimeAllUse) {
          // The total time is given in minutes, so 5 becomes a limit of 300 seconds.
          mUnitOpt.miTimeLimit_sec=60 * viTimeAll;
        } else {

          // Otherwise each asked word and phrase line has its own time. For example, 10 s × 8
          // words + 20 s × 3 phrases gives 140 seconds.
          mUnitOpt.miTimeLimit_sec=viTimeVoc*vExamInfo.miWrdCount + viTimeSent*vExamInfo.miPhrCount;
        }
        mUnitOpt.mbShowRestVocF=vOptSpecific.mbShowRest[0];
        mUnitOpt.mbShowRestSentF=vOptSpecific.mbShowRest[1];
        // Fehlermeldung ausgeben, wenn Abfragen leer
        if (mAbfs.Count==0) {
          string vsMessage=null;
          switch (veContBlock) {
            case gM.nContBlock.Wrd:
              vsMessage=mUI.Res(7141,"Die f\x00FCr diese Lektion ausgew\x00E4hlten V+eintr\x00E4ge enthalten keine V+n{{keywords}}.");
              break;
            case gM.nContBlock.Phr:
              vsMessage=mUI.Res(7142,"Die f\x00FCr diese Lektion ausgew\x00E4hlten V+eintr\x00E4ge enthalten keine S\x00E4tze.");
              break;
            case gM.nContBlock.WrdAndPhr:
              vsMessage=mUI.Res(7143,"Die f\x00FCr diese Lektion ausgew\x00E4hlten V+eintr\x00E4ge enthalten keine V+n{{keywords}} oder S\x00E4tze.");
              break;
            case gM.nContBlock.Form:
              vsMessage=mUI.Res(3958,"Die f\x00FCr diese Lektion ausgew\x00E4hlten V+eintr\x00E4ge enthalten keine Formen in den V+n{{keywords}} dieser Sprache.");
              break;
            case gM.nContBlock.Gap:
              vsMessage=mUI.Res(3959,"Die f\x00FCr diese Lektion ausgew\x00E4hlten V+eintr\x00E4ge enthalten keine L\x00FCcken in den S\x00E4tzen dieser Sprache.");
              break;
            case gM.nContBlock.FormAndGap:
              vsMessage=mUI.Res(3957,"Die f\x00FCr diese Lektion ausgew\x00E4hlten V+eintr\x00E4ge enthalten keine Formen oder L\x00FCcken in dieser Sprache.");
              break;
            default:
              gM.UnexpectedCase("");
              vsMessage="";
              break;
          }
          vsMessage=mUI.Res(3961,"Zu diesen Einstellungen konnte kein Lernstoff gefunden werden!")+"\r\n\r\n" + vsMessage;
          vsMessage=vsMessage+"\r\n\r\n" + mUI.Res(3962,"Bitte \x00E4ndern Sie die Einstellungen in der Registerkarte 'Lerninhalt'.");
          gM.OS.MsgBox(vsMessage,mUI.Res(3963,"V+training"),cOS.MessageBoxIcon.Warning);
          gM.OS.CursorSetDefault();
          return nStartUnitResult.CancelShowTpgContent;
        }
        ///// Mischung anwenden /////
        if (vbMixAbfs) {
          // Mixing shuffles the whole query list, which replaces the entry order chosen above.
          mAbfs.MixAll();
        }
        // The session's sort option chooses one of six block orderings for words and phrases; 0
        // and any other value leave the order as it is.
        switch (mSession.mTrainOpt.miSortWrdAndPhr) {//'Sortierung bei Abfrage noch immer möglich
          case 1: mAbfs.SortSeparateBlocks(gM.nBlock.Wrd);break;//<< 5IN1
          case 2: mAbfs.SortSeparateBlocks(gM.nBlock.Phr);break;
          case 3: mAbfs.SortJoinEntries(gM.nBlock.Wrd); break;
          case 4: mAbfs.SortJoinEntries(gM.nBlock.Phr); break;
          case 5: mAbfs.SortWrdAndPhr(gM.nBlock.Wrd);break;
          case 6: mAbfs.SortWrdAndPhr(gM.nBlock.Phr); break;
          case 0: break;//Nothing
        }
        // Finish: Show Unit
        mbCancel=false;
        // abspielen
        mSession.mMusic.Play(mSession, Med.Play.cMusic.nEvent.Train, mUnitOpt.meTrainType);
        #region "Spracherkennung/Hapi"
        // Speech recognition is set up only when the per-content option, the caller's permission
        // and the callback all hold. In every other path the flag and init sum are cleared.
        if (gV.Confirm(true)) { //#7.1 by def automatically
          if (vOptSpecific.mbUseHapi && vbMayUseHapi && vdelInitAndCalibrateHapi!=null) {
            mUnitOpt.msHapiInitSum=vsHapiInitSum;
            vdelInitAndCalibrateHapi(mUnitOpt, mSession.mTrainOpt);
          } else {
            mUnitOpt.mbHapiUse=false;
            mUnitOpt.msHapiInitSum="";
          }
        } else { // e.g. SINGLE TEST
          mUnitOpt.mbHapiUse=false;
          mUnitOpt.msHapiInitSum="";
        }
        #endregion
        // The start time is recorded before the type-specific setup, so a long puzzle generation
        // counts within the lesson.
        mUnitOpt.mtBeginDateTime=System.DateTime.Now;
        switch (mUnitOpt.meTrainType) {
          case gM.nTT.Search:
          case gM.nTT.Cross:
            // The puzzle option arrays keep Cross at index 0 and Search at index 1.
            int i_OptX=(mUnitOpt.meTrainType==gM.nTT.Cross ? 0 : 1);
            mUnitOpt.mePuzzleFieldForm=vOptCommon.mePuzzleFieldForm[i_OptX];
            mUnitOpt.miPuzzleFieldSizeX=vOptCommon.miPuzzleFieldSizeX[i_OptX];
            mUnitOpt.miPuzzleFieldSizeY=vOptCommon.miPuzzleFieldSizeY[i_OptX];
            mUnitOpt.mbPuzzleUseAll=vOptCommon.mbPuzzleUseAll[i_OptX];
            mUnitOpt.mbPuzzleCapitals=vOptCommon.mbPuzzleCapitals[i_OptX];
            mUnitOpt.mbPuzzleReverse=vOptCommon.mbPuzzleReverse[i_OptX];
            mUnitOpt.mbPuzzleStyleSens=vOptCommon.mbPuzzleStyleSens[i_OptX];
            mUnitOpt.mbPuzzleAllowTwins=vOptCommon.mbPuzzleAllowTwins[i_OptX];
            mUnitOpt.mbPuzzleCutComma=vOptCommon.mbPuzzleCutComma[i_OptX];
            break;
        }//switch
        // Puzzle types need none of the gap or alternative settings that follow. Their field is
        // built now (with its progress window), in the proportions of the chosen field size.
        switch (mUnitOpt.meTrainType) {
          case gM.nTT.Search:
          case gM.nTT.Cross:
            // Puzzle types need none of the remaining settings. Their field is created here, and
            // the result of that creation decides the return value.
            Puzzle.cUnitCross vUnitCross=(Puzzle.cUnitCross)mUnitOpt;
            // The field's aspect ratio is height divided by width. For example, a 15 by 20 field
            // gives 0.75.
            if (mSession.W.ShowWCrosswordCreate(new Puzzle.uCrosswordCreate.cShowArgs(vUnitCross,(float)vUnitCross.miPuzzleFieldSizeY/vUnitCross.miPuzzleFieldSizeX))!=Puzzle.uCrosswordCreate.nResult.Success) {
              return nStartUnitResult.Cancel;
            }
            return nStartUnitResult.OK;
        }//switch
        // Every type that is not a puzzle gets keyboard gap percentages first. Train and
        // Connect/MChoice replace them below.
        mUnitOpt.InitGapPercKeyboard();
        //
        if (mUnitOpt.meTrainType==gM.nTT.Memo) {
          // Memo games accept at most 1000 queries, and they return before the alternative
          // settings below.
          if (mAbfs.Count>1000) {
            gM.OS.CursorSetDefault();
            mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(3964,"Sie k\x00F6nnen maximal ~1 V+eintr\x00E4ge f\x00FCr das Memo-Spiel ausw\x00E4hlen!"),gV.CultStr(1000)), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);//$008
            return nStartUnitResult.Cancel;
          }
          mbCancel=false;
          return nStartUnitResult.OK;
        }
        switch (mUnitOpt.meTrainType) {
          case gM.nTT.Connect:
            // Connect takes the pair count and the left and right wrong counts for the current
            // content.
            mUnitOpt.InitConCount(vOptCommon.mhConPairs[(int)meCurCont],vOptCommon.mhConWrongL[(int)meCurCont],vOptCommon.mhConWrongR[(int)meCurCont]);
            mUnitOpt.InitGapPercShortChoice();
            mUnitOpt.mCatMatch.Clear();
            break;
          case gM.nTT.MChoice:
            // Multiple choice is set up as one pair with no left wrongs and the configured number
            // of alternatives on the right. The caller's checked category items are taken over.
            mUnitOpt.InitConCount(1,0,vOptCommon.mhMCnAlt[(int)meCurCont]);
            mUnitOpt.InitGapPercShortChoice();
            mUnitOpt.mCatMatch.Clear();
            mUnitOpt.mCatMatch.AddRange(vsCatMatchCheckedItems);
            break;
          case gM.nTT.View:
            // View uses only the configured pair count.
            mUnitOpt.InitConCount(vOptCommon.mhViewPairs,0,0);
            mUnitOpt.mCatMatch.Clear();
            break;
        }//switch
        switch (mUnitOpt.meTrainType) {
          case gM.nTT.Train:
            mUnitOpt.InitGapPerc(vOptCommon.mhGapPerc[0],vOptCommon.mhGapPerc[1],vOptCommon.mhGapPerc[2]);
            break;
          case gM.nTT.Dictation:
            mUnitOpt.InitGapPercKeyboard();
            break;
          case gM.nTT.Super:
            mUnitOpt.InitGapPercKeyboard();
            for (int i=0;i<6;i++) {//übernimmt '0.0 / 0.5 / 1.0 / 1.5 / 2.0 / 3.0 sec
              // Stored values are divided by 100, so a stored 150 becomes 1.5f.
              mUnitOpt.mfSuperTime[i]=vOptCommon.mhSuperTime[i] / 100.0f;
            }
            mUnitOpt.mbSuperKeepQu=vOptCommon.mbSuperKeepQu;
            break;
          default:
            break;
        }//switch
        switch (mUnitOpt.meTrainType) {
          case gM.nTT.MChoice:
            mUnitOpt.mbAltWrong=vOptCommon.mbMcAltWrong;
            mUnitOpt.mbAltMisGen=vOptCommon.mbMcAltMisGen;
            // Whether the fixed alternative count applies is the opposite of the only-if-necessary
            // choice.
            mUnitOpt.mbAltMisGenIfNec=vOptCommon.mbMcAltIfNec;
            mUnitOpt.mbGapFixAltNumUse=!vOptCommon.mbMcAltIfNec;
            mUnitOpt.mhGapFixAltNum=(short)(mUnitOpt.mhConAnWCount+1); // LEIDER BISHER MIT "+1", da mhConAnWCount hier ohne richtige Lösung =Anzahl Alternativen
            mUnitOpt.mbGapAddWrongUse=false;
            mUnitOpt.mhGapAddWrong=0;
            break;
          case gM.nTT.Connect:
            mUnitOpt.mbAltWrong=vOptCommon.mbConAltWrong;
            mUnitOpt.mbAltMisGen=vOptCommon.mbConAltMisGen;
            mUnitOpt.mbAltMisGenIfNec=true;
            mUnitOpt.mbGapFixAltNumUse=true;
            mUnitOpt.mhGapFixAltNum=(short)(mUnitOpt.mhConAnWCount+1); // LEIDER BISHER MIT "+1", da mhConAnWCount hier ohne richtige Lösung =Anzahl Alternativen
            mUnitOpt.mbGapAddWrongUse=false;
            mUnitOpt.mhGapAddWrong=0;
            break;
          case gM.nTT.View:
            mUnitOpt.mbAltWrong=false;
            mUnitOpt.mbAltMisGen=false;
            mUnitOpt.mbAltMisGenIfNec=true;
            mUnitOpt.mbGapFixAltNumUse=false;
            mUnitOpt.mhGapFixAltNum=0;
            mUnitOpt.mbGapAddWrongUse=false;
            mUnitOpt.mhGapAddWrong=0;
            break;
          case gM.nTT.Train:
            // Wrong answers serve as alternatives unless only generated alternatives are wanted.
            // They also serve when generated ones are used only if necessary.
            mUnitOpt.mbAltWrong=!vOptCommon.mbGapMisGenUse || vOptCommon.mbGapMisGenIfNec;
            mUnitOpt.mbAltMisGen=vOptCommon.mbGapMisGenUse;
            mUnitOpt.mbAltMisGenIfNec=vOptCommon.mbGapMisGenIfNec;
            mUnitOpt.mbGapFixAltNumUse=vOptCommon.mbGapFixAltNumUse;
            mUnitOpt.mhGapFixAltNum=vOptCommon.mhGapFixAltNum;
            mUnitOpt.mbGapAddWrongUse=vOptCommon.mbGapAddWrongUse;
            mUnitOpt.mhGapAddWrong=vOptCommon.mhGapAddWrong;
            break;
          default:
            break;
        }//switch(.meTrainType)
      } catch (Exception eException) {
        // After this report the method still returns OK, so the caller relies on Result and
        // mbCancel.
        gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, eException, "", mUI.Res(3965,"Fehler{{error}} bei der Vorbereitung der Lektion")); // Runtime-Exception vermeiden
      }
      return nStartUnitResult.OK;
    }
    /// <summary>
    /// The three outcomes the dialog can receive from StartUnit2.
    /// </summary>
    public enum nStartUnitResult : int {
      Cancel,
      CancelShowTpgContent,
      OK
    }
    /// <summary>
    /// The running count of asked lines, shared by all StartNewAbf calls of one StartUnit2.
    /// </summary>
    private class cExamInfo {
      internal int miWrdCount=0;
      internal int miPhrCount=0;
    }//class
    // erzeugt die Abfragen in Abhängigkeit von Trainingsart und vOptSpecific
    private void StartCMakeMatrix(int vjGroup, int viVocID, long vlHash,cAbf.nDirec veDirec,cVEntry vVEntryQU, cVEntry vVEntryAN, gM.nBlock veBlock,gM.nContBlock veContBlock,int viLimitWrd,int viLimitPhr
                   ,bool vbTranslationAsked, cExamInfo vExamInfo, bool vbUseTutSysGroup
                   ,cUnitOptEach vOptSpecific) {
      // Builds one mask string per block and side, with one character for each line that is not a
      // comment. '3' marks an asked line, '0' and '2' are set from the show options, and '1' marks
      // asked lines dropped by a limit. 'f' temporarily stands for a form line and is resolved
      // after each loop. Word lines are at indices 0 to miWrdCount-1 and phrase lines follow. The
      // masks are passed to StartNewAbf as one query or as one query per asked line.
      System.Text.StringBuilder widMatrix=new System.Text.StringBuilder(); // Matrix Wort Frage
      // Holds the character that replaces 'f'. The answer mask reuses the question's choice
      // through this variable.
      string vsWrdMQ=null;char viTheRest=(char)0;
      string vsWrdMA=null;
      System.Text.StringBuilder phrMatrix=new System.Text.StringBuilder(); // Satz-Matrix
      string vsPhrMQ=null;
      string vsPhrMA=null;
      int viPhrCount=0;
      // korrigieren: Keine Vokabeln, nur Sätze
      if (veBlock==gM.nBlock.Wrd && veContBlock==gM.nContBlock.Wrd && !vVEntryQU.HasWrd && vVEntryQU.HasPhr) {
        if (meIncludePhrWithoutWrd==gV.nTriState.UseDefault) {
          cOS.DialogResult meResult=gM.OS.MsgBox(mUI.Res(10314,"Einige V+eintr\x00E4ge in dieser V+auswahl enthalten keine Vokabeln (Stichw\x00F6rter), sondern nur S\x00E4tze. Sollen diese S\x00E4tze mit gelernt werden?"),mUI.Res(10315,"Lektion starten"),cOS.MessageBoxButtons.YesNo,cOS.MessageBoxDefaultButton.Button1);
          meIncludePhrWithoutWrd=(meResult==cOS.DialogResult.Yes ? gV.nTriState.True : gV.nTriState.False);
        }
        if (meIncludePhrWithoutWrd==gV.nTriState.True) { veBlock=gM.nBlock.Phr; }
      // korrigieren: Keine Sätze, nur Vokabeln
      } else if (veBlock==gM.nBlock.Phr && veContBlock==gM.nContBlock.Phr && vVEntryQU.HasWrd && !(vVEntryQU.HasPhr)) {
        if (meIncludeWrdWithoutPhr==gV.nTriState.UseDefault) {
          cOS.DialogResult meResult=gM.OS.MsgBox(mUI.Res(10316,"Einige V+eintr\x00E4ge in dieser V+auswahl enthalten keine S\x00E4tze, sondern nur V+n{{keywords}} (Stichw\x00F6rter). Sollen diese V+n{{keywords}} mit gelernt werden?"),mUI.Res(10317,"Lektion starten"),cOS.MessageBoxButtons.YesNo,cOS.MessageBoxDefaultButton.Button1);
          meIncludeWrdWithoutPhr=(meResult==cOS.DialogResult.Yes ? gV.nTriState.True : gV.nTriState.False);
        }
        if (meIncludeWrdWithoutPhr==gV.nTriState.True) { veBlock=gM.nBlock.Wrd; }
      }
// Wort: 1. Frage - Auflösen von 'f'=form
      // Matrix erstellen
      for (int i=0;i<vVEntryQU.miWrdCount;i++) {
        cVLin xLin=vVEntryQU.mVLins[i];//<< OutOf
        if (!xLin.IsCommentOrGeneralComment) {
          bool vbForm=xLin.IsForm;
          if (veBlock==gM.nBlock.Wrd) { // Wort: 1. Frage
            // Translation content asks every line that is not a form and leaves form lines as 'f'
            // or '0'. Form-or-gap content asks form lines, plus other lines that contain a valid
            // gap.
            if ((int)meCurCont==0) {
              if (vbForm) {                            // FORM: Frage und Antwort müssen identisch sein
                widMatrix.Append(vOptSpecific.mbShowForms[0] ? "f" : "0");//<< Definition: (f) when not showed do not mix ; when showed at least mix
              } else {                                 // NICHT FORM: Frage und Antwort müssen unterschieden sein
                widMatrix.Append('3');
              }
            } else {                                   // FORM: Frage und Antwort müssen unterschieden sein
              if (vbForm) {
                widMatrix.Append('3');
              } else {                                 // FORM: prüfen, ob aus einer Lücke tatsächlich eine Form wird
                if (xLin.ContainsValidGap()) {
                  widMatrix.Append('3');
                } else {
                  widMatrix.Append(vOptSpecific.mbShowForms[0] ? '2' : '0');//<< Definition: (f) when not showed do not mix ; when showed at least mix
                }
              }
            }
          } else {                                     // Wort: 2.Frage
            // A block that is not asked follows the show options, with index 1 used for word lines
            // and index 0 for phrase lines. The F option decides whether forms are shown or
            // hidden.
            if (!vOptSpecific.mbShowOther[1]) {
              widMatrix.Append('0');
            } else if (vOptSpecific.mbShowOtherF[1]) { // (showed forms mix with others)
              widMatrix.Append('2');
            } else {                                   // (showed forms do not mix with others)
              widMatrix.Append(vbForm ? '0' : '2');
            }
          }
        }
      }
      vsWrdMQ=widMatrix.ToString();
      // Forms are asked only when nothing else is. For example, "3f0" becomes "320" and "ff"
      // becomes "33".
      viTheRest=(gV.StrContains(vsWrdMQ,'3') ? '2' : '3');//'Restzahl ermitteln, wenn 1
      vsWrdMQ=gV.SReplace(vsWrdMQ,'f',viTheRest,false);
      // Antwort: gleiches Verfahren
      if ((vbTranslationAsked)) {
        System.Text.StringBuilder sbWordMA=new System.Text.StringBuilder();
        for (int i=0;i<vVEntryAN.miWrdCount;i++) {
          cVLin xLin=vVEntryAN.mVLins[i];
          if (!xLin.IsCommentOrGeneralComment) {
            bool vbForm=xLin.IsForm;
            if (veBlock==gM.nBlock.Wrd) { // Wort: 1. Antwort
              if (vbForm) { // FORM: Frage und Antwort müssen identisch sein
                sbWordMA.Append(vOptSpecific.mbShowForms[0] ? "f" : "0");//<< Definition: (f) when not showed do not mix ; when showed at least mix
              } else {                                 // NICHT FORM: Frage und Antwort müssen unterschieden sein
                sbWordMA.Append('3');
              }
            } else {                                     // Wort: 2.Frage
              if (!vOptSpecific.mbShowOther[1]) {
                sbWordMA.Append('0');
              } else if (vOptSpecific.mbShowOtherF[1]) { // (showed forms mix with others)
                sbWordMA.Append('2');
              } else {                                   // (showed forms do not mix with others)
                sbWordMA.Append(vbForm ? '0' : '2');
              }
            }
          }
        }
        vsWrdMA=sbWordMA.ToString();
        {// Restzahl: aufbewahrt
          // Answer forms become '2' only if the question's forms became '2' and the answer also
          // asks a line. So "f3" gives "23" after a question "3f", but "33" after a question "ff".
          char viTheRestA=(viTheRest=='2' && gV.StrContains(vsWrdMA,'3') ? '2' : '3');
          viTheRest=viTheRestA;
        }
        vsWrdMA=gV.SReplace(vsWrdMA,'f',viTheRest,false);
      } else {
        vsWrdMA=vsWrdMQ;
      }
      // Satz: Frage
      for (int i=vVEntryQU.miWrdCount;i< vVEntryQU.LinCount;i++) {
        // Phrase lines start right after the word lines and follow the same rules as the word
        // loop, using index 1 of the form option.
        cVLin xLin=vVEntryQU.mVLins[i];
        if (!xLin.IsCommentOrGeneralComment) {
          bool vbForm=xLin.IsForm;
          if (veBlock==gM.nBlock.Phr) { // Wort: 1. Frage
            if ((int)meCurCont==0) {
              if (vbForm) {                                // FORM: Frage und Antwort muessen identisch sein
                phrMatrix.Append(vOptSpecific.mbShowForms[1] ? "f" : "0");//<< Definition: (f) when not showed do not mix ; when showed at least mix
              } else {                                     // nicht FORM Frage und Antwort muessen unterschieden sein
                phrMatrix.Append('3');
              }
            } else {                                       // FORM Frage und Antwort müssen unterschieden sein
              if (vbForm) {
                phrMatrix.Append('3');
              } else {                                     // FORM: prüfen, ob aus einer Lücke tatsächlich eine Form wird
                if (xLin.ContainsValidGap()) {
                  phrMatrix.Append('3');
                } else {
                  phrMatrix.Append(vOptSpecific.mbShowForms[1] ? '2' : '0');//<< Definition: (f) when not showed do not mix ; when showed at least mix
                }
              }
            }
          } else {                                       // Wort: 2.Frage '(bisher immer false)
            if (!vOptSpecific.mbShowOther[0]) {
              phrMatrix.Append('0');
            } else if (vOptSpecific.mbShowOtherF[0]) {   // (showed forms mix with others)
              phrMatrix.Append('2');
            } else {                                     // (showed forms do not mix with others)
              phrMatrix.Append(vbForm ? '0' : '2');
            }
          }
        }
      }
      vsPhrMQ=phrMatrix.ToString();
      // The 'f' resolution is done separately for phrases, so the word and phrase masks each ask
      // their forms only when nothing else is asked.
      char viTheRestP=(gV.StrContains(vsPhrMQ,'3') ? '2' : '3');
      vsPhrMQ=gV.SReplace(vsPhrMQ,'f', viTheRestP,false);
      // Antwort: Satz (Formen ...)
      if ((vbTranslationAsked)) {
        System.Text.StringBuilder sbPhrMA=new System.Text.StringBuilder();
        for (int i=vVEntryAN.miWrdCount;i< vVEntryAN.LinCount;i++) {
          cVLin xLin=vVEntryAN.mVLins[i];
          if (!xLin.IsCommentOrGeneralComment) {
            bool vbForm=xLin.IsForm;
            if (veBlock==gM.nBlock.Phr) {  // Wort: 1. Frage
              if (vbForm) {                              // FORM: Frage und Antwort müssen identisch sein
                sbPhrMA.Append(vOptSpecific.mbShowForms[1] ? "f" : "0");//<< Definition: (f) when not showed do not mix ; when showed at least mix
              } else { // nicht FORM Frage und Antwort muessen unterschieden sein
                sbPhrMA.Append('3');
              }
            } else { // Wort: 2.Frage
              if (!vOptSpecific.mbShowOther[0]) {
                sbPhrMA.Append('0');
              } else {
                if (vOptSpecific.mbShowOtherF[0]) { // Formen können anderweitig verwendet werden
                  sbPhrMA.Append('2');
                } else { // Formen sind nicht für etwas anderes verwendbar
                  sbPhrMA.Append(vbForm ? '0' : '2');
                }
              }
            }
          }
        }
        vsPhrMA=sbPhrMA.ToString();
        {// Restzahl: aufbewahrt
          char vipThTheRest=(viTheRestP=='2' && gV.StrContains(vsPhrMA,'3') ? '2' : '3');
          viTheRestP=vipThTheRest;
        }
        vsPhrMA=gV.SReplace(vsPhrMA,'f',viTheRestP,false);
      } else {
        vsPhrMA=vsPhrMQ;
      }
      viPhrCount=0;
      //'Filter: Wörter
      if (veBlock==gM.nBlock.Wrd && (!vbTranslationAsked) && vOptSpecific.mbLimitUse[0]) {
        int[] viaTheRest=new int[vsWrdMQ.Length];// ### Höchstens: vsWordM.Length !
        viPhrCount=0;
        if (vsWrdMQ.Length>0) {
          for (int i=0;i<vsWrdMQ.Length;i++) {
            if ((vsWrdMQ[i]=='3')) {
              viaTheRest[viPhrCount]=i;
              viPhrCount=viPhrCount+1;
            }
          }
        }
        if ((viPhrCount > 1 && (!vOptSpecific.mbLimitFirst[0]))) {
          for (int i=0;i<viPhrCount;i++) {
            // Swaps each position with a randomly chosen one, which reorders the candidate
            // positions before the cut at the limit.
            int j=gV.RndInt(0,viPhrCount-1);
            int iTemp=viaTheRest[i];
            viaTheRest[i]=viaTheRest[j];
            viaTheRest[j]=iTemp;
          }
        }
        if (viPhrCount>viLimitWrd) {
          char viHasNoForm=(vOptSpecific.mbShowRest[0] ? '2' : '1');
          for (int i=viLimitWrd;i<viPhrCount;i++) {
            vsWrdMQ=gV.StrReplaceMid(vsWrdMQ,viaTheRest[i],viHasNoForm);
          }
        }

      }
      // The replacement for phrase lines that are no longer asked: '2' when the rest is shown,
      // otherwise '0'.
      char vjDisplay='\0';
      if (vOptSpecific.mbShowRest[1]) {
        vjDisplay='2';
      } else if ((int)meCurCont==0) {
        vjDisplay='0'; //Probs keine Übersetzung
      } else {
        vjDisplay='0';
      }
      #region "added by 6.7.2 for correct matrix"
      // When the question and answer phrase masks differ in length, asked lines with no partner on
      // the other side are replaced. A question line asked against a hidden answer line is shown
      // on the answer side.
      if ((veBlock==gM.nBlock.Phr && vbTranslationAsked)) {
        int viPos=Math.Max(vsPhrMQ.Length,vsPhrMA.Length)-1;
        for (int i=0;i<=viPos;i++) {
          if (i>=vsPhrMQ.Length && vsPhrMA[i]=='3') { vsPhrMA=gV.StrReplaceMid(vsPhrMA,i,vjDisplay); }
          if (i>=vsPhrMA.Length && vsPhrMQ[i]=='3') { vsPhrMQ=gV.StrReplaceMid(vsPhrMQ,i,vjDisplay); }
          if (i< vsPhrMQ.Length && i< vsPhrMA.Length) {
            if (vsPhrMQ[i]=='3' && vsPhrMA[i]=='0') { vsPhrMA=gV.StrReplaceMid(vsPhrMA,i,'2'); } // 24u8a: damit die Frage beim Anblenden des nächsten Eintrages nicht geändert wird, wenn deren Format von der letzten Abfrage eines Blocks abweicht !
          }
        }
      }
      #endregion
      //'Filter: Sätze
      if ((veBlock==gM.nBlock.Phr && vOptSpecific.mbLimitUse[1])) {
        // The phrase limit works like the word limit, including in translation. The answer mask is
        // changed at the same positions so the two sides stay aligned.
        int[] viaTheRest=new int[vsPhrMQ.Length];//<< ### Höchstens: vsPhrM.Length
        viPhrCount=0;
        if (gV.StrHasContent(vsPhrMQ)) {
          for (int i=0;i<vsPhrMQ.Length;i++) {
            if (vsPhrMQ[i]=='3') {
              viaTheRest[viPhrCount]=i;
              viPhrCount=viPhrCount+1;
            }
          }
        }
        if ((viPhrCount > 1 && (!vOptSpecific.mbLimitFirst[1]))) {
          for (int i=0;i<viPhrCount;i++) {
            int j=gV.RndInt(0,viPhrCount-1);
            int iTemp=viaTheRest[i];
            viaTheRest[i]=viaTheRest[j];
            viaTheRest[j]=iTemp;
          }
        }
        if (viPhrCount>viLimitPhr) {
          for (int i=viLimitPhr;i<viPhrCount;i++) {
            vsPhrMQ=gV.StrReplaceMid(vsPhrMQ,viaTheRest[i],vjDisplay);
            if (vbTranslationAsked) {
              vsPhrMA=gV.StrReplaceMid(vsPhrMA,viaTheRest[i],vjDisplay);
            }
          }
        }
      }
      // erzeugen: Wörter
      if (veBlock==gM.nBlock.Wrd && gV.StrContains(vsWrdMQ,'3')) {
        // Translation, or words not asked separately, gives one query for all asked words.
        // Otherwise one query is built for each asked word, all other asked positions replaced.
        // For example, "303" with the rest hidden gives "301" and "103".
        if (vbTranslationAsked || (!vOptSpecific.mbAskSeply[0])) {//#135
          StartNewAbf(vsWrdMQ, vsPhrMQ, vsWrdMA, vsPhrMA, vVEntryQU, vVEntryAN, vjGroup, viVocID, vlHash, vbTranslationAsked, veDirec, meCurCont, veBlock, vExamInfo, vbUseTutSysGroup);
        } else {
          char viHasUnknown=(vOptSpecific.mbShowRest[0] ? '2' : '1');
          string vsWrdM=gV.SReplace(vsWrdMQ,'3',viHasUnknown,false);
          for (int i=1;i<=vsWrdMQ.Length;i++) {
            if ((vsWrdMQ[i-1]=='3')) {
              string vsWrdMx=vsWrdM;
              vsWrdMx=gV.StrReplaceMid(vsWrdMx,i-1,'3');
              StartNewAbf(vsWrdMx, vsPhrMQ, vsWrdMA, vsPhrMA, vVEntryQU, vVEntryAN, vjGroup, viVocID, vlHash, vbTranslationAsked, veDirec, meCurCont, veBlock, vExamInfo, vbUseTutSysGroup);
            }
          }
        }
      }
      // erzeugen: Sätze
      if (veBlock==gM.nBlock.Phr && gV.StrContains(vsPhrMQ,'3')) {
        // The normal case puts all asked phrases into one query. Separate asking builds one query
        // per asked phrase, and its answer position stays asked only where the answer mask asked
        // it.
        if (!vOptSpecific.mbAskSeply[1]) { // Sätze miteinander mischen (Normalfall)
          StartNewAbf(vsWrdMQ, vsPhrMQ, vsWrdMA, vsPhrMA, vVEntryQU, vVEntryAN, vjGroup, viVocID, vlHash, vbTranslationAsked, veDirec, meCurCont, veBlock, vExamInfo, vbUseTutSysGroup);
        } else {
          char viHasUnknown='\0';
          if (vOptSpecific.mbShowRest[1]) {
            viHasUnknown='2';
          } else if ((int)meCurCont==0) {
            viHasUnknown='0';
          } else {
            viHasUnknown='0';
          }
          string vsPhrM=gV.SReplace(vsPhrMQ,'3',viHasUnknown,false);
          string vsPhrMAKopie=null;
          if (vbTranslationAsked) {
            vsPhrMAKopie=gV.SReplace(vsPhrMA,'3',viHasUnknown,false);
          } else {
            vsPhrMAKopie=vsPhrMA;
          }
          for (int i=0;i<vsPhrMQ.Length;i++) {
            if ((vsPhrMQ[i]=='3')) {
              string vsPhrMx=vsPhrM;
              string vsPhrMAx=vsPhrMAKopie;
              vsPhrMx=gV.StrReplaceMid(vsPhrMx,i,'3');
              if ((vbTranslationAsked && vsPhrMA[i]=='3')) { vsPhrMAx=gV.StrReplaceMid(vsPhrMAx,i,'3'); }
              StartNewAbf(vsWrdMQ, vsPhrMx, vsWrdMA, vsPhrMAx, vVEntryQU, vVEntryAN, vjGroup, viVocID, vlHash, vbTranslationAsked, veDirec, meCurCont, veBlock, vExamInfo, vbUseTutSysGroup);
            }
          }
        }
      }
    }
    /// <summary>
    /// Appends one query. The question masks are stored as given. When translating, the answer
    /// masks are the built answer masks; otherwise they are the question masks with '1' and '3'
    /// turned into '2', so the answer shows those lines. For example, "310" gives "220".
    /// </summary>
    private void StartNewAbf(string vsQVM, string vsQSM, string vsAVM, string vsASM, cVEntry vVEntryQU, cVEntry vVEntryAN, int vjGroup, int viVocID, long vlHash, bool vbTranslationAsked, cAbf.nDirec veDirec, gM.nAbfCont veCont, gM.nBlock veBlock, cExamInfo vExamInfo, bool vbUseTutSysGroup) {
      string vsQWMx=null;
      string vsQSMx=null;
      if ((vbTranslationAsked)) {
        vsQWMx=vsAVM;
        vsQSMx=vsASM;
      } else {
        vsQWMx=vsQVM;
        vsQWMx=gV.SReplace(vsQWMx,'1','2',false);
        vsQWMx=gV.SReplace(vsQWMx,'3','2',false);
        vsQSMx=vsQSM;
        vsQSMx=gV.SReplace(vsQSMx,'1','2',false);
        vsQSMx=gV.SReplace(vsQSMx,'3','2',false);
      }
      // eigenständige Abf erzeugen
      cAbf pAbf=mAbfs.AddNew();
      pAbf.miVocID=viVocID;
      pAbf.mlHash=vlHash;
      // Box index 0 unless a tutorial system group assigns a box below.
      pAbf.mjSys=0; // ###1 vorerst
      pAbf.mjGroup=vjGroup;
      pAbf.meDirec=veDirec;
      #region "replaced by 7.0.95"
      pAbf.meCont=veCont;
      #endregion
      pAbf.meBlock=veBlock;
      pAbf.msQWrdMx=vsQVM;
      pAbf.msQPhrMx=vsQSM;
      pAbf.msAWrdMx=vsQWMx;
      pAbf.msAPhrMx=vsQSMx;
      pAbf.miSuperLenQ=0;//setzt AbfPhrType voraus
      pAbf.miSuperLenA=0;//setzt AbfPhrType voraus
      // Speak queries are always stored as translation, whatever content was chosen.
      if ((mUnitOpt.meTrainType==gM.nTT.Speak)) { pAbf.meCont=gM.nAbfCont.Translation; } //for Speak only translation
      #region "Tutorium System"

      // Tutorium: 6.2.0 Neueinstellung des Lernsystems pro Abfrage
      if (vbUseTutSysGroup) {
        // Chooses the box from the entry's tutorial state. An entry on supply goes to box 1 and a
        // learned entry to the last box. New and out entries are unexpected and go to the first or
        // last box, and any other entry to a valid box near its stored one.
        cTutResult pTutResult=mAct.mTutResults.ItemOfVocID(pAbf.miVocID, false);
        Sys.cSys pTut=mAct.mTutorial.TutSys;
        int viBox=pTutResult.TutBox; // set inital to current Box (needed if later there is a new box)
        if (pTutResult==null) { // this normally can not happen
          gM.UnexpectedCase("");
        } else {
          if (pTutResult.IsOnSupply) {
            viBox=1; // Angebot: "administrative" Box 1 für Einträge, die am Ende einer Lektion dem Lernsystem von hinten (d.h. "links") hinzugefügt und demnach quasi 'angeboten' werden
          } else if (pTutResult.IsLearned) {
            viBox=pTut.miNBox; // Archiv: "administrative" Endbox, in welcher durch das Lernen befreite Vokabeln geparkt werden (und nicht im Lernsystem verbleiben)
          } else if (pTutResult.IsNew) {
            gM.UnexpectedCase("");
            viBox=1;
          } else if (pTutResult.IsOut) {
            gM.UnexpectedCase("");
            viBox=pTut.miNBox;
          } else { // In Arbeit (d.h. "TUTIsInTut"): "administrative" Arbeitsbox
            viBox=pTut.ValidBox(pTutResult.TutBox, false, false);
          }
        }
        //
        // Index setzen (1-based in viBox dann umrechnen
        pAbf.mjSys=viBox - 1;
      }
      #endregion
      // Counts the '3' characters of the question masks, which gives the per-item time limit
      // computed in StartUnit2.
      vExamInfo.miWrdCount+=gV.InstrCount(vsQVM, '3', -1, -1, false);
      vExamInfo.miPhrCount+=gV.InstrCount(vsQSM, '3', -1, -1, false);
      // Only Super queries need the lengths, and they use the masks stored on the query, so both
      // sides follow their own mask.
      if (mUnitOpt.meTrainType==gM.nTT.Super) {//<< for latter use in TrainerF (ShrinkSuperStr)
        pAbf.miSuperLenQ=SuperLenCount(vVEntryQU, pAbf.msQWrdMx, pAbf.msQPhrMx);
        pAbf.miSuperLenA=SuperLenCount(vVEntryAN, pAbf.msAWrdMx, pAbf.msAPhrMx);
      }
    }

    // Graphic Events
    public void PicBox_Paint (Graphics g) {
      // Refresh Lernsystem
      Vok.Core.Training.Sys.cSys pSys=mLearnSysSel.SelectedSys(mSession.mLearnSystems.DefaultSys, false);
      // Falls back to the session's default system when nothing is selected, so painting needs no
      // selection.
      mGraphUI.Paint(mSession, g, mGraphState, pSys);
    }
    /// <summary>
    /// Marks the showing as cancelled, so Result returns null afterwards.
    /// </summary>
    public void Cancel2 () {
      mbCancel = true;
    }
    #region "Skalenbären"
    /// <summary>
    /// Each slider value becomes its rounded share of the sum, for example 1, 1, 2 giving 25%, 25%
    /// and 50%. A sum of zero shows 33% for each instead of dividing by zero.
    /// </summary>
    public string[] HscGapPerc_ValueChanged(int[] viGapPercValue) {
      string[] vsaRetVal=new string[3];
      int viSum=0;
      for (int i=0;i < 3;i++) {
        viSum=viSum+viGapPercValue[i];
      }
      for (int i=0;i < 3;i++) {
        int j=(viSum==0 ? 33 : gV.DivRound(viGapPercValue[i] * 100, viSum));
        vsaRetVal[i]=gV.CultStr(j, true) + "%";
      }
      return vsaRetVal;
    }
    #endregion
    #region "Set ContBlock"
    /// <summary>
    /// Needs PrepareShow first, since the check relies on the data types computed there.
    /// </summary>
    public gM.nContBlock ValidContBlock(cUnitOptEach vUnitOptEach) { // Kontextblock gemäß aktueller Einstellung prüfen/korrigieren
      // aktuellen Kontextblock-Einstellungen gemäß prüfen/korrigieren; d.h.: wird Option nicht (mehr) angeboten, wird sie korrigiert und als Rückgabewert neu ausgegeben
      return mDataTypes.ValidContBlock(vUnitOptEach.ContBlock);
    }
    /// <summary>
    /// Word, phrase and combined blocks mean translation, while form, gap and combined form-and-gap
    /// mean form-or-gap. An unknown block is reported and leaves meCurCont unchanged.
    /// </summary>
    public gM.nAbfCont SetContOfContBlock(gM.nContBlock veContBlock) { // Inhalt gemäß Kontextblock bestimmen
      switch (veContBlock) {
        case gM.nContBlock.Wrd:
        case gM.nContBlock.Phr:
        case gM.nContBlock.WrdAndPhr://vorher: Else
          meCurCont=gM.nAbfCont.Translation;
          break;
        case gM.nContBlock.Form:
        case gM.nContBlock.Gap:
        case gM.nContBlock.FormAndGap:
          meCurCont=gM.nAbfCont.FormOrGap;
          break;
        default:
          gM.UnexpectedCase("");
          break;
      }
      return meCurCont;
    }
    #endregion
    #region  "Record Noise #sp"
    /// <summary>
    /// The recorded noise is stored in the options through the session, independently of this
    /// lesson.
    /// </summary>
    public void CmdRecordNoise() { // 'Command "Aufn. Hintergrundger. " Click
      // Aufnahme einer Hintergrundmessung durchführen lassen
      Vok.Core.Med.Wav.cWavRecording.RecordNoiseAndSaveToOptions(mSession,false,gM.mInstallInfo);//<< out von TrainDefFillInterface
    }
    #endregion
    #region "Getters/Setters"
    /// <summary>
    /// Empty before any showing. Traz lessons show the Vocatraz name with the train type, without a
    /// learning mode; other lessons show the type with their learning mode.
    /// </summary>
    public string CurTitle { get {
                                  if (mShowArgs==null) {
                                    return "";
                                  } else {
                                    if (mShowArgs.meLearnMode==gM.nLearnMode.Traz) {
                                       return gV.Tx("~1 - ~2",mUI.Res(9391,"Vocatraz"), mUI.NameOfTrainType(meCurTrainType, mShowArgs.meTrainTypeVariant, gM.nLearnMode.None, false));
                                    } else {
                                      return gV.Tx("~1 ~2",mUI.Res(3966,"Trainingstyp"), mUI.NameOfTrainType(meCurTrainType, mShowArgs.meTrainTypeVariant, mShowArgs.meLearnMode, false));
                                    }
                                  }
                              } }
    // Nach dem Setzen von meCurTrainType aufrufen,
    // z.B. für "Guided By"-Link
    public gM.nLearnMode SetLearnModeOfTrainType(gM.nTT veTrainType) {
      // Train, Connect, Dictation and MChoice keep the learning mode already chosen. Every other
      // type gets its default learning mode through SetLearnMode, so a showing in Traz mode stays
      // in Traz.
      switch (meCurTrainType) {
        case gM.nTT.Train:
        case gM.nTT.Connect:
        case gM.nTT.Dictation:
        case gM.nTT.MChoice:
          // do not change before
          break;
        default:
          SetLearnMode(gM.DefaultLearnModeOfTrainType(meCurTrainType));
          break;
      }
      return meCurLearnMode;
    }
    /// <summary>
    /// A showing opened in Traz mode keeps Traz whatever mode is requested; otherwise the given
    /// mode is taken.
    /// </summary>
    public void SetLearnMode(gM.nLearnMode veLearnMode) {
      if (mShowArgs!=null && mShowArgs.meLearnMode==gM.nLearnMode.Traz) {
        meCurLearnMode= gM.nLearnMode.Traz;
      } else {
        meCurLearnMode = veLearnMode;
      }
    }
    #endregion
  }//cUnit
}//Vok.Core.Training
