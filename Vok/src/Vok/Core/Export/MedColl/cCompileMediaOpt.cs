using System;
using Vok.Core.Tools;
using Vok.Core.Tools.Audio;
using Vok.Core.VF;

namespace Vok.Core.Export.MedColl {

  /// <summary>
  /// Options for compiling the media of vocabulary files into a media collection: the source
  /// files, the media type, the languages, lines and additions whose media are taken, how audio is
  /// treated, the new or existing collection it goes to, a new suffix for the files that then
  /// refer to it, and collections to ignore.
  /// </summary>
  public class cCompileMediaOpt : cOpt {

    /// <summary>
    /// The controls CheckIntegrity sends the user to.
    /// </summary>
    public enum nFocus {
      eVFCur,
      eVFOther,
      eMedType,
      eMedOfLang1,
      eMedOfWrd,
      eMedCollNewFileBase,
      eMedCollAppend,
      eNewVFSuffix
    }

    public delegate void FocusControl(nFocus veControl);

    public bool mbSourceVFCur;
    public bool mbSourceVFOther;
    public bool mbMedOfLang1;
    public bool mbMedOfLang2;
    public bool mbMedOfWrd;
    public bool mbMedOfPhr;
    public bool mbMedOfAdds;
    public bool mbUseRigForEndings;
    public bool mbAudioOnlyWav;
    public bool mbAudioCut;
    public bool mbAudioNormalize;
    public bool mbAudioCompress;
    public bool mbMedCollNew;
    public bool mbVFNewSuffix;
    public bool mbIgnore;
    public gM.nMT meMedType;
    public string msSourceVF;
    public string msMedCollNewFileBase;
    public string msMedCollAppend;
    public string msVFNewSuffix;
    public string msIgnore;
    public string msFileDescription;

    /// <summary>
    /// Set to stop a running compilation.
    /// </summary>
    internal bool mbCancel;

    public cCompileMediaOpt() : base(nSepLevel_OLD.L2, 15, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 6, 0, 0, nLoadPreparation.SetPrefs, gM.nVersion.V3, true) {
      SetPrefs();
    }

    protected override void SetObjects() {
    }

    public override void SetPrefs() {
      mbSourceVFCur = true;
      mbSourceVFOther = false;
      mbMedOfLang1 = true;
      mbMedOfLang2 = true;
      mbMedOfWrd = true;
      mbMedOfPhr = true;
      mbMedOfAdds = false;
      mbUseRigForEndings = false;
      mbAudioOnlyWav = false;
      mbAudioCut = false;
      mbAudioNormalize = false;
      mbAudioCompress = true;
      mbMedCollNew = true;
      mbVFNewSuffix = false;
      mbIgnore = false;
      msSourceVF = "";
      msMedCollNewFileBase = "";
      msMedCollAppend = "";
      msVFNewSuffix = "";
      msIgnore = "";
      msFileDescription = "";
      meMedType = gM.nMT.Aud;
    }

    protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
      mbSourceVFCur = mbX[1];
      mbSourceVFOther = mbX[2];
      mbMedOfLang1 = mbX[3];
      mbMedOfLang2 = mbX[4];
      mbMedOfWrd = mbX[5];
      mbMedOfPhr = mbX[6];
      mbMedOfAdds = mbX[7];
      mbUseRigForEndings = mbX[8];
      mbAudioOnlyWav = mbX[9];
      mbAudioCut = mbX[10];
      mbAudioNormalize = mbX[11];
      mbAudioCompress = mbX[12];
      mbMedCollNew = mbX[13];
      mbVFNewSuffix = mbX[14];
      mbIgnore = mbX[15];
      meMedType = (gM.nMT)miX[1];
      msSourceVF = msX[1];
      msMedCollNewFileBase = msX[2];
      msMedCollAppend = msX[3];
      msVFNewSuffix = msX[4];
      msIgnore = msX[5];
      msFileDescription = msX[6];
    }

    protected override void WriteToArrays() {
      mbX[1] = mbSourceVFCur;
      mbX[2] = mbSourceVFOther;
      mbX[3] = mbMedOfLang1;
      mbX[4] = mbMedOfLang2;
      mbX[5] = mbMedOfWrd;
      mbX[6] = mbMedOfPhr;
      mbX[7] = mbMedOfAdds;
      mbX[8] = mbUseRigForEndings;
      mbX[9] = mbAudioOnlyWav;
      mbX[10] = mbAudioCut;
      mbX[11] = mbAudioNormalize;
      mbX[12] = mbAudioCompress;
      mbX[13] = mbMedCollNew;
      mbX[14] = mbVFNewSuffix;
      mbX[15] = mbIgnore;
      miX[1] = (int)meMedType;
      msX[1] = msSourceVF;
      msX[2] = msMedCollNewFileBase;
      msX[3] = msMedCollAppend;
      msX[4] = msVFNewSuffix;
      msX[5] = msIgnore;
      msX[6] = msFileDescription;
    }

    protected override void UpgradeFrom(int viFileVersion) {
    }

    /// <summary>
    /// Compiles the media linked to the entries of the current vocabulary file (the selected ones,
    /// or all without a selection) and of the other chosen files into the new or chosen
    /// collection: for languages 1 and 2 as chosen, from the word lines, sentence lines and their
    /// additional infos (with gaps). Keys of the ignored collections are left out. With a new
    /// suffix each file is saved again under its name plus the suffix, with the collection among
    /// its media sources. Errors go to vLog; mbCancel stops the run.
    /// </summary>
    internal void Start(cSession vSession, cAct vAct, cSelection vSelection, cCompileMediaStat vStat, gM.nAuthorType veAuthorType, cToolsLog vLog) {
      mbCancel = false;
      cUI xUI = vSession.mUI;
      gM.mMediaCollManager.CloseAll(xUI);

      cMediaComposeOpt.cComposer xComposer = new cMediaComposeOpt.cComposer(this, vSession, PthBaseOfName(mbMedCollNew ? msMedCollNewFileBase : msMedCollAppend, vSession), meMedType, veAuthorType, vStat, vLog);
      if (meMedType == gM.nMT.Aud) {
        xComposer.SetAudio(mbAudioOnlyWav, mbAudioCut, mbAudioNormalize, mbAudioCompress);
      }
      if (mbIgnore) {
        foreach (string sIgnore in ListItems(msIgnore)) {
          xComposer.AddIgnoreColl(PthBaseOfName(sIgnore, vSession));
        }
      }
      bool bAdds = mbMedOfAdds;
      cAudioListLinType xLinType = new cAudioListLinType(mbMedOfWrd, mbMedOfWrd && bAdds, mbMedOfWrd, mbMedOfWrd, mbMedOfWrd && bAdds, mbMedOfPhr, mbMedOfPhr && bAdds, mbMedOfPhr, mbMedOfPhr, mbMedOfPhr && bAdds);
      string sSuffix = mbVFNewSuffix ? msVFNewSuffix : "";
      try {
        if (mbSourceVFCur) {
          AddVF(xComposer, vAct.Pth, vAct.meLocation, xLinType, sSuffix, vAct.mVF, vSelection);
        }
        if (mbSourceVFOther) {
          foreach (string sVF in ListItems(msSourceVF)) {
            foreach (cDirFile xFile in vSession.Dir.Files) {
              if (!mbCancel && cFile.Prefix(xFile.Location) + xFile.FileWithoutSuffix == sVF) {
                AddVF(xComposer, xFile.Pth, xFile.Location, xLinType, sSuffix, null, null);
                break;
              }
            }
          }
        }
      }
      finally {
        xComposer.Close();
      }
    }

    private void AddVF(cMediaComposeOpt.cComposer vComposer, string vsPth, cFile.nLocation veLocation, cAudioListLinType vLinType, string vsSuffix, cVF vVF, cSelection vSelection) {
      // the file is saved with the new suffix once, after its last language
      if (mbMedOfLang1 && !mbCancel) {
        vComposer.AddVFile(vsPth, veLocation, 1, vLinType, mbMedOfLang2 ? "" : vsSuffix, vVF, vSelection);
      }
      if (mbMedOfLang2 && !mbCancel) {
        vComposer.AddVFile(vsPth, veLocation, 2, vLinType, vsSuffix, vVF, vSelection);
      }
    }

    /// <summary>
    /// The items of a list option ("\r\nA\r\nB\r\n").
    /// </summary>
    private static string[] ListItems(string vsList) {
      return (vsList ?? "").Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// The path without suffix of a collection named with its location prefix; a name without
    /// prefix is a new collection in the personal media folder.
    /// </summary>
    private static string PthBaseOfName(string vsName, cSession vSession) {
      cFile.cLocationAndFile xLocationAndFile = cFile.LocationOfPrefix(vsName);
      cFile.nLocation eLocation = xLocationAndFile.meLocation == cFile.nLocation.Installed && gM.mInstallInfo.MediaColl(xLocationAndFile.msFileBase) == null ? cFile.nLocation.Personal : xLocationAndFile.meLocation;
      return gIO.PthCombine(gM.mInstallInfo.Diry(eLocation, cFile.nFolder.Media, vSession.mUser), xLocationAndFile.msFileBase);
    }

    /// <summary>
    /// Checks that there is something to compile and somewhere to put it. On the first gap the
    /// user is told and sent to the control, and false is returned.
    /// </summary>
    public bool CheckIntegrity(cUI vUI, FocusControl vdelFocusControl) {
      nFocus eFocus;
      string sMsg;
      if (!mbSourceVFCur && !(mbSourceVFOther && gV.StrHasContent(msSourceVF))) {
        eFocus = nFocus.eVFCur;
        sMsg = cUI.NoRes("Bitte wählen Sie die V+dateien, deren Media übernommen werden sollen.");
      } else if (!mbMedOfLang1 && !mbMedOfLang2) {
        eFocus = nFocus.eMedOfLang1;
        sMsg = cUI.NoRes("Bitte wählen Sie mindestens eine Sprache.");
      } else if (!mbMedOfWrd && !mbMedOfPhr && !mbMedOfAdds) {
        eFocus = nFocus.eMedOfWrd;
        sMsg = cUI.NoRes("Bitte wählen Sie Stichwörter, Sätze oder Zusätze.");
      } else if (mbMedCollNew && !gV.StrHasContent(msMedCollNewFileBase)) {
        eFocus = nFocus.eMedCollNewFileBase;
        sMsg = cUI.NoRes("Bitte geben Sie den Namen der neuen Media-Sammlung ein.");
      } else if (!mbMedCollNew && !gV.StrHasContent(msMedCollAppend)) {
        eFocus = nFocus.eMedCollAppend;
        sMsg = cUI.NoRes("Bitte wählen Sie die Media-Sammlung, an die angefügt werden soll.");
      } else if (mbVFNewSuffix && !gV.StrHasContent(msVFNewSuffix)) {
        eFocus = nFocus.eNewVFSuffix;
        sMsg = cUI.NoRes("Bitte geben Sie die neue Endung der V+dateien ein.");
      } else {
        return true;
      }
      vUI.MsgBoxWithProgramTitle(sMsg);
      if (vdelFocusControl != null) {
        vdelFocusControl(eFocus);
      }
      return false;
    }
  }
}
