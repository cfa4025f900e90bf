/*
 * Declares colour-based clearing, rectangle, image and text drawing that core code calls on a
 * surface without a concrete graphics object; every operation is abstract, so subclasses supply
 * all drawing.
 */
using System.Drawing;

namespace Vok.Core.UI
{
  /// <summary>
  /// Drawing surface abstraction; pens and brushes may be cached until DisposePensAndBrushes is
  /// called.
  /// </summary>
  public abstract class cGraphicsUI
  {
    protected internal abstract void Clear(Color voColor);

    protected internal abstract void DrawRectangle(Color voColor, float vfX, float vfY, float vfWidth, float vfHeight, bool vbDisposePenImmediately = false);

    protected internal abstract void FillRectangle(Color voColor, float vfX, float vfY, float vfWidth, float vfHeight, bool vbDisposeBrushImmediately = false);

    protected internal abstract void DrawImage(Image vimg, float vfX, float vfY, float vfWidth, float vfHeight);

    protected internal abstract void DrawText(cTextRenderer vTextRenderer, int viX, int viY, Color voText);

    /// <summary>
    /// Takes the text as an argument, whereas the overload above passes only the renderer.
    /// </summary>
    protected internal abstract void DrawText(cTextRenderer vTextRenderer, string vsText, int viX, int viY, Color voText);

    protected internal abstract void DisposePensAndBrushes();
  }
}
