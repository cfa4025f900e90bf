/*
 * Runs the base fader's TimerTick every 20 ms from a WinForms timer, which ticks on the UI thread,
 * and starts or stops the timer through TimerEnabled.
 */
using Vok.Core.Training;

namespace Vok.GUI.Win.Training
{
    internal class cTrainingFaderWin : cTrainingFader
    {
        private System.Windows.Forms.Timer mtimFade = new System.Windows.Forms.Timer();
        /// <summary>
        /// 20 ms is about 50 fade steps per second.
        /// </summary>
        private const int miINTERVAL_ms = 20;

        internal cTrainingFaderWin()
        {
            // The timer starts stopped; the base class switches it on through TimerEnabled.
            mtimFade.Enabled = false;
            mtimFade.Interval = miINTERVAL_ms;
            mtimFade.Tick += (sender, e) =>
            {
                TimerTick();
            };
        }

        protected override bool TimerEnabled
        {
            set
            {
                mtimFade.Enabled = value;
            }
        }
    }
}
