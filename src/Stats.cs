/*
 * Holds one search's counters as public fields with no locking; Reset brings them back to zero
 * between searches.
 */
namespace EvveNix
{
    /// <summary>
    /// Counters of one search, written by Search and shown by the stats printers.
    /// </summary>
    public class Stats
    {
        /// <summary>Milliseconds since the search started.</summary>
        public long Time;
        public int Depth;
        public int MaxReachedPly;
        public int Score;
        /// <summary>
        /// Nodes of the main search and of the quiescence search are counted separately.
        /// </summary>
        public long SearchNodes;
        public long QuescientNodes;
        public long TransLookupCnt;
        public long TransLookupMatch;
        public long TransExactCutOffCnt;
        public long TransUpperCutOffCnt;
        public long TransLowerCutOffCnt;
        public long PVSSearchCount;
        public long PVSSuccessCount;
        public long PVNodeCount;
        public long NonPVNodeCount;
        public long NullMoveCount;
        public long NullMoveSuccessCount;
        public long AspirationCount;
        public long AspirationSuccess;
        public long AspirationDistance;
        public long BetaCnt;
        public long BetaSuccess;
        public long BetaCutOffCount;
        public long BetaCutOffDistance;

        /// <summary>
        /// Zeroes every field, Time included; a field added to the class must also be added here,
        /// or it keeps its value from the previous search into the next one.
        /// </summary>
        public void Reset()
        {
            Time = 0;
            Depth = 0;
            MaxReachedPly = 0;
            Score = 0;
            SearchNodes = 0;
            QuescientNodes = 0;
            TransLookupCnt = 0;
            TransLookupMatch = 0;
            TransExactCutOffCnt = 0;
            TransUpperCutOffCnt = 0;
            TransLowerCutOffCnt = 0;
            PVSSearchCount = 0;
            PVSSuccessCount = 0;
            PVNodeCount = 0;
            NonPVNodeCount = 0;
            NullMoveCount = 0;
            NullMoveSuccessCount = 0;
            AspirationCount = 0;
            AspirationSuccess = 0;
            AspirationDistance = 0;
            BetaCnt = 0;
            BetaSuccess = 0;
            BetaCutOffCount = 0;
            BetaCutOffDistance = 0;
        }
    }
}
