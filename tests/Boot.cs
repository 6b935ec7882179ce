using Xunit;

// Engine state is static (EnginePool, TTable, TimeManager): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvveNix.Tests
{
    /// <summary>
    /// Builds the tables the way Program.Main does, before any engine object is touched.
    /// </summary>
    public static class Boot
    {
        private static bool done;

        public static Engine Engine()
        {
            if (!done)
            {
                UlongExtention.Init();
                Mask.Init();
                done = true;
            }
            var eng = EnginePool.MasterEngine;
            eng.Init();
            return eng;
        }
    }
}
