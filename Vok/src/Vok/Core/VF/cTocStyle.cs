/*
 * Holds one style (font, selection colors and vertical spacing) for a header, the entries or one
 * level of a TOC, and is owned by a cTocStyles parent whose entry style EntryOffsetY reads. Values
 * come either from SetPrefs defaults or from Load through the read constructor, and Save writes
 * fields in the order Load reads them. The drawing code asks BackgroundColor and TextColor for the
 * color that matches an item's selection state. After size, margins or paddings change,
 * RefreshFontAndHeight rebuilds mfntText and then miHeight from that font, so the two stay
 * consistent.
 */
namespace Vok.Core.VF {
	using System;
	using Vok.Core.Upgrade;
	using System.Drawing;
	using Vok.Core.UI;

	//====================================================================================
	/// <summary>
	/// Parameters for tocs
	/// </summary>
	public class cTocStyle {

		//------------------------------------------------------------------------------
		public enum nFunction { Folder, File, VocEntry }

		//------------------------------------------------------------------------------
		internal const int miREQ_VERSION = 30000;
		/// <summary>
		/// Fixed inset for V7 directory styles; unlike the other branches it does not grow with the
		/// level.
		/// </summary>
		private const int miINSET_V7 = 14;

		//------------------------------------------------------------------------------
		private cTocStyles mParentTocStyles;

		// Set and load by cVocsDataTocStylesCtrl:
		internal string msName;
		/// <summary>
		/// Size entered by the user; ToFont falls back to it whenever mfSizeUse is not used.
		/// </summary>
		internal float mfSize;    // Required !!! Specification by user.
		/// <summary>
		/// Neither Save nor Load includes this value, and CopyFrom is the only shown place that
		/// copies it; ToFont takes it only when asked and when it is above 0.
		/// </summary>
		internal float mfSizeUse; // Only used for screen display.
		internal bool mbBold;
		internal bool mbItalic;
		internal bool mbUnderline;
		/// <summary>
		/// Null after the standard constructor until RefreshFontAndHeight or CopyFrom sets it.
		/// </summary>
		public Font mfntText; //Real font calculated from the previous variables
		//Color
		internal Color moTextNone;
		internal Color moTextAll;
		internal Color moTextPart;
		internal Color moBackFolderNone;
		internal Color moBackFolderAll;
		internal Color moBackFolderPart;
		internal Color moBackFileNone;
		internal Color moBackFileAll;
		internal Color moBackFilePart;
		/// <summary>
		/// Entries have no Part background; BackgroundColor2 gives them the All color for Part.
		/// </summary>
		internal Color moBackEntryNone;
		internal Color moBackEntryAll;
		// Spacing. Val: DpiAdd
		public int miMarginTop;
		public int miMarginBottom;
		public int miPaddingTop;
		public int miPaddingBottom;
		/// <summary>
		/// Saved and loaded as stored, but RefreshHeight overwrites it with margins + paddings +
		/// font height.
		/// </summary>
		public int miHeight; // Val: DpiChg
		public int miInset; // Val: DpiAdd
		//
		public int EntryOffsetY(int vjEntry) { // Relative to the zero point of the heading
			// Example: heading height 20, entry height 15, vjEntry 2 gives 20 + 2 * 15 = 50 pixels
			// below the heading's top.
			return miHeight + vjEntry * mParentTocStyles.mEntry.miHeight;
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Standard constructor - sets no values!
		/// </summary>
		/// <param name="vParentTocStyles">Parent</param>
		internal cTocStyle(cTocStyles vParentTocStyles) {
			// All other fields keep their defaults here, so SetPrefs or CopyFrom and then
			// RefreshFontAndHeight must run before drawing.
			mParentTocStyles = vParentTocStyles;
		}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Read constructor
		/// </summary>
		/// <param name="vParentTocStyles"></param>
		/// <param name="veVersion"></param>
		/// <param name="vDrd"></param>
		internal cTocStyle(cTocStyles vParentTocStyles, gM.nVersion veVersion, cDataReader vDrd) {
			mParentTocStyles = vParentTocStyles;
			// Reads from the reader's current position, so the caller has to construct styles in
			// exactly the order they were saved.
			Load(veVersion, vDrd);
		}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Background color
		/// </summary>
		/// <param name="veSelectionType">Only when selection?</param>
		/// <param name="veFunction">Folder (incl.Root), File or entry?</param>
		/// <param name="vbIsMouseOverItem">For V7</param>
		/// <param name="vbOpen">Folder open</param>
		/// <returns>System.Drawing.Color</returns>
		public Color BackgroundColor(cTocItem.nSelectionType veSelectionType, nFunction veFunction, bool vbIsMouseOverItem = false, bool vbOpen = false) {
			Color oColor = BackgroundColor2(veSelectionType, veFunction, vbOpen);
			// On a V7 skin, hovering blends the base color halfway (factor 0.5) toward the skin's
			// progress color.
			if (vbIsMouseOverItem && gM.Skin.V7) oColor = cColors.ColTransition(oColor, cSkin.moPROGRESS_0, 0.5f);
			return oColor;
			}
		private Color BackgroundColor2(cTocItem.nSelectionType veSelectionType, nFunction veFunction, bool vbOpen = false) {
			switch (veFunction) {
				case nFunction.Folder:
					switch (veSelectionType) {
						case cTocItem.nSelectionType.None: return moBackFolderNone;
						case cTocItem.nSelectionType.All: return moBackFolderAll;
						// When vbOpen is true, a partly selected folder gets the unselected
						// background instead of the Part color.
						case cTocItem.nSelectionType.Part:	if (!vbOpen) return moBackFolderPart;else return moBackFolderNone;
						}
					break;
				case nFunction.File:
					switch (veSelectionType) {
						case cTocItem.nSelectionType.None: return moBackFileNone;
						case cTocItem.nSelectionType.All: return moBackFileAll;
						case cTocItem.nSelectionType.Part:	if (!vbOpen) return moBackFilePart;else return moBackFileNone;
						}
					break;
				case nFunction.VocEntry:
					switch (veSelectionType) {
						case cTocItem.nSelectionType.None: return moBackEntryNone;
						case cTocItem.nSelectionType.All: return moBackEntryAll;
						// Partial selection of an entry is shown like full selection.
						case cTocItem.nSelectionType.Part: return moBackEntryAll;
						}
					break;
				}
			// Reached only for a function or selection value that no case handles; it reports that
			// case and falls back to black.
			gM.UnexpectedCase("");
			return Color.Black;
			}
		//------------------------------------------------------------------------------
		public Color TextColor(cTocItem.nSelectionType veSelectionType, nFunction veFunction, bool vbOpen = false) {
			switch (veSelectionType) {
				case cTocItem.nSelectionType.None: return moTextNone;
				case cTocItem.nSelectionType.All: return moTextAll;
				// When vbOpen is true, a partly selected item shows the unselected text color,
				// matching the background rule.
				case cTocItem.nSelectionType.Part: if (vbOpen) return moTextNone;else return moTextPart;
				}
			gM.UnexpectedCase("");
			return moTextNone;
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Assign all variables
		/// </summary>
		/// <param name="vSource"></param>
		internal void CopyFrom(cTocStyle vSource) {
			msName = vSource.msName;
			mfSize = vSource.mfSize;
			mfSizeUse = vSource.mfSizeUse;
			mbBold = vSource.mbBold;
			mbItalic = vSource.mbItalic;
			mbUnderline = vSource.mbUnderline;
			// A new font is built from the source font and its style, so vSource.mfntText must
			// already be set or this line throws.
			mfntText = gV.NewSecureFont(vSource.mfntText, vSource.mfntText.Style);
			moTextNone = vSource.moTextNone;
			moTextAll = vSource.moTextAll;
			moTextPart = vSource.moTextPart;
			moBackFolderNone = vSource.moBackFolderNone;
			moBackFolderAll = vSource.moBackFolderAll;
			moBackFolderPart = vSource.moBackFolderPart;
			moBackFileNone = vSource.moBackFileNone;
			moBackFileAll = vSource.moBackFileAll;
			moBackFilePart = vSource.moBackFilePart;
			moBackEntryNone = vSource.moBackEntryNone;
			moBackEntryAll = vSource.moBackEntryAll;
			//
			miMarginTop = vSource.miMarginTop;
			miMarginBottom = vSource.miMarginBottom;
			miPaddingTop = vSource.miPaddingTop;
			miPaddingBottom = vSource.miPaddingBottom;
			miHeight = vSource.miHeight;
			miInset = vSource.miInset;
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Corresponding Windows font.
		/// </summary>
		/// <returns>The Windows font that corresponds to these parameters</returns>
		internal Font ToFont(bool vbUseSizeAdd) {
			// Example: with vbUseSizeAdd true and mfSizeUse 10 the font is 10 pt; with mfSizeUse 0
			// or vbUseSizeAdd false it is mfSize.
			float x = vbUseSizeAdd && mfSizeUse > 0 ? mfSizeUse : mfSize;
			return gV.NewSecureFont(msName, x, gV.FontStyleOfBln(mbBold, mbItalic, mbUnderline));
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Calc the font + height
		/// </summary>
		internal void RefreshFontAndHeight(bool vbUseSizeAdd) {
			mfntText = ToFont(vbUseSizeAdd);
			// The height is taken from the font just built, so heights always follow the current
			// size and style.
			RefreshHeight(mfntText.Height);
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Calc the height from margins, paddings and font height
		/// </summary>
		internal void RefreshHeight(int viFontHeight) {
			// Example: margins 1 and 1, paddings 4 and 4, font height 14 gives 1 + 4 + 14 + 4 + 1
			// = 24 pixels.
			miHeight = miMarginTop + miPaddingTop + viFontHeight + miPaddingBottom + miMarginBottom;
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Obsolete now. 
		/// Earlier load function.
		/// </summary>
		/// <param name="vInput"></param>
		internal void LoadVT2_UNUSED(cInput vInput) {
			if (!gM.AssertTrue(true)) return;
			msName = vInput.ReadStrAndRestore();
			mfSize = vInput.ReadSng();
			mbBold = vInput.ReadBlnOfSho();
			mbItalic = vInput.ReadBlnOfSho();
			mbUnderline = vInput.ReadBlnOfSho();
			moTextNone = gV2.ColOfIntVT2(vInput.ReadInt());
			moTextAll = gV2.ColOfIntVT2(vInput.ReadInt());
			// missing
			miMarginTop = 0;
			miMarginBottom = 0;
			// end missing
			miPaddingTop = vInput.ReadInt();
			miPaddingBottom = vInput.ReadInt();
			miHeight = vInput.ReadInt();
			miInset = vInput.ReadInt();
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Save
		/// </summary>
		internal void Save(cDataWriter vDwr) {
			// The field order must match Load exactly; the font object and mfSizeUse are not
			// written and must be rebuilt after loading.
			vDwr.Write(msName);
			vDwr.Write(mfSize);
			vDwr.Write(mbBold);
			vDwr.Write(mbItalic);
			vDwr.Write(mbUnderline);
			vDwr.Write(moTextNone);
			vDwr.Write(moTextAll);
			vDwr.Write(moTextPart);
			vDwr.Write(moBackFolderNone);
			vDwr.Write(moBackFolderAll);
			vDwr.Write(moBackFolderPart);
			vDwr.Write(moBackFileNone);
			vDwr.Write(moBackFileAll);
			vDwr.Write(moBackFilePart);
			vDwr.Write(moBackEntryNone);
			vDwr.Write(moBackEntryAll);
			vDwr.Write(miMarginTop);
			vDwr.Write(miMarginBottom);
			vDwr.Write(miPaddingTop);
			vDwr.Write(miPaddingBottom);
			vDwr.Write(miHeight);
			vDwr.Write(miInset);
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Load
		/// </summary>
		/// <param name="veVersion"></param>
		/// <param name="vDrd"></param>
		private void Load(gM.nVersion veVersion, cDataReader vDrd) {
			msName = vDrd.ReadString();
			mfSize = vDrd.ReadSingle();
			mbBold = vDrd.ReadBool();
			mbItalic = vDrd.ReadBool();
			mbUnderline = vDrd.ReadBool();
			moTextNone = vDrd.ReadColor();
			moTextAll = vDrd.ReadColor();
			moTextPart = vDrd.ReadColor();
			moBackFolderNone = vDrd.ReadColor();
			moBackFolderAll = vDrd.ReadColor();
			moBackFolderPart = vDrd.ReadColor();
			moBackFileNone = vDrd.ReadColor();
			moBackFileAll = vDrd.ReadColor();
			moBackFilePart = vDrd.ReadColor();
			moBackEntryNone = vDrd.ReadColor();
			moBackEntryAll = vDrd.ReadColor();
			// Files below format 40122 contain no margins, so nothing is read here and the
			// defaults 0 (top) and 1 (bottom) are used.
			if (vDrd.FileVersion < 40122) {
				miMarginTop = 0;
				miMarginBottom = 1;
			} else {
				miMarginTop = vDrd.ReadInt32();
				miMarginBottom = vDrd.ReadInt32();
			}
			miPaddingTop = vDrd.ReadInt32();
			miPaddingBottom = vDrd.ReadInt32();
			// Kept as stored until RefreshFontAndHeight recalculates it from the font.
			miHeight = vDrd.ReadInt32();
			miInset = vDrd.ReadInt32();
			}

		//------------------------------------------------------------------------------
		/// <summary>
		/// Set all font parameters
		/// </summary>
		/// <param name="veType">TypesToc: Chapter, Dir</param>
		/// <param name="vbIsHeader">Header?</param>
		/// <param name="vColors">Given colors</param>
		/// <param name="vjLevel">Required a level stage</param>
		internal void SetPrefs(
			cToc.nType veType, bool vbIsHeader, cColors vColors, gM.nVersion veVersion,
			int viLevelCount = 0, int vjLevel = -1, bool vbUseDirTocImages = false) {
			// Only the first matching branch sets size and bold, so branch order matters: a V7 Dir
			// header gets the V7 Dir sizes, not the 6.75 header size.
			msName = "Arial";
			if (vbUseDirTocImages) { // Dir custom skin (V4 to V6)
				mfSize = vjLevel == 0 ? 8.25f : 8.25f;
				mbBold = vjLevel == 0 ? true : false;
			} else if (gM.Skin.IsV7(veVersion) && veType == cToc.nType.Dir) { // V7 dir skin
				mfSize = vjLevel == 0 ? 8.25f : 9;
				mbBold = false;
			} else if (vbIsHeader) {
				mfSize = 6.75f;
				mbBold = false;
			} else if (gM.Skin.IsV7(veVersion) && veType == cToc.nType.Chapters) {
				// Header and entry calls pass the default vjLevel -1 and get 8 pt; real levels get
				// 9 pt.
				mfSize = vjLevel < 0 ? 8 : 9;
				mbBold = false;
			} else {
				mfSize = 8;
				mbBold = vjLevel == 0 ? true : false; // Default single
			}
			mbItalic = false;
			mbUnderline = false;

			switch (veType) {
				case cToc.nType.Chapters:
					moTextNone = vColors.Col(cColors.nType.TocText);
					moTextAll = vColors.Col(cColors.nType.TocTextSel);
					moTextPart = vColors.Col(cColors.nType.TocTextSel);
					Color oHigh = vColors.Col(cColors.nType.TocFolderHigh);
					Color oLow = vColors.Col(cColors.nType.TocFolderLow);
					// Level 0 gives factor 0, the high folder color, level 1 gives 0.5, a color
					// halfway between, and level 2 gives 1.0, the low color.
					double x = ((double)vjLevel) / 2;
					moBackFolderNone = cColors.ColTransition(oHigh, oLow, x);
					Color oFolderSel = vColors.Col(cColors.nType.TocFolderSel);
					// The fully selected background mixes the selection color with this level's
					// unselected background at factor 0.3, so it keeps the level's shading.
					moBackFolderAll = cColors.ColTransition(oFolderSel, moBackFolderNone, 0.3f);
					moBackFolderPart = vColors.Col(cColors.nType.TocFolderSelPart);
					// In the chapters TOC, files use the same backgrounds as folders.
					moBackFileNone = moBackFolderNone;
					moBackFileAll = moBackFolderAll;
					moBackFilePart = moBackFolderPart;
					moBackEntryNone = vColors.Col(cColors.nType.TocEntry);
					moBackEntryAll = vColors.Col(cColors.nType.TocEntrySel);
					if (gM.Skin.IsV7(veVersion)) {
						miMarginTop = 1;
						miMarginBottom = 1;
						// In V7, paddings shrink with depth: 2 for header and entry (vjLevel below
						// 0), 10 for level 0, 7 for level 1, 4 for deeper levels.
						if (vjLevel < 0) {
							miPaddingTop = 2;
							miPaddingBottom = 2;
						} else if (vjLevel == 0) {
							miPaddingTop = 10;
							miPaddingBottom = 10;
						} else if (vjLevel == 1) {
							miPaddingTop = 7;
							miPaddingBottom = 7;
						} else if (vjLevel >= 2) {
							miPaddingTop = 4;
							miPaddingBottom = 4;
						}
					} else {
						miMarginTop = 0;
						miMarginBottom = 1;
						miPaddingTop = 2;
						miPaddingBottom = 2;
					}
					// The indent step per level depends on the configured TOC style, e.g.
					// PlusMinusFolder at level 2 gives 2 * 19 = 38 pixels.
					switch (gM.Confirm(gM.nTocStyle.PlusMinusFolder)) {
						case gM.nTocStyle.Books:
							// vnMinusWid 14, [ 10
							miInset = vjLevel * 12;
							break;
						case gM.nTocStyle.PlusMinus:
							miInset = vjLevel * 16;
							break;
						case gM.nTocStyle.PlusMinusFolder:
							miInset = vjLevel * 19;
							break;
						default:
							gM.UnexpectedCase("");
							break;
						}
					break;
				case cToc.nType.Dir:
					if (vbUseDirTocImages) { // Images, V4 to V6
						moTextNone = vColors.Col(cColors.nType.FileTocTextOnImages);
						moTextAll = vColors.Col(cColors.nType.FileTocTextOnImages);
						moTextPart = vColors.Col(cColors.nType.FileTocTextSelOnImages);
						//
						miMarginTop = 0;
						miMarginBottom = 0;
						// This branch sets text colors and spacing only; the background colors
						// keep whatever values they already had.
						miPaddingTop = vjLevel == 0 ? 7 : 5;
						miPaddingBottom = 0;
						miInset = 0;
					} else if (gM.Skin.IsV7(veVersion)) {
						moTextNone = cSkin.moGRAY_TEXT;
						moTextAll = cSkin.moWHITE_TEXT;
						moTextPart = cSkin.moGRAY_TEXT_MOUSE_OVER;
						moBackFolderNone = cSkin.moCONTENT_BACK;
						moBackFolderAll = cSkin.moCONTENT_BACK;
						moBackFolderPart = moBackFolderNone;
						moBackFileNone = cSkin.moLIGHT_GRAY_BACKGROUND;
						moBackFileAll = cSkin.moDARK_GRAY_BACKGROUND;
						moBackFilePart = cSkin.moMEDIUM_GRAY_BACKGROUND;
						//
						miMarginTop = 0;
						miMarginBottom = 2;
						// Level 0 gets padding 1; other levels, and header and entry with vjLevel
						// -1, get 12.
						miPaddingTop = vjLevel == 0 ? 1 : 12;
						miPaddingBottom = vjLevel == 0 ? 1 : 12;
						miInset = miINSET_V7;
					} else {
						moTextNone = vColors.Col(cColors.nType.FileTocText);
						moTextAll = vColors.Col(cColors.nType.FileTocTextSel);
						moTextPart = vColors.Col(cColors.nType.FileTocTextSel);
						// Only levels 0 and 1 set folder colors, both to the same values; any
						// other vjLevel keeps the previous folder colors, which are then copied to
						// the file colors.
						switch (vjLevel) {
							case 0:
								moBackFolderNone = vColors.Col(cColors.nType.FramePicFile);
								moBackFolderAll = vColors.Col(cColors.nType.FileTocSel);
								moBackFolderPart = cColors.ColTransition(moBackFolderNone, moBackFolderAll, .7f);
								break;
							case 1:
								moBackFolderNone = vColors.Col(cColors.nType.FramePicFile);
								moBackFolderAll = vColors.Col(cColors.nType.FileTocSel);
								moBackFolderPart = cColors.ColTransition(moBackFolderNone, moBackFolderAll, .7f);
								break;
							}
						moBackFileNone = moBackFolderNone;
						moBackFileAll = moBackFolderAll;
						moBackFilePart = moBackFolderPart;
						//missing
						miMarginTop = 0;
						miMarginBottom = 0;
						//end of missing
						miPaddingTop = 4;
						miPaddingBottom = 4;
						miInset = vjLevel * 12;
					}
					break;
				}
			}

		//------------------------------------------------------------------------------
		public int TopMarginAndPadding {
			// Distance from the row's top to the top of the text area.
			get { return miMarginTop + miPaddingTop; }
			}

		} // cTocStyle
	}
