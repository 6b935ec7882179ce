/*
 * Builds the key tables once, on first use of the class, by drawing every key in turn from one
 * splitmix64 sequence held in seed. Each table takes the next keys in the sequence, so the order
 * of the keys calls in the static constructor decides every key's value, and reordering them gives
 * different keys throughout.
 */
namespace EvveNix
{
    /// <summary>
    /// Zobrist keys, drawn from a fixed seed so every start gives the same keys.
    /// </summary>
    public static class HashKey
    {
        /// <summary>[color][piece][square]</summary>
        public static ulong[][][] PieceSquare;
        public static ulong[] EpA3H3;
        public static ulong[] EpA6H6;
        /// <summary>Indexed by the castle state: 0 right given, 1 right lost, 2 castled.</summary>
        public static ulong[] WhiteShortCastle;
        public static ulong[] WhiteLongCastle;
        public static ulong[] BlackShortCastle;
        public static ulong[] BlackLongCastle;
        public static ulong WhitesTurn;

        private static ulong seed = 0x2545F4914F6CDD1DUL;

        static HashKey()
        {
            PieceSquare = new ulong[2][][];
            for (int color = 0; color < 2; color++)
            {
                PieceSquare[color] = new ulong[6][];
                for (int piece = 0; piece < 6; piece++)
                {
                    PieceSquare[color][piece] = keys(64);
                }
            }
            EpA3H3 = keys(8);
            EpA6H6 = keys(8);
            WhiteShortCastle = keys(3);
            WhiteLongCastle = keys(3);
            BlackShortCastle = keys(3);
            BlackLongCastle = keys(3);
            // keys(1) draws a single key, which is taken from its one-element array.
            WhitesTurn = keys(1)[0];
        }

        private static ulong[] keys(int count)
        {
            ulong[] k = new ulong[count];
            for (int i = 0; i < count; i++)
            {
                // splitmix64
                ulong z = (seed += 0x9E3779B97F4A7C15UL);
                // The two xorshift-multiply rounds mix the counter, so seeds that differ only by
                // the fixed step still give keys with unrelated bits.
                z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
                z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
                k[i] = z ^ (z >> 31);
            }
            return k;
        }
    }
}
