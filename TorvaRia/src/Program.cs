using System;
using System.Threading;
using System.Windows.Forms;

namespace TorvaRia
{
    /// <summary>
    /// Starts the program. Switches: -d opens the debug trace window, -s file replays a logged
    /// ride from a CSV file, -c runs the typed console on standard input beside the window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            int xSimulation = Array.IndexOf(args, "-s");
            if (xSimulation >= 0)
            {
                ASimulationParser.InitSimulation(true, args[xSimulation + 1]);
            }

            MainForm xForm = new MainForm(Array.IndexOf(args, "-d") >= 0);

            if (Array.IndexOf(args, "-c") >= 0)
            {
                APrilevanConsole.SetDdbRef(xForm.GetDdb());
                Thread xConsole = new Thread(() => APrilevanConsole.ShowStartupText(true));
                xConsole.IsBackground = true;
                xConsole.Start();
            }

            Application.Run(xForm);
        }
    }
}
