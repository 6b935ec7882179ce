/*
 * Runs the built program as a child process under mono and talks UCI to it over redirected
 * standard input and output, as a chess GUI would. Gui copies the assembly and a modified config
 * into a fresh temporary folder, then gathers output lines on a background reader. Expect waits
 * for a line with a given prefix and records every line it reads in Seen, so a test can check the
 * answer and the info lines before it. The last two tests use the in-process engine from Boot
 * instead.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace EvveNix.Tests
{
    public class UciTests
    {
        /// <summary>
        /// The exe in UCI mode, fed and read as a chess GUI does.
        /// </summary>
        private sealed class Gui : IDisposable
        {
            /// <summary>
            /// A fresh folder for each Gui keeps the copied exe, its config and its log apart from
            /// other runs.
            /// </summary>
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "evvenix-" + Guid.NewGuid().ToString("N"));
            public readonly Process Process;
            private readonly BlockingCollection<string> lines = new BlockingCollection<string>();

            public Gui(bool enableLogs = false)
            {
                Directory.CreateDirectory(Folder);
                var exe = Path.Combine(Folder, "EvveNix.exe");
                // The engine's assembly, found through the Pos type, is copied as EvveNix.exe, and
                // the program's log lands beside it in Folder.
                File.Copy(typeof(Pos).Assembly.Location, exe);
                // The test host's own config is reused with the value "Window" turned into "UCI"
                // and enableLogs set from the argument. Text that does not match these exact
                // strings is copied unchanged.
                File.WriteAllText(exe + ".config", File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                    .Replace("\"Window\"", "\"UCI\"").Replace("\"enableLogs\" value=\"false\"", "\"enableLogs\" value=\"" + enableLogs.ToString().ToLower() + "\""));
                // UseShellExecute has to be false for the standard streams to be redirected.
                Process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                });
                // Lines arrive on another thread and are queued. A null Data marks the end of the
                // stream and is skipped.
                Process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
                Process.BeginOutputReadLine();
            }

            public void Send(string line)
            {
                Process.StandardInput.WriteLine(line);
                // Flushing sends the line now instead of leaving it in the pipe's buffer.
                Process.StandardInput.Flush();
            }

            /// <summary>
            /// The first line that starts with prefix, within the time; null when none came.
            /// </summary>
            public string Expect(string prefix, int milliseconds)
            {
                var watch = Stopwatch.StartNew();
                // TryTake waits only for the time left from the whole budget. With 3000 ms and a
                // first, non-matching line after 1200 ms, the next wait is at most 1800 ms. When
                // time runs out, TryTake returns false and Expect returns null.
                while (lines.TryTake(out string line, Math.Max(0, milliseconds - (int)watch.ElapsedMilliseconds)))
                {
                    // Every line taken is recorded, the matching one included. Lines taken are
                    // gone from the queue, so a later Expect sees only newer output.
                    Seen += line + "\n";
                    if (line.StartsWith(prefix))
                        return line;
                }
                return null;
            }

            public string Seen = "";

            public void Dispose()
            {
                // Kills the process only if it is still running, since the quit test ends it on
                // its own, and then deletes the folder with the exe and the log.
                if (!Process.HasExited)
                    Process.Kill();
                Directory.Delete(Folder, true);
            }
        }

        [Fact]
        public void HandshakeAnswersUciokAndReadyok()
        {
            using (var gui = new Gui())
            {
                gui.Send("uci");
                // Seen also holds the id lines sent before uciok.
                Assert.NotNull(gui.Expect("uciok", 10000));
                Assert.Contains("id name EvveNix", gui.Seen);
                gui.Send("isready");
                Assert.NotNull(gui.Expect("readyok", 5000));
            }
        }

        [Fact]
        public void GameMovesThenGoDepthGiveInfoAndALegalBestmove()
        {
            using (var gui = new Gui())
            {
                // The moves come with the position command, so the engine must apply them. The
                // check below rebuilds the same position from a FEN.
                gui.Send("position startpos moves e2e4 e7e5");
                gui.Send("go depth 5");
                var bestmove = gui.Expect("bestmove", 30000);
                Assert.NotNull(bestmove);
                // The trailing space makes the match require depth 5 exactly, not a number that
                // merely starts with 5.
                Assert.Contains("info depth 5 ", gui.Seen);

                // This check runs on the test's own engine, not the child's: the second word of
                // the bestmove line must be one of white's valid moves after e4 e5.
                var eng = Boot.Engine();
                eng.Pos.LoadFen("rnbqkbnr/pppp1ppp/8/4p3/4P3/8/PPPP1PPP/RNBQKBNR w KQkq e6");
                var moves = new MoveList();
                eng.Pos.AllValidMoves(Color.WHITE, moves);
                Assert.Contains(bestmove.Split(' ')[1], moves.Moves.Take(moves.Length).Select(m => m.ToMoveString()));
            }
        }

        [Fact]
        public void TimedSearchesEndByThemselves()
        {
            using (var gui = new Gui())
            {
                gui.Send("position fen 6k1/5ppp/8/8/8/8/5PPP/R5K1 w - - 0 1");
                gui.Send("go movetime 1000");
                // One second is enough to find the back-rank mate, reported as bestmove a1a8 with
                // a mate 1 score.
                Assert.Equal("bestmove a1a8", gui.Expect("bestmove", 3000));
                Assert.Contains("score mate 1 ", gui.Seen);

                gui.Send("position startpos");
                var watch = Stopwatch.StartNew();
                gui.Send("go movetime 1000");
                Assert.NotNull(gui.Expect("bestmove", 3000));
                // With soft and hard limits both at 1000 ms, the search should use nearly the
                // whole second; 900 ms leaves room for timer granularity.
                Assert.True(watch.ElapsedMilliseconds >= 900);
                // 60 seconds over 30 moves: at most 2 seconds
                gui.Send("go wtime 60000 btime 60000");
                Assert.NotNull(gui.Expect("bestmove", 4000));
            }
        }

        [Fact]
        public void InfiniteRunsUntilStopAndPonderUntilPonderhit()
        {
            using (var gui = new Gui())
            {
                gui.Send("position startpos");
                gui.Send("go infinite");
                // go infinite must still be running after 1.5 s. Only stop brings its bestmove.
                Assert.Null(gui.Expect("bestmove", 1500));
                gui.Send("stop");
                Assert.NotNull(gui.Expect("bestmove", 3000));

                // ponder keeps the search running despite the clock times. ponderhit restarts the
                // clock and clears the infinite flag, so the search then ends within its share of
                // the 3000 ms.
                gui.Send("go ponder wtime 3000 btime 3000");
                Assert.Null(gui.Expect("bestmove", 1500));
                gui.Send("ponderhit");
                Assert.NotNull(gui.Expect("bestmove", 3000));
            }
        }

        [Fact]
        public void GamePositionsCountForRepetition()
        {
            using (var gui = new Gui())
            {
                // A queen down, white repeats: the position after g1f3 stood twice in the game.
                gui.Send("position fen k7/8/8/8/8/8/1q6/6NK w - - 0 1 moves g1f3 a8b8 f3g1 b8a8 g1f3 a8b8 f3g1 b8a8");
                // The eight replayed moves go into PosHistory. Playing g1f3 again makes the third
                // repetition, reported as score cp 0.
                gui.Send("go depth 4");
                Assert.StartsWith("bestmove g1f3", gui.Expect("bestmove", 30000));
                Assert.Contains("score cp 0 ", gui.Seen);
            }
        }

        [Fact]
        public void QuitEndsTheProcessAndTheLogHoldsTheSession()
        {
            using (var gui = new Gui(enableLogs: true))
            {
                gui.Send("isready");
                Assert.NotNull(gui.Expect("readyok", 10000));
                gui.Send("quit");
                // quit makes execute return false, and listen then calls Environment.Exit, so the
                // process ends within 5 s with no kill needed.
                Assert.True(gui.Process.WaitForExit(5000));
                // The log holds the GUI's lines marked >> and the engine's lines marked <<.
                var log = File.ReadAllText(Path.Combine(gui.Folder, "EvveNix.log"));
                Assert.Contains(">> isready", log);
                Assert.Contains("<< readyok", log);
                Assert.Contains(">> quit", log);
            }
        }

        [Fact]
        public void MoveStringsForCastlingEnPassantAndPromotion()
        {
            var eng = Boot.Engine();
            eng.Pos.LoadFen("r3k2r/1P6/8/2pP4/8/8/8/R3K2R w KQkq c6");
            // CreateMove reads the board to fill in move details. e1g1 is marked as castling, d5c6
            // onto the empty en passant square carries a captured pawn, and b7a8n carries both a
            // knight promotion and the captured rook.
            int castle = IntExtention.CreateMove("e1g1", eng);
            Assert.True(castle.IsCastle());
            int enPassant = IntExtention.CreateMove("d5c6", eng);
            Assert.Equal(Piece.Pawn, enPassant.Captured());
            int promotion = IntExtention.CreateMove("b7a8n", eng);
            Assert.Equal(Piece.Knight, promotion.Promoted());
            Assert.Equal(Piece.Rook, promotion.Captured());
            Assert.Equal("b7a8n", promotion.ToMoveString());

            var buff = new UnMakeMoveBuff();
            // After castling, the rook stands on f1. The unmake restores the board, so the en
            // passant move is made from the same position, and it empties c5.
            Assert.True(eng.Pos.MakeMove(Color.WHITE, castle, buff));
            Assert.Equal(Piece.Rook, eng.Pos.Cells[Square.ToSquare("f1")].Piece);
            eng.Pos.UnMakeMove(Color.WHITE, castle, buff);
            Assert.True(eng.Pos.MakeMove(Color.WHITE, enPassant, buff));
            Assert.Equal(Piece.None, eng.Pos.Cells[Square.ToSquare("c5")].Piece);
        }

        [Fact]
        public void ClockBudgetIsTheShareOfTheRemainingMoves()
        {
            // Only sets up the tables and the engine; the checks below use the static TimeManager.
            Boot.Engine();
            // 30 seconds over 30 moves: one second, a new iteration only in the first half.
            TimeManager.SetClock(30000, 0, 30);
            TimeManager.StartClock();
            // At about 0 ms, the 500 ms soft limit is not reached yet.
            Assert.False(TimeManager.AbortIteration(0));
            System.Threading.Thread.Sleep(600);
            // At 600 ms the soft limit has passed, so no new iteration may start, but the 1000 ms
            // hard limit has not. CheckClock throws only once about 1050 ms have passed.
            TimeManager.CheckClock(0);
            Assert.True(TimeManager.AbortIteration(0));
            System.Threading.Thread.Sleep(450);
            Assert.Throws<SearchAbortedException>(() => TimeManager.CheckClock(0));
        }
    }
}
