/*
 * Plays the exam, error and break gong sounds through one audio queue that is created on first
 * use. It also wraps the platform factories for audio queues, video players, audio playback and
 * WAV recording. A subclass supplies the abstract creators, and CreateNewAudioQueue and
 * CreateNewVideoPlayer turn their exceptions into a null result. When the queue could not be
 * created, or the sound file is missing, the play methods do nothing.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Med.Play;

namespace Vok.Core {
    public abstract class cAudioVideo {
        public abstract bool CanPlayMP3 {
            get;
        }
        /// <summary>
        /// Looks up the exam sound for the session's user and plays it; when no file is found,
        /// nothing happens.
        /// </summary>
        protected internal virtual void PlayExamGong(cSession vSession) {
            cFile oFile = gM.mInstallInfo.File(cFile.nType.Sound_Exam, vSession.mUser);

            if (oFile.Found) {
                PlayFile(oFile.Pth, false, vSession);
            }
        }

        /// <summary>
        /// Same lookup-and-play path as PlayExamGong, for the error sound.
        /// </summary>
        public virtual void PlayErrorSound(cSession vSession) {
            cFile oFile = gM.mInstallInfo.File(cFile.nType.Sound_Error, vSession.mUser);

            if (oFile.Found) {
                PlayFile(oFile.Pth, false, vSession);
            }
        }

        /// <summary>
        /// Shared by all the sound methods; InitAudioQueue creates it lazily.
        /// </summary>
        private Med.Play.cAudioQueue mAudioQueue;
        /// <summary>
        /// Set before the creation attempt, so a failed creation is not retried and later calls
        /// find a null queue and return.
        /// </summary>
        private bool mbAudioQueueInitialized;
        private void InitAudioQueue() {
            mbAudioQueueInitialized = true;

            try {
                // Creates the queue through gM.AudioVideo rather than through this instance's
                // CreateNewAudioQueue.
                mAudioQueue = gM.AudioVideo.CreateNewAudioQueue(Med.Play.cAudioQueue.nPlaybackMode.Normal);
            }
            catch (Exception exc) {
                gM.ErrorMsgDev(exc, "", cUI.NoRes("Fehler beim Erstellen von cAudioQueue!"));
                mAudioQueue = null;
            }
        }
        protected internal virtual void PlayBreakGong(cSession vSession) {
            if (!mbAudioQueueInitialized) {
                InitAudioQueue();
            }

            if (mAudioQueue == null) {
                return;
            }

            try {
                List<string> lsGongFiles = new List<string>();
                // Gathers candidate gong files from every install location; the Common location is
                // searched only when DirysDiffer reports differing folders for Data_Wav.
                foreach (cFile.nLocation eLocation in cFile.meLOCATIONS) {
                    if (eLocation != cFile.nLocation.Common || gM.mInstallInfo.DirysDiffer(cFile.nFolder.Data_Wav)) {
                        string[] saFiles = gIO.SecureGetFiles(gM.mInstallInfo.Diry(eLocation,
                            cFile.Folder(gM.nVersion.V6, cFile.nType.Gong_), vSession.mUser),
                            cFile.FileName(gM.nVersion.V6, cFile.nType.Gong_) + "*.*", false);

                        if (saFiles != null) {
                            foreach (string sFile in saFiles) {
                                // Keeps only files whose suffix is listed in the first entry of
                                // gM.mMedType.
                                if (gM.mMedType[0].ContainsSuffix(gIO.SuffixOfFile(sFile, false))) {
                                    lsGongFiles.Add(sFile);
                                }
                            }
                        }
                    }
                }

                if (lsGongFiles.Count == 0) {
                    return;
                }

                // Chooses one file at random; for three files the call is gV.RndInt(0, 2).
                string sGongFile = lsGongFiles[gV.RndInt(0, lsGongFiles.Count - 1)];

                if (string.IsNullOrEmpty(sGongFile)) {
                    mAudioQueue.Clear(true);
                }
                else {
                    PlayFile(sGongFile, true, vSession);
                }
            }
            catch {
                // ignore errors
            }
        }

        private void PlayFile(string vsPth, bool vbWait, cSession vSession) {
            if (!mbAudioQueueInitialized) {
                InitAudioQueue();
            }

            if (mAudioQueue == null) {
                return;
            }
 
            try {
                // Uses DirectX for WAV only when the session has training options that ask for it;
                // a null mTrainOpt means false.
                bool bUseDirectXForWAV = vSession.mTrainOpt != null && vSession.mTrainOpt.mbUseDirectXForWav;

                // A path that no longer exists is skipped silently rather than reported.
                if (gIO.FileExists(vsPth)) {
                    mAudioQueue.AddFile(vsPth, true, 0f, bUseDirectXForWAV, vSession.mUI, "", -1, -1);
                }
            }
            catch (Exception exc) {
                // Reports the error at medium level, with the path, instead of letting it
                // propagate.
                gM.ErrorMsg(gM.nErrorLevel.Medium, exc, vsPth,
                    vSession.mUI.Res(4244, "Fehler{{error}} beim Abspielen der Audio-Datei"));
            }
        }

        protected abstract Med.Play.cAudioQueue CreateAudioQueue(Med.Play.cAudioQueue.nPlaybackMode vePlaybackMode);

        /// <summary>
        /// Wraps the abstract creator so callers get null, after a developer message, instead of an
        /// exception.
        /// </summary>
        internal cAudioQueue CreateNewAudioQueue(cAudioQueue.nPlaybackMode vePlaybackMode) {
            cAudioQueue oAudioQueue = null;

            try {
                oAudioQueue = CreateAudioQueue(vePlaybackMode);
            }
            catch (Exception exc) {
                gM.ErrorMsgDev(exc, "", cUI.NoRes("Fehler beim Erstellen von cAudioQueue!"));
                oAudioQueue = null;
            }

            return oAudioQueue;
        }

        /// <summary>
        /// Returns null when the platform creator throws, after reporting the case through
        /// gM.UnexpectedCase.
        /// </summary>
        public cVideo CreateNewVideoPlayer() {
            cVideo oVideo = null;

            try {
                oVideo = CreateVideoPlayer();
            }
            catch {
                oVideo = null;
                gM.UnexpectedCase("");
            }

            return oVideo;
        }

        protected abstract cVideo CreateVideoPlayer();

        protected internal abstract cAudioPlayback CreateAudioPlayback(cAudioPlayback.cCreateArgs vCreateArgs, bool vbPlayPart,
            bool vbUseDirectXForWAV);
        protected internal abstract Med.Wav.cWavRecording CreateWavRecording(Med.Wav.cWavRecording.cCreateArgs vCreateArgs);
        public abstract string[] MicrophonesToStringArray(cUI vUI);
    }
}
