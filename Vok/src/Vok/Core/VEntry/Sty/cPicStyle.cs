/*
 * Holds picture display options for one view type: whether pictures sit in the text or on their
 * own line, zoom, minimum and maximum size, shrinking to the canvas, and background and border
 * colour. WriteToArrays copies the fields into the base class's indexed slot arrays and
 * ReadFromArrays copies them back with the same indices. SetPrefs fills defaults chosen by meType,
 * and Summary builds a localized, comma-separated description of the current settings.
 */
using System;
using Vok.Core;
using Vok.Core.UI;
using System.Drawing; //Color
namespace Vok.Core.VEntry.Sty {
  /// <summary>
  /// Every slot index used below starts at 1, so index 0 of each array is never written or read
  /// here.
  /// </summary>
  public class cPicStyle : cOpt { //with mePicType, so equal to earlier picture options pref. before 6.1. then global, not individual
    public bool mbPicEmbedded;
    public bool mbPicOwnLine;
    /// <summary>
    /// Zoom as a factor where 1 means 100 percent, because Summary multiplies it by 100 for
    /// display, so 1.5 is passed on as 150.
    /// </summary>
    public float mfPicZoom_1;
    public bool mbPicSizeMin;
    public int miPicWidthMin_px;
    public int miPicHeightMin_px;
    public bool mbPicSizeMax;
    public int miPicWidthMax_px;
    public int miPicHeightMax_px;
    public bool mbPicAdaptToCanvasWidth;
    public bool mbPicAdaptToCanvasHeight;
    public bool mbPicAvoidVsc; //when adapt, don't show such that vertical scroll bar is needed
    public bool mbPicBackColor;
    public Vok.Core.UI.cColors.nSource mePicBackColorSource;
    public Color moPicBackColor;
    public bool mbPicBorder;
    public Vok.Core.UI.cColors.nSource mePicBorderColorSource;
    public Color moPicBorderColor;
    public int miPicBorder_px;
    /// <summary>
    /// Not stored in any slot array, so CopyFrom and SetPrefs are the places that carry and use it.
    /// </summary>
    internal nType meType;

    public enum nType { Unknown = -1, Edit, Training, Connect, MemoCross, PrintCard, PrintList, PrintCross, SmartMobile };
    /// <summary>
    /// Eight, one for each nType value from Edit to SmartMobile, leaving out Unknown.
    /// </summary>
    public const int miTYPE_COUNT = 1 + 1 + 1 + 1 + 1 + 1 + 1 + 1;

    internal cPicStyle(nType veType) : base(cOpt.nSepLevel_OLD.L2, 9, 0, 0, 7, 2, 0, 1, 0, 0, 0, 0, 0, 0, 0, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3, true) {
      meType = veType;
    }

    /// <summary>
    /// The bool slot order (1 to 9) differs from the field declaration order, so any new field
    /// needs a new index, and ReadFromArrays must use the same index.
    /// </summary>
    protected override void WriteToArrays() { 
      mbX[1] = mbPicEmbedded;
      mbX[2] = mbPicOwnLine;
      mbX[3] = mbPicSizeMin;
      mbX[4] = mbPicSizeMax;
      mbX[5] = mbPicAvoidVsc;
      mbX[6] = mbPicBackColor;
      mbX[7] = mbPicBorder;
      mbX[8] = mbPicAdaptToCanvasWidth;
      mbX[9] = mbPicAdaptToCanvasHeight;
      miX[1] = miPicWidthMin_px;
      miX[2] = miPicHeightMin_px;
      miX[3] = miPicWidthMax_px;
      miX[4] = miPicHeightMax_px;
      // Colour sources are stored as their integer enum value and cast back when read.
      miX[5] = (int) mePicBackColorSource;
      miX[6] = (int) mePicBorderColorSource;
      miX[7] = miPicBorder_px;
      moX[1] = moPicBackColor;
      moX[2] = moPicBorderColor;
      //mo: 1,2
      mfX[1] = mfPicZoom_1;
      //mfX: 1
    }

    protected override void SetObjects() {
    }

    /// <summary>
    /// Mirror of WriteToArrays: each field takes the slot it was written to, so changing an index
    /// on one side alone swaps settings.
    /// </summary>
    protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
      mbPicEmbedded = mbX[1];
      mbPicOwnLine = mbX[2];
      mbPicSizeMin = mbX[3];
      mbPicSizeMax = mbX[4];
      mbPicAvoidVsc = mbX[5];
      mbPicBackColor = mbX[6];
      mbPicBorder = mbX[7];
      mbPicAdaptToCanvasWidth = mbX[8];
      mbPicAdaptToCanvasHeight = mbX[9];
      miPicWidthMin_px = miX[1];
      miPicHeightMin_px = miX[2];
      miPicWidthMax_px = miX[3];
      miPicHeightMax_px = miX[4];
      try { mePicBackColorSource = (cColors.nSource) miX[5]; } catch { mePicBackColorSource = cColors.nSource.ClsColors; }
      try { mePicBorderColorSource = (cColors.nSource) miX[6]; } catch { mePicBorderColorSource = cColors.nSource.ClsColors; }
      miPicBorder_px = miX[7];
      moPicBackColor = moX[1];
      moPicBorderColor = moX[2];
      mfPicZoom_1 = mfX[1];
    }

    /// <summary>
    /// meType is copied explicitly because it lives outside the arrays, then the base copy handles
    /// the rest.
    /// </summary>
    internal void CopyFrom(cPicStyle vSource) {
      meType = vSource.meType;
      base.CopyFrom(vSource);
    }

    /// <summary>
    /// Embedding, own line and 100 percent zoom apply to every type. Only the size and canvas
    /// settings depend on meType. The edit-style group and PrintCard/SmartMobile get identical
    /// values.
    /// </summary>
    public override void SetPrefs() {
      mbPicEmbedded = true;
      mbPicOwnLine = true;
      mfPicZoom_1 = 1f;
      switch (meType) {
        case nType.Unknown: case nType.Edit: case nType.Training: case nType.Connect: case nType.MemoCross:
          SetPrefsSizeMin(true, 32, 24);
          SetPrefsSizeMax(true, 320, 240);
          mbPicAdaptToCanvasWidth = true;
          mbPicAdaptToCanvasHeight = true;
          mbPicAvoidVsc = true;
          break;
        case nType.PrintCard: case nType.SmartMobile:
          SetPrefsSizeMin(true, 32, 24);
          SetPrefsSizeMax(true, 320, 240);
          mbPicAdaptToCanvasWidth = true;
          mbPicAdaptToCanvasHeight = true;
          mbPicAvoidVsc = true;
          break;
        // List and cross printing halve the maximum to 160 x 120, shrink to width only and do not
        // avoid the vertical scroll bar.
        case nType.PrintList: case nType.PrintCross:
          SetPrefsSizeMin(true, 32, 24);
          SetPrefsSizeMax(true, 160, 120);
          mbPicAdaptToCanvasWidth = true;
          mbPicAdaptToCanvasHeight = false;
          mbPicAvoidVsc = false;
          break;
        // An unlisted type reports the case and leaves the size and canvas fields as they were.
        default: gM.UnexpectedCase(""); break;
      }
      // Colour defaults are the same for all types: both colours off with the ClsColors source,
      // and a 1 px border width that shows only once mbPicBorder is turned on.
      mbPicBackColor = false;
      mePicBackColorSource = cColors.nSource.ClsColors;
      moPicBackColor = Color.White;
      mbPicBorder = false;
      mePicBorderColorSource = cColors.nSource.ClsColors;
      moPicBorderColor = Color.Black;
      miPicBorder_px = 1;
    }

    private void SetPrefsSizeMin(bool vbPicSizeMin, int viWidthMin_px, int viHeightMin_px) {
      mbPicSizeMin = vbPicSizeMin;
      miPicWidthMin_px = viWidthMin_px;
      miPicHeightMin_px = viHeightMin_px;
    }
    private void SetPrefsSizeMax(bool vbPicSizeMax, int viWidthMax_px, int viHeightMax_px) {
      mbPicSizeMax = vbPicSizeMax;
      miPicWidthMax_px = viWidthMax_px;
      miPicHeightMax_px = viHeightMax_px;
    }

    protected override void UpgradeFrom(int viFileVersion) {
    }

    /// <summary>
    /// With pictures not embedded, only the external-display text is returned and the builder stays
    /// unused. Otherwise parts are joined with ", ", while size ranges and the "(inkl. Text)" note
    /// follow after a single space.
    /// </summary>
    public String Summary(cUI vUI) {
      String cS = ", ";
      String lTx;
      System.Text.StringBuilder lS = new System.Text.StringBuilder();
      if (!mbPicEmbedded) {
        lTx = vUI.Res(6886, "Bilder nur extern anzeigen");
      } else {
        lS.Append(vUI.Res(6872, "Im Text"));
        if (mbPicOwnLine) {
          lS.Append(cS + vUI.Res(6873, "eigene Zeile"));
        }
        lS.Append(cS + gV.Tx(vUI.Res(6874, "Größe: ~1%"), gV.CultStr(100 * mfPicZoom_1)));
        // Only one size phrase appears: the full range when both limits are on, else whichever
        // single limit is on, else nothing.
        if (mbPicSizeMin && mbPicSizeMax) {
          lS.Append(" " + gV.Tx(vUI.Res(6875, "(~1 x ~2 bis ~3 x ~4)"), gV.CultStr(miPicWidthMin_px), gV.CultStr(miPicHeightMin_px)
              , gV.CultStr(miPicWidthMax_px), gV.CultStr(miPicHeightMax_px)));
        } else if (mbPicSizeMin) {
          lS.Append(" " + gV.Tx(vUI.Res(6876, "(mindestens ~1 x ~2)"), gV.CultStr(miPicWidthMin_px)
            , gV.CultStr(miPicHeightMin_px)));
        } else if (mbPicSizeMax) {
          lS.Append(" " + gV.Tx(vUI.Res(6877, "(maximal ~1 x ~2)"), gV.CultStr(miPicWidthMax_px)
            , gV.CultStr(miPicHeightMax_px)));
        }
        if (mbPicAdaptToCanvasWidth && mbPicAdaptToCanvasHeight) {
          lS.Append(cS + vUI.Res(6878, "auf Anzeigefeld-Größe verkleinern"));
        } else if (mbPicAdaptToCanvasWidth) {
          lS.Append(cS + vUI.Res(6879, "auf Anzeigefeld-Breite verkleinern"));
        } else if (mbPicAdaptToCanvasHeight) {
          lS.Append(cS + vUI.Res(6880, "auf Anzeigefeld-Höhe verkleinern"));
        }
        // The scroll-bar note is shown only when some canvas adaptation is active, even if
        // mbPicAvoidVsc is set.
        if (mbPicAdaptToCanvasWidth || mbPicAdaptToCanvasHeight) {
          if (mbPicAvoidVsc) {
            lS.Append(" " + vUI.Res(6881, "(inkl. Text)"));
          }
        }
        if (mbPicBackColor) {
          if (mePicBackColorSource == cColors.nSource.ClsColors) {
            lS.Append(cS + vUI.Res(6882, "Standard-Hintergrundfarbe"));
          } else {
            lS.Append(cS + vUI.Res(6883, "eigene Hintergrundfarbe"));
          }
        }
        // A border with zero width is left out of the summary even when enabled.
        if (mbPicBorder && miPicBorder_px > 0) {
          if (mePicBorderColorSource == cColors.nSource.ClsColors) {
            lS.Append(cS + gV.Tx(vUI.Res(6884, "Rahmen: ~1 Punkte{{pixels}} in Standard-Farbe"), gV.CultStr(miPicBorder_px)));
          } else {
            lS.Append(cS + gV.Tx(vUI.Res(6885, "Rahmen: ~1 Punkte{{pixels}} in eigener Farbe"), gV.CultStr(miPicBorder_px)));
          }
        }
        lTx = lS.ToString();
      }
      return lTx;
    }

    /// <summary>
    /// Comparison is handed entirely to the base class, and no check of meType is added here.
    /// </summary>
    internal bool IsEqualTo(cPicStyle vSource) {
      return base.IsEqualTo(vSource);
    }

  }
}
