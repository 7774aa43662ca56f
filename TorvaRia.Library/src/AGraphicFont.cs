/*
 * Draws text from per-character bitmaps stored as embedded resources, with one shared, lazily
 * created instance per GraphicFontType. A character maps to "images.<type>.<name>.png", where some
 * punctuation becomes a word name and capitals get a "cap" prefix if the font has one. Loaded
 * bitmaps are cached by that name. RenderText measures the text, then centers it, overlapping
 * glyphs by fAdjustBy pixels on each side.
 */
namespace TorvaRia {

using System.Collections.Generic;
using System.Drawing;

public class AGraphicFont {

    /// <summary>
    /// Static cache with no locking, shared by all callers.
    /// </summary>
    static Dictionary<GraphicFontType, AGraphicFont> fInstances = new Dictionary<GraphicFontType, AGraphicFont>();

    GraphicFontType fType;

    public static AGraphicFont GetInstance(GraphicFontType type) {
        if (!fInstances.ContainsKey(type)) {
            fInstances[type] = new AGraphicFont(type);
        }
        return fInstances[type];
    }

    Dictionary<string, Bitmap> fCharBmps = new Dictionary<string, Bitmap>();

    /// <summary>
    /// Set when a "capA" image loads, meaning this font stores capitals under "cap"-prefixed names.
    /// </summary>
    bool fNeedsCapsPrefix = false;

    /// <summary>
    /// Pixels trimmed from each side of every glyph when spacing; 3 for the two wide fonts, else 0.
    /// </summary>
    int fAdjustBy = 0;

    AGraphicFont(GraphicFontType type) {
        this.fType = type;
        try {
            // "capA" starts with lowercase 'c', so no prefix is added; a missing resource throws
            // and leaves the flag false.
            GetCharImage("capA");
            fNeedsCapsPrefix = true;
        }
        catch {
        }
        if (GraphicFontType.WideBlueFont == type || GraphicFontType.WideWhiteFontSmall == type) {
            fAdjustBy = 3;
        }
    }

    /// <summary>
    /// Falls back to the "." glyph; if that also fails to load, the exception propagates.
    /// </summary>
    Bitmap GetCharImageSafe(string c) {
        try {
            return GetCharImage(c);
        }
        catch {
            AUserFile.Log(string.Format("Error loading char {0} on font {1}.", c, fType.ToString()));
            return GetCharImage(".");
        }
    }

    Bitmap GetCharImage(string c) {
        if (fNeedsCapsPrefix && c[0] >= 'A' && c[0] <= 'Z') {
            c = "cap" + c;
        }
        // The cache key is the prefixed name, so "A" and "capA" share one entry.
        if (!fCharBmps.ContainsKey(c)) {
            string save = c.ToString();
            if ("%" == save) {
                save = "percent";
            }
            else if ("." == save) {
                save = "dot";
            }
            else if ("," == save) {
                save = "comma";
            }
            else if (" " == save) {
                save = "space";
            }
            else if (":" == save) {
                save = "colon";
            }
            else if ("/" == save) {
                save = "fwdSlash";
            }
            else if (";" == save) {
                save = "semi_colon";
            }
            else if ("?" == save) {
                save = "question";
            }
            fCharBmps[c] = AResourceLib.LoadBmpFromRes("images." + fType.ToString() + "." + save + ".png");
        }
        return fCharBmps[c];
    }

    /// <summary>
    /// Width sums bmp.Width - 2 * fAdjustBy, and height is the last glyph's. For example, three 20
    /// px glyphs with adjust 3 give width 42, so in a 100 px rectangle x starts at Left + 29
    /// (integer division). Each glyph is drawn at x - 3, and x advances by 14. Empty text draws
    /// nothing.
    /// </summary>
    public void RenderText(Graphics g, Rectangle r, string text) {

        int width = 0;
        double height = 0;

        foreach (char c in text) {
            Bitmap bmp = GetCharImageSafe(c.ToString());
            width += bmp.Width - 2 * fAdjustBy;
            height = bmp.Height;
        }

        float x = r.Left + (r.Width - width) / 2;
        float y = r.Top + (r.Height - (float)height) / 2;

        foreach (char c in text) {
            Bitmap bmp = null;
            bmp = GetCharImageSafe(c.ToString());
            g.DrawImage(bmp, new RectangleF(x - fAdjustBy, y, bmp.Width, (float)height));
            x += (bmp.Width - 2 * fAdjustBy);
        }
    }

}

}
