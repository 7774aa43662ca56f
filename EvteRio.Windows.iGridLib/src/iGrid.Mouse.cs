/*
 * Handles mouse input for the grid. Each mouse override either hit-tests the pointer or, while a
 * button is held, sends the event to the handler for the area stored in fMouseData: row resize,
 * column header, row header, cells or a drag selection. fMouseData is the state all these members
 * share. When it is empty or only hovering, a move hit-tests again and notifies the areas the
 * pointer leaves. When it is in the Pressed state, moves go to the captured area until mouse up or
 * a stop call. A drag selection keeps an iGSelectCellsData in fMouseData.Tag, updates its end cell
 * on every move, and commits the selection when the drag stops. Row inserts and removals shift or
 * clear the tracked row, then schedule a fresh hit-test on a short timer.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class iGrid : Control, ISupportInitialize
    {
        /// <summary>
        /// Both accessors use a lock-free compare-and-swap loop instead of the default field-like
        /// event, so handlers can be added or removed concurrently without losing an update.
        /// </summary>
        [Description("Occurs when the current cell is about to be changed by the user."), Category("Selection")]
        public event iGCurCellChangeRequestEventHandler CurCellChangeRequest
        {
            // Builds the combined invocation list from the value last read. It stores that list
            // only if the field still holds that same value, and retries with the newer value
            // otherwise.
            add
            {
                iGCurCellChangeRequestEventHandler current = this.fCurCellChangeRequest;
                iGCurCellChangeRequestEventHandler original;
                do
                {
                    original = current;
                    iGCurCellChangeRequestEventHandler combined = (iGCurCellChangeRequestEventHandler)Delegate.Combine(original, value);
                    // CompareExchange returns what the field held before the call. The loop ends
                    // only when that equals the snapshot, which means this thread's list was the
                    // one stored.
                    current = Interlocked.CompareExchange<iGCurCellChangeRequestEventHandler>(ref this.fCurCellChangeRequest, combined, original);
                }
                while ((object)current != (object)original);
            }
            // Same retry loop, using Delegate.Remove. Removing a handler that was never added
            // leaves the list as it was, and removing the last handler leaves the field null.
            remove
            {
                iGCurCellChangeRequestEventHandler current = this.fCurCellChangeRequest;
                iGCurCellChangeRequestEventHandler original;
                do
                {
                    original = current;
                    iGCurCellChangeRequestEventHandler remaining = (iGCurCellChangeRequestEventHandler)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange<iGCurCellChangeRequestEventHandler>(ref this.fCurCellChangeRequest, remaining, original);
                }
                while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap accessor pattern as CurCellChangeRequest, applied to
        /// fCurRowChanged.
        /// </summary>
        [Category("Selection"), Description("Occurs when the current row is changed.")]
        public event EventHandler CurRowChanged
        {
            add
            {
                EventHandler current = this.fCurRowChanged;
                EventHandler original;
                do
                {
                    original = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.fCurRowChanged, combined, original);
                }
                while ((object)current != (object)original);
            }
            remove
            {
                EventHandler current = this.fCurRowChanged;
                EventHandler original;
                do
                {
                    original = current;
                    EventHandler remaining = (EventHandler)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.fCurRowChanged, remaining, original);
                }
                while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap accessor pattern, applied to fCurRowChangeRequest.
        /// </summary>
        [Description("Occurs when the current row is about to be changed by the user."), Category("Selection")]
        public event iGCurRowChangeRequestEventHandler CurRowChangeRequest
        {
            add
            {
                iGCurRowChangeRequestEventHandler current = this.fCurRowChangeRequest;
                iGCurRowChangeRequestEventHandler original;
                do
                {
                    original = current;
                    iGCurRowChangeRequestEventHandler combined = (iGCurRowChangeRequestEventHandler)Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange<iGCurRowChangeRequestEventHandler>(ref this.fCurRowChangeRequest, combined, original);
                }
                while ((object)current != (object)original);
            }
            remove
            {
                iGCurRowChangeRequestEventHandler current = this.fCurRowChangeRequest;
                iGCurRowChangeRequestEventHandler original;
                do
                {
                    original = current;
                    iGCurRowChangeRequestEventHandler remaining = (iGCurRowChangeRequestEventHandler)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange<iGCurRowChangeRequestEventHandler>(ref this.fCurRowChangeRequest, remaining, original);
                }
                while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap accessor pattern, applied to fSelectionChanged.
        /// </summary>
        [Description("Occurs when the selection is changed."), Category("Selection")]
        public event EventHandler SelectionChanged
        {
            add
            {
                EventHandler current = this.fSelectionChanged;
                EventHandler original;
                do
                {
                    original = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.fSelectionChanged, combined, original);
                }
                while ((object)current != (object)original);
            }
            remove
            {
                EventHandler current = this.fSelectionChanged;
                EventHandler original;
                do
                {
                    original = current;
                    EventHandler remaining = (EventHandler)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref this.fSelectionChanged, remaining, original);
                }
                while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// The grid processes the move before calling base. MouseMove subscribers therefore see
        /// hover, drag and resize state already updated for the new point.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            this.ProcessMouseMove(e.X, e.Y, e.Button);
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Re-hit-tests at the live cursor position instead of event coordinates, which lets it run
        /// after scrolling, after a drag ends or from the refresh timer. It does nothing before the
        /// handle exists, when the cursor is outside the client rectangle, or when the cursor is
        /// over either scroll bar. In those cases fMouseData keeps its current value.
        /// </summary>
        private void ProcessMouseMove()
        {
            Point pt;
            if (!base.IsHandleCreated)
            {
                return;
            }
            // Control.MousePosition is in screen coordinates, so it is converted to client
            // coordinates before the bounds test.
            pt = Control.MousePosition;
            pt = this.PointToClient(pt);
            // The right and bottom edges are exclusive. With Width 200, x = 199 is inside and x =
            // 200 is outside.
            if (((pt.X < 0) || (pt.Y < 0)) || ((pt.X >= this.Width) || (pt.Y >= this.Height)))
            {
                return;
            }
            if (this.IsPointOverVScrollBar(pt.X, pt.Y) || this.IsPointOverHScrollBar(pt.X, pt.Y))
            {
                return;
            }
            // There are no event args here, so the buttons currently held are read from
            // Control.MouseButtons.
            this.ProcessMouseMove(pt.X, pt.Y, Control.MouseButtons);
        }

        /// <summary>
        /// Central move dispatcher, also used by mouse down, wheel and timer code to refresh the
        /// hit-test. Auto-scroll takes priority over everything else. A captured mouse then sends
        /// the move to its own area, so the point is not hit-tested again while dragging. Otherwise
        /// the point is classified, and a point outside every area clears fMouseData through
        /// EmptyMouse.
        /// </summary>
        private void ProcessMouseMove(int x, int y, MouseButtons button)
        {
            // Any movement clears the one-shot lock that makes OnMouseDown ignore a single press.
            this.fLockFirstMouseDown = false;
            if (this.IsAutoScroll())
            {
                this.AutoScrollMouseMove(x, y);
                return;
            }
            if (this.IsMouseCaptured())
            {
                // A drag selection is checked before the other pressed areas. Its data holds an
                // iGSelectCellsData tag that the other handlers do not expect.
                if (this.fMouseData.Area == iGMouseArea.PressedSelection)
                {
                    this.ProcessSelectionMouseMovePressed(x, y);
                }
                else
                {
                    if (this.fMouseData.Area == iGMouseArea.ResizeRow)
                    {
                        this.ProcessRowResizeAreaMouseMovePressed(x, y);
                        return;
                    }
                    if (this.fMouseData.Area == iGMouseArea.Header)
                    {
                        this.ProcessHeaderMouseMovePressed(x, y, button);
                        return;
                    }
                    if (this.fMouseData.Area == iGMouseArea.RowHdr)
                    {
                        this.ProcessRowHdrMouseMovePressed(x, y, button);
                        return;
                    }
                    if (this.fMouseData.Area == iGMouseArea.Cells)
                    {
                        this.ProcessCellsMouseMovePressed(x, y, button);
                        return;
                    }
                    return;
                }
            }
            else
            {
                int rowIndex;
                int rowY;
                int rowHeight;
                int areaY;
                int areaHeight;
                // The row-resize zone is tested first, so where it overlaps a header or cell edge
                // the resize handling wins.
                if (this.GetRowToResize(x, y, out rowIndex, out rowY, out rowHeight, out areaY, out areaHeight))
                {
                    this.ProcessRowResizeAreaMouseMove(x, y, rowIndex, rowY, rowHeight, areaY, areaHeight, button);
                    return;
                }
                if (this.IsPointOverHeader(x, y))
                {
                    this.ProcessHeaderMouseMove(x, y, button);
                    return;
                }
                if (this.IsPointOverRowHeader(x, y))
                {
                    this.ProcessRowHdrMouseMove(x, y, button);
                    return;
                }
                if (this.IsPointOverCellsArea(x, y))
                {
                    this.ProcessCellsMouseMove(x, y, button);
                    return;
                }
                // The point is over none of the grid areas, so the current area gets its leave
                // notification and the mouse data is reset.
                this.EmptyMouse();
            }
        }

        /// <summary>
        /// True only while a press that started inside the grid is still held, meaning the data is
        /// non-empty and in the Pressed state. Hover data in any other state does not count.
        /// </summary>
        public bool IsMouseCaptured()
        {
            return ((!this.fMouseData.IsEmpty && (this.fMouseData.State == iGControlState.Pressed)) ? true : false);
        }

        /// <summary>
        /// Mouse-up handling follows a fixed priority. An active auto-scroll is ended or passed a
        /// middle-button release. Otherwise an active drag selection is committed. Otherwise the
        /// release goes to the handler of the recorded area, and empty data goes to the level-area
        /// handler. ResetChangeSelectionOnMouseUp runs in every case.
        /// </summary>
        private void ProcessMouseUp(int x, int y, MouseButtons button)
        {
            this.fLockFirstMouseDown = false;
            if (this.IsAutoScroll())
            {
                if (button == MouseButtons.Middle)
                {
                    // Only a middle-button release is passed to the auto-scroll code. A release of
                    // any other button ends auto-scroll outright.
                    this.AutoScrollMiddleButtonUp(x, y);
                }
                else
                {
                    this.StopAutoScroll();
                }
            }
            else if (this.IsMousePressedSelection())
            {
                // Passing true commits the dragged range. The following ProcessMouseMove then
                // re-hit-tests so hover state matches wherever the button was released.
                this.StopMousePressedSelection(true);
                this.ProcessMouseMove();
            }
            else if (!this.fMouseData.IsEmpty)
            {
                if (this.fMouseData.Area == iGMouseArea.ResizeRow)
                {
                    this.ProcessRowResizeAreaMouseUp(x, y, button);
                }
                else if (this.fMouseData.Area == iGMouseArea.Header)
                {
                    this.ProcessHeaderMouseUp(x, y, button);
                }
                else if (this.fMouseData.Area == iGMouseArea.RowHdr)
                {
                    this.ProcessRowHdrMouseUp(x, y, button);
                }
                else if (this.fMouseData.Area == iGMouseArea.Cells)
                {
                    this.ProcessCellsMouseUp(x, y, button);
                }
            }
            else
            {
                this.ProcessEmptyAreaMouseUp(x, y, button);
            }
            this.ResetChangeSelectionOnMouseUp();
        }

        /// <summary>
        /// Only the left button reacts here, and only over a row's level area. The current modifier
        /// keys go along so the selection change can depend on Shift or Ctrl.
        /// </summary>
        private void ProcessEmptyAreaMouseDown(int x, int y, MouseButtons button)
        {
            int rowIndex;
            if (button == MouseButtons.Left)
            {
                if (this.IsPointOverRowLevelArea(x, y, out rowIndex))
                {
                    this.ChangeSelectionAndCurCellOnLevelAreaMouseDown(rowIndex, Control.ModifierKeys);
                }
            }
        }

        /// <summary>
        /// Left-button counterpart of ProcessEmptyAreaMouseDown. It finishes the selection change
        /// for the row whose level area is under the pointer.
        /// </summary>
        private void ProcessEmptyAreaMouseUp(int x, int y, MouseButtons button)
        {
            int rowIndex;
            if (button == MouseButtons.Left)
            {
                if (this.IsPointOverRowLevelArea(x, y, out rowIndex))
                {
                    this.ChangeSelectionOnLevelAreaMouseUp(rowIndex);
                }
            }
        }

        /// <summary>
        /// Focuses the grid unless fDoNotFocusOnMouseDown is set. It cancels search-as-type unless
        /// filtering by it is active. The press is then ignored while a text editor is open, while
        /// fMouseDownLocked is set, or for the single press locked by fLockFirstMouseDown. The
        /// one-shot lock is cleared on that path. base.OnMouseDown runs last so subscribers see the
        /// grid's reaction.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            bool wasAutoScroll;
            int x;
            int y;
            if (!this.fDoNotFocusOnMouseDown && !base.Focused)
            {
                base.Focus();
            }
            if (!this.IsSearchAsTypeFilteringActive())
            {
                this.CancelSearchAsType();
            }
            if ((this.IsGridInTextEdit() || this.fMouseDownLocked) || this.fLockFirstMouseDown)
            {
                this.fLockFirstMouseDown = false;
                return;
            }
            x = e.X;
            y = e.Y;
            // Recorded before StopAnyMouseAction, which ends auto-scroll. A click that ends
            // auto-scroll is therefore only consumed and does not start a new action.
            wasAutoScroll = this.IsAutoScroll();
            // If a running action was stopped, the point is always re-hit-tested. Otherwise it is
            // re-hit-tested only when nothing is tracked, so existing hover data is reused for
            // dispatch.
            if (!this.StopAnyMouseAction(false))
            {
                if (this.fMouseData.IsEmpty)
                {
                    this.ProcessMouseMove(x, y, Control.MouseButtons);
                }
            }
            else
            {
                this.ProcessMouseMove(x, y, Control.MouseButtons);
            }
            if (!wasAutoScroll)
            {
                // The middle button starts auto-scroll regardless of area. Other buttons go to the
                // handler of the hit-tested area.
                if (e.Button == MouseButtons.Middle)
                {
                    this.StartAutoScrollOnMouseDown(e.X, e.Y, e.Button);
                }
                else if (!this.fMouseData.IsEmpty)
                {
                    if (this.fMouseData.Area == iGMouseArea.ResizeRow)
                    {
                        this.ProcessRowResizeAreaMouseDown(x, y, e.Button);
                    }
                    else if (this.fMouseData.Area == iGMouseArea.Header)
                    {
                        this.ProcessHeaderMouseDown(x, y, e.Button);
                    }
                    else if (this.fMouseData.Area == iGMouseArea.RowHdr)
                    {
                        this.ProcessRowHdrMouseDown(x, y, e.Button);
                    }
                    else if (this.fMouseData.Area == iGMouseArea.Cells)
                    {
                        this.ProcessCellsMouseDown(x, y, e.Button);
                    }
                }
                else
                {
                    this.ProcessEmptyAreaMouseDown(x, y, e.Button);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.ProcessMouseUp(e.X, e.Y, e.Button);
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Mouse data survives leaving the control only when auto-scroll is running and the data is
        /// in the Normal state. In every other case it is cleared with leave notifications.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (!this.IsAutoScroll() || (this.fMouseData.State != iGControlState.Normal))
            {
                this.EmptyMouse();
            }
            this.ResetChangeSelectionOnMouseUp();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// When focus leaves the control, hover and drag state is cleared without committing, and
        /// any type-ahead search is cancelled.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            this.EmptyMouse();
            this.CancelSearchAsType();
            this.ResetChangeSelectionOnMouseUp();
            base.OnLeave(e);
        }

        /// <summary>
        /// While a text editor is open or mouse-down is locked, the double click is dropped
        /// completely. base.OnDoubleClick is also skipped then, so DoubleClick subscribers are not
        /// raised.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            if (!this.IsGridInTextEdit() && !this.fMouseDownLocked)
            {
                if (!this.fMouseData.IsEmpty)
                {
                    if (this.fMouseData.Area == iGMouseArea.ResizeRow)
                    {
                        this.ProcessRowResizeAreaDoubleClick();
                    }
                    else if (this.fMouseData.Area == iGMouseArea.Header)
                    {
                        this.ProcessHeaderDoubleClick();
                    }
                    else if (this.fMouseData.Area == iGMouseArea.RowHdr)
                    {
                        this.ProcessRowHdrDoubleClick();
                    }
                    else if (this.fMouseData.Area == iGMouseArea.Cells)
                    {
                        this.ProcessCellsDoubleClick();
                    }
                }
                base.OnDoubleClick(e);
            }
        }

        /// <summary>
        /// Stops any running action without applying it, then sends the leave notification for the
        /// recorded area while fMouseData still holds its row and column, and only then resets it
        /// to Empty. PressedSelection has no leave branch. For a drag selection, StopAnyMouseAction
        /// has already emptied the data.
        /// </summary>
        internal void EmptyMouse()
        {
            this.StopAnyMouseAction(false);
            if (!this.fMouseData.IsEmpty)
            {
                if (this.fMouseData.Area == iGMouseArea.Header)
                {
                    this.DoColHdrMouseLeaveWrapper();
                }
                else if (this.fMouseData.Area == iGMouseArea.RowHdr)
                {
                    this.DoRowHdrMouseLeave();
                }
                else if (this.fMouseData.Area == iGMouseArea.Cells)
                {
                    this.DoCellMouseLeaveWrapper();
                }
                else if (this.fMouseData.Area == iGMouseArea.ResizeRow)
                {
                    this.DoRowResizeAreaMouseLeave();
                }
                this.fMouseData = iGMouseEventsData.Empty;
            }
        }

        /// <summary>
        /// Repaints the tracked element's bounds only when redraw is on and its look depends on
        /// hover. For cells, that means a check box or button is shown. For the header, it means a
        /// normal column header with header hot tracking on. For the row header and the row-resize
        /// area, it means row header hot tracking is on.
        /// </summary>
        private void InvalidateMouseDataCellOnHotChangedIfRequired()
        {
            if ((!this.fMouseData.IsEmpty && this.fRedraw) && ((this.fMouseData.Area == iGMouseArea.Cells) ? this.IsMouseOverCellWithControl() : ((this.fMouseData.Area == iGMouseArea.Header) ? (!this.fMouseData.IsHeaderExtraCell && this.fHeaderHotTracking) : ((this.fMouseData.Area == iGMouseArea.RowHdr) ? this.fRowHeader.HotTracking : ((this.fMouseData.Area == iGMouseArea.ResizeRow) && this.fRowHeader.HotTracking)))))
            {
                base.Invalidate(this.fMouseData.Bounds);
            }
        }

        /// <summary>
        /// Narrower than the hot-change check. Only cells with a visible control and normal column
        /// headers are repainted. Row header and resize areas are never repainted for a press.
        /// </summary>
        private void InvalidateMouseDataCellOnPressChangedIfRequired()
        {
            if ((!this.fMouseData.IsEmpty && this.fRedraw) && ((this.fMouseData.Area == iGMouseArea.Cells) ? this.IsMouseOverCellWithControl() : ((this.fMouseData.Area == iGMouseArea.Header) && !this.fMouseData.IsHeaderExtraCell)))
            {
                base.Invalidate(this.fMouseData.Bounds);
            }
        }

        /// <summary>
        /// Resolves the cell, row and column styles of the tracked cell, mapping display order to
        /// column index through fColsMap. A Check cell always counts as a cell with a control. A
        /// combo or ellipsis button counts only when fShowControlsInAllCells is set or the cell is
        /// the current cell. For example, an ellipsis cell that is not current, with
        /// fShowControlsInAllCells false, returns false.
        /// </summary>
        private bool IsMouseOverCellWithControl()
        {
            int col = this.fColsMap[this.fMouseData.ColOrder];
            iGCellStyle cellStyle = this.GetCellDataInternal(this.fMouseData.RowIndex, col).Style;
            iGCellStyle rowCellStyle = this.GetRowDataInternal(this.fMouseData.RowIndex).CellStyle;
            iGCellStyle colCellStyle = this.GetColDataInternal(col).CellStyle;
            iGCellDrawType type = this.GetCellDrawType(cellStyle, rowCellStyle, colCellStyle);
            iGCellDrawTypeFlags flags = this.GetCellDrawTypeFlags(cellStyle, rowCellStyle, colCellStyle);
            IiGDropDownControl control = this.GetCellDropDownControl(this.fMouseData.RowIndex, col, false, cellStyle, rowCellStyle, colCellStyle, false);
            return ((type == iGCellDrawType.Check) || ((this.ShouldDrawComboButton(type, flags, control) || ((flags & iGCellDrawTypeFlags.HasEllipsisButton) != iGCellDrawTypeFlags.None)) && (this.fShowControlsInAllCells || ((!this.fCurCell.IsEmpty && (this.fCurCell.RowIndex == this.fMouseData.RowIndex)) && (this.fCurCell.ColIndex == col)))));
        }

        /// <summary>
        /// Runs when the grid scrolls under a stationary pointer. A drag selection is handed to its
        /// own scroll handler. Hover data instead has its Bounds moved to where the same row and
        /// column now appear, so later invalidation hits the right pixels. Bounds of header extra
        /// cells and the row-header corner are not moved.
        /// </summary>
        private void MouseOnScroll()
        {
            if (!this.IsAutoScroll())
            {
                if (this.IsMousePressedSelection())
                {
                    this.MousePressedSelectionOnScroll();
                }
                else if (!this.fMouseData.IsEmpty)
                {
                    if (this.fMouseData.Area == iGMouseArea.Header)
                    {
                        if (!this.fMouseData.IsHeaderExtraCell && !this.fMouseData.IsRowHdrHdr)
                        {
                            this.fMouseData.Bounds.Location = this.GetColHdrBounds(this.fMouseData.RowIndex, this.fMouseData.ColOrder).Location;
                        }
                    }
                    else if (this.fMouseData.Area == iGMouseArea.RowHdr)
                    {
                        this.fMouseData.Bounds.Location = this.GetRowHdrBounds(this.fMouseData.RowIndex).Location;
                    }
                    else if (this.fMouseData.Area == iGMouseArea.Cells)
                    {
                        this.fMouseData.Bounds.Location = this.GetCellBounds(this.fMouseData.RowIndex, this.fMouseData.ColOrder, false).Location;
                    }
                    // After the bounds move, hover is re-evaluated at the cursor. Header data is
                    // re-evaluated only when fImmediateColResizing is set; otherwise it stays as
                    // it is.
                    if ((this.fMouseData.Area != iGMouseArea.Header) || this.fImmediateColResizing)
                    {
                        this.ProcessMouseMove();
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the requested cursor is already stored in fCursor. Otherwise it
        /// records it and sets Cursor.Current from the control's Cursor property.
        /// </summary>
        private void SetCursor(Cursor cursor)
        {
            if (this.fCursor != cursor)
            {
                this.fCursor = cursor;
                Cursor.Current = this.Cursor;
            }
        }

        /// <summary>
        /// Called before rows are inserted. It abandons any non-header action without applying it;
        /// passing false leaves header actions running. It then shifts the tracked row index so it
        /// keeps pointing at the same row. For example, tracking row 5 and inserting 3 rows before
        /// row 4 gives row 8, and inserting at row 5 itself also shifts it. Header data is not
        /// indexed by data rows, so it is left unchanged.
        /// </summary>
        private void AdjustMouseDataBeforeRowAdded(int rowBefore, int rowCount)
        {
            this.StopAnyMouseAction(false, false);
            if (!this.fMouseData.IsEmpty && ((this.fMouseData.Area != iGMouseArea.Header) && (this.fMouseData.RowIndex >= rowBefore)))
            {
                this.fMouseData.RowIndex += rowCount;
            }
            this.RefreshMouseDataWithTimer();
        }

        /// <summary>
        /// Called before rows [rowIndex, rowIndex + rowCount) are removed. For example, with
        /// rowIndex 4 and rowCount 3, rows 4 to 6 go. Tracking row 5 empties the mouse data with
        /// leave notifications, while tracking row 9 moves it to 6. Rows before rowIndex and header
        /// data are unchanged.
        /// </summary>
        private void AdjustMouseDataBeforeRowRemoved(int rowIndex, int rowCount)
        {
            this.StopAnyMouseAction(false, false);
            if (!this.fMouseData.IsEmpty && ((this.fMouseData.Area != iGMouseArea.Header) && (this.fMouseData.RowIndex >= rowIndex)))
            {
                if (this.fMouseData.RowIndex < (rowIndex + rowCount))
                {
                    this.EmptyMouse();
                }
                else
                {
                    this.fMouseData.RowIndex -= rowCount;
                }
            }
            this.RefreshMouseDataWithTimer();
        }

        /// <summary>
        /// Creates the WinForms timer the first time it is needed and enables it only if it is not
        /// already running. A burst of row changes therefore produces one re-hit-test after control
        /// returns to the message loop, on the UI thread.
        /// </summary>
        private void RefreshMouseDataWithTimer()
        {
            if (this.fRefreshMouseDataTimer == null)
            {
                this.fRefreshMouseDataTimer = new System.Windows.Forms.Timer();
                this.fRefreshMouseDataTimer.Interval = 1;
                this.fRefreshMouseDataTimer.Tick += new EventHandler(this.fRefreshMouseDataTimer_Tick);
            }
            if (!this.fRefreshMouseDataTimer.Enabled)
            {
                this.fRefreshMouseDataTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Disabling the timer first makes it one-shot. The Enabled check drops a tick that arrives
        /// after the timer was already turned off.
        /// </summary>
        private void fRefreshMouseDataTimer_Tick(object sender, EventArgs e)
        {
            if (this.fRefreshMouseDataTimer.Enabled)
            {
                this.fRefreshMouseDataTimer.Enabled = false;
                this.ProcessMouseMove();
            }
        }

        /// <summary>
        /// Overload that also stops header actions (resizing or dragging).
        /// </summary>
        private bool StopAnyMouseAction(bool apply)
        {
            return this.StopAnyMouseAction(apply, true);
        }

        /// <summary>
        /// Returns false when nothing is tracked or the tracked state is plain hover. Otherwise it
        /// stops the first matching action in this order: header action (only when
        /// checkHeaderAction is true), auto-scroll, row resizing, drag selection. apply says
        /// whether the result is committed or discarded. For header and row-resize actions, the
        /// return value comes from their stop methods.
        /// </summary>
        private bool StopAnyMouseAction(bool apply, bool checkHeaderAction)
        {
            if (this.fMouseData.IsEmpty)
            {
                return false;
            }
            if (checkHeaderAction && (this.fMouseData.Area == iGMouseArea.Header))
            {
                return this.StopHeaderAction(apply);
            }
            if (this.IsAutoScroll())
            {
                this.StopAutoScroll();
                return true;
            }
            if (this.IsResizingRow())
            {
                return this.StopResizingRow(apply);
            }
            if (this.IsMousePressedSelection())
            {
                this.StopMousePressedSelection(apply);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Scrolling first abandons any running action and re-hits-tests. With exactly Ctrl held
        /// (Ctrl+Shift does not match), the wheel scrolls horizontally, falling back to vertical.
        /// Otherwise it scrolls vertically, falling back to horizontal.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.StopAnyMouseAction(false))
            {
                this.ProcessMouseMove(e.X, e.Y, Control.MouseButtons);
            }
            if (Control.ModifierKeys == Keys.Control)
            {
                if (this.CanScrollHorz())
                {
                    this.HScrollBarWheel(e.Delta);
                }
                else if (this.CanScrollVert())
                {
                    this.VScrollBarWheel(e.Delta);
                }
            }
            else if (this.CanScrollVert())
            {
                this.VScrollBarWheel(e.Delta);
            }
            else if (this.CanScrollHorz())
            {
                this.HScrollBarWheel(e.Delta);
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Wheel delta comes in 120-unit notches, scaled by the system's wheel lines and
        /// SmallChange. For delta 120, 3 lines and SmallChange 10, the value drops by 30. Positive
        /// delta scrolls back. Multiplying before dividing keeps small deltas: delta 40 with 3
        /// lines gives one step, but with 1 line it gives 0.
        /// </summary>
        private void HScrollBarWheel(int delta)
        {
            this.SetHScrollBarValue((this.fHScrollBar.Value - (this.fHScrollBar.SmallChange * ((delta * SystemInformation.MouseWheelScrollLines) / 120))), false);
        }

        /// <summary>
        /// Vertical counterpart of HScrollBarWheel, with the same formula. For delta -240, 3 lines
        /// and SmallChange 1, the value increases by 6.
        /// </summary>
        private void VScrollBarWheel(int delta)
        {
            this.SetVScrollBarValue((this.fVScrollBar.Value - (this.fVScrollBar.SmallChange * ((delta * SystemInformation.MouseWheelScrollLines) / 120))), false);
        }

        /// <summary>
        /// Begins a drag selection anchored at the start cell, with the end cell under the pointer.
        /// It refuses when the start row is not a Normal row, when DoSelectionStartChange vetoes,
        /// or when a leave handler empties the mouse data. In row mode both cells collapse to
        /// column order 0 and full control width. On success the mouse data is replaced by
        /// PressedSelection data in the Pressed state, so IsMouseCaptured becomes true.
        /// </summary>
        private bool StartMousePressedSelection(int x, int y, int startRowIndex, int startColOrder, Rectangle startBounds, int endRowIndex, int endColOrder, Rectangle endBounds, MouseButtons button)
        {
            if (this.GetRowDataInternal(startRowIndex).Type != iGRowType.Normal)
            {
                return false;
            }
            if (this.fRowMode)
            {
                startColOrder = 0;
                startBounds.X = 0;
                startBounds.Width = this.Width;
                endColOrder = 0;
                endBounds.X = 0;
                endBounds.Width = this.Width;
            }
            if (!this.DoSelectionStartChange(startRowIndex, startColOrder, endRowIndex, endColOrder))
            {
                return false;
            }
            if (!this.fMouseData.IsEmpty)
            {
                if (this.fMouseData.Area == iGMouseArea.Cells)
                {
                    this.DoCellMouseLeaveWrapper();
                }
                else if (this.fMouseData.Area == iGMouseArea.Header)
                {
                    this.DoColHdrMouseLeaveWrapper();
                }
                else if (this.fMouseData.Area == iGMouseArea.RowHdr)
                {
                    this.DoRowHdrMouseLeave();
                }
                else if (this.fMouseData.Area == iGMouseArea.ResizeRow)
                {
                    this.DoRowResizeAreaMouseLeave();
                }
                // A leave handler may leave fMouseData empty, and in that case the selection does
                // not start.
                if (this.fMouseData.IsEmpty)
                {
                    return false;
                }
            }
            // The tag records the end cell and its clipped bounds, the cells area clipped for the
            // start cell (used later to detect leaving it), zero auto-scroll deltas and both
            // scroll positions at drag start.
            iGSelectCellsData data = new iGSelectCellsData(endRowIndex, endColOrder, this.ClipFrozenArea(endBounds, endRowIndex, endColOrder), this.ClipFrozenArea(this.GetCellsAreaBounds(), startRowIndex, startColOrder), 0, 0, this.fHScrollBar.Value, this.fVScrollBar.Value);
            this.fMouseData = new iGMouseEventsData(startRowIndex, 1, startColOrder, 1, iGMouseArea.PressedSelection, iGControlState.Pressed, this.ClipFrozenArea(startBounds, startRowIndex, startColOrder), new Point(x, y), data, false, iGElemControl.None, button);
            this.MousePressed_InvalidateSelection();
            return true;
        }

        private bool IsMousePressedSelection()
        {
            return ((!this.fMouseData.IsEmpty && (this.fMouseData.Area == iGMouseArea.PressedSelection)) ? true : false);
        }

        /// <summary>
        /// Updates the drag's end cell for a new pointer position, clamped to the nearest visible
        /// cell when the pointer is outside. Outside the recorded cells area it computes
        /// auto-scroll deltas and starts the selection auto-scroll timer if needed. Inside, it
        /// zeroes the deltas. DoSelectionChanging is raised only when the end cell changes, and the
        /// code returns if a handler emptied the data.
        /// </summary>
        private void ProcessSelectionMouseMovePressed(int x, int y)
        {
            int rowIndex;
            int colOrder;
            Rectangle bounds;
            this.GetCellAtPointForMousePressedSelection(x, y, this.fMouseData.RowIndex, this.fMouseData.ColOrder, out rowIndex, out colOrder, out bounds);
            bounds = this.ClipFrozenArea(bounds, rowIndex, colOrder);
            this.fMouseData.MousePos = new Point(x, y);
            iGSelectCellsData tag = (iGSelectCellsData)this.fMouseData.Tag;
            if (!tag.CellsAreaBounds.Contains(this.fMouseData.MousePos))
            {
                // The direction and DX/DY come from how far the pointer is past the area edges. A
                // new auto-scroll starts only when no auto-scroll timer exists yet.
                iGAutoScrollMoveDirection autoScrollMoveDirection = this.GetAutoScrollMoveDirection(x, y, tag.CellsAreaBounds, this.GetAutoScrollDirections(), out tag.DX, out tag.DY);
                if ((autoScrollMoveDirection != iGAutoScrollMoveDirection.None) && (this.fAutoScrollTimer == null))
                {
                    this.StartSelectionAutoScroll();
                }
            }
            else
            {
                tag.DX = 0;
                tag.DY = 0;
            }
            if ((tag.EndRowIndex != rowIndex) || (tag.EndColOrder != colOrder))
            {
                tag.EndRowIndex = rowIndex;
                tag.EndColOrder = colOrder;
                // Only the difference between the old and new end rectangles is invalidated, not
                // the whole selection.
                this.MousePressed_InvalidateDeltaSelection(tag.EndBounds, bounds);
                this.DoSelectionChanging();
                if (this.fMouseData.IsEmpty)
                {
                    return;
                }
            }
            // EndBounds is refreshed even when the end cell is the same, because scrolling can
            // move that cell on screen.
            tag.EndBounds = bounds;
        }

        /// <summary>
        /// Ends a drag selection. The shift-selection anchor is cleared. DoSelectionEndChange is
        /// always called, since &amp;= does not short-circuit, and a false result turns the commit
        /// into a discard. When committing in MultiExtended mode without Ctrl, the existing
        /// selection is cleared first; with Ctrl, the range is added to it. Afterwards the area is
        /// repainted and the data emptied, unless a SelectionChanged handler already emptied it.
        /// </summary>
        private void StopMousePressedSelection(bool apply)
        {
            this.fBeginSelectWithShiftCell = iGCellNavigator.Empty;
            iGSelectCellsData tag = (iGSelectCellsData)this.fMouseData.Tag;
            apply &= this.DoSelectionEndChange();
            if (!this.fMouseData.IsEmpty)
            {
                if (apply)
                {
                    if ((this.SelectionMode == iGSelectionMode.MultiExtended) && ((Control.ModifierKeys & Keys.Control) != Keys.Control))
                    {
                        this.DeselectAll(true, false, false);
                    }
                    if (this.fRowMode)
                    {
                        this.SelectGroupOfRows(this.fMouseData.RowIndex, tag.EndRowIndex, true);
                    }
                    else
                    {
                        // Stored positions are display orders, and fColsMap turns them into column
                        // indexes for the navigators.
                        this.SelectGroup(new iGCellNavigator(this.fMouseData.RowIndex, this.fColsMap[this.fMouseData.ColOrder]), new iGCellNavigator(tag.EndRowIndex, this.fColsMap[tag.EndColOrder]), true);
                    }
                    this.DoSelectionChanged();
                    if (this.fMouseData.IsEmpty)
                    {
                        return;
                    }
                }
                this.MousePressed_InvalidateSelection();
                this.fMouseData = iGMouseEventsData.Empty;
            }
        }

        /// <summary>
        /// Clamps to a visible scrollable row for a y that hit no row. A y above the last visible
        /// scrollable row's top gives the first visible scrollable row; any other y gives the last
        /// one.
        /// </summary>
        private void GetStartOrEndVisibleScrollableRow(int y, out int rowIndex, out int rowY, out int rowHeight)
        {
            int startRowIndex;
            int startRowY;
            int startRowHeight;
            this.GetStartEndVisibleScrollableRow(out startRowIndex, out startRowY, out startRowHeight, out rowIndex, out rowY, out rowHeight);
            if (y < rowY)
            {
                rowIndex = startRowIndex;
                rowY = startRowY;
                rowHeight = startRowHeight;
            }
        }

        /// <summary>
        /// Column version of the row clamp. In right-to-left layout the comparison is mirrored, so
        /// x to the right of the last column's X gives the first visible scrollable column.
        /// </summary>
        private void GetStartOrEndVisibleScrollableCol(int x, out int colOrder, out int colX, out int colWidth)
        {
            int startColOrder;
            int startColX;
            int startColWidth;
            this.GetStartEndVisibleScrollableCol(out startColOrder, out startColX, out startColWidth, out colOrder, out colX, out colWidth);
            if (((x < colX) && (this.RightToLeft == RightToLeft.No)) || ((x > colX) && (this.RightToLeft == RightToLeft.Yes)))
            {
                colOrder = startColOrder;
                colX = startColX;
                colWidth = startColWidth;
            }
        }

        /// <summary>
        /// Finds the first visible row starting from row 0, frozen rows included. Its Y is the top
        /// of the rows area, border plus header. If no row is visible, all outputs stay 0.
        /// </summary>
        private void GetFirstVisibleRowIncludingFrozen(int borderSize, int headerSize, out int rowIndex, out int rowY, out int rowHeight)
        {
            rowIndex = 0;
            rowY = 0;
            rowHeight = 0;
            for (int i = 0; i < this.fRowCount; i++)
            {
                iGRowData rowDataInternal = this.GetRowDataInternal(i);
                if (this.IsRowVisible(rowDataInternal.Visible, rowDataInternal.ParentExpanded))
                {
                    rowIndex = i;
                    rowHeight = rowDataInternal.Height;
                    rowY = borderSize + headerSize;
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the first visible column in display order, frozen columns included, with width
        /// extended by the group object's extra width. With Width 500, border 2, row header 30 and
        /// colWidth 100, right-to-left gives colX 368 and left-to-right gives 32. If none is
        /// visible, outputs stay 0.
        /// </summary>
        private void GetFirstVisibleColIncludingFrozen(bool rightToLeft, int borderSize, int rowHdrWidth, out int colOrder, out int colX, out int colWidth)
        {
            colOrder = 0;
            colX = 0;
            colWidth = 0;
            for (int i = 0; i < this.fColCount; i++)
            {
                int index = this.fColsMap[i];
                iGColData data = this.fColDatas[index];
                if (this.IsColVisible(data.Visible, data.ShowWhenGrouped, index))
                {
                    colOrder = i;
                    colWidth = data.Width + this.GetGroupObjectExtraColWidth();
                    if (rightToLeft)
                    {
                        colX = (this.Width - borderSize) - rowHdrWidth;
                        colX -= colWidth;
                    }
                    else
                    {
                        colX = borderSize + rowHdrWidth;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Maps a drag point to a row, column and bounds. It returns false when the point hit no
        /// real cell and had to be clamped. When the drag began in a scrollable row and the pointer
        /// is over frozen rows, a frozen row is reached only while the vertical scroll bar is at 0.
        /// Otherwise the end clamps to a scrollable row. Columns follow the same rules, and row
        /// mode always uses column order 0 at full control width.
        /// </summary>
        private bool GetCellAtPointForMousePressedSelection(int x, int y, int startSelRowIndex, int startSelColOrder, out int rowIndex, out int colOrder, out Rectangle bounds)
        {
            bool result = true;
            int rowY;
            int colX;
            int rowHeight;
            int colWidth;
            int borderSize = this.GetBorderSize();
            int headerHeight = this.GetHeaderWithGroupBoxAreaHeight();
            // True when y is above the bottom of the frozen-rows band. With border 1, header 20
            // and frozen height 40, that is y < 61.
            bool inFrozenRows = y < ((borderSize + headerHeight) + this.fFrozenRowsHeight);
            if (startSelRowIndex < this.fFrozenRowCount)
            {
                if (!this.GetRowFromY(y, out rowIndex, out rowY, out rowHeight))
                {
                    if (inFrozenRows)
                    {
                        this.GetFirstVisibleRowIncludingFrozen(borderSize, headerHeight, out rowIndex, out rowY, out rowHeight);
                    }
                    else
                    {
                        this.GetStartOrEndVisibleScrollableRow(y, out rowIndex, out rowY, out rowHeight);
                    }
                    result = false;
                }
            }
            else if (((this.fFrozenRowCount > 0) && (startSelRowIndex >= this.fFrozenRowCount)) && inFrozenRows)
            {
                if (this.fVScrollBar.Value == 0)
                {
                    if (!this.GetRowFromY(y, out rowIndex, out rowY, out rowHeight))
                    {
                        this.GetFirstVisibleRowIncludingFrozen(borderSize, headerHeight, out rowIndex, out rowY, out rowHeight);
                        result = false;
                    }
                }
                else
                {
                    this.GetStartOrEndVisibleScrollableRow(y, out rowIndex, out rowY, out rowHeight);
                    result = false;
                }
            }
            else
            {
                if (!this.GetRowFromY(y, out rowIndex, out rowY, out rowHeight))
                {
                    this.GetStartOrEndVisibleScrollableRow(y, out rowIndex, out rowY, out rowHeight);
                    result = false;
                }
            }
            int rowHdrWidth = this.fRowHeader.GetWidth();
            if (this.fRowMode)
            {
                colOrder = 0;
                colX = 0;
                colWidth = this.Width;
            }
            else
            {
                bool rightToLeft = this.RightToLeft == RightToLeft.Yes;
                // In right-to-left layout the frozen columns sit at the right, so the band is
                // measured leftward from the right edge minus the border and the row header.
                bool inFrozenCols = (!rightToLeft && (x < ((borderSize + rowHdrWidth) + this.fFrozenColsWidth))) || (rightToLeft && (x >= (((this.Width - borderSize) - rowHdrWidth) - this.fFrozenColsWidth)));
                if (startSelColOrder < this.fFrozenColCount)
                {
                    if (!this.GetColFromXInternal(x, 0, true, out colOrder, out colX, out colWidth))
                    {
                        if (inFrozenCols)
                        {
                            this.GetFirstVisibleColIncludingFrozen(rightToLeft, borderSize, rowHdrWidth, out colOrder, out colX, out colWidth);
                        }
                        else
                        {
                            this.GetStartOrEndVisibleScrollableCol(x, out colOrder, out colX, out colWidth);
                        }
                        result = false;
                    }
                }
                else if ((this.fFrozenColCount > 0) && inFrozenCols)
                {
                    if (this.fHScrollBar.Value == 0)
                    {
                        if (!this.GetColFromXInternal(x, 0, true, out colOrder, out colX, out colWidth))
                        {
                            this.GetFirstVisibleColIncludingFrozen(rightToLeft, borderSize, rowHdrWidth, out colOrder, out colX, out colWidth);
                            result = false;
                        }
                    }
                    else
                    {
                        this.GetStartOrEndVisibleScrollableCol(x, out colOrder, out colX, out colWidth);
                        result = false;
                    }
                }
                else
                {
                    if (!this.GetColFromXInternal(x, 0, true, out colOrder, out colX, out colWidth))
                    {
                        this.GetStartOrEndVisibleScrollableCol(x, out colOrder, out colX, out colWidth);
                        result = false;
                    }
                }
            }
            bounds = new Rectangle(colX, rowY, colWidth, rowHeight);
            return result;
        }

        /// <summary>
        /// For a RowText column the height becomes the full row height and the top moves up by
        /// NormalCellHeight. For example, Y 100, height 20, row height 40 and NormalCellHeight 20
        /// give Y 80, height 40. AboveRowText only takes the full height, and other dispositions
        /// are returned unchanged.
        /// </summary>
        private Rectangle MousePressedSelection_AdjustBoundsForRowTextCell(Rectangle bounds)
        {
            iGDisposition colDisposition = this.GetColDisposition(this.fMouseData.ColOrder, this.IsRowTextVisible());
            Rectangle rectangle = bounds;
            if (colDisposition == iGDisposition.RowText)
            {
                iGRowData rowDataInternal = this.GetRowDataInternal(this.fMouseData.RowIndex);
                rectangle.Height = rowDataInternal.Height;
                rectangle.Y -= rowDataInternal.NormalCellHeight;
            }
            else if (colDisposition == iGDisposition.AboveRowText)
            {
                iGRowData data2 = this.GetRowDataInternal(this.fMouseData.RowIndex);
                rectangle.Height = data2.Height;
            }
            return rectangle;
        }

        /// <summary>
        /// Returns the anchor cell's rectangle for repainting. It is widened only for a nested row
        /// (Level &gt; 0) outside the frozen rows, when frozen rows exist, in the tree column (or
        /// the first visible column when no tree column is set). The widening is fLevelIndent times
        /// Level, so 16 at level 2 adds 32. Left-to-right also shifts X left by the group object's
        /// extra width.
        /// </summary>
        private Rectangle MousePressed_GetStartBounds()
        {
            if (this.fRowMode)
            {
                return this.fMouseData.Bounds;
            }
            Rectangle bounds = this.fMouseData.Bounds;
            iGRowData rowDataInternal = this.GetRowDataInternal(this.fMouseData.RowIndex);
            bool isTreeCol = this.IsTreeColSpecified() ? this.IsTreeCol(this.GetColIndex(this.fMouseData.ColOrder)) : this.IsFirstVisibleCol(this.fMouseData.ColOrder);
            if ((rowDataInternal.Level > 0) && (this.fMouseData.RowIndex >= this.fFrozenRowCount))
            {
                if (this.fFrozenRowCount > 0)
                {
                    if (isTreeCol)
                    {
                        if (this.RightToLeft == RightToLeft.Yes)
                        {
                            bounds.Width += this.fLevelIndent * rowDataInternal.Level;
                        }
                        else
                        {
                            bounds.X -= this.GetGroupObjectExtraColWidth();
                            bounds.Width += this.fLevelIndent * rowDataInternal.Level;
                        }
                    }
                    return bounds;
                }
            }
            return bounds;
        }

        /// <summary>
        /// Repaints the smallest rectangle containing both the anchor cell and the current end
        /// cell, which covers the whole dragged block.
        /// </summary>
        private void MousePressed_InvalidateSelection()
        {
            Rectangle rect = Rectangle.Union(this.MousePressed_GetStartBounds(), ((iGSelectCellsData)this.fMouseData.Tag).EndBounds);
            base.Invalidate(rect);
        }
    }
}
