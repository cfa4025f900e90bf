/*
 * Shows account size figures in two WinForms labels supplied by the caller, by overriding the text
 * setters of the abstract account-status UI. Dispose only drops the label references, so no setter
 * may run after it.
 */
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.User;

namespace Vok.GUI.Win.User
{
    internal class cAccountStatusWin : cAccountStatusUI
    {
        private Label mlblSize;
        private Label mlblTotalSize;

        //constructor
        public cAccountStatusWin(Label vlblSize, Label vlblTotalSize)
        {
            mlblSize = vlblSize;
            mlblTotalSize = vlblTotalSize;
        }

        //overrides
        protected override void Dispose()
        {
            mlblSize = null;
            mlblTotalSize = null;
        }

        protected override void LblSizeSetText(string vsText, bool vbRefresh = false)
        {
            mlblSize.Text = vsText;
            if (vbRefresh)
            {
                // Refresh redraws the label at once instead of waiting for the message loop, so
                // text changes during long UI-thread work become visible.
                mlblSize.Refresh();
            }
        }

        protected override void LblTotalSizeSetText(string vsText, bool vbRefresh = false)
        {
            mlblTotalSize.Text = vsText;
            if (vbRefresh)
            {
                mlblTotalSize.Refresh();
            }
        }
    }
}
