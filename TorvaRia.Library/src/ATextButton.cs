/*
 * Button that draws its state bitmap through the base class and then a white text label over it,
 * nudging the label 1 pixel right and 2 down while pressed. HitTest skips the base entirely when
 * no Click handler is set. Such a button therefore never changes state, never registers hover for
 * its tip, and never raises DoubleClick.
 */
namespace TorvaRia
{
    using System.Drawing;

    public class ATextButton : AGraphical
    {
        private string fText;

        public ATextButton(System.Windows.Forms.Control container, Point location, string id, ClickProc onClickProc, string text)
            : base(container, location, id, onClickProc)
        {
            fText = text;
        }

        public override void Render(Graphics g)
        {
            if ( ! this.Visible)
            {
                return;
            }
            base.Render(g);

            Rectangle bounds = this.Bounds;
            if (HitTestState.Pressed == this.HitTestState)
            {
                bounds.Offset(new Point(1, 2));
            }
            ATextDisplay.Render(GraphicFontType.PlainSystemTextWhite10, g, bounds, fText);
        }

        public override void HitTest(Point mousePos, bool isMouseDown, bool isDoubleClicked)
        {
            if (null != this.Click)
            {
                base.HitTest(mousePos, isMouseDown, isDoubleClicked);
            }
        }

        public string Text
        {
            get
            {
                return fText;
            }
            set
            {
                fText = value;
            }
        }
    }
}
