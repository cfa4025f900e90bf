/*
 * Holds statistic display options; SetPrefs sets mhStatistic to 1, the other three shorts to 0,
 * and mbWeekly off.
 */
using Vok.Core.Info;

namespace Vok.Core.Settings
{
	public class cWinOptInfoUser
	{
		public bool mbWeekly;
		public short mhStatistic;
		public short mhYAxis;

		public short mhGraphType;
		public short mhPeriod;

		internal void SetPrefs()
		{
			mhStatistic = 1;
			mhYAxis = 0;
			mhGraphType = 0;
			mhPeriod = 0;
			mbWeekly = false;
		}
	}
}
