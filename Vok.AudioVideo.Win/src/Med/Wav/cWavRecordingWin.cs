using System;
using System.Collections.Generic;
using Microsoft.DirectX.DirectSound;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Med.Wav;

namespace Vok.AudioVideo.Win.Med.Wav
{
    internal class cWavRecordingWin : cWavRecording
    {// cWavRecording;

        #region Constants, variables

        /// <summary>
        /// For 44.1 kHz, 16 bit, mono this gives 88200 bytes; the timer interval in StartCapture is
        /// also derived from this value.
        /// </summary>
        protected const float mfBUFFER_SIZE_SEC = 1;     // Length of a capture buffer, in seconds; e.g. if the recording format is 44.1k * 16 Bit * 1 ch, then the size will be 2 x 44100 x 1 bytes.
        /// <summary>
        /// Element type passed to CaptureBuffer.Read so it returns a byte array.
        /// </summary>
        private static Type mtypBYTE = Type.GetType("System.Byte");     // A Windows type used for capturing sound
        private Timer mtimTimer;
        private CaptureBuffer mCaptureBuffer;
        private DeviceInformation mDeviceInfo;

        #endregion Constants, variables

        #region Create

        internal cWavRecordingWin(cCreateArgs vCreateArgs)
            : base(vCreateArgs)
        { }

        protected override void Dispose()
        {// cWavRecording.Dispose;
            try
            {
                if (mCaptureBuffer != null) { mCaptureBuffer.Dispose(); mCaptureBuffer = null; }
                if (mtimTimer != null) { mtimTimer.Dispose(); mtimTimer = null; }
                base.Dispose();
            }
            catch
            { }
        }

        #endregion Create

        #region Properties

        internal Microsoft.DirectX.DirectSound.DeviceInformation Device
        {
            get { return mDeviceInfo; }
        }
        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Runs on the UI thread; passes the capture state so the base class can read new data or
        /// finish.
        /// </summary>
        private void mtimTimer_Tick(object sender, EventArgs e)
        {// mtimTimer.Tick;
            // Allow cBuffer to do its job
            TimerTick(mCaptureBuffer.Capturing);
        }

        #endregion Private Methods

        #region Capture

        /// <summary>
        /// Returns the buffer size in bytes, or -1 when no capture device exists.
        /// </summary>
        protected override int CreateCaptureBuffer(string vsMicrophone)
        {// cWavRecording.CreateCaptureBuffer;
            CaptureBufferDescription oBufferDesc;

            // Set up the capture buffer so, that it can hold one second of audio
            oBufferDesc = new CaptureBufferDescription();
            // One second of audio: bytes per second times mfBUFFER_SIZE_SEC, e.g. 11025 Hz, 16
            // bit, mono gives 22050.
            oBufferDesc.BufferBytes = Convert.ToInt32(mfBUFFER_SIZE_SEC * mFormat.AverageBytesPerSecond);
            // Align buffer size downwards to blocks of 12 bytes, because we must avoid the creation of fraction blocks
            //  Note: Only needed, if you e.g. use as TargetFormat.Channels = 2 for 2 channel audio track.
            oBufferDesc.BufferBytes = oBufferDesc.BufferBytes - (oBufferDesc.BufferBytes % 12);
            // Define recording format
            oBufferDesc.Format = new WaveFormat()
            {
                FormatTag = WaveFormatTag.Pcm,
                SamplesPerSecond = mFormat.SamplesPerSecond,
                BitsPerSample = mFormat.BitsPerSample,
                Channels = mFormat.Channels,
                BlockAlign = mFormat.BlockAlign,
                AverageBytesPerSecond = mFormat.AverageBytesPerSecond
            };

            // Runs after the format is set up; on failure no capture buffer is created and
            // mCaptureBuffer stays null.
            if (!GetDeviceInfo(vsMicrophone)) { return -1; }                                 // Failure

            // Create a capture device and create a buffer that uses it
            Capture oCapture = new Capture(mDeviceInfo.DriverGuid);
            // The buffer is bound to the chosen device; mDeviceInfo must be set before this line.
            this.mCaptureBuffer = new CaptureBuffer(oBufferDesc, oCapture);
            return oBufferDesc.BufferBytes;
        }

        protected override string DeviceDescription
        {
            // Valid only after CreateCaptureBuffer has found a device; before that mDeviceInfo is
            // null.
            get { return mDeviceInfo.Description; }
        }

        protected override void StartCapture()
        {// cWavRecording.StartCapture;
            // true makes the buffer loop, so it wraps around and must be read faster than it
            // fills.
            mCaptureBuffer.Start(true);
            mtimTimer = new Timer();
            mtimTimer.Tick += new EventHandler(this.mtimTimer_Tick);
            // 1000 / 1 / 30 = 33.3, rounded to 33 ms, so the buffer is polled about 30 times per
            // buffer length.
            mtimTimer.Interval = Convert.ToInt32(1000f / mfBUFFER_SIZE_SEC / 30);
            mtimTimer.Enabled = true;
        }

        protected override cPosition GetCurrentPosition()
        {// cWavRecording.GetCurrentPosition;
            int iCapturePos;
            int iReadPos;
            int iBufferLength;
            cPosition oPosition;

            // The capture position leads the read position; only data up to the read position is
            // complete.
            mCaptureBuffer.GetCurrentPosition(out iCapturePos, out iReadPos);       // Primary capture buffer position; Position where it is safe to read from
            iBufferLength = mCaptureBuffer.Caps.BufferBytes;
            oPosition = new cPosition(iCapturePos, iReadPos, iBufferLength);
            return oPosition;
        }

        protected override byte[] ReadCaptureBuffer(int viStart, int viLength)
        {// cWavRecording.ReadCaptureBuffer;
            // Read expects the element count as an array of ranks; one entry means a
            // one-dimensional array of viLength bytes.
            int[] iLength = { viLength };

            return (byte[])mCaptureBuffer.Read(viStart, mtypBYTE, LockFlag.None, iLength);
        }

        protected override void StopCapture()
        {// cWavRecording.StopCapture;
            if (mtimTimer != null) { mtimTimer.Enabled = false; }
            // The timer is stopped first so no tick reads the buffer while it stops.
            if (mCaptureBuffer.Capturing) { mCaptureBuffer.Stop(); }
        }

        /// <summary>
        /// Picks the device whose description equals vsMicrophone, otherwise the first device;
        /// returns false only when no capture device exists.
        /// </summary>
        private bool GetDeviceInfo(string vsMicrophone)
        {
            CaptureDevicesCollection oDevices = new CaptureDevicesCollection();
            foreach (DeviceInformation oDeviceInfo in oDevices)
            {// Search for a suitable device
                if (oDeviceInfo.Description == vsMicrophone) { mDeviceInfo = oDeviceInfo; return true; }
            }
            if (oDevices.Count > 0)
            {// No matching device found; use the first device
                mDeviceInfo = oDevices[0];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns an empty array if enumeration fails, because the exception is swallowed.
        /// </summary>
        internal static string[] MicrophonesToStringArray(cUI vUI)
        {
            // List all the available capture devices and display them in the combo box
            List<string> osRes = new List<string>();
            gM.LogLine("clsWavRecording.MicrophonesToCbo 1");
            try
            {
                foreach (DeviceInformation oDeviceInfo in new CaptureDevicesCollection())
                { osRes.Add(oDeviceInfo.Description); }
            }
            catch
            { }
            gM.LogLine("clsWavRecording.MicrophonesToCbo 2");
            return osRes.ToArray();
        }

        #endregion Capture
    }
}
