/*
 * Binds the core breakout game (cGame) to WinForms controls. It supplies the sizes, colours,
 * invalidation and frame timer that the base class drives, and it passes mouse and paint events
 * back to the game. The constructor hands a cPlayersWin to base.Init, stores the controls and
 * subscribes the handlers. Dispose detaches those handlers, calls base.Dispose and then drops the
 * control references. Each timer tick runs TimerTick, and SetPaintFac lays out the info strip and
 * playfield inside the game panel and passes the pixel scale to mPaintArgs. GetKey maps hardware
 * keys onto the game's nKey values.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
#pragma warning disable 109



using Vok.Core;
using Vok.Core.Training.BreakOut;
using Vok.GUI.Win;


namespace Vok.GUI.Win.Training.BreakOut
{
    class cGameWin : cGame
    {
        /// <summary>
        /// Frames are driven by this WinForms timer, whose Tick runs on the UI thread; the base
        /// switches it on and off through EnableTimer.
        /// </summary>
        System.Windows.Forms.Timer tmrNextFrame = new System.Windows.Forms.Timer();

        // hardware keyboard data used for "game keys"

        internal static System.Windows.Forms.Keys mkeyPL1_UP = System.Windows.Forms.Keys.Up;
        internal static System.Windows.Forms.Keys mkeyPL1_DOWN = System.Windows.Forms.Keys.Down;
        internal static System.Windows.Forms.Keys mkeyPL1_LEFT = System.Windows.Forms.Keys.Left;
        internal static System.Windows.Forms.Keys mkeyPL1_RIGHT = System.Windows.Forms.Keys.Right;
        internal static System.Windows.Forms.Keys mkeyPL1_FIRE = System.Windows.Forms.Keys.ControlKey;
        internal static System.Windows.Forms.Keys mkeyPL2_UP = System.Windows.Forms.Keys.NumPad8;
        internal static System.Windows.Forms.Keys mkeyPL2_DOWN = System.Windows.Forms.Keys.NumPad5;
        internal static System.Windows.Forms.Keys mkeyPL2_LEFT = System.Windows.Forms.Keys.NumPad4;
        internal static System.Windows.Forms.Keys mkeyPL2_RIGHT = System.Windows.Forms.Keys.NumPad6;
        internal static System.Windows.Forms.Keys mkeyPL2_FIRE = System.Windows.Forms.Keys.NumPad0;

        /// <summary>
        /// This is a second set for player 2: GetKey accepts either the numpad key or the matching
        /// letter key for the same action.
        /// </summary>
        internal static System.Windows.Forms.Keys mkeyPL2_UP_ALT = System.Windows.Forms.Keys.E;
        internal static System.Windows.Forms.Keys mkeyPL2_DOWN_ALT = System.Windows.Forms.Keys.D;
        internal static System.Windows.Forms.Keys mkeyPL2_LEFT_ALT = System.Windows.Forms.Keys.S;
        internal static System.Windows.Forms.Keys mkeyPL2_RIGHT_ALT = System.Windows.Forms.Keys.F;
        internal static System.Windows.Forms.Keys mkeyPL2_FIRE_ALT = System.Windows.Forms.Keys.Space;
        /// <summary>
        /// This field is private, unlike the others, and it is not part of the key help that
        /// cPlayersWin.KeyInfos builds from the fields above.
        /// </summary>
        static System.Windows.Forms.Keys mkeyCHEAT = System.Windows.Forms.Keys.Oemplus;

        /// <summary>
        /// The cast expects mPlayers to be a cPlayersWin, the type the constructor passes to
        /// base.Init; any other type would throw InvalidCastException.
        /// </summary>
        cPlayersWin PlayersWin
        {
            get
            {
                return (cPlayersWin ) mPlayers;
            }
        } // PlayersWin

        protected override Size PicScreenClientSize
        {
            get
            {
                return picScreen.ClientSize;
            }
        } // PicScreenClientSize 
        protected override Color PicScreenBackColor
        {
            get
            {
                return picScreen.BackColor;
            }
        } // PicScreenBackColor

        private Panel pnlGame;
        private PictureBox picScreen;
        private PictureBox picInfo;
        private ToolTip ToolTip1;

        internal cGameWin(cSession vSession, System.Windows.Forms.Panel vpnlGameBackground, 
                  System.Windows.Forms.PictureBox vpicScreen, System.Windows.Forms.PictureBox vpicInfo,
                  System.Windows.Forms.ToolTip vToolTip,
                  string vsDefaultUserName, cGame.AskNextVoc vdelAskNextVoc) : 
               base(vSession, vdelAskNextVoc)
        {
            base.Init(new cPlayersWin(vpicInfo, vToolTip, mPaintArgs, vsDefaultUserName, vSession.mUI));

            pnlGame = vpnlGameBackground;
            picScreen = vpicScreen;
            picInfo = vpicInfo;
            ToolTip1 = vToolTip;
            tmrNextFrame.Interval = 2;

            // Every handler attached here is removed in Dispose through the same method, so the
            // two lists must be kept in step when handlers are added.
            picScreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picScreen_MouseDown);
            picScreen.Paint += new System.Windows.Forms.PaintEventHandler(this.picScreen_Paint);
            picInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picInfo_MouseDown);
            picInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picInfo_MouseMove);
            picInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.picInfo_Paint);
            tmrNextFrame.Tick += new System.EventHandler(this.tmrNextFrame_Tick);

        } // Konstruktor

        protected override void PicScreenInvalidate()
        {
            picScreen.Invalidate();
        } // PicScreenInvalidate
        protected override void PicScreenInvalidate(System.Drawing.Rectangle vrecRegion)
        {
            // false leaves child controls of picScreen out of the invalidated region.
            picScreen.Invalidate( vrecRegion, false);
        } // PicScreenInvalidate
        protected override void PicInfoInvalidate()
        {
            picInfo.Invalidate();
        } // PicInfoInvalidate
        protected override void EnableTimer(bool vbEnabled)
        {
            tmrNextFrame.Enabled = vbEnabled;
        } // EnableTimer
        protected override void BringToFront()
        {
            // The panel is made visible before it is raised. SendToBack only hides it and does not
            // change the z-order.
            pnlGame.Visible = true;
            pnlGame.BringToFront();
        } // BringToFront

        protected override void SendToBack()
        {
            pnlGame.Visible = false;
        } // SendToBack

        private void tmrNextFrame_Tick(object sender, System.EventArgs e)
        {
            this.TimerTick();
        } // tmrNextFrame_Tick

        /// <summary>
        /// Returns -1 cast to nKey when no game key applies: while Alt is held, for Escape, or for
        /// any unmapped key. The checks run in order, so if a binding were set to a key already
        /// used above, the earlier mapping wins; for example, player 1 is checked before player 2.
        /// </summary>
        internal static cGame.nKey GetKey(System.Windows.Forms.Keys keyC, bool vbAltPressed)
        {
            if (vbAltPressed)
                return (cGame.nKey)(-1);
            if (keyC == System.Windows.Forms.Keys.Escape)
                return (cGame.nKey)(-1);
            if (keyC == mkeyPL1_UP)
                return cGame.nKey.PL1_UP;
            if (keyC == mkeyPL1_DOWN)
                return cGame.nKey.PL1_DOWN;
            if (keyC == mkeyPL1_LEFT)
                return cGame.nKey.PL1_LEFT;
            if (keyC == mkeyPL1_RIGHT)
                return cGame.nKey.PL1_RIGHT;
            if (keyC == mkeyPL1_FIRE)
                return cGame.nKey.PL1_FIRE;
            if (keyC == mkeyPL2_UP || keyC == mkeyPL2_UP_ALT)
                return cGame.nKey.PL2_UP;
            if (keyC == mkeyPL2_DOWN || keyC == mkeyPL2_DOWN_ALT)
                return cGame.nKey.PL2_DOWN;
            if (keyC == mkeyPL2_LEFT || keyC == mkeyPL2_LEFT_ALT)
                return cGame.nKey.PL2_LEFT;
            if (keyC == mkeyPL2_RIGHT || keyC == mkeyPL2_RIGHT_ALT)
                return cGame.nKey.PL2_RIGHT;
            if (keyC == mkeyPL2_FIRE || keyC == mkeyPL2_FIRE_ALT)
                return cGame.nKey.PL2_FIRE;
            if (keyC == mkeyCHEAT)
                return cGame.nKey.CHEAT;
            // Return is fixed here and cannot be rebound through the static fields.
            if (keyC == System.Windows.Forms.Keys.Return)
                return cGame.nKey.Enter;
            
            return (cGame.nKey)(-1);
        } // GetKey

        protected override void Dispose()
        {
            // Each block swallows its exceptions, so a failure while detaching handlers does not
            // stop base.Dispose or the clearing of references.
            try
            {
                picScreen.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.picScreen_MouseDown);
                picScreen.Paint -= new System.Windows.Forms.PaintEventHandler(this.picScreen_Paint);
                picInfo.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.picInfo_MouseDown);
                picInfo.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.picInfo_MouseMove);
                picInfo.Paint -= new System.Windows.Forms.PaintEventHandler(this.picInfo_Paint);
            }
            catch { }
            base.Dispose();

            try
            {
                pnlGame = null;
                picScreen = null;
                picInfo = null;
                ToolTip1 = null;
            }
            catch { }
        } // Dispose

        /// <summary>
        /// Uses a whole number of pixels per field that fits the panel, limited by MinMaxInt to
        /// 6..100. It centres the playfield and places the info strip directly above it with a 2 px
        /// gap. Example: panel 440×302, picInfo height 20, screen 40×20 fields: the usable height
        /// is 302−22=280, and the factor is min(440/40=11, 280/20=14)=11. Left is (440−440)/2=0 and
        /// top is (280−220)/2=30, so picInfo gets (0,30,440,20) and picScreen gets (0,52,440,220).
        /// With the minimum of 6, a small panel can yield a playfield wider than the panel and a
        /// negative offset.
        /// </summary>
        protected override void SetPaintFac()
        {
            const int miBORDER_L = 0;
            const int miBORDER_R = 0;
            const int miBORDER_T = 0;
            const int miBORDER_B = 0;
            const int miGAP_INFO = 2;
            const int miPIXELS_PER_FIELD_MIN = 6;
            const int miPIXELS_PER_FIELD_MAX = 100;

            // Without paint args or a current screen there is nothing to size, so the layout is
            // left as it is until both exist.
            if (mPaintArgs == null)
                return;
            if (mCurScreen == null)
                return;

            int iDestWidth = pnlGame.ClientRectangle.Width;
            int iDestHeight = pnlGame.ClientRectangle.Height - (picInfo.Height + miGAP_INFO);

            int iFac = System.Math.Min(Vok.Core.gV.DivFloor(iDestWidth, mCurScreen.miSizeX),
                                       Vok.Core.gV.DivFloor(iDestHeight, mCurScreen.miSizeY));
            iFac = Vok.Core.gV.MinMaxInt(iFac, miPIXELS_PER_FIELD_MIN, miPIXELS_PER_FIELD_MAX);

            int jLeft = Vok.Core.gV.HalfFloor(iDestWidth - (iFac * mCurScreen.miSizeX));
            int jTop = Vok.Core.gV.HalfFloor(iDestHeight - (iFac * mCurScreen.miSizeY));

            picInfo.SetBounds(jLeft, jTop, iFac * mCurScreen.miSizeX, picInfo.Height);

            picScreen.SetBounds(jLeft,
                                      jTop + picInfo.Height + miGAP_INFO,
                                      iFac * mCurScreen.miSizeX,
                                      iFac * mCurScreen.miSizeY);

            // The same factor goes to both axes, so fields stay square.
            mPaintArgs.SetPaintFac(iFac, iFac);
        } // SetPaintFac

        private void picScreen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right click on the playfield triggers Cheat, just as the cheat key does.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                Cheat();
        } // picScreen_MouseDown

        private void picScreen_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (mCurScreen != null)
                mCurScreen.Paint(e.Graphics, mPaintArgs);
            // The map is painted after the screen, so it lies on top of it.
            if (mbShowMap)
                mMap.Paint(e.Graphics, mPaintArgs);
        } // picScreen_Paint

        private void picInfo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (mPlayers == null)
                return;

            // A click on the key help toggles it. The same click is also passed on as a player
            // count, which is 0 when X is outside both player areas.
            if ( PlayersWin.Info_MouseOnKeys( sender, e))
                ToggleKeyInfo();
            
            SetPlayerCount(PlayersWin.Info_PlayerCountOfMousePos(sender, e));
            
        } // picInfo_MouseDown

        private void picInfo_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (mPlayers != null)
                PlayersWin.Info_MouseOver(sender, e, mSession.mUI);
        } // picInfo_MouseMove

        private void picInfo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Both paint args and players must exist before the strip can be drawn.
            if (mPaintArgs != null)
                if (mPlayers != null)
                    mPlayers.Info_Paint(mSession, e.Graphics, mPaintArgs);
        } // picInfo_Paint

    } // cGameWin

} // Namespace
