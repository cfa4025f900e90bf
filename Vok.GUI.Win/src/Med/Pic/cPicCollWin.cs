using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Med.Pic;

namespace Vok.GUI.Win.Med.Pic
{
    /// <summary>
    /// Shows a picture of a picture collection, or a picture file, in a PictureBox. The picture
    /// keeps its proportions and is centred in the bounds the form reserved for it.
    /// </summary>
    internal static class cPicCollWin
    {
        /// <summary>
        /// Loads a picture file; false (and no picture) when it is missing or unreadable.
        /// </summary>
        internal static bool ShowPicFile(string vsPth, PictureBox vpic, Rectangle vrecBounds)
        {
            Image oImage = LoadImage(vsPth);
            vpic.Image = oImage;
            if (oImage == null)
            {
                return false;
            }
            Fit(oImage.Width, oImage.Height, vpic, vrecBounds);
            return true;
        }

        /// <summary>
        /// Extracts the picture of the collection to vsTempPth and shows it from there.
        /// </summary>
        internal static bool ShowPicFile(cPicColl vPicColl, cPicCollFile vFile, cUI vUI, string vsTempPth, PictureBox vpic, Rectangle vrecBounds)
        {
            if (vPicColl == null || vFile == null || !vPicColl.ExtractFile(vFile, vsTempPth))
            {
                vpic.Image = null;
                return false;
            }
            Image oImage = LoadImage(vsTempPth);
            vpic.Image = oImage;
            if (oImage == null)
            {
                return false;
            }
            SetPosition(vFile, vpic, vrecBounds);
            return true;
        }

        /// <summary>
        /// Sizes and places the PictureBox for the collection picture, without loading it.
        /// </summary>
        internal static void SetPosition(cPicCollFile vFile, PictureBox vpic, Rectangle vrecBounds)
        {
            if (vFile == null)
            {
                vpic.Bounds = vrecBounds;
                return;
            }
            Fit(vFile.miWidth_px, vFile.miHeight_px, vpic, vrecBounds);
        }

        private static void Fit(int viWidth_px, int viHeight_px, PictureBox vpic, Rectangle vrecBounds)
        {
            vpic.SizeMode = PictureBoxSizeMode.StretchImage;
            if (viWidth_px <= 0 || viHeight_px <= 0 || vrecBounds.Width <= 0 || vrecBounds.Height <= 0)
            {
                vpic.Bounds = vrecBounds;
                return;
            }
            double dScale = Math.Min(vrecBounds.Width / (double)viWidth_px, vrecBounds.Height / (double)viHeight_px);
            int iWidth = Math.Max(1, (int)Math.Round(viWidth_px * dScale));
            int iHeight = Math.Max(1, (int)Math.Round(viHeight_px * dScale));
            vpic.Bounds = new Rectangle(vrecBounds.Left + (vrecBounds.Width - iWidth) / 2, vrecBounds.Top + (vrecBounds.Height - iHeight) / 2, iWidth, iHeight);
        }

        /// <summary>
        /// The picture is copied into memory, so the file is not kept open and can be overwritten.
        /// </summary>
        private static Image LoadImage(string vsPth)
        {
            if (string.IsNullOrEmpty(vsPth) || !File.Exists(vsPth))
            {
                return null;
            }
            try
            {
                using (FileStream fs = new FileStream(vsPth, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Image oImage = Image.FromStream(fs))
                {
                    return new Bitmap(oImage);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
