/*
 * Holds the twelve header and footer text slots for printed cards as a cOpt option set: six
 * positions on the front side and six on the reverse. The constructor builds every slot once.
 * CopyFrom, SetPrefs and the font and colour setters then change those same objects in place.
 * ReadFromArrays and WriteToArrays map each slot onto fixed indices of the base class's value
 * arrays. The query methods report whether a side has any non-empty top or bottom slot.
 */
using System;
using System.Drawing;

using Vok.Core.Upgrade;

namespace Vok.Core.Export.Printing {
  public class cPrintCardHeaders : cOpt {
    /// <summary>
    /// Positions per side. Every loop casts 0..5 to nPosition, and Header indexes the arrays by the
    /// enum value, so the array indices and the enum values line up.
    /// </summary>
    public const int miN_POSITION = 6;

    /// <summary>
    /// The separator flag and the distance are stored in mbX[1] and mfX[1]; SetPrefs sets them to
    /// true and 0.2.
    /// </summary>
    public bool mbLine;
    public float mfDist_cm;
    public cPrintCardHeader[] mHeaderFront = new cPrintCardHeader[miN_POSITION];
    public cPrintCardHeader[] mHeaderReverse = new cPrintCardHeader[miN_POSITION];

    internal cPrintCardHeaders() : base(cOpt.nSepLevel_OLD.L3, 1, 0, 0, 24, 12, 0, 1, 0, 0, 0, 0, 12, 12, 0, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3, true) {
      for (int i = 0; i < miN_POSITION; i++) {
        this.mHeaderFront[i] = new cPrintCardHeader(this, cPrintCardHeader.nSide.Front, (cPrintCardHeader.nPosition)i);
        this.mHeaderReverse[i] = new cPrintCardHeader(this, cPrintCardHeader.nSide.Reverse, (cPrintCardHeader.nPosition)i);
      }
    }

    /// <summary>
    /// Copies into the existing slot objects instead of replacing the array entries, so each slot
    /// keeps the parent, side and position it was constructed with. vSource must be non-null with
    /// fully populated arrays.
    /// </summary>
    public void CopyFrom(cPrintCardHeaders vSource) {
      for (int i = 0; i < miN_POSITION; i++) {
        this.mHeaderFront[i].CopyFrom(vSource.mHeaderFront[i]);
        this.mHeaderReverse[i].CopyFrom(vSource.mHeaderReverse[i]);
      }

      this.mbLine = vSource.mbLine;
      this.mfDist_cm = vSource.mfDist_cm;
    }

    protected override void SetObjects() {
    }


    /// <summary>
    /// Front slot i uses miX[1+i] and miX[7+i]; reverse slot i uses miX[13+i] and miX[19+i], so the
    /// integers fill slots 1–24. Colour, font and element string use 1+i for the front and 7+i for
    /// the reverse, filling slots 1–12. For example, i = 2 reads miX[3] and miX[9] for the front
    /// and miX[15] and miX[21] for the reverse. WriteToArrays uses exactly the same indices.
    /// </summary>
    protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
      for (int i = 0; i < miN_POSITION; i++) {
        cPrintCardHeader oFront = this.mHeaderFront[i];
        oFront.miMultiLine = miX[1 + i];
        oFront.miMinWidth = miX[7 + i];
        oFront.moColor = moX[1 + i];
        oFront.mfntFont = mfntX[1 + i];
        oFront.ElementsFromDataStr(msX[1 + i], viFileVersion);

        cPrintCardHeader oReverse = this.mHeaderReverse[i];
        oReverse.miMultiLine = miX[13 + i];
        oReverse.miMinWidth = miX[19 + i];
        oReverse.moColor = moX[7 + i];
        oReverse.mfntFont = mfntX[7 + i];
        oReverse.ElementsFromDataStr(msX[7 + i], viFileVersion);
      }

      mbLine = mbX[1];
      mfDist_cm = mfX[1];
    }

    protected override void WriteToArrays() {
      for (int i = 0; i < miN_POSITION; i++) {
        cPrintCardHeader oFront = this.mHeaderFront[i];
        miX[1 + i] = oFront.miMultiLine;
        miX[7 + i] = oFront.miMinWidth;
        moX[1 + i] = oFront.moColor;
        mfntX[1 + i] = oFront.mfntFont;
        msX[1 + i] = oFront.ElementsDataStr;

        cPrintCardHeader oReverse = this.mHeaderReverse[i];
        miX[13 + i] = oReverse.miMultiLine;
        miX[19 + i] = oReverse.miMinWidth;
        moX[7 + i] = oReverse.moColor;
        mfntX[7 + i] = oReverse.mfntFont;
        msX[7 + i] = oReverse.ElementsDataStr;
      }

      mbX[1] = mbLine;
      mfX[1] = mfDist_cm;
    }


    public override void SetPrefs() {

      for (int i = 0; i < miN_POSITION; i++) {
        this.mHeaderFront[i].SetPrefs();
        this.mHeaderReverse[i].SetPrefs();
      }

      this.mbLine = true;
      this.mfDist_cm = 0.2f;
    }

    protected override void UpgradeFrom(int viFileVersion) {
      // upgrades hier nicht nötig
    }


    #region PROPERTIES
    /// <summary>
    /// Assigns the same Font instance to all twelve slots, so they share that one object.
    /// </summary>
    internal void SetAllFonts(Font vfntFont) {
      for (int i = 0; i < miN_POSITION; i++) {
        this.mHeaderFront[i].mfntFont = vfntFont;
        this.mHeaderReverse[i].mfntFont = vfntFont;
      }
    }
    internal void SetAllColors_UNUSED(Color voColor) {
      for (int i = 0; i < miN_POSITION; i++) {
        this.mHeaderFront[i].moColor = voColor;
        this.mHeaderReverse[i].moColor = voColor;
      }
    }
    /// <summary>
    /// Indexes the array of the given side with the enum value. An unknown side is reported through
    /// gM.UnexpectedCase and yields null.
    /// </summary>
    internal cPrintCardHeader Header(cPrintCardHeader.nSide veSide, cPrintCardHeader.nPosition vePosition) {
      switch (veSide) {
        case cPrintCardHeader.nSide.Front:
          return this.mHeaderFront[(int)vePosition];
        case cPrintCardHeader.nSide.Reverse:
          return this.mHeaderReverse[(int)vePosition];
        default:
          gM.UnexpectedCase("");
          return null;
      }
    }
    /// <summary>
    /// Returns true as soon as any of the three top slots on the side is non-empty. Bottom slots
    /// are skipped, so a side with only bottom text gives false here and true in HasFooter.
    /// </summary>
    internal bool HasHeader(cPrintCardHeader.nSide veSide) {
      for (int i = 0; i < miN_POSITION; i++) {
        cPrintCardHeader.nPosition ePosition = (cPrintCardHeader.nPosition)i;

        switch (ePosition) {
          case cPrintCardHeader.nPosition.BottomLeft:
          case cPrintCardHeader.nPosition.BottomCentre:
          case cPrintCardHeader.nPosition.BottomRight:

            break;

          case cPrintCardHeader.nPosition.TopLeft:
          case cPrintCardHeader.nPosition.TopCentre:
          case cPrintCardHeader.nPosition.TopRight:
            if (!this.Header(veSide, ePosition).IsEmpty) {
              return true;
            }

            break;

          default:
            gM.UnexpectedCase("");
            break;
        }
      }

      return false;
    }
    /// <summary>
    /// Mirror of HasHeader that checks only the three bottom positions.
    /// </summary>
    internal bool HasFooter(cPrintCardHeader.nSide veSide) {
      for (int i = 0; i < miN_POSITION; i++) {
        cPrintCardHeader.nPosition ePosition = (cPrintCardHeader.nPosition)i;

        switch (ePosition) {
          case cPrintCardHeader.nPosition.TopLeft:
          case cPrintCardHeader.nPosition.TopCentre:
          case cPrintCardHeader.nPosition.TopRight:
            break;

          case cPrintCardHeader.nPosition.BottomLeft:
          case cPrintCardHeader.nPosition.BottomCentre:
          case cPrintCardHeader.nPosition.BottomRight:
            if (!this.Header(veSide, ePosition).IsEmpty) {
              return true;
            }

            break;

          default:
            gM.UnexpectedCase("");
            break;
        }
      }

      return false;
    }
    /// <summary>
    /// Returns true only when all six slots of the side are empty, that is, when neither HasHeader
    /// nor HasFooter would return true.
    /// </summary>
    internal bool IsEmpty(cPrintCardHeader.nSide veSide) {
      for (int i = 0; i < miN_POSITION; i++) {
        cPrintCardHeader.nPosition ePosition = (cPrintCardHeader.nPosition)i;

        if (!this.Header(veSide, ePosition).IsEmpty) {
          return false;
        }
      }

      return true;
    }
    #endregion
  }
}
