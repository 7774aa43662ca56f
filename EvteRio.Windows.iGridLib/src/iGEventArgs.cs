/*
 * Defines the argument and handler types of the grid's events. Each of the two argument classes
 * carries one cell's row and column index. Their constructors are internal, so only the library
 * can create them, and handlers can only read them. The handler types in the second region take
 * plain EventArgs, so they pass no cell, bounds or other details.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;

    #region Raised events ........................................

    /// <summary>
    /// Provides data for the AfterCommitEdit event: the cell whose edit was committed.
    /// </summary>
    public class iGAfterCommitEditEventArgs : EventArgs
    {
        /// <summary>
        /// Both indices are stored exactly as the constructor receives them. Nothing here checks
        /// them against the grid's row or column count.
        /// </summary>
        private readonly int fRowIndex;
        private readonly int fColIndex;

        /// <summary>
        /// Code outside the library cannot call this constructor, so it cannot create these
        /// arguments or pass its own to a handler.
        /// </summary>
        internal iGAfterCommitEditEventArgs(int rowIndex, int colIndex)
        {
            this.fRowIndex = rowIndex;
            this.fColIndex = colIndex;
        }

        /// <summary>
        /// The fields are readonly, so the values never change after construction, and a handler
        /// may keep the arguments after the event returns.
        /// </summary>
        public int RowIndex
        {
            get { return this.fRowIndex; }
        }

        public int ColIndex
        {
            get { return this.fColIndex; }
        }
    }

    public delegate void iGAfterCommitEditEventHandler(object sender, iGAfterCommitEditEventArgs e);

    /// <summary>
    /// Provides data for the CellMouseEnter event: the cell the mouse pointer entered.
    /// </summary>
    public class iGCellMouseEnterLeaveEventArgs : EventArgs
    {
        private readonly int fRowIndex;
        private readonly int fColIndex;

        /// <summary>
        /// Like the commit arguments, this stores the indices without any check and exposes them
        /// read-only.
        /// </summary>
        internal iGCellMouseEnterLeaveEventArgs(int rowIndex, int colIndex)
        {
            this.fRowIndex = rowIndex;
            this.fColIndex = colIndex;
        }

        public int RowIndex
        {
            get { return this.fRowIndex; }
        }

        public int ColIndex
        {
            get { return this.fColIndex; }
        }
    }

    public delegate void iGCellMouseEnterLeaveEventHandler(object sender, iGCellMouseEnterLeaveEventArgs e);

    #endregion // Raised events ...................................

    #region Events of features the grid leaves off ...............

    // The grid never raises these events: it has no custom scroll-bar buttons, custom drawing,
    // tool tips, sorting or grouping, and no change requests. Their handlers get plain EventArgs.

    public delegate void iGScrollBarCustomButtonClickEventHandler(object sender, EventArgs e);
    /// <summary>
    /// Draw handlers of this type get no Graphics object or button bounds, because EventArgs
    /// carries no data.
    /// </summary>
    public delegate void iGScrollBarCustomButtonDrawEventHandler(object sender, EventArgs e);
    public delegate void iGScrollBarCustomButtonMouseDownUpEventHandler(object sender, EventArgs e);
    public delegate void iGScrollBarCustomButtonMouseEnterLeaveEventHandler(object sender, EventArgs e);
    public delegate void iGScrollBarCustomButtonMouseMoveEventHandler(object sender, EventArgs e);
    public delegate void iGCellDynamicContentsEventHandler(object sender, EventArgs e);
    public delegate void iGCustomDrawCellGetWidthEventHandler(object sender, EventArgs e);
    public delegate void iGCustomDrawCellGetHeightEventHandler(object sender, EventArgs e);
    public delegate void iGRequestCellToolTipTextEventHandler(object sender, EventArgs e);
    public delegate void iGRequestColHdrToolTipTextEventHandler(object sender, EventArgs e);
    public delegate void iGRequestElemControlToolTipTextEventHandler(object sender, EventArgs e);
    public delegate void iGCustomDrawColHdrEventHandler(object sender, EventArgs e);
    public delegate void iGCustomDrawColHdrGetWidthEventHandler(object sender, EventArgs e);
    public delegate void iGCustomDrawColHdrGetHeightEventHandler(object sender, EventArgs e);
    public delegate void iGCustomGroupValueEventHandler(object sender, EventArgs e);
    public delegate void iGCustomSortEventHandler(object sender, EventArgs e);
    /// <summary>
    /// EventArgs has no Cancel property, so a handler of either change-request type has no argument
    /// it can use to refuse the change.
    /// </summary>
    public delegate void iGCurCellChangeRequestEventHandler(object sender, EventArgs e);
    public delegate void iGCurRowChangeRequestEventHandler(object sender, EventArgs e);

    #endregion // Events of features the grid leaves off ..........
}
