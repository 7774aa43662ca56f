using System;

namespace EvteRio.Windows.iGridLib
{
  /// <summary>
  /// Formatting shared by a set of column headers. The header draws all its cells the same way,
  /// so the style holds no settings.
  /// </summary>
  public class iGColHdrStyle
  {
    #region Constructors ................................

    /// <summary>
    /// Creates the style. isDefault marks the style object of a grid's defaults, as the forms
    /// designer creates it.
    /// </summary>
    public iGColHdrStyle(bool isDefault)
    {}

    #endregion // Constructors .............................
  }
}
