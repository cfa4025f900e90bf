/*
 * A modal dialog that asks for a name and a description for saving the current settings. The
 * constructor builds and styles the form. Show fills both boxes from the arguments, shows the form
 * modally through the session and then returns mU.Result. OK checks the name with mU and passes
 * both texts on before hiding. Escape, the Cancel button and the window's close button go through
 * Cancel when the Cancel button is clickable. Key and validation handling for the two boxes is
 * shared with cFileListWin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Settings;
using Vok.GUI.Win;

namespace Vok.GUI.Win.Settings
{


// Einstellungen speichern

internal partial class wSaveSettings : Form
   {
   const cForms.nForm meForm = cForms.nForm.SaveSettings;
   
   cSessionWin mSession;
   cUI mUI;

   uSaveSettings mU;

   bool mbInitializeDone;
   cControlsV7Win mControlsV7;

 internal wSaveSettings(cSessionWin vSession)
      {
      mSession = vSession;
      mUI = mSession.mUI;
      mU = new uSaveSettings(mSession);

      InitializeComponent();
      cMonoProblemWin.InitializeComponent2(this);
      mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

      mControlsV7 = new cControlsV7Win(this, cmdOK, new Button[0]);

      cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(9719, "Einstellungen speichern"));
      mSession.W.ResolveColors(this, meForm);

      mU.New2();
      mbInitializeDone = true;
      }

   internal cSaveSettingsResult Show(uSaveSettings.cShowArgs vArgs)
      {
      
      // PrepareShow runs before the boxes are filled from the same arguments.
      mU.PrepareShow(vArgs);   
      txtFileBase.Text = vArgs.FileBase;
      txtDescription.Text = vArgs.Description;
   
      mSession.W.ShowModalForm(meForm, this);

      return mU.Result;
     }

   /// <summary>
   /// Hides the base Size, so every assignment made through this type first calls
   /// cFormsWin.SetAutoScaleModeOfSize with the current mbInitializeDone. Assignments made through
   /// a Form reference bypass this.
   /// </summary>
   public new Size Size
       {
       get
           {
           return base.Size;
           }
       set
           {
           cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false); // allow one-time init
           base.Size = value;
           }
       }
   public new Size ClientSize
       {
       get
           {
           return base.ClientSize;
           }
       set
           {
           cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false); // allow one-time init
           base.ClientSize = value;
           }
       }
   private void Form_Activated(object sender, EventArgs e)
      {
      cFormsWin.FormActivated(this, meForm);
      }

   private void Form_Shown(object sender, EventArgs e)
      {
      cFormsWin.FormShown(this, meForm);

      gM.OS.CursorSetDefault();
      mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.Unknown);
      }

   private void Form_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
      {
      // Character 27 is Escape. With KeyPreview on, the form sees it before the focused control
      // does. It is consumed only when the Cancel button is clickable.
      if (eventArgs.KeyChar == (char)27)
         {
         if (gF.IsClickable(cmdCancel))
            {
            Cancel();
            eventArgs.Handled = true;
            }
         }
      }

   private void Form_HelpButtonClicked(Object eventSender, CancelEventArgs eventArgs)
      {
      mSession.mHelp.ShowHint(mSession, false);

      // Cancelling the event stops the default WinForms help mode; only the session hint is shown.
      eventArgs.Cancel = true;
      }

   private void Form_FormClosing(Object eventSender, FormClosingEventArgs eventArgs)
      {
      if (gF.UserIsClosing(eventArgs))
         {
         if (gF.IsClickable(cmdCancel))
            {
            Cancel();
            }
         else
            {
            HideForm();
            }
         // A user close is always cancelled and the form is only hidden, so the instance stays
         // alive for a later Show.
         eventArgs.Cancel = true;
         }
      }

   private void cmdCancel_Click(Object eventSender, EventArgs eventArgs)
      {
      Cancel();
      }

   private void Cancel()
      {
      mU.Cancel2();
      HideForm();
      }

   private void cmdOK_Click(Object eventSender, EventArgs eventArgs)
      {
      OK();
      }

   private void HideForm()
      {
      mSession.W.FormHide(this, meForm, false);
      }

   private void txtSettingsFile_Enter(System.Object eventSender, System.EventArgs eventArgs)
      {
      gF.TxtEnter(eventSender, eventArgs);
      }

   private void txtSettingsFile_KeyPress(System.Object eventSender, KeyPressEventArgs eventArgs)
      {
      if (cFileListWin.SharedTxtSettingsFile_KeyPress(mU.Type, eventArgs))
         {
         // Enter in the name box acts like the OK button.
         OK();
         return;
         }
      }

   private void OK()
      {
      string sFile = txtFileBase.Text;
      // An invalid name keeps the dialog open with focus in the name box; in that case mU.OK is
      // not called.
      if (!mU.IsSettingsNameValid(sFile) == true)
         {
         gF.SecureSetFocus(txtFileBase);
         return;
         }
      // Both texts are passed on before hiding, so they are already stored when Show returns
      // mU.Result.
      mU.OK(sFile, txtDescription.Text);
      HideForm();
      }

   private void txtSettingsFile_Validating(System.Object eventSender, CancelEventArgs eventArgs)
      {
      cFileListWin.SharedTxtSettingsFile_Validating(txtFileBase);
      }

   private void txtSettingsDescription_KeyPress(System.Object eventSender, KeyPressEventArgs eventArgs)
      {
      cFileListWin.SharedTxtSettingsDescription_KeyPress(eventSender, eventArgs);
      }
   }
}
