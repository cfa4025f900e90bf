/*
 * Holds one form entry: its identity, type, parent, context and hourglass flag are fixed at
 * construction, and the live control is attached later through Init. Layer and the UI and color
 * resolved flags are mutable state; Init and Close clear the flags so a new control gets resolved
 * again, and Close drops the control.
 */
namespace Vok.GUI.Win {
  using System;
  using System.Windows.Forms;

  using Vok.Core;
  using Vok.Core.UI;

  internal class cForm {
    private cForms.nForm meForm;
    private cFormsWin.nFormType meType;
    private cFormsWin.nParentForm meParentForm;
    private cFormsWin.nContext meContext;
    private bool mbShowHourglassOnFormShow;
    private ContainerControl mctrForm;
    private int miLayer;
    private bool mbUIResolved;
    private bool mbColorsResolved;

    internal cForm(cForms.nForm veForm, cFormsWin.nFormType veFormType, bool vbShowHourglassOnFormShow, cFormsWin.nParentForm veParentForm, cFormsWin.nContext veContext) {
      meForm = veForm;
      meType = veFormType;
      meParentForm = veParentForm;
      meContext = veContext;
      mbShowHourglassOnFormShow = vbShowHourglassOnFormShow;

      miLayer = 0;

      mbUIResolved = false;
      mbColorsResolved = false;
    }

    /// <summary>
    /// Can be called again with a new control; the cleared flags make it be resolved afresh.
    /// </summary>
    internal void Init(ContainerControl vctrForm) {
      mctrForm = vctrForm;

      mbUIResolved = false;
      mbColorsResolved = false;
    }

    internal cFormsWin.nFormType Type { get { return meType; } }
    internal cFormsWin.nParentForm ParentForm { get { return meParentForm; } }
    internal cFormsWin.nContext Context { get { return meContext; } }
    internal bool HourglassVisibleOnFormShow { get { return mbShowHourglassOnFormShow; } }

    internal bool ControlIsNull { get { return (mctrForm == null); } }
    internal ContainerControl Control {
      get {
        return mctrForm;
      }
    }

    internal int Layer { get { return miLayer; } set { miLayer = value; } }

    internal bool ColorsResolved { get { return mbColorsResolved; } set { mbColorsResolved = value; } }
    internal bool UIResolved { get { return mbUIResolved; } set { mbUIResolved = value; } }

    internal void Hide() {
      // The layer is reset even when no control is attached.
      miLayer = 0;
      if(mctrForm == null) {
        return;
      }

      mctrForm.Hide();
    } // Hide

    internal void Close() {
      mbUIResolved = false;
      mbColorsResolved = false;
      if(mctrForm == null) {
        return;
      }

      try {
        // User controls are disposed and forms closed; an exception is caught and passed to
        // gM.ErrorMsgDev, and the reference is still cleared afterwards.
        if(meType == cFormsWin.nFormType.UserControl) {
          ((UserControl)mctrForm).Dispose();
        } else {
          ((Form)mctrForm).Close();
        }

      } catch(System.Exception ex) {
        gM.ErrorMsgDev(ex, "", "");
      }

      mctrForm = null;
    } // Close

    internal void BringToFront() {
      // Visible is false for a null control, so mctrForm is not dereferenced when null; user
      // controls are never brought to front.
      if(Visible && meType != cFormsWin.nFormType.UserControl) {
        mctrForm.BringToFront();
      }
    } // BringToFront

    internal bool Visible { get { return (mctrForm == null ? false : mctrForm.Visible); } }
    internal cForms.nForm Form { get { return meForm; } }

  } // cForm (class)

} // Vok.GUI.Win
