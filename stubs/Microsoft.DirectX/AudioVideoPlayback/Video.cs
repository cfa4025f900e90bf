// STAND-IN for Managed DirectX, assembly Microsoft.DirectX.AudioVideoPlayback, class Video: a device
// library that no package serves and this machine can't run. It shows no picture and plays no
// sound: it keeps the owner control, and takes length and position from its sound track (see
// Audio.cs), which is read from the same file.
using System;
using System.Windows.Forms;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Video : IDisposable
    {
        private Audio mAudio;

        public static Video FromFile(string fileName)
        { return new Video(fileName); }

        internal Video(string vsPth)
        { mAudio = new Audio(vsPth); }

        /// <summary>
        /// The control the video would be drawn into.
        /// </summary>
        public Control Owner { get; set; }

        public Audio Audio
        { get { return mAudio; } }

        public void Play()
        { mAudio.Play(); }

        public void Stop()
        { mAudio.Stop(); }

        public bool Playing
        { get { return mAudio.Playing; } }

        public double Duration
        { get { return mAudio.Duration; } }

        public double CurrentPosition
        { get { return mAudio.CurrentPosition; } }

        public void Dispose()
        { mAudio.Dispose(); }
    }
}
