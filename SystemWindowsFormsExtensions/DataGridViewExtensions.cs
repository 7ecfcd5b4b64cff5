namespace System.Windows.Forms.Extensions {
    public static class DataGridViewExtensions {

        /// <summary>
        /// Moves the current cell to the next column in the current row, or to the first column of the next row
        /// </summary>
        public static void MoveToNextRowInColumn(this DataGridView dgv) {
            int currentcolumn = dgv.CurrentCell.ColumnIndex;
            int currentrow = dgv.CurrentCell.RowIndex;
            // On the last column, this wraps to column 0 of the next row; on the last row, the
            // current cell stays where it is.
            if (currentcolumn == dgv.Columns.Count - 1) {
                if (currentrow + 1 < dgv.Rows.Count)
                    dgv.CurrentCell = dgv[0, currentrow + 1];
            } else {
                dgv.CurrentCell = dgv[currentcolumn + 1, currentrow];
            }
        }
    }
}
