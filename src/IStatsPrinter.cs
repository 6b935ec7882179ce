namespace EvveNix
{
    /// <summary>
    /// Receives the search's progress: called from the search thread.
    /// </summary>
    public interface IStatsPrinter
    {
        void Print(Stats stats, PVPath bestPath);
    }
}
