/*
 * Turns a selection of vocabulary entries into spoken audio exports (WAV and/or MP3, with optional
 * TXT transcripts and LRC timing files) or into an in-memory preview. Start first builds one
 * cSmartAudioAbf per word group and per phrase line for each start language. It then orders them,
 * optionally marks extra repetitions from training results, and runs a box-based scheduling loop
 * over cToAsk and mSys that hands each due item to StartTreatAbf. StartTreatAbf measures
 * durations, skips incomplete items, rolls over to new numbered files, and writes sequence
 * elements through StartTreatAbfLang, StartTreatVLin, StartTreatFile and StartAddSilence. These
 * methods share the open writers, output paths and mStatus counters, and StartCloseOutputFiles
 * finishes each file, including the MP3 conversion.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Med.Wav;
using Vok.Core.Training;
using Vok.Core.Training.Sys;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.VP;

#pragma warning disable 162, 219, 429

#endregion

namespace Vok.Core.Export.Audio
{
	public class cSmartAudio
	{
        #region

        /// <summary>
        /// One playback unit: either all word lines of an entry (mbPhr false) or a single phrase
        /// line, tied to the language it starts with. The per-language arrays have length 3 and are
        /// only indexed with 1 and 2 here.
        /// </summary>
        private class cSmartAudioAbf
        {
            /// <summary>
            /// Marks a language whose audio length has not been measured yet; a measured value of 0
            /// means the language has no playable audio.
            /// </summary>
            internal const double mdDURATION_UNKNOWN = -1;

            internal int miVocID;
            /// <summary>
            /// Holds the BaseSort1 value returned by GetEntry; it is only passed on to preview
            /// elements.
            /// </summary>
            internal int miVocBaseSort1;
            internal int miStartLang;
            internal bool mbPhr;
            internal bool mbWrdExists; // only if phr
            /// <summary>
            /// Per language, the index into the entry's mVLins of this phrase line; -1 in the
            /// partner language when no line with the same Num exists, which makes
            /// StartTreatAbfLang return 0 for that language.
            /// </summary>
            internal int[] miIVLinOfPhr = new int[3]; // only if phr
            internal double[] mdDuration_sec = new double[3];
            /// <summary>
            /// 0 at creation, -1 once the item enters the ask queue (read back as box 1 through
            /// Math.Abs), then the box chosen by the scheduling step in Start.
            /// </summary>
            internal int miBox;
            /// <summary>
            /// Remaining passes that use the WBox/WDelay rule instead of RBox/RDelay; decremented
            /// on each successful pass.
            /// </summary>
            internal int miExtraRepetition;

            internal cSmartAudioAbf(int viVocID, int viVocBaseSort1, int viStartLang, bool vbPhr, int viIVLinOfPhr1 = 0, int viIVLinOfPhr2 = 0, bool vbWrdExists = false)
            {
                this.miVocID = viVocID;
                this.miVocBaseSort1 = viVocBaseSort1;
                this.miStartLang = viStartLang;
                this.mbPhr = vbPhr;
                this.miIVLinOfPhr[1] = viIVLinOfPhr1;
                this.miIVLinOfPhr[2] = viIVLinOfPhr2;
                this.mbWrdExists = vbWrdExists;

                this.miBox = 0;
                this.mdDuration_sec[1] = mdDURATION_UNKNOWN;
                this.mdDuration_sec[2] = mdDURATION_UNKNOWN;

                this.miExtraRepetition = 0;
            }

            /// <summary>
            /// True while either language is unmeasured, even if the selected sequence only uses
            /// one of them.
            /// </summary>
            internal bool DurationUnknown
            {
                get
                {
                    return (this.mdDuration_sec[1] == mdDURATION_UNKNOWN) || (this.mdDuration_sec[2] == mdDURATION_UNKNOWN);
                }
            }

            /// <summary>
            /// Start language is deliberately not compared, so the word item of language 1 and that
            /// of language 2 for the same entry share their measured durations.
            /// </summary>
            internal bool IsSimilarTo(cSmartAudioAbf vAbf)
            {
                return ((this.miVocID == vAbf.miVocID) && (this.mbPhr == vAbf.mbPhr) && (this.miIVLinOfPhr[1] == vAbf.miIVLinOfPhr[1]) && (this.miIVLinOfPhr[2] == vAbf.miIVLinOfPhr[2]));
            }
        }

        #endregion

        /// <summary>
        /// Start stops scheduling once the preview holds this many elements.
        /// </summary>
        internal const int miMAX_PREVIEW_ELEM_COUNT = 100;

        internal const int miOUTPUT_WAV_SAMPLES_PER_SEC = 44100;
        internal const short mhOUTPUT_WAV_BITS_PER_SAMPLE = 16; // always PCM16 in preview and main export

        internal const bool mbTHROW_BACK = false;

        /// <summary>
        /// Placeholder in msFileName that StartTreatAbf replaces with miNewFileNum, formatted by
        /// gV.DataStrDigits to miFILE_NAME_TAG_NUM_LEN digits.
        /// </summary>
        internal const string msFILE_NAME_TAG_NUM_CODE = "<1>";
        internal const int miFILE_NAME_TAG_NUM_LEN = 4;

        private const string msSUFFIX_WAV = ".wav";
        private const string msSUFFIX_MP3 = ".mp3";
        private const string msSUFFIX_TXT = ".txt";
        private const string msSUFFIX_LRC = ".lrc";

        /// <summary>
        /// Gender words used as audio media keys when genus audio is added, and returned as a group
        /// by GrammarKeywords.
        /// </summary>
        private const string msGRAMMAR_FRA_M = "masculin";
        private const string msGRAMMAR_FRA_F = "féminin";
        private static string[] msGRAMMAR_FRA = new string[] { msGRAMMAR_FRA_M, msGRAMMAR_FRA_F };

        private const string msGRAMMAR_ITA_M = "maschile";
        private const string msGRAMMAR_ITA_F = "femminile";
        private static string[] msGRAMMAR_ITA = new string[] { msGRAMMAR_ITA_M, msGRAMMAR_ITA_F };

        private const string msGRAMMAR_SPA_M = "masculino";
        private const string msGRAMMAR_SPA_F = "femenino";
        private static string[] msGRAMMAR_SPA = new string[] { msGRAMMAR_SPA_M, msGRAMMAR_SPA_F };

        /// <summary>
        /// Encoding for LRC files only; TXT files are always written with Encoding.Unicode.
        /// </summary>
        internal Encoding mencLRC = Encoding.Default;

        /// <summary>
        /// Chosen element sequence per start language (slots 1 and 2); a null slot makes
        /// StartTreatAbf skip every item of that kind and language.
        /// </summary>
        internal cSmartAudioSeq[] mSelSeqWrd = new cSmartAudioSeq[3];
        internal cSmartAudioSeq[] mSelSeqPhr = new cSmartAudioSeq[3];

        /// <summary>
        /// Per start language, whether word items and phrase items are collected at all; IsValid
        /// requires at least one of the four flags.
        /// </summary>
        internal bool[] mbUseSeqWrd = new bool[3];
        internal bool[] mbUseSeqPhr = new bool[3];

        /// <summary>
        /// Caps on treated word lines per language part and on collected phrases per entry and
        /// start language; 0 means no cap.
        /// </summary>
        internal int miWrdMax;
        internal int miPhrMax;
        internal bool mbPhrFirst;
        /// <summary>
        /// When set, phrases of an entry that also has a word item are left out of the scheduled
        /// list and played right after that word item.
        /// </summary>
        internal bool mbPhrAfterWrd;
        internal bool mbWrdForm;
        internal bool mbComment;
        internal bool mbAddGenus;
        internal bool mbPlayGrammarInfos;
        /// <summary>
        /// Keeps an item when one language lacks audio, as long as the other has some; see the skip
        /// test in StartTreatAbf.
        /// </summary>
        internal bool mbIncludeIfHalfMissing;
        /// <summary>
        /// Pause inserted between consecutive audio files inside one language part, counted in both
        /// the measuring and the writing pass.
        /// </summary>
        internal double mdSILENCE_BETWEEN_WRDS_sec = 0.1;

        internal bool mbFormatMP3;
        internal bool mbFormatWAV;
        internal bool mbFormatTXT;
        internal bool mbFormatLRC;
        internal bool mbWavStereo;
        internal string msDiryMP3;
        internal string msDiryWAV;
        internal string msDiryTXT;
        internal string msDiryLRC;
        /// <summary>
        /// True means a plain run: every item is played once in list order with no box scheduling
        /// or repetition.
        /// </summary>
        internal bool mbUseSort;
        internal bool mbMixAbf;
        internal bool mbRepeatIfNew;
        internal bool mbRepeatIfLowValue;
        internal cSys mSys;

        /// <summary>
        /// Spell mode per language, passed to the grammar info compiler.
        /// </summary>
        internal cGrammarInfos.nSpellMode[] meSpellMode = new cGrammarInfos.nSpellMode[3];

        internal string msFileName;
        /// <summary>
        /// Next number to put into the file name placeholder; it rises after each opened file and
        /// when a name is already taken.
        /// </summary>
        internal int miNewFileNum;
        internal bool mbOneFile;
        /// <summary>
        /// Maximum length of one output file in minutes when mbOneFile is false.
        /// </summary>
        internal float mfFileDuration_min;

        internal cMP3.nEncodingType meMP3EncodingType;
        internal int miMP3BitRate;
        internal cMP3.nAlgorithmQuality meMP3AlgorithmQuality;
        internal cMP3.nVBRQuality meMP3VBRQuality;

        private bool mbCancel;

        /// <summary>
        /// Parsed entries for languages 1 and 2 of the most recently loaded vocabulary; GetEntry
        /// replaces both on every call.
        /// </summary>
        private cVEntry[] mVEntry = new cVEntry[3];
        private cSmartAudioStatus mStatus;
        /// <summary>
        /// Every collected item, including phrases held back by mbPhrAfterWrd; measured durations
        /// are copied across this list.
        /// </summary>
        private List<cSmartAudioAbf> mAbfs = new List<cSmartAudioAbf>();

        /// <summary>
        /// An empty path means no file of that kind is open; StartTreatAbf opens new files whenever
        /// an enabled kind has an empty path.
        /// </summary>
        private string msOutputWavPth;
        private cWavFile mOutputWavFile;
        private string msOutputTxtPth;
        private cPlainTextWriter mSwrOutputTxtFile;
        private string msOutputLrcPth;
        private cPlainTextWriter mSwrOutputLrcFile;

        /// <summary>
        /// Non-empty while a preview file entry is open, so the preview gets one file entry per
        /// output segment.
        /// </summary>
        private string msPreviewFileBase;
        internal cBackgroundSoundProvider mBackgroundSoundProvider = new cBackgroundSoundProvider();

        #region

        public enum nBackgroundTalkLangs
        {
            None = -1,
            Lang1 = 0,
            Lang2 = 1,
            Lang1And2 = 2,
            International = 3
        }

        #endregion

        /// <summary>
        /// Callback that lets the dialog switch to the settings tab holding the first failed check.
        /// </summary>
        public delegate void FocusTab(nFocusTab veTab);

        public enum nFocusTab
        {
            Content = 0,
            Format = 1,
            File = 2,
        }

        public delegate void ShowErrorNoContentActivated();
        public delegate bool ShowMP3Compression();

        /// <summary>
        /// Releases whichever writers, WAV file, parsed entries and status object exist; null
        /// members are skipped.
        /// </summary>
        public void Dispose()
        {
            if (this.mSwrOutputTxtFile != null)
            {
                this.mSwrOutputTxtFile.Dispose();
            }
            if (this.mSwrOutputLrcFile != null)
            {
                this.mSwrOutputLrcFile.Dispose();
            }
            if (this.mOutputWavFile != null)
            {
                this.mOutputWavFile.Dispose(true);
            }
            if (this.mVEntry[1] != null)
            {
                this.mVEntry[1].Dispose();
            }
            if (this.mVEntry[2] != null)
            {
                this.mVEntry[2].Dispose();
            }
            if (this.mStatus != null)
            {
                this.mStatus.Dispose();
            }
        }

        /// <summary>
        /// Checks the settings in a fixed order (content, formats, folders, file name, number
        /// placeholder) and stops at the first failure, focusing its tab and usually showing a
        /// message. It can change msFileName. An exception thrown during the checks is caught, and
        /// the method then returns true.
        /// </summary>
        public bool IsValid(bool vbForPreview, cUI vUI, FocusTab vdelFocusTab = null, ShowErrorNoContentActivated vdelShowErrorNoContentActivated = null)
		{

			try
			{

				// Only the content and file name checks apply to a preview; format and folder
				// checks are inside the non-preview branch.
				if( !mbUseSeqWrd[1] && !mbUseSeqWrd[2] && !mbUseSeqPhr[1] && !mbUseSeqPhr[2] )
				{
					if( vdelFocusTab != null )
					{
						vdelFocusTab(nFocusTab.Content);
					}
		
					if( vdelShowErrorNoContentActivated != null )
					{
						vdelShowErrorNoContentActivated();
					}
		
					return false;
				}

				if( !vbForPreview )
				{
					if( !mbFormatMP3 && !mbFormatWAV && !mbFormatTXT && !mbFormatLRC )
					{
						if( vdelFocusTab != null )
						{
							vdelFocusTab(nFocusTab.Format);
						}

                        vUI.MsgBoxWithProgramTitle(vUI.Res(5468, "Bitte aktivieren Sie mindestens eines der Ausgabeformate!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);

						return false;
					}

					// && binds tighter than ||, so each enabled format is tested against its own
					// folder only.
					if( mbFormatMP3 && string.IsNullOrEmpty(msDiryMP3) || mbFormatWAV && string.IsNullOrEmpty(msDiryWAV) || mbFormatTXT && string.IsNullOrEmpty(msDiryTXT) || mbFormatLRC && string.IsNullOrEmpty(msDiryLRC))
					{
						if( vdelFocusTab != null )
						{
							vdelFocusTab(nFocusTab.Format);
						}

                        vUI.MsgBoxWithProgramTitle(vUI.Res(5469, "Bitte geben Sie die Ausgabeordner für die gewählten Formate an!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);

						return false;
					}
				}

				if( string.IsNullOrEmpty(msFileName) )
				{
					if( vdelFocusTab != null )
					{
						vdelFocusTab(nFocusTab.File);
					}

                    vUI.MsgBoxWithProgramTitle(vUI.Res(5470, "Bitte geben Sie einen Dateinamen für die Ausgabedatei(en) ein!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);

					return false;
				}

				// Splitting into several files needs the number placeholder; answering Yes
				// prepends it, e.g. "Lesson" becomes "<1> Lesson", while No or Cancel fail the
				// check.
				if( !mbOneFile && !msFileName.Contains(msFILE_NAME_TAG_NUM_CODE) )
				{
					if( vdelFocusTab != null )
					{
						vdelFocusTab(nFocusTab.File);
					}

                    if (vUI.MsgBoxWithProgramTitle(vUI.Res(5471, "Der Dateiname muss den Platzhalter 'laufende Nummer' enthalten, damit die Ausgabe in mehrere Dateien aufgeteilt werden kann.") + "\r\n\r\n" + vUI.Res(5472, "Soll der Platzhalter 'laufende Nummer' am Beginn des Dateinamens ergänzt werden?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes)
					{
						return false;
					}

					msFileName = msFILE_NAME_TAG_NUM_CODE + ' ' + msFileName;
				}

				// Success!
				// --------

			}
			catch
			{ }

			return true;
		}

        /// <summary>
        /// Sets the flag polled by the collection, scheduling and naming loops; Start clears it
        /// again on entry.
        /// </summary>
        internal void Cancel()
        {
            this.mbCancel = true;
        }

        internal bool WasCancelled
        {
            get { return this.mbCancel; }
        }

        public int NewFileNum
        {
            get { return this.miNewFileNum; }
        }

        /// <summary>
        /// With every file format off, the treat methods neither open a WAV writer nor write text
        /// and feed only the preview.
        /// </summary>
        public void SetPreview()
        {
            this.mbFormatMP3 = false;
            this.mbFormatWAV = false;
            this.mbFormatTXT = false;
            this.mbFormatLRC = false;
        }

        /// <summary>
        /// Runs a whole export or preview. It collects the items, orders them, marks repetitions,
        /// schedules them through ToAsk using the box rules in mSys, and closes the last output
        /// files. The settings fields and mSys must be filled before the call.
        /// </summary>
        internal void Start(cSession vSession, BackgroundWorker vbgwSmartAudio, cVF vVF, cSelection vSelection, cHashItems<cTrainResult> vTrainResults, cTocStyles vTocStyles, Settings.cWinOptFilterOpt vOpt, cSmartAudioPreview vPreview, ShowMP3Compression vdelShowMP3Compression, string vsDiryDataTmp)
		{
			int[] jVLin = new int[3];
			int ioAbf;
			int iAbf;
			cToAsk ToAsk;
			List<cSmartAudioAbf> AbfList;
			int iLang;

			this.mbCancel = false;
			this.mStatus = new cSmartAudioStatus(vbgwSmartAudio);

			this.mStatus.msTask = vSession.mUI.Res(5473, "Vorbereitung ...");
			this.mStatus.mdProgress = 0;

			this.mAbfs.Clear();
			this.mStatus.miNAbfWrd = 0;
			this.mStatus.miNAbfPhr = 0;

			// Create list...
			// --------------

			int iSort1 = 0;

			// Collection phase; iSort1 only drives the progress value.
			foreach( var curSelector in vSelection.mItems )
			{

				if( this.mbCancel )
				{
					break;
				}

				iSort1++;

				this.mStatus.mdProgress = (double)iSort1 / vSelection.Count * 100;

				int idVoc = curSelector.miVocID;

				// Also loads mVEntry for both languages, which the loop below reads; -1 means the
				// vocabulary ID was not found.
				int iVoc = this.GetEntry(vVF, idVoc);

				if( iVoc < 0 )
				{
					continue;
				}

				// Each entry is considered once per start language; iDoubleLang is the partner
				// language whose matching phrase line is looked up.
				for( int iStartLang = 1; iStartLang <= 2; iStartLang++ )
				{

					int iDoubleLang = iStartLang == 1 ? 2 : 1;

					cVEntry CurrVEntry = this.mVEntry[iStartLang];
					cVEntry DoubleVEntry = this.mVEntry[iDoubleLang];

					bool bWrdExists = false;

					if( this.mbUseSeqWrd[iStartLang] && CurrVEntry.HasWrd )
					{
						this.AddAbf(new cSmartAudioAbf(idVoc, iVoc, iStartLang, false));

						bWrdExists = true;
					}

					if( this.mbUseSeqPhr[iStartLang] )
					{

						int nPhrase = 0;

						// Phrase lines follow the miWrdCount word lines; only Normal and Form
						// lines count as phrases.
						for( int curVLin = CurrVEntry.miWrdCount; curVLin < CurrVEntry.LinCount; curVLin++ )
						{

							cVLin.nType eType = CurrVEntry.mVLins[curVLin].Type;

							if( eType == cVLin.nType.Normal || eType == cVLin.nType.Form )
							{

								nPhrase++;

								jVLin[iStartLang] = curVLin;

								jVLin[iDoubleLang] = -1;
								for( int curDoubleLin = DoubleVEntry.miWrdCount; curDoubleLin < DoubleVEntry.LinCount; curDoubleLin++ )
								{
									if( DoubleVEntry.mVLins[curDoubleLin].Num == CurrVEntry.mVLins[curVLin].Num )
									{
										jVLin[iDoubleLang] = curDoubleLin;
										break;
									}
								}

								this.AddAbf(new cSmartAudioAbf(idVoc, iVoc, iStartLang, true, jVLin[1], jVLin[2], bWrdExists));

								// With miPhrMax = 2, collection for this entry and start language
								// stops right after the second phrase.
								if( this.miPhrMax > 0 && nPhrase >= this.miPhrMax )
								{
									break;
								}
							}
						}
					}
				}
			}

			// A cancel during collection returns before the background sound provider starts and
			// before any file is opened.
			if( this.mbCancel )
			{
				return;
			}

			// Initialize...
			// -------------

			this.mBackgroundSoundProvider.Start(vVF, vSession.mMusic, gM.mInstallInfo, vSession.mUser);

			this.mStatus.msTask = vSession.mUI.Res(5474, "WAV-Dateien zusammenstellen ...");
			this.mStatus.mdProgress = 0;

			// Empty paths make the first StartTreatAbf call open fresh output files.
			this.msOutputWavPth = "";
			this.msOutputTxtPth = "";
			this.msOutputLrcPth = "";
			this.msPreviewFileBase = "";

			this.mStatus.mdOutputWavFileDuration_sec = 0;
			this.mStatus.mlOutputWavFileLength = 0;
			this.mStatus.mlOutputMP3FileLength = 0;
			this.mStatus.mlTotalWavFileLength = 0;
			this.mStatus.mlTotalMP3FileLength = 0;
			this.mStatus.mdTotalDuration_sec = 0;

			this.mStatus.miNAbfWrdSkip = 0;
			this.mStatus.miNAbfPhrSkip = 0;

			this.mStatus.Refresh();

			ToAsk = new cToAsk();

			// Output list...
			// ---------------
			AbfList = new List<cSmartAudioAbf>(this.mAbfs.Count);

			// All items starting in language 1 come first, in collection order, then those
			// starting in language 2. Phrases played inline after their word are left out here.
			for( iLang = 1; iLang <= 2; iLang++ )
			{
				foreach( cSmartAudioAbf CurrAbf in this.mAbfs )
				{
					if( CurrAbf.miStartLang == iLang )
					{
						if( !mbPhrAfterWrd || !CurrAbf.mbPhr || !CurrAbf.mbWrdExists )
						{
							AbfList.Add(CurrAbf);
						}
					}
				}
			}

			// (Randomize order)
			if( this.mbMixAbf )
			{
				// Swaps every position with one picked by gV.RndInt across the whole list.
				for( int i = 0; i < AbfList.Count; i++ )
				{
					int j = gV.RndInt(0, AbfList.Count - 1);

					cSmartAudioAbf CurrAbf2 = AbfList[i];
					AbfList[i] = AbfList[j];
					AbfList[j] = CurrAbf2;
				}
			}

			// (Mark repetition)
			if( !this.mbUseSort )
			{
				int effectiveTrainResult = 0;

				if( this.mbRepeatIfNew || this.mbRepeatIfLowValue )
				{
					foreach( cSmartAudioAbf CurrAbf in AbfList )
					{
						cVoc Voc = vVF.VocOfID(CurrAbf.miVocID);

						effectiveTrainResult = 0;

						if( Voc != null )
						{
							// is always same for whole unit:
							cTrainResult TrainResult = vTrainResults.ItemOfHash(Voc.Hash, false);

							if( TrainResult != null )
							{
								effectiveTrainResult = TrainResult.Value;
							}
						}

						// A missing training result and a value of 0 both count as new.
						if( effectiveTrainResult == 0 )
						{
							if( this.mbRepeatIfNew )
							{
								CurrAbf.miExtraRepetition = 1;
							}
						}
						else if( this.mbRepeatIfLowValue )
						{
							// The colour category of the training value decides: 3 gives one extra
							// pass, 4 and 5 give two, and all other categories give none.
							switch( vTocStyles.CategoryOfVal(effectiveTrainResult, vOpt.mhColorScale) )
							{
								case 1:
                                case 2:
									// no repetition
									break;
								case 3:
									CurrAbf.miExtraRepetition = 1;	
									break;
								case 4:
								case 5:
									CurrAbf.miExtraRepetition = 2;
									break;
								default:
									// no repetition
									break;
							}
						}
					}
				}
			}

			// Graph slot 0 counts items not yet queued; the other slots count items per box.
			this.mStatus.mGraphState.Clear();
			this.mStatus.mGraphState.miVocCount[0] = AbfList.Count;
			this.mStatus.mGraphState.Visible = true;

			// For loop for each Entry...
			// ---------------------------

			iAbf = 0;

			// Last treated position (0-based, -1 for none); it is passed to ToAsk.PreventTwin in
			// the 1-based form used for ToAsk entries.
			ioAbf = -1;

			ToAsk.Clear();

			// Each round queues the next unqueued item when ToAsk has no leading entry and moves
			// its graph count from slot 0 to slot 1. Once everything is queued, the loop ends when
			// ToAsk is empty and otherwise calls RemoveLeadingGaps.
			do
			{
				// Sort
				if( !ToAsk.HasLeadingEntry )
				{
					if( iAbf < AbfList.Count )
					{
						ToAsk.LeadingEntry = iAbf + 1;

						AbfList[iAbf].miBox = -1;

						// Graph
						this.mStatus.mGraphState.miVocCount[0]--;
						this.mStatus.mGraphState.miVocCount[1]++;

						iAbf++;
					}
					else
					{
						if( ToAsk.IsEmpty )
						{
							break;
						}

						ToAsk.RemoveLeadingGaps();
					}
				}

				ToAsk.PreventTwin(ioAbf + 1);

				// Abf...
				int ioAsk = ToAsk.LeadingEntry - 1;

				cSmartAudioAbf CurrAbf = AbfList[ioAsk];

				// Treat...
				bool bAddedHalf = this.StartTreatAbf(vSession, vVF, CurrAbf, vPreview, vdelShowMP3Compression, vsDiryDataTmp);

				if( this.mbCancel )
				{
					break;
				}

				ioAbf = ioAsk;

				// Treats the held-back phrases of the same entry and start language right after
				// the word. Success of any phrase counts as success for the scheduling step.
				if( this.mbPhrAfterWrd && !CurrAbf.mbPhr )
				{
					foreach( cSmartAudioAbf CurrPhrAbf in this.mAbfs )
					{
						if( CurrPhrAbf.mbPhr && CurrPhrAbf.miVocID == CurrAbf.miVocID && CurrPhrAbf.miStartLang == CurrAbf.miStartLang )
						{
							bool bAddedPhr = this.StartTreatAbf(vSession, vVF, CurrPhrAbf, vPreview, vdelShowMP3Compression, vsDiryDataTmp);

							if( this.mbCancel )
							{
								break;
							}

							if( bAddedPhr && !bAddedHalf )
							{
								bAddedHalf = true;
							}
						}
					}

					if( this.mbCancel )
					{
						break;
					}
				}

				// Sort...

				int iOldBox = Math.Abs(CurrAbf.miBox);
				int iNewBox = 0;
				int newDelay = 0; // needed for output

				if( this.mbUseSort )
				{
					// only append...
					iNewBox = 1;
					newDelay = -1;
				}
				else if( bAddedHalf )
				{
					if( CurrAbf.miExtraRepetition > 0 )
					{
						CurrAbf.miExtraRepetition--;

						iNewBox = mSys.WBox(iOldBox, false);
						newDelay = Convert.ToInt32(mSys.WDelay(iOldBox, false));
					}
					else
					{
						iNewBox = mSys.RBox(iOldBox);
						newDelay = Convert.ToInt32(mSys.RDelay(iOldBox));
					}
				}
				else // if not initially available
				{
					iNewBox = mSys.miNBox + 1;
					newDelay = -1;
				}

				// Graph...
				if( !this.mbUseSort )
				{
					this.mStatus.mGraphState.miVocCount[iOldBox]--;
					this.mStatus.mGraphState.miVocCount[iNewBox]++;
				}

				// Sort...
				CurrAbf.miBox = iNewBox;
				// A negative delay leaves the item out of the queue; otherwise its 1-based
				// position is requeued after newDelay steps.
				if( newDelay >= 0 )
				{
					ToAsk.DelayEntry(0, newDelay, ioAsk + 1, gM.nTT.Super, 0);
				}

				ToAsk.RemoveLeadingEntry();

				// In the plain run progress is the count of queued items over all of mAbfs;
				// otherwise it comes from the graph state across mSys.miNBox boxes.
				this.mStatus.mdProgress = this.mbUseSort ? (double)this.mStatus.mGraphState.miVocCount[1] / this.mAbfs.Count * 100 : 100 * this.mStatus.mGraphState.Progress(this.mSys.miNBox);


                if (vPreview != null && vPreview.mElems.Count >= miMAX_PREVIEW_ELEM_COUNT)
                {
                    break;
                }

			}
			while( !this.mbCancel && (!ToAsk.IsEmpty || iAbf < AbfList.Count) );

			this.mStatus.Refresh();

			// Finishes the last open segment, including its MP3 conversion, before the background
			// provider is stopped.
			this.StartCloseOutputFiles(vSession, vPreview, vdelShowMP3Compression);

			this.mBackgroundSoundProvider.Finish();

        }

        /// <summary>
        /// Increments mStatus.miNAbfWrd for every added item, word or phrase alike.
        /// </summary>
        private void AddAbf(cSmartAudioAbf vNewAbf)
        {
            this.mAbfs.Add(vNewAbf);
            this.mStatus.miNAbfWrd++;
        }

        /// <summary>
        /// Disposes and re-parses both language entries of the given vocabulary on each call, so
        /// mVEntry always reflects the last ID queried. Returns the vocabulary's BaseSort1, or -1
        /// when the ID is unknown.
        /// </summary>
        private int GetEntry(cVF vVF, int viVocID)
        {
            cVoc CurrVoc = vVF.VocOfID(viVocID);

            if (CurrVoc == null)
            {
                return -1;
            }

            for (int iLang = 1; iLang <= 2; iLang++)
            {
                string s = CurrVoc.VEntry(iLang);

                if (this.mVEntry[iLang] != null)
                {
                    this.mVEntry[iLang].Dispose();
                }
                this.mVEntry[iLang] = new cVEntry(iLang, s, true, true, true, true, vVF, -1, false, "");
            }

            return CurrVoc.BaseSort1; // iVoc
        }

        /// <summary>
        /// Handles one item in two passes. The first pass measures durations without writing and
        /// decides whether the item must be skipped. The second pass writes the selected sequence
        /// into the open files, first opening new ones when none are open or the length limit would
        /// be passed. Returns false when skipped or cancelled.
        /// </summary>
        private bool StartTreatAbf(cSession vSession, cVF vVF, cSmartAudioAbf vAbf, cSmartAudioPreview vPreview, ShowMP3Compression vdelShowMP3Compression, string vsDiryDataTmp)
		{
			cSmartAudioSeq SelSeq;
			int iLang;
			double dShortDuration_sec;
			bool bFromWrd, bFromPhr;
			double dSilence;
			bool bBegin;

			SelSeq = vAbf.mbPhr ? this.mSelSeqPhr[vAbf.miStartLang] : this.mSelSeqWrd[vAbf.miStartLang];

			if( SelSeq == null )
			{
				return false;
			}

			// Reloads mVEntry for this item, since the scheduler may have loaded another entry in
			// between.
			if( this.GetEntry(vVF, vAbf.miVocID) < 0 )
			{
				return false;
			}

			// Measuring pass: StartTreatAbfLang with vbAddToFile false only sums durations. Each
			// result is copied to every similar item so the work is not repeated for them.
			if( vAbf.DurationUnknown )
			{
				for( iLang = 1; iLang <= 2; iLang++ )
				{
					if( SelSeq.LangUsed(iLang) )
					{
						vAbf.mdDuration_sec[iLang] = this.StartTreatAbfLang(vSession, vVF, vAbf, iLang, false, null, vPreview, vsDiryDataTmp);

						foreach( cSmartAudioAbf CurrAbf in this.mAbfs ) // to overtake in also possibly not(!) selected entries
						{
							if( CurrAbf.IsSimilarTo(vAbf) )
							{
								CurrAbf.mdDuration_sec[iLang] = vAbf.mdDuration_sec[iLang];
							}
						}
					}
				}
			}

			bFromWrd = false;
			bFromPhr = false;

			// Estimates this item's length from the sequence. Language elements add their
			// duration, Pre/Post silence adds its factor times the duration of its language, and
			// pauses add fixed seconds. Example: 2.0 s + 1.5 s, a 0.5 factor on the 1.5 s part and
			// a 1 s end pause give 5.25 s.
			dShortDuration_sec = 0;
			foreach( cSmartAudioSeqElem CurrSeqElem in SelSeq.mElems )
			{
				if( CurrSeqElem.mbUsed == false )
				{
					continue;
				}
				switch( CurrSeqElem.meType )
				{
					case cSmartAudioSeqElem.nType.Lang1:
					case cSmartAudioSeqElem.nType.Lang2:
						dShortDuration_sec += vAbf.mdDuration_sec[CurrSeqElem.miLang];
						// A zero duration means that language has no audio. When translation is
						// allowed and half-missing items are not wanted, one missing language is
						// enough to skip; otherwise only both missing skips.
						if( vAbf.mdDuration_sec[CurrSeqElem.miLang] == 0 )
						{
							if( vVF.AllowTranslation && !this.mbIncludeIfHalfMissing )
							{
								bFromPhr = true;
							}
							else
							{
								if( vAbf.mdDuration_sec[1] == 0 && vAbf.mdDuration_sec[2] == 0 )
								{
									bFromPhr = true;
								}
							}
						}
						break;
					case cSmartAudioSeqElem.nType.SilencePre:
					case cSmartAudioSeqElem.nType.SilencePost:
						dShortDuration_sec += CurrSeqElem.mfValue * vAbf.mdDuration_sec[CurrSeqElem.miLang];
						break;
					case cSmartAudioSeqElem.nType.PauseMid:
					case cSmartAudioSeqElem.nType.PauseEnd:
						dShortDuration_sec += CurrSeqElem.mfValue;
						break;
					default:
						// (Nothing)
						break;
				}
				if( bFromPhr )
				{
					break;
				}
			}

			if( bFromPhr )
			{
				if( vAbf.mbPhr )
				{
					this.mStatus.miNAbfPhrSkip++;
				}
				else
				{
					this.mStatus.miNAbfWrdSkip++;
				}
				return false;
			}

			// Also needed at start...
			if( !this.mbOneFile && this.mStatus.mdOutputWavFileDuration_sec > 0 )
			{
				bFromWrd = (this.mStatus.mdOutputWavFileDuration_sec + dShortDuration_sec) / 60 > this.mfFileDuration_min;
			}

			// New files are also opened when an enabled output has no open path, which happens on
			// the first item and after every close.
			if( !((!this.mbFormatMP3 && !this.mbFormatWAV || !string.IsNullOrEmpty(this.msOutputWavPth)) && (!this.mbFormatTXT || !string.IsNullOrEmpty(this.msOutputTxtPth)) && (!this.mbFormatLRC || !string.IsNullOrEmpty(this.msOutputLrcPth)) && (vPreview == null || !string.IsNullOrEmpty(this.msPreviewFileBase))) || bFromWrd )
			{
				// Close old output files...
				// -------------------------
				this.StartCloseOutputFiles(vSession, vPreview, vdelShowMP3Compression);

				this.mStatus.mdOutputWavFileDuration_sec = 0;
				this.mStatus.mlOutputWavFileLength = 0;

				this.mStatus.Refresh();

				// Set new output file names...
				// ----------------------------
				string sRoot = null;
				// Looks for a number whose name is free in every enabled target folder. With the
				// placeholder the number is bumped until one is free; without it the clash is
				// reported and the whole run is cancelled.
				while( true )
				{
					string sNum = gV.DataStrDigits(this.miNewFileNum, miFILE_NAME_TAG_NUM_LEN);

					sRoot = gV.SReplace(this.msFileName, msFILE_NAME_TAG_NUM_CODE, sNum, false);

					string sExistingDir = null;
					string sExistingFile = null;

					if( this.mbFormatWAV && gIO.FileExists(this.msDiryWAV, sRoot + msSUFFIX_WAV) )
					{
						sExistingDir = this.msDiryWAV;
						sExistingFile = sRoot + msSUFFIX_WAV;
					}
					else if( this.mbFormatMP3 && gIO.FileExists(this.msDiryMP3, sRoot + msSUFFIX_MP3) )
					{
						sExistingDir = this.msDiryMP3;
						sExistingFile = sRoot + msSUFFIX_MP3;
					}
					else if( this.mbFormatTXT && gIO.FileExists(this.msDiryTXT, sRoot + msSUFFIX_TXT) )
					{
						sExistingDir = this.msDiryTXT;
						sExistingFile = sRoot + msSUFFIX_TXT;
					}
					else if( this.mbFormatLRC && gIO.FileExists(this.msDiryLRC, sRoot + msSUFFIX_LRC) )
					{
						sExistingDir = this.msDiryLRC;
						sExistingFile = sRoot + msSUFFIX_LRC;
					}
					else
						// if ok
					{
						// Good!
						break;
					}

					if( this.msFileName.Contains(msFILE_NAME_TAG_NUM_CODE) ) // auto-correction, if file already existed...
					{
						this.miNewFileNum++;
						continue;
					}
					else
					{
						vSession.mUI.MsgBoxWithProgramTitle( gV.Tx( vSession.mUI.Res( 7737, "Die Zieldatei '~1' existiert bereits im Ordner '~2'. Bitte ändern Sie die Einstellungen in der Registerkarte 'Dateiname(n)', indem Sie z.B. den Platzhalter <fortlaufende Nummer> in den Dateinamen einfügen."), new string[] {sExistingFile, sExistingDir}), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);

						this.mbCancel = true;
						return false;
					}

				}

				// The status shows the first enabled folder in the order MP3, WAV, TXT, LRC.
				this.mStatus.msFile = sRoot;
				if( mbFormatMP3 )
				{
					this.mStatus.msDiry = this.msDiryMP3;
				}
				else if( mbFormatWAV )
				{
					this.mStatus.msDiry = this.msDiryWAV;
				}
				else if( mbFormatTXT )
				{
					this.mStatus.msDiry = this.msDiryTXT;
				}
				else if( mbFormatLRC )
				{
					this.mStatus.msDiry = this.msDiryLRC;
				}

				// Open output files...
                if (this.mbFormatWAV || this.mbFormatMP3)
				{
					// The WAV is always built in the temp data folder, also for MP3-only output,
					// and moved or deleted by StartCloseOutputFiles; a leftover file of the same
					// name is removed first.
					this.msOutputWavPth = gIO.PthCombine(vsDiryDataTmp, sRoot + msSUFFIX_WAV); // in any case...

					if( gIO.FileExists(this.msOutputWavPth) )
					{
						gIO.SecureKill(this.msOutputWavPth);
					}

					this.mOutputWavFile = new cWavFile(this.msOutputWavPth, miOUTPUT_WAV_SAMPLES_PER_SEC, mhOUTPUT_WAV_BITS_PER_SAMPLE, this.mbWavStereo);
				}
				if( this.mbFormatTXT )
				{
					this.msOutputTxtPth = gIO.PthCombine(this.msDiryTXT, sRoot + msSUFFIX_TXT); // in any case...
					gIO.CreateDiryForPth(this.msOutputTxtPth);
					this.mSwrOutputTxtFile = gM.Data.CreatePlainTextWriter(this.msOutputTxtPth, Encoding.Unicode, false);
				}
				if( this.mbFormatLRC )
				{
					this.msOutputLrcPth = gIO.PthCombine(this.msDiryLRC, sRoot + msSUFFIX_LRC); // in any case...
					gIO.CreateDiryForPth(this.msOutputLrcPth);
					this.mSwrOutputLrcFile = gM.Data.CreatePlainTextWriter(this.msOutputLrcPth, this.mencLRC, false);
				}

				if( vPreview != null )
				{
					this.msPreviewFileBase = sRoot;
					// The preview file entry records the total duration reached so far as its
					// start offset.
					vPreview.Add(new cSmartAudioPreviewFile(sRoot, this.mStatus.mdTotalDuration_sec));
				}

				// Incremented after every opened segment so the next segment takes the next
				// number.
				this.miNewFileNum++;
			}

			// Writing pass: bBegin puts an "=" line into the TXT between the language parts of one
			// item, and a language element's mfValue is used as its volume factor.
			bBegin = false;
			foreach( cSmartAudioSeqElem CurrSeqElem in SelSeq.mElems )
			{
				if( CurrSeqElem.mbUsed == false )
				{
					continue;
				}
				switch( CurrSeqElem.meType )
				{
					case cSmartAudioSeqElem.nType.Lang1:
					case cSmartAudioSeqElem.nType.Lang2:

						if( bBegin && this.mbFormatTXT )
						{
							this.mSwrOutputTxtFile.WriteLinePlain("=");
						}

						this.StartTreatAbfLang(vSession, vVF, vAbf, CurrSeqElem.miLang, true, CurrSeqElem, vPreview, vsDiryDataTmp, CurrSeqElem.mfValue);

						bBegin = true;

						break;
					case cSmartAudioSeqElem.nType.SilencePre:
					case cSmartAudioSeqElem.nType.SilencePost:
						// Scaled by the duration measured in the first pass, so the silence tracks
						// the length of the spoken part.
						dSilence = CurrSeqElem.mfValue * vAbf.mdDuration_sec[CurrSeqElem.miLang];
						this.StartAddSilence(dSilence, CurrSeqElem, vPreview, vSession.mUI);
						break;
					case cSmartAudioSeqElem.nType.PauseMid:
					case cSmartAudioSeqElem.nType.PauseEnd:
						dSilence = CurrSeqElem.mfValue;
						this.StartAddSilence(dSilence, CurrSeqElem, vPreview, vSession.mUI);
						break;
					default:
						// (Nothing)
						break;
				}
			}

			// Separator line closing each item in the transcript.
			if( this.mbFormatTXT )
			{
				this.mSwrOutputTxtFile.WriteLinePlain("----------");
			}

			return true;
        }

        /// <summary>
        /// Sums the audio length of one language part of an item and, when vbAddToFile is set, also
        /// writes it. The same cBoxedDouble is passed down so nested calls add into one total.
        /// Returns 0 when the line range is empty (phrase index -1 or no word lines).
        /// </summary>
        private double StartTreatAbfLang(cSession vSession, cVF vVF, cSmartAudioAbf vAbf, int viLang, bool vbAddToFile, cSmartAudioSeqElem vElem, cSmartAudioPreview vPreview, string vsDiryDataTmp, float vfVolumeFac = 1f)
		{
			cVEntry VEntry1;
			int iStart, iEnd, nTreated;
			int iVLin, idVLin;

			cFillInTablePosSeq FillInTableSeq;
			cBoxedDouble dDurationSum_sec;
			bool bInclude;

			cVLin VLin;
			bool bTreated;

			VEntry1 = this.mVEntry[viLang];

			iStart = 0;
			iEnd = 0;
			nTreated = 0;

			if( vAbf.mbPhr )
			{
				iStart = vAbf.miIVLinOfPhr[viLang];
				iEnd = iStart;
			}
			else
			{
				iStart = 0;
				iEnd = VEntry1.miWrdCount - 1;
			}

			if( iEnd < 0 )
			{
				return 0;
			}

			// Lines are visited through mjVLinOfIndex, so the order follows this table rather than
			// raw line order.
			FillInTableSeq = new cFillInTablePosSeq(VEntry1, vVF);

			dDurationSum_sec = new cBoxedDouble();
			dDurationSum_sec.mdValue = 0;
			for( iVLin = iStart; iVLin <= iEnd; iVLin++ )
			{

				idVLin = FillInTableSeq.mjVLinOfIndex[iVLin];
				VLin = VEntry1.mVLins[idVLin];

				// A phrase item always plays its line; for word items, forms and comments depend
				// on mbWrdForm and mbComment.
				if( vAbf.mbPhr )
				{
					bInclude = true;
				}
				else
				{
					switch( VLin.Type )
					{
						case cVLin.nType.Normal:
							bInclude = true;
							break;
						case cVLin.nType.Form:
							bInclude = this.mbWrdForm;
							break;
						case cVLin.nType.Comment:
						case cVLin.nType.GeneralComment:
							bInclude = this.mbComment;
							break;
						default:
							gM.UnexpectedCase("");
							bInclude = false;
							break;
					}
				}

				if( !bInclude )
				{
					continue;
				}

				// Lines without audio are skipped and do not count toward miWrdMax.
				if( !VLin.mVMeds.HasAud )
				{
					continue;
				}

				bTreated = this.StartTreatVLin(vSession, VLin, vVF, vAbf, viLang, vbAddToFile, vElem, vPreview, vfVolumeFac, dDurationSum_sec, vsDiryDataTmp);

				// Only lines that actually produced audio count toward the miWrdMax cap.
				if( bTreated && !vAbf.mbPhr )
				{
					nTreated++;

					if( this.miWrdMax > 0 && nTreated >= this.miWrdMax )
					{
						break;
					}
				}

				// For verb tables, each comment line adds a 1.5 s pause. The pause is counted in
				// both passes, so the measured length matches what is written.
				if( vVF.IsLKGVerbTables && VLin.Type == cVLin.nType.Comment && this.mbWrdForm && this.mbComment )
				{
					if( vbAddToFile )
					{
						this.StartAddSilence(1.5, null, null, vSession.mUI);
					}
					dDurationSum_sec.mdValue = dDurationSum_sec.mdValue + 1.5;
				}
			}

			return dDurationSum_sec.mdValue;
		}

		/// <summary>
		/// Resolves and plays one line: first-list grammar infos, the line's own audio, second-list
		/// grammar infos, then, when grammar infos are not available, optional gender words for
		/// Romance languages. Returns whether the line's own audio was added; the extras never
		/// change the result.
		/// </summary>
		private bool StartTreatVLin(cSession vSession, cVLin vVLin, cVF vVF, cSmartAudioAbf vAbf, int viLang, bool vbAddToFile, cSmartAudioSeqElem vElem, cSmartAudioPreview vPreview, float vfVolumeFac, cBoxedDouble vDurationSum_sec, string vsDiryDataTmp)
		{
			bool bAdded;
			string sPth;

			cWavFile WavFile;
			cGrammarInfoResults GrmInfs = null;
			string sText;

			cRtf CurrRtf;
			cIsoLang CurrIsoLang;
			int ioMax;

			bool bIsM, bIsF;

			string[] sGenusKeys;

			bAdded = false;

			// Resolves the first audio media text of the line to a PCM file path; an empty path
			// means no playable audio, so nothing is added.
			sPth = vVF.mMediaSources[viLang].SourcesOfType(gM.nMT.Aud).GetFile(vVLin.mVMeds.TypeAud.FirstElem.msText, vsDiryDataTmp, Med.cMediaTypeSources.nAudioFormat.MustBePCM, vSession.mUser, null, cMediaTypeSources.nAllowSources.All);

			if( string.IsNullOrEmpty(sPth) )
			{
				return bAdded;
			}

			this.mStatus.msEntry = vVF.StysCommon.VocCapt(vVLin.mCont, vVLin.mVMeds, vVF.Lang(viLang).IsoLang, gV.nTriState.UseDefault, true);

			// Ownership of this opened file passes to StartTreatFile, which closes it; only the
			// unsupported case is closed here.
			WavFile = new cWavFile(sPth, false, vSession.mUI, false);

			if( !WavFile.HasSupportedFormat )
			{
				WavFile.Close();
				WavFile.Dispose(true);
				return bAdded;
			}

			// The pause between files goes in only after something has already been counted for
			// this language part, and it is counted in the measuring pass too.
			if( vDurationSum_sec.mdValue > 0 )
			{
				if( vbAddToFile )
				{
					this.StartAddSilence(this.mdSILENCE_BETWEEN_WRDS_sec, null, vPreview, vSession.mUI);
				}
				vDurationSum_sec.mdValue = vDurationSum_sec.mdValue + this.mdSILENCE_BETWEEN_WRDS_sec;
			}

			// Grammar...
			if( this.mbPlayGrammarInfos && gM.mAccess.GrammarInfos && vSession.mGrammarInfos != null )
			{
				cIsoLang TargetIsoLang = null;
				if( vVF.TargetGroup != null )
				{
					TargetIsoLang = vVF.TargetGroup.IsoLang;
				}

				// 3 - viLang selects the other language of the pair (1 becomes 2, 2 becomes 1).
				GrmInfs = vSession.mGrammarInfos.CompileAudio(vVLin, vVF.StysCommon, vVF.Lang(viLang).IsoLang, vVF.Lang(3 - viLang).IsoLang, TargetIsoLang, cMediaTypeSources.nAudioFormat.MustBePCM, null, vSession.mUser, this.meSpellMode[viLang]);
			}

			// First-list items play before the line's audio and second-list items after it; items
			// without an audio path are skipped.
			if( GrmInfs?.HasList1Items == true )
			{
				foreach( cGrammarInfoResultListItem CurrGrmInfItem in GrmInfs.mList1.mItems )
				{

					if( !gV.StrHasContent(CurrGrmInfItem.msAudioPth) )
					{
						continue;
					}

					this.StartTreatFile(CurrGrmInfItem.msAudioPth, null, CurrGrmInfItem.msAbbrevUsed, vVLin, vVF, vAbf, viLang, vbAddToFile, vElem, vPreview, vfVolumeFac, vDurationSum_sec, true, vSession.mUI);

				}
			}

			// The caption text is only built when writing and a TXT, LRC or preview target needs
			// it.
			sText = "";
			if( vbAddToFile )
			{
				if( this.mbFormatTXT || this.mbFormatLRC || vPreview != null )
				{
					sText = vVF.AutoTexts(viLang).AutoText(vVLin.IsPhr, cAutoText.nAutoType.Aud).ResultMed(vVLin, vVF.Stys);
				}
			}

			bAdded = this.StartTreatFile(sPth, WavFile, sText, vVLin, vVF, vAbf, viLang, vbAddToFile, vElem, vPreview, vfVolumeFac, vDurationSum_sec, false, vSession.mUI);

			if( GrmInfs?.HasList2Items == true )
			{
				foreach( cGrammarInfoResultListItem CurrGrmInfItem in GrmInfs.mList2.mItems )
				{

					if( !gV.StrHasContent(CurrGrmInfItem.msAudioPth) )
					{
						continue;
					}

					this.StartTreatFile(CurrGrmInfItem.msAudioPth, null, CurrGrmInfItem.msAbbrevUsed, vVLin, vVF, vAbf, viLang, vbAddToFile, vElem, vPreview, vfVolumeFac, vDurationSum_sec, true, vSession.mUI);

				}
			}

			// Whenever grammar infos are available through access, the gender fallback below is
			// not used, even if mbPlayGrammarInfos is off.
			if( gM.mAccess.GrammarInfos )
			{
				return bAdded;
			}


			if( !this.mbAddGenus )
			{
				return bAdded;
			}

			CurrIsoLang = vVF.GetUseMediaColls(gM.nMT.Aud, viLang);
			if( !CurrIsoLang.IsRomanceLanguage )
			{
				return bAdded;
			}

			// Finds the trailing run of characters whose style is marked mbAutoAudDel, with ioMax
			// at its start. Example: "chat (m)" with " (m)" in such a style gives ioMax 4, and the
			// label read below is "(m)".
			CurrRtf = new cRtf();
			CurrRtf.Clear();
			CurrRtf.FromVocFormat(vVLin.mCont, 0, false, false, true, vVF.Stys);
			CurrRtf.Trim();
			ioMax = CurrRtf.msText.Length;
			for( int ioTop = CurrRtf.msText.Length - 1; ioTop >= 0; ioTop -- )
			{
				int iSty = vVF.Stys.ValidStyInd(CurrRtf.msSty[ioTop]);
				if( !vVF.Stys.mSty[iSty].mbAutoAudDel )
				{
					break;
				}

				ioMax = ioTop;
			}

			// ioMax stays at the text length when the last character's style is not marked, so
			// there is no trailing label to read.
			if( ioMax >= CurrRtf.msText.Length )
			{
				return bAdded; // only (*)-texts
			}

			bIsM = false;
			bIsF = false;
			// The trimmed, lower-cased label decides masculine, feminine or both; any other label
			// ends the method.
			switch( CurrRtf.msText.Substring(ioMax).Trim().ToLower() )
			{
				// Masculine
				case "m":
				case "(m)":
				case "mpl":
				case "(mpl)":
				case "m, sg":
				case "(m, sg)":
				case "m, pl":
				case "(m, pl)":
				case "m, pl.":
				case "(m, pl.)":
				case "m, sing":
				case "(m, sing)":
				case "n-m":
					bIsM = true;
					break;
				// Feminine
				case "f":
				case "(f)":
				case "fpl":
				case "(fpl)":
				case "f, sg":
				case "(f, sg)":
				case "f, pl":
				case "(f, pl)":
				case "f, pl.":
				case "(f, pl.)":
				case "f, sing":
				case "(f, sing)":
				case "n-f":
					bIsF = true;
					break;
				// Both
				case "m/f":
				case "(m/f)":
				case "m, f":
				case "(m, f)":
				case "(m/f) (ugs.)":
				case "n-m/f":
					bIsM = true;
					bIsF = true;
					break;
				default:
					return bAdded;
			}

			sGenusKeys = null;
			// Both genders produce masculine then feminine keys; a Romance language other than the
			// three handled reports UnexpectedCase and adds nothing.
			if( CurrIsoLang.IsFrench )
			{
				if( bIsM & bIsF )
				{
					sGenusKeys = new string[] {msGRAMMAR_FRA_M, msGRAMMAR_FRA_F};
				}
				else if( bIsM )
				{
					sGenusKeys = new string[] {msGRAMMAR_FRA_M};
				}
				else if( bIsF )
				{
					sGenusKeys = new string[] {msGRAMMAR_FRA_F};
				}
			}
			else if( CurrIsoLang.IsItalian )
			{
				if( bIsM & bIsF )
				{
					sGenusKeys = new string[] {msGRAMMAR_ITA_M, msGRAMMAR_ITA_F};
				}
				else if( bIsM )
				{
					sGenusKeys = new string[] {msGRAMMAR_ITA_M};
				}
				else if( bIsF )
				{
					sGenusKeys = new string[] {msGRAMMAR_ITA_F};
				}
			}
			else if( CurrIsoLang.IsSpanish )
			{
				if( bIsM & bIsF )
				{
					sGenusKeys = new string[] { msGRAMMAR_SPA_M, msGRAMMAR_SPA_F };
				}
				else if( bIsM )
				{
					sGenusKeys = new string[] {msGRAMMAR_SPA_M};
				}
				else if( bIsF )
				{
					sGenusKeys = new string[] {msGRAMMAR_SPA_F};
				}
			}
			else
			{
				gM.UnexpectedCase("");
			}

			if( sGenusKeys == null || sGenusKeys.Length == 0 )
			{
				return bAdded;
			}

			// Each gender word is looked up as an audio media key; the loop stops at the first key
			// without a file or with an unplayable file.
			foreach( string CurrGenusKey in sGenusKeys )
			{
				sPth = vVF.mMediaSources[viLang].SourcesOfType(gM.nMT.Aud).GetFile(CurrGenusKey, vsDiryDataTmp, Med.cMediaTypeSources.nAudioFormat.MustBePCM, vSession.mUser, null, cMediaTypeSources.nAllowSources.All);

				if( string.IsNullOrEmpty(sPth) )
				{
					break;
				}

				if( !this.StartTreatFile(sPth, null, CurrGenusKey, vVLin, vVF, vAbf, viLang, vbAddToFile, vElem, vPreview, vfVolumeFac, vDurationSum_sec, true, vSession.mUI) )
				{
					break;
				}
			}

			return bAdded;
		}

        /// <summary>
        /// Appends one audio file to every active target and adds its length to the running sum; in
        /// the measuring pass only the sum changes. The WAV is always closed and disposed here, so
        /// callers must not use it afterwards. Returns false only for unsupported formats.
        /// </summary>
        private bool StartTreatFile(string vsPth, cWavFile vWavFile, string vsCaption, cVLin vVLin, cVF vVF, cSmartAudioAbf vAbf, int viLang, bool vbAddToFile, cSmartAudioSeqElem vElem, cSmartAudioPreview vPreview, float vfVolumeFac, cBoxedDouble vDurationSum_sec, bool vbIsGrammarInfo, cUI vUI)
        {
            if (vWavFile == null)
            {
                vWavFile = new cWavFile(vsPth, false, vUI, false);

                if (!vWavFile.HasSupportedFormat)
                {
                    vWavFile.Close();
                    vWavFile.Dispose(true);
                    return false;
                }
            }
            if (vbAddToFile)
            {

                // Write result...
                double dNowPos = this.mStatus.mdOutputWavFileDuration_sec;
                if (this.mbFormatWAV || this.mbFormatMP3)
                {
                    // Volume...
                    if (vfVolumeFac < 1)
                    {
                        vWavFile.ReduceVolume(vfVolumeFac);
                    }

                    // Background sound...
                    this.mBackgroundSoundProvider.AddSoundTo(vWavFile, vUI);

                    this.mOutputWavFile.AppendFile(vWavFile);

                    this.mStatus.mdOutputWavFileDuration_sec += vWavFile.Duration;
                    this.mStatus.mdTotalDuration_sec += vWavFile.Duration;
                    this.mStatus.mlOutputWavFileLength = this.mOutputWavFile.mlDataEnd;

                    this.mStatus.Refresh();
                }
                if (this.mbFormatTXT || this.mbFormatLRC || vPreview != null)
                {
                    // write caption for grammar...
                    if (this.mbFormatTXT)
                    {
                        // Grammar captions are written in square brackets to set them apart from
                        // the line's own text.
                        if (vbIsGrammarInfo)
                        {
                            this.mSwrOutputTxtFile.WriteLinePlain(gV.Tx("[~1]", new string[] { vsCaption }));
                        }
                        else
                        {
                            this.mSwrOutputTxtFile.WriteLinePlain(vsCaption);
                        }
                    }
                    if (this.mbFormatLRC)
                    {
                        this.mSwrOutputLrcFile.WriteLinePlain(LrcTime(dNowPos) + vsCaption);
                    }
                    if (vPreview != null)
                    {
                        vPreview.Add(new cSmartAudioPreviewElem(vPreview.LastFile, vElem, vWavFile.Duration, vsCaption, vAbf.miVocID, vAbf.miVocBaseSort1, viLang, vVLin.Description(vUI, "")));
                    }
                }

            }

            vDurationSum_sec.mdValue = vDurationSum_sec.mdValue + vWavFile.Duration;

            vWavFile.Close();
            vWavFile.Dispose(true);

            return true;
        }

        /// <summary>
        /// Converts seconds to hundredths and formats them as [mm:ss.cc]. Example: 75.456 s gives
        /// 7545, so minutes 1, seconds 75 % 60 = 15 and hundredths 45, resulting in "[01:15.45]".
        /// </summary>
        private static string LrcTime(double vdTime_sec)
        {
            int x = (int)Math.Floor(vdTime_sec * 100);

            string sMin = gV.DataStrDigits(gV.DivFloor(x, 6000), 2);
            string sSec = gV.DataStrDigits(gV.DivFloor(x, 100) % 60, 2);
            string sCtm = gV.DataStrDigits(x % 100, 2);

            return gV.Tx("[~1:~2.~3]", new string[] { sMin, sSec, sCtm });
        }

        /// <summary>
        /// Adds a pause to the running durations when audio or preview output is active, and writes
        /// it only into the WAV. With an active background provider the pause is filled with
        /// generated background sound instead of plain silence. A preview element is only added
        /// when a sequence element is given, so pauses between words count in the duration without
        /// their own element.
        /// </summary>
        internal void StartAddSilence(double vdDuration_sec, cSmartAudioSeqElem vElem, cSmartAudioPreview vPreview, cUI vUI)
        {
            if (this.mbFormatMP3 || this.mbFormatWAV || vPreview != null)
            {
                this.mStatus.mdOutputWavFileDuration_sec += vdDuration_sec;
                this.mStatus.mdTotalDuration_sec += vdDuration_sec;
            }
            if (this.mbFormatMP3 || this.mbFormatWAV)
            {
                if (this.mBackgroundSoundProvider.IsActive)
                {
                    cWavFile wfSilence = this.mBackgroundSoundProvider.CreateSound(vdDuration_sec, this.mOutputWavFile, vUI);
                    this.mOutputWavFile.AppendFile(wfSilence);
                    wfSilence.Dispose(true);
                }
                else
                {
                    this.mOutputWavFile.AppendSilence(vdDuration_sec);
                }
                this.mStatus.mlOutputWavFileLength = this.mOutputWavFile.mlDataEnd;
                this.mStatus.Refresh();
            }
            if (vPreview == null)
            {
                return;
            }
            if (vElem != null)
            {
                vPreview.Add(new cSmartAudioPreviewElem(vPreview.LastFile, vElem, vdDuration_sec));
            }
        }

        /// <summary>
        /// Finishes the current segment: closes the WAV, converts it to MP3 if wanted, moves or
        /// deletes the temp WAV, and closes TXT and LRC. Every handled path is cleared so the next
        /// StartTreatAbf opens new files. If the metadata lookup throws, empty strings and a zero
        /// year are used instead.
        /// </summary>
        internal void StartCloseOutputFiles(cSession vSession, cSmartAudioPreview vPreview, ShowMP3Compression vdelShowMP3Compression)
        {
            string sEmpty = "";

            string sPublisher = "";
            string sProgTitle = "";
            int iDateEnd = 0;

            try
            {
                sPublisher = cInstallInfo.Publisher(false, vSession.mUI);
                sProgTitle = gM.mInstallInfo.ProgramTitle(false, false, gM.mAccess, vSession.mUI) + ' ' + cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSub, 1);
                iDateEnd = gV.CultDtm("07.06.2019").Year;
            }
            catch
            {
                iDateEnd = 0;
            }

            if (this.mbFormatMP3 || this.mbFormatWAV)
            {
                if (gV.StrHasContent(this.msOutputWavPth))
                {
                    // Close WAV...
                    long lOutputWavFileLength = this.mOutputWavFile.mlDataEnd;
                    this.mOutputWavFile.Close();
                    this.mOutputWavFile.Dispose(true);
                    this.mOutputWavFile = null;

                    this.mStatus.Refresh();

                    // Convert to MP3
                    if (this.mbFormatMP3 && !this.mbCancel)
                    {
                        bool bMP3FileExistsRequest = vdelShowMP3Compression != null && vdelShowMP3Compression();

                        this.mStatus.msTask = vSession.mUI.Res(5475, "Ins MP3-Format konvertieren ...");

                        gM.OS.CursorSetHourglass();

                        string sOutputMP3Pth = gIO.PthCombine(this.msDiryMP3, gIO.ChangeExtension(gIO.FileOf(this.msOutputWavPth), msSUFFIX_WAV, msSUFFIX_MP3)); // in any case...
                        gIO.CreateDiryForPth(sOutputMP3Pth);

                        gM.mMP3.CodeToMP3(this.msOutputWavPth, sOutputMP3Pth, vSession.mUser, !bMP3FileExistsRequest, this.meMP3EncodingType, this.miMP3BitRate, cMP3.nMode.UseDefault, this.meMP3AlgorithmQuality, this.meMP3VBRQuality, false, true, sEmpty, sPublisher, sProgTitle, iDateEnd, sEmpty);

                        gM.OS.CursorSetDefault();

                        this.mStatus.mlOutputMP3FileLength = gIO.SecureFileSize(sOutputMP3Pth);
                        this.mStatus.mlTotalMP3FileLength = this.mStatus.mlTotalMP3FileLength + this.mStatus.mlOutputMP3FileLength;

                        this.mStatus.Refresh();
                        this.mStatus.msTask = vSession.mUI.Res(5476, "WAV-Dateien zusammenstellen ...");
                    }

                    // Rename WAV...
                    if (this.mbFormatWAV && !this.mbCancel)
                    {
                        this.mStatus.mlTotalWavFileLength = this.mStatus.mlTotalWavFileLength + lOutputWavFileLength;

                        string sOutputWavPth2 = gIO.PthCombine(this.msDiryWAV, gIO.FileOf(this.msOutputWavPth));
                        gIO.CreateDiryForPth(sOutputWavPth2);
                        // File.Move throws when the target already exists; the name search in
                        // StartTreatAbf checked the WAV folder for this name.
                        System.IO.File.Move(this.msOutputWavPth, sOutputWavPth2);
                    }
                    else
                    {
                        gIO.SecureKill(this.msOutputWavPth);
                    }
                    this.mStatus.mlOutputWavFileLength = 0;
                    this.msOutputWavPth = sEmpty;
                }
            }
            if (this.mbFormatTXT && gV.StrHasContent(this.msOutputTxtPth))
            {
                cData.SecureClose(this.mSwrOutputTxtFile);
                this.msOutputTxtPth = sEmpty;
            }
            if (this.mbFormatLRC && gV.StrHasContent(this.msOutputLrcPth))
            {
                cData.SecureClose(this.mSwrOutputLrcFile);
                this.msOutputLrcPth = sEmpty;
            }
            if (vPreview != null && gV.StrHasContent(this.msPreviewFileBase))
            {
                this.msPreviewFileBase = sEmpty;
            }
        }

        /// <summary>
        /// Collects the distinct folders of the enabled formats and passes each non-empty one to
        /// Process.Start.
        /// </summary>
        public void OpenFolders()
        {
            List<string> FolderList = new List<string>();
            if (this.mbFormatMP3 && !FolderList.Contains(this.msDiryMP3))
                FolderList.Add(this.msDiryMP3);
            if (this.mbFormatWAV && !FolderList.Contains(this.msDiryWAV))
                FolderList.Add(this.msDiryWAV);
            if (this.mbFormatTXT && !FolderList.Contains(this.msDiryTXT))
                FolderList.Add(this.msDiryTXT);
            if (this.mbFormatLRC && !FolderList.Contains(this.msDiryLRC))
                FolderList.Add(this.msDiryLRC);
            foreach (string sFolder in FolderList)
            {
                if (gV.StrHasContent(sFolder))
                {
                    System.Diagnostics.Process.Start(sFolder);
                }
            }
        }

        /// <summary>
        /// Returns the shared static arrays themselves, not copies, and null for languages other
        /// than French, Italian and Spanish.
        /// </summary>
        internal static string[] GrammarKeywords(cIsoLang vIsoLang)
        {
            if (vIsoLang.IsFrench)
            {
                return msGRAMMAR_FRA;
            }
            else if (vIsoLang.IsItalian)
            {
                return msGRAMMAR_ITA;
            }
            else if (vIsoLang.IsSpanish)
            {
                return msGRAMMAR_SPA;
            }
            else
            {
                return null;
            }
        }
    }
}
