/*
 * Previews recordings by stepping through the visible audio symbols of the displayed pictures one
 * at a time, steered by function keys. Form_KeyDown maps F2 to F11 onto cursor resets, a language
 * filter and a pause length, and tells the caller what to do next through nKeyDownResult.
 * ViewNextAudioFile moves a cursor made of mjPic (picture) and mjPrin (element) through the
 * pictures, using caller-supplied delegates to fetch and advance pictures. For each audio symbol
 * it finds, it sets the highlight, refreshes the picture, simulates a click on the symbol and
 * queues a pause. AskNextVoc and the F2/F3 keys reset the cursor, so the next call starts again at
 * picture 0.
 */
using System;
using Vok.Core;
using Vok.Core.Med.Play;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.VP;

namespace Vok.Core.Training {
  public class cZViewAudioFiles {
    //################################################################
    //################################################################
    //################################################################
    //################################################################
    public enum nKey {
      /// <summary>
      /// Any key outside F2 to F11, including None, reaches the default branch of Form_KeyDown and
      /// yields Unhandled.
      /// </summary>
      None = -1,
      F2 = 113,//VK_F2
      F3 = 114,//VK_F3
      F4 = 115,//VK_F4
      F5 = 116,//VK_F5
      F6 = 117,//VK_F6
      F7 = 118,//VK_F7
      F8 = 119,//VK_F8
      F9 = 120,//VK_F9
      F10 = 121,//VK_F10
      F11 = 122,//VK_F11
    }

    //################################################################
		internal enum nKeyDownResult {
			/// <summary>
			/// Unhandled tells the caller the key was not consumed; MmuCancel is returned only
			/// after the mixing option was turned off through the prompt.
			/// </summary>
			Unhandled=-1,
			MmuCancel=0,
			SolveAndViewNext=1,
			ViewNext=2,
			NoAction=3,
		}

    //################################################################
    //################################################################
    //################################################################
    bool mbMixRemarkShown;
    /// <summary>
    /// Clears only the once-per-session flag, so the mixing prompt can appear again after the next
    /// Init.
    /// </summary>
    internal void Init() {
      mbMixRemarkShown=false;}
    //----------------------------------------------------------------
    internal void AskNextVoc() {
      // A negative mjPic makes ViewNextAudioFile restart at picture 0 with mjPrin -1.
      mjPic=-1;
			mjPrin=-1;
      mVMedsToHighlight = null;
			}

    //################################################################
    float mfBreak = 0;
    /// <summary>
    /// 0 plays both languages; 1 or 2 plays only pictures whose cHalfConnect.miLang equals it. F4
    /// cycles 0, 1, 2, 0.
    /// </summary>
    int miLang;
    /// <summary>
    /// Current picture index; negative means not started or past the last picture.
    /// </summary>
    int mjPic;
    cVMeds mVMedsToHighlight;

    internal nKeyDownResult Form_KeyDown(cAct vAct, cUI vUI, nKey veKey, PicTextRefresh vdelPicTextRefresh) {
      // The prompt is shown at most once, on the first F2 or F3 while mixing is on. Answering No
      // or Cancel falls through to the normal key handling below.
      if (vAct.mOpt.mUnitOptOnce.mbMixAbfLearn && !mbMixRemarkShown) {
        if (veKey == nKey.F2 || veKey == nKey.F3) {
          mbMixRemarkShown=true;
          string vs=vUI.Res(189, "Wichtiger Hinweis: Beim Probehören der Vertonungen ist es in der Regel sinnvoll, die V+einträge nicht gemischt, sondern geordnet anzeigen zu lassen.");
          vs+="\r\n\r\n"+vUI.Res(190, "Möchten Sie die Option zum Mischen der V+einträge deaktivieren und die Lektion neu starten?");
          if (vUI.MsgBoxWithProgramTitle(vs,cOS.MessageBoxButtons.YesNoCancel,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1) == cOS.DialogResult.Yes) {
            vAct.mOpt.mUnitOptOnce.mbMixAbfLearn=false;
            vAct.SaveVFOpt(vUI,true);
            vUI.MsgBoxWithProgramTitle(vUI.Res(191,"Die Option wurde deaktiviert. Bitte beenden Sie die Lektion (ohne sie zu speichern) und starten Sie sie erneut."),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
            return nKeyDownResult.MmuCancel;
            }
          }
        }

      switch (veKey) {
        case nKey.F2:
					// The old picture is refreshed after the highlight is cleared and before mjPic
					// is set to -1, which would lose its index.
					cMedia.StopAudio();
          mVMedsToHighlight = null;
          if (mjPic>=0) { vdelPicTextRefresh.Invoke(mjPic); }
					mjPic=-1;
					mjPrin=-1;
					return nKeyDownResult.ViewNext;
        case nKey.F3:
          // Unlike F2, this neither clears the highlight nor refreshes the picture.
          cMedia.StopAudio();
					mjPic=-1;
					mjPrin=-1;
					return nKeyDownResult.SolveAndViewNext;
        case nKey.F4:
					// Example: miLang 2 becomes (2+1)%3 = 0, which shows the both-languages
					// message.
					miLang=(miLang+1)%3;
					switch (miLang) {
            case 0:
              vUI.MsgBoxWithProgramTitle(vUI.Res(192,"Vertonungen werden in beiden Sprachen abgespielt."),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
						  break;
            default:
              // For 1 or 2, the message is filled with the caption of vAct.mVF.Lang(miLang).
              vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(193,"Nur ~1-Vertonungen werden abgespielt."),new string[]{vAct.mVF.Lang(miLang).Caption}),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
              break;
            }
					return nKeyDownResult.NoAction;
        case nKey.F5:
					// F5 to F11 only set the pause in seconds, then break out to return NoAction
					// at the end.
					mfBreak=0;
          vUI.MsgBoxWithProgramTitle(vUI.Res(194,"Pause zwischen zwei Vertonungen: 0 Sekunden."),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
          break;
        case nKey.F6:
					mfBreak=1.0f/8;
          vUI.MsgBoxWithProgramTitle(vUI.Res(195,"Pause zwischen zwei Vertonungen: 1/8 Sekunden."),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
					break;
        case nKey.F7:
					mfBreak=1.0f/4;
          vUI.MsgBoxWithProgramTitle(vUI.Res(196,"Pause zwischen zwei Vertonungen: 1/4 Sekunden."),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
					break;
        case nKey.F8:
					mfBreak=1.0f/2;
          vUI.MsgBoxWithProgramTitle(vUI.Res(197,"Pause zwischen zwei Vertonungen: 1/2 Sekunden."),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
					break;
        case nKey.F9:
					mfBreak=1.0f;
          vUI.MsgBoxWithProgramTitle(vUI.Res(198,"Pause zwischen zwei Vertonungen: 1 Sekunde."),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
					break;
        case nKey.F10:
					mfBreak=2.0f;
          vUI.MsgBoxWithProgramTitle(vUI.Res(199,"Pause zwischen zwei Vertonungen: 2 Sekunden."),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
					break;
        case nKey.F11:
					mfBreak=4.0f;
          vUI.MsgBoxWithProgramTitle(vUI.Res(200,"Pause zwischen zwei Vertonungen: 4 Sekunden."),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
					break;
        default:
          return nKeyDownResult.Unhandled;
        }
      return nKeyDownResult.NoAction;
      }

    //================================================================
    internal void ViewNextAudioFile(cVPLayoutArgs vVPLayoutArgsQU, cVPLayoutArgs vVPLayoutArgsAN, 
    PicTextRefresh vdelPicTextRefresh, HalfOfPic vdelHalfOfPic, NextAudioFilesPic vdelNextAudioFilesPic, 
    cAudioQueueTask.DelegateNotify vdelNotify, PicText_MouseDown vdelPicText_MouseDown
    ) {
      // mjPrin is kept between calls, so each call resumes after the symbol played last time.
      if (mjPic<0) { mjPic=0; mjPrin=-1; }
      // Leaves the loop when a playable symbol is found or when the next-picture delegate returns
      // a negative index.
      for (;mjPic>=0;) {
        cHalfConnect vo=vdelHalfOfPic.Invoke(mjPic);
        if (miLang==0 || miLang==vo.miLang) {
          mjPic=vo.mjPicIndex;//-1でもOK
          for (;;) {
            mjPrin++;
            if (mjPrin>=vo.mVP.mPrins.Count) { mjPrin=-1; break; }
            cPrin vo2=vo.mVP.mPrins[mjPrin];

            if (vo2.mbVisible) {
              if (vo2.IsSymbolAud) {
                
                mVMedsToHighlight = vo2.mVMedElem.ParentMeds;
              
                vdelPicTextRefresh.Invoke(mjPic);
                // The layout insets come from the QU args or the AN args, depending on vo.meCT.
                cVPLayoutArgs voViewDef=vo.meCT==gM.nCT.QU?vVPLayoutArgsQU:vVPLayoutArgsAN;
                // X is gV.HalfFloor(miXPos+miXEnd) plus the inset; Y also subtracts
                // vo.mVP.miCurTop.
                int vi2_PixelX=gV.HalfFloor(vo2.miXPos+vo2.miXEnd)+voViewDef.miInsetX_Px;
                int vi2_PixelY=gV.HalfFloor(vo2.miYPos+vo2.miYEnd)+(voViewDef.miInsetY_Px-vo.mVP.miCurTop);
                vdelPicText_MouseDown.Invoke(mjPic,vi2_PixelX,vi2_PixelY);
                // mfBreak is passed on as the pause, together with the notification delegate.
                cMedia.AddPauseAndNotification(mfBreak,vdelNotify);
                break;
                }
              }
            }
          // The elements of this picture are used up: the highlight is cleared and the picture
          // refreshed before moving to the next one.
          if (mjPrin<0) {
            mVMedsToHighlight = null;
            vdelPicTextRefresh.Invoke(mjPic);
            mjPic=vdelNextAudioFilesPic.Invoke(mjPic);
            }
          else break;
          }
        else mjPic=vdelNextAudioFilesPic.Invoke(mjPic);
        }
      }

    //================================================================


    internal cVMeds VMedsToHighlight {
      // Null after a reset or between pictures; otherwise the ParentMeds of the symbol being
      // played.
      get {
        return mVMedsToHighlight;
      }
    }


    //================================================================
    int mjPrin=-1;

    //################################################################
    //################################################################
    //################################################################
    #region delegates
    internal delegate void PicTextRefresh(int vjIPic);

    /// <summary>
    /// Receives the picture index and the pixel coordinates computed in ViewNextAudioFile.
    /// </summary>
    internal delegate void PicText_MouseDown(int vjIndex,int viX_px,int viY_px);

    /// <summary>
    /// Maps a picture index to the cHalfConnect whose language, layout kind and elements the scan
    /// reads.
    /// </summary>
    internal delegate cHalfConnect HalfOfPic(int vjPic);
    /// <summary>
    /// Returns the picture after vjCurPic; a negative result ends the scan.
    /// </summary>
    internal delegate int NextAudioFilesPic(int vjCurPic);
    #endregion
    }//Cl
  }//Ns
