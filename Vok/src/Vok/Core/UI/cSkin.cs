/*
 * Holds the application's colour palette as static fields, plus a per-instance flag that tells
 * whether a given gM.nVersion is at least V7. Static initializers set most colours. The static
 * constructor then derives one blended colour, and ProgressColor blends between two colours by a
 * progress value.
 */
using System.Drawing;

namespace Vok.Core.UI {
	public class cSkin {
		public		static	Color	moCONTENT_BACK						= Color.White;
		internal	static	Color	moBLACK_TEXT						= Color.Black;
		internal	static	Color	moBLACK_LINE						= Color.Black;
		private		static	Color	moGRAY								= Color.FromArgb(  77,  90,  98 );
		public		static	Color	moMENU_BACK							= Color.FromArgb(  77,  90,  98 );
		public		static	Color	moMENU_TEXT							= Color.FromArgb( 216, 220, 224 );
		public		static	Color	moMENU_TEXT_MOUSE_OVER_OR_PRESSED	= Color.Black;
		internal	static	Color	moGRAY_TEXT							= Color.FromArgb(  77,  90,  98 );
		internal	static	Color	moGRAY_TEXT_MOUSE_OVER				= Color.FromArgb(  39, 167, 200 );
		internal	static	Color	moINACTIVE_TEXT						= Color.FromArgb(158, 172, 180);
		internal	static	Color	moWHITE_TEXT						= Color.FromArgb( 255, 255, 255 );
		internal	static	Color	moLIGHT_GRAY_BACKGROUND				= Color.FromArgb( 246, 247, 248 );
		internal	static	Color	moMEDIUM_GRAY_BACKGROUND			= Color.FromArgb( 234, 236, 237 );
		internal	static	Color	moMEDIUM2_GRAY_BACKGROUND			= Color.FromArgb( 228, 232, 233 );
		internal	static	Color	moDARK_GRAY_BACKGROUND				= Color.FromArgb(  77,  90,  98 );
		public		static	Color	moHIGHLIGHT_BACKGROUND				= Color.FromArgb( 255, 205,  50 );
		/// <summary>
		/// This field has no initializer. The static constructor sets it after all field
		/// initializers have run, from moHIGHLIGHT_BACKGROUND and moLIGHT_GRAY_BACKGROUND with
		/// factor 0.5.
		/// </summary>
		public		static	Color	moHIGHLIGHT_MEDIUM_BACKGROUND;
		/// <summary>
		/// Initializers run in textual order, so moHIGHLIGHT_BACKGROUND is already set here. Color
		/// is a struct, so later changes to moHIGHLIGHT_BACKGROUND do not reach this field.
		/// </summary>
		public		static	Color	moDATAGRIDVIEW_SELECTION_BACK		= moHIGHLIGHT_BACKGROUND;
//
		internal	static	Color	moPROGRESS_0						= Color.FromArgb( 255, 205,  50 );
		internal	static	Color	moPROGRESS_100						= Color.FromArgb(  28, 151, 190 );
		
		internal	static	Color	moVOC_TEXT_BACK						= Color.FromArgb( 255, 205,  50 );

		internal	static	Color	moTOC_FOLDER_BACK_HIGH				= Color.FromArgb( 224, 226, 228 );
		internal	static	Color	moTOC_FOLDER_BACK_LOW				= Color.FromArgb( 238, 240, 242 );
		internal	static	Color	moTOC_ENTRY_BACK					= Color.FromArgb( 245, 247, 249 );

		/// <summary>
		/// Copies the value of the private moGRAY at initialization. Reassigning moGRAY later would
		/// not change it.
		/// </summary>
		public		static	Color	moFRAME_NAV_LEFT_BACK				= moGRAY;
		public		static	Color	moFRAME_NAV_LEFT_STATS_FORE			= Color.FromArgb( 216, 220, 224 );


		private bool mbV7;

		/// <summary>
		/// V4To6 is always the opposite of V7, both taken from the version passed to the
		/// constructor.
		/// </summary>
		public bool V4To6 { get { return !mbV7; } }
		public bool V7 { get { return mbV7; } }

		/// <summary>
		/// These checks compare gM.nVersion values by their order. Every version before V7 counts
		/// as V4To6, and V7 or later counts as V7.
		/// </summary>
		public bool IsV4To6( gM.nVersion veVersion ) { return veVersion < gM.nVersion.V7; }
		public bool IsV7( gM.nVersion veVersion ) { return veVersion >= gM.nVersion.V7; }

		internal static bool UseNewControlDesignIn( gM.nVersion veVersion ) { return veVersion >= gM.nVersion.V7; }

		static cSkin() {
			moHIGHLIGHT_MEDIUM_BACKGROUND = cColors.ColTransition( moHIGHLIGHT_BACKGROUND, moLIGHT_GRAY_BACKGROUND, 0.5 );
		}

		public cSkin( gM.nVersion veVersion ) {
			mbV7 = IsV7( veVersion );
		}

		/// <summary>
		/// Passes the progress value straight to cColors.ColTransition as the factor from
		/// moPROGRESS_0 to moPROGRESS_100.
		/// </summary>
		public static Color ProgressColor( double vdProgress_1 ) {
			return cColors.ColTransition( moPROGRESS_0, moPROGRESS_100, vdProgress_1 );
		}
	}
}
