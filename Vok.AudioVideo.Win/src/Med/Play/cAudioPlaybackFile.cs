/*
 * Plays a WAV file through the Visual Basic Audio class in background mode, which reports neither
 * progress nor the end of playback, so state is tracked by wall-clock time. The constructor reads
 * the WAV header with cWavFile to get the duration. Play records the start time and enables a 50
 * ms timer, and each tick compares elapsed time with the duration plus 0.1 s to raise
 * CallPlaybackEnding. mtStart equal to DateTime.MinValue means not playing. The Audio instance is
 * static, so all instances share one player.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Med.Play;
using Vok.Core.Med.Wav;

namespace Vok.AudioVideo.Win.Med.Play
{
    internal class cAudioPlaybackFile : cAudioPlayback
    {
        // cAudioPlayback;
        #region Constants, variables

        private static readonly Audio mMyComputerAudio = new Audio();
        private const int miTIMER_INTERVAL_ms = 50;
        private const double mdADDITIONAL_TIME_s = 0.1;
        private string msPth;
        private double mdDuration;
        private bool mbCanPlay;         // Only false, if I can't find the wav file.
        private Timer mtimTimer;
        private DateTime mtStart;

        #endregion Constants, variables

        #region Create

        internal cAudioPlaybackFile(cAudioPlayback.cCreateArgs vCreateArgs)
            : base(vCreateArgs)
        {
            // Only the header is used: it decides playability and supplies the duration, and the
            // file is closed and disposed before the constructor returns.
            cWavFile oWavFile = new cWavFile(vCreateArgs.msPth, false, vCreateArgs.mUI, false);
            if (oWavFile.IsHeaderValid)
            {
                msPth = vCreateArgs.msPth;
                mdDuration = oWavFile.Duration;
                mbCanPlay = true;
                // The timer exists only when the header is valid.
                mtimTimer = new Timer();
                mtimTimer.Tick += new EventHandler(this.mtimTimer_Tick);
            }
            else
            {
                msPth = "";
                mdDuration = 0d;
                mbCanPlay = false;
            }
            mtStart = DateTime.MinValue;
            oWavFile.Close(); oWavFile.Dispose(true);
        }

        #endregion Create

        #region Base Methods, Properties

        protected override bool CanPlay
        {// cAudioPlayback.CanPlay;
            get { return mbCanPlay; }
        }

        protected override void Play()
        {// cAudioPlayback.Play;
            // Background mode returns at once, so the start time is taken right after the call.
            mMyComputerAudio.Play(msPth, AudioPlayMode.Background);
            mtStart = DateTime.Now;
            mtimTimer.Interval = miTIMER_INTERVAL_ms;
            mtimTimer.Enabled = true;
        }

        protected override void StopPlayback()
        {// cAudioPlayback.Stop;
            mtimTimer.Enabled = false;
            mMyComputerAudio.Stop();
            gV.Confirm();       // Fix the System.ObjectDisposed exception when stopping a sound with the default control type
            //  System.ObjectDisposed: Safe handle has been closed in on of the sound related dialogs when setting auto-coding; OK
            mtStart = DateTime.MinValue;
        }

        protected override void Dispose()
        {// cAudioPlayback.Dispose;
            base.Dispose();
            if (mtimTimer != null) { mtimTimer.Enabled = false; mtimTimer.Dispose(); }
            mtStart = DateTime.MinValue;
        }

        protected override bool Playing
        {// cAudioPlayback.Playing;
            get
            {
                if (mtStart == DateTime.MinValue) { return false; }      // Means: I was in the played but stopped state.
                // Example: for a 2.0 s file this stays true until 2.1 s have elapsed since Play.
                return (DateTime.Now.Subtract(mtStart).TotalSeconds < (mdDuration + mdADDITIONAL_TIME_s));
            }
        }

        protected override double Duration
        { get { return mdDuration; } }

        protected override bool CanSetCurrentPosition
        { get { return false; } }

        protected override double CurrentPosition
        {// cAudioPlayback.CurrentPosition;
            get
            { if (mtStart != DateTime.MinValue) { return DateTime.Now.Subtract(mtStart).TotalSeconds; } else { return 0; } }
            set
            { gM.UnexpectedCase(); }
        }

        protected override bool CanSetVolume { get { return false; } }

        protected override int Volume
        {// cAudioPlayback.Volume;
            // Fixed at 100; CanSetVolume is false, so the setter treats any call as an unexpected
            // case.
            get { return 100; }
            set { gM.UnexpectedCase(); }
        }

        #endregion Base Methods, Properties

        #region Event Handlers

        private void mtimTimer_Tick(object sender, EventArgs e)
        {// Timer.Tick
            // Example: with a 2.0 s file the end is raised on the first tick after 2.1 s. The
            // timer is disabled first, so the event fires once per Play.
            if (this.CurrentPosition > (mdDuration + mdADDITIONAL_TIME_s))
            { mtimTimer.Enabled = false; this.CallPlaybackEnding(); }
        }

        #endregion Event Handlers
    }
}
