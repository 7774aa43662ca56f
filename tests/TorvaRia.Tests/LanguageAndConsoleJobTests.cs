using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using TorvaRia.forms;
using Xunit;

namespace TorvaRia.Tests
{
    /// <summary>
    /// Issue 10: the language chosen at first start and in the settings, and the typed console.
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

                    OnDialog<frmSettings>(dialog =>
                    {
                        ComboBox languages = Field<ComboBox>(dialog, "cmbLanguage");
                        languages.SelectedIndex = languages.FindStringExact(clsCulture.languageEnglishDesc);
                        Field<CheckBox>(dialog, "chkHideToolTips").Checked = true;
                        Field<Button>(dialog, "btnApply").PerformClick();
                    });
                    settings.PerformClick();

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

                    OnDialog<frmSettings>(dialog =>
                    {
                        ComboBox languages = Field<ComboBox>(dialog, "cmbLanguage");
                        languages.SelectedIndex = languages.FindStringExact(clsCulture.languageGermanDesc);
                        Field<Button>(dialog, "btnCancel").PerformClick();
                    });
                    settings.PerformClick();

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
            Registry.CurrentUser.CreateSubKey(ProgramHarness.kRegistryKey).DeleteValue("UserCultureName", false);
            OnDialog(answer);
            program.Form = new MainForm(false);
            AComPort.OfflineMode = true;
            typeof(ADdb).GetField("fOfflineDeviceType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(program.Get<ADdb>("fDdb"), DeviceType.PrileVanTc);
            program.Form.Show();
        }

        /// <summary>Answers the next modal dialog of type T once it is shown.</summary>
        static void OnDialog<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                T dialog = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible) dialog = (T)form;
                }
                if (null == dialog) return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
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

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        #endregion

        #region Console

        [DeviceLinkTests.ShimFact]
        public void ConsoleCommandsReadAndWriteTheDevice()
        {
            string output = RunConsole(3, new Dictionary<string, string[]> {
                    { "SymbolTableSynonyms.txt", new[] { "m.map1.fa  fuel" } },
                    { "consolejob.txt", new[] { "debug on", "-25 fuel[3][5]", "fuel[3][5]", "debug off", "\"Bench map\" m.map1.map_name", "m.map1.map_name" } } },
                "list", "consolejob", "", "no.such.name");

            Assert.Contains("\nm.map1.fa\n", output);
            Assert.Contains("Defining synonym fuel to mean m.map1.fa.", output);
            Assert.Contains("Debug mode is now on.", output);
            // The device's own answer to the read, shown while debug was on.
            Assert.Contains("\nRead: E7 \n", output);
            Assert.Contains("fuel[3][5] / m.map1.fa[3][5]: 231", output);
            // The empty line ran the batch file again.
            Assert.Equal(2, output.Split(new[] { "m.map1.map_name: Bench map" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Error: The given key 'no.such.name' was not present in the dictionary.", output);
        }

        [Fact]
        public void BadConsoleCommandsAndSynonymLinesShowAnError()
        {
            string output = RunConsole(null, new Dictionary<string, string[]> { { "SymbolTableSynonyms.txt", new[] { "m.map1.fa other", "lonely" } } },
                "\"Longer than sixteen chars\" m.map1.map_name", "1,2 p.year", "5 m.map1.fa[37][0]", "5 m.map1.fa[1]", "other[0][0]", "m.map1.map_name \"\"");

            Assert.Contains("Error: String too long: required length 16 (Longer than sixteen chars).", output);
            Assert.Contains("Error: Expected storage of size 4 for p.year, but found size 2.", output);
            Assert.Contains("(index out of bounds: array sizes are: m.map1.fa[37][13]).", output);
            Assert.Contains("(wrong number of array dimensions).", output);
            // A bad line only stops the reading: the synonyms before it stay defined.
            Assert.Contains("Note: Failed to read optional synonym table file (Expected synonym definition as: \"originalname newname\".  Instead, found \"lonely\".).", output);
            Assert.Contains("other[0][0] / m.map1.fa[0][0]: ", output);
            // A name followed by "" is read as a string, not taken for a batch file or a name.
            Assert.Contains("m.map1.map_name: \"\"", output);
        }

        /// <summary>
        /// Runs the console's input loop as Program.cs does for -c, beside the main window (offline
        /// when deviceType is null), with the given files in the user folder; gives all it printed.
        /// </summary>
        static string RunConsole(int? deviceType, Dictionary<string, string[]> files, params string[] lines)
        {
            TextReader savedIn = Console.In;
            TextWriter savedOut = Console.Out;
            StringWriter output = new StringWriter();
            using (ProgramHarness program = new ProgramHarness(deviceType))
            {
                try
                {
                    foreach (KeyValuePair<string, string[]> file in files) File.WriteAllLines(AUserFile.GetFullPath(file.Key), file.Value);
                    APrilevanConsole.SetDdbRef(program.Get<ADdb>("fDdb"));
                    Console.SetIn(new ALines(lines));
                    Console.SetOut(output);
                    Assert.Throws<EndOfStreamException>(() => APrilevanConsole.ShowStartupText(true));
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

        /// <summary>Standard input that gives the lines, then ends the input loop.</summary>
        class ALines : TextReader
        {
            Queue<string> fLines;

            public ALines(string[] lines)
            {
                fLines = new Queue<string>(lines);
            }

            public override string ReadLine()
            {
                if (0 == fLines.Count) throw new EndOfStreamException();
                return fLines.Dequeue();
            }
        }

        #endregion
    }
}
