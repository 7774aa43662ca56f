namespace EvteRio.Windows.iGridLib
{
    using System;

    /// <summary>
    /// A column of the grid, by index; a view of the grid's own column data.
    /// </summary>
    public class iGCol
    {
        private readonly iGrid fGrid;
        private readonly int fIndex;

        internal iGCol(iGrid grid, int index)
        {
            this.fGrid = grid;
            this.fIndex = index;
        }

        public int Index
        {
            get { return this.fIndex; }
        }

        /// <summary>
        /// The column's cells, by row index.
        /// </summary>
        public iGColCellCollection Cells
        {
            get { return new iGColCellCollection(this.fGrid, this.fIndex); }
        }

        public int Width
        {
            get { return this.fGrid.GetColDataInternal(this.fIndex).Width; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", iGExceptionStrings.cWidthIsOutOfRanges);
                }
                this.fGrid.GetColDataInternal(this.fIndex).Width = value;
                this.fGrid.RecalcLayout();
            }
        }

        /// <summary>
        /// The style of the column's cells; the row's style comes before it.
        /// </summary>
        public iGCellStyle CellStyle
        {
            get { return this.fGrid.GetColDataInternal(this.fIndex).CellStyle; }
            set
            {
                this.fGrid.GetColDataInternal(this.fIndex).CellStyle = value;
                this.fGrid.Invalidate();
            }
        }

        /// <summary>
        /// Scrolls the grid horizontally so that the column is in view.
        /// </summary>
        public void EnsureVisible()
        {
            this.fGrid.EnsureColVisible(this.fGrid.GetColOrder(this.fIndex));
        }
    }

    /// <summary>
    /// The cells of one column, by row index.
    /// </summary>
    public class iGColCellCollection
    {
        private readonly iGrid fGrid;
        private readonly int fColIndex;

        internal iGColCellCollection(iGrid grid, int colIndex)
        {
            this.fGrid = grid;
            this.fColIndex = colIndex;
        }

        public iGCell this[int rowIndex]
        {
            get { return this.fGrid.Cells[rowIndex, this.fColIndex]; }
        }
    }

    /// <summary>
    /// The columns of the grid. Setting Count adds columns at the end or removes columns from the
    /// end.
    /// </summary>
    public class iGColCollection
    {
        private readonly iGrid fGrid;

        internal iGColCollection(iGrid grid)
        {
            this.fGrid = grid;
        }

        public int Count
        {
            get { return this.fGrid.fColCount; }
            set { this.fGrid.SetColCount(value); }
        }

        public iGCol this[int index]
        {
            get
            {
                if ((index < 0) || (index >= this.fGrid.fColCount))
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return new iGCol(this.fGrid, index);
            }
        }
    }
}
