/*
 * Implements the platform-neutral cRichTextBoxUI on a private WinForms RichTextBox, forwarding
 * each override straight to it. The box is created with this object and not added to any form
 * here. Its Selection* members act on whatever range the last Select call set.
 */
using Vok.Core.UI;

 
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win
	{
	internal class cRichTextBoxWin : cRichTextBoxUI
		{

		/// <summary>
		/// Owned by this wrapper. Dispose releases it, and no member may be used afterwards.
		/// </summary>
		RichTextBox mrtf = new RichTextBox(); 

		public cRichTextBoxWin()
			{


			}

		protected override void Clear()
			{
			mrtf.Clear();
			}

		protected override void Dispose()
			{
			mrtf.Dispose();
			}

		protected override string Rtf
			{
			get
				{
				return mrtf.Rtf;
				}
			set
				{
				mrtf.Rtf = value;
				}
			}

		/// <summary>
		/// Always writes the RichText stream type, whatever format the content came from.
		/// </summary>
		protected override void SaveFile(string vsPth)
			{
			mrtf.SaveFile(vsPth, RichTextBoxStreamType.RichText);
			}

		protected override void Select(int viStart, int viLength)
			{
			mrtf.Select(viStart, viLength);

			}

		protected override Color SelectionColor
			{

			get
				{
				return mrtf.SelectionColor;
				}
			set
				{
				mrtf.SelectionColor = value;
				}
			}

		protected override Font SelectionFont
			{
			get
				{
				return mrtf.SelectionFont;
				}
			set
				{
				mrtf.SelectionFont = value;
				}
			}

		protected override string SelectedRtf
			{
			set
				{
				mrtf.SelectedRtf = value;
				}
			}

		protected override string Text
			{
			get
				{
				return mrtf.Text;
				}
			set
				{
				mrtf.Text = value;
				}
			}

		protected override int TextLength
			{
			get
				{
				return mrtf.TextLength;
				}
			}

		}
	}
