/*
 * Packs a move into one int and reads it back: bits 0–2 hold the moving piece, 3–8 the
 * from-square, 9–14 the to-square, 15–17 the captured piece and 18–20 the promotion piece.
 * CreateMove builds that layout, either from separate fields or from coordinate text plus the
 * engine's current position, and the accessors shift and mask the fields back out. The predicates
 * classify a move as capture, promotion, castling, pawn push or check by combining those accessors
 * with position and orderer state.
 */
using System;
using System.Runtime.CompilerServices;

namespace EvveNix
{
    public static class IntExtention
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int Piece(this ref int move)
        {
            return move & 7;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int From(this ref int move)
        {
            return move >> 3 & 0x3f;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int To(this ref int move)
        {
            return move >> 9 & 0x3f;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int Captured(this ref int move)
        {
            return move >> 15 & 7;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int Promoted(this ref int move)
        {
            return move >> 18 & 7;
        }

        public static string ToMoveString(this ref int move)
        {
            // From and to square names, followed by the lowercase letter of the promotion piece
            // when there is one.
            var r = Square.Name(move.From()) + Square.Name(move.To());
            if (move.Promoted() != EvveNix.Piece.None)
                r += EvveNix.Piece.Initial[move.Promoted()].ToString().ToLower();
            return r;
        }

        public static bool IsGoodCapture(this ref int move,int color,Engine eng)
        {
            // Needs a capture and a static exchange result of at least zero, so an even trade
            // counts as good.
            return move.Captured() != EvveNix.Piece.None && SEE.Eval(color, eng.Pos, move) >= 0;
        }

        public static bool IsCritical(this ref int move,int color,MoveListOrderer orderer, Engine eng)
        {
            return move.IsPromotion()
                || move.IsPawnPush()
                || move.IsCastle()
                || move.IsHistoricallyGood(orderer)
                || move.IsCapture()
                ;
        }

        public static bool IsCapture(this ref int move)
        {
            return move.Captured() != EvveNix.Piece.None;
        }

        public static bool IsPromotion(this ref int move)
        {
            return move.Promoted() != EvveNix.Piece.None;
        }

        public static bool IsTactical(this ref int move)
        {
            return move.IsCapture() || move.IsPromotion();
        }

        public static bool IsCastle(this ref int move)
        {
            // Castling is recognized as the king moving two squares sideways.
            return move.Piece() == EvveNix.Piece.King && Math.Abs(move.From() - move.To()) == 2;
        }

        public static bool IsPawnPush(this ref int move)
        {
            bool res = false;

            if (move.Piece() == EvveNix.Piece.Pawn)
            {
                var to = move.To();
                var from = move.From();
                var rank = Rank.ToRank(to);
                // Direction sets the side: a move to a higher square is side 0 and qualifies on
                // rank 6, a move to a lower square is side 1 and qualifies on rank 1.
                var side = to > from ? 0 : 1;
                res = (side == 0 && rank == 6) || (side == 1 && rank == 1);
            }

            return res;
        }

        public static bool GivesCheck(this ref int move, int color, Engine eng)
        {
            return eng.Pos.MoveGivesCheck(color, move);
        }

        public static bool IsHistoricallyGood(this ref int move,MoveListOrderer orderer)
        {
            // True when the move equals the orderer's hash move or either of its two killer slots.
            return move==orderer.HashMove
                    || move==orderer.KillerMoves[0]
                    || move==orderer.KillerMoves[1];
        }

        public static int CreateMove(int piece,int from,int to,int captured,int promoted)
        {
            // Example: piece 1, from 12, to 28, with zero capture and promotion fields, gives
            // 28<<9 | 12<<3 | 1 = 14433; From() then returns 14433 >> 3 & 63 = 12 and To() returns
            // 14433 >> 9 & 63 = 28.
            return (promoted << 18) | (captured << 15) | (to << 9) | (from << 3) | piece;
        }

        public static int CreateMove(string p_moveStr,Engine eng)
        {
           var from = Square.ToSquare(p_moveStr.Substring(0, 2));
           var to =  Square.ToSquare(p_moveStr.Substring(2, 2));
            int piece = eng.Pos.Cells[from].Piece;
            int captured;
            // An en passant destination is empty, so a pawn moving onto the en passant square is
            // recorded as capturing a pawn.
            if (piece == EvveNix.Piece.Pawn && to == eng.Pos.EpSquare)
                captured = EvveNix.Piece.Pawn;
            else
                captured = eng.Pos.Cells[to].Piece;

            int promoted;
            if (p_moveStr.Length == 5)
                promoted = "rnbqkp".IndexOf(p_moveStr.Substring(4));
            else
                promoted = EvveNix.Piece.None;

            return CreateMove(piece, from, to, captured, promoted);
        }

        public static int File(this ref int square)
        {
            // The low three bits of a 0–63 square give its file index, 0–7.
            return square & 7;
        }
    }
}
