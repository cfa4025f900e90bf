using Vok.Core.UI;

namespace Vok.Core.VEntry.Sty {
  /// <summary>
  /// One style in a checked list (cStys.ToCheckedLst); it shows the translated style name.
  /// </summary>
  public class cStyItem {
    private string msCaption;
    private cSty mSty;

    internal cStyItem(cSty vSty, cUI vUI) {
      mSty = vSty;
      msCaption = vUI.Translate(vSty.msStyleName, cUI.nTranslationType.cSty_mstrStyleName);
    }

    public override string ToString() {
      return msCaption;
    }

    public cSty Sty {
      get { return mSty; }
    }
  }
}
