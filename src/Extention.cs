namespace EvveNix
{
    /// <summary>
    /// Search extensions.
    /// </summary>
    public static class Extention
    {
        /// <summary>
        /// One ply for a move that gives check, or for a recapture at a PV node; else none.
        /// </summary>
        public static int Ply(int depth, int ply, bool isPvNode, int move, bool isQuite, int cmScore, int fmScore, bool nextIsCheck, PosHistory posHistory)
        {
            if (nextIsCheck)
                return 1;
            if (isPvNode && !isQuite && posHistory.isReCapture(ply))
                return 1;
            return 0;
        }
    }
}
