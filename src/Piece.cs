/*
 * Assigns integer codes to the six piece kinds plus None, with material values and display letters
 * indexed by those codes. PieceValue has rows only for codes 0 to 5, so None has no value, while
 * Initial gives None a blank.
 */
namespace EvveNix
{
    public static class Piece
    {
        public const int Rook = 0;
        public const int Knight = 1;
        public const int Bishop = 2;
        public const int Queen = 3;
        public const int King = 4;
        public const int Pawn = 5;
        public const int None = 6;

        // The same codes under the names that Pos uses.
        public const int ROOK = Rook;
        public const int KNIGHT = Knight;
        public const int BISHOP = Bishop;
        public const int QUEEN = Queen;
        public const int KING = King;
        public const int PAWN = Pawn;
        public const int NONE = None;

        /// <summary>
        /// Each value array holds two equal entries. The code shown here reads only index 0.
        /// </summary>
        public static readonly int[] RookValue = {500, 500 };
        public static readonly int[] KnightValue = { 310, 310 };
        public static readonly int[] BishopValue = { 330, 330 };
        public static readonly int[] QueenValue = { 1000, 1000 };
        public static readonly int[] KingValue = { 20000, 20000 };
        public static readonly int[] PawnValue = { 100, 100 };

        public static readonly int[][] PieceValue = { RookValue, KnightValue, BishopValue, QueenValue, KingValue, PawnValue };

        public static readonly char[] Initial =
            { 'R', 'N', 'B', 'Q', 'K', 'P', ' ' };
    }
}
