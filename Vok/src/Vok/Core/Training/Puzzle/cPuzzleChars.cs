/*
 * Keeps, per font name, the characters allowed in puzzles, and checks single characters against
 * that list. SetPrefs fills a built-in default set. Save and Load write the list to a file and
 * read it back as a count followed by records. AllowChar compares a style's font with every entry,
 * then rejects diacritical characters in every case.
 */
using System;
using System.Collections.Generic;
using Vok.Core;
using Vok.Core.User;
using Vok.Core.UI;

namespace Vok.Core.Training.Puzzle
{
	class cPuzzleChars
	{
		/// <summary>
		/// Replaces the whole list with the built-in entries, each with character set -1.
		/// </summary>
		internal void SetPrefs()
		{
			mPuzzleChars.Clear();
			SetPrefsAdd("Sgreek", -1,
				" abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUWYZX1234567890$%&´{[]}#,.;:-_^<>|~\"");
			SetPrefsAdd("Shebrew", -1,
				" bcdghjklmnpqrstvwxyzBCDGHJKLMNOPQRSTUVWXYZ1234567890!$%&/()=?\\`{[]}\\+*#'<>|,;.-_@~");
			SetPrefsAdd("Bwgrkl", -1,
				" abcdefghijklmnopqrstuwxyzABCDEFGHIKLMNOPQRSTUWXYZ1234567890!$%&()\\ÖÄ#*^ ~V_+:{}\"");
			SetPrefsAdd("Bwgrki", -1,
				" abcdefghijklmnopqrstuwxyzABCDEFGHIKLMNOPQRSTUWXYZ1234567890!$%&()\\ÖÄ#*^ ~V_+:{}\"");
			SetPrefsAdd("Bwhebb", -1,
				" abcdfghjklmnpqrstvwxyzABCDFGHJKLMNPQRSTVWXYZ1234567890!$%&[`Ä#~-@^Æ");
			SetPrefsAdd("Bwhebl", -1,
				" abcdfghjklmnpqrstvwxyzABCDFGHJKLMNPQRSTVWXYZ1234567890!$%&[`Ä#~-@^Æ");
			SetPrefsAdd("Shalom Old Style", -1,
				" abcdeghijklmnopqrstuvwxyzABDFGHJKLMNPSVXZ/?\\[]~',;.:|\"");
		}

		private void SetPrefsAdd(string vsFont, short vhCharSet, string vsAllow)
		{
			mPuzzleChars.Add(new cPuzzleChar(vsFont, vhCharSet, vsAllow));
		}

		/// <summary>
		/// Creates the folder, then writes the count followed by each entry. A failure is reported
		/// as a developer message, and the writer is closed in every case.
		/// </summary>
		internal void Save(
			cFile vFile)
		{
			cDataWriter drw = null;
			try
			{
				vFile.CreateDiry();
				drw = gM.Data.CreateDataWriter(
					vFile.Pth, miREQ_VERSION, cData.nFormat.InferFromVersion,
					gM.nVersion.V6);
				drw.Write(mPuzzleChars.Count);
				foreach (cPuzzleChar vPuzzleChar in mPuzzleChars)
				{
					vPuzzleChar.Save(drw);
				}
			}
			catch (Exception ex)
			{
				gM.ErrorMsgDev(ex);
			}
			finally
			{
				cData.SecureClose(drw);
			}
		}

		internal void Load(cUI vUI, cInstallInfo vInstallInfo,
			bool vbSetPrefsIfNotFound, Vok.Core.User.cUser vUser = null)
		{
			Load(vInstallInfo.meVersion, vbSetPrefsIfNotFound,
				vInstallInfo.File(cFile.nType.PuzzleChars, vUser), vUI);
		}

		/// <summary>
		/// Returns 0 on success and -1 otherwise. A missing file, when vbSetPrefsIfNotFound is set,
		/// loads the defaults and still returns -1. A version error returns -1 with the list
		/// unchanged, and an exception leaves the list empty.
		/// </summary>
		internal int Load(
			gM.nVersion veVersion,
			bool vbSetPrefsIfNotFound, cFile vFile, cUI vUI)
		{
			int iError = -1;
			if (vbSetPrefsIfNotFound && !vFile.Found)
			{
				SetPrefs();
				return iError;
			}
			cDataReader drd = null;
			try
			{
				drd = gM.Data.CreateDataReader(vFile.Pth, veVersion,
					cData.nFormat.InferFromVersion);
				if (drd.VersionError(true, vUI))
				{
					return iError;
				}
				mPuzzleChars.Clear();
				int iCount = drd.ReadInt32();
				for (int ii = 0; ii < iCount; ii++)
				{
					mPuzzleChars.Add(new cPuzzleChar(veVersion, drd));
				}
				iError = 0;
			}
			catch (Exception ex)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, ex, vFile.Pth, "");
				mPuzzleChars.Clear();
				iError = -1;
			}
			finally
			{
				cData.SecureClose(drd);
			}
			return iError;
		}

		/// <summary>
		/// Fonts are compared case-insensitively through ToLower. Any matching entry whose allow
		/// string lacks the character rejects it, so a style font "SGreek" limits characters to the
		/// "Sgreek" list. Characters that pass, or that no entry covers, are still rejected when
		/// diacritical.
		/// </summary>
		internal bool AllowChar(Vok.Core.VEntry.Sty.cStys vStys, char vaChar, int viISty)
		{
			if (mPuzzleChars.Count > 0)
			{
				string sFont = vStys.mSty[viISty].msFontName.ToLower();
				foreach (cPuzzleChar vPuzzleChar in mPuzzleChars)
				{
					if (sFont == vPuzzleChar.msFont.ToLower()
						&& !gV.StrContains(vPuzzleChar.msAllow, vaChar))
					{
						return false;
					}
				}
			}
			return (!gV.CharIsDiacritical(vaChar));
		}

		internal List<cPuzzleChar> mPuzzleChars = new List<cPuzzleChar>();

		internal static int miREQ_VERSION
			= gV.MaxInt(30000, cPuzzleChar.miREQ_VERSION);

		public cPuzzleChars()
		{
		}
	}

	class cPuzzleChar
	{
		internal const int miREQ_VERSION = 30000;

		internal string msFont;
		internal short mhCharSet;
		internal string msAllow;

		/// <summary>
		/// Builds an entry from the older input format through LoadVT2_UNUSED.
		/// </summary>
		internal cPuzzleChar (Vok.Core.Upgrade.cInput vInput)
		{
			if (!gM.AssertTrue(true))
			{
				return;
			}
			LoadVT2_UNUSED(vInput);
		}

		internal cPuzzleChar (gM.nVersion veVersion, cDataReader vDrd)
		{
			Load(veVersion, vDrd);
		}

		internal cPuzzleChar (string vsFont, short vhCharSet, string vsAllow)
		{
			msFont = vsFont;
			mhCharSet = vhCharSet;
			msAllow = vsAllow;
		}

		internal void LoadVT2_UNUSED(Vok.Core.Upgrade.cInput vInput)
		{
			if (!gM.AssertTrue(true))
			{
				return;
			}
			msFont = vInput.ReadStrAndRestore();
			mhCharSet = vInput.ReadSho();
			msAllow = vInput.ReadStrAndRestore();
		}

		/// <summary>
		/// Writes font, character set as a short, then the allow string, the order Load reads.
		/// </summary>
		internal void Save(cDataWriter vDwr)
		{
			vDwr.Write(msFont);
			vDwr.Write(mhCharSet);
			vDwr.Write(msAllow);
		}

		internal void Load(gM.nVersion veVersion, cDataReader vDrd)
		{
			msFont = vDrd.ReadString();
			mhCharSet = vDrd.ReadInt16();
			msAllow = vDrd.ReadString();
		}
	}
}
