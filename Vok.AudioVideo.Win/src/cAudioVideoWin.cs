/*
 * Windows implementation of the cAudioVideo factory. It picks a playback class for each file and
 * creates the Windows-specific queue, video player and recorder. It also lists microphones.
 * Whether DirectX can be used is probed once and cached in meCanUseDirectX.
 */
using Vok.Core;
using Vok.Core.Med.Play;
using Vok.Core.Med.Wav;
using Vok.AudioVideo.Win.Med.Play;
using Vok.AudioVideo.Win.Med.Wav;

namespace Vok.AudioVideo.Win
{
    public class cAudioVideoWin : cAudioVideo
    {
        #region Variables

        /// <summary>
        /// Cached result of the DirectX probe; it stays UseDefault (not probed yet) until
        /// CanUseDirectX is first read, so the probe runs at most once.
        /// </summary>
        private gV.nTriState meCanUseDirectX = gV.nTriState.UseDefault;

        #endregion Variables

        #region Properties

        /// <summary>
        /// Creating cDirectXTest, whose field is typed as the DirectX Audio class, is the probe. If
        /// that throws, DirectX is marked unusable, and the result is kept for the object's
        /// lifetime without retrying.
        /// </summary>
        private bool CanUseDirectX
        {
            get
            {
                if (meCanUseDirectX == gV.nTriState.UseDefault)
                {
                    try
                    {
                        cDirectXTest dummy = new cDirectXTest();
                        meCanUseDirectX = gV.nTriState.True;
                    }
                    catch
                    {
                        meCanUseDirectX = gV.nTriState.False;
                    }
                }
                return (meCanUseDirectX == gV.nTriState.True);
            }
        }

        /// <summary>
        /// Only the DirectX player handles files other than plain WAV, so MP3 support follows the
        /// DirectX probe.
        /// </summary>
        public override bool CanPlayMP3
        {
            get
            {
                return CanUseDirectX;
            }
        }

        #endregion Properties

        #region Create

        protected override cAudioPlayback CreateAudioPlayback(cAudioPlayback.cCreateArgs vCreateArgs, bool vbPlayPart, bool vbUseDirectXForWAV)
        {
            // Example: "a.wav" with neither flag set goes to the file player. The same file with
            // vbPlayPart set goes to DirectX. "a.mp3" with DirectX unavailable returns null.
            if (!vbUseDirectXForWAV && !vbPlayPart && gIO.FileHasExtension(vCreateArgs.msPth, ".wav"))     // PlayPart: we stop the WAV music when we move to a new item
            { return new cAudioPlaybackFile(vCreateArgs); }
            else if (CanUseDirectX)
            { return new cAudioPlaybackDirectX(vCreateArgs); }
            else
            {// No can do :-(
                return null;
            }
        }

        protected override cAudioQueue CreateAudioQueue(cAudioQueue.nPlaybackMode vePlaybackMode)
        { return new cAudioQueueWin(vePlaybackMode); }

        protected override cVideo CreateVideoPlayer()
        { return new cVideoWin(); }

        protected override cWavRecording CreateWavRecording(cWavRecording.cCreateArgs vCreateArgs)
        { return new cWavRecordingWin(vCreateArgs); }

        #endregion Create

        #region Microphones

        /// <summary>
        /// Delegates to the static DirectSound device listing in cWavRecordingWin.
        /// </summary>
        public override string[] MicrophonesToStringArray(cUI vUI)
        { return cWavRecordingWin.MicrophonesToStringArray(vUI); }

        #endregion Microphones

    }
}
