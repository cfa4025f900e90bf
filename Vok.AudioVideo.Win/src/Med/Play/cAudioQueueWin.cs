/*
 * Gives cAudioQueue a Windows Forms timer for its pauses. The base class starts and stops it
 * through StartTimer and StopTimer and reads its interval, and each Tick calls the base TimerTick.
 */
using System;
using System.Windows.Forms;
using Vok.Core.Med.Play;

namespace Vok.AudioVideo.Win.Med.Play
{
    internal class cAudioQueueWin : cAudioQueue
    {
        #region Variables

        private Timer mtimPause = new Timer();

        #endregion Variables

        #region Create

        internal cAudioQueueWin( nPlaybackMode vePlaybackMode)
            : base(vePlaybackMode)
        {
            mtimPause.Tick += new EventHandler(mtimPause_Tick);
        }

        #endregion Create

        #region Timer
        protected override void StartTimer(int viInterval_ms)
        {
            // The interval is set before enabling, so the first tick uses the new value.
            mtimPause.Interval = viInterval_ms;
            mtimPause.Enabled = true;
        }

        protected override void StopTimer()
        {
            mtimPause.Enabled = false;
        }

        protected override int TimerInterval
        { get { return mtimPause.Interval; } }

        #endregion Timer

        #region Event Handlers

        private void mtimPause_Tick(object sender, EventArgs e)
        { TimerTick(); }

        #endregion Event Handlers
    }
}
