/*
 * Holds at most one backend playback for a cAudioQueue and shields the queue from its absence.
 * FromFile replaces any current playback and wires the queue's PlaybackEnding and PlaybackStopping
 * in as its callbacks. While no usable playback exists, every member does nothing or returns 0.
 */
using Vok.Core;

namespace Vok.Core.Med.Play {
	//Hierüber wird die cAudioQueue i. a. auf das BackEnd Zugreifen
	
	//2009-07-10: Da wir keine Media-Queue-Manager haben, hier eigentlich auch die Implementation des Media-Queueing-Managers. Das scheint der Einfachheit halber soder für uns okay.
	internal class cAudioPlaybackWrapper {
		//QueueManager-bezogene Variablen
		private cAudioQueue mAudioQueue;

		//PlaybackManager-bezogene Variablen
		private cAudioPlayback mAudioPlayback;
		
		internal cAudioPlaybackWrapper(cAudioQueue vAudioQueue) {
			mAudioQueue = vAudioQueue;	
		}
		
		internal void FromFile(string vsPth, bool vbPlayPart, bool vbUseDirectXForWAV, cUI vUI) {
			StopPlayback();
			mAudioPlayback = gM.AudioVideo.CreateAudioPlayback(
				new cAudioPlayback.cCreateArgs(vsPth, vUI, mAudioQueue.PlaybackEnding, mAudioQueue.PlaybackStopping), vbPlayPart, vbUseDirectXForWAV);
			// A backend that cannot play is released at once, leaving the wrapper empty so Play
			// and the properties fall back to no-ops and zeros.
			if ((mAudioPlayback != null) && (!mAudioPlayback.CanPlay)) {
				mAudioPlayback.Dispose();
				mAudioPlayback = null;
			}
		}
		
		internal void Play() {
			if (mAudioPlayback != null)
				mAudioPlayback.Play();
		}
		
		internal void StopPlayback() {
			if (mAudioPlayback == null)
				return;
			
			// Stop is only sent while playing, but the playback is disposed and dropped either
			// way, so the next FromFile starts from an empty wrapper.
			if (mAudioPlayback.Playing)
				mAudioPlayback.StopPlayback();
			
			mAudioPlayback.Dispose();
			mAudioPlayback = null;
		}
		
		internal bool IsPlaying {
			get { return ((mAudioPlayback != null) && (mAudioPlayback.Playing)); }
		}

		internal double Duration {
			get { return ((mAudioPlayback == null) ? 0 : mAudioPlayback.Duration); }
		}
		
		internal double CurrentPosition {
			get { return ((mAudioPlayback == null) ? 0 : mAudioPlayback.CurrentPosition); }
			set {
				if ((mAudioPlayback != null) && (mAudioPlayback.CanSetCurrentPosition))
					mAudioPlayback.CurrentPosition = value;
			}
		}
		
		internal int Volume {
			get {
				return ((mAudioPlayback == null) ? 0 : mAudioPlayback.Volume);
			}
			set {
				if ((mAudioPlayback == null) || (!mAudioPlayback.CanSetVolume))
					return;
				
				mAudioPlayback.Volume = value;
			}
		}
	}
}
