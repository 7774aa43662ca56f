/*
 * Event handlers for the main form's QS and TC panels, the RPM marker and tracking menu items,
 * link pictures, tooltips and the settings tab. Each text box is paired with a slider of the same
 * number: KeyPress and KeyUp go to xShared helpers, and Leave parses the text back into the
 * slider's Value. The slider ValueChanged handlers shown here write into a table of fMap and call
 * WriteMap straight away. The TC mode buttons share the rbCurrentTcMode string. A confirmed click
 * sets fMap.TcMode and then calls btnTC_ResetAll, which hands off to rbHandleBtnTcChanged to apply
 * the mode through fRbTcMode and refresh the grids and sliders.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Resources;
using System.Xml.Serialization;
using EvteRio.Windows.iGridLib;
using Microsoft.VisualBasic;

namespace TorvaRia
{
    public partial class MainForm : System.Windows.Forms.Form, IReconnectDialog
    {
        #region QS event handlers

        /// <summary>
        /// Stores the fifth QS RPM slider in fMap.ShiftPointTable at index pair (0, 4), divided by
        /// 100, so a slider value of 8500 is stored as 85. WriteMap runs on every change, so each
        /// movement is written at once. Only after that is the text box synced to the unscaled
        /// slider value.
        /// </summary>
        private void tbQS_RPM5_ValueChanged(object sender, EventArgs e)
        {
            fMap.ShiftPointTable.SetCellByIndex(0, 4, tbQS_RPM5.Value / 100);
            fMap.WriteMap();
            this.txtQS_RPM5.Text = tbQS_RPM5.Value.ToString();
        }

        #region txtQS/tbQS KeyPress events

        /// <summary>
        /// Each txtQS_Gear* box hands its keystrokes to xShared.rbSpinButtonKeyPress together with
        /// the tbQS_Gear* slider of the same number. Passing the matching pair is what links a text
        /// box to its slider, so a new row needs its own handler with both controls.
        /// </summary>
        private void txtQS_Gear1_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtQS_Gear1, tbQS_Gear1, e);
        }
        private void txtQS_Gear2_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtQS_Gear2, tbQS_Gear2, e);
        }
        private void txtQS_Gear3_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtQS_Gear3, tbQS_Gear3, e);
        }
        private void txtQS_Gear4_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtQS_Gear4, tbQS_Gear4, e);
        }
        private void txtQS_Gear5_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtQS_Gear5, tbQS_Gear5, e);
        }

        // [Leave]

        private void txtQS_Gear1_Leave(object sender, EventArgs e)
        {
            // When focus leaves the box, rbSpinButtonParse turns the typed text into a value for
            // the paired slider, and that value becomes the slider's Value. The slider, not the
            // text, holds the value the form works with.
            tbQS_Gear1.Value = xShared.rbSpinButtonParse(txtQS_Gear1, tbQS_Gear1);
        }
        private void txtQS_Gear2_Leave(object sender, EventArgs e)
        {
            tbQS_Gear2.Value = xShared.rbSpinButtonParse(txtQS_Gear2, tbQS_Gear2);
        }
        private void txtQS_Gear3_Leave(object sender, EventArgs e)
        {
            tbQS_Gear3.Value = xShared.rbSpinButtonParse(txtQS_Gear3, tbQS_Gear3);
        }
        private void txtQS_Gear4_Leave(object sender, EventArgs e)
        {
            tbQS_Gear4.Value = xShared.rbSpinButtonParse(txtQS_Gear4, tbQS_Gear4);
        }
        private void txtQS_Gear5_Leave(object sender, EventArgs e)
        {
            tbQS_Gear5.Value = xShared.rbSpinButtonParse(txtQS_Gear5, tbQS_Gear5);
        }

        #endregion
        #region txtQS_RPM KeyPress events

        /// <summary>
        /// The RPM boxes use the same KeyPress helper as the gear boxes, each paired with its own
        /// tbQS_RPM* slider.
        /// </summary>
        private void txtQS_RPM1_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtQS_RPM1, tbQS_RPM1, e);
        }
        private void txtQS_RPM2_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtQS_RPM2, tbQS_RPM2, e);
        }
        private void txtQS_RPM3_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtQS_RPM3, tbQS_RPM3, e);
        }
        private void txtQS_RPM4_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtQS_RPM4, tbQS_RPM4, e);
        }
        private void txtQS_RPM5_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtQS_RPM5, tbQS_RPM5, e);
        }

        #endregion
        #region txtQS_RPM Leave/ValueChanged events

        private void txtQS_RPM1_Leave(object sender, EventArgs e)
        {
            // Leaving an RPM box writes the parsed text into the matching slider. For row five
            // this is tbQS_RPM5, whose ValueChanged handler above scales the value by 100 into the
            // shift point table.
            tbQS_RPM1.Value = xShared.rbSpinButtonParse(txtQS_RPM1, tbQS_RPM1);
        }
        private void txtQS_RPM2_Leave(object sender, EventArgs e)
        {
            tbQS_RPM2.Value = xShared.rbSpinButtonParse(txtQS_RPM2, tbQS_RPM2);
        }
        private void txtQS_RPM3_Leave(object sender, EventArgs e)
        {
            tbQS_RPM3.Value = xShared.rbSpinButtonParse(txtQS_RPM3, tbQS_RPM3);
        }
        private void txtQS_RPM4_Leave(object sender, EventArgs e)
        {
            tbQS_RPM4.Value = xShared.rbSpinButtonParse(txtQS_RPM4, tbQS_RPM4);
        }
        private void txtQS_RPM5_Leave(object sender, EventArgs e)
        {
            tbQS_RPM5.Value = xShared.rbSpinButtonParse(txtQS_RPM5, tbQS_RPM5);
        }

        #endregion
        #endregion

        #region Stability Control event handlers

        #region btnTC_* MouseEnter/Leave events

        /// <summary>
        /// rbCurrentTcMode holds the Name of the selected TC button. Hover images are swapped only
        /// on a button that is not selected, so the selected one keeps the check_on image set in
        /// rbHandleBtnTcChanged.
        /// </summary>
        private void btnTC_Default_MouseEnter(object sender, EventArgs e)
        {
            if (this.rbCurrentTcMode != "btnTC_Default")
            {
                btnTC_Default.BackgroundImage = TorvaRia.Properties.Resources.check_hover;
            }
        }
        /// <summary>
        /// Restores check_off on mouse leave, except on the selected button, which must keep
        /// check_on.
        /// </summary>
        private void btnTC_Default_MouseLeave(object sender, EventArgs e)
        {
            if (this.rbCurrentTcMode != "btnTC_Default")
            {
                btnTC_Default.BackgroundImage = TorvaRia.Properties.Resources.check_off;
            }
        }
        /// <summary>
        /// Novice and Amateur use the button_hover and button_main images instead of the check
        /// images. Entering applies the hover image with no selection test.
        /// </summary>
        private void btnTC_Novice_MouseEnter(object sender, EventArgs e)
        {
            btnTC_Novice.BackgroundImage = TorvaRia.Properties.Resources.button_hover;
        }
        /// <summary>
        /// Leaving falls back to button_main unless Novice is the selected mode.
        /// </summary>
        private void btnTC_Novice_MouseLeave(object sender, EventArgs e)
        {
            if (this.rbCurrentTcMode != "btnTC_Novice")
            {
                btnTC_Novice.BackgroundImage = TorvaRia.Properties.Resources.button_main;
            }
        }
        private void btnTC_Amateur_MouseEnter(object sender, EventArgs e)
        {
            btnTC_Amateur.BackgroundImage = TorvaRia.Properties.Resources.button_hover;
        }
        private void btnTC_Amateur_MouseLeave(object sender, EventArgs e)
        {
            if (this.rbCurrentTcMode != "btnTC_Amateur")
            {
                btnTC_Amateur.BackgroundImage = TorvaRia.Properties.Resources.button_main;
            }
        }
        /// <summary>
        /// Expert follows the same hover rules as Default: the check images change only while
        /// Expert is not the selected mode.
        /// </summary>
        private void btnTC_Expert_MouseEnter(object sender, EventArgs e)
        {
            if (this.rbCurrentTcMode != "btnTC_Expert")
            {
                btnTC_Expert.BackgroundImage = TorvaRia.Properties.Resources.check_hover;
            }
        }

        private void btnTC_Expert_MouseLeave(object sender, EventArgs e)
        {
            if (this.rbCurrentTcMode != "btnTC_Expert")
            {
                btnTC_Expert.BackgroundImage = TorvaRia.Properties.Resources.check_off;
            }
        }

        /// <summary>
        /// Converts the label's location inside panTC to form coordinates with
        /// rbChildPointToScreen, then to screen coordinates with PointToScreen. The tip is then
        /// shown, keyed by the label's name string.
        /// </summary>
        private void lblTC_SwitchPos_MouseEnter(object sender, EventArgs e)
        {
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(lblTC_SwitchPos.Location, panTC.Location)), "lblTC_SwitchPos");
        }

        private void lblTC_SwitchPos_MouseLeave(object sender, EventArgs e)
        {
            // Hides whatever tip ATipForm is showing; the MouseLeave handlers in this file that
            // end with HideTip all use this same call.
            ATipForm.HideTip();
        }

        #endregion

        #region btnTC_* Click events

        /// <summary>
        /// Clicking the already selected Default button does nothing. Otherwise the shared confirm
        /// dialog must be accepted before the TC map is overwritten.
        /// </summary>
        private void btnTC_Default_Click(object sender, EventArgs e)
        {
            if (this.rbCurrentTcMode != "btnTC_Default")
            {
                // The dialog is given the current culture and translated text before ShowDialog,
                // since both are read from its static members.
                AConfirmForm.appCulture = xCulture;
                AConfirmForm.DisplayText = xCulture.TranslateMessageBox("You are about to change the factory TC parameters.\nAre you sure you want to switch modes?\n\nYour TC map is about to be overwritten!").ToString();
                bool confirmSave;
                // ShowDialog returns whether the switch was accepted and, through confirmSave,
                // whether the current map should be saved first.
                bool confirm = AConfirmForm.ShowDialog(out confirmSave);

                if (confirm)
                {
                    // Saving runs before rbCurrentTcMode or fMap.TcMode change, so the saved map
                    // is the one in place before the switch. The handler is called directly with
                    // null EventArgs.
                    if (confirmSave)
                    {
                        this.btnFooterSave_Click(this, null);
                    }

                    // The selection string is set even on FactoryNoTcSupport models, so the hover
                    // handlers treat Default as selected in both cases.
                    this.rbCurrentTcMode = "btnTC_Default";

                    // For FactoryNoTcSupport models fMap.TcMode is left as it is; every other
                    // model is set to Default.
                    if (this.rbTcMode != TcMode.FactoryNoTcSupport)
                    {
                        fMap.TcMode = TcMode.Default;
                    }

                    this.btnTC_ResetAll(btnTC_Default);
                }
            }
        }
        private void btnTC_Novice_Click(object sender, EventArgs e)
        {
        }
        private void btnTC_Amateur_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Unlike Default, Expert is refused on FactoryNoTcSupport models: a translated message box
        /// is shown and no state changes.
        /// </summary>
        private void btnTC_Expert_Click(object sender, EventArgs e)
        {
            if (this.rbTcMode == TcMode.FactoryNoTcSupport)
            {
                System.Windows.Forms.MessageBox.Show(xCulture.TranslateMessageBox("This feature is not available for this model.").ToString(),
                                                     xCulture.Translate("TC Mode").ToString());
            }
            else if (this.rbCurrentTcMode != "btnTC_Expert")
            {
                AConfirmForm.appCulture = xCulture;
                AConfirmForm.DisplayText = xCulture.TranslateMessageBox("You are about to change the factory TC parameters.\nAre you sure you want to switch modes?\n\nYour TC map is about to be overwritten!").ToString();
                bool confirmSave;
                bool confirm = AConfirmForm.ShowDialog(out confirmSave);

                if (confirm)
                {
                    if (confirmSave)
                    {
                        this.btnFooterSave_Click(this, null);
                    }

                    // Selection string, map mode and button images are updated in that order,
                    // matching the Default handler.
                    this.rbCurrentTcMode = "btnTC_Expert";

                    fMap.TcMode = TcMode.ExpertCertified;

                    this.btnTC_ResetAll(btnTC_Expert);
                }
            }
        }

        /// <summary>
        /// Clears both check-style buttons first, then rbHandleBtnTcChanged marks the chosen one
        /// check_on. Reversing the order would clear the new selection. The Novice and Amateur
        /// images are not touched here.
        /// </summary>
        private void btnTC_ResetAll(System.Windows.Forms.Button btnTC)
        {
            #region Reset all back to a "normal" state
            
            this.btnTC_Default.BackgroundImage = TorvaRia.Properties.Resources.check_off;
            this.btnTC_Expert.BackgroundImage = TorvaRia.Properties.Resources.check_off;

            #endregion

            rbHandleBtnTcChanged(btnTC);
        }

        #endregion

        /// <summary>
        /// Applies a TC mode chosen by button. It closes the cell-adjust form, saves grid edits,
        /// points fRbTcMode at fMap and calls SetTcMode for the button's mode. It then marks the
        /// button checked and refreshes grids and sliders so they show the new map.
        /// </summary>
        private void rbHandleBtnTcChanged(System.Windows.Forms.Button btnTC)
        {
            // The adjust-selected-cells form is hidden first, so it is not left open over grids
            // about to be refreshed.
            fAdjustSelectedCellsForm.Visible = false;

            // Edits still pending in the grids are saved before the mode is applied, so they are
            // not lost when the grids are refreshed below.
            this.SaveCurrentGridEdits();

            #region Set the current TC Mode

            // tcMap must point at the current map before SetTcMode is called, because the mode is
            // applied through fRbTcMode.
            fRbTcMode.tcMap = fMap;

            // The switch keys on the control's Name, so a renamed button would no longer map to a
            // mode. With an unmatched name, no mode is set, but the button is still marked checked
            // and the grids are refreshed.
            switch (btnTC.Name)
            {
                case "btnTC_Default":
                    fRbTcMode.SetTcMode(TcMode.Default);
                    break;
                case "btnTC_Novice":
                    fRbTcMode.SetTcMode(TcMode.Novice);
                    break;
                case "btnTC_Amateur":
                    fRbTcMode.SetTcMode(TcMode.Amateur);
                    break;
                case "btnTC_Expert":
                    fRbTcMode.SetTcMode(TcMode.ExpertCertified);
                    break;
            }

            #endregion
            #region Set the corresponding button checked

            btnTC.BackgroundImage = TorvaRia.Properties.Resources.check_on;

            #endregion

            // Grids are refreshed before the sliders are updated, after the mode has been set on
            // the map.
            this.RefreshGrids();
            this.rbUpdateSliders();
        }

        #region tbTC_Gear* ValueChanged event handlers/functions

        /// <summary>
        /// The slider's MinValue stands for OFF. At the minimum, the factory trim from
        /// TcTrimByGear.FactoryValue is stored instead and the box shows OFF. If MinValue were 0, a
        /// slider at 0 would store the factory value and a slider at 3 would store 3 and show 3.
        /// </summary>
        private void tbTC_Gear1_ValueChanged(object sender, EventArgs e)
        {
            int trimVal = tbTC_Gear1.Value;

            if (trimVal == tbTC_Gear1.MinValue)
            {
                // Convert.ToInt16 throws OverflowException if the factory value is outside the
                // 16-bit range.
                trimVal = Convert.ToInt16(TcTrimByGear.FactoryValue);
                txtTC_Gear1.Text = "OFF";
            }
            else
            {
                txtTC_Gear1.Text = tbTC_Gear1.Value.ToString();
            }

            // Gear N writes index pair (0, N-1) of TcTrimTable, so gears 1 to 6 use second indices
            // 0 to 5. WriteMap then persists the change immediately.
            fMap.TcTrimTable.SetCellByIndex(0, 0, trimVal);
            fMap.WriteMap();
        }
        private void tbTC_Gear2_ValueChanged(object sender, EventArgs e)
        {
            int trimVal = tbTC_Gear2.Value;

            if (trimVal == tbTC_Gear2.MinValue)
            {
                trimVal = Convert.ToInt16(TcTrimByGear.FactoryValue);
                txtTC_Gear2.Text = "OFF";
            }
            else
            {
                txtTC_Gear2.Text = tbTC_Gear2.Value.ToString();
            }

            fMap.TcTrimTable.SetCellByIndex(0, 1, trimVal);
            fMap.WriteMap();
        }
        private void tbTC_Gear3_ValueChanged(object sender, EventArgs e)
        {
            int trimVal = tbTC_Gear3.Value;

            if (trimVal == tbTC_Gear3.MinValue)
            {
                trimVal = Convert.ToInt16(TcTrimByGear.FactoryValue);
                txtTC_Gear3.Text = "OFF";
            }
            else
            {
                txtTC_Gear3.Text = tbTC_Gear3.Value.ToString();
            }

            fMap.TcTrimTable.SetCellByIndex(0, 2, trimVal);
            fMap.WriteMap();
        }
        private void tbTC_Gear4_ValueChanged(object sender, EventArgs e)
        {
            int trimVal = tbTC_Gear4.Value;

            if (trimVal == tbTC_Gear4.MinValue)
            {
                trimVal = Convert.ToInt16(TcTrimByGear.FactoryValue);
                txtTC_Gear4.Text = "OFF";
            }
            else
            {
                txtTC_Gear4.Text = tbTC_Gear4.Value.ToString();
            }

            fMap.TcTrimTable.SetCellByIndex(0, 3, trimVal);
            fMap.WriteMap();
        }
        private void tbTC_Gear5_ValueChanged(object sender, EventArgs e)
        {
            int trimVal = tbTC_Gear5.Value;

            if (trimVal == tbTC_Gear5.MinValue)
            {
                trimVal = Convert.ToInt16(TcTrimByGear.FactoryValue);
                txtTC_Gear5.Text = "OFF";
            }
            else
            {
                txtTC_Gear5.Text = tbTC_Gear5.Value.ToString();
            }

            fMap.TcTrimTable.SetCellByIndex(0, 4, trimVal);
            fMap.WriteMap();
        }
        private void tbTC_Gear6_ValueChanged(object sender, EventArgs e)
        {
            int trimVal = tbTC_Gear6.Value;

            if (trimVal == tbTC_Gear6.MinValue)
            {
                trimVal = Convert.ToInt16(TcTrimByGear.FactoryValue);
                txtTC_Gear6.Text = "OFF";
            }
            else
            {
                txtTC_Gear6.Text = tbTC_Gear6.Value.ToString();
            }

            fMap.TcTrimTable.SetCellByIndex(0, 5, trimVal);
            fMap.WriteMap();
        }

        #endregion

        #region txtTC/tbTC KeyPress events

        /// <summary>
        /// TC gear boxes use the same KeyPress helper, each paired with the tbTC_Gear* slider of
        /// the same number.
        /// </summary>
        private void txtTC_Gear1_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtTC_Gear1, tbTC_Gear1, e);
        }
        private void txtTC_Gear2_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtTC_Gear2, tbTC_Gear2, e);
        }
        private void txtTC_Gear3_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtTC_Gear3, tbTC_Gear3, e);
        }
        private void txtTC_Gear4_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtTC_Gear4, tbTC_Gear4, e);
        }
        private void txtTC_Gear5_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtTC_Gear5, tbTC_Gear5, e);
        }
        private void txtTC_Gear6_KeyPress(object sender, KeyPressEventArgs e)
        {
            xShared.rbSpinButtonKeyPress(txtTC_Gear6, tbTC_Gear6, e);
        }

        // [Leave]

        private void txtTC_Gear1_Leave(object sender, EventArgs e)
        {
            // After parsing, OFF is written back when the value lands on MinValue. The box then
            // shows the same text as the ValueChanged handler, whatever text the parse left in it.
            tbTC_Gear1.Value = xShared.rbSpinButtonParse(txtTC_Gear1, tbTC_Gear1);

            if (tbTC_Gear1.Value == tbTC_Gear1.MinValue)
            {
                txtTC_Gear1.Text = "OFF";
            }
        }
        private void txtTC_Gear2_Leave(object sender, EventArgs e)
        {
            tbTC_Gear2.Value = xShared.rbSpinButtonParse(txtTC_Gear2, tbTC_Gear2);

            if (tbTC_Gear2.Value == tbTC_Gear2.MinValue)
            {
                txtTC_Gear2.Text = "OFF";
            }
        }
        private void txtTC_Gear3_Leave(object sender, EventArgs e)
        {
            tbTC_Gear3.Value = xShared.rbSpinButtonParse(txtTC_Gear3, tbTC_Gear3);

            if (tbTC_Gear3.Value == tbTC_Gear3.MinValue)
            {
                txtTC_Gear3.Text = "OFF";
            }
        }
        private void txtTC_Gear4_Leave(object sender, EventArgs e)
        {
            tbTC_Gear4.Value = xShared.rbSpinButtonParse(txtTC_Gear4, tbTC_Gear4);

            if (tbTC_Gear4.Value == tbTC_Gear4.MinValue)
            {
                txtTC_Gear4.Text = "OFF";
            }
        }
        private void txtTC_Gear5_Leave(object sender, EventArgs e)
        {
            tbTC_Gear5.Value = xShared.rbSpinButtonParse(txtTC_Gear5, tbTC_Gear5);

            if (tbTC_Gear5.Value == tbTC_Gear5.MinValue)
            {
                txtTC_Gear5.Text = "OFF";
            }
        }
        private void txtTC_Gear6_Leave(object sender, EventArgs e)
        {
            tbTC_Gear6.Value = xShared.rbSpinButtonParse(txtTC_Gear6, tbTC_Gear6);

            if (tbTC_Gear6.Value == tbTC_Gear6.MinValue)
            {
                txtTC_Gear6.Text = "OFF";
            }
        }

        #endregion
        #endregion

        #region Per-gear Settings: KeyUp events

        #region QUICK SHIFT

        /// <summary>
        /// KeyUp is routed separately from KeyPress, to xShared.rbSpinButtonKeyUp, with the same
        /// text box and slider pair. The fuel gear and front/rear pairs share this region with the
        /// QS ones.
        /// </summary>
        private void txtFuel_Gear1_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtFuel_Gear1, tbFuel_Gear1, e);
        }
        private void txtFuel_Gear2_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtFuel_Gear2, tbFuel_Gear2, e);
        }
        private void txtFuel_Gear3_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtFuel_Gear3, tbFuel_Gear3, e);
        }
        private void txtFuel_Gear4_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtFuel_Gear4, tbFuel_Gear4, e);
        }
        private void txtFuel_Gear5_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtFuel_Gear5, tbFuel_Gear5, e);
        }
        private void txtFuel_Gear6_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtFuel_Gear6, tbFuel_Gear6, e);
        }
        private void txtFuel_Front_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtFuel_Front, tbFuel_Front, e);
        }
        private void txtFuel_Rear_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtFuel_Rear, tbFuel_Rear, e);
        }
        private void txtQS_RPM1_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtQS_RPM1, tbQS_RPM1, e);
        }
        private void txtQS_RPM2_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtQS_RPM2, tbQS_RPM2, e);
        }
        private void txtQS_RPM3_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtQS_RPM3, tbQS_RPM3, e);
        }
        private void txtQS_RPM4_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtQS_RPM4, tbQS_RPM4, e);
        }
        private void txtQS_RPM5_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtQS_RPM5, tbQS_RPM5, e);
        }
        private void txtQS_Gear1_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtQS_Gear1, tbQS_Gear1, e);
        }
        private void txtQS_Gear2_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtQS_Gear2, tbQS_Gear2, e);
        }
        private void txtQS_Gear3_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtQS_Gear3, tbQS_Gear3, e);
        }
        private void txtQS_Gear4_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtQS_Gear4, tbQS_Gear4, e);
        }
        private void txtQS_Gear5_KeyUp(object sender, KeyEventArgs e)
        {
           xShared.rbSpinButtonKeyUp(txtQS_Gear5, tbQS_Gear5, e);
        }

        #endregion
        #region STABILITY CONTROL

        /// <summary>
        /// TC gear boxes forward KeyUp the same way, one handler per gear from 1 to 6.
        /// </summary>
        private void txtTC_Gear1_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtTC_Gear1, tbTC_Gear1, e);
        }
        private void txtTC_Gear2_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtTC_Gear2, tbTC_Gear2, e);
        }
        private void txtTC_Gear3_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtTC_Gear3, tbTC_Gear3, e);
        }
        private void txtTC_Gear4_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtTC_Gear4, tbTC_Gear4, e);
        }
        private void txtTC_Gear5_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtTC_Gear5, tbTC_Gear5, e);
        }
        private void txtTC_Gear6_KeyUp(object sender, KeyEventArgs e)
        {
            xShared.rbSpinButtonKeyUp(txtTC_Gear6, tbTC_Gear6, e);
        }

        #endregion
        #endregion

        #region Other main form event handlers/functions

        /// <summary>
        /// Records the row and column of the last grid cell the mouse entered. The fields are
        /// overwritten on every cell entered, so they always hold the latest hovered cell.
        /// </summary>
        private void largeGrid_CellMouseEnter
            (object sender, EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventArgs e)
        {
            rbCurCellRowIndex = e.RowIndex;
            rbCurCellColIndex = e.ColIndex;
        }

        /// <summary>
        /// Turns RPM tracking off in both places it is kept: the fTrackingRpm flag and the gauge's
        /// Gauge_TrackOn.
        /// </summary>
        private void opText_Click(object sender, EventArgs e)
        {
            fTrackingRpm = false;
            gaugesMapGearFuel1.Gauge_TrackOn = false;
        }

        /// <summary>
        /// The gauge flag is toggled first and is the source of truth. fTrackingRpm and the menu
        /// checkmark are copied from it so all three agree.
        /// </summary>
        private void fContextMenuTrackOn_Click(object sender, EventArgs e)
        {
            gaugesMapGearFuel1.Gauge_TrackOn = !gaugesMapGearFuel1.Gauge_TrackOn;
            fTrackingRpm = gaugesMapGearFuel1.Gauge_TrackOn;
            fContextMenuTrackOn.Checked = fTrackingRpm;
        }

        private void fContextMenuRpmMarker_Click(object sender, EventArgs e)
        {            
            // When the marker is off, the user is prompted for a value. When it is on, the click
            // turns it off.
            if (fContextMenuRpmMarker.Checked == false)
            {
                // Display InputBox control and accept user entry upon OK button click
                string RpmValue = Microsoft.VisualBasic.Interaction.
                    InputBox(xCulture.Translate("Please enter RPM limit value:").ToString(),
                             xCulture.Translate("Set RPM Marker").ToString(), rbRpmMarkerValue.ToString(), -1, -1);

                short parsedRpm;
                // Parsing into a short means anything above 32767 fails and leaves the marker
                // state unchanged.
                if (xShared.IsNumeric(RpmValue) && Int16.TryParse(RpmValue, out parsedRpm))
                {
                    // The parsed value is stored even when it is out of range, so it becomes the
                    // prefilled value the next time the prompt opens.
                    rbRpmMarkerValue = parsedRpm;

                    // The range is inclusive: 500 and 17500 show the marker, while 499 or 17501
                    // hide it and leave the menu unchecked.
                    if (rbRpmMarkerValue >= 500 && rbRpmMarkerValue <= 17500)
                    {
                        fContextMenuRpmMarker.Checked = true;
                        rbSetRpmMarker();
                    }
                    else
                    {
                        rpmMarker.Visible = false;
                        fContextMenuRpmMarker.Checked = false;
                    }
                }
            }
            else
            {
                // Turning the marker off hides it, unchecks the menu and relabels it with the
                // translated Off text. rbRpmMarkerValue is kept.
                rpmMarker.Visible = false;
                fContextMenuRpmMarker.Checked = false;
                fContextMenuRpmMarker.Text = xCulture.Translate("Set RPM Marker").ToString() + " - " +
                                             xCulture.Translate("Off").ToString();
            }
        }

        /// <summary>
        /// Places the marker only when the value is positive and the menu item is checked; in any
        /// other case the marker is hidden.
        /// </summary>
        private void rbSetRpmMarker()
        {
            if (rbRpmMarkerValue > 0 && fContextMenuRpmMarker.Checked == true)
            {
                if (rpmMarker.Visible == false)
                {
                    rpmMarker.Visible = true;
                }

                // Row 1's height is used as the standard row height and the last row's height as
                // the header height, so largeGrid needs at least two rows here.
                int rbTrueRowHeight = largeGrid.Rows[1].Height;
                int rbTrueColWidth = largeGrid.Cols[1].Width;
                int rbHeaderColWidth = largeGrid.Cols[0].Width;
                int rbHeaderRowHeight = largeGrid.Rows[largeGrid.Rows.Count - 1].Height;

                rpmMarker.Top = largeGrid.Top;
                // The gauge returns the x position for the RPM value, and 1.5 marker widths are
                // added. Convert.ToInt16 rounds half to even, so a width of 3 gives 4.5 and rounds
                // to 4, while a width of 5 gives 7.5 and rounds to 8.
                rpmMarker.Left = gaugesRPM1.RenderGaugeRpmMarker(rbRpmMarkerValue) +
                                 Convert.ToInt16(rpmMarker.Width * 1.5);
                // Height covers Rows.Count - 2 standard rows plus the last row. With 12 rows of
                // height 20 and a last row of 25, this gives 20 × 10 + 25 = 225.
                rpmMarker.Height = (rbTrueRowHeight * (largeGrid.Rows.Count - 2)) + rbHeaderRowHeight;
            }
            else
            {
                rpmMarker.Visible = false;
            }
        }

        /// <summary>
        /// Opens a fixed external web page through xShared.rbLaunchBrowser; the other link pictures
        /// below do the same with their own addresses.
        /// </summary>
        private void picCompanyLogo_Click(object sender, EventArgs e)
        {
            xShared.rbLaunchBrowser("http://www.vendor.example");
        }

        private void picFacebook_Click(object sender, EventArgs e)
        {
            xShared.rbLaunchBrowser("http://www.facebook.com/pages/Vendor/000000000000");
        }

        private void picTwitter_Click(object sender, EventArgs e)
        {
            xShared.rbLaunchBrowser("http://www.vendor.example/index.php/maps-research-database");
        }

        /// <summary>
        /// Hover swaps the link picture to its highlighted image, and MouseLeave swaps it back.
        /// </summary>
        private void picFacebook_MouseEnter(object sender, EventArgs e)
        {
            picFacebook.BackgroundImage = TorvaRia.Properties.Resources.facebook_link_hover;
        }
        private void picFacebook_MouseLeave(object sender, EventArgs e)
        {
            picFacebook.BackgroundImage = TorvaRia.Properties.Resources.facebook_link;
        }
        /// <summary>
        /// picTwitter's Location goes straight to PointToScreen, without rbChildPointToScreen, so
        /// it is treated as a form coordinate.
        /// </summary>
        private void picTwitter_MouseEnter(object sender, EventArgs e)
        {
            picTwitter.BackgroundImage = TorvaRia.Properties.Resources.maps_database_hover;
            xShared.rbShowToolTip(this, this.PointToScreen(picTwitter.Location), "picTwitter");
        }

        /// <summary>
        /// Restores the normal image and hides the tip shown on MouseEnter.
        /// </summary>
        private void picTwitter_MouseLeave(object sender, EventArgs e)
        {
            picTwitter.BackgroundImage = TorvaRia.Properties.Resources.maps_database;
            ATipForm.HideTip();
        }

        /// <summary>
        /// This label sits inside panQS_gridplace rather than panTC, so that panel's location is
        /// the offset used.
        /// </summary>
        private void lblQS_Gear_desc_MouseEnter(object sender, EventArgs e)
        {
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(lblQS_Gear_desc.Location, panQS_gridplace.Location)), "lblQS_Gear_desc");
        }

        private void lblQS_Gear_desc_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        private void lblTC_Mode_Default_MouseEnter(object sender, EventArgs e)
        {
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(lblTC_Mode_Default.Location, panTC.Location)), "lblTC_Mode_Default");
        }

        private void lblTC_Mode_Default_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        private void lblTC_Mode_Expert_MouseEnter(object sender, EventArgs e)
        {
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(lblTC_Mode_Expert.Location, panTC.Location)), "lblTC_Mode_Expert");
        }

        private void lblTC_Mode_Expert_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        private void lblTC_Gear_desc_MouseEnter(object sender, EventArgs e)
        {
            xShared.rbShowToolTip(this, this.PointToScreen(xShared.rbChildPointToScreen(lblTC_Gear_desc.Location, panTC.Location)), "lblTC_Gear_desc");
        }

        private void lblTC_Gear_desc_MouseLeave(object sender, EventArgs e)
        {
            ATipForm.HideTip();
        }

        /// <summary>
        /// Opens the settings dialog and, if the language was changed there, reinitialises the
        /// culture for this form.
        /// </summary>
        private void cmdTab_Settings_Click(object sender, EventArgs e)
        {
            // The culture name is captured before the dialog, so a change can be detected once it
            // closes.
            string tmpCulture = xCulture.UserCultureName;
            // The tab shows the tab_diag image while the dialog is open and goes back to
            // tab_topgray afterwards.
            this.cmdTab_Settings.BackgroundImage = TorvaRia.Properties.Resources.tab_diag;

            forms.frmSettings settingsForm = new forms.frmSettings();
            settingsForm.appCulture = xCulture;
            // ShowDialog blocks until the settings form closes, so the comparison below sees the
            // final choice.
            settingsForm.ShowDialog();
            settingsForm = null;

            this.cmdTab_Settings.BackgroundImage = TorvaRia.Properties.Resources.tab_topgray;

            // Only a changed culture triggers the re-setup: the culture is initialised, the global
            // font is set from the form's current width and height, and then rbCultureSetup runs.
            if (xCulture.UserCultureName != tmpCulture)
            {
                xCulture.InitializeCulture(xCulture.UserCultureName);
                xCulture.SetGlobalFont(this.Width, this.Height);
                rbCultureSetup();
            }
        }
        private void cmdTab_Settings_MouseEnter(object sender, EventArgs e)
        {
            // Hover swaps the tab image; MouseLeave restores tab_topgray and hides any tip.
            this.cmdTab_Settings.BackgroundImage = TorvaRia.Properties.Resources.tab_sett;
            Point cmdLocation = new Point(this.cmdTab_Settings.Location.X - 100, this.cmdTab_Settings.Location.Y);
        }

        private void cmdTab_Settings_MouseLeave(object sender, EventArgs e)
        {            
            this.cmdTab_Settings.BackgroundImage = TorvaRia.Properties.Resources.tab_topgray;
            ATipForm.HideTip();
        }

        #endregion

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true and
        /// the container exists. The base Form cleanup runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
