/*
 * Keeps quiet-move history scores in three tables: one by side, from-square and to-square, and two
 * keyed first by the piece and destination of an earlier move, then by the piece and destination
 * of the candidate move. Update rewards the move it is given as best and penalizes the other
 * listed quiet moves. ReadScore returns the three values for one candidate, and Clear zeroes them
 * all. Every write goes through updateEntry, which pulls a value toward a bound so scores level
 * off instead of growing without limit.
 */
using System;

namespace EvveNix
{
    public class History
    {
        private Engine Engine;

        /// <summary>
        /// Indexed [color][from][to], 2×64×64 entries, so color must be 0 or 1.
        /// </summary>
        public int[][][] Score;
        /// <summary>
        /// Indexed [previous piece][previous to-square][piece][to-square] from the counterMove
        /// argument; both piece dimensions hold 6 entries, so Piece() of either move must be below
        /// 6.
        /// </summary>
        public int[][][][] CounterScore;
        public int[][][][] FollowScore;

        public History(Engine engine)
        {
            Engine=engine;
            Score = new int[2][][];
            for (int side = 0; side < Score.Length; side++)
            {
                Score[side] = new int[64][];
                for (int from = 0; from < Score[side].Length; from++)
                {
                    Score[side][from]= new int[64];
                }
            }

            CounterScore = new int[6][][][];
            for (int prevPiece = 0; prevPiece < CounterScore.Length; prevPiece++)
            {
                CounterScore[prevPiece] = new int[64][][];
                for (int prevTo = 0; prevTo < CounterScore[prevPiece].Length; prevTo++)
                {
                    CounterScore[prevPiece][prevTo] = new int[6][];
                    for (int piece = 0; piece < CounterScore[prevPiece][prevTo].Length; piece++)
                    {
                        CounterScore[prevPiece][prevTo][piece] = new int[64];
                    }
                }
            }

            FollowScore = new int[6][][][];
            for (int prevPiece = 0; prevPiece < FollowScore.Length; prevPiece++)
            {
                FollowScore[prevPiece] = new int[64][][];
                for (int prevTo = 0; prevTo < FollowScore[prevPiece].Length; prevTo++)
                {
                    FollowScore[prevPiece][prevTo] = new int[6][];
                    for (int piece = 0; piece < FollowScore[prevPiece][prevTo].Length; piece++)
                    {
                        FollowScore[prevPiece][prevTo][piece] = new int[64];
                    }
                }
            }
        }
        /// <summary>
        /// Adds 32×bonus and subtracts entry×|bonus|/512 with integer division, so the step shrinks
        /// as the entry nears 16384 in the bonus's direction and is zero there. Example: entry 0
        /// with bonus 100 becomes 3200; a second bonus of 100 adds 3200 − 625, giving 5775.
        /// </summary>
        void updateEntry(ref int entry,int bonus)
        {
            entry+=32 * bonus - entry * Math.Abs(bonus) / 512;
        }
        public void Update(int color,int ply,int bestmove,int counterMove,int followMove,MoveList quiteMoves,int bonus)
        {
            // Nothing is recorded below ply 2 or when the quiet move list is empty.
            if (ply < 2 || quiteMoves.Length==0)
                return;

            // Only the upper end is capped; a large negative bonus passes through, and malus is
            // then its negation.
            bonus = Math.Min(bonus, 400);
            var piece=bestmove.Piece();
            var from=bestmove.From();
            var to=bestmove.To();

            // A move value of 0 means no previous move; these defaults are never used as indices
            // because each table access below repeats the non-zero test.
            var prevPiece = 0;
            var prevTo = 0;
            if (counterMove!=0)
            {
                prevPiece=counterMove.Piece();
                 prevTo=counterMove.To();
            }
            var prevPiece2 = 0;
            var prevTo2 = 0;

            if (followMove!=0)
            {
                prevPiece2=followMove.Piece();
                prevTo2=followMove.To();
            }
            // The best move is rewarded in the side table and, where each previous move exists, in
            // the counter and follow tables under its own piece and destination.
            updateEntry(ref Score[color][from][to],bonus);
            if (counterMove != 0)
            {
                updateEntry(ref CounterScore[prevPiece][prevTo][piece][to],bonus);
            }
            if (followMove != 0)
            {
                updateEntry(ref FollowScore[prevPiece2][prevTo2][piece][to],bonus);
            }
            var malus = -bonus;
            // Listed quiet moves other than the best move get the malus in the same set of tables.
            for (var i = 0; i < quiteMoves.Length-1; i++)
            {
                var move = quiteMoves.Moves[i];
                var historyPiece = move.Piece();
                var historyFrom = move.From();
                var historyTo= move.To();
                 // Compares the whole encoded int, so piece, squares, capture and promotion fields
                 // must all match.
                 if (move == bestmove)
                    { continue; }
                updateEntry(ref Score[color][historyFrom][historyTo],malus);
                if (counterMove != 0)
                {
                    updateEntry(ref CounterScore[prevPiece][prevTo][historyPiece][historyTo],malus);
                }

                if (followMove != 0)
                {
                    updateEntry(ref FollowScore[prevPiece2][prevTo2][historyPiece][historyTo],malus);
                }
            }
        }
        /// <summary>
        /// Returns 0 for the counter or follow score when that previous move is 0; histScore is
        /// always read. Uses the same indexing that Update writes.
        /// </summary>
        public void ReadScore(int color,int move,int counterMove,int followMove,out int histScore,out int counterScore,out int followScore)
        {
            histScore = Score[color][move.From()][move.To()];
            counterScore = 0;
            followScore = 0;
            if (counterMove!=0)
            {
                counterScore = CounterScore[counterMove.Piece()][counterMove.To()][move.Piece()][move.To()];
            }
            if (followMove!=0)
            {
                followScore = FollowScore[followMove.Piece()][followMove.To()][move.Piece()][move.To()];
            }

        }
        /// <summary>
        /// Zeroes entries in place and keeps the allocated arrays, so references to them stay
        /// valid.
        /// </summary>
        public void Clear()
        {
            int i, d;
            for (i = 0; i < Score.Length; i++)
            {
                for (d = 0; d < Score[i].Length; d++)
                {
                    for (var j = 0; j < Score[i][d].Length; j++)
                        Score[i][d][j] = 0;
                }
            }

            for (i = 0; i < CounterScore.Length; i++)
            {
                for (d = 0; d < CounterScore[i].Length; d++)
                {
                    for (var j = 0; j < CounterScore[i][d].Length; j++)
                    {
                        for (var k = 0; k < CounterScore[i][d][j].Length; k++)
                            CounterScore[i][d][j][k] = 0;
                    }
                }
            }

            for (i = 0; i < FollowScore.Length; i++)
            {
                for (d = 0; d < FollowScore[i].Length; d++)
                {
                    for (var j = 0; j < FollowScore[i][d].Length; j++)
                    {
                        for (var k = 0; k < FollowScore[i][d][j].Length; k++)
                            FollowScore[i][d][j][k] = 0;
                    }
                }
            }
        }
    }
}
