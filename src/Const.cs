namespace EvveNix
{
    public static class Const
    {
        /// <summary>
        /// Holds no move counters, only board, side to move and castling rights.
        /// </summary>
        public const string InitialFen = "rnbqkbnr/pppppppp/8/8/8/8/PPPPPPPP/RNBQKBNR w KQkq";
        public static readonly int SlaveEngineCount = 0;
        public static readonly int MaxMovelistLength = 100;
        public static readonly int MaxPly = 100;
        public static readonly int MaxIteration = 100;
        public static readonly int MaxGameLength = 500;
        /// <summary>
        /// Mate is one hundred times the value at index zero of the pawn value table.
        /// </summary>
        public static readonly int MateScore = Piece.PawnValue[0] * 100;
        public static readonly int Inf = int.MaxValue;
        /// <summary>
        /// Scores at or below this are treated as losing. It sits MaxPly above a mated score so
        /// mates found at any ply still fall below it.
        /// </summary>
        public static readonly int KnownLoss = -MateScore + MaxPly;
        public static readonly int DrawScore = 0;
        /// <summary>
        /// No piece on a cell or captured by a move: the same code as Piece.None.
        /// </summary>
        public const int Empty = Piece.None;
        public const int White = 0;
        /// <summary>
        /// The "all" index of Pos.Side, and the color of an empty cell.
        /// </summary>
        public const int Both = 2;
        /// <summary>
        /// Move pickers return 0 when the list is used up.
        /// </summary>
        public const int NoMove = 0;
    }
}
