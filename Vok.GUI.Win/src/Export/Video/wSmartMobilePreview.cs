/*
 * Shows a paged preview of images that uSmartMobilePreview computes, while the form itself handles
 * only sizing, controls and input. Show sizes the canvas from the arguments, puts the form into a
 * calculating state and opens it modally; Form_Shown then has mU build the preview, jumps to the
 * first item and switches to browsing. Buttons, mouse clicks on the canvas and the PageDown,
 * PageUp, Home and End keys all go through MoveTo, which refreshes the buttons, the file label and
 * the canvas only when mU reports a move. The OK button, Escape and a user close all go through
 * Cancel, which notifies mU and hides the form. mbInitializeDone keeps handlers and the size
 * setters inert until the constructor has finished.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using static Vok.Core.cForms;
using Vok.Core.Export.Video;
using static Vok.Core.Export.Video.uSmartMobilePreview;
using Vok.GUI.Win.Info;

namespace Vok.GUI.Win.Export.Video
{
  partial class wSmartMobilePreview
  {
    const nForm meForm = nForm.SmartMobilePreview;

    private uSmartMobilePreview mU;
    bool mbInitializeDone;

    /// <summary>
    /// Margins around the canvas in the client area; the top margin of 56 matches the canvas Y
    /// position set in the designer and leaves room for the title and key hint above it.
    /// </summary>
    const int miBRD_LEFT_px = 16;
    const int miBRD_RIGHT_px = 16;
    const int miBRD_X_px = miBRD_LEFT_px + miBRD_RIGHT_px;
    const int miBRD_TOP_px = 32+24;
    const int miBRD_BOTTOM_px = 76;
    const int miBRD_Y_px = miBRD_TOP_px + miBRD_BOTTOM_px;

    /// <summary>
    /// Minimum client size so that the title and the 354-pixel-wide button strip still fit when the
    /// preview is small.
    /// </summary>
    const int miCLIENT_WIDTH_MIN_px  = 352;
    const int miCLIENT_HEIGHT_MIN_px = 172;



    cSessionWin mSession;
    cUI mUI;
    private cControlsV7Win mControlsV7;


    internal wSmartMobilePreview(cSessionWin vSession)
    {
      mSession = vSession;
      mUI = mSession.mUI;
      mU = new uSmartMobilePreview(mSession);

      InitializeComponent();
      cMonoProblemWin.InitializeComponent2(this);
      mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

      mControlsV7 = new cControlsV7Win(this, cmdCancel);

      cUIWin.Res(mSession, this, ToolTip1, nForm.SmartMobilePreview, mUI.Res(8772, "Smart Mobile - Vorschau"));
      mSession.W.ResolveColors(this, nForm.SmartMobilePreview);

      Icon = mSession.W.WFrame.Icon;
      cHelpWin.SetHintImg(this, picHint);

      mU.New2();
      // Only from here do the Size and ClientSize setters and the input handlers act on the
      // initialized state.
      mbInitializeDone = true;
    }


    /// <summary>
    /// Worked example for a 320x240 preview, if cOS.Pix(1) returns 1: the canvas becomes 322x242
    /// and the client area Max(322+32, 352) by Max(242+132, 172), i.e. 354x374. The canvas X offset
    /// is gV.HalfFloor of the spare width 32.
    /// </summary>
    internal new void Show(uSmartMobilePreview.cShowArgs vArgs)
    {
      mU.PrepareShow(vArgs);
      int iBRD1 = (picCanvas.BorderStyle == BorderStyle.FixedSingle) ? cOS.Pix(1) : cOS.Pix(0);
      int iCLIENT_WIDTH_PREF_px = vArgs.TotalPicSizeX + 2 * iBRD1;
      int iCLIENT_HEIGHT_PREF_px = vArgs.TotalPicSizeY + 2 * iBRD1;

      int iPREFSIZE2_WIDTH = gM.miEFFECTIVE_SCREEN_WIDTH - cOS.Pix(12) - miBRD_X_px;
      int iPREFSIZE2_HEIGHT = gM.miEFFECTIVE_SCREEN_HEIGHT - cOS.Pix(40) - miBRD_Y_px;
      // Shrinks the canvas to fit the effective screen, so a large preview gets clipped instead of
      // producing a window larger than the screen.
      if (iCLIENT_WIDTH_PREF_px > iPREFSIZE2_WIDTH || iCLIENT_HEIGHT_PREF_px > iPREFSIZE2_HEIGHT)
      {
        iCLIENT_WIDTH_PREF_px = Math.Min(iCLIENT_WIDTH_PREF_px, iPREFSIZE2_WIDTH);
        iCLIENT_HEIGHT_PREF_px = Math.Min(iCLIENT_HEIGHT_PREF_px, iPREFSIZE2_HEIGHT);
      }


      // Despite the WND names, these are client sizes: canvas plus margins, raised to the
      // minimums.
      int iWND_WIDTH_PREF_px = Math.Max(iCLIENT_WIDTH_PREF_px + miBRD_X_px, miCLIENT_WIDTH_MIN_px);
      int iWND_HEIGHT_PREF_px = Math.Max(iCLIENT_HEIGHT_PREF_px + miBRD_Y_px, miCLIENT_HEIGHT_MIN_px);

      ClientSize = new Size(iWND_WIDTH_PREF_px, iWND_HEIGHT_PREF_px);
      picCanvas.SetBounds(gV.HalfFloor(ClientSize.Width - iCLIENT_WIDTH_PREF_px), miBRD_TOP_px, iCLIENT_WIDTH_PREF_px, iCLIENT_HEIGHT_PREF_px);

      ShowControls(true);
      ShowInfo();

      // The wait cursor stays until Form_Shown has finished building the preview.
      Cursor = Cursors.WaitCursor;

      mSession.W.ShowModalForm(meForm, this);
    }
    public new Size Size
    {
      get => base.Size;
      set {
        cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
        base.Size = value; }
    }
    public new Size ClientSize
    {
      get => base.ClientSize;
      set {
        cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
        base.ClientSize = value; }
    }


    private void Form_Activated(object sender, System.EventArgs e)
    {
      cFormsWin.FormActivated(this, meForm);
    }

    private void Form_Shown(object sender, EventArgs e)
    {
      cFormsWin.FormShown(this, meForm);

      mU.CreatePreview();
      // If the form is no longer visible once the preview has been built, browsing is not set up.
      if (!Visible)
        return;

      MoveTo(nMove.First);
      ShowControls(false);
      Cursor = Cursors.Arrow;

      mSession.SetHelpTopic(this, cHelp.nTopic.SmartMobilePreview);
      gF.SecureSetFocus(cmdNext);
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
      Cancel();
    }

    private void wPreview_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)Keys.Escape)
      {
        Cancel();
        e.Handled = true;
      }
    }

    /// <summary>
    /// A user close is turned into Cancel, and the close itself is cancelled, so the form is hidden
    /// instead of disposed.
    /// </summary>
    private void wPreview_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (gF.UserIsClosing(e))
      {
        Cancel();
        e.Cancel = true;
      }
    }

    private void Cancel()
    {
      mU.Cancel();
      HideForm();
    }

    private void ShowControls(bool vbCalculating)
    {
      if (vbCalculating)
        lblTitle.Text = gV.Tx(mUI.Res(8773, "Vorschau für die ersten ~1 Einträge berechnen ..."), gV.CultStr(mU.EntryCount));
      else 
        lblTitle.Text = mUI.Res(8774, "Bildfolge mit den gegenwärtigen Einstellungen:");

      lblKeys.Visible = !vbCalculating;
      picCanvas.Visible = !vbCalculating;
      spcMove.Visible = !vbCalculating;
      lblFolderFile.Visible = !vbCalculating;
    }

    private void imgHint_Click(object sender, EventArgs e)
    {
      mU.ImgHint_Click();
    }

    private void wPreview_Load(object sender, EventArgs e)
    {
      mSession.W.WFrame.ModalFormCentre(this);
    }

    private void picCanvas_MouseDown(object sender, MouseEventArgs e)
    {
      // Any click without the left button, such as a right or middle click, moves back.
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
        MoveTo(nMove.Next_);
      else
        MoveTo(nMove.Previous);
    }

    /// <summary>
    /// KeyPreview is on, so these keys reach the form even while a button has focus.
    /// </summary>
    private void Form_KeyDown(object sender, KeyEventArgs e)
    {
      if (!mbInitializeDone)
        return;

      switch (e.KeyCode)
      {
        case Keys.Next:
          MoveTo(nMove.Next_);
          e.Handled = true;
          break;

        case Keys.Prior:
          MoveTo(nMove.Previous);
          e.Handled = true;
          break;

        case Keys.Home:
          MoveTo(nMove.First);
          e.Handled = true;
          break;

        case Keys.End:
          MoveTo(nMove.Last);
          e.Handled = true;
          break;
      }
    }

    private void cmdFirst_Click(object sender, EventArgs e)
    {
      if (mbInitializeDone)
        MoveTo(nMove.First);
    }
    private void cmdPrevious_Click(object sender, EventArgs e)
    {
      if (mbInitializeDone)
        MoveTo(nMove.Previous);
    }

    private void cmdNext_Click(object sender, EventArgs e)
    {
      if (mbInitializeDone)
        MoveTo(nMove.Next_);
    }

    private void cmdLast_Click(object sender, EventArgs e)
    {
      if (mbInitializeDone) 
        MoveTo(nMove.Last);
    }

    private void picCanvas_Paint(object sender, PaintEventArgs e)
    {
      if (mbInitializeDone)
        mU.PicCanvas_Paint(e.Graphics);
    }




    private void HideForm()
    {
      mSession.W.FormHide(this, nForm.SmartMobilePreview);
    }



    private void MoveTo(nMove veMove)
    {
      if (mU.Move2(veMove))
        ShowEntry();
    }


    private void ShowEntry()
    {
      // First and Last share their enabled state with Previous and Next, since each pair depends
      // on the same direction being available.
      cmdFirst.Enabled = mU.CanMoveToPrevious;
      cmdPrevious.Enabled = mU.CanMoveToPrevious;
      cmdNext.Enabled = mU.CanMoveToNext;
      cmdLast.Enabled = mU.CanMoveToNext;

      cSmartMobilePreviewItem oItem = mU.CurItem;
      ShowInfo(oItem);
      // The canvas is repainted only when there is a current item; a null item just clears the
      // file label.
      if (oItem != null)
        picCanvas.Invalidate();
    }


    /// <summary>
    /// Called without an argument from Show, so the label is empty while the preview is being
    /// computed.
    /// </summary>
    private void ShowInfo(cSmartMobilePreviewItem vItem = null)
    {
      lblFolderFile.Text = (vItem == null) ? "" : vItem.msFolderFile;
    }


  }  // wSmartMobilePreview
}  // Vok.GUI.Win.Export.Video
