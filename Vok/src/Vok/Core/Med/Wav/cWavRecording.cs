/*
 * Records microphone audio into a PCM WAV file, while a subclass supplies the device capture
 * buffer through the abstract members. The constructor deletes any file already at the target path
 * and takes the format and noise gate from cCreateArgs. StartRecording splits the capture buffer
 * into three chunks, writes a placeholder header and starts capture. On each TimerTick, a finished
 * chunk is appended to the file, its samples are checked for clipping and run through the noise
 * gate, and the recording may stop automatically. StopRecording saves the remaining bytes,
 * rewrites the header with the final data length and disposes. Static helpers measure the
 * background noise level with a three-second recording and save it to the options, and the paint
 * methods draw the level meter and status text.
 */
using System;
using Drawing = System.Drawing;
using Vok.Core.Training;
using Vok.Core.Settings;
using Vok.Core.UI;

// File/Packages: cWavRecording

namespace Vok.Core.Med.Wav {

  // -----------------------------------------------------------------------------
  // clsWavRecording
  // -----------------------------------------------------------------------------

  public abstract class cWavRecording {

#region Private Declarations

    /// <summary>
    /// Recording-unit defaults used by the short cCreateArgs constructors and by NoiseGate. At
    /// 44100 Hz with 16 bits and one channel, this comes to 88200 bytes of audio per second.
    /// </summary>
    internal const int miRECUNIT_SAMPLES_PER_SECOND = 44100;
    internal const short mhRECUNIT_BITS_PER_SAMPLE = 16;
    internal const short mhRECUNIT_CHANNELS = 1;  // 1 = mono, 2 = stereo
    internal const double mdRECUNIT_MAX_DURATION_SEC = 20;

    /// <summary>
    /// NoiseGate clamps noise times mfNOISE_FAC into this range. For example, a noise of 0.0005
    /// gives 0.001, which is raised to 0.002, and a noise of 0.15 gives 0.3, which is lowered to
    /// 0.200.
    /// </summary>
    internal const float mfGATE_HEIGHT_MIN = 0.002F;  // for display
    internal const float mfGATE_HEIGHT_MAX = 0.200F;  // for display

    internal const float mfNOISE_FAC = 2F;  // that's the factor we use to convert "Noise" to "GateHeight"

    /// <summary>
    /// RecordNoise rejects a measurement whose relative peak exceeds mfNOISE_MAX and clamps an
    /// accepted value into [mfNOISE_MIN, mfNOISE_MAX]. miNOISE_DIGITS is the number of decimals
    /// used when the level is shown.
    /// </summary>
    public const float mfNOISE_DEFAULT = 0.01F;
    public const float mfNOISE_MIN = 0.001F;
    public const float mfNOISE_MAX = 0.100F;
    public const int miNOISE_DIGITS = 3;

    /// <summary>
    /// Millisecond values for the gate close width. NoiseGate derives the width it actually uses
    /// from the training option, which is given in seconds and multiplied by 1000.
    /// </summary>
    public const int miGATE_CLOSE_WIDTH_DEFAULT_ms = 300;
    public const int miGATE_CLOSE_WIDTH_MIN_ms  = 100;
    public const int miGATE_CLOSE_WIDTH_MAX_ms = 1000;

    /// <summary>
    /// Default threshold for FreqMidTooLow: a middle frequency below 80 Hz counts as too low.
    /// </summary>
    public const float mfSTREET_NOISE_FREQ_DEFAULT_hz = 80F;

    /// <summary>
    /// The capture buffer is divided into this many consecutive chunks. Each TimerTick writes at
    /// most one chunk, and only after the device has moved past it.
    /// </summary>
    protected const int miCHUNKS_IN_BUFFER = 3;

    /// <summary>
    /// Holds the path and the callbacks. Dispose sets it to null, which is why AutoStopRecording
    /// copies it to a local before stopping.
    /// </summary>
    private cCreateArgs mCreateArgs;

    protected cWavRecordingFormat mFormat { get; private set; }

    private cUI mUI;

    /// <summary>
    /// Null when the recording was created through the short cCreateArgs constructor. In that case
    /// TimerTick only counts samples and skips all gate processing.
    /// </summary>
    private cWavNoiseGate mNoiseGate;
    /// <summary>
    /// -1 marks an unset entry. ResetGateSample sets both entries back to -1.
    /// </summary>
    private int[] miGateSample;  // gate opening and closing samples (sample numbers)
    /// <summary>
    /// Span of sound to keep. Index 0 is the opening sample of the first opening that was wide
    /// enough, and index 1 is the closing sample of the latest such opening. Both stay -1 until a
    /// qualifying opening closes.
    /// </summary>
    private int[] miTrimSample;

    /// <summary>
    /// Set when the gate opens and cleared at the first drop below closing height, so the settling
    /// check in TimerTick runs once per opening.
    /// </summary>
    private bool mbGateJustOpened;

    /// <summary>
    /// Limit for the automatic stop. A value of zero or below (the default is -1) disables it.
    /// </summary>
    private double mdMaxDuration_sec;
    private bool mbShowOutOfTimeInfo;
    private float mfCurrentNoise;

    private cBinaryWriter mBwrOutput;
    /// <summary>
    /// Index of the next chunk to write. It cycles 0, 1, 2, 0, and so on.
    /// </summary>
    private int mjCurChunk;
    /// <summary>
    /// Byte offsets and lengths of the chunks inside the capture buffer, filled in by
    /// StartRecording.
    /// </summary>
    private int[] miChunkStart;
    private int[] miChunkLength;

    /// <summary>
    /// Running totals of the data that StoreChunk has written. miRecorded_byt becomes the data
    /// length in the final header.
    /// </summary>
    private double mdRecorded_sec;
    private int miRecorded_byt;
    
    internal nStatus Status { get { return meStatus; } }
    internal double RecordedSeconds { get { return mdRecorded_sec; } }
    internal int RecordedBytes_UNUSED { get { return miRecorded_byt; } }

    /// <summary>
    /// Created after construction, Recording after StartRecording succeeded, and Done after
    /// StopRecording. FileError means an existing target file could not be deleted, and
    /// StartRecording then refuses to run.
    /// </summary>
    internal enum nStatus { FileError = -1, Created = 0, Recording, Done }
    private nStatus meStatus;

    /// <summary>
    /// Widest gate opening seen so far, measured in samples.
    /// </summary>
    private int miMaxWidth_smp;
    /// <summary>
    /// Sample index counted across all chunks since the recording started. The gate and trim
    /// positions are stored in this unit.
    /// </summary>
    private int miCurSample;

    /// <summary>
    /// Set when any scanned sample reaches the extreme value of its bit depth. It is reset only by
    /// StartRecording.
    /// </summary>
    private bool mbOverflow;
    internal bool Overflow { get { return mbOverflow; } }

    private bool mbDisposed;


    /// <summary>
    /// Number of points in the spectrum that StoreChunk computes and PaintProgress draws. The
    /// result buffer is allocated only when gV.Confirm() returns true in the constructor.
    /// </summary>
    private const int miFFT_COUNT_DEV = 1024;
    private double[] mdFFTResult_DEV;


    //INTERFACE in Child:

    protected abstract int CreateCaptureBuffer(string vsMicrophone);
    /// <summary>
    /// CreateCaptureBuffer returns the buffer size in bytes, or a negative value on failure.
    /// GetCurrentPosition reports offsets into that buffer, and ReadCaptureBuffer returns the bytes
    /// of a given range. TimerTick is protected, so its periodic calls come from this class or a
    /// subclass.
    /// </summary>
    protected abstract cPosition GetCurrentPosition();
    protected abstract byte[] ReadCaptureBuffer(int viStart, int viLength);
    protected abstract string DeviceDescription { get; }

    protected abstract void StartCapture();
    protected abstract void StopCapture();

#endregion Private Declarations

    /// <summary>
    /// If the target file exists and cannot be deleted, the status becomes FileError and the
    /// constructor returns early. mNoiseGate, mFormat and the sample markers then stay unset, but
    /// StartRecording refuses to run in that state.
    /// </summary>
    protected cWavRecording(cCreateArgs vCreateArgs) {
      mCreateArgs = vCreateArgs;

      gM.LogLine("clsWavRecording.Init 1");

      mUI = vCreateArgs.mUI;
      // StoreChunk and PaintProgress use this buffer under the same gV.Confirm() condition.
      if (gV.Confirm()) {
        mdFFTResult_DEV = new double[miFFT_COUNT_DEV];
      }

      miGateSample = new int[2];
      miTrimSample = new int[2];

      miChunkStart = new int[miCHUNKS_IN_BUFFER];
      miChunkLength = new int[miCHUNKS_IN_BUFFER];

      // Deleting an old file here keeps a previous recording from staying at the path when capture
      // never starts.
      if (gIO.FileExists(vCreateArgs.msPth)) {
        if (gIO.SecureKill(vCreateArgs.msPth) < 0) {
          meStatus = nStatus.FileError;
          return;
        }
      }
      mNoiseGate = vCreateArgs.mNoiseGate;

      ResetGateSample();
      miTrimSample[0] = -1;
      miTrimSample[1] = -1;
      miMaxWidth_smp = 0;
      miCurSample = 0;

      mFormat = vCreateArgs.mFormat;

      meStatus = nStatus.Created;

      gM.LogLine("clsWavRecording.Init 2");
    }  // Init

    internal cWavRecordingFormat Format { get { return mFormat; } }

    /// <summary>
    /// Puts the gate back into the closed state with no pending opening. It is called when an
    /// opening ends or is discarded.
    /// </summary>
    private void ResetGateSample() {
      miGateSample[0] = -1;
      miGateSample[1] = -1;
      mbGateJustOpened = false;
    }  // ResetGateSample

    /// <summary>
    /// The gate height is the noise level times 2, clamped to [0.002, 0.200]. For example, a noise
    /// of 0.01 gives 0.02. The close width is converted from seconds to milliseconds, so 0.3 s
    /// becomes 300. GetFromOpt then derives the gate values from the recording-unit rate and bit
    /// depth.
    /// </summary>
    internal static cWavNoiseGate NoiseGate(cTrainOpt vTrainOpt, cUI vUI) {
      cWavCutOpt WCO = new cWavCutOpt();
      cWavNoiseGate WNG = new cWavNoiseGate();

      float fhGateHeightUsed = gV.MinMaxSng(vTrainOpt.mfNoise * mfNOISE_FAC, mfGATE_HEIGHT_MIN, mfGATE_HEIGHT_MAX);
      int iGateCloseWidthUsed_ms = Convert.ToInt32(vTrainOpt.mfGateCloseWidth * 1000d);

      WCO.SetPrefsNoiseGate(fhGateHeightUsed, iGateCloseWidthUsed_ms);

      WNG.GetFromOpt(WCO, cWavRecording.miRECUNIT_SAMPLES_PER_SECOND, cWavRecording.mhRECUNIT_BITS_PER_SAMPLE, vUI);

      return WNG;
    }  // NoiseGate

    /// <summary>
    /// mbDisposed makes every call after the first do nothing, and any exception is swallowed. The
    /// writer is closed here, so the header must already be final before this runs, as
    /// StopRecording ensures.
    /// </summary>
    protected internal virtual void Dispose() {
      try {
        if (!mbDisposed) {
          if (mBwrOutput != null) {
            mBwrOutput.Close();
            mBwrOutput.Dispose();
          }

          mCreateArgs = null;
          mUI = null;

          mbDisposed = true;
        }

      } catch {
      }
    }  // Dispose


    /// <summary>
    /// Reads the WAV file, computes pitch with a step of 0.025, and stores the middle frequency in
    /// mfFreqMid. If no pitch data results, mfFreqMid keeps its previous value.
    /// </summary>
    internal void TestFreqMid(string vsPth, cUI vUI) {
      cWavFile WAV = new cWavFile(vsPth, false, vUI, true);
      WAV.CalcPitch(0.025);

      if (WAV.mPitch != null) {
        mfFreqMid = WAV.mPitch.FreqMid(0.5F, -1, -1);
      }
      WAV.Dispose(true);
    }  // TestFreqMid

    /// <summary>
    /// Returns true only when mfFreqMid is non-negative and below the threshold. For example, 65 Hz
    /// against the default 80 Hz gives true. A value of -1 means TestFreqMid never set it, and this
    /// is reported as unexpected.
    /// </summary>
    internal bool FreqMidTooLow(float vfStreetNoiseFreq_hz = mfSTREET_NOISE_FREQ_DEFAULT_hz) {
      if (mfFreqMid < 0) {
        gM.UnexpectedCase();
      }
      return (mfFreqMid >= 0  &&  mfFreqMid < vfStreetNoiseFreq_hz);
    }  // FreqMidTooLow

    /// <summary>
    /// Both entry points differ only in which option set supplies the noise level and the
    /// microphone name.
    /// </summary>
    internal int StartRecordingInTraining(cTrainOpt vTrainOpt, double vdMaxDuration_sec = -1, bool vbShowOutOfTimeInfo = false) {
      return StartRecording(vTrainOpt.mfNoise, vTrainOpt.msMicrophone, vdMaxDuration_sec, vbShowOutOfTimeInfo);
    }  // StartRecordingInTraining

    internal int StartRecordingInMedia(cWinOptMediaOpt vWinOpt, double vdMaxDuration_sec = -1, bool vbShowOutOfTimeInfo = false) {
      return StartRecording(vWinOpt.mfNoise, vWinOpt.msMicrophone, vdMaxDuration_sec, vbShowOutOfTimeInfo);
    }  // StartRecordingInMedia

    /// <summary>
    /// Returns -1 when the recording is not in Created state, is disposed, or an exception occurs.
    /// It also returns 0 when CreateCaptureBuffer fails, and the status then stays Created, so
    /// Status, not the return value, tells whether recording began.
    /// </summary>
    private int StartRecording(float vfCurrentNoise, string vsMicrophone, double vdMaxDuration_sec = -1, bool vbShowOutOfTimeInfo = false) {
      int iBufferLength = 0;

      if (meStatus != nStatus.Created  ||  mbDisposed) {
        return -1;
      }

      mfCurrentNoise = vfCurrentNoise;
      mdMaxDuration_sec = vdMaxDuration_sec;
      mbShowOutOfTimeInfo = vbShowOutOfTimeInfo;

      try {
        iBufferLength = CreateCaptureBuffer(vsMicrophone);
        if (iBufferLength < 0) {
          return 0;
        }
        // Every chunk except the last gets floor(length / 3) bytes, and the last gets the
        // remainder. For example, 88201 bytes give lengths 29400, 29400 and 29401 at offsets 0,
        // 29400 and 58800.
        int iRest = iBufferLength;
        for (int i = 0; i < miCHUNKS_IN_BUFFER; i++) {
          if (i == 0) {
            miChunkStart[0] = 0;
          } else {
            miChunkStart[i] = miChunkStart[i - 1] + miChunkLength[i - 1];
          }
          if (i + 1 < miCHUNKS_IN_BUFFER) {
            miChunkLength[i] = gV.DivFloor(iBufferLength, miCHUNKS_IN_BUFFER);
            iRest -= miChunkLength[i];
          } else {
            miChunkLength[i] = iRest;  // the last chunk is as long as whatever is left
          }
        }
        mjCurChunk = 0;

        // The directory must exist before the writer opens the file.
        gIO.CreateDiryForPth(mCreateArgs.msPth);

        mBwrOutput = gM.Data.CreateBinaryWriter(mCreateArgs.msPth, cWavFile.mencENCODING);
        // The header is written with a data length of 0 to reserve its space. StopRecording
        // rewrites it at position 0 with the real length.
        SaveWavHeader(mBwrOutput);

        mbOverflow = false;

        mfFreqMid = 0;  // using this for frequency detection now

        mdRecorded_sec = 0;
        miRecorded_byt = 0;
        // The counters are reset before capture starts. The status changes to Recording only after
        // StartCapture returns, so an exception leaves it at Created.
        StartCapture();

        meStatus = cWavRecording.nStatus.Recording;
        return 0;

      } catch (Exception tExc) {
        gM.ErrorMsgDev(tExc);
        return -1;
      }
    }  // StartRecording

    /// <summary>
    /// Called with whether the device buffer is still capturing. Each tick writes at most one chunk
    /// and scans its samples for clipping and gate changes. It can stop the recording because the
    /// buffer stopped, time ran out, the signal overflowed, speech ended, or an error occurred.
    /// </summary>
    protected void TimerTick(bool vbCaptureBufferCapturing) {
      try {
        if (mbDisposed) {
          return;
        }

        // AutoStopRecording stops without storing the partial chunk, so bytes captured after the
        // last full chunk are not saved.
        if (!vbCaptureBufferCapturing) {  // might be false during shutdown!
          AutoStopRecording(cWavRecording.nStopReason.BufferNotCapturing);
          return;
        }

        // The optional timer callback runs on every tick, before the chunk check, even when no
        // chunk is ready.
        if (mCreateArgs.mdelTimerAction != null) {
          mCreateArgs.mdelTimerAction();
        }

        // We store the captured data in chunks (e.g. 3 chunks); if we are writing chunk X, the capture position must be beyond X,
        // because otherwise we would lose data => therefore we exit.

        cPosition WRP = GetCurrentPosition();
        // For chunks 0 and 1, the read position must have reached the end of the chunk. For the
        // last chunk, the read position must already have wrapped into chunk 0. With 29400-byte
        // chunks, chunk 2 is written only while the read position is below 29400.
        if (mjCurChunk + 1 < miCHUNKS_IN_BUFFER) {
          if (WRP.miReadPos < miChunkStart[mjCurChunk] + miChunkLength[mjCurChunk]) {
            return;  // Capture position must be beyond X
          }
        } else {
          if (WRP.miReadPos >= miChunkStart[0] + miChunkLength[0]) {
            return;  // We write the _last_ piece here => timer better be far ahead of Capture
          }
        }

        // Appends the chunk to the file and returns its bytes for the sample scan below.
        byte[] yDummyDeviceBuffer = StoreChunk(miChunkStart[mjCurChunk], miChunkLength[mjCurChunk]);

        ++mjCurChunk;
        if (mjCurChunk >= miCHUNKS_IN_BUFFER) {
          mjCurChunk = 0;
        }

        // Reset so that the peak reflects only the chunk just written. Without a gate it stays 0.
        miMaxSampleOfLastChunk = 0;

        // Max Duration exceeded?
        if (mdMaxDuration_sec > 0  &&  mdRecorded_sec >= mdMaxDuration_sec) {
          AutoStopRecording(cWavRecording.nStopReason.OutOfTime);
          return;
        }

        // With neither a gate nor an overflow callback, the sample scan is skipped, so Overflow
        // and miCurSample are not updated in that case.
        if (mNoiseGate == null  &&  mCreateArgs.mdelOverflowAction == null) {
          return;
        }

        bool bGateOpen = false;
        // Number of whole sample frames in the chunk. With a block alignment of 2 (16-bit mono),
        // 29400 bytes give 14700 frames.
        int jLastSample = gV.DivFloor(yDummyDeviceBuffer.Length, mFormat.BlockAlign);
        for (int jSample = 0; jSample < jLastSample; jSample++) {
          int iL = 0;
          int iR = 0;
          // 8-bit values from 128 to 255 map to -128 to -1, and reaching -128 or 127 counts as
          // overflow. 16-bit samples are little-endian: bytes 0 and 128 give 32768, which maps to
          // -32768 and sets mbOverflow.
          if (mFormat.BitsPerSample == 8) {
            iL = cWavFile.SampleOfByte(yDummyDeviceBuffer[jSample * mFormat.BlockAlign]);
            iL = gV.MinMaxInt(iL < 128 ? iL : iL - 256, -32768, 32767);
            if (iL <= -128  ||  iL >= 127) {
              mbOverflow = true;
            }
            if (mFormat.Channels == 2) {
              iR = cWavFile.SampleOfByte(yDummyDeviceBuffer[jSample * mFormat.BlockAlign + 1]);
              iR = gV.MinMaxInt(iR < 128 ? iR : iR - 256, -32768, 32767);
              if (iR <= -128  ||  iR >= 127) {
                mbOverflow = true;
              }
            }
          } else {
            iL = yDummyDeviceBuffer[jSample * mFormat.BlockAlign] + 256 * yDummyDeviceBuffer[jSample * mFormat.BlockAlign + 1];
            iL = gV.MinMaxInt(iL < 32768 ? iL : iL - 65536, -32768, 32767);
            if (iL <= -32768  ||  iL >= 32767) {
              mbOverflow = true;
            }
            if (mFormat.Channels == 2) {
              iR = yDummyDeviceBuffer[jSample * mFormat.BlockAlign + 2] + 256 * yDummyDeviceBuffer[jSample * mFormat.BlockAlign + 3];
              iR = gV.MinMaxInt(iR < 32768 ? iR : iR - 65536, -32768, 32767);
              if (iR <= -32768  ||  iR >= 32767) {
                mbOverflow = true;
              }
            }
          }

          // Without a gate, only the sample counter advances.
          if (mNoiseGate == null) {
            ++miCurSample;
          } else {

            // Noise processing
            short hSample = 0;
            // For stereo, DominantSample reduces the two channels to one value for the gate. Mono
            // uses the left value.
            if (mFormat.Channels == 2) {
              hSample = cWavFile.DominantSample(Convert.ToInt16(iL), Convert.ToInt16(iR));
            } else {
              hSample = Convert.ToInt16(iL);
            }

            // Tracks the largest magnitude in this chunk for the level meter.
            if (hSample < 0) {
              miMaxSampleOfLastChunk = Math.Max(miMaxSampleOfLastChunk, -hSample);
            } else {
              miMaxSampleOfLastChunk = Math.Max(miMaxSampleOfLastChunk, hSample);
            }

            // The gate has three states. It is closed while index 0 is -1 and opens when |sample|
            // reaches the open height. It is open while index 1 is -1, and a sample below the
            // close height starts closing. While closing, a loud sample reopens it, and staying
            // quiet for the close width ends the opening.
            if (miGateSample[0] == -1) {
              if (Math.Abs((int)hSample) >= mNoiseGate.mhOpenHeight) {
                miGateSample[0] = miCurSample;
                mbGateJustOpened = true;
              }
            } else if (miGateSample[1] == -1) {
              if (Math.Abs((int)hSample) < mNoiseGate.mhCloseHeight) {
                miGateSample[1] = miCurSample;
                // If the first drop below closing height comes at least
                // miSettlingTimeMinDuration_smp samples after opening, the opening is discarded
                // and the total peak is reset. A shorter first stretch is kept and goes on to the
                // closing check. For example, with a settling time of 4410, a drop 5000 samples
                // after opening discards it.
                if (mbGateJustOpened) {
                  if (miCurSample - miGateSample[0] < mNoiseGate.miSettlingTimeMinDuration_smp) {
                    // continue
                  } else {
                    ResetGateSample();
                    miMaxSampleTotal = 0;
                  }
                  mbGateJustOpened = false;
                }
              } else {
                // the gate remains open, the loop continues
              }
            } else {  // the gate is closing
              // Any sample back at or above the close height clears the closing marker, and the
              // quiet stretch must then start over.
              if (Math.Abs((int)hSample) >= mNoiseGate.mhCloseHeight) {
                miGateSample[1] = -1;
                // the gate reopens, the loop continues
              } else if (miCurSample >= miGateSample[1] + mNoiseGate.miCloseWidth_smp) {
                // The opening width is the closing sample minus the opening sample. For example,
                // open at 10000 and close at 30000 give 20000. If that is at least
                // miOpenWidth_smp, the trim span starts at the first such opening, ends at this
                // one, and end of speech is flagged.
                miMaxWidth_smp = Math.Max(miMaxWidth_smp, miGateSample[1] - miGateSample[0]);
                if (miGateSample[1] - miGateSample[0] >= mNoiseGate.miOpenWidth_smp) {  // just after the gate has closed, check the width of the opening
                  if (miTrimSample[0] == -1) {
                    miTrimSample[0] = miGateSample[0];
                  }
                  miTrimSample[1] = miGateSample[1];
                  bGateOpen = true;
                }
                ResetGateSample();
                miMaxSampleTotal = 0;
              } else {
                // the gate has not yet been closed for long enough, but we continue the loop
              }
            }  // the gate is closing
            ++miCurSample;
          }
        }  // for jSample...
        // The total peak accumulates chunk peaks until an opening closes or is discarded.
        // PaintProgress draws it as the background bar.
        miMaxSampleTotal = Math.Max(miMaxSampleTotal, miMaxSampleOfLastChunk);

        // Overflow?
        if (mbOverflow  &&  mCreateArgs.mdelOverflowAction != null) {
          // Overflow stops the recording only when an overflow callback exists, and it takes
          // precedence over end of speech.
          AutoStopRecording(cWavRecording.nStopReason.Overflow);
          return;
        }


        // The automatic stop for end of speech happens only after at least one qualifying opening
        // has closed in this chunk.
        if (!bGateOpen  ||  mNoiseGate == null) {
          return;
        }

        // auto - stop recording :
        if (miGateSample[0] != -1) {

          // A later opening that is still active at the end of the chunk is treated as closing at
          // the current sample. It extends the trim end if it is wide enough or if no trim start
          // exists yet.
          if (miGateSample[1] == -1) {
            miGateSample[1] = miCurSample;
          }

          if (miGateSample[1] - miGateSample[0] >= mNoiseGate.miOpenWidth_smp  ||  miTrimSample[0] == -1) {
            if (miTrimSample[0] == -1) {
              miTrimSample[0] = miGateSample[0];
            }
            miTrimSample[1] = miGateSample[1];
          }
        }
        AutoStopRecording(cWavRecording.nStopReason.EndOfSpeech);

      } catch (Exception tExc) {
        gM.ErrorMsgDev(tExc);
        // Any exception during a tick stops the recording.
        AutoStopRecording(nStopReason.ErrorOrException);
      }
    }  // TimerTick

    /// <summary>
    /// Peak magnitudes read by PaintProgress. Values fall between 0 and 32768 because they are
    /// taken from 16-bit magnitudes.
    /// </summary>
    private int miMaxSampleOfLastChunk;
    private int miMaxSampleTotal;  // until gate closed

    /// <summary>
    /// Reads a range of the capture buffer, appends it to the file and updates the totals. For
    /// example, 29400 bytes at 88200 bytes per second add 0.333 s. Exceptions are logged, and the
    /// result is null if the read itself threw.
    /// </summary>
    private byte[] StoreChunk(int viStart, int viLength) {
      byte[] yCaptureBuffer = null;
      double[] Real = null;
      double[] Imaginary = null;

      try {
        yCaptureBuffer = ReadCaptureBuffer(viStart, viLength);

        mBwrOutput.Write(yCaptureBuffer);

        miRecorded_byt += yCaptureBuffer.Length;
        mdRecorded_sec += (double)yCaptureBuffer.Length / (double)mFormat.AverageBytesPerSecond;

        // Takes up to 1024 consecutive little-endian 16-bit values as real parts scaled to [-1,
        // 1), with the imaginary parts at zero. The loop stops near the end of the buffer and
        // leaves the remaining points at zero.
        if (gV.Confirm()) {
          Real = new double[miFFT_COUNT_DEV];
          Imaginary = new double[miFFT_COUNT_DEV];

          for (int i = 0; i < miFFT_COUNT_DEV; ++i) {
            int k = i * 2;
            if (k + 3 >= yCaptureBuffer.Length) {
              break;
            } else {
              int L16 = yCaptureBuffer[k] + 256 * yCaptureBuffer[k+1];
              if (L16 >= 32768) {
                L16 -= 65536;
              }
              Real[i] = L16 / 32768.0;

              int R16 = yCaptureBuffer[k+2] + 256 * yCaptureBuffer[k+3];
              if (R16 >= 32768) {
                R16 -= 65536;
              }
              Imaginary[i] = 0;
            }
          }

          // The transform results are read back from the same two arrays.
          cFourier.FFTComplex(true, Real, Imaginary);

          double dMax = 0;
          int i1 = 0;
          // Each of the first 512 bins adds its magnitude to the magnitude of its mirror bin 1024
          // - i, and bin 0 has no mirror. The result is then scaled so the largest bin becomes
          // 0.9, with the factor capped at 50. For example, a maximum of 0.01 gives a factor of
          // 90, capped to 50, so the largest bin becomes 0.5.
          for (int i = i1; i < gV.HalfFloor(miFFT_COUNT_DEV); ++i) {
            double dRRight = Real[i];
            double dIRight = Imaginary[i];

            double dRLeft, dILeft;
            if (i == 0) {
              dRLeft = 0;
              dILeft = 0;
            } else {
              dRLeft = Real[miFFT_COUNT_DEV-i];
              dILeft = Imaginary[miFFT_COUNT_DEV-i];
            }

            mdFFTResult_DEV[i] = Math.Sqrt(dRRight*dRRight + dIRight*dIRight) + Math.Sqrt(dRLeft*dRLeft + dILeft*dILeft);
                
            dMax = Math.Max(dMax, Math.Abs(mdFFTResult_DEV[i]));
          }

          if (dMax > 0) {
            double dFac = Math.Min(0.9 / dMax, 50);
            for (int i = 0; i < miFFT_COUNT_DEV; ++i) {
              mdFFTResult_DEV[i] *= dFac;
            }
          }
          
        }
      } catch (Exception tExc) {
        gM.ErrorMsgDev(tExc);
      }
      return yCaptureBuffer;
    }  // StoreChunk

    /// <summary>
    /// Stops without saving the partial chunk and optionally shows the out-of-time message. It then
    /// calls the overflow callback for an overflow, or otherwise the auto-stop callback. The
    /// creation arguments and UI are copied first because StopRecording disposes, which sets the
    /// fields to null.
    /// </summary>
    private void AutoStopRecording(cWavRecording.nStopReason veStopReason) {
      if (mbDisposed) {
        gM.UnexpectedCase();
        return;
      }

      cCreateArgs mCreateArgs = this.mCreateArgs;  // store all members before "StopRecording" which disposes this recording
      cUI UI = mUI;

      StopRecording(false);
      // The message is built from resource texts filled with the maximum duration, the device
      // description and the current noise level.
      if (veStopReason == nStopReason.OutOfTime  &&  mbShowOutOfTimeInfo) {
        string sDevice = "";
        sDevice = DeviceDescription;
        string sMsg = gV.Tx(UI.Res(8022, "Die maximale Aufnahmedauer von ~1 Sekunden ist abgelaufen, es wurde aber keine Spracheingabe registriert. Mögliche Ursachen:"), new string[]{gV.CultStr(mdMaxDuration_sec, 0, true)});
        sMsg = sMsg + "\r\n\r\n" + UI.Res(8023, "1. Sie haben nicht ins Mikrofon gesprochen; klicken Sie ggf. erneut auf das Mikrofon-Symbol, um die Aufnahme zu wiederholen;");
        sMsg = sMsg + "\r\n\r\n" + gV.Tx(UI.Res(8024, "2. Das für die Aufnahme verwendete Mikrofon '~1' ist nicht angeschlossen oder deaktiviert;"), new string[]{sDevice});
        sMsg = sMsg + "\r\n\r\n" + gV.Tx(UI.Res(8025, "3. Rauschpegel bzw. Hintergrundgeräusche sind lauter als erwartet, so dass der Rauschpegel neu gemessen werden muss (aktueller Wert: ~1)"), new string[]{gV.CultStr(mfCurrentNoise, miNOISE_DIGITS, true)});
        sMsg = sMsg + "\r\n\r\n" + UI.Res(8026, "Einstellungsmöglichkeiten zur Sprachaufnahme finden Sie im Menü 'Einstellungen / Optionen', Registerkarte 'Sprachaufnahme'.");
        UI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
      }

      // For an overflow with an overflow callback, that callback runs instead of the auto-stop
      // callback, never both.
      if (veStopReason == nStopReason.Overflow  &&  mCreateArgs.mdelOverflowAction != null) {
        mCreateArgs.mdelOverflowAction(veStopReason);
        return;
      }
      if (mCreateArgs.mdelAutoStopAction != null) {
        mCreateArgs.mdelAutoStopAction(veStopReason);
      }
    }  // AutoStopRecording

    internal void StopRecording() {
      StopRecording(true);
    }  // StopRecording

    /// <summary>
    /// Runs only while Recording. Setting Done first makes any later call return at once. When
    /// storing the last chunk, the bytes from the current chunk start up to the capture position
    /// are saved, wrapping around the buffer end. For example, with a buffer of 88200, a start of
    /// 58800 and a capture position of 10000, bytes 58800 to 88200 and then 0 to 10000 are saved.
    /// </summary>
    internal void StopRecording(bool vbStoreLastChunk) {
      if (meStatus != cWavRecording.nStatus.Recording) {
        return;
      }
      meStatus = cWavRecording.nStatus.Done;

      try {
        StopCapture();

        if (vbStoreLastChunk) {
          cPosition WRP = GetCurrentPosition();

          // If the current chunk start lies past the capture position, the capture has wrapped, so
          // the tail of the buffer is saved first.
          int iStart = miChunkStart[mjCurChunk];
          if (iStart > WRP.miCapturePos) {  // one or more chunks remain at the end of the buffer; store them now
            StoreChunk(iStart, WRP.miBufferBytes - iStart);
            iStart = 0;
          }
          if (WRP.miCapturePos > iStart) {
            StoreChunk(iStart, WRP.miCapturePos - iStart);
          }
        }

        // The header is rewritten with the final data length. Dispose below runs even if this
        // fails.
        mBwrOutput.Flush();
        SaveWavHeader(mBwrOutput, miRecorded_byt);

      } catch (Exception tExc) {
        gM.ErrorMsgDev(tExc);
      }

      Dispose();
    }  // StopRecording

    /// <summary>
    /// Returns 0 on success and -1 after logging an exception. With four-byte tags the header is 44
    /// bytes. The RIFF size is the header plus the data plus a pad byte for odd lengths, minus the
    /// first 8 bytes. For example, 176400 data bytes give 176436.
    /// </summary>
    private int SaveWavHeader(cBinaryWriter vBwr, int viDataLength = 0) {
      int iHeaderLength = cWavFile.myRIFF.Length + sizeof(int) + cWavFile.myWAVE.Length
                        + cWavFile.myFMT_.Length + sizeof(int) + 16 + cWavFile.myDATA.Length + sizeof(int);
      bool bOdd = viDataLength % 2 == 1;

      // size of the file (entire file size dataChunk size ) :
      int iHeaderDataLength = iHeaderLength + viDataLength + (bOdd ? 1 : 0) - (cWavFile.myRIFF.Length + sizeof(int));

      try {
        cDataWriter DWR = vBwr;

        // Rewinding lets the second call overwrite the placeholder written by StartRecording.
        vBwr.BaseStreamPosition = 0;

        // RIFF chunk defn:
        vBwr.Write(cWavFile.myRIFF);
        DWR.Write(iHeaderDataLength); // total chunk length - 8
        vBwr.Write(cWavFile.myWAVE);

        // FORMAT chunk defn:
        vBwr.Write(cWavFile.myFMT_);
        // length of fmt subchunk:
        DWR.Write(16);
        DWR.Write((short)1); // PCM, 2 bytes
        // bytes per frame ( all channels for single snapshot ) :
        short hBytesPerSnapshot = (short)(mFormat.Channels * gV.DivFloor((int)mFormat.BitsPerSample, 8));
        // fmt chunk bytes :
        DWR.Write(mFormat.Channels);
        DWR.Write(mFormat.SamplesPerSecond);
        DWR.Write(mFormat.AverageBytesPerSecond);
        // Block align is channels times bytes per sample, so 1 × 2 = 2 for mono 16-bit. The fields
        // follow the WAV fmt order, and their byte widths come from the types of these values.
        DWR.Write(hBytesPerSnapshot);
        DWR.Write(mFormat.BitsPerSample);

        // data size chunk :
        vBwr.Write(cWavFile.myDATA);
        // The data chunk size stays 0 until StopRecording writes the real length.
        DWR.Write(viDataLength);
        
        return 0;

      } catch (Exception tExc) {
        gM.ErrorMsgDev(tExc);
        return -1;

      }
    }  // SaveWavHeader

    /// <summary>
    /// Shared by all instances and by the static paint methods, each of which sets Text before
    /// drawing.
    /// </summary>
    private static Vok.Core.UI.cTextRenderer mTextRenderer = new Vok.Core.UI.cTextRenderer(gV.NewSecureFont("Arial", 12, Drawing.FontStyle.Bold), 1F, 1F);

    /// <summary>
    /// Draws a 10-pixel-wide level bar from the bottom: green shades while the gate is closed, red
    /// shades while it is open. Heights use the square root of peak / 32767, so a peak of 8192
    /// gives 0.25, then 0.5, then half the height. The total peak is drawn first and the current
    /// chunk peak over it. Exceptions are swallowed.
    /// </summary>
    internal void PaintProgress(Drawing.Size vsizClient, Drawing.Color voBackColor, Drawing.Graphics g, cColors vColors, cUI vUI) {

      g.Clear(voBackColor);
        
      try {

        int iHeight = vsizClient.Height;

        Drawing.Brush oIndDefault = null;
        Drawing.Brush oIndWhenGateIsOpen = null;
        if (miGateSample[0] == -1) {
          oIndDefault = Drawing.Brushes.LightGreen;
          oIndWhenGateIsOpen = Drawing.Brushes.Green;
        } else {
          oIndDefault = Drawing.Brushes.Pink;
          oIndWhenGateIsOpen = Drawing.Brushes.DarkRed;
        }
              
        double dMax = miMaxSampleTotal / 32767.0;
        if (dMax > 0) {
          dMax = Math.Sqrt(dMax);  // square root shows the low level sounds a bit more
        }
        int yValue = Convert.ToInt32(dMax * iHeight);  // this shows the max over the whole recording
        g.FillRectangle(oIndDefault, 0, iHeight - yValue, 10, yValue);
          
        dMax = miMaxSampleOfLastChunk / 32767.0;
        if (dMax > 0) {
          dMax = Math.Sqrt(dMax);  // square root shows the low level sounds a bit more
        }
        yValue = Convert.ToInt32(dMax * iHeight);  // this draws over the life bar...
        g.FillRectangle(oIndWhenGateIsOpen, 0, iHeight - yValue, 10, yValue);

        // A line marks the gate opening height on the same square-root scale as the bars.
        if (mNoiseGate != null) {
          // line indicates the opening height of the noise gate
          dMax = mNoiseGate.mhOpenHeight /  32767.0;
          if (dMax > 0) {
            dMax = Math.Sqrt(dMax);  // square root shows the low level sounds a bit more
          }
          yValue = Convert.ToInt32(dMax * iHeight);
          g.DrawLine(Drawing.Pens.YellowGreen, 0, iHeight + 1 - 1 - yValue, 9, iHeight + 1 - 1 - yValue);
        }

        // Eleven tick marks at tenths of the height, with longer marks at 0, 5 and 10. A height of
        // 101 gives y = 0, 10, …, 100.
        for (int i = 0; i <= 10; i++) {
          int iright;
          if (i % 5 == 0) {
            iright = 4;
          } else {
            iright = 2;
          }
          yValue = gV.DivRound((iHeight - 1) * i, 10);
          g.DrawLine(Drawing.Pens.Gray, 0, yValue, iright, yValue);
        }

        // Draws the 512 spectrum values as vertical lines starting at x = 10, to the right of the
        // level bar.
        if (gV.Confirm()) {
          for (int i = 0; i < gV.HalfFloor(miFFT_COUNT_DEV); ++i) {
            int x = i + 10;
            yValue = Convert.ToInt32(mdFFTResult_DEV[i] * vsizClient.Height);
            g.DrawLine(Drawing.Pens.Gray, x, iHeight, x, iHeight - yValue);
          }
        }

        // The recorded seconds are centred in the client area. The text colour is blended halfway
        // toward blue while the gate is open.
        mTextRenderer.Text = gV.Tx(vUI.Res(2294, "Aufnahme läuft ...  ~1 Sek."), new string[]{gV.CultStr(RecordedSeconds, 0, true)});
        int x1 = gV.HalfFloor(vsizClient.Width - mTextRenderer.Width());
        int y1 = gV.HalfFloor(vsizClient.Height - mTextRenderer.Height());
        Drawing.Color oTextColor;
        if (miGateSample[0] == -1) {
          oTextColor = vColors.Col(cColors.nType.ResultPerfect);
        } else {
          oTextColor = cColors.ColTransition(vColors.Col(cColors.nType.ResultPerfect), vColors.Col(cColors.nType.StyTextBlue), 0.5F);
        }
        mTextRenderer.DrawText(g, x1, y1, oTextColor);

      } catch {
      }

    }  // PaintProgress

    /// <summary>
    /// Static because it uses only the shared renderer. It shows the overflow text in upper case,
    /// centred in the bad-result colour.
    /// </summary>
    internal static void PaintOverflow(Drawing.Size vsizClient,
                                     Drawing.Color voBackColor,
                                     Drawing.Graphics g,
                                     cColors vColors, cUI vUI) {

      g.Clear(voBackColor);

      mTextRenderer.Text = gV.Tx("*** ~1 ***", new string[]{Convert.ToString(vUI.Res(2295, "Aufnahme übersteuert!")).ToUpper()});

      int x = gV.HalfFloor(vsizClient.Width - mTextRenderer.Width());
      int y = gV.HalfFloor(vsizClient.Height - mTextRenderer.Height());
      mTextRenderer.DrawText(g, x, y, vColors.Col(cColors.nType.ResultBad));
    }  // PaintOverflow

    /// <summary>
    /// -1 means unset. StartRecording sets it to 0, and TestFreqMid stores the measured value.
    /// </summary>
    private float mfFreqMid = -1;  // command 'abspielbare Media aufnehmen' uses the middle frequency for detection of street noise

    /// <summary>
    /// The measured frequency is included only when it is positive; otherwise a general message is
    /// shown.
    /// </summary>
    internal void PaintFreqMidTooLow(Drawing.Size vsizClient,
                                   Drawing.Color voBackColor,
                                   Drawing.Graphics g,
                                   cColors vColors,
                                   cUI vUI) {

      g.Clear(voBackColor);

      string sFreq = null;
      if (mfFreqMid > 0) {
        sFreq = vUI.Res(9950, "Aufnahme zu dumpf:").ToUpper() + " " + gV.Tx(vUI.Res(9951, "~1 Hz"), new string[]{gV.CultStr(mfFreqMid, 0, true)});
      } else {
        sFreq = Convert.ToString(vUI.Res(9952, "Aufnahme zu dumpf!")).ToUpper();
      }
      mTextRenderer.Text = gV.Tx("*** ~1 ~2 ***", 
                                 new string[]{sFreq, vUI.Res(9953, "(Ggf. Straßenlärm, Trittschall etc.)")});

      int x = gV.HalfFloor(vsizClient.Width - mTextRenderer.Width());
      int y = gV.HalfFloor(vsizClient.Height - mTextRenderer.Height());
      mTextRenderer.DrawText(g, x, y, vColors.Col(cColors.nType.ResultBad));
    }  // PaintFreqMidTooLow

    /// <summary>
    /// Stores the measured level and a time stamp in the training options and saves them only when
    /// the result is 0 or above. It returns -1 when the measurement failed or was not retried.
    /// </summary>
    internal static float RecordNoiseAndSaveToOptions(cSession vSession, bool vbSpontaneous, cInstallInfo vInstallInfo) {
      cTrainOpt TO = vSession.mTrainOpt;

      float fhNoise = RecordNoise(vSession, TO.mfNoise, TO.msMicrophone, vbSpontaneous);
      if (fhNoise >= 0) {
        TO.mfNoise = fhNoise;
        TO.mtNoiseRecorded = DateTime.Now;
        TO.Save(vInstallInfo, cFile.nLocation.Personal, vSession.mUser, vSession.mUI);
      }
      return fhNoise;
    }  // RecordNoiseAndSaveToOptions

    /// <summary>
    /// Same as RecordNoiseAndSaveToOptions, but it reads and updates the media options of the
    /// window settings.
    /// </summary>
    internal static float RecordNoiseAndSaveToWinOpt(cSession vSession, bool vbSpontaneous, cInstallInfo vInstallInfo) {
      cWinOpt WO = vSession.mWinOpt;

      float fhNoise = RecordNoise(vSession, WO.mMediaOpt.mfNoise, WO.mMediaOpt.msMicrophone, vbSpontaneous);
      if (fhNoise >= 0) {
        WO.mMediaOpt.mfNoise = fhNoise;
        WO.mMediaOpt.mtNoiseRecorded = DateTime.Now;
        WO.Save(vSession.mUI, vInstallInfo, cFile.nLocation.Personal, vSession.mUser);
      }
      return fhNoise;
    }  // RecordNoiseAndSaveToWinOpt

    /// <summary>
    /// Stops audio and video, mutes music, then loops: it explains the measurement, records up to 3
    /// s without a gate, and checks the result. A run under 1.5 s, an unreadable file, or a
    /// relative peak above mfNOISE_MAX fails and offers a retry, and any answer but Yes ends with
    /// -1. The music volume is restored after the loop.
    /// </summary>
    internal static float RecordNoise(cSession vSession, float vfCurrentNoise, string vsMicrophoneName, bool vbSpontaneous) {
      cUI UI = vSession.mUI;

      string sPth = gIO.PthCombine(vSession.mUser.TempDiry, "_RecordNoise.wav");
      float fhRet = -1;
      int iOldVolume = 0;
      
      try {
        Vok.Core.Med.Play.cMedia.StopAudio();
        Vok.Core.Med.Play.cMediaForm.StopVideo();

        if (vSession.mMusic != null) {
          iOldVolume = vSession.mMusic.Volume;
          vSession.mMusic.Volume = 0;
        }

        for (;;) {
          if (gIO.FileExists(sPth)) {
            gIO.SecureKill(sPth);
          }

          string s = null;
          if (vbSpontaneous) {
            s = UI.Res(8027, "Vor der ersten Sprachaufnahme muss der Rauschpegel gemessen werden, der bei Audioaufnahmen mit Ihrem Mikrofon entsteht.");
          } else {
            s = UI.Res(2303, "Mit dieser Funktion wird der Rauschpegel gemessen, der bei Audioaufnahmen mit Ihrem Mikrofon entsteht.");
          }
          s = s + " " + UI.Res(2304, "Je besser Ihr Mikrofon ist und je geringer die Hintergrundgeräusche, desto niedriger ist der Rauschpegel.");
          s = s + "\r\n\r\n" + UI.Res(2305, "Der Rauschpegel wird benötigt, damit der+V+trainer während einer Audioaufnahme automatisch erkennen kann, wann Sie zu sprechen beginnen und enden.");
          s = s + " " + UI.Res(2306, "Außerdem ermöglicht diese Messung das automatisch Schneiden von Aufnahmen (d.h. Entfernen von Stille am Beginn und Ende einer Aufnahme).");
          s = s + "\r\n\r\n" + gV.Tx(UI.Res(2307, "Um die Messung zu starten, klicken Sie bitte auf OK und warten Sie ~1 Sekunden lang."), new string[]{gV.CultStr(3d)});
          s = s + " " + UI.Res(2308, "Sprechen Sie in dieser Zeit bitte *nicht* ins Mikrofon, damit die Lautstärke der normalen Hintergrundgeräusche gemessen werden kann.");
          gM.OS.MsgBox(s, UI.Res(2309, "Rauschpegel messen"));

          cWavRecording WR = gM.AudioVideo.CreateWavRecording(new cCreateArgs(sPth, UI));
          // The return value is ignored. If capture did not start, the status stays Created, the
          // wait loop ends at once, and 0 seconds fail the check below.
          WR.StartRecording(vfCurrentNoise, vsMicrophoneName, 3);
          while (WR.Status == nStatus.Recording) {
            if (vSession.mdelSetMousePointerRecording != null) {
              vSession.mdelSetMousePointerRecording();
            }
            gM.OS.DoEvents(cOS.nDoEventsReason.BackgroundTask);
          }
          gM.OS.CursorSetDefault();

          double dRecSec = WR.RecordedSeconds;

          string sDev = "";
          sDev = WR.DeviceDescription;

          WR.Dispose();

          // Aufnahme hat funktioniert?
          s = "";
          bool bStop = true;
          // For example, 1.2 of 3 recorded seconds counts as a failed measurement.
          if (dRecSec < 1.5) {
            s = gV.Tx(UI.Res(8028, "Aufnahme fehlgeschlagen: Es wurden nur ~1 von ~2 Sekunden aufgenommen."),
                      new string[]{gV.CultStr(dRecSec, miNOISE_DIGITS, true), gV.CultStr(3d, miNOISE_DIGITS, true)});
                
          } else {
            cWavFile WAV = new cWavFile(sPth, false, UI, true);
            if (!WAV.HasSupportedFormat) {
              s = UI.Res(8029, "Aufnahme fehlgeschlagen: Die aufgenommene Datei konnte nicht gelesen werden.");
              WAV.Dispose(true);
              // An unreadable file counts as a failed measurement, and the user is offered a retry.
            } else {
              // Peak amplitude relative to the maximum possible amplitude. For example, a peak of
              // 655 against 32767 gives about 0.020, which is accepted.
              double dMaxAmp = ((double)WAV.MaxAmp(true)) / (double)WAV.MaxPossibleAmp;
              WAV.Dispose(true);

              if (dMaxAmp > mfNOISE_MAX) {
                s = gV.Tx(UI.Res(8030, "Versuch fehlgeschlagen: Aufnahme zu laut (max. Amplitude: ~1)."),
                          new string[]{gV.CultStr(dMaxAmp, miNOISE_DIGITS, true)});
                s = s + "\r\n\r\n" + UI.Res(8031, "Bitte sprechen Sie während der Messung des Rauschpegels *nicht* ins Mikrofon, da nur normale Hintergrundgeräusche aufgenommen werden sollen.");

              } else {
                bStop = false;
                fhRet = gV.MinMaxSng((float)dMaxAmp, mfNOISE_MIN, mfNOISE_MAX);
              }
            }
          }  // Aufnahme hat funktioniert?

          if (!bStop) {
            s = UI.Res(8032, "Die Messung wurde erfolgreich durchgeführt.") + "\r\n\r\n" + gV.Tx(UI.Res(8033, "(Mikrofon: ~1; gemessener Rauschpegel: ~2)."), new string[]{sDev, gV.CultStr(Math.Round(fhRet, miNOISE_DIGITS), miNOISE_DIGITS, true)});
            if (vbSpontaneous) {
              s = s + "\r\n\r\n" + UI.Res(8034, "Bitte klicken Sie auf OK, um mit der Sprachaufnahme zu beginnen.");
            }
            gM.OS.MsgBox(s, UI.Res(8035, "Messung erfolgreich!"));
            break;
          }  // if Not bStop

          s = s + "\r\n\r\n" + UI.Res(8036, "Möchten Sie die Messung des Rauschpegels wiederholen?");
          if (gM.OS.MsgBox(s, gV.Tx(UI.Res(8037, "Rauschpegel-Messung mit '~1' wiederholen?"), new string[]{sDev}), cOS.MessageBoxButtons.YesNoCancel) != cOS.DialogResult.Yes) {
            break;
          }
        }  // for

        if (vSession.mMusic != null) {
          vSession.mMusic.Volume = iOldVolume;
        }

      } catch (Exception tExc) {
        gM.ErrorMsg(vSession, gM.nErrorLevel.High, tExc, sPth);
        fhRet = -1;
      }
      return fhRet;
    }  // RecordNoise

		/// <summary>
		/// Offsets returned by GetCurrentPosition. TimerTick compares miReadPos with the chunk
		/// bounds, and StopRecording uses miCapturePos as the end of the data to save and
		/// miBufferBytes as the buffer end for wrap-around.
		/// </summary>
		protected internal class cPosition {
			internal int miCapturePos;
			internal int miReadPos;
			internal int miBufferBytes;
			public cPosition(int viCapturePos, int viReadPos, int viBufferBytes) {
				this.miCapturePos = viCapturePos;
				this.miReadPos = viReadPos;
				this.miBufferBytes = viBufferBytes;
			}
		}  // cPosition

#region cCreateArgs

    /// <summary>
    /// There are three constructors: a full one, one with path and UI only (no gate, recording-unit
    /// format), and one that builds the gate from training options through NoiseGate. All three
    /// take the same optional callbacks.
    /// </summary>
    public class cCreateArgs {
      internal string msPth { get; private set; }

      internal cUI mUI { get; private set; }

      internal cWavNoiseGate mNoiseGate { get; private set; }

      internal cWavRecording.TimerAction mdelTimerAction { get; private set; }
      internal cWavRecording.AutoStopAction mdelAutoStopAction { get; private set; }

      internal cWavRecording.OverflowAction mdelOverflowAction { get; private set; }

      internal cWavRecordingFormat mFormat { get; private set; }

      internal cCreateArgs(string vsPth,
                           cUI vUI,
                           cWavNoiseGate vNoiseGate,
                           int viSamplesPerSecond,
                           short vhBitsPerSample,
                           short vhChannels,
                           cWavRecording.TimerAction vdelTimerAction = null,
                           cWavRecording.AutoStopAction vdelAutoStopAction = null,
                           cWavRecording.OverflowAction vdelOverflowAction = null) {
        msPth = vsPth;
        mUI = vUI;        
        mNoiseGate = vNoiseGate;

        mdelTimerAction = vdelTimerAction;
        mdelAutoStopAction = vdelAutoStopAction;
        mdelOverflowAction = vdelOverflowAction;

        // The format is built from rate, bit depth and channel count, and later supplies block
        // alignment and bytes per second.
        mFormat = new cWavRecordingFormat(viSamplesPerSecond, vhBitsPerSample, vhChannels);
      }  // cCreateArgs

      internal cCreateArgs(string vsPth,
                           cUI vUI,                           
                           cWavRecording.TimerAction vdelTimerAction = null,
                           cWavRecording.AutoStopAction vdelAutoStopAction = null,
                           cWavRecording.OverflowAction vdelOverflowAction = null)
        : this(vsPth,
               vUI,
               (cWavNoiseGate)null,
               miRECUNIT_SAMPLES_PER_SECOND,
               mhRECUNIT_BITS_PER_SAMPLE,
               mhRECUNIT_CHANNELS,
               vdelTimerAction,
               vdelAutoStopAction,
               vdelOverflowAction) {}

      internal cCreateArgs(string vsPth,
                           cUI vUI,
                           cTrainOpt vTrainOpt,
                           cWavRecording.TimerAction vdelTimerAction = null,
                           cWavRecording.AutoStopAction vdelAutoStopAction = null,
                           cWavRecording.OverflowAction vdelOverflowAction = null)
        : this(vsPth,
               vUI,
               cWavRecording.NoiseGate(vTrainOpt, vUI),
               miRECUNIT_SAMPLES_PER_SECOND,
               mhRECUNIT_BITS_PER_SAMPLE,
               mhRECUNIT_CHANNELS,
               vdelTimerAction,
               vdelAutoStopAction,
               vdelOverflowAction) {}

    }  // cCreateArgs

#endregion cCreateArgs

    /// <summary>
    /// Called on every TimerTick before the chunk check.
    /// </summary>
    public delegate void TimerAction();

    /// <summary>
    /// Called after an automatic stop with the reason, unless the overflow callback handled it.
    /// </summary>
    public delegate void AutoStopAction(cWavRecording.nStopReason veStopReason);

    /// <summary>
    /// Called instead of AutoStopAction when the recording stops because of overflow. Its presence
    /// also enables the overflow stop in TimerTick.
    /// </summary>
    public delegate void OverflowAction(cWavRecording.nStopReason veStopReason);

    /// <summary>
    /// Reason passed to the stop callbacks and checked in AutoStopRecording to choose the message
    /// and the callback.
    /// </summary>
    public enum nStopReason {
      EndOfSpeech, OutOfTime, UserCancel, Overflow, BufferNotCapturing, ErrorOrException
    }  // nStopReason

  }  // clsWavRecording
}  // namespace
