/*
 * Abstract display surface that connects a session and a cVP to a concrete control. The subclass
 * supplies size, cursor, invalidation and a vertical scroll bar, while this base forwards layout,
 * cursor and paint requests to the cVP with the stored layout and border arguments. The VP setter,
 * LayoutArgs and PaintBorderArgs must be assigned before SetCursor, Layout or Paint use them. The
 * counter miChangingVsc marks periods in which scroll bar value changes come from the code itself,
 * which handlers can detect through IgnoreScrollBarValueChanged. Paint maps the scroll bar
 * position to a vertical offset into the cVP's image and repaints until that offset settles.
 */
using System;
using System.Drawing;




namespace Vok.Core.VP {


    public abstract class cVDispUI {


        protected cSession mSession;
        protected cVP mVP { get; private set; }


        /// <summary>
        /// Nesting depth of scroll bar updates made with vbBlockEvents. Each increment is paired
        /// with a decrement in a finally block, so the count returns to its previous value even
        /// when the update throws.
        /// </summary>
        protected int miChangingVsc;


        public bool AllowPaint { get; set; }
        internal bool ContainsCursor { get; set; } = false;
        internal cVP VP {
            set { mVP = value; }
        }


        protected cVPLayoutArgs mLayoutArgs { get; private set; }
        protected cVPPaintBorderArgs mPaintBorderArgs { get; private set; }


        public cVPLayoutArgs LayoutArgs {
            get { return mLayoutArgs; }
            set { mLayoutArgs = value; }
        }


        internal cVPPaintBorderArgs PaintBorderArgs {
            get { return mPaintBorderArgs; }
            set { mPaintBorderArgs = value; }
        }




        protected internal cVDispUI(cSession vSession) {
            mSession = vSession;
        }


        /// <summary>
        /// Releases only the session reference; overrides can add their own cleanup.
        /// </summary>
        protected internal virtual void Dispose() {
            mSession = null;
        }


        /// <summary>
        /// Asks the cVP which cursor fits the point under the current layout arguments and passes
        /// it to the subclass's Cursor setter.
        /// </summary>
        internal void SetCursor(int viX, int viY, bool vbSymbolInfAndPhrActive, bool vbHapiUse) {
            Cursor = mVP.CursorOfPoint(viX, viY, mLayoutArgs, vbSymbolInfAndPhrActive, vbHapiUse);
        }
        /// <summary>
        /// The cVP is laid out against the subclass's current ClientSize and the stored layout
        /// arguments.
        /// </summary>
        internal void Layout(gM.nCT veCT, cVPLayoutScale vLayoutScale, bool vbEditFillIn) {
            mVP.Layout(mSession, veCT, ClientSize, mLayoutArgs, vLayoutScale, vbEditFillIn);
        }


        /// <summary>
        /// Builds the scroll bar values from the position quotient through the cVP and hands them
        /// to the subclass overload. A failure is reported through gM.ErrorMsgDev and the bar is
        /// hidden and reset instead of being left half set.
        /// </summary>
        internal void InitScrollBar(float vfPosQuot, bool vbBlockEvents, bool vbMayShow = true) {
            try {
                if (vbBlockEvents) { miChangingVsc += 1; }
                InitScrollBar(mVP.MakeVscText(vfPosQuot), vbBlockEvents, vbMayShow);
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
                HideAndResetScrollBar(false);
            } finally {
                if (vbBlockEvents) { miChangingVsc -= 1; }
            }
        }
        internal bool IgnoreScrollBarValueChanged {
            get { return (miChangingVsc > 0); }
        }
        /// <summary>
        /// Exceptions are swallowed here; only the event-block counter is kept balanced.
        /// </summary>
        internal void HideAndResetScrollBar(bool vbBlockEvents) {
            try {
                if (vbBlockEvents) { miChangingVsc += 1; }
                HideAndResetScrollBar();
            } catch { } finally {
                if (vbBlockEvents) { miChangingVsc -= 1; }
            }
        }


        /// <summary>
        /// Returns at once when mVP.PaintEngagedOrDisallowed is true. mbPaintEngaged is set while
        /// this method paints and cleared only after the loop below has finished.
        /// </summary>
        internal void Paint(Core.VP.cVPPaintArgs vPaintArgs) {
            if (mVP.PaintEngagedOrDisallowed(vPaintArgs)) {
                return;
            }


            mVP.mbPaintEngaged = true;


            //just-in-case, i.e. if this is not done elsewhere
            if (!mVP.mbVscMade) {
                InitScrollBar(0, false);
            }


            //paint recursion if vertical position is changed,
            // paint recursion MUST be finished before clearing mbPaintEngaged

            int iRecursionArgumentY = int.MinValue;
            // Painting may move the scroll bar, so the loop paints again with the new offset and
            // stops once the offset equals the one just painted. Without a scroll bar, the
            // do-while body runs once.
            do {
                //convert scrollbarposition to bitmap's y-position (cast == floor() yields to little values
                int iImgYRecursionArgumentY = (vPaintArgs.mbOnPrinter || !mVP.mbUseVsc) ? 0 : System.Convert.ToInt32((double)ScrollBarValue / (ScrollBarValueMax) * (mVP.miTotalHeight - mVP.miPicHeight));


                //close in on scrollbar position, otherwise arguments are omitted since they do not affect the result
                if (iImgYRecursionArgumentY == iRecursionArgumentY) {
                    break;
                }
                mVP.Paint(mSession, vPaintArgs, mPaintBorderArgs, mLayoutArgs, iImgYRecursionArgumentY);
                iRecursionArgumentY = iImgYRecursionArgumentY;
            } while (mVP.mbUseVsc);


            // The paint arguments are disposed here, so the caller must not use them afterwards.
            vPaintArgs.Dispose();


            mVP.mbPaintEngaged = false;
        }


        protected internal abstract Size ClientSize { get; }
        public abstract Color BackColor { get; set; }
        public abstract bool Border { set; }
        protected internal abstract cVP.nCursor Cursor { set; }


        protected internal abstract void Invalidate();
        protected internal abstract void Refresh();


        protected internal abstract bool Visible { get; set; }


        protected internal abstract int OffsetX { get; }
        protected internal abstract int OffsetY { get; }
        protected internal abstract bool Contains(int viX, int viY);
        protected internal abstract bool OrientationIsPortrait { get; }


        //never ever blocks events => see caller
        protected internal abstract void InitScrollBar(cVP.cVscValues vValues, bool vbBlockEvents, bool vbMayShow = true);
        protected internal abstract int ScrollBarValue { get; set; }
        protected internal abstract int ScrollBarValueMin { get; }
        protected internal abstract int ScrollBarValueMax { get; }
        protected internal abstract double ScrollBarPosition { get; }
        protected abstract void HideAndResetScrollBar();
    }


}
