/*
 * Wraps a DirectX Video object that is drawn inside a Windows Forms control. FromFile stops and
 * discards any loaded video, opens the new file, reapplies the stored volume and sets the owner
 * control. Play registers the finished callback with the base class and starts playback.
 * StopPlayback stops, calls PlaybackFinished and disposes. While mVideoPlayback is null, nothing
 * is loaded and the readers return 0 or false.
 */
using System;
using Vok.Core;
using Vok.Core.Med.Play;
using Microsoft.DirectX.AudioVideoPlayback;

namespace Vok.AudioVideo.Win.Med.Play
{
    internal class cVideoWin : cVideo
    {
        #region Variables

        private Video mVideoPlayback = null;
        private System.Windows.Forms.Control mctrOwner;

        #endregion Variables

        #region Create

        internal cVideoWin()
        { }

        #endregion Create

        #region Base Methods, Properties

        public override void FromFile(string vsPth, object vobjOwner)
        {// cVideo.FromFile;
            try
            {
                if (mVideoPlayback != null)
                { this.StopPlayback(); }

                // If the owner is not a Control, the cast throws and the catch leaves the player
                // null.
                mctrOwner = (System.Windows.Forms.Control)vobjOwner;
                mVideoPlayback = Video.FromFile(vsPth);
                // Must follow the assignment above, because the Volume setter does nothing while
                // the player is null.
                this.Volume = miVolume;
                mVideoPlayback.Owner = (System.Windows.Forms.Control)vobjOwner;
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
                mVideoPlayback = null;
            }
        }

        public override void Play(cVideo.PlaybackFinishedAction vdelPlaybackFinishedAction = null)
        {// cVideo.Play;
            if (mVideoPlayback == null) { return; }

            base.SetPlaybackFinishedAction(vdelPlaybackFinishedAction);

            try
            { mVideoPlayback.Play(); }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
                // Later calls then take their null branch.
                mVideoPlayback = null;
            }
        }

        protected override bool Playing
        { get { return (mVideoPlayback != null) && (mVideoPlayback.Playing); } }

        protected override int Volume
        {
            // cVideo.Volume;
            get { return miVolume; }
            set
            {
                if (mVideoPlayback == null) { return; }
                try
                {
                    miVolume = value;
                    // Maps the stored volume logarithmically onto DirectX's -10000..0 scale. 100
                    // gives log 2 → 0, 10 gives 5000−10000 = −5000, and 1 gives −10000. For 0,
                    // Log10 returns negative infinity, Convert.ToInt32 throws, and the empty catch
                    // keeps the old level while miVolume holds 0.
                    mVideoPlayback.Audio.Volume = gV.MinMaxInt(System.Convert.ToInt32(Math.Log10(miVolume) * 5000) - 10000, -10000, 0);
                }
                catch
                { }
            }
        }

        protected override double Duration
        {
            // cVideo.Duration;
            get
            {
                if (mVideoPlayback != null)
                {
                    return mVideoPlayback.Duration;
                }
                return 0;
            }
        }

        protected override double CurrentPosition
        {
            // cVideo.CurrentPosition;
            get
            {
                if (mVideoPlayback != null)
                { return mVideoPlayback.CurrentPosition; }
                return 0;
            }
        }

        /// <summary>
        /// Example: a 60 s video at position 45 s gives 15.
        /// </summary>
        protected override double RemainingDuration
        {
            // cVideo.RemainingDuration;
            get
            {
                if (mVideoPlayback != null)
                { return mVideoPlayback.Duration - mVideoPlayback.CurrentPosition; }
                return 0;
            }
        }

        public override void StopPlayback()
        {
            // cVideo.StopPlayback;
            try
            {
                if (mVideoPlayback == null) { return; }
                if (mVideoPlayback.Playing) { mVideoPlayback.Stop(); }
                // Runs even when the video was not playing, so the finished action fires on every
                // explicit stop of a loaded video.
                this.PlaybackFinished();        // It may be imoortant to call that now!
                mVideoPlayback.Dispose(); mVideoPlayback = null;
            }
            catch (Exception e)
            { gM.ErrorMsgDev(e); }
                
        }

        #endregion Base Methods, Properties
    }
}
