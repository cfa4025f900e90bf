/*
 * Stores the layout options for printing cards. These cover the page grid (miXDiv columns, miYDiv
 * rows), card borders as a percentage of a cell, text alignment, font size range, separator line
 * style, orientation and blank-row handling, plus two cOutSimpleOpt children and a
 * cPrintCardHeaders set. Persistence goes through the cOpt base: SetObjects registers the children
 * in mOpt slots 1 to 3, and ReadFromArrays and WriteToArrays move the plain fields to and from
 * fixed array slots. LoadVT2 instead reads an older sequential file format. PaintDraft renders a
 * scaled schematic of one side of the page from the same fields.
 */
using System;
using System.Drawing;

using Vok.Core.Upgrade;
using Vok.Core.UI;
using Vok.Core.VP;

namespace Vok.Core.Export.Printing {
  public class cPrintCardOpt : cOpt {
    /// <summary>
    /// Default lower and upper font sizes set by SetPrefs; PaintDraft derives its text block size
    /// from the current range through gM.mFontSizes.
    /// </summary>
    public const float mfPREF_EXP_MIN = 8;
    public const float mfPREF_EXP_MAX = 24;

    #region DimPrefs
    public float mfExpMin;
    public float mfExpMax;
    public int miXAlign;
    public int miYAlign;
    public int miXDiv;
    public int miYDiv;
    public float mfXBorder;
    public float mfYBorder;
    public int miLineIndexFront;
    public int miVocIndexFront;
    public int miLineIndexBack;
    public int miVocIndexBack;
    public bool mbOnlyPrintable;
    public bool mbLeaveBlank;
    public bool mbUpsideDown;
    public bool mbLandscape;
    /// <summary>
    /// Both children are created with the PrintCard type and sit in mOpt slots 1 and 2.
    /// </summary>
    public cOutSimpleOpt[] mOutSimple = new cOutSimpleOpt[2];
    public cPrintCardHeaders mHeaders;
    public string msFileDescription;
    #endregion


    /// <summary>
    /// The children are created before SetPrefs runs, because SetPrefs calls SetPrefs on each of
    /// them.
    /// </summary>
    public cPrintCardOpt() : base(cOpt.nSepLevel_OLD.L2, 4, 0, 0, 8, 0, 0, 4, 0, 0, 0, 0, 4, 0, 3, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3, true) {
      this.mOutSimple[0] = new cOutSimpleOpt(cOutSimpleOpt.nType.PrintCard);
      this.mOutSimple[1] = new cOutSimpleOpt(cOutSimpleOpt.nType.PrintCard);
      this.mHeaders = new cPrintCardHeaders();

      this.SetPrefs();
    }

    protected override void SetObjects() {
      this.mOpt[1] = this.mOutSimple[0];
      this.mOpt[2] = this.mOutSimple[1];
      this.mOpt[3] = this.mHeaders;
    }

    protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
      this.mbOnlyPrintable = mbX[1];
      this.mbLeaveBlank = mbX[2];
      this.mbUpsideDown = mbX[3];
      this.mbLandscape = mbX[4];

      this.miXAlign = miX[1];
      this.miYAlign = miX[2];
      this.miXDiv = miX[3];
      this.miYDiv = miX[4];
      this.miLineIndexFront = miX[5];
      this.miVocIndexFront = miX[6];
      this.miLineIndexBack = miX[7];
      this.miVocIndexBack = miX[8];

      this.mfExpMin = mfX[1];
      this.mfExpMax = mfX[2];
      this.mfXBorder = mfX[3];
      this.mfYBorder = mfX[4];

      // Only files older than miREQ_VERSION_OBJECTS carry the children as strings in msX 1, 2 and
      // 4; for newer files these strings are not parsed here. msX[3] is always read as the file
      // description.
      if (viFileVersion < miREQ_VERSION_OBJECTS) {
        this.mOutSimple[0].FromStringV(veVersion, msX[1], null);
        this.mOutSimple[1].FromStringV(veVersion, msX[2], null);
        this.mHeaders.FromStringV(veVersion, msX[4], null);
      }

      this.msFileDescription = msX[3];
    }

    protected override void WriteToArrays() {
      mbX[1] = this.mbOnlyPrintable;
      mbX[2] = this.mbLeaveBlank;
      mbX[3] = this.mbUpsideDown;
      mbX[4] = this.mbLandscape;

      miX[1] = this.miXAlign;
      miX[2] = this.miYAlign;
      miX[3] = this.miXDiv;
      miX[4] = this.miYDiv;
      miX[5] = this.miLineIndexFront;
      miX[6] = this.miVocIndexFront;
      miX[7] = this.miLineIndexBack;
      miX[8] = this.miVocIndexBack;

      mfX[1] = this.mfExpMin;
      mfX[2] = this.mfExpMax;
      mfX[3] = this.mfXBorder;
      mfX[4] = this.mfYBorder;

      // Slots 1, 2 and 4 are written empty, so the children's settings are not stored in these
      // strings; ReadFromArrays reads them only for older versions.
      msX[1] = "";
      msX[2] = "";
      msX[3] = this.msFileDescription;
      msX[4] = "";
    }

    /// <summary>
    /// Cards per page: columns times rows, with one row fewer when EmptyLine holds. The defaults 2
    /// × 4 give 8. With leave-blank on and only-printable off, the result is 2 × 3 = 6. With miYDiv
    /// 1 and EmptyLine the result is 0, which is the case EmptyLineIsOnlyLine reports.
    /// </summary>
    internal int VocsPerPage {
      get {
        return this.miXDiv * (this.miYDiv + (this.EmptyLine ? -1 : 0));
      }
    }

    /// <summary>
    /// A blank row counts only when leave-blank is set and only-printable is off, so only-printable
    /// overrides leave-blank.
    /// </summary>
    public bool EmptyLine {
      get {
        return this.mbLeaveBlank && !this.mbOnlyPrintable;
      }
    }
    public bool EmptyLineIsOnlyLine {
      get {
        return this.miYDiv == 1 && this.EmptyLine;
      }
    }

    public override void SetPrefs() {

      this.mfExpMin = mfPREF_EXP_MIN;
      this.mfExpMax = mfPREF_EXP_MAX;
      this.miXAlign = 2;
      this.miYAlign = 2;
      this.miXDiv = 2;
      this.miYDiv = 4;
      this.mfXBorder = 10;
      this.mfYBorder = 10;
      this.miLineIndexFront = 3;
      this.miVocIndexFront = 0;
      this.miLineIndexBack = 1;
      this.miVocIndexBack = 1;
      this.mbOnlyPrintable = true;
      this.mbLeaveBlank = false;
      this.mbUpsideDown = false;
      this.mbLandscape = false;

      this.mOutSimple[0].SetPrefs();
      this.mOutSimple[1].SetPrefs();
      this.mHeaders.SetPrefs();
      this.msFileDescription = "";
    }

    protected override void UpgradeFrom(int viFileVersion) {
    }


    #region IO
    /// <summary>
    /// Reads the older binary format strictly in sequence, so every read must keep the file's
    /// order. For each side the file stores the voc index before the line index, the opposite of
    /// the field order. Returns 0 on success. It returns -1 when the file is missing, when its
    /// version is below 44 (after a message box), or when a read throws; in that last case the
    /// error is reported and fields already read stay changed.
    /// </summary>
    internal override int LoadVT2(string vsPth, cUI vUI) {
      if (!gM.AssertTrue(true)) return -1;

      if (!gIO.FileExists(vsPth)) return -1;

      int iRet = -1;
      cInput hFr = null;

      try {
        hFr = gM.OS.CreateInput(vsPth);

        int iVersion = hFr.ReadInt();
        int iProgVersion = hFr.ReadInt();

        if (iVersion < 44) {
          vUI.MsgBoxWithProgramTitle(vUI.Res(5423/* _cst_UpgradeTooOldForPrintCard _*/, "Diese Einstellungen wurden in einem alten Dateiformat gespeichert und können leider nicht geladen werden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
          cInput.Close(hFr);
          return -1;
        }

        // unveränderte Bereiche =======================
        this.msFileDescription = hFr.ReadStrAndRestore();
        // Landscape is stored as a short and counts as true only for the value 2. The border
        // strings may carry a percent sign, which is stripped before parsing.
        this.mbLandscape = (hFr.ReadSho() == 2);
        this.miXDiv = gV2.ValIntVT2(hFr.ReadStrAndRestore(), 1);
        this.miYDiv = gV2.ValIntVT2(hFr.ReadStrAndRestore(), 2);
        this.mfXBorder = gV2.ValSngVT2(gV.SReplace(hFr.ReadStrAndRestore(), "%", ""), 10);
        this.mfYBorder = gV2.ValSngVT2(gV.SReplace(hFr.ReadStrAndRestore(), "%", ""), 10);
        this.mbOnlyPrintable = hFr.ReadBlnOfSho();
        this.mbLeaveBlank = hFr.ReadBlnOfSho();
        this.mfExpMin = Convert.ToSingle(hFr.ReadStrAndRestore());
        this.mfExpMax = Convert.ToSingle(hFr.ReadStrAndRestore());

        // vorhandene Bereiche ab 20 ===================
        this.miXAlign = hFr.ReadInt();
        this.miYAlign = hFr.ReadInt();
        this.miVocIndexFront = hFr.ReadInt();
        this.miLineIndexFront = hFr.ReadInt();
        this.miVocIndexBack = hFr.ReadInt();
        this.miLineIndexBack = hFr.ReadInt();

        this.mOutSimple[0].LoadVT2(hFr, vUI);
        this.mOutSimple[1].LoadVT2(hFr, vUI);

        // Files from program version 20019 or later carry one more flag; older ones leave
        // upside-down off.
        if (iProgVersion >= 20019) this.mbUpsideDown = hFr.ReadBlnOfSho();
        else this.mbUpsideDown = false;

        iRet = 0;
      } catch (Exception ex) {
        gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
        iRet = -1;
      } finally {
        cInput.Close(hFr);
      }

      return iRet;
    }
    #endregion


    #region PROPERTIES
    /// <summary>
    /// Draws one page side into g, scaled to the client size. It paints the paper, then card-space
    /// strips along every grid boundary, then optional separator lines, then one filled rectangle
    /// per card standing in for its text. Any exception while drawing is swallowed, and the pen and
    /// brushes are disposed in finally.
    /// </summary>
    internal void PaintDraft(Graphics g, bool vbFront, int viClientWidth, int viClientHeight, cColors vColors, bool vbAllowClear = true) {
      Pen oPenLine = new Pen(vColors.Col(cColors.nType.PrintCardDraftLines));
      SolidBrush oBrushCardSpace = new SolidBrush(vColors.Col(cColors.nType.PrintCardDraftCard));
      SolidBrush oBrushText = new SolidBrush(vColors.Col(cColors.nType.PrintCardDraftText));

      try {
        // unbedruckte Seite
        if (vbAllowClear) g.Clear(vColors.Col(cColors.nType.PrintCardDraftPaper));
        else g.FillRectangle(new SolidBrush(vColors.Col(cColors.nType.PrintCardDraftPaper)), 0, 0, viClientWidth - 1, viClientHeight - 1);

        // Rechenvorbereitung
        // anzuzeigende Linie
        int iLine = (vbFront ? this.miLineIndexFront : this.miLineIndexBack);
        int iVoc = (vbFront ? this.miVocIndexFront : this.miVocIndexBack);

        int iPageW = viClientWidth;
        int iPageH = viClientHeight;

        // Gitterfläche
        int iXNr = Math.Max(this.miXDiv, 1);
        int iYNr = Math.Max(this.miYDiv, 1);

        float fcw = (float)iPageW / iXNr;
        float fch = (float)iPageH / iYNr;
        // Borders are percentages of a cell. For example, width 400 with 2 columns gives fcw 200,
        // and a 10% border gives fcwb 20.
        float fcwb = fcw * mfXBorder / 100;
        float fchb = fch * mfYBorder / 100;

        // Kartenfläche
        // x
        int ix, iy, ic, icx;
        // Each strip is 2·fcwb wide and centred on a grid boundary, starting at ic·fcw − fcwb, so
        // each card's margin comes half from each neighbouring strip. Boundaries 0 and iXNr give
        // the outer strips, half of which lie off the page.
        for (ic = 0; ic <= iXNr; ic++) {
          icx = Convert.ToInt32(ic * fcw - fcwb);
          g.FillRectangle(oBrushCardSpace, icx, cOS.Pix(0), Convert.ToInt32(2 * fcwb + cOS.Pix(1)), iPageH + cOS.Pix(1));
        }

        // y
        int icy;
        for (ic = 0; ic <= iYNr; ic++) {
          icy = Convert.ToInt32(ic * fch - fchb);
          g.FillRectangle(oBrushCardSpace, cOS.Pix(0), icy, iPageW + cOS.Pix(1), Convert.ToInt32(2 * fchb + cOS.Pix(1)));
          // innen ziehen?
          if (iLine < 3 && ic > 0 && ic < iYNr) {
            switch (iLine) {
              case 0:
                oPenLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                break;
              case 1:
                oPenLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                break;
              case 2:
                oPenLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                break;
            }

            icy = Convert.ToInt32(ic * fch);
            g.DrawLine(oPenLine, cOS.Pix(0), icy, iPageW, icy);
          }
        }

        // innen ziehen?
        if (iLine < 3) {
          switch (iLine) {
            case 0:
              oPenLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
              break;
            case 1:
              oPenLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
              break;
            case 2:
              oPenLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
              break;
          }

          int icx2;
          for (ic = 1; ic < iXNr; ic++) {
            icx2 = Convert.ToInt32(ic * fcw);
            g.DrawLine(oPenLine, icx2, cOS.Pix(0), icx2, iPageH);
          }
        }

        // Texte
        float fFrac = (float)((60 + ((gM.mFontSizes.IndexOfSize(mfExpMin) + gM.mFontSizes.IndexOfSize(mfExpMax) / 2.0) / gM.mFontSizes.Count - 0.5) * 40) / 100);
        ix = Convert.ToInt32(fFrac * (fcw - 2 * fcwb));  // no spacing betw.
        iy = Convert.ToInt32(fFrac / 2 * (fch - 2 * fchb));

        int jY;
        int lY, jX, lx;
        // When EmptyLine holds, the last row gets no text block, matching VocsPerPage.
        for (jY = 1; jY <= iYNr - (this.EmptyLine ? 1 : 0); jY++) {
          // y-Koordinate
          lY = 0;
          // Alignment 0 starts the block just past the strip above the card. 1 ends it iy plus
          // cOS.Pix(1) before the strip below. 2 centres it in the cell. Any other value leaves
          // the coordinate at 0.
          switch (this.miYAlign) {
            case 0:
              lY = Convert.ToInt32((jY - 1) * fch - fchb) + Convert.ToInt32(2 * fchb + cOS.Pix(1));
              break;
            case 1:
              lY = Convert.ToInt32(jY * fch - fchb) - iy - cOS.Pix(1);
              break;
            case 2:
              lY = Convert.ToInt32((jY - 0.5) * fch - 0.5 * iy);
              break;
          }

          // x-Koordinate
          for (jX = 1; jX <= iXNr; jX++) {
            lx = 0;
            // The same three placement rules apply horizontally, using fcw, fcwb and ix.
            switch (this.miXAlign) {
              case 0:
                lx = Convert.ToInt32((jX - 1) * fcw - fcwb) + Convert.ToInt32(2 * fcwb + cOS.Pix(1));
                break;
              case 1:
                lx = Convert.ToInt32(jX * fcw - fcwb) - ix - cOS.Pix(1);
                break;
              case 2:
                lx = Convert.ToInt32((jX - 0.5) * fcw - 0.5 * ix);
                break;
            }

            // A voc index of 2 draws the grid without any text blocks.
            if (iVoc != 2) g.FillRectangle(oBrushText, lx, lY, ix + 1, iy + 1);
          }  // jx
        }  // jy
      } catch {
      } finally {
        oPenLine.Dispose();
        oBrushCardSpace.Dispose();
        oBrushText.Dispose();
      }
    }

    // horizontale Ausrichtung
    internal cVP.nXAlign XAlign {
      get {
        switch (miXAlign) {
          case 0:
            return cVP.nXAlign.Left;
          case 1:
            return cVP.nXAlign.Right;
          default:
            return cVP.nXAlign.Center;
        }
      }
    }

    // vertikale Ausrichtung
    internal cVP.nYAlign YAlign {
      get {
        switch (miYAlign) {
          case 0:
            return cVP.nYAlign.Top;
          case 1:
            return cVP.nYAlign.Bottom;
          default:
            return cVP.nYAlign.Mid;
        }
      }
    }
    #endregion
  }
}
