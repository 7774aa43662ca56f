/*
 * Reads named settings from the application's appSettings section through ConfigurationManager,
 * using the key names held in the k fields. GetStr(key) fails with a message that names the key,
 * and the two-argument overload returns a default instead.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace TorvaRia
{
    public class AStaticConfig
    {
        public static readonly string kDefaultComPort = "DefaultComPort";
        public static readonly string kDefaultBitsPerSec = "DefaultBitsPerSec";
        public static readonly string kDefaultDataBits = "DefaultDataBits";
        public static readonly string kDefaultParity = "DefaultParity";
        public static readonly string kDefaultStopBits = "DefaultStopBits";
        public static readonly string kDefaultFlowControl = "DefaultFlowControl";
        public static readonly string kDefaultFuelAddGainFactor = "DefaultFuelAddGainFactor";

        public static string GetStr(String key)
        {
            try
            {
                string val = ConfigurationManager.AppSettings[key];
                // Empty text counts as missing; the catch below replaces this exception with one
                // naming the key.
                if (null == val || "" == val) throw new Exception();
                return val;
            }
            catch
            {
                throw new Exception("Config parameter: '" + key + "' not defined properly.");
            }
        }
        public static string GetStr(string key, string defaultVal)
        {
            try
            {
                return GetStr(key);
            }
            catch
            {
                // Any failure, whether the key is missing or empty, gives defaultVal.
                return defaultVal;
            }
        }
    }
}
