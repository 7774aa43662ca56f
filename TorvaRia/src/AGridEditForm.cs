/*
 * A floating tool window for editing the cells selected in an iGrid. The owner calls
 * UpdateVisibility whenever the selection changes, and the form shows itself near the mouse once
 * more than one cell is selected. It offers replace, increment and smooth choices only when an
 * AIncModifier is given. The APPLY button, the Enter key and the painted fApplyButton all run
 * ApplyClicked. That method either rewrites the cells and reports through the change callback, or
 * hands the selection's bounds to the smooth callback, then hides the form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace TorvaRia {
	public partial class AGridEditForm : System.Windows.Forms.Form {
		public delegate void ChangeMadeCallback(iGrid grid);
		/// <summary>
		/// Bounds are inclusive and come from each cell's column and row index minus one.
		/// </summary>
		public delegate void PerformSmoothCallback(iGrid grid, int minCol, int maxCol, int minRow, int maxRow);

		private iGrid fGrid;
		private AIncModifier fModifier;
		private ChangeMadeCallback fChangeMadeCallback;
		private PerformSmoothCallback fPerformSmoothCallback;
		private ATextButton fApplyButton;
		private RadioButton replaceButton;
		private RadioButton incButton;
		private Panel panel1;
		private TextBox incTextBox;
		private TextBox replaceTextBox;
		private Label applySelectedLabel;
		private RadioButton smoothButton;
		private Button cmdApply;
		private System.Windows.Forms.PictureBox picHide;
		private clsCulture fGaugeCulture = new clsCulture();

		public clsCulture Gauge_Culture {
			get { return fGaugeCulture; }
			set { fGaugeCulture = value; }
		}


		public AGridEditForm(ChangeMadeCallback changeCallBack, PerformSmoothCallback smoothCallback) {
			InitializeComponent();

			fChangeMadeCallback = changeCallBack;
			fPerformSmoothCallback = smoothCallback;

			// fApplyButton stays hidden but is still painted and hit-tested by the handlers below;
			// it is centred in the client area left under panel1.
			fApplyButton = new ATextButton(this, new Point(), "LeftButton", new ADisplayable.ClickProc(ApplyClicked), "Apply");
			fApplyButton.Location = new Point((this.ClientRectangle.Width - fApplyButton.Size.Width) / 2, panel1.Bottom + (this.ClientRectangle.Height - panel1.Bottom - fApplyButton.Size.Height) / 2);
			fApplyButton.Visible = false;
		}


		/// <summary>
		/// The form is shown only for a multi-cell selection; a single selected cell hides it. Text
		/// boxes are cleared, and the form is moved, only when visibility actually flips, so it
		/// does not jump while a selection grows.
		/// </summary>
		public void UpdateVisibility(iGrid grid, AIncModifier modifier, bool allowSmoothing) {
			bool origVisible = this.Visible;
			bool isVisible = (grid.SelectedCells.Count > 1);
			bool gridChanged = ((fGrid != grid) || (fModifier != modifier));

			fGrid = grid;
			fModifier = modifier;
			bool gridChoices = (null != modifier);

			replaceButton.Visible = gridChoices;
			incButton.Visible = gridChoices;
			replaceTextBox.Visible = gridChoices;
			incTextBox.Visible = gridChoices;
			smoothButton.Visible = gridChoices && allowSmoothing;
			applySelectedLabel.Visible = !gridChoices;

			if (origVisible != isVisible) {
				if (gridChanged) {
					replaceTextBox.Text = "";
					incTextBox.Text = "";
				}

				Visible = isVisible;
				if (isVisible) {
					PositionMe(grid);
				}
			}
		}


		private void GridEditForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			// Only a user close is turned into a hide; other close reasons, such as the
			// application shutting down, close the form normally.
			if (CloseReason.UserClosing == e.CloseReason) {
				e.Cancel = true;
				this.Hide();	// so we can use it again later..
			}
		}

		private void incTextBox_TextChanged(object sender, EventArgs e) {
			// The focus check keeps the handlers' own clears of the other box from bouncing back
			// and changing the radio choice.
			if (incTextBox.Focused) {
				replaceTextBox.Text = "";
				incButton.Checked = true;
			}
		}

		private void replaceTextBox_TextChanged(object sender, EventArgs e) {
			if (replaceTextBox.Focused) {
				incTextBox.Text = "";
				replaceButton.Checked = true;
			}
		}

		private void replaceButton_CheckedChanged(object sender, EventArgs e) {
			if (replaceButton.Checked) {
				incTextBox.Text = "";
			}
		}

		private void incButton_CheckedChanged(object sender, EventArgs e) {
			if (incButton.Checked) {
				replaceTextBox.Text = "";
			}
		}

		private void smoothButton_CheckedChanged(object sender, EventArgs e) {
		}

		private void ApplyClicked(ADisplayable sender) {
			// With no modifier, no cell is changed and only the change callback runs.
			if (null == fModifier) {
				fChangeMadeCallback(fGrid);

			} else {
				bool isIncrement = incButton.Checked;
				bool isReplace = replaceButton.Checked;
				bool isSmooth = smoothButton.Checked;

				string incText = fModifier.DecimalFormat(incTextBox.Text);
				string repText = fModifier.DecimalFormat(replaceTextBox.Text);

				// The replace box is parsed whenever increment is unchecked, even when smooth is
				// chosen and the value goes unused.
				int delta = isIncrement ? fModifier.ParseIncValue(incText) : fModifier.ParseValue(repText);

				ArrayList cells = new ArrayList(); // so we don't modify the iGridCellCollection we're iterating over
				int minCol = int.MaxValue, maxCol = int.MinValue;
				int minRow = int.MaxValue, maxRow = int.MinValue;

				foreach (iGCell cell in fGrid.SelectedCells) {
					cells.Add(cell);

					// Example: selected cells at column indices 3 and 5 and row index 2 give
					// minCol 2, maxCol 4, minRow 1 and maxRow 1.
					int col = cell.Col.Index - 1, row = cell.Row.Index - 1;
					minCol = Math.Min(minCol, col);
					maxCol = Math.Max(maxCol, col);

					minRow = Math.Min(minRow, row);
					maxRow = Math.Max(maxRow, row);
				}

				if (!isSmooth) {
					// With no radio checked, the cells stay as they are but the change callback
					// still runs.
					if (isIncrement || isReplace) {
						foreach (iGCell cell in cells) {
							string sorig = cell.Text;
							int iorig = fModifier.ParseValue(sorig);
                            // Example: a cell reading 10 with an increment of 5 becomes 15; under
                            // replace it becomes the delta itself.
                            int inew = isIncrement ? iorig + delta : delta;
							cell.Value = fModifier.ToString(inew);
							cell.Selected = false;
						}
					}

					fChangeMadeCallback(fGrid);
				}

				if (isSmooth) {
					// Smoothing skips the change callback here; the smooth callback gets the grid
					// and the bounds.
					fPerformSmoothCallback(fGrid, minCol, maxCol, minRow, maxRow);
				}
			}

			// The form hides after every apply, whichever branch ran.
			Hide();
		}

		private void GridEditForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			fApplyButton.Render(e.Graphics);
		}

		private void GridEditForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			GridEditForm_MouseMove(sender, e);
		}

		private void GridEditForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			// The left-button state lets fApplyButton show pressed or hover states; MouseLeave
			// passes no buttons so those states clear.
			fApplyButton.HitTest(new Point(e.X, e.Y), (0 != (e.Button & MouseButtons.Left)), false);
		}

		private void GridEditForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			GridEditForm_MouseMove(sender, e);
		}

		private void GridEditForm_MouseLeave(object sender, EventArgs e) {
			GridEditForm_MouseMove(sender, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
		}

		private void GridEditForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if ('\r' == e.KeyChar) {
				ApplyClicked(fApplyButton);
			}
		}

		private void cmdApply_Click(object sender, EventArgs e) {
			ApplyClicked(fApplyButton);
		}

		private void PositionMe(iGrid grid) {
			int x = Control.MousePosition.X;
			int y = Control.MousePosition.Y;

			// Keeps the form 20 pixels from the parent's right edge and 80 from its bottom; with a
			// parent width of 800, a form width of 175 and x at 700, x becomes 605.
			if (x + Width + 20 > grid.Parent.Width) {
				x = grid.Parent.Width - Width - 20;
			}
			if (y + Height + 80 > grid.Parent.Height) {
				y = grid.Parent.Height - Height - 80;
			}

			Location = grid.Parent.PointToScreen(new Point(x, y));

			// Owner must be set before the form is first shown.
			Owner.Activate();	// so it stays on top
		}

		private void picHide_Click(object sender, EventArgs e) {
			// Relies on fGrid having been set by an earlier UpdateVisibility call.
			foreach (iGCell cell in fGrid.Cells) {
				cell.Selected = false;
			}
			this.Hide();
		}

		private void AGridEditForm_Load(object sender, EventArgs e) {

			replaceButton.Text = fGaugeCulture.Translate("Replace with:").ToUpper();
			incButton.Text = fGaugeCulture.Translate("Increment by:").ToUpper();
			smoothButton.Text = fGaugeCulture.Translate("Smooth data").ToUpper();
			applySelectedLabel.Text = fGaugeCulture.Translate("Apply selected to fuel map").ToUpper();
			cmdApply.Text = fGaugeCulture.Translate("Apply").ToUpper();

			// Widens the form to the smooth button's right edge, plus the close icon's width and a
			// 50-pixel margin, to fit the translated text.
			this.Width = smoothButton.Left + smoothButton.Width + picHide.Width + 50;
		}
	}
}
