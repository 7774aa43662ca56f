/*
 * Maps symbol names to AMapPosition records (start, length, I/O group, array sizes) read from an
 * embedded, tab-separated resource chosen by version number. LoadVersion must be called before any
 * lookup: it clears the table and refills it through ParseTable, unless the requested version is
 * already loaded. GetMapPosById then turns a plain name or an indexed reference such as name[2][1]
 * into the position of one element. The static GetInstalledFeaturesByDeviceType works from the
 * device type and version number alone, without a table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace TorvaRia
{
    public class ASymbolTable
    {
        public static readonly int kLegacyVersion = 0;
        public static readonly int kQualezaVersion1 = 1;
        public static readonly int kMaxKnownVersion = 5;
        private int fVersion;
        /// <summary>
        /// Keyed by the first column of each row; a later row with the same name replaces the
        /// earlier one.
        /// </summary>
        private Dictionary<string, AMapPosition> fSymbols = new Dictionary<string, AMapPosition>();

        public ASymbolTable()
        {
        }

        public int Version { get { return fVersion; } }

        public void LoadVersion(int symbolTableVersion)
        {
            // A repeat call for the loaded version is skipped; a new instance still loads version
            // 0 because its table is empty.
            if (this.fVersion == symbolTableVersion && this.fSymbols.Count > 0) return;

            AComPort.DebugPrint("Loading symbol table version: " + symbolTableVersion);
            fVersion = symbolTableVersion;
            fSymbols.Clear();

            // legacy versioning where the ID for this symbol has changed over time
            if (kLegacyVersion == symbolTableVersion)
            {
                // Added before the file is read, so a "v" row in the resource replaces it.
                this.fSymbols.Add("v", new AMapPosition(0, 4, IoGroup.FirmwareVersion, new int[] { }, "v"));
            }

            // build a resource name that corresponds to the desired symbol table version
            string resourceName = string.Format("TorvaRia.SymbolTable{0}.dat", symbolTableVersion);

            try
            {
                // A missing resource gives a null stream, which makes the StreamReader constructor
                // throw; the catch logs the version and rethrows.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
                using (StreamReader reader = new StreamReader(stream))
                {
                    // get the list of rows 
                    string data = reader.ReadToEnd();
                    // Removing carriage returns lets CRLF and LF files split into the same lines.
                    data = data.Replace("\r", "");
                    string[] lines = data.Split('\n');

                    this.ParseTable(lines);
                }
            }
            catch
            {
                AComPort.DebugPrint(string.Format("Error loading symbol table version {0}; resource not found in this application.", symbolTableVersion));
                throw;
            }
        }

        private void ParseTable(string[] lines)
        {
            try
            {
                foreach (string line in lines)
                {
                    string trimmedLine = line.Trim();
                    if ("" == trimmedLine) continue;

                    // split each row into cells
                    string[] split = trimmedLine.Split('\t');
                    // Row format, separated by tabs: name, hex start, hex length and optional
                    // comma-separated decimal array sizes; "m.tbl", "1A", "2", "4,3" gives start
                    // 26, length 2 and sizes [4,3].
                    string id = split[0];
                    int start = int.Parse(split[1], System.Globalization.NumberStyles.HexNumber);
                    int length = int.Parse(split[2], System.Globalization.NumberStyles.HexNumber);
                    string arraySizesStr = 4 <= split.Length ? split[3] : "";
                    int[] arraySizes = new int[0];
                    if ("" != arraySizesStr) arraySizes = StrToIntArr(arraySizesStr.Split(','));

                    // decide which section of device memory this symbol will be accessed from
                    IoGroup ioGroup = ParseIoGroupByRecName(id);

                    // build a map record
                    AMapPosition record = new AMapPosition(start, length, ioGroup, arraySizes, id);

                    // add map record to our table
                    this.fSymbols[id] = record;
                }
            }
            catch (Exception ex)
            {
                // A malformed row ends parsing without rethrowing: rows before it stay loaded,
                // later rows are skipped, and the message goes only to the console.
                Console.Write(string.Format("ERROR: Failed to initialize symbol table ({0}).", ex.Message));
            }
        }

        private int[] StrToIntArr(string[] arr)
        {
            return Array.ConvertAll(arr, new Converter<string, int>(int.Parse));
        }
        private string[] IntToStrArr(int[] arr)
        {
            return Array.ConvertAll(arr, new Converter<int, string>(Convert.ToString));
        }

        private IoGroup ParseIoGroupByRecName(string id)
        {
            // Only the text before the first '.' decides the group: "s.rpm" gives FastStatus, and
            // an id without a listed prefix gives Unknown.
            string prefix = id.Split('.')[0];
            switch (prefix)
            {
                case "v": return IoGroup.FirmwareVersion;
                case "m": case "p": return IoGroup.ParamAndMap;
                case "s": return IoGroup.FastStatus;
                case "d": return IoGroup.DiagnosticData;
                default: return IoGroup.Unknown;
            }
        }

        private AMapPosition GetMapPosBySection(string section)
        {
            try
            {
                // A missing name throws KeyNotFoundException, which is logged and rethrown.
                return this.fSymbols[section];
            }
            catch
            {
                AComPort.DebugPrint(string.Format("Failed to get symbol table info for section named '{0}'.", section));
                throw;
            }
        }

        private IoGroup GetIoGroupBySection(string section) { return GetMapPosBySection(section).IoGroup; }
        private int GetLengthBySection(string section) { return GetMapPosBySection(section).Length; }
        private int GetOffsetBySection(string section) { return GetMapPosBySection(section).Start; }

        public static InstalledFeature GetInstalledFeaturesByDeviceType(DeviceType deviceType, int symbolTableVersion)
        {
            // Version 5 and above adds BikeSummary, except for Qs4Usb, whose set is replaced
            // outright on the next line.
            InstalledFeature ifs = 0;
            if (symbolTableVersion >= 5) ifs |= InstalledFeature.BikeSummary;

            // qs4usb has its own memory layout, which forces a check for it
            if (DeviceType.Qs4Usb == deviceType) ifs = InstalledFeature.Gear | InstalledFeature.Diagnostics | InstalledFeature.QuickShift | InstalledFeature.ShiftLight;
            else ifs |= InstalledFeature.FuelMap | InstalledFeature.Mapping | InstalledFeature.Diagnostics; // all board types have these features

            // PrileVanDvTc, for example, ends with FuelMap, Mapping, Diagnostics, TractionControl,
            // QuickShift, CylinderTrim and Gear, plus BikeSummary from version 5.
            if (DeviceType.PrileVanQs == deviceType || DeviceType.PrileVanDvQs == deviceType) ifs |= InstalledFeature.QuickShift;
            if (DeviceType.PrileVanTc == deviceType || DeviceType.PrileVanDvTc == deviceType) ifs |= InstalledFeature.TractionControl | InstalledFeature.QuickShift;
            if (DeviceType.PrileVanDv == deviceType || DeviceType.PrileVanDvQs == deviceType || DeviceType.PrileVanDvTc == deviceType) ifs |= InstalledFeature.CylinderTrim;
            // Gear is added for every type except PrileVanMx and Pim2, including Qs4Usb.
            if (DeviceType.PrileVanMx != deviceType && DeviceType.Pim2 != deviceType) ifs |= InstalledFeature.Gear;
            return ifs;


        }

        public IEnumerable<string> GetAllSections()
        {
            // Returns the dictionary's live key collection, not a copy, so a later LoadVersion
            // changes what it holds.
            return this.fSymbols.Keys;
        }

        public AMapPosition GetMapPosById(string id)
        {

            // check for array indices
            string[] splits = id.Split(new char[] { '[' });

            // resolve either a plain or simple array name
            string section = splits[0];

            // "m.tbl[2][1]" splits into "m.tbl", "2]" and "1]"; the first part must be a loaded
            // symbol, or this call throws.
            AMapPosition pos = this.GetMapPosBySection(section);
            IoGroup ioGroup = pos.IoGroup;
            int address = pos.Start;
            int length = pos.Length;
            int[] arraySizes = pos.ArraySizes;

            // check for dimensional error reporting
            bool error = false;
            string errorReason = "";

            // check for indices
            if (1 < splits.Length)
            {
                // Each part after the name is one index, and their count must equal the symbol's
                // number of array dimensions.
                int[] arrayIndices = new int[splits.Length - 1];

                // for this to work right, the number of dimensions MUST match what we expect
                if (arrayIndices.Length != arraySizes.Length)
                {
                    error = true;
                    errorReason = "wrong number of array dimensions";
                }
                else
                {

                    for (int x = 0; x < splits.Length - 1; x++)
                    {
                        string dimension = splits[x + 1];
                        if (!dimension.EndsWith("]"))
                        {
                            error = true;
                            errorReason = "wrong syntax: should be arr[1] or arr[1][1]";
                            break;
                        }
                        // The text before the closing bracket must be an integer, or int.Parse
                        // throws FormatException outside the error report below.
                        arrayIndices[x] = int.Parse(dimension.Substring(0, dimension.Length - 1));
                        // Each index must lie from 0 to one less than the size of its dimension.
                        if (0 > arrayIndices[x] || arraySizes[x] < (arrayIndices[x]+1))
                        {
                            error = true;
                            errorReason = string.Format(string.Format("index out of bounds: array sizes are: {0}[", section) + string.Join("][", IntToStrArr(arraySizes)) + "]");
                            break;
                        }

                        // Now compute the index offset value
                        if (x < (splits.Length - 2))
                        {
                            address += (arraySizes[x+1] * arrayIndices[x]);
                        }
                        else
                        {
                            address += arrayIndices[x];
                        }
                        // An element counts as one address unit: indices are added directly and
                        // the length becomes 1, whatever the symbol's own length.
                        length = 1;
                    }
                }
                // An indexed result carries no array sizes; a plain name keeps the symbol's sizes
                // and full length.
                arraySizes = null;
            }

            if (error)
            {
                // Every failure above ends here, in one exception naming the id and the reason.
                throw new Exception(string.Format("Invalid format for array reference: {0} ({1}).", id, errorReason));
            }

            return new AMapPosition(address, length, ioGroup, arraySizes, id);
        }
    }
}
