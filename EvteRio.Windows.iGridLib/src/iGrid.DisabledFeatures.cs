/*
 * Every member of this part of iGrid answers with a fixed value or does nothing, and none reads or
 * writes a grid field. Predicates return false, direction getters return None, the width getter
 * returns 0 and the drop-down getter returns null. Methods with out parameters still assign each
 * of them, as C# requires, using -1 for a row index and 0 for coordinates and sizes.
 * ShouldDrawComboButton is the one member whose answer depends on an argument; the rest ignore
 * theirs.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The parts of the mouse handling that serve features this grid leaves off. Each answers with
    /// its "off" state: the header and the row header take no mouse input, rows are not resized
    /// with the mouse, there is no auto-scrolling, no search as you type, no tree levels, no group
    /// rows, no row text and no cell controls (check boxes, combo or ellipsis buttons). The handlers
    /// of areas that the mouse data therefore never records do nothing.
    /// </summary>
    public partial class iGrid
    {
        #region Header and row header

        /// <summary>
        /// False for every point, whatever iGHeader.Visible and iGHeader.Height are set to.
        /// </summary>
        private bool IsPointOverHeader(int x, int y)
        {
            return false;
        }

        private bool IsPointOverRowHeader(int x, int y)
        {
            return false;
        }

        private void ProcessHeaderMouseMove(int x, int y, MouseButtons button)
        {
        }

        private void ProcessHeaderMouseMovePressed(int x, int y, MouseButtons button)
        {
        }

        private void ProcessHeaderMouseDown(int x, int y, MouseButtons button)
        {
        }

        private void ProcessHeaderMouseUp(int x, int y, MouseButtons button)
        {
        }

        private void ProcessHeaderDoubleClick()
        {
        }

        /// <summary>
        /// Returns false whether apply is true or false; there is no header action to stop or
        /// apply.
        /// </summary>
        private bool StopHeaderAction(bool apply)
        {
            return false;
        }

        private void DoColHdrMouseLeaveWrapper()
        {
        }

        private void ProcessRowHdrMouseMove(int x, int y, MouseButtons button)
        {
        }

        private void ProcessRowHdrMouseMovePressed(int x, int y, MouseButtons button)
        {
        }

        private void ProcessRowHdrMouseDown(int x, int y, MouseButtons button)
        {
        }

        private void ProcessRowHdrMouseUp(int x, int y, MouseButtons button)
        {
        }

        private void ProcessRowHdrDoubleClick()
        {
        }

        private void DoRowHdrMouseLeave()
        {
        }

        #endregion

        #region Row resizing

        /// <summary>
        /// Always false with rowIndex -1, the same no-row value that iGCellNavigator.Empty uses;
        /// the remaining outputs are all 0.
        /// </summary>
        private bool GetRowToResize(int x, int y, out int rowIndex, out int rowY, out int rowHeight, out int areaY, out int areaHeight)
        {
            rowIndex = -1;
            rowY = rowHeight = areaY = areaHeight = 0;
            return false;
        }

        private bool IsResizingRow()
        {
            return false;
        }

        /// <summary>
        /// Like StopHeaderAction, this returns false for either value of apply.
        /// </summary>
        private bool StopResizingRow(bool apply)
        {
            return false;
        }

        private void ProcessRowResizeAreaMouseMove(int x, int y, int rowIndex, int rowY, int rowHeight, int areaY, int areaHeight, MouseButtons button)
        {
        }

        private void ProcessRowResizeAreaMouseMovePressed(int x, int y)
        {
        }

        private void ProcessRowResizeAreaMouseDown(int x, int y, MouseButtons button)
        {
        }

        private void ProcessRowResizeAreaMouseUp(int x, int y, MouseButtons button)
        {
        }

        private void ProcessRowResizeAreaDoubleClick()
        {
        }

        private void DoRowResizeAreaMouseLeave()
        {
        }

        #endregion

        #region Auto-scrolling

        private bool IsAutoScroll()
        {
            return false;
        }

        private void StartAutoScrollOnMouseDown(int x, int y, MouseButtons button)
        {
        }

        private void AutoScrollMouseMove(int x, int y)
        {
        }

        private void AutoScrollMiddleButtonUp(int x, int y)
        {
        }

        private void StopAutoScroll()
        {
        }

        private iGAutoScrollMoveDirection GetAutoScrollDirections()
        {
            return iGAutoScrollMoveDirection.None;
        }

        /// <summary>
        /// Whatever the point, the bounds and the allowed directions, the result is None with dx
        /// and dy both 0.
        /// </summary>
        private iGAutoScrollMoveDirection GetAutoScrollMoveDirection(int x, int y, Rectangle bounds, iGAutoScrollMoveDirection directions, out int dx, out int dy)
        {
            dx = 0;
            dy = 0;
            return iGAutoScrollMoveDirection.None;
        }

        private void StartSelectionAutoScroll()
        {
        }

        #endregion

        #region Search as you type, tree levels, group rows, row text

        private bool IsSearchAsTypeFilteringActive()
        {
            return false;
        }

        private void CancelSearchAsType()
        {
        }

        /// <summary>
        /// A press that changes the selection is applied at once, so nothing waits for the release.
        /// </summary>
        private void ResetChangeSelectionOnMouseUp()
        {
        }

        /// <summary>
        /// No point lies over a level area, so this returns false with rowIndex -1.
        /// </summary>
        private bool IsPointOverRowLevelArea(int x, int y, out int rowIndex)
        {
            rowIndex = -1;
            return false;
        }

        private void ChangeSelectionAndCurCellOnLevelAreaMouseDown(int rowIndex, Keys modifierKeys)
        {
        }

        private void ChangeSelectionOnLevelAreaMouseUp(int rowIndex)
        {
        }

        private bool IsTreeColSpecified()
        {
            return false;
        }

        /// <summary>
        /// False for any colIndex, even one outside the column range, since nothing is looked up.
        /// </summary>
        private bool IsTreeCol(int colIndex)
        {
            return false;
        }

        /// <summary>
        /// A width of 0, so no extra column width is counted for group objects.
        /// </summary>
        private int GetGroupObjectExtraColWidth()
        {
            return 0;
        }

        private bool IsRowTextVisible()
        {
            return false;
        }

        /// <summary>
        /// Normal for every column order and for either rowTextVisible value, which matches
        /// IsRowTextVisible returning false.
        /// </summary>
        private iGDisposition GetColDisposition(int colOrder, bool rowTextVisible)
        {
            return iGDisposition.Normal;
        }

        #endregion

        #region Cell controls

        /// <summary>
        /// Text for any mix of styles, including null ones such as the value of iGCellData.Style.
        /// </summary>
        private iGCellDrawType GetCellDrawType(iGCellStyle cellStyle, iGCellStyle rowCellStyle, iGCellStyle colCellStyle)
        {
            return iGCellDrawType.Text;
        }

        private iGCellDrawTypeFlags GetCellDrawTypeFlags(iGCellStyle cellStyle, iGCellStyle rowCellStyle, iGCellStyle colCellStyle)
        {
            return iGCellDrawTypeFlags.None;
        }

        /// <summary>
        /// Null even when create is true, so no cell gets a drop-down control.
        /// </summary>
        private IiGDropDownControl GetCellDropDownControl(int rowIndex, int colIndex, bool create, iGCellStyle cellStyle, iGCellStyle rowCellStyle, iGCellStyle colCellStyle, bool forDrawing)
        {
            return null;
        }

        /// <summary>
        /// True only for a non-null control; since GetCellDropDownControl always returns null, a
        /// control taken from it makes this false, whatever type and flags say.
        /// </summary>
        private bool ShouldDrawComboButton(iGCellDrawType type, iGCellDrawTypeFlags flags, IiGDropDownControl control)
        {
            return control != null;
        }

        #endregion
    }
}
