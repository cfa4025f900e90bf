/*
 * Measures how far a styled font's glyphs sit vertically from those of its regular style, so that
 * DrawText can shift styled text into line. For each family, size and style it renders a dot in
 * black onto a white bitmap and takes the lowest non-white row, caching the result. GetYCorrection
 * subtracts the styled row from the regular one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Vok.Core;
using Vok.Core.UI;

namespace Vok.GUI.Win;
internal static class cPreciseTextRendering
{
    private static Size msizMAX = new Size(int.MaxValue, int.MaxValue);
    /// <summary>
    /// Keyed as family*size*style-number; a failed measurement is stored as -1 and is not retried
    /// until Clear_DEV empties the cache.
    /// </summary>
    private static Dictionary<string, int> mdicRealCellAscent = new Dictionary<string, int>();

    internal static void Clear_DEV()
    {
        mdicRealCellAscent.Clear();
    }

    internal static int GetYCorrection(Font vfnt)
    {
        // Underline is ignored, so Regular|Underline returns 0 and Bold|Underline is treated as
        // Bold.
        FontStyle eGFStyle = vfnt.Style & ~FontStyle.Underline;
        if (eGFStyle == 0)
        {
            return 0;
        }
        int iRegularA = GetRealCellAscent(vfnt.FontFamily.Name, vfnt.SizeInPoints, FontStyle.Regular);
        if (iRegularA < 0)
        {
            // Problem gehabt?
            return 0;
        }
        int iA = GetRealCellAscent(vfnt.FontFamily.Name, vfnt.SizeInPoints, eGFStyle);
        if (iA < 0)
        {
            // Problem gehabt?
            return 0;
        }
        return iRegularA - iA;
    }

    private static int GetRealCellAscent(String vsFamily, float vfSize, FontStyle veFontStyle)
    {
        string sKey = vsFamily + "*" + vfSize.ToString() + "*" + ((int)veFontStyle).ToString();
        int iA = -1;
        if (mdicRealCellAscent.TryGetValue(sKey, out iA))
        {
            return iA;
        }
        try
        {
            using (Font fnt = new Font(vsFamily, vfSize, veFontStyle))
            {
                Size sizPoint = TextRenderer.MeasureText(".", fnt, msizMAX, TextFormatFlags.NoClipping | TextFormatFlags.NoPadding);
                // Twice a single space's width minus a double space's width; with widths of 10 and
                // 14 this is 6, so a dot 12 wide gets a bitmap 6 pixels wide, and never less than
                // 1.
                int iMaxKerning = 2 * TextRenderer.MeasureText(" ", fnt).Width - TextRenderer.MeasureText("  ", fnt).Width;
                using (Bitmap bmp = new Bitmap(Math.Max(sizPoint.Width - iMaxKerning, 1), sizPoint.Height))
                {
                    Graphics gBmp = Graphics.FromImage(bmp);
                    using (BufferedGraphics bg = BufferedGraphicsManager.Current.Allocate(gBmp, new Rectangle(0, 0, sizPoint.Width, sizPoint.Height)))
                    {
                        bg.Graphics.Clear(Color.White);
                        TextRenderer.DrawText(bg.Graphics, ".", fnt, new Point(0, 0), Color.Black, TextFormatFlags.NoClipping | TextFormatFlags.NoPadding);
                        bg.Render();
                    }
                    iA = LowestPixelY(bmp);
                }
            }
        }
        catch
        {
            gM.UnexpectedCase("");
            iA = -1;
        }
        mdicRealCellAscent.Add(sKey, iA);
        return iA;
    }

    /// <summary>
    /// Scans from the bottom row upward, left to right, and returns the first row holding any
    /// non-white pixel, or -1 if the bitmap is all white.
    /// </summary>
    private static int LowestPixelY(Bitmap vbmp)
    {
        for (int iY = vbmp.Height - 1; iY >= 0; iY--)
        {
            for (int iX = 0; iX <= vbmp.Width - 1; iX++)
            {
                Color o = vbmp.GetPixel(iX, iY);
                if (o.R < 255 | o.G < 255 | o.B < 255)
                {
                    return iY;
                }
            }
        }
        return -1;
    }
}
