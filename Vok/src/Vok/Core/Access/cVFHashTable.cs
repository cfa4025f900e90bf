using System;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Access
{
	/// <summary>
	/// The hash table of a publisher's vocabulary file: for each entry its hash, its ID and which
	/// blocks (words, word forms, phrases) it holds. Entries whose forms or phrases are the
	/// publisher's are protected, so that they are left out where a selection is restricted by
	/// the tables (cVFHashTables), e.g. for an upload to the wiki.
	/// </summary>
	internal class cVFHashTable
	{
		private readonly string msFile;
		private cHashItems<cVFHashTableItem> mItems;

		internal cVFHashTable(cAct vAct, cVF vVF)
			: this(vVF)
		{
			foreach (cVoc lVoc in vVF.Vocs)
			{
				var lItem = new cVFHashTableItem();
				lItem.mlHash = lVoc.Hash;
				lItem.miVocID = lVoc.ID;
				bool bHasWrd = false, bHasForms = false, bHasPhr = false;
				for (int iLang = 1; iLang <= 2; iLang++)
				{
					using (var lVEntry = new cVEntry(iLang, lVoc.VEntry(iLang), false, false, false, false, null, -1, false, ""))
					{
						bHasWrd |= lVEntry.miWrdCount > 0;
						bHasForms |= lVEntry.miWrdCount >= cVFHashTableItem.miFORMS_MIN;
						bHasPhr |= lVEntry.LinCount > lVEntry.miWrdCount;
					}
				}
				lItem.SetBlocks(bHasWrd, bHasForms, bHasPhr);
				mItems.BuildAdd(lItem);
			}
			mItems.BuildFinish();
		}

		private cVFHashTable(cVF vVF)
		{
			msFile = FileOfVF(vVF);
			mItems = new cHashItems<cVFHashTableItem>();
		}

		/// <summary>
		/// The name of the table of vVF, the same in the common and the private folder.
		/// </summary>
		private static string FileOfVF(cVF vVF)
		{
			return cFile.FileName(gM.nVersion.V6, cFile.nType.HashConversionTable_) + vVF.msTrainFile + gM.msSUFFIX_DT(gM.nVersion.V6);
		}

		internal string CommonPth(cInstallInfo vInstallInfo)
		{
			return gIO.PthCombine(vInstallInfo.DiryCommon(cFile.nFolder.Data_Hash), msFile);
		}

		internal string PrivatePth(Vok.Core.User.cUser vUser)
		{
			return gIO.PthCombine(vUser.Diry(cFile.nFolder.Data_Hash), msFile);
		}

		internal static bool HashTableFileExists(cVF vVF, cInstallInfo vInstallInfo, Vok.Core.User.cUser vUser)
		{
			string sFile = FileOfVF(vVF);
			if (gIO.FileExists(gIO.PthCombine(vInstallInfo.DiryCommon(cFile.nFolder.Data_Hash), sFile)))
			{
				return true;
			}
			return vUser != null && gIO.FileExists(gIO.PthCombine(vUser.Diry(cFile.nFolder.Data_Hash), sFile));
		}

		internal void Save(cUI vUI, string vsPth)
		{
			gIO.CreateDiryForPth(vsPth);
			mItems.Save(vsPth, vUI);
		}

		internal void Dispose()
		{
			if (mItems != null)
			{
				mItems.Dispose();
				mItems = null;
			}
		}
	}
}
