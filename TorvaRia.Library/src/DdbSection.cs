/*
 * Holds the section IDs that ADdb passes to the symbol table and matches in its data-type switch.
 * The first letter is the area that ResetCache sizes: "p" params, "m" maps and AFR, "s" fast
 * status, "d" diagnostics and "v" version. Text after a dot names a field inside that area.
 */
namespace TorvaRia
{
    public class DdbSection
    {
        // Parameters section
        public const string Params = "p";

        // Maps and AFR section
        public const string MapsAndAfr = "m";
        /// <summary>
        /// Parent IDs for each map's bytes. GetDataTypeBySection has no case for them, so they read
        /// as raw bytes.
        /// </summary>
        public const string Map1Bytes = "m.map1";
        public const string Map2Bytes = "m.map2";

        // Device status
        public const string FastStatus = "s";
        public const string DiagnosticData = "d";

        // Firmware version
        public const string FirmwareVersion = "v";
        


        // Current status
        public const string CurrentRpmBinInterpolate = "s.d_r";
        /// <summary>
        /// Read by GetDataTypeBySection as an RPM bin in hundreds, while "s.d_r" is read as an RPM
        /// bin in five hundreds.
        /// </summary>
        public const string CurrentRpmBinDisplayOnly = "s.r_bin";
        public const string CurrentTps = "s.tps";
        public const string CurrentTpsBinInterpolate = "s.d_t";
        public const string CurrentTpsBinUnused = "s.t_bin";
        public const string CurrentGear = "s.g";
        /// <summary>
        /// Falls to the default raw-bytes type when read as an integer.
        /// </summary>
        public const string CurrentMap = "s.map_number";
        public const string CurrentAfr = "s.afr_sensor";
        public const string CurrentAfrStable = "s.afr_averaging";
        public const string CurrentTcAdjust = "s.trim_switch";
        public const string CurrentFuelAdd = "s.fap";
		public const string CurrentDiagnosticCode = "s.diagnostic_code";

        // Diagnostic data section
        public const string TpsAdc = "d.tps_adc";



        // Parameters section
        public const string TpsK1 = "p.tps_k1";
        public const string TpsK2 = "p.tps_k2";
        public const string DeviceType = "p.device_type";
        public const string BikeYear = "p.year";
        public const string BikeMake = "p.make";
        public const string BikeModel = "p.model";
        /// <summary>
        /// Written and read through WriteSerialNumber and ReadSerialNumber, which use a four-byte
        /// layout.
        /// </summary>
        public const string SerialNumber = "p.serial_number";
		public const string AfrMode = "p.afr_mode";

        // Maps and AFR section
        public const string AfrsByTpsAndRpm = "m.afr_results";

        // Diagnostic data section
        public const string GearAverageRatio = "d.gear_ratio_average";

        // Gear Ratios section
        public const string GearStoreRatios = "p.gear_ratio_store";

        // Map 1 Fuel Management section
        public const string FuelAddByRpmAndTps1 = "m.map1.fa";
        public const string FuelTrimByGear1 = "m.map1.fa_gear_adder";
        public const string FuelTrimByCylinder1 = "m.map1.fa_cyl_adder";

        // Map 1 Info section
        public const string MapName1 = "m.map1.map_name";
        /// <summary>
        /// Both maps use this same params ID, so TargetAfr1 and TargetAfr2 refer to one value.
        /// </summary>
        public const string TargetAfr1 = "p.afr_setpoint";

        // Map 1 Traction Control section
        public const string TcByRpmAndTps1 = "m.map1.tc";
        public const string TcCutLevelByTps1 = "m.map1.tc_holdoff";
        public const string TcTrimByGear1 = "m.map1.tc_gear_adder";

        // Map 1 Quickshift section
        public const string CutTimeByUpFromGear1 = "m.map1.shift_delay";
        /// <summary>
        /// Writes made through WriteEnqueueOnlyWithUiOverrides leave out this field's first and
        /// last byte.
        /// </summary>
        public const string ShiftPointByUpFromGear1 = "m.map1.shift_point";


        // Map 2 Fuel Management section
        public const string FuelAddByRpmAndTps2 = "m.map2.fa";
        public const string FuelTrimByGear2 = "m.map2.fa_gear_adder";
        public const string FuelTrimByCylinder2 = "m.map2.fa_cyl_adder";

        // Map 2 Info section
        public const string MapName2 = "m.map2.map_name";
        /// <summary>
        /// Same ID as TargetAfr1.
        /// </summary>
        public const string TargetAfr2 = "p.afr_setpoint";

        // Map 2 Traction Control section
        public const string TcByRpmAndTps2 = "m.map2.tc";
        public const string TcCutLevelByTps2 = "m.map2.tc_holdoff";
        public const string TcTrimByGear2 = "m.map2.tc_gear_adder";

        // Map 2 Quickshift section
        public const string CutTimeByUpFromGear2 = "m.map2.shift_delay";
        /// <summary>
        /// Trimmed by WriteEnqueueOnlyWithUiOverrides in the same way as ShiftPointByUpFromGear1.
        /// </summary>
        public const string ShiftPointByUpFromGear2 = "m.map2.shift_point";

        // TC Table Indexes section
        public const string TcHoldoffIndexTable = "p.holdoff_index_table";
        public const string TcAccelerationIndexTable = "p.acceleration_index_table";
    }
}
