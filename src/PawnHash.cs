/*
 * Caches pawn-structure bitboards in a fixed table of preallocated rows, keyed by a pawn-only
 * hash. LookUp maps a key to one slot by modulo, reports through matched whether that slot holds
 * the key, and returns the row either way, so on a miss the caller can overwrite it. Each slot
 * holds one key, and a new key replaces the old one.
 */
namespace EvveNix
{
    public class PawnHash
    {
        private static int HASH_SIZE = 100000;

        private PawnHashRow[] pawnHash;

        public PawnHash()
        {
            pawnHash = new PawnHashRow[HASH_SIZE];
            for (int i = 0; i < HASH_SIZE; i++)
            {
                pawnHash[i] = new PawnHashRow();
            }
        }
        public PawnHashRow LookUp(ulong pawnId, out bool matched)
        {
            // For example, key 250003 maps to index 50003.
            ulong index = pawnId % (ulong)HASH_SIZE;
            matched = pawnHash[index].PawnId == pawnId;
            return pawnHash[index];
        }

        public void Clear()
        {
            for (int i = 0; i < HASH_SIZE; i++)
            {
                pawnHash[i].Clear();
            }
        }
    }

    public class PawnHashRow
    {
        //ZOBリストから生成した歩の配置だけのハッシュ値
        public ulong PawnId;
        /// <summary>
        /// Each array below has two entries, indexed by color.
        /// </summary>
        public ulong[] PawnAttacks;

        //弱点(それぞれbitboard,０は先手、１は後手)
        public ulong[] PassedPawns;
        public ulong[] DoubledPawns;
        public ulong[] IsolatedPawns;
        public ulong[] BackwardPawns;
        public ulong[] NoPossiblePawnThread;


        public void Clear()
        {
            PawnId = 0UL;
            for (int i = 0; i < 2; i++)
            {
                PawnAttacks[i] = 0UL;
                PassedPawns[i] = 0UL;
                DoubledPawns[i] = 0UL;
                IsolatedPawns[i] = 0UL;
                BackwardPawns[i] = 0UL;
                NoPossiblePawnThread[i] = 0UL;
            }
        }

        public PawnHashRow()
        {
            PawnAttacks = new ulong[2];
            PassedPawns = new ulong[2];
            DoubledPawns = new ulong[2];
            IsolatedPawns = new ulong[2];
            BackwardPawns = new ulong[2];
            NoPossiblePawnThread = new ulong[2];
            
            //gc対策で初期化しておく
            Clear();

        }
    }
}
