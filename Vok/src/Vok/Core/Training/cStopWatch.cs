/*
 * Measures seconds since SWSet plus an offset held in mdAdd, using DateTime.Now. SWPause freezes
 * the current reading into mdAdd, and SWResume restarts timing from that frozen value, so paused
 * time is not counted. Before the first SWSet, mtDate is the default date, so SWTime then returns
 * a very large value.
 */
using System;


using Vok.Core.VEntry;
using Vok.Core.Med.Wav;


	/// <summary>
	/// For time mode timeouts.
	/// </summary>	

namespace Vok.Core.Training
{
	internal class cStopWatch
	{
		
		private DateTime mtDate;
		
		/// <summary>
		/// Seconds already counted before mtDate; while paused it is the whole reading.
		/// </summary>
		private double mdAdd;
		
		private bool mbPaused;
		
//-------------------------------------------------------------
		
		internal void SWSet(double vdStateInSec = 0)
		{
			
			mdAdd = vdStateInSec;
			mtDate = DateTime.Now;
			mbPaused = false;
			
		}
		
		
		
//-------------------------------------------------------------
		
		internal double SWTime(double vdMaxTimeInSec = (double) (- 1))
		{
			
			double functionReturnValue = 0;
			if (mbPaused)
			{
				functionReturnValue = mdAdd;
			}
			else
			{
				functionReturnValue = DateTime.Now.Subtract(mtDate).TotalSeconds + mdAdd;
			}
			
			// Capping only applies to a positive maximum, and the default -1 disables it; e.g.
			// maximum 30 and 42 elapsed returns 30.
			if (vdMaxTimeInSec > 0 && functionReturnValue > vdMaxTimeInSec)
			{
				functionReturnValue = vdMaxTimeInSec;
			}
			return functionReturnValue;
			
		}
		
//-------------------------------------------------------------
		
		internal void SWPause()
		{
			
			
			// The live time is read before mbPaused is set; otherwise SWTime would return the old
			// offset.
			mdAdd = SWTime();
			
			mbPaused = true;
		}
		
		
//-------------------------------------------------------------
		
		internal bool SWPaused()
		{
			return mbPaused;
		}
//-------------------------------------------------------------
		
		internal void SWResume()
		{
			
			
			SWSet(mdAdd);
		}
	}


}
