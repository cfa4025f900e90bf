/*
 * Lays out a string for drawing within a maximum width and then draws it. The Text setter splits
 * the string at line separators and wraps each source line at the last space or hyphen that fits,
 * or mid-word when there is none. Each resulting line is stored as a start and length into the
 * stored text, along with the single-line size, the first-line size, the point where following
 * text would continue and the overall extent. The Font, WidthMax and FirstLineOffset setters only
 * mark the layout stale; the query methods without a string re-run it through SetData when marked,
 * while the overloads taking a string always re-run it. DrawText paints the stored lines one
 * FontHeight apart, optionally aligned within WidthMax or reduced to the first line with a
 * trailing "...". cTextRenderer supplies measuring, font height and the actual drawing.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Vok.Core.UI {
    /// <summary>
    /// All layout results live in fields that, after construction, only the Text setter writes, so
    /// every query and DrawText reflects the most recent Text assignment.
    /// </summary>
    internal class cTextRendererMultiLine {
        /// <summary>
        /// Used both when the Text setter measures how much of the first line fits with an ellipsis
        /// and when DrawText draws in first-line-only mode, so the two must use the same string.
        /// </summary>
        private const string msAND_SO_ON = "...";
        private cTextRenderer mTextRenderer; // to access DPI facs
        private List<cLine> mLines = new List<cLine>(); // original text has been splitted 
        private string msText; // parameter Text in Constructor and of Properties Text
        /// <summary>
        /// Measured from the whole first source line before any wrapping, not from the whole text,
        /// so it can be wider than WidthMax.
        /// </summary>
        private Size msizRealSingleLine;
        // the size of the text, if it could be displayed as a single line.
        private Size msizRealFirstLine; // the size of the first line if the text must overflow
        private Point mpntRealNextText; // the x,y after the text output
        // x= startpoint of next text output. y=y of the last line if there is not enough space in the
        // first line.
        private Point mpntRealMaxExtent; // the x,y + the corresponding width,height of the 
        // bounding rectangle
        private int miWidthMax;
        /// <summary>
        /// Indent of the first output line only: it narrows the width available to that line during
        /// layout and shifts its X in DrawText, while later lines start at zero.
        /// </summary>
        private int miFirstLineOffset;
        /// <summary>
        /// Raised by the Font, WidthMax and FirstLineOffset setters even when the value is
        /// unchanged, and cleared at the end of a layout; SetData re-lays out the stored text only
        /// while it is raised.
        /// </summary>
        private bool mbFontOrWidthChanged;
        /// <summary>
        /// Number of characters of the first source line that DrawText shows in first-line-only
        /// mode: the full line length when it fits, otherwise the longest prefix that still fits
        /// with "..." appended, which can be 0.
        /// </summary>
        private int miSingleLineCharMax;
        internal enum nAlignX { Left, Centre, Right }
        
        /// <summary>
        /// miWidthMax starts at int.MaxValue, so with no offset every source line fits on one line
        /// until WidthMax is set.
        /// </summary>
        internal cTextRendererMultiLine(float vfDpiFacX = 1, float vfDpiFacY = 1) { // default = 96dpi
            mTextRenderer = new cTextRenderer( vfDpiFacX, vfDpiFacY);
            this.Text = "";
            msizRealSingleLine = new Size(0, 0);
            msizRealFirstLine = new Size(0, 0);
            mpntRealNextText = new Point(0, 0);
            mpntRealMaxExtent = new Point(0, 0);
            miWidthMax = int.MaxValue;
        }

        /// <summary>
        /// Forwards to the cTextRenderer that the constructor creates, which this instance
        /// therefore owns.
        /// </summary>
        internal void Dispose() {
            mTextRenderer.Dispose();
        }

        internal float DpiFacX_UNUSED { get { return mTextRenderer.DpiFacX; } }
        internal float DpiFacY_UNUSED { get { return mTextRenderer.DpiFacY; } }

        /// <summary>
        /// Setting the font does not re-lay out the text by itself; it only marks the layout stale
        /// for the next SetData, Text assignment or query taking a string.
        /// </summary>
        internal Font Font {
            get {
                return mTextRenderer.Font;
            }
            set {
                mTextRenderer.Font = value;
                mbFontOrWidthChanged = true;
            }
        }
        /// <summary>
        /// A value of 0 or less also turns off Centre and Right alignment in DrawText, which only
        /// aligns while WidthMax is positive.
        /// </summary>
        internal int WidthMax {
            get {
                return miWidthMax;
            }
            set {
                miWidthMax = value;
                mbFontOrWidthChanged = true;
            }
        }
        internal int FirstLineOffset {
            get {
                return miFirstLineOffset;
            }
            set {
                miFirstLineOffset = value;
                mbFontOrWidthChanged = true;
            }
        }

        /// <summary>
        /// Assigning Text runs the whole layout with the current font, WidthMax and
        /// FirstLineOffset, so those must be set before Text for the result to use them.
        /// </summary>
        internal string Text {
            get {
                return msText;
            }
            set {
                // Null and "" both store "", which Split turns into a single empty source line.
                if (string.IsNullOrEmpty(value)) {
                    msText = "";
                }
                else {
                    // The stored form is passed through gV.SReplace with "&" and "&&"; cLine
                    // offsets, measurements and DrawText all index into this stored form, and
                    // SetData passes it back with the pair reversed before re-assigning.
                    msText = gV.SReplace(value, "&", "&&", false);
                }
                mLines.Clear();

                // Local copy of the offset, zeroed as soon as the first output line is placed, so
                // only that line is narrowed and indented.
                int iFirstLineOffset = miFirstLineOffset;
                int iNextLineY = 0;
                // Reset here because the X extent is accumulated with Math.Max over all lines
                // below.
                mpntRealMaxExtent.X = 0;
                // Index in msText where the current source line begins; every cLine start is this
                // plus the position inside the source line.
                int kStartChar = 0; // offset für mLines
                string[] arsLine_Computed = msText.Split(gM.msCR1_ARRAY, StringSplitOptions.None);
                if (arsLine_Computed == null || arsLine_Computed.Length == 0) {
                    mbFontOrWidthChanged = false;
                }
                else {
                    foreach (string sLine_Computed in arsLine_Computed) {
                        int iStart = 0;
                        // Each pass emits one output line starting at iStart and either stops
                        // because the rest fits or moves iStart to the wrap point.
                        while (true) {
                            // The first output line is recognised by mLines still being empty,
                            // which also holds again after the no-fit reset further down.
                            bool bFirstLine = mLines.Count == 0;
                            Size sizeText = mTextRenderer.Size(sLine_Computed.Substring(iStart)); // [Text.Substring( NewestIndex)]
                            if (bFirstLine)
                                msizRealSingleLine = sizeText; // [nur für erste Zeile]
                            // The rest fits, so it becomes the last output line of this source
                            // line; only this branch sets mpntRealNextText, so after the loops
                            // that point is the end of the text's last line.
                            if (sizeText.Width <= miWidthMax - iFirstLineOffset) { // [nur für erste Zeile]
                                if (bFirstLine) {
                                    msizRealFirstLine = msizRealSingleLine; // [nur für erste Zeile]
                                    // Counts the whole source line, so for text with several
                                    // source lines first-line-only drawing shows the first line
                                    // followed by "..."; for "ab", a separator and "cd" the value
                                    // 2 is below the text length.
                                    miSingleLineCharMax = sLine_Computed.Length;
                                }
                                // The length given is that of the rest of the source line from
                                // iStart, so it ends at the line break.
                                mLines.Add(new cLine(kStartChar + iStart, sLine_Computed.Length - iStart)); // [Text.Substring( NewestIndex, Length)] Angefangene Zeile
                                mpntRealNextText.X = iFirstLineOffset + sizeText.Width; // [nur für ResultatZeile]
                                mpntRealNextText.Y = iNextLineY; // [nur für ResultatZeile]
                                mpntRealMaxExtent.X = Math.Max(mpntRealMaxExtent.X, iFirstLineOffset + sizeText.Width);
                                mpntRealMaxExtent.Y = iNextLineY + sizeText.Height;
                                iFirstLineOffset = 0;
                                iNextLineY += sizeText.Height;
                                break;
                            }
                            // Binary search for indexLo, the most characters from iStart whose
                            // width fits: indexLo always fits (0 trivially) and indexHi never
                            // does, since the full rest was just shown not to fit. It relies on
                            // width growing with length. Example with 10 characters of which 6
                            // fit: tests 7 (too wide, hi 7), wait, from 0/10 it tests 5 (fits, lo
                            // 5), then 6 (fits, lo 6), and stops because lo + 1 equals hi.
                            int indexLo = 0;
                            int indexHi = sLine_Computed.Length - iStart;
                            int indexTextLastPos; // index letzte Zeichenpos auf der Zeile; (die Spaces werden weggelassen }
                            int indexNextNewLine; // von wo aus die nächste Zeile gesucht wird 
                                                  // da es kein <cr> im Text geben darf, kann das word nicht weiter als eine Zeile verschoben werden
                            int iLengthNextLine;
                            do
                            {
                                int indexTestMax; // für die jeweils aktualisierten inexHi und indexLo wird index berechnet
                                  // HalfFloor rundet ab
                                indexTestMax = gV.HalfFloor(indexLo + indexHi);
                                int viWidth = mTextRenderer.Width(sLine_Computed.Substring(iStart, indexTestMax));
                                int viWidthRemaining = miWidthMax - iFirstLineOffset;
                                if (viWidthRemaining < viWidth) {
                                    indexHi = indexTestMax;
                                }
                                else if (viWidthRemaining > viWidth) {
                                    indexLo = indexTestMax;
                                }
                                else {
                                    // An exact fit ends the search at once; indexHi is set to
                                    // indexLo + 1 so the loop condition is also false.
                                    indexLo = indexTestMax;
                                    indexHi = indexLo + 1; // Exact score
                                    break; // damit sofort raus
                                }
                            } while ((indexLo + 1) < indexHi);
                            // First output line only: a second search over 0 to indexLo finds how
                            // many characters still fit with "..." appended, for first-line-only
                            // drawing. If no tested prefix fits with the ellipsis, iLo stays 0 and
                            // DrawText then draws the laid-out first line instead.
                            if (bFirstLine) {
                                int iLo = 0;
                                indexHi = indexLo; // Maximale Länge nach letztem Test
                                do {
                                    int indexTestMitten = gV.HalfFloor(iLo + indexHi);
                                    string sTextTest = sLine_Computed.Substring(iStart, indexTestMitten) + msAND_SO_ON; // '...'
                                    int iWidth = mTextRenderer.Width(sTextTest);
                                    int iWidthRemaining = miWidthMax - iFirstLineOffset;
                                    if (iWidthRemaining < iWidth) {
                                        indexHi = indexTestMitten;
                                    }
                                    else if (iWidthRemaining > iWidth) {
                                        iLo = indexTestMitten;
                                    }
                                    else {
                                        iLo = indexTestMitten;
                                        indexHi = iLo + 1;
                                        break;
                                    }
                                } while ((iLo + 1) < indexHi);   // iLo = 0, indexHi = 0 if there is no space for writing the text
                                                                 // iLo Besser, da auf alle Fälle sichergestellt, daß ... schreibbar
                                miSingleLineCharMax = iLo;
                            }
                            // indexTextLastPos is the index of the first character that did not
                            // fit; the backward search for ' ' starts there, so a space exactly at
                            // the cut still counts as a break point.
                            indexTextLastPos = iStart + indexLo;
                            indexNextNewLine = sLine_Computed.LastIndexOf(' ', indexTextLastPos);
                            // Breaks after the space found, or else after the last '-' within the
                            // segment; with neither, the cut stays mid-word after indexLo
                            // characters.
                            if (indexNextNewLine >= iStart) {
                                indexTextLastPos = indexNextNewLine + 1; // next line starts with ' '~~~~~~~~~^^^
                            }
                            else if (indexTextLastPos > 0) {
                                indexNextNewLine = sLine_Computed.LastIndexOf('-', indexTextLastPos - 1);
                                if (indexNextNewLine >= iStart) {
                                    indexTextLastPos = indexNextNewLine + 1; // next line starts after '-'
                                }
                            }
                            // Walks back from just before the break over spaces so the stored line
                            // carries no trailing blanks; it ends on the last non-space character,
                            // or at iStart - 1 when the segment is all spaces. Example: "ab  "
                            // from iStart 0 with the break at 4 ends at 1, giving length 2.
                            iLengthNextLine = indexTextLastPos;
                            do {
                                iLengthNextLine--;
                            } while (iLengthNextLine >= iStart && sLine_Computed[iLengthNextLine] == ' ');
                            mLines.Add(new cLine(kStartChar + iStart, iLengthNextLine + 1 - iStart));

                            Size sizeText2 = default(Size);
                            // An all-space segment is recorded with length 0 and measured as an
                            // empty line one FontHeight tall.
                            if (iStart <= iLengthNextLine) {
                                sizeText2 = mTextRenderer.Size(sLine_Computed.Substring(iStart, iLengthNextLine + 1 - iStart));
                            }
                            else { // wenn zb. Space noch auf Zeile passt
                                sizeText2.Width = 0;
                                sizeText2.Height = mTextRenderer.FontHeight;
                            }
                            mpntRealMaxExtent.X = Math.Max(mpntRealMaxExtent.X, iFirstLineOffset + sizeText2.Width);
                            if (bFirstLine) {
                                msizRealFirstLine = sizeText2;
                            }
                            // Fehler keine Darstellung möglich, weil der erste Buchstabe nicht auf Zeile passt
                            if (iStart >= indexTextLastPos && iFirstLineOffset <= 0) {
                                mLines.Clear();
                                msizRealFirstLine.Width = 0;
                                msizRealFirstLine.Height = 0;
                                mpntRealNextText.X = 0;
                                mpntRealNextText.Y = 0;
                                mpntRealMaxExtent.X = 0;
                                mpntRealMaxExtent.Y = 0;
                                break;
                            }
                            // The next output line starts at the break, which for a space break is
                            // just after the space.
                            iStart = indexTextLastPos;

                            iFirstLineOffset = 0;// erst jetzt möglich, da meine alten variablen offset einschließen
                            iNextLineY += sizeText2.Height;
                        }
                        // Moves the offset past the source line and its separator. This relies on
                        // gM.msCR1_ARRAY splitting at a separator as long as gM.msCR1, or
                        // the offsets drift by one per line.
                        kStartChar += sLine_Computed.Length + gM.msCR1.Length;
                    } // Die foreach(Line) Schleife
                    // The layout is current again, so SetData skips it until a setter marks it
                    // stale.
                    mbFontOrWidthChanged = false;
                } // print realer Text
            }
        } // set Text

        internal int FontHeight { get { return mTextRenderer.FontHeight; } }

        /// <summary>
        /// int.MinValue in either argument keeps the current value; any other value goes through
        /// the setter and so forces a re-layout even when unchanged.
        /// </summary>
        private void SetData(int viWidthMax, int viFirstLineOffset) {
            if (viWidthMax != int.MinValue) {
                WidthMax = viWidthMax;
            }
            if (viFirstLineOffset != int.MinValue) {
                FirstLineOffset = viFirstLineOffset;
            }
            if (mbFontOrWidthChanged) {
                // Passes the stored text back through gV.SReplace with the pair reversed from the
                // Text setter, because assigning Text applies that replacement again.
                Text = gV.SReplace(msText, "&&", "&", false);
            }
        }

        /// <summary>
        /// Width and offset are applied before Text so that the layout, which assigning Text always
        /// runs, already uses them.
        /// </summary>
        private void SetData(string vsText, int viWidthMax, int viFirstLineOffset) {
            if (viWidthMax != int.MinValue) {
                WidthMax = viWidthMax;
            }
            if (viFirstLineOffset != int.MinValue) {
                FirstLineOffset = viFirstLineOffset;
            }
            Text = vsText;
        }

        /// <summary>
        /// Font is set before Text for the same reason as width and offset: the layout runs inside
        /// the Text assignment.
        /// </summary>
        private void SetData_UNUSED(string vsText, Font vfntText, int viWidthMax, int viFirstLineOffset) {
            if (viWidthMax != int.MinValue) {
                WidthMax = viWidthMax;
            }
            if (viFirstLineOffset != int.MinValue) {
                FirstLineOffset = viFirstLineOffset;
            }
            Font = vfntText;
            Text = vsText;
        }

        /// <summary>
        /// Each query applies its optional arguments through SetData or a text overload first and
        /// then returns one field of the resulting layout.
        /// </summary>
        internal int RealLineCount_UNUSED(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return mLines.Count;
        }
        internal int RealLineCount_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return mLines.Count;
        }
        internal int RealLineCount_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return mLines.Count;
        }

        internal Size RealSizeSingleLine_UNUSED(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return msizRealSingleLine;
        }
        internal Size RealSizeSingleLine_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return msizRealSingleLine;
        }
        internal Size RealSizeSingleLine_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return msizRealSingleLine;
        }

        /// <summary>
        /// Returns the width of the whole first source line as measured before wrapping, which can
        /// exceed WidthMax.
        /// </summary>
        internal int RealWidthSingleLine(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return msizRealSingleLine.Width;
        }
        internal int RealWidthSingleLine(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return msizRealSingleLine.Width;
        }
        internal int RealWidthSingleLine_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return msizRealSingleLine.Width;
        }

        internal int RealHeightSingleLine_UNUSED(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return msizRealSingleLine.Height;
        }
        internal int RealHeightSingleLine_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return msizRealSingleLine.Height;
        }
        internal int RealHeightSingleLine_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return msizRealSingleLine.Height;
        }

        /// <summary>
        /// When the first source line fits, this is its full size; when it wraps, the size of the
        /// first output line after trailing spaces are trimmed; after a no-fit reset it is zero.
        /// </summary>
        internal Size RealSizeFirstLine_UNUSED(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return msizRealFirstLine;
        }
        internal Size RealSizeFirstLine_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return msizRealFirstLine;
        }
        internal Size RealSizeFirstLine_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return msizRealFirstLine;
        }

        internal int RealWidthFirstLine_UNUSED(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return msizRealFirstLine.Width;
        }
        internal int RealWidthFirstLine_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return msizRealFirstLine.Width;
        }
        internal int RealWidthFirstLine_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return msizRealFirstLine.Width;
        }

        internal int RealHeightFirstLine_UNUSED(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return msizRealFirstLine.Height;
        }
        internal int RealHeightFirstLine_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return msizRealFirstLine.Height;
        }
        internal int RealHeightFirstLine_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return msizRealFirstLine.Height;
        }

        internal Point RealPointNextText_UNUSED(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return mpntRealNextText;
        }
        internal Point RealPointNextText_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return mpntRealNextText;
        }
        internal Point RealPointNextText_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return mpntRealNextText;
        }

        internal int RealXNextText(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return mpntRealNextText.X;
        }
        internal int RealXNextText_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return mpntRealNextText.X;
        }
        internal int RealXNextText_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return mpntRealNextText.X;
        }

        internal int RealYNextText_UNUSED(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return mpntRealNextText.Y;
        }
        internal int RealYNextText_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return mpntRealNextText.Y;
        }
        internal int RealYNextText_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return mpntRealNextText.Y;
        }

        internal Point RealPointMaxExtent_UNUSED(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return mpntRealMaxExtent;
        }
        internal Point RealPointMaxExtent_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return mpntRealMaxExtent;
        }
        internal Point RealPointMaxExtent_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return mpntRealMaxExtent;
        }

        /// <summary>
        /// Widest line, with the first-line offset added to the first line only; 0 after a no-fit
        /// reset.
        /// </summary>
        internal int RealXMaxExtent(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return mpntRealMaxExtent.X;
        }
        internal int RealXMaxExtent_UNUSED(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return mpntRealMaxExtent.X;
        }
        internal int RealXMaxExtent_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return mpntRealMaxExtent.X;
        }

        /// <summary>
        /// Bottom of the last laid-out line, summed from measured line heights, whereas DrawText
        /// steps by FontHeight.
        /// </summary>
        internal int RealYMaxExtent(int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(viWidthMax, viFirstLineOffset);
            return mpntRealMaxExtent.Y;
        }
        internal int RealYMaxExtent(string vsText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData(vsText, viWidthMax, viFirstLineOffset);
            return mpntRealMaxExtent.Y;
        }
        internal int RealYMaxExtent_UNUSED(string vsText, Font vfntText, int viWidthMax = int.MinValue, int viFirstLineOffset = int.MinValue) {
            SetData_UNUSED(vsText, vfntText, viWidthMax, viFirstLineOffset);
            return mpntRealMaxExtent.Y;
        }

        /// <summary>
        /// Draws the lines of the most recent layout without calling SetData, so after changing
        /// Font, WidthMax or FirstLineOffset the text must be laid out again by assigning Text or
        /// by a query before drawing reflects it. With no stored lines nothing is drawn, even in
        /// first-line-only mode.
        /// </summary>
        internal void DrawText(Graphics g, int viX, int viY, Color voText, nAlignX veAlignX = nAlignX.Left, bool vbFirstLineOnly = false) {
            int iY = viY;
            int iFirstLineOffset = miFirstLineOffset;
            foreach (cLine line in mLines) {
                string sLine;
                // First-line-only mode uses miSingleLineCharMax: the whole text when it covers all
                // of it, a prefix plus "..." when positive, otherwise the laid-out first line.
                if (vbFirstLineOnly && miSingleLineCharMax >= msText.Length) {
                    sLine = msText;
                }
                else if (vbFirstLineOnly && miSingleLineCharMax > 0) {
                    sLine = msText.Substring(0, miSingleLineCharMax) + msAND_SO_ON;
                }
                else {
                    sLine = line.GetSubstring(msText);
                }
                // The offset indents only the first drawn line; Centre and Right alignment below
                // replace this X and ignore the offset.
                int iX = viX + iFirstLineOffset;
                iFirstLineOffset = 0;
                if (miWidthMax > 0) {
                    switch (veAlignX) {
                        case nAlignX.Centre:
                            iX = viX + gV.HalfFloor(miWidthMax - mTextRenderer.Width(sLine));
                            break;
                        case nAlignX.Right:
                            iX = viX + miWidthMax - mTextRenderer.Width(sLine);
                            break;
                    }
                }
                mTextRenderer.DrawText(g, sLine, iX, iY, voText);
                if (vbFirstLineOnly) {
                    return;
                }
                // Lines are stepped by FontHeight, not by the measured heights used for
                // RealYMaxExtent.
                iY += FontHeight;
            }
        }

        /// <summary>
        /// Assigns Text first, so the layout is rebuilt with the current font, width and offset
        /// before drawing.
        /// </summary>
        internal void DrawText(Graphics g, string vsText, int viX, int viY, Color voText, nAlignX veAlignX = nAlignX.Left, bool vbFirstLineOnly = false) {
            Text = vsText;
            DrawText(g, viX, viY, voText, veAlignX, vbFirstLineOnly);
        }

        internal void DrawText_UNUSED(Graphics g, string vsText, Font vfntText, int viX, int viY, Color voText, nAlignX veAlignX = nAlignX.Left, bool vbFirstLineOnly = false) {
            Font = vfntText;
            Text = vsText;
            DrawText(g, viX, viY, voText, veAlignX, vbFirstLineOnly);
        }

        /// <summary>
        /// A line is kept as a start index and length into msText rather than as a string, so it
        /// only matches the msText it was computed from.
        /// </summary>
        private class cLine {
            private int mkStart;
            private int miLength;

            internal cLine(int vkStart, int viLength) {
                mkStart = vkStart;
                miLength = viLength;
            }

            /// <summary>
            /// A zero length gives "" without calling Substring, and a length reaching the end of
            /// the text is clamped to the rest of it.
            /// </summary>
            internal string GetSubstring(string vsText) {
                if (miLength <= 0) {
                    return "";
                }
                else if (mkStart + miLength >= vsText.Length) {
                    return vsText.Substring(mkStart); // miLength = vsText.Length - mkStart
                }
                else {
                    return vsText.Substring(mkStart, miLength);
                }
            }
        }
    }
}
