namespace EvveNix
{
    /// <summary>
    /// The RunMode setting: the debug window, or the UCI protocol on standard input and output.
    /// </summary>
    public enum RunMode
    {
        Window,
        UCI
    }
}
