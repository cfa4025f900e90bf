/*
 * Holds one cLicenceLang per licence language, indexed by the numeric value of nLicLang from Sum
 * (0) to Lat_LKG. At construction it decides which of them the current publisher and access type
 * allow. The language table is written and read as a highest index followed by one record per
 * slot; after loading, licence counts are recomputed with slot 0 as the running total. Login,
 * logout, new-user and timer calls are passed on to the matching slots, and most instance members
 * return early when the access requires no licence.
 */
using System;

namespace Vok.Core.Access
{
	internal class cLicence
	{
		/// <summary>
		/// Takes the licence file and licence directory from the install info. mParentInstallInfo
		/// is set only after the private constructor has finished, so that constructor must not use
		/// it.
		/// </summary>
		internal cLicence(cInstallInfo vInstallInfo)
			: this(vInstallInfo.File(cFile.nLocation.Common, cFile.nType.Licence, null, false),
				      vInstallInfo.msDiryLicence)
		{
			mParentInstallInfo = vInstallInfo;
		}

		/// <summary>
		/// Publisher and access type pick one of three flags: an LKG publisher with either
		/// Logisch-USA type sets bLKGMobile, and other LKG types set bLKG. BrVR and VR set bVR. Any
		/// other publisher reports an unexpected case and leaves all three false, so then only Sum
		/// is allowed.
		/// </summary>
		private cLicence(cFile vLangTableFile, string vsLicDiry)
		{
			msLangTablePth = vLangTableFile.Pth;
			msSLic = vsLicDiry;
			bool bLKG = false, bLKGMobile = false, bVR = false;
			switch (gM.mAccess.Publisher)
			{
				case gM.nPublisher.LKG:
					if (gM.mAccess.Type == cAccess.nType.Full_Logisch_USA || gM.mAccess.Type == cAccess.nType.Test_LogischUSA_10Days)
					{
						bLKGMobile = true;
					}
					else
					{
						bLKG = true;
					}
					break;
				case gM.nPublisher.BrVR:
				case gM.nPublisher.VR:
					bVR = true;
					break;
				default:
					gM.UnexpectedCase("mPublisher = " + gM.mAccess.Publisher.ToString());
					break;
			}
			// Erstellt cLicenceLang-Objekte mit Sprachkürzeln für alle Lizenzsprachen, auch wenn sie in diesem Access nicht
			// zugelässig sind.
			// Im Access sind nur einige der Lizenzsprachen zugelässig.
			for (int iL = 0; iL <= miM_LIC_LANG; iL++)
			{
				nLicLang eLicLang = (nLicLang)iL;
				bool bAllowed = false;
				switch (eLicLang)
				{
					case nLicLang.Sum:
						bAllowed = true;
						break;
					case nLicLang.Deu:
						bAllowed = bLKGMobile;
						break;
					case nLicLang.Eng:
					case nLicLang.Fra:
					case nLicLang.Ita:
					case nLicLang.Spa:
					case nLicLang.Bus:
						// bLKG and bLKGMobile are never both set by the switch above, so this is
						// true exactly when bLKG is.
						bAllowed = bLKG && bLKGMobile == false;
						break;
					case nLicLang.Lat_LKG:
						// Latin for LKG also needs VersionMin(V6) to hold for the current access.
						bAllowed = bLKG && gM.mAccess.VersionMin(gM.nVersion.V6);
						break;
					case nLicLang.The:
						bAllowed = bVR;
						break;
					case nLicLang.Gri:
					case nLicLang.Heb:
					case nLicLang.Lat_BrVR:
						bAllowed = false;
						break;
					// Por, Rus, Tür and Tec land here and are not allowed.
					default:
						bAllowed = false;
						break;
				}
				mLang[iL] = new cLicenceLang(msSLic, eLicLang, bAllowed);
			}
		}
		/// <summary>
		/// The array has miM_LIC_LANG + 1 slots, so values 0..Lat_LKG index it directly; None (-1)
		/// has no slot.
		/// </summary>
		internal cLicenceLang[] mLang = new cLicenceLang[miM_LIC_LANG + 1];

		/// <summary>
		/// Creates the directory, then writes miM_LIC_LANG, which is the highest index and not the
		/// slot count, followed by every slot in index order. LoadLangTable reads that value and
		/// loops inclusively, so it gets all 16 records.
		/// </summary>
		internal void SaveLangTable(cUI vUI)
		{
			if (gM.mAccess.RequiresLicence(mParentInstallInfo, false, vUI) == false)
				return;
			cDataWriter DW = null;
			try
			{
				gIO.CreateDiryForPth(msLangTablePth);
				DW = gM.Data.CreateDataWriter(msLangTablePth, miREQ_VERSION_LANG_TABLE, cData.nFormat.InferFromVersion, gM.nVersion.V6);
				DW.Write(miM_LIC_LANG);
				for (int iLic = 0; iLic <= miM_LIC_LANG; iLic++)
				{
					mLang[iLic].SaveLicence(DW);
				}
			}
			catch (Exception e)
			{
				// Errors are reported, not thrown, so the file can be left partly written.
				gM.ErrorMsg(gM.nErrorLevel.High, e, msLangTablePth);
			}
			finally
			{
				// Die Datei muss IMMER geschlossen werden.
				cData.SecureClose(DW);
			}
		}

		
		internal void LoadVT2LangTable_DEV_UNUSED(cUI vUI)
		{
			if (gM.AssertTrue(true) == false)
				return;
			if (gM.mAccess.RequiresLicence(mParentInstallInfo, false, vUI) == false)
				return;
			if (gIO.FileExists(msLangTablePth) == false)
			{
				LangTableLoadCalcNLicence(vUI);
				return;
			}
			Vok.Core.Upgrade.cInput R = null;
			try
			{
				R = gM.OS.CreateInput(msLangTablePth);
				int eReqVersionLangTable = R.ReadInt();
				int eMax = R.ReadInt();
				// 2012-06-06: Das Löschen inkompatibler Dateien darf erst in "gModuleAccess" stattfinden.
				int iNLicLang = R.ReadInt();
				for (int iLic = 0; iLic <= iNLicLang; iLic++)
				{
					if (iNLicLang <= miM_LIC_LANG)
					{
						mLang[iLic].LoadVT2Licence_UNUSED(R);
					}
					else
					{
						cLicenceLang.LoadVT2LicenceDummy_UNUSED(R);
					}
				}
			}
			catch (Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, msLangTablePth);
			}
			finally
			{
				Vok.Core.Upgrade.cInput.Close(R);
			}
			LangTableLoadCalcNLicence(vUI);
		}


		internal void LoadLangTable(gM.nVersion veVersion, cUI vUI)
		{
			if (gM.AssertTrue(veVersion >= gM.nVersion.V3) == false)
				return;
			if (gM.mAccess.RequiresLicence(mParentInstallInfo, false, vUI) == false)
				return;
			if (gIO.FileExists(msLangTablePth) == false)
			{
				// A missing table is not an error: counts are still recomputed from the slots as
				// constructed.
				LangTableLoadCalcNLicence(vUI);
				return;
			}
			cDataReader DR = null;
			try
			{
				DR = gM.Data.CreateDataReader(msLangTablePth, veVersion, cData.nFormat.InferFromVersion);
				// Returning here still runs the finally block, but it skips
				// LangTableLoadCalcNLicence below.
				if (DR.VersionError(true, vUI))
					return;
				int iNLicLang = DR.ReadInt32();
				// The loop is inclusive because the stored value is a highest index. Records
				// beyond this build's slots go through LoadLicenceDummy so the reader stays
				// positioned on the following record.
				for (int iLic = 0; iLic <= iNLicLang; iLic++)
				{
					if (iLic <= miM_LIC_LANG)
					{
						mLang[iLic].LoadLicence(DR);
					}
					else
					{
						cLicenceLang.LoadLicenceDummy(DR);
					}
				}
			}
			catch (Exception e)
			{
				// After an error the counts are still recomputed from whatever slots were loaded
				// before it.
				gM.ErrorMsg(gM.nErrorLevel.High, e, msLangTablePth);
			}
			finally
			{
				cData.SecureClose(DR);
			}
			LangTableLoadCalcNLicence(vUI);
		}

		/// <summary>
		/// Zeroes the total in slot 0, then walks from the highest index down to 0, passing slot 0
		/// to each CalcNLicence; slot 0 itself comes last.
		/// </summary>
		private void LangTableLoadCalcNLicence(cUI vUI)
		{
			if (gM.mAccess.RequiresLicence(mParentInstallInfo, false, vUI) == false)
				return;
			mLang[0].miNLicence = 0;
			for (int iL = miM_LIC_LANG; iL >= 0; iL--)
			{
				mLang[iL].CalcNLicence(mLang[0]);
			}
		}

		internal bool Login(nLicLang veLicLang, bool vbShowErrMsg, bool vbUseVoc, bool vbUseDict, bool vbUseHapi, int viUserID, Vok.Core.User.cUser vUser, cUI vUI)
		{
			// When the access is limited to one language, any other concrete language is refused
			// with a message box, while None and Sum pass. This runs before the licence
			// requirement check, so it applies even when no licence is needed.
			if (gM.mAccess.LimitToLang != cLicence.nLicLang.None && veLicLang != cLicence.nLicLang.None
				&& veLicLang != cLicence.nLicLang.Sum && veLicLang != gM.mAccess.LimitToLang)
			{
				// Fehler: Sprache nicht erlaubt.
				string sTitle = gM.mInstallInfo.ProgramTitle(false, true, gM.mAccess, vUI)
					+ " " + cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSubBuild);
				gM.OS.MsgBox(vUI.Res(7259, "Um die mitgelieferten Inhalte anderer Sprachen zu öffnen, benötigen Sie die Vollversion!"),
					sTitle, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
				return false;
			}

			if (gM.mAccess.RequiresLicence(mParentInstallInfo, false, vUI) == false)
				return true;
			if (veLicLang == cLicence.nLicLang.None)
			{
				// Nur Hapi, alle anderen Sprachen werden nicht registriert, auch nicht im LangTable.
				return true;
			}	
			// None has returned above, so for declared enum values the index lies in
			// 0..miM_LIC_LANG.
			cLicenceLang aLicLang = mLang[(int)veLicLang];
			if (aLicLang == null)
			{
				gM.UnexpectedCase("Login, ?");
				return true;
			}
			return aLicLang.Login(vbShowErrMsg, vbUseVoc, vbUseDict, vbUseHapi, viUserID, vUser, vUI);
		}

		internal void LogoutAll(int viUserID, cUI vUI)
		{
			if (gM.mAccess.RequiresLicence(mParentInstallInfo, false, vUI) == false)
				return;
			// Walks from the highest slot down to 0 and shuts down vocabulary, dictionary and Hapi
			// for each slot that has user access.
			for (int Repeat = miM_LIC_LANG; Repeat >= 0; Repeat--)
			{
				if (mLang[Repeat].mbUserAccess)
					Logout(Repeat, true, true, true, viUserID, vUI);
			}
		}

		private void Logout(int viILL, bool vbShutDownVoc, bool vbShutDownDict, bool vbShutDownHapi, int viUserID, cUI vUI)
		{
			if (gM.mAccess.RequiresLicence(mParentInstallInfo, false, vUI) == false)
				return;
			// Indexes outside the slot range are ignored without a message.
			if (viILL < 0 || viILL > miM_LIC_LANG)
				return;

			mLang[viILL].Logout(vbShutDownVoc, vbShutDownDict, vbShutDownHapi, viUserID, vUI);
		}

		internal void NewUser(cUI vUI)
		{
			if (gM.mAccess.RequiresLicence(mParentInstallInfo, false, vUI) == false)
				return;
			for (int iL = 0; iL <= miM_LIC_LANG; iL++)
			{
				mLang[iL].ClearUser();
			}
		}

		/// <summary>
		/// Only names ending in "-LKG" or "-VR" map to a language, matched on their first seven
		/// characters in lower case; for example "eng-bus" plus the "-LKG" suffix gives Bus. Every
		/// listed "-VR" prefix gives The, and anything else gives None.
		/// </summary>
		internal static cLicence.nLicLang LangOfTrainFile(string vsITrainFile)
		{
			// Ermittelt die Sprache in ILL eines ITrain aus dem Namen des ITrain.
			if (gV.StrEndsWithB(vsITrainFile, "-LKG"))
			{
				switch (gV.SecureLeft(vsITrainFile, 7).ToLower())
				{
					case "eng-gru": case "eng-der": case "eng-net": case "eng-red":
						return cLicence.nLicLang.Eng;
					case "fra-gru": case "fra-der": case "fra-cou": case "fra-kon":
						return cLicence.nLicLang.Fra;
					case "ita-gru": case "ita-der": case "ita-all": case "ita-kon":
						return cLicence.nLicLang.Ita;
					case "spa-gru": case "spa-der": case "spa-enc": case "spa-kon":
						return cLicence.nLicLang.Spa;
					case "eng-bus": case "eng-bek":
						return cLicence.nLicLang.Bus;
					default:
						return cLicence.nLicLang.None;
				}
			}
			else if (gV.StrEndsWithB(vsITrainFile, "-VR"))
			{
				// Hier gibt es nur noch die The-Fälle.
				switch (gV.SecureLeft(vsITrainFile, 7).ToLower())
				{
					case "gri-reh":
					case "alt-reh":
						return cLicence.nLicLang.The;
					case "heb-stä":
					case "alt-stä":
						return cLicence.nLicLang.The;
					case "lat-com":
						return cLicence.nLicLang.The;
					default:
						return cLicence.nLicLang.None;
				}
			}
			else
			{
				return nLicLang.None;
			}
		}

		internal void LogoutPart(bool vbAllVoc, bool vbAllDict, bool vbAllHapi, int viUserID, cUI vUI)
		{
			if (gM.mAccess.RequiresLicence(mParentInstallInfo, false, vUI) == false)
				return;
			// Unlike LogoutAll, this starts at 1, so the Sum slot is left untouched, and it passes
			// on the caller's shutdown flags.
			for (int Repeat = 1; Repeat <= miM_LIC_LANG; Repeat++)
			{
				if (mLang[Repeat].mbUserAccess)
				{
					mLang[Repeat].Logout(vbAllVoc, vbAllDict, vbAllHapi, viUserID, vUI);
				}
			}
		}

		/// <summary>
		/// UK and US map to None and so get no licence slot; FR, IT and SP map to their languages.
		/// </summary>
		internal static nLicLang LangOfHapi(gM.nHapiLang veHapiLang)
		{
			switch (veHapiLang)
			{
				case gM.nHapiLang.UK:
				case gM.nHapiLang.US:
					return cLicence.nLicLang.None;
				case gM.nHapiLang.FR:
					return cLicence.nLicLang.Fra;
				case gM.nHapiLang.IT:
					return cLicence.nLicLang.Ita;
				case gM.nHapiLang.SP:
					return cLicence.nLicLang.Spa;
				default:
					return cLicence.nLicLang.None;
			}
		}

		/// <summary>
		/// Before login it returns true if any slot's TimerTickBeforeLogin does, and every slot is
		/// still ticked because |= does not short-circuit. After login it ticks every slot and
		/// returns false, as it also does when no licence is required.
		/// </summary>
		internal bool TimerTick(bool vbPreLogin, int viUserID, cUI vUI)
		{
			if (gM.mAccess.RequiresLicence(mParentInstallInfo, false, vUI) == false)
				return false;
			if (vbPreLogin)
			{
				// Hier PreLogin-Ticks:
				bool bPreLogin = false;
				for (int iL = 0; iL <= miM_LIC_LANG; iL++)
				{
					bPreLogin |= mLang[iL].TimerTickBeforeLogin(vUI);
				}
				return bPreLogin;
			}
			else
			{
				// Hier PostLogin-Ticks:
				for (int iL = 0; iL <= miM_LIC_LANG; iL++)
				{
					mLang[iL].TimerTick(viUserID, vUI);
				}
				return false;
			}
		}

		internal string LangTablePth { get { return msLangTablePth; } }

		internal const int miCUSTOMER_ID_MIN_LEN = 5;

		private cInstallInfo mParentInstallInfo;
		private string msLangTablePth, msSLic;

		/// <summary>
		/// The values are both array indexes and record order in the language table file, so
		/// renumbering them changes the file layout.
		/// </summary>
		internal enum nLicLang
		{
			None = -1,
			Sum = 0,
			Deu = 1,
			Eng = 2,
			Fra = 3,
			Gri = 4,
			Heb = 5,
			Ita = 6,
			Lat_BrVR = 7,
			Por = 8,    // Zusatzsprachen ab V1.1: aufgrund von Altlasten
			Rus = 9,	// Zusatzsprachen ab V1.1: aufgrund von Altlasten
			Spa = 10,	// Zusatzsprachen ab V1.1: aufgrund von Altlasten
			Tür = 11,	// Zusatzsprachen ab V1.1: aufgrund von Altlasten
			Bus = 12,	// Ab V1.1: Business-English
			Tec = 13,	// Ab V1.3: Tecum-English
			The = 14,
			Lat_LKG = 15
		}
		internal const int miM_LIC_LANG = (int)nLicLang.Lat_LKG;

		/// <summary>
		/// Passed to CreateDataWriter as the required version of the language table file.
		/// </summary>
		internal static int miREQ_VERSION_LANG_TABLE = gV.MaxInt(30000, 30000);
	}
}
