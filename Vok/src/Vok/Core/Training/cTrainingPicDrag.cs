/*
 * Keeps the state of a box that shows plain text being dragged during training, and paints it onto
 * a Graphics object. Clear resets colours, text and size, InitMaximize can only enlarge the size,
 * and SetText stores the text and where to draw it. Paint always fills the background but draws
 * text only when the box is visible, has text and has a font.
 */
using System.Drawing;
using Vok.Core.UI;

namespace Vok.Core.Training
{
    public class cTrainingPicDrag
    {
        private bool mbVisible;
        private Color moBack;
        private string msText;
        public int Width
        {
            get
            {
                return miWidth_px;
            }
        }

        public int Height
        {
            get
            {
                return miHeight_px;
            }
        }
        private Font mfntText;
        private Color moText;
        private int miXPos;
        private int miYPos;
        private int miWidth_px;
        private int miHeight_px;
        /// <summary>
        /// The size starts at 1 by 1 pixel so that InitMaximize has a positive minimum to grow
        /// from.
        /// </summary>
        internal void Clear(cColors vColors)
        {
            mbVisible = false;
            moBack = vColors.Col(cColors.nType.SystemWindow);
            moText = vColors.Col(cColors.nType.SystemWindowText);
            msText = "";
            mfntText = null;
            miXPos = 0;
            miYPos = 0;
            miWidth_px = 1;
            miHeight_px = 1;
        }

        /// <summary>
        /// Grows each dimension only when the new value is larger than the current one and smaller
        /// than the primary screen. For example, a width of 300 replaces 1, but a later width of
        /// 200 is ignored.
        /// </summary>
        internal void InitMaximize(int viTextWidth_px, int viTextHeight_px)
        {
            if (viTextWidth_px > miWidth_px && viTextWidth_px < gM.miPRIMARY_SCREEN_WIDTH)
            {
                miWidth_px = viTextWidth_px;
            }
            if (viTextHeight_px > miHeight_px && viTextHeight_px < gM.miPRIMARY_SCREEN_HEIGHT)
            {
                miHeight_px = viTextHeight_px;
            }
        }
        internal bool Visible
        {
            set
            {
                mbVisible = value;
            }
        }
        /// <summary>
        /// A single renderer is shared by all instances, so Paint sets its font again before each
        /// draw.
        /// </summary>
        private static cTextRenderer mTextRenderer = new cTextRenderer(1f, 1f);

        internal Color BackColor
        {
            set { moBack = value; }
        }

        internal void SetText(VEntry.cVBits vVBits, Font vfntText, Color voTextColor, int viXPos, int viYPos, VEntry.Sty.cStys vStys)
        {
            // Keeps only the text with its styling removed.
            msText = vStys.TextWithoutStyle(vVBits, false).msText;
            mfntText = vfntText;
            moText = voTextColor;
            miXPos = viXPos;
            miYPos = viYPos;
        }

        internal void Paint(Graphics g)
        {
            // The background is cleared even when nothing else is drawn, so a hidden box still
            // shows its back colour.
            g.Clear(moBack);
            if (!mbVisible || string.IsNullOrEmpty(msText) || mfntText == null)
            {
                return;
            }

            mTextRenderer.Font = mfntText;
            mTextRenderer.DrawText(g, msText, miXPos, miYPos, moText);
        }
    }

}
