using System;
using System.Drawing;
using Vok.Core;
using Vok.Core.Med.Play;
using Vok.Core.Training.Hapi;
using Vok.Core.Training.Sys;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.VP;

namespace Vok.Core.Training {
	public partial class uTraining : Frame.IuFrameChildTrainOrEdit {

		public void MmuTutRemove () {
			// Only a current entry with a positive ID inside a tutorial unit can be removed;
			// anything else just plays the error sound.
			if (mAbfCur.miVocID <= 0 || !mUnitOpt.mbIsTutUnit) {
				gM.AudioVideo.PlayErrorSound(mSession);
				return;
			}
			// No and Cancel both abort, so only an explicit Yes marks the entry as out.
			if (mUI.MsgBoxWithProgramTitle(mUI.Res(3520, "Möchten Sie diesen V+eintrag aus dem Tutorium streichen?"), cOS.MessageBoxButtons.YesNoCancel) != cOS.DialogResult.Yes) {
				return;
			}
			mAct.mTutResults.ItemOfVocID(mAbfCur.miVocID, true).SetOut();
			// Super training only records fate 2 here and leaves the next step to the Super flow;
			// other non-exam types finish the entry through CmdLearned2, and exams do neither.
			if (IsTrainTypeSuper) {
				mhSuperFate = 2;
				return;
			}
			if (!mUnitOpt.IsExam) {
				CmdLearned2();
			}
		}

		private void SpecialCharClicked (cSpecialChar vChar) {
			if (vChar == null || !vChar.HasChar) {
				return;
			}
			try {
				if (!mW.RtfInputIsAccessible) {
					return;
				}
				// With text already in the input, the character simply replaces the selection and
				// keeps the existing formatting.
				if (mRtfInput.TextLength > 0) {
					mRtfInput.ReplaceSelectedText(vChar.maChar.ToString());
				} else {
					// An empty input has no formatting to inherit, so the style at the caret is
					// read from a temporary copy, validated, and the character is rebuilt as
					// formatted text in that style.
					cRtfControl lRtf = mRtfInput.TempControl;
					lRtf.CopyFrom(mRtfInput, false);
					int liChkSty = lRtf.GetCharInfo(mRtfInput.SelectionStart).mjSty;
					Vok.Core.VEntry.Sty.cSty lSty = mVF.Stys.ValidSty(liChkSty);
					cVBits lBits = new cVBits(vChar.maChar.ToString(), lSty.msShortcut);
					mRtf.FromVocFormat(lBits, mVF.DefStyInd(mActiveFillIn.miLang, DefStyContext()), false, true, false, mVF.Stys);
					// While an exam is running, no special-character mark is passed, so the
					// inserted character is not marked.
					string lsMark = mUnitOpt.IsRunningExam ? "" : mActiveFillIn.msSpChMark;
					mRtf.ToControl(mRtfInput, 0, mActiveFillIn.CT(gM.nCT.QU).miScaleAdd, lsMark, mVF.Stys, mVF.MainCS(mActiveFillIn.miLang), mSession.mColors, false);
				}
				mW.FocusRtfInput();
				// Runs the normal key-up handling and adds key time, so a clicked character counts
				// like a typed one. Any exception in this block is dropped silently.
				RtfInput_KeyUp(false, -1, false);
				AddKeyTime();
			} catch {}
		}

		public void PicSpecialChar_MouseDown (int viX, int viY, bool vbShiftPressed) {
			// Clicks are ignored while a game runs, here and in the other mouse handlers.
			if (mbGameRunning) {
				return;
			}
			if (mSpecialChar != null) {
				SpecialCharClicked(mSpecialChar.CharOfMouseDown(viX, viY, vbShiftPressed));
			}
		}

		public void PicBox_MouseDown (int viX, int viY) {
			if (mbGameRunning) {
				return;
			}
			if (mUnitOpt.IsExam) {
				if (mExam.LegendContains(viX, viY)) {
					// miLastAsked is passed minus one and the task from TaskOfPos plus one, so the
					// two exam calls use index bases one apart.
					mExam.ToggleLegend(mUnitOpt.miLastAsked - 1);
					mW.FocusRtfInput();
				} else {
					ToDoExam(mExam.TaskOfPos(viX, viY) + 1, false);
				}
			} else if (mbAnswerVisible || mTrainOpt.mbSolveOmit) {
				int liDrawBox = mGraphUI.BoxOfMousePos(viX, viY);
				PutIntoBox(liDrawBox);
			}
		}

		public void PicTextQU_DoubleClick () {
			try {
				if (mbGameRunning) {
					return;
				}
				// Only acts when the preceding mouse-down landed on a gap.
				if (!mbPicTextQUMouseDownWasOnGap) {
					return;
				}
				if (mActiveFillIn == null) {
					return;
				}
				switch (mActiveFillIn.meType) {
					// For both choice types the double click resets the gap: the current text goes
					// back to the given text, mjCurChoice -1 clears the choice, and the question
					// is recalculated before the gap gets focus again.
					case cFillIn.nType.MultipleChoice:
					case cFillIn.nType.LargeChoice:
						cFillIn lFillIn = mActiveFillIn;
						lFillIn.msVTextCurrent = lFillIn.msVTextGiven;
						lFillIn.mjCurChoice = -1;
						CalcVP(mHalfQU, false, -1);
						FillInFocus(lFillIn);
						break;
					default:
						break;
				}
			} catch (Exception e) {
				gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, e, "", mUI.Res(3521, "Fehler{{error}} beim Aktualisieren des V+eintrags"));
			}
		}

		private void Positions () {
			bool lbQuestionShowing = false;
			bool lbTranslationShowing = false;
			int liOldActiveZaehler = -1;
			int liLastActiveZaehler = -1;

			// Painting of the answer, translation and multiple-choice displays is switched off
			// while the layout is rebuilt.
			VDisp(gM.nCT.AN).AllowPaint = false;
			VDisp(gM.nCT.TR).AllowPaint = false;
			VDisp(gM.nCT.MC).AllowPaint = false;
			mbPicHapiGivenClear = true;
			mbPicHapiUserClear = true;


			try {
				if (mHalfQU.mVP.FillIns != null) {
					// Only the positions of the active and last active fill-ins are kept, because
					// the fill-in objects are fetched again by index after CalcVP further down.
					liOldActiveZaehler = mHalfQU.mVP.FillIns.IndexOf(mActiveFillIn);
					liLastActiveZaehler = mHalfQU.mVP.FillIns.IndexOf(mLastActiveFillIn);
				} else {
					liOldActiveZaehler = -1;
					liLastActiveZaehler = -1;
				}

				bool lbGapExist = mAbfs.HasCont(gM.nAbfCont.Translation);
				bool lbFormExist = mAbfs.HasCont(gM.nAbfCont.FormOrGap);

				// Special characters come from entries 1 and 2 of msSpecialChar; if both are
				// empty, the special-character panel is cleared.
				string lsSpCharRev = mVF.msSpecialChar[1] + mVF.msSpecialChar[2];
				if (string.IsNullOrEmpty(lsSpCharRev) && mSpecialChar != null) {
					mSpecialChar.Clear();
				}
				bool lbHasPicSpCh = false;
				// Dictation, Written and every type not listed default to showing the
				// special-character panel; Super, Oral and Speak start without it.
				switch (meExactTrainType) {
					case nExactTrainType.Dictation:
					case nExactTrainType.Written:
					default:
						lbHasPicSpCh = true;
						break;
					case nExactTrainType.Super:
					case nExactTrainType.Oral:
					case nExactTrainType.Speak:
						lbHasPicSpCh = false;
						break;
				}
				// Dictation, or a unit without translation content, hides the panel when there are
				// no special characters or the option is off. HAPI then forces it on, and Speak,
				// checked last, forces it off again even with HAPI.
				if (IsTrainTypeDictation || !lbGapExist) {
					if (string.IsNullOrEmpty(lsSpCharRev) || !mTrainOpt.mbSpecialCharVisible) {
						lbHasPicSpCh = false;
					}
				}
				if (mUnitOpt.IsUsingHapi) {
					lbHasPicSpCh = true;
				}
				if (IsTrainTypeSpeak) {
					lbHasPicSpCh = false;
				}
				// The question shows when a translation gap exists or the type is not Oral. It is
				// then hidden for a running exam, for Super without a gap, and for Speak.
				lbQuestionShowing = lbGapExist || !IsTrainTypeOral;
				if (mUnitOpt.IsRunningExam) {
					lbQuestionShowing = false;
				} else if (IsTrainTypeSuper && !lbGapExist) {
					lbQuestionShowing = false;
				} else if (IsTrainTypeSpeak) {
					lbQuestionShowing = false;
				}

				lbTranslationShowing = TranslationActive();
				bool lbHasPicAnswer = lbFormExist && (mUnitOpt.mhGapPercSc > 0 || mUnitOpt.mhGapPercLc > 0);
				bool lbHasPicHapiGiven = false;
				bool lbHasPicHapiUser = false;
				if (IsTrainTypeSpeak) {
					lbHasPicHapiGiven = true;
					lbHasPicHapiUser = true;
				} else {
					lbHasPicHapiGiven = false;
					lbHasPicHapiUser = mUnitOpt.IsUsingHapi;
				}
				bool lbHasPicMediaPlayer = true;
				bool lbHasPicControlBlock = mTrainOpt.mbShowBox;
				bool lbHasPicUnitStat = mTrainOpt.mbShowStat;
				int liFontHeight = cOS.Pix(0);
				// The size offset is the step distance in gM.mFontSizes between the input font
				// size and style 0's size. It is applied to every visible style, so the tallest
				// font sets the row height, clamped to 8–160 scaled pixels.
				int liFontSizeIndex = gM.mFontSizes.IndexOfSize(mTrainOpt.mfRtfInputFontSize) - gM.mFontSizes.IndexOfSize(mVF.Stys.mSty[0].mfSize);
				for (int i = 0; i < mVF.Stys.miStyCount; i++) {
					if (!mVF.Stys.mSty[i].mbHidden) {
						System.Drawing.Font lFont = mVF.Stys.StyToFontForControl(i, liFontSizeIndex, true);
						liFontHeight = Math.Max(liFontHeight, lFont.Height);
					}
				}
				liFontHeight = gV.MinMaxInt(liFontHeight, cOS.Pix(8), cOS.Pix(160));
				short lhPosQa = mTrainOpt.PosQa(mVF);
				if (mTrainOpt.mbPosQaDict && mUnitOpt.meTrainType == gM.nTT.Dictation) {
					// For dictation with mbPosQaDict, only the low bit of PosQa is kept, so the
					// position becomes 0 or 1.
					lhPosQa = (short)(lhPosQa & 1);
				}
				int lhMc = 1;
				int lhControlBlock = 1;
				// The visible question and translation rows are counted into the multiple-choice
				// area when PosQa exceeds 1, otherwise into the control block. Example: PosQa 2
				// with both showing gives lhMc 3 and lhControlBlock 1.
				if (lhPosQa > 1) {
					lhMc = lhMc + (lbQuestionShowing ? 1 : 0) + (lbTranslationShowing ? 1 : 0);
				} else {
					lhControlBlock = lhControlBlock + (lbQuestionShowing ? 1 : 0) + (lbTranslationShowing ? 1 : 0);
				}
				// Any HAPI picture or the answer picture adds one more row to whichever area
				// mhPosMc selects.
				if (lbHasPicHapiGiven || lbHasPicHapiUser || lbHasPicAnswer) {
					if (mTrainOpt.mhPosMc > 1) {
						lhMc++;
					} else {
						lhControlBlock++;
					}
				}
				int liBoundaryX = mUnitOpt.mbHasCont1 ? mTrainOpt.DeskSizeXGap(mVF) : mTrainOpt.DeskSizeXAbf(mVF);
				int liBoundaryY = mUnitOpt.mbHasCont1 ? mTrainOpt.DeskSizeYGap(mVF) : mTrainOpt.DeskSizeYAbf(mVF);
				bool lbIsFloatingRtfInput = false;
				// A Traz unit that is not maximized gets int.MaxValue as its boundaries, so its
				// size is effectively unlimited; Traz also makes the input float.
				if (mUnitOpt.IsTraz && !mTrainOpt.mbTrazMaximize) {
					liBoundaryX = int.MaxValue;
					liBoundaryY = int.MaxValue;
				}
				lbIsFloatingRtfInput = mUnitOpt.IsTraz;
				if (!lbHasPicUnitStat) {
					IsRtfInputVisible = false;
				}
				mW.Positions2(lbGapExist, lbHasPicSpCh,
					lbQuestionShowing,
					lbTranslationShowing,
					lbHasPicAnswer, lbHasPicHapiGiven, lbHasPicHapiUser,
					lbHasPicMediaPlayer, lbHasPicControlBlock, lbHasPicUnitStat,
					liFontHeight, lhPosQa, lhMc, lhControlBlock,
					liBoundaryX, liBoundaryY, lbIsFloatingRtfInput,
					mUnitStat, mControlBlock);
			} catch (Exception e) {
				gM.ErrorMsgDev(e, "", "");
			}


			// The second stage runs in its own try block, so the pictures and the graph are still
			// rebuilt if the layout computation threw.
			try {
				MakeLblInfoCapts(true);
				ControlVis();
				if (mbTrainingRunning) {
					mVF.ShowChapter(mSession, mAct, mAbfCur.miVocID, mUnitOpt.meTrainType, mUI);
				}
				mW.FrmResumeLayout();
				mW.FrmRefresh();
				// THE PICTURES
				if (mbTrainingRunning) {
					// The active fill-ins are cleared first, so they stay null unless pictures may
					// be restored and the recalculated question has fill-ins.
					mActiveFillIn = null;
					mLastActiveFillIn = null;
					if (mbMayRestorePictures) {
						CalcVP(mHalfQU, true, -1);
						// The answer is recalculated only when it is visible and the question row
						// is showing; the translation only when it is active and its row is
						// showing.
						if (mbAnswerVisible & lbQuestionShowing) {
							CalcVP(mHalfAN, true, -1);
						}
						if (TranslationActive() & lbTranslationShowing) {
							CalcVP(mHalfTR, mbTranslationVisible, -1);
						}
						if (mHalfQU.mVP.FillIns != null) {
							// The fill-ins are fetched again by the indices saved before the
							// layout, so focus returns to the same gap in the new fill-in list.
							mActiveFillIn = mHalfQU.mVP.FillIns.FillIn(liOldActiveZaehler);
							mLastActiveFillIn = mHalfQU.mVP.FillIns.FillIn(liLastActiveZaehler);
						}
						FillInFocus(mActiveFillIn);
					}
					if (mUnitOpt.IsExam) {
						mExam.PicInvalidate();
					} else {
						// The learning graph is hidden while it is re-initialized for the current
						// box count and its highlight is removed, then shown again.
						mGraphStateLearn.Visible = false;
						mGraphUI.Init(mSession, gM.nSysType.Learn, mSysGroup.BoxCount, false, false, 3, false);
						mGraphStateLearn.NoHighlight();
						mGraphStateLearn.Visible = true;
						mGraphUI.PicInvalidate();
					}
				}


				if (mGame != null) {
					// The game goes behind the training window only when Traz is maximized and no
					// game is running; otherwise it comes to the front.
					if (mTrainOpt.mbTrazMaximize && !mbGameRunning) {
						mGame.SendToBack();
					} else {
						mGame.BringToFront();
					}
				}
			} catch (Exception e) {
				gM.ErrorMsgDev(e, "", "");
			}
		}

		public void RestorePictures () {
			try {
				// Positions runs even when restoring is not allowed, so the layout and graph stay
				// current; only the printing below depends on mbMayRestorePictures.
				Positions();
				mSession.RefreshHelpOnVF();

				if (!mbMayRestorePictures) {
					return;
				}
				// If none of the three displays allows layout, only the focus is set.
				if (!mHalfQU.mVP.AllowsLayout && !mHalfAN.mVP.AllowsLayout && !mHalfTR.mVP.AllowsLayout) {
					SetTheFocus(false);
					return;
				}

				EqualizeScale();
				CallLayout(gM.nCT.QU);
				CallLayout(gM.nCT.AN);
				if (TranslationActive()) {
					CallLayout(gM.nCT.TR);
				}

				AdjustPhrYPos();

				// Dictation never prints the question here. The answer is printed only when it is
				// visible, the type is not dictation and the answer display is visible.
				if (!IsTrainTypeDictation) {
					MakeVsc(gM.nCT.QU, true);
					PrintVoc(gM.nCT.QU, true, false);
				}
				if (mbAnswerVisible && !IsTrainTypeDictation && VDisp(gM.nCT.AN).Visible) {
					MakeVsc(gM.nCT.AN, true);
					PrintVoc(gM.nCT.AN, true, false);
				}
				if (mbTranslationVisible) {
					MakeVsc(gM.nCT.TR, true);
					PrintVoc(gM.nCT.TR, true, false);
				}

				SetTheFocus(false);
			} catch (Exception e) {
				gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, "", "");
			}
		}

		/// <summary>
		/// general handling of a missing or invalid answer
		/// </summary>
		/// <param name="viRequestedBox">box wanted, 0=assign to wrong, not wrongs box; if more than delay-BoxCount use learned box</param>
		private void ToDo (int viRequestedBox, bool vbRSUnitNoMatch, bool vbAfterBreak) {
			try {
				mControlBlock.DisableInfo();
				mControlBlock.DisableSent();
				mControlBlock.DisableAudio(mTrainOpt);

				cMedia.ClearReplayStacks();

				ClearRecording();
				ClearWavFileUser();

				// The first pass adds time and may insert a break. After the break it calls itself
				// with vbAfterBreak true, which skips both this block and a second break check,
				// then returns.
				if (!vbAfterBreak) {
					TimeAdd();
					// a break?
					if (mUnitOpt.AllowBreak && mTrainOpt.AllowBreak(mtLastBreakDate) && !vbRSUnitNoMatch) {
						PauseBegin();
						mSession.W.ShowWBreak(new uBreak.cShowArgs(mUnitOpt));
						PauseEnd();
						if (mUnitOpt.IsExam) {
							mExam.PicInvalidate();
						} else {
							mGraphUI.PicInvalidate();
						}
						mtLastBreakDate = System.DateTime.Now;
						ToDo(viRequestedBox, vbRSUnitNoMatch, true);
						return;
					}
				}

				cSys lCurSys = mSysGroup.Sys(mAbfCur.mjSys);

				// A requested box beyond the current system's box count means learned. Example: 5
				// boxes and a request of 6 become BoxLearned.
				if (viRequestedBox > lCurSys.miNBox) {
					//a negative request was skipped in the Train...-procedures
					viRequestedBox = mSysGroup.BoxLearned;
				}

				//reduce to positive number if negative
				bool lbIsLWrongFate = mAbfCur.miBox < 0;
				bool lbIsWrongFate = viRequestedBox == 0;
				mAbfCur.miBox = Math.Abs(mAbfCur.miBox);
				gM.AssertTrue(mAbfCur.miBox <= mSysGroup.BoxCount);
				int liIBox = lCurSys.ValidBox(mAbfCur.miBox, false, false);
				cTrainingDelay lTrainingDelay = null;

				// A no-match in an RS unit goes straight to the learned box with no delay and
				// skips the fate calculation.
				if (vbRSUnitNoMatch) {
					lTrainingDelay = new cTrainingDelay(mSysGroup.BoxLearned, 0);
				} else {
					CalcTMFate(lbIsWrongFate);
					// In Traz units the major fate sets the last answer percentage: 1 or 2 give
					// the perfect minimum, -1 gives 0, and other values leave it unchanged.
					if (mUnitOpt.IsTraz) {
						switch (miMajFate) {
							case 1:
							case 2:
								miLastAnswerPercentage = miRESULT_PERFECT_MIN;
								break;
							case -1:
								miLastAnswerPercentage = 0;
								break;
						}
					}
					lTrainingDelay = ToDoCalcDelay(lCurSys, liIBox, viRequestedBox, miMajFate, mSysGroup);
				}
				int liIntoBox = lTrainingDelay.miIntoBox;
				cTrainingFate lTrainingFate = null;
				// A non-negative target box yields one fate for the whole entry. Example: from box
				// 3, target 2 is a wrong jump, target 4 is a right jump when below learned, and
				// BoxLearned is a learned jump. Otherwise the fates are worked out per line.
				if (liIntoBox >= 0) {
					lTrainingFate = new cTrainingFate();
					lTrainingFate.mbJumpWrong = liIntoBox > 0 && !(liIntoBox > liIBox);
					lTrainingFate.mbJumpRight = liIntoBox > liIBox && liIntoBox < mSysGroup.BoxLearned;
					lTrainingFate.mbJumpLearned = liIntoBox == mSysGroup.BoxLearned;
				} else {
					lTrainingFate = ToDoCalcFate(lCurSys, liIBox, lTrainingDelay.miIntoBox, msTMFate, mAbfCur, mSysGroup, mHalfQU.mVP.VEntry);
				}
				cTrainingPoints lTrainingPoints = new cTrainingPoints();

				// count all tries
				if (!vbRSUnitNoMatch && mHalfQU.mVP.FillIns.Count > 0) {
					foreach (cFillIn lFillin in mHalfQU.mVP.FillIns.mFillIns) {
						if (!lFillin.IsTypeView) {
							mAbfCur.miTry++;
							ToDoTreatFillIn(lFillin, lTrainingPoints, lCurSys, liIBox, liIntoBox, lbIsLWrongFate, mAbfCur, mSysGroup, meExactTrainType);
						}
					}
				} else {
					mAbfCur.miTry++;
				}

				int liFrontEntry = mToAsk.LeadingEntry;
				mGraphStateLearn.miVocCount[mSysGroup.BoxSupply] = mUnitOpt.AbfsOnSupply;
				mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
				if (liIntoBox >= 0) {
					if (!vbRSUnitNoMatch) {
						GraphJumpCall(liIBox, liIntoBox, false, false);
					}
					// The entry leaves its current box. Target 0 postpones it: its queue index
					// plus '/' is appended to msPostPone, and the supply count is refreshed
					// instead of a box count.
					mGraphStateLearn.miVocCount[liIBox]--;
					if (liIntoBox == 0) {
						mUnitOpt.msPostPone += gV.DataStr(liFrontEntry) + ('/');
						mUnitOpt.miNPostPoned++;
						mGraphStateLearn.miVocCount[mSysGroup.BoxSupply] = mUnitOpt.AbfsOnSupply;
					} else if (liIntoBox == mSysGroup.BoxLearned) {
						mUnitOpt.miLearned++;
						mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
					} else {
						mGraphStateLearn.miVocCount[liIntoBox]++;
					}
					mGraphUI.PicInvalidate();
					// not training Super
					if (mUnitOpt.meTrainType != gM.nTT.Super) {
						// Points are added for every type except Super, and a positive delay moves
						// the entry later in the ask queue.
						mUnitOpt.miPoints += lTrainingPoints.Sum;
					}
					ShowPoints();
					if (lTrainingDelay.miDelay > 0) {
						int iEntry = liFrontEntry;
						mToAsk.DelayEntry(0, lTrainingDelay.miDelay, iEntry, mUnitOpt.meTrainType, 0);
					}
					mAbfs.mAbf[liFrontEntry].miBox = liIntoBox;
				} else {
					// Split path: the wrong, right and learned moves are each carried out
					// separately, so one entry can go to several boxes.
					int iOldGraphJump = 0;
					int iOldGraphTarget = 0;
					if (lTrainingFate.mbJumpWrong) {
						int iEntry = 0;
						// When the wrong part has to go apart from a right or learned part, the
						// entry is split along the word and phrase fates. The split-off part is
						// then addressed by index mAbfs.Count.
						if (lTrainingFate.mbJumpRight || lTrainingFate.mbJumpLearned) {
							mAbfs.Split(mUnitOpt, mAbfs.mAbf[liFrontEntry], lTrainingFate.msWrdFate, lTrainingFate.msPhrFate, 'w');
							iEntry = mAbfs.Count;
						} else {
							iEntry = liFrontEntry;
						}
						// The wrong box is assigned only above box 1, and only when the wrong and
						// right boxes do not both lead to learned.
						if (liIBox > 1 && !lCurSys.RBoxAndWBoxLeadToLearned(liIBox, mTrainOpt.mbMisThrowBack)) {
							mAbfs.mAbf[iEntry].miBox = lCurSys.WBox(liIBox, mTrainOpt.mbMisThrowBack);
						}
						int liDelaySec = (int)Math.Floor(lCurSys.WDelay(liIBox, mTrainOpt.mbMisThrowBack));
						mToAsk.DelayEntry(0, liDelaySec, iEntry, mUnitOpt.meTrainType, 0);
						// A graph jump for the wrong part is recorded only when the wrong delay is
						// positive.
						if (lCurSys.WDelay(liIBox, mTrainOpt.mbMisThrowBack) > 0) {
							iOldGraphJump = liIBox;
							iOldGraphTarget = lCurSys.WBox(liIBox, mTrainOpt.mbMisThrowBack);
						}
					}
					int iNewGraphJump = 0;
					int iNewGraphTarget = 0;
					if (lTrainingFate.mbJumpRight) {
						int iEntry = 0;
						if (lTrainingFate.mbJumpLearned) {
							mAbfs.Split(mUnitOpt, mAbfs.mAbf[liFrontEntry], lTrainingFate.msWrdFate, lTrainingFate.msPhrFate, 'r');
							iEntry = mAbfs.Count;
						} else {
							iEntry = liFrontEntry;
						}
						mAbfs.mAbf[iEntry].miBox = lCurSys.RBox(liIBox);
						int liSecs = (int)Math.Floor(lCurSys.RDelay(liIBox));
						mToAsk.DelayEntry(0, liSecs, iEntry, mUnitOpt.meTrainType, 0);
						iNewGraphJump = liIBox;
						// The right jump is drawn to the next box up, whatever RBox returns.
						iNewGraphTarget = liIBox + 1;
					}
					int liLearnedGraphJump = 0;
					int liLearnedGraphTarget = 0;
					if (lTrainingFate.mbJumpLearned) {
						mAbfs.mAbf[liFrontEntry].miBox = mSysGroup.BoxLearned;
						mUnitOpt.miLearned++;
						liLearnedGraphJump = liIBox;
						liLearnedGraphTarget = mSysGroup.BoxLearned;
					}
					// The jumps play in the order wrong, right, learned, and points are shown
					// after each step: minus the wrong points, plus the right points, plus the
					// learned points. The third argument tells GraphJumpCall whether a later jump
					// follows.
					if (iOldGraphJump > 0 && iOldGraphJump != iOldGraphTarget) {
						GraphJumpCall(iOldGraphJump, iOldGraphTarget, iNewGraphJump > 0 || liLearnedGraphJump > 0, false);
						mGraphStateLearn.miVocCount[iOldGraphTarget]++;
					}
					mUnitOpt.miPoints -= System.Convert.ToInt32(lTrainingPoints.mfPointsW);
					ShowPoints();
					if (iNewGraphJump > 0 && iNewGraphJump != iNewGraphTarget) {
						GraphJumpCall(iNewGraphJump, iNewGraphTarget, liLearnedGraphJump > 0, false);
						mGraphStateLearn.miVocCount[iNewGraphTarget]++;
					}
					mUnitOpt.miPoints += System.Convert.ToInt32(lTrainingPoints.mfPointsR);
					ShowPoints();
					if (liLearnedGraphJump > 0 && liLearnedGraphJump != liLearnedGraphTarget) {
						GraphJumpCall(liLearnedGraphJump, liLearnedGraphTarget, false, false);
						mGraphStateLearn.miVocCount[liLearnedGraphTarget]++;
					}
					mUnitOpt.miPoints += System.Convert.ToInt32(lTrainingPoints.mfPointsL);
					ShowPoints();

					// The source box loses its count only when none of the three targets is the
					// source box itself.
					if (iNewGraphTarget != liIBox && iOldGraphTarget != liIBox && liLearnedGraphTarget != liIBox) {
						mGraphStateLearn.miVocCount[liIBox]--;
					}
				}

				// Supply and learned counts are taken again from mUnitOpt, because the branches
				// above may have changed them.
				mGraphStateLearn.miVocCount[mSysGroup.BoxSupply] = mUnitOpt.AbfsOnSupply;
				mGraphStateLearn.miVocCount[mSysGroup.BoxLearned] = mUnitOpt.miLearned;
				mGraphUI.PicInvalidate();
				ShowPoints();
				SetTheFocus(true);

				mControlBlock.EnableRightWrongLearned(mTrainOpt.mbSolveOmit);
				// clear the time when fading
				if (IsTrainTypeSuper && !vbRSUnitNoMatch && mUnitOpt.SuperTimeFade() > 0) {
					if (mUnitOpt.mbSuperKeepQu) {
						PrintVoc(gM.nCT.QU, false, true);
					}
					if (mbTransTask) {
						PrintVoc(gM.nCT.AN, false, true);
					}
				}

				if (gV.Confirm(true)) {
					if (mHapiResult_HAPI != null) {
						mHapiResult_HAPI.Dispose();
					}
					mHapiResult_HAPI = null;
					mHapiNet_HAPI = null;
				}

				// clean up for the next voc
				DisposeSpeech();
				ClearText(gM.nCT.AN, true);
				// The question is cleared only for Super and Traz units; the answer, translation
				// and multiple-choice displays are always cleared.
				if (IsTrainTypeSuper) {
					ClearText(gM.nCT.QU, true);
				} else if (mUnitOpt.IsTraz) {
					ClearText(gM.nCT.QU, true);
				}
				ClearText(gM.nCT.TR, true);
				ClearText(gM.nCT.MC, true);
				ClearHapiGiven();
				ClearHapiUser();
				// Clearing this flag keeps RestorePictures from redrawing the finished entry until
				// the next entry allows it again.
				mbMayRestorePictures = false;
				mW.FrmRefresh();
				miMajFate = 0;
				miFate = 0;
				if (mW.RtfInputWasMoved) {
					IsRtfInputVisible = false;
				}
				mRtfInput.ClearText();
				mRtfInput.Refresh();
				mW.HideMediaControls();
				mSession.Forms.MedShow.Clear();
				ClearPercent();
				mGraphStateLearn.HighlightBox = 0;
				mGraphUI.PicInvalidate();

				// The processed entry leaves the queue first. Super does not ask the next entry
				// from here.
				mToAsk.RemoveLeadingEntry();
				if (!IsTrainTypeSuper) {
					AskNextVoc();
				}
			} catch (Exception e) {
				gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, "", "");
			}
		} // procToDo

		private cTrainingDelay ToDoCalcDelay (cSys vCurSys, int viIBox, int viIntoBox, int viMajFate, cSysGroup vSysGroup) {
			int liDelay = 0;
			// Delay by target: negative gives -1, postpone or learned give 0, the right or wrong
			// box give its configured delay, and other boxes give a passive delay. RBox is checked
			// before WBox, so a box that is both gets the right delay.
			if (viIntoBox < 0) {
				liDelay = -1;
			} else if (viIntoBox == 0) {
				liDelay = 0;
			} else if (viIntoBox == vSysGroup.BoxLearned) {
				liDelay = 0;
			} else if (viIntoBox == vCurSys.RBox(viIBox)) {
				liDelay = System.Convert.ToInt32(vCurSys.RDelay(viIBox));
			} else if (viIntoBox == vCurSys.WBox(viIBox, mTrainOpt.mbMisThrowBack)) {
				liDelay = System.Convert.ToInt32(vCurSys.WDelay(viIBox, mTrainOpt.mbMisThrowBack));
			} else if (viIntoBox <= viIBox) {
				liDelay = (int)Math.Floor(vCurSys.PassiveWDelay(viIntoBox));
			} else {
				liDelay = (int)Math.Floor(vCurSys.PassiveRDelay(viIntoBox));
			}
			// A non-negative target, or the split-fate option, returns the target unchanged.
			// Example: box 2 with RBox 3 and RDelay 3600 gives (3, 3600).
			if (viIntoBox >= 0 || mTrainOpt.mbSplitFate) {
				return new cTrainingDelay(viIntoBox, liDelay);
			} else {
				int liIntoBox = 0;
				// Only a negative target without split fate gets here; the major fate then chooses
				// the box. Any other fate value leaves the target at 0 and the delay at -1, and
				// the clamp below lifts the target to box 1.
				switch (viMajFate) {
					case 2://right
						liIntoBox = vSysGroup.BoxLearned;
						liDelay = 0;
						break;
					case 1:
						if (vCurSys.RBoxLeadsToLearned(viIBox)) {
							liIntoBox = vSysGroup.BoxLearned;
							liDelay = 0;
						} else {
							liIntoBox = vCurSys.RBox(viIBox);
							liDelay = System.Convert.ToInt32(vCurSys.RDelay(viIBox));
						}
						break;
					case -1:
						if (vCurSys.WBoxLeadsToLearned(viIBox, mTrainOpt.mbMisThrowBack)) {
							liIntoBox = vSysGroup.BoxLearned;
							liDelay = 0;
						} else {
							liIntoBox = vCurSys.WBox(viIBox, mTrainOpt.mbMisThrowBack);
							liDelay = System.Convert.ToInt32(vCurSys.WDelay(viIBox, mTrainOpt.mbMisThrowBack));
						}
						break;
				}
				liIntoBox = gV.MinMaxInt(liIntoBox, 1, vSysGroup.BoxLearned);
				return new cTrainingDelay(liIntoBox, liDelay);
			}
		}

		private cTrainingFate ToDoCalcFate (cSys vCurSys, int viIBox, int viIntoBox, string vsTMFate, cAbf vAbfCur, cSysGroup vSysGroup, Vok.Core.VEntry.cVEntry vVEntry) {
			cTrainingFate lTrainingFate = new cTrainingFate();
			string lsFate = "";
			int liLastLinPhr = -1;
			// One character of vsTMFate is taken per line, indexed by the line number, so vsTMFate
			// needs at least LinCount characters. Comment lines are skipped, and the first phrase
			// line marks where the phrase part starts in the result.
			for (int i = 0; i < vVEntry.LinCount; i++) {
				if (liLastLinPhr == -1 && vVEntry.LinIsPhr(i)) {
					liLastLinPhr = lsFate.Length;
				}
				switch (vVEntry.mVLins[i].Type) {
					case cVLin.nType.Comment:
					case cVLin.nType.GeneralComment:
						break;
					default:
						lsFate += vsTMFate[i];
						break;
				}
			}
			string lsW = "";
			string lsPh = "";
			if (liLastLinPhr >= 0) {
				lsW = lsFate.Substring(0, liLastLinPhr);
				lsPh = lsFate.Substring(liLastLinPhr);
			} else {
				lsW = lsFate;
				lsPh = "";
			}
			// Each part is padded with spaces or cut to its mask length. Example: "rw" with a mask
			// of length 3 becomes "rw ".
			lsW = (lsW + new string(' ', vAbfCur.msQWrdMx.Length)).Substring(0, vAbfCur.msQWrdMx.Length);
			lsPh = (lsPh + new string(' ', vAbfCur.msQPhrMx.Length)).Substring(0, vAbfCur.msQPhrMx.Length);
			if (gV.StrHasContent(lsW)) {
				for (int i = 0; i < vAbfCur.msQWrdMx.Length; i++) {
					// Positions where StrContainsAtB finds no '3' in the mask are blanked, so they
					// count as no fate. This happens only when the part has content.
					if (!gV.StrContainsAtB(vAbfCur.msQWrdMx, i, '3')) {
						lsW = gV.StrReplaceMid(lsW, i, ' ');
					}
				}
			}
			if (gV.StrHasContent(lsPh)) {
				for (int i = 0; i < vAbfCur.msQPhrMx.Length; i++) {
					if (!gV.StrContainsAtB(vAbfCur.msQPhrMx, i, '3')) {
						lsPh = gV.StrReplaceMid(lsPh, i, ' ');
					}
				}
			}
			// When the right or wrong box leads to learned, 'r' or 'w' becomes 'l'. Example: "rw"
			// with a right box leading to learned becomes "lw", which sets both the wrong and the
			// learned jump.
			if (vCurSys.RBoxLeadsToLearned(viIBox)) {
				lsW = gV.SReplace(lsW, 'r', 'l', false);
				lsPh = gV.SReplace(lsPh, 'r', 'l', false);
			}
			if (vCurSys.WBoxLeadsToLearned(viIBox, mTrainOpt.mbMisThrowBack)) {
				lsW = gV.SReplace(lsW, 'w', 'l', false);
				lsPh = gV.SReplace(lsPh, 'w', 'l', false);
			}
			lsFate = lsW + lsPh;
			lTrainingFate.mbJumpWrong = gV.StrContains(lsFate, 'w');
			lTrainingFate.mbJumpRight = gV.StrContains(lsFate, 'r');
			lTrainingFate.mbJumpLearned = gV.StrContains(lsFate, 'l');
			lTrainingFate.msWrdFate = lsW;
			lTrainingFate.msPhrFate = lsPh;
			return lTrainingFate;
		} // procToDoCalcFate
	} // class uTraining
} // namespace
