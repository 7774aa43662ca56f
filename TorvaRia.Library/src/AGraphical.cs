/*
 * A displayable drawn from an embedded bitmap resource. The resource is chosen from the element id
 * and the current hit-test state, and the element's size is taken from that bitmap. GetStateBmp
 * falls back to simpler states when a state image is missing. IsInvalidatableChange repaints only
 * when the old and new states resolve to different bitmap objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TorvaRia
{
    public class AGraphical : ADisplayable
    {
        static private Dictionary<string, AGraphical> fInstances = new Dictionary<string, AGraphical>();

        private string fId;
        private Dictionary<string, Bitmap> fStateBmp = new Dictionary<string, Bitmap>();

        public event EventHandler PreRender;

        public AGraphical(System.Windows.Forms.Control container, Point location, string elementId, ClickProc onClickProc)
            : base(container, location, onClickProc)
        {
            fId = elementId;
        }

        /// <summary>
        /// Example for id "Ok" in state Pressed: it tries "images.AutoElements.OkPressed.png", then
        /// "OkMouseOver.png", then "Ok.png". Other states go straight from their own image to the
        /// Normal one. A missing Normal image throws. The bitmap found is passed to
        /// SetBmpResOverride under the key of the first state tried.
        /// </summary>
        protected virtual Bitmap GetStateBmp(HitTestState state)
        {
            string defaultResKey = null;
            while (true)
            {
                try
                {
                    var stateString = state == HitTestState.Normal ? "" : state.ToString();
                    var resKey = "images.AutoElements." + fId + stateString + ".png";
                    if (null == defaultResKey)
                    {
                        defaultResKey = resKey;
                    }
                    var bmp = AResourceLib.LoadBmpFromRes(resKey);
                    AResourceLib.SetBmpResOverride(defaultResKey, bmp);
                    return bmp;
                }
                catch (Exception)
                {
                    switch (state)
                    {
                        case HitTestState.Pressed: state = HitTestState.MouseOver; break;
                        case HitTestState.Normal: throw new Exception(string.Format("No graphic resources for {0}.", fId));
                        default: state = HitTestState.Normal; break;
                    }
                }
            }
        }

        protected virtual Bitmap GetStateBmp() { return GetStateBmp(this.HitTestState); }

        /// <summary>
        /// The size follows the current state's bitmap, so it can change when the state changes;
        /// any stored Size value is not used by this getter.
        /// </summary>
        public override Size Size
        {
            get
            {
                return GetStateBmp().Size;
            }
        }

        public override void Render(Graphics g)
        {
            if (Visible)
            {
                // Raised before every draw of a visible element, letting subscribers adjust it
                // first.
                if (null != PreRender)
                {
                    PreRender(this, EventArgs.Empty);
                }
                Bitmap bmp = GetStateBmp();
                g.DrawImage(bmp, Location.X, Location.Y, bmp.Width, bmp.Height);
            }
        }

        public override bool Visible
        {
            get { return base.Visible; }
            set
            {
                if (value != base.Visible)
                {
                    // Before the visibility flips, a mouse-up at (-1,-1) is sent through HitTest
                    // while the old visibility still holds. This releases any press, frees the
                    // global pushed slot and drops the hover this element held.
                    HitTest(new Point(-1, -1), false, false);
                    base.Visible = value;
                }
            }
        }

        protected override bool IsInvalidatableChange(HitTestState oldState, HitTestState newState)
        {
            // Bitmaps are compared by reference with !=, so a repaint happens only when the two
            // states yield different objects.
            return GetStateBmp(oldState) != GetStateBmp(newState);
        }

        public string Id
        {
            get { return fId; }
        }
    }
}
