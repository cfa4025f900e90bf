/*
 * Walks a form's control tree once on construction and wraps each qualifying Button in a
 * cButtonV7Win: the designated button gets the Full style, the others Half. The wrappers are kept
 * so that SetFullButton can move the Full style later and the key handlers can set their Alt flag.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Vok.Core;
using Vok.GUI.Win.UI;



namespace Vok.GUI.Win
{

  internal class cControlsV7Win
  {
    
    //=======
    List<cButtonV7Win> mButtons = new List<cButtonV7Win>();


    //=============
    // CONSTRUCTOR
    //=============

    internal cControlsV7Win(ContainerControl vForm, Button vcmdFull = null, params Button[] vcmdIgnore)
    {
      // When the skin's V4To6 flag is set, nothing is wrapped, so the list stays empty and
      // SetFullButton has no effect.
      if (gM.Skin.V4To6) return;
      Treat(vForm, vcmdFull, vcmdIgnore);
    }


    //========
    // EVENTS
    //========

    private void Form_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Alt)
        foreach (cButtonV7Win oButton in mButtons) oButton.AltKeyDown = true;
    }


    private void Form_KeyUp(object sender, KeyEventArgs e)
    {
      if (!e.Alt)
        foreach (cButtonV7Win oButton in mButtons) oButton.AltKeyDown = false;
    }



    //===========
    // PRIVATE
    //===========

    private void Treat(Control vControl, Button vcmdFull = null, params Button[] vcmdIgnore)
    {
      // Recurses into children first, so buttons inside panels and group boxes are wrapped too.
      foreach (Control oChild in vControl.Controls) Treat(oChild, vcmdFull, vcmdIgnore);

      if (vControl is Button)
      {
        Button cmd = (Button)vControl;
        if (vcmdIgnore != null)
          foreach (Button cmdIgnore in vcmdIgnore) if (cmd == cmdIgnore) return;
        // Flat-style buttons and ignored buttons are left as they are.
        if (cmd.FlatStyle == System.Windows.Forms.FlatStyle.Flat) return;
        mButtons.Add(new cButtonV7Win(cmd, (cmd == vcmdFull) ? cButtonV7Win.nStyle.Full : cButtonV7Win.nStyle.Half));
      }
    }


    internal void SetFullButton(Button vcmdFull)
    {
      // Only the button matching vcmdFull becomes Full; passing null makes all of them Half.
      foreach (cButtonV7Win oButton in mButtons) oButton.IsFull = oButton.Matches(vcmdFull);
    }

  }
}
