using System;
using System.Drawing;
using EvteRio.Windows.iGridLib;

namespace TorvaRia
{
    /// <summary>
    /// Moves an ATable in and out of a grid. The grid shows the Y axis (TPS) from the top down, so
    /// grid row = last table row - table row, and the X axis labels (RPM) go in the last row. A
    /// table with more than one column gets its Y labels in column 0, which is frozen; a one-column
    /// table (the cut levels) fills column 0 itself. Heading cells are the ones whose row or column
    /// style is marked Selectable.
    /// </summary>
    public class ATableManagement
    {
        /// <summary>
        /// Fills the grid with the table's values as text made by modifier. tracking tells whether
        /// the grid follows the live operating point; the fill is the same either way.
        /// </summary>
        public static void LoadTableIntoGrid(iGrid grid, ATable table, AIncModifier modifier, bool tracking)
        {
            LoadTableIntoGrid(grid, table, null, modifier, tracking);
        }

        /// <summary>
        /// As above, and each data cell gets the back colour its TableCellColor in colors calls for.
        /// Without colors, or for Default, a cell goes back to the grid's own colours, since the
        /// value colouring after a load leaves zero cells as they are.
        /// </summary>
        public static void LoadTableIntoGrid(iGrid grid, ATable table, ATable colors, AIncModifier modifier, bool tracking)
        {
            int labelCols = GetLabelColCount(table);
            int rows = table.YAxis.GetSize();
            int cols = table.XAxis.GetSize();

            // The layout is only built when the size changes, so fonts the form sets on the
            // heading styles stay.
            if ((rows + 1 != grid.Rows.Count) || (cols + labelCols != grid.Cols.Count))
            {
                grid.Cols.Count = cols + labelCols;
                grid.Rows.Count = rows + 1;
                grid.FrozenArea.ColCount = labelCols;
                if (0 < labelCols)
                {
                    grid.Cols[0].CellStyle = CreateHeadingStyle();
                }
                grid.Rows[rows].CellStyle = CreateHeadingStyle();
            }

            for (int row = 0; row < rows; row++)
            {
                int gridRow = rows - 1 - row;
                if (0 < labelCols)
                {
                    grid.Cells[gridRow, 0].Value = table.YAxis.GetLabelByIndex(row);
                }
                for (int col = 0; col < cols; col++)
                {
                    iGCell cell = grid.Cells[gridRow, col + labelCols];
                    cell.Value = modifier.ToString(table.GetCellByIndex(col, row));
                    // GoodRealtime and GoodAverage cells are shown yellow.
                    bool isMarked = (null != colors) && (TableCellColor.Default != (TableCellColor)colors.GetCellByIndex(col, row));
                    cell.BackColor = isMarked ? Color.Yellow : Color.Empty;
                    cell.ForeColor = Color.Empty;
                }
            }
            for (int col = 0; col < cols + labelCols; col++)
            {
                // The corner cell, and the label row of a one-column table, stay empty.
                grid.Cells[rows, col].Value = ((0 == labelCols) || (0 == col)) ? "" : table.XAxis.GetLabelByIndex(col - 1);
            }
        }

        /// <summary>
        /// Parses the data cells back into the table with modifier; the layout is the one
        /// LoadTableIntoGrid made.
        /// </summary>
        public static void RetrieveTableFromGrid(iGrid grid, ATable table, AIncModifier modifier)
        {
            int labelCols = GetLabelColCount(table);
            int rows = table.YAxis.GetSize();
            for (int row = 0; row < rows; row++)
            {
                for (int col = 0; col < table.XAxis.GetSize(); col++)
                {
                    object value = grid.Cells[rows - 1 - row, col + labelCols].Value;
                    table.SetCellByIndex(col, row, modifier.ParseValue(Convert.ToString(value)));
                }
            }
        }

        private static int GetLabelColCount(ATable table)
        {
            return (1 < table.XAxis.GetSize()) ? 1 : 0;
        }

        private static iGCellStyle CreateHeadingStyle()
        {
            iGCellStyle style = new iGCellStyle(false);
            style.Selectable = iGBool.True;
            return style;
        }
    }
}
