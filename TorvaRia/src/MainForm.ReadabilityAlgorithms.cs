using System;
using System.Windows.Forms;

namespace TorvaRia
{
  partial class MainForm
  {
    /// <summary>
    /// Refreshes the grids, then lays the small grid over the throttle gauge. It starts 15% into
    /// the gauge width (a 200 px gauge gives 30 px) and stretches to 20 px short of the form's
    /// right edge.
    /// </summary>
    private void rbRefreshSmallGrid()
    {
      RefreshGrids();

      smallGrid.Left = gaugesTPS1.Left + Convert.ToInt16(gaugesTPS1.Width * 0.15);
      smallGrid.Top = gaugesTPS1.Top - 1;
      smallGrid.Width = this.Width - smallGrid.Left - 20;
      smallGrid.Height = gaugesTPS1.Height;

      int heightCount = 0;
      if (smallGrid.Cols.Count > 0 && smallGrid.Rows.Count > 0)
      {
        for (int r = 0; r < smallGrid.Rows.Count; r++)
        {
          for (int c = 0; c < smallGrid.Cols.Count; c++)
          {
            if (largeGrid.Rows.Count > 1)
            {
              // Height
              smallGrid.Rows[r].Height = largeGrid.Rows[1].Height;
              heightCount += smallGrid.Rows[r].Height;
            }

            // Width
            smallGrid.Cols[c].Width = smallGrid.Width;
          }
        }
        // because of rounding issues, we will call the grid to minimize its height just incase the heightCount is smaller then the gaugeheight/grid height
        smallGrid.Height = heightCount;
      }
    }
  }
}
