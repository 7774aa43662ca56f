/*
 * Recomputes the position, size and font of the main window's controls from the form's current
 * Width and Height. Below 980 by 620 it only turns on AutoScroll; otherwise it hands the size to
 * xCulture, then lays out the header, the large grid and its three gauges, the fuel map, self map,
 * quickset and traction control panels, and the footer. Each control is placed from bounds
 * computed just before it: the header from the logo and tab buttons, the grid from the header, the
 * gauges from the grid's columns and rows, panFuelMap from gaugesRPM1, and the other tab panels
 * and footer from panFuelMap and panBlueBottom. Reordering blocks therefore changes the result.
 * Every labelled slider row follows the same steps: set fonts, stack label tops, size and chain
 * the sliders, call rbPositionTxtOnTb, then centre the labels with xShared.rbGetLocationCenter.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using TorvaRia.Properties;
using EvteRio.Windows.iGridLib;
using TorvaRia;
using Microsoft.Win32;

#endregion

namespace TorvaRia {
	/// ------------------------------------------------------------------------------------
	public partial class MainForm : System.Windows.Forms.Form, IReconnectDialog {


		/// <summary>
		/// Runs the whole layout in one pass. The `|` operator evaluates both comparisons, and
		/// either dimension under its minimum takes the scroll branch, which moves nothing.
		/// Controls then keep the bounds from the last full layout. Convert.ToInt16, used for most
		/// scaled sizes, rounds to the nearest integer with ties to even, and throws
		/// OverflowException outside the Int16 range.
		/// </summary>
		private void rbControlsResizeActivate () {
			if (Width < 980 | Height < 620) {
				// Too small to lay out, so the form scrolls over the existing arrangement instead.
				AutoScroll = true;
			}
			else {
				// Once both minimums are met, scrolling is turned off and every control is fitted
				// to the client size.
				AutoScroll = false;

				// The new size is stored and SetGlobalFont is called before any clsCulture font is
				// read below, so every font assignment in this method comes after it.
				xCulture.MainFormWidth = Width;
				xCulture.MainFormHeight = Height;
				xCulture.SetGlobalFont (Width, Height);

				// The loading text is moved only while the loading screen is visible, to 10 px
				// left of its centre and 110 px above it. For an 800 by 600 screen that is (390,
				// 190).
				if (fGraphicals[kTabLoadingScreen].Visible) {
					fTextDisplays[kTabLoadingScreenText].Location = new System.Drawing.Point (fGraphicals[kTabLoadingScreen].Size.Width / 2 - 10, fGraphicals[kTabLoadingScreen].Size.Height / 2 - 110);
				}
				// The adjust form is hidden on every full layout, whatever the size change was.
				if (fAdjustSelectedCellsForm.Visible == true) {
					fAdjustSelectedCellsForm.Visible = false;
				}

				// Tab fonts are set before the buttons are chained, because the chain reads each
				// button's Width.
				cmdTab_TC.Font = clsCulture.fontGenericBody;
				cmdTab_QS.Font = clsCulture.fontGenericBody;
				cmdTab_SelfMapping.Font = clsCulture.fontGenericBody;
				cmdTab_FuelMap.Font = clsCulture.fontGenericBody;

				// The tab buttons are right-aligned as a chain: TC ends 45 px from the form's
				// right edge, and each next button ends 5 px left of the previous one. With Width
				// 1200 and 100 px buttons, the Lefts are 1055, 950, 845 and 740.
				cmdTab_TC.Left = Width - cmdTab_TC.Width - 45;
				cmdTab_QS.Left = cmdTab_TC.Left - 5 - cmdTab_QS.Width;
				cmdTab_SelfMapping.Left = cmdTab_QS.Left - 5 - cmdTab_SelfMapping.Width;
				cmdTab_FuelMap.Left = cmdTab_SelfMapping.Left - 5 - cmdTab_FuelMap.Width;

				// The logo is 40% of the form width and 11% of that tall. Width 1200 gives 480 by
				// 52.8, which rounds to 53.
				picCompanyLogo.Width = (int)(Convert.ToInt16 (Width * (.4)));
				picCompanyLogo.Height = (int)(Convert.ToInt16 (picCompanyLogo.Width * (.11)));
				picCompanyLogo.Left = 10;
				picCompanyLogo.Top = 10;

				// The header ends half a tab-button height below the logo's bottom. With the logo
				// ending at 63 and 30 px tabs, that is 63 + 15 = 78.
				panHeader.Height = picCompanyLogo.Top + picCompanyLogo.Height + cmdTab_FuelMap.Height / 2;

				//[SM] FUELMAP MAINSCREEN
				largeGrid.Left = 5;
				// The grid takes 35% of the form height and the width left after a 5 px left
				// inset, a 9% right strip and 20 px more. Width 1200 and Height 800 give 1067 by
				// 280.
				largeGrid.Height = (int)(Convert.ToInt16 (Height * 0.35));
				largeGrid.Width = Width - largeGrid.Left - (int)(Convert.ToInt16 (Width * 0.09)) - 20;
				largeGrid.Top = panHeader.Top + panHeader.Height + 5;
				int GridHeight;
				int GridWidth;
				// Row and column sizing needs at least two of each, because Cols[1] and Rows[1]
				// are read below. Code after this block still reads gaugesRPM1 bounds even when
				// the gauges are hidden, so those bounds come from an earlier layout.
				if (largeGrid.Cols.Count > 1 && largeGrid.Rows.Count > 1) {
					// If an even split would give columns under 30 px, column 0 is fixed at 30 and
					// the rest share the remainder. For 1067 px and 40 columns: 1067 / 40 = 26 <
					// 30, so the other 39 columns get (1067 - 30) / 39 = 26.
					if (largeGrid.Width / largeGrid.Cols.Count < 30) {

						largeGrid.Cols[0].Width = 30;
						for (GridHeight = 0; GridHeight < largeGrid.Rows.Count; GridHeight++) {
							for (GridWidth = 1; GridWidth < largeGrid.Cols.Count; GridWidth++) {
								// Row height is the grid height divided by the row count,
								// truncated, so a few pixels can be left unused. For 280 over 12
								// rows that is 23, and 4 px are left over.
								largeGrid.Rows[GridHeight].Height = largeGrid.Height / largeGrid.Rows.Count;
								largeGrid.Cols[GridWidth].Width = (largeGrid.Width - largeGrid.Cols[0].Width) / (largeGrid.Cols.Count - 1);
							}
						}
					}
					else {
						// Otherwise every column, column 0 included, gets an equal integer share.
						// For example, 1067 / 17 = 62.
						for (GridHeight = 0; GridHeight < largeGrid.Rows.Count; GridHeight++) {
							for (GridWidth = 0; GridWidth < largeGrid.Cols.Count; GridWidth++) {
								largeGrid.Rows[GridHeight].Height = largeGrid.Height / largeGrid.Rows.Count;
								largeGrid.Cols[GridWidth].Width = largeGrid.Width / largeGrid.Cols.Count;
							}
						}
					}

					// All three fonts scale from the first row's height: 40% for the grid in bold,
					// 40% regular for the label column, and 34% for the last row. A 23 px row
					// gives 9 and 8 points.
					largeGrid.Font = new Font ("Arial Narrow", Convert.ToInt16 (largeGrid.Rows[0].Height * 0.40), FontStyle.Bold);
					largeGrid.Cols[0].CellStyle.Font = new Font ("Arial Narrow", Convert.ToInt16 (largeGrid.Rows[0].Height * 0.40), FontStyle.Regular);
					largeGrid.Rows[largeGrid.Rows.Count - 1].CellStyle.Font = new Font ("Arial Narrow", Convert.ToInt16 (largeGrid.Rows[0].Height * 0.34), FontStyle.Regular);

					// GridWidth and GridHeight are reused here as a loop index and a running sum
					// of column widths.
					GridWidth = 0;
					gaugesRPM1.Left = largeGrid.Left;
					// The RPM gauge is a quarter of the grid's height. A 280 px grid gives 70.
					gaugesRPM1.Height = (int)Convert.ToInt16 (largeGrid.Height * (.25));
					GridHeight = 0;
					for (GridWidth = 0; GridWidth < largeGrid.Cols.Count; GridWidth++) {
						GridHeight += largeGrid.Cols[GridWidth].Width;
					}
					// The gauge is as wide as the summed columns plus 1. Because of truncated
					// division this can be narrower than largeGrid.Width: 17 columns of 62 give
					// 1055, not 1067.
					gaugesRPM1.Width = GridHeight + 1;
					gaugesRPM1.Top = largeGrid.Top + largeGrid.Height;
					// The grid's column geometry is handed over before RenderGaugeResize, so the
					// render uses this layout's values. The column count excludes the label
					// column.
					gaugesRPM1.Gauge_GridLabelColWidth = largeGrid.Cols[0].Width;
					gaugesRPM1.Gauge_GridColsCount = largeGrid.Cols.Count - 1;
					gaugesRPM1.Gauge_GridColWidth = largeGrid.Cols[1].Width;
					gaugesRPM1.RenderGaugeResize ();

					// The TPS gauge starts 5 px right of the RPM gauge and runs to 20 px before
					// the form's right edge. 5 + 1055 + 5 = 1065, leaving 1200 - 1065 - 20 = 115.
					gaugesTPS1.Left = gaugesRPM1.Left + gaugesRPM1.Width + 5;
					GridHeight = 0;
					for (GridWidth = 0; GridWidth < largeGrid.Rows.Count; GridWidth++) {
						GridHeight += largeGrid.Rows[GridWidth].Height;
					}
					// Its height is the sum of the row heights, not largeGrid.Height, so it
					// matches the rows exactly. 12 rows of 23 give 276.
					gaugesTPS1.Height = GridHeight;
					gaugesTPS1.Width = Width - gaugesTPS1.Left - 20;
					gaugesTPS1.Top = largeGrid.Top;
					// The last row counts as the label row. Its height is passed separately from
					// the ordinary row height (taken from row 1), and the row count excludes it.
					gaugesTPS1.Gauge_GridLabelRowHeight = largeGrid.Rows[largeGrid.Rows.Count - 1].Height;
					gaugesTPS1.Gauge_GridRowHeight = largeGrid.Rows[1].Height;
					gaugesTPS1.Gauge_GridRowsCount = largeGrid.Rows.Count - 1;
					gaugesTPS1.RenderGaugeResize ();

					// The AFR gauge sits under the TPS gauge, level with the RPM gauge's top. It
					// reaches down to 140 px plus the bottom band's height above the form's
					// bottom. panBlueBottom.Height here is still the value set before
					// panBlueBottom is resized further down.
					gaugesAFR1.Left = gaugesTPS1.Left;
					gaugesAFR1.Top = gaugesRPM1.Top;
					gaugesAFR1.Height = Height - gaugesAFR1.Top - panBlueBottom.Height - 140;
					gaugesAFR1.Width = gaugesTPS1.Width;
					// These are read from the TPS gauge only after its RenderGaugeResize, so the
					// AFR cells follow the TPS gauge's fresh layout. Moving this above that call
					// would copy stale values.
					gaugesAFR1.Gauge_CellLeft = gaugesTPS1.Gauge_CellLeft;
					gaugesAFR1.Gauge_CellWidth = gaugesTPS1.Gauge_CellWidth;
					gaugesAFR1.RenderGaugeResize ();
				}
				else {
					// With one row or column or fewer, the three gauges are hidden. Nothing in
					// this method makes them visible again.
					gaugesAFR1.Visible = false;
					gaugesRPM1.Visible = false;
					gaugesTPS1.Visible = false;
				}

				// The small grid is refreshed only after the large grid's size and fonts are
				// final.
				rbRefreshSmallGrid ();


				int xCounter = Width / 2;
				// FMToQSToSM is the gap in pixels between neighbouring controls. modulesheight
				// adds vertical padding to slider heights, panMapTopBottom is a top and bottom
				// margin, and fuellLeft is the left inset inside panels.
				int FMToQSToSM = 7;
				int modulesheight = 20;
				int panMapTopBottom = 5;
				int panQS_Panwidth = 0;
				int panSM_Panwidth = 0;
				int fuellLeft = 10;
				// The fuel map panel takes the RPM gauge's Left and Width and starts 5 px under
				// it. Its bottom uses the same formula as the AFR gauge. The self map, quickset
				// and traction control panels copy these bounds, so all four panels overlap.
				panFuelMap.Left = gaugesRPM1.Left;
				panFuelMap.Width = gaugesRPM1.Width;
				panFuelMap.Top = gaugesRPM1.Top + gaugesRPM1.Height + 5;
				panFuelMap.Height = Height - panFuelMap.Top - panBlueBottom.Height - 140;
				// The panel width is split 45% for quickset-style modules and 55% for self map
				// modules. 1055 gives 474.75 → 475 and 580.25 → 580.
				panQS_Panwidth = Convert.ToInt16 (panFuelMap.Width * (0.45));
				panSM_Panwidth = Convert.ToInt16 (panFuelMap.Width * (0.55));

				// The bottom band sits 4 px below the fuel map panel and takes its size from
				// panBlueTop.
				panBlueBottom.Left = panHeader.Left;
				panBlueBottom.Top = panFuelMap.Top + panFuelMap.Height + 4;
				panBlueBottom.Height = panBlueTop.Height;
				panBlueBottom.Width = panBlueTop.Width;


				//'[FM] FUELMAP TAB
				//'fuel map module in FM tab
				int fuelmapheight = txtFuel_Gear1.Height + modulesheight * 2;
				txtFuel_Gear6.Font = clsCulture.fontGenericBody;
				txtFuel_Gear5.Font = clsCulture.fontGenericBody;
				txtFuel_Gear4.Font = clsCulture.fontGenericBody;
				txtFuel_Gear3.Font = clsCulture.fontGenericBody;
				txtFuel_Gear2.Font = clsCulture.fontGenericBody;
				txtFuel_Gear1.Font = clsCulture.fontGenericBody;
				lblFuel_Gear.Font = clsCulture.fontGenericBody;
				lblFuel_Gear1.Font = clsCulture.fontGenericBody;
				lblFuel_Gear2.Font = clsCulture.fontGenericBody;
				lblFuel_Gear3.Font = clsCulture.fontGenericBody;
				lblFuel_Gear4.Font = clsCulture.fontGenericBody;
				lblFuel_Gear5.Font = clsCulture.fontGenericBody;
				lblFuel_Gear6.Font = clsCulture.fontGenericBody;

				// The gear heading is placed at half the panel height minus half the slider
				// height, and the gear labels sit 5 px under it.
				lblFuel_Gear.Top = panFuelMap.Height / 2 - fuelmapheight / 2;
				lblFuel_Gear1.Top = lblFuel_Gear.Top + lblFuel_Gear.Height + 5;
				lblFuel_Gear2.Top = lblFuel_Gear1.Top;
				lblFuel_Gear3.Top = lblFuel_Gear1.Top;
				lblFuel_Gear4.Top = lblFuel_Gear1.Top;
				lblFuel_Gear5.Top = lblFuel_Gear1.Top;
				lblFuel_Gear6.Top = lblFuel_Gear1.Top;

				// The sliders start directly under the gear labels, with no gap.
				this.tbFuel_Gear1.Top = lblFuel_Gear1.Top + lblFuel_Gear1.Height;
				this.tbFuel_Gear2.Top = tbFuel_Gear1.Top;
				this.tbFuel_Gear3.Top = tbFuel_Gear1.Top;
				this.tbFuel_Gear4.Top = tbFuel_Gear1.Top;
				this.tbFuel_Gear5.Top = tbFuel_Gear1.Top;
				this.tbFuel_Gear6.Top = tbFuel_Gear1.Top;

				// Each gear slider is one ninth of the quickset width, truncated. 475 / 9 = 52.
				tbFuel_Gear6.Width = (int)(Convert.ToInt16 (panQS_Panwidth / 9));
				tbFuel_Gear5.Width = tbFuel_Gear6.Width;
				tbFuel_Gear4.Width = tbFuel_Gear6.Width;
				tbFuel_Gear3.Width = tbFuel_Gear6.Width;
				tbFuel_Gear2.Width = tbFuel_Gear6.Width;
				tbFuel_Gear1.Width = tbFuel_Gear6.Width;
				tbFuel_Gear1.Left = fuellLeft;
				// Sliders are chained left to right from the 10 px inset with a 7 px gap. At 52 px
				// the Lefts are 10, 69, 128, 187, 246 and 305.
				tbFuel_Gear2.Left = tbFuel_Gear1.Left + tbFuel_Gear1.Width + FMToQSToSM;
				tbFuel_Gear3.Left = tbFuel_Gear2.Left + tbFuel_Gear2.Width + FMToQSToSM;
				tbFuel_Gear4.Left = tbFuel_Gear3.Left + tbFuel_Gear3.Width + FMToQSToSM;
				tbFuel_Gear5.Left = tbFuel_Gear4.Left + tbFuel_Gear4.Width + FMToQSToSM;
				tbFuel_Gear6.Left = tbFuel_Gear5.Left + tbFuel_Gear5.Width + FMToQSToSM;

				tbFuel_Gear6.Height = fuelmapheight;
				tbFuel_Gear5.Height = fuelmapheight;
				tbFuel_Gear4.Height = fuelmapheight;
				tbFuel_Gear3.Height = fuelmapheight;
				tbFuel_Gear2.Height = fuelmapheight;
				tbFuel_Gear1.Height = fuelmapheight;

				// Each call comes after its slider's Left, Top, Width and Height are final, so the
				// textbox is placed against current bounds.
				rbPositionTxtOnTb (txtFuel_Gear6, tbFuel_Gear6);
				rbPositionTxtOnTb (txtFuel_Gear5, tbFuel_Gear5);
				rbPositionTxtOnTb (txtFuel_Gear4, tbFuel_Gear4);
				rbPositionTxtOnTb (txtFuel_Gear3, tbFuel_Gear3);
				rbPositionTxtOnTb (txtFuel_Gear2, tbFuel_Gear2);
				rbPositionTxtOnTb (txtFuel_Gear1, tbFuel_Gear1);

				//'fuel map module's sidekicks
				lblFuel_Cylinder.Font = clsCulture.fontGenericBody;
				lblFuel_Front.Font = clsCulture.fontGenericBody;
				txtFuel_Front.Font = clsCulture.fontGenericBody;
				txtFuel_Rear.Font = clsCulture.fontGenericBody;
				lblFuel_Rear.Font = clsCulture.fontGenericBody;

				// The cylinder heading shares the gear heading's row, and the front and rear
				// labels share the gear labels' row.
				lblFuel_Cylinder.Top = lblFuel_Gear.Top;
				lblFuel_Front.Top = lblFuel_Gear1.Top;
				lblFuel_Rear.Top = lblFuel_Gear1.Top;

				tbFuel_Front.Width = tbFuel_Gear1.Width;
				tbFuel_Rear.Width = tbFuel_Gear1.Width;
				// The front slider starts twice the gap after gear 6, and the rear slider one gap
				// after front. 305 + 52 + 14 = 371, then 371 + 52 + 7 = 430.
				tbFuel_Front.Left = tbFuel_Gear6.Left + tbFuel_Gear6.Width + FMToQSToSM * 2;
				tbFuel_Rear.Left = tbFuel_Front.Left + tbFuel_Front.Width + FMToQSToSM;

				tbFuel_Front.Top = lblFuel_Front.Top + lblFuel_Front.Height;
				tbFuel_Rear.Top = tbFuel_Front.Top;

				tbFuel_Front.Height = fuelmapheight;
				tbFuel_Rear.Height = fuelmapheight;

				rbPositionTxtOnTb (txtFuel_Front, tbFuel_Front);
				rbPositionTxtOnTb (txtFuel_Rear, tbFuel_Rear);

				lblFuel_Trim.Font = clsCulture.fontGenericSubject;
				// The trim title sits 12 px plus the underline's height above the gear heading,
				// and the underline sits 5 px under the title.
				lblFuel_Trim.Top = lblFuel_Gear.Top - lblFuel_Trim.Height - panFuelMap_Underline.Height - 12;
				panFuelMap_Underline.Top = lblFuel_Trim.Top + lblFuel_Trim.Height + 5;
				// With this feature the underline spans from gear 1 through the rear slider.
				// Without it, it spans the six gear sliders only, and shifts 5 px left instead of
				// right. Without the feature: Left 5, Width 305 + 52 - 10 - 10 = 337.
				if (fMap.HasFeature (InstalledFeature.Fourth_Three_Cylinder_Psi_Sensors)) {
					panFuelMap_Underline.Left = tbFuel_Gear1.Left + 5;
					panFuelMap_Underline.Width = tbFuel_Rear.Left + tbFuel_Rear.Width - 10 - tbFuel_Gear1.Left;
					// rbGetLocationCenter is given an item's own size, the start of a span and the
					// span's length. Its result becomes the item's Left, or its Top where heights
					// are passed.
					lblFuel_Trim.Left = xShared.rbGetLocationCenter (lblFuel_Trim.Width, panFuelMap_Underline.Left, panFuelMap_Underline.Width);
				}
				else {
					panFuelMap_Underline.Left = tbFuel_Gear1.Left - 5;
					panFuelMap_Underline.Width = tbFuel_Gear6.Left + tbFuel_Gear6.Width - 10 - tbFuel_Gear1.Left;
					lblFuel_Trim.Left = xShared.rbGetLocationCenter (lblFuel_Trim.Width, panFuelMap_Underline.Left, panFuelMap_Underline.Width);
				}
				lblFuel_Front.Left = xShared.rbGetLocationCenter (lblFuel_Front.Width, tbFuel_Front.Left, tbFuel_Front.Width);
				lblFuel_Rear.Left = xShared.rbGetLocationCenter (lblFuel_Rear.Width, tbFuel_Rear.Left, tbFuel_Rear.Width);
				// The cylinder heading is centred over the combined span from the front slider's
				// left to the rear slider's right.
				lblFuel_Cylinder.Left = xShared.rbGetLocationCenter (lblFuel_Cylinder.Width, tbFuel_Front.Left, tbFuel_Rear.Left + tbFuel_Rear.Width - tbFuel_Front.Left);

				lblFuel_Gear1.Left = xShared.rbGetLocationCenter (lblFuel_Gear1.Width, tbFuel_Gear1.Left, tbFuel_Gear1.Width);
				lblFuel_Gear2.Left = xShared.rbGetLocationCenter (lblFuel_Gear2.Width, tbFuel_Gear2.Left, tbFuel_Gear2.Width);
				lblFuel_Gear3.Left = xShared.rbGetLocationCenter (lblFuel_Gear3.Width, tbFuel_Gear3.Left, tbFuel_Gear3.Width);
				lblFuel_Gear4.Left = xShared.rbGetLocationCenter (lblFuel_Gear4.Width, tbFuel_Gear4.Left, tbFuel_Gear4.Width);
				lblFuel_Gear5.Left = xShared.rbGetLocationCenter (lblFuel_Gear5.Width, tbFuel_Gear5.Left, tbFuel_Gear5.Width);
				lblFuel_Gear6.Left = xShared.rbGetLocationCenter (lblFuel_Gear6.Width, tbFuel_Gear6.Left, tbFuel_Gear6.Width);
				// The gear heading is centred over all six gear sliders together.
				lblFuel_Gear.Left = xShared.rbGetLocationCenter (lblFuel_Gear.Width, tbFuel_Gear1.Left, tbFuel_Gear6.Left + tbFuel_Gear6.Width - tbFuel_Gear1.Left);

				//'[SM] SELFMAP TAB
				//'self mapping module
				panSelfMap.Left = panFuelMap.Left;
				panSelfMap.Width = panFuelMap.Width;
				panSelfMap.Top = panFuelMap.Top;
				panSelfMap.Height = panFuelMap.Height;

				lblSelfMap_Mapping.Font = clsCulture.fontGenericSubject;
				lblSelfMap_Mapping.Left = fuellLeft;
				lblSelfMap_Mapping.Top = FMToQSToSM;
				// Button height is the panel height left under the title and bottom margin,
				// divided by 2.5 and truncated. With a 200 px panel and a 20 px title, (200 - 7 -
				// 20 - 5) / 2.5 = 67.2 → 67. The width is (580 - 40) / 4 = 135. Each button is
				// that size minus the 7 px gap: 128 by 60.
				int selfmapheight = (int)((panSelfMap.Height - lblSelfMap_Mapping.Top - lblSelfMap_Mapping.Height - panMapTopBottom) / 2.5);
				int selfmapwidth = (panSM_Panwidth - 40) / 4;

				//'start button
				btnSelfMap_Start.Font = clsCulture.fontGenericBody;
				btnSelfMap_Start.Left = lblSelfMap_Mapping.Left;
				btnSelfMap_Start.Width = selfmapwidth - FMToQSToSM;
				btnSelfMap_Start.Top = lblSelfMap_Mapping.Top + lblSelfMap_Mapping.Height + 5;
				btnSelfMap_Start.Height = selfmapheight - FMToQSToSM;

				// Each X button copies its partner's font and bounds exactly, so the two occupy
				// the same rectangle. Any change to a base button's bounds must be made before its
				// copy.
				btnSelfMap_StartX.Font = btnSelfMap_Start.Font;
				btnSelfMap_StartX.Left = btnSelfMap_Start.Left;
				btnSelfMap_StartX.Width = btnSelfMap_Start.Width;
				btnSelfMap_StartX.Top = btnSelfMap_Start.Top;
				btnSelfMap_StartX.Height = btnSelfMap_Start.Height;

				//'stop button
				btnSelfMap_Stop.Font = clsCulture.fontGenericBody;
				// The four action buttons are chained left to right, one button width plus a gap
				// apart.
				btnSelfMap_Stop.Left = btnSelfMap_Start.Left + btnSelfMap_Start.Width + FMToQSToSM;
				btnSelfMap_Stop.Width = selfmapwidth - FMToQSToSM;
				btnSelfMap_Stop.Top = btnSelfMap_Start.Top;
				btnSelfMap_Stop.Height = selfmapheight - FMToQSToSM;

				btnSelfMap_StopX.Font = btnSelfMap_Stop.Font;
				btnSelfMap_StopX.Left = btnSelfMap_Stop.Left;
				btnSelfMap_StopX.Width = btnSelfMap_Stop.Width;
				btnSelfMap_StopX.Top = btnSelfMap_Stop.Top;
				btnSelfMap_StopX.Height = btnSelfMap_Stop.Height;

				//'retrieve button
				btnSelfMap_Retrieve.Font = clsCulture.fontGenericBody;
				btnSelfMap_Retrieve.Left = btnSelfMap_Stop.Left + btnSelfMap_Stop.Width + FMToQSToSM;
				btnSelfMap_Retrieve.Width = selfmapwidth - FMToQSToSM;
				btnSelfMap_Retrieve.Top = btnSelfMap_Start.Top;
				btnSelfMap_Retrieve.Height = selfmapheight - FMToQSToSM;

				btnSelfMap_RetrieveX.Font = btnSelfMap_Retrieve.Font;
				btnSelfMap_RetrieveX.Left = btnSelfMap_Retrieve.Left;
				btnSelfMap_RetrieveX.Width = btnSelfMap_Retrieve.Width;
				btnSelfMap_RetrieveX.Top = btnSelfMap_Retrieve.Top;
				btnSelfMap_RetrieveX.Height = btnSelfMap_Retrieve.Height;

				//'apply button
				btnSelfMap_Apply.Font = clsCulture.fontGenericBody;
				btnSelfMap_Apply.Left = btnSelfMap_Retrieve.Left + btnSelfMap_Retrieve.Width + FMToQSToSM;
				btnSelfMap_Apply.Width = selfmapwidth - FMToQSToSM;
				btnSelfMap_Apply.Top = btnSelfMap_Start.Top;
				btnSelfMap_Apply.Height = selfmapheight - FMToQSToSM;

				btnSelfMap_ApplyX.Font = btnSelfMap_Apply.Font;
				btnSelfMap_ApplyX.Left = btnSelfMap_Apply.Left;
				btnSelfMap_ApplyX.Width = btnSelfMap_Apply.Width;
				btnSelfMap_ApplyX.Top = btnSelfMap_Apply.Top;
				btnSelfMap_ApplyX.Height = btnSelfMap_Apply.Height;

				//'display mode module
				lblSelfMap_DispMode.Font = clsCulture.fontGenericSubject;
				// The display mode group starts under the second column, two gaps below the first
				// row. Its three buttons chain from there with the same stride.
				lblSelfMap_DispMode.Left = btnSelfMap_Stop.Left;
				lblSelfMap_DispMode.Top = btnSelfMap_Stop.Top + btnSelfMap_Stop.Height + FMToQSToSM * 2;

				//'target afr button
				btnSelfMap_TargetAfr.Font = clsCulture.fontGenericBody;
				btnSelfMap_TargetAfr.Left = lblSelfMap_DispMode.Left;
				btnSelfMap_TargetAfr.Width = selfmapwidth - FMToQSToSM;
				btnSelfMap_TargetAfr.Top = lblSelfMap_DispMode.Top + lblSelfMap_DispMode.Height + 5;
				btnSelfMap_TargetAfr.Height = selfmapheight - FMToQSToSM;

				//'afr button
				btnSelfMap_AFR.Font = clsCulture.fontGenericBody;
				btnSelfMap_AFR.Left = btnSelfMap_TargetAfr.Left + btnSelfMap_TargetAfr.Width + FMToQSToSM;
				btnSelfMap_AFR.Width = selfmapwidth - FMToQSToSM;
				btnSelfMap_AFR.Top = btnSelfMap_TargetAfr.Top;
				btnSelfMap_AFR.Height = selfmapheight - FMToQSToSM;

				//'fuel add button
				btnSelfMap_FuelAdd.Font = clsCulture.fontGenericBody;
				btnSelfMap_FuelAdd.Left = btnSelfMap_AFR.Left + btnSelfMap_AFR.Width + FMToQSToSM;
				btnSelfMap_FuelAdd.Width = selfmapwidth - FMToQSToSM;
				btnSelfMap_FuelAdd.Top = btnSelfMap_TargetAfr.Top;
				btnSelfMap_FuelAdd.Height = selfmapheight - FMToQSToSM;



				//[QS] QUICKSET TAB
				//'quickset big panel
				panQS_gridplace.Left = gaugesRPM1.Left;
				panQS_gridplace.Top = largeGrid.Top;
				panQS_gridplace.Width = gaugesRPM1.Width;
				panQS_gridplace.Height = gaugesTPS1.Height;

				//'gear module
				lblQS_Gear_desc.Font = clsCulture.fontGenericSubject;
				// The heading is centred using 0 as the span start, so its Left is relative to
				// panQS_gridplace.
				lblQS_Gear_desc.Top = modulesheight / 2;
				lblQS_Gear_desc.Left = xShared.rbGetLocationCenter (lblQS_Gear_desc.Width, 0, panQS_gridplace.Width);

				lblQS_Gear1.Top = lblQS_Gear_desc.Top + lblQS_Gear_desc.Height + 5;
				lblQS_Gear2.Top = lblQS_Gear1.Top;
				lblQS_Gear3.Top = lblQS_Gear1.Top;
				lblQS_Gear4.Top = lblQS_Gear1.Top;
				lblQS_Gear5.Top = lblQS_Gear1.Top;
				lblQS_Gear1.Font = clsCulture.fontGenericBody;
				lblQS_Gear2.Font = clsCulture.fontGenericBody;
				lblQS_Gear3.Font = clsCulture.fontGenericBody;
				lblQS_Gear4.Font = clsCulture.fontGenericBody;
				lblQS_Gear5.Font = clsCulture.fontGenericBody;
				lblQS_Gear1_ms.Font = clsCulture.fontGenericBody;
				lblQS_Gear2_ms.Font = clsCulture.fontGenericBody;
				lblQS_Gear3_ms.Font = clsCulture.fontGenericBody;
				lblQS_Gear4_ms.Font = clsCulture.fontGenericBody;
				lblQS_Gear5_ms.Font = clsCulture.fontGenericBody;
				// Spacing is one seventh of the area width. The first slider starts half a spacing
				// in, and each next one is one slider width plus one spacing further. 1055 / 7 =
				// 150, so with 53 px sliders the Lefts are 75, 278, 481, 684 and 887.
				int quicksetgearspacingY = panQS_gridplace.Width / 7;

				tbQS_Gear1.Top = lblQS_Gear1.Top + lblQS_Gear1.Height + 5;
				tbQS_Gear1.Width = (int)(Convert.ToInt16 (panQS_gridplace.Width * (0.05)));
				tbQS_Gear1.Left = quicksetgearspacingY / 2;
				// Gear 1's height reaches down to 10 px above the bottom of the area. The other
				// four sliders copy its size and thumb settings.
				tbQS_Gear1.Height = panQS_gridplace.Height - tbQS_Gear1.Top - 10;
				// The thumb is 2 px narrower than the slider and 1.3 times that tall.
				// SliderWidthHigh is 10% of the width: 53 gives 51 by 66 and 5.
				tbQS_Gear1.SliderSize = new Size(tbQS_Gear1.Width - 2, (int)(Convert.ToInt16 ((tbQS_Gear1.Width - 2) * (1.3))));
				tbQS_Gear1.SliderWidthHigh = Convert.ToInt16 (tbQS_Gear1.Width * (0.1));
				tbQS_Gear1.SliderWidthLow = tbQS_Gear1.SliderWidthHigh;

				tbQS_Gear2.Top = tbQS_Gear1.Top;
				tbQS_Gear2.Left = tbQS_Gear1.Left + tbQS_Gear1.Width + quicksetgearspacingY;
				tbQS_Gear2.Width = tbQS_Gear1.Width;
				tbQS_Gear2.Height = tbQS_Gear1.Height;
				tbQS_Gear2.SliderSize = tbQS_Gear1.SliderSize;
				tbQS_Gear2.SliderWidthHigh = tbQS_Gear1.SliderWidthHigh;
				tbQS_Gear2.SliderWidthLow = tbQS_Gear1.SliderWidthLow;

				tbQS_Gear3.Top = tbQS_Gear1.Top;
				tbQS_Gear3.Left = tbQS_Gear2.Left + tbQS_Gear2.Width + quicksetgearspacingY;
				tbQS_Gear3.Width = tbQS_Gear1.Width;
				tbQS_Gear3.Height = tbQS_Gear1.Height;
				tbQS_Gear3.SliderSize = tbQS_Gear1.SliderSize;
				tbQS_Gear3.SliderWidthHigh = tbQS_Gear1.SliderWidthHigh;
				tbQS_Gear3.SliderWidthLow = tbQS_Gear1.SliderWidthLow;

				tbQS_Gear4.Top = tbQS_Gear1.Top;
				tbQS_Gear4.Left = tbQS_Gear3.Left + tbQS_Gear3.Width + quicksetgearspacingY;
				tbQS_Gear4.Width = tbQS_Gear1.Width;
				tbQS_Gear4.Height = tbQS_Gear1.Height;
				tbQS_Gear4.SliderSize = tbQS_Gear1.SliderSize;
				tbQS_Gear4.SliderWidthHigh = tbQS_Gear1.SliderWidthHigh;
				tbQS_Gear4.SliderWidthLow = tbQS_Gear1.SliderWidthLow;

				tbQS_Gear5.Top = tbQS_Gear1.Top;
				tbQS_Gear5.Left = tbQS_Gear4.Left + tbQS_Gear4.Width + quicksetgearspacingY;
				tbQS_Gear5.Width = tbQS_Gear1.Width;
				tbQS_Gear5.Height = tbQS_Gear1.Height;
				tbQS_Gear5.SliderSize = tbQS_Gear1.SliderSize;
				tbQS_Gear5.SliderWidthHigh = tbQS_Gear1.SliderWidthHigh;
				tbQS_Gear5.SliderWidthLow = tbQS_Gear1.SliderWidthLow;

				lblQS_Gear1.Left = xShared.rbGetLocationCenter (lblQS_Gear1.Width, tbQS_Gear1.Left, tbQS_Gear1.Width);
				lblQS_Gear2.Left = xShared.rbGetLocationCenter (lblQS_Gear2.Width, tbQS_Gear2.Left, tbQS_Gear2.Width);
				lblQS_Gear3.Left = xShared.rbGetLocationCenter (lblQS_Gear3.Width, tbQS_Gear3.Left, tbQS_Gear3.Width);
				lblQS_Gear4.Left = xShared.rbGetLocationCenter (lblQS_Gear4.Width, tbQS_Gear4.Left, tbQS_Gear4.Width);
				lblQS_Gear5.Left = xShared.rbGetLocationCenter (lblQS_Gear5.Width, tbQS_Gear5.Left, tbQS_Gear5.Width);

				// The ms labels are bottom-aligned 2 px above each slider's bottom edge and placed
				// 2 px right of the slider.
				lblQS_Gear1_ms.Top = tbQS_Gear1.Top + tbQS_Gear1.Height - lblQS_Gear1_ms.Height - 2;
				lblQS_Gear2_ms.Top = lblQS_Gear1_ms.Top;
				lblQS_Gear3_ms.Top = lblQS_Gear1_ms.Top;
				lblQS_Gear4_ms.Top = lblQS_Gear1_ms.Top;
				lblQS_Gear5_ms.Top = lblQS_Gear1_ms.Top;

				lblQS_Gear1_ms.Left = tbQS_Gear1.Left + tbQS_Gear1.Width + 2;
				lblQS_Gear2_ms.Left = tbQS_Gear2.Left + tbQS_Gear2.Width + 2;
				lblQS_Gear3_ms.Left = tbQS_Gear3.Left + tbQS_Gear3.Width + 2;
				lblQS_Gear4_ms.Left = tbQS_Gear4.Left + tbQS_Gear4.Width + 2;
				lblQS_Gear5_ms.Left = tbQS_Gear5.Left + tbQS_Gear5.Width + 2;

				rbPositionTxtOnTb (txtQS_Gear1, tbQS_Gear1);
				rbPositionTxtOnTb (txtQS_Gear2, tbQS_Gear2);
				rbPositionTxtOnTb (txtQS_Gear3, tbQS_Gear3);
				rbPositionTxtOnTb (txtQS_Gear4, tbQS_Gear4);
				rbPositionTxtOnTb (txtQS_Gear5, tbQS_Gear5);


				//'quicksetting panel
				panQS.Left = panFuelMap.Left;
				panQS.Width = panFuelMap.Width;
				panQS.Top = panFuelMap.Top;
				panQS.Height = panFuelMap.Height;

				//'rpm module
				panQS_RPM.Top = 0;
				panQS_RPM.Left = fuellLeft;
				panQS_RPM.Width = panQS_Panwidth;
				panQS_RPM.Height = panQS.Height;

				lblQS_RPM_desc.Font = clsCulture.fontGenericBody;
				lblQS_RPM1.Font = clsCulture.fontGenericBody;
				lblQS_RPM2.Font = clsCulture.fontGenericBody;
				lblQS_RPM3.Font = clsCulture.fontGenericBody;
				lblQS_RPM4.Font = clsCulture.fontGenericBody;
				lblQS_RPM5.Font = clsCulture.fontGenericBody;
				txtQS_RPM1.Font = clsCulture.fontGenericBody;
				txtQS_RPM2.Font = clsCulture.fontGenericBody;
				txtQS_RPM3.Font = clsCulture.fontGenericBody;
				txtQS_RPM4.Font = clsCulture.fontGenericBody;
				txtQS_RPM5.Font = clsCulture.fontGenericBody;
				lblQS_RPM_sizer.Font = clsCulture.fontGenericBody;

				// Module width is a sixth of the RPM panel width, but never less than the sizer
				// label's width. 475 / 6 = 79.
				int QS_rpmmodulwidth = Convert.ToInt16 (panQS_RPM.Width / 6);


				fuelmapheight = txtQS_RPM1.Height + modulesheight * 2;
				// The heading's Top is half the panel height minus two thirds of the slider
				// height. A 200 px panel with 60 px sliders gives 100 - 40 = 60.
				lblQS_RPM_desc.Top = panQS_RPM.Height / 2 - Convert.ToInt16 (fuelmapheight / 1.5);
				lblQS_RPM1.Top = lblQS_RPM_desc.Top + lblQS_RPM_desc.Height + 5;
				lblQS_RPM2.Top = lblQS_RPM1.Top;
				lblQS_RPM3.Top = lblQS_RPM1.Top;
				lblQS_RPM4.Top = lblQS_RPM1.Top;
				lblQS_RPM5.Top = lblQS_RPM1.Top;

				if (QS_rpmmodulwidth < lblQS_RPM_sizer.Width)
				{
					QS_rpmmodulwidth = lblQS_RPM_sizer.Width;
				}
				tbQS_RPM5.Width = QS_rpmmodulwidth;
				tbQS_RPM4.Width = tbQS_RPM5.Width;
				tbQS_RPM3.Width = tbQS_RPM5.Width;
				tbQS_RPM2.Width = tbQS_RPM5.Width;
				tbQS_RPM1.Width = tbQS_RPM5.Width;
				// RPM5 ends 20 px before the panel's right edge, and each earlier slider starts
				// its width minus the gap further left. Neighbours therefore overlap by
				// FMToQSToSM. At 79 px: 376, 304, 232, 160, 88.
				tbQS_RPM5.Left = panQS_RPM.Width - tbQS_RPM5.Width - 20;
				tbQS_RPM4.Left = tbQS_RPM5.Left - tbQS_RPM4.Width + FMToQSToSM;
				tbQS_RPM3.Left = tbQS_RPM4.Left - tbQS_RPM3.Width + FMToQSToSM;
				tbQS_RPM2.Left = tbQS_RPM3.Left - tbQS_RPM2.Width + FMToQSToSM;
				tbQS_RPM1.Left = tbQS_RPM2.Left - tbQS_RPM1.Width + FMToQSToSM;

				tbQS_RPM5.Height = fuelmapheight;
				tbQS_RPM4.Height = fuelmapheight;
				tbQS_RPM3.Height = fuelmapheight;
				tbQS_RPM2.Height = fuelmapheight;
				tbQS_RPM1.Height = fuelmapheight;

				tbQS_RPM5.Top = lblQS_RPM1.Top + lblQS_RPM1.Height + 5;
				tbQS_RPM4.Top = tbQS_RPM5.Top;
				tbQS_RPM3.Top = tbQS_RPM5.Top;
				tbQS_RPM2.Top = tbQS_RPM5.Top;
				tbQS_RPM1.Top = tbQS_RPM5.Top;

				lblQS_RPM1.Left = xShared.rbGetLocationCenter (lblQS_RPM1.Width, tbQS_RPM1.Left, tbQS_RPM1.Width);
				lblQS_RPM2.Left = xShared.rbGetLocationCenter (lblQS_RPM2.Width, tbQS_RPM2.Left, tbQS_RPM2.Width);
				lblQS_RPM3.Left = xShared.rbGetLocationCenter (lblQS_RPM3.Width, tbQS_RPM3.Left, tbQS_RPM3.Width);
				lblQS_RPM4.Left = xShared.rbGetLocationCenter (lblQS_RPM4.Width, tbQS_RPM4.Left, tbQS_RPM4.Width);
				lblQS_RPM5.Left = xShared.rbGetLocationCenter (lblQS_RPM5.Width, tbQS_RPM5.Left, tbQS_RPM5.Width);
				// The heading is centred from RPM1's left edge to the panel's right edge.
				lblQS_RPM_desc.Left = xShared.rbGetLocationCenter (lblQS_RPM_desc.Width, tbQS_RPM1.Left, panQS_RPM.Width - tbQS_RPM1.Left);



				// The value textboxes are 70% of the module width: 79 × 0.7 = 55.3 → 55. Widths
				// must be set before rbPositionTxtOnTb runs.
				double rpmGainTextScale = 0.7;

				txtQS_RPM1.Width = (int)(Convert.ToInt16 (QS_rpmmodulwidth * (rpmGainTextScale)));
				txtQS_RPM2.Width = (int)(Convert.ToInt16 (QS_rpmmodulwidth * (rpmGainTextScale)));
				txtQS_RPM3.Width = (int)(Convert.ToInt16 (QS_rpmmodulwidth * (rpmGainTextScale)));
				txtQS_RPM4.Width = (int)(Convert.ToInt16 (QS_rpmmodulwidth * (rpmGainTextScale)));
				txtQS_RPM5.Width = (int)(Convert.ToInt16 (QS_rpmmodulwidth * (rpmGainTextScale)));

				rbPositionTxtOnTb (txtQS_RPM1, tbQS_RPM1);
				rbPositionTxtOnTb (txtQS_RPM2, tbQS_RPM2);
				rbPositionTxtOnTb (txtQS_RPM3, tbQS_RPM3);
				rbPositionTxtOnTb (txtQS_RPM4, tbQS_RPM4);
				rbPositionTxtOnTb (txtQS_RPM5, tbQS_RPM5);

				//'[TC] TRACTIONCONTROL TAB
				//'traction control panel
				panTC.Left = panFuelMap.Left;
				panTC.Top = panFuelMap.Top;
				panTC.Width = panFuelMap.Width;
				panTC.Height = panFuelMap.Height;

				//'TC tab bottom button
				btnTCsens.Font = clsCulture.fontGenericBody;
				// The button fills the header strip under the logo. Its height is the header
				// height minus the logo's bottom: 78 - 63 = 15, at Top 63. It matches the TC tab
				// button's width.
				btnTCsens.Height = panHeader.Height - (picCompanyLogo.Top + picCompanyLogo.Height);
				btnTCsens.Top = panHeader.Height - btnTCsens.Height;
				btnTCsens.Left = largeGrid.Left + 10;
				btnTCsens.Width = cmdTab_TC.Width;

				//'mode module
				lblTC_Mode.Font = clsCulture.fontGenericSubject;
				btnTC_Default.Font = clsCulture.fontGenericBody;
				btnTC_Novice.Font = clsCulture.fontGenericBody;
				btnTC_Amateur.Font = clsCulture.fontGenericBody;
				btnTC_Expert.Font = clsCulture.fontGenericBody;

				lblTC_Mode_Default.Font = clsCulture.fontGenericBody;
				lblTC_Mode_Expert.Font = clsCulture.fontGenericBody;

				lblTC_Mode.Top = panMapTopBottom;
				lblTC_Mode.Left = fuellLeft;


				btnTC_Default.Left = lblTC_Mode.Left;
				btnTC_Novice.Left = lblTC_Mode.Left;
				btnTC_Amateur.Left = lblTC_Mode.Left;
				btnTC_Expert.Left = lblTC_Mode.Left;

				// Mode buttons are square. Their side is the panel height left under the title and
				// bottom margin, divided by 3. (200 - 25 - 5) / 3 = 56.
				btnTC_Default.Height = (panTC.Height - (lblTC_Mode.Top + lblTC_Mode.Height) - panMapTopBottom) / 3;
				btnTC_Novice.Height = btnTC_Default.Height;
				btnTC_Amateur.Height = btnTC_Default.Height;
				btnTC_Expert.Height = btnTC_Default.Height;

				btnTC_Default.Width = btnTC_Default.Height;
				btnTC_Novice.Width = btnTC_Default.Width;
				btnTC_Amateur.Width = btnTC_Default.Width;
				btnTC_Expert.Width = btnTC_Default.Width;

				// The four buttons stack downward with a 7 px gap in the order Default, Expert,
				// Novice, Amateur, which differs from declaration order.
				btnTC_Default.Top = lblTC_Mode.Top + lblTC_Mode.Height + FMToQSToSM;
				btnTC_Expert.Top = btnTC_Default.Top + btnTC_Default.Height + FMToQSToSM;
				btnTC_Novice.Top = btnTC_Expert.Top + btnTC_Expert.Height + FMToQSToSM;
				btnTC_Amateur.Top = btnTC_Novice.Top + btnTC_Novice.Height + FMToQSToSM;

				// Only the Default and Expert buttons have side labels. Each is 5 px right of its
				// button and vertically centred on it.
				lblTC_Mode_Default.Left = btnTC_Default.Left + btnTC_Default.Width + 5;
				lblTC_Mode_Default.Top = xShared.rbGetLocationCenter (lblTC_Mode_Default.Height, btnTC_Default.Top, btnTC_Default.Height);
				lblTC_Mode_Expert.Left = btnTC_Expert.Left + btnTC_Expert.Width + 5;
				lblTC_Mode_Expert.Top = xShared.rbGetLocationCenter (lblTC_Mode_Expert.Height, btnTC_Expert.Top, btnTC_Expert.Height);

				//'switch module
				lblTC_SwitchDesc.Font = clsCulture.fontGenericSubject;
				// The switch text starts 12 px after the Default label. It is four times its
				// font's point size tall and 1.6 button widths wide. Its Top centres the text and
				// position label together on the panel height.
				lblTC_SwitchDesc.Left = lblTC_Mode_Default.Left + lblTC_Mode_Default.Width + FMToQSToSM + 5;
				lblTC_SwitchDesc.Height = (int)(lblTC_SwitchDesc.Font.Size * 4);
				lblTC_SwitchDesc.Width = (int)(Convert.ToInt16 (btnTC_Default.Width * (1.6)));
				lblTC_SwitchDesc.Top = xShared.rbGetLocationCenter (lblTC_SwitchDesc.Height + lblTC_SwitchPos.Height, 0, panTC.Height);

				lblTC_SwitchPos.Font = clsCulture.fontGenericSubject;
				lblTC_SwitchPos.Top = lblTC_SwitchDesc.Top + lblTC_SwitchDesc.Height + 1;
				lblTC_SwitchPos.Left = xShared.rbGetLocationCenter (lblTC_SwitchPos.Width, lblTC_SwitchDesc.Left, lblTC_SwitchDesc.Width);

				//'TC criteria setting module
				lblTC_Gear_desc.Font = clsCulture.fontGenericBody;
				lblTC_Gear1.Font = clsCulture.fontGenericBody;
				lblTC_Gear2.Font = clsCulture.fontGenericBody;
				lblTC_Gear3.Font = clsCulture.fontGenericBody;
				lblTC_Gear4.Font = clsCulture.fontGenericBody;
				lblTC_Gear5.Font = clsCulture.fontGenericBody;
				lblTC_Gear6.Font = clsCulture.fontGenericBody;
				txtTC_Gear6.Font = clsCulture.fontGenericBody;
				txtTC_Gear5.Font = clsCulture.fontGenericBody;
				txtTC_Gear4.Font = clsCulture.fontGenericBody;
				txtTC_Gear3.Font = clsCulture.fontGenericBody;
				txtTC_Gear2.Font = clsCulture.fontGenericBody;
				txtTC_Gear1.Font = clsCulture.fontGenericBody;

				// Slider height is recomputed from the traction control textbox.
				fuelmapheight = txtTC_Gear1.Height + modulesheight * 2;
				lblTC_Gear_desc.Top = panTC.Height / 2 - Convert.ToInt16 (fuelmapheight / 1.5);
				lblTC_Gear1.Top = lblTC_Gear_desc.Top + lblTC_Gear_desc.Height + 5;
				lblTC_Gear2.Top = lblTC_Gear1.Top;
				lblTC_Gear3.Top = lblTC_Gear1.Top;
				lblTC_Gear4.Top = lblTC_Gear1.Top;
				lblTC_Gear5.Top = lblTC_Gear1.Top;
				lblTC_Gear6.Top = lblTC_Gear1.Top;

				tbTC_Gear1.Top = lblTC_Gear1.Top + lblTC_Gear1.Height + 2;
				tbTC_Gear2.Top = tbTC_Gear1.Top;
				tbTC_Gear3.Top = tbTC_Gear1.Top;
				tbTC_Gear4.Top = tbTC_Gear1.Top;
				tbTC_Gear5.Top = tbTC_Gear1.Top;
				tbTC_Gear6.Top = tbTC_Gear1.Top;

				// The six gear sliders share whatever quickset width is left right of the switch
				// text. If the text ends at 180, (475 - 180) / 6 = 49.
				tbTC_Gear6.Width = (int)(Convert.ToInt16 ((panQS_Panwidth - (lblTC_SwitchDesc.Left + lblTC_SwitchDesc.Width)) / 6));
				tbTC_Gear5.Width = tbTC_Gear6.Width;
				tbTC_Gear4.Width = tbTC_Gear6.Width;
				tbTC_Gear3.Width = tbTC_Gear6.Width;
				tbTC_Gear2.Width = tbTC_Gear6.Width;
				tbTC_Gear1.Width = tbTC_Gear6.Width;
				// Gear 6 starts at the quickset width plus 20, and the others chain leftward with
				// a real 7 px gap, unlike the overlapping RPM row. At 49 px: 495, 439, 383, 327,
				// 271, 215.
				tbTC_Gear6.Left = panQS_Panwidth + fuellLeft * 2;
				tbTC_Gear5.Left = tbTC_Gear6.Left - tbTC_Gear5.Width - FMToQSToSM;
				tbTC_Gear4.Left = tbTC_Gear5.Left - tbTC_Gear4.Width - FMToQSToSM;
				tbTC_Gear3.Left = tbTC_Gear4.Left - tbTC_Gear3.Width - FMToQSToSM;
				tbTC_Gear2.Left = tbTC_Gear3.Left - tbTC_Gear2.Width - FMToQSToSM;
				tbTC_Gear1.Left = tbTC_Gear2.Left - tbTC_Gear1.Width - FMToQSToSM;

				tbTC_Gear6.Height = fuelmapheight;
				tbTC_Gear5.Height = fuelmapheight;
				tbTC_Gear4.Height = fuelmapheight;
				tbTC_Gear3.Height = fuelmapheight;
				tbTC_Gear2.Height = fuelmapheight;
				tbTC_Gear1.Height = fuelmapheight;

				rbPositionTxtOnTb (txtTC_Gear6, tbTC_Gear6);
				rbPositionTxtOnTb (txtTC_Gear5, tbTC_Gear5);
				rbPositionTxtOnTb (txtTC_Gear4, tbTC_Gear4);
				rbPositionTxtOnTb (txtTC_Gear3, tbTC_Gear3);
				rbPositionTxtOnTb (txtTC_Gear2, tbTC_Gear2);
				rbPositionTxtOnTb (txtTC_Gear1, tbTC_Gear1);

				lblTC_Gear_desc.Left = xShared.rbGetLocationCenter (lblTC_Gear_desc.Width, tbTC_Gear1.Left, tbTC_Gear6.Left + tbTC_Gear6.Width - tbTC_Gear1.Left);
				lblTC_Gear1.Left = xShared.rbGetLocationCenter (lblTC_Gear1.Width, tbTC_Gear1.Left, tbTC_Gear1.Width);
				lblTC_Gear2.Left = xShared.rbGetLocationCenter (lblTC_Gear2.Width, tbTC_Gear2.Left, tbTC_Gear2.Width);
				lblTC_Gear3.Left = xShared.rbGetLocationCenter (lblTC_Gear3.Width, tbTC_Gear3.Left, tbTC_Gear3.Width);
				lblTC_Gear4.Left = xShared.rbGetLocationCenter (lblTC_Gear4.Width, tbTC_Gear4.Left, tbTC_Gear4.Width);
				lblTC_Gear5.Left = xShared.rbGetLocationCenter (lblTC_Gear5.Width, tbTC_Gear5.Left, tbTC_Gear5.Width);
				lblTC_Gear6.Left = xShared.rbGetLocationCenter (lblTC_Gear6.Width, tbTC_Gear6.Left, tbTC_Gear6.Width);


				// The culture object and font are handed over before RenderGaugeResize, so the
				// render sees them.
				gaugesMapGearFuel1.Gauge_Culture = xCulture;
				gaugesMapGearFuel1.Gauge_SetFontSize = clsCulture.fontGenericSubject;
				gaugesMapGearFuel1.Width = panQS_Panwidth;
				// The gauge is right-aligned within the panel's width, while its Top is taken from
				// panFuelMap.Top in form coordinates.
				gaugesMapGearFuel1.Left = panFuelMap.Width - panQS_Panwidth;
				gaugesMapGearFuel1.Top = panFuelMap.Top + Convert.ToInt16 (panFuelMap.Height * (.25));
				gaugesMapGearFuel1.Height = panFuelMap.Height;
				gaugesMapGearFuel1.RenderGaugeResize ();


				// Recentres using Height read after RenderGaugeResize. If the render leaves Height
				// equal to panFuelMap.Height, this puts Top at panFuelMap.Top.
				gaugesMapGearFuel1.Top = panFuelMap.Top + panFuelMap.Height / 2 - gaugesMapGearFuel1.Height / 2;


				//'Main Buttons footer
				int footerY = panBlueBottom.Top + panBlueBottom.Height;
				int footerheight = Height - footerY;
				int btnFooterSpacing = 5;

				btnFooterSave.Font = clsCulture.fontGenericBody;
				btnFooterSave.Left = panFuelMap.Left;
				btnFooterSave.Top = footerY;
				// Footer buttons are half the band minus 20 px tall and a tenth of the form width
				// wide: 30 by 120 in that example.
				btnFooterSave.Height = Convert.ToInt16 (footerheight * (0.5)) - 20;
				btnFooterSave.Width = (int)(Convert.ToInt16 (Width * (.1)));

				btnFooterSaveX.Font = btnFooterSave.Font;
				btnFooterSaveX.Left = btnFooterSave.Left;
				btnFooterSaveX.Top = btnFooterSave.Top;
				btnFooterSaveX.Height = btnFooterSave.Height;
				btnFooterSaveX.Width = btnFooterSave.Width;

				btnFooterLoad.Font = clsCulture.fontGenericBody;
				// Load, Clear, Select and Exit chain right from Save with 5 px gaps and copy
				// Save's size, each with an X twin on the same rectangle.
				btnFooterLoad.Left = btnFooterSave.Left + btnFooterSave.Width + btnFooterSpacing;
				btnFooterLoad.Top = btnFooterSave.Top;
				btnFooterLoad.Height = btnFooterSave.Height;
				btnFooterLoad.Width = btnFooterSave.Width;

				btnFooterLoadX.Font = btnFooterLoad.Font;
				btnFooterLoadX.Left = btnFooterLoad.Left;
				btnFooterLoadX.Top = btnFooterLoad.Top;
				btnFooterLoadX.Height = btnFooterLoad.Height;
				btnFooterLoadX.Width = btnFooterLoad.Width;

				btnFooterClear.Font = clsCulture.fontGenericBody;
				btnFooterClear.Left = btnFooterLoad.Left + btnFooterLoad.Width + btnFooterSpacing;
				btnFooterClear.Top = btnFooterSave.Top;
				btnFooterClear.Height = btnFooterSave.Height;
				btnFooterClear.Width = btnFooterSave.Width;

				btnFooterClearX.Font = btnFooterClear.Font;
				btnFooterClearX.Left = btnFooterClear.Left;
				btnFooterClearX.Top = btnFooterClear.Top;
				btnFooterClearX.Height = btnFooterClear.Height;
				btnFooterClearX.Width = btnFooterClear.Width;

				btnFooterSelect.Font = clsCulture.fontGenericBody;
				btnFooterSelect.Left = btnFooterClear.Left + btnFooterClear.Width + btnFooterSpacing;
				btnFooterSelect.Top = btnFooterSave.Top;
				btnFooterSelect.Height = btnFooterSave.Height;
				btnFooterSelect.Width = btnFooterSave.Width;

				btnFooterSelectX.Font = btnFooterSelect.Font;
				btnFooterSelectX.Left = btnFooterSelect.Left;
				btnFooterSelectX.Top = btnFooterSelect.Top;
				btnFooterSelectX.Height = btnFooterSelect.Height;
				btnFooterSelectX.Width = btnFooterSelect.Width;

				btnFooterExit.Font = clsCulture.fontGenericBody;
				btnFooterExit.Left = btnFooterSelect.Left + btnFooterSelect.Width + btnFooterSpacing;
				btnFooterExit.Top = btnFooterSave.Top;
				btnFooterExit.Height = btnFooterSave.Height;
				btnFooterExit.Width = btnFooterSave.Width;

				// The checkbox sits just under the Save button, one margin down.
				chkShowCrossHairs.Left = btnFooterSave.Left;
				chkShowCrossHairs.Top = btnFooterSave.Top + btnFooterSave.Height + panMapTopBottom;

				// The Diagnostics tab spans the AFR gauge's column, so it reads that gauge's Left
				// and Width even when it is hidden.
				cmdTab_Diagnostics.Font = clsCulture.fontGenericBody;
				cmdTab_Diagnostics.Top = footerY;
				cmdTab_Diagnostics.Left = gaugesAFR1.Left;
				cmdTab_Diagnostics.Height = btnFooterSave.Height;
				cmdTab_Diagnostics.Width = gaugesAFR1.Width;

				// This picture is a fifth of the form width, ending 20 px left of the Diagnostics
				// tab.
				picZtype.Width = Width / 5;
				picZtype.Height = cmdTab_Diagnostics.Height + 5;
				picZtype.Left = cmdTab_Diagnostics.Left - picZtype.Width - 20;
				picZtype.Top = footerY;

				// The map name box runs from just right of Exit to 5 px inside the fuel map
				// panel's right edge. Its font is 1% of the form width, so 12 points at Width
				// 1200, and its height is that size minus 5.
				fMapNameTextBox.Left = btnFooterExit.Left + btnFooterExit.Width + 1;
				fMapNameTextBox.Width = panFuelMap.Left + panFuelMap.Width - fMapNameTextBox.Left - 5;
				fMapNameTextBox.Font = new Font ("Arial", Convert.ToInt16 (Width * (.01)), FontStyle.Regular);
				fMapNameTextBox.Height = (int)(fMapNameTextBox.Font.Size) - 5;
				fMapNameTextBox.Top = picZtype.Top + picZtype.Height + 5;
				lblMapName.Font = clsCulture.fontGenericBody;
				// The map name label ends 10 px before the box and is bottom-aligned with it.
				lblMapName.Left = fMapNameTextBox.Left - lblMapName.Width - 10;
				lblMapName.Top = fMapNameTextBox.Top + fMapNameTextBox.Height - lblMapName.Height;

				cmdTab_Settings.Font = clsCulture.fontGenericBody;
				// Settings sits 1 px under Diagnostics and stretches down to the map name box's
				// bottom edge.
				cmdTab_Settings.Top = cmdTab_Diagnostics.Top + cmdTab_Diagnostics.Height + 1;
				cmdTab_Settings.Left = cmdTab_Diagnostics.Left;
				cmdTab_Settings.Height = fMapNameTextBox.Top + fMapNameTextBox.Height - cmdTab_Settings.Top;
				cmdTab_Settings.Width = cmdTab_Diagnostics.Width;

				// The RPM marker is set after every grid and gauge bound in this pass is final.
				rbSetRpmMarker ();



				// The two small icons are fixed 30 px squares, placed side by side under the Save
				// button with the footer spacing between them.
				picFacebook.Height = 30;
				picFacebook.Width = picFacebook.Height;
				picFacebook.Left = btnFooterSave.Left;
				picFacebook.Top = btnFooterSave.Top + btnFooterSave.Height + 5;
				picTwitter.Height = picFacebook.Height;
				picTwitter.Width = picFacebook.Width;
				picTwitter.Left = picFacebook.Left + picFacebook.Width + btnFooterSpacing;
				picTwitter.Top = picFacebook.Top;
			}
		}
	}
}
