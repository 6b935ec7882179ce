/*
 * Estimates the material result of a move by playing out the capture sequence on its target
 * square, each side capturing with its earliest-listed piece type first. Eval scores the move
 * itself and builds the starting occupancy and attacker set. opponentEval then recurses with
 * alternating colours, using leastAttackerSq to pick the capturer and addSlidingAttacker to reveal
 * pieces standing behind it.
 */
namespace EvveNix
{
    //SEEの計算
    public static class SEE
    {
        //取る駒と順番の定義
        static int[] leastAttackerPc = { (int)NoColorPiece.Man, (int)NoColorPiece.Nit, (int)NoColorPiece.Bis, (int)NoColorPiece.Rok, (int)NoColorPiece.Kin, (int)NoColorPiece.Ou };
        
        //最小の利きの駒を返す
        private static int leastAttackerSq(Pos pos, ulong attackers)
        {
            // Piece types are tried in leastAttackerPc order and the scan stops at the first type
            // with an attacker, so an earlier type wins even when a later type has a lower square
            // index; -1 means no attacker of any listed type remains.
            for (int i = 0; i < leastAttackerPc.Length; i++)
            {
                int pieceType = leastAttackerPc[i];
                ulong x = pos.Pieces[pieceType] & attackers;
                if (x!=0)
                {
                    return x.ReadBit();//利きがあるコマで一番小さいインデックスを返す
                }
            }
            return -1;
        }

        //sqから見たslidingPieceを返す
        //occupiedを含む利きだけを返す
        private static ulong addSlidingAttacker(Pos pos, int sq, ulong occupied)
        {
            // Bishops and queens are paired with diagonal attacks, rooks and queens with straight
            // ones. Masking by occupied keeps removed pieces out. Attacks recomputed with the
            // smaller occupancy pick up pieces that stood behind them.
            ulong attackerB = (pos.Pieces[(int)NoColorPiece.Bis] | pos.Pieces[(int)NoColorPiece.Kin]) & occupied & AttackMap.BishopAttacksFrom(sq, occupied);
            ulong attackerR = (pos.Pieces[(int)NoColorPiece.Rok] | pos.Pieces[(int)NoColorPiece.Kin]) & occupied & AttackMap.RookAttacksFrom(sq, occupied);
            return attackerB | attackerR;
        }

        //交換評価値を算出する
        public static int Eval(int color, Pos pos, int mv)
        {
            //取られる前の取った駒の価値と、とられるとちに移動してきた駒の価値の差
            int val = 0;
            if (mv.Captured() != (int)NoColorPiece.NoPc)
            {
                // The gain starts with the Normal value of the piece taken on the target square.
                val += Piece.PieceValue[mv.Captured()][(int)PieceScoreType.Normal];//if capture
            }
            //成り駒ならその成りによる価値の変化分を足す。
            if (mv.Promoted() != (int)NoColorPiece.NoPc)
            {
                // A promoting mover is counted as a Man, so promotion adds the promoted value
                // minus a Man's value.
                val += Piece.PieceValue[mv.Promoted()][(int)PieceScoreType.Normal] - Piece.PieceValue[(int)NoColorPiece.Man][(int)PieceScoreType.Normal];
            }

            //マジックビットボードでは最後にremoveしたビットが取れないので取った後の駒の位置(引く)を事前に取っておく
            //アンパサンとかでこれがcolorになっていると味方の利きに攻撃してしまうため。
            ulong occupied = pos.Side[(int)PieceColor.BothColor] ^ UlongExtention.Map(mv.From()) | UlongExtention.Map(mv.To());

            //アンパサンが起こる場合 まずはアンパサンされた駒を除く
            if (mv.Piece()==(int)NoColorPiece.Man)
            {
                // Only a Man landing on EpSquare captures a piece that is not on the target
                // square.
                if (mv.To() == pos.EpSquare)
                {
                    // The pawn taken en passant stands 8 squares below the target for White and 8
                    // above it for the other colour.
                    int sq = color == (int)PieceColor.White ? mv.To() - 8 : mv.To() + 8;
                    occupied ^= UlongExtention.Map(sq);
                }
            }

            // Attackers of both colours are gathered with the post-move occupancy; colour is
            // filtered later in opponentEval.
            ulong attacker = AttackMap.AttactsToSq(mv.To(), pos, occupied);

            // The opponent replies first, capturing the piece now on the target, which is the
            // promoted type when promoting. With made-up values of 100 for the captured piece, 300
            // for the mover, one defender and no further attackers, opponentEval returns max(300 -
            // 0, 0) = 300, so Eval gives 100 - 300 = -200.
            return val - opponentEval(color ^ 1, pos, mv.To(),
                occupied,
                attacker,
            mv.Promoted() != (int)NoColorPiece.NoPc ? mv.Promoted() : mv.Piece());
        }

        //取られ返し考慮値
        private static int opponentEval(int color, Pos pos,int to, ulong occupied, ulong attackers, int pieceToCapture)
        {
            //to(取られるマス)に対する使われていない利きで一番小さいやつ
            int atPcSq = leastAttackerSq(pos,attackers & pos.Side[color]);
            //利きが無ければ0を返す
            if (atPcSq != -1)
            {
                // The chosen capturer leaves its square, so it is cleared from both occupancy and
                // the attacker set before revealed sliders are added.
                ulong atk = UlongExtention.Map(atPcSq);
                occupied ^= atk;
                attackers ^= atk;
                attackers |= addSlidingAttacker(pos, to, occupied);
                // This side gains the value of the piece it captures, minus whatever the other
                // side wins back by recapturing.
                int val = Piece.PieceValue[pieceToCapture][(int)PieceScoreType.Normal];
                // Capturing the Ou ends the sequence, so no reply is subtracted.
                if (pieceToCapture != (int)NoColorPiece.Ou)
                {
                    //走る駒のキングの可能性もあり得るのであれば無視
                    val -= opponentEval(color ^ 1, pos, to, occupied, attackers, pos.Cells[atPcSq].Piece);
                }
                return val > 0 ? val : 0;//自身を取られた際に逆に＋になる場合は無視
            }

            // With no attacker of this colour left, the exchange stops and this side gains
            // nothing.
            return 0;
        }


    }
}
