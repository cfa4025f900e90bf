// STAND-IN for Managed DirectX, assembly Microsoft.DirectX.AudioVideoPlayback, class Audio: a device
// library that no package serves and this machine can't run. It plays no sound. It holds only the
// members that Vok.AudioVideo.Win calls: the length comes from the file (read by TagLibSharp),
// the position from the clock since Play. Stop raises Stopping at once; Ending arrives through a
// Windows Forms timer on the creating thread once the clock has reached the end.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Audio : IDisposable
    {
        #region Variables

        private double mdDuration;
        /// <summary>
        /// Position in seconds when playback last started, stopped or was set.
        /// </summary>
        private double mdPosition;
        /// <summary>
        /// DateTime.MinValue while not playing.
        /// </summary>
        private DateTime mtStart = DateTime.MinValue;
        private Timer mtimEvent = new Timer();

        #endregion Variables

        #region Create

        /// <summary>
        /// A missing file throws; a format whose length can't be read gives a length of 0, so that
        /// playing it ends at once.
        /// </summary>
        public static Audio FromFile(string fileName)
        { return new Audio(fileName); }

        internal Audio(string vsPth)
        {
            if (!File.Exists(vsPth)) { throw new FileNotFoundException("Audio file not found", vsPth); }
            try
            {
                using (TagLib.File oFile = TagLib.File.Create(vsPth))
                { mdDuration = oFile.Properties.Duration.TotalSeconds; }
            }
            catch (TagLib.UnsupportedFormatException)
            { mdDuration = 0; }
            mtimEvent.Tick += new EventHandler(mtimEvent_Tick);
        }

        public void Dispose()
        {
            mtimEvent.Enabled = false;
            mtimEvent.Dispose();
            mtStart = DateTime.MinValue;
        }

        #endregion Create

        #region Playback

        public event EventHandler Ending;
        public event EventHandler Stopping;

        /// <summary>
        /// DirectX's scale: 0 is full volume, -10000 is silence.
        /// </summary>
        public int Volume { get; set; }

        public double Duration
        { get { return mdDuration; } }

        public bool Playing
        { get { return (mtStart != DateTime.MinValue) && (CurrentPosition < mdDuration); } }

        public double CurrentPosition
        {
            get
            {
                if (mtStart == DateTime.MinValue) { return mdPosition; }
                return Math.Min(mdPosition + DateTime.Now.Subtract(mtStart).TotalSeconds, mdDuration);
            }
            set
            {
                mdPosition = Math.Max(0, Math.Min(value, mdDuration));
                if (mtStart != DateTime.MinValue) { mtStart = DateTime.Now; ArmEnding(); }
            }
        }

        /// <summary>
        /// Plays on from the current position; at the end it starts again from the beginning.
        /// </summary>
        public void Play()
        {
            if (mtStart != DateTime.MinValue) { return; }
            if (mdPosition >= mdDuration) { mdPosition = 0; }
            mtStart = DateTime.Now;
            ArmEnding();
        }

        public void Stop()
        {
            mdPosition = CurrentPosition;
            mtStart = DateTime.MinValue;
            mtimEvent.Enabled = false;
            if (Stopping != null) { Stopping(this, EventArgs.Empty); }
        }

        private void ArmEnding()
        {
            mtimEvent.Interval = Math.Max(1, (int)Math.Ceiling((mdDuration - mdPosition) * 1000));
            mtimEvent.Enabled = true;
        }

        private void mtimEvent_Tick(object sender, EventArgs e)
        {
            mtimEvent.Enabled = false;
            if (mtStart == DateTime.MinValue) { return; }
            if (CurrentPosition < mdDuration) { ArmEnding(); return; }
            mdPosition = mdDuration; mtStart = DateTime.MinValue;
            if (Ending != null) { Ending(this, EventArgs.Empty); }
        }

        #endregion Playback
    }
}
