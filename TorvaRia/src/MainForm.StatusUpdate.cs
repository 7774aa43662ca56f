using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using EvteRio.Windows.iGridLib;

namespace TorvaRia
{
	/// <summary>
	/// The main menu for the user interface
	/// </summary>
	public partial class MainForm : Form, IReconnectDialog
	{
        private void RenderLinearGaugeTicks(Graphics graphics)
        {
            // ** for linear style gauge
            int xVertical, yLowRpmEnd, yHighRpmEnd, xText, xHighRpmEnd; // values are empirical to bitmaps, not a general fact about linear gauges.
            if (IsQualeza())
            {
                xVertical = 939; // x value of vertical line for marks.
                yLowRpmEnd = 246; // first top of marks.
                yHighRpmEnd = 543;
                xText = 893;
                xHighRpmEnd = 981; // special extended length end of marks on the 12.5 and 13.5 lines.
            }
            else
            {
                xVertical = 722; // x value of vertical line for marks.
                yLowRpmEnd = 61; // first top of marks.
                yHighRpmEnd = 361;
                xText = 681;
                xHighRpmEnd = 774; // special extended length end of marks on the 12.5 and 13.5 lines.
            }

            // calculate start and finish RPM values
            // calculate increments between based on number of displayed markers and start/finish
            //
            int iRpmLowLimit = 1100;
            int iRpmHighLimit = 1500;
            int iIncrement = 25;
            int iIncrementsPerWord = 2;
            
            
            // (1500 - 1100) / 25 + 1 = 17 markers, which is 16 gaps between the first and last y.
            int iNumOfMarkers = (iRpmHighLimit - iRpmLowLimit) / iIncrement + 1;

            using(Pen pen = new Pen(Brushes.Black, 2))
            // draw the lines, top to bottom - descending order 1500, 1475, etc.
            using (Font font = new Font("Arial", 10, FontStyle.Bold))
            {
                int iRpmAct = iRpmHighLimit;
                int yActual = yLowRpmEnd;
                int iMarkerLoopCnt = 0;
                while (iRpmAct >= iRpmLowLimit)
                {
                    // Multiplying before dividing keeps integer rounding to under a pixel per
                    // mark. For the non-Qualeza layout, marker 1 lands at 61 + 300 * 1 / 16 = 79.
                    yActual = yLowRpmEnd + (yHighRpmEnd - yLowRpmEnd) * iMarkerLoopCnt / (iNumOfMarkers - 1);
                    // evenly divisible check of remainder:
                    // if loop cnt / iIncPerWord has zero remainder, do a text
                    if (0 == (iMarkerLoopCnt % iIncrementsPerWord))
                    {
                        string sRpm = iRpmAct.ToString();
                        // Assumes a four-digit RPM. 1250 becomes "12" + separator + "5". The
                        // limits 1100..1500 keep every value four digits long.
                        sRpm = sRpm.Substring(0, 2) + AAppInfo.DecimalSep + sRpm.Substring(2, 1); // e.g. 10.0, 11.2, etc.
                        TextRenderer.DrawText(graphics, sRpm, font, new Point(xText, yActual), Color.Black, TextFormatFlags.VerticalCenter);

                        // draw the extra length mark for 12.5 and 13.5,
                        // thus making them appear longer than all other values.
                        Size size = TextRenderer.MeasureText(sRpm, font);// insert a gap for the incoming text
                        int iGap = 3; // guess at padding
                        int iEndOfLine = xVertical - 1; // adjust by one pixel to a) allow for end width of line b) allow for tiny printing mistakes
                        if (1250 == iRpmAct || 1350 == iRpmAct)
                        {
							iEndOfLine = xHighRpmEnd;
                        }
                        graphics.DrawLine(pen, xText + size.Width - iGap, yActual, iEndOfLine, yActual);
                    }
                    else // otherwise, draw small vertical line
                    {
                        graphics.DrawLine(Pens.Black, xVertical - 5, yActual, xVertical - 2, yActual);
                    }
                    // to account for remainder, always break after the final display Rpm value
                    iRpmAct -= iIncrement;
                    // Leaves after drawing the 1100 mark without advancing the count. The while
                    // condition would stop the loop too.
                    if (iRpmLowLimit > iRpmAct)
                    {
                        break;
                    }
                    iMarkerLoopCnt++;
                }
            }
        }
        
        
        /// <summary>
        /// Maps the true RPM onto the gauge bitmap, whose printed scale is not linear. Between two
        /// datum points it interpolates linearly in the matching bitmap segment. For example, 4500
        /// falls in 4000..5000, giving 3600 + 500 * 950 / 1000 = 4075, and 4075 / 18000 is about
        /// 0.226.
        /// </summary>
        private double GetAdjustedGaugeRpmFrac()
        {
            int[] aDatumRpm = new int[] { 0, 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000, 11000, 12000, 13000, 14000, 15000, 16000, 17000, 18000 };
            int[] aBitmapRpm = new int[] { 0, 900, 1800, 2700, 3600, 4550, 5450, 6500, 7700,  8900, 10100, 11300, 12400, 13400, 14300, 15200, 16150, 17000, 18000 };

            int iDisplayRpm = GetDisplayRpm();
            for (int i = 0; i < aDatumRpm.Length - 1; ++i)
            {
                int iLowerRpm = aDatumRpm[i + 0];
                int iHigherRpm = aDatumRpm[i + 1];

                int iScaledLowerRpm = aBitmapRpm[i + 0];
                int iScaledHigherRpm = aBitmapRpm[i + 1];

                if (iDisplayRpm >= iLowerRpm && iDisplayRpm <= iHigherRpm)
                {
                    double geodesic = iScaledLowerRpm + (double)(iDisplayRpm - iLowerRpm) * (iScaledHigherRpm - iScaledLowerRpm) / (iHigherRpm - iLowerRpm);
                    return geodesic / 18000.0;
                }
            }

            // Any RPM outside 0..18000 returns 1, which is full scale. An RPM on a datum boundary
            // matches the lower segment first, and both segments give the same value there.
            return 1;
        }

        private void RenderCircularGauges(Graphics g)
        {
            double fAdjgRpmFrac = GetAdjustedGaugeRpmFrac();

            int iTpsPct;
            fDdb.ReadFromCache("s.tps", out iTpsPct);
            double fTpsFrac = iTpsPct / 100.0;

            gaugesTPS1.Gauge_Value = iTpsPct;

            // Each tick the needle moves half way towards the new reading, so after a step change
            // about 94% of the step (1 - 1/16) is shown after four renders. The TPS gauge above
            // was already given the raw, unsmoothed percentage.
            fAdjgRpmFrac = (fLastRpmFrac + fAdjgRpmFrac) / 2.0; // average with previous value to smooth out needle motion
            fLastRpmFrac = fAdjgRpmFrac;
            fTpsFrac = (fLastTpsFrac + fTpsFrac) / 2.0;
            fLastTpsFrac = fTpsFrac;

            int x1, y1, y2;
            if (IsQualeza())
            {
                x1 = 111; // center pivot of both needles
                y1 = 133; // center pivot of single RPM gauge
                y2 = 374; // center pivot of TPS on RPM gauge. note: only applicable in certain circumstances
            }
            else
            {
                x1 = 909; // center pivot of both needles
                y1 = 106; // center pivot of single RPM gauge
                y2 = 305; // center pivot of TPS on RPM gauge. note: only applicable in certain circumstances
            }

            RenderCircularGauge(g, new Point(x1, y1), fAdjgRpmFrac, 61, 243);
            
            // With SIXTH_GEAR only the RPM needle is drawn. fTpsFrac is still smoothed and stored.
            bool bSingleGaugeMode = fMap.HasFeature(InstalledFeature.SIXTH_GEAR);
            if (!bSingleGaugeMode)
            {
                RenderCircularGauge(g, new Point(x1, y2), fTpsFrac, 65, 233);
            }
        }

        private void RenderCircularGauge(Graphics g, Point pt, double fraction, int alpha, int beta)
        {
            // Clamped to 0..1, so the RPM needle stays within 61..304 degrees and the TPS needle
            // within 65..298 degrees.
            fraction = Math.Min(Math.Max(fraction, 0.0), 1.0);

            int iAngle = (int)(alpha + fraction * beta);

            // needleTop - top of the RPM and TPS needles (although the needle is three-dimensional,
            // there should always be some part of the top of the needle that is mostly the same)
            Point needleTop = new Point(14, 15);

            g.TranslateTransform(pt.X, pt.Y);
            g.RotateTransform(iAngle);
            // RotateTransform and TranslateTransform prepend by default, so the bitmap is first
            // shifted so that needleTop sits at the origin, then rotated, then moved to the pivot.
            // Swapping these calls would swing the needle around its bitmap corner instead of its
            // hub.
            g.TranslateTransform(-needleTop.X, -needleTop.Y);
            Image gauge = AResourceLib.LoadBmpFromAutoElementRes(kGaugeNeedle);
            g.DrawImage(gauge, 0, 0);
            // Clears every transform on g, including any the caller set, so later drawing is not
            // rotated.
            g.ResetTransform();
        }
        
		private void statusUpdateTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				// A changed connect count means the device reconnected. The cache is cleared
				// before the reads so no stale value is shown. The stored count is updated only
				// after the refresh succeeds, so if a step throws, the catch logs it and the next
				// tick tries the whole refresh again.
				if (fDdb.NumberOfDeviceConnectsDetected != fLastKnownNumberOfVersionChangesDetected)
				{
					AComPort.DebugPrint("Refreshing main form, due to device disconnect detect");
					fDdb.ResetCache(); // invalidate all our readings, since the device is likely back to map 1
					fMap.ReadFromDeviceEnqueueOnly(); // safe but annoying hammer to make sure we won't get blank displays
					fMap.ReadAfrResults();
					fMap.ReadMap();
					RefreshTabDisplayables(true);
					fLastKnownNumberOfVersionChangesDetected = fDdb.NumberOfDeviceConnectsDetected;
					rbUpdateSliders(); // make sure sliders point to right values after device switch
				}
                UpdateEnabledStatus(); // always do that to catch when the dialog has been closed.
				// While the connect dialog is open, no device polling or display refresh happens.
				// Only the title and enabled state above are updated.
				if (null != fConnectForm && fConnectForm.Visible)  // Makes sure we are at the very front of the MainMap.  Used to disable all other tabs.
				{
					fConnectForm.TopMost = true; // Makes sure we are at the very front of the MainMap.  Used to disable all other tabs.
					return;
				}
				
				// The mapping timer runs in every AFR mode except OFF.
				mappingUpdateTimer.Enabled = (AfrMode.OFF != fMap.AfrMode);

                statusUpdateTimer.Interval = AComPort.DebugMode ? 1000 : 50;
                fDdb.ReadFromDevice("s");
				
				if (ASimulationParser.IsSimulationActive())
				{
					// Advances one simulation sample per 20 ms of timer interval: 2 samples at 50
					// ms, 50 samples at 1000 ms.
					for (int i = 0; i < statusUpdateTimer.Interval/20; i++)
					{
						ASimulationParser.GetNextValues();
					}
				}

                fMap.UpdateAfrCollectionDataPoint();
                //
				// Update our gauges.
				//
                int iAfrGaugeValue = 0;
                int iAfr;
                if (fMap.IsSet(DiagnosticCode.AFR_SENSOR))
                {
                    fDdb.ReadFromCache("s.afr_sensor", out iAfr);
                    iAfr = fMap.GetDisplayableAfr(iAfr);
                    // Linear scale from displayable AFR to gauge percent: 110 gives 0, 130 gives
                    // 50, 150 gives 100. Nothing here clamps values outside 110..150. When the
                    // diagnostic is not set, the gauge gets 0.
                    iAfrGaugeValue = (iAfr - 110) * 100 / 40;
                }
				fGauges[kGaugeAfr].SetValue(iAfrGaugeValue);

                bool wasMap1Active = fMap.IsMap1; // self-consistent evaluations, because we might change active map
				int iCurrentMap;
                fDdb.ReadFromCache("s.map_number", out iCurrentMap);
                // Only map number 2 selects map 2. Every other value counts as map 1.
                bool isMap1Active = (2 != iCurrentMap);

                // Both map flags are taken before IsMap1 is changed, so the XOR is true only on
                // the tick where the active map switched.
                if (wasMap1Active ^ isMap1Active) // use XOR as an indicator of a change to map values, which updates sliders.
                {
                    fMap.IsMap1 = isMap1Active;
                    rbUpdateSliders();
                }
                
                RefreshTabDisplayables(wasMap1Active ^ isMap1Active); // can't use former transient definition, due to Device Displayable calls during eval.

                if (fTrackingRpm)
                {
                    ScrollCurrentRpmIntoView();
                }
                else
                {
                    // Without a current cell the cross-hairs are hidden.
                    if(null != largeGrid.CurCell)
					    rbSetGridCrossHairs(largeGrid.CurCell.RowIndex, largeGrid.CurCell.ColIndex, false);
                    else
					    rbSetGridCrossHairs(0, 0, true);
                }
                
                fContextMenuTrackOn.Checked = fTrackingRpm;
                formContentPanel.Invalidate();
                
                rbUpdateGauges();
            }
			catch (Exception x)
			{
				AComPort.DebugPrint(x.ToString());
			}
		}

        private void ScrollCurrentRpmIntoView()
        {
            try
            {
                int xCrossHair;
                int yCrossHair;
                int gearIndex;
                fMap.GetCurrentOperatingPoint(out xCrossHair, out yCrossHair, out gearIndex);
                // The operating point counts TPS from the bottom, while grid row 0 is the top row.
                // For example, y = 3 becomes row 8. Values above 11 are clamped to row 0. Column 0
                // holds the labels, so the RPM index moves right by one.
                yCrossHair = 11 - yCrossHair;
                yCrossHair = Math.Max(0, yCrossHair);
                xCrossHair++;

                largeGrid.Cols[xCrossHair].EnsureVisible();
                largeGrid.SetCurCell(yCrossHair, xCrossHair);
                
                // in extended displays, user selections override auto tracking selections
                // iterate on selected cells, because only those should ever be deselected
                for (int i = largeGrid.SelectedCells.Count - 1; i >= 0; i--)
                {
                    iGCell cell = largeGrid.SelectedCells[i];
                    if(cell.RowIndex != yCrossHair || cell.ColIndex != xCrossHair)
                        cell.Selected = false;
                }
                largeGrid.Cells[yCrossHair, xCrossHair].Selected = true;
                rbSetGridCrossHairs(yCrossHair, xCrossHair, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.ToString());
            }
        }
        
        private void rbSetGridCrossHairs(int tpsIndex, int rpmIndex, bool bDisable)
        {
            if (bDisable)
            {
                opText.Visible = false;
                opLeft.Visible = false;
                opLeft2.Visible = false;
                opTop.Visible = false;
                opRight.Visible = false;
                opBottom.Visible = false;
            }
            else if (gaugesMapGearFuel1.Gauge_TrackOn && gaugesMapGearFuel1.Gauge_TrackOn_Visible && chkShowCrossHairs.Checked)
            {
                if (!opText.Visible)
                {
                    opText.Visible = true;
                }
                // Positions assume every row has this row's height and every column this column's
                // width. With 20 px rows, row 3 starts 60 px below the grid top.
                int tpsClientHeight = largeGrid.Rows[tpsIndex].Height; // rectangle height in client coords
                int rpmClientWidth = largeGrid.Cols[rpmIndex].Width;
                int xLeft = largeGrid.Cols[0].Width; // width of the TPS label column
                int yBottom = largeGrid.Rows[largeGrid.Rows.Count - 1].Height; // width of the bottom TPS row

                if (null != largeGrid.Cells[tpsIndex, rpmIndex].Value)
                {
                    opText.Text = largeGrid.Cells[tpsIndex, rpmIndex].Value.ToString();
                }
                else
                {
                    opText.Text = "";
                }

                // determine overlap scrolling rectangle adjustments
                // not bordered by any of the display controls
                opText.Left = largeGrid.Left + rpmClientWidth * rpmIndex - 4;
                opText.Top = largeGrid.Top + tpsClientHeight * tpsIndex - 4;
                opText.Width = rpmClientWidth + 6;
                opText.Height = tpsClientHeight + 6;

                // Horizontal lines are drawn only when TPS is above 2, and vertical lines only
                // when RPM is above 500.
                if (gaugesTPS1.Gauge_Value > 2) // don't draw left and right near 0 and 100, treated as special cases
                {
                    if (!opLeft.Visible)
                    {
                        opLeft.Visible = true;
                    }
                    opLeft.Left = (largeGrid.Left + xLeft);
                    opLeft.Top = (gaugesTPS1.Top + gaugesTPS1.Gauge_IndicatorY + opLeft.Height / 2); // .Top is center, not top
                    opLeft.Width = opText.Left - (largeGrid.Left + xLeft);

                    // bordered by small grid as well (for Tc tab)
                    if (fActiveTabId == kTabTc)
                    {
                        if (!opLeft2.Visible)
                        {
                            opLeft2.Visible = true;
                        }
                        opLeft2.Left = (smallGrid.Left + 1);
                        opLeft2.Top = opLeft.Top; // same top as long line on left
                        opLeft2.Width = smallGrid.Width - 1;
                    }
                    else
                    {
                        if (opLeft2.Visible)
                        {
                            opLeft2.Visible = false;
                        }
                    }

                    if (!opRight.Visible)
                    {
                        opRight.Visible = true;
                    }
                    opRight.Width = 0;
                    opRight.Left = opText.Left + opText.Width;
                    opRight.Top = opLeft.Top;
                    // Runs from the right edge of the box to the right edge of the last column.
                    opRight.Width = largeGrid.Left + (xLeft + rpmClientWidth * (largeGrid.Cols.Count - 1)) - opRight.Left;
                }
                else
                {
                    if (opLeft.Visible)
                    {
                        opLeft.Visible = false;
                    }
                    if (opLeft2.Visible)
                    {
                        opLeft2.Visible = false;
                    }
                    if (opRight.Visible)
                    {
                        opRight.Visible = false;
                    }
                }

                if (gaugesRPM1.Gauge_Value > 500) // don't draw top and bottom, until RPM is near 0.
                {
                    if (!opTop.Visible)
                    {
                        opTop.Visible = true;
                    }
                    opTop.Top = largeGrid.Top; // iGrid does not use grid area of header area. subtract header height if needed.
                    opTop.Left = gaugesRPM1.Left + gaugesRPM1.Gauge_IndicatorX; // sloppy .. top of arrow instead of center
                    opTop.Height = opText.Top - largeGrid.Top;

                    if (!opBottom.Visible)
                    {
                        opBottom.Visible = true;
                    }
                    opBottom.Height = 0;
                    opBottom.Top = opText.Top + opText.Height;
                    opBottom.Left = opTop.Left;
                    // Runs from the bottom of the box to the top of the last row.
                    opBottom.Height = largeGrid.Top + tpsClientHeight * (largeGrid.Rows.Count - 1) - opBottom.Top;
                }
                else
                {
                    if (opTop.Visible)
                    {
                        opTop.Visible = false;
                    }
                    if (opBottom.Visible)
                    {
                        opBottom.Visible = false;
                    }
                }
            }
            else
            {
                opText.Visible = false;
                opLeft.Visible = false;
                opLeft2.Visible = false;
                opTop.Visible = false;
                opRight.Visible = false;
                opBottom.Visible = false;
            }
        }
        
        private void UpdateEnabledStatus()
	    {
	        List<string> states = new List<string>();
            if (AfrMode.COLLECT == fMap.AfrMode)
            {
                states.Add("AFR Collection Mode");
            }
            if (ASimulationParser.IsSimulationActive())
            {
                states.Add("Simulation Mode");
            }
            if (AComPort.OfflineMode)
            {
                states.Add("Offline Mode");
            }
            string stateText = fOriginalFormText;
            if (0 < states.Count)
            {
                stateText = stateText + " (" + string.Join(", ", states.ToArray()) + ")";
            }
         	string mapFilename;
            if((IsMainTab() || IsTcTab() || IsQuickShiftTab()) && fMapFiler.HasLastMapFileName(GetCurrentMapPageFile(), out mapFilename))
            {
            	stateText = stateText + " - " + mapFilename;
            }
            // Assigns only on change, so the caption is not reset on every 50 ms tick.
            if(stateText != this.Text)
            {
            	this.Text = stateText;
            }
	    }
	    
        /// <summary>
        /// The base id must exist in fGraphicals or the lookup throws. A "Disabled" companion, if
        /// present, is moved with it.
        /// </summary>
        private void SetButtonLocation(string buttonId, int x, int y)
        {
            fGraphicals[buttonId].Location = new Point(x, y);
            if (fGraphicals.ContainsKey(buttonId + "Disabled"))
            {
                fGraphicals[buttonId + "Disabled"].Location = new Point(x, y);
            }
        }

        private void RefreshBrandingOrModel()
        {
            bool bIsQualeza = (kBrandSolrirex == fCurrentBrandId);
            int iTabX = bIsQualeza ? 221 : 8;
            int iTabY = bIsQualeza ? 197 : 15;

            foreach (string tabId in GetTabIds())
            {
                int iMaxWidth = 0;
                // iMaxWidth ends as the width of the last variant found, in this suffix order.
                foreach (string tabSuffix in new string[] { kTabActiveSuffix, kTabAlertSuffix, "Disabled", kTabInactiveSuffix })
                {
                    string tabIdWithSuffix = tabId + tabSuffix;
                    if (fGraphicals.ContainsKey(tabIdWithSuffix))
                    {
                        AGraphical tabGraphical = fGraphicals[tabIdWithSuffix];
                        tabGraphical.Location = new Point(iTabX, iTabY);
                        iMaxWidth = tabGraphical.Size.Width;
                    }
                }
                iTabX += (iMaxWidth + 1); // each image has a 1px right border/shadow.
            }

            // Diagnostics tabs sit just after the last tab placed by the loop.
            fGraphicals[kTabDiagnosticsAlert].Location = new Point(iTabX, iTabY);
            fGraphicals[kTabDiagnosticsNormal].Location = new Point(iTabX, iTabY);

            // This y is shared by the TC fuel trim buttons, the cut-time label (34 px above) and
            // the gear shift labels (85 px below).
            int searchResultsY = fMap.HasFeature(InstalledFeature.SIXTH_GEAR) ? 120 : 200;
            PositionSpinButtons(SpinButtonGroup.FUEL_ADD, 211, 490, new int[] { 12, 12, 12, 12, 12 }, 0); // offsetted because 2D buttons were not at equal intervals (non-square)
            PositionSpinButtons(SpinButtonGroup.TPS_2D, 561, 490, new int[] { 12 }, 0);
            PositionSpinButtons(SpinButtonGroup.FUEL_ADD_3D, 301, 495, new int[] { 34, 32, 32, 32, 33 }, 0);
            PositionSpinButtons(SpinButtonGroup.FUEL_TRIM_TC, 200, searchResultsY, new int[] { 48, 49, 48, 48 }, 0);
            PositionSpinButtons(SpinButtonGroup.CUT_LEVEL_TC, 200, 270, new int[] { 48, 49, 48, 48 }, 0);

            SetButtonLocation(kButtonClearPage, 11, 516);
            SetButtonLocation(kButtonExit, 11, 549);
            SetButtonLocation(kButtonLoadAMap, 85, 516);
            SetButtonLocation(kButtonSaveToDisk, 85, 549);

            SetButtonLocation(kButtonSmooth, 200, 548);

            SetButtonLocation(kButtonStart, 208, 490);
            SetButtonLocation(kButtonStop, 279, 490);
            SetButtonLocation(kButtonRetrieve, 208, 520);
            SetButtonLocation(kButtonClearCollection, 279, 520);

            SetButtonLocation(kButtonShowAfrs, 351, 490); // common control for AFRs and FuelAdds on TC and OL tabs
            SetButtonLocation(kButtonShowFuelAdds, 351, 490);
            SetButtonLocation(kButtonShowTargets, 351, 490);
            SetButtonLocation(kButtonApplyAll, 351, 520);
            SetButtonLocation(kButtonSelectAll, 351, 520);

            SetButtonLocation(kButtonTrackRpmOn, 200, 351);
            SetButtonLocation(kButtonTrackRpmOff, 200, 351);
            SetButtonLocation(kButtonTrackRpmX, 201, 352);

            SetButtonLocation(kButtonCaptureMinTps, 456, 276);
            SetButtonLocation(kButtonCaptureMaxTps, 456, 311);
            SetButtonLocation(kButtonCaptureCalibrateTps, 456, 347);

            foreach (string graphicalKey in fLogoKeys.Values)
            {
                AGraphical g = fGraphicals[graphicalKey];
                g.Location = new Point(964 - g.Size.Width, 605);
            }
            fGraphicals[kLantelinLogo].Location = new Point(15, 607);

            fTextDisplays[kDisplayMapNameLabel].Location = IsMainTab() ? new Point(120, 380) : new Point(215, 426);
            fTextDisplays[kDisplayFuelTrimByGearLabel].Location = new Point(281, 436);
            fTextDisplays[kDisplayByCylinder].Location = new Point(601, 436);
            fTextDisplays[kDisplayTcTrimByGearLabel].Location = new Point(371, 441);
            fTextDisplays[kDisplayAfr].Location = new Point(684, 414);
            fTextDisplays[kDisplayAfrError].Location = new Point(684, 414);
            fTextDisplays[kDisplayFuelAdd].Location = new Point(684, 508);

            fGraphicals[kGearBackgroundCircle].Location = new Point(883, 416);
            fTextDisplays[kDisplayGearPosition].Location = new Point(929, 519);
            fTextDisplays[kDisplayGear].Location = new Point(897, 432);

            fGraphicals[kTpsGaugeHider].Location = new Point(801, 196);

            fTextDisplays[kDisplayMapNum].Location = new Point(40, 425);
            fTextDisplays[kDisplayRpm].Location = new Point(864, 160);
            fTextDisplays[kDisplayTps].Location = new Point(864, 354);
            fTextDisplays[kDisplayTargetAfrValueLabel].Location = new Point(447, 482);

            fTextDisplays[kDisplayTcTrimSwitch].Location = new Point(846, 80);

            int indFs = fMap.HasFeature(InstalledFeature.SIXTH_GEAR) ? 0 : 42;
            fTextDisplays[kDisplayDiagnosticsLabel1].Location = new Point(332 + indFs, 168);
            fTextDisplays[kDisplayDiagnosticsLabel2].Location = new Point(372, 208);
            fTextDisplays[kDisplayDiagnosticsLabel3].Location = new Point(366, 249);

            fGraphicals[kDiagnosticsBox1].Location = new Point(403, 151);
            fGraphicals[kDiagnosticsBox2].Location = new Point(403, 193);
            fGraphicals[kDiagnosticsBox3].Location = new Point(403, 232);
            fTextDisplays[kDisplayTpsError].Location = new Point(403, 152);
            fTextDisplays[kDisplayTpsOk].Location = new Point(403, 152);
            fTextDisplays[kDisplayRpmError].Location = new Point(403, 193);
            fTextDisplays[kDisplayRpmOk].Location = new Point(403, 193);
            fTextDisplays[kDisplayAfsError].Location = new Point(403, 232);
            fTextDisplays[kDisplayAfsOk].Location = new Point(403, 232);

            fTextDisplays[kDisplayTpsCalibrationLabel1].Location = new Point(380, 302);
            fTextDisplays[kDisplayTpsCalibrationLabel2].Location = new Point(380, 322);
            fTextDisplays[kDisplayMinTpsVolts].Location = new Point(618, 287);
            fTextDisplays[kDisplayMaxTpsVolts].Location = new Point(618, 321);

            fTextDisplays[kDisplayDiagnosticsBikeSummary].Location = new Point(505, 470);
            fTextDisplays[kDisplayDiagnosticsSerialNumber].Location = new Point(505, 490);
            fTextDisplays[kDisplayDiagnosticsVersionInfo].Location = new Point(505, 510);

            fTextDisplays[kCutTimeByGear].Location = new Point(174, searchResultsY - 34);
            fTextDisplays[kShiftPoint].Location = new Point(210, 232);
            fTextDisplays[kGearPositionCalibration].Location = new Point(408, 390);

            int iGearShiftHorzMargin = 45;
            // 45 + 48 = 93 px per step. Labels start at 222, 315, 408, 501 and 594 for shifts 1-2
            // through 5-6.
            int iGearShiftHorzAdvance = iGearShiftHorzMargin + 48;
            // gear shift points are positioned in 48px advances above the auto-shift single buttons
            for (int i = 1; i < 6; i++)
            {
                string labelKey = string.Format(kGearShiftLabelFormat, i, i + 1);
                fTextDisplays[labelKey].Location = new Point(200 + iGearShiftHorzMargin / 2 + iGearShiftHorzAdvance * (i-1), searchResultsY + 85);
            }

            // gear learn buttons on main tab
            int iButtonWidth = 66;
            for (int i = 1; i <= 6; i++)
            {
                string buttonKey = string.Format(kGearLearnButtonFormat, i);
                // Buttons step 93 - 14 = 79 px from a centre of 307. Button 1's left edge is 307 -
                // 33 = 274.
                int x = 285 + iGearShiftHorzMargin / 2 + (iGearShiftHorzAdvance - 14) * (i-1);
                int y = 430; // bottom score center of circle buttons area
                SetButtonLocation(buttonKey, x-iButtonWidth/2, y);
                string labelKey = string.Format(kGearLearnDisplayFormat, i);
                ATextDisplay display = fTextDisplays[labelKey];
                display.Location = new Point(x - display.Size.Width / 2, y - 30); // .Size.Height is 30, so eyeball it slightly away.
            }

            // 698 - 636 = 62.
            fGauges[kGaugeAfr].Location = new Point(723, 698-636);
        }

        #region grid stuff
        private void GridKeyUp(object sender, KeyEventArgs e)
        {
            // The value change is applied on KeyUp, once per release. PageDown decrements and
            // PageUp increments every selected cell.
            if (Keys.Next == e.KeyCode || Keys.Prior == e.KeyCode)
            {
                iGrid grid = (iGrid)sender;
                if (IsMainTab() || IsTcTab())
                {
                    int direction = Keys.Next == e.KeyCode ? -1 : +1;
                    AIncModifier incMod = GetModifierForGrid(grid);

                    foreach (iGCell cell in grid.SelectedCells)
                    {
                        cell.Value = incMod.Inc(cell.Value, direction > 0);
                    }
                    SaveGridData(grid);
                }
            }
        }
        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            iGrid grid = (iGrid)sender;

            if (Keys.Next == e.KeyCode || Keys.Prior == e.KeyCode)
            {
                // Swallows the press so the grid does not scroll a page as well.
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
            else if (Keys.Right == e.KeyCode)
            {
                // Stops the cursor at the last column, and at column 1 so it never enters the
                // label column 0.
                e.Handled = (null != grid.CurCell && (grid.Cols.Count - 1) == grid.CurCell.ColIndex);
                e.SuppressKeyPress = e.Handled;
            }
            else if (Keys.Left == e.KeyCode)
            {
                e.Handled = (null != grid.CurCell && 1 == grid.CurCell.ColIndex);
                e.SuppressKeyPress = e.Handled;
            }
        }

        private void SaveGridData(iGrid grid)
        {
            // With saves suppressed, nothing is written to the device and cell colours are not
            // refreshed.
            if (fSuppressSave)
            {
                return; // maximize update speed when needed
            }
            iGRow existingSelection = grid.CurRow;
            if (null == grid.CurRow && largeGrid == grid) // upon first Tc tab display, no curRow is set.
            {
                grid.SetCurCell(1, 1); // pick a selection for later recussion into SaveGridData() for calculating traveling pattern
                existingSelection = grid.Rows[0]; // prime the debugger with the selected point.
            }
            // Moving to another row and back raises a change event on the original row. This needs
            // at least three rows.
            iGRow otherRow = (existingSelection.Index == 1) ? grid.Rows[2] : grid.Rows[1];
            grid.CurRow = otherRow; // refocus on an alternative point,
            grid.CurRow = existingSelection; // to get a change event on the initially selected point.

            if (largeGrid == grid)
            {
                if (IsMainTab())
                {
                    ATableManagement.RetrieveTableFromGrid(grid, fMap.FuelAdjustTable, AIncModifier.InstFuelAdd);
                }
                else if (IsMappingTab())
                {
                    ATableManagement.RetrieveTableFromGrid(grid, fMap.AfrTargetsTable, AIncModifier.InstAfrInput);
                }
                else if (IsTcTab())
                {
                    ATableManagement.RetrieveTableFromGrid(grid, fMap.TcAdjustTable, AIncModifier.InstTcAdjust);
                }
                else
                {
                    // The large grid is editable only on the main, mapping and TC tabs.
                    throw new Exception("Unexpected modifications to data.");
                }
            }
            else if (smallGrid == grid && IsTcTab())
            {
                ATableManagement.RetrieveTableFromGrid(grid, fMap.CutLevelTable, AIncModifier.InstCutLevel);
            }

            fMap.WriteMap();
            // The changed-map alert is raised only when offline. Online, a write clears it.
            rbAlertMapChanged = AComPort.OfflineMode;
            rbGridCellColoring(grid);
        }
        #endregion

        internal ADdb GetDdb() { return fDdb; }
        private void mappingUpdateTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Same guard as the status timer: grids are not refreshed while the connect dialog
                // is open.
                if (fConnectForm != null && fConnectForm.Visible) // Makes sure we are at the very front of the MainMap.  Used to disable all other tabs.
                {
                	fConnectForm.TopMost = true; // Makes sure we are at the very front of the MainMap.  Used to disable all other tabs.
                    return;
                }
                RefreshGrids();
            }
            catch (Exception ex)
            {
                AComPort.DebugPrint("Error in mappingUpdateTimer_Tick: " + ex.ToString());
            }
        }
        
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (System.IO.File.Exists("c:\\temp\\PrileVanTemporaryDebugMode.flag"))
            {
                AComPort.OfflineMode = true;
                MessageBox.Show("Temporary debug mode activated.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                fDdb.WriteToDevice(new byte[] { (byte)DeviceType.DEBUG }, "p.device_type");
                fDdb.WriteToDevice("Kawasaki", "p.make");
            }
            
            if (System.IO.File.Exists("c:\\temp\\PrileVanForceLegacyMode.flag"))
            {
                MessageBox.Show("Legacy symbol table mode activated.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                fDdb.SymbolTable.LoadVersion(ASymbolTable.kLegacyVersion);
            }
            
            // Checked after the legacy flag, so if both flag files exist the Qualeza table wins.
            if (System.IO.File.Exists("c:\\temp\\PrileVanForceQualezaMode.flag"))
            {
            	MessageBox.Show("Qualeza symbol table mode activated.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            	fDdb.SymbolTable.LoadVersion(ASymbolTable.kQualezaVersion1);
            	// Clears the cache so no value read under the previous symbol table remains.
            	fDdb.ResetCache();
            }

            if (!AComPort.OfflineMode)
            {
                ShowConnectingIndicator(-1);
                fSplashForm.Left = xShared.rbGetLocationCenter(fSplashForm.Width, this.Left, this.Width);
                fSplashForm.Top = xShared.rbGetLocationCenter(fSplashForm.Height, this.Top, this.Height);
                fSplashForm.LabelText = xCulture.Translate(kTabLoadingScreenText);
                fSplashForm.Show(); // Without this, the TopMost assigment asserts its setting to the downstream main form.
                // During a reconnect the splash screen stays below the connection dialog and is
                // not forced to repaint.
                fSplashForm.TopMost = !fConnectForm.Visible; // don't cover over the connection dialog during a reconnect
                if(!fConnectForm.Visible)
                {
                	fSplashForm.Refresh();
                }
            }

            AUserFile.Log("Before reading main map data");
            fDdb.ReadFromDevice("s");
            // Exit in the connect dialog, which this read can open, has closed every form.
            if (IsDisposed) return;
            AUserFile.Log("After reading main map data");
            fDdb.ReadFromDevice("p.device_type");

            int iDeviceType;
            fDdb.ReadFromCache("p.device_type", out iDeviceType);
            DeviceType c_DeviceType = (DeviceType)iDeviceType;

            // will change FI Dbs only, and only when give specific flag files, so that neither the File IO nor the DDB
            // reading functions are affected.
            fDdb.OverrideDeviceType(ref c_DeviceType);

            // Tests the raw device type read from the cache, so OverrideDeviceType does not affect
            // this check.
            if (iDeviceType == (int)DeviceType.UNKNOWN)
            {
                MessageBox.Show("Device not recognized!\nProgram will close.", "Invalid device", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Close() does not return from this method, so return here to skip the timers
                // and the setup below.
                Close();
                return;
            }

            statusUpdateTimer.Enabled = true;
            mappingUpdateTimer.Enabled = true;

            if (AComPort.OfflineMode)
            {
                fMap.AfrMode = AfrMode.OFFLINE;
            }
            RefreshTabDisplayables(true);

            //
            // Initialize the size of the controls.
            //
            rbControlsSetup();
            rbControlsResizeActivate();

            // AFR mode is re-read here because the tab choice depends on it.
            fDdb.ReadFromDevice("p.afr_mode");
            if (fMap.AfrMode == AfrMode.COLLECT)
            {
                rbSelfMapCollection(true);
                if (fMap.HasFeature(InstalledFeature.UNKNOWN_2D))
                {
                    cmdTab_SelfMapping_Click(this, null);
                }
            }
            else
            {
                // Only the first matching feature picks the start tab, in this priority order. If
                // none matches, no tab is clicked.
                if (fMap.HasFeature(InstalledFeature.FUEL_AND_IGNITION))
                {
                    cmdTab_FuelMap_Click(this, null);
                }
                else if (fMap.HasFeature(InstalledFeature.UNKNOWN_2D) && fMap.IsSet(DiagnosticCode.DPAUX2))
                {
                    cmdTab_SelfMapping_Click(this, null);
                }
                else if (fMap.HasFeature(InstalledFeature.QUICKSHIFT))
                {
                    cmdTab_QS_Click(this, null);
                }
                else if (fMap.HasFeature(InstalledFeature.TRACTION_CONTROL))
                {
                    cmdTab_TC_Click(this, null);
                }
            }
        }
		
		private void GridEditFormChanged(iGrid grid)
		{
            // While AFR collection results are shown on the mapping tab, an edit applies collected
            // fuel adds to the selected cells instead of saving the grid.
            if (IsMappingTab() && AfrViewMode.OFF != fMap.AfrViewMode)
            {
                List<KeyValuePair<int, int>> certainCells = new List<KeyValuePair<int, int>>();
                for (int i = 0; i < largeGrid.SelectedCells.Count; i++)
                {
                    iGCell cell = largeGrid.SelectedCells[i];
                    // Inverse of the mapping in ScrollCurrentRpmIntoView. Grid row 8, column 4
                    // becomes table point (3, 3).
                    certainCells.Add(new KeyValuePair<int, int>(cell.ColIndex - 1, 11 - cell.RowIndex));
                }
                fMap.ApplyAfrCollectionFuelAdds(certainCells);
                RefreshTabDisplayables(true);
            }
            else
            {
                SaveGridData(grid);
            }
		}
		
		private void GridEditPerformSmoothCallback(iGrid grid, int minCol, int maxCol, int minRow, int maxRow)
		{
		    fMap.SmoothFuelAdds(minCol, maxCol, minRow, maxRow);
		    RefreshGrids();
		}
		
		private void GridFocused(object sender, EventArgs e)
		{
            ClosePopupEditingTextBox();
		}

        #region IReconnectDialog Members

        public bool ShowConnectionDialog(out DeviceType offlineDeviceType)
        {
            if (InvokeRequired)
            {
                DeviceType xType = DeviceType.None;
                bool xResult = (bool)Invoke(new Func<bool>(() => ShowConnectionDialog(out xType)));
                offlineDeviceType = xType;
                return xResult;
            }
            // The culture is set before the dialog is shown so it opens translated.
            fConnectForm.Gauge_Culture = xCulture;
            return fConnectForm.ShowConnectionDialog(out offlineDeviceType);
        }

        #endregion
    }
}
