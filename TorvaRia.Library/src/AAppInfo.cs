using System;
using System.Globalization;
using System.Reflection;

namespace TorvaRia
{
    /// <summary>
    /// Facts about the running program that the library and the program both show or parse with.
    /// </summary>
    public static class AAppInfo
    {
        /// <summary>
        /// The current culture's decimal separator, e.g. "." or ",".
        /// </summary>
        public static string DecimalSep
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        /// <summary>
        /// The program's version; the library's own when no program started it (a test host).
        /// </summary>
        public static string Version
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString(); }
        }
    }
}
