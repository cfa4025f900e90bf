/*
 * Builds a grid of IPA phonemes for one language, each paired with an example word in which
 * brackets mark the sound, then paints that grid and maps a mouse position back to a phoneme. The
 * constructor calls one SetPrefs method, which sizes the grid with InitRowsAndCols and then fills
 * it through Add. Add fills the grid down each column before moving to the next one. Paint lays
 * out the cells over the client area and stores each cell's rectangle on its cIpaPhonExample
 * through SetPosition. It also colours the phonemes that occur in a given text. PhonExOfMousePos
 * reads those stored rectangles, so it only gives useful answers after Paint has run.
 */
using System;
namespace Vok.Core.Med
{
	using gIpa = cIpa;
	//---------------------------------------------------------------------------
	public class cIpaPhonExamples
	{
		//---------------------------------------------------------------------------
		public int RowCount
		{ 
			get{return miRows;} 
		}
		//---------------------------------------------------------------------------
		public int ColCount
		{ 
			get{return miCols;} 
		}
		//---------------------------------------------------------------------------
		internal gIpa.nLang Lang
		{ 
			get{return meLang;} 
		}
		//---------------------------------------------------------------------------
		internal cIpaPhonExamples(gIpa.nLang veLang)
		{
			// mjInitRow starts one before row 0 because Add increments it before use, so the first
			// Add lands at row 0, column 0.
			const int cNotInited = -1;
			meLang = veLang;
			//ColsInited
			mjInitCol = 0;
			mjInitRow = cNotInited;
			// For a language outside these cases, miRows and miCols stay 0. GetExample then
			// returns null for every position, and PhonExOfMousePos returns "".
			switch (veLang)
			{
				case gIpa.nLang.GE: SetPrefsGE();break;
				case gIpa.nLang.UK: SetPrefsUK();break;
				case gIpa.nLang.US: SetPrefsUS();break;
				case gIpa.nLang.FR: SetPrefsFR();break;
				case gIpa.nLang.IT: SetPrefsIT();break;
				case gIpa.nLang.SP: SetPrefsSP();break;
				case gIpa.nLang.Other: SetPrefsOther();break;
				default:  gM.UnexpectedCase("");break;
			}
		}
		//---------------------------------------------------------------------------
		private void InitRowsAndCols(int viRows, int viCols)
		{
			miRows = viRows;
			miCols = viCols;
			// Cells are stored row-major in a flat array at index miCols*row+col. For example, row
			// 2, column 1 of a 4-column grid is index 9. Cells that no Add call reaches stay null,
			// and Paint skips them.
			mExample = new cIpaPhonExample[miRows * miCols];
		}
		//---------------------------------------------------------------------------
		private void SetPrefsGE() 
		{
			// 11 rows by 4 columns gives exactly 44 cells for the 44 entries below. Entries fill
			// column by column, so entries 1 to 11 form the first column. In each example, the
			// text inside [ ] is painted bold and parentheses are plain text.
			InitRowsAndCols(11,4);
			Add("a","[A]rm");
			Add("b","[B]ogen");
			Add("ç","si[ch]");
			Add("d","[D]ank");
			Add("e","[E]rde");
			Add("ə","Nas[e], seh[e]n");
			Add("ɛ","n[e]tt");
			Add("f","[F]uß");
			Add("ɡ","Au[g]e");
			Add("ʒ","Gara[g]e");
			Add("h","[H]and");
			Add("i","[I]dee");
			Add("ɪ","Be[i]n");
			Add("j","[J]ahr");
			Add("k","[K]ind");
			Add("l","[L]icht");
			Add("m","[M]ensch");
			Add("n","[N]ame");
			Add("ŋ","Fi[ng]er");
			Add("o","[O]hr");
			Add("ɔ","K[o]pf");
			Add("ø","sch[ö]n");
			Add("œ","k[ö]nnen");
			Add("p","[P]erson");
			Add("r","[R]egen");
			Add("s","be[ss]er");
			Add("ʃ","[sch]on");
			Add("t","[T]ür");
			Add("u","[U]mwelt, [U]fer");
			Add("ʊ","a[u]ch");
			Add("v","[W]ort");
			Add("x","ma[ch]en");
			Add("y","zur[ü]ck");
			Add("ʏ","Fre[u]nd");
			Add("z","Ge[s]icht");
			Add("ˈ","Ak[']zent");
			Add("ː","Na[:]se, O[:]r, Fu[:]ß");
			Add("ã","(Ch[an]ce)");
			Add("ɑ̃","(arr[an]giert)");
			Add("ɛ̃","(Cous[in])");
			Add("õ","(Sais[on])");
			Add("ɔ̃","(Champign[on])");
			Add("œ̃","(Parf[um])");
			Add("θ","([Th]riller)");
		}
		//---------------------------------------------------------------------------
		private void SetPrefsUK() 
		{
			// These 38 entries leave the last two cells of the fourth column empty in the 40-cell
			// grid.
			InitRowsAndCols(10,4);
			Add("a","b[u]y");
			Add("ɑ","[a]rm");
			Add("ʌ","l[u]ck");
			Add("æ","h[a]ve");
			Add("b","[b]ig");
			Add("d","[d]ream");
			Add("ð","[th]e");
			Add("θ","[th]ing");
			Add("e","h[ea]d");
			Add("ə","[a]bout");
			Add("ɜ","s[ir]");
			Add("f","[f]ace");
			Add("ɡ","[g]ood");
			Add("h","[h]and");
			Add("i","s[ee]");
			Add("ɪ","[i]n");
			Add("j","[y]ou");
			Add("k","[c]all");
			Add("l","[l]ine");
			Add("m","[m]ind");
			Add("n","[n]ame");
			Add("ŋ","so[ng]");
			Add("ɔ","c[a]ll");
			Add("ɒ","n[o]t");
			Add("p","[p]en");
			Add("r","[r]un");
			Add("s","[s]et");
			Add("ʃ","[sh]op");
			Add("ʒ","[j]ob");
			Add("t","[t]ake");
			Add("u","r[oo]m");
			Add("ʊ","l[oo]k");
			Add("v","[v]isit");
			Add("w","[w]ord");
			Add("z","ea[s]y");
			Add("ˈ","[']accent");
			Add("ː","a[:]rt, fee[:]l, do[:]");
			Add("˛", "a[,]bbrevi'ation");
		}
		//---------------------------------------------------------------------------
		private void SetPrefsUS() 
		{
			// Same entries and layout as the UK table.
			InitRowsAndCols(10,4);
			Add("a","b[u]y");
			Add("ɑ","[a]rm");
			Add("ʌ","l[u]ck");
			Add("æ","h[a]ve");
			Add("b","[b]ig");
			Add("d","[d]ream");
			Add("ð","[th]e");
			Add("θ","[th]ing");
			Add("e","h[ea]d");
			Add("ə","[a]bout");
			Add("ɜ","s[ir]");
			Add("f","[f]ace");
			Add("ɡ","[g]ood");
			Add("h","[h]and");
			Add("i","s[ee]");
			Add("ɪ","[i]n");
			Add("j","[y]ou");
			Add("k","[c]all");
			Add("l","[l]ine");
			Add("m","[m]ind");
			Add("n","[n]ame");
			Add("ŋ","so[ng]");
			Add("ɔ","c[a]ll");
			Add("ɒ","n[o]t");
			Add("p","[p]en");
			Add("r","[r]un");
			Add("s","[s]et");
			Add("ʃ","[sh]op");
			Add("ʒ","[j]ob");
			Add("t","[t]ake");
			Add("u","r[oo]m");
			Add("ʊ","l[oo]k");
			Add("v","[v]isit");
			Add("w","[w]ord");
			Add("z","ea[s]y");
			Add("ˈ","[']accent");
			Add("ː","a[:]rt, fee[:]l, do[:]");
			Add("˛", "a[,]bbrevi'ation");
		}
		//---------------------------------------------------------------------------
		private void SetPrefsFR() 
		{
			// These 38 entries fill 40 cells, leaving two empty cells at the bottom of the last
			// column.
			InitRowsAndCols(10,4);
			Add("a","[a]voir");
			Add("ɑ","p[â]te");
			Add("ɑ̃","[e]n, gr[and]");
			Add("b","[b]on");
			Add("d","[d]ire");
			Add("e","[é]couter");
			Add("ə","l[e], s[e]");
			Add("ɛ","[ê]tre, [e]xister");
			Add("ɛ̃","[in]viter");
			Add("f","[f]aire");
			Add("ɡ","[g]rand");
			Add("i","[i]l");
			Add("j","b[i]en");
			Add("k","[c]omment, [qu]e");
			Add("l","[l]e, [l]a");
			Add("m","[m]erci");
			Add("n","[n]on");
			Add("ɲ","ga[gn]er");
			Add("ŋ","ping-po[ng]");
			Add("o","[au]ssi");
			Add("ɔ","[o]ffrir");
			Add("ɔ̃","n[on]");
			Add("ø","p[eu]");
			Add("œ","n[eu]f");
			Add("œ̃","l[un]di");
			Add("p","[p]our");
			Add("ʀ","[r]ien");
			Add("s","[s]e, [c]e");
			Add("ʃ","[ch]ez");
			Add("ʒ","[j]oli");
			Add("t","[t]out");
			Add("u","[ou]vrir");
			Add("ɥ","c[u]ire");
			Add("v","[v]oir");
			Add("w","[ou]i, voul[o]ir");
			Add("y","t[u]");
			Add("z","vi[s]ite");
			Add("ˈ","ac[']cent");
		}
		//---------------------------------------------------------------------------
		private void SetPrefsIT() 
		{
			// 7 by 4 gives exactly 28 cells for these 28 entries.
			InitRowsAndCols(7,4);
			Add("a","[a]lto");
			Add("b","[b]ello");
			Add("d","[d]ire");
			Add("e","[e]sistere");
			Add("ɛ","[e]ssere");
			Add("f","[f]are");
			Add("ɡ","[g]rande");
			Add("i","[i]l");
			Add("k","[c]aldo");
			Add("l","[l]a");
			Add("ʎ","fami[gl]ia");
			Add("m","[m]ano");
			Add("n","[n]uovo");
			Add("ɳ","lu[ng]o");
			Add("ɲ","si[gn]ora");
			Add("o","n[o]n");
			Add("ɔ","[o]ggi");
			Add("p","[p]oco");
			Add("r","[r]idere");
			Add("s","[s]i");
			Add("ʃ","[sc]endere");
			Add("dʒ","[g]entile");
			Add("t","[t]enere");
			Add("u","[u]sare");
			Add("v","[v]ero");
			Add("z","[s]vizzero");
			Add("ˈ","ac[']cento");
			Add("ː","ca[:]ro, ve[:]ro, u[:]no");
		}
		//---------------------------------------------------------------------------
		private void SetPrefsSP() 
		{
			// These 35 entries fill 36 cells, leaving one empty cell at the bottom of the last
			// column.
			InitRowsAndCols(9,4);
			Add("a","[a]brir");
			Add("b","[b]ueno");
			Add("β","a[b]ierto");
			Add("d","[d]os");
			Add("ð","i[d]eal");
			Add("e","[e]ntrar");
			Add("ɛ","[e]l");
			Add("f","[f]eliz");
			Add("g","[g]ustar");
			Add("ɣ","i[g]ual");
			Add("i","[i]r");
			Add("ɪ̆","situac[i]ón");
			Add("j","b[i]en");
			Add("k","[c]onocer");
			Add("l","[l]a");
			Add("ʎ","[ll]evar");
			Add("m","[m]uy");
			Add("ɱ","i[n]formar");
			Add("n","[n]ada");
			Add("ɲ","se[ñ]or");
			Add("ɳ","ba[n]co");
			Add("ŋ","bla[n]co");
			Add("o","n[o]");
			Add("ɔ","p[o]r");
			Add("p","[p]ensar");
			Add("r","i[r]");
			Add("s","[s]olo");
			Add("tʃ","mu[ch]o");
			Add("t","[t]ener");
			Add("θ","[c]entral");
			Add("u","[u]sar");
			Add("ŭ","c[u]erpo");
			Add("w","g[u]ardar");
			Add("x","via[j]ar");
			Add("ˈ","a[']cento");
		}
		//---------------------------------------------------------------------------
		private void SetPrefsOther() 
		{
			// The examples are empty, so Paint draws only the captions. It gives each caption the
			// whole column width. These 64 entries leave 6 of the 70 cells empty.
			InitRowsAndCols(10,7);
			Add("a","");
			Add("ã","");
			Add("ɑ","");
			Add("ɑ̃","");
			Add("ɒ","");
			Add("ʌ","");
			Add("æ","");
			Add("b","");
			Add("β","");
			Add("ç","");
			Add("d","");
			Add("ð","");
			Add("θ","");
			Add("dʒ","");
			Add("e","");
			Add("ə","");
			Add("ɛ","");
			Add("ɛ̃","");
			Add("ɜ","");
			Add("f","");
			Add("g","");
			Add("ɡ","");
			Add("ɣ","");
			Add("h","");
			Add("i","");
			Add("ɪ","");
			Add("ɪ̆","");
			Add("j","");
			Add("k","");
			Add("l","");
			Add("ʎ","");
			Add("m","");
			Add("ɱ","");
			Add("n","");
			Add("ɲ","");
			Add("ɳ","");
			Add("ŋ","");
			Add("o","");
			Add("õ","");
			Add("ɔ","");
			Add("ɔ̃","");
			Add("ø","");
			Add("œ","");
			Add("œ̃","");
			Add("p","");
			Add("r","");
			Add("ʀ","");
			Add("s","");
			Add("ʃ","");
			Add("ʒ","");
			Add("t","");
			Add("tʃ","");
			Add("u","");
			Add("ŭ","");
			Add("ɥ","");
			Add("ʊ","");
			Add("v","");
			Add("w","");
			Add("x","");
			Add("y","");
			Add("ʏ","");
			Add("z","");
			Add("ˈ","");
			Add("ː","");
		}
		//---------------------------------------------------------------------------
		internal void Add(string vsPhon, string vsExample)
		{	//---------------------------------------------------------------------------
			// The cursor moves down a column and wraps to the next column. With 11 rows, the 12th
			// Add raises the row to 11, which wraps to row 0 of column 1.
			++mjInitRow;
			if (mjInitRow>=miRows)
			{
				mjInitRow = 0;
				++mjInitCol;
				// This branch is reached only when there are more Add calls than rows times
				// columns.
				if (mjInitCol>=miCols)
				{
					gM.UnexpectedCase("");
				}
			}        
			// The cell's key is the first character of the phonetic form returned for the phoneme,
			// or '\0' when that form is null or empty.
			string sForAssort = gIpa.LSPhoneticOfIpa(vsPhon,true,false);
			char aKey;
			if (String.IsNullOrEmpty(sForAssort))
				aKey = '\0';
			else
				aKey = sForAssort[0];
			SetExample(mjInitRow, mjInitCol, new cIpaPhonExample(vsPhon, aKey, vsExample));
		}
		//---------------------------------------------------------------------------
		public cIpaPhonExample GetExample(int vjRow, int vjCol)
		{			
			// An out-of-range position returns null instead of throwing, and every caller treats
			// null as an empty cell.
			if ((vjRow<0) || (vjRow>=miRows) || (vjCol<0) || (vjCol>=miCols))
				return null;
			return mExample[miCols * vjRow + vjCol];
		}
		//---------------------------------------------------------------------------
		internal void SetExample(int vjRow, int vjCol, cIpaPhonExample vValue)
		{			
			// Uses the same row-major index as GetExample but does no range check, so callers must
			// pass a position inside the grid.
			mExample[miCols * vjRow + vjCol] = vValue;
		}
		//---------------------------------------------------------------------------
		private static UI.cTextRenderer mTextRenderer = new UI.cTextRenderer(1.0F,1.0F);
		
		//---------------------------------------------------------------------------
		public static void PaintClear(System.Drawing.Graphics g, UI.cColors vColors)
		{
			// Fills the whole drawing surface with the desk colour before any cell is drawn.
			System.Drawing.Color aCo = vColors.Col(UI.cColors.nType.IpaExamplesDesk);
			g.Clear(aCo);
		}
		//---------------------------------------------------------------------------
		public void Paint(System.Drawing.Graphics g, UI.cColors vColors, System.Drawing.Size vsizClient, gIpa.nLang veIpaLang, string vsHighlight, int viSelStart, int viSelLength)
		{
			// The three fonts are created on every call and disposed in the finally block. This
			// holds even when drawing throws.
			System.Drawing.Font aFontArialBoldP14 = gV.NewSecureFont("Arial",14,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,0);
			System.Drawing.Font aFontArialP12 = gV.NewSecureFont("Arial",12,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,0);
			System.Drawing.Font aFontArialBoldP12 = gV.NewSecureFont("Arial",12,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,0);
			System.Drawing.Color aTextColPhoneme = vColors.Col(UI.cColors.nType.IpaExamplesTextPhon);
			System.Drawing.Color aTextColExampleNormal = vColors.Col(UI.cColors.nType.IpaExamplesTextNormal);
			System.Drawing.Color aTextColExampleBold = vColors.Col(UI.cColors.nType.IpaExamplesTextBold);
			System.Drawing.Color aBackColDefault = vColors.Col(UI.cColors.nType.IpaExamplesNormal);
			System.Drawing.Color aBackColOther = vColors.Col(UI.cColors.nType.IpaExamplesUsed);
			System.Drawing.Color aBackColCur = vColors.Col(UI.cColors.nType.IpaExamplesCur);
			int aMarginLeft = cOS.Pix(8);
			int aMarginRight = cOS.Pix(8);
			int aMarginTop = cOS.Pix(8);
			int aMarginBottom = cOS.Pix(8);
			try
			{
				PaintClear(g, vColors);
				//Spalten einteilen
				mTextRenderer.Font = aFontArialBoldP14;    
				int iWidth = vsizClient.Width - aMarginLeft - aMarginRight;
				int iHeight = vsizClient.Height - aMarginTop - aMarginBottom;
				// The gap between columns is one twentieth of the usable width. For example, a
				// width of 800 gives a gap of 40.
				int iSpaceBtwCols = gV.DivRound(iWidth,20);
				string sHighLight = "";
				// sHighLight is the selected part of vsHighlight and always holds at least one
				// character, even when the selection length is 0.
				if ((viSelStart >= 0) && (viSelStart < vsHighlight.Length) )
				{
					sHighLight = vsHighlight.Substring(viSelStart, Math.Max(viSelLength,1));
				}
				// Column width is the usable width minus the gaps, divided by the column count and
				// rounded down. For example, 800 wide with 4 columns and a gap of 40 gives
				// (800-120)/4 = 170.
				int iColsWidth = gV.DivFloor(iWidth - (miCols-1)*iSpaceBtwCols,miCols);
				int iCapColWidth = 0;
				int iExampleColWidth = 0;
				if (veIpaLang == gIpa.nLang.Other)
				{
					iCapColWidth = iColsWidth;
					iExampleColWidth = 0;
				}
				else
				{
					// The caption box takes 15% of the column and the example starts at 25%. With
					// a column of 170, Convert.ToInt32 rounds half to even, so 25.5 becomes 26 and
					// 42.5 becomes 42.
					iCapColWidth = Convert.ToInt32(iColsWidth*0.15);
					iExampleColWidth = Convert.ToInt32(iColsWidth*0.25);
				}
				//gleichmaessig auf den ganzen Client verteilen
				int iSpaceBtwRows = cOS.Pix(2);
				// Rows share the height evenly after the 2-unit gaps between them, rounded down.
				int iRowsHeight = gV.DivFloor(iHeight-(miRows-1)*iSpaceBtwRows,miRows);
				int iCharHeight = Convert.ToInt32(Math.Max(aFontArialBoldP14.GetHeight(g),Math.Max(aFontArialP12.GetHeight(g),aFontArialBoldP12.GetHeight(g))));
				//maximal 150% proZeile
				iRowsHeight = Math.Min(iRowsHeight, Convert.ToInt32(iCharHeight*1.5));
				iCharHeight = Math.Min(Convert.ToInt32(iCharHeight*1.2),iRowsHeight); //MIN 1.2 !
				// Moves the 12-point example text down by 80% of its height difference to the
				// 14-point caption, so both sit closer to a common baseline.
				int iCharHeightDiff = Convert.ToInt32((aFontArialBoldP14.GetHeight(g) - aFontArialP12.GetHeight(g))*0.8);
				// The cells are visited column by column using the same row and column mapping as
				// Add, so the screen layout matches the fill order.
				for (int iCol = 0; iCol < miCols; iCol++)
				{
					int iX = aMarginLeft + iCol * (iColsWidth + iSpaceBtwCols);
					for (int jRow = 0; jRow < miRows; jRow++)
					{
						int iY = aMarginTop + jRow * (iRowsHeight + iSpaceBtwRows);
						cIpaPhonExample aIpaPhonExample = GetExample(jRow, iCol);
						if (aIpaPhonExample !=null)
						{
							string sCap = gIpa.CaptionOfIpa(aIpaPhonExample.Phon);
							string sExPart = aIpaPhonExample.Example;
							// Stores the whole column width and row height as this cell's
							// rectangle. PhonExOfMousePos later tests against it, and each call
							// overwrites it with the current layout.
							aIpaPhonExample.SetPosition(iX,iX + iColsWidth,iY,iY+iRowsHeight);
							if (gV.StrHasContent(sCap.Trim()))
							{
								System.Drawing.SolidBrush aBrush = null;
								// The check uses substring containment on the trimmed caption. A
								// caption not found in the text gets the normal colour. One found
								// in the selected part gets the current colour. One found
								// elsewhere in the text gets the used colour.
								if (!vsHighlight.Contains(sCap.Trim()))
								{
									aBrush = new System.Drawing.SolidBrush(aBackColDefault);
								}
								else if (sHighLight.Contains(sCap.Trim()))
								{
									aBrush = new System.Drawing.SolidBrush(aBackColCur);
								}
								else
								{
									aBrush = new System.Drawing.SolidBrush(aBackColOther);
								}
								g.FillRectangle(aBrush, iX, iY, iCapColWidth, iCharHeight);
								aBrush.Dispose();
							}

							mTextRenderer.Font = aFontArialBoldP14;
							mTextRenderer.Text = sCap;
							// Centres the caption horizontally within the caption box.
							mTextRenderer.DrawText(g, iX + gV.HalfFloor(iCapColWidth - mTextRenderer.Width()), iY, aTextColPhoneme);

							mTextRenderer.Font = aFontArialP12;
							int iTextPartWidthX = iX + iExampleColWidth;
							if (!string.IsNullOrEmpty(sExPart))
							{
								// Each pass draws the plain text before the next '[' in the normal
								// font, then the text up to the next ']' in bold, and keeps the
								// rest for the next pass. For "si[ch]", the first pass draws "si"
								// and then bold "ch". The remainder is empty, so the next pass
								// finds no '[', draws the empty text and stops.
								while (true)
								{
									mTextRenderer.Font = aFontArialP12;
									int iStartMarkPos = sExPart.IndexOf('[');
									if (iStartMarkPos < 0)
									{//kein StartMark => Ende
										mTextRenderer.DrawText(g, sExPart, iTextPartWidthX, iY + iCharHeightDiff, aTextColExampleNormal);
										// Width() is read after each DrawText to move the x
										// position past the text just drawn, so the fragments join
										// without gaps.
										iTextPartWidthX += mTextRenderer.Width();
										break;
									}
									mTextRenderer.DrawText(g, sExPart.Substring(0, iStartMarkPos), iTextPartWidthX, iY + iCharHeightDiff, aTextColExampleNormal);
									iTextPartWidthX += mTextRenderer.Width();
									iStartMarkPos += ("[").Length;
									//ab diesem Punkt suchen
									int iStopMarkPos = sExPart.IndexOf(']', iStartMarkPos);
									if (iStopMarkPos < 0)
									{//kein StopMark => Restlicher String
										iStopMarkPos = sExPart.Length;
									}
									mTextRenderer.Font = aFontArialBoldP12;
									mTextRenderer.DrawText(g, sExPart.Substring(iStartMarkPos, iStopMarkPos - iStartMarkPos), iTextPartWidthX, iY + iCharHeightDiff, aTextColExampleBold);
									iTextPartWidthX += mTextRenderer.Width();
									sExPart = sExPart.Substring(iStopMarkPos + ("]").Length);
								}
							}
						}
					}
				}
				// Draws one vertical separator in the middle of each gap between columns, which is
				// three lines for four columns. Each line spans the usable height.
				if (miCols>1)
				{
					System.Drawing.Pen aLinePen = new System.Drawing.Pen(vColors.Col(UI.cColors.nType.IpaExamplesLine));
					for (int iLineRow = 1; iLineRow<miCols; iLineRow++)
					{ 
						int iLineX = aMarginLeft + (iLineRow)* (iColsWidth + iSpaceBtwCols) - gV.HalfFloor(iSpaceBtwCols);
						g.DrawLine(aLinePen, iLineX, aMarginTop, iLineX, aMarginTop + iHeight - 1);
					}
					aLinePen.Dispose();
				}
			}
			catch
			{ 
			}
			finally
			{ 
				// The empty catch above drops any drawing error, so a failed call can leave a
				// partly drawn surface. The fonts are still released here.
				aFontArialP12.Dispose();
				aFontArialBoldP12.Dispose();
				aFontArialBoldP14.Dispose();
			}
		} //paint
		//---------------------------------------------------------------------------
		public string PhonExOfMousePos(int viX, int viY)
		{
			// Scans row by row and returns the phoneme of the first cell whose stored rectangle
			// holds the point, or "" when none does. Before the first Paint, every rectangle is
			// the single point (0,0).
			for (int iRow = 0;iRow<miRows;iRow++)
			{
				for (int jCol = 0; jCol < miCols;jCol++)
				{
					cIpaPhonExample aCurIpaPhonExample = GetExample(iRow, jCol);
					if ((aCurIpaPhonExample != null) && aCurIpaPhonExample.Contains(viX, viY))
					{
						return aCurIpaPhonExample.Phon;
					}
				}
			}
			return "";
		}
		//---------------------------------------------------------------------------
		private gIpa.nLang meLang;
		/// <summary>
		/// Grid size set by InitRowsAndCols. Paint, GetExample and the hit test all depend on these
		/// values.
		/// </summary>
		private int miRows;
		private int miCols;
		private cIpaPhonExample[] mExample;
		/// <summary>
		/// Fill cursor advanced by Add. It is only meaningful while a SetPrefs method is running.
		/// </summary>
		private int mjInitCol;
		private int mjInitRow;		
	};//cIpaPhonExamples
	//---------------------------------------------------------------------------
	public class cIpaPhonExample
	{
		//---------------------------------------------------------------------------
		public string Phon
		{
			get{return msPhon;}
		}
		//---------------------------------------------------------------------------
		public string Example
		{
			get{return msExample;}
		}
		//---------------------------------------------------------------------------
		public bool Contains(int viX, int viY)
		{
			// Both edges are inclusive. Neighbouring cells still never share a point, because rows
			// and columns are separated by gaps.
			return ((viX >= miXMin) && (viX <= miXMax) && (viY >= miYMin) && (viY <= miYMax));
		}
		//---------------------------------------------------------------------------
		internal cIpaPhonExample(string vsPhon, char vaKey, string vsExample)
		{
			msPhon = vsPhon;
			msExample = vsExample;
		}
		//---------------------------------------------------------------------------
		public void SetPosition(int viXMin, int viXMax, int viYMin, int viYMax)
		{
			// Called by Paint on every paint, so the rectangle always reflects the latest layout.
			miXMin = viXMin; 
			miXMax = viXMax;
			miYMin = viYMin; 
			miYMax = viYMax;
		}

		//---------------------------------------------------------------------------
		//Darstellungsposition...
		//---------------------------------------------------------------------------
		private string msPhon = null;
		private string msExample = null;
		/// <summary>
		/// These default to 0 until the first SetPosition call.
		/// </summary>
		private int miXMin;
		private int miXMax;
		private int miYMin;
		private int miYMax;
	}


	
}
