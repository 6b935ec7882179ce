/*
 * A direct-mapped cache: LookUp and Save reduce the id to the same slot with the same modulo, so
 * any save replaces whatever id held that slot before.
 */
namespace EvveNix
{
    /// <summary>
    /// Cache of Eval's side-independent score, keyed by Pos.EvalId; one row per slot.
    /// </summary>
    public class EvalHash
    {
        private const int HASH_SIZE = 1 << 18;

        private readonly ulong[] keys = new ulong[HASH_SIZE];
        private readonly int[] scores = new int[HASH_SIZE];

        public bool LookUp(ulong evalId, out int score)
        {
            int index = (int)(evalId % HASH_SIZE);
            // The score is handed out even on a miss; it is only meaningful when the key
            // comparison below returns true.
            score = scores[index];
            return keys[index] == evalId;
        }

        public void Save(ulong evalId, int score)
        {
            int index = (int)(evalId % HASH_SIZE);
            keys[index] = evalId;
            scores[index] = score;
        }

        public void Clear()
        {
            System.Array.Clear(keys, 0, HASH_SIZE);
            System.Array.Clear(scores, 0, HASH_SIZE);
        }
    }
}
