/*
 * Declares the data of one text style: font name, size, colour, formatting flags, eleven fix-style
 * flags, auto-delete flags, a colour type and a right-to-left flag. It also declares the column
 * names used to store styles in a DataTable. A style's colour is either its own stored colour
 * (colour type Absolute) or a palette entry chosen by colour type. GetColorTypeStringArray builds
 * display labels indexed by that same enum. The constructors either allocate an empty flag set,
 * start from Clear and set font, size and colour, or fill every field through Load from a data
 * reader.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Vok.Core.VEntry.Sty
{
    public partial class cSty
    {
        /// <summary>
        /// Absolute makes TextColor return the stored moColor; every other value makes TextColor
        /// ask cColors.ColSty for the colour of that type. The value is stored as an integer by
        /// Save and in the ColorType column, so reordering members changes the meaning of saved
        /// data. GetColorTypeStringArray also relies on this order for its label indices.
        /// </summary>
        public enum nColorType
        {
            Absolute,
            TextNormal,
            TextBold,
            TextItalic,
            TextUnderline,
            GrammarNormal,
            GrammarBold,
            GrammarUnderline,
            TextRed,
            TextOrange,
            TextYellow,
            TextGreen,
            TextBlue,
            TextDarkRed,
            TextDarkOrange,
            TextDarkYellow,
            TextDarkGreen,
            TextDarkBlue,
            AddWrd,
            AddPhr,
            AddGap,
            AddGiv,
            AddRig,
            AddWro,
            AddInf,
            AddPuz,
            AddSep,
            AddMed,
            AddIpa
        } // nColorType

        /// <summary>
        /// Each value is an index into mbFixStyle and a character position in the string built by
        /// FixStyleToString, e.g. Color is position 2. Reverse must stay last because the array
        /// size and miFIX_STYLE_COUNT are derived from it.
        /// </summary>
        public enum nFixStyleType
        {
            Name,
            Size,
            Color,
            Bold,
            Italic,
            Underline,
            StrikeOut,
            SuperScript,
            SubScript,
            Hidden,
            Reverse
        }

        /// <summary>
        /// Tables whose version is below this get the four auto-delete columns added by
        /// UpdateColumns.
        /// </summary>
        internal const int miREQ_VERSION = 30000;
        internal const string msSHORTCUT_TEXT_NORMAL = "0";
        internal const string msSHORTCUT_TEXT_BOLD = "f";
        internal const string msSHORTCUT_TEXT_ITALIC = "i";
        internal const string msSHORTCUT_TEXT_UNDERLINE = "u";
        internal const string msSHORTCUT_GRAMMAR_NORMAL = "k";
        internal const string msSHORTCUT_GRAMMAR_BOLD = "g";
        internal const string msSHORTCUT_GRAMMAR_UNDERLINE = "v";
        internal const string msSHORTCUT_TEXT_RED = "r";
        internal const string msSHORTCUT_TEXT_BLUE = "b";
        internal const string msSHORTCUT_TEXT_BLUE_BOLD = "c";
        internal const string msSHORTCUT_TEXT_BLUE_UNDERLINE = "d";
        internal const string msSHORTCUT_SPECIAL_TEXT_SUPERSCRIPT = "o";
        /// <summary>
        /// UpgradeToV30017 does not map a style with this shortcut to TextNormal, even when its
        /// colour is black.
        /// </summary>
        internal const string msSHORTCUT_STYADD = "+";
        internal const string msNAME_ADD_GIV = "";

        public string msStyleName;
        public string msShortcut;
        public string msFontName;
        public float mfSize;
        /// <summary>
        /// TextColor returns this only when meColorType is Absolute; it is still saved, copied and
        /// compared in every case.
        /// </summary>
        internal Color moColor;
        public bool mbBold;
        public bool mbItalic;
        public bool mbUnderline;
        public bool mbStrikeOut;
        public bool mbSuperScript;
        public bool mbSubScript;
        public bool mbHidden;
        public bool mbReverse;
        public bool mbAutoRigDel;
        internal bool mbAutoPuzDel;
        public bool mbAutoAudDel;
        internal bool mbAutoPhoDel;
        /// <summary>
        /// Chooses between moColor and a palette colour in TextColor; Clear sets it to Absolute.
        /// </summary>
        public nColorType meColorType;
        /// <summary>
        /// UpgradeToV40011 fills this from mbReverse or the font name when the data predates the
        /// RightToLeft field.
        /// </summary>
        public bool mbRightToLeft;
        /// <summary>
        /// Highest nColorType value (AddIpa, 28), used as the inclusive upper bound of the label
        /// loop, so a loop from 1 covers every value except Absolute.
        /// </summary>
        internal const int miNCOLOR_TYPE = (int)nColorType.AddIpa;

        /// <summary>
        /// One flag per nFixStyleType, 11 in all. A set flag makes SetFixStyleProperties force that
        /// property of this style onto a print style.
        /// </summary>
        bool[] mbFixStyle = new bool[(int)nFixStyleType.Reverse + 1];
        public const int miFIX_STYLE_COUNT = (int)nFixStyleType.Reverse + 1;

        public const int miBOOL_PROPERTY_COUNT = 8;

        /// <summary>
        /// Column names of the table layout built by CreateColumns and read by LoadVT4. Some of the
        /// text differs from the field names (StrikeThrough, Backwards), and changing any text
        /// stops existing tables from being read.
        /// </summary>
        internal const string msCOL_STR_STYLE_NAME = "StyleName";
        internal const string msCOL_STR_SHORTCUT = "Shortcut";
        internal const string msCOL_STR_FONT_NAME = "FontName";
        internal const string msCOL_SNG_SIZE = "Size";
        internal const string msCOL_INT_COLOR = "Color";
        internal const string msCOL_BLN_BOLD = "Bold";
        internal const string msCOL_BLN_ITALIC = "Italic";
        internal const string msCOL_BLN_UNDERLINE = "Underline";
        internal const string msCOL_BLN_STRIKE_OUT = "StrikeThrough";
        internal const string msCOL_BLN_SUPER_SCRIPT = "SuperScript";
        internal const string msCOL_BLN_SUB_SCRIPT = "SubScript";
        internal const string msCOL_BLN_HIDDEN = "Hidden";
        internal const string msCOL_BLN_REVERSE = "Backwards";
        internal const string msCOL_STR_FIX_STYLE = "FixStyle";
        internal const string msCOL_BLN_AUTO_RIG_DEL = "AutoRigDel";
        internal const string msCOL_BLN_AUTO_PUZ_DEL = "AutoPuzDel";
        internal const string msCOL_BLN_AUTO_AUD_DEL = "AutoAudDel";
        internal const string msCOL_BLN_AUTO_PHO_DEL = "AutoPhoDel";
        internal const string msCOL_INT_COLOR_TYPE = "ColorType";
        internal const string msCOL_BLN_RIGHT_TO_LEFT = "RightToLeft";

        /// <summary>
        /// Column names read by LoadVT2(DataRow); they carry the same text as the current set but
        /// are kept as a separate set, so either set can change without touching the other's reads.
        /// </summary>
        internal const string msCOL_STR_STYLE_NAME_VT2 = "StyleName";
        internal const string msCOL_STR_SHORTCUT_VT2 = "Shortcut";
        internal const string msCOL_STR_FONT_NAME_VT2 = "FontName";
        internal const string msCOL_SNG_SIZE_VT2 = "Size";
        internal const string msCOL_INT_COLOR_VT2 = "Color";
        internal const string msCOL_BLN_BOLD_VT2 = "Bold";
        internal const string msCOL_BLN_ITALIC_VT2 = "Italic";
        internal const string msCOL_BLN_UNDERLINE_VT2 = "Underline";
        internal const string msCOL_BLN_STRIKE_OUT_VT2 = "StrikeThrough";
        internal const string msCOL_BLN_SUPER_SCRIPT_VT2 = "SuperScript";
        internal const string msCOL_BLN_SUB_SCRIPT_VT2 = "SubScript";
        internal const string msCOL_BLN_HIDDEN_VT2 = "Hidden";
        internal const string msCOL_BLN_BACKWARDS_VT2 = "Backwards";
        internal const string msCOL_STR_FIX_STYLE_VT2 = "FixStyle";

        internal enum nType
        {
            TextNormal,
            TextBold,
            TextItalic,
            TextUnderline,
            GrammarNormal,
            GrammarBold,
            GrammarUnderline
        }

        /// <summary>
        /// Returns one label per nColorType in enum order, so the array index equals the enum
        /// value; e.g. index 8 is the TextRed label.
        /// </summary>
        public static string[] GetColorTypeStringArray(cUI vUI)
        {
            List<string> oListString = new List<string>();
            // Index 0 stands for Absolute and gets a custom-colour label here rather than through
            // the switch.
            oListString.Add(vUI.Res(6891, "(Eigene Farbe)"));

            // i runs from 1 to 28 inclusive, which with the first entry gives 29 labels.
            for (int i = 1, loopTo = miNCOLOR_TYPE; i <= loopTo; i++)
            {
                string sRes = "";
                switch ((nColorType)i)
                {

                    // Not reached, because the loop starts at 1 and Absolute is covered by the
                    // entry added before the loop.
                    case nColorType.Absolute:
                        {
                            gM.UnexpectedCase("");
                            break;

                        }

                    case nColorType.TextNormal:
                        {
                            sRes = vUI.Res(6892, "Text normal");
                            break;

                        }

                    case nColorType.TextBold:
                        {
                            sRes = vUI.Res(6893, "Text fett");
                            break;
                        }

                    case nColorType.TextItalic:
                        {
                            sRes = vUI.Res(6894, "Text kursiv");
                            break;
                        }

                    case nColorType.TextUnderline:
                        {
                            sRes = vUI.Res(6895, "Text unterstrichen");
                            break;
                        }

                    case nColorType.GrammarNormal:
                        {
                            sRes = vUI.Res(6896, "Grammatik normal");
                            break;
                        }

                    case nColorType.GrammarBold:
                        {
                            sRes = vUI.Res(6897, "Grammatik fett");
                            break;
                        }

                    case nColorType.GrammarUnderline:
                        {
                            sRes = vUI.Res(6898, "Grammatik unterstrichen");
                            break;
                        }

                    case nColorType.TextRed:
                        {
                            sRes = vUI.Res(6899, "Text rot");
                            break;
                        }

                    case nColorType.TextOrange:
                        {
                            sRes = vUI.Res(6900, "Text orange");
                            break;
                        }

                    case nColorType.TextYellow:
                        {
                            sRes = vUI.Res(6901, "Text gelb");
                            break;
                        }

                    case nColorType.TextGreen:
                        {
                            sRes = vUI.Res(6902, "Text grün");
                            break;
                        }

                    case nColorType.TextBlue:
                        {
                            sRes = vUI.Res(6903, "Text blau");
                            break;
                        }

                    case nColorType.TextDarkRed:
                        {
                            sRes = vUI.Res(6904, "Text dunkelrot");
                            break;
                        }

                    case nColorType.TextDarkOrange:
                        {
                            sRes = vUI.Res(6905, "Text dunkelorange");
                            break;
                        }

                    case nColorType.TextDarkYellow:
                        {
                            sRes = vUI.Res(6906, "Text dunkelgelb");
                            break;
                        }

                    case nColorType.TextDarkGreen:
                        {
                            sRes = vUI.Res(6907, "Text dunkelgrün");
                            break;
                        }

                    case nColorType.TextDarkBlue:
                        {
                            sRes = vUI.Res(6908, "Text dunkelblau");
                            break;
                        }

                    case nColorType.AddWrd:
                        {
                            sRes = vUI.Res(6909, "V+n{{keywords}}");
                            break;
                        }

                    case nColorType.AddPhr:
                        {
                            sRes = vUI.Res(6910, "Sätze");
                            break;
                        }

                    case nColorType.AddGap:
                        {
                            sRes = vUI.Res(6911, "Lücken");
                            break;
                        }

                    case nColorType.AddGiv:
                        {
                            sRes = vUI.Res(6912, "Vorgegeben");
                            break;
                        }

                    case nColorType.AddRig:
                        {
                            sRes = vUI.Res(6913, "Richtig");
                            break;
                        }

                    case nColorType.AddWro:
                        {
                            sRes = vUI.Res(6914, "Falsch");
                            break;
                        }

                    case nColorType.AddInf:
                        {
                            sRes = vUI.Res(6915, "Lernhilfe");
                            break;
                        }

                    case nColorType.AddPuz:
                        {
                            sRes = vUI.Res(6916, "Rätsel");
                            break;
                        }

                    case nColorType.AddSep:
                        {
                            sRes = vUI.Res(6917, "Trenntext");
                            break;
                        }

                    case nColorType.AddMed:
                        {
                            sRes = vUI.Res(6918, "Media-Pfad");
                            break;
                        }

                    case nColorType.AddIpa:
                        {
                            sRes = vUI.Res(6919, "Lautschrift");
                            break;
                        }

                    // Any unlisted value leaves sRes empty, and that empty label is still added so
                    // later labels keep their index.
                    default:
                        {
                            gM.UnexpectedCase("");
                            break;
                        }
                }

                oListString.Add(sRes);
            }

            return oListString.ToArray();
        }

        /// <summary>
        /// Leaves all fields at their type defaults: meColorType is Absolute (value 0), and the
        /// strings stay null until set, unlike after Clear.
        /// </summary>
        internal cSty()
        {
            mbFixStyle = new bool[miFIX_STYLE_COUNT];
        }

        /// <summary>
        /// Clear runs first, so every flag is false and meColorType is Absolute, which makes
        /// TextColor return voColor.
        /// </summary>
        internal cSty(string vsName, float vfSize, Color voColor)
        {
            Clear();
            msFontName = vsName;
            mfSize = vfSize;
            moColor = voColor;
        }

        /// <summary>
        /// Reads every field in the order Save writes them; see Load.
        /// </summary>
        internal cSty(cDataReader vDrd)
        {
            Load(vDrd);
        }
    }
}
