using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Xunit;
using static TorvaRia.Tests.ProgramHarness;

namespace TorvaRia.Tests
{
    /// <summary>
    /// The fuel map tab's jobs through the main window: the grid (typing, page keys,
    /// clipboard, select all), the grid edit form, and the fuel trim sliders with their text boxes.
    /// </summary>
    public class FuelMapJobTests
    {
        /// <summary>The stand-in device with gear and cylinder trims (PrileVanDv).</summary>
        const int kDeviceWithTrims = 7;

        /// <summary>Calls a control's protected On... method, as the window does for a key or focus change.</summary>
        static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>The main window with the fuel map grid filled (13 rows: 12 TPS rows and the RPM labels).</summary>
        static iGrid ShownGrid(ProgramHarness program)
        {
            iGrid grid = program.Get<iGrid>("largeGrid");
            Assert.True(program.WaitFor(() => grid.Visible && 13 == grid.Rows.Count && !grid.ReadOnly, 30000), "the fuel map grid did not show");
            return grid;
        }

        /// <summary>Selects the block of grid cells, as a drag over them does.</summary>
        static void Select(iGrid grid, int row1, int col1, int row2, int col2)
        {
            grid.SetCurCell(row1, col1);
            for (int row = row1; row <= row2; row++)
            {
                for (int col = col1; col <= col2; col++) grid.Cells[row, col].Selected = true;
            }
        }

        /// <summary>Grid row r, column c is fuel table cell (c - 1, 11 - r).</summary>
        static int Table(ProgramHarness program, int row, int col)
        {
            return program.Get<AMap>("fMap").FuelAdjustTable.GetCellByIndex(col - 1, 11 - row);
        }

        /// <summary>Grid row r, column c is firmware cell [c][12 - r] of the map 1 fuel adds.</summary>
        static string DeviceCell(int row, int col)
        {
            return "m.map1.fa[" + col + "][" + (12 - row) + "]";
        }

        /// <summary>The copied grid lines with one cell's text replaced.</summary>
        static string[] WithCell(string[] lines, int row, int col, string text)
        {
            string[] cells = lines[row].Split('\t');
            cells[col] = text;
            string[] result = (string[])lines.Clone();
            result[row] = string.Join("\t", cells);
            return result;
        }

        [ShimFact]
        public void GridTypedCellPageKeysAndPasteReachTheDevice()
        {
            using (ProgramHarness program = new ProgramHarness(kDeviceWithTrims))
            {
                iGrid grid = ShownGrid(program);

                // The cells draw their text in a colour that shows on their white: the heading
                // "100%" leaves dark pixels inside its cell.
                using (Bitmap shot = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(shot, new Rectangle(0, 0, grid.Width, grid.Height));
                    bool dark = false;
                    for (int x = 3; x < grid.Cols[0].Width - 3; x++)
                    {
                        for (int y = 3; y < grid.Rows[0].Height - 3; y++) dark |= shot.GetPixel(x, y).GetBrightness() < 0.4;
                    }
                    Assert.True(dark, "the heading's text does not show");
                }

                // Type 7 into the 20% / 3000 rpm cell and press Enter in the cell's edit box.
                grid.SetCurCell(8, 6);
                Raise(grid, "OnKeyPress", new KeyPressEventArgs('7'));
                Raise(grid.Controls.OfType<TextBox>().Single(), "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(7, Table(program, 8, 6));
                Assert.Equal(7, program.FromDevice(DeviceCell(8, 6)));

                // PageUp twice and PageDown once step both selected cells.
                Select(grid, 8, 6, 8, 7);
                foreach (Keys key in new[] { Keys.PageUp, Keys.PageUp, Keys.PageDown })
                {
                    Raise(grid, "OnKeyDown", new KeyEventArgs(key));
                    Raise(grid, "OnKeyUp", new KeyEventArgs(key));
                }
                Assert.Equal("+8", grid.Cells[8, 6].Text);
                Assert.Equal(1, program.FromDevice(DeviceCell(8, 7)));

                // Copy, step the cells down, paste: the copied values come back to the device.
                program.Get<ToolStripMenuItem>("fContextMenuCopyGrid").PerformClick();
                Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.PageDown));
                Raise(grid, "OnKeyUp", new KeyEventArgs(Keys.PageDown));
                Assert.Equal(7, program.FromDevice(DeviceCell(8, 6)));
                program.Get<ToolStripMenuItem>("fContextMenuPasteGrid").PerformClick();
                Assert.Equal(8, Table(program, 8, 6));
                Assert.Equal(8, program.FromDevice(DeviceCell(8, 6)));
            }
        }

        [ShimFact]
        public void GridEditFormReplacesIncrementsAndSmoothsTheSelectedCells()
        {
            using (ProgramHarness program = new ProgramHarness(kDeviceWithTrims))
            {
                iGrid grid = ShownGrid(program);
                AGridEditForm editForm = program.Get<AGridEditForm>("fAdjustSelectedCellsForm");

                // Replace a 3x3 block (grid rows 4-6, columns 10-12) with 9.
                Select(grid, 4, 10, 6, 12);
                Assert.True(editForm.Visible);
                Field<TextBox>(editForm, "replaceTextBox").Text = "9";
                Field<RadioButton>(editForm, "replaceButton").Checked = true;
                Field<Button>(editForm, "cmdApply").PerformClick();
                Assert.Equal(9, program.FromDevice(DeviceCell(6, 12)));

                // Increment its top row by 2.
                Select(grid, 4, 10, 4, 12);
                Field<TextBox>(editForm, "incTextBox").Text = "2";
                Field<RadioButton>(editForm, "incButton").Checked = true;
                Field<Button>(editForm, "cmdApply").PerformClick();
                Assert.Equal(11, Table(program, 4, 11));
                Assert.Equal(11, program.FromDevice(DeviceCell(4, 12)));

                // Smooth the block's bottom right cell and its right neighbour only: each becomes
                // the mean of its 3x3 neighbourhood (four 9s of 9 cells, then two), the rest keeps.
                Select(grid, 6, 12, 6, 13);
                Field<RadioButton>(editForm, "smoothButton").Checked = true;
                Field<Button>(editForm, "cmdApply").PerformClick();
                Assert.Equal(4, Table(program, 6, 12));
                Assert.Equal(2, Table(program, 6, 13));
                Assert.Equal(9, Table(program, 5, 12));
                Assert.Equal(0, Table(program, 7, 12));
                Assert.Equal(4, program.FromDevice(DeviceCell(6, 12)));
                Assert.Equal("+4", grid.Cells[6, 12].Text);
            }
        }

        [ShimFact]
        public void FuelTrimSlidersAndTheirTextBoxesReachTheDevice()
        {
            using (ProgramHarness program = new ProgramHarness(kDeviceWithTrims))
            {
                ShownGrid(program);
                gTrackBar.gTrackBar gear1 = program.Get<gTrackBar.gTrackBar>("tbFuel_Gear1");
                Assert.True(gear1.Visible && program.Get<gTrackBar.gTrackBar>("tbFuel_Rear").Visible);

                // The slider itself.
                gear1.Value = -5;
                Assert.Equal("-5", program.Get<TextBox>("txtFuel_Gear1").Text);
                Assert.Equal(-5, (sbyte)program.FromDevice("m.map1.fa_gear_adder[1]"));

                // Typed text beyond the range, committed by leaving the box, stops at the maximum.
                TextBox gear2 = program.Get<TextBox>("txtFuel_Gear2");
                gear2.Text = "70";
                Raise(gear2, "OnLeave", EventArgs.Empty);
                Assert.Equal("63", gear2.Text);
                Assert.Equal(63, program.FromDevice("m.map1.fa_gear_adder[2]"));

                // Arrow keys in the rear cylinder's box, committed by Enter in the front one.
                TextBox rear = program.Get<TextBox>("txtFuel_Rear");
                Raise(rear, "OnKeyUp", new KeyEventArgs(Keys.Up));
                Raise(rear, "OnKeyUp", new KeyEventArgs(Keys.Up));
                Raise(rear, "OnKeyUp", new KeyEventArgs(Keys.Down));
                TextBox front = program.Get<TextBox>("txtFuel_Front");
                front.Text = "-3";
                Raise(front, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(1, program.FromDevice("m.map1.fa_cyl_adder[2]"));
                Assert.Equal(-3, (sbyte)program.FromDevice("m.map1.fa_cyl_adder[1]"));
                Assert.Equal(1, program.Get<AMap>("fMap").FuelTrimByCylinderTable.GetCellByIndex(0, 1));
            }
        }

        [Fact]
        public void OfflineGridEditAndSelectAllStayInTheMapAndMarkItChanged()
        {
            using (ProgramHarness program = new ProgramHarness())
            {
                iGrid grid = ShownGrid(program);
                Assert.False(program.Get<bool>("rbAlertMapChanged"));

                // Select all takes every data cell and no heading; the edit form adds 3 to each.
                program.Get<Button>("btnFooterSelect").PerformClick();
                Assert.Equal(12 * 36, grid.SelectedCells.Count);
                AGridEditForm editForm = program.Get<AGridEditForm>("fAdjustSelectedCellsForm");
                Field<TextBox>(editForm, "incTextBox").Text = "3";
                Field<RadioButton>(editForm, "incButton").Checked = true;
                Field<Button>(editForm, "cmdApply").PerformClick();

                Assert.Equal(3, Table(program, 0, 1));
                Assert.Equal(3, Table(program, 11, 36));
                Assert.Equal("100%", grid.Cells[0, 0].Text);
                Assert.Equal("18000", grid.Cells[12, 36].Text);
                Assert.True(program.Get<bool>("rbAlertMapChanged"));
            }
        }

        [Fact]
        public void PasteRefusesAClipboardOfOtherRowsValuesOrHeadingsAndKeepsTheGrid()
        {
            using (ProgramHarness program = new ProgramHarness())
            {
                iGrid grid = ShownGrid(program);
                grid.SetCurCell(3, 3);
                Raise(grid, "OnKeyPress", new KeyPressEventArgs('5'));
                Raise(grid.Controls.OfType<TextBox>().Single(), "OnKeyDown", new KeyEventArgs(Keys.Enter));
                program.Get<ToolStripMenuItem>("fContextMenuCopyGrid").PerformClick();
                string[] copy = Clipboard.GetText().Split('\n');
                Assert.Equal(13, copy.Length);

                // Each refusal shows the paste error box; a timer reads and closes it.
                List<string> messages = new List<string>();
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => "Paste Error" == f.Text).ToList())
                    {
                        messages.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => typeof(string) == f.FieldType).Select(f => (string)f.GetValue(box))));
                        box.Close();
                    }
                };
                closer.Start();
                try
                {
                    string badValue = string.Join("\n", WithCell(copy, 5, 2, "99"));
                    string badHeading = string.Join("\n", WithCell(copy, 12, 1, "600"));
                    foreach (string clipboard in new[] { string.Join("\n", copy.Take(12)), badValue, badHeading })
                    {
                        Clipboard.SetText(clipboard.Replace("+5", "+6"));
                        program.Get<ToolStripMenuItem>("fContextMenuPasteGrid").PerformClick();
                    }
                }
                finally
                {
                    closer.Dispose();
                }

                Assert.Equal(3, messages.Count);
                Assert.Contains("number of rows", messages[0]);
                Assert.Contains("\"99\" at row 6", messages[1]);
                Assert.Contains("headings are required to match", messages[2]);
                Assert.Equal("+5", grid.Cells[3, 3].Text);
                Assert.Equal(5, Table(program, 3, 3));
            }
        }
    }
}
