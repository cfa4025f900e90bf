/*
 * Defines the abstract video player that cMediaForm stores. Subclasses provide loading, playback,
 * stopping and the playing state, volume and position values. The base class keeps a default
 * volume and an optional callback. A subclass stores the callback through
 * SetPlaybackFinishedAction and calls PlaybackFinished when playback ends.
 */
#region Using

using System;
using Vok.Core.UI;

#endregion

namespace Vok.Core.Med.Play
{
    public abstract class cVideo
    {
        #region Type

        public delegate void PlaybackFinishedAction();

        #endregion

        #region Implementation

        protected int miVolume;
        private PlaybackFinishedAction mdelPlaybackFinishedAction;
        protected internal abstract bool Playing { get; }
        protected internal abstract int Volume { get; set; }
        protected internal abstract double Duration { get; }
        protected internal abstract double CurrentPosition { get; }
        protected internal abstract double RemainingDuration { get; }

        public cVideo()
        {
            // Every player starts with a volume of 100.
            miVolume = 100;
        }

        public abstract void FromFile(string vsPth, object vobjOwner);

        protected void SetPlaybackFinishedAction(PlaybackFinishedAction vdelPlaybackFinishedAction)
        {
            mdelPlaybackFinishedAction = vdelPlaybackFinishedAction;
        }

        /// <summary>
        /// Does nothing when no callback has been stored. Subclasses may override it.
        /// </summary>
        protected internal virtual void PlaybackFinished()
        {
            if(mdelPlaybackFinishedAction != null)
                mdelPlaybackFinishedAction.Invoke();
        }

        public abstract void Play(PlaybackFinishedAction vdelPlaybackFinishedAction = null);

        public abstract void StopPlayback();

        #endregion
    }
}
