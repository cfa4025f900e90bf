/*
 * Holds the persisted settings of the SmartMobile export and turns them into a configured
 * cSmartMobile run. Values travel to and from the base cOpt through fixed slots of the mbX, miX,
 * mfX and msX arrays, so ReadFromArrays and WriteToArrays must use the same slot for each field.
 * The four per-picture cOutSimpleOpt objects reach the base through mOpt in SetObjects. SetPrefs
 * fills in the defaults and also serves as the fallback when Load fails. ToExec copies the
 * settings into a new cSmartMobile, using fixed values instead of the per-picture ones when the
 * session is not in complex mode.
 */
#region ========== Using ========================================================

using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Vok.Core.Training.Sys;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.VP;
using Vok.Core.Export.Audio;

#endregion

namespace Vok.Core.Export.Video {
    public class cSmartMobileOpt : cOpt {

        /// <summary>
        /// Defaults for mfExpMin and mfExpMax, which ToExec hands to CalcExpSmartMobile.
        /// </summary>
        public const float mfPREF_EXP_MIN = 8f;
        public const float mfPREF_EXP_MAX = 24f;
        public const float mfPREF_DURATION_PAUSE = 1f;
        /// <summary>
        /// Used as the default msFormat, as the PNG case in ImageFormat, and by cSmartMobileFormat
        /// to mark the recommended entry.
        /// </summary>
        public const string msRECOMMENDED_FORMAT = "PNG";
        /// <summary>
        /// The duration, pause, per-char and frame-rate constants are also the fixed values ToExec
        /// uses in simple mode, where the matching stored fields are ignored.
        /// </summary>
        public const float mfPREF_DURATION = 4f;
        public const float mfPREF_ADD_DURATION_PER_CHAR_1 = 5f;
        public const float mfPREF_ADD_DURATION_PER_CHAR_2 = 3f;
        public const float mfPREF_VIDEO_FRAME_RATE = 2f;

      // ---------- Fields ---------------------------------------------------------------

        public   gM.nContBlock meSimpleContBlock;
        public   gM.nDirecSel             meSimpleDirec;
        public   bool                     mbSimpleFourPics;
        /// <summary>
        /// Each of these arrays has one element per picture slot 0 to 3, indexed in step with
        /// cSmartMobile.mPics. mbPic enables a slot, miCont is the index selected in its content
        /// list, and mfDuration is its display time.
        /// </summary>
        internal bool[]                   mbPic = new bool[4];
        internal int[]                    miCont = new int[4];
        public   cOutSimpleOpt[]          mOutSimple = new cOutSimpleOpt[4]; //\ Pic file type options)
        internal float[]                  mfDuration = new float[4];
        internal bool                     mbPause_OLD;
        /// <summary>
        /// Only indices 1 and 2 are read, written, defaulted or copied, and index 0 keeps its
        /// initial value; the same holds for the four mbAudio arrays below.
        /// </summary>
        public   float[]                  mfAddDurationPerChar = new float[3];
        public   bool                     mbUseSort,
                                          mbMixAbf,
                                          mbRepeatIfNew,
                                          mbRepeatIfLowValue;
        public   bool[]                   mbAudioWrd = new bool[3],
                                          mbAudioPhr = new bool[3],
                                          mbAudioForm = new bool[3],
                                          mbAudioComment = new bool[3];
        /// <summary>
        /// This is a list position, not a system id: ToExec converts it with
        /// cSysList.SysOfListIndex and then passes the result to ValidSys.
        /// </summary>
        public   int                      miLearnSys;
        public   cSmartMobileFormat.nType           meFormatType;
        public   cSmartMobileAudioFormat.nType meAudioFormatAsStream,
                                                   meAudioFormatAsFile;
        public   string                 msFormat;
        public   int                    miPicSizeX,
                                        miPicSizeY;
        public   cSmartMobile.nPicLayout     mePicLayout;
        public float mfExpMin, mfExpMax;
        public   int                    miXAlign,
                                        miYAlign;
        public   float                  mfDurationPause,
                                        mfVideoFrameRate;
        public   bool                   mbBackgroundMusic;
        public   int                    miBackgroundMusicVolume;
        public   string                 msFolderName;
        public   bool                   mbOneFolder;
        public   int                    miFolderSize;
        /// <summary>
        /// Given in minutes; ToExec multiplies by 60.
        /// </summary>
        public   float                  mfVideoDuration_min;
        public   string                 msFileDescription;

        /// <summary>
        /// ToExec picks msDiryVID for the three video format types and msDiryPIC for Pics.
        /// </summary>
        public   string msDiryPIC;
        public   string msDiryVID;
    
        /// <summary>
        /// Set to true at the end of SetPrefs(bool); this class never sets it back to false.
        /// </summary>
        public   bool                   mbInitialized;


      // ---------- Constructor ----------------------------------------------------------

        public cSmartMobileOpt () : base(nSepLevel_OLD.L0_DEPRECATED, 26, 0, 0, 23, 0, 0, 17, 0, 0, 0, 0, 15, 0, 10, nLoadPreparation.SetPrefs, gM.nVersion.V3, true) {
            int vj;

            // Each slot gets its own options object, so ReadFromArrays, SetPrefs and ToExec can
            // call into every element.
            for (vj = 0; vj <= 3; vj++)
                mOutSimple[vj] = new cOutSimpleOpt(cOutSimpleOpt.nType.SmartMobile);
        }

        protected override void SetObjects () {
            int vj;
            
            // Exposes the four per-picture option objects to the base class as mOpt slots 1 to 4,
            // in slot order.
            for (vj = 0; vj <= 3; vj++)
                mOpt[1 + vj] = mOutSimple[vj];
        }

        protected override void ReadFromArrays (gM.nVersion veVersion, int viFileVersion) {
            int vj;

            // The slot layout is mirrored in WriteToArrays. Booleans use slots 1-4 for the
            // pictures and 11-26 for the single flags. Integers use 1-2 for simple content and
            // direction, 3-6 for per-picture content and 13-23 for the rest. Floats use 1-2, 3-6
            // and 13-17, and strings use 1-4 and 11-15. The slots in between are not touched here.
            for (vj = 0; vj <= 3; vj++)
                mbPic[vj] = mbX[1 + vj];
            mbUseSort = mbX[11];
            mbRepeatIfNew = mbX[12];
            mbRepeatIfLowValue = mbX[13];
            mbOneFolder = mbX[14];
            mbSimpleFourPics = mbX[15];
            mbPause_OLD = mbX[16];
            mbAudioWrd[1] = mbX[17];
            mbAudioWrd[2] = mbX[18];
            mbAudioPhr[1] = mbX[19];
            mbAudioPhr[2] = mbX[20];
            mbAudioForm[1] = mbX[21];
            mbAudioForm[2] = mbX[22];
            mbAudioComment[1] = mbX[23];
            mbAudioComment[2] = mbX[24];
            mbBackgroundMusic = mbX[25];
            mbMixAbf = mbX[26];

            try {
                meSimpleContBlock = (gM.nContBlock)(miX[1]);
            } catch {
                meSimpleContBlock = gM.nContBlock.None;
            }
            try {
                meSimpleDirec = (gM.nDirecSel)(miX[2]);
            } catch {
                meSimpleDirec = gM.nDirecSel.None;
            }
            for (vj = 0; vj <= 3; vj++) {
                    miCont[vj] = miX[3 + vj];
            }

            miLearnSys = miX[13];
            miPicSizeX = miX[14];
            miPicSizeY = miX[15];
            miXAlign = miX[16];
            miYAlign = miX[17];
            miFolderSize = miX[18];
            try {
                mePicLayout = (cSmartMobile.nPicLayout)(miX[19]);
            } catch {
                mePicLayout = cSmartMobile.nPicLayout.T1;
            }
            try {
              meFormatType = (cSmartMobileFormat.nType)(miX[20]);
            } catch {
                meFormatType = cSmartMobileFormat.nType.Pics;
            }
            try {
                meAudioFormatAsStream = (cSmartMobileAudioFormat.nType)(miX[21]);
                meAudioFormatAsFile = (cSmartMobileAudioFormat.nType)(miX[22]);
            } catch {
                meAudioFormatAsStream = cSmartMobileAudioFormat.meDEFAULT_AUDIO_FORMAT_AS_STREAM;
                meAudioFormatAsFile = cSmartMobileAudioFormat.meDEFAULT_AUDIO_FORMAT_AS_FILE;
            }
            miBackgroundMusicVolume = miX[23];

            mfExpMin = mfX[1];
            mfExpMax = mfX[2];

            for (vj = 0; vj <= 3; vj++) {
                mfDuration[vj] = mfX[3 + vj];
            }
            mfDurationPause = mfX[13];
            mfAddDurationPerChar[1] = mfX[14];
            mfAddDurationPerChar[2] = mfX[15];
            mfVideoFrameRate = mfX[16];
            mfVideoDuration_min = mfX[17];

            // Files older than miREQ_VERSION_OBJECTS keep each picture's output options as a
            // string in msX[1..4], and an empty string means defaults; for newer files this method
            // leaves mOutSimple untouched.
            if (viFileVersion < miREQ_VERSION_OBJECTS) {
                for (vj = 0; vj <= 3; vj++) {
                    string argvFileString = msX[1 + vj];
                    if (string.IsNullOrEmpty(argvFileString)) {
                        mOutSimple[vj].SetPrefs();
                    } else {
                        mOutSimple[vj].FromStringV(veVersion, argvFileString, null);
                    }
                }
            }

            msFolderName = msX[11];
            msFileDescription = msX[12];
            msFormat = msX[13];
            msDiryPIC = msX[14];
            msDiryVID = msX[15];
        }

    protected override void WriteToArrays() {
            int vj;

            // Must mirror ReadFromArrays slot for slot; moving a field to another slot breaks
            // reading existing files.
            for (vj = 0; vj <= 3; vj++)
                    mbX[1 + vj] = mbPic[vj];
            mbX[11] = mbUseSort;
            mbX[12] = mbRepeatIfNew;
            mbX[13] = mbRepeatIfLowValue;
            mbX[14] = mbOneFolder;
            mbX[15] = mbSimpleFourPics;
            mbX[16] = mbPause_OLD;
            mbX[17] = mbAudioWrd[1];
            mbX[18] = mbAudioWrd[2];
            mbX[19] = mbAudioPhr[1];
            mbX[20] = mbAudioPhr[2];
            mbX[21] = mbAudioForm[1];
            mbX[22] = mbAudioForm[2];
            mbX[23] = mbAudioComment[1];
            mbX[24] = mbAudioComment[2];
            mbX[25] = mbBackgroundMusic;
            mbX[26] = mbMixAbf;

            miX[1] = (int)meSimpleContBlock;
            miX[2] = (int)meSimpleDirec;
            for (vj = 0; vj <= 3; vj++) {
                    miX[3 + vj] = miCont[vj];
            }
            miX[13] = miLearnSys;
            miX[14] = miPicSizeX;
            miX[15] = miPicSizeY;
            miX[16] = miXAlign;
            miX[17] = miYAlign;
            miX[18] = miFolderSize;
            miX[19] = (int)mePicLayout;
            miX[20] = (int)meFormatType;
            miX[21] = (int)meAudioFormatAsStream;
            miX[22] = (int)meAudioFormatAsFile;
            miX[23] = miBackgroundMusicVolume;

            mfX[1] = mfExpMin;
            mfX[2] = mfExpMax;
            for (vj = 0; vj <= 3; vj++) {
                mfX[3 + vj] = mfDuration[vj];
            }
            mfX[13] = mfDurationPause;
            mfX[14] = mfAddDurationPerChar[1];
            mfX[15] = mfAddDurationPerChar[2];
            mfX[16] = mfVideoFrameRate;
            mfX[17] = mfVideoDuration_min;

            // These slots are always written blank: only ReadFromArrays reads them, and only for
            // files older than miREQ_VERSION_OBJECTS.
            for (vj = 0; vj <= 3; vj++)
                    msX[1 + vj] = "";
            msX[11] = msFolderName;
            msX[12] = msFileDescription;
            msX[13] = msFormat;
            msX[14] = msDiryPIC;
            msX[15] = msDiryVID;
        }


      // ---------- Methods --------------------------------------------------------------

        public override void SetPrefs () {
            // Only the publisher decides the argument. BrVR and VR pass true, LKG passes false,
            // and any other publisher reports UnexpectedCase and passes false.
            switch (gM.mAccess.Publisher) {
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    SetPrefs(true);
                    break;
                case gM.nPublisher.LKG:
                    SetPrefs(false);
                    break;
                default:
                    gM.UnexpectedCase();
                    SetPrefs(false);
                    break;
            }
        }

        /// <summary>
        /// Resets every stored field to its default. Picture slots 0 and 1 are enabled and slots 2
        /// and 3 disabled, and miCont alternates 0, 1, 0, 1. The second per-char value and the
        /// frame rate default to 5, not to the constants 3 and 2 that simple mode in ToExec uses.
        /// </summary>
        internal void SetPrefs (bool vbForTheo) {
            int vj;

            meSimpleContBlock = gM.nContBlock.Wrd;
            meSimpleDirec = gM.nDirecSel.Lang1ToLang2;
            mbSimpleFourPics = false;
            for (vj = 0; vj <= 3; vj++) {
                mbPic[vj] = vj < 2;
                miCont[vj] = vj % 2;
                mOutSimple[vj].SetPrefs();
                mfDuration[vj] = mfPREF_DURATION;
            }
            mbPause_OLD = true;
            mbUseSort = false;
            mbMixAbf = true;
            mbRepeatIfNew = false;
            mbRepeatIfLowValue = false;

            miLearnSys = 5;

            // Without SmartMobileAvi access the default output is single pictures, in the PNG
            // format set below.
            if (gM.mAccess.SmartMobileAvi) {
                meFormatType = cSmartMobileFormat.nType.VideoAndAudio;
            } else {
                meFormatType = cSmartMobileFormat.nType.Pics;
            }
            msFormat = msRECOMMENDED_FORMAT;
            meAudioFormatAsStream = cSmartMobileAudioFormat.meDEFAULT_AUDIO_FORMAT_AS_STREAM;
            meAudioFormatAsFile = cSmartMobileAudioFormat.meDEFAULT_AUDIO_FORMAT_AS_FILE;
            miPicSizeX = 320;
            miPicSizeY = 240;
            mePicLayout = cSmartMobile.nPicLayout.T2Vertical;
            mfExpMin = mfPREF_EXP_MIN;
            mfExpMax = mfPREF_EXP_MAX;
            miXAlign = 2;
            miYAlign = 2;
            msDiryPIC = "";
            msDiryVID = "";

            mfDurationPause = mfPREF_DURATION_PAUSE;
            mfAddDurationPerChar[1] = mfPREF_ADD_DURATION_PER_CHAR_1;
            mfAddDurationPerChar[2] = 5f;
            mfVideoFrameRate = 5f;

            for (vj = 1; vj <= 2; vj++) {
                mbAudioWrd[vj] = true;
                mbAudioPhr[vj] = true;
                mbAudioForm[vj] = true;
                mbAudioComment[vj] = true;
            }

            mbBackgroundMusic = false;
            miBackgroundMusicVolume = 20;

            msFolderName = "";
            mbOneFolder = false;
            miFolderSize = 250;
            mfVideoDuration_min = 60;

            msFileDescription = "";

            mbInitialized = true;
        }

        protected override void UpgradeFrom (int viFileVersion) {
        }

        /// <summary>
        /// Returns 0 on success and also when VersionError reports a problem, in which case the
        /// options hold defaults. Returns -1 after any exception, again with defaults. The reader
        /// is closed in finally on every path.
        /// </summary>
        internal override int  Load(gM.nVersion veVersion, string vsPth, cUI vUI) {
            cDataReader vFile = null;
            
            try {
                vFile = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                
                if (vFile.VersionError(true, vUI)) {
                    SetPrefs();
                    return 0;
                }

                // Older files hold all options in one string read through FromStringV; newer ones
                // go through base.Load.
                if (vFile.FileVersion < miREQ_VERSION_OBJECTS) {
                    base.FromStringV(veVersion, vFile.ReadString(), vUI);
                } else {
                    base.Load(vFile);
                }
                return 0;

            } catch (System.Exception ex) {
                gM.ErrorMsgDev(ex);
                SetPrefs();
                return -1;
            } finally {
                cData.SecureClose(vFile);
            }
        }

        /// <summary>
        /// Initialize runs first and InitFinish last, with every field assigned in between.
        /// vsFolderNameResolved and viNewFolderNum are passed through unchanged.
        /// </summary>
        public cSmartMobile ToExec (cSession vSession, cAct vAct, cVF vVF, string vsFolderNameResolved, int viNewFolderNum) {
            cSmartMobile vSmartMobile = new cSmartMobile();
            int vj;

            vSmartMobile.Initialize(vSession, vAct);
            // Complex mode copies the stored per-picture, timing and audio settings. Simple mode
            // calls InitSimpleCont with the simple content choice and uses the fixed constants,
            // ignoring mbPic, miCont, mOutSimple, the stored durations and the audio flags.
            if (vSession.mShow.SmartMobileComplex) {
                for (vj = 0; vj <= 3; vj++) {
                    var lPic = vSmartMobile.mPics[vj];
                    lPic.mbPic = mbPic[vj];
                    lPic.miCont = miCont[vj];
                    lPic.mOutSimple.CopyFrom(mOutSimple[vj]);
                    lPic.mdDuration = mfDuration[vj];
                }
                vSmartMobile.mdDurationPause = mfDurationPause;
                vSmartMobile.mdAddDurationPerChar[1] = mfAddDurationPerChar[1];
                vSmartMobile.mdAddDurationPerChar[2] = mfAddDurationPerChar[2];
                // Math.Round works on the float widened to double and rounds half to even, e.g.
                // 2.25 becomes 2.2.
                vSmartMobile.mdVideoFrameRate = System.Math.Round(mfVideoFrameRate, 1);

                for (vj = 1; vj <= 2; vj++) {
                        vSmartMobile.InitAudio(vj, mbAudioWrd[vj], mbAudioPhr[vj], mbAudioForm[vj], mbAudioComment[vj]);
                }
            } else {
                vSmartMobile.InitSimpleCont(meSimpleContBlock, meSimpleDirec, mbSimpleFourPics);
                for (vj = 0; vj <= 3; vj++) {
                        vSmartMobile.mPics[vj].mdDuration = mfPREF_DURATION;
                }

                vSmartMobile.mbPause_OLD = true;
                vSmartMobile.mdDurationPause = mfPREF_DURATION_PAUSE;
                vSmartMobile.mdAddDurationPerChar[1] = mfPREF_ADD_DURATION_PER_CHAR_1;
                vSmartMobile.mdAddDurationPerChar[2] = mfPREF_ADD_DURATION_PER_CHAR_2;
                vSmartMobile.mdVideoFrameRate = System.Math.Round(mfPREF_VIDEO_FRAME_RATE, 1);

                for (vj = 1; vj <= 2; vj++) {
                        vSmartMobile.InitAudio(vj, true, true, true, true);
                }
            }
            vSmartMobile.mbUseSort = mbUseSort;
            vSmartMobile.mbMixAbf = mbMixAbf;
            vSmartMobile.mbRepeatIfNew = mbRepeatIfNew;
            vSmartMobile.mbRepeatIfLowValue = mbRepeatIfLowValue;
            // miLearnSys is a list position; it is mapped to a system index, and ValidSys then
            // supplies the system used.
            vj = cSysList.SysOfListIndex(gM.nSysType.Learn, miLearnSys);
            vSmartMobile.mSys = vSession.mLearnSystems.ValidSys(vj);

            vSmartMobile.meFormatType = meFormatType;
            // VideoAndAudio takes the stream format and VideoPlusAudio the file format. VideoOnly
            // and Pics still get the default stream format, so every branch sets one.
            switch (vSmartMobile.meFormatType) {
                case cSmartMobileFormat.nType.VideoAndAudio:
                    vSmartMobile.InitAudioFormat(meAudioFormatAsStream);
                    break;
                case cSmartMobileFormat.nType.VideoPlusAudio:
                    vSmartMobile.InitAudioFormat(meAudioFormatAsFile);
                    break;
                default:
                    vSmartMobile.InitAudioFormat(cSmartMobileAudioFormat.meDEFAULT_AUDIO_FORMAT_AS_STREAM);
                    break;
            }
            vSmartMobile.miTotalPicSizeX = miPicSizeX;
            vSmartMobile.miTotalPicSizeY = miPicSizeY;

            vSmartMobile.moBack = vSession.mColors.Col(UI.cColors.nType.SystemWindow);
            vSmartMobile.mePicLayout = mePicLayout;
            // Without SmartMobilePicLayout access the stored layout is overridden with T1.
            if (!gM.mAccess.SmartMobilePicLayout) {
                vSmartMobile.mePicLayout = cSmartMobile.nPicLayout.T1;
            }

            // For example, "PNG" gives ".png"; msFormat must not be null here.
            vSmartMobile.msImageSuffix = "." + msFormat.ToLower();
            vSmartMobile.meImageFormat = ImageFormat();


            vSmartMobile.mVPLayoutScale.CalcExpSmartMobile(vVF, mfExpMin, mfExpMax);
            try {
                // The stored alignment integers are cast directly to cVP.nXAlign and cVP.nYAlign.
                vSmartMobile.mVPLayoutArgs.meAlX = (cVP.nXAlign)miXAlign;
                vSmartMobile.mVPLayoutArgs.meAlY = (cVP.nYAlign)miYAlign;
            } catch {
                vSmartMobile.mVPLayoutArgs.meAlX = cVP.nXAlign.Center;
                vSmartMobile.mVPLayoutArgs.meAlY = cVP.nYAlign.Top;
            }
            vSmartMobile.mVPLayoutArgs.mfParaFact = vVF.Stys.GetParaFact(cStys.nParaFactType.SmartMobile);

            switch (vSmartMobile.meFormatType) {
                case cSmartMobileFormat.nType.VideoAndAudio:
                case cSmartMobileFormat.nType.VideoPlusAudio:
                case cSmartMobileFormat.nType.VideoOnly:
                    // WithDirSep is applied to the chosen directory; unknown types report
                    // UnexpectedCase and use the picture directory.
                    vSmartMobile.msDiryDest = gIO.WithDirSep(msDiryVID);
                    break;
                case cSmartMobileFormat.nType.Pics:
                    vSmartMobile.msDiryDest = gIO.WithDirSep(msDiryPIC);
                    break;
                default:
                    gM.UnexpectedCase();
                    vSmartMobile.msDiryDest = gIO.WithDirSep(msDiryPIC);
                    break;
            }
            vSmartMobile.msFolderName = vsFolderNameResolved;
            vSmartMobile.miNewFolderNum = viNewFolderNum;
            vSmartMobile.mbOneFolder = mbOneFolder;
            vSmartMobile.miFolderSize = miFolderSize;
            // Converts minutes to seconds, e.g. the default 60 gives 3600.
            vSmartMobile.mdVideoDuration_sec = 60f * mfVideoDuration_min;
            
            vSmartMobile.mBackgroundSoundProvider = ToBackgroundSoundProvider();
            vSmartMobile.InitFinish();
            return vSmartMobile;
        }

        /// <summary>
        /// Background music follows the stored flag and volume, and SetTalkNone is always applied.
        /// </summary>
        private cBackgroundSoundProvider ToBackgroundSoundProvider() {
            var ret = new cBackgroundSoundProvider();
            ret.SetMusic(mbBackgroundMusic, miBackgroundMusicVolume);
            ret.SetTalkNone();
            return ret;
        }

        /// <summary>
        /// Matching is exact and case-sensitive against PNG, JPG, JPEG, GIF, TIF, TIFF, EMF, WMF
        /// and BMP; anything else, such as "png", reports UnexpectedCase and falls back to PNG.
        /// </summary>
        private ImageFormat ImageFormat() {
            switch (msFormat) {
                case msRECOMMENDED_FORMAT:
                    return System.Drawing.Imaging.ImageFormat.Png;
                case "JPG":
                case "JPEG":
                    return System.Drawing.Imaging.ImageFormat.Jpeg;
                case "GIF":
                    return System.Drawing.Imaging.ImageFormat.Gif;
                case "TIF":
                case "TIFF":
                    return System.Drawing.Imaging.ImageFormat.Tiff;
                case "EMF":
                    return System.Drawing.Imaging.ImageFormat.Emf;
                case "WMF":
                    return System.Drawing.Imaging.ImageFormat.Wmf;
                case "BMP":
                    return System.Drawing.Imaging.ImageFormat.Bmp;
                default:
                    gM.UnexpectedCase();
                    return System.Drawing.Imaging.ImageFormat.Png;
            }
        }
        /// <summary>
        /// These are the seven format names offered, split on '|'. Each one matches a case in
        /// ImageFormat, which also accepts JPEG and TIFF.
        /// </summary>
        internal static string[] msFORMAT = "PNG|JPG|GIF|TIF|EMF|WMF|BMP".Split(new char[] {
            '|'
        });
    }
}
