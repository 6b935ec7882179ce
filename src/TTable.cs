namespace EvveNix
{
    public enum TTableScoreType
    {
        None,
        Exact,
        /// <summary>Upper bound: the search failed low.</summary>
        Alpha,
        /// <summary>Lower bound: the search failed high.</summary>
        Beta
    }

    /// <summary>
    /// Transposition table shared by the engines, one entry per slot, sized by Config.hashSizeInMB.
    /// </summary>
    public static class TTable
    {
        public class Entry
        {
            public ulong Key;
            private int move;
            private int score;
            private int scoreType;
            private int depth;

            public int Move() { return move; }
            public int Score() { return score; }
            public int ScoreType() { return scoreType; }
            public int Depth() { return depth; }

            public void Set(int move, int score, int scoreType, int depth)
            {
                this.move = move;
                this.score = score;
                this.scoreType = scoreType;
                this.depth = depth;
            }
        }

        private static readonly Entry[] table;

        static TTable()
        {
            // An entry takes about 40 bytes with its object header and the slot that holds it.
            table = new Entry[Config.hashSizeInMB * 1024L * 1024L / 40];
            for (int i = 0; i < table.Length; i++)
            {
                table[i] = new Entry();
            }
        }

        public static void Clear()
        {
            foreach (var entry in table)
            {
                entry.Key = 0UL;
                entry.Set(Const.NoMove, 0, (int)TTableScoreType.None, 0);
            }
        }

        /// <summary>
        /// Hands out the slot's entry; true when it holds this key.
        /// </summary>
        public static bool LookUp(ulong posId, ref Entry entry)
        {
            entry = table[posId % (ulong)table.Length];
            return entry.Key == posId;
        }

        /// <summary>
        /// The bound follows from the window the score was searched with. Mate scores are stored as
        /// plain +/-MateScore, to which Search adds the ply back. An entry of the same key that was
        /// searched deeper keeps its score and only takes the new move, and a save without a move
        /// keeps the old one.
        /// </summary>
        public static void Save(ulong posId, int alpha, int beta, int depth, int score, int move)
        {
            var scoreType = score <= alpha ? TTableScoreType.Alpha : score >= beta ? TTableScoreType.Beta : TTableScoreType.Exact;
            if (EvveNix.Score.Winning(score))
                score = Const.MateScore;
            else if (EvveNix.Score.Loosing(score))
                score = -Const.MateScore;

            var entry = table[posId % (ulong)table.Length];
            if (entry.Key == posId)
            {
                if (move == Const.NoMove)
                    move = entry.Move();
                if (entry.Depth() > depth)
                {
                    entry.Set(move, entry.Score(), entry.ScoreType(), entry.Depth());
                    return;
                }
            }
            entry.Key = posId;
            entry.Set(move, score, (int)scoreType, depth);
        }
    }
}
