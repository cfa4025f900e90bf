using System;
using System.Drawing;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.UI;

namespace Vok.Core.VP
{
    /// <summary>
    /// class to hold just partially rendered parts of the layout (part means part of a lin without using styles or colors yet). It is actually a typefaces-free part of cPrin.
    /// </summary>
    internal class cVPLayoutPart
    {
        /// <summary>
        /// msPart and msPartRed are cut with the same offsets, so they are assumed to line up
        /// character by character.
        /// </summary>
        internal string msPart;     // string of the part of the row without vokabel-specific colors and styles
        internal string msPartRed;	// without interpunctuation? only for entry-reduced
        internal cVPLayoutPart()
        {
            Clear();
        }

        /// <summary>
        /// deletes all componentsof this object. 
        /// </summary>
        internal void Clear()
        {
            msPart = "";
            msPartRed = ""; // wird auch benutzt, falls X-bare Ex-Phr nicht angezeigt werd (zB filtered), dann ist später nur Red vorhanden.
        }

        /// <summary>
        /// reduces this object to a small part on its left end.
        /// </summary>
        internal void ReduceToLeft(int viNChar)
        {
            if (viNChar < msPart.Length) msPart = msPart.Substring(0, viNChar);
            if (viNChar < msPartRed.Length) msPartRed = msPartRed.Substring(0, viNChar);
        }

        /// <summary>
        /// reduces this object to a small part omiuts the first vkStart characters.
        /// </summary>
        internal void ReduceToMid(int vkStart)
        {
            // vkStart must not exceed msPart.Length, otherwise Substring throws. An empty
            // msPartRed is left as it is.
            msPart = msPart.Substring(vkStart);
            if (gV.StrHasContent(msPartRed))
            {
                msPartRed = msPartRed.Substring(vkStart);
            }
        }
    }


    /// <summary>
    /// class to describe A state during the conversion of (transient) prePrin objects to (permanent) prin objects. A pre print object describes a small part of a lin (in a Rich output e.g. mMeaning.pre without any style), while prin describes a printable and displayable box having a certain bgcol and bordcol.
    /// </summary>
    internal class cVPLayoutPos
    {
        private cStys mStys;
        private cColors mColors;
        private int miScaleAdd = 0;
        private int miWide = 0;
        private int miHigh = 0;
        private bool mbIsSmallestScale = false;
        private bool mbOnPrinter = false;
        private cTextRenderer mTextRenderer;
        private cPicStyle mLayoutPicStyle;

        private int miIPP = 0;
        internal cPrePrin mCurPrePrin = null;
        /// <summary>
        /// Reset to 0 whenever the current prePrin changes; only PrePrinMoveTo restores a value
        /// from a printer page break.
        /// </summary>
        internal int mkStart = 0;		//the first chars of the prePrin mName which is currently layouted must be omitted (actually, mkStart is a char count which counts from the end of the mName. Must not be negative)
        internal cPrinStyMask mCurMask = null;
        internal cPrinSty mCurPrinSty = null;
        /// <summary>
        /// The style is set at most once per prePrin; every prePrin move clears this flag.
        /// </summary>
        internal bool mbStyleIsSet = false;                   //will be true, if vVP.LayoutSetPrinSty() has been called to set the current (not the overriding) style
        internal cPrinLin mCurLin = null;                        //the displayed LinInPar
        internal cPrinTab mCurTable = null;
        internal int miCurColOffset = 0;
        internal cPrinCol mCurCol = null;	//current Col
        internal cPrinPar mCurPar = null;                  //gives the bg-col and border-col
        internal int miCurLeft_px = 0;
        internal int miCurRight_px = 0;
        internal int miCurWidth_px = 0;
        internal int miXPos_px = 0;
        internal cVPLayoutYRange mYRange;
        internal cVPLayoutLinYRange mLinYRange;
        internal cVPLayoutParYRange mParYRange;
        internal bool mbRadicalCut = false;

        internal bool IsTooHigh
        {
            get
            {
                // At the smallest scale, content counts as fitting whatever its height, so
                // shrinking stops instead of looping.
                return ((mLinYRange.MaxYEnd > miHigh) && (mbIsSmallestScale == false));
            }
        }

        internal bool IsAtBeginningOfLine
        {
            get
            {
                // Both must be 0, so a line inside a column or after a hanging indent never counts
                // as the start of a line.
                return (miXPos_px == 0 && miCurLeft_px == 0);
            }
        }

        //for detecting Cols/Pars/Lines/CharFmt Wchgs:
        internal int mjLastPrePrinTable = -1;
        internal int mjLastPrePrinCol = -1;
        internal int mjLastPrePrinPar = -1;

        /// <summary>
        /// constructor for a postion object on a mLayoutPrin Page
        /// </summary>
        internal cVPLayoutPos(cStys vStys, cColors vColors, int viScaleAdd, int viWide, int viHigh, bool vbIsSmallestScale, bool vbOnPrinter, cTextRenderer vLayoutTextRenderer, cPicStyle vLayoutPicStyle)
        {
            mStys = vStys;
            mColors = vColors;
            miScaleAdd = viScaleAdd;
            miWide = viWide;
            miHigh = viHigh;
            mbIsSmallestScale = vbIsSmallestScale;
            mbOnPrinter = vbOnPrinter;
            mTextRenderer = vLayoutTextRenderer;
            mLayoutPicStyle = vLayoutPicStyle;

            mCurMask = new cPrinStyMask();
            mCurPrinSty = new cPrinSty(vStys, mCurMask, vColors, miScaleAdd);

            mCurLin = null;            //will be created, if not happened before.
            mCurTable = null;
            miCurColOffset = 0;
            mjLastPrePrinPar = -1; mCurPar = null;    //will be created, if not happened before.
            mjLastPrePrinCol = -1; mCurCol = null;		//will be created, if not happened before.

            ResetXBorders();

            miXPos_px = 0;			        // for printing

            mYRange = new cVPLayoutYRange();
            mLinYRange = new cVPLayoutLinYRange();
            mParYRange = new cVPLayoutParYRange();
            mYRange.Initialize(0); //** initialize first time
            mLinYRange.Initialize(0); //** initialize first time
            mParYRange.Initialize(0); //** initialize first time
            mbRadicalCut = false;
        }

        // ---------------- PrePrin and mkStart Management ----------------

        /// <summary>
        /// resets the present prePrin item according to the first prePrin.
        /// </summary> 
        internal void PrePrinMoveFirst(cVP vVP)
        {
            // prePrins are 1-based; index 0 is never used as the current item.
            SetCurPrePrin(vVP, 1);
            mkStart = 0; // dh alles Bisherige im Mitteltext wird auf Anfang wieder zurückgesetzt.
            mbStyleIsSet = false;
        }

        /// <summary>
        /// moves the present prePrin item to the next.
        /// </summary> 
        internal void MoveToNextPrePrin(cVP vVP)
        {
            SetCurPrePrin(vVP, miIPP + 1);
            mkStart = 0; // dh alles Bisherige im Mitteltext wird auf Anfang wieder zurückgesetzt.
            mbStyleIsSet = false;
        }

        /// <summary>
        /// positions the present prePrin item to the indicated object.
        /// </summary> 
        internal void PrePrinMoveTo(cVP vVP, int viIPP, int vkStart) //used in Printer loop 
        {
            SetCurPrePrin(vVP, viIPP);
            mkStart = vkStart;
            mbStyleIsSet = false;
        }

        internal int IPrePrin
        {
            get
            {
                return miIPP;
            }
        }

        internal void SetCurPrePrin(cVP vVP, int viNewValue)
        {
            miIPP = viNewValue;
            // Moving past miNPrePrin sets mCurPrePrin to null, which marks the end of the layout;
            // callers must check this before using it.
            if ((miIPP <= vVP.miNPrePrin))
            {
                mCurPrePrin = vVP.mPrePrin[miIPP];
            }
            else
            {
                mCurPrePrin = null;
            }
        }

        internal void ResetXBorders()
        {
            miCurLeft_px = 0;
            // Width spans the whole page or screen until a column or hanging indent narrows it.
            miCurRight_px = miWide;
            miCurWidth_px = miCurRight_px - miCurLeft_px;
        }

        internal void PrinStyCalc(cPrin vPrin1, cPrePrin vIPrePrin)
        {
            mCurPrinSty.Calc(vPrin1, vIPrePrin, mStys, miScaleAdd, mCurMask, mColors);
        }

        internal void PrinStyCalcCur(cPrin vPrin1)
        {
            mCurPrinSty.Calc(vPrin1, mCurPrePrin, mStys, miScaleAdd, mCurMask, mColors);
        }

        internal void PrinStyUpdate(cVP vVP)
        {
            if (!mbStyleIsSet)
            {
                mbStyleIsSet = vVP.LayoutSetPrinSty(mCurPrinSty, mTextRenderer, miIPP, mbOnPrinter, mCurMask);
            }
        }

        internal void PrinStySet(cVP vVP, int viIPP)
        {
            vVP.LayoutSetPrinSty(mCurPrinSty, mTextRenderer, viIPP, mbOnPrinter, mCurMask);
        }

        // ---------------- Max Y Range Management ----------------

        private void YRangeMaximize(cPrePrin vPrePrin)
        {
            // Each level takes the maximum of the level below: element, then line, then paragraph.
            // The order matters, so that the paragraph includes the current line.
            mYRange.Maximize(vPrePrin, mLayoutPicStyle, 1);
            mLinYRange.Maximize(mYRange);
            mParYRange.Maximize(mLinYRange);
        }

        internal void YRangeMaximize(cPrin vPrin)
        {
            mYRange.Maximize(vPrin, mLayoutPicStyle);
            mLinYRange.Maximize(mYRange);
            mParYRange.Maximize(mLinYRange);
        }

        internal void YRangeInitialize(int viPosY_px)
        {
            mYRange.Initialize(viPosY_px);
            mLinYRange.Initialize(mYRange.YPos);
            // The paragraph range is maximized, not reset, so it spans all lines since the
            // paragraph started.
            mParYRange.Maximize(mLinYRange);
        }

        internal void YRangeInitializeCurPar()
        {
            mYRange.Initialize(mParYRange.YPos);
            mLinYRange.Initialize(mParYRange.YPos);
        }

        internal void YRangeInitializeNextPar(float vfParaFact, int viLineFeeds)
        {
            // The next paragraph starts below the last one, plus extra spacing of (fact-1) times
            // the last line height, plus (feeds-1) blank lines. For example, MaxYEnd 100, line
            // height 20, fact 1.5 and 2 feeds give 100+10+30=140.
            mYRange.Initialize(mParYRange.MaxYEnd + Convert.ToInt32(mParYRange.LastLineMaxTextHeight * (vfParaFact - 1f)) + Convert.ToInt32((viLineFeeds - 1) * mParYRange.LastLineMaxTextHeight * vfParaFact));
            mLinYRange.Initialize(mYRange.YPos);
            mParYRange.Initialize(mYRange.YPos);
        }

        // ---------------- New Object Start ----------------

        internal bool MayMoveVLinToNextLine(cVP vVP)
        {
            // Never wraps the first prePrin, or at the left margin where wrapping would gain no
            // room, or inside table columns.
            if (miIPP <= 1)
            {
                return false;
            }
            if (miXPos_px <= miCurLeft_px)
            {
                return false;
            }
            if (mCurCol != null)
            {
                return false; // no new lins in PrinTables
            }
            if (mCurPrePrin.meField != cVP.nField.Main)
            {
                return false;
            }
            if ((mCurPrePrin.mVLin == null) || (!mCurPrePrin.mVLin.IsWrd))
            {
                return false;
            }
            if (mCurPrePrin.meCont == cVP.nCont.TextSep)
            {
                return false;
            }
            cPrePrin iPrePrinPrev = vVP.mPrePrin[miIPP - 1];
            // A prePrin starting a new lin may wrap. A wrap inside the same lin is allowed only
            // right after a separator within the same paragraph.
            if (iPrePrinPrev.mVLin != mCurPrePrin.mVLin)
            {
                return true;
            }
            if (miIPP <= 2)
            {
                return false;
            }
            if (iPrePrinPrev.meCont != cVP.nCont.TextSep)
            {
                return false;
            }
            if ((iPrePrinPrev.mjPar != vVP.mPrePrin[miIPP - 2].mjPar))
            {
                return false;
            }
            return true;
        }

        internal bool MayMoveVLinToNextLine(int viTotalWidth, int viTrueWidth = -1)
        {
            if ((viTrueWidth >= 0))
            {
                // If the visible part alone fits, there is no wrap, even when trailing parts would
                // overflow.
                if ((miXPos_px + viTrueWidth <= miCurRight_px))
                {
                    return false;
                }
            }
            if ((miXPos_px + viTotalWidth <= miCurRight_px))
            {
                return false;
            }
            // Content wider than a full line would overflow after a wrap as well, so wrapping is
            // refused to avoid an endless move.
            if ((viTotalWidth >= miCurWidth_px))
            {
                return false;
            }
            return true;
        }

        internal void StartNewCol(cVP vVP, cPrinCol vPrinCol, cVPLayoutCell vCell)
        {
            mjLastPrePrinCol = mCurPrePrin.mjCol;
            mCurCol = vPrinCol;
            miCurWidth_px = vPrinCol.miWidth - vCell.InsetLeftAndRight;
            // A zero or negative width from a full-span column gets a fallback of 150 px, so later
            // division and wrapping checks still work.
            if (miCurWidth_px <= 0) miCurWidth_px = 150; //works in column with TableLay fullSpan too, just that no linebreaks occur there

            miCurLeft_px = vPrinCol.miLeft + vCell.InsetLeftForText;
            miCurRight_px = miCurLeft_px + miCurWidth_px;
            StartNewLin2(vVP);
            PrinStyUpdate(vVP);
            miXPos_px = miCurLeft_px;
            YRangeInitializeCurPar();
            // Needs mCurMask from PrinStyUpdate above, since heights depend on the current style.
            YRangeMaximize(mCurPrePrin);	// set mCurMask before
        }

        internal int CurVLinTotalWidth(cVP vVP, cPrin vPrin1) //**5 width of compose elements in one lin, not only of current prePrin
        {
            int iILin = miIPP;
            int iResult = 0;
            bool bAnyPrePrinCalc = false;
            int iILinText = 0;
            // Adds up widths from the current prePrin to the end of its lin, including a following
            // separator in the same column and paragraph. Unmeasured widths (<0) are measured
            // first, and the current style is restored afterwards.
            for (; iILin <= vVP.miNPrePrin; iILin++)
            {
                cPrePrin iPrePr = vVP.mPrePrin[iILin];
                if ((iPrePr.mVLin != mCurPrePrin.mVLin) && (!((vVP.mPrePrin[iILin - 1].mVLin == mCurPrePrin.mVLin) && (iPrePr.meCont == cVP.nCont.TextSep) && ((iPrePr.mjCol == mCurPrePrin.mjCol) && (iPrePr.mjPar == mCurPrePrin.mjPar)))))
                {
                    break;
                }
                if ((iPrePr.miLayoutWidth_px < 0))
                {
                    PrinStyCalc(vPrin1, iPrePr);
                    PrinStySet(vVP, iILin);
                    bAnyPrePrinCalc = true;
                }
                iResult = iResult + iPrePr.miLayoutWidth_px;
                if ((iILinText == 0) && (iPrePr.meCont == cVP.nCont.Text))
                {
                    iILinText = iILin;
                }
            }

            if (bAnyPrePrinCalc)
            {
                PrinStyCalc(vPrin1, mCurPrePrin); //so it really gets what essential Or it had before recalc
            }
            gV.Confirm(false);
            return iResult;
        }

        internal void StartNewPar(cVP vVP, float vfIParaFact)
        {
            // ---------- close the present Par:

            if ((mCurPar != null))
            {
                mCurPar.SetY(mParYRange);
                mCurLin.SetAll(mLinYRange);
                // A paragraph inside a column is tied to the enclosing table; outside columns
                // mTable is cleared.
                mCurPar.mTable = mCurCol != null ? mCurTable : null; // must change mCurPar.mTable to the enclosing one 
            }

            // ---------- start a new Lin:

            StartNewLin2(vVP);

            // ---------- start a new Par:

            bool bFirstPar = (vVP.mPrinPars.Count == 0);
            // Creates empty paragraphs until the list reaches index mjPar, so paragraph numbers
            // from prePrins index mPrinPars directly.
            do
            {
                mCurPar = new cPrinPar();
                mCurPar.mbFixTab = true;
                vVP.mPrinPars.Add(mCurPar);
            } while ((mCurPrePrin.mjPar >= vVP.mPrinPars.Count));

            // to avoid the Par spacing which already has been added in VLayout2, use the iParaFact=1 one time
            if ((!bFirstPar))
            {
                int IMaxPos = vVP.mPrinPars.Count - 1;
                int iLineFeeds = mCurPrePrin.mjPar - mjLastPrePrinPar;
                // A new table starting in the same paragraph number still needs one line feed, or
                // it would overlap the previous content.
                if (iLineFeeds==0 && (mCurPrePrin.mjTable > mjLastPrePrinTable )) { //neue Spalte beginnt auch neuen Par. nötig! 
                    iLineFeeds =1;
                }
                float fParaFact = vfIParaFact;
                if (vVP.mbPrinParIsPrecededByBrOnly != null && vVP.mbPrinParIsPrecededByBrOnly.Length > IMaxPos)
                {
                    // A paragraph preceded only by a line break gets normal line spacing instead
                    // of paragraph spacing.
                    if (vVP.mbPrinParIsPrecededByBrOnly[IMaxPos]) { 
                        fParaFact = 1;
                    }
                }
                miXPos_px = 0;
                YRangeInitializeNextPar(fParaFact, iLineFeeds);

            }

            mjLastPrePrinPar = mCurPrePrin.mjPar;

            YRangeMaximize(mCurPrePrin);

            PrinStyUpdate(vVP);
        }

        // ---------------- New Object -Lin Management End ----------------

        internal void StartNewLin(cVP vVP) //new lin without cr and line feed
        {
            // The current lin's Y values are fixed before a new one is made; mCurLin must not be
            // null here.
            mCurLin.SetAll(mLinYRange);
            StartNewLin2(vVP);
            miXPos_px = miCurLeft_px;

            YRangeInitialize(mLinYRange.MaxYEnd);
        }

        internal void StartNewLinAfterCR(cVP vVP, float vfParaFact) //also for \C (line feed without cr)
        {
            mCurLin.SetAll(mLinYRange);

            StartNewLin2(vVP);
            PrinStyUpdate(vVP);

            miXPos_px = miCurLeft_px;
            // Same as paragraph spacing but for one line: the extra gap is (fact-1) times the
            // highest text in the line.
            mYRange.Initialize(mLinYRange.MaxYEnd + Convert.ToInt32(mLinYRange.MaxTextHeight * (vfParaFact - 1f)));
            mLinYRange.Initialize(mYRange.YPos);
            YRangeMaximize(mCurPrePrin);	// set mCurMask before
        }

        private void StartNewLin2(cVP vVP)
        {
            mCurLin = new cPrinLin();
            vVP.mPrinLins.Add(mCurLin);
        }

        // ---------------- Needed Actions During Output Writing ----------------

        internal void RadicalCutNeeded()
        {
            mbRadicalCut = true;
        }

        // ------ LayoutResult Management

        internal cVP.cLayout2Result NewLayoutResultTooLarge()
        {
            // int.MaxValue as height makes callers treat the result as not fitting.
            int iLayoutHeight = int.MaxValue;
            return new cVP.cLayout2Result(mbRadicalCut, miIPP, iLayoutHeight);
        }

        internal cVP.cLayout2Result NewLayoutResultErrorLoop()
        {
            int iLayoutHeight = int.MaxValue;
            return new cVP.cLayout2Result(mbRadicalCut, miIPP, iLayoutHeight);
        }

        internal cVP.cLayout2Result NewLayoutResultSuccess()
        {
            // The highest end of the three ranges, since a paragraph or line may extend below the
            // last element.
            int iLayoutHeight = gV.MaxInt(mYRange.YEnd, mLinYRange.MaxYEnd, mParYRange.MaxYEnd);
            return new cVP.cLayout2Result(mbRadicalCut, miIPP, iLayoutHeight);
        }

        // --------------sonst----------------

        internal int CurYPosLowAdd(cVP vVP)
        {
            if (mCurPrinSty.mbSubScript)
            {
                PrinStyUpdate(vVP);
                float iFontSizeRed = mStys.StyToFontSize(mCurMask.miValidSty, miScaleAdd, false);            //smaller subscripts
                Font iRedTex = gV.NewSecureFont(mTextRenderer.Font.Name, iFontSizeRed, mTextRenderer.Font.Style, mTextRenderer.Font.Unit, mTextRenderer.Font.GdiCharSet);
                // Subscripts are lowered by the height difference between the reduced font and the
                // laid-out text. The temporary font is disposed at once to free the GDI handle.
                int iYPosLowAdd = iRedTex.Height - mCurPrePrin.miLayoutHeight_px;
                iRedTex.Dispose();
                return iYPosLowAdd;
            }
            return 0;
        }

        internal double LineFilledRatio
        {
            get
            {
                if (miCurRight_px > miCurLeft_px)
                {
                    // Returns the fraction of the line still free, not the filled part: 1 at the
                    // left edge, 0 at the right.
                    return (double)(miCurRight_px - miXPos_px) / (double)(miCurRight_px - miCurLeft_px);
                }
                return 0d;
            }
        }

        internal void WriteToPrin(cPrin vPrin1, int viLayoutWidth_px, int viYPosLowAdd)
        {
            vPrin1.miXEnd = miXPos_px + viLayoutWidth_px;
            // The +1 makes the end exclusive, one pixel below the last row of the text.
            vPrin1.miYEnd = mYRange.YPos + viYPosLowAdd + mCurPrePrin.miLayoutHeight_px + 1;
            vPrin1.miAscent = mCurPrePrin.miLayoutAscent_px;
            vPrin1.miDescent = mCurPrePrin.miLayoutDescent_px;
        }

        internal void CreateHangingIndent(int viX_px)
        {
            // Only left and width move; miCurRight_px stays unchanged, so the right border is
            // kept.
            miCurLeft_px = miCurLeft_px + viX_px;
            miCurWidth_px = miCurWidth_px - viX_px;
        }


    }

}
