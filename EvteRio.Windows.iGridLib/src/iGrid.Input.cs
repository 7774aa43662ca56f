namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class iGrid
    {
        #region Cells area mouse

        /// <summary>
        /// Records the cell under the mouse; entering another cell raises CellMouseEnter.
        /// </summary>
        private void ProcessCellsMouseMove(int x, int y, MouseButtons button)
        {
            int rowIndex;
            int rowY;
            int rowHeight;
            int colOrder;
            int colX;
            int colWidth;
            if (!this.GetRowFromY(y, out rowIndex, out rowY, out rowHeight) || !this.GetColFromXInternal(x, 0, true, out colOrder, out colX, out colWidth))
            {
                this.EmptyMouse();
                return;
            }
            if ((this.fMouseData.Area == iGMouseArea.Cells) && (this.fMouseData.RowIndex == rowIndex) && (this.fMouseData.ColOrder == colOrder))
            {
                this.fMouseData.MousePos = new Point(x, y);
                return;
            }
            this.EmptyMouse();
            this.fMouseData = new iGMouseEventsData(rowIndex, 1, colOrder, 1, iGMouseArea.Cells, iGControlState.Hot, new Rectangle(colX, rowY, colWidth, rowHeight), new Point(x, y), null, false, iGElemControl.None, button);
            this.InvalidateMouseDataCellOnHotChangedIfRequired();
            this.DoCellMouseEnter(rowIndex, this.fColsMap[colOrder]);
        }

        /// <summary>
        /// A left press on a selectable cell holds it and selects: alone, the cell becomes current and
        /// the only selected one; with Ctrl it is added to the selection; with Shift the block from the
        /// current cell (which stays current) is selected.
        /// </summary>
        private void ProcessCellsMouseDown(int x, int y, MouseButtons button)
        {
            int rowIndex = this.fMouseData.RowIndex;
            int colIndex = this.fColsMap[this.fMouseData.ColOrder];
            if (!this.IsCellSelectable(rowIndex, colIndex))
            {
                return;
            }
            // A right press makes the cell current too, for the Click and the context menu that
            // follow it; the selection is left as it is.
            if (button == MouseButtons.Right)
            {
                this.SetCurCellCore(new iGCellNavigator(rowIndex, colIndex));
                return;
            }
            if (button != MouseButtons.Left)
            {
                return;
            }
            this.fMouseData.State = iGControlState.Pressed;
            this.fMouseData.Button = button;
            this.InvalidateMouseDataCellOnPressChangedIfRequired();
            Keys modifiers = Control.ModifierKeys;
            iGCellNavigator cell = new iGCellNavigator(rowIndex, colIndex);
            if (((modifiers & Keys.Shift) == Keys.Shift) && !this.fCurCell.IsEmpty)
            {
                if ((modifiers & Keys.Control) != Keys.Control)
                {
                    this.DeselectAll(true, false, false);
                }
                this.SelectGroup(this.fCurCell, cell, true);
                this.DoSelectionChanged();
            }
            else
            {
                this.SetCurCellCore(cell);
                if ((modifiers & Keys.Control) == Keys.Control)
                {
                    this.SetCellSelected(rowIndex, colIndex, true);
                }
                else
                {
                    this.DeselectAll(true, true, true);
                }
            }
        }

        /// <summary>
        /// Once the held mouse leaves the pressed cell, a drag selection starts from it (with Shift,
        /// from the current cell).
        /// </summary>
        private void ProcessCellsMouseMovePressed(int x, int y, MouseButtons button)
        {
            int rowIndex;
            int colOrder;
            Rectangle bounds;
            this.GetCellAtPointForMousePressedSelection(x, y, this.fMouseData.RowIndex, this.fMouseData.ColOrder, out rowIndex, out colOrder, out bounds);
            if ((rowIndex == this.fMouseData.RowIndex) && (colOrder == this.fMouseData.ColOrder))
            {
                return;
            }
            int startRowIndex = this.fMouseData.RowIndex;
            int startColOrder = this.fMouseData.ColOrder;
            Rectangle startBounds = this.fMouseData.Bounds;
            if (((Control.ModifierKeys & Keys.Shift) == Keys.Shift) && !this.fCurCell.IsEmpty)
            {
                startRowIndex = this.fCurCell.RowIndex;
                startColOrder = this.GetColOrder(this.fCurCell.ColIndex);
                startBounds = this.GetCellBounds(startRowIndex, startColOrder, false);
            }
            this.StartMousePressedSelection(x, y, startRowIndex, startColOrder, startBounds, rowIndex, colOrder, bounds, button);
        }

        private void ProcessCellsMouseUp(int x, int y, MouseButtons button)
        {
            if (this.fMouseData.State == iGControlState.Pressed)
            {
                this.fMouseData.State = iGControlState.Hot;
                this.InvalidateMouseDataCellOnPressChangedIfRequired();
            }
        }

        /// <summary>
        /// A double-click on the current cell edits its text.
        /// </summary>
        private void ProcessCellsDoubleClick()
        {
            if ((this.fMouseData.RowIndex == this.fCurCell.RowIndex) && (this.fColsMap[this.fMouseData.ColOrder] == this.fCurCell.ColIndex))
            {
                this.StartEdit(this.GetCellText(this.fCurCell.RowIndex, this.fCurCell.ColIndex), true);
            }
        }

        private void DoCellMouseLeaveWrapper()
        {
            this.InvalidateMouseDataCellOnHotChangedIfRequired();
        }

        private void MousePressed_InvalidateDeltaSelection(Rectangle oldEndBounds, Rectangle newEndBounds)
        {
            base.Invalidate(Rectangle.Union(this.MousePressed_GetStartBounds(), Rectangle.Union(oldEndBounds, newEndBounds)));
        }

        /// <summary>
        /// After a scroll the drag keeps its cells; their rectangles are taken again.
        /// </summary>
        private void MousePressedSelectionOnScroll()
        {
            iGSelectCellsData tag = (iGSelectCellsData)this.fMouseData.Tag;
            this.fMouseData.Bounds = this.GetCellBounds(this.fMouseData.RowIndex, this.fMouseData.ColOrder, true);
            tag.EndBounds = this.GetCellBounds(tag.EndRowIndex, tag.EndColOrder, true);
            this.InvalidateGrid();
        }

        #endregion

        #region Selection

        /// <summary>
        /// The user selects any cells: single cells, blocks and, with Ctrl, several of them.
        /// </summary>
        private iGSelectionMode SelectionMode
        {
            get { return iGSelectionMode.MultiExtended; }
        }

        internal void SetCellSelected(int rowIndex, int colIndex, bool selected)
        {
            iGCellData data = this.GetCellDataInternal(rowIndex, colIndex);
            if (data.Selected != selected)
            {
                data.Selected = selected;
                this.InvalidateCell(rowIndex, colIndex);
                this.DoSelectionChanged();
            }
        }

        /// <summary>
        /// Selects or deselects the selectable cells of the block between two cells.
        /// </summary>
        private void SelectGroup(iGCellNavigator cell1, iGCellNavigator cell2, bool select)
        {
            int order1 = this.GetColOrder(cell1.ColIndex);
            int order2 = this.GetColOrder(cell2.ColIndex);
            for (int row = Math.Min(cell1.RowIndex, cell2.RowIndex); row <= Math.Max(cell1.RowIndex, cell2.RowIndex); row++)
            {
                for (int order = Math.Min(order1, order2); order <= Math.Max(order1, order2); order++)
                {
                    if (this.IsCellSelectable(row, this.fColsMap[order]))
                    {
                        this.GetCellDataInternal(row, this.fColsMap[order]).Selected = select;
                    }
                }
            }
            this.InvalidateGrid();
        }

        private void SelectGroupOfRows(int rowIndex1, int rowIndex2, bool select)
        {
            this.SelectGroup(new iGCellNavigator(rowIndex1, this.fColsMap[0]), new iGCellNavigator(rowIndex2, this.fColsMap[this.fColCount - 1]), select);
        }

        /// <summary>
        /// Deselects every cell; with selectCurCell the current cell is left as the one selected
        /// cell. Only a real change is repainted (invalidate) and raises SelectionChanged
        /// (raiseEvent).
        /// </summary>
        private void DeselectAll(bool invalidate, bool raiseEvent, bool selectCurCell)
        {
            bool changed = false;
            for (int row = 0; row < this.fRowCount; row++)
            {
                for (int col = 0; col < this.fColCount; col++)
                {
                    bool selected = selectCurCell && (row == this.fCurCell.RowIndex) && (col == this.fCurCell.ColIndex);
                    iGCellData data = this.GetCellDataInternal(row, col);
                    if (data.Selected != selected)
                    {
                        data.Selected = selected;
                        changed = true;
                    }
                }
            }
            if (changed && invalidate)
            {
                this.InvalidateGrid();
            }
            if (changed && raiseEvent)
            {
                this.DoSelectionChanged();
            }
        }

        /// <summary>
        /// The grid has no SelectionChanging events, so no handler can veto or follow a drag
        /// selection while it runs; SelectionChanged is raised when it is applied.
        /// </summary>
        private bool DoSelectionStartChange(int startRowIndex, int startColOrder, int endRowIndex, int endColOrder)
        {
            return true;
        }

        private void DoSelectionChanging()
        {
        }

        private bool DoSelectionEndChange()
        {
            return true;
        }

        #endregion

        #region Keyboard

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// KeyDown handlers run first; a key they handled is left alone. The arrow and page keys
        /// move the current cell, which becomes the only selected cell and is scrolled into view.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || this.fCurCell.IsEmpty)
            {
                return;
            }
            int rowIndex = this.fCurCell.RowIndex;
            int colOrder = this.GetColOrder(this.fCurCell.ColIndex);
            int startRowIndex;
            int endRowIndex;
            int y;
            int height;
            this.GetStartEndVisibleScrollableRow(out startRowIndex, out y, out height, out endRowIndex, out y, out height);
            switch (e.KeyCode)
            {
                case Keys.Up:
                    rowIndex--;
                    break;
                case Keys.Down:
                    rowIndex++;
                    break;
                case Keys.Left:
                    colOrder--;
                    break;
                case Keys.Right:
                    colOrder++;
                    break;
                case Keys.PageUp:
                    rowIndex -= Math.Max(1, endRowIndex - startRowIndex);
                    break;
                case Keys.PageDown:
                    rowIndex += Math.Max(1, endRowIndex - startRowIndex);
                    break;
                default:
                    return;
            }
            e.Handled = true;
            rowIndex = Math.Max(0, Math.Min(rowIndex, this.fRowCount - 1));
            colOrder = Math.Max(0, Math.Min(colOrder, this.fColCount - 1));
            this.SetCurCellCore(new iGCellNavigator(rowIndex, this.fColsMap[colOrder]));
            this.DeselectAll(true, true, true);
            this.EnsureColVisible(colOrder);
            this.EnsureRowVisible(rowIndex);
        }

        /// <summary>
        /// Typing a character into the grid starts editing the current cell with that character.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                this.StartEdit(e.KeyChar.ToString(), false);
            }
        }

        #endregion

        #region Editing

        private bool IsGridInTextEdit()
        {
            return !this.fEditCell.IsEmpty;
        }

        /// <summary>
        /// Opens a text box over the current cell, unless the grid is read-only.
        /// </summary>
        private void StartEdit(string text, bool selectAll)
        {
            if (this.fReadOnly || this.fCurCell.IsEmpty || this.IsGridInTextEdit())
            {
                return;
            }
            this.EnsureColVisible(this.GetColOrder(this.fCurCell.ColIndex));
            this.EnsureRowVisible(this.fCurCell.RowIndex);
            this.fEditCell = this.fCurCell;
            this.fTextBox.Font = this.GetCellFont(this.fEditCell.RowIndex, this.fEditCell.ColIndex);
            this.fTextBox.Text = text;
            this.PlaceTextBox();
            this.fTextBox.Visible = true;
            this.fTextBox.Focus();
            if (selectAll)
            {
                this.fTextBox.SelectAll();
            }
            else
            {
                this.fTextBox.Select(text.Length, 0);
            }
        }

        private void PlaceTextBox()
        {
            if (this.IsGridInTextEdit())
            {
                // The box keeps its font's height, centred in the cell where the text is drawn.
                Rectangle bounds = this.GetCellBounds(this.fEditCell.RowIndex, this.GetColOrder(this.fEditCell.ColIndex), true);
                this.fTextBox.Bounds = new Rectangle(bounds.X + 2, bounds.Y + Math.Max(0, (bounds.Height - this.fTextBox.Height) / 2), Math.Max(0, bounds.Width - 4), this.fTextBox.Height);
            }
        }

        /// <summary>
        /// Stores the edited text as the cell's value, closes the text box and raises
        /// AfterCommitEdit.
        /// </summary>
        private void CommitEdit()
        {
            if (!this.IsGridInTextEdit())
            {
                return;
            }
            iGCellNavigator cell = this.fEditCell;
            this.fEditCell = iGCellNavigator.Empty;
            this.GetCellDataInternal(cell.RowIndex, cell.ColIndex).Value = this.fTextBox.Text;
            this.HideTextBox();
            this.InvalidateCell(cell.RowIndex, cell.ColIndex);
            if (this.AfterCommitEdit != null)
            {
                this.AfterCommitEdit(this, new iGAfterCommitEditEventArgs(cell.RowIndex, cell.ColIndex));
            }
        }

        private void CancelEdit()
        {
            if (this.IsGridInTextEdit())
            {
                this.fEditCell = iGCellNavigator.Empty;
                this.HideTextBox();
            }
        }

        /// <summary>
        /// A focused text box hands the focus back to the grid before it hides.
        /// </summary>
        private void HideTextBox()
        {
            if (this.fTextBox.Focused)
            {
                this.Focus();
            }
            this.fTextBox.Visible = false;
        }

        private void fTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.CommitEdit();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.CancelEdit();
            }
            else
            {
                return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void fTextBox_LostFocus(object sender, EventArgs e)
        {
            this.CommitEdit();
        }

        #endregion
    }
}
