/*
 * Carries running totals of an audio conversion and pushes them to an optional callback. The
 * converter fills the public fields and calls Invalidate for each entry. Invalidate forwards to
 * Refresh once more than half a second has passed since this object was constructed. Refresh calls
 * the callback, then lets the OS process pending events.
 */
using System;

namespace Vok.Core.Tools.Audio
{
    public class cAudioConvertStatus
    {
        public string msSourcePth { get; internal set; }
        public string msEntry { get; internal set; }
        public int miWavCount { get; internal set; }
        public long mlTotalSizeWAV_By { get; internal set; }
        public long mlTotalSizeMP3_By { get; internal set; }
        public double mdTotalDuration_sec { get; internal set; }
      
        public delegate void ShowStatus(cAudioConvertStatus vStatus);
        private ShowStatus mdelShowStatus;
        private const double mdREFRESH_INTERVAL_SEC = 0.5;
        
        public cAudioConvertStatus(ShowStatus vdelShowStatus)
        {
            mdelShowStatus = vdelShowStatus;
            mtStart = DateTime.Now;
        }
        /// <summary>
        /// Drops the callback, so later refreshes only pump events.
        /// </summary>
        public void Dispose()
        {
            mdelShowStatus = null; 
        }
        private DateTime mtStart;
        public double TimeElapsed_s
        { get { return DateTime.Now.Subtract(mtStart).TotalSeconds; } }
       
        internal void Invalidate()
        {
            if(TimeElapsed_s > mdREFRESH_INTERVAL_SEC)  
                Refresh(); 
        }
        internal void Refresh()
        {            
            if(mdelShowStatus != null) mdelShowStatus(this);
            Vok.Core.gM.OS.DoEvents(Vok.Core.cOS.nDoEventsReason.LongLoopGetCancel);
        }
    }
}
