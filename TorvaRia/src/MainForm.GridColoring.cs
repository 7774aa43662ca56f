/*
 * Handles one part of the main form's UI: text-box commits for fuel gear values, hover images and
 * tooltips for footer buttons and fuel-map labels, value-based coloring of grid cells, the
 * self-mapping (air/fuel ratio) workflow, and the quick-shift track bars. The self-mapping
 * handlers share state through rbCurrentSelfMapDispMode, fMap.AfrViewMode and fMap.AfrMode, and
 * the coloring routine reads AfrViewMode and fActiveTabId to choose its palette. The self-mapping
 * flow runs Start, then Stop, then Retrieve, then Apply. Apply refuses to run until the map
 * reports a retrieve has made apply possible. Quick-shift bars write each change straight into
 * fMap tables and call WriteMap.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;

namespace TorvaRia
{
    public partial class MainForm : Form, IReconnectDialog
    {
        #region Handle all the page one items
        /// <summary>
        /// Commits the typed gear-5 fuel value when focus leaves the text box.
        /// </summary>
        private void txtFuel_Gear5_Leave(object sender, EventArgs e)
        {
            // The parse helper receives both the text box and its bar, and its result becomes the
            // bar's value. The text is only applied on leave, not on each keystroke.
            tbFuel_Gear5.Value = xShared.rbSpinButtonParse(txtFuel_Gear5, tbFuel_Gear5);
        }
        /// <summary>
        /// Same commit as gear 5, for the gear-6 text box and bar.
        /// </summary>
        private void txtFuel_Gear6_Leave(object sender, EventArgs e)
        {
            tbFuel_Gear6.Value = xShared.rbSpinButtonParse(txtFuel_Gear6, tbFuel_Gear6);
        }
        #endregion

        #region Bottom Icon Tab Handlers and Arranging the Update and Exit button
        /// <summary>
        /// Each footer button swaps to the hover image on enter and back to the gray image on
        /// leave. The tooltip is keyed by the button's name string, so the key must be changed if a
        /// button is renamed.
        /// </summary>
        private void btnFooterSave_MouseEnter(object sender, EventArgs e)
        {
            btnFooterSave.BackgroundImage = Properties.Resources.tab_bottom_hover;
            // The button's Location is in form client coordinates here, so PointToScreen on the
            // form gives the screen point where the tooltip is anchored.
            xShared.rbShowToolTip(this, this.PointToScreen(btnFooterSave.Location), "btnFooterSave");
        }
        /// <summary>
        /// Restoring the gray image and hiding the tip must pair with the MouseEnter above, or the
        /// hover image and tooltip stay visible.
        /// </summary>
        private void btnFooterSave_MouseLeave(object sender, EventArgs e)
        {
            btnFooterSave.BackgroundImage = Properties.Resources.tab_bottomgray;
            // The tip window is shared by every hover handler in this file, so hiding it here
            // clears whichever tip is showing.
            ATipForm.HideTip();
        }

        /// <summary>
        /// Same hover pattern as the save button, with its own tooltip key.
        /// </summary>
        private void btnFooterLoad_MouseEnter(object sender, EventArgs e)
        {
            btnFooterLoad.BackgroundImage = Properties.Resources.tab_bottom_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(btnFooterLoad.Location), "btnFooterLoad");
        }
        private void btnFooterLoad_MouseLeave(object sender, EventArgs e)
        {
            btnFooterLoad.BackgroundImage = Properties.Resources.tab_bottomgray;
            ATipForm.HideTip();
        }

        /// <summary>
        /// Same hover pattern, tooltip keyed "btnFooterClear".
        /// </summary>
        private void btnFooterClear_MouseEnter(object sender, EventArgs e)
        {
            btnFooterClear.BackgroundImage = Properties.Resources.tab_bottom_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(btnFooterClear.Location), "btnFooterClear");
        }
        private void btnFooterClear_MouseLeave(object sender, EventArgs e)
        {
            btnFooterClear.BackgroundImage = Properties.Resources.tab_bottomgray;
            ATipForm.HideTip();
        }

        /// <summary>
        /// Same hover pattern, tooltip keyed "btnFooterSelect".
        /// </summary>
        private void btnFooterSelect_MouseEnter(object sender, EventArgs e)
        {
            btnFooterSelect.BackgroundImage = Properties.Resources.tab_bottom_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(btnFooterSelect.Location), "btnFooterSelect");
        }
        private void btnFooterSelect_MouseLeave(object sender, EventArgs e)
        {
            btnFooterSelect.BackgroundImage = Properties.Resources.tab_bottomgray;
            ATipForm.HideTip();
        }

        /// <summary>
        /// Same hover pattern, tooltip keyed "btnFooterExit".
        /// </summary>
        private void btnFooterExit_MouseEnter(object sender, EventArgs e)
        {
            btnFooterExit.BackgroundImage = Properties.Resources.tab_bottom_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(btnFooterExit.Location), "btnFooterExit");
        }
        private void btnFooterExit_MouseLeave(object sender, EventArgs e)
        {
            btnFooterExit.BackgroundImage = Properties.Resources.tab_bottomgray;
            ATipForm.HideTip();
        }

        /// <summary>
        /// Fuel-map labels get only a tooltip and no image change.
        /// </summary>
        private void lblFuel_Cylinder_MouseEnter(object sender, EventArgs e)
        {
            // The label's Location is passed together with panFuelMap's Location to
            // rbChildPointToScreen before the form converts the result to screen coordinates. This
            // way the tip is positioned against the panel's offset on the form.
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(lblFuel_Cylinder.Location, panFuelMap.Location)), "lblFuel_Cylinder");
        }
        /// <summary>
        /// Only hides the tip; labels have no image to restore.
        /// </summary>
        private void lblFuel_Cylinder_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        private void lblFuel_Front_MouseEnter(object sender, EventArgs e)
        {
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(lblFuel_Front.Location, panFuelMap.Location)), "lblFuel_Front");
        }
        private void lblFuel_Front_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        private void lblFuel_Rear_MouseEnter(object sender, EventArgs e)
        {
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(lblFuel_Rear.Location, panFuelMap.Location)), "lblFuel_Rear");
        }
        private void lblFuel_Rear_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }
        #endregion Bottom Icon Tab Handlers and Arranging the Update and Exit button

        /// <summary>
        /// Returns the first direct child of the form whose Name equals the argument exactly
        /// (ordinal, case-sensitive), or null when none matches.
        /// </summary>
        public Control rbGetControlByName(string Name)
        {
            // Only this.Controls is searched, so controls nested inside panels or tab pages are
            // not found and give null.
            foreach (Control c in this.Controls)
            {
                // Returns the first match, so with duplicate names the earlier one in the
                // collection order wins.
                if (c.Name == Name) return c;
            }
            return null;
        }

        /// <summary>
        /// Paints each numeric cell's background from its value, using a palette that depends on
        /// the active tab. Cells whose value is zero or non-numeric keep their existing colors. The
        /// grid needs at least two rows, because row 1 is sampled for the starting color. Every
        /// cell it visits must have a non-null Value, because ToString is called on it.
        /// </summary>
        private void rbGridCellColoring(EvteRio.Windows.iGridLib.iGrid xGrid)
        {
            // Reset for each cell; a non-numeric cell is treated as 0 and is therefore left
            // unpainted.
            double cellVal = 0;
            // Every palette entry below uses this fully opaque alpha.
            int alpha = 255;
            // Seeded from a sample cell and then overwritten per cell. A value that matches no
            // branch, such as 24.5 on the main tab or 14.75 on the mapping tab, keeps whatever
            // color the previous painted value chose.
            Color cellColor;
            // Stays black only when fActiveTabId matches none of the three cases; each case sets
            // WhiteSmoke.
            Color foreColor = Color.Black;
            // Recomputed for every cell, because the FuelAdd check below may redirect it to the
            // main palette.
            string TabMode = kTabMain;
            // Column 0 is painted only for the grid named "smallGrid"; other grids start at column
            // 1, leaving the first column untouched.
            int StartCol = 0;
            // Matched on the control's Name string, so renaming the grid changes which columns are
            // colored.
            if (xGrid.Name == "smallGrid")
            {
                // Row 1 of the starting column provides the initial color, used until the first
                // value matches a palette branch.
                cellColor = xGrid.Rows[1].Cells[0].BackColor;
                StartCol = 0;

            }
            else
            {
                // For other grids the sample is taken from column 1, the first column that gets
                // painted.
                cellColor = xGrid.Rows[1].Cells[1].BackColor;
                StartCol = 1;
            }
            // The bound is Rows.Count - 1, so the last row is never painted. With two rows, only
            // row 0 is processed.
            for (int rowindex = 0; rowindex < xGrid.Rows.Count - 1; rowindex++)
            {
                // Every column from StartCol to the last one is visited.
                for (int cIndex = StartCol; cIndex < xGrid.Cols.Count; cIndex++)
                {
                    if (xShared.IsNumeric(xGrid.Rows[rowindex].Cells[cIndex].Value.ToString()))
                    {
                        cellVal = Convert.ToDouble(xGrid.Rows[rowindex].Cells[cIndex].Value);
                    }
                    else
                    {
                        // Zero doubles as the "do not repaint" marker checked at the end of the
                        // loop.
                        cellVal = 0;
                    }
                    // In fuel-add view on the mapping tab, cells are shown with the main-tab
                    // palette on negated values. For example, a fuel add of 5 becomes -5 and is
                    // painted (50,151,4).
                    if (fMap.AfrViewMode == AfrViewMode.FuelAdd && fActiveTabId == kTabMapping)
                    {
                        if (cellVal != 0)
                        {
                            // Zero is excluded only so that it stays zero; negating 0 would give
                            // the same result for the checks below.
                            cellVal *= -1;
                        }
                        TabMode = kTabMain;
                    }
                    else
                    {
                        // Any other tab or view mode uses the palette of the tab that is actually
                        // active.
                        TabMode = fActiveTabId;
                    }
                    // Each case maps exact values to colors. Branches are tested top to bottom, so
                    // the range tests at each end only catch what is beyond the listed values.
                    switch (TabMode)
                    {
                        // Main palette: values above 25 are dark blue, moving through green near 0
                        // to bright red at -24/-25 and dark red below -25. For example, 12 gives
                        // (6,116,86) and -14 gives (179,56,4).
                        case kTabMain:
                            foreColor = Color.WhiteSmoke;

                            // Strictly greater, so 25 itself falls to the next branch; 25.5 is
                            // caught here.
                            if (cellVal > 25)
                            {
                                cellColor = Color.FromArgb(alpha, 20, 68, 95);
                            }
                            else if ((cellVal == 25) | (cellVal == 24) | (cellVal == 23))
                            {

                                cellColor = Color.FromArgb(alpha, 7, 83, 125);
                            }
                            else if ((cellVal == 22) | (cellVal == 21))
                            {

                                cellColor = Color.FromArgb(alpha, 7, 84, 124);
                            }
                            else if ((cellVal == 20) | (cellVal == 19))
                            {

                                cellColor = Color.FromArgb(alpha, 7, 87, 121);
                            }
                            else if (cellVal == 18)
                            {

                                cellColor = Color.FromArgb(alpha, 7, 88, 120);
                            }
                            else if (cellVal == 17)
                            {

                                cellColor = Color.FromArgb(alpha, 7, 89, 118);
                            }
                            else if (cellVal == 16)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 98, 108);
                            }

                            else if (cellVal == 15)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 103, 102);
                            }
                            else if (cellVal == 14)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 107, 97);
                            }
                            else if (cellVal == 13)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 110, 93);
                            }
                            else if (cellVal == 12)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 116, 86);
                            }
                            else if ((cellVal == 11) | (cellVal == 10))
                            {

                                cellColor = Color.FromArgb(alpha, 6, 129, 71); ;
                            }
                            else if ((cellVal == 9) | (cellVal == 8))
                            {

                                cellColor = Color.FromArgb(alpha, 5, 139, 57);
                            }
                            else if (cellVal == 7)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 146, 50);
                            }
                            else if (cellVal == 6)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 152, 44);
                            }
                            else if ((cellVal == 5) | (cellVal == 4))
                            {

                                cellColor = Color.FromArgb(alpha, 5, 160, 34);
                            }
                            else if (cellVal == 3)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 165, 29);
                            }
                            else if (cellVal == 2)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 173, 19);
                            }
                            else if (cellVal == 1)
                            {

                                cellColor = Color.FromArgb(alpha, 4, 178, 14);
                            }
                            else if (cellVal == 0)
                            {

                                // A value of 0 reaches this branch but is never painted, because
                                // of the cellVal != 0 check after the switch.
                                cellColor = Color.FromArgb(alpha, 5, 180, 9);
                            }
                            else if (cellVal == -1)
                            {

                                cellColor = Color.FromArgb(alpha, 4, 184, 5);
                            }
                            else if (cellVal == -2)
                            {

                                cellColor = Color.FromArgb(alpha, 10, 180, 5);
                            }
                            else if (cellVal == -3)
                            {

                                cellColor = Color.FromArgb(alpha, 24, 170, 4);
                            }
                            else if (cellVal == -4)
                            {

                                cellColor = Color.FromArgb(alpha, 44, 156, 5);
                            }

                            else if (cellVal == -5)
                            {

                                cellColor = Color.FromArgb(alpha, 50, 151, 4);
                            }
                            else if ((cellVal == -6) | (cellVal == -7))
                            {

                                cellColor = Color.FromArgb(alpha, 73, 134, 4);
                            }
                            else if (cellVal == -8)
                            {

                                cellColor = Color.FromArgb(alpha, 105, 110, 5);
                            }
                            else if (cellVal == -9)
                            {

                                cellColor = Color.FromArgb(alpha, 129, 93, 4);
                            }
                            else if ((cellVal == -10) | (cellVal == -11))
                            {


                                cellColor = Color.FromArgb(alpha, 142, 83, 4);
                            }
                            else if ((cellVal == -12) | (cellVal == -13))
                            {

                                cellColor = Color.FromArgb(alpha, 159, 71, 4);
                            }
                            else if (cellVal == -14)
                            {

                                cellColor = Color.FromArgb(alpha, 179, 56, 4);
                            }
                            else if ((cellVal == -15) | (cellVal == -16))
                            {
                                cellColor = Color.FromArgb(alpha, 205, 37, 4);
                            }
                            else if (cellVal == -17)
                            {

                                cellColor = Color.FromArgb(alpha, 220, 25, 4);
                            }
                            else if (cellVal == -18)
                            {

                                cellColor = Color.FromArgb(alpha, 233, 15, 4);
                            }
                            else if ((cellVal == -19) | (cellVal == -20))
                            {

                                cellColor = Color.FromArgb(alpha, 243, 8, 3);
                            }
                            else if ((cellVal == -21) | (cellVal == -22) | (cellVal == -23))
                            {

                                cellColor = Color.FromArgb(alpha, 249, 4, 4);
                            }
                            else if ((cellVal == -24) | (cellVal == -25))
                            {

                                cellColor = Color.FromArgb(alpha, 254, 0, 0);
                            }
                            else if (cellVal < -25)
                            {

                                // Strictly less, so -25 matched the branch above; -25.5 lands
                                // here.
                                cellColor = Color.FromArgb(alpha, 165, 20, 20);
                            }


                            break;
                        // Mapping palette: the same colors as the main palette in reverse order.
                        // High values are red, for example 15 gives (254,0,0), matching main-tab
                        // -24/-25. Values below 11 are dark blue, matching main-tab values above
                        // 25.
                        case kTabMapping:
                            foreColor = Color.WhiteSmoke;
                            // Values such as 15.2 are caught here as dark red.
                            if (cellVal > 15)
                            {
                                cellColor = Color.FromArgb(alpha, 165, 20, 20);
                            }
                            else if (cellVal == 15)
                            {

                                // The decimal tests below compare doubles exactly. A cell parsed
                                // from "14.7" matches the 14.7 literal, but a computed value like
                                // 14.70001 matches nothing and keeps the previous color.
                                cellColor = Color.FromArgb(alpha, 254, 0, 0);
                            }
                            else if ((cellVal == 14.9) | (cellVal == 14.8) | (cellVal == 14.7))
                            {

                                cellColor = Color.FromArgb(alpha, 249, 4, 4);
                            }
                            else if (cellVal == 14.6)
                            {

                                cellColor = Color.FromArgb(alpha, 243, 8, 3);
                            }
                            else if (cellVal == 14.5)
                            {

                                cellColor = Color.FromArgb(alpha, 233, 15, 4);
                            }
                            else if (cellVal == 14.4)
                            {

                                cellColor = Color.FromArgb(alpha, 220, 25, 4);
                            }

                            else if (cellVal == 14.3)
                            {

                                cellColor = Color.FromArgb(alpha, 205, 37, 4);
                            }
                            else if (cellVal == 14.2)
                            {


                                cellColor = Color.FromArgb(alpha, 179, 56, 4);
                            }
                            else if (cellVal == 14.1)
                            {

                                cellColor = Color.FromArgb(alpha, 159, 71, 4);
                            }
                            else if (cellVal == 14)
                            {

                                // For example, an AFR of 14 gives (142,83,4), the same color the
                                // main palette gives to -10 and -11.
                                cellColor = Color.FromArgb(alpha, 142, 83, 4);
                            }
                            else if ((cellVal == 13.9))
                            {


                                cellColor = Color.FromArgb(alpha, 129, 93, 4);
                            }
                            else if ((cellVal == 13.8))
                            {

                                cellColor = Color.FromArgb(alpha, 105, 110, 5);
                            }

                            else if ((cellVal == 13.7))
                            {

                                cellColor = Color.FromArgb(alpha, 73, 134, 4);
                            }
                            else if (cellVal == 13.6)
                            {

                                cellColor = Color.FromArgb(alpha, 50, 151, 4);
                            }
                            else if (cellVal == 13.5)
                            {

                                cellColor = Color.FromArgb(alpha, 44, 156, 5);
                            }

                            else if (cellVal == 13.4)
                            {

                                cellColor = Color.FromArgb(alpha, 24, 170, 4);
                            }
                            else if (cellVal == 13.3)
                            {

                                cellColor = Color.FromArgb(alpha, 10, 180, 5);
                            }
                            else if (cellVal == 13.2)
                            {

                                cellColor = Color.FromArgb(alpha, 4, 184, 5);
                            }
                            else if (cellVal == 13.1)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 180, 9);
                            }
                            else if (cellVal == 13)
                            {

                                // 13 gives (4,178,14), the same color the main palette gives to 1.
                                cellColor = Color.FromArgb(alpha, 4, 178, 14);
                            }

                            else if (cellVal == 12.9)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 173, 19);
                            }
                            else if (cellVal == 12.8)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 165, 29);
                            }
                            else if (cellVal == 12.7)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 160, 34);
                            }
                            else if (cellVal == 12.6)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 152, 44);
                            }
                            else if (cellVal == 12.5)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 146, 50);
                            }
                            else if (cellVal == 12.4)
                            {

                                cellColor = Color.FromArgb(alpha, 5, 139, 57);
                            }
                            else if (cellVal == 12.3)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 129, 71); ;
                            }

                            else if (cellVal == 12.2)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 116, 86);
                            }
                            else if (cellVal == 12.1)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 110, 93);
                            }
                            else if (cellVal == 12)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 107, 97);
                            }
                            else if (cellVal == 11.9)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 103, 102);
                            }
                            else if (cellVal == 11.8)
                            {

                                cellColor = Color.FromArgb(alpha, 6, 98, 108);
                            }
                            else if (cellVal == 11.7)
                            {

                                cellColor = Color.FromArgb(alpha, 7, 89, 118);
                            }
                            else if (cellVal == 11.6)
                            {

                                cellColor = Color.FromArgb(alpha, 7, 88, 120);
                            }
                            else if (cellVal == 11.5)
                            {

                                cellColor = Color.FromArgb(alpha, 7, 87, 121);
                            }
                            else if ((cellVal == 11.4) | (cellVal == 11.3))
                            {

                                cellColor = Color.FromArgb(alpha, 7, 84, 124);
                            }
                            else if ((cellVal == 11.2) | (cellVal == 11.1) | (cellVal == 11))
                            {

                                cellColor = Color.FromArgb(alpha, 7, 83, 125);
                            }
                            else if (cellVal < 11)
                            {

                                // Anything under 11, including negatives, is dark blue; 0 is still
                                // skipped by the final check.
                                cellColor = Color.FromArgb(alpha, 20, 68, 95);
                            }
                            break;

                        // Traction-control palette: whole numbers from 1 to 9 run from light to
                        // darker blue, and 10 or more is the darkest. Values below 1 and
                        // non-integers such as 4.5 match nothing and keep the previous color.
                        case kTabTc:
                            foreColor = Color.WhiteSmoke;
                            // The only inclusive upper bound among the three palettes; 10 and
                            // above share one color.
                            if (cellVal >= 10)
                            {

                                // The three-argument overload gives full opacity, the same as
                                // alpha 255 in the other palettes.
                                cellColor = Color.FromArgb(11, 59, 112);
                            }
                            else if (cellVal == 9)
                            {

                                cellColor = Color.FromArgb(14, 75, 142);
                            }
                            else if (cellVal == 8)
                            {

                                cellColor = Color.FromArgb(29, 87, 150);
                            }
                            else if (cellVal == 7)
                            {

                                cellColor = Color.FromArgb(45, 99, 159);
                            }
                            else if (cellVal == 6)
                            {

                                cellColor = Color.FromArgb(62, 113, 168);
                            }
                            else if (cellVal == 5)
                            {

                                cellColor = Color.FromArgb(83, 129, 179);
                            }
                            else if (cellVal == 4)
                            {

                                cellColor = Color.FromArgb(107, 147, 192);
                            }
                            else if (cellVal == 3)
                            {

                                cellColor = Color.FromArgb(131, 165, 203);
                            }
                            else if (cellVal == 2)
                            {

                                cellColor = Color.FromArgb(162, 188, 216);
                            }
                            else if (cellVal == 1)
                            {

                                // For example, a value of 1 gives (190,208,228), the lightest of
                                // this scale.
                                cellColor = Color.FromArgb(190, 208, 228);
                            }
                            // Any other tab value falls through with no case, leaving cellColor
                            // from the seed or the previous cell and foreColor at its last value.
                            break;

                    }
                    // Zero and non-numeric cells are never written, so they keep colors set by the
                    // grid or by earlier calls.
                    if (cellVal != 0)
                    {
                        // Both colors are set together, so a painted cell always gets the
                        // foreground chosen for that palette.
                        xGrid.Rows[rowindex].Cells[cIndex].BackColor = cellColor;
                        xGrid.Rows[rowindex].Cells[cIndex].ForeColor = foreColor;
                    }
                }
            }
        }

        #region Air Fuel Ratio Mapping

        /// <summary>
        /// Self-map buttons use button_hover both on hover and as the "selected" look set by
        /// rbHandleBtnSelfMapChanged.
        /// </summary>
        private void btnSelfMap_TargetAfr_MouseEnter(object sender, EventArgs e)
        {
            btnSelfMap_TargetAfr.BackgroundImage = Properties.Resources.button_hover;
            // These buttons sit inside panSelfMap, so their location is passed with the panel's
            // location to rbChildPointToScreen before conversion to screen coordinates.
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(btnSelfMap_TargetAfr.Location, panSelfMap.Location)), "btnSelfMap_TargetAfr");
        }

        private void btnSelfMap_FuelAdd_MouseEnter(object sender, EventArgs e)
        {
            btnSelfMap_FuelAdd.BackgroundImage = Properties.Resources.button_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(btnSelfMap_FuelAdd.Location, panSelfMap.Location)), "btnSelfMap_FuelAdd");
        }

        private void btnSelfMap_AFR_MouseEnter(object sender, EventArgs e)
        {
            btnSelfMap_AFR.BackgroundImage = Properties.Resources.button_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(btnSelfMap_AFR.Location, panSelfMap.Location)), "btnSelfMap_AFR");
        }

        private void btnSelfMap_Start_MouseEnter(object sender, EventArgs e)
        {
            btnSelfMap_Start.BackgroundImage = Properties.Resources.button_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(btnSelfMap_Start.Location, panSelfMap.Location)), "btnSelfMap_Start");
        }
        private void btnSelfMap_Stop_MouseEnter(object sender, EventArgs e)
        {
            btnSelfMap_Stop.BackgroundImage = Properties.Resources.button_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(btnSelfMap_Stop.Location, panSelfMap.Location)), "btnSelfMap_Stop");
        }
        private void btnSelfMap_Retrieve_MouseEnter(object sender, EventArgs e)
        {
            btnSelfMap_Retrieve.BackgroundImage = Properties.Resources.button_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(btnSelfMap_Retrieve.Location, panSelfMap.Location)), "btnSelfMap_Retrieve");
        }
        private void btnSelfMap_Apply_MouseEnter(object sender, EventArgs e)
        {
            btnSelfMap_Apply.BackgroundImage = Properties.Resources.button_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(btnSelfMap_Apply.Location, panSelfMap.Location)), "btnSelfMap_Apply");
        }

        /// <summary>
        /// The three view buttons keep the hover image after the mouse leaves when they are the
        /// current display mode, so the selected view stays highlighted.
        /// </summary>
        private void btnSelfMap_TargetAfr_MouseLeave(object sender, EventArgs e)
        {
            // Compared against the button-name string stored by the click handlers, so both must
            // use the exact control name.
            if (rbCurrentSelfMapDispMode != "btnSelfMap_TargetAfr")
            {
                btnSelfMap_TargetAfr.BackgroundImage = Properties.Resources.button_main;
            }
            ATipForm.HideTip();
        }
        private void btnSelfMap_FuelAdd_MouseLeave(object sender, EventArgs e)
        {
            if (rbCurrentSelfMapDispMode != "btnSelfMap_FuelAdd")
            {
                btnSelfMap_FuelAdd.BackgroundImage = Properties.Resources.button_main;
            }
            ATipForm.HideTip();
        }
        private void btnSelfMap_AFR_MouseLeave(object sender, EventArgs e)
        {
            if (rbCurrentSelfMapDispMode != "btnSelfMap_AFR")
            {
                btnSelfMap_AFR.BackgroundImage = Properties.Resources.button_main;
            }
            ATipForm.HideTip();
        }
        /// <summary>
        /// Action buttons such as Start have no selected state, so they always revert to
        /// button_main.
        /// </summary>
        private void btnSelfMap_Start_MouseLeave(object sender, EventArgs e)
        {
            btnSelfMap_Start.BackgroundImage = Properties.Resources.button_main;
            ATipForm.HideTip();
        }
        private void btnSelfMap_Stop_MouseLeave(object sender, EventArgs e)
        {
            btnSelfMap_Stop.BackgroundImage = Properties.Resources.button_main;
            ATipForm.HideTip();
        }
        private void btnSelfMap_Retrieve_MouseLeave(object sender, EventArgs e)
        {
            btnSelfMap_Retrieve.BackgroundImage = Properties.Resources.button_main;
            ATipForm.HideTip();
        }
        private void btnSelfMap_Apply_MouseLeave(object sender, EventArgs e)
        {
            btnSelfMap_Apply.BackgroundImage = Properties.Resources.button_main;
            ATipForm.HideTip();
        }

        /// <summary>
        /// Switches the self-map view to target-AFR editing.
        /// </summary>
        private void btnSelfMap_TargetAfr_Click(object sender, EventArgs e)
        {
            // Stored before the view reset so that the MouseLeave handler, which fires later,
            // keeps this button highlighted.
            rbCurrentSelfMapDispMode = "btnSelfMap_TargetAfr";
            // Set before btnSelfMap_ResetAll so that RefreshGrids, at the end of
            // rbHandleBtnSelfMapChanged, already sees the new view mode. The coloring routine also
            // reads this mode.
            fMap.AfrViewMode = AfrViewMode.Edit;
            // Dims all three view buttons, then highlights this one and updates the footer for
            // this view.
            btnSelfMap_ResetAll(btnSelfMap_TargetAfr);

        }

        /// <summary>
        /// Switches to fuel-add view. With the mapping tab active, rbGridCellColoring then shows
        /// negated values on the main palette.
        /// </summary>
        private void btnSelfMap_FuelAdd_Click(object sender, EventArgs e)
        {
            rbCurrentSelfMapDispMode = "btnSelfMap_FuelAdd";
            fMap.AfrViewMode = AfrViewMode.FuelAdd;
            btnSelfMap_ResetAll(btnSelfMap_FuelAdd);

        }

        /// <summary>
        /// Switches to the measured-AFR view; footer load, save and clear are hidden.
        /// </summary>
        private void btnSelfMap_AFR_Click(object sender, EventArgs e)
        {
            rbCurrentSelfMapDispMode = "btnSelfMap_AFR";
            fMap.AfrViewMode = AfrViewMode.AFR;
            btnSelfMap_ResetAll(btnSelfMap_AFR);

        }

        /// <summary>
        /// Begins a self-mapping collection: clears earlier data, locks the rest of the UI, then
        /// sets the map to mapping mode.
        /// </summary>
        private void btnSelfMap_Start_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the clear and the first refresh.
            Cursor.Current = Cursors.WaitCursor;
            // The flag is raised only around ClearAfrCollectionData and lowered right after, so
            // other reads keep the normal limit.
            fDdb.rbIgnoreMaxReadCount = true;
            fMap.ClearAfrCollectionData();
            fDdb.rbIgnoreMaxReadCount = false;
            // Refreshes once so the grids show the cleared data before the UI is locked.
            RefreshGrids();
            Cursor.Current = Cursors.Default;
            // Hides Start, Retrieve, Apply and the file buttons, shows Stop, and disables tab
            // switching for the duration of the collection.
            rbSelfMapCollection(true);
            RefreshGrids();
            // The mode changes last, after the data is cleared and the UI is locked.
            fMap.AfrMode = AfrMode.MappingStart;
        }

        /// <summary>
        /// Toggles the controls that conflict with a running collection. With true, Stop is the
        /// only self-map action button shown and tabs and map naming are locked. With false, every
        /// listed tab is enabled regardless of installed features, unlike btnSelfMap_Stop_Click.
        /// </summary>
        private void rbSelfMapCollection(bool bStart)
        {
            // Start and Stop are always opposite, so exactly one of them is visible.
            btnSelfMap_Start.Visible = !bStart;
            btnSelfMap_Stop.Visible = bStart;
            btnSelfMap_Retrieve.Visible = !bStart;
            btnSelfMap_Apply.Visible = !bStart;

            // Loading or saving map files is blocked while collecting.
            btnFooterLoad.Visible = !bStart;
            btnFooterSave.Visible = !bStart;

            // Leaving the tab is blocked by disabling every other tab button.
            cmdTab_FuelMap.Enabled = !bStart;
            // Must follow the line above, since it copies the fuel-map tab's new state.
            cmdTab_SelfMapping.Enabled = cmdTab_FuelMap.Enabled;
            cmdTab_QS.Enabled = !bStart;
            cmdTab_TC.Enabled = !bStart;
            cmdTab_Diagnostics.Enabled = !bStart;
            fMapNameTextBox.Enabled = !bStart;
        }

        /// <summary>
        /// Ends the collection and restores the controls hidden by rbSelfMapCollection(true). Tabs
        /// come back according to installed features rather than all at once.
        /// </summary>
        private void btnSelfMap_Stop_Click(object sender, EventArgs e)
        {
            // Mapping is turned off before any controls are re-enabled.
            fMap.AfrMode = AfrMode.Off;
            btnSelfMap_Stop.Visible = false;
            btnSelfMap_Start.Visible = true;
            btnSelfMap_Retrieve.Visible = true;
            btnSelfMap_Apply.Visible = true;

            // File buttons return only in target-AFR edit view, matching
            // rbHandleBtnSelfMapChanged, which hides them in the other two views.
            if (fMap.AfrViewMode == AfrViewMode.Edit)
            {
                btnFooterLoad.Visible = true;
                btnFooterSave.Visible = true;
            }

            // Each tab depends on its feature; for example, without the traction-control feature
            // the TC tab stays disabled after Stop.
            cmdTab_FuelMap.Enabled = fMap.HasFeature(InstalledFeature.Base);
            cmdTab_SelfMapping.Enabled = cmdTab_FuelMap.Enabled;
            cmdTab_QS.Enabled = fMap.HasFeature(InstalledFeature.QuickShift);
            cmdTab_TC.Enabled = fMap.HasFeature(InstalledFeature.TractionControl);
            // Diagnostics and the map name box have no feature check and are always re-enabled.
            cmdTab_Diagnostics.Enabled = true;
            fMapNameTextBox.Enabled = true;
        }

        /// <summary>
        /// Asks the map for the final self-mapping results and redraws the grids.
        /// </summary>
        private void btnSelfMap_Retrieve_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor spans only this assignment, so whatever the setter does runs under
            // it; the refresh after it does not.
            fMap.AfrMode = AfrMode.MappingRetrieve;
            Cursor.Current = Cursors.Default;
            // Redraws so the retrieved values appear in the grids.
            RefreshGrids();

        }

        /// <summary>
        /// Applies collected fuel adds to the main fuel map after up to three confirmations: a
        /// re-apply warning, a readiness check, and a confirm dialog that can also request a save.
        /// </summary>
        private void btnSelfMap_Apply_Click(object sender, EventArgs e)
        {
            // Short-circuits, so the OK/Cancel warning only appears when the map flags a repeat
            // apply; Cancel ends the handler with nothing changed.
            if (!fMap.NeedsWarningBeforeApply || (DialogResult.OK == MessageBox.Show(xCulture.TranslateMessageBox("It looks like you have already applied these fuel adds.  Are you sure you want to apply them again?").ToString(), xCulture.TranslateMessageBox("Re-Apply?").ToString(), MessageBoxButtons.OKCancel, MessageBoxIcon.Hand)))
            {
                // Apply stays blocked until results are retrieved; the user is told to press
                // Retrieve and nothing else happens.
                if (fMap.IsApplyDisabled)
                {
                    MessageBox.Show(xCulture.TranslateMessageBox("You have not yet retrieved the final self mapping results.  Please click the Retrieve button first.").ToString(), xCulture.TranslateMessageBox("Not Ready").ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // The confirm form is given the culture used for its text before it is shown.
                    AConfirmForm.appCulture = xCulture;
                    bool bSaveChanges;
                    // Returns whether to proceed, and reports through bSaveChanges whether the
                    // user also chose to save first.
                    bool proceed = AConfirmForm.ShowDialog(out bSaveChanges);
                    if (proceed)
                    {
                        // The save runs before ApplyAfrCollectionFuelAdds, so the written file
                        // holds the fuel map as it was before the adds.
                        if (bSaveChanges)
                        {
                            // On this tab the footer save writes the AFR targets, so the main
                            // map is saved as a fuel map file directly.
                            fMapFiler.SaveMap(this, MapFileType.FuelMap);
                        }
                        // The wait cursor covers the apply and the grid refresh, and ends before
                        // the success message.
                        Cursor.Current = Cursors.WaitCursor;
                        // As in Start, the read-count limit is lifted only around the map
                        // operation.
                        fDdb.rbIgnoreMaxReadCount = true;
                        fMap.ApplyAfrCollectionFuelAdds();
                        fDdb.rbIgnoreMaxReadCount = false;
                        RefreshGrids();
                        Cursor.Current = Cursors.Default;
                        // The form is passed as owner, so the success box is modal to this window.
                        MessageBox.Show(this, xCulture.TranslateMessageBox("Finished applying adjustments to the main fuel map.").ToString(), xCulture.TranslateMessageBox("Success").ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Dims all three view buttons, then hands the chosen one to rbHandleBtnSelfMapChanged,
        /// which highlights it.
        /// </summary>
        private void btnSelfMap_ResetAll(Button btnSelfMap)
        {
            // All three get btnTabInactive, so only the button passed in ends up highlighted.
            btnSelfMap_TargetAfr.BackgroundImage = Properties.Resources.btnTabInactive;
            btnSelfMap_FuelAdd.BackgroundImage = Properties.Resources.btnTabInactive;
            btnSelfMap_AFR.BackgroundImage = Properties.Resources.btnTabInactive;
            // Called last so the chosen button's hover image overrides the inactive one set just
            // above.
            rbHandleBtnSelfMapChanged(btnSelfMap);
        }

        /// <summary>
        /// Applies a view switch: hides the cell-adjust form, saves grid edits, highlights the
        /// chosen button, sets footer visibility, and redraws.
        /// </summary>
        private void rbHandleBtnSelfMapChanged(Button btnSelfMap)
        {
            // Hidden first so no adjustment is left open across the view change.
            fAdjustSelectedCellsForm.Visible = false;
            // Edits are saved before the grids are refreshed for the new view.
            SaveCurrentGridEdits();
            // button_hover doubles as the selected look; the MouseLeave handlers leave it in place
            // for the current mode.
            btnSelfMap.BackgroundImage = Properties.Resources.button_hover;
            // Matches on the control's Name; a button whose name matches no case changes no footer
            // buttons but still triggers a refresh.
            switch (btnSelfMap.Name)
            {
                case "btnSelfMap_TargetAfr":
                    // Start is visible only when no collection is running, so load and save return
                    // only when the user is not mid-collection.
                    if (btnSelfMap_Start.Visible)
                    {
                        btnFooterLoad.Visible = true;
                        btnFooterSave.Visible = true;
                    }
                    // Clear is hidden in every self-map view.
                    btnFooterClear.Visible = false;
                    break;
                // The fuel-add and AFR views hide all file buttons, regardless of collection
                // state.
                case "btnSelfMap_FuelAdd":
                    btnFooterLoad.Visible = false;
                    btnFooterSave.Visible = false;
                    btnFooterClear.Visible = false;
                    break;
                case "btnSelfMap_AFR":
                    btnFooterLoad.Visible = false;
                    btnFooterSave.Visible = false;
                    btnFooterClear.Visible = false;
                    break;
            }
            RefreshGrids();
        }
        #endregion Air Fuel Ratio Mapping

        #region Quick Shift EVENTS
        //QS
        private void tbQS_Gear1_ValueChanged(object sender, EventArgs e)
        {
            // Gear 1 writes column 0 of row 0, and each later gear uses the next column. The map
            // is written on every ValueChanged event.
            fMap.CutTimeTable.SetCellByIndex(0, 0, tbQS_Gear1.Value);
            // WriteMap runs after each cell update, so the write always includes the latest value.
            fMap.WriteMap();
            // The text box mirrors the bar after the write.
            txtQS_Gear1.Text = tbQS_Gear1.Value.ToString();
        }

        private void tbQS_Gear2_ValueChanged(object sender, EventArgs e)
        {
            // Gear 2 goes to column 1 of the cut-time table.
            fMap.CutTimeTable.SetCellByIndex(0, 1, tbQS_Gear2.Value);
            fMap.WriteMap();
            txtQS_Gear2.Text = tbQS_Gear2.Value.ToString();
        }

        private void tbQS_Gear3_ValueChanged(object sender, EventArgs e)
        {
            // Gear 3 goes to column 2.
            fMap.CutTimeTable.SetCellByIndex(0, 2, tbQS_Gear3.Value);
            fMap.WriteMap();
            txtQS_Gear3.Text = tbQS_Gear3.Value.ToString();
        }

        private void tbQS_Gear4_ValueChanged(object sender, EventArgs e)
        {
            // Gear 4 goes to column 3.
            fMap.CutTimeTable.SetCellByIndex(0, 3, tbQS_Gear4.Value);
            fMap.WriteMap();
            txtQS_Gear4.Text = tbQS_Gear4.Value.ToString();
        }

        private void tbQS_Gear5_ValueChanged(object sender, EventArgs e)
        {
            // Gear 5 goes to column 4, the last cut-time column written here.
            fMap.CutTimeTable.SetCellByIndex(0, 4, tbQS_Gear5.Value);
            fMap.WriteMap();
            txtQS_Gear5.Text = tbQS_Gear5.Value.ToString();
        }

        /// <summary>
        /// Shift-point RPMs are stored divided by 100. For example, 10500 is stored as 105, while
        /// the text box shows the undivided 10500.
        /// </summary>
        private void tbQS_RPM1_ValueChanged(object sender, EventArgs e)
        {
            // Row 0, column 0 of the shift-point table takes the first RPM.
            fMap.ShiftPointTable.SetCellByIndex(0, 0, tbQS_RPM1.Value / 100);
            fMap.WriteMap();
            // The displayed text is the bar's raw RPM, not the stored value.
            txtQS_RPM1.Text = tbQS_RPM1.Value.ToString();
        }

        private void tbQS_RPM2_ValueChanged(object sender, EventArgs e)
        {
            // Second RPM point, column 1, with the same divide-by-100 scaling.
            fMap.ShiftPointTable.SetCellByIndex(0, 1, tbQS_RPM2.Value / 100);
            fMap.WriteMap();
            txtQS_RPM2.Text = tbQS_RPM2.Value.ToString();
        }

        private void tbQS_RPM3_ValueChanged(object sender, EventArgs e)
        {
            // Third RPM point, column 2.
            fMap.ShiftPointTable.SetCellByIndex(0, 2, tbQS_RPM3.Value / 100);
            fMap.WriteMap();
            txtQS_RPM3.Text = tbQS_RPM3.Value.ToString();
        }

        private void tbQS_RPM4_ValueChanged(object sender, EventArgs e)
        {
            // Fourth RPM point, column 3, the last written here.
            fMap.ShiftPointTable.SetCellByIndex(0, 3, tbQS_RPM4.Value / 100);
            fMap.WriteMap();
            txtQS_RPM4.Text = tbQS_RPM4.Value.ToString();
        }
        #endregion Quick Shift EVENTS
    }
}
