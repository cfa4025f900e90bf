/*
 * Drives the display side of a media editing form, with most of the logic handed to mU and the
 * form refreshing its controls afterwards. MoveMark builds a filter from the checkboxes and the
 * filter combo and asks mU to move the mark. If the move succeeds, BeginVMeds clears the wave and
 * shows each media type in turn through DisplayMed, which sends each type to its own display
 * method. FinishVMeds stops playback and passes the text and phonetic state to mU before
 * MoveToEntry switches entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Vok.Core;
using Vok.Core.Editing;
using static Vok.Core.gM;
using static Vok.Core.gV;
using Vok.Core.Med.Play;
using Vok.Core.Med.Wav;
using Vok.GUI.Win;


namespace Vok.GUI.Win.Editing{internal partial class wMedia :Form
{// The two phonetic text boxes: txtPhos[0] holds the first transcription, txtPhos[1] the second.
enum nIpa1Or2 {Ipa1,Ipa2}
/// <summary>
/// The loop is stopped first; a recording still running afterwards is then stopped with the
/// user-cancel reason.
/// </summary>
void StopRecordLoop()
{mU.StopRecordLoop2();
CmdStopRecordLoopVisible=false;
if(mU.IsRecordingInProgress)
{StopRecording(cWavRecording.nStopReason.UserCancel,true);}}



void InitializeEntryViewer() {
// Does nothing until mbInitializeDone is set.
if(mbInitializeDone) {
mU.InitializeEntryViewer2(ChkMarkRigChecked,ChkMarkWroChecked,ChkMarkInfChecked);}}



/// <summary>
/// On success the scroll value is one-based, so selected item 0 shows as 1; the view is repainted
/// and the entry's media reloaded.
/// </summary>
bool MoveMark(bool vbAllowMoveEntry,bool vbDescending,bool vbMayPlayAud,bool vbClickedByUser,bool vbCountOnly=false)
{@cMediaFilter vtFilter=new @cMediaFilter(chkMarkLang1.Checked,chkMarkLang2.Checked,chkMarkWrd.Checked,chkMarkPhr.Checked,ChkMarkGapChecked,ChkMarkRigChecked,ChkMarkWroChecked,ChkMarkInfChecked,CurFilterMedType,CurFilterMedMode);
bool vbOK=mU.MoveMark2(vbAllowMoveEntry,vbDescending,vbClickedByUser,vbCountOnly,vtFilter,ShowSelection);
if(vbOK) {VscNumValue=mU.CurSelItem+1;
PicViewInvalidate();
BeginVMeds(vbMayPlayAud);}
return vbOK;}



/// <summary>
/// Index 0 means no type filter; indexes 1-5 and 6-10 give the same five types in the same order,
/// so 2 and 7 both give Pic.
/// </summary>
nMT CurFilterMedType {get {
switch(cboMarkFilter.SelectedIndex) {
case 0:
return nMT.Unknown;
case 1:
case 6:
return nMT.Aud;
case 2:
case 7:
return nMT.Pic;
case 3:
case 8:
return nMT.Vid;
case 4:
case 9:
return nMT.Txt;
case 5:
case 10:
return nMT.Pho;
default:{
UnexpectedCase("");
return nMT.Unknown;}}}}


/// <summary>
/// Pairs with CurFilterMedType: indexes 1-5 give True, 6-10 give False, so index 8 is Vid with
/// False.
/// </summary>
nTriState CurFilterMedMode {get {
switch(cboMarkFilter.SelectedIndex) {
case 0:
return nTriState.UseDefault;
case 1:
case 2:
case 3:
case 4:
case 5:
return nTriState.True;
case 6:
case 7:
case 8:
case 9:
case 10:
return nTriState.False;
default:{
UnexpectedCase("");
return nTriState.UseDefault;}}}}



void DisplayMed(nMT veMedType,bool vbPlayIt)
{if(!mU.HasMedDisplayPthOrIpa(veMedType)) {ClearMedDisplay(veMedType);
return ;}
string vsPthOrIpa=mU.MedDisplayPthOrIpa(veMedType);
try {
switch(veMedType) {
case nMT.Aud:{
DisplayMedAud(vsPthOrIpa,vbPlayIt);
break;}
case nMT.Pic:{
DisplayMedPic(vsPthOrIpa,vbPlayIt);
break;}
case nMT.Vid:{
DisplayMedVid(vsPthOrIpa,vbPlayIt);
break;}
case nMT.Txt:{
DisplayMedTxt(vsPthOrIpa,vbPlayIt);
break;}
case nMT.Pho:{
DisplayMedPho(vsPthOrIpa,vbPlayIt);
break;}}}

catch(Exception ex) {ErrorMsgDev(ex,"","");
if(veMedType==nMT.Vid) {if(mVideo!=null) {mVideo.StopPlayback();}}}
}


void ClearMedDisplay(nMT veMedType)
{switch(veMedType) {
case nMT.Aud:{
ClearWavFile();
AudioCmdEnable();
break;}
case nMT.Pic:{
picDisplay.Visible=false;
break;}
case nMT.Vid:{
picVideo.Invalidate();
break;}
case nMT.Txt:{
RtfInputClear();
break;}
case nMT.Pho:{
// Phonetics are cleared by showing an empty IPA string.
DisplayMedPho("" ,false);
break;}}
}


void DisplayMedAud(string vsPth,bool vbPlayIt)
{ClearWavFile();
mU.DisplayAud2(vsPth,vbPlayIt);
PicOscillationInvalidate();
AudioCmdEnable();}



void DisplayMedPic(string vsPth,bool vbPlayIt)
{System.Drawing.Image viPicture=System.Drawing.Image.FromFile(vsPth);
picDisplay.Visible=false;
picDisplay.Image=viPicture;
picDisplay.SizeMode=PictureBoxSizeMode.StretchImage;
picDisplay.Bounds=mU.DisplayPicCalcBounds(pnlPic.ClientSize,viPicture.Size);
picDisplay.Visible=true;}



void DisplayMedTxt(string vsPth,bool vbPlayIt)
{if(gIO.FileHasExtension(vsPth,".txt")) {cMonoProblemWin.RTF_Rtf_set(rtfInput,"");
rtfInput.SelectionAlignment=HorizontalAlignment.Left;
if(cboStyle.Items.Count>0) {gF.SetCbo(cboStyle,0);}
cboStyle_SelectedIndexChanged(null,null);
rtfInput.LoadFile(vsPth,RichTextBoxStreamType.PlainText);
return ;}




if(gIO.FileHasExtension(vsPth,".rtf")) {rtfInput.LoadFile(vsPth,RichTextBoxStreamType.RichText);
return ;}


}


void DisplayMedVid(string vsPth,bool vbPlayIt)
{if(mVideo!=null) {mVideo.StopPlayback();}
picVideo.Invalidate();
if(mVideo!=null) {mVideo.FromFile(vsPth,picVideo);
if(vbPlayIt) {mVideo.Play(null);}}}


void DisplayMedPho(string vsIpa,bool vbPlayIt)
{MoveTxtPho();
uMedia.cIpaCaption tvIpaCaption=mU.DisplayPhoCalcIpaCaption(vsIpa);
// The second box is visible only when the caption has a second transcription.
txtPhos[(int)nIpa1Or2.Ipa1].Text=tvIpaCaption.Ipa1;
txtPhos[(int)nIpa1Or2.Ipa2].Text=tvIpaCaption.Ipa2;
txtPhos[(int)nIpa1Or2.Ipa2].Visible=tvIpaCaption.HasIpa2;
picPhonEx.Invalidate();
mjLastRtfPho=0;}


void AudioCmdEnable()
{cmdReplay.Enabled=mU.CanReplay;
bool vbCanCut=mU.CanCut;
cmdPlaySel.Enabled=vbCanCut;
cmdPlayNotSel.Enabled=vbCanCut;
cmdCutNotSel.Enabled=vbCanCut;
cmdCutSel.Enabled=vbCanCut;
cmdSuggestCut.Enabled=vbCanCut;
cmdNormalize.Enabled=vbCanCut;}



void ClearWavFile()
{mU.ClearWavFile2();
PicOscillationInvalidate();}



void StopPlayback()
{mU.StopPlayback2();
if(mVideo!=null) {mVideo.StopPlayback();}}


void BeginVMeds(bool vbMayPlayAud)
{ClearWavFile();
// DisplayMed is passed to mU as a callback; the loop then shows the first five nMT values, and
// only audio may autoplay.
mU.BeginVMeds2(DisplayMed);
for(int j=0;j<5;j++) {nMT veMedType=(nMT)j;
DisplayMed(veMedType,veMedType==nMT.Aud && vbMayPlayAud);}
gF.SecureSetFocus(lstMed);}



bool FinishVMeds() {
// Returns true in every path; rtf text of only whitespace counts as empty.
if(!mU.HasCurVMeds) {return true;}
StopPlayback();
ClearWavFile();
bool vbEmptyRtf=rtfInput.Text.Trim()=="" ;
mU.FinishVMeds2(chkRecordForPublisher.Checked,vbEmptyRtf,PhoMerge(),RtfInputSave,FrmSetText);
PicViewInvalidate();
return true;}


void FrmSetText(string vsText) {
cMonoProblemWin.FRM_Text_set(this,vsText);}


void CmdReplay()
{bool vbOK=mU.CmdReplay2();
if(!vbOK) {ClearWavFile();}
AudioCmdEnable();}


void MoveToEntry(int vjISelItem)
{if(mbMoveToEntryBusy) {return ;}
try {mbMoveToEntryBusy=true;
if(!FinishVMeds()) {return ;}
bool vbOK=mU.MoveToEntry2(vjISelItem);
if(vbOK) {SetCurEntry(vjISelItem);
MoveMark(false,false,true,true);}}

catch(Exception ex) {ErrorMsg(mSession,nErrorLevel.Medium,ex);}
finally {mbMoveToEntryBusy=false;}}


void RtfInputChanged(bool vbSetFocus)
{if(vbSetFocus) {FocusRtfInput(true);}
mU.RtfInputChanged2();}


void SetCurEntry(int vjSelItem)
{bool vbOK=mU.SetCurEntry2(vjSelItem);
// The selection is shown even when setting the entry fails.
if(vbOK) {VscNumValue=vjSelItem+1;}
ShowSelection(mU.CurSelItem,false);}


string PhoMerge()
{string vsP1=txtPhos[(int)nIpa1Or2.Ipa1].Text;
// A hidden second box contributes an empty string.
string vsP2=txtPhos[(int)nIpa1Or2.Ipa2].Visible ? txtPhos[(int)nIpa1Or2.Ipa2].Text : "";
return mU.PhoMerge2(vsP1,vsP2);}
string TrimAndNormalize(string vsPth,bool vbIsExternalFile)
{return mU.TrimAndNormalize2(vsPth,vbIsExternalFile,chkRecordForPublisher.Checked);}


[System.Diagnostics.DebuggerNonUserCode]
protected override void Dispose(bool disposing)
{if(disposing && components !=null) {components.Dispose();}
base.Dispose(disposing);}
}}
