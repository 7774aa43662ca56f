/*
 * Replays recorded engine data from a comma-separated file as simulated sensor readings.
 * InitSimulation loads every line and uses the file name without extension as the map name
 * override. Each GetNextValues call advances one line, wrapping around, and parses rpm, throttle,
 * gear, air-fuel ratio and an optional averaging flag into static fields. OverrideResult turns
 * those fields into values for a fixed set of section names and returns false for any other
 * section. Columns are time 0, rpm 1, throttle 2, gear 4, ratio 5 and the optional flag 6.
 */
using System;
using System.IO;
using System.IO.Ports;

namespace TorvaRia
{
    public class ASimulationParser
    {
        static private bool sIsActive;
        static private int sRpm;
        static private int sTps;
        static private int sAfr;
        static private int sGear;
        static private int sAfrStable;

        static private string[] sLines;
        static private int sIndex = 0;

        static private string sMapNameOverride = null;
        static public string MapNameOverride 
        { 
            get
            {
                return sMapNameOverride;
            }
        }

        static public void InitSimulation(bool isActive, string fileName)
        {
            sIsActive = isActive;
            sLines = File.ReadAllLines(fileName);
            sMapNameOverride = Path.GetFileNameWithoutExtension(fileName);
        }

        static public bool IsSimulationActive()
        {
            return sIsActive;
        }

        static public void GetNextValues()
        {
            // Unparsable lines are skipped. The 101st consecutive failure in one call rethrows; an
            // empty file fails every time on the modulo by zero and ends the same way.
            for (int badLines = 1; true; ++badLines)
            {
                try
                {
                    sIndex = (sIndex + 1) % sLines.Length;
                    var valstr = sLines[sIndex];
                    var vals = valstr.Split(',');
                    sRpm = int.Parse(vals[kIndexRpm]);
                    // The '.' is swapped for the local decimal separator before parsing. Throttle
                    // is truncated ("45.7" gives 45) and the ratio is stored in tenths ("13.27"
                    // gives 133).
                    sTps = (int)double.Parse(vals[kIndexTps].Replace(".", AAppInfo.DecimalSep));
                    sGear = int.Parse(vals[kIndexGear]);
                    sAfr = (int)Math.Round(double.Parse(vals[kIndexAfr].Replace(".", AAppInfo.DecimalSep)) * 10);
                    // Files without the seventh column count every line as stable (1).
                    if (kIndexAfrStable < vals.Length)
                    {
                        sAfrStable = int.Parse(vals[kIndexAfrStable]);
                    }
                    else
                    {
                        sAfrStable = 1;
                    }
                    break;
                }
                catch
                {
                    if (100 < badLines)
                    {
                        throw;
                    }
                }
            }
        }

        const int kIndexTime = 0;
        const int kIndexRpm = 1;
        const int kIndexTps = 2;
        const int kIndexGear = 4;
        const int kIndexAfr = 5;
        const int kIndexAfrStable = 6;

        /// <summary>
        /// Returns the index of the first bin edge at or above the percentage: 15 gives 3 (edge
        /// 20), 0 or less gives 0, and over 100 gives the last index, 11.
        /// </summary>
        static private int CalcTpsBin(int tpsPercent)
        {
            int[] bins = { 0, 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 };
            for (int i = 0; i < bins.Length; ++i)
            {
                if (tpsPercent <= bins[i])
                {
                    return i;
                }
            }
            return bins.Length - 1;
        }

        internal static bool OverrideResult(string section, out int intValue)
        {
            switch (section)
            {
                case "s.afr_sensor":
                    // The section holds the sensor's count (AFR = 0.0225 * count + 10.9), as
                    // AMap.GetDisplayableAfr reads it, so the tenths go back to that form: 130
                    // (13.0) gives 93.
                    intValue = (int)((sAfr / 10.0 - 10.9) / 0.0225);
                    return true;
                case "s.d_r":
                    // RPM is reported in 500-rpm steps here and 100-rpm steps below: 3250 gives 6
                    // and 32.
                    intValue = sRpm / 500;
                    return true;
                case "s.r_bin":
                    intValue = sRpm / 100;
                    return true;
                case "s.tps":
                    intValue = sTps;
                    return true;
                case "s.d_t":
                    // One-based throttle bin, so 15% gives 4.
                    intValue = 1 + CalcTpsBin(sTps);
                    return true;
                case "s.g":
                    intValue = sGear;
                    return true;
                case "s.afr_averaging":
                    intValue = sAfrStable;
                    return true;
                case "s.map_number":
                    // The simulation always reports map 1.
                    intValue = 1;
                    return true;
                default:
                    // Returns 0 and false for any section the simulation does not supply.
                    intValue = 0;
                    return false;
            }
        }
    }
}
