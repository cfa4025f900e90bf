/*
 * Connects one statistics line of the training view to WinForms labels: an icon caption, an
 * optional text caption, the value label and optional horizontal and vertical separator lines. The
 * base class calls the overridden hooks. InitType picks the icon and sets the tooltips, Layout
 * positions the value label within the given width, and ShowControls sets visibility from
 * mbVisible. The Info properties pass text, tooltip, colours and alignment to the value label.
 * Every use of the optional labels checks them for null, so the short constructor is safe to use.
 */
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Training;
using static Vok.Core.cOS;

namespace Vok.GUI.Win.Training
{
    class cUnitStatLineWin : cUnitStatLineUI
    {
        private System.Windows.Forms.Label mlblInfo;
        private System.Windows.Forms.Label mlblImgInfoCapt;
        private System.Windows.Forms.Label mlblInfoCapt;
        private System.Windows.Forms.Label mlblLinInfoHor;
        private System.Windows.Forms.Label mlblLinInfoVert;
        private System.Windows.Forms.ToolTip mToolTip;
        /// <summary>
        /// Compact form: the text caption and both separator lines stay null, so ShowControls
        /// always uses the icon as the caption.
        /// </summary>
        public cUnitStatLineWin(
            Label vlblInfo,
            Label vlblImgInfoCapt,
            ToolTip vToolTip)
        {
            mlblInfo = vlblInfo;
            mlblImgInfoCapt = vlblImgInfoCapt;
            mlblInfoCapt = null; mlblLinInfoHor = null; mlblLinInfoVert = null;
            mToolTip = vToolTip;
        }
        public cUnitStatLineWin(
            Label vlblInfo,
            Label vlblImgInfoCapt,
            Label vlblInfoCapt,
            Label vlblLinInfoHor,
            Label vlblLinInfoVert,
            ToolTip vToolTip)
        {
            mlblInfo = vlblInfo;
            mlblImgInfoCapt = vlblImgInfoCapt;
            mlblInfoCapt = vlblInfoCapt;
            mlblLinInfoHor = vlblLinInfoHor;
            mlblLinInfoVert = vlblLinInfoVert;
            mToolTip = vToolTip;
        }
        /// <summary>
        /// Only the separator lines take the colour, so with the compact constructor this does
        /// nothing.
        /// </summary>
        protected override void InitLineStyle(Color voColor)
        {
            if (mlblLinInfoHor != null) mlblLinInfoHor.BackColor = voColor;
            if (mlblLinInfoVert != null) mlblLinInfoVert.BackColor = voColor;
        }
        /// <summary>
        /// The value label and the icon get the bare tooltip base, and the text caption gets the
        /// base plus a colon, so "Time" becomes "Time:".
        /// </summary>
        protected override void InitType(nType veType, string vsToolTipBase)
        {
            base.InitType(vsToolTipBase);
            mlblImgInfoCapt.Image = StatImage(veType);
            mToolTip.SetToolTip(mlblImgInfoCapt, vsToolTipBase);
            if (mlblInfoCapt != null) mlblInfoCapt.Text = vsToolTipBase + ":";
            mToolTip.SetToolTip(mlblInfo, vsToolTipBase);
            if (mlblLinInfoHor != null) cMonoProblemWin.CTR_ExtraBringToFront(mlblLinInfoHor);
        }
        /// <summary>
        /// Each type has a V4 and a V7 image chosen by the current skin, and TimeCopy reuses the
        /// Time icon. An unlisted type returns null, which leaves the label without an image.
        /// </summary>
        private static Image StatImage(nType veType)
        {
            switch (veType)
            {
                case nType.Time:
                    if (!gM.Skin.V7)
                        return Properties.Resources.V4_Training_Stat_Time;
                    return Properties.Resources.V7_Training_Stat_Time;
                case nType.Progress:
                    if (!gM.Skin.V7)
                        return Properties.Resources.V4_Training_Stat_Progress;
                    return Properties.Resources.V7_Training_Stat_Progress;
                case nType.Points:
                    if (!gM.Skin.V7)
                        return Properties.Resources.V4_Training_Stat_Points;
                    return Properties.Resources.V7_Training_Stat_Points;
                case nType.PerCent:
                    if (!gM.Skin.V7)
                        return Properties.Resources.V4_Training_Stat_PerCent;
                    return Properties.Resources.V7_Training_Stat_PerCent;
                case nType.Speed:
                    if (!gM.Skin.V7)
                        return Properties.Resources.V4_Training_Stat_Speed;
                    return Properties.Resources.V7_Training_Stat_Speed;
                case nType.Mark:
                    if (!gM.Skin.V7)
                        return Properties.Resources.V4_Training_Stat_Mark;
                    return Properties.Resources.V7_Training_Stat_Mark;
                case nType.TimeCopy:
                    if (!gM.Skin.V7)
                        return Properties.Resources.V4_Training_Stat_Time;
                    return Properties.Resources.V7_Training_Stat_Time;
                default:
                    return null;
            }
        }
        /// <summary>
        /// The icon stays hidden until ShowControls decides. The value label is right-aligned with
        /// a Pix(16) margin: if Pix(16) is 16, a width of 200 and a label 80 wide give Left = 104.
        /// </summary>
        protected override void Layout(int viInfoWidth_Px, Color voBackColor)
        {
            mlblImgInfoCapt.Visible = false;
            if (gM.Skin.V4To6) mlblImgInfoCapt.BackColor = voBackColor;
            mlblInfo.Left = viInfoWidth_Px - Pix(16) - mlblInfo.Width;
            if (mlblLinInfoHor != null && mlblLinInfoVert != null)
            {
                // The horizontal line leaves Pix(9) + Pix(8) of the width free. The vertical line
                // starts at its right end and is Pix(1) wide, so the two lines form a corner.
                mlblLinInfoHor.Width = viInfoWidth_Px - Pix(9) - Pix(8);
                mlblLinInfoVert.Left = mlblLinInfoHor.Right;
                mlblLinInfoVert.Width = Pix(1);
            }
            if (gM.Skin.V4To6 && mlblInfoCapt != null)
                mlblInfoCapt.BackColor = voBackColor;
        }
        /// <summary>
        /// The icon shows when symbols are requested or when there is no text caption, and the text
        /// caption shows only otherwise, so at most one caption is visible. When mbVisible is
        /// false, everything is hidden.
        /// </summary>
        protected override void ShowControls(bool vbShowSymbol)
        {
            mlblImgInfoCapt.Visible =
                mbVisible && (vbShowSymbol || mlblInfoCapt == null);
            if (mlblInfoCapt != null) mlblInfoCapt.Visible =
                mbVisible && !vbShowSymbol;
            mlblInfo.Visible = mbVisible;
            if (mlblLinInfoHor != null) mlblLinInfoHor.Visible = mbVisible;
            if (mlblLinInfoVert != null) mlblLinInfoVert.Visible = mbVisible;
        }
        /// <summary>
        /// Control.Refresh repaints the value label at once instead of waiting for the next paint
        /// message.
        /// </summary>
        protected override void RefreshInfo()
        {
            mlblInfo.Refresh();
        }
        protected override string InfoText
        {
            set { mlblInfo.Text = value; }
            get { return mlblInfo.Text; }
        }
        /// <summary>
        /// The tooltip is msToolTipBase followed by the given text, so the type name always comes
        /// first.
        /// </summary>
        protected override string InfoToolTip
        {
            set { mToolTip.SetToolTip(mlblInfo, msToolTipBase + value); }
        }
        protected override Color InfoBackColor
        {
            set { mlblInfo.BackColor = value; }
        }
        protected override Color InfoForeColor
        {
            set { mlblInfo.ForeColor = value; }
        }
        protected override bool InfoAlignCenter
        {
            // The text is centred when true and right-aligned when false, and always at the top.
            set { mlblInfo.TextAlign = value ? ContentAlignment.TopCenter :
              ContentAlignment.TopRight; }
        }
    }
}
