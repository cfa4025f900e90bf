/*
 * Keeps a list of text regions and returns the text of the first region that contains a given
 * point, for tooltips over areas drawn elsewhere. AddSize converts left, top, width and height
 * into right and bottom, and cToolTip stores them as a Rectangle whose Contains method does the
 * hit test.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Vok.Core.UI {
    public class cToolTips {
        // http://msdn.microsoft.com/de-de/library/y5ha9c2f.aspx
        List<cToolTip> mToolTips = new List<cToolTip>();

        public void Clear() {
            mToolTips.Clear();
        }

        internal void AddPosition_UNUSED(string vsText, int viLeft, int viRight, int viTop, int viBottom) {
            mToolTips.Add(new cToolTip(vsText, viLeft, viRight, viTop, viBottom));
        }

        /// <summary>
        /// Example: left 5 and width 10 give right 14.
        /// </summary>
        public void AddSize(string vsText, int viLeft, int viTop, int viWidth, int viHeight) {
            int viRight = viLeft + viWidth - 1;
            int viBottom = viTop + viHeight - 1;
            mToolTips.Add(new cToolTip(vsText, viLeft, viRight, viTop, viBottom));
        }

        /// <summary>
        /// Regions are checked in insertion order, so where they overlap the earlier one wins; ""
        /// means no region matched.
        /// </summary>
        public string TextOfPosition(int viX, int viY) {
            foreach (cToolTip cToolTip in mToolTips) {
                if(cToolTip.MatchesPosition( viX, viY)) {
                    return cToolTip.Text;
                }
            }
            return "";
        }

    }

    internal class cToolTip {
        string msText;
        Rectangle mrecPosition;

        cToolTip() {
        }

        internal cToolTip(string vsText, int viLeft, int viRight, int viTop, int viBottom) {
            msText = vsText;
            mrecPosition = Rectangle.FromLTRB( viLeft, viTop, viRight, viBottom);
        }

        internal bool MatchesPosition(int viX, int viY) {
            return mrecPosition.Contains( viX, viY);
        }

        internal string Text { get { return msText; } }
    }
}
