using System.Drawing;

namespace Vok.Core.VEntry.Sty {
  /// <summary>
  /// Logic behind the picture style dialog: it edits the cPicStyle handed in with cShowArgs. The
  /// form writes its controls into that style before OK, so Cancel leaves it as it was.
  /// </summary>
  public class uPicStyle {
    public class cShowArgs {
      public cPicStyle PicStyle { get; private set; }
      public cShowArgs(cPicStyle vPicStyle) { PicStyle = vPicStyle; }
    }

    private cSession mSession;
    private cUI mUI;
    private cShowArgs mShowArgs;
    private bool mbResult;

    public uPicStyle(cSession vSession) {
      mSession = vSession;
      mUI = vSession.mUI;
    }

    public void New2() {
    }

    public void PrepareShow(cShowArgs vArgs) {
      mShowArgs = vArgs;
      mbResult = false;
    }

    /// <summary>True once OK was pressed.</summary>
    public bool Result { get { return mbResult; } }

    public void OK() { mbResult = true; }

    public void Cancel() { mbResult = false; }

    /// <summary>Returns the old colour when the dialog is cancelled.</summary>
    public Color ChangeColor(Color voOldColor) {
      cOS.cColorDialogResult ccd = gM.OS.ShowColorDialog(voOldColor, true, false, false, false);
      return ccd.OK ? ccd.Color : voOldColor;
    }

    /// <summary>
    /// After the user confirms, a style of the same type with its defaults; null when the user
    /// declines.
    /// </summary>
    public cPicStyle CmdResetPicSettings() {
      if (gM.OS.MsgBox(mUI.Res(6282, "Möchten Sie alle Einstellungen in diesem Menü auf die Voreinstellungen zurücksetzen?"), mUI.Res(6283, "Voreinstellungen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) {
        return null;
      }
      cPicStyle oPicStyle = new cPicStyle(mShowArgs.PicStyle.meType);
      oPicStyle.SetPrefs();
      return oPicStyle;
    }
  }
}
