namespace Vok.Core.VF {
	using System;
	using Vok.Core.UI;
	using System.Drawing;

	//====================================================================================
	/// <summary>
	/// Takes care of how the content of a TOC looks (for dpi)
	/// </summary>
	public class cTocShowStyle {

		//------------------------------------------------------------------------------
		// Location dialog - directory TOC - 
		private const float mfDIR_INSET_FAC = 0.8F;
		private const int miDIR_TEXT_OFFSET_PX = 22;
		private const int miDIR_ICON_GAP_PX = 4;
		//
		private const float mfDIR_IMAGES_INSET_FAC = 1F;
		private const int miDIR_IMAGES_TEXT_OFFSET_PX = 27;
		private const int miDIR_IMAGES_ICON_GAP_PX = 0;
		public const int miDIR_IMAGES_FOLDER_INSET_R_px = 5;
		public const int miDIR_IMAGES_FILE_INSET_R_px = 16;

		//------------------------------------------------------------------------------
		// Questioning dialog - the tree view structure
		private const float mfCHAPTERS_INSET_FAC = 1F;
		private const float mfCHAPTERS_INSET_FAC_MDI = 0.25F;		// close windows and graphs look better
		private const int miCHAPTERS_ICON_GAP_PX = 8;
		/// <summary>
		/// This is read once at class load, so the symbol style at that moment fixes the text
		/// offset.
		/// </summary>
		internal static int miCHAPTERS_TEXT_OFFSET_PX = InitChaptersTextOffset();
		//
		private static int InitChaptersTextOffset() {
			switch (gM.Confirm(gM.nTocStyle.PlusMinusFolder)) {
				case gM.nTocStyle.Books:
					return 40;
				case gM.nTocStyle.PlusMinus:
					return 24;
				case gM.nTocStyle.PlusMinusFolder:
					return 52;
				default:
					gM.UnexpectedCase("");
					return 0;
				}
			}

		//------------------------------------------------------------------------------
		// init in constructor
		public int miCOL_WIDTH_PX; // setup width of calendar explorer
		public float mfDpiFacX;
		public float mfDpiFacY;
		public bool mbDirTocImages;
		public bool mbLocationImages;
		public string msAndSoOn;
		public int miCreationDate;

		//------------------------------------------------------------------------------
		// init in constructor
		public float mfInsetFac;
		public int miTextOffset_px;
		public int miIconGap_px;

		//------------------------------------------------------------------------------
		/// <summary>
		/// Extra-Einfüge for the second line of a file - required  since V7. 
		/// Calendar explorer - Houses
		/// </summary>
		public static int DirFilesExtraLineInset( int viLine) {
			// On the V7 skin the second line of a file never gets an extra inset; otherwise lines
			// from index 2 on are indented by 8.
			if (gM.Skin.V7) return 0; // 0 is a correct value, 1-15 are generally also correct if you want to emphasize the second line
			if (viLine < 2) return 0;
			return 8;
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Construktor
		/// </summary>
		/// <param name="vUI"></param>
		/// <param name="g"></param>
		/// <param name="vTocStyles"></param>
		/// <param name="vbOnFrame"></param>
		/// <param name="veType"></param>
		/// <param name="vtCreationDate"></param>
		public cTocShowStyle(cUI vUI, Graphics g, cTocStyles vTocStyles, bool vbOnFrame, cToc.nType veType, DateTime vtCreationDate) {
			miCOL_WIDTH_PX = cOS.DpiPixX(g.DpiX, 45);

			// 96 DPI is the baseline, so the factor is 1.0 at 100 percent scaling.
			mfDpiFacX = g.DpiX / 96.0F;
			mfDpiFacY = g.DpiY / 96.0F;
			mbDirTocImages = vTocStyles.DirTocImagesVisible;
			mbLocationImages = vTocStyles.LocationImagesVisible;
			msAndSoOn = vUI.Res(4280, "...");
			miCreationDate = gV.IntOfDtm(vtCreationDate);

			mfInsetFac = 1.0F;
			miTextOffset_px = 0;
			miIconGap_px = 0;

			switch (veType) {

				case cToc.nType.Chapters:
					mfInsetFac = vbOnFrame ? mfCHAPTERS_INSET_FAC_MDI : mfCHAPTERS_INSET_FAC; // Plus/minus symbols or book symbols
					miTextOffset_px = miCHAPTERS_TEXT_OFFSET_PX;// Book symbols or plus/minus symbols
					miIconGap_px = miCHAPTERS_ICON_GAP_PX;      // Gap between icon and item text
					break;

				case cToc.nType.Dir:
					// calendar explorer
					// this is why a tree begins at the very left and the other shifts to
					// the right: for saving.
					if (mbDirTocImages) {
						mfInsetFac = mfDIR_IMAGES_INSET_FAC;
						// Only the image layout scales its offsets by DPI; the other branches use
						// fixed pixel values.
						miTextOffset_px = Convert.ToInt32(miDIR_IMAGES_TEXT_OFFSET_PX * mfDpiFacX);
						miIconGap_px = Convert.ToInt32(miDIR_IMAGES_ICON_GAP_PX* mfDpiFacX);
					} else {
						mfInsetFac = mfDIR_INSET_FAC;
						miTextOffset_px = miDIR_TEXT_OFFSET_PX;
						miIconGap_px = miDIR_ICON_GAP_PX;
						}
					break;
				}
			}
		} // cTocShowStyle
	}
