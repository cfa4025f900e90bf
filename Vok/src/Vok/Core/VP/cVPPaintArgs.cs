/*
 * Bundles the state needed to paint a cVP onto a cGraphicsUI, on screen or on a printer, and
 * offers helpers that map layout coordinates to drawing coordinates. The constructor adds the
 * layout insets to the offsets and asks the cVP for the active fill-in index, gap background
 * visibility and Mx2 presence. Each drawing helper except DrawRectWithoutTransformation adds the
 * offsets and divides by the DPI factors. Colours given to the rectangle helpers are faded toward
 * the background by mfFadeFac. Dispose releases the graphics' pens and brushes and drops the
 * highlight references.
 */
using System.Drawing;

namespace Vok.Core.VP
{
    using cGraphicsUI = Vok.Core.UI.cGraphicsUI;
    using cColors = Vok.Core.UI.cColors;
    using nCT = gM.nCT;
    using cVMeds = Vok.Core.VEntry.cVMeds;

	internal class cVPPaintArgs {
        internal cGraphicsUI mGraphics;
        internal nCT meCT;
        internal bool mbOnPrinter;
        internal int miOffsetX, miOffsetY;
        internal nOutOfCanvasAction meOutOfCanvasAction;
        internal int miClientWidth, miClientHeight;	// dürfte eigentlich nicht nötig sein, weil der Aufrufer doch damit testet, ob geclippt und gescrollt ist.
        internal bool mbTransTask;   
        internal string msTransQMx, msTransAMx;
        internal bool mbNoTextInGaps;
        internal bool mbRtfInputVisible;
        internal bool mbHighlightMx3;   
        internal bool mbAllowClear;
        internal float mfFadeFac;
        internal System.Drawing.Color moBackGrdCol;

        // März 2016: Highlighting Active FillIn Gaps in QMx.
        internal cFillIn mActiveFillIn;
		/// <summary>
		/// Starts at -1 and is replaced in the constructor by viActiveMChoice0.
		/// </summary>
		internal int miActiveMChoice0 = -1;
		
        internal float mfDpiFacX;
        internal float mfDpiFacY;
        internal cVMeds mVMedsToHighlight;
        internal int miActiveFillInIndex0;
        internal bool mbShowGapBackgrounds;
        internal bool mbHasMx2;
        internal int miPrinterSubX;
        internal int miCurTop;

        internal enum nOutOfCanvasAction {
            PrintIfPartlyVisible = 1, PrintIfClipable = 2, PrintIfFullyVisible = 3
        }
        
        internal cVPPaintArgs(cVP vVP, nCT veCT, bool vbOnPrinter, cGraphicsUI vGraphics, int viOffsetX, int viOffsetY, cVPLayoutArgs vVPLayoutArgs, nOutOfCanvasAction veOutOfCanvasAction, int viClientWidth, int viClientHeight, bool vbTransTask, string vsTransQMx, string vsTransAMx, bool vbNoTextInGaps, bool vbRtfInputVisible, bool vbHighlightMx3, bool vbAllowClear, float vfFadeFac, System.Drawing.Color voBackGrdCol, cFillIn vActiveFillIn, int viActiveMChoice0, float vfDpiFacX = 1, float vfDpiFacY = 1, cVMeds vVMedsToHighlight = null) {
			mGraphics = vGraphics;
			meCT = veCT;
			mbOnPrinter = vbOnPrinter;
			// The offsets already include the layout insets, so the helpers add only miOffsetX and
			// miOffsetY to the coordinates they receive.
			miOffsetX = viOffsetX + vVPLayoutArgs.miInsetX_Px;
			miOffsetY = viOffsetY + vVPLayoutArgs.miInsetY_Px;
			meOutOfCanvasAction = veOutOfCanvasAction;
			miClientWidth = viClientWidth;
			miClientHeight = viClientHeight;
			mbTransTask = vbTransTask;
			msTransQMx = vsTransQMx;
			msTransAMx = vsTransAMx;
			mbNoTextInGaps = vbNoTextInGaps;
			mbRtfInputVisible = vbRtfInputVisible;
			mbHighlightMx3=vbHighlightMx3;
			mbAllowClear = vbAllowClear;
			mfFadeFac = vfFadeFac;
			moBackGrdCol = voBackGrdCol;
			mActiveFillIn = vActiveFillIn;
			miActiveMChoice0 = viActiveMChoice0;
            mfDpiFacX = vfDpiFacX;
            mfDpiFacY = vfDpiFacY;
            mVMedsToHighlight = vVMedsToHighlight;
            // These are derived from the cVP once, at construction, from the arguments given here,
            // and are not recomputed later.
            miActiveFillInIndex0 = vVP.FillInsIndexOf(vActiveFillIn);
            mbShowGapBackgrounds = vVP.GapBackgroundsVisible(vbTransTask);
            mbHasMx2 = vVP.HasMx2(vsTransQMx, vsTransAMx, veCT);
            miPrinterSubX = vbOnPrinter ? 1 : 0;
		}

		internal void Dispose() {
			mGraphics.DisposePensAndBrushes();
            mActiveFillIn = null;
            mVMedsToHighlight = null;
			
		}

        private Color ColTransition(Color voFull) {
            // Blends the background colour with the full colour using mfFadeFac;
            // cColors.ColTransition decides how the factor is applied.
            return cColors.ColTransition(moBackGrdCol, voFull, mfFadeFac);
        }
        
        internal void ClearCanvas() {
            // Clears only when allowed and only on screen, so printer output is never cleared
            // here.
            if (mbAllowClear && !mbOnPrinter) {
                mGraphics.Clear(moBackGrdCol);
            }
		}
        
        internal void DrawRectWithoutTransformation(Color voFull, int viLeft, int viTop, int viWidth, int viHeight) {
            // Coordinates reach the graphics unchanged, with no offset and no DPI scaling.
            mGraphics.DrawRectangle(ColTransition(voFull), viLeft, viTop, viWidth, viHeight, false);
            
        }
        internal void DrawRect(Color voFull, int viLeft, int viTop, int viRight, int viBottom) {
			// Right and bottom are inclusive, so width is right - left + 1. With left 10, right
			// 19, miOffsetX 5 and mfDpiFacX 1.25, x = 15 / 1.25 = 12 and width = 10 / 1.25 = 8.
			mGraphics.DrawRectangle(ColTransition(voFull), (viLeft + miOffsetX)/mfDpiFacX, (viTop + miOffsetY)/mfDpiFacY, (viRight - viLeft + 1)/mfDpiFacX, (viBottom - viTop + 1)/mfDpiFacY, false);
		}
		
        internal void FillRect(Color voFull, int viLeft, int viTop, int viRight, int viBottom) {
			mGraphics.FillRectangle(ColTransition(voFull), (viLeft + miOffsetX)/mfDpiFacX, (viTop + miOffsetY)/mfDpiFacY, (viRight - viLeft + 1)/mfDpiFacX, (viBottom - viTop + 1)/mfDpiFacY, false);
		}

        internal void FillRect(Color voFull, int viLeft, int viTop, float vfWidth, float vfHeight) {
			// Here width and height are sizes rather than right and bottom edges, so they are only
			// divided by the DPI factors, without the +1.
			mGraphics.FillRectangle(ColTransition(voFull), (viLeft + miOffsetX)/mfDpiFacX, (viTop + miOffsetY)/mfDpiFacY, vfWidth/mfDpiFacX, vfHeight/mfDpiFacY, false);
		}

        internal void DrawImage(Image vimg, int viLeft, int viTop, float vfImageWidth, float vfImageHeight) {
			// The image size is divided by the DPI factors like the position, and no colour fade
			// is applied.
			mGraphics.DrawImage(vimg, (miOffsetX + viLeft)/mfDpiFacX, (miOffsetY + viTop)/mfDpiFacY, vfImageWidth/mfDpiFacX, vfImageHeight/mfDpiFacY);
		}
	}
}
