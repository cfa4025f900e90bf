/*
 * Maps between time in the user's recording and a relative position 0..1 in the given recording by
 * piecewise-linear interpolation over matched anchor pairs. The constructor seeds anchor 0 at (0,
 * 0); Add appends one pair per call, turning the given time into a fraction of the given total
 * duration. PosOfFileTimeUser and FileTimeUserOfPos binary-search the segment holding the query on
 * one axis and interpolate on the other, so they run in opposite directions over the same anchors.
 * The search expects anchors added in nondecreasing order on both axes.
 */
using Vok.Core.UI;




	/// <summary>
	/// For rec_hapi.cs
	/// </summary>	

namespace Vok.Core.Training
{
	internal class cSpeechMatch_HAPI
	{
		
		/// <summary>
		/// Given-side anchors as fractions of mdGivenTotalDuration_sec; index 0 is always 0.
		/// </summary>
		private double[] mdMatchGiven_1;
		
		/// <summary>
		/// User-side anchors in seconds, paired by index with mdMatchGiven_1.
		/// </summary>
		private double[] mdMatchUser_sec;
		
		/// <summary>
		/// Index of the last anchor, equal to the number of Add calls.
		/// </summary>
		private int miNMatch;
		
		private double mdGivenTotalDuration_sec;
		
//-------------------------------------------------------------
		
		internal cSpeechMatch_HAPI(int viNPhonMatch, double vdGivenTotalDuration_sec)
		{
			
			// Room for 2 * viNPhonMatch + 2 anchors; more than 2 * viNPhonMatch + 1 Add calls
			// throw IndexOutOfRangeException.
			mdMatchGiven_1 = new double[2 * viNPhonMatch + 2];
			mdMatchUser_sec = new double[2 * viNPhonMatch + 2];
			
			mdGivenTotalDuration_sec = vdGivenTotalDuration_sec;
			
			miNMatch = 0;
			mdMatchGiven_1[miNMatch] = 0;
			mdMatchUser_sec[miNMatch] = 0;
			
		}
		
//-------------------------------------------------------------
		
		internal void Add(double vdMatchGiven_sec, double vdMatchUser_sec)
		{
			
			
			miNMatch++;
			
			if (mdGivenTotalDuration_sec > 0)
			{
				// With a zero or negative total duration every given anchor becomes 0; otherwise
				// e.g. 0.5 s of a 2.0 s total is stored as 0.25.
				mdMatchGiven_1[miNMatch] = vdMatchGiven_sec / mdGivenTotalDuration_sec;
			}
			else
			{
				mdMatchGiven_1[miNMatch] = 0;
			}
			
			this.mdMatchUser_sec[miNMatch] = vdMatchUser_sec;
			
		}
		
//-------------------------------------------------------------
		
		internal double PosOfFileTimeUser(double vdFileTimeUser_sec)
		{
			double functionReturnValue = 0;
			
			int mi_h_left_raw = - 1;
			// The search keeps a left bound below and a right bound at the last anchor and stops
			// once user[mi_h] <= t <= user[mi_h + 1]; a time outside the anchors ends the loop
			// without break and is extrapolated from the last probed segment.
			int mi_h_right_raw = miNMatch;
			
			int mi_h = 0;
			do
			{
				mi_h = gV.HalfFloor(mi_h_left_raw + mi_h_right_raw);
				
				if (mdMatchUser_sec[mi_h] > vdFileTimeUser_sec)
				{
					mi_h_right_raw = mi_h;
					
				}
				else if (mdMatchUser_sec[mi_h + 1] < vdFileTimeUser_sec)
				{
					mi_h_left_raw = mi_h;
					
				}
				else
				{
					break;
					
				}
				
				
			} while (mi_h_left_raw + 1 < mi_h_right_raw);
			
			double d_h_sec_len = mdMatchUser_sec[mi_h + 1] - mdMatchUser_sec[mi_h];
			double d_h_match_len = mdMatchGiven_1[mi_h + 1] - mdMatchGiven_1[mi_h];
			
			// A zero-length user segment returns its start position instead of dividing by zero.
			if (d_h_sec_len == 0)
			{
				functionReturnValue = mdMatchGiven_1[mi_h];
				
			}
			else
			{
				
				// Example: user anchors 1.0 and 3.0 s with given positions 0.2 and 0.6; t = 2.0
				// gives 0.2 + 1.0 / 2.0 * 0.4 = 0.4.
				functionReturnValue = mdMatchGiven_1[mi_h] + (vdFileTimeUser_sec - mdMatchUser_sec[mi_h]) / d_h_sec_len * d_h_match_len;
				
			}
			
			return functionReturnValue;
		}
		
//-------------------------------------------------------------
		
		internal double FileTimeUserOfPos(double vdPos_1)
		{
			double functionReturnValue = 0;
			
			int mi_h_left_raw = - 1;
			// Same search as PosOfFileTimeUser, run over the given positions instead of the user
			// seconds.
			int mi_h_right_raw = miNMatch;
			
			int mi_h = 0;
			do
			{
				mi_h = gV.HalfFloor(mi_h_left_raw + mi_h_right_raw);
				
				if (mdMatchGiven_1[mi_h] > vdPos_1)
				{
					mi_h_right_raw = mi_h;
					
				}
				else if (mdMatchGiven_1[mi_h + 1] < vdPos_1)
				{
					mi_h_left_raw = mi_h;
					
				}
				else
				{
					break;
					
				}
				
				
			} while (mi_h_left_raw + 1 < mi_h_right_raw);
			
			double d_h_match_len = mdMatchGiven_1[mi_h + 1] - mdMatchGiven_1[mi_h];
			double d_h_sec_len = mdMatchUser_sec[mi_h + 1] - mdMatchUser_sec[mi_h];
			
			// A zero-length given segment returns the user time at its start.
			if (d_h_match_len == 0)
			{
				functionReturnValue = mdMatchUser_sec[mi_h];
				
			}
			else
			{
				
				// Example with the anchors above: position 0.4 gives 1.0 + 0.2 / 0.4 * 2.0 = 2.0
				// s.
				functionReturnValue = mdMatchUser_sec[mi_h] + (vdPos_1 - mdMatchGiven_1[mi_h]) / d_h_match_len * d_h_sec_len;
				
			}
			
			return functionReturnValue;
		}
	}


}
