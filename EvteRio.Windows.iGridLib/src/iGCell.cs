namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Drawing;

    /// <summary>
    /// A cell of the grid, by row and column index. The object is a view: it reads and writes the
    /// grid's own cell data, so two objects for the same cell are interchangeable.
    /// </summary>
    public class iGCell
    {
        private readonly iGrid fGrid;
        private readonly int fRowIndex;
        private readonly int fColIndex;

        internal iGCell(iGrid grid, int rowIndex, int colIndex)
        {
            this.fGrid = grid;
            this.fRowIndex = rowIndex;
            this.fColIndex = colIndex;
        }

        private iGCellData Data
        {
            get { return this.fGrid.GetCellDataInternal(this.fRowIndex, this.fColIndex); }
        }

        /// <summary>
        /// The value the cell holds and shows.
        /// </summary>
        public object Value
        {
            get { return this.Data.Value; }
            set
            {
                this.Data.Value = value;
                this.fGrid.InvalidateCell(this.fRowIndex, this.fColIndex);
            }
        }

        /// <summary>
        /// The text shown in the cell: its value as text, or an empty string without a value.
        /// </summary>
        public string Text
        {
            get { return this.fGrid.GetCellText(this.fRowIndex, this.fColIndex); }
        }

        /// <summary>
        /// Whether the cell is selected. A change raises the grid's SelectionChanged event.
        /// </summary>
        public bool Selected
        {
            get { return this.Data.Selected; }
            set { this.fGrid.SetCellSelected(this.fRowIndex, this.fColIndex, value); }
        }

        public int RowIndex
        {
            get { return this.fRowIndex; }
        }

        public int ColIndex
        {
            get { return this.fColIndex; }
        }

        public iGRow Row
        {
            get { return this.fGrid.Rows[this.fRowIndex]; }
        }

        public iGCol Col
        {
            get { return this.fGrid.Cols[this.fColIndex]; }
        }

        /// <summary>
        /// The background colour, or Color.Empty for the grid's cell background.
        /// </summary>
        public Color BackColor
        {
            get { return this.Data.BackColor; }
            set
            {
                this.Data.BackColor = value;
                this.fGrid.InvalidateCell(this.fRowIndex, this.fColIndex);
            }
        }

        /// <summary>
        /// The text colour, or Color.Empty for the window text colour (SystemColors.WindowText).
        /// </summary>
        public Color ForeColor
        {
            get { return this.Data.ForeColor; }
            set
            {
                this.Data.ForeColor = value;
                this.fGrid.InvalidateCell(this.fRowIndex, this.fColIndex);
            }
        }

        /// <summary>
        /// Whether the user can select the cell and make it current; NotSet leaves it to the row's
        /// and the column's cell styles.
        /// </summary>
        public iGBool Selectable
        {
            get { return this.Data.Selectable; }
            set { this.Data.Selectable = value; }
        }
    }
}
