using System;
using Vok.Core;
using Vok.Core.Editing;
using Vok.Core.VF;
using System.Windows.Forms;

namespace Vok.GUI.Win.Editing{
  /// <summary>Hilfsfunktionen für das Datagridview der Vokabelbearbeitung.</summary>
  static class cVirtualDgvVocWin{
    /// <summary>Anzeigereihenfolge der Spalten setzen.</summary>
    internal static void SetDisplayIndices(cVirtualDgvVoc vVirtualDgvVoc, DataGridView dgv){
      foreach(cVirtualDgvVocColumn vc in vVirtualDgvVoc.Columns){
        // Every GridColumnName must name a column of the grid; the same holds for the other
        // methods here.
        dgv.Columns[vc.GridColumnName].DisplayIndex = vc.DisplayIndex;
      } // Für alle virtuellen Spalten
    } // SetDisplayIndices()

    /// <summary>Gesamtbreite und alle Spaltenbreiten des Datagridview als Liste gekommatrennter Zeichenfolgen, Benutzereinstellungen.</summary>
    internal static string ColWidthSequence(cVirtualDgvVoc vVirtualDgvVoc, DataGridView dgv){
      int viTotalWidth_pix = 0;
      System.Text.StringBuilder sb = new System.Text.StringBuilder();

      foreach(cVirtualDgvVocColumn vc in vVirtualDgvVoc.Columns){
        int viColWidth_pix = dgv.Columns[vc.GridColumnName].Width;
        sb.Append(gV.DataStr(viColWidth_pix)).Append('/');
        viTotalWidth_pix += viColWidth_pix;
      }
      // The result is the total width followed by each column width, every value ending in '/'.
      // For example, widths 100 and 50 give "150/100/50/". The total is the sum of the column
      // widths, not the grid width.
      return gV.DataStr(viTotalWidth_pix) + '/'.ToString() + sb.ToString();
    } // ColWidthSequence()

    /// <summary>Alle bearbeiteten Werte ändern, wenn nötig. Konvertierungen für die Anzeige setzen, Abhängigkeiten.</summary>
    /// <param name="dgv">Das Datagridview.</param>
    /// <param name="vsColumnName">Spaltenname.</param>
    /// <param name="vobjValue">Der auszuwertende Wert.</param>
    internal static void SetColumnValueInEdit(cVirtualDgvVoc vVirtualDgvVoc, string vsColumnName, DataGridView dgv, object vobjValue, cVF vVF, int viVocID){
      cVirtualDgvVocColumn e_CurColumn = vVirtualDgvVoc.ColumnOfName(vsColumnName);
      if(e_CurColumn == null) return;

      e_CurColumn.EditValue = vobjValue;
      foreach(cVirtualDgvVocColumn vc in vVirtualDgvVoc.Columns){ // Alle virtuelle Tabellenspalten
        // Abhängige Spalten aktualisieren, wenn es aktualisierte Spalte ist
        if(e_CurColumn == vc) continue;
        switch(e_CurColumn.FieldType){
        case gM.nFT.CatName:
          // Only the reference column belonging to this category's table is updated. Columns of
          // other types or tables are skipped.
          if(vc.FieldType != gM.nFT.CatRef || vc.GridColumnName != cVFField.GridColumnNameInternal(gM.nFT.CatRef, e_CurColumn.CatTableName)) continue;
          string sCR = e_CurColumn.SetCatRef(vVF, viVocID, vobjValue);
          // When SetCatRef returns null, nothing else changes and the edited value stays as given.
          if(sCR == null) return;
          vc.EditValue = sCR;
          cMonoProblemWin.DGV_InvalidateCell(dgv, dgv.CurrentRow.Cells[vc.GridColumnName], vc.EditValue);
          // After the reference text is shown, the category's edit value is set to -1.
          e_CurColumn.EditValue = -1;
          // Every case returns after its first matching dependent column, so at most one other
          // column is updated per edit.
          return;
        case gM.nFT.CatRef: // Diese (wegen Verweis, nur Anzeige) aktualisieren
          if(vc.FieldType != gM.nFT.CatName || e_CurColumn.GridColumnName != cVFField.GridColumnNameInternal(gM.nFT.CatName, vc.CatTableName)) continue;
          // Editing a reference needs no dependent update; a matching category column only ends
          // the search.
          return;
        case gM.nFT.ResultsAge: // Diese aktualisieren
          if(vc.FieldType != (gM.nFT.ResultsLastLearned)) continue;
          cTrainResult vLast_ = new cTrainResult();
          // The edited age text is read as an age caption. The last-learned column is written only
          // when it yields an age, so text that cannot be read leaves that column unchanged.
          vLast_.AgeCaption = gV.ObjStr(e_CurColumn.EditValue, "", "");
          if(vLast_.HasAge) {
            vc.EditValue = vLast_.LastLearnedCaption;
            cMonoProblemWin.DGV_InvalidateCell(dgv, dgv.CurrentRow.Cells[vc.GridColumnName], vc.EditValue);
          }
          // The temporary result object is disposed on both paths.
          vLast_.Dispose();
          return;
        case gM.nFT.ResultsLastLearned: // Diese DateLstLrn aktualisieren
          if(vc.FieldType != gM.nFT.ResultsAge) continue;
          cTrainResult vAge_Train = new cTrainResult();
          // This is the reverse conversion of the DateLstLrn case, also applied only when an age
          // results.
          vAge_Train.LastLearnedCaption = gV.ObjStr(e_CurColumn.EditValue, "", "");
          if(vAge_Train.HasAge){
            vc.EditValue = vAge_Train.AgeCaption;
            cMonoProblemWin.DGV_InvalidateCell(dgv, dgv.CurrentRow.Cells[vc.GridColumnName], vc.EditValue);
          }
          vAge_Train.Dispose();
          return;
        } // switch FieldType
      } // alle virtuelle Tabellenspalten
    } // SetColumnValueInEdit()

    /// <summary>Alle Spalten mit virtueller Tabelle synchronisieren, alle Breiten und Sichtbarkeiten setzen. </summary>
    /// <param name="vVirtualDgvVoc">Virtuelle Tabelle und evtl. VF.</param>
    /// <param name="dgv">Das Datagridview.</param>
    /// <param name="viRowHeadersWidth_px">Die Breite der Spalte links im Datagridview, die nur die aktuelle Zeile anzeigt</param>
    /// <param name="viVscWidth_px">SystemInformation.VerticalScrollBarWidth im Normalfall</param>
    /// <param name="vVFUserOpt">Benutzereinstellungen, u.a. gespeicherte Breite der Spalten.</param>
    internal static void SetColWidth(cVirtualDgvVoc vVirtualDgvVoc, DataGridView dgv, int viRowHeadersWidth_px, int viVscWidth_px, cVFUserOpt vVFUserOpt) {
      string colTypeSequence = vVirtualDgvVoc.ColTypeSequence();
      dgv.RowHeadersWidth = viRowHeadersWidth_px;      
      int countT = 0, countVar = 0, countFix = 0, countPicOAud = 0;
      int huMinW = cOS.Pix(0);
      int huMinWFix = cOS.Pix(0);

      for(int vcIx = 0; vcIx < vVirtualDgvVoc.Columns.Count; vcIx++){
        cVirtualDgvVocColumn vc = vVirtualDgvVoc.Columns[vcIx];
        DataGridViewColumn dc = dgv.Columns[vc.GridColumnName];
        // Hidden columns are skipped, so they add nothing to the counts or to the minimum widths.
        if(!dc.Visible) continue;
        switch(colTypeSequence[vcIx]) {
        case 'n':
          countFix++;
          dc.Visible = true;
          dc.Width = cOS.Pix(53);
          huMinWFix += dc.Width;
          dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          break;
        case 'f':
          countFix++;
          dc.Visible = true;
          dc.Width = cOS.Pix(33);
          huMinWFix += dc.Width;
          dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          break;
        case 'b':
          countFix++;
          dc.Visible = true;
          dc.Width = cOS.Pix(24);
          huMinWFix += dc.Width;
          dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
          break;
        case 'c':
          countPicOAud++;
          dc.Visible = true;
          dc.Width = cOS.Pix(24);
          huMinWFix += dc.Width;
          dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
          break;
        case 't':
          countT++;
          dc.DefaultCellStyle.Alignment = vc.RightAlign ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
          break;
        case 'd':
          countVar++;
          dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          break;
        case 'e':
          break;
        } // switch
        // For 't' and 'd' columns, the current width is added unchanged, so the free space
        // computed later is whatever remains after these widths.
        huMinW += dc.Width;
      } // alle Spalten durchgehen, mit dgvc zum default Style

      // Versuche alte Spaltenbreiten wieder herzustellen
      string sOldColWidth = vVFUserOpt.msEditColWidth;

      // The saved setting holds one group per column layout, each starting with "[" + type
      // sequence + "]" and ending at the next "[" or at the end of the string. Only the group for
      // the current layout is used, so saved widths never carry over to a grid with different
      // column types.
      int iGrpStart = sOldColWidth.IndexOf("["+colTypeSequence+"]", StringComparison.Ordinal);
      if(iGrpStart >= 0){
        iGrpStart += ("[" + colTypeSequence + "]").Length;
        int iGrpEnd = sOldColWidth.IndexOf('[', iGrpStart);
        if(iGrpEnd < 0) iGrpEnd = sOldColWidth.Length;
        gV.cSplit collSplit = new gV.cSplit(sOldColWidth.Substring(iGrpStart, iGrpEnd - iGrpStart), '/');

        // The first value is the saved total, which ColWidthSequence writes ahead of the column
        // widths.
        int iOldWidthAll_pix = collSplit.NextDataInt();
        int iHueFixWidths = cOS.Pix(0);
        int hueVrbW = cOS.Pix(0);
        for(int iCharIx = 1; iCharIx <= colTypeSequence.Length; ++iCharIx){
          char vcType = char.ToLower(colTypeSequence[iCharIx-1]);
          int theVcWidth = collSplit.NextDataInt();
          switch(vcType) {
          case 'e':
            continue;
          case 'b':
          case 'c':
          case 'd':
          case 'f':
          case 'n':
            iHueFixWidths += theVcWidth;
            continue;
          case 't':
            hueVrbW += theVcWidth;
            break;
          } // switch FieldType
        } // alle erwarteten Spalten
        float iRatio = 1;
        // Only text columns scale with the grid, and fixed columns keep their saved widths. For
        // example, a grid 1000 wide with row headers 40, scroll bar 20, fixed widths 200 and an
        // old total of 600 gives (1000-40-20-200)/(600-200) = 1.85, so a saved text width of 100
        // becomes 185. When the old total does not exceed the fixed widths, the ratio stays 1.
        if(iOldWidthAll_pix - iHueFixWidths > 0)
          iRatio = (float)(dgv.Width - viRowHeadersWidth_px - viVscWidth_px - iHueFixWidths) / (iOldWidthAll_pix - iHueFixWidths);

        collSplit.ResetToFirstStr();
        collSplit.NextStr(); // Die erste ist die Gesamtbreite, nicht für die Spalten
        bool ok = true;
        for(int i = 0; i < vVirtualDgvVoc.Columns.Count; ++i){
          int theVcWidth = collSplit.NextDataInt();
          cVirtualDgvVocColumn vc = vVirtualDgvVoc.Columns[i];
          DataGridViewColumn dc = dgv.Columns[vc.GridColumnName];
          switch(colTypeSequence[i]){
          case 'n':
          case 'f':
          case 'b':
          case 'c':
          case 'd':
            dc.Width = theVcWidth;
            break;
          case 't':
            dc.Width = Convert.ToInt32(iRatio * theVcWidth);
            break;
          case 'e':
            break;
          } // switch FieldType
          // A missing or non-positive saved width stops the restore and falls through to default
          // sizing. Columns already set in this loop keep their restored widths until the default
          // sizing overwrites them.
          if(theVcWidth <= 0){
            ok = false;
            break;
          }
        } // alle Spalten durchgehen
        if(ok) return;
      }

      int rest = 0;
      if(countT > 0 || countVar > 0) // countT > 0. Wenn potentiell Textspalten vorkommen können
        rest = Convert.ToInt32((dgv.Width - viRowHeadersWidth_px - viVscWidth_px - huMinW) / (countT + 0.5 * countVar));

      if(!vVFUserOpt.mbAdaptColWidth){
        if(rest > 0) {
          for(int vcIx = 0; vcIx < vVirtualDgvVoc.Columns.Count; ++vcIx) {
            cVirtualDgvVocColumn vc = vVirtualDgvVoc.Columns[vcIx];
            DataGridViewColumn dc = dgv.Columns[vc.GridColumnName];
            if(colTypeSequence[vcIx] == 't')
              dc.Width += rest;
            if(colTypeSequence[vcIx] == 'd')
              dc.Width += gV.HalfFloor(rest);
          } // alle Spalten mit virtuelle Spalten durchgehen
          return;
        }
      } else {
        // Wenn eine Spaltenbreite so klein ist, dass man sie nicht anfassen kann, ist das Programm ziemlich unbrauchbar.
        // Sichtbaren Datagridviewspalten auf Mindestgröße setzen
        int den = 0;
        if(countT > 0 || countVar > 0)
          den = Convert.ToInt32((dgv.Width - viRowHeadersWidth_px - viVscWidth_px - huMinWFix) / (countT + 0.5 * countVar));
        else if(countFix>0)
          den = gV.DivRound(dgv.Width - viRowHeadersWidth_px - viVscWidth_px, countFix);
        else
          den = cOS.Pix(1); // zur Sicherheit, nicht 0
        // Text columns only get the computed width when it exceeds the width of a number column.
        // Otherwise every grid column is set to the same narrow width, so that none becomes too
        // small to grab.
        if(den > cOS.Pix(53)){
          for(int vcIx = 0; vcIx < vVirtualDgvVoc.Columns.Count; vcIx++){
            cVirtualDgvVocColumn vc = vVirtualDgvVoc.Columns[vcIx];
            DataGridViewColumn dc = dgv.Columns[vc.GridColumnName];
            switch(colTypeSequence[vcIx]) {
            case 'd':
              dc.Width = gV.HalfFloor(den);
              continue;
            case 't':
              dc.Width = den;
              continue;
            }
          }
          return;
        } else {
          // alle sichtbaren Spalten änderen: alle auf gleich schmal
          den = gV.DivFloor(dgv.Width - viRowHeadersWidth_px - viVscWidth_px, dgv.Columns.Count);
          foreach(cVirtualDgvVocColumn vc in vVirtualDgvVoc.Columns){
            dgv.Columns[vc.GridColumnName].Width = den;
          }
        }
      }
    } // SetColWidth()

    /// <summary>SetReadOnly.</summary>
    internal static void SetReadOnly(cVirtualDgvVoc vVirtualDgvVoc, DataGridView dgv){
      foreach(cVirtualDgvVocColumn vc in vVirtualDgvVoc.Columns){
        dgv.Columns[vc.GridColumnName].ReadOnly = vc.IsReadOnly;
      }
    } // SetReadOnly()
  } // C
} // N
