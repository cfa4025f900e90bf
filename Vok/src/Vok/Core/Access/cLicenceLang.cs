using System;
using System.Collections.Generic;
using System.Text;

namespace Vok.Core.Access
{
	/// <summary>
	/// The network licences of one licence language (slot 0, Sum, holds the total of all). The
	/// number of licences comes from the customer number and password that unlocked them and is
	/// saved in the language table. Who uses a licence is kept in a file per language in the
	/// licence folder, one cLicenceEntry of miLENGTH_IN_BYTES per user, shared by all users of the
	/// network.
	/// </summary>
	internal class cLicenceLang
	{
		/// <summary>
		/// An entry that was not refreshed for this long counts as free: its program has ended
		/// without logging out.
		/// </summary>
		private const double mdENTRY_TIMEOUT_MIN = 3;

		private readonly string msSLic;
		private readonly cLicence.nLicLang meLicLang;
		internal bool mbVisible;
		internal int miNLicence;
		internal bool mbUserAccess;

		private string msCustomerID = "";
		private string msPassword = "";
		private bool mbUseVoc, mbUseDict, mbUseHapi;
		private int miUserID;

		internal cLicenceLang(string vsSLic, cLicence.nLicLang veLicLang, bool vbAllowed)
		{
			msSLic = vsSLic;
			meLicLang = veLicLang;
			mbVisible = vbAllowed;
		}

		private string EntriesPth
		{
			get { return gIO.PthCombine(msSLic, meLicLang.ToString() + ".lic"); }
		}

		internal string LangCaption(cUI vUI)
		{
			switch (meLicLang)
			{
				case cLicence.nLicLang.Sum: return vUI.Res(0, "Gesamt");
				case cLicence.nLicLang.Deu: return vUI.Res(0, "Deutsch");
				case cLicence.nLicLang.Eng: return vUI.Res(0, "Englisch");
				case cLicence.nLicLang.Fra: return vUI.Res(0, "Französisch");
				case cLicence.nLicLang.Gri: return vUI.Res(0, "Griechisch");
				case cLicence.nLicLang.Heb: return vUI.Res(0, "Hebräisch");
				case cLicence.nLicLang.Ita: return vUI.Res(0, "Italienisch");
				case cLicence.nLicLang.Lat_BrVR:
				case cLicence.nLicLang.Lat_LKG: return vUI.Res(0, "Latein");
				case cLicence.nLicLang.Por: return vUI.Res(0, "Portugiesisch");
				case cLicence.nLicLang.Rus: return vUI.Res(0, "Russisch");
				case cLicence.nLicLang.Spa: return vUI.Res(0, "Spanisch");
				case cLicence.nLicLang.Tür: return vUI.Res(0, "Türkisch");
				case cLicence.nLicLang.Bus: return vUI.Res(0, "Business-Englisch");
				case cLicence.nLicLang.Tec: return vUI.Res(0, "Tecum-Englisch");
				case cLicence.nLicLang.The: return vUI.Res(0, "Theologie");
				default: gM.UnexpectedCase(""); return "";
			}
		}

		/// <summary>
		/// Only a password that decodes to the customer number unlocks licences.
		/// </summary>
		private static bool PasswordGrants(string vsCustomerID, string vsPassword)
		{
			return gV.StrHasContent(vsCustomerID) && gV.StrBeginsWithT(cCrypt.DeCrypt(cCrypt.nType.Licence_VT4OrHigher, vsPassword), vsCustomerID + '\0');
		}

		internal void SetPassword(string vsCustomerID, string vsPassword, int viNLicence)
		{
			msCustomerID = vsCustomerID;
			msPassword = vsPassword;
			miNLicence = viNLicence;
		}

		internal void SaveLicence(cDataWriter vDwr)
		{
			vDwr.Write(msCustomerID);
			vDwr.Write(msPassword);
			vDwr.Write(miNLicence);
		}

		/// <summary>
		/// The count read counts only when the password read grants it.
		/// </summary>
		internal void LoadLicence(cDataReader vDrd)
		{
			msCustomerID = vDrd.ReadString();
			msPassword = vDrd.ReadString();
			int iNLicence = vDrd.ReadInt32();
			miNLicence = PasswordGrants(msCustomerID, msPassword) ? iNLicence : 0;
		}

		internal static void LoadLicenceDummy(cDataReader vDrd)
		{
			vDrd.ReadString();
			vDrd.ReadString();
			vDrd.ReadInt32();
		}

		internal void LoadVT2Licence_UNUSED(Vok.Core.Upgrade.cInput vInput)
		{
			LoadVT2LicenceDummy_UNUSED(vInput);
			miNLicence = 0;
		}

		internal static void LoadVT2LicenceDummy_UNUSED(Vok.Core.Upgrade.cInput vInput)
		{
			vInput.ReadInt();
		}

		/// <summary>
		/// Adds the licences of this language to the total in Sum.
		/// </summary>
		internal void CalcNLicence(cLicenceLang vSum)
		{
			if (vSum != this)
			{
				vSum.miNLicence += miNLicence;
			}
		}

		internal void ClearUser()
		{
			mbUserAccess = false;
			mbUseVoc = false;
			mbUseDict = false;
			mbUseHapi = false;
			miUserID = 0;
		}

		private List<cLicenceEntry> LoadEntries()
		{
			var lEntries = new List<cLicenceEntry>();
			if (!gIO.FileExists(EntriesPth))
			{
				return lEntries;
			}
			cBinaryReader lReader = null;
			try
			{
				lReader = gM.Data.CreateBinaryReader(EntriesPth, Encoding.UTF8);
				while (lReader.BaseStreamLength - lReader.BaseStreamPosition >= cLicenceEntry.miLENGTH_IN_BYTES)
				{
					var lEntry = new cLicenceEntry();
					lEntry.Load(gM.nVersion.V6, lReader);
					lEntries.Add(lEntry);
				}
			}
			catch (Exception xs)
			{
				gM.ErrorMsgDev(xs, EntriesPth);
			}
			finally
			{
				cData.SecureClose(lReader);
			}
			return lEntries;
		}

		private void SaveEntries(List<cLicenceEntry> vEntries)
		{
			cBinaryWriter lWriter = null;
			try
			{
				gIO.CreateDiryForPth(EntriesPth);
				lWriter = gM.Data.CreateBinaryWriter(EntriesPth, Encoding.UTF8);
				foreach (cLicenceEntry lEntry in vEntries)
				{
					lEntry.Save(lWriter);
				}
			}
			catch (Exception xs)
			{
				gM.ErrorMsgDev(xs, EntriesPth);
			}
			finally
			{
				cData.SecureClose(lWriter);
			}
		}

		private static bool IsInUse(cLicenceEntry vEntry)
		{
			return vEntry.meStatus == cLicenceEntry.nStatus.S1_LoggedIn
				&& (DateTime.Now - vEntry.mtLastLogin).TotalMinutes < mdENTRY_TIMEOUT_MIN;
		}

		private int CountInUse(List<cLicenceEntry> vEntries, int viExceptUserID)
		{
			int iCount = 0;
			foreach (cLicenceEntry lEntry in vEntries)
			{
				if (lEntry.miUserID != viExceptUserID && IsInUse(lEntry))
				{
					iCount++;
				}
			}
			return iCount;
		}

		private static cLicenceEntry EntryOfUser(List<cLicenceEntry> vEntries, int viUserID)
		{
			foreach (cLicenceEntry lEntry in vEntries)
			{
				if (lEntry.miUserID == viUserID)
				{
					return lEntry;
				}
			}
			return null;
		}

		/// <summary>
		/// Takes one licence of this language for the user, when one is free.
		/// </summary>
		internal bool Login(bool vbShowErrMsg, bool vbUseVoc, bool vbUseDict, bool vbUseHapi, int viUserID, Vok.Core.User.cUser vUser, cUI vUI)
		{
			if (!mbUserAccess || miUserID != viUserID)
			{
				List<cLicenceEntry> lEntries = LoadEntries();
				if (CountInUse(lEntries, viUserID) >= miNLicence)
				{
					if (vbShowErrMsg)
					{
						vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(0, "Alle ~1 Netzwerk-Lizenzen für ~2 sind zurzeit belegt."), gV.CultStr(miNLicence), LangCaption(vUI)),
							cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					}
					return false;
				}
				cLicenceEntry lEntry = EntryOfUser(lEntries, viUserID);
				if (lEntry == null)
				{
					lEntry = new cLicenceEntry(viUserID);
					lEntries.Add(lEntry);
				}
				lEntry.Login();
				SaveEntries(lEntries);
				mbUserAccess = true;
				miUserID = viUserID;
			}
			mbUseVoc |= vbUseVoc;
			mbUseDict |= vbUseDict;
			mbUseHapi |= vbUseHapi;
			return true;
		}

		/// <summary>
		/// Gives the licence back once the user uses none of vocabulary, dictionary and speech of
		/// this language any more.
		/// </summary>
		internal void Logout(bool vbShutDownVoc, bool vbShutDownDict, bool vbShutDownHapi, int viUserID, cUI vUI)
		{
			if (!mbUserAccess)
			{
				return;
			}
			if (vbShutDownVoc) mbUseVoc = false;
			if (vbShutDownDict) mbUseDict = false;
			if (vbShutDownHapi) mbUseHapi = false;
			if (mbUseVoc || mbUseDict || mbUseHapi)
			{
				return;
			}
			List<cLicenceEntry> lEntries = LoadEntries();
			cLicenceEntry lEntry = EntryOfUser(lEntries, viUserID);
			if (lEntry != null)
			{
				lEntry.meStatus = cLicenceEntry.nStatus.S0_NotLoggedIn;
				SaveEntries(lEntries);
			}
			ClearUser();
		}

		/// <summary>
		/// Keeps the licence of a logged-in user from timing out.
		/// </summary>
		internal void TimerTick(int viUserID, cUI vUI)
		{
			if (!mbUserAccess)
			{
				return;
			}
			List<cLicenceEntry> lEntries = LoadEntries();
			cLicenceEntry lEntry = EntryOfUser(lEntries, viUserID);
			if (lEntry == null)
			{
				lEntry = new cLicenceEntry(viUserID);
				lEntries.Add(lEntry);
			}
			lEntry.Login();
			lEntry.miMinCount++;
			SaveEntries(lEntries);
		}

		/// <summary>
		/// Before a login: true when this language has a licence that nobody uses now.
		/// </summary>
		internal bool TimerTickBeforeLogin(cUI vUI)
		{
			if (miNLicence <= 0)
			{
				return false;
			}
			return CountInUse(LoadEntries(), 0) < miNLicence;
		}
	}
}
