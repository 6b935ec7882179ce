/*
 * Init fills the step tables first, then the king zones from KingAttacksFrom, then searches for a
 * magic multiplier for each rook and bishop square. For each slider square, the stored blocker
 * mask, multiplier and bit count index that square's move table: the masked blockers times the
 * multiplier, shifted right by 64 minus the bit count. All multipliers come from the single
 * xorshift state in seed, which Init resets, so the order of the initMagic calls decides which
 * multiplier each square gets.
 */
namespace EvveNix
{
    /// <summary>
    /// Attack patterns and the magic bitboard tables for sliders, all built by Init.
    /// </summary>
    public static class Mask
    {
        public static ulong File_ABCDEFG;
        public static ulong File_BCDEFGH;
        /// <summary>
        /// Rank[r] holds the eight bits 8r to 8r+7.
        /// </summary>
        public static ulong[] Rank = new ulong[8];
        public static ulong[] KnightAttacksFrom = new ulong[64];
        public static ulong[] KingAttacksFrom = new ulong[64];
        /// <summary>[color][sq]: the squares a pawn of that color on sq attacks.</summary>
        public static ulong[][] PawnAttacksFrom = { new ulong[64], new ulong[64] };
        /// <summary>[color][sq]: the king's square, its neighbours and the squares in front of them.</summary>
        public static ulong[][] KingZone = { new ulong[64], new ulong[64] };

        /// <summary>
        /// Holds the square's relevant blocker mask: the rook rays without their edge squares.
        /// </summary>
        public static ulong[] MagicRookIndex = new ulong[64];
        public static ulong[] MagicRookMultiplier = new ulong[64];
        /// <summary>
        /// The number of bits in that mask; the move table has 2 to that power entries.
        /// </summary>
        public static int[] MagicRookIndexLength = new int[64];
        public static ulong[][] MagicRookMoves = new ulong[64][];
        public static ulong[] MagicBishopIndex = new ulong[64];
        public static ulong[] MagicBishopMultiplier = new ulong[64];
        public static int[] MagicBishopIndexLength = new int[64];
        public static ulong[][] MagicBishopMoves = new ulong[64][];

        private static readonly int[,] rookDirections = { { 1, 0 }, { -1, 0 }, { 0, 1 }, { 0, -1 } };
        private static readonly int[,] bishopDirections = { { 1, 1 }, { 1, -1 }, { -1, 1 }, { -1, -1 } };
        private static readonly int[,] knightSteps = { { 1, 2 }, { 2, 1 }, { 2, -1 }, { 1, -2 }, { -1, -2 }, { -2, -1 }, { -2, 1 }, { -1, 2 } };
        private static readonly int[,] kingSteps = { { 1, 0 }, { 1, 1 }, { 0, 1 }, { -1, 1 }, { -1, 0 }, { -1, -1 }, { 0, -1 }, { 1, -1 } };

        private static ulong seed;

        /// <summary>
        /// Needs UlongExtention.Init first.
        /// </summary>
        public static void Init()
        {
            ulong fileA = 0x0101010101010101UL;
            // A one-file shift masked with these drops the bits that wrapped around to the
            // opposite edge of the next or previous rank.
            File_ABCDEFG = ~(fileA << 7);
            File_BCDEFGH = ~fileA;
            for (int r = 0; r < 8; r++)
            {
                Rank[r] = 0xFFUL << (8 * r);
            }
            for (int sq = 0; sq < 64; sq++)
            {
                KnightAttacksFrom[sq] = steps(sq, knightSteps);
                KingAttacksFrom[sq] = steps(sq, kingSteps);
                // Deltas are (file, rank) steps: white pawns attack one rank up, black one rank
                // down, and on the a or h file only one square remains.
                PawnAttacksFrom[Color.WHITE][sq] = steps(sq, new int[,] { { -1, 1 }, { 1, 1 } });
                PawnAttacksFrom[Color.BLACK][sq] = steps(sq, new int[,] { { -1, -1 }, { 1, -1 } });
            }
            for (int color = 0; color < 2; color++)
            {
                for (int sq = 0; sq < 64; sq++)
                {
                    ulong ring = KingAttacksFrom[sq] | sq.Map();
                    // The ring plus the ring moved one rank forward from color's side: a white
                    // king on g1 gets f1 to h3, nine squares.
                    KingZone[color][sq] = ring | ring.Shift_Rel(color, 8);
                }
            }
            // A fixed seed gives the same multipliers on every start.
            seed = 0x9E3779B97F4A7C15UL;
            for (int sq = 0; sq < 64; sq++)
            {
                initMagic(sq, rookDirections, MagicRookIndex, MagicRookMultiplier, MagicRookIndexLength, MagicRookMoves);
                initMagic(sq, bishopDirections, MagicBishopIndex, MagicBishopMultiplier, MagicBishopIndexLength, MagicBishopMoves);
            }
        }

        private static bool onBoard(int file, int rank)
        {
            return file >= 0 && file < 8 && rank >= 0 && rank < 8;
        }

        /// <summary>
        /// Steps that leave the board are dropped rather than wrapped, so a knight on a1 (square 0)
        /// gets only b3 and c2.
        /// </summary>
        private static ulong steps(int sq, int[,] deltas)
        {
            ulong bb = 0UL;
            for (int i = 0; i < deltas.GetLength(0); i++)
            {
                int file = (sq & 7) + deltas[i, 0];
                int rank = (sq >> 3) + deltas[i, 1];
                if (onBoard(file, rank))
                {
                    bb |= (rank * 8 + file).Map();
                }
            }
            return bb;
        }

        /// <summary>
        /// Slider attacks from sq, each ray ending at the first occupied square. With relevantOnly
        /// the last square of each ray is left out, since a blocker there changes nothing.
        /// </summary>
        private static ulong rays(int sq, int[,] directions, ulong occupied, bool relevantOnly)
        {
            ulong bb = 0UL;
            for (int d = 0; d < directions.GetLength(0); d++)
            {
                int file = (sq & 7) + directions[d, 0];
                int rank = (sq >> 3) + directions[d, 1];
                while (onBoard(file, rank))
                {
                    // When the first step already lands on the edge, the ray adds nothing.
                    if (relevantOnly && !onBoard(file + directions[d, 0], rank + directions[d, 1]))
                    {
                        break;
                    }
                    ulong bit = (rank * 8 + file).Map();
                    bb |= bit;
                    // The blocker's own square stays in the set, so the attacks include a possible
                    // capture there.
                    if ((occupied & bit) != 0UL)
                    {
                        break;
                    }
                    file += directions[d, 0];
                    rank += directions[d, 1];
                }
            }
            return bb;
        }

        private static ulong random()
        {
            // xorshift64*
            seed ^= seed >> 12;
            seed ^= seed << 25;
            seed ^= seed >> 27;
            return seed * 0x2545F4914F6CDD1DUL;
        }

        /// <summary>
        /// Tries sparse random multipliers until one maps every blocker set of the square to a
        /// table slot without a clash between different attack sets.
        /// </summary>
        private static void initMagic(int sq, int[,] directions, ulong[] index, ulong[] multiplier, int[] indexLength, ulong[][] moves)
        {
            // For example, a rook on a1 has a2 to a7 and b1 to g1, 12 bits and 4096 slots; a
            // bishop on d4 has 9 bits and 512 slots.
            ulong mask = rays(sq, directions, 0UL, true);
            int bits = mask.Count();
            int size = 1 << bits;
            ulong[] occupancies = new ulong[size];
            ulong[] attacks = new ulong[size];
            ulong subset = 0UL;
            for (int i = 0; i < size; i++)
            {
                occupancies[i] = subset;
                attacks[i] = rays(sq, directions, subset, false);
                // Steps through every subset of mask, starting from empty: for mask 1010 in binary
                // it gives 0000, 0010, 1000, 1010, then returns to 0000 after 2 to the bits steps.
                subset = (subset - mask) & mask;
            }
            ulong[] table = new ulong[size];
            while (true)
            {
                // ANDing three draws leaves about one bit in eight set, giving a sparse candidate.
                ulong candidate = random() & random() & random();
                // A cheap filter: candidates that put fewer than six bits in the top byte of mask
                // times candidate are skipped without the full trial.
                if (((mask * candidate) & 0xFF00000000000000UL).Count() < 6)
                {
                    continue;
                }
                System.Array.Clear(table, 0, size);
                bool fits = true;
                for (int i = 0; i < size && fits; i++)
                {
                    // The top bits bits of the product, so the slot lies in 0 to size minus 1.
                    int slot = (int)((occupancies[i] * candidate) >> (64 - bits));
                    // Attack sets are never empty, so 0 marks a free slot.
                    if (table[slot] == 0UL)
                    {
                        table[slot] = attacks[i];
                    }
                    else if (table[slot] != attacks[i])
                    {
                        // Two blocker sets may share a slot only when they give the same attack
                        // set; any other clash rejects the candidate.
                        fits = false;
                    }
                }
                // The loop has no limit; it draws until a candidate fits, and the table of a
                // rejected candidate is cleared and reused.
                if (fits)
                {
                    index[sq] = mask;
                    multiplier[sq] = candidate;
                    indexLength[sq] = bits;
                    moves[sq] = table;
                    return;
                }
            }
        }
    }
}
