/*
 * One user's login record for a licence language: user ID, first and last login times, two minute
 * counters and a status. Save writes it as a fixed-size binary record, and Load reads it back,
 * choosing the timestamp encoding by file version.
 */
using System;

namespace Vok.Core.Access
{
	internal class cLicenceEntry
	{
		internal int miUserID;
		internal DateTime mtFirstLogin, mtLastLogin;
		internal int miMinCount, miMinSim;
		internal nStatus meStatus;

		internal cLicenceEntry()
		{
		}
		/// <summary>
		/// Clears every field, then sets the user and first login time; status stays not logged in
		/// until Login is called.
		/// </summary>
		internal cLicenceEntry(int viUserID)
		{
			Clear();
			miUserID = viUserID;
			mtFirstLogin = DateTime.Now;
		}

		internal void Login()
		{
			mtLastLogin = DateTime.Now; 
			meStatus = nStatus.S1_LoggedIn;
		}

		internal void Clear()
		{
			miUserID = 0;
			mtFirstLogin = gV.DtmMinValue;
			mtLastLogin = gV.DtmMinValue;
			miMinCount = 0;
			miMinSim = 0;
			meStatus = nStatus.S0_NotLoggedIn;
		}

		/// <summary>
		/// Before V7 the two timestamps are stored as doubles, from V7 on as values read by
		/// ReadDtm.
		/// </summary>
		internal void Load(gM.nVersion veVersion, cBinaryReader vBrd)
		{
			miUserID				= vBrd.ReadInt32();
			// Ab V7 der Zeitstempel nicht mehr als double, sondern als long.
			if (veVersion < gM.nVersion.V7)
			{
				mtFirstLogin			= gV.DtmOfDbl(vBrd.ReadDouble());
				mtLastLogin				= gV.DtmOfDbl(vBrd.ReadDouble());
			}
			else
			{
				mtFirstLogin			= vBrd.ReadDtm();
				mtLastLogin				= vBrd.ReadDtm();
			}
			miMinCount				= vBrd.ReadInt32();
			miMinSim				= vBrd.ReadInt32();
			byte byStaus			= vBrd.ReadByte();
			try
			{
				meStatus = (cLicenceEntry.nStatus)byStaus;
			}
			catch
			{
				meStatus = cLicenceEntry.nStatus.S0_NotLoggedIn;
			}
		}


		/// <summary>
		/// With the double branch the record is 4 + 8 + 8 + 4 + 4 + 1 + 3 = 32 bytes, matching
		/// miLENGTH_IN_BYTES.
		/// </summary>
		internal void Save(cBinaryWriter vBwr)
		{
			vBwr.Write(miUserID);
			if (gV.Confirm(true))
			{
				vBwr.Write(gV.DblOfDtm(mtFirstLogin)); vBwr.Write(gV.DblOfDtm(mtLastLogin));
			}
			else
			{
				vBwr.Write(mtFirstLogin); vBwr.Write(mtLastLogin);
			}
			vBwr.Write(miMinCount);
			vBwr.Write(miMinSim);
			vBwr.Write((byte)meStatus);
			// These three zero bytes pad the record after the status byte.
			vBwr.Write((byte)0);
			vBwr.Write((byte)0);
			vBwr.Write((byte)0);
		}

		internal const int miLENGTH_IN_BYTES = 32;

		internal enum nStatus
		{
			S0_NotLoggedIn = 0,
			S1_LoggedIn = 1,
			S2_NoActivityForOneMinute = 2,
			S3_Crashed = 3
		};
	}
}
