namespace TorvaRia
{
    #region enums

    /// <summary>
    /// Numeric values are explicit, so a stored or sent mode keeps its meaning if members are
    /// reordered.
    /// </summary>
    public enum AfrMode : int
    {
        /// <summary>WB is not working.</summary>
        Off = 0,

        /// <summary>Collecting AFR data.</summary>
        Collection = 1,

        /// <summary>AFR data received. Ready to collect Fuel Add data.</summary>
        Calculate = 2,

        /// <summary>Collection Zero data.</summary>
        Zero = 3,

        /// <summary>The program's names of the modes above.</summary>
        OFF = Off, OFFLINE = Off, EngineControlsIdle = Off,
        COLLECT = Collection, MappingStart = Collection, CollectingData = Collection, ManualCalibration = Collection,
        MappingRetrieve = Calculate, RetrieveMeasuredResults = Calculate
    }

    /// <summary>
    /// Selects which of three value sets the fuel map table shows.
    /// </summary>
    public enum AfrViewMode : int
    {
        /// <summary>Display Fuel Add values in <see cref="FuelMapTable"/>.</summary>
        FuelAdds = 0,

        /// <summary>Display AFR values in <see cref="FuelMapTable"/>.</summary>
        Afrs = 1,

        /// <summary>Display Target AFR values in <see cref="FuelMapTable"/>.</summary>
        Targets = 2,

        /// <summary>The program's names of the views above; with Targets shown a grid edit saves the targets.</summary>
        FuelAdd = FuelAdds, OutputFuelAdds = FuelAdds,
        AFR = Afrs, Measured = Afrs, MeasuredAfrs = Afrs,
        Target = Targets, TargetAfrs = Targets, Edit = Targets, Absolute = Targets, OFF = Targets
    }

    #endregion enums
}
