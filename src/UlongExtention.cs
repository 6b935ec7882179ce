using System.Runtime.CompilerServices;

namespace EvveNix
{
    /// <summary>
    /// Bitboard helpers: bit n stands for square n (a1 = 0, h8 = 63).
    /// </summary>
    public static class UlongExtention
    {
        private const ulong DeBruijn = 0x03f79d71b4cb0a89UL;
        private static readonly ulong[] squareBit = new ulong[64];
        private static readonly int[] lowestBit = new int[64];

        /// <summary>
        /// Builds the square and lowest-bit tables; must run before any other member is used.
        /// </summary>
        public static void Init()
        {
            for (int sq = 0; sq < 64; sq++)
            {
                squareBit[sq] = 1UL << sq;
                lowestBit[(squareBit[sq] * DeBruijn) >> 58] = sq;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ulong Map(this int sq)
        {
            return squareBit[sq];
        }

        /// <summary>
        /// Shifts towards rank 8 for white and towards rank 1 for black.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ulong Shift_Rel(this ulong bb, int color, int n)
        {
            return color == Color.WHITE ? bb << n : bb >> n;
        }

        public static int Count(this ulong bb)
        {
            int count = 0;
            while (bb != 0UL)
            {
                bb &= bb - 1;
                count++;
            }
            return count;
        }

        /// <summary>
        /// The lowest set square; bb must not be 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int ReadBit(this ulong bb)
        {
            return lowestBit[((bb & (0UL - bb)) * DeBruijn) >> 58];
        }

        /// <summary>
        /// The lowest set square, cleared from bb.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int PopBit(this ref ulong bb)
        {
            int sq = bb.ReadBit();
            bb &= bb - 1;
            return sq;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void SetBit(this ref ulong bb, int sq)
        {
            bb |= squareBit[sq];
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void ClearBit(this ref ulong bb, int sq)
        {
            bb &= ~squareBit[sq];
        }

        /// <summary>
        /// 1 when square i is set, else 0.
        /// </summary>
        public static int GetBitAt(this ulong bb, int i)
        {
            return (int)((bb >> i) & 1UL);
        }
    }
}
