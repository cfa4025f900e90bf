/*
 * Holds PCM recording parameters and derives the bytes per sample frame and the byte rate from
 * them.
 */
namespace Vok.Core.Med.Wav {

public class cWavRecordingFormat {
  private int miSamplesPerSecond;
  private short mhBitsPerSample;
  private short mhChannels;
  private short mhBlockAlign;
  private int miAverageBytesPerSecond;

  public int SamplesPerSecond { get { return miSamplesPerSecond; } }
  public short BitsPerSample { get { return mhBitsPerSample; } }
  public short Channels { get { return mhChannels; } }
  public short BlockAlign { get { return mhBlockAlign; } }
  public int AverageBytesPerSecond { get { return miAverageBytesPerSecond; } }

  internal cWavRecordingFormat(int viSamplesPerSecond, short vhBitsPerSample, short vhChannels) {
    miSamplesPerSecond = viSamplesPerSecond;
    mhBitsPerSample = vhBitsPerSample;
    mhChannels = vhChannels;
    // Channels times bits per sample divided by 8 through gV.DivFloor; 16-bit stereo gives 2 * 2 =
    // 4.
    mhBlockAlign = (short)(vhChannels * gV.DivFloor(vhBitsPerSample, 8));
    // At 44100 samples per second and a block align of 4 this is 176400.
    miAverageBytesPerSecond = mhBlockAlign * viSamplesPerSecond;
    }

  internal enum nFormatTag { Pcm = 1 }
  
  } // end class
} // end namespace
