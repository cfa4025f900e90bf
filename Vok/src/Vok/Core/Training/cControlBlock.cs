using System;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.Access;
using Vok.Core.Training.Sys;

namespace Vok.Core.Training
{
	/// <summary>
	/// All the controls and buttons that MainForm provides.
	/// </summary>
	public abstract class cControlBlock
	{

		public delegate void Record_MouseDown(bool vbRightButton);
		public delegate void Record_MouseUp();
		public delegate void Click();
		public delegate void ClickRange(nRange veRange);

		/// <summary>
		/// The enum order matters: ViewLeft is 0, and Button() maps every value except None to a
		/// field.
		/// </summary>
		public enum nButton
		{
			None = -1
			, ViewLeft
			, ViewBoth
			, ViewRight
			, SuperPauseResume
			, SuperRight
			, SuperWrong
			, SuperLearned
			, Solve
			, Right
			, Wrong
			, Learned
			, Solve2
			, Right2
			, Wrong2
			, Learned2
			, Record
			, Replay
			, AddInfoQ1
			, AddInfoA1
			, AddInfoQ2
			, AddInfoA2
			, AddSentQ1
			, AddSentA1
			, AddSentQ2
			, AddSentA2
			, AudioQ1
			, AudioA1
			, AudioQ2
			, AudioA2
		};
		public enum nRange
		{
			None = -1
			, Q1
			, Q2
			, A1
			, A2
		};
		public enum nRecordSize
		{
			Small
			, Large
		};
		public enum nType
		{
			Solve
			, Right
			, Wrong
			, Learned
			, Record
			, Replay
		};

		protected nRecordSize meRecordSize = nRecordSize.Small;
		protected cImageButtonUI mImageButtonViewLeft, mImageButtonViewBoth, mImageButtonViewRight;
		protected cImageButtonUI mImageButtonSuperPauseResume, mImageButtonSuperRight, mImageButtonSuperWrong
			, mImageButtonSuperLearned;
		protected cImageButtonUI mImageButtonSolve, mImageButtonRight, mImageButtonWrong, mImageButtonLearned;
		protected cImageButtonUI mImageButtonSolve2, mImageButtonRight2, mImageButtonWrong2, mImageButtonLearned2;
		protected cImageButtonUI mImageButtonRecordLarge, mImageButtonReplayLarge, mImageButtonRecordSmall, mImageButtonReplaySmall;
		protected cImageButtonUI mImageButtonInfoQ1, mImageButtonInfoA1, mImageButtonInfoQ2, mImageButtonInfoA2;
		protected cImageButtonUI mImageButtonSentQ1, mImageButtonSentA1, mImageButtonSentQ2, mImageButtonSentA2;
		protected cImageButtonUI mImageButtonAudioQ1, mImageButtonAudioA1, mImageButtonAudioQ2, mImageButtonAudioA2;

		/// <summary>
		/// These counters are only read here, by NextSentRange and NextInfoRange, to alternate
		/// between question and answer.
		/// </summary>
		internal int miNextSentQ;
		internal int miNextSentA;
		internal int miNextInfoQ;
		internal int miNextInfoA;

		/// <summary>
		/// For use by RedirOnClick implementations to get the button that matches the button id.
		/// </summary>
		/// <param name="veButton"></param>
		/// <returns></returns>
		internal cImageButtonUI Button(nButton veButton) {
			switch (veButton) {
				case nButton.ViewLeft: return mImageButtonViewLeft;
				case nButton.ViewBoth: return mImageButtonViewBoth;
				case nButton.ViewRight: return mImageButtonViewRight;
				case nButton.SuperPauseResume: return mImageButtonSuperPauseResume;
				case nButton.SuperRight: return mImageButtonSuperRight;
				case nButton.SuperWrong: return mImageButtonSuperWrong;
				case nButton.SuperLearned: return mImageButtonSuperLearned;
				case nButton.Solve: return mImageButtonSolve;
				case nButton.Right: return mImageButtonRight;
				case nButton.Wrong: return mImageButtonWrong;
				case nButton.Learned: return mImageButtonLearned;
				case nButton.Solve2: return mImageButtonSolve2;
				case nButton.Right2: return mImageButtonRight2;
				case nButton.Wrong2: return mImageButtonWrong2;
				case nButton.Learned2: return mImageButtonLearned2;
				// Record and Replay map to two controls each. meRecordSize picks the one in use,
				// so set it with SetRecordSize before asking for these buttons.
				case nButton.Record: return meRecordSize == nRecordSize.Large ? mImageButtonRecordLarge :mImageButtonRecordSmall;
				case nButton.Replay: return meRecordSize == nRecordSize.Large ? mImageButtonReplayLarge : mImageButtonReplaySmall;
				case nButton.AddInfoQ1: return mImageButtonInfoQ1;
				case nButton.AddInfoA1: return mImageButtonInfoA1;
				case nButton.AddInfoQ2: return mImageButtonInfoQ2;
				case nButton.AddInfoA2: return mImageButtonInfoA2;
				case nButton.AddSentQ1: return mImageButtonSentQ1;
				case nButton.AddSentA1: return mImageButtonSentA1;
				case nButton.AddSentQ2: return mImageButtonSentQ2;
				case nButton.AddSentA2: return mImageButtonSentA2;
				case nButton.AudioQ1: return mImageButtonAudioQ1;
				case nButton.AudioA1: return mImageButtonAudioA1;
				case nButton.AudioQ2: return mImageButtonAudioQ2;
				case nButton.AudioA2: return mImageButtonAudioA2;
			}
			gM.UnexpectedCase("");
			return null;
		} // Button (veButton)

		/// <summary>
		/// Solve, Right, Wrong and Learned map only to the part-1 buttons. The part-2 buttons are
		/// never highlighted here.
		/// </summary>
		private cImageButtonUI ButtonOfType(nType veType) 
		{
			switch (veType) {
				case nType.Solve: return mImageButtonSolve;
				case nType.Right: return mImageButtonRight;
				case nType.Wrong: return mImageButtonWrong;
				case nType.Learned: return mImageButtonLearned;
				case nType.Record: return Button(nButton.Record);
				case nType.Replay: return Button(nButton.Replay);
			}
			gM.UnexpectedCase("");
			return null;
		} // ButtonOfType

		/// <summary>
		/// This only hides the pair that goes out of use. Showing the active pair is left to
		/// ShowMainAndRecord, which asks Button() and so must run after meRecordSize is set below.
		/// </summary>
		protected internal void SetRecordSize(nRecordSize veRecordSize)
		{
			if (veRecordSize == nRecordSize.Small) {
				if (mImageButtonRecordLarge != null)
					mImageButtonRecordLarge.Visible = false;
				if (mImageButtonReplayLarge != null)
					mImageButtonReplayLarge.Visible = false;
			} else if (veRecordSize == nRecordSize.Large) {
				if (mImageButtonRecordSmall != null)
					mImageButtonRecordSmall.Visible = false;
				if (mImageButtonReplaySmall != null)
					mImageButtonReplaySmall.Visible = false;
			} else
				gM.UnexpectedCase("");
			// Set last, so that Button(Record) and Button(Replay) return the new pair from now on.
			meRecordSize = veRecordSize;
		} // SetRecordSize

		/// <summary>
		/// Returns whether a nRange constant refers to Q1 or Q2.
		/// </summary>
		/// <param name="veRange"></param>
		/// <returns></returns>
		internal static bool RangeQ(nRange veRange)
		{
			return (veRange == nRange.Q1) || veRange == (nRange.Q2);
		}

		/// <summary>
		/// Returns whether a nRange constant refers to A1 or A2.
		/// </summary>
		/// <param name="veRange"></param>
		/// <returns></returns>
		internal static bool RangeA(nRange veRange)
		{
			return (veRange == nRange.A1) || veRange == (nRange.A2);
		}

		/// <summary>
		/// Returns whether a nRange constant refers to Q2 or A2.
		/// </summary>
		/// <param name="veRange"></param>
		/// <returns></returns>
		internal static bool Range2(nRange veRange) 
		{
			return (veRange == nRange.Q2) || veRange == (nRange.A2);
		}

		/// <summary>
		/// Highlights the button which is the one to be clicked.
		/// </summary>
		/// <param name="veType"></param>
		/// <param name="vbHighlight"></param>
		public void SetHighlight(nType veType, bool vbHighlight, cColors vColors, cUI vUI)
		{
			// A null button, for example a record size whose controls were not created, is skipped
			// without error.
			cImageButtonUI yoButton = ButtonOfType(veType);
			if (yoButton != null)
				yoButton.SetHighlight(vbHighlight, vColors);
		} // SetHighlight

		/// <summary>
		/// Returns whether the button exists and is visible.
		/// </summary>
		internal bool IsVisible(nButton veButton)
		{
			cImageButtonUI yo = Button(veButton);
			return yo != null && yo.Visible;
		} // IsVisible

		/// <summary>
		/// Returns whether the button exists, is visible and enabled.
		/// </summary>
		internal bool IsClickable(nButton veButton)
		{
			cImageButtonUI yo = Button(veButton);
			return yo != null && yo.Visible && yo.Enabled;
		} // IsClickable

		/// <summary>
		/// Highlights the button which is the one to be clicked.
		/// </summary>
		/// <param name="veType"></param>
		public abstract void HighlightMainButton(nType veType, cColors vColors, cUI vUI);

		/// <summary>
		/// Arranges the controls for the given unit and training options.
		/// </summary>
		public abstract void Layout(cUnitOpt vUnitOpt, cTrainOpt vTrainOpt);

		/// <summary>
		/// Returns whether an info text can be added in the given range.
		/// </summary>
		protected abstract bool AddInfoEnabled(nRange veRange);

		/// <summary>
		/// Returns whether a sentence can be added in the given range.
		/// </summary>
		protected abstract bool AddSentEnabled(nRange veRange);

		/// <summary>
		/// Refreshes the separators in the Admin menu according to whether any button
		/// is currently visible in the respective area. Must be overridden.
		/// The menu item SeparatorAdmin is always visible.
		/// Introduced in 4.2.
		/// </summary>
		protected abstract void RefreshToolStripSeps();

		/// <summary>
		/// Returns whether any button of part 2 is visible in current configuration and state.
		/// Introduced in 4.1.
		/// </summary>
		/// <returns></returns>
		public bool Button2Visible(cUnitOpt vUnitOpt, cTrainOpt vTrainOpt, nType veType) 
		{
			if (vUnitOpt.meTrainType == gM.nTT.Super)
				// Super training modus.
				return false;
			// With this skin, exams, views and speaking training follow their own option. They
			// never reach the formality-gap rule below.
			if (gM.Skin.V4To6) {
				if (vUnitOpt.IsExamOrView || vUnitOpt.meTrainType == gM.nTT.Speak) {
					// In the case of up to 4 edges.
					return vTrainOpt.mbControlVisEdgesExam;
				}
			}
			// mhControlVisEdgesFormGap: 1 shows Solve2 and Learned2 only, 2 shows all part-2
			// buttons, and any other value shows none. With 2, Learned2 also needs LearnedVisible.
			if ((vUnitOpt.meTrainType == gM.nTT.Train) && vUnitOpt.mbHasCont1 && (!vUnitOpt.IsExam)) {
				// In the case of a learning unit with formality gap mistake containers.
				short yeVisGap = vTrainOpt.mhControlVisEdgesFormGap;
				if (veType == nType.Solve) 
					return yeVisGap == 1 || yeVisGap == 2;
				else if (veType == nType.Learned) 
					return yeVisGap == 1  || (yeVisGap == 2 && vTrainOpt.LearnedVisible);
				else
					return yeVisGap == 2;
			} else {
				return false;
			}
		} // Button2Visible

		/// <summary>
		/// The three view buttons must exist, because there is no null check. The menu separators
		/// are refreshed because their visibility depends on these buttons.
		/// </summary>
		public void ShowView(bool vbVisible) 
		{
			mImageButtonViewLeft.Visible = vbVisible;
			mImageButtonViewBoth.Visible = vbVisible;
			mImageButtonViewRight.Visible = vbVisible;
			RefreshToolStripSeps();
		} // ShowView

		#region + Info + Sent + Audio +

		/// <summary>
		/// Only Enabled is changed. Visibility is left to ShowInfoAndSent.
		/// </summary>
		internal void DisableInfo() 
		{
			mImageButtonInfoQ1.Enabled = false;
			mImageButtonInfoA1.Enabled = false;
			mImageButtonInfoQ2.Enabled = false;
			mImageButtonInfoA2.Enabled = false;
		} // DisableInfo

		internal void DisableSent() 
		{
			mImageButtonSentQ1.Enabled = false;
			mImageButtonSentA1.Enabled = false;
			mImageButtonSentQ2.Enabled = false;
			mImageButtonSentA2.Enabled = false;
		} // DisableSent

		/// <summary>
		/// Unlike DisableInfo and DisableSent, this goes through EnableAndShow, so under the
		/// visibility option the audio buttons may also be hidden.
		/// </summary>
		internal void DisableAudio(cTrainOpt vTrainOpt) 
		{
			EnableAndShow(mImageButtonAudioQ1, false, vTrainOpt);
			EnableAndShow(mImageButtonAudioA1, false, vTrainOpt);
			EnableAndShow(mImageButtonAudioQ2, false, vTrainOpt);
			EnableAndShow(mImageButtonAudioA2, false, vTrainOpt);
		} // DisableAudio

		/// <summary>
		/// Example: a count of 1 enables Q1 only, 2 or more enables Q1 and Q2, and 0 or less
		/// enables none.
		/// </summary>
		internal void EnableInfoQ(int viEnableCount) 
		{
			// 1 User case: assign availability to 1st button only.
			// 2 User cases up to and including Q1: 1st button is enabled if count is 1.
			//      Also cases up to and including QA1 and QA2. 2nd button is 
			//          enabled if count is 2.        
			mImageButtonInfoQ1.Enabled = viEnableCount > 0;
			mImageButtonInfoQ2.Enabled = viEnableCount > 1;
		} // EnableInfoQ

		/// <summary>
		/// Enables both parts together, so part 1 and part 2 never differ in this state.
		/// </summary>
		internal void EnableRightWrongLearned(bool vbEnabled) 
		{
			mImageButtonRight.Enabled = vbEnabled;
			mImageButtonWrong.Enabled = vbEnabled;
			mImageButtonLearned.Enabled = vbEnabled;
			mImageButtonRight2.Enabled = vbEnabled;             
			mImageButtonWrong2.Enabled = vbEnabled;             
			mImageButtonLearned2.Enabled = vbEnabled;
		} // EnableRightWrongLearned

		/// <summary>
		/// Only the part-1 Learned button is changed here. Learned2 is left as it is.
		/// </summary>
		internal void EnableLearned(bool vbEnabled) 
		{
			mImageButtonLearned.Enabled = vbEnabled;
		} // EnableLearned

		internal void EnableSolve(bool vbEnabled) 
		{
			mImageButtonSolve.Enabled = vbEnabled;
			mImageButtonSolve2.Enabled = vbEnabled;
		} // EnableSolve

		/// <summary>
		/// Answer buttons stay disabled while the answer is hidden, whatever the count.
		/// </summary>
		internal void EnableInfoA(int viEnableCount, bool vbAnswerVisible)
		{
			mImageButtonInfoA1.Enabled = vbAnswerVisible && (viEnableCount > 0);
			mImageButtonInfoA2.Enabled = vbAnswerVisible && (viEnableCount > 1);
		} // EnableInfoA

		internal void EnableSentQ(int viEnableCount) 
		{
			mImageButtonSentQ1.Enabled = viEnableCount > 0;
			mImageButtonSentQ2.Enabled = viEnableCount > 1;
		} // EnableSentQ

		internal void EnableSentA(int viEnableCount, bool vbAnswerVisible)
		{
			mImageButtonSentA1.Enabled = vbAnswerVisible && (viEnableCount > 0);
			mImageButtonSentA2.Enabled = vbAnswerVisible && (viEnableCount > 1);
		} // EnableSentA

		/// <summary>
		/// nRange.None, or any other value, is reported as an unexpected case and changes nothing.
		/// </summary>
		internal void EnableAudio(nRange veRange, bool vbEnabled, cTrainOpt vTrainOpt)
		{
			switch (veRange) {
				case nRange.Q1: EnableAudioQ1(vbEnabled, vTrainOpt); break;
				case nRange.Q2: EnableAudioQ2(vbEnabled, vTrainOpt); break;
				case nRange.A1: EnableAudioA1(vbEnabled, vTrainOpt); break;
				case nRange.A2: EnableAudioA2(vbEnabled, vTrainOpt); break;
				default: gM.UnexpectedCase(""); break;
			} // switch range
		} // EnableAudio

		/// <summary>
		/// Enables sounds buttons of dimension Q1.
		/// </summary>
		/// <param name="vbEnabled"></param>
		internal void EnableAudioQ1(bool vbEnabled, cTrainOpt vTrainOpt) 
		{
			EnableAndShow(mImageButtonAudioQ1, vbEnabled, vTrainOpt);
		} // EnableAudioQ1

		/// <summary>
		/// Enables sounds buttons of dimension A1.
		/// </summary>
		/// <param name="vbEnabled"></param>
		internal void EnableAudioA1(bool vbEnabled, cTrainOpt vTrainOpt) 
		{
			EnableAndShow(mImageButtonAudioA1, vbEnabled, vTrainOpt);
		} // EnableAudioA1

		/// <summary>
		/// Enables sounds buttons of dimension Q2.
		/// Make the Q2 row buttons visible as soon as the corresponding Q1 ones are visible.
		/// </summary>
		/// <param name="vbEnabled"></param>
		internal void EnableAudioQ2(bool vbEnabled, cTrainOpt vTrainOpt) 
		{
			bool yb = vbEnabled || mImageButtonAudioQ2.Enabled;
			EnableAndShow(mImageButtonAudioQ2, yb, vTrainOpt);
		} // EnableAudioQ2

		/// <summary>
		/// Enables sounds buttons of dimension A2.
		/// Make the A2 row buttons visible as soon as the corresponding A1 ones are visible.
		/// </summary>
		/// <param name="vbEnabled"></param>
		internal void EnableAudioA2(bool vbEnabled, cTrainOpt vTrainOpt) 
		{
			bool yb = vbEnabled || mImageButtonAudioA2.Enabled;
			EnableAndShow(mImageButtonAudioA2, yb, vTrainOpt);
		} // EnableAudioA2

		/// <summary>
		/// Refreshes the enabling and visibility of a button.
		/// </summary>
		/// <param name="vImageButton">If null, it is silently skipped.</param>
		/// <param name="vbEnabled"></param>
		private static void EnableAndShow(cImageButtonUI vImageButton, bool vbEnabled, cTrainOpt vTrainOpt) 
		{
			if (vImageButton == null)
				return;
			// Make visible or not.
			bool yb = false;
			switch (vTrainOpt.mhControlVisSymbols) {
				case 0: yb = false; break;
				case 1: yb = vbEnabled; break;
				case 2: yb = true; break;
				default: gM.UnexpectedCase(""); break;
			} // switch
			// When showing, Enabled is set before the button appears. When hiding, the button
			// disappears before Enabled changes. This way a visible button never shows its old
			// enabled state.
			if (yb) {
				vImageButton.Enabled = vbEnabled;	
				vImageButton.Visible = true;
			} else {
				vImageButton.Visible = false;
				vImageButton.Enabled = vbEnabled;	
			}
		} // EnableAndShow (vImageButton, vbEnabled)

		/// <summary>
		/// Acts on whichever record button matches the current record size.
		/// </summary>
		internal void EnableRecord(bool vbEnable) 
		{
			cImageButtonUI yo = Button(nButton.Record);
			if (yo != null)
				yo.Enabled = vbEnable;
		} // EnableRecord

		internal void EnableReplay(bool vbEnable) 
		{
			cImageButtonUI yo = Button(nButton.Replay);
			if (yo != null)
				yo.Enabled = vbEnable;
		} // EnableReplay

		private void ShowRecord(bool vbVisible) 
		{
			cImageButtonUI yo = Button(nButton.Record);
			if (yo != null)
				yo.Visible = vbVisible;
		} // ShowRecord

		private void ShowReplay(bool vbVisible) 
		{
			cImageButtonUI yo = Button(nButton.Replay);
			if (yo != null)
				yo.Visible = vbVisible;
		} // ShowReplay

		/// <summary>
		/// Shows or hides the info and sentence buttons.
		/// </summary>
		/// <param name="vTrainOpt"></param>
		/// <param name="viGroupCmdAdd"></param>
		internal void ShowInfoAndSent(cTrainOpt vTrainOpt, int viGroupCmdAdd, bool vbHideAll = false) 
		{
			try {
				bool yb_DimQ1Info = false, yb_DimQ2Info = false, yb_DimA1Info = false, yb_DimA2Info = false, 
					yb_DimQ1Sent = false, yb_DimQ2Sent = false, yb_DimA1Sent = false, yb_DimA2Sent = false;
				// Determine autonomous visibility per button.
				switch (vTrainOpt.mhControlVisSymbols) {
					case 0:
						yb_DimQ1Info = false; yb_DimQ2Info = false; yb_DimA1Info = false; yb_DimA2Info = false;
						yb_DimQ1Sent = false; yb_DimQ2Sent = false; yb_DimA1Sent = false; yb_DimA2Sent = false;
						break;
					// With option 1, a button is shown only where the derived form allows adding
					// in that range.
					case 1:
						yb_DimQ1Info = AddInfoEnabled(nRange.Q1); yb_DimQ2Info = AddInfoEnabled(nRange.Q2); 
						yb_DimQ1Sent = AddSentEnabled(nRange.Q1); yb_DimQ2Sent = AddSentEnabled(nRange.Q2);
						yb_DimA1Info = AddInfoEnabled(nRange.A1); yb_DimA2Info = AddInfoEnabled(nRange.A2);
						yb_DimA1Sent = AddSentEnabled(nRange.A1); yb_DimA2Sent = AddSentEnabled(nRange.A2);
						break;
					case 2:
						yb_DimQ1Info = true; yb_DimQ2Info = true; yb_DimA1Info = true; yb_DimA2Info = true;
						yb_DimQ1Sent = true; yb_DimQ2Sent = true; yb_DimA1Sent = true; yb_DimA2Sent = true;
						break;
					// Any other option value leaves every button hidden.
					default: break;
				}
				// Adapt to "group command add".
				switch (viGroupCmdAdd) {
					// Group 1 ties each info button to its sentence button: both are shown if
					// either one would be. For example, info false and sent true gives both true.
					case 1:
						yb_DimQ1Sent = (yb_DimQ1Info |= yb_DimQ1Sent);
						yb_DimQ2Sent = (yb_DimQ2Info |= yb_DimQ2Sent);
						yb_DimA1Sent = (yb_DimA1Info |= yb_DimA1Sent);
						yb_DimA2Sent = (yb_DimA2Info |= yb_DimA2Sent);
						break;
					// Group 2 only lets info visibility pull the sentence button in. The info
					// button keeps its own value. Group 3 and other values keep them independent.
					case 2:
						yb_DimQ2Sent |= yb_DimQ2Info; yb_DimQ1Sent |= yb_DimQ1Info;
						yb_DimA2Sent |= yb_DimA2Info; yb_DimA1Sent |= yb_DimA1Info;
						break;
					case 3: break;
				} // group command
				if (vbHideAll) {
					yb_DimQ1Info = false; yb_DimQ2Info = false; yb_DimA1Info = false; yb_DimA2Info = false;
					yb_DimQ1Sent = false; yb_DimQ2Sent = false; yb_DimA1Sent = false; yb_DimA2Sent = false;
				}
				// Show/hide buttons.
				mImageButtonInfoQ1.Visible = yb_DimQ1Info; mImageButtonInfoQ2.Visible = yb_DimQ2Info; 
				mImageButtonSentQ1.Visible = yb_DimQ1Sent; mImageButtonSentQ2.Visible = yb_DimQ2Sent;
				mImageButtonInfoA1.Visible = yb_DimA1Info; mImageButtonInfoA2.Visible = yb_DimA2Info;
				mImageButtonSentA1.Visible = yb_DimA1Sent; mImageButtonSentA2.Visible = yb_DimA2Sent;
				// The menu separators depend on which of these buttons are visible, so they are
				// refreshed after them.
				RefreshToolStripSeps();
			} catch (Exception ex) {
				gM.ErrorMsgDev(ex, "", "");
			}
		} // ShowInfoAndSent

		internal void ShowAudio_UNUSED(cTrainOpt vTrainOpt)
		{
			ShowAudio_UNUSED(mImageButtonAudioQ1, vTrainOpt);
			ShowAudio_UNUSED(mImageButtonAudioQ2, vTrainOpt);
			ShowAudio_UNUSED(mImageButtonAudioA1, vTrainOpt);
			ShowAudio_UNUSED(mImageButtonAudioA2, vTrainOpt);
		} // ShowAudio_UNUSED

		private void ShowAudio_UNUSED(cImageButtonUI vImageButton, cTrainOpt vTrainOpt)
		{
			EnableAndShow(vImageButton, vImageButton.Enabled, vTrainOpt);
		} // ShowAudio_UNUSED (vImageButton)

		#endregion + Info + Sent + Audio +

		/// <summary>
		/// Shows the main and the record buttons based on configuration and train mode.
		/// </summary>
		internal void ShowMainAndRecord(cTrainOpt vTrainOpt, cUnitOpt vUnitOpt)
		{
			try {
				// 4.2: Super is only in the row below, is not affected by visibility symbols.
				bool yb_Super = vUnitOpt.meTrainType == gM.nTT.Super;
				if (mImageButtonSuperLearned != null) {
					mImageButtonSuperLearned.Visible = yb_Super && vTrainOpt.LearnedVisible;
					mImageButtonSuperWrong.Visible = yb_Super;
					mImageButtonSuperRight.Visible = yb_Super;
					mImageButtonSuperPauseResume.Visible = yb_Super;
				}
				bool yb_NotSuper = vUnitOpt.meTrainType != gM.nTT.Super;
		
				// The Learned buttons also need LearnedVisible, in both rows.
				mImageButtonLearned.Visible = yb_NotSuper && vTrainOpt.LearnedVisible;
				mImageButtonWrong.Visible = yb_NotSuper;
				mImageButtonRight.Visible = yb_NotSuper;
				mImageButtonSolve.Visible = yb_NotSuper;
				bool yb_Solve2 = Button2Visible(vUnitOpt, vTrainOpt, nType.Solve);
				bool yb_Learned2 = Button2Visible(vUnitOpt, vTrainOpt, nType.Learned);
				bool yb_Right2 = Button2Visible(vUnitOpt, vTrainOpt, nType.Right);
				mImageButtonSolve2.Visible = yb_Solve2;
				mImageButtonRight2.Visible = yb_Right2;
				// Wrong2 always follows Right2, because Button2Visible gives the same answer for
				// every type except Solve and Learned.
				mImageButtonWrong2.Visible = yb_Right2;
				mImageButtonLearned2.Visible = yb_Learned2;

				// Record/replay buttons.
				bool yb_VisSymbols_ShowRecord = false;
				if (vUnitOpt.meTrainType == gM.nTT.Super) {
					yb_VisSymbols_ShowRecord = false;
				} else {
					// Option 2 always shows record and replay. Options 0 and 1 show them for
					// speaking training, or, after the confirmation, only when the unit uses Hapi
					// and Hapi is initialized.
					switch (vTrainOpt.mhControlVisSymbols) {
						case 0: 
						case 1:
							if (vUnitOpt.meTrainType == gM.nTT.Speak) {
								// Speaking training always shows record and replay.
								yb_VisSymbols_ShowRecord = true;
							} else if (gV.Confirm(true)) { 
								yb_VisSymbols_ShowRecord = vUnitOpt.mbHapiUse && gM.mHapi.IsInitialized;
							} else {
								yb_VisSymbols_ShowRecord = false;
							}
							break;
						case 2:
							yb_VisSymbols_ShowRecord = true;
							break;
					} // switch
				}
				
				// Record and replay are always shown or hidden together, using the pair that
				// matches the current record size.
				ShowRecord(yb_VisSymbols_ShowRecord);
				ShowReplay(yb_VisSymbols_ShowRecord);
				RefreshToolStripSeps();
			} catch (Exception ex) {
				gM.ErrorMsgDev(ex, "", "");
			}
		} // ShowMainAndRecord

		/// <summary>
		/// Repopulates ToolTipText, ToolTipCaption and Text of the buttons for a normal
		/// learning session. Defaults keyboard shortcuts.
		/// </summary>
		internal void ToolTipNormal(cTrainOpt vTrainOpt, cUI vUI) 
		{
			// With back/forward controls, Right and Wrong act as navigation, so their captions and
			// tooltips change to match.
			if (vTrainOpt.mbControlsBackFwd) {
				Button(nButton.Right).Text = vUI.Res(3527, @"&Vor");
				Button(nButton.Wrong).Text = vUI.Res(3528, @"&Zurück");
			} else {
				Button(nButton.Right).Text = vUI.Res(215, @"&Richtig");
				Button(nButton.Wrong).Text = vUI.Res(216, @"&Falsch");
			}
			Button(nButton.Learned).Text = cGraphUI.LearnedCaptionWithMnemonic(gM.nSysType.Learn, vUI);
			var ye = gM.mAccess.Type;
			// Only these access types relabel Solve2. Otherwise its current text is kept.
			if (ye == cAccess.nType.Full_VerbTables || ye == cAccess.nType.Full_SchoolGrammars) {
				Button(nButton.Solve2).Text = vUI.Res(8425, @"Alle");
			}

			if (vTrainOpt.mbControlsBackFwd) {
				Button(nButton.Right2).ToolTip = vUI.Res(8426, @"Alle vor") + "\r\n" + ToolTipRight2Key(vUI);     
				Button(nButton.Wrong2).ToolTip = vUI.Res(8427, @"Alle zurück") + "\r\n" + ToolTipWrong2Key(vUI);    
			} else {
				Button(nButton.Right2).ToolTip = vUI.Res(8428, @"Alle richtig") + "\r\n" + ToolTipRight2Key(vUI);     
				Button(nButton.Wrong2).ToolTip = vUI.Res(8429, @"Alle falsch") + "\r\n" + ToolTipWrong2Key(vUI);    
			}
			Button(nButton.Learned2).ToolTip = vUI.Res(8430, @"Alle trainiert") + "\r\n" + ToolTipLearned2Key(vUI);
			Button(nButton.Solve2).ToolTip = vUI.Res(8431, @"Alle auflösen") + "\r\n" + ToolTipSolve2Key(vUI);
		} // ToolTipNormal

		internal static string ToolTipNormalSolveText(cUI vUI) 
		{
			return vUI.Res(217, @"&Lösung");
		} // ToolTipNormalSolveText

		/// <summary>
		/// Repopulates ToolTipText, ToolTipCaption and Text of the buttons for an
		/// exam session. Defaults keyboard shortcuts.
		/// </summary>
		internal void ToolTipExamRunning(cUI vUI) 
		{
			Button(nButton.Right).Text = gV.Tx("~1 ->", vUI.Res(202, @"Ü&brig"));
			Button(nButton.Wrong).Text = gV.Tx("<- ~1", vUI.Res(204, @"Üb&rig"));
			Button(nButton.Learned).Text = vUI.Res(206, @"&Vorige {{Aufgabe}}");
			Button(nButton.Solve).Text = vUI.Res(207, @"&Nächste {{Aufgabe}}");
			Button(nButton.Right).ToolTip = vUI.Res(203, @"Zur nächsten unvollständig bearbeiteten Aufgabe springen");
			Button(nButton.Right2).ToolTip = vUI.Res(8432, @"Zur letzten unvollständig bearbeiteten Aufgabe springen") + "\r\n" + ToolTipRight2Key(vUI);     
			Button(nButton.Wrong).ToolTip = vUI.Res(205, @"Zur vorigen unvollständig bearbeiteten Aufgabe springen");
			Button(nButton.Wrong2).ToolTip = vUI.Res(8433, @"Zur ersten unvollständig bearbeiteten Aufgabe springen") + "\r\n" + ToolTipWrong2Key(vUI);    
			Button(nButton.Learned2).ToolTip = vUI.Res(8434, @"Zur ersten Aufgabe springen") + "\r\n" + ToolTipLearned2Key(vUI);
			Button(nButton.Solve2).ToolTip = vUI.Res(8435, @"Zur letzten Aufgabe springen") + "\r\n" + ToolTipSolve2Key(vUI);
		} // ToolTipExamRunning

		/// <summary>
		/// Repopulates ToolTipText, ToolTipCaption and Text of the buttons for an
		/// exam session after it is evaluated. Defaults keyboard shortcuts.
		/// </summary>
		internal void ToolTipExamEvaluated(cUI vUI) 
		{
			Button(nButton.Right).Text = gV.Tx("~1 ->", vUI.Res(208, @"&Falsch"));
			Button(nButton.Wrong).Text = gV.Tx("<- ~1", vUI.Res(210, @"F&alsch"));
			Button(nButton.Learned).Text = vUI.Res(212, @"&Vorige {{Aufgabe}}");
			Button(nButton.Solve).Text = vUI.Res(213, @"&Nächste {{Aufgabe}}");
			Button(nButton.Right).ToolTip = vUI.Res(209, @"Zur nächsten falsch beantworteten Aufgabe springen");
			Button(nButton.Right2).ToolTip = vUI.Res(8436, @"Zur letzten falsch beantworteten Aufgabe springen") + "\r\n" + ToolTipRight2Key(vUI);     
			Button(nButton.Wrong).ToolTip = vUI.Res(211, @"Zur vorigen falsch beantworteten Aufgabe springen");
			Button(nButton.Wrong2).ToolTip = vUI.Res(8437, @"Zur ersten falsch beantworteten Aufgabe springen") + "\r\n" + ToolTipWrong2Key(vUI);    
			Button(nButton.Learned2).ToolTip = vUI.Res(8438, @"Zur ersten Aufgabe springen") + "\r\n" + ToolTipLearned2Key(vUI);
			Button(nButton.Solve2).ToolTip = vUI.Res(8439, @"Zur letzten Aufgabe springen") + "\r\n" + ToolTipSolve2Key(vUI);
		} // ToolTipExamEvaluated

		#region + Tooltip shortcuts +

		private static string ToolTipRight2Key(cUI vUI) 
		{
			return vUI.Res(8440, @"(= Umschalttaste + Pfeil nach rechts)");
		} // ToolTipRight2Key

		private static string ToolTipWrong2Key(cUI vUI) 
		{
			return vUI.Res(8441, @"(= Umschalttaste + Pfeil nach links)");
		} // ToolTipWrong2Key

		private static string ToolTipLearned2Key(cUI vUI) 
		{
			return vUI.Res(8442, @"(= Umschalttaste + Pfeil nach oben)");
		} // ToolTipLearned2Key

		private static string ToolTipSolve2Key(cUI vUI) 
		{
			return vUI.Res(8443, @"(= Umschalttaste + Pfeil nach unten)");
		} // ToolTipSolve2Key

		#endregion + Tooltip shortcuts +

		#region + Properties +

		/// <summary>
		/// For keypress F3. Returns the next sentence that should be added, or None.
		/// </summary>
		internal nRange NextSentRange 
		{
			get {
				bool yb_Q = AddSentEnabled(cControlBlock.nRange.Q1);
				bool yb_A = AddSentEnabled(cControlBlock.nRange.A1);
				if (yb_Q && yb_A) {
					if (miNextSentA >= miNextSentQ) 
						return cControlBlock.nRange.Q1;
					else
						return cControlBlock.nRange.A1;
				} else if (yb_A) {
					return cControlBlock.nRange.A1;
				} else if (yb_Q) {
					return cControlBlock.nRange.Q1;
				} else {
					return cControlBlock.nRange.None;
				}
			}
		} // NextSentRange

		/// <summary>
		/// For keypress F6. Returns the next info text that should be added, or None.
		/// </summary>
		internal nRange NextInfoRange 
		{
			get {
				bool yb_Q = AddInfoEnabled(cControlBlock.nRange.Q1);
				bool yb_A = AddInfoEnabled(cControlBlock.nRange.A1);
				if (yb_Q && yb_A) {
					if (miNextInfoA >= miNextInfoQ) 
						return cControlBlock.nRange.Q1;
					else
						return cControlBlock.nRange.A1;
				} else if (yb_A) {
					return cControlBlock.nRange.A1;
				} else if (yb_Q) {
					return cControlBlock.nRange.Q1;
				} else {
					return cControlBlock.nRange.None;
				}
			}
		} // NextInfoRange

		/// <summary>
		/// Only Q1 and A1 are checked, matching NextSentRange, so this is true exactly when
		/// NextSentRange is not None.
		/// </summary>
		internal bool CanAddSent 
		{
			get {
				return AddSentEnabled(cControlBlock.nRange.Q1) ||  AddSentEnabled(cControlBlock.nRange.A1);
			}
		} // CanAddSent

		internal bool CanAddInfo 
		{
			get {
				return AddInfoEnabled(cControlBlock.nRange.Q1) || AddInfoEnabled(cControlBlock.nRange.A1);
			}
		} // CanAddInfo

		#endregion + Properties +

		/// <summary>
		/// Shows hints about the use of key combinations in the Admin menu.
		/// </summary>
		protected internal abstract void ShowKeyShortcutsInMenu(cTrainOpt vTrainOpt, cUI vUI);

} // class cControlBlock 
} // namespace Vok.Core.Training
