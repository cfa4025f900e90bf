/*
 * Holds two option sets for export dialogs, each stored through the cOpt base by copying its
 * fields to and from the indexed arrays mbX, mhX, miX and msX. cExportVFOpt only carries flags and
 * settings for exporting entries into a new or an existing file. cExportSwapOpt also creates one
 * or two swapped variant files. For each enabled variant, StartExport has ValidateDestPth check
 * the input and build the destination. ValidateDestPth also loads a new copy of the source file
 * bound to that path, and StartExport then swaps additional info into language 1 or 2, saves and
 * disposes it. In each class, ReadFromArrays and WriteToArrays must use the same index for every
 * field, and SetPrefs supplies the defaults.
 */
using System;
using System.Linq;
using Vok.Core.Export.Voc;
using Vok.Core.VF;

namespace Vok.Core.Export.Voc {
//===========================================================================================================
public class cExportVFOpt:cOpt {

//Actual --------------------------------------------------------------
public  bool           mbNewFile                 ;
public  bool           mbPrivate                 ;
public  bool           mbVFile                   ;
public  bool           mbNoDoubleCat             ;
public  bool           mbNoDoubleVoc             ;
/// <summary>
/// Private and only copied through array slot 6, so the value stored in that slot survives a read
/// and write round trip unchanged.
/// </summary>
private bool           mbExportResults_OLD       ;
public  bool           mbExportFilterSorts       ;
public  bool           mbExportTutResults        ;
public  bool           mbSplitSentences          ;
/// <summary>
/// Takes values from nhStyle; mhCat below takes values from nhCat.
/// </summary>
public  short          mhStyle                   ;
public  short          mhCat                     ;
public  string         msFileDescription         ;

/// <summary> Values of mhStyle: which styles of the source file the destination takes.</summary>
internal static class nhStyle {
  internal const short NoStyle     = 0;
  internal const short AdoptStyle  = 1;
  internal const short AddStyle    = 2;
  internal const short EntireStyle = 3;
}
/// <summary> Values of mhCat: no categories, all, or only the filtered rows.</summary>
internal static class nhCat {
  internal const short NoCat     = 0;
  internal const short AllCat    = 1;
  internal const short FilterCat = 2;
}

//-----------------------------------------------------------------------------------------------------------
public cExportVFOpt():base( cOpt.nSepLevel_OLD.L2
                                 ,9, 0, 2, 0, 0, 0, 0, 0, 0               
                                 ,0, 0, 1, 0, 0, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3, true)   {}
//-----------------------------------------------------------------------------------------------------------
protected override void SetObjects() {}
//-----------------------------------------------------------------------------------------------------------
protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
  // Slots start at index 1. Each field's index here must equal its index in WriteToArrays, or
  // stored options load into the wrong fields; the version arguments are not used.
  mbNewFile                   =mbX[1] ;
  mbPrivate                   =mbX[2] ;
  mbVFile                     =mbX[3] ;
  mbNoDoubleCat               =mbX[4] ;
  mbNoDoubleVoc               =mbX[5] ;
  mbExportResults_OLD         =mbX[6] ;
  mbExportFilterSorts         =mbX[7] ;
  mbExportTutResults          =mbX[8] ;
  mbSplitSentences            =mbX[9] ;
  //
  mhStyle                     =mhX[1] ;
  mhCat                       =mhX[2] ;
  //
  msFileDescription           =msX[1] ;
}
//-----------------------------------------------------------------------------------------------------------
protected override void WriteToArrays() {
  // Mirror of ReadFromArrays; any new field needs the same free index in both methods.
  mbX[1]=mbNewFile             ;
  mbX[2]=mbPrivate             ;
  mbX[3]=mbVFile               ;
  mbX[4]=mbNoDoubleCat         ;
  mbX[5]=mbNoDoubleVoc         ;
  mbX[6]=mbExportResults_OLD   ;
  mbX[7]=mbExportFilterSorts   ;
  mbX[8]=mbExportTutResults    ;
  mbX[9]=mbSplitSentences      ;
  //
  mhX[1]=mhStyle               ;
  mhX[2]=mhCat                 ;
  //
  msX[1]=msFileDescription     ;
}
//-----------------------------------------------------------------------------------------------------------
public override void SetPrefs() {
  // With both mbNewFile and mbVFile false, uExportVF.CanStart refuses to start until the user
  // chooses one of the two targets.
  mbNewFile             =false ;
  mbPrivate             =true  ;
  mbVFile               =false ;
  //
  mhStyle               =2     ;
  // 0 is nhCat.NoCat.
  mhCat                 =0     ;
  mbNoDoubleCat         =true  ;
  mbNoDoubleVoc         =true  ;
  mbExportResults_OLD   =true  ;
  mbExportFilterSorts   =true  ;
  mbExportTutResults    =true  ;
  mbSplitSentences      =false ;
  //
  msFileDescription     =""    ;
}
//-----------------------------------------------------------------------------------------------------------
protected override void UpgradeFrom(int viFileVersion) {}

} //class cExportVFOpt

//===========================================================================================================
public class cExportSwapOpt:cOpt {

//Options -------------------------------------------------------------
public  bool           mbF1Create                ;
public  bool           mbF2Create                ;
public  bool           mbPhrTwisted              ;
public  bool           mbOverwrite               ;
public  int            miF1LinesWithoutAddInf    ;
public  int            miF1EntriesWithoutAddInf  ;
public  int            miF1MultipleAddInf        ;
public  int            miF2Lang2Dest             ;
public  int            miF2EntriesWithoutAddInf  ;
public  int            miF2MultipleAddInf        ;
/// <summary>
/// A '*' in either destination name is replaced by the source file name without suffix in
/// ValidateDestPth, e.g. "* A" for source "Verbs" becomes "Verbs A".
/// </summary>
public  string         msF1DestFileName          ;
public  string         msF2DestFileName          ;
public  string         msF2Lang1Capt             ;
public  string         msF2Lang2Capt             ;
//
public  string         msFileDescription         ;
//
private string         msTRAIN_FILE_ADD_ON_VARIANT1 = "-V1";
/// <summary>
/// Suffix passed to SwapAddInfToLang2 for variant 2; the "-V1" value above goes to
/// SwapAddInfToLang1.
/// </summary>
private string         msTRAIN_FILE_ADD_ON_VARIANT2 = "-V2";

//-----------------------------------------------------------------------------------------------------------
public cExportSwapOpt():base( cOpt.nSepLevel_OLD.L2
                                 ,4, 0, 0, 6, 0, 0, 0, 0, 0               
                                 ,0, 0, 5, 0, 0, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3, true)   {}
//-----------------------------------------------------------------------------------------------------------
protected override void SetObjects() {}
//-----------------------------------------------------------------------------------------------------------
protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
  // Slot order differs from the field declarations (mbOverwrite is 3, mbPhrTwisted is 4), so
  // WriteToArrays must keep exactly this mapping.
  mbF1Create                  =mbX[1] ;
  mbF2Create                  =mbX[2] ;
  mbOverwrite                 =mbX[3] ;
  mbPhrTwisted                =mbX[4] ;
  //
  miF1LinesWithoutAddInf      =miX[1] ;
  miF1EntriesWithoutAddInf    =miX[2] ;
  miF1MultipleAddInf          =miX[3] ;
  miF2Lang2Dest               =miX[4] ;
  miF2EntriesWithoutAddInf    =miX[5] ;
  miF2MultipleAddInf          =miX[6] ;
  //
  msF1DestFileName            =msX[1] ;
  msF2DestFileName            =msX[2] ;
  msF2Lang1Capt               =msX[3] ;
  msF2Lang2Capt               =msX[4] ;
  //
  msFileDescription           =msX[5] ;
}
//-----------------------------------------------------------------------------------------------------------
protected override void WriteToArrays() {
  mbX[1]=mbF1Create           ;
  mbX[2]=mbF2Create           ;
  mbX[3]=mbOverwrite          ;
  mbX[4]=mbPhrTwisted         ;
  //
  miX[1]=miF1LinesWithoutAddInf    ;
  miX[2]=miF1EntriesWithoutAddInf  ;
  miX[3]=miF1MultipleAddInf        ;
  miX[4]=miF2Lang2Dest             ;
  miX[5]=miF2EntriesWithoutAddInf  ;
  miX[6]=miF2MultipleAddInf        ;
  //
  msX[1]=msF1DestFileName     ;
  msX[2]=msF2DestFileName     ;
  msX[3]=msF2Lang1Capt        ;
  msX[4]=msF2Lang2Capt        ;
  //
  msX[5]=msFileDescription    ;
}
//-----------------------------------------------------------------------------------------------------------
public override void SetPrefs() {
  // With no file given, the language check is skipped and both new captions are empty, so
  // ValidateDestPth rejects variant 2 until the user enters them.
  SetPrefs(null);
}
//-----------------------------------------------------------------------------------------------------------
internal void SetPrefs(cVF vVF) {
  mbF1Create                  =true  ;
  mbF2Create                  =true  ;
  mbOverwrite                 =false ;
  mbPhrTwisted                =false ;
  // Phrase twisting is on by default only when language 1 of the given file is Japanese.
  if(vVF != null && vVF.Lang(1).IsoLang.IsJapanese) {mbPhrTwisted =true;}//->8028
  //
  miF1LinesWithoutAddInf      =1     ;
  miF1EntriesWithoutAddInf    =1     ;
  miF1MultipleAddInf          =0     ;
  miF2Lang2Dest               =3     ;
  miF2EntriesWithoutAddInf    =1     ;
  miF2MultipleAddInf          =0     ;
  //
  msF1DestFileName            ="* A" ;
  msF2DestFileName            ="* B" ;
  if(vVF != null) {
    // Both captions derive from the caption of language 1, e.g. "English" gives "English_1" and
    // "English_2", which differ and so pass the check in ValidateDestPth.
    msF2Lang1Capt             =vVF.Lang(1).Caption + "_1";
    msF2Lang2Capt             =vVF.Lang(1).Caption + "_2";
    }
    else {
    msF2Lang1Capt             ="";
    msF2Lang2Capt             ="";
    }
  msFileDescription           =""    ;
}
//-----------------------------------------------------------------------------------------------------------
protected override void UpgradeFrom(int viFileVersion) {}
//-----------------------------------------------------------------------------------------------------------
internal void StartExport(cSession vSession, cAct vAct, cSelection vSelection) {

  //all checks have already taken place within cWExport ...
  if(vAct == null || vAct.mVF == null) {gM.UnexpectedCase(); return;}
  // Returns before any file is touched when neither variant is enabled.
  if(!mbF1Create && !mbF2Create) {vSession.mUI.MsgBoxWithProgramTitle(vSession.mUI.Res(8538, "Bitte aktivieren Sie mindestens eine der Varianten!"));return;}

  //create variant 1 ...
  if(mbF1Create) {
    // Each variant is validated and created independently: if variant 1 returns null, variant 2 is
    // still attempted.
    cDestVF vDestVF = ValidateDestPth(vSession, vAct, msF1DestFileName, 1);
    if(vDestVF != null) {
      vDestVF.mVF.SwapAddInfToLang1(this, msTRAIN_FILE_ADD_ON_VARIANT1, vAct.FileWithoutSuffix(false), vDestVF.FileBase, vSelection, vSession.mUI);
      // Save, SetReadAccess, then Dispose: the copy is written to the destination path and
      // released, and DirChanged is called once per saved file.
      vDestVF.mVF.Save(vAct.meLocation, vDestVF.msPth, vSession.mUser, vSession.mUI, false);
      vDestVF.mVF.SetReadAccess();
      vDestVF.mVF.Dispose();
      vSession.DirChanged(true);
      }
    }

  //create variant 2 ...
  if(mbF2Create) {
    cDestVF vDestVF = ValidateDestPth(vSession, vAct, msF2DestFileName, 2);
    if(vDestVF != null) {
      // Same steps as variant 1, but swaps into language 2 and uses the "-V2" suffix.
      vDestVF.mVF.SwapAddInfToLang2(this, msTRAIN_FILE_ADD_ON_VARIANT2, vAct.FileWithoutSuffix(false), vDestVF.FileBase, vSelection, vSession.mUI);
      vDestVF.mVF.Save(vAct.meLocation, vDestVF.msPth, vSession.mUser, vSession.mUI, false);
      vDestVF.mVF.SetReadAccess();
      vDestVF.mVF.Dispose();
      vSession.DirChanged(true);
      }
    }

  }
//-----------------------------------------------------------------------------------------------------------
private cDestVF ValidateDestPth(cSession vSession, cAct vAct, string vsDestFileName, int viVariantNum) {

  cUI vUI         =vSession.mUI;
  string sDestPth = "";
  cVF vDestVF     = null;

  // Trimming makes a name of only spaces empty, so the next check rejects it.
  vsDestFileName   =vsDestFileName.Trim();
  if(string.IsNullOrEmpty(vsDestFileName)) {
    vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(8539, "Bitte geben Sie einen Dateinamen für die Zieldatei ~1 ein!"), gV.CultStr(viVariantNum)));
    return null;
    }

  // A lone '*' would expand to just the source file name in the source directory, so some added
  // text is required.
  if(vsDestFileName == "*") {
    vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(8540, "Der Dateiname '*' darf nicht ohne Zusatz verwendet werden (z.B. '*-~1')!"), gV.CultStr(viVariantNum)));
    return null;
    }

  // Only variant 2 renames the languages, so only it needs two non-empty, different captions.
  if(viVariantNum == 2) {
    if(string.IsNullOrEmpty(msF2Lang1Capt) || string.IsNullOrEmpty(msF2Lang2Capt)) {
      vUI.MsgBoxWithProgramTitle(vUI.Res(8541, "Bitte geben Sie die neuen Namen für Sprache 1 und 2 ein!"));
      return null;
      }
    if(msF2Lang1Capt == msF2Lang2Capt) {
      vUI.MsgBoxWithProgramTitle(vUI.Res(8542, "Die neuen Namen für Sprache 1 und 2 müssen unterschiedlich sein!"));
      return null;
      }
    }

  //generate Dest-Pth ...
  vsDestFileName  =gV.SReplace(vsDestFileName, "*", vAct.FileWithoutSuffix(false));             //replace '*' by the source file name
  vsDestFileName  =gIO.FileNameOfStr(vsDestFileName, false, -1, true);
  // The destination always lands in the source file's directory and gets the current file suffix
  // appended.
  sDestPth        =gIO.PthCombine(vAct.msDiry, gM.WithSuffixVTCur(vsDestFileName));

  //confirm overwriting ...
  if(gIO.FileExists(sDestPth)) {
    // With mbOverwrite the existing file is deleted without asking; otherwise only Yes deletes it,
    // and No or Cancel aborts just this variant.
    if(mbOverwrite) {
      gIO.SecureKill(sDestPth);
      }
    else {
      if(gM.OS.MsgBox(gV.Tx(vUI.Res(8543, "Die Datei '~1' existiert bereits. Soll sie überschrieben werden?"), gIO.FileOf(vsDestFileName)), vUI.Res(8544, "Zieldatei überschreiben?"), cOS.MessageBoxButtons.YesNoCancel) == cOS.DialogResult.Yes) {
        gIO.SecureKill(sDestPth);
        }
        else {return null;}//-->
      }
    }

  //Create destVF from actVF 'cutting off' all vocs and all further infs ...
  vDestVF =gM.Data.CreateVF();
  // Loads the source path, not the destination; SetWriteAccess then binds this copy to sDestPth,
  // and on any open error the copy is disposed and the variant is abandoned.
  vDestVF.Load(vAct.Pth, false, false, vSession.mUser, vSession.mUI);
  if(vDestVF.SetWriteAccess(vAct.meLocation, sDestPth, vUI, false) != gM.nVFOpenError.None) {
    vDestVF.Dispose();
    return null;
    }

  // The caller owns the returned file and must dispose it, as StartExport does after saving.
  return new cDestVF(vDestVF, sDestPth);
}
//===========================================================================================================
private class cDestVF {
  /// <summary>
  /// Pairs the prepared file with the destination path it will be saved to.
  /// </summary>
  internal cVF   mVF;
  internal string msPth;
  internal cDestVF(cVF vVF, string vsPth) {
    mVF  = vVF;
    msPth= vsPth;
    }
  /// <summary>
  /// File name without directory and suffix, e.g. a path ending in "Verbs A" plus the current
  /// suffix gives "Verbs A".
  /// </summary>
  internal string  FileBase {get {return gM.NoSuffixVTCur(gIO.FileOf(msPth));} }
  }

} //class cExportSwapOpt

} //Namespace
