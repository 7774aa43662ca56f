namespace EvteRio.Windows.iGridLib
{
    using System;

    /// <summary>
    /// A row of the grid, by index; a view of the grid's own row data.
    /// </summary>
    public class iGRow
    {
        private readonly iGrid fGrid;
        private readonly int fIndex;

        internal iGRow(iGrid grid, int index)
        {
            this.fGrid = grid;
            this.fIndex = index;
        }

        public int Index
        {
            get { return this.fIndex; }
        }

        /// <summary>
        /// The row's cells, by column index.
        /// </summary>
        public iGRowCellCollection Cells
        {
            get { return new iGRowCellCollection(this.fGrid, this.fIndex); }
        }

        public int Height
        {
            get { return this.fGrid.GetRowDataInternal(this.fIndex).Height; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", iGExceptionStrings.cHeightCannotBeLessThanZero);
                }
                this.fGrid.GetRowDataInternal(this.fIndex).Height = value;
                this.fGrid.RecalcLayout();
            }
        }

        /// <summary>
        /// The style of the row's cells; it comes before the column's style.
        /// </summary>
        public iGCellStyle CellStyle
        {
            get { return this.fGrid.GetRowDataInternal(this.fIndex).CellStyle; }
            set
            {
                this.fGrid.GetRowDataInternal(this.fIndex).CellStyle = value;
                this.fGrid.Invalidate();
            }
        }
    }

    /// <summary>
    /// The cells of one row, by column index.
    /// </summary>
    public class iGRowCellCollection
    {
        private readonly iGrid fGrid;
        private readonly int fRowIndex;

        internal iGRowCellCollection(iGrid grid, int rowIndex)
        {
            this.fGrid = grid;
            this.fRowIndex = rowIndex;
        }

        public iGCell this[int colIndex]
        {
            get { return this.fGrid.Cells[this.fRowIndex, colIndex]; }
        }
    }

    /// <summary>
    /// The rows of the grid. Setting Count adds empty rows at the end or removes rows from the
    /// end.
    /// </summary>
    public class iGRowCollection
    {
        private readonly iGrid fGrid;

        internal iGRowCollection(iGrid grid)
        {
            this.fGrid = grid;
        }

        public int Count
        {
            get { return this.fGrid.fRowCount; }
            set { this.fGrid.SetRowCount(value); }
        }

        public iGRow this[int index]
        {
            get
            {
                if ((index < 0) || (index >= this.fGrid.fRowCount))
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return new iGRow(this.fGrid, index);
            }
        }
    }
}
