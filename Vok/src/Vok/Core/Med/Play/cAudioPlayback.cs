/*
 * Base for an audio backend that plays one file and is driven by cAudioPlaybackWrapper. The two
 * callbacks arrive through cCreateArgs at construction. A subclass implements playing, stopping,
 * position and volume, and calls CallPlaybackEnding or CallPlaybackStopping to tell the owning
 * queue that playback ended or stopped. Dispose drops both callbacks, so a later call of either
 * notifier does nothing.
 */
using Vok.Core;

/* 
2009-06-16 	Beim Ende der Wiedergabe wird das Ereignis delPlaybackEnding ausgelöst.
Audio-Wiedergabe für Audio-Dateien, die intern über Audio-Queues abgespielt werden.
*/

namespace Vok.Core.Med.Play {
	public abstract class cAudioPlayback {
		internal delegate void PlaybackEnding();
		internal delegate void PlaybackStopping();

		private PlaybackEnding mdelPlaybackEnding;
		private PlaybackStopping mdelPlaybackStopping;

		/// <summary>
		/// Bundles path, UI and the optional callbacks, and only internal code can build it; a null
		/// callback just makes the matching notifier a no-op.
		/// </summary>
		public class cCreateArgs  {
			public string msPth					{ get; private set; }
			public cUI mUI						{ get; private set; }
			internal PlaybackEnding mdelPlaybackEnding		{ get; private set; }
			internal PlaybackStopping mdelPlaybackStopping	{ get; private set; }
			
			internal cCreateArgs(string vsPth, cUI vUI, PlaybackEnding vdelPlaybackEnding = null, PlaybackStopping vdelPlaybackStopping = null) {
				msPth = vsPth;
				mUI = vUI;
				mdelPlaybackEnding = vdelPlaybackEnding;
				mdelPlaybackStopping = vdelPlaybackStopping;
			}
		}
		
		protected internal cAudioPlayback(cCreateArgs vCreateArgs) {
			mdelPlaybackEnding = vCreateArgs.mdelPlaybackEnding;
			mdelPlaybackStopping = vCreateArgs.mdelPlaybackStopping;
		}
		
		protected internal abstract bool CanPlay { get; }
		protected internal abstract void Play();
		protected internal abstract void StopPlayback();
		protected internal abstract bool Playing { get; }
		protected internal abstract double Duration { get; }
		protected internal abstract bool CanSetCurrentPosition { get; }
		protected internal abstract double CurrentPosition { get; set; }
		protected internal abstract bool CanSetVolume { get; }
		protected internal abstract int Volume { get; set; }
		
		protected internal virtual void Dispose() { 
			mdelPlaybackEnding = null;
			mdelPlaybackStopping = null;
		}
		
		/// <summary>
		/// Runs the queue's callback if one was given; the field is null after Dispose or when none
		/// was passed.
		/// </summary>
		protected internal void CallPlaybackEnding() {
			if (mdelPlaybackEnding != null)
				mdelPlaybackEnding();
		}
		
		protected internal void CallPlaybackStopping() {
			if (mdelPlaybackStopping != null)
				mdelPlaybackStopping();
		}
	}
}
