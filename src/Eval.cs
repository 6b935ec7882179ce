using System;

namespace EvveNix
{
    /// <summary>
    /// Static evaluation: material and piece-square values blended by game phase, pawn structure
    /// from the pawn hash, king pressure, tempo and optional noise.
    /// </summary>
    public class Eval
    {
        public static readonly int Tempo = 10;

        /// <summary>[piece][stage][square], from white's side; black reads the square mirrored.</summary>
        private static readonly int[][][] pcSq;
        private static readonly int[] passedPawnBonus = { 0, 5, 10, 20, 35, 60, 100, 0 };
        private const int DoubledPawnPenalty = 10;
        private const int IsolatedPawnPenalty = 12;
        private const int BackwardPawnPenalty = 8;
        private const int OutpostBonus = 15;
        /// <summary>Phase weight of rook, knight, bishop, queen; a full board is 24.</summary>
        private static readonly int[] phaseWeight = { 2, 1, 1, 4 };

        private readonly Engine Engine;
        private readonly KingPressure kingPressure;
        private readonly Random random = new Random();

        static Eval()
        {
            pcSq = new int[6][][];
            for (int piece = 0; piece < 6; piece++)
            {
                pcSq[piece] = new[] { new int[64], new int[64] };
                for (int sq = 0; sq < 64; sq++)
                {
                    int file = sq & 7, rank = sq >> 3;
                    // 0 on the edge files and ranks, 3 in the centre
                    int centre = Math.Min(file, 7 - file) + Math.Min(rank, 7 - rank);
                    int[] v = { 0, 0 };
                    switch (piece)
                    {
                        case Piece.Rook:
                            v[0] = (rank == 6 ? 15 : 0) + (file == 3 || file == 4 ? 5 : 0);
                            v[1] = rank == 6 ? 10 : 0;
                            break;
                        case Piece.Knight:
                            v[0] = v[1] = 5 * centre - 15;
                            break;
                        case Piece.Bishop:
                            v[0] = v[1] = 3 * centre - 9;
                            break;
                        case Piece.Queen:
                            v[0] = v[1] = 2 * centre - 6;
                            break;
                        case Piece.King:
                            // Behind its pawns near a corner in the middle game, central in the end game.
                            v[0] = rank == 0 ? (file <= 2 || file >= 6 ? 20 : 0) : -10 * Math.Min(rank, 4);
                            v[1] = 8 * centre - 24;
                            break;
                        case Piece.Pawn:
                            v[0] = rank == 0 || rank == 7 ? 0 : 5 * (rank - 1) + (file == 3 || file == 4 ? 5 * (rank - 1) : 0);
                            v[1] = rank == 0 || rank == 7 ? 0 : 10 * (rank - 1);
                            break;
                    }
                    pcSq[piece][0][sq] = v[0];
                    pcSq[piece][1][sq] = v[1];
                }
            }
        }

        public Eval(Engine engine)
        {
            Engine = engine;
            kingPressure = new KingPressure(engine);
        }

        /// <summary>
        /// Stage 0 is the middle game, 1 the end game.
        /// </summary>
        public static int ReadPcSqValue(int color, int piece, int stage, int sq)
        {
            return pcSq[piece][stage][color == Color.WHITE ? sq : sq ^ 56];
        }

        public int DrawScore(int color)
        {
            return Const.DrawScore;
        }

        /// <summary>
        /// The score in centipawns from color's side, color being the side to move.
        /// </summary>
        public int Evaluate(int color)
        {
            var pos = Engine.Pos;
            if (!Engine.EvalHash.LookUp(pos.EvalId, out int score))
            {
                score = evaluateForWhite(pos);
                if (Config.randomness > 0)
                    score += random.Next(-Config.randomness, Config.randomness + 1);
                Engine.EvalHash.Save(pos.EvalId, score);
            }
            return (color == Color.WHITE ? score : -score) + Tempo;
        }

        private int evaluateForWhite(Pos pos)
        {
            int phase = 0;
            for (int piece = Piece.Rook; piece <= Piece.Queen; piece++)
                phase += phaseWeight[piece] * pos.Pieces[piece].Count();
            phase = Math.Min(phase, 24);

            int middle = pos.CalcMaterial(Color.WHITE, 0) + pos.CalcPieceSquare(Color.WHITE, 0)
                       - pos.CalcMaterial(Color.BLACK, 0) - pos.CalcPieceSquare(Color.BLACK, 0);
            int end = pos.CalcMaterial(Color.WHITE, 1) + pos.CalcPieceSquare(Color.WHITE, 1)
                    - pos.CalcMaterial(Color.BLACK, 1) - pos.CalcPieceSquare(Color.BLACK, 1);
            int score = (middle * phase + end * (24 - phase)) / 24;

            var row = pawnStructure(pos);
            score += scorePawns(pos, row, Color.WHITE) - scorePawns(pos, row, Color.BLACK);
            score += kingDanger(pos, row, Color.BLACK) - kingDanger(pos, row, Color.WHITE);
            return score;
        }

        private static ulong fileOf(int sq)
        {
            return 0x0101010101010101UL << (sq & 7);
        }

        private static ulong adjacentFiles(int sq)
        {
            ulong file = fileOf(sq);
            return ((file << 1) & Mask.File_BCDEFGH) | ((file >> 1) & Mask.File_ABCDEFG);
        }

        /// <summary>
        /// The squares of the files of bb strictly in front of it, from color's side.
        /// </summary>
        private static ulong frontSpan(int color, ulong bb)
        {
            ulong span = 0UL;
            while ((bb = bb.Shift_Rel(color, 8)) != 0UL)
                span |= bb;
            return span;
        }

        /// <summary>
        /// The pawn hash row of this pawn structure, filled on a miss.
        /// </summary>
        private PawnHashRow pawnStructure(Pos pos)
        {
            var row = Engine.PawnHash.LookUp(pos.PawnId, out bool matched);
            if (matched)
                return row;

            row.PawnId = pos.PawnId;
            for (int color = 0; color < 2; color++)
            {
                int opp = color ^ 1;
                ulong own = pos.Pieces[Piece.Pawn] & pos.Side[color];
                ulong enemy = pos.Pieces[Piece.Pawn] & pos.Side[opp];
                ulong enemyAttacks = AttackMap.PawnAttacksBy(opp, enemy);
                row.PawnAttacks[color] = AttackMap.PawnAttacksBy(color, own);
                row.PassedPawns[color] = row.DoubledPawns[color] = row.IsolatedPawns[color] = row.BackwardPawns[color] = 0UL;
                ulong pawns = own;
                while (pawns != 0UL)
                {
                    int sq = pawns.PopBit();
                    ulong bit = sq.Map();
                    ulong ahead = frontSpan(color, Mask.Rank[Rank.ToRank(sq)]);
                    if ((ahead & fileOf(sq) & own) != 0UL)
                        row.DoubledPawns[color] |= bit;
                    if ((ahead & (fileOf(sq) | adjacentFiles(sq)) & enemy) == 0UL)
                        row.PassedPawns[color] |= bit;
                    if ((adjacentFiles(sq) & own) == 0UL)
                        row.IsolatedPawns[color] |= bit;
                    // No neighbour beside or behind it, and its stop square is held by an enemy pawn
                    else if ((adjacentFiles(sq) & own & ~ahead) == 0UL
                             && (bit.Shift_Rel(color, 8) & enemyAttacks) != 0UL)
                        row.BackwardPawns[color] |= bit;
                }
                // Not a square an enemy pawn attacks now or after any of its pushes
                row.NoPossiblePawnThread[color] = ~AttackMap.PawnAttacksBy(opp, enemy | frontSpan(opp, enemy));
            }
            return row;
        }

        private static int scorePawns(Pos pos, PawnHashRow row, int color)
        {
            int score = -DoubledPawnPenalty * row.DoubledPawns[color].Count()
                        - IsolatedPawnPenalty * row.IsolatedPawns[color].Count()
                        - BackwardPawnPenalty * row.BackwardPawns[color].Count();
            ulong passed = row.PassedPawns[color];
            while (passed != 0UL)
                score += passedPawnBonus[Rank.ToRank_Rel(color, Rank.ToRank(passed.PopBit()))];
            // Knights and bishops in the enemy half, guarded by a pawn, where no enemy pawn can chase them
            ulong enemyHalf = color == Color.WHITE ? 0xFFFFFFFF00000000UL : 0x00000000FFFFFFFFUL;
            ulong outposts = (pos.Pieces[Piece.Knight] | pos.Pieces[Piece.Bishop]) & pos.Side[color]
                             & row.NoPossiblePawnThread[color] & row.PawnAttacks[color] & enemyHalf;
            return score + OutpostBonus * outposts.Count();
        }

        /// <summary>
        /// Pressure of the other side's pieces on the zone around color's king.
        /// </summary>
        private int kingDanger(Pos pos, PawnHashRow row, int color)
        {
            int attacker = color ^ 1;
            ulong occupied = pos.Side[Color.BOTH];
            kingPressure.Init(color);
            for (int piece = Piece.Rook; piece <= Piece.Queen; piece++)
            {
                ulong pieces = pos.Pieces[piece] & pos.Side[attacker];
                while (pieces != 0UL)
                {
                    int sq = pieces.PopBit();
                    ulong targets = piece == Piece.Rook ? AttackMap.RookAttacksFrom(sq, occupied)
                                  : piece == Piece.Knight ? Mask.KnightAttacksFrom[sq]
                                  : piece == Piece.Bishop ? AttackMap.BishopAttacksFrom(sq, occupied)
                                  : AttackMap.QueenAttacksFrom(sq, occupied);
                    kingPressure.Add(piece, targets);
                }
            }
            kingPressure.Add(Piece.Pawn, row.PawnAttacks[attacker]);
            // A lone attacker is no threat
            return kingPressure.AttackCount > 1 ? kingPressure.AttackWeight * kingPressure.AttackCount / 2 : 0;
        }
    }
}
