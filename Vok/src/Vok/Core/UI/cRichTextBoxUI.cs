/*
 * Abstract contract for a rich text box: clearing, disposal, reading and writing RTF and plain
 * text, saving to a path, and selecting a range to set its RTF, color and font; derived classes
 * implement every member.
 */
using System.Drawing;

namespace Vok.Core.UI
{
  abstract  public class cRichTextBoxUI
  {
    protected internal abstract void Clear();

    protected internal abstract void Dispose();

    protected internal abstract string Rtf { set; get; }

    protected internal abstract void SaveFile(string vsPth);

    protected internal abstract void Select(int viStart, int viLength);

    protected internal abstract string SelectedRtf { set; }

    protected internal abstract Color SelectionColor { set; get; }

    protected internal abstract Font SelectionFont { get; set; }

    protected internal abstract string Text { set; get; }

    protected internal abstract int TextLength { get; }
  }
}
