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
    }
}
