/*
 * Runs real searches on the shared master engine and checks the chosen move, the score and the
 * root entry in the transposition table. It also tests TTable bounds, the TimeManager budget and
 * one pawn-hash entry directly. start loads a FEN, sets the side, the Rows printer and a depth
 * limit, then starts the search with an event that is set when the search ends. search waits on
 * that event and returns the first move of the best line. TimeManager, TTable and PosHistory are
 * static, which is why Boot turns off parallel tests.
 */
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace EvveNix.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Keeps every progress report as "depth score pv" text, so a test can check that the
        /// search reported something.
        /// </summary>
        private class Rows : IStatsPrinter
        {
            public readonly List<string> Lines = new List<string>();

            public void Print(Stats stats, PVPath bestPath)
            {
                Lines.Add(stats.Depth + " " + stats.Score + " " + bestPath.ToStringUCI());
            }
        }

        private readonly Engine eng = Boot.Engine();
        private readonly Rows rows = new Rows();

        /// <summary>
        /// Starts a search the way the program does and waits for its end.
        /// </summary>
        private ManualResetEvent start(string fen, int depth)
        {
            eng.Pos.LoadFen(fen);
            eng.Search.In.Color = eng.Pos.SideToMove;
            eng.Search.In.IStatsPrinter = rows;
            // Only MaxDepth is set here, so a test can set other limits, such as InfiniteThinking,
            // before it calls start. A depth of 0 means no depth limit.
            TimeManager.MaxDepth = depth;
            var finished = new ManualResetEvent(false);
            eng.Search.Start(finished);
            return finished;
        }

        private string search(string fen, int depth)
        {
            // Thirty seconds is only a ceiling: a search that never ends fails the test instead of
            // hanging it.
            Assert.True(start(fen, depth).WaitOne(30000));
            return eng.Search.Out.BestPath.Moves[0].ToMoveString();
        }

        [Fact]
        public void MateInOneIsPlayedWithAMateScore()
        {
            Assert.Equal("a1a8", search("6k1/5ppp/8/8/8/8/5PPP/R5K1 w - - 0 1", 4));
            // MateScore − 1 is a mate one ply away. a1a8 mates at once because the pawns on f7, g7
            // and h7 shut in the king on g8.
            Assert.Equal(Const.MateScore - 1, eng.Search.Out.Stats.Score);
            Assert.NotEmpty(rows.Lines);
        }

        [Fact]
        public void HangingQueenIsTaken()
        {
            // c3d5 takes the undefended queen. With centipawn scores, 200 means more than two
            // pawns.
            Assert.Equal("c3d5", search("3k4/8/8/3q4/8/2N5/8/3K4 w - - 0 1", 5));
            Assert.True(eng.Search.Out.Stats.Score > 200);
        }

        [Fact]
        public void NoLegalMoveScoresDrawInStalemateAndMateInCheck()
        {
            TTable.Entry entry = null;
            // The search does not change the root position, so its PosId finds the root entry.
            // With no legal move, that entry holds black's DrawScore when black is not in check
            // (queen on f7), and −MateScore when the king is checked by the queen on g7, which the
            // king on g6 guards.
            Assert.True(start("7k/5Q2/6K1/8/8/8/8/8 b - - 0 1", 2).WaitOne(30000));
            Assert.True(TTable.LookUp(eng.Pos.PosId, ref entry));
            Assert.Equal(eng.Eval.DrawScore(Color.BLACK), entry.Score());
            Assert.True(start("7k/6Q1/6K1/8/8/8/8/8 b - - 0 1", 2).WaitOne(30000));
            Assert.True(TTable.LookUp(eng.Pos.PosId, ref entry));
            Assert.Equal(-Const.MateScore, entry.Score());
        }

        [Fact]
        public void ThirdRepetitionScoresAsDraw()
        {
            // White, a queen down, repeats the knight's moves: the position after g1f3 stands twice in the game.
            eng.Pos.LoadFen("k7/8/8/8/8/8/1q6/6NK w - - 0 1");
            // Each position after a move is pushed to PosHistory, as position does for a GUI's
            // moves, so the search sees the game's repetitions.
            var buff = new UnMakeMoveBuff();
            foreach (var str in "g1f3 a8b8 f3g1 b8a8 g1f3 a8b8 f3g1 b8a8".Split(' '))
            {
                int color = eng.Pos.SideToMove;
                int move = IntExtention.CreateMove(str, eng);
                Assert.True(eng.Pos.MakeMove(color, move, buff));
                PosHistory.pushGamePos(eng.Pos.PosId, color, move);
            }
            eng.Search.In.Color = eng.Pos.SideToMove;
            TimeManager.MaxDepth = 4;
            var finished = new ManualResetEvent(false);
            eng.Search.Start(finished);
            Assert.True(finished.WaitOne(30000));
            // g1f3 reaches that position a third time. A queen down, white takes the draw, so both
            // the move and white's DrawScore are expected.
            Assert.Equal("g1f3", eng.Search.Out.BestPath.Moves[0].ToMoveString());
            Assert.Equal(eng.Eval.DrawScore(Color.WHITE), eng.Search.Out.Stats.Score);
        }

        [Fact]
        public void TTableBoundsMovesAndMateScores()
        {
            TTable.Entry entry = null;
            // As the asserts read them, the arguments are key, alpha, beta, depth, score and move.
            // Here a score of −10 at alpha −10 is stored as an Alpha bound.
            TTable.Save(1UL, -10, 10, 3, -10, 111);
            Assert.True(TTable.LookUp(1UL, ref entry));
            Assert.Equal(TTableScoreType.Alpha, (TTableScoreType)entry.ScoreType());
            // Same key and depth, with a score of 10 at beta: the type becomes Beta, and move 0
            // leaves the stored move 111 in place.
            TTable.Save(1UL, -10, 10, 3, 10, 0);
            // entry is not looked up again. It still refers to the stored record, so later saves
            // show through it.
            Assert.Equal(TTableScoreType.Beta, (TTableScoreType)entry.ScoreType());
            Assert.Equal(111, entry.Move());
            TTable.Save(1UL, -Const.MateScore, Const.MateScore, 3, Const.MateScore - 5, 222);
            Assert.Equal(TTableScoreType.Exact, (TTableScoreType)entry.ScoreType());
            // A mate score saved as MateScore − 5 reads back as MateScore.
            Assert.Equal(Const.MateScore, entry.Score());
            // A shallower save, as of the PV, keeps the deeper score and takes the move.
            TTable.Save(1UL, 0, 0, 0, 0, 333);
            Assert.Equal(Const.MateScore, entry.Score());
            Assert.Equal(3, entry.Depth());
            Assert.Equal(333, entry.Move());
            // The deeper save, at depth 4, replaces the score, and −MateScore + 7 reads back as
            // −MateScore.
            TTable.Save(1UL, -10, 10, 4, -Const.MateScore + 7, 444);
            Assert.Equal(-Const.MateScore, entry.Score());
            Assert.False(TTable.LookUp(2UL, ref entry));
        }

        [Fact]
        public void TimeManagerStopsOnTimeNodesAndAbort()
        {
            // With a 50 ms move time, CheckClock at 0 ms must not throw. After 80 ms, both the
            // soft check, AbortIteration, and the hard check, CheckClock, are past the limit.
            TimeManager.SetMoveTime(50);
            TimeManager.StartClock();
            TimeManager.CheckClock(0);
            Thread.Sleep(80);
            Assert.True(TimeManager.AbortIteration(0));
            Assert.Throws<SearchAbortedException>(() => TimeManager.CheckClock(0));

            // Reset clears StopThinking, which the throwing CheckClock above set, along with every
            // limit. Then 999 nodes is under MaxNodes, and 1000 reaches it.
            TimeManager.Reset();
            TimeManager.MaxNodes = 1000;
            TimeManager.CheckClock(999);
            Assert.Throws<SearchAbortedException>(() => TimeManager.CheckClock(1000));

            // An infinite search ignores its budget and runs until Abort.
            TimeManager.Reset();
            // Without InfiniteThinking, a 1 ms limit would end this search almost at once. With
            // it, the search is still running after 500 ms, and the event is already set when
            // Abort returns, with a best line found.
            TimeManager.SetMoveTime(1);
            TimeManager.InfiniteThinking = true;
            var finished = start(Const.InitialFen, 0);
            Assert.False(finished.WaitOne(500));
            eng.Search.Abort();
            Assert.True(finished.WaitOne(0));
            Assert.True(eng.Search.Out.BestPath.Length > 0);
        }

        [Fact]
        public void PawnStructureOfAKnownPosition()
        {
            eng.Pos.LoadFen("4k3/8/8/2p5/4P3/3P3P/P6P/4K3 w - -");
            eng.Eval.Evaluate(Color.WHITE);
            // Evaluate stores the pawn entry for this PawnId, so the lookup must match. Each field
            // is a bitboard per color.
            var row = eng.PawnHash.LookUp(eng.Pos.PawnId, out bool matched);
            Assert.True(matched);
            // Only the rear pawn, h2, counts as doubled. d3 is backward and not passed because the
            // c5 pawn guards d4. a2, e4, h2 and h3 have no black pawn ahead on their own or
            // neighbouring files.
            Assert.Equal(squares("h2"), row.DoubledPawns[Color.WHITE]);
            Assert.Equal(squares("a2 h2 h3"), row.IsolatedPawns[Color.WHITE]);
            Assert.Equal(squares("d3"), row.BackwardPawns[Color.WHITE]);
            Assert.Equal(squares("a2 e4 h2 h3"), row.PassedPawns[Color.WHITE]);
            // a2 attacks b3, d3 attacks c4 and e4, e4 attacks d5 and f5, h2 attacks g3, and h3
            // attacks g4.
            Assert.Equal(squares("b3 c4 e4 d5 f5 g3 g4"), row.PawnAttacks[Color.WHITE]);
            // For white, the complement lists the squares that black's c5 pawn can attack on its
            // way down, from b4 and d4 to b1 and d1.
            Assert.Equal(squares("b4 d4 b3 d3 b2 d2 b1 d1"), ~row.NoPossiblePawnThread[Color.WHITE]);
            Assert.Equal(squares("c5"), row.IsolatedPawns[Color.BLACK]);
            Assert.Equal(0UL, row.PassedPawns[Color.BLACK]);
        }

        /// <summary>
        /// Builds one bitboard from space-separated square names.
        /// </summary>
        private static ulong squares(string names)
        {
            ulong bb = 0UL;
            foreach (var name in names.Split(' '))
                bb |= Square.ToSquare(name).Map();
            return bb;
        }
    }
}
