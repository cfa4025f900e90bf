/*
 * Draws a table of lessons as a directory list of top-level folders (level 0) with their files
 * (deeper levels) in a picture box with a vertical scroll bar, as a subclass of cTocWin. It
 * overrides cTocWin members for row heights, style heights, horizontal layout, scroll range and
 * per-row painting. Those overrides read static images and the static folder and file heights,
 * which the constructor enlarges to fit the images. Rows use either large directory images
 * (ShowGetDirImage, with a separator under each group) or a filled band with an optional arrow,
 * plus a language flag in both cases. The caller supplies the whole background through a delegate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.VF;

using Vok.GUI.Win;

namespace Vok.GUI.Win.VF
{

    /// <summary>
    /// cTocFilesWin zeichnet die Lektionstabelle, gesehen als Verzeichnis-Struktur
    /// </summary>
    internal class cTocFilesWin : cTocWin {

        #region "constants"

        const int miFDI_FOLDER_GAP_Y = 1;

        #endregion

        #region "constructor"

        /// <summary>
        /// Passes cToc.nType.Dir to the base and no entry-icon handler. The heights are static, so
        /// each instance updates values shared by all instances. Math.Max lets them only grow, so
        /// repeated construction is harmless. For example, a file height of 25 with open and closed
        /// images 28 and 24 pixels high becomes 28.
        /// </summary>
        internal cTocFilesWin(cTocUI.nClient veClient, PictureBox vpic, VScrollBar vsb,
                gM.GetToolTip vdelGetToolTip, gM.SetToolTip vdelSetToolTip,
                DrawFileTocBackgroundImage vdelDrawFileTocBackgroundImage)
                : base (cToc.nType.Dir, veClient, true, vpic, vsb,
                vdelGetToolTip, vdelSetToolTip, null) {
            mdelDrawFileTocBackgroundImage = vdelDrawFileTocBackgroundImage;

            // Both images of a pair must exist before their heights are read, or Height would be
            // taken from a null reference.
            if (mimgDirFileOpen != null && mimgDirFileClosed != null) {
                miFDI_FILE_HEIGHT = Math.Max(miFDI_FILE_HEIGHT,
                    Math.Max(mimgDirFileOpen.Height, mimgDirFileClosed.Height));
            }
            if (mimgDirFolderOpen != null && mimgDirFolderClosed != null) {
                miFDI_FOLDER_HEIGHT = Math.Max(miFDI_FOLDER_HEIGHT,
                    Math.Max(mimgDirFolderOpen.Height, mimgDirFolderClosed.Height));
            }

        }

        #endregion

        #region "Dispose"

        /// <summary>
        /// Declared with new rather than override, so a call through a cTocWin reference runs the
        /// base Dispose instead. This version only drops the background delegate and does not call
        /// the base.
        /// </summary>
        internal new void Dispose() {

            mdelDrawFileTocBackgroundImage = null;
        }

        #endregion

        #region "file images"

        /// <summary>
        /// The images are loaded once per type into statics and are shared by every instance.
        /// </summary>
        static Image mimgDirDownload = Properties.Resources.V4_DirDownload;
        static Image mimgDirFileClosed = Properties.Resources.V4_DirFileClosed;
        static Image mimgDirFileClosedTut = Properties.Resources.V4_DirFileClosedTut;
        static Image mimgDirFileNew = Properties.Resources.V4_DirFileNew;
        static Image mimgDirFileOpen = Properties.Resources.V4_DirFileOpen;
        static Image mimgDirFileOpenTut = Properties.Resources.V4_DirFileOpenTut;
        static Image mimgDirFolderClosed = Properties.Resources.V4_DirFolderClosed;
        static Image mimgDirFolderClosedTut = Properties.Resources.V4_DirFolderClosedTut;
        static Image mimgDirFolderNew = Properties.Resources.V4_DirFolderNew;
        static Image mimgDirFolderOpen = Properties.Resources.V4_DirFolderOpen;
        static Image mimgDirFolderOpenTut = Properties.Resources.V4_DirFolderOpenTut;
        static Image mimgDirSep = Properties.Resources.V4_DirSep;
        static int miFDI_FILE_HEIGHT = 25;
        static int miFDI_FOLDER_HEIGHT = 30;

        static Image mimgLocationCommon = Properties.Resources.V4_DirLocationCommon;
        static Image mimgLocationCommonWeb = Properties.Resources.V4_DirLocationCommonWeb;
        static Image mimgLocationInstalled = Properties.Resources.V4_DirLocationInstalled;
        static Image mimgLocationInstalledWeb = Properties.Resources.V4_DirLocationInstalledWeb;
        static Image mimgLocationPersonal = Properties.Resources.V4_DirLocationPersonal;
        static Image mimgLocationPersonalWeb = Properties.Resources.V4_DirLocationPersonalWeb;

        static Image mimgDirArrowNormal = Properties.Resources.V7_Dir_Arrow_N;
        static Image mimgDirArrowSelected = Properties.Resources.V7_Dir_Arrow_I;
        static Image mimgDirArrowMouseOver = Properties.Resources.V7_Dir_Arrow_H;

        /// <summary>
        /// Picks the large directory image for a row in a fixed priority order. For folders that
        /// order is new-folder button, download button, open and blinking, open, blinking, closed.
        /// Files use the same order, starting with the new-file check. The casts throw if the
        /// item's type does not match eCurFunction. Any other function gets null, and the caller
        /// then draws no image.
        /// </summary>
        private static Image ShowGetDirImage(cTocStyle.nFunction eCurFunction, cDirItem vFileTocItem, bool vbOpen) {

            switch (eCurFunction) {
                case cTocStyle.nFunction.Folder:
                    cDirFolder Folder = (cDirFolder)vFileTocItem;
                    if (Folder.IsNewFolderButton) {
                        return mimgDirFolderNew;
                    } else if (Folder.IsDownloadButton) {
                        return mimgDirDownload;
                    } else if (vbOpen && Folder.Blink) {
                        return mimgDirFolderOpenTut;
                    } else if (vbOpen) {
                        return mimgDirFolderOpen;
                    } else if (Folder.Blink) {
                        return mimgDirFolderClosedTut;
                    } else {
                        return mimgDirFolderClosed;
                    }

                case cTocStyle.nFunction.File:
                    cDirFile File = (cDirFile)vFileTocItem;
                    if (File.IsFileNew) {
                        return mimgDirFileNew;
                    } else if (vbOpen && File.Blink) {
                        return mimgDirFileOpenTut;
                    } else if (vbOpen) {
                        return mimgDirFileOpen;
                    } else if (File.Blink) {
                        return mimgDirFileClosedTut;
                    } else {
                        return mimgDirFileClosed;
                    }

                default:
                    gM.UnexpectedCase("");
                    return null;
            }

        }

        #endregion

        #region "location image"
        /// <summary>
        /// Level 0 rows are treated as folders and get the smaller V3 images with height cOS.Pix(1)
        /// and x 0. Deeper rows are files. If location images are shown, the icon comes from the
        /// file's location and wiki flag, at x cOS.Pix(6). Otherwise Voc files get V3 images with
        /// height cOS.Pix(1), and any other type gets text collection images at x cOS.Pix(2) with
        /// height 0.
        /// </summary>
        internal override cIconAndPosition GetIconAndPosition(cTocItem vItem, bool vbOpen) {

            cDirItem DirTocItem = vItem.mDirTocItem;
            Image imgIcon = null;
            int iImageX_px = 0;
            int iHeight_px = 0;
            if (vItem.mjLevel == 0) {
                // The cast throws if a level 0 item is not a cDirFolder.
                cDirFolder Folder = (cDirFolder)DirTocItem;
                iHeight_px = cOS.Pix(1);
                if (Folder.IsNewFolderButton) {
                    imgIcon = Properties.Resources.V3_DirFolderNew;
                } else if (Folder.IsDownloadButton) {
                    imgIcon = Properties.Resources.V3_DirDownload;
                } else if (vbOpen) {
                    if (Folder.Blink) {
                        imgIcon = Properties.Resources.V3_DirFolderTutOpen;
                    } else {
                        imgIcon = Properties.Resources.V3_DirFolderOpen;
                    }
                } else {
                    if (Folder.Blink) {
                        imgIcon = Properties.Resources.V3_DirFolderTutClosed;
                    } else {
                        imgIcon = Properties.Resources.V3_DirFolderClosed;
                    }
                }
            } else {
                if (mTocStyles.LocationImagesVisible) {
                    cDirFile File = (cDirFile)DirTocItem;
                    iImageX_px = cOS.Pix(6);
                    switch (File.Location) {
                        case cFile.nLocation.Installed:
                            if (File.IsWikiFile) {
                                imgIcon = mimgLocationInstalledWeb;
                            } else {
                                imgIcon = mimgLocationInstalled;
                            }
                            break;

                        case cFile.nLocation.Common:
                            if (File.IsWikiFile) {
                                imgIcon = mimgLocationCommonWeb;
                            } else {
                                imgIcon = mimgLocationCommon;
                            }
                            break;

                        case cFile.nLocation.Personal:
                            if (File.IsWikiFile) {
                                imgIcon = mimgLocationPersonalWeb;
                            } else {
                                imgIcon = mimgLocationPersonal;
                            }
                            break;

                        default:
                            gM.UnexpectedCase("");
                            imgIcon = null;
                            break;
                    }
                } else {
                    cDirFile File = (cDirFile)DirTocItem;
                    switch (File.Type) {
                        case cDirFile.nType.Voc:
                            iHeight_px = cOS.Pix(1);
                            if (File.IsFileNew) {
                                imgIcon = Properties.Resources.V3_DirVFNew;
                            } else if (vbOpen) {
                                if (File.Blink) {
                                    imgIcon = Properties.Resources.V3_DirVFTutOpen;
                                } else {
                                    imgIcon = Properties.Resources.V3_DirVFOpen;
                                }
                            } else {
                                if (File.Blink) {
                                    imgIcon = Properties.Resources.V3_DirVFTutClosed;
                                } else {
                                    imgIcon = Properties.Resources.V3_DirVFClosed;
                                }
                            }
                            break;

                        // Every type other than Voc falls here, and the blink state is not used
                        // for these.
                        default: // .Text
                            iImageX_px = cOS.Pix(2);
                            if (File.IsFileNew) {
                                imgIcon = Properties.Resources.V3_DirTextCollNew;
                            } else if (vbOpen) {
                                imgIcon = Properties.Resources.V3_DirTextCollOpen;
                            } else {
                                imgIcon = Properties.Resources.V3_DirTextCollClosed;
                            }
                            break;
                    }
                }
            }

            return new cTocWin.cIconAndPosition(imgIcon, iImageX_px, iHeight_px);

        }
        /// <summary>
        /// Rows in this directory view have no entries, so the call is handed to gM.UnexpectedCase
        /// and yields null.
        /// </summary>
        internal override cIconAndPosition GetEntryIconAndPosition(cTocItem vItem, int vjEntry, cFilterSort vFilterSort) {
            gM.UnexpectedCase("");
            return null;
        }

        #endregion

        #region "RefreshVscToc"

        /// <summary>
        /// Sets the scroll bar range and page size, then either resets the view when everything
        /// fits or moves the scroll value so vItem comes into view. The value is finally clamped to
        /// the valid range, and the picture box is redrawn in both cases.
        /// </summary>
        protected override void RefreshVscDirToc(cTocItem vItem = null) {

            int viScrollMin = 0;
            int viTotalHeight_px = miTotalHeight_px;
            // The usable page excludes one folder height plus gV.HalfFloor of the file height, and
            // is never less than cOS.Pix(8), so a very small client area still gives a positive
            // page.
            int viPageHeight_px = Math.Max(mpic.ClientRectangle.Height - (miFDI_FOLDER_HEIGHT + gV.HalfFloor(miFDI_FILE_HEIGHT)), cOS.Pix(8));
            // When the total height fits in the page, the bar is hidden and the value is reset to
            // the minimum, so no stale offset stays when content shrinks.
            bool bScrollBarVisible = viTotalHeight_px > viPageHeight_px;

            mvsc.Minimum = viScrollMin;
            mvsc.Maximum = viTotalHeight_px;
            mvsc.LargeChange = viPageHeight_px;
            // One step is a folder height plus one, matching the one-pixel gap that CalcItemHeight
            // adds above later folders.
            mvsc.SmallChange = miFDI_FOLDER_HEIGHT + 1;
            mvsc.Visible = bScrollBarVisible;

            if (!bScrollBarVisible) {
                mvsc.Value = viScrollMin;
                mpic.Invalidate();
                return;
            }

            int viNewScroll = 0;
            if (vItem != null) {

                // viNewScroll3 is the value that puts the item's top at the top of the page.
                // viNewScroll2 is the value that puts the item's folder-height bottom at the
                // bottom of the page.
                int viNewScroll2 = vItem.miTotalItemY + miFDI_FOLDER_HEIGHT - viPageHeight_px;
                int viNewScroll3 = vItem.miTotalItemY;

                // latest position to scroll to the position of current item
                if (vItem.mbOpen) {
                    // IndexOf may give -1; the loop guard then skips the scan.
                    int jFutureItem = IndexOf(vItem);
                    // For an open folder, walks its following file rows up to the next folder.
                    // Each step raises viNewScroll2 so the last file seen ends at the page bottom.
                    // The walk stops once that would push the folder itself above the top.
                    while (jFutureItem >= 0 && jFutureItem + 1 < mItems.Count) {
                        jFutureItem++;
                        if (mItems[jFutureItem].mDirTocItem is cDirFolder) {
                            break;
                        } else {
                            // new minimum to avoid that scroll bar shows beyond the current list view
                            viNewScroll2 = mItems[jFutureItem].miTotalItemY + miFDI_FILE_HEIGHT - viPageHeight_px;
                            if (viNewScroll2 >= viNewScroll3) {
                                break;
                            }
                        }
                    }
                }
                // Keeps the lower bound no larger than the item's own top, so the two bounds form
                // an ordered pair.
                viNewScroll2 = Math.Min(viNewScroll2, viNewScroll3);

                // scroll to current item but restricted by rules above
                viNewScroll = gV.MinMaxInt(mvsc.Value, viNewScroll2, viNewScroll3);
            } else {
                viNewScroll = mvsc.Value;
            }

            // Largest allowed value is total minus page plus one. For example, total 1000 and page
            // 358 cap the value at 643, so a request of 700 becomes 643, and a negative request
            // becomes 0.
            mvsc.Value = Math.Max(viScrollMin, Math.Min(viNewScroll, viTotalHeight_px - viScrollMin - viPageHeight_px + 1));
            mpic.Invalidate();

        }

        #endregion

        #region "CalcItemHeight"

        /// <summary>
        /// Returns a row's height and, for folders after the first, moves its stored top down by
        /// the gap. Heights are scaled by mfDpiFacY and rounded by Convert.ToInt32 to the nearest
        /// value, with ties going to even.
        /// </summary>
        protected override int CalcItemHeight(cTocItem xIItem, bool vbIsFirstFolder) {

            if (!mTocStyles.DirTocImagesVisible) {
                return base.CalcItemHeight(xIItem, vbIsFirstFolder);
            }

            // Any row below level 0 is a file row.
            if (xIItem.mjLevel > 0) {
                return Convert.ToInt32(miFDI_FILE_HEIGHT * mfDpiFacY);
            }

            // The first folder has no gap above it.
            if (vbIsFirstFolder) {
                return Convert.ToInt32(miFDI_FOLDER_HEIGHT * mfDpiFacY);
            }

            // Gap
            int iGap = Convert.ToInt32(1.0f * mfDpiFacY);

            // With mfDpiFacY 1.5, the gap is Convert.ToInt32(1.5) = 2 and the folder part is 45,
            // so 47 is returned and the stored top moves down by 2.
            xIItem.miTotalItemY = xIItem.miTotalItemY + Convert.ToInt32(1.0f * mfDpiFacY); // have to add heights for ScrollBar autopositioning
            return iGap + Convert.ToInt32(miFDI_FOLDER_HEIGHT * mfDpiFacY);

        }

        #endregion

        #region "RefreshStyle"

        /// <summary>
        /// With directory images, the heights of levels 0 and 1 come from the folder and file
        /// heights scaled by the style's factor. mLevels must then hold at least two entries, and
        /// the base method is not run. Without images the base sets fonts and heights.
        /// </summary>
        protected override void RefreshStyleFontsAndHeights(cTocShowStyle vStyle) {

            // get DirTocImageHeights
            if (vStyle.mbDirTocImages) {
                mTocStyles.mLevels[0].miHeight = Convert.ToInt32(miFDI_FOLDER_HEIGHT * vStyle.mfDpiFacY);
                mTocStyles.mLevels[1].miHeight = Convert.ToInt32(miFDI_FILE_HEIGHT * vStyle.mfDpiFacY);
            } else {
                base.RefreshStyleFontsAndHeights(vStyle);
            }

        }


        #endregion

        #region "CalcXRange, DrawHeader, DrawBackColor.Levels"

        /// <summary>
        /// Gives the whole client width to the directory column. Both column edges sit at the right
        /// border, so the column area is zero wide. The previous directory width and the style are
        /// not used.
        /// </summary>
        protected override cXRange CalcXRange(int viClientWidth_px, int viPreviousDirWidth_px, cTocShowStyle vStyle) {

            cXRange XRange = new cXRange();
            XRange.miColsLeft_Px = viClientWidth_px;
            XRange.miDirLeft_Px = 0;
            XRange.miDirWidth_Px = viClientWidth_px;
            XRange.miColsRight_Px = viClientWidth_px;
            return XRange;

        }

        /// <summary>
        /// Lets the owner paint the entire list background with the current styles.
        /// </summary>
        public delegate void DrawFileTocBackgroundImage(Graphics g, cTocStyles vTocStyles);

        DrawFileTocBackgroundImage mdelDrawFileTocBackgroundImage;

        /// <summary>
        /// Draws nothing when no delegate was given or after Dispose cleared it.
        /// </summary>
        protected override void DrawBackground(Graphics g) {

            if (mdelDrawFileTocBackgroundImage != null) {
                mdelDrawFileTocBackgroundImage(g, mTocStyles);
            }

        }

        /// <summary>
        /// Draws only the caller's background. No header row is painted.
        /// </summary>
        protected override bool DrawHeader(Graphics g, cTocShowStyle xStyle) {

            this.DrawBackground(g);
            return false;

        }

        #endregion

        #region "DrawItemBackground"


        /// <summary>
        /// Picks the background and text colours from the selection state, then paints the row.
        /// Open rows count as fully selected, hovered rows as partly selected, and all others as
        /// unselected. In image mode the row is an icon plus flag and the method returns early,
        /// with no fill. Otherwise the band is filled and, with the V7 skin, an arrow and flag are
        /// drawn at the right. riFlagWidth reports how much right-hand space the arrow and flag
        /// use, or 0.
        /// </summary>
        protected override void DrawItemBackground(Graphics g, cTocShowStyle vStyle, cTocStyle vITocStyle, cTocStyle vCurTocStyle, int vjItem, cTocItem vItem
                , int vjEntry, cTocStyle.nFunction veFunction, bool vbIsMouseOverItem, int viRectT, int viRectB, int viInset_px
                , out Color roBackgroundColor, out Color roTextColor, out int riFlagWidth) {

            // Color
            cTocItem.nSelectionType eSelectionType;
            if (vItem.mbOpen) {
                eSelectionType = cTocItem.nSelectionType.All;
            } else if (vbIsMouseOverItem) {
                eSelectionType = cTocItem.nSelectionType.Part;
            } else {
                eSelectionType = cTocItem.nSelectionType.None;
            }

            roBackgroundColor = vITocStyle.BackgroundColor(eSelectionType, veFunction, false, false);

            if (vItem.mjLevel == 0 && mTocStyles.DirTocImagesVisible) {
                // For top-level folders drawn with images, the text colour uses the All colours
                // on mouse-over and the Part colours otherwise. This differs from the
                // background choice above.
                eSelectionType = vbIsMouseOverItem ? cTocItem.nSelectionType.All : cTocItem.nSelectionType.Part;
            }

            roTextColor = vITocStyle.TextColor(eSelectionType, veFunction, false);

            // draw
            riFlagWidth = 0;

            if (vStyle.mbDirTocImages) {

                Image imgIcon = ShowGetDirImage(veFunction, vItem.mDirTocItem, vItem.mbOpen);
                if (imgIcon != null) {

                    float fDpiFacX = vStyle.mfDpiFacX;
                    float fDpiFacY = vStyle.mfDpiFacY;

                    int iWidth = Convert.ToInt32(imgIcon.Width * fDpiFacX);
                    int iHeight = Convert.ToInt32(imgIcon.Height * fDpiFacY);
                    g.DrawImage(imgIcon, 0, viRectT, iWidth, iHeight);
                    // A separator goes under the last row and under any row followed by a level 0
                    // folder, which closes each folder's group.
                    if (vjItem == mItems.Count - 1 || mItems[vjItem + 1].mjLevel == 0) {
                        g.DrawImage(mimgDirSep, 0, viRectT + iHeight);
                    }

                    // The icon width is passed as the right edge, so the flag is drawn inside the
                    // right part of the icon.
                    riFlagWidth = DrawFlag(g, fDpiFacX, fDpiFacY, viRectT, vItem.mDirTocItem, iWidth, iHeight);
                    return;
                }

            } else {


                // A new SolidBrush is created for each row.
                g.FillRectangle(new SolidBrush(roBackgroundColor), 0, viRectT, mXRange.miDirWidth_Px, viRectB - viRectT);

                // V7: arrow on the right, flag left of it
                if (gM.Skin.V7) {
                    Image img = null;
                    if (vItem.mbOpen) {
                        img = mimgDirArrowSelected;
                    } else if (vbIsMouseOverItem) {
                        img = mimgDirArrowMouseOver;
                    } else {
                        img = mimgDirArrowNormal;
                    }

                    // arrow
                    float fDpiFacX = vStyle.mfDpiFacX;
                    float fDpiFacY = vStyle.mfDpiFacY;
                    int iInset_px = cOS.Pix(8);
                    int iWidth = Convert.ToInt32(img.Width * fDpiFacX);
                    int iHeight = Convert.ToInt32(img.Height * fDpiFacY);

                    // The arrow is placed cOS.Pix(8) in from the right edge and centred vertically
                    // in the row band.
                    g.DrawImage(img, mXRange.miDirWidth_Px - iWidth - iInset_px, viRectT + (viRectB - viRectT - iHeight) / 2, iWidth, iHeight);

                    // flag
                    riFlagWidth = iInset_px + iWidth + cOS.Pix(3);
                    // The right edge passed stops at the arrow's left side, so the flag ends left
                    // of the arrow.
                    int iFlagWidth = DrawFlag(g, fDpiFacX, fDpiFacY, viRectT, vItem.mDirTocItem, mXRange.miDirWidth_Px - iWidth, viRectB - viRectT);
                    if (iFlagWidth > 0) {
                        // If cOS.Pix returns its argument unchanged, a 16-pixel arrow gives 8+16+3
                        // = 27. A flag reporting 23 then raises this to 27+23+8 = 58.
                        riFlagWidth = riFlagWidth + iFlagWidth + cOS.Pix(8);
                    }

                }

            }

        }

        /// <summary>
        /// Draws the flag for the item's language, if one exists, left of viItemWidth_px and
        /// centred in the given height. It returns the drawn width plus cOS.Pix(3) spacing. Without
        /// a language, flag entry or flag image it draws nothing and returns 0, so callers reserve
        /// no space.
        /// </summary>
        private static int DrawFlag(Graphics g, float vfDpiFacX, float vfDpiFacY, int viRectT, cDirItem vFileTocItem, int viItemWidth_px, int viItemHeight_px) {

            // assets
            cIsoLang TheLanguage = vFileTocItem.IsoLang;

            if (TheLanguage == null) {
                return 0;
            }

            cTocFlag flaFlag = cToc.mFlags.Flag(TheLanguage);

            if (flaFlag == null) {
                return 0;
            }

            if (flaFlag.mimgImage == null) {
                return 0;
            }

            Image img = flaFlag.mimgImage;

            // position

            int iDirectionWidth_px = (vFileTocItem is cDirFolder) ? cOS.Pix(8) : cOS.Pix(20);

            int iWidth = Convert.ToInt32(img.Width * vfDpiFacX);
            int iHeight = Convert.ToInt32(img.Height * vfDpiFacY);
            g.DrawImage(img, viItemWidth_px - iDirectionWidth_px - iWidth
                , viRectT + gV.HalfFloor(viItemHeight_px - iHeight)
            );

            return iWidth + cOS.Pix(3);

        }

        #endregion

        #region DirDescription

        /// <summary>
        /// Returns the position of the first '@' in the text, or -1 when there is none. The ordinal
        /// comparison makes the result independent of the current culture.
        /// </summary>
        protected override int FindSuffix(string vsText) {

            return vsText.IndexOf("@", StringComparison.Ordinal);
        }
        #endregion


    }
}
