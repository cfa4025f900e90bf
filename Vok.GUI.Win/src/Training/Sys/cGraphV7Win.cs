/*
 * Draws a row of card-file boxes on a PictureBox: a supply box, the active boxes and a learned
 * box, each shown as a base with a stack of cards, a vocabulary count above it and optional
 * box-number and delay captions below. CalcStyle picks the Learn or Tut style. Layout turns the
 * canvas size and that style into per-box pixel positions kept in the field arrays, and Paint
 * reads those positions together with the counts in a cGraphState. Jump animates one card flying
 * between two boxes along a parabola held by the nested cJump, repairing only what the card passes
 * over. Mouse enter and leave flip a flag and invalidate, so mouse-over captions appear or vanish.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using gM = Vok.Core.gM;
using gV = Vok.Core.gV;
using cColors = Vok.Core.UI.cColors;
using cTextRenderer = Vok.Core.UI.cTextRenderer;
using cSkin = Vok.Core.UI.cSkin;
using cUI = Vok.Core.cUI;
using Vok.Core;
using Vok.Core.Training.Sys;
using Vok.GUI.Win.UI;
namespace Vok.GUI.Win.Training.Sys {
  /// <summary>V7: grafische Darstellung ohne Uebernahme der Fadeffekte von V6.</summary>
  internal class cGraphV7Win : cGraphWinBase {
    private const bool mbVOC_COUNT_ABOVE_CARDS = true;
    	/// <summary>
    	/// Horizontal gaps measured in base widths: after the supply box, between neighbouring
    	/// active boxes, and before the learned box. Layout adds them to the box count to get the
    	/// row width in base units.
    	/// </summary>
    	private const float mfGAP_FAC_SUPPLY = 0.6f;
	    	private const float mfGAP_FAC_ACTIVE_BOXES = 0.2f;
	    	private const float mfGAP_FAC_LEARNED = 0.6f;
			private const int miGAP_Y_BETWEEN_TEXT_AND_TEXT = 2;
      
    private nContentAlignX meContentAlignX;
		private cGraphStyle mStyle;
		
    private Int32 miTextMarkedVocCountTop;			//Oberkante Schriftzug mit markierten Vokabeln
		private Int32 miTextVocCountTopMin;		//Mindestwert Oberkante Schriftzug mit Vokabelanzahl
    private Int32 miTextBoxNumTop;			//Oberkante Schriftzug mit Boxnummer
    private Int32 miTextDelayTop;			//Oberkante Schriftzug mit Uebungssperre
    private Int32 miPicLeft;					//Linker Bildrand
    private Int32 miPicRight;				//Rechter Bildrand
    private Int32 miPicTop;				//Oberer Bildrand
    private Int32 miPicBottom;				//Unterer Bildrand
    private Int32[] miBaseLeft;			//Linker Wert pro Box
    private Int32[] miBaseTop;			//Oberer Wert pro Box
    private Int32 miBaseWidth;				//Breite Karteikasten
    private Int32 miBaseHeight;			//Hoehe Karteikasten
    private Int32[] miFirstCardLeft;		//Linker Wert pro Box
    private Int32[] miFirstCardTop;		//Oberer Wert pro Box
    private Int32 miCardWidth;				//Breite Karteikarte
    private Int32 miCardHeight;				//Hoehe Karteikarte
    private Int32 miCardAndGapHeight;				//Karteikartenhoehe plus Luecke
    private Int32[] miVocCountTop;		//Vokabelzahl oben pro Box
		/// <summary>
		/// Number of card slots that fit between the first card of box 0 and miPicTop. Layout
		/// computes it; Paint uses it to cap the drawn stacks, and cJump uses it to cap the landing
		/// slot.
		/// </summary>
		private Int32 miDisplayCardCountMax;

    private cGraphUI.nBoxType[] meBoxType;			   //Box-Typ pro Box
    /// <summary>
    /// True while the mouse is over the canvas; read for OnMouseOver box numbers and counts.
    /// </summary>
    private Boolean mbMouseOver;

    /// <summary>
    /// Per-box arrays hold 18 entries, so supply, active and learned boxes together may use only
    /// indices 0 to 17. Box numbers start as visible on mouse-over; the enter and leave handlers
    /// keep mbMouseOver in step and force a repaint.
    /// </summary>
    internal cGraphV7Win(PictureBox vpicCanvas, ToolTip vToolTip, Color voBackColor, nContentAlignX veContentAlignX) : base(vpicCanvas, vToolTip, voBackColor){
      meContentAlignX = veContentAlignX;
      meBoxNumVisible = cGraphUI.nVisibility.OnMouseOver;
      miFirstCardLeft = new Int32[18];
      miFirstCardTop = new Int32[18];
      miBaseLeft = new Int32[18];
      miBaseTop = new Int32[18];
      meBoxType = new cGraphUI.nBoxType[18];
      miVocCountTop = new Int32[18];
      vpicCanvas.MouseEnter += vpicCanvas_MouseEnter;
      vpicCanvas.MouseLeave += vpicCanvas_MouseLeave;

    }
    private void vpicCanvas_MouseEnter(object sender, EventArgs e) {
      mbMouseOver = true;
      PicInvalidate();
    }
    private void vpicCanvas_MouseLeave(object sender, EventArgs e) {
      mbMouseOver = false;
      PicInvalidate();
    }

		/// <summary>
		/// Layout reads mStyle, so this has to run before Layout.
		/// </summary>
		override protected void CalcStyle(cSession vSession){
			base.CalcStyle (vSession);
			mStyle = GetStyle (vSession);
		}
		/// <summary>
		/// Converts the canvas size and mStyle into pixel geometry. Horizontally the row is sized
		/// in base-width units. Vertically, text bands are reserved at the top for the counts and
		/// at the bottom for delay and box numbers; the bases stand on miPicBottom and card stacks
		/// grow upward from them.
		/// </summary>
		override protected void Layout() {
			Int32 jTup, jChk, jGut;
			Int32 jRechts;
			Single fCard;
			Int32 vjBox;
			Int32 jGap;

			Int32 jFirstCardOffset;
			Int32 jEinh;
			
			Int32 fjTmp;

			// jTup is the minimum card height, 1 px in both modes; jChk forces at least a 1 px gap
			// between cards, but only in Learn mode.
			jTup = meSysType == gM.nSysType.Learn ? 1 : 1;
			jChk = meSysType == gM.nSysType.Learn ? 1 : 0;

			meBoxType[0] = cGraphUI.nBoxType.Supply;

			// Box 0 is supply, 1 to miActiveBoxCount are active, and the next index is learned;
			// that last index must stay below 18.
			for (vjBox = 1; vjBox <= miActiveBoxCount; vjBox++) {
				meBoxType[vjBox] = cGraphUI.nBoxType.Active;
			}
			meBoxType[miActiveBoxCount+1] = cGraphUI.nBoxType.Learned;

			miClientWidth_px = PicClientWidth;					//Bildbreite
			miClientHeight_px = PicClientHeight;					//Bildhoehe

			fjTmp = miClientWidth_px - 6;		//Darstellungsbreite ohne Raender
      // Using at least miActiveBoxCountForFullWidth boxes keeps bases from growing wider when
      // there are few active boxes. Example with 5 boxes: 5 + 2 + 0.6 + 4 * 0.2 + 0.6 = 9 base
      // units; a 366 px canvas gives 360 / 9 = 40, which is also the 40 px ceiling.
      int boxCountForCalc = Math.Max(ActiveBoxCount, miActiveBoxCountForFullWidth);
			Single fjGap = boxCountForCalc + 2 + mfGAP_FAC_SUPPLY + (boxCountForCalc-1) * mfGAP_FAC_ACTIVE_BOXES + mfGAP_FAC_LEARNED;
			Single fjBaseWidthMax = Math.Min(fjTmp / fjGap, 40.0f);
			miBaseWidth = (Int32)Math.Floor(fjBaseWidthMax);

			// When the box number is painted on the base, the base must be tall enough to hold
			// that text (font height plus 2); otherwise 1 px is the floor.
			Int32 jjTmp1 = mStyle.mbPaintBoxNumOnBase && meBoxNumVisible != cGraphUI.nVisibility.Never ? (mStyle.mfntBoxNum.Height + 2) : 1;	
			miBaseHeight = Math.Max(Convert.ToInt32(fjBaseWidthMax * mStyle.mfBaseThickFac), jjTmp1);	

      // In the top band the marked-count line, if shown, starts at y = 1, and the total-count line
      // may sit no higher than miTextVocCountTopMin. miPicTop is the bottom of that band.
      if (mbVocMarkCountVisible){
				miTextMarkedVocCountTop = 1;
				miTextVocCountTopMin = miTextMarkedVocCountTop + mStyle.mfntVocMarkCount.Height + 2;
      }
      else {
				miTextVocCountTopMin = 1;
      }

			miPicTop = miTextVocCountTopMin + mStyle.mfntVocCount.Height;	
			// Without delay text its top is the canvas height, so that band takes no space.
			miTextDelayTop = mbShowDelay ? miClientHeight_px - 1 - mStyle.mfntDelay.Height : miClientHeight_px;
      if (meBoxNumVisible == cGraphUI.nVisibility.Never){
				miPicBottom = miTextDelayTop;
      } else {
        // Numbers painted on the base are centred vertically inside it: base top + (base height -
        // font height) / 2 equals the expression below. Otherwise they get their own line above
        // the delay text, and the bases stand on that line.
        if(mStyle.mbPaintBoxNumOnBase) {
          miPicBottom = miTextDelayTop;
          miTextBoxNumTop = miPicBottom - (miBaseHeight + mStyle.mfntBoxNum.Height)/2 ;
        }  else {
          miTextBoxNumTop = (mbShowDelay ? miTextDelayTop - 2 : miClientHeight_px -1) - mStyle.mfntBoxNum.Height;	
          miPicBottom = miTextBoxNumTop;
        }
      }

			 // Card width is a fraction of the base width. Card height and the card-plus-gap step
			 // derive from it; the height is never below jTup, and the step never below card
			 // height plus jChk.
			 fCard = fjBaseWidthMax * mStyle.mfBaseCardFac;						
			miCardWidth = (Int32)Math.Floor(fCard);									
			miCardHeight = Math.Max(Convert.ToInt32(fCard * mStyle.mfCardThickFac), jTup);
			miCardAndGapHeight = Math.Max(Convert.ToInt32(miCardHeight * mStyle.mfCardGapFac), miCardHeight + jChk);

			// jGap centres the card on its base, the first card sits 1 px above the base top, and
			// jRechts is the whole row width in pixels.
			jGap = Convert.ToInt32((fjBaseWidthMax-fCard)/2);		
			jFirstCardOffset = -miCardHeight - 1;	//In V6 (negative Zahl!);
			jRechts = (Int32)Math.Ceiling(fjGap * fjBaseWidthMax);	

			// A 3 px margin is kept at the edges; Center splits the unused width evenly, and Right
			// pushes the row against the right margin.
			switch (meContentAlignX) {
				case nContentAlignX.Left:
					miPicLeft = 3;
					break;
				case nContentAlignX.Center:
					miPicLeft = 3 + (fjTmp - jRechts) / 2;
					break;
				case nContentAlignX.Right:
					miPicLeft = miClientWidth_px - 3 - jRechts;
					break;
			}
			miPicRight = miPicLeft + jRechts;

			jEinh = miBaseWidth; 
			jGut = miPicLeft;															

			// Walks the row left to right. Each box gets its base and first-card position, then
			// the cursor moves on by one base width plus the gap after that box: 0.6 after supply,
			// 0.2 between active boxes, 0.6 after the last active one. With 40 px bases, a supply
			// box at x puts the first active box at x + 64.
			for (vjBox=0; vjBox<TotalBoxCount; vjBox++){				
				miBaseLeft[vjBox] = jGut;							
        miBaseTop[vjBox] = miPicBottom - miBaseHeight;									
				miFirstCardLeft[vjBox] = miBaseLeft[vjBox] + jGap; 
				miFirstCardTop[vjBox] = miBaseTop[vjBox] + jFirstCardOffset;  
				jGut = jGut + jEinh;
			
				Single fjGapFac;
				if (vjBox == 0) {
					fjGapFac = mfGAP_FAC_SUPPLY;
				} else if (vjBox < ActiveBoxCount) {
					fjGapFac = mfGAP_FAC_ACTIVE_BOXES;
				} else {
					fjGapFac = mfGAP_FAC_SUPPLY;
				}
				jGut = jGut + (Int32)(fjGapFac * jEinh);
			}
			// Integer division counts the full steps from the first card up to miPicTop, plus the
			// first card itself. Example: first card top 100, miPicTop 20, step 4 gives 80 / 4 + 1
			// = 21 slots.
			miDisplayCardCountMax = (miFirstCardTop[0] - miPicTop)  / miCardAndGapHeight +1;

		}
		private cGraphStyle GetStyle(cSession vSession) { 
      return meSysType == gM.nSysType.Learn ? vSession.mGraphStyleLearn : vSession.mGraphStyleTut;
    }

    private Int32 BaseMidX (Int32 vjBox){
      return miBaseLeft[vjBox] + miBaseWidth / 2;
    }

    /// <summary>
    /// Card 0 lies on the base; each higher index moves one card-plus-gap step up, to a smaller y.
    /// </summary>
    private Int32 CardTop(Int32 vjBox, Int32 vjCard){
      return miFirstCardTop[vjBox] - miCardAndGapHeight * vjCard;
    }

    /// <summary>
    /// Picks the box whose base centre is horizontally nearest to the mouse. viY plays no part, and
    /// -1 comes back only when there are no boxes.
    /// </summary>
    override protected Int32 BoxOfMousePos (Int32 viX, Int32 viY){
      Int32 jGut = -1;
			Int32 jTmp = Int32.MaxValue;
			for (Int32 vjBox=0; vjBox<TotalBoxCount; vjBox++){
				Int32 jBoxTmp = Math.Abs(viX - BaseMidX(vjBox)); 
				if (jBoxTmp<jTmp){
					jGut = vjBox; 
					jTmp = jBoxTmp; 
				}
			}
			return jGut;
		}

		/// <summary>
		/// For each box it sizes the stack, decides where marked cards and an optional break start,
		/// then draws the count captions, base, box number, delay text, cards and break zigzag.
		/// Last it draws the card of an unfinished jump.
		/// </summary>
		override protected void Paint(cSession vSession, Graphics g, cGraphState vGraphState, cSys vSys) {
      g.Clear(moBackColor);

      if (!vGraphState.Visible) {
        return;
      }

			cGraphStyle styles = GetStyle(vSession);

			cColors mCols = vSession.mColors;
      cUI mUI = vSession.mUI;
			Double fjQuot = 1; // notwendiger Verkleinerungsfaktor
			Int32 jBoxes = TotalBoxCount;

			   // In Tut mode, one shared factor fjQuot shrinks all stacks when the largest box
			   // holds more cards than fit. The second largest count limits the shrinking so that
			   // box still gets at least half the slots; a tie with the largest also counts as
			   // second. Example: 20 slots, largest 100, second 30. 20 / 100 = 0.2, but 20 * 0.5 /
			   // 30 ≈ 0.33 wins, so 33 and 10 cards are drawn.
			   if( meSysType == gM.nSysType.Tut && miDisplayCardCountMax > 0) { //Anzahl der Karteikarten zwischen 0 und iMaxD
			   Int32 jMaxSize = 0;
           Int32 jSecMaxSize = 0;
          for (Int32 jBox = 0; jBox < jBoxes; jBox++) { //ermitteln, welche Box die mehstens Vokbaeln enthaelt
            Int32 c = vGraphState.miVocCount[jBox];
				    if (c > jMaxSize) {
              jSecMaxSize = jMaxSize;
					    jMaxSize = c;
				    } else if(c > jSecMaxSize) {
						  jSecMaxSize = c;
					  }
          }
					if(jMaxSize > miDisplayCardCountMax) { //Karteikartenanzahl soll groesser max. Darstellungsanzahl der Karteikarten	
            fjQuot = (Double)miDisplayCardCountMax / jMaxSize; //wieviel muss abgezogen werden	
						if(jSecMaxSize > 0) {//wenn noch eine andere Box mehr Anzahl von Vok. enthaelt, als die maximale Darstellung an Karteikarten ist, soll die kleinere Box mindestens behandelt werden, als die max. Darstellung
							fjQuot = Math.Max(fjQuot, miDisplayCardCountMax * 0.5 / jSecMaxSize);
						} 
						fjQuot = Math.Min(fjQuot, 1.0);
					}
         }

     for (Int32 jBox = 0; jBox < jBoxes; jBox++){
        // Box 0 never shows the click highlight. Marked counts are capped by the total, so the
        // unmarked part is never negative.
        Boolean bClickHighligh = jBox>0 && jBox==vGraphState.HighlightBox; 
        Int32 jVocCountV8 = vGraphState.miVocCount[jBox];
        Int32 jOptDrawnCardCount = DrawCount(jVocCountV8, fjQuot);
        Int32 jVocMarkCount = Math.Min(vGraphState.miVocMarkCount[jBox], jVocCountV8);
        Int32 jOptDrawnMarkCount = DrawCount(jVocMarkCount, fjQuot);

        // Cards from index jDis upward are drawn hatched, so marked cards sit on top of the stack.
        // jBreak, when not -1, is the card index where a zigzag in background colour shows that
        // the stack was cut.
        Int32 jDis = 0; //Start der markierten Karteikarten
				Int32 jBreak = -1; //wo soll eine Luecke in der Darstellung der Karteikarten gelassen werden

				// Stacks that fit are drawn as they are; taller ones are cut to
				// miDisplayCardCountMax. With fewer than 14 slots no break is drawn. If at least
				// 13 slots remain beside the marked cards, the break goes three quarters up the
				// unmarked part; otherwise fixed layouts cover all marked, all but one marked, or
				// mixed. Example: 20 slots, 50 cards, 3 marked give jDis = 17 and jBreak =
				// (int)12.75 = 12.
				if (jOptDrawnCardCount <= miDisplayCardCountMax) { //Anzahl der tatsaechlich darzustellenden Vokabeln ist nicht groesser ist anzahl der Darstellung an Karteikarten
          jDis = jOptDrawnCardCount - jOptDrawnMarkCount;
        } else if(miDisplayCardCountMax < 14) { //Anzahl der Darstellung ist groesser mehr Anzahl der tatsaechlich darzustellenden Vok.
					jOptDrawnCardCount = miDisplayCardCountMax;
					jDis = jOptDrawnCardCount - jOptDrawnMarkCount;
				} else if(jOptDrawnMarkCount + 13 <= miDisplayCardCountMax) { //muessen Luecken zwischen den Karteikarten gelassen werden, dann soll es sich an den Schraffierungen halten
					jOptDrawnCardCount = miDisplayCardCountMax;
					jDis = jOptDrawnCardCount - jOptDrawnMarkCount;
					jBreak = (Int32)(jDis * 0.75d);
				} else if(jOptDrawnMarkCount == jOptDrawnCardCount) {
					jOptDrawnCardCount = miDisplayCardCountMax;
					jDis = 0;
					jBreak = 5;
				} else if(jOptDrawnMarkCount == jOptDrawnCardCount - 1) {
					jOptDrawnCardCount = miDisplayCardCountMax;
					jDis = 1;
					jBreak = 7;
				} else {
					jOptDrawnCardCount = miDisplayCardCountMax;
					jDis = 4;
					jBreak = 8;
				}
				
			  // Zahl ober Karteikarten schreiben
        if(jVocCountV8 > 0 && VocCountVisible(jBox)) {
          mTextRenderer.Font = styles.mfntVocCount;
				  mTextRenderer.Text = cGraphUI.VocCountCaption(jVocCountV8);
				  Int32 jLeft = miFirstCardLeft[jBox] + gV.HalfFloor(miCardWidth - mTextRenderer.Width());					//Ausrichtung
				  jLeft = gV.MinMaxInt(jLeft, 0, miClientWidth_px - mTextRenderer.Width());					//Korrektur falls ausserhalb Bildergrenzen
				  Int32 jTop = miTextVocCountTopMin;
				  jTop = Math.Max(CardTop(jBox, jOptDrawnCardCount - 1) - 1 - styles.mfntVocCount.Height, miTextVocCountTopMin); //Höhe der Zahloberkante muss max. Höhe der Zahlunterkante sein
				  miVocCountTop[jBox] = jTop;
				  mTextRenderer.DrawText(g, jLeft, jTop, VocCountColor(jBox));

				  // zaehle die mit der aktuell ausgewaehlten Tutokategorie eingeblendeten Vokabeln 
				  if(jVocMarkCount > 0 && mbVocMarkCountVisible) { 
            mTextRenderer.Font = styles.mfntVocMarkCount;
					  mTextRenderer.Text = cGraphUI.VocCountCaption(jVocMarkCount);
					  Int32 jLeft2 = miFirstCardLeft[jBox] + gV.HalfFloor(miCardWidth - mTextRenderer.Width());	//Ausrichtung
					  jLeft2 = gV.MinMaxInt(jLeft2, 0, miClientWidth_px - mTextRenderer.Width());				//Korrektur falls ausserhalb Bildergrenzen
					  // The marked count goes one line above the total, 2 px apart.
					  Int32 jTop2 = jTop - 2 - mStyle.mfntVocMarkCount.Height;
            mTextRenderer.DrawText(g, jLeft2, jTop2, styles.ColTextVocMarkCount(mCols));			//Aktuelle Druckposition
				  }
        }
        PaintBase(g, miBaseLeft[jBox], miBaseTop[jBox], jBox, bClickHighligh);														  //Stapel zeichnen
				
				//Box-#-Text schreiben
				if (meBoxNumVisible == cGraphUI.nVisibility.Always || (meBoxNumVisible == cGraphUI.nVisibility.OnMouseOver && mbMouseOver)) {
				   mTextRenderer.Font = styles.mfntBoxNum;
					 String jCaption = base.BoxCaption(jBox, mUI);
					 mTextRenderer.Text = jCaption;
					 // A caption as wide as the base or wider is cut to its first character.
					 if (gV.StrHasContent(jCaption) && mTextRenderer.Width() >= miBaseWidth) { 
              mTextRenderer.Text = jCaption.Substring(0, 1); 
           }
					 Int32 jLeft = BaseMidX(jBox) - mTextRenderer.Width() / 2;			//Ausrichtung
					 Int32 jTop = miTextBoxNumTop;
           Color col = BoxNumColor(styles.mbPaintBoxNumOnBase, bClickHighligh);
           mTextRenderer.DrawText(g, jLeft, jTop, col);			//Aktuelle Druckposition
				}

				if (mbShowDelay && vSys != null) {
					mTextRenderer.Font = styles.mfntDelay;
          mTextRenderer.Text = cGraphUI.DelayCaption(jBox, vSys, mUI);
					mTextRenderer.CutText(miBaseWidth, ".");
					Int32 jLeft = BaseMidX(jBox) - mTextRenderer.Width() / 2;		//Ausrichtung
					Int32 jTop = miTextDelayTop;
          mTextRenderer.DrawText(g, jLeft, jTop, styles.ColTextVocCount(mCols));										//Aktuelle Druckposition
				}
				for (Int32 jCard = 0; jCard < jOptDrawnCardCount; jCard++){
          Boolean bMark = jCard >= jDis;
          PaintCard(g, miFirstCardLeft[jBox], CardTop(jBox, jCard), jBox, bMark);
				}
				// The break is a band of zigzag lines in background colour across the card column.
				// h is 40% of the card width, d is a third of h, and w is a third of the width.
				// Each row i from y to y + d draws three segments: up, down, up. With 30 px cards:
				// h = 12, d = 4, w = 10, giving five rows.
				if(jBreak >= 0) {
					Pen p = new Pen(moBackColor);
					Int32 x = miFirstCardLeft[jBox];
					Int32 h = (Int32)(miCardWidth * 0.4);
					Int32 y = CardTop(jBox, jBreak) - h/2;
					Int32 d = h/3;
					Int32 w = miCardWidth/3;
					for(int i = y; i <= y + d; i++) {
						g.DrawLine(p, x, i + d, x + w, i);
						g.DrawLine(p, x + w, i, x + 2*w, i + 2*d);
						g.DrawLine(p, x + 2*w, i + 2*d, x + miCardWidth, i + d);
					}
					p.Dispose();
				}
			}
			// Drawing the flying card here keeps it visible when a repaint happens mid-flight.
			if (mJump != null && !mJump.Done){
				PaintCardJump(g, mJump);
			}
		}

		/// <summary>
		/// A factor of exactly 1 passes the count through unchanged. Otherwise a count of 0 or less
		/// gives 0, and any positive count keeps at least one card; Convert.ToInt32 rounds half to
		/// even. Example: 3 * 0.1 = 0.3 rounds to 0 and is raised to 1.
		/// </summary>
		private static Int32 DrawCount(Int32 viCardCount, Double vdFac)	{
			if (vdFac == 1.0) 
				return viCardCount;
			if (viCardCount <= 0)
				return 0;
			return Math.Max(Convert.ToInt32(viCardCount * vdFac), 1);
		}

		/// <summary>
		/// Tut mode uses a fixed gray. Learn mode passes the box colour with Color.Black and 0.1 to
		/// ColTransition, and a highlight passes the result again with the background and 0.25. The
		/// extra pixel of width matches the card rectangles.
		/// </summary>
		private	void PaintBase(Graphics g, Int32 vjX, Int32 vjY, Int32 vjBox, Boolean vbHighlight = false) {			
      Color color = meSysType == gM.nSysType.Tut ? cSkinWin.moGRAY : cColors.ColTransition(BoxColor(vjBox), Color.Black, 0.1);
      if (vbHighlight) {
        color = cColors.ColTransition(color, moBackColor, 0.25);
      }
			SolidBrush br = new SolidBrush(color);
			g.FillRectangle(br, vjX, vjY, miBaseWidth+1, miBaseHeight);			//Effekt (+1) 
			br.Dispose(); 
		}
		private	void PaintCard(Graphics g, Int32 vjX, Int32 vjY, Int32 vjBox, Boolean vbMark = false) {
			PaintCard(g, vjX, vjY, BoxColor(vjBox), vbMark);
		}
		private void PaintCardJump(Graphics g, cJump vJump) {
			PaintCard(g, vJump.JumpingCardX_px, vJump.JumpingCardY_px, BoxColor(vJump.JumpingCardBox));
		}
		/// <summary>
		/// Marked cards use a LightUpwardDiagonal HatchBrush. Its lines use the card colour passed
		/// with the background and 0.6 to ColTransition, drawn over the plain card colour.
		/// </summary>
		private	void PaintCard(Graphics g, Int32 vjX, Int32 vjY, Color voColor, Boolean vbMark = false) {
			Brush br;
			if (vbMark) {
				Color voMark = cColors.ColTransition(voColor, moBackColor, 0.6);
        br = new HatchBrush(HatchStyle.LightUpwardDiagonal, voMark, voColor);
      } else {
				br = new SolidBrush(voColor);
			}
			g.FillRectangle(br, vjX, vjY, miCardWidth+1, miCardHeight);		//Effekt (+1)
			br.Dispose();
		}
		
		/// <summary>
		/// The progress value runs from 0.0 at box 0 to 1.0 at the last box. Taking a double lets
		/// the jumping card, whose box position is fractional, change colour during flight.
		/// </summary>
		private Color BoxColor(Double vdBox) {
			return cSkin.ProgressColor(vdBox / (TotalBoxCount-1));
		}
		/// <summary>
		/// Same progress colour as the box, passed with black and 0.25 to ColTransition for the
		/// count text.
		/// </summary>
		private Color VocCountColor(Int32 vjBox) {
			return cColors.ColTransition(cSkin.ProgressColor((Double)vjBox / (TotalBoxCount - 1)), Color.Black, 0.25);
		}
		/// <summary>
		/// On the base the number is white, beside it black; a highlighted box uses gray text in
		/// either case.
		/// </summary>
		private Color BoxNumColor(Boolean vbOnBase, Boolean vbHighlight) {
			if (vbOnBase) {
        return !vbHighlight ? Vok.GUI.Win.UI.cSkinWin.moWHITE_TEXT : Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
      } else {
        return !vbHighlight ? Color.Black : Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
      }
		}
    /// <summary>
    /// Runs the whole animation synchronously: it builds a cJump, then paints a frame and waits
    /// 0.01 s until the jump reports Done. The caller is therefore blocked for about vfDuration_s /
    /// vfQuotFact seconds. It does nothing when the mono flag is set or the canvas is hidden.
    /// Afterwards mJump is cleared, so later Paint calls stop drawing the flying card.
    /// </summary>
    override protected void Jump(cSession vSession, cGraphState vGraphState, Int32 viBoxFrom, Int32 viBoxTo, Single vfQuotFact, Boolean vbDoubleCard, Single vfDuration_s, Boolean vbRefreshFirst) {
       if (cMonoProblem.GraphStateJumpProblem) {
        return;
      }
      if (!PicVisible) {
        return;
      }

		  if (vbRefreshFirst) {
        PicRefresh();
      }
		  Graphics g = PicCreateGraphics;
			mJump = new cJump(g, vGraphState, this, viBoxFrom, viBoxTo, vfQuotFact, vbDoubleCard, vfDuration_s);
			while (mJump != null && !mJump.Done){
				PaintJump(vSession, g, vGraphState, viBoxFrom, viBoxTo);
        gM.OS.WaitFor(0.01);
			}
			mJump = null;
		}

		private cJump mJump;
		/// <summary>
		/// Draws one animation frame in two stages. First it erases the card at its last position
		/// and repairs whatever that rectangle covered in the source and target boxes. Then it
		/// moves the card and draws it at the new place. jPicLeft and jPicTop are read before
		/// RefreshJumpingCardPos, so they still hold the old position.
		/// </summary>
		private void PaintJump(cSession vSession, Graphics g, cGraphState vGraphState, Int32 jBoxFrom, Int32 jBoxTo) {
			cJump Jump = mJump;
			if (Jump == null)
				return;

			Int32 jPicLeft = Jump.JumpingCardX_px;
			Int32 jPicTop = Jump.JumpingCardY_px;
			Int32 jCardFrom = Jump.CardFrom0;
			Int32 jCardTo = Jump.CardTo0;
      cGraphStyle style = GetStyle(vSession);


			//Erste Stufe: Hintergrund
			//Wenn man im Trainingsmenue ueber einer Frage steht, soll die springener karteikarte hinter Text verschwunden
			if (!cMonoProblem.CreateGraphicsProblem && g != null){
			  PaintCard(g, jPicLeft, jPicTop, moBackColor);//Hintergrund  Absichtliche Abweichung von V6 (moBackColor zusätzlich eingefügt)
				Int32 jLeft = miFirstCardLeft[jBoxFrom];
				Int32 jBoxLeft = miBaseLeft[jBoxFrom];
				Int32 jBoxTop = miBaseTop[jBoxFrom];
				// The card can only overlap this column when it is within one card width
				// horizontally. If its bottom reaches below the base top, the base and the
				// remaining stack are redrawn: without DoubleCard up to card jCardFrom - 1, with
				// it one card fewer. Otherwise only the top remaining card may need repainting.
				if (Math.Abs(jPicLeft - jLeft) < miCardWidth){
					if (jPicTop + miCardHeight > jBoxTop){
						PaintBase(g, jBoxLeft, jBoxTop, jBoxFrom, true); //Zeichnet karteikasten
						if (jCardFrom >= (Jump.DoubleCard ? 2 : 1)){
							for (Int32 jCard = 0; jCard <= jCardFrom - (Jump.DoubleCard ? 2 : 1); jCard++)  {
								PaintCard(g, jLeft, CardTop(jBoxFrom, jCard), jBoxFrom);  //Zeichnet Karteikarten
							}
						}
          } else if (jCardFrom > 0 && jPicTop + miCardHeight > CardTop(jBoxFrom, jCardFrom-1)) {
            PaintCard(g, jLeft, CardTop(jBoxFrom, jCardFrom - 1), jBoxFrom);
          }
        }
				// The target column is repaired the same way, including all cards below the
				// landing slot jCardTo; its base is not highlighted.
				jLeft = miFirstCardLeft[jBoxTo];
				jBoxLeft = miBaseLeft[jBoxTo];
				jBoxTop = miBaseTop[jBoxTo];
				if (Math.Abs(jPicLeft - jLeft) < miCardWidth){
					if (jPicTop + miCardHeight > jBoxTop){
				    PaintBase(g, jBoxLeft, jBoxTop, jBoxTo);
						if (jCardTo > 0) {
							for (Int32 jCard = 0; jCard<jCardTo; jCard++)  {
								PaintCard(g, jLeft, CardTop(jBoxTo, jCard), jBoxTo);  //Zeichnet Karteikarten
							}
						}
          } else if(jCardTo > 0 && jPicTop + miCardHeight > CardTop(jBoxTo, jCardTo - 1)) {
            PaintCard(g, jLeft, CardTop(jBoxTo, jCardTo - 1), jBoxTo);
          }
        }
				//Zweite Stufe: Vokabelzahlen
				gM.AssertFalse(mbVocMarkCountVisible); //In der Jump-Dartstellung, werden nicht die availablen Karteikarten angezeigt.
				mTextRenderer.Font = style.mfntVocCount;
				// Each count caption between the two boxes that the card overlaps horizontally is
				// redrawn at the top stored by the last Paint.
				Int32 jBoxFrom2 = Math.Min(jBoxFrom, jBoxTo);
        Int32 jBoxTo2 = Math.Max(jBoxFrom, jBoxTo);
				for (Int32 jBox2 = jBoxFrom2; jBox2 <= jBoxTo2; jBox2++) {
					if (Math.Abs(jPicLeft - miFirstCardLeft[jBox2]) < miCardWidth) {
						if (vGraphState.miVocCount[jBox2] > 0 && VocCountVisible(jBox2)) {
							string jStr = cGraphUI.VocCountCaption(vGraphState.miVocCount[jBox2]);
							Int32 jLeft2 = miFirstCardLeft[jBox2] + gV.HalfFloor(miCardWidth - mTextRenderer.Width(jStr));		//Ausrichtung
							Int32 jTop2 = miVocCountTop[jBox2];
              mTextRenderer.DrawText(g, jStr, jLeft2, jTop2, VocCountColor(jBox2));
						}
					}
				}
			}
			Jump.RefreshJumpingCardPos();
			// When direct drawing is not possible, the old and new card rectangles are invalidated
			// and a refresh lets Paint draw the frame instead.
			if (cMonoProblem.CreateGraphicsProblem || g == null) {
				PicInvalidate(new Rectangle(jPicLeft, jPicTop, miCardWidth + 1, miCardHeight + 1));
				PicInvalidate(new Rectangle(Jump.JumpingCardX_px, Jump.JumpingCardY_px, miCardWidth + 1, miCardHeight + 1));
				PicRefresh();
			} else {
				PaintCardJump(g, Jump);
			}

		}

    /// <summary>
    /// Holds one card's flight path. The constructor fits y = a·x² + b·x + c through the start
    /// slot, the landing slot and a vertex. RefreshJumpingCardPos moves x linearly with time and
    /// reads y from that parabola.
    /// </summary>
    class cJump {
      private float mfQuotFact;
      private bool mbDoubleCard;	//erste Karteikarte bleibt unsichtbar
      private float mfDuration_s;

      private float mfJumpingCardBox;
      private Int32 miJumpingCardX_px;
      private Int32 miJumpingCardY_px;
      private Int32 mjBoxFrom;
      private Int32 mjBoxTo;
      private Int32 mjCardFrom;
      private Int32 mjCardTo;
      private Single mfXFrom;
      private Single mfXTo;
      private Single mfFacA;
      private Single mfFacB;
      private Single mfFacC;
      private DateTime mtStart;
      private Single mfQuot;

      internal Boolean DoubleCard {
        get {
          return mbDoubleCard;
        }
      }

      internal Int32 CardFrom0 {
        get {
          return mjCardFrom;
        }
      }
      internal Int32 CardTo0 {
        get {
          return mjCardTo;
        }
      }
      internal Single JumpingCardBox {
        get {
          return mfJumpingCardBox;
        }
      }
      internal Int32 JumpingCardX_px {
        get {
          return miJumpingCardX_px;
        }
      }
      internal Int32 JumpingCardY_px {
        get {
          return miJumpingCardY_px;
        }
      }

      internal Boolean Done {
        get {
          return mfQuot >= 1;
        }
      }

      internal cJump(Graphics g, cGraphState vState, cGraphV7Win vGraphWin, Int32 vjBoxFrom, Int32 vjBoxTo, Single vfQuotFact, Boolean vbDoubleCard, Single vfDuration_s) {
        mjBoxFrom = vjBoxFrom;
        mjBoxTo = vjBoxTo;
        mfQuotFact = vfQuotFact;
        mbDoubleCard = vbDoubleCard;
        mfDuration_s = vfDuration_s;

        // When both boxes are equal, the coefficients, start position and progress keep their
        // default values.
        if (vjBoxFrom == vjBoxTo) {
          return;
        }

        // A speed factor of zero or less falls back to 1.
        if (mfQuotFact <= 0) {
          mfQuotFact = 1;
        }

        //Berechne Parabelfaktoren
        Int32[] jBoxCardC = new Int32[18];
        Int32 jjMnMax;
			
        // Stack heights are capped at the slot count, the source box at one more because its top
        // card is the one leaving; vState.miVocCount needs at least 18 entries. mjCardFrom is the
        // index of that top card. mjCardTo is the slot just above the target's top card, at most
        // the last slot.
        for (Int32 jLoop = 0; jLoop <= 17; jLoop++) {
          Int32 jSize = vState.miVocCount[jLoop];
          jjMnMax = jLoop == vjBoxFrom ? vGraphWin.miDisplayCardCountMax + 1 : vGraphWin.miDisplayCardCountMax;
          jBoxCardC[jLoop] = Math.Min(jSize, jjMnMax);
        }
        mjCardFrom = jBoxCardC[vjBoxFrom] - 1;
        mjCardTo = Math.Min(jBoxCardC[vjBoxTo], vGraphWin.miDisplayCardCountMax - 1);
        Single fStartX = vGraphWin.miFirstCardLeft[vjBoxFrom];
        Single fStartY = vGraphWin.miFirstCardTop[vjBoxFrom] - mjCardFrom * vGraphWin.miCardAndGapHeight;
        Single fEndX = vGraphWin.miFirstCardLeft[vjBoxTo];
        Single fEndY = vGraphWin.miFirstCardTop[vjBoxTo] - mjCardTo * vGraphWin.miCardAndGapHeight;
        Single fVertX = 0;
        Single fVertY = 0;
        // The default vertex lies one card height above, and one card width beside, the end with
        // the taller stack, on the side facing the other box. Example: moving right onto a taller
        // stack puts the vertex at (endX - cardWidth, endY - cardHeight).
        if (vjBoxFrom < vjBoxTo) {
          if (mjCardFrom < mjCardTo) {
            fVertX = fEndX - vGraphWin.miCardWidth;
            fVertY = fEndY - vGraphWin.miCardHeight;
          } else {
            fVertX = fStartX + vGraphWin.miCardWidth;
            fVertY = fStartY - vGraphWin.miCardHeight;
          }
        } else {
          if (mjCardFrom < mjCardTo) {
            fVertX = fEndX + vGraphWin.miCardWidth;
            fVertY = fEndY - vGraphWin.miCardHeight;
          } else {
            fVertX = fStartX - vGraphWin.miCardWidth;
            fVertY = fStartY - vGraphWin.miCardHeight;
          }
        }
        // For jumps over other boxes, candidate vertices lie above both top corners of each box in
        // between, one card height above its next free slot. Starting with the default vertex,
        // each candidate is tried, and the first parabola that passes above every candidate point
        // is kept. If none does, the last candidate remains.
        if (Math.Abs(vjBoxFrom - vjBoxTo) > 1) {
          //Ueberschaltung bei mehr als einem Kasten
          List<Single> jseVertsX = new List<Single>();
          List<Single> jseVertsY = new List<Single>();
          Int32 jLow;
          Int32 jHigh;
          if (vjBoxFrom < vjBoxTo) {
            jLow = vjBoxFrom;
            jHigh = vjBoxTo;
          } else {
            jLow = vjBoxTo;
            jHigh = vjBoxFrom;
          }

          //Eckpunkte berechnen
          jseVertsX.Add(fVertX);
          jseVertsY.Add(fVertY);
          for (Int32 jBox = jLow + 1; jBox <= jHigh - 1; jBox++) {
            jseVertsX.Add(vGraphWin.miFirstCardLeft[jBox] - vGraphWin.miCardWidth);
            jseVertsY.Add(vGraphWin.CardTop(jBox, jBoxCardC[jBox]) - vGraphWin.miCardHeight);
            jseVertsX.Add(vGraphWin.miFirstCardLeft[jBox] + vGraphWin.miCardWidth);
            jseVertsY.Add(vGraphWin.CardTop(jBox, jBoxCardC[jBox]) - vGraphWin.miCardHeight);
          }

          //Optimale Parabel finden
          for (Int32 jPair = 0; jPair <= jseVertsX.Count - 1; jPair++) {
            fVertX = jseVertsX[jPair];
            fVertY = jseVertsY[jPair] - 1;		//Jeder Iterationsschritt 1 Pixel darueber.

            //Parabelgleichung
            mfFacA = ((fStartY - fEndY) / (fStartX - fEndX) - (fEndY - fVertY) / (fEndX - fVertX)) / ((fStartX * fStartX - fEndX * fEndX) / (fStartX - fEndX) - (fEndX * fEndX - fVertX * fVertX) / (fEndX - fVertX));
            mfFacB = (fStartY - fEndY - mfFacA * (fStartX * fStartX - fEndX * fEndX)) / (fStartX - fEndX);
            mfFacC = fStartY - mfFacA * fStartX * fStartX - mfFacB * fStartX;

            Boolean bClip = true;

            for (Int32 jClip = 0; jClip <= jseVertsX.Count - 1; jClip++) {
              Single fPntX = jseVertsX[jClip];
              if (mfFacA * fPntX * fPntX + mfFacB * fPntX + mfFacC > jseVertsY[jClip]) {
                //Wenn Kurve sich mit Rechtecken kreuzt, zu niedrig
                bClip = false;
                break; 
              }
            }
            if (bClip) {
              //experimentell, war nicht in V6 so, wurde so verwendet   
              break; 
            }
          }
        }

			//V6, kopiert aus der Vorhandenen Graph-Komponente im Trainer
        mfFacA = ((fStartY - fEndY) / (fStartX - fEndX) - (fEndY - fVertY) / (fEndX - fVertX)) / ((fStartX * fStartX - fEndX * fEndX) / (fStartX - fEndX) - (fEndX * fEndX - fVertX * fVertX) / (fEndX - fVertX));
        mfFacB = (fStartY - fEndY - mfFacA * (fStartX * fStartX - fEndX * fEndX)) / (fStartX - fEndX);
        mfFacC = fStartY - mfFacA * fStartX * fStartX - mfFacB * fStartX;
        mfXFrom = fStartX;
        mfXTo = fEndX;
        mfJumpingCardBox = mjBoxFrom;
        miJumpingCardX_px = Convert.ToInt32(fStartX);
        miJumpingCardY_px = Convert.ToInt32(fStartY);
        mfQuot = 0;
        mtStart = DateTime.Now;
      }

      /// <summary>
      /// Progress is elapsed time divided by the duration and scaled by the speed factor, clamped
      /// to 0..1; Done turns true at 1. Example: a 0.5 s duration with factor 2 reaches 1 after
      /// 0.25 s. x moves linearly from start to end, y follows the parabola, and the fractional box
      /// sets the colour.
      /// </summary>
      internal void RefreshJumpingCardPos() {
				
        mfQuot = (Single) (DateTime.Now.Subtract(mtStart).TotalSeconds / mfDuration_s * mfQuotFact);
        mfQuot = gV.MinMaxSng(mfQuot, 0, 1);

        mfJumpingCardBox = mjBoxFrom + (mjBoxTo - mjBoxFrom) * mfQuot;
        Single fNewX = mfXFrom + (mfXTo - mfXFrom) * mfQuot;
        miJumpingCardY_px = Convert.ToInt32(mfFacA * fNewX * fNewX + mfFacB * fNewX + mfFacC);
        miJumpingCardX_px = Convert.ToInt32(fNewX);
		  }  
    }
		/// <summary>
		/// Supply and learned boxes share one visibility setting; the active boxes use another.
		/// </summary>
		protected Boolean VocCountVisible(Int32 vjBox) { //Vokabelanzahl sichtbar
			cGraphUI.nVisibility vis = vjBox == 0 || vjBox > miActiveBoxCount ? meVocCountSupplyAndLearnedVisible : meVocCountActiveBoxesVisible;
			// OnMouseOver items show only while the mouse is over the picture. This is why
			// MouseEnter and MouseLeave invalidate.
			return vis == cGraphUI.nVisibility.Always || (vis == cGraphUI.nVisibility.OnMouseOver && mbMouseOver);
		}			  
		/// <summary>
		/// The text comes from vUI.Res with the given number and the German string as fallback.
		/// </summary>
		override protected String VocMarkToolTip(cUI vUI) {
      return vUI.Res(10364, "Die für die Tutoriumslektion ausgewählten V+einträge werden schraffiert dargestellt.");
    }


    /// <summary>
    /// One renderer is shared by all instances. Every use sets Font, and Text where needed, right
    /// before measuring or drawing, because its state carries over between calls.
    /// </summary>
    private static cTextRenderer mTextRenderer = new cTextRenderer(1, 1);
	}
}
