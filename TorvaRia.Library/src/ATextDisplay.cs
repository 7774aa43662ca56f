/*
 * Displays either fixed text or text fetched on every render from a GetTextProc callback, passing
 * its id and itself. The SetTextProc callback is stored but not called here; controls such as
 * ASpinButton use it to write edited values back. The static Render draws the text centred in a
 * rectangle, handing the wide fonts to AGraphicFont and drawing the other font types in Arial with
 * TextRenderer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TorvaRia
{
    public class ATextDisplay : ADisplayable
    {
        /// <summary>
        /// Both callbacks receive the display's id and the display itself, so one handler can serve
        /// many displays.
        /// </summary>
        public delegate string GetTextProc(string id, ATextDisplay display);
        public delegate void SetTextProc(string id, string value, ATextDisplay display);

        private GetTextProc fGetTextProc;
        private SetTextProc fSetTextProc;
        private GraphicFontType fFontType;
        private string fId;
        private string fStaticText;

        public ATextDisplay(Control container, Point location,
            GraphicFontType font, GetTextProc getTextProc, SetTextProc setTextProc, string id)
            : this(container, location, font, getTextProc, setTextProc, null, id)
        {
        }
        public ATextDisplay(Control container, Point location,
            GraphicFontType font, string id, string staticText)
            : this(container, location, font, null, null, staticText, id)
        {
        }
        /// <summary>
        /// Static text, when not null, takes priority in Render over the get callback; the
        /// static-text constructor passes null callbacks.
        /// </summary>
        private ATextDisplay(Control container, Point location,
            GraphicFontType font, GetTextProc getTextProc, SetTextProc setTextProc, string staticText, string id)
            : base(container, location, null)
        {
            fFontType = font;
            fId = id;
            fGetTextProc = getTextProc;
            fSetTextProc = setTextProc;
            fStaticText = staticText;
        }

        /// <summary>
        /// These return the callbacks themselves, which are null for a static-text display.
        /// </summary>
        public GetTextProc GetText { get { return fGetTextProc; } }
        public SetTextProc SetText { get { return fSetTextProc; } }
        public string GetStaticText { get { return fStaticText; } }
        public string Id { get { return fId; } }

        public static void Render(GraphicFontType fontType, Graphics g, Rectangle rect, string text)
        {
            if (GraphicFontType.WideWhiteFont == fontType || GraphicFontType.WideBlueFont == fontType || GraphicFontType.WideWhiteFontSmall == fontType)
            {
                AGraphicFont.GetInstance(fontType).RenderText(g, rect, text);
            }
            else
            {
                string fontFamily = "Arial";
                int fontHeight;
                Color fontColor;
                FontStyle fontStyle = FontStyle.Regular;

                // Heights are in points, the Font constructor's default unit; every plain type is
                // bold except green.
                if (GraphicFontType.PlainSystemTextBlack12 == fontType)
                {
                    fontHeight = 12;
                    fontColor = Color.Black;
                    fontStyle = FontStyle.Bold;
                }
                else if (GraphicFontType.PlainSystemTextWhite10 == fontType)
                {
                    fontHeight = 10;
                    fontColor = Color.White;
                    fontStyle = FontStyle.Bold;
                }
                else if (GraphicFontType.PlainSystemTextWhite12 == fontType)
                {
                    fontHeight = 12;
                    fontColor = Color.White;
                    fontStyle = FontStyle.Bold;
                }
                else if (GraphicFontType.PlainSystemTextGreen12 == fontType)
                {
                    fontHeight = 12;
                    fontColor = Color.Green;
                }
                else if (GraphicFontType.PlainSystemTextRed12 == fontType)
                {
                    fontHeight = 12;
                    fontColor = Color.Red;
                    fontStyle = FontStyle.Bold;
                }
                else
                {
                    // Any other font type throws, so a new type needs a branch here.
                    throw new Exception(string.Format("Graphic font type {0} not defined.", fontType.ToString()));
                }

                // The font is created and disposed on each call.
                using (Font fnt = new Font(fontFamily, fontHeight, fontStyle))
                {
                    // NoClipping lets text that is too wide run past the rectangle instead of
                    // being cut off.
                    TextRenderer.DrawText(g, text, fnt, rect, fontColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.NoClipping | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                }
            }
        }

        public override void Render(Graphics g)
        {
            // A hidden display draws nothing and does not call the get callback.
            if (!this.Visible) return;
            // The get callback runs on every render, so the text shown is current; with no static
            // text and a null callback this throws.
            string text = null != fStaticText ? fStaticText : fGetTextProc(fId, this);
            ATextDisplay.Render(this.fFontType, g, this.Bounds, text);            
        }
        
        // change the font type dynamically
        public GraphicFontType FontType { set { fFontType = value; } }
        
    }
}
