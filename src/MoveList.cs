/*
 * Holds generated moves in a fixed-capacity array with a parallel score array. Callers append
 * moves, write their scores, then either sort everything at once or draw moves lazily with Next,
 * which brings the best remaining entry to the read cursor on each call. Clear resets Length and
 * the cursor so the same arrays are reused.
 */
using System;

namespace EvveNix
{
    public class MoveList
    {
        /// <summary>
        /// Read cursor for Next. Entries before it have been handed out, and entries from it up to
        /// Length are still pending.
        /// </summary>
        private int readIndex;

        public int[] Moves;
        public int[] Scores;
        public int Length;

        public MoveList()
        {
            Moves = new int[Const.MaxMovelistLength];
            Scores = new int[Const.MaxMovelistLength];
            Length = 0;
            readIndex = 0;
        }

        public void Clear()
        {
            Length = 0;
            readIndex = 0;
        }

        /// <summary>
        /// The score slot is left untouched here; MoveListOrderer writes Scores in a separate pass
        /// after generation.
        /// </summary>
        public void Append(int move)
        {
            Moves[Length] = move;
            Length++;
        }


        public void Append(int piece, int from, int to, int captured, int promoted)
        {
            Moves[Length] = IntExtention.CreateMove(piece, from, to, captured, promoted);
            Length++;
        }

        public void Append(MoveList moveList)
        {
            for (int i = 0; i < moveList.Length; i++)
            {
                Moves[Length] = moveList.Moves[i];
                Scores[Length] = moveList.Scores[i];
                Length++;
            }
        }

        public void Sort()
        {
            // Insertion sort into descending score order. The strict less-than keeps tied moves in
            // their original order, so scores 2,5,5 become 5,5,2 without swapping the two fives.
            for (int i = 1; i < Length; i++)
            {
                int move = Moves[i];
                int score = Scores[i];

                int j;

                for (j = i; j > 0 && Scores[j - 1] < score; j--)
                {
                    Moves[j] = Moves[j - 1];
                    Scores[j] = Scores[j - 1];
                }

                Moves[j] = move;
                Scores[j] = score;
            }
        }

        //ソートしない(枝切りで使用)
        public int Next()
        {
            // Returns 0 once every move has been read, which callers treat as the end of the list.
            if (readIndex < Length)
            {
                BestMoveToTop();
                return Moves[readIndex++];
            }
            return 0;
        }

        //次に読まれるMoveを一番スコアが大きいのに変える。
        public void BestMoveToTop()
        {
            //1手あたりの読まれる回数が少ないからランダム読みのほうがNext Bestのアップデートよりも早いかも。
            int bestIndex = -1;
            int bestScore = Int32.MinValue;
            // Selection step over the unread tail only, where ties keep the earliest index. For
            // example, scores 3,9,5 with readIndex 0 give bestIndex 1, and after the swap the list
            // is 9,3,5.
            for (int i = readIndex; i < Length; i++)
            {
                if (Scores[i] > bestScore)
                {
                    bestScore = Scores[i];
                    bestIndex = i;
                }
            }

            //最大スコアの手をreadIndexの位置とスワップ
            if (bestIndex != -1)
            {
                int saveMove = Moves[readIndex];
                int saveScore = Scores[readIndex];

                Moves[readIndex] = Moves[bestIndex];
                Scores[readIndex] = Scores[bestIndex];

                Moves[bestIndex] = saveMove;
                Scores[bestIndex] = saveScore;
            }
        }
    }
}
