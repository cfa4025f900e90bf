// STAND-IN for Managed DirectX, assembly Microsoft.DirectX.DirectSound: the format types that
// Vok.AudioVideo.Win hands to a capture buffer (WaveFormat, WaveFormatTag,
// CaptureBufferDescription, LockFlag). A device library that no package serves and this machine
// can't run; see CaptureBuffer.cs for what the stand-in records.
namespace Microsoft.DirectX.DirectSound
{
    public enum WaveFormatTag { Pcm = 1 }

    public enum LockFlag { None = 0 }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag { get; set; }
        public int SamplesPerSecond { get; set; }
        public short BitsPerSample { get; set; }
        public short Channels { get; set; }
        public short BlockAlign { get; set; }
        public int AverageBytesPerSecond { get; set; }
    }

    public class CaptureBufferDescription
    {
        public int BufferBytes { get; set; }
        public WaveFormat Format { get; set; }
    }
}
