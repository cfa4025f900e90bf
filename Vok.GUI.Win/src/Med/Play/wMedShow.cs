/*
 * Hosts one RichTextBox and two picture boxes over picBox, which fills the client area and marks
 * where media go. Entry media reach the form through mMediaForm, which gets this form as its media
 * window and owner and takes its size from picBox. Handed-in content goes through Show, which
 * clears the previous content and places one control in picBox's bounds. A close by the user stops
 * the video and hides the window, and the session is given the area that frame and window covered
 * together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Med.Play;

namespace Vok.GUI.Win.Med.Play {
  /// <summary>
  /// The media window: shows an entry's image, video or text beside the frame, or a text or image
  /// that a caller hands in (uMedShow.cShowArgs). Closing it only hides it, and the frame gets back
  /// the place it gave up for it.
  /// </summary>
  internal class wMedShow : Form, IwMedShow {
    private const cForms.nForm meForm = cForms.nForm.MedShow;

    private readonly cSessionWin mSession;
    private readonly cUI mUI;
    private readonly uMedShow mU;
    private bool mbInitializeDone;
    private uMedShow.cShowArgs mCurShowArgs;

    internal readonly cMediaFormWin mMediaForm;

    private ToolTip ToolTip1;
    private PictureBox picBox;
    private PictureBox picBitmap;
    private PictureBox picAvi;
    private RichTextBox rtfDisplay;

    internal wMedShow(cSessionWin vSession) {
      mSession = vSession;
      mUI = mSession.mUI;
      mU = new uMedShow(mSession);
      InitializeComponent();
      cMonoProblemWin.InitializeComponent2(this);
      mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
      mMediaForm = new cMediaFormWin(picBitmap, picAvi, rtfDisplay, this, picBox, this, GetMediaClientSize);
      cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(4941, "Media-Anzeige"));
      mSession.W.ResolveColors(this, meForm);
      mU.New2();
      mbInitializeDone = true;
    }

    /// <summary>
    /// picBox is added last, which puts it behind the three media controls in the z-order.
    /// </summary>
    private void InitializeComponent() {
      ToolTip1 = new ToolTip();
      picBox = new PictureBox();
      picBitmap = new PictureBox();
      picAvi = new PictureBox();
      rtfDisplay = new RichTextBox();
      SuspendLayout();
      picBox.Dock = DockStyle.Fill;
      picBox.Name = "picBox";
      picBitmap.Name = "picBitmap";
      picBitmap.Visible = false;
      picAvi.Name = "picAvi";
      picAvi.Visible = false;
      rtfDisplay.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      rtfDisplay.Name = "rtfDisplay";
      rtfDisplay.ReadOnly = true;
      rtfDisplay.Visible = false;
      rtfDisplay.Validated += rtfDisplay_Validated;
      AutoScaleDimensions = new SizeF(96f, 96f);
      AutoScaleMode = AutoScaleMode.Dpi;
      ClientSize = new Size(400, 300);
      Controls.Add(picBitmap);
      Controls.Add(picAvi);
      Controls.Add(rtfDisplay);
      Controls.Add(picBox);
      FormBorderStyle = FormBorderStyle.SizableToolWindow;
      Name = "wMedShow";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.Manual;
      FormClosing += wMedShow_FormClosing;
      Resize += wMedShow_Resize;
      ResumeLayout(false);
    }

    private Size GetMediaClientSize() {
      return picBox.ClientSize;
    }

    internal void Show(uMedShow.cShowArgs vArgs) {
      mU.PrepareShow(vArgs);
      mCurShowArgs = vArgs;
      Text = vArgs.msTitle;
      Clear();
      // Only these four argument types show anything; any other type still clears and shows the
      // window.
      if (vArgs is uMedShow.cShowArgsText) {
        uMedShow.cShowArgsText args = (uMedShow.cShowArgsText)vArgs;
        rtfDisplay.Text = args.msText;
        ShowText(args.mbReadOnly, args.mtriSetTextSelToStart, args.miMinWidth_px, args.miMinHeight_px);
      } else if (vArgs is uMedShow.cShowArgsRichText) {
        uMedShow.cShowArgsRichText args = (uMedShow.cShowArgsRichText)vArgs;
        rtfDisplay.Rtf = args.msRtf;
        ShowText(args.mbReadOnly, args.mtriSetTextSelToStart, args.miMinWidth_px, args.miMinHeight_px);
      } else if (vArgs is uMedShow.cShowArgsTextFile) {
        uMedShow.cShowArgsTextFile args = (uMedShow.cShowArgsTextFile)vArgs;
        if (args.mbIsRtf) {
          rtfDisplay.LoadFile(args.msPth, RichTextBoxStreamType.RichText);
        } else {
          rtfDisplay.LoadFile(args.msPth, RichTextBoxStreamType.PlainText);
        }
        // Text from a file is always read-only, starts with the caret at the top and asks for no
        // minimum size.
        ShowText(true, gV.nTriState.True, 0, 0);
      } else if (vArgs is uMedShow.cShowArgsImage) {
        uMedShow.cShowArgsImage args = (uMedShow.cShowArgsImage)vArgs;
        // Zoom scales the image to the box and keeps its proportions; CenterImage shows it at its
        // own size, cut off when it is larger.
        picBitmap.SizeMode = args.mbStretch ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
        picBitmap.Image = args.mimgImage;
        picBitmap.Bounds = picBox.Bounds;
        picBitmap.Visible = true;
        picBitmap.BringToFront();
      }
      ShowForm();
    }

    private void ShowText(bool vbReadOnly, gV.nTriState vtriSetTextSelToStart, int viMinWidth_px, int viMinHeight_px) {
      rtfDisplay.ReadOnly = vbReadOnly;
      if (vtriSetTextSelToStart == gV.nTriState.True) rtfDisplay.Select(0, 0);
      // The window only grows toward the minimum: 400 by 300 with a minimum of 600 by 200 becomes
      // 600 by 300. This goes through the ClientSize property declared below.
      ClientSize = new Size(Math.Max(ClientSize.Width, viMinWidth_px), Math.Max(ClientSize.Height, viMinHeight_px));
      // Copied after the resize so the text covers the enlarged picBox; the Resize handler skips
      // rtfDisplay here because it is still hidden.
      rtfDisplay.Bounds = picBox.Bounds;
      rtfDisplay.Visible = true;
      rtfDisplay.BringToFront();
    }

    /// <summary>An editable text is handed back to the caller when the user leaves it.</summary>
    private void rtfDisplay_Validated(object sender, EventArgs e) {
      uMedShow.cShowArgsText args = mCurShowArgs as uMedShow.cShowArgsText;
      if (args != null && args.mdelTextValidated != null) args.mdelTextValidated(rtfDisplay.Text);
    }

    internal void ActivateForm() {
      Activate();
    }

    public void ShowForm() {
      // When the window is hidden, the session shows it, given the training options.
      if (Visible) {
        ActivateForm();
      } else {
        mSession.W.ShowFormMedShow(mSession.mTrainOpt);
      }
    }

    public void SetTitle(string vsTitle) {
      Text = vsTitle;
    }

    public void Clear() {
      cMediaForm.StopVideo();
      picBitmap.Visible = false;
      picAvi.Visible = false;
      rtfDisplay.Visible = false;
      rtfDisplay.Clear();
      mCurShowArgs = null;
    }

    /// <summary>Shows the current image at the given ratio of its own size.</summary>
    public void ShowImage(float vfRatio) {
      if (picBitmap.Image == null) return;
      picBitmap.SizeMode = PictureBoxSizeMode.Zoom;
      // A ratio of 0.5 on a 200 by 100 image gives a 100 by 50 box at its current location.
      picBitmap.Size = new Size((int)(picBitmap.Image.Width * vfRatio), (int)(picBitmap.Image.Height * vfRatio));
      picBitmap.Visible = true;
      picBitmap.BringToFront();
    }

    public void HideFormIfVisible() {
      if (Visible) {
        // The rectangle spans frame and window together and is passed on after the window is
        // hidden.
        Rectangle recOuter = Rectangle.Union(mSession.W.WFrame.FrmBounds, Bounds);
        Hide();
        mSession.W.HideFormMedShow(recOuter, mSession.mTrainOpt);
      }
    }

    public bool IsVisible {
      get { return Visible; }
    }

    public uMedShow.cShowArgs CurShowArgs {
      get { return mCurShowArgs; }
    }

    private void wMedShow_FormClosing(object sender, FormClosingEventArgs e) {
      // Only a close by the user is stopped; other close reasons let the form close.
      if (e.CloseReason == CloseReason.UserClosing) {
        e.Cancel = true;
        cMediaForm.StopVideo();
        HideFormIfVisible();
      }
    }

    private void wMedShow_Resize(object sender, EventArgs e) {
      // Resize can fire while InitializeComponent sets ClientSize; the flag stays false until the
      // constructor ends, so those calls do nothing.
      if (!mbInitializeDone) return;
      foreach (Control ctl in new Control[] { picBitmap, picAvi, rtfDisplay }) {
        // Hidden controls keep their old bounds; ShowOnly and ShowText set them again when they
        // are shown.
        if (ctl.Visible) ctl.Bounds = picBox.Bounds;
      }
    }

    /// <summary>
    /// Because it is declared new, this setter runs only for calls made through a wMedShow
    /// reference; a call through Form or Control sets base.Size directly.
    /// </summary>
    public new Size Size {
      get { return base.Size; }
      set {
        cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
        base.Size = value;
      }
    }

    public new Size ClientSize {
      get { return base.ClientSize; }
      set {
        cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
        base.ClientSize = value;
      }
    }
  }
}
