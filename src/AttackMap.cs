/*
 * Computes attacked-square bitboards for chess pieces. Sliding attacks use magic-bitboard lookups:
 * the board occupancy is masked to the relevant squares, multiplied by a per-square magic and
 * shifted to index a precomputed move table in Mask. Pawn attacks shift a whole pawn set at once,
 * and AttactsToSq combines these lookups in reverse to find every piece that attacks one square.
 */
namespace EvveNix
{
    public static class AttackMap
    {
        /// <summary>
        /// Only blockers under MagicRookIndex matter; the product's top MagicRookIndexLength bits
        /// form the index, so an index length of 12 gives an index in 0..4095.
        /// </summary>
        public static ulong RookAttacksFrom(int from, ulong occupied)
        {
            int tableIndex = (int)(((Mask.MagicRookIndex[from] & occupied) * Mask.MagicRookMultiplier[from]) >>
                                   (64 - Mask.MagicRookIndexLength[from]));
            return Mask.MagicRookMoves[from][tableIndex];
        }

        /// <summary>
        /// Same scheme as RookAttacksFrom, using the bishop tables.
        /// </summary>
        public static ulong BishopAttacksFrom(int from, ulong occupied)
        {
            int tableIndex = (int)(((Mask.MagicBishopIndex[from] & occupied) * Mask.MagicBishopMultiplier[from]) >>
                                   (64 - Mask.MagicBishopIndexLength[from]));
            return Mask.MagicBishopMoves[from][tableIndex];
        }

        /// <summary>
        /// Queen attacks are the union of the rook and bishop lookups for the same occupancy.
        /// </summary>
        public static ulong QueenAttacksFrom(int from, ulong occupied)
        {
            int rookTableIndex = (int)(((Mask.MagicRookIndex[from] & occupied) * Mask.MagicRookMultiplier[from]) >>
                             (64 - Mask.MagicRookIndexLength[from]));
            int bishopTableIndex = (int)(((Mask.MagicBishopIndex[from] & occupied) * Mask.MagicBishopMultiplier[from]) >>
                                   (64 - Mask.MagicBishopIndexLength[from]));
            return Mask.MagicRookMoves[from][rookTableIndex] | Mask.MagicBishopMoves[from][bishopTableIndex];
        }

        /// <summary>
        /// Diagonal targets are shifts by 7 and 9 relative to the color; the file masks discard
        /// targets produced by wrapping across the board edge.
        /// </summary>
        public static ulong PawnAttacksBy(int color, Pos pos)
        {
            var Files_1 = color == 0 ? Mask.File_ABCDEFG : Mask.File_BCDEFGH;
            var Files_2 = color == 0 ? Mask.File_BCDEFGH : Mask.File_ABCDEFG;

            return UlongExtention.Shift_Rel(pos.Pieces[(int)Pieces.Pawn] & pos.Side[color], color, 7) & Files_1
                 | UlongExtention.Shift_Rel(pos.Pieces[(int)Pieces.Pawn] & pos.Side[color], color, 9) & Files_2;
        }

        public static ulong PawnAttacksBy(int color, ulong pawns)
        {
            var Files_1 = color == 0 ? Mask.File_ABCDEFG : Mask.File_BCDEFGH;
            var Files_2 = color == 0 ? Mask.File_BCDEFGH : Mask.File_ABCDEFG;

            return UlongExtention.Shift_Rel(pawns, color, 7) & Files_1 | UlongExtention.Shift_Rel(pawns, color, 9) &
                   Files_2;
        }

        /// <summary>
        /// Pawn attacks are symmetric, so black pawns attacking sq are the ones a white pawn on sq
        /// would attack. Because slider lookups use the passed occupancy, removing a piece from it
        /// reveals sliders behind that piece.
        /// </summary>
        public static ulong AttactsToSq(int sq, Pos pos, ulong occupied)
        {
            return ((pos.Pieces[(int)Pieces.Pawn] & pos.Side[(int)Colors.Black] & occupied) &
                    Mask.PawnAttacksFrom[(int)Colors.White][sq]) |
                   ((pos.Pieces[(int)Pieces.Pawn] & pos.Side[(int)Colors.White] & occupied) &
                    Mask.PawnAttacksFrom[(int)Colors.Black][sq]) |
                   (pos.Pieces[(int)Pieces.Knight] & occupied & Mask.KnightAttacksFrom[sq]) |
                   ((pos.Pieces[(int)Pieces.Bishop] | pos.Pieces[(int)Pieces.Queen]) & occupied &
                    BishopAttacksFrom(sq, occupied)) |
                   ((pos.Pieces[(int)Pieces.Rook] | pos.Pieces[(int)Pieces.Queen]) & occupied &
                    RookAttacksFrom(sq, occupied)) | (pos.Pieces[(int)Pieces.King] & occupied & Mask.KingAttacksFrom[sq]);
        }
    }
}
