/*
 * Exposes the program's folder paths for an info view and opens a folder on request. Each
 * cShowArgs property reads the install info afresh on every access.
 */
using System;

namespace Vok.Core.Info
	{
	public class uInfoFolders
		{
		private cSession mSession;
		private cUI mUI;

		public uInfoFolders ( cSession vSession )
			{
			mSession = vSession;
			mUI = mSession.mUI;
			}

		public void New2 ()
			{
			}

		public void Show ( cShowArgs vArgs )
			{
			}

		public static void OpenDiry ( string vsDiry )
			{
			// Paths without content are ignored; all others are passed to Process.Start.
			if(gV.StrHasContent( vsDiry ))
				System.Diagnostics.Process.Start( vsDiry );
			}

		public class cShowArgs
			{
			internal cShowArgs ()
				{
				}

			public string AppDiryLocal
				{
				get { return gM.mInstallInfo.AppDiryLocal(); }
				}

			public string AppDiryRedirected
				{
				get { return gM.mInstallInfo.AppDiryRedirected(); }
				}

			public string CommonDiry
				{
				get { return gM.mInstallInfo.DiryCommon( cFile.nFolder.Main ); }
				}

			public string UserDiry
				{
				get { return gM.mInstallInfo.msDiryUser ; }
				}

			public string LicenceDiry
				{
				get { return gM.mInstallInfo.msDiryLicence; }
				}

			/// <summary>
			/// The licence folder is shown only when it differs from the user folder, so "C:\A" and
			/// "c:\a" count as the same folder.
			/// </summary>
			public bool LicenceDiryVisible
				{
				get { return UserDiry.ToUpperInvariant() != LicenceDiry.ToUpperInvariant(); } // UCase more tolerant than SameText
				}
			}
		}
	}
