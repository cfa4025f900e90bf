using System;
using System.IO;

namespace Vok.Core.Access
{
	/// <summary>
	/// The usage time of one test product in one version: the earliest and the latest day of use
	/// and the penalty days given when the clock was found turned back.
	/// </summary>
	internal class cLimit
	{
		private readonly cLimits mParentLimits;
		private readonly int miVersion;
		private readonly cLimits.nProduct meProduct;

		private DateTime mtUsageDateEarliest;
		private DateTime mtUsageDateLatest;
		private double mdUsageDatePenalty_d;

		internal cLimit(cLimits vParentLimits, int viVersion, cLimits.nProduct veProduct)
		{
			mParentLimits = vParentLimits;
			miVersion = viVersion;
			meProduct = veProduct;
			ResetToEmpty();
		}

		internal void ResetToEmpty()
		{
			mtUsageDateEarliest = gV.DtmMinValue;
			mtUsageDateLatest = gV.DtmMinValue;
			mdUsageDatePenalty_d = 0;
		}

		private bool IsEmpty
		{
			get
			{
				return mtUsageDateEarliest <= gV.DtmMinValue;
			}
		}

		internal void Save(cDataWriter vDwr)
		{
			vDwr.Write(mtUsageDateEarliest);
			vDwr.Write(mtUsageDateLatest);
			vDwr.Write(mdUsageDatePenalty_d);
		}

		internal void Load(cDataReader vDrd)
		{
			mtUsageDateEarliest = vDrd.ReadDtm();
			mtUsageDateLatest = vDrd.ReadDtm();
			mdUsageDatePenalty_d = vDrd.ReadDouble();
		}

		/// <summary>
		/// Takes today into the usage time. A today before the latest day of use means the clock
		/// was turned back: with vbGivePenalty the missing time is added as penalty.
		/// </summary>
		internal void RefreshUsageDate(bool vbGivePenalty)
		{
			DateTime tNow = DateTime.Now;
			if (IsEmpty)
			{
				mtUsageDateEarliest = tNow;
				mtUsageDateLatest = tNow;
				return;
			}
			if (tNow < mtUsageDateLatest && vbGivePenalty)
			{
				mdUsageDatePenalty_d += (mtUsageDateLatest - tNow).TotalDays;
			}
			mtUsageDateEarliest = gV.MinDtm(mtUsageDateEarliest, tNow);
			mtUsageDateLatest = gV.MaxDtm(mtUsageDateLatest, tNow);
		}

		/// <summary>
		/// Joins the usage time kept elsewhere (by the user) into this one: the earlier start, the
		/// later end and the higher penalty win. Returns true when this limit changed.
		/// </summary>
		internal bool RefreshUsageDate(cLimit vOther)
		{
			if (vOther == null || vOther.IsEmpty)
			{
				return false;
			}
			bool bChanged = false;
			if (IsEmpty || vOther.mtUsageDateEarliest < mtUsageDateEarliest)
			{
				mtUsageDateEarliest = vOther.mtUsageDateEarliest;
				bChanged = true;
			}
			if (vOther.mtUsageDateLatest > mtUsageDateLatest)
			{
				mtUsageDateLatest = vOther.mtUsageDateLatest;
				bChanged = true;
			}
			if (vOther.mdUsageDatePenalty_d > mdUsageDatePenalty_d)
			{
				mdUsageDatePenalty_d = vOther.mdUsageDatePenalty_d;
				bChanged = true;
			}
			return bChanged;
		}

		/// <summary>
		/// Keeps the usage time also outside the program folder (the access's registry folder under
		/// the common application data), so that a new installation does not start the test anew.
		/// </summary>
		internal void RefreshRegistryUsageDate(cUI vUI)
		{
			if (gM.mAccess == null || !gM.mAccess.WriteUsageDateToRegistryOrFile)
			{
				return;
			}
			string sPth = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
				gM.mAccess.RegistryMode2Folder, gV.Tx("U~1_~2", gV.DataStr(miVersion), gV.DataStr((int)meProduct)));
			var lKept = new cLimit(mParentLimits, miVersion, meProduct);
			cDataReader lReader = null;
			if (File.Exists(sPth))
			{
				try
				{
					lReader = gM.Data.CreateDataReader(sPth, gM.nVersion.V6, cData.nFormat.InferFromVersion);
					if (!lReader.VersionError(false, vUI))
					{
						lKept.Load(lReader);
					}
				}
				catch (Exception xs)
				{
					gM.ErrorMsgDev(xs);
				}
				finally
				{
					cData.SecureClose(lReader);
				}
			}
			RefreshUsageDate(lKept);
			cDataWriter lWriter = null;
			try
			{
				gIO.CreateDiryForPth(sPth);
				lWriter = gM.Data.CreateDataWriter(sPth, cLimits.miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
				Save(lWriter);
			}
			catch (Exception xs)
			{
				gM.ErrorMsgDev(xs);
			}
			finally
			{
				cData.SecureClose(lWriter);
			}
		}

		/// <summary>
		/// The test days left: the days valid of the access, less the days from the first to the
		/// last use and the penalty days.
		/// </summary>
		internal double RemainingDaysOfUsage()
		{
			if (gM.mAccess == null || !gM.mAccess.RestrictUsageTime)
			{
				return double.MaxValue;
			}
			if (IsEmpty)
			{
				return gM.mAccess.DaysValid;
			}
			double dUsed = (gV.MaxDtm(mtUsageDateLatest, DateTime.Now) - mtUsageDateEarliest).TotalDays + mdUsageDatePenalty_d;
			return gM.mAccess.DaysValid - dUsed;
		}
	}
}
