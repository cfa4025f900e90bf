/*
 * Draws a scrollable table of contents into a PictureBox, either as a folder tree (Dir) or as
 * chapters whose open items list vocabulary entries, and handles hover, clicks and scrolling on
 * it. CalcDirPos stores each item's cumulative pixel top and the total height, and Show2 and
 * RefreshVscToc both read those values, so positions must be recalculated after items open, close
 * or change. Show2 turns the scroll bar value into a first visible row, then calls ShowTreatItem
 * once per heading or entry row until the rows pass the bottom of the picture. Each row call draws
 * its text, icon and statistics and records hit rectangles in mIcons and tooltip areas in
 * mToolTips. The mouse handlers use only those records from the last paint, and derived classes
 * supply icons, backgrounds, header, empty message and column layout.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.GUI.Win.VF {
  /// <summary>
  /// Base for the Windows Forms drawing of a toc; derived classes fill in the abstract drawing and
  /// layout hooks.
  /// </summary>
  abstract class cTocWin : Vok.Core.VF.cTocUI {
    #region Variables
    /// <summary>
    /// Horizontal pixel layout, recomputed by CalcXRange on every paint; WidthChanged sets
    /// miDirWidth_Px to -1.
    /// </summary>
    protected class cXRange {
      internal int miColsLeft_Px;
      internal int miDirLeft_Px;
      internal int miDirWidth_Px;
      internal int miColsRight_Px;

    }

    /// <summary>
    /// Icon for a row, plus offsets: miExtraIconGap_px is subtracted from the gap left for the
    /// icon, and miIconLower_px shifts the icon down from its centred position.
    /// </summary>
    internal class cIconAndPosition {
      internal Image mimgIcon;
      internal int miExtraIconGap_px;
      internal int miIconLower_px;
      internal cIconAndPosition(Image vimgIcon, int viExtraIconGap_px, int viIconLower_px) {
        mimgIcon = vimgIcon;
        miExtraIconGap_px = viExtraIconGap_px;
        miIconLower_px = viIconLower_px;
      }
    }

    protected cXRange mXRange = new cXRange();
    /// <summary>
    /// The scroll bar value counts rows (one per heading plus one per entry of an open item), not
    /// pixels.
    /// </summary>
    protected PictureBox mpic; protected VScrollBar mvsc;
    /// <summary>
    /// Ratio of the device DPI to 96; set only by the Dir variant of Show.
    /// </summary>
    protected float mfDpiFacX = 1, mfDpiFacY = 1;
    /// <summary>
    /// Sum of the heights of all visible items, written by CalcDirPos and reset by Clear.
    /// </summary>
    protected int miTotalHeight_px = 0;
    protected cTextRenderer mTextRenderer = new cTextRenderer(1, 1);
    /// <summary>
    /// While false, Show2 only paints the background and the mouse handlers ignore input.
    /// </summary>
    private bool mbTocVisible = false;
    protected cTocItem mMouseOverTocItem = null;
    /// <summary>
    /// Entry index of the hovered row; -1 means the item heading itself.
    /// </summary>
    protected int mjMouseOverEntry;
    /// <summary>
    /// mbShowTocBusy makes a nested Show2 call return without drawing; mbAllowMouseMoveMultiSelect
    /// lets a drag with the left button select rows through MouseDown2.
    /// </summary>
    private bool mbShowTocBusy = false, mbAllowMouseMoveMultiSelect = false;
    #endregion Variables

    #region Abstract Methods
    /// <summary>
    /// Tells Show2 whether the next row is the next entry of the same item or the next item.
    /// </summary>
    enum nShowTreatItemResult { NextVEntry, NextTocItem }
    internal abstract cIconAndPosition GetIconAndPosition(cTocItem vItem, bool vbOpen);
    internal abstract cIconAndPosition GetEntryIconAndPosition(cTocItem vItem, int vjEntry, cFilterSort vFilterSort);
    protected abstract void DrawBackground(Graphics g);
    protected abstract bool DrawHeader(Graphics g, cTocShowStyle xStyle);
    /// <summary>
    /// Besides drawing, returns the background and text colours and the flag width that the text
    /// layout of the row uses.
    /// </summary>
    protected abstract void DrawItemBackground(Graphics g, cTocShowStyle vStyle, cTocStyle vITocStyle, cTocStyle xCurTocStyle, int vjItem, cTocItem vItem, int vjEntry, cTocStyle.nFunction veFunction, bool vbIsMouseOverItem, int viRectT, int viRectB, int viInset_px, out Color roBackgroundColor, out Color roTextColor, out int riFlagWidth);

    protected abstract cXRange CalcXRange(int viClientWidth_px, int viPreviousDirWidth_px, cTocShowStyle vStyle);
    #endregion

    #region Properties
    /// <summary>
    /// Invalidates only when becoming visible; hiding leaves the picture as it is until the next
    /// paint, which then draws only the background.
    /// </summary>
    public override bool Visible { set { mbTocVisible = value; if (mbTocVisible) { mpic.Invalidate(); } } }
    protected override bool IsCalculating { get { return mbShowTocBusy; } set { mbShowTocBusy = value; } }
    protected override bool AllowMouseMoveMultiSelect { set { mbAllowMouseMoveMultiSelect = value; } }
    #endregion Properties

    /// <summary>
    /// Drops the control references and disposes the renderer, so the object cannot draw
    /// afterwards.
    /// </summary>
    protected override void Dispose_UNUSED() {
      base.Dispose_UNUSED();
      mbTocVisible = false;
      mpic = null; mvsc = null;
      mTextRenderer.Dispose();
    }
    /// <summary>
    /// Subscribes to the picture box's move, leave and up events; vpic must not be null.
    /// </summary>
    protected internal cTocWin(cToc.nType veType, cTocUI.nClient veClient, bool vbAllowSelect
      , PictureBox vpic, VScrollBar vvsc
      , gM.GetToolTip vdelGetToolTip, gM.SetToolTip vdelSetToolTip, cBoxedBoolean vChangingVsc = null
    )
      : base(veType, veClient, vbAllowSelect, vdelGetToolTip, vdelSetToolTip, vChangingVsc) {
      mpic = vpic; mvsc = vvsc;
      mpic.MouseMove += new MouseEventHandler(mpic_MouseMove);
      mpic.MouseLeave += new EventHandler(mpic_MouseLeave);
      mpic.MouseUp += new MouseEventHandler(mpic_MouseUp);
    }

    #region Chapter toc events

    #region Private chapter toc events

    private void mpic_MouseLeave(object sender, EventArgs e) { MouseLeave(); }

    private void mpic_MouseMove(object sender, MouseEventArgs e) {
      MouseMove(e.X, e.Y, e.Button == MouseButtons.Left);
    }

    /// <summary>
    /// Releasing a mouse button re-enables selecting by dragging.
    /// </summary>
    private void mpic_MouseUp(object sender, MouseEventArgs e) { AllowMouseMoveMultiSelect = true; }

    #endregion Private chapter toc events

    #region Protected chapter toc events

    /// <summary>
    /// Also clears hover state and total height, so a later RefreshVscToc starts from an empty
    /// height.
    /// </summary>
    public override void Clear() {
      base.Clear();
      ClearMouseOverTocItem();
      miTotalHeight_px = 0;
    }
    #endregion Protected chapter toc events
    #endregion Chapter toc events

    #region Vocabulary toc events
    #region Protected vocabulary toc events

    /// <summary>
    /// Dir variant: refreshes which items are open for the folder and action, then recalculates
    /// pixel positions before drawing, because Show2 reads miTotalItemY.
    /// </summary>
    protected override void Show(Graphics g, string vsFolder, cAct vAct) {
      gM.AssertTrue(meType == cToc.nType.Dir);
      if (!gM.AssertTrue(IsMade && IsInitialized)) return;
      mfDpiFacX = g.DpiX / 96F; mfDpiFacY = g.DpiY / 96F;
      RefreshItemOpen(vsFolder, vAct);
      CalcDirPos();
      Show2(g);
    }
    /// <summary>
    /// Chapters variant: draws with the positions from the last CalcDirPos call.
    /// </summary>
    protected override void Show(Graphics g, cVF vVF, cHashItems<cTrainResult> vTrainResults, cVocIDItems<cFilterSort> vFilterSorts) {
      gM.AssertTrue(meType == cToc.nType.Chapters);
      Show2(g, vVF, vTrainResults, vFilterSorts);
    }
    private void Show2(Graphics g, cVF vVF = null, cHashItems<cTrainResult> vTrainResults = null, cVocIDItems<cFilterSort> vFilterSorts = null) {
      if (!IsInitialized) return;
      if (!gM.AssertTrue(IsMade)) return;
      mToolTips.Clear();

      // Clears the busy flag here too, so a hidden toc never stays marked busy.
      if (!mbTocVisible) { DrawBackground(g); mbShowTocBusy = false; return; }

      if (mbShowTocBusy) { System.Diagnostics.Debug.WriteLine("cTocUI.Show(" + meType.ToString() + ") is busy"); return; }
      mbShowTocBusy = true;

      if (mItems.Count == 0) {
        DrawBackground(g);
        DrawEmptyMessage(g, vVF);
        mbShowTocBusy = false;
        return;
      }

      cTocShowStyle xStyle = new cTocShowStyle(mSession.mUI, g, mTocStyles
        , meClient == nClient.Frame
        , meType
        , mtCreationDate);
      RefreshStyleFontsAndHeights(xStyle);
      mXRange = CalcXRange(mpic.ClientRectangle.Width, -1, xStyle);

      bool bDrawHeader = DrawHeader(g, xStyle);

      //  Vertical position:
      int jFirstVisTocItem = 0, iCurTop = 0;
      // Finds the first visible item for the scroll value: for Chapters each visible item adds one
      // row, plus its entry count if open, until the count reaches the value. Example: A open with
      // 3 entries, value 2: after A iCurTop is 4, so A stays first. For Dir, iCurTop takes the
      // item's pixel offset miTotalItemY instead.
      for (int j = 0; j < mItems.Count && iCurTop < mvsc.Value; j++) {
        cTocItem xParentItem = mItems[j];
        if (xParentItem.mbVisible) {
          if (meType == nType.Dir) iCurTop = xParentItem.miTotalItemY;
          else {
            iCurTop++;
            if (xParentItem.mbOpen) iCurTop += xParentItem.EntryCount;
          }
          jFirstVisTocItem = j;
        }
      }
      //store the first visible item:

      cTocItem xPreviousDir = mItems[jFirstVisTocItem];
      // Entry index of the top row, or -1 when the top row is the heading. Example continued: 3 -
      // 1 - (4 - 2) = 0, so entry 0 is on top; with value 1 it gives -1, the heading.
      int xPreviousVEntry = (!xPreviousDir.mbOpen || !xPreviousDir.HasEntries)
        ? -1
        : xPreviousDir.mEntries.Count - 1 - (iCurTop - mvsc.Value)
      ;

      // Pixel offset of the top row; subtracting the header height shifts all rows down by the
      // header, since rows are drawn at their offset minus this value.
      int iCurY = xPreviousDir.miTotalItemY;
      if (bDrawHeader) iCurY -= mTocStyles.mHeader.miHeight;
      if (xPreviousVEntry >= 0) {
        cTocStyle xCurTocStyle = mTocStyles.Style(xPreviousDir);
        iCurY += xCurTocStyle.miHeight + xPreviousVEntry * mTocStyles.mEntry.miHeight;
      }

      // No row is started once its proposed top exceeds this.
      int iMaxY = iCurY + mpic.ClientRectangle.Height;

      // Each toc item
      mIcons.Clear();
      bool bIsFirstVisEntry = true;
      int iCurYProposed = 0;
      // Boxed so ShowTreatItem can report back: iRestT ends as one past the bottom of the last
      // drawn row, and iLChange as the number of rows drawn.
      cBoxedInteger iRestT = new cBoxedInteger(0);
      cBoxedInteger iLChange = new cBoxedInteger(0);
      cTocItem xCurItem = mItems[jFirstVisTocItem];
      // Draws one row per pass until the items run out or the next row would start below the
      // picture.
      do {
        switch (ShowTreatItem(g, vVF, vTrainResults, vFilterSorts, xStyle
            , jFirstVisTocItem, xCurItem, xPreviousVEntry
            , bIsFirstVisEntry
            , StatColCount
            , iCurY
            , iMaxY
            , iRestT, iLChange
          )) {
          case nShowTreatItemResult.NextVEntry: //toc item has entries
            xPreviousVEntry++;
            // Top of the next entry: item top, plus heading height, plus entry index times entry
            // height.
            iCurYProposed = xCurItem.miTotalItemY + mTocStyles.Style(xCurItem).miHeight + xPreviousVEntry * mTocStyles.mEntry.miHeight;
            break;
          case nShowTreatItemResult.NextTocItem:
            xPreviousVEntry = -1;
            jFirstVisTocItem++;
            if (jFirstVisTocItem < mItems.Count) {
              xCurItem = mItems[jFirstVisTocItem];
              iCurYProposed = xCurItem.miTotalItemY;
            }
            break;
          default: gM.UnexpectedCase(""); break;
        }
        // Only the first call gets the first-row flag, which lets ShowTreatItem put a top-level
        // folder on the top row.
        bIsFirstVisEntry = false;
      } while (jFirstVisTocItem < mItems.Count && iCurYProposed <= iMaxY);

      //in the client/device version: delete rest of picture:
      if (meType == nType.Chapters) {
        g.FillRectangle(new SolidBrush(mTocStyles.moBackground)
          , 0, iRestT.miValue
          , mpic.ClientRectangle.Width - 0
          , mpic.ClientRectangle.Height - iRestT.miValue
        );
        // The scroll bar's large change becomes the rows drawn minus one; mChangingVsc is true
        // only while this change is made.
        if (iLChange.miValue > 1) {
          if (mChangingVsc != null) mChangingVsc.mbValue = true;
          gF.ScrollBarLarge(mvsc, iLChange.miValue - 1);
          if (mChangingVsc != null) mChangingVsc.mbValue = false;
        }
      }

      mbShowTocBusy = false;
    }

    /// <summary>
    /// Draws one row, the item heading when vjEntry is -1, otherwise that entry, and returns
    /// NextVEntry only while the item is open and has a further entry.
    /// </summary>
    private nShowTreatItemResult ShowTreatItem(Graphics g, cVF vVF, cHashItems<cTrainResult> vTrainResults, cVocIDItems<cFilterSort> vFilterSorts
      , cTocShowStyle vBaseStyle
      , int vjItem, cTocItem vItem, int vjEntry
      , bool vbFirstVisEntry
      , int viColCount
      , int viMinTop_px, int viMaxTop_px
      , cBoxedInteger vRestT
      , cBoxedInteger vLChange
    ) {

      cWinOptFilterOpt xOpt = mSession.mWinOpt.mFilterOpt;

      int jTocItem = vjItem;
      int iCurTop = vItem.miTotalItemY;
      cTocStyle.nFunction eFunction;
      bool bIsEntry;
      bool bIsMouseOverItem;
      int iLeftMargin_px;
      int viPaddingLeft_px;
      int viPaddingTop_px;

      // For Dir, a nested item on the first row is replaced by the nearest preceding level-0 item,
      // drawn at the first item's position because iCurTop was read before the swap; jTocItem
      // follows so the icon record points at the replacement.
      if (vbFirstVisEntry && meType == nType.Dir) {
        if (vItem.mjLevel > 0) {
          for (int j2 = vjItem - 1; j2 >= 0; j2--) {
            if (mItems[j2].mjLevel == 0) {
              vItem = mItems[j2];
              jTocItem = j2;
              vjEntry = -1;
              break;
            }
          }
        }
      }

      // A hidden item draws nothing; Show2 just moves on.
      if (!vItem.mbVisible) {
        return nShowTreatItemResult.NextTocItem;
      }

      eFunction = ItemFunction(vItem, vjEntry);

      bIsEntry = vjEntry >= 0;
      // Hover matches only when both the item and the entry index equal the stored ones.
      bIsMouseOverItem = (vItem == mMouseOverTocItem) && (vjEntry == mjMouseOverEntry);

      cTocStyle xFolderTocStyle = mTocStyles.Style(vItem);
      cTocStyle xEntryTocStyle = bIsEntry ? mTocStyles.mEntry : xFolderTocStyle;
      mTextRenderer.Font = xEntryTocStyle.mfntText;

      // Left margin is the style inset scaled by the style factor; entries also add the text
      // offset and the entry inset.
      iLeftMargin_px = System.Convert.ToInt32(xFolderTocStyle.miInset * vBaseStyle.mfInsetFac);
      viPaddingLeft_px = bIsEntry
        ? iLeftMargin_px + vBaseStyle.miTextOffset_px + mTocStyles.mEntry.miInset
        : iLeftMargin_px
      ;

      viPaddingTop_px = xFolderTocStyle.TopMarginAndPadding;
      // Top padding is DPI-scaled only in image mode.
      if (vBaseStyle.mbDirTocImages) viPaddingTop_px = System.Convert.ToInt32(viPaddingTop_px * vBaseStyle.mfDpiFacY);

      vLChange.miValue++;

      // miCurItemY is relative to the picture and is read later by MouseMove and
      // DrawOrInvalidateMouseOverItem; only headings record a text X.
      if (!bIsEntry) vItem.miTextX = mXRange.miDirLeft_Px + vBaseStyle.miTextOffset_px + iLeftMargin_px;
      vItem.miCurItemY = iCurTop - viMinTop_px;
      vItem.miCurTextY = vItem.miCurItemY + viPaddingTop_px;
      int itemTop = vItem.miCurItemY;
      if (bIsEntry) itemTop += xFolderTocStyle.EntryOffsetY(vjEntry);
      int itemBoundTop = itemTop + xEntryTocStyle.miMarginTop;
      int itemBoundBot = itemTop + xEntryTocStyle.miHeight - xEntryTocStyle.miMarginBottom;

      // Overwritten on every row, so after the loop it holds the bottom of the last one.
      vRestT.miValue = itemBoundBot + 1;

      Color xBackgroundColor, xTextColor;
      int xFlagWidth;

      DrawItemBackground(g, vBaseStyle
        , xFolderTocStyle, xEntryTocStyle
        , jTocItem, vItem, vjEntry, eFunction, bIsMouseOverItem
        , itemBoundTop, itemBoundBot
        , viPaddingLeft_px
        , out xBackgroundColor, out xTextColor, out xFlagWidth);

      //  Draw text:
      cTocItem.cEntry entry = bIsEntry ? vItem.mEntries[vjEntry] : null;
      int vocId = bIsEntry ? entry.miVocID : -1;
      cVoc voc = bIsEntry ? vVF.VocOfID(vocId) : null;
      int iCurY = 0;
      // Entries draw two language columns (1 and 2) and draw no text if the vocabulary is not
      // found; headings draw once.
      for (int iLan = 1; bIsEntry ? (voc != null && iLan < 3) : iLan == 1; iLan++) {
        int iLangMargin_px = 0;
        string sText = null;
        if (bIsEntry) {
          sText = voc.Caption(iLan);
          // The second language column starts half of the remaining width further right. Example:
          // dir width 300, padding 40: margin 130, so language 2 is drawn at left + 40 + 130.
          iLangMargin_px = gV.HalfFloor(mXRange.miDirWidth_Px - viPaddingLeft_px);

        } else {
          sText = vItem.msName;
          if (vBaseStyle.mbLocationImages) sText = cFile.LocationOfPrefix(sText).msFileBase;
          iLangMargin_px = vBaseStyle.miTextOffset_px;
          // In image mode the text moves right by cOS.Pix(5) for level-0 items and cOS.Pix(16) for
          // deeper ones.
          if (vBaseStyle.mbDirTocImages) iLangMargin_px += vItem.mjLevel == 0 ? cOS.Pix(5) : cOS.Pix(16);
        }

        // Cut positions for up to two rows: row j shows the text from index [j-1] to [j], and a
        // value of 0 or less in [2] means one row.
        int[] intLenNeeded = new int[3];
        intLenNeeded = vItem.CalcCutLen(sText, vjEntry, iLan, mXRange.miDirWidth_Px, viPaddingLeft_px, vBaseStyle.miTextOffset_px, xFlagWidth, iLangMargin_px, vBaseStyle.msAndSoOn, mTextRenderer, vVF, this);

        int iCurXPx; iCurXPx = vItem.miTextX;
        if (bIsEntry) {
          iCurXPx = mXRange.miDirLeft_Px + viPaddingLeft_px + (iLan == 2 ? iLangMargin_px : 0);
          iCurY = itemBoundTop + xEntryTocStyle.miPaddingTop;
        }
        else { iCurY = vItem.miCurTextY; }

        //DrawText
        int NumRows = (intLenNeeded[2] <= 0) ? 1 : 2;
        Color xRowColor = xTextColor;
        int xCurYInc = iCurY;
        if (NumRows > 1)
        {
            xCurYInc -= Convert.ToInt32(mTextRenderer.FontHeight * 0.8F / 2F); //Row height is larger than font size. Use this to move the first row's top higher
        }
        //For second line, incorporate into same item
        for (int jRow = 1; jRow <= NumRows; jRow++, xCurYInc += Convert.ToInt32(mTextRenderer.Height() * 0.8F))
        {
            int textX = iCurXPx + (cTocShowStyle.DirFilesExtraLineInset(jRow));//The second line needs extra indeting

            //draw text
            string TextPart = null;
            // One row when the first cut reaches the end of the text. Example: length 30, cuts [0,
            // 12, 20] give rows 0–12 and 12–20, and the second row gets msAndSoOn because text
            // remains.
            if (jRow == 1 && intLenNeeded[jRow] >= sText.Length)//Just one row
            {
                TextPart = sText;
            }
            else//more than one row. Don't show part of a word
            {
                TextPart = sText.Substring(intLenNeeded[jRow - 1], intLenNeeded[jRow] - intLenNeeded[jRow - 1]);
                if (jRow == NumRows && intLenNeeded[jRow] < sText.Length) TextPart += vBaseStyle.msAndSoOn;//Row is cut, and we're on last row to be printed
            }
            mTextRenderer.Text = TextPart;

            // Where a derived class reports a suffix, the text before it is drawn first and the
            // suffix follows right after it, in the colour blended 60% toward a light blue; that
            // blended colour is also used for the next row.
            int suffixPosition = FindSuffix(TextPart);
            if (suffixPosition < 0)
            {
                mTextRenderer.DrawText(g, textX, xCurYInc, xRowColor);
            }
            else
            {
                mTextRenderer.Text = TextPart.Substring(0, suffixPosition);
                int subLength = mTextRenderer.Width();
                mTextRenderer.DrawText(g, textX, xCurYInc, xRowColor);
                mTextRenderer.Text = TextPart.Substring(suffixPosition);
                xRowColor = cColors.ColTransition(xRowColor, Color.FromArgb(225, 245, 255), (float)0.6);
                mTextRenderer.DrawText(g, textX + subLength, xCurYInc, xRowColor);
            }

            // Chapters add a tooltip with the full text only for rows that were cut, sized to the
            // drawn part; Dir adds one covering the whole row when the tooltip differs from the
            // caption or the text was cut.
            switch (meType) {
              case nType.Chapters:
                if (intLenNeeded[jRow] >= sText.Length) { continue; }
                mToolTips.AddSize(sText, textX, xCurYInc, mTextRenderer.Width(), mTextRenderer.Height());
                break;
              case nType.Dir:
                if (vItem.mDirTocItem.ToolTip != vItem.mDirTocItem.Caption)
                  mToolTips.AddSize(vItem.mDirTocItem.ToolTip, mXRange.miDirLeft_Px, itemBoundTop
                    , mXRange.miDirWidth_Px, itemBoundBot - itemBoundTop);
                else if (intLenNeeded[jRow] < sText.Length)
                  mToolTips.AddSize(sText, mXRange.miDirLeft_Px, itemBoundTop
                    , mXRange.miDirWidth_Px, itemBoundBot - itemBoundTop);
                break;
              default: continue;
            }
        }
      }

      // Headings always get an icon record; entries only when bookmarks are shown.
      if (!bIsEntry || mbShowBookmarks) {
        Image img;
        int intLeftGap;

        cIconAndPosition iconAndPos = null;
        if (bIsEntry) {
          cFilterSort xFS = vFilterSorts != null ? vFilterSorts.ItemOfVocID(vocId, false) : null;
          iconAndPos = GetEntryIconAndPosition(vItem, vjEntry, xFS);
        } else {
          // In the Frame client items always use their open icon.
          bool bItemIsOpen = meClient == nClient.Frame || vItem.mbOpen;
          iconAndPos = GetIconAndPosition(vItem, bItemIsOpen);
        }
        img = iconAndPos.mimgIcon;
        // Space for the icon left of the text. Example: text offset 24, icon gap 4, extra gap 2
        // gives 18.
        intLeftGap = vBaseStyle.miTextOffset_px - vBaseStyle.miIconGap_px - iconAndPos.miExtraIconGap_px;
        // recIcon spans the whole row for entries, or the margin plus icon space for headings;
        // recIconSmall is only the icon space. Both are recorded even without an image, because
        // the mouse handlers hit-test against them.
        Rectangle recIcon = new Rectangle(mXRange.miDirLeft_Px, itemTop, bIsEntry ? mXRange.miDirWidth_Px : iLeftMargin_px + intLeftGap, xEntryTocStyle.miHeight);

        Rectangle recIconSmall = new Rectangle(mXRange.miDirLeft_Px + iLeftMargin_px, itemTop , intLeftGap, xEntryTocStyle.miHeight);

        mIcons.Add(new cToc.cIcon(recIcon, recIconSmall, jTocItem, vjEntry, vocId));
        if (img != null) {
          // The icon is right-aligned in the small rectangle and centred vertically plus its lower
          // offset; in image mode level-0 icons are not drawn.
          if (!vBaseStyle.mbDirTocImages || vItem.mjLevel > 0) {
            g.DrawImage(img
                , recIconSmall.Right - img.Width
                , recIconSmall.Y + gV.HalfFloor(xEntryTocStyle.miHeight - img.Height) + iconAndPos.miIconLower_px
                , img.Width
                , img.Height
            );
          }
        }
      }

      // Statistics columns are drawn only when there are columns and the client is not Frame, in
      // the current font without bold; entries look up their training result by hash.
      if (viColCount > 0 && meClient != nClient.Frame
      ) {
        cTrainResult xTrainResult = bIsEntry ? vTrainResults.ItemOfHashOrEmptyItem(entry.mlHash) : null;
        mTextRenderer.Font = gV.NewSecureFont(mTextRenderer.Font.Name, mTextRenderer.Font.Size
          , mTextRenderer.Font.Style
            & ~FontStyle.Bold);

        DrawStats(g, vItem, vjEntry
          , vBaseStyle
          , xFolderTocStyle, xEntryTocStyle
          , xTrainResult
          , xOpt
          , xTextColor
          , iCurY
          , itemBoundTop, itemBoundBot
        );
      }

      // NextVEntry makes Show2 call again with the next entry index of this same item.
      if (vItem.mbOpen && vjEntry + 1 < vItem.mEntries.Count) {
        return nShowTreatItemResult.NextVEntry;
      } else {
        return nShowTreatItemResult.NextTocItem;
      }
    } //ShowTreatItem

    protected virtual void DrawEmptyMessage(Graphics g, cVF vVF) { /* no default impl */ }
    protected virtual void DrawStats(Graphics g
      , cTocItem vItem, int vjEntry
      , cTocShowStyle vStyle, cTocStyle vTocFolderStyle, cTocStyle vTocEntryStyle
      , cTrainResult vTrainResult
      , cWinOptFilterOpt xOpt
      , Color voTextColor
      , int viCurY, int viRectT, int viRectB
    ) { /* no default impl */ }

    #endregion Protected vocabulary toc events
    #endregion Vocabulary toc events

    #region Vocabulary toc events
    #region Public vocabulary toc events

    /// <summary>
    /// Updates the tooltip, shows a hand cursor over a small icon rectangle (except level-1 Dir
    /// items), and moves the hover highlight to the first recorded row whose band contains Y; X is
    /// ignored by testing at the rectangle's own X. Both the old and the new rows are invalidated.
    /// If no row matches, MouseLeave removes the highlight.
    /// </summary>
    protected void MouseMove(int viX_px, int viY_px, bool vbButtonLeft, cVF vVF = null) {

      if (!IsMade || !IsInitialized || !mbTocVisible) return;
      if (!HasChaps) return;
      MouseMoveToolTip(viX_px, viY_px);

      bool bIsOverAnIcon = false;
      foreach (cToc.cIcon xIcon in mIcons) {
        if (xIcon.mrecIconSmall.Contains(viX_px, viY_px)) {
          bIsOverAnIcon = true;
          if (meType == nType.Dir && mItems[xIcon.mjTocItemOfIcon].mjLevel == 1) bIsOverAnIcon = false;
          break;
        }
      }

      mpic.Cursor = bIsOverAnIcon ? Cursors.Hand : Cursors.Default;

      if (mbHighlightMouseOverItem) {
        foreach (cToc.cIcon xIcon in mIcons) {
          if (xIcon.mrecIcon.Contains(xIcon.mrecIcon.X, viY_px)) {
            cTocItem xItem = mItems[xIcon.mjTocItemOfIcon];
            int jEntry = xIcon.Entry;
            if (xItem == mMouseOverTocItem && jEntry == mjMouseOverEntry) return;
            // A text position of 0,0 is taken to mean the item has not been drawn yet.
            if (xItem.miTextX == 0 && xItem.miCurTextY == 0) {
              return; //toc item has not yet been drawn
            }
            DrawOrInvalidateMouseOverItem();
            // With DirTocOnlyFolder set, normal Dir folders get no highlight.
            if (meType == nType.Dir && xItem.mDirTocItem is cDirFolder
              && ((cDirFolder)xItem.mDirTocItem).IsNormalFolder
              && gV.StrHasContent(DirTocOnlyFolder)
            ) {
              ClearMouseOverTocItem();
            } else {
              mMouseOverTocItem = xItem; mjMouseOverEntry = jEntry;
              DrawOrInvalidateMouseOverItem();
            }
            // Dragging with the left button selects rows as it passes them.
            if (vbButtonLeft && mbAllowMouseMoveMultiSelect) MouseDown2(viX_px, viY_px);
            return;
          }
        }
      }
      MouseLeave();
    }
    private void MouseMoveToolTip(int viX_px, int viY_px) {
      if (!gM.AssertTrue(IsMade)) return;
      if (mdelGetToolTip == null || mdelSetToolTip == null) return;
      if (!mbTocVisible || !HasChaps) return;

      string sTip = mToolTips.TextOfPosition(viX_px, viY_px);
      // The tooltip is replaced only when the text at the position differs from the current one.
      if (sTip != mdelGetToolTip()) { mdelSetToolTip(""); mdelSetToolTip(sTip); }
    }

    /// <summary>
    /// Invalidates only the hovered row's strip, using the position from the last paint, so the
    /// next paint redraws it with the current hover state.
    /// </summary>
    internal void DrawOrInvalidateMouseOverItem() {
      if (mMouseOverTocItem == null) return;
      cTocStyle xCurTocStyle = mTocStyles.Style(mMouseOverTocItem);
      bool bEntry = mjMouseOverEntry >= 0;
      int iCurItemY = mMouseOverTocItem.miCurItemY;
      if (bEntry)
        iCurItemY += xCurTocStyle.EntryOffsetY(mjMouseOverEntry);
      int iItemHeight = bEntry ? mTocStyles.mEntry.miHeight : xCurTocStyle.miHeight;
      mpic.Invalidate(new Rectangle(0, iCurItemY, mpic.ClientRectangle.Width - 0, iItemHeight));
    }

    /// <summary>
    /// Horizontal line at Y from X to the right edge, and also from 0 to X when the statistics are
    /// on the left.
    /// </summary>
    internal static void DrawLine(Graphics g, PictureBox vpic, Color voColor, int viX_px, int viY_px, bool vbStatsLeft) {
      Pen xPen = new Pen(voColor);
      if (vbStatsLeft) g.DrawLine(xPen, 0, viY_px, viX_px, viY_px);
      g.DrawLine(xPen, viX_px, viY_px, vpic.ClientRectangle.Width - 0, viY_px);
      xPen.Dispose();
    }
    #endregion Public vocabulary toc events
    #endregion Vocabulary toc events

    #region Protected chapter toc events

    /// <summary>
    /// Invalidates the old hover row before clearing it, so its highlight is painted away.
    /// </summary>
    protected override void MouseLeave() {

      if (!IsMade || !IsInitialized || !mbTocVisible) return;
      DrawOrInvalidateMouseOverItem();
      ClearMouseOverTocItem();

    }

    /// <summary>
    /// For the first recorded full rectangle that holds the point: an entry toggles its bookmark
    /// and repaints if that succeeded, otherwise it falls through to selection; a heading toggles
    /// its open state, recalculates positions and adjusts the scroll bar to the item and row change
    /// before repainting. If no rectangle holds the point, it tries selection.
    /// </summary>
    protected override void MouseDown(int viX_px, int viY_px, cVocIDItems<cFilterSort> vFilterSorts = null) {
      if (!gM.AssertTrue(IsMade && IsInitialized && mbTocVisible)) return;

      foreach (cToc.cIcon xIcon in mIcons) {
        if (xIcon.mrecIcon.Contains(viX_px, viY_px)) {
          if (xIcon.IsEntry) {
            if (ToggleBookmark(xIcon, vFilterSorts)) {
              mbTocVisible = true;
              mpic.Invalidate();
              return;
            }
            break;
          }
          int jTocItem = xIcon.mjTocItemOfIcon;
          int iChange = ToggleItem(jTocItem);
          ClearMouseOverTocItem();
          CalcDirPos();
          RefreshVscToc(jTocItem, iChange);
          mbTocVisible = true;
          mpic.Invalidate();

          return;
        }
      }//for
      MouseDown2(viX_px, viY_px);
    }

    /// <summary>
    /// Selects the heading whose row band contains Y but whose icon rectangle does not contain X; Y
    /// is tested at the rectangle's own X and X at its own Y. Shift adds to the selection, and
    /// positions, scroll bar and picture are refreshed only when ItemClicked succeeds.
    /// </summary>
    private void MouseDown2(int viX_px, int viY_px) {
      if (mIcons.Count == 0) return;
      foreach (cToc.cIcon xIcon in mIcons) {
        if (!xIcon.IsEntry && xIcon.mrecIcon.Contains(xIcon.mrecIcon.X, viY_px) && !xIcon.mrecIcon.Contains(viX_px, xIcon.mrecIcon.Y)) { // the second part keeps bookmarks and Livebookmarks working
          if (!mbAllowSelect) { this.ShowSelectNotAllowedMsg(mSession.mUI); return; }
          bool vbAddToSelection = gF.ShiftPressed();
          if (!ItemClicked(mSession, xIcon.mjTocItemOfIcon, vbAddToSelection)) return;
          CalcDirPos();
          RefreshVscToc();
          mbTocVisible = true;
          mpic.Invalidate();
          return;
        }
      }//for
    }
    #endregion Protected chapter toc events

    #region Chapter toc events
    #region Public chapter toc events

    protected override void WidthChanged() {
      if (mXRange != null) mXRange.miDirWidth_Px = -1;
    }
    #endregion Public chapter toc events

    #region Protected chapter toc events

    protected override void ClearMouseOverTocItem() {
      mMouseOverTocItem = null;
      mjMouseOverEntry = -1;
    }

    protected override void MoveVscTocToTop() {
      mvsc.Value = mvsc.Minimum;
    }

    /// <summary>
    /// Sets the scroll range in rows. Example: total 1000, level-0 height 20, client 400, header 30
    /// gives totalTocHeight 1000 + 20 - 370 = 650; each visible item starting above 650 counts one
    /// row plus its open entries up to that limit, by rounded division clamped to 0 to EntryCount.
    /// firstItemShown counts rows before vjShowMin, starting at 1, and lastItemShown counts rows
    /// after vjShowMax.
    /// </summary>
    public override void RefreshVscToc(int vjShowMin = -1, int vjShowMax = -1) {
      if (!gM.AssertTrue(IsInitialized)) return;
      int firstItemShown = 1, lastItemShown = 0, maxScroll;

      int totalTocHeight = miTotalHeight_px + mTocStyles.mLevels[0].miHeight - (mpic.ClientRectangle.Height - mTocStyles.mHeader.miHeight);

      maxScroll = 0;
      for (int i = 0; i < this.mItems.Count; i++) {
        cTocItem item = this.mItems[i];
        if (item.mbVisible) {
          if (item.miTotalItemY < totalTocHeight) {
            maxScroll++;
            if (item.mbOpen) maxScroll += gV.MinMaxInt(gV.DivRound(totalTocHeight - item.miTotalItemY, mTocStyles.mEntry.miHeight), 0, item.EntryCount);
          }
          if (i < vjShowMin) {
            firstItemShown++;
            if (item.mbOpen) firstItemShown += item.EntryCount;
          }
          if (i > vjShowMax) {
            lastItemShown++;
            if (item.mbOpen) lastItemShown += item.EntryCount;
          }
        }
      }

      // Hides also if whole chapter list is open and all chapters are open and inline
      //  because vsc is invisible
      if (mChangingVsc != null) mChangingVsc.mbValue = true;
      // The scroll bar is hidden only when there is at most one row to scroll and it stands at 1.
      if (maxScroll <= 1 && mvsc.Value == 1) {
        mvsc.Visible = false;
      } else {
        int minScroll2 = maxScroll - lastItemShown;
        if (maxScroll == 0) maxScroll = 1;
        if (!mvsc.Visible) mvsc.Visible = true;
        if (mvsc.Value > maxScroll) mvsc.Value = maxScroll;
        // In WinForms the highest reachable Value is Maximum - LargeChange + 1, so Maximum is set
        // to make that equal maxScroll. Example: maxScroll 10, LargeChange 5 gives Maximum 14.
        if (mvsc.Maximum - mvsc.LargeChange + 1 != maxScroll) {
          mvsc.Maximum = maxScroll + mvsc.LargeChange - 1;
          if (mvsc.Focused) {
            gF.SecureSetFocus(mpic);
            gF.SecureSetFocus(mvsc);
          }
        }
        // With a range given, Value is first raised so the rows after vjShowMax fit, then lowered
        // so vjShowMin stays visible; the start of the range wins.
        if (vjShowMin >= 0 && vjShowMax >= 0) {
          int newValue = mvsc.Value;
          if (newValue < minScroll2) newValue = gV.MinMaxInt(minScroll2, mvsc.Minimum, maxScroll);
          if (newValue > firstItemShown) newValue = gV.MinMaxInt(firstItemShown, mvsc.Minimum, maxScroll);
          mvsc.Value = newValue;
          mvsc.Refresh();
        }
      }//vsc.change handled in vsc.value-changed
      if (mChangingVsc != null) mChangingVsc.mbValue = false;
    }
    #endregion Protected chapter toc events
    #region Private chapter toc events
    /// <summary>
    /// Gives each item its cumulative pixel top. Hidden items get the current offset but add no
    /// height. Example: heading 20 and entry 16: an open item with 3 entries adds 20 + 48 = 68.
    /// IsFirst turns false after the first visible level-0 item.
    /// </summary>
    protected override void CalcDirPos() {
      if (!gM.AssertTrue(IsInitialized)) return;
      bool IsFirst = true;
      int height = 0;
      foreach (cTocItem item in this.mItems) {
        item.miTotalItemY = height;
        if (item.mbVisible) {
          height += CalcItemHeight(item, IsFirst);
          if (item.mjLevel == 0) IsFirst = false;
        }
      }
      miTotalHeight_px = height;
    }

    /// <summary>
    /// Heading height, plus entry height times entry count when open; the first-folder flag is
    /// unused here.
    /// </summary>
    protected virtual int CalcItemHeight(cTocItem xIItem, bool vbIsFirstFolder) {
      int result = mTocStyles.Style(xIItem).miHeight;
      if (xIItem.mbOpen && xIItem.HasEntries) result += xIItem.EntryCount
              * mTocStyles.mEntry.miHeight;
      return result;
    }

    protected virtual void RefreshStyleFontsAndHeights(cTocShowStyle vStyle) {
      mTocStyles.RefreshFontsAndHeights(true);
    }

    /// <summary>
    /// Derived classes return the index where a drawn row's suffix starts; -1 draws the row in one
    /// colour.
    /// </summary>
    protected virtual int FindSuffix(string vsText) { return -1; }
    #endregion Private chapter toc events

    #endregion Chapter toc events
  }
}
