/*
 * Speaks UCI over standard input and output for the master engine from EnginePool. A background
 * thread reads commands line by line and hands each to execute; the process exits when input ends
 * or quit arrives. position rebuilds the board and the game's positions in PosHistory. go turns
 * the clock, depth, node and infinite words into TimeManager limits and starts the search. stop
 * and ponderhit act on a search that is already running. Every output line goes through Send under
 * one lock, which it shares with the optional log file, so lines from the reader and from the
 * search thread come out whole and in order.
 */
using System;
using System.IO;
using System.Threading;

namespace EvveNix
{
    /// <summary>
    /// The UCI protocol on standard input and output, played by the master engine.
    /// </summary>
    public static class UCI
    {
        /// <summary>
        /// Guards both the console and the log file. log takes it again while Send already holds
        /// it, which works because C# locks can be re-entered by the same thread.
        /// </summary>
        private static readonly object writeLock = new object();
        /// <summary>
        /// The log sits in the application's base directory, next to the executable, where
        /// QuitEndsTheProcessAndTheLogHoldsTheSession reads it.
        /// </summary>
        private static readonly string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvveNix.log");

        /// <summary>
        /// Reads standard input on a background thread and returns at once.
        /// </summary>
        public static void Run(IStatsPrinter printer)
        {
            // The printer is attached before the reader starts, so the first go already reports
            // through it.
            EnginePool.MasterEngine.Search.In.IStatsPrinter = printer;
            // A background thread alone does not keep the process alive; listen ends the process
            // itself through Environment.Exit.
            new Thread(listen) { Name = "UCI", IsBackground = true }.Start();
        }

        private static void listen()
        {
            string line;
            // ReadLine returns null when the input stream ends, for example when the GUI closes
            // the pipe, and that ends the loop just as quit does.
            while ((line = Console.In.ReadLine()) != null)
            {
                // Incoming lines are logged with ">>" before they are trimmed; Send logs outgoing
                // lines with "<<".
                log(">> " + line);
                if (!execute(line.Trim()))
                    break;
            }
            // Ends the whole process at once, including any search thread that is still running.
            Environment.Exit(0);
        }

        private static void log(string line)
        {
            if (Config.enableLogs)
            {
                // AppendAllText opens, appends and closes the file for each line, so every line
                // logged before an Exit is already in the file.
                lock (writeLock)
                    File.AppendAllText(logFile, line + Environment.NewLine);
            }
        }

        public static void Send(string line)
        {
            lock (writeLock)
            {
                Console.Out.WriteLine(line);
                // Flushing each line makes it reach a GUI that reads through a pipe at once;
                // otherwise the GUI could wait forever for uciok or bestmove.
                Console.Out.Flush();
                // Logging inside the lock keeps the log in the same order as the output.
                log("<< " + line);
            }
        }

        /// <summary>
        /// Ends every search: the first move of the best line, and with pondering its second move.
        /// </summary>
        public static void sendBestMove()
        {
            var path = EnginePool.MasterEngine.Search.Out.BestPath;
            // A search stopped before its first move was scored has no line: "0000" is UCI's null move.
            var line = "bestmove " + (path.Length > 0 ? path.Moves[0].ToMoveString() : "0000");
            // For a line "e2e4 e7e5" this sends "bestmove e2e4 ponder e7e5". It does so only when
            // pondering is allowed, the same condition under which "uci" advertises the option.
            if (Config.ponderIsAllowed && path.Length > 1)
                line += " ponder " + path.Moves[1].ToMoveString();
            Send(line);
        }

        /// <summary>
        /// Runs one command; false on quit.
        /// </summary>
        private static bool execute(string line)
        {
            var engine = EnginePool.MasterEngine;
            // RemoveEmptyEntries drops empty words, so "go  depth 5" still splits into go, depth,
            // 5.
            var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return true;
            // Commands not listed fall through, and the method returns true, so reading goes on.
            switch (words[0])
            {
                case "uci":
                    Send("id name EvveNix");
                    Send("id author the EvveNix developers");
                    if (Config.ponderIsAllowed)
                        Send("option name Ponder type check default true");
                    Send("uciok");
                    break;
                case "isready":
                    Send("readyok");
                    break;
                case "ucinewgame":
                    engine.Init();
                    break;
                case "position":
                    position(engine, words);
                    break;
                case "go":
                    go(engine, words);
                    break;
                case "stop":
                    engine.Search.Abort();
                    break;
                case "ponderhit":
                    // The opponent played the expected move: the search goes on against its clock, from now.
                    TimeManager.StartClock();
                    // Clearing the flag lets CheckClock and AbortIteration apply the wtime/btime
                    // budget set by "go ponder", now measured from the restarted clock.
                    TimeManager.InfiniteThinking = false;
                    break;
                case "quit":
                    // Returning false ends listen's loop, and listen then exits the process.
                    return false;
            }
            return true;
        }

        /// <summary>
        /// position startpos | fen FEN [moves m1 m2 ...]; the game's positions go to PosHistory.
        /// </summary>
        private static void position(Engine engine, string[] words)
        {
            // Without "moves", movesAt is words.Length. The FEN then runs to the end of the line,
            // and the move loop below starts past the end and does nothing.
            int movesAt = Array.IndexOf(words, "moves");
            if (movesAt < 0)
                movesAt = words.Length;
            // The FEN is words 2 to movesAt − 1 joined again with single spaces. Any second word
            // other than "fen", such as startpos, loads the initial position.
            var fen = words.Length > 1 && words[1] == "fen" ? string.Join(" ", words, 2, movesAt - 2) : Const.InitialFen;
            engine.Pos.LoadFen(fen);
            // Clearing after the load means the history holds only this command's moves, which is
            // what makes game repetitions count in the search.
            PosHistory.Clear();
            var unMakeBuff = new UnMakeMoveBuff();
            for (int i = movesAt + 1; i < words.Length; i++)
            {
                int color = engine.Pos.SideToMove;
                // The move text is read against the current board, which supplies details such as
                // the captured piece; the color is read before MakeMove switches the side to move.
                int move = IntExtention.CreateMove(words[i], engine);
                engine.Pos.MakeMove(color, move, unMakeBuff);
                // Each position is pushed after its move is made, so the history holds the
                // position after every game move.
                PosHistory.pushGamePos(engine.Pos.PosId, color, move);
            }
        }

        /// <summary>
        /// Returns the number that follows the named word. It returns 0 when the word is missing,
        /// comes last, or is followed by something that is not a number, and 0 means no limit in
        /// TimeManager. For "go depth 5", depth gives 5 and nodes gives 0.
        /// </summary>
        private static long value(string[] words, string name)
        {
            int i = Array.IndexOf(words, name);
            return i >= 0 && i + 1 < words.Length && long.TryParse(words[i + 1], out long v) ? v : 0;
        }

        private static void go(Engine engine, string[] words)
        {
            int color = engine.Pos.SideToMove;
            // Clears the stop flag and every limit left by the previous go before this command's
            // words set new ones.
            TimeManager.Reset();
            long time = value(words, color == Color.WHITE ? "wtime" : "btime");
            // movetime wins over clock times. With neither, both time limits stay 0, as for "go
            // depth 5" or "go infinite". For wtime 30000, movestogo 30 and no increment, the hard
            // limit is 1000 ms and the soft limit 500 ms.
            if (value(words, "movetime") > 0)
                TimeManager.SetMoveTime(value(words, "movetime"));
            else if (time > 0)
                TimeManager.SetClock(time, value(words, color == Color.WHITE ? "winc" : "binc"), (int)value(words, "movestogo"));
            TimeManager.MaxDepth = (int)value(words, "depth");
            TimeManager.MaxNodes = value(words, "nodes");
            // "ponder" also sets the flag, so the search ignores every limit until ponderhit
            // clears it.
            TimeManager.InfiniteThinking = Array.IndexOf(words, "infinite") >= 0 || Array.IndexOf(words, "ponder") >= 0;
            engine.Search.In.Color = color;
            // The event is not kept, so go returns while the search runs and the reader stays free
            // to handle stop or ponderhit.
            engine.Search.Start(new ManualResetEvent(false));
        }
    }
}
