namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Collections;

    /// <summary>
    /// All cells of the grid: by row and column index, or walked row by row.
    /// </summary>
    public class iGCellCollection : IEnumerable
    {
        private readonly iGrid fGrid;

        internal iGCellCollection(iGrid grid)
        {
            this.fGrid = grid;
        }

        public iGCell this[int rowIndex, int colIndex]
        {
            get
            {
                if ((rowIndex < 0) || (rowIndex >= this.fGrid.fRowCount) || (colIndex < 0) || (colIndex >= this.fGrid.fColCount))
                {
                    throw new ArgumentOutOfRangeException();
                }
                return new iGCell(this.fGrid, rowIndex, colIndex);
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int row = 0; row < this.fGrid.fRowCount; row++)
            {
                for (int col = 0; col < this.fGrid.fColCount; col++)
                {
                    yield return new iGCell(this.fGrid, row, col);
                }
            }
        }
    }

    /// <summary>
    /// The selected cells, row by row. It is a live view: it always reflects the current
    /// selection, so a cell deselected while walking it by index drops out of it.
    /// </summary>
    public class iGSelectedCellCollection : IEnumerable
    {
        private readonly iGrid fGrid;

        internal iGSelectedCellCollection(iGrid grid)
        {
            this.fGrid = grid;
        }

        public int Count
        {
            get
            {
                int count = 0;
                foreach (iGCell cell in this)
                {
                    count++;
                }
                return count;
            }
        }

        public iGCell this[int index]
        {
            get
            {
                foreach (iGCell cell in this)
                {
                    if (index-- == 0)
                    {
                        return cell;
                    }
                }
                throw new ArgumentOutOfRangeException("index");
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int row = 0; row < this.fGrid.fRowCount; row++)
            {
                for (int col = 0; col < this.fGrid.fColCount; col++)
                {
                    if (this.fGrid.GetCellDataInternal(row, col).Selected)
                    {
                        yield return new iGCell(this.fGrid, row, col);
                    }
                }
            }
        }
    }
}
