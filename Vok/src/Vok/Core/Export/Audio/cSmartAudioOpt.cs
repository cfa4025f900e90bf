/*
 * Holds the settings of a smart-audio export and turns them into a run object. The named fields
 * are mirrored into the base class's indexed bool, int, float and string slots: ReadFromArrays
 * copies slots into fields and WriteToArrays copies them back, so both must give each field the
 * same index. SetPrefs resets all fields to publisher-dependent defaults and is also the recovery
 * path when saving or loading fails. Save writes these options and then the sequence system into
 * one file, and Load reads them back in that order. ToExec maps the stored flags and indices onto
 * a new cSmartAudio, combined with the sequences, learning systems and vocabulary file passed in.
 */
using System;
using Vok.Core.Med.Wav;
using Vok.Core.Training.Sys;

namespace Vok.Core.Export.Audio {
    
    
    
    public class cSmartAudioOpt : cOpt {
        /// <summary>
        /// Set by the constructor to the passed system or a new one; Save and Load handle it right
        /// after the options themselves.
        /// </summary>
        internal cSmartAudioSeqSystem mSeqSystem;
        public bool mbWrd;
        public bool mbPhr;
        public bool mbSeqWrd_1;
        public bool mbSeqWrd_2;
        public bool mbSeqPhr_1;
        public bool mbSeqPhr_2;
        public bool mbPhrFirst;
        public bool mbPhrAfterWrd;
        public bool mbWrdForm;
        public bool mbComment;
        public bool mbFormatMP3;
        public bool mbFormatWAV;
        public bool mbFormatTXT;
        public bool mbFormatLRC;
        public bool mbUseSort;
        public bool mbMixAbf;
        public bool mbRepeatIfNew;
        public bool mbRepeatIfLowValue;
        public bool mbOneFile;
        public bool mbWavStereo;
        public bool mbAddGenus;
        public bool mbPlayGrammarInfos;
        public bool mbIncludeIfHalfMissing;
        public bool mbSpell;
        public int miWrdMax;
        public int miPhrMax;
        public int miSeqWrd_1;
        public int miSeqWrd_2;
        public int miSeqPhr_1;
        public int miSeqPhr_2;
        /// <summary>
        /// A list position, not a system index: ToExec turns it into an index with
        /// cSysList.SysOfListIndex. The default is 5.
        /// </summary>
        public int miLearnSys;
        /// <summary>
        /// 0, 1 or 2, mapped by MP3EncodingType; any other value falls back to variable bit rate,
        /// the same as 0.
        /// </summary>
        public int miMP3EncodingType;
        /// <summary>
        /// An index from 0 to 10 into the table in MP3BitRate, not a bit rate itself; the default 2
        /// gives 96.
        /// </summary>
        public int miMP3BitRate;
        /// <summary>
        /// This and miMP3VBRQuality are cast straight to the cMP3 enums in ToExec, with no range
        /// mapping.
        /// </summary>
        public int miMP3AlgorithmQuality;
        public int miMP3VBRQuality;
        /// <summary>
        /// 0, 1 or 2 selects the spell mode in ToExec, and only when mbSpell is set and the
        /// language is Old Greek or Old Hebrew.
        /// </summary>
        public int miSpell;
        /// <summary>
        /// Copied unchanged to mfFileDuration_min of the run object; the default is 5.
        /// </summary>
        public float mfFileDuration;
        public bool mbBackgroundMusic;
        public int miBackgroundMusicVolume;
        public bool mbBackgroundTalk;
        public int miBackgroundTalkVolume;
        public int miBackgroundTalkCount;
        public cSmartAudio.nBackgroundTalkLangs meBackgroundTalkLangs;
        /// <summary>
        /// Saved and restored with the other options, but ToExec takes the file name from its
        /// vsFileNameResolved argument instead.
        /// </summary>
        public string msFileName;
        public string msFileDescription;
        public string msDiryMP3;
        public string msDiryWAV;
        public string msDiryTXT;
        public string msDiryLRC;
        /// <summary>
        /// Set to true by SetPrefs(bool); loading from the arrays leaves it unchanged.
        /// </summary>
        public bool mbInitialized;
        
        /// <summary>
        /// The 26, 16, 1 and 6 passed to the base match the highest bool, int, float and string
        /// slot indices used by ReadFromArrays and WriteToArrays.
        /// </summary>
        public cSmartAudioOpt(cSmartAudioSeqSystem vSeqSystem=null) : 
                base(cOpt.nSepLevel_OLD.L0_DEPRECATED, 26, 0, 0, 16, 0, 0, 1, 0, 0, 
                    0, 0, 6, 0, 0, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3, true) {
            // A null argument gets a fresh system, so mSeqSystem is non-null after construction.
            this.mSeqSystem = (vSeqSystem ?? new cSmartAudioSeqSystem());
        }
        
        protected override void SetObjects() {
        }
        
        /// <summary>
        /// Copies each array slot into its named field, starting at index 1; slot 0 is neither read
        /// nor written by this class.
        /// </summary>
        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
            this.mbWrd = this.mbX[1];
            this.mbPhr = this.mbX[2];
            this.mbSeqWrd_1 = this.mbX[3];
            this.mbSeqWrd_2 = this.mbX[4];
            this.mbSeqPhr_1 = this.mbX[5];
            this.mbSeqPhr_2 = this.mbX[6];
            this.mbPhrFirst = this.mbX[7];
            this.mbPhrAfterWrd = this.mbX[8];
            this.mbWrdForm = this.mbX[9];
            this.mbFormatMP3 = this.mbX[10];
            this.mbFormatWAV = this.mbX[11];
            this.mbFormatTXT = this.mbX[12];
            this.mbUseSort = this.mbX[13];
            this.mbRepeatIfNew = this.mbX[14];
            this.mbRepeatIfLowValue = this.mbX[15];
            this.mbOneFile = this.mbX[16];
            this.mbWavStereo = this.mbX[17];
            this.mbAddGenus = this.mbX[18];
            // mbComment uses slot 19 and mbFormatLRC uses slot 25, so slot order does not follow
            // field order. WriteToArrays must use the same numbers, or loaded values would land in
            // the wrong fields.
            this.mbComment = this.mbX[19];
            this.mbIncludeIfHalfMissing = this.mbX[20];
            this.mbBackgroundMusic = this.mbX[21];
            this.mbBackgroundTalk = this.mbX[22];
            this.mbMixAbf = this.mbX[23];
            this.mbSpell = this.mbX[24];
            this.mbFormatLRC = this.mbX[25];
            this.mbPlayGrammarInfos = this.mbX[26];
            this.miWrdMax = this.miX[1];
            this.miPhrMax = this.miX[2];
            this.miSeqWrd_1 = this.miX[3];
            this.miSeqWrd_2 = this.miX[4];
            this.miSeqPhr_1 = this.miX[5];
            this.miSeqPhr_2 = this.miX[6];
            this.miLearnSys = this.miX[7];
            this.miMP3EncodingType = this.miX[8];
            this.miMP3BitRate = this.miX[9];
            this.miMP3AlgorithmQuality = this.miX[10];
            this.miMP3VBRQuality = this.miX[11];
            this.miBackgroundMusicVolume = this.miX[12];
            this.miBackgroundTalkVolume = this.miX[13];
            try {
                // The integer stored by WriteToArrays is cast back to the enum; the catch falls
                // back to Lang1And2.
                this.meBackgroundTalkLangs = ((cSmartAudio.nBackgroundTalkLangs)(this.miX[14]));
            }
            catch {
                this.meBackgroundTalkLangs = cSmartAudio.nBackgroundTalkLangs.Lang1And2;
            }
            this.miBackgroundTalkCount = this.miX[15];
            this.miSpell = this.miX[16];
            this.mfFileDuration = this.mfX[1];
            this.msFileName = this.msX[1];
            this.msFileDescription = this.msX[2];
            this.msDiryMP3 = this.msX[3];
            this.msDiryWAV = this.msX[4];
            this.msDiryTXT = this.msX[5];
            this.msDiryLRC = this.msX[6];
        }
        
        /// <summary>
        /// The exact inverse of ReadFromArrays, slot for slot.
        /// </summary>
        protected override void WriteToArrays() {
            this.mbX[1] = this.mbWrd;
            this.mbX[2] = this.mbPhr;
            this.mbX[3] = this.mbSeqWrd_1;
            this.mbX[4] = this.mbSeqWrd_2;
            this.mbX[5] = this.mbSeqPhr_1;
            this.mbX[6] = this.mbSeqPhr_2;
            this.mbX[7] = this.mbPhrFirst;
            this.mbX[8] = this.mbPhrAfterWrd;
            this.mbX[9] = this.mbWrdForm;
            this.mbX[10] = this.mbFormatMP3;
            this.mbX[11] = this.mbFormatWAV;
            this.mbX[12] = this.mbFormatTXT;
            this.mbX[13] = this.mbUseSort;
            this.mbX[14] = this.mbRepeatIfNew;
            this.mbX[15] = this.mbRepeatIfLowValue;
            this.mbX[16] = this.mbOneFile;
            this.mbX[17] = this.mbWavStereo;
            this.mbX[18] = this.mbAddGenus;
            this.mbX[19] = this.mbComment;
            this.mbX[20] = this.mbIncludeIfHalfMissing;
            this.mbX[21] = this.mbBackgroundMusic;
            this.mbX[22] = this.mbBackgroundTalk;
            this.mbX[23] = this.mbMixAbf;
            this.mbX[24] = this.mbSpell;
            this.mbX[25] = this.mbFormatLRC;
            this.mbX[26] = this.mbPlayGrammarInfos;
            this.miX[1] = this.miWrdMax;
            this.miX[2] = this.miPhrMax;
            this.miX[3] = this.miSeqWrd_1;
            this.miX[4] = this.miSeqWrd_2;
            this.miX[5] = this.miSeqPhr_1;
            this.miX[6] = this.miSeqPhr_2;
            this.miX[7] = this.miLearnSys;
            this.miX[8] = this.miMP3EncodingType;
            this.miX[9] = this.miMP3BitRate;
            this.miX[10] = this.miMP3AlgorithmQuality;
            this.miX[11] = this.miMP3VBRQuality;
            this.miX[12] = this.miBackgroundMusicVolume;
            this.miX[13] = this.miBackgroundTalkVolume;
            // The enum is stored as its integer value and cast back when read.
            this.miX[14] = ((int)(this.meBackgroundTalkLangs));
            this.miX[15] = this.miBackgroundTalkCount;
            this.miX[16] = this.miSpell;
            this.mfX[1] = this.mfFileDuration;
            this.msX[1] = this.msFileName;
            this.msX[2] = this.msFileDescription;
            this.msX[3] = this.msDiryMP3;
            this.msX[4] = this.msDiryWAV;
            this.msX[5] = this.msDiryTXT;
            this.msX[6] = this.msDiryLRC;
        }
        
        /// <summary>
        /// BrVR and VR get the defaults with vbForTheo true, and LKG gets them with false.
        /// </summary>
        public override void SetPrefs() {
            switch (gM.mAccess.Publisher) {
                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    this.SetPrefs(true);
                    break;
                case gM.nPublisher.LKG:
                    this.SetPrefs(false);
                    break;
                default:
                    // An unknown publisher is reported, then given the same defaults as LKG.
                    gM.UnexpectedCase("");
                    this.SetPrefs(false);
                    break;
            }
        }
        
        internal void SetPrefs(bool vbForTheo) {
            // The sequence system is reset first, so a reset covers the sequences too.
            if ((this.mSeqSystem != null)) {
                this.mSeqSystem.SetPrefs();
            }
            this.mbWrd = true;
            // With vbForTheo true, phrases are off and mbPlayGrammarInfos is on; with false it is
            // the other way round. All other defaults are the same in both cases.
            this.mbPhr = !vbForTheo;
            this.mbSeqWrd_1 = true;
            this.mbSeqWrd_2 = false;
            this.mbSeqPhr_1 = true;
            this.mbSeqPhr_2 = false;
            this.mbPhrFirst = true;
            this.mbPhrAfterWrd = false;
            this.mbWrdForm = true;
            this.mbComment = true;
            this.mbAddGenus = false;
            this.mbPlayGrammarInfos = vbForTheo;
            this.mbIncludeIfHalfMissing = true;
            this.miWrdMax = 0;
            this.miPhrMax = 0;
            this.miSeqWrd_1 = -1;
            this.miSeqWrd_2 = -1;
            this.miSeqPhr_1 = -1;
            this.miSeqPhr_2 = -1;
            this.mbFormatMP3 = true;
            this.mbFormatWAV = false;
            this.mbFormatTXT = false;
            this.mbFormatLRC = false;
            this.msDiryMP3 = "";
            this.msDiryWAV = "";
            this.msDiryTXT = "";
            this.msDiryLRC = "";
            this.mbWavStereo = false;
            this.mbUseSort = false;
            this.mbMixAbf = true;
            this.mbRepeatIfNew = false;
            this.mbRepeatIfLowValue = false;
            this.mbOneFile = false;
            this.miLearnSys = 5;
            // Encoding index 0 maps to variable bit rate, and bit-rate index 2 maps to 96 in
            // MP3BitRate.
            this.miMP3EncodingType = 0;
            this.miMP3BitRate = 2;
            this.miMP3AlgorithmQuality = 2;
            this.miMP3VBRQuality = 2;
            this.mfFileDuration = 5F;
            this.msFileName = "";
            this.msFileDescription = "";
            this.mbSpell = false;
            this.miSpell = 0;
            this.mbBackgroundMusic = false;
            this.miBackgroundMusicVolume = 20;
            this.mbBackgroundTalk = false;
            this.miBackgroundTalkVolume = 20;
            this.miBackgroundTalkCount = 3;
            this.meBackgroundTalkLangs = cSmartAudio.nBackgroundTalkLangs.Lang1And2;
            // The only place in this class that sets the flag.
            this.mbInitialized = true;
        }
        
        protected override void UpgradeFrom(int viFileVersion) {
        }
        
        /// <summary>
        /// Returns 0 on success and -1 on any exception. Output goes through a secure-save helper
        /// rather than being written to vsPth directly.
        /// </summary>
        public override int Save(string vsPth, cUI vUI) {
            int functionReturnValue = -1;
            cSecureSave vhSecureSave = new cSecureSave(vsPth);
            cDataWriter vDwr = null;
            try {
                // The writer targets the helper's SavePth and is tagged with miREQ_VERSION.
                vDwr = gM.Data.CreateDataWriter(vhSecureSave.SavePth, cSmartAudioOpt.miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
                this.Save(vDwr);
                // Must come after the options, because Load reads the sequence system after them.
                this.mSeqSystem.Save(vDwr);
                functionReturnValue = 0;
            }
            catch (Exception excep) {
                // On failure the in-memory options are reset to defaults, and the exception is
                // handed to the helper; the method then returns -1.
                this.SetPrefs();
                vhSecureSave.Exception(excep);
            }
            finally {
                // Closes the writer before FinishAndDispose runs, whether or not writing
                // succeeded.
                cData.SecureClose(vDwr);
            }
            vhSecureSave.FinishAndDispose(vUI, false);
            return functionReturnValue;
        }
        
        /// <summary>
        /// Returns 0 both on success and after a version error. In the version-error case the
        /// options are cleared and reset to defaults, not loaded.
        /// </summary>
        internal override int Load(gM.nVersion veVersion, string vsPth, cUI vUI) {
            cDataReader vDrd = null;
            try {
                vDrd = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                if (vDrd.VersionError(true, vUI)) {
                    this.Clear();
                    this.SetPrefs();
                    return 0;
                }
                // Files older than miREQ_VERSION_OBJECTS hold the options as one string parsed by
                // FromStringV; newer files use the object reader.
                if ((vDrd.FileVersion < cSmartAudioOpt.miREQ_VERSION_OBJECTS)) {
                    this.FromStringV(veVersion, vDrd.ReadString(), vUI);
                }
                else {
                    this.Load(vDrd);
                }
                // Read from the same reader, directly after the options, matching the order in
                // Save.
                if ((this.mSeqSystem != null)) {
                    this.mSeqSystem.Load(veVersion, vDrd, vUI);
                }
            }
            catch (Exception excep) {
                // Any read error is reported to developers, leaves the options at their defaults
                // and returns -1.
                gM.ErrorMsgDev(excep, "", "");
                this.SetPrefs();
                return -1;
            }
            finally {
                cData.SecureClose(vDrd);
            }
            return 0;
        }
        
        /// <summary>
        /// Builds a new provider on each call from the four background music and talk settings.
        /// </summary>
        internal cBackgroundSoundProvider ToBackgroundSoundProvider() {
            cBackgroundSoundProvider functionReturnValue = new cBackgroundSoundProvider();
            functionReturnValue.SetMusic(this.mbBackgroundMusic, this.miBackgroundMusicVolume);
            functionReturnValue.SetTalk(this.mbBackgroundTalk, this.miBackgroundTalkVolume, this.miBackgroundTalkCount, this.meBackgroundTalkLangs);
            return functionReturnValue;
        }
        
        /// <summary>
        /// Each sequence use flag is ANDed with its master switch. For example, with mbWrd false,
        /// both word sequences are off, whatever mbSeqWrd_1 and mbSeqWrd_2 hold.
        /// </summary>
        internal cSmartAudio ToExec(cSession vSession, cSmartAudioSeqSystem vSeqSystem, cSmartAudioSeq vSelectedSeqWrd1, cSmartAudioSeq vSelectedSeqWrd2, cSmartAudioSeq vSelectedSeqPhr1, cSmartAudioSeq vSelectedSeqPhr2, cSystems vLearnSystems, Vok.Core.VF.cVF vVF, string vsFileNameResolved, int viNewFileNum) {
            cSmartAudio functionReturnValue = new cSmartAudio();
            bool bWrd = this.mbWrd;
            bool bPhr = this.mbPhr;
            functionReturnValue.mbUseSeqWrd[1] = (bWrd && this.mbSeqWrd_1);
            functionReturnValue.mbUseSeqWrd[2] = (bWrd && this.mbSeqWrd_2);
            functionReturnValue.mbUseSeqPhr[1] = (bPhr && this.mbSeqPhr_1);
            functionReturnValue.mbUseSeqPhr[2] = (bPhr && this.mbSeqPhr_2);
            int l;
            // Slots 1 and 2 are cleared first, so a disabled sequence stays null even if a
            // selected one was passed in.
            for (l = 1; (l <= 2); l++) {
                functionReturnValue.mSelSeqWrd[l] = null;
                functionReturnValue.mSelSeqPhr[l] = null;
            }
            if (functionReturnValue.mbUseSeqWrd[1]) {
                functionReturnValue.mSelSeqWrd[1] = vSelectedSeqWrd1;
            }
            if (functionReturnValue.mbUseSeqWrd[2]) {
                functionReturnValue.mSelSeqWrd[2] = vSelectedSeqWrd2;
            }
            if (functionReturnValue.mbUseSeqPhr[1]) {
                functionReturnValue.mSelSeqPhr[1] = vSelectedSeqPhr1;
            }
            if (functionReturnValue.mbUseSeqPhr[2]) {
                functionReturnValue.mSelSeqPhr[2] = vSelectedSeqPhr2;
            }
            functionReturnValue.miWrdMax = this.miWrdMax;
            functionReturnValue.miPhrMax = this.miPhrMax;
            functionReturnValue.mbPhrFirst = this.mbPhrFirst;
            // mbPhrAfterWrd is honoured only in the complex smart-audio view; otherwise it is
            // forced to true.
            if (vSession.mShow.SmartAudioComplex) {
                functionReturnValue.mbPhrAfterWrd = this.mbPhrAfterWrd;
            }
            else {
                functionReturnValue.mbPhrAfterWrd = true;
            }
            functionReturnValue.mbWrdForm = this.mbWrdForm;
            functionReturnValue.mbComment = this.mbComment;
            functionReturnValue.mbAddGenus = this.mbAddGenus;
            functionReturnValue.mbPlayGrammarInfos = this.mbPlayGrammarInfos;
            functionReturnValue.mbIncludeIfHalfMissing = this.mbIncludeIfHalfMissing;
            // Each language starts at None. It changes only if spelling is on, vVF, the language
            // and its IsoLang are all non-null, and the language is Old Greek or Old Hebrew.
            for (l = 1; (l <= 2); l++) {
                functionReturnValue.meSpellMode[l] = Vok.Core.Med.cGrammarInfos.nSpellMode.None;
                if ((((this.mbSpell && (vVF != null)) 
                            && (vVF.Lang(l) != null)) 
                            && (vVF.Lang(l).IsoLang != null))) {
                    if ((vVF.Lang(l).IsoLang.IsOldGreek || vVF.Lang(l).IsoLang.IsOldHebrew)) {
                        switch (this.miSpell) {
                            case 0:
                                functionReturnValue.meSpellMode[l] = Vok.Core.Med.cGrammarInfos.nSpellMode.OnlyConfusable;
                                break;
                            case 1:
                                functionReturnValue.meSpellMode[l] = Vok.Core.Med.cGrammarInfos.nSpellMode.AllLetters;
                                break;
                            case 2:
                                functionReturnValue.meSpellMode[l] = Vok.Core.Med.cGrammarInfos.nSpellMode.AllLettersAndAccents;
                                break;
                            default:
                                // A miSpell value outside 0 to 2 is reported, and the mode stays
                                // None.
                                gM.UnexpectedCase("");
                                break;
                        }
                    }
                }
            }
            functionReturnValue.mbFormatMP3 = this.mbFormatMP3;
            functionReturnValue.mbFormatWAV = this.mbFormatWAV;
            functionReturnValue.mbFormatTXT = this.mbFormatTXT;
            functionReturnValue.mbFormatLRC = this.mbFormatLRC;
            functionReturnValue.mbWavStereo = this.mbWavStereo;
            functionReturnValue.msDiryMP3 = this.msDiryMP3;
            functionReturnValue.msDiryWAV = this.msDiryWAV;
            functionReturnValue.msDiryTXT = this.msDiryTXT;
            functionReturnValue.msDiryLRC = this.msDiryLRC;
            functionReturnValue.mbUseSort = this.mbUseSort;
            functionReturnValue.mbMixAbf = this.mbMixAbf;
            functionReturnValue.mbRepeatIfNew = this.mbRepeatIfNew;
            functionReturnValue.mbRepeatIfLowValue = this.mbRepeatIfLowValue;
            int iIndex;
            // The index is computed even when sorting is on, but it is used only in the else
            // branch.
            iIndex = Vok.Core.Training.Sys.cSysList.SysOfListIndex(gM.nSysType.Learn, this.miLearnSys);
            if (functionReturnValue.mbUseSort) {
                // With sorting on, the chosen learning system is replaced by a new Learn system
                // set to no repetition.
                functionReturnValue.mSys = new Vok.Core.Training.Sys.cSys(gM.nSysType.Learn);
                functionReturnValue.mSys.SetPrefsNoRepetition();
            }
            else {
                functionReturnValue.mSys = vLearnSystems.ValidSys(iIndex);
            }
            // The resolved name argument is used here, not msFileName.
            functionReturnValue.msFileName = vsFileNameResolved;
            functionReturnValue.miNewFileNum = viNewFileNum;
            functionReturnValue.mbOneFile = this.mbOneFile;
            functionReturnValue.mfFileDuration_min = this.mfFileDuration;
            functionReturnValue.meMP3EncodingType = this.MP3EncodingType();
            functionReturnValue.miMP3BitRate = this.MP3BitRate();
            // Plain casts, unlike the encoding type and bit rate, which go through the mapping
            // methods below.
            functionReturnValue.meMP3AlgorithmQuality = ((Vok.Core.Med.Wav.cMP3.nAlgorithmQuality)(this.miMP3AlgorithmQuality));
            functionReturnValue.meMP3VBRQuality = ((Vok.Core.Med.Wav.cMP3.nVBRQuality)(this.miMP3VBRQuality));
            functionReturnValue.mBackgroundSoundProvider = this.ToBackgroundSoundProvider();
            return functionReturnValue;
        }
        
        /// <summary>
        /// Out-of-range values fall back to VariableBitRate, the same result as 0.
        /// </summary>
        private Vok.Core.Med.Wav.cMP3.nEncodingType MP3EncodingType() {
            switch (this.miMP3EncodingType) {
                case 0:
                    return Vok.Core.Med.Wav.cMP3.nEncodingType.VariableBitRate;
                case 1:
                    return Vok.Core.Med.Wav.cMP3.nEncodingType.AverageBitRate;
                case 2:
                    return Vok.Core.Med.Wav.cMP3.nEncodingType.ConstantBitRate;
                default:
                    return Vok.Core.Med.Wav.cMP3.nEncodingType.VariableBitRate;
            }
        }
        
        /// <summary>
        /// Maps indices 0 to 10 onto 32, 64, 96, 112, 128, 144, 160, 192, 224, 256 and 320, using
        /// hex literals for several of them.
        /// </summary>
        private int MP3BitRate() {
            switch (this.miMP3BitRate) {
                case 0:
                    return 32;
                case 1:
                    return 64;
                case 2:
                    return 96;
                case 3:
                    return 0x70;
                case 4:
                    return 0x80;
                case 5:
                    return 0x90;
                case 6:
                    return 160;
                case 7:
                    return 0xC0;
                case 8:
                    return 0xE0;
                case 9:
                    return 0x100;
                case 10:
                    return 320;
                default:
                    // An out-of-range index gives 112, the value for index 3, not the default
                    // index 2.
                    return 0x70;
            }
        }
        /// <summary>
        /// The larger of 40102 and the sequence system's required version. Save writes with this
        /// version, so it rises whenever the sequence system needs a newer format.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] {
                    40102,
                    cSmartAudioSeqSystem.miREQ_VERSION});
    }
}
