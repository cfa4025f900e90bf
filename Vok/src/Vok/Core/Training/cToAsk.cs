using System;
using System.Collections.Generic;
using Vok.Core.Upgrade;

/// <summary>
/// holds indexes for the single dict entries to ask next
/// the higher the index, the longer will cEntry be received
/// 0 = nothing to do
/// index 0 or 1, resp. = now, very entry you want:
/// user chose view or hint mode
/// for testing recs: show next recording in rec_wav mode
/// Anything else will regularly be added below 100.
/// Later anything else will lead to an index above 100.
/// Indexes above 100 are only executed if there is nothing smaller available.
/// </summary>	

namespace Vok.Core.Training
{
    /// <summary>
    /// Queue of entry ids where index 0 is asked next. Zero values are gaps that later entries can
    /// be delayed into.
    /// </summary>
    public class cToAsk
	{
		
	/// <summary>
	/// NOT the same as C31TR_REQ_VERSION, which is a DB version!
	/// </summary>	
		internal const int miREQ_VERSION = 30000;

		
#region cToAsk_Scrambled

		private List<int> mEntries = new List<int>();
		
		/// <summary>
		/// How many ids of sentences do we have to ask?
		/// </summary>	
		internal int Count
		{
			get
			{
				return mEntries.Count;
			}
		}
		

		internal int GetEntry(int vjIEntry)
		{
			// Indexes past the end read as 0, a gap.
			if (vjIEntry >= mEntries.Count)
			{ 
				return 0;
			}

			return mEntries[vjIEntry];
		}
		
		internal void SetEntry(int vjIEntry, int viValue)
		{
			// Writing past the end pads the list with zero gaps.
			while (vjIEntry >= mEntries.Count)
			{
				mEntries.Add(0);
			}
			mEntries[vjIEntry] = viValue;
		}
		
		internal int LeadingEntry
		{
			get
			{
				return GetEntry(0);
			}
			set
			{
				SetEntry(0, value);
			}
		}
		
		internal bool HasLeadingEntry
		{
			get
			{
				return (mEntries.Count > 0 && (mEntries[0] > 0));
			}
		}
		
		internal bool IsEmpty
		{
			get
			{
				return (mEntries.Count == 0);
			}
		}
		
		internal void Clear()
		{
			
			mEntries.Clear();

		}

//-------------------------------------------------------------

		/// <summary>
		/// Positive values indicate entries to ask, zero values are gaps.
		/// </summary>	
		internal void InsertLeadingEntries(int viNEntries)
		{
			int[] z_zeros = new int[viNEntries];
			mEntries.InsertRange(0, z_zeros);
		}
		
		/// <summary>
		/// The size of mEntries indicates how many entries the course or the session plan contains in the path/cycle.
		/// Zeros are gaps / holes to fill by some training algorithms so they jump over not yet finished entries.
		/// </summary>	
		internal int CountWithoutGaps
		{
			get
			{
				int functionReturnValue = 0;
				
				foreach (int j_entry in mEntries)
				{
					if (j_entry > 0)
					{
						functionReturnValue++;
					}
				}
				return functionReturnValue;
			}
		}
		
		internal void RemoveLeadingEntry()
		{
			if (mEntries.Count > 0)
			{
				mEntries.RemoveAt(0);
			}
		}
		
		/// <summary>
		/// Remove first entries that were asked previously.
		/// </summary>	
		internal void RemoveLeadingEntries(int viNLeading)
		{
			if (viNLeading >= mEntries.Count)
			{
				mEntries.Clear();
			}
			else
			{
				mEntries.RemoveRange(0, viNLeading);
			}
		}
		
		/// <summary>
		/// Remove gaps (zeros) among the first entries, but keep all entries.
		/// </summary>	
		internal void RemoveLeadingEntriesSpecial(int viNLeading)
		{
			// Compacts in place. In the first viNLeading positions only positive ids survive;
			// beyond them, zeros survive too, and negatives are dropped everywhere. For example,
			// [0,5,0,7,0] with 2 becomes [5,0,7,0].
			int jj = - 1;
			int j_start_left = 0;
			while (jj + 1 < mEntries.Count)
			{
				jj += 1;
				if (mEntries[jj] > 0 || (jj >= viNLeading && mEntries[jj] == 0))
				{
					mEntries[j_start_left] = mEntries[jj];
					j_start_left++;
				}
				
			}
			
			if (j_start_left < mEntries.Count)
			{
				mEntries.RemoveRange(j_start_left, mEntries.Count - j_start_left);
			}
		}


		
		//-------------------------------------------------------------
		/// <summary>
		/// Remove leading gaps (zeros) up to the first entry.
		/// </summary>	
		internal void RemoveLeadingGaps()
		{
			if (mEntries.Count == 0)
			{
				return ;
			}
			
			int jj = 0;
			// Negative values count as gaps here too.
			while (jj < mEntries.Count && mEntries[jj] <= 0)
			{
				jj++;
			}
			
			int j_cnt = jj;
			if (j_cnt > 0)
			{
				mEntries.RemoveRange(0, j_cnt);
			}
			
			
		}
		
		/// <summary>
		/// Don't ask the same text twice in a row,
		/// e.g. repeat text if user answer was wrong. This may lead to double repeated texts by accident.
		/// </summary>	
		internal void PreventTwin(int viLastEntry)
		{
			// Moves the first positive entry after index 0 to the front and puts the repeated id
			// at index 1, leaving 0 where the moved entry was. Any index it overwrites held a gap.
			// For example, [4,0,0,9] with last 4 gives [9,4,0,0], trimmed to [9,4] because 9 came
			// from the end.
			if (mEntries.Count <= 1 || mEntries[0] != viLastEntry)
			{
				return ;
			}
			
			int jj_last = mEntries.Count;
			int jj = 1;
			do
			{
				if (mEntries[jj] > 0)
				{
					int j_old = mEntries[0];
					mEntries[0] = mEntries[jj];
					mEntries[jj] = 0;
					mEntries[1] = j_old;
					
					if (jj == mEntries.Count - 1)
					{
						if (mEntries.Count > 2)
						{
							mEntries.RemoveRange(2, mEntries.Count - 2);
						}
					}
					
					break;
				}
				
				jj++;
			} while (jj < jj_last);
		}

		//-------------------------------------------------------------

		/// <summary>
		/// Only for cToAsk objects that hold ids, because negative numbers are gaps / holes.
		/// </summary>	
		internal void Save(cDataWriter vDwr)
		{
			
			// Layout is the count, then each id; Load and LoadVT2 read the same order.
			vDwr.Write(mEntries.Count);
			foreach (int j_entry in mEntries)
			{
				vDwr.Write(j_entry);
			}
		}
		
		internal void LoadVT2(cInput vInput)
		{
			
			if (! gM.AssertTrue(true))
			{
				return ;
			}
			
			Clear();
			
			
			
			int n_entries = vInput.ReadInt();
			mEntries = new List<int>(n_entries);
			for (int jj = 0; jj < n_entries; jj++)
			{
				mEntries.Add(vInput.ReadInt());
				
			}
			
			
		}
		
		internal void Load(cDataReader vDrd)
		{
			
			Clear();
			
			
			
			int n_entries = vDrd.ReadInt32();
			mEntries = new List<int>(n_entries);
			for (int jj = 0; jj < n_entries; jj++)
			{
				mEntries.Add(vDrd.ReadInt32());
				
			}
			
			
		}

//-------------------------------------------------------------

/// <summary>
/// might return free entry from left or right, whoever is closer.
/// returns next free position (start search)
/// </summary>	
		
		private int FreeEntry(int vjStartSearch, int vjMinEntry)
		{
			
			// Searches outward from the start: at each distance it checks right first (past the
			// end counts as free), then left but not below vjMinEntry. It always ends, because
			// past the end is free.
			int jj = vjStartSearch;
			int jj2 = 0;
			do
			{
				
				if (jj + jj2 >= mEntries.Count || mEntries[jj + jj2] == 0)
				{
					jj += jj2;
					break;
				}
				else if ((jj - jj2 >= vjMinEntry) && mEntries[jj - jj2] == 0)
				{
					jj -= jj2;
					break;
					
				}
				
				jj2++;
			} while (true);
			
			return jj;

		}

//-------------------------------------------------------------
		
		internal void DelayEntry(int vjCurEntry, int viDelay, int viValue, gM.nTT veTrainType, short vhNConQuR = 0)
		{
			
			// A delay of 0 or less leaves the queue unchanged.
			if (viDelay <= 0)
			{
				return ;
			}
			int jj_add = 0;
			
			switch (veTrainType)
			{
				
				
				case gM.nTT.Super:
				case gM.nTT.Train:
				case gM.nTT.Dictation:
				case gM.nTT.Speak:
					
					// For example, Train with delay 10 gives f = 3 and an earliest slot of cur +
					// 7. The target is cur + 10 plus or minus a random floor of at most 3, and
					// never below cur + 1.
					float f_quot_dist = 1 + viDelay / (veTrainType == gM.nTT.Super ? 3f : 5f);
					
					int j_earli = vjCurEntry + Math.Max(viDelay - System.Convert.ToInt32(f_quot_dist), 1);
					int j_spread = (int) Math.Floor((double) gV.RndSng(0, f_quot_dist));
					jj_add = vjCurEntry + Math.Max(viDelay + (gV.RndBool(0.5) ? j_spread : - j_spread), 1);
					
					
					jj_add = FreeEntry(jj_add, j_earli);
					
					break;
					
				case gM.nTT.View:
					
				case gM.nTT.Connect:
					
				case gM.nTT.MChoice:
					
					// The delay is spread by 5 * vhNConQuR, counting at least 1. The target and earliest slot may reach
					// index 0, the front.
					float f_quot_dist_z = viDelay / (5f * Math.Max((short) 1, vhNConQuR)) + 1;
					int j_earli_z = Math.Max(vjCurEntry + viDelay - System.Convert.ToInt32(f_quot_dist_z), 0);
					int j_spread_z = (int) Math.Floor((double) gV.RndSng(0, f_quot_dist_z));
					jj_add = Math.Max(vjCurEntry + viDelay + (gV.RndBool(0.5) ? j_spread_z : - j_spread_z), 0);
					
					jj_add = FreeEntry(jj_add, j_earli_z);
					
					break;
			}
			
			// For train types not listed, jj_add stays 0 and the value overwrites the front entry.
			SetEntry(jj_add, viValue);
			
			
			
		}

		#endregion cToAsk_Scrambled
	}


}
