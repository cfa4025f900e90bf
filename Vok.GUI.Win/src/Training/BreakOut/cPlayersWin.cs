/*
 * Extends the core cPlayers class with the WinForms parts of the breakout info strip: the picture
 * box and tooltip, hit tests of mouse X against pixel ranges kept by the base (miInfoLeft_px,
 * miInfoRight_px, miInfoKeysLeft_px, miInfoKeysRight_px), and the text of the key help. cGameWin
 * creates it with its controls and forwards mouse events to Info_MouseOnKeys, Info_MouseOver and
 * Info_PlayerCountOfMousePos. KeyInfos reads the static key fields of cGameWin, so changing those
 * bindings also changes the help text.
 */
using System.Drawing;
using System.Windows.Forms;
#pragma warning disable 109



using Vok.Core;
using Vok.Core.Training.BreakOut;
using Vok.GUI.Win;

namespace Vok.GUI.Win.Training.BreakOut
{
    class cPlayersWin : cPlayers
    {
        internal System.Windows.Forms.PictureBox mpicInfo;
        internal System.Windows.Forms.ToolTip mToolTip;

        internal cPlayersWin(System.Windows.Forms.PictureBox vpicInfo, System.Windows.Forms.ToolTip vToolTip, 
                             cPaintArgs vPaintArgs,
                             string vsDefaultUserName, cUI vUI) :
            base(vPaintArgs, vsDefaultUserName, vUI)
        {
            mpicInfo = vpicInfo;
            mToolTip = vToolTip;
            RefreshInfo();
        } // Konstruktor

        protected override void Dispose()
        {
            base.Dispose();
            mpicInfo = null;
            mToolTip = null;
        } // Dispose

        protected override bool PicInfoIsDefined
        {
            get
            {
                return (mpicInfo != null);
            }
        } // PicInfoIsDefined
        protected override void PicInfoInvalidate()
        {
            if (mpicInfo != null)
                mpicInfo.Invalidate();
        } // PicInfoInvalidate
        /// <summary>
        /// Unlike PicInfoInvalidate, there is no null check here: mpicInfo must be set, which
        /// PicInfoIsDefined reports.
        /// </summary>
        protected override Size PicInfoClientSize
        {
            get
            {
                return mpicInfo.ClientSize;
            }
        } // PicInfoClientSize
        protected override Color PicInfoBackColor
        {
            get
            {
                return mpicInfo.BackColor;
            }
        } // PicInfoBackColor

        internal bool Info_MouseOnKeys(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Both bounds are inclusive, so an X equal to either edge counts as on the keys.
            return (e.X >= miInfoKeysLeft_px) && !(e.X > miInfoKeysRight_px);
        } // Info_MouseOnKeys

        internal void Info_MouseOver(object sender, System.Windows.Forms.MouseEventArgs e, Vok.Core.cUI vUI)
        {
            if (mpicInfo == null)
                return;
            // While gV.Confirm(false) is true, the strip shows the default cursor and the tooltip
            // is left unchanged.
            if (Vok.Core.gV.Confirm(false))
            {
                mpicInfo.Cursor = Cursors.Default;
                return;
            }

            System.Windows.Forms.Cursor iCursorNeu = System.Windows.Forms.Cursors.Default;
            string siNeu = "";
            int iPlayerCount = Info_PlayerCountOfMousePos(sender, e);
            // The hand cursor and the mode tooltip appear only over a player area whose count
            // differs from miNPlayer.
            if (iPlayerCount > 0)
                if (iPlayerCount != miNPlayer)
                {
                    iCursorNeu = System.Windows.Forms.Cursors.Hand;
                    siNeu = Vok.Core.gV.Tx(vUI.Res(9252, "Mausklick = ~1-Spieler-Modus"), gV.CultStr(iPlayerCount + 1, true));
                }
            // This is checked after the player areas, so where the key area overlaps one of them,
            // the help cursor and key tooltip replace the player hint.
            if (Info_MouseOnKeys(sender, e))
            {
                iCursorNeu = System.Windows.Forms.Cursors.Help;
                siNeu = msInfoKeysToolTip;
            }

            mpicInfo.Cursor = iCursorNeu;
            // SetToolTip is called only when the text changes, so the tooltip is not reset on
            // every mouse move.
            if (mToolTip != null)
                if (mToolTip.GetToolTip(mpicInfo) != siNeu)
                    mToolTip.SetToolTip(mpicInfo, siNeu);

        } // Info_MouseOver

        /// <summary>
        /// Returns 1 or 2 for the first player area whose inclusive pixel range contains X, testing
        /// player 1 first. It returns 0 when no area matches or there is no picture box, and it
        /// tests only X.
        /// </summary>
        internal int Info_PlayerCountOfMousePos(object vobjSender, System.Windows.Forms.MouseEventArgs e)
        {
            if (mpicInfo == null)
                return 0;

            int iPlayerCount;

            iPlayerCount = 0;
            for (int iP = 0; iP < 2; iP++)
            {
                if (e.X >= miInfoLeft_px[iP] && e.X <= miInfoRight_px[iP])
                {
                    iPlayerCount = iP + 1;
                    break;
                }
            }
            return iPlayerCount;
        } // Info_PlayerCountOfMousePos

        /// <summary>
        /// With one player, all three bindings are joined with " = " into a single line. With two
        /// players, player 1 gets its own line, and player 2's numpad and letter sets share the
        /// second line. With the default keys and resource texts, player 2's part reads "Num
        /// 8/5/4/6/0 = E/D/S/F/Leer{{taste}}".
        /// </summary>
        protected override string[] KeyInfos(int viPlayerCount, Vok.Core.cUI vUI)
        {

            string siPL1 = KeyNames(cGameWin.mkeyPL1_UP, cGameWin.mkeyPL1_DOWN, cGameWin.mkeyPL1_LEFT, cGameWin.mkeyPL1_RIGHT, cGameWin.mkeyPL1_FIRE, vUI);
            string siPL2 = KeyNames(cGameWin.mkeyPL2_UP, cGameWin.mkeyPL2_DOWN, cGameWin.mkeyPL2_LEFT, cGameWin.mkeyPL2_RIGHT, cGameWin.mkeyPL2_FIRE, vUI);
            string siPL2Alt = KeyNames(cGameWin.mkeyPL2_UP_ALT, cGameWin.mkeyPL2_DOWN_ALT, cGameWin.mkeyPL2_LEFT_ALT, cGameWin.mkeyPL2_RIGHT_ALT, cGameWin.mkeyPL2_FIRE_ALT, vUI);

            if (viPlayerCount == 1)
                return new string[] {siPL1 + " = " + siPL2 + " = " + siPL2Alt };
            else
                return new string[] {siPL1,
                                     siPL2 + " = " + siPL2Alt
                                    };
                
        } // KeyInfos
        
        private static string KeyNames(System.Windows.Forms.Keys vkeyUp,
                                       System.Windows.Forms.Keys vkeyDown,
                                       System.Windows.Forms.Keys vkeyLeft, 
                                       System.Windows.Forms.Keys vkeyRight,
                                       System.Windows.Forms.Keys vkeyFire, 
                                       Vok.Core.cUI vUI)
        {
            // The short "Num 8/5/4/6/0" form is used only when all five keys are numpad keys; if
            // any one is not, every key is named on its own through KeyName.
            if (IsNumPad(vkeyUp) && IsNumPad(vkeyDown) && IsNumPad(vkeyLeft) && IsNumPad(vkeyRight) && IsNumPad(vkeyFire))
                return Vok.Core.gV.Tx("~1 ~2/~3/~4/~5/~6", vUI.Res(9289, "Num"), NumPadNum(vkeyUp), NumPadNum(vkeyDown), NumPadNum(vkeyLeft), NumPadNum(vkeyRight), NumPadNum(vkeyFire));
            else
                return Vok.Core.gV.Tx("~1/~2/~3/~4/~5", KeyName(vkeyUp, vUI), KeyName(vkeyDown, vUI), KeyName(vkeyLeft, vUI), KeyName(vkeyRight, vUI), KeyName(vkeyFire, vUI));
            
        } // KeyNames
        
        private static bool IsNumPad(System.Windows.Forms.Keys vkeyKey)
        {
            if ((vkeyKey >= System.Windows.Forms.Keys.NumPad0) && (vkeyKey <= System.Windows.Forms.Keys.NumPad9))
                return true;
            return false;
        } // IsNumPad

        private static string NumPadNum(System.Windows.Forms.Keys vkeyKey)
        {
            if ((vkeyKey >= System.Windows.Forms.Keys.NumPad0) && (vkeyKey <= System.Windows.Forms.Keys.NumPad9))
                return (char)(48 + (vkeyKey - System.Windows.Forms.Keys.NumPad0)) + "";
            
            // A non-numpad key is reported through gM.UnexpectedCase, and its Keys enum name is
            // returned instead.
            Vok.Core.gM.UnexpectedCase("");
            return vkeyKey + "";
        } // NumPadNum

        private static string KeyName(System.Windows.Forms.Keys vkeyKey, Vok.Core.cUI vUI)
        {
            // Keys values for A–Z and D0–D9 equal their ASCII codes, so the cast gives the letter
            // or digit; for example, Keys.E gives "E" and Keys.D3 gives "3".
            if ((vkeyKey >= System.Windows.Forms.Keys.A) && (vkeyKey <= System.Windows.Forms.Keys.Z))
                return (char)((int)vkeyKey) + "";
            if ((vkeyKey >= System.Windows.Forms.Keys.D0) && (vkeyKey <= System.Windows.Forms.Keys.D9))
                return (char)((int)vkeyKey) + "";
            if ((vkeyKey >= System.Windows.Forms.Keys.NumPad0) && (vkeyKey <= System.Windows.Forms.Keys.NumPad9))
                return Vok.Core.gV.Tx(vUI.Res(9290, "Num~1"), gV.CultStr((int)vkeyKey - (int)System.Windows.Forms.Keys.NumPad0));
            // F1..F24 are consecutive in Keys, and their enum names already read "F1", "F12" and
            // so on.
            if ((vkeyKey >= System.Windows.Forms.Keys.F1) && (vkeyKey <= System.Windows.Forms.Keys.F24))
                return vkeyKey + "";
            
            switch (vkeyKey)
            {
                case System.Windows.Forms.Keys.Space:
                    return vUI.Res(9291, "Leer{{taste}}");
                case System.Windows.Forms.Keys.ControlKey:
                    return vUI.Res(9292, "Strg");
                case System.Windows.Forms.Keys.ShiftKey:
                    return vUI.Res(9293, "Shift");
                case System.Windows.Forms.Keys.Up:
                    return "↑";
                case System.Windows.Forms.Keys.Down:
                    return "↓";
                case System.Windows.Forms.Keys.Left:
                    return "←";
                case System.Windows.Forms.Keys.Right:
                    return "→";
                // Any other key falls back to its Keys enum name, such as "Oemplus".
                default:
                    return vkeyKey + "";
            }

        } // KeyName

    } // cPlayersWin

} // Namespace
