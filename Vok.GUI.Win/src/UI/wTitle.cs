/*
 * Title page shown inside the main frame: a stretched title picture supplied by uTitle, with an
 * optional upgrade panel placed on a balloon bitmap. The constructor loads the balloon resource,
 * resolves texts and colours, and calls mU.New2. Show loads the title picture once, sets the
 * panel's visibility from mU.OfferUpgradeToV7 and hands the control to ShowFrameChildForm.
 * Form_Layout places the panel relative to the picture size. imgTitle_Paint works back from the
 * panel position to draw the balloon behind it, so both must use the same inset constants.
 */
using Vok.Core.UI;
using Vok.GUI.Win.Frame;
using System;
using System.Windows.Forms;
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using System.Drawing;
using Vok.GUI.Win.Properties;
using Microsoft.VisualBasic;

namespace Vok.GUI.Win.UI
{
    partial class wTitle : IwFrameChildHideable
    {
        private const nForm meForm = nForm.Title;
        private uTitle mU;
        private bool mbInitializeDone;

        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;

        private const int miPNL_UPGRADE_INSET_IN_BALLOON_X_px = 15;             // distance in original resolution
        private const int miPNL_UPGRADE_INSET_IN_BALLOON_Y_px = 15;             // distance in original resolution
        /// <summary>
        /// These label colours are fixed rather than taken from the colour scheme. ColorsChanged
        /// reapplies them, and the hover handlers switch the link label between the two.
        /// </summary>
        private Color moUPGRADE_TO_V7_TEXT = Color.Black;
        private Color moUPGRADE_TO_V7_TEXT_HIGHLIGHT = Color.FromArgb(1, 172, 224);
        private Bitmap mbmpBalloon;
        /// <summary>
        /// Set after the first Show, so the bitmap from mU.LoadTitleBitmap is loaded only once per
        /// instance.
        /// </summary>
        private bool mbBitmapLoaded;

        internal wTitle(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uTitle(mSession);

            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

            // start resources
            try
            {
                mbmpBalloon = Properties.Resources.V4_Title_Balloon;
            }
            catch
            {
                // If the resource cannot be loaded, mbmpBalloon stays null, and imgTitle_Paint
                // then skips drawing the balloon.
                gM.UnexpectedCase();
            }

            // start unskinnable controls

            mControlsV7 = new cControlsV7Win(this);


            // start normal controls
            UIChanged();
            ColorsChanged();

            mU.New2();
            mbInitializeDone = true;
        }

        internal void Show(uTitle.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);

            // start picBgImage
            if (mbBitmapLoaded == false)
            {
                picTitle.Image = mU.LoadTitleBitmap();
                mbBitmapLoaded = true;
            }
            // end picBgImage

            ShowControls();

            mSession.W.ShowFrameChildForm(meForm, this, mU, this);

        }

        public new Size Size
        {
            get
            {
                return base.Size;
            }

            set
            {
                mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                base.Size = value;
            }
        }

        public new Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }

            set
            {
                mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                base.ClientSize = value;
            }
        }

        internal void UIChanged(cUI.nResolveMode veMode = cUI.nResolveMode.FirstTime)
        {
            mUI = mSession.mUI;
            mU.UIChanged2();

            cUIWin.Res(mSession, this, ToolTip1, meForm, veMode);

            // Resource ids 10395 to 10400, with their default texts, fill the four upgrade labels.
            // The two multi-line labels join two resources with a CRLF.
            lblUpgradeToV7Title.Text = mUI.Res(10395, "Lieber Vokabeltrainer-Nutzer,");
            lblUpgradeToV7Text1.Text = mUI.Res(10396, "der neue Vokabeltrainer 7.0 ist da!") + Constants.vbCrLf + mUI.Res(10397, "Wir bieten Ihnen die neue Version als Download zum halben Preis für 8,99€ (statt 17,99€) an. Sichern Sie sich den Preisvorteil von 9,00€.");
            lblUpgradeToV7.Text = ">> " + mUI.Res(10398, "mehr erfahren");
            lblUpgradeToV7Text2.Text = mUI.Res(10399, "Viel Erfolg beim Vokabellernen wünscht") + Constants.vbCrLf + mUI.Res(10400, "Ihr Wellerel-Team");
        }

        internal void ColorsChanged(cColors.nResolveMode veMode = cColors.nResolveMode.FirstTime)
        {
            // The fixed label colours are set after ResolveColors, so these are the values the
            // labels end up with.
            mSession.W.ResolveColors(this, meForm, veMode);
            lblUpgradeToV7Title.ForeColor = moUPGRADE_TO_V7_TEXT_HIGHLIGHT;
            lblUpgradeToV7Text1.ForeColor = moUPGRADE_TO_V7_TEXT;
            lblUpgradeToV7.ForeColor = moUPGRADE_TO_V7_TEXT;
            lblUpgradeToV7Text2.ForeColor = moUPGRADE_TO_V7_TEXT;
        }

        internal void ShowControls()
        {
            // start non-framework
            pnlUpgradeToV7.Visible = mU.OfferUpgradeToV7;

            // Repaints the picture, so imgTitle_Paint adds or drops the balloon to match the new
            // panel visibility.
            picTitle.Invalidate();
        }

        public void FormShown()
        {

            cFormsWin.FormShown(this, meForm);
            mSession.SetHelpTopic(this, cHelp.nTopic.Title);
        }

        public void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar);
        }

        public void Form_KeyDown(object sender, KeyEventArgs e)
        {
        }

        public void Form_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void Form_Layout(Object sender, LayoutEventArgs e)
        {
            if (mbInitializeDone)
            {
                if (gF.LayoutAffectsControl(e, this))
                {
                    // The picture fills the whole control, and the panel position below is derived
                    // from the picture's client size.
                    picTitle.SetBounds(cOS.Pix(0), cOS.Pix(0),
                                     this.ClientRectangle.Width, this.ClientRectangle.Height);

                    // start arrange controls
                    double dColumnWidth0 = picTitle.ClientRectangle.Width * 0.49189814814814814;
                    double dColumnWidth1 = picTitle.ClientRectangle.Height * 0.4117647058823529;
                    // Example with picTitle at 0,0, sized 840x691, and a 300x200 balloon:
                    // 840*0.4919 gives 413, so the balloon's left is 413-300=113. For the top,
                    // 691*0.4118 is 284.5 and 200*0.5873 is 117.5, so the top is 167. Math.Max
                    // keeps both at 0 or more, and the panel lands 15 px inside, at 128,182.
                    var iAbsImgLeft_px = Math.Max(picTitle.Left + (int)dColumnWidth0 - mbmpBalloon.Width, 0);
                    var iAbsImgTop_px = Math.Max(picTitle.Top + (int)(dColumnWidth1 - mbmpBalloon.Height * 0.5873015873015873), 0);
                    pnlUpgradeToV7.Left = iAbsImgLeft_px + miPNL_UPGRADE_INSET_IN_BALLOON_X_px;
                    pnlUpgradeToV7.Top = iAbsImgTop_px + miPNL_UPGRADE_INSET_IN_BALLOON_Y_px;
                    // end arrange controls
                    picTitle.Invalidate();
                }
            }
        }

        private void imgTitle_Click(object sender, EventArgs e)
        {
            mU.ImgTitle_Click();
        }

        private void imgTitle_Paint(object sender, PaintEventArgs e)
        {
            if (mU.OfferUpgradeToV7 && mbmpBalloon != null)
            {
                // Reverses the layout: subtracting the inset and the picture's offset turns the
                // panel position back into the balloon's top-left corner in picTitle coordinates.
                // For example, a panel at 128,182 draws the balloon at 113,167.
                e.Graphics.DrawImage(mbmpBalloon, pnlUpgradeToV7.Left - miPNL_UPGRADE_INSET_IN_BALLOON_X_px - picTitle.Left,
                                      pnlUpgradeToV7.Top - miPNL_UPGRADE_INSET_IN_BALLOON_Y_px - picTitle.Top);
            }

            // mU.ImgTitle_Paint is called on every paint, whether or not the balloon is drawn.
            mU.ImgTitle_Paint();
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm);
        }

        public MenuStrip MainMenuStrip
        {
            get
            {
                // The title page has no menu of its own.
                return null;
            }
        }

        private void lblUpgradeToV7_MouseEnter(System.Object sender, System.EventArgs e)
        {
            lblUpgradeToV7.ForeColor = moUPGRADE_TO_V7_TEXT_HIGHLIGHT;
        }

        private void lblUpgradeToV7_MouseLeave(System.Object sender, System.EventArgs e)
        {
            lblUpgradeToV7.ForeColor = moUPGRADE_TO_V7_TEXT;
        }

        private void lblUpgradeToV7_Click(object sender, System.EventArgs e)
        {
            mU.LblUpgradeToV7Click();
        }


        public void HideUserControl()
        {
            HideForm();
        }

        public void Cancel(bool vbEndProgram = false)
        {
            HideForm();
        }
    }
}
