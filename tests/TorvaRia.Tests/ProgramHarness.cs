using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TorvaRia.Tests
{
    /// <summary>
    /// Mono's SerialPort opens the stand-in's pseudo-terminal only with the modem-line shim preloaded.
    /// </summary>
    public class ShimFactAttribute : FactAttribute
    {
        public ShimFactAttribute()
        {
            if (!(Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("modemshim.so"))
            {
                Skip = "Needs the stand-in device's shim: LD_PRELOAD=$PWD/stubs/device/modemshim.so dotnet test (after make -C stubs/device).";
            }
        }
    }

    /// <summary>
    /// The program as a user starts it, for the job tests: the main window offline with a model the
    /// connect dialog offers, or connected to the stand-in device (stubs/device); or, from Bench, the
    /// stand-in and serial lines first, then the window (Show) or Program.Main (Run). Dispose ends
    /// them all and puts the saved port back.
    /// </summary>
    public sealed class ProgramHarness : IDisposable
    {
        public const string kRegistryKey = @"Software\Lantelin\Z-Mapper";
        public const string kLivePort = "/dev/ttyUSB8";
        static bool sImagesLoaded;

        public MainForm Form;
        readonly List<Process> fProcesses = new List<Process>();
        readonly List<string> fPorts = new List<string>();
        readonly object fSavedPort;

        /// <summary>
        /// deviceType null: offline ("Use disconnected" with model offlineType, PrileVan or Qs4Usb);
        /// else the stand-in device of that DeviceType number, found by the automatic port search.
        /// </summary>
        public ProgramHarness(int? deviceType = null, DeviceType offlineType = DeviceType.PrileVan) : this(true)
        {
            if (deviceType.HasValue)
            {
                Device(kLivePort, "--type " + deviceType.Value);
                Show(kLivePort, false);
                return;
            }
            Form = new MainForm(false);
            AComPort.OfflineMode = true;
            typeof(ADdb).GetField("fOfflineDeviceType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Get<ADdb>("fDdb"), offlineType);
            Form.Show();
        }

        ProgramHarness(bool bench)
        {
            LoadProgramImages();
            Key().SetValue("UserCultureName", "en-US");
            fSavedPort = Key().GetValue("DefaultComPort");
            AComPort.AutoConfigPort = true;
        }

        /// <summary>No window yet: start the serial lines, then Show or Run.</summary>
        public static ProgramHarness Bench()
        {
            return new ProgramHarness(true);
        }

        /// <summary>The stand-in device on port, with device.py's other arguments; the saved port becomes port.</summary>
        public void Device(string port, string arguments)
        {
            Start(port, new ProcessStartInfo("python3", "stubs/device/device.py --port " + port + " " + arguments) { WorkingDirectory = RepoDir(), UseShellExecute = false });
            Key().SetValue("DefaultComPort", port);
        }

        /// <summary>A pseudo-terminal linked as port, that nothing answers on.</summary>
        public void DeadLine(string port)
        {
            Start(port, new ProcessStartInfo("python3", "-c \"import os,time; m,s=os.openpty(); os.symlink(os.ttyname(s),'" + port + "'); time.sleep(300)\"") { UseShellExecute = false });
        }

        void Start(string port, ProcessStartInfo info)
        {
            fProcesses.Add(Process.Start(info));
            fPorts.Add(port);
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
        }

        /// <summary>
        /// Starts the main window. manual: on the port settings the connect dialog leaves
        /// behind; else by the automatic search, which tries the saved port first.
        /// </summary>
        public void Show(string port, bool manual)
        {
            Key().SetValue("DefaultComPort", port);
            Form = new MainForm(false);
            if (manual)
            {
                AComPort.AutoConfigPort = false;
                Get<ADdb>("fDdb").GetComPort().SetPortSettings(port, "9600", "8", "1", "None", "None");
            }
            Form.Show();
        }

        /// <summary>
        /// Runs Program.Main with the switches, as the command line would, until script returns
        /// true (then the main window is closed) or the time is up.
        /// </summary>
        public bool Run(string[] args, Func<MainForm, bool> script, int milliseconds = 30000)
        {
            bool done = false;
            Stopwatch watch = Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                MainForm form = MainForm.Instance;
                if (null == form || !form.Visible) return;
                if (!done) done = script(form);
                if (done || watch.ElapsedMilliseconds > milliseconds)
                {
                    timer.Stop();
                    form.Close();
                }
            };
            timer.Start();
            typeof(MainForm).Assembly.GetType("TorvaRia.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            return done;
        }

        /// <summary>The repository's root, found from the test assembly's folder.</summary>
        static string RepoDir()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/device/device.py"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>AResourceLib reads the entry assembly's images; under the test host that is not the program.</summary>
        static void LoadProgramImages()
        {
            if (sImagesLoaded) return;
            Assembly program = typeof(MainForm).Assembly;
            foreach (string name in program.GetManifestResourceNames())
            {
                if (name.StartsWith("TorvaRia.images.")) AResourceLib.SetBmpResOverride(name.Substring("TorvaRia.".Length), new Bitmap(program.GetManifestResourceStream(name)));
            }
            sImagesLoaded = true;
        }

        /// <summary>Runs the window's messages until the condition holds or the time is up.</summary>
        public bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>A field of the main window (its controls are private), by name.</summary>
        public T Get<T>(string fieldName)
        {
            return (T)typeof(MainForm).GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(Form);
        }

        /// <summary>Reads a section back from the device (offline, from the device image) and gives its bytes.</summary>
        public byte[] DeviceBytes(string section)
        {
            ADdb ddb = Get<ADdb>("fDdb");
            ddb.ReadFromDevice(section);
            byte[] bytes;
            ddb.ReadFromCache(section, out bytes);
            return bytes;
        }

        /// <summary>Reads a symbol back from the device and gives its value (an indexed symbol's byte unsigned).</summary>
        public int FromDevice(string section)
        {
            ADdb ddb = Get<ADdb>("fDdb");
            ddb.ReadFromDevice(section);
            int value;
            ddb.ReadFromCache(section, out value);
            return value;
        }

        /// <summary>
        /// The program's settings key, opened afresh each time (Mono invalidates a held key once
        /// the program closes its own handle on it).
        /// </summary>
        public static RegistryKey Key()
        {
            return Registry.CurrentUser.CreateSubKey(kRegistryKey);
        }

        /// <summary>A control or field of a form, by name.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Acts once on the first visible modal form of type T other than the main window as soon
        /// as it is open (this runs from a timer inside the dialog's loop); a tool window such as
        /// the grid's edit form is passed over. Should the form still be open 10 s later, it is
        /// closed, so a broken dialog fails its test instead of hanging it.
        /// </summary>
        public static System.Windows.Forms.Timer OnDialog<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            T acted = null;
            Stopwatch since = new Stopwatch();
            timer.Tick += (s, e) =>
            {
                if (null != acted)
                {
                    if (since.ElapsedMilliseconds > 10000 && !acted.IsDisposed && acted.Visible) acted.Close();
                    return;
                }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form is T && !(form is MainForm) && form.Visible && form.Modal)
                    {
                        acted = (T)form;
                        since.Start();
                        act(acted);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public void Dispose()
        {
            if (null != Form && !Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
            foreach (Process process in fProcesses)
            {
                process.Kill();
                process.WaitForExit();
            }
            foreach (string port in fPorts) File.Delete(port);
            AComPort.OfflineMode = false;
            AComPort.AutoConfigPort = true;
            if (null == fSavedPort) Key().DeleteValue("DefaultComPort", false);
            else Key().SetValue("DefaultComPort", fSavedPort);
        }
    }
}
