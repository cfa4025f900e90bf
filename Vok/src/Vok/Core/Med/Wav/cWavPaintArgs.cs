using System;
using System.Linq;
using Vok.Core.Training;
using Vok.Core.Training.Hapi;
using System.Drawing;

namespace Vok.Core.Med.Wav {
  /// <summary>
  /// Holds the canvas geometry and the shown file range, and maps between horizontal pixel, sample
  /// index and file time for painting a waveform.
  /// </summary>
  class cWavPaintArgs {
    internal class cFileTimeRange {      // the range of file times between the values will be painted
      internal double                   mdMin_sec; // if it's less than 0 then fMax will be taken
      internal double                   mdMax_sec;
      //--------------------------------------------------------------------------------
      internal cFileTimeRange(double vdMin_sec = -1, double vdMax_sec = -1) {
        this.mdMin_sec = vdMin_sec;
        this.mdMax_sec = vdMax_sec;
      }
    } // cFileTimeRange

    private int                         miClientWidth_px,  miClientHeight_px;
    // Size of the entire client of the control, without borders.
    // To calculate the painting area, Hscroll and Vscroll need to be subtracted.

    private int                         miBrdL_px,         miBrdR_px,        miBrdT_px,        miBrdB_px;
    // Sizes of borders that will be left free from painting (not actually using Borders[LTRB].Width
    // here because they might be of different sizes here than in the BorderLineCollection)

    private int                         miCanvasWidth_px,  miCanvasHeight_px;
    // Size of the client without borders

    private double                      mdTotalDuration_sec; // e.g. 10 (seconds) if the control is to display 10 seconds, maybe more than the duration of the painted wav file,
    // the user can specify it.  If the user does not specify it, the total duration will be the duration of the wav file.
    private double                      mdOffset_sec;        // painting of the wav file (part) begins at the control begin +  vdOffset_sec

    private int                         miPaintXMin_px,    miPaintXMax_px;
    private int                         miPaintYMin_px,    miPaintYMax_px;   // editable since it will temporarily be set to less

    // File time and file  sample: The file time is derived from the sample position (No of sample in 1-second-range depends upon samples/sec)
    // so if the user enters a file time, it can raise conflicts with samples to time conversion methods which will be solved by adjustments
    private double                      mdFileTimeMin_sec; // from which time should be painted
    private double                      mdFileTimeMax_sec; // to which  time will be  painted

    private double                      mdFileTime_sec;    // painted time range in seconds
    //--------------------------------------------------------  
    private int                         miFileSampleMin;    // from which sample should be painted
    private int                         miFileSampleMax;    // to which  sample will be  painted
    //--------------------------------------------------------  

    private bool                        mbPaintingPart;
    // true if not the entire (VAD or original) wav file will be painted. Used to determine the displayed
    // visible period for example when coloring time tag segments

    // only access the propeties, please.
    internal bool                       PaintingPart          { get { return this.mbPaintingPart; } }
    internal int                        FileSampleMin         { get { return this.miFileSampleMin; } }
    internal int                        FileSampleMax         { get { return this.miFileSampleMax; } }
    internal double                     FileTimeMin_sec       { get { return this.mdFileTimeMin_sec; } }
    internal double                     FileTimeMax_sec       { get { return this.mdFileTimeMax_sec; } }
    internal double                     FileTime_sec          { get { return this.mdFileTime_sec; } }

    internal int                        CanvasWidth_px        { get { return this.miCanvasWidth_px; } }
    internal int                        CanvasHeight_px       { get { return this.miCanvasHeight_px; } }

    internal bool                       CanvasTooSmall        { get { return (this.CanvasWidth_px <= 0) || (!(this.CanvasHeight_px > 0)); } }

    // 4 properties that are only defined by the argument object, not calculated: PaintXmin, PaintXmax, PaintYmin, PaintYmax
    internal int                        PaintXMin_px          { get { return this.miPaintXMin_px; } }
    internal int                        PaintXMax_px          { get { return this.miPaintXMax_px; } }
    internal int                        PaintWidth_px         { get { return this.miPaintXMax_px - this.miPaintXMin_px; } }
    internal int                        PaintHeight_px        { get { return this.miPaintYMax_px - this.miPaintYMin_px; } }


    //---- Constructor(s)  -----------------------------------------

    internal cWavPaintArgs(Size             vsizClient,        // canvas size, outer borders and the reference file range are implicitly taken into account
      bool             vbBorder,
      double           vdTotalDuration_sec,
      double           vdOffset_sec,
      cWavFile         vWavFile,
      cHapiResult      vHapiResult,
      float            vfPicHeightFac     = 0) {             // breite = hoehe, wenn faktor = 0

      // Both present: the time range comes from the recognition result and the sample data from
      // the wav file.
      if (vWavFile != null && vHapiResult != null) {                // A and B
        Initialize(vsizClient,    vbBorder,    vdTotalDuration_sec,    vdOffset_sec,
          vWavFile.Duration,    vWavFile.miSampleMax,    vWavFile.miSamplesPerSec,
          vHapiResult.FileTimeMin_sec,  vHapiResult.FileTimeMax_sec,
          vfPicHeightFac);
      } else if (vWavFile != null) {                          // A
        Initialize(vsizClient,    vbBorder,   vdTotalDuration_sec,   vdOffset_sec,
          vWavFile.Duration,    vWavFile.miSampleMax,  vWavFile.miSamplesPerSec,
          -1, -1,
          vfPicHeightFac);
      } else if (vHapiResult != null && !vHapiResult.NothingRecognized) { // B
        // Without a wav file, 44100 samples/sec is assumed; the last sample index is time * 44100
        // - 1, e.g. 2 s gives 88199.
        double d = vHapiResult.FileTimeMax_sec;
        Initialize(vsizClient,    vbBorder,   vdTotalDuration_sec,   vdOffset_sec,
          d, Convert.ToInt32(vHapiResult.FileTimeMax_sec * 44100) - 1, 44100,
          vHapiResult.FileTimeMin_sec, vHapiResult.FileTimeMax_sec,
          vfPicHeightFac);
      } else {                                                        // neither
        // With no source the range is zero seconds, so Initialize returns before the paint X range
        // is set, and it stays 0..0.
        Initialize(vsizClient,    vbBorder,    vdTotalDuration_sec,    vdOffset_sec,
          0, 0, 44100, -1, -1,
          vfPicHeightFac);
      }
    } // constructor

    //--------------------------------------------------------------------------------
    internal cWavPaintArgs(Size             vsizClient,        // canvas size, outer borders and the reference file range are implicitly taken into account
                           cWavFile         vWavFile) {
      Initialize(vsizClient,    false,    0,    0,
        vWavFile.Duration,    vWavFile.miSampleMax,  vWavFile.miSamplesPerSec,
        -1, -1);
    } // constructor

    //--------------------------------------------------------------------------------
    internal cWavPaintArgs(Size             vsizClient,        // canvas size, outer borders and the reference file range are implicitly taken into account
                           cWavFile         vWavFile,
                           cFileTimeRange   vFileTimeRange) {
      Initialize(vsizClient,    false,    0,    0,
        vWavFile.Duration,    vWavFile.miSampleMax,    vWavFile.miSamplesPerSec,
        vFileTimeRange.mdMin_sec, vFileTimeRange.mdMax_sec);
    } // constructor

    //--------------------------------------------------------------------------------
    internal cWavPaintArgs(Size             vsizClient,
      bool             vbBorder,
      double           vdTotalDuration_sec,
      double           vdOffset_sec,
      cWavFile         vWavFile,
      double           vdFileTimeMin_sec  = -1,
      double           vdFileTimeMax_sec  = -1) {
      this.Initialize(vsizClient,    vbBorder,    vdTotalDuration_sec,    vdOffset_sec,
        vWavFile.Duration,    vWavFile.miSampleMax,  vWavFile.miSamplesPerSec,
        vdFileTimeMin_sec, vdFileTimeMax_sec);
    } // constructor


    //--------------------------------------------------------------------------------
    private void Initialize(Size             vsizClient,
      bool             vbBorder,
      double           vdTotalDuration_sec,
      double           vdOffset_sec,
      double           vdWavFileDuration,
      int              viWavFileSampleMax,
      int              viWavFileSamplesPerSec,
      double           vdFileTimeMin_sec  = -1,
      double           vdFileTimeMax_sec  = -1,
      float            vfPicHeightFac     = 0 ) {            // breite = hoehe, wenn faktor = 0

      this.miClientWidth_px = vsizClient.Width;
      this.miClientHeight_px = vsizClient.Height;

      // The height is derived from the width, e.g. width 400 with factor 0.25 gives 100 px.
      if (vfPicHeightFac > 0f ) {                               // picture box so is schmal wie hoch
        this.miClientHeight_px  = Convert.ToInt32(this.miClientWidth_px * vfPicHeightFac); 
      }

      // Without a border the border fields keep their default of 0.
      if (vbBorder) {
        this.miBrdL_px = cOS.Pix(1);
        this.miBrdR_px = cOS.Pix(1);
        this.miBrdT_px = cOS.Pix(1);
        this.miBrdB_px = cOS.Pix(1);
      }
      this.miCanvasWidth_px = this.miClientWidth_px - this.miBrdL_px - this.miBrdR_px;
      this.miCanvasHeight_px = this.miClientHeight_px - this.miBrdT_px - this.miBrdB_px;

      this.miPaintYMin_px = this.miBrdT_px;
      this.miPaintYMax_px = this.miCanvasHeight_px - this.miBrdB_px;

      this.mdTotalDuration_sec = vdTotalDuration_sec;
      this.mdOffset_sec = vdOffset_sec;

      // A minimum of 0 or below starts at the first sample.
      if (vdFileTimeMin_sec <= 0) {
        this.mdFileTimeMin_sec = 0;
        this.miFileSampleMin = 0;
      } else {
        this.mdFileTimeMin_sec = vdFileTimeMin_sec;
        this.miFileSampleMin = Convert.ToInt32(this.mdFileTimeMin_sec * viWavFileSamplesPerSec);
      }

      // A negative maximum, or one below the minimum, falls back to the end of the whole file.
      if (vdFileTimeMax_sec < 0 || vdFileTimeMax_sec < vdFileTimeMin_sec) {
        mdFileTimeMax_sec = vdWavFileDuration;
        this.miFileSampleMax = viWavFileSampleMax;
      } else {
        this.mdFileTimeMax_sec = vdFileTimeMax_sec;
        this.miFileSampleMax = Convert.ToInt32(this.mdFileTimeMax_sec * viWavFileSamplesPerSec);
      }

      // True as soon as either end differs from the whole file.
      this.mbPaintingPart = (this.miFileSampleMin != 0) || (this.miFileSampleMax != viWavFileSampleMax);
      this.mdFileTime_sec = this.mdFileTimeMax_sec - this.mdFileTimeMin_sec;
      // A total duration of 0 or less means the file range is stretched over the whole canvas.
      if (this.mdTotalDuration_sec <= 0) this.mdTotalDuration_sec = this.mdFileTime_sec;    // file range time will be fit into the canvas

      // Guards the divisions below. The paint X fields then keep their current values.
      if (this.mdTotalDuration_sec == 0) return;     // if wav file = NULL or whatever; time span yet unknown - or 0, i cannot imagine here, but many times div by zero caused exception

      // Pixels per second are (canvas width - 1) / total duration. E.g. a width of 1001, a total
      // of 10 s and an offset of 2 s give 100 px/s, so X min = left border + 200. A 5 s range then
      // gives X max = X min + 500.
      this.miPaintXMin_px = this.miBrdL_px +
                            Convert.ToInt32((this.miCanvasWidth_px - 1) / this.mdTotalDuration_sec * this.mdOffset_sec);
      this.miPaintXMax_px = this.miPaintXMin_px +
                            Convert.ToInt32((this.miCanvasWidth_px - 1) / this.mdTotalDuration_sec * this.mdFileTime_sec);

    } // Initialize

    //--------------------------------------------------------------------------------
    internal void Dispose() {
    }

    //--------------------------------------------------------------------------------
    internal int PaintYMin_px {
      // The setter lets callers narrow the vertical range temporarily.
      get { return this.miPaintYMin_px; }

      set { this.miPaintYMin_px = value; }
    } // WavPaintYMin

    //--------------------------------------------------------------------------------
    internal int PaintYMax_px {
      get { return this.miPaintYMax_px; }

      set { this.miPaintYMax_px = value; }
    } // WavPaintYMax


    //--------------------------------------------------------------------------------
    internal int SampleOfPaintX(int viPosX_px, cSpeechMatch_HAPI vSpeechMatch = null, int viSamplesPerSec = 0) {
      // converts a horizontal coordinate on the paint canvas into a sample number of the file which has been given together with
      // min, max and height into the arguments object
      if (this.miPaintXMax_px == this.miPaintXMin_px) return this.miFileSampleMin;
      if (vSpeechMatch == null || viSamplesPerSec == 0) {   // normally, real samples file graph (not time bars) ist painted
        // Linear mapping. E.g. paint X 100..600 over samples 0..44100: X 350 gives sample 22050. X
        // outside the paint range yields samples outside the file range.
        return this.miFileSampleMin + Convert.ToInt32((viPosX_px - this.miPaintXMin_px)
                                               / (double)(this.miPaintXMax_px - this.miPaintXMin_px)
                                               * (this.miFileSampleMax - this.miFileSampleMin));
      } else {
        double d = 0;
        // The speech match maps the fraction of the paint width to a file time. The sample is that
        // time * rate, not offset by FileSampleMin.
        d = vSpeechMatch.FileTimeUserOfPos((viPosX_px - this.miPaintXMin_px) / (float)(this.miPaintXMax_px - this.miPaintXMin_px));
        return Convert.ToInt32(d * viSamplesPerSec);
      }
    } // method

    //--------------------------------------------------------------------------------
    internal int PaintXOfSample(int viSample, cSpeechMatch_HAPI vSpeechMatch = null, int viSamplesPerSec = 0) {
      // A zero-length sample range maps every sample to the left edge, which avoids a division by
      // zero.
      if (this.miFileSampleMax == this.miFileSampleMin) return this.miPaintXMin_px;
      if (vSpeechMatch == null || viSamplesPerSec == 0) {   // normally, real samples file graph (not time bars) ist painted
        return this.miPaintXMin_px + Convert.ToInt32((double)(viSample - this.miFileSampleMin)
                                              / (double)(this.miFileSampleMax - this.miFileSampleMin)
                                              * (this.miPaintXMax_px - this.miPaintXMin_px));
      } else {
        double d = 0;
        // The sample becomes seconds, and the speech match returns a fraction of the paint width.
        d = vSpeechMatch.PosOfFileTimeUser((float)viSample / viSamplesPerSec);
        return this.miPaintXMin_px + Convert.ToInt32(d * (this.miPaintXMax_px - this.miPaintXMin_px));
      }
    } // method

    //--------------------------------------------------------------------------------
    internal int PaintXOfFileTime(double vdFileTime_sec, cSpeechMatch_HAPI vSpeechMatch = null) {
      // A zero-length time range maps every time to the left edge, which avoids a division by
      // zero.
      if (this.mdFileTimeMax_sec == this.mdFileTimeMin_sec) return this.miPaintXMin_px;
      if (vSpeechMatch == null) {    // normally, real samples file graph (not time bars) ist painted
        return this.miPaintXMin_px + Convert.ToInt32((vdFileTime_sec - this.mdFileTimeMin_sec)
                                              / (this.mdFileTimeMax_sec - this.mdFileTimeMin_sec)
                                              * (this.miPaintXMax_px - this.miPaintXMin_px));
      } else {
        double d = 0;
        d = vSpeechMatch.PosOfFileTimeUser(vdFileTime_sec);
        return this.miPaintXMin_px + Convert.ToInt32(d * (this.miPaintXMax_px - this.miPaintXMin_px));
      }
    } // method

  } // class
} // namespace
