/*
 * Holds one speech recognition result: the recorded wave file, the recognised words and phones
 * with quality scores, and an overall quality. CalcTotalQual averages phone or word scores, and
 * ImproveSpatiumResults lifts low scores on pause phones inside words. Paint renders a coloured
 * quality band along the time axis, an oscillation graph over it, and each phone's caption and
 * score. Paint also stores each phone's pixel range, which PicMouseDown uses to map a click to a
 * phone selection that later Paint calls darken. InvertOff clears that selection, and Dispose
 * releases the wave file.
 */
using Vok.Core.Med.Wav;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Vok.Core.Training.Hapi {
  internal class cHapiResult {
    internal cWavFile mWavFile;


    /// <summary>
    /// Words refer to phones by index through mjPhonMin and mjPhonMax. Duration and the file time
    /// properties take the first phone as the start and the last phone as the end.
    /// </summary>
    internal List<cHapiResultWord> mWords = new List<cHapiResultWord> ();
    internal List<cHapiResultPhon> mPhons = new List<cHapiResultPhon> ();

    /// <summary>
    /// The mean quality set by CalcTotalQual, or -1 when there was nothing to average.
    /// </summary>
    internal int miTotalQual;

    internal string msText;

    #region Improve Hapi Spatium
    internal void ImproveSpatiumResults () {
      foreach (cHapiResultWord Word in mWords) {
        // The word needs at least one phone strictly inside it. Words built by the short AddWord
        // overload have -1 for both bounds and are skipped, because 1 is not <= -1. The first and
        // last phone of a word are never changed, so j - 1 and j + 1 stay inside the word.
        if (Word.mjPhonMin + 2 <= Word.mjPhonMax) {
          for (int j = Word.mjPhonMin + 1; j < Word.mjPhonMax; j++) {
            cHapiResultPhon P = mPhons [j];
            if (P.IsHapiPhonSpatium) {
              short hPrev = mPhons [j - 1].mhQual;
              short hNext = mPhons [j + 1].mhQual;
              short hAvg = (short) gV.HalfFloor (hPrev + hNext);
              // A pause phone only ever gains quality: it is raised to gV.HalfFloor of its
              // neighbours' sum and is never lowered.
              if (P.mhQual < hAvg) {
                P.mhQual = hAvg;
              }
            }
          }
        }
      }
    }
    #endregion
    /// <summary>
    /// Setting mWavFile to null makes a second call do nothing.
    /// </summary>
    internal void Dispose () {

      if (mWavFile != null) {
        mWavFile.Close (); 
        mWavFile.Dispose (true);
        mWavFile = null;
      }
    } 


    internal bool NothingRecognized {
      get {
        return (mPhons.Count == 0);
      }
    }

    internal int WordCount {
      get {
        return mWords.Count;
      }
    }

    internal int PhonCount {
      get {
        return mPhons.Count;
      }
    }

    /// <summary>
    /// Out-of-range indexes return 0 instead of throwing.
    /// </summary>
    internal int VPhonIDOfWord (int vjWord) {
      if (vjWord < 0 || vjWord >= mWords.Count) {
        return 0;
      }
      return mWords [vjWord].miIVPhon;
    }
      
    internal void AddWord (string vsText, short vhQual) {
      mWords.Add (new cHapiResultWord (vsText, vhQual));
    }

    internal void AddWord (string vsText, int viIVPhon, int viIWord, int viVar, short vhQual, int viMSecMin, int viMSecMax, int vjPhonMin, int vjPhonMax) {
      mWords.Add (new cHapiResultWord (vsText, viIVPhon, viIWord, viVar, vhQual, viMSecMin, viMSecMax, vjPhonMin, vjPhonMax));
    }

    internal void AddPhon (string vsPhonHapi, string vsPhonIpa, string vsPhonSimplified, short vhQual, int viMSecMin, int viMSecMax, int viWord) {
      mPhons.Add (new cHapiResultPhon (vsPhonHapi, vsPhonIpa, vsPhonSimplified, vhQual, viMSecMin, viMSecMax, viWord));
    }

    /// <summary>
    /// Both branches store the rounded mean from gV.DivRound; for example, phone scores 80, 90 and
    /// 100 sum to 270, which over 3 gives 90. An empty list gives -1 rather than dividing by zero.
    /// </summary>
    internal void CalcTotalQual () {
      int iSum = 0;
      if (gV.Confirm(true)) { // USE_PHON_EVALUATION
        if (mPhons.Count == 0) {
          miTotalQual = -1;
          return;
        }
        foreach (cHapiResultPhon P in mPhons) {
          iSum += P.mhQual;
        }
        miTotalQual = gV.DivRound (iSum, mPhons.Count);
      }
      else { // Evaluate by word
        if (mWords.Count == 0) {
          miTotalQual = -1;
          return;
        }
        foreach (cHapiResultWord W in mWords) {
          iSum += W.mhQual;
        }
        miTotalQual = gV.DivRound (iSum, mWords.Count);
      }
    }

    #region Invert Area
    /// <summary>
    /// The inclusive phone index range to draw darker, set by PicMouseDown and read by Paint. As
    /// fields they start at 0, which Paint treats as a valid range covering the first phone until
    /// InvertOff sets both to -1.
    /// </summary>
    private int mjInvertPhonMin;

    private int mjInvertPhonMax;
    
    internal void InvertOff () {
      mjInvertPhonMin = -1;
      mjInvertPhonMax = -1;
    }
    #endregion

    /// <summary>
    /// Seconds from the first phone's start to the last phone's end; for example, 250 ms to 1750 ms
    /// gives 1.5. The result is 0 when there are no phones.
    /// </summary>
    internal double Duration {
      get {
        if (mPhons.Count != 0) {
          return (mPhons [mPhons.Count - 1].miMax_ms - mPhons [0].miMin_ms) / 1000.0;
        }
        return 0;
      }
    }

    /// <summary>
    /// -1 signals that no phone exists.
    /// </summary>
    internal double FileTimeMin_sec {
      get {
        if (mPhons.Count != 0) {
          return mPhons [0].Min_s;
        }
        return -1;
      }
    }

    internal double FileTimeMax_sec {
      get {
        if (mPhons.Count != 0) {
          return mPhons [mPhons.Count - 1].Max_s;
        }
        return -1;
      }
    }
    

    #region Paint
    
    /// <summary>
    /// The millisecond range of the phones chosen by PicMouseDown.
    /// </summary>
    internal class cTimeSpan {
      internal int miMSecMin;
      internal int miMSecMax;
      internal cTimeSpan (int viMSecMin, int viMSecMax) {
        miMSecMin = viMSecMin;
        miMSecMax = viMSecMax;
      }
    }

    /// <summary>
    /// Wraps the full Paint for a whole client area. It builds paint arguments over mWavFile,
    /// always clears, never draws the made-up wave, always shows scores, and disposes the arguments
    /// afterwards.
    /// </summary>
    internal void Paint (Graphics g, Vok.Core.UI.cColors vColors, cUI vUI, Size vsizClient, bool vbPaintOscillation, Vok.Core.Med.Wav.cWavFile.nPaintStyle veWavFilePaintStyle, cSpeechMatch_HAPI vSpeechMatch = null) {
			cWavPaintArgs oArgs = new cWavPaintArgs (vsizClient, true, 0, 0, mWavFile, this, 0); 
			Paint (g, vColors, vUI, oArgs, veWavFilePaintStyle, vbPaintOscillation, true, false, true, vSpeechMatch); 
			oArgs.Dispose ();
		}


		/// <summary>
		/// This is static and shared by every instance, so each use sets Font and Text before
		/// measuring or drawing.
		/// </summary>
		private static UI.cTextRenderer mTextRenderer = new Vok.Core.UI.cTextRenderer (1, 1);

    internal void Paint (Graphics g, Vok.Core.UI.cColors vColors, cUI vUI, cWavPaintArgs vArgs, cWavFile.nPaintStyle veWavFilePaintStyle, 
                                bool vbPaintOscillation = false, bool vbAllowClear = true, bool vbPaintRandomOscillation = false, bool vbPaintResults = true, 
                                cSpeechMatch_HAPI vSpeechMatch = null) {
      Font oFontSpatium = gV.NewSecureFont ("Arial", 8, FontStyle.Bold);
      Font oFontQual = gV.NewSecureFont ("Arial", 8, FontStyle.Regular);

      // Score stops are mapped pairwise to colours, and a score between two stops is blended
      // between their colours; for example, 70 lies halfway from 60 to 80 and gets the mix of
      // HapiRate_3 and HapiRate_2. The last two colours match, so 90 to 100 is flat.
      int [] mPercent = {0, 40, 60, 80, 90, 100};
      Color [] mPercentCol = {vColors.Col (Vok.Core.UI.cColors.nType.HapiRate_5),
                              vColors.Col (Vok.Core.UI.cColors.nType.HapiRate_4),
                              vColors.Col (Vok.Core.UI.cColors.nType.HapiRate_3),
                              vColors.Col (Vok.Core.UI.cColors.nType.HapiRate_2),
                              vColors.Col (Vok.Core.UI.cColors.nType.HapiRate_1),
                              vColors.Col (Vok.Core.UI.cColors.nType.HapiRate_1)  
                             };

      
              
        try {
          // Inverting needs both indexes inside mPhons; the -1 set by InvertOff fails this test.
          bool bInvert = (mjInvertPhonMin >= 0 && mjInvertPhonMin < mPhons.Count && 
                          mjInvertPhonMax >= 0 && mjInvertPhonMax < mPhons.Count);


          #region Bereiche minimieren und maximieren
          int iInvertMin;
          int iInvertMax;
          if (bInvert) {
            iInvertMin = mPhons [mjInvertPhonMin].miXMin_px;
            iInvertMax = mPhons [mjInvertPhonMax].miXMax_px;
          }
          else {
            iInvertMin = -1;
            iInvertMax = -1;
          }
          #endregion

          #region Clear
          Color oBackgroundCol = vColors.Col (Vok.Core.UI.cColors.nType.Hapi);

          // Without permission to clear, only the paint rectangle is filled, and the rest of the
          // surface is left as it was.
          if (vbAllowClear) {
            g.Clear (oBackgroundCol);
          }
          else {            
            g.FillRectangle (new SolidBrush (oBackgroundCol), vArgs.PaintXMin_px, vArgs.PaintYMin_px, vArgs.PaintWidth_px, vArgs.PaintHeight_px);
          } 
          #endregion

          #region Text bei unbrauchbaren Ergebnissen
          // With no phones, a centred message replaces the whole display and nothing else is
          // drawn.
          if (mPhons.Count == 0) {
            mTextRenderer.Font = gV.NewSecureFont ("Arial", 10, FontStyle.Bold);
            mTextRenderer.Text = vUI.Res (4573, "Der erwartete Text wurde nicht erkannt.");            
            mTextRenderer.DrawText (g, 
                                    vArgs.PaintXMin_px + gV.HalfFloor (vArgs.CanvasWidth_px - mTextRenderer.Width ()), 
                                    gV.HalfFloor (vArgs.CanvasHeight_px - mTextRenderer.Height ()),                                     
                                    vColors.Col (Vok.Core.UI.cColors.nType.HapiTextErr));
            return;
          } 
          #endregion
          
          mTextRenderer.Font = oFontSpatium;
          
          #region Vertikalen Bereich ermitteln
          // The graph band leaves one caption line at the top, and one score line plus a pixel at
          // the bottom.
          int iOscillationMin = vArgs.PaintYMin_px + mTextRenderer.Height ("a") + 2;
          int iOscillationMax = vArgs.PaintYMax_px - cOS.Pix (1) - mTextRenderer.Height ("1%") - 2;
          if (iOscillationMin > iOscillationMax) iOscillationMax = iOscillationMin; // Exceptionfall: der Bereich darf nicht umgedreht werden 
          #endregion

          #region Farbwerte für Hintergrund FILL, OVERDRIVE, UNDERDRIVE ermitteln
          Color oPhonCol = default (Color);
          foreach (cHapiResultPhon oPhon in mPhons) {
            // The pixel bounds stored here are read by the band loop, the captions and
            // PicMouseDown, so PicMouseDown only finds phones after a Paint.
            oPhon.miXMin_px = vArgs.PaintXOfFileTime (oPhon.miMin_ms / 1000.0, vSpeechMatch);
            oPhon.miXMax_px = vArgs.PaintXOfFileTime (oPhon.miMax_ms / 1000.0, vSpeechMatch);
            // When scores are hidden, every phone takes the colour for 100. Clamping to 0..100
            // ensures the search below always finds a segment, so oPhonCol is always set.
            int p = (vbPaintResults ? gV.MinMaxInt (oPhon.mhQual, 0, 100) : 100);
            
            #region Ermittle den PercentCol für den Qual-Wert
            for (int j = 0; j + 1 < mPercentCol.Length; j++) {
              int p1 = mPercent [j];
              int p2 = mPercent [j + 1];
              if (p >= p1 && p <= p2) {
                oPhonCol = Vok.Core.UI.cColors.ColTransition (mPercentCol [j], mPercentCol [j + 1], (double) (p - p1) / (double) (p2 - p1));
                break;
              }
            }
            #endregion

            oPhon.moQualCol = oPhonCol;
          }
          #endregion
                    
          #region Gradient describing Standard Qual
          int iOuterXMin = vArgs.PaintXMin_px;
          int iOuterYMin = iOscillationMin;
          int iOuterYMax = iOscillationMax;

          cWavPaintColGradient MyGradient = new cWavPaintColGradient (oBackgroundCol, vArgs.PaintWidth_px + 1, iOuterXMin, iOuterYMin, iOuterYMax - iOuterYMin + 1);
          #endregion

          double dYLast = 0;

          SolidBrush oHapiBrush = new SolidBrush (vColors.Col (Vok.Core.UI.cColors.nType.Hapi));
          for (int j = 0; j < mPhons.Count; j++) {
            cHapiResultPhon oPhon = mPhons [j];            
            int iXMin = oPhon.miXMin_px;
            int iXMax = oPhon.miXMax_px;
            Color oPhonCurrCol = oPhon.moQualCol;
            // The first and last phone use themselves as the missing neighbour.
            Color oPhonLeftCol = mPhons [Math.Max (j - 1, 0)].moQualCol;
            Color oPhonRightCol = mPhons [Math.Min (j + 1, mPhons.Count - 1)].moQualCol;
            

            #region Invert X Area
            // Only phones lying wholly inside the selected pixel range are darkened.
            if (bInvert && iXMin >= iInvertMin && iXMax <= iInvertMax) {
              oPhonCurrCol = DarkerColor (oPhonCurrCol);
              oPhonLeftCol = DarkerColor (oPhonLeftCol);
              oPhonRightCol = DarkerColor (oPhonRightCol);
            } 
            #endregion

            for (int x = iXMin; x <= iXMax; x++) {
              // The fraction across the phone; a one-pixel phone uses 0.5 and takes its own
              // colour.
              double dPercent = (double) (iXMax > iXMin ? (x - iXMin) / (double) (iXMax - iXMin) : 0.5);
              Color oCol = oBackgroundCol;
              // The outer thirds blend toward the neighbour. At the left edge t is 0.5, the
              // midpoint of the left and current colours, and it reaches the current colour at one
              // third. The right third mirrors this, so two adjacent phones meet on the same
              // midpoint colour.
              if (dPercent < 1 / 3.0) {
                oCol = Vok.Core.UI.cColors.ColTransition (oPhonLeftCol, oPhonCurrCol, 0.5 + dPercent * 3 / 2);
              }
              else if (dPercent > 2 / 3.0) {
                oCol = Vok.Core.UI.cColors.ColTransition (oPhonCurrCol, oPhonRightCol, dPercent * 3 / 2 - 1);
              }
              else {
                oCol = oPhonCurrCol;
              }
              MyGradient.SetColor (oCol, x);
            }
            // Skip the problematic Pen Lengths
            MyGradient.SetSkip (iXMin);
            MyGradient.SetSkip (iXMax);
          }
          oHapiBrush.Dispose ();


          Pen pen = new Pen (vColors.Col (Vok.Core.UI.cColors.nType.HapiGraph));
          Pen penInvert = new Pen (DarkerColor (vColors.Col (Vok.Core.UI.cColors.nType.HapiGraph)));

          #region bereits aufgezeichnete Oszilation benutzen
          // The recorded signal is drawn only when asked for and when the wave file is present and
          // supported. Otherwise the gradient is painted alone, optionally with a made-up wave.
          if (vbPaintOscillation && mWavFile != null && mWavFile.HasSupportedFormat) {
            // The pitch is computed once and kept on the wave file for later paints.
            if (gM.mAccess.VersionMin (gM.nVersion.V5) && mWavFile.mPitch == null) {
              mWavFile.mPitch = mWavFile.SmoothenedPitch (false, true, true);
            }

            int iYMin = vArgs.PaintYMin_px;
            int iYMax = vArgs.PaintYMax_px;

            // vArgs is narrowed to the band for the wave drawing and restored afterwards, because
            // the captions and scores below are placed from its original top and bottom.
            vArgs.PaintYMin_px = iOscillationMin;
            vArgs.PaintYMax_px = iOscillationMax;
            
            mWavFile.Paint (g, vColors, vUI, vArgs, veWavFilePaintStyle, 
                                      false, true, false, true, false, iInvertMin, iInvertMax, 
                                      pen, penInvert, vSpeechMatch, MyGradient);

            vArgs.PaintYMin_px = iYMin;
            vArgs.PaintYMax_px = iYMax;
          }
             
          #endregion

          #region künstliche Oszilation (für Spatium-Text wenn sonst nichts gefunden wurde)
          else {
            if (vbPaintRandomOscillation) {
              if (MyGradient != null) {
                MyGradient.Paint (g);
              }

              // A fixed seed gives the same made-up wave on every repaint.
              System.Random R = new Random (1);

              foreach (cHapiResultPhon oPhon in mPhons) {

                double dRand = R.NextDouble ();

                #region oPhon durchlaufen
                int iPhonMin = oPhon.miXMin_px;
                int iPhonMax = oPhon.miXMax_px;
                for (int x = iPhonMin; x <= iPhonMax; x++) {
                  double d = (double) (x - vArgs.PaintXMin_px) / (double) (vArgs.PaintWidth_px);

                  // Draws about 100 sine periods across the paint width. The amplitude is 0.2 of
                  // the band, scaled per phone by 0.4 to 1.4 and by a slow ripple, and the wave is
                  // centred at half height.
                  double dY = Math.Sin (d * 2 * Math.PI * (100.0)) / 5.0;
                  dY = dY * (0.4 + 1 * dRand);
                  dY = dY * (1 + 0.2 * Math.Sin (d * 20));
                  dY += 0.5;

                  #region Linie zeichnen
                  // The first column of each phone only records its value, so no line joins one
                  // phone to the next.
                  if (x > iPhonMin) {
                    g.DrawLine (pen, x - 1, iOscillationMin + Convert.ToInt32 (dYLast * (iOscillationMax - iOscillationMin)), x, iOscillationMin + Convert.ToInt32 (dY * (iOscillationMax - iOscillationMin)));
                  }
                  #endregion
                  dYLast = dY;
                }
                #endregion

              }
            }
            else {
              if (MyGradient != null) {
                MyGradient.Paint (g);
              }
            }
          }
          #endregion

          #region Frame Lines
          pen.Dispose ();
          penInvert.Dispose ();
          #endregion
          

          #region HapiPhone-Texte zeichnen
          for (int j = 0; j < mPhons.Count; j++) {
            cHapiResultPhon HapiPhon = mPhons [j];
            short p;
            if (vbPaintResults) {
              p = gV.MinMaxSho (HapiPhon.mhQual, 0, 100);
            }
            else {
              p = 100;
            }
            int iXMin = HapiPhon.miXMin_px;
            int iXMax = HapiPhon.miXMax_px;

            

            
            mTextRenderer.Font = oFontSpatium;
            // IPA captions are used only when the version allows it, the installation supports IPA
            // characters and the phone has IPA text; otherwise the simplified caption is shown.
            if (gM.mAccess.VersionMin (gM.nVersion.V5) && gM.mInstallInfo.mbIpaCharsSupported && gV.StrHasContent (HapiPhon.CaptIpa)) { 
              mTextRenderer.Text = HapiPhon.CaptIpa;
            }
            else {
              mTextRenderer.Text = HapiPhon.CaptSimplified;
            }

            // Centres the caption over the phone using gV.HalfFloor of the phone's left edge plus
            // right edge minus the text width.
            mTextRenderer.DrawText (g, 
                                    gV.HalfFloor (iXMin + iXMax - mTextRenderer.Width ()), 
                                    vArgs.PaintYMin_px,                                     
                                    vColors.Col (Vok.Core.UI.cColors.nType.HapiText));



            #region Markierung, dass einHapi phon einem ganannten Textworten unterteilt wird
            // A grey tick at the phone's left edge marks a pause, a new word index, or a first
            // phone when the area is clipped. All of these require at least version V5.
            bool bAddWordMarker = false;
            if (gM.mAccess.VersionMin (gM.nVersion.V5)) {
              if (HapiPhon.IsHapiPhonSpatium) {
                bAddWordMarker = true;
              }
              else if (j == 0 && vArgs.PaintXMin_px > 1) {  // Wegen der zuschneidung kann ein Wort bereits beim Tile beginnen
                bAddWordMarker = true;
              }
              else if (j > 0 && HapiPhon.miWord != mPhons [j - 1].miWord) {
                bAddWordMarker = true;
              }
            }

            if (bAddWordMarker) {
              g.DrawLine (System.Drawing.Pens.Gray, iXMin, vArgs.PaintYMin_px, iXMin, vArgs.PaintYMin_px + mTextRenderer.Height ());
            }
            #endregion


            #region Qual-Werte zeichnen
            if (vbPaintResults) {
              mTextRenderer.Font = oFontQual;
              mTextRenderer.Text = gV.CultStr (p); 
              // Scores that do not fit are left out instead of overlapping their neighbours.
              if (mTextRenderer.Width () <= (iXMax - iXMin - cOS.Pix (2))) { // minus 1 Pixel Linie links, minus 1 Pixel Linie rechts
                mTextRenderer.DrawText (g, 
                                        gV.HalfFloor (iXMin + iXMax - mTextRenderer.Width ()), 
                                        vArgs.PaintYMax_px - cOS.Pix (1) - mTextRenderer.Height (), 
                                        vColors.Col (Vok.Core.UI.cColors.nType.HapiText));
              }
            }
            #endregion


          }
          #endregion



          
        }
        catch (Exception Exc) {
          // Any failure while painting is reported, and the rest of the picture is skipped.
          gM.ErrorMsgDev (Exc);
        }
      
    }

    /// <summary>
    /// The left button selects the hit phone plus one neighbour on each side, clipped at the ends;
    /// otherwise only the hit phone is selected. For example, with five phones a left click on
    /// phone 2 selects 1 to 3, and on phone 0 selects 0 to 1. The first matching phone wins, and
    /// the result is null with no phones or no hit.
    /// </summary>
    internal cTimeSpan PicMouseDown (int viX_px, bool vbMouseButtonLeft) {
      if (mPhons.Count == 0) return null;

      for (int j = 0; j < mPhons.Count; j++) {
        cHapiResultPhon oPhon = mPhons [j];
        if (gV.IntervalContains (viX_px, oPhon.miXMin_px, oPhon.miXMax_px, true)) {
          mjInvertPhonMin = j - (vbMouseButtonLeft && j > 0 ? 1 : 0);
          mjInvertPhonMax = j + (vbMouseButtonLeft && j + 1 < mPhons.Count ? 1 : 0);
          return new cTimeSpan (mPhons [mjInvertPhonMin].miMin_ms, mPhons [mjInvertPhonMax].miMax_ms);
        }        
      }
      return null;
    }

    /// <summary>
    /// Blends 30 percent toward black.
    /// </summary>
    private static Color DarkerColor (Color voCol) {
      return Vok.Core.UI.cColors.ColTransition (voCol, Color.Black, 0.3f);
    }    
    #endregion

    #region Properties
    /// <summary>
    /// Builds text such as [text] total = [word] score ... = [hapi=ipa] score ..., covering every
    /// word and every phone.
    /// </summary>
    internal string Summary_DEV {
      get {
        System.Text.StringBuilder mString = new System.Text.StringBuilder (); 
        mString.Append ("[" + msText + "]");
        mString.Append (" " + gV.DataStr (miTotalQual));
        mString.Append (" =");
        foreach (cHapiResultWord Word in mWords) {
          mString.Append (" ");
          mString.Append ("[" + Word.msText + "]");
          mString.Append (" " + gV.DataStr (Word.mhQual));
        }
        mString.Append (" =");
        foreach (cHapiResultPhon Phon in mPhons) {
          mString.Append (" ");
          mString.Append ("[" + Phon.CaptHapi + "=" + Phon.CaptIpa + "]");
          mString.Append (" " + gV.DataStr (Phon.mhQual));
        }
        return mString.ToString ();
      }
    }
    #endregion
    
  }
}
