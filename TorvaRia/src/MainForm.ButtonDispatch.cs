/*
 * Handles the main form's user actions: checked pasting of tab-separated clipboard text into the
 * large grid, reformatting and saving grid edits, laying out spin buttons with their labels, and
 * dispatching button and tab clicks. Button graphicals are registered by key in fGraphicals, and
 * ButtonClicked finds the clicked instance's key and switches on it before refreshing the tab's
 * displayables. The active tab id fActiveTabId is shared state: it decides which modifier a grid
 * uses, which map file Load, Save and Clear act on, and what the tab tests report. Grid edits are
 * normalised with the grid's modifier and then passed to SaveGridData, and a tab switch saves
 * pending grid edits before the tab changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TorvaRia.controls;

namespace TorvaRia
{
    public partial class MainForm : Form, IReconnectDialog
    {
        #region Clipboard
        /// <summary>
        /// Works in two passes: the first checks the whole clipboard against the grid's size,
        /// headings and value format without writing anything, and the second writes cells only if
        /// every check passed, so a rejected paste leaves the grid unchanged.
        /// </summary>
        private void fContextMenuPasteGrid_Click(object sender, EventArgs e)
        {
            iGrid grid = this.largeGrid;
            // A read-only or hidden grid returns silently, with no message.
            if(grid.ReadOnly || !grid.Visible) return;

            // The modifier depends on the active tab and may throw for a grid it does not handle;
            // it is used only to check the format of non-selectable cells.
            AIncModifier incMod = this.GetModifierForGrid(grid);

            // Check the data on the clipboard, see if it looks "right."
            string clipboardText = Clipboard.GetText().Replace("\r", "");
            
            // Carriage returns are removed first, so CRLF and LF line ends split the same way;
            // text ending in a newline yields one extra, empty, last element.
            string[] rowData = clipboardText.Split('\n');
            bool allowPaste = true;
            string allowPasteMessage = "";
            // The row count passes only if it equals the grid's row count, or is one more with an
            // empty last line from a trailing newline. For a 10-row grid, "a\n...\nj\n" splits
            // into 11 elements with an empty last one and passes, while 11 elements with a
            // non-empty last one fail.
            if(rowData.Length == 0 || (rowData.Length != grid.Rows.Count && (rowData.Length != grid.Rows.Count + 1 || "" != rowData[rowData.Length-1])))
            {
                allowPaste = false;
                allowPasteMessage = "The number of rows of data in the clipboard doesn't match the grid being pasted into.";
            }
            if(allowPaste)
            {
                // Only the first grid.Rows.Count lines are read, which the row check above
                // guarantees exist; the first failure records its message and ends both loops.
                for(int row = 0; row < grid.Rows.Count; ++row)
                {
                    string[] cellData = rowData[row].Split('\t');
                    // Fewer cells than columns are allowed and the missing ones count as empty
                    // strings; more cells than columns reject the paste.
                    if(cellData.Length > grid.Cols.Count)
                    {
                        allowPaste = false;
                        allowPasteMessage = "Clipboard row " + (row + 1).ToString() + " is too long.";
                        break;
                    }
                    for(int col = 0; col < grid.Cols.Count; ++col)
                    {
                        string gridValue = (cellData.Length > col ? cellData[col] : "");
                        // Trimming and removing percent signs apply to this check only; the write
                        // pass trims but keeps percent signs in the stored value.
                        gridValue = gridValue.Trim().Replace("%", ""); // remove percent signs from clipboard
                        iGCell cell = grid.Cols[col].Cells[row];
                        // A cell counts as selectable when its column style, its row style or the
                        // cell itself has Selectable set to True; selectable cells are treated as
                        // headings that must match, the rest as data to be written.
                        bool selectable = (((null != grid.Cols[col].CellStyle) && (iGBool.True == grid.Cols[col].CellStyle.Selectable)) || ((null != grid.Rows[row].CellStyle) && (iGBool.True == grid.Rows[row].CellStyle.Selectable))) || (iGBool.True == grid.Cells[row, col].Selectable);
                        if(!selectable)
                        {
                            try
                            {
                                // Round-trip check: the value is parsed and formatted again with
                                // the grid's modifier. It passes if the text is unchanged, if
                                // formatting gives an empty string, or if both texts parse to the
                                // same double; for example, if the modifier formats 5 as "5.0",
                                // the texts differ but both parse to 5 and it passes.
                                string secondTime = incMod.ToString(incMod.ParseValue(gridValue)).Replace("%", "");
                                if(secondTime != gridValue && "" != secondTime && double.Parse(secondTime) != double.Parse(gridValue))
                                {
                                    // Thrown only to reach the shared rejection path below; any
                                    // exception from ParseValue, ToString or double.Parse on
                                    // non-numeric text lands there too.
                                    throw new Exception();
                                }
                            }
                            catch
                            {
                                allowPaste = false;
                                allowPasteMessage = String.Format(@"The value ""{0}"" at row {1} and column {2} does not seem correct.  Is this the correct view for the data you are pasting?", gridValue, row + 1, col + 1);
                                break;
                            }
                        }
                        else
                        {
                            // A null heading text is compared as an empty string.
                            string existing = cell.Text ?? "";
                            if(gridValue != existing)
                            {
                                gridValue = gridValue.Replace("%", "");
                                existing = existing.Replace("%", "");
                                double d, d2;
                                // A heading passes when its text equals the clipboard text
                                // exactly, or when both parse to equal doubles, so "1000" matches
                                // "1000.0"; an empty clipboard cell under a non-empty numeric
                                // heading fails because the empty string does not parse.
                                if(!double.TryParse(gridValue, out d) || !double.TryParse(existing, out d2) || d != d2) // parse into double to check if they are equal (allow added zeroes)
                                {
                                    allowPaste = false;
                                    // The message quotes the heading as the grid shows it, with
                                    // any percent signs still in place.
                                    allowPasteMessage = String.Format(@"The headings are required to match exactly.  The heading in row {0} and column {1} of ""{2}"" does not match the existing heading of ""{3}"".", row + 1, col + 1, gridValue, cell.Text);
                                    break;
                                }
                            }
                        }
                    }
                    if(!allowPaste)
                    {
                        break;
                    }
                }
            }

            if(!allowPaste)
            {
                // The detail text is untranslated English and is appended only when the user
                // culture is en-US; other cultures get the translated summary alone.
                String message = xCulture.TranslateMessageBox("Unable to paste data into grid.  This program requires an exact match to grid size and headings to allow data to be pasted, as a safeguard against misalignment.").ToString();
                if(xCulture.UserCultureName == "en-US")
                    message += "\n\nFurther details: " + allowPasteMessage;
                MessageBox.Show(message, 
                    xCulture.TranslateMessageBox("Paste Error").ToString(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Reached only after every check passed; heading (selectable) cells are skipped, so
            // only data cells change.
            for(int row = 0; row < grid.Rows.Count; ++row)
            {
                string[] cellData = rowData[row].Split('\t');
                for(int col = 0; col < grid.Cols.Count; ++col)
                {
                    string gridValue = (cellData.Length > col ? cellData[col] : "");
                    gridValue = gridValue.Trim();
                    iGCell cell = grid.Cols[col].Cells[row];
                    bool selectable = (((null != grid.Cols[col].CellStyle) && (iGBool.True == grid.Cols[col].CellStyle.Selectable)) || ((null != grid.Rows[row].CellStyle) && (iGBool.True == grid.Rows[row].CellStyle.Selectable))) || (iGBool.True == grid.Cells[row, col].Selectable);
                    if(!selectable)
                    {
                        // The trimmed text is stored as is, without parsing or reformatting
                        // through the modifier.
                        cell.Value = gridValue;
                    }
                }
            }

            // save the grid
            SaveGridData(grid);
        }
        #endregion
        #region Grid

        #region Grid Events
        /// <summary>
        /// Turns RPM tracking off.
        /// </summary>
        private void largeGrid_Click(object sender, EventArgs e)
        {
			// The gauge's track mode is switched off before the selection is reset.
			gaugesMapGearFuel1.Gauge_TrackOn = false;
			// The cell under the click is deselected, and the selection and current cell go back
			// to the stored rbCurCellRowIndex and rbCurCellColIndex position.
			largeGrid.Rows[largeGrid.CurCell.RowIndex].Cells[largeGrid.CurCell.ColIndex].Selected = false;
			largeGrid.Rows[rbCurCellRowIndex].Cells[rbCurCellColIndex].Selected = true;
			largeGrid.SetCurCell(rbCurCellRowIndex, rbCurCellColIndex);
			// Dispatches as if the track-on button were pressed, which clears fTrackingRpm and
			// refreshes the tab's displayables.
			ButtonClicked(fGraphicals[kButtonTrackRpmOn]);
        }

        /// <summary>
        /// Commits the popup edit opened by EditableTextDoubleClick: the box text is normalised
        /// with DecimalFormat, parsed and formatted by the stored modifier, and written back to the
        /// display. The shared popup fields are then cleared and the box hidden, so a second call
        /// does nothing.
        /// </summary>
        private void ClosePopupEditingTextBox()
        {
            if(null != fPopupEditingTextDisplay)
            {
                ATextDisplay textDisplay = fPopupEditingTextDisplay;
                AIncModifier modifier = fPopupEditingModifier;
                string newText = modifier.DecimalFormat(fPopupEditingTextBox.Text);
                textDisplay.SetText(textDisplay.Id, modifier.ToString(modifier.ParseValue(newText)), textDisplay);
                fPopupEditingTextDisplay = null;
                fPopupEditingModifier = null;
                fPopupEditingTextBox.Visible = false;
            }
        }

        /// <summary>
        /// Every key used here must already be registered in fGraphicals and fTextDisplays, so this
        /// has to run after the buttons and text displays are defined; a missing key makes the
        /// indexer throw.
        /// </summary>
        private void DefineTipTexts()
        {
            fGraphicals[kButtonLoadAMap].TipText = "Open a previously saved map file, replacing the data on this page.";
            fGraphicals[kButtonSaveToDisk].TipText = "Save the current page to a file for later retrieval.";
            fGraphicals[kButtonClearPage].TipText = "Delete or clear out the current page.";
            fGraphicals[kButtonSmooth].TipText = "Smooth the data for the entire fuel map.";
            fGraphicals[kButtonExit].TipText = "Exit the program.";
            
            fGraphicals[kButtonClearCollection].TipText = "Clear the current closed loop collection results.";
            fGraphicals[kButtonStart].TipText = "Activate closed loop data collection.";
            fGraphicals[kButtonStop].TipText = "Pause closed loop data collection.";
            fGraphicals[kButtonApplyAll].TipText = "Apply calculated fuel adjustments back to the main tab.";
            fGraphicals[kButtonSelectAll].TipText = "Select all cells in the grid.";

            fGraphicals[kButtonShowAfrs].TipText = "Show air/fuel ratio values from the collection process.";
            fGraphicals[kButtonShowFuelAdds].TipText = "Show fuel adjustment percentages calculated from the collection process.";
            fGraphicals[kButtonShowTargets].TipText = "Show target air/fuel ratios.";
            fGraphicals[kButtonRetrieve].TipText = "End the data collection session, and retrieve final results to the display.";

            fTextDisplays[kDisplayMapNum].TipText = "The current map number, either 1 or 2.  This is controlled from a switch on the Z-Fi.";
            fTextDisplays[kDisplayAfr].TipText = "The current air/fuel ratio measured during closed loop data collection.";
            fTextDisplays[kDisplayTps].TipText = "The current throttle position.";
            fTextDisplays[kDisplayRpm].TipText = "The current motor RPM.";
            fTextDisplays[kDisplayFuelAdd].TipText = "The fuel adjustment at the current operating point, as entered in the first tab.";
            fTextDisplays[kDisplayTcTrimSwitch].TipText = "The current trim switch setting; if available, this is a switch on the unit.";
        }

        /// <summary>
        /// With addDisabledVersion, a disabled twin is registered first, under the id and graphic
        /// id each with "Disabled" appended, at the same location; the recursive call passes false,
        /// so only one twin is made. For an id such as "Smooth", that adds "SmoothDisabled" with
        /// label key "Smooth" and no click handler, then "Smooth" handled by ButtonClicked.
        /// </summary>
        private void DefineButton(string buttonControlId, string buttonGraphicId, Point location, bool addDisabledVersion)
        {
            if(addDisabledVersion)
            {
                DefineButton(buttonControlId + "Disabled", buttonGraphicId + "Disabled", location, false);
            }
            string spinButtonLabelKey = buttonControlId;
            // Only the two exact track-RPM ids get an empty label key; their disabled twins keep
            // their own ids as keys here.
            if((buttonControlId == kButtonTrackRpmOff) || (buttonControlId == kButtonTrackRpmOn))
            {
                spinButtonLabelKey = "";
            }
            AGraphical.ClickProc clickProc = new AGraphical.ClickProc(ButtonClicked);
            // A "Disabled" id shares the label key of its enabled button and gets a null click
            // procedure.
            if(spinButtonLabelKey.EndsWith("Disabled"))
            {
                spinButtonLabelKey = spinButtonLabelKey.Substring(0, (spinButtonLabelKey.Length - "Disabled".Length));
                clickProc = null;
            }
            fGraphicals.Add(buttonControlId, new ATextButton(this, location, buttonGraphicId, clickProc, spinButtonLabelKey));
        }
        #endregion

        #region Graphical Data Manipulation
        public void SetStatusUpdateTimerEnabled(bool enabled)
        {
            this.statusUpdateTimer.Enabled = enabled;
        }

        private void GridSelectionChanged(object sender, EventArgs e)
        {
            iGrid grid = (iGrid)sender;
            // The adjust form is updated only while RPM tracking is off; during tracking,
            // selection changes leave it as it is.
            if(!fTrackingRpm)
            {
                fAdjustSelectedCellsForm.UpdateVisibility(grid, GetModifierForGrid(grid), IsMainTab());
            }
        }

        /// <summary>
        /// Chooses the increment modifier from the active tab and the grid. The large grid on the
        /// main tab gets fuel adds, and on the TC tab the large grid gets TC adjust and the small
        /// grid cut level. Any other pair, such as the small grid on the main tab or any grid on
        /// the quick-shift or diagnostics tab, throws.
        /// </summary>
        private AIncModifier GetModifierForGrid(iGrid grid)
        {
            // Every grid on the mapping tab takes this branch. Only the editable target view gets
            // the AFR modifier; the other views get null, so the adjust form applies fuel adds.
            if(IsMappingTab())
            {
                return ((AfrViewMode.Targets == fMap.AfrViewMode) ? AIncModifier.InstAfrInput : null);
            }
            else if(IsMainTab() && (this.largeGrid == grid))
            {
                return AIncModifier.InstFuelAdd;
            }
            else if(IsMappingTab())
            {
                if(this.largeGrid == grid)
                {
                    return ((AfrViewMode.Measured == fMap.AfrViewMode) ? AIncModifier.InstFuelAdd : AIncModifier.InstAfrOutput); 
                }
            }
            else if(IsTcTab())
            {
                if(this.largeGrid == grid)
                {
                    return AIncModifier.InstTcAdjust;
                }
                else if(this.smallGrid == grid)
                {
                    return AIncModifier.InstCutLevel;
                }
            }
            // The exception reaches the calling event handler or paste code.
            throw new Exception("Unknown grid modifier");
        }

        /// <summary>
        /// Runs after an edit is committed and reformats every data cell of the grid, not only the
        /// edited one, then saves the grid.
        /// </summary>
        private void GridContentChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            iGrid grid = (iGrid)sender;
            AIncModifier modifier = this.GetModifierForGrid(grid);

            // reformat all data cells
            int rowStart = 0;
            // The last row is left out, and on the small grid the last two rows; for a 12-row
            // large grid that covers rows 0 to 10, and for a 12-row small grid rows 0 to 9.
            int rowEnd = grid.Rows.Count - 2;
            if(this.smallGrid == grid)
            {
                --rowEnd;
            }
            for(int i = rowStart; i <= rowEnd; ++i)
            {
                // Columns in the frozen area are skipped, so only data columns are touched.
                for(int j = grid.FrozenArea.ColCount; j < grid.Cols.Count; ++j)
                {
                    object value = grid.Cells[i, j].Value;
                    if(null != value)
                    {
                        // The value is normalised with DecimalFormat and then parsed and formatted
                        // again; the cell is written only when that canonical text differs from
                        // the normalised text, which avoids needless cell writes.
                        value = modifier.DecimalFormat(value.ToString());
                        string newValue = modifier.ToString(modifier.ParseValue(value.ToString()));
                        if(value.ToString() != newValue)
                        {
                            grid.Cells[i, j].Value = newValue;
                        }
                    }
                }
            }

            SaveGridData(grid);
        }
        #endregion

        #region Data Fillers
        /// <summary>
        /// Registers the display in fTextDisplays under id; that key is what DefineTipTexts and the
        /// spin-button label lookups use to find it.
        /// </summary>
        private void AddTextDisplay(string id, int x, int y, int width, int height, GraphicFontType graphicFontType)
        {
            ATextDisplay textDisplay = new ATextDisplay(this, new Point(x, y), graphicFontType, GetText, null, id);
            textDisplay.Size = new Size(width, height);
            fTextDisplays.Add(id, textDisplay);
        }
        #endregion

        #region User Interface Display Support
        /// <summary>
        /// Lays out one group's buttons left to right from (x, y): each button moves x on by its
        /// width plus spacing[i] when the spacing array has that entry. With widths of 40 and
        /// spacing {10}, buttons land at x, x+50 and x+90.
        /// </summary>
        private void PositionSpinButtons(SpinButtonGroup group, int x, int y, int[] spacing, int heightInc)
        {
            List<ASpinButton> spinButtons = fSpinButtons[group];
            for(int i = 0; i < spinButtons.Count; ++i)
            {
                ASpinButton spinButton = spinButtons[i];
                spinButton.Location = new Point(x, y);
                spinButton.HeightInc = heightInc;

                string spinButtonLabelKey = GetSpinButtonLabelKey(group, i);
                // A label is optional; when one is registered under the group's index key it takes
                // the button's visibility and sits 24 pixels right of and 30 above the button.
                if(fTextDisplays.ContainsKey(spinButtonLabelKey))
                {
                    ATextDisplay textDisplay = fTextDisplays[spinButtonLabelKey];
                    textDisplay.Visible = spinButton.Visible;
                    textDisplay.Location = new Point(x + 24, y - 30);
                    textDisplay.Size = new Size(0, 0);
                }

                x += spinButton.Size.Width;
                if(i < spacing.Length)
                {
                    x += spacing[i];
                }
            }
        }

        private void SetSpinButtonsVisible(SpinButtonGroup group, bool visible)
        {
            // The index counts in list order, so it produces the same label keys as
            // PositionSpinButtons.
            int i = 0;
            foreach(ASpinButton spinButton in fSpinButtons[group])
            {
                spinButton.Visible = visible;

                string spinButtonLabelKey = GetSpinButtonLabelKey(group, i);
                if(fTextDisplays.ContainsKey(spinButtonLabelKey))
                {
                    fTextDisplays[spinButtonLabelKey].Visible = visible;
                }
                ++i;
            }
        }

        private string GetSpinButtonLabelKey(SpinButtonGroup group, int index)
        {
            // The key combines the group name and the index through kSpinButtonLabelFormat and
            // must match the ids the label displays were registered under.
            return string.Format(kSpinButtonLabelFormat, group.ToString(), index);
        }
        #endregion
        #endregion

        #region Button and Text Event Dispatchers
        /// <summary>
        /// Only the main, quick-shift and TC tabs map to a file type; any other active tab throws.
        /// </summary>
        private MapFileType GetCurrentMapPageFile()
        {
            switch(fActiveTabId)
            {
                case kTabMain:
                    return MapFileType.FuelMap;
                case kTabQuickShift:
                    return MapFileType.QuickShiftParameters;
                case kTabTc:
                    return MapFileType.TractionControlParameters;
            }
            throw new Exception("Unable to resolve current tab to a file.");
        }

        /// <summary>
        /// Finds the clicked button's key by comparing references across all registered graphicals
        /// and throws when none matches. Every case except Exit then refreshes the tab's
        /// displayables.
        /// </summary>
        private void ButtonClicked(ADisplayable instance)
        {
            string buttonControlId = null;
            foreach(string key in fGraphicals.Keys)
            {
                if(instance == fGraphicals[key])
                {
                    buttonControlId = key;
                    break;
                }
            }
            if(null == buttonControlId)
            {
                throw new Exception(string.Format("Button corresponding to {0} not found.", instance.ToString()));
            }
            switch(buttonControlId)
            {
                // Both diagnostics tab graphicals switch to the same diagnostics tab.
                case kTabDiagnosticsNormal:
                case kTabDiagnosticsAlert:
                    fActiveTabId = kTabDiagnostics;
                    break;
                case kButtonLoadAMap:
                    // The mapping tab loads and saves AFR targets through its own calls; other
                    // tabs go through GetCurrentMapPageFile.
                    if(fActiveTabId == kTabMapping)
                    {
                        fMapFiler.LoadAfrTargetsMap(this);
                    }
                    else
                    {
                        fMapFiler.LoadMap(this, GetCurrentMapPageFile());
                    }
                    break;
                case kButtonSaveToDisk:
                    if(fActiveTabId == kTabMapping)
                    {
                        fMapFiler.SaveAfrTargetsMap(this);
                    }
                    else
                    {
                        fMapFiler.SaveMap(this, GetCurrentMapPageFile());
                    }
                    break;
                case kButtonClearPage:
                    // The page is cleared only after OK; GetCurrentMapPageFile throws on tabs
                    // without a file type.
                    if(DialogResult.OK == MessageBox.Show(this, "Do you want to clear all the contents of the current page?", "Clear Page", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        fMapFiler.ClearCurrentPage(GetCurrentMapPageFile());
                    }
                    break;
                case kButtonSmooth:
                    {
                        bool proceed, saveFirst;
                        // The confirm dialog returns whether to go on and whether to save first;
                        // saving calls this dispatcher again, which runs the save case and a
                        // refresh before the smoothing starts.
                        proceed = AConfirmForm.ShowDialog(out saveFirst);
                        if(proceed)
                        {
                            if(saveFirst)
                            {
                                this.ButtonClicked(fGraphicals[kButtonSaveToDisk]);
                            }
                            fMap.SmoothFuelAdds();
                            RefreshGrids();
                        }
                    }
                    break;
                case kButtonExit:
                    {
                        // The form is closed before the status timer is stopped, and the return
                        // skips the refresh that other cases get.
                        this.Close();
                        this.statusUpdateTimer.Enabled = false;
                        return;
                    }
                case kButtonClearCollection:
                    fMap.ClearAfrCollectionData();
                    break;
                case kButtonStart:
                    // The view switches to measured values and the grids refresh before the mode
                    // changes to collecting.
                    fMap.AfrViewMode = AfrViewMode.Measured;
                    RefreshGrids();
                    fMap.AfrMode = AfrMode.CollectingData;
                    break;
                case kButtonStop:
                    fMap.AfrMode = AfrMode.EngineControlsIdle;
                    break;
                case kButtonRetrieve:
                    fMap.AfrMode = AfrMode.RetrieveMeasuredResults;
                    break;
                case kButtonApplyAll:
                    // reapplyDeclined is true only when a warning was needed and the user declined it.
                    // In that case nothing is applied.
                    bool reapplyDeclined = (fMap.NeedsWarningBeforeApply && (DialogResult.OK != MessageBox.Show("It looks like you have already applied these fuel adds.  Are you sure you want to apply them again?", "Re-Apply?", MessageBoxButtons.OKCancel, MessageBoxIcon.Error)));
                    if(!reapplyDeclined)
                    {
                        // Checked only when no warning was needed or the user accepted it; an
                        // apply that is not ready shows the "Not Ready" message and changes
                        // nothing.
                        if(fMap.IsApplyDisabled)
                        {
                            MessageBox.Show("You have not yet retrieved the final self mapping results.  Please click the \"Retrieve\" button first.", "Not Ready", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            fMap.ApplyAfrCollectionFuelAdds();
                            MessageBox.Show(this, "Finished applying adjustments to the main fuel map.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
                case kButtonSelectAll:
                    // Selects every row except the last and every column except column 0; a 12 by
                    // 10 grid gets rows 0 to 10 and columns 1 to 9 selected.
                    for(int row = 0; row < largeGrid.Rows.Count - 1; ++row)
                    {
                        for(int col = 1; col < largeGrid.Cols.Count; ++col)
                        {
                            largeGrid.Cells[row, col].Selected = true;
                        }
                    }
                    break;
                case kButtonShowAfrs:
                    fMap.AfrViewMode = AfrViewMode.Measured;
                    break;
                case kButtonShowFuelAdds:
                    fMap.AfrViewMode = AfrViewMode.FuelAdds;
                    break;
                case kButtonShowTargets:
                    fMap.AfrViewMode = AfrViewMode.Target;
                    break;
                case kButtonTrackRpmOn:
	                // The on button clears fTrackingRpm, and the off button sets it and focuses
	                // the large grid.
	                fTrackingRpm = false;
                    break;
                case kButtonTrackRpmOff:
                    fTrackingRpm = true;
                    this.largeGrid.Focus();
                    break;
                case kButtonCaptureMinTps:
                    // The device read comes before the cache read, so the cached value copied into
                    // the field is the fresh reading.
                    fDdb.ReadFromDevice("d.tps_adc");
                    fDdb.ReadFromCache("d.tps_adc", out fTpsAdcClosed);
                    break;
                case kButtonCaptureMaxTps:
                    fDdb.ReadFromDevice("d.tps_adc");
                    fDdb.ReadFromCache("d.tps_adc", out fTpsAdcOpen);
                    break;
                case kButtonCaptureCalibrateTps:
                    // Equal readings would make the ADC span zero and the division below
                    // meaningless, so calibration stops with a warning and nothing is written.
                    if (fTpsAdcOpen == fTpsAdcClosed)
                    {
                        MessageBox.Show("Throttle Open and Closed sensor values should not be equal. TPS calibration aborted!", "TPS Calibration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if(DialogResult.OK == MessageBox.Show("TPS Calibration is pre-programmed.  Are you sure you want to change it now?", "TPS Calibration", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        // The scale is 10000 over the captured ADC span, and the offset is the
                        // closed reading scaled the same way. For example, closed 100 and open 900
                        // give tpsSlope = 12.5, written as 13, and tpsOffset = 1250. Math.Ceiling
                        // rounds both up before the int cast. The last captured min and max values
                        // are used, whenever they were taken.
                        double tpsSlope = (10000.0 / (fTpsAdcOpen - fTpsAdcClosed));
                        double tpsOffset = (10000.0 * fTpsAdcClosed / (fTpsAdcOpen - fTpsAdcClosed));
                        fDdb.WriteToDevice((int)Math.Ceiling(tpsSlope), "p.tps_k1");
                        fDdb.WriteToDevice((int)Math.Ceiling(tpsOffset), "p.tps_k2");
                    }
                    break;
                default:
                    // Other ids are matched against the gear-learn buttons for gears 1 to 6; the
                    // inner break leaves only the loop, and an id matching no gear does nothing
                    // before the refresh.
                    for(int i = 1; i <= 6; ++i)
                    {
                        string gearLearnButton = string.Format(kGearLearnButtonFormat, i);
                        if(buttonControlId == gearLearnButton)
                        {
                            if(AConfirmGearForm.DoShowDialog())
                            {
                                fMap.CalibrateGear(i);
                            }
                            break;
                        }
                    }
                    break;
            }
            RefreshTabDisplayables(true);
        }

        /// <summary>
        /// Opens the popup editor over a text display. A spin button supplies its own modifier and
        /// any other display uses the gear calibration modifier. The display and modifier are
        /// stored in shared fields that ClosePopupEditingTextBox reads when the edit is committed.
        /// </summary>
        private void EditableTextDoubleClick(ADisplayable displayable)
        {
            ATextDisplay textDisplay = displayable as ATextDisplay;
            if(displayable is ASpinButton)
            {
                ASpinButton spinButton = displayable as ASpinButton;
                this.fPopupEditingModifier = spinButton.Modifier;
            }
            else
            {
                this.fPopupEditingModifier = AIncModifier.InstGearCalibration;
            }
            fPopupEditingTextDisplay = textDisplay;
            fPopupEditingTextBox.Text = textDisplay.GetText(textDisplay.Id, textDisplay);
            // The box sits one pixel below the display and two pixels larger, with its text
            // selected and focused, ready for typing.
            fPopupEditingTextBox.Location = new Point(textDisplay.Location.X, textDisplay.Location.Y + 1);
            fPopupEditingTextBox.Size = new Size(textDisplay.Size.Width + 2, textDisplay.Size.Height + 2);
            fPopupEditingTextBox.Visible = true;
            fPopupEditingTextBox.SelectAll();
            fPopupEditingTextBox.Focus();
        }

        private void TabClicked(ADisplayable instance)
        {
            AGraphical graphical = (AGraphical)instance;
            // Only inactive tab graphicals switch tabs; the active tab id is the graphical id with
            // the inactive suffix removed.
            if(graphical.Id.EndsWith(kTabInactiveSuffix))
            {
                // Pending grid edits are saved while the old tab is still active, before
                // fActiveTabId changes.
                SaveCurrentGridEdits();
                fActiveTabId = graphical.Id.Substring(0, graphical.Id.Length - kTabInactiveSuffix.Length);
                this.RefreshTabDisplayables(true);
            }
            // Runs on every tab click, including clicks on the already active tab.
            fAdjustSelectedCellsForm.Hide(); // hide the adjust form whenever we change tabs
        }

        private void SaveCurrentGridEdits()
        {
            // At most one grid is saved, and the large grid is checked first.
            if(this.largeGrid.IsEditing)
            {
                this.SaveGridData(this.largeGrid);
            }
            else if(this.smallGrid.IsEditing)
            {
                this.SaveGridData(this.smallGrid);
            }
        }
        #endregion

        #region Tab Support
        private bool IsQualeza()
        {
            return (kBrandSolrirex == fCurrentBrandId);
        }

        private bool IsMainTab()
        {
            return (kTabMain == fActiveTabId);
        }

        private bool IsMappingTab()
        {
            return (kTabMapping == fActiveTabId);
        }

        private bool IsTcTab()
        {
            return (kTabTc == fActiveTabId);
        }

        private bool IsQuickShiftTab()
        {
            return (kTabQuickShift == fActiveTabId);
        }

        private bool IsDiagnosticsTab()
        {
            return (kTabDiagnostics == fActiveTabId);
        }

        private bool IsRpmError(out string displayText)
        {
            // Only the NoRpm flag counts as an error.
            if(fMap.IsSet(DiagnosticCode.NoRpm))
            {
                displayText = "NO RPM SIGNAL";
                return true;
            }
            displayText = "OK";
            return false;
        }

        private bool IsTpsError(out string displayText)
        {
            // With the simple-throttle feature, the out-of-range flag is shown as ON or OFF and
            // never reported as an error.
            if(fMap.HasFeature(InstalledFeature.SimpleThrottle))
            {
                displayText = fMap.IsSet(DiagnosticCode.TpsOutOfRange) ? "ON" : "OFF";
                return false;
            }
            if(fMap.IsSet(DiagnosticCode.TpsOutOfRange))
            {
                displayText = "TPS OUT OF RANGE";
                return true;
            }
            displayText = "OK";
            return false;
        }

        /// <summary>
        /// Checks in order: sensor absent, sensor error, warmup flag clear, then OK. Sensor error,
        /// and a clear warmup flag below kLowRpmCutOff RPM, always return true. The absent, warmup
        /// and OK states return bAlwaysReturnTrue.
        /// </summary>
        private bool IsAfsError(out string displayTextLong, out string displayTextShort, bool bAlwaysReturnTrue)
        {
            if(!fMap.IsSet(DiagnosticCode.AfsPresent))
            {
                string afsName = "Z-AFM";
                displayTextLong = "NO " + afsName;
                displayTextShort = "NO " + afsName;
                return true && bAlwaysReturnTrue;
            }
            if(fMap.IsSet(DiagnosticCode.AfsError))
            {
                displayTextLong = "AIR/FUEL SENSOR ERROR";
                displayTextShort = "SENSOR\nERROR";
                return true;
            }
            // The warmup text is chosen when the AfsWarmup flag is clear, and low RPM takes
            // precedence over it.
            if(!fMap.IsSet(DiagnosticCode.AfsWarmup))
            {
                if(kLowRpmCutOff > GetDisplayRpm())
                {
                    displayTextLong = "LOW RPM";
                    displayTextShort = "LOW RPM";
                    return true;
                }
                displayTextLong = "OK - WARMUP";
                displayTextShort = "WARMUP";
                return bAlwaysReturnTrue;
            }
            displayTextLong = "OK";
            displayTextShort = "OK";
            return bAlwaysReturnTrue;
        }

        /// <summary>
        /// Uses the same texts and checks as IsAfsError, but returns true unconditionally only in
        /// the final OK state; every other state returns bAlwaysReturnTrue.
        /// </summary>
        private bool IsAfsOk(out string displayTextLong, out string displayTextShort, bool bAlwaysReturnTrue)
        {
            if(!fMap.IsSet(DiagnosticCode.AfsPresent))
            {
                string afsName = "Z-AFM";
                displayTextLong = "NO " + afsName;
                displayTextShort = "NO " + afsName;
                return bAlwaysReturnTrue;
            }
            if(fMap.IsSet(DiagnosticCode.AfsError))
            {
                displayTextLong = "AIR/FUEL SENSOR ERROR";
                displayTextShort = "SENSOR\nERROR";
                return bAlwaysReturnTrue;
            }
            if(!fMap.IsSet(DiagnosticCode.AfsWarmup))
            {
                if(kLowRpmCutOff > GetDisplayRpm())
                {
                    displayTextLong = "LOW RPM";
                    displayTextShort = "LOW RPM";
                    return bAlwaysReturnTrue;
                }
                displayTextLong = "OK - WARMUP";
                displayTextShort = "WARMUP";
                return bAlwaysReturnTrue;
            }
            displayTextLong = "OK";
            displayTextShort = "OK";
            return true;
        }

        /// <summary>
        /// Tabs are listed in a fixed order (main, mapping, quick shift, TC, diagnostics), each
        /// only when its feature is installed; with no features the array is empty.
        /// </summary>
        private string[] GetTabIds()
        {
            List<string> tabIds = new List<string>();
            if(fMap.HasFeature(InstalledFeature.DataCollection))
            {
                tabIds.Add(kTabMain);
            }
            if(fMap.HasFeature(InstalledFeature.MappingFunction))
            {
                tabIds.Add(kTabMapping);
            }
            if(fMap.HasFeature(InstalledFeature.QuickShifter))
            {
                tabIds.Add(kTabQuickShift);
            }
            if(fMap.HasFeature(InstalledFeature.TractionControl))
            {
                tabIds.Add(kTabTc);
            }
            if(fMap.HasFeature(InstalledFeature.Diagnostics))
            {
                tabIds.Add(kTabDiagnostics);
            }
            return tabIds.ToArray();
        }
        #endregion
    }
}
