/*
 * Static helpers that connect cTrainOpt settings to WinForms: the statistics border style, the
 * shortcut text shown in menus, and the matching of key events against configured keys. Key events
 * are split into a key code and a modifier code before cTrainOpt looks them up.
 */
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Training;

namespace Vok.GUI.Win.Training
{
    internal class cTrainOptWin
    {
        internal static BorderStyle StatBorderStyle(cTrainOpt vTrainOpt)
        {
            // Only the Border bit of mhStyleStat is tested; any other bits do not affect the
            // result.
            if ((vTrainOpt.mhStyleStat & (short)cTrainOpt.nStyleTS.Border) == (short)0)
            {
                return BorderStyle.None;
            }
            else
            {
                return BorderStyle.FixedSingle;
            }
        }


        /// <summary>
        /// Sets only the displayed shortcut text, not the menu's real shortcut keys. A null menu
        /// item is ignored.
        /// </summary>
        internal static void KeyToMenu(cTrainOpt vTrainOpt, cTrainOpt.nKey veKey, ToolStripMenuItem vmmuMenu, cUI vUI)
        {
            if (vmmuMenu is null)
                return;

            string sKey = ((Keys)(vTrainOpt.mhKey[(int)veKey])).ToString();
            vmmuMenu.ShortcutKeyDisplayString = vTrainOpt.ShortcutKeyDisplayString(veKey, vUI, sKey);
        }

        internal static cTrainOpt.nKey GetKey(cTrainOpt vTrainOpt, KeyEventArgs e)
        {
            short hKeyCode = (short)e.KeyCode;
            // The modifier bits sit above bit 16 of KeyData, so dividing by 65536 gives Shift = 1,
            // Control = 2, Alt = 4; Ctrl+S (0x20053) yields 2.
            short hKeyModifierCode = (short)gV.DivFloor((int)e.KeyData, 65536);
            return vTrainOpt.Key(hKeyCode, hKeyModifierCode);
        }

        internal static bool KeyMatch(cTrainOpt vTrainOpt, KeyEventArgs e, cTrainOpt.nKey veKey)
        {
            short hKeyCode = (short)e.KeyCode;
            short hKeyModifierCode = (short)gV.DivFloor((int)e.KeyData, 65536);
            return vTrainOpt.KeyMatch(hKeyCode, hKeyModifierCode, veKey);
        }
    }
}
