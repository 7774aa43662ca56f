/*
 * Holds a grid of integers sized by two axes, stored as [column, row] with X as the column. Each
 * axis maps axis values to zero-based indices with ResolveIndex and gives labels with
 * GetLabelByIndex. An axis is built either from an explicit list of values (ATableAxisByExplicit)
 * or from min, max and step (ATableAxisByStep). Callers convert axis values to indices before
 * using GetCellByIndex and SetCellByIndex, and ToString writes the grid as tab-separated text with
 * X labels across the top and a Y label starting each row.
 */
using System;
using System.Text;

namespace TorvaRia
{
    public class ATable
    {
        private ATableAxis fXAxis;
        private ATableAxis fYAxis;
        private int[,] fValues;
 
        public ATable(ATableAxis xAxis, ATableAxis yAxis)
        {
            fXAxis = xAxis;
            fYAxis = yAxis;
            // The size is fixed here from the axes' GetSize, and the grid is not resized later.
            fValues = new int[xAxis.GetSize(), yAxis.GetSize()];
        }
        public int GetCellByIndex(int col, int row)
        {
            // Takes positions, not axis values; an index outside the grid throws
            // IndexOutOfRangeException.
            return fValues[col, row];
        }
        public void SetCellByIndex(int col, int row, int value)
        {
            fValues[col, row] = value;
        }

        /// <summary>
        /// The top row starts with a tab so the X labels line up over the value columns; rows are
        /// joined with "\n" and nothing follows the last, as in "\t1000\t2000\n50\t7\t8" for two
        /// columns and one row.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // print the X axis on the top row
            for (int x = 0; x < this.XAxis.GetSize(); x++)
            {
                sb.Append("\t");
                sb.Append(this.XAxis.GetLabelByIndex(x));
            }

            for (int y = 0; y < this.YAxis.GetSize(); y++)
            {
                sb.Append("\n");
                sb.Append(this.YAxis.GetLabelByIndex(y));
                for (int x = 0; x < this.XAxis.GetSize(); x++)
                {
                    sb.Append("\t");
                    sb.Append(this.GetCellByIndex(x, y).ToString());
                }
            }

            return sb.ToString();
        }
        
        public ATableAxis XAxis { get { return this.fXAxis; } }
        public ATableAxis YAxis { get { return this.fYAxis; } }

        public void Clear()
        {
            for (int x = 0; x < this.fXAxis.GetSize(); x++)
            {
                for (int y = 0; y < this.fYAxis.GetSize(); y++)
                {
                    this.SetCellByIndex(x, y, 0);
                }
            }
        }

    }

    public abstract class ATableAxis
    {
        private string fDisplaySuffix;
        private string fName;
        public abstract int ResolveIndex(int value);
        public abstract int GetSize();
        public abstract string GetLabelByIndex(int index);
        protected ATableAxis(string name)
        {
            fName = name;
            fDisplaySuffix = "";
        }

        public string Name
        {
            get
            {
                return fName;
            }
        }

        public string DisplaySuffix
        {
            get
            {
                return fDisplaySuffix;
            }
            set
            {
                fDisplaySuffix = value;
            }
        }
    }

    public class ATableAxisByExplicit : ATableAxis
    {
        private int[] fAxisValues;

        public ATableAxisByExplicit(string name, int[] axisValues)
            : base(name)
        {
            // Cloned so that later changes to the caller's array do not alter the axis.
            fAxisValues = (int[])axisValues.Clone();
        }

        public override int ResolveIndex(int value)
        {
            // Only exact matches count; with duplicate values the first index wins.
            int index = Array.IndexOf(fAxisValues, value);
            if (-1 == index)
            {
                throw new Exception(string.Format("Illegal value on {0} axis: \"{1}\".", this.Name, value));
            }
            return index;
        }
        public override int GetSize()
        {
            return fAxisValues.Length;
        }

        public override string GetLabelByIndex(int index)
        {
            return fAxisValues[index] + this.DisplaySuffix;
        }

        public static ATableAxisByExplicit CreateOneDimensional()
        {
            // A one-entry axis holding the value 0, for tables with a single column or row.
            return new ATableAxisByExplicit("", new int[1]);
        }
    }

    public class ATableAxisByStep : ATableAxis
    {
        private int fMin;
        private int fMax;
        private int fStep;

        public ATableAxisByStep(string name, int min, int max, int step)
            : base(name)
        {
            fMin = min;
            fMax = max;
            fStep = step;
        }

        public override int ResolveIndex(int value)
        {
            // The value must be on the grid counted from min, matching the index formula.
            // A step of 0 throws DivideByZeroException.
            if (fMin > value || fMax < value || 0 != (value - fMin) % fStep)
            {
                throw new Exception(string.Format("Illegal value on {0} axis: \"{1}\".", this.Name, value));
            }
            // With min 1000 and step 500, the value 2500 gives index 3.
            return (value - this.fMin) / this.fStep;
        }
        public override int GetSize()
        {
            // 1000 to 5000 by 500 gives 9 entries; if max is not on the grid the partial step is
            // dropped, so 0 to 10 by 3 gives 4.
            return (fMax - fMin) / fStep + 1;
        }
        
        public override string GetLabelByIndex(int index)
        {
            // Index 3 on the 1000-by-500 axis gives "2500" plus the suffix.
            return (this.fMin+(this.fStep*index)) + this.DisplaySuffix;
        }
        public int Min { get { return this.fMin; } }
        public int Max { get { return this.fMax; } }
        public int Step { get { return this.fStep; } }
    }
}
