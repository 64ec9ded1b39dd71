namespace DataLink
{
    /// <summary>
    /// Read-only per-corner radii; values cannot change after construction.
    /// </summary>
    public readonly struct CornerRadius
    {
        public int TopLeft { get; }
        public int TopRight { get; }
        public int BottomLeft { get; }
        public int BottomRight { get; }

        /// <summary>all, when it has a value, sets the four corners; otherwise each is its own.</summary>
        public CornerRadius(int? all, int topLeft, int topRight, int bottomLeft, int bottomRight)
        {
            TopLeft = all ?? topLeft;
            TopRight = all ?? topRight;
            BottomLeft = all ?? bottomLeft;
            BottomRight = all ?? bottomRight;
        }
    }
}
