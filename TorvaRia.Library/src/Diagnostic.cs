using System;
using TorvaRia;

namespace TorvaRia
{
    #region enums
    /// <summary>The meaning of the values of the last 'diagnostics' code byte in the PrileVan response.
    /// Multiple conditions may be reported by combining multiple values. These values are also used in <see cref="DiagnosticCode"/>.</summary>
    public enum DdbDataType : int
    {
        /// <summary>The current fuel adjustment value.</summary>
        FuelAdd = 0,

        /// <summary>The TC index (value of <see cref="TcIndex"/>) coincides with the value of <see cref="RpmBin100s"/> plus bit 7
        /// (+128) and dropping the two least significant bits. This is equivalent to the index into the TC section of the
        /// Fuel Map.</summary>
        TcAdjustIndex = 1,

        /// <summary>Bit 1 (value = 2).</summary>
        CutLevel = 2,

        /// <summary>RPM current value.</summary>
        Rpm = 3,

        /// <summary>TPS (throttle position) current value.</summary>
        Tps = 4,

        /// <summary>Bits 4-7 (values = 32, 64, 128) represents the value of <see cref="Rpm"/> rounded down to the nearest 100s. An RPM of 2934 would
        /// have a <see cref="DdbDataType.RpmBin100s"/> of 29, which corresponds to the value in Bits 4-7. If the RPM were 3400, then
        /// <see cref="DdbDataType.RpmBin100s"/> would be 34, and so forth.</summary>
        RpmBin100s = 5,

        /// <summary>Bit 0 (value = 1).</summary>
        RpmBin500s = 6,

        /// <summary>Bit 3 (value = 8).</summary>
        TpsBin = 7,

        /// <summary>Bits 4, 5, 6 and 7 all contribute to the TC Trim value.</summary>
        TcTrim = 8,

        /// <summary>Gear is designated by bits 5, 6, and 7, which make up the largest of the seven possible gear values (1 to 7),
        /// which is a 3-bit value.</summary>
        Gear = 9,

        /// <summary>Fuel Trim is designated by bits 6 and 7.</summary>
        FuelTrim = 10,

        /// <summary>Air-Fuel Ratio is designated by bits 0, 1, 2 and 3. The first four bits make up the largest possible
        /// (valid) AFR reading, which is 15 (AFR = 15; lambda = 1).</summary>
        Afr = 11,

        /// <summary>Cut Time distinguishes between two cut presets which are designated by Trim Values 3 and
        /// -9, which correspond to Cut Times of either 0.7 second or 0.5 second respectively. 
        /// 
        /// <see cref="DdbDataType.CutTime"/> is designated by bits 4, 5 and 7. To figure out the Trim value, we mask
        /// off all other data in the diagnostic byte, leaving only bits 4, 5 and 7.</summary>
        CutTime = 12,

        /// <summary>The emulated Data Lock version number.</summary>
        VersionNumber = 13,

        /// <summary>The RPM ratio between the current gear in RPMs and the next gear up (both in RPMs) is calculated by
        /// an instrument using the following formula: next gear RPM / current gear RPM (ex. 14,000 /10,000 = 1.4
        /// which means the next gear up is 1.4 times faster than the current gear).</summary>
        GearRatioAverage = 14,

        /// <summary>Not applicable, not used in the DDB.</summary>
        Char = 15,

        /// <summary>Not applicable, not used in the DDB.</summary>
        Bytes = 16
    }

    /// <summary>Bit value masks within the DDB. T bits indicate which bits go together and how they are ordered.</summary>
    public enum DiagnosticCode : int
    {
        /// <summary>
        /// TpsOutOfRange and Qs4UsbShiftSwitchOn share the value 8, so the bit means one or the
        /// other depending on the connected device; a switch or lookup by value cannot tell them
        /// apart.
        /// </summary>
        TpsOutOfRange = 8,
        /// <summary>
        /// Because this name repeats the value 8, Enum.GetName and ToString on a value of 8 may
        /// return either name.
        /// </summary>
        Qs4UsbShiftSwitchOn = 8,

        /// <summary>No RPM reference signal detected. </summary>
        NoRpmSignal = 16,

        /// <summary>WBRX AFR (air-fuel ratio) sensor ready to collect AFR data.</summary>
        AfrReady = 32,

        /// <summary>
        /// Each flag is a single bit, so several codes can be present at once; test with a mask
        /// rather than equality.
        /// </summary>
        FuelSensorError = 64,

        /// <summary>WBRX AFR (air fuel ratio) sensor installed, working and reporting data.</summary>
        AfrPresent = 128,

        /// <summary>The program's names of the bits above.</summary>
        TpsOor = TpsOutOfRange, TpsOnOff = Qs4UsbShiftSwitchOn,
        NoRpm = NoRpmSignal, RpmSignalError = NoRpmSignal,
        AfsWarmup = AfrReady, AfsActive = AfrReady, FuelFeedback = AfrReady, DPAUX2 = AfrReady,
        AfsError = FuelSensorError, AfsSignalError = FuelSensorError,
        AfsPresent = AfrPresent, AfsInput = AfrPresent, WidebandConnected = AfrPresent, AFR_SENSOR = AfrPresent, SelfMapping = AfrPresent,
    }
    #endregion enums
}
