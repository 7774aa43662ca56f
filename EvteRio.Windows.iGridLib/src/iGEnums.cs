namespace EvteRio.Windows.iGridLib
{
    using System;

    /// <summary>
    /// Tells whether a style or cell sets a flag (True or False) or leaves it to the next level
    /// (NotSet).
    /// </summary>
    public enum iGBool
    {
        NotSet,
        False,
        True
    }

    /// <summary>
    /// The part of the grid that the mouse data refers to.
    /// </summary>
    internal enum iGMouseArea
    {
        None,
        Cells,
        Header,
        RowHdr,
        ResizeRow,
        PressedSelection
    }

    /// <summary>
    /// The state of the element under the mouse: hovered (Hot) or held down (Pressed).
    /// </summary>
    internal enum iGControlState
    {
        Normal,
        Hot,
        Pressed
    }

    /// <summary>
    /// The elementary control of a cell under the mouse. Cells show no such controls.
    /// </summary>
    internal enum iGElemControl
    {
        None
    }

    /// <summary>
    /// The direction of selection auto-scrolling. The grid does not auto-scroll.
    /// </summary>
    internal enum iGAutoScrollMoveDirection
    {
        None
    }

    /// <summary>
    /// Where a column's cells lie in a row. Rows have no row-text part, so every column is Normal.
    /// </summary>
    internal enum iGDisposition
    {
        Normal,
        RowText,
        AboveRowText
    }

    /// <summary>
    /// The kind of a row. The grid has no group rows.
    /// </summary>
    internal enum iGRowType
    {
        Normal
    }

    /// <summary>
    /// How a cell is drawn. Cells show text; a check box is never shown.
    /// </summary>
    internal enum iGCellDrawType
    {
        Text,
        Check
    }

    [Flags]
    internal enum iGCellDrawTypeFlags
    {
        None = 0,
        HasEllipsisButton = 1
    }

    /// <summary>
    /// How the user selects cells: a click selects one cell, Shift extends from the current cell
    /// and Ctrl adds to the selection.
    /// </summary>
    internal enum iGSelectionMode
    {
        MultiExtended
    }
}
