/*
 * Lets the shared statistics logic suspend and resume layout of the info panel and show or hide
 * it. Each call goes to the WinForms panel passed in.
 */
using System.Windows.Forms;
using Vok.Core.Training;

namespace Vok.GUI.Win.Training
{
    class cUnitStatWin : cUnitStat
    {
        private System.Windows.Forms.Panel mpnlInfo;
        internal cUnitStatWin(Panel pnlInfo)
        {
            mpnlInfo = pnlInfo;
        }
        protected override void SuspendLayout()
        {
            mpnlInfo.SuspendLayout();
        }
        protected override void ResumeLayout()
        {
            mpnlInfo.ResumeLayout();
        }
        public override bool PnlInfoVisible { set { mpnlInfo.Visible = value; } }
    }
}
