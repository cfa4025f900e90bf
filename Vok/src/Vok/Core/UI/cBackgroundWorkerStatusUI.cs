/*
 * Base for background-work status displays: setting the task text or the progress stores the value
 * and calls the derived Refresh, and RefreshDue with RefreshDone lets derived code keep refreshes
 * at least 20 ms apart, measured from the last RefreshDone call.
 */
using System;

using static Vok.Core.gM;

namespace Vok.Core.UI
{
	public abstract class cBackgroundWorkerStatusUI
	{
		protected internal cBackgroundWorkerStatusUI()
		{
			mtLastRefresh = DateTime.Now;
			// Reset sets Progress_1, so the abstract Refresh is called from the base constructor,
			// before any derived constructor body has run.
			Reset();
		}

		public abstract void Dispose();

		protected internal abstract bool
			CancellationPending
		{
			get;
		}

		protected internal abstract void
			Refresh( bool
				vbForceRefresh = false );

		private const double
			mdREFRESH_INTERVAL_MIN_msec = 20;
		private DateTime
			mtLastRefresh;


		private String
			msCurTask;
		public String CurTask
		{
			get
			{
				return msCurTask;
			}
			set
			{
				msCurTask = value;
				Refresh( true );
			}
		}


		private double
			mdProgress_1;
		internal double Progress_1
		{
			get
			{
				return mdProgress_1;
			}
			set
			{
				mdProgress_1 = value;
				Refresh();
			}
		}

		public double Progress_100
		{
			get
			{
				return mdProgress_1 * 100;
			}
			set
			{
				// Setting Progress_100 to 45 stores 0.45.
				mdProgress_1 = value / 100;
				Refresh();
			}
		}

		public string Progress_100Perc
		{
			get
			{
				return gV.CultStr( Progress_100, 0 ) + "%";
			}
		}

		internal void Reset()
		{
			Progress_1 = 0;
		}

		protected Boolean RefreshDue
		{
			get
			{
				return
					DateTime.Now.Subtract( mtLastRefresh ).TotalMilliseconds >= mdREFRESH_INTERVAL_MIN_msec;
			}
		}

		protected void RefreshDone()
		{
			mtLastRefresh = DateTime.Now;
		}
	}
}
