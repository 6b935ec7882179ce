namespace EvveNix
{
    /// <summary>
    /// Color codes that index Pos.Side and the per-color tables.
    /// </summary>
    public static class Color
    {
        public const int WHITE = 0;
        public const int BLACK = 1;
        public const int BOTH = 2;
        /// <summary>
        /// The color of an empty cell, the same as Const.Both.
        /// </summary>
        public const int NONE = Const.Both;
    }

    public enum Colors
    {
        White = Color.WHITE,
        Black = Color.BLACK
    }

    public enum PieceColor
    {
        White = Color.WHITE,
        Black = Color.BLACK,
        BothColor = Color.BOTH
    }
}
