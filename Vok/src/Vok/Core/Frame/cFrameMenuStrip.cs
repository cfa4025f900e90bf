/*
 * Abstract base for a menu strip whose only required member sets the program title.
 */
namespace Vok.Core.Frame {
using Vok.Core.UI;

public abstract class cFrameMenuStrip {
  protected internal abstract string ProgramTitle { set; }
  }
  
} // end namespace
