/*
 * Runs xUnit tests against a 5×5 grid of fixed-size cells hosted on a shown form. Each test builds
 * the grid with ShowGrid, then drives it through the protected mouse and key handlers that
 * TestGrid exposes, turning row and column numbers into pixel positions. The tests check that
 * edits commit when the current row moves, that a mouse drag selects a block, that a handled
 * KeyDown stops navigation, and that ReadOnly blocks editing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Xunit;

namespace TorvaRia.Tests
{
    /// <summary>
    /// The grid on a shown form (needs an X display: xvfb-run), driven through its mouse and key
    /// handlers as the window would call them.
    /// </summary>
    public class iGridTests
    {
        /// <summary>
        /// Cell geometry shared by ShowGrid, which sizes every row and column, and At, which turns
        /// cell numbers back into pixels.
        /// </summary>
        private const int kColWidth = 60;
        private const int kRowHeight = 20;

        /// <summary>
        /// Subclass only so tests can call the protected On… handlers directly, the way the window
        /// would.
        /// </summary>
        private class TestGrid : iGrid
        {
            public void Down(int row, int col) { OnMouseDown(At(row, col, 1)); }
            public void Move(int row, int col) { OnMouseMove(At(row, col, 0)); }
            public void Up(int row, int col) { OnMouseUp(At(row, col, 1)); }
            public void DoubleClick() { OnDoubleClick(EventArgs.Empty); }
            public void Key(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
            public void Type(char c) { OnKeyPress(new KeyPressEventArgs(c)); }

            /// <summary>
            /// Returns the centre of the cell. For row 2, col 3 that is x = 3*60+30 = 210 and y =
            /// 2*20+10 = 50. Row 0 is taken to start at y = 0, which is why ShowGrid hides the
            /// header.
            /// </summary>
            private static MouseEventArgs At(int row, int col, int clicks)
            {
                return new MouseEventArgs(MouseButtons.Left, clicks, col * kColWidth + kColWidth / 2, row * kRowHeight + kRowHeight / 2, 0);
            }
        }

        private static TestGrid ShowGrid(Form form)
        {
            TestGrid grid = new TestGrid();
            grid.Header.Visible = false;
            // 400×200 leaves room for all 5×60 = 300 px of columns and 5×20 = 100 px of rows.
            grid.Size = new Size(400, 200);
            form.Controls.Add(grid);
            grid.Cols.Count = 5;
            grid.Rows.Count = 5;
            for (int i = 0; i < 5; i++)
            {
                grid.Cols[i].Width = kColWidth;
                grid.Rows[i].Height = kRowHeight;
            }
            // Showing the form and pumping messages lets the grid handle and layout exist before
            // any events are sent.
            form.Show();
            Application.DoEvents();
            return grid;
        }

        [Fact]
        public void TypedTextIsCommittedToValueWhenTheCurrentRowMoves()
        {
            using (Form form = new Form())
            {
                TestGrid grid = ShowGrid(form);
                iGAfterCommitEditEventArgs committed = null;
                grid.AfterCommitEdit += (s, e) => committed = e;
                grid.SetCurCell(1, 2);
                grid.Type('7');
                Assert.True(grid.IsEditing);
                // Moving the current row, not a key press, is what has to end the edit and raise
                // AfterCommitEdit for the old cell (1,2).
                grid.CurRow = grid.Rows[3];
                Assert.False(grid.IsEditing);
                Assert.Equal("7", grid.Cells[1, 2].Value);
                Assert.Equal(1, committed.RowIndex);
                Assert.Equal(2, committed.ColIndex);
                Assert.Equal(3, grid.CurCell.RowIndex);
            }
        }

        [Fact]
        public void DragSelectsTheBlockAndRaisesSelectionChanged()
        {
            using (Form form = new Form())
            {
                TestGrid grid = ShowGrid(form);
                int selectedWhenChanged = 0;
                // Reads the count inside the handler, so the test sees the selection as it stood
                // when the event fired.
                grid.SelectionChanged += (s, e) => selectedWhenChanged = grid.SelectedCells.Count;
                grid.Down(1, 1);
                grid.Move(2, 2);
                grid.Move(3, 3);
                grid.Up(3, 3);
                // Dragging from (1,1) to (3,3) covers rows 1–3 × cols 1–3, which gives 9 cells.
                Assert.Equal(9, selectedWhenChanged);
                Assert.True(grid.Cells[1, 1].Selected && grid.Cells[3, 3].Selected && grid.Cells[3, 1].Selected);
                Assert.False(grid.Cells[4, 3].Selected || grid.Cells[1, 4].Selected);
                Assert.Equal(1, grid.CurCell.ColIndex);
            }
        }

        [Fact]
        public void HandledKeyDownStopsTheGridsOwnMove()
        {
            using (Form form = new Form())
            {
                TestGrid grid = ShowGrid(form);
                grid.SetCurCell(1, 1);
                grid.Key(Keys.Right);
                Assert.Equal(2, grid.CurCell.ColIndex);
                // The handler is attached only after the first Right, so that press moves normally
                // and the second is swallowed.
                grid.KeyDown += (s, e) => e.Handled = true;
                grid.Key(Keys.Right);
                Assert.Equal(2, grid.CurCell.ColIndex);
            }
        }

        [Fact]
        public void ReadOnlyBlocksEditingOnDoubleClick()
        {
            using (Form form = new Form())
            {
                TestGrid grid = ShowGrid(form);
                grid.ReadOnly = true;
                // Down, DoubleClick, Up follows the order of the second click of a real
                // double-click.
                grid.Down(2, 2);
                grid.DoubleClick();
                grid.Up(2, 2);
                Assert.False(grid.IsEditing);
                grid.ReadOnly = false;
                grid.Down(2, 2);
                grid.DoubleClick();
                grid.Up(2, 2);
                Assert.True(grid.IsEditing);
            }
        }
    }
}
