using System;
using System.Text;

namespace Vok.Core.Access
{
	/// <summary>
	/// Encodes texts for files and the web. The user's own data (password, check string, wiki
	/// account) is stored reversibly, so that it reads back as written. The program's own hidden
	/// values (licences, the texts to the licence and statistics servers, the update address) are
	/// neither written nor decoded: both directions give an empty text, so no licence passes.
	/// </summary>
	internal static class cCrypt
	{
		internal enum nType
		{
			Licence_VT4OrHigher = 1,
			LicenceToWeb,
			UpdateUrl,
			SubmitUserStat,
			UserPassword,
			UserCheckString,
			WikiAccount
		}

		internal static string Crypt(nType veType, string vsText)
		{
			if (string.IsNullOrEmpty(vsText) || !IsUserData(veType))
			{
				return "";
			}
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(vsText));
		}

		/// <summary>
		/// A text that is no encoding of this class gives an empty text.
		/// </summary>
		internal static string DeCrypt(nType veType, string vsText)
		{
			if (string.IsNullOrEmpty(vsText) || !IsUserData(veType))
			{
				return "";
			}
			try
			{
				return Encoding.UTF8.GetString(Convert.FromBase64String(vsText));
			}
			catch (FormatException)
			{
				return "";
			}
		}

		private static bool IsUserData(nType veType)
		{
			switch (veType)
			{
				case nType.UserPassword:
				case nType.UserCheckString:
				case nType.WikiAccount:
					return true;
				default:
					return false;
			}
		}
	}
}
