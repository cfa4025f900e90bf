using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.VEntry;

namespace Vok.GUI.Win.VEntry;

class cRtfControlWin : cRtfControl
{
        private const int miSTY_NUM_MAX = 254;
		private const int miGAP_NUM_MAX = 254;
		private const int miCODE_SORT = 255;
		private const int miGAP_END_OFFSET = 256;
        
		#region Members

        private static cRtfControlWin mTempControl;
        private RichTextBox mrtf;

        #endregion

        #region Properties
                
		override  protected string Text => mrtf.Text;
		
        public override int TextLength => mrtf.Text.Length;
		override  protected int SelectionStart => mrtf.SelectionStart;
		override  protected int SelectionLength => mrtf.SelectionLength;

		#endregion
        #region Constructor

		internal cRtfControlWin(RichTextBox vrtf)
		{
			mrtf = vrtf;
		}

		#endregion
        #region Factory

		override  protected cRtfControl TempControl
		{
			get
			{
				if (mTempControl is null)
				{
					mTempControl = new cRtfControlWin(new RichTextBox());
				}
				return mTempControl;
			}
		}

        #endregion

        #region Dispose

        public override void Dispose()
        {
            mrtf = null;
        }

		#endregion
		#region Content

		override  protected void CopyFrom(cRtfControl vModel, bool vbRefreshIfChanged)
		{
            var otherRtf = ((cRtfControlWin)vModel).mrtf;
            if (mrtf.Rtf != otherRtf.Rtf) {
				// Mono's RTF reader drops the format of a one-character run (a gap's bracket) that more text follows, unless
				// it inserts before a character: so it inserts before a space.
				if (cMonoProblem.IsRunningInMono) { mrtf.Text = " "; mrtf.Select(0, 0); cMonoProblemWin.RTF_SelectedRtf_set(mrtf, otherRtf.Rtf); }
				else cMonoProblemWin.RTF_Rtf_set(mrtf, otherRtf.Rtf);
				// Under Mono the copy ends with more: the space and a "\n" for the closing \par of .Rtf, which Windows' does not add.
				// The temp copy keeps it, as Mono's SelectionColor reads a line's last character with the format of the run before it.
				if (this != mTempControl && mrtf.TextLength > otherRtf.TextLength) { mrtf.Select(otherRtf.TextLength, mrtf.TextLength - otherRtf.TextLength); cMonoProblemWin.RTF_SelectedText_set(mrtf, ""); }
				if (vbRefreshIfChanged)
				{
					mrtf.Refresh();
				}
			}
		}
		
		override  protected void Clear()
		{
			mrtf.Clear();
		}

		override  protected void ClearText()
		{
			cMonoProblemWin.RTF_Rtf_set(mrtf, "");
		}

		public override void ReplaceSelectedText(string vsText)
		{
			cMonoProblemWin.RTF_SelectedText_set(mrtf, vsText);
		}

        #endregion
		#region Visualization

		override  protected void Refresh()
		{
			mrtf.Refresh();
		}

		override  protected void Select(int vjSelStart, int viSelLength)
		{
			mrtf.Select(vjSelStart, viSelLength);
		}

		#endregion

        #region Char
        protected override cRtfUI.cCharInfo GetCharInfo(int vkChar)
        {
            // A selection past the end is empty on Windows; Mono's SelectionColor throws on it in an empty box.
            Select(vkChar, vkChar < mrtf.TextLength ? 1 : 0);
            var textChar = mrtf.SelectedText;
            var voCol = mrtf.SelectionColor;
            var viSty = StyOfCol(voCol);
            int iGap = 0;
            cRtf.nMeta eMeta = cRtf.nMeta.None;
            if (!voCol.IsEmpty)
                if ((voCol.R & 1) != 0)
                {
                    // Meta colour layout: bit 0 of R flags a meta code. Bits 3–5 of R, G and B
                    // hold bits 0–2, 3–5 and 6–8 of a 9-bit code. Example: R=25, G=0, B=32 gives
                    // 3+0+256=259, which is GAP_END with gap 3.
                    int col = Vok.Core.gV.DivFloor(voCol.R & 56, 8) + (voCol.G & 56) + (voCol.B & 56) * 8;
		            if (col==miCODE_SORT) eMeta=cRtf.nMeta.Sort;
					else if (col < miGAP_END_OFFSET) {iGap=col; eMeta=cRtf.nMeta.GapBegin;}
					else           {iGap=col-miGAP_END_OFFSET; eMeta=cRtf.nMeta.GapEnd;}
                }
            return new(textChar, viSty, iGap, eMeta);
        }

        /// <summary>Converts a color to the font sty.</summary>
        /// <param name="voColor"></param>
        /// <returns></returns>
        public static int StyOfCol(Color voColor)
        {	
            if (voColor.IsEmpty) return -1;
		    // Style layout: bits 1–2 of R, bits 0–2 of G and bits 0–2 of B hold style bits 0–1,
		    // 2–4 and 5–7. Example: R=2, G=1, B=0 gives 1+4+0=5.
		    return Core.gV.DivFloor((voColor.R & 6),2) + 4* (voColor.G & 7) + 32* (voColor.B & 7);
        }
        
        /// <summary>
        /// Converts character infos to character color.
        /// </summary>
        /// <param name="voCaption">Color of caption (e.g. font).</param>
        /// <param name="viSty"></param>
        /// <param name="viGap"></param>
        /// <param name="veMeta"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private static Color ColOfCharInfo(Color voCaption, int viSty, int viGap, cRtf.nMeta veMeta)
        {
            int it;
            int B;
            int G;
            int R;

            // Style is clamped to 0..254 so it fits the eight style bits read back by StyOfCol.
            viSty = gV.MinMaxInt(viSty, 0, miSTY_NUM_MAX);
            R = voCaption.R & 248 | (viSty & 3) * 2;
            G = voCaption.G & 248 | gV.DivFloor(viSty & 28, 4);
            B = voCaption.B & 248 | gV.DivFloor(viSty & 224, 32);
            // Clearing bits 3–5 frees the slots used for meta codes. Only the top two bits of each
            // caption channel survive, so the text colour is only approximated.
            R &= 199;
            G &= 199;
            B &= 199;
            // Without meta, R bit 0 stays clear (caption &248, style *2), so GetCharInfo reads no
            // meta code.
            if (veMeta == cRtf.nMeta.None) return Color.FromArgb(R, G, B);
            switch (veMeta)
            {
                case cRtf.nMeta.Sort:  
                    it = miCODE_SORT; 
                    break;
                case cRtf.nMeta.GapBegin: 
                    it = gV.MinMaxInt(viGap, 0, miGAP_NUM_MAX); 
                    break;                      
                case cRtf.nMeta.GapEnd:   
                    it = miGAP_END_OFFSET + gV.MinMaxInt(viGap, 0, miGAP_NUM_MAX); 
                    break;
                default: it = 0;
                    break;
            }
            // 0 would mean "no code". The 511 cap keeps the value within the 9 bits spread across
            // R, G and B.
            it = gV.MinMaxInt(it, 1, 511); // jedes Kommentarzeichen hat min. 1 Farbcode 0=frei, >511 nicht zulässig
            R = R | (it & 7) * 8 | 1;
            G |= (it & 56);
            B |= gV.DivFloor(it & 448, 8);
            return Color.FromArgb(R, G, B);
        }
        #endregion  

		#region FontsCommentsAndSubText

		override  protected void SetFontAndCharInfo(Font vFont, Color voColor, cRtfControl.nScript veScript, int viSty, int viGap, cRtf.nMeta veMeta)
		{
			if (mrtf is null)
			{
				return;
			}
			// Any failure while formatting is ignored and leaves the selection partly formatted.
			try
			{
                Color col = ColOfCharInfo(voColor, viSty, viGap, veMeta);
				cMonoProblemWin.RTF_SelectionColor_set(mrtf, col);
				// Setting the font only when it differs avoids a slow rich-text update.
				if (gV.FontsDiffer(mrtf.SelectionFont, vFont)) // Performance: only if differ!
				{
					mrtf.SelectionFont = vFont;
				}
				if (veMeta != cRtf.nMeta.None)
					return; // Bei Metacodes keine Sonderzeichen verwenden

                if (veScript == cRtfControl.nScript.Normal)
                {
					cMonoProblemWin.RTF_SelectionCharOffset_set(mrtf, 0);
                }
                else
                {
					// Offset as a fraction of font size. For example, 12 pt gives +8 for
					// superscript and about −3 for subscript.
					float fSubCommentheight = veScript==cRtfControl.nScript.SuperScript ? 0.6666667f : -0.26666668f;
					// SelectionFont is null when the selection mixes fonts, so the offset is then
					// set one character at a time and the selection is restored afterwards.
					if (mrtf.SelectionFont is not null)
					{
						cMonoProblemWin.RTF_SelectionCharOffset_set(mrtf, Convert.ToInt32(mrtf.SelectionFont.Size * fSubCommentheight));
					}
					else
					{
						// sonst wird Fehlermeldung geworfen, wenn kein Zeichen vorhanden ist
						// Workaround: bei fehlender SelectionFont wird auf die einzelnen chars eingegangen
						int lStart = mrtf.SelectionStart;
						int lLength = mrtf.SelectionLength;
						for (int i = 0, loopTo = lLength; i < loopTo; i++)
						{
							mrtf.Select(lStart + i, 1);
							cMonoProblemWin.RTF_SelectionCharOffset_set(mrtf, Convert.ToInt32(mrtf.SelectionFont.Size * fSubCommentheight));
						}
						mrtf.Select(lStart, lLength);
					}
				}
			}
			catch
            {
			}
		}
		#endregion
    }
