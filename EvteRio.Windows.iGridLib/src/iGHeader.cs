namespace EvteRio.Windows.iGridLib
{
    using System;

    /// <summary>
    /// The column header band at the top of the grid: one plain box above each column.
    /// </summary>
    public class iGHeader
    {
        private readonly iGrid fGrid;
        private bool fDrawSystem = true;
        private int fHeight = 20;
        private bool fVisible = true;

        internal iGHeader(iGrid grid)
        {
            this.fGrid = grid;
        }

        /// <summary>
        /// Whether the header boxes are drawn as system buttons (true) or flat.
        /// </summary>
        public bool DrawSystem
        {
            get { return this.fDrawSystem; }
            set
            {
                this.fDrawSystem = value;
                this.fGrid.Invalidate();
            }
        }

        public int Height
        {
            get { return this.fHeight; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", iGExceptionStrings.cHeightCannotBeLessThanZero);
                }
                this.fHeight = value;
                this.fGrid.RecalcLayout();
            }
        }

        public bool Visible
        {
            get { return this.fVisible; }
            set
            {
                this.fVisible = value;
                this.fGrid.RecalcLayout();
            }
        }
    }

    /// <summary>
    /// The frozen part of the grid: the first ColCount columns stay in place while the others
    /// scroll horizontally.
    /// </summary>
    public class iGFrozenArea
    {
        private readonly iGrid fGrid;

        internal iGFrozenArea(iGrid grid)
        {
            this.fGrid = grid;
        }

        public int ColCount
        {
            get { return this.fGrid.fFrozenColCount; }
            set
            {
                this.fGrid.fFrozenColCount = value;
                this.fGrid.RecalcLayout();
            }
        }
    }
}
