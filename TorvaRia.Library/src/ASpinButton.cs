/*
 * Draws an editable value with an up arrow above it, a text background at its location and a down
 * arrow below it, and steps the value when an arrow is clicked. A click goes from the arrow's
 * click handler to IncValue. IncValue reads the current text through the GetText callback, passes
 * it to the AIncModifier chosen by the button's group and writes the returned text back through
 * SetText. Location, visibility, rendering and hit tests are forwarded to the three child
 * graphics.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaRia
{
    public class ASpinButton : ATextDisplay
    {
        AGraphical fButtonUp;
        AGraphical fButtonDown;
        AGraphical fTextBackground;
        int fIndex;
        SpinButtonGroup fGroup;
        int fHeightInc = 0;
        /// <summary>
        /// Distance from the location to the down arrow, and the base height reported by Size.
        /// </summary>
        const int fSpacing = 32;

        public ASpinButton(Control container, Point location,
            SpinButtonGroup group, ATextDisplay.GetTextProc getTextProc, ATextDisplay.SetTextProc setTextProc, string id, int index, string imageKeySuffix)
            : base(container, location, GraphicFontType.PlainSystemTextBlack12, getTextProc, setTextProc, id)
        {
            fIndex = index;
            fButtonUp = new AGraphical(container, location, "SpinUp" + imageKeySuffix, new ADisplayable.ClickProc(UpDownButtonClick));
            fButtonDown = new AGraphical(container, location, "SpinDown" + imageKeySuffix, new ADisplayable.ClickProc(UpDownButtonClick));
            fTextBackground = new AGraphical(container, location, "SpinButtonText", null);
            fButtonUp.MultiClick = fButtonDown.MultiClick = true;
            this.RefreshChildLocations();
            fGroup = group;
        }
        /// <summary>
        /// Builds a button with index -1.
        /// </summary>
        public ASpinButton(Control container, Point location,
            SpinButtonGroup group, ATextDisplay.GetTextProc getTextProc, ATextDisplay.SetTextProc setTextProc, string id, string imageKeySuffix)
            : this(container, location, group, getTextProc, setTextProc, id, -1, imageKeySuffix)
        {
        }

        private void IncValue(bool up)
        {
            // GetText and SetText are the callbacks given to the constructor, and the value passes
            // as text in both directions.
            this.SetText(Id, Modifier.Inc(this.GetText(Id, this), up), this);
            this.Invalidate();
        }

        private void UpDownButtonClick(ADisplayable button)
        {
            // The up arrow is recognised by reference, so any other sender steps the value down.
            IncValue(fButtonUp == button);
        }

        public override System.Drawing.Size Size
        {
            get
            {
                // Returns an empty Size while fButtonUp is still null, as it is before this
                // class's constructor body runs.
                return (null == fButtonUp)
                    ? new Size()
                    : new Size(fButtonUp.Size.Width, fSpacing + fHeightInc);
            }
        }

        /// <summary>
        /// Adds to the height reported by Size; the down arrow stays fSpacing below the location.
        /// </summary>
        public int HeightInc { set { fHeightInc = value; this.RefreshChildLocations(); } }

        public override Point Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                base.Location = value;
                this.RefreshChildLocations();
            }
        }
        public override bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
                fButtonUp.Visible = fButtonDown.Visible = fTextBackground.Visible = value;
            }
        }
        private void RefreshChildLocations()
        {
            // The up arrow's bottom edge meets the location, the text background starts at the
            // location and the down arrow starts fSpacing below it.
            fButtonUp.Location = new Point(this.Location.X, this.Location.Y - fButtonUp.Size.Height);
            fButtonDown.Location = new Point(this.Location.X, this.Location.Y + fSpacing);
            fTextBackground.Location = this.Location;
        }
        public override void Render(Graphics g)
        {
            fButtonUp.Render(g);
            fButtonDown.Render(g);
            fTextBackground.Render(g);
            // The text is drawn last so it appears over the background.
            base.Render(g);
        }
        public AIncModifier Modifier
        {
            get
            {
                // Any group not listed uses InstTcTrim, whose range is -5 to 5 with "Off" below
                // it.
                switch (fGroup)
                {
                    case SpinButtonGroup.FuelTrimByGear:
                        return AIncModifier.InstFuelTrimByGear;
                    case SpinButtonGroup.FuelTrimByCylinder:
                        return AIncModifier.InstFuelTrimByCylinder;
                    case SpinButtonGroup.QuickShift:
                        return AIncModifier.InstCutTime;
                    case SpinButtonGroup.ShiftPoint:
                        return AIncModifier.InstShiftPoint;
                    default:
                        return AIncModifier.InstTcTrim;
                }
            }
        }
        public SpinButtonGroup Group { get { return fGroup; } }
        public int Index { get { return fIndex; } }
        protected override bool IsInvalidatableChange(HitTestState oldState, HitTestState newState)
        {
            // Every hit-test state change triggers a redraw.
            return true;
        }
        public override void HitTest(Point mousePos, bool isMouseDown, bool isDoubleClicked)
        {
            fButtonUp.HitTest(mousePos, isMouseDown, isDoubleClicked);
            fButtonDown.HitTest(mousePos, isMouseDown, isDoubleClicked);
            base.HitTest(mousePos, isMouseDown, isDoubleClicked);
        }
    }
}
