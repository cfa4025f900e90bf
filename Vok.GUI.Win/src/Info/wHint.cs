/*
 * Shows a top-most tool window with a title and read-only hint text for the session's current help
 * topic, using a uHint object that supplies the texts and the help-button caption. Show has uHint
 * prepare the topic, loads the two checkboxes from the session's hint window options and then
 * displays the form. HideForm writes the checkboxes back to those options before hiding. OK,
 * Escape and a user close all end in HideForm, and a user close is cancelled so the same instance
 * can be shown again.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.User;
using Vok.GUI.Win.UI;
using nForm = Vok.Core.cForms.nForm;
using nResolveMode = Vok.Core.cUI.nResolveMode;
namespace Vok.GUI.Win.Info
{
  internal partial class wHint
  {
    private const nForm meForm = nForm.Hint;
    cUI mUI;
    uHint mU;
    private bool InstanceFieldsInitialized;

    internal wHint (cSessionWin vSession)
    {
      mSession = vSession;
      mUI = mSession.mUI;
      if (!InstanceFieldsInitialized)
      {
        mU = new uHint (mSession);
        InstanceFieldsInitialized = true;
      }
      InitializeComponent();
      cMonoProblemWin.InitializeComponent2 (this);

      cMonoProblemWin.FRM_SizableToolWindowInit (this);

      // Until this becomes true at the end of the constructor, the Size and ClientSize setters
      // tell the scaling helper that initialisation is still running. The ClientSize assignment
      // inside InitializeComponent already passes through the setter below while the flag is still
      // false.
      mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
      mControlsV7 = new cControlsV7Win (this, cmdOK, new Button[0]);

      UIChanged (nResolveMode.FirstTimeStoreIDs);
      if (Vok.Core.gM.Skin.V7)
      {
        this.BackColor = cSkinWin.moCONTENT_BACK;
        this.ForeColor = cSkinWin.moBLACK_TEXT;

        txtHint.BackColor = cSkinWin.moCONTENT_BACK;
        txtHint.ForeColor = cSkinWin.moBLACK_TEXT;
      }
      ColorsChanged (Vok.Core.UI.cColors.nResolveMode.FirstTimeStoreColors);

      // hier bin ich aber sicher, dass die Dienste in bund initialisiert sind.
      mU.New2();

      mbInitializeDone = true;
    }

    internal void TopicChanged ()
    {
      mU.RefreshTitleAndHint();
      lblTitle.Text = mU.Title;
      txtHint.Text = mU.Hint;
      cmdShowHelp.Text = mU.CmdShowHelpCaption;
    }

    internal void Show (uHint.cShowArgs vArgs)
    {
      mU.PrepareShow (vArgs);
      FromWinOpt (mSession.mWinOpt.mHint, mSession.mHelp.CurTopicInt);
      mSession.W.ShowIndependentForm (meForm, this);
    }

    private new System.Drawing.Size Size
    {
      get { return base.Size; }
      set
      {
        cFormsWin.SetAutoScaleModeOfSize (this, value, mbInitializeDone, meForm, false);
        base.Size = value;
      }
    }
    new public System.Drawing.Size ClientSize
    {
      get { return base.ClientSize; }
      set
      {
        cFormsWin.SetAutoScaleModeOfClientSize (this, value, mbInitializeDone, meForm, false);
        base.ClientSize = value;
      }
    }

    internal void UIChanged (nResolveMode veMode)
    {
      mUI = mSession.mUI;
      mU.UIChanged2();
      cUIWin.Res (mSession, this, ToolTip1, meForm, " " + mUI.Res (1949, "Kurzinformation"), veMode, null);

      // hier setzt man weitere Texte im Fenster im Code:
      if (veMode == nResolveMode.FirstTime)
      {
        // Only FirstTime refreshes the title, hint and button caption; the FirstTimeStoreIDs mode
        // that the constructor passes does not.
        TopicChanged();
      }
    }

    internal void ColorsChanged (Vok.Core.UI.cColors.nResolveMode veMode)
    {
      mSession.W.ResolveColors (this, meForm, veMode);
    }
    private void Form_Activated (Object sender, System.EventArgs e)
    {
      cFormsWin.FormActivated (this, meForm);
    }
    private void Form_Shown (object sender, EventArgs e)
    {
      cFormsWin.FormShown (this, meForm);
      gF.SecureSetFocus (cmdOK);
    }

    private void cmdOK_Click (object eventSender, System.EventArgs eventArgs)
    {
      HideForm();
    }

    private void cmdShowHelp_Click (Object eventSender, System.EventArgs eventArgs)
    {
      try
      {
        HelpShowCurTopic (mSession.mUser);

        mU.CmdShowHelp();
      }
      catch (Exception excep)
      {
        Core.gM.ErrorMsg (mSession, Core.gM.nErrorLevel.Medium, excep, "", mUI.Res (1950, "Fehler{{error}} beim Anzeigen des Hilfetextes!"));
      }
    }

    private void HelpShowCurTopic (cUser vUser)
    {
      mSession.Help.ShowCurTopic (vUser, mSession.W.WFrame);
    }

    private void Form_KeyPress (object eventSender, KeyPressEventArgs e)
    {
      // Character 27 is Escape; KeyPreview lets the form see it before the focused control does.
      if (e.KeyChar == (char)27)
      {
        HideForm();
        e.Handled = true;
      }
    }

    private void Form_FormClosing (object eventSender, FormClosingEventArgs e)
    {
      if (gF.UserIsClosing (e))
      {
        HideForm();
        // Cancelling keeps the form alive so that Show can reuse it.
        e.Cancel = true;
      }
    }

    internal void HideForm ()
    {
      // Options are saved before hiding, under the topic that is current at that moment.
      ToWinOpt (mSession.mWinOpt.mHint, mSession.mHelp.CurTopicInt);
      mSession.W.FormHide (this, meForm, false);
    }

    private void FromWinOpt (cWinOptHint vOpt, int viCurHelpTopic)
    {
      // The checkbox shows the inverse of the stored block flag, and ToWinOpt inverts it back.
      chkAutoHints.Checked = false == vOpt.mbBlockAutoHints;
      // Topics are 1-based, so topic 3 reads entry 2 of msHintAuto. Topic 0, or a topic past the
      // end of the array, leaves the checkbox as it was from the previous showing.
      if (viCurHelpTopic > 0 && viCurHelpTopic - 1 < vOpt.msHintAuto.Length)
      {
        chkHintAuto.Checked = gV.SecureAscW ((vOpt.msHintAuto)[viCurHelpTopic - 1], 0) == 0;
      }
    }

    private void ToWinOpt (cWinOptHint vOpt, int viCurHelpTopic)
    {
      vOpt.mbBlockAutoHints = false == chkAutoHints.Checked;
      vOpt.SetHintAuto (viCurHelpTopic, chkHintAuto.Checked);
    }
  }
}
