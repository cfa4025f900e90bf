// STAND-IN for Managed DirectX, assembly Microsoft.DirectX.DirectSound, class CaptureBuffer: a
// device library that no package serves and this machine can't run. It records silence: its
// capture position moves on with the clock at the format's bytes per second, wrapping round the
// buffer when it loops, and Read returns silent samples.
using System;

namespace Microsoft.DirectX.DirectSound
{
    public class CaptureBufferCaps
    {
        internal CaptureBufferCaps(int viBufferBytes)
        { BufferBytes = viBufferBytes; }

        public int BufferBytes { get; private set; }
    }

    public class CaptureBuffer : IDisposable
    {
        private CaptureBufferDescription mDesc;
        private bool mbLooping;
        /// <summary>
        /// DateTime.MinValue while not capturing.
        /// </summary>
        private DateTime mtStart = DateTime.MinValue;
        private long mlCapturedAtStop;

        public CaptureBuffer(CaptureBufferDescription desc, Capture parent)
        {
            mDesc = desc;
            Caps = new CaptureBufferCaps(desc.BufferBytes);
        }

        public CaptureBufferCaps Caps { get; private set; }

        public bool Capturing
        { get { return (mtStart != DateTime.MinValue) && (mbLooping || CapturedBytes() < mDesc.BufferBytes); } }

        public void Start(bool looping)
        {
            mbLooping = looping;
            mtStart = DateTime.Now;
        }

        public void Stop()
        {
            mlCapturedAtStop = CapturedBytes();
            mtStart = DateTime.MinValue;
        }

        /// <summary>
        /// Both positions are the same: everything before the capture position is complete.
        /// </summary>
        public void GetCurrentPosition(out int capturePosition, out int readPosition)
        {
            long lCaptured = CapturedBytes();
            if (!mbLooping) { lCaptured = Math.Min(lCaptured, mDesc.BufferBytes - 1); }
            capturePosition = (int)(lCaptured % mDesc.BufferBytes);
            readPosition = capturePosition;
        }

        /// <summary>
        /// Silence is 128 for 8 bit samples (unsigned) and 0 for wider ones.
        /// </summary>
        public object Read(int bufferStartingLocation, Type returnedDataType, LockFlag flag, params int[] ranks)
        {
            Array oData = Array.CreateInstance(returnedDataType, ranks);
            if (returnedDataType == typeof(byte) && mDesc.Format.BitsPerSample == 8)
            {
                byte[] yData = (byte[])oData;
                for (int i = 0; i < yData.Length; i++) { yData[i] = 128; }
            }
            return oData;
        }

        public void Dispose()
        { mtStart = DateTime.MinValue; }

        /// <summary>
        /// Whole sample blocks captured since Start.
        /// </summary>
        private long CapturedBytes()
        {
            if (mtStart == DateTime.MinValue) { return mlCapturedAtStop; }
            long lBytes = (long)(DateTime.Now.Subtract(mtStart).TotalSeconds * mDesc.Format.AverageBytesPerSecond);
            int iBlock = Math.Max(1, (int)mDesc.Format.BlockAlign);
            return lBytes - (lBytes % iBlock);
        }
    }
}
