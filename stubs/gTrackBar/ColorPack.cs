// Stand-in for the third-party gTrackBar slider, written for this project: its colour sets.
using System.Drawing;

namespace gTrackBar
{
    /// <summary>
    /// Border, face and highlight colour of a slider part (the thumb in its up and down states).
    /// </summary>
    public class ColorPack
    {
        public Color Border { get; set; } = Color.DimGray;
        public Color Face { get; set; } = Color.DarkGray;
        public Color Highlight { get; set; } = Color.White;
    }

    /// <summary>
    /// The two colours of a track part, blended across the track's width.
    /// </summary>
    public class ColorLinearGradient
    {
        public Color ColorA { get; set; } = Color.DimGray;
        public Color ColorB { get; set; } = Color.White;
    }
}
