/*
 * Stores the last text and client size it was given, so a caller can tell whether either has
 * changed. ValuesDiffer compares and stores in one step.
 */
using System.Drawing;

namespace Vok.Core.Editing
{
    internal class cEditViewCache
    {
        int miClientWidth;
        int miClientHeight;
        string msText;
        internal cEditViewCache()
        { miClientWidth = -1; miClientHeight = -1; msText = ""; }
        internal void ClearText() { msText = ""; }
        internal bool ValuesDiffer(string vsText, Size vsizClient)
        {
            if (miClientWidth == vsizClient.Width && miClientHeight == vsizClient.Height && msText == vsText) { return false; }
            msText = vsText;
            miClientWidth = vsizClient.Width; miClientHeight = vsizClient.Height;
            return true;
        }
    }
}
