using System;
using System.Drawing;
using System.Drawing.Printing;
using Vok.Core.UI;

namespace Vok.Core.Export.Printing
{
    /// <summary>
    /// The font of printed cells and its text renderer for the resolution of the page being
    /// printed; Init prepares it for a page, BeginPrint for a new print run.
    /// </summary>
    public class cPrintDocStyle
    {
        private Font mfntFont;
        private float mfDpiX;
        private float mfDpiY;

        internal cTextRendererMultiLine mTextRendererML;
        internal int miFontHeight_px;
        internal int miFontAscent_px;

        public cPrintDocStyle(Font vfntFont)
        {
            mfntFont = vfntFont;
        }

        internal void BeginPrint(PrintEventArgs e)
        {
            mfDpiX = 0;
            mfDpiY = 0;
        }

        /// <summary>
        /// The renderer is made again only when the resolution changed.
        /// </summary>
        internal void Init(PrintPageEventArgs e)
        {
            if (mTextRendererML != null && mfDpiX == e.Graphics.DpiX && mfDpiY == e.Graphics.DpiY)
                return;
            mfDpiX = e.Graphics.DpiX;
            mfDpiY = e.Graphics.DpiY;
            if (mTextRendererML != null)
                mTextRendererML.Dispose();
            mTextRendererML = new cTextRendererMultiLine(mfDpiX / 100f, mfDpiY / 100f);
            mTextRendererML.Font = mfntFont;
            miFontHeight_px = mTextRendererML.FontHeight;
            FontFamily xFamily = mfntFont.FontFamily;
            // The ascent in points, turned into pixels at 72 points per inch.
            miFontAscent_px = Convert.ToInt32(mfntFont.SizeInPoints * xFamily.GetCellAscent(mfntFont.Style) / xFamily.GetEmHeight(mfntFont.Style) * mfDpiY / 72f);
        }
    }
}
