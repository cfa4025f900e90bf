namespace Vok.Core.VF {
	using System;
	using Vok.Core.Upgrade;
	using System.Collections.Generic;
	using System.Drawing;
	using Vok.Core.UI;
	using Vok.Core.User;

	//====================================================================================
	/// <summary>
	/// Styles of a toc: header, entries and levels, plus the color scale
	/// </summary>
	public class cTocStyles {

		//------------------------------------------------------------------------------
		internal const bool mbALLOW_DIR_TOC_IMAGES = true;
		/// <summary>
		/// The required file version is the larger of this class's and cTocStyle's requirement, so
		/// a file written here can hold both.
		/// </summary>
		internal static int miREQ_VERSION = gV.MaxInt(new int[] { 30000, cTocStyle.miREQ_VERSION });

		//------------------------------------------------------------------------------
		internal cToc.nType meTocType;
		public cTocStyle mHeader;
		public cTocStyle mEntry;
		public List<cTocStyle> mLevels = new List<cTocStyle>();
		public Color moBackground;
		public Color moTextStat;
		public Color moTableLines;
		public Color moMouseLine;
		public bool mbUseDirTocImages;
		//
		public bool DirTocImagesVisible {
			get { return DirTocImagesVisible2(gM.nVersion.V6); }
			}
		private bool DirTocImagesVisible2(gM.nVersion veVersion) {
			return meTocType == cToc.nType.Dir && gM.Skin.IsV4To6(veVersion);
			}
		public bool LocationImagesVisible {
			get { return meTocType == cToc.nType.Dir; }
			}

		//
		// can be Vocs.WriteStyle, Vocs.VocEntryStyle or recalced
		private int[] miColMinVal = new int[6];
		private int[] miColMinDate = new int[6];
		private int[] miColMinUnitCount = new int[6];
		private int miIColorScale = -1;

		//------------------------------------------------------------------------------
		/// <summary>
		/// Constructor: Private -> only used internally by read.
		/// </summary>
		private cTocStyles() {
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Standard constructor
		/// </summary>
		/// <param name="veDirType"></param>
		internal cTocStyles(cToc.nType veDirType) {
			meTocType = veDirType;
			mHeader = new cTocStyle(this);
			mEntry = new cTocStyle(this);
			int x = 10;
			mLevels = new List<cTocStyle>(x);
			for (int j = 0; j < x; j++)
				mLevels.Add(new cTocStyle(this));
			CalcColorScale(5);
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Shortcut
		/// </summary>
		internal int LevelCount {
			get { return mLevels.Count; }
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Shortcut
		/// </summary>
		/// <param name="vItem"></param>
		/// <returns></returns>
		public cTocStyle Style(cTocItem vItem) {
			// The level is clamped, so items deeper than the last style reuse the last one and
			// negative levels use the first.
			return mLevels[gV.MinMaxInt(vItem.mjLevel, 0, mLevels.Count - 1)];
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// (j from 0 to LevelCount-1)
		/// </summary>
		/// <param name="vjLevel"></param>
		/// <returns></returns>
		internal cTocStyle ValidLevel(int vjLevel) {
			return mLevels[gV.MinMaxInt(vjLevel, 0, mLevels.Count - 1)];
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Recalcs all fonts and heights that require recalcing.
		/// </summary>
		public void RefreshFontsAndHeights(bool vbUseSizeAdd = false) {
			mHeader.RefreshFontAndHeight(vbUseSizeAdd);
			mEntry.RefreshFontAndHeight(vbUseSizeAdd);
			foreach (cTocStyle oStyle in mLevels)
				oStyle.RefreshFontAndHeight(vbUseSizeAdd);
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Color matching to a given value. If viValue = 97, influencing
		/// on the knowledge anzeigens in mPointsColScale has.
		/// </summary>
		/// <param name="viValue">Display value</param>
		/// <param name="viIColorScale">Colors: the higher, the sooner the red</param>
		/// <param name="vColors">Color object of user</param>
		/// <returns></returns>
		internal Color ColorOfVal(int viValue, int viIColorScale, cColors vColors) {
			// The thresholds are cached for one scale value and only recalculated when the scale
			// changes.
			if (viIColorScale != miIColorScale) CalcColorScale(viIColorScale);
			for (int j = 1; j <= 5; j++)
				if (viValue >= miColMinVal[j]) return vColors.ColResult(j);
			return vColors.ColResult(5);
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Category assigned to a given value. Exists in parallel to
		/// ColorOfVal. In earlier versions, it was in ColorOfVal and in
		/// File TocChaptersColors.cs a distinction ShowColor / category.
		/// </summary>
		/// <param name="viValue"></param>
		/// <param name="viIColorScale"></param>
		/// <returns></returns>
		internal int CategoryOfVal(int viValue, int viIColorScale) {
			if (viIColorScale != miIColorScale) CalcColorScale(viIColorScale);
			for (int j = 1; j <= 5; j++)
				if (viValue >= miColMinVal[j]) return j;
			return 5;
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Color of a date, according to a methodology. 20030807 just
		/// here everything - from here let all colors.
		/// </summary>
		/// <param name="viDate"></param>
		/// <param name="viIColorScale"></param>
		/// <param name="vColors"></param>
		/// <returns></returns>
		internal Color ColorOfDate(int viDate, int viIColorScale, cColors vColors) {
			if (viIColorScale != miIColorScale) CalcColorScale(viIColorScale);
			for (int j = 1; j <= 5; j++)
				if (viDate <= miColMinDate[j]) return vColors.ColResult(j);
			return vColors.Col(cColors.nType.Result_5);
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Color of a unit count, according to a methodology. 20030807
		/// Just here everything - from here let all colors.
		/// </summary>
		/// <returns>Color</returns>
		internal Color ColorOfUnitCount(double vdUnitCount, int viIColorScale, cColors vColors) {
			if (viIColorScale != miIColorScale) CalcColorScale(viIColorScale);
			for (int j = 1; j <= 5; j++)
				if (vdUnitCount >= miColMinUnitCount[j]) return vColors.ColResult(j);
			return vColors.Col(cColors.nType.Result_5);
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Private subroutine. Stellt miColMinVal, miColMinDate and
		/// miColMinUnitCount with the new for colors to has more red
		/// Determines what a color is assigned to which value; Colors assigned by function wrtv, knwldg, day
		/// </summary>
		/// <param name="viIColorScale"></param>
		private void CalcColorScale(int viIColorScale) {
			// The scale is clamped to 0..10 for the maths, but the raw value is cached, so
			// out-of-range values still compare correctly.
			double x = gV.MinMaxDbl(viIColorScale, 0, 10);
			miIColorScale = viIColorScale;
			//
			double y = 1.38 - 0.02 * x;
			// 20030809; there is wrtv and knwldg hard for more
			// red should stick the values: wrtv 96, 97, 98, 99 and 100
			// each 41 knwldg, 42, 47 and 85! EXACTLY COLORPOINT VALUES!
			double z = y;
			for (short j = 1; j <= 4; j++) {
				// Each step raises y to a higher power, so the thresholds fall. Example: scale 0
				// gives y = 1.38 and thresholds 88, 74, 55, 32.
				miColMinVal[j] = gV.MinMaxInt(Convert.ToInt32(100.0 - 32.0 * (z - 1.0)), 0, 100);
				z *= y;
				}
			miColMinVal[0] = 100;
			miColMinVal[5] = 0;
			// And a foreseeable general saturation of the colors - e.g. as
			// grades fairer. 1 - like the BMU. 2 is the new Ber88, it makes
			// everything much more green.
			// Here hard into the code - continue?
			y = 3.7 - 0.1 * x;
			z = y;
			for (short i = 1; i <= 4; i++) {
				// Example: scale 0 gives y = 3.7 and date bounds 14, 51, 187, 692 (powers of y
				// from 2 to 5).
				miColMinDate[i] = Convert.ToInt32(y * z);
				z *= y;
				}
			miColMinDate[0] = 0;
			miColMinDate[5] = 9999;
			//
			y = 1.7 - 0.07 * x;
			z = 1.0;
			for (short j = 4; j >= 0; j--) {
				// seems to be confusing: this is values not ColorPoints!
				miColMinUnitCount[j] = 4 - j + Convert.ToInt32(y * z);
				z *= y;
				}
			miColMinUnitCount[5] = 0;
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Bar at the top of the chapters: Paints the color gradient
		/// bar available in the options, and the thin dark gray lines in
		/// below. See mPointsColScale.
		/// </summary>
		/// <param name="g">PictureBox output</param>
		/// <param name="vsizPicClientSize">PictureBox size</param>
		/// <param name="viIColorScale">Coloring value</param>
		/// <param name="vColors">Color object</param>
		public void PaintColorScale(Graphics g, Size vsizPicClientSize, int viIColorScale, cColors vColors) {
			int wid = vsizPicClientSize.Width;
			int hgt = vsizPicClientSize.Height;
			if (viIColorScale != miIColorScale) {
				CalcColorScale(viIColorScale);
				}
			for (int j = 1; j <= 5; j++) {
				SolidBrush oBrs = new SolidBrush(vColors.ColResult(j));
				// The bars are drawn widest first and each narrower bar paints over the one
				// before, so every grade keeps the width from its threshold to the next.
				// miColMinVal[0] = 100 makes the first bar span the full width.
				g.FillRectangle(oBrs, 0, 0, gV.DivRound(miColMinVal[j - 1] * wid, 100), hgt);
				oBrs.Dispose();
				}
			// divider lines
			Pen oPen = new Pen(vColors.Col(cColors.nType.ResultSkal));
			for (int j = 1; j <= 9; j++)
				g.DrawLine(oPen, gV.DivRound(j * wid, 10), 0, gV.DivRound(j * wid, 10), j == 5 ? Convert.ToInt32(0.25 * hgt) : Convert.ToInt32(0.1 * hgt));
			oPen.Dispose();
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Saved at the end of an editing session, if necessary.
		/// </summary>
		internal void Save(cFile vFile) {
			cDataWriter ofwr = null;
			try {
				vFile.CreateDiry();
				ofwr = gM.Data.CreateDataWriter(vFile.Pth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
				// Save font styles
				mHeader.Save(ofwr);
				mEntry.Save(ofwr);
				// The count is stored minus one; Load adds one back, so both sides must change
				// together.
				ofwr.Write(mLevels.Count - 1);
				foreach (cTocStyle oStyle in mLevels)
					oStyle.Save(ofwr);
				ofwr.Write(moBackground);
				ofwr.Write(moTextStat);    // statistics lines
				ofwr.Write(moTableLines);  // 
				ofwr.Write(moMouseLine);   // later added
			} catch (Exception e) {
				gM.ErrorMsg(gM.nErrorLevel.High, e, vFile.Pth);
			} finally {
				cData.SecureClose(ofwr);
				}
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Load
		/// </summary>
		/// <param name="vUI"></param>
		/// <param name="vInstallInfo"></param>
		/// <param name="vbSetPrefsIfNotFound"></param>
		/// <param name="vColors"></param>
		/// <param name="vUser"></param>
		internal void Load(cUI vUI, cInstallInfo vInstallInfo, bool vbSetPrefsIfNotFound, cColors vColors = null, cUser vUser = null) {
			Load(vInstallInfo.meVersion, vbSetPrefsIfNotFound, vInstallInfo.File(cFile.nType.TocStyles, vUser), vUI, vColors);
			}

		//---------------------------------------------------------------------------
		/// <summary>
		/// returns -1 - file not found or bad
		/// </summary>
		internal int Load(gM.nVersion veVersion, bool vbSetPrefsIfNotFound, cFile vFile, cUI vUI, cColors vColors) {
			int viResult = -1;
			if (!gM.AssertTrue(veVersion >= gM.nVersion.V3)) return viResult;

			// A missing file yields default prefs but still returns -1, so callers can tell that
			// nothing was loaded.
			if (vbSetPrefsIfNotFound && !vFile.Found) {
				SetPrefs(vColors);
				return viResult;
				}

			cDataReader oDrd = null;
			try {
				oDrd = gM.Data.CreateDataReader(vFile.Pth, veVersion, cData.nFormat.InferFromVersion);
				if (oDrd.VersionError(true, vUI)) return viResult;
				mHeader = new cTocStyle(this, veVersion, oDrd);
				mEntry = new cTocStyle(this, veVersion, oDrd);

				// The stored value is the highest level index, so one is added back to get the
				// count.
				int viCount = oDrd.ReadInt32() + 1;
				mLevels = new List<cTocStyle>(viCount);

				for (int j = 0; j < viCount; j++) 
					mLevels.Add(new cTocStyle(this, veVersion, oDrd));
				moBackground = oDrd.ReadColor();
				moTextStat = oDrd.ReadColor();    // statistics lines
				moTableLines = oDrd.ReadColor();  // 
				moMouseLine = oDrd.ReadColor();   // later added
				viResult = 0;
			} catch (Exception e) {
				gM.ErrorMsg(gM.nErrorLevel.High, e, vFile.Pth);
			} finally {
				cData.SecureClose(oDrd);
				}

			return viResult;
			}

		//---------------------------------------------------------------------------
		/// <summary>
		/// Set appearance default values at the first start of the
		/// program. See also: LoadPara. With vColors, the fonts are also
		/// configured according to the current color setting!
		/// </summary>
		public void SetPrefs(cColors vColors, gM.nVersion veVersion = gM.nVersion.V6) {
			// With the default V6 version, images are used for Dir tables of contents.
			bool vbUseDirTocImages = DirTocImagesVisible2(veVersion);
			
			switch (meTocType) {
				case cToc.nType.Chapters:
					moBackground = vColors.Col(cColors.nType.Toc);
					moTextStat = vColors.Col(cColors.nType.TocTextStat);    // statistics lines
					moTableLines = vColors.Col(cColors.nType.TocTableLines);  // 
					moMouseLine = vColors.Col(cColors.nType.TocMouseLine);   // later added

					mHeader.SetPrefs(meTocType, true, vColors, veVersion);
					mHeader.moTextNone = Color.Black;
					mHeader.moBackFolderNone = Color.White;
					mHeader.miPaddingTop = 2;
					mHeader.miPaddingBottom = 4;
					mEntry.SetPrefs(meTocType, false, vColors, veVersion);
					mEntry.miPaddingTop = 2;	// gap top  
					mEntry.miPaddingBottom = 2;	// closing gap below
													// vnMinusWid 14
					mEntry.miInset = 12;
					// 20030621; Light and Dark Gray slightly removed.
					switch (gM.Confirm(gM.nTocStyle.PlusMinusFolder)) {
						case gM.nTocStyle.Books:
							mEntry.miInset = 12;
							break;
						case gM.nTocStyle.PlusMinus:
							mEntry.miInset = 12;
							break;
						case gM.nTocStyle.PlusMinusFolder:
							mEntry.miInset = 12;
							break;
						default:
							gM.UnexpectedCase("");
							break;
						}
					int vjCount = 10;
					mLevels = new List<cTocStyle>(vjCount);
					for (int j = 0; j < vjCount; j++) {
						cTocStyle oStyle = new cTocStyle(this);
						oStyle.SetPrefs(meTocType, false, vColors, veVersion, vjCount, j);
						mLevels.Add(oStyle);
						}
					break;
				case cToc.nType.Dir:
					// With dir images the toc colours are left unchanged.
					if (!vbUseDirTocImages) {
						moBackground = vColors.Col(cColors.nType.FileToc);
						moTextStat = cColors.ClearColor();	// Empty in this version (mRefValueText available since V2)
						moTableLines = moBackground;        // mBackground
						moMouseLine = vColors.Col(cColors.nType.FileTocMouseLine);
						}
					mHeader.SetPrefs(meTocType, true, vColors, veVersion, 0, -1, vbUseDirTocImages);
					mEntry.SetPrefs(meTocType, false, vColors, veVersion, 0, -1, vbUseDirTocImages);
					int viCount = 2;
					mLevels = new List<cTocStyle>(viCount);
					for (int j = 0; j < viCount; j++) {
						cTocStyle oStyle = new cTocStyle(this);
						oStyle.SetPrefs(meTocType, false, vColors, veVersion, viCount, j, vbUseDirTocImages);
						mLevels.Add(oStyle);
						}
					break;
				}
			// Fonts and heights are derived from the new prefs, so they must be refreshed last.
			RefreshFontsAndHeights(false);
			}

		} // cTocStyles
	}
