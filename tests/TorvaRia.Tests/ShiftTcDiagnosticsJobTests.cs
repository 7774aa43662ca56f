/*
 * Drives quick-shift, traction-control and diagnostics jobs through the main window's own
 * controls, then reads sections back through ProgramHarness to check the bytes that reached the
 * device. Input goes in by reflection: Control's protected OnKeyPress and other On... methods are
 * invoked, and buttons are clicked with PerformClick. Dialogs are handled by WinForms timers that
 * tick inside each dialog's modal loop. Answer clicks a named button, LearnAndDontAskAgain accepts
 * the gear-learn confirmation, and WhenOpen runs a test's steps inside a form, keeping any
 * exception in the timer's Tag until Rethrow. Tests that change confirmation settings in the
 * registry restore the earlier value, or delete it, in a finally block.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Microsoft.Win32;
using TorvaRia.forms;
using Xunit;
using static TorvaRia.Tests.ProgramHarness;

namespace TorvaRia.Tests
{
    /// <summary>
    /// Quick shift, traction control and the diagnostics window, driven through the main window as
    /// a user would, on the stand-in device (stubs/device) or offline.
    /// </summary>
    public class ShiftTcDiagnosticsJobTests
    {
        /// <summary>clsShared.kRegKeyConfirmGear: "0" skips the gear-learn confirmation.</summary>
        const string kConfirmGear = "ConfirmGear";

        /// <summary>AConfirmForm's setting under Application.UserAppDataRegistry: 0 skips the TC mode confirmation.</summary>
        internal const string kAskBeforeOverwrite = "AskBeforeOverwrite";

        /// <summary>Opens the program on the stand-in device of that type and waits until it has read the device.</summary>
        static ProgramHarness Connect(int deviceType)
        {
            ProgramHarness program = new ProgramHarness(deviceType);
            // Polls for up to 30 s while pumping messages; a counter above zero is taken as the
            // sign that the program has read the device.
            Assert.True(program.WaitFor(() => 0 < program.Get<int>("fLastKnownNumberOfVersionChangesDetected"), 30000), "no connection to the stand-in device");
            return program;
        }

        /// <summary>
        /// Invokes Control's protected OnKeyPress by reflection, so the control's KeyPress handlers
        /// run as if the key had been typed; '\r' acts as Enter and (char)Keys.Escape as Escape.
        /// </summary>
        static void Press(Control control, char key)
        {
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyPressEventArgs(key) });
        }

        /// <summary>Raises a control's protected On... event method, e.g. OnLeave or OnDoubleClick.</summary>
        static void Raise(Control control, string onEvent)
        {
            // The method is looked up on Control, so onEvent must name a protected instance method
            // that takes a single EventArgs; an unknown name gives a null method, and Invoke then
            // throws a NullReferenceException.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// While the returned timer runs, a dialog that opens (modal form or message box) is
        /// answered with the first of these buttons that it has, as a user would.
        /// </summary>
        static Timer Answer(params string[] buttonTexts)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // Returns right after a click, so the forms collection is not enumerated again
                // once the click may have closed a form; at most one button is clicked per 100 ms
                // tick.
                foreach (Form form in Application.OpenForms)
                {
                    // Each form tries the texts in the order given, so Answer("Cancel", "OK")
                    // cancels a dialog that has both buttons and dismisses one that has only OK.
                    foreach (string buttonText in buttonTexts)
                    {
                        Button button = FindButton(form, buttonText);
                        // Only modal forms are answered, so a matching button on the modeless main
                        // window is left alone.
                        if (form.Modal && null != button)
                        {
                            button.PerformClick();
                            return;
                        }
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Answers each gear-learn confirmation that opens with "don't show again" ticked and
        /// Learn; the timer's Tag counts them.
        /// </summary>
        static Timer LearnAndDontAskAgain()
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            // Tag holds a boxed int, so after the dialog the test can read how many confirmations
            // were answered.
            timer.Tag = 0;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Only visibility is checked, not Modal; one form is handled per tick, and the
                    // loop ends after the click.
                    if (form is AConfirmGearForm && form.Visible)
                    {
                        timer.Tag = (int)timer.Tag + 1;
                        // The box is ticked before Learn is clicked, so the choice is set when
                        // Learn runs; the diagnostics test then expects the ConfirmGear value "0".
                        Field<CheckBox>(form, "fDontShowAgainCheckbox").Checked = true;
                        Field<Button>(form, "fLearnButton").PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Depth-first search, in Controls order, for the first button whose text matches exactly,
        /// or null. A Button child is only compared, and its own children are not searched; any
        /// other child is searched recursively.
        /// </summary>
        static Button FindButton(Control parent, string text)
        {
            foreach (Control child in parent.Controls)
            {
                Button button = (child as Button) ?? FindButton(child, text);
                if (null != button && text == button.Text) return button;
            }
            return null;
        }

        /// <summary>
        /// Runs steps once, inside the modal loop of the first open form of type T, then closes
        /// the form; a failure in the steps is kept in the timer's Tag for Rethrow.
        /// </summary>
        static Timer WhenOpen<T>(Action<T> steps) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        // Stopped before the steps run. Steps that pump messages, as WaitFor does
                        // with Application.DoEvents, would otherwise let the timer tick again and
                        // start the steps a second time inside themselves.
                        timer.Stop();
                        // An exception thrown in a tick would surface in the form's message loop
                        // instead of the test, so it is kept in Tag. The form is closed either
                        // way, so the modal loop returns and the test can reach Rethrow.
                        try { steps((T)form); }
                        catch (Exception x) { timer.Tag = x; }
                        finally { form.Close(); }
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        static void Rethrow(Timer timer)
        {
            // The kept exception becomes the inner exception, so the failure inside the dialog is
            // reported with its own stack trace.
            if (timer.Tag is Exception) throw new Exception("failed in the dialog", (Exception)timer.Tag);
        }

        /// <summary>Types text into the grid's cell and commits it by moving to another row.</summary>
        static void EditCell(iGrid grid, int row, int col, string text)
        {
            // Row row + 1 must exist: moving CurRow there ends the edit of the typed cell, and
            // that is what commits it.
            grid.SetCurCell(row, col);
            foreach (char c in text) Press(grid, c);
            grid.CurRow = grid.Rows[row + 1];
        }

        [ShimFact]
        public void CutTimesAndShiftPointsTypedOrSlidReachTheDevice()
        {
            using (ProgramHarness program = Connect((int)DeviceType.Qs4Usb))
            {
                program.Get<Button>("cmdTab_QS").PerformClick();
                // Cut time 1 to 2 typed and entered, 3 to 4 slid; shift light RPM 1 to 2 typed.
                TextBox cutTime1 = program.Get<TextBox>("txtQS_Gear1");
                cutTime1.Text = "35";
                Press(cutTime1, '\r');
                // Setting the slider's Value updates the matching text box, which the first
                // assertion expects to read "70".
                program.Get<gTrackBar.gTrackBar>("tbQS_Gear3").Value = 70;
                TextBox shiftRpm1 = program.Get<TextBox>("txtQS_RPM1");
                shiftRpm1.Text = "8500";
                // Shift RPM is stored in hundreds: the 8500 typed here becomes 85 in byte 1 of
                // m.map1.shift_point.
                Press(shiftRpm1, '\r');

                Assert.Equal("70", program.Get<TextBox>("txtQS_Gear3").Text);
                // One-axis sections leave byte 0 unused: gear transition n is byte n.
                byte[] cutTimes = program.DeviceBytes("m.map1.shift_delay");
                Assert.Equal(35, cutTimes[1]);
                Assert.Equal(70, cutTimes[3]);
                Assert.Equal(85, program.DeviceBytes("m.map1.shift_point")[1]);
            }
        }

        [ShimFact]
        public void TcMapCutLevelTrimAndExpertModeReachTheDevice()
        {
            // For the whole test, any modal form offering a Modify button is accepted, so
            // confirmations raised by the edits below are answered.
            using (ProgramHarness program = Connect((int)DeviceType.PrileVanTc))
            using (Timer confirm = Answer("Modify"))
            {
                program.Get<Button>("cmdTab_TC").PerformClick();
                // Top grid row is the highest TPS: cell (0, 1) is RPM 500 at 100 %, firmware
                // cell [1][12] of the column-major section, byte 1 * 13 + 12.
                EditCell(program.Get<iGrid>("largeGrid"), 0, 1, "7");
                // The small grid's top cell is expected back at byte 12 of m.map1.tc_holdoff,
                // following the same highest-first row order as the large grid.
                EditCell(program.Get<iGrid>("smallGrid"), 0, 0, "4");
                // A trim of -6 is expected to show as OFF, with the gear-2 byte of
                // m.map1.tc_gear_adder holding TcTrimByGear.Off cast to a byte.
                program.Get<gTrackBar.gTrackBar>("tbTC_Gear2").Value = -6;
                program.Get<Button>("btnTC_Expert").PerformClick();

                Assert.Equal("OFF", program.Get<TextBox>("txtTC_Gear2").Text);
                // The switch label starts as OFF; the stand-in's switch sits at 0.
                Assert.True(program.WaitFor(() => "0" == program.Get<Label>("lblTC_SwitchPos").Text));
                Assert.Equal(7, program.DeviceBytes("m.map1.tc")[25]);
                Assert.Equal(4, program.DeviceBytes("m.map1.tc_holdoff")[12]);
                Assert.Equal(unchecked((byte)(int)TcTrimByGear.Off), program.DeviceBytes("m.map1.tc_gear_adder")[2]);
                Assert.Equal((byte)TcMode.Expert, program.DeviceBytes("p.tc_mode")[0]);
            }
        }

        [ShimFact]
        public void DiagnosticsShowsTheDeviceCalibratesTpsAndLearnsAndEditsGears()
        {
            // The gear-learn confirmation is switched on ("1") so that the first learn asks;
            // finally puts back the earlier value or deletes it.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramHarness.kRegistryKey);
            object savedConfirm = key.GetValue(kConfirmGear);
            key.SetValue(kConfirmGear, "1");
            // Values are collected inside the dialog and asserted only after the dialog has closed
            // and Rethrow has run.
            string[] states = null, info = null, readClosed = null, readOpen = null;
            string[] learned = null;
            byte[] k1AfterEqualVolts = null;
            try
            {
                using (ProgramHarness program = Connect((int)DeviceType.PrileVanTc))
                using (Timer learn = LearnAndDontAskAgain())
                using (Timer ok = Answer("OK"))
                using (Timer steps = WhenOpen<frmDiagnostics>(diag =>
                {
                    int adc;
                    // Waits up to 3 s for the RPM state while pumping messages inside the dialog's
                    // loop; the result here is ignored, because the states assertion covers it.
                    program.WaitFor(() => "OK" == Field<Label>(diag, "lblDiag_RPM_Value").Text, 3000);
                    states = new string[] { Field<Label>(diag, "lblDiag_TPS_Value").Text, Field<Label>(diag, "lblDiag_RPM_Value").Text, Field<Label>(diag, "lblDiag_ZAFM_Value").Text };
                    info = new string[] { Field<Label>(diag, "lblDiag_InfoBike").Text, Field<Label>(diag, "lblDiag_InfoSerial").Text, Field<Label>(diag, "lblDiag_InfoFirmware").Text };
                    // Each calibration button is followed by a read of d.tps_adc from the cache.
                    // Counts times 0.01953 V, to two places, is what the text box must show: 25
                    // counts give 0.48825, shown as "0.49".
                    Field<Button>(diag, "btnDiag_TPS_Closed").PerformClick();
                    program.Get<ADdb>("fDdb").ReadFromCache("d.tps_adc", out adc);
                    readClosed = new string[] { (adc * 0.01953).ToString("0.00"), Field<TextBox>(diag, "txtDiag_TPS_Closed").Text };
                    Field<Button>(diag, "btnDiag_TPS_Open").PerformClick();
                    program.Get<ADdb>("fDdb").ReadFromCache("d.tps_adc", out adc);
                    readOpen = new string[] { (adc * 0.01953).ToString("0.00"), Field<TextBox>(diag, "txtDiag_TPS_Open").Text };
                    // Equal volts would divide by zero: refused, the stored calibration stays.
                    Field<TextBox>(diag, "txtDiag_TPS_Closed").Text = "0.49";
                    Field<TextBox>(diag, "txtDiag_TPS_Open").Text = "0.49";
                    Field<Button>(diag, "btnDiag_TPS_Save").PerformClick();
                    // Read right after the refused save; the assertion expects k1 still at the
                    // factory 50.
                    k1AfterEqualVolts = program.DeviceBytes("p.tps_k1");
                    // Typed volts: 0.49 V is 25 counts, 3.91 V is 200.
                    Field<TextBox>(diag, "txtDiag_TPS_Closed").Text = "0.49";
                    Field<TextBox>(diag, "txtDiag_TPS_Open").Text = "3.91";
                    Field<Button>(diag, "btnDiag_TPS_Save").PerformClick();
                    // Learned once with "don't show again", the next learn asks no more.
                    Field<Button>(diag, "btnDiag_Gear_Learn2").PerformClick();
                    Field<Button>(diag, "btnDiag_Gear_Learn4").PerformClick();
                    learned = new string[] { Field<Label>(diag, "lblDiag_Gear_Learn2").Text, Field<Label>(diag, "lblDiag_Gear_Learn4").Text };
                    // The gear-3 label is double-clicked before typing into its text box; the
                    // assertions then expect 1500 among the stored ratios.
                    Raise(Field<Label>(diag, "lblDiag_Gear_Learn3"), "OnDoubleClick");
                    Field<TextBox>(diag, "txtDiag_Gear_Learn3").Text = "1500";
                    Field<Button>(diag, "btnClose").PerformClick();
                }))
                {
                    // The click returns only once the diagnostics form has closed, because the
                    // steps timer closes it from inside its modal loop.
                    program.Get<Button>("cmdTab_Diagnostics").PerformClick();
                    Rethrow(steps);

                    Assert.Equal(new string[] { "OK", "OK", "OK" }, states);
                    Assert.Contains("STAND-IN", info[0]);
                    Assert.Equal("S/N: 120312345", info[1]);
                    Assert.Contains("V1.23", info[2]);
                    Assert.Equal(readClosed[0], readClosed[1]);
                    Assert.Equal(readOpen[0], readOpen[1]);
                    Assert.Equal(new byte[] { 0, 50 }, k1AfterEqualVolts);
                    // k1 = 10000 / (200 - 25) = 57, k2 = 25 * k1 = 1429.
                    Assert.Equal(new byte[] { 0, 57 }, program.DeviceBytes("p.tps_k1"));
                    Assert.Equal(new byte[] { 1429 >> 8, 1429 & 0xFF }, program.DeviceBytes("p.tps_k2"));
                    // Gear ratios take two bytes each, high byte first, at bytes 2n and 2n+1 for
                    // gear n: gear 2 at 4–5, gear 3 at 6–7, gear 4 at 8–9.
                    byte[] gears = program.DeviceBytes("p.gear_ratio_store");
                    Assert.Equal(1, learn.Tag);
                    Assert.Equal("0", Key().GetValue(kConfirmGear));
                    Assert.NotEqual("0", learned[0]);
                    // The label texts must equal the decoded values; for example, bytes 0x05 and
                    // 0xDC give 5 * 256 + 220 = 1500.
                    Assert.Equal(learned, new string[] { ((gears[4] << 8) + gears[5]).ToString(), ((gears[8] << 8) + gears[9]).ToString() });
                    Assert.Equal(1500, (gears[6] << 8) + gears[7]);
                }
            }
            finally
            {
                // The key is opened afresh, because the handle taken before the test may no longer
                // be usable once the program has closed its own.
                key = Registry.CurrentUser.CreateSubKey(ProgramHarness.kRegistryKey);
                if (null == savedConfirm) key.DeleteValue(kConfirmGear, false);
                else key.SetValue(kConfirmGear, savedConfirm);
            }
        }

        [Fact]
        public void TypedShiftRpmIsClampedToTheSliderAndStoredInHundreds()
        {
            // An offline window with model Qs4Usb needs neither the device process nor the shim,
            // so this is a plain Fact.
            using (ProgramHarness program = new ProgramHarness(null, DeviceType.Qs4Usb))
            {
                // The first status tick of the offline window.
                Assert.True(program.WaitFor(() => program.Form.Text.Contains("(Offline Mode)")));
                program.Get<Button>("cmdTab_QS").PerformClick();
                TextBox shiftRpm2 = program.Get<TextBox>("txtQS_RPM2");
                // 20000 is above the slider's range: the text is expected to be clamped to 18000
                // and stored as 180 in byte 2.
                shiftRpm2.Text = "20000";
                Press(shiftRpm2, '\r');

                Assert.Equal("18000", shiftRpm2.Text);
                Assert.Equal(180, program.DeviceBytes("m.map1.shift_point")[2]);
            }
        }

        [ShimFact]
        public void TrimTypedBelowItsRangeTurnsTheGearOffAndEscapeKeepsOff()
        {
            using (ProgramHarness program = Connect((int)DeviceType.PrileVanTc))
            {
                program.Get<Button>("cmdTab_TC").PerformClick();
                TextBox trim3 = program.Get<TextBox>("txtTC_Gear3");
                // -8 lies below the trim range, so leaving the box turns gear 3 off, which is
                // stored in byte 3.
                trim3.Text = "-8";
                Raise(trim3, "OnLeave");
                Assert.Equal("OFF", trim3.Text);
                Assert.Equal(unchecked((byte)(int)TcTrimByGear.Off), program.DeviceBytes("m.map1.tc_gear_adder")[3]);

                trim3.Text = "3";
                // Escape after typing 3 is expected to bring back the stored OFF rather than keep
                // the typed value.
                Press(trim3, (char)Keys.Escape);
                Assert.Equal("OFF", trim3.Text);
            }
        }

        [ShimFact]
        public void CancelledConfirmationsLeaveTheDeviceAsItWas()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(ProgramHarness.kRegistryKey);
            object savedConfirm = key.GetValue(kConfirmGear);
            key.SetValue(kConfirmGear, "1");
            // This setting lives under Application.UserAppDataRegistry, not the program's key;
            // setting it to 1 makes the TC mode change ask first.
            object savedAsk = Application.UserAppDataRegistry.GetValue(kAskBeforeOverwrite);
            Application.UserAppDataRegistry.SetValue(kAskBeforeOverwrite, 1);
            try
            {
                using (ProgramHarness program = Connect((int)DeviceType.PrileVanTc))
                using (Timer cancel = Answer("Cancel", "OK"))
                using (Timer steps = WhenOpen<frmDiagnostics>(diag =>
                {
                    // The steps do not click btnClose, because WhenOpen closes the form after they
                    // finish.
                    Field<Button>(diag, "btnDiag_Gear_Learn4").PerformClick();
                    Field<TextBox>(diag, "txtDiag_TPS_Closed").Text = "0.49";
                    Field<Button>(diag, "btnDiag_TPS_Save").PerformClick();
                }))
                {
                    program.Get<Button>("cmdTab_TC").PerformClick();
                    // The Expert confirmation is cancelled by the Answer timer, so p.tc_mode is
                    // expected to stay Default.
                    program.Get<Button>("btnTC_Expert").PerformClick();
                    program.Get<Button>("cmdTab_Diagnostics").PerformClick();
                    Rethrow(steps);

                    Assert.Equal((byte)TcMode.Default, program.DeviceBytes("p.tc_mode")[0]);
                    byte[] gears = program.DeviceBytes("p.gear_ratio_store");
                    // The gear-4 learn was cancelled, so its bytes 8–9 stay 0.
                    Assert.Equal(0, (gears[8] << 8) + gears[9]);
                    // The stand-in's factory calibration, k1 50 and k2 1000.
                    Assert.Equal(new byte[] { 0, 50 }, program.DeviceBytes("p.tps_k1"));
                    Assert.Equal(new byte[] { 1000 >> 8, 1000 & 0xFF }, program.DeviceBytes("p.tps_k2"));
                }
            }
            finally
            {
                key = Registry.CurrentUser.CreateSubKey(ProgramHarness.kRegistryKey);
                if (null == savedConfirm) key.DeleteValue(kConfirmGear, false);
                else key.SetValue(kConfirmGear, savedConfirm);
                if (null == savedAsk) Application.UserAppDataRegistry.DeleteValue(kAskBeforeOverwrite, false);
                else Application.UserAppDataRegistry.SetValue(kAskBeforeOverwrite, savedAsk);
            }
        }
    }
}
