using System;

namespace TorvaRia
{
	#region enums

	/// <summary>
	/// None is 0, the default of an uninitialised DeviceType field, so an unset value reads as no
	/// device.
	/// </summary>
	public enum DeviceType : int
	{
		/// <summary>No device attached to the serial port</summary>
		None = 0, 

		/// <summary>Basic PrileVan (original version).</summary>
		PrileVan = 1,

		/// <summary>PrileVan with QuickShift.</summary>
		PrileVanQs = 2,

		/// <summary>PrileVan with Traction control.</summary>
		PrileVanTc = 3,

		/// <summary>PrileVan PIM (firmware version number 2).</summary>
		Pim2 = 4,

		/// <summary>PrileVan MX aka PrileVan 6</summary>
		PrileVanMx = 5,

		/// <summary>Quick Shift 4 USB</summary>
		Qs4Usb = 6,


        /// <summary>Basic PrileVan with Data Lock.</summary>
        PrileVanDv = 7,


        /// <summary>PrileVan with QuickShift and Data lock.</summary>
		PrileVanDvQs = 8,


        /// <summary>PrileVan with Traction control and Data lock.</summary>
		PrileVanDvTc = 9,

		/// <summary>
		/// A device that answers with an unset type byte; the program closes. Not None, which is
		/// also the type seen offline.
		/// </summary>
		Unknown = 0xFF, UNKNOWN = Unknown,

		/// <summary>The program's names of the device numbers above, in the same order.</summary>
		Plain = PrileVan, Qs1 = PrileVanQs, Qst1 = PrileVanTc, QuickShift2 = Pim2,
		MX = PrileVanMx, QS4_USB = Qs4Usb, QS4 = PrileVanDv, Qs2 = PrileVanDvQs, Qst2 = PrileVanDvTc,

		/// <summary>Offline "PrileVan" model of the connect dialog.</summary>
		Gauge = PrileVan,

		/// <summary>Device without throttle sensor (the throttle gauge is hidden).</summary>
		ZTrax = Qs4Usb,

		/// <summary>Written by the temporary debug mode; not Unknown, so the program stays open.</summary>
		DEBUG = PrileVanDvTc
    }

	/// <summary>
	/// Members carry implicit values in declaration order, so any stored or indexed use depends on
	/// this order.
	/// </summary>
	public enum GraphicFontType : int
	{
		/// <summary>12 pixel font. </summary>
		PlainSystemTextRed12,

		/// <summary>12 pixel font. </summary>
		PlainSystemTextGreen12,

		/// <summary>12 pixel font. </summary>
		PlainSystemTextBlack12,

		/// <summary>10 pixel font. </summary>
		PlainSystemTextWhite10,

		/// <summary>12 pixel font. </summary>
		PlainSystemTextWhite12,

		/// <summary>15 pixel font. </summary>
		WideWhiteFont,
        

		/// <summary>11 pixel font </summary>
		WideWhiteFontSmall,




        /// <summary>15 pixel font.</summary>
		WideBlueFont,

		/// <summary>The program's names of the fonts above.</summary>
		GrayStandardSmall = PlainSystemTextWhite10, GrayMedium = PlainSystemTextWhite12,
		GrayLargeCondensed = WideWhiteFont, GrayTitleLargeCondensed = WideWhiteFontSmall,
		RedStandardCondensed = PlainSystemTextRed12, RedLargeCondensed = PlainSystemTextRed12,
		GreenStandardCondensed = PlainSystemTextGreen12,
		BoldCenter = WideWhiteFont, ValueCenterDim = WideBlueFont, DimCenter = WideBlueFont
	}




	/// <summary>
	/// PressedButOutside differs from Normal in that releasing the button still runs the event.
	/// </summary>
	public enum HitTestState : int
	{
		/// <summary>Mouse or other pointing device is not over the object or the mouse button has been released.</summary>
        Normal,

		/// <summary>Mouse hovering over the object.</summary>
        MouseOver,

		/// <summary>Mouse button down and hovering over the object.</summary>
        Pressed,

		/// <summary>Mouse was Pressed over the object but then was moved to outside the area, but still has the
		/// mouse button down. This state is often used for Button type objects to restore the pressed state to normal.
		/// If the button is released, the event will still execute.</summary>
        PressedButOutside
    }


    public interface IReconnectDialog
    {
        /// <summary>
        /// Hides the indicator shown by ShowConnectingIndicator.
        /// </summary>
        void HideConnectingIndicator();
        /// <summary>
        /// Returns the dialog result, and sets offlineDeviceType even when no device is connected,
        /// as an out parameter must always be assigned.
        /// </summary>
        bool ShowConnectionDialog(out DeviceType offlineDeviceType);
        /// <summary>
        /// progressFraction is a fraction of the whole, so 0.5 means half done.
        /// </summary>
        void ShowConnectingIndicator(double progressFraction);
    }

	/// <summary>
	/// Each value is a distinct power of two so features combine with bitwise OR; FuelMap |
	/// QuickShift gives 17.
	/// </summary>
	[System.Flags]
	public enum InstalledFeature : int
	{
		/// <summary>Fuel Map capability installed. </summary>
		FuelMap = 1,

		/// <summary>Gear Detection circuit installed.</summary>
		Gear = 2,

		/// <summary>AfrMappingFromFile capability installed.</summary>
		Mapping = 4,

		/// <summary>Diagnostics</summary>
		Diagnostics = 8,

		/// <summary>QuickShift installed. </summary>
		QuickShift = 16,

		/// <summary>TC capability installed.</summary>
		TractionControl = 32,

		/// <summary>Cylinder trim is installed.</summary>
		CylinderTrim = 64,

		/// <summary>Shift light option installed.</summary>
		ShiftLight = 128,

		/// <summary>Bike summary/warranty voided is installed.</summary>
		BikeSummary = 256,

		InmDynamicAfrFuelAdd = FuelMap,

		DynamicTrim = Gear,

		InmDynamicAfrSensor = Mapping,

		FactoryFuelTrimByCylinder = CylinderTrim,

		/// <summary>Fuel map tab and its controls.</summary>
		Base = FuelMap, FuelBase = FuelMap, DataCollection = FuelMap, FUEL_AND_IGNITION = FuelMap,

		/// <summary>Gear readout, gear trims and gear learning.</summary>
		FuelTrimByGear = Gear, GearDependentAfrMap = Gear, AlternativeGearSensor = Gear,

		/// <summary>Self mapping tab and the AFR sensor.</summary>
		SelfMapping = Mapping, MappingFunction = Mapping, UNKNOWN_2D = Mapping, AfrSensor = Mapping,

		/// <summary>Diagnostics tab.</summary>
		RealTimeStatus = Diagnostics, DiagnosticsOutput = Diagnostics,

		/// <summary>Quick shift tab.</summary>
		QkShft = QuickShift, QuickShifter = QuickShift, QUICKSHIFT = QuickShift,

		/// <summary>Traction control tab.</summary>
		Tc = TractionControl, TRACTION_CONTROL = TractionControl, TrimSwitch = TractionControl,

		/// <summary>Front and rear cylinder trims.</summary>
		FuelTrimByCylinder = CylinderTrim, FuelTrimByCylinderTable = CylinderTrim, Fourth_Three_Cylinder_Psi_Sensors = CylinderTrim,

		/// <summary>Shift switch and shift points instead of a throttle sensor (QS4 USB only).</summary>
		ShiftSwitch = ShiftLight, QsRpm = ShiftLight, XpTps = ShiftLight, SimpleThrottle = ShiftLight, SIXTH_GEAR = ShiftLight,

		/// <summary>Bike details and serial number.</summary>
		BikeInfo = BikeSummary, Remap = BikeSummary
	}

	public enum IoGroup : int
	{
		/// <summary>
		/// Values are not in declaration order; each member is pinned to an explicit number.
		/// </summary>
		FirmwareVersion = 5,

		/// <summary>
		/// Diagnostic code.
		/// </summary>
		FastStatus = 3,

		/// <summary>
		/// Unknown.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Get bike info such as the bike model, custom name, custom Indy RPM limit, and custom Suntour RPM Limit.
		/// </summary>
		ParamAndMap = 2,



		/// <summary>
		/// Diagnostic data sent approximately every 1.5 seconds.
		/// </summary>
		DiagnosticData = 4
    }

	public enum MapFileType : int
	{
		/// <summary>Fuel Map.</summary>
		FuelMap = 0,

		/// <summary>Traction Control Map.</summary>
		TcMap = 1,

		/// <summary>Quick Shift Map.</summary>
		QsMap = 2,

		TractionControlParameters = TcMap,

		QuickShiftParameters = QsMap
    }

	/// <summary>
	/// Members have implicit values starting at None = 0, so reordering changes their numbers.
	/// </summary>
	public enum MapSpecific
	{
        /// <summary>Not applicable</summary>
        None,

        /// <summary>
        /// Determine what maps are available in the Fuel Map.
        /// </summary>
        MapBytes,


		FuelAddByTpsAndRpm,

		FuelTrimByGear,

		FuelTrimByCylinder,

		/// <summary>Reads or writes a fuel map name or TC name in the specified map.</summary>
		/// <remarks>Map name is not currently supported in any way.</remarks>
		MapName,

		/// <summary>Reads or Writes a fuel Traction Control value (TC).</summary>
		TcByTpsAndRpm,

		TcCutLevelByTps,

		/// <summary>Maintains a table of up to 7 trim values to be applied to each gear in the range of 1 to 7.</summary>
		TcTrimByGear,

		/// <summary>Maintains a table of up to 7 cut duration values that represent cut times to be applied to each
		/// gear in the range of 1 to 7.</summary>
		/// <remarks>Cut time is not currently supported in any way.</remarks>
		CutTimeByUpFromGear,

		ShiftPointByUpFromGear
    }

	public enum SpinButtonGroup : int
	{
		/// <summary>
		/// Members take implicit values 0 to 4 in this order, so inserting one shifts the values of
		/// those after it.
		/// </summary>
		FuelTrimByGear, FuelTrimByCylinder, TcTrim, QuickShift, ShiftPoint,

		/// <summary>
		/// The program's names of the groups above; Enum.GetValues lists each of these again.
		/// </summary>
		CutTime = QuickShift, Triple = FuelTrimByCylinder, Quad = FuelTrimByGear, Single = QuickShift,
		FUEL_ADD = FuelTrimByGear, TPS_2D = FuelTrimByCylinder, FUEL_ADD_3D = TcTrim, FUEL_TRIM_TC = QuickShift, CUT_LEVEL_TC = ShiftPoint
	}

#pragma warning restore 1591




	public enum TableCellColor : int
	{
		/// <summary>The color of the cell will be based on the underlying value relative to the other values.</summary>
        Default,

		/// <summary>The cell value represents a value within either side of average of the whole map.</summary>
        GoodAverage
    }



	public enum TcAdjust : int
	{
		/// <summary>TC can only Adjust 3 to -1.5 otherwise TC turns off. </summary>
		Off1 = -6,
		/// <summary>TC can now adjust to 1.5. </summary>
        Off2=127
    }

	public enum TcMode : int
	{
		/// <summary>
		/// Indicates that the current mode is supposed to be the default mode.
		/// This value is not actually sent to the device.
		/// </summary>
		TcDefault = 0,

		// Do not change numbers, hardware depends on these values.

		/// <summary>
		/// Novice, casual cyclist (on pavement) 	
		/// </summary>
		TcNovice = 1,

		/// <summary>
		/// Punch or Spin Amateur or Club Mx 					
		/// </summary>
		TcAmateur = 2,

		/// <summary>
		/// Expert in dirt and pavement, high speeds. 				
		/// </summary>
		TcExpert = 3,

		/// <summary>
		/// Off as in Don't have a map of the TC Trim values which corresponds to "Off".
		/// Or Off as in "Traction control is turned off" and nothing else.
		/// </summary>
		TcModeNotAvailable = 4,

		Default = TcDefault, Novice = TcNovice, Amateur = TcAmateur, Expert = TcExpert,

		/// <summary>Set by the Expert button; read back as Expert.</summary>
		ExpertCertified = TcExpert,

		FactoryNoTcSupport = TcModeNotAvailable
    }

	public enum TcTrimByGear : int
	{
		/// <summary>
		/// Off is -9, a trim value rather than zero, so a zero trim does not mean off.
		/// </summary>
		Off = -9,

		/// <summary>Written for a gear whose slider is at OFF.</summary>
		FactoryValue = Off
    }

	#endregion enums

	#pragma warning restore 1591
}
