/*
 * Names rectangle corners as single bits, so several can be combined with OR.
 */
namespace Demo.Helpers
{
    public enum RectangleEdgeFilter
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        /// <summary>
        /// Equals 15, all four corner bits set.
        /// </summary>
        All = TopLeft | TopRight | BottomLeft | BottomRight
    }
}
