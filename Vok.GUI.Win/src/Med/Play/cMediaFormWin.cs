using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Med.Play;
using Vok.Core.Training.Hapi;

namespace Vok.GUI.Win.Med.Play {
  /// <summary>
  /// Shows an entry's image, video or text on a form. The three controls lie in the media area
  /// picBox and take its place while they are shown; only one of them is visible at a time.
  /// Phonetic media go to the form's HAPI recording.
  /// </summary>
  internal class cMediaFormWin : cMediaForm {
    internal delegate void StartRecording_HAPI(cHapiNet vHapiNet);

    private readonly PictureBox mpicBitmap;
    private readonly PictureBox mpicAvi;
    private readonly RichTextBox mrtfDisplay;
    private readonly PictureBox mpicBox;
    private readonly Control mctlOwner;
    private readonly GetMediaClientSize mdelGetMediaClientSize;
    private StartRecording_HAPI mdelStartRecording_HAPI;

    /// <summary>
    /// vwMedShow is the media window when this form is that window, else null.
    /// </summary>
    internal cMediaFormWin(PictureBox vpicBitmap, PictureBox vpicAvi, RichTextBox vrtfDisplay, IwMedShow vwMedShow, PictureBox vpicBox, Control vctlOwner, GetMediaClientSize vdelGetMediaClientSize) {
      mpicBitmap = vpicBitmap;
      mpicAvi = vpicAvi;
      mrtfDisplay = vrtfDisplay;
      mwMedShow = vwMedShow;
      mpicBox = vpicBox;
      mctlOwner = vctlOwner;
      mdelGetMediaClientSize = vdelGetMediaClientSize;
      mpicBitmap.SizeMode = PictureBoxSizeMode.Zoom;
    }

    internal void SetStartRecording_HAPI(StartRecording_HAPI vdelStartRecording_HAPI) {
      mdelStartRecording_HAPI = vdelStartRecording_HAPI;
    }

    protected override bool TreatTypePic(cSession vSession, string vsPth, bool vbOnFrmMedShow) {
      if (!File.Exists(vsPth)) return false;
      Image img;
      try {
        // Read through a copy, so the file stays free while the image is shown.
        using (FileStream fs = new FileStream(vsPth, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
          img = new Bitmap(Image.FromStream(fs));
        }
      } catch (ArgumentException) {
        return false;
      }
      Image imgOld = mpicBitmap.Image;
      mpicBitmap.Image = img;
      if (imgOld != null) imgOld.Dispose();
      ShowOnly(mpicBitmap, vbOnFrmMedShow);
      return true;
    }

    protected override bool TreatTypeVid(cSession vSession, string vsPth, bool vbImgVisible, bool vbPicVisible, bool vbOnFrmMedShow) {
      if (!File.Exists(vsPth)) return false;
      ShowOnly(mpicAvi, vbOnFrmMedShow);
      Video.FromFile(vsPth, mpicAvi);
      Video.Play(delegate { mctlOwner.BeginInvoke((MethodInvoker)delegate { mpicAvi.Visible = false; }); });
      return true;
    }

    protected override bool TreatTypeTxt(cSession vSession, string vsPth, bool vbImgVisible, bool vbPicVisible, bool vbOnFrmMedShow) {
      if (!File.Exists(vsPth)) return false;
      if (vsPth.EndsWith(".rtf", StringComparison.OrdinalIgnoreCase)) {
        mrtfDisplay.LoadFile(vsPth, RichTextBoxStreamType.RichText);
      } else {
        mrtfDisplay.Text = File.ReadAllText(vsPth);
      }
      ShowOnly(mrtfDisplay, vbOnFrmMedShow);
      return true;
    }

    protected override void TreatTypePho(cHapiNet vHapiNet) {
      if (mdelStartRecording_HAPI != null) mdelStartRecording_HAPI(vHapiNet);
    }

    /// <summary>
    /// Places the control over the media area, in the size that the form gives for media, and
    /// hides the other two.
    /// </summary>
    private void ShowOnly(Control vctl, bool vbOnFrmMedShow) {
      foreach (Control ctl in new Control[] { mpicBitmap, mpicAvi, mrtfDisplay }) {
        if (ctl != vctl) ctl.Visible = false;
      }
      if (mpicBox != null) {
        vctl.Bounds = new Rectangle(mpicBox.Location, mdelGetMediaClientSize());
      } else {
        vctl.Size = mdelGetMediaClientSize();
      }
      vctl.Visible = true;
      vctl.BringToFront();
      if (vbOnFrmMedShow && mwMedShow != null) mwMedShow.ShowForm();
    }
  }
}
