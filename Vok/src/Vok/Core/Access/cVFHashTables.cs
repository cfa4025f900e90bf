using System;
using System.Collections.Generic;

namespace Vok.Core.Access
{
	/// <summary>
	/// All hash tables of publishers' vocabulary files, from the common and the user's private
	/// folder, joined for the lookup of an entry by its hash.
	/// </summary>
	internal class cVFHashTables
	{
		private readonly List<cHashItems<cVFHashTableItem>> mTables = new List<cHashItems<cVFHashTableItem>>();

		internal void Read(cInstallInfo vInstallInfo, Vok.Core.User.cUser vUser, cUI vUI)
		{
			Clear();
			ReadDiry(vInstallInfo.DiryCommon(cFile.nFolder.Data_Hash), vUI);
			if (vUser != null)
			{
				ReadDiry(vUser.Diry(cFile.nFolder.Data_Hash), vUI);
			}
		}

		private void ReadDiry(string vsDiry, cUI vUI)
		{
			if (!gV.StrHasContent(vsDiry))
			{
				return;
			}
			string sPattern = cFile.FileName(gM.nVersion.V6, cFile.nType.HashConversionTable_) + "*" + gM.msSUFFIX_DT(gM.nVersion.V6);
			string[] sPths = gIO.SecureGetFiles(vsDiry, sPattern, false);
			if (sPths == null)
			{
				return;
			}
			foreach (string sPth in sPths)
			{
				var lTable = new cHashItems<cVFHashTableItem>();
				if (lTable.Load(gM.nVersion.V6, sPth, vUI) == (int)gV.nReadResult.OK)
				{
					mTables.Add(lTable);
				}
				else
				{
					lTable.Dispose();
				}
			}
		}

		/// <summary>
		/// The item of the first table that holds vlHash, or null.
		/// </summary>
		internal cVFHashTableItem FirstItem(long vlHash)
		{
			foreach (cHashItems<cVFHashTableItem> lTable in mTables)
			{
				cVFHashTableItem lItem = lTable.ItemOfHash(vlHash, false);
				if (lItem != null)
				{
					return lItem;
				}
			}
			return null;
		}

		internal void Clear()
		{
			foreach (cHashItems<cVFHashTableItem> lTable in mTables)
			{
				lTable.Dispose();
			}
			mTables.Clear();
		}
	}
}
