/*
 * Base class for owner-drawn elements that are painted onto a host control and react to the mouse.
 * The host passes each mouse event to HitTest, which updates the element's own press and hover
 * state. HitTest also updates static fields that record which element is currently pushed and
 * which is hovered. One static Windows Forms timer, ticking every 100 ms, reads those fields. It
 * repeats clicks on a held MultiClick element after about one second, and shows its tooltip after
 * 1.5 s of hovering and hides it at 6.5 s. FreezeStateUpdates makes HitTest ignore input until
 * UnfreezeStateUpdates. Subclasses draw through Render and choose which state changes repaint via
 * IsInvalidatableChange.
 */
using System;

namespace TorvaRia
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public abstract class ADisplayable
    {
        #region Class data and methods

        /// <summary>
        /// Every delay below is converted from milliseconds into timer ticks: 1000/100 = 10 ticks
        /// before repeat clicking, 1500/100 = 15 before the tip shows, 6500/100 = 65 before it
        /// hides.
        /// </summary>
        private static readonly int kTickInterval = 100;
        private static readonly int kTicksBeforeSpin = 1000 / kTickInterval;
        private static readonly int kTicksBeforeShowTip = 1500 / kTickInterval;
        private static readonly int kTicksBeforeHideTip = 6500 / kTickInterval;

        /// <summary>
        /// Shared by all instances and started by the static constructor, so it runs from the first
        /// use of the class onward; being a Windows Forms timer, its ticks arrive on the UI message
        /// loop.
        /// </summary>
        private static Timer sTimer = new Timer();

        /// <summary>
        /// Written by HitTest; the previous-value copy lets the tick handler notice a change of
        /// pushed element and restart its counter.
        /// </summary>
        private static ADisplayable sCurrentPushedButton;
        private static int sPushedTicks;
        private static ADisplayable sPreviousPushedButton;

        private static ADisplayable sCurrentHoveredItem;
        private static ADisplayable sPreviousHoveredItem;
        private static int sHoveredTicks;

        /// <summary>
        /// While set, HitTest returns before touching any instance or static state.
        /// </summary>
        private static bool sIsStateUpdatingFrozen;

        public static void FreezeStateUpdates()
        {
            sIsStateUpdatingFrozen = true;
        }

        public static void UnfreezeStateUpdates()
        {
            sIsStateUpdatingFrozen = false;
        }

        static ADisplayable()
        {
            sTimer.Interval = kTickInterval;
            sTimer.Tick += new EventHandler(sTimer_Tick);
            sTimer.Enabled = true;
        }

        private static void sTimer_Tick(object sender, EventArgs e)
        {
            // A newly pushed element starts counting from zero, so each element gets the full
            // delay before repeating.
            if (sPreviousPushedButton != sCurrentPushedButton)
            {
                sPushedTicks = 0;
                sPreviousPushedButton = sCurrentPushedButton;
            }

            if (null != sCurrentPushedButton)
            {
                sPushedTicks++;
                // After 10 ticks of holding, Click fires on every further tick, about ten times a
                // second, but only for elements with MultiClick set.
                if (sPushedTicks >= kTicksBeforeSpin && sCurrentPushedButton.MultiClick)
                {
                    sCurrentPushedButton.Click.Invoke(sCurrentPushedButton);
                }
            }

            Form activeForm = Form.ActiveForm;

            // With no active form (the application is in the background), the counter is forced
            // back to 0 and the tip hidden on every tick.
            if (sPreviousHoveredItem != sCurrentHoveredItem || null == activeForm)
            {
                sHoveredTicks = 0;
                sPreviousHoveredItem = sCurrentHoveredItem;
                ATipForm.HideTip();
            }

            if (null != sCurrentHoveredItem)
            {
                // Because a missing active form resets the counter to 0 just above, the counter
                // can only reach 1 in that case, so the show branch below only runs with a
                // non-null activeForm.
                sHoveredTicks++;
                // Ticks 15 to 64 re-show the tip on each tick at the element's Location, converted
                // from the active form's client coordinates to the screen; from tick 65 it stays
                // hidden until the hovered item changes.
                if (sHoveredTicks >= kTicksBeforeHideTip)
                {
                    ATipForm.HideTip();
                }
                else if (sHoveredTicks >= kTicksBeforeShowTip)
                {
                    Point screenPt = activeForm.PointToScreen(sCurrentHoveredItem.Location);
                    ATipForm.ShowTip(activeForm, screenPt, sCurrentHoveredItem.TipText);
                }
            }
        }

        #endregion

        #region Instance fields, properties, methods

        /// <summary>
        /// Handlers receive the element that was clicked.
        /// </summary>
        public delegate void ClickProc(ADisplayable instance);

        private ClickProc fClickProc;
        private ClickProc fDoubleClickProc;
        private Control fContainer;
        /// <summary>
        /// Changed only inside HitTest; subclasses read it through HitTestState to pick what to
        /// draw.
        /// </summary>
        private HitTestState fHitTestState;
        private Point fLocation;
        private bool fMultiClick;
        private bool fPressed;
        private Size fSize;
        private bool fVisible;
        private string fTipText;

        public abstract void Render(Graphics g);

        /// <summary>
        /// Built from the virtual Location and Size, so subclass overrides (such as image-derived
        /// sizes) decide the hit area and the repainted region.
        /// </summary>
        public Rectangle Bounds
        {
            get
            {
                return new Rectangle(Location, Size);
            }
        }

        public HitTestState HitTestState
        {
            get
            {
                return fHitTestState;
            }
        }

        public virtual Point Location
        {
            get
            {
                return fLocation;
            }
            set
            {
                fLocation = value;
            }
        }

        public virtual Size Size
        {
            get
            {
                return fSize;
            }
            set
            {
                fSize = value;
            }
        }

        public string TipText
        {
            get
            {
                return fTipText;
            }
            set
            {
                fTipText = value;
            }
        }

        public virtual bool Visible
        {
            get
            {
                return fVisible;
            }
            // Repaints only on an actual change, so setting the same value twice costs nothing.
            set
            {
                if (fVisible != value)
                {
                    fVisible = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Elements start invisible and with a zero Size unless a subclass sets one; they ignore
        /// clicks and hover until Visible is set to true.
        /// </summary>
        public ADisplayable(
            Control container,
            Point location,
            ClickProc clickProc
            )
        {
            fContainer = container;
            fLocation = location;
            fVisible = false;
            fClickProc = clickProc;
        }

        public ClickProc Click
        {
            get
            {
                return fClickProc;
            }
            set
            {
                fClickProc = value;
            }
        }

        public ClickProc DoubleClick
        {
            get
            {
                return fDoubleClickProc;
            }
            set
            {
                fDoubleClickProc = value;
            }
        }

        public bool MultiClick
        {
            get
            {
                return fMultiClick;
            }
            set
            {
                fMultiClick = value;
            }
        }

        /// <summary>
        /// Repaints only the element's own rectangle on the container, not the whole control.
        /// </summary>
        public virtual void Invalidate()
        {
            fContainer.Invalidate(Bounds);
        }

        /// <summary>
        /// Expected to be called for each element on every mouse event. It updates the static hover
        /// and pushed tracking and this element's HitTestState, and it raises DoubleClick and
        /// Click. A click fires when the mouse is released inside the element after a press that
        /// also started inside it.
        /// </summary>
        public virtual void HitTest(
            Point mousePos,
            bool isMouseDown,
            bool isDoubleClicked)
        {
            if (sIsStateUpdatingFrozen)
            {
                return;
            }
            // Any element receiving a mouse-up releases the global pushed element, not just the
            // one that was pushed.
            if (!isMouseDown)
            {
                sCurrentPushedButton = null;
            }
            // The point (0,0) never counts as over the element, even if Bounds contain it.
            var isMouseOverButton = Bounds.Contains(mousePos) && mousePos != new Point(0, 0);

            var oldState = fHitTestState;
            // Only visible elements with tip text register as hovered; an element clears the hover
            // only if it is the current one, so neighbours don't cancel each other.
            if (Visible && isMouseOverButton && ! string.IsNullOrEmpty(fTipText))
            {
                sCurrentHoveredItem = this;
            }
            else if ((!Visible || !isMouseOverButton) && this == sCurrentHoveredItem)
            {
                sCurrentHoveredItem = null;
            }

            // Returns before the try block, so an invisible or handler-less element keeps its old
            // HitTestState and triggers no repaint.
            if (!Visible || (null == Click && null == DoubleClick))
            {
                fPressed = false;
                return;
            }

            // The finally block makes the repaint check run even when a Click or DoubleClick
            // handler throws.
            try
            {
                if (isMouseOverButton && isDoubleClicked && null != DoubleClick)
                {
                    DoubleClick(this);
                }

                // A press that began elsewhere is treated as no press here, so dragging a held
                // button onto this element does not press it.
                if (isMouseDown && !isMouseOverButton && !fPressed)
                {
                    isMouseDown = false;
                }
                else if (!isMouseDown && !isMouseOverButton)
                {
                    fPressed = false;
                }
                if (fPressed && !isMouseDown && isMouseOverButton)
                {
                    fPressed = false;
                    if (null != Click)
                    {
                        Click(this);
                    }
                }
                // Only one element can be pushed at a time: the first one pressed claims the
                // static slot and others ignore the held button.
                if (isMouseDown && isMouseOverButton && (null == sCurrentPushedButton || this == sCurrentPushedButton))
                {
                    fHitTestState = HitTestState.Pressed;
                    sCurrentPushedButton = this;
                    fPressed = true;
                }
                else if (null == sCurrentPushedButton && !fPressed && isMouseOverButton)
                {
                    fHitTestState = HitTestState.MouseOver;
                }
                else if (fPressed && !isMouseOverButton)
                {
                    fHitTestState = HitTestState.PressedButOutside;
                }
                else
                {
                    fHitTestState = HitTestState.Normal;
                }
            }
            finally
            {
                // Whether a state change needs a repaint is left to the subclass.
                if (IsInvalidatableChange(oldState, fHitTestState))
                {
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// By default no HitTestState change causes a repaint.
        /// </summary>
        protected virtual bool IsInvalidatableChange(HitTestState oldState, HitTestState newState)
        {
            return false;
        }

        #endregion
    }
}
