using System;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;

namespace EvteRio.Windows.iGridLib
{
  /// <summary>
  /// The iGrid cell style object designated for using at design time. 
  /// Concentrates cell formatting options at one place to format a set 
  /// of cells the same way.
  /// </summary>
  [DesignTimeVisible(true)]
  [TypeConverter(
    "EvteRio.Windows.iGridLib.Design.iGCellStyleDesignConverter, " +
    "EvteRio.Windows.iGridLib.iGrid.Design.v4.0, "+
    "Version=4.0.7.0")]  
  [Description("The iGrid cell style object designated for using at design time. "+
    "Concentrates cell formatting options at one place to format a set "+
    "of cells the same way.")]
  [ToolboxItem(true)]
  [ToolboxBitmap(typeof(iGrid), "Resources.ToolBoxiGCellStyle.bmp")]
  public class iGCellStyleDesign: iGCellStyle
  {
    #region Constructors ................................

    /// <summary>
    /// Creates the iGCellStyleDesign object and initializes it.
    /// </summary>
    public iGCellStyleDesign(): base(false)
    {}

    #endregion // Constructors .............................
  }
}
