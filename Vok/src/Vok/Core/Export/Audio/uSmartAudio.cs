/*
 * Backs the options page of an audio export. The constructor loads localized tag texts for
 * file-name templates, New2 wires the UI helpers, PrepareShow binds the act and its mVF and fills
 * the sequence and learning-system selectors, and EndShow releases the show. A template edited
 * with tag texts is turned into fixed codes "<1>" to "<7>" by FileNameWithPlaceholders and back by
 * FileNameWithoutPlaceholders. ResolveFileName fills in every tag except the running number, which
 * stays as "<1>". ToExec2 gathers the four selected sequences and the resolved name and passes
 * them to the options object. New2 and PrepareShow must run before members that use mVF, mAct,
 * mSeqSystemUI or mLearnSysSel.
 */
namespace Vok.Core.Export.Audio {
using System;
using System.Linq;



using System.Drawing;

using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.Training.Sys;
using Vok.Core.VF;

using Settings;


public class uSmartAudio: Core.Export.IuExport {

  cSession mSession;
  cUI mUI;

  cShowArgs mShowArgs;

  /// <summary>
  /// Created once and reused on every learning-system change, so its Visible flag is switched off
  /// while it is re-estimated.
  /// </summary>
  cGraphState mGraphState = new cGraphState();

  cAct mAct;
  cVF mVF;

  internal cSmartAudioSeqSystemUI mSeqSystemUI;

  cSystemsSelUI mLearnSysSel;
  cGraphUI mGraphUI;

  //kursive Textteile
  public string msFILE_NAME_TAG_HEADER;
  /// <summary>
  /// The header and separator are only entries in FileElementList; no replacement method looks for
  /// them.
  /// </summary>
  public string msFILE_NAME_TAG_SEP;

  /// <summary>
  /// These texts come from localized resources, so ResolveFileName matches only templates written
  /// in the current UI language; the "&lt;n&gt;" codes from FileNameWithPlaceholders stay the same
  /// in every language.
  /// </summary>
  string msFILE_NAME_TAG_NUM;
  string msFILE_NAME_TAG_DATE;
  string msFILE_NAME_TAG_TIME;
  string msFILE_NAME_TAG_VF_FOLDER;
  string msFILE_NAME_TAG_VF_NAME;
  string msFILE_NAME_TAG_VF_SHORT;
  string msFILE_NAME_TAG_TUT_UNIT;

  public uSmartAudio(cSession vSession) : base() {
    mSession=vSession;
  mUI = mSession.mUI;


    msFILE_NAME_TAG_HEADER=mUI.Res(3098,"(Platzhalter einfügen:)");
    msFILE_NAME_TAG_SEP=new string('-',25);

    msFILE_NAME_TAG_NUM=mUI.Res(3099,"<fortlaufende Nummer>");
    msFILE_NAME_TAG_DATE=mUI.Res(3100,"<Datum>");
    msFILE_NAME_TAG_TIME=mUI.Res(3101,"<Uhrzeit>");
    msFILE_NAME_TAG_VF_FOLDER=mUI.Res(3102,"<S+ordner>");
    msFILE_NAME_TAG_VF_NAME=mUI.Res(3103,"<V+datei>");
    msFILE_NAME_TAG_VF_SHORT=mUI.Res(3104,"<V+datei-Kürzel>");
    msFILE_NAME_TAG_TUT_UNIT=mUI.Res(3105,"<Tutoriumslektion>");
  }

  /// <summary>
  /// Must run before PrepareShow, which calls into mSeqSystemUI and mLearnSysSel.
  /// </summary>
  public void New2(cSystemsSelUI vLearnSysSel,cGraphUI vGraphUI, cSmartAudioSeqSystemUI vSeqSystemUI) {
    mLearnSysSel=vLearnSysSel;
    mGraphUI=vGraphUI;
    mSeqSystemUI=vSeqSystemUI;
  }

  public void PrepareShow(cShowArgs vArgs) {
    mShowArgs=vArgs;
    mAct=vArgs.Act;
    mVF=vArgs.Act.mVF;
    // The sequence UI gets the captions of languages 1 and 2 before its combo boxes are filled.
    mSeqSystemUI.Initialize(mVF.Lang(1).Caption,mVF.Lang(2).Caption, mUI);
    mSeqSystemUI.FillCbos();
    mLearnSysSel.Fill(mSession.mLearnSystems.ToList(mUI, null));
  }

  public void EndShow() {
    // Only the show arguments are cleared; mAct and mVF keep the last act.
    mShowArgs=null;
    if (mSeqSystemUI!=null) {
      mSeqSystemUI.Deinitialize();
    }
  }


  /// <summary>
  /// Options that were never initialized get the preferences first. When the notify flag is set, it
  /// is reset before loading, so the standard is loaded at most once per request. Preferences are
  /// applied again when there is no file list or LoadStandard returns non-zero.
  /// </summary>
  public void InitOptions(cSmartAudioOpt vOpt) {
    if (!vOpt.mbInitialized) {
      vOpt.SetPrefs();

    }
    //Vorgaben aus Einstellungen laden
    if(mSession.mNotify.SmartAudio_mbLoadStandard) {
      mSession.mNotify.SmartAudio_mbLoadStandard=false;
      if(mShowArgs==null || mShowArgs.mFileList==null || mShowArgs.mFileList.LoadStandard()!=0) {
        vOpt.SetPrefs();
      }
    }

  }

  public string DefaultFileName {
    get {
      // Built from the localized tags; with the German defaults it is "<fortlaufende
      // Nummer>_<V+datei-Kürzel>".
      return msFILE_NAME_TAG_NUM+"_"+msFILE_NAME_TAG_VF_SHORT;
    }
  }

  public string DefaultDiry {
    get {
      // Falls back to the Personal folder when the music folder path is empty.
      string sDataFolder=Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
      if(string.IsNullOrEmpty(sDataFolder)) {//Vorsichtshalber
        sDataFolder=Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      }
      return sDataFolder;
    }
  }

  public void FormShown2() {
    //auf vorhanden-sein ver Vertonungen prüfen
    bool bSourcesExits=false;
    // Checks languages 1 and 2; one with audio sources is enough. Without any, only a message is
    // shown and the form stays open.
    for(int LangInd=1;LangInd<=2;LangInd++) {
      if(!mVF.mMediaSources[LangInd].SourcesOfType(gM.nMT.Aud).IsEmpty) {
        bSourcesExits=true;
      }
    }
    if(!bSourcesExits) {
      mUI.MsgBoxWithProgramTitle(mUI.Res(8536,"Die 'Smart Audio'-Funktion kann für diese V+datei gegenwärtig nicht verwendet werden, da für diese Sprachen keine Vertonungen vorhanden sind!"),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
    }
  }

  public void CboLearnSys_SelectedIndexChanged(int viSelectionCount) {
    if(mLearnSysSel==null) return;
    cSys xSys=mLearnSysSel.SelectedSys(null,true);
    if(xSys==null) return;

    mGraphState.Visible=false;
    // The graph is re-initialized only when the selected system's box count differs from the
    // current one.
    if(!mGraphUI.Matches(xSys.miNBox)) {
      mGraphUI.Init(mSession, gM.nSysType.Learn,xSys.miNBox,true,false, 3, false);
    }
    // The sizes 25f and 24f match those passed to ToolTipText below.
    mGraphState.Estimate(xSys,gM.nSysType.Learn,false,false,25f,24f);
    mGraphState.NoHighlight();
    mGraphState.Visible=true;

    mGraphState.SetSupplyAndLearned(viSelectionCount,mGraphUI,0.4f);

    mGraphUI.PicInvalidate();

    string sToolTip=cGraphState.ToolTipText(gM.nSysType.Learn,25f,24f,mUI);
    mGraphUI.PicToolTip=sToolTip;
  }

  public void PicLearnSys_Paint(Graphics g) {
    if(mGraphUI==null || mGraphState==null) return;
    // Falls back to the session's default system when nothing is selected.
    cSys xSys=mLearnSysSel.SelectedSys(mSession.mLearnSystems.DefaultSys,false);
    mGraphUI.Paint(mSession,g, mGraphState,xSys);
  }

  public string FileNameWithPlaceholders(string vsText) {
    // Each tag text becomes its fixed code in turn; for example "<Datum>_<Uhrzeit>" becomes
    // "<2>_<3>".
    vsText=gV.SReplace(vsText,msFILE_NAME_TAG_NUM,"<1>",false);
    vsText=gV.SReplace(vsText,msFILE_NAME_TAG_DATE,"<2>",false);
    vsText=gV.SReplace(vsText,msFILE_NAME_TAG_TIME,"<3>",false);
    vsText=gV.SReplace(vsText,msFILE_NAME_TAG_VF_FOLDER,"<4>",false);
    vsText=gV.SReplace(vsText,msFILE_NAME_TAG_VF_NAME,"<5>",false);
    vsText=gV.SReplace(vsText,msFILE_NAME_TAG_VF_SHORT,"<6>",false);
    vsText=gV.SReplace(vsText,msFILE_NAME_TAG_TUT_UNIT,"<7>",false);
    return vsText;
  }

  public string FileNameWithoutPlaceholders(string vsText) {
    // Reverses FileNameWithPlaceholders. Any literal "<1>" to "<7>" typed by the user is also
    // turned into a tag text.
    vsText=gV.SReplace(vsText,"<1>",msFILE_NAME_TAG_NUM, false);
    vsText=gV.SReplace(vsText,"<2>",msFILE_NAME_TAG_DATE, false);
    vsText=gV.SReplace(vsText,"<3>",msFILE_NAME_TAG_TIME, false);
    vsText=gV.SReplace(vsText,"<4>",msFILE_NAME_TAG_VF_FOLDER, false);
    vsText=gV.SReplace(vsText,"<5>",msFILE_NAME_TAG_VF_NAME, false);
    vsText=gV.SReplace(vsText,"<6>",msFILE_NAME_TAG_VF_SHORT, false);
    vsText=gV.SReplace(vsText,"<7>",msFILE_NAME_TAG_TUT_UNIT, false);
    return vsText;
  }

  //Platzhalter ersetzen
  public string ResolveFileName(string vsFileName) {
    // Without an act the result is empty, and FileNameExample then shows its prompt text.
    if(mAct==null) return "";
 
  //Ersetzung
  DateTime tNow=DateTime.Now;
  string sFileName=vsFileName;
  // Date and time both come from the single tNow, so they cannot disagree across a second
  // boundary.
  sFileName=gV.SReplace(sFileName,msFILE_NAME_TAG_DATE,gV.CultStr(tNow, false));
  sFileName=gV.SReplace(sFileName,msFILE_NAME_TAG_TIME,gV.CultStrOfTime(tNow));
  sFileName=gV.SReplace(sFileName,msFILE_NAME_TAG_VF_FOLDER,mAct.msFolder);
  sFileName=gV.SReplace(sFileName,msFILE_NAME_TAG_VF_NAME,mAct.FileWithoutSuffix(false));
  // Joins up to three leading characters of the folder and of the file name without suffix, each
  // trimmed, with a hyphen; folder "Latin" and file "Basics" give "Lat-Bas".
  sFileName=gV.SReplace(sFileName,msFILE_NAME_TAG_VF_SHORT,gV.SecureLeft(mAct.msFolder,3).Trim()+"-"+gV.SecureLeft(mAct.FileWithoutSuffix(false),3).Trim());
  // Without a tutorial the unit tag is removed.
  if(mAct.mTutorial!=null) {
    sFileName=gV.SReplace(sFileName,msFILE_NAME_TAG_TUT_UNIT,gV.CultStr(mAct.mTutorial.TutUnit));
  } else {
    sFileName=gV.SReplace(sFileName,msFILE_NAME_TAG_TUT_UNIT,"");
  }

   //erst jetzt nach erlaubten Zeichen testen, da sonst <1> verlorengeht
  int iPos=sFileName.IndexOf(msFILE_NAME_TAG_NUM, StringComparison.Ordinal);
  if(iPos<0) {
    sFileName=gIO.FileNameOfStr(sFileName,false,-1,true);
  } else {
    sFileName=(gIO.FileNameOfStr(sFileName.Substring(0,iPos),false,-1,false)+"<1>"+gIO.FileNameOfStr(sFileName.Substring(iPos+msFILE_NAME_TAG_NUM.Length),false,-1,false)).Trim();
  }
  
  return sFileName;
}

  public string ChangeDiry(string vsOldDiry) {
    // A cancelled dialog keeps the previous folder.
    cOS.cFolderBrowserDialogResult aResult=gM.OS.ShowFolderBrowserDialog(vsOldDiry, true, null);
    if(!aResult.OK) {
      return vsOldDiry;
    }
    return aResult.SelectedDiry;
  }

  public string FileNameExample(string vsFileName, int viFileNum, bool vbMP3, bool vbWAV, bool vbTXT, bool vbLRC) {
    string sResolvedName=ResolveFileName(vsFileName);
    if(string.IsNullOrEmpty(sResolvedName)) return mUI.Res(3111,"Beispielergebnis: (bitte fügen Sie oben Text oder Platzhalter ein)");

    // The file number is formatted with 4 digits, and Replace fills every "<1>" in the name.
    string sNumb=gV.DataStrDigits(viFileNum,4);
    string sExample=sResolvedName.Replace("<1>",sNumb);

    // The first checked format wins in the order mp3, wav, txt, lrc, and ".mp3" is used when none
    // is checked; wav plus txt gives ".wav".
    string sEnd=null;
    if(vbMP3) {
      sEnd=".mp3";
    } else if(vbWAV) {
      sEnd=".wav";
    } else if(vbTXT) {
      sEnd=".txt";
    } else if(vbLRC) {
      sEnd=".lrc";
    } else {
      sEnd=".mp3";
    }
    return mUI.Res(3112,"Beispielergebnis:")+" \""+sExample+sEnd+"\"";
  }

  public uSmartAudioSeq.cShowArgs WSmartAudioSeqShowArgs(cSmartAudioSeqs.nType veType) {
    return new uSmartAudioSeq.cShowArgs(mAct,mSeqSystemUI.SeqsUI(veType));
  }

  public cSmartAudio ToExec2(cSmartAudioOpt vOpt, cWinOptSmartAudio vWinOpt, string vsFileName) {
    // Each of the four sequence types (words and phrases, languages 1 and 2) supplies its selected
    // sequence.
    cSmartAudioSeq xSeqWrd1=mSeqSystemUI.SeqsUI(cSmartAudioSeqs.nType.Wrd1).SelectedSeq(true);
    cSmartAudioSeq xSeqWrd2=mSeqSystemUI.SeqsUI(cSmartAudioSeqs.nType.Wrd2).SelectedSeq(true);
    cSmartAudioSeq xSeqPhr1=mSeqSystemUI.SeqsUI(cSmartAudioSeqs.nType.Phr1).SelectedSeq(true);
    cSmartAudioSeq xSeqPhr2=mSeqSystemUI.SeqsUI(cSmartAudioSeqs.nType.Phr2).SelectedSeq(true);

    string sFileName=ResolveFileName(vsFileName);

    // The name still holds "<1>" if the number tag was used; the start number comes from the
    // window options.
    return vOpt.ToExec(mSession, mSeqSystemUI, xSeqWrd1,xSeqWrd2, xSeqPhr1,xSeqPhr2,mSession.mLearnSystems, mVF, sFileName, vWinOpt.miFileNum);

  }

  public bool IsAddGenusVisible {
    get {
      // True as soon as either language has a known ISO language that is a Romance language; a
      // null ISO language is skipped.
      for(int liInd=1;liInd<=2;liInd++) {
        cIsoLang xLang=mVF.Lang(liInd).IsoLang;
        if(xLang != null && xLang.IsRomanceLanguage) return true;
      }
      return false;
    }
  }

  public bool IsSpellVisible {
    get {
      bool bSpell=mSession.mShow.SmartAudio_Spell;

      //Buchstabieren zeigen, nur wenn eine der Sprachen griechisch / althebräisch ist
      if(mVF.LangInd(cIsoLang.OldGreek)==0 && mVF.LangInd(cIsoLang.OldHebrew)==0) {
        bSpell=false;
      }
      return bSpell;
    }
  }


  public string TempBufferSizeInfo(bool vbWavStereo, bool vbMaxFileDuration, float vfFileDuration) {

    int iStereo = vbWavStereo ? 2 : 1;
    float fMaxFileDuration=vbMaxFileDuration ? vfFileDuration : 1;//Minuten
    // Minutes × 60 × 44100 × 2 × channels × 2 / 1e6. Ten minutes in stereo give 211.68 MB. Without
    // a maximum, one minute in mono gives 10.584 MB.
    float fMBytes=(float)(60f * fMaxFileDuration * 44100f * 2f * iStereo * 2f / 1e6);//MB
    // One decimal below 10 MB, none from 10 MB up, so 10.584 is shown without decimals.
    int iDec=(fMBytes<10)?1:0;
    if(vbMaxFileDuration) {
      return gV.Tx(mUI.Res(3107,"Temporär erforderlicher Festplattenspeicher: ca. ~1 MB"),gV.CultStr(fMBytes,iDec));
    }
    return gV.Tx(mUI.Res(3108,"Temporär erforderlicher Festplattenspeicher: ca. ~1 MB pro Minute"),gV.CultStr(fMBytes,iDec));
  }

  public bool HasAct {
    get {
      return(mAct!=null);//wenn eine V+datei geöffnet ist
    }
  }

  public string[] FileElementList {
    get {
      // Order of the insert list: the header, the number, then date and time, then folder, name
      // and short form, then the tutorial unit, with separators between the groups.
      return new string[]{msFILE_NAME_TAG_HEADER, msFILE_NAME_TAG_NUM, msFILE_NAME_TAG_SEP, msFILE_NAME_TAG_DATE, msFILE_NAME_TAG_TIME, msFILE_NAME_TAG_SEP, msFILE_NAME_TAG_VF_FOLDER, msFILE_NAME_TAG_VF_NAME, msFILE_NAME_TAG_VF_SHORT, msFILE_NAME_TAG_SEP, msFILE_NAME_TAG_TUT_UNIT};
    }
  }

  public string Title {
    get {
      return mUI.Res(7125,"Smart Audio");
    }
  }

  public uSmartAudioInfo.cShowArgs WSmartAudioInfoShowArgs(cSelection vSelection, cSmartAudio vSmartAudio) {
    // Reads the act through mShowArgs, so it needs a show in progress; after EndShow mShowArgs is
    // null.
    return new uSmartAudioInfo.cShowArgs(mShowArgs.Act, vSelection, vSmartAudio);
  }

  public uSmartAudioPreview.cShowArgs WSmartAudioPreviewShowArgs(cSelection vSelection, cSmartAudio vSmartAudio) {
    return new uSmartAudioPreview.cShowArgs(mAct,vSelection, vSmartAudio);
  }


  /// <summary>
  /// Adds only an internal constructor to the base export arguments.
  /// </summary>
  public class cShowArgs: cShowArgsExport {
    internal cShowArgs(cAct vAct, Settings.cFileList vFileList): base(vAct, vFileList) {
    }
  }
}
}
