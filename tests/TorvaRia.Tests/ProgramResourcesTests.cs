using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Xunit;

namespace TorvaRia.Tests
{
    public class ProgramResourcesTests
    {
        /// <summary>
        /// The forms read every one of these while they are built; a slider point Mono cannot
        /// read back, or a missing file, stops the program at start.
        /// </summary>
        [Fact]
        public void FormResourcesAllLoad()
        {
            foreach (string name in new[] { "TorvaRia.MainForm", "TorvaRia.controls.GaugesTPS", "TorvaRia.controls.GaugesRPM" })
            {
                var resources = new ComponentResourceManager(typeof(MainForm).Assembly.GetType(name));
                int count = 0;
                foreach (DictionaryEntry entry in resources.GetResourceSet(CultureInfo.InvariantCulture, true, false))
                {
                    Assert.NotNull(entry.Value);
                    count++;
                }
                Assert.True(count > 0, name);
            }
        }
    }
}
