using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace EvteRio.Windows.iGridLib
{
  /// <summary>
  /// The iGrid column header style object designated for using at design time.
  /// Concentrates column header formatting options at one place to format a set 
  /// of column headers the same way.
  /// </summary>
  [DesignTimeVisible(true)]
  [TypeConverter(
    "EvteRio.Windows.iGridLib.Design.iGColHdrStyleDesignConverter, " +
    "EvteRio.Windows.iGridLib.iGrid.Design.v4.0, "+
    "Version=4.0.7.0")]  
  [Description("The iGrid column header style object designated for using at design time. " +
    "Concentrates column header formatting options at one place to format a set " +
    "of column headers the same way.")]
  [ToolboxItem(true)]
  [ToolboxBitmap(typeof(iGrid), "Resources.ToolBoxiGColHdrStyle.bmp")]
  public class iGColHdrStyleDesign : iGColHdrStyle
  {
    #region Constructors ........................................

    /// <summary>
    /// Creates the iGColHdrStyleDesign object and initializes it.
    /// </summary>
    public iGColHdrStyleDesign() : base(false) { }

    #endregion // Constructors ...................................
  }
}
