/*
 * Drives the training view's painting, its keyboard input into the rich-text answer field and the
 * superlearning pause and timer logic, and maps content types (QU, AN, TR, MC) to their halves,
 * layouts, styles and colors. Each paint handler checks its drawing object for null and hands the
 * Graphics to it. The three input handlers (KeyDown, KeyPress, KeyUp) return true at once while
 * the Traz game holds its key lock; otherwise they return whether they consumed the key. SolveChar
 * reveals solution text by comparing what was typed with mActiveFillIn, and VscText_ValueChanged
 * saves the typed text and deactivates that fill-in, so both depend on the shared mActiveFillIn,
 * mRtf and mRtfInput state. Three small holder classes for Traz points, jump fates and box delays
 * close the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using Vok.Core.Frame;
using Vok.Core;
using Vok.Core.Dictionary;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.VP;
using Vok.Core.VEntry;
using Vok.Core.Med.Play;
using Vok.Core.Med.Wav;
using Vok.Core.Training.Sys;
using Vok.Core.Training.BreakOut;
using Vok.Core.Training.Hapi;


namespace Vok.Core.Training
{
/// <summary>
///   OlWd32 Training == TRN
/// </summary>
public partial class uTraining : IuFrameChildTrainOrEdit
{

	#region private members

	private enum nRecType
	{
		HapiDirect,
		WavRecForHapi,
		WavRecForReplay
	}

	/// <summary>
	/// Explicit values 1 to 5; PicText_Paint maps Super and Oral to no permanent indication and the
	/// other three to permanent indication.
	/// </summary>
	private enum nExactTrainType
	{
		Super = 1,
		Oral = 2,
		Written = 3,
		Dictation = 4,
		Speak = 5
	}


	//Superlearning:
	public void SuperEnableCmd(bool vbFromAskNextVoc)
	{
		// Only one of the three fate buttons can be Activated: mhSuperFate 1 is Right, -1 is Wrong
		// and 2 is Learned, and any other value such as 0 leaves all three Enabled.
		mControlBlock.Button(cControlBlock.nButton.SuperRight).State = mhSuperFate == 1 ? cImageButtonUI.nState.Activated : cImageButtonUI.nState.Enabled;
		mControlBlock.Button(cControlBlock.nButton.SuperWrong).State = mhSuperFate == -1 ? cImageButtonUI.nState.Activated : cImageButtonUI.nState.Enabled;
		mControlBlock.Button(cControlBlock.nButton.SuperLearned).State = mhSuperFate == 2 ? cImageButtonUI.nState.Activated : cImageButtonUI.nState.Enabled;
		// While the super timer runs, or during the call from asking the next vocabulary, the
		// button is Enabled and offers pausing; otherwise it is Activated and offers resuming.
		mControlBlock.Button(cControlBlock.nButton.SuperPauseResume).State = mW.TmrSuperEnabled || vbFromAskNextVoc ? cImageButtonUI.nState.Enabled : cImageButtonUI.nState.Activated;
		mControlBlock.Button(cControlBlock.nButton.SuperPauseResume).Text = mW.TmrSuperEnabled || vbFromAskNextVoc ? mUI.Res(3549, "{{Superlearning-Ablauf}} Anhalten") : mUI.Res(3550, "{{Superlearning-Ablauf}} Fortsetzen");
	}

	public void NextSuperDelay()
	{
		//vermeide Aufholen wenn Pausieren ueber der Wartezeit liegt
		//gibt es die Box noch nicht: warte die alte Zeit ab
		//u.U. muss im langen Pausieren eine Box faellig geworden sein: direkter Uebergang
		//u.U. mehrere Tage im Pausieren: mehrere Boxen faellig. Wichtig: Delay weiterhin verringern

		double[] vdCarry = new double[4];
		// Clamping to 0..2 keeps ju+1 within the four-element date array, so the ju < 3 test below
		// always holds.
		int ju = gV.MinMaxInt(miSuperIndex, 0, 2); //darf nie 3 sein: 3 < box < 13

		// Only a date that has already passed is moved: the gaps between the later dates are
		// saved, the date at ju becomes now and the later dates are rebuilt from the saved gaps.
		// Example with ju 1 and dates 10:00, 10:05, 10:15 for indexes 1 to 3, resumed at 10:30:
		// the gaps are 300 and 600 seconds, giving 10:30, 10:35 and 10:45.
		if (mtNextSuperDate[ju].Subtract(DateTime.Now).TotalSeconds < 0 && ju < 3)
		{
			for (int jk = ju + 1; jk <= 3; jk++)
			{
				// Each gap is measured before index ju is overwritten, because the rebuild below
				// starts from the new value at ju.
				vdCarry[jk] = mtNextSuperDate[jk].Subtract(mtNextSuperDate[jk - 1]).TotalSeconds;
			}
			mtNextSuperDate[ju] = DateTime.Now;
			for (int jk = ju + 1; jk <= 3; jk++)
			{
				mtNextSuperDate[jk] = mtNextSuperDate[jk - 1].AddSeconds(vdCarry[jk]);
			}
		}

		// Restarting takes effect whether or not any date was moved.
		mtSuperStartDate = DateTime.Now;
		mW.TmrSuperInterval = miRESULT_MEDIUM_MIN;
		mW.TmrSuperEnabled = true;
	}



	#endregion member


	#region public propertys

	/// <summary>
	/// The private setter notifies mW on every assignment, even when the value does not change.
	/// </summary>
	public bool IsRtfInputVisible
	{
		get
		{
			return mbRtfInputVisible;
		}
		private set
		{
			mbRtfInputVisible = value;
			mW.RtfInputVisibleChanged(mbRtfInputVisible);
		}
	}

	/// <summary>
	/// Like IsRtfInputVisible, only this class can change it, and each change is passed on to mW.
	/// </summary>
	public bool IsPerCentVisible
	{
		// sichtbare Test-Auswertung
		get
		{
			return mbPerCentVisible;
		}
		private set
		{
			mbPerCentVisible = value;
			mW.PerCentVisibleChanged(mbPerCentVisible);
		}
	}

	public bool GameRunning //verhindere Mausbewegungsalarme
	{
		get
		{
			return mbGameRunning;
		}
	}

	public class cShowArgs : cShowArgsFrameChildTrain // :: IuFrameChild.cShowArgs
	{
		internal cShowArgs(IuTrainFrame vuFrame, bool vbContinueUnit) : base(vuFrame, vbContinueUnit)
		{
		}
	}

	#endregion public propertys

	/// <summary>
	/// Each call starts from a fresh copy of mVPLayoutScale, so reductions from earlier calls do
	/// not pile up. When equalizing is on, the scale is reduced to fit the laid-out question, then
	/// the answer unless an exam is running, then the translation if visible, and finally capped by
	/// SetMaximum.
	/// </summary>
	private void EqualizeScale()
	{
		//nur wenn tatsaechlich sichtbar
		mCurVPLayoutScale.CopyFrom(mVPLayoutScale);
		if (mTrainOpt.mhEqualizeScale == cTrainOpt.nEqualizeScale.None)
		{
			return;
		}
		CallLayout(gM.nCT.QU);
		mCurVPLayoutScale.ReduceTo(mHalfQU.mVP);
		if (!mUnitOpt.IsRunningExam)
		{
			CallLayout(gM.nCT.AN);
			mCurVPLayoutScale.ReduceTo(mHalfAN.mVP);
		}
		if (mbTranslationVisible)
		{
			CallLayout(gM.nCT.TR);
			mCurVPLayoutScale.ReduceTo(mHalfTR.mVP);
		}
		mCurVPLayoutScale.SetMaximum(mTrainOpt);
	}

	#region Events Input
	/// <summary>
	/// Adds the pause since the previous keystroke, clamped to 0..0.6 seconds, to mdKeyTimeSub. A
	/// key 2 s after the previous one adds 0.6, and one after 0.25 s adds 0.25. The first key,
	/// while mtLastKeyDate is not above DtmMinValue, only sets the start time.
	/// </summary>
	private void AddKeyTime()
	{
		//sammle bis Zeitgeist_pause.mTimer.Interval
		if (mtLastKeyDate > gV.DtmMinValue)
		{
			mdKeyTimeSub += gV.MinMaxDbl(DateTime.Now.Subtract(mtLastKeyDate).TotalSeconds, 0, 0.6);
		}
		mtLastKeyDate = DateTime.Now;
	}

	// immediately change character
	internal void SolveChar(bool vbWord)
	{
		// In effect this tests whether the input is hidden or there is no active fill-in; either
		// case plays the error sound and changes nothing.
		if ((!IsRtfInputVisible | (mActiveFillIn == null)) || (mActiveFillIn == null))
		{
			gM.AudioVideo.PlayErrorSound(mSession);
			return;
		}
		mRtf.FromControl(mRtfInput, mVF.Stys);

		// Line feeds and paragraph marks in the solution become "; " so that the solution compares
		// as a single line with the typed text.
		cVBits vVBits = cVBits.FromVText(mActiveFillIn.msVTextSolve);
		vVBits.ReplaceSpecials(cVBit.nSpecial.Lf, new cVBit("; ", "0"));
		vVBits.ReplaceSpecials(cVBit.nSpecial.Par, new cVBit("; ", "0"));

		cRtf vRtfSolve = new cRtf();
		vRtfSolve.FromVocFormat(vVBits, mVF.DefStyInd(mActiveFillIn.miLang, DefStyContext()), false, false, false, mVF.Stys);

		int jCurManufPos = -1;
		bool vbChanged = false;
		// Walks the typed text and the solution one position at a time up to the longer of the
		// two; an empty sSoll is treated as the solution having ended.
		while (jCurManufPos + 1 < Math.Max(mRtf.Length, vRtfSolve.Length))
		{
			jCurManufPos = jCurManufPos + 1;
			string sManuf = gV.SecureSubstring(mRtf.msText, jCurManufPos, 1);
			string sSoll = gV.SecureSubstring(vRtfSolve.msText, jCurManufPos, 1);

			// Positions that already match are skipped. In word mode, a matching space after a
			// change ends the revealed word.
			if (sManuf == sSoll)
			{
				//keine Aenderung. Zeichen einfuegen n/a
				if (vbWord && vbChanged && sSoll == " ")
				{
					break;
				}
				continue;
			}
			else if (vbWord & vbChanged && sManuf == " " && string.IsNullOrEmpty(sSoll))
			{
				// identisches Wort
				break;
			}
			else
			{
				// An extra typed character is deleted, and the position steps back so the same
				// index is compared again with the character that moved into it.
				if (string.IsNullOrEmpty(sSoll))
				{
					mRtf.Remove(jCurManufPos, 1); //Zeichen loeschen
					jCurManufPos = jCurManufPos - 1; // nochmal an die aktuelle Stelle
				}
				else
				{
					// A wrong or missing character is fixed by inserting the solution character
					// with the solution's style at that point; the typed character moves one place
					// right and is compared with the next solution character.
					mRtf.Insert(jCurManufPos, sSoll, vRtfSolve.GetStyle(jCurManufPos), -1, cRtf.nMeta.None);
				}

				if (vbWord)
				{
					if (vbChanged && sSoll == " ")
					{
						//uebernehme den letzten buchstaben des wortes noch
						break;
					}
				}
				else if (vbChanged || sSoll != " ")
				{
					vbChanged = true;
					break;
				}
			}
			vbChanged = true;
		}

		// No change means every character already matched the solution.
		if (!vbChanged)
		{
			gM.AudioVideo.PlayErrorSound(mSession); //alle Buchstaben wurden schon mal richtig geloest
		}

		// During a running exam the spell-check marks are left out when the text is written back.
		string vsSpChMark = mUnitOpt.IsRunningExam ? "" : mActiveFillIn.msSpChMark;
		mRtf.ToControl(mRtfInput, -1, mActiveFillIn.CT(gM.nCT.QU).miScaleAdd, vsSpChMark, mVF.Stys, mVF.MainCS(mActiveFillIn.miLang), mSession.mColors, false);
		// The caret goes just after the last processed position; Max keeps the -1 start value from
		// becoming a negative index.
		mRtfInput.Select(Math.Max(jCurManufPos + 1, 0), 0);
		mW.FocusRtfInput();
	}

	#endregion Events Input

	#region Super

	//doesn't make any sense with other train types than super
	public void PauseTimers2()
	{
		// Passes the current super timer state, so the pause toggle only fires while the timer is
		// running.
		PauseTimers2(mW.TmrSuperEnabled);
	}

	//but has to work for Cmdpause and Cmdresume
	public void PauseTimers2(bool vbTmrSuperEnabled)
	{
		// Only for Super training, and only when the timer was enabled, is the pause/resume
		// command issued, so calling this while already paused does not resume.
		if (IsTrainTypeSuper)
		{
			//------------------------------------------------------Pausen sperren mit DefTimer_enabled
			if (vbTmrSuperEnabled)
			{
				mW.CmdSuperPauseOrResume();
			}
		}
	}

	#endregion Super

	#region Gui Functions
	public void PicHapiGiven_Paint(Graphics g, Size vsizClient)
	{
		if (mSpeech != null)
		{
			mSpeech.Paint(g, mSession.mColors, mSession.mUI, vsizClient, mSession.mTrainOpt.meWavFilePaintStyle);
		}
	}

	/// <summary>
	/// Drawing priority: a running recording shows its progress; in HAPI mode the HAPI result is
	/// drawn, with the speech match passed only for Speak training; otherwise the user's wave file
	/// is drawn if its format is supported. If none of these drew anything, a guiding text is drawn
	/// instead.
	/// </summary>
	public void PicHapiUser_Paint(Graphics g, Size vsizClient, Color voBackColor)
	{
		bool vbNeedRec = true;
		if (mWavRecording != null && mWavRecording.Status == cWavRecording.nStatus.Recording)
		{
			mWavRecording.PaintProgress(vsizClient, voBackColor, g, mSession.mColors, mUI);
			vbNeedRec = false;
		}
		else if (mUnitOpt != null && mUnitOpt.IsUsingHapi)
		{
			//HAPI Results do not depend on whether there is a speak-text or not
			if (gV.Confirm(true) && mHapiNet_HAPI != null && !mHapiNet_HAPI.IsEmpty && mHapiResult_HAPI != null)
			{
				cSpeechMatch_HAPI vSpeechMatch_HAPI = null;
				if (IsTrainTypeSpeak && mSpeech != null)
				{
					vSpeechMatch_HAPI = mSpeech.Match_HAPI;
				}
				mHapiResult_HAPI.Paint(g, mSession.mColors, mUI, vsizClient, true, mSession.mTrainOpt.meWavFilePaintStyle, vSpeechMatch_HAPI);
				vbNeedRec = false;
			}
		}
		else
		{
			//no HAPI, import the wave
			if (mWavFileUser != null && mWavFileUser.HasSupportedFormat)
			{
				cWavPaintArgs vArgs = new cWavPaintArgs(vsizClient, true, 0, 0, mWavFileUser, -1, -1);
				mWavFileUser.Paint(g, mSession.mColors, mUI, vArgs, mSession.mTrainOpt.meWavFilePaintStyle, false);
				vbNeedRec = false;
			}
		}

		//draw guiding text
		if (vbNeedRec && mSpeech != null && mControlBlock.IsVisible(cControlBlock.nButton.Record))
		{
			// The renderer is created once, so its text and its WidthMax of 90 % of the client
			// width come from the first paint and are not updated on later resizes.
			if (mTextRendererSpeak == null)
			{
				mTextRendererSpeak = new cTextRendererMultiLine(1, 1);
				mTextRendererSpeak.Font = gV.NewSecureFont("Arial", 8);
				mTextRendererSpeak.Text = mUI.Res(8833, "Bitte klicken Sie auf das Mikrofon-Symbol und sprechen Sie den Text nach!") + "\r\n" + mUI.Res(8834, "Anschließend können Sie Ihre Aufnahme mit der vorgegebenen Vertonung vergleichen.");
				mTextRendererSpeak.WidthMax = Convert.ToInt32(0.9 * vsizClient.Width);
			}
			// HalfFloor of the leftover width and height centers the text block in the client
			// area.
			mTextRendererSpeak.DrawText(g, gV.HalfFloor(vsizClient.Width - mTextRendererSpeak.RealXMaxExtent()), gV.HalfFloor(vsizClient.Height - mTextRendererSpeak.RealYMaxExtent()), Color.Gray, cTextRendererMultiLine.nAlignX.Left, false);
		}
	}

	#endregion Gui Functions

	#region Events Print

	//ctText . paint
	public void PicText_Paint(gM.nCT veCT, Graphics g, cGraphicsUI vGraphics)
	{
		//hier wichtig notwendig: nach Togglemarkup mit refresh. Plus: Textwechsel, Style wechsel, ...
		Size sizClient = VDisp(veCT).ClientSize;
		Color clrBack = VDisp(veCT).BackColor;

		// When painting is not allowed, the area is only filled with its back color.
		if (!VDisp(veCT).AllowPaint)
		{
			g.Clear(clrBack);
			return;
		}
		// Without a fader the text is fully opaque; otherwise the fader gives the opacity for this
		// content type.
		float fOpacity = mFader == null ? 1 : mFader.FadeFacOfPic(veCT);

		// Any train type not listed in the switch keeps false.
		bool bIndicatePerm = false;
		switch (meExactTrainType)
		{
			case nExactTrainType.Super:
			case nExactTrainType.Oral:
				bIndicatePerm = false;
				break;
			case nExactTrainType.Written:
			case nExactTrainType.Dictation:
			case nExactTrainType.Speak:
				bIndicatePerm = true;
				break;
		}

		cVPPaintArgs vArgs = new cVPPaintArgs(VPOfCT(veCT), veCT, false, vGraphics, 0, 0, VDisp(veCT).LayoutArgs, cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible, sizClient.Width, sizClient.Height, mbTransTask, mHalfQU.msTransMx, mHalfAN.msTransMx, false, IsRtfInputVisible, bIndicatePerm, true, fOpacity, clrBack, mActiveFillIn, mjActiveMChoice, 1, 1);
		VDisp(veCT).Paint(vArgs);
	}

	//mcPicBoxFX . paint
	public void PicBox_Paint(Graphics g)
	{
		if (mUnitOpt == null)
		{
			return;
		}
		// Any exception during painting is swallowed, so a failed paint leaves the box unchanged.
		try
		{
			//layout 240: Regular Units: history graph. Tests: time bar graph and timer
			if (mUnitOpt.IsExam)
			{
				mExam.Paint(mUI, g);
			}
			else
			{
				//fake graph state for best screenshots
				if (gV.Confirm(false))
				{
					//strip off learned vocs to put them just below box 1. Because users should see the effect of learning
					mGraphStateScreenshots = new cGraphState();
					mGraphStateScreenshots.Estimate(mSysGroup.DisplaySys, gM.nSysType.Learn, false, false, 30, 0);
					int hSum = mGraphStateLearn.VocCountSum(mSysGroup.DisplaySys, true);
					int hSumCurve = mGraphStateScreenshots.VocCountSum(mSysGroup.DisplaySys, true);

					// Example: hSum 100 and hSumCurve 30 give DivFloor(70, 5) = 14, so 28 go into
					// the supply box and the remaining 42 into the learned box.
					int hVocStripOff = gV.DivFloor(hSum - hSumCurve, 5) * 2; //twice box sup because the user will learn twice as frequently. the rest goes to box supply . 1/7 to box sup, 2/7 to box 1 and so on
					mGraphStateScreenshots.miVocCount[mSysGroup.BoxSupply] = hVocStripOff;
					mGraphStateScreenshots.miVocCount[mSysGroup.BoxLearned] = hSum - hSumCurve - hVocStripOff;
					mGraphStateScreenshots.Visible = true;
					mGraphStateScreenshots.HighlightBox = mSysGroup.BoxCount;
					mGraphUI.Paint(mSession, g, mGraphStateScreenshots, mSysGroup.DisplaySys); //seems to work, but it's a hotfix
				}
				else
				{
					// The regular path paints the real learning state.
					mGraphUI.Paint(mSession, g, mGraphStateLearn, null); //good
				}
			}
		}
		catch
		{
			// maybe system-busy
		}
	}


	public void PicSpecialChar_Paint(Graphics g)
	{
		if (mSpecialChar != null)
		{
			mSpecialChar.Paint(g, mVF.Stys, mSession.mColors);
		}
	}


	/// <summary>
	/// Does nothing in Traz units. The jump animation runs only when box animation is on and the
	/// unit is not Super; the length option is a percentage, so 150 gives 1.5f.
	/// </summary>
	private void GraphJumpCall(int viBoxFrom, int viBoxTo, bool vbDoubleCard, bool vbRefreshFirst = false)
	{
		if (mUnitOpt.IsTraz)
		{
			return;
		}
		if (mTrainOpt.mbBoxAnim && mUnitOpt.meTrainType != gM.nTT.Super)
		{
			mGraphUI.Jump(mSession, mGraphStateLearn, viBoxFrom, viBoxTo, 1, vbDoubleCard, mTrainOpt.mfBoxAnimLen / 100f, vbRefreshFirst);
		}
	}
	#endregion Events Print


	/// <summary>
	/// Entering the input field refreshes the style display and takes focus away from the command
	/// buttons.
	/// </summary>
	public void RtfInput_Enter()
	{
		gM.AssertFalse(mbGameRunning);
		ShowStyle();
		SetCmdFocus(false);
	}

	/// <summary>
	/// Returns true when the key was consumed. The order of checks matters: Solve, Learned only in
	/// exams, tutorial removal, then Delete on an empty field, which only plays the error sound.
	/// </summary>
	public bool RtfInput_KeyDown(cTrainOpt.nKey veKey, bool vbAddKeyTime, int viSpecialCharIndex = -1, bool vbSpecialCharToUpper = false)
	{
		gM.AssertFalse(mbGameRunning);
		if (mUnitOpt.IsTraz && mGame.KeyLock())
		{
			return true;
		}

		try
		{
			if (vbAddKeyTime)
			{
				AddKeyTime();
			}
			if (veKey == cTrainOpt.nKey.Solve)
			{
				CmdSolve();
				SetCmdFocus(!mUnitOpt.IsExam);
				return true;
			}
			else if (mUnitOpt.IsExam && veKey == cTrainOpt.nKey.Learned)
			{
				// in KeyUp the learned triggers errors in OWGL background automation
				CmdLearned();
				SetCmdFocus(false);
				return true;
			}
			else if (veKey == cTrainOpt.nKey.RemoveFromTutorial)
			{
				MmuTutRemove();
				return true;
			}
			else if (veKey == cTrainOpt.nKey.Delete && string.IsNullOrEmpty(mRtfInput.Text))
			{
				gM.AudioVideo.PlayErrorSound(mSession);
				return true;
			}


			if (veKey == cTrainOpt.nKey.TestEnter)
			{
				// With Shift+Enter marking, the spell check is shown and the first run of 'x'
				// marks in msSpChMark is selected, up to the next space or the end. For the mark
				// "ooo xxx oo", jx is 4 and ju is 7, so Select(4, 3).
				if (mTrainOpt.mbInputMarkShEnter)
				{
					ShowSpellCheck(false);
					int jx = mActiveFillIn.msSpChMark.IndexOf('x');
					if (jx >= 0)
					{
						int ju = mActiveFillIn.msSpChMark.IndexOf(' ', jx);
						if (ju < 0)
						{
							mRtfInput.Select(jx, Math.Max(mActiveFillIn.msSpChMark.Length - jx, 0));
						}
						else
						{
							mRtfInput.Select(jx, Math.Max(ju - jx, 0));
						}
					}
					mRtfInput.Refresh();
				}
				else
				{
					// Otherwise the typed text is scored against the question's fill-ins and the
					// percent display is shown.
					mRtf.FromControl(mRtfInput, mVF.Stys);
					float vfScore = mSpelling.Check(mRtf.msText, mHalfQU.mVP.FillIns, mActiveFillIn, mVF.Lang(mActiveFillIn.miLang).IsoLang, mVF.mhMainCS[mActiveFillIn.miLang], mVF.Stys, mTrainOpt).mfScore;
					gV.MinMaxSng(vfScore, 0, 100);
					ShowPercent();
				}
				return true;
			}

			// A special-character index (default -1) or a case-shifted variant inserts that
			// character and consumes the key.
			if (mSpecialChar != null)
			{
				cSpecialChar vSpecialChar = mSpecialChar.CharOfIndex(viSpecialCharIndex, vbSpecialCharToUpper);
				if (vSpecialChar != null && vSpecialChar.HasChar)
				{
					SpecialCharClicked(vSpecialChar);
					return true;
				}
			}
		}
		catch (Exception ex)
		{
			// Errors are reported at high level, and the key counts as not consumed.
			gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex);
		}
		return false;
	} //RtfInput_KeyDown

	/// <summary>
	/// Phrase style is used only when the current ask exists and asks for a phrase; a null mAbfCur
	/// gives word style.
	/// </summary>
	private gM.nDefStyContext DefStyContext()
	{
		return mAbfCur != null && mAbfCur.AsksForPhr ? gM.nDefStyContext.Phr : gM.nDefStyContext.Wrd;
	}

	public bool RtfInput_KeyPress(char vaKeyChar)
	{
		gM.AssertFalse(mbGameRunning);
		if (mUnitOpt.IsTraz && mGame.KeyLock())
		{
			return true;
		}
		// Without an active fill-in, language 1, scale add 0 and character set 0 are used.
		int jLang = mActiveFillIn == null ? 1 : mActiveFillIn.miLang;
		int i = mVF.DefStyInd(jLang, DefStyContext());
		int hAdd = mActiveFillIn == null ? 0 : mActiveFillIn.CT(gM.nCT.QU).miScaleAdd;
		int jRtfCS = mActiveFillIn == null ? 0/*Tip: place the first characterSet in the default style */ : mActiveFillIn.miLang;

		return mRtf.KeyPress(mSession, mRtfInput, vaKeyChar, false, miCurStyleAbf, -1, hAdd, false, mVF.Stys, i, mVF.MainCS(jRtfCS), false, null);
	} // rtfInput_KeyPress

	/// <summary>
	/// Returns whether a special-character button was applied. For languages with IME support, only
	/// IME refresh keys go on to the spell-check and style updates.
	/// </summary>
	public bool RtfInput_KeyUp(bool vbIsImeRefreshKey, int viSpecialCharIndex = -1, bool vbShift = false)
	{
		gM.AssertFalse(mbGameRunning);
		if (mUnitOpt.IsTraz && mGame.KeyLock())
		{
			return true;
		}

		bool vButtonClicked = false;
		if (mSpecialChar != null)
		{
			cSpecialChar vSpecialChar = mSpecialChar.CharOfIndex(viSpecialCharIndex, vbShift);
			if (vSpecialChar != null && vSpecialChar.HasChar)
			{
				SpecialCharClicked(vSpecialChar);
				vButtonClicked = true;
			}
		}

		if (mActiveFillIn != null)
		{
			if (mVF.ImeSupport(mActiveFillIn.miLang) && !vbIsImeRefreshKey)
			{
				return vButtonClicked;
			}

			// The spell check is shown when the fill-in is solved, permanent marking is on and
			// either Shift+Enter marking is off or the percent is visible, or in any case once the
			// exam is finished.
			if (mActiveFillIn.mbSolved && ((!mTrainOpt.mbInputMarkShEnter || IsPerCentVisible) && mTrainOpt.mbInputMarkPerm) || mUnitOpt.IsFinishedExam)
			{
				ShowSpellCheck(false);
			}
		}
		ShowStyle();

		return vButtonClicked;
	} //RtfInput_KeyUp


	#region Layout logic & math: Media and Paint

	/// <summary>
	/// A negative progress value shows an empty text and stores 0; any other value is shown with
	/// zero decimals and a "%" sign.
	/// </summary>
	private void ShowProgress()
	{
		//admin supply + learned but without replay vocabs
		if (mUnitOpt == null || mAbfs == null)
		{
			return;
		}

		float vPerCentVocLearned = mUnitOpt.CurProgress(mGraphStateScreenshots);
		string sProgressVoc = vPerCentVocLearned < 0 ? "" : gV.CultStr(vPerCentVocLearned, 0, false) + "%";
		mUnitOpt.mfProgress = vPerCentVocLearned < 0 ? 0 : vPerCentVocLearned;
		mUnitStat.ShowProgress(sProgressVoc);
	}

	/// <summary>
	/// Only QU, AN, TR and MC are valid here, because HalfOfCT returns null for every other value.
	/// </summary>
	private cVP VPOfCT(gM.nCT veCT)
	{
		if (veCT != gM.nCT.MC)
		{
			return HalfOfCT(veCT).mVP;
		}
		else
		{
			return mVPMC;
		}
	}

	/// <summary>
	/// or null for MC
	/// </summary>
	/// <param name="veCT"></param>
	/// <returns></returns>
	private cHalfTraining HalfOfCT(gM.nCT veCT)
	{
		switch (veCT)
		{
			case gM.nCT.QU:
				return mHalfQU;
			case gM.nCT.AN:
				return mHalfAN;
			case gM.nCT.TR:
				return mHalfTR;
			default:
				return null;
		}
	}


	//----------------------------------------------Drag-And-Drop-UI-Elemente
	public void PicDrag_Paint(Graphics g)
	{
		if (mPicDrag != null)
		{
			mPicDrag.Paint(g);
		}
	}

	#endregion Layout logic: media and paint


	/// <summary>
	/// Scrolling the question pane while an answer is being typed (not in a translation task) first
	/// stores the typed text in the fill-in, recalculating the layout only if it changed, then
	/// deactivates the fill-in, hides the input and clears the MC pane before reprinting.
	/// </summary>
	public void VscText_ValueChanged(gM.nCT veCT)
	{
		if (VDisp(veCT).IgnoreScrollBarValueChanged)
		{
			return;
		}

		//transtask: don' t modify mActiveFillIn
		if (veCT == gM.nCT.QU && mActiveFillIn != null && !mbTransTask)
		{
			if (mActiveFillIn != null && IsRtfInputVisible)
			{
				mRtf.FromControl(mRtfInput, mVF.Stys);
				string vVText = mRtf.ToVText(mVF.Stys);
				if (mActiveFillIn.msVTextCurrent != vVText)
				{
					mActiveFillIn.msVTextCurrent = vVText;
					CalcVP(mHalfQU, false);
				}
			}

			mActiveFillIn = null;

			if (IsRtfInputVisible)
			{
				IsRtfInputVisible = false;
			}

			ClearText(gM.nCT.MC, false);
		}

		PrintVoc(veCT, true, false);
	}


	public void PreOutputFrame2(cSelection vSelection)
	{
		// The pause is started before the selection is filled from the asks.
		PauseBegin();

		vSelection.GetFromAbfs(mVF, mAbfs);
		vSelection.msCaption = mUnitOpt.msTopic; //das ist dann eben auch im Tail zu sehen
	}



	/// <summary>
	/// Builds the index only once. The first pass uses the personal-location flag and refreshes
	/// once if the index is outdated. A failure on a non-meta pass retries with the meta-file flag
	/// set, so there are at most two passes. Any result other than OK leaves mIndex null and the
	/// path empty.
	/// </summary>
	private void CreateIndex()
	{
		if (mIndex != null)
		{
			return;
		}

		//create / update Dict Index
		mIndex = new cIndex();
		cDictIndex vDictIndex = new cDictIndex();
		msIndexPth = "";
		bool vbPersFileIsMetaFile = (mAct.meLocation == cFile.nLocation.Personal);
		cIndex.nIndexCreateResult eRes = cIndex.nIndexCreateResult.OK;
		do
		{
			eRes = mIndex.CreateFromVF(mSession, mVF, mAct.FileWithoutSuffix(false), vbPersFileIsMetaFile, true, false, vDictIndex, mSession.W.ShowWBackgroundWorker);
			if ((eRes == cIndex.nIndexCreateResult.IndexOutdated) && (eRes != cIndex.nIndexCreateResult.CancelByUser))
			{
				//---------------------------------------refresh index
				eRes = mIndex.CreateFromVF(mSession, mVF, mAct.FileWithoutSuffix(false), vbPersFileIsMetaFile, true, true, vDictIndex, mSession.W.ShowWBackgroundWorker);
			}

			if (eRes == cIndex.nIndexCreateResult.OK | vbPersFileIsMetaFile | eRes == cIndex.nIndexCreateResult.CancelByUser)
			{
				break;
			}
			vbPersFileIsMetaFile = true;
		} while (true);

		if (eRes != cIndex.nIndexCreateResult.OK || vDictIndex == null)
		{
			//no exammode without index header
			mIndex = null;
			msIndexPth = "";
		}
		else
		{
			msIndexPth = vDictIndex.msIndexPth;
		}
		return;
	}


	#region Events CmdUI

	//das hier muss immer laufen: nicht nur wenn mHalfQU.mbInputFieldLang_Visible, sonst vollmuell
	private bool AdjustPhrYPos()
	{
		//just adjust in the first input field as long as the rtf chosen in the beginning is not replaced by sthg else. (check uTraining2_Variable . localizekkp (POS_FIELD_BUSY_LOWERCASE))
		//so there it doesn't matter whether the text is rtf or not

		if (mUnitOpt.IsRunningExam)
		{
			// Returns true only when one of the cVP.AdjustPhrYPos calls ran; running exams,
			// single-box positions, dictation with its own position option and the option being
			// off all return false.
			return false;
		}

		//if the user wants direct display of all text, the words should be below each other.
		//but there is no meaning in adjusting if there is only one textbox
		if (mTrainOpt.PosQa(mVF) == 0 || mTrainOpt.PosQa(mVF) == 1)
		{
			return false;
		}

		if (mTrainOpt.mbPosQaDict && mUnitOpt.meTrainType == gM.nTT.Dictation)
		{
			return false;
		}

		if (!mTrainOpt.mbAdjustPhrYPos)
		{
			return false;
		}

		// AfterScale
		if (IsTrainTypeSpeak || (mHalfQU.meCont == gM.nAbfCont.FormOrGap && (IsTrainTypeSuper || IsTrainTypeOral)))
		{
			// For Speak, and for form or gap questions in Super or Oral, only the question and
			// translation are aligned, and nothing happens without a visible translation.
			if (mbTranslationVisible)
			{
				cVP.AdjustPhrYPos(mHalfQU.mVP, mHalfTR.mVP, null);
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			// In all other cases question and answer are aligned, with the translation as third
			// pane when visible.
			if (mbTranslationVisible)
			{
				cVP.AdjustPhrYPos(mHalfQU.mVP, mHalfAN.mVP, mHalfTR.mVP);
				return true;
			}
			else
			{
				cVP.AdjustPhrYPos(mHalfQU.mVP, mHalfAN.mVP, null);
				return true;
			}
		}
	}

	private void ClearVPs()
	{
		mHalfQU.mVP.Clear();
		mHalfAN.mVP.Clear();
		mHalfTR.mVP.Clear();
		mVPMC.Clear();
	}



	private bool TranslationActive()
	{
		// Both the per-question permission and the user option must hold.
		return mbMayShowTranslation && mTrainOpt.mbTranslationActive;
	}

	#endregion Events CmdUI



	#region Events CmdUI
	public void CmdAudio(cControlBlock.nRange veRange)
	{
		// Q ranges use the left controls and the question half; A ranges use the right controls
		// and the answer half.
		cHalf.nControls eControls = (veRange == cControlBlock.nRange.Q1 || veRange == cControlBlock.nRange.Q2) ? cHalf.nControls.Left : cHalf.nControls.Right;
		gM.nCT eCT = (veRange == cControlBlock.nRange.Q1 || veRange == cControlBlock.nRange.Q2) ? gM.nCT.QU : gM.nCT.AN;
		// Q1 and A1 replay from the media stack, Q2 and A2 play the half's first media, and any
		// other range does nothing.
		switch (veRange)
		{
			case cControlBlock.nRange.Q1:
			case cControlBlock.nRange.A1:
				cMedia.ReplayFromStack(eControls);
				break;
			case cControlBlock.nRange.Q2:
			case cControlBlock.nRange.A2:
				cHalfTraining vHalfTraining = eCT == gM.nCT.QU ? mHalfQU : mHalfAN;
				cMedia.PlayFirstMx3(mSession, mAct, mVF, vHalfTraining.mVP, vHalfTraining.miLang, eCT, vHalfTraining.msWrdMx, vHalfTraining.msPhrMx, true, true, false/*NEIN In Training automatisch wiederholen . falsch in Test. ausserdem wegen CmdWordBwd_Click und <.. LVA Numero 5*/, vHalfTraining.meCont, true, mUnitOpt, mMediaForm, eControls, mControlBlock.EnableAudio, gV.nTriState.True, false, null);
				break;
		}
	}
	#endregion Events CmdUI

	public void GameLayout()
	{
		if (mGame != null)
		{
			mGame.Layout();
		}
	}

	#region IuFrameChild
	public double TextMCSize_1
	{
		//just implementation detail
		get
		{
			// Speak training always uses the HAPI size option, also a percentage.
			if (IsTrainTypeSpeak)
			{
				return mTrainOpt.mhSpeakHapiSize / 100.0;
			}
			// The positions beside the texts (left, right) use the horizontal size option; all others
			// use the vertical one. Both options are in percent, so 50 gives 0.5.
			if ((mTrainOpt.mhPosMc == cTrainOpt.nPosMc.Left) | (mTrainOpt.mhPosMc == cTrainOpt.nPosMc.Right))
			{
				return mTrainOpt.mhMcSizeH / 100.0;
			}
			else
			{
				return mTrainOpt.mhMcSizeV / 100.0;
			}
		}
	}
	#endregion

	//efficient "UI Functions"-wrapper for cPicTextVSMC
	public bool PicTextShowBorder(gM.nCT veCT)
	{
		// Bit value 1 of the style turns on the border and bit value 2 the colored background, so
		// style 3 gives both.
		return (PicTextStyle(veCT) & 1) != 0;
	}

	private int PicTextStyle(gM.nCT veCT)
	{
		// The translation shares the answer style; an unexpected type is reported and gives 0,
		// that is no border and the default background.
		switch (veCT)
		{
			case gM.nCT.QU:
				return mTrainOpt.StyleAbfQ(mVF);
			case gM.nCT.AN:
			case gM.nCT.TR:
				return mTrainOpt.StyleAbfA(mVF);
			case gM.nCT.MC:
				return mTrainOpt.mhStyleMc;
			default:
				gM.UnexpectedCase();
				return 0;
		}
	}

	//efficient "UI Functions"-wrapper for cPicTextVSMC
	public Color PicTextBackColor(gM.nCT veCT)
	{
		// Without the background bit, the V7 skin uses its content color and other skins use the
		// system control color.
		if ((PicTextStyle(veCT) & 2) != 0)
		{
			return PicTextBackColor2(veCT);
		}
		else
		{
			if (gM.Skin.V7)
			{
				return cSkin.moCONTENT_BACK;
			}
			else
			{
				return mSession.mColors.Col(cColors.nType.SystemControl);
			}
		}
	}

	private Color PicTextBackColor2(gM.nCT veCT) //ok bei Toggle
	{
		// The V7 skin uses one text background for every content type.
		if (gM.Skin.V7)
		{
			return cSkin.moVOC_TEXT_BACK;
		}
		switch (veCT)
		{
			case gM.nCT.QU:
				return mSession.mColors.Col(cColors.nType.TrainTextQU);
			case gM.nCT.AN:
			case gM.nCT.TR:
				return mSession.mColors.Col(cColors.nType.TrainTextAN);
			case gM.nCT.MC:
				return mSession.mColors.Col(cColors.nType.TrainTextMC);
			default:
				gM.UnexpectedCase();
				return mSession.mColors.Col(cColors.nType.SystemControl);
		}
	}

	public cHelp.nTopic HelpTopic
	{
		//c012 Hilfethema fuer die gerade gestartete Lernart vorbereiten. Vokabel: Unit
		get
		{
			// None is reported as unexpected but still gives the training topic; types not listed
			// fall back to the old overview topic.
			switch (mUnitOpt.meTrainType)
			{
				case gM.nTT.Super:
					return cHelp.nTopic.Superlearning;
				case gM.nTT.Train:
					return cHelp.nTopic.Training;
				case gM.nTT.Dictation:
					return cHelp.nTopic.Dictation;
				case gM.nTT.Speak:
					return cHelp.nTopic.Speak;
				case gM.nTT.None:
					gM.UnexpectedCase();
					return cHelp.nTopic.Training;
				default:
					return cHelp.nTopic.Training_Overview_OLD;
			}
		}
	}

	// symbol clicked from statusbarUI
	public bool SymbolClicked(cFrame.nGen veGen)
	{
		// Returns true for every handled symbol, including Print, which does nothing, and false
		// for unknown symbols so the caller can handle them.
		switch (veGen)
		{
			case cFrame.nGen.Back:
				Cancel(false);
				break;
			case cFrame.nGen.Input:
				SwitchInputOn();
				break;
			case cFrame.nGen.Translation:
				SwitchTranslation();
				break;
			case cFrame.nGen.Pause:
				Pause();
				break;
			case cFrame.nGen.Stat:
				SwitchBoxStat();
				break;
			case cFrame.nGen.Tipp:
				SolveChar(false);
				break;
			case cFrame.nGen.Tipps:
				SolveChar(true);
				break;
			case cFrame.nGen.IpaQU:
			case cFrame.nGen.IpaAN:
			case cFrame.nGen.TextQU:
			case cFrame.nGen.TextAN:
				RefreshTextAndIpa();
				break;
			case cFrame.nGen.TrazFullScreen:
				mW.FrmLayout();
				break;
			case cFrame.nGen.Print:
				break;
			default:
				return false;
		}
		return true;
	}

	public string Title
	{
		get
		{
			// Empty when no unit options are loaded.
			if (mUnitOpt != null)
			{
				return mUnitOpt.NameOfTrainType(mUI);
			}
			else
			{
				return "";
			}
		}
	}

	private cFillInFocus FillInFocus(gM.nCT veCT)
	{
		// Indexed by the numeric value of the content type enum.
		return mFillInFocusOfCT[(int)veCT];
	}

	public enum nKeyMode
	{
		Traz,
		Normal
	}
}

internal class cTrainingPoints
{
	//attributes for Traz equalization of key answer and answer time
	internal float mfPointsR;
	internal float mfPointsW;
	internal float mfPointsL;
	internal int Sum
	{
		get
		{
			// Right plus learned minus wrong, rounded by Convert.ToInt32 to the nearest integer
			// with ties to even: 3.5 + 1 - 0 gives 4.
			return Convert.ToInt32(mfPointsR + mfPointsL - mfPointsW);
		}
	}
}
/// <summary>
/// Holds the three jump flags of one answer plus word and phrase fate texts that start empty.
/// </summary>
internal class cTrainingFate
{
	internal bool mbJumpRight;
	internal bool mbJumpWrong;
	internal bool mbJumpLearned;
	internal string msWrdFate = "", msPhrFate = "";
}
/// <summary>
/// Pairs a target box with its delay value.
/// </summary>
internal class cTrainingDelay
{
	internal int miIntoBox;
	internal int miDelay;
	internal cTrainingDelay(int viIntoBox, int viDelay)
	{
		miIntoBox = viIntoBox;
		miDelay = viDelay;
	}
}

}
