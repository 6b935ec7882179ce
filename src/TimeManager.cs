using System;
using System.Diagnostics;

namespace EvveNix
{
    /// <summary>
    /// The clock and the budget of the running search: time (a soft limit for starting an
    /// iteration and a hard one that aborts it), nodes and depth. A limit of 0 means none.
    /// </summary>
    public static class TimeManager
    {
        public static volatile bool StopThinking;
        public static volatile bool InfiniteThinking;
        public static long MaxNodes;
        public static int MaxDepth;

        private static readonly Stopwatch clock = new Stopwatch();
        private static long softLimit;
        private static long hardLimit;
        private static int lastScore;
        private static int lastIteration;

        /// <summary>
        /// No limits, not stopped.
        /// </summary>
        public static void Reset()
        {
            StopThinking = false;
            InfiniteThinking = false;
            MaxNodes = 0;
            MaxDepth = 0;
            softLimit = 0;
            hardLimit = 0;
            lastIteration = 0;
        }

        /// <summary>
        /// A fixed time for this move.
        /// </summary>
        public static void SetMoveTime(long milliseconds)
        {
            softLimit = milliseconds;
            hardLimit = milliseconds;
        }

        /// <summary>
        /// A share of the game clock: the remaining time over movesToGo moves, or over
        /// Config.totalRemainingMoves without it, plus the increment. A new iteration starts only
        /// in the first half of that share.
        /// </summary>
        public static void SetClock(long remaining, long increment, int movesToGo)
        {
            int moves = movesToGo > 0 ? movesToGo : Config.totalRemainingMoves;
            hardLimit = Math.Max(1, Math.Min(remaining / moves + increment, remaining - 50));
            softLimit = hardLimit / 2;
        }

        public static void StartClock()
        {
            clock.Restart();
            lastScore = 0;
            lastIteration = 0;
        }

        /// <summary>
        /// Milliseconds since StartClock.
        /// </summary>
        public static long ReadClock()
        {
            return clock.ElapsedMilliseconds;
        }

        /// <summary>
        /// Throws SearchAbortedException once stopped, or once the node or hard time limit is spent,
        /// which never ends an infinite search.
        /// </summary>
        public static void CheckClock(long nodes)
        {
            if (StopThinking)
                throw new SearchAbortedException();
            if (InfiniteThinking)
                return;
            if ((MaxNodes > 0 && nodes >= MaxNodes) || (hardLimit > 0 && ReadClock() >= hardLimit))
            {
                StopThinking = true;
                throw new SearchAbortedException();
            }
        }

        /// <summary>
        /// Called after each iteration: when the score fell by more than a third of a pawn, a game
        /// clock search may use all of its share.
        /// </summary>
        public static void Adjust(int score, int iteration)
        {
            if (iteration > 1 && score < lastScore - 30)
                softLimit = hardLimit;
            lastScore = score;
            lastIteration = iteration;
        }

        /// <summary>
        /// True when the next iteration should not start.
        /// </summary>
        public static bool AbortIteration(long nodes)
        {
            if (StopThinking || (MaxDepth > 0 && lastIteration >= MaxDepth))
                return true;
            if (InfiniteThinking)
                return false;
            return (MaxNodes > 0 && nodes >= MaxNodes) || (softLimit > 0 && ReadClock() >= softLimit);
        }
    }
}
