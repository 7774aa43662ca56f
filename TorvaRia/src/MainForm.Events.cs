using System;
using System.Windows.Forms;
using System.Linq;
using System.Resources;



namespace TorvaRia
{
  public partial class MainForm
  {
    #region Footer Buttons

    /// <summary>
    /// Asks for confirmation only when rbAlertMapChanged is set; Cancel keeps the form open.
    /// </summary>
    private void btnFooterExit_Click(object sender, EventArgs e)
    {
      if (rbAlertMapChanged)
      {
        if (MessageBox.Show(xCulture.TranslateMessageBox("You are working disconnected from device and changed one or more map data. " +
          "If you exit the program your changes will be lost. Are you sure you wish to close the program?").ToString(), 
          xCulture.Translate(kButtonExit).ToString(), 
          MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
        {
          return;
        }
      }

      // The status timer is stopped before closing, so no tick updates the form while it closes.
      statusUpdateTimer.Enabled = false;
      this.Close();
    }

    private void btnFooterClear_Click(object sender, EventArgs e)
    {
      //Clear out current maps and tables.
      string strTitle = xCulture.Translate("Clear").ToString();
      string msg = xCulture.Translate("Do you want to clear all the contents of the current page?\r\nThis will also clear the data inside the device.").ToString();
      if (DialogResult.OK == MessageBox.Show(this, msg, strTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
      {
        // Per the prompt, this clears the current page's file data and the device data. Grids,
        // gauges and sliders are then refreshed from the cleared map.
        fMapFiler.ClearCurrentPage(GetCurrentMapPageFile());
        
        RefreshGrids();
        rbUpdateGauges();
        rbUpdateSliders();
      }

      // Tab then Shift+Tab moves focus off the current control and back. This also runs when the
      // clear is cancelled.
      System.Windows.Forms.SendKeys.Send("{TAB}");
      System.Windows.Forms.SendKeys.Send("+{TAB}");
    }
    

    private void btnFooterSelect_Click(object sender, EventArgs e)
    {
      // flip off following RPM
      if (fTrackingRpm)
      {
        // Both are cleared because rbUpdateGauges copies the gauge's follow state into
        // fTrackingRpm on each update.
        fTrackingRpm = false;
        gaugesMapGearFuel1.Gauge_TrackOn = false;
      }

      // EXCLUDE THE BOTTOM ROW LABELS
      //
      // select all button
      for (int rowIndex = 0; rowIndex < largeGrid.Rows.Count -1 ; rowIndex++)
      {
        // The last row holds labels and column 0 is skipped. With no rows or only one row, nothing
        // is selected.
        for (int colIndex = 1; colIndex < largeGrid.Cols.Count ; colIndex++)
        {
          largeGrid.Cells[rowIndex, colIndex].Selected = true;
        }
      }
    }
    

    private void btnFooterLoad_Click(object sender, EventArgs e)
    {
      // TARGET AFR SETTINGS
      // LOAD. Loading a target afr map is the only operation
      // we will foreward to a seperate method due to the fact that
      // A) It is a special feature and B) It stores the data in its
      // own folder.

      if (fActiveTabId == kTabMapping)
      {
        // The mapping tab loads AFR targets; every other tab loads the current map page file.
        fMapFiler.LoadAfrTargetsMap(this);
      }
      else
      {
        // MAP, FUEL TRIM, QUICK SHIFT, TRACTION CONTROL SHARE THIS
        // LOAD function.
        fMapFiler.LoadMap(this, GetCurrentMapPageFile());
      }

      // After either kind of load the name box shows the map's name, then the grids and sliders
      // are refreshed. The gauges are not refreshed here.
      fMapNameTextBox.Text = fMap.MapName;
      
      RefreshGrids();
      rbUpdateSliders();

      System.Windows.Forms.SendKeys.Send("{TAB}");
      System.Windows.Forms.SendKeys.Send("+{TAB}");
    }

    private void btnFooterSave_Click(object sender, EventArgs e)
    {
      // TARGET AFR SETTINGS
      // SAVE. Saving a target afr map is the only operation
      // we will foreward to a seperate method due to the fact that
      // A) It is a special feature and B) It stores the data in its
      // own folder. Refactoring this so it can be grouped with other files
      // is not a practiacl idea due to the fact that it will affect a lot  of the code
      // and has only one set of data.

      if (fActiveTabId == kTabMapping)
      {
        // The mapping tab saves AFR targets; every other tab saves the current map page file.
        fMapFiler.SaveAfrTargetsMap(this);       
      }
      else
      {
        // MAP, FUEL TRIM, QUICK SHIFT, TRACTION CONTROL SHARE THIS
        // SAVE function....97% of the shared methods, the other 3% 
        // can be taken care of with passed parameteres.
        fMapFiler.SaveMap(this, GetCurrentMapPageFile()); 
      }

      System.Windows.Forms.SendKeys.Send("{TAB}");
      System.Windows.Forms.SendKeys.Send("+{TAB}");
    }
    #endregion Footer Buttons

    #region Fuel Trim
    private void tbFuel_Front_ValueChanged(object sender, EventArgs e)
    {
      // Each trim handler stores the bar value in row 0 of its table, writes the map, then mirrors
      // the value in the text box. The map is written on every value change.
      fMap.FuelTrimByCylinderTable.SetCellByIndex(0, 0, tbFuel_Front.Value);
      fMap.WriteMap();
      txtFuel_Front.Text = tbFuel_Front.Value.ToString();
    }

    private void tbFuel_Rear_ValueChanged(object sender, EventArgs e)
    {
      fMap.FuelTrimByCylinderTable.SetCellByIndex(0, 1, tbFuel_Rear.Value);
      fMap.WriteMap();
      txtFuel_Rear.Text = tbFuel_Rear.Value.ToString();
    }

    private void tbFuel_Gear1_ValueChanged(object sender, EventArgs e)
    {
      fMap.FuelTrimByGearTable.SetCellByIndex(0, 0, tbFuel_Gear1.Value);
      fMap.WriteMap();
      txtFuel_Gear1.Text = tbFuel_Gear1.Value.ToString();
    }

    private void tbFuel_Gear2_ValueChanged(object sender, EventArgs e)
    {
      fMap.FuelTrimByGearTable.SetCellByIndex(0, 1, tbFuel_Gear2.Value);
      fMap.WriteMap();
      txtFuel_Gear2.Text = tbFuel_Gear2.Value.ToString();
    }

    private void tbFuel_Gear3_ValueChanged(object sender, EventArgs e)
    {
      fMap.FuelTrimByGearTable.SetCellByIndex(0, 2, tbFuel_Gear3.Value);
      fMap.WriteMap();
      txtFuel_Gear3.Text = tbFuel_Gear3.Value.ToString();
    }

    private void tbFuel_Gear4_ValueChanged(object sender, EventArgs e)
    {
      fMap.FuelTrimByGearTable.SetCellByIndex(0, 3, tbFuel_Gear4.Value);
      fMap.WriteMap();
      txtFuel_Gear4.Text = tbFuel_Gear4.Value.ToString();
    }

    private void tbFuel_Gear5_ValueChanged(object sender, EventArgs e)
    {
      fMap.FuelTrimByGearTable.SetCellByIndex(0, 4, tbFuel_Gear5.Value);
      fMap.WriteMap();
      txtFuel_Gear5.Text = tbFuel_Gear5.Value.ToString();
    }

    private void tbFuel_Gear6_ValueChanged(object sender, EventArgs e)
    {
      fMap.FuelTrimByGearTable.SetCellByIndex(0, 5, tbFuel_Gear6.Value);
      fMap.WriteMap();
      txtFuel_Gear6.Text = tbFuel_Gear6.Value.ToString();
    }

    private void txtFuel_Front_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Key presses are handed to the shared helper along with the bar that the text box edits.
      xShared.rbSpinButtonKeyPress(txtFuel_Front, tbFuel_Front, e);
    }

    private void txtFuel_Rear_KeyPress(object sender, KeyPressEventArgs e)
    {
      xShared.rbSpinButtonKeyPress(txtFuel_Rear, tbFuel_Rear, e);
    }

    private void txtFuel_Gear1_KeyPress(object sender, KeyPressEventArgs e)
    {
      xShared.rbSpinButtonKeyPress(txtFuel_Gear1, tbFuel_Gear1, e);
    }

    private void txtFuel_Gear2_KeyPress(object sender, KeyPressEventArgs e)
    {
      xShared.rbSpinButtonKeyPress(txtFuel_Gear2, tbFuel_Gear2, e);
    }

    private void txtFuel_Gear3_KeyPress(object sender, KeyPressEventArgs e)
    {
      xShared.rbSpinButtonKeyPress(txtFuel_Gear3, tbFuel_Gear3, e);
    }

    private void txtFuel_Gear4_KeyPress(object sender, KeyPressEventArgs e)
    {
      xShared.rbSpinButtonKeyPress(txtFuel_Gear4, tbFuel_Gear4, e);
    }

    private void txtFuel_Gear5_KeyPress(object sender, KeyPressEventArgs e)
    {
      xShared.rbSpinButtonKeyPress(txtFuel_Gear5, tbFuel_Gear5, e);
    }

    private void txtFuel_Gear6_KeyPress(object sender, KeyPressEventArgs e)
    {
      xShared.rbSpinButtonKeyPress(txtFuel_Gear6, tbFuel_Gear6, e);
    }

    private void txtFuel_Front_Leave(object sender, EventArgs e)
    {
      // Sets the bar from the typed text when focus leaves. The map is written only by the bar's
      // ValueChanged handler, not here.
      tbFuel_Front.Value = xShared.rbSpinButtonParse(txtFuel_Front, tbFuel_Front);
    }

    private void txtFuel_Rear_Leave(object sender, EventArgs e)
    {
      tbFuel_Rear.Value = xShared.rbSpinButtonParse(txtFuel_Rear, tbFuel_Rear); 
    }

    private void txtFuel_Gear1_Leave(object sender, EventArgs e)
    {
      tbFuel_Gear1.Value = xShared.rbSpinButtonParse(txtFuel_Gear1, tbFuel_Gear1);
    }

    private void txtFuel_Gear2_Leave(object sender, EventArgs e)
    {
      tbFuel_Gear2.Value = xShared.rbSpinButtonParse(txtFuel_Gear2, tbFuel_Gear2);
    }

    private void txtFuel_Gear3_Leave(object sender, EventArgs e)
    {
      tbFuel_Gear3.Value = xShared.rbSpinButtonParse(txtFuel_Gear3, tbFuel_Gear3);
    }

    private void txtFuel_Gear4_Leave(object sender, EventArgs e)
    {
      tbFuel_Gear4.Value = xShared.rbSpinButtonParse(txtFuel_Gear4, tbFuel_Gear4);
    }
    #endregion Fuel Trim
  }

}
