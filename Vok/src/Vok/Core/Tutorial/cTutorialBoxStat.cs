/*
 * Counts, for each box, how often vocabularies were asked from it and how often they were answered
 * right. From these counts it gives a right-answer rate once enough asks exist. Save writes the
 * box count and then one asked/right pair per box. Load reads as many pairs as the data declares
 * but keeps only those that fit the arrays.
 */
using System.Text;

namespace Vok.Core.Tutorial {

	// a stat about a given Box: How often was a voc, which was here IN this box, asked from here? How often was it judged right?
	// boxes 1 to miBOX_COUNT are used.
	// same major version as cTutorialToAsk
	// ---------------------
	internal class cTutorialBoxStat
	{
        
		/// <summary>
		/// Both arrays have miBOX_COUNT + 1 = 17 slots, indexed 0 to 16.
		/// </summary>
		private int[] miVocsAsked = new int[(miBOX_COUNT + 1)];
		private int[] miVocsRight = new int[(miBOX_COUNT + 1)];
		internal const int miREQ_VERSION = 30000;
		private const int miRELEVANT_ASKED_COUNT_MIN = 10;
		private const int miBOX_COUNT = 16;

		internal void Clear()
		{
			for (int i = 0; i <= (miBOX_COUNT); i++)
			{
				miVocsAsked[i] = 0;
				miVocsRight[i] = 0;
			}
		}


		internal void Dispose()
		{
			miVocsAsked = null;
			miVocsRight = null;
		}


		internal void CopyFrom(cTutorialBoxStat vSource)
		{
			for (int i = 0; i <= (miBOX_COUNT); i++)
			{
				miVocsAsked[i] = vSource.miVocsAsked[i];
				miVocsRight[i] = vSource.miVocsRight[i];
			}
		}


		internal float ProbRight(int viIBox)
		{
			// Needs at least 10 asks and at least one right answer, otherwise it returns -1.
			// Example: 9 right of 12 gives 0.75, and 0 right of 12 gives -1.
			return (((miVocsAsked[viIBox] >= miRELEVANT_ASKED_COUNT_MIN) && (miVocsRight[viIBox] > 0)) ? ((float)(miVocsRight[viIBox]) / (float)(miVocsAsked[viIBox])) : ((float) - 1));
		}


		internal string ToStringV_UNUSED()
		{
			StringBuilder s = new StringBuilder();
			s.Append(gV.DataStr(miBOX_COUNT)).Append('/');
			for (int i = 0; i <= (miBOX_COUNT); i++)
			{
				s.Append(gV.DataStr(miVocsAsked[i])).Append('/');
				s.Append(gV.DataStr(miVocsRight[i])).Append('/');
			}
			return s.ToString();
		}


		internal void FromStringV_UNUSED(gM.nVersion veVersion, string vsText)
		{
			// V1 and V2 data are rejected before any state is cleared.
			if ((veVersion == gM.nVersion.V1) || (veVersion == gM.nVersion.V2))
			{
				gM.UnexpectedCase("");
				return;
			}
			Clear();
			if (string.IsNullOrEmpty(vsText))
			{
				return;
			}
			gV.cSplit splitEnum = new gV.cSplit(vsText, '/');
			int maxBoxCount = splitEnum.NextDataInt();
			if (maxBoxCount > 0)
			{
				// Reads pairs for boxes 0 up to the smaller of the stored count and 16, in the
				// same "/"-separated order that ToStringV_UNUSED writes.
				for (int i = 0; i <= (System.Math.Min(maxBoxCount, miBOX_COUNT)); i++)
				{
					miVocsAsked[i] = splitEnum.NextDataInt();
					miVocsRight[i] = splitEnum.NextDataInt();
				}
			}
		}


		internal void Save(cDataWriter vDwr)
		{
			// Writes 16, then 17 pairs, since the loop includes box 0.
			vDwr.Write(miBOX_COUNT);
			for (int i = 0; i <= (miBOX_COUNT); i++)
			{
				vDwr.Write(miVocsAsked[i]);
				vDwr.Write(miVocsRight[i]);
			}
		}


		internal void Load(gM.nVersion veVersion, cDataReader vDrd)
		{
			if (! gM.AssertTrue(veVersion >= gM.nVersion.V3))
			{
				return;
			}
			Clear();
			int maxBoxCount = vDrd.ReadInt32();
			if (maxBoxCount <= 0)
			{
				return;
			}
			// Every declared pair is read so the reader stays in position, but pairs beyond box 16
			// are dropped.
			for (int i = 0; i <= (maxBoxCount); i++)
			{
				int test1 = vDrd.ReadInt32();
				int test2 = vDrd.ReadInt32();
				if (i <= miBOX_COUNT)
				{
					miVocsAsked[i] = test1;
					miVocsRight[i] = test2;
				}
			}
		}


		internal void IncrCounter(int viIBox, bool vbRight)
		{
			// Box numbers outside 0..16 are ignored.
			if ((viIBox >= 0) && (viIBox <= miBOX_COUNT))
			{
				miVocsAsked[viIBox]++;
				if (vbRight)
				{
					miVocsRight[viIBox]++;
				}
			}
		}
	}
}
