/*
 * Moves the tables of one page of an AMap between the map and tab-separated text files, and zeroes
 * them. The dialog overloads of SaveMap and LoadMap only pick a file and turn an exception into a
 * message box, while the path overloads do the work. GetMapSpecificsByPage fixes which elements a
 * page holds and in what order, and GetTableByMapSpecific resolves each element to the live table
 * on fMap. A completed save or load records the file's bare name per page, which
 * HasLastMapFileName reports and ClearCurrentPage forgets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TorvaRia
{
    /// <summary>
    /// Saves, loads and clears the map elements of one page (fuel, traction control or quick
    /// shift) of the current map. A page file is plain text: for each table of the page its element
    /// name, then its rows, one line per row with tab-separated columns, as the AFR target file is
    /// written. The fuel page ends with the map name.
    /// </summary>
    public class AMapFiler
    {
        /// <summary>
        /// Shared by all four dialogs; the text-file pair comes first, so it is the filter each
        /// dialog opens with.
        /// </summary>
        private const string kFileFilter = "Map files (*.txt)|*.txt|All files (*.*)|*.*";

        private AMap fMap;
        /// <summary>
        /// Holds the name without its folder, and is set only after a save or load returns without
        /// throwing.
        /// </summary>
        private Dictionary<MapFileType, string> fLastMapFileNames = new Dictionary<MapFileType, string>();

        public AMapFiler(AMap map)
        {
            fMap = map;
        }

        /// <summary>
        /// Returns false with fileName null when the page has not been saved or loaded since
        /// construction or since its last clear.
        /// </summary>
        public bool HasLastMapFileName(MapFileType page, out string fileName)
        {
            return fLastMapFileNames.TryGetValue(page, out fileName);
        }

        public void SaveMap(IWin32Window owner, MapFileType page)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = kFileFilter;
                // A cancelled dialog does nothing.
                if (DialogResult.OK == dialog.ShowDialog(owner))
                {
                    try
                    {
                        SaveMap(dialog.FileName, page);
                    }
                    catch (Exception e)
                    {
                        // The exception skips the update of fLastMapFileNames, so the page keeps
                        // whatever file name it had before.
                        MessageBox.Show(owner, e.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        public void LoadMap(IWin32Window owner, MapFileType page)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = kFileFilter;
                if (DialogResult.OK == dialog.ShowDialog(owner))
                {
                    try
                    {
                        LoadMap(dialog.FileName, page);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(owner, string.Format("Unable to load {0}: {1}", dialog.FileName, e.Message), "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        public void SaveMap(string fileName, MapFileType page)
        {
            // File.Create replaces any existing file, and the text is written as ASCII.
            using (StreamWriter sw = new StreamWriter(File.Create(fileName), Encoding.ASCII))
            {
                foreach (MapSpecific mapSpecific in GetMapSpecificsByPage(page))
                {
                    sw.WriteLine(mapSpecific.ToString());
                    ATable table = GetTableByMapSpecific(mapSpecific);
                    // Rows follow the Y axis and columns the X axis, so each written line is one Y
                    // index.
                    for (int row = 0; row < table.YAxis.GetSize(); row++)
                    {
                        string delim = "";
                        for (int col = 0; col < table.XAxis.GetSize(); col++)
                        {
                            // The delimiter is empty before the first value and a tab after it, so
                            // a three-column row reads "a\tb\tc" with no trailing tab.
                            sw.Write("{0}{1}", delim, table.GetCellByIndex(col, row));
                            delim = "\t";
                        }
                        sw.WriteLine();
                    }
                }
                // Only the fuel page stores the map name: the MapName heading line, then the name
                // on the line after it.
                if (MapFileType.FuelMap == page)
                {
                    sw.WriteLine(MapSpecific.MapName.ToString());
                    sw.WriteLine(fMap.MapName);
                }
            }
            // For example, a save to a file "track.txt" inside some folder records just
            // "track.txt".
            fLastMapFileNames[page] = Path.GetFileName(fileName);
        }

        /// <summary>
        /// The whole file is read before anything changes, so a file of another page (its first
        /// element differs) or one with missing or wrong lines throws and leaves the map as it was.
        /// The values then go to the device.
        /// </summary>
        public void LoadMap(string fileName, MapFileType page)
        {
            // Too few lines make a later lines[...] access throw; lines after the expected ones
            // are ignored.
            string[] lines = File.ReadAllLines(fileName);
            MapSpecific[] mapSpecifics = GetMapSpecificsByPage(page);
            // Values are parsed into scratch tables built on the live tables' axes, so the live
            // tables change only after every line has parsed.
            ATable[] loaded = new ATable[mapSpecifics.Length];
            int line = 0;
            for (int i = 0; i < mapSpecifics.Length; i++)
            {
                ATable table = GetTableByMapSpecific(mapSpecifics[i]);
                loaded[i] = new ATable(table.XAxis, table.YAxis);
                // The heading is checked at the current index, then line moves on to the first
                // data row.
                ReadHeading(lines, line++, mapSpecifics[i]);
                for (int row = 0; row < table.YAxis.GetSize(); row++)
                {
                    string[] items = lines[line++].Split('\t');
                    // line has already advanced, so the reported number is 1-based; for a
                    // four-column table, "1\t2\t3" gives three items and throws here, and so does
                    // a trailing tab, which adds an empty item.
                    if (table.XAxis.GetSize() != items.Length)
                    {
                        throw new Exception(string.Format("Line {0} does not hold {1} values.", line, table.XAxis.GetSize()));
                    }
                    for (int col = 0; col < items.Length; col++)
                    {
                        // int.Parse throws on empty or non-integer text, which also aborts the
                        // load before anything changes.
                        loaded[i].SetCellByIndex(col, row, int.Parse(items[col]));
                    }
                }
            }
            string mapName = null;
            if (MapFileType.FuelMap == page)
            {
                ReadHeading(lines, line++, MapSpecific.MapName);
                // The name is the line right after its heading; line is not advanced because
                // nothing is read after it.
                mapName = lines[line];
            }

            // Second pass: copy the checked values into the live tables.
            for (int i = 0; i < mapSpecifics.Length; i++)
            {
                ATable table = GetTableByMapSpecific(mapSpecifics[i]);
                for (int row = 0; row < table.YAxis.GetSize(); row++)
                {
                    for (int col = 0; col < table.XAxis.GetSize(); col++)
                    {
                        table.SetCellByIndex(col, row, loaded[i].GetCellByIndex(col, row));
                    }
                }
            }
            if (null != mapName)
            {
                fMap.MapName = mapName;
            }
            // The tables and name are set before WriteMap; the last file name is recorded only if
            // WriteMap returns.
            fMap.WriteMap();
            fLastMapFileNames[page] = Path.GetFileName(fileName);
        }

        public void SaveAfrTargetsMap(IWin32Window owner)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = kFileFilter;
                if (DialogResult.OK == dialog.ShowDialog(owner))
                {
                    // No try/catch here, so an exception from the map's own save reaches the
                    // caller; the AFR file is not tracked in fLastMapFileNames.
                    fMap.SaveLastAfrTargetValues(dialog.FileName);
                }
            }
        }

        public void LoadAfrTargetsMap(IWin32Window owner)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = kFileFilter;
                if (DialogResult.OK == dialog.ShowDialog(owner))
                {
                    fMap.LoadLastAfrTargetValues(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Sets the page's tables to zero and writes them to the device. The map name is kept.
        /// </summary>
        public void ClearCurrentPage(MapFileType page)
        {
            foreach (MapSpecific mapSpecific in GetMapSpecificsByPage(page))
            {
                GetTableByMapSpecific(mapSpecific).Clear();
            }
            fMap.WriteMap();
            // After a clear, HasLastMapFileName returns false for this page.
            fLastMapFileNames.Remove(page);
        }

        private static void ReadHeading(string[] lines, int line, MapSpecific mapSpecific)
        {
            // The comparison is exact, so a heading with a different case or extra spaces fails
            // the load.
            if (mapSpecific.ToString() != lines[line])
            {
                // line is 0-based here, hence the +1 in the message.
                throw new Exception(string.Format("Line {0} should read {1}.", line + 1, mapSpecific));
            }
        }

        /// <summary>
        /// The tables each page holds, in file order.
        /// </summary>
        private static MapSpecific[] GetMapSpecificsByPage(MapFileType page)
        {
            // SaveMap writes and LoadMap expects elements in this order, so reordering a list
            // stops earlier files of that page from loading.
            switch (page)
            {
                case MapFileType.FuelMap:
                    return new MapSpecific[] { MapSpecific.FuelAddByTpsAndRpm, MapSpecific.FuelTrimByGear, MapSpecific.FuelTrimByCylinder };
                case MapFileType.TractionControlParameters:
                    return new MapSpecific[] { MapSpecific.TcByTpsAndRpm, MapSpecific.TcCutLevelByTps, MapSpecific.TcTrimByGear };
                case MapFileType.QuickShiftParameters:
                    return new MapSpecific[] { MapSpecific.CutTimeByUpFromGear, MapSpecific.ShiftPointByUpFromGear };
            }
            // Reached for any MapFileType value without a case above.
            throw new Exception(string.Format("Unknown map page: {0}.", page));
        }

        private ATable GetTableByMapSpecific(MapSpecific mapSpecific)
        {
            // The live tables of fMap are returned, so writes through them change the map itself.
            switch (mapSpecific)
            {
                case MapSpecific.FuelAddByTpsAndRpm: return fMap.FuelAdjustTable;
                case MapSpecific.FuelTrimByGear: return fMap.FuelTrimByGearTable;
                case MapSpecific.FuelTrimByCylinder: return fMap.FuelTrimByCylinderTable;
                case MapSpecific.TcByTpsAndRpm: return fMap.TcAdjustTable;
                case MapSpecific.TcCutLevelByTps: return fMap.CutLevelTable;
                case MapSpecific.TcTrimByGear: return fMap.TcTrimTable;
                case MapSpecific.CutTimeByUpFromGear: return fMap.CutTimeTable;
                case MapSpecific.ShiftPointByUpFromGear: return fMap.ShiftPointTable;
            }
            throw new Exception(string.Format("Unknown map element: {0}.", mapSpecific));
        }
    }
}
