namespace TorvaRia
{
    public class ATestDdb
    {
        public static void RunTests()
        {
            // Writes through an ADdb built with a null argument.
            ADdb ddb = new ADdb(null);

            // write the value to the device
            ddb.WriteToDevice("12.3", "p.afr_setpoint");
        }
    }
}
