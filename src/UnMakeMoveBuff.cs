namespace EvveNix
{
    /// <summary>
    /// What MakeMove saves so UnMakeMove can restore the position.
    /// </summary>
    public class UnMakeMoveBuff
    {
        public ulong PosId;
        public ulong EvalId;
        public ulong PawnId;
        public int EpSquare;
        public int SideToMove;
        public int[][] Castle = { new int[2], new int[2] };
    }

    /// <summary>
    /// What MakeNullMove saves so UnMakeNullMove can restore the position.
    /// </summary>
    public class UnMakeNullMoveBuff
    {
        public ulong PosId;
        public ulong PawnId;
        public int EpSquare;
        public int SideToMove;
    }
}
