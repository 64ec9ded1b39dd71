using System.Drawing;

namespace DataLink
{
    /// <summary>
    /// Read-only per-corner colours; values cannot change after construction.
    /// </summary>
    public readonly struct CornerColors
    {
        public Color TopLeft { get; }
        public Color TopRight { get; }
        public Color BottomLeft { get; }
        public Color BottomRight { get; }

        /// <summary>all, when it has a value, sets the four corners; otherwise each is its own.</summary>
        public CornerColors(Color? all, Color topLeft, Color topRight, Color bottomLeft, Color bottomRight)
        {
            TopLeft = all ?? topLeft;
            TopRight = all ?? topRight;
            BottomLeft = all ?? bottomLeft;
            BottomRight = all ?? bottomRight;
        }
    }
}
