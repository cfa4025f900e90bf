/*
 * Resolves a dictionary entry's XML tag name into display style flags: font family, bold, italic,
 * underline, size variant and blue colour. It then turns those flags into a style shortcut letter,
 * display text, a GDI+ Font, a foreground colour and a baseline offset. The constructor resolves
 * the style once. Text tags take the style of their parent tag, and inline tags such as sub, sup,
 * emph, i, u and b first copy their parent's style through a recursive call and then add their own
 * flag. The other methods only read the resolved fields.
 */
using System;
using System.Drawing;
namespace Vok.Core.Dictionary {
	internal class cDictEntryXmlStyle {
		internal nFont meFont;
		internal bool mbItalic;
		internal bool mbBold;
		internal bool mbUnderlined;
		/// <summary>
		/// Stays Normal unless a sub, sup, subjarea or homograph-number tag changes it, directly or
		/// through a parent.
		/// </summary>
		internal nSize meSize = nSize.Normal;
		internal bool mbBlue;

		internal enum nFont {
			Helvetica,
			Times,
			Phonetic
		}
		internal enum nSize {
			Normal,
			Subscript,
			Superscript,
			SmallCaps
		}

		internal cDictEntryXmlStyle(cDictEntryXmlTag vXmlTag) {
			Initialize(vXmlTag);
		}
		/// <summary>
		/// Helvetica ignores every other flag and only the translation switch matters, giving "g"
		/// or "f". For Times the italic check comes first, so italic small caps falls into the
		/// italic branch. For example a "usage" tag (italic) gives "k", and "emph" inside "usage"
		/// adds bold and gives "g".
		/// </summary>
		internal string StyleShortcut(bool vbForTranslation) {
			switch (meFont) {
				case nFont.Helvetica:
					if (vbForTranslation) {
						return "g";
					} else {
						return "f";
					}
				case nFont.Phonetic:
					return "0";
				default:
					if (mbItalic) {
						if (mbBold) {
							return "g";
						} else if (mbUnderlined) {
							return "v";
						} else {
							return "k";
						}
					} else {
						// Small caps outranks bold here, so a "subjarea" tag gives "k".
						if (meSize == nSize.SmallCaps) {
							return "k";
						} else if (mbBold) {
							return "f";
						} else if (mbUnderlined) {
							return "u";
						} else {
							return "0";
						}
					}
			}
		}

		/// <summary>
		/// The font starts as Times, so tags that set no font keep Times. Flags are only ever
		/// switched on, except in lem.formnorm.
		/// </summary>
		private void Initialize(cDictEntryXmlTag vXmlTag) {
			meFont = nFont.Times;
			// A text node has no styling name of its own, so the enclosing element decides. Only
			// one level is climbed here.
			if (vXmlTag.IsTextTag && vXmlTag.HasParent()) {
				vXmlTag = vXmlTag.ParentTagDict;
			}
			switch (vXmlTag.msName) {
				case "lemma":
					meFont = nFont.Helvetica;
					mbBold = true;
					mbBlue = true;
					break;
				case "lem.var":
				case "lem.add":
				case "lem.conj":
				case "lem.form":
					meFont = nFont.Helvetica;
					mbBold = true;
					break;
				case "lem.formnorm":
					meFont = nFont.Times;
					mbBlue = false;
					break;
				case "phon":
					meFont = nFont.Phonetic;
					break;
				case "usage":
					meFont = nFont.Times;
					mbItalic = true;
					break;
				case "subjarea":
					meFont = nFont.Times;
					meSize = nSize.SmallCaps;
					break;
				case "normal":
				case "normal.br":
				case "sep":
				case "bracket":
				case "sep.space":
					meFont = nFont.Times;
					break;
				case "italic":
				case "sep.colon":
					meFont = nFont.Times;
					mbItalic = true;
					break;
				case "example":
				case "example.br":
				case "ref":
					meFont = nFont.Helvetica;
					mbBold = true;
					mbItalic = true;
					break;
				case "num.i":
					meFont = nFont.Times;
					mbBold = true;
					break;
				case "num.1":
					meFont = nFont.Helvetica;
					mbBold = true;
					break;
				case "num.a":
				case "num":
					meFont = nFont.Times;
					break;
				case "hom.num":
					meFont = nFont.Helvetica;
					mbBold = true;
					meSize = nSize.Superscript;
					mbBlue = true;
					break;
				case "ref.hom.num":
				case "hom.num.ref":
					meFont = nFont.Helvetica;
					mbBold = true;
					meSize = nSize.Superscript;
					break;
				case "sub":
					// The recursive call runs on this same instance, so the parent's flags are set
					// first and then the size is overridden. For example, sub inside lemma gives
					// Helvetica, bold, blue and Subscript.
					if (vXmlTag.HasParent()) {
						Initialize(vXmlTag.ParentTagDict);
					}
					meSize = nSize.Subscript;
					break;
				case "sup":
					if (vXmlTag.HasParent()) {
						Initialize(vXmlTag.ParentTagDict);
					}
					meSize = nSize.Superscript;
					break;
				case "meta":
					meFont = nFont.Times;
					mbItalic = true;
					break;
				case "emph":
					if (vXmlTag.HasParent()) {
						Initialize(vXmlTag.ParentTagDict);
					}
					// Inside text that is already bold, emphasis shows as underline instead. For
					// example, emph in lemma gives bold plus underline, and emph in usage gives
					// bold italic.
					if (mbBold) {
						mbUnderlined = true;
					} else {
						mbBold = true;
					}
					break;
				case "i":
					if (vXmlTag.HasParent()) {
						Initialize(vXmlTag.ParentTagDict);
					}
					mbItalic = true;
					break;
				case "u":
					if (vXmlTag.HasParent()) {
						Initialize(vXmlTag.ParentTagDict);
					}
					mbUnderlined = true;
					break;
				case "b":
					if (vXmlTag.HasParent()) {
						Initialize(vXmlTag.ParentTagDict);
					}
					mbBold = true;
					break;
				case "entry":
					break;
				// An unknown tag is reported and keeps the Times defaults.
				default:
					gM.UnexpectedCase("");
					break;
			}
		}

		/// <summary>
		/// Small caps is imitated by upper-casing the text, while Font shrinks it to two thirds.
		/// The phonetic check comes first but returns the same unchanged text.
		/// </summary>
		internal string Text(string vsText) {
			if (meFont == nFont.Phonetic) {
				return vsText;
			} else if (meSize == nSize.SmallCaps) {
				return vsText.ToUpper();
			} else {
				return vsText;
			}
		}
		/// <summary>
		/// Sub, superscript and small caps use two thirds of the given size. For example, 12
		/// becomes 8.
		/// </summary>
		internal Font Font(float vfFontSize) {
			string sName = null;
			switch (meFont) {
				case nFont.Times:
					sName = "Times New Roman";
					break;
				case nFont.Helvetica:
					sName = "Helvetica";
					break;
				case nFont.Phonetic:
					sName = "Arial";
					break;
				default:
					gM.UnexpectedCase("");
					sName = "Times New Roman";
					break;
			}
			float fSize = 0;
			switch (meSize) {
				case nSize.Normal:
					fSize = vfFontSize;
					break;
				case nSize.Subscript:
				case nSize.Superscript:
					fSize = vfFontSize * (2f / 3f);
					break;
				case nSize.SmallCaps:
					fSize = vfFontSize * (2f / 3f);
					break;
				default:
					gM.UnexpectedCase("");
					fSize = vfFontSize;
					break;
			}
			return gV.NewSecureFont(sName, fSize, gV.FontStyleOfBln(mbBold, mbItalic, mbUnderlined, false));
		}
		internal Color ForeColor() {
			if (mbBlue) {
				return Color.FromArgb(0, 0, 255);
			} else {
				return Color.Black;
			}
		}
		/// <summary>
		/// The shift is scaled from the font size. For a size of 12, subscript is
		/// Convert.ToInt32(-1.6) = -2 and superscript is Convert.ToInt32(4.0) = 4.
		/// </summary>
		internal int CharOffset(float vfFontSize) {
			switch (meSize) {
				case nSize.Normal:
					return 0;
				case nSize.Subscript:
					return Convert.ToInt32((-8f / 60) * vfFontSize);
				case nSize.Superscript:
					return Convert.ToInt32((20f / 60) * vfFontSize);
				case nSize.SmallCaps:
					return 0;
				default:
					gM.UnexpectedCase("");
					return 0;
			}
		}
	}
}
