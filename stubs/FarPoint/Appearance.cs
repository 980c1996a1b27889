// Stand-in for the FarPoint Spread grid control: the looks a sheet or spread is given.
using System.Drawing;

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment
    {
        // Text to the left, numbers to the right, check boxes in the middle.
        General,
        Left,
        Center,
        Right
    }

    public class TipAppearance
    {
        public Color BackColor { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }
    }
}
