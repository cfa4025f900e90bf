/*
 * Holds one entry of a legacy file list: a name, two language strings, vocabulary and chapter
 * counts, and a new folder and file name. Save writes these seven fields in a fixed order, and
 * Load reads them back in the same order.
 */
using Vok.Core;

namespace Vok.Core.Upgrade {
	internal class cVT1File {
		internal const	int		miREQ_VERSION = 30000;

		internal	string	msName;
		internal	string	msLang1;
		internal	string	msLang2;
		internal	int		miNVoc;
		internal	int		miNChap;
		internal	string	msNewFolder;
		internal	string	msNewFile;

		internal cVT1File( cInput vInput ) {
			if ( !gM.AssertTrue( true ) ) { return; }
			LoadVT2_UNUSED( vInput );
		}

		internal cVT1File( gM.nVersion veVersion, cDataReader vDrd ) {
			Load( veVersion, vDrd );
		}

		internal cVT1File( string vsName, string vsLang1, string vsLang2, int viNVoc, int viNChap, string vsNewFolder, string vsNewFile ) {
			msName = vsName;
			msLang1 = vsLang1;
			msLang2 = vsLang2;
			miNVoc = viNVoc;
			miNChap = viNChap;
			msNewFolder = vsNewFolder;
			msNewFile = vsNewFile;
		}

		/// <summary>
		/// For the names "Esp_Frieda" and "H_A1" this returns a fixed count whatever miNVoc holds.
		/// cVT1Files.GetFolderFile matches against this value, not against the stored miNVoc.
		/// </summary>
		internal int VocCount { get {
			if ( msName == "Esp_Frieda" ) { return 1011; }
			if ( msName == "H_A1" ) { return 1673; }
			return miNVoc;
		} }

		internal void LoadVT2_UNUSED( cInput vInput ) {
			if ( !gM.AssertTrue( true ) ) { return; }
			msName = vInput.ReadStrWithoutRestore();
			msLang1 = vInput.ReadStrWithoutRestore();
			msLang2 = vInput.ReadStrWithoutRestore();
			miNVoc = vInput.ReadInt();
			miNChap = vInput.ReadInt();
			msNewFolder = vInput.ReadStrWithoutRestore();
			msNewFile = vInput.ReadStrWithoutRestore();
		}

		/// <summary>
		/// The order here must stay the same as in Load, because the reader is positional.
		/// </summary>
		internal void Save( cDataWriter vDwr ) {
			vDwr.Write( msName );
			vDwr.Write( msLang1 );
			vDwr.Write( msLang2 );
			vDwr.Write( miNVoc );
			vDwr.Write( miNChap );
			vDwr.Write( msNewFolder );
			vDwr.Write( msNewFile );
		}

		internal void Load( gM.nVersion veVersion, cDataReader vDrd ) {
			msName = vDrd.ReadString();
			msLang1 = vDrd.ReadString();
			msLang2 = vDrd.ReadString();
			miNVoc = vDrd.ReadInt32();
			miNChap = vDrd.ReadInt32();
			msNewFolder = vDrd.ReadString();
			msNewFile = vDrd.ReadString();
		}
	}
}
