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
    }
}
