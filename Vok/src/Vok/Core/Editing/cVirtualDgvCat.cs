/*
 * Serves the rows and columns of a grid that shows the items of one category by row index. Each
 * cVirtualDgvCatColumn reads and writes one property of an item. Editing goes through a buffer:
 * ReadEditValues loads a row into the columns' EditValue, SetColumnValueInEdit changes values and
 * marks the entry changed, WriteEditValues stores them back into the items, and RowValidated ends
 * the edit. Renaming an item can also rename the items that follow it.
 */
using System;
using System.Collections.Generic;
using Vok.Core.VF;

namespace Vok.Core.Editing {
  public class cVirtualDgvCat {

    private cCat
                mCat;
    bool
                mbEntryChanged;

    public cCat Cat { get { return mCat; } }
    public int CatItemCount { get { return mCat.ItemCount; } }
    public IEnumerable<cVirtualDgvCatColumn> Columns { get { return mColumns; } }

    List<cVirtualDgvCatColumn>
                mColumns = new List<cVirtualDgvCatColumn>();
    /// <summary>
    /// The row whose values are in the edit buffer, or -1 when no row is being edited.
    /// </summary>
    internal int
                mjRowInEdit = -1;

    public cVirtualDgvCat(cCat vCat) {
      mCat = vCat;
    }

    public void Add(cVirtualDgvCatColumn vColumn) {
      mColumns.Add(vColumn);
    }

    private cVirtualDgvCatColumn ColumnOfName(String vsColumnName) {
      foreach (cVirtualDgvCatColumn Column in mColumns) {
        if (Column.GridColumnName == vsColumnName) {
          return Column;
        }
      }
      return null;
    }

    internal object GetColumnValueInEdit(String vsColumnName) {
      cVirtualDgvCatColumn Column = ColumnOfName(vsColumnName);
      // An unknown column name gives null.
      return Column == null ? default(object) : Column.EditValue;
    }

    internal void SetColumnValueInEdit(String vsColumnName, object vobjValue) {
      cVirtualDgvCatColumn Column = ColumnOfName(vsColumnName);
      if (Column == null) {
        return;
      }
      Column.EditValue = vobjValue;
      // Only changes made here count; ReadEditValues, ClearEditValues and RowValidated reset the
      // flag.
      mbEntryChanged = true;
    }

    public object GetColumnValue(string vsColumnName, int vjRowIndex) {
      cVirtualDgvCatColumn Column = ColumnOfName(vsColumnName);
      return Column == null ? default(object) : Column.GetValue(mCat, vjRowIndex);
    }

    internal Boolean SetColumnValue_UNUSED(string vsColumnName, int vjRowIndex, String vsValue, cUI vUI) {
      cVirtualDgvCatColumn Column = ColumnOfName(vsColumnName);
      if (Column == null) {
        gM.UnexpectedCase("");
        return false;
      }
      Boolean bOtherCatNamesChanged = false;
      Column.SetValue(mCat, vjRowIndex, vsValue, vUI, out bOtherCatNamesChanged);
      return bOtherCatNamesChanged;
    }

    internal void ReadEditValues(int vjRowIndex) {
      foreach (cVirtualDgvCatColumn Column in mColumns) {
        Column.EditValue = Column.GetValue(mCat, vjRowIndex);
      }
      mjRowInEdit = vjRowIndex;
      mbEntryChanged = false;
    }

    /// <summary>
    /// Writes each column's trimmed edit value into row vjRowIndex, skipping an empty scope on a
    /// new row. Returns true when a rename also renamed following rows.
    /// </summary>
    internal Boolean WriteEditValues(int vjRowIndex, Boolean vbIsNewRow, cUI vUI) {
      Boolean bOtherCatNamesChanged = false;
      foreach (cVirtualDgvCatColumn Column in mColumns) {
        String sEditValueTrim = Column.EditValueTrim;
        if (vbIsNewRow && Column.Type == cVirtualDgvCatColumn.nType.Scope && String.IsNullOrEmpty(sEditValueTrim)) {
          continue;
        }
        Boolean bBoolAfterSet = false;
        Column.SetValue(mCat, vjRowIndex, Column.EditValueTrim, vUI, out bBoolAfterSet);
        bOtherCatNamesChanged |= bBoolAfterSet;
      }
      return bOtherCatNamesChanged;
    }

    public void RowValidated() {
      mjRowInEdit = -1;
      mbEntryChanged = false;
    }

    internal void ClearEditValues() {
      foreach (cVirtualDgvCatColumn Column in mColumns) {
        Column.ClearEditValue();
      }
      mbEntryChanged = false;
    }

    internal Boolean EntryChanged {
      // True only while a row is in edit and a value has been set since it was read.
      get { return mjRowInEdit >= 0 && mbEntryChanged; }
    }

    internal void DisplayReadOnlyErrorMsg(String vsColumnName, cUI vUI) {
      cVirtualDgvCatColumn Column = ColumnOfName(vsColumnName);
      if (Column != null) {
        Column.DisplayReadOnlyErrorMsg(vUI);
      }
    }

  }

  public class cVirtualDgvCatColumn {

    public String GridColumnName { get; private set; }
    public nType Type { get; private set; }
    /// <summary>
    /// The trimmed edit value, or "" when none is held.
    /// </summary>
    internal String EditValueTrim {
      get { return String.IsNullOrEmpty(msEditValue) ? "" : msEditValue.Trim(); }
    }

    public cVirtualDgvCatColumn(string vsName, nType veType) {
      GridColumnName = vsName;
      Type = veType;
    }

    private String
                msEditValue;

    internal void ClearEditValue() {
      msEditValue = "";
    }

    internal object EditValue {
      get { return msEditValue; }
      // Converts any value with gV.ObjStr and trims it, so the buffer always holds a string.
      set { msEditValue = gV.ObjStr(value, "", "").Trim(); }
    }

    /// <summary>
    /// Returns the column's display text for the row. Returns null for a row out of range, an
    /// unknown type, or an exception, which is reported.
    /// </summary>
    internal object GetValue(cCat vCat, int viRowIndex) {
      try {
        if (viRowIndex < 0 || viRowIndex >= vCat.ItemCount) {
          return null;
        }
        cCatItem CatItem = vCat[viRowIndex];
        switch (Type) {
          case nType.LineNum:
            return gV.CultStr(CatItem.LineNum);
          case nType.Name:
            return CatItem.Name;
          case nType.Scope:
            return CatItem.ScopeTextForDisplayEditAndExport;
          default:
            gM.UnexpectedCase("");
            return null;
        }
      }
      catch (Exception Exception) {
        gM.ErrorMsgDev(Exception, "", "");
        return null;
      }
    }

    internal void SetValue(cCat vCat, int vjRowIndex, String vsValue, cUI vUI, out Boolean rbOtherCatNamesChanged) {
      // Set to false first, so it stays false on every early return. A row out of range does
      // nothing, and a LineNum column is never written.
      rbOtherCatNamesChanged = false;
      try {
        if (vjRowIndex < 0 || vjRowIndex >= vCat.ItemCount) {
          return;
        }
        vsValue = String.IsNullOrEmpty(vsValue) ? "" : vsValue.Trim();
        cCatItem CatItem = vCat[vjRowIndex];
        switch (Type) {
          case nType.LineNum:
            break;
          case nType.Name:
            String sNameOld = CatItem.Name;
            CatItem.Name = vsValue;
            String sNameNew = CatItem.Name;
            // The name is compared after the setter has run, so a value that the item turns into
            // an empty or unchanged name ends the method here.
            if (String.IsNullOrEmpty(sNameNew) || sNameNew == sNameOld) {
              return;
            }
            // Both names are passed through gIO.WithExtension with a backslash; only following
            // rows whose names begin with the old result are offered for renaming.
            sNameOld = gIO.WithExtension(sNameOld, '\\'.ToString());
            sNameNew = gIO.WithExtension(sNameNew, '\\'.ToString());

            // Counts only the contiguous run of following rows; the scan stops at the first row
            // that does not start with the old prefix.
            int iNext = vjRowIndex + 1;
            while (iNext < vCat.ItemCount && gV.StrBeginsWithB(vCat[iNext].Name, sNameOld)) {
              iNext += 1;
            }
            int iCount = iNext - (vjRowIndex + 1);
            if (iCount == 0) {
              return;
            }
            string sMsg = gV.Tx(vUI.Res(10535, "Möchten Sie die nachfolgenden ~1 Einträge, deren Kapitelnamen ebenfalls mit '~2' beginnen, mit umbenennen?"), new String[] { gV.CultStr(iCount, true), sNameOld });
            if (gM.OS.MsgBox(sMsg, vUI.Res(10536, "Nachfolgende Einträge mit umbenennen?"), Vok.Core.cOS.MessageBoxButtons.YesNo, Vok.Core.cOS.MessageBoxDefaultButton.Button1) == Vok.Core.cOS.DialogResult.Yes) {
              for (int jNext = vjRowIndex + 1; jNext < iNext; jNext++) {
                // The old prefix is replaced by the new one: with prefixes "A\" and "B\", the row
                // "A\x" becomes "B\x".
                vCat[jNext].Name = sNameNew + vCat[jNext].Name.Substring(sNameOld.Length);
              }
              rbOtherCatNamesChanged = true;
            }
            break;
          case nType.Scope:
            CatItem.ScopeTextForDisplayEditAndExport = vsValue;
            break;
          default:
            gM.UnexpectedCase("");
            break;
        }
      }
      catch (Exception Exception) {
        gM.ErrorMsgDev(Exception, "", "");
      }
    }

    /// <summary>
    /// Only the line number column is read-only; an unknown type is reported and treated as
    /// read-only.
    /// </summary>
    public Boolean IsReadOnly {
      get {
        switch (Type) {
          case nType.LineNum:
            return true;
          case nType.Name:
            return false;
          case nType.Scope:
            return false;
          default:
            gM.UnexpectedCase("");
            return true;
        }
      }
    }

    /// <summary>
    /// Only the line number column shows a message; other types show nothing.
    /// </summary>
    internal void DisplayReadOnlyErrorMsg(cUI vUI) {
      switch (Type) {
        case nType.LineNum:
          String sMsg = vUI.Res(5809, "Die fortlaufende Nummerierung in dieser Spalte wird automatisch erzeugt und kann nicht direkt verändert werden.");
          sMsg += " " + vUI.Res(5810, "Wenn Sie die Reihenfolge der Einträge in dieser Tabelle verändern möchten, verwenden Sie dazu bitte die Funktion 'Zusatzkategorien / Bearbeiten'!");
          vUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
          break;
      }
    }

    public enum nType { LineNum = 0, Name = 1, Scope = 7 }

  }

}
