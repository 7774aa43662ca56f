using System;

namespace TorvaRia
{
    /// <summary>
    /// Smooths table values in place: each cell becomes the rounded mean of itself and its
    /// neighbours within the table, all taken from the values before smoothing.
    /// </summary>
    public static class ASmoothing
    {
        public static void SmoothData(ATable table)
        {
            SmoothData(table, 0, table.XAxis.GetSize() - 1, 0, table.YAxis.GetSize() - 1);
        }

        /// <summary>
        /// Smooths only the cells from minCol to maxCol and minRow to maxRow, inclusive; the
        /// neighbours outside that block still count towards the means.
        /// </summary>
        public static void SmoothData(ATable table, int minCol, int maxCol, int minRow, int maxRow)
        {
            int cols = table.XAxis.GetSize();
            int rows = table.YAxis.GetSize();
            int[,] orig = new int[cols, rows];
            for (int x = 0; x < cols; x++)
            {
                for (int y = 0; y < rows; y++) orig[x, y] = table.GetCellByIndex(x, y);
            }

            for (int x = Math.Max(0, minCol); x <= Math.Min(cols - 1, maxCol); x++)
            {
                for (int y = Math.Max(0, minRow); y <= Math.Min(rows - 1, maxRow); y++)
                {
                    int sum = 0, count = 0;
                    for (int nx = Math.Max(0, x - 1); nx <= Math.Min(cols - 1, x + 1); nx++)
                    {
                        for (int ny = Math.Max(0, y - 1); ny <= Math.Min(rows - 1, y + 1); ny++)
                        {
                            sum += orig[nx, ny];
                            count++;
                        }
                    }
                    table.SetCellByIndex(x, y, (int)Math.Round((double)sum / count, MidpointRounding.AwayFromZero));
                }
            }
        }
    }
}
