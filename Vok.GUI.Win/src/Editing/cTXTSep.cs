/*
 * Converts text between a TextBox and cVBits, showing spaces, paragraph breaks, line feeds and, in
 * main text, tabs as visible marker characters in the box. Text built from cVBits has its spaces
 * replaced by '·'; ToVBits reverses that and passes the paragraph, line-feed and tab markers to
 * AddOrAppendTaggedText, and TransformKeyPressChar turns typed keys into the same markers.
 */
using gv = Vok.Core.gV;
using static Vok.GUI.Win.gF;

using System.Windows.Forms;
using Vok.Core.VEntry;

namespace Vok.GUI.Win.Editing
{
    internal class cTXTSep
    {
        /// <summary>
        /// KEY characters are typed input; CAPT characters are the markers shown in the box in
        /// their place.
        /// </summary>
        internal const char maTAB_KEY = '>';
        internal static char maTAB_CAPT = '»';
        internal const char maSPACE_KEY = ' ';
        internal static char maPAR_OR_LF_KEY = '\r';
        internal static char maSPACE_CAPT = '·';
        internal static char maPAR_CAPT = '¶';
        internal static char maLF_CAPT = '←';

        internal string msText;

        internal cTXTSep(string vsTextBoxText)
        {
            msText = vsTextBoxText;
        }//New

        /// <summary>
        /// Text comes from TextSum with DispReplacements, then each space becomes '·' so it stays
        /// visible.
        /// </summary>
        internal cTXTSep(cVBits vVBits)
        {
            msText = vVBits.TextSum(cVBits.nControlStyle.DispReplacements);
            msText = gv.SReplace(
                    msText, maSPACE_KEY, maSPACE_CAPT);
        }//New

        internal void Dispose()
        {
            msText = null;
        }//Dispose

        //# # # # # #              # # # # # #
        //# # # # # # Controlling # # # # # #
        //# # # # # #              # # # # # #

        internal void ToControl(TextBox txt,
                        bool vbCallRefreshIfChanged = false)
        {
            // Unchanged text leaves the box untouched and Refresh is not called.
            if (txt.Text == msText) { return; }
            txt.Text = msText;
            if (vbCallRefreshIfChanged) { txt.Refresh(); }
        }//ToControl

        internal cVBits ToVBits(bool vbForTextMain)
        {
            cVBits Result;
            string sTmpText;

            Result = new cVBits();
            // Null or empty text yields an empty cVBits.
            if (string.IsNullOrEmpty(msText)) { return Result; }
            sTmpText = msText;
            sTmpText = gv.SReplace(
                    sTmpText, maSPACE_CAPT, maSPACE_KEY);
            if (vbForTextMain)
            {
                Result.AddOrAppendTaggedText(sTmpText,
                        "0",
                        maPAR_CAPT.ToString(),
                        maLF_CAPT.ToString(),
                        maTAB_CAPT.ToString());
            }
            else
            {
                // Outside main text an empty string goes in place of the tab marker.
                Result.AddOrAppendTaggedText(sTmpText,
                        "0",
                        maPAR_CAPT.ToString(), maLF_CAPT.ToString(), "");
            }
            return Result;
        }//ToVBits

        //# # # # # # # # # # # # # # # # # # # # # # #
        //# # # # # # touching controls # # # # # # # # #
        //# # # # # # # # # # # # # # # # # # # # # # #

        internal static char TransformKeyPressChar(char vaKey,
                bool vbDenyInput, bool vbForMain)
        {
            // Return becomes the line-feed marker '←' when ShiftPressed() is true and the
            // paragraph marker '¶' otherwise; space becomes '·'; '>' becomes '»' only for main
            // text; any other key, and '>' elsewhere, comes back unchanged.
            if (vaKey == maPAR_OR_LF_KEY)
            {
                if (ShiftPressed()) { return maLF_CAPT; }
                else { return maPAR_CAPT; }
            }
            if (vaKey == maSPACE_KEY) { return maSPACE_CAPT; }
            if (vaKey == maTAB_KEY)
            {
                if (vbForMain) { return maTAB_CAPT; }
            }
            return vaKey;
        }//TransformKeyPressChar

    }//cTXTSep
}
