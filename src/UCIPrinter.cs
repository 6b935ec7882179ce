/*
 * Sends one UCI info line per report through UCI.Send. Scores in the mate range become moves to
 * mate, and search and quiescence nodes are added together for the node count and nodes per
 * second.
 */
namespace EvveNix
{
    /// <summary>
    /// Reports the search's progress as UCI info lines.
    /// </summary>
    public class UCIPrinter : IStatsPrinter
    {
        public void Print(Stats stats, PVPath bestPath)
        {
            string score;
            // Example: a score of MateScore − 1, a mate at the next ply, gives (1 + 1) / 2 = mate
            // 1.
            if (Score.Winning(stats.Score))
                score = "mate " + (Const.MateScore - stats.Score + 1) / 2;
            else if (Score.Loosing(stats.Score))
                score = "mate " + -(Const.MateScore + stats.Score) / 2;
            else
                score = "cp " + stats.Score;
            long nodes = stats.SearchNodes + stats.QuescientNodes;
            long nps = stats.Time > 0 ? nodes * 1000 / stats.Time : 0;
            UCI.Send("info depth " + stats.Depth + " seldepth " + stats.MaxReachedPly + " score " + score + " time " + stats.Time
                     + " nodes " + nodes + " nps " + nps + " pv " + bestPath.ToStringUCI().TrimEnd());
        }
    }
}
