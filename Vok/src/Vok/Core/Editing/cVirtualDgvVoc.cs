/*
 * Holds the ordered list of column descriptors for a virtual vocabulary grid and sends each
 * per-cell read, write and edit-buffer operation to the column whose grid name matches. Columns
 * are registered through Add, which numbers them in insertion order, and are then looked up by
 * name. To edit a row, call ReadEditValues to copy each column's current value into its edit
 * buffer and record the row index. WriteEditValues then pushes every buffer back, and RowValidated
 * clears the row marker. ClearEditValues resets the buffers to per-field blanks, and
 * ColTypeSequence encodes the column list as one type letter per column.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Vok.Core.Editing
{
    public class cVirtualDgvVoc
    {
        #region Column Types
        /// <summary>
        /// One-letter codes that ColTypeSequence emits, one per column, to describe how the
        /// column's content is typed.
        /// </summary>
        public const char maTAB_COL_NUM = 'n';
        public const char maTAB_COL_SHORT_NUM = 'f';
        public const char maTAB_COL_BLN = 'b';
        public const char maTAB_COL_BUTTON = 'c';
        public const char maTAB_COL_DATE = 'd';
        public const char maTAB_COL_TEXT = 't';
        #endregion Column Types


        /// <summary>
        /// Columns in registration order. Add columns through Add rather than directly, so that
        /// DisplayIndex stays equal to the column's position.
        /// </summary>
        public List<cVirtualDgvVocColumn> Columns { get; } = new List<cVirtualDgvVocColumn>();
        /// <summary>
        /// Next display index to hand out. It equals the number of columns added through Add.
        /// </summary>
        private int miDisplayIndexCount;

        /// <summary>
        /// Index of the grid row whose values are currently buffered in the columns' edit values,
        /// or -1 when none is. ReadEditValues sets it and RowValidated resets it.
        /// </summary>
        internal int mjRowInEdit = -1;

        public cVirtualDgvVoc()
        {
            miDisplayIndexCount = 0;
        }

        /// <summary>
        /// The display index is assigned before the column is appended, so the first column gets 0,
        /// the second 1, and so on, matching its position in Columns.
        /// </summary>
        public void Add(cVirtualDgvVocColumn vNewColumn)
        {
            vNewColumn.DisplayIndex = miDisplayIndexCount;
            Columns.Add(vNewColumn);
            miDisplayIndexCount++;
        }

        /// <summary>
        /// Linear scan using exact, case-sensitive string equality. If names repeat, the first
        /// match wins; if nothing matches, the result is null.
        /// </summary>
        public cVirtualDgvVocColumn ColumnOfName(string vsColumnName)
        {
            foreach (cVirtualDgvVocColumn zColumn in Columns)
            {
                if (zColumn.GridColumnName == vsColumnName)
                    return zColumn;
            }
            return null;
        }

        /// <summary>
        /// Returns the buffered edit value, not the stored data. Returns null when the name matches
        /// no column.
        /// </summary>
        internal object GetColumnValueInEdit(string vsColumnName)
        {
            cVirtualDgvVocColumn zColumn = ColumnOfName(vsColumnName);
            if (zColumn != null)
                return zColumn.EditValue;
            else
                return null;
        }

        /// <summary>
        /// Reads live data for one cell by delegating to the named column. An unknown name gives
        /// null, and the column itself also returns null when its lookup throws.
        /// </summary>
        internal object GetColumnValue(
            string vsColumnName,
            VF.cVF vVF,
            VF.cAct vAct,
            cHashItems<VF.cTrainResult> vTrainResults,
            int viVocID,
            Training.Sys.cGraphStyle vGraphStyleTut,
            bool vbForEdit,
            cUI vUI)
        {
            cVirtualDgvVocColumn zColumn = ColumnOfName(vsColumnName);
            if (zColumn != null)
                return zColumn.Value(vVF, vAct, vTrainResults, viVocID, vGraphStyleTut, vbForEdit, vUI);
            else
                return null;
        }

        internal void SetColumnValue(
            string vsColumnName,
            VF.cVF vVF,
            VF.cAct vAct,
            cHashItems<VF.cTrainResult> vTrainResults,
            int viVocID,
            Training.Sys.cGraphStyle vGraphStyleTut,
            object vobjValue,
            cUI vUI)
        {
            cVirtualDgvVocColumn zColumn = ColumnOfName(vsColumnName);
            gM.AssertTrue(zColumn != null); // should never be called with an invalid column name!
            // The null check keeps the call from running against a missing column, whatever the
            // assertion above does.
            if (zColumn != null)
                zColumn.SetValue(vVF, vAct, vTrainResults, viVocID, vGraphStyleTut, vobjValue, vUI);
        }

        internal void ReadEditValues(
            VF.cVF vVF,
            VF.cAct vAct,
            cHashItems<VF.cTrainResult> vTrainResults,
            int viVocID,
            Training.Sys.cGraphStyle vGraphStyleTut,
            cUI vUI,
            int vjRowIndex)
        {
            // Every column is buffered, not only edited ones. vbForEdit is passed as true, so
            // category reference columns yield their edit form. The row index is recorded only
            // after all columns are read.
            foreach (cVirtualDgvVocColumn zColumn in Columns)
            {
                zColumn.EditValue = zColumn.Value(vVF, vAct, vTrainResults, viVocID, vGraphStyleTut, true, vUI);
            }
            mjRowInEdit = vjRowIndex;
        }

        internal void WriteEditValues(
            VF.cVF vVF,
            VF.cAct vAct,
            cHashItems<VF.cTrainResult> vTrainResults,
            int viVocID,
            Training.Sys.cGraphStyle vGraphStyleTut,
            cUI vUI)
        {
            // Writes back every column's buffer, read-only ones included, and leaves it to each
            // column's SetValue what happens. The ID and base sort columns, for example, do
            // nothing. Run ReadEditValues or ClearEditValues first so the buffers hold values for
            // this row.
            foreach (cVirtualDgvVocColumn zColumn in Columns)
            {
                zColumn.SetValue(vVF, vAct, vTrainResults, viVocID, vGraphStyleTut, zColumn.EditValue, vUI);
            }
        }

        internal void RowValidated()
        {
            // Only the row marker is reset; the buffered values stay as they were.
            mjRowInEdit = -1;
        }

        /// <summary>
        /// Resets each buffer to its field's blank default, for example -1 for a category name
        /// column or the default caption for result columns.
        /// </summary>
        internal void ClearEditValues(Training.Sys.cGraphStyle vGraphStyleTut)
        {
            foreach (cVirtualDgvVocColumn zColumn in Columns)
            {
                zColumn.ClearEditValue(vGraphStyleTut);
            }
        }

        /// <summary>
        /// Builds one character per column in list order, with any field type not listed falling
        /// back to text. For example, columns VocID, VocCapt1 and UserBook give "ntb".
        /// </summary>
        public string ColTypeSequence()
        {
            StringBuilder zSB = new StringBuilder(Columns.Count);
            foreach (cVirtualDgvVocColumn zColumn in Columns)
            {
                switch (zColumn.FieldType)
                {
                    case gM.nFT.UserBook:
                    case gM.nFT.UserFilter:
                        zSB.Append(maTAB_COL_BLN);
                        break;
                    case gM.nFT.CatName:
                        zSB.Append(maTAB_COL_BUTTON);
                        break;
                    case gM.nFT.ResultsLastLearned:
                    case gM.nFT.ResultsFirstLearned:
                    case gM.nFT.VocCreated:
                    case gM.nFT.VocChanged:
                        zSB.Append(maTAB_COL_DATE);
                        break;
                    case gM.nFT.ResultsAge:
                    case gM.nFT.ResultsValue:
                    case gM.nFT.ResultsUnits:
                    case gM.nFT.TutBox:
                        zSB.Append(maTAB_COL_SHORT_NUM);
                        break;
                    case gM.nFT.VocID:
                    case gM.nFT.VocBaseSort:
                    case gM.nFT.UserSort:
                        zSB.Append(maTAB_COL_NUM);
                        break;
                    default:
                        zSB.Append(maTAB_COL_TEXT);
                        break;
                } // switch
            } // for each zColumn
            return zSB.ToString();
        }

        #region Read-Only

        internal void DisplayReadOnlyErrorMsg(string vsColumnName, cUI vUI)
        {
            // Forwards to the named column, which shows a message only for some field types. An
            // unknown name does nothing.
            cVirtualDgvVocColumn zColumn = ColumnOfName(vsColumnName);
            if (zColumn != null)
                zColumn.DisplayReadOnlyErrorMsg(vUI);
        }

        #endregion Read-Only

    }
}
