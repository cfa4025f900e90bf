/*
 * Renders selected vocabulary entries as a series of still images, or as AVI videos whose sound is
 * either muxed in or written beside them as a WAV or MP3 file. Callers configure the pictures
 * through InitSimpleCont, InitAudio, InitAudioFormat and the fields, bind session and act with
 * Initialize, and let InitFinish derive the area layout before calling Start. Start builds one
 * entry record per selected item and processes them in list order or through a box-based
 * repetition scheduler. For each entry, StartTreatAbf and StartTreatPic compose, lay out and paint
 * every picture into bitmaps through the Paint callback, splitting output into numbered folders or
 * videos by size or duration. mCurPic and mbAllowPaint carry the picture being painted between the
 * render loop and Paint, and a preview object collects items instead of files being written.
 */
namespace Vok.Core.Export.Video {
	using System.Collections.Generic;
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Text;

	using Vok.Core.Export.Audio;
	using Vok.Core.Export.Video.Avi;
	using Vok.Core.Lang;
	using Vok.Core.Med;
	using Vok.Core.Med.Wav;
	using Vok.Core.Training;
	using Vok.Core.Training.Sys;
	using Vok.Core.UI;
	using Vok.Core.VEntry;
	using Vok.Core.VEntry.Sty;
	using Vok.Core.VF;
	using Vok.Core.VP;

	public class cSmartMobile {
		/// <summary>
		/// Number of content pictures per entry; mPics always holds this many, and the per-entry
		/// arrays in cSmartMobileAbf reserve one more slot, index 0, for the title.
		/// </summary>
		public const int
			miN_PIC = 4;

        /// <summary>
        /// Placeholder in the folder name that StartTreatAbf replaces by the running folder number;
        /// IsValid requires it for video output or when image output may span several folders.
        /// </summary>
        internal const string msFOLDER_NAME_TAG_NUM_CODE				= "<1>";
        /// <summary>
        /// Digit count used for the folder number that replaces the placeholder.
        /// </summary>
        internal const int miFOLDER_NAME_TAG_NUM_LEN                    = 4;

        private const bool mbTHROW_BACK									= false;
		/// <summary>
		/// Lower bound for the digit count of per-entry file numbers, so even 42 entries get
		/// three-digit numbers.
		/// </summary>
		private const int miFILE_NUM_DIGITS_MIN							= 3;

		/// <summary>
		/// Only the length of this number's text matters: FileNameBit4Offset uses it as the digit
		/// count of scroll-offset suffixes.
		/// </summary>
		internal const int miOFFSET_BITS_MAX							= 9;
		
		/// <summary>
		/// The title logo strip plus its gap is 80 px, so when it is drawn the title text area
		/// starts 80 px from the left; InitFinish only reserves it when the canvas is at least 2.5
		/// times that wide.
		/// </summary>
		private const int 
            // Im Titelbildbereich wird ein schmales Logo-Bildbereich abgetrennt.
            //
            miTITLE_LOGO_AREA_WIDTH_px							= 72,
			miTITLE_LOGO_AREA_GAP_px							= 8,

			// Flaggengrafiken
			miTITLE_FLAG_TOP_px									= 16,
			miTITLE_FLAG_GAP_px									= 12;

		// Abstände zwischen den Bildbereichen. Beide Werte sollten gleich sein.
		//
		private const int
			miPIC_GAP_X_px										= 1,
			miPIC_GAP_Y_px										= 1,
			miM_AREA											= 3; // Platz für drei Bereiche anfordern

		/// <summary>
		/// Per-entry array slots of the special pictures; normal pictures use slots 1..miN_PIC, so
		/// slot 0 belongs to the title and the empty picture uses -1.
		/// </summary>
		private const int
			miPIC_TITLE											= 0,	// Platzhalter für Titelbild
			miPIC_EMPTY											= -1, 	// leerer Bereich
			miPIC_NONE											= -2;

		/// <summary>
		/// mArea[0] is the title area; content areas are 1..miM_AREA.
		/// </summary>
		private const int
			miAREA_TITLE										= 0;	// Platzhalter Titelseite

		
		private const string
			msSUFFIX_AVS										= ".avs";
        /// <summary>
        /// Fixed display time of the title picture, used both when rendering and when StartTreatAbf
        /// estimates the video length.
        /// </summary>
        private const double
            mdTITLE_DURATION_s                                  = 3;

		/// <summary>
		/// Font size bounds passed to the title scale calculation in Initialize.
		/// </summary>
		private const float  
			mfTITLE_FONT_SIZE_MIN								= 8,
			mfTITLE_FONT_SIZE_MAX								= 48;
		
		private Color
			moWATERMARK                                         = Color.FromArgb(0, 240, 240, 240);
		
		private Brush
			mbruAREA_GAP										= new SolidBrush(Color.FromArgb(224, 224, 224)),
            mbruNEXT_PAGE_RECTANGLE                             = Brushes.LightGreen;

        /// <summary>
        /// Silence inserted between consecutive audio clips of one picture.
        /// </summary>
        private double
            mdSILENCE_BETWEEN_WRDS_sec                          = 0.1;
	
		internal cSmartMobile.cPic
			mPicTitle													= null, 	// Platzhalter für Titelbild
			mPicEmpty													= null; 	// dito für Bild, an dessen Stelle ein leerer Bildbereich angezeigt wird
        /// <summary>
        /// Computed by InitFinish; IsValid rejects a run with zero, and image folder splitting
        /// reserves this many file slots per entry.
        /// </summary>
        private int 
            miPicCount                                                  = 0;		// Anzahl der Bilder mit mbPic = true

		internal cSmartMobile.cPic[]
			mPics														= new cSmartMobile.cPic[miN_PIC]; // jetzt immer vier

		internal bool
			mbPause_OLD													= false,
			mbUseSort													= false,
			mbMixAbf													= false;

		/// <summary>
		/// Extra seconds per 100 reading characters, indexed by language 1 or 2; StartTreatPic adds
		/// this to the picture's base duration.
		/// </summary>
		internal double[]
			mdAddDurationPerChar										= new double[3];

		/// <summary>
		/// Per-language audio switches indexed 1..2 and filled by InitAudio; mbAnyAudio is true
		/// when any of the four is set.
		/// </summary>
		private bool[]
			mbAudioWrd													= new bool[3],
			mbAudioPhr													= new bool[3],
			mbAudioForm													= new bool[3],
			mbAudioComment												= new bool[3],

			mbAnyAudio													= new bool[3];

		/// <summary>
		/// Index 0 is the title area, 1..3 are content areas; InitFinish sizes them and only the
		/// first miNArea content areas are painted.
		/// </summary>
		private cSmartMobileArea[]
			mArea														= new cSmartMobileArea[miM_AREA + 1];

		internal cVPLayoutArgs
			mVPLayoutArgs												= new cVPLayoutArgs(gM.nCT.Irrelevant);

		private cVPLayoutArgs
			mVPLayoutArgsTitle											= new cVPLayoutArgs(gM.nCT.Irrelevant);

		internal cVPLayoutScale
			mVPLayoutScale												= new cVPLayoutScale(),
			mVPLayoutScaleTitle											= new cVPLayoutScale();


		/// <summary>
		/// Repetition system used by StartUseSys and FileNumMax for box moves and delays; it has to
		/// be set before Start when mbUseSort is false.
		/// </summary>
		internal cSys
			mSys														= null;

		/// <summary>
		/// In StartUseSys, new entries without a training result get one extra repetition and
		/// low-scored entries one or two.
		/// </summary>
		internal bool
			mbRepeatIfNew                                               = false,
            mbRepeatIfLowValue											= false;

		
		/// <summary>
		/// Entries in processing order; Start fills and optionally shuffles the list, and
		/// StartUseSys addresses it through 1-based numbers in cToAsk.
		/// </summary>
		private List<cSmartMobileAbf>
			mAbfs														= new List<cSmartMobileAbf>();

		/// <summary>
		/// Entry with VocID 0, which cSmartMobileAbf.IsTitle treats as the title picture.
		/// </summary>
		cSmartMobileAbf
			mAbfTitle													= null;


		internal string
			msDiryDest;

        internal string
            msFolderName;

        /// <summary>
        /// Next number substituted into the folder placeholder; it advances past names already in
        /// use and after each new folder or video.
        /// </summary>
        internal int 
            miNewFolderNum                                              = 0;
        
		/// <summary>
		/// When true, image output is not split by miFolderSize.
		/// </summary>
		internal bool
            mbOneFolder                                                 = false;

        /// <summary>
        /// Maximum number of image files per output folder when output is split.
        /// </summary>
        internal int
            miFolderSize                                                = 0; 


		internal cSmartMobileFormat.nType
			meFormatType;

        /// <summary>
        /// Length limit for one video; StartTreatAbf starts a new video once adding the next entry
        /// would exceed it.
        /// </summary>
        internal double mdVideoDuration_sec                             = 0;

        internal string
			msImageSuffix;

        internal ImageFormat
            meImageFormat;

        private cSmartMobileAudioFormat.nType
			meAudioFormat;

		private int
			miPCMSamplesPerSec											= 0;

		private short
			mhPCMBitsPerSample											= 0;

		private bool
			mbPCMStereo													= false;


		/// <summary>
		/// Bounding box of all content areas; Paint fills it with the gap brush so the 1 px gaps
		/// between areas show.
		/// </summary>
		private int
            miAllAreasOffsetX                                           = 0,
            miAllAreasOffsetY                                           = 0,
            miAllAreasSizeX                                             = 0,
            miAllAreasSizeY                                             = 0;

		/// <summary>
		/// Canvas size of every output bitmap and the base for all area geometry.
		/// </summary>
		internal int
            miTotalPicSizeX                                             = 0,
            miTotalPicSizeY                                             = 0;

        internal Color
			moBack;


		internal nPicLayout
			mePicLayout													= nPicLayout.T1;

		/// <summary>
		/// Number of content areas in use, from 1 to miM_AREA, computed by InitFinish.
		/// </summary>
		private int
			miNArea 													= 0;

		private bool
			mbPaintTitleLogoArea										= false;


		/// <summary>
		/// Length of the blank pause frame appended after each entry in video output; 0 disables
		/// it.
		/// </summary>
		internal double
			mdDurationPause;

		private string
			msSelectionCaption;

		private bool
			mbCancel													= false;

		private bool
            mbPlayGrammarInfos;

		private cSmartMobileStatus
			mStatus														= null;

		internal double 
			mdVideoFrameRate											= 0.0;

		/// <summary>
		/// Running file number of the current entry and its digit count; StartTreatAbf resets the
		/// number for each image folder and gives it back when nothing was saved.
		/// </summary>
		private int
			miFileNum													= 0,
			miFileNumDigits												= 0;

        private cAviManager 
            mAviManager                                                 = null;
        private cAviStreamVideo
            mAviStreamVideo                                             = null;

        private string 
            msOutputAviPth;

        /// <summary>
        /// Temporary WAV collecting the sound of the current video; StartTreatPicAddBmpToVideo
        /// replaces it whenever a new AVI is opened.
        /// </summary>
        private cWavFile
            mOutputWavFile                                              = null;
        private string
			msOutputWavPth;

		private cMP3.nEncodingType
			meMP3EncodingType											= cMP3.nEncodingType.ConstantBitRate;

		private int
			miMP3BitRate												= 96;

		private cMP3.nAlgorithmQuality
			meMP3AlgorithmQuality										= cMP3.nAlgorithmQuality.Q2_GoodAndSlow;

		private cMP3.nVBRQuality
			meMP3VBRQuality												= cMP3.nVBRQuality.Q2;


		private cSession 
			mSession													= null;

		private cAct
			mAct														= null;

		private cVF
			mVF															= null;

		/// <summary>
		/// Gate checked by Paint: it is raised only around real bitmap painting or a preview
		/// display, so any other paint call returns without drawing.
		/// </summary>
		private bool
			mbAllowPaint												= false;

		/// <summary>
		/// Picture being rendered; Paint and PaintArea read it to decide layout, watermark and
		/// which areas to draw.
		/// </summary>
		private cPic														
			mCurPic														= null;

		internal cBackgroundSoundProvider
			mBackgroundSoundProvider									= new cBackgroundSoundProvider();

		private cTextRenderer
			mTextRendererWatermark										= new cTextRenderer(gV.NewSecureFont("Arial", 7, FontStyle.Regular), 1, 1);

		private string
			msWatermarkText;


		/// <summary>
		/// First and last destination directories written to; OpenFolder opens the single one when
		/// they match.
		/// </summary>
		private string
			msDiryDestFirst												= null,
			msDiryDestLast												= null;


		private string
			msOutputDiryFolder,
			msTempDiry;
		
		/// <summary>
		/// Counter naming the temporary per-video WAV files.
		/// </summary>
		private int
			miTempWavFileNum 											= 0;


		/// <summary>
		/// Creates the title and empty pictures and the four normal pictures with slots 1..4, plus
		/// one area per slot including the title area.
		/// </summary>
		internal cSmartMobile() {
			mPicEmpty = new cSmartMobile.cPic(cPic.nType.Empty, miPIC_EMPTY);

			mPicTitle = new cSmartMobile.cPic(cPic.nType.Title, miPIC_TITLE);
			for (int jIndex=0; jIndex<=(miN_PIC - 1); jIndex++) {
				mPics[jIndex] = new cSmartMobile.cPic(cPic.nType.Normal, jIndex + 1);
			}

			mArea[miAREA_TITLE] = new cSmartMobileArea();
			for (int viArea=1; viArea<=miM_AREA; viArea++) {
				mArea[viArea] = new cSmartMobileArea();
			}
			mbAllowPaint = false;
		}

		internal int TotalPicSizeX {
			get {
				return miTotalPicSizeX;
			}
		}

		internal int TotalPicSizeY {
			get {
				return miTotalPicSizeY;
			}
		}

		public int NewFolderNum {
			get {
				return miNewFolderNum;
			}
		}

		/// <summary>
		/// Binds session and act; the title area gets no vocabulary file while the content areas
		/// are bound to the act's file.
		/// </summary>
		internal void Initialize(cSession vSession, cAct vAct) {
			mSession = vSession;
			mAct = vAct;
			mVF = vAct.mVF;
			mbPlayGrammarInfos = vSession.mTrainOpt.mbPlayGrammarInfos;

			mVPLayoutArgsTitle.SetAlignmentSmartMobileTitle();

			mArea[miAREA_TITLE].mVP.Initialize(vSession, null, null, null, cPicStyle.nType.SmartMobile);
			cStys vStys = mArea[miAREA_TITLE].mVP.Stys;
			// Vor Berechnung des Mindestserienabstandes m\u00fcssen Typen zugewiesen worden sein!
			cSty vStyFile = vStys.StyOfShortcut("f", false);
			// The title file-name and credits styles are adjusted here because
			// CalcExpSmartMobileTitle below reads the styles.
			if (vStyFile != null) {
				vStyFile.mfSize = 2;
				vStyFile.meColorType = cSty.nColorType.TextDarkBlue;
			}

			cSty vStyCredits = vStys.StyOfShortcut("k", false);
			if (vStyCredits != null) {
				vStyCredits.mfSize = -1;
				vStyCredits.mbItalic = false;
				vStyCredits.meColorType = cSty.nColorType.Absolute;
				vStyCredits.moColor = Color.FromArgb(96, 96, 96);
			}

			mVPLayoutScaleTitle.CalcExpSmartMobileTitle(vStys, mfTITLE_FONT_SIZE_MIN, mfTITLE_FONT_SIZE_MAX);
			
			for (int viArea=1; viArea<=miM_AREA; viArea++) {
				mArea[viArea].mVP.Initialize(vSession, mVF, null, null, cPicStyle.nType.SmartMobile);
			}
		}

		/// <summary>
		/// Releases the status object, all areas including the title area, and the watermark
		/// renderer.
		/// </summary>
		public void Dispose() {
			if (mStatus != null) {
				mStatus.Dispose();
			}

			for (int j=0; j<=miM_AREA; j++) {
				mArea[j].Dispose();
			}

			mVF = null;
			mSession = null;

			if (mTextRendererWatermark != null) {
				mTextRendererWatermark.Dispose();
			}
		}

		// Blättern
		//
		internal void InitSimpleCont(gM.nContBlock veCont, gM.nDirecSel veDirec, bool vbFourPics) {
			// Enables pictures 1..4 when vbFourPics, otherwise only pictures 1 and 2.
			for (int j=0; j<=miN_PIC - 1; j++) { mPics[j].mbPic = (vbFourPics)? (j < miN_PIC): (j < (miM_AREA - 1)); }
			
			// Erstmal Optionen f\u00fcr alle Bilder aus den gew\u00e4hlten Outputoptionen daf\u00fcr initialisieren
			for (int i=0; i<=(miM_AREA - 1) - 1; i++) {
				// The loop covers pictures 1 and 2 only; for word or form content with four
				// pictures it also makes the picture two places further on show phrases instead of
				// words, e.g. picture 3 when i is 0.
				cOutSimpleOpt vOutSimple = mPics[i].mOutSimple;

				vOutSimple.SetPrefs();

				switch (veCont) {
					case gM.nContBlock.Wrd:
					case gM.nContBlock.Form: {
						vOutSimple.SetShowWrdAndPhr(true, false);
						if (vbFourPics) {
							mPics[((i + (miM_AREA - 1))) + 1 - 1].mOutSimple.SetShowWrdAndPhr(false, true);
						}
						break;
					}
					
					case gM.nContBlock.Phr:
					case gM.nContBlock.Gap: {
						vOutSimple.SetShowWrdAndPhr(false, true);
						
						break;
					}

					case gM.nContBlock.WrdAndPhr:
					case gM.nContBlock.FormAndGap: {
						vOutSimple.SetShowWrdAndPhr(true, true);
						break;
					}
					
					default:
						gM.UnexpectedCase();
						break;
				}
			}

			// In word and phrase modes each picture pair is language 1 then language 2, swapped
			// for the other direction; in form and gap modes both pictures of a pair show the same
			// language, the first with empty gaps and the second with the solution filled in.
			bool vb12 = (veDirec == gM.nDirecSel.Lang1ToLang2);
			switch (veCont) {
				case gM.nContBlock.Wrd:
				case gM.nContBlock.Phr:
				case gM.nContBlock.WrdAndPhr: {
					// Blättern - L1->L2
					// Ask: Bild 1 -> L1, Bild 2 -> L2
					// Bild 3 (falls gew\u00e4hlt) -> L1, Bild 4 -> L2
					//
					mPics[0].miCont = vb12? 0: 1;
					mPics[1].miCont = vb12? 1: 0;
					mPics[0].mOutSimple.SetGapContSolutionNoMark();
					mPics[1].mOutSimple.SetGapContSolutionNoMark();
					
					if (vbFourPics) {
						mPics[2].miCont = vb12? 0: 1;
						mPics[3].miCont = vb12? 1: 0;
						mPics[2].mOutSimple.SetGapContSolutionNoMark();
						mPics[3].mOutSimple.SetGapContSolutionNoMark();
					}

					break;
				}

				case gM.nContBlock.Form:
				case gM.nContBlock.Gap:
				case gM.nContBlock.FormAndGap: {
					// Blättern - L1 -> Formen, L2 -> L\u00fccken
					// Bild 1 -> L1 (L\u00e4ngen in der L\u00fccken), Bild 2 -> L2 (komplett)
					// Bild 3 -> L1 (L\u00e4ngen in der L\u00fccken), Bild 4 -> L2 (komplett)
					//
					mPics[0].miCont


						
						= vb12? 0: 1;
					mPics[1].miCont = vb12? 0: 1;	// wiederspricht nicht gewähltem Frage-/Antwortlayout, da die ersten beiden Bilder immer Fragebilder sind
					mPics[0].mOutSimple.SetGapContEmpty();
					mPics[1].mOutSimple.SetGapContSolutionInBlock();

					if (vbFourPics) {
						mPics[2].miCont = vb12? 0: 1;
						mPics[3].miCont = vb12? 0: 1;
						mPics[2].mOutSimple.SetGapContEmpty();
						mPics[3].mOutSimple.SetGapContSolutionInBlock();
					}

					break;
				}
				
				default:
					gM.UnexpectedCase();
					break;
			}
		}


		// Audio
		//
		internal void InitAudio(int viILang, bool vbWrd, bool vbPhr, bool vbForm, bool vbComment) {
			mbAudioWrd[viILang] = vbWrd;
			mbAudioPhr[viILang] = vbPhr;
			mbAudioForm[viILang] = vbForm;
			mbAudioComment[viILang] = vbComment;

			// A language counts as having audio when any of its line types is enabled.
			mbAnyAudio[viILang] = mbAudioWrd[viILang] || mbAudioPhr[viILang] || mbAudioForm[viILang] || mbAudioComment[viILang];
		}

		/// <summary>
		/// Maps the chosen audio format to mono PCM parameters; MP3 output is collected as 44.1 kHz
		/// 16-bit PCM and encoded in CompleteAndCloseVideo.
		/// </summary>
		internal void InitAudioFormat(cSmartMobileAudioFormat.nType veAudioFormat) {
			meAudioFormat = veAudioFormat;
			switch (meAudioFormat) {
				case cSmartMobileAudioFormat.nType.PCM_44100_16: 
				case cSmartMobileAudioFormat.nType.MP3: {
					miPCMSamplesPerSec = 44100;
					mhPCMBitsPerSample = 16;
					mbPCMStereo = false;
					break;
				}

				case cSmartMobileAudioFormat.nType.PCM_22050_16: {
					miPCMSamplesPerSec = 22050;
					mhPCMBitsPerSample = 16;
					mbPCMStereo = false;
					break;
				}

				case cSmartMobileAudioFormat.nType.PCM_11025_16: {
					miPCMSamplesPerSec = 11025;
					mhPCMBitsPerSample = 16;
					mbPCMStereo = false;
					break;
				}

				case cSmartMobileAudioFormat.nType.PCM_11025_8: {
					miPCMSamplesPerSec = 11025;
					mhPCMBitsPerSample = 8;
					mbPCMStereo = false;
					break;
				}
				
				default:
					gM.UnexpectedCase();
					break;
			}
		}

		/// <summary>
		/// Finalises the picture settings, marks pictures that fill the gaps of the previous one,
		/// assigns pictures to areas and computes the area geometry; it relies on the pictures and
		/// miTotalPicSizeX/Y being set already.
		/// </summary>
		internal void InitFinish() {
			mPicTitle.mbPic = true;
			mPicTitle.mOutSimple.SetPrefs();
			mPicTitle.mdDuration = mdTITLE_DURATION_s;
			
			miPicCount = 0;
			foreach (cPic vPic in mPics) {
				if (vPic.mbPic) {
					miPicCount += 1;
				}
			}

			// A picture fills the gaps of its predecessor when both show the same language and
			// block, the previous one has empty gaps and this one shows the solution;
			// StartTreatPic then plays only form-line audio for it.
			cOutSimpleOpt vPrevOutSimple = null;
			int iPrevCont = 0;
			foreach (cPic vPic in mPics) {
				vPic.mbPicFillsGapsOfLastPic = false;
				if (vPic.mbPic) {
					if (vPrevOutSimple != null &&
                        iPrevCont == vPic.miCont &&
						vPrevOutSimple.HasGapContEmpty &&
						vPrevOutSimple.Block == vPic.mOutSimple.Block &&
						vPic.mOutSimple.HasGapContSolutionInBlock)
					{

						vPic.mbPicFillsGapsOfLastPic = true;
					}

					vPrevOutSimple = vPic.mOutSimple;
					iPrevCont = vPic.miCont;
				}
			}


			int Zeilen = 1;
			int Spalten = 1;

			switch (mePicLayout) {
				case nPicLayout.T2Horizontal:	Spalten = 2; break;
				case nPicLayout.T2Vertical:		Zeilen = 2; break;
				case nPicLayout.T1:
					break;
				default:
					gM.UnexpectedCase();
					break;
			}

			int MaxPicsInArea = Zeilen * Spalten;

			mPicTitle.miMainArea = miAREA_TITLE;

			// A new area starts whenever the language changes between consecutive enabled
			// pictures, wrapping after MaxPicsInArea: with T2Horizontal and pictures L1, L2, L1,
			// L2 the areas are 1, 2, 1, 2, while with T1 every picture lands in area 1.
			int miLastCont = -1;
			int miCurArea  = 0;
			miNArea = 1;

			foreach (cPic vPic in mPics) {
				if (vPic.mbPic) {
					if (vPic.miCont != miLastCont) {
						miCurArea += 1;

						if (miCurArea > MaxPicsInArea) {
							miCurArea -= MaxPicsInArea;
						}
					}

					vPic.miMainArea = miCurArea;
					miNArea = System.Math.Max(miNArea, miCurArea);
					miLastCont = vPic.miCont;
				}
			}

			// If all pictures share one area, the two-area grid is dropped so that area gets the
			// whole canvas.
			if (miNArea == 1) {
				Zeilen = 1;
				Spalten = 1;
			}

			// Die Bereiche null bis drei werden belegt:
			//
			int miAreaSizeX = gV.DivFloor(miTotalPicSizeX - (Spalten - 1) * miPIC_GAP_X_px, Spalten);
			int miAreaSizeY = gV.DivFloor(miTotalPicSizeY - (Zeilen - 1) * miPIC_GAP_Y_px, Zeilen);

			miAllAreasOffsetX = 0;
			miAllAreasOffsetY = 0;
			miAllAreasSizeX = (Spalten * miAreaSizeX) + (Spalten - 1);
			miAllAreasSizeY = (Zeilen * miAreaSizeY) + (Zeilen - 1);

			int viArea = 0;
			// Areas are numbered column by column, so with one column and two rows area 2 lies
			// below area 1.
			for (int iSpalten = 1; iSpalten <= Spalten; iSpalten++) {
				for (int iZeilen = 1; iZeilen <= Zeilen; iZeilen++) {
					viArea += 1;
					mArea[viArea].SetSizeAndOffset(
                        miAreaSizeX, 
						miAreaSizeY, 
						(iSpalten - 1) * (miAreaSizeX + miPIC_GAP_X_px), 
						(iZeilen - 1) * (miAreaSizeY + miPIC_GAP_Y_px));
				}
			}

			mVPLayoutArgs.SetInsetSmartMobile(miAreaSizeX, miAreaSizeY);


			// With the 80 px strip the title area is shifted right by 80 px and narrowed by the
			// same amount; a canvas narrower than 200 px keeps the whole width for the title.
			int viLogoAreaWidth = miTITLE_LOGO_AREA_WIDTH_px + miTITLE_LOGO_AREA_GAP_px;
			mbPaintTitleLogoArea = miTotalPicSizeX >= Convert.ToInt32(viLogoAreaWidth * 2.5);

			if (mbPaintTitleLogoArea) {
				mArea[miAREA_TITLE].SetSizeAndOffset(miTotalPicSizeX - viLogoAreaWidth, miTotalPicSizeY, viLogoAreaWidth, 0);
			} else {
				mArea[miAREA_TITLE].SetSizeAndOffset(miTotalPicSizeX, miTotalPicSizeY, 0, 0);
			}

			mVPLayoutArgsTitle.SetInsetSmartMobile(mArea[miAREA_TITLE].miSizeX, mArea[miAREA_TITLE].miSizeY);
		}

        /// <summary>
        /// Checks destination, lesson name and that at least one picture is enabled, showing a
        /// message and focusing the matching control through the delegate on the first failure; it
        /// may prepend the placeholder to msFolderName after asking. An exception thrown by any
        /// check is caught and the method then returns true.
        /// </summary>
        public bool IsValid(bool vbForPreview, FocusControl vdelFocusControl = null) {
            try {
                cUI vUI = mSession.mUI;

                if (string.IsNullOrEmpty(msDiryDest)) {
                    if (vdelFocusControl != null) {
                        vdelFocusControl(nFocus.TpgFormat);
                    }
                    vUI.MsgBoxWithProgramTitle(vUI.Res(8795, "Bitte geben Sie den Ausgabeordner an!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return false;
                }

                if (string.IsNullOrEmpty(msFolderName)) {
                    if (vdelFocusControl != null) {
                        vdelFocusControl(nFocus.FolderName);
                    }
                    vUI.MsgBoxWithProgramTitle(vUI.Res(8796, "Bitte geben Sie einen Lektionsnamen für die Ausgabedatei(en) ein!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return false;
                }

                // Output split into several videos or folders needs a distinct name per part, so
                // the placeholder must be present; any answer other than Yes ends validation with
                // false.
                if (IsVideo || !mbOneFolder) {
                    if (!msFolderName.Contains(msFOLDER_NAME_TAG_NUM_CODE)) {
                        if (vdelFocusControl != null) {
                            vdelFocusControl(nFocus.TpgFolder);
                        }
                        if (mSession.mUI.MsgBoxWithProgramTitle(vUI.Res(8797, "Der Lektionsname muss den Platzhalter 'fortlaufende Nummer' enthalten, damit die Ausgabe in mehrere Lektionen aufgeteilt werden kann.") + "\r\n\r\n" + vUI.Res(8798, "Soll der Platzhalter 'fortlaufende Nummer' am Beginn des Lektionsnamens ergänzt werden?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) {
                            return false;
                        }

                        msFolderName = "<1> " + msFolderName;
                    }

                }

                if (miPicCount == 0) {
                    if (vdelFocusControl != null) {
                        vdelFocusControl(nFocus.ChkPic);
                    }
                    vUI.MsgBoxWithProgramTitle(vUI.Res(8799, "Bitte aktivieren Sie mindestens eine der Optionen '1. Bild', '2. Bild' etc."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return false;
                }
            } catch { }

            return true;
        }

		/// <summary>
		/// Sets the flag polled by the processing loops; work stops after the entry in progress.
		/// </summary>
		internal void Cancel() {
			mbCancel = true;
		}

		public bool WasCancelled {
			get {
				return mbCancel;
			}
		}

		/// <summary>
		/// Runs the whole export: builds the entry list, prepares the temp folder and background
		/// sound, processes the entries in list or scheduler order, then closes the last video and
		/// empties the temp folder. A preview forces picture output and keeps the selection order.
		/// </summary>
		internal void Start(BackgroundWorker vbgwSmartMobile, cSelection vSelection, cSmartMobilePreview vPreview = null) {
			// Abf abarbeiten
			mbCancel = false;

			if (vPreview != null) {
				meFormatType = cSmartMobileFormat.nType.Pics;
			}

			mStatus = new cSmartMobileStatus(vbgwSmartMobile, IsVideo);
			mStatus.msTask = mSession.mUI.Res(8800, "Vorbereitung ...");
			mStatus.mdProgress = 0;
			mStatus.miNAbf = 0;

            mStatus.mGraphState.Clear();
            mStatus.mGraphState.miVocCount[0] = 0;
            mStatus.mGraphState.Visible = true;

            mStatus.ResetStat();
			mStatus.Refresh();

			mAbfTitle = new cSmartMobileAbf();
			mAbfs.Clear();

			int iItem = 0;
			// The list follows the selection order; a cancel here leaves a partial list, and Start
			// returns before any output is made.
			foreach (cSelection.cItem vItem in vSelection.mItems) {
				iItem += 1;

				mAbfs.Add(new cSmartMobileAbf(vItem.miVocID));
				mStatus.miNAbf += 1;
                mStatus.mGraphState.miVocCount[0]++;

                if (mbCancel) {
					break;
				}

                mStatus.mdProgress = (double)iItem / (double)vSelection.Count * 100;
            }

			msSelectionCaption = vSelection.msCaption;

			if (mbCancel) {
				return;
			}


			mStatus.SetTaskMain(mSession.mUI);
			mStatus.mdProgress = 0;
			mStatus.ResetStat();
			mStatus.Refresh();
			
			gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
			
			msOutputDiryFolder = "";

			// Video renders into a fresh subfolder of the user's temp folder whose random
			// nine-digit name does not exist yet.
			if (IsVideo) {
				msTempDiry = mSession.mUser.TempDiry;
				string vsRandom = "";
				do {
					vsRandom = gV.DataStrDigits(gV.RndInt(0, 999999999), 9, true);
				} while (gIO.DiryExists(msTempDiry, vsRandom));
				
				msTempDiry = gIO.WithDirSep(gIO.DiryCombine(msTempDiry, vsRandom));
				gIO.CreateDiry(msTempDiry);

				msOutputAviPth = "";
			}

			mBackgroundSoundProvider.Start(mVF, mSession.mMusic, gM.mInstallInfo, mSession.mUser);

			// Each position is swapped with a randomly chosen one; preview is never shuffled.
			if (mbMixAbf && vPreview == null) {
				for (int vjAbf=0; vjAbf < mAbfs.Count; vjAbf++) {
                    int viAbf = gV.RndInt(0, mAbfs.Count - 1);
					cSmartMobileAbf vTmp = mAbfs[vjAbf];
					mAbfs[vjAbf] = mAbfs[viAbf];
					mAbfs[viAbf] = vTmp;
				}
			}
			

			msWatermarkText = gM.mInstallInfo.WatermarkText(gM.mAccess, mSession.mUI);

			// StartTreatAbf increments the file number per entry, so it starts from zero for each
			// run.
			miFileNum = 0;

			// mAbfs abarbeiten
			if (mbUseSort) {
				StartUseSort(vPreview);
			} else {
				StartUseSys(vPreview);
			}

			// The last video is still open after processing and is closed here; then every file in
			// the temp folder is deleted, and with confirmation on a suffix other than image, WAV
			// or MP3 is reported first.
			if (IsVideo) {
				CompleteAndCloseVideo();
				foreach (string vsFile in gIO.SecureGetFiles(msTempDiry, "*.*", false)) {
					if (gV.Confirm(false)) {
						// Im Video-Temp-Ordner d\u00fcrfen nur Grafik- und WAVE-Dateien enthalten sein!
						//
						string vsSuffix = gIO.SuffixOfFile(vsFile, true).ToLower();
						if (vsSuffix != msImageSuffix && vsSuffix != ".wav" && vsSuffix != ".mp3") {
							gM.UnexpectedCase();
						}
					}
					gIO.SecureKill(vsFile);
				}
				gIO.SecureKillDiry(msTempDiry, false);
			}

			mStatus.Refresh();

			mBackgroundSoundProvider.Finish();
		}


		/// <summary>
		/// Processes the title and then each entry exactly once in list order; the digit count
		/// covers the entry count, so 1500 entries give four digits.
		/// </summary>
		private void StartUseSort(cSmartMobilePreview vPreview) {
			miFileNumDigits = System.Math.Max(gV.DataStr(mAbfs.Count).Trim().Length, miFILE_NUM_DIGITS_MIN);

			StartTreatAbf(mAbfTitle, vPreview);

			int iAbf = 0;
			foreach (cSmartMobileAbf vAbf in mAbfs) {
				StartTreatAbf(vAbf, vPreview);
				iAbf += 1;
				if (mAbfs.Count > 0) {
                    mStatus.mdProgress = (double)iAbf / (double)mAbfs.Count * 100;
                }
                // Graph counters move one entry from waiting to done.
                mStatus.mGraphState.miVocCount[0]--;
                mStatus.mGraphState.miVocCount[1]++;

                if (mbCancel) {
					break;
				}

				if (vPreview != null && vPreview.StopCreation) {
					break;
				}
			}
		}


		/// <summary>
		/// Orders output with the repetition system: entries are introduced one at a time,
		/// rendered, and queued again with the delay of the box they move into, so one entry can
		/// appear several times before it leaves the queue.
		/// </summary>
		private void StartUseSys(cSmartMobilePreview vPreview) {
            // Level-System mis-use: bestimmt die Reihenfolge der VOKabeln im SmartMobile-Serie

            cToAsk vToAsk = new cToAsk();

			// Training results set extra repetitions: no result counts as new, category 3 gets one
			// extra pass and categories 4 and 5 get two.
			if (mbRepeatIfNew || mbRepeatIfLowValue) {
				cHashItems<cTrainResult> vTrainResults = mSession.mUser.mTrainResults;
				cTrainResult vResult = null;

				short vhColorScale = mSession.mWinOpt.mFilterOpt.mhColorScale;
				int viVocResults = 0;
				foreach (cSmartMobileAbf vAbf in mAbfs) {
					viVocResults = 0;
					cVoc vVoc = mVF.VocOfID(vAbf.miVocID);
					if (vVoc != null) {
						vResult = vTrainResults.ItemOfHash(vVoc.Hash, false);
						if (vResult != null) {
							viVocResults = vResult.Value;
						}
					}
					if (viVocResults == 0) {
						if (mbRepeatIfNew) {
							vAbf.miExtraRepetition = 1;
						}
					} else if (mbRepeatIfLowValue) {
						switch (mSession.mTocStyles.CategoryOfVal(viVocResults, vhColorScale)) {
							case 1:
							case 2:
								break;
							case 3:
								vAbf.miExtraRepetition = 1;
								break;
							case 4:
							case 5:
								vAbf.miExtraRepetition = 2;
								break;
							default:
								break;
						}
					}
				}
			}

			// The digit count has to cover the largest file number the schedule can reach, which
			// FileNumMax computes.
			miFileNumDigits = System.Math.Max(gV.DataStr(FileNumMax(mAbfs)).Trim().Length, miFILE_NUM_DIGITS_MIN);


			mStatus.mGraphState.miVocCount[0] = mAbfs.Count;

			int iNextAbf = 0;

            int viLastAbf = -1;

			vToAsk.Clear();

			StartTreatAbf(mAbfTitle, vPreview);

			
			// When no entry is due, the next unused entry is introduced with box -1, which
			// Math.Abs below turns into box 1; once all entries are introduced, leading gaps in
			// the queue are skipped.
			do {
                if (!vToAsk.HasLeadingEntry) {
                    if (iNextAbf < mAbfs.Count) {
                        vToAsk.LeadingEntry = iNextAbf + 1;
                        mAbfs[iNextAbf].miBox = -1;
                        mStatus.mGraphState.miVocCount[0] -= 1;
                        mStatus.mGraphState.miVocCount[1] += 1;
                        iNextAbf += 1;
                    } else {
                        if (vToAsk.IsEmpty) {
                            break;
                        }
                        vToAsk.RemoveLeadingGaps();
                    }
                }

				// Keeps the entry rendered last from coming directly again.
				vToAsk.PreventTwin(viLastAbf + 1);

				// cToAsk holds 1-based entry numbers.
				int viAbf = vToAsk.LeadingEntry - 1;
				cSmartMobileAbf vAbf = mAbfs[viAbf];
				bool vbSuccess = StartTreatAbf(vAbf, vPreview);

				if (mbCancel || vPreview != null && vPreview.StopCreation) {
					break;
				}

				viLastAbf = viAbf;

				// Entries with extra repetitions left move along the wrong-answer path and the
				// others along the right-answer path; an entry that produced no output goes to box
				// miNBox+1 with delay -1.
				int viOldBox = System.Math.Abs(vAbf.miBox);
				int viNewBox = 0;
				int viWDelay = 0;
				if (vbSuccess) {
					if (vAbf.miExtraRepetition > 0) {
						vAbf.miExtraRepetition -= 1;
						viNewBox = mSys.WBox(viOldBox, false);
						viWDelay = Convert.ToInt32(mSys.WDelay(viOldBox, false));
					} else {
						viNewBox = mSys.RBox(viOldBox);
						viWDelay = Convert.ToInt32(mSys.RDelay(viOldBox));
					}
				} else {
					viNewBox = mSys.miNBox + 1;
					viWDelay = -1;
				}



				mStatus.mGraphState.miVocCount[viOldBox] -= 1;
				mStatus.mGraphState.miVocCount[viNewBox] += 1;

				vAbf.miBox = viNewBox;

				// Queues the entry again after the delay of its new box; a negative delay means it
				// is not queued again.
				if (viWDelay >= 0) {
					vToAsk.DelayEntry(0, viWDelay, viAbf + 1, gM.nTT.Super, 0);
				}

				vToAsk.RemoveLeadingEntry();


                // Progress is derived from how the entries are spread over the boxes.
                mStatus.mdProgress = 100*mStatus.mGraphState.Progress(mSys.miNBox);
            } while (!mbCancel && (!vToAsk.IsEmpty || iNextAbf < mAbfs.Count));
		}
		
		// Erledigt alle Ausgabedateien, die auf das Ergebnis von Abf abh\u00e4ngig sind
		// Ergebnis von Abf ist TRUE, wenn einige Ausgabedateien geschrieben werden konnten (kein Abbruch)
		// Bei Preview : Eintr\u00e4ge zu vPreview zuf\u00fcgen Objekt Preview erg\u00e4nzen
		private bool StartTreatAbf(cSmartMobileAbf vAbf, cSmartMobilePreview vPreview) {
			// First decides whether this entry must start a new output unit. In video the entry's
			// length is estimated as the title time, or the sum of the enabled pictures' stored or
			// default durations, plus the pause; a video at 170 s, an entry of 12 s and a 180 s
			// limit start a new video.
			bool vbTreatAbf = false;

            if (IsVideo) {
                if (mStatus.mdOutputVideoDuration_sec > 0) {
                    double vVideoDuration_sec = 0;
                    if (vAbf.IsTitle) {
                        vVideoDuration_sec = mdTITLE_DURATION_s;
                    } else {
                        int iCont = 0;
                        foreach (cPic vPic in mPics) {
                            iCont++;
                            if (vPic.mbPic) {
                                if (vAbf.mdDuration[iCont] > 0) {
                                    vVideoDuration_sec += vAbf.mdDuration[iCont];
                                } else {
                                    vVideoDuration_sec += vPic.mdDuration;
                                }
                            }
                        }
                    }
                    vVideoDuration_sec += mdDurationPause;
                    vbTreatAbf = mStatus.mdOutputVideoDuration_sec + vVideoDuration_sec > mdVideoDuration_sec;

                    // A new video also starts when the temp WAV would keep less than five times
                    // the entry's length after a 60 s reserve.
                    if (mOutputWavFile != null) {
                        // additional 60s for reserve of future silence
                        vbTreatAbf |= (mOutputWavFile.RemainingMemory_sec - 60f) < (5d * vVideoDuration_sec);
                    }
                }
            } else if (!mbOneFolder && mStatus.miOutputFolderFileCount > 0) {
				// In split image mode 98 files plus 3 pictures against a folder size of 100 start
				// a new folder.
				vbTreatAbf = mStatus.miOutputFolderFileCount + miPicCount > miFolderSize;
			}

			// The first entry always creates an output unit because msOutputDiryFolder starts
			// empty.
			if (string.IsNullOrEmpty(msOutputDiryFolder) || vbTreatAbf) {
				// neuen Ordner anlegen
				mStatus.miOutputFolderFileCount = 0;
				mStatus.mlOutputFolderLength = 0;
				mStatus.Refresh();

				string msOutputFolderName = "";
				// Looks for the first folder number whose name does not yet hold files with this
				// file number and suffix; if such files exist and the name has no placeholder, the
				// name cannot change, so the run is cancelled with a message.
				while (true) {
					msOutputFolderName = gV.DataStrDigits(miNewFolderNum, miFOLDER_NAME_TAG_NUM_LEN, true);
					msOutputFolderName = gV.SReplace(msFolderName, msFOLDER_NAME_TAG_NUM_CODE, msOutputFolderName, false);

                    // Image names get a separator before the file number unless the name already
                    // ends in a path separator, underscore, hyphen or space.
                    if (!IsVideo) {
                        msOutputFolderName += FileNameBit1Sep(msOutputFolderName);
                    }

                    string vsPth;
                    vsPth = gIO.DiryCombine(msDiryDest, msOutputFolderName) + FileNameBit2Num(miFileNum, miFileNumDigits) + "*" + OutputSuffix;
					if (!gIO.FileExists(vsPth)) {
						break;
					}

					vsPth = gIO.DiryCombine(msDiryDest, msOutputFolderName) + "*" + OutputSuffix;
					if (!msFolderName.Contains(msFOLDER_NAME_TAG_NUM_CODE)) {
                        mSession.mUI.MsgBoxWithProgramTitle(gV.Tx(mSession.mUI.Res(8802, "Der Zielordner '~1' existiert bereits und enthält Grafikdateien vom Typ '~2'. Bitte ändern Sie die Einstellungen in der Registerkarte 'Dateiname(n)', indem Sie z.B. den Platzhalter <fortlaufende Nummer> in den Lektionsnamen einfügen."), new string[] { gIO.DiryOf(vsPth), gIO.FileOf(vsPth), OutputSuffix }), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                        mbCancel = true;
						return false;
					}

					miNewFolderNum += 1;
				}

				// The dummy file name only serves to get the directory the files actually land in,
				// because the folder name may be a file prefix inside msDiryDest or end with a
				// separator and name a subfolder.
				string vsFileName = "0000.png";
                msOutputDiryFolder = gIO.DiryCombine(msDiryDest, msOutputFolderName);
				string vsFileDiry = gIO.DiryOf(msOutputDiryFolder + vsFileName);
				// Preview creates no directories.
				if (vPreview == null) {
					gIO.CreateDiry(vsFileDiry);
				}

				if(string.IsNullOrEmpty(msDiryDestFirst)) {
					msDiryDestFirst = vsFileDiry;
				}
				msDiryDestLast = vsFileDiry;

                if (IsVideo) {
                    mStatus.SetNewFolder(msDiryDest, msOutputFolderName + OutputSuffix);
                } else {
                    mStatus.SetNewFolder(msDiryDest, msOutputFolderName);
                }

                mStatus.Refresh();

				miNewFolderNum += 1;

				// Image file numbers restart in each folder, while video file numbers keep
				// counting across videos.
				if (!IsVideo) {
					miFileNum = 0;
				}
			}


			// Aufzuz\u00e4hlende Eintragsinformationen berechnen
			//
			cVoc vVoc = null;

			if (vAbf.IsTitle) {
				mStatus.msEntryCaption1 = mSession.mUI.Res(9406, "Titelbild");
				mStatus.msEntryCaption2 = "";
			} else {
				vVoc = mVF.VocOfID(vAbf.miVocID);
				// An entry whose vocabulary no longer exists is skipped before it consumes a file
				// number.
				if (vVoc == null) {
					return false;
				}

				mStatus.msEntryCaption1 = vVoc.Caption1;
				mStatus.msEntryCaption2 = vVoc.Caption2;
			}


			// Consumed here and given back at the end when no picture was saved, so the numbers
			// stay without holes.
			miFileNum += 1;

			string vsFileNum = FileNameBit2Num(miFileNum, miFileNumDigits);

			bool vbAnyPicSaved = false;
			
            
			if ( vAbf.IsTitle) {
				mCurPic = mPicTitle;

				if (StartTreatPic(null, vsFileNum, vAbf, vPreview)) {
					vbAnyPicSaved = true;
				}
			} else {
                foreach (cPic vPic in mPics) {
                    mCurPic = vPic;

                    if (StartTreatPic(vVoc, vsFileNum, vAbf, vPreview)) {
                        vbAnyPicSaved = true;
                    }
                }
            }


            // A pause frame is added only in video, once an AVI is open and at least one picture
            // of this entry was written.
            if (mdDurationPause > 0 && vbAnyPicSaved) {
				if (IsVideo && gV.StrHasContent(msOutputAviPth)) {
					mCurPic = mPicEmpty;

					if (StartTreatPause(vsFileNum, vPreview)) {
						vbAnyPicSaved = true;
					}
				}
			}

			mCurPic = null;
			
			mStatus.Refresh();

			if (vbAnyPicSaved) {
				if (vPreview != null) {
					vPreview.miIEntry += 1;
				}
			} else {
				miFileNum -= 1;
			}
			
			return vbAnyPicSaved;
		}

		/// <summary>
		/// Suffix of the output unit: .avi for video, otherwise the image suffix.
		/// </summary>
		private string OutputSuffix {
			get {
				if (IsVideo) {
					return ".avi";
				} else {
					return msImageSuffix;
				}				
			}
		}

		/// <summary>
		/// Zero-based position in mPics, or -1 for the title and empty pictures.
		/// </summary>
		private int PicIndexOf(cPic vPic) {
			for (int i=0; i<miN_PIC; i++) {
				if (mPics[i] == vPic) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Renders mCurPic for one entry: reuses files cached by an earlier rendering if any,
		/// otherwise composes and lays out the VP, collects the picture's audio, paints one bitmap
		/// per scroll offset and writes it as an image or as video frames. Returns false when the
		/// picture is disabled, has no language or composes to nothing.
		/// </summary>
		private bool StartTreatPic(cVoc vVoc, string vsFileNum, cSmartMobileAbf vAbf, cSmartMobilePreview vPreview) {
			if (!mCurPic.mbPic) {
				return false;
			}

			int viISetting = mCurPic.Lang;
			if (viISetting < 0) {
				return false;
			}

			int viIPicIndex = PicIndexOf(mCurPic);


			// The name is the file number plus a letter: a for the title and for picture 1, b to d
			// for pictures 2 to 4, e.g. 007b.
			string vsFileName = vsFileNum + (mCurPic.IsTitle? FileNameBit3PicTitle: FileNameBit3PicNormal(viIPicIndex));
            string msOutputPth = "";


            // In video this path names the AVI: the folder path itself, or a file named Video
            // inside it when the folder ends with a separator.
            if (IsVideo) {
                if (gV.StrEndsWithB(msOutputDiryFolder, gIO.DirSepChar)) {
                    msOutputPth = msOutputDiryFolder + "Video";
				} else {
                    msOutputPth = msOutputDiryFolder;
                }
                mStatus.msFile = vsFileName;
            } else {
                msOutputPth = msOutputDiryFolder + vsFileName;
                mStatus.msFile = vsFileName + OutputSuffix;
			}


			// In scheduler mode the same entry comes back; files stored by its earlier rendering
			// are copied or added as frames instead of being rendered again.
			if (vPreview == null && gV.StrHasContent(vAbf.msPthBase[mCurPic.miAbfIndex])) {
                if (StartTreatPicCopyFiles(vAbf, msOutputPth)) {
                    return true;
                }
			}


			int viMainArea = mCurPic.miMainArea;
			cSmartMobileArea vArea = mArea[viMainArea];
			cVP vVP = vArea.mVP;
			
			cOutSimpleOpt vOutSimple = mCurPic.mOutSimple;


			cVPLayoutArgs vVPLayoutArgs = null;
			cVPLayoutScale vVPLayoutScale = null;

			// The title uses its own entry, layout arguments and scale, prepared in Initialize.
			if(vAbf.IsTitle) {
				vVP.VEntry = StartTreatPicCalcTitleVEntry();
				vVPLayoutArgs = mVPLayoutArgsTitle;
				vVPLayoutScale = mVPLayoutScaleTitle;
			} else {
				vVP.VEntry = new cVEntry(viISetting, vVoc.VEntry(viISetting), true, true, true, true, mVF, -1, false, "");

				vVPLayoutArgs = mVPLayoutArgs;
				vVPLayoutScale = mVPLayoutScale;
			}

			vVP.CreateNewFillIns();
			vVP.Compose(gM.nCT.QU, vOutSimple.CalcComposeMask((short)viISetting, vVP.PicStyleEmbedded, vVP.Stys, mSession.mUI), cVP.nGapWizard.CreateFillIns,0, gM.nAbfCont.Translation, false, mSession.mUI);

			// Nothing is visible for this language and mask.
			if (vVP.miNPrePrin == 0) {
				return false;
			}


			// Layout

			vVP.Layout(mSession, gM.nCT.QU, vArea.miSizeX, vArea.miSizeY, vVPLayoutArgs, vVPLayoutScale, false);

			// Reading time of the title counts half.
			if (vAbf.IsTitle) {
				vAbf.miReadingTimeCharCount[mCurPic.miAbfIndex] = gV.HalfFloor(vVP.ReadingTimeCharCount);
			} else {
				vAbf.miReadingTimeCharCount[mCurPic.miAbfIndex] = vVP.ReadingTimeCharCount;
			}
			// Display time grows with the text: a base of 4 s, 5 s per 100 characters and 60
			// characters give 4 + 5 * 60 / 100 = 7 s.
			vAbf.mdDuration[mCurPic.miAbfIndex] = mCurPic.mdDuration + mdAddDurationPerChar[mCurPic.Lang] * vAbf.miReadingTimeCharCount[mCurPic.miAbfIndex] / 100.0;

			if (vPreview == null) {
				mbAllowPaint = true;
			}

			cBoxedDouble vAddAudioDuration = new cBoxedDouble(0);

			string vsWavPth = "";
			cWavFile vChildWavFile = null;

			// The picture's audio goes into its own WAV in the temp folder, which is padded later
			// and appended to the video's WAV.
			if (UsesAudio && vPreview == null) {
                vsWavPth = gIO.PthCombine(msTempDiry, (vsFileName + ".wav"));
				if (gIO.FileExists(vsWavPth)) {
					gM.UnexpectedCase();
					gIO.SecureKill(vsWavPth);
				}

				vChildWavFile = new cWavFile(vsWavPth, miPCMSamplesPerSec, mhPCMBitsPerSample, mbPCMStereo, false);

				vAddAudioDuration.mdValue = 0;

				if (!vAbf.IsTitle) {
					// Lines are visited in fill-in sequence order and skipped when hidden, when
					// their word or phrase audio is off, when a form line sits in a picture with
					// empty gaps, or when a non-form line sits in a picture that only fills the
					// previous picture's gaps.
					cFillInTablePosSeq vSequ = new cFillInTablePosSeq(vVP.VEntry, mVF);
					for (int viPostLin=0; viPostLin < vVP.VEntry.LinCount; viPostLin++) {
						int viLin = vSequ.mjVLinOfIndex[viPostLin];
						cVLin vLin = vVP.VEntry.mVLins[viLin];

						if (!vOutSimple.VLinVisible(vLin)) {
							continue;
						}

						if (vLin.IsWrd && !mbAudioWrd[viISetting]) {
							continue;
						}

						if (vLin.IsPhr && !mbAudioPhr[viISetting]) {
							continue;
						}

						if (vLin.meType == cVLin.nType.Form && vOutSimple.GapContEmpty) {
							continue;
						}

						if (vLin.meType != cVLin.nType.Form && mCurPic.mbPicFillsGapsOfLastPic) {
							continue;
						}

						bool bAudExist = false;
						switch (vLin.Type) {
							case cVLin.nType.Normal:
								bAudExist = true;
								break;
							case cVLin.nType.Form:
								bAudExist = mbAudioForm[viISetting];
								break;
							case cVLin.nType.Comment:
							case cVLin.nType.GeneralComment:
								bAudExist = mbAudioComment[viISetting];
								break;
							default:
								gM.UnexpectedCase();
								bAudExist = false;
								break;
						}

						if (bAudExist && vLin.mVMeds.HasAud) {
                            StartTreatPicVLin(vLin, mVF, vAbf, viISetting, vPreview, vAddAudioDuration, msTempDiry, vChildWavFile);

							// In verb-table files half a second of silence follows a comment when
							// both form and comment audio are on.
							if (mVF.IsLKGVerbTables && vLin.Type == cVLin.nType.Comment && mbAudioForm[viISetting] && mbAudioComment[viISetting]) {
								vAddAudioDuration.mdValue += StartAddSilence(0.5, null, vChildWavFile);
							}

						}
					}
				}
			}

            // The title shows only the title area; content shows every area up to the picture's
            // main area, so earlier pictures stay visible next to it.
            if (vAbf.IsTitle) {
                mArea[miAREA_TITLE].mbVisible = true;
                mArea[miAREA_TITLE].miPaintOffsetY_px = 0;
            } else {
                // Im 2-Bereiche-Layout braucht man fuer die VAs aber auch noch die andere Bild-Spalte!!
                for (int viArea = 1; viArea <= miM_AREA; viArea++) {
                    mArea[viArea].mbVisible = viArea <= viMainArea;
                    mArea[viArea].miPaintOffsetY_px = 0;
                }
            }


            #region Loop + WifPictureToWavFile
            string vsPth = "";
            try {
				double vdDurationSum_sec = 0;

                // An area whose content needs scrolling yields several offsets, each painted as
                // its own image.
                int viOffsetCount = vArea.OffsetCount();


				// Duration is split over the offsets and stretched to fit the audio: 6 s over 3
				// offsets gives 2 s each, but 9 s of audio gives 3 s each.
				double vdStoredDuration = vAbf.mdDuration[mCurPic.miAbfIndex];
				if (viOffsetCount > 1) {
					vdStoredDuration /= viOffsetCount;
				}

				if (vdStoredDuration * viOffsetCount < vAddAudioDuration.mdValue) {
					vdStoredDuration = vAddAudioDuration.mdValue / viOffsetCount;
				}

				string vsDiryDest;
				string vsPthBase;
				if (IsVideo) {
					vsDiryDest = msTempDiry;
					vsPthBase = gIO.PthCombine(msTempDiry, vsFileName);
				} else {
					vsDiryDest = msDiryDest;
					vsPthBase = msOutputDiryFolder + vsFileName;
				}

				for (int viOffset = 1; viOffset <= viOffsetCount; viOffset++) {
					if (viOffsetCount > 1) {
						vsPth = vsPthBase + FileNameBit4Offset(viOffset) + msImageSuffix;
					} else {
						vsPth = vsPthBase + msImageSuffix;
					}

					if (vPreview == null) {
						// Paint is the callback here, so mbAllowPaint and mCurPic must already be
						// set.
						Bitmap vCanvasBmp = gM.OS.PaintToBitmap(miTotalPicSizeX, miTotalPicSizeY, Paint);

						vCanvasBmp.Save(vsPth, meImageFormat);
						if (IsVideo) {
                            // Frame times are rounded up to whole frames, so the summed video
                            // length can exceed the stored duration.
                            double vdVideoDuration = StartTreatPicAddBmpToVideo(vCanvasBmp, msOutputPth + OutputSuffix, vdStoredDuration);
                            vdDurationSum_sec += vdVideoDuration;
                        }
						vCanvasBmp.Dispose();

						mStatus.FileCreated(gIO.SecureFileSize(vsPth));
					} else {
						// Preview stores the path relative to the destination, whether more
						// offsets follow, and the current scroll offset.
						vPreview.Add(new cSmartMobilePreviewItem(vAbf.miVocID, mCurPic, viISetting, vsPth.Substring(vsDiryDest.Length), (viOffset < viOffsetCount), vArea.miPaintOffsetY_px));
					}
					if (viOffset < viOffsetCount) {
						vArea.IncreaseOffset();
					}
                }

				// The picture's audio is padded with silence up to the frame-rounded video length,
				// background sound is mixed in, and the result is appended to the video's WAV;
				// audio longer than the stored duration raises it.
				if (UsesAudio && vPreview == null) {
					if (vdDurationSum_sec > vAddAudioDuration.mdValue) {
						vAddAudioDuration.mdValue += StartAddSilence(vdDurationSum_sec - vAddAudioDuration.mdValue, vPreview, vChildWavFile);
					}
					if (vAddAudioDuration.mdValue > vAbf.mdDuration[mCurPic.miAbfIndex]) {
						vAbf.mdDuration[mCurPic.miAbfIndex] = vAddAudioDuration.mdValue;
					}

					mBackgroundSoundProvider.AddSoundTo(vChildWavFile, mSession.mUI);
					mOutputWavFile.AppendFile(vChildWavFile);
					mStatus.mlOutputWavFileLength = mOutputWavFile.mlDataEnd;

					if (vChildWavFile != null) {
						vChildWavFile.Close();
						vChildWavFile.Dispose(true);
					}
				}


				// Only in scheduler mode are base path, offset count and audio path cached so a
				// repeated entry can reuse them; list mode renders each entry once.
				if (vPreview == null && !mbUseSort) {
                    int viIndex = mCurPic.miAbfIndex;
					vAbf.msPthBase[viIndex] = vsPthBase;
					vAbf.miOffsetCount[viIndex] = (viOffsetCount > 1)? viOffsetCount: 0;
                    vAbf.msPthAudio[viIndex] = vsWavPth;
				}
            } catch (System.Exception ex) {
				gM.ErrorMsgDev(ex, vsPth);
			}
            #endregion

            mbAllowPaint = false;


			return true;
		} // StartTreatPic

		/// <summary>
		/// Builds the title entry: folder, file name, entry count, languages, selection caption and
		/// a credits line, each as a word line with a style shortcut.
		/// </summary>
		private Vok.Core.VEntry.cVEntry StartTreatPicCalcTitleVEntry() {
			var vVEntry = new cVEntry(1);
			
            cUI vUI = mSession.mUI;
            
            // Voc. Folder / 0
			vVEntry.BuildAddWrd(cVLin.nType.Normal, new cVBits(), new cVBits(mAct.msFolder, "0"));

			// Voc. Name          / f
			vVEntry.BuildAddWrd(cVLin.nType.Normal, new cVBits(cVBit.nSpecial.Par), new cVBits(mAct.FileWithoutSuffix(false), "f"));

			// N cells selected / 0
			string vsSelectedCaption;
			if (mAbfs.Count == 1) {
				vsSelectedCaption = vUI.Res(9407, "1 V+eintrag");
			} else {
				vsSelectedCaption = gV.Tx(vUI.Res(9408, "~1 V+einträge"), new string[] { gV.CultStr(mAbfs.Count) });
			}
			cVBits vVBits = new cVBits();
			vVBits.AddSpecial(cVBit.nSpecial.Par, "0", -1);
			vVBits.AddSpecial(cVBit.nSpecial.Par, "0", -1);
			vVEntry.BuildAddWrd(cVLin.nType.Normal, vVBits, new cVBits(vsSelectedCaption, "0"));

			bool[] vbAnyLang = new bool[3];
			int viFirstLang = -1;
			// Languages are listed starting with the first enabled picture's language, e.g.
			// language 2 first when picture 1 shows language 2.
			foreach (cPic vPic in mPics) {
				if (vPic.mbPic) {
					vbAnyLang[vPic.Lang] = true;
					if (viFirstLang < 0) {
						viFirstLang = vPic.Lang;
					}
				}
			}

			string vsLangs;

			// Languages for cell / 0
			//
			if (vbAnyLang[1] && vbAnyLang[2]) {
				if (viFirstLang == 2) {
					vsLangs = gV.Tx("~1 - ~2", new string[] { mVF.Lang(2).Caption, mVF.Lang(1).Caption });
				} else {
					vsLangs = gV.Tx("~1 - ~2", new string[] { mVF.Lang(1).Caption, mVF.Lang(2).Caption });
				}
			} else if (vbAnyLang[1]) {
				vsLangs = mVF.Lang(1).Caption;
			} else if (vbAnyLang[2]) {
				vsLangs = mVF.Lang(2).Caption;
			} else {
				vsLangs = "";
			}

			if (gV.StrHasContent(vsLangs)) {
				vVEntry.BuildAddWrd(cVLin.nType.Normal, new cVBits(cVBit.nSpecial.Par), new cVBits(vsLangs, "0"));
			}

			// Selection caption / 0
			// 
			if (gV.StrHasContent(msSelectionCaption)) {
				vVEntry.BuildAddWrd(cVLin.nType.Normal, new cVBits(cVBit.nSpecial.Par), new cVBits(msSelectionCaption, "0"));
			}

            // Copyright / k
            string msCopyright = "";
            if (gV.StrHasContent(mVF.msCopyright)) {
                msCopyright = mVF.msCopyright.Trim();
                if (!msCopyright.Contains("(c)") && !msCopyright.Contains("©")) {
                    msCopyright = "© " + msCopyright;
                }
                msCopyright += "; ";
            }

            // Software / k
            string vsSoftwareCreditCopyright = gV.Tx(vUI.Res(9409, "Software: ~1"), new string[] { gM.mInstallInfo.WatermarkText(gM.mAccess, vUI) + "\u00A0" + cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSubBuild, 1) });
            vVBits = new cVBits(cVBit.nSpecial.Par);
            vVBits.AddSpecial(cVBit.nSpecial.Par, "0", -1);
            vVEntry.BuildAddWrd(cVLin.nType.Normal, vVBits, new cVBits(msCopyright + vsSoftwareCreditCopyright, "k"));

			
			return vVEntry;
		} // StartTreatPicCalcTitleVEntry


        /// <summary>
        /// Paints the blank pause frame, which stops after the background since mCurPic is
        /// mPicEmpty, into the open AVI and adds silence or background sound of the frame-rounded
        /// length to the video's WAV; returns true in every case.
        /// </summary>
        private bool StartTreatPause(string vsFileNum, cSmartMobilePreview vPreview) {
            if(vPreview == null) {
                mbAllowPaint = true;
            }

            #region Paint
            try {
                if (vPreview != null) {
                    gM.UnexpectedCase();
                } else {
                    Bitmap vCanvasBmp = gM.OS.PaintToBitmap(miTotalPicSizeX, miTotalPicSizeY, Paint);

                    double vAddVideoDuration = 0;

                    if (IsVideo) {
                        vAddVideoDuration = StartTreatPicAddBmpToVideo(vCanvasBmp, msOutputAviPth, mdDurationPause);
                    }
                    vCanvasBmp.Dispose();

                    if (UsesAudio && vPreview == null) {
                        StartAddSilence(vAddVideoDuration, vPreview, mOutputWavFile);
                    }
                }
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex, vsFileNum);
            }

            mbAllowPaint = false;

            #endregion

            return true;
        }

        /// <summary>
        /// Loads an image file and adds it as frames; false if loading or adding throws.
        /// </summary>
        private bool StartTreatPicAddBmpToVideo(string vsBmpPth, string vsAviOutputPth, double vdDuration) {
            Bitmap vBmp = null;
            bool vbReturn = false;
            try {
                vBmp = (Bitmap)Image.FromFile(vsBmpPth);
                StartTreatPicAddBmpToVideo(vBmp, vsAviOutputPth, vdDuration);
                vbReturn = true;
            } catch {
                vbReturn = false;
            } finally {
                if (vBmp != null) {
                    vBmp.Dispose();
                }
            }

            return vbReturn;
        }

        /// <summary>
        /// Adds one bitmap as a still held for the duration, rounded up to whole frames with at
        /// least one: 2.3 s at 10 fps gives 23 frames, 0.01 s gives one frame of 0.1 s. A new path
        /// closes the current video, opens a new AVI whose stream starts with this bitmap and, when
        /// audio is used, a fresh temp WAV; the rounded time is returned and added to the status
        /// totals.
        /// </summary>
        private double StartTreatPicAddBmpToVideo(Bitmap vbmpCanvas, string vsOutputAviPth, double vdDuration) {
            int viFrameCount = System.Math.Max((int)System.Math.Ceiling(vdDuration * mdVideoFrameRate), 1);

            if (vsOutputAviPth != msOutputAviPth) {
                CompleteAndCloseVideo();
                mAviManager = new cAviManager(vsOutputAviPth, false);
                msOutputAviPth = vsOutputAviPth;

                mAviStreamVideo = mAviManager.AddVideoStream(true, mdVideoFrameRate, vbmpCanvas, viFrameCount);

                if (UsesAudio) {
                    miTempWavFileNum++;
                    msOutputWavPth = gIO.PthCombine(msTempDiry, ("Vid-" + gV.DataStrDigits(miTempWavFileNum, 3, true) + ".wav"));

                    mOutputWavFile = new cWavFile(msOutputWavPth, miPCMSamplesPerSec, mhPCMBitsPerSample, mbPCMStereo, true);
                }
            } else {
                mAviStreamVideo.AddFrame(vbmpCanvas, viFrameCount);
            } 

            double vDuration_s = viFrameCount / mdVideoFrameRate;
            mStatus.mdOutputVideoDuration_sec += vDuration_s;
            mStatus.mdTotalVideoDuration_sec += vDuration_s;

            mStatus.mlOutputVideoLength = gIO.SecureFileSize(msOutputAviPth);

            return vDuration_s;
        }

        /// <summary>
        /// Reuses the files cached for this picture: a single image is copied or fed to the video,
        /// while a scrolled picture's offsets are handled one by one, and in image mode a failed
        /// copy deletes the offsets copied before it. On success the cached audio is appended to
        /// the video's WAV again.
        /// </summary>
        private bool StartTreatPicCopyFiles(cSmartMobileAbf vAbf, string vsOutputPthBase) {
			bool vbSaved = false;

            int viAbfIndex = mCurPic.miAbfIndex;
			if (vAbf.miOffsetCount[viAbfIndex] == 0) {
				string vsInputPth = vAbf.msPthBase[viAbfIndex] + msImageSuffix;
				string vsOutputPth = vsOutputPthBase + OutputSuffix;

				if (IsVideo) {
                    vbSaved = StartTreatPicAddBmpToVideo(vsInputPth, vsOutputPth, vAbf.mdDuration[viAbfIndex]);
                } else { 
                    if (gIO.SecureFileCopy(vsInputPth, vsOutputPth) == 0) {
                        mStatus.FileCreated(gIO.SecureFileSize(vsInputPth));
                        vbSaved = true;
				    } else { 
					    vbSaved = false;
                    }
                }
			} else {
				// mehrere Bilder bewegt dargestellt
				vbSaved = true;

                for (int viOffset = 1; viOffset <= vAbf.miOffsetCount[viAbfIndex]; viOffset++) {
                    string vsInputPth = vAbf.msPthBase[viAbfIndex] + FileNameBit4Offset(viOffset) + msImageSuffix;
                    if (IsVideo) {
                        StartTreatPicAddBmpToVideo(vsInputPth, vsOutputPthBase + OutputSuffix, vAbf.mdDuration[viAbfIndex] / vAbf.miOffsetCount[viAbfIndex]);
                    } else {
                        string vsOutputPth = vsOutputPthBase + FileNameBit4Offset(viOffset) + msImageSuffix;

                        if (gIO.SecureFileCopy(vsInputPth, vsOutputPth) != 0) {
                            // bereits kopierte Dateien wieder löschen
                            for (int viErase = viOffset - 1; viErase >= 1; viErase--) {
                                string vsErasePth = vsOutputPthBase + FileNameBit4Offset(viErase) + msImageSuffix;
                                mStatus.FileDeleted(gIO.SecureFileSize(vsErasePth));
                                gIO.SecureKill(vsErasePth);
                            }

                            vbSaved = false;
                            break;
                        }

                        mStatus.FileCreated(gIO.SecureFileSize(vsInputPth));
                    }
				}
			}


			if (UsesAudio && vbSaved) {
                cWavFile vChildWavFile = new cWavFile(vAbf.msPthAudio[viAbfIndex], false, mSession.mUI, false);
                mBackgroundSoundProvider.AddSoundTo(vChildWavFile, mSession.mUI);
                mOutputWavFile.AppendFile(vChildWavFile);
				mStatus.mlOutputWavFileLength = mOutputWavFile.mlDataEnd;

				vChildWavFile.Close();
				vChildWavFile.Dispose(true);
			}

			return vbSaved;
		}


		/// <summary>
		/// Appends one line's audio: resolves the recording as a PCM file, inserts a short pause if
		/// audio precedes it, then writes the grammar-info clips of list 1, the recording and the
		/// clips of list 2. The result reflects the main recording only.
		/// </summary>
		private bool StartTreatPicVLin(cVLin vVLin, cVF vVF, cSmartMobileAbf vAbf, int viLang, cSmartMobilePreview vPreview, cBoxedDouble vDurationSum_sec, string vsDiryDataTmp, cWavFile vDestWavFile) {
            bool vbReturn = false;

            string vsFileName = vVF.mMediaSources[viLang].SourcesOfType(gM.nMT.Aud).GetFile(vVLin.mVMeds.TypeAud.FirstElem.msText, vsDiryDataTmp, cMediaTypeSources.nAudioFormat.MustBePCM, mSession.mUser, null, cMediaTypeSources.nAllowSources.All);
            if (string.IsNullOrEmpty(vsFileName)) {
                return vbReturn;
            }

            cWavFile vMainWavFile = new cWavFile(vsFileName, false, mSession.mUI, false);
            if (!vMainWavFile.HasSupportedFormat) {
                vMainWavFile.Close();
                vMainWavFile.Dispose(true);
                return vbReturn;
            }

            if (vDurationSum_sec.mdValue > 0) {
                vDurationSum_sec.mdValue += StartAddSilence(mdSILENCE_BETWEEN_WRDS_sec, vPreview, vDestWavFile);
            }


            cGrammarInfoResults vGrammarInfoResults = null;
            if (mbPlayGrammarInfos && gM.mAccess.GrammarInfos && mSession.mGrammarInfos != null) {
                cIsoLang vConjugationIsoLang = null;
                if (vVF.TargetGroup != null) {
                    vConjugationIsoLang = vVF.TargetGroup.IsoLang;
                }
                // 3 - viLang picks the other language, so 1 and 2 swap.
                vGrammarInfoResults = mSession.mGrammarInfos.CompileAudio(vVLin, vVF.StysCommon, vVF.Lang(viLang).IsoLang, vVF.Lang((3 - viLang)).IsoLang, vConjugationIsoLang, cMediaTypeSources.nAudioFormat.MustBePCM, null, mSession.mUser, cGrammarInfos.nSpellMode.None);
            }

            if (vGrammarInfoResults != null && vGrammarInfoResults.HasList1Items) {
                foreach (cGrammarInfoResultListItem vItem in vGrammarInfoResults.mList1.mItems) {
                    if (gV.StrHasContent(vItem.msAudioPth)) {
                        StartTreatPicAddFile(vItem.msAudioPth, null, vItem.msAbbrevUsed, vVLin, vAbf, viLang, vPreview, vDurationSum_sec, vDestWavFile, true);
                    }
                }
            }

            string[] sList = new string[1];
            vbReturn = StartTreatPicAddFile(vsFileName, vMainWavFile, sList[0], vVLin, vAbf, viLang, vPreview, vDurationSum_sec, vDestWavFile, false);

            if (vGrammarInfoResults != null && vGrammarInfoResults.HasList2Items) {
                foreach (cGrammarInfoResultListItem vItem in vGrammarInfoResults.mList2.mItems) {
                    if (gV.StrHasContent(vItem.msAudioPth)) {
                        StartTreatPicAddFile(vItem.msAudioPth, null, vItem.msAbbrevUsed, vVLin, vAbf, viLang, vPreview, vDurationSum_sec, vDestWavFile, true);
                    }
                }
            }

            return vbReturn;
        }

        /// <summary>
        /// Appends a WAV to the destination and adds its length to the running sum only when the
        /// append returns 0; the source WAV, including one handed in by the caller, is closed and
        /// disposed here.
        /// </summary>
        private bool StartTreatPicAddFile(string vsPth, cWavFile vWavFile, string vsCaption, cVLin vVLin, cSmartMobileAbf vAbf, int viLang, cSmartMobilePreview vPreview, cBoxedDouble vDurationSum_sec, cWavFile vDestWavFile, bool vbIsGrammarInfo) {
            if (vWavFile == null) {
                // b) Grammatik-Infos GIs
                vWavFile = new cWavFile(vsPth, false, mSession.mUI, false);
                if (!vWavFile.HasSupportedFormat) {
                    vWavFile.Close();
                    vWavFile.Dispose(true);
                    return false;
                }
            }


            int viInsertMedSourceOnIndex = vDestWavFile.AppendFile(vWavFile);
            if (viInsertMedSourceOnIndex == 0) {
                mStatus.Refresh();
                vDurationSum_sec.mdValue += vWavFile.Duration;
            }

            vWavFile.Close();
            vWavFile.Dispose(true);

            return true;
        }

        /// <summary>
        /// Appends a gap of the given length; when the target is the video's WAV and background
        /// sound is active, generated background sound fills it instead of silence. Returns the
        /// length only when the append returned 0, otherwise 0.
        /// </summary>
        internal double StartAddSilence(double vdDuration_sec, cSmartMobilePreview vPreview, cWavFile vDestWavFile) {
            double vReturn = 0;
            int viSuccess = 0;


            if (vDestWavFile == mOutputWavFile && mBackgroundSoundProvider.IsActive) {
                cWavFile vSoundWavFile = mBackgroundSoundProvider.CreateSound(vdDuration_sec, vDestWavFile, mSession.mUI);
                viSuccess = vDestWavFile.AppendFile(vSoundWavFile);
                vSoundWavFile.Dispose(true);
            } else {
                viSuccess = vDestWavFile.AppendSilence(vdDuration_sec);
            }


            if (viSuccess == 0) {
                vReturn = vdDuration_sec;
            }

            return vReturn;
        }

        /// <summary>
        /// Finishes the current video: the temp WAV is closed and either muxed into the AVI or kept
        /// beside it as MP3, or as WAV with a script joining video and audio; then the AVI is
        /// closed and the totals updated. With nothing open it only resets the counters and fields.
        /// </summary>
        internal void CompleteAndCloseVideo() {
            if (UsesAudio && mOutputWavFile != null) {
                long vlWavLength = mOutputWavFile.mlDataEnd;
                mOutputWavFile.Close();
                mOutputWavFile.Dispose(true);
                mOutputWavFile = null;

                mStatus.ClearFileAndEntry();
                switch (meFormatType) {
                    case cSmartMobileFormat.nType.VideoAndAudio: {
                        mStatus.msTask = mSession.mUI.Res(9410, "Audiospur hinzufügen ...");
                        mStatus.Refresh();

                        mAviManager.AddAudioStream(msOutputWavPth, 0);
                        gIO.SecureKill(msOutputWavPth);
                        break;
                    }

                    case cSmartMobileFormat.nType.VideoPlusAudio: {
                        string vsFinalPth = null;

                        switch (meAudioFormat) {
                            case cSmartMobileAudioFormat.nType.MP3: {
                                    #region Manufacturer Info

                                    string vsArtist = "", vsPublisher = "", vsSourceTitle = "";
                                    int viCopyrightYear = 0;
                                    string vsCopyrightPath = "";
                                    try {
                                        vsPublisher = cInstallInfo.Publisher(false, mSession.mUI);
                                        vsSourceTitle = gM.mInstallInfo.ProgramTitle(false, false, gM.mAccess, mSession.mUI) + " " + cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSub, 1);
                                        viCopyrightYear = gV.CultDtm("07.06.2019").Year;
                                    } catch {
                                        // Ignore potential errors
                                        viCopyrightYear = 0;
                                    }

                                    #endregion
                                    mStatus.msTask = mSession.mUI.Res(9411, "Ins MP3-Format konvertieren ...");
                                    mStatus.Refresh();
                                    gM.OS.CursorSetHourglass();

                                    // The MP3 takes the AVI's path with the suffix changed.
                                    vsFinalPth = gIO.ChangeExtension(msOutputAviPth, OutputSuffix, ".mp3");

                                    gIO.CreateDiryForPth(vsFinalPth);
                                    gM.mMP3.CodeToMP3(msOutputWavPth, vsFinalPth, mSession.mUser, !mSession.mWinOpt.mSmartAudioInfo.mbShowMP3Compression, meMP3EncodingType, miMP3BitRate, cMP3.nMode.UseDefault, meMP3AlgorithmQuality, meMP3VBRQuality, false, true, vsArtist, vsPublisher, vsSourceTitle, viCopyrightYear, vsCopyrightPath);

                                    gM.OS.CursorSetDefault();

                                    mStatus.mlTotalMP3FileLength += gIO.SecureFileSize(vsFinalPth);
                                    mStatus.SetTaskMain(mSession.mUI);
                                    mStatus.Refresh();

                                    gIO.SecureKill(msOutputWavPth);
                                    break;
                                }

                            default: {
                                    vsFinalPth = gIO.ChangeExtension(msOutputAviPth, OutputSuffix, ".wav");

                                    gIO.CreateDiryForPth(vsFinalPth);
                                    gIO.SecureMoveFile(msOutputWavPth, vsFinalPth, true);

                                    mStatus.mlTotalWavFileLength += vlWavLength;

                                    // The script refers to video and audio by file name only, so
                                    // both files are expected in the same folder.
                                    StringBuilder vsbScript = new StringBuilder();
                                    vsbScript.AppendLine(gV.Tx("video = AviSource(\"~1\")", new string[] { gIO.FileOf(msOutputAviPth) }));
                                    vsbScript.AppendLine(gV.Tx("audio = WAVSource(\"~1\")", new string[] { gIO.FileOf(vsFinalPth) }));
                                    vsbScript.AppendLine("AudioDub(video, audio)");
                                    System.IO.File.WriteAllText(gIO.ChangeExtension(msOutputAviPth, OutputSuffix, msSUFFIX_AVS), vsbScript.ToString(), System.Text.Encoding.Default);
                                    break;
                                }
                        }
                        break;
                    }

                    default: {
                        gM.UnexpectedCase();
                        break;
                    }

                }

                mStatus.mlOutputWavFileLength = 0;
                msOutputWavPth = "";
            }

            if (mAviManager != null) {
                mAviManager.Close();
            }
            mStatus.mdOutputVideoDuration_sec = 0;
            mStatus.mlOutputVideoLength = 0;
            if (gV.StrHasContent(msOutputAviPth)) {
                mStatus.mlTotalVideoLength += gIO.SecureFileSize(msOutputAviPth);
            }
            msOutputAviPth = "";
            mAviManager = null;
            mAviStreamVideo = null;

        }


        public bool IsVideo {
            get {
                return cSmartMobileFormat.IsVideo(meFormatType);
            }
        }

        public bool OneFolder {
            get {
                return mbOneFolder;
            }
        }

        private bool UsesAudio {
            get {
                return cSmartMobileFormat.UsesAudio(meFormatType);
            }
        }


		// static helper functions
		//
		internal static string FileNameBit1Sep(string vsFolder) {
            // Returns an underscore as separator unless the name is empty-free and ends in a path
            // separator, underscore, hyphen or space, in which case no separator is added.
            string vsLast = "";
            if (gV.StrHasContent(vsFolder)) {
                vsLast = vsFolder.Substring(vsFolder.Length - 1).ToString();
            }
            
            if (vsLast == gIO.DirSep || vsLast == "_" || vsLast == "-" || vsLast == " ") {
                return "";
            } else {
                return "_";
            }
        }

        /// <summary>
        /// File number with the given digit count, e.g. 7 with three digits.
        /// </summary>
        internal static string FileNameBit2Num(int viFileNum, int viFileNumDigits = 3) {
            return gV.DataStrDigits(viFileNum, viFileNumDigits, /*DosZS*/true);
        }

        internal static string FileNameBit3PicTitle {
            get {
                return "a";
            }
        }

        /// <summary>
        /// Letter a for index 0, b for 1 and so on.
        /// </summary>
        internal static string FileNameBit3PicNormal(int vjIndex) {
            return ((char)(97 + vjIndex)).ToString();
        }

        /// <summary>
        /// Scroll offset whose digit count is the length of miOFFSET_BITS_MAX's text.
        /// </summary>
        internal static string FileNameBit4Offset(int viOffset) {
            return gV.DataStrDigits(viOffset, gV.DataStr(miOFFSET_BITS_MAX).Trim().Length, /*DosZS:=*/true);
        }
 

        /// <summary>
        /// Paint callback for PaintToBitmap: clears to the background, draws the title strip or the
        /// area frame, then the watermark and each visible area's VP for mCurPic. Returns early
        /// when painting is not allowed, and after the background for the empty pause picture.
        /// </summary>
        internal void Paint(Graphics g) {
            #region check
            if (!mbAllowPaint || mCurPic == null) {
				gM.UnexpectedCase();
				return;
			}

			if (mSession == null) {
				gM.UnexpectedCase();
				return;
			}
            #endregion

            g.Clear(moBack);


            if (mCurPic.IsTitle) {
				if (mbPaintTitleLogoArea) {
					Brush vbSmartMobileTitleBg = new SolidBrush(mSession.mColors.Col(cColors.nType.SmartMobileTitleBg));

					g.FillRectangle(vbSmartMobileTitleBg, 0, 0, miTITLE_LOGO_AREA_WIDTH_px, miTotalPicSizeY);

					vbSmartMobileTitleBg.Dispose();

					int iTitleLogoBottom = miTotalPicSizeY;

					if (gM.mAccess.FrameLogo) {
						Image viLogoImage = gM.OS.ImageOfLogo();
						if (viLogoImage != null) {
							// Draw logo
							int viLogoX = gV.HalfFloor(miTITLE_LOGO_AREA_WIDTH_px - viLogoImage.Width);
							iTitleLogoBottom = System.Math.Max(miTotalPicSizeY - viLogoX - viLogoImage.Height, 0);
							g.DrawImage(viLogoImage, viLogoX, iTitleLogoBottom);
						}

					}

					// Draw 2 or 1 flag images
					bool[] baiLanguagesUsed = new bool[3];
					int ViFlagImageTop = miTITLE_FLAG_TOP_px;
					foreach (cPic vPic in mPics) {
						if (vPic.mbPic) {
							int jLang = vPic.Lang;
							if (!baiLanguagesUsed[jLang]) {
								baiLanguagesUsed[jLang] = true;

								cTocFlag vFlag = cToc.mFlags.Flag(mVF.Lang(jLang).IsoLang);
								if (vFlag != null && vFlag.IsValid) {
									// Flags stack from the top, one per language used by an
									// enabled picture; the loop stops at the first flag that would
									// reach the logo.
									if (ViFlagImageTop + vFlag.mimgImage.Height + miTITLE_FLAG_GAP_px >= iTitleLogoBottom) {
										break;
									}
									g.DrawImage(vFlag.mimgImage, gV.HalfFloor(miTITLE_LOGO_AREA_WIDTH_px - vFlag.mimgImage.Width), ViFlagImageTop);
									ViFlagImageTop += vFlag.mimgImage.Height + miTITLE_FLAG_GAP_px;
								}
							}
						}
					}
				}
			} else {
				// With several areas, the gap brush fills their bounding box and each area is then
				// filled with the background, leaving the 1 px gaps in gap colour.
				if (miNArea > 1) {
					Brush bruBackForArea = new SolidBrush(moBack);
					g.FillRectangle(mbruAREA_GAP, miAllAreasOffsetX, miAllAreasOffsetY, miAllAreasSizeX, miAllAreasSizeY);

					for (int viArea = 1; viArea <= miNArea; viArea++) {
						cSmartMobileArea vArea = mArea[viArea];
						if (vArea == null) {
							gM.UnexpectedCase();
						} else {
							g.FillRectangle(bruBackForArea, vArea.miOffsetX, vArea.miOffsetY, vArea.miSizeX, vArea.miSizeY);
						}
					}
					bruBackForArea.Dispose();
				}
			}

            if (mCurPic == mPicEmpty) {
                return;
            }

            // display copyright watermark
			if (mCurPic != mPicTitle && !IsVideo && !mArea[mCurPic.miMainArea].FurtherOffsetRequired()) {
				int viBottom = miTotalPicSizeY - cOS.Pix(2);

				// first line
				mTextRendererWatermark.Text = msWatermarkText;
				viBottom -= mTextRendererWatermark.Height();
				
				mTextRendererWatermark.DrawText(g, cOS.Pix(2), viBottom, moWATERMARK);

				// second line
				if (mVF != null && gV.StrHasContent(mVF.msCopyright.Trim())) {
					string vsContent = null;
					if (mVF.msCopyright.Contains("Langenscheidt")) {
						vsContent = "© Langenscheidt";
					} else if (mVF.msCopyright.Contains("(c)") || mVF.msCopyright.Contains("©")) {
						vsContent = gV.SReplace(mVF.msCopyright, "(c)", "©", false);
					} else {
						vsContent = gV.Tx("© ~1", new string[] { mVF.msCopyright });
					}

					mTextRendererWatermark.Text = vsContent;
					viBottom -= mTextRendererWatermark.Height();

					mTextRendererWatermark.DrawText(g, cOS.Pix(2), viBottom, moWATERMARK);
				}
			}


			// paint VPs
			if (mCurPic.IsTitle) {
				PaintArea(mArea[0], true, g);
			} else {
				for (int j = 1; j <= miNArea; j++) {
					PaintArea(mArea[j], j == mCurPic.miMainArea, g);
				}
			}
		} // End of Paint


		/// <summary>
		/// Draws one area's VP at its offset and scroll position; the main area gets a small green
		/// marker in its bottom-right corner while more scroll offsets follow.
		/// </summary>
		internal void PaintArea(cSmartMobileArea vIArea, bool vbIsMainArea, Graphics g) {
            #region checks
            if (vIArea == null) {
				gM.UnexpectedCase();
				return;
			}

			if (!vIArea.mbVisible) {
				return;
			}
            #endregion

            if (vbIsMainArea && vIArea.FurtherOffsetRequired()) {
                g.FillRectangle(mbruNEXT_PAGE_RECTANGLE, vIArea.miOffsetX + vIArea.miSizeX - cOS.Pix(7), vIArea.miOffsetY + vIArea.miSizeY - cOS.Pix(7), cOS.Pix(5), cOS.Pix(5));
            }

			cVPLayoutArgs vVPLayoutArgs = (mCurPic.IsTitle)? mVPLayoutArgsTitle: mVPLayoutArgs;
			cVPPaintArgs.nOutOfCanvasAction el;

			// Partly visible lines are printed for the title, a single area, side-by-side areas
			// and the last area; other stacked areas only print lines that can be clipped.
			if (mCurPic.IsTitle) {
				el = cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible;
			} else if (miNArea == 1 || mePicLayout == nPicLayout.T2Horizontal || vIArea == mArea[miNArea]) {
				el = cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible;
			} else {
				el = cVPPaintArgs.nOutOfCanvasAction.PrintIfClipable;
			}

			cVPPaintArgs vVPPaintArgs = new cVPPaintArgs(vIArea.mVP, gM.nCT.QU, false, gM.OS.WrapGraphics(g), vIArea.miOffsetX, vIArea.miOffsetY, vVPLayoutArgs, el, vIArea.miSizeX, vIArea.miSizeY, true, "", "", mCurPic.mOutSimple.GapContEmpty, false, false, false, 1, moBack, null, -1, 1, 1, null);

			vIArea.mVP.Paint(mSession, vVPPaintArgs, vVPLayoutArgs, null, vIArea.miPaintOffsetY_px);
		} // End of PaintArea


        public void OpenFolder() {
            // Opens the one folder written to when all output landed there, otherwise the
            // destination root.
            if (gV.StrHasContent(msDiryDestFirst) && msDiryDestFirst == msDiryDestLast) {
                Process.Start(msDiryDestFirst);
            } else if (gV.StrHasContent(msDiryDest)) {
                Process.Start(msDiryDest);
            }
        }


        /// <summary>
        /// Upper bound of the file numbers the scheduler can produce. For each extra repetition
        /// count j it counts renderings starting from box 1: up to j wrong-answer moves, ending
        /// early when one leads to learned, then right-answer moves until learned; if three right
        /// moves lead to learned, j = 0 counts 3. The counts are summed per entry, and since image
        /// numbers restart per folder the bound is capped at DivFloor(miFolderSize, miPicCount) +
        /// 1, e.g. 34 for size 100 and 3 pictures.
        /// </summary>
        private int FileNumMax(List<cSmartMobileAbf> vAbfs) {
            int viMaxExtraRepetition = 0;
            foreach (cSmartMobileAbf vAbf in vAbfs) {
                viMaxExtraRepetition = System.Math.Max(viMaxExtraRepetition, vAbf.miExtraRepetition);
            }

            int[] viExtras = new int[viMaxExtraRepetition + 1];
            for (int j=0; j<=viMaxExtraRepetition; j++) {
                int viIn = 1;
                if (j > 0) {
                    bool vbExtraRepetitionLeadsToLearned = false;
                    for (int k=1; k<=j; k++) {
                        viExtras[j] += 1;
                        if (mSys.WBoxLeadsToLearned(viIn, false)) {
                            vbExtraRepetitionLeadsToLearned = true;
                            break;
                        }
                        viIn = mSys.WBox(viIn, false);
                    }
                    if (vbExtraRepetitionLeadsToLearned) {
                        continue;
                    }
                }
                while (true) {
                    viExtras[j] += 1;
                    if (mSys.RBoxLeadsToLearned(viIn)) {
                        break;
                    }
                    viIn = mSys.RBox(viIn);
                }
            }

            int viRet = 0;
            foreach (cSmartMobileAbf vAbf in vAbfs) {
                viRet += viExtras[vAbf.miExtraRepetition];
            }

            if (IsVideo || mbOneFolder) {
                return viRet;
            } else {
                if (miPicCount > 0) {
                    return System.Math.Min(viRet, gV.DivFloor(miFolderSize, miPicCount) + 1);
                } else {
                    return viRet;
                }
            }
        }


		/// <summary>
		/// Prepares the areas to show one preview item without writing files: VocID 0 rebuilds the
		/// title; otherwise it walks back from the item's picture and composes each earlier picture
		/// whose area is not yet visible and not beyond the item's area. Only the item's own
		/// picture keeps its scroll offset.
		/// </summary>
		internal void PreviewSetEntry(cSmartMobilePreviewItem vItem) {
            for (int viArea = 1; viArea <= miM_AREA; viArea++) {
                mArea[viArea].mbVisible = false;
			}

			if (vItem.miVocID == 0) {
				cPic vPic = mPicTitle;

				cSmartMobileArea vArea = mArea[vPic.miMainArea];
				vArea.mbVisible = true;

				int viISetting = vPic.Lang;

				vArea.mVP.VEntry = StartTreatPicCalcTitleVEntry();
				vArea.mVP.CreateNewFillIns();
				vArea.mVP.Compose(gM.nCT.QU, vPic.mOutSimple.CalcComposeMask((short)viISetting, vArea.mVP.PicStyleEmbedded, vArea.mVP.Stys, mSession.mUI), cVP.nGapWizard.CreateFillIns,0, gM.nAbfCont.Translation, false, mSession.mUI);
				vArea.mVP.Layout(mSession, gM.nCT.QU, vArea.miSizeX, vArea.miSizeY, mVPLayoutArgsTitle, mVPLayoutScaleTitle, false);
				vArea.miPaintOffsetY_px = vItem.miPaintOffsetY_px;
				mCurPic = vItem.mPic;
				mbAllowPaint = true;

			} else {
				cVoc vVoc = mVF.VocOfID(vItem.miVocID);
				if (vVoc == null) {
					return;
				}

				for (int jPicIndex = PicIndexOf(vItem.mPic); jPicIndex >= 0; jPicIndex--) {
                    cPic vPic = mPics[jPicIndex];

					cSmartMobileArea vArea = mArea[vPic.miMainArea];

					if (vPic.miMainArea > vItem.mPic.miMainArea || vArea.mbVisible) {
						continue;
					}

					vArea.mbVisible = true;

					int viISetting = vPic.Lang;

					vArea.mVP.VEntry = new cVEntry(viISetting, vVoc.VEntry(viISetting), true, true, true, true, mVF, -1, false, "");
					vArea.mVP.CreateNewFillIns();
					vArea.mVP.Compose(gM.nCT.QU, vPic.mOutSimple.CalcComposeMask((short)viISetting, vArea.mVP.PicStyleEmbedded, vArea.mVP.Stys, mSession.mUI), cVP.nGapWizard.CreateFillIns, 0, gM.nAbfCont.Translation, false, mSession.mUI);
					vArea.mVP.Layout(mSession, gM.nCT.QU, vArea.miSizeX, vArea.miSizeY, mVPLayoutArgs, mVPLayoutScale, false);

					if (vPic == vItem.mPic) {
						vArea.miPaintOffsetY_px = vItem.miPaintOffsetY_px;
					}
					else {
						vArea.miPaintOffsetY_px = 0;
					}
				}

				mCurPic = vItem.mPic;
				mbAllowPaint = true;
			}
		} // PreviewSetEntry

		/// <summary>
		/// Stops painting until the next preview item is set.
		/// </summary>
		internal void PreviewClear() {
			mbAllowPaint = false;
			mCurPic = null;
		}
		

		/// <summary>
		/// Settings of one output picture: enabled flag, language slot, output options, base
		/// duration, main area and gap-filling flag.
		/// </summary>
		internal class cPic {
			internal enum nType {
				Normal,
				Title,
				Empty
			}

            private nType
                meType                      = nType.Normal;

			internal bool
                mbPic                       = false;
			internal int
                miCont                      = 0;

			internal cOutSimpleOpt
				mOutSimple                  = null;

			internal double
                mdDuration                  = 0;
			internal int
                miMainArea                  = 0;
			internal bool
                mbPicFillsGapsOfLastPic     = false;

			/// <summary>
			/// Slot in the per-entry arrays: 0 for the title, 1 to 4 for normal pictures, -1 for
			/// the empty picture.
			/// </summary>
			internal int miAbfIndex {
				get;
				private set;
			}

			internal cPic(nType veType, int viAbfIndex) {
				meType = veType;
				miAbfIndex = viAbfIndex;
				mOutSimple = new cOutSimpleOpt(cOutSimpleOpt.nType.SmartMobile);
			}

			internal bool IsEmpty {
				get {
					return meType == nType.Empty;
				}
			}

			internal bool IsTitle {
				get {
					return meType == nType.Title;
				}
			}

			/// <summary>
			/// The title uses language 2; otherwise slot 0 maps to language 1 and slot 1 to
			/// language 2, anything else to -1, which StartTreatPic treats as nothing to render.
			/// </summary>
			internal int
				Lang {
				get {
					if (meType == nType.Title) {
						return 2;
					}
                    switch (miCont) {
                        case 0: return 1;
                        case 1: return 2;
                    }
                    return -1;
                }
			}
		} // cPic

		/// <summary>
		/// One vocabulary entry of the run with its scheduler box, remaining extra repetitions and,
		/// per picture slot, cached paths, offset count, reading characters and duration.
		/// </summary>
		private class cSmartMobileAbf {
			internal int miVocID = 0;
			internal int miBox = 0;
			internal int miExtraRepetition = 0;

			internal string[] msPthBase = new string[miN_PIC + 1];
			internal int[] miOffsetCount = new int[miN_PIC + 1];
			internal int[] miReadingTimeCharCount = new int[miN_PIC + 1];
			internal double[] mdDuration = new double[miN_PIC + 1];
            internal string[] msPthAudio = new string[miN_PIC + 1];

			internal cSmartMobileAbf() {
				miVocID = 0;
				miBox = 0;
				miExtraRepetition = 0;
			}

			internal cSmartMobileAbf(int viVocID) {
				miVocID = viVocID;
				miBox = 0;
				miExtraRepetition = 0;
			}


			internal bool IsTitle {
				get {
					return miVocID == 0;
				}
			}
		} // cSmartMobileAbf
    
    
        /// <summary>
        /// Callback IsValid uses to move focus to the control named by the failing check.
        /// </summary>
        public delegate void FocusControl(nFocus veFocus);
        public enum nFocus {
            TpgFormat,
            TpgFolder,
            FolderName,
            ChkPic
        }


        public enum nPicLayout {
            T1,
            T2Vertical,
            T2Horizontal
        }


	}
}
