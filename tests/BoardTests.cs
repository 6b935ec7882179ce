/*
 * Tests the board code on the shared master engine from Boot. It covers perft counts at growing
 * depths, single bits of a bitboard, castling best moves read from an EPD field, and incremental
 * hash keys against ones computed from scratch across make and unmake. It also covers square names
 * and rook attacks with blockers. Each test loads its own position first, because the engine is
 * shared.
 */
using Xunit;

namespace EvveNix.Tests
{
    public class BoardTests
    {
        private readonly Engine eng = Boot.Engine();

        /// <summary>
        /// Index 0 holds the count for depth 1. Each call counts from the loaded position, so Perft
        /// must leave the board as it found it.
        /// </summary>
        private long[] perft(string fen, int depth)
        {
            // As PerftForm does it
            eng.Pos.LoadFen(fen);
            var counts = new long[depth];
            for (int i = 1; i <= depth; i++)
                counts[i - 1] = eng.Pos.Perft(i);
            return counts;
        }

        [Fact]
        public void PerftCountsKnownPositions()
        {
            // The first position gives 20 moves at depth 1 and 400 at depth 2. The other two
            // positions have castling, en passant and promotions within reach.
            Assert.Equal(new long[] { 20, 400, 8902, 197281 }, perft(Const.InitialFen, 4));
            Assert.Equal(new long[] { 48, 2039, 97862 }, perft("r3k2r/p1ppqpb1/bn2pnp1/3PN3/1p2P3/2N2Q1p/PPPBBPPP/R3K2R w KQkq -", 3));
            Assert.Equal(new long[] { 14, 191, 2812, 43238 }, perft("8/2p5/3p4/KP5r/1R3p1k/8/4P1P1/8 w - -", 4));
        }

        [Fact]
        public void BitmapCellsShowTheSetSquares()
        {
            // HexNumber parses all sixteen digits as one 64-bit value. The loop checks all 64
            // bits, so a bit set outside the listed squares fails the test as well.
            ulong.TryParse("0080402010080500", System.Globalization.NumberStyles.HexNumber, null, out ulong ul);
            for (int i = 0; i < 64; i++)
                Assert.Equal(i == 8 || i == 10 || i == 19 || i == 28 || i == 37 || i == 46 || i == 55 ? 1 : 0, ul.GetBitAt(i));
        }

        [Fact]
        public void EpdBestMovesInSanIncludeCastling()
        {
            // The bm field that follows the FEN goes into Fen.BestMoves in the order written:
            // O-O-O becomes a king move from 60 to 58 and O-O one from 60 to 62, with the check
            // sign ignored.
            eng.Pos.LoadFen("r3k2r/8/8/8/8/8/8/R3K2R b KQkq - bm O-O-O O-O+");
            Assert.Equal(new[] { IntExtention.CreateMove(Piece.KING, 60, 58, Piece.NONE, Piece.NONE),
                                 IntExtention.CreateMove(Piece.KING, 60, 62, Piece.NONE, Piece.NONE) }, eng.Pos.Fen.BestMoves);
        }

        [Fact]
        public void IncrementalKeysMatchTheKeysFromScratch()
        {
            // Castling both ways, en passant and promotions with and without capture are all legal here.
            foreach (var fen in new[] { "r3k2r/p1ppqpb1/bn2pnp1/3PN3/1p2P3/2N2Q1p/PPPBBPPP/R3K2R w KQkq -",
                                        "r3k2r/1P6/8/2pP4/8/8/6p1/R3K2R w KQkq c6" })
            {
                eng.Pos.LoadFen(fen);
                var start = eng.Pos.GetFen();
                var moves = new MoveList();
                eng.Pos.AllValidMoves(eng.Pos.SideToMove, moves);
                var buff = new UnMakeMoveBuff();
                for (int i = 0; i < moves.Length; i++)
                {
                    int color = eng.Pos.SideToMove;
                    ulong posId = eng.Pos.PosId, pawnId = eng.Pos.PawnId;
                    // After each move, the three keys kept incrementally must equal those
                    // recomputed from scratch. After the unmake, the saved keys and the starting
                    // FEN must come back.
                    Assert.True(eng.Pos.MakeMove(color, moves.Moves[i], buff));
                    Assert.Equal(eng.Pos.CalcPosId(), eng.Pos.PosId);
                    Assert.Equal(eng.Pos.CalcPawnId(), eng.Pos.PawnId);
                    Assert.Equal(eng.Pos.CalcEvalId(), eng.Pos.EvalId);
                    eng.Pos.UnMakeMove(color, moves.Moves[i], buff);
                    Assert.Equal(posId, eng.Pos.PosId);
                    Assert.Equal(pawnId, eng.Pos.PawnId);
                    Assert.Equal(start, eng.Pos.GetFen());
                }
            }
        }

        [Fact]
        public void SquareNamesAndSliderAttacks()
        {
            Assert.Equal("a1", Square.Name(0));
            Assert.Equal("h8", Square.Name(63));
            Assert.Equal(28, Square.ToSquare("e4"));
            // Rook on d4 blocked on d6 and f4: the blockers are included, nothing behind them.
            ulong occupied = Square.ToSquare("d6").Map() | Square.ToSquare("f4").Map();
            ulong rook = AttackMap.RookAttacksFrom(Square.ToSquare("d4"), occupied);
            // Ten squares: d3 to d1 and c4 to a4, three each; d5 to d6 and e4 to f4, two each,
            // each ending on its blocker.
            Assert.Equal(3 + 2 + 2 + 3, rook.Count());
            Assert.Equal(0, rook.GetBitAt(Square.ToSquare("d7")));
            Assert.Equal(1, rook.GetBitAt(Square.ToSquare("f4")));
            Assert.Equal(0, rook.GetBitAt(Square.ToSquare("g4")));
        }
    }
}
