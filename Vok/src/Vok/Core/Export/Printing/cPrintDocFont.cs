/*
 * Pairs a font with a numeric style index and keeps a localized caption for that index, which
 * ToString returns so the object can be shown by caption. The caption is computed once in the
 * constructor from the index. Description builds a separate localized text from the font's name,
 * size and style flags, and ToPrintDocStyle hands the same font to a new print style.
 */
using System.Text;
using System.Drawing;

namespace Vok.Core.Export.Printing {
    public class cPrintDocFont {

        public enum nType : int {
            Title = 1,
            HeaderAndFooter = 2,

            TableLevel1 = 3,
            TableLevel2 = 4,
            TableLevel3OrHigher = 5,
            TableEntry = 6,
        }

        /// <summary>
        /// Highest valid nType value; CalcCaption treats indices outside 1 to miN_TYPE as having no
        /// caption.
        /// </summary>
        public const int miN_TYPE = 6;
        public const int miM_TYPE = 64;

        public Font mfntFont;

        public int StyleIndex { get; private set; }

        private string msCaption;

        public cPrintDocFont(Font vfntFont, int viStyleIndex, cUI vUI) {
            this.mfntFont = vfntFont;
            this.StyleIndex = viStyleIndex;
            // StyleIndex has a private setter, so the caption fixed here keeps matching it.
            this.msCaption = CalcCaption(viStyleIndex, vUI);
        }

        private static string CalcCaption(int viType, cUI vUI) {
            // Out-of-range indices such as 0 or 7 return an empty caption before the switch.
            if (viType < 1 || viType > miN_TYPE)
                return "";
            switch (viType) {
                case (int)nType.Title:
                    return vUI.Res(9222, "Überschrift");
                case (int)nType.HeaderAndFooter:
                    return vUI.Res(9223, "Fußzeile");

                case (int)nType.TableLevel1:
                    return vUI.Res(9224, "Tabelle, Ebene 1");
                case (int)nType.TableLevel2:
                    return vUI.Res(9225, "Tabelle, Ebene 2");
                case (int)nType.TableLevel3OrHigher:
                    return vUI.Res(9226, "Tabelle, Ebene 3 oder höher");
                case (int)nType.TableEntry:
                    return vUI.Res(9227, "Tabelle, V+eintrag");

                default:
                    gM.UnexpectedCase(""); return "";
            }
        }

        public override string ToString() {
            return msCaption;
        }

        public string Description(cUI vUI) {
            // With no font the description is empty.
            if (this.mfntFont == null)
                return "";
            StringBuilder sb = new StringBuilder();
            // The template's ~1 receives the font name and ~2 the size.
            sb.Append(gV.Tx(vUI.Res(9228,"~1 ~2 Punkt"),
                this.mfntFont.Name,
                gV.CultStr(this.mfntFont.Size,0,true,false)));
            // Style words follow in a fixed order (bold, italic, underline, strikeout), each
            // preceded by a space.
            if (this.mfntFont.Bold)
                sb.Append(" " + vUI.Res(9229,"fett"));
            if (this.mfntFont.Italic)
                sb.Append(" " + vUI.Res(9230,"kursiv"));
            if (this.mfntFont.Underline)
                sb.Append(" " + vUI.Res(9231,"unterstrichen"));
            if (this.mfntFont.Strikeout)
                sb.Append(" " + vUI.Res(9232,"durchgestrichen"));
            return sb.ToString();
        }

        public cPrintDocStyle ToPrintDocStyle() {
            return new cPrintDocStyle(this.mfntFont);
        }

    } // cPrintDocFont

} // Vok.Core.Export.Printing
