using Xunit;

// The forms and AComPort.OfflineMode are shared by the whole process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorvaRia.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void OfflineMainFormReachesItsFirstStatusTick()
        {
            using (ProgramHarness program = new ProgramHarness())
            {
                // Only the status timer's tick writes the mode into the caption.
                Assert.True(program.WaitFor(() => program.Form.Text.Contains("(Offline Mode)")), program.Form.Text);
            }
        }
    }
}
