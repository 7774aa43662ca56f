/*
 * Bar gauge drawn from image slices whose displayed level moves toward a target percentage.
 * SetValue records the target and moves the displayed value halfway to it each call. Render draws
 * a single image cropped from the top for the one-direction type. The two-direction type uses top,
 * middle and bottom slices that grow upward from the vertical centre for positive values and
 * downward for negative ones. The gauge keeps its own size and has no click handler, and
 * GetStateBmp returns null, so hit-test state changes never repaint it.
 */
using System;

namespace TorvaRia
{
    using System.Drawing;

    public class ALinearGauge : AGraphical
    {
        public enum GaugeType
        {
            SimpleOneDirection,
            ThreePartTwoDirection,
            /// <summary>
            /// Afr is an alias with the same value as SimpleOneDirection.
            /// </summary>
            Afr = SimpleOneDirection
        }

        private GaugeType fGaugeType;
        private int fCurrentDisplayPercent;
        private int fTargetDisplayPercent;
        /// <summary>
        /// Kept here because the inherited Size comes from a state bitmap, which this class does
        /// not use.
        /// </summary>
        private Size fSize;

        public ALinearGauge(
            System.Windows.Forms.Control container,
            int left,
            int top,
            int width,
            int height,
            string id,
            GaugeType gaugeType)
            : base(container, new Point(left, top), id, null)
        {
            fGaugeType = gaugeType;
            this.Size = new Size(
                width,
                height
                );
        }

        public override void Render(System.Drawing.Graphics g)
        {
            if ( ! this.Visible)
            {
                return;
            }

            switch (fGaugeType)
            {
                case GaugeType.SimpleOneDirection:
                    {
                        System.Drawing.Bitmap mainSnippet = AResourceLib.LoadBmpFromAutoElementRes(Id);
                        // Rows hidden from the top: height 100 at 30% gives 70, clamped to
                        // 0..height-1 so values over 100% show the full image and negative values
                        // leave one row.
                        int snippetYOffsetFromTop = System.Math.Min(mainSnippet.Height - 1, System.Math.Max(0, (100 - fCurrentDisplayPercent) * mainSnippet.Height / 100));
                        // The source takes one row fewer than the destination, so with height 100
                        // at 30% rows 70 to 98 (29 rows) are stretched into 30 rows at
                        // Location.Y+70; the width drawn is the image's, not the gauge's.
                        Rectangle sourceRectangle = new Rectangle(0, snippetYOffsetFromTop, mainSnippet.Width, mainSnippet.Height - snippetYOffsetFromTop - 1);
                        Rectangle destRectangle = new Rectangle(Location.X, Location.Y + snippetYOffsetFromTop, mainSnippet.Width, mainSnippet.Height - snippetYOffsetFromTop);
                        g.DrawImage(
                            mainSnippet,
                            destRectangle,
                            sourceRectangle,
                            GraphicsUnit.Pixel
                            );
                    }
                    break;
                case GaugeType.ThreePartTwoDirection:
                    {
                        Bitmap topSnippet = AResourceLib.LoadBmpFromAutoElementRes(Id + "Top");
                        Bitmap midSnippet = AResourceLib.LoadBmpFromAutoElementRes(Id + "Middle");
                        Bitmap botSnippet = AResourceLib.LoadBmpFromAutoElementRes(Id + "Bottom");

                        // Example: Size.Height 200 and Location.Y 0 at 50% give midpoint 100, and
                        // the bar spans y 50 to 100. At -50% the positive end is 150, so the two
                        // ends are swapped to span 100 to 150.
                        int fullHeight = Size.Height / 2;
                        int yMidpoint = Location.Y + fullHeight;
                        int yPositiveEnd = yMidpoint - fullHeight * fCurrentDisplayPercent / 100;
                        int yNegativeEnd = yMidpoint;
                        if (yPositiveEnd > yMidpoint)
                        {
                            yNegativeEnd = yPositiveEnd;
                            yPositiveEnd = yMidpoint;
                        }
                        // The bar is never shorter than the top plus bottom slices. A short
                        // positive bar is extended upward from the midpoint, while zero or
                        // negative values extend downward.
                        if (yNegativeEnd - yPositiveEnd < topSnippet.Height + botSnippet.Height)
                        {
                            if (yPositiveEnd < yMidpoint)
                            {
                                yPositiveEnd = yMidpoint - topSnippet.Height - botSnippet.Height;
                            }
                            else
                            {
                                yNegativeEnd = yMidpoint + topSnippet.Height + botSnippet.Height;
                            }
                        }

                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                        g.DrawImage(topSnippet, Location.X, yPositiveEnd, Size.Width, topSnippet.Height);

                        // Integer division plus one always draws at least one middle slice. With a
                        // 25-pixel gap and 10-pixel slices it draws 3 slices (30 pixels), and the
                        // bottom slice drawn afterwards covers the overlap.
                        for (int yDest = 0; yDest < (yNegativeEnd - botSnippet.Height - yPositiveEnd - topSnippet.Height) / midSnippet.Height + 1; yDest++)
                        {
                            g.DrawImage(midSnippet, Location.X, yPositiveEnd + topSnippet.Height + yDest * midSnippet.Height, Size.Width, midSnippet.Height);
                        }

                        g.DrawImage(botSnippet, Location.X, yNegativeEnd - botSnippet.Height, Size.Width, botSnippet.Height);
                    }
                    break;
                default:
                    break;
            }
        }

        public int GetValue()
        {
            // Returns the target, not the value currently shown.
            return fTargetDisplayPercent;
        }

        /// <summary>
        /// Each call moves halfway by integer division. Repeated calls with 100 starting from 0
        /// show 50, 75, 87, 93, 96, 98, 99, and then stay at 99 because 1/2 is 0.
        /// </summary>
        public void SetValue(int percent)
        {
            fTargetDisplayPercent = percent;
            fCurrentDisplayPercent += (fTargetDisplayPercent - fCurrentDisplayPercent) / 2;
            Invalidate();
        }

        public override Size Size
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

        protected override Bitmap GetStateBmp(HitTestState state)
        {
            // With null for every state, the inherited IsInvalidatableChange compares null with
            // null and never requests a repaint.
            return null;
        }
    }
}
