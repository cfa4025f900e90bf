/*
 * Keeps an ordered list of image buttons with a parallel list of gap-after flags, and lets callers
 * show or hide buttons by their type. Subclasses add buttons through Add and lay them out in
 * Refresh. Visibility requested through SetVisible is also gated by the session's show settings,
 * and a layout refresh runs only when the visible state actually changes and the caller asks for
 * it.
 */
namespace Vok.Core.Frame {
using System.Collections.Generic;
using Vok.Core.UI;
using Vok.Core.Access;

public abstract class cFrameSymbols {
  protected cSession mSession;
  public abstract void Refresh(int viContainerWidth = 0, int viContainerHeight = 0);
  protected List<cImageButtonUI> mSymbols = new List<cImageButtonUI>();
  /// <summary>
  /// Same length and order as mSymbols; entry i marks a gap after button i, and Add keeps both
  /// lists in step.
  /// </summary>
  protected List<bool> mGapAfterSymbols = new List<bool>();

  protected internal cFrameSymbols(cSession vSession) {
    mSession = vSession;
    }
  
  /// <summary>
  /// Linear search that returns the first button of the given type, or null if no such button was
  /// added.
  /// </summary>
  public cImageButtonUI Symbol(cImageButtonUI.nType veType) {
    foreach (cImageButtonUI Symbol in mSymbols) {
      if (Symbol.Type == veType) return Symbol;
      }
    return null;
    } // Symbol function

  internal bool SymbolVisible_UNUSED(cImageButtonUI.nType veType) {
    cImageButtonUI Button = Symbol(veType);
    return ((Button != null) && Button.Visible);
    }
  
  public void AddGap() {
    if (mSymbols.Count == 0) { gM.UnexpectedCase(); return; }
    // Marks a gap after the most recently added button; calling this before any Add is reported as
    // an unexpected case and changes nothing.
    mGapAfterSymbols[mSymbols.Count - 1] = true;
    }
    
  protected internal void Add(cImageButtonUI vSymbol) {
    mSymbols.Add(vSymbol);
    mGapAfterSymbols.Add(false);
    }
  
  internal void HideAll() {
    foreach (cImageButtonUI Symbol in mSymbols)
      Symbol.Visible = false;
    } // HideAll
  
  public void Show(cImageButtonUI.nType veType, bool vbRefresh = false) {
    SetVisible(veType, true, vbRefresh);
    } // Show
    
  public void Hide(cImageButtonUI.nType veType, bool vbRefresh = false) {
    SetVisible(veType, false, vbRefresh);
    } // Hide

  public void SetVisible(cImageButtonUI.nType veType, bool vbVisible, bool vbRefresh = false) {
    cImageButtonUI Button = Symbol(veType);
    if (Button == null) { gM.UnexpectedCase(); return; }
    vbVisible = vbVisible && mSession.mShow.Symbol(veType);
    // Runs whenever the result is visible, even if the button was already visible.
    if (vbVisible) Button.CallRefreshOnShow();
    if (vbVisible != Button.Visible) {
      Button.Visible = vbVisible;
      if (vbRefresh) Refresh();
      } // if (vbVisible != Button.Visible)
    } // SetVisible
  
  internal void SetMouseOutAll_UNUSED() {
    foreach (cImageButtonUI Symbol in mSymbols)
      Symbol.SetMouseOut();
    } // SetMouseOutAll

  } // end class
  
} // end namespace
