/*
 * Works out where the grid's cells, headers and scroll bars sit in client coordinates, maps points
 * back to rows and columns, keeps the scroll bars matched to the content size, and paints cells
 * and column headers. Rows are addressed by index and columns by display order, which fColsMap
 * turns into a column index. Frozen rows and columns come first and never move, while the rest are
 * shifted by the scroll bar values, which count pixels past the frozen band. RecalcLayout runs on
 * resize and sets fFrozenColsWidth and the bar ranges; scrolling writes to a bar and lets its
 * ValueChanged handler repaint. Positions are rebuilt from GetCellsAreaBounds on every call rather
 * than cached.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class iGrid
    {
        #region Geometry

        /// <summary>
        /// The grid draws no border of its own.
        /// </summary>
        private int GetBorderSize()
        {
            return 0;
        }

        /// <summary>
        /// Height above the cells taken by the header; 0 when the header is hidden, so cells then
        /// start at the top edge.
        /// </summary>
        private int GetHeaderWithGroupBoxAreaHeight()
        {
            return this.fHeader.Visible ? this.fHeader.Height : 0;
        }

        /// <summary>
        /// The part of the control that shows cells: below the header, left of the vertical scroll
        /// bar and above the horizontal one.
        /// </summary>
        private Rectangle GetCellsAreaBounds()
        {
            int borderSize = this.GetBorderSize();
            int left = borderSize + this.fRowHeader.GetWidth();
            int top = borderSize + this.GetHeaderWithGroupBoxAreaHeight();
            int right = (this.Width - borderSize) - (this.fVScrollBar.Visible ? this.fVScrollBar.Width : 0);
            int bottom = (this.Height - borderSize) - (this.fHScrollBar.Visible ? this.fHScrollBar.Height : 0);
            // Right and bottom are clamped to at least left and top, so a control smaller than its
            // headers and bars yields an empty rectangle instead of a negative size; e.g. Width 30
            // with a 40-pixel row header gives left 40, right 40, width 0.
            return Rectangle.FromLTRB(left, top, Math.Max(left, right), Math.Max(top, bottom));
        }

        /// <summary>
        /// A row's top in client coordinates; rows below the frozen ones move with the vertical
        /// scroll bar.
        /// </summary>
        private int GetRowY(int rowIndex)
        {
            int y = this.GetCellsAreaBounds().Top;
            // Sums the height of every row before rowIndex, so cost grows with the index; e.g.
            // heights 20 and 25 with the area top at 24 put row 2 at 69 before scrolling.
            for (int i = 0; i < rowIndex; i++)
            {
                y += this.fRowDatas[i].Height;
            }
            // With scroll value 30, that unfrozen row 2 moves up to 39 and may sit under the
            // frozen band, where clipping hides it.
            return (rowIndex < this.fFrozenRowCount) ? y : (y - this.fVScrollBar.Value);
        }

        /// <summary>
        /// A column's left edge in client coordinates, by display order; columns after the frozen
        /// ones move with the horizontal scroll bar.
        /// </summary>
        private int GetColX(int colOrder)
        {
            int x = this.GetCellsAreaBounds().Left;
            for (int i = 0; i < colOrder; i++)
            {
                // Widths are read through fColsMap, so x follows display order, not the order of
                // fColDatas.
                x += this.fColDatas[this.fColsMap[i]].Width;
            }
            return (colOrder < this.fFrozenColCount) ? x : (x - this.fHScrollBar.Value);
        }

        /// <summary>
        /// The cell's rectangle; with clipToArea, only its part inside its own (frozen or
        /// scrollable) area.
        /// </summary>
        private Rectangle GetCellBounds(int rowIndex, int colOrder, bool clipToArea)
        {
            // Width comes from the mapped column and height from the row, so the rectangle matches
            // what GetColFromXInternal and GetRowFromY hit-test.
            Rectangle bounds = new Rectangle(this.GetColX(colOrder), this.GetRowY(rowIndex), this.fColDatas[this.fColsMap[colOrder]].Width, this.fRowDatas[rowIndex].Height);
            return clipToArea ? this.ClipFrozenArea(bounds, rowIndex, colOrder) : bounds;
        }

        private Rectangle GetColHdrBounds(int rowIndex, int colOrder)
        {
            // Uses the column's x and width, so a header scrolls with its column and spans the
            // full header height from the top border.
            return new Rectangle(this.GetColX(colOrder), this.GetBorderSize(), this.fColDatas[this.fColsMap[colOrder]].Width, this.GetHeaderWithGroupBoxAreaHeight());
        }

        private Rectangle GetRowHdrBounds(int rowIndex)
        {
            // Shares the row's y, so row headers scroll vertically with their rows but never
            // horizontally.
            return new Rectangle(this.GetBorderSize(), this.GetRowY(rowIndex), this.fRowHeader.GetWidth(), this.fRowDatas[rowIndex].Height);
        }

        /// <summary>
        /// Cuts a rectangle to the area its cell belongs to: scrollable cells never cover the
        /// frozen ones.
        /// </summary>
        private Rectangle ClipFrozenArea(Rectangle bounds, int rowIndex, int colOrder)
        {
            Rectangle area = this.GetCellsAreaBounds();
            // Frozen cells clip to the whole cells area; only scrollable ones lose the frozen
            // band, e.g. with area left 40 and fFrozenColsWidth 100, a scrollable cell spanning x
            // 110..160 is cut to 140..160.
            if (colOrder >= this.fFrozenColCount)
            {
                area.X += this.fFrozenColsWidth;
                area.Width -= this.fFrozenColsWidth;
            }
            if (rowIndex >= this.fFrozenRowCount)
            {
                area.Y += this.fFrozenRowsHeight;
                area.Height -= this.fFrozenRowsHeight;
            }
            return Rectangle.Intersect(bounds, area);
        }

        private bool IsPointOverCellsArea(int x, int y)
        {
            // The frozen bands are inside this area too, so a true result says nothing about
            // frozen or scrollable.
            return this.GetCellsAreaBounds().Contains(x, y);
        }

        private bool IsPointOverVScrollBar(int x, int y)
        {
            // Bar bounds are in the grid's client coordinates; a hidden bar never claims the point
            // even though its bounds are still set.
            return this.fVScrollBar.Visible && this.fVScrollBar.Bounds.Contains(x, y);
        }

        private bool IsPointOverHScrollBar(int x, int y)
        {
            return this.fHScrollBar.Visible && this.fHScrollBar.Bounds.Contains(x, y);
        }

        /// <summary>
        /// Finds the row shown at y in the cells area; a frozen row is found only in the frozen
        /// band, a scrollable row only below it.
        /// </summary>
        private bool GetRowFromY(int y, out int rowIndex, out int rowY, out int rowHeight)
        {
            Rectangle area = this.GetCellsAreaBounds();
            // A point in the frozen band only matches frozen rows, so a scrolled row that slid
            // under the band cannot be picked there.
            bool inFrozen = y < (area.Top + this.fFrozenRowsHeight);
            int offset = 0;
            if ((y >= area.Top) && (y < area.Bottom))
            {
                for (int i = 0; i < this.fRowCount; i++)
                {
                    int height = this.fRowDatas[i].Height;
                    // Frozen rows use their unscrolled offset; later rows subtract the vertical
                    // scroll value.
                    int top = (area.Top + offset) - ((i < this.fFrozenRowCount) ? 0 : this.fVScrollBar.Value);
                    offset += height;
                    // Example: area top 24, one frozen row and rows all 20 high, scroll 30. y 50
                    // lies below the band (ends at 44) and hits row 2 at top 34; y 40 lies in the
                    // band and returns row 0, though row 2 also spans it.
                    if (((i < this.fFrozenRowCount) == inFrozen) && (y >= top) && (y < (top + height)))
                    {
                        rowIndex = i;
                        rowY = top;
                        rowHeight = height;
                        return true;
                    }
                }
            }
            // A miss, including a y outside the cells area, gives index -1 with zero position and
            // size.
            rowIndex = -1;
            rowY = 0;
            rowHeight = 0;
            return false;
        }

        /// <summary>
        /// Finds the column shown at x, looking at display orders from startColOrder on; frozen
        /// columns are looked at only with includeFrozen.
        /// </summary>
        private bool GetColFromXInternal(int x, int startColOrder, bool includeFrozen, out int colOrder, out int colX, out int colWidth)
        {
            Rectangle area = this.GetCellsAreaBounds();
            // As with rows, a point in the frozen band only matches frozen columns, and one past
            // it only scrollable ones.
            bool inFrozen = x < (area.Left + this.fFrozenColsWidth);
            int offset = 0;
            if ((x >= area.Left) && (x < area.Right))
            {
                for (int i = 0; i < this.fColCount; i++)
                {
                    bool frozen = i < this.fFrozenColCount;
                    int width = this.fColDatas[this.fColsMap[i]].Width;
                    int left = (area.Left + offset) - (frozen ? 0 : this.fHScrollBar.Value);
                    offset += width;
                    // Orders before startColOrder are skipped; with includeFrozen false, an x in
                    // the frozen band finds nothing, since frozen must equal inFrozen.
                    if ((i >= startColOrder) && (includeFrozen || !frozen) && (frozen == inFrozen) && (x >= left) && (x < (left + width)))
                    {
                        colOrder = i;
                        colX = left;
                        colWidth = width;
                        return true;
                    }
                }
            }
            colOrder = -1;
            colX = 0;
            colWidth = 0;
            return false;
        }

        /// <summary>
        /// The first and the last scrollable rows that show at least partly. All outputs stay 0 when
        /// none does.
        /// </summary>
        private void GetStartEndVisibleScrollableRow(out int startRowIndex, out int startRowY, out int startRowHeight, out int endRowIndex, out int endRowY, out int endRowHeight)
        {
            Rectangle area = this.GetCellsAreaBounds();
            int areaTop = area.Top + this.fFrozenRowsHeight;
            bool found = false;
            // Out parameters must be set on every path; when nothing shows they remain 0.
            startRowIndex = startRowY = startRowHeight = endRowIndex = endRowY = endRowHeight = 0;
            // Frozen rows are skipped, so the start row is at least fFrozenRowCount whenever one
            // is found.
            for (int i = this.fFrozenRowCount; i < this.fRowCount; i++)
            {
                int y = this.GetRowY(i);
                int height = this.fRowDatas[i].Height;
                // A row counts if any part lies between the frozen band's bottom and the area's
                // bottom; the scan continues so the last such row becomes the end.
                if (((y + height) > areaTop) && (y < area.Bottom))
                {
                    if (!found)
                    {
                        startRowIndex = i;
                        startRowY = y;
                        startRowHeight = height;
                        found = true;
                    }
                    endRowIndex = i;
                    endRowY = y;
                    endRowHeight = height;
                }
            }
        }

        /// <summary>
        /// Column counterpart of GetStartEndVisibleScrollableRow: scans display orders from
        /// fFrozenColCount on against the span right of the frozen columns, leaving all outputs 0
        /// when none shows.
        /// </summary>
        private void GetStartEndVisibleScrollableCol(out int startColOrder, out int startColX, out int startColWidth, out int endColOrder, out int endColX, out int endColWidth)
        {
            Rectangle area = this.GetCellsAreaBounds();
            int areaLeft = area.Left + this.fFrozenColsWidth;
            bool found = false;
            startColOrder = startColX = startColWidth = endColOrder = endColX = endColWidth = 0;
            for (int i = this.fFrozenColCount; i < this.fColCount; i++)
            {
                int x = this.GetColX(i);
                int width = this.fColDatas[this.fColsMap[i]].Width;
                if (((x + width) > areaLeft) && (x < area.Right))
                {
                    if (!found)
                    {
                        startColOrder = i;
                        startColX = x;
                        startColWidth = width;
                        found = true;
                    }
                    endColOrder = i;
                    endColX = x;
                    endColWidth = width;
                }
            }
        }

        private bool IsRowVisible(bool visible, bool parentExpanded)
        {
            return visible && parentExpanded;
        }

        private bool IsColVisible(bool visible, bool showWhenGrouped, int colIndex)
        {
            // Only the visible flag decides the result.
            return visible;
        }

        private bool IsFirstVisibleCol(int colOrder)
        {
            // Display order 0 counts as the first visible column whatever the visible flags say.
            return colOrder == 0;
        }

        #endregion

        #region Layout and scrolling

        /// <summary>
        /// Recomputes the frozen columns' width and the scroll bars after sizes or counts changed,
        /// and repaints.
        /// </summary>
        internal void RecalcLayout()
        {
            // Frozen width is summed over the first display orders, capped at fColCount in case
            // the frozen count exceeds the columns present.
            this.fFrozenColsWidth = 0;
            for (int i = 0; i < Math.Min(this.fFrozenColCount, this.fColCount); i++)
            {
                this.fFrozenColsWidth += this.fColDatas[this.fColsMap[i]].Width;
            }
            int contentWidth = 0;
            int contentHeight = 0;
            // Summed in index order; the total equals the display-order sum.
            for (int i = 0; i < this.fColCount; i++)
            {
                contentWidth += this.fColDatas[i].Width;
            }
            for (int i = 0; i < this.fRowCount; i++)
            {
                contentHeight += this.fRowDatas[i].Height;
            }
            int borderSize = this.GetBorderSize();
            int vScrollWidth = SystemInformation.VerticalScrollBarWidth;
            int hScrollHeight = SystemInformation.HorizontalScrollBarHeight;
            // Room for cells before any scroll bar takes space; clamped at 0 for very small
            // controls.
            int width = Math.Max(0, (this.Width - (2 * borderSize)) - this.fRowHeader.GetWidth());
            int height = Math.Max(0, (this.Height - (2 * borderSize)) - this.GetHeaderWithGroupBoxAreaHeight());
            // A horizontal bar takes height, which can make the vertical one needed, and so on.
            bool needV = contentHeight > height;
            bool needH = contentWidth > (width - (needV ? vScrollWidth : 0));
            // Example with 17-pixel bars: view 300x200, content 310x190. needV starts false, needH
            // is true (310 > 300), then needV becomes true (190 > 183).
            needV = contentHeight > (height - (needH ? hScrollHeight : 0));
            // The vertical bar is shortened when the horizontal one shows, and vice versa, so they
            // do not overlap in the corner.
            this.fVScrollBar.Bounds = new Rectangle((this.Width - borderSize) - vScrollWidth, borderSize, vScrollWidth, (this.Height - (2 * borderSize)) - (needH ? hScrollHeight : 0));
            this.fHScrollBar.Bounds = new Rectangle(borderSize, (this.Height - borderSize) - hScrollHeight, (this.Width - (2 * borderSize)) - (needV ? vScrollWidth : 0), hScrollHeight);
            // Ranges cover only the scrollable part: frozen width or height comes off both content
            // and view, so a scroll value of 0 puts the first scrollable column right after the
            // frozen ones.
            this.SetScrollRange(this.fHScrollBar, needH, contentWidth - this.fFrozenColsWidth, (width - (needV ? vScrollWidth : 0)) - this.fFrozenColsWidth);
            this.SetScrollRange(this.fVScrollBar, needV, contentHeight - this.fFrozenRowsHeight, (height - (needH ? hScrollHeight : 0)) - this.fFrozenRowsHeight);
            this.PlaceTextBox();
            this.InvalidateGrid();
        }

        /// <summary>
        /// A bar scrolls the content beyond the frozen part; its value is the number of pixels
        /// scrolled.
        /// </summary>
        private void SetScrollRange(ScrollBar scrollBar, bool visible, int content, int view)
        {
            if (visible)
            {
                // LargeChange equals the view size so the thumb length matches the visible share;
                // at least 1 keeps the bar valid when the view collapses.
                scrollBar.LargeChange = Math.Max(1, view);
                // With Maximum at content - 1, the bar's highest reachable value is content -
                // view, the offset that shows the content's last pixels.
                scrollBar.Maximum = content - 1;
                // Keeps the old offset when it still fits; e.g. content 500, view 200, value 400
                // becomes 300 after the content shrinks.
                scrollBar.Value = Math.Max(0, Math.Min(scrollBar.Value, content - view));
            }
            else
            {
                // A hidden bar resets to 0 so scrollable items line up behind the frozen ones
                // again.
                scrollBar.Value = 0;
            }
            scrollBar.Visible = visible;
        }

        private bool CanScrollHorz()
        {
            return this.fHScrollBar.Visible;
        }

        private bool CanScrollVert()
        {
            return this.fVScrollBar.Visible;
        }

        /// <summary>
        /// Scrolls horizontally. A value from elsewhere is kept in range and written to the bar,
        /// whose ValueChanged comes back here with fromScrollBar set; that pass updates the view.
        /// </summary>
        private void SetHScrollBarValue(int value, bool fromScrollBar)
        {
            if (!fromScrollBar)
            {
                // Clamps to the bar's reachable range; e.g. Maximum 499 and LargeChange 200 allow
                // at most 300.
                value = Math.Max(0, Math.Min(value, (this.fHScrollBar.Maximum - this.fHScrollBar.LargeChange) + 1));
                if (value != this.fHScrollBar.Value)
                {
                    // Setting Value raises ValueChanged, whose handler calls back with
                    // fromScrollBar true.
                    this.fHScrollBar.Value = value;
                }
                return;
            }
            // Reached only from ValueChanged, so it runs for user scrolling and for writes above
            // alike, once per actual change.
            this.MouseOnScroll();
            this.PlaceTextBox();
            this.InvalidateGrid();
        }

        private void SetVScrollBarValue(int value, bool fromScrollBar)
        {
            if (!fromScrollBar)
            {
                // Same clamping as the horizontal bar, using the vertical bar's Maximum and
                // LargeChange.
                value = Math.Max(0, Math.Min(value, (this.fVScrollBar.Maximum - this.fVScrollBar.LargeChange) + 1));
                if (value != this.fVScrollBar.Value)
                {
                    this.fVScrollBar.Value = value;
                }
                return;
            }
            // Reached only from the vertical bar's ValueChanged.
            this.MouseOnScroll();
            this.PlaceTextBox();
            this.InvalidateGrid();
        }

        private void fHScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Routes every value change, from the user or from code, into the repaint path.
            this.SetHScrollBarValue(this.fHScrollBar.Value, true);
        }

        private void fVScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.SetVScrollBarValue(this.fVScrollBar.Value, true);
        }

        /// <summary>
        /// Scrolls so that a scrollable column shows whole (or starts at the left edge when wider
        /// than the view). Frozen columns always show.
        /// </summary>
        internal void EnsureColVisible(int colOrder)
        {
            if (colOrder < this.fFrozenColCount)
            {
                return;
            }
            // The column's pixel offset within the scrollable content, independent of scrolling:
            // GetColX's scroll term cancels out, e.g. frozen width 100 and two 80-pixel scrollable
            // columns give the second one offset 80.
            int offset = this.GetColX(colOrder) - ((this.GetCellsAreaBounds().Left + this.fFrozenColsWidth) - this.fHScrollBar.Value);
            int view = this.GetCellsAreaBounds().Width - this.fFrozenColsWidth;
            int width = this.fColDatas[this.fColsMap[colOrder]].Width;
            // First aligns the right edge with the view's right edge if it is cut off.
            if ((offset + width) > (this.fHScrollBar.Value + view))
            {
                this.SetHScrollBarValue((offset + width) - view, false);
            }
            // Checked after the right-edge case, so for a column wider than the view the left edge
            // wins; e.g. view 150, width 200, offset 80 scrolls to 130, then back to 80.
            if (offset < this.fHScrollBar.Value)
            {
                this.SetHScrollBarValue(offset, false);
            }
        }

        private void EnsureRowVisible(int rowIndex)
        {
            if (rowIndex < this.fFrozenRowCount)
            {
                return;
            }
            // Same derivation as for columns: the row's offset inside the scrollable content.
            int offset = this.GetRowY(rowIndex) - ((this.GetCellsAreaBounds().Top + this.fFrozenRowsHeight) - this.fVScrollBar.Value);
            int view = this.GetCellsAreaBounds().Height - this.fFrozenRowsHeight;
            int height = this.fRowDatas[rowIndex].Height;
            // Right-edge logic applied to the bottom; the top check after it wins for rows taller
            // than the view.
            if ((offset + height) > (this.fVScrollBar.Value + view))
            {
                this.SetVScrollBarValue((offset + height) - view, false);
            }
            if (offset < this.fVScrollBar.Value)
            {
                this.SetVScrollBarValue(offset, false);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Bar sizes, ranges and the editor position depend on the control size, so all are
            // redone here.
            this.RecalcLayout();
        }

        #endregion

        #region Painting

        private void InvalidateGrid()
        {
            // When fRedraw is false no repaint is queued.
            if (this.fRedraw)
            {
                this.Invalidate();
            }
        }

        internal void InvalidateCell(int rowIndex, int colIndex)
        {
            if (this.fRedraw)
            {
                // The column index is turned into a display order, and the clipped bounds keep
                // frozen areas from being repainted for a scrolled cell.
                this.Invalidate(this.GetCellBounds(rowIndex, this.GetColOrder(colIndex), true));
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Selection colors and the focus rectangle depend on focus, so the whole grid
            // repaints.
            this.InvalidateGrid();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.InvalidateGrid();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // ContainsFocus is also true while a child control such as the edit box has focus, so
            // selection keeps its focused colors during editing.
            bool focused = this.ContainsFocus;
            using (Pen gridPen = new Pen(SystemColors.ControlDark))
            {
                // Loops over every cell and skips those fully clipped away or outside the invalid
                // region.
                for (int row = 0; row < this.fRowCount; row++)
                {
                    for (int order = 0; order < this.fColCount; order++)
                    {
                        // The unclipped bounds go to PaintCell so text and lines are laid out for
                        // the whole cell while the clip cuts off what another area owns.
                        Rectangle bounds = this.GetCellBounds(row, order, false);
                        Rectangle clip = this.ClipFrozenArea(bounds, row, order);
                        if ((clip.Width > 0) && (clip.Height > 0) && clip.IntersectsWith(e.ClipRectangle))
                        {
                            g.SetClip(clip);
                            this.PaintCell(g, row, order, bounds, focused, gridPen);
                        }
                    }
                }
                if (this.fHeader.Visible)
                {
                    Rectangle area = this.GetCellsAreaBounds();
                    // Header band spans the cells area's width, so headers never draw over the row
                    // header column or the vertical bar.
                    Rectangle band = new Rectangle(area.X, this.GetBorderSize(), area.Width, this.fHeader.Height);
                    for (int order = 0; order < this.fColCount; order++)
                    {
                        Rectangle bounds = this.GetColHdrBounds(0, order);
                        Rectangle clip = Rectangle.Intersect(bounds, band);
                        // Scrollable headers are further kept right of the frozen headers,
                        // matching ClipFrozenArea for cells.
                        if (order >= this.fFrozenColCount)
                        {
                            clip.Intersect(Rectangle.FromLTRB(band.Left + this.fFrozenColsWidth, band.Top, band.Right, band.Bottom));
                        }
                        g.SetClip(clip);
                        // DrawSystem picks a button-style header; otherwise a flat control-colored
                        // box with a one-pixel outline is drawn.
                        if (this.fHeader.DrawSystem)
                        {
                            ControlPaint.DrawButton(g, bounds, ButtonState.Normal);
                        }
                        else
                        {
                            g.FillRectangle(SystemBrushes.Control, bounds);
                            // One pixel is taken off the width and height because DrawRectangle
                            // covers one pixel beyond them.
                            g.DrawRectangle(gridPen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                        }
                    }
                }
            }
            // Clears the last cell or header clip so later drawing on this Graphics is not
            // confined to it.
            g.ResetClip();
        }

        private void PaintCell(Graphics g, int rowIndex, int colOrder, Rectangle bounds, bool focused, Pen gridPen)
        {
            int colIndex = this.fColsMap[colOrder];
            // Cell data is fetched by column index, while selection and painting positions use
            // display order.
            iGCellData data = this.GetCellDataInternal(rowIndex, colIndex);
            bool selected = this.IsCellSelectedForPaint(rowIndex, colOrder, data.Selected);
            // Empty colors fall back to the system window colors.
            Color backColor = data.BackColor.IsEmpty ? SystemColors.Window : data.BackColor;
            Color foreColor = data.ForeColor.IsEmpty ? SystemColors.WindowText : data.ForeColor;
            bool editing = (rowIndex == this.fEditCell.RowIndex) && (colIndex == this.fEditCell.ColIndex);
            if (editing)
            {
                // The editing cell gets a plain background and no text, leaving the editor as its
                // only content.
                backColor = SystemColors.Window;
            }
            else if (selected)
            {
                // Without focus, selected cells use fSelCellsBackColorNoFocus and keep their own
                // text color.
                backColor = focused ? SystemColors.Highlight : this.fSelCellsBackColorNoFocus;
                foreColor = focused ? SystemColors.HighlightText : foreColor;
            }
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                g.FillRectangle(brush, bounds);
            }
            // Text is inset 2 pixels on each side and kept off the bottom grid line.
            Rectangle textBounds = new Rectangle(bounds.X + 2, bounds.Y, bounds.Width - 4, bounds.Height - 1);
            TextRenderer.DrawText(g, editing ? string.Empty : this.GetCellText(rowIndex, colIndex), this.GetCellFont(rowIndex, colIndex), textBounds, foreColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            // Each cell draws only its right and bottom lines; neighbours supply the other edges.
            g.DrawLine(gridPen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            g.DrawLine(gridPen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            if (focused && (rowIndex == this.fCurCell.RowIndex) && (colIndex == this.fCurCell.ColIndex))
            {
                // The focus rectangle sits inside the grid lines and shows only while the grid or
                // its children hold focus.
                ControlPaint.DrawFocusRectangle(g, new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3));
            }
        }

        /// <summary>
        /// While a drag selection runs, its block shows selected; without Ctrl it will replace the
        /// selection, so the rest shows unselected.
        /// </summary>
        private bool IsCellSelectedForPaint(int rowIndex, int colOrder, bool selected)
        {
            if (!this.IsMousePressedSelection())
            {
                return selected;
            }
            iGSelectCellsData tag = (iGSelectCellsData)this.fMouseData.Tag;
            // The block runs between the press cell (fMouseData) and the drag's end in either
            // direction; e.g. anchor row 5, order 2 and end row 3, order 4 cover rows 3..5, orders
            // 2..4.
            bool inBlock = (rowIndex >= Math.Min(this.fMouseData.RowIndex, tag.EndRowIndex)) && (rowIndex <= Math.Max(this.fMouseData.RowIndex, tag.EndRowIndex))
                && (colOrder >= Math.Min(this.fMouseData.ColOrder, tag.EndColOrder)) && (colOrder <= Math.Max(this.fMouseData.ColOrder, tag.EndColOrder));
            // Cells in the block show selected only if selectable; cells already selected stay
            // shown as selected only while Ctrl is held.
            return (inBlock && this.IsCellSelectable(rowIndex, this.fColsMap[colOrder])) || (selected && ((Control.ModifierKeys & Keys.Control) == Keys.Control));
        }

        #endregion
    }
}
