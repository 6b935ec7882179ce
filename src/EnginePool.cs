/*
 * Each engine gets its own position, search, evaluation and history state. EnginePool's static
 * constructor builds a master with id 0 and Const.SlaveEngineCount slaves numbered from 1, on
 * first use. Init resets an engine's tables between games.
 */
namespace EvveNix
{
    public class Engine
    {
        public int Id;
        public Pos Pos;
        public Search Search;
        public SearchStack SearchStack;
        public PosHistory PosHistory;
        public Eval Eval;
        public EvalHash EvalHash;
        public History History;
        public PawnHash PawnHash;

        public Engine(int EngineId)
        {
            Id = EngineId;
            Pos = new Pos(this);
            Search = new Search(this);
            SearchStack = new SearchStack(this);
            PosHistory = new PosHistory();
            Eval = new Eval(this);
            EvalHash = new EvalHash();
            History = new History(this);
            PawnHash = new PawnHash();
        }
        public void Init()
        {
            PosHistory.Clear();
            History.Clear();
            // This is a static call, so the transposition table is shared by all engines rather
            // than owned by this one.
            TTable.Clear();
            EvalHash.Clear();
            PawnHash.Clear();
            // Only the master, id 0, resets the time manager.
            if(Id == 0)
            {
                TimeManager.Reset();
            }
        }
    }
    public static class EnginePool
    {
        public static Engine MasterEngine;
        public static Engine[] SlaveEngines;
        static EnginePool()
        {
            MasterEngine = new Engine(0);
            // With a count of 0, as Const sets it, the array is empty and only the master exists.
            SlaveEngines = new Engine[Const.SlaveEngineCount];
            for(int e = 0; e < SlaveEngines.Length; e++)
            {
                SlaveEngines[e] = new Engine(e + 1);
            }
        }
    }
}
