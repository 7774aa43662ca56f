namespace TorvaRia
{
    /// <summary>
    /// Reads and sets the device's traction-control mode, held in p.tc_mode. Setting a mode makes
    /// the device overwrite its TC map with that mode's map, which is read back into tcMap.
    /// </summary>
    public class rbTcMode
    {
        public ADdb tcDdb;
        public AMap tcMap;

        private const string kTcModeSection = "p.tc_mode";

        public TcMode GetTcMode()
        {
            int mode;
            tcDdb.ReadFromDevice(kTcModeSection);
            tcDdb.ReadFromCache(kTcModeSection, out mode);
            return (TcMode)mode;
        }

        /// <summary>
        /// tcMap must be set first. The whole map is read back from the device, so the tables
        /// hold what the device made of the new mode.
        /// </summary>
        public void SetTcMode(TcMode mode)
        {
            tcDdb.WriteToDevice((int)mode, kTcModeSection);
            tcMap.ReadFromDevice();
            tcMap.ReadMap();
        }
    }
}
