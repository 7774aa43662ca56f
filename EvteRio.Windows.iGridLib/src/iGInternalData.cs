namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// What the mouse is over or holds: the area, the cell (row index and display order of the
    /// column) with its bounds, and the state. It is a struct, so Empty is copied, never shared.
    /// </summary>
    internal struct iGMouseEventsData
    {
        public static readonly iGMouseEventsData Empty = new iGMouseEventsData();

        public int RowIndex;
        public int RowSpan;
        public int ColOrder;
        public int ColSpan;
        public iGMouseArea Area;
        public iGControlState State;
        public Rectangle Bounds;
        public Point MousePos;
        public object Tag;
        public bool IsHeaderExtraCell;
        public bool IsRowHdrHdr;
        public iGElemControl ElemControl;
        public MouseButtons Button;

        public iGMouseEventsData(int rowIndex, int rowSpan, int colOrder, int colSpan, iGMouseArea area, iGControlState state, Rectangle bounds, Point mousePos, object tag, bool isHeaderExtraCell, iGElemControl elemControl, MouseButtons button)
        {
            this.RowIndex = rowIndex;
            this.RowSpan = rowSpan;
            this.ColOrder = colOrder;
            this.ColSpan = colSpan;
            this.Area = area;
            this.State = state;
            this.Bounds = bounds;
            this.MousePos = mousePos;
            this.Tag = tag;
            this.IsHeaderExtraCell = isHeaderExtraCell;
            this.IsRowHdrHdr = false;
            this.ElemControl = elemControl;
            this.Button = button;
        }

        /// <summary>
        /// Empty data has no area.
        /// </summary>
        public bool IsEmpty
        {
            get { return this.Area == iGMouseArea.None; }
        }
    }

    /// <summary>
    /// The moving end of a drag selection (the Tag of the mouse data), with the cells area fixed
    /// at the start of the drag and the auto-scroll deltas.
    /// </summary>
    internal class iGSelectCellsData
    {
        public int EndRowIndex;
        public int EndColOrder;
        public Rectangle EndBounds;
        public Rectangle CellsAreaBounds;
        public int DX;
        public int DY;
        public int StartHScrollValue;
        public int StartVScrollValue;

        public iGSelectCellsData(int endRowIndex, int endColOrder, Rectangle endBounds, Rectangle cellsAreaBounds, int dx, int dy, int startHScrollValue, int startVScrollValue)
        {
            this.EndRowIndex = endRowIndex;
            this.EndColOrder = endColOrder;
            this.EndBounds = endBounds;
            this.CellsAreaBounds = cellsAreaBounds;
            this.DX = dx;
            this.DY = dy;
            this.StartHScrollValue = startHScrollValue;
            this.StartVScrollValue = startVScrollValue;
        }
    }

    /// <summary>
    /// A cell position by row and column index. Empty has row and column -1.
    /// </summary>
    internal struct iGCellNavigator
    {
        public static readonly iGCellNavigator Empty = new iGCellNavigator(-1, -1);

        public int RowIndex;
        public int ColIndex;

        public iGCellNavigator(int rowIndex, int colIndex)
        {
            this.RowIndex = rowIndex;
            this.ColIndex = colIndex;
        }

        public bool IsEmpty
        {
            get { return this.RowIndex < 0; }
        }
    }

    /// <summary>
    /// A row's data: its height, its cell style and its cells (by column index). Rows are all
    /// normal, visible, top-level rows.
    /// </summary>
    internal class iGRowData
    {
        public int Height;
        public iGCellStyle CellStyle = new iGCellStyle(false);
        public iGCellData[] Cells;

        public iGRowData(int height, int colCount)
        {
            this.Height = height;
            this.Cells = new iGCellData[colCount];
            for (int i = 0; i < colCount; i++)
            {
                this.Cells[i] = new iGCellData();
            }
        }

        public iGRowType Type
        {
            get { return iGRowType.Normal; }
        }

        public int Level
        {
            get { return 0; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public bool ParentExpanded
        {
            get { return true; }
        }

        /// <summary>
        /// Rows have no row-text part, so the cells take the whole height.
        /// </summary>
        public int NormalCellHeight
        {
            get { return this.Height; }
        }
    }

    /// <summary>
    /// A column's data: its width and its cell style. Columns are all visible.
    /// </summary>
    internal class iGColData
    {
        public int Width;
        public iGCellStyle CellStyle = new iGCellStyle(false);

        public iGColData(int width)
        {
            this.Width = width;
        }

        public bool Visible
        {
            get { return true; }
        }

        public bool ShowWhenGrouped
        {
            get { return true; }
        }
    }

    /// <summary>
    /// A cell's data. Colours left Empty and Selectable left NotSet fall back to the row, the
    /// column and the grid.
    /// </summary>
    internal class iGCellData
    {
        public object Value;
        public Color BackColor = Color.Empty;
        public Color ForeColor = Color.Empty;
        public iGBool Selectable = iGBool.NotSet;
        public bool Selected;

        /// <summary>
        /// Cells have no style object of their own; their row's and column's styles apply.
        /// </summary>
        public iGCellStyle Style
        {
            get { return null; }
        }
    }

    /// <summary>
    /// A drop-down list shown in a cell. No cell has one.
    /// </summary>
    internal interface IiGDropDownControl
    {
    }

    /// <summary>
    /// The row header. The grid shows none, so it takes no width and does no hot tracking.
    /// </summary>
    internal class iGRowHeader
    {
        public bool HotTracking
        {
            get { return false; }
        }

        public int GetWidth()
        {
            return 0;
        }
    }
}
