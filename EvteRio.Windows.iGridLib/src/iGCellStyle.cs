using System;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
  /// <summary>
  /// Formatting shared by a set of cells (a row's or a column's cells). A value left unset
  /// (null font, iGBool.NotSet) falls back to the next level.
  /// </summary>
  public class iGCellStyle
  {
    #region Fields ......................................

    private Font fFont;
    private iGBool fSelectable = iGBool.NotSet;

    #endregion // Fields ...................................

    #region Constructors ................................

    /// <summary>
    /// Creates the style. isDefault marks the style object of a grid's defaults, as the forms
    /// designer creates it; it does not change what the style holds.
    /// </summary>
    public iGCellStyle(bool isDefault)
    {}

    #endregion // Constructors .............................

    #region Properties ..................................

    /// <summary>
    /// The font of the cells, or null to use the next level's font.
    /// </summary>
    public Font Font
    {
      get { return fFont; }
      set { fFont = value; }
    }

    /// <summary>
    /// Whether the user can select the cells and make them current.
    /// </summary>
    public iGBool Selectable
    {
      get { return fSelectable; }
      set { fSelectable = value; }
    }

    #endregion // Properties ...............................
  }
}
