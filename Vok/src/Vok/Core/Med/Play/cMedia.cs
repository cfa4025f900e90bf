/*
 * Plays and shows the media attached to vocabulary lines, using one shared, lazily created audio
 * queue and a media form for pictures, video, text and phonetic views. The entry points work in
 * three ways: PlayMediaOrInfo hit-tests a click against the visible print items, PlayFirstMx3
 * walks the word and phrase matrices in table order through PlayMxPos, and PlayFile plays one file
 * directly. The item-based paths lead into PlayCall or Play and then TreatType, which resolves
 * each media path through the file's media sources and sends audio to TreatTypeAud and other types
 * to the form. Audio timing (now, delayed or none) comes from per-mode training options before
 * anything is queued. Replay stacks are opened with BeginNewReplayStack before items are queued
 * and closed with FinishReplayStack afterwards, which also reports through an EnableAudio callback
 * whether the replay controls should be enabled.
 */
using System;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.VP;
using Vok.Core.Training;
using Vok.Core.Training.Hapi;
using Vok.Core.Lang;
using Vok.Core;

namespace Vok.Core.Med.Play {

    /// <summary>
    /// Static-only holder: the private constructor blocks instances, and the playback members work
    /// on the static queue fields below.
    /// </summary>
    internal class cMedia
    {

        /// <summary>
        /// Selects what PlayMediaOrInfo hit-tests: media and info symbols, or text items that carry
        /// media.
        /// </summary>
        internal enum nCheckFor {
            Symbol = 34,
            Text = 12,
        }
        /// <summary>
        /// Outcome of PlayMediaOrInfo; AudioAll is returned instead of playing when the caller
        /// allows it and the hit item carries audio, so the caller decides what to play.
        /// </summary>
        internal enum nResult {
            None,
            MediaPlayed,
            SymbolInf,
            SymbolPhr,
            AudioAll,
        }
        /// <summary>
        /// How TreatTypeAud queues audio: None skips it yet reports success, Delayed adds the
        /// configured delay when the queue is idle, and Now adds a delay only for user clicks.
        /// </summary>
        internal enum nPlayTimeAudio {
            None,
            Now,
            Delayed
        }
        /// <summary>
        /// Timing for pictures, video and text; OnMouseClick together with option value 2 for that
        /// type makes TreatType resolve the file but show nothing.
        /// </summary>
        internal enum nPlayTimeOther {
            None,
            Now,
            OnMouseClick,
        }


        /// <summary>
        /// When true, PlayFirstMx3 stops after the first queued item whenever both matrix levels
        /// are enabled; while it is false only gV.Confirm(false) can end the walk early.
        /// </summary>
        const bool mbPLAY_FIRST_MX3_ONLY       = false;

        /// <summary>
        /// Pauses PlayFirstMx3 inserts between queued items; the type of the item being added picks
        /// the value, so the first phrase after words gets the phrase pause.
        /// </summary>
        const float mfPAUSE_BETWEEN_WRDS_SEC   =  0f;
        const float mfPAUSE_BETWEEN_PHRS_SEC   =  0.2f;

        /// <summary>
        /// Shared by every playback path; created at most once by InitAudioQueue and may stay null
        /// if creation returns null, which is why most callers test it before use.
        /// </summary>
        static cAudioQueue mAudioQueue;
        static bool mbAudioQueueInitialized = false;

        /// <summary>
        /// Invoked by FinishReplayStack with a control range and whether its replay control should
        /// be enabled; the train options are passed through unchanged.
        /// </summary>
        public delegate void EnableAudio(cControlBlock.nRange veRange, bool vbEnabled, cTrainOpt vTrainOpt);


        private cMedia() {
        }

        /// <summary>
        /// Plays one file immediately, with start and stop both at -1, through PlayFile.
        /// </summary>
        internal static bool PlayOrShowAud(string vsPth, bool vbWait, cUI vUI, cTrainOpt vTrainOpt) {
            return PlayFile(vsPth, vbWait, vUI, vTrainOpt, -1, -1);
        }

        /// <summary>
        /// Interrupts whatever is queued, then queues the file with zero delay; returns true only
        /// when the file exists and AddFile did not throw. Start and stop positions go to the queue
        /// unchanged. Exceptions are reported at medium error level and give false.
        /// </summary>
        internal static bool PlayFile(string vsPth, bool vbWait, cUI vUI, cTrainOpt vTrainOpt, 
                                      int viStartPos_ms = -1, int viStopPos_ms = -1) {
            InitAudioQueue();
            if (mAudioQueue == null) {
                return false;
            }

            bool bResult = false;
            try {
                if (gIO.FileExists(vsPth)) {
                    mAudioQueue.Clear(true);
                    mAudioQueue.AddFile(vsPth, true, 0F, vTrainOpt.mbUseDirectXForWav, vUI, "", viStartPos_ms, viStopPos_ms);
                    bResult = true;
                }
            }
            catch (System.Exception ex) {
                gM.ErrorMsg(gM.nErrorLevel.Medium, ex, vsPth, vUI.Res(4940, "Fehler{{error}} beim Abspielen der Datei"));
            }
            
            return bResult;
        }

        /// <summary>
        /// Hit-tests the point (viXp, viYp) against the visible print items of vVP in list order
        /// and acts on the first one that qualifies for veCheckFor. Symbol mode plays a media
        /// symbol's media, updates the info matrix for an info symbol, or reports a phrase symbol;
        /// Text mode plays the media attached to a text item. Items that don't qualify are skipped
        /// and the search continues; if none qualifies the result stays None.
        /// </summary>
        internal static nResult PlayMediaOrInfo(cSession vSession, cAct vAct, cVF vVF, cVP vVP, int viILang, 
                                                int viXp, int viYp, bool vbButton, bool vbMayReturnAudioAll, nCheckFor veCheckFor, 
                                                cMediaForm vIMediaForm, cUnitOpt vUnitOpt, cHalf.nControls veReplayStack = cHalf.nControls.None, 
                                                EnableAudio vdelEnableAudio = null) {
            nResult eRet = nResult.None;

            foreach (cPrin oPrin in vVP.mPrins) {
                if (!oPrin.mbVisible) {
                    continue;
                }
                if (!oPrin.Contains(viXp, viYp)) {
                    continue;
                }

                if (veCheckFor == nCheckFor.Symbol) {
                    switch (oPrin.meCont) {

                    case cVP.nCont.SymbolMed:
                        // An audio symbol returns AudioAll before anything is stopped, so current
                        // playback is untouched when the caller takes over.
                        if (vbMayReturnAudioAll && oPrin.meMedTypeView == gM.nMTView.Aud) {
                            return nResult.AudioAll;
                        }
                        
                        // Stopping first makes the click replace what is playing; the symbol's
                        // view type restricts Play to that one type, and vbButton becomes
                        // form-usage 1 (force the media form) or 0.
                        StopAudio();
                        cMediaForm.StopVideo();

                        Play(vSession, vAct, vVF,vVP, viILang, oPrin.meMedTypeView, oPrin.CorrespondingVMeds,
                            vbButton ? 1 : 0, nPlayTimeAudio.Now, nPlayTimeOther.Now, vIMediaForm, true, vUnitOpt,
                            veReplayStack, vdelEnableAudio);
                        return nResult.MediaPlayed;

                    case cVP.nCont.SymbolInf: {
                        // The info matrix belongs to the gap when the item has one, otherwise to
                        // the line.
                        cVLin oVLin = oPrin.mVLin;
                        if (oVLin == null) {
                            continue;
                        }
                        cVAdds oVAdds = null;
                        if (oPrin.mVGap == null) {
                            oVAdds = oVLin.mVAdds;
                        }
                        else {
                            // A gap that is not found in its line ends the whole hit test with
                            // None instead of trying further items.
                            if (oVLin.IndexOfGap(oPrin.mVGap) < 0) {
                                return nResult.None;
                            }
                            oVAdds = oPrin.mVGap.mVAdds;
                        }
                        // A missing element or an index past the end of msInfoMx skips this item;
                        // otherwise gV.StrReplaceMid is given the element's index and '3', and its
                        // result is stored back into the matrix.
                        if (oPrin.mVAddElem == null || oPrin.mVAddElem.IndexInType >= oVAdds.msInfoMx.Length) {
                            continue;
                        }
                        oVAdds.msInfoMx = gV.StrReplaceMid(oVAdds.msInfoMx, oPrin.mVAddElem.IndexInType, '3');
                        return nResult.SymbolInf;
                    } // case SymbolInf


                    // Phrase symbols are only reported; nothing is played here.
                    case cVP.nCont.SymbolPhr:
                        return nResult.SymbolPhr;


                    } // switch nCont
                }

                else if (veCheckFor == nCheckFor.Text && oPrin.IsTextOrTextSep) {

                    // In units with mbHasCont1, a text item belonging to an unsolved fill-in is
                    // skipped; solved fill-ins and units without that option go on to play.
                    if (oPrin.miFillIn >= 0 && vVP.FillIns != null) {
                        cFillIn oFillIn = vVP.FillIns.FillIn(oPrin.miFillIn);
                        if (vUnitOpt != null && vUnitOpt.mbHasCont1 && oFillIn != null && !oFillIn.mbSolved) {
                            continue;
                        }
                    }
                    
                    cVMeds oVMeds = oPrin.CorrespondingVMeds;
                    if (oVMeds != null) {
                        // AudioAll again wins over playing. Otherwise the result is MediaPlayed
                        // only when there is media besides phonetics, and it does not depend on
                        // what Play returns.
                        if (vbMayReturnAudioAll && oVMeds.HasAud) {
                            return nResult.AudioAll;
                        }
                        if (oVMeds.HasAnythingButPho) {
                            eRet = nResult.MediaPlayed; // by default
                        }
                        
                        StopAudio();
                        cMediaForm.StopVideo();

                        // Unknown as view type makes Play take audio first and then one visual
                        // type.
                        Play(vSession, vAct, vVF,vVP, viILang, gM.nMTView.Unknown, oVMeds, vbButton ? 1 : 0, nPlayTimeAudio.Now, 
                             nPlayTimeOther.Now, vIMediaForm, true, vUnitOpt, veReplayStack, vdelEnableAudio);
                        return eRet;
                    }
                } // if Text

            } // foreach
            return eRet;
        }

        /// <summary>
        /// Checks whether matrix audio exists by running PlayFirstMx3 in test mode: nothing is
        /// stopped, no replay stack is opened, and PlayMxPos only looks files up in the media
        /// sources instead of queuing them.
        /// </summary>
        internal static bool HasFirstMx3Audio(cSession vSession, cAct vAct, cVF vVF, cVP vVP, int viILang, gM.nCT veCT, 
                                              string vsWrdMx, string vsPhrMx, gM.nAbfCont veCont, cUnitOpt vUnitOpt = null) {
            return PlayFirstMx3(vSession, vAct, vVF, vVP, viILang, veCT, vsWrdMx, vsPhrMx, false, false, false, veCont,
                false, vUnitOpt, null, cHalf.nControls.None, null, gV.nTriState.UseDefault, true);
        }

        /// <summary>
        /// Queues the media of words, then phrases, whose matrix character is '2' or '3' (as
        /// enabled for the content), in the vertical order of their table cells, with short pauses
        /// between items. If nothing was queued and phrases are allowed, it falls back to all word
        /// and phrase media. Returns true when any PlayMxPos call succeeded. With veReplayStack
        /// set, the items are wrapped in a replay stack and vdelEnableAudio must be supplied.
        /// </summary>
        internal static bool PlayFirstMx3(cSession vSession, cAct vAct, cVF vVF, cVP vVP, int viILang, gM.nCT veCT, 
                                          string vsWrdMx, string vsPhrMx, bool vbClickedByUser, bool vbMedSymbolClicked, 
                                          bool vbMaySuppressAudio, gM.nAbfCont veCont, bool vbStopAudioAndVideoFirst, 
                                          cUnitOpt vUnitOpt, cMediaForm vMediaForm = null,
                                          cHalf.nControls veReplayStack = cHalf.nControls.None, 
                                          EnableAudio vdelEnableAudio = null, gV.nTriState vtriOverridePlayMx2 = gV.nTriState.UseDefault, 
                                          bool vbTestAudOnly = false, cSpeech vSpeech = null) {

            // The queue is needed for the pauses added below, so the method gives up without it.
            InitAudioQueue();
            if (mAudioQueue == null) {
                return false;
            }

            // Opened before any item is queued so every item below lands in this stack; the
            // matching FinishReplayStack runs at the end.
            if (veReplayStack != cHalf.nControls.None) {
                gM.AssertTrue(vdelEnableAudio != null);
                BeginNewReplayStack(veReplayStack);
            }

            // Pads both matrices to the entry's word and phrase counts so each line has a
            // character; see CompleteMatrix.
            if (vVP.VEntry != null) {
                vsWrdMx = CompleteMatrix(vsWrdMx, vVP.VEntry.WrdNumMax);
                vsPhrMx = CompleteMatrix(vsPhrMx, vVP.VEntry.PhrNumMax);
            }


            bool     bHasMx2Matrix = false;
            bool     bHasMx3Matrix = false;
            bool     bPlayPhr      = false;
            bool     bCase1;
            bool     bCase2;

            // Translation content uses '3' entries, '2' entries if mbPlayMx2Too is set, and
            // phrases; answer (AN) content uses only '2' word entries; any other content uses '3'
            // entries for words and phrases.
            if (veCont == gM.nAbfCont.Translation) {
                bHasMx2Matrix = vSession.mTrainOpt.mbPlayMx2Too;
                bHasMx3Matrix = true;
                bPlayPhr      = true;
            }
            else if (veCT == gM.nCT.AN) {
                bHasMx2Matrix = true;
            }
            else {
                bHasMx3Matrix = true;
                bPlayPhr      = true;
            }

            // The tri-state lets callers force '2' entries on or off whatever the content rule
            // chose.
            switch (vtriOverridePlayMx2) {
            case gV.nTriState.True:
                bHasMx2Matrix = true;
                break;
            case gV.nTriState.False:
                bHasMx2Matrix = false;
                break;
            case gV.nTriState.UseDefault:
                break;
            }

            // Test mode never interrupts playback.
            if (vbStopAudioAndVideoFirst && !vbTestAudOnly) {
                StopAudio();
                cMediaForm.StopVideo();
            }


            // Index 0 is a placeholder and indices 1..Length stand for matrix positions; each
            // starts without a table cell.
            cFillInTablePos[] oFillInWrd = new cFillInTablePos[vsWrdMx.Length + 1];
            cFillInTablePos[] oFillInPhr = new cFillInTablePos[vsPhrMx.Length + 1];
            int iElem = 0;

            {
                oFillInWrd[0] = new cFillInTablePos(0, null);
                for (iElem = 1; iElem <= vsWrdMx.Length; iElem++) {
                    oFillInWrd[iElem] = new cFillInTablePos(iElem, null);
                }
                oFillInPhr[0] = new cFillInTablePos(0, null);
                for (iElem = 1; iElem <= vsPhrMx.Length; iElem++) {
                    oFillInPhr[iElem] = new cFillInTablePos(iElem, null);
                }


                // we can be sure that all cFillIns are part of a touple so if the first unit
                // is in a lesson with vertically oriented tables we needn't collect all 
                // units of a touple first
                //
                // in contrary there could be a mix of vertically and horizontally
                // oriented touples in one lesson so we have to find the cells in a more
                // sophisticated fashion

                if (vVF.mbTableOrientationVertical) {
                    // Only for vertical tables: for each word or phrase number, the first
                    // non-separator print item inside a table is attached, so the walk below
                    // follows the cells' vertical positions. Numbers beyond the matrix length are
                    // ignored.
                    for (int iPrePrin = 1; iPrePrin <= vVP.miNPrePrin; iPrePrin++) {
                        cPrePrin oPrePrin = vVP.mPrePrin[iPrePrin];
                        cVLin oVLin = oPrePrin.mVLin;
                        if (oPrePrin.meCont != cVP.nCont.TextSep && oPrePrin.mjTable >= 0 && oVLin != null) {
                            if (oVLin.IsWrd ) {
                                if (oVLin.Num <= vsWrdMx.Length && oFillInWrd[oVLin.Num].NoTable) {
                                    oFillInWrd[oVLin.Num] = new cFillInTablePos(oVLin.Num, oPrePrin);
                                }
                            }
                            else {
                                if (oVLin.Num <= vsPhrMx.Length && oFillInPhr[oVLin.Num].NoTable) {
                                    oFillInPhr[oVLin.Num] = new cFillInTablePos(oVLin.Num, oPrePrin);
                                }
                            }
                        }
                    }
                }
            }

            bool bRetVal = false;

            bool bPhrBegun = false;
            // Pass 1 handles words and pass 2 phrases; pass 2 is left out when phrases are
            // disabled, and an empty matrix skips its pass.
            for (int iWrdPhr = 1; iWrdPhr <= 2; iWrdPhr++) {
                bCase1 = iWrdPhr == 1;
                bCase2 = !bCase1;

                string sCompleteMatrix  = null;
                cFillInTablePos[] oFillInTablePos = null;

                if (bCase1) {
                    sCompleteMatrix  = vsWrdMx;
                    oFillInTablePos = oFillInWrd;
                }
                else {
                    if (!bPlayPhr) {
                        break;
                    }
                    sCompleteMatrix  = vsPhrMx;
                    oFillInTablePos = oFillInPhr;
                }
                if (string.IsNullOrEmpty(sCompleteMatrix) || oFillInTablePos == null) {
                    continue;
                }

                cFillInTablePos oPrevFillInTablePos = null;
                bool bStopped = false;

                // The first round picks the position that no other precedes vertically; each later
                // round picks the earliest of those the previous pick precedes, and the walk ends
                // when none remains. Example: if C precedes A and A precedes B, the order is C, A,
                // B. A position whose character is not enabled is passed over but still advances
                // the walk.
                for (;;) {
                    if (oPrevFillInTablePos == null) {
                        cFillInTablePos oMinFillInTablePos = null;
                        for (int i = 0; i < sCompleteMatrix.Length; i++) {
                            cFillInTablePos oFillInTablePos0 = oFillInTablePos[i + 1];
                            if (oMinFillInTablePos == null) {
                                oMinFillInTablePos = oFillInTablePos0;
                            }
                            else if (oFillInTablePos0.PrecedesVertically(oMinFillInTablePos) == gV.nTriState.True) {
                                oMinFillInTablePos = oFillInTablePos0;
                            }
                        }

                        oPrevFillInTablePos = oMinFillInTablePos;
                    }
                    else {
                        cFillInTablePos oMinFillInTablePos = null;
                        for (int i = 0; i < sCompleteMatrix.Length; i++) {
                            cFillInTablePos oFillInTablePos0 = oFillInTablePos[i + 1];
                            if (oPrevFillInTablePos.PrecedesVertically(oFillInTablePos0) == gV.nTriState.True) {
                                if (oMinFillInTablePos == null) {
                                    oMinFillInTablePos = oFillInTablePos0;
                                }
                                else if (oFillInTablePos0.PrecedesVertically(oMinFillInTablePos) == gV.nTriState.True) {
                                    oMinFillInTablePos = oFillInTablePos0;
                                }
                            }
                        }

                        oPrevFillInTablePos = oMinFillInTablePos;
                    }

                    if (oPrevFillInTablePos == null) {
                        break;
                    }

                    // The picked position's mjIFillIn indexes the matrix string directly.
                    int iFillIn = oPrevFillInTablePos.mjIFillIn;
                                    
                    // '2' needs mx2 enabled and '3' needs mx3 enabled; any other character is
                    // skipped. The continue statements go to the next round of the walk, not the
                    // next pass.
                    switch (sCompleteMatrix[iFillIn]) {
                    case '2':
                        if (!bHasMx2Matrix) {
                            continue;
                        }
                        break;
                    case '3':
                        if (!bHasMx3Matrix) {
                            continue;
                        }
                        break;
                    default:
                        continue;
                    }

                    // No pause before the first item of the whole call, including the first phrase
                    // when no word was queued.
                    if (bPhrBegun) {
                        mAudioQueue.AddPause(bCase1 ? mfPAUSE_BETWEEN_WRDS_SEC : mfPAUSE_BETWEEN_PHRS_SEC);
                    }
                    bPhrBegun = true;

                    // The position is passed as both range ends, so PlayMxPos plays only lines
                    // whose Num - 1 equals it; replay stack handling stays in this method.
                    bRetVal |= PlayMxPos(vSession, vAct, vVF, vVP, viILang, veCT, bCase1, bCase2, iFillIn, iFillIn, vbClickedByUser,
                                            vbMedSymbolClicked, vbMaySuppressAudio, false, vUnitOpt, vMediaForm, cHalf.nControls.None, null,
                                            vbTestAudOnly, vSpeech);

                    // With the constant false, only gV.Confirm(false) can end both passes early.
                    if (
                      (mbPLAY_FIRST_MX3_ONLY && (bHasMx2Matrix & bHasMx3Matrix) )
                      || gV.Confirm(false)) {
                        bStopped = true;
                        break;
                    }
                } // for 1
                if (bStopped) {
                    break;
                }
            } // for 2

            // Fallback when no matrix entry qualified: with both word and phrase flags PlayMxPos
            // ignores the -1 range and plays every line with media.
            if (!bPhrBegun & bPlayPhr) {
                bRetVal |= PlayMxPos(vSession, vAct, vVF, vVP, viILang, veCT, true, true, -1, -1, vbClickedByUser, vbMedSymbolClicked,
                                    vbMaySuppressAudio, false, vUnitOpt, vMediaForm, cHalf.nControls.None, null, vbTestAudOnly, vSpeech);
            }

            // Closes the stack opened at the start and updates the replay controls.
            if (veReplayStack != cHalf.nControls.None) {
                FinishReplayStack(veReplayStack, vdelEnableAudio, vUnitOpt, vSession.mTrainOpt, vVP);
            }

            return bRetVal;
        }
            
        /// <summary>
        /// Walks the pre-print items in order and plays the media of each word or phrase line
        /// selected by the flags and, unless both flags are set, whose Num - 1 lies in
        /// vkMxMin..vkMxMax. Each line is handled at most once even when several items show it. In
        /// test mode it only checks whether the first audio element can be found in the sources of
        /// language viILang. Returns true if any line succeeded.
        /// </summary>
        internal static bool PlayMxPos(cSession vSession, cAct vAct, cVF vVF, cVP vVP, int viILang, gM.nCT veCT, bool vbPlayWrd, bool vbPlayPhr, int vkMxMin, int vkMxMax,
                                       bool vbClickedByUser, bool vbMedSymbolClicked, bool vbMaySuppressAudio, bool vbStopAudioAndVideoFirst, 
                                       cUnitOpt vUnitOpt, cMediaForm vMediaForm = null, cHalf.nControls veReplayStack = cHalf.nControls.None, 
                                       EnableAudio vdelEnableAudio = null, bool vbTestAudOnly = false, cSpeech vSpeech = null) {

            if (vbStopAudioAndVideoFirst && !vbTestAudOnly) {
                StopAudio();
                cMediaForm.StopVideo();
            }

            if (veReplayStack != cHalf.nControls.None) {
                BeginNewReplayStack(veReplayStack);
            }

            bool bRetVal = false;

            // avoid double calls

            bool[] bVLinHandled = new bool[vVP.VEntry.LinCount];

            // The handled flags are indexed by IndexInEntry, so vVP.VEntry must be set; a line is
            // marked only after passing every filter, so an item skipped for lacking media does
            // not block another item of the same line.
            for (int iPrePrin = 1; iPrePrin <= vVP.miNPrePrin; iPrePrin++) {
                cPrePrin oPrePrin = vVP.mPrePrin[iPrePrin];
                cVLin oVLin = oPrePrin.mVLin;
                if (oVLin == null) {
                    continue;
                }

                if (!(vbPlayWrd && oVLin.IsWrd || vbPlayPhr && oVLin.IsPhr)) {
                    continue;
                }
                if (bVLinHandled[oVLin.IndexInEntry]) {
                    continue;
                }

                int kMx = oVLin.Num - 1;
                // Example: vkMxMin = vkMxMax = 2 selects only lines with Num 3; with both flags
                // true any range, even -1..-1, is ignored.
                if (!(vbPlayWrd & vbPlayPhr || kMx >= vkMxMin && kMx <= vkMxMax)) {
                    continue;
                }
                cVMeds oVMeds = oPrePrin.VMeds;
                // Lines whose media are only phonetics are skipped.
                if (oVMeds == null || !oVMeds.HasAnythingButPho) {
                    continue;
                }

                if (!vbTestAudOnly) {
                    bRetVal |= PlayCall(vSession, vAct, vVF, vVP, viILang, veCT, gM.nMTView.Unknown, oVMeds, vbClickedByUser,
                            vbMedSymbolClicked, vbMaySuppressAudio, vUnitOpt, vMediaForm, cHalf.nControls.None, null, vSpeech);
                }
                else if (oVMeds.HasAud) {
                    // Test mode result: whether the first audio element's name is known to the
                    // audio sources; with a speech object the resolved PCM file is added to it
                    // too.
                    gM.nMT eMT = gM.nMT.Aud;
                    string sMedFile = oVMeds.Type(eMT).FirstElem.msText;
                    bRetVal |= vVF.mMediaSources[viILang].SourcesOfType(eMT).HasFileOrString(sMedFile, false);
                    if (bRetVal && vSpeech != null) {
                        gM.UnexpectedCase("");
                        string sFile = vVF.mMediaSources[viILang].SourcesOfType(eMT).GetFile(sMedFile, vSession.mUser.TempDiry, cMediaTypeSources.nAudioFormat.MustBePCM, vSession.mUser, vSession.mTrainOpt, cMediaTypeSources.nAllowSources.All);
                        if (gV.StrHasContent(sFile)) {
                            vSpeech.Add(sFile, sMedFile, oVMeds, viILang, vSession.mUI);
                        }

                    }
                }
                bVLinHandled[oVLin.IndexInEntry] = true;

            }
            if (veReplayStack != cHalf.nControls.None) {
                FinishReplayStack(veReplayStack, vdelEnableAudio, vUnitOpt, vSession.mTrainOpt, vVP);
            }
            return bRetVal;
        }

        /// <summary>
        /// Works out whether and when audio may play for the current training type and options,
        /// then hands the media to Play. Visual media always get OnMouseClick timing here, and the
        /// form-usage value is 1 without a media form and 2 with one.
        /// </summary>
        internal static bool PlayCall(cSession vSession, cAct vAct, cVF vVF, cVP vVP, int viILang, gM.nCT veCT, 
                                      gM.nMTView veMedTypeView, cVMeds vVMeds, bool vbClickedByUser, bool vbMedSymbolClicked, 
                                      bool vbMaySuppressAudio,  cUnitOpt vUnitOpt, cMediaForm vMediaForm,
                                      cHalf.nControls veReplayStack = cHalf.nControls.None, EnableAudio vdelEnableAudio = null,
                                      cSpeech vSpeech = null) {
            
            if (veReplayStack != cHalf.nControls.None) {
                BeginNewReplayStack(veReplayStack);
            }

            // Without unit options the mode stays Train; MChoice, Search and Cross split into
            // answer and question modes by veCT.
            gM.nAudioPlayMode eAudioPlayMode = gM.nAudioPlayMode.Train;
            if (vUnitOpt != null) {
                switch (vUnitOpt.meTrainType) {

                case gM.nTT.View:
                    eAudioPlayMode = gM.nAudioPlayMode.View;
                    break;
                case gM.nTT.Super:
                    eAudioPlayMode = gM.nAudioPlayMode.Super;
                    break;
                case gM.nTT.Train:
                    eAudioPlayMode = gM.nAudioPlayMode.Train;
                    break;
                case gM.nTT.Connect:
                    eAudioPlayMode = gM.nAudioPlayMode.Connect;
                    break;

                case gM.nTT.Dictation:
                    eAudioPlayMode = gM.nAudioPlayMode.Dictation;
                    break;
                case gM.nTT.MChoice:
                    eAudioPlayMode = veCT == gM.nCT.AN ? gM.nAudioPlayMode.MChoiceAn : gM.nAudioPlayMode.MChoiceQu;
                    break;

                case gM.nTT.Memo:
                    eAudioPlayMode = gM.nAudioPlayMode.Memo;
                    break;
                case gM.nTT.Search:
                    eAudioPlayMode = veCT == gM.nCT.AN ? gM.nAudioPlayMode.SearchAn : gM.nAudioPlayMode.SearchQu;
                    break;
                case gM.nTT.Cross:
                    eAudioPlayMode = veCT == gM.nCT.AN ? gM.nAudioPlayMode.CrossAn : gM.nAudioPlayMode.CrossQu;
                    break;
                case gM.nTT.Speak:
                    eAudioPlayMode = gM.nAudioPlayMode.Speak;
                    break;
                default:
                    eAudioPlayMode = gM.nAudioPlayMode.Train;
                    break;
                }
            }
            // The per-mode option value sets the timing: 0 means no audio unless a media symbol
            // was clicked. In View, 1 or 3 plays now and other values delay; in Super, Train,
            // MChoiceQu, Memo and Speak only 1 plays now; the remaining modes always play now.
            // Example: View with value 2 gives Delayed, and value 0 with a symbol click also gives
            // Delayed.
            short hAudioPlayMode = vSession.mTrainOpt.mhAudioPlayMode[(int)eAudioPlayMode];

            nPlayTimeAudio ePlayTimeAudio = nPlayTimeAudio.None;
            if (hAudioPlayMode == 0 && !vbMedSymbolClicked) {
                ePlayTimeAudio = nPlayTimeAudio.None;
            }
            else {
                switch (eAudioPlayMode) {
                case gM.nAudioPlayMode.View:
                    if (hAudioPlayMode == 1 || hAudioPlayMode == 3) {
                        ePlayTimeAudio = nPlayTimeAudio.Now;
                    }
                    else {
                        ePlayTimeAudio = nPlayTimeAudio.Delayed;
                    }
                    break;
                case gM.nAudioPlayMode.Super:
                case gM.nAudioPlayMode.Train:
                case gM.nAudioPlayMode.MChoiceQu:
                case gM.nAudioPlayMode.Memo:
                case gM.nAudioPlayMode.Speak:
                    if (hAudioPlayMode == 1) {
                        ePlayTimeAudio = nPlayTimeAudio.Now;
                    }
                    else {
                        ePlayTimeAudio = nPlayTimeAudio.Delayed;
                    }
                    break;
                case gM.nAudioPlayMode.Connect:
                case gM.nAudioPlayMode.Dictation:
                case gM.nAudioPlayMode.MChoiceAn:
                default:
                    ePlayTimeAudio = nPlayTimeAudio.Now;
                    break;
                }
            }
            // Builds a NUL-delimited list so that only whole captions match: " en; De" is trimmed,
            // upper-cased, stripped of quotes, has commas and semicolons turned into NUL and
            // spaces beside NUL removed, ending as "\0EN\0DE\0". A match with this language's
            // caption sets audio timing to None, and Play is still called.
            if (vbMaySuppressAudio && gV.StrHasContent(vSession.mTrainOpt.msSuppressAudioLang)) {
                char ch0 = (char)0;
                string sSuppressAudioLang = ch0 + vSession.mTrainOpt.msSuppressAudioLang.Trim().ToUpper() + ch0;
                sSuppressAudioLang = gV.SReplace(sSuppressAudioLang, "\"", "");
                sSuppressAudioLang = gV.SReplace(sSuppressAudioLang, ',', ch0);
                sSuppressAudioLang = gV.SReplace(sSuppressAudioLang, ';', ch0);
                while (sSuppressAudioLang.Contains(ch0.ToString() + " ")) {
                    sSuppressAudioLang = gV.SReplace(sSuppressAudioLang, ch0.ToString() + " ", ch0.ToString());
                }
                while (sSuppressAudioLang.Contains(" " + ch0.ToString())) {
                    sSuppressAudioLang = gV.SReplace(sSuppressAudioLang, " " + ch0.ToString(), ch0.ToString());
                }
                if (sSuppressAudioLang.Contains(ch0 + vVF.Lang(viILang).Caption.ToUpper() + ch0)) {
                    ePlayTimeAudio = nPlayTimeAudio.None;
                }
            }

            // Value 1 forces the media form; value 2 lets the per-type play-mode option decide in
            // TreatType.
            short hUseFrmMedShow = (short)(vMediaForm == null ? 1 : 2);

            // The replay stack is not passed down; it is opened and closed around this call
            // instead.
            bool bRetVal = Play(vSession, vAct,vVF,vVP, viILang, veMedTypeView, vVMeds, hUseFrmMedShow, ePlayTimeAudio,
                nPlayTimeOther.OnMouseClick, vMediaForm, vbClickedByUser, vUnitOpt, cHalf.nControls.None, null, vSpeech);

            if (veReplayStack != cHalf.nControls.None) {
                FinishReplayStack(veReplayStack, vdelEnableAudio, vUnitOpt, vSession.mTrainOpt, vVP);
            }
            return bRetVal;
        }

        /// <summary>
        /// Plays one media set. A known view type plays only that type, and only if the set has an
        /// element of it. Otherwise audio comes first, then at most one of picture (unless pictures
        /// are embedded in the print view), text or video, in that order of preference. The result
        /// is the audio outcome when audio exists, else the visual one.
        /// </summary>
        internal static bool Play(cSession vSession, cAct vAct, cVF vVF,cVP vVP, int viILang, gM.nMTView veMedTypeView, cVMeds vVMeds, 
            int viUseFrmMedShow, nPlayTimeAudio vePlayTimeAudio, nPlayTimeOther vePlayTimeOther, cMediaForm vIMediaForm, bool vbClickedByUser, cUnitOpt vUnitOpt,
            cHalf.nControls veReplayStack = cHalf.nControls.None, EnableAudio vdelEnableAudio = null, cSpeech vSpeech = null) {

            if (vVMeds == null) {
                return false;
            }

            // how it is called when media symbol is clicked:
            if (veMedTypeView != gM.nMTView.Unknown) {
                // Symbol-click path: a missing element of the requested type gives false without
                // calling TreatType, and the replay stack is not used here.
                return vVMeds.Type(gM.MedTypeOfMedTypeView(veMedTypeView)).HasElem && TreatType(vSession, vAct, vVF, vVP,
                                                                                                 viILang, veMedTypeView,
                                                                                                 vVMeds, viUseFrmMedShow,
                                                                                                 vePlayTimeAudio,
                                                                                                 vePlayTimeOther, vIMediaForm,
                                                                                                 vbClickedByUser, vUnitOpt, vSpeech);
            }

            //  how it is called when a gap is clicked

            // play audio first
            bool bRetVal = false;

            // The replay stack is opened and closed around the audio call alone.
            if (vVMeds.HasAud) {
                if (veReplayStack != cHalf.nControls.None) {
                    BeginNewReplayStack(veReplayStack);
                }
                bRetVal = TreatType(vSession, vAct, vVF, vVP, viILang, gM.nMTView.Aud, vVMeds, viUseFrmMedShow, vePlayTimeAudio,
                    vePlayTimeOther, vIMediaForm, vbClickedByUser, vUnitOpt, vSpeech);
                if (veReplayStack != cHalf.nControls.None) {
                    FinishReplayStack(veReplayStack, vdelEnableAudio, vUnitOpt, vSession.mTrainOpt, vVP);
                }
            }

            // then other media

            bool bRetVal2 = false;

            // A picture embedded in the print view is not shown again, so text or video may be
            // shown in its place.
            if (vVMeds.HasPic && !vVP.PicStyleEmbedded) {
                bRetVal2 = TreatType(vSession, vAct, vVF, vVP, viILang, gM.nMTView.Pic, vVMeds, viUseFrmMedShow, vePlayTimeAudio,
                                     vePlayTimeOther, vIMediaForm, vbClickedByUser, vUnitOpt, vSpeech);
            }
            else if (vVMeds.HasTxt) {
                bRetVal2 = TreatType(vSession, vAct, vVF, vVP, viILang, gM.nMTView.Txt, vVMeds, viUseFrmMedShow, vePlayTimeAudio,
                                     vePlayTimeOther, vIMediaForm, vbClickedByUser, vUnitOpt, vSpeech);
            }
            else if (vVMeds.HasVid) {
                bRetVal2 = TreatType(vSession, vAct, vVF, vVP, viILang, gM.nMTView.Vid, vVMeds, viUseFrmMedShow, vePlayTimeAudio,
                                     vePlayTimeOther, vIMediaForm, vbClickedByUser, vUnitOpt, vSpeech);
            }

            if (vVMeds.HasAud) {
                return bRetVal;
            }
            return bRetVal2;
        }


        /// <summary>
        /// Resolves the file for one view type, decides whether it is shown at all, and dispatches
        /// to the audio queue, the media form or the phonetic view. A missing file can bring up the
        /// not-found dialog once and is then looked up again. Returns true when the media was
        /// queued or shown, or when settings say not to play it but the file exists.
        /// </summary>
        static bool TreatType(cSession vSession, cAct vAct, cVF vVF,cVP vVP, int viILang, gM.nMTView veMedTypeView, cVMeds vVMeds, 
            int viUseFrmMedShow, nPlayTimeAudio vePlayTimeAudio, nPlayTimeOther vePlayTimeOther, cMediaForm vIMediaForm, 
            bool vbClickedByUser, cUnitOpt vUnitOpt, cSpeech vSpeech) {
            
            string sNotFoundInfo = "";

            // These two stay false and are passed to the form's video and text handlers.
            bool bMaximized = false;
            bool bWindowStyleFixedToolWindow = false;
            bool bShow = false;
            switch (veMedTypeView) {
            case gM.nMTView.Pic:
            case gM.nMTView.Vid:
            case gM.nMTView.Txt:
                // Form-usage 0 doesn't force the form, 1 forces it, and 2 follows the option for
                // this type (1 means show). Without a form from the caller, the session's shared
                // media form is used and always shown.
                switch (viUseFrmMedShow) {
                case 0:
                    bShow = false;
                    break;
                case 1:
                    bShow = true;
                    break;
                case 2:
                    bShow = vSession.mTrainOpt.mhPlayMode[(int)veMedTypeView] == 1;
                    break;
                }
                if (bShow || vIMediaForm == null) {
                    bShow         = true;
                    vIMediaForm = vSession.Forms.WMedShowMediaForm;
                    vIMediaForm.mwMedShow.SetTitle(vSession.mUI.Res(4941, "Media-Anzeige"));
                }
                break;
            default:
                break;
            }

            string sMedFile = "";
            // Phonetic views have no file name; the other types use the first element's text.
            if (veMedTypeView != gM.nMTView.PhoHapi && veMedTypeView != gM.nMTView.PhoIpa) {
                sMedFile = vVMeds.Type(gM.MedTypeOfMedTypeView(veMedTypeView)).FirstElem.msText;
            }

            // For one training file identified by name with file version below 30000, the two
            // audio file names below are swapped with each other before lookup.
            if (vVF.msTrainFile == "Eng-Gru-20020202-020202-LKG" && vVF.miFileVersion < 30000) {
                if (sMedFile == $"08{gIO.DirSep}En-0807-01.wav") {
                    sMedFile = $"08{gIO.DirSep}En-0808-01.wav";
                }
                else if (sMedFile == $"08{gIO.DirSep}En-0808-01.wav") {
                    sMedFile = $"08{gIO.DirSep}En-0807-01.wav";
                }
            }


            // bZero false means settings say not to play: audio timing None, or visual timing
            // None, or OnMouseClick with option value 2 for this type. The file is still looked up
            // so the caller learns whether something would have played.
            bool bZero = true;
            switch (veMedTypeView) {
            case gM.nMTView.Aud:
                if (vePlayTimeAudio == nPlayTimeAudio.None) {
                    bZero = false;
                }
                break;

            case gM.nMTView.Pic:
            case gM.nMTView.Vid:
            case gM.nMTView.Txt:
                if (vePlayTimeOther == nPlayTimeOther.None || 
                    (
                      vePlayTimeOther == nPlayTimeOther.OnMouseClick && vSession.mTrainOpt.mhPlayMode[(int)veMedTypeView] == 2
                    )
                ) {
                    bZero = false;
                }
                break;
            }

            cMediaTypeSources.nAudioFormat eAudioFormat = cMediaTypeSources.nAudioFormat.LeaveUnchanged;

            string sPth = "";
            switch (veMedTypeView) {
            case gM.nMTView.Aud:
            case gM.nMTView.Pic:
            case gM.nMTView.Vid:
            case gM.nMTView.Txt:
                // Audio collected for a speech object asks for PCM; everything else follows the
                // options.
                eAudioFormat = cMediaTypeSources.nAudioFormat.UseOptions;
                if (veMedTypeView == gM.nMTView.Aud && vSpeech != null) {
                    eAudioFormat = cMediaTypeSources.nAudioFormat.ShouldBePCM;
                }

                int iHandleMediaNotFoundLoopGuard = 0;
                // At most two lookups: after the first miss the not-found dialog is shown and the
                // lookup repeats once; a second miss returns false.
                while (true) {
                    iHandleMediaNotFoundLoopGuard++;

                    sPth = vVF.mMediaSources[viILang].SourcesOfType(gM.MedTypeOfMedTypeView(veMedTypeView)).GetFile(
                                sMedFile, vSession.mUser.TempDiry, eAudioFormat, vSession.mUser, vSession.mTrainOpt,
                                cMediaTypeSources.nAllowSources.All);

                    if (gV.StrHasContent(sPth)) {
                        // A speech object collects each resolved audio file, and the file is
                        // queued below as well.
                        if (vSpeech != null && veMedTypeView == gM.nMTView.Aud) {
                            vSpeech.Add(sPth, sMedFile, vVMeds, viILang, vSession.mUI);
                        }
                        break; // found
                    }
                    else {

                        // A disabled not-found notification means false without a dialog, except
                        // in Dictation units.
                        if (iHandleMediaNotFoundLoopGuard > 1 ||
                            vSession.mNotify.MedNotFound_mbDisabled && (vUnitOpt == null || vUnitOpt.meTrainType != gM.nTT.Dictation)) {
                            return false;
                        }
                        if (!bZero) {
                            // nothing would be played anyway so this sub can quit before opening the notFound form
                            return false;
                        }
                                    
                        vSession.Forms.ShowWMedNotFound(new uMedNotFound.cShowArgs(vAct, viILang, gM.MedTypeOfMedTypeView(veMedTypeView), sNotFoundInfo, sMedFile));

                    } // else branch of if HasValue(pth)
                } // while
                break;
            default:
                break;
            }

            if (!bZero) {
                // zero is specified in the settings; we won't play the video, pic ... but inform the caller
                // that something would have been played
                return true;
            }

            switch (veMedTypeView) {

            case gM.nMTView.Aud: {
                // Under gV.Confirm(false), the language index and file name go to the status
                // display and onto the clipboard prefixed with "; ".
                if (gV.Confirm(false)) {
                    string sInfo = gV.DataStr(viILang) + ":" + sMedFile;
                    vSession.mdelFrameShowStatus_DEV(sInfo, false);
                    gM.OS.ClipboardClear();
                    gM.OS.ClipboardSetText("; " + sInfo);
                }

                    
                cGrammarInfoResults oGrammarInfoResults = null;
                // Grammar audio is compiled only when access, the option, a parent line and the
                // session's grammar infos are all present; 3 - viILang maps language index 1 to 2
                // and 2 to 1. The result is queued around the main file in TreatTypeAud.
                if (gM.mAccess.GrammarInfos && vSession.mTrainOpt.mbPlayGrammarInfos && vVMeds != null && vVMeds.ParentLin != null &&
                    vSession.mGrammarInfos != null) {
                        
                    cIsoLang oIsoLang = null;
                    if (vVF.TargetGroup != null) {
                        oIsoLang = vVF.TargetGroup.IsoLang;
                    }
                    oGrammarInfoResults = vSession.mGrammarInfos.CompileAudio(vVMeds.ParentLin, vVF.StysCommon, vVF.Lang(viILang).IsoLang, vVF.Lang(3 - viILang).IsoLang,
                                                                                oIsoLang, eAudioFormat, vSession.mTrainOpt, vSession.mUser, cGrammarInfos.nSpellMode.None);
                }

                return TreatTypeAud(vSession, vAct, sPth, sMedFile, vbClickedByUser, vePlayTimeAudio, vUnitOpt, oGrammarInfoResults);
            }
            // The visual cases rely on vIMediaForm, which the first switch set for these types
            // when it was null.
            case gM.nMTView.Pic:
                return vIMediaForm.TreatTypePic(vSession, sPth, bShow);
            case gM.nMTView.Vid:
                return vIMediaForm.TreatTypeVid(vSession, sPth, bWindowStyleFixedToolWindow, bMaximized, bShow);
            case gM.nMTView.Txt:
                return vIMediaForm.TreatTypeTxt(vSession, sPth, bWindowStyleFixedToolWindow, bMaximized, bShow);

            case gM.nMTView.PhoHapi:
                return TreatTypePho(vSession, vAct, sMedFile, vIMediaForm, vVP, viILang, vVMeds, vUnitOpt);

            case gM.nMTView.PhoIpa:
                return true;

            default:
                gM.UnexpectedCase("");
                break;
            }
            return false;
        }

        /// <summary>
        /// Queues one audio file, with optional grammar audio before it (mList1) and after it
        /// (mList2). When the queue is idle, a pause goes first: the click delay if the user
        /// clicked, else the normal delay for Delayed timing. None returns true without queuing, so
        /// callers count suppressed audio as success. On an exception the whole queue is cleared
        /// and an error is reported.
        /// </summary>
        static bool TreatTypeAud(cSession vSession, cAct vAct, string vsPth, string vsMedFileOrKey, bool vbClickedByUser, nPlayTimeAudio vePlayTimeAudio, 
                                                                      cUnitOpt vUnitOpt, cGrammarInfoResults vGrammarInfoResults) {
            InitAudioQueue();
            if (mAudioQueue == null) {
                return false;
            }
            bool bRetVal = false;

            cTrainOpt oTrainOpt = vSession.mTrainOpt;

            try {
                if (vePlayTimeAudio == nPlayTimeAudio.None) {
                    return true;
                }

                if (mAudioQueue.Done) {
                    if (vbClickedByUser) {
                        mAudioQueue.AddPause(oTrainOpt.mfPlayAudioDelayClick);
                    }
                    else if (vePlayTimeAudio == nPlayTimeAudio.Delayed) {
                        mAudioQueue.AddPause(oTrainOpt.mfPlayAudioDelay);
                    }
                }

                if (vGrammarInfoResults != null) {
                    vGrammarInfoResults.mList1.ToAudioQueue(mAudioQueue, true, oTrainOpt.mfPlayAudioDelayBetween, oTrainOpt.mbUseDirectXForWav, vSession.mUI);
                }
                mAudioQueue.AddFile(vsPth, true, oTrainOpt.mfPlayAudioDelayBetween, oTrainOpt.mbUseDirectXForWav, vSession.mUI, vsMedFileOrKey, -1, -1);
                if (vGrammarInfoResults != null) {
                    vGrammarInfoResults.mList2.ToAudioQueue(mAudioQueue, true, oTrainOpt.mfPlayAudioDelayBetween, oTrainOpt.mbUseDirectXForWav, vSession.mUI);
                }
                bRetVal = true;
            }
            catch (System.Exception ex) {
                mAudioQueue.Clear(true);
                gM.ErrorMsg(vSession, gM.nErrorLevel.Medium, ex, vsPth, 
                    vSession.mUI.Res(4942, "Fehler{{error}} beim Abspielen der Audio-Datei"));
            }
            return bRetVal;
        }

        /// <summary>
        /// Shows the phonetic view of the first phonetic element through the media form when Hapi
        /// is initialized and the unit enables it; if the Hapi wave file exists, the audio queue is
        /// cleared first. Any exception, including one from a null vUnitOpt, is swallowed and gives
        /// false, and a null form is reported as unexpected.
        /// </summary>
        static bool TreatTypePho(cSession vSession, cAct vAct, string vsMedFileOrKey, cMediaForm vIMediaForm, cVP vVP, int viILang, cVMeds vVMeds, cUnitOpt vUnitOpt) {
            bool bRetVal = false;
            if (gV.Confirm(false)) {
                return false;
            }
            try {

                if (!gM.mHapi.IsInitialized || !vUnitOpt.mbHapiUse) {
                    return false;
                }


                if (gIO.FileExists(gM.mHapi.WavPth())) {
                    if (mAudioQueue != null) {
                        mAudioQueue.Clear(true);
                    }
                }

                if (vIMediaForm != null) {
                    cHapiNet oHapiNet = new cHapiNet(false, viILang);
                    if (vVMeds.HasPho) {

                        oHapiNet.Add((cVPhon)vVMeds.TypePho.FirstElem, null);
                    }
                    vIMediaForm.TreatTypePho(oHapiNet);

                    bRetVal = true;
                }
                else {
                    gM.UnexpectedCase("");
                }
            }
            catch {
            }
            return bRetVal;
        }

        /// <summary>
        /// True while the queue exists and is not done; false before first use.
        /// </summary>
        internal static bool AudioPlaying { 
            get {
                return mAudioQueue != null && !mAudioQueue.Done;
            }
        }


        /// <summary>
        /// Creates the queue if needed, then appends a pause followed by a notification callback;
        /// vbContinueAfterNotify is passed to the queue unchanged. Assumes the queue could be
        /// created.
        /// </summary>
        internal static void AddPauseAndNotification(float vfDuration_sec, cAudioQueueTask.DelegateNotify vdelNotify, bool vbContinueAfterNotify = false) {
            InitAudioQueue();
            mAudioQueue.AddPause(vfDuration_sec);
            mAudioQueue.AddNotification(vdelNotify, vbContinueAfterNotify);
        }

        /// <summary>
        /// Items queued after this go into the stack for veControls until FinishReplayStack is
        /// called.
        /// </summary>
        internal static void BeginNewReplayStack(cHalf.nControls veControls) {
            InitAudioQueue();

            mAudioQueue.BeginNewReplayStack(veControls);
        }

        /// <summary>
        /// Closes the current replay stack and reports control states. The first range (Q1 for
        /// Left, A1 for Right) is enabled when the queue has a stack for veStack; for training
        /// types with a second control, the second range (Q2 or A2) is enabled when the stack does
        /// not contain vVP. vUnitOpt must not be null. The queue's own FinishReplayStack runs last,
        /// after both checks.
        /// </summary>
        internal static void FinishReplayStack(cHalf.nControls veStack, EnableAudio vdelEnableAudio, cUnitOpt vUnitOpt, 
                                                         cTrainOpt vTrainOpt, cVP vVP) {
            InitAudioQueue();

            bool bReplay = mAudioQueue.HasReplayStack(veStack);
            
            switch (veStack) {
            case cHalf.nControls.Left:
                if (vdelEnableAudio != null) {
                    vdelEnableAudio(cControlBlock.nRange.Q1, bReplay, vTrainOpt);
                }
                break;
            case cHalf.nControls.Right:
                if (vdelEnableAudio != null) {
                    vdelEnableAudio(cControlBlock.nRange.A1, bReplay, vTrainOpt);
                }
                break;
            default:
                gM.UnexpectedCase("");
                break;
            }

            bool bSecondEligible = false;

            // Super, Train, Dictation, Memo and Speak get the second control on both sides,
            // MChoice only on the left, and View, Connect, Search and Cross on neither.
            switch (vUnitOpt.meTrainType) {
            case gM.nTT.Super:
            case gM.nTT.Train:
            case gM.nTT.Dictation:
            case gM.nTT.Memo:
            case gM.nTT.Speak:
                bSecondEligible = true;
                break;

            case gM.nTT.MChoice:
                bSecondEligible = veStack == cHalf.nControls.Left;
                break;

            case gM.nTT.View:
            case gM.nTT.Connect:
                bSecondEligible = false;
                break;

            case gM.nTT.Search:
            case gM.nTT.Cross:
                bSecondEligible = false;
                break;

            default:
                bSecondEligible = false;
                gM.UnexpectedCase("");
                break;
            }

            if (bSecondEligible) {
                bReplay = !mAudioQueue.ReplayStackContains(veStack, vVP);
            
                switch (veStack) {
                case cHalf.nControls.Left:
                    if (vdelEnableAudio != null) {
                        vdelEnableAudio(cControlBlock.nRange.Q2, bReplay, vTrainOpt);
                    }
                    break;
                case cHalf.nControls.Right:
                    if (vdelEnableAudio != null) {
                        vdelEnableAudio(cControlBlock.nRange.A2, bReplay, vTrainOpt);
                    }
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
                }
            }
            

            mAudioQueue.FinishReplayStack();
        }

        /// <summary>
        /// The replay helpers do nothing before the queue exists, and ReplayStackContains then
        /// gives false.
        /// </summary>
        internal static void ReplayFromStack(cHalf.nControls veControls) {
            if (mAudioQueue != null) {
                mAudioQueue.ReplayFromStack(veControls);
            }
        }

        internal static void ClearReplayStacks() {
            if (mAudioQueue != null) {
                mAudioQueue.ClearReplayStacks();
            }
        }

        internal static bool ReplayStackContains(cHalf.nControls veControls, cVP vVP) {
            return mAudioQueue != null && mAudioQueue.ReplayStackContains(veControls, vVP);
        }

        /// <summary>
        /// Pads a matrix by repeating its last character, e.g. "23" with required length 5 becomes
        /// "23333"; equal or longer matrices are returned unchanged, and null or empty gives "".
        /// </summary>
        static string CompleteMatrix(string vsMx, int viReqLength) {
            // if any process has left a smaller matrix, the result could be unpleasant; enlong the 
            // matrix with the last element in case it has been shortened
            if (string.IsNullOrEmpty(vsMx)) {
                return "";
            }
            if (vsMx.Length >= viReqLength) {
                return vsMx;
            }
            return vsMx + new string(vsMx[vsMx.Length - 1], viReqLength - vsMx.Length);
        }

        /// <summary>
        /// The flag is set before creation, so a null result is not retried and mAudioQueue stays
        /// null for the rest of the run.
        /// </summary>
        static void InitAudioQueue() {
            if (mbAudioQueueInitialized) {
                return;
            }
            mbAudioQueueInitialized = true;
            mAudioQueue = gM.AudioVideo.CreateNewAudioQueue(cAudioQueue.nPlaybackMode.Normal);
        }

        /// <summary>
        /// Calls Clear(true) only while the queue is not done; does nothing before first use.
        /// </summary>
        internal static void StopAudio() {
            // if mAudioQueue is null InitAudioQueue() hasn't been called and no audio has been played yet
            if (mAudioQueue != null && !mAudioQueue.Done) {
                mAudioQueue.Clear(true);
            }
        }
    }
}
