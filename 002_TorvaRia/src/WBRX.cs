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
        Zero = 3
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
        Targets = 2
    }

    #endregion enums
}
