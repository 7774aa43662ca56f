/*
 * Holds one of the device's two maps (fuel, traction control, shift) as in-memory tables and moves
 * them between those tables and the device's section cache. The IsMap1 flag picks which set of
 * sections GetSectionByMapSpecific names. ReadMap copies cached bytes into the tables, and
 * WriteMap queues each listed element and then flushes them in one batch. It also runs AFR
 * collection: readings are converted to tenths, compared with the target table to give temporary
 * fuel adds and colours, and added to the fuel table on request. Live operating-point values come
 * from cached sensor entries and are clamped to the table axes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace TorvaRia
{
	/// <summary>
	/// Contains all the data for a complete map entered on the device. Also can
	/// interface on demand with the device containing a data block with the same format.
	/// </summary>
	public class AMap
	{
		/// <summary>
		/// Changing the flag immediately calls ReadMap, which reloads the tables and the name from
		/// the cached sections of the newly chosen map.
		/// </summary>
		public bool IsMap1
		{
			get { return fIsMap1; }
			set { fIsMap1 = value; ReadMap(); }
		}

		/// <summary>
		/// Offline or during simulation, only AfrPresent and AfrReady report as set. Otherwise the
		/// code is tested as a bit mask against the first cached byte of s.diagnostic_code, so any
		/// shared bit counts.
		/// </summary>
		public bool IsSet( DiagnosticCode code )
		{
			if( AComPort.OfflineMode || ASimulationParser.IsSimulationActive() )
			{
				return ( ( DiagnosticCode.AfrPresent == code ) || ( DiagnosticCode.AfrReady == code ) );
			}

			byte[] diagCode = new byte[1];
			fDdb.ReadFromCache( "s.diagnostic_code", out diagCode );
			return ( 0 != ( (byte)code & diagCode[0] ) );
		}

		/// <summary>
		/// Returns true when any bit of the requested feature appears in the features of the cached
		/// device type, after the override is applied. A type of None falls back to a fixed feature
		/// set instead of the lookup, which also depends on the symbol table version.
		/// </summary>
		public bool HasFeature( InstalledFeature feature )
		{
			byte[] deviceType;
			fDdb.ReadFromCache( "p.device_type", out deviceType );
			DeviceType deviceTypeEnum = (DeviceType)deviceType[0];

			// Use the override from GlobalConfig.exe, if any.
			fDdb.OverrideDeviceType( ref deviceTypeEnum );

			if( DeviceType.None == deviceTypeEnum )
			{
				// Assume an INM unit with dynamic trim and sensor and factory fuel add.
				return ( 0 != ( ( InstalledFeature.InmDynamicAfrFuelAdd | InstalledFeature.DynamicTrim | InstalledFeature.InmDynamicAfrSensor | InstalledFeature.FactoryFuelTrimByCylinder ) & feature ) );
			}

			return ( 0 != ( ASymbolTable.GetInstalledFeaturesByDeviceType( deviceTypeEnum, fDdb.SymbolTable.Version ) & feature ) );
		}

		/// <summary>
		/// Reads return the cached mode, while writes go straight to the device. Calculate and Zero
		/// also start a blocking sequence that waits on the device and reloads the AFR results.
		/// </summary>
		public AfrMode AfrMode
		{
			get
			{
				int val;
				fDdb.ReadFromCache( "p.afr_mode", out val );
				return (AfrMode)val;
			}
			set
			{
				fDdb.WriteToDevice( (int)value, "p.afr_mode" );
				// Visual indication in Simulink: Transfer(mode):Afr Calculated()(Afrs Cleared)
				if( ( AfrMode.Calculate == value ) || ( AfrMode.Zero == value ) )
				{
					fNeedsWarningBeforeApply = false;
					if( AComPort.OfflineMode )
					{
						// Offline there is no device to finish the operation, so the mode is set
						// back to Off; writing Off does not re-enter this branch.
						this.AfrMode = global::TorvaRia.AfrMode.Off;
					}
					else
					{
						// Verified in both O2 and INM.
						System.Threading.Thread.Sleep( 1000 );
						// Polls the device up to 100 times until p.afr_mode reads back 0. If it
						// never does, the loop still ends and the results are read anyway.
						int val = 0;
						int count = 0;
						do
						{
							count++;
							fDdb.ReadFromDevice( "p.afr_mode" );
							fDdb.ReadFromCache( "p.afr_mode", out val );
						} while( ( 0 != val ) && ( count < 100 ) );

						ReadAfrResults();
						// After a Zero, the setter calls itself with Calculate, which repeats the
						// one-second wait and the polling before this call goes on.
						if( AfrMode.Zero == value )
						{
							this.AfrMode = global::TorvaRia.AfrMode.Calculate;
						}

						// Re-enables applying fuel adds, which UpdateAfrCollectionDataPoint
						// disables while collecting.
						fIsApplyDisabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Stored only in this object; as with TcMode below, nothing is read from or written to the
		/// device here.
		/// </summary>
		public AfrViewMode AfrViewMode
		{
			get { return fAfrViewMode; }
			set { fAfrViewMode = value; }
		}

		public TcMode TcMode
		{
			get { return fTcMode; }
			set { fTcMode = value; }
		}

		/// <summary>
		/// Forced to false whenever a simulation is active, whatever the stored flag holds.
		/// </summary>
		public bool IsApplyDisabled
		{
			get { return ( fIsApplyDisabled && !ASimulationParser.IsSimulationActive() ); }
		}

		/// <summary>
		/// Also forced to false during simulation.
		/// </summary>
		public bool NeedsWarningBeforeApply
		{
			get { return ( fNeedsWarningBeforeApply && !ASimulationParser.IsSimulationActive() ); }
		}

		public ATable AfrResultsTable
		{
			get { return fAfrResultsTable; }
		}

		public ATable AfrTempFuelAddsTable
		{
			get { return fAfrTempFuelAddsTable; }
		}

		public ATable AfrTempColorsTable
		{
			get { return fAfrTempColorsTable; }
		}

		public ATable AfrTargetsTable
		{
			get { return fAfrTargetsTable; }
		}

		public ATable FuelAdjustTable
		{
			get { return fFuelAdjustTable; }
		}

		public ATable FuelTrimByGearTable
		{
			get { return fFuelTrimByGearTable; }
		}

		public ATable FuelTrimByCylinderTable
		{
			get { return fFuelTrimByCylinderTable; }
		}

		public ATable TcAdjustTable
		{
			get { return fTcAdjustTable; }
		}

		public ATable CutLevelTable
		{
			get { return fCutLevelTable; }
		}

		public ATable TcTrimTable
		{
			get { return fTcTrimTable; }
		}

		public ATable CutTimeTable
		{
			get { return fCutTimeTable; }
		}

		public ATable ShiftPointTable
		{
			get { return fShiftPointTable; }
		}

		/// <summary>
		/// Target AFR in tenths (130 means 13.0) for the cell at the current RPM and TPS indices.
		/// </summary>
		public int CurrentTargetAfr
		{
			get
			{
				int rpmIndex, tpsIndex, gearIndex;
				GetCurrentOperatingPoint( out rpmIndex, out tpsIndex, out gearIndex );
				return fAfrTargetsTable.GetCellByIndex( rpmIndex, tpsIndex );
			}
		}

		/// <summary>
		/// Setting the name writes the whole map to the device, not only the name section.
		/// </summary>
		public string MapName
		{
			get { return fMapName; }
			set
			{
				fMapName = value;
				WriteMap();
			}
		}

		/// <summary>
		/// File name, resolved through AUserFile, where the AFR target table is saved as
		/// tab-separated rows.
		/// </summary>
		private const string kAfrTargetUserFileName = "TargetAfrs";

		private ADdb fDdb;
		private bool fIsMap1 = true;
		private AfrViewMode fAfrViewMode;
		/// <summary>
		/// Set by both ApplyAfrCollectionFuelAdds overloads and cleared when Calculate or Zero is
		/// written.
		/// </summary>
		private bool fNeedsWarningBeforeApply;
		/// <summary>
		/// Set while collection data points arrive, and cleared once an online Calculate or Zero
		/// finishes.
		/// </summary>
		private bool fIsApplyDisabled;
		private TcMode fTcMode;

		private ATable fAfrResultsTable;
		/// <summary>
		/// Ten RPM/TPS tables that form a per-cell ring of recent AFR readings for
		/// GetAveragedCurrentAfr.
		/// </summary>
		private ATable[] fAfrResultsTableAccumulation = new ATable[ 10 ];
		/// <summary>
		/// For each cell, the ring slot most recently written in fAfrResultsTableAccumulation.
		/// </summary>
		private ATable fAfrResultsTableNextIndex;
		private ATable fAfrTempFuelAddsTable;
		private ATable fAfrTempColorsTable;
		private ATable fAfrTargetsTable;

		private ATable fFuelAdjustTable;
		private ATable fFuelTrimByGearTable;
		private ATable fFuelTrimByCylinderTable;

		private ATable fTcAdjustTable;
		private ATable fCutLevelTable;
		private ATable fTcTrimTable;

		private ATable fCutTimeTable;
		private ATable fShiftPointTable;

		private string fMapName = "";

		public AMap( ADdb ddb )
		{
			fDdb = ddb;

			fFuelAdjustTable = CreateRpmTpsTable();
			fFuelTrimByGearTable = CreateGearTable();
			fFuelTrimByCylinderTable = CreateCylinderTable();

			fTcAdjustTable = CreateRpmTpsTable();
			fCutLevelTable = CreateCutLevelsTable();
			fTcTrimTable = CreateGearTable();

			fCutTimeTable = CreateGearTransitionTable();
			fShiftPointTable = CreateGearTransitionTable();

			fAfrResultsTable = CreateRpmTpsTable();
			fAfrTempFuelAddsTable = CreateRpmTpsTable();
			fAfrTempColorsTable = CreateRpmTpsTable();

			fAfrTargetsTable = CreateRpmTpsTable();
			// Every target starts at 130 (13.0). A saved target file, if present, then overwrites
			// whatever rows and columns it contains.
			FillTableWithSingleValue( fAfrTargetsTable, 130 );
			LoadLastAfrTargetValues( null );

			for( int i = 0; i < fAfrResultsTableAccumulation.Length; i++ )
			{
				fAfrResultsTableAccumulation[i] = CreateRpmTpsTable();
			}
			fAfrResultsTableNextIndex = CreateRpmTpsTable();
		}

		/// <summary>
		/// A null or empty name falls back to the default user file. Each line is a row and each
		/// tab-separated item is a column; lines or items beyond the table size are ignored. Any
		/// parse or I/O error is swallowed, so cells read before the error stay updated and the
		/// rest keep their values.
		/// </summary>
		public void LoadLastAfrTargetValues( string fileName )
		{
			try
			{
				if( string.IsNullOrEmpty( fileName ) )
				{
					fileName = AUserFile.GetFullPath( kAfrTargetUserFileName );
				}
				if( File.Exists( fileName ) )
				{
					string[] lines = File.ReadAllLines( fileName );
					for( int row = 0; row < Math.Min( lines.Length, fAfrTargetsTable.YAxis.GetSize() ); row++ )
					{
						string[] items = lines[row].Split( '\t' );
						for( int col = 0; col < Math.Min( items.Length, fAfrTargetsTable.XAxis.GetSize() ); col++ )
						{
							fAfrTargetsTable.SetCellByIndex( col, row, int.Parse( items[col] ) );
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes the layout LoadLastAfrTargetValues reads: a tab between columns and a bare
		/// newline between rows, with none after the last row. Failures are swallowed.
		/// </summary>
		public void SaveLastAfrTargetValues( string fileName )
		{
			try
			{
				if( string.IsNullOrEmpty( fileName ) )
				{
					fileName = AUserFile.GetFullPath( kAfrTargetUserFileName );
				}
				using( FileStream strm = File.Create( fileName ) )
				{
					using( StreamWriter sw = new StreamWriter( strm, Encoding.ASCII ) )
					{
						string rowDelim = "";
						for( int row = 0; row < fAfrTargetsTable.YAxis.GetSize(); row++ )
						{
							string delim = "";
							sw.Write( rowDelim );
							for( int col = 0; col < fAfrTargetsTable.XAxis.GetSize(); col++ )
							{
								sw.Write( "{0}{1}", delim, fAfrTargetsTable.GetCellByIndex( col, row ).ToString() );
								delim = "\t";
							}
							rowDelim = "\n";
						}
					}
				}
			}
			catch
			{
			}
		}

		private void FillTableWithSingleValue( ATable table, int value )
		{
			for( int row = 0; row < table.YAxis.GetSize(); row++ )
			{
				for( int col = 0; col < table.XAxis.GetSize(); col++ )
				{
					table.SetCellByIndex( col, row, value );
				}
			}
		}

		/// <summary>
		/// Maps a map element to the symbol-table section of the selected map. For example,
		/// FuelTrimByGear gives m.map2.fa_gear_adder when IsMap1 is false. Elements without a case,
		/// such as None, throw.
		/// </summary>
		public string GetSectionByMapSpecific( MapSpecific mapSpecific )
		{
			switch( mapSpecific )
			{
				case MapSpecific.MapBytes: return fIsMap1 ? "m.map1" : "m.map2";
				case MapSpecific.FuelAddByTpsAndRpm: return fIsMap1 ? "m.map1.fa" : "m.map2.fa";
				case MapSpecific.FuelTrimByGear: return fIsMap1 ? "m.map1.fa_gear_adder" : "m.map2.fa_gear_adder";
				case MapSpecific.FuelTrimByCylinder: return fIsMap1 ? "m.map1.fa_cyl_adder" : "m.map2.fa_cyl_adder";
				case MapSpecific.TcByTpsAndRpm: return fIsMap1 ? "m.map1.tc" : "m.map2.tc";
				case MapSpecific.TcCutLevelByTps: return fIsMap1 ? "m.map1.tc_holdoff" : "m.map2.tc_holdoff";
				case MapSpecific.TcTrimByGear: return fIsMap1 ? "m.map1.tc_gear_adder" : "m.map2.tc_gear_adder";
				case MapSpecific.CutTimeByUpFromGear: return fIsMap1 ? "m.map1.shift_delay" : "m.map2.shift_delay";
				case MapSpecific.ShiftPointByUpFromGear: return fIsMap1 ? "m.map1.shift_point" : "m.map2.shift_point";
				case MapSpecific.MapName: return fIsMap1 ? "m.map1.map_name" : "m.map2.map_name";
			}
			throw new Exception( String.Format( "Unknown map element: {0}.", mapSpecific.ToString() ) );
		}

		/// <summary>
		/// Return the value of the protected variable associated with the map specific.
		/// </summary>
		private object GetInstanceVarByMapSpecific( MapSpecific mapSpecific )
		{
			// MapBytes has no case here and would throw, so EnumMapSpecifics leaves it out of the
			// list that WriteMap and ReadMap walk.
			switch( mapSpecific )
			{
				case MapSpecific.FuelAddByTpsAndRpm: return FuelAdjustTable;
				case MapSpecific.FuelTrimByGear: return FuelTrimByGearTable;
				case MapSpecific.FuelTrimByCylinder: return FuelTrimByCylinderTable;
				case MapSpecific.TcByTpsAndRpm: return TcAdjustTable;
				case MapSpecific.TcCutLevelByTps: return CutLevelTable;
				case MapSpecific.TcTrimByGear: return TcTrimTable;
				case MapSpecific.CutTimeByUpFromGear: return CutTimeTable;
				case MapSpecific.ShiftPointByUpFromGear: return ShiftPointTable;
				case MapSpecific.MapName: return MapName;
			}
			throw new Exception( String.Format( "Unknown map element: {0}.", mapSpecific.ToString() ) );
		}

		private bool IsTable( MapSpecific mapSpecific )
		{
			return ( typeof( ATable ) == GetInstanceVarByMapSpecific( mapSpecific ).GetType() );
		}

		private bool IsString( MapSpecific mapSpecific )
		{
			return ( typeof( string ) == GetInstanceVarByMapSpecific( mapSpecific ).GetType() );
		}

		// MapBytes and None are omitted to avoid interfering with Set commands.
		public MapSpecific[] EnumMapSpecifics( int symbolTableVersion )
		{
			// Builds the list from every enum value in declaration order, so the read and write
			// passes follow that order.
			List<MapSpecific> rval = new List<MapSpecific>();
			foreach( MapSpecific mapSpecific in Enum.GetValues( typeof( MapSpecific ) ) )
			{
				if( ( MapSpecific.MapBytes != mapSpecific ) && ( MapSpecific.None != mapSpecific ) )
				{
					rval.Add( mapSpecific );
				}
			}
			// Legacy only has one trim and one cut.
			if( ASymbolTable.kLegacyVersion == symbolTableVersion )
			{
				rval.Remove( MapSpecific.FuelTrimByCylinder );
				rval.Remove( MapSpecific.ShiftPointByUpFromGear );
			}
			return rval.ToArray();
		}

		/// <summary>
		/// Write all map data to the PrileVan device.
		/// </summary>
		public void WriteMap()
		{
			// Each element is queued rather than sent, and one flush at the end sends the batch.
			// Tables go through WriteTableEnqueueOnly, the name goes as a string, and anything
			// else goes as one byte.
			MapSpecific[] mapSpecifics = EnumMapSpecifics( fDdb.SymbolTable.Version );
			for( int i = 0; i < mapSpecifics.Length; i++ )
			{
				MapSpecific mapSpecific = mapSpecifics[i];
				string section = GetSectionByMapSpecific( mapSpecific );
				object obj = GetInstanceVarByMapSpecific( mapSpecific );
				if( IsTable( mapSpecific ) )
				{
					WriteTableEnqueueOnly( section, (ATable)obj );
				}
				else if( IsString( mapSpecific ) )
				{
					fDdb.WriteEnqueueOnly( (string)obj, section );
				}
				else
				{
					fDdb.WriteEnqueueOnly( new byte[] { (byte)(int)obj }, section );
				}
			}
			fDdb.FlushDeviceIo();
		}

		/// <summary>
		/// Fills the tables and the name from the cache only and does not fetch from the device. An
		/// element that is neither a table nor MapName throws.
		/// </summary>
		public void ReadMap()
		{
			// Prevent mixing in segments from another map when the user is navigating quickly.
			fDdb.FlushDeviceIo();
			MapSpecific[] mapSpecifics = EnumMapSpecifics( fDdb.SymbolTable.Version );
			for( int i = 0; i < mapSpecifics.Length; i++ )
			{
				MapSpecific mapSpecific = mapSpecifics[i];
				string section = GetSectionByMapSpecific( mapSpecific );
				if( IsTable( mapSpecific ) )
				{
					ReadTable( section, (ATable)GetInstanceVarByMapSpecific( mapSpecific ) );
				}
				else if( MapSpecific.MapName == mapSpecific )
				{
					fDdb.ReadFromCache( section, out fMapName );
				}
				else
				{
					throw new Exception( String.Format( "Unknown map element: {0}.", mapSpecific.ToString() ) );
				}
			}
		}

		/// <summary>
		/// Retrieve all the data from the PrileVan device for this map.
		/// </summary>
		public void ReadFromDeviceEnqueueOnly()
		{
			// Only queues requests; ReadFromDevice adds the flush that sends them.
			fDdb.ReadMapAndParamsEnqueueOnly();
			// The firmware complains about intermixing blocks and messages, so separate it out to ensure readback.
			fDdb.ReadFromDeviceEnqueueOnly( "p.afr_mode" );
		}

		public void ReadFromDevice()
		{
			ReadFromDeviceEnqueueOnly();
			fDdb.FlushDeviceIo();
		}

		/// <summary>
		/// Unpacks a cached section into the table. The firmware array has one more entry per
		/// dimension than the table axis, and index 0 of each dimension is skipped. In a
		/// two-dimensional section the X index is outermost: with nFirmY = 13 (twelve TPS rows),
		/// the cell at column 2, row 4 comes from i = 3, j = 5, which is byte 3 * 13 + 5 = 44. Each
		/// byte passes through ProcessSignBitAndEndianness for that section.
		/// </summary>
		private void ReadTable( string section, ATable table )
		{
			// eg xAxis sizes are 12 = [13] = xAxis length + 1
			int cols = table.XAxis.GetSize();
			int rows = table.YAxis.GetSize();

			AMapPosition pos = fDdb.SymbolTable.GetMapPosById( section );
			int[] dimensions = pos.ArraySizes;
			byte[] buffer;
			fDdb.ReadFromCache( section, out buffer );

			// Some arrays are only one axis.
			if( 0 == dimensions.Length )
			{
				// A section with no declared array sizes is treated as one dimension spanning its
				// whole byte length.
				dimensions = new int[] { pos.Length };
			}

			if( 2 == dimensions.Length )
			{
				// eg xAxis sizes are 12 = [13] = xAxis length + 1
				int nFirmX = dimensions[0];
				int nFirmY = dimensions[1];
				// Axis sizes must match the section exactly; a mismatch throws before any cell is
				// changed.
				if( ( ( cols != nFirmX - 1 ) || ( rows != nFirmY - 1 ) ) )
				{
					throw new Exception( String.Format( "Array sizes differ for section {0}: table axes = [{1}][{2}] but section axes = [{3}][{4}].", section, cols, dimensions[0] - 1, rows, dimensions[1] - 1 ) );
				}
				for( int j = 1; j < nFirmY; j++ )
				{
					for( int i = 1; i < nFirmX; i++ )
					{
						int colCalc = i - 1;
						int rowCalc = j - 1;
						int val = fDdb.ProcessSignBitAndEndianness( section, new byte[] { buffer[i * nFirmY + j] } );
						table.SetCellByIndex( colCalc, rowCalc, val );
					}
				}
			}
			else if( 1 == dimensions.Length )
			{
				// One-dimensional sections fill column 0 from bytes 1 through the Y axis size,
				// skipping byte 0.
				for( int j = 1; j <= table.YAxis.GetSize(); j++ )
				{
					table.SetCellByIndex( 0, j - 1, fDdb.ProcessSignBitAndEndianness( section, new byte[] { buffer[j] } ) );
				}
			}
			else
			{
				throw new Exception( "Unable to handle an array with dimensions > 2." );
			}
		}

		/// <summary>
		/// Same as WriteTableEnqueueOnly, but flushes at once.
		/// </summary>
		private void WriteTable( string section, ATable table )
		{
			WriteTableEnqueueOnly( section, table );
			fDdb.FlushDeviceIo();
		}

		/// <summary>
		/// Inverse of ReadTable. It builds a zero-filled buffer of the section's full length, so
		/// the skipped index-0 slots go out as 0. Each cell is cast to byte and keeps only its low
		/// 8 bits, so -1 becomes 255 and 300 becomes 44.
		/// </summary>
		private void WriteTableEnqueueOnly( string section, ATable table )
		{
			// eg xAxis sizes are 12 = [13] = xAxis length + 1
			int cols = table.XAxis.GetSize();
			int rows = table.YAxis.GetSize();

			AMapPosition pos = fDdb.SymbolTable.GetMapPosById( section );
			int[] dimensions = pos.ArraySizes;
			byte[] buffer = new byte[pos.Length];

			// Some arrays are only one axis.
			if( 0 == dimensions.Length )
			{
				dimensions = new int[] { pos.Length };
			}

			if( 2 == dimensions.Length )
			{
				// eg xAxis sizes are 12 = [13] = xAxis length + 1
				if( ( ( cols != dimensions[0] - 1 ) || ( rows != dimensions[1] - 1 ) ) )
				{
					throw new Exception( String.Format( "Array sizes differ for section {0}: table axes = [{1}][{2}] but section axes = [{3}][{4}].", section, cols, dimensions[0] - 1, rows, dimensions[1] - 1 ) );
				}
				int nFirmX = dimensions[0];
				int nFirmY = dimensions[1];
				for( int j = 1; j < nFirmY; j++ )
				{
					for( int i = 1; i < nFirmX; i++ )
					{
						int colCalc = i - 1;
						int rowCalc = j - 1;
						buffer[i * nFirmY + j] = (byte)table.GetCellByIndex( colCalc, rowCalc );
					}
				}
			}
			else if( 1 == dimensions.Length )
			{
				for( int j = 1; j <= table.YAxis.GetSize(); j++ )
				{
					buffer[j] = (byte)table.GetCellByIndex( 0, j - 1 );
				}
			}
			else
			{
				throw new Exception( "Unable to handle an array with dimensions > 2." );
			}
			// Only queued; the caller flushes.
			fDdb.WriteEnqueueOnlyWithUiOverrides( buffer, section );
		}

		private ATableAxis CreateRpmAxis()
		{
			return new ATableAxisByStep( "RPM", 500, 18000, 500 );
		}

		private ATableAxis CreateTpsAxis()
		{
			// Twelve TPS points; GetCurrentOperatingPoint clamps the TPS index to 11 to match.
			ATableAxis rval = new ATableAxisByExplicit( "TPS", new int[] { 0, 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 } );
			rval.DisplaySuffix = "%";
			return rval;
		}

		private ATableAxis CreateGearAxis()
		{
			// Six gears, matching the gear index clamp of 5.
			return new ATableAxisByExplicit( "Gear", new int[] { 1, 2, 3, 4, 5, 6 } );
		}

		private ATableAxis CreateCylinderAxis()
		{
			return new ATableAxisByExplicit( "Cylinder", new int[] { 1, 2 } );
		}

		private ATableAxis CreateGearTransitionAxis()
		{
			return new ATableAxisByExplicit( "UpFrom", new int[] { 1, 2, 3, 4, 5 } );
		}

		public ATable CreateRpmTpsTable()
		{
			return new ATable( CreateRpmAxis(), CreateTpsAxis() );
		}

		public ATable CreateCutLevelsTable()
		{
			// One-column tables: cells are read and written at column 0, with the row as the
			// index.
			return new ATable( ATableAxisByExplicit.CreateOneDimensional(), CreateTpsAxis() );
		}

		public ATable CreateGearTable()
		{
			return new ATable( ATableAxisByExplicit.CreateOneDimensional(), CreateGearAxis() );
		}

		public ATable CreateCylinderTable()
		{
			return new ATable( ATableAxisByExplicit.CreateOneDimensional(), CreateCylinderAxis() );
		}

		public ATable CreateGearTransitionTable()
		{
			return new ATable( ATableAxisByExplicit.CreateOneDimensional(), CreateGearTransitionAxis() );
		}

		/// <summary>
		/// Runs only in Collection mode. When the firmware averaging value is non-zero, or a
		/// simulation is active, the sensor reading is converted to tenths and stored in the
		/// results cell for the current RPM/TPS point with colour 1. Fuel adds are then refreshed
		/// and applying is disabled, even when no reading was stored.
		/// </summary>
		public void UpdateAfrCollectionDataPoint()
		{
			if( AfrMode.Collection == this.AfrMode )
			{
				int afrSensor;
				//  displayed as 0.0225 * sensor + 10.9
				int firmwareAveraging;
				fDdb.ReadFromCache( "s.afr_averaging", out firmwareAveraging );
				fDdb.ReadFromCache( "s.afr_sensor", out afrSensor );

				int rpmIndex, tpsIndex, gearIndex;
				GetCurrentOperatingPoint( out rpmIndex, out tpsIndex, out gearIndex );

				bool isReady = ( 0 != firmwareAveraging );

				isReady |= ASimulationParser.IsSimulationActive();

				if( isReady )
				{
					afrSensor = GetDisplayableAfr( afrSensor );
					fAfrResultsTable.SetCellByIndex( rpmIndex, tpsIndex, afrSensor );
					fAfrTempColorsTable.SetCellByIndex( rpmIndex, tpsIndex, 1 ); // yellow = GoodRealtime
				}
				RefreshAfrTempFuelAddsTable();
				fIsApplyDisabled = true;
			}
		}

		/// <summary>
		/// Recomputes the temporary fuel add only for cells coloured GoodAverage; other cells keep
		/// their previous add.
		/// </summary>
		private void RefreshAfrTempFuelAddsTable()
		{
			for( int col = 0; col < fAfrTempFuelAddsTable.XAxis.GetSize(); col++ )
			{
				for( int row = 0; row < fAfrTempFuelAddsTable.YAxis.GetSize(); row++ )
				{
					int targetAfr = fAfrTargetsTable.GetCellByIndex( col, row );
					int displayedAfr = fAfrResultsTable.GetCellByIndex( col, row );
					TableCellColor cellColor = (TableCellColor)fAfrTempColorsTable.GetCellByIndex( col, row );
					if( TableCellColor.GoodAverage == cellColor )
					{
						int fuelAdd = GetFuelAdd( displayedAfr, targetAfr );
						fAfrTempFuelAddsTable.SetCellByIndex( col, row, fuelAdd );
					}
				}
			}
		}

		/// <summary>
		/// Cut level for the current TPS row; the RPM and gear indices are not used.
		/// </summary>
		public int GetCurrentCutLevel()
		{
			int rpmIndex, tpsIndex, gearIndex;
			GetCurrentOperatingPoint( out rpmIndex, out tpsIndex, out gearIndex );
			return CutLevelTable.GetCellByIndex( 0, tpsIndex );
		}

		/// <summary>
		/// Sums the gear trim, the trim switch and the RPM/TPS traction value, then clamps the
		/// result to 0..10. Trim switch values -6 and 127 and a gear trim of -9 count as 0.
		/// Example: 2 + 3 + 7 = 12, returned as 10.
		/// </summary>
		public int GetCurrentOverallSensitivity()
		{
			int rpmIndex, tpsIndex, gearIndex;
			GetCurrentOperatingPoint( out rpmIndex, out tpsIndex, out gearIndex );
			int overallTrim;
			fDdb.ReadFromCache( "s.trim_switch", out overallTrim );
			if( ( -6 == overallTrim ) || ( 127 == overallTrim ) )
			{
				overallTrim = 0;
			}
			int tcTrim = TcTrimTable.GetCellByIndex( 0, gearIndex );
			if( -9 == tcTrim )
			{
				tcTrim = 0;
			}
			int val = tcTrim + overallTrim + TcAdjustTable.GetCellByIndex( rpmIndex, tpsIndex );
			return Math.Max( 0, Math.Min( 10, val ) );
		}

		/// <summary>
		/// Each cached firmware index is reduced by one and clamped to its table axis. For example,
		/// s.g = 7 gives gearIndex 5 and s.d_t = 0 gives tpsIndex 0.
		/// </summary>
		public void GetCurrentOperatingPoint( out int rpmIndex, out int tpsIndex, out int gearIndex )
		{
			int rpmFirmwareIndex;
			fDdb.ReadFromCache( "s.d_r", out rpmFirmwareIndex );
			int tpsFirmwareIndex;
			fDdb.ReadFromCache( "s.d_t", out tpsFirmwareIndex );
			int gearFirmwareIndex;
			fDdb.ReadFromCache( "s.g", out gearFirmwareIndex );

			// Because the firmware makes the base variables indexed from 0.
			rpmIndex = Math.Min( Math.Max( 0, rpmFirmwareIndex - 1 ), FuelAdjustTable.XAxis.GetSize() - 1 );
			tpsIndex = Math.Min( Math.Max( 0, tpsFirmwareIndex - 1 ), 11 );
			gearIndex = Math.Min( Math.Max( 0, gearFirmwareIndex - 1 ), 5 );
		}

		/// <summary>
		/// Returns the cached s.fap value unchanged.
		/// </summary>
		public int GetCurrentTotalFuelAdjust()
		{
			int val;
			fDdb.ReadFromCache( "s.fap", out val );
			return val;
		}

		/// <summary>
		/// Raw sum of the table value and the gear trim, without the sentinel checks, trim switch
		/// or clamping used by GetCurrentOverallSensitivity.
		/// </summary>
		public int GetCurrentTotalTcAdjust()
		{
			int rpmIndex, tpsIndex, gearIndex;
			GetCurrentOperatingPoint( out rpmIndex, out tpsIndex, out gearIndex );
			return TcAdjustTable.GetCellByIndex( rpmIndex, tpsIndex ) + TcTrimTable.GetCellByIndex( 0, gearIndex );
		}

		private double GetAfrResultsSlope()
		{
			return 0.0225;
		}

		private double GetAfrResultsIntercept()
		{
			return 10.9;
		}

		/// <summary>
		/// Return the displayable Afr multiplied by ten and rounded, so that one decimal digit is kept.
		/// </summary>
		/// <param name="internalFirmwareAfr">The firmware-internal Afr value.</param>
		public int GetDisplayableAfr( int internalFirmwareAfr )
		{
			// Example: firmware 120 gives 120 * 0.0225 + 10.9 = 13.6, returned as 136. Firmware 0
			// gives 109.
			double displayable = (double)internalFirmwareAfr;
			displayable = displayable * GetAfrResultsSlope() + GetAfrResultsIntercept();
			return (int)Math.Round( displayable * 10 );
		}

		/// <summary>
		/// Convert a displayed Afr such as 129 (12.9) to the firmware-internal number representation.
		/// </summary>
		/// <param name="displayedAfr">The Afr multiplied by ten.</param>
		public int ConvertDisplayedAfrToFirmwareFormat( int displayedAfr )
		{
			// The cast truncates toward zero: 129 gives (12.9 - 10.9) / 0.0225 = 88.9, returned as
			// 88, and 109 gives 0.
			return (int)( ( displayedAfr / 10.0 - GetAfrResultsIntercept() ) / GetAfrResultsSlope() );
		}

		private int GetFuelAdd( int displayedAfr, int targetAfr )
		{
			// Difference in tenths times the configured gain factor, truncated. For example,
			// displayed 136 against target 130 gives 6 times the gain. The config string is parsed
			// on each call.
			return (int)( ( displayedAfr - targetAfr ) * Double.Parse( AStaticConfig.GetStr( AStaticConfig.kDefaultFuelAddGainFactor ) ) );
		}

		/// <summary>
		/// Fetches m.afr_results from the device and converts each cell to tenths, treating 255 as
		/// 0. A second pass converts each cell back. Cells that come back as firmware 0 (109
		/// displayed, from an empty or zero cell) get fuel add 0 and colour 0; the others get a
		/// fuel add against their target and colour 1.
		/// </summary>
		public void ReadAfrResults()
		{
			fDdb.ReadFromDevice( "m.afr_results" );
			ReadTable( "m.afr_results", fAfrResultsTable );

			for( int col = 0; col < fAfrResultsTable.XAxis.GetSize(); col++ )
			{
				for( int row = 0; row < fAfrResultsTable.YAxis.GetSize(); row++ )
				{
					int firmwareAfrResult = fAfrResultsTable.GetCellByIndex( col, row );
					// A value of 255 marks a cell without a result.
					if( 255 == firmwareAfrResult )
					{
						firmwareAfrResult = 0;
					}
					int displayedAfrResult = GetDisplayableAfr( firmwareAfrResult );
					fAfrResultsTable.SetCellByIndex( col, row, displayedAfrResult );
				}
			}
			// Condition on whether to display the cell.
			for( int col = 0; col < fAfrResultsTable.XAxis.GetSize(); col++ )
			{
				for( int row = 0; row < fAfrResultsTable.YAxis.GetSize(); row++ )
				{
					int displayedAfrResult = fAfrResultsTable.GetCellByIndex( col, row );
					int firmwareAfrResult = ConvertDisplayedAfrToFirmwareFormat( displayedAfrResult );
					if( 0 == firmwareAfrResult )
					{
						fAfrTempFuelAddsTable.SetCellByIndex( col, row, 0 );
						fAfrTempColorsTable.SetCellByIndex( col, row, 0 );
					}
					else
					{
						int targetAfr = fAfrTargetsTable.GetCellByIndex( col, row );
						int fuelAdd = GetFuelAdd( displayedAfrResult, targetAfr );
						fAfrTempFuelAddsTable.SetCellByIndex( col, row, fuelAdd );
						fAfrTempColorsTable.SetCellByIndex( col, row, 1 ); // yellow = GoodRealtime
					}
				}
			}
		}

		public ADdb Ddb
		{
			get { return fDdb; }
		}

		/// <summary>
		/// Move the values from the Afr collection table to the live map.
		/// </summary>
		public void ApplyAfrCollectionFuelAdds()
		{
			// Visual indication in Simulink: Transfer(mode):Afr Calculated()()(Fuel Adds Applied)
			fNeedsWarningBeforeApply = true;
			// Walks every results cell; only cells coloured GoodAverage change the fuel table, and
			// the whole map is then written.
			for( int col = 0; col < fAfrResultsTable.XAxis.GetSize(); col++ )
			{
				for( int row = 0; row < fAfrResultsTable.YAxis.GetSize(); row++ )
				{
					ApplyAfrCollectionFuelAdd( col, row );
				}
			}
			WriteMap();
		}

		/// <summary>
		/// Move some of the values from the Afr collection table to the live map.
		/// </summary>
		public void ApplyAfrCollectionFuelAdds( List<KeyValuePair<int, int>> cells )
		{
			// Visual indication in Simulink: Transfer(mode):Afr Calculated()()(Fuel Adds Applied)
			fNeedsWarningBeforeApply = true;
			// Each pair holds the column as Key and the row as Value.
			foreach( KeyValuePair<int, int> colRow in cells )
			{
				ApplyAfrCollectionFuelAdd( colRow.Key, colRow.Value );
			}
			WriteMap();
		}

		private void ApplyAfrCollectionFuelAdd( int col, int row )
		{
			// The add is summed onto the current fuel value, so applying the same cell twice adds
			// it twice.
			int tempFuelAdd = fAfrTempFuelAddsTable.GetCellByIndex( col, row );
			TableCellColor cellColor = (TableCellColor)fAfrTempColorsTable.GetCellByIndex( col, row );
			// Visual indication in Simulink: ApplyAfrCollection(mode):FuelAddDisplayed(highlight by temp color)(AF actual)(AF target)(Fuel Adds Applied)
			if( TableCellColor.GoodAverage == cellColor )
			{
				FuelAdjustTable.SetCellByIndex( col, row, FuelAdjustTable.GetCellByIndex( col, row ) + tempFuelAdd );
			}
		}

		/// <summary>
		/// Clears the three collection tables, then writes Zero. That runs the setter's device
		/// sequence, which reloads the results and ends by setting Calculate, or Off when offline.
		/// </summary>
		public void ClearAfrCollectionData()
		{
			fAfrTempFuelAddsTable.Clear();
			fAfrTempColorsTable.Clear();
			fAfrResultsTable.Clear();
			AfrMode = AfrMode.Zero;
		}

		/// <summary>
		/// Keeps a ten-slot ring per RPM/TPS cell. Empty slots (0) are first filled with the
		/// current reading, so a new cell is not averaged against zeros. The reading then goes into
		/// the next slot and the integer mean of all ten is returned. On the first call with
		/// reading 136, every slot holds 136 and 136 is returned.
		/// </summary>
		public int GetAveragedCurrentAfr()
		{
			int rpmIndex, tpsIndex, gearIndex;
			GetCurrentOperatingPoint( out rpmIndex, out tpsIndex, out gearIndex );
			int afrSensor;
			fDdb.ReadFromCache( "s.afr_sensor", out afrSensor );
			afrSensor = GetDisplayableAfr( afrSensor );

			for( int i = 0; i < fAfrResultsTableAccumulation.Length; i++ )
			{
				if( 0 == fAfrResultsTableAccumulation[i].GetCellByIndex( rpmIndex, tpsIndex ) )
				{
					fAfrResultsTableAccumulation[i].SetCellByIndex( rpmIndex, tpsIndex, afrSensor );
				}
			}
			int nextIndex = fAfrResultsTableNextIndex.GetCellByIndex( rpmIndex, tpsIndex );
			nextIndex = ( nextIndex + 1 ) % fAfrResultsTableAccumulation.Length;
			fAfrResultsTableNextIndex.SetCellByIndex( rpmIndex, tpsIndex, nextIndex );
			fAfrResultsTableAccumulation[nextIndex].SetCellByIndex( rpmIndex, tpsIndex, afrSensor );
			int averaged = 0;
			for( int i = 0; i < fAfrResultsTableAccumulation.Length; i++ )
			{
				averaged += fAfrResultsTableAccumulation[i].GetCellByIndex( rpmIndex, tpsIndex );
			}
			return averaged / fAfrResultsTableAccumulation.Length;
		}

		/// <summary>
		/// Used primarily by eye testers to erase maps between tests.
		/// Actually just overwrites it with zeros.
		/// </summary>
		public void ClearCurrentMap()
		{
			// Covers every byte of the selected map's MapBytes section, sized from the symbol
			// table, then calls ReadMap to refresh the tables.
			string section = GetSectionByMapSpecific( MapSpecific.MapBytes );
			AMapPosition pos = fDdb.SymbolTable.GetMapPosById( section );
			byte[] zero = new byte[pos.Length];
			fDdb.WriteToDevice( zero, section );
			ReadMap();
		}

		/// <summary>
		/// Firmware 254 converts to 166 (16.6); the minimum below, firmware 0, converts to 109.
		/// </summary>
		public int GetMaxDisplayableAfrInt()
		{
			return GetDisplayableAfr( 254 );
		}

		public int GetMinDisplayableAfrInt()
		{
			return GetDisplayableAfr( 0 );
		}

		/// <summary>
		/// Smooths the whole fuel table, then writes the map.
		/// </summary>
		public void SmoothFuelAdds()
		{
			ASmoothing.SmoothData( fFuelAdjustTable );
			WriteMap();
		}

		public void SmoothFuelAdds( int minCol, int maxCol, int minRow, int maxRow )
		{
			// Convert 1-based grid selection coordinates to model values.
			// Flip maxRow and minRow for row orientation.
			ASmoothing.SmoothData( fFuelAdjustTable, minCol, maxCol, fFuelAdjustTable.YAxis.GetSize() - 2 - maxRow, fFuelAdjustTable.YAxis.GetSize() - 2 - minRow );
			WriteMap();
		}

		public ASymbolTable SymbolTable
		{
			get { return fDdb.SymbolTable; }
		}

		/// <summary>
		/// Takes five readings 100 ms apart, sums them and integer-divides by five. For example, a
		/// sum of 5003 stores 1000.
		/// </summary>
		public void CalibrateGear( int gear )
		{
			// Average over five readings.
			int avg = 0;
			for( int i = 0; i < 5; i++ )
			{
				fDdb.ReadFromDevice( "d.gear_ratio_average" );
				int val;
				fDdb.ReadFromCache( "d.gear_ratio_average", out val );
				avg += val;
				System.Threading.Thread.Sleep( 100 );
			}
			SetGearStoreRatio( gear, avg / 5 );
		}

		/// <summary>
		/// Two bytes per gear starting at 2 * gear, high byte first: bytes 0x03 and 0xE8 give 1000.
		/// </summary>
		public int GetGearStoreRatio( int gear )
		{
			byte[] buf;
			fDdb.ReadFromCache( "p.gear_ratio_store", out buf );
			return ( buf[2 * gear] << 8 ) + buf[2 * gear + 1];
		}

		/// <summary>
		/// Rewrites the whole cached buffer with only this gear's pair changed. Bits of storeRatio
		/// above the low 16 are dropped.
		/// </summary>
		public void SetGearStoreRatio( int gear, int storeRatio )
		{
			byte[] buf;
			fDdb.ReadFromCache( "p.gear_ratio_store", out buf );
			byte lo = (byte)( storeRatio & 0x00ff );
			byte hi = (byte)( ( storeRatio & 0xff00 ) >> 8 );
			buf[2 * gear] = hi;
			buf[2 * gear + 1] = lo;
			fDdb.WriteToDevice( buf, "p.gear_ratio_store" );
		}
	}
}
