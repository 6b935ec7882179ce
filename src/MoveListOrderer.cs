/*
 * Hands out moves one at a time in a fixed stage order for the search: the hash move, then
 * captures ranked by victim and promotion value, then the two killer moves, then quiet moves
 * ranked by history tables. NextMove dispatches on the stage through the Generate table, and each
 * stage function advances the stage itself, so the caller keeps passing the same ref stage to
 * resume. HashMove and the killers must be set before the first call. Generate stages fill the one
 * shared moveList, and the matching Return stages drain it while skipping excluded moves.
 */
namespace EvveNix
{
    public class MoveListOrderer
    {
        public Engine Engine;
        public MoveList moveList;

        //Order
        public int HashMove;
        /// <summary>
        /// Slot 0 holds the newest killer and slot 1 the previous one. A value of 0 means the slot
        /// is empty.
        /// </summary>
        public int[] KillerMoves;
        
        public MoveListOrderer(Engine eng)
        {
            Engine = eng;
            moveList = new MoveList();
            KillerMoves = new int[2];
        }

        /// <summary>
        /// A move equal to slot 0 is ignored, so both slots never hold the same newest entry. For
        /// example, [A,B] plus C gives [C,A], and adding C again leaves it unchanged.
        /// </summary>
        public void AddKillerMove(int move)
        {
            if (KillerMoves[0] != move)
            {
                KillerMoves[1] = KillerMoves[0];
                KillerMoves[0] = move;
            }
        }

        public void RemoveKillerMoves()
        {
            KillerMoves[0] = 0;
            KillerMoves[1] = 0;
        }


        /// <summary>
        /// The score is ten times the values of the captured and promoted pieces, minus the mover's
        /// value. A pawn taking a queen gives 10*1000-100 = 9900, and a queen taking a pawn gives
        /// 10*100-1000 = 0. The None checks matter because PieceValue has rows only for codes 0 to
        /// 5.
        /// </summary>
        public void AssignCaptureScores(MoveList ml)
        {
            for (int i = 0; i < ml.Length; i++)
            {
                int move = ml.Moves[i];
                int score = 0;

                //暫定Pieceバリュー
                if (move.Captured() != Piece.None)
                {
                    score += 10 * Piece.PieceValue[move.Captured()][0];
                }

                if (move.Promoted() != Piece.None)
                {
                    score += 10 * Piece.PieceValue[move.Promoted()][0];
                }

                score -= Piece.PieceValue[move.Piece()][0];

                ml.Scores[i] = score;
            }
        }

        /// <summary>
        /// The base is the from-to history for this color. Bonuses are added from the counter and
        /// follow-up tables, keyed by the earlier move's piece and target together with this move's
        /// piece and target. An earlier move of 0 adds nothing.
        /// </summary>
        public void AssignHistoryScores(int color, int ply, MoveList ml)
        {
            //カウンタームーブを用意
            int parentMove = Engine.PosHistory.GetCounterMove(color, ply);

            //フォローアップムーブを用意
            int parentParentMove = Engine.PosHistory.GetFollowMove(color, ply);


            for (int i = 0; i < ml.Length; i++)
            {
                int move = ml.Moves[i];
                ml.Scores[i] = Engine.History.Score[color][move.From()][move.To()];

                if (parentMove != 0)
                {
                    ml.Scores[i] += Engine.History.CounterScore[parentMove.Piece()][parentMove.To()][move.Piece()][move.To()];
                }

                if (parentParentMove != 0)
                {
                    ml.Scores[i] += Engine.History.FollowScore[parentParentMove.Piece()][parentParentMove.To()][move.Piece()][move.To()];
                }
            }
        }

        /// <summary>
        /// (int)stage indexes this array, so MoveGenStage values must follow this exact order
        /// starting at 0. Each Generate entry is followed by the Return entry that drains its list.
        /// </summary>
        private static FuncPointer[] Generate = { Generator.HashMove,
            Generator.GenerateCaptures,Generator.ReturnCapture,
            Generator.Killer1,Generator.Killer2,
            Generator.GenerateNoCaptures,Generator.ReturnNoCapture};
        private delegate int FuncPointer(int color, int ply, MoveListOrderer orderer, ref MoveGenStage stage);
        //returns move
        public int NextMove(int color, int ply, ref MoveGenStage start, MoveGenStage end)
        {
            //endの１つ前まで指す
            while (start < end)
            {
                // Every stage call either returns a move or advances start, so the loop ends. A 0
                // result means the stage produced nothing and the next stage runs. The end stage
                // is exclusive.
                int move = Generate[(int)start](color, ply, this, ref start);
                if (move != 0)
                {
                    return move;
                }
            }
            return 0;
        }
    }


    internal static class Generator
    {
        //ハッシュムーブへ
        public static int HashMove(int color, int ply, MoveListOrderer orderer, ref MoveGenStage stage)
        {
            stage++;
            if (orderer.HashMove != 0)
            {
                //(高速化のために何手詰みなど)ハッシュムーブへ戻ってくる場合があるから最低限チェックしておく
                if (orderer.Engine.Pos.IsPseduoLegal(color, orderer.HashMove))
                {
                    return orderer.HashMove;
                }
            }
            return 0;
        }

        //いい駒を取るときの指し手を生成
        public static int GenerateCaptures(int color, int ply, MoveListOrderer orderer, ref MoveGenStage stage)
        {
            //次のOrdererポインタへ
            stage++;
            // The list is shared with the quiet-move stage, so it is cleared before refilling, and
            // that also resets its read cursor.
            orderer.moveList.Clear();
            orderer.Engine.Pos.CaptureMoves(color, orderer.moveList);
            orderer.AssignCaptureScores(orderer.moveList);
            return 0;
        }

        //キャプチャーの指し手を返す。手がなければ次のOrderルーチンへ
        public static int ReturnCapture(int color, int ply, MoveListOrderer orderer, ref MoveGenStage stage)
        {
            // Only the hash move is excluded here, and the zeros match no real move, because Next
            // reports exhaustion with 0 before any comparison.
            int move = NextMove(color, orderer, orderer.HashMove, 0, 0);

            //探索するものがなければ次のOrederルーチンへ
            if (move == 0)
            {
                stage++;
            }
            return move;
        }


        //Killer1へ
        public static int Killer1(int color, int ply, MoveListOrderer orderer, ref MoveGenStage stage)
        {
            stage++;
            // Slot 0 is skipped when it equals the hash move, which has already been handed out.
            if (orderer.KillerMoves[0] != 0)
            {
                //Killer1が現局面と手が合っているかチェック
                if (orderer.KillerMoves[0] != orderer.HashMove && orderer.Engine.Pos.IsPseduoLegal(color, orderer.KillerMoves[0]))
                {
                    return orderer.KillerMoves[0];
                }
            }
            return 0;
        }

        //Killer2へ
        public static int Killer2(int color, int ply, MoveListOrderer orderer, ref MoveGenStage stage)
        {
            stage++;
            // Slot 1 is skipped when it equals slot 0 or the hash move.
            if (orderer.KillerMoves[1] != 0)
            {
                //Killer2が現局面と手が合っているかチェック
                if (orderer.KillerMoves[1] != orderer.KillerMoves[0] && orderer.KillerMoves[1] != orderer.HashMove && orderer.Engine.Pos.IsPseduoLegal(color, orderer.KillerMoves[1]))
                {
                    return orderer.KillerMoves[1];
                }
            }
            return 0;
        }


        //駒を取らない手を生成
        public static int GenerateNoCaptures(int color, int ply, MoveListOrderer orderer, ref MoveGenStage stage)
        {
            //次のOrdererポインタへ
            stage++;
            orderer.moveList.Clear();
            orderer.Engine.Pos.NoCaptureMoves(color, orderer.moveList);
            orderer.AssignHistoryScores(color, ply, orderer.moveList);
            return 0;
        }


        //静かな指し手を返す
        public static int ReturnNoCapture(int color, int ply, MoveListOrderer orderer, ref MoveGenStage stage)
        {
            // The hash move and both killers were offered in earlier stages, so they are filtered
            // out of the quiet list.
            int move = NextMove(color, orderer, orderer.HashMove, orderer.KillerMoves[0], orderer.KillerMoves[1]);
            //探索するものがなければ次のOrederルーチンへ
            if (move == 0)
            {
                stage++;
            }
            return move;
        }

        /// <summary>
        /// Keeps drawing the best remaining move and discards the three excluded values. It returns
        /// 0 only when the list is exhausted.
        /// </summary>
        public static int NextMove(int color, MoveListOrderer orderer, int exMove1, int exMove2, int exMove3)
        {
            while (true)
            {
                //次もしくは先頭から
                int move = orderer.moveList.Next();
                if (move == 0)
                {
                    return 0;
                }
                //除外指し手にあてはまらなかったらリターン
                if (move != exMove1 && move != exMove2 && move != exMove3)
                {
                    return move;
                }
            }
        }

    }




}
