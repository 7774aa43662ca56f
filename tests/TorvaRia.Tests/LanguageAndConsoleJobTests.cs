using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Microsoft.Win32;
using TorvaRia.controls;
using TorvaRia.forms;
using Xunit;
using static TorvaRia.Tests.ProgramHarness;

namespace TorvaRia.Tests
{
    /// <summary>
    /// The language chosen at first start and in the settings, and the typed console.
    /// </summary>
    public class LanguageAndConsoleJobTests
    {
        #region Language and settings

        [Fact]
        public void FirstStartLanguageAndSettingsChangeTheMainWindowTexts()
        {
            using (ProgramHarness program = new ProgramHarness())
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramHarness.kRegistryKey);
                try
                {
                    StartFresh(program, language =>
                    {
                        ListBox list = Field<ListBox>(language, "lstLanguage");
                        list.SelectedIndex = list.FindStringExact(clsCulture.languageGermanDesc);
                        Field<Button>(language, "btnOK").PerformClick();
                    });
                    Button settings = program.Get<Button>("cmdTab_Settings");
                    Assert.True(program.WaitFor(() => "EINSTELLUNGEN" == settings.Text), settings.Text);
                    Assert.Equal("de", key.GetValue("UserCultureName"));
                    string tip = HoverTip(program, "btnFooterLoad");
                    Assert.NotNull(tip);
                    Assert.NotEqual(clsCulture.tip1, tip);

                    using (OnDialog<frmSettings>(dialog =>
                    {
                        ComboBox languages = Field<ComboBox>(dialog, "cmbLanguage");
                        languages.SelectedIndex = languages.FindStringExact(clsCulture.languageEnglishDesc);
                        Field<CheckBox>(dialog, "chkHideToolTips").Checked = true;
                        Field<Button>(dialog, "btnApply").PerformClick();
                    }))
                    {
                        settings.PerformClick();
                    }

                    Assert.Equal("SETTINGS", settings.Text);
                    Assert.Equal("en-US", key.GetValue("UserCultureName"));
                    Assert.Equal("1", key.GetValue("HideToolTips"));
                    Assert.Null(HoverTip(program, "btnFooterLoad"));
                }
                finally
                {
                    key.SetValue("UserCultureName", clsCulture.CultureEnglishUS);
                    key.SetValue("HideToolTips", "0");
                }
            }
        }

        [Fact]
        public void ClosingTheLanguageListOrCancellingSettingsStoresNoLanguage()
        {
            using (ProgramHarness program = new ProgramHarness())
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramHarness.kRegistryKey);
                try
                {
                    StartFresh(program, language => language.Close());
                    Button settings = program.Get<Button>("cmdTab_Settings");
                    Assert.True(program.WaitFor(() => "SETTINGS" == settings.Text), settings.Text);

                    using (OnDialog<frmSettings>(dialog =>
                    {
                        ComboBox languages = Field<ComboBox>(dialog, "cmbLanguage");
                        languages.SelectedIndex = languages.FindStringExact(clsCulture.languageGermanDesc);
                        Field<Button>(dialog, "btnCancel").PerformClick();
                    }))
                    {
                        settings.PerformClick();
                    }

                    Assert.Equal("SETTINGS", settings.Text);
                    Assert.Null(key.GetValue("UserCultureName"));
                }
                finally
                {
                    key.SetValue("UserCultureName", clsCulture.CultureEnglishUS);
                }
            }
        }

        /// <summary>
        /// Replaces the harness's window with one started as on a first start (no stored language),
        /// answering the language list that its constructor opens; then offline as the harness is.
        /// </summary>
        static void StartFresh(ProgramHarness program, Action<frmLanguage> answer)
        {
            program.Form.Close();
            program.Form.Dispose();
            Key().DeleteValue("UserCultureName", false);
            using (OnDialog(answer))
            {
                program.Form = new MainForm(false);
            }
            AComPort.OfflineMode = true;
            typeof(ADdb).GetField("fOfflineDeviceType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(program.Get<ADdb>("fDdb"), DeviceType.PrileVan);
            program.Form.Show();
        }

        /// <summary>Moves the pointer onto a footer button and gives the text of the tip shown, or null.</summary>
        static string HoverTip(ProgramHarness program, string buttonName)
        {
            Button button = program.Get<Button>(buttonName);
            typeof(Control).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
            foreach (Form form in Application.OpenForms)
            {
                if (form is ATipForm && form.Visible) return form.Controls[0].Text;
            }
            return null;
        }

        #endregion

        #region Console

        [ShimFact]
        public void ConsoleCommandsReadAndWriteTheDeviceBesideTheWindow()
        {
            // A whole map in one write: 0, 1, ..., 59, 0, 1, ... from m.map2.fa[0][0] on.
            string wholeMap = string.Join(",", Enumerable.Range(0, 37 * 13).Select(i => (i % 60).ToString())) + " m.map2.fa";
            string output = RunConsole(new Dictionary<string, string[]> {
                    { "SymbolTableSynonyms.txt", new[] { "m.map1.fa  fuel" } },
                    { "consolejob.txt", new[] { "debug on", "-25 fuel[3][5]", "fuel[3][5]", "debug off", "\"Bench map\" m.map1.map_name", "m.map1.map_name" } } },
                // The window shows the written map once the rider's switch is on map 2: firmware
                // cell [2][3] is grid row 12 - 3, column 2.
                form => 2 == Field<GaugesMapGearFuel>(form, "gaugesMapGearFuel1").Gauge_Map
                    && AIncModifier.InstFuelTrimByGear.ToString(29) == Field<iGrid>(form, "largeGrid").Cells[9, 2].Text,
                "list", "consolejob", "", "no.such.name", wholeMap, "m.map2.fa[2][3]", "m.map2.fa[36][12]");

            Assert.Contains("\nm.map1.fa\n", output);
            Assert.Contains("Defining synonym fuel to mean m.map1.fa.", output);
            Assert.Contains("Debug mode is now on.", output);
            // The device's own answer to the read, shown while debug was on.
            Assert.Contains("\nRead: E7 \n", output);
            Assert.Contains("fuel[3][5] / m.map1.fa[3][5]: 231", output);
            // The empty line ran the batch file again.
            Assert.Equal(2, output.Split(new[] { "m.map1.map_name: Bench map" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Error: The given key 'no.such.name' was not present in the dictionary.", output);
            Assert.Contains("m.map2.fa[2][3]: 29\n", output);
            Assert.Contains("m.map2.fa[36][12]: " + (480 % 60) + "\n", output);
        }

        [ShimFact]
        public void BadConsoleCommandsAndSynonymLinesShowAnError()
        {
            string output = RunConsole(new Dictionary<string, string[]> { { "SymbolTableSynonyms.txt", new[] { "m.map1.fa other", "lonely" } } }, form => true,
                "\"Longer than sixteen chars\" m.map1.map_name", "1,2 p.year", "5 m.map1.fa[37][0]", "5 m.map1.fa[1]", "other[0][0]", "m.map1.map_name \"\"");

            Assert.Contains("Error: String too long: required length 16 (Longer than sixteen chars).", output);
            Assert.Contains("Error: Expected storage of size 4 for p.year, but found size 2.", output);
            Assert.Contains("(index out of bounds: array sizes are: m.map1.fa[37][13]).", output);
            Assert.Contains("(wrong number of array dimensions).", output);
            // A bad line only stops the reading: the synonyms before it stay defined.
            Assert.Contains("Note: Failed to read optional synonym table file (Expected synonym definition as: \"originalname newname\".  Instead, found \"lonely\".).", output);
            Assert.Contains("other[0][0] / m.map1.fa[0][0]: ", output);
            // A name followed by "" shows the text last read, not taken for a batch file or a name.
            Assert.Contains("m.map1.map_name: \"MAP 1", output);
        }

        /// <summary>
        /// Starts the program with -c, as from the command line, on the stand-in device (its map
        /// switch flips every 3 s), with the given files in the user folder; types the lines on
        /// standard input and, once all have run and shown holds for the window, closes the window.
        /// Gives all that the program printed.
        /// </summary>
        static string RunConsole(Dictionary<string, string[]> files, Func<MainForm, bool> shown, params string[] lines)
        {
            TextReader savedIn = Console.In;
            TextWriter savedOut = Console.Out;
            StringWriter output = new StringWriter();
            ATyping typing = new ATyping(lines);
            using (ProgramHarness bench = ProgramHarness.Bench())
            {
                try
                {
                    foreach (KeyValuePair<string, string[]> file in files) File.WriteAllLines(AUserFile.GetFullPath(file.Key), file.Value);
                    bench.Device(ProgramHarness.kLivePort, "--type 1 --map-seconds 3");
                    Console.SetIn(typing);
                    Console.SetOut(TextWriter.Synchronized(output));
                    Assert.True(bench.Run(new[] { "-c" }, form => typing.Done && shown(form)), output.ToString());
                }
                finally
                {
                    Console.SetIn(savedIn);
                    Console.SetOut(savedOut);
                    AComPort.DebugMode = false;
                    foreach (string name in files.Keys) File.Delete(AUserFile.GetFullPath(name));
                }
            }
            return output.ToString().Replace("\r\n", "\n");
        }

        /// <summary>
        /// Standard input as a user types it: each line once the window has read the device and is
        /// idle; after the last line, nothing more (Done).
        /// </summary>
        class ATyping : TextReader
        {
            Queue<string> fLines;
            public volatile bool Done;

            public ATyping(string[] lines)
            {
                fLines = new Queue<string>(lines);
            }

            public override string ReadLine()
            {
                MainForm form;
                while (null == (form = MainForm.Instance) || !form.IsHandleCreated || 0 == Field<int>(form, "fLastKnownNumberOfVersionChangesDetected")) Thread.Sleep(50);
                if (0 == fLines.Count)
                {
                    Done = true;
                    Thread.Sleep(Timeout.Infinite);
                }
                form.Invoke(new Action(() => { }));
                return fLines.Dequeue();
            }
        }

        #endregion
    }
}
