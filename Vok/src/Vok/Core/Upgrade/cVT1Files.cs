/*
 * Keeps the list of cVT1File entries read from a data file: an entry count followed by that many
 * entries. Save_DEV writes the same layout. CheckVersion scans the loaded entries and may lower
 * the setup category and access level on a cAccessConstructor. GetFolderFile maps a legacy name,
 * languages and counts to a new language folder and file name.
 */
using System;
using System.Collections.Generic;
using Vok.Core;

namespace Vok.Core.Upgrade {
	internal class cVT1Files {
		/// <summary>
		/// Set from the reader's FileVersion and reset to 0 by Clear and by both Load overloads.
		/// CheckVersion skips its scan when this is 44.
		/// </summary>
		private int miDataFileVersion;
		private List<cVT1File> mVT1Files = new List<cVT1File>();

		internal void Clear() {
			mVT1Files.Clear();
			miDataFileVersion = 0;
		}

		internal void Dispose( ) {
			Clear();
		}

		internal void Add( string vsName, string vsLang1, string vsLang2, int viNVoc, int viNChap, string vsNewFolder, string vsNewFile ) {
			mVT1Files.Add( new cVT1File( vsName, vsLang1, vsLang2, viNVoc, viNChap, vsNewFolder, vsNewFile ) );
		}

		internal void LoadVT2_UNUSED( string vsPth ) {
			if ( !gM.AssertTrue( true ) ) {
				return;
			}
			miDataFileVersion = 0;
			cInput vInput = null;
			try {
				mVT1Files.Clear();
				vInput = gM.OS.CreateInput( vsPth );
				miDataFileVersion = vInput.ReadInt();
				vInput.ReadInt();
				int iCount = vInput.ReadInt();
				mVT1Files = new List<cVT1File>( iCount );
				for ( int i = 0; i < iCount; i++ ) {
					mVT1Files.Add( new cVT1File( vInput ) );
				}
			} catch ( Exception eEx ) {
				gM.ErrorMsg( gM.nErrorLevel.High, eEx, vsPth, "" );
				mVT1Files.Clear();
			} finally {
				cInput.Close( vInput );
			}
		}

		/// <summary>
		/// Writes the entry count and then each entry, the layout Load(string) reads back. The
		/// unqualified miREQ_VERSION here is this class's static field.
		/// </summary>
		internal void Save_DEV( cFile vFile ) {
			cDataWriter dwrData = null;
			try {
				vFile.CreateDiry();
				dwrData = gM.Data.CreateDataWriter( vFile.Pth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6 );
				dwrData.Write( mVT1Files.Count );
				foreach ( cVT1File VT1File in mVT1Files ) {
					VT1File.Save( dwrData );
				}
			} catch ( Exception eEx ) {
				gM.ErrorMsg( gM.nErrorLevel.High, eEx, vFile.Pth, "" );
			} finally {
				cData.SecureClose( dwrData );
			}
		}

		internal void Load( gM.nVersion veVersion, cFile vFile, cUI vUI ) {
			if ( !gM.AssertTrue( veVersion >= gM.nVersion.V3 ) ) {
				return;
			}
			miDataFileVersion = 0;
			mVT1Files.Clear();
			// The list is already cleared, so a missing file leaves zero entries and version 0.
			if ( !vFile.Found ) {
				return;
			}
			Load( veVersion, vFile.Pth, vUI );
		}

		internal void Load( gM.nVersion veVersion, string vsPth, cUI vUI ) {
			miDataFileVersion = 0;
			mVT1Files.Clear();
			if ( !gIO.FileExists( vsPth ) ) {
				return;
			}
			cDataReader drdData = null;
			try {
				drdData = gM.Data.CreateDataReader( vsPth, veVersion, cData.nFormat.InferFromVersion );
				// On a version error the list stays empty. The finally block still closes the
				// reader.
				if ( drdData.VersionError( true, vUI ) ) {
					return;
				}
				miDataFileVersion = drdData.FileVersion;
				int iCount = drdData.ReadInt32();
				mVT1Files = new List<cVT1File>( iCount );
				for ( int i = 0; i < iCount; i++ ) {
					mVT1Files.Add( new cVT1File( veVersion, drdData ) );
				}
			} catch ( Exception eEx ) {
				gM.ErrorMsgDev( eEx, vsPth, "" );
				mVT1Files.Clear();
			} finally {
				cData.SecureClose( drdData );
			}
		}

		/// <summary>
		/// The scan runs only when there are entries and the file version is not 44. "Esp_Frieda"
		/// with miNVoc 1011 sets the flag. "H_A1" with miNVoc 1670 to 1673 sets AllowUpToUserLevel
		/// to 0 to 3. Without the flag, a Full, Upgrade or OnlyInstContent category becomes Demo
		/// with AllowUpToUserLevel 3, which overwrites any level the H_A1 entry set. For example,
		/// H_A1 at 1672 alone with category Full ends as Demo at level 3. Other categories return
		/// unchanged.
		/// </summary>
		internal void CheckVersion( string vsDiryDataHapi, Vok.Core.Access.cAccessConstructor vConstructor ) {
			bool bHasGotAll_Esp_Frieda = false;
			if ( mVT1Files.Count > 0 && miDataFileVersion != 44 ) {
				foreach ( cVT1File VT1 in mVT1Files ) {
					switch ( VT1.msName ) {
						case "Esp_Frieda" : if ( VT1.miNVoc == 1011 ) { bHasGotAll_Esp_Frieda = true; }; break;
						case "H_A1" :
							switch ( VT1.miNVoc ) {
								case 1670 : { vConstructor.AllowUpToUserLevel = 0; } break;
								case 1671 : { vConstructor.AllowUpToUserLevel = 1; } break;
								case 1672 : { vConstructor.AllowUpToUserLevel = 2; } break;
								case 1673 : { vConstructor.AllowUpToUserLevel = 3; } break;
								default : gM.UnexpectedCase(); break;
							}
							break;
						default : break;
					}
				}
			}
			if ( !bHasGotAll_Esp_Frieda ) {
				switch ( vConstructor.meSetupCategory) {
					case Access.cAccessConstructor. nCategory.Full:
					case Access.cAccessConstructor. nCategory.Upgrade:
					case Access.cAccessConstructor. nCategory.OnlyInstContent:
						vConstructor.meSetupCategory = Access.cAccessConstructor. nCategory.Demo;
						vConstructor.meAccessType = Access.cAccess. nType.Demo_;
						break;
					default : return;
				}
				vConstructor.AllowUpToUserLevel = 3;
			}
		}

		internal cFolderAndFile GetFolderFile( string vsName, string vsVocLang1, string vsVocLang2, int viNVoc, int viNChap, Lang. cLangInfos vLangInfos, cUI vUI ) {
			if ( mVT1Files.Count == 0 ) { return null; }
			foreach ( cVT1File VT1File in mVT1Files ) {
				// The name and both languages are compared case-insensitively, and both counts
				// must be exactly one more than the stored ones. For example, an "H_A1" entry has
				// VocCount 1673, so the caller's viNVoc must be 1674. The first match wins.
				if ( viNVoc == VT1File.VocCount + 1 && viNChap == VT1File.miNChap + 1 && vsName.ToUpper() == VT1File.msName.ToUpper() && vsVocLang1.ToUpper() == VT1File.msLang1.ToUpper() && vsVocLang2.ToUpper() == VT1File.msLang2.ToUpper() ) {
					return new cFolderAndFile( new Lang. cLanguage( VT1File.msNewFolder, vLangInfos, vUI ), VT1File.msNewFile );
				}
			}
			return null;
		}

		internal class cFolderAndFile {
			internal Lang. cLanguage mNewFolder;
			internal string msNewFile;

			internal cFolderAndFile( Lang. cLanguage vNewFolder, string vsNewFile ) {
				mNewFolder = vNewFolder;
				msNewFile = vsNewFile;
			}
		}

		/// <summary>
		/// Derived from the miREQ_VERSION values of cLangInfo and cLangInfos through gV.MaxInt.
		/// Save_DEV passes it as the writer's version.
		/// </summary>
		internal static int miREQ_VERSION = gV.MaxInt( Lang.  cLangInfo.  miREQ_VERSION, Lang.  cLangInfos.  miREQ_VERSION );
	}
}
