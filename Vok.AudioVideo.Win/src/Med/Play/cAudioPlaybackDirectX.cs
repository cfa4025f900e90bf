/*
 * Wraps a DirectX AudioVideoPlayback Audio object as a cAudioPlayback. The constructor opens the
 * file and relays the object's Ending and Stopping events to the base class's CallPlaybackEnding
 * and CallPlaybackStopping. Play, stop, position and volume are forwarded to DirectX. The one
 * field is null when opening failed or after Dispose, and every member checks it first, so a
 * failed file gives CanPlay false and zero or false readings. DirectX exceptions are passed to
 * gM.ErrorMsgDev rather than thrown to the caller. cDirectXTest only declares a field of the
 * DirectX Audio type and serves as the availability probe used by cAudioVideoWin.
 */
using System;
using Microsoft.DirectX.AudioVideoPlayback;
using Microsoft.VisualBasic;
using Vok.Core;
using Vok.Core.Med.Play;

namespace Vok.AudioVideo.Win.Med.Play
{
    // The playback object must be created by the calling thread (on the same thread)
    //  Unless you use Audio.FromFile(yourfile, true), which creates the objects immediately
    //  Source: http://msdn.microsoft.com/library/default.asp?url=/library/en-us/directx9_jun04/htm/avplayaudiocalldll2.asp

    internal class cDirectXTest
    {// cDirectXTest;
        #region Variables

        private Audio mAudioPlaybackDirectX = null;     // AudioVideoPlayback reference

        #endregion Variables

        #region Create

        /// <summary>
        /// Does nothing itself; cAudioVideoWin.CanUseDirectX builds an instance and treats any
        /// exception from that as DirectX being unavailable.
        /// </summary>
        internal cDirectXTest()
        { }

        #endregion Create
    }

    internal class cAudioPlaybackDirectX : cAudioPlayback
    {// cAudioPlayback;
        #region Variables

        private Audio mAudioPlaybackDirectX = null;     // AudioVideoPlayback reference

        #endregion Variables

        #region Create

        /// <summary>
        /// Opens the file, subscribes to DirectX end and stop notifications, and reads the
        /// duration; any failure leaves the player null instead of throwing.
        /// </summary>
        internal cAudioPlaybackDirectX(cAudioPlayback.cCreateArgs vCreateArgs)
            : base(vCreateArgs)
        {
            try
            {
                mAudioPlaybackDirectX = Audio.FromFile(vCreateArgs.msPth);
                mAudioPlaybackDirectX.Ending += new EventHandler(this.AudioPlaybackDirectX_Ending);
                mAudioPlaybackDirectX.Stopping += new EventHandler(this.AudioPlaybackDirectX_Stopping);
                // The Duration getter catches its own errors and returns 0, so this read cannot
                // reach the catch below.
                double dummy = Duration;
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
                // With the field null, CanPlay returns false and all other members take their null
                // branch.
                mAudioPlaybackDirectX = null;
            }
        }

        #endregion Create

        #region Base Methods, Properties

        protected override bool CanPlay
        {// cAudioPlayback.CanPlay;
            get { return (mAudioPlaybackDirectX != null); }
        }

        protected override void Play()
        {// cAudioPlayback.Play;
            try
            {
                if (mAudioPlaybackDirectX != null) { mAudioPlaybackDirectX.Play(); }
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
            }
        }

        protected override void StopPlayback()
        {// cAudioPlayback.Stop;
            try
            {
                if (mAudioPlaybackDirectX != null) { mAudioPlaybackDirectX.Stop(); }
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
            }
        }
        protected override void Dispose()
        {// cAudioPlayback.Dispose;
            // Removing a freshly built delegate works because C# delegate removal matches on
            // target and method, not on instance.
            base.Dispose();
            try
            {
                if (mAudioPlaybackDirectX != null)
                {
                    mAudioPlaybackDirectX.Ending -= new EventHandler(this.AudioPlaybackDirectX_Ending);
                    mAudioPlaybackDirectX.Stopping -= new EventHandler(this.AudioPlaybackDirectX_Stopping);
                    mAudioPlaybackDirectX.Dispose(); 
                }
                // Later calls then take the null branch instead of touching a disposed DirectX
                // object.
                mAudioPlaybackDirectX = null;
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
            }
        }

        protected override bool Playing
        {// cAudioPlayback.Playing;
            get
            {
                if (mAudioPlaybackDirectX == null) { return false; }
                try
                { return mAudioPlaybackDirectX.Playing; }
                catch (Exception e)
                { gM.ErrorMsgDev(e); }
                // Reached only when reading Playing threw.
                return false;
            }
        }

        protected override double Duration
        {// cAudioPlayback.Duration;
            get
            {
                if (mAudioPlaybackDirectX == null) { return 0; }
                try
                { return mAudioPlaybackDirectX.Duration; }
                catch (Exception e)
                {
                    gM.ErrorMsgDev(e);
                    return 0;
                }
                
            }
        }

        /// <summary>
        /// Reported as supported; the setter below forwards the value to DirectX unchanged.
        /// </summary>
        protected override bool CanSetCurrentPosition
        { get { return true; } }

        protected override double CurrentPosition
        {// cAudioPlayback.CurrentPosition;
            get
            {
                if (mAudioPlaybackDirectX == null) { return 0; }
                try
                { return mAudioPlaybackDirectX.CurrentPosition; }
                catch (Exception e)
                { gM.ErrorMsgDev(e); return 0; }
            }
            set
            {
                if (mAudioPlaybackDirectX == null) { return; }
                try
                { mAudioPlaybackDirectX.CurrentPosition = value; }
                catch (Exception e)
                { gM.ErrorMsgDev(e); }
            }
        }

        protected override bool CanSetVolume
        { get { return true; } }

        /// <summary>
        /// The value goes to DirectX Audio.Volume without conversion, unlike cVideoWin, which maps
        /// its stored volume onto the -10000..0 range.
        /// </summary>
        protected override int Volume
        {// cAudioPlayback.Volume;
            get
            {
                if (mAudioPlaybackDirectX == null) { return 0; }
                try
                { return mAudioPlaybackDirectX.Volume; }
                catch (Exception e)
                { gM.ErrorMsgDev(e); return 0; }
            }
            set
            {
                if (mAudioPlaybackDirectX == null) { return; }
                try
                { mAudioPlaybackDirectX.Volume = value; }
                catch (Exception e)
                { gM.ErrorMsgDev(e); }
            }
        }

        #endregion Base Methods, Properties

        #region Events

        /// <summary>
        /// Ending and Stopping from DirectX are relayed to the base class, which handles the
        /// playback-ended logic.
        /// </summary>
        private void AudioPlaybackDirectX_Ending(object sender, EventArgs e)
        { this.CallPlaybackEnding(); }
        private void AudioPlaybackDirectX_Stopping(object sender, EventArgs e)
        { this.CallPlaybackStopping(); }
        #endregion Events
    }
}
