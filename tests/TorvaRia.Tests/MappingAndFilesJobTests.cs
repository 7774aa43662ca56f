/*
 * Drives the main window through its own buttons, grid, menu and dialogs to check self-mapping,
 * saving, clearing and loading of map pages, and the warning on exit, reading the results back
 * from the device through the harness. The nested Dialogs class answers each modal dialog from a
 * UI timer, in the order its answers were queued, and records what each dialog said so the tests
 * can check the texts by position. TypeIntoCell imitates keyboard entry into the grid by calling
 * the grid's protected handlers through reflection. Tests that change the user's target file,
 * registry values or the current culture save them first and put them back in their finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Microsoft.Win32;
using Xunit;

namespace TorvaRia.Tests
{
    /// <summary>
    /// Self-mapping, map files and exit, driven through the main window's own controls.
    /// </summary>
    public class MappingAndFilesJobTests
    {
        /// <summary>
        /// Used for every reflective lookup here, so private and public instance members of the
        /// forms, the grid and the file dialog are all found.
        /// </summary>
        const BindingFlags kAny = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Answers the program's modal dialogs one after another from a timer, as a user would, and
        /// keeps what each of them said.
        /// </summary>
        sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// One answer per dialog, used in the order the dialogs appear; the count and order
            /// must match what the program opens.
            /// </summary>
            readonly Queue<Action<Form>> fAnswers;
            /// <summary>
            /// A dialog that stays open for a tick or two after being answered would otherwise be
            /// answered again with the next queued action.
            /// </summary>
            readonly List<Form> fSeen = new List<Form>();
            /// <summary>
            /// This is the Windows Forms timer, so its ticks run on the UI thread and keep firing
            /// inside a dialog's own message loop while the test's PerformClick waits for that
            /// dialog to close.
            /// </summary>
            readonly Timer fTimer = new Timer { Interval = 50 };
            /// <summary>
            /// One entry per dialog met, in order, so Texts[3] is the fourth dialog; a dialog
            /// without a msgbox_text field is recorded by its type name.
            /// </summary>
            public readonly List<string> Texts = new List<string>();

            public Dialogs(params Action<Form>[] answers)
            {
                fAnswers = new Queue<Action<Form>>(answers);
                fTimer.Tick += delegate
                {
                    // At most one new dialog is taken per tick; a dialog that opens another is
                    // handled on a later tick.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !fSeen.Contains(f));
                    if (null == dialog) return;
                    fSeen.Add(dialog);
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", kAny);
                    Texts.Add(null != text ? (string)text.GetValue(dialog) : dialog.GetType().Name);
                    // A dialog the test did not expect, or one its answer does not fit, is
                    // cancelled, so the test goes on to fail at its checks instead of hanging.
                    try
                    {
                        // The answer runs on the UI thread within the dialog's loop; an empty
                        // queue makes Dequeue throw, which lands in the catch below.
                        fAnswers.Dequeue()(dialog);
                    }
                    catch (Exception)
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                };
                fTimer.Start();
            }

            /// <summary>
            /// Tests assert this after their clicks to prove that every expected dialog really
            /// appeared.
            /// </summary>
            public bool AllAnswered { get { return 0 == fAnswers.Count; } }

            /// <summary>Clicks the dialog's button that reads caption.</summary>
            public static Action<Form> Press(string caption)
            {
                // Ampersands are removed before comparing, so a button captioned "&OK" matches
                // "OK"; if no button matches, First throws and the dialog is cancelled.
                return dialog => All(dialog).OfType<Button>().First(b => caption == b.Text.Replace("&", "")).PerformClick();
            }

            /// <summary>Ticks the dialog's check box, then clicks the button that reads caption.</summary>
            public static Action<Form> TickAndPress(string caption)
            {
                // Only the first check box found, in the depth-first order of All, is ticked.
                return dialog => { All(dialog).OfType<CheckBox>().First().Checked = true; Press(caption)(dialog); };
            }

            /// <summary>Types path as the file name of a file dialog and confirms it.</summary>
            public static Action<Form> File(string path)
            {
                return dialog =>
                {
                    // The dialog form's owner field gives the file dialog object, whose name box
                    // and open/save button are then reached through fields of FileDialog.
                    object fileDialog = dialog.GetType().GetField("owner", kAny).GetValue(dialog);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", kAny).GetValue(fileDialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", kAny).GetValue(fileDialog)).PerformClick();
                };
            }

            /// <summary>Types text into an input box and presses OK.</summary>
            public static Action<Form> Type(string text)
            {
                return dialog => { All(dialog).OfType<TextBox>().First().Text = text; Press("OK")(dialog); };
            }

            /// <summary>
            /// Walks the whole control tree depth first, giving each parent before its children, so
            /// controls inside panels are found too.
            /// </summary>
            static IEnumerable<Control> All(Control parent)
            {
                foreach (Control child in parent.Controls)
                {
                    yield return child;
                    foreach (Control grandChild in All(child)) yield return grandChild;
                }
            }

            public void Dispose()
            {
                // Stops the timer, so dialogs opened after the using block are no longer answered.
                fTimer.Dispose();
            }
        }

        /// <summary>Types text into a cell of the grid and presses Enter, as on the keyboard.</summary>
        static void TypeIntoCell(iGrid grid, int row, int col, string text)
        {
            // The key press with the first character starts the cell editor; the whole text then
            // replaces the editor's contents and Return commits it. The text must not be empty,
            // since its first character is read.
            grid.SetCurCell(row, col);
            typeof(Control).GetMethod("OnKeyPress", kAny).Invoke(grid, new object[] { new KeyPressEventArgs(text[0]) });
            TextBox box = (TextBox)typeof(iGrid).GetField("fTextBox", kAny).GetValue(grid);
            box.Text = text;
            typeof(Control).GetMethod("OnKeyDown", kAny).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
        }

        /// <summary>
        /// The first status tick after connecting reloads everything from the device; a user meets
        /// the window after it.
        /// </summary>
        static void WaitForFirstStatus(ProgramHarness program, ADdb ddb)
        {
            // The two counters are equal once the status tick has handled the latest device
            // connect.
            Assert.True(program.WaitFor(() => ddb.NumberOfDeviceConnectsDetected == program.Get<int>("fLastKnownNumberOfVersionChangesDetected")));
        }

        static string TempPath()
        {
            // A fresh name per call, 32 hex digits with no dashes, so tests never share files;
            // each caller deletes its files in finally.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
        }

        [ShimFact]
        public void SelfMappingCollectsRetrievesAndAppliesOnTheDevice()
        {
            string targetsFile = AUserFile.GetFullPath("TargetAfrs");
            string savedTargets = File.Exists(targetsFile) ? File.ReadAllText(targetsFile) : null;
            string mapCopy = TempPath(), secondCopy = TempPath();
            object savedAsk = Application.UserAppDataRegistry.GetValue(ShiftTcDiagnosticsJobTests.kAskBeforeOverwrite);
            // On a machine with German number rules; the program keeps to English ones.
            CultureInfo machineCulture = CultureInfo.CurrentCulture;
            // A comma is the decimal mark here, so typing "14.5" below still storing 145 shows the
            // parsing ignores the machine culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (ProgramHarness program = new ProgramHarness(3))
                {
                    AMap map = program.Get<AMap>("fMap");
                    ADdb ddb = program.Get<ADdb>("fDdb");
                    iGrid grid = program.Get<iGrid>("largeGrid");
                    WaitForFirstStatus(program, ddb);
                    program.Get<Button>("cmdTab_SelfMapping").PerformClick();
                    program.Get<Button>("btnSelfMap_Start").PerformClick();
                    Assert.Equal(AfrMode.Collection, (AfrMode)program.FromDevice("p.afr_mode"));
                    // Waits with a longer limit of 20000 for at least three cells to hold a
                    // nonzero colour, meaning the device has recorded AFR there.
                    Assert.True(program.WaitFor(() => 3 <= CountCells(map.AfrTempColorsTable, v => 0 != v), 20000), "no AFR collected");
                    program.Get<Button>("btnSelfMap_Stop").PerformClick();
                    program.Get<Button>("btnSelfMap_Retrieve").PerformClick();

                    // A cell the device recorded, read back from it, with its fuel add shown.
                    byte[] results;
                    ddb.ReadFromCache("m.afr_results", out results);
                    int col = 0, row = 0;
                    // Scans across 35 columns, then moves to the next row, stopping at the first
                    // cell whose colour is 1.
                    while (1 != map.AfrTempColorsTable.GetCellByIndex(col, row)) { if (++col == 35) { col = 0; row++; } }
                    // The device array has 13 values per column and a leading axis row and column,
                    // hence both +1 offsets: col 2, row 4 reads index 3 * 13 + 5 = 44.
                    Assert.Equal(map.GetDisplayableAfr(results[(col + 1) * 13 + row + 1]), map.AfrResultsTable.GetCellByIndex(col, row));
                    int fuelAdd = map.AfrTempFuelAddsTable.GetCellByIndex(col, row);
                    // The add is truncated toward zero: an AFR of 142 gives (142 - 130) * 0.75 =
                    // 9, and 125 gives -3.75, so -3.
                    Assert.Equal((int)((map.AfrResultsTable.GetCellByIndex(col, row) - 130) * 0.75), fuelAdd);
                    program.Get<Button>("btnSelfMap_FuelAdd").PerformClick();
                    // Grid rows run bottom up and column 0 holds the axis, so table row 0 is grid
                    // row 11 and column col is grid column col + 1.
                    Assert.Equal(AIncModifier.InstFuelTrimByGear.ToString(fuelAdd), grid.Cells[11 - row, col + 1].Value);

                    // A target typed into the target view.
                    program.Get<Button>("btnSelfMap_TargetAfr").PerformClick();
                    TypeIntoCell(grid, 11 - row, col + 1, "14.5");
                    Assert.Equal(145, map.AfrTargetsTable.GetCellByIndex(col, row));

                    // Apply, saving the map first and asking no more; a second apply is cancelled
                    // at its warning, a third saves a copy first unasked.
                    string fa = map.GetSectionByMapSpecific(MapSpecific.FuelAddByTpsAndRpm) + "[" + (col + 1) + "][" + (row + 1) + "]";
                    int before = program.FromDevice(fa);
                    // First apply: tick the box and save first, name mapCopy, confirm. Second
                    // apply: cancel at the warning, which is Texts[3]. Third apply: accept the
                    // warning, name secondCopy, confirm.
                    using (Dialogs dialogs = new Dialogs(Dialogs.TickAndPress("Save First"), Dialogs.File(mapCopy), Dialogs.Press("OK"), Dialogs.Press("Cancel"), Dialogs.Press("OK"), Dialogs.File(secondCopy), Dialogs.Press("OK")))
                    {
                        program.Get<Button>("btnSelfMap_Apply").PerformClick();
                        Assert.Equal(before + fuelAdd, program.FromDevice(fa));
                        program.Get<Button>("btnSelfMap_Apply").PerformClick();
                        Assert.StartsWith("It looks like you have already applied", dialogs.Texts[3]);
                        // The cancelled second apply must leave the device cell untouched, not add
                        // fuelAdd again.
                        Assert.Equal(before + fuelAdd, program.FromDevice(fa));
                        program.Get<Button>("btnSelfMap_Apply").PerformClick();
                        Assert.True(dialogs.AllAnswered);
                    }
                    Assert.Equal("FuelAddByTpsAndRpm", File.ReadLines(mapCopy).First());
                    Assert.Equal(before.ToString(), File.ReadLines(mapCopy).ElementAt(1 + row).Split('\t')[col]);
                    // The copy made before the third apply already holds the first apply's result.
                    Assert.Equal((before + fuelAdd).ToString(), File.ReadLines(secondCopy).ElementAt(1 + row).Split('\t')[col]);
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = machineCulture;
                if (null != savedTargets) File.WriteAllText(targetsFile, savedTargets);
                else File.Delete(targetsFile);
                File.Delete(mapCopy);
                File.Delete(secondCopy);
                // The value is removed again when it did not exist before the test, so the next
                // run asks as before.
                if (null == savedAsk) Application.UserAppDataRegistry.DeleteValue(ShiftTcDiagnosticsJobTests.kAskBeforeOverwrite, false);
                else Application.UserAppDataRegistry.SetValue(ShiftTcDiagnosticsJobTests.kAskBeforeOverwrite, savedAsk);
            }
        }

        [Fact]
        public void ApplyBeforeRetrieveIsRefused()
        {
            using (ProgramHarness program = new ProgramHarness())
            {
                AMap map = program.Get<AMap>("fMap");
                program.Get<Button>("cmdTab_SelfMapping").PerformClick();
                program.Get<Button>("btnSelfMap_Start").PerformClick();
                Assert.True(program.WaitFor(() => map.IsApplyDisabled));
                program.Get<Button>("btnSelfMap_Stop").PerformClick();
                // Puts a fuel add and colour into cell (4, 4) directly, as if collected, while
                // nothing has been retrieved.
                map.AfrTempFuelAddsTable.SetCellByIndex(4, 4, 6);
                map.AfrTempColorsTable.SetCellByIndex(4, 4, 1);
                using (Dialogs dialogs = new Dialogs(Dialogs.Press("OK")))
                {
                    program.Get<Button>("btnSelfMap_Apply").PerformClick();
                    Assert.StartsWith("You have not yet retrieved", dialogs.Texts.Single());
                }
                // The refused apply must leave the fuel adjustment at zero.
                Assert.Equal(0, map.FuelAdjustTable.GetCellByIndex(4, 4));
            }
        }

        [ShimFact]
        public void PageSavedClearedAndLoadedBackOnTheDevice()
        {
            string saved = TempPath();
            string bad = TempPath();
            // A traction control page with a single row of two values, which the program cannot
            // load.
            File.WriteAllText(bad, "TcByTpsAndRpm\n1\t2\n");
            try
            {
                using (ProgramHarness program = new ProgramHarness(3))
                {
                    AMap map = program.Get<AMap>("fMap");
                    ADdb ddb = program.Get<ADdb>("fDdb");
                    iGrid grid = program.Get<iGrid>("largeGrid");
                    WaitForFirstStatus(program, ddb);
                    program.Get<Button>("cmdTab_TC").PerformClick();
                    // Grid row 9 and column 4 are table column 3, row 2, which is firmware cell
                    // [4][3].
                    TypeIntoCell(grid, 11 - 2, 3 + 1, "5");
                    string tc = map.GetSectionByMapSpecific(MapSpecific.TcByTpsAndRpm) + "[4][3]";
                    Assert.Equal(5, program.FromDevice(tc));
                    string fa = map.GetSectionByMapSpecific(MapSpecific.FuelAddByTpsAndRpm) + "[4][3]";
                    int fuelBefore = program.FromDevice(fa);
                    // Save names saved; clear is confirmed; load reads saved; load of bad fails
                    // with OK on Texts[4]; on the fuel map tab, load of saved fails with OK on
                    // Texts[6].
                    using (Dialogs dialogs = new Dialogs(Dialogs.File(saved), Dialogs.Press("OK"), Dialogs.File(saved), Dialogs.File(bad), Dialogs.Press("OK"), Dialogs.File(saved), Dialogs.Press("OK")))
                    {
                        program.Get<Button>("btnFooterSave").PerformClick();
                        program.Get<Button>("btnFooterClear").PerformClick();
                        // Clearing zeroes the device and the grid, which shows zero in the
                        // traction control's own format.
                        Assert.Equal(0, program.FromDevice(tc));
                        Assert.Equal(AIncModifier.InstTcAdjust.ToString(0), grid.Cells[11 - 2, 3 + 1].Value);
                        program.Get<Button>("btnFooterLoad").PerformClick();
                        Assert.Equal(5, program.FromDevice(tc));
                        Assert.Equal("5", grid.Cells[11 - 2, 3 + 1].Value);
                        program.Get<Button>("btnFooterLoad").PerformClick();
                        // The traction control page, of the same size, is refused on the fuel map tab.
                        program.Get<Button>("cmdTab_FuelMap").PerformClick();
                        program.Get<Button>("btnFooterLoad").PerformClick();
                        Assert.True(dialogs.AllAnswered);
                        Assert.StartsWith("Unable to load", dialogs.Texts[4]);
                        Assert.StartsWith("Unable to load", dialogs.Texts[6]);
                    }
                    // Neither failed load may change the device: the traction cell keeps 5 and the
                    // fuel cell its old value.
                    Assert.Equal(5, program.FromDevice(tc));
                    Assert.Equal(fuelBefore, program.FromDevice(fa));
                    Assert.Equal("TcByTpsAndRpm", File.ReadLines(saved).First());
                }
            }
            finally
            {
                File.Delete(saved);
                File.Delete(bad);
            }
        }

        [ShimFact]
        public void EachTabSavesAndLoadsItsOwnPage()
        {
            string fuel = TempPath();
            string quickShift = TempPath();
            try
            {
                using (ProgramHarness program = new ProgramHarness((int)DeviceType.PrileVanQs))
                {
                    AMap map = program.Get<AMap>("fMap");
                    WaitForFirstStatus(program, program.Get<ADdb>("fDdb"));
                    gTrackBar.gTrackBar gear1 = program.Get<gTrackBar.gTrackBar>("tbQS_Gear1");
                    // Answers, in order: fuel page save, quick shift page save, confirm the clear,
                    // quick shift page load.
                    using (Dialogs dialogs = new Dialogs(Dialogs.File(fuel), Dialogs.File(quickShift), Dialogs.Press("OK"), Dialogs.File(quickShift)))
                    {
                        program.Get<Button>("cmdTab_FuelMap").PerformClick();
                        program.Get<Button>("btnFooterSave").PerformClick();
                        program.Get<Button>("cmdTab_QS").PerformClick();
                        // Gear 1's cut time is set through its track bar before the quick shift
                        // page is saved.
                        gear1.Value = 60;
                        program.Get<Button>("btnFooterSave").PerformClick();
                        program.Get<Button>("btnFooterClear").PerformClick();
                        Assert.Equal(0, gear1.Value);
                        program.Get<Button>("btnFooterLoad").PerformClick();
                        Assert.True(dialogs.AllAnswered);
                    }
                    Assert.Equal(60, gear1.Value);
                    // Loading restores the track bar, the cut time table cell and byte 1 of the
                    // device's shift delay.
                    Assert.Equal(60, map.CutTimeTable.GetCellByIndex(0, 0));
                    Assert.Equal(60, program.DeviceBytes("m.map1.shift_delay")[1]);
                    // Each tab saved under its own section name, though the same save button was
                    // used.
                    Assert.Equal("FuelAddByTpsAndRpm", File.ReadLines(fuel).First());
                    Assert.Equal("CutTimeByUpFromGear", File.ReadLines(quickShift).First());
                }
            }
            finally
            {
                File.Delete(fuel);
                File.Delete(quickShift);
            }
        }

        [Fact]
        public void ExitWarnsOfDisconnectedChangesAndKeepsTargetsAndMarker()
        {
            string targetsFile = AUserFile.GetFullPath("TargetAfrs");
            string savedTargets = File.Exists(targetsFile) ? File.ReadAllText(targetsFile) : null;
            RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramHarness.kRegistryKey);
            object savedMarker = key.GetValue("RpmMarkerValue");
            try
            {
                using (ProgramHarness program = new ProgramHarness())
                {
                    iGrid grid = program.Get<iGrid>("largeGrid");
                    // Answers: 9000 for the RPM marker, Cancel at the first exit warning, OK at
                    // the second.
                    using (Dialogs dialogs = new Dialogs(Dialogs.Type("9000"), Dialogs.Press("Cancel"), Dialogs.Press("OK")))
                    {
                        program.Get<ToolStripMenuItem>("fContextMenuRpmMarker").PerformClick();
                        program.Get<Button>("cmdTab_SelfMapping").PerformClick();
                        program.Get<Button>("btnSelfMap_TargetAfr").PerformClick();
                        // A target of 13.7 is stored as 137; the fuel edit that follows is a
                        // change made while no device is connected.
                        TypeIntoCell(grid, 11 - 2, 6 + 1, "13.7");
                        program.Get<Button>("cmdTab_FuelMap").PerformClick();
                        TypeIntoCell(grid, 11 - 2, 6 + 1, "4");
                        program.Get<Button>("btnFooterExit").PerformClick();
                        // Cancelling the warning keeps the window open; only the second exit
                        // closes it.
                        Assert.False(program.Form.IsDisposed);
                        program.Get<Button>("btnFooterExit").PerformClick();
                        Assert.True(dialogs.AllAnswered);
                        Assert.StartsWith("You are working disconnected", dialogs.Texts[1]);
                    }
                    Assert.True(program.Form.IsDisposed);
                }
                // A new window must read back the target and marker kept when the last one closed.
                using (ProgramHarness program = new ProgramHarness())
                {
                    Assert.Equal(137, program.Get<AMap>("fMap").AfrTargetsTable.GetCellByIndex(6, 2));
                    Assert.Equal(9000, program.Get<int>("rbRpmMarkerValue"));
                }
            }
            finally
            {
                if (null != savedTargets) File.WriteAllText(targetsFile, savedTargets);
                if (null == savedMarker) key.DeleteValue("RpmMarkerValue", false);
                else key.SetValue("RpmMarkerValue", savedMarker);
            }
        }

        static int CountCells(ATable table, Func<int, bool> condition)
        {
            int count = 0;
            // Counts over the table's full size, XAxis by YAxis, whatever the table's shape.
            for (int col = 0; col < table.XAxis.GetSize(); col++)
            {
                for (int row = 0; row < table.YAxis.GetSize(); row++)
                {
                    if (condition(table.GetCellByIndex(col, row))) count++;
                }
            }
            return count;
        }
    }
}
