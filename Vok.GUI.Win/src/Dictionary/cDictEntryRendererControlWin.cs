/*
 * Appends formatted text to a destination RichTextBox by building each piece in a static scratch
 * RichTextBox and pasting that box's RTF at the destination's end. Each AppendText overload resets
 * and fills the scratch box, then calls AppendRtfTempToRtfDest, which places the destination's
 * selection and replaces it with the scratch RTF. The scratch box and its wrapper are static and
 * shared by all instances, so appends must not interleave.
 */
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Dictionary;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.UI;
using Vok.GUI.Win.VEntry;

namespace Vok.GUI.Win.Dictionary
{
	class cDictEntryRendererControlWin : cDictEntryRenderer.cControl
	{

		/// <summary>
		/// Dispose only drops this reference to the destination box.
		/// </summary>
		internal cDictEntryRendererControlWin(RichTextBox vrtf)
		{
			mrtfDest = vrtf;
		}

		internal void Dispose()
		{
			mrtfDest = null;
		}

		/// <summary>
		/// The static constructor wraps this scratch box once, so cRtfUI content can be rendered
		/// into it.
		/// </summary>
		private static RichTextBox mrtfTemp = new RichTextBox();
		private static Core.VEntry.cRtfControl mRtfControlTemp;

		static cDictEntryRendererControlWin()
		{

			mRtfControlTemp = new cRtfControlWin(mrtfTemp);

		}

		private RichTextBox mrtfDest;

		protected override void ClearText()
		{
			cMonoProblemWin.RTF_Rtf_set(mrtfDest, "");
		}

		protected override int CurTextLength(bool vbIgnoreFinalCR = false)
		{
			if (vbIgnoreFinalCR)
			{
				// With vbIgnoreFinalCR set, "ab\r\n" counts as 2 instead of 4.
				return mrtfDest.Text.Length - (gV.StrEndsWithB(mrtfDest.Text, "\r\n") ? 2 : 0);
			}

			return mrtfDest.Text.Length;
		}

		protected override void SelectTextStart()
		{
			mrtfDest.SelectionStart = 0;
			mrtfDest.SelectionLength = 0;
		}

		protected override void AppendText(string vsText, Font vfntFont)
		{
			cMonoProblemWin.RTF_Rtf_set(mrtfTemp, ""); //Vergeß nicht, daß .SelectedRtf davor einen kompletten RtfString gebracht haben könnte!
			mrtfTemp.Font = vfntFont;
			mrtfTemp.Text = vsText;

			AppendRtfTempToRtfDest();
		}

		protected override void AppendText(string vsText, Font vfntFont, Color voColor, int viCharOffset)
		{
			mrtfTemp.Clear(); //Vergeß nicht, daß .SelectedRtf davor einen kompletten RtfString gebracht haben könnte!
			mrtfTemp.Text = vsText;
			mrtfTemp.SelectAll(); //Damit die aktuellen Einstellungen für alle angehängten Texte gelten.

			mrtfTemp.SelectionFont = vfntFont;
			cMonoProblemWin.RTF_SelectionColor_set(mrtfTemp, voColor);
			// A zero offset leaves the character offset unchanged.
			if (viCharOffset != 0)
			{
				cMonoProblemWin.RTF_SelectionCharOffset_set(mrtfTemp, viCharOffset);
			}

			AppendRtfTempToRtfDest();
		}

		protected override void AppendText(cRtfUI vRtf, cStys vStys, int viScaleAdd, short vhMainCS, cColors vColors)
		{
			// Renders into the scratch box through its wrapper, then pastes it the same way the
			// plain overloads do.
			vRtf.ToControl(mRtfControlTemp, 0, viScaleAdd, "", vStys, vhMainCS, vColors, false);

			AppendRtfTempToRtfDest();
		}

		private void AppendRtfTempToRtfDest()
		{
			// If the destination's RTF names one of the listed charsets, positions are doubled
			// before being set; otherwise plain character counts are used.
			if (RtfUsesCJK(mrtfDest.Rtf))
			{
				if (gV.StrEndsWithB(mrtfDest.Text, "\r\n"))
				{
					mrtfDest.SelectionStart = 2 * mrtfDest.Text.Length;
					mrtfDest.SelectionStart = System.Math.Max(mrtfDest.SelectionStart - 2, 0);
					mrtfDest.SelectionLength = System.Math.Max("\r\n".Length, 0);
				}
				else
				{
					mrtfDest.SelectionStart = 2 * mrtfDest.Text.Length;
				}
			}
			else
			{
				if (gV.StrEndsWithB(mrtfDest.Text, "\r\n"))
				{
					// A trailing "\r\n" is selected so the pasted RTF replaces it; for "ab\r\n"
					// this gives start 2, length 2.
					mrtfDest.SelectionStart = System.Math.Max(mrtfDest.Text.Length - "\r\n".Length, 0);
					mrtfDest.SelectionLength = System.Math.Max("\r\n".Length, 0);
				}
				else
				{
					mrtfDest.SelectionStart = mrtfDest.Text.Length;
				}
			}

			// The scratch selection spans all of its text, doubled under the same charset test, so
			// SelectedRtf carries everything.
			mrtfTemp.SelectionStart = 0;

			if (RtfUsesCJK(mrtfTemp.Rtf))
			{
				mrtfTemp.SelectionLength = 2 * mrtfTemp.Text.Length;
			}
			else
			{
				mrtfTemp.SelectionLength = mrtfTemp.Text.Length;
			}

			// Either the whole scratch document or only its selection replaces the destination's
			// selection.
			if (gV.Confirm(false))
			{
				cMonoProblemWin.RTF_SelectedRtf_set(mrtfDest, mrtfTemp.Rtf);
			}
			else
			{
				cMonoProblemWin.RTF_SelectedRtf_set(mrtfDest, mrtfTemp.SelectedRtf);
			}
		}

		private bool RtfUsesCJK(string vsRtf)
		{
			//If the font character set is any of these, we need the bridging.

			return vsRtf.Contains("fcharset128") || vsRtf.Contains("fcharset129") || vsRtf.Contains("fcharset134") || vsRtf.Contains("fcharset136");

		}

	}

}
