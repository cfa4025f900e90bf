using System;
using gM = Vok.Core.gM;

namespace Vok.Core.Tools.Audio
{
	public class cAudioDatabaseStatus
	{
		private const double mdREFRESH_INTERVAL_SEC = 0.5;

		public string msSourcePth { get; internal set; }
		public string msDestFolderFile { get; internal set; }
		public string msEntry { get; internal set; }

		public int miWavCount { get; internal set; }
		public int miTwinCount { get; internal set; }

		public long mlTotalSizeWAV_By { get; internal set; }
		public long mlTotalSizeMP3_By { get; internal set; }
		public float mfTotalDuration_sec { get; internal set; }

		internal int miWavCountTotal;
		private DateTime mtLastRefresh;
		private DateTime mtStart;

		internal cAudioDatabaseStatus(int viWavCountTotal)
		{
			miWavCountTotal = viWavCountTotal;
			mtStart = DateTime.Now;
			// Sets the last refresh one second into the past, which is more than the 0.5 s
			// interval, so the first Invalidate shows the status at once.
			mtLastRefresh = DateTime.Now.Subtract(new TimeSpan(0, 0, Convert.ToInt32(1d)));
		}

		public double Duration
		{
			get
			{
				return DateTime.Now.Subtract(mtLastRefresh).TotalSeconds;
			}
		}

		/// <summary>
		/// Seconds per file is the time elapsed since start divided by the files done. For example, 10 s over 20 of 100
		/// files gives 0.5 s each, so the end is 80 × 0.5 = 40 s from now. Returns MinValue when
		/// either count is zero, which also avoids dividing by zero.
		/// </summary>
		public DateTime ProspectiveEnd
		{
			get
			{
				if (miWavCountTotal > 0 && miWavCount > 0)
				{
					double d;

					d = DateTime.Now.Subtract(mtStart).TotalSeconds / miWavCount;

					return DateTime.Now.AddSeconds((miWavCountTotal - miWavCount) * d);
				}
				else
					return DateTime.MinValue;
			}
		}

		public delegate void ShowStatus(cAudioDatabaseStatus vStatus);

		/// <summary>
		/// Limits status updates to at most one every 0.5 s.
		/// </summary>
		internal void Invalidate(ShowStatus vdelShowStatus)
		{
			if (Duration > mdREFRESH_INTERVAL_SEC)
				Refresh(vdelShowStatus);
		}

		internal void Refresh(ShowStatus vdelShowStatus)
		{
			vdelShowStatus(this);
			gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
			// The timestamp is taken after the UI has been given time, so the interval counts from
			// the end of the refresh.
			mtLastRefresh = DateTime.Now;
		}
	}
}
