namespace Vok.Core.Frame {

/// <summary>
/// Implemented by the user interface, this shows or hides and enables the menu entry that belongs
/// to a task.
/// </summary>
public abstract class cTaskMenuItem {
  public abstract void Show(bool vbEnabled, bool vbVisible);
  } // end class

} // end namespace
