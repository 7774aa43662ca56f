/*
 * Converts integer settings held in device tables to and from display text, and steps them up or
 * down for spin controls. Each shared instance holds one setting's step, range, number of implied
 * decimals, zero handling, plus prefix, suffix and an optional special text tied to an integer
 * outside the range. Inc links the parts: it reads the current cell text with ParseValue, snaps
 * and steps the integer, and formats the result with ToString. The text it returns can be fed back
 * into a later Inc call.
 */
using System;

namespace TorvaRia
{
    public class AIncModifier
    {
        /// <summary>
        /// Distance between successive values in Inc; values are snapped to multiples of it counted
        /// from fMin.
        /// </summary>
        private int fStep;
        private int fMin;
        private int fMax;
        /// <summary>
        /// Number of implied decimal places: the stored integer is the shown number times 10 to
        /// this power, so 123 with one decimal shows as 12.3.
        /// </summary>
        private int fDecimals;
        /// <summary>
        /// When set, zero means no data: ToString shows it as empty text and ParseIncValue reads
        /// empty text, null or "0" as 0.
        /// </summary>
        private bool fNullZero;
        private string fPrefixPlus;
        private string fPrefixMinus;
        private string fSuffixNonZero;
        /// <summary>
        /// When non-null, it is matched without regard to case in parsing and skips clamping, so
        /// fSpecialValueInt may lie outside fMin..fMax, as -9 does for the traction trim.
        /// </summary>
        private string fSpecialValueStr; // accepted text directly if set
        private int fSpecialValueInt; // integer value of special value
        /// <summary>
        /// Private, so the static instances below are the only ones, and every field is set only
        /// here.
        /// </summary>
        private AIncModifier(int step, int min, int max, int decimals, bool nullZero, string prefixPlus, string prefixMinus, string suffixNonZero, string specialValueStr, int specialValueInt)
        {
            fStep = step;
            fMin = min;
            fMax = max;
            fDecimals = decimals;
            fNullZero = nullZero;
            fPrefixPlus = prefixPlus;
            fPrefixMinus = prefixMinus;
            fSuffixNonZero = suffixNonZero;
            fSpecialValueStr = specialValueStr;
            fSpecialValueInt = specialValueInt;
        }

        // wideband AFR reading from O2 sensor
        private static AIncModifier sInstAfrInput = new AIncModifier(1, 110, 160, 1, true, "", "", "", "", 109);

        // AFR output setpoint
        private static AIncModifier sInstAfrOutput = new AIncModifier(1, 0, 250, 1, true, "", "", "", "", 109);

        // add fuel or spark delivery setpoint
        private static AIncModifier sInstFuelAdd = new AIncModifier(1, -63, 63, 0, true, "+", "-", "", null, 0);

        // fuel trim by gear
        private static AIncModifier sInstFuelTrimByGear = new AIncModifier(1, -63, 63, 0, false, "+", "-", "", null, 0);

        // fuel trim by cylinder
        private static AIncModifier sInstFuelTrimByCylinder = new AIncModifier(1, -20, 20, 0, false, "+", "-", "", null, 0);

        // traction control adjustment
        private static AIncModifier sInstTcAdjust = new AIncModifier(1, 0, 10, 0, true, "", "ERR:-", "", null, 0);

        // traction control trim
        private static AIncModifier sInstTcTrim = new AIncModifier(1, -5, 5, 0, false, "", "-", "", "Off", -9);

        // QuickShift cut level
        private static AIncModifier sInstCutLevel = new AIncModifier(1, 0, 10, 0, true, "", "", "", null, 0);
        
        // QuickShift cut time
        private static AIncModifier sInstCutTime = new AIncModifier(5, 0, 125, 0, false, "", "", "ms", null, 0);

        // shift point
        private static AIncModifier sInstShiftPoint = new AIncModifier(100, 0, 18000, 0, false, "", "", "", null, 0);

        // gear calibration
        private static AIncModifier sInstGearCalibration = new AIncModifier(1, 0, 65535, 0, false, "", "", "", null, 0);

        /// <summary>
        /// Every caller shares these instances, and none of their fields change after construction.
        /// </summary>
        public static AIncModifier InstAfrInput { get { return sInstAfrInput; } }
        public static AIncModifier InstAfrOutput { get { return sInstAfrOutput; } }
        public static AIncModifier InstFuelAdd { get { return sInstFuelAdd; } }
        public static AIncModifier InstFuelTrimByGear { get { return sInstFuelTrimByGear; } }
        public static AIncModifier InstFuelTrimByCylinder { get { return sInstFuelTrimByCylinder; } }
        public static AIncModifier InstTcAdjust { get { return sInstTcAdjust; } }
        public static AIncModifier InstTcTrim { get { return sInstTcTrim; } }
        public static AIncModifier InstCutLevel { get { return sInstCutLevel; } }
        public static AIncModifier InstCutTime { get { return sInstCutTime; } }
        public static AIncModifier InstShiftPoint { get { return sInstShiftPoint; } }
        public static AIncModifier InstGearCalibration { get { return sInstGearCalibration; } }

        /// <summary>
        /// For InstFuelAdd, 5 becomes "+5", -5 stays "-5", 0 becomes empty text and 80 is clamped
        /// to "+63"; for InstCutTime, 50 becomes "50ms".
        /// </summary>
        public string ToString(int value)
        {
            // The special value is checked before clamping because it may lie outside the range;
            // InstTcTrim turns -9 into "Off".
            if (null != fSpecialValueStr && fSpecialValueInt == value) return fSpecialValueStr;
            // Zero is left unclamped so the no-data check below still sees it; InstAfrInput shows
            // 0 as empty text rather than the clamped 110.
            if (0 != value) value = Math.Min(fMax, Math.Max(fMin, value));

            // Check for AFR input zero state - non-active data
            if (fNullZero && 0 == value)
            {
                return "";
            }

            string ret = value.ToString();
            if (0 != value)
            {
                ret += fSuffixNonZero;
                if (0 < fDecimals)
                {
                    // The separator goes before the last fDecimals digits: 123 with one decimal
                    // gives "12", the separator, then "3"; 5 gives the separator then "5", and the
                    // next step puts a "0" in front.
                    ret = ret.Insert(ret.Length - fDecimals, AAppInfo.DecimalSep);
                    if (ret.StartsWith(AAppInfo.DecimalSep))
                        ret = "0" + ret;
                }
            }
            // Only positive values get fPrefixPlus; negative values already carry the minus sign
            // from int.ToString.
            if (0 < value) ret = fPrefixPlus + ret;

            return ret;
        }

        /// <summary>
        /// Returns the raw integer without clamping; ParseValue adds the clamp.
        /// </summary>
        public int ParseIncValue(string value)
        {
            if (fNullZero && ("0" == value || "" == value || null == value))
            {
                return 0;
            }

            //check for string mapped for special values
            if (null != fSpecialValueStr && fSpecialValueStr.ToLower() == value.ToLower()) 
                return fSpecialValueInt;

            // it is serialized as an integer, never a float
            if (0 < fDecimals)
            {
                // Turns display text back into the scaled integer: with one decimal and a "."
                // separator, "12.3" becomes "123" and "12" becomes "120".
                if (-1 < value.IndexOf(AAppInfo.DecimalSep)) value = value.Replace(AAppInfo.DecimalSep, "");
                else value = value + new string('0', fDecimals);
            }

            // EndsWith with an empty suffix is true, but then nothing is removed.
            if (value.EndsWith(fSuffixNonZero))
            {
                value = value.Substring(0, value.Length - fSuffixNonZero.Length);
            }
            double val;
            // Text that cannot be parsed yields fMin, or 0 when fMin is negative: 110 for
            // InstAfrInput, 0 for InstFuelAdd.
            if (!double.TryParse(value, out val))
                return Math.Max(0, fMin);
            // Math.Round sends halves to the even neighbour, so "2.5" on a modifier without
            // decimals gives 2.
            return (int)Math.Round(val);
        }

        public int ParseValue(string value)
        {
            int intVal = ParseIncValue(value);

            // The special value skips the clamp: InstTcTrim keeps "Off" as -9 but turns "-7" into
            // -5.
            if (null == fSpecialValueStr || intVal != fSpecialValueInt)
            {

                intVal = Math.Min(fMax, Math.Max(fMin, intVal));
            }

            return intVal;
        }

        public string Inc(object oldValueObj, bool positiveDirection)
        {
            // Reading value from table data as "object" is the default behaviour of the data source (can't be ... some ... "string")

            string oldValueStr = (oldValueObj == null) ? "" : oldValueObj.ToString();
            bool specialValueMode = null != fSpecialValueStr;

            int oldValue = ParseValue(oldValueStr);

            // snap the value onto the step grid
            if ((oldValue - fMin) % fStep != 0)
            {
                // Rounds down onto the grid counted from fMin: for InstCutTime (step 5) 47 becomes
                // 45, and for InstShiftPoint 1050 becomes 1000.
                oldValue -= (oldValue - fMin) % fStep;
                oldValue = Math.Max(oldValue, fMin);
            }

            int newValue;
            // From the special value, stepping up jumps to fMin and stepping down stays special,
            // so "Off" stepped up gives "-5" for InstTcTrim.
            if (specialValueMode && fSpecialValueInt == oldValue)
            {
                newValue = positiveDirection ? fMin : fSpecialValueInt;
            }
            else
            {
                newValue = oldValue + (positiveDirection ? fStep : -fStep); //do step

                if (newValue < fMin || fMax < newValue)
                {
                    // Stepping below fMin lands on the special value when there is one, so
                    // InstTcTrim -5 stepped down gives "Off"; otherwise the value stays where it
                    // was, so InstFuelAdd +63 stepped up stays "+63".
                    if (specialValueMode && fMin > newValue)
                    {
                        newValue = fSpecialValueInt;
                    }
                    else
                    {
                        newValue = Math.Min(fMax, Math.Max(fMin, oldValue));
                    }
                }
            }

            // Returns text so the result can be written straight back to the cell and parsed by
            // the next call; with fNullZero a step to 0 gives empty text, which ParseIncValue
            // reads back as 0.
            return ToString(newValue);
        }

        /// <summary>
        /// Only commas are replaced with periods; any other text is returned unchanged.
        /// </summary>
        public string DecimalFormat(string value)
        {
            if (-1 < value.IndexOf(","))
            {
                value = value.Replace(",", ".");
            }
            return value;
        }
    }
}
